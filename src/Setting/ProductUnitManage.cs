/*
 * Sets up the unit-of-measure list over Stock_Product_Unit with its rights check off. Sorting and
 * search use the aliases 排序号 and 名称 from TableSql, so aliases and fields must change together.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>计量单位（Stock_Product_Unit）：列表，新增/修改用 ProductUnitManageAddEdit。</summary>
    public class ProductUnitManage : StockListPage
    {
        public ProductUnitManage()
        {
            Text = PageTitle = "计量单位";
            IDField = "Product_Unit_ID";
            TableSql = "select Product_Unit_ID,Product_Unit_Name '名称',Product_Unit_Ord '排序号' from Stock_Product_Unit";
            SortField = "排序号 Asc";
            SearchFields = new string[] { "名称" };
            CheckRights = false;
        }

        /// <summary>
        /// Shows the editor with this page as owner, passing formType as both the caption and
        /// FormType.
        /// </summary>
        protected override void OpenDialog(string formType, string id)
        {
            ProductUnitManageAddEdit f = new ProductUnitManageAddEdit();
            f.Owner = this;
            f.Text = formType;
            f.FormType = formType;
            f.EditID = id;
            f.ShowDialog();
        }
    }
}
