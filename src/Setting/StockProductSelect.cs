/*
 * Product picker for the bill forms. Load first clears the owner's ProductID, so closing without a
 * choice leaves it empty. Pick writes the chosen Product_ID back through a switch on RequestType.
 * Only products with Status_ID=1 are listed. 新增 opens the product form, tagged so it can refresh
 * this list.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 选择产品：RequestType 为打开它的单据窗体类名，选中后写回该窗体的 ProductID（不调用其 Refresh_Method：归还单的会重载借用单）。
    /// 打开时先清空 Owner 的 ProductID，未选择就关闭时单据不会重复添加上一个产品。"新增"打开产品资料，保存后刷新本列表。
    /// </summary>
    public class StockProductSelect : StockListPage
    {
        /// <summary>
        /// Must equal the owner form's class name, for example "StockOutManageAddEdit"; Owner is
        /// cast to that type.
        /// </summary>
        public string RequestType = "";

        public StockProductSelect()
        {
            Text = PageTitle = "选择产品";
            Picker = true;
            IDField = "Product_ID";
            SortField = "产品编码 Asc";
            TableSql = "select P.Product_ID,Product_Code '产品编码',Product_Name '产品名称',Product_Model '规格型号',PT.Product_Type_Name '产品类别',PL.Product_Logo_Name '品牌',PU.Product_Unit_Name '计量单位',Product_InPrice '进价',Product_OutPrice '售价',Product_Tag '助记码' from Stock_Product P left join Stock_Product_Type PT on P.Product_Type_ID=PT.Product_Type_ID left join Stock_Product_Logo PL on P.Product_Logo_ID=PL.Product_Logo_ID left join Stock_Product_Unit PU on P.Product_Unit_ID=PU.Product_Unit_ID where P.Status_ID=1";
            SearchFields = new string[] { "产品编码", "产品名称", "规格型号", "品牌", "助记码" };
            // This runs after the base Page_Load has hidden 新增 for pickers. It shows 新增 again and
            // moves it to 查看's x=415, because 选择 already sits at 255.
            Load += (s, e) => { SetOwnerProductID(""); btnadd.Visible = true; btnadd.Left = btnshow.Left; };
        }

        private void SetOwnerProductID(string id)
        {
            // An unlisted RequestType changes nothing. A listed one whose Owner is another type
            // throws on the cast.
            switch (RequestType)
            {
                case "StockInManageAddEdit": ((StockInManageAddEdit)Owner).ProductID = id; break;
                case "StockOutManageAddEdit": ((StockOutManageAddEdit)Owner).ProductID = id; break;
                case "StockAllotManageAddEdit": ((StockAllotManageAddEdit)Owner).ProductID = id; break;
                case "StockBorrowManageAddEdit": ((StockBorrowManageAddEdit)Owner).ProductID = id; break;
                case "StockReturnManageAddEdit": ((StockReturnManageAddEdit)Owner).ProductID = id; break;
                case "StockInventoryManageAddEdit": ((StockInventoryManageAddEdit)Owner).ProductID = id; break;
            }
        }

        protected override void Pick(DataRow row)
        {
            // Only the ID is written back; the owner's refresh is left to the owner.
            SetOwnerProductID(row["Product_ID"].ToString());
        }

        protected override void OpenDialog(string formType, string id)
        {
            StockProductManageAddEdit f = new StockProductManageAddEdit();
            f.Owner = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.Text = formType;
            f.FormType = formType;
            // No EditID is passed, since the product form is only opened for 新增 here.
            f.RequestType = "StockProductSelect";
            f.ShowDialog();
        }
    }
}
