namespace PropertyMS.Setting
{
    partial class AccountsReceivableManage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyMS.Setting.AccountsReceivableManage));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TxtEDate = new System.Windows.Forms.DateTimePicker();
            this.TxtSDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.BtnProduceManageFee = new System.Windows.Forms.Button();
            this.cmbRoom = new System.Windows.Forms.ComboBox();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.cmbFloor = new System.Windows.Forms.ComboBox();
            this.cmbCharge = new System.Windows.Forms.ComboBox();
            this.btnsele = new System.Windows.Forms.Button();
            this.btndelete = new System.Windows.Forms.Button();
            this.BtnProduceCycle = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.BtnProduceMeter = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtgv = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblpagetitle = new System.Windows.Forms.Label();
            this.btnlastpage = new System.Windows.Forms.Button();
            this.btnnextpage = new System.Windows.Forms.Button();
            this.btnfirstpage = new System.Windows.Forms.Button();
            this.btnprepage = new System.Windows.Forms.Button();
            this.ndpageCurrent = new System.Windows.Forms.NumericUpDown();
            this.btnjump = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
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
            this.groupBox1.Controls.Add(this.TxtEDate);
            this.groupBox1.Controls.Add(this.TxtSDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.BtnProduceManageFee);
            this.groupBox1.Controls.Add(this.cmbRoom);
            this.groupBox1.Controls.Add(this.cmbUnit);
            this.groupBox1.Controls.Add(this.cmbFloor);
            this.groupBox1.Controls.Add(this.cmbCharge);
            this.groupBox1.Controls.Add(this.btnsele);
            this.groupBox1.Controls.Add(this.btndelete);
            this.groupBox1.Controls.Add(this.BtnProduceCycle);
            this.groupBox1.Controls.Add(this.btnclose);
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(815, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // TxtEDate
            // 
            this.TxtEDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtEDate.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.CustomFormat = "yyyy-MM-dd";
            this.TxtEDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtEDate.Location = new System.Drawing.Point(376, 23);
            this.TxtEDate.Name = "TxtEDate";
            this.TxtEDate.Size = new System.Drawing.Size(100, 25);
            this.TxtEDate.TabIndex = 107;
            // 
            // TxtSDate
            // 
            this.TxtSDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtSDate.Cursor = System.Windows.Forms.Cursors.Default;
            this.TxtSDate.CustomFormat = "yyyy-MM-dd";
            this.TxtSDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtSDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtSDate.Location = new System.Drawing.Point(259, 23);
            this.TxtSDate.Name = "TxtSDate";
            this.TxtSDate.Size = new System.Drawing.Size(100, 25);
            this.TxtSDate.TabIndex = 109;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(356, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 20);
            this.label2.TabIndex = 108;
            this.label2.Text = "至";
            // 
            // BtnProduceManageFee
            // 
            this.BtnProduceManageFee.Enabled = false;
            this.BtnProduceManageFee.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnProduceManageFee.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnProduceManageFee.Location = new System.Drawing.Point(80, 22);
            this.BtnProduceManageFee.Name = "BtnProduceManageFee";
            this.BtnProduceManageFee.Size = new System.Drawing.Size(75, 27);
            this.BtnProduceManageFee.TabIndex = 21;
            this.BtnProduceManageFee.Text = "车位费用";
            this.BtnProduceManageFee.UseVisualStyleBackColor = true;
            this.BtnProduceManageFee.Click += new System.EventHandler(this.BtnProduceManageFee_Click);
            // 
            // cmbRoom
            // 
            this.cmbRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRoom.DropDownWidth = 160;
            this.cmbRoom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbRoom.ForeColor = System.Drawing.Color.Black;
            this.cmbRoom.FormattingEnabled = true;
            this.cmbRoom.Location = new System.Drawing.Point(672, 23);
            this.cmbRoom.Name = "cmbRoom";
            this.cmbRoom.Size = new System.Drawing.Size(70, 25);
            this.cmbRoom.TabIndex = 20;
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
            this.cmbUnit.Location = new System.Drawing.Point(611, 23);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(60, 25);
            this.cmbUnit.TabIndex = 19;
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
            this.cmbFloor.Location = new System.Drawing.Point(550, 23);
            this.cmbFloor.Name = "cmbFloor";
            this.cmbFloor.Size = new System.Drawing.Size(60, 25);
            this.cmbFloor.TabIndex = 18;
            this.cmbFloor.SelectedIndexChanged += new System.EventHandler(this.cmbFloor_SelectedIndexChanged);
            // 
            // cmbCharge
            // 
            this.cmbCharge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCharge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCharge.DropDownWidth = 120;
            this.cmbCharge.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCharge.FormattingEnabled = true;
            this.cmbCharge.ItemHeight = 17;
            this.cmbCharge.Location = new System.Drawing.Point(479, 23);
            this.cmbCharge.Name = "cmbCharge";
            this.cmbCharge.Size = new System.Drawing.Size(70, 25);
            this.cmbCharge.TabIndex = 16;
            this.cmbCharge.SelectedIndexChanged += new System.EventHandler(this.cmbCharge_SelectedIndexChanged);
            // 
            // btnsele
            // 
            this.btnsele.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnsele.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsele.Image = global::PropertyMS.Properties.Resources.按钮查询;
            this.btnsele.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsele.Location = new System.Drawing.Point(742, 22);
            this.btnsele.Name = "btnsele";
            this.btnsele.Size = new System.Drawing.Size(65, 27);
            this.btnsele.TabIndex = 1;
            this.btnsele.Text = "查询";
            this.btnsele.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsele.UseVisualStyleBackColor = true;
            this.btnsele.Click += new System.EventHandler(this.btnsele_Click);
            // 
            // btndelete
            // 
            this.btndelete.Enabled = false;
            this.btndelete.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btndelete.Image = global::PropertyMS.Properties.Resources.按钮删除;
            this.btndelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btndelete.Location = new System.Drawing.Point(155, 22);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new System.Drawing.Size(65, 27);
            this.btndelete.TabIndex = 3;
            this.btndelete.Text = "删除";
            this.btndelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btndelete.UseVisualStyleBackColor = true;
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            // 
            // BtnProduceCycle
            // 
            this.BtnProduceCycle.Enabled = false;
            this.BtnProduceCycle.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnProduceCycle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnProduceCycle.Location = new System.Drawing.Point(5, 22);
            this.BtnProduceCycle.Name = "BtnProduceCycle";
            this.BtnProduceCycle.Size = new System.Drawing.Size(75, 27);
            this.BtnProduceCycle.TabIndex = 2;
            this.BtnProduceCycle.Text = "周期费用";
            this.BtnProduceCycle.UseVisualStyleBackColor = true;
            this.BtnProduceCycle.Click += new System.EventHandler(this.btnadd_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(221, 22);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 5;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // BtnProduceMeter
            // 
            this.BtnProduceMeter.Enabled = false;
            this.BtnProduceMeter.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnProduceMeter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnProduceMeter.Location = new System.Drawing.Point(319, 520);
            this.BtnProduceMeter.Name = "BtnProduceMeter";
            this.BtnProduceMeter.Size = new System.Drawing.Size(75, 27);
            this.BtnProduceMeter.TabIndex = 17;
            this.BtnProduceMeter.Text = "仪表费用";
            this.BtnProduceMeter.UseVisualStyleBackColor = true;
            this.BtnProduceMeter.Visible = false;
            this.BtnProduceMeter.Click += new System.EventHandler(this.BtnProduceMeter_Click);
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
            this.dtgv.RowTemplate.Height = 23;
            this.dtgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgv.Size = new System.Drawing.Size(805, 445);
            this.dtgv.TabIndex = 0;
            this.dtgv.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgv_CellMouseDown);
            this.dtgv.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dtgv_DataBindingComplete);
            this.dtgv.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgv_RowPostPaint);
            this.dtgv.Click += new System.EventHandler(this.dtgv_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新ToolStripMenuItem,
            this.toolStripSeparator2,
            this.删除ToolStripMenuItem,
            this.toolStripSeparator1,
            this.关闭ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(107, 88);
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(106, 24);
            this.刷新ToolStripMenuItem.Text = "刷新";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(103, 6);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Enabled = false;
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(106, 24);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(103, 6);
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(106, 24);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // lblpagetitle
            // 
            this.lblpagetitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblpagetitle.AutoSize = true;
            this.lblpagetitle.Font = new System.Drawing.Font("微软雅黑", 10F);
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
            this.ndpageCurrent.Font = new System.Drawing.Font("微软雅黑", 10F);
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
            this.btnjump.Location = new System.Drawing.Point(704, 531);
            this.btnjump.Name = "btnjump";
            this.btnjump.Size = new System.Drawing.Size(2, 2);
            this.btnjump.TabIndex = 14;
            this.btnjump.Text = "跳转隐藏";
            this.btnjump.UseVisualStyleBackColor = true;
            this.btnjump.Click += new System.EventHandler(this.btnjump_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(192, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 18;
            this.label1.Text = "生成日期";
            // 
            // AccountsReceivableManage
            // 
            this.AcceptButton = this.btnjump;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 550);
            this.Controls.Add(this.btnjump);
            this.Controls.Add(this.ndpageCurrent);
            this.Controls.Add(this.btnfirstpage);
            this.Controls.Add(this.BtnProduceMeter);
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
            this.Name = "AccountsReceivableManage";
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
        private System.Windows.Forms.Button btndelete;
        private System.Windows.Forms.Button BtnProduceCycle;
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
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private System.Windows.Forms.ComboBox cmbCharge;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Button BtnProduceMeter;
        private System.Windows.Forms.ComboBox cmbFloor;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.ComboBox cmbRoom;
        private System.Windows.Forms.Button BtnProduceManageFee;
        private System.Windows.Forms.DateTimePicker TxtEDate;
        private System.Windows.Forms.DateTimePicker TxtSDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;


    }
}
