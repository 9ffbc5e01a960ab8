/*
 * A borderless settings form acts as a menu: each large button opens a separate management dialog
 * modally, centred on screen and owned by this form. On Load the form writes a "查看" log entry,
 * then enables each button only if the matching permission string is present in Main.HP. The close
 * button writes a "关闭" entry before closing.
 */
using PropertyMS.DAL;
using PropertyMS.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class StockSetting : Form
    {
        #region MyRegion
        private GroupBox groupBox2;
        private Button BtnCustomType;
        private GroupBox groupBox4;
        private Button btnclose;
        private Button BtnStock;
        private Button BtnAccountType;
        private Button BtnInType;
        private Button BtnUnit;
        private Button BtnLogo;
        private Button BtnProductType;

        private IContainer components = null;
        #endregion
        public StockSetting()
        {
            this.InitializeComponent();
        }

        public void Refresh_Method()
        {
        }

        /// <summary>
        /// 窗口加载时
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            //state-程序运行时刻-->日志表
            InitForm.AddLog("仓存资料设置", "查看");
            // This runs from Load, after the constructor's InitializeComponent has created the
            // buttons, so their Enabled flags can be set here.
            this.CheckRole();
        }

        /// <summary>
        /// 根据从设置菜单传递过来的Main.HP实现权限检查
        /// </summary>
        private void CheckRole()
        {
            // The check is by value, not by key. If a string such as "StockSetting-Logo" is
            // absent, its button stays visible but disabled. BtnCustomType gets no check here;
            // InitializeComponent sets it Visible = false instead.
            this.BtnProductType.Enabled = Main.HP.ContainsValue("StockSetting-ProductType");//产品类型
            this.BtnLogo.Enabled = Main.HP.ContainsValue("StockSetting-Logo");//Logo
            this.BtnUnit.Enabled = Main.HP.ContainsValue("StockSetting-Unit");//计量单位
            this.BtnInType.Enabled = Main.HP.ContainsValue("StockSetting-InType");//入库类型
            this.BtnAccountType.Enabled = Main.HP.ContainsValue("StockSetting-AccountType");//结算方式
            this.BtnStock.Enabled = Main.HP.ContainsValue("StockSetting-Stock");//库存信息
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnProductType_Click(object sender, EventArgs e)
        {
            ProductTypeManage frm = new ProductTypeManage();
            // Setting Owner keeps the dialog tied to this form. ShowDialog blocks this handler
            // until the dialog closes. The other button handlers follow the same pattern.
            frm.Owner = this;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

        private void BtnLogo_Click(object sender, EventArgs e)
        {
            ProductLogoManage frm = new ProductLogoManage();
            frm.Owner = this;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

        private void BtnModel_Click(object sender, EventArgs e)
        {
            ProductModelManage frm = new ProductModelManage();
            frm.Owner = this;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

        private void BtnUnit_Click(object sender, EventArgs e)
        {
            ProductUnitManage frm = new ProductUnitManage();
            frm.Owner = this;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

        private void BtnInType_Click(object sender, EventArgs e)
        {
            StockInTypeManage frm = new StockInTypeManage();
            frm.Owner = this;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

        private void BtnAccountType_Click(object sender, EventArgs e)
        {
            AccountTypeManage frm = new AccountTypeManage();
            frm.Owner = this;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

        private void BtnStock_Click(object sender, EventArgs e)
        {
            StockInfoManage frm = new StockInfoManage();
            frm.Owner = this;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

        private void BtnCustomType_Click(object sender, EventArgs e)
        {
            CustomTypeManage frm = new CustomTypeManage();
            frm.Owner = this;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

        private void btnclose_Click_1(object sender, EventArgs e)
        {
            // The close is logged first, so the entry is written before the form goes away.
            InitForm.AddLog("仓存资料设置", "关闭");
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Nothing in this class assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The six permission buttons form a 3×2 grid of 110×80 tiles, at x = 30, 250 and 470 and y
        /// = 20 and 160 inside groupBox2. The close button sits in groupBox4, the strip at the top
        /// of the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyMS.Setting.StockSetting));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BtnStock = new System.Windows.Forms.Button();
            this.BtnAccountType = new System.Windows.Forms.Button();
            this.BtnInType = new System.Windows.Forms.Button();
            this.BtnUnit = new System.Windows.Forms.Button();
            this.BtnLogo = new System.Windows.Forms.Button();
            this.BtnProductType = new System.Windows.Forms.Button();
            this.BtnCustomType = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnclose = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.BtnStock);
            this.groupBox2.Controls.Add(this.BtnAccountType);
            this.groupBox2.Controls.Add(this.BtnInType);
            this.groupBox2.Controls.Add(this.BtnUnit);
            this.groupBox2.Controls.Add(this.BtnLogo);
            this.groupBox2.Controls.Add(this.BtnProductType);
            this.groupBox2.Controls.Add(this.BtnCustomType);
            this.groupBox2.Location = new System.Drawing.Point(5, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(815, 570);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            // 
            // BtnStock
            // 
            this.BtnStock.FlatAppearance.BorderSize = 0;
            this.BtnStock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnStock.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnStock.Image = global::PropertyMS.Properties.Resources.修改单据时间;
            this.BtnStock.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnStock.Location = new System.Drawing.Point(470, 160);
            this.BtnStock.Name = "BtnStock";
            this.BtnStock.Size = new System.Drawing.Size(110, 80);
            this.BtnStock.TabIndex = 52;
            this.BtnStock.Text = "仓库";
            this.BtnStock.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnStock.UseVisualStyleBackColor = true;
            this.BtnStock.Click += new System.EventHandler(this.BtnStock_Click);
            // 
            // BtnAccountType
            // 
            this.BtnAccountType.FlatAppearance.BorderSize = 0;
            this.BtnAccountType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnAccountType.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAccountType.Image = global::PropertyMS.Properties.Resources.修改单据时间;
            this.BtnAccountType.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnAccountType.Location = new System.Drawing.Point(250, 160);
            this.BtnAccountType.Name = "BtnAccountType";
            this.BtnAccountType.Size = new System.Drawing.Size(110, 80);
            this.BtnAccountType.TabIndex = 51;
            this.BtnAccountType.Text = "结算方式";
            this.BtnAccountType.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnAccountType.UseVisualStyleBackColor = true;
            this.BtnAccountType.Click += new System.EventHandler(this.BtnAccountType_Click);
            // 
            // BtnInType
            // 
            this.BtnInType.FlatAppearance.BorderSize = 0;
            this.BtnInType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnInType.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnInType.Image = global::PropertyMS.Properties.Resources.修改单据时间;
            this.BtnInType.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnInType.Location = new System.Drawing.Point(30, 160);
            this.BtnInType.Name = "BtnInType";
            this.BtnInType.Size = new System.Drawing.Size(110, 80);
            this.BtnInType.TabIndex = 50;
            this.BtnInType.Text = "入库类型";
            this.BtnInType.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnInType.UseVisualStyleBackColor = true;
            this.BtnInType.Click += new System.EventHandler(this.BtnInType_Click);
            // 
            // BtnUnit
            // 
            this.BtnUnit.FlatAppearance.BorderSize = 0;
            this.BtnUnit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnUnit.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnUnit.Image = global::PropertyMS.Properties.Resources.修改单据时间;
            this.BtnUnit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnUnit.Location = new System.Drawing.Point(470, 20);
            this.BtnUnit.Name = "BtnUnit";
            this.BtnUnit.Size = new System.Drawing.Size(110, 80);
            this.BtnUnit.TabIndex = 49;
            this.BtnUnit.Text = "计量单位";
            this.BtnUnit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnUnit.UseVisualStyleBackColor = true;
            this.BtnUnit.Click += new System.EventHandler(this.BtnUnit_Click);
            // 
            // BtnLogo
            // 
            this.BtnLogo.FlatAppearance.BorderSize = 0;
            this.BtnLogo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnLogo.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLogo.Image = global::PropertyMS.Properties.Resources.修改单据时间;
            this.BtnLogo.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnLogo.Location = new System.Drawing.Point(250, 20);
            this.BtnLogo.Name = "BtnLogo";
            this.BtnLogo.Size = new System.Drawing.Size(110, 80);
            this.BtnLogo.TabIndex = 48;
            this.BtnLogo.Text = "品牌";
            this.BtnLogo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnLogo.UseVisualStyleBackColor = true;
            this.BtnLogo.Click += new System.EventHandler(this.BtnLogo_Click);
            // 
            // BtnProductType
            // 
            this.BtnProductType.FlatAppearance.BorderSize = 0;
            this.BtnProductType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnProductType.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnProductType.Image = global::PropertyMS.Properties.Resources.修改单据时间;
            this.BtnProductType.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnProductType.Location = new System.Drawing.Point(30, 20);
            this.BtnProductType.Name = "BtnProductType";
            this.BtnProductType.Size = new System.Drawing.Size(110, 80);
            this.BtnProductType.TabIndex = 47;
            this.BtnProductType.Text = "产品类别";
            this.BtnProductType.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnProductType.UseVisualStyleBackColor = true;
            this.BtnProductType.Click += new System.EventHandler(this.BtnProductType_Click);
            // 
            // BtnCustomType
            // 
            this.BtnCustomType.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.BtnCustomType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCustomType.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnCustomType.ForeColor = System.Drawing.Color.DodgerBlue;
            this.BtnCustomType.Location = new System.Drawing.Point(656, 467);
            this.BtnCustomType.Name = "BtnCustomType";
            this.BtnCustomType.Size = new System.Drawing.Size(110, 30);
            this.BtnCustomType.TabIndex = 5;
            this.BtnCustomType.Text = "往来单位类别";
            this.BtnCustomType.UseVisualStyleBackColor = true;
            this.BtnCustomType.Visible = false;
            this.BtnCustomType.Click += new System.EventHandler(this.BtnCustomType_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.btnclose);
            this.groupBox4.Location = new System.Drawing.Point(5, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(815, 60);
            this.groupBox4.TabIndex = 33;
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
            // StockSetting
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
            this.Name = "StockSetting";
            this.Text = "Basic";
            this.Load += new System.EventHandler(this.UserInfo_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
