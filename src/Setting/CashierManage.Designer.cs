namespace PropertyMS.Setting
{
    partial class CashierManage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashierManage));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PanelCmb = new System.Windows.Forms.Panel();
            this.cmbFloor = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.cmbRoom = new System.Windows.Forms.ComboBox();
            this.BtnParkFee = new System.Windows.Forms.Button();
            this.PanelSele = new System.Windows.Forms.Panel();
            this.TxtSele = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BtnCycle = new System.Windows.Forms.Button();
            this.BtnOutDeposit = new System.Windows.Forms.Button();
            this.BtnInDeposit = new System.Windows.Forms.Button();
            this.BtnReCharge = new System.Windows.Forms.Button();
            this.BtnTem = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.GBDetail = new System.Windows.Forms.GroupBox();
            this.PanelLinkRoom = new System.Windows.Forms.Panel();
            this.LblVisit = new System.Windows.Forms.Label();
            this.LblLinkName = new System.Windows.Forms.Label();
            this.TreeCommunity = new System.Windows.Forms.TreeView();
            this.BtnDelete = new System.Windows.Forms.Button();
            this.BtnNextRound = new System.Windows.Forms.Button();
            this.BtnSupplyFee = new System.Windows.Forms.Button();
            this.CkLateFee = new System.Windows.Forms.CheckBox();
            this.CkMergeDetail = new System.Windows.Forms.CheckBox();
            this.BtnDown = new System.Windows.Forms.Button();
            this.BtnRate = new System.Windows.Forms.Button();
            this.TxtRate = new System.Windows.Forms.TextBox();
            this.BtnDiscount = new System.Windows.Forms.Button();
            this.TxtDiscount = new System.Windows.Forms.TextBox();
            this.BtnUp = new System.Windows.Forms.Button();
            this.BtnBalanceBill = new System.Windows.Forms.Button();
            this.BtnBill = new System.Windows.Forms.Button();
            this.dtgv = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.挂起ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.解挂ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChkSeleCmb = new System.Windows.Forms.CheckBox();
            this.BtnCodePay = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LblRoom = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.BtnSave = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.LblReceivableCount = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbl1 = new System.Windows.Forms.Label();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.cmbType1 = new System.Windows.Forms.ComboBox();
            this.LblMark = new System.Windows.Forms.Label();
            this.TxtMark = new System.Windows.Forms.TextBox();
            this.TxtMoney1 = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmbType2 = new System.Windows.Forms.ComboBox();
            this.LblLink = new System.Windows.Forms.Label();
            this.TxtMoney2 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.LblAmountCount = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LbRoom = new System.Windows.Forms.ListBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.删除toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.调整止码toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox1.SuspendLayout();
            this.PanelCmb.SuspendLayout();
            this.PanelSele.SuspendLayout();
            this.GBDetail.SuspendLayout();
            this.PanelLinkRoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgv)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.PanelCmb);
            this.groupBox1.Controls.Add(this.BtnParkFee);
            this.groupBox1.Controls.Add(this.PanelSele);
            this.groupBox1.Controls.Add(this.BtnCycle);
            this.groupBox1.Controls.Add(this.BtnOutDeposit);
            this.groupBox1.Controls.Add(this.BtnInDeposit);
            this.groupBox1.Controls.Add(this.BtnReCharge);
            this.groupBox1.Controls.Add(this.BtnTem);
            this.groupBox1.Controls.Add(this.btnclose);
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox1.Size = new System.Drawing.Size(815, 50);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // PanelCmb
            // 
            this.PanelCmb.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.PanelCmb.Controls.Add(this.cmbFloor);
            this.PanelCmb.Controls.Add(this.label3);
            this.PanelCmb.Controls.Add(this.cmbUnit);
            this.PanelCmb.Controls.Add(this.cmbRoom);
            this.PanelCmb.Location = new System.Drawing.Point(439, 12);
            this.PanelCmb.Name = "PanelCmb";
            this.PanelCmb.Size = new System.Drawing.Size(330, 35);
            this.PanelCmb.TabIndex = 61;
            this.PanelCmb.Visible = false;
            // 
            // cmbFloor
            // 
            this.cmbFloor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFloor.DropDownWidth = 140;
            this.cmbFloor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbFloor.ForeColor = System.Drawing.Color.Black;
            this.cmbFloor.FormattingEnabled = true;
            this.cmbFloor.Location = new System.Drawing.Point(77, 5);
            this.cmbFloor.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cmbFloor.Name = "cmbFloor";
            this.cmbFloor.Size = new System.Drawing.Size(77, 25);
            this.cmbFloor.TabIndex = 34;
            this.cmbFloor.SelectedIndexChanged += new System.EventHandler(this.cmbFloor_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(4, 8);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 57;
            this.label3.Text = "房间查询：";
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.DropDownWidth = 140;
            this.cmbUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbUnit.ForeColor = System.Drawing.Color.Black;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Location = new System.Drawing.Point(159, 5);
            this.cmbUnit.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(77, 25);
            this.cmbUnit.TabIndex = 35;
            this.cmbUnit.SelectedIndexChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
            // 
            // cmbRoom
            // 
            this.cmbRoom.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbRoom.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbRoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRoom.DropDownWidth = 160;
            this.cmbRoom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbRoom.ForeColor = System.Drawing.Color.Black;
            this.cmbRoom.FormattingEnabled = true;
            this.cmbRoom.Location = new System.Drawing.Point(240, 5);
            this.cmbRoom.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cmbRoom.Name = "cmbRoom";
            this.cmbRoom.Size = new System.Drawing.Size(85, 25);
            this.cmbRoom.TabIndex = 36;
            this.cmbRoom.SelectedIndexChanged += new System.EventHandler(this.cmbRoom_SelectedIndexChanged);
            // 
            // BtnParkFee
            // 
            this.BtnParkFee.Enabled = false;
            this.BtnParkFee.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnParkFee.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnParkFee.Location = new System.Drawing.Point(361, 17);
            this.BtnParkFee.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnParkFee.Name = "BtnParkFee";
            this.BtnParkFee.Size = new System.Drawing.Size(59, 27);
            this.BtnParkFee.TabIndex = 45;
            this.BtnParkFee.Text = "车位费";
            this.BtnParkFee.UseVisualStyleBackColor = true;
            this.BtnParkFee.Click += new System.EventHandler(this.BtnParkFee_Click);
            // 
            // PanelSele
            // 
            this.PanelSele.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelSele.Controls.Add(this.TxtSele);
            this.PanelSele.Controls.Add(this.label2);
            this.PanelSele.Location = new System.Drawing.Point(485, 12);
            this.PanelSele.Name = "PanelSele";
            this.PanelSele.Size = new System.Drawing.Size(323, 35);
            this.PanelSele.TabIndex = 60;
            // 
            // TxtSele
            // 
            this.TxtSele.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtSele.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtSele.Location = new System.Drawing.Point(76, 5);
            this.TxtSele.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TxtSele.Name = "TxtSele";
            this.TxtSele.Size = new System.Drawing.Size(245, 25);
            this.TxtSele.TabIndex = 49;
            this.TxtSele.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSele_KeyPress);
            this.TxtSele.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtSele_KeyUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(4, 8);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 56;
            this.label2.Text = "房间查询：";
            // 
            // BtnCycle
            // 
            this.BtnCycle.Enabled = false;
            this.BtnCycle.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnCycle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnCycle.Location = new System.Drawing.Point(5, 17);
            this.BtnCycle.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnCycle.Name = "BtnCycle";
            this.BtnCycle.Size = new System.Drawing.Size(73, 27);
            this.BtnCycle.TabIndex = 43;
            this.BtnCycle.Text = "周期费用";
            this.BtnCycle.UseVisualStyleBackColor = true;
            this.BtnCycle.Click += new System.EventHandler(this.BtnCycle_Click);
            // 
            // BtnOutDeposit
            // 
            this.BtnOutDeposit.Enabled = false;
            this.BtnOutDeposit.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOutDeposit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnOutDeposit.Location = new System.Drawing.Point(301, 17);
            this.BtnOutDeposit.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnOutDeposit.Name = "BtnOutDeposit";
            this.BtnOutDeposit.Size = new System.Drawing.Size(59, 27);
            this.BtnOutDeposit.TabIndex = 41;
            this.BtnOutDeposit.Text = "退押金";
            this.BtnOutDeposit.UseVisualStyleBackColor = true;
            this.BtnOutDeposit.Click += new System.EventHandler(this.BtnOutDeposit_Click);
            // 
            // BtnInDeposit
            // 
            this.BtnInDeposit.Enabled = false;
            this.BtnInDeposit.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnInDeposit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnInDeposit.Location = new System.Drawing.Point(241, 17);
            this.BtnInDeposit.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnInDeposit.Name = "BtnInDeposit";
            this.BtnInDeposit.Size = new System.Drawing.Size(59, 27);
            this.BtnInDeposit.TabIndex = 40;
            this.BtnInDeposit.Text = "收押金";
            this.BtnInDeposit.UseVisualStyleBackColor = true;
            this.BtnInDeposit.Click += new System.EventHandler(this.BtnInDeposit_Click);
            // 
            // BtnReCharge
            // 
            this.BtnReCharge.Enabled = false;
            this.BtnReCharge.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnReCharge.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnReCharge.Location = new System.Drawing.Point(153, 17);
            this.BtnReCharge.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnReCharge.Name = "BtnReCharge";
            this.BtnReCharge.Size = new System.Drawing.Size(87, 27);
            this.BtnReCharge.TabIndex = 39;
            this.BtnReCharge.Text = "水电卡充值";
            this.BtnReCharge.UseVisualStyleBackColor = true;
            this.BtnReCharge.Click += new System.EventHandler(this.BtnReCharge_Click);
            // 
            // BtnTem
            // 
            this.BtnTem.Enabled = false;
            this.BtnTem.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnTem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnTem.Location = new System.Drawing.Point(79, 17);
            this.BtnTem.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnTem.Name = "BtnTem";
            this.BtnTem.Size = new System.Drawing.Size(73, 27);
            this.BtnTem.TabIndex = 38;
            this.BtnTem.Text = "临时费用";
            this.BtnTem.UseVisualStyleBackColor = true;
            this.BtnTem.Click += new System.EventHandler(this.BtnTem_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(421, 17);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 62;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // GBDetail
            // 
            this.GBDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GBDetail.Controls.Add(this.PanelLinkRoom);
            this.GBDetail.Controls.Add(this.BtnDelete);
            this.GBDetail.Controls.Add(this.BtnNextRound);
            this.GBDetail.Controls.Add(this.BtnSupplyFee);
            this.GBDetail.Controls.Add(this.CkLateFee);
            this.GBDetail.Controls.Add(this.CkMergeDetail);
            this.GBDetail.Controls.Add(this.BtnDown);
            this.GBDetail.Controls.Add(this.BtnRate);
            this.GBDetail.Controls.Add(this.TxtRate);
            this.GBDetail.Controls.Add(this.BtnDiscount);
            this.GBDetail.Controls.Add(this.TxtDiscount);
            this.GBDetail.Controls.Add(this.BtnUp);
            this.GBDetail.Controls.Add(this.BtnBalanceBill);
            this.GBDetail.Controls.Add(this.BtnBill);
            this.GBDetail.Controls.Add(this.dtgv);
            this.GBDetail.Controls.Add(this.ChkSeleCmb);
            this.GBDetail.Location = new System.Drawing.Point(5, 78);
            this.GBDetail.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.GBDetail.Name = "GBDetail";
            this.GBDetail.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.GBDetail.Size = new System.Drawing.Size(815, 350);
            this.GBDetail.TabIndex = 1;
            this.GBDetail.TabStop = false;
            // 
            // PanelLinkRoom
            // 
            this.PanelLinkRoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.PanelLinkRoom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelLinkRoom.Controls.Add(this.LblVisit);
            this.PanelLinkRoom.Controls.Add(this.LblLinkName);
            this.PanelLinkRoom.Controls.Add(this.TreeCommunity);
            this.PanelLinkRoom.Location = new System.Drawing.Point(3, 48);
            this.PanelLinkRoom.Name = "PanelLinkRoom";
            this.PanelLinkRoom.Size = new System.Drawing.Size(200, 296);
            this.PanelLinkRoom.TabIndex = 58;
            this.PanelLinkRoom.Visible = false;
            // 
            // LblVisit
            // 
            this.LblVisit.AutoSize = true;
            this.LblVisit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblVisit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblVisit.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.LblVisit.Location = new System.Drawing.Point(164, 5);
            this.LblVisit.Name = "LblVisit";
            this.LblVisit.Size = new System.Drawing.Size(32, 17);
            this.LblVisit.TabIndex = 5;
            this.LblVisit.Text = "关闭";
            this.LblVisit.Click += new System.EventHandler(this.LblVisit_Click);
            // 
            // LblLinkName
            // 
            this.LblLinkName.AutoSize = true;
            this.LblLinkName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblLinkName.ForeColor = System.Drawing.Color.Red;
            this.LblLinkName.Location = new System.Drawing.Point(7, 5);
            this.LblLinkName.Name = "LblLinkName";
            this.LblLinkName.Size = new System.Drawing.Size(92, 17);
            this.LblLinkName.TabIndex = 4;
            this.LblLinkName.Text = "关联的房间信息";
            // 
            // TreeCommunity
            // 
            this.TreeCommunity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TreeCommunity.BackColor = System.Drawing.Color.White;
            this.TreeCommunity.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TreeCommunity.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TreeCommunity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TreeCommunity.FullRowSelect = true;
            this.TreeCommunity.HideSelection = false;
            this.TreeCommunity.Indent = 20;
            this.TreeCommunity.ItemHeight = 30;
            this.TreeCommunity.Location = new System.Drawing.Point(4, 32);
            this.TreeCommunity.Name = "TreeCommunity";
            this.TreeCommunity.Size = new System.Drawing.Size(190, 254);
            this.TreeCommunity.TabIndex = 3;
            this.TreeCommunity.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeCommunity_AfterSelect);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Enabled = false;
            this.BtnDelete.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnDelete.Location = new System.Drawing.Point(302, 15);
            this.BtnDelete.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(50, 27);
            this.BtnDelete.TabIndex = 57;
            this.BtnDelete.Text = "删除";
            this.BtnDelete.UseVisualStyleBackColor = true;
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnNextRound
            // 
            this.BtnNextRound.Enabled = false;
            this.BtnNextRound.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnNextRound.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnNextRound.Location = new System.Drawing.Point(155, 15);
            this.BtnNextRound.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnNextRound.Name = "BtnNextRound";
            this.BtnNextRound.Size = new System.Drawing.Size(73, 27);
            this.BtnNextRound.TabIndex = 56;
            this.BtnNextRound.Text = "生成下期";
            this.BtnNextRound.UseVisualStyleBackColor = true;
            this.BtnNextRound.Click += new System.EventHandler(this.BtnNextRound_Click);
            // 
            // BtnSupplyFee
            // 
            this.BtnSupplyFee.Enabled = false;
            this.BtnSupplyFee.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSupplyFee.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnSupplyFee.Location = new System.Drawing.Point(229, 15);
            this.BtnSupplyFee.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnSupplyFee.Name = "BtnSupplyFee";
            this.BtnSupplyFee.Size = new System.Drawing.Size(73, 27);
            this.BtnSupplyFee.TabIndex = 55;
            this.BtnSupplyFee.Text = "补周期费";
            this.BtnSupplyFee.UseVisualStyleBackColor = true;
            this.BtnSupplyFee.Click += new System.EventHandler(this.BtnSupplyFee_Click);
            // 
            // CkLateFee
            // 
            this.CkLateFee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CkLateFee.AutoSize = true;
            this.CkLateFee.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CkLateFee.Location = new System.Drawing.Point(654, 17);
            this.CkLateFee.Name = "CkLateFee";
            this.CkLateFee.Size = new System.Drawing.Size(70, 24);
            this.CkLateFee.TabIndex = 54;
            this.CkLateFee.Text = "滞纳金";
            this.CkLateFee.UseVisualStyleBackColor = true;
            this.CkLateFee.CheckedChanged += new System.EventHandler(this.CkLateFee_CheckedChanged);
            // 
            // CkMergeDetail
            // 
            this.CkMergeDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CkMergeDetail.AutoSize = true;
            this.CkMergeDetail.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CkMergeDetail.Location = new System.Drawing.Point(515, 137);
            this.CkMergeDetail.Name = "CkMergeDetail";
            this.CkMergeDetail.Size = new System.Drawing.Size(84, 24);
            this.CkMergeDetail.TabIndex = 53;
            this.CkMergeDetail.Text = "合并打印";
            this.toolTip1.SetToolTip(this.CkMergeDetail, "打印收据时，根据收费周期，自动合并类型我周期费用的明细");
            this.CkMergeDetail.UseVisualStyleBackColor = true;
            this.CkMergeDetail.Visible = false;
            this.CkMergeDetail.CheckedChanged += new System.EventHandler(this.CkMergeDetail_CheckedChanged);
            // 
            // BtnDown
            // 
            this.BtnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnDown.Enabled = false;
            this.BtnDown.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnDown.Location = new System.Drawing.Point(599, 15);
            this.BtnDown.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Size = new System.Drawing.Size(50, 27);
            this.BtnDown.TabIndex = 52;
            this.BtnDown.Text = "解挂";
            this.BtnDown.UseVisualStyleBackColor = true;
            this.BtnDown.Click += new System.EventHandler(this.BtnDown_Click);
            // 
            // BtnRate
            // 
            this.BtnRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnRate.BackColor = System.Drawing.Color.Transparent;
            this.BtnRate.Enabled = false;
            this.BtnRate.FlatAppearance.BorderSize = 0;
            this.BtnRate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnRate.Location = new System.Drawing.Point(398, 15);
            this.BtnRate.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnRate.Name = "BtnRate";
            this.BtnRate.Size = new System.Drawing.Size(52, 27);
            this.BtnRate.TabIndex = 51;
            this.BtnRate.Text = "%折扣";
            this.BtnRate.UseVisualStyleBackColor = false;
            this.BtnRate.Click += new System.EventHandler(this.BtnRate_Click);
            // 
            // TxtRate
            // 
            this.TxtRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtRate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtRate.Location = new System.Drawing.Point(363, 16);
            this.TxtRate.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TxtRate.MaximumSize = new System.Drawing.Size(40, 25);
            this.TxtRate.MinimumSize = new System.Drawing.Size(35, 25);
            this.TxtRate.Name = "TxtRate";
            this.TxtRate.Size = new System.Drawing.Size(35, 25);
            this.TxtRate.TabIndex = 50;
            this.TxtRate.Text = "100";
            this.TxtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtRate_KeyPress);
            // 
            // BtnDiscount
            // 
            this.BtnDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnDiscount.Enabled = false;
            this.BtnDiscount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnDiscount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnDiscount.Location = new System.Drawing.Point(494, 15);
            this.BtnDiscount.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnDiscount.Name = "BtnDiscount";
            this.BtnDiscount.Size = new System.Drawing.Size(50, 27);
            this.BtnDiscount.TabIndex = 49;
            this.BtnDiscount.Text = "优惠";
            this.BtnDiscount.UseVisualStyleBackColor = true;
            this.BtnDiscount.Click += new System.EventHandler(this.BtnDiscount_Click);
            // 
            // TxtDiscount
            // 
            this.TxtDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDiscount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtDiscount.Location = new System.Drawing.Point(459, 16);
            this.TxtDiscount.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TxtDiscount.MaximumSize = new System.Drawing.Size(45, 25);
            this.TxtDiscount.MinimumSize = new System.Drawing.Size(35, 25);
            this.TxtDiscount.Name = "TxtDiscount";
            this.TxtDiscount.Size = new System.Drawing.Size(35, 25);
            this.TxtDiscount.TabIndex = 48;
            this.TxtDiscount.Text = "0";
            this.TxtDiscount.Enter += new System.EventHandler(this.TxtDiscount_Enter);
            this.TxtDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtDiscount_KeyPress);
            this.TxtDiscount.Leave += new System.EventHandler(this.TxtDiscount_Leave);
            // 
            // BtnUp
            // 
            this.BtnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnUp.Enabled = false;
            this.BtnUp.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnUp.Location = new System.Drawing.Point(549, 15);
            this.BtnUp.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Size = new System.Drawing.Size(50, 27);
            this.BtnUp.TabIndex = 46;
            this.BtnUp.Text = "挂起";
            this.BtnUp.UseVisualStyleBackColor = true;
            this.BtnUp.Click += new System.EventHandler(this.BtnUp_Click);
            // 
            // BtnBalanceBill
            // 
            this.BtnBalanceBill.Enabled = false;
            this.BtnBalanceBill.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnBalanceBill.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnBalanceBill.Location = new System.Drawing.Point(81, 15);
            this.BtnBalanceBill.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnBalanceBill.Name = "BtnBalanceBill";
            this.BtnBalanceBill.Size = new System.Drawing.Size(73, 27);
            this.BtnBalanceBill.TabIndex = 44;
            this.BtnBalanceBill.Text = "余额明细";
            this.BtnBalanceBill.UseVisualStyleBackColor = true;
            this.BtnBalanceBill.Click += new System.EventHandler(this.BtnBalanceBill_Click);
            // 
            // BtnBill
            // 
            this.BtnBill.Enabled = false;
            this.BtnBill.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnBill.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnBill.Location = new System.Drawing.Point(7, 15);
            this.BtnBill.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnBill.Name = "BtnBill";
            this.BtnBill.Size = new System.Drawing.Size(73, 27);
            this.BtnBill.TabIndex = 43;
            this.BtnBill.Text = "交费记录";
            this.BtnBill.UseVisualStyleBackColor = true;
            this.BtnBill.Click += new System.EventHandler(this.BtnBill_Click);
            // 
            // dtgv
            // 
            this.dtgv.AllowUserToAddRows = false;
            this.dtgv.AllowUserToDeleteRows = false;
            this.dtgv.AllowUserToResizeColumns = false;
            this.dtgv.AllowUserToResizeRows = false;
            this.dtgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dtgv.BackgroundColor = System.Drawing.Color.White;
            this.dtgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgv.ContextMenuStrip = this.contextMenuStrip1;
            this.dtgv.Location = new System.Drawing.Point(7, 47);
            this.dtgv.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dtgv.Name = "dtgv";
            this.dtgv.ReadOnly = true;
            this.dtgv.RowTemplate.Height = 23;
            this.dtgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgv.Size = new System.Drawing.Size(802, 297);
            this.dtgv.TabIndex = 0;
            this.dtgv.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgv_CellMouseDown);
            this.dtgv.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgv_RowPostPaint);
            this.dtgv.SelectionChanged += new System.EventHandler(this.dtgv_SelectionChanged);
            this.dtgv.Click += new System.EventHandler(this.dtgv_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新ToolStripMenuItem,
            this.toolStripSeparator3,
            this.调整止码toolStripMenuItem,
            this.toolStripSeparator4,
            this.挂起ToolStripMenuItem,
            this.解挂ToolStripMenuItem,
            this.toolStripSeparator2,
            this.删除toolStripMenuItem,
            this.toolStripSeparator1,
            this.关闭ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 194);
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.刷新ToolStripMenuItem.Text = "刷新";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // 挂起ToolStripMenuItem
            // 
            this.挂起ToolStripMenuItem.Enabled = false;
            this.挂起ToolStripMenuItem.Name = "挂起ToolStripMenuItem";
            this.挂起ToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.挂起ToolStripMenuItem.Text = "挂起";
            this.挂起ToolStripMenuItem.Click += new System.EventHandler(this.挂起ToolStripMenuItem_Click);
            // 
            // 解挂ToolStripMenuItem
            // 
            this.解挂ToolStripMenuItem.Enabled = false;
            this.解挂ToolStripMenuItem.Name = "解挂ToolStripMenuItem";
            this.解挂ToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.解挂ToolStripMenuItem.Text = "解挂";
            this.解挂ToolStripMenuItem.Click += new System.EventHandler(this.解挂ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // ChkSeleCmb
            // 
            this.ChkSeleCmb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkSeleCmb.AutoSize = true;
            this.ChkSeleCmb.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChkSeleCmb.Location = new System.Drawing.Point(730, 17);
            this.ChkSeleCmb.Name = "ChkSeleCmb";
            this.ChkSeleCmb.Size = new System.Drawing.Size(84, 24);
            this.ChkSeleCmb.TabIndex = 59;
            this.ChkSeleCmb.Text = "点选查询";
            this.toolTip1.SetToolTip(this.ChkSeleCmb, "打印收据时，根据收费周期，自动合并类型我周期费用的明细");
            this.ChkSeleCmb.UseVisualStyleBackColor = true;
            this.ChkSeleCmb.CheckedChanged += new System.EventHandler(this.ChkSeleType_CheckedChanged);
            // 
            // BtnCodePay
            // 
            this.BtnCodePay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCodePay.BackColor = System.Drawing.Color.OrangeRed;
            this.BtnCodePay.Enabled = false;
            this.BtnCodePay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCodePay.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnCodePay.ForeColor = System.Drawing.Color.White;
            this.BtnCodePay.Location = new System.Drawing.Point(747, 464);
            this.BtnCodePay.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnCodePay.Name = "BtnCodePay";
            this.BtnCodePay.Size = new System.Drawing.Size(67, 80);
            this.BtnCodePay.TabIndex = 1;
            this.BtnCodePay.Text = "扫码\r\n收款";
            this.BtnCodePay.UseVisualStyleBackColor = false;
            this.BtnCodePay.Click += new System.EventHandler(this.BtnCodePay_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.LblRoom);
            this.panel1.Location = new System.Drawing.Point(5, 52);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(815, 35);
            this.panel1.TabIndex = 2;
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            // 
            // LblRoom
            // 
            this.LblRoom.AutoSize = true;
            this.LblRoom.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoom.ForeColor = System.Drawing.Color.White;
            this.LblRoom.Location = new System.Drawing.Point(8, 7);
            this.LblRoom.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblRoom.Name = "LblRoom";
            this.LblRoom.Size = new System.Drawing.Size(51, 20);
            this.LblRoom.TabIndex = 7;
            this.LblRoom.Text = "房间：";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.label8);
            this.panel2.Location = new System.Drawing.Point(5, 429);
            this.panel2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(815, 30);
            this.panel2.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(10, 4);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 20);
            this.label8.TabIndex = 0;
            this.label8.Text = "费用项目：";
            // 
            // BtnSave
            // 
            this.BtnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSave.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.BtnSave.Enabled = false;
            this.BtnSave.FlatAppearance.BorderSize = 0;
            this.BtnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSave.ForeColor = System.Drawing.Color.White;
            this.BtnSave.Location = new System.Drawing.Point(662, 464);
            this.BtnSave.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(80, 80);
            this.BtnSave.TabIndex = 62;
            this.BtnSave.Text = "结  算";
            this.BtnSave.UseVisualStyleBackColor = false;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label9.Location = new System.Drawing.Point(6, 4);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(108, 25);
            this.label9.TabIndex = 0;
            this.label9.Text = "应收";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblReceivableCount
            // 
            this.LblReceivableCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblReceivableCount.ForeColor = System.Drawing.Color.Red;
            this.LblReceivableCount.Location = new System.Drawing.Point(1, 35);
            this.LblReceivableCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblReceivableCount.Name = "LblReceivableCount";
            this.LblReceivableCount.Size = new System.Drawing.Size(118, 25);
            this.LblReceivableCount.TabIndex = 1;
            this.LblReceivableCount.Text = "￥ 0.00";
            this.LblReceivableCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.LblReceivableCount);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Location = new System.Drawing.Point(5, 464);
            this.panel3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(120, 80);
            this.panel3.TabIndex = 5;
            // 
            // lbl1
            // 
            this.lbl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl1.AutoSize = true;
            this.lbl1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl1.Location = new System.Drawing.Point(8, 51);
            this.lbl1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(107, 20);
            this.lbl1.TabIndex = 9;
            this.lbl1.Text = "使用余额抵扣：";
            // 
            // txtBalance
            // 
            this.txtBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtBalance.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBalance.Location = new System.Drawing.Point(111, 48);
            this.txtBalance.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Size = new System.Drawing.Size(70, 27);
            this.txtBalance.TabIndex = 60;
            this.txtBalance.Text = "0.00";
            this.txtBalance.TextChanged += new System.EventHandler(this.txtBalance_TextChanged);
            this.txtBalance.Enter += new System.EventHandler(this.txtBalance_Enter);
            this.txtBalance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBalance_KeyPress);
            this.txtBalance.Leave += new System.EventHandler(this.txtBalance_Leave);
            // 
            // cmbType1
            // 
            this.cmbType1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbType1.ForeColor = System.Drawing.Color.Black;
            this.cmbType1.FormattingEnabled = true;
            this.cmbType1.Location = new System.Drawing.Point(11, 7);
            this.cmbType1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cmbType1.Name = "cmbType1";
            this.cmbType1.Size = new System.Drawing.Size(95, 27);
            this.cmbType1.TabIndex = 42;
            this.cmbType1.SelectedIndexChanged += new System.EventHandler(this.cmbType1_SelectedIndexChanged);
            // 
            // LblMark
            // 
            this.LblMark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblMark.AutoSize = true;
            this.LblMark.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblMark.Location = new System.Drawing.Point(185, 50);
            this.LblMark.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblMark.Name = "LblMark";
            this.LblMark.Size = new System.Drawing.Size(51, 20);
            this.LblMark.TabIndex = 55;
            this.LblMark.Text = "备注：";
            // 
            // TxtMark
            // 
            this.TxtMark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TxtMark.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtMark.Location = new System.Drawing.Point(226, 47);
            this.TxtMark.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TxtMark.Name = "TxtMark";
            this.TxtMark.Size = new System.Drawing.Size(170, 27);
            this.TxtMark.TabIndex = 61;
            // 
            // TxtMoney1
            // 
            this.TxtMoney1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TxtMoney1.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtMoney1.Location = new System.Drawing.Point(111, 7);
            this.TxtMoney1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TxtMoney1.Name = "TxtMoney1";
            this.TxtMoney1.Size = new System.Drawing.Size(70, 27);
            this.TxtMoney1.TabIndex = 57;
            this.TxtMoney1.Text = "0.00";
            this.TxtMoney1.TextChanged += new System.EventHandler(this.TxtMoney_TextChanged);
            this.TxtMoney1.Enter += new System.EventHandler(this.TxtMoney_Enter);
            this.TxtMoney1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMoney_KeyPress);
            this.TxtMoney1.Leave += new System.EventHandler(this.TxtMoney_Leave);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.Controls.Add(this.TxtMoney1);
            this.panel4.Controls.Add(this.cmbType2);
            this.panel4.Controls.Add(this.LblLink);
            this.panel4.Controls.Add(this.TxtMoney2);
            this.panel4.Controls.Add(this.TxtMark);
            this.panel4.Controls.Add(this.LblMark);
            this.panel4.Controls.Add(this.cmbType1);
            this.panel4.Controls.Add(this.txtBalance);
            this.panel4.Controls.Add(this.lbl1);
            this.panel4.Location = new System.Drawing.Point(129, 464);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(405, 80);
            this.panel4.TabIndex = 6;
            this.panel4.SizeChanged += new System.EventHandler(this.panel4_SizeChanged);
            // 
            // cmbType2
            // 
            this.cmbType2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbType2.ForeColor = System.Drawing.Color.Black;
            this.cmbType2.FormattingEnabled = true;
            this.cmbType2.Location = new System.Drawing.Point(226, 7);
            this.cmbType2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cmbType2.Name = "cmbType2";
            this.cmbType2.Size = new System.Drawing.Size(95, 27);
            this.cmbType2.TabIndex = 58;
            this.cmbType2.SelectedIndexChanged += new System.EventHandler(this.cmbType2_SelectedIndexChanged);
            // 
            // LblLink
            // 
            this.LblLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblLink.AutoSize = true;
            this.LblLink.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblLink.Location = new System.Drawing.Point(189, 1);
            this.LblLink.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblLink.Name = "LblLink";
            this.LblLink.Size = new System.Drawing.Size(35, 35);
            this.LblLink.TabIndex = 60;
            this.LblLink.Text = "+";
            // 
            // TxtMoney2
            // 
            this.TxtMoney2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TxtMoney2.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtMoney2.Location = new System.Drawing.Point(326, 7);
            this.TxtMoney2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TxtMoney2.Name = "TxtMoney2";
            this.TxtMoney2.Size = new System.Drawing.Size(70, 27);
            this.TxtMoney2.TabIndex = 59;
            this.TxtMoney2.Text = "0.00";
            this.TxtMoney2.TextChanged += new System.EventHandler(this.TxtMoney2_TextChanged);
            this.TxtMoney2.Enter += new System.EventHandler(this.TxtMoney2_Enter);
            this.TxtMoney2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMoney_KeyPress);
            this.TxtMoney2.Leave += new System.EventHandler(this.TxtMoney2_Leave);
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label20.Location = new System.Drawing.Point(6, 3);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(108, 25);
            this.label20.TabIndex = 0;
            this.label20.Text = "收款";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblAmountCount
            // 
            this.LblAmountCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblAmountCount.ForeColor = System.Drawing.Color.Red;
            this.LblAmountCount.Location = new System.Drawing.Point(1, 36);
            this.LblAmountCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblAmountCount.Name = "LblAmountCount";
            this.LblAmountCount.Size = new System.Drawing.Size(118, 25);
            this.LblAmountCount.TabIndex = 1;
            this.LblAmountCount.Text = "￥ 0.00";
            this.LblAmountCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel6.Controls.Add(this.LblAmountCount);
            this.panel6.Controls.Add(this.label20);
            this.panel6.Location = new System.Drawing.Point(538, 464);
            this.panel6.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(120, 80);
            this.panel6.TabIndex = 7;
            // 
            // LbRoom
            // 
            this.LbRoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LbRoom.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbRoom.FormattingEnabled = true;
            this.LbRoom.ItemHeight = 19;
            this.LbRoom.Location = new System.Drawing.Point(566, 43);
            this.LbRoom.Name = "LbRoom";
            this.LbRoom.Size = new System.Drawing.Size(245, 4);
            this.LbRoom.TabIndex = 58;
            this.LbRoom.Visible = false;
            this.LbRoom.Click += new System.EventHandler(this.lbSP_Click);
            this.LbRoom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lbSP_KeyUp);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // 删除toolStripMenuItem
            // 
            this.删除toolStripMenuItem.Enabled = false;
            this.删除toolStripMenuItem.Name = "删除toolStripMenuItem";
            this.删除toolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.删除toolStripMenuItem.Text = "删除";
            this.删除toolStripMenuItem.Click += new System.EventHandler(this.删除toolStripMenuItem_Click);
            // 
            // 调整止码toolStripMenuItem
            // 
            this.调整止码toolStripMenuItem.Enabled = false;
            this.调整止码toolStripMenuItem.Name = "调整止码toolStripMenuItem";
            this.调整止码toolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.调整止码toolStripMenuItem.Text = "调整止码";
            this.调整止码toolStripMenuItem.Click += new System.EventHandler(this.调整止码toolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(149, 6);
            // 
            // CashierManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 550);
            this.Controls.Add(this.BtnCodePay);
            this.Controls.Add(this.LbRoom);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.GBDetail);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.MinimumSize = new System.Drawing.Size(825, 550);
            this.Name = "CashierManage";
            this.Text = "Basic";
            this.Load += new System.EventHandler(this.UserInfo_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CashierManage_Paint);
            this.groupBox1.ResumeLayout(false);
            this.PanelCmb.ResumeLayout(false);
            this.PanelCmb.PerformLayout();
            this.PanelSele.ResumeLayout(false);
            this.PanelSele.PerformLayout();
            this.GBDetail.ResumeLayout(false);
            this.GBDetail.PerformLayout();
            this.PanelLinkRoom.ResumeLayout(false);
            this.PanelLinkRoom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgv)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox GBDetail;
        private System.Windows.Forms.DataGridView dtgv;
        private System.Windows.Forms.ComboBox cmbRoom;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.ComboBox cmbFloor;
        private System.Windows.Forms.Button BtnOutDeposit;
        private System.Windows.Forms.Button BtnInDeposit;
        private System.Windows.Forms.Button BtnReCharge;
        private System.Windows.Forms.Button BtnTem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BtnBalanceBill;
        private System.Windows.Forms.Button BtnBill;
        private System.Windows.Forms.Button BtnUp;
        private System.Windows.Forms.Button BtnDiscount;
        private System.Windows.Forms.TextBox TxtDiscount;
        private System.Windows.Forms.Button BtnRate;
        private System.Windows.Forms.TextBox TxtRate;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label LblReceivableCount;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.ComboBox cmbType1;
        private System.Windows.Forms.Label LblMark;
        private System.Windows.Forms.TextBox TxtMark;
        private System.Windows.Forms.TextBox TxtMoney1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label LblAmountCount;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label LblRoom;
        private System.Windows.Forms.Button BtnDown;
        private System.Windows.Forms.Button BtnCycle;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 挂起ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 解挂ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private System.Windows.Forms.CheckBox CkMergeDetail;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.CheckBox CkLateFee;
        private System.Windows.Forms.ComboBox cmbType2;
        private System.Windows.Forms.Label LblLink;
        private System.Windows.Forms.TextBox TxtMoney2;
        private System.Windows.Forms.Button BtnSupplyFee;
        private System.Windows.Forms.Button BtnNextRound;
        private System.Windows.Forms.Button BtnDelete;
        private System.Windows.Forms.Button BtnParkFee;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox TxtSele;
        private System.Windows.Forms.ListBox LbRoom;
        private System.Windows.Forms.Panel PanelLinkRoom;
        private System.Windows.Forms.Label LblLinkName;
        private System.Windows.Forms.TreeView TreeCommunity;
        private System.Windows.Forms.Label LblVisit;
        private System.Windows.Forms.CheckBox ChkSeleCmb;
        private System.Windows.Forms.Panel PanelSele;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel PanelCmb;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button BtnCodePay;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.ToolStripMenuItem 调整止码toolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 删除toolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

    }
}
