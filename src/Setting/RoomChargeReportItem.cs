/*
 * Shows a per-room receipt summary for one community in a grid report viewer, with print and
 * export buttons enabled by permission. On load the form applies permissions, picks one of two
 * summary queries by the RoomChargeType configuration entry, stores the rows in ListDT, and then
 * hands the report template and two callbacks to DAL.GridReportHelper. The callbacks fill the
 * report parameters from three further aggregate queries and feed ListDT rows to the report. The
 * three aggregates are the money totals and the per-payment-method sums for each of the two
 * payment slots. Every query is built from the same public filter fields, which the caller must
 * set before the form loads, and all queries share the sqlstr buffer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;

namespace PropertyMS.Setting
{
    public partial class RoomChargeReportItem : Form
    {
        #region	变量

        /// <summary>
        /// Scratch buffer for SQL text. Every query method clears it and then appends to it, so two
        /// query builds must not interleave.
        /// </summary>
        private string sqlstr = "";

        /// <summary>
        /// CName only appears in the report header. CID is appended unquoted to every query's
        /// Community_ID test, so it must be numeric text; an empty value leaves the comparison
        /// without a right-hand side.
        /// </summary>
        public string CName = "";
        public string CID = "";
        /// <summary>
        /// An empty filter field means no filter. ChargeDivideID, ChargeID, FloorID, UserID and
        /// ReceiveTypeID are appended right after an IN keyword, so each must already be a
        /// parenthesized list such as (3,7). RoomID and ChargeRecordID follow an equals sign as
        /// bare numbers.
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
        /// AccountTypeID uses -1 rather than empty to mean no filter. Any other value is compared
        /// with one character of Charge_Record_No.
        /// </summary>
        public string AccountTypeID = "-1";
        /// <summary>
        /// SDate and EDate bound Charge_Record_Date inclusively at both ends. They are also parsed
        /// as dates for the report header.
        /// </summary>
        public string SDate = "";
        public string EDate = "";
        public string SMonth = "";
        public string EMonth = "";

        /// <summary>
        /// GetParaData fills these totals and ReportInitialize reads them. They are kept as text,
        /// and a NULL sum becomes 0.
        /// </summary>
        private string AllMoney = "0";
        private string BalanceMoney = "0";
        private string OutMoney = "0";
        /// <summary>
        /// GetTypeMoney rebuilds this payment-method breakdown string.
        /// </summary>
        private string TypeMoney = "0";

        /// <summary>
        /// Holds the rows of the chosen summary query. It is set during load, before GetReport
        /// reads its row count and before the fetch callback copies it into the report.
        /// </summary>
        private System.Data.DataTable ListDT;
        private GroupBox groupBox2;
        private AxgrproLib.AxGRDisplayViewer axGRDisplayViewer1;
        private Button BtnPrint;
        private Button BtnExport;
        private Label LblErrorInfo;
        /// <summary>
        /// One report instance is shared by the load path, the parameter callback and the print and
        /// export handlers.
        /// </summary>
        private grproLib.GridppReport Report = new grproLib.GridppReportClass();

        #endregion		变量

        #region	构造函数
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only builds the controls; queries wait for the Load event.
        /// </summary>
        public RoomChargeReportItem()
        {
            InitializeComponent();
        }

        #endregion		构造函数

        #region	方法函数
        public void Refresh_Method()
        {
        }

        /// <summary>
        /// 窗体加载方法
        /// </summary> 
        private void UserInfo_Load(object sender, EventArgs e)
        {
            // Permissions are applied first. Both buttons start disabled in InitializeComponent
            // and are enabled only by CheckRole.
            CheckRole();
            
            // A missing RoomChargeType entry behaves like the value 1. With 1, rows are summed per
            // charge division; any other value sums per charge item name. For example, a room with
            // two items of 30 and 20 in one division gives either one row of 50 or two rows.
            if (System.Configuration.ConfigurationManager.ConnectionStrings["RoomChargeType"] != null)
            {
                if (System.Configuration.ConfigurationManager.ConnectionStrings["RoomChargeType"].ToString() == "1")
                {
                    GetDataRoom();
                }
                else
                {
                    GetDataRoomFee();
                }
            }
            else
            {
                GetDataRoom();
            }

            // This call must follow the data query, because GetReport reads ListDT.Rows.Count.
            GetReport();
        }
        /// <summary>
        /// Each button is enabled only when Main.HP contains the form name joined with that
        /// button's suffix. Without a match the button stays disabled.
        /// </summary>
        private void CheckRole()
        {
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
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; for
            // example, O'Neil becomes O''Neil. A null value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 加载报表
        /// <summary>
        /// 载入报表数据
        /// </summary>
        void ReportList_FetchRecord()
        {
            // Whatever ListDT holds at the moment of the call is what the helper copies into the
            // report records.
            DataTable dt = ListDT;
            DAL.GridReportHelper.FillRecordToReport((grproLib.IGridppReport)Report, dt);
        }

        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            DAL.GridReportHelper.Show(Report, axGRDisplayViewer1, "RoomChargeReportItem.grf", ReportInitialize, ReportList_FetchRecord);
            // The no-data label is shown exactly when the summary query returned zero rows. Show
            // has already run either way.
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
        }
        /// <summary>
        /// 报表初始化
        /// </summary>
        private void ReportInitialize()
        {
            // GetParaData must run before the three money parameters are set, because it refreshes
            // AllMoney, BalanceMoney and OutMoney.
            GetParaData();
            // Blank text maps to 0 before conversion; a value such as 1234.50 becomes the double
            // 1234.5.
            Report.ParameterByName("收款金额").AsFloat = Convert.ToDouble(AllMoney == "" ? "0" : AllMoney);
            Report.ParameterByName("余额抵扣").AsFloat = Convert.ToDouble(BalanceMoney == "" ? "0" : BalanceMoney);
            Report.ParameterByName("收款结余").AsFloat = Convert.ToDouble(OutMoney == "" ? "0" : OutMoney);
            // Same order for the payment-method text: TypeMoney is rebuilt just before it is
            // written.
            GetTypeMoney();
            Report.ParameterByName("收款方式").AsString = TypeMoney;
            // Convert.ToDateTime requires SDate and EDate to hold parseable date text at this
            // point. Only the date part is printed, in the current culture's short format.
            Report.ParameterByName("开始日期").AsString = Convert.ToDateTime(SDate).ToShortDateString();
            Report.ParameterByName("截止日期").AsString = Convert.ToDateTime(EDate).ToShortDateString();
            Report.ParameterByName("小区名称").AsString = CName;
            Report.ParameterByName("制表人").AsString = Main.UserName;
        }

        /// <summary>
        /// 收款汇总表(Room)
        /// </summary>
        private void GetDataRoom()
        {
            // Builds the per-room, per-division summary in three layers. The first is an inner
            // filter over E_Fee_Accounts_Receivable. The second is a chain of left joins to the
            // charge record, item, division, room, unit, floor and community tables. The third is
            // an outer WHERE on the joined columns.
            sqlstr = "";
            // Floor_Ord, Unit_Ord, Room_Floor and Room_ID are selected and grouped on so that the
            // ORDER BY can sort by the stored floor, unit and room order. The quoted aliases name
            // the result columns.
            sqlstr += "select Floor_Ord,Unit_Ord,Room_Floor,TA.Room_ID,Community_Name '小区',Floor_Name '楼座',Unit_Name '单元',Room_Code '房间'";
            sqlstr += ",Room_Owner '业主',Charging_Divide_Name '费用',SUM(TA.Fee_Amount) '金额'";
            sqlstr += " from(";
            sqlstr += "select Community_ID, Charging_Item_ID, Room_ID, Fee_Amount, Charge_Record_ID, Receive_Fee_DepositType";
            sqlstr += " from E_Fee_Accounts_Receivable";
            // Only lines with Receive_Fee_Status 1 and Receive_Fee_Void 0 are counted. These
            // tests, like the community, item and room filters, apply before any join.
            sqlstr += " where Receive_Fee_Status = 1 and Receive_Fee_Void = 0";
             sqlstr += " and Community_ID="+CID;
             if (ChargeID != "")
             {
                 sqlstr += " and Charging_Item_ID in " + ChargeID;
             }
             if (RoomID != "")
             {
                 sqlstr += " and Room_ID =" + RoomID;
             }
             
            // When Main.DepositTag is 0, only lines with Receive_Fee_DepositType 1 are kept; any
            // other tag value keeps every deposit type.
            if (Main.DepositTag == 0)
            {
                sqlstr += " and Receive_Fee_DepositType=1";
            }
            // A left join keeps receivable lines that have no match in the joined table. However,
            // an outer condition on a joined column, such as the date range, drops such lines
            // because that column is NULL for them.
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
            // where 1 = 1 lets every optional condition start with and.
            sqlstr += " where 1 = 1";
            if (SDate != "")
            {
                // Dates are compared as quoted text against Charge_Record_Date, inclusive at both
                // ends.
                sqlstr += " and Charge_Record_Date >= '" + SqlText(SDate) + "'";
            }
            if (EDate != "")
            {
                sqlstr += " and Charge_Record_Date <= '" + SqlText(EDate) + "'";
            }
            if (ChargeDivideID != "")
            {
                // The division filter reads TC, so while it is set, lines whose item has no row in
                // E_Basic_Charging_Item are excluded.
                sqlstr += " and TC.Charging_Divide_ID in " + ChargeDivideID;
            }
            if (FloorID != "")
            {
                // Floor filtering goes through room and then unit, because the receivable line
                // carries only Room_ID.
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
                // A receipt matches when either of its two payment slots uses one of the listed
                // methods.
                sqlstr += " and (TB.ReceiveMoney1_ID in " + ReceiveTypeID + " or TB.ReceiveMoney2_ID in " + ReceiveTypeID + ")";
            }
            if(AccountTypeID!="-1")
            {
                // SUBSTRING is 1-based, so this compares the 13th character of the record number
                // with AccountTypeID.
                sqlstr += " and SUBSTRING(TB.Charge_Record_No,13,1)='" + SqlText(AccountTypeID) + "'";
            }
            // Gives one row per room and division, and SUM adds every receivable line in the
            // group; lines of 30 and 20 in one division give 50.
            sqlstr += " group by Floor_Ord, Unit_Ord, Room_Floor, TA.Room_ID, Community_Name, Floor_Name, Unit_Name, Room_Code, Room_Owner, Charging_Divide_Name";
            sqlstr += " order by Floor_Ord ASC, Unit_Ord ASC, Room_Floor ASC, Room_Code ASC";
            // The result replaces ListDT.
            ListDT = DAL.SQLHelper.GetDatatable(sqlstr);
        }
        /// <summary>
        /// 收款汇总表(Room,费项)
        /// </summary>
        private void GetDataRoomFee()
        {
            // Same query as GetDataRoom, except the item name comes from the receivable table
            // itself and rows are grouped by that name, so each charge item gets its own row per
            // room.
            sqlstr = "";
            sqlstr += "select Floor_Ord,Unit_Ord,Room_Floor,TA.Room_ID,Community_Name '小区',Floor_Name '楼座',Unit_Name '单元',Room_Code '房间'";
            sqlstr += ",Room_Owner '业主',TA.Charging_Item_Name '费用',SUM(TA.Fee_Amount) '金额'";
            sqlstr += " from(";
            // Charging_Item_Name is read here so the grouping does not depend on the TC join. TC
            // is still joined for the division filter.
            sqlstr += "select Community_ID, Charging_Item_ID,Charging_Item_Name, Room_ID, Fee_Amount, Charge_Record_ID, Receive_Fee_DepositType";
            sqlstr += " from E_Fee_Accounts_Receivable";
            sqlstr += " where Receive_Fee_Status = 1 and Receive_Fee_Void = 0";
            sqlstr += " and Community_ID=" + CID;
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
                sqlstr += " and SUBSTRING(TB.Charge_Record_No,13,1)='" + SqlText(AccountTypeID) + "'";
            }
            // Because the grouping is by item name, two items that share a name in one room merge
            // into one row.
            sqlstr += " group by Floor_Ord, Unit_Ord, Room_Floor, TA.Room_ID, Community_Name, Floor_Name, Unit_Name, Room_Code, Room_Owner, TA.Charging_Item_Name";
            sqlstr += " order by Floor_Ord ASC, Unit_Ord ASC, Room_Floor ASC, Room_Code ASC";
            ListDT = DAL.SQLHelper.GetDatatable(sqlstr);
        }

        /// <summary>
        /// 获取参数数据
        /// </summary>
        private void GetParaData()
        {
            // Sums the money columns of E_Fee_Charge_Record over the receipts selected by the same
            // filters. The IN subquery makes each receipt count once even when it covers several
            // receivable lines, so one receipt of 100 spanning three lines adds 100, not 300.
            sqlstr = "";
            // 收款金额 adds the sums of both payment-slot amounts. The other two columns sum the
            // balance and out-money fields.
            sqlstr += "select SUM(RD.Charge_Record1_Money) + SUM(RD.Charge_Record2_Money) as '收款金额', SUM(RD.Charge_Record_Balance) as '余额抵扣', SUM(RD.Charge_Record_OutMoney) as '收款结余'";
            sqlstr += " from E_Fee_Charge_Record RD";
            sqlstr += " where Charge_Record_ID in ";
            sqlstr += "(";
            sqlstr += "select TA.Charge_Record_ID";
            sqlstr += " from(";
            sqlstr += "select Community_ID, Charging_Item_ID, Room_ID, Fee_Amount, Charge_Record_ID, Receive_Fee_DepositType";
            sqlstr += " from E_Fee_Accounts_Receivable";
            sqlstr += " where Receive_Fee_Status = 1 and Receive_Fee_Void = 0";
            sqlstr += " and Community_ID=" + CID;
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
            sqlstr += "select Charge_Record_ID, Charge_Record_No, ReceiveMoney1_ID, ReceiveMoney2_ID, Charge_Record_User, Charge_Record_Date, Charge_Record_Status";
            sqlstr += " from E_Fee_Charge_Record";
            sqlstr += ") as TB on TA.Charge_Record_ID = TB.Charge_Record_ID left join(";
            sqlstr += "select Charging_Item_ID, Charging_Item_Name, Charging_Divide_ID";
            sqlstr += " from E_Basic_Charging_Item";
            sqlstr += ") as TC on TA.Charging_Item_ID = TC.Charging_Item_ID left join(";
            sqlstr += "select Charging_Divide_ID, Charging_Divide_Name";
            sqlstr += " from E_Basic_Charging_Divide";
            sqlstr += ") as TD on TC.Charging_Divide_ID = TD.Charging_Divide_ID left join(";
            // Only the room and unit joins are kept, because the floor filter needs them; a total
            // has no use for the display columns.
            sqlstr += "select Room_ID, Unit_ID from E_Basic_Info_Room";
            sqlstr += ") as TE on TA.Room_ID = TE.Room_ID left join(";
            sqlstr += "select Unit_ID, Floor_ID from E_Basic_Info_Unit";
            sqlstr += ") as TF on TE.Unit_ID = TF.Unit_ID";
            sqlstr += " where 1=1";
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
                sqlstr += " and SUBSTRING(TB.Charge_Record_No,13,1)='" + SqlText(AccountTypeID) + "'";
            }
            sqlstr += ")";
            DataTable dt = DAL.SQLHelper.GetDatatable(sqlstr);
            // An aggregate without GROUP BY returns one row even when nothing matches, and its
            // sums are then NULL. The DBNull checks turn those NULLs into 0.
            if (dt.Rows.Count > 0)
            {
                AllMoney = dt.Rows[0]["收款金额"] == DBNull.Value ? "0" : dt.Rows[0]["收款金额"].ToString();
                BalanceMoney = dt.Rows[0]["余额抵扣"] == DBNull.Value ? "0" : dt.Rows[0]["余额抵扣"].ToString();
                OutMoney = dt.Rows[0]["收款结余"] == DBNull.Value ? "0" : dt.Rows[0]["收款结余"].ToString();
            }
        }

        /// <summary>
        /// Merges the per-method totals from both payment slots into dt3, keyed by method name, and
        /// then flattens them into TypeMoney. For example, slot 1 gives cash 100 and card 50 and
        /// slot 2 gives cash 20. dt3 then holds cash 120 and card 50, and TypeMoney reads cash:120
        /// then card:50, each followed by two spaces.
        /// </summary>
        private void GetTypeMoney()
        {
            DataTable dt = GetTypeMoney1();
            DataTable dt2 = GetTypeMoney2();
            // Both columns are text. Amounts become decimal only when two rows must be added, and
            // the sum is stored back as text.
            DataTable dt3 = new DataTable();
            dt3.Columns.Add("收款方式", typeof(String));
            dt3.Columns.Add("收款金额", typeof(String));
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Searches dt3 linearly for the method name; flag records whether an existing
                    // row absorbed this amount.
                    int flag = 0;
                    for (int j = 0; j < dt3.Rows.Count; j++)
                    {
                        // Equals compares the two cell values, so names match only when they are
                        // identical, including case and trailing spaces.
                        if (dt.Rows[i]["收款方式"].Equals(dt3.Rows[j]["收款方式"]))
                        {
                            dt3.Rows[j]["收款金额"] = Convert.ToDecimal(dt3.Rows[j]["收款金额"]) + Convert.ToDecimal(dt.Rows[i]["收款金额"]);
                            flag = 1;
                            break;
                        }
                    }
                    if (flag == 0)
                    {
                        DataRow drow = dt3.NewRow();
                        drow["收款方式"] = dt.Rows[i]["收款方式"].ToString();
                        drow["收款金额"] = dt.Rows[i]["收款金额"].ToString();
                        dt3.Rows.Add(drow);
                    }
                }
            }
            // Slot-2 rows merge into the same table, so a method used in both slots ends up as a
            // single entry.
            if (dt2.Rows.Count > 0)
            {
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    int flag = 0;
                    for (int j = 0; j < dt3.Rows.Count; j++)
                    {
                        if (dt2.Rows[i]["收款方式"].Equals(dt3.Rows[j]["收款方式"]))
                        {
                            dt3.Rows[j]["收款金额"] = Convert.ToDecimal(dt3.Rows[j]["收款金额"]) + Convert.ToDecimal(dt2.Rows[i]["收款金额"]);
                            flag = 1;
                            break;
                        }
                    }
                    if (flag == 0)
                    {
                        DataRow drow = dt3.NewRow();
                        drow["收款方式"] = dt2.Rows[i]["收款方式"].ToString();
                        drow["收款金额"] = dt2.Rows[i]["收款金额"].ToString();
                        dt3.Rows.Add(drow);
                    }
                }
            }
            // TypeMoney is reset first, so with no payment rows the report receives an empty
            // string.
            TypeMoney = "";
            if (dt3.Rows.Count > 0)
            {
                for (int i = 0; i < dt3.Rows.Count; i++)
                {
                    // Column 0 holds the method and column 1 the amount. Every entry ends with two
                    // spaces, the last one included.
                    TypeMoney += dt3.Rows[i][0].ToString() + ":" + dt3.Rows[i][1].ToString()+"  ";
                }
            }
        }

        /// <summary>
        /// 获取参数数据
        /// </summary>
        private DataTable GetTypeMoney1()
        {
            // Pairs each selected receipt's slot-1 amount with its payment method name and sums
            // per name. The comma join with E_Basic_ReceiveMoney drops receipts whose
            // ReceiveMoney1_ID has no matching method.
            sqlstr = "";
            sqlstr += "select 收款方式, SUM(收款金额) 收款金额";
            sqlstr += " from(";
            sqlstr += "select ReceiveMoney_Name as '收款方式', Charge_Record1_Money as '收款金额'";
            sqlstr += " from E_Fee_Charge_Record RD, E_Basic_ReceiveMoney RM";
            sqlstr += " where ReceiveMoney1_ID = ReceiveMoney_ID";
            sqlstr += " and Charge_Record_ID in ";
            sqlstr += "(";
            sqlstr += "select TA.Charge_Record_ID";
            sqlstr += " from(";
            sqlstr += "select Community_ID, Charging_Item_ID, Room_ID, Fee_Amount, Charge_Record_ID, Receive_Fee_DepositType";
            sqlstr += " from E_Fee_Accounts_Receivable";
            sqlstr += " where Receive_Fee_Status = 1 and Receive_Fee_Void = 0";
            sqlstr += " and Community_ID=" + CID;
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
            sqlstr += "select Charge_Record_ID, Charge_Record_No, ReceiveMoney1_ID, ReceiveMoney2_ID, Charge_Record_User, Charge_Record_Date, Charge_Record_Status";
            sqlstr += " from E_Fee_Charge_Record";
            sqlstr += ") as TB on TA.Charge_Record_ID = TB.Charge_Record_ID left join(";
            sqlstr += "select Charging_Item_ID, Charging_Item_Name, Charging_Divide_ID";
            sqlstr += " from E_Basic_Charging_Item";
            sqlstr += ") as TC on TA.Charging_Item_ID = TC.Charging_Item_ID left join(";
            sqlstr += "select Charging_Divide_ID, Charging_Divide_Name";
            sqlstr += " from E_Basic_Charging_Divide";
            sqlstr += ") as TD on TC.Charging_Divide_ID = TD.Charging_Divide_ID left join(";
            sqlstr += "select Room_ID, Unit_ID from E_Basic_Info_Room";
            sqlstr += ") as TE on TA.Room_ID = TE.Room_ID left join(";
            sqlstr += "select Unit_ID, Floor_ID from E_Basic_Info_Unit";
            sqlstr += ") as TF on TE.Unit_ID = TF.Unit_ID left join(";
            sqlstr += "select ReceiveMoney_ID, ReceiveMoney_Name from E_Basic_ReceiveMoney";
            sqlstr += ") as TG on TB.ReceiveMoney1_ID = TG.ReceiveMoney_ID";
            sqlstr += " where 1=1";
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
                sqlstr += " and SUBSTRING(TB.Charge_Record_No,13,1)='" + SqlText(AccountTypeID) + "'";
            }
            sqlstr += ")";
            // The derived table TTA is grouped on the method name, giving one row per method.
            sqlstr += ") as TTA group by 收款方式";
            DataTable dt = DAL.SQLHelper.GetDatatable(sqlstr);
            return dt;
        }

        private DataTable GetTypeMoney2()
        {
            // Mirrors GetTypeMoney1 on ReceiveMoney2_ID and Charge_Record2_Money, so it covers the
            // second payment slot only.
            sqlstr = "";
            sqlstr += "select 收款方式, SUM(收款金额) 收款金额";
            sqlstr += " from(";
            sqlstr += "select ReceiveMoney_Name as '收款方式', Charge_Record2_Money as '收款金额'";
            sqlstr += " from E_Fee_Charge_Record RD, E_Basic_ReceiveMoney RM";
            sqlstr += " where ReceiveMoney2_ID = ReceiveMoney_ID";
            sqlstr += " and Charge_Record_ID in ";
            sqlstr += "(";
            sqlstr += "select TA.Charge_Record_ID";
            sqlstr += " from(";
            sqlstr += "select Community_ID, Charging_Item_ID, Room_ID, Fee_Amount, Charge_Record_ID, Receive_Fee_DepositType";
            sqlstr += " from E_Fee_Accounts_Receivable";
            sqlstr += " where Receive_Fee_Status = 1 and Receive_Fee_Void = 0";
            sqlstr += " and Community_ID=" + CID;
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
            sqlstr += "select Charge_Record_ID, Charge_Record_No, ReceiveMoney1_ID, ReceiveMoney2_ID, Charge_Record_User, Charge_Record_Date, Charge_Record_Status";
            sqlstr += " from E_Fee_Charge_Record";
            sqlstr += ") as TB on TA.Charge_Record_ID = TB.Charge_Record_ID left join(";
            sqlstr += "select Charging_Item_ID, Charging_Item_Name, Charging_Divide_ID";
            sqlstr += " from E_Basic_Charging_Item";
            sqlstr += ") as TC on TA.Charging_Item_ID = TC.Charging_Item_ID left join(";
            sqlstr += "select Charging_Divide_ID, Charging_Divide_Name";
            sqlstr += " from E_Basic_Charging_Divide";
            sqlstr += ") as TD on TC.Charging_Divide_ID = TD.Charging_Divide_ID left join(";
            sqlstr += "select Room_ID, Unit_ID from E_Basic_Info_Room";
            sqlstr += ") as TE on TA.Room_ID = TE.Room_ID left join(";
            sqlstr += "select Unit_ID, Floor_ID from E_Basic_Info_Unit";
            sqlstr += ") as TF on TE.Unit_ID = TF.Unit_ID left join(";
            sqlstr += "select ReceiveMoney_ID, ReceiveMoney_Name from E_Basic_ReceiveMoney";
            sqlstr += ") as TG on TB.ReceiveMoney2_ID = TG.ReceiveMoney_ID";
            sqlstr += " where 1=1";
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
                sqlstr += " and SUBSTRING(TB.Charge_Record_No,13,1)='" + SqlText(AccountTypeID) + "'";
            }
            sqlstr += ")";
            sqlstr += ") as TTA group by 收款方式";
            DataTable dt = DAL.SQLHelper.GetDatatable(sqlstr);
            return dt;
        }

        #endregion  加载报表
        #endregion
        #region	事件函数

        private void BtnPrint_Click(object sender, System.EventArgs e)
        {
            // Logs the print action under the 收费汇总表 title, then opens a preview of the report
            // already loaded.
            DAL.InitForm.AddLog("收费汇总表", "打印");
            //报表预览
            Report.PrintPreview(true);
        }

        /// <summary>
        /// 数据导出模块
        /// </summary> 
        private void BtnExport_Click(object sender, EventArgs e)
        {
            // Logs the export, then writes the current report through the helper with 收费汇总表.XLS as
            // the file name.
            DAL.InitForm.AddLog("收费汇总表", "导出");
            DAL.ExcelHelper.ReportToExcel(Report, "收费汇总表.XLS");
        }
       

        #endregion 事件函数

        /// <summary>
        /// The designer container is disposed only when disposing from code; base.Dispose runs in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The viewer and the group box are anchored to all four edges, so they
        /// resize with the form. Both buttons start disabled for CheckRole to enable, the no-data
        /// label starts hidden, and Load is wired to UserInfo_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoomChargeReportItem));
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
            this.axGRDisplayViewer1.Location = new System.Drawing.Point(6, 43);
            this.axGRDisplayViewer1.Name = "axGRDisplayViewer1";
            this.axGRDisplayViewer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axGRDisplayViewer1.OcxState")));
            this.axGRDisplayViewer1.Size = new System.Drawing.Size(802, 448);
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
            // RoomChargeReportItem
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
            this.Name = "RoomChargeReportItem";
            this.Text = "Basic";
            this.Load += new System.EventHandler(this.UserInfo_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
