namespace PropertyMS.Setting
{
    partial class ParkLeaseManage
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParkLeaseManage));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnsele = new System.Windows.Forms.Button();
            this.txtsele = new System.Windows.Forms.TextBox();
            this.BtnWaring = new System.Windows.Forms.Button();
            this.BtnAll = new System.Windows.Forms.Button();
            this.CmbParkArea = new System.Windows.Forms.ComboBox();
            this.BtnNo = new System.Windows.Forms.Button();
            this.BtnSale = new System.Windows.Forms.Button();
            this.BtnLease = new System.Windows.Forms.Button();
            this.BtnEmpty = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.租赁ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.续租ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退租ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.售出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MISaleName = new System.Windows.Forms.ToolStripMenuItem();
            this.panelpark = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.关闭ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnsele);
            this.groupBox1.Controls.Add(this.txtsele);
            this.groupBox1.Controls.Add(this.BtnWaring);
            this.groupBox1.Controls.Add(this.BtnAll);
            this.groupBox1.Controls.Add(this.CmbParkArea);
            this.groupBox1.Controls.Add(this.BtnNo);
            this.groupBox1.Controls.Add(this.BtnSale);
            this.groupBox1.Controls.Add(this.BtnLease);
            this.groupBox1.Controls.Add(this.BtnEmpty);
            this.groupBox1.Controls.Add(this.btnclose);
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(815, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnsele
            // 
            this.btnsele.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnsele.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsele.Image = global::PropertyMS.Properties.Resources.按钮查询;
            this.btnsele.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsele.Location = new System.Drawing.Point(745, 22);
            this.btnsele.Name = "btnsele";
            this.btnsele.Size = new System.Drawing.Size(65, 27);
            this.btnsele.TabIndex = 48;
            this.btnsele.Text = "查询";
            this.btnsele.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsele.UseVisualStyleBackColor = true;
            this.btnsele.Click += new System.EventHandler(this.btnsele_Click);
            // 
            // txtsele
            // 
            this.txtsele.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtsele.BackColor = System.Drawing.Color.White;
            this.txtsele.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtsele.Location = new System.Drawing.Point(655, 23);
            this.txtsele.Multiline = true;
            this.txtsele.Name = "txtsele";
            this.txtsele.Size = new System.Drawing.Size(90, 25);
            this.txtsele.TabIndex = 47;
            this.toolTip1.SetToolTip(this.txtsele, "房间号/联系电话/车牌号码");
            // 
            // BtnWaring
            // 
            this.BtnWaring.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnWaring.BackColor = System.Drawing.Color.Orange;
            this.BtnWaring.FlatAppearance.BorderSize = 0;
            this.BtnWaring.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnWaring.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnWaring.ForeColor = System.Drawing.Color.White;
            this.BtnWaring.Location = new System.Drawing.Point(466, 23);
            this.BtnWaring.Name = "BtnWaring";
            this.BtnWaring.Size = new System.Drawing.Size(75, 25);
            this.BtnWaring.TabIndex = 46;
            this.BtnWaring.Text = "提醒：0";
            this.BtnWaring.UseVisualStyleBackColor = false;
            this.BtnWaring.Click += new System.EventHandler(this.BtnWaring_Click);
            // 
            // BtnAll
            // 
            this.BtnAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnAll.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BtnAll.FlatAppearance.BorderSize = 0;
            this.BtnAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnAll.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAll.Location = new System.Drawing.Point(75, 23);
            this.BtnAll.Name = "BtnAll";
            this.BtnAll.Size = new System.Drawing.Size(75, 25);
            this.BtnAll.TabIndex = 45;
            this.BtnAll.Text = "共：0";
            this.BtnAll.UseVisualStyleBackColor = false;
            this.BtnAll.Click += new System.EventHandler(this.BtnAll_Click);
            // 
            // CmbParkArea
            // 
            this.CmbParkArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbParkArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbParkArea.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbParkArea.ForeColor = System.Drawing.Color.Black;
            this.CmbParkArea.FormattingEnabled = true;
            this.CmbParkArea.Location = new System.Drawing.Point(544, 23);
            this.CmbParkArea.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.CmbParkArea.Name = "CmbParkArea";
            this.CmbParkArea.Size = new System.Drawing.Size(110, 25);
            this.CmbParkArea.TabIndex = 44;
            this.CmbParkArea.SelectedIndexChanged += new System.EventHandler(this.CmbParkArea_SelectedIndexChanged);
            // 
            // BtnNo
            // 
            this.BtnNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnNo.BackColor = System.Drawing.Color.Red;
            this.BtnNo.FlatAppearance.BorderSize = 0;
            this.BtnNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNo.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnNo.ForeColor = System.Drawing.Color.White;
            this.BtnNo.Location = new System.Drawing.Point(388, 23);
            this.BtnNo.Name = "BtnNo";
            this.BtnNo.Size = new System.Drawing.Size(75, 25);
            this.BtnNo.TabIndex = 9;
            this.BtnNo.Text = "禁用：0";
            this.BtnNo.UseVisualStyleBackColor = false;
            this.BtnNo.Click += new System.EventHandler(this.BtnNo_Click);
            // 
            // BtnSale
            // 
            this.BtnSale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSale.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BtnSale.FlatAppearance.BorderSize = 0;
            this.BtnSale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSale.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSale.ForeColor = System.Drawing.Color.White;
            this.BtnSale.Location = new System.Drawing.Point(310, 23);
            this.BtnSale.Name = "BtnSale";
            this.BtnSale.Size = new System.Drawing.Size(75, 25);
            this.BtnSale.TabIndex = 8;
            this.BtnSale.Text = "已售：0";
            this.BtnSale.UseVisualStyleBackColor = false;
            this.BtnSale.Click += new System.EventHandler(this.BtnSale_Click);
            // 
            // BtnLease
            // 
            this.BtnLease.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnLease.BackColor = System.Drawing.Color.LightSeaGreen;
            this.BtnLease.FlatAppearance.BorderSize = 0;
            this.BtnLease.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnLease.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLease.ForeColor = System.Drawing.Color.White;
            this.BtnLease.Location = new System.Drawing.Point(232, 23);
            this.BtnLease.Name = "BtnLease";
            this.BtnLease.Size = new System.Drawing.Size(75, 25);
            this.BtnLease.TabIndex = 7;
            this.BtnLease.Text = "租赁：0";
            this.BtnLease.UseVisualStyleBackColor = false;
            this.BtnLease.Click += new System.EventHandler(this.BtnLease_Click);
            // 
            // BtnEmpty
            // 
            this.BtnEmpty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnEmpty.BackColor = System.Drawing.Color.LightSkyBlue;
            this.BtnEmpty.FlatAppearance.BorderSize = 0;
            this.BtnEmpty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnEmpty.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnEmpty.Location = new System.Drawing.Point(154, 23);
            this.BtnEmpty.Name = "BtnEmpty";
            this.BtnEmpty.Size = new System.Drawing.Size(75, 25);
            this.BtnEmpty.TabIndex = 6;
            this.BtnEmpty.Text = "空闲：0";
            this.BtnEmpty.UseVisualStyleBackColor = false;
            this.BtnEmpty.Click += new System.EventHandler(this.BtnEmpty_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(5, 22);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(70, 27);
            this.btnclose.TabIndex = 5;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.租赁ToolStripMenuItem,
            this.续租ToolStripMenuItem,
            this.退租ToolStripMenuItem,
            this.toolStripSeparator2,
            this.售出ToolStripMenuItem,
            this.MISaleName});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 170);
            this.contextMenuStrip1.Text = "查看";
            // 
            // 查看ToolStripMenuItem
            // 
            this.查看ToolStripMenuItem.Name = "查看ToolStripMenuItem";
            this.查看ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.查看ToolStripMenuItem.Text = "查看";
            this.查看ToolStripMenuItem.Click += new System.EventHandler(this.查看ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem1.Text = "修改车主信息";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // 租赁ToolStripMenuItem
            // 
            this.租赁ToolStripMenuItem.Enabled = false;
            this.租赁ToolStripMenuItem.Name = "租赁ToolStripMenuItem";
            this.租赁ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.租赁ToolStripMenuItem.Text = "租赁";
            this.租赁ToolStripMenuItem.Click += new System.EventHandler(this.租赁ToolStripMenuItem_Click);
            // 
            // 续租ToolStripMenuItem
            // 
            this.续租ToolStripMenuItem.Enabled = false;
            this.续租ToolStripMenuItem.Name = "续租ToolStripMenuItem";
            this.续租ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.续租ToolStripMenuItem.Text = "续租";
            this.续租ToolStripMenuItem.Click += new System.EventHandler(this.续租ToolStripMenuItem_Click);
            // 
            // 退租ToolStripMenuItem
            // 
            this.退租ToolStripMenuItem.Enabled = false;
            this.退租ToolStripMenuItem.Name = "退租ToolStripMenuItem";
            this.退租ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.退租ToolStripMenuItem.Text = "退租";
            this.退租ToolStripMenuItem.Click += new System.EventHandler(this.退租ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // 售出ToolStripMenuItem
            // 
            this.售出ToolStripMenuItem.Enabled = false;
            this.售出ToolStripMenuItem.Name = "售出ToolStripMenuItem";
            this.售出ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.售出ToolStripMenuItem.Text = "售出";
            this.售出ToolStripMenuItem.Click += new System.EventHandler(this.售出ToolStripMenuItem_Click);
            // 
            // MISaleName
            // 
            this.MISaleName.Enabled = false;
            this.MISaleName.Name = "MISaleName";
            this.MISaleName.Size = new System.Drawing.Size(148, 22);
            this.MISaleName.Text = "收车位管理费";
            this.MISaleName.Click += new System.EventHandler(this.MISaleName_Click);
            // 
            // panelpark
            // 
            this.panelpark.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelpark.AutoScroll = true;
            this.panelpark.BackColor = System.Drawing.SystemColors.Window;
            this.panelpark.Location = new System.Drawing.Point(5, 15);
            this.panelpark.Name = "panelpark";
            this.panelpark.Size = new System.Drawing.Size(805, 545);
            this.panelpark.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.panelpark);
            this.groupBox2.Location = new System.Drawing.Point(5, 53);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(815, 568);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新ToolStripMenuItem,
            this.toolStripSeparator4,
            this.关闭ToolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(101, 54);
            this.contextMenuStrip2.Text = "查看";
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.刷新ToolStripMenuItem.Text = "刷新";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(97, 6);
            // 
            // 关闭ToolStripMenuItem1
            // 
            this.关闭ToolStripMenuItem1.Name = "关闭ToolStripMenuItem1";
            this.关闭ToolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            this.关闭ToolStripMenuItem1.Text = "关闭";
            this.关闭ToolStripMenuItem1.Click += new System.EventHandler(this.关闭ToolStripMenuItem1_Click);
            // 
            // ParkLeaseManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 626);
            this.ContextMenuStrip = this.contextMenuStrip2;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(825, 585);
            this.Name = "ParkLeaseManage";
            this.Text = "Basic";
            this.Load += new System.EventHandler(this.UserInfo_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ParkLeaseManage_MouseDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 租赁ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 续租ToolStripMenuItem;
        private System.Windows.Forms.Panel panelpark;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ToolStripMenuItem 退租ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 售出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Button BtnEmpty;
        private System.Windows.Forms.Button BtnNo;
        private System.Windows.Forms.Button BtnSale;
        private System.Windows.Forms.Button BtnLease;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem1;
        private System.Windows.Forms.ComboBox CmbParkArea;
        private System.Windows.Forms.Button BtnAll;
        private System.Windows.Forms.Button BtnWaring;
        private System.Windows.Forms.ToolStripMenuItem MISaleName;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Button btnsele;
        private System.Windows.Forms.TextBox txtsele;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
