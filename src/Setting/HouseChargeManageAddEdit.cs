/*
 * A dialog that adds, edits or shows one house-lease charge row in E_Basic_Charging_Item for
 * Main.CommunityID, together with a companion row whose Charging_Item_ID_Contact holds the main
 * row's ID. The caller sets FormType, EditID and optionally TypeID before showing the form. On
 * Load both divide combos are filled, the type buttons are styled, and getdata loads the saved
 * rows for the "修改" and "查看" modes. Save runs checknull and a name-uniqueness check, then either
 * inserts (the main row, then always a companion) or updates (the companion only when TypeID is
 * 1), refreshes the owning HouseChargeManage and closes. TypeID and PointType are form state: the
 * button and radio handlers set them and every SQL builder reads them.
 */
namespace PropertyMS.Setting
{
    using PropertyMS.DAL;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class HouseChargeManageAddEdit : Form
    {
        private Button btn1;
        private Button btn2;
        private Button btnclose;
        private Button btnsave;
        private ComboBox cmbDivide;
        private ComboBox cmbDivideT;
        private IContainer components = null;
        /// <summary>
        /// Charging_Item_ID of the row to load or update. It is concatenated straight into SQL
        /// text, so it must be a numeric string before getdata, GetTuiFee or updatedata run.
        /// </summary>
        public string EditID = "";
        /// <summary>
        /// "新增" routes save to adddata, "查看" loads the row and disables save, and "修改" loads the
        /// row. Any other value leaves the fields blank, and save then goes to updatedata.
        /// </summary>
        public string FormType = "";
        private GroupBox groupBox1;
        private Label label1;
        private Label label16;
        private Label label2;
        private Label label28;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label8;
        private Label labelX1;
        private Label labelX2;
        private Label LblDivideT;
        private Label LblNameT;
        private Panel panel1;
        /// <summary>
        /// Holds "1", "2" or "3" to match RbtPointType1..3 and is written unquoted into
        /// Charging_Item_PointType. It defaults to "1" because the designer checks RbtPointType1.
        /// </summary>
        private string PointType = "1";
        private RadioButton RbtPointType1;
        private RadioButton RbtPointType2;
        private RadioButton RbtPointType3;
        /// <summary>
        /// A shared scratch buffer that each SQL builder overwrites, so its value is only
        /// meaningful right after the builder that set it.
        /// </summary>
        private string sqlstr = "";
        /// <summary>
        /// Written to Charging_Item_HouseLeaseType. A value of 1 also makes checknull require the
        /// companion name and divide.
        /// </summary>
        public int TypeID = 1;
        private NumericUpDown TxtPointNumber;
        private TextBox txtMark;
        private TextBox txtName;
        private NumericUpDown txtNum;
        private TextBox txtNameT;

        public HouseChargeManageAddEdit()
        {
            this.InitializeComponent();
        }

        protected void adddata()
        {
            if (this.checknull())
            {
                if (Checkinfo.checkrepeatstringadd2("E_Basic_Charging_Item", "Charging_Item_Name", this.txtName.Text.Trim().ToString(), "Community_ID", Convert.ToInt32(Main.CommunityID)) == 0)
                {
                    if (this.CheckExistType(this.TypeID))
                    {
                        MessageBox.Show("失败：已存在本类型的费用，禁止重复添加!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // Charging_Type_ID is fixed at 0, the same value CheckExistType filters
                        // on, so every row written here counts toward the one-per-type limit.
                        // Doubling single quotes keeps names such as O'Neil a valid SQL literal.
                        this.sqlstr = string.Concat(new object[] { "insert into E_Basic_Charging_Item(Community_ID,Charging_Type_ID,Charging_Item_HouseLeaseType,Charging_Item_Name,Charging_Item_Mark,Charging_Divide_ID,Charging_Item_User,Charging_Item_Date,Charging_Item_Ord,Charging_Item_HouseLeaseTag,Charging_Item_PointNumber,Charging_Item_PointType)values(", Main.CommunityID, ",0,", this.TypeID, ",'", this.txtName.Text.Trim().ToString().Replace("'", "''"), "','", this.txtMark.Text.Trim().ToString().Replace("'", "''"), "',", this.cmbDivide.SelectedValue.ToString(), ",'", Convert.ToString(Main.UserName).Replace("'", "''"), "',CONVERT(varchar(100), GETDATE(), 120),", this.txtNum.Value.ToString(), ",1,", this.TxtPointNumber.Value.ToString(), ",", this.PointType, ");select @@IDENTITY" });
                        DataTable datatable = SQLHelper.GetDatatable(this.sqlstr);
                        // Rows[0][0] is the identity value. An empty string here means the
                        // identity came back as DBNull.
                        if (datatable.Rows[0][0].ToString() != "")
                        {
                            MessageBox.Show("成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // The companion is inserted before refreshwindow so the owner's list
                            // shows both rows at once.
                            this.AddFeeTui(datatable.Rows[0][0].ToString());
                            this.refreshwindow();
                            base.Close();
                        }
                        else
                        {
                            MessageBox.Show("失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("名称重复，请修改后再保存!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Writes the same columns as the main insert plus Charging_Item_ID_Contact=ContactID. The
        /// name and divide come from txtNameT and cmbDivideT, while the remark, sort order and
        /// decimal settings are shared with the main row. The affected-row count is ignored.
        /// </summary>
        private void AddFeeTui(string ContactID)
        {
            this.sqlstr = string.Concat(new object[] { "insert into E_Basic_Charging_Item(Community_ID,Charging_Type_ID,Charging_Item_HouseLeaseType,Charging_Item_Name,Charging_Item_Mark,Charging_Divide_ID,Charging_Item_User,Charging_Item_Date,Charging_Item_Ord,Charging_Item_ID_Contact,Charging_Item_HouseLeaseTag,Charging_Item_PointNumber,Charging_Item_PointType)values(", Main.CommunityID, ",0,", this.TypeID, ",'", this.txtNameT.Text.Trim().ToString().Replace("'", "''"), "','", this.txtMark.Text.Trim().ToString().Replace("'", "''"), "',", this.cmbDivideT.SelectedValue.ToString(), ",'", Convert.ToString(Main.UserName).Replace("'", "''"), "',CONVERT(varchar(100), GETDATE(), 120),", this.txtNum.Value.ToString(), ",", ContactID, ",1,", this.TxtPointNumber.Value.ToString(), ",", this.PointType, ")" });
            SQLHelper.Getcmd(this.sqlstr);
        }

        /// <summary>
        /// Lists every divide (not filtered by community) and inserts a placeholder row with ID 0
        /// at index 0. checknull rejects that placeholder through SelectedIndex == 0.
        /// </summary>
        private void bindcmb()
        {
            string cmdText = "select Charging_Divide_ID,Charging_Divide_Name from E_Basic_Charging_Divide";
            DataTable datatable = SQLHelper.GetDatatable(cmdText);
            DataRow row = datatable.NewRow();
            row["Charging_Divide_ID"] = "0";
            row["Charging_Divide_Name"] = "选择费用归属";
            datatable.Rows.InsertAt(row, 0);
            this.cmbDivide.DataSource = datatable;
            this.cmbDivide.DisplayMember = "Charging_Divide_Name";
            this.cmbDivide.ValueMember = "Charging_Divide_ID";
        }

        /// <summary>
        /// Uses its own query and DataTable. Two combos bound to the same DataTable on one form
        /// would share a binding position and change selection together.
        /// </summary>
        private void bindcmbT()
        {
            string cmdText = "select Charging_Divide_ID,Charging_Divide_Name from E_Basic_Charging_Divide";
            DataTable datatable = SQLHelper.GetDatatable(cmdText);
            DataRow row = datatable.NewRow();
            row["Charging_Divide_ID"] = "0";
            row["Charging_Divide_Name"] = "选择费用归属";
            datatable.Rows.InsertAt(row, 0);
            this.cmbDivideT.DataSource = datatable;
            this.cmbDivideT.DisplayMember = "Charging_Divide_Name";
            this.cmbDivideT.ValueMember = "Charging_Divide_ID";
        }

        /// <summary>
        /// In edit and view modes getdata disables whichever button does not match the saved type,
        /// so only a new row can switch type.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            this.TypeID = 1;
            this.initbtn();
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            this.TypeID = 2;
            this.initbtn();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("房屋租赁费用", "关闭");
            base.Close();
        }

        /// <summary>
        /// The action is logged before validation, so a save that fails validation is still logged.
        /// </summary>
        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("房屋租赁费用", "保存");
            if (this.FormType == "新增")
            {
                this.adddata();
            }
            else
            {
                this.updatedata();
            }
        }

        /// <summary>
        /// True when this community already has any Charging_Type_ID=0 row of the given lease type.
        /// Companion rows match this too, and only adddata calls this check.
        /// </summary>
        private bool CheckExistType(int TypeID)
        {
            string cmdText = "";
            cmdText = "select Charging_Item_ID from E_Basic_Charging_Item where Charging_Type_ID=0 and Community_ID=" + Main.CommunityID + " and Charging_Item_HouseLeaseType=" + TypeID;
            return (SQLHelper.GetDatatable(cmdText).Rows.Count > 0);
        }

        /// <summary>
        /// Shows the first failing message and returns false. Type 1 needs both names and both
        /// divides, while type 2 needs only txtName and cmbDivide. A type 2 row therefore can still
        /// insert a companion with divide ID 0.
        /// </summary>
        private bool checknull()
        {
            if (this.TypeID == 1)
            {
                if (this.txtName.Text.Trim().ToString() == "")
                {
                    MessageBox.Show("费用名称不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                if (this.txtNameT.Text.Trim().ToString() == "")
                {
                    MessageBox.Show("退费名称不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                if ((this.cmbDivide.SelectedIndex == 0) || (this.cmbDivideT.SelectedIndex == 0))
                {
                    MessageBox.Show("费用归属必须选择!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                return true;
            }
            if (this.txtName.Text.Trim().ToString() == "")
            {
                MessageBox.Show("费用名称不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (this.cmbDivide.SelectedIndex == 0)
            {
                MessageBox.Show("费用归属必须选择!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads the row by EditID. If no row is found, every control keeps its designer default.
        /// </summary>
        protected void getdata()
        {
            string cmdText = "select Charging_Item_HouseLeaseType,Charging_Item_Name,Charging_Item_Mark,Charging_Divide_ID,Charging_Item_User,Charging_Item_Date,Charging_Item_Ord,Charging_Item_PointNumber,Charging_Item_PointType from E_Basic_Charging_Item where Charging_Item_ID=" + this.EditID + "";
            DataTable datatable = SQLHelper.GetDatatable(cmdText);
            if (datatable.Rows.Count > 0)
            {
                this.txtName.Text = datatable.Rows[0]["Charging_Item_Name"].ToString();
                this.txtMark.Text = datatable.Rows[0]["Charging_Item_Mark"].ToString();
                // Setting SelectedValue only works after bindcmb has filled the combo, which the
                // Load order guarantees.
                this.cmbDivide.SelectedValue = Convert.ToInt32(datatable.Rows[0]["Charging_Divide_ID"].ToString());
                if (datatable.Rows[0]["Charging_Item_Ord"].ToString() == "")
                {
                    this.txtNum.Value = 0M;
                }
                else
                {
                    // NumericUpDown rejects values above its designer Maximum, so a stored
                    // Charging_Item_Ord outside that range would throw here.
                    this.txtNum.Value = Convert.ToInt32(datatable.Rows[0]["Charging_Item_Ord"].ToString());
                }
                if (datatable.Rows[0]["Charging_Item_PointNumber"].ToString() != "")
                {
                    // TxtPointNumber's range is 0..2, so a stored PointNumber outside that range
                    // throws when assigned.
                    this.TxtPointNumber.Value = Convert.ToInt16(datatable.Rows[0]["Charging_Item_PointNumber"].ToString());
                }
                // A stored type other than "1"–"3" leaves the radios and PointType unchanged.
                if (datatable.Rows[0]["Charging_Item_PointType"].ToString() != "")
                {
                    if (datatable.Rows[0]["Charging_Item_PointType"].ToString() == "1")
                    {
                        this.RbtPointType1.Checked = true;
                        this.PointType = "1";
                    }
                    else if (datatable.Rows[0]["Charging_Item_PointType"].ToString() == "2")
                    {
                        this.RbtPointType2.Checked = true;
                        this.PointType = "2";
                    }
                    else if (datatable.Rows[0]["Charging_Item_PointType"].ToString() == "3")
                    {
                        this.RbtPointType3.Checked = true;
                        this.PointType = "3";
                    }
                }
                // If either decimal column is empty, both are replaced from the first row of
                // GetSysSettingPoint. For example, PointNumber "2" with PointType "" is first
                // shown as 2, then overwritten here by the system number and type. An unknown
                // system type falls back to "1".
                if ((datatable.Rows[0]["Charging_Item_PointNumber"].ToString() == "") || (datatable.Rows[0]["Charging_Item_PointType"].ToString() == ""))
                {
                    DataTable sysSettingPoint = SQLHelper.GetSysSettingPoint();
                    this.TxtPointNumber.Value = Convert.ToInt16(sysSettingPoint.Rows[0]["Charging_Item_PointNumber"].ToString());
                    if (sysSettingPoint.Rows[0]["Charging_Item_PointType"].ToString() == "1")
                    {
                        this.RbtPointType1.Checked = true;
                        this.PointType = "1";
                    }
                    else if (sysSettingPoint.Rows[0]["Charging_Item_PointType"].ToString() == "2")
                    {
                        this.RbtPointType2.Checked = true;
                        this.PointType = "2";
                    }
                    else if (sysSettingPoint.Rows[0]["Charging_Item_PointType"].ToString() == "3")
                    {
                        this.RbtPointType3.Checked = true;
                        this.PointType = "3";
                    }
                    else
                    {
                        this.RbtPointType1.Checked = true;
                        this.PointType = "1";
                    }
                }
                // Any saved type other than "1" is treated as 2. The companion is loaded for both
                // types.
                if (datatable.Rows[0]["Charging_Item_HouseLeaseType"].ToString() == "1")
                {
                    this.TypeID = 1;
                    this.initbtn();
                    this.btn1.Enabled = true;
                    this.btn2.Enabled = false;
                    this.GetTuiFee();
                }
                else
                {
                    this.TypeID = 2;
                    this.initbtn();
                    this.btn1.Enabled = false;
                    this.btn2.Enabled = true;
                    this.GetTuiFee();
                }
            }
        }

        /// <summary>
        /// Takes only the first row whose Charging_Item_ID_Contact equals EditID. With no match,
        /// txtNameT and cmbDivideT keep their current values.
        /// </summary>
        private void GetTuiFee()
        {
            DataTable datatable = SQLHelper.GetDatatable("select Charging_Item_Name,Charging_Divide_ID from E_Basic_Charging_Item where Charging_Item_ID_Contact=" + this.EditID + "");
            if (datatable.Rows.Count > 0)
            {
                this.txtNameT.Text = datatable.Rows[0]["Charging_Item_Name"].ToString();
                this.cmbDivideT.SelectedValue = Convert.ToInt32(datatable.Rows[0]["Charging_Divide_ID"].ToString());
            }
        }

        /// <summary>
        /// Sets a flat style on both buttons and shows the selected TypeID in blue. A TypeID other
        /// than 1 or 2 leaves the previous colors in place.
        /// </summary>
        private void initbtn()
        {
            this.btn1.FlatStyle = FlatStyle.Flat;
            this.btn2.FlatStyle = FlatStyle.Flat;
            this.btn1.TextAlign = ContentAlignment.MiddleCenter;
            this.btn2.TextAlign = ContentAlignment.MiddleCenter;
            this.btn1.FlatAppearance.BorderSize = 0;
            this.btn2.FlatAppearance.BorderSize = 0;
            if (this.TypeID == 1)
            {
                this.btn1.BackColor = Color.DodgerBlue;
                this.btn1.ForeColor = Color.White;
                this.btn2.BackColor = Color.Gainsboro;
                this.btn2.ForeColor = Color.Black;
            }
            else if (this.TypeID == 2)
            {
                this.btn1.BackColor = Color.Gainsboro;
                this.btn1.ForeColor = Color.Black;
                this.btn2.BackColor = Color.DodgerBlue;
                this.btn2.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// This must run after bindcmb and bindcmbT, because getdata selects combo items by value.
        /// </summary>
        private void initwindow()
        {
            if (this.FormType == "查看")
            {
                this.btnsave.Enabled = false;
                this.getdata();
            }
            else if (this.FormType == "修改")
            {
                this.getdata();
            }
        }

        /// <summary>
        /// Designer layout. groupBox1 holds the type buttons, both names and both divide combos,
        /// and panel1 holds the decimal settings, sort order and remark. This method also wires the
        /// Click, Leave and Load handlers. TxtPointNumber allows 0..2 and starts at 1.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(HouseChargeManageAddEdit));
            this.groupBox1 = new GroupBox();
            this.panel1 = new Panel();
            this.label3 = new Label();
            this.label6 = new Label();
            this.txtNum = new NumericUpDown();
            this.label2 = new Label();
            this.label16 = new Label();
            this.txtMark = new TextBox();
            this.txtNameT = new TextBox();
            this.LblDivideT = new Label();
            this.cmbDivideT = new ComboBox();
            this.labelX2 = new Label();
            this.label5 = new Label();
            this.cmbDivide = new ComboBox();
            this.label8 = new Label();
            this.LblNameT = new Label();
            this.btn2 = new Button();
            this.btn1 = new Button();
            this.txtName = new TextBox();
            this.label1 = new Label();
            this.labelX1 = new Label();
            this.label4 = new Label();
            this.btnsave = new Button();
            this.btnclose = new Button();
            this.TxtPointNumber = new NumericUpDown();
            this.label28 = new Label();
            this.RbtPointType2 = new RadioButton();
            this.RbtPointType3 = new RadioButton();
            this.RbtPointType1 = new RadioButton();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.txtNum.BeginInit();
            this.TxtPointNumber.BeginInit();
            base.SuspendLayout();
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.txtNameT);
            this.groupBox1.Controls.Add(this.LblDivideT);
            this.groupBox1.Controls.Add(this.cmbDivideT);
            this.groupBox1.Controls.Add(this.labelX2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbDivide);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.LblNameT);
            this.groupBox1.Controls.Add(this.btn2);
            this.groupBox1.Controls.Add(this.btn1);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.labelX1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.groupBox1.ForeColor = SystemColors.MenuHighlight;
            this.groupBox1.Location = new Point(10, 0x10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x237, 0x169);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基础信息";
            this.panel1.Controls.Add(this.TxtPointNumber);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.RbtPointType2);
            this.panel1.Controls.Add(this.RbtPointType3);
            this.panel1.Controls.Add(this.RbtPointType1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtNum);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.txtMark);
            this.panel1.Location = new Point(8, 0xa5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x225, 0xb8);
            this.panel1.TabIndex = 0x3f;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(5, 13);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x41, 20);
            this.label3.TabIndex = 14;
            this.label3.Text = "计费单价";
            this.label6.AutoSize = true;
            this.label6.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label6.ForeColor = Color.Gray;
            this.label6.Location = new Point(0x44, 12);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0xa3, 20);
            this.label6.TabIndex = 0x10;
            this.label6.Text = "以租赁时设置的单价为准\r\n";
            this.txtNum.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.txtNum.Location = new Point(0x49, 100);
            int[] bits = new int[4];
            bits[0] = 0xf423f;
            this.txtNum.Maximum = new decimal(bits);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new Size(160, 0x19);
            this.txtNum.TabIndex = 6;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(5, 0x66);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x41, 20);
            this.label2.TabIndex = 0x3d;
            this.label2.Text = "排序编号";
            this.label16.AutoSize = true;
            this.label16.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label16.ForeColor = Color.Black;
            this.label16.Location = new Point(5, 0x95);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x41, 20);
            this.label16.TabIndex = 0x27;
            this.label16.Text = "备注信息";
            this.txtMark.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.txtMark.ForeColor = Color.Black;
            this.txtMark.Location = new Point(0x48, 0x93);
            this.txtMark.Name = "txtMark";
            this.txtMark.Size = new Size(0x1d4, 0x19);
            this.txtMark.TabIndex = 7;
            this.txtNameT.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.txtNameT.ForeColor = Color.Black;
            this.txtNameT.Location = new Point(0x4e, 0x7d);
            this.txtNameT.Name = "txtNameT";
            this.txtNameT.Size = new Size(0xb9, 0x19);
            this.txtNameT.TabIndex = 4;
            this.LblDivideT.AutoSize = true;
            this.LblDivideT.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.LblDivideT.ForeColor = Color.Black;
            this.LblDivideT.Location = new Point(0x124, 0x80);
            this.LblDivideT.Name = "LblDivideT";
            this.LblDivideT.Size = new Size(0x41, 20);
            this.LblDivideT.TabIndex = 0x3a;
            this.LblDivideT.Text = "退费归属";
            this.cmbDivideT.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDivideT.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.cmbDivideT.FormattingEnabled = true;
            this.cmbDivideT.Location = new Point(360, 0x7d);
            this.cmbDivideT.Name = "cmbDivideT";
            this.cmbDivideT.Size = new Size(0xb9, 0x1b);
            this.cmbDivideT.TabIndex = 5;
            this.labelX2.AutoSize = true;
            this.labelX2.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.labelX2.ForeColor = Color.Red;
            this.labelX2.Location = new Point(0x21e, 0x84);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new Size(15, 20);
            this.labelX2.TabIndex = 0x38;
            this.labelX2.Text = "*";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(0x124, 0x4e);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x41, 20);
            this.label5.TabIndex = 0x37;
            this.label5.Text = "费用归属";
            this.cmbDivide.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDivide.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.cmbDivide.FormattingEnabled = true;
            this.cmbDivide.Location = new Point(360, 0x4b);
            this.cmbDivide.Name = "cmbDivide";
            this.cmbDivide.Size = new Size(0xb9, 0x1b);
            this.cmbDivide.TabIndex = 3;
            this.label8.AutoSize = true;
            this.label8.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label8.ForeColor = Color.Red;
            this.label8.Location = new Point(0x21e, 0x52);
            this.label8.Name = "label8";
            this.label8.Size = new Size(15, 20);
            this.label8.TabIndex = 0x35;
            this.label8.Text = "*";
            this.LblNameT.AutoSize = true;
            this.LblNameT.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.LblNameT.ForeColor = Color.Black;
            this.LblNameT.Location = new Point(10, 0x80);
            this.LblNameT.Name = "LblNameT";
            this.LblNameT.Size = new Size(0x41, 20);
            this.LblNameT.TabIndex = 0x25;
            this.LblNameT.Text = "退费名称";
            this.btn2.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btn2.ForeColor = SystemColors.WindowText;
            this.btn2.Location = new Point(0xab, 0x19);
            this.btn2.Name = "btn2";
            this.btn2.Size = new Size(90, 0x1c);
            this.btn2.TabIndex = 0x29;
            this.btn2.Text = "押金费用";
            this.btn2.UseVisualStyleBackColor = true;
            this.btn2.Click += new EventHandler(this.btn2_Click);
            this.btn1.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btn1.ForeColor = SystemColors.WindowText;
            this.btn1.Location = new Point(0x4d, 0x19);
            this.btn1.Name = "btn1";
            this.btn1.Size = new Size(90, 0x1c);
            this.btn1.TabIndex = 40;
            this.btn1.Text = "租金费用";
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new EventHandler(this.btn1_Click);
            this.txtName.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.txtName.ForeColor = Color.Black;
            this.txtName.Location = new Point(0x4d, 0x4b);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(0xb9, 0x19);
            this.txtName.TabIndex = 2;
            this.txtName.Leave += new EventHandler(this.txtName_Leave);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(10, 0x1c);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x41, 20);
            this.label1.TabIndex = 12;
            this.label1.Text = "费用类型";
            this.labelX1.AutoSize = true;
            this.labelX1.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.labelX1.ForeColor = Color.Red;
            this.labelX1.Location = new Point(0x104, 0x84);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(15, 20);
            this.labelX1.TabIndex = 8;
            this.labelX1.Text = "*";
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(10, 0x4e);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x41, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "费用名称";
            this.btnsave.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnsave.Image = Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnsave.Location = new Point(420, 0x187);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new Size(0x41, 0x1b);
            this.btnsave.TabIndex = 3;
            this.btnsave.Text = "保存";
            this.btnsave.TextAlign = ContentAlignment.MiddleRight;
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new EventHandler(this.btnsave_Click);
            this.btnclose.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnclose.Image = Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnclose.Location = new Point(0x200, 0x187);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(0x41, 0x1b);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            this.TxtPointNumber.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.TxtPointNumber.Location = new Point(0x48, 0x34);
            bits = new int[4];
            bits[0] = 2;
            this.TxtPointNumber.Maximum = new decimal(bits);
            this.TxtPointNumber.Name = "TxtPointNumber";
            this.TxtPointNumber.Size = new Size(0x3b, 0x19);
            this.TxtPointNumber.TabIndex = 0x4a;
            bits = new int[4];
            bits[0] = 1;
            this.TxtPointNumber.Value = new decimal(bits);
            this.label28.AutoSize = true;
            this.label28.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label28.ForeColor = Color.Black;
            this.label28.Location = new Point(5, 0x37);
            this.label28.Name = "label28";
            this.label28.Size = new Size(0x41, 20);
            this.label28.TabIndex = 0x4b;
            this.label28.Text = "小数位数";
            this.RbtPointType2.AutoSize = true;
            this.RbtPointType2.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.RbtPointType2.ForeColor = Color.Black;
            this.RbtPointType2.Location = new Point(0xfb, 0x38);
            this.RbtPointType2.Name = "RbtPointType2";
            this.RbtPointType2.Size = new Size(0x51, 0x12);
            this.RbtPointType2.TabIndex = 0x48;
            this.RbtPointType2.Text = "舍弃位数";
            this.RbtPointType2.UseVisualStyleBackColor = true;
            this.RbtPointType2.Click += new EventHandler(this.RbtPointType2_Click);
            this.RbtPointType3.AutoSize = true;
            this.RbtPointType3.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.RbtPointType3.ForeColor = Color.Black;
            this.RbtPointType3.Location = new Point(0x15d, 0x38);
            this.RbtPointType3.Name = "RbtPointType3";
            this.RbtPointType3.Size = new Size(0x51, 0x12);
            this.RbtPointType3.TabIndex = 0x49;
            this.RbtPointType3.Text = "只进不舍";
            this.RbtPointType3.UseVisualStyleBackColor = true;
            this.RbtPointType3.Click += new EventHandler(this.RbtPointType3_Click);
            this.RbtPointType1.AutoSize = true;
            this.RbtPointType1.Checked = true;
            this.RbtPointType1.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.RbtPointType1.ForeColor = Color.Black;
            this.RbtPointType1.Location = new Point(0x99, 0x38);
            this.RbtPointType1.Name = "RbtPointType1";
            this.RbtPointType1.Size = new Size(0x51, 0x12);
            this.RbtPointType1.TabIndex = 0x47;
            this.RbtPointType1.TabStop = true;
            this.RbtPointType1.Text = "四舍五入";
            this.RbtPointType1.UseVisualStyleBackColor = true;
            this.RbtPointType1.Click += new EventHandler(this.RbtPointType1_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(590, 0x1b3);
            base.Controls.Add(this.btnclose);
            base.Controls.Add(this.btnsave);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "HouseChargeManageAddEdit";
            this.Text = "AddEdit";
            base.Load += new EventHandler(this.UserInfoAddEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.txtNum.EndInit();
            this.TxtPointNumber.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The radio Click handlers keep PointType in step with the checked radio, because the SQL
        /// builders read the string, not the radio.
        /// </summary>
        private void RbtPointType1_Click(object sender, EventArgs e)
        {
            this.RbtPointType1.Checked = true;
            this.PointType = "1";
        }

        private void RbtPointType2_Click(object sender, EventArgs e)
        {
            this.RbtPointType2.Checked = true;
            this.PointType = "2";
        }

        private void RbtPointType3_Click(object sender, EventArgs e)
        {
            this.RbtPointType3.Checked = true;
            this.PointType = "3";
        }

        /// <summary>
        /// The form must be shown with a HouseChargeManage Owner. A null or different owner makes
        /// this cast or call throw after the database write has already succeeded.
        /// </summary>
        private void refreshwindow()
        {
            HouseChargeManage owner = (HouseChargeManage) base.Owner;
            HouseChargeManage manage = owner;
            manage.Refresh_Method();
        }

        /// <summary>
        /// Overwrites the companion name every time focus leaves txtName. For example, "Rent"
        /// becomes "[退]Rent", and any manual edit to txtNameT is lost when txtName is left again.
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e)
        {
            this.txtNameT.Text = "[退]" + this.txtName.Text.Trim().ToString();
        }

        /// <summary>
        /// Drops the keystroke whenever InitForm.CheckPoint returns true.
        /// </summary>
        private void txtWastagePrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The order matters: the combos must be bound before initwindow, and initbtn styles the
        /// default TypeID before getdata may change it.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            this.bindcmb();
            this.bindcmbT();
            this.initbtn();
            this.initwindow();
        }

        /// <summary>
        /// The uniqueness check excludes the EditID row, so keeping the same name passes.
        /// CheckExistType is not applied on update. Success requires Getcmd to report exactly one
        /// affected row, and only then is the companion updated (for type 1 only).
        /// </summary>
        protected void updatedata()
        {
            if (this.checknull())
            {
                if (Checkinfo.checkrepeatstringupdate2("E_Basic_Charging_Item", "Charging_Item_ID", this.EditID, "Charging_Item_Name", this.txtName.Text.Trim().ToString(), "Community_ID", Convert.ToInt32(Main.CommunityID)) == 0)
                {
                    // Charging_Item_Date is reset to the server time on each update, and
                    // Charging_Item_User to the current user.
                    this.sqlstr = "update E_Basic_Charging_Item set Charging_Item_HouseLeaseType=" + this.TypeID + ",Charging_Item_Name='" + this.txtName.Text.Trim().ToString().Replace("'", "''") + "',Charging_Item_Mark='" + this.txtMark.Text.Trim().ToString().Replace("'", "''") + "',Charging_Divide_ID=" + this.cmbDivide.SelectedValue.ToString() + ",Charging_Item_User='" + Convert.ToString(Main.UserName).Replace("'", "''") + "',Charging_Item_Date=CONVERT(varchar(100), GETDATE(), 120),Charging_Item_Ord=" + this.txtNum.Value.ToString() + ",Charging_Item_PointNumber=" + this.TxtPointNumber.Value.ToString() + ",Charging_Item_PointType=" + this.PointType + " where Charging_Item_ID=" + this.EditID + "";
                    if (SQLHelper.Getcmd(this.sqlstr) == 1)
                    {
                        MessageBox.Show("修改成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (this.TypeID == 1)
                        {
                            this.UpdateFeeTui(this.EditID);
                        }
                        this.refreshwindow();
                        base.Close();
                    }
                    else
                    {
                        MessageBox.Show("修改失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    MessageBox.Show("名称重复，请修改后再保存!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Matches rows by Charging_Item_ID_Contact rather than by ID. If no companion exists,
        /// nothing is updated, and since the result is ignored that case is silent. The companion
        /// takes the current TypeID, remark, sort order and decimal settings.
        /// </summary>
        private void UpdateFeeTui(string ContactID)
        {
            this.sqlstr = "update E_Basic_Charging_Item set Charging_Item_HouseLeaseType=" + this.TypeID + ",Charging_Item_Name='" + this.txtNameT.Text.Trim().ToString().Replace("'", "''") + "',Charging_Item_Mark='" + this.txtMark.Text.Trim().ToString().Replace("'", "''") + "',Charging_Divide_ID=" + this.cmbDivideT.SelectedValue.ToString() + ",Charging_Item_User='" + Convert.ToString(Main.UserName).Replace("'", "''") + "',Charging_Item_Date=CONVERT(varchar(100), GETDATE(), 120),Charging_Item_Ord=" + this.txtNum.Value.ToString() + ",Charging_Item_PointNumber=" + this.TxtPointNumber.Value.ToString() + ",Charging_Item_PointType=" + this.PointType + " where Charging_Item_ID_Contact=" + ContactID + "";
            SQLHelper.Getcmd(this.sqlstr);
        }
    }
}
