/*
 * Category chooser for the product form: it builds the Stock_Product_Type hierarchy into a tree
 * and writes the chosen ID and name back to the owning StockProductManageAddEdit. FillTypeTree is
 * also used by StockProductManage for its filter tree.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>选择产品类别（Stock_Product_Type 树）：写回产品资料的 TypeID/TypeName 并刷新它。</summary>
    public class StockProductTypeCheck : Form
    {
        private TreeView TreeType;
        private Button btnselect, btnclose;

        public StockProductTypeCheck()
        {
            TreeType = new TreeView { Name = "TreeType", Location = new Point(10, 10), Size = new Size(280, 340), HideSelection = false };
            btnselect = new Button { Name = "btnselect", Text = "选择", Location = new Point(130, 360), Size = new Size(75, 30) };
            btnclose = new Button { Name = "btnclose", Text = "关闭", Location = new Point(215, 360), Size = new Size(75, 30) };
            btnselect.Click += btnselect_Click;
            btnclose.Click += (s, e) => Close();
            // A double-click on a node acts like 选择.
            TreeType.NodeMouseDoubleClick += (s, e) => btnselect_Click(null, null);
            Controls.AddRange(new Control[] { TreeType, btnselect, btnclose });
            BackColor = Color.White;
            Font = new Font("微软雅黑", 9F);
            ClientSize = new Size(300, 400);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            Text = "选择产品类别";
            Load += (s, e) => FillTypeTree(TreeType);
        }

        /// <summary>按 Product_Type_Parent_ID 建产品类别树（Tag=类别ID，Text=名称）。</summary>
        internal static void FillTypeTree(TreeView tv)
        {
            tv.Nodes.Clear();
            DataTable dt = SQLHelper.GetDatatable("select Product_Type_ID,Product_Type_Name,Product_Type_Parent_ID from Stock_Product_Type order by Product_Type_Ord Asc");
            // Recursion starts from parent 0, so only categories reachable from a root with
            // Product_Type_Parent_ID 0 appear.
            AddNodes(tv.Nodes, dt, 0);
            tv.ExpandAll();
        }

        private static void AddNodes(TreeNodeCollection nodes, DataTable dt, int parentID)
        {
            // DataTable.Select filters the single loaded table in memory, so building the whole
            // tree takes one query. Children keep the Product_Type_Ord order of the query.
            foreach (DataRow dr in dt.Select("Product_Type_Parent_ID=" + parentID))
            {
                TreeNode n = nodes.Add(dr["Product_Type_ID"].ToString(), dr["Product_Type_Name"].ToString());
                // The node key is the ID string, while Tag keeps it as an int. That int is the
                // parent value for the next level and the number that callers convert back to
                // text.
                n.Tag = Convert.ToInt32(dr["Product_Type_ID"]);
                AddNodes(n.Nodes, dt, (int)n.Tag);
            }
        }

        private void btnselect_Click(object sender, EventArgs e)
        {
            if (TreeType.SelectedNode == null)
            {
                MessageBox.Show("请选择产品类别", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The owner must be a StockProductManageAddEdit, or this cast throws.
            StockProductManageAddEdit f = (StockProductManageAddEdit)Owner;
            f.TypeID = TreeType.SelectedNode.Tag.ToString();
            f.TypeName = TreeType.SelectedNode.Text;
            f.Refresh_Method();
            Close();
        }
    }
}
