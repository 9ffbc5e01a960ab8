/*
 * A picker list of communities sorted by Community_Ord. Picking a row writes its ID and name back
 * to the owning outbound bill form and refreshes that form.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>选择领用小区（E_Basic_Info_Community）：写回出库单的 CommunityID/CommunityName 并刷新它。</summary>
    public class StockCommunitySelect : StockListPage
    {
        public StockCommunitySelect()
        {
            Text = PageTitle = "选择小区";
            Picker = true;
            IDField = "Community_ID";
            SortField = "Community_Ord Asc";
            TableSql = "select Community_ID,Community_Ord,Community_Name '小区名称' from E_Basic_Info_Community";
            SearchFields = new string[] { "小区名称" };
            // Community_Ord is fetched only for sorting, so it is hidden once the page loads.
            Load += (s, e) => dtgv.Columns["Community_Ord"].Visible = false;
        }

        protected override void Pick(DataRow row)
        {
            // The cast throws unless the owner is a StockOutManageAddEdit.
            StockOutManageAddEdit f = (StockOutManageAddEdit)Owner;
            f.CommunityID = row["Community_ID"].ToString();
            f.CommunityName = row["小区名称"].ToString();
            f.Refresh_Method();
        }
    }
}
