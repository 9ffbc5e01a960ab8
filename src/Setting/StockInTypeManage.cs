/*
 * Maintains inbound types in Stock_In_Type through the shared list page and the generic
 * StockDictAddEdit dialog, listed in 排序号 order.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>入库类型（Stock_In_Type）：列表，新增/修改用 StockDictAddEdit。</summary>
    public class StockInTypeManage : StockListPage
    {
        public StockInTypeManage()
        {
            Text = PageTitle = "入库类型";
            IDField = "In_Type_ID";
            TableSql = "select In_Type_ID,In_Type_Name '名称',In_Type_Ord '排序号' from Stock_In_Type";
            SortField = "排序号 Asc";
            SearchFields = new string[] { "名称" };
            // With rights checking off, 新增 and 修改 stay enabled for every user of this page.
            CheckRights = false;
        }

        protected override void OpenDialog(string formType, string id)
        {
            // Each inner array pairs a column with its label. No fixed column is passed, so added
            // rows carry no community.
            OpenDict(formType, id, "Stock_In_Type", new string[][] { new[] { "In_Type_Name", "名称" }, new[] { "In_Type_Ord", "排序号" } });
        }
    }
}
