/*
 * Lists the inbound bills (入库单) of the current community and opens StockInManageAddEdit to add,
 * edit or view one. StockListPage runs the query, keyword search, row selection and logging. This
 * class only supplies the SQL, the searchable alias columns and the dialog.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>入库单列表：打开 StockInManageAddEdit（新增/修改/查看）。</summary>
    public class StockInManage : StockListPage
    {
        public StockInManage()
        {
            Text = PageTitle = "入库单";
            IDField = "In_Bill_ID";
            // In_Bill_ID stays unaliased and first so IDField can find it and the base can hide it
            // as an "_ID" column. Left joins keep bills whose customer, warehouse, type or status
            // row is missing.
            TableSql = "select B.In_Bill_ID,In_Bill_Code '单据编号',In_Bill_Date '业务日期',SC.Custom_Name '往来单位',SS.Stock_Name '仓库',IT.In_Type_Name '入库类型',AP.Approval_Status_Name '审核状态',In_Bill_User '经办人',In_Bill_Mark '摘要说明' from Stock_In_Bill B left join Sys_Approval_Status AP on B.Approval_Status_ID=AP.Approval_Status_ID left join Stock_Stock SS on B.Stock_ID=SS.Stock_ID left join Stock_Custom SC on B.Custom_ID=SC.Custom_ID left join Stock_In_Type IT on B.In_Type_ID=IT.In_Type_ID where B.Community_ID=@CommunityID";
            SearchFields = new string[] { "单据编号", "往来单位", "仓库", "经办人", "摘要说明" };
        }

        protected override void OpenDialog(string formType, string id)
        {
            StockInManageAddEdit f = new StockInManageAddEdit();
            f.Owner = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.Text = formType;
            f.FormType = formType;
            // The base passes an empty id for 新增 and the selected row's In_Bill_ID for 修改 and 查看.
            f.EditID = id;
            f.ShowDialog();
        }
    }
}
