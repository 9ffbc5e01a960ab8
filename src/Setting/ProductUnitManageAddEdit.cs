/*
 * Points the shared dictionary editor at Stock_Product_Unit, keyed by Product_Unit_ID; each Fields
 * pair is a column name and its label.
 */
namespace PropertyMS.Setting
{
    /// <summary>计量单位的新增/修改（Stock_Product_Unit）。</summary>
    public class ProductUnitManageAddEdit : StockDictAddEdit
    {
        public ProductUnitManageAddEdit()
        {
            PageTitle = "计量单位";
            Table = "Stock_Product_Unit";
            IDField = "Product_Unit_ID";
            Fields = new string[][] { new[] { "Product_Unit_Name", "名称" }, new[] { "Product_Unit_Ord", "排序号" } };
        }
    }
}
