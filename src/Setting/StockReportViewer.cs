/*
 * Base form for the stock reports. A subclass supplies a title and a SQL query, and the caller
 * fills the public filter fields. On Load the form checks permissions, runs the query into ListDT,
 * then shows a Grid++ template named after the concrete class. Before the query runs, its
 * community placeholder is replaced by either the user's communities or a single community. Print
 * and export both log the action and act on the same Report object that the viewer displays. The
 * filters are read only once, during Load, so they must be set before the form is shown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using AxgrproLib;
using grproLib;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 仓存报表窗体（同 StockBorrowReportItem）：按 CID/StockID/SDate/EDate 取 ListDT，载入模板 Report\&lt;类名&gt;.grf，
    /// 参数 开始日期/截止日期/小区名称/制表人，记录来自 ListDT；打印预览与导出（权限 "&lt;类名&gt;-btnPrinte/-btnExport"）。
    /// 子类给出 ReportTitle 与 DataSql（可用 @SDate、@EDate、@StockID，小区条件写 {Community}，替换为 "in (用户的小区)" 或 "=@CID"）。
    /// </summary>
    public abstract class StockReportViewer : Form
    {
        public string CID = "";
        public string CName = "";
        public string StockID = "";
        /// <summary>
        /// SDate and EDate must be date strings that DateTime.Parse can read with the invariant
        /// culture, or GetData throws while the form loads.
        /// </summary>
        public string SDate = "";
        public string EDate = "";
        protected string ReportTitle = "";
        protected string DataSql = "";
        /// <summary>
        /// Filled once by GetData. FetchRecord copies it into the report, and GetReport uses it to
        /// decide whether the no-data notice is shown.
        /// </summary>
        protected DataTable ListDT;
        protected GridppReport Report = new GridppReportClass();
        protected AxGRDisplayViewer axGRDisplayViewer1;
        protected Button BtnPrint, BtnExport;
        protected Label LblErrorInfo;

        protected StockReportViewer()
        {
            GroupBox groupBox2 = new GroupBox { Dock = DockStyle.Fill };
            axGRDisplayViewer1 = new AxGRDisplayViewer { Name = "axGRDisplayViewer1", Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, Location = new Point(6, 55), Size = new Size(800, 450) };
            BtnPrint = new Button { Name = "BtnPrint", Text = "打印", Location = new Point(6, 15), Size = new Size(75, 32), Enabled = false };
            BtnExport = new Button { Name = "BtnExport", Text = "导出", Location = new Point(90, 15), Size = new Size(75, 32), Enabled = false };
            LblErrorInfo = new Label { Name = "LblErrorInfo", Text = "没有查询到符合条件的数据", Location = new Point(180, 22), AutoSize = true, ForeColor = Color.Red, Visible = false };
            groupBox2.Controls.AddRange(new Control[] { axGRDisplayViewer1, BtnPrint, BtnExport, LblErrorInfo });
            Controls.Add(groupBox2);
            BackColor = Color.White;
            Font = new Font("微软雅黑", 9F);
            FormBorderStyle = FormBorderStyle.None;
            ClientSize = new Size(815, 515);
            BtnPrint.Click += (s, e) => { InitForm.AddLog(ReportTitle, "打印"); Report.PrintPreview(true); };
            BtnExport.Click += (s, e) => { InitForm.AddLog(ReportTitle, "导出"); ExcelHelper.ReportToExcel(Report, ReportTitle + ".XLS"); };
            Load += UserInfo_Load;
        }

        private void UserInfo_Load(object sender, EventArgs e)
        {
            // Name is set to the concrete class name first because CheckRole builds its permission
            // keys from it, for example StockReturnReportItem-btnExport. GetData must run before
            // GetReport, which reads ListDT.Rows.
            Name = GetType().Name;
            CheckRole();
            GetData();
            GetReport();
        }

        private void CheckRole()
        {
            BtnExport.Enabled = Main.HP.ContainsValue(Name + "-btnExport");
            BtnPrint.Enabled = Main.HP.ContainsValue(Name + "-btnPrinte");
        }

        private void GetData()
        {
            // Example: CID "3" gives TB.Community_ID=@CID with @CID set to 3. CID "" or "0" gives
            // an in-subquery over the user's Rel_Basic_User_Community rows, and @CID is then 0 and
            // unused.
            string community = (CID == "" || CID == "0")
                ? " in (select UC.Community_ID from Rel_Basic_User_Community UC where UC.User_ID=@UserID)"
                : "=@CID";
            ListDT = SQLHelper.GetDatatable(DataSql.Replace("{Community}", community),
                new SqlParameter("@UserID", Main.UserID), new SqlParameter("@CID", CID == "" ? 0 : Convert.ToInt32(CID)),
                new SqlParameter("@StockID", StockID == "" ? 0 : Convert.ToInt32(StockID)),
                new SqlParameter("@SDate", DateTime.Parse(SDate, CultureInfo.InvariantCulture)),
                new SqlParameter("@EDate", DateTime.Parse(EDate, CultureInfo.InvariantCulture)));
        }

        private void GetReport()
        {
            // An empty result still shows the template with its header parameters; only the red
            // notice is switched on.
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
            GridReportHelper.Show(Report, axGRDisplayViewer1, GetType().Name + ".grf", ReportInitialize, ReportList_FetchRecord);
        }

        private void ReportInitialize()
        {
            Report.ParameterByName("开始日期").AsString = Convert.ToDateTime(SDate).ToShortDateString();
            Report.ParameterByName("截止日期").AsString = Convert.ToDateTime(EDate).ToShortDateString();
            Report.ParameterByName("小区名称").AsString = CName;
            Report.ParameterByName("制表人").AsString = Main.UserName;
        }

        private void ReportList_FetchRecord()
        {
            GridReportHelper.FillRecordToReport(Report, ListDT);
        }
    }
}
