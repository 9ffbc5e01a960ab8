namespace PropertyMS.Setting
{
    partial class RepairResultAddEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepairResultAddEdit));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.PicResult3 = new System.Windows.Forms.PictureBox();
            this.PicResult2 = new System.Windows.Forms.PictureBox();
            this.PicResult1 = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.Rbt2 = new System.Windows.Forms.RadioButton();
            this.Rbt3 = new System.Windows.Forms.RadioButton();
            this.TxtContent = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnsave = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.cmbRepairFeeParent = new System.Windows.Forms.ComboBox();
            this.TxtPrice = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbRepairFee = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicResult3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicResult2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicResult1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbRepairFeeParent);
            this.groupBox1.Controls.Add(this.TxtPrice);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.cmbRepairFee);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.PicResult3);
            this.groupBox1.Controls.Add(this.PicResult2);
            this.groupBox1.Controls.Add(this.PicResult1);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.Rbt2);
            this.groupBox1.Controls.Add(this.Rbt3);
            this.groupBox1.Controls.Add(this.TxtContent);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.groupBox1.Location = new System.Drawing.Point(20, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 310);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "维修结果";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(75, 278);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(113, 12);
            this.label13.TabIndex = 96;
            this.label13.Text = "点击图片可查看大图";
            // 
            // PicResult3
            // 
            this.PicResult3.Image = global::PropertyMS.Properties.Resources.Pic;
            this.PicResult3.Location = new System.Drawing.Point(236, 213);
            this.PicResult3.Name = "PicResult3";
            this.PicResult3.Size = new System.Drawing.Size(60, 60);
            this.PicResult3.TabIndex = 95;
            this.PicResult3.TabStop = false;
            this.PicResult3.Visible = false;
            this.PicResult3.Click += new System.EventHandler(this.PicResult3_Click);
            // 
            // PicResult2
            // 
            this.PicResult2.Image = global::PropertyMS.Properties.Resources.Pic;
            this.PicResult2.Location = new System.Drawing.Point(157, 213);
            this.PicResult2.Name = "PicResult2";
            this.PicResult2.Size = new System.Drawing.Size(60, 60);
            this.PicResult2.TabIndex = 94;
            this.PicResult2.TabStop = false;
            this.PicResult2.Visible = false;
            this.PicResult2.Click += new System.EventHandler(this.PicResult2_Click);
            // 
            // PicResult1
            // 
            this.PicResult1.Image = global::PropertyMS.Properties.Resources.Pic;
            this.PicResult1.Location = new System.Drawing.Point(77, 213);
            this.PicResult1.Name = "PicResult1";
            this.PicResult1.Size = new System.Drawing.Size(60, 60);
            this.PicResult1.TabIndex = 93;
            this.PicResult1.TabStop = false;
            this.PicResult1.Visible = false;
            this.PicResult1.Click += new System.EventHandler(this.PicResult1_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(10, 209);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 20);
            this.label15.TabIndex = 92;
            this.label15.Text = "评价图片";
            // 
            // Rbt2
            // 
            this.Rbt2.AutoSize = true;
            this.Rbt2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Rbt2.ForeColor = System.Drawing.Color.Black;
            this.Rbt2.Location = new System.Drawing.Point(82, 28);
            this.Rbt2.Name = "Rbt2";
            this.Rbt2.Size = new System.Drawing.Size(69, 24);
            this.Rbt2.TabIndex = 74;
            this.Rbt2.Text = "维修中";
            this.Rbt2.UseVisualStyleBackColor = true;
            this.Rbt2.Click += new System.EventHandler(this.Rbt2_Click);
            // 
            // Rbt3
            // 
            this.Rbt3.AutoSize = true;
            this.Rbt3.Checked = true;
            this.Rbt3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Rbt3.ForeColor = System.Drawing.Color.Black;
            this.Rbt3.Location = new System.Drawing.Point(188, 28);
            this.Rbt3.Name = "Rbt3";
            this.Rbt3.Size = new System.Drawing.Size(69, 24);
            this.Rbt3.TabIndex = 73;
            this.Rbt3.TabStop = true;
            this.Rbt3.Text = "已完成";
            this.Rbt3.UseVisualStyleBackColor = true;
            this.Rbt3.Click += new System.EventHandler(this.Rbt3_Click);
            // 
            // TxtContent
            // 
            this.TxtContent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtContent.Location = new System.Drawing.Point(77, 117);
            this.TxtContent.Multiline = true;
            this.TxtContent.Name = "TxtContent";
            this.TxtContent.Size = new System.Drawing.Size(468, 70);
            this.TxtContent.TabIndex = 72;
            this.TxtContent.Text = "顺利完成！";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(10, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 62;
            this.label3.Text = "维修结果";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(10, 119);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 12;
            this.label1.Text = "维修描述";
            // 
            // btnsave
            // 
            this.btnsave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsave.Location = new System.Drawing.Point(423, 349);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(65, 27);
            this.btnsave.TabIndex = 7;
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
            this.btnclose.Location = new System.Drawing.Point(515, 349);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 8;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(20, 345);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(140, 34);
            this.webBrowser1.TabIndex = 97;
            this.webBrowser1.Visible = false;
            // 
            // cmbRepairFeeParent
            // 
            this.cmbRepairFeeParent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRepairFeeParent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbRepairFeeParent.ForeColor = System.Drawing.Color.Black;
            this.cmbRepairFeeParent.FormattingEnabled = true;
            this.cmbRepairFeeParent.Location = new System.Drawing.Point(77, 67);
            this.cmbRepairFeeParent.Name = "cmbRepairFeeParent";
            this.cmbRepairFeeParent.Size = new System.Drawing.Size(150, 27);
            this.cmbRepairFeeParent.TabIndex = 104;
            this.cmbRepairFeeParent.SelectedIndexChanged += new System.EventHandler(this.cmbRepairFeeParent_SelectedIndexChanged);
            // 
            // TxtPrice
            // 
            this.TxtPrice.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtPrice.Location = new System.Drawing.Point(449, 69);
            this.TxtPrice.Name = "TxtPrice";
            this.TxtPrice.ReadOnly = true;
            this.TxtPrice.Size = new System.Drawing.Size(96, 25);
            this.TxtPrice.TabIndex = 102;
            this.TxtPrice.Text = "0.00";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(409, 71);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(37, 20);
            this.label19.TabIndex = 103;
            this.label19.Text = "价格";
            // 
            // cmbRepairFee
            // 
            this.cmbRepairFee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRepairFee.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbRepairFee.ForeColor = System.Drawing.Color.Black;
            this.cmbRepairFee.FormattingEnabled = true;
            this.cmbRepairFee.Location = new System.Drawing.Point(230, 67);
            this.cmbRepairFee.Name = "cmbRepairFee";
            this.cmbRepairFee.Size = new System.Drawing.Size(150, 27);
            this.cmbRepairFee.TabIndex = 101;
            this.cmbRepairFee.SelectedIndexChanged += new System.EventHandler(this.cmbRepairFee_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(10, 71);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 20);
            this.label18.TabIndex = 100;
            this.label18.Text = "工费类型";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(542, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(15, 20);
            this.label6.TabIndex = 99;
            this.label6.Text = "*";
            // 
            // RepairResultAddEdit
            // 
            this.AcceptButton = this.btnsave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(599, 393);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnsave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RepairResultAddEdit";
            this.Text = "处理结果";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicResult3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicResult2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicResult1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.TextBox TxtContent;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton Rbt2;
        private System.Windows.Forms.RadioButton Rbt3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox PicResult3;
        private System.Windows.Forms.PictureBox PicResult2;
        private System.Windows.Forms.PictureBox PicResult1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ComboBox cmbRepairFeeParent;
        private System.Windows.Forms.TextBox TxtPrice;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbRepairFee;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label6;
    }
}
