/*
 * Runs a fee-summary report for the filters a caller sets in the public fields before showing the
 * form. On load, CheckRole enables buttons from the permission set in Main.HP, then GetData builds
 * one SQL query that sums Fee_Amount per community and charge-divide name into ListDT. GetReport
 * then passes the shared Report to GridReportHelper.Show with two callbacks: ReportInitialize
 * fills the header parameters and ReportList_FetchRecord feeds ListDT's rows. Print and Export
 * reuse that same Report, so they show whatever the last load produced.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;


namespace PropertyMS.Setting
{
    public partial class AllReportItem : Form
    {
        /// <summary>
        /// Stays null until GetData runs, and GetReport reads Rows.Count, so GetData must always
        /// come first.
        /// </summary>
        System.Data.DataTable ListDT = null;//数据集

        string sqlstr = "";
        public string CName = "";//小区名称
        public string CID = "";//小区ID

        /// <summary>
        /// An empty string means no filter. ChargeID, ChargeDivideID, FloorID, UserID and
        /// ReceiveTypeID are inserted verbatim after "in", so they must already be parenthesised
        /// lists such as "(3,7)". RoomID and ChargeRecordID follow "=" and must be a single value.
        /// </summary>
        public string ChargeDivideID = "";
        public string ChargeID = "";
        public string FloorID = "";
        public string RoomID = "";
        public string ChargeRecordID = "";
        public string AccountStatusID = "-1";//出账状态
        public string BillStatusID = "-1";
        public string DepositStatusID = "-1";
        public string UserID = "";
        public string ReceiveTypeID = "";
        public string AccountTypeID = "-1";

        /// <summary>
        /// Filtered only when non-empty, but ReportInitialize runs Convert.ToDateTime on both, so
        /// they must parse as dates once the report is shown.
        /// </summary>
        public string SDate = "";//交费起始时间
        public string EDate = "";//交费截至时间
        /// <summary>
        /// Always applied, with no emptiness check, against the first day of each Account_Month.
        /// </summary>
        public string SMonth = "";//账务起始月份
        public string EMonth = "";//账务截至月份

        grproLib.GridppReport Report = new grproLib.GridppReportClass();

        public AllReportItem()
        {
            InitializeComponent();
        }

        //所有窗体统一化刷新方法。
        public void Refresh_Method()
        {
        }

        //初始化窗口
        private void UserInfo_Load(object sender, EventArgs e)
        {
            //角色权限设定
            CheckRole();
            // GetReport depends on the ListDT that GetData fills, so this order must hold.
            GetData();
            GetReport();
        }

        //角色权限设定
        private void CheckRole()
        {
            // Matches exact strings such as "AllReportItem-btnExport". The print key ends in
            // "-btnPrinte", and the stored value has to match that spelling.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnExport"))
            {
                BtnExport.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnPrinte"))
            {
                this.BtnPrint.Enabled = true;
            }
        }
        private void initwindow()
        {
            GetData();
            GetReport();
        }

        //传入报表
        private void ReportList_FetchRecord()
        {
            // Called back by GridReportHelper when the report fetches its records, so the report
            // always shows the current ListDT.
            System.Data.DataTable dTable = ListDT; //主数据集
            DAL.GridReportHelper.FillRecordToReport(Report, dTable);//自动适配数据集
        }
        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            DAL.GridReportHelper.Show(Report, axGRDisplayViewer1, "AllReportItem.grf", ReportInitialize, ReportList_FetchRecord);
            // Shows the no-data label when the query returned zero rows. The viewer is still
            // loaded either way.
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
        }
        //传入参数
        private void ReportInitialize()
        {
            // Parsed and re-formatted with the current culture's short date format, whatever
            // format the caller supplied.
            Report.ParameterByName("开始日期").AsString = Convert.ToDateTime(this.SDate).ToShortDateString();
            Report.ParameterByName("截止日期").AsString = Convert.ToDateTime(this.EDate).ToShortDateString();
            Report.ParameterByName("小区名称").AsString = this.CName;
            Report.ParameterByName("制表人").AsString = Main.UserName;
        }

        //转义SQL字符串中的单引号
        private static string SqlText(string value)
        {
            // Doubles each quote so the text stays inside its literal, for example O'Neil becomes
            // O''Neil. Null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        //查询信息
        private void GetData()
        {
            sqlstr = "";
            sqlstr += "select Community_Name '小区',Charging_Divide_Name '费用名称',SUM(Fee_Amount) as '结算金额'";
            sqlstr += " from(";
            sqlstr += "select Community_ID, Charging_Item_ID, Room_ID, Fee_Amount, Charge_Record_ID, Receive_Fee_DepositType";
            sqlstr += " from E_Fee_Accounts_Receivable";
            // Only rows with status 1 that are not voided are summed.
            sqlstr += " where Receive_Fee_Status = 1 and Receive_Fee_Void = 0";
            // Account_Month plus "-01" turns a year-month into its first day, and both month
            // bounds are inclusive.
            sqlstr += " and CONVERT(datetime, Account_Month + '-01', 101) >= '" + SqlText(SMonth) + "'";
            sqlstr += " and CONVERT(datetime, Account_Month + '-01', 101) <= '" + SqlText(EMonth) + "'";
            //费用科目
            if (ChargeID != "")
            {
                sqlstr += " and Charging_Item_ID in " + ChargeID;
            }
            //房间
            if (RoomID != "")
            {
                sqlstr += " and Room_ID =" + RoomID;
            }
            //出账类型
            if (Main.DepositTag == 0)
            {
                // When Main.DepositTag is 0, the sum is limited to deposit type 1.
                sqlstr += " and Receive_Fee_DepositType=1";
            }
            // Left joins keep receivable rows that have no charge record. Their TB columns are
            // null, so any TB filter or date filter below drops them.
            sqlstr += ") as TA left join (";
            sqlstr += "select Charge_Record_ID, Charge_Record_No, ReceiveMoney1_ID, ReceiveMoney2_ID, Charge_Record_User, Charge_Record_Date, Charge_Record_Status";
            sqlstr += " from E_Fee_Charge_Record";
            sqlstr += ") as TB on TA.Charge_Record_ID = TB.Charge_Record_ID left join(";
            sqlstr += "select Charging_Item_ID, Charging_Item_Name, Charging_Divide_ID";
            sqlstr += " from E_Basic_Charging_Item";
            sqlstr += ") as TC on TA.Charging_Item_ID = TC.Charging_Item_ID left join(";
            sqlstr += "select Charging_Divide_ID, Charging_Divide_Name";
            sqlstr += " from E_Basic_Charging_Divide";
            sqlstr += ") as TD on TC.Charging_Divide_ID = TD.Charging_Divide_ID left join(";
            sqlstr += "select Room_ID, Unit_ID, Room_Floor, Room_Code, Room_Owner from E_Basic_Info_Room";
            sqlstr += ") as TE on TA.Room_ID = TE.Room_ID left join(";
            sqlstr += "select Unit_ID, Floor_ID, Unit_Name, Unit_Ord from E_Basic_Info_Unit";
            sqlstr += ") as TF on TE.Unit_ID = TF.Unit_ID left join(";
            sqlstr += "select Floor_ID, Floor_Name, Floor_Ord from E_Basic_Info_Floor";
            sqlstr += ") as TG on TF.Floor_ID = TG.Floor_ID left join(";
            sqlstr += "select Community_ID, Community_Name from E_Basic_Info_Community";
            sqlstr += ") as TH on TA.Community_ID = TH.Community_ID";
            // Gives every optional filter a fixed clause to append " and ..." after.
            sqlstr += " where 1 = 1";
            //收费日期
            if (SDate != "")
            {
                sqlstr += " and Charge_Record_Date >= '" + SqlText(SDate) + "'";//大于等于
            }
            if (EDate != "")
            {
                sqlstr += " and Charge_Record_Date <= '" + SqlText(EDate) + "'";//小于等于
            }
            //费用科目
            if (ChargeDivideID != "")
            {
                sqlstr += " and TC.Charging_Divide_ID in " + ChargeDivideID;
            }
            if (FloorID != "")
            {
                sqlstr += " and TF.Floor_ID in " + FloorID;
            }
            if (ChargeRecordID != "")
            {
                sqlstr += " and TB.Charge_Record_ID=" + ChargeRecordID;
            }
            if (UserID != "")
            {
                sqlstr += " and TB.Charge_Record_User in " + UserID;
            }
            if (ReceiveTypeID != "")
            {
                sqlstr += " and (TB.ReceiveMoney1_ID in " + ReceiveTypeID + " or TB.ReceiveMoney2_ID in " + ReceiveTypeID + ")";
            }
            if (AccountTypeID != "-1")
            {
                // Compares the 13th character (1-based) of the charge record number with
                // AccountTypeID. The value "-1" skips this filter.
                sqlstr += " and SUBSTRING(TB.Charge_Record_No,13,1)='" + SqlText(AccountTypeID) + "'";
            }
            // One row per community and charge-divide name pair, and the report shows exactly
            // these rows.
            sqlstr += " group by Community_Name, Charging_Divide_Name";
            ListDT = DAL.SQLHelper.GetDatatable(sqlstr);
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // The action is logged before the preview opens, so it is recorded even if the user
            // cancels.
            PropertyMS.DAL.InitForm.AddLog("小区收费汇总", "打印");
            Report.PrintPreview(true);       
        }
        private void BtnExport_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("小区收费汇总", "导出");
            // Exports the already loaded Report, so the file has the same rows as the viewer.
            DAL.ExcelHelper.ReportToExcel(Report, "小区收费汇总.XLS");
        }
    }
}
