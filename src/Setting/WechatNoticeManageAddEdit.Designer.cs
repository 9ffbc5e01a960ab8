using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace PropertyMS.Setting
{
	partial class WechatNoticeManageAddEdit : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WechatNoticeManageAddEdit));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.TxtTitle = new System.Windows.Forms.TextBox();
			this.btnsave = new System.Windows.Forms.Button();
			this.btnclose = new System.Windows.Forms.Button();
			this.WebBrowserMain = new WebBrowser();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			//groupBox1
			//
			this.groupBox1.Controls.Add(this.WebBrowserMain);
			this.groupBox1.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(134));
			this.groupBox1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.groupBox1.Location = new System.Drawing.Point(15, 20);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(802, 479);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "基础信息";
			//
			//richTextBox1
			//
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.richTextBox1.Location = new System.Drawing.Point(514, 525);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(21, 19);
			this.richTextBox1.TabIndex = 85;
			this.richTextBox1.Text = "";
			this.richTextBox1.Visible = false;
			//
			//TxtTitle
			//
			this.TxtTitle.Font = new System.Drawing.Font("微软雅黑", 10.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(134));
			this.TxtTitle.Location = new System.Drawing.Point(490, 521);
			this.TxtTitle.Name = "TxtTitle";
			this.TxtTitle.Size = new System.Drawing.Size(18, 25);
			this.TxtTitle.TabIndex = 84;
			this.TxtTitle.Visible = false;
			//
			//btnsave
			//
			this.btnsave.Font = new System.Drawing.Font("微软雅黑", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(134));
			this.btnsave.Image = (System.Drawing.Image)PropertyMS.Properties.Resources.按钮保存;
			this.btnsave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnsave.Location = new System.Drawing.Point(541, 518);
			this.btnsave.Name = "btnsave";
			this.btnsave.Size = new System.Drawing.Size(65, 27);
			this.btnsave.TabIndex = 16;
			this.btnsave.Text = "保存";
			this.btnsave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnsave.UseVisualStyleBackColor = true;
			this.btnsave.Visible = false;
			this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
			//
			//btnclose
			//
			this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(134));
			this.btnclose.Image = (System.Drawing.Image)PropertyMS.Properties.Resources.按钮关闭;
			this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnclose.Location = new System.Drawing.Point(612, 518);
			this.btnclose.Name = "btnclose";
			this.btnclose.Size = new System.Drawing.Size(65, 27);
			this.btnclose.TabIndex = 17;
			this.btnclose.Text = "关闭";
			this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnclose.UseVisualStyleBackColor = true;
			this.btnclose.Visible = false;
			this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
			//
			//WebBrowserMain
			//
			this.WebBrowserMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.WebBrowserMain.Location = new System.Drawing.Point(11, 20);
			this.WebBrowserMain.MinimumSize = new System.Drawing.Size(20, 20);
			this.WebBrowserMain.Name = "WebBrowserMain";
			this.WebBrowserMain.ScrollBarsEnabled = false;
			this.WebBrowserMain.Size = new System.Drawing.Size(785, 453);
			this.WebBrowserMain.TabIndex = 0;
			//
			//WechatNoticeManageAddEdit
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(834, 550);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.btnclose);
			this.Controls.Add(this.TxtTitle);
			this.Controls.Add(this.btnsave);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WechatNoticeManageAddEdit";
			this.Text = "AddEdit";
			this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnsave;
		private System.Windows.Forms.Button btnclose;
		private System.Windows.Forms.TextBox TxtTitle;
		private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.WebBrowser WebBrowserMain;
	}
}
