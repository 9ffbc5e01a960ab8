namespace PropertyMS.Setting
{
    partial class ImportDataManage
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.PictureBox pictureBox19;
        private System.Windows.Forms.Button BtnFloorImport;
        private System.Windows.Forms.Button BtnDepositImport;
        private System.Windows.Forms.Button BtnBalanceImport;
        private System.Windows.Forms.Button BtnHouseLeaseImport;
        private System.Windows.Forms.Button BtnArrearsImport;
        private System.Windows.Forms.Button BtnParkLeaseImport;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button BtnParkingImport;
        private System.Windows.Forms.Button BtnRoomImport;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button BtnUnitImport;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDataManage));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BtnDepositImport = new System.Windows.Forms.Button();
            this.BtnBalanceImport = new System.Windows.Forms.Button();
            this.BtnHouseLeaseImport = new System.Windows.Forms.Button();
            this.BtnArrearsImport = new System.Windows.Forms.Button();
            this.BtnParkLeaseImport = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.BtnParkingImport = new System.Windows.Forms.Button();
            this.BtnRoomImport = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.BtnUnitImport = new System.Windows.Forms.Button();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.BtnFloorImport = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnclose = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.BtnDepositImport);
            this.groupBox2.Controls.Add(this.BtnBalanceImport);
            this.groupBox2.Controls.Add(this.BtnHouseLeaseImport);
            this.groupBox2.Controls.Add(this.BtnArrearsImport);
            this.groupBox2.Controls.Add(this.BtnParkLeaseImport);
            this.groupBox2.Controls.Add(this.pictureBox3);
            this.groupBox2.Controls.Add(this.BtnParkingImport);
            this.groupBox2.Controls.Add(this.BtnRoomImport);
            this.groupBox2.Controls.Add(this.pictureBox1);
            this.groupBox2.Controls.Add(this.BtnUnitImport);
            this.groupBox2.Controls.Add(this.pictureBox19);
            this.groupBox2.Controls.Add(this.BtnFloorImport);
            this.groupBox2.Location = new System.Drawing.Point(5, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(815, 570);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            // 
            // BtnDepositImport
            // 
            this.BtnDepositImport.FlatAppearance.BorderSize = 0;
            this.BtnDepositImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnDepositImport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnDepositImport.Image = global::PropertyMS.Properties.Resources.退押金支付;
            this.BtnDepositImport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnDepositImport.Location = new System.Drawing.Point(250, 160);
            this.BtnDepositImport.Name = "BtnDepositImport";
            this.BtnDepositImport.Size = new System.Drawing.Size(110, 80);
            this.BtnDepositImport.TabIndex = 62;
            this.BtnDepositImport.Text = "未退押金导入";
            this.BtnDepositImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnDepositImport.UseVisualStyleBackColor = true;
            this.BtnDepositImport.Click += new System.EventHandler(this.BtnDepositImport_Click);
            // 
            // BtnBalanceImport
            // 
            this.BtnBalanceImport.FlatAppearance.BorderSize = 0;
            this.BtnBalanceImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnBalanceImport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnBalanceImport.Image = global::PropertyMS.Properties.Resources.月度收费汇总;
            this.BtnBalanceImport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnBalanceImport.Location = new System.Drawing.Point(470, 160);
            this.BtnBalanceImport.Name = "BtnBalanceImport";
            this.BtnBalanceImport.Size = new System.Drawing.Size(110, 80);
            this.BtnBalanceImport.TabIndex = 60;
            this.BtnBalanceImport.Text = "业主余额导入";
            this.BtnBalanceImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnBalanceImport.UseVisualStyleBackColor = true;
            this.BtnBalanceImport.Click += new System.EventHandler(this.BtnBalanceImport_Click);
            // 
            // BtnHouseLeaseImport
            // 
            this.BtnHouseLeaseImport.FlatAppearance.BorderSize = 0;
            this.BtnHouseLeaseImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnHouseLeaseImport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnHouseLeaseImport.Image = global::PropertyMS.Properties.Resources.房屋租赁合同;
            this.BtnHouseLeaseImport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnHouseLeaseImport.Location = new System.Drawing.Point(690, 160);
            this.BtnHouseLeaseImport.Name = "BtnHouseLeaseImport";
            this.BtnHouseLeaseImport.Size = new System.Drawing.Size(110, 80);
            this.BtnHouseLeaseImport.TabIndex = 59;
            this.BtnHouseLeaseImport.Text = "房屋租赁导入";
            this.BtnHouseLeaseImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnHouseLeaseImport.UseVisualStyleBackColor = true;
            this.BtnHouseLeaseImport.Click += new System.EventHandler(this.BtnHouseLeaseImport_Click);
            // 
            // BtnArrearsImport
            // 
            this.BtnArrearsImport.FlatAppearance.BorderSize = 0;
            this.BtnArrearsImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnArrearsImport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnArrearsImport.Image = global::PropertyMS.Properties.Resources.欠费明细查询;
            this.BtnArrearsImport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnArrearsImport.Location = new System.Drawing.Point(30, 160);
            this.BtnArrearsImport.Name = "BtnArrearsImport";
            this.BtnArrearsImport.Size = new System.Drawing.Size(110, 80);
            this.BtnArrearsImport.TabIndex = 58;
            this.BtnArrearsImport.Text = "欠费导入";
            this.BtnArrearsImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnArrearsImport.UseVisualStyleBackColor = true;
            this.BtnArrearsImport.Click += new System.EventHandler(this.BtnArrearsImport_Click);
            // 
            // BtnParkLeaseImport
            // 
            this.BtnParkLeaseImport.FlatAppearance.BorderSize = 0;
            this.BtnParkLeaseImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnParkLeaseImport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnParkLeaseImport.Image = global::PropertyMS.Properties.Resources.车位租赁;
            this.BtnParkLeaseImport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnParkLeaseImport.Location = new System.Drawing.Point(250, 300);
            this.BtnParkLeaseImport.Name = "BtnParkLeaseImport";
            this.BtnParkLeaseImport.Size = new System.Drawing.Size(110, 80);
            this.BtnParkLeaseImport.TabIndex = 54;
            this.BtnParkLeaseImport.Text = "车位租售导入";
            this.BtnParkLeaseImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnParkLeaseImport.UseVisualStyleBackColor = true;
            this.BtnParkLeaseImport.Click += new System.EventHandler(this.BtnParkLeaseImport_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::PropertyMS.Properties.Resources.箭头向右;
            this.pictureBox3.Location = new System.Drawing.Point(149, 328);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(90, 25);
            this.pictureBox3.TabIndex = 53;
            this.pictureBox3.TabStop = false;
            // 
            // BtnParkingImport
            // 
            this.BtnParkingImport.FlatAppearance.BorderSize = 0;
            this.BtnParkingImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnParkingImport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnParkingImport.Image = global::PropertyMS.Properties.Resources.车位管理;
            this.BtnParkingImport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnParkingImport.Location = new System.Drawing.Point(30, 300);
            this.BtnParkingImport.Name = "BtnParkingImport";
            this.BtnParkingImport.Size = new System.Drawing.Size(110, 80);
            this.BtnParkingImport.TabIndex = 52;
            this.BtnParkingImport.Text = "车位导入";
            this.BtnParkingImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnParkingImport.UseVisualStyleBackColor = true;
            this.BtnParkingImport.Click += new System.EventHandler(this.BtnParkingImport_Click);
            // 
            // BtnRoomImport
            // 
            this.BtnRoomImport.FlatAppearance.BorderSize = 0;
            this.BtnRoomImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRoomImport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRoomImport.Image = global::PropertyMS.Properties.Resources.业主;
            this.BtnRoomImport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnRoomImport.Location = new System.Drawing.Point(470, 20);
            this.BtnRoomImport.Name = "BtnRoomImport";
            this.BtnRoomImport.Size = new System.Drawing.Size(110, 80);
            this.BtnRoomImport.TabIndex = 51;
            this.BtnRoomImport.Text = "业主导入";
            this.BtnRoomImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnRoomImport.UseVisualStyleBackColor = true;
            this.BtnRoomImport.Click += new System.EventHandler(this.BtnRoomImport_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PropertyMS.Properties.Resources.箭头向右;
            this.pictureBox1.Location = new System.Drawing.Point(369, 48);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(90, 25);
            this.pictureBox1.TabIndex = 50;
            this.pictureBox1.TabStop = false;
            // 
            // BtnUnitImport
            // 
            this.BtnUnitImport.FlatAppearance.BorderSize = 0;
            this.BtnUnitImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnUnitImport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnUnitImport.Image = global::PropertyMS.Properties.Resources.单元;
            this.BtnUnitImport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnUnitImport.Location = new System.Drawing.Point(250, 20);
            this.BtnUnitImport.Name = "BtnUnitImport";
            this.BtnUnitImport.Size = new System.Drawing.Size(110, 80);
            this.BtnUnitImport.TabIndex = 49;
            this.BtnUnitImport.Text = "单元导入";
            this.BtnUnitImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnUnitImport.UseVisualStyleBackColor = true;
            this.BtnUnitImport.Click += new System.EventHandler(this.BtnUnitImport_Click);
            // 
            // pictureBox19
            // 
            this.pictureBox19.Image = global::PropertyMS.Properties.Resources.箭头向右;
            this.pictureBox19.Location = new System.Drawing.Point(149, 48);
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.Size = new System.Drawing.Size(90, 25);
            this.pictureBox19.TabIndex = 47;
            this.pictureBox19.TabStop = false;
            // 
            // BtnFloorImport
            // 
            this.BtnFloorImport.FlatAppearance.BorderSize = 0;
            this.BtnFloorImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnFloorImport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnFloorImport.Image = global::PropertyMS.Properties.Resources.楼座;
            this.BtnFloorImport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnFloorImport.Location = new System.Drawing.Point(30, 20);
            this.BtnFloorImport.Name = "BtnFloorImport";
            this.BtnFloorImport.Size = new System.Drawing.Size(110, 80);
            this.BtnFloorImport.TabIndex = 46;
            this.BtnFloorImport.Text = "楼座导入";
            this.BtnFloorImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnFloorImport.UseVisualStyleBackColor = true;
            this.BtnFloorImport.Click += new System.EventHandler(this.BtnFloorDownLoad_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.btnclose);
            this.groupBox4.Location = new System.Drawing.Point(5, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(815, 60);
            this.groupBox4.TabIndex = 32;
            this.groupBox4.TabStop = false;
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
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click_1);
            // 
            // ImportDataManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 626);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(825, 585);
            this.Name = "ImportDataManage";
            this.Text = "Basic";
            this.Load += new System.EventHandler(this.UserInfo_Load);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
