using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 菜单按钮：菜单与权限码行（Sys_Basic_MenuButton，Main 的左侧面板、顶部菜单与 Login 的权限都读它）的列表，新增/修改/删除，
    /// 权限码 "MenuButton-btnadd/-btnedit/-btndelete"。改动在重新登录后生效。
    /// </summary>
    public class MenuButton : Form
    {
        private const string DEFAULT_TEXT = "名称/编码";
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

        public MenuButton()
        {
            InitializeComponent();
            GvStyle.SetGridViewType(dtgv);
            dtgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        private void MenuButton_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("菜单按钮", "查看");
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
            dtgv.DataSource = SQLHelper.GetDatatable("select M.MenuButton_ID,M.MenuButton_Name as '名称',M.MenuButton_Value as '编码'," +
                "P.MenuButton_Name as '上级',M.MenuButton_Panel as '面板',M.MenuButton_Form as '窗体',M.MenuButton_Index as '排序'," +
                "case when M.MenuButton_Enable=1 then '启用' else '停用' end as '状态' from Sys_Basic_MenuButton M left join Sys_Basic_MenuButton P " +
                "on M.MenuButton_ParentID=P.MenuButton_ID where (M.MenuButton_Name like @Key or M.MenuButton_Value like @Key) order by M.MenuButton_ID Asc",
                new SqlParameter("@Key", "%" + key + "%"));
            dtgv.Columns["MenuButton_ID"].Visible = false;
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
                EditID = dtgv.SelectedRows[0].Cells["MenuButton_ID"].Value.ToString();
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
            InitForm.AddLog("菜单按钮", "新增");
            openwindow("新增");
        }

        private void btnedit_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("菜单按钮", "修改");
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
            MenuButtonAddEdit f = new MenuButtonAddEdit();
            f.Owner = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.Text = opentype;
            f.FormType = opentype;
            f.EditID = opentype == "修改" ? EditID : "";
            f.ShowDialog();
        }

        private void btndelete_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("菜单按钮", "删除");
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
                // 有下级的行不能删除
                if (!Checkinfo.CheckExistDelete("Sys_Basic_MenuButton", "MenuButton_ParentID", row.Cells["MenuButton_ID"].Value.ToString()))
                {
                    MessageBox.Show("“" + row.Cells["名称"].Value + "”下还有下级菜单，无法删除！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            foreach (DataGridViewRow row in dtgv.SelectedRows)
            {
                SQLHelper.ExcuteScalar("delete from Rel_Basic_Role_MenuButton where MenuButton_ID=@ID;delete from Sys_Basic_MenuButton where MenuButton_ID=@ID",
                    new SqlParameter("@ID", row.Cells["MenuButton_ID"].Value.ToString()));
            }
            MessageBox.Show("删除成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Refresh_Method();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("菜单按钮", "关闭");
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
            // MenuButton
            this.AcceptButton = this.btnsele;
            this.BackColor = Color.White;
            this.ClientSize = new Size(825, 550);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimumSize = new Size(825, 550);
            this.Name = "MenuButton";
            this.Text = "菜单按钮";
            this.Load += new EventHandler(this.MenuButton_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
