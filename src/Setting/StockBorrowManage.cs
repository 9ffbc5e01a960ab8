/*
 * Lists borrow bills for the current community, showing the stock, the borrower, the phone, the
 * return status and the approval status under Chinese captions. It opens StockBorrowManageAddEdit
 * for adding, editing or viewing.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>借用单列表：打开 StockBorrowManageAddEdit（新增/修改/查看）。</summary>
    public class StockBorrowManage : StockListPage
    {
        public StockBorrowManage()
        {
            Text = PageTitle = "借用单";
            IDField = "Borrow_Bill_ID";
            TableSql = "select B.Borrow_Bill_ID,Borrow_Bill_Code '单据编号',Borrow_Bill_Date '业务日期',SS.Stock_Name '仓库',Borrow_Bill_User '借用人',Borrow_Bill_Tel '联系电话',RS.Stock_ReturnStatus_Name '借用状态',AP.Approval_Status_Name '审核状态',Borrow_Bill_Mark '摘要说明' from Stock_Borrow_Bill B left join Sys_Approval_Status AP on B.Approval_Status_ID=AP.Approval_Status_ID left join Stock_Stock SS on B.Stock_ID=SS.Stock_ID left join Sys_Stock_ReturnStatus RS on B.Stock_ReturnStatus_ID=RS.Stock_ReturnStatus_ID where B.Community_ID=@CommunityID";
            SearchFields = new string[] { "单据编号", "仓库", "借用人", "联系电话", "摘要说明" };
        }

        /// <summary>
        /// The mode is used both as the caption and as FormType, and id becomes EditID. The dialog
        /// is shown modally with this list as its owner.
        /// </summary>
        protected override void OpenDialog(string formType, string id)
        {
            StockBorrowManageAddEdit f = new StockBorrowManageAddEdit();
            f.Owner = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.Text = formType;
            f.FormType = formType;
            f.EditID = id;
            f.ShowDialog();
        }
    }
}
