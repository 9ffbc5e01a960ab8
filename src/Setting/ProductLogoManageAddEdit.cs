/*
 * Points the shared dictionary editor at Stock_Product_Logo, keyed by Product_Logo_ID; each Fields
 * pair is a column and its label.
 */
namespace PropertyMS.Setting
{
    /// <summary>品牌的新增/修改（Stock_Product_Logo）。</summary>
    public class ProductLogoManageAddEdit : StockDictAddEdit
    {
        public ProductLogoManageAddEdit()
        {
            PageTitle = "品牌";
            Table = "Stock_Product_Logo";
            IDField = "Product_Logo_ID";
            Fields = new string[][] { new[] { "Product_Logo_Name", "名称" }, new[] { "Product_Logo_Ord", "排序号" } };
        }
    }
}
