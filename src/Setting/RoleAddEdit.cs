using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 新增/修改角色：名称、备注，以及角色拥有的权限码（Sys_Basic_MenuButton 树中勾选的行，存入 Rel_Basic_Role_MenuButton）。
    /// 勾选一行同时勾选其下级与上级（没有上级的面板/页面，下级的按钮权限无法使用）；取消勾选同时取消其下级。
    /// </summary>
    public class RoleAddEdit : Form
    {
        public string EditID = "";      //修改的Role_ID
        public string FormType = "";    //窗体类型：新增/修改
        private bool checking = false;  //正在联动勾选
        private GroupBox groupBox1;
        private TextBox txtRoleName;
        private TextBox txtRemark;
        private TreeView tvMenu;
        private Button btnsave;
        private Button btnclose;

        public RoleAddEdit()
        {
            InitializeComponent();
        }

        private void RoleAddEdit_Load(object sender, EventArgs e)
        {
            DataTable dtm = SQLHelper.GetDatatable("select MenuButton_ID,MenuButton_Name,MenuButton_ParentID from Sys_Basic_MenuButton order by MenuButton_Index Asc,MenuButton_ID Asc");
            DataTable dtr = new DataTable();
            if (FormType == "修改")
            {
                DataTable dt = SQLHelper.GetDatatable("select Role_Name,Role_Remark from Sys_Basic_Role where Role_ID=@ID", new SqlParameter("@ID", EditID));
                if (dt.Rows.Count > 0)
                {
                    txtRoleName.Text = dt.Rows[0]["Role_Name"].ToString();
                    txtRemark.Text = dt.Rows[0]["Role_Remark"].ToString();
                }
                dtr = SQLHelper.GetDatatable("select MenuButton_ID from Rel_Basic_Role_MenuButton where Role_ID=@ID", new SqlParameter("@ID", EditID));
            }
            var held = new HashSet<string>();
            foreach (DataRow dr in dtr.Rows)
            {
                held.Add(dr["MenuButton_ID"].ToString());
            }
            // 按上级分组后从顶级（上级为 0）开始建树
            var children = new Dictionary<string, List<DataRow>>();
            foreach (DataRow dr in dtm.Rows)
            {
                string parent = dr["MenuButton_ParentID"].ToString();
                if (!children.ContainsKey(parent)) children[parent] = new List<DataRow>();
                children[parent].Add(dr);
            }
            checking = true;
            tvMenu.BeginUpdate();
            AddNodes(tvMenu.Nodes, "0", children, held);
            tvMenu.EndUpdate();
            checking = false;
            if (tvMenu.Nodes.Count > 0)
            {
                tvMenu.Nodes[0].Expand();
            }
        }

        private void AddNodes(TreeNodeCollection nodes, string parent, Dictionary<string, List<DataRow>> children, HashSet<string> held)
        {
            if (!children.ContainsKey(parent)) return;
            foreach (DataRow dr in children[parent])
            {
                string id = dr["MenuButton_ID"].ToString();
                TreeNode node = nodes.Add(id, dr["MenuButton_Name"].ToString());
                node.Tag = id;
                node.Checked = held.Contains(id);
                AddNodes(node.Nodes, id, children, held);
            }
        }

        private void tvMenu_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (checking) return;
            checking = true;
            SetChildren(e.Node, e.Node.Checked);
            if (e.Node.Checked)
            {
                for (TreeNode p = e.Node.Parent; p != null; p = p.Parent)
                {
                    p.Checked = true;
                }
            }
            checking = false;
        }

        private void SetChildren(TreeNode node, bool check)
        {
            foreach (TreeNode n in node.Nodes)
            {
                n.Checked = check;
                SetChildren(n, check);
            }
        }

        private void GetChecked(TreeNodeCollection nodes, List<string> ids)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Checked) ids.Add(n.Tag.ToString());
                GetChecked(n.Nodes, ids);
            }
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("角色权限", FormType + "-保存");
            string name = txtRoleName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("请输入角色名称！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string id = FormType == "修改" ? EditID : "0";
            if (SQLHelper.GetDatatable("select Role_ID from Sys_Basic_Role where Role_Name=@Name and Role_ID<>@ID",
                new SqlParameter("@Name", name), new SqlParameter("@ID", id)).Rows.Count > 0)
            {
                MessageBox.Show("角色名称已存在，请修改后再保存！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (FormType == "修改")
            {
                SQLHelper.ExcuteScalar("update Sys_Basic_Role set Role_Name=@Name,Role_Remark=@Remark where Role_ID=@ID",
                    new SqlParameter("@Name", name), new SqlParameter("@Remark", txtRemark.Text.Trim()), new SqlParameter("@ID", id));
            }
            else
            {
                id = SQLHelper.ExcuteScalar("insert into Sys_Basic_Role(Role_Name,Role_Remark) values(@Name,@Remark);select @@IDENTITY",
                    new SqlParameter("@Name", name), new SqlParameter("@Remark", txtRemark.Text.Trim())).ToString();
            }
            var ids = new List<string>();
            GetChecked(tvMenu.Nodes, ids);
            // 一次提交：先删除原有权限，再逐条插入勾选的行
            string sql = "delete from Rel_Basic_Role_MenuButton where Role_ID=@ID;";
            var paras = new List<SqlParameter> { new SqlParameter("@ID", id) };
            for (int i = 0; i < ids.Count; i++)
            {
                sql += "insert into Rel_Basic_Role_MenuButton(Role_ID,MenuButton_ID) values(@ID,@M" + i + ");";
                paras.Add(new SqlParameter("@M" + i, ids[i]));
            }
            SQLHelper.ExcuteScalar(sql, paras.ToArray());
            MessageBox.Show("保存成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            ((Role)this.Owner).Refresh_Method();
            this.Close();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("角色权限", FormType + "-关闭");
            this.Close();
        }

        private Label NewLabel(string text, int y)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            l.ForeColor = Color.Black;
            l.Location = new Point(10, y + 2);
            l.Text = text;
            return l;
        }

        private void InitializeComponent()
        {
            Font font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1 = new GroupBox();
            this.txtRoleName = new TextBox();
            this.txtRemark = new TextBox();
            this.tvMenu = new TreeView();
            this.btnsave = new Button();
            this.btnclose = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // fields
            this.txtRoleName.Font = font;
            this.txtRoleName.Location = new Point(90, 30);
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.Size = new Size(300, 25);
            this.txtRemark.Font = font;
            this.txtRemark.Location = new Point(90, 65);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new Size(300, 25);
            this.tvMenu.CheckBoxes = true;
            this.tvMenu.Font = font;
            this.tvMenu.Location = new Point(90, 100);
            this.tvMenu.Name = "tvMenu";
            this.tvMenu.Size = new Size(300, 380);
            this.tvMenu.AfterCheck += new TreeViewEventHandler(this.tvMenu_AfterCheck);
            // groupBox1
            this.groupBox1.Controls.AddRange(new Control[] { NewLabel("角色名称", 30), this.txtRoleName, NewLabel("备注", 65), this.txtRemark,
                NewLabel("权限", 100), this.tvMenu });
            this.groupBox1.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = SystemColors.MenuHighlight;
            this.groupBox1.Location = new Point(20, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(405, 495);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "角色信息";
            // btnsave
            this.btnsave.Font = font;
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnsave.Location = new Point(268, 528);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new Size(65, 27);
            this.btnsave.Text = "保存";
            this.btnsave.TextAlign = ContentAlignment.MiddleRight;
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new EventHandler(this.btnsave_Click);
            // btnclose
            this.btnclose.Font = font;
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnclose.Location = new Point(360, 528);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(65, 27);
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            // RoleAddEdit
            this.BackColor = Color.White;
            this.ClientSize = new Size(446, 570);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnsave);
            this.Controls.Add(this.btnclose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RoleAddEdit";
            this.Text = "角色权限";
            this.Load += new EventHandler(this.RoleAddEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
