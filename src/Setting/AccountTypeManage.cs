/*
 * Shows the Stock_In_AccountType rows with their name and order columns, sorted by order and
 * searchable by name. Add and edit open the shared dictionary dialog on those two columns, and
 * CheckRights is set to false.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>结算方式（Stock_In_AccountType）：列表，新增/修改用 StockDictAddEdit。</summary>
    public class AccountTypeManage : StockListPage
    {
        public AccountTypeManage()
        {
            Text = PageTitle = "结算方式";
            IDField = "AccountType_ID";
            TableSql = "select AccountType_ID,AccountType_Name '名称',AccountType_Ord '排序号' from Stock_In_AccountType";
            SortField = "排序号 Asc";
            SearchFields = new string[] { "名称" };
            CheckRights = false;
        }

        protected override void OpenDialog(string formType, string id)
        {
            // Each pair is a database column followed by its grid caption, matching the aliases
            // used in TableSql.
            OpenDict(formType, id, "Stock_In_AccountType", new string[][] { new[] { "AccountType_Name", "名称" }, new[] { "AccountType_Ord", "排序号" } });
        }
    }
}
