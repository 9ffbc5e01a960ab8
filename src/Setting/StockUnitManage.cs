/*
 * Dictionary page for trading units (Stock_Custom), listing every unit regardless of community and
 * editing through the shared dictionary dialog.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>往来单位（Stock_Custom）：列表，新增/修改用 StockDictAddEdit。</summary>
    public class StockUnitManage : StockListPage
    {
        public StockUnitManage()
        {
            Text = PageTitle = "往来单位";
            IDField = "Custom_ID";
            // The type name comes through a left join, so a unit without a matching type is still
            // listed with an empty 类型.
            TableSql = "select Custom_ID,Custom_Name '名称',CT.Custom_Type_Name '类型',Custom_Contacter '联系人',Custom_Tel '联系电话',Custom_Address '联系地址',Custom_Mark '备注' from Stock_Custom C left join Stock_Custom_Type CT on C.Custom_Type_ID=CT.Custom_Type_ID";
            SearchFields = new string[] { "名称", "联系人", "联系电话", "联系地址" };
        }

        protected override void OpenDialog(string formType, string id)
        {
            // Each entry pairs a Stock_Custom column with its label. The type entry adds a third
            // item, a query returning Custom_Type_ID and its name in Custom_Type_Ord order.
            OpenDict(formType, id, "Stock_Custom", new string[][] { new[] { "Custom_Name", "名称" }, new[] { "Custom_Type_ID", "类型", "select Custom_Type_ID,Custom_Type_Name from Stock_Custom_Type order by Custom_Type_Ord Asc" }, new[] { "Custom_Contacter", "联系人" }, new[] { "Custom_Tel", "联系电话" }, new[] { "Custom_Address", "联系地址" }, new[] { "Custom_Mark", "备注" } });
        }
    }
}
