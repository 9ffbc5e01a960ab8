/*
 * Builds an arrears report for one community and shows it in the report viewer. The caller sets
 * the public filter fields before the form loads. On load, the form enables export and print
 * according to the user's permissions, then runs one SQL query. That query totals unpaid, non-void
 * receivable amounts per room and charging item within the date range. The result table is handed
 * to a Grid++ report. GetData must run before GetReport, because both the report's record callback
 * and the empty-data label read ListDT.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class ArrearsNoticeReportItem : Form
    {
        /// <summary>
        /// Result of the last query; GetData replaces it, and GetReport and ReportList_FetchRecord
        /// read it, so it is null until GetData has run.
        /// </summary>
        DataTable ListDT;
        string sqlstr = "";
        /// <summary>
        /// GetData reads CID, ChargeID, ChargeDivideID, RoomID, FloorID, SDate and EDate; CID and
        /// RoomID are appended as bare numbers, while ChargeID, ChargeDivideID and FloorID follow
        /// "in" and so must carry their own list, such as "(3,5)".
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
        /// One report instance serves display, print preview and export, so all three work from the
        /// same loaded template and records.
        /// </summary>
        grproLib.GridppReport Report = new grproLib.GridppReportClass();

        public ArrearsNoticeReportItem()
        {
            InitializeComponent();
        }

        public void Refresh_Method()
        {
        }

        private void UserInfo_Load(object sender, EventArgs e)
        {
            // Permissions come first, and the query must run before the report is built.
            CheckRole();
            GetData();
            GetReport();
        }
        private void CheckRole()
        {
            // Both buttons start disabled in the designer and are enabled only when Main.HP holds
            // the form name plus the suffix exactly as written here.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnExport"))
            {
                this.BtnExport.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnPrinte"))
            {
                this.BtnPrint.Enabled = true;
            }
        }
        /// <summary>
        /// Reloads the data and rebuilds the report in the same order as the Load handler.
        /// </summary>
        private void initwindow()
        {
            GetData();
            GetReport();
        }

        /// <summary>
        /// Passed to GridReportHelper as the record callback, so rows reach the report only when
        /// the report asks for them.
        /// </summary>
        private void ReportList_FetchRecord()
        {
            System.Data.DataTable table = ListDT;
            GridReportHelper.FillRecordToReport(Report, table);
        }

        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            GridReportHelper.Show(Report, axGRDisplayViewer1, "ArrearsNoticeReportItem.grf", ReportInitialize, ReportList_FetchRecord);
            // Shows the no-data label when the query returned zero rows; the report is still
            // shown, just empty.
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
        }
        private void ReportInitialize()
        {
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside a quoted SQL literal; for example a'b
        /// becomes a''b, and null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void GetData()
        {
            // TA sums Fee_Amount per Room_ID and Charging_Item_ID over receivables with status 0,
            // not void, and deposit type not 0, within the community and date range.
            sqlstr = "";
            sqlstr += "select Floor_Name,Unit_Name,Room_Code,Room_Owner,Building_Area,TG.Charging_Item_Name,Start_Reading";
            sqlstr += ",This_Reading,Meter_Amount,Charging_Item_Price,Fee_Amount,Account_SDate,Account_EDate";
            sqlstr += ",Floor_Ord,Unit_Ord,Room_Floor";
            sqlstr += " from(";
            sqlstr += "select Room_ID, Charging_Item_ID, SUM(Fee_Amount) as Fee_Amount";
            sqlstr += " from E_Fee_Accounts_Receivable";
            sqlstr += " where Receive_Fee_Status = 0 and Receive_Fee_Void = 0 and Receive_Fee_DepositType != 0";
            sqlstr += " and Community_ID = " + CID;
            sqlstr += " and Account_SDate >= '" + SqlText(SDate) + "' and Account_EDate <= '" + SqlText(EDate) + "'";
            if (ChargeID != "")
            {
                sqlstr += " and Charging_Item_ID in " + ChargeID;
            }
            if (RoomID != "")
            {
                sqlstr += " and Room_ID =" + RoomID;
            }
            if (ChargeDivideID != "")
            {
                sqlstr += " and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Divide_ID in " + ChargeDivideID + ")";
            }
            sqlstr += " group by Room_ID, Charging_Item_ID";
            // TB takes the row with the smallest Accounts_Receivable_ID in each group, supplying
            // the readings, meter amount, price and Account_SDate. It repeats TA's filters so that
            // row comes from the same set.
            sqlstr += ") as TA left join (";
            sqlstr += "select room_ID, Charging_Item_ID, Start_Reading, This_Reading, Meter_Amount, Charging_Item_Price, Account_SDate";
            sqlstr += " from E_Fee_Accounts_Receivable where Accounts_Receivable_ID in ";
            sqlstr += "(select MIN(Accounts_Receivable_ID) Accounts_Receivable_ID";
            sqlstr += " from E_Fee_Accounts_Receivable";
            sqlstr += " where Receive_Fee_Status = 0 and Receive_Fee_Void = 0 and Receive_Fee_DepositType != 0";
            sqlstr += " and Community_ID = " + CID;
            sqlstr += " and Account_SDate >= '" + SqlText(SDate) + "' and Account_EDate <= '" + SqlText(EDate) + "'";
            if (ChargeID != "")
            {
                sqlstr += " and Charging_Item_ID in " + ChargeID;
            }
            if (RoomID != "")
            {
                sqlstr += " and Room_ID =" + RoomID;
            }
            if (ChargeDivideID != "")
            {
                sqlstr += " and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Divide_ID in " + ChargeDivideID + ")";
            }
            sqlstr += " group by Room_ID, Charging_Item_ID)";
            sqlstr += ") as TB on TA.Room_ID = TB.Room_ID and TA.Charging_Item_ID = TB.Charging_Item_ID left join (";
            // TC takes Account_EDate from the largest ID. For example, if a room has water rows
            // 10, 11 and 12, the fee is their sum, the readings come from 10 and the end date
            // comes from 12.
            sqlstr += "select room_ID, Charging_Item_ID, Account_EDate";
            sqlstr += " from E_Fee_Accounts_Receivable where Accounts_Receivable_ID in ";
            sqlstr += "(select MAX(Accounts_Receivable_ID) Accounts_Receivable_ID";
            sqlstr += " from E_Fee_Accounts_Receivable";
            sqlstr += " where Receive_Fee_Status = 0 and Receive_Fee_Void = 0 and Receive_Fee_DepositType != 0";
            sqlstr += " and Community_ID = " + CID;
            sqlstr += " and Account_SDate >= '" + SqlText(SDate) + "' and Account_EDate <= '" + SqlText(EDate) + "'";
            if (ChargeID != "")
            {
                sqlstr += " and Charging_Item_ID in " + ChargeID;
            }
            if (RoomID != "")
            {
                sqlstr += " and Room_ID =" + RoomID;
            }
            if (ChargeDivideID != "")
            {
                sqlstr += " and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Divide_ID in " + ChargeDivideID + ")";
            }
            sqlstr += " group by Room_ID, Charging_Item_ID)";
            sqlstr += ") as TC on TA.Room_ID = TC.Room_ID and TA.Charging_Item_ID = TC.Charging_Item_ID left join (";
            // Left joins add room, unit, floor and item details without dropping any summed group
            // whose lookup row is missing.
            sqlstr += "select Room_ID, Unit_ID, Room_Code, Room_Owner, Building_Area, Room_Floor from E_Basic_Info_Room";
            sqlstr += ") as TD on TA.Room_ID = TD.Room_ID left join(";
            sqlstr += "select Unit_ID, Floor_ID, Unit_Name, Unit_Ord from E_Basic_Info_Unit";
            sqlstr += ") as TE on TD.Unit_ID = TE.Unit_ID left join(";
            sqlstr += "select Floor_ID, Floor_Name, Floor_Ord from E_Basic_Info_Floor";
            sqlstr += ") as TF on TE.Floor_ID = TF.Floor_ID left join(";
            sqlstr += "select Charging_Item_ID, Charging_Item_Name from E_Basic_Charging_Item";
            sqlstr += ") as TG on TA.Charging_Item_ID = TG.Charging_Item_ID";
            // "1=1" lets the floor filter be appended with "and". That filter tests TF after the
            // joins, so rooms whose floor lookup is missing are dropped whenever a floor filter is
            // set.
            sqlstr += " where 1=1 ";
            if (FloorID != "")
            {
                sqlstr += " and TF.Floor_ID in " + FloorID;
            }
            // Sorts by floor, unit, storey and room code so notices follow the building layout.
            sqlstr += " order by Floor_Ord ASC, Unit_Ord ASC, Room_Floor ASC, Room_Code ASC, TA.Room_ID asc";
            ListDT = SQLHelper.GetDatatable(sqlstr);
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // Logs the action before opening the preview dialog.
            InitForm.AddLog("欠费通知单", "打印");
            this.Report.PrintPreview(true);
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("欠费通知单", "导出");
            // Exports the same Report object under a fixed file name.
            ExcelHelper.ReportToExcel(Report, "欠费通知单.XLS");
        }

    
    }
}
