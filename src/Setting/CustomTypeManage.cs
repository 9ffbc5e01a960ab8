using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>往来单位类型（Stock_Custom_Type）：列表，新增/修改用 StockDictAddEdit。</summary>
    public class CustomTypeManage : StockListPage
    {
        public CustomTypeManage()
        {
            Text = PageTitle = "往来单位类型";
            IDField = "Custom_Type_ID";
            TableSql = "select Custom_Type_ID,Custom_Type_Name '名称',Custom_Type_Ord '排序号' from Stock_Custom_Type";
            SortField = "排序号 Asc";
            SearchFields = new string[] { "名称" };
            CheckRights = false;
        }

        protected override void OpenDialog(string formType, string id)
        {
            OpenDict(formType, id, "Stock_Custom_Type", new string[][] { new[] { "Custom_Type_Name", "名称" }, new[] { "Custom_Type_Ord", "排序号" } });
        }
    }
}
