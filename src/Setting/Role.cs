using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 角色权限：角色（Sys_Basic_Role）的列表，新增/修改/删除，权限码 "Role-btnadd/-btnedit/-btndelete"。
    /// </summary>
    public class Role : Form
    {
        private const string DEFAULT_TEXT = "角色名称";
        private string EditID = "";  //选中的行的ID
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private DataGridView dtgv;
        private TextBox txtsele;
        private Button btnadd;
        private Button btnedit;
        private Button btndelete;
        private Button btnclose;
        private Button btnsele;

        public Role()
        {
            InitializeComponent();
            GvStyle.SetGridViewType(dtgv);
            dtgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        private void Role_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("角色权限", "查看");
            CheckRole();
            txtsele.Text = DEFAULT_TEXT;
            txtsele.ForeColor = Color.Gray;
            Refresh_Method();
        }

        private void CheckRole()
        {
            //角色权限处理。
            btnadd.Enabled = Main.HP.ContainsValue(this.Name + "-btnadd");
            btnedit.Enabled = Main.HP.ContainsValue(this.Name + "-btnedit");
            btndelete.Enabled = Main.HP.ContainsValue(this.Name + "-btndelete");
        }

        public void Refresh_Method()
        {
            string key = txtsele.Text.Trim() == DEFAULT_TEXT ? "" : txtsele.Text.Trim();
            dtgv.DataSource = SQLHelper.GetDatatable("select Role_ID,Role_Name as '角色名称',Role_Remark as '备注' from Sys_Basic_Role " +
                "where Role_Name like @Key order by Role_ID Asc", new SqlParameter("@Key", "%" + key + "%"));
            dtgv.Columns["Role_ID"].Visible = false;
            EditID = "";
        }

        private void btnsele_Click(object sender, EventArgs e)
        {
            Refresh_Method();
        }

        private void txtsele_Enter(object sender, EventArgs e)
        {
            if (txtsele.Text == DEFAULT_TEXT)
            {
                txtsele.Text = "";
                txtsele.ForeColor = Color.Black;
            }
        }

        private void dtgv_Click(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows.Count > 0)
            {
                EditID = dtgv.SelectedRows[0].Cells["Role_ID"].Value.ToString();
            }
        }

        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            dtgv_Click(sender, e);
            if (btnedit.Enabled)
            {
                openwindow("修改");
            }
        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("角色权限", "新增");
            openwindow("新增");
        }

        private void btnedit_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("角色权限", "修改");
            dtgv_Click(sender, e);
            openwindow("修改");
        }

        ///<summary>
        ///打开新增/修改窗体。
        ///</summary>
        private void openwindow(string opentype)
        {
            if (opentype == "修改" && EditID == "")
            {
                MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RoleAddEdit f = new RoleAddEdit();
            f.Owner = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.Text = opentype;
            f.FormType = opentype;
            f.EditID = opentype == "修改" ? EditID : "";
            f.ShowDialog();
        }

        private void btndelete_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("角色权限", "删除");
            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要删除的记录后再进行删除操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("删除后不可恢复，确定要删除选中的信息吗？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            foreach (DataGridViewRow row in dtgv.SelectedRows)
            {
                // 已有用户使用的角色不能删除
                if (!Checkinfo.CheckExistDelete("Sys_Basic_User", "Role_ID", row.Cells["Role_ID"].Value.ToString()))
                {
                    MessageBox.Show("角色“" + row.Cells["角色名称"].Value + "”已有用户使用，无法删除！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            foreach (DataGridViewRow row in dtgv.SelectedRows)
            {
                SQLHelper.ExcuteScalar("delete from Rel_Basic_Role_MenuButton where Role_ID=@ID;delete from Sys_Basic_Role where Role_ID=@ID",
                    new SqlParameter("@ID", row.Cells["Role_ID"].Value.ToString()));
            }
            MessageBox.Show("删除成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Refresh_Method();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("角色权限", "关闭");
            this.Close();
        }

        private Button NewButton(string name, string text, Image image, int x, EventHandler click)
        {
            Button b = new Button();
            b.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            b.Image = image;
            b.ImageAlign = ContentAlignment.MiddleLeft;
            b.TextAlign = ContentAlignment.MiddleRight;
            b.Location = new Point(x, 22);
            b.Name = name;
            b.Size = new Size(65, 27);
            b.Text = text;
            b.UseVisualStyleBackColor = true;
            b.Click += click;
            return b;
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.dtgv = new DataGridView();
            this.txtsele = new TextBox();
            this.btnadd = NewButton("btnadd", "新增", global::PropertyMS.Properties.Resources.按钮新增, 5, this.btnadd_Click);
            this.btnedit = NewButton("btnedit", "修改", global::PropertyMS.Properties.Resources.按钮修改, 75, this.btnedit_Click);
            this.btndelete = NewButton("btndelete", "删除", global::PropertyMS.Properties.Resources.按钮删除, 145, this.btndelete_Click);
            this.btnclose = NewButton("btnclose", "关闭", global::PropertyMS.Properties.Resources.按钮关闭, 215, this.btnclose_Click);
            this.btnsele = NewButton("btnsele", "查询", global::PropertyMS.Properties.Resources.按钮查询, 742, this.btnsele_Click);
            this.btnadd.Enabled = false;
            this.btnedit.Enabled = false;
            this.btndelete.Enabled = false;
            this.btnsele.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ((System.ComponentModel.ISupportInitialize)(this.dtgv)).BeginInit();
            this.SuspendLayout();
            // txtsele
            this.txtsele.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtsele.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtsele.Location = new Point(612, 23);
            this.txtsele.Name = "txtsele";
            this.txtsele.Size = new Size(125, 25);
            this.txtsele.Enter += new EventHandler(this.txtsele_Enter);
            // groupBox1
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Location = new Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(815, 60);
            this.groupBox1.Controls.AddRange(new Control[] { this.btnadd, this.btnedit, this.btndelete, this.btnclose, this.txtsele, this.btnsele });
            this.groupBox1.TabStop = false;
            // dtgv
            this.dtgv.AllowUserToAddRows = false;
            this.dtgv.AllowUserToDeleteRows = false;
            this.dtgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dtgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgv.Location = new Point(5, 15);
            this.dtgv.Name = "dtgv";
            this.dtgv.ReadOnly = true;
            this.dtgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgv.Size = new Size(805, 470);
            this.dtgv.Click += new EventHandler(this.dtgv_Click);
            this.dtgv.DoubleClick += new EventHandler(this.dtgv_DoubleClick);
            // groupBox2
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Location = new Point(5, 55);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(815, 490);
            this.groupBox2.Controls.Add(this.dtgv);
            this.groupBox2.TabStop = false;
            // Role
            this.AcceptButton = this.btnsele;
            this.BackColor = Color.White;
            this.ClientSize = new Size(825, 550);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimumSize = new Size(825, 550);
            this.Name = "Role";
            this.Text = "角色权限";
            this.Load += new EventHandler(this.Role_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
