/*
 * Two borderless forms sum stock-out and stock-in bill lines by warehouse and product over a date
 * range, and show the result in a Grid++ viewer. A caller fills the public fields CName, CID,
 * StockID, SDate and EDate before the form loads. On Load each form enables its print and export
 * buttons from Main.HP, runs one grouped SQL query into ListDT, then passes the Report object to
 * GridReportHelper.Show with callbacks that set header parameters and feed ListDT rows. Print and
 * export reuse that Report. The two classes differ only in tables, captions, template and log
 * names.
 */
using PropertyMS.DAL;
using System;
using System.Windows.Forms;
using System.Data;
using PropertyMS.Properties;
using System.Drawing;
using grproLib;

namespace PropertyMS.Setting
{
    public partial class StockOutReportItem : Form
    {
        /// <summary>
        /// Filled by GetData and read later by GetReport and by the fetch callback, so it stays
        /// null until GetData has run.
        /// </summary>
        DataTable ListDT;
        private GroupBox groupBox2;
        private AxgrproLib.AxGRDisplayViewer axGRDisplayViewer1;
        private Button BtnPrint;
        private Button BtnExport;
        private Label LblErrorInfo;
        string sqlstr = "";
        /// <summary>
        /// CID and StockID are used as filters, where "" or "0" means no specific value. SDate and
        /// EDate go into both the SQL text and the report header.
        /// </summary>
        public string CName = "";
        public string CID = "";
        public string StockID = "";
        public string SDate = "";
        public string EDate = "";
        /// <summary>
        /// One report instance per form, shared by the viewer, print preview and Excel export.
        /// </summary>
        grproLib.GridppReport Report = new grproLib.GridppReportClass();
        private System.ComponentModel.IContainer components = null;
        public StockOutReportItem()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Empty body: the report is built only once, on Load.
        /// </summary>
        public void Refresh_Method()
        {
        }
        /// <summary>
        /// The order matters: GetReport reads ListDT.Rows, so calling it before GetData would throw
        /// a NullReferenceException.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            this.CheckRole();
            this.GetData();
            this.GetReport();
        }
        //验证权限
        private void CheckRole()
        {
            // InitializeComponent sets Name to "StockOutReportItem", so the keys looked up are
            // "StockOutReportItem-btnExport" and "StockOutReportItem-btnPrinte". They must match
            // the stored values character for character.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnExport"))//导出查询
            {
                // Both buttons start disabled in InitializeComponent, so a missing permission
                // simply leaves them off. Nothing here turns them off again.
                BtnExport.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnPrinte"))//打印查询
            {
                BtnPrint.Enabled = true;
            }
        }
        private void ReportList_FetchRecord()
        {
            // Runs when the report asks for records, so it sends whatever ListDT holds at that
            // moment.
            DataTable list = this.ListDT;
            PropertyMS.DAL.GridReportHelper.FillRecordToReport((IGridppReport)this.Report, list);
        }
        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            PropertyMS.DAL.GridReportHelper.Show(Report, axGRDisplayViewer1, "StockOutReportItem.grf", ReportInitialize, ReportList_FetchRecord);
            // The empty-result label depends only on the row count, and the viewer is still shown
            // with an empty report.
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
        }
        private void ReportInitialize()
        {
            // Convert.ToDateTime throws FormatException on the default "" or on text that is not a
            // date, so callers must set both dates before Load.
            this.Report.ParameterByName("开始日期").AsString = Convert.ToDateTime(SDate).ToShortDateString();
            this.Report.ParameterByName("截止日期").AsString = Convert.ToDateTime(EDate).ToShortDateString();
            this.Report.ParameterByName("小区名称").AsString = this.CName;
            this.Report.ParameterByName("制表人").AsString = Main.UserName;
        }
        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL literal: O'Neil becomes O''Neil. A
        /// null value becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
        //获取数据
        private void GetData()
        {
            //查SQL
            sqlstr = "";
            sqlstr += "select Stock_Name '仓库',Product_Code '产品编号',Product_Name '产品名称',Product_Model '规格型号',Product_Logo_Name '品牌',Product_Unit_Name '计量单位'";
            // The average price is total amount over total quantity, so it is weighted by quantity.
            // Lines of 10 at 2.00 and 1 at 4.00 give 24/11, about 2.18.
            sqlstr += ",SUM(Out_BillItem_Count)  '出库数量',SUM(Out_BillItem_Money)/NULLIF(SUM(Out_BillItem_Count),0)  '出库均价',SUM(Out_BillItem_Money)  '出库金额'";
            // Every join is a left join. Even so, the WHERE tests on TB columns drop item lines
            // that have no matching bill, so only lines with a bill are counted.
            sqlstr += " from (";
            sqlstr += "select * from Stock_Out_BillItem";
            sqlstr += ") as TA left join(";
            sqlstr += "select * from Stock_Out_Bill";
            sqlstr += ") as TB on TA.Out_Bill_ID = TB.Out_Bill_ID left join(";
            sqlstr += "select * from Stock_Stock";
            sqlstr += ") as TC on TB.Stock_ID = TC.Stock_ID left join(";
            sqlstr += "select * from Stock_Product";
            sqlstr += ") as TD on TA.Product_ID = TD.Product_ID left join(";
            sqlstr += "select * from Stock_Product_Unit";
            sqlstr += ") as TE on TD.Product_Unit_ID = TE.Product_Unit_ID left join(";
            sqlstr += "select * from Stock_Product_Logo";
            sqlstr += ") as TF on TD.Product_Logo_ID = TF.Product_Logo_ID";
            // "where 1=1" lets each optional filter below start with " and".
            sqlstr += " where 1=1";
            //判断小区
            if (CID == "" || CID == "0")
            {
                //User中对应的小区
                sqlstr += " and TB.Community_ID in (select C.Community_ID from E_Basic_Info_Community C,Rel_Basic_User_Community UC where UC.Community_ID=C.Community_ID and UC.User_ID=" + Main.UserID + ")";
            }
            else
            {
                // A null CID fails both checks above and lands here, which becomes
                // Community_ID=''.
                sqlstr += " and TB.Community_ID='" + SqlText(CID) + "'";
            }
            //判断仓库
            if (StockID != "" && StockID != "0")
            {
                // With StockID "" or "0" no warehouse filter is added, so all warehouses in the
                // chosen communities are included.
                sqlstr += " and TB.Stock_ID='" + SqlText(StockID) + "'";
            }
            // Both ends are inclusive, and the values are compared exactly as the caller's strings
            // were written.
            sqlstr += " and Out_Bill_Date>='" + SqlText(SDate) + "' and Out_Bill_Date<='" + SqlText(EDate) + "'";
            // Lines are grouped by descriptive fields rather than Product_ID, so two products with
            // the same name, code, model, brand and unit are merged into one row.
            sqlstr += " group by Stock_Name, Product_Code, Product_Name, Product_Model, Product_Logo_Name, Product_Unit_Name";
            sqlstr += " order by Stock_Name Asc,Product_Code Asc";
            // Replaces ListDT on every call.
            ListDT = PropertyMS.DAL.SQLHelper.GetDatatable(sqlstr);
        }
        //打印
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // The log entry is written before the preview opens, even if the user then cancels.
            InitForm.AddLog("出库汇总表", "打印");
            ((IGridppReport)this.Report).PrintPreview(true);
        }
        //导出
        private void BtnExport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("出库汇总表", "导出");
            // Exports the Report object as already filled, not a new query.
            ExcelHelper.ReportToExcel(this.Report, "出库汇总表.XLS");
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The Name set here, "StockOutReportItem", is the prefix CheckRole uses for its permission
        /// keys.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusinessReportItem));
            this.groupBox2 = new GroupBox();
            this.LblErrorInfo = new Label();
            this.axGRDisplayViewer1 = new AxgrproLib.AxGRDisplayViewer();
            this.BtnPrint = new Button();
            this.BtnExport = new Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.BtnExport);
            this.groupBox2.Controls.Add(this.BtnPrint);
            this.groupBox2.Controls.Add(this.LblErrorInfo);
            this.groupBox2.Controls.Add(this.axGRDisplayViewer1);
            this.groupBox2.Location = new Point(6, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(813, 495);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // LblErrorInfo
            // 
            this.LblErrorInfo.AutoSize = true;
            this.LblErrorInfo.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LblErrorInfo.Location = new Point(144, 21);
            this.LblErrorInfo.Name = "LblErrorInfo";
            this.LblErrorInfo.Size = new Size(177, 20);
            this.LblErrorInfo.TabIndex = 3;
            this.LblErrorInfo.Text = "没有查询到符合条件的数据";
            this.LblErrorInfo.Visible = false;
            // 
            // axGRDisplayViewer1
            // 
            this.axGRDisplayViewer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.axGRDisplayViewer1.Enabled = true;
            this.axGRDisplayViewer1.Location = new Point(6, 43);
            this.axGRDisplayViewer1.Name = "axGRDisplayViewer1";
            this.axGRDisplayViewer1.OcxState = ((AxHost.State)(resources.GetObject("axGRDisplayViewer1.OcxState")));
            this.axGRDisplayViewer1.Size = new Size(800, 446);
            this.axGRDisplayViewer1.TabIndex = 0;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Enabled = false;
            this.BtnPrint.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnPrint.Image = Resources.按钮打印;
            this.BtnPrint.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnPrint.Location = new Point(75, 18);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new Size(65, 27);
            this.BtnPrint.TabIndex = 112;
            this.BtnPrint.Text = "打印";
            this.BtnPrint.TextAlign = ContentAlignment.MiddleRight;
            this.BtnPrint.UseVisualStyleBackColor = true;
            this.BtnPrint.Click += new EventHandler(this.BtnPrint_Click);
            // 
            // BtnExport
            // 
            this.BtnExport.Enabled = false;
            this.BtnExport.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnExport.Image = Resources.按钮导出;
            this.BtnExport.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnExport.Location = new Point(5, 18);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new Size(65, 27);
            this.BtnExport.TabIndex = 111;
            this.BtnExport.Text = "导出";
            this.BtnExport.TextAlign = ContentAlignment.MiddleRight;
            this.BtnExport.UseVisualStyleBackColor = true;
            this.BtnExport.Click += new EventHandler(this.BtnExport_Click);
            // 
            // StockOutReportItem
            // 
            this.AutoScaleDimensions = new SizeF(10F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(825, 550);
            this.Controls.Add(this.groupBox2);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "StockOutReportItem";
            this.Text = "Basic";
            this.Load += new EventHandler(this.UserInfo_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).EndInit();
            this.ResumeLayout(false);
        }
    }
    public partial class StockInReportItem : Form
    {
        /// <summary>
        /// Each field has the same role as in StockOutReportItem. Here the query reads the stock-in
        /// tables instead.
        /// </summary>
        DataTable ListDT;
        private GroupBox groupBox2;
        private AxgrproLib.AxGRDisplayViewer axGRDisplayViewer1;
        private Button BtnPrint;
        private Button BtnExport;
        private Label LblErrorInfo;
        string sqlstr = "";
        public string CName = "";
        public string CID = "";
        public string StockID = "";
        public string SDate = "";
        public string EDate = "";
        grproLib.GridppReport Report = new grproLib.GridppReportClass();
        private System.ComponentModel.IContainer components = null;
        public StockInReportItem()
        {
            InitializeComponent();
        }
        public void Refresh_Method()
        {
        }
        private void UserInfo_Load(object sender, EventArgs e)
        {
            this.CheckRole();
            // GetData must run before GetReport, for the same reason as in the stock-out form.
            this.GetData();
            this.GetReport();
        }
        //验证权限
        private void CheckRole()
        {
            // Same key lookup as the issue report, with this form's own Name "StockInReportItem".
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnExport"))//导出查询
            {
                BtnExport.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnPrinte"))//打印查询
            {
                BtnPrint.Enabled = true;
            }
        }
        private void ReportList_FetchRecord()
        {
            DataTable list = this.ListDT;
            // Callback from the report engine that sends the current ListDT rows.
            PropertyMS.DAL.GridReportHelper.FillRecordToReport((IGridppReport)this.Report, list);
        }
        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            // This form uses its own template file. Its column captions must match the aliases
            // selected in GetData.
            PropertyMS.DAL.GridReportHelper.Show(Report, axGRDisplayViewer1, "StockInReportItem.grf", ReportInitialize, ReportList_FetchRecord);
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
        }
        private void ReportInitialize()
        {
            // Throws FormatException when SDate or EDate is still the default "".
            this.Report.ParameterByName("开始日期").AsString = Convert.ToDateTime(SDate).ToShortDateString();
            this.Report.ParameterByName("截止日期").AsString = Convert.ToDateTime(EDate).ToShortDateString();
            this.Report.ParameterByName("小区名称").AsString = this.CName;
            this.Report.ParameterByName("制表人").AsString = Main.UserName;
        }
        private static string SqlText(string value)
        {
            // Example: a value of A'B becomes A''B inside the literal. A null value becomes an
            // empty string.
            return (value ?? "").Replace("'", "''");
        }
        //获取数据
        private void GetData()
        {
            //查SQL
            sqlstr = "";
            sqlstr += "select Stock_Name '仓库',Product_Code '产品编号',Product_Name '产品名称',Product_Model '规格型号',Product_Logo_Name '品牌',Product_Unit_Name '计量单位'";
            // Same weighted average as the issue report: lines of 10 at 2.00 and 1 at 4.00 give
            // 24/11, not 3.00.
            sqlstr += ",SUM(In_BillItem_Count)  '入库数量',SUM(In_BillItem_Money)/NULLIF(SUM(In_BillItem_Count),0)  '入库均价',SUM(In_BillItem_Money)  '入库金额'";
            sqlstr += " from (";
            sqlstr += "select * from Stock_In_BillItem";
            sqlstr += ") as TA left join(";
            sqlstr += "select * from Stock_In_Bill";
            sqlstr += ") as TB on TA.In_Bill_ID = TB.In_Bill_ID left join(";
            sqlstr += "select * from Stock_Stock";
            sqlstr += ") as TC on TB.Stock_ID = TC.Stock_ID left join(";
            sqlstr += "select * from Stock_Product";
            sqlstr += ") as TD on TA.Product_ID = TD.Product_ID left join(";
            sqlstr += "select * from Stock_Product_Unit";
            sqlstr += ") as TE on TD.Product_Unit_ID = TE.Product_Unit_ID left join(";
            sqlstr += "select * from Stock_Product_Logo";
            sqlstr += ") as TF on TD.Product_Logo_ID = TF.Product_Logo_ID";
            // The stock-in bill is joined through TB, so the community and warehouse filters below
            // apply to In_Bill columns.
            sqlstr += " where 1=1";
            //判断小区
            if (CID == "" || CID == "0")
            {
                //User中对应的小区
                sqlstr += " and TB.Community_ID in (select C.Community_ID from E_Basic_Info_Community C,Rel_Basic_User_Community UC where UC.Community_ID=C.Community_ID and UC.User_ID=" + Main.UserID + ")";
            }
            else
            {
                // A null CID fails both checks above and ends up here as Community_ID=''.
                sqlstr += " and TB.Community_ID='" + SqlText(CID) + "'";
            }
            //判断仓库
            if (StockID != "" && StockID != "0")
            {
                sqlstr += " and TB.Stock_ID='" + SqlText(StockID) + "'";
            }
            // Inclusive range on In_Bill_Date, using the caller's strings as written.
            sqlstr += " and In_Bill_Date>='" + SqlText(SDate) + "' and In_Bill_Date<='" + SqlText(EDate) + "'";
            sqlstr += " group by Stock_Name, Product_Code, Product_Name, Product_Model, Product_Logo_Name, Product_Unit_Name";
            sqlstr += " order by Stock_Name Asc,Product_Code Asc";
            // A failed query is not caught here, so any error reaches the Load handler.
            ListDT = PropertyMS.DAL.SQLHelper.GetDatatable(sqlstr);
        }
        //打印
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // Writes the stock-in log entry, then opens a preview of the same Report.
            InitForm.AddLog("入库汇总表", "打印");
            ((IGridppReport)this.Report).PrintPreview(true);
        }
        //导出
        private void BtnExport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("入库汇总表", "导出");
            // Saves the filled Report under the stock-in file name.
            ExcelHelper.ReportToExcel(this.Report, "入库汇总表.XLS");
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets Name to "StockInReportItem", which is the prefix for CheckRole's keys, and hooks
        /// UserInfo_Load to Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusinessReportItem));
            this.groupBox2 = new GroupBox();
            this.LblErrorInfo = new Label();
            this.axGRDisplayViewer1 = new AxgrproLib.AxGRDisplayViewer();
            this.BtnPrint = new Button();
            this.BtnExport = new Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.BtnExport);
            this.groupBox2.Controls.Add(this.BtnPrint);
            this.groupBox2.Controls.Add(this.LblErrorInfo);
            this.groupBox2.Controls.Add(this.axGRDisplayViewer1);
            this.groupBox2.Location = new Point(6, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(813, 495);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // LblErrorInfo
            // 
            this.LblErrorInfo.AutoSize = true;
            this.LblErrorInfo.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LblErrorInfo.Location = new Point(144, 21);
            this.LblErrorInfo.Name = "LblErrorInfo";
            this.LblErrorInfo.Size = new Size(177, 20);
            this.LblErrorInfo.TabIndex = 3;
            this.LblErrorInfo.Text = "没有查询到符合条件的数据";
            this.LblErrorInfo.Visible = false;
            // 
            // axGRDisplayViewer1
            // 
            this.axGRDisplayViewer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.axGRDisplayViewer1.Enabled = true;
            this.axGRDisplayViewer1.Location = new Point(6, 43);
            this.axGRDisplayViewer1.Name = "axGRDisplayViewer1";
            this.axGRDisplayViewer1.OcxState = ((AxHost.State)(resources.GetObject("axGRDisplayViewer1.OcxState")));
            this.axGRDisplayViewer1.Size = new Size(800, 446);
            this.axGRDisplayViewer1.TabIndex = 0;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Enabled = false;
            this.BtnPrint.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnPrint.Image = Resources.按钮打印;
            this.BtnPrint.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnPrint.Location = new Point(75, 18);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new Size(65, 27);
            this.BtnPrint.TabIndex = 112;
            this.BtnPrint.Text = "打印";
            this.BtnPrint.TextAlign = ContentAlignment.MiddleRight;
            this.BtnPrint.UseVisualStyleBackColor = true;
            this.BtnPrint.Click += new EventHandler(this.BtnPrint_Click);
            // 
            // BtnExport
            // 
            this.BtnExport.Enabled = false;
            this.BtnExport.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnExport.Image = Resources.按钮导出;
            this.BtnExport.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnExport.Location = new Point(5, 18);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new Size(65, 27);
            this.BtnExport.TabIndex = 111;
            this.BtnExport.Text = "导出";
            this.BtnExport.TextAlign = ContentAlignment.MiddleRight;
            this.BtnExport.UseVisualStyleBackColor = true;
            this.BtnExport.Click += new EventHandler(this.BtnExport_Click);
            // 
            // StockInReportItem
            // 
            this.AutoScaleDimensions = new SizeF(10F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(825, 550);
            this.Controls.Add(this.groupBox2);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "StockInReportItem";
            this.Text = "Basic";
            this.Load += new EventHandler(this.UserInfo_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
