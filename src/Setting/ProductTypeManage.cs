/*
 * Builds in code a form for editing the Stock_Product_Type hierarchy, where each row points at its
 * parent through Product_Type_Parent_ID and 0 marks a top-level type. Each tree node's Tag carries
 * the type ID that every query uses. Selecting a node fills the name box and reads the sort order
 * from the table. The add, edit and delete handlers write straight to the table and then reload
 * the whole tree through StockProductTypeCheck.FillTypeTree.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>产品类别（Stock_Product_Type 树）：新增下级/顶级、修改名称与排序、删除没有下级和产品的类别。</summary>
    public class ProductTypeManage : Form
    {
        private TreeView TreeType;
        private TextBox TxtName, TxtOrd;
        private Button btnaddtop, btnadd, btnedit, btndelete, btnclose;

        public ProductTypeManage()
        {
            // HideSelection is off so the node stays highlighted while the user types, which shows
            // what edit and delete will act on.
            TreeType = new TreeView { Name = "TreeType", Location = new Point(10, 10), Size = new Size(260, 380), HideSelection = false };
            TxtName = new TextBox { Name = "TxtName", Location = new Point(340, 10), Size = new Size(150, 25) };
            TxtOrd = new TextBox { Name = "TxtOrd", Location = new Point(340, 42), Size = new Size(150, 25), Text = "1" };
            Controls.Add(new Label { Text = "类别名称：", Location = new Point(275, 13), AutoSize = true });
            Controls.Add(new Label { Text = "排序号：", Location = new Point(275, 45), AutoSize = true });
            btnaddtop = NewButton("btnaddtop", "新增顶级", 80, (s, e) => AddType(0));
            // The new child's parent ID is the selected node's Tag; nothing is logged when no node
            // is selected.
            btnadd = NewButton("btnadd", "新增下级", 115, (s, e) => { if (Selected()) AddType((int)TreeType.SelectedNode.Tag); });
            btnedit = NewButton("btnedit", "修改", 150, btnedit_Click);
            btndelete = NewButton("btndelete", "删除", 185, btndelete_Click);
            btnclose = NewButton("btnclose", "关闭", 220, (s, e) => { InitForm.AddLog("产品类别", "关闭"); Close(); });
            // Convert.ToString turns a null or DBNull result into an empty string, so a missing
            // row leaves the order box blank.
            TreeType.AfterSelect += (s, e) => { TxtName.Text = e.Node.Text; TxtOrd.Text = Convert.ToString(SQLHelper.ExcuteScalar("select Product_Type_Ord from Stock_Product_Type where Product_Type_ID=@ID", new SqlParameter("@ID", e.Node.Tag))); };
            Controls.AddRange(new Control[] { TreeType, TxtName, TxtOrd });
            BackColor = Color.White;
            Font = new Font("微软雅黑", 9F);
            ClientSize = new Size(510, 400);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            Text = "产品类别";
            Load += (s, e) => { InitForm.AddLog("产品类别", "查看"); StockProductTypeCheck.FillTypeTree(TreeType); };
        }

        /// <summary>
        /// The buttons stack in the right column at x=340; callers step y by 35, from 80 to 220.
        /// </summary>
        private Button NewButton(string name, string text, int y, EventHandler click)
        {
            Button b = new Button { Name = name, Text = text, Location = new Point(340, y), Size = new Size(150, 30) };
            b.Click += click;
            Controls.Add(b);
            return b;
        }

        private bool Selected()
        {
            if (TreeType.SelectedNode != null) return true;
            MessageBox.Show("请选择产品类别", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// Empty or non-numeric text falls back to 0: "abc" gives 0, and " 7 " gives 7 after
        /// trimming.
        /// </summary>
        private int Ord()
        {
            int n;
            return int.TryParse(TxtOrd.Text.Trim(), out n) ? n : 0;
        }

        private bool CheckName()
        {
            if (TxtName.Text.Trim() != "") return true;
            MessageBox.Show("类别名称不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// The log entry is written before the name check, so a rejected attempt is still logged.
        /// </summary>
        private void AddType(int parentID)
        {
            InitForm.AddLog("产品类别", "新增");
            if (!CheckName()) return;
            SQLHelper.ExcuteScalar("insert into Stock_Product_Type(Product_Type_Name,Product_Type_Parent_ID,Product_Type_Ord) values(@Name,@Parent,@Ord)",
                new SqlParameter("@Name", TxtName.Text.Trim()), new SqlParameter("@Parent", parentID), new SqlParameter("@Ord", Ord()));
            StockProductTypeCheck.FillTypeTree(TreeType);
        }

        /// <summary>
        /// Only the name and order change; the parent link is kept, so a type can't be moved to
        /// another branch here.
        /// </summary>
        private void btnedit_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("产品类别", "修改");
            if (!Selected() || !CheckName()) return;
            SQLHelper.ExcuteScalar("update Stock_Product_Type set Product_Type_Name=@Name,Product_Type_Ord=@Ord where Product_Type_ID=@ID",
                new SqlParameter("@Name", TxtName.Text.Trim()), new SqlParameter("@Ord", Ord()), new SqlParameter("@ID", TreeType.SelectedNode.Tag));
            StockProductTypeCheck.FillTypeTree(TreeType);
        }

        private void btndelete_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("产品类别", "删除");
            if (!Selected()) return;
            object id = TreeType.SelectedNode.Tag;
            // Children are counted in the tree rather than the table, which relies on the reload
            // that follows every change here; products are checked by query.
            if (TreeType.SelectedNode.Nodes.Count > 0 || SQLHelper.GetDatatable("select Product_ID from Stock_Product where Product_Type_ID=@ID", new SqlParameter("@ID", id)).Rows.Count > 0)
            {
                MessageBox.Show("该类别下有下级类别或产品，不能删除!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确定要删除该类别吗？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK) return;
            SQLHelper.ExcuteScalar("delete from Stock_Product_Type where Product_Type_ID=@ID", new SqlParameter("@ID", id));
            StockProductTypeCheck.FillTypeTree(TreeType);
        }
    }
}
