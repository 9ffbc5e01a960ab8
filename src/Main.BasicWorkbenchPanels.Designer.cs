namespace PropertyMS {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    public partial class Main : System.Windows.Forms.Form {
        private void InitializeComponentPart4 () {
            this.pictureBox10.Location = new System.Drawing.Point(151, 44);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(90, 25);
            this.pictureBox10.TabIndex = 26;
            this.pictureBox10.TabStop = false;
            this.btnRoomMeterManagent.FlatAppearance.BorderSize = 0;
            this.btnRoomMeterManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRoomMeterManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRoomMeterManagent.Image = global::PropertyMS.Properties.Resources.抄分户表;
            this.btnRoomMeterManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRoomMeterManagent.Location = new System.Drawing.Point(30, 20);
            this.btnRoomMeterManagent.Name = "btnRoomMeterManagent";
            this.btnRoomMeterManagent.Size = new System.Drawing.Size(110, 80);
            this.btnRoomMeterManagent.TabIndex = 24;
            this.btnRoomMeterManagent.Text = " 抄分户表";
            this.btnRoomMeterManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRoomMeterManagent.UseVisualStyleBackColor = true;
            this.btnRoomMeterManagent.Click += new System.EventHandler(this.btn21_Click);
            // 
            // PanelBasic
            // 
            this.PanelBasic.Controls.Add(this.btnRoomPicManagent);
            this.PanelBasic.Controls.Add(this.btnRoomLinkManagent);
            this.PanelBasic.Controls.Add(this.btnTenantReport);
            this.PanelBasic.Controls.Add(this.btnFamilyReport);
            this.PanelBasic.Controls.Add(this.btnRoomChargeDateReport);
            this.PanelBasic.Controls.Add(this.pictureBox16);
            this.PanelBasic.Controls.Add(this.btnBasicinitManagent);
            this.PanelBasic.Controls.Add(this.btnChargingItemManagent);
            this.PanelBasic.Controls.Add(this.pictureBox3);
            this.PanelBasic.Controls.Add(this.btnChargingDivide);
            this.PanelBasic.Controls.Add(this.pictureBox4);
            this.PanelBasic.Controls.Add(this.btnRentManagent);
            this.PanelBasic.Controls.Add(this.btnRoomManagent);
            this.PanelBasic.Controls.Add(this.btnUnitManagent);
            this.PanelBasic.Controls.Add(this.btnFloorManagent);
            this.PanelBasic.Location = new System.Drawing.Point(765, 58);
            this.PanelBasic.Name = "PanelBasic";
            this.PanelBasic.Size = new System.Drawing.Size(40, 25);
            this.PanelBasic.TabIndex = 1;
            this.PanelBasic.Visible = false;
            // 
            // btnRoomPicManagent
            // 
            this.btnRoomPicManagent.FlatAppearance.BorderSize = 0;
            this.btnRoomPicManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRoomPicManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRoomPicManagent.Image = global::PropertyMS.Properties.Resources.角色权限;
            this.btnRoomPicManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRoomPicManagent.Location = new System.Drawing.Point(690, 20);
            this.btnRoomPicManagent.Name = "btnRoomPicManagent";
            this.btnRoomPicManagent.Size = new System.Drawing.Size(110, 80);
            this.btnRoomPicManagent.TabIndex = 39;
            this.btnRoomPicManagent.Text = "房间画像";
            this.btnRoomPicManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRoomPicManagent.UseVisualStyleBackColor = true;
            this.btnRoomPicManagent.Click += new System.EventHandler(this.btnRoomPicManagent_Click);
            // 
            // btnRoomLinkManagent
            // 
            this.btnRoomLinkManagent.FlatAppearance.BorderSize = 0;
            this.btnRoomLinkManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRoomLinkManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRoomLinkManagent.Image = global::PropertyMS.Properties.Resources.物业账号绑定;
            this.btnRoomLinkManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRoomLinkManagent.Location = new System.Drawing.Point(250, 300);
            this.btnRoomLinkManagent.Name = "btnRoomLinkManagent";
            this.btnRoomLinkManagent.Size = new System.Drawing.Size(110, 80);
            this.btnRoomLinkManagent.TabIndex = 38;
            this.btnRoomLinkManagent.Text = "关联房间";
            this.btnRoomLinkManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRoomLinkManagent.UseVisualStyleBackColor = true;
            this.btnRoomLinkManagent.Click += new System.EventHandler(this.btnRoomLinkManagent_Click);
            // 
            // btnTenantReport
            // 
            this.btnTenantReport.FlatAppearance.BorderSize = 0;
            this.btnTenantReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTenantReport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTenantReport.Image = global::PropertyMS.Properties.Resources.车位租售分析表;
            this.btnTenantReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTenantReport.Location = new System.Drawing.Point(470, 440);
            this.btnTenantReport.Name = "btnTenantReport";
            this.btnTenantReport.Size = new System.Drawing.Size(110, 80);
            this.btnTenantReport.TabIndex = 37;
            this.btnTenantReport.Text = "租客统计";
            this.btnTenantReport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTenantReport.UseVisualStyleBackColor = true;
            this.btnTenantReport.Click += new System.EventHandler(this.btnTenantReport_Click);
            // 
            // btnFamilyReport
            // 
            this.btnFamilyReport.FlatAppearance.BorderSize = 0;
            this.btnFamilyReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFamilyReport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFamilyReport.Image = global::PropertyMS.Properties.Resources.车位租售分析表;
            this.btnFamilyReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFamilyReport.Location = new System.Drawing.Point(250, 440);
            this.btnFamilyReport.Name = "btnFamilyReport";
            this.btnFamilyReport.Size = new System.Drawing.Size(110, 80);
            this.btnFamilyReport.TabIndex = 36;
            this.btnFamilyReport.Text = "家庭成员统计";
            this.btnFamilyReport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnFamilyReport.UseVisualStyleBackColor = true;
            this.btnFamilyReport.Click += new System.EventHandler(this.btnFamilyReport_Click);
            // 
            // btnRoomChargeDateReport
            // 
            this.btnRoomChargeDateReport.FlatAppearance.BorderSize = 0;
            this.btnRoomChargeDateReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRoomChargeDateReport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRoomChargeDateReport.Image = global::PropertyMS.Properties.Resources.车位租售分析表;
            this.btnRoomChargeDateReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRoomChargeDateReport.Location = new System.Drawing.Point(30, 440);
            this.btnRoomChargeDateReport.Name = "btnRoomChargeDateReport";
            this.btnRoomChargeDateReport.Size = new System.Drawing.Size(110, 80);
            this.btnRoomChargeDateReport.TabIndex = 35;
            this.btnRoomChargeDateReport.Text = "业主缴费分析";
            this.btnRoomChargeDateReport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRoomChargeDateReport.UseVisualStyleBackColor = true;
            this.btnRoomChargeDateReport.Click += new System.EventHandler(this.btnRoomChargeDateReport_Click);
            // 
            // pictureBox16
            // 
            this.pictureBox16.Image = global::PropertyMS.Properties.Resources.箭头向右;
            this.pictureBox16.Location = new System.Drawing.Point(151, 182);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(90, 25);
            this.pictureBox16.TabIndex = 34;
            this.pictureBox16.TabStop = false;
            // 
            // btnBasicinitManagent
            // 
            this.btnBasicinitManagent.FlatAppearance.BorderSize = 0;
            this.btnBasicinitManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBasicinitManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBasicinitManagent.Image = global::PropertyMS.Properties.Resources.资料初始化;
            this.btnBasicinitManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBasicinitManagent.Location = new System.Drawing.Point(30, 300);
            this.btnBasicinitManagent.Name = "btnBasicinitManagent";
            this.btnBasicinitManagent.Size = new System.Drawing.Size(110, 80);
            this.btnBasicinitManagent.TabIndex = 33;
            this.btnBasicinitManagent.Text = " 初始数据导入";
            this.btnBasicinitManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBasicinitManagent.UseVisualStyleBackColor = true;
            this.btnBasicinitManagent.Click += new System.EventHandler(this.btn18_Click);
            // 
            // btnChargingItemManagent
            // 
            this.btnChargingItemManagent.FlatAppearance.BorderSize = 0;
            this.btnChargingItemManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChargingItemManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChargingItemManagent.Image = global::PropertyMS.Properties.Resources.收费项目;
            this.btnChargingItemManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnChargingItemManagent.Location = new System.Drawing.Point(250, 160);
            this.btnChargingItemManagent.Name = "btnChargingItemManagent";
            this.btnChargingItemManagent.Size = new System.Drawing.Size(110, 80);
            this.btnChargingItemManagent.TabIndex = 29;
            this.btnChargingItemManagent.Text = " 收费项目";
            this.btnChargingItemManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnChargingItemManagent.UseVisualStyleBackColor = true;
            this.btnChargingItemManagent.Click += new System.EventHandler(this.btn15_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::PropertyMS.Properties.Resources.箭头向右;
            this.pictureBox3.Location = new System.Drawing.Point(370, 46);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(90, 25);
            this.pictureBox3.TabIndex = 28;
            this.pictureBox3.TabStop = false;
            // 
            // btnChargingDivide
            // 
            this.btnChargingDivide.FlatAppearance.BorderSize = 0;
            this.btnChargingDivide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChargingDivide.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChargingDivide.Image = global::PropertyMS.Properties.Resources.费用归属;
            this.btnChargingDivide.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnChargingDivide.Location = new System.Drawing.Point(30, 160);
            this.btnChargingDivide.Name = "btnChargingDivide";
            this.btnChargingDivide.Size = new System.Drawing.Size(110, 80);
            this.btnChargingDivide.TabIndex = 31;
            this.btnChargingDivide.Text = " 费用归属";
            this.btnChargingDivide.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnChargingDivide.UseVisualStyleBackColor = true;
            this.btnChargingDivide.Click += new System.EventHandler(this.btn95_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::PropertyMS.Properties.Resources.箭头向右;
            this.pictureBox4.Location = new System.Drawing.Point(150, 46);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(90, 25);
            this.pictureBox4.TabIndex = 27;
            this.pictureBox4.TabStop = false;
            // 
            // btnRentManagent
            // 
            this.btnRentManagent.FlatAppearance.BorderSize = 0;
            this.btnRentManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRentManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRentManagent.Image = global::PropertyMS.Properties.Resources.租客登记;
            this.btnRentManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRentManagent.Location = new System.Drawing.Point(470, 300);
            this.btnRentManagent.Name = "btnRentManagent";
            this.btnRentManagent.Size = new System.Drawing.Size(110, 80);
            this.btnRentManagent.TabIndex = 32;
            this.btnRentManagent.Text = "租客管理";
            this.btnRentManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRentManagent.UseVisualStyleBackColor = true;
            this.btnRentManagent.Click += new System.EventHandler(this.btn64_Click);
            // 
            // btnRoomManagent
            // 
            this.btnRoomManagent.FlatAppearance.BorderSize = 0;
            this.btnRoomManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRoomManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRoomManagent.Image = global::PropertyMS.Properties.Resources.业主;
            this.btnRoomManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRoomManagent.Location = new System.Drawing.Point(470, 20);
            this.btnRoomManagent.Name = "btnRoomManagent";
            this.btnRoomManagent.Size = new System.Drawing.Size(110, 80);
            this.btnRoomManagent.TabIndex = 25;
            this.btnRoomManagent.Text = "房间业主";
            this.btnRoomManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRoomManagent.UseVisualStyleBackColor = true;
            this.btnRoomManagent.Click += new System.EventHandler(this.btn14_Click);
            // 
            // btnUnitManagent
            // 
            this.btnUnitManagent.FlatAppearance.BorderSize = 0;
            this.btnUnitManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnitManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUnitManagent.Image = global::PropertyMS.Properties.Resources.单元;
            this.btnUnitManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUnitManagent.Location = new System.Drawing.Point(250, 20);
            this.btnUnitManagent.Name = "btnUnitManagent";
            this.btnUnitManagent.Size = new System.Drawing.Size(110, 80);
            this.btnUnitManagent.TabIndex = 24;
            this.btnUnitManagent.Text = " 单元管理";
            this.btnUnitManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnUnitManagent.UseVisualStyleBackColor = true;
            this.btnUnitManagent.Click += new System.EventHandler(this.btn13_Click);
            // 
            // btnFloorManagent
            // 
            this.btnFloorManagent.FlatAppearance.BorderSize = 0;
            this.btnFloorManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFloorManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFloorManagent.Image = global::PropertyMS.Properties.Resources.楼座;
            this.btnFloorManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFloorManagent.Location = new System.Drawing.Point(30, 20);
            this.btnFloorManagent.Name = "btnFloorManagent";
            this.btnFloorManagent.Size = new System.Drawing.Size(110, 80);
            this.btnFloorManagent.TabIndex = 23;
            this.btnFloorManagent.Text = " 楼座管理";
            this.btnFloorManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnFloorManagent.UseVisualStyleBackColor = true;
            this.btnFloorManagent.Click += new System.EventHandler(this.btn12_Click);
            // 
            // PanelWorkbench
            // 
            this.PanelWorkbench.Controls.Add(this.PanelHomeExtendBottom);
            this.PanelWorkbench.Controls.Add(this.PanelHomeExtendRight);
            this.PanelWorkbench.Controls.Add(this.groupBox3);
            this.PanelWorkbench.Controls.Add(this.groupBox6);
            this.PanelWorkbench.Controls.Add(this.groupBox4);
            this.PanelWorkbench.Location = new System.Drawing.Point(765, 5);
            this.PanelWorkbench.Name = "PanelWorkbench";
            this.PanelWorkbench.Size = new System.Drawing.Size(40, 47);
            this.PanelWorkbench.TabIndex = 0;
            this.PanelWorkbench.Visible = false;
            this.PanelWorkbench.SizeChanged += new System.EventHandler(this.PanelWorkbench_SizeChanged);
            // 
            // PanelHomeExtendBottom
            // 
            this.PanelHomeExtendBottom.Controls.Add(this.WebBrowserBottom);
            this.PanelHomeExtendBottom.ForeColor = System.Drawing.Color.DarkGray;
            this.PanelHomeExtendBottom.Location = new System.Drawing.Point(251, 123);
            this.PanelHomeExtendBottom.Name = "PanelHomeExtendBottom";
            this.PanelHomeExtendBottom.Size = new System.Drawing.Size(150, 92);
            this.PanelHomeExtendBottom.TabIndex = 65;
            this.PanelHomeExtendBottom.TabStop = false;
            this.PanelHomeExtendBottom.Text = "底部扩展";
            // 
            // WebBrowserBottom
            // 
            this.WebBrowserBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebBrowserBottom.Location = new System.Drawing.Point(3, 21);
            this.WebBrowserBottom.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBrowserBottom.Name = "WebBrowserBottom";
            this.WebBrowserBottom.Size = new System.Drawing.Size(144, 68);
            this.WebBrowserBottom.TabIndex = 0;
            // 
            // PanelHomeExtendRight
            // 
            this.PanelHomeExtendRight.Controls.Add(this.WebBrowserRight);
            this.PanelHomeExtendRight.ForeColor = System.Drawing.Color.DarkGray;
            this.PanelHomeExtendRight.Location = new System.Drawing.Point(452, 123);
            this.PanelHomeExtendRight.Name = "PanelHomeExtendRight";
            this.PanelHomeExtendRight.Size = new System.Drawing.Size(206, 77);
            this.PanelHomeExtendRight.TabIndex = 64;
            this.PanelHomeExtendRight.TabStop = false;
            this.PanelHomeExtendRight.Text = "右侧扩展";
            // 
            // WebBrowserRight
            // 
            this.WebBrowserRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebBrowserRight.Location = new System.Drawing.Point(3, 21);
            this.WebBrowserRight.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBrowserRight.Name = "WebBrowserRight";
            this.WebBrowserRight.Size = new System.Drawing.Size(200, 53);
            this.WebBrowserRight.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.WbtnParkingLeaseManagent);
            this.groupBox3.Controls.Add(this.WbtnReceivableManagent);
            this.groupBox3.Controls.Add(this.WbtnRoomMeterManagent);
            this.groupBox3.Controls.Add(this.WbtnRoomManagent);
            this.groupBox3.Controls.Add(this.WBtnBusinessReport);
            this.groupBox3.Controls.Add(this.WbtnCashierManagent);
            this.groupBox3.ForeColor = System.Drawing.Color.Gray;
            this.groupBox3.Location = new System.Drawing.Point(8, 7);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(792, 110);
            this.groupBox3.TabIndex = 61;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "快捷按钮";
            // 
            // WbtnParkingLeaseManagent
            // 
            this.WbtnParkingLeaseManagent.FlatAppearance.BorderSize = 0;
            this.WbtnParkingLeaseManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WbtnParkingLeaseManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WbtnParkingLeaseManagent.ForeColor = System.Drawing.Color.Black;
            this.WbtnParkingLeaseManagent.Image = global::PropertyMS.Properties.Resources.车位租赁;
            this.WbtnParkingLeaseManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.WbtnParkingLeaseManagent.Location = new System.Drawing.Point(660, 20);
            this.WbtnParkingLeaseManagent.Name = "WbtnParkingLeaseManagent";
            this.WbtnParkingLeaseManagent.Size = new System.Drawing.Size(110, 80);
            this.WbtnParkingLeaseManagent.TabIndex = 38;
            this.WbtnParkingLeaseManagent.Text = "车位租售";
            this.WbtnParkingLeaseManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.WbtnParkingLeaseManagent.UseVisualStyleBackColor = true;
            this.WbtnParkingLeaseManagent.Click += new System.EventHandler(this.btn41_Click);
            // 
            // WbtnReceivableManagent
            // 
            this.WbtnReceivableManagent.FlatAppearance.BorderSize = 0;
            this.WbtnReceivableManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WbtnReceivableManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WbtnReceivableManagent.ForeColor = System.Drawing.Color.Black;
            this.WbtnReceivableManagent.Image = global::PropertyMS.Properties.Resources.应收管理;
            this.WbtnReceivableManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.WbtnReceivableManagent.Location = new System.Drawing.Point(529, 20);
            this.WbtnReceivableManagent.Name = "WbtnReceivableManagent";
            this.WbtnReceivableManagent.Size = new System.Drawing.Size(110, 80);
            this.WbtnReceivableManagent.TabIndex = 36;
            this.WbtnReceivableManagent.Text = "应收管理";
            this.WbtnReceivableManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.WbtnReceivableManagent.UseVisualStyleBackColor = true;
            this.WbtnReceivableManagent.Click += new System.EventHandler(this.btn33_Click);
            // 
            // WbtnRoomMeterManagent
            // 
            this.WbtnRoomMeterManagent.FlatAppearance.BorderSize = 0;
            this.WbtnRoomMeterManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WbtnRoomMeterManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WbtnRoomMeterManagent.ForeColor = System.Drawing.Color.Black;
            this.WbtnRoomMeterManagent.Image = global::PropertyMS.Properties.Resources.抄分户表;
            this.WbtnRoomMeterManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.WbtnRoomMeterManagent.Location = new System.Drawing.Point(398, 20);
            this.WbtnRoomMeterManagent.Name = "WbtnRoomMeterManagent";
            this.WbtnRoomMeterManagent.Size = new System.Drawing.Size(110, 80);
            this.WbtnRoomMeterManagent.TabIndex = 35;
            this.WbtnRoomMeterManagent.Text = "抄分户表";
            this.WbtnRoomMeterManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.WbtnRoomMeterManagent.UseVisualStyleBackColor = true;
            this.WbtnRoomMeterManagent.Click += new System.EventHandler(this.btn21_Click);
            // 
            // WbtnRoomManagent
            // 
            this.WbtnRoomManagent.FlatAppearance.BorderSize = 0;
            this.WbtnRoomManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WbtnRoomManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WbtnRoomManagent.ForeColor = System.Drawing.Color.Black;
            this.WbtnRoomManagent.Image = global::PropertyMS.Properties.Resources.业主;
            this.WbtnRoomManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.WbtnRoomManagent.Location = new System.Drawing.Point(267, 20);
            this.WbtnRoomManagent.Name = "WbtnRoomManagent";
            this.WbtnRoomManagent.Size = new System.Drawing.Size(110, 80);
            this.WbtnRoomManagent.TabIndex = 34;
            this.WbtnRoomManagent.Text = "房间业主";
            this.WbtnRoomManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.WbtnRoomManagent.UseVisualStyleBackColor = true;
            this.WbtnRoomManagent.Click += new System.EventHandler(this.btn14_Click);
            // 
            // WBtnBusinessReport
            // 
            this.WBtnBusinessReport.FlatAppearance.BorderSize = 0;
            this.WBtnBusinessReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WBtnBusinessReport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WBtnBusinessReport.ForeColor = System.Drawing.Color.Black;
            this.WBtnBusinessReport.Image = global::PropertyMS.Properties.Resources.用户账号;
            this.WBtnBusinessReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.WBtnBusinessReport.Location = new System.Drawing.Point(136, 20);
            this.WBtnBusinessReport.Name = "WBtnBusinessReport";
            this.WBtnBusinessReport.Size = new System.Drawing.Size(110, 80);
            this.WBtnBusinessReport.TabIndex = 33;
            this.WBtnBusinessReport.Text = "营业报表";
            this.WBtnBusinessReport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.WBtnBusinessReport.UseVisualStyleBackColor = true;
            this.WBtnBusinessReport.Click += new System.EventHandler(this.BtnBusinessReport_Click);
            // 
            // WbtnCashierManagent
            // 
            this.WbtnCashierManagent.FlatAppearance.BorderSize = 0;
            this.WbtnCashierManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WbtnCashierManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WbtnCashierManagent.ForeColor = System.Drawing.Color.Black;
            this.WbtnCashierManagent.Image = global::PropertyMS.Properties.Resources.收银台;
            this.WbtnCashierManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.WbtnCashierManagent.Location = new System.Drawing.Point(5, 20);
            this.WbtnCashierManagent.Name = "WbtnCashierManagent";
            this.WbtnCashierManagent.Size = new System.Drawing.Size(110, 80);
            this.WbtnCashierManagent.TabIndex = 32;
            this.WbtnCashierManagent.Text = "收银台";
            this.WbtnCashierManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.WbtnCashierManagent.UseVisualStyleBackColor = true;
            this.WbtnCashierManagent.Click += new System.EventHandler(this.btn51_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.CmbSeleRoom);
            this.groupBox6.Controls.Add(this.BtnSele);
            this.groupBox6.Controls.Add(this.LblRoomLiveArea);
            this.groupBox6.Controls.Add(this.LblRoomBuildArea);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.label13);
            this.groupBox6.Controls.Add(this.LblOwnerParkBuyCount);
            this.groupBox6.Controls.Add(this.LblSex);
            this.groupBox6.Controls.Add(this.LblOwnerName);
            this.groupBox6.Controls.Add(this.LblChargeDate);
            this.groupBox6.Controls.Add(this.LblInDate);
            this.groupBox6.Controls.Add(this.LblTel);
            this.groupBox6.Controls.Add(this.LblRoomFloor);
            this.groupBox6.Controls.Add(this.LblRoomCode);
            this.groupBox6.Controls.Add(this.LblRoomEmpty);
            this.groupBox6.Controls.Add(this.LblRoomSale);
            this.groupBox6.Controls.Add(this.LblRoomType);
            this.groupBox6.Controls.Add(this.LblChargeItem);
            this.groupBox6.Controls.Add(this.label49);
            this.groupBox6.Controls.Add(this.label37);
            this.groupBox6.Controls.Add(this.label47);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.groupBox7);
            this.groupBox6.Controls.Add(this.label33);
            this.groupBox6.Controls.Add(this.groupBox8);
            this.groupBox6.Controls.Add(this.label36);
            this.groupBox6.Controls.Add(this.label38);
            this.groupBox6.Controls.Add(this.label39);
            this.groupBox6.Controls.Add(this.groupBox9);
            this.groupBox6.Controls.Add(this.label41);
            this.groupBox6.Controls.Add(this.label42);
            this.groupBox6.Controls.Add(this.label43);
            this.groupBox6.Controls.Add(this.label45);
            this.groupBox6.Controls.Add(this.cmbRoom);
            this.groupBox6.Controls.Add(this.cmbUnit);
            this.groupBox6.Controls.Add(this.cmbFloor);
            this.groupBox6.Controls.Add(this.label44);
            this.groupBox6.ForeColor = System.Drawing.Color.Gray;
            this.groupBox6.Location = new System.Drawing.Point(8, 332);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(792, 200);
            this.groupBox6.TabIndex = 63;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "信息速查";
            // 
            // CmbSeleRoom
            // 
            this.CmbSeleRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbSeleRoom.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.CmbSeleRoom.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CmbSeleRoom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbSeleRoom.ForeColor = System.Drawing.Color.Black;
            this.CmbSeleRoom.FormattingEnabled = true;
            this.CmbSeleRoom.Location = new System.Drawing.Point(444, 25);
            this.CmbSeleRoom.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.CmbSeleRoom.Name = "CmbSeleRoom";
            this.CmbSeleRoom.Size = new System.Drawing.Size(135, 25);
            this.CmbSeleRoom.TabIndex = 135;
            this.toolTip1.SetToolTip(this.CmbSeleRoom, "房间号、业主姓名、电话、家庭成员姓名、电话");
            this.CmbSeleRoom.SelectedIndexChanged += new System.EventHandler(this.CmbSeleRoom_SelectedIndexChanged);
            // 
            // BtnSele
            // 
            this.BtnSele.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSele.ForeColor = System.Drawing.Color.Black;
            this.BtnSele.Image = global::PropertyMS.Properties.Resources.按钮查询;
            this.BtnSele.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnSele.Location = new System.Drawing.Point(582, 24);
            this.BtnSele.Name = "BtnSele";
            this.BtnSele.Size = new System.Drawing.Size(65, 27);
            this.BtnSele.TabIndex = 134;
            this.BtnSele.Text = "查询";
            this.BtnSele.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnSele.UseVisualStyleBackColor = true;
            this.BtnSele.Click += new System.EventHandler(this.BtnSele_Click);
            // 
            // LblRoomLiveArea
            // 
            this.LblRoomLiveArea.AutoSize = true;
            this.LblRoomLiveArea.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoomLiveArea.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblRoomLiveArea.Location = new System.Drawing.Point(90, 159);
            this.LblRoomLiveArea.Name = "LblRoomLiveArea";
            this.LblRoomLiveArea.Size = new System.Drawing.Size(15, 20);
            this.LblRoomLiveArea.TabIndex = 133;
            this.LblRoomLiveArea.Text = "-";
            // 
            // LblRoomBuildArea
            // 
            this.LblRoomBuildArea.AutoSize = true;
            this.LblRoomBuildArea.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoomBuildArea.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblRoomBuildArea.Location = new System.Drawing.Point(90, 129);
            this.LblRoomBuildArea.Name = "LblRoomBuildArea";
            this.LblRoomBuildArea.Size = new System.Drawing.Size(15, 20);
            this.LblRoomBuildArea.TabIndex = 132;
            this.LblRoomBuildArea.Text = "-";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(13, 159);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 20);
            this.label11.TabIndex = 131;
            this.label11.Text = "套内面积：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(13, 129);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 20);
            this.label13.TabIndex = 130;
            this.label13.Text = "建筑面积：";
            // 
            // LblOwnerParkBuyCount
            // 
            this.LblOwnerParkBuyCount.AutoSize = true;
            this.LblOwnerParkBuyCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblOwnerParkBuyCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblOwnerParkBuyCount.Location = new System.Drawing.Point(458, 157);
            this.LblOwnerParkBuyCount.Name = "LblOwnerParkBuyCount";
            this.LblOwnerParkBuyCount.Size = new System.Drawing.Size(15, 20);
            this.LblOwnerParkBuyCount.TabIndex = 128;
            this.LblOwnerParkBuyCount.Text = "-";
            // 
            // LblSex
            // 
            this.LblSex.AutoSize = true;
            this.LblSex.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblSex.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblSex.Location = new System.Drawing.Point(458, 97);
            this.LblSex.Name = "LblSex";
            this.LblSex.Size = new System.Drawing.Size(15, 20);
            this.LblSex.TabIndex = 123;
            this.LblSex.Text = "-";
            // 
            // LblOwnerName
            // 
            this.LblOwnerName.AutoSize = true;
            this.LblOwnerName.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblOwnerName.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblOwnerName.Location = new System.Drawing.Point(458, 67);
            this.LblOwnerName.Name = "LblOwnerName";
            this.LblOwnerName.Size = new System.Drawing.Size(15, 20);
            this.LblOwnerName.TabIndex = 122;
            this.LblOwnerName.Text = "-";
            // 
            // LblChargeDate
            // 
            this.LblChargeDate.AutoSize = true;
            this.LblChargeDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblChargeDate.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblChargeDate.Location = new System.Drawing.Point(666, 68);
            this.LblChargeDate.Name = "LblChargeDate";
            this.LblChargeDate.Size = new System.Drawing.Size(15, 20);
            this.LblChargeDate.TabIndex = 121;
            this.LblChargeDate.Text = "-";
            // 
            // LblInDate
            // 
            this.LblInDate.AutoSize = true;
            this.LblInDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblInDate.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblInDate.Location = new System.Drawing.Point(261, 157);
            this.LblInDate.Name = "LblInDate";
            this.LblInDate.Size = new System.Drawing.Size(15, 20);
            this.LblInDate.TabIndex = 120;
            this.LblInDate.Text = "-";
            // 
            // LblTel
            // 
            this.LblTel.AutoSize = true;
            this.LblTel.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblTel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblTel.Location = new System.Drawing.Point(458, 127);
            this.LblTel.Name = "LblTel";
            this.LblTel.Size = new System.Drawing.Size(15, 20);
            this.LblTel.TabIndex = 119;
            this.LblTel.Text = "-";
            // 
            // LblRoomFloor
            // 
            this.LblRoomFloor.AutoSize = true;
            this.LblRoomFloor.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoomFloor.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblRoomFloor.Location = new System.Drawing.Point(90, 97);
            this.LblRoomFloor.Name = "LblRoomFloor";
            this.LblRoomFloor.Size = new System.Drawing.Size(15, 20);
            this.LblRoomFloor.TabIndex = 118;
            this.LblRoomFloor.Text = "-";
            // 
            // LblRoomCode
            // 
            this.LblRoomCode.AutoSize = true;
            this.LblRoomCode.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoomCode.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblRoomCode.Location = new System.Drawing.Point(90, 67);
            this.LblRoomCode.Name = "LblRoomCode";
            this.LblRoomCode.Size = new System.Drawing.Size(15, 20);
            this.LblRoomCode.TabIndex = 117;
            this.LblRoomCode.Text = "-";
            // 
            // LblRoomEmpty
            // 
            this.LblRoomEmpty.AutoSize = true;
            this.LblRoomEmpty.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoomEmpty.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblRoomEmpty.Location = new System.Drawing.Point(261, 129);
            this.LblRoomEmpty.Name = "LblRoomEmpty";
            this.LblRoomEmpty.Size = new System.Drawing.Size(15, 20);
            this.LblRoomEmpty.TabIndex = 79;
            this.LblRoomEmpty.Text = "-";
            // 
            // LblRoomSale
            // 
            this.LblRoomSale.AutoSize = true;
            this.LblRoomSale.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoomSale.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblRoomSale.Location = new System.Drawing.Point(261, 98);
            this.LblRoomSale.Name = "LblRoomSale";
            this.LblRoomSale.Size = new System.Drawing.Size(15, 20);
            this.LblRoomSale.TabIndex = 78;
            this.LblRoomSale.Text = "-";
            // 
            // LblRoomType
            // 
            this.LblRoomType.AutoSize = true;
            this.LblRoomType.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoomType.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblRoomType.Location = new System.Drawing.Point(261, 68);
            this.LblRoomType.Name = "LblRoomType";
            this.LblRoomType.Size = new System.Drawing.Size(15, 20);
            this.LblRoomType.TabIndex = 77;
            this.LblRoomType.Text = "-";
            // 
            // LblChargeItem
            // 
            this.LblChargeItem.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblChargeItem.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblChargeItem.Location = new System.Drawing.Point(595, 123);
            this.LblChargeItem.Name = "LblChargeItem";
            this.LblChargeItem.Size = new System.Drawing.Size(183, 57);
            this.LblChargeItem.TabIndex = 114;
            this.LblChargeItem.Tag = "555";
            this.LblChargeItem.Text = "-";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label49.ForeColor = System.Drawing.Color.Black;
            this.label49.Location = new System.Drawing.Point(387, 97);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(51, 20);
            this.label49.TabIndex = 112;
            this.label49.Text = "性别：";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Location = new System.Drawing.Point(13, 97);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(51, 20);
            this.label37.TabIndex = 110;
            this.label37.Text = "楼层：";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label47.ForeColor = System.Drawing.Color.Black;
            this.label47.Location = new System.Drawing.Point(185, 68);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(79, 20);
            this.label47.TabIndex = 105;
            this.label47.Text = "住宅商铺：";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(595, 97);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 20);
            this.label15.TabIndex = 92;
            this.label15.Text = "费用项目：";
            // 
            // groupBox7
            // 
            this.groupBox7.Location = new System.Drawing.Point(582, 64);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(2, 120);
            this.groupBox7.TabIndex = 91;
            this.groupBox7.TabStop = false;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(387, 157);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(79, 20);
            this.label33.TabIndex = 81;
            this.label33.Text = "购买车位：";
            // 
            // groupBox8
            // 
            this.groupBox8.Location = new System.Drawing.Point(377, 64);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(2, 120);
            this.groupBox8.TabIndex = 80;
            this.groupBox8.TabStop = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Location = new System.Drawing.Point(595, 67);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(79, 20);
            this.label36.TabIndex = 75;
            this.label36.Text = "计费日期：";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(185, 157);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(79, 20);
            this.label38.TabIndex = 71;
            this.label38.Text = "入住日期：";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Location = new System.Drawing.Point(387, 128);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(79, 20);
            this.label39.TabIndex = 69;
            this.label39.Text = "联系电话：";
            // 
            // groupBox9
            // 
            this.groupBox9.Location = new System.Drawing.Point(175, 64);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(2, 120);
            this.groupBox9.TabIndex = 67;
            this.groupBox9.TabStop = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(387, 67);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(51, 20);
            this.label41.TabIndex = 66;
            this.label41.Text = "业主：";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Location = new System.Drawing.Point(185, 98);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(79, 20);
            this.label42.TabIndex = 65;
            this.label42.Text = "已售未售：";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label43.ForeColor = System.Drawing.Color.Black;
            this.label43.Location = new System.Drawing.Point(185, 128);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(79, 20);
            this.label43.TabIndex = 64;
            this.label43.Text = "入住空置：";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label45.ForeColor = System.Drawing.Color.Black;
            this.label45.Location = new System.Drawing.Point(13, 67);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(51, 20);
            this.label45.TabIndex = 63;
            this.label45.Text = "房间：";
            // 
            // cmbRoom
            // 
            this.cmbRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRoom.DropDownWidth = 160;
            this.cmbRoom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbRoom.ForeColor = System.Drawing.Color.Black;
            this.cmbRoom.FormattingEnabled = true;
            this.cmbRoom.Location = new System.Drawing.Point(315, 25);
            this.cmbRoom.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cmbRoom.Name = "cmbRoom";
            this.cmbRoom.Size = new System.Drawing.Size(125, 25);
            this.cmbRoom.TabIndex = 62;
            this.cmbRoom.SelectedIndexChanged += new System.EventHandler(this.cmbRoom_SelectedIndexChanged);
            // 
            // cmbUnit
            // 
            this.cmbUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.DropDownWidth = 140;
            this.cmbUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbUnit.ForeColor = System.Drawing.Color.Black;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Location = new System.Drawing.Point(201, 25);
            this.cmbUnit.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(110, 25);
            this.cmbUnit.TabIndex = 61;
            this.cmbUnit.SelectedIndexChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
            // 
            // cmbFloor
            // 
            this.cmbFloor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFloor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFloor.DropDownWidth = 140;
            this.cmbFloor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbFloor.ForeColor = System.Drawing.Color.Black;
            this.cmbFloor.FormattingEnabled = true;
            this.cmbFloor.Location = new System.Drawing.Point(89, 25);
            this.cmbFloor.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cmbFloor.Name = "cmbFloor";
            this.cmbFloor.Size = new System.Drawing.Size(110, 25);
            this.cmbFloor.TabIndex = 60;
            this.cmbFloor.SelectedIndexChanged += new System.EventHandler(this.cmbFloor_SelectedIndexChanged);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Location = new System.Drawing.Point(13, 26);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(79, 20);
            this.label44.TabIndex = 1;
            this.label44.Text = "选择房间：";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.LblParkFreeCount);
            this.groupBox4.Controls.Add(this.LblParkUnSaleCount);
            this.groupBox4.Controls.Add(this.LblParkLeaseCount);
            this.groupBox4.Controls.Add(this.LblParkSaleCount);
            this.groupBox4.Controls.Add(this.LblParkCount);
            this.groupBox4.Controls.Add(this.LblShopUnInCount);
            this.groupBox4.Controls.Add(this.LblShopUnSaleCount);
            this.groupBox4.Controls.Add(this.LblShopInCount);
            this.groupBox4.Controls.Add(this.LblShopSaleCount);
            this.groupBox4.Controls.Add(this.LblShopCount);
            this.groupBox4.Controls.Add(this.LblRoomUnInCount);
            this.groupBox4.Controls.Add(this.LblRoomUnSaleCount);
            this.groupBox4.Controls.Add(this.LblRoomInCount);
            this.groupBox4.Controls.Add(this.LblRoomSaleCount);
            this.groupBox4.Controls.Add(this.LblRoomCount);
            this.groupBox4.Controls.Add(this.LblCommunityTel);
            this.groupBox4.Controls.Add(this.LblBillTag);
            this.groupBox4.Controls.Add(this.LblHouseCount);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.groupBox10);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.groupBox11);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.lblComunityName2);
            this.groupBox4.ForeColor = System.Drawing.Color.Gray;
            this.groupBox4.Location = new System.Drawing.Point(8, 140);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(792, 170);
            this.groupBox4.TabIndex = 62;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "小区信息";
            // 
            // LblParkFreeCount
            // 
            this.LblParkFreeCount.AutoSize = true;
            this.LblParkFreeCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblParkFreeCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblParkFreeCount.Location = new System.Drawing.Point(730, 130);
            this.LblParkFreeCount.Name = "LblParkFreeCount";
            this.LblParkFreeCount.Size = new System.Drawing.Size(15, 20);
            this.LblParkFreeCount.TabIndex = 76;
            this.LblParkFreeCount.Text = "-";
            // 
            // LblParkUnSaleCount
            // 
            this.LblParkUnSaleCount.AutoSize = true;
            this.LblParkUnSaleCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblParkUnSaleCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblParkUnSaleCount.Location = new System.Drawing.Point(730, 96);
            this.LblParkUnSaleCount.Name = "LblParkUnSaleCount";
            this.LblParkUnSaleCount.Size = new System.Drawing.Size(15, 20);
            this.LblParkUnSaleCount.TabIndex = 75;
            this.LblParkUnSaleCount.Text = "-";
            // 
            // LblParkLeaseCount
            // 
            this.LblParkLeaseCount.AutoSize = true;
            this.LblParkLeaseCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblParkLeaseCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblParkLeaseCount.Location = new System.Drawing.Point(635, 130);
            this.LblParkLeaseCount.Name = "LblParkLeaseCount";
            this.LblParkLeaseCount.Size = new System.Drawing.Size(15, 20);
            this.LblParkLeaseCount.TabIndex = 74;
            this.LblParkLeaseCount.Text = "-";
            // 
            // LblParkSaleCount
            // 
            this.LblParkSaleCount.AutoSize = true;
            this.LblParkSaleCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblParkSaleCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblParkSaleCount.Location = new System.Drawing.Point(635, 96);
            this.LblParkSaleCount.Name = "LblParkSaleCount";
            this.LblParkSaleCount.Size = new System.Drawing.Size(15, 20);
            this.LblParkSaleCount.TabIndex = 73;
            this.LblParkSaleCount.Text = "-";
            // 
            // LblParkCount
            // 
            this.LblParkCount.AutoSize = true;
            this.LblParkCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblParkCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblParkCount.Location = new System.Drawing.Point(635, 63);
            this.LblParkCount.Name = "LblParkCount";
            this.LblParkCount.Size = new System.Drawing.Size(15, 20);
            this.LblParkCount.TabIndex = 72;
            this.LblParkCount.Text = "-";
            // 
            // LblShopUnInCount
            // 
            this.LblShopUnInCount.AutoSize = true;
            this.LblShopUnInCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblShopUnInCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblShopUnInCount.Location = new System.Drawing.Point(525, 130);
            this.LblShopUnInCount.Name = "LblShopUnInCount";
            this.LblShopUnInCount.Size = new System.Drawing.Size(15, 20);
            this.LblShopUnInCount.TabIndex = 71;
            this.LblShopUnInCount.Text = "-";
            // 
            // LblShopUnSaleCount
            // 
            this.LblShopUnSaleCount.AutoSize = true;
            this.LblShopUnSaleCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblShopUnSaleCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblShopUnSaleCount.Location = new System.Drawing.Point(525, 96);
            this.LblShopUnSaleCount.Name = "LblShopUnSaleCount";
            this.LblShopUnSaleCount.Size = new System.Drawing.Size(15, 20);
            this.LblShopUnSaleCount.TabIndex = 70;
            this.LblShopUnSaleCount.Text = "-";
            // 
            // LblShopInCount
            // 
            this.LblShopInCount.AutoSize = true;
            this.LblShopInCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblShopInCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblShopInCount.Location = new System.Drawing.Point(430, 130);
            this.LblShopInCount.Name = "LblShopInCount";
            this.LblShopInCount.Size = new System.Drawing.Size(15, 20);
            this.LblShopInCount.TabIndex = 69;
            this.LblShopInCount.Text = "-";
            // 
            // LblShopSaleCount
            // 
            this.LblShopSaleCount.AutoSize = true;
            this.LblShopSaleCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblShopSaleCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblShopSaleCount.Location = new System.Drawing.Point(430, 96);
            this.LblShopSaleCount.Name = "LblShopSaleCount";
            this.LblShopSaleCount.Size = new System.Drawing.Size(15, 20);
            this.LblShopSaleCount.TabIndex = 68;
            this.LblShopSaleCount.Text = "-";
            // 
            // LblShopCount
            // 
            this.LblShopCount.AutoSize = true;
            this.LblShopCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblShopCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblShopCount.Location = new System.Drawing.Point(430, 63);
            this.LblShopCount.Name = "LblShopCount";
            this.LblShopCount.Size = new System.Drawing.Size(15, 20);
            this.LblShopCount.TabIndex = 67;
            this.LblShopCount.Text = "-";
            // 
            // LblRoomUnInCount
            // 
            this.LblRoomUnInCount.AutoSize = true;
            this.LblRoomUnInCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoomUnInCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblRoomUnInCount.Location = new System.Drawing.Point(323, 130);
            this.LblRoomUnInCount.Name = "LblRoomUnInCount";
            this.LblRoomUnInCount.Size = new System.Drawing.Size(15, 20);
            this.LblRoomUnInCount.TabIndex = 66;
            this.LblRoomUnInCount.Text = "-";
            // 
            // LblRoomUnSaleCount
            // 
            this.LblRoomUnSaleCount.AutoSize = true;
            this.LblRoomUnSaleCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoomUnSaleCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblRoomUnSaleCount.Location = new System.Drawing.Point(323, 96);
            this.LblRoomUnSaleCount.Name = "LblRoomUnSaleCount";
            this.LblRoomUnSaleCount.Size = new System.Drawing.Size(15, 20);
            this.LblRoomUnSaleCount.TabIndex = 65;
            this.LblRoomUnSaleCount.Text = "-";
            // 
            // LblRoomInCount
            // 
            this.LblRoomInCount.AutoSize = true;
            this.LblRoomInCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoomInCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblRoomInCount.Location = new System.Drawing.Point(228, 130);
            this.LblRoomInCount.Name = "LblRoomInCount";
            this.LblRoomInCount.Size = new System.Drawing.Size(15, 20);
            this.LblRoomInCount.TabIndex = 64;
            this.LblRoomInCount.Text = "-";
            // 
            // LblRoomSaleCount
            // 
            this.LblRoomSaleCount.AutoSize = true;
            this.LblRoomSaleCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoomSaleCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblRoomSaleCount.Location = new System.Drawing.Point(228, 96);
            this.LblRoomSaleCount.Name = "LblRoomSaleCount";
            this.LblRoomSaleCount.Size = new System.Drawing.Size(15, 20);
            this.LblRoomSaleCount.TabIndex = 63;
            this.LblRoomSaleCount.Text = "-";
            // 
            // LblRoomCount
            // 
            this.LblRoomCount.AutoSize = true;
            this.LblRoomCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoomCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblRoomCount.Location = new System.Drawing.Point(228, 63);
            this.LblRoomCount.Name = "LblRoomCount";
            this.LblRoomCount.Size = new System.Drawing.Size(15, 20);
            this.LblRoomCount.TabIndex = 62;
            this.LblRoomCount.Text = "-";
            // 
            // LblCommunityTel
            // 
            this.LblCommunityTel.AutoSize = true;
            this.LblCommunityTel.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCommunityTel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LblCommunityTel.Location = new System.Drawing.Point(56, 130);
            this.LblCommunityTel.Name = "LblCommunityTel";
            this.LblCommunityTel.Size = new System.Drawing.Size(15, 20);
            this.LblCommunityTel.TabIndex = 61;
            this.LblCommunityTel.Text = "-";
            // 
            // LblBillTag
            // 
            this.LblBillTag.AutoSize = true;
        }
    }
}
