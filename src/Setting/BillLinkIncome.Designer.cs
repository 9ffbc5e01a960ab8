using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using PropertyMS.Properties;
using AxgrproLib;

namespace PropertyMS.Setting
{
    partial class BillLink
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillLink));
            this.axGRDisplayViewer1 = new AxgrproLib.AxGRDisplayViewer();
            this.BtnPrinte = new System.Windows.Forms.Button();
            this.BtnDisplay = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).BeginInit();
            this.SuspendLayout();
            // 
            // axGRDisplayViewer1
            // 
            this.axGRDisplayViewer1.Enabled = true;
            this.axGRDisplayViewer1.Location = new System.Drawing.Point(20, 20);
            this.axGRDisplayViewer1.Name = "axGRDisplayViewer1";
            this.axGRDisplayViewer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axGRDisplayViewer1.OcxState")));
            this.axGRDisplayViewer1.Size = new System.Drawing.Size(785, 303);
            this.axGRDisplayViewer1.TabIndex = 5;
            // 
            // BtnPrinte
            // 
            this.BtnPrinte.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPrinte.Image = global::PropertyMS.Properties.Resources.按钮打印;
            this.BtnPrinte.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnPrinte.Location = new System.Drawing.Point(646, 361);
            this.BtnPrinte.Name = "BtnPrinte";
            this.BtnPrinte.Size = new System.Drawing.Size(65, 27);
            this.BtnPrinte.TabIndex = 3;
            this.BtnPrinte.Text = "打印";
            this.BtnPrinte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnPrinte.UseVisualStyleBackColor = true;
            this.BtnPrinte.Click += new System.EventHandler(this.BtnPrinte_Click);
            // 
            // BtnDisplay
            // 
            this.BtnDisplay.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnDisplay.Image = global::PropertyMS.Properties.Resources.按钮打印预览;
            this.BtnDisplay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnDisplay.Location = new System.Drawing.Point(20, 361);
            this.BtnDisplay.Name = "BtnDisplay";
            this.BtnDisplay.Size = new System.Drawing.Size(95, 27);
            this.BtnDisplay.TabIndex = 6;
            this.BtnDisplay.Text = "打印预览";
            this.BtnDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnDisplay.UseVisualStyleBackColor = true;
            this.BtnDisplay.Click += new System.EventHandler(this.BtnDisplay_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(735, 361);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // BillLink
            // 
            this.AcceptButton = this.BtnPrinte;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 412);
            this.Controls.Add(this.BtnDisplay);
            this.Controls.Add(this.axGRDisplayViewer1);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.BtnPrinte);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BillLink";
            this.Text = "查看单据";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DataTable ListDT;
        private Button BtnPrinte;
        private Button btnclose;
        private AxGRDisplayViewer axGRDisplayViewer1;
        private Button BtnDisplay;

    }
}
