/*
 * Builds one borrow summary as a form hosted inside StockBorrowReport. Its public filter fields
 * are set by the host before Show. On Load it enables buttons by permission, runs one grouped SQL
 * query into ListDT, then hands the shared Report object to GridReportHelper. The helper is given
 * two callbacks: ReportInitialize fills the header parameters and ReportList_FetchRecord copies
 * ListDT into the report. Print and export act on that same Report object.
 */
namespace PropertyMS.Setting
{
    using AxgrproLib;
    using grproLib;
    using PropertyMS.DAL;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class StockBorrowReportItem : Form
    {
        private AxGRDisplayViewer axGRDisplayViewer1;
        private Button BtnExport;
        private Button BtnPrint;
        /// <summary>
        /// Empty or "0" means all communities linked to the user; any other value is put into the
        /// SQL as a single community ID.
        /// </summary>
        public string CID = "";
        public string CName = "";
        private IContainer components = null;
        /// <summary>
        /// Null until GetData runs; GetReport reads its row count, so GetData must come first.
        /// </summary>
        private DataTable ListDT;
        /// <summary>
        /// Put into the SQL as a quoted literal and later parsed with Convert.ToDateTime, so it
        /// must be a parseable date string.
        /// </summary>
        public string EDate = "";
        private GroupBox groupBox2;
        private Label LblErrorInfo;
        /// <summary>
        /// The one report object shared by the viewer, printing and Excel export.
        /// </summary>
        private GridppReport Report = new GridppReportClass();
        private string sqlstr = "";
        public string SDate = "";
        /// <summary>
        /// Empty or "0" adds no stock condition.
        /// </summary>
        public string StockID = "";

        public StockBorrowReportItem()
        {
            this.InitializeComponent();
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("借用汇总表", "导出");
            // Exports the report as already filled for display, not a new query.
            DAL.ExcelHelper.ReportToExcel(this.Report, "借用汇总表.XLS");
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("借用汇总表", "打印");
            this.Report.PrintPreview(true);
        }

        private void CheckRole()
        {
            // Buttons start disabled and are only ever enabled here. The key is this.Name plus a
            // suffix, and Name is "StockBorrowReportItem". The suffix text must match the stored
            // permission value exactly.
            if (Main.HP.ContainsValue(this.Name + "-btnExport"))
            {
                this.BtnExport.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name + "-btnPrinte"))
            {
                this.BtnPrint.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void GetData()
        {
            this.sqlstr = "";
            // The Chinese aliases become the ListDT column names passed to the report.
            this.sqlstr = this.sqlstr + "select Stock_Name '仓库',Product_Code '产品编号',Product_Name '产品名称',Product_Model '规格型号',Product_Logo_Name '品牌',Product_Unit_Name '计量单位'";
            // AVG averages item prices per row, not weighted by amount: rows (1 at 10) and (3 at
            // 20) give 15, while money over amount is 70/4 = 17.5.
            this.sqlstr = this.sqlstr + ",SUM(Borrow_BillItem_Amount)  '借用数量',AVG(Borrow_BillItem_Price)  '借用均价',SUM(Borrow_BillItem_Money)  '借用金额'";
            // Items are left-joined to bill, stock, product, unit and brand, so item rows without
            // a match are still kept.
            this.sqlstr = this.sqlstr + " from(";
            this.sqlstr = this.sqlstr + "select * from Stock_Borrow_BillItem";
            this.sqlstr = this.sqlstr + ") as TA left join (";
            this.sqlstr = this.sqlstr + "select * from Stock_Borrow_Bill";
            this.sqlstr = this.sqlstr + ") as TB on TA.Borrow_Bill_ID = TB.Borrow_Bill_ID left join(";
            this.sqlstr = this.sqlstr + "select * from Stock_Stock";
            this.sqlstr = this.sqlstr + ") as TC on TB.Stock_ID = TC.Stock_ID left join(";
            this.sqlstr = this.sqlstr + "select * from Stock_Product";
            this.sqlstr = this.sqlstr + ") as TD on TA.Product_ID = TD.Product_ID left join(";
            this.sqlstr = this.sqlstr + "select * from Stock_Product_Unit";
            this.sqlstr = this.sqlstr + ") as TE on TD.Product_Unit_ID = TE.Product_Unit_ID left join(";
            this.sqlstr = this.sqlstr + "select * from Stock_Product_Logo";
            this.sqlstr = this.sqlstr + ") as TF on TD.Product_Logo_ID = TF.Product_Logo_ID";
            // The always-true condition lets every filter below be appended with a leading " and".
            this.sqlstr = this.sqlstr + " where 1=1";
            if ((this.CID == "") || (this.CID == "0"))
            {
                this.sqlstr = this.sqlstr + " and TB.Community_ID in (select C.Community_ID from E_Basic_Info_Community C,Rel_Basic_User_Community UC where UC.Community_ID=C.Community_ID and UC.User_ID=" + Main.UserID + ")";
            }
            else
            {
                this.sqlstr = this.sqlstr + " and TB.Community_ID=" + this.CID;
            }
            if ((this.StockID != "") && (this.StockID != "0"))
            {
                this.sqlstr = this.sqlstr + " and TB.Stock_ID=" + this.StockID;
            }
            // Both ends are inclusive.
            this.sqlstr = this.sqlstr + " and Borrow_Bill_Date>='" + this.SDate + "' and Borrow_Bill_Date<='" + this.EDate + "'";
            // Grouping keys match every non-aggregated column, giving one row per stock and
            // product.
            this.sqlstr = this.sqlstr + " group by Stock_Name, Product_Code, Product_Name, Product_Model, Product_Logo_Name, Product_Unit_Name";
            this.sqlstr = this.sqlstr + " order by Stock_Name Asc,Product_Code Asc";
            this.ListDT = DAL.SQLHelper.GetDatatable(this.sqlstr);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(BusinessReportItem));
            this.groupBox2 = new GroupBox();
            this.LblErrorInfo = new Label();
            this.axGRDisplayViewer1 = new AxGRDisplayViewer();
            this.BtnPrint = new Button();
            this.BtnExport = new Button();
            this.groupBox2.SuspendLayout();
            this.axGRDisplayViewer1.BeginInit();
            base.SuspendLayout();
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.BtnExport);
            this.groupBox2.Controls.Add(this.BtnPrint);
            this.groupBox2.Controls.Add(this.LblErrorInfo);
            this.groupBox2.Controls.Add(this.axGRDisplayViewer1);
            this.groupBox2.Location = new Point(6, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x32d, 0x1ef);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.LblErrorInfo.AutoSize = true;
            this.LblErrorInfo.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.LblErrorInfo.Location = new Point(0x90, 0x15);
            this.LblErrorInfo.Name = "LblErrorInfo";
            this.LblErrorInfo.Size = new Size(0xb1, 20);
            this.LblErrorInfo.TabIndex = 3;
            this.LblErrorInfo.Text = "没有查询到符合条件的数据";
            this.LblErrorInfo.Visible = false;
            this.axGRDisplayViewer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.axGRDisplayViewer1.Enabled = true;
            this.axGRDisplayViewer1.Location = new Point(6, 0x2b);
            this.axGRDisplayViewer1.Name = "axGRDisplayViewer1";
            this.axGRDisplayViewer1.OcxState = (AxHost.State) manager.GetObject("axGRDisplayViewer1.OcxState");
            this.axGRDisplayViewer1.Size = new Size(800, 0x1be);
            this.axGRDisplayViewer1.TabIndex = 0;
            this.BtnPrint.Enabled = false;
            this.BtnPrint.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.BtnPrint.Image = Properties.Resources.按钮打印;
            this.BtnPrint.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnPrint.Location = new Point(0x4b, 0x12);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new Size(0x41, 0x1b);
            this.BtnPrint.TabIndex = 0x70;
            this.BtnPrint.Text = "打印";
            this.BtnPrint.TextAlign = ContentAlignment.MiddleRight;
            this.BtnPrint.UseVisualStyleBackColor = true;
            this.BtnPrint.Click += new EventHandler(this.BtnPrint_Click);
            this.BtnExport.Enabled = false;
            this.BtnExport.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.BtnExport.Image = Properties.Resources.按钮导出;
            this.BtnExport.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnExport.Location = new Point(5, 0x12);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new Size(0x41, 0x1b);
            this.BtnExport.TabIndex = 0x6f;
            this.BtnExport.Text = "导出";
            this.BtnExport.TextAlign = ContentAlignment.MiddleRight;
            this.BtnExport.UseVisualStyleBackColor = true;
            this.BtnExport.Click += new EventHandler(this.BtnExport_Click);
            base.AutoScaleDimensions = new SizeF(10f, 21f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x339, 550);
            base.Controls.Add(this.groupBox2);
            this.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Margin = new Padding(4, 5, 4, 5);
            base.Name = "StockBorrowReportItem";
            this.Text = "Basic";
            base.Load += new EventHandler(this.UserInfo_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.axGRDisplayViewer1.EndInit();
            base.ResumeLayout(false);
        }

        public void Refresh_Method()
        {
        }

        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            // Loads the template and hands over both callbacks, which fill the parameters and the
            // records.
            GridReportHelper.Show(Report, axGRDisplayViewer1, "StockBorrowReportItem.grf", ReportInitialize, ReportList_FetchRecord);
            // The no-data label shows only when the query returned zero rows.
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
        }
        private void ReportInitialize()
        {
            // SDate is parsed back so the header shows the short date format.
            this.Report.ParameterByName("开始日期").AsString = Convert.ToDateTime(this.SDate).ToShortDateString();
            this.Report.ParameterByName("截止日期").AsString = Convert.ToDateTime(this.EDate).ToShortDateString();
            this.Report.ParameterByName("小区名称").AsString = this.CName;
            this.Report.ParameterByName("制表人").AsString = Main.UserName;
        }

        private void ReportList_FetchRecord()
        {
            DataTable dt = this.ListDT;
            GridReportHelper.FillRecordToReport(this.Report, dt);
        }

        private void UserInfo_Load(object sender, EventArgs e)
        {
            // Permissions are applied first, then data is fetched before the report that reads
            // ListDT.
            this.CheckRole();
            this.GetData();
            this.GetReport();
        }
    }
}
