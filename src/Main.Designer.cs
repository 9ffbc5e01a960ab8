namespace PropertyMS
{
    partial class Main
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.PanelHouseLease = new System.Windows.Forms.Panel();
            this.btnHouseLeaseReport = new System.Windows.Forms.Button();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.btnHouseLeaseContractManagent = new System.Windows.Forms.Button();
            this.btnHouseChargeManagent = new System.Windows.Forms.Button();
            this.btnHouseLeaseListManagent = new System.Windows.Forms.Button();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.btnHouseLeaseManagent = new System.Windows.Forms.Button();
            this.PanelOperate = new System.Windows.Forms.Panel();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.BtnChargeOutManagent = new System.Windows.Forms.Button();
            this.BtnOutFeeManagent = new System.Windows.Forms.Button();
            this.BtnOperateBalanceReport = new System.Windows.Forms.Button();
            this.BtnOperateFeeReport = new System.Windows.Forms.Button();
            this.BtnOperateFeeManagent = new System.Windows.Forms.Button();
            this.PanelWechat = new System.Windows.Forms.Panel();
            this.btnRoomBindManagent = new System.Windows.Forms.Button();
            this.btnComplaintProposalManagent = new System.Windows.Forms.Button();
            this.btnWechatServeInfoManagent = new System.Windows.Forms.Button();
            this.btnWechatServeTypeManagent = new System.Windows.Forms.Button();
            this.btnWechatLoginRecordManagent = new System.Windows.Forms.Button();
            this.btnWechatSettingManagent = new System.Windows.Forms.Button();
            this.btnWechatRecordManagent = new System.Windows.Forms.Button();
            this.btnWechatSendManagent = new System.Windows.Forms.Button();
            this.btnWechatRoomBindManagent = new System.Windows.Forms.Button();
            this.btnWechatRepairerManagent = new System.Windows.Forms.Button();
            this.btnWechatRoomManagent = new System.Windows.Forms.Button();
            this.btnWechatUserManagent = new System.Windows.Forms.Button();
            this.btnWechatPropertyCardManagent = new System.Windows.Forms.Button();
            this.btnWechatNoticeManagent = new System.Windows.Forms.Button();
            this.btnWechatPicManagent = new System.Windows.Forms.Button();
            this.PanelSetting = new System.Windows.Forms.Panel();
            this.PanelSettingExtend = new System.Windows.Forms.GroupBox();
            this.BtnKingdeeLinkSetting = new System.Windows.Forms.Button();
            this.btnPayCodeManagent = new System.Windows.Forms.Button();
            this.btnLogManagent = new System.Windows.Forms.Button();
            this.btnMeterTuiTagManagent = new System.Windows.Forms.Button();
            this.btnRepairType = new System.Windows.Forms.Button();
            this.btnLoginRecordManagent = new System.Windows.Forms.Button();
            this.btnBillDateManagent = new System.Windows.Forms.Button();
            this.btnPrintDesignManagent = new System.Windows.Forms.Button();
            this.btnChargingType = new System.Windows.Forms.Button();
            this.btnCommunityManagent = new System.Windows.Forms.Button();
            this.btnMenuButtonManagent = new System.Windows.Forms.Button();
            this.btnReceiveMoneyManagent = new System.Windows.Forms.Button();
            this.btnAboutSYSManagent = new System.Windows.Forms.Button();
            this.btnBackUpManagent = new System.Windows.Forms.Button();
            this.btnReceiveSetManagent = new System.Windows.Forms.Button();
            this.btnRoleManagent = new System.Windows.Forms.Button();
            this.btnUserInfoManagent = new System.Windows.Forms.Button();
            this.PanelTools = new System.Windows.Forms.Panel();
            this.PanelStockExtend = new System.Windows.Forms.GroupBox();
            this.BtnStockBorrowAnalysisReport = new System.Windows.Forms.Button();
            this.BtnStockReport = new System.Windows.Forms.Button();
            this.BtnStockReturnDetailReport = new System.Windows.Forms.Button();
            this.BtnStockReturnReport = new System.Windows.Forms.Button();
            this.BtnStockBorrowDetailReport = new System.Windows.Forms.Button();
            this.BtnStockBorrowReport = new System.Windows.Forms.Button();
            this.BtnStockOutDetailReport = new System.Windows.Forms.Button();
            this.BtnStockOutReport = new System.Windows.Forms.Button();
            this.BtnStockInDetailReport = new System.Windows.Forms.Button();
            this.BtnStockInReport = new System.Windows.Forms.Button();
            this.btnStockUnitManagent = new System.Windows.Forms.Button();
            this.btnStockSelectManagent = new System.Windows.Forms.Button();
            this.btnStockReturnManagent = new System.Windows.Forms.Button();
            this.btnStockBorrowManagent = new System.Windows.Forms.Button();
            this.btnStockAllotManagent = new System.Windows.Forms.Button();
            this.btnStockInventoryManagent = new System.Windows.Forms.Button();
            this.btnStockOutManagent = new System.Windows.Forms.Button();
            this.btnStockInManagent = new System.Windows.Forms.Button();
            this.btnStockSettingManagent = new System.Windows.Forms.Button();
            this.btnStockProductManagent = new System.Windows.Forms.Button();
            this.PanelReport = new System.Windows.Forms.Panel();
            this.PanelReportExtend = new System.Windows.Forms.GroupBox();
            this.BtnOtherReport = new System.Windows.Forms.Button();
            this.BtnArrearsNoticeReport = new System.Windows.Forms.Button();
            this.BtnBalanceItemReport = new System.Windows.Forms.Button();
            this.BtnBalanceReport = new System.Windows.Forms.Button();
            this.BtnRoomMeteReport = new System.Windows.Forms.Button();
            this.BtnArrearsDetailedReport = new System.Windows.Forms.Button();
            this.BtnChargeRateReport = new System.Windows.Forms.Button();
            this.BtnRoomMonthFeeReport = new System.Windows.Forms.Button();
            this.BtnDiscountReport = new System.Windows.Forms.Button();
            this.BtnReceiptReport = new System.Windows.Forms.Button();
            this.BtnReceivableAnalysisReport = new System.Windows.Forms.Button();
            this.BtnMonthArrearsReport = new System.Windows.Forms.Button();
            this.BtnRoomChargeReport = new System.Windows.Forms.Button();
            this.BtnBillItemReport = new System.Windows.Forms.Button();
            this.BtnChargeAnalysisReport = new System.Windows.Forms.Button();
            this.BtnDepositReport = new System.Windows.Forms.Button();
            this.BtnAllReport = new System.Windows.Forms.Button();
            this.BtnArrearsItemReport = new System.Windows.Forms.Button();
            this.BtnArrearsReport = new System.Windows.Forms.Button();
            this.BtnChargeItemReport = new System.Windows.Forms.Button();
            this.BtnChargeReport = new System.Windows.Forms.Button();
            this.BtnBillReport = new System.Windows.Forms.Button();
            this.BtnMonthReport = new System.Windows.Forms.Button();
            this.BtnBusinessReport = new System.Windows.Forms.Button();
            this.PanelDaily = new System.Windows.Forms.Panel();
            this.btnRepairConfirmManagent = new System.Windows.Forms.Button();
            this.btnRepairFeeItemReport = new System.Windows.Forms.Button();
            this.btnRepairFeeReport = new System.Windows.Forms.Button();
            this.btnRepairNoticeListManagent = new System.Windows.Forms.Button();
            this.btnRepairNoticeManagent = new System.Windows.Forms.Button();
            this.btnRepairEvaluateReport = new System.Windows.Forms.Button();
            this.btnRepairBillStatusReport = new System.Windows.Forms.Button();
            this.btnRepairEvaluateManagent = new System.Windows.Forms.Button();
            this.btnRepairResultManagent = new System.Windows.Forms.Button();
            this.btnButlerProduceManagent = new System.Windows.Forms.Button();
            this.btnRepairAssignManagent = new System.Windows.Forms.Button();
            this.btnRepairerManagent = new System.Windows.Forms.Button();
            this.btnRepairManagent = new System.Windows.Forms.Button();
            this.PanelCharge = new System.Windows.Forms.Panel();
            this.btnBillProofManagent = new System.Windows.Forms.Button();
            this.btnJieZhuanSettingManagent = new System.Windows.Forms.Button();
            this.btnJieZhuanReport = new System.Windows.Forms.Button();
            this.btnJieZhuanDetailManagent = new System.Windows.Forms.Button();
            this.btnJieZhuanMonthManagent = new System.Windows.Forms.Button();
            this.btnJieZhuanInComeManagent = new System.Windows.Forms.Button();
            this.btnInvoiceManagent = new System.Windows.Forms.Button();
            this.btnOtherManagent = new System.Windows.Forms.Button();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.BtnDepositManagent = new System.Windows.Forms.Button();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.btnChargingUpManagent = new System.Windows.Forms.Button();
            this.btnCashierManagent = new System.Windows.Forms.Button();
            this.PanelLease = new System.Windows.Forms.Panel();
            this.btnParkingLeaseReport = new System.Windows.Forms.Button();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.btnParkingItemManagent = new System.Windows.Forms.Button();
            this.btnParkingAreaManagent = new System.Windows.Forms.Button();
            this.btnParkChargeManagent = new System.Windows.Forms.Button();
            this.btnParkingLeaseListManagent = new System.Windows.Forms.Button();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.btnParkingLeaseManagent = new System.Windows.Forms.Button();
            this.PanelCharging = new System.Windows.Forms.Panel();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.btnImportReceivableManagent = new System.Windows.Forms.Button();
            this.ReceivableManagentProduceMeterBtn = new System.Windows.Forms.Button();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.btnReceivableManagent = new System.Windows.Forms.Button();
            this.ReceivableManagentProduceCycleBtn = new System.Windows.Forms.Button();
            this.btnDistributChargingManagent = new System.Windows.Forms.Button();
            this.PanelMeter = new System.Windows.Forms.Panel();
            this.btnHotMeterItemManagent = new System.Windows.Forms.Button();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.btnHotMeterManagent = new System.Windows.Forms.Button();
            this.btnPublicMeterItemManagent = new System.Windows.Forms.Button();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.btnPublicMeterManagent = new System.Windows.Forms.Button();
            this.btnRoomMeterItemManagent = new System.Windows.Forms.Button();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.btnRoomMeterManagent = new System.Windows.Forms.Button();
            this.PanelBasic = new System.Windows.Forms.Panel();
            this.btnRoomPicManagent = new System.Windows.Forms.Button();
            this.btnRoomLinkManagent = new System.Windows.Forms.Button();
            this.btnTenantReport = new System.Windows.Forms.Button();
            this.btnFamilyReport = new System.Windows.Forms.Button();
            this.btnRoomChargeDateReport = new System.Windows.Forms.Button();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.btnBasicinitManagent = new System.Windows.Forms.Button();
            this.btnChargingItemManagent = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnChargingDivide = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnRentManagent = new System.Windows.Forms.Button();
            this.btnRoomManagent = new System.Windows.Forms.Button();
            this.btnUnitManagent = new System.Windows.Forms.Button();
            this.btnFloorManagent = new System.Windows.Forms.Button();
            this.PanelWorkbench = new System.Windows.Forms.Panel();
            this.PanelHomeExtendBottom = new System.Windows.Forms.GroupBox();
            this.WebBrowserBottom = new System.Windows.Forms.WebBrowser();
            this.PanelHomeExtendRight = new System.Windows.Forms.GroupBox();
            this.WebBrowserRight = new System.Windows.Forms.WebBrowser();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.WbtnParkingLeaseManagent = new System.Windows.Forms.Button();
            this.WbtnReceivableManagent = new System.Windows.Forms.Button();
            this.WbtnRoomMeterManagent = new System.Windows.Forms.Button();
            this.WbtnRoomManagent = new System.Windows.Forms.Button();
            this.WBtnBusinessReport = new System.Windows.Forms.Button();
            this.WbtnCashierManagent = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.CmbSeleRoom = new System.Windows.Forms.ComboBox();
            this.BtnSele = new System.Windows.Forms.Button();
            this.LblRoomLiveArea = new System.Windows.Forms.Label();
            this.LblRoomBuildArea = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.LblOwnerParkBuyCount = new System.Windows.Forms.Label();
            this.LblSex = new System.Windows.Forms.Label();
            this.LblOwnerName = new System.Windows.Forms.Label();
            this.LblChargeDate = new System.Windows.Forms.Label();
            this.LblInDate = new System.Windows.Forms.Label();
            this.LblTel = new System.Windows.Forms.Label();
            this.LblRoomFloor = new System.Windows.Forms.Label();
            this.LblRoomCode = new System.Windows.Forms.Label();
            this.LblRoomEmpty = new System.Windows.Forms.Label();
            this.LblRoomSale = new System.Windows.Forms.Label();
            this.LblRoomType = new System.Windows.Forms.Label();
            this.LblChargeItem = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.cmbRoom = new System.Windows.Forms.ComboBox();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.cmbFloor = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.LblParkFreeCount = new System.Windows.Forms.Label();
            this.LblParkUnSaleCount = new System.Windows.Forms.Label();
            this.LblParkLeaseCount = new System.Windows.Forms.Label();
            this.LblParkSaleCount = new System.Windows.Forms.Label();
            this.LblParkCount = new System.Windows.Forms.Label();
            this.LblShopUnInCount = new System.Windows.Forms.Label();
            this.LblShopUnSaleCount = new System.Windows.Forms.Label();
            this.LblShopInCount = new System.Windows.Forms.Label();
            this.LblShopSaleCount = new System.Windows.Forms.Label();
            this.LblShopCount = new System.Windows.Forms.Label();
            this.LblRoomUnInCount = new System.Windows.Forms.Label();
            this.LblRoomUnSaleCount = new System.Windows.Forms.Label();
            this.LblRoomInCount = new System.Windows.Forms.Label();
            this.LblRoomSaleCount = new System.Windows.Forms.Label();
            this.LblRoomCount = new System.Windows.Forms.Label();
            this.LblCommunityTel = new System.Windows.Forms.Label();
            this.LblBillTag = new System.Windows.Forms.Label();
            this.LblHouseCount = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblComunityName2 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.关闭当前页ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关闭其他页ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.关闭全部ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelmenu = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toollabelVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toollabeldate = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblbanben = new System.Windows.Forms.Label();
            this.lblComunityName = new System.Windows.Forms.Label();
            this.lblusername = new System.Windows.Forms.Label();
            this.lblInfoEdit = new System.Windows.Forms.Label();
            this.lblRelogin = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.PBLogout = new System.Windows.Forms.PictureBox();
            this.PBEditPwd = new System.Windows.Forms.PictureBox();
            this.PBUser = new System.Windows.Forms.PictureBox();
            this.PBChange = new System.Windows.Forms.PictureBox();
            this.PBTitle = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.PanelHouseLease.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).BeginInit();
            this.PanelOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.PanelWechat.SuspendLayout();
            this.PanelSetting.SuspendLayout();
            this.PanelSettingExtend.SuspendLayout();
            this.PanelTools.SuspendLayout();
            this.PanelStockExtend.SuspendLayout();
            this.PanelReport.SuspendLayout();
            this.PanelReportExtend.SuspendLayout();
            this.PanelDaily.SuspendLayout();
            this.PanelCharge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            this.PanelLease.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
            this.PanelCharging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.PanelMeter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.PanelBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.PanelWorkbench.SuspendLayout();
            this.PanelHomeExtendBottom.SuspendLayout();
            this.PanelHomeExtendRight.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panelmenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBLogout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBEditPwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(6, 5, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1006, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.ItemSize = new System.Drawing.Size(80, 25);
            this.tabControl1.Location = new System.Drawing.Point(183, 83);
            this.tabControl1.MinimumSize = new System.Drawing.Size(825, 585);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(10, 3);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(825, 585);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl1.TabIndex = 2;
            this.tabControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseDown);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.PanelHouseLease);
            this.tabPage1.Controls.Add(this.PanelOperate);
            this.tabPage1.Controls.Add(this.PanelWechat);
            this.tabPage1.Controls.Add(this.PanelSetting);
            this.tabPage1.Controls.Add(this.PanelTools);
            this.tabPage1.Controls.Add(this.PanelReport);
            this.tabPage1.Controls.Add(this.PanelDaily);
            this.tabPage1.Controls.Add(this.PanelCharge);
            this.tabPage1.Controls.Add(this.PanelLease);
            this.tabPage1.Controls.Add(this.PanelCharging);
            this.tabPage1.Controls.Add(this.PanelMeter);
            this.tabPage1.Controls.Add(this.PanelBasic);
            this.tabPage1.Controls.Add(this.PanelWorkbench);
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(817, 552);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "工作台";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // PanelHouseLease
            // 
            this.PanelHouseLease.Controls.Add(this.btnHouseLeaseReport);
            this.PanelHouseLease.Controls.Add(this.pictureBox18);
            this.PanelHouseLease.Controls.Add(this.btnHouseLeaseContractManagent);
            this.PanelHouseLease.Controls.Add(this.btnHouseChargeManagent);
            this.PanelHouseLease.Controls.Add(this.btnHouseLeaseListManagent);
            this.PanelHouseLease.Controls.Add(this.pictureBox19);
            this.PanelHouseLease.Controls.Add(this.btnHouseLeaseManagent);
            this.PanelHouseLease.Location = new System.Drawing.Point(16, 12);
            this.PanelHouseLease.Name = "PanelHouseLease";
            this.PanelHouseLease.Size = new System.Drawing.Size(37, 40);
            this.PanelHouseLease.TabIndex = 40;
            this.PanelHouseLease.Visible = false;
            // 
            // btnHouseLeaseReport
            // 
            this.btnHouseLeaseReport.FlatAppearance.BorderSize = 0;
            this.btnHouseLeaseReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHouseLeaseReport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHouseLeaseReport.Image = global::PropertyMS.Properties.Resources.车位租售分析表;
            this.btnHouseLeaseReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnHouseLeaseReport.Location = new System.Drawing.Point(30, 440);
            this.btnHouseLeaseReport.Name = "btnHouseLeaseReport";
            this.btnHouseLeaseReport.Size = new System.Drawing.Size(110, 80);
            this.btnHouseLeaseReport.TabIndex = 39;
            this.btnHouseLeaseReport.Text = "房屋租赁分析";
            this.btnHouseLeaseReport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnHouseLeaseReport.UseVisualStyleBackColor = true;
            this.btnHouseLeaseReport.Click += new System.EventHandler(this.btnHouseLeaseReport_Click);
            // 
            // pictureBox18
            // 
            this.pictureBox18.Image = global::PropertyMS.Properties.Resources.箭头向下;
            this.pictureBox18.Location = new System.Drawing.Point(72, 101);
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.Size = new System.Drawing.Size(25, 60);
            this.pictureBox18.TabIndex = 38;
            this.pictureBox18.TabStop = false;
            // 
            // btnHouseLeaseContractManagent
            // 
            this.btnHouseLeaseContractManagent.FlatAppearance.BorderSize = 0;
            this.btnHouseLeaseContractManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHouseLeaseContractManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHouseLeaseContractManagent.Image = global::PropertyMS.Properties.Resources.房屋租赁合同;
            this.btnHouseLeaseContractManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnHouseLeaseContractManagent.Location = new System.Drawing.Point(30, 160);
            this.btnHouseLeaseContractManagent.Name = "btnHouseLeaseContractManagent";
            this.btnHouseLeaseContractManagent.Size = new System.Drawing.Size(110, 80);
            this.btnHouseLeaseContractManagent.TabIndex = 37;
            this.btnHouseLeaseContractManagent.Text = "房屋租赁合同";
            this.btnHouseLeaseContractManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnHouseLeaseContractManagent.UseVisualStyleBackColor = true;
            this.btnHouseLeaseContractManagent.Click += new System.EventHandler(this.btnHouseLeaseContractManagent_Click);
            // 
            // btnHouseChargeManagent
            // 
            this.btnHouseChargeManagent.FlatAppearance.BorderSize = 0;
            this.btnHouseChargeManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHouseChargeManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHouseChargeManagent.Image = global::PropertyMS.Properties.Resources.房屋租赁费用;
            this.btnHouseChargeManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnHouseChargeManagent.Location = new System.Drawing.Point(30, 300);
            this.btnHouseChargeManagent.Name = "btnHouseChargeManagent";
            this.btnHouseChargeManagent.Size = new System.Drawing.Size(110, 80);
            this.btnHouseChargeManagent.TabIndex = 36;
            this.btnHouseChargeManagent.Text = "租赁费用管理";
            this.btnHouseChargeManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnHouseChargeManagent.UseVisualStyleBackColor = true;
            this.btnHouseChargeManagent.Click += new System.EventHandler(this.btnHouseChargeManagent_Click);
            // 
            // btnHouseLeaseListManagent
            // 
            this.btnHouseLeaseListManagent.FlatAppearance.BorderSize = 0;
            this.btnHouseLeaseListManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHouseLeaseListManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHouseLeaseListManagent.Image = global::PropertyMS.Properties.Resources.车位租赁记录;
            this.btnHouseLeaseListManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnHouseLeaseListManagent.Location = new System.Drawing.Point(250, 20);
            this.btnHouseLeaseListManagent.Name = "btnHouseLeaseListManagent";
            this.btnHouseLeaseListManagent.Size = new System.Drawing.Size(110, 80);
            this.btnHouseLeaseListManagent.TabIndex = 27;
            this.btnHouseLeaseListManagent.Text = "房屋租赁记录";
            this.btnHouseLeaseListManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnHouseLeaseListManagent.UseVisualStyleBackColor = true;
            this.btnHouseLeaseListManagent.Click += new System.EventHandler(this.btnHouseLeaseListManagent_Click);
            // 
            // pictureBox19
            // 
            this.pictureBox19.Image = global::PropertyMS.Properties.Resources.箭头向右;
            this.pictureBox19.Location = new System.Drawing.Point(151, 46);
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.Size = new System.Drawing.Size(90, 25);
            this.pictureBox19.TabIndex = 26;
            this.pictureBox19.TabStop = false;
            // 
            // btnHouseLeaseManagent
            // 
            this.btnHouseLeaseManagent.FlatAppearance.BorderSize = 0;
            this.btnHouseLeaseManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHouseLeaseManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHouseLeaseManagent.Image = global::PropertyMS.Properties.Resources.房屋租赁;
            this.btnHouseLeaseManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnHouseLeaseManagent.Location = new System.Drawing.Point(30, 20);
            this.btnHouseLeaseManagent.Name = "btnHouseLeaseManagent";
            this.btnHouseLeaseManagent.Size = new System.Drawing.Size(110, 80);
            this.btnHouseLeaseManagent.TabIndex = 24;
            this.btnHouseLeaseManagent.Text = "房屋租赁";
            this.btnHouseLeaseManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnHouseLeaseManagent.UseVisualStyleBackColor = true;
            this.btnHouseLeaseManagent.Click += new System.EventHandler(this.btnHouseLeaseManagent_Click);
            // 
            // PanelOperate
            // 
            this.PanelOperate.Controls.Add(this.pictureBox17);
            this.PanelOperate.Controls.Add(this.pictureBox7);
            this.PanelOperate.Controls.Add(this.BtnChargeOutManagent);
            this.PanelOperate.Controls.Add(this.BtnOutFeeManagent);
            this.PanelOperate.Controls.Add(this.BtnOperateBalanceReport);
            this.PanelOperate.Controls.Add(this.BtnOperateFeeReport);
            this.PanelOperate.Controls.Add(this.BtnOperateFeeManagent);
            this.PanelOperate.Location = new System.Drawing.Point(767, 407);
            this.PanelOperate.Name = "PanelOperate";
            this.PanelOperate.Size = new System.Drawing.Size(38, 44);
            this.PanelOperate.TabIndex = 52;
            this.PanelOperate.Visible = false;
            // 
            // pictureBox17
            // 
            this.pictureBox17.Image = global::PropertyMS.Properties.Resources.箭头向下;
            this.pictureBox17.Location = new System.Drawing.Point(72, 100);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.Size = new System.Drawing.Size(25, 60);
            this.pictureBox17.TabIndex = 37;
            this.pictureBox17.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::PropertyMS.Properties.Resources.箭头向右;
            this.pictureBox7.Location = new System.Drawing.Point(153, 319);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(90, 25);
            this.pictureBox7.TabIndex = 36;
            this.pictureBox7.TabStop = false;
            // 
            // BtnChargeOutManagent
            // 
            this.BtnChargeOutManagent.FlatAppearance.BorderSize = 0;
            this.BtnChargeOutManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnChargeOutManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnChargeOutManagent.Image = global::PropertyMS.Properties.Resources.收支费用关联;
            this.BtnChargeOutManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnChargeOutManagent.Location = new System.Drawing.Point(250, 300);
            this.BtnChargeOutManagent.Name = "BtnChargeOutManagent";
            this.BtnChargeOutManagent.Size = new System.Drawing.Size(110, 80);
            this.BtnChargeOutManagent.TabIndex = 35;
            this.BtnChargeOutManagent.Text = " 收支费用关联";
            this.BtnChargeOutManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnChargeOutManagent.UseVisualStyleBackColor = true;
            this.BtnChargeOutManagent.Click += new System.EventHandler(this.BtnChargeOutManagent_Click);
            // 
            // BtnOutFeeManagent
            // 
            this.BtnOutFeeManagent.FlatAppearance.BorderSize = 0;
            this.BtnOutFeeManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnOutFeeManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOutFeeManagent.Image = global::PropertyMS.Properties.Resources.收费项目;
            this.BtnOutFeeManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnOutFeeManagent.Location = new System.Drawing.Point(30, 300);
            this.BtnOutFeeManagent.Name = "BtnOutFeeManagent";
            this.BtnOutFeeManagent.Size = new System.Drawing.Size(110, 80);
            this.BtnOutFeeManagent.TabIndex = 34;
            this.BtnOutFeeManagent.Text = " 支出费用管理";
            this.BtnOutFeeManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnOutFeeManagent.UseVisualStyleBackColor = true;
            this.BtnOutFeeManagent.Click += new System.EventHandler(this.BtnOutFeeManagent_Click);
            // 
            // BtnOperateBalanceReport
            // 
            this.BtnOperateBalanceReport.FlatAppearance.BorderSize = 0;
            this.BtnOperateBalanceReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnOperateBalanceReport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOperateBalanceReport.Image = global::PropertyMS.Properties.Resources.收支余额表;
            this.BtnOperateBalanceReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnOperateBalanceReport.Location = new System.Drawing.Point(250, 160);
            this.BtnOperateBalanceReport.Name = "BtnOperateBalanceReport";
            this.BtnOperateBalanceReport.Size = new System.Drawing.Size(110, 80);
            this.BtnOperateBalanceReport.TabIndex = 33;
            this.BtnOperateBalanceReport.Text = "运营收支分析";
            this.BtnOperateBalanceReport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.BtnOperateBalanceReport, "汇总指定月份内各项费用的结算金额、合计金额");
            this.BtnOperateBalanceReport.UseVisualStyleBackColor = true;
            this.BtnOperateBalanceReport.Click += new System.EventHandler(this.BtnOperateBalanceReport_Click);
            // 
            // BtnOperateFeeReport
            // 
            this.BtnOperateFeeReport.FlatAppearance.BorderSize = 0;
            this.BtnOperateFeeReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnOperateFeeReport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOperateFeeReport.Image = global::PropertyMS.Properties.Resources.费用支出汇总;
            this.BtnOperateFeeReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnOperateFeeReport.Location = new System.Drawing.Point(30, 160);
            this.BtnOperateFeeReport.Name = "BtnOperateFeeReport";
            this.BtnOperateFeeReport.Size = new System.Drawing.Size(110, 80);
            this.BtnOperateFeeReport.TabIndex = 32;
            this.BtnOperateFeeReport.Text = "运营支出汇总";
            this.BtnOperateFeeReport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.BtnOperateFeeReport, "汇总指定月份内各项费用的结算金额、合计金额");
            this.BtnOperateFeeReport.UseVisualStyleBackColor = true;
            this.BtnOperateFeeReport.Click += new System.EventHandler(this.BtnOperateFeeReport_Click);
            // 
            // BtnOperateFeeManagent
            // 
            this.BtnOperateFeeManagent.FlatAppearance.BorderSize = 0;
            this.BtnOperateFeeManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnOperateFeeManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOperateFeeManagent.Image = global::PropertyMS.Properties.Resources.营业报表;
            this.BtnOperateFeeManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnOperateFeeManagent.Location = new System.Drawing.Point(30, 20);
            this.BtnOperateFeeManagent.Name = "BtnOperateFeeManagent";
            this.BtnOperateFeeManagent.Size = new System.Drawing.Size(110, 80);
            this.BtnOperateFeeManagent.TabIndex = 31;
            this.BtnOperateFeeManagent.Text = " 运营支出录入";
            this.BtnOperateFeeManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.BtnOperateFeeManagent, "汇总查询指定时间段内各项费用的收费金额");
            this.BtnOperateFeeManagent.UseVisualStyleBackColor = true;
            this.BtnOperateFeeManagent.Click += new System.EventHandler(this.BtnOperateFeeManagent_Click);
            // 
            // PanelWechat
            // 
            this.PanelWechat.Controls.Add(this.btnRoomBindManagent);
            this.PanelWechat.Controls.Add(this.btnComplaintProposalManagent);
            this.PanelWechat.Controls.Add(this.btnWechatServeInfoManagent);
            this.PanelWechat.Controls.Add(this.btnWechatServeTypeManagent);
            this.PanelWechat.Controls.Add(this.btnWechatLoginRecordManagent);
            this.PanelWechat.Controls.Add(this.btnWechatSettingManagent);
            this.PanelWechat.Controls.Add(this.btnWechatRecordManagent);
            this.PanelWechat.Controls.Add(this.btnWechatSendManagent);
            this.PanelWechat.Controls.Add(this.btnWechatRoomBindManagent);
            this.PanelWechat.Controls.Add(this.btnWechatRepairerManagent);
            this.PanelWechat.Controls.Add(this.btnWechatRoomManagent);
            this.PanelWechat.Controls.Add(this.btnWechatUserManagent);
            this.PanelWechat.Controls.Add(this.btnWechatPropertyCardManagent);
            this.PanelWechat.Controls.Add(this.btnWechatNoticeManagent);
            this.PanelWechat.Controls.Add(this.btnWechatPicManagent);
            this.PanelWechat.Location = new System.Drawing.Point(765, 279);
            this.PanelWechat.Name = "PanelWechat";
            this.PanelWechat.Size = new System.Drawing.Size(40, 36);
            this.PanelWechat.TabIndex = 10;
            this.PanelWechat.Visible = false;
            // 
            // btnRoomBindManagent
            // 
            this.btnRoomBindManagent.FlatAppearance.BorderSize = 0;
            this.btnRoomBindManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRoomBindManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRoomBindManagent.Image = global::PropertyMS.Properties.Resources.角色权限;
            this.btnRoomBindManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRoomBindManagent.Location = new System.Drawing.Point(250, 440);
            this.btnRoomBindManagent.Name = "btnRoomBindManagent";
            this.btnRoomBindManagent.Size = new System.Drawing.Size(110, 80);
            this.btnRoomBindManagent.TabIndex = 49;
            this.btnRoomBindManagent.Text = "业主绑定密钥";
            this.btnRoomBindManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRoomBindManagent.UseVisualStyleBackColor = true;
            this.btnRoomBindManagent.Click += new System.EventHandler(this.btnRoomBindManagent_Click);
            // 
            // btnComplaintProposalManagent
            // 
            this.btnComplaintProposalManagent.FlatAppearance.BorderSize = 0;
            this.btnComplaintProposalManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnComplaintProposalManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnComplaintProposalManagent.Image = global::PropertyMS.Properties.Resources.投诉建议;
            this.btnComplaintProposalManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnComplaintProposalManagent.Location = new System.Drawing.Point(690, 20);
            this.btnComplaintProposalManagent.Name = "btnComplaintProposalManagent";
            this.btnComplaintProposalManagent.Size = new System.Drawing.Size(110, 80);
            this.btnComplaintProposalManagent.TabIndex = 48;
            this.btnComplaintProposalManagent.Text = "投诉建议";
            this.btnComplaintProposalManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnComplaintProposalManagent.UseVisualStyleBackColor = true;
            this.btnComplaintProposalManagent.Click += new System.EventHandler(this.btnComplaintProposalManagent_Click);
            // 
            // btnWechatServeInfoManagent
            // 
            this.btnWechatServeInfoManagent.FlatAppearance.BorderSize = 0;
            this.btnWechatServeInfoManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWechatServeInfoManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWechatServeInfoManagent.Image = global::PropertyMS.Properties.Resources.便民服务;
            this.btnWechatServeInfoManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnWechatServeInfoManagent.Location = new System.Drawing.Point(250, 300);
            this.btnWechatServeInfoManagent.Name = "btnWechatServeInfoManagent";
            this.btnWechatServeInfoManagent.Size = new System.Drawing.Size(110, 80);
            this.btnWechatServeInfoManagent.TabIndex = 47;
            this.btnWechatServeInfoManagent.Text = "便民服务管理";
            this.btnWechatServeInfoManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnWechatServeInfoManagent, "业主、物业管理人员通过微信端登录的历史记录");
            this.btnWechatServeInfoManagent.UseVisualStyleBackColor = true;
            this.btnWechatServeInfoManagent.Click += new System.EventHandler(this.btnWechatServeInfoManagent_Click);
            // 
            // btnWechatServeTypeManagent
            // 
            this.btnWechatServeTypeManagent.FlatAppearance.BorderSize = 0;
            this.btnWechatServeTypeManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWechatServeTypeManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWechatServeTypeManagent.Image = global::PropertyMS.Properties.Resources.便民服务分类;
            this.btnWechatServeTypeManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnWechatServeTypeManagent.Location = new System.Drawing.Point(30, 300);
            this.btnWechatServeTypeManagent.Name = "btnWechatServeTypeManagent";
            this.btnWechatServeTypeManagent.Size = new System.Drawing.Size(110, 80);
            this.btnWechatServeTypeManagent.TabIndex = 46;
            this.btnWechatServeTypeManagent.Text = " 便民服务分类";
            this.btnWechatServeTypeManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnWechatServeTypeManagent.UseVisualStyleBackColor = true;
            this.btnWechatServeTypeManagent.Click += new System.EventHandler(this.btnWechatServeTypeManagent_Click);
            // 
            // btnWechatLoginRecordManagent
            // 
            this.btnWechatLoginRecordManagent.FlatAppearance.BorderSize = 0;
            this.btnWechatLoginRecordManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWechatLoginRecordManagent.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWechatLoginRecordManagent.Image = global::PropertyMS.Properties.Resources.通知记录;
            this.btnWechatLoginRecordManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnWechatLoginRecordManagent.Location = new System.Drawing.Point(605, 395);
            this.btnWechatLoginRecordManagent.Name = "btnWechatLoginRecordManagent";
            this.btnWechatLoginRecordManagent.Size = new System.Drawing.Size(110, 80);
            this.btnWechatLoginRecordManagent.TabIndex = 45;
            this.btnWechatLoginRecordManagent.Text = "微端登录记录";
            this.btnWechatLoginRecordManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnWechatLoginRecordManagent, "业主、物业管理人员通过微信端登录的历史记录");
            this.btnWechatLoginRecordManagent.UseVisualStyleBackColor = true;
            this.btnWechatLoginRecordManagent.Visible = false;
            this.btnWechatLoginRecordManagent.Click += new System.EventHandler(this.btnWechatLoginRecordManagent_Click);
            // 
            // btnWechatSettingManagent
            // 
            this.btnWechatSettingManagent.FlatAppearance.BorderSize = 0;
            this.btnWechatSettingManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWechatSettingManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWechatSettingManagent.Image = global::PropertyMS.Properties.Resources.参数设置;
            this.btnWechatSettingManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnWechatSettingManagent.Location = new System.Drawing.Point(30, 440);
            this.btnWechatSettingManagent.Name = "btnWechatSettingManagent";
            this.btnWechatSettingManagent.Size = new System.Drawing.Size(110, 80);
            this.btnWechatSettingManagent.TabIndex = 44;
            this.btnWechatSettingManagent.Text = "微信配置";
            this.btnWechatSettingManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnWechatSettingManagent.UseVisualStyleBackColor = true;
            this.btnWechatSettingManagent.Click += new System.EventHandler(this.btnWechatSettingManagent_Click);
            // 
            // btnWechatRecordManagent
            // 
            this.btnWechatRecordManagent.FlatAppearance.BorderSize = 0;
            this.btnWechatRecordManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWechatRecordManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWechatRecordManagent.Image = global::PropertyMS.Properties.Resources.通知记录;
            this.btnWechatRecordManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnWechatRecordManagent.Location = new System.Drawing.Point(690, 300);
            this.btnWechatRecordManagent.Name = "btnWechatRecordManagent";
            this.btnWechatRecordManagent.Size = new System.Drawing.Size(110, 80);
            this.btnWechatRecordManagent.TabIndex = 43;
            this.btnWechatRecordManagent.Text = "通知记录";
            this.btnWechatRecordManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnWechatRecordManagent.UseVisualStyleBackColor = true;
            this.btnWechatRecordManagent.Click += new System.EventHandler(this.btnWechatRecordManagent_Click);
            // 
            // btnWechatSendManagent
            // 
            this.btnWechatSendManagent.FlatAppearance.BorderSize = 0;
            this.btnWechatSendManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWechatSendManagent.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWechatSendManagent.Image = global::PropertyMS.Properties.Resources.通知推送;
            this.btnWechatSendManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnWechatSendManagent.Location = new System.Drawing.Point(470, 300);
            this.btnWechatSendManagent.Name = "btnWechatSendManagent";
            this.btnWechatSendManagent.Size = new System.Drawing.Size(110, 80);
            this.btnWechatSendManagent.TabIndex = 42;
            this.btnWechatSendManagent.Text = "通知推送";
            this.btnWechatSendManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnWechatSendManagent.UseVisualStyleBackColor = true;
            this.btnWechatSendManagent.Click += new System.EventHandler(this.btnWechatSendManagent_Click);
            // 
            // btnWechatRoomBindManagent
            // 
            this.btnWechatRoomBindManagent.FlatAppearance.BorderSize = 0;
            this.btnWechatRoomBindManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWechatRoomBindManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWechatRoomBindManagent.Image = global::PropertyMS.Properties.Resources.业主绑定统计;
            this.btnWechatRoomBindManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnWechatRoomBindManagent.Location = new System.Drawing.Point(690, 160);
            this.btnWechatRoomBindManagent.Name = "btnWechatRoomBindManagent";
            this.btnWechatRoomBindManagent.Size = new System.Drawing.Size(110, 80);
            this.btnWechatRoomBindManagent.TabIndex = 41;
            this.btnWechatRoomBindManagent.Text = "业主绑定统计";
            this.btnWechatRoomBindManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnWechatRoomBindManagent.UseVisualStyleBackColor = true;
            this.btnWechatRoomBindManagent.Click += new System.EventHandler(this.btnWechatRoomBindManagent_Click);
            // 
            // btnWechatRepairerManagent
            // 
            this.btnWechatRepairerManagent.FlatAppearance.BorderSize = 0;
            this.btnWechatRepairerManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWechatRepairerManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWechatRepairerManagent.Image = global::PropertyMS.Properties.Resources.维修人员绑定;
            this.btnWechatRepairerManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnWechatRepairerManagent.Location = new System.Drawing.Point(250, 160);
            this.btnWechatRepairerManagent.Name = "btnWechatRepairerManagent";
            this.btnWechatRepairerManagent.Size = new System.Drawing.Size(110, 80);
            this.btnWechatRepairerManagent.TabIndex = 40;
            this.btnWechatRepairerManagent.Text = "维修人员绑定";
            this.btnWechatRepairerManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnWechatRepairerManagent.UseVisualStyleBackColor = true;
            this.btnWechatRepairerManagent.Click += new System.EventHandler(this.btnWechatRepairerManagent_Click);
            // 
            // btnWechatRoomManagent
            // 
            this.btnWechatRoomManagent.FlatAppearance.BorderSize = 0;
            this.btnWechatRoomManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWechatRoomManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWechatRoomManagent.Image = global::PropertyMS.Properties.Resources.业主房间绑定;
            this.btnWechatRoomManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnWechatRoomManagent.Location = new System.Drawing.Point(470, 160);
            this.btnWechatRoomManagent.Name = "btnWechatRoomManagent";
            this.btnWechatRoomManagent.Size = new System.Drawing.Size(110, 80);
            this.btnWechatRoomManagent.TabIndex = 39;
            this.btnWechatRoomManagent.Text = "业主房间绑定";
            this.btnWechatRoomManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnWechatRoomManagent.UseVisualStyleBackColor = true;
            this.btnWechatRoomManagent.Click += new System.EventHandler(this.btnWechatRoomManagent_Click);
            // 
            // btnWechatUserManagent
            // 
            this.btnWechatUserManagent.FlatAppearance.BorderSize = 0;
            this.btnWechatUserManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWechatUserManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWechatUserManagent.Image = global::PropertyMS.Properties.Resources.物业账号绑定;
            this.btnWechatUserManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnWechatUserManagent.Location = new System.Drawing.Point(30, 160);
            this.btnWechatUserManagent.Name = "btnWechatUserManagent";
            this.btnWechatUserManagent.Size = new System.Drawing.Size(110, 80);
            this.btnWechatUserManagent.TabIndex = 38;
            this.btnWechatUserManagent.Text = "物业账号绑定";
            this.btnWechatUserManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnWechatUserManagent.UseVisualStyleBackColor = true;
            this.btnWechatUserManagent.Click += new System.EventHandler(this.btnWechatUserManagent_Click);
            // 
            // btnWechatPropertyCardManagent
            // 
            this.btnWechatPropertyCardManagent.FlatAppearance.BorderSize = 0;
            this.btnWechatPropertyCardManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWechatPropertyCardManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWechatPropertyCardManagent.Image = global::PropertyMS.Properties.Resources.物业名片;
            this.btnWechatPropertyCardManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnWechatPropertyCardManagent.Location = new System.Drawing.Point(470, 20);
            this.btnWechatPropertyCardManagent.Name = "btnWechatPropertyCardManagent";
            this.btnWechatPropertyCardManagent.Size = new System.Drawing.Size(110, 80);
            this.btnWechatPropertyCardManagent.TabIndex = 37;
            this.btnWechatPropertyCardManagent.Text = " 物业名片";
            this.btnWechatPropertyCardManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnWechatPropertyCardManagent.UseVisualStyleBackColor = true;
            this.btnWechatPropertyCardManagent.Click += new System.EventHandler(this.btnWechatPropertyCardManagent_Click);
            // 
            // btnWechatNoticeManagent
            // 
            this.btnWechatNoticeManagent.FlatAppearance.BorderSize = 0;
            this.btnWechatNoticeManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWechatNoticeManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWechatNoticeManagent.Image = global::PropertyMS.Properties.Resources.小区公告;
            this.btnWechatNoticeManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnWechatNoticeManagent.Location = new System.Drawing.Point(250, 20);
            this.btnWechatNoticeManagent.Name = "btnWechatNoticeManagent";
            this.btnWechatNoticeManagent.Size = new System.Drawing.Size(110, 80);
            this.btnWechatNoticeManagent.TabIndex = 36;
            this.btnWechatNoticeManagent.Text = "小区公告";
            this.btnWechatNoticeManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnWechatNoticeManagent.UseVisualStyleBackColor = true;
            this.btnWechatNoticeManagent.Click += new System.EventHandler(this.btnWechatNoticeManagent_Click);
            // 
            // btnWechatPicManagent
            // 
            this.btnWechatPicManagent.FlatAppearance.BorderSize = 0;
            this.btnWechatPicManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWechatPicManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWechatPicManagent.Image = global::PropertyMS.Properties.Resources.微信轮播图;
            this.btnWechatPicManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnWechatPicManagent.Location = new System.Drawing.Point(30, 20);
            this.btnWechatPicManagent.Name = "btnWechatPicManagent";
            this.btnWechatPicManagent.Size = new System.Drawing.Size(110, 80);
            this.btnWechatPicManagent.TabIndex = 35;
            this.btnWechatPicManagent.Text = " 微端轮播图";
            this.btnWechatPicManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnWechatPicManagent.UseVisualStyleBackColor = true;
            this.btnWechatPicManagent.Click += new System.EventHandler(this.btnWechatPicManagent_Click);
            // 
            // PanelSetting
            // 
            this.PanelSetting.Controls.Add(this.PanelSettingExtend);
            this.PanelSetting.Controls.Add(this.btnPayCodeManagent);
            this.PanelSetting.Controls.Add(this.btnLogManagent);
            this.PanelSetting.Controls.Add(this.btnMeterTuiTagManagent);
            this.PanelSetting.Controls.Add(this.btnRepairType);
            this.PanelSetting.Controls.Add(this.btnLoginRecordManagent);
            this.PanelSetting.Controls.Add(this.btnBillDateManagent);
            this.PanelSetting.Controls.Add(this.btnPrintDesignManagent);
            this.PanelSetting.Controls.Add(this.btnChargingType);
            this.PanelSetting.Controls.Add(this.btnCommunityManagent);
            this.PanelSetting.Controls.Add(this.btnMenuButtonManagent);
            this.PanelSetting.Controls.Add(this.btnReceiveMoneyManagent);
            this.PanelSetting.Controls.Add(this.btnAboutSYSManagent);
            this.PanelSetting.Controls.Add(this.btnBackUpManagent);
            this.PanelSetting.Controls.Add(this.btnReceiveSetManagent);
            this.PanelSetting.Controls.Add(this.btnRoleManagent);
            this.PanelSetting.Controls.Add(this.btnUserInfoManagent);
            this.PanelSetting.Location = new System.Drawing.Point(767, 517);
            this.PanelSetting.Name = "PanelSetting";
            this.PanelSetting.Size = new System.Drawing.Size(40, 14);
            this.PanelSetting.TabIndex = 9;
            this.PanelSetting.Visible = false;
            this.PanelSetting.SizeChanged += new System.EventHandler(this.PanelSetting_SizeChanged);
            // 
            // PanelSettingExtend
            // 
            this.PanelSettingExtend.Controls.Add(this.BtnKingdeeLinkSetting);
            this.PanelSettingExtend.ForeColor = System.Drawing.Color.DarkGray;
            this.PanelSettingExtend.Location = new System.Drawing.Point(305, 18);
            this.PanelSettingExtend.Name = "PanelSettingExtend";
            this.PanelSettingExtend.Size = new System.Drawing.Size(150, 397);
            this.PanelSettingExtend.TabIndex = 57;
            this.PanelSettingExtend.TabStop = false;
            this.PanelSettingExtend.Text = "扩展设置";
            // 
            // BtnKingdeeLinkSetting
            // 
            this.BtnKingdeeLinkSetting.FlatAppearance.BorderSize = 0;
            this.BtnKingdeeLinkSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnKingdeeLinkSetting.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnKingdeeLinkSetting.ForeColor = System.Drawing.Color.DimGray;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
