/*
 * Lists Stock_Product_Model, sorted and searched on the aliased columns. It has no editor class of
 * its own: it hands the table and the column/label pairs to the inherited OpenDict, and passes no
 * ID column.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>规格型号（Stock_Product_Model）：列表，新增/修改用 StockDictAddEdit。</summary>
    public class ProductModelManage : StockListPage
    {
        public ProductModelManage()
        {
            Text = PageTitle = "规格型号";
            IDField = "Product_Model_ID";
            TableSql = "select Product_Model_ID,Product_Model_Name '名称',Product_Model_Ord '排序号' from Stock_Product_Model";
            SortField = "排序号 Asc";
            SearchFields = new string[] { "名称" };
            CheckRights = false;
        }

        protected override void OpenDialog(string formType, string id)
        {
            OpenDict(formType, id, "Stock_Product_Model", new string[][] { new[] { "Product_Model_Name", "名称" }, new[] { "Product_Model_Ord", "排序号" } });
        }
    }
}
