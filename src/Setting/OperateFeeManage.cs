/*
 * List and edit page for the community's operating expense entries, each tied to one expense
 * category, with the shared export button added.
 */
using System;
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>运营支出录入：本小区的运营支出（E_Operate_Fee），按支出费用登记日期、金额。</summary>
    public class OperateFeeManage : BasicListPage
    {
        public OperateFeeManage() : base("运营支出录入", "支出费用名称")
        {
            Table = "E_Operate_Fee"; Key = "OperateFee_ID";
            OperatePages.AddExport(this);
        }

        protected override DataTable GetData()
        {
            // Sorted by newest pay date first, and within a day by descending ID so the latest
            // entry leads; style 23 shows dates as yyyy-mm-dd.
            return Query("select E.OperateFee_ID,CONVERT(varchar(10),E.OperateFee_PayDate,23) as '支出日期',O.OutFee_Name as '支出费用',E.OperateFee_Amount as '金额',E.OperateFee_Mark as '备注',E.OperateFee_User as '操作员'"
                + " from E_Operate_Fee E left join E_Operate_OutFee O on O.OutFee_ID=E.OutFee_ID where E.Community_ID=@c and O.OutFee_Name like @k order by E.OperateFee_PayDate Desc,E.OperateFee_ID Desc");
        }

        protected override BasicEdit NewEdit()
        {
            // The category list offers only this community's categories in their set order, and
            // the pay date starts at today.
            return new BasicEdit(PageTitle, Table, Key,
                new Fld("OutFee_ID", "支出费用", 'C', true, "select OutFee_ID,OutFee_Name from E_Operate_OutFee where Community_ID=@c order by OutFee_Ord Asc"),
                new Fld("OperateFee_PayDate", "支出日期", 'D', true) { Def = DateTime.Today },
                new Fld("OperateFee_Amount", "金额", 'N', true), new Fld("OperateFee_Mark", "备注", 'M')).Owned().By("OperateFee_");
        }
    }
}
