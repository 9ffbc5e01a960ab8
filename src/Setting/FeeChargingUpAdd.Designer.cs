namespace PropertyMS.Setting
{
    partial class FeeChargingUpAdd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeeChargingUpAdd));
            this.GB2 = new System.Windows.Forms.GroupBox();
            this.LblEDate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LblSDate = new System.Windows.Forms.Label();
            this.LblMoney = new System.Windows.Forms.Label();
            this.LblBeforMoney = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.LblCount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.BtnReSelect = new System.Windows.Forms.Button();
            this.TxtMark = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.CmbUser = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TxtMoney = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.GB3 = new System.Windows.Forms.GroupBox();
            this.LblItem = new System.Windows.Forms.Label();
            this.GB1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtEDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtSDate = new System.Windows.Forms.DateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.GB4 = new System.Windows.Forms.GroupBox();
            this.LblDate = new System.Windows.Forms.Label();
            this.GB5 = new System.Windows.Forms.GroupBox();
            this.btnsave = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.GB2.SuspendLayout();
            this.GB3.SuspendLayout();
            this.GB1.SuspendLayout();
            this.GB4.SuspendLayout();
            this.GB5.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB2
            // 
            this.GB2.Controls.Add(this.LblEDate);
            this.GB2.Controls.Add(this.label3);
            this.GB2.Controls.Add(this.LblSDate);
            this.GB2.Controls.Add(this.LblMoney);
            this.GB2.Controls.Add(this.LblBeforMoney);
            this.GB2.Controls.Add(this.label6);
            this.GB2.Controls.Add(this.label5);
            this.GB2.Controls.Add(this.LblCount);
            this.GB2.Controls.Add(this.label1);
            this.GB2.Controls.Add(this.label8);
            this.GB2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GB2.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.GB2.Location = new System.Drawing.Point(20, 120);
            this.GB2.Name = "GB2";
            this.GB2.Size = new System.Drawing.Size(251, 240);
            this.GB2.TabIndex = 1;
            this.GB2.TabStop = false;
            this.GB2.Text = "账单汇总信息";
            // 
            // LblEDate
            // 
            this.LblEDate.AutoSize = true;
            this.LblEDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblEDate.ForeColor = System.Drawing.Color.Black;
            this.LblEDate.Location = new System.Drawing.Point(72, 65);
            this.LblEDate.Name = "LblEDate";
            this.LblEDate.Size = new System.Drawing.Size(143, 20);
            this.LblEDate.TabIndex = 52;
            this.LblEDate.Text = "2020-01-01 23:59:59";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(51, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 20);
            this.label3.TabIndex = 51;
            this.label3.Text = "至";
            // 
            // LblSDate
            // 
            this.LblSDate.AutoSize = true;
            this.LblSDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblSDate.ForeColor = System.Drawing.Color.Black;
            this.LblSDate.Location = new System.Drawing.Point(72, 25);
            this.LblSDate.Name = "LblSDate";
            this.LblSDate.Size = new System.Drawing.Size(143, 20);
            this.LblSDate.TabIndex = 50;
            this.LblSDate.Text = "2020-01-01 00:00:01";
            // 
            // LblMoney
            // 
            this.LblMoney.AutoSize = true;
            this.LblMoney.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblMoney.ForeColor = System.Drawing.Color.Red;
            this.LblMoney.Location = new System.Drawing.Point(72, 185);
            this.LblMoney.Name = "LblMoney";
            this.LblMoney.Size = new System.Drawing.Size(58, 19);
            this.LblMoney.TabIndex = 41;
            this.LblMoney.Text = "￥ 0.00";
            this.LblMoney.Click += new System.EventHandler(this.LblMoney_Click);
            // 
            // LblBeforMoney
            // 
            this.LblBeforMoney.AutoSize = true;
            this.LblBeforMoney.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblBeforMoney.ForeColor = System.Drawing.Color.Red;
            this.LblBeforMoney.Location = new System.Drawing.Point(72, 145);
            this.LblBeforMoney.Name = "LblBeforMoney";
            this.LblBeforMoney.Size = new System.Drawing.Size(58, 19);
            this.LblBeforMoney.TabIndex = 40;
            this.LblBeforMoney.Text = "￥ 0.00";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(10, 185);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 20);
            this.label6.TabIndex = 39;
            this.label6.Text = "合计应交";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(10, 145);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 38;
            this.label5.Text = "上期未交";
            // 
            // LblCount
            // 
            this.LblCount.AutoSize = true;
            this.LblCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblCount.ForeColor = System.Drawing.Color.Red;
            this.LblCount.Location = new System.Drawing.Point(72, 106);
            this.LblCount.Name = "LblCount";
            this.LblCount.Size = new System.Drawing.Size(58, 19);
            this.LblCount.TabIndex = 37;
            this.LblCount.Text = "￥ 0.00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 12;
            this.label1.Text = "账单周期";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(10, 105);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 20);
            this.label8.TabIndex = 10;
            this.label8.Text = "本期应交";
            // 
            // BtnReSelect
            // 
            this.BtnReSelect.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.BtnReSelect.ForeColor = System.Drawing.Color.Black;
            this.BtnReSelect.Image = global::PropertyMS.Properties.Resources.按钮统计;
            this.BtnReSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnReSelect.Location = new System.Drawing.Point(458, 25);
            this.BtnReSelect.Name = "BtnReSelect";
            this.BtnReSelect.Size = new System.Drawing.Size(75, 27);
            this.BtnReSelect.TabIndex = 51;
            this.BtnReSelect.Text = "统计";
            this.BtnReSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnReSelect.UseVisualStyleBackColor = true;
            this.BtnReSelect.Click += new System.EventHandler(this.BtnReSelect_Click);
            // 
            // TxtMark
            // 
            this.TxtMark.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtMark.ForeColor = System.Drawing.Color.Black;
            this.TxtMark.Location = new System.Drawing.Point(76, 77);
            this.TxtMark.Name = "TxtMark";
            this.TxtMark.Size = new System.Drawing.Size(457, 25);
            this.TxtMark.TabIndex = 48;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(10, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 20);
            this.label13.TabIndex = 47;
            this.label13.Text = "备注信息";
            // 
            // CmbUser
            // 
            this.CmbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbUser.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbUser.FormattingEnabled = true;
            this.CmbUser.Location = new System.Drawing.Point(358, 27);
            this.CmbUser.Name = "CmbUser";
            this.CmbUser.Size = new System.Drawing.Size(175, 27);
            this.CmbUser.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(287, 30);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 20);
            this.label12.TabIndex = 45;
            this.label12.Text = "交账人员";
            // 
            // TxtMoney
            // 
            this.TxtMoney.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtMoney.ForeColor = System.Drawing.Color.Black;
            this.TxtMoney.Location = new System.Drawing.Point(76, 27);
            this.TxtMoney.Name = "TxtMoney";
            this.TxtMoney.Size = new System.Drawing.Size(175, 25);
            this.TxtMoney.TabIndex = 1;
            this.TxtMoney.Text = "0.00";
            this.TxtMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMoney_KeyPress);
            this.TxtMoney.Leave += new System.EventHandler(this.TxtMoney_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(251, 30);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(15, 20);
            this.label11.TabIndex = 43;
            this.label11.Text = "*";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(10, 30);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 20);
            this.label10.TabIndex = 42;
            this.label10.Text = "实交金额";
            // 
            // GB3
            // 
            this.GB3.Controls.Add(this.LblItem);
            this.GB3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GB3.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.GB3.Location = new System.Drawing.Point(297, 120);
            this.GB3.Name = "GB3";
            this.GB3.Size = new System.Drawing.Size(266, 240);
            this.GB3.TabIndex = 49;
            this.GB3.TabStop = false;
            this.GB3.Text = "本期应交明细";
            // 
            // LblItem
            // 
            this.LblItem.AutoSize = true;
            this.LblItem.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblItem.ForeColor = System.Drawing.Color.Black;
            this.LblItem.Location = new System.Drawing.Point(10, 25);
            this.LblItem.Name = "LblItem";
            this.LblItem.Size = new System.Drawing.Size(96, 20);
            this.LblItem.TabIndex = 12;
            this.LblItem.Text = "现金：￥ 0.00";
            // 
            // GB1
            // 
            this.GB1.Controls.Add(this.BtnReSelect);
            this.GB1.Controls.Add(this.label2);
            this.GB1.Controls.Add(this.TxtEDate);
            this.GB1.Controls.Add(this.label4);
            this.GB1.Controls.Add(this.TxtSDate);
            this.GB1.Controls.Add(this.label22);
            this.GB1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GB1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.GB1.Location = new System.Drawing.Point(20, 15);
            this.GB1.Name = "GB1";
            this.GB1.Size = new System.Drawing.Size(543, 86);
            this.GB1.TabIndex = 50;
            this.GB1.TabStop = false;
            this.GB1.Text = "统计账单";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(253, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 20);
            this.label2.TabIndex = 50;
            this.label2.Text = "至";
            // 
            // TxtEDate
            // 
            this.TxtEDate.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.TxtEDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtEDate.Location = new System.Drawing.Point(277, 26);
            this.TxtEDate.Name = "TxtEDate";
            this.TxtEDate.Size = new System.Drawing.Size(175, 25);
            this.TxtEDate.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(76, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(239, 12);
            this.label4.TabIndex = 49;
            this.label4.Text = "开始时间为系统自动计算得出，禁止修改";
            // 
            // TxtSDate
            // 
            this.TxtSDate.Cursor = System.Windows.Forms.Cursors.Default;
            this.TxtSDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.TxtSDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtSDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtSDate.Location = new System.Drawing.Point(76, 26);
            this.TxtSDate.Name = "TxtSDate";
            this.TxtSDate.Size = new System.Drawing.Size(175, 25);
            this.TxtSDate.TabIndex = 100;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(10, 28);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 20);
            this.label22.TabIndex = 12;
            this.label22.Text = "账单周期";
            // 
            // GB4
            // 
            this.GB4.Controls.Add(this.label10);
            this.GB4.Controls.Add(this.TxtMark);
            this.GB4.Controls.Add(this.label11);
            this.GB4.Controls.Add(this.label13);
            this.GB4.Controls.Add(this.TxtMoney);
            this.GB4.Controls.Add(this.CmbUser);
            this.GB4.Controls.Add(this.label12);
            this.GB4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GB4.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.GB4.Location = new System.Drawing.Point(20, 380);
            this.GB4.Name = "GB4";
            this.GB4.Size = new System.Drawing.Size(543, 124);
            this.GB4.TabIndex = 51;
            this.GB4.TabStop = false;
            this.GB4.Text = "交账信息";
            // 
            // LblDate
            // 
            this.LblDate.AutoSize = true;
            this.LblDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblDate.ForeColor = System.Drawing.Color.Black;
            this.LblDate.Location = new System.Drawing.Point(10, 30);
            this.LblDate.Name = "LblDate";
            this.LblDate.Size = new System.Drawing.Size(50, 20);
            this.LblDate.TabIndex = 52;
            this.LblDate.Text = "label7";
            // 
            // GB5
            // 
            this.GB5.Controls.Add(this.LblDate);
            this.GB5.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.GB5.Location = new System.Drawing.Point(586, 373);
            this.GB5.Name = "GB5";
            this.GB5.Size = new System.Drawing.Size(543, 86);
            this.GB5.TabIndex = 101;
            this.GB5.TabStop = false;
            this.GB5.Visible = false;
            // 
            // btnsave
            // 
            this.btnsave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsave.Location = new System.Drawing.Point(403, 516);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(65, 27);
            this.btnsave.TabIndex = 3;
            this.btnsave.Text = "交账";
            this.btnsave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(498, 516);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // FeeChargingUpAdd
            // 
            this.AcceptButton = this.btnsave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(584, 555);
            this.Controls.Add(this.GB5);
            this.Controls.Add(this.GB4);
            this.Controls.Add(this.GB1);
            this.Controls.Add(this.GB3);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnsave);
            this.Controls.Add(this.GB2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FeeChargingUpAdd";
            this.Text = "AddEdit";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            this.GB2.ResumeLayout(false);
            this.GB2.PerformLayout();
            this.GB3.ResumeLayout(false);
            this.GB3.PerformLayout();
            this.GB1.ResumeLayout(false);
            this.GB1.PerformLayout();
            this.GB4.ResumeLayout(false);
            this.GB4.PerformLayout();
            this.GB5.ResumeLayout(false);
            this.GB5.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox GB2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Label LblCount;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label LblMoney;
        private System.Windows.Forms.Label LblBeforMoney;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TxtMoney;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TxtMark;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox CmbUser;
        private System.Windows.Forms.GroupBox GB3;
        private System.Windows.Forms.Label LblItem;
        private System.Windows.Forms.Button BtnReSelect;
        private System.Windows.Forms.Label LblSDate;
        private System.Windows.Forms.GroupBox GB1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker TxtEDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker TxtSDate;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox GB4;
        private System.Windows.Forms.Label LblEDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LblDate;
        private System.Windows.Forms.GroupBox GB5;
    }
}
