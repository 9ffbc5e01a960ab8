/*
 * Builds a fee summary per charge division and account month for one community, with receivable,
 * late fee, discount and settled totals, and shows it in an embedded report viewer. Callers set
 * the public filter fields before showing the form; Load checks permissions, runs the query into
 * ListDT, then gives the shared Report instance to the viewer with callbacks that fill header
 * parameters and rows. Print and export both act on that same Report.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Configuration;

namespace PropertyMS.Setting
{
    public partial class ChargeReportItem : Form
    {
        /// <summary>
        /// Holds the summary rows from GetData; null until the first query, and read by GetReport
        /// and the row callback.
        /// </summary>
        private DataTable ListDT;
        private string sqlstr = "";
        /// <summary>
        /// Filters are read only when the query runs, so set them before Load; an empty string, or
        /// -1 for AccountTypeID, omits that filter.
        /// </summary>
        public string CName = "";
        public string CID = "";
        public string ChargeDivideID = "";
        /// <summary>
        /// ChargeID, ChargeDivideID, FloorID, UserID and ReceiveTypeID follow an IN keyword as they
        /// are, so each must be a parenthesised list such as (2,5).
        /// </summary>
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
        /// <summary>
        /// SDate and EDate limit charge record dates and are printed in the header; SMonth and
        /// EMonth always limit the account month.
        /// </summary>
        public string SDate = "";
        public string EDate = "";
        public string SMonth = "";
        public string EMonth = "";
        private grproLib.GridppReport Report = new grproLib.GridppReportClass();

        public ChargeReportItem()
        {
            InitializeComponent();
        }

        public void Refresh_Method()
        {

        }

        private void UserInfo_Load(object sender, EventArgs e)
        {
            // GetData must come before GetReport, which reads the row count of ListDT.
            CheckRole();
            GetData();
            GetReport();
        }

        /// <summary>
        /// 检查权限
        /// </summary>
        private void CheckRole()
        {
            // The export and print buttons are disabled by default and enabled only by a matching
            // entry of form name plus suffix in the permission set.
            if (Main.HP.ContainsValue(this.Name.ToString()+"-btnExport"))
            {
                BtnExport.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnPrinte"))
            {
                BtnPrint.Enabled = true;
            }
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void initwindow()
        {
            // Repeats the query and report steps of Load without the permission check.
            GetData();
            GetReport();
        }

        #region 报表
        /// <summary>
        /// 填充数据到报表
        /// </summary>
        private void ReportList_FetchRecord()
        {
            // Uses the table from the latest GetData call; the local is the same object, not a
            // copy.
            DataTable ReportListDT = ListDT;

            DAL.GridReportHelper.FillRecordToReport(Report, ReportListDT);
        }

        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            DAL.GridReportHelper.Show(Report, axGRDisplayViewer1, "ChargeReportItem.grf", ReportInitialize, ReportList_FetchRecord);
            // Zero rows still produce a report; only the notice label changes.
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
        }
        /// <summary>
        /// 报表初始化
        /// </summary>
        private void ReportInitialize()
        {
            // SDate and EDate must parse as dates here, since Convert.ToDateTime throws on empty
            // text; the result uses the current culture's short date pattern.
            Report.ParameterByName("开始日期").AsString = Convert.ToDateTime(SDate).ToShortDateString();
            Report.ParameterByName("截止日期").AsString = Convert.ToDateTime(EDate).ToShortDateString();
            Report.ParameterByName("小区名称").AsString = CName;
            // The preparer comes from the logged-in user name, not from a filter field.
            Report.ParameterByName("制表人").AsString = Main.UserName;
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes so quoted values cannot end the SQL literal early, e.g. it's
            // becomes it''s; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取费用汇总信息
        /// </summary>
        private void GetData()
        {
            // Cleared because the field keeps the text of the previous query.
            sqlstr = "";
            sqlstr += "select Charging_Divide_Name as '费用项目',SUM(Fee_Receivable) as '应收金额',SUM(Fee_LateAmount) as '滞纳金',Account_Month as '账务月份'";
            // The discount column is derived as receivable plus late fee minus settled amount,
            // e.g. 100 receivable, 5 late fee and 90 settled give 15.
            sqlstr += ",SUM(Fee_Receivable) + SUM(Fee_LateAmount) - SUM(Fee_Amount) as '优惠',SUM(Fee_Amount) as '结算金额'";
            sqlstr += " from(";
            sqlstr += "select Community_ID, Charging_Item_ID, Room_ID, Fee_Amount, Charge_Record_ID, Receive_Fee_DepositType,Account_Month,Fee_Receivable,Fee_LateAmount";
            sqlstr += " from E_Fee_Accounts_Receivable";
            // Only receivables with status 1 and not voided in community CID enter the sums; CID
            // is unquoted and must be numeric text.
            sqlstr += " where Receive_Fee_Status = 1 and Receive_Fee_Void = 0";
            sqlstr += " and Community_ID=" + CID;
            // Appending -01 turns a year-month value into its first day, so the month range is
            // compared by first days.
            sqlstr += " and CONVERT(datetime, Account_Month + '-01', 101) >= '" + EscapeSql(SMonth) + "'";
            sqlstr += " and CONVERT(datetime, Account_Month + '-01', 101) <= '" + EscapeSql(EMonth) + "'";
            if (ChargeID != "")
            {
                sqlstr += " and Charging_Item_ID in " + ChargeID + "";
            }
            if (RoomID != "")
            {
                sqlstr += " and Room_ID =" + RoomID + "";
            }
            // When the deposit tag is 0, only receivables with deposit type 1 are included.
            if (Main.DepositTag == 0)
            {
                sqlstr += " and Receive_Fee_DepositType=1";
            }

            // The lookups are left joined, so unmatched receivables keep their amounts, with nulls
            // in the joined columns.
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

            sqlstr += " where 1 = 1";

            // A filter on a joined column removes rows whose join found no match, since nulls fail
            // every comparison.
            if (SDate != "")
            {
                sqlstr += " and Charge_Record_Date >= '" + EscapeSql(SDate) + "'";
            }
            if (EDate != "")
            {
                sqlstr += " and Charge_Record_Date <= '" + EscapeSql(EDate) + "'";
            }
            if (ChargeDivideID != "")
            {
                sqlstr += " and TC.Charging_Divide_ID in " + ChargeDivideID + "";
            }
            if (FloorID != "")
            {
                sqlstr += " and TF.Floor_ID in " + FloorID + "";
            }
            if (ChargeRecordID != "")
            {
                sqlstr += " and TB.Charge_Record_ID=" + ChargeRecordID + "";
            }
            if (UserID != "")
            {
                sqlstr += " and TB.Charge_Record_User in " + UserID + "";
            }
            if (ReceiveTypeID != "")
            {
                // Either of the two receive method columns may match the list.
                sqlstr += " and (TB.ReceiveMoney1_ID in " + ReceiveTypeID + " or TB.ReceiveMoney2_ID in " + ReceiveTypeID + ")";
            }
            if (AccountTypeID != "-1")
            {
                // Matches one character at position 13 of the charge record number against
                // AccountTypeID.
                sqlstr += " and SUBSTRING(TB.Charge_Record_No,13,1)='" + EscapeSql(AccountTypeID) + "'";
            }

            // Groups only by division name and month, so rooms, floors and items fold into one row
            // per pair; rows with no division name form a single null group.
            sqlstr += " group by Charging_Divide_Name, Account_Month";

            ListDT = DAL.SQLHelper.GetDatatable(sqlstr);
        }

        #region 页面按钮功能
        /// <summary>
        /// 打印报表
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("结算汇总表", "打印");
            // The action is logged before the print preview opens.
            Report.PrintPreview(true);
        }

        /// <summary>
        /// 导出报表
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("结算汇总表", "导出");
            // Writes the shared Report to an Excel file, so the export matches what the viewer
            // displays.
            PropertyMS.DAL.ExcelHelper.ReportToExcel(Report, "收费汇总表.XLS");
        }
        #endregion
    }
}
