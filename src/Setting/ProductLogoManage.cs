/*
 * Sets up the brand list over Stock_Product_Logo with its rights check turned off. SortField and
 * SearchFields use the aliases 排序号 and 名称 from TableSql, so renaming an alias means changing them
 * too.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>品牌（Stock_Product_Logo）：列表，新增/修改用 ProductLogoManageAddEdit。</summary>
    public class ProductLogoManage : StockListPage
    {
        public ProductLogoManage()
        {
            Text = PageTitle = "品牌";
            IDField = "Product_Logo_ID";
            TableSql = "select Product_Logo_ID,Product_Logo_Name '名称',Product_Logo_Ord '排序号' from Stock_Product_Logo";
            SortField = "排序号 Asc";
            SearchFields = new string[] { "名称" };
            CheckRights = false;
        }

        /// <summary>
        /// Opens the editor with this page as owner, passing formType as both the caption and
        /// FormType.
        /// </summary>
        protected override void OpenDialog(string formType, string id)
        {
            ProductLogoManageAddEdit f = new ProductLogoManageAddEdit();
            f.Owner = this;
            f.Text = formType;
            f.FormType = formType;
            f.EditID = id;
            f.ShowDialog();
        }
    }
}
