/*
 * Shows one fee handover record as a printable report in an embedded viewer, with print, preview
 * and close buttons. When the form loads, GetParameter reads the E_Fee_Charging_Up row whose ID
 * matches EditID. It keeps that table as the report's detail rows and copies the first row's
 * columns into string fields. GetReport then passes the template and two callbacks to
 * GridReportHelper.Show. ReportInitialize writes the fields into named report parameters, and
 * ReportList_FetchRecord fills records from ListDT.
 */
using System;
using System.Windows.Forms;
using System.Data;
using PropertyMS.DAL;
namespace PropertyMS.Setting
{
	public partial class AccountBill : Form
	{
		private DataTable ListDT = new DataTable();
		private Button BtnPrinte;
		private Button btnclose;
		private AxgrproLib.AxGRDisplayViewer axGRDisplayViewer1;
		private Button BtnDisplay;
		private string sqlstr = "";
		/// <summary>
		/// Must be set before the form loads. A value that does not parse as a long makes
		/// GetParameter return early, so ListDT stays empty and every parameter stays "".
		/// </summary>
		public string EditID = "";
		private string CommunityName = "";
		private string Charging_Up_Date = "";
		private string Charging_Start_Date = "";
		private string Charging_End_Date = "";
		private string Charging_Up_Money = "";
		private string Charging_Up_Amount = "";
		private string Last_Charging_Up_Money = "";
		private string Total_Charging_Up_Amount = "";
		private string Real_Charging_Up_Amount = "";
		private string Charging_Up_Mark = "";
		/// <summary>
		/// Shared by the helper's callbacks and the print and preview buttons.
		/// </summary>
		private grproLib.GridppReport Report = new grproLib.GridppReportClass();
		private System.ComponentModel.IContainer components = null;
		public AccountBill()
		{
			InitializeComponent();
		}
		private void UserInfoAddEdit_Load(object sender, EventArgs e)
		{
			// GetParameter runs first so the fields and ListDT are filled before the report is
			// handed to the viewer.
			this.GetParameter();
			this.GetReport();
		}
		private void ReportList_FetchRecord()
		{
			DataTable dt = this.ListDT;
			GridReportHelper.FillRecordToReport(this.Report, dt);
		}
		private void GetParameter()
		{
			string SqlStr;
			SqlStr= "select Charging_Up_Date '交账日期',Charging_Start_Date '收款起始日期',Charging_End_Date '收款截止日期',";
			SqlStr +="Charging_Up_Money '应缴明细',Charging_Up_Amount '本期应交',Last_Charging_Up_Money '上期未交',";
			SqlStr +="Total_Charging_Up_Amount '合计应交',Real_Charging_Up_Amount '实交金额',Charging_Up_Mark '备注'";
			SqlStr +=" from E_Fee_Charging_Up";
			long editId;
			// Only a numeric ID is concatenated into the query; for example, "12a" stops here.
			if (!long.TryParse(this.EditID, out editId))
			{
				return;
			}
			// For example, EditID "42" appends " where Charging_Up_ID = 42".
			SqlStr +=" where Charging_Up_ID = " + editId;
			DataTable Ftb=SQLHelper.GetDatatable(SqlStr);
			// ListDT is replaced even when the query returns zero rows.
			this.ListDT = Ftb;//交账记录作为明细行
			// With zero rows, every field keeps its "" default.
			if (Ftb.Rows.Count > 0){
				// The community name comes from Main, not from the query.
				this.CommunityName = Main.CommunityName;
				this.Charging_Up_Date = Ftb.Rows[0]["交账日期"].ToString();
				this.Charging_Start_Date = Ftb.Rows[0]["收款起始日期"].ToString();
				this.Charging_End_Date = Ftb.Rows[0]["收款截止日期"].ToString();
				this.Charging_Up_Money = Ftb.Rows[0]["应缴明细"].ToString();
				this.Charging_Up_Amount = Ftb.Rows[0]["本期应交"].ToString();
				this.Last_Charging_Up_Money = Ftb.Rows[0]["上期未交"].ToString();
				this.Total_Charging_Up_Amount = Ftb.Rows[0]["合计应交"].ToString();
				this.Real_Charging_Up_Amount = Ftb.Rows[0]["实交金额"].ToString();
				this.Charging_Up_Mark = Ftb.Rows[0]["备注"].ToString();
			}
		}
		/// <summary>
		/// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
		/// </summary>
		private void GetReport()
		{
			GridReportHelper.Show(Report, axGRDisplayViewer1, "AccountBill.grf", ReportInitialize, ReportList_FetchRecord);
		}
		private void ReportInitialize()
		{
			this.Report.ParameterByName("小区名称").AsString = this.CommunityName;
			this.Report.ParameterByName("交账日期").AsString = this.Charging_Up_Date;
			this.Report.ParameterByName("收款起始日期").AsString = this.Charging_Start_Date;
			this.Report.ParameterByName("收款截止日期").AsString = this.Charging_End_Date;
			// Each double newline becomes a space, so "a\n\nb" becomes "a b"; single newlines are
			// kept.
			this.Report.ParameterByName("应缴明细").AsString =this.Charging_Up_Money.Replace("\n\n"," ");
			this.Report.ParameterByName("本期应交").AsString = this.Charging_Up_Amount;
			this.Report.ParameterByName("上期未交").AsString = this.Last_Charging_Up_Money;
			this.Report.ParameterByName("合计应交").AsString = this.Total_Charging_Up_Amount;
			this.Report.ParameterByName("实交金额").AsString = this.Real_Charging_Up_Amount;
			this.Report.ParameterByName("备注").AsString = this.Charging_Up_Mark;
		}
		private void btnclose_Click(object sender, EventArgs e)
		{
			// The action is logged before the form closes.
			InitForm.AddLog("交账单", "关闭");
			base.Close();
		}
		private void BtnPrinte_Click(object sender, EventArgs e)
		{
			InitForm.AddLog("交账单", "打印");
			this.Report.Print(true);
		}
		private void BtnDisplay_Click(object sender, EventArgs e)
		{
			InitForm.AddLog("交账单", "打印预览");
			this.Report.PrintPreview(true);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyMS.Setting.AccountBill));
			this.axGRDisplayViewer1 = new AxgrproLib.AxGRDisplayViewer();
			this.BtnPrinte = new System.Windows.Forms.Button();
			this.BtnDisplay = new System.Windows.Forms.Button();
			this.btnclose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)this.axGRDisplayViewer1).BeginInit();
			base.SuspendLayout();
			this.axGRDisplayViewer1.Enabled = true;
			this.axGRDisplayViewer1.Location = new System.Drawing.Point(20, 5);
			this.axGRDisplayViewer1.Name = "axGRDisplayViewer1";
			this.axGRDisplayViewer1.OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("axGRDisplayViewer1.OcxState");
			this.axGRDisplayViewer1.Size = new System.Drawing.Size(760, 715);
			this.axGRDisplayViewer1.TabIndex = 5;
			this.BtnPrinte.Font = new System.Drawing.Font("微软雅黑", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.BtnPrinte.Image = PropertyMS.Properties.Resources.按钮打印;
			this.BtnPrinte.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BtnPrinte.Location = new System.Drawing.Point(626, 726);
			this.BtnPrinte.Name = "BtnPrinte";
			this.BtnPrinte.Size = new System.Drawing.Size(65, 27);
			this.BtnPrinte.TabIndex = 3;
			this.BtnPrinte.Text = "打印";
			this.BtnPrinte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BtnPrinte.UseVisualStyleBackColor = true;
			this.BtnPrinte.Click += new System.EventHandler(this.BtnPrinte_Click);
			this.BtnDisplay.Font = new System.Drawing.Font("微软雅黑", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.BtnDisplay.Image = PropertyMS.Properties.Resources.按钮打印预览;
			this.BtnDisplay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BtnDisplay.Location = new System.Drawing.Point(20, 726);
			this.BtnDisplay.Name = "BtnDisplay";
			this.BtnDisplay.Size = new System.Drawing.Size(95, 27);
			this.BtnDisplay.TabIndex = 6;
			this.BtnDisplay.Text = "打印预览";
			this.BtnDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BtnDisplay.UseVisualStyleBackColor = true;
			this.BtnDisplay.Click += new System.EventHandler(this.BtnDisplay_Click);
			this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btnclose.Image = PropertyMS.Properties.Resources.按钮关闭;
			this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnclose.Location = new System.Drawing.Point(715, 726);
			this.btnclose.Name = "btnclose";
			this.btnclose.Size = new System.Drawing.Size(65, 27);
			this.btnclose.TabIndex = 4;
			this.btnclose.Text = "关闭";
			this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnclose.UseVisualStyleBackColor = true;
			this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
			base.AcceptButton = this.BtnPrinte;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			base.ClientSize = new System.Drawing.Size(804, 763);
			base.Controls.Add(this.BtnDisplay);
			base.Controls.Add(this.axGRDisplayViewer1);
			base.Controls.Add(this.btnclose);
			base.Controls.Add(this.BtnPrinte);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "AccountBill";
			this.Text = "交账单";
			base.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
			((System.ComponentModel.ISupportInitialize)this.axGRDisplayViewer1).EndInit();
			base.ResumeLayout(false);
		}
	}
}
