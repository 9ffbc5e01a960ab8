/*
 * Main window of the client: after login it holds session state in static fields (community, user,
 * connection string, the HP permission table) that other forms read. On load it styles the header,
 * shows the registration status, builds the top menu from Sys_Basic_MenuButton rows filtered by
 * HP, and when EditionType is "2" checks the account's lease end date. Left-hand buttons either
 * swap the panel shown on the first tab through setpanel, or call openpage, which creates a form
 * from its type name by reflection and hosts it in a new tab, reusing a tab that has the same
 * name. When a hosted form leaves its page, tabpage_ControlRemoved removes the selected tab.
 * Closing the window goes through OnClosing, where exitConfirmed decides whether a confirmation
 * box is shown.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Collections.Generic;
using PropertyMS.DAL;

namespace PropertyMS
{
    public partial class Main : System.Windows.Forms.Form
    {

        #region 属性/变量
        /// <summary>
        /// 社区编号
        /// </summary>
        public static string CommunityID;
        /// <summary>
        /// 社区名称
        /// </summary>
        public static string CommunityName;
        /// <summary>
        /// 收费类型 1-定额 2-单价
        /// </summary>
        public static string ChargingType;
        public static string ChargingModel;
        public static int ReceiveSet;
        /// <summary>
        /// 用户编号
        /// </summary>
        public static string UserID;
        /// <summary>
        /// 用户姓名
        /// </summary>
        public static string UserName;
        /// <summary>
        /// 订金规则设置
        /// </summary>
        public static int DepositTag;
        /// <summary>
        /// The panel currently shown on the first tab. setpanel hides it before showing the next
        /// one, so it must be non-null before the first setpanel call; Main_Load sets it to
        /// PanelWorkbench for that reason.
        /// </summary>
        public Panel prepanel;
        /// <summary>
        /// Permission table filled outside this form. Only its values are tested here, with
        /// ContainsValue, against right keys such as "FloorManagent", so the keys play no part in
        /// the checks and each check scans every entry.
        /// </summary>
        public static Hashtable HP;

        /// <summary>
        /// 数据库连接字符串（Login 从 App.config 读取）
        /// </summary>
        public static string ConStr;
        /// <summary>
        /// 客户端版本号
        /// </summary>
        public static string SoftVersionCode;
        /// <summary>
        /// 注册状态 1-已注册 0-未注册
        /// </summary>
        public static string RegStatus;
        /// <summary>
        /// Only the value "2" makes Main_Load run the lease end-date check in CheckServerDate.
        /// </summary>
        public static string EditionType;
        /// <summary>
        /// Set by CheckServerDate from the connection string and used to find this database's row
        /// in A_Account.
        /// </summary>
        public static string DBName;

        /// <summary>
        /// AddMenu writes these for each child menu row it adds, so after loading they hold the
        /// last permitted child's name and form type; MenuClicked does not read them but looks the
        /// form up again by name.
        /// </summary>
        public string FormTitle;
        public string FormPath;

        private const int CP_NOCLOSE_BUTTON = 512;

        List<string> listOnit = new List<string>();
        List<string> listNew = new List<string>();

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 控件
        private MenuStrip menuStrip1;
        private PictureBox pictureBox1;
        private Panel panelmenu;
        private PictureBox pictureBox2;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toollabeldate;
        private Label lblbanben;
        private Label lblComunityName;
        public TabControl tabControl1;
        private TabPage tabPage1;
        private Panel PanelWorkbench;
        private Panel PanelSetting;
        private Panel PanelTools;
        private Panel PanelReport;
        private Panel PanelDaily;
        private Panel PanelCharge;
        private Panel PanelLease;
        private Panel PanelCharging;
        private Panel PanelMeter;
        private Panel PanelBasic;
        private Button btnBasicinitManagent;
        private Button btnChargingItemManagent;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private Button btnRoomManagent;
        private Button btnUnitManagent;
        private Button btnFloorManagent;
        private Button btnPublicMeterItemManagent;
        private PictureBox pictureBox8;
        private Button btnPublicMeterManagent;
        private Button btnRoomMeterItemManagent;
        private PictureBox pictureBox10;
        private Button btnRoomMeterManagent;
        private Button ReceivableManagentProduceMeterBtn;
        private PictureBox pictureBox11;
        private PictureBox pictureBox12;
        private Button btnReceivableManagent;
        private Button ReceivableManagentProduceCycleBtn;
        private Button btnDistributChargingManagent;
        private Button btnParkingLeaseListManagent;
        private PictureBox pictureBox14;
        private Button btnParkingLeaseManagent;
        private PictureBox pictureBox15;
        private Button btnChargingUpManagent;
        private Button btnCashierManagent;
        private Button btnRentManagent;
        private Button btnRepairManagent;
        private Button btnChargingDivide;
        private Button btnReceiveMoneyManagent;
        private Button btnAboutSYSManagent;
        private Button btnBackUpManagent;
        private Button btnReceiveSetManagent;
        private Button btnRoleManagent;
        private Button btnUserInfoManagent;
        private Label lblInfoEdit;
        private Label lblRelogin;
        private Button btnMenuButtonManagent;
        public Label lblusername;
        private Button btnCommunityManagent;
        private Button btnChargingType;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 关闭当前页ToolStripMenuItem;
        private ToolStripMenuItem 关闭其他页ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 关闭全部ToolStripMenuItem;
        private Button btnPrintDesignManagent;
        private PictureBox PBTitle;
        private GroupBox groupBox14;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private PictureBox PBChange;
        private Button BtnBillReport;
        private Button BtnMonthReport;
        private Button BtnBusinessReport;
        private Button BtnChargeReport;
        private Button BtnArrearsItemReport;
        private Button BtnArrearsReport;
        private Button BtnChargeItemReport;
        private Button BtnDepositReport;
        private Button BtnAllReport;
        private Button BtnDepositManagent;
        private PictureBox pictureBox5;
        private ToolTip toolTip1;
        private GroupBox groupBox3;
        private Button WbtnParkingLeaseManagent;
        private Button WbtnReceivableManagent;
        private Button WbtnRoomMeterManagent;
        private Button WbtnRoomManagent;
        private Button WBtnBusinessReport;
        private Button WbtnCashierManagent;
        private GroupBox groupBox6;
        private Label LblChargeItem;
        private Label label49;
        private Label label37;
        private Label label47;
        private Label label15;
        private GroupBox groupBox7;
        private Label label33;
        private GroupBox groupBox8;
        private Label label36;
        private Label label38;
        private Label label39;
        private GroupBox groupBox9;
        private Label label41;
        private Label label42;
        private Label label43;
        private Label label45;
        private ComboBox cmbRoom;
        private ComboBox cmbUnit;
        private ComboBox cmbFloor;
        private Label label44;
        private GroupBox groupBox4;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label label32;
        private GroupBox groupBox5;
        private Label label4;
        private Label label5;
        private Label label8;
        private Label label9;
        private Label label25;
        private GroupBox groupBox10;
        private Label label26;
        private Label label23;
        private Label label24;
        private Label label22;
        private Label label21;
        private Label label20;
        private Label label7;
        private GroupBox groupBox11;
        private Label label6;
        private Label label3;
        private Label label2;
        private Label lblComunityName2;
        private Label LblCommunityTel;
        private Label LblBillTag;
        private Label LblHouseCount;
        private Label LblRoomInCount;
        private Label LblRoomSaleCount;
        private Label LblRoomCount;
        private Label LblRoomUnInCount;
        private Label LblRoomUnSaleCount;
        private Label LblParkFreeCount;
        private Label LblParkUnSaleCount;
        private Label LblParkLeaseCount;
        private Label LblParkSaleCount;
        private Label LblParkCount;
        private Label LblShopUnInCount;
        private Label LblShopUnSaleCount;
        private Label LblShopInCount;
        private Label LblShopSaleCount;
        private Label LblShopCount;
        private Label LblRoomFloor;
        private Label LblRoomCode;
        private Label LblRoomEmpty;
        private Label LblRoomSale;
        private Label LblRoomType;
        private Label LblSex;
        private Label LblOwnerName;
        private Label LblChargeDate;
        private Label LblInDate;
        private Label LblTel;
        private Label LblOwnerParkBuyCount;
        private Label LblRoomLiveArea;
        private Label LblRoomBuildArea;
        private Label label11;
        private Label label13;
        private Button btnWechatPicManagent;
        private Button btnWechatNoticeManagent;
        private Button btnWechatPropertyCardManagent;
        private Button BtnSele;
        private ComboBox CmbSeleRoom;
        private Panel PanelWechat;
        private Button btnWechatUserManagent;
        private Button btnWechatRepairerManagent;
        private Button btnWechatRoomManagent;
        private Button btnRepairerManagent;
        private Button btnWechatRoomBindManagent;
        private Button btnWechatSettingManagent;
        private Button btnWechatRecordManagent;
        private Button btnWechatSendManagent;
        private Button btnStockSelectManagent;
        private Button btnStockReturnManagent;
        private Button btnStockBorrowManagent;
        private Button btnStockAllotManagent;
        private Button btnStockInventoryManagent;
        private Button btnStockOutManagent;
        private Button btnStockInManagent;
        private Button btnStockSettingManagent;
        private Button btnStockProductManagent;
        private Button btnStockUnitManagent;
        private Button btnBillDateManagent;
        private Button BtnChargeAnalysisReport;
        private Button BtnBillItemReport;
        private Button BtnRoomChargeReport;
        private Button btnWechatLoginRecordManagent;
        private Button btnLoginRecordManagent;
        private Button BtnMonthArrearsReport;
        private Button btnImportReceivableManagent;
        private PictureBox pictureBox13;
        private Panel PanelOperate;
        private Button BtnOperateFeeReport;
        private Button BtnOperateFeeManagent;
        private Button BtnOperateBalanceReport;
        private PictureBox pictureBox16;
        private Button btnWechatServeInfoManagent;
        private Button btnWechatServeTypeManagent;
        private Button btnRepairType;
        private Button btnRepairAssignManagent;
        private Button btnComplaintProposalManagent;
        private Button btnOtherManagent;
        private Button btnButlerProduceManagent;
        private PictureBox pictureBox9;
        private Button btnParkingItemManagent;
        private Button btnParkingAreaManagent;
        private Button btnParkChargeManagent;
        private Button btnMeterTuiTagManagent;
        private Button btnHotMeterItemManagent;
        private PictureBox pictureBox6;
        private Button btnHotMeterManagent;
        private Button BtnReceivableAnalysisReport;
        private Button BtnChargeOutManagent;
        private Button BtnOutFeeManagent;
        private PictureBox pictureBox17;
        private PictureBox pictureBox7;
        private Panel PanelHouseLease;
        private Button btnHouseChargeManagent;
        private Button btnHouseLeaseListManagent;
        private PictureBox pictureBox19;
        private Button btnHouseLeaseManagent;
        private PictureBox PBUser;
        private PictureBox PBEditPwd;
        private PictureBox PBLogout;
        private Button btnLogManagent;
        private Button btnHouseLeaseContractManagent;
        private PictureBox pictureBox18;
        private Button btnParkingLeaseReport;
        private Button btnHouseLeaseReport;
        private Button btnRoomChargeDateReport;
        private Button btnRepairEvaluateManagent;
        private Button btnRepairResultManagent;
        private Button btnRepairEvaluateReport;
        private Button btnRepairBillStatusReport;
        private Label label1;
        private Button BtnReceiptReport;
        private Button BtnDiscountReport;
        private Button btnInvoiceManagent;
        private Button btnRepairNoticeManagent;
        private Button btnRepairNoticeListManagent;
        private Button btnTenantReport;
        private Button btnFamilyReport;
        private Button btnRepairFeeItemReport;
        private Button btnRepairFeeReport;
        private Button btnJieZhuanInComeManagent;
        private Button btnJieZhuanDetailManagent;
        private Button btnJieZhuanMonthManagent;
        private Button btnJieZhuanSettingManagent;
        private Button btnRoomLinkManagent;
        private Button btnRoomBindManagent;
        private Button btnRoomPicManagent;
        private Button btnRepairConfirmManagent;
        private Button btnPayCodeManagent;
        private GroupBox PanelReportExtend;
        private Button BtnRoomMonthFeeReport;
        private Button BtnOtherReport;
        private Button BtnArrearsNoticeReport;
        private Button BtnBalanceItemReport;
        private Button BtnBalanceReport;
        private Button BtnRoomMeteReport;
        private Button BtnArrearsDetailedReport;
        private Button BtnChargeRateReport;
        private ToolStripStatusLabel toollabelVersion;
        private GroupBox PanelHomeExtendRight;
        private GroupBox PanelHomeExtendBottom;
        private WebBrowser WebBrowserRight;
        private WebBrowser WebBrowserBottom;
        private GroupBox PanelSettingExtend;
        private Button BtnKingdeeLinkSetting;
        private Button btnBillProofManagent;
        private GroupBox PanelStockExtend;
        private Button BtnStockBorrowReport;
        private Button BtnStockOutDetailReport;
        private Button BtnStockOutReport;
        private Button BtnStockInDetailReport;
        private Button BtnStockInReport;
        private Button BtnStockBorrowDetailReport;
        private Button BtnStockBorrowAnalysisReport;
        private Button BtnStockReport;
        private Button BtnStockReturnDetailReport;
        private Button BtnStockReturnReport;
        private Button btnJieZhuanReport;
        #endregion

        #region 窗体加载
        /// <summary>
        /// Only builds the designer controls; all setup that depends on the static session fields
        /// waits for Main_Load.
        /// </summary>
        public Main()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Cancels whichever close it is raised for.
        /// </summary>
        private void Main_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Every close after Main_Load asks for confirmation. Yes ends the whole application through
        /// Application.Exit, not just this window, and No keeps it open. base.OnClosing is not
        /// called, so handlers attached to the Closing event, such as Main_Closing, are not raised
        /// from here.
        /// </summary>
        // Until Main_Load ends, a close is the program's own Application.Exit (the version check): Mono shows no box then.
        private bool exitConfirmed = true;
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Application.Exit() closes this window again (Mono re-enters OnClosing): ask once.
            if (exitConfirmed)
            {
                return;
            }
            DialogResult dr = MessageBox.Show("确定要退出系统吗?", "提示",
                MessageBoxButtons.YesNo, MessageBoxIcon.Information);

            if (dr == DialogResult.Yes)
            {
                e.Cancel = false;
                exitConfirmed = true;
                Application.Exit();
            }
            else
            {
                // Cancelling leaves exitConfirmed false, so the next close attempt asks again.
                e.Cancel = true;
            }
        }

        private void Main_Load(object sender, EventArgs e)
        {
            // Colours and header labels come first. GetRegStatus later sets lblbanben's text, and
            // when unregistered its red foreground, over the blue background set here.
            initform();
            // prepanel must be set before btn0_Click. Its setpanel call hides prepanel, so on this
            // first call the same workbench panel is hidden and then shown again.
            prepanel = PanelWorkbench;
            btn0_Click(null, null);
            AddTxt();
            GetRegStatus();
            GetCommunityInfoCount();

            BindFloor();
            AddMenu();

            // CheckServerDate may force RegStatus to "0" and call GetRegStatus again, so it has to
            // run after the first GetRegStatus to leave the unregistered label showing.
            if (EditionType == "2")
            {
                CheckServerDate();
            }

            //更新程序版本
            DAL.Version.CheckVersion();
            LoadUrl();
            // a window that the version check's Application.Exit disposed stays confirmed: Login ends the loop without a box
            exitConfirmed = IsDisposed;
        }

        /// <summary>
        /// Public so another form can re-show the header community name after changing the static
        /// CommunityName; only lblComunityName is updated.
        /// </summary>
        public void Refresh_Method()
        {
            lblComunityName.Text = CommunityName;
        }


        private void initform()
        {
            this.BackColor = System.Drawing.Color.FromArgb(231, 239, 255);

            #region 内部颜色
            // Every header label and picture box gets the same blue as pictureBox1.
            pictureBox1.BackColor = System.Drawing.Color.FromArgb(82, 134, 214);
            lblComunityName.BackColor = System.Drawing.Color.FromArgb(82, 134, 214);
            lblusername.BackColor = System.Drawing.Color.FromArgb(82, 134, 214);
            lblInfoEdit.BackColor = System.Drawing.Color.FromArgb(82, 134, 214);
            lblRelogin.BackColor = System.Drawing.Color.FromArgb(82, 134, 214);
            lblbanben.BackColor = System.Drawing.Color.FromArgb(82, 134, 214);
            label1.BackColor = System.Drawing.Color.FromArgb(82, 134, 214);

            PBTitle.BackColor = System.Drawing.Color.FromArgb(82, 134, 214);
            PBChange.BackColor = System.Drawing.Color.FromArgb(82, 134, 214);
            PBUser.BackColor = System.Drawing.Color.FromArgb(82, 134, 214);
            PBEditPwd.BackColor = System.Drawing.Color.FromArgb(82, 134, 214);
            PBLogout.BackColor = System.Drawing.Color.FromArgb(82, 134, 214);
            #endregion

            lblusername.Text = UserName;

            lblComunityName.Text = CommunityName;

            // The date is read once at load and is not refreshed while the window stays open.
            toollabeldate.Text = "当前日期：" + System.DateTime.Now.ToShortDateString();

            toollabelVersion.Text = "当前客户端版本：" + SoftVersionCode;
        }

  

        #region 日期判断
        /// <summary>
        /// Reads this account's lease end date from the PropertyMC database. It warns when that
        /// date has passed, and then also marks the session unregistered; it gives a reminder when
        /// the date is at most one month away. In both cases label1 becomes visible.
        /// </summary>
        private void CheckServerDate()
        {
            // Takes the second semicolon-separated part of ConStr and drops its first nine
            // characters to get DBName. This runs outside the try, so a ConStr with no semicolon,
            // or a second part shorter than nine characters, throws.
            string[] conArr = ConStr.Split(';');
            string dbname = conArr[1].ToString();
            DBName = dbname.Substring(9, dbname.Length - 9);
            string strsql = "";
            // The query switches to PropertyMC and doubles every single quote in DBName, so the
            // name stays inside the string literal.
            strsql = "use PropertyMC select Account_LeaseEDate from A_Account where Account_DBName='" +
                DBName.Replace("'", "''") + "'";
            DataTable dt = SQLHelper.GetDatatable(strsql);
            if (dt.Rows.Count > 0)
            {
                try
                {
                    // A null or non-date value (DBNull gives an empty string) makes the conversion
                    // throw. The empty catch swallows it and leaves the registration state as it
                    // was.
                    DateTime a = Convert.ToDateTime(dt.Rows[0]["Account_LeaseEDate"].ToString());
                    if (a < System.DateTime.Now)
                    {
                        // Past the end date, registration is forced to "0" for this session only,
                        // so GetRegStatus repaints lblbanben as unregistered.
                        RegStatus = "0";
                        GetRegStatus();
                        label1.Visible = true;
                        MessageBox.Show("您的软件使用权已于" + a.ToShortDateString() + "过期，请尽快续费！", "消息提示",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (a.AddMonths(-1) <= System.DateTime.Now)
                    {
                        // Reached when the end date is still ahead but no more than one calendar
                        // month away. An end date 20 days ahead gives AddMonths(-1) about 10 days
                        // ago, which is <= now, so the reminder shows. An end date 40 days ahead
                        // gives about 10 days in the future, so nothing happens.
                        label1.Visible = true;
                        MessageBox.Show("您的软件使用权将于 " + a.ToShortDateString() + " 到期，请尽快续费！", "消息提示",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }



                }
                catch { }
            }


        }

        /// <summary>
        /// Shows the first company name returned from Sys_Basic_Reg in lblbanben, or "-" when the
        /// table has no rows. It is called only when RegStatus is "1".
        /// </summary>
        private void GetCompanyName()
        {
            string sql = "select top 1 Reg_Company from Sys_Basic_Reg";
            DataTable dt = SQLHelper.GetDatatable(sql);
            if (dt.Rows.Count > 0)
            {
                lblbanben.Text = dt.Rows[0][0].ToString();
            }
            else
            {
                lblbanben.Text = "-";
            }

        }

        #endregion



        /// <summary>
        /// Builds the top menu in two levels. Enabled rows whose parent is 1, in MenuButton_Index
        /// order, become top items when HP holds their MenuButton_Value. Each top item's child rows
        /// become clickable sub-items under the same permission test.
        /// </summary>
        private void AddMenu()
        {
            DataTable dm = new DataTable();
            dm = SQLHelper.GetDatatable("select MenuButton_ID,MenuButton_Name,MenuButton_Value,MenuButton_ParentID from Sys_Basic_MenuButton where MenuButton_ParentID=1 and MenuButton_Enable=1 order by MenuButton_Index asc");
            ToolStripMenuItem tsmi;
            for (int i = 1; i < dm.Rows.Count; i++)
            {
                // ItemArray[2] is MenuButton_Value, the permission key; ItemArray[1] is the
                // display name used as menu text.
                if (HP.ContainsValue(dm.Rows[i].ItemArray[2].ToString()))
                {
                    tsmi = AddContextMenu(dm.Rows[i].ItemArray[1].ToString(), menuStrip1.Items, null);
                    // The parent ID is spliced into the SQL from the first query's own result.
                    DataTable dd = SQLHelper.GetDatatable("select MenuButton_ID,MenuButton_Name,MenuButton_Value,MenuButton_ParentID,MenuButton_Form,MenuButton_Panel from Sys_Basic_MenuButton where MenuButton_ParentID=" + dm.Rows[i].ItemArray[0].ToString() + " order by MenuButton_Index asc");
                    for (int j = 0; j < dd.Rows.Count; j++)
                    {
                        if (HP.ContainsValue(dd.Rows[j].ItemArray[2].ToString()))
                        {
                            // If AddContextMenu returned null for the parent (its name empty or
                            // "-"), reading tsmi.DropDownItems throws here, and the empty catch
                            // skips that child.
                            try
                            {
                                FormTitle = dd.Rows[j].ItemArray[1].ToString();
                                FormPath = dd.Rows[j].ItemArray[4].ToString();
                                // Only the display name travels with the item, in Tag; MenuClicked
                                // resolves the form type from it when the item is clicked.
                                AddContextMenu(dd.Rows[j].ItemArray[1].ToString(), tsmi.DropDownItems, new EventHandler(MenuClicked));
                            }
                            catch
                            {
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Adds an item whose Text and Tag are both the given text, wires the optional click
        /// handler, and appends a separator after it, so every item added in a collection is
        /// followed by a separator. For "-", null or empty text it adds nothing and returns null.
        /// </summary>
        private ToolStripMenuItem AddContextMenu(string text, ToolStripItemCollection cms, EventHandler callback)
        {
            if (text == "-")
            {
                return null;
            }
            if (!String.IsNullOrEmpty(text))
            {
                var menu = new ToolStripMenuItem(text);
                menu.Tag = text;
                if (callback != null)
                    menu.Click += callback;
                cms.Add(menu);

                ToolStripSeparator sp = new ToolStripSeparator();
                cms.Add(sp);
                return menu;
            }
            return null;
        }

        /// <summary>
        /// Looks the clicked item's name up in Sys_Basic_MenuButton and opens the form named in
        /// MenuButton_Form. The menu name is used as both tab name and tab text, so a page opened
        /// from the menu and the same page opened by a button under a different tab name (such as
        /// "FloorManage") end up as two separate tabs.
        /// </summary>
        private void MenuClicked(object sender, EventArgs e)
        {
            try
            {
                string str = ((ToolStripMenuItem)sender).Tag.ToString();
                if (str != "")
                {
                    DataTable dt = SQLHelper.GetDatatable("select MenuButton_Name,MenuButton_Form from Sys_Basic_MenuButton where MenuButton_Name='" + str.Replace("'", "''") + "'");
                    // If several rows share the name, the first returned row wins. If no row
                    // matches, Rows[0] throws and the empty catch drops the click silently.
                    openpage(dt.Rows[0].ItemArray[0].ToString(), dt.Rows[0].ItemArray[0].ToString(), dt.Rows[0].ItemArray[1].ToString());
                }
            }
            catch
            {
            }
        }

        #endregion

        #region 检查系统注册状态
        /// <summary>
        /// Only "1" shows the company name; "0", null and any other value all show the red
        /// unregistered label.
        /// </summary>
        private void GetRegStatus()
        {
            if (RegStatus == "1")
            {
                GetCompanyName();
            }
            else if (RegStatus == "0")
            {
                lblbanben.Text = "[未注册]";
                lblbanben.ForeColor = System.Drawing.Color.FromArgb(255, 0, 30);
            }
            else
            {
                lblbanben.Text = "[未注册]";
                lblbanben.ForeColor = System.Drawing.Color.FromArgb(255, 0, 30);
            }
        }
        #endregion



        #region 选项卡区域:添加选项卡/选项卡跳转
        #region 31.打开页面
        /// <summary>
        /// pagename is the de-duplication key: if a tab with that Name exists, it is selected and
        /// nothing is created. PF must be the full type name of a Form in this assembly.
        /// CreateInstance returns null when the type is not found, and UC.TopLevel then throws
        /// NullReferenceException.
        /// </summary>
        public void openpage(string pagename, string pagetext, string PF)
        {
            //关于系统单独处理
            if (PF == "PropertyMS.AboutSystem")
            {
                // The about box is modal and gets no tab, so it is opened afresh each time.
                AboutSystem ash = new AboutSystem();
                ash.Owner = this;
                ash.StartPosition = FormStartPosition.CenterScreen;
                ash.ShowDialog();
            }
            else
            {
                foreach (TabPage tabp in tabControl1.TabPages)
                {
                    // Names are compared exactly with ==, so a differing case creates a second
                    // tab.
                    if (tabp.Name == pagename)
                    {
                        tabControl1.SelectTab(pagename);
                        return;
                    }
                }
                //选项卡下操作
                TabPage tp = new TabPage();
                tp.Name = pagename;
                tp.Text = pagetext;

                //选项卡里面载入窗体
                Form UC;
                UC = (Form)Assembly.GetExecutingAssembly().CreateInstance(PF);
                // A Form can be added to another control's Controls only once TopLevel is false;
                // removing the border lets it fill the page like a panel.
                UC.TopLevel = false;
                UC.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                tp.Controls.Add(UC);

                // The page is added before Dock and Show and is selected afterwards. The
                // ControlRemoved handler is attached last, so it reacts only when the form later
                // leaves the page, for example when it is disposed.
                tabControl1.TabPages.Add(tp);
                UC.Dock = DockStyle.Fill;
                UC.Show();
                tabControl1.SelectedTab = tp;
                tp.ControlRemoved += new ControlEventHandler(tabpage_ControlRemoved);
            }


        }
        #endregion
        #region 32.选项卡移除事件
        /// <summary>
        /// Removes the currently selected tab, not necessarily the page that raised the event.
        /// Index 0 is the home tab TabPage1, which is never removed here; it shows a warning
        /// instead.
        /// </summary>
        private void tabpage_ControlRemoved(object sender, EventArgs e)
        {
            if (exitConfirmed) return; // Application.Exit closes every page: no tab to remove, no box
            if (tabControl1.SelectedIndex > 0)//第一页停留时不销毁右侧选项卡
            {
                tabControl1.TabPages.Remove(tabControl1.SelectedTab);
            }
            else
            {
                MessageBox.Show("主页面不能关闭！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        #region 33.打开左侧菜单所在面板二次操作调用方法,兼主页右侧工作区显示设置
        /// <summary>
        /// Swaps which left-menu panel is visible on the home tab. It hides prepanel and shows
        /// nowpanel at (3,3), sized 200 pixels narrower and 150 shorter than the window, so a
        /// 1200×800 window gives a 1000×650 panel. It then renames and selects TabPage1 and records
        /// nowpanel as the new prepanel.
        /// </summary>
        private void setpanel(Panel nowpanel, string pagetitle)
        {
            prepanel.Visible = false;
            nowpanel.Visible = true;
            nowpanel.Location = new System.Drawing.Point(3, 3);
            nowpanel.Width = this.Width - 200;
            nowpanel.Height = this.Height - 150;
            tabControl1.TabPages["TabPage1"].Text = pagetitle;
            tabControl1.SelectTab("TabPage1");
            prepanel = nowpanel;
        }
        #endregion
        #endregion

        #region 工作台
        private void btn0_Click(object sender, EventArgs e)
        {
            setpanel(PanelWorkbench, "工作台");
        }
        #endregion

        #region 系统设置


        #region 12.楼座管理
        /// <summary>
        /// Each permission button follows one pattern: the HP right key, the tab name and the form
        /// type can all differ; here the right "FloorManagent" opens the tab "FloorManage". A
        /// missing right shows a stop box and opens nothing.
        /// </summary>
        private void btn12_Click(object sender, EventArgs e)
        {

            if (HP.ContainsValue("FloorManagent"))
            {
                openpage("FloorManage", "楼座管理", "PropertyMS.Setting.FloorManage");
            }
            else
            {

                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion
        #region 13.单元管理
        private void btn13_Click(object sender, EventArgs e)
        {

            if (HP.ContainsValue("UnitManagent"))
            {
                openpage("UnitManage", "单元管理", "PropertyMS.Setting.UnitManage");
            }
            else
            {

                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion
        #region 14.房间管理
        private void btn14_Click(object sender, EventArgs e)
        {

            if (HP.ContainsValue("RoomManagent"))
            {
                // The tab text differs from the tab name; only the name "RoomManage" decides
                // whether an open tab is reused.
                openpage("RoomManage", "业主管理", "PropertyMS.Setting.RoomManage");
            }
            else
            {

                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        private void btnRoomPicManagent_Click(object sender, EventArgs e)
        {
            // Here the right key, the tab name and the form class all share the name
            // RoomPicManagent.
            if (HP.ContainsValue("RoomPicManagent"))
            {
                openpage("RoomPicManagent", "房间画像", "PropertyMS.Setting.RoomPicManagent");
            }
            else
            {

                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        private void btnRoomLinkManagent_Click(object sender, EventArgs e)
        {
            // Same pattern again: the right, the tab name and the class are all RoomLinkManagent.
            if (HP.ContainsValue("RoomLinkManagent"))
            {
                openpage("RoomLinkManagent", "关联房间", "PropertyMS.Setting.RoomLinkManagent");
            }
            else
            {

                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion
        #region 15.收费项目
        private void btn15_Click(object sender, EventArgs e)
        {
            // The right "ChargingItemManagent" opens the tab "ChargingItemManage".
            if (HP.ContainsValue("ChargingItemManagent"))
            {
                openpage("ChargingItemManage", "收费项目", "PropertyMS.Setting.ChargingItemManage");
            }
            else
            {

                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion
        #region 18.针对单位的变量基础值设置
        private void btn18_Click(object sender, EventArgs e)
        {
            // The BasicinitManagent right opens the ImportDataManage form under the tab text for
            // initial data import.
            if (HP.ContainsValue("BasicinitManagent"))
            {
                openpage("ImportDataManage", "初始数据导入", "PropertyMS.Setting.ImportDataManage");
            }
            else
            {

                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion
        #endregion
    }
}
