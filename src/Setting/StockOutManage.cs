/*
 * Lists the outbound bills (出库单) of the current community and opens StockOutManageAddEdit to add,
 * edit or view one. StockListPage does the querying, searching, selection and logging.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>出库单列表：打开 StockOutManageAddEdit（新增/修改/查看）。</summary>
    public class StockOutManage : StockListPage
    {
        public StockOutManage()
        {
            Text = PageTitle = "出库单";
            IDField = "Out_Bill_ID";
            // Out_Bill_Community is the receiving community shown as 领用小区. It differs from
            // Community_ID, which limits the list to the current community. Left joins keep bills
            // without a repair record, type, warehouse or status.
            TableSql = "select B.Out_Bill_ID,Out_Bill_Code '单据编号',Out_Bill_Date '业务日期',SS.Stock_Name '仓库',OT.Stock_OutType_Name '出库类型',C.Community_Name '领用小区',RR.Usual_Repair_Code '报修单号',Out_Bill_Name '领用人',AP.Approval_Status_Name '审核状态',Out_Bill_User '经办人',Out_Bill_Mark '摘要说明' from Stock_Out_Bill B left join Sys_Approval_Status AP on B.Approval_Status_ID=AP.Approval_Status_ID left join Stock_Stock SS on B.Stock_ID=SS.Stock_ID left join Sys_Stock_OutType OT on B.Stock_OutType_ID=OT.Stock_OutType_ID left join E_Basic_Info_Community C on B.Out_Bill_Community=C.Community_ID left join U_Basic_Repair_Record RR on B.Usual_Repair_ID=RR.Usual_Repair_ID where B.Community_ID=@CommunityID";
            // 报修单号 is null for bills with no repair record; LIKE never matches null, so such bills
            // match only on other fields.
            SearchFields = new string[] { "单据编号", "仓库", "领用小区", "报修单号", "领用人", "经办人", "摘要说明" };
        }

        protected override void OpenDialog(string formType, string id)
        {
            StockOutManageAddEdit f = new StockOutManageAddEdit();
            f.Owner = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.Text = formType;
            f.FormType = formType;
            f.EditID = id;
            f.ShowDialog();
        }
    }
}
