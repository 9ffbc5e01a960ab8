/*
 * Maintains the current community's warehouses (Stock_Stock) through the shared list page and the
 * generic StockDictAddEdit dialog, sorted by 排序号.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>仓库信息（Stock_Stock）：列表，新增/修改用 StockDictAddEdit。</summary>
    public class StockInfoManage : StockListPage
    {
        public StockInfoManage()
        {
            Text = PageTitle = "仓库信息";
            IDField = "Stock_ID";
            TableSql = "select Stock_ID,Stock_Name '名称',Stock_Ord '排序号',ST.Status_Name '状态' from Stock_Stock S left join Sys_Status ST on S.Status_ID=ST.Status_ID where S.Community_ID=@CommunityID";
            SortField = "排序号 Asc";
            SearchFields = new string[] { "名称" };
            CheckRights = false;
        }

        protected override void OpenDialog(string formType, string id)
        {
            // The optional third element of a field gives the lookup SQL behind the 状态 choice. The
            // trailing Community_ID pair goes to fixedCols, which the OpenDict summary says is
            // written only on 新增, so new warehouses join the current community.
            OpenDict(formType, id, "Stock_Stock", new string[][] { new[] { "Stock_Name", "名称" }, new[] { "Stock_Ord", "排序号" }, new[] { "Status_ID", "状态", "select Status_ID,Status_Name from Sys_Status order by Status_ID Asc" } }, new[] { "Community_ID", Main.CommunityID });
        }
    }
}
