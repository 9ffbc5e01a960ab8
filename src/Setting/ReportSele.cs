/*
 * Presents a WinForms dialog of search criteria that several kinds of report share. The caller
 * fills the public string fields before the form loads. Load then fills the drop-downs from the
 * database through SQLHelper.GetDatatable, and each list gets a placeholder row with ID "0" at the
 * top. Next, initwindow enables, hides or moves controls according to SeleType, and finally the
 * caller's values are put into the controls. Picking a floor reloads the unit list, and picking a
 * unit reloads the room list. Every ID passes through SqlNumber before it is joined into SQL text.
 */
using PropertyMS.DAL;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace PropertyMS.Setting
{
    public class ReportSele : Form
    {
        private GroupBox groupBox1;
        private Label label8;
        private Button btnsave;
        private Button btnclose;
        private Label label6;
        private Label label5;
        private Label label3;
        private ComboBox cmbRoom;
        private ComboBox cmbUnit;
        private ComboBox cmbFloor;
        private TextBox TxtName;
        private TextBox TxtCode;
        private Label label10;
        private Label label11;
        private ComboBox CmbUser;
        private TextBox TxtMark;
        private Label LblMark;
        private Label label7;
        private ComboBox CmbCharge;
        private Button BtnClear;
        /// <summary>
        /// Holds the deposit-status radios, which are hidden in the designer. Only the
        /// DepositReport layout shows this group.
        /// </summary>
        private GroupBox GBDeposit;
        private Label label17;
        private RadioButton RbtAll;
        /// <summary>
        /// Rbt1 stands for DepositStatus "1" and Rbt0 for "0", as Load maps them.
        /// </summary>
        private RadioButton Rbt1;
        private RadioButton Rbt0;
        /// <summary>
        /// Holds the room-or-floor grouping radios. It is hidden by default and shown by the
        /// ArrearsItemReport and ChargeItemReport layouts.
        /// </summary>
        private GroupBox GBReportType;
        private Label label1;
        private RadioButton RbtRoom;
        private RadioButton RbtFloor;
        /// <summary>
        /// Holds the fee-or-floor analysis radios. It is hidden by default and shown only for
        /// ReceivableAnalysisReport.
        /// </summary>
        private GroupBox GBAnalysisType;
        private Label label2;
        private RadioButton RbtAnalysisFee;
        private RadioButton RbtAnalysisFloor;

        /// <summary>
        /// This channel list and its label are hidden in the designer. Several layouts make them
        /// visible and move them to the bottom-left row.
        /// </summary>
        private ComboBox CmbChannel;
        private Label LblChannel;
        /// <summary>
        /// Filled during Load, but the designer sets both this list and its label to Visible =
        /// false.
        /// </summary>
        private ComboBox CmbMoneyType;
        private Label LblMoneyType;

        private IContainer components = null;

        /// <summary>
        /// Picks the control layout in initwindow. A value that matches none of its branches keeps
        /// the designer defaults.
        /// </summary>
        public string SeleType = "";

        /// <summary>
        /// Scopes the floor, operator and charge-item queries. SqlNumber turns a non-numeric value
        /// into 0.
        /// </summary>
        public string CMID = "";

        /// <summary>
        /// Preset values. Load applies a field to its control only when the field is not empty.
        /// </summary>
        public string FName = "";

        public string UName = "";

        public string RMCode = "";

        public string OName = "";

        public string ChargeName = "";

        public string ChargeCode = "";

        public string ChargeUser = "";

        public string ChargeMark = "";

        /// <summary>
        /// Load compares this with "Room" for the grouping radios and with "Fee" for the analysis
        /// radios.
        /// </summary>
        public string ReportType = "Room";

        /// <summary>
        /// Load acts only on "1" or "2"; any other value leaves the channel placeholder selected.
        /// </summary>
        public string ChannelID = "";

        /// <summary>
        /// "0" checks Rbt0 and "1" checks Rbt1; anything else, including empty, checks RbtAll.
        /// </summary>
        public string DepositStatus = "";

        public ReportSele()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The lists must be bound before the preset values are applied, because setting Text
        /// selects among the items already loaded.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            this.BindCmbFloor();
            this.BindCmbCharge();
            this.BindCmbUser();
            this.BindCmbChannel();
            this.BindCmbMoneyType();
            this.initwindow();
            // Floor, unit and room are set in that order because selecting a floor rebuilds the
            // unit list, and selecting a unit rebuilds the room list. Setting them in any other
            // order would wipe the earlier choice.
            if (this.FName != "")
            {
                this.cmbFloor.Text = this.FName;
            }
            if (this.UName != "")
            {
                this.cmbUnit.Text = this.UName;
            }
            if (this.RMCode != "")
            {
                this.cmbRoom.Text = this.RMCode;
            }
            if (this.ChargeName != "")
            {
                this.CmbCharge.Text = this.ChargeName;
            }
            if (this.ChargeUser != "")
            {
                this.CmbUser.Text = this.ChargeUser;
            }
            if (this.DepositStatus == "0")
            {
                this.Rbt0.Checked = true;
            }
            else if (this.DepositStatus == "1")
            {
                this.Rbt1.Checked = true;
            }
            else
            {
                this.RbtAll.Checked = true;
            }
            // The two radio groups are set separately. For example, "Fee" checks RbtFloor and
            // RbtAnalysisFee, while "Room" checks RbtRoom and RbtAnalysisFloor.
            if (this.ReportType == "Room")
            {
                this.RbtRoom.Checked = true;
            }
            else
            {
                this.RbtFloor.Checked = true;
            }
            if (this.ReportType == "Fee")
            {
                this.RbtAnalysisFee.Checked = true;
            }
            else
            {
                this.RbtAnalysisFloor.Checked = true;
            }

            // The string ID is matched to a boxed int value, so only the two listed channels can
            // be preselected.
            if (this.ChannelID == "1")
            {
                this.CmbChannel.SelectedValue = 1;
            }
            else
            {
                if (this.ChannelID == "2")
                {
                    this.CmbChannel.SelectedValue = 2;
                }
            }
            // These are copied even when empty, so empty fields leave the boxes blank.
            this.TxtName.Text = this.OName;
            this.TxtCode.Text = this.ChargeCode;
            this.TxtMark.Text = this.ChargeMark;
        }

        /// <summary>
        /// Each branch adjusts only the controls it names and then returns, so at most one layout
        /// applies. Controls it does not touch keep their designer state: enabled, with the
        /// optional groups hidden.
        /// </summary>
        private void initwindow()
        {
            if (this.SeleType == "ArrearsItemReport")
            {
                this.TxtCode.Enabled = false;
                this.CmbUser.Enabled = false;
                this.TxtMark.Enabled = false;
                this.GBReportType.Visible = true;
                return;
            }
            if (this.SeleType == "ArrearsReport")
            {
                this.TxtCode.Enabled = false;
                this.CmbUser.Enabled = false;
                this.TxtMark.Enabled = false;
                return;
            }
            if (this.SeleType == "ChargeItemReport")
            {
                this.GBReportType.Visible = true;
                this.LblChannel.Visible = true;
                // Moves the channel label and list from their designer spot beside the operator
                // field to the row under the owner-name box.
                this.LblChannel.Location = new Point(16, 230);
                this.CmbChannel.Visible = true;
                this.CmbChannel.Location = new Point(83, 227);
                return;
            }
            if (this.SeleType == "RoomChargeReport")
            {
                this.CmbCharge.Enabled = false;
                this.GBReportType.Visible = false;
                this.LblChannel.Visible = true;
                this.LblChannel.Location = new Point(16, 230);
                this.CmbChannel.Visible = true;
                this.CmbChannel.Location = new Point(83, 227);
                return;
            }
            if (this.SeleType == "ReceiptReport")
            {
                this.CmbCharge.Enabled = false;
                this.GBReportType.Visible = false;
                this.LblChannel.Visible = true;
                this.LblChannel.Location = new Point(16, 230);
                this.CmbChannel.Visible = true;
                this.CmbChannel.Location = new Point(83, 227);
                return;
            }
            if (this.SeleType == "RoomMeteReport")
            {
                this.GBReportType.Visible = false;
                this.TxtCode.Enabled = false;
                this.CmbUser.Enabled = false;
                this.TxtMark.Enabled = false;
                return;
            }
            if (this.SeleType == "ChargeReport")
            {
                this.LblChannel.Visible = true;
                this.LblChannel.Location = new Point(16, 230);
                this.CmbChannel.Visible = true;
                this.CmbChannel.Location = new Point(83, 227);
                return;
            }
            // This layout disables every location, name, charge, code, operator and remark input,
            // leaving only the buttons active.
            if (this.SeleType == "ChargeAnalysisReport")
            {
                this.cmbFloor.Enabled = false;
                this.cmbUnit.Enabled = false;
                this.cmbRoom.Enabled = false;
                this.TxtName.Enabled = false;
                this.CmbCharge.Enabled = false;
                this.TxtCode.Enabled = false;
                this.CmbUser.Enabled = false;
                this.TxtMark.Enabled = false;
                return;
            }
            if (this.SeleType == "ReceivableAnalysisReport")
            {
                this.cmbFloor.Enabled = false;
                this.cmbUnit.Enabled = false;
                this.cmbRoom.Enabled = false;
                this.TxtName.Enabled = false;
                this.CmbCharge.Enabled = false;
                this.TxtCode.Enabled = false;
                this.CmbUser.Enabled = false;
                this.TxtMark.Enabled = false;
                // Moves the analysis group to where the report-type group sits by default. This
                // layout never shows the report-type group, so the two do not overlap.
                this.GBAnalysisType.Visible = true;
                this.GBAnalysisType.Location = new Point(294, 217);
                return;
            }
            if (this.SeleType == "BalanceReport")
            {
                this.TxtCode.Enabled = false;
                this.CmbUser.Enabled = false;
                this.TxtMark.Enabled = false;
                this.CmbCharge.Enabled = false;
                return;
            }
            if (this.SeleType == "DepositReport")
            {
                this.GBDeposit.Visible = true;
                return;
            }
            if (this.SeleType == "BusinessReport")
            {
                this.CmbCharge.Enabled = false;
                this.LblChannel.Visible = true;
                this.LblChannel.Location = new Point(16, 230);
                this.CmbChannel.Visible = true;
                this.CmbChannel.Location = new Point(83, 227);
                return;
            }
            if (this.SeleType == "ArrearsDetailedReport")
            {
                this.TxtCode.Enabled = false;
                this.CmbUser.Enabled = false;
                this.TxtMark.Enabled = false;
                return;
            }
            if (this.SeleType == "BillReport")
            {
                this.LblChannel.Visible = true;
                this.LblChannel.Location = new Point(16, 230);
                this.CmbChannel.Visible = true;
                this.CmbChannel.Location = new Point(83, 227);
                return;
            }
            if (this.SeleType == "BillItemReport")
            {
                this.LblChannel.Visible = true;
                this.LblChannel.Location = new Point(16, 230);
                this.CmbChannel.Visible = true;
                this.CmbChannel.Location = new Point(83, 227);
                return;
            }
            if (this.SeleType == "MonthArrearsReport")
            {
                this.TxtCode.Enabled = false;
                this.CmbUser.Enabled = false;
                this.TxtMark.Enabled = false;
                return;
            }
            if (this.SeleType == "ArrearsNoticeReport")
            {
                this.TxtCode.Enabled = false;
                this.CmbUser.Enabled = false;
                this.TxtMark.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// Turns any input into a decimal integer string before it is joined into SQL. If
        /// long.TryParse fails, number stays 0: "12" gives "12", while "", "3a" and values beyond
        /// the long range give "0".
        /// </summary>
        private static string SqlNumber(string value)
        {
            long number;
            long.TryParse(value, out number);
            return number.ToString();
        }

        /// <summary>
        /// Every binder here follows the same pattern: query the rows, insert a placeholder with ID
        /// "0" at index 0, then bind. BtnClear relies on index 0 being that placeholder. The
        /// channel list is not filtered by community.
        /// </summary>
        private void BindCmbChannel()
        {
            string sqlString = "select Channel_ID,Channel_Name from Sys_Channel order by Channel_ID Asc";
            DataTable datatable = SQLHelper.GetDatatable(sqlString);
            DataRow dataRow = datatable.NewRow();
            dataRow["Channel_ID"] = "0";
            dataRow["Channel_Name"] = "选择结算途径";
            datatable.Rows.InsertAt(dataRow, 0);
            this.CmbChannel.DataSource = datatable;
            this.CmbChannel.DisplayMember = "Channel_Name";
            this.CmbChannel.ValueMember = "Channel_ID";
        }

        private void BindCmbMoneyType()
        {
            string sqlString = "select ReceiveMoney_ID,ReceiveMoney_Name from E_Basic_ReceiveMoney order by ReceiveMoney_ID Asc";
            DataTable datatable = SQLHelper.GetDatatable(sqlString);
            DataRow dataRow = datatable.NewRow();
            dataRow["ReceiveMoney_ID"] = "0";
            dataRow["ReceiveMoney_Name"] = "选择收款方式";
            datatable.Rows.InsertAt(dataRow, 0);
            this.CmbMoneyType.DataSource = datatable;
            this.CmbMoneyType.DisplayMember = "ReceiveMoney_Name";
            this.CmbMoneyType.ValueMember = "ReceiveMoney_ID";
        }

        private void BindCmbFloor()
        {
            // Floors come back in Floor_Ord order, so the combo follows the configured sequence
            // rather than the ID order.
            string sqlString = "select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=" + SqlNumber(this.CMID) + " order by Floor_Ord Asc";
            DataTable datatable = SQLHelper.GetDatatable(sqlString);
            DataRow dataRow = datatable.NewRow();
            dataRow["Floor_ID"] = "0";
            dataRow["Floor_Name"] = "选择楼座";
            datatable.Rows.InsertAt(dataRow, 0);
            this.cmbFloor.DataSource = datatable;
            this.cmbFloor.DisplayMember = "Floor_Name";
            this.cmbFloor.ValueMember = "Floor_ID";
        }

        private void BindCmbUser()
        {
            // Lists only the operators linked to this community through the relation table.
            string sqlString = "select U.User_ID,U.User_Name from Sys_Basic_User U,Rel_Basic_User_Community UC where U.User_ID=UC.User_ID and UC.Community_ID=" + SqlNumber(this.CMID);
            DataTable datatable = SQLHelper.GetDatatable(sqlString);
            DataRow dataRow = datatable.NewRow();
            dataRow["User_ID"] = "0";
            dataRow["User_Name"] = "选择操作员";
            datatable.Rows.InsertAt(dataRow, 0);
            this.CmbUser.DataSource = datatable;
            this.CmbUser.DisplayMember = "User_Name";
            this.CmbUser.ValueMember = "User_ID";
        }

        private void BindCmbCharge()
        {
            // Only charge items with Charging_Item_Status=1 are offered.
            string sqlString = "select Charging_Item_ID,Charging_Item_Name from E_Basic_Charging_Item where Charging_Item_Status=1 and  Community_ID=" + SqlNumber(this.CMID);
            DataTable datatable = SQLHelper.GetDatatable(sqlString);
            DataRow dataRow = datatable.NewRow();
            dataRow["Charging_Item_ID"] = "0";
            dataRow["Charging_Item_Name"] = "选择收费项目";
            datatable.Rows.InsertAt(dataRow, 0);
            this.CmbCharge.DataSource = datatable;
            this.CmbCharge.DisplayMember = "Charging_Item_Name";
            this.CmbCharge.ValueMember = "Charging_Item_ID";
        }

        /// <summary>
        /// Rebuilds the unit list from the selected floor's ID. Rebinding cmbUnit can in turn
        /// change its selection, which runs cmbUnit_SelectedIndexChanged and reloads the rooms.
        /// </summary>
        private void cmbFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and the SelectedItem cast below needs
            // a real row.
            if (this.cmbFloor.SelectedIndex > -1)
            {
                DataRowView dataRowView = (DataRowView)this.cmbFloor.SelectedItem;
                // When the placeholder is selected, its ID "0" gives the query Floor_ID=0.
                string str = dataRowView.Row["Floor_ID"].ToString();
                string sqlString = "select Unit_ID,Unit_Name from E_Basic_Info_Unit where Floor_ID=" + SqlNumber(str) + " order by Unit_Ord Asc";
                DataTable datatable = SQLHelper.GetDatatable(sqlString);
                DataRow dataRow = datatable.NewRow();
                dataRow["Unit_ID"] = "0";
                dataRow["Unit_Name"] = "选择单元";
                datatable.Rows.InsertAt(dataRow, 0);
                this.cmbUnit.DataSource = datatable;
                this.cmbUnit.DisplayMember = "Unit_Name";
                this.cmbUnit.ValueMember = "Unit_ID";
            }
        }

        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbUnit.SelectedIndex > -1)
            {
                DataRowView dataRowView = (DataRowView)this.cmbUnit.SelectedItem;
                string str = dataRowView.Row["Unit_ID"].ToString();
                // Rooms are sorted by floor number first and then by code, so rooms on the same
                // level stay together.
                string sqlString = "select Room_ID,Room_Code from E_Basic_Info_Room where Unit_ID=" + SqlNumber(str) + " order by Room_Floor Asc,Room_Code Asc";
                DataTable datatable = SQLHelper.GetDatatable(sqlString);
                DataRow dataRow = datatable.NewRow();
                dataRow["Room_ID"] = "0";
                dataRow["Room_Code"] = "选择房间";
                datatable.Rows.InsertAt(dataRow, 0);
                this.cmbRoom.DataSource = datatable;
                this.cmbRoom.DisplayMember = "Room_Code";
                this.cmbRoom.ValueMember = "Room_ID";
            }
        }

        /// <summary>
        /// Writes the close action to the log before closing the form.
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("高级查询", "关闭");
            base.Close();
        }

        /// <summary>
        /// AcceptButton points to this button, so pressing Enter also runs this handler.
        /// </summary>
        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("高级查询", "确定");
            this.refreshwindow();
        }

        private void refreshwindow()
        {
            if (this.SeleType != "BillReport" && this.SeleType != "ArrearsDetailedReport" && this.SeleType != "ChargeRateReport" && this.SeleType != "DiscountReport" && this.SeleType != "BillItemReport" && this.SeleType != "ChargeReport" && this.SeleType != "ChargeItemReport" && this.SeleType != "RoomChargeReport" && this.SeleType != "ReceiptReport" && this.SeleType != "RoomMeteReport" && this.SeleType != "ArrearsItemReport" && this.SeleType != "ArrearsReport" && this.SeleType != "ChargeAnalysisReport" && this.SeleType != "ReceivableAnalysisReport" && this.SeleType != "BalanceReport" && this.SeleType != "BalanceItemReport" && this.SeleType != "DepositReport" && this.SeleType != "BusinessReport" && this.SeleType != "MonthArrearsReport" && this.SeleType != "RoomMonthFeeReport")
            {
                if (this.SeleType == "ArrearsNoticeReport")
                {
                }
            }
        }

        /// <summary>
        /// Resets every list to its index-0 placeholder. The floor is reset first because that can
        /// rebuild the unit list, and the unit reset can rebuild the room list, before those two
        /// are reset themselves. SelectedIndex = 0 needs each list to hold at least one row.
        /// </summary>
        private void BtnClear_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("高级查询", "清空");
            this.cmbFloor.SelectedIndex = 0;
            this.cmbUnit.SelectedIndex = 0;
            this.cmbRoom.SelectedIndex = 0;
            this.CmbUser.SelectedIndex = 0;
            this.CmbCharge.SelectedIndex = 0;
            this.CmbChannel.SelectedIndex = 0;
            this.TxtName.Text = "";
            this.TxtCode.Text = "";
            this.TxtMark.Text = "";
            // Only the deposit and report-type radios are reset; the analysis radios keep their
            // state.
            this.RbtAll.Checked = true;
            this.RbtRoom.Checked = true;
        }

        /// <summary>
        /// Disposes the designer's component container before the base Form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control. It wires handlers only for the floor and unit lists and
        /// the three buttons, and it hooks Load to UserInfoAddEdit_Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportSele));
            this.groupBox1 = new GroupBox();
            this.CmbMoneyType = new ComboBox();
            this.LblMoneyType = new Label();
            this.CmbChannel = new ComboBox();
            this.LblChannel = new Label();
            this.GBAnalysisType = new GroupBox();
            this.label2 = new Label();
            this.RbtAnalysisFee = new RadioButton();
            this.RbtAnalysisFloor = new RadioButton();
            this.GBReportType = new GroupBox();
            this.label1 = new Label();
            this.RbtRoom = new RadioButton();
            this.RbtFloor = new RadioButton();
            this.GBDeposit = new GroupBox();
            this.label17 = new Label();
            this.RbtAll = new RadioButton();
            this.Rbt1 = new RadioButton();
            this.Rbt0 = new RadioButton();
            this.label7 = new Label();
            this.CmbCharge = new ComboBox();
            this.TxtMark = new TextBox();
            this.LblMark = new Label();
            this.label11 = new Label();
            this.CmbUser = new ComboBox();
            this.TxtCode = new TextBox();
            this.label8 = new Label();
            this.label10 = new Label();
            this.cmbFloor = new ComboBox();
            this.cmbUnit = new ComboBox();
            this.cmbRoom = new ComboBox();
            this.TxtName = new TextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label3 = new Label();
            this.btnsave = new Button();
            this.btnclose = new Button();
            this.BtnClear = new Button();
            this.groupBox1.SuspendLayout();
            this.GBAnalysisType.SuspendLayout();
            this.GBReportType.SuspendLayout();
            this.GBDeposit.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.CmbMoneyType);
            this.groupBox1.Controls.Add(this.LblMoneyType);
            this.groupBox1.Controls.Add(this.CmbChannel);
            this.groupBox1.Controls.Add(this.LblChannel);
            this.groupBox1.Controls.Add(this.GBAnalysisType);
            this.groupBox1.Controls.Add(this.GBReportType);
            this.groupBox1.Controls.Add(this.GBDeposit);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.CmbCharge);
            this.groupBox1.Controls.Add(this.TxtMark);
            this.groupBox1.Controls.Add(this.LblMark);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.CmbUser);
            this.groupBox1.Controls.Add(this.TxtCode);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cmbFloor);
            this.groupBox1.Controls.Add(this.cmbUnit);
            this.groupBox1.Controls.Add(this.cmbRoom);
            this.groupBox1.Controls.Add(this.TxtName);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.groupBox1.ForeColor = SystemColors.MenuHighlight;
            this.groupBox1.Location = new Point(20, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(1145, 274);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            this.CmbMoneyType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbMoneyType.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CmbMoneyType.ForeColor = Color.Black;
            this.CmbMoneyType.FormattingEnabled = true;
            this.CmbMoneyType.Location = new Point(618, 126);
            this.CmbMoneyType.Name = "CmbMoneyType";
            this.CmbMoneyType.Size = new Size(180, 27);
            this.CmbMoneyType.TabIndex = 131;
            this.CmbMoneyType.Visible = false;
            this.LblMoneyType.AutoSize = true;
            this.LblMoneyType.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.LblMoneyType.ForeColor = Color.Black;
            this.LblMoneyType.Location = new Point(568, 129);
            this.LblMoneyType.Name = "LblMoneyType";
            this.LblMoneyType.Size = new Size(65, 20);
            this.LblMoneyType.TabIndex = 132;
            this.LblMoneyType.Text = "收款方式";
            this.LblMoneyType.Visible = false;
            this.CmbChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbChannel.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CmbChannel.ForeColor = Color.Black;
            this.CmbChannel.FormattingEnabled = true;
            this.CmbChannel.Location = new Point(618, 178);
            this.CmbChannel.Name = "CmbChannel";
            this.CmbChannel.Size = new Size(180, 27);
            this.CmbChannel.TabIndex = 129;
            this.CmbChannel.Visible = false;
            this.LblChannel.AutoSize = true;
            this.LblChannel.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.LblChannel.ForeColor = Color.Black;
            this.LblChannel.Location = new Point(562, 181);
            this.LblChannel.Name = "LblChannel";
            this.LblChannel.Size = new Size(65, 20);
            this.LblChannel.TabIndex = 130;
            this.LblChannel.Text = "结算途径";
            this.LblChannel.Visible = false;
            this.GBAnalysisType.Controls.Add(this.label2);
            this.GBAnalysisType.Controls.Add(this.RbtAnalysisFee);
            this.GBAnalysisType.Controls.Add(this.RbtAnalysisFloor);
            this.GBAnalysisType.Location = new Point(564, 217);
            this.GBAnalysisType.Name = "GBAnalysisType";
            this.GBAnalysisType.Size = new Size(249, 45);
            this.GBAnalysisType.TabIndex = 128;
            this.GBAnalysisType.TabStop = false;
            this.GBAnalysisType.Visible = false;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(2, 16);
            this.label2.Name = "label2";
            this.label2.Size = new Size(37, 20);
            this.label2.TabIndex = 20;
            this.label2.Text = "分类";
            this.RbtAnalysisFee.AutoSize = true;
            this.RbtAnalysisFee.Checked = true;
            this.RbtAnalysisFee.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.RbtAnalysisFee.ForeColor = Color.Black;
            this.RbtAnalysisFee.Location = new Point(53, 14);
            this.RbtAnalysisFee.Name = "RbtAnalysisFee";
            this.RbtAnalysisFee.Size = new Size(97, 24);
            this.RbtAnalysisFee.TabIndex = 110;
            this.RbtAnalysisFee.TabStop = true;
            this.RbtAnalysisFee.Text = "按费用统计";
            this.RbtAnalysisFee.UseVisualStyleBackColor = true;
            this.RbtAnalysisFloor.AutoSize = true;
            this.RbtAnalysisFloor.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.RbtAnalysisFloor.ForeColor = Color.Black;
            this.RbtAnalysisFloor.Location = new Point(151, 14);
            this.RbtAnalysisFloor.Name = "RbtAnalysisFloor";
            this.RbtAnalysisFloor.Size = new Size(97, 24);
            this.RbtAnalysisFloor.TabIndex = 112;
            this.RbtAnalysisFloor.Text = "按楼座统计";
            this.RbtAnalysisFloor.UseVisualStyleBackColor = true;
            this.GBReportType.Controls.Add(this.label1);
            this.GBReportType.Controls.Add(this.RbtRoom);
            this.GBReportType.Controls.Add(this.RbtFloor);
            this.GBReportType.Location = new Point(294, 217);
            this.GBReportType.Name = "GBReportType";
            this.GBReportType.Size = new Size(249, 45);
            this.GBReportType.TabIndex = 127;
            this.GBReportType.TabStop = false;
            this.GBReportType.Visible = false;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(2, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(37, 20);
            this.label1.TabIndex = 20;
            this.label1.Text = "分类";
            this.RbtRoom.AutoSize = true;
            this.RbtRoom.Checked = true;
            this.RbtRoom.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.RbtRoom.ForeColor = Color.Black;
            this.RbtRoom.Location = new Point(53, 14);
            this.RbtRoom.Name = "RbtRoom";
            this.RbtRoom.Size = new Size(83, 24);
            this.RbtRoom.TabIndex = 110;
            this.RbtRoom.TabStop = true;
            this.RbtRoom.Text = "按户统计";
            this.RbtRoom.UseVisualStyleBackColor = true;
            this.RbtFloor.AutoSize = true;
            this.RbtFloor.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.RbtFloor.ForeColor = Color.Black;
            this.RbtFloor.Location = new Point(151, 14);
            this.RbtFloor.Name = "RbtFloor";
            this.RbtFloor.Size = new Size(97, 24);
            this.RbtFloor.TabIndex = 112;
            this.RbtFloor.Text = "按楼座统计";
            this.RbtFloor.UseVisualStyleBackColor = true;
            this.GBDeposit.Controls.Add(this.label17);
            this.GBDeposit.Controls.Add(this.RbtAll);
            this.GBDeposit.Controls.Add(this.Rbt1);
            this.GBDeposit.Controls.Add(this.Rbt0);
            this.GBDeposit.Location = new Point(14, 217);
            this.GBDeposit.Name = "GBDeposit";
            this.GBDeposit.Size = new Size(249, 45);
            this.GBDeposit.TabIndex = 126;
            this.GBDeposit.TabStop = false;
            this.GBDeposit.Visible = false;
            this.label17.AutoSize = true;
            this.label17.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label17.ForeColor = Color.Black;
            this.label17.Location = new Point(2, 16);
            this.label17.Name = "label17";
            this.label17.Size = new Size(65, 20);
            this.label17.TabIndex = 20;
            this.label17.Text = "押金状态";
            this.RbtAll.AutoSize = true;
            this.RbtAll.Checked = true;
            this.RbtAll.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.RbtAll.ForeColor = Color.Black;
            this.RbtAll.Location = new Point(69, 14);
            this.RbtAll.Name = "RbtAll";
            this.RbtAll.Size = new Size(55, 24);
            this.RbtAll.TabIndex = 110;
            this.RbtAll.TabStop = true;
            this.RbtAll.Text = "全部";
            this.RbtAll.UseVisualStyleBackColor = true;
            this.Rbt1.AutoSize = true;
            this.Rbt1.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Rbt1.ForeColor = Color.Black;
            this.Rbt1.Location = new Point(132, 14);
            this.Rbt1.Name = "Rbt1";
            this.Rbt1.Size = new Size(55, 24);
            this.Rbt1.TabIndex = 112;
            this.Rbt1.Text = "已退";
            this.Rbt1.UseVisualStyleBackColor = true;
            this.Rbt0.AutoSize = true;
            this.Rbt0.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Rbt0.ForeColor = Color.Black;
            this.Rbt0.Location = new Point(191, 14);
            this.Rbt0.Name = "Rbt0";
            this.Rbt0.Size = new Size(55, 24);
            this.Rbt0.TabIndex = 113;
            this.Rbt0.Text = "未退";
            this.Rbt0.UseVisualStyleBackColor = true;
            this.label7.AutoSize = true;
            this.label7.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(290, 30);
            this.label7.Name = "label7";
            this.label7.Size = new Size(65, 20);
            this.label7.TabIndex = 125;
            this.label7.Text = "收费项目";
            this.CmbCharge.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CmbCharge.ForeColor = Color.Black;
            this.CmbCharge.FormattingEnabled = true;
            this.CmbCharge.Location = new Point(357, 27);
            this.CmbCharge.Name = "CmbCharge";
            this.CmbCharge.Size = new Size(180, 27);
            this.CmbCharge.TabIndex = 124;
            this.TxtMark.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.TxtMark.Location = new Point(357, 177);
            this.TxtMark.Name = "TxtMark";
            this.TxtMark.Size = new Size(180, 25);
            this.TxtMark.TabIndex = 6;
            this.LblMark.AutoSize = true;
            this.LblMark.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.LblMark.ForeColor = Color.Black;
            this.LblMark.Location = new Point(290, 179);
            this.LblMark.Name = "LblMark";
            this.LblMark.Size = new Size(65, 20);
            this.LblMark.TabIndex = 123;
            this.LblMark.Text = "单据备注";
            this.label11.AutoSize = true;
            this.label11.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label11.ForeColor = Color.Black;
            this.label11.Location = new Point(290, 129);
            this.label11.Name = "label11";
            this.label11.Size = new Size(59, 20);
            this.label11.TabIndex = 122;
            this.label11.Text = "收 款 人";
            this.CmbUser.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.CmbUser.ForeColor = Color.Black;
            this.CmbUser.FormattingEnabled = true;
            this.CmbUser.Location = new Point(357, 126);
            this.CmbUser.Name = "CmbUser";
            this.CmbUser.Size = new Size(180, 27);
            this.CmbUser.TabIndex = 5;
            this.TxtCode.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.TxtCode.Location = new Point(357, 78);
            this.TxtCode.Name = "TxtCode";
            this.TxtCode.Size = new Size(180, 25);
            this.TxtCode.TabIndex = 4;
            this.label8.AutoSize = true;
            this.label8.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(16, 180);
            this.label8.Name = "label8";
            this.label8.Size = new Size(65, 20);
            this.label8.TabIndex = 10;
            this.label8.Text = "业主姓名";
            this.label10.AutoSize = true;
            this.label10.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(290, 80);
            this.label10.Name = "label10";
            this.label10.Size = new Size(65, 20);
            this.label10.TabIndex = 119;
            this.label10.Text = "单据编号";
            this.cmbFloor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFloor.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.cmbFloor.ForeColor = Color.Black;
            this.cmbFloor.FormattingEnabled = true;
            this.cmbFloor.Location = new Point(83, 28);
            this.cmbFloor.Name = "cmbFloor";
            this.cmbFloor.Size = new Size(180, 27);
            this.cmbFloor.TabIndex = 8;
            this.cmbFloor.SelectedIndexChanged += new EventHandler(this.cmbFloor_SelectedIndexChanged);
            this.cmbUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUnit.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.cmbUnit.ForeColor = Color.Black;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Location = new Point(83, 77);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new Size(180, 27);
            this.cmbUnit.TabIndex = 9;
            this.cmbUnit.SelectedIndexChanged += new EventHandler(this.cmbUnit_SelectedIndexChanged);
            this.cmbRoom.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.cmbRoom.ForeColor = Color.Black;
            this.cmbRoom.FormattingEnabled = true;
            this.cmbRoom.Location = new Point(83, 127);
            this.cmbRoom.Name = "cmbRoom";
            this.cmbRoom.Size = new Size(180, 27);
            this.cmbRoom.TabIndex = 10;
            this.TxtName.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.TxtName.Location = new Point(83, 178);
            this.TxtName.Name = "TxtName";
            this.TxtName.Size = new Size(180, 25);
            this.TxtName.TabIndex = 11;
            this.label5.AutoSize = true;
            this.label5.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(16, 80);
            this.label5.Name = "label5";
            this.label5.Size = new Size(61, 20);
            this.label5.TabIndex = 112;
            this.label5.Text = "单      元";
            this.label6.AutoSize = true;
            this.label6.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(16, 130);
            this.label6.Name = "label6";
            this.label6.Size = new Size(59, 20);
            this.label6.TabIndex = 113;
            this.label6.Text = "房 间 号";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(16, 30);
            this.label3.Name = "label3";
            this.label3.Size = new Size(61, 20);
            this.label3.TabIndex = 111;
            this.label3.Text = "楼      座";
            this.btnsave.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnsave.Image = PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnsave.Location = new Point(423, 301);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new Size(65, 27);
            this.btnsave.TabIndex = 3;
            this.btnsave.Text = "确定";
            this.btnsave.TextAlign = ContentAlignment.MiddleRight;
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new EventHandler(this.btnsave_Click);
            this.btnclose.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnclose.Image = PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnclose.Location = new Point(515, 301);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(65, 27);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            this.BtnClear.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.BtnClear.Image = PropertyMS.Properties.Resources.按钮保存;
            this.BtnClear.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnClear.Location = new Point(20, 301);
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new Size(65, 27);
            this.BtnClear.TabIndex = 5;
            this.BtnClear.Text = "清空";
            this.BtnClear.TextAlign = ContentAlignment.MiddleRight;
            this.BtnClear.UseVisualStyleBackColor = true;
            this.BtnClear.Click += new EventHandler(this.BtnClear_Click);
            base.AcceptButton = this.btnsave;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(1285, 584);
            base.Controls.Add(this.BtnClear);
            base.Controls.Add(this.btnclose);
            base.Controls.Add(this.btnsave);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ReportSele";
            this.Text = "高级查询";
            base.Load += new EventHandler(this.UserInfoAddEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GBAnalysisType.ResumeLayout(false);
            this.GBAnalysisType.PerformLayout();
            this.GBReportType.ResumeLayout(false);
            this.GBReportType.PerformLayout();
            this.GBDeposit.ResumeLayout(false);
            this.GBDeposit.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
