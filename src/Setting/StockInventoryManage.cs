/*
 * Lists the stocktaking bills (盘点单) of the current community and opens StockInventoryManageAddEdit
 * to add, edit or view one. Querying, searching and selection come from StockListPage, and this
 * class supplies only the SQL, search columns and dialog.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>盘点单列表：打开 StockInventoryManageAddEdit（新增/修改/查看）。</summary>
    public class StockInventoryManage : StockListPage
    {
        public StockInventoryManage()
        {
            Text = PageTitle = "盘点单";
            IDField = "Inventory_Bill_ID";
            // 制单人 is read from B.UserName. Left joins keep bills whose warehouse or approval
            // status row is missing.
            TableSql = "select B.Inventory_Bill_ID,Inventory_Bill_Code '单据编号',Inventory_Bill_Date '业务日期',SS.Stock_Name '仓库',AP.Approval_Status_Name '审核状态',B.UserName '制单人',Inventory_Bill_Mark '摘要说明' from Stock_Inventory_Bill B left join Sys_Approval_Status AP on B.Approval_Status_ID=AP.Approval_Status_ID left join Stock_Stock SS on B.Stock_ID=SS.Stock_ID where B.Community_ID=@CommunityID";
            SearchFields = new string[] { "单据编号", "仓库", "制单人", "摘要说明" };
        }

        protected override void OpenDialog(string formType, string id)
        {
            StockInventoryManageAddEdit f = new StockInventoryManageAddEdit();
            f.Owner = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.Text = formType;
            f.FormType = formType;
            // Empty for 新增; otherwise the Inventory_Bill_ID of the selected row.
            f.EditID = id;
            f.ShowDialog();
        }
    }
}
