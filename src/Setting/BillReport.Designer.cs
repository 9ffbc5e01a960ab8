namespace PropertyMS.Setting
{
    partial class BillReport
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillReport));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BtnMoreSele = new System.Windows.Forms.Button();
            this.TxtEDate = new System.Windows.Forms.DateTimePicker();
            this.TxtSDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.BtnEdit = new System.Windows.Forms.Button();
            this.btnsele = new System.Windows.Forms.Button();
            this.BtnExport = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.CmbCommunity = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtgv = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.查看ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看电子收据toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblpagetitle = new System.Windows.Forms.Label();
            this.btnlastpage = new System.Windows.Forms.Button();
            this.btnnextpage = new System.Windows.Forms.Button();
            this.btnfirstpage = new System.Windows.Forms.Button();
            this.btnprepage = new System.Windows.Forms.Button();
            this.ndpageCurrent = new System.Windows.Forms.NumericUpDown();
            this.btnjump = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgv)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndpageCurrent)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.BtnMoreSele);
            this.groupBox1.Controls.Add(this.CmbCommunity);
            this.groupBox1.Controls.Add(this.TxtEDate);
            this.groupBox1.Controls.Add(this.TxtSDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.BtnEdit);
            this.groupBox1.Controls.Add(this.btnsele);
            this.groupBox1.Controls.Add(this.BtnExport);
            this.groupBox1.Controls.Add(this.btnclose);
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(815, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(362, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 119;
            this.label1.Text = "收款日期";
            // 
            // BtnMoreSele
            // 
            this.BtnMoreSele.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnMoreSele.Image = global::PropertyMS.Properties.Resources.按钮查询;
            this.BtnMoreSele.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnMoreSele.Location = new System.Drawing.Point(145, 22);
            this.BtnMoreSele.Name = "BtnMoreSele";
            this.BtnMoreSele.Size = new System.Drawing.Size(65, 27);
            this.BtnMoreSele.TabIndex = 107;
            this.BtnMoreSele.Text = "筛选";
            this.BtnMoreSele.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnMoreSele.UseVisualStyleBackColor = true;
            this.BtnMoreSele.Click += new System.EventHandler(this.BtnMoreSele_Click);
            // 
            // TxtEDate
            // 
            this.TxtEDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtEDate.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.CustomFormat = "yyyy-MM-dd";
            this.TxtEDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtEDate.Location = new System.Drawing.Point(550, 23);
            this.TxtEDate.Name = "TxtEDate";
            this.TxtEDate.Size = new System.Drawing.Size(100, 25);
            this.TxtEDate.TabIndex = 104;
            // 
            // TxtSDate
            // 
            this.TxtSDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtSDate.Cursor = System.Windows.Forms.Cursors.Default;
            this.TxtSDate.CustomFormat = "yyyy-MM-dd";
            this.TxtSDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtSDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtSDate.Location = new System.Drawing.Point(428, 23);
            this.TxtSDate.Name = "TxtSDate";
            this.TxtSDate.Size = new System.Drawing.Size(100, 25);
            this.TxtSDate.TabIndex = 106;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(528, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 20);
            this.label2.TabIndex = 105;
            this.label2.Text = "至";
            // 
            // BtnEdit
            // 
            this.BtnEdit.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnEdit.Image = global::PropertyMS.Properties.Resources.按钮修改;
            this.BtnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnEdit.Location = new System.Drawing.Point(75, 22);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Size = new System.Drawing.Size(65, 27);
            this.BtnEdit.TabIndex = 6;
            this.BtnEdit.Text = "查看";
            this.BtnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnEdit.UseVisualStyleBackColor = true;
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // btnsele
            // 
            this.btnsele.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnsele.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsele.Image = global::PropertyMS.Properties.Resources.按钮查询;
            this.btnsele.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsele.Location = new System.Drawing.Point(746, 22);
            this.btnsele.Name = "btnsele";
            this.btnsele.Size = new System.Drawing.Size(65, 27);
            this.btnsele.TabIndex = 1;
            this.btnsele.Text = "查询";
            this.btnsele.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsele.UseVisualStyleBackColor = true;
            this.btnsele.Click += new System.EventHandler(this.btnsele_Click);
            // 
            // BtnExport
            // 
            this.BtnExport.Enabled = false;
            this.BtnExport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExport.Image = global::PropertyMS.Properties.Resources.按钮导出;
            this.BtnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnExport.Location = new System.Drawing.Point(5, 22);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new System.Drawing.Size(65, 27);
            this.BtnExport.TabIndex = 2;
            this.BtnExport.Text = "导出";
            this.BtnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnExport.UseVisualStyleBackColor = true;
            this.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(215, 22);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 5;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // CmbCommunity
            // 
            this.CmbCommunity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbCommunity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCommunity.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbCommunity.ForeColor = System.Drawing.Color.Black;
            this.CmbCommunity.FormattingEnabled = true;
            this.CmbCommunity.Location = new System.Drawing.Point(654, 23);
            this.CmbCommunity.Name = "CmbCommunity";
            this.CmbCommunity.Size = new System.Drawing.Size(90, 25);
            this.CmbCommunity.TabIndex = 114;
            this.CmbCommunity.SelectedIndexChanged += new System.EventHandler(this.CmbCommunity_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.dtgv);
            this.groupBox2.Location = new System.Drawing.Point(5, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(815, 465);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // dtgv
            // 
            this.dtgv.AllowUserToAddRows = false;
            this.dtgv.AllowUserToDeleteRows = false;
            this.dtgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dtgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dtgv.BackgroundColor = System.Drawing.Color.White;
            this.dtgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgv.ContextMenuStrip = this.contextMenuStrip1;
            this.dtgv.Location = new System.Drawing.Point(5, 15);
            this.dtgv.Name = "dtgv";
            this.dtgv.ReadOnly = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgv.RowTemplate.Height = 24;
            this.dtgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgv.Size = new System.Drawing.Size(805, 445);
            this.dtgv.TabIndex = 0;
            this.dtgv.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgv_CellMouseDown);
            this.dtgv.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgv_RowPostPaint);
            this.dtgv.DoubleClick += new System.EventHandler(this.dtgv_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新ToolStripMenuItem,
            this.toolStripSeparator2,
            this.查看ToolStripMenuItem,
            this.查看电子收据toolStripMenuItem,
            this.toolStripSeparator1,
            this.关闭ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(163, 112);
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(162, 24);
            this.刷新ToolStripMenuItem.Text = "刷新";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(159, 6);
            // 
            // 查看ToolStripMenuItem
            // 
            this.查看ToolStripMenuItem.Name = "查看ToolStripMenuItem";
            this.查看ToolStripMenuItem.Size = new System.Drawing.Size(162, 24);
            this.查看ToolStripMenuItem.Text = "查看收据";
            this.查看ToolStripMenuItem.Click += new System.EventHandler(this.查看ToolStripMenuItem_Click);
            // 
            // 查看电子收据toolStripMenuItem
            // 
            this.查看电子收据toolStripMenuItem.Name = "查看电子收据toolStripMenuItem";
            this.查看电子收据toolStripMenuItem.Size = new System.Drawing.Size(162, 24);
            this.查看电子收据toolStripMenuItem.Text = "查看电子收据";
            this.查看电子收据toolStripMenuItem.Click += new System.EventHandler(this.查看电子收据toolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(162, 24);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // lblpagetitle
            // 
            this.lblpagetitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblpagetitle.AutoSize = true;
            this.lblpagetitle.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblpagetitle.Location = new System.Drawing.Point(8, 522);
            this.lblpagetitle.Name = "lblpagetitle";
            this.lblpagetitle.Size = new System.Drawing.Size(211, 20);
            this.lblpagetitle.TabIndex = 2;
            this.lblpagetitle.Text = "共 0 条数据，每页 0 条，共 0 页";
            // 
            // btnlastpage
            // 
            this.btnlastpage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnlastpage.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnlastpage.Location = new System.Drawing.Point(766, 519);
            this.btnlastpage.Name = "btnlastpage";
            this.btnlastpage.Size = new System.Drawing.Size(50, 27);
            this.btnlastpage.TabIndex = 7;
            this.btnlastpage.Text = "尾页";
            this.btnlastpage.UseVisualStyleBackColor = true;
            this.btnlastpage.Click += new System.EventHandler(this.btnlastpage_Click);
            // 
            // btnnextpage
            // 
            this.btnnextpage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnnextpage.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnnextpage.Location = new System.Drawing.Point(710, 519);
            this.btnnextpage.Name = "btnnextpage";
            this.btnnextpage.Size = new System.Drawing.Size(50, 27);
            this.btnnextpage.TabIndex = 8;
            this.btnnextpage.Text = "后页";
            this.btnnextpage.UseVisualStyleBackColor = true;
            this.btnnextpage.Click += new System.EventHandler(this.btnnextpage_Click);
            // 
            // btnfirstpage
            // 
            this.btnfirstpage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnfirstpage.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnfirstpage.Location = new System.Drawing.Point(537, 519);
            this.btnfirstpage.Name = "btnfirstpage";
            this.btnfirstpage.Size = new System.Drawing.Size(50, 27);
            this.btnfirstpage.TabIndex = 10;
            this.btnfirstpage.Text = "首页";
            this.btnfirstpage.UseVisualStyleBackColor = true;
            this.btnfirstpage.Click += new System.EventHandler(this.btnfirstpage_Click);
            // 
            // btnprepage
            // 
            this.btnprepage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnprepage.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnprepage.Location = new System.Drawing.Point(593, 519);
            this.btnprepage.Name = "btnprepage";
            this.btnprepage.Size = new System.Drawing.Size(50, 27);
            this.btnprepage.TabIndex = 9;
            this.btnprepage.Text = "前页";
            this.btnprepage.UseVisualStyleBackColor = true;
            this.btnprepage.Click += new System.EventHandler(this.btnprepage_Click);
            // 
            // ndpageCurrent
            // 
            this.ndpageCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ndpageCurrent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ndpageCurrent.Location = new System.Drawing.Point(652, 520);
            this.ndpageCurrent.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.ndpageCurrent.Name = "ndpageCurrent";
            this.ndpageCurrent.Size = new System.Drawing.Size(48, 25);
            this.ndpageCurrent.TabIndex = 13;
            this.ndpageCurrent.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnjump
            // 
            this.btnjump.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnjump.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnjump.Location = new System.Drawing.Point(704, 525);
            this.btnjump.Name = "btnjump";
            this.btnjump.Size = new System.Drawing.Size(2, 2);
            this.btnjump.TabIndex = 14;
            this.btnjump.Text = "跳转隐藏";
            this.btnjump.UseVisualStyleBackColor = true;
            this.btnjump.Click += new System.EventHandler(this.btnjump_Click);
            // 
            // BillReport
            // 
            this.AcceptButton = this.btnjump;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 550);
            this.Controls.Add(this.btnjump);
            this.Controls.Add(this.ndpageCurrent);
            this.Controls.Add(this.btnfirstpage);
            this.Controls.Add(this.btnprepage);
            this.Controls.Add(this.btnnextpage);
            this.Controls.Add(this.btnlastpage);
            this.Controls.Add(this.lblpagetitle);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(825, 550);
            this.Name = "BillReport";
            this.Text = "Basic";
            this.Load += new System.EventHandler(this.UserInfo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgv)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ndpageCurrent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button BtnExport;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Button btnsele;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblpagetitle;
        private System.Windows.Forms.Button btnlastpage;
        private System.Windows.Forms.Button btnnextpage;
        private System.Windows.Forms.Button btnfirstpage;
        private System.Windows.Forms.Button btnprepage;
        private System.Windows.Forms.DataGridView dtgv;
        private System.Windows.Forms.NumericUpDown ndpageCurrent;
        private System.Windows.Forms.Button btnjump;
        private System.Windows.Forms.Button BtnEdit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 查看ToolStripMenuItem;
        private System.Windows.Forms.Button BtnMoreSele;
        private System.Windows.Forms.DateTimePicker TxtEDate;
        private System.Windows.Forms.DateTimePicker TxtSDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CmbCommunity;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem 查看电子收据toolStripMenuItem;
    }
}
