namespace PropertyMS.Setting
{
    partial class StockBorrowManageAddEdit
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockBorrowManageAddEdit));
            this.CmbStock = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtAddress = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TxtName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TxtTel = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TxtDate = new System.Windows.Forms.DateTimePicker();
            this.TxtMark = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnDelete = new System.Windows.Forms.Button();
            this.BtnApprovalNo = new System.Windows.Forms.Button();
            this.BtnApproval = new System.Windows.Forms.Button();
            this.btnsave = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.LblStockInfo = new System.Windows.Forms.Label();
            this.PicInvoice = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除明细ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label6 = new System.Windows.Forms.Label();
            this.dataGridViewButton1 = new DataGridViewButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicInvoice)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewButton1)).BeginInit();
            this.SuspendLayout();
            // 
            // CmbStock
            // 
            this.CmbStock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbStock.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbStock.FormattingEnabled = true;
            this.CmbStock.Location = new System.Drawing.Point(83, 166);
            this.CmbStock.Name = "CmbStock";
            this.CmbStock.Size = new System.Drawing.Size(180, 21);
            this.CmbStock.TabIndex = 58;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(12, 169);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 12;
            this.label1.Text = "出库仓库";
            // 
            // TxtCode
            // 
            this.TxtCode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtCode.ForeColor = System.Drawing.Color.Black;
            this.TxtCode.Location = new System.Drawing.Point(688, 101);
            this.TxtCode.Name = "TxtCode";
            this.TxtCode.ReadOnly = true;
            this.TxtCode.Size = new System.Drawing.Size(180, 23);
            this.TxtCode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(382, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 25);
            this.label2.TabIndex = 59;
            this.label2.Text = "借用单";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(617, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 60;
            this.label3.Text = "单据编号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(317, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 61;
            this.label4.Text = "业务日期";
            // 
            // TxtAddress
            // 
            this.TxtAddress.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtAddress.ForeColor = System.Drawing.Color.Black;
            this.TxtAddress.Location = new System.Drawing.Point(388, 134);
            this.TxtAddress.Name = "TxtAddress";
            this.TxtAddress.Size = new System.Drawing.Size(481, 23);
            this.TxtAddress.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(317, 137);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 20);
            this.label8.TabIndex = 69;
            this.label8.Text = "联系地址";
            // 
            // TxtName
            // 
            this.TxtName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtName.ForeColor = System.Drawing.Color.Black;
            this.TxtName.Location = new System.Drawing.Point(83, 102);
            this.TxtName.Name = "TxtName";
            this.TxtName.Size = new System.Drawing.Size(180, 23);
            this.TxtName.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(12, 102);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 20);
            this.label12.TabIndex = 77;
            this.label12.Text = "借用人";
            // 
            // TxtTel
            // 
            this.TxtTel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtTel.ForeColor = System.Drawing.Color.Black;
            this.TxtTel.Location = new System.Drawing.Point(83, 134);
            this.TxtTel.Name = "TxtTel";
            this.TxtTel.Size = new System.Drawing.Size(180, 23);
            this.TxtTel.TabIndex = 4;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(12, 137);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 20);
            this.label13.TabIndex = 79;
            this.label13.Text = "联系电话";
            // 
            // TxtDate
            // 
            this.TxtDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDate.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtDate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TxtDate.Location = new System.Drawing.Point(388, 101);
            this.TxtDate.Name = "TxtDate";
            this.TxtDate.Size = new System.Drawing.Size(180, 23);
            this.TxtDate.TabIndex = 2;
            // 
            // TxtMark
            // 
            this.TxtMark.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtMark.ForeColor = System.Drawing.Color.Black;
            this.TxtMark.Location = new System.Drawing.Point(388, 167);
            this.TxtMark.Name = "TxtMark";
            this.TxtMark.Size = new System.Drawing.Size(481, 23);
            this.TxtMark.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.BtnDelete);
            this.panel1.Controls.Add(this.BtnApprovalNo);
            this.panel1.Controls.Add(this.BtnApproval);
            this.panel1.Controls.Add(this.btnsave);
            this.panel1.Controls.Add(this.btnclose);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(884, 50);
            this.panel1.TabIndex = 85;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Enabled = false;
            this.BtnDelete.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnDelete.Image = global::PropertyMS.Properties.Resources.按钮删除;
            this.BtnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnDelete.Location = new System.Drawing.Point(220, 12);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(65, 27);
            this.BtnDelete.TabIndex = 7;
            this.BtnDelete.Text = "删除";
            this.BtnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnDelete.UseVisualStyleBackColor = true;
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnApprovalNo
            // 
            this.BtnApprovalNo.Enabled = false;
            this.BtnApprovalNo.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnApprovalNo.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.BtnApprovalNo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnApprovalNo.Location = new System.Drawing.Point(150, 12);
            this.BtnApprovalNo.Name = "BtnApprovalNo";
            this.BtnApprovalNo.Size = new System.Drawing.Size(65, 27);
            this.BtnApprovalNo.TabIndex = 6;
            this.BtnApprovalNo.Text = "去审";
            this.BtnApprovalNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnApprovalNo.UseVisualStyleBackColor = true;
            this.BtnApprovalNo.Click += new System.EventHandler(this.BtnApprovalNo_Click);
            // 
            // BtnApproval
            // 
            this.BtnApproval.Enabled = false;
            this.BtnApproval.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnApproval.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.BtnApproval.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnApproval.Location = new System.Drawing.Point(80, 12);
            this.BtnApproval.Name = "BtnApproval";
            this.BtnApproval.Size = new System.Drawing.Size(65, 27);
            this.BtnApproval.TabIndex = 5;
            this.BtnApproval.Text = "审核";
            this.BtnApproval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnApproval.UseVisualStyleBackColor = true;
            this.BtnApproval.Click += new System.EventHandler(this.BtnApproval_Click);
            // 
            // btnsave
            // 
            this.btnsave.Enabled = false;
            this.btnsave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsave.Location = new System.Drawing.Point(10, 12);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(65, 27);
            this.btnsave.TabIndex = 3;
            this.btnsave.Text = "保存";
            this.btnsave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(290, 12);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // LblStockInfo
            // 
            this.LblStockInfo.AutoSize = true;
            this.LblStockInfo.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblStockInfo.Location = new System.Drawing.Point(16, 569);
            this.LblStockInfo.Name = "LblStockInfo";
            this.LblStockInfo.Size = new System.Drawing.Size(273, 20);
            this.LblStockInfo.TabIndex = 88;
            this.LblStockInfo.Text = "所选产品当前库存：0.00，库存均价：0.00";
            // 
            // PicInvoice
            // 
            this.PicInvoice.Image = global::PropertyMS.Properties.Resources.审核;
            this.PicInvoice.Location = new System.Drawing.Point(487, 57);
            this.PicInvoice.Name = "PicInvoice";
            this.PicInvoice.Size = new System.Drawing.Size(80, 35);
            this.PicInvoice.TabIndex = 89;
            this.PicInvoice.TabStop = false;
            this.PicInvoice.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除明细ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // 删除明细ToolStripMenuItem
            // 
            this.删除明细ToolStripMenuItem.Enabled = false;
            this.删除明细ToolStripMenuItem.Name = "删除明细ToolStripMenuItem";
            this.删除明细ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.删除明细ToolStripMenuItem.Text = "删除明细";
            this.删除明细ToolStripMenuItem.Click += new System.EventHandler(this.删除明细ToolStripMenuItem_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(317, 169);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 20);
            this.label6.TabIndex = 65;
            this.label6.Text = "摘要说明";
            // 
            // dataGridViewButton1
            // 
            this.dataGridViewButton1.AllowUserToAddRows = false;
            this.dataGridViewButton1.AllowUserToDeleteRows = false;
            this.dataGridViewButton1.AllowUserToResizeRows = false;
            this.dataGridViewButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewButton1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButton1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewButton1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewButton1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewButton1.Location = new System.Drawing.Point(16, 200);
            this.dataGridViewButton1.Name = "dataGridViewButton1";
            this.dataGridViewButton1.RowHeadersVisible = false;
            this.dataGridViewButton1.RowTemplate.Height = 23;
            this.dataGridViewButton1.Size = new System.Drawing.Size(852, 360);
            this.dataGridViewButton1.TabIndex = 86;
            this.dataGridViewButton1.ButtonSelectClick += new DataGridViewButton.ButtonClick(this.dataGridViewButton1_ButtonSelectClick);
            this.dataGridViewButton1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewButton1_CellClick);
            this.dataGridViewButton1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewButton1_CellMouseDown);
            this.dataGridViewButton1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewButton1_CellValueChanged);
            this.dataGridViewButton1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewButton1_EditingControlShowing);
            // 
            // StockBorrowManageAddEdit
            // 
            this.AcceptButton = this.btnsave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(884, 596);
            this.Controls.Add(this.PicInvoice);
            this.Controls.Add(this.LblStockInfo);
            this.Controls.Add(this.dataGridViewButton1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.TxtMark);
            this.Controls.Add(this.TxtDate);
            this.Controls.Add(this.TxtTel);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.TxtName);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.TxtAddress);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TxtCode);
            this.Controls.Add(this.CmbStock);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StockBorrowManageAddEdit";
            this.Text = "AddEdit";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicInvoice)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewButton1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox TxtCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.ComboBox CmbStock;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TxtAddress;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TxtName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TxtTel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DateTimePicker TxtDate;
        private System.Windows.Forms.TextBox TxtMark;
        private System.Windows.Forms.Panel panel1;
        private DataGridViewButton dataGridViewButton1;
        private System.Windows.Forms.Label LblStockInfo;
        private System.Windows.Forms.PictureBox PicInvoice;
        private System.Windows.Forms.Button BtnDelete;
        private System.Windows.Forms.Button BtnApprovalNo;
        private System.Windows.Forms.Button BtnApproval;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 删除明细ToolStripMenuItem;
        private System.Windows.Forms.Label label6;
    }
}
