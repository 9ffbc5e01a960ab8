/*
 * Lists transfer bills for the current community under Chinese column captions, joining in the
 * approval status, the out and in stock names and the receiving community. It opens
 * StockAllotManageAddEdit for adding, editing or viewing.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>调拨单列表：打开 StockAllotManageAddEdit（新增/修改/查看）。</summary>
    public class StockAllotManage : StockListPage
    {
        public StockAllotManage()
        {
            Text = PageTitle = "调拨单";
            IDField = "Allot_Bill_ID";
            TableSql = "select B.Allot_Bill_ID,Allot_Bill_Code '单据编号',Allot_Bill_Date '业务日期',SO.Stock_Name '调出仓库',C.Community_Name '调入小区',SI.Stock_Name '调入仓库',AP.Approval_Status_Name '审核状态',B.UserName '制单人',Allot_Bill_Mark '摘要说明' from Stock_Allot_Bill B left join Sys_Approval_Status AP on B.Approval_Status_ID=AP.Approval_Status_ID left join Stock_Stock SO on B.Allot_Bill_OutStockID=SO.Stock_ID left join Stock_Stock SI on B.Allot_Bill_InStockID=SI.Stock_ID left join E_Basic_Info_Community C on B.Allot_Bill_InCommunityID=C.Community_ID where B.Community_ID=@CommunityID";
            SearchFields = new string[] { "单据编号", "调出仓库", "调入小区", "调入仓库", "摘要说明" };
        }

        /// <summary>
        /// The mode is used both as the caption and as FormType, and id becomes EditID. The dialog
        /// is shown modally and owned by this list.
        /// </summary>
        protected override void OpenDialog(string formType, string id)
        {
            StockAllotManageAddEdit f = new StockAllotManageAddEdit();
            f.Owner = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.Text = formType;
            f.FormType = formType;
            f.EditID = id;
            f.ShowDialog();
        }
    }
}
