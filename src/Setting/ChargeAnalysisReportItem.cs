/*
 * Builds a collection-rate report for one community, grouped by charge divide, using filter values
 * the caller writes into the public fields before the form loads. On Load, CheckRole turns on the
 * print and export buttons from the permission set. GetDataFee then builds one SQL query and runs
 * it into ListDT. GetReport hands the Grid++ report to the viewer, with callbacks that set the
 * header parameters and copy ListDT into the report. ListDT and Report are shared by the fetch
 * callback, the no-data label, printing and exporting, so the query must run before the report is
 * shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using grproLib;
using PropertyMS.DAL;
using PropertyMS.Properties;

namespace PropertyMS.Setting
{
    public partial class ChargeAnalysisReportItem : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds only the query built most recently; each builder resets it before appending.
        /// </summary>
        private string sqlstr = "";
        /// <summary>
        /// Rows from the last query. It stays null until GetDataFee or GetDataFloor runs, and
        /// GetReport reads its row count.
        /// </summary>
        private DataTable ListDT;
        private System.Windows.Forms.GroupBox groupBox2;
        private AxgrproLib.AxGRDisplayViewer axGRDisplayViewer1;
        private System.Windows.Forms.Button BtnPrint;
        private System.Windows.Forms.Button BtnExport;
        private System.Windows.Forms.Label LblErrorInfo;
        /// <summary>
        /// Community name, shown in the report header and used in GetDataFloor as a quoted name
        /// filter.
        /// </summary>
        public string CName = "";
        /// <summary>
        /// Appended unquoted after "Community_ID=" with no empty check, so it must hold numeric
        /// text or the query is malformed.
        /// </summary>
        public string CID = "";
        /// <summary>
        /// This field, like ChargeID, FloorID, UserID and ReceiveTypeID, is pasted straight after
        /// "in". A non-empty value must therefore already be a parenthesised list such as "(1,2)".
        /// An empty value skips that filter.
        /// </summary>
        public string ChargeDivideID = "";
        public string ChargeID = "";
        public string FloorID = "";
        public string RoomID = "";
        public string ChargeRecordID = "";
        public string AccountStatusID = "-1";
        public string BillStatusID = "-1";
        public string DepositStatusID = "-1";
        public string UserID = "";
        public string ReceiveTypeID = "";
        /// <summary>
        /// "-1" means no account-type filter; any other value is compared with one character of the
        /// charge record number.
        /// </summary>
        public string AccountTypeID = "-1";
        /// <summary>
        /// In GetDataFee these bound the charge record date of settled fees; in GetDataFloor they
        /// are converted into account-month bounds. An empty value turns off that bound.
        /// </summary>
        public string SDate = "";
        public string EDate = "";
        /// <summary>
        /// Required month bounds. Both fee subqueries use them to filter account months, and
        /// ReportInitialize parses them with Convert.ToDateTime, so an empty value throws.
        /// </summary>
        public string SMonth = "";
        public string EMonth = "";

        /// <summary>
        /// One report instance serves the viewer, both callbacks, print preview and Excel export.
        /// </summary>
        grproLib.GridppReport Report = new grproLib.GridppReport();
        private System.ComponentModel.IContainer components = null;
        #region 构造函数
        public ChargeAnalysisReportItem()
        {
            InitializeComponent();
        }
        #endregion
        public void Refresh_Method()
        {

        }
        /// <summary>
        /// The order matters: GetDataFee must fill ListDT before GetReport reads ListDT.Rows, which
        /// fails while ListDT is null.
        /// </summary>
        private void UserInfo_Load(object sender, System.EventArgs e)
        {
            CheckRole();
            GetDataFee();
            GetReport();
        }
        /// <summary>
        /// 权限验证
        /// </summary>
        private void CheckRole()
        {
            // Both buttons start disabled in the designer. They are enabled here only when the
            // permission values contain this form's name joined with the suffix exactly as
            // written.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnExport"))
            {
                BtnExport.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnPrinte"))
            {
                BtnPrint.Enabled = true;
            }
        }
        /// <summary>
        /// The report engine calls this when it needs records; it copies the rows already loaded in
        /// ListDT instead of querying again.
        /// </summary>
        private void ReportList_FetchRecord()
        {
            DataTable objDT = ListDT;

            GridReportHelper.FillRecordToReport(Report, objDT);
        }
        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            GridReportHelper.Show(Report, axGRDisplayViewer1, "ChargeAnalysisReportItem.grf", ReportInitialize, ReportList_FetchRecord);
            // Shows the no-data label when the query returned zero rows.
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
        }
        /// <summary>
        /// 报表初始化
        /// </summary>
        private void ReportInitialize()
        {
            // Formats the header as year-month without zero padding, so a March start month shows
            // its month part as "3", not "03".
            Report.ParameterByName("开始日期").AsString = Convert.ToDateTime(SMonth).Year.ToString() + "-" + Convert.ToDateTime(SMonth).Month.ToString();
            Report.ParameterByName("截止日期").AsString = Convert.ToDateTime(EMonth).Year.ToString() + "-" + Convert.ToDateTime(EMonth).Month.ToString();
            Report.ParameterByName("小区名称").AsString = CName;
            Report.ParameterByName("制表人").AsString = Main.UserName;
        }
        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal: a'b becomes a''b.
        /// Null is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Builds two grouped subqueries per charge divide. TTA holds every non-void receivable in
        /// the month range. TTB holds only settled rows (Receive_Fee_Status = 1) that also pass the
        /// payment filters. TTB is left joined onto TTA, so a divide with nothing settled still
        /// appears with 0 settled.
        /// </summary>
        private void GetDataFee()
        {
            sqlstr = "";
            // Unpaid equals receivable minus settled. For example, 1000 receivable and 800 settled
            // give 200 unpaid and a rate of 0.8.
            sqlstr += "select TTA.Charging_Divide_ID,TTA.费用项目,ISNULL(TTA.应收汇总,0) 应收汇总,ISNULL(TTB.结算金额,0) 结算金额";
            sqlstr += ",ISNULL(TTA.应收汇总, 0) - ISNULL(TTB.结算金额, 0) 未收金额";
            // NULLIF turns a zero receivable into NULL, so the rate becomes NULL instead of
            // raising a divide-by-zero error.
            sqlstr += ",ISNULL(TTB.结算金额, 0) / NULLIF(ISNULL(TTA.应收汇总, 0), 0) '收费率'";
            sqlstr += ",ISNULL(优惠金额, 0) 优惠金额";
            sqlstr += " from (";
            sqlstr += "select TC.Charging_Divide_ID, Charging_Divide_Name '费用项目', ISNULL(SUM(Fee_Receivable), 0) as '应收汇总'";
            sqlstr += " from(";
            // Appending "-01" to Account_Month makes the first day of that month, so whole months
            // are compared against SMonth and EMonth.
            sqlstr += "select * from E_Fee_Accounts_Receivable where Receive_Fee_Void=0";
            sqlstr += " and Community_ID=" + CID;
            sqlstr += " and CONVERT(datetime, Account_Month + '-01', 101) >= '" + SqlText(SMonth) + "'";
            sqlstr += " and CONVERT(datetime, Account_Month + '-01', 101) <= '" + SqlText(EMonth) + "'";
            if (ChargeID != "")
            {
                sqlstr += " and Charging_Item_ID in " + ChargeID + "";
            }
            if (RoomID != "")
            {
                sqlstr += " and Room_ID =" + RoomID + "";
            }
            // When Main.DepositTag is 0, only rows with deposit type 1 are counted. The settled
            // subquery repeats this condition so both sides cover the same rows.
            if (Main.DepositTag == 0)
            {
                sqlstr += " and Receive_Fee_DepositType=1";
            }
            sqlstr += ") as TA left join(";
            sqlstr += "select * from E_Fee_Charge_Record";
            sqlstr += ") as TB on TA.Charge_Record_ID = TB.Charge_Record_ID left join(";
            sqlstr += "select * from E_Basic_Charging_Item";
            sqlstr += ") as TC on TA.Charging_Item_ID = TC.Charging_Item_ID left join(";
            sqlstr += "select * from E_Basic_Charging_Divide";
            sqlstr += ") as TD on TC.Charging_Divide_ID = TD.Charging_Divide_ID left join (";
            sqlstr += "select * from E_Basic_Info_Room";
            sqlstr += ") as TE on TA.Room_ID = TE.Room_ID left join (";
            sqlstr += "select * from E_Basic_Info_Unit";
            sqlstr += ") as TF on TE.Unit_ID = TF.Unit_ID left join(";
            sqlstr += "select * from E_Basic_Info_Floor";
            sqlstr += ") as TG on TF.Floor_ID = TG.Floor_ID";
            // "1=1" lets every optional filter below begin with " and", whether or not an earlier
            // filter was added.
            sqlstr += " where 1=1";
            if (ChargeDivideID != "")
            {
                sqlstr += " and TC.Charging_Divide_ID in " + ChargeDivideID + "";
            }
            if (FloorID != "")
            {
                sqlstr += " and TF.Floor_ID in " + FloorID + "";
            }
            sqlstr += " group by TC.Charging_Divide_ID, Charging_Divide_Name";
            sqlstr += ") as TTA left join (";
            // The settled amount sums Fee_Receivable over settled rows. The discount is that
            // receivable total minus their Fee_Amount total.
            sqlstr += "select TC.Charging_Divide_ID, Charging_Divide_Name '费用项目', ISNULL(SUM(Fee_Receivable), 0) as '结算金额', SUM(Fee_Receivable) - SUM(Fee_Amount) as '优惠金额'";
            sqlstr += " from(";
            sqlstr += "select * from E_Fee_Accounts_Receivable where Receive_Fee_Status = 1 and Receive_Fee_Void = 0";
            sqlstr += " and Community_ID=" + CID;
            sqlstr += " and CONVERT(datetime, Account_Month + '-01', 101) >= '" + SqlText(SMonth) + "'";
            sqlstr += " and CONVERT(datetime, Account_Month + '-01', 101) <= '" + SqlText(EMonth) + "'";
            if (ChargeID != "")
            {
                sqlstr += " and Charging_Item_ID in " + ChargeID + "";
            }
            if (RoomID != "")
            {
                sqlstr += " and Room_ID =" + RoomID + "";
            }
            if (Main.DepositTag == 0)
            {
                sqlstr += " and Receive_Fee_DepositType=1";
            }
            sqlstr += ") as TA left join(";
            sqlstr += "select * from E_Fee_Charge_Record";
            sqlstr += ") as TB on TA.Charge_Record_ID = TB.Charge_Record_ID left join(";
            sqlstr += "select * from E_Basic_Charging_Item";
            sqlstr += ") as TC on TA.Charging_Item_ID = TC.Charging_Item_ID left join(";
            sqlstr += "select * from E_Basic_Charging_Divide";
            sqlstr += ") as TD on TC.Charging_Divide_ID = TD.Charging_Divide_ID left join (";
            sqlstr += "select * from E_Basic_Info_Room";
            sqlstr += ") as TE on TA.Room_ID = TE.Room_ID left join (";
            sqlstr += "select * from E_Basic_Info_Unit";
            sqlstr += ") as TF on TE.Unit_ID = TF.Unit_ID left join(";
            sqlstr += "select * from E_Basic_Info_Floor";
            sqlstr += ") as TG on TF.Floor_ID = TG.Floor_ID";
            sqlstr += " where 1=1";
            // The date, user, receive-type and account-type filters apply only to this settled
            // side. They narrow the settled amount and the rate but never the receivable total.
            if (SDate != "")
            {
                sqlstr += " and Charge_Record_Date >= '" + SqlText(SDate) + "'";
            }
            if (EDate != "")
            {
                sqlstr += " and Charge_Record_Date <= '" + SqlText(EDate) + "'";
            }
            if (ChargeDivideID != "")
            {
                sqlstr += " and TC.Charging_Divide_ID in " + ChargeDivideID + "";
            }
            if (FloorID != "")
            {
                sqlstr += " and TF.Floor_ID in " + FloorID + "";
            }
            if (UserID != "")
            {
                sqlstr += " and Charge_Record_User in " + UserID + "";
            }
            if (ReceiveTypeID != "")
            {
                // A record matches if either of its two receive-money columns is in the list.
                sqlstr += " and (ReceiveMoney1_ID in " + ReceiveTypeID + " or ReceiveMoney2_ID in " + ReceiveTypeID + ")";
            }
            if (AccountTypeID != "-1")
            {
                // SUBSTRING counts from 1, so this compares the 13th character of the charge
                // record number with AccountTypeID.
                sqlstr += " and SUBSTRING(Charge_Record_No,13,1)='" + SqlText(AccountTypeID) + "'";
            }
            sqlstr += " group by TC.Charging_Divide_ID, Charging_Divide_Name";
            sqlstr += ") as TTB on TTA.Charging_Divide_ID = TTB.Charging_Divide_ID";

            ListDT = SQLHelper.GetDatatable(sqlstr);
        }
        /// <summary>
        /// Builds a per-floor, per-charge-divide variant. TA lists every floor of the matching
        /// community. TB sums receivables and TC sums settled receivables, both by floor and
        /// divide, and both are joined back by floor and divide name.
        /// </summary>
        private void GetDataFloor()
        {
            sqlstr = "select TA.Floor_Ord,TA.楼座,TB.收费项目,ISNULL(TB.应收金额,0) 应收金额,ISNULL(TC.已收金额,0) 已收金额,ISNULL(TB.应收金额,0)-ISNULL(TC.已收金额,0) '未收金额',ISNULL(TC.已收金额/ISNULL(TB.应收金额,0),0) '收费率' from (select Floor_Ord,CM.Community_Name,Floor_Name '楼座' from E_Basic_Info_Floor FL,E_Basic_Info_Community CM where FL.Community_ID=CM.Community_ID ";
            if (CName != "")
            {
                sqlstr += " and Community_Name ='" + SqlText(CName) + "'";
            }
            sqlstr += ") as TA left join (select FL.Floor_Ord,FL.Floor_Name '楼座',CD.Charging_Divide_Name '收费项目',SUM(Fee_Receivable) '应收金额' from E_Fee_Accounts_Receivable RC,E_Basic_Info_Room RM,E_Basic_Charging_Item CI,E_Basic_Charging_Divide CD,E_Basic_Info_Floor FL,E_Basic_Info_Community CM where RC.Room_ID=RM.Room_ID and RC.Charging_Item_ID=CI.Charging_Item_ID and CD.Charging_Divide_ID=CI.Charging_Divide_ID and RM.Floor_ID=FL.Floor_ID and RC.Community_ID=CM.Community_ID and Receive_Fee_Void=0";
            if (SDate != "")
            {
                // SDate and EDate are parsed with Convert.ToDateTime and formatted by InitForm
                // before being compared with the account month. Here they bound account months,
                // not charge record dates.
                sqlstr += " and CONVERT(datetime,RC.Account_Month+'-01',101) >= '" + InitForm.FormatSMonthStr(Convert.ToDateTime(SDate)) + "'";
            }
            if (EDate != "")
            {
                sqlstr += " and CONVERT(datetime,RC.Account_Month+'-01',101) <= '" + InitForm.FormatEMonthStr(Convert.ToDateTime(EDate)) + "'";
            }
            if (CName != "")
            {
                sqlstr += " and CM.Community_Name='" + SqlText(CName) + "'";
            }
            if (Main.DepositTag == 0)
            {
                sqlstr += " and RC.Receive_Fee_DepositType=1";
            }
            sqlstr += " group by FL.Floor_Ord,FL.Floor_Name,CD.Charging_Divide_Name) as TB on TA.Floor_Ord=TB.Floor_Ord and TA.楼座=TB.楼座 left join (select FL.Floor_Ord,FL.Floor_Name '楼座',CD.Charging_Divide_Name '收费项目',SUM(Fee_Receivable) '已收金额' from E_Fee_Accounts_Receivable RC,E_Basic_Info_Room RM,E_Basic_Charging_Item CI,E_Basic_Charging_Divide CD,E_Basic_Info_Floor FL,E_Basic_Info_Community CM where RC.Room_ID=RM.Room_ID and RC.Charging_Item_ID=CI.Charging_Item_ID and CD.Charging_Divide_ID=CI.Charging_Divide_ID and RM.Floor_ID=FL.Floor_ID and RC.Community_ID=CM.Community_ID and Receive_Fee_Void=0 and Receive_Fee_Status=1";
            if (SDate != "")
            {
                sqlstr += " and CONVERT(datetime,RC.Account_Month+'-01',101) >= '" + InitForm.FormatSMonthStr(Convert.ToDateTime(SDate)) + "'";
            }
            if (EDate != "")
            {
                sqlstr += " and CONVERT(datetime,RC.Account_Month+'-01',101) <= '" + InitForm.FormatEMonthStr(Convert.ToDateTime(EDate)) + "'";
            }
            if (CName != "")
            {
                sqlstr += " and CM.Community_Name='" + SqlText(CName) + "'";
            }
            if (Main.DepositTag == 0)
            {
                sqlstr += " and RC.Receive_Fee_DepositType=1";
            }
            // The final filter on TB.收费项目 drops floors with no receivable row, because a NULL
            // divide name fails the comparison. Rows are ordered by Floor_Ord.
            sqlstr += " group by FL.Floor_Ord,FL.Floor_Name,CD.Charging_Divide_Name) as TC on TB.楼座=TC.楼座 and TB.收费项目=TC.收费项目 where TB.收费项目<>'' order by TA.Floor_Ord ASC";
            ListDT = SQLHelper.GetDatatable(sqlstr);
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // Writes an operation log entry before opening the print preview.
            InitForm.AddLog("收费率分析表", "打印");
            Report.PrintPreview(true);
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收费率分析表", "导出");
            // Writes the log entry, then passes the current report and the file name to
            // ExcelHelper.
            ExcelHelper.ReportToExcel(Report, "收费率分析表.XLS");
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChargeAnalysisReportItem));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.LblErrorInfo = new System.Windows.Forms.Label();
            this.axGRDisplayViewer1 = new AxgrproLib.AxGRDisplayViewer();
            this.BtnPrint = new System.Windows.Forms.Button();
            this.BtnExport = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.BtnExport);
            this.groupBox2.Controls.Add(this.BtnPrint);
            this.groupBox2.Controls.Add(this.LblErrorInfo);
            this.groupBox2.Controls.Add(this.axGRDisplayViewer1);
            this.groupBox2.Location = new System.Drawing.Point(6, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(813, 495);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // LblErrorInfo
            // 
            this.LblErrorInfo.AutoSize = true;
            this.LblErrorInfo.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblErrorInfo.Location = new System.Drawing.Point(144, 21);
            this.LblErrorInfo.Name = "LblErrorInfo";
            this.LblErrorInfo.Size = new System.Drawing.Size(177, 20);
            this.LblErrorInfo.TabIndex = 3;
            this.LblErrorInfo.Text = "没有查询到符合条件的数据";
            this.LblErrorInfo.Visible = false;
            // 
            // axGRDisplayViewer1
            // 
            this.axGRDisplayViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.axGRDisplayViewer1.Enabled = true;
            this.axGRDisplayViewer1.Location = new System.Drawing.Point(6, 41);
            this.axGRDisplayViewer1.Name = "axGRDisplayViewer1";
            this.axGRDisplayViewer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axGRDisplayViewer1.OcxState")));
            this.axGRDisplayViewer1.Size = new System.Drawing.Size(800, 448);
            this.axGRDisplayViewer1.TabIndex = 0;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Enabled = false;
            this.BtnPrint.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPrint.Image = global::PropertyMS.Properties.Resources.按钮打印;
            this.BtnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnPrint.Location = new System.Drawing.Point(75, 18);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(65, 27);
            this.BtnPrint.TabIndex = 112;
            this.BtnPrint.Text = "打印";
            this.BtnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnPrint.UseVisualStyleBackColor = true;
            this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // BtnExport
            // 
            this.BtnExport.Enabled = false;
            this.BtnExport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExport.Image = global::PropertyMS.Properties.Resources.按钮导出;
            this.BtnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnExport.Location = new System.Drawing.Point(5, 18);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new System.Drawing.Size(65, 27);
            this.BtnExport.TabIndex = 111;
            this.BtnExport.Text = "导出";
            this.BtnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnExport.UseVisualStyleBackColor = true;
            this.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // ChargeAnalysisReportItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 550);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "ChargeAnalysisReportItem";
            this.Text = "Basic";
            this.Load += new System.EventHandler(this.UserInfo_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
