/*
 * Dialog that adds or edits a program user and replaces the user's community links on save. Load
 * fills the role list and the community checklist; in edit mode it then fills the fields from the
 * database. Save validates the input, rejects a name already used by another user, writes the user
 * row, rewrites every Rel_Basic_User_Community row for that user, and refreshes the owning
 * UserInfo list. The caller must set FormType, EditID and Owner before showing the dialog.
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
    /// 新增/修改用户：用户名、密码（SQLHelper.MD5Encrypt32，修改时留空不变）、角色、启用，以及可管理的小区（Rel_Basic_User_Community）。
    /// </summary>
    public class UserInfoAddEdit : Form
    {
        /// <summary>
        /// Used only when FormType is 修改; in add mode the save path uses "0" and then the new
        /// identity.
        /// </summary>
        public string EditID = "";      //修改的User_ID
        public string FormType = "";    //窗体类型：新增/修改
        private GroupBox groupBox1;
        private TextBox txtUserName;
        private TextBox txtPassword;
        private ComboBox cmbRole;
        private CheckBox chkEnable;
        private CheckedListBox clbCommunity;
        private Button btnsave;
        private Button btnclose;

        public UserInfoAddEdit()
        {
            InitializeComponent();
        }

        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            // Roles and communities must be loaded before getdata, which selects and checks items
            // that already exist in these lists.
            cmbRole.DataSource = SQLHelper.GetDatatable("select Role_ID,Role_Name from Sys_Basic_Role order by Role_ID Asc");
            cmbRole.DisplayMember = "Role_Name";
            cmbRole.ValueMember = "Role_ID";
            DataTable dtc = SQLHelper.GetDatatable("select Community_ID,Community_Name from E_Basic_Info_Community order by Community_Ord Asc");
            foreach (DataRow dr in dtc.Rows)
            {
                clbCommunity.Items.Add(new ListItem(dr["Community_ID"].ToString(), dr["Community_Name"].ToString()));
            }
            if (FormType == "修改")
            {
                getdata();
            }
        }

        private void getdata()
        {
            // An unknown EditID leaves the form empty and silent. Saving would then run an update
            // that matches no user row.
            DataTable dt = SQLHelper.GetDatatable("select User_Name,Role_ID,User_Enable from Sys_Basic_User where User_ID=@ID", new SqlParameter("@ID", EditID));
            if (dt.Rows.Count == 0)
            {
                return;
            }
            txtUserName.Text = dt.Rows[0]["User_Name"].ToString();
            // SelectedValue is matched against the Role_ID column bound above. User_Enable counts
            // as enabled only when its text is "1".
            cmbRole.SelectedValue = dt.Rows[0]["Role_ID"];
            chkEnable.Checked = dt.Rows[0]["User_Enable"].ToString() == "1";
            DataTable dtc = SQLHelper.GetDatatable("select Community_ID from Rel_Basic_User_Community where User_ID=@ID", new SqlParameter("@ID", EditID));
            for (int i = 0; i < clbCommunity.Items.Count; i++)
            {
                // Each community is checked when the user's link table contains its ID. Because
                // items come from the full community list, links to communities not in that list
                // are ignored.
                clbCommunity.SetItemChecked(i, dtc.Select("Community_ID=" + ((ListItem)clbCommunity.Items[i]).ID).Length > 0);
            }
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            // The log entry is written before validation, so failed attempts are recorded too.
            InitForm.AddLog("用户账号", FormType + "-保存");
            string name = txtUserName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("请输入用户名！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only a new user must have a password; in edit mode an empty box keeps the stored
            // one.
            if (FormType == "新增" && txtPassword.Text == "")
            {
                MessageBox.Show("请输入密码！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (cmbRole.SelectedValue == null)
            {
                MessageBox.Show("请选择角色！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (clbCommunity.CheckedItems.Count == 0)
            {
                MessageBox.Show("请选择管理小区！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The "0" used for a new user makes User_ID<>@ID exclude nothing, so any existing row
            // with the same name counts as a duplicate.
            string id = FormType == "修改" ? EditID : "0";
            if (SQLHelper.GetDatatable("select User_ID from Sys_Basic_User where User_Name=@Name and User_ID<>@ID",
                new SqlParameter("@Name", name), new SqlParameter("@ID", id)).Rows.Count > 0)
            {
                MessageBox.Show("用户名已存在，请修改后再保存！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string enable = chkEnable.Checked ? "1" : "0";
            // The hash is computed even for an empty box, but in edit mode it is written only when
            // the box is non-empty.
            string pwd = SQLHelper.MD5Encrypt32(txtPassword.Text);
            if (FormType == "修改")
            {
                SQLHelper.ExcuteScalar("update Sys_Basic_User set User_Name=@Name,Role_ID=@Role,User_Enable=@Enable where User_ID=@ID",
                    new SqlParameter("@Name", name), new SqlParameter("@Role", cmbRole.SelectedValue.ToString()), new SqlParameter("@Enable", enable), new SqlParameter("@ID", id));
                // 密码留空则不修改
                if (txtPassword.Text != "")
                {
                    SQLHelper.ExcuteScalar("update Sys_Basic_User set User_Password=@Pwd where User_ID=@ID", new SqlParameter("@Pwd", pwd), new SqlParameter("@ID", id));
                }
            }
            else
            {
                // select @@IDENTITY returns the ID generated by the insert, and the community
                // links below use it.
                id = SQLHelper.ExcuteScalar("insert into Sys_Basic_User(User_Name,User_Password,Role_ID,User_Enable) values(@Name,@Pwd,@Role,@Enable);select @@IDENTITY",
                    new SqlParameter("@Name", name), new SqlParameter("@Pwd", pwd), new SqlParameter("@Role", cmbRole.SelectedValue.ToString()), new SqlParameter("@Enable", enable)).ToString();
            }
            // All existing links are deleted and the checked ones inserted again, so unchecking a
            // community removes its link.
            SQLHelper.ExcuteScalar("delete from Rel_Basic_User_Community where User_ID=@ID", new SqlParameter("@ID", id));
            foreach (ListItem item in clbCommunity.CheckedItems)
            {
                SQLHelper.ExcuteScalar("insert into Rel_Basic_User_Community(User_ID,Community_ID) values(@ID,@Community)", new SqlParameter("@ID", id), new SqlParameter("@Community", item.ID));
            }
            MessageBox.Show("保存成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            ((UserInfo)this.Owner).Refresh_Method();
            this.Close();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("用户账号", FormType + "-关闭");
            this.Close();
        }

        /// <summary>小区列表项：ID 与显示的名称。</summary>
        private class ListItem
        {
            public string ID;
            public string Name;
            public ListItem(string id, string name) { ID = id; Name = name; }
            public override string ToString() { return Name; }
        }

        /// <summary>
        /// The label is placed 2 pixels below the field's y so that its text lines up with the
        /// input box at that y.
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

        private void InitializeComponent()
        {
            Font font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1 = new GroupBox();
            this.txtUserName = new TextBox();
            this.txtPassword = new TextBox();
            this.cmbRole = new ComboBox();
            this.chkEnable = new CheckBox();
            this.clbCommunity = new CheckedListBox();
            this.btnsave = new Button();
            this.btnclose = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // fields
            this.txtUserName.Font = font;
            this.txtUserName.Location = new Point(90, 30);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(240, 25);
            this.txtPassword.Font = font;
            this.txtPassword.Location = new Point(90, 65);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(240, 25);
            this.cmbRole.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRole.Font = font;
            this.cmbRole.Location = new Point(90, 100);
            this.cmbRole.Name = "cmbRole";
            this.cmbRole.Size = new Size(240, 25);
            this.chkEnable.Checked = true;
            this.chkEnable.Font = font;
            this.chkEnable.ForeColor = Color.Black;
            this.chkEnable.Location = new Point(90, 135);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new Size(100, 25);
            this.chkEnable.Text = "启用";
            this.clbCommunity.CheckOnClick = true;
            this.clbCommunity.Font = font;
            this.clbCommunity.ForeColor = Color.Black;
            this.clbCommunity.Location = new Point(90, 170);
            this.clbCommunity.Name = "clbCommunity";
            this.clbCommunity.Size = new Size(240, 110);
            // groupBox1
            this.groupBox1.Controls.AddRange(new Control[] { NewLabel("用户名", 30), this.txtUserName, NewLabel("密码", 65), this.txtPassword,
                NewLabel("角色", 100), this.cmbRole, NewLabel("状态", 135), this.chkEnable, NewLabel("管理小区", 170), this.clbCommunity });
            this.groupBox1.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = SystemColors.MenuHighlight;
            this.groupBox1.Location = new Point(20, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(345, 295);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "用户信息";
            // btnsave
            this.btnsave.Font = font;
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnsave.Location = new Point(208, 328);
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
            this.btnclose.Location = new Point(300, 328);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(65, 27);
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            // UserInfoAddEdit
            this.AcceptButton = this.btnsave;
            this.BackColor = Color.White;
            this.ClientSize = new Size(386, 370);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnsave);
            this.Controls.Add(this.btnclose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserInfoAddEdit";
            this.Text = "用户账号";
            this.Load += new EventHandler(this.UserInfoAddEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
