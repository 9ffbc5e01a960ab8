/*
 * Picker over Stock_Custom that copies the chosen unit's ID and contact details into the owning
 * inbound-bill editor, then refreshes it.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>选择往来单位（Stock_Custom）：写回入库单的 UnitID/UnitName/UnitContact/UnitTel/UnitAddress 并刷新它。</summary>
    public class StockUnitSelect : StockListPage
    {
        public StockUnitSelect()
        {
            Text = PageTitle = "选择往来单位";
            Picker = true;
            IDField = "Custom_ID";
            TableSql = "select Custom_ID,Custom_Name '名称',Custom_Contacter '联系人',Custom_Tel '联系电话',Custom_Address '联系地址',Custom_Mark '备注' from Stock_Custom";
            SearchFields = new string[] { "名称", "联系人", "联系电话", "联系地址" };
        }

        protected override void Pick(DataRow row)
        {
            // The owner must be a StockInManageAddEdit; any other owner makes this cast throw
            // InvalidCastException. Values are read through the aliased column names from
            // TableSql, and Refresh_Method runs only after all five are set.
            StockInManageAddEdit f = (StockInManageAddEdit)Owner;
            f.UnitID = row["Custom_ID"].ToString();
            f.UnitName = row["名称"].ToString();
            f.UnitContact = row["联系人"].ToString();
            f.UnitTel = row["联系电话"].ToString();
            f.UnitAddress = row["联系地址"].ToString();
            f.Refresh_Method();
        }
    }
}
