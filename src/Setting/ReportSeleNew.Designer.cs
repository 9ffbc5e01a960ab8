namespace PropertyMS.Setting
{
    partial class ReportSeleNew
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportSeleNew));
            this.btnsave = new System.Windows.Forms.Button();
            this.BtnClear = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.PanelChargeDivide = new System.Windows.Forms.Panel();
            this.PanelChargeDivideTitle = new System.Windows.Forms.Panel();
            this.CKChargeDivide = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.PanelChargeTitle = new System.Windows.Forms.Panel();
            this.CKCharge = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.PanelCharge = new System.Windows.Forms.Panel();
            this.PanelFloorTitle = new System.Windows.Forms.Panel();
            this.CKFloor = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PanelFloor = new System.Windows.Forms.Panel();
            this.PanelUserTitle = new System.Windows.Forms.Panel();
            this.CKUser = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.PanelUser = new System.Windows.Forms.Panel();
            this.PanelReceiveTypeTitle = new System.Windows.Forms.Panel();
            this.CKReceiveType = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.PanelReceiveType = new System.Windows.Forms.Panel();
            this.CmbAccountStatus = new System.Windows.Forms.ComboBox();
            this.CmbChargeRecordStatus = new System.Windows.Forms.ComboBox();
            this.CmbDepositStatus = new System.Windows.Forms.ComboBox();
            this.LbRoom = new System.Windows.Forms.ListBox();
            this.TxtSeleRoom = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.LbRecord = new System.Windows.Forms.ListBox();
            this.TxtSeleChargeRecord = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.CmbAccountType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.PanelChargeDivideTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.PanelChargeTitle.SuspendLayout();
            this.PanelFloorTitle.SuspendLayout();
            this.PanelUserTitle.SuspendLayout();
            this.PanelReceiveTypeTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnsave
            // 
            this.btnsave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsave.Location = new System.Drawing.Point(749, 571);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(65, 27);
            this.btnsave.TabIndex = 3;
            this.btnsave.Text = "确定";
            this.btnsave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // BtnClear
            // 
            this.BtnClear.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnClear.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.BtnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnClear.Location = new System.Drawing.Point(12, 571);
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new System.Drawing.Size(65, 27);
            this.BtnClear.TabIndex = 5;
            this.BtnClear.Text = "清空";
            this.BtnClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnClear.UseVisualStyleBackColor = true;
            this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(827, 571);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // PanelChargeDivide
            // 
            this.PanelChargeDivide.AutoScroll = true;
            this.PanelChargeDivide.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelChargeDivide.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PanelChargeDivide.Location = new System.Drawing.Point(12, 40);
            this.PanelChargeDivide.Name = "PanelChargeDivide";
            this.PanelChargeDivide.Size = new System.Drawing.Size(170, 515);
            this.PanelChargeDivide.TabIndex = 0;
            // 
            // PanelChargeDivideTitle
            // 
            this.PanelChargeDivideTitle.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelChargeDivideTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelChargeDivideTitle.Controls.Add(this.CKChargeDivide);
            this.PanelChargeDivideTitle.Controls.Add(this.label1);
            this.PanelChargeDivideTitle.Location = new System.Drawing.Point(12, 15);
            this.PanelChargeDivideTitle.Name = "PanelChargeDivideTitle";
            this.PanelChargeDivideTitle.Size = new System.Drawing.Size(170, 26);
            this.PanelChargeDivideTitle.TabIndex = 117;
            // 
            // CKChargeDivide
            // 
            this.CKChargeDivide.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CKChargeDivide.AutoSize = true;
            this.CKChargeDivide.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKChargeDivide.ForeColor = System.Drawing.Color.DodgerBlue;
            this.CKChargeDivide.Location = new System.Drawing.Point(82, 4);
            this.CKChargeDivide.Name = "CKChargeDivide";
            this.CKChargeDivide.Size = new System.Drawing.Size(89, 18);
            this.CKChargeDivide.TabIndex = 1;
            this.CKChargeDivide.Text = "全选/取消";
            this.CKChargeDivide.UseVisualStyleBackColor = true;
            this.CKChargeDivide.Click += new System.EventHandler(this.CKChargeDivide_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(4, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "费用归属";
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.SynchronizingObject = this;
            // 
            // PanelChargeTitle
            // 
            this.PanelChargeTitle.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelChargeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelChargeTitle.Controls.Add(this.CKCharge);
            this.PanelChargeTitle.Controls.Add(this.label2);
            this.PanelChargeTitle.Location = new System.Drawing.Point(188, 15);
            this.PanelChargeTitle.Name = "PanelChargeTitle";
            this.PanelChargeTitle.Size = new System.Drawing.Size(170, 26);
            this.PanelChargeTitle.TabIndex = 119;
            // 
            // CKCharge
            // 
            this.CKCharge.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CKCharge.AutoSize = true;
            this.CKCharge.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKCharge.ForeColor = System.Drawing.Color.DodgerBlue;
            this.CKCharge.Location = new System.Drawing.Point(83, 4);
            this.CKCharge.Name = "CKCharge";
            this.CKCharge.Size = new System.Drawing.Size(89, 18);
            this.CKCharge.TabIndex = 1;
            this.CKCharge.Text = "全选/取消";
            this.CKCharge.UseVisualStyleBackColor = true;
            this.CKCharge.Click += new System.EventHandler(this.CKCharge_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(4, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "收费项目";
            // 
            // PanelCharge
            // 
            this.PanelCharge.AutoScroll = true;
            this.PanelCharge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelCharge.Location = new System.Drawing.Point(188, 40);
            this.PanelCharge.Name = "PanelCharge";
            this.PanelCharge.Size = new System.Drawing.Size(170, 515);
            this.PanelCharge.TabIndex = 118;
            // 
            // PanelFloorTitle
            // 
            this.PanelFloorTitle.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelFloorTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelFloorTitle.Controls.Add(this.CKFloor);
            this.PanelFloorTitle.Controls.Add(this.label3);
            this.PanelFloorTitle.Location = new System.Drawing.Point(365, 15);
            this.PanelFloorTitle.Name = "PanelFloorTitle";
            this.PanelFloorTitle.Size = new System.Drawing.Size(170, 26);
            this.PanelFloorTitle.TabIndex = 121;
            // 
            // CKFloor
            // 
            this.CKFloor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CKFloor.AutoSize = true;
            this.CKFloor.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKFloor.ForeColor = System.Drawing.Color.DodgerBlue;
            this.CKFloor.Location = new System.Drawing.Point(83, 4);
            this.CKFloor.Name = "CKFloor";
            this.CKFloor.Size = new System.Drawing.Size(89, 18);
            this.CKFloor.TabIndex = 1;
            this.CKFloor.Text = "全选/取消";
            this.CKFloor.UseVisualStyleBackColor = true;
            this.CKFloor.Click += new System.EventHandler(this.CKFloor_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(4, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "楼座";
            // 
            // PanelFloor
            // 
            this.PanelFloor.AutoScroll = true;
            this.PanelFloor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelFloor.Location = new System.Drawing.Point(365, 40);
            this.PanelFloor.Name = "PanelFloor";
            this.PanelFloor.Size = new System.Drawing.Size(170, 515);
            this.PanelFloor.TabIndex = 120;
            // 
            // PanelUserTitle
            // 
            this.PanelUserTitle.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelUserTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelUserTitle.Controls.Add(this.CKUser);
            this.PanelUserTitle.Controls.Add(this.label4);
            this.PanelUserTitle.Location = new System.Drawing.Point(543, 286);
            this.PanelUserTitle.Name = "PanelUserTitle";
            this.PanelUserTitle.Size = new System.Drawing.Size(170, 26);
            this.PanelUserTitle.TabIndex = 123;
            // 
            // CKUser
            // 
            this.CKUser.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CKUser.AutoSize = true;
            this.CKUser.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKUser.ForeColor = System.Drawing.Color.DodgerBlue;
            this.CKUser.Location = new System.Drawing.Point(82, 4);
            this.CKUser.Name = "CKUser";
            this.CKUser.Size = new System.Drawing.Size(89, 18);
            this.CKUser.TabIndex = 1;
            this.CKUser.Text = "全选/取消";
            this.CKUser.UseVisualStyleBackColor = true;
            this.CKUser.Click += new System.EventHandler(this.CKUser_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(4, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "收款人";
            // 
            // PanelUser
            // 
            this.PanelUser.AutoScroll = true;
            this.PanelUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelUser.Location = new System.Drawing.Point(543, 311);
            this.PanelUser.Name = "PanelUser";
            this.PanelUser.Size = new System.Drawing.Size(170, 244);
            this.PanelUser.TabIndex = 122;
            // 
            // PanelReceiveTypeTitle
            // 
            this.PanelReceiveTypeTitle.BackColor = System.Drawing.Color.Gainsboro;
            this.PanelReceiveTypeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelReceiveTypeTitle.Controls.Add(this.CKReceiveType);
            this.PanelReceiveTypeTitle.Controls.Add(this.label5);
            this.PanelReceiveTypeTitle.Location = new System.Drawing.Point(720, 286);
            this.PanelReceiveTypeTitle.Name = "PanelReceiveTypeTitle";
            this.PanelReceiveTypeTitle.Size = new System.Drawing.Size(170, 26);
            this.PanelReceiveTypeTitle.TabIndex = 125;
            // 
            // CKReceiveType
            // 
            this.CKReceiveType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CKReceiveType.AutoSize = true;
            this.CKReceiveType.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CKReceiveType.ForeColor = System.Drawing.Color.DodgerBlue;
            this.CKReceiveType.Location = new System.Drawing.Point(82, 4);
            this.CKReceiveType.Name = "CKReceiveType";
            this.CKReceiveType.Size = new System.Drawing.Size(89, 18);
            this.CKReceiveType.TabIndex = 1;
            this.CKReceiveType.Text = "全选/取消";
            this.CKReceiveType.UseVisualStyleBackColor = true;
            this.CKReceiveType.Click += new System.EventHandler(this.CKReceiveType_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(4, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "收款方式";
            // 
            // PanelReceiveType
            // 
            this.PanelReceiveType.AutoScroll = true;
            this.PanelReceiveType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelReceiveType.Location = new System.Drawing.Point(720, 311);
            this.PanelReceiveType.Name = "PanelReceiveType";
            this.PanelReceiveType.Size = new System.Drawing.Size(170, 244);
            this.PanelReceiveType.TabIndex = 124;
            // 
            // CmbAccountStatus
            // 
            this.CmbAccountStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbAccountStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbAccountStatus.FormattingEnabled = true;
            this.CmbAccountStatus.Location = new System.Drawing.Point(621, 125);
            this.CmbAccountStatus.Name = "CmbAccountStatus";
            this.CmbAccountStatus.Size = new System.Drawing.Size(269, 25);
            this.CmbAccountStatus.TabIndex = 126;
            // 
            // CmbChargeRecordStatus
            // 
            this.CmbChargeRecordStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbChargeRecordStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbChargeRecordStatus.FormattingEnabled = true;
            this.CmbChargeRecordStatus.Location = new System.Drawing.Point(621, 165);
            this.CmbChargeRecordStatus.Name = "CmbChargeRecordStatus";
            this.CmbChargeRecordStatus.Size = new System.Drawing.Size(269, 25);
            this.CmbChargeRecordStatus.TabIndex = 127;
            // 
            // CmbDepositStatus
            // 
            this.CmbDepositStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDepositStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbDepositStatus.FormattingEnabled = true;
            this.CmbDepositStatus.Location = new System.Drawing.Point(621, 205);
            this.CmbDepositStatus.Name = "CmbDepositStatus";
            this.CmbDepositStatus.Size = new System.Drawing.Size(269, 25);
            this.CmbDepositStatus.TabIndex = 128;
            // 
            // LbRoom
            // 
            this.LbRoom.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbRoom.FormattingEnabled = true;
            this.LbRoom.ItemHeight = 19;
            this.LbRoom.Location = new System.Drawing.Point(621, 41);
            this.LbRoom.Name = "LbRoom";
            this.LbRoom.Size = new System.Drawing.Size(269, 23);
            this.LbRoom.TabIndex = 130;
            this.LbRoom.Visible = false;
            this.LbRoom.Click += new System.EventHandler(this.LbRoom_Click);
            this.LbRoom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LbRoom_KeyUp);
            // 
            // TxtSeleRoom
            // 
            this.TxtSeleRoom.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtSeleRoom.Location = new System.Drawing.Point(621, 15);
            this.TxtSeleRoom.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TxtSeleRoom.Name = "TxtSeleRoom";
            this.TxtSeleRoom.Size = new System.Drawing.Size(269, 25);
            this.TxtSeleRoom.TabIndex = 0;
            this.TxtSeleRoom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSeleRoom_KeyPress);
            this.TxtSeleRoom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtSeleRoom_KeyUp);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(549, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 2;
            this.label6.Text = "选择房间";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(549, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 14);
            this.label7.TabIndex = 132;
            this.label7.Text = "选择收据";
            // 
            // LbRecord
            // 
            this.LbRecord.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbRecord.FormattingEnabled = true;
            this.LbRecord.ItemHeight = 19;
            this.LbRecord.Location = new System.Drawing.Point(621, 96);
            this.LbRecord.Name = "LbRecord";
            this.LbRecord.Size = new System.Drawing.Size(269, 23);
            this.LbRecord.TabIndex = 133;
            this.LbRecord.Visible = false;
            this.LbRecord.Click += new System.EventHandler(this.LbRecord_Click);
            this.LbRecord.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LbRecord_KeyUp);
            // 
            // TxtSeleChargeRecord
            // 
            this.TxtSeleChargeRecord.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtSeleChargeRecord.Location = new System.Drawing.Point(621, 70);
            this.TxtSeleChargeRecord.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TxtSeleChargeRecord.Name = "TxtSeleChargeRecord";
            this.TxtSeleChargeRecord.Size = new System.Drawing.Size(269, 25);
            this.TxtSeleChargeRecord.TabIndex = 131;
            this.TxtSeleChargeRecord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSeleChargeRecord_KeyPress);
            this.TxtSeleChargeRecord.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtSeleChargeRecord_KeyUp);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(549, 131);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 14);
            this.label8.TabIndex = 134;
            this.label8.Text = "结算状态";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(549, 171);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 14);
            this.label9.TabIndex = 135;
            this.label9.Text = "收据状态";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(549, 211);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 14);
            this.label10.TabIndex = 136;
            this.label10.Text = "押金状态";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(549, 251);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 14);
            this.label11.TabIndex = 138;
            this.label11.Text = "结算途径";
            // 
            // CmbAccountType
            // 
            this.CmbAccountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbAccountType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbAccountType.FormattingEnabled = true;
            this.CmbAccountType.Location = new System.Drawing.Point(621, 245);
            this.CmbAccountType.Name = "CmbAccountType";
            this.CmbAccountType.Size = new System.Drawing.Size(269, 25);
            this.CmbAccountType.TabIndex = 137;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(81, 579);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(665, 12);
            this.label12.TabIndex = 139;
            this.label12.Text = "说明：如果筛选的单据中同时使用了两种收款方式，若勾选费用归属、收费项目、收款方式查询条件，会导致收款金额不准确";
            // 
            // ReportSeleNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(905, 610);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.LbRecord);
            this.Controls.Add(this.LbRoom);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.TxtSeleChargeRecord);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.CmbDepositStatus);
            this.Controls.Add(this.TxtSeleRoom);
            this.Controls.Add(this.CmbChargeRecordStatus);
            this.Controls.Add(this.CmbAccountStatus);
            this.Controls.Add(this.PanelReceiveTypeTitle);
            this.Controls.Add(this.PanelReceiveType);
            this.Controls.Add(this.PanelUserTitle);
            this.Controls.Add(this.PanelUser);
            this.Controls.Add(this.PanelFloorTitle);
            this.Controls.Add(this.PanelFloor);
            this.Controls.Add(this.PanelChargeTitle);
            this.Controls.Add(this.PanelCharge);
            this.Controls.Add(this.PanelChargeDivideTitle);
            this.Controls.Add(this.PanelChargeDivide);
            this.Controls.Add(this.BtnClear);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnsave);
            this.Controls.Add(this.CmbAccountType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportSeleNew";
            this.Text = "高级查询";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            this.PanelChargeDivideTitle.ResumeLayout(false);
            this.PanelChargeDivideTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            this.PanelChargeTitle.ResumeLayout(false);
            this.PanelChargeTitle.PerformLayout();
            this.PanelFloorTitle.ResumeLayout(false);
            this.PanelFloorTitle.PerformLayout();
            this.PanelUserTitle.ResumeLayout(false);
            this.PanelUserTitle.PerformLayout();
            this.PanelReceiveTypeTitle.ResumeLayout(false);
            this.PanelReceiveTypeTitle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Button BtnClear;
        private System.Windows.Forms.Panel PanelChargeDivide;
        private System.Windows.Forms.Panel PanelChargeDivideTitle;
        private System.Windows.Forms.CheckBox CKChargeDivide;
        private System.Windows.Forms.Label label1;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private System.Windows.Forms.Panel PanelChargeTitle;
        private System.Windows.Forms.CheckBox CKCharge;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel PanelCharge;
        private System.Windows.Forms.Panel PanelFloorTitle;
        private System.Windows.Forms.CheckBox CKFloor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel PanelFloor;
        private System.Windows.Forms.ComboBox CmbDepositStatus;
        private System.Windows.Forms.ComboBox CmbChargeRecordStatus;
        private System.Windows.Forms.ComboBox CmbAccountStatus;
        private System.Windows.Forms.Panel PanelReceiveTypeTitle;
        private System.Windows.Forms.CheckBox CKReceiveType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel PanelReceiveType;
        private System.Windows.Forms.Panel PanelUserTitle;
        private System.Windows.Forms.CheckBox CKUser;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel PanelUser;
        private System.Windows.Forms.ListBox LbRoom;
        private System.Windows.Forms.TextBox TxtSeleRoom;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ListBox LbRecord;
        private System.Windows.Forms.TextBox TxtSeleChargeRecord;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox CmbAccountType;
        private System.Windows.Forms.Label label12;
    }
}
