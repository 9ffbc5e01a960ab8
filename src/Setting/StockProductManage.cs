/*
 * Product master page. A category tree on the left filters the product grid on the right to the
 * selected category and all its subcategories. The tree is filled on Load after the base has bound
 * the unfiltered list. Selecting a node rewrites the base filter wh and rebinds. 新增 pre-fills the
 * selected category into StockProductManageAddEdit.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>产品资料：左侧产品类别树（选中类别及其下级），右侧产品列表；打开 StockProductManageAddEdit。</summary>
    public class StockProductManage : StockListPage
    {
        private TreeView TreeType;

        public StockProductManage()
        {
            Text = PageTitle = "产品资料";
            IDField = "Product_ID";
            SortField = "产品编码 Asc";
            // Product_Type_ID is selected only so the tree filter can use it; the base hides it as
            // an "_ID" column. 产品编码 is the sort column.
            TableSql = "select P.Product_ID,P.Product_Type_ID,Product_Code '产品编码',Product_Name '产品名称',Product_Model '规格型号',PT.Product_Type_Name '产品类别',PL.Product_Logo_Name '品牌',PU.Product_Unit_Name '计量单位',Product_InPrice '进价',Product_OutPrice '售价',Product_Upper '库存上限',Product_Lower '库存下限',ST.Status_Name '状态',Product_Tag '助记码',Product_Mark '备注' from Stock_Product P left join Stock_Product_Type PT on P.Product_Type_ID=PT.Product_Type_ID left join Stock_Product_Logo PL on P.Product_Logo_ID=PL.Product_Logo_ID left join Stock_Product_Unit PU on P.Product_Unit_ID=PU.Product_Unit_ID left join Sys_Status ST on P.Status_ID=ST.Status_ID";
            SearchFields = new string[] { "产品编码", "产品名称", "规格型号", "品牌", "助记码" };
            TreeType = new TreeView { Name = "TreeType", Dock = DockStyle.Left, Width = 180, HideSelection = false };
            Controls.Add(TreeType);
            TreeType.BringToFront();
            // Dock layout runs from the back of the z-order to the front. Bringing the grid to the
            // front last makes it fill the space the left-docked tree leaves.
            dtgv.BringToFront();
            TreeType.AfterSelect += TreeType_AfterSelect;
            // This handler is added after the base Page_Load, so the first list shows all products
            // before any category is chosen.
            Load += (s, e) => StockProductTypeCheck.FillTypeTree(TreeType);
        }

        private void TreeType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            List<string> ids = new List<string>();
            AddIDs(e.Node, ids);
            // For example, a node 3 with children 5 and 7 gives " and Product_Type_ID in (3,5,7)".
            // This replaces any keyword filter, and a later 查询 replaces this one.
            wh = " and Product_Type_ID in (" + string.Join(",", ids) + ")";
            BindList();
        }

        private static void AddIDs(TreeNode n, List<string> ids)
        {
            // Tags hold the integer category IDs set by FillTypeTree, so the joined list is plain
            // numbers. The recursion collects the node first, then each descendant depth-first.
            ids.Add(n.Tag.ToString());
            foreach (TreeNode c in n.Nodes) AddIDs(c, ids);
        }

        protected override void OpenDialog(string formType, string id)
        {
            StockProductManageAddEdit f = new StockProductManageAddEdit();
            f.Owner = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.Text = formType;
            f.FormType = formType;
            f.EditID = id;
            f.RequestType = "StockProductManage";
            // This only pre-fills the category for a new product when a node is selected.
            // Refresh_Method is called before ShowDialog so the form shows the values.
            if (formType == "新增" && TreeType.SelectedNode != null)
            {
                f.TypeID = TreeType.SelectedNode.Tag.ToString();
                f.TypeName = TreeType.SelectedNode.Text;
                f.Refresh_Method();
            }
            f.ShowDialog();
        }
    }
}
