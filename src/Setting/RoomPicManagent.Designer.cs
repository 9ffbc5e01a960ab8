namespace PropertyMS.Setting
{
    partial class RoomPicManagent
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoomPicManagent));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnclose = new System.Windows.Forms.Button();
            this.TxtSele = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRoom = new System.Windows.Forms.Label();
            this.LbRoom = new System.Windows.Forms.ListBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.房间信息 = new System.Windows.Forms.TabPage();
            this.LblMark = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.LblLeaseType = new System.Windows.Forms.Label();
            this.LblChargeDate = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.LblChargeType = new System.Windows.Forms.Label();
            this.LblLivingDate = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.LblLivingArea = new System.Windows.Forms.Label();
            this.LblEmptyType = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.LblBuildingArea = new System.Windows.Forms.Label();
            this.LblRoomType = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.LblUnitName = new System.Windows.Forms.Label();
            this.LblRoomFloor = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.LblFloorName = new System.Windows.Forms.Label();
            this.LblRoomCode = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.家庭成员 = new System.Windows.Forms.TabPage();
            this.dtgvFamily = new System.Windows.Forms.DataGridView();
            this.租户信息 = new System.Windows.Forms.TabPage();
            this.dtgvRenter = new System.Windows.Forms.DataGridView();
            this.过户记录 = new System.Windows.Forms.TabPage();
            this.dtgvInOut = new System.Windows.Forms.DataGridView();
            this.计费项目 = new System.Windows.Forms.TabPage();
            this.dtgvChargeItem = new System.Windows.Forms.DataGridView();
            this.交费记录 = new System.Windows.Forms.TabPage();
            this.LblFeeCount = new System.Windows.Forms.Label();
            this.dtgvFeeRecord = new System.Windows.Forms.DataGridView();
            this.车位记录 = new System.Windows.Forms.TabPage();
            this.LblParkInfo = new System.Windows.Forms.Label();
            this.dtgvParkRecord = new System.Windows.Forms.DataGridView();
            this.抄表记录 = new System.Windows.Forms.TabPage();
            this.dtgvMeterRecord = new System.Windows.Forms.DataGridView();
            this.报修记录 = new System.Windows.Forms.TabPage();
            this.dtgvRepairRecord = new System.Windows.Forms.DataGridView();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.房间信息.SuspendLayout();
            this.家庭成员.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvFamily)).BeginInit();
            this.租户信息.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvRenter)).BeginInit();
            this.过户记录.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvInOut)).BeginInit();
            this.计费项目.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvChargeItem)).BeginInit();
            this.交费记录.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvFeeRecord)).BeginInit();
            this.车位记录.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvParkRecord)).BeginInit();
            this.抄表记录.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvMeterRecord)).BeginInit();
            this.报修记录.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvRepairRecord)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnclose);
            this.groupBox1.Controls.Add(this.TxtSele);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(815, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(5, 22);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 5;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // TxtSele
            // 
            this.TxtSele.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtSele.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtSele.Location = new System.Drawing.Point(365, 23);
            this.TxtSele.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TxtSele.Name = "TxtSele";
            this.TxtSele.Size = new System.Drawing.Size(444, 25);
            this.TxtSele.TabIndex = 59;
            this.TxtSele.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSele_KeyPress);
            this.TxtSele.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtSele_KeyUp);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(296, 25);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 60;
            this.label3.Text = "房间查询：";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblRoom);
            this.panel1.Location = new System.Drawing.Point(5, 65);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(815, 40);
            this.panel1.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(6, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 19);
            this.label1.TabIndex = 38;
            this.label1.Text = "房间：";
            // 
            // lblRoom
            // 
            this.lblRoom.AutoSize = true;
            this.lblRoom.BackColor = System.Drawing.Color.Transparent;
            this.lblRoom.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRoom.ForeColor = System.Drawing.Color.White;
            this.lblRoom.Location = new System.Drawing.Point(53, 9);
            this.lblRoom.Name = "lblRoom";
            this.lblRoom.Size = new System.Drawing.Size(15, 20);
            this.lblRoom.TabIndex = 37;
            this.lblRoom.Text = "-";
            // 
            // LbRoom
            // 
            this.LbRoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LbRoom.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbRoom.FormattingEnabled = true;
            this.LbRoom.ItemHeight = 19;
            this.LbRoom.Location = new System.Drawing.Point(370, 49);
            this.LbRoom.Name = "LbRoom";
            this.LbRoom.Size = new System.Drawing.Size(444, 23);
            this.LbRoom.TabIndex = 60;
            this.LbRoom.Visible = false;
            this.LbRoom.Click += new System.EventHandler(this.LbRoom_Click);
            this.LbRoom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LbRoom_KeyUp);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.房间信息);
            this.tabControl1.Controls.Add(this.家庭成员);
            this.tabControl1.Controls.Add(this.租户信息);
            this.tabControl1.Controls.Add(this.过户记录);
            this.tabControl1.Controls.Add(this.计费项目);
            this.tabControl1.Controls.Add(this.交费记录);
            this.tabControl1.Controls.Add(this.车位记录);
            this.tabControl1.Controls.Add(this.抄表记录);
            this.tabControl1.Controls.Add(this.报修记录);
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(5, 112);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(815, 426);
            this.tabControl1.TabIndex = 61;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // 房间信息
            // 
            this.房间信息.Controls.Add(this.LblMark);
            this.房间信息.Controls.Add(this.label28);
            this.房间信息.Controls.Add(this.LblLeaseType);
            this.房间信息.Controls.Add(this.LblChargeDate);
            this.房间信息.Controls.Add(this.label21);
            this.房间信息.Controls.Add(this.label22);
            this.房间信息.Controls.Add(this.LblChargeType);
            this.房间信息.Controls.Add(this.LblLivingDate);
            this.房间信息.Controls.Add(this.label25);
            this.房间信息.Controls.Add(this.label26);
            this.房间信息.Controls.Add(this.LblLivingArea);
            this.房间信息.Controls.Add(this.LblEmptyType);
            this.房间信息.Controls.Add(this.label13);
            this.房间信息.Controls.Add(this.label14);
            this.房间信息.Controls.Add(this.LblBuildingArea);
            this.房间信息.Controls.Add(this.LblRoomType);
            this.房间信息.Controls.Add(this.label17);
            this.房间信息.Controls.Add(this.label18);
            this.房间信息.Controls.Add(this.LblUnitName);
            this.房间信息.Controls.Add(this.LblRoomFloor);
            this.房间信息.Controls.Add(this.label9);
            this.房间信息.Controls.Add(this.label10);
            this.房间信息.Controls.Add(this.LblFloorName);
            this.房间信息.Controls.Add(this.LblRoomCode);
            this.房间信息.Controls.Add(this.label6);
            this.房间信息.Controls.Add(this.label2);
            this.房间信息.Location = new System.Drawing.Point(4, 28);
            this.房间信息.Name = "房间信息";
            this.房间信息.Padding = new System.Windows.Forms.Padding(3);
            this.房间信息.Size = new System.Drawing.Size(807, 394);
            this.房间信息.TabIndex = 0;
            this.房间信息.Text = "房间信息";
            this.房间信息.UseVisualStyleBackColor = true;
            // 
            // LblMark
            // 
            this.LblMark.AutoSize = true;
            this.LblMark.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblMark.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LblMark.Location = new System.Drawing.Point(91, 320);
            this.LblMark.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblMark.Name = "LblMark";
            this.LblMark.Size = new System.Drawing.Size(15, 20);
            this.LblMark.TabIndex = 88;
            this.LblMark.Text = "-";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.Location = new System.Drawing.Point(15, 320);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(79, 20);
            this.label28.TabIndex = 87;
            this.label28.Text = "备注信息：";
            // 
            // LblLeaseType
            // 
            this.LblLeaseType.AutoSize = true;
            this.LblLeaseType.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblLeaseType.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LblLeaseType.Location = new System.Drawing.Point(416, 220);
            this.LblLeaseType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblLeaseType.Name = "LblLeaseType";
            this.LblLeaseType.Size = new System.Drawing.Size(15, 20);
            this.LblLeaseType.TabIndex = 86;
            this.LblLeaseType.Text = "-";
            // 
            // LblChargeDate
            // 
            this.LblChargeDate.AutoSize = true;
            this.LblChargeDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblChargeDate.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LblChargeDate.Location = new System.Drawing.Point(416, 270);
            this.LblChargeDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblChargeDate.Name = "LblChargeDate";
            this.LblChargeDate.Size = new System.Drawing.Size(15, 20);
            this.LblChargeDate.TabIndex = 85;
            this.LblChargeDate.Text = "-";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(340, 270);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(79, 20);
            this.label21.TabIndex = 84;
            this.label21.Text = "开始计费：";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(340, 220);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(79, 20);
            this.label22.TabIndex = 83;
            this.label22.Text = "租赁业务：";
            // 
            // LblChargeType
            // 
            this.LblChargeType.AutoSize = true;
            this.LblChargeType.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblChargeType.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LblChargeType.Location = new System.Drawing.Point(91, 220);
            this.LblChargeType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblChargeType.Name = "LblChargeType";
            this.LblChargeType.Size = new System.Drawing.Size(15, 20);
            this.LblChargeType.TabIndex = 82;
            this.LblChargeType.Text = "-";
            // 
            // LblLivingDate
            // 
            this.LblLivingDate.AutoSize = true;
            this.LblLivingDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblLivingDate.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LblLivingDate.Location = new System.Drawing.Point(91, 270);
            this.LblLivingDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblLivingDate.Name = "LblLivingDate";
            this.LblLivingDate.Size = new System.Drawing.Size(15, 20);
            this.LblLivingDate.TabIndex = 81;
            this.LblLivingDate.Text = "-";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(15, 270);
            this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(79, 20);
            this.label25.TabIndex = 80;
            this.label25.Text = "入住日期：";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(15, 220);
            this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(79, 20);
            this.label26.TabIndex = 79;
            this.label26.Text = "计费状态：";
            // 
            // LblLivingArea
            // 
            this.LblLivingArea.AutoSize = true;
            this.LblLivingArea.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblLivingArea.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LblLivingArea.Location = new System.Drawing.Point(416, 120);
            this.LblLivingArea.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblLivingArea.Name = "LblLivingArea";
            this.LblLivingArea.Size = new System.Drawing.Size(15, 20);
            this.LblLivingArea.TabIndex = 78;
            this.LblLivingArea.Text = "-";
            // 
            // LblEmptyType
            // 
            this.LblEmptyType.AutoSize = true;
            this.LblEmptyType.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblEmptyType.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LblEmptyType.Location = new System.Drawing.Point(416, 170);
            this.LblEmptyType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblEmptyType.Name = "LblEmptyType";
            this.LblEmptyType.Size = new System.Drawing.Size(15, 20);
            this.LblEmptyType.TabIndex = 77;
            this.LblEmptyType.Text = "-";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(340, 170);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 20);
            this.label13.TabIndex = 76;
            this.label13.Text = "入住状态：";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(340, 120);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(79, 20);
            this.label14.TabIndex = 75;
            this.label14.Text = "套内面积：";
            // 
            // LblBuildingArea
            // 
            this.LblBuildingArea.AutoSize = true;
            this.LblBuildingArea.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblBuildingArea.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LblBuildingArea.Location = new System.Drawing.Point(91, 120);
            this.LblBuildingArea.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblBuildingArea.Name = "LblBuildingArea";
            this.LblBuildingArea.Size = new System.Drawing.Size(15, 20);
            this.LblBuildingArea.TabIndex = 74;
            this.LblBuildingArea.Text = "-";
            // 
            // LblRoomType
            // 
            this.LblRoomType.AutoSize = true;
            this.LblRoomType.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoomType.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LblRoomType.Location = new System.Drawing.Point(91, 170);
            this.LblRoomType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblRoomType.Name = "LblRoomType";
            this.LblRoomType.Size = new System.Drawing.Size(15, 20);
            this.LblRoomType.TabIndex = 73;
            this.LblRoomType.Text = "-";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(15, 170);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(79, 20);
            this.label17.TabIndex = 72;
            this.label17.Text = "房屋类型：";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(15, 120);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(79, 20);
            this.label18.TabIndex = 71;
            this.label18.Text = "建筑面积：";
            // 
            // LblUnitName
            // 
            this.LblUnitName.AutoSize = true;
            this.LblUnitName.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblUnitName.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LblUnitName.Location = new System.Drawing.Point(416, 20);
            this.LblUnitName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblUnitName.Name = "LblUnitName";
            this.LblUnitName.Size = new System.Drawing.Size(15, 20);
            this.LblUnitName.TabIndex = 70;
            this.LblUnitName.Text = "-";
            // 
            // LblRoomFloor
            // 
            this.LblRoomFloor.AutoSize = true;
            this.LblRoomFloor.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoomFloor.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LblRoomFloor.Location = new System.Drawing.Point(416, 70);
            this.LblRoomFloor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblRoomFloor.Name = "LblRoomFloor";
            this.LblRoomFloor.Size = new System.Drawing.Size(15, 20);
            this.LblRoomFloor.TabIndex = 69;
            this.LblRoomFloor.Text = "-";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(340, 70);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 20);
            this.label9.TabIndex = 68;
            this.label9.Text = "所在楼层：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(340, 20);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 20);
            this.label10.TabIndex = 67;
            this.label10.Text = "单元：";
            // 
            // LblFloorName
            // 
            this.LblFloorName.AutoSize = true;
            this.LblFloorName.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblFloorName.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LblFloorName.Location = new System.Drawing.Point(91, 20);
            this.LblFloorName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblFloorName.Name = "LblFloorName";
            this.LblFloorName.Size = new System.Drawing.Size(15, 20);
            this.LblFloorName.TabIndex = 66;
            this.LblFloorName.Text = "-";
            // 
            // LblRoomCode
            // 
            this.LblRoomCode.AutoSize = true;
            this.LblRoomCode.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoomCode.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LblRoomCode.Location = new System.Drawing.Point(91, 70);
            this.LblRoomCode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblRoomCode.Name = "LblRoomCode";
            this.LblRoomCode.Size = new System.Drawing.Size(15, 20);
            this.LblRoomCode.TabIndex = 65;
            this.LblRoomCode.Text = "-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(15, 70);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 20);
            this.label6.TabIndex = 63;
            this.label6.Text = "房间编号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(15, 20);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 20);
            this.label2.TabIndex = 61;
            this.label2.Text = "楼座：";
            // 
            // 家庭成员
            // 
            this.家庭成员.Controls.Add(this.dtgvFamily);
            this.家庭成员.Location = new System.Drawing.Point(4, 28);
            this.家庭成员.Name = "家庭成员";
            this.家庭成员.Padding = new System.Windows.Forms.Padding(3);
            this.家庭成员.Size = new System.Drawing.Size(807, 394);
            this.家庭成员.TabIndex = 1;
            this.家庭成员.Text = "家庭成员";
            this.家庭成员.UseVisualStyleBackColor = true;
            // 
            // dtgvFamily
            // 
            this.dtgvFamily.AllowUserToAddRows = false;
            this.dtgvFamily.AllowUserToDeleteRows = false;
            this.dtgvFamily.AllowUserToResizeColumns = false;
            this.dtgvFamily.AllowUserToResizeRows = false;
            this.dtgvFamily.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgvFamily.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgvFamily.BackgroundColor = System.Drawing.Color.White;
            this.dtgvFamily.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgvFamily.Location = new System.Drawing.Point(5, 5);
            this.dtgvFamily.Name = "dtgvFamily";
            this.dtgvFamily.ReadOnly = true;
            this.dtgvFamily.RowTemplate.Height = 23;
            this.dtgvFamily.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgvFamily.Size = new System.Drawing.Size(796, 383);
            this.dtgvFamily.TabIndex = 4;
            this.dtgvFamily.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgvFamily_RowPostPaint);
            // 
            // 租户信息
            // 
            this.租户信息.Controls.Add(this.dtgvRenter);
            this.租户信息.Location = new System.Drawing.Point(4, 28);
            this.租户信息.Name = "租户信息";
            this.租户信息.Size = new System.Drawing.Size(807, 394);
            this.租户信息.TabIndex = 2;
            this.租户信息.Text = "租户信息";
            this.租户信息.UseVisualStyleBackColor = true;
            // 
            // dtgvRenter
            // 
            this.dtgvRenter.AllowUserToAddRows = false;
            this.dtgvRenter.AllowUserToDeleteRows = false;
            this.dtgvRenter.AllowUserToResizeColumns = false;
            this.dtgvRenter.AllowUserToResizeRows = false;
            this.dtgvRenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgvRenter.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgvRenter.BackgroundColor = System.Drawing.Color.White;
            this.dtgvRenter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgvRenter.Location = new System.Drawing.Point(5, 6);
            this.dtgvRenter.Name = "dtgvRenter";
            this.dtgvRenter.ReadOnly = true;
            this.dtgvRenter.RowTemplate.Height = 23;
            this.dtgvRenter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgvRenter.Size = new System.Drawing.Size(796, 383);
            this.dtgvRenter.TabIndex = 5;
            this.dtgvRenter.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgvRenter_RowPostPaint);
            // 
            // 过户记录
            // 
            this.过户记录.Controls.Add(this.dtgvInOut);
            this.过户记录.Location = new System.Drawing.Point(4, 28);
            this.过户记录.Name = "过户记录";
            this.过户记录.Size = new System.Drawing.Size(807, 394);
            this.过户记录.TabIndex = 3;
            this.过户记录.Text = "过户记录";
            this.过户记录.UseVisualStyleBackColor = true;
            // 
            // dtgvInOut
            // 
            this.dtgvInOut.AllowUserToAddRows = false;
            this.dtgvInOut.AllowUserToDeleteRows = false;
            this.dtgvInOut.AllowUserToResizeColumns = false;
            this.dtgvInOut.AllowUserToResizeRows = false;
            this.dtgvInOut.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgvInOut.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgvInOut.BackgroundColor = System.Drawing.Color.White;
            this.dtgvInOut.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgvInOut.Location = new System.Drawing.Point(5, 6);
            this.dtgvInOut.Name = "dtgvInOut";
            this.dtgvInOut.ReadOnly = true;
            this.dtgvInOut.RowTemplate.Height = 23;
            this.dtgvInOut.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgvInOut.Size = new System.Drawing.Size(796, 383);
            this.dtgvInOut.TabIndex = 6;
            this.dtgvInOut.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgvInOut_RowPostPaint);
            // 
            // 计费项目
            // 
            this.计费项目.Controls.Add(this.dtgvChargeItem);
            this.计费项目.Location = new System.Drawing.Point(4, 28);
            this.计费项目.Name = "计费项目";
            this.计费项目.Size = new System.Drawing.Size(807, 394);
            this.计费项目.TabIndex = 4;
            this.计费项目.Text = "计费项目";
            this.计费项目.UseVisualStyleBackColor = true;
            // 
            // dtgvChargeItem
            // 
            this.dtgvChargeItem.AllowUserToAddRows = false;
            this.dtgvChargeItem.AllowUserToDeleteRows = false;
            this.dtgvChargeItem.AllowUserToResizeColumns = false;
            this.dtgvChargeItem.AllowUserToResizeRows = false;
            this.dtgvChargeItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgvChargeItem.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgvChargeItem.BackgroundColor = System.Drawing.Color.White;
            this.dtgvChargeItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgvChargeItem.Location = new System.Drawing.Point(5, 6);
            this.dtgvChargeItem.Name = "dtgvChargeItem";
            this.dtgvChargeItem.ReadOnly = true;
            this.dtgvChargeItem.RowTemplate.Height = 23;
            this.dtgvChargeItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgvChargeItem.Size = new System.Drawing.Size(796, 383);
            this.dtgvChargeItem.TabIndex = 7;
            this.dtgvChargeItem.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgvChargeItem_RowPostPaint);
            // 
            // 交费记录
            // 
            this.交费记录.Controls.Add(this.LblFeeCount);
            this.交费记录.Controls.Add(this.dtgvFeeRecord);
            this.交费记录.Location = new System.Drawing.Point(4, 28);
            this.交费记录.Name = "交费记录";
            this.交费记录.Size = new System.Drawing.Size(807, 394);
            this.交费记录.TabIndex = 5;
            this.交费记录.Text = "交费记录";
            this.交费记录.UseVisualStyleBackColor = true;
            // 
            // LblFeeCount
            // 
            this.LblFeeCount.AutoSize = true;
            this.LblFeeCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblFeeCount.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LblFeeCount.Location = new System.Drawing.Point(3, 5);
            this.LblFeeCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblFeeCount.Name = "LblFeeCount";
            this.LblFeeCount.Size = new System.Drawing.Size(96, 20);
            this.LblFeeCount.TabIndex = 61;
            this.LblFeeCount.Text = "合计：0.00 元";
            // 
            // dtgvFeeRecord
            // 
            this.dtgvFeeRecord.AllowUserToAddRows = false;
            this.dtgvFeeRecord.AllowUserToDeleteRows = false;
            this.dtgvFeeRecord.AllowUserToResizeColumns = false;
            this.dtgvFeeRecord.AllowUserToResizeRows = false;
            this.dtgvFeeRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgvFeeRecord.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgvFeeRecord.BackgroundColor = System.Drawing.Color.White;
            this.dtgvFeeRecord.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgvFeeRecord.Location = new System.Drawing.Point(5, 30);
            this.dtgvFeeRecord.Name = "dtgvFeeRecord";
            this.dtgvFeeRecord.ReadOnly = true;
            this.dtgvFeeRecord.RowTemplate.Height = 23;
            this.dtgvFeeRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgvFeeRecord.Size = new System.Drawing.Size(796, 361);
            this.dtgvFeeRecord.TabIndex = 8;
            this.dtgvFeeRecord.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgvFeeRecord_RowPostPaint);
            this.dtgvFeeRecord.Click += new System.EventHandler(this.dtgvFeeRecord_Click);
            this.dtgvFeeRecord.DoubleClick += new System.EventHandler(this.dtgvFeeRecord_DoubleClick);
            // 
            // 车位记录
            // 
            this.车位记录.Controls.Add(this.LblParkInfo);
            this.车位记录.Controls.Add(this.dtgvParkRecord);
            this.车位记录.Location = new System.Drawing.Point(4, 28);
            this.车位记录.Name = "车位记录";
            this.车位记录.Size = new System.Drawing.Size(807, 394);
            this.车位记录.TabIndex = 6;
            this.车位记录.Text = "车位记录";
            this.车位记录.UseVisualStyleBackColor = true;
            // 
            // LblParkInfo
            // 
            this.LblParkInfo.AutoSize = true;
            this.LblParkInfo.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblParkInfo.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LblParkInfo.Location = new System.Drawing.Point(4, 4);
            this.LblParkInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblParkInfo.Name = "LblParkInfo";
            this.LblParkInfo.Size = new System.Drawing.Size(93, 20);
            this.LblParkInfo.TabIndex = 63;
            this.LblParkInfo.Text = "在用车位：无";
            // 
            // dtgvParkRecord
            // 
            this.dtgvParkRecord.AllowUserToAddRows = false;
            this.dtgvParkRecord.AllowUserToDeleteRows = false;
            this.dtgvParkRecord.AllowUserToResizeColumns = false;
            this.dtgvParkRecord.AllowUserToResizeRows = false;
            this.dtgvParkRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgvParkRecord.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgvParkRecord.BackgroundColor = System.Drawing.Color.White;
            this.dtgvParkRecord.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgvParkRecord.Location = new System.Drawing.Point(5, 30);
            this.dtgvParkRecord.Name = "dtgvParkRecord";
            this.dtgvParkRecord.ReadOnly = true;
            this.dtgvParkRecord.RowTemplate.Height = 23;
            this.dtgvParkRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgvParkRecord.Size = new System.Drawing.Size(796, 361);
            this.dtgvParkRecord.TabIndex = 62;
            this.dtgvParkRecord.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgvParkRecord_RowPostPaint);
            this.dtgvParkRecord.Click += new System.EventHandler(this.dtgvParkRecord_Click);
            this.dtgvParkRecord.DoubleClick += new System.EventHandler(this.dtgvParkRecord_DoubleClick);
            // 
            // 抄表记录
            // 
            this.抄表记录.Controls.Add(this.dtgvMeterRecord);
            this.抄表记录.Location = new System.Drawing.Point(4, 28);
            this.抄表记录.Name = "抄表记录";
            this.抄表记录.Size = new System.Drawing.Size(807, 394);
            this.抄表记录.TabIndex = 7;
            this.抄表记录.Text = "抄表记录";
            this.抄表记录.UseVisualStyleBackColor = true;
            // 
            // dtgvMeterRecord
            // 
            this.dtgvMeterRecord.AllowUserToAddRows = false;
            this.dtgvMeterRecord.AllowUserToDeleteRows = false;
            this.dtgvMeterRecord.AllowUserToResizeColumns = false;
            this.dtgvMeterRecord.AllowUserToResizeRows = false;
            this.dtgvMeterRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgvMeterRecord.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgvMeterRecord.BackgroundColor = System.Drawing.Color.White;
            this.dtgvMeterRecord.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgvMeterRecord.Location = new System.Drawing.Point(5, 6);
            this.dtgvMeterRecord.Name = "dtgvMeterRecord";
            this.dtgvMeterRecord.ReadOnly = true;
            this.dtgvMeterRecord.RowTemplate.Height = 23;
            this.dtgvMeterRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgvMeterRecord.Size = new System.Drawing.Size(796, 383);
            this.dtgvMeterRecord.TabIndex = 8;
            this.dtgvMeterRecord.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgvMeterRecord_RowPostPaint);
            // 
            // 报修记录
            // 
            this.报修记录.Controls.Add(this.dtgvRepairRecord);
            this.报修记录.Location = new System.Drawing.Point(4, 28);
            this.报修记录.Name = "报修记录";
            this.报修记录.Size = new System.Drawing.Size(807, 394);
            this.报修记录.TabIndex = 8;
            this.报修记录.Text = "报修记录";
            this.报修记录.UseVisualStyleBackColor = true;
            // 
            // dtgvRepairRecord
            // 
            this.dtgvRepairRecord.AllowUserToAddRows = false;
            this.dtgvRepairRecord.AllowUserToDeleteRows = false;
            this.dtgvRepairRecord.AllowUserToResizeColumns = false;
            this.dtgvRepairRecord.AllowUserToResizeRows = false;
            this.dtgvRepairRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgvRepairRecord.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgvRepairRecord.BackgroundColor = System.Drawing.Color.White;
            this.dtgvRepairRecord.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgvRepairRecord.Location = new System.Drawing.Point(5, 6);
            this.dtgvRepairRecord.Name = "dtgvRepairRecord";
            this.dtgvRepairRecord.ReadOnly = true;
            this.dtgvRepairRecord.RowTemplate.Height = 23;
            this.dtgvRepairRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgvRepairRecord.Size = new System.Drawing.Size(796, 383);
            this.dtgvRepairRecord.TabIndex = 9;
            this.dtgvRepairRecord.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgvRepairRecord_RowPostPaint);
            this.dtgvRepairRecord.Click += new System.EventHandler(this.dtgvRepairRecord_Click);
            this.dtgvRepairRecord.DoubleClick += new System.EventHandler(this.dtgvRepairRecord_DoubleClick);
            // 
            // RoomPicManagent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 550);
            this.Controls.Add(this.LbRoom);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(825, 550);
            this.Name = "RoomPicManagent";
            this.Text = "Basic";
            this.Load += new System.EventHandler(this.UserInfo_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RoomPicManagent_Paint);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.房间信息.ResumeLayout(false);
            this.房间信息.PerformLayout();
            this.家庭成员.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgvFamily)).EndInit();
            this.租户信息.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgvRenter)).EndInit();
            this.过户记录.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgvInOut)).EndInit();
            this.计费项目.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgvChargeItem)).EndInit();
            this.交费记录.ResumeLayout(false);
            this.交费记录.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvFeeRecord)).EndInit();
            this.车位记录.ResumeLayout(false);
            this.车位记录.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvParkRecord)).EndInit();
            this.抄表记录.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgvMeterRecord)).EndInit();
            this.报修记录.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgvRepairRecord)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblRoom;
        private System.Windows.Forms.TextBox TxtSele;
        private System.Windows.Forms.ListBox LbRoom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage 房间信息;
        private System.Windows.Forms.TabPage 家庭成员;
        private System.Windows.Forms.Label LblUnitName;
        private System.Windows.Forms.Label LblRoomFloor;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label LblFloorName;
        private System.Windows.Forms.Label LblRoomCode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LblLivingArea;
        private System.Windows.Forms.Label LblEmptyType;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label LblBuildingArea;
        private System.Windows.Forms.Label LblRoomType;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label LblMark;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label LblLeaseType;
        private System.Windows.Forms.Label LblChargeDate;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label LblChargeType;
        private System.Windows.Forms.Label LblLivingDate;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TabPage 租户信息;
        private System.Windows.Forms.TabPage 过户记录;
        private System.Windows.Forms.TabPage 计费项目;
        private System.Windows.Forms.TabPage 交费记录;
        private System.Windows.Forms.TabPage 车位记录;
        private System.Windows.Forms.TabPage 抄表记录;
        private System.Windows.Forms.TabPage 报修记录;
        private System.Windows.Forms.DataGridView dtgvFamily;
        private System.Windows.Forms.DataGridView dtgvRenter;
        private System.Windows.Forms.DataGridView dtgvInOut;
        private System.Windows.Forms.DataGridView dtgvChargeItem;
        private System.Windows.Forms.Label LblFeeCount;
        private System.Windows.Forms.DataGridView dtgvFeeRecord;
        private System.Windows.Forms.Label LblParkInfo;
        private System.Windows.Forms.DataGridView dtgvParkRecord;
        private System.Windows.Forms.DataGridView dtgvMeterRecord;
        private System.Windows.Forms.DataGridView dtgvRepairRecord;
    }
}
