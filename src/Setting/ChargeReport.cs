/*
 * Hosts the settlement summary: a filter bar with a community picker, a charge date range and an
 * accounting month range, above a tab control that receives a fresh embedded ChargeReportItem each
 * time a report is generated. On load it logs the view, widens the month range, lists the user's
 * communities, selects the active one and generates a report at once. The public filter fields
 * travel two ways: BtnMoreSele_Click passes them to a ReportSeleNew dialog owned by this form, and
 * GetReport copies them onto each new ChargeReportItem along with the community and the formatted
 * dates. Refresh_Method reruns generation with whatever those fields hold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public class ChargeReport : Form
    {
        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox groupBox1;
        private DateTimePicker TxtSMonth;
        private Label label3;
        private DateTimePicker TxtEMonth;
        private Label label4;
        private Button btnclose;
        private ComboBox CmbCommunity;
        private Button btnsele;
        private DateTimePicker TxtSDate;
        private Button BtnMoreSele;
        private Label label1;
        private DateTimePicker TxtEDate;
        private Label label2;
        private IContainer components = null;

        //定义小区
        public string CID = "";
        //定义收费科目
        public string ChargeDivideID = "";
        //定义收费项目
        public string ChargeID = "";
        //定义楼座
        public string FloorID = "";
        //定义房屋
        public string RoomID = "";
        //定义应收记录
        public string ChargeRecordID = "";
        //定义账务状态
        public string AccountStatusID = "-1";
        //定义账单状态
        public string BillStatusID = "-1";
        //定义押金状态
        public string DepositStatusID = "-1";
        //定义收款员
        public string UserID = "";
        //定义收款类型
        public string ReceiveTypeID = "";
        //定义账单类型
        public string AccountTypeID = "-1";

        public ChargeReport()
        {
            InitializeComponent();
        }

        private void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("结算汇总表", "查看");
            // The default range runs from 2000-01 to 2099-12, so the month filter only narrows
            // results once the user changes it.
            TxtSMonth.Value = Convert.ToDateTime("2000-01-01");
            TxtEMonth.Value = Convert.ToDateTime("2099-12-01");
            bindCmbCommunity();
            // The active community is preselected so the report generated right after load is for
            // it.
            CmbCommunity.SelectedValue = Convert.ToInt32(Main.CommunityID);
            // The handler ignores its arguments, so nulls are passed.
            btnsele_Click(null,null);
        }
        public  void Refresh_Method()
        {
            btnsele_Click(null, null);
        }

        //初始化小区
        private void bindCmbCommunity()
        {
            // Only communities linked to the current user are listed, ordered by Community_Ord.
            DataTable dtCmb = SQLHelper.GetDatatable("select C.Community_ID,C.Community_Name from E_Basic_Info_Community C,Rel_Basic_User_Community UC where UC.Community_ID=C.Community_ID and UC.User_ID="+Main.UserID+" order by C.Community_Ord ASC");
            // A placeholder row with ID 0 goes at index 0. Both btnsele_Click and
            // BtnMoreSele_Click treat SelectedIndex 0 as no community chosen.
            DataRow dRow = dtCmb.NewRow();
            dRow["Community_ID"] = "0";
            dRow["Community_Name"] = "选择小区";
            dtCmb.Rows.InsertAt(dRow, 0);
            CmbCommunity.DataSource = dtCmb;
            CmbCommunity.DisplayMember = "Community_Name";
            CmbCommunity.ValueMember = "Community_ID";
        }
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("结算汇总表", "关闭");
            this.Close();
        }

        private void btnsele_Click(object sender, EventArgs e)
        {
            if (CmbCommunity.SelectedIndex == 0)
            {
                MessageBox.Show("请选择一个小区，再生成报表", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Both sides pass through ToShortDateString, so only calendar dates are compared. For
            // example, a start of today 18:00 against an end of today 08:00 still passes.
            if (Convert.ToDateTime(TxtSDate.Value.ToShortDateString()) > Convert.ToDateTime(TxtEDate.Value.ToShortDateString()))
            {
                MessageBox.Show("开始日期不能大于截止日期！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            GetReport();
        }

        private void GetReport()
        {
            // After a previous run, GetReport left its report tab selected, so this drops that old
            // tab and keeps one report tab at a time.
            tabpage_ControlRemoved(null, null);
            TabPage t = new TabPage();
            t.Name = "结算汇总表";
            t.Text = "结算汇总表";
            ChargeReportItem f = new ChargeReportItem();
            // A Form must have TopLevel false before it can be added as a child control.
            f.TopLevel = false;
            t.Controls.Add(f);
            tabControl1.TabPages.Add(t);
            f.Dock = DockStyle.Fill;

            // CName and CID come from the current combo selection, and the other filter fields are
            // copied as they stand.
            f.CName = CmbCommunity.Text.ToString();
            f.CID = CmbCommunity.SelectedValue.ToString();

            f.ChargeDivideID = ChargeDivideID;
            f.ChargeID = ChargeID;
            f.FloorID = FloorID;
            f.RoomID = RoomID;
            f.ChargeRecordID = ChargeRecordID;
            f.AccountStatusID = AccountStatusID;
            f.BillStatusID = BillStatusID;
            f.DepositStatusID = DepositStatusID;
            f.UserID = UserID;
            f.ReceiveTypeID = ReceiveTypeID;
            f.AccountTypeID = AccountTypeID;

            // The pickers reach the item only as strings shaped by the InitForm helpers.
            f.SDate = InitForm.FormatSDateStr(TxtSDate.Value);
            f.EDate = InitForm.FormatEDateStr(TxtEDate.Value);
            f.SMonth = InitForm.FormatSMonthStr(TxtSMonth.Value);
            f.EMonth = InitForm.FormatEMonthStr(TxtEMonth.Value);
            f.Show();
            tabControl1.SelectedTab = t;
            // Any control removed from this tab triggers the same cleanup, which drops the
            // selected report tab.
            t.ControlRemoved += new System.Windows.Forms.ControlEventHandler(tabpage_ControlRemoved);
        }

        private void tabpage_ControlRemoved(object sender, EventArgs e)
        {
            // Index 0 is the fixed tabPage1, which this handler never removes.
            if (tabControl1.SelectedIndex > 0)
            {
                tabControl1.TabPages.Remove(tabControl1.SelectedTab);
            }
        }

        private void BtnMoreSele_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("结算汇总表", "高级查询");
            if (CmbCommunity.SelectedIndex == 0)
            {
                MessageBox.Show("请选择一个小区，在进行查询操作！");
                return;
            }
            ReportSeleNew f = new ReportSeleNew();
            // The dialog is owned by this form, and ShowDialog blocks until it closes.
            f.Owner = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.PageName = "ChargeReport";
            f.CID = CmbCommunity.SelectedValue.ToString();
            f.ChargeDivideID = ChargeDivideID;
            f.ChargeID = ChargeID;
            f.FloorID = FloorID;
            f.RoomID = RoomID;
            f.ChargeRecordID = ChargeRecordID;
            f.AccountStatusID = AccountStatusID;
            f.BillStatusID = BillStatusID;
            f.DepositStatusID = DepositStatusID;
            f.UserID = UserID;
            f.ReceiveTypeID = ReceiveTypeID;
            f.AccountTypeID = AccountTypeID;
            f.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tabControl1 is placed at y = -31 so its tab buttons fall outside the client area.
        /// groupBox1 is added first, so it is in front and covers the top strip with the filter
        /// bar.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChargeReport));
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.groupBox1 = new GroupBox();
            this.TxtSMonth = new DateTimePicker();
            this.label3 = new Label();
            this.TxtEMonth = new DateTimePicker();
            this.label4 = new Label();
            this.btnclose = new Button();
            this.CmbCommunity = new ComboBox();
            this.btnsele = new Button();
            this.TxtSDate = new DateTimePicker();
            this.BtnMoreSele = new Button();
            this.label1 = new Label();
            this.TxtEDate = new DateTimePicker();
            this.label2 = new Label();
            this.tabControl1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Appearance = TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Font = new Font("微软雅黑", 10F);
            this.tabControl1.Location = new Point(-5, -31);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(845, 569);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = Color.White;
            this.tabPage1.Location = new Point(4, 31);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(837, 534);
            this.tabPage1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.TxtSMonth);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.TxtEMonth);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btnclose);
            this.groupBox1.Controls.Add(this.CmbCommunity);
            this.groupBox1.Controls.Add(this.btnsele);
            this.groupBox1.Controls.Add(this.TxtSDate);
            this.groupBox1.Controls.Add(this.BtnMoreSele);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.TxtEDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(820, 60);
            this.groupBox1.TabIndex = 132;
            this.groupBox1.TabStop = false;
            // 
            // TxtSMonth
            // 
            this.TxtSMonth.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.TxtSMonth.Cursor = Cursors.Default;
            this.TxtSMonth.CustomFormat = "yyyy-MM";
            this.TxtSMonth.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.TxtSMonth.Format = DateTimePickerFormat.Custom;
            this.TxtSMonth.Location = new Point(480, 23);
            this.TxtSMonth.Name = "TxtSMonth";
            this.TxtSMonth.ShowUpDown = true;
            this.TxtSMonth.Size = new Size(80, 25);
            this.TxtSMonth.TabIndex = 126;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new Point(417, 25);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 20);
            this.label3.TabIndex = 127;
            this.label3.Text = "账务月份";
            // 
            // TxtEMonth
            // 
            this.TxtEMonth.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.TxtEMonth.CalendarFont = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.TxtEMonth.CustomFormat = "yyyy-MM";
            this.TxtEMonth.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.TxtEMonth.Format = DateTimePickerFormat.Custom;
            this.TxtEMonth.Location = new Point(577, 23);
            this.TxtEMonth.Name = "TxtEMonth";
            this.TxtEMonth.ShowUpDown = true;
            this.TxtEMonth.Size = new Size(80, 25);
            this.TxtEMonth.TabIndex = 124;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(557, 25);
            this.label4.Name = "label4";
            this.label4.Size = new Size(23, 20);
            this.label4.TabIndex = 125;
            this.label4.Text = "至";
            // 
            // btnclose
            // 
            this.btnclose.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnclose.Location = new Point(75, 21);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(65, 27);
            this.btnclose.TabIndex = 5;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            // 
            // CmbCommunity
            // 
            this.CmbCommunity.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CmbCommunity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbCommunity.DropDownWidth = 150;
            this.CmbCommunity.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.CmbCommunity.ForeColor = Color.Black;
            this.CmbCommunity.FormattingEnabled = true;
            this.CmbCommunity.Location = new Point(660, 23);
            this.CmbCommunity.Name = "CmbCommunity";
            this.CmbCommunity.Size = new Size(90, 25);
            this.CmbCommunity.TabIndex = 112;
            // 
            // btnsele
            // 
            this.btnsele.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnsele.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnsele.Image = PropertyMS.Properties.Resources.按钮报表;
            this.btnsele.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnsele.Location = new Point(750, 22);
            this.btnsele.Name = "btnsele";
            this.btnsele.Size = new Size(65, 27);
            this.btnsele.TabIndex = 12;
            this.btnsele.Text = "统计";
            this.btnsele.TextAlign = ContentAlignment.MiddleRight;
            this.btnsele.UseVisualStyleBackColor = true;
            this.btnsele.Click += new EventHandler(this.btnsele_Click);
            // 
            // TxtSDate
            // 
            this.TxtSDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.TxtSDate.Cursor = Cursors.Default;
            this.TxtSDate.CustomFormat = "yyyy-MM-dd";
            this.TxtSDate.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.TxtSDate.Format = DateTimePickerFormat.Custom;
            this.TxtSDate.Location = new Point(199, 23);
            this.TxtSDate.Name = "TxtSDate";
            this.TxtSDate.Size = new Size(100, 25);
            this.TxtSDate.TabIndex = 111;
            // 
            // BtnMoreSele
            // 
            this.BtnMoreSele.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnMoreSele.Image = PropertyMS.Properties.Resources.按钮查询;
            this.BtnMoreSele.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnMoreSele.Location = new Point(5, 21);
            this.BtnMoreSele.Name = "BtnMoreSele";
            this.BtnMoreSele.Size = new Size(65, 27);
            this.BtnMoreSele.TabIndex = 113;
            this.BtnMoreSele.Text = "筛选";
            this.BtnMoreSele.TextAlign = ContentAlignment.MiddleRight;
            this.BtnMoreSele.UseVisualStyleBackColor = true;
            this.BtnMoreSele.Click += new EventHandler(this.BtnMoreSele_Click);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(137, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 20);
            this.label1.TabIndex = 119;
            this.label1.Text = "收费日期";
            // 
            // TxtEDate
            // 
            this.TxtEDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.TxtEDate.CalendarFont = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.CustomFormat = "yyyy-MM-dd";
            this.TxtEDate.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.Format = DateTimePickerFormat.Custom;
            this.TxtEDate.Location = new Point(316, 23);
            this.TxtEDate.Name = "TxtEDate";
            this.TxtEDate.Size = new Size(100, 25);
            this.TxtEDate.TabIndex = 109;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(296, 25);
            this.label2.Name = "label2";
            this.label2.Size = new Size(23, 20);
            this.label2.TabIndex = 110;
            this.label2.Text = "至";
            // 
            // ChargeReport
            // 
            this.AutoScaleDimensions = new SizeF(10F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(835, 550);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tabControl1);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 5, 4, 5);
            this.MinimumSize = new Size(825, 550);
            this.Name = "ChargeReport";
            this.Text = "Basic";
            this.Load += new EventHandler(this.UserInfo_Load);
            this.tabControl1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
