/*
 * Edits one Sys_Basic_MenuButton row in a fixed-layout dialog. On Load it fills the parent list
 * and, in 修改 mode, loads the row by EditID. Saving requires a name and a code that no other row
 * uses, then runs an update or insert from one shared parameter set. It then refreshes the owning
 * MenuButton list and closes. The caller must set FormType and EditID and must show the dialog
 * with the MenuButton page as Owner.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 新增/修改菜单行：名称（顶部菜单的文字，MenuClicked 按名称找窗体）、编码（权限码）、上级、面板（左侧按钮打开的面板）、
    /// 窗体（顶部菜单打开的类型全名，如 PropertyMS.Setting.SetChargeDateManage）、排序、启用。名称和编码不能与其他行重复。
    /// </summary>
    public class MenuButtonAddEdit : Form
    {
        public string EditID = "";      //修改的MenuButton_ID
        public string FormType = "";    //窗体类型：新增/修改
        private GroupBox groupBox1;
        private TextBox txtName;
        private TextBox txtValue;
        private ComboBox cmbParent;
        private TextBox txtPanel;
        private TextBox txtForm;
        private NumericUpDown nudIndex;
        private CheckBox chkEnable;
        private Button btnsave;
        private Button btnclose;

        public MenuButtonAddEdit()
        {
            InitializeComponent();
        }

        private void MenuButtonAddEdit_Load(object sender, EventArgs e)
        {
            // 上级只列顶级、面板与页面行（按钮权限行不作上级）
            DataTable dt = SQLHelper.GetDatatable("select MenuButton_ID,MenuButton_Name from Sys_Basic_MenuButton where MenuButton_ParentID<=1 " +
                "or MenuButton_Form is not null order by MenuButton_ID Asc");
            // The "无" entry with ID 0 is put first, so a top-level row saves ParentID 0.
            DataRow dr = dt.NewRow();
            dr["MenuButton_ID"] = 0;
            dr["MenuButton_Name"] = "无";
            dt.Rows.InsertAt(dr, 0);
            cmbParent.DataSource = dt;
            cmbParent.DisplayMember = "MenuButton_Name";
            cmbParent.ValueMember = "MenuButton_ID";
            // In add mode the fields keep their defaults: enabled is checked and the index is 0.
            if (FormType == "修改")
            {
                getdata();
            }
        }

        private void getdata()
        {
            DataTable dt = SQLHelper.GetDatatable("select * from Sys_Basic_MenuButton where MenuButton_ID=@ID", new SqlParameter("@ID", EditID));
            if (dt.Rows.Count == 0)
            {
                return;
            }
            txtName.Text = dt.Rows[0]["MenuButton_Name"].ToString();
            txtValue.Text = dt.Rows[0]["MenuButton_Value"].ToString();
            // The ID is set as an int to match the type of the list's value column.
            cmbParent.SelectedValue = Convert.ToInt32(dt.Rows[0]["MenuButton_ParentID"]);
            txtPanel.Text = dt.Rows[0]["MenuButton_Panel"].ToString();
            txtForm.Text = dt.Rows[0]["MenuButton_Form"].ToString();
            nudIndex.Value = Convert.ToDecimal(dt.Rows[0]["MenuButton_Index"]);
            chkEnable.Checked = dt.Rows[0]["MenuButton_Enable"].ToString() == "1";
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("菜单按钮", FormType + "-保存");
            string name = txtName.Text.Trim();
            string value = txtValue.Text.Trim();
            // Both values are checked after trimming, so text made only of spaces counts as empty.
            if (name == "" || value == "")
            {
                MessageBox.Show("请输入名称和编码！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // In edit mode the row's own ID is excluded, so keeping its own name or code is not a
            // duplicate. In add mode 0 is passed, so every row with a nonzero ID is compared.
            string id = FormType == "修改" ? EditID : "0";
            // A match on either name or code blocks saving. For example, a new row with a fresh
            // name but an existing code is refused.
            if (SQLHelper.GetDatatable("select MenuButton_ID from Sys_Basic_MenuButton where (MenuButton_Name=@Name or MenuButton_Value=@Value) and MenuButton_ID<>@ID",
                new SqlParameter("@Name", name), new SqlParameter("@Value", value), new SqlParameter("@ID", id)).Rows.Count > 0)
            {
                MessageBox.Show("名称或编码已存在，请修改后再保存！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // One array serves both statements; the insert simply leaves @ID unused. An empty
            // panel or form is stored as NULL, which the parent query's "MenuButton_Form is not
            // null" relies on.
            SqlParameter[] paras = {
                new SqlParameter("@Name", name), new SqlParameter("@Value", value),
                new SqlParameter("@Parent", cmbParent.SelectedValue.ToString()),
                new SqlParameter("@Panel", txtPanel.Text.Trim() == "" ? (object)DBNull.Value : txtPanel.Text.Trim()),
                new SqlParameter("@Form", txtForm.Text.Trim() == "" ? (object)DBNull.Value : txtForm.Text.Trim()),
                new SqlParameter("@Index", (int)nudIndex.Value), new SqlParameter("@Enable", chkEnable.Checked ? 1 : 0),
                new SqlParameter("@ID", id) };
            if (FormType == "修改")
            {
                SQLHelper.ExcuteScalar("update Sys_Basic_MenuButton set MenuButton_Name=@Name,MenuButton_Value=@Value,MenuButton_ParentID=@Parent,MenuButton_Panel=@Panel," +
                    "MenuButton_Form=@Form,MenuButton_Index=@Index,MenuButton_Enable=@Enable where MenuButton_ID=@ID", paras);
            }
            else
            {
                SQLHelper.ExcuteScalar("insert into Sys_Basic_MenuButton(MenuButton_Name,MenuButton_Value,MenuButton_ParentID,MenuButton_Panel,MenuButton_Form,MenuButton_Index,MenuButton_Enable) " +
                    "values(@Name,@Value,@Parent,@Panel,@Form,@Index,@Enable)", paras);
            }
            MessageBox.Show("保存成功！重新登录后生效。", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            ((MenuButton)this.Owner).Refresh_Method();
            this.Close();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("菜单按钮", FormType + "-关闭");
            this.Close();
        }

        /// <summary>
        /// The label sits 2 px lower than its field, so their text lines up.
        /// </summary>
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

        /// <summary>
        /// Every field sits at x 90 and is 280 wide; only the row's y differs.
        /// </summary>
        private T Field<T>(T c, string name, int y) where T : Control
        {
            c.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            c.Location = new Point(90, y);
            c.Name = name;
            c.Size = new Size(280, 25);
            return c;
        }

        /// <summary>
        /// Fields and labels are built by the helpers in rows 35 px apart, from y 30 to 240. The
        /// enable box starts checked, so new rows are enabled, and AcceptButton makes Enter save.
        /// </summary>
        private void InitializeComponent()
        {
            Font font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1 = new GroupBox();
            this.txtName = Field(new TextBox(), "txtName", 30);
            this.txtValue = Field(new TextBox(), "txtValue", 65);
            this.cmbParent = Field(new ComboBox(), "cmbParent", 100);
            this.txtPanel = Field(new TextBox(), "txtPanel", 135);
            this.txtForm = Field(new TextBox(), "txtForm", 170);
            this.nudIndex = Field(new NumericUpDown(), "nudIndex", 205);
            this.chkEnable = Field(new CheckBox(), "chkEnable", 240);
            this.btnsave = new Button();
            this.btnclose = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            this.cmbParent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.nudIndex.Maximum = 9999;
            this.chkEnable.Checked = true;
            this.chkEnable.ForeColor = Color.Black;
            this.chkEnable.Text = "启用";
            // groupBox1
            this.groupBox1.Controls.AddRange(new Control[] { NewLabel("名称", 30), this.txtName, NewLabel("编码", 65), this.txtValue,
                NewLabel("上级", 100), this.cmbParent, NewLabel("面板", 135), this.txtPanel, NewLabel("窗体", 170), this.txtForm,
                NewLabel("排序", 205), this.nudIndex, NewLabel("状态", 240), this.chkEnable });
            this.groupBox1.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = SystemColors.MenuHighlight;
            this.groupBox1.Location = new Point(20, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(385, 280);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "菜单信息";
            // btnsave
            this.btnsave.Font = font;
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnsave.Location = new Point(248, 313);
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
            this.btnclose.Location = new Point(340, 313);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(65, 27);
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            // MenuButtonAddEdit
            this.AcceptButton = this.btnsave;
            this.BackColor = Color.White;
            this.ClientSize = new Size(426, 355);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnsave);
            this.Controls.Add(this.btnclose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MenuButtonAddEdit";
            this.Text = "菜单按钮";
            this.Load += new EventHandler(this.MenuButtonAddEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
