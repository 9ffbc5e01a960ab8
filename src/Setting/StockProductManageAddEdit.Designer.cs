namespace PropertyMS.Setting
{
    partial class StockProductManageAddEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockProductManageAddEdit));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TxtOutPrice = new System.Windows.Forms.TextBox();
            this.TxtInPrice = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TxtModel = new System.Windows.Forms.TextBox();
            this.CmbUnit = new System.Windows.Forms.ComboBox();
            this.CmbLogo = new System.Windows.Forms.ComboBox();
            this.CmbStatus = new System.Windows.Forms.ComboBox();
            this.TxtMark = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TxtTag = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.TxtLower = new System.Windows.Forms.TextBox();
            this.TxtUpper = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.BtnProductType = new System.Windows.Forms.Button();
            this.TxtType = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtName = new System.Windows.Forms.TextBox();
            this.ChkAuto = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtCode = new System.Windows.Forms.TextBox();
            this.btnsave = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.BtnAddLogo = new System.Windows.Forms.Button();
            this.BtnAddUnit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BtnAddUnit);
            this.groupBox1.Controls.Add(this.BtnAddLogo);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.TxtOutPrice);
            this.groupBox1.Controls.Add(this.TxtInPrice);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.TxtModel);
            this.groupBox1.Controls.Add(this.CmbUnit);
            this.groupBox1.Controls.Add(this.CmbLogo);
            this.groupBox1.Controls.Add(this.CmbStatus);
            this.groupBox1.Controls.Add(this.TxtMark);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.TxtTag);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.TxtLower);
            this.groupBox1.Controls.Add(this.TxtUpper);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.BtnProductType);
            this.groupBox1.Controls.Add(this.TxtType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.TxtName);
            this.groupBox1.Controls.Add(this.ChkAuto);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.TxtCode);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.groupBox1.Location = new System.Drawing.Point(20, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(569, 354);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基础信息";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(302, 264);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 20);
            this.label12.TabIndex = 62;
            this.label12.Text = "销售单价";
            // 
            // TxtOutPrice
            // 
            this.TxtOutPrice.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtOutPrice.ForeColor = System.Drawing.Color.Black;
            this.TxtOutPrice.Location = new System.Drawing.Point(369, 261);
            this.TxtOutPrice.Name = "TxtOutPrice";
            this.TxtOutPrice.Size = new System.Drawing.Size(180, 25);
            this.TxtOutPrice.TabIndex = 9;
            this.TxtOutPrice.Text = "0.00";
            this.TxtOutPrice.Enter += new System.EventHandler(this.TxtOutPrice_Enter);
            this.TxtOutPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtOutPrice_KeyPress);
            this.TxtOutPrice.Leave += new System.EventHandler(this.TxtOutPrice_Leave);
            // 
            // TxtInPrice
            // 
            this.TxtInPrice.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtInPrice.ForeColor = System.Drawing.Color.Black;
            this.TxtInPrice.Location = new System.Drawing.Point(77, 262);
            this.TxtInPrice.Name = "TxtInPrice";
            this.TxtInPrice.Size = new System.Drawing.Size(180, 25);
            this.TxtInPrice.TabIndex = 8;
            this.TxtInPrice.Text = "0.00";
            this.TxtInPrice.Enter += new System.EventHandler(this.TxtInPrice_Enter);
            this.TxtInPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtInPrice_KeyPress);
            this.TxtInPrice.Leave += new System.EventHandler(this.TxtInPrice_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(10, 264);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 20);
            this.label13.TabIndex = 59;
            this.label13.Text = "采购单价";
            // 
            // TxtModel
            // 
            this.TxtModel.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtModel.ForeColor = System.Drawing.Color.Black;
            this.TxtModel.Location = new System.Drawing.Point(77, 123);
            this.TxtModel.Name = "TxtModel";
            this.TxtModel.Size = new System.Drawing.Size(180, 25);
            this.TxtModel.TabIndex = 4;
            // 
            // CmbUnit
            // 
            this.CmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbUnit.FormattingEnabled = true;
            this.CmbUnit.Location = new System.Drawing.Point(77, 168);
            this.CmbUnit.Name = "CmbUnit";
            this.CmbUnit.Size = new System.Drawing.Size(155, 25);
            this.CmbUnit.TabIndex = 57;
            this.CmbUnit.Click += new System.EventHandler(this.CmbUnit_Click);
            // 
            // CmbLogo
            // 
            this.CmbLogo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbLogo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbLogo.FormattingEnabled = true;
            this.CmbLogo.Location = new System.Drawing.Point(369, 122);
            this.CmbLogo.Name = "CmbLogo";
            this.CmbLogo.Size = new System.Drawing.Size(155, 25);
            this.CmbLogo.TabIndex = 56;
            this.CmbLogo.Click += new System.EventHandler(this.CmbLogo_Click);
            // 
            // CmbStatus
            // 
            this.CmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbStatus.FormattingEnabled = true;
            this.CmbStatus.Location = new System.Drawing.Point(369, 33);
            this.CmbStatus.Name = "CmbStatus";
            this.CmbStatus.Size = new System.Drawing.Size(180, 25);
            this.CmbStatus.TabIndex = 54;
            // 
            // TxtMark
            // 
            this.TxtMark.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtMark.ForeColor = System.Drawing.Color.Black;
            this.TxtMark.Location = new System.Drawing.Point(77, 310);
            this.TxtMark.Name = "TxtMark";
            this.TxtMark.Size = new System.Drawing.Size(472, 25);
            this.TxtMark.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(10, 312);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 20);
            this.label7.TabIndex = 52;
            this.label7.Text = "备注";
            // 
            // TxtTag
            // 
            this.TxtTag.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtTag.ForeColor = System.Drawing.Color.Black;
            this.TxtTag.Location = new System.Drawing.Point(369, 167);
            this.TxtTag.Name = "TxtTag";
            this.TxtTag.Size = new System.Drawing.Size(180, 25);
            this.TxtTag.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(302, 169);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 20);
            this.label8.TabIndex = 50;
            this.label8.Text = "拼音简码";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(302, 218);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 20);
            this.label9.TabIndex = 49;
            this.label9.Text = "库存下限";
            // 
            // TxtLower
            // 
            this.TxtLower.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtLower.ForeColor = System.Drawing.Color.Black;
            this.TxtLower.Location = new System.Drawing.Point(369, 215);
            this.TxtLower.Name = "TxtLower";
            this.TxtLower.Size = new System.Drawing.Size(180, 25);
            this.TxtLower.TabIndex = 7;
            this.TxtLower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtLower_KeyPress);
            // 
            // TxtUpper
            // 
            this.TxtUpper.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtUpper.ForeColor = System.Drawing.Color.Black;
            this.TxtUpper.Location = new System.Drawing.Point(77, 216);
            this.TxtUpper.Name = "TxtUpper";
            this.TxtUpper.Size = new System.Drawing.Size(180, 25);
            this.TxtUpper.TabIndex = 6;
            this.TxtUpper.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtUpper_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(10, 218);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 20);
            this.label10.TabIndex = 46;
            this.label10.Text = "库存上限";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(10, 169);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 20);
            this.label11.TabIndex = 44;
            this.label11.Text = "计量单位";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(302, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 20);
            this.label2.TabIndex = 42;
            this.label2.Text = "品牌";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(10, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 40;
            this.label4.Text = "规格型号";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(302, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 20);
            this.label5.TabIndex = 39;
            this.label5.Text = "状态";
            // 
            // BtnProductType
            // 
            this.BtnProductType.ForeColor = System.Drawing.Color.Black;
            this.BtnProductType.Location = new System.Drawing.Point(513, 78);
            this.BtnProductType.Name = "BtnProductType";
            this.BtnProductType.Size = new System.Drawing.Size(35, 23);
            this.BtnProductType.TabIndex = 37;
            this.BtnProductType.Text = "...";
            this.BtnProductType.UseVisualStyleBackColor = true;
            this.BtnProductType.Click += new System.EventHandler(this.BtnProductType_Click);
            // 
            // TxtType
            // 
            this.TxtType.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtType.ForeColor = System.Drawing.Color.Black;
            this.TxtType.Location = new System.Drawing.Point(369, 77);
            this.TxtType.Name = "TxtType";
            this.TxtType.ReadOnly = true;
            this.TxtType.Size = new System.Drawing.Size(180, 25);
            this.TxtType.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(302, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 35;
            this.label3.Text = "所属类别";
            // 
            // TxtName
            // 
            this.TxtName.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtName.ForeColor = System.Drawing.Color.Black;
            this.TxtName.Location = new System.Drawing.Point(77, 77);
            this.TxtName.Name = "TxtName";
            this.TxtName.Size = new System.Drawing.Size(180, 25);
            this.TxtName.TabIndex = 2;
            this.TxtName.Leave += new System.EventHandler(this.TxtName_Leave);
            // 
            // ChkAuto
            // 
            this.ChkAuto.AutoSize = true;
            this.ChkAuto.Checked = true;
            this.ChkAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkAuto.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChkAuto.Location = new System.Drawing.Point(214, 35);
            this.ChkAuto.Name = "ChkAuto";
            this.ChkAuto.Size = new System.Drawing.Size(51, 21);
            this.ChkAuto.TabIndex = 33;
            this.ChkAuto.Text = "自动";
            this.ChkAuto.UseVisualStyleBackColor = true;
            this.ChkAuto.CheckedChanged += new System.EventHandler(this.ChkAuto_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(10, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 20);
            this.label6.TabIndex = 31;
            this.label6.Text = "名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(10, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 20);
            this.label1.TabIndex = 12;
            this.label1.Text = "编码";
            // 
            // TxtCode
            // 
            this.TxtCode.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtCode.ForeColor = System.Drawing.Color.Black;
            this.TxtCode.Location = new System.Drawing.Point(77, 33);
            this.TxtCode.Name = "TxtCode";
            this.TxtCode.Size = new System.Drawing.Size(135, 25);
            this.TxtCode.TabIndex = 1;
            // 
            // btnsave
            // 
            this.btnsave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsave.Location = new System.Drawing.Point(432, 388);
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
            this.btnclose.Location = new System.Drawing.Point(524, 388);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // BtnAddLogo
            // 
            this.BtnAddLogo.Font = new System.Drawing.Font("等线", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAddLogo.ForeColor = System.Drawing.Color.Black;
            this.BtnAddLogo.Location = new System.Drawing.Point(525, 122);
            this.BtnAddLogo.Name = "BtnAddLogo";
            this.BtnAddLogo.Size = new System.Drawing.Size(23, 25);
            this.BtnAddLogo.TabIndex = 63;
            this.BtnAddLogo.Text = "+";
            this.BtnAddLogo.UseVisualStyleBackColor = true;
            this.BtnAddLogo.Click += new System.EventHandler(this.BtnAddLogo_Click);
            // 
            // BtnAddUnit
            // 
            this.BtnAddUnit.Font = new System.Drawing.Font("等线", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAddUnit.ForeColor = System.Drawing.Color.Black;
            this.BtnAddUnit.Location = new System.Drawing.Point(234, 168);
            this.BtnAddUnit.Name = "BtnAddUnit";
            this.BtnAddUnit.Size = new System.Drawing.Size(23, 25);
            this.BtnAddUnit.TabIndex = 64;
            this.BtnAddUnit.Text = "+";
            this.BtnAddUnit.UseVisualStyleBackColor = true;
            this.BtnAddUnit.Click += new System.EventHandler(this.BtnAddUnit_Click);
            // 
            // StockProductManageAddEdit
            // 
            this.AcceptButton = this.btnsave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(610, 428);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnsave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StockProductManageAddEdit";
            this.Text = "AddEdit";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox TxtCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox ChkAuto;
        private System.Windows.Forms.TextBox TxtName;
        private System.Windows.Forms.TextBox TxtType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button BtnProductType;
        private System.Windows.Forms.TextBox TxtMark;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TxtTag;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TxtLower;
        private System.Windows.Forms.TextBox TxtUpper;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox CmbStatus;
        private System.Windows.Forms.ComboBox CmbUnit;
        private System.Windows.Forms.ComboBox CmbLogo;
        private System.Windows.Forms.TextBox TxtModel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TxtOutPrice;
        private System.Windows.Forms.TextBox TxtInPrice;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button BtnAddLogo;
        private System.Windows.Forms.Button BtnAddUnit;
    }
}
