/*
 * Builds a receivable analysis report for one community, per room and charge division, and shows
 * it in the grid report viewer. On load, CheckRole first enables Export and Print from the user's
 * permissions. GetDataRoom then builds one SQL query from the public filter fields and stores the
 * result in ListDT. GetReport then loads the report template, fills its header parameters and
 * passes ListDT to the report as its records. Print and export both work on the same shared Report
 * object, so they only make sense after GetReport has run.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public partial class ReceivableAnalysisReportItem : Form
    {
        string sqlstr = "";
        /// <summary>
        /// Callers set these filters before the form loads, because GetDataRoom reads them during
        /// Load. An empty string skips a filter, and so does "-1" for AccountTypeID. Values such as
        /// ChargeID, ChargeDivideID, FloorID, UserID and ReceiveTypeID are appended straight after
        /// "in", so they must already be parenthesised SQL lists such as "(1,2)".
        /// </summary>
        public string CName = "";
        public string CID = "";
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
        public string AccountTypeID = "-1";
        public string SDate = "";
        public string EDate = "";
        public string SMonth = "";
        public string EMonth = "";

        /// <summary>
        /// One report instance is shared by template loading, the header-parameter callback, the
        /// record-fetch callback, print preview and Excel export.
        /// </summary>
        private grproLib.GridppReport Report = new grproLib.GridppReportClass();
        /// <summary>
        /// Filled only by GetDataRoom; GetReport and the fetch callback read it, so it stays null
        /// until the query has run.
        /// </summary>
        private DataTable ListDT;

        public ReceivableAnalysisReportItem()
        {
            InitializeComponent();
        }

        public void Refresh_Method()
        {

        }

        private void UserInfo_Load(object sender, EventArgs e)
        {
            // The order matters: GetReport reads ListDT.Rows, which GetDataRoom must fill first.
            CheckRole();
            GetDataRoom();
            GetReport();
        }

        #region 权限控制
        //权限控制
        private void CheckRole()
        {
            // Permissions are matched by value in Main.HP, as the form's Name plus a suffix. Both
            // buttons start disabled in the designer, so without a match they stay unusable.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnExport"))
            {
                BtnExport.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnPrinte"))
            {
                BtnPrint.Enabled = true;
            }
        }

        #endregion

        void initwindow()
        {
            GetDataRoom();
            GetReport();
        }

        private void ReportList_FetchRecord()
        {
            // Passes whatever ListDT holds when the report asks for records, so re-running
            // GetDataRoom changes what the next fetch returns.
            DataTable DataTable1 = ListDT;
            DAL.GridReportHelper.FillRecordToReport(Report, DataTable1);
        }

        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            DAL.GridReportHelper.Show(Report, axGRDisplayViewer1, "ReceivableAnalysisReportItem.grf", ReportInitialize, ReportList_FetchRecord);
            // Shows the "no matching data" label when the query returned zero rows; the viewer is
            // still shown, with no records.
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
        }
        private void ReportInitialize()
        {
            // Writes year and month without zero padding, so month 3 appears as "3", not "03". An
            // SMonth or EMonth that cannot be parsed as a date throws here.
            Report.ParameterByName("开始日期").AsString = Convert.ToDateTime(SMonth).Year.ToString() + "-" + Convert.ToDateTime(SMonth).Month.ToString();
            Report.ParameterByName("截止日期").AsString = Convert.ToDateTime(EMonth).Year.ToString() + "-" + Convert.ToDateTime(EMonth).Month.ToString();
            Report.ParameterByName("小区名称").AsString = CName;
            Report.ParameterByName("制表人").AsString = Main.UserName;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, for example O'Neil
        /// becomes O''Neil; null is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        private void GetDataRoom()
        {
            #region 绑定数据
            // The query has three parts: TTA holds the receivable sum per charge division and
            // room; TTB holds the collected sum (Receive_Fee_Status = 1) with the same grouping;
            // TTC holds room, unit and floor details. TTB and TTC are left-joined onto TTA.
            sqlstr = "";
            sqlstr += "select Floor_Ord,Unit_Ord,Room_Floor,Floor_Name,Unit_Name,Room_Code,Room_Owner,TTA.Charging_Divide_Name,应收金额,已收金额";
            // With no matching TTB row, 已收金额 is NULL and ISNULL treats it as 0, so receivable 500
            // with nothing collected gives 未收金额 500.
            sqlstr += ",ISNULL(应收金额, 0) - ISNULL(已收金额, 0) '未收金额',TTA.Charging_Divide_ID,Building_Area";
            sqlstr += " from (";

            sqlstr += "select TC.Charging_Divide_ID, Charging_Divide_Name, ISNULL(SUM(Fee_Receivable), 0) as '应收金额', TA.Room_ID";
            sqlstr += " from(";
            sqlstr += "select * from E_Fee_Accounts_Receivable where Receive_Fee_Void = 0";
            //增加小区查询
            sqlstr += " and Community_ID=" + CID;
            // Account_Month plus "-01" is turned into a first-of-month date, then compared with
            // SMonth and EMonth as date literals, so both bounds must be strings SQL Server can
            // read as dates.
            sqlstr += " and CONVERT(datetime, Account_Month + '-01', 101) >= '" + SqlText(SMonth) + "'";
            sqlstr += " and CONVERT(datetime, Account_Month + '-01', 101) <= '" + SqlText(EMonth) + "'";

            if (ChargeID != "")
            {
                sqlstr += " and Charging_Item_ID in " + ChargeID;
            }
            if (RoomID != "")
            {
                sqlstr += " and Room_ID =" + RoomID;
            }
            // Applied identically in both halves, so the receivable and collected totals always
            // cover the same deposit scope.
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
            sqlstr += ") as TD on TC.Charging_Divide_ID = TD.Charging_Divide_ID left join(";
            sqlstr += "select * from E_Basic_Info_Room";
            sqlstr += ") as TE on TA.Room_ID = TE.Room_ID left join(";
            sqlstr += "select * from E_Basic_Info_Unit";
            sqlstr += ") as TF on TE.Unit_ID = TF.Unit_ID left join(";
            sqlstr += "select * from E_Basic_Info_Floor";
            sqlstr += ") as TG on TF.Floor_ID = TG.Floor_ID";
            sqlstr += " where 1 = 1";
            if (ChargeDivideID != "")
            {
                sqlstr += " and TC.Charging_Divide_ID in " + ChargeDivideID;
            }
            if (FloorID != "")
            {
                sqlstr += " and TF.Floor_ID in " + FloorID;
            }
            sqlstr += " group by TC.Charging_Divide_ID, Charging_Divide_Name, TA.Room_ID";
            sqlstr += ") as TTA left join (";
            sqlstr += "select TC.Charging_Divide_ID, Charging_Divide_Name, ISNULL(SUM(Fee_Receivable), 0) as '已收金额', TA.Room_ID";
            sqlstr += " from(";
            sqlstr += "select * from E_Fee_Accounts_Receivable where Receive_Fee_Void = 0 and Receive_Fee_Status = 1";
            //增加小区查询
            sqlstr += " and Community_ID=" + CID;
            sqlstr += " and CONVERT(datetime, Account_Month + '-01', 101) >= '" + SqlText(SMonth) + "'";
            sqlstr += " and CONVERT(datetime, Account_Month + '-01', 101) <= '" + SqlText(EMonth) + "'";


            if (ChargeID != "")
            {
                sqlstr += " and Charging_Item_ID in " + ChargeID;
            }
            if (RoomID != "")
            {
                sqlstr += " and Room_ID =" + RoomID;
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
            sqlstr += ") as TD on TC.Charging_Divide_ID = TD.Charging_Divide_ID left join(";
            sqlstr += "select * from E_Basic_Info_Room";
            sqlstr += ") as TE on TA.Room_ID = TE.Room_ID left join(";
            sqlstr += "select * from E_Basic_Info_Unit";
            sqlstr += ") as TF on TE.Unit_ID = TF.Unit_ID left join(";
            sqlstr += "select * from E_Basic_Info_Floor";
            sqlstr += ") as TG on TF.Floor_ID = TG.Floor_ID";
            sqlstr += " where 1 = 1";
            // The charge-record filters (dates, user, receive type, account type) appear only in
            // TTB. They narrow the collected amount, while the receivable amount still covers the
            // whole month range.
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
                sqlstr += " and TC.Charging_Divide_ID in " + ChargeDivideID;
            }
            if (FloorID != "")
            {
                sqlstr += " and TF.Floor_ID in " + FloorID;
            }
            if (UserID != "")
            {
                sqlstr += " and Charge_Record_User in " + UserID;
            }
            if (ReceiveTypeID != "")
            {
                sqlstr += " and (ReceiveMoney1_ID in " + ReceiveTypeID + " or ReceiveMoney2_ID in " + ReceiveTypeID + ")";
            }

            if (AccountTypeID != "-1")
            {
                // Compares the 13th character of Charge_Record_No with AccountTypeID.
                sqlstr += " and SUBSTRING(Charge_Record_No,13,1)='" + SqlText(AccountTypeID) + "'";
            }
            sqlstr += " group by TC.Charging_Divide_ID, Charging_Divide_Name, TA.Room_ID";
            // TTA and TTB are joined on both division and room, because each half is grouped by
            // those keys plus the division name.
            sqlstr += ") as TTB on TTA.Charging_Divide_ID = TTB.Charging_Divide_ID and TTA.Room_ID = TTB.Room_ID left join (";
            sqlstr += "select TA.Room_ID, Floor_Ord, Unit_Ord, Room_Floor, Floor_Name, Unit_Name, Room_Code, Room_Owner,Building_Area";
            sqlstr += " from(";
            sqlstr += "select * from E_Basic_Info_Room";
            sqlstr += ") as TA left join(";
            sqlstr += "select * from E_Basic_Info_Unit";
            sqlstr += ") as TB on TA.Unit_ID = TB.Unit_ID left join(";
            sqlstr += "select * from E_Basic_Info_Floor";
            sqlstr += ") as TC on TB.Floor_ID = TC.Floor_ID";
            sqlstr += ") as TTC on TTA.Room_ID = TTC.Room_ID";
            // Sorts by floor, unit, room floor and room code so the report lists rooms in building
            // order, with each room's divisions kept together.
            sqlstr += " order by Floor_Ord,Unit_Ord,Room_Floor,Room_Code,TTA.Room_ID,Charging_Divide_ID";
            ListDT = PropertyMS.DAL.SQLHelper.GetDatatable(sqlstr);
            #endregion
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("应收分析表", "打印");
            // Previews the data that GetReport last loaded; it does not query again.
            Report.PrintPreview(true);
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("应收分析表", "导出");
            // The export is logged first and then written from the current Report contents to the
            // given file name.
            DAL.ExcelHelper.ReportToExcel(Report, "应收分析表.XLS");
        }
    }
}
