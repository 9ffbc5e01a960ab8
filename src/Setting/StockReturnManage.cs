/*
 * List page for return bills in one community; add, edit and view all open the same modal editor.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>归还单列表：打开 StockReturnManageAddEdit（新增/修改/查看）。</summary>
    public class StockReturnManage : StockListPage
    {
        public StockReturnManage()
        {
            Text = PageTitle = "归还单";
            IDField = "Return_Bill_ID";
            // Only bills whose Community_ID equals @CommunityID are listed. The lookup joins are
            // left joins, so a bill with no borrow bill still appears with an empty 借用单号.
            TableSql = "select B.Return_Bill_ID,Return_Bill_Code '单据编号',Return_Bill_Date '业务日期',BB.Borrow_Bill_Code '借用单号',SS.Stock_Name '仓库',Return_Bill_User '归还人',Return_Bill_Tel '联系电话',AP.Approval_Status_Name '审核状态',Return_Bill_Mark '摘要说明' from Stock_Return_Bill B left join Sys_Approval_Status AP on B.Approval_Status_ID=AP.Approval_Status_ID left join Stock_Stock SS on B.Stock_ID=SS.Stock_ID left join Stock_Borrow_Bill BB on B.Borrow_Bill_ID=BB.Borrow_Bill_ID where B.Community_ID=@CommunityID";
            SearchFields = new string[] { "单据编号", "借用单号", "仓库", "归还人", "联系电话", "摘要说明" };
        }

        protected override void OpenDialog(string formType, string id)
        {
            // Owner is set so that the editor can reach this list. formType serves as both the
            // editor's caption and its mode; id is the Return_Bill_ID for edit or view.
            StockReturnManageAddEdit f = new StockReturnManageAddEdit();
            f.Owner = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.Text = formType;
            f.FormType = formType;
            f.EditID = id;
            f.ShowDialog();
        }
    }
}
