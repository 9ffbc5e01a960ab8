/*
 * A WinForms receipt summary report that turns the public filter fields into SQL, loads the
 * matching receipt lines, and shows them through a Grid++ report with printing and Excel export.
 * On load, CheckRole enables the buttons first. One of the GetDataRoom variants then fills ListDT,
 * and only after that does GetReport hand the report to the viewer. The viewer calls
 * ReportInitialize, which runs three more aggregate queries (GetParaData, GetTypeMoney1,
 * GetTypeMoney2) to fill the header parameters. It also calls ReportList_FetchRecord to push
 * ListDT rows. Every query builder shares the sqlstr field and repeats the same filter logic, so a
 * new filter must be added in all four places to keep the totals consistent with the rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;
using System.Configuration;
namespace PropertyMS.Setting
{
    public partial class ReceiptReportItem : Form
    {
        /// <summary>
        /// Rows shown in the report body. GetDataRoom assigns it, and it must be set before
        /// GetReport runs, because GetReport reads its row count.
        /// </summary>
        DataTable ListDT;
        //报表数据表
        string sqlstr = "";
        //数据查询SQL语句
        public string CName = "";
        //小区名称
        public string CID = "";
        /// <summary>
        /// The ID-list filters below (ChargeDivideID, ChargeID, FloorID, UserID, ReceiveTypeID) are
        /// appended after " in " unchanged, so callers must supply a parenthesised list such as
        /// "(3,7)". An empty string means no filter.
        /// </summary>
        public string ChargeDivideID = "";//费用分类
        public string ChargeID = "";//费用项目ID
        public string FloorID = "";//楼座ID
        /// <summary>
        /// RoomID and ChargeRecordID are appended after "=", so each must be a single value or
        /// empty.
        /// </summary>
        public string RoomID = "";//房间ID
        public string ChargeRecordID = "";//单据编号
        public string AccountStatusID = "-1";//结算状态
        public string BillStatusID = "-1";//票据状况
        public string DepositStatusID = "-1";//保证金状况
        public string UserID = "";//收款人
        public string ReceiveTypeID = "";//收款方式
        /// <summary>
        /// "-1" is the only value that turns this filter off. Any other text is compared with the
        /// receipt number's 13th character.
        /// </summary>
        public string AccountTypeID = "-1";//费用类型
        /// <summary>
        /// SDate and EDate are compared as quoted text against Charge_Record_Date and are also
        /// parsed with Convert.ToDateTime in ReportInitialize.
        /// </summary>
        public string SDate = "";
        //开始日期
        public string EDate = "";
        //截至日期
        public string SMonth = "";
        public string EMonth = "";
        private string AllMoney = "0";//总金额
        private string BalanceMoney = "0";//余额抵扣
        private string OutMoney = "0";//结余
        /// <summary>
        /// Built by GetTypeMoney as one "name:amount" string per payment method.
        /// </summary>
        private string TypeMoney = "0";//收款方式合计
        private System.Windows.Forms.GroupBox groupBox2;
        private AxgrproLib.AxGRDisplayViewer axGRDisplayViewer1;
        private System.Windows.Forms.Button BtnPrint;
        private System.Windows.Forms.Button BtnExport;
        //报表
        grproLib.GridppReport Report = new grproLib.GridppReportClass();
        private System.Windows.Forms.Label LblErrorInfo;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ReceiptReportItem()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        /// <summary>
        /// 刷新界面
        /// </summary>
        public void Refresh_Method()
        {
        }
        /// <summary>
        /// The order is fixed: the data query must run before GetReport, because GetReport reads
        /// ListDT.Rows.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            CheckRole();
            // ConnectionStrings["…"].ToString() returns the entry's connection string text. The
            // setting chooses which name fills the 费用 column: "1" or a missing entry gives the
            // charge category name, and any other value gives the charge item name.
            if (ConfigurationManager.ConnectionStrings["ReceiptChargeType"] != null)
            {
                if (ConfigurationManager.ConnectionStrings["ReceiptChargeType"].ToString().Equals("1"))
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
            // Runs last, once ListDT holds the rows the report will fetch.
            GetReport();

        }

        /// <summary>
        /// 查询角色权限'菜单名称-权限项'是否包含在角色权限列表中来赋权限
        /// </summary>
        private void CheckRole()
        {
            // Both buttons start disabled in the designer and are only enabled here. A key is the
            // form name plus a suffix, e.g. "ReceiptReportItem-btnExport", and it must appear
            // among Main.HP's values.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnExport"))
            {
                BtnExport.Enabled = true;
            }
            //导出excel
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnPrinte"))
            {
                BtnPrint.Enabled = true;
            }
            //打印
        }
        /// <summary>
        /// 报表绑定数据
        /// </summary>
        private void ReportList_FetchRecord()
        {
            DataTable dt = ListDT;//取得一个数据集
            // Hands the table loaded in UserInfo_Load to GridReportHelper, which copies its rows
            // into the report's record set.
            GridReportHelper.FillRecordToReport(Report, dt);
        }
        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            // ReportInitialize and ReportList_FetchRecord are passed as callbacks, so the header
            // queries run inside this call rather than at load time.
            GridReportHelper.Show(Report, axGRDisplayViewer1, "ReceiptReportItem.grf", ReportInitialize, ReportList_FetchRecord);
            // Shows the "no matching data" label only when the main query returned zero rows. The
            // report is still displayed with its header totals.
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
        }
        /// <summary>
        /// 初始化报表
        /// </summary>
        void ReportInitialize()
        {

            // Must come before the three money parameters, since it is what sets AllMoney,
            // BalanceMoney and OutMoney.
            GetParaData();
            Report.ParameterByName("收款金额").AsFloat = Convert.ToDouble(AllMoney);
            Report.ParameterByName("余额抵扣").AsFloat = Convert.ToDouble(BalanceMoney);
            Report.ParameterByName("收款结余").AsFloat = Convert.ToDouble(OutMoney);

            // Fills TypeMoney, e.g. "A:120  B:50  ", which is passed as a single string parameter.
            GetTypeMoney();
            Report.ParameterByName("收款方式").AsString = TypeMoney;
            

            // Convert.ToDateTime needs SDate and EDate to hold date text here. ToShortDateString
            // then formats them in the current culture, so a value like "2000-01-31 23:59:59"
            // prints without its time.
            Report.ParameterByName("开始日期").AsString = Convert.ToDateTime(SDate).ToShortDateString();//开始日期
            Report.ParameterByName("截止日期").AsString = Convert.ToDateTime(EDate).ToShortDateString();//截至日期
            Report.ParameterByName("小区名称").AsString = CName;
            Report.ParameterByName("制表人").AsString = Main.UserName;
        }

        /// <summary>
        /// feeName is inserted as a raw column name into the SELECT and labelled '费用'. It must name
        /// a column from the joined tables; GetDataRoomFee passes Charging_Item_Name in place of
        /// the default.
        /// </summary>
        private void GetDataRoom(string feeName = "Charging_Divide_Name")
        {
            sqlstr = "";
            sqlstr += "select Community_Name '小区',Floor_Name '楼座',Unit_Name '单元',Room_Code '房间',Fee_Amount as '金额'";
            sqlstr += ",Room_Owner '业主'," + feeName + " '费用',Charge_Record_Date '单据日期',Charge_Record_No '单据编号'";
            sqlstr += ",ReceiveMoney_Name1 '收款方式1',Charge_Record1_Money '金额1',ReceiveMoney_Name2 '收款方式2',Charge_Record2_Money '金额2'";
            sqlstr += " from(";
            // Inner table TA sums Fee_Amount per (charge item, receipt, room, community). Several
            // receivable lines of one item on one receipt and room therefore become one report
            // row.
            sqlstr += " select Room_ID, Community_ID, Charging_Item_ID, Charge_Record_ID, SUM(Fee_Amount) Fee_Amount";
            sqlstr += " from E_Fee_Accounts_Receivable";
            // Only rows with status 1 and void flag 0 are counted, and the community filter is
            // always applied, so CID must hold a value.
            sqlstr += " where Receive_Fee_Status = 1 and Receive_Fee_Void = 0";
            sqlstr += " and Community_ID=" + CID;


            if (RoomID != "")//如果件房间有值
            {
                sqlstr += " and Room_ID =" + RoomID;
            }
            // When Main.DepositTag is 0, only rows with Receive_Fee_DepositType=1 are kept. Any
            // other DepositTag value keeps all deposit types.
            if (Main.DepositTag == 0)
            {
                sqlstr += " and Receive_Fee_DepositType=1";//不统计押金
            }
            if (ChargeRecordID != "")
            {
                sqlstr += " and Charge_Record_ID=" + ChargeRecordID;
            }
            if (ChargeID != "")
            {
                sqlstr += " and Charging_Item_ID in " + ChargeID;
            }
            // Filters on receivable columns go inside TA before grouping. Filters on joined tables
            // are applied in the outer WHERE further down.
            sqlstr += " group by Charging_Item_ID, Charge_Record_ID, Room_ID, Community_ID";
            // Every lookup is a LEFT JOIN, so rows with missing lookups are kept. An outer filter
            // on TB, TC or TF columns still drops those rows once that filter is set.
            sqlstr += ") as TA left join (";
            sqlstr += "select Charge_Record_ID, Charge_Record_No, ReceiveMoney1_ID, ReceiveMoney2_ID, Charge_Record_User, Charge_Record1_Money, Charge_Record2_Money";
            sqlstr += ",Charge_Record_Date, Charge_Record_Status";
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
            // E_Basic_ReceiveMoney is joined twice, as TI and TJ, because a receipt carries two
            // payment slots (ReceiveMoney1_ID and ReceiveMoney2_ID), and each slot needs its own
            // name column.
            sqlstr += " left join(";
            sqlstr += "select ReceiveMoney_ID, ReceiveMoney_Name ReceiveMoney_Name1 from E_Basic_ReceiveMoney";
            sqlstr += ") as TI on TB.ReceiveMoney1_ID = TI.ReceiveMoney_ID left join(";
            sqlstr += "select ReceiveMoney_ID, ReceiveMoney_Name ReceiveMoney_Name2 from E_Basic_ReceiveMoney";
            sqlstr += ") as TJ on TB.ReceiveMoney2_ID = TJ.ReceiveMoney_ID";
            // "1 = 1" lets every optional condition below start with " and " regardless of which
            // ones are present.
            sqlstr += " where 1 = 1";
            if (ChargeDivideID != "")//如果费用分类
            {
                sqlstr += " and TC.Charging_Divide_ID in " + ChargeDivideID;
            }

            if (SDate != "")//如果开始日期有值
            {
                // Dates are quoted text, and SqlText doubles any single quote so the value stays
                // one literal.
                sqlstr += " and Charge_Record_Date >= '" + SqlText(SDate) + "'";
            }
            if (EDate != "")//如果截止
            {
                sqlstr += " and Charge_Record_Date <= '" + SqlText(EDate) + "'";
            }
            if (FloorID != "")//如果楼座
            {
                sqlstr += " and TF.Floor_ID in " + FloorID;
            }
            if (UserID != "")//如果收款人
            {
                sqlstr += " and TB.Charge_Record_User in " + UserID;
            }
            if (ReceiveTypeID != "")//如果收款方式
            {
                // A receipt matches when either payment slot is in the list.
                sqlstr += " and (TB.ReceiveMoney1_ID in " + ReceiveTypeID + " or TB.ReceiveMoney2_ID in " + ReceiveTypeID + ")";
            }
            if (AccountTypeID != "-1")
            {
                // SQL SUBSTRING is 1-based, so this compares the single character at position 13
                // of the receipt number with AccountTypeID.
                sqlstr += " and SUBSTRING(TB.Charge_Record_No,13,1)='" + SqlText(AccountTypeID) + "'";
            }
            // Newest receipt IDs first. This is the order in which rows reach the report.
            sqlstr += " order by TB.Charge_Record_ID Desc";

            // Replaces the field wholesale, and the report later reads this table through
            // ReportList_FetchRecord.
            ListDT = SQLHelper.GetDatatable(sqlstr);
        }

        private void GetDataRoomFee()
        {
            // Same query as GetDataRoom; only the 费用 column shows charge item names instead of
            // category names.
            GetDataRoom("Charging_Item_Name");//按收费项目
        }

        /// <summary>
        /// 返回查询参数
        /// </summary>
        private void GetParaData()
        {
            sqlstr = "";
            // Sums receipt-level money. Slot 1 plus slot 2 gives 收款金额, alongside the balance
            // deduction and the overpayment (结余) totals.
            sqlstr += "select SUM(RD.Charge_Record1_Money) + SUM(RD.Charge_Record2_Money) as '收款金额', SUM(RD.Charge_Record_Balance) as '余额抵扣', SUM(RD.Charge_Record_OutMoney) as '收款结余'";
            sqlstr += " from E_Fee_Charge_Record RD";
            // Receipts are selected with IN rather than joined, so each receipt is summed once
            // even when it has several receivable lines. Joining would multiply its money by its
            // line count.
            sqlstr += " where Charge_Record_ID in ";
            sqlstr += "(";
            sqlstr += "select TA.Charge_Record_ID";
            sqlstr += " from(";
            sqlstr += "select Community_ID, Charging_Item_ID, Room_ID, Fee_Amount, Charge_Record_ID, Receive_Fee_DepositType";
            sqlstr += " from E_Fee_Accounts_Receivable";
            sqlstr += " where Receive_Fee_Status = 1 and Receive_Fee_Void = 0";
            // The filter set mirrors GetDataRoom so the header totals cover the same receipts as
            // the listed rows. The one difference is that ChargeRecordID is tested on TB in the
            // outer WHERE here.
            sqlstr += " and Community_ID=" + CID;



            if (ChargeID != "")
            {
                sqlstr += " and Charging_Item_ID in " + ChargeID;
            }
            if (RoomID != "")//如果件房间有值
            {
                sqlstr += " and Room_ID =" + RoomID;
            }
            if (Main.DepositTag == 0)
            {
                sqlstr += " and Receive_Fee_DepositType=1";//不统计押金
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
            sqlstr += ") as TF on TE.Unit_ID = TF.Unit_ID";

            sqlstr += " where 1=1";

            if (SDate != "")//如果开始日期有值
            {
                sqlstr += " and Charge_Record_Date >= '" + SqlText(SDate) + "'";
            }
            if (EDate != "")//如果截止
            {
                sqlstr += " and Charge_Record_Date <= '" + SqlText(EDate) + "'";
            }
            if (ChargeDivideID != "")//如果费用分类
            {
                sqlstr += " and TC.Charging_Divide_ID in " + ChargeDivideID;
            }
            if (FloorID != "")//如果楼座
            {
                sqlstr += " and TF.Floor_ID in " + FloorID;
            }
            if (ChargeRecordID != "")
            {
                sqlstr += " and TB.Charge_Record_ID=" + ChargeRecordID;
            }
            if (UserID != "")//如果收款人
            {
                sqlstr += " and TB.Charge_Record_User in " + UserID;
            }
            if (ReceiveTypeID != "")//如果收款方式
            {
                sqlstr += " and (TB.ReceiveMoney1_ID in " + ReceiveTypeID + " or TB.ReceiveMoney2_ID in " + ReceiveTypeID + ")";
            }
            if (AccountTypeID != "-1")
            {
                sqlstr += " and SUBSTRING(TB.Charge_Record_No,13,1)='" + SqlText(AccountTypeID) + "'";
            }
            sqlstr += ")";

            // This local ListDT hides the field, so the rows loaded for the report body are left
            // untouched.
            DataTable ListDT = SQLHelper.GetDatatable(sqlstr);

            // When no row comes back, the three money fields keep whatever values they held
            // before.
            if (ListDT.Rows.Count > 0)
            {
                if (ListDT.Rows[0]["收款金额"].ToString() != "")
                {
                    AllMoney = ListDT.Rows[0]["收款金额"].ToString();
                }
                else
                {
                    AllMoney = "0";
                }


                if (ListDT.Rows[0]["余额抵扣"].ToString() != "")
                {
                    BalanceMoney = ListDT.Rows[0]["余额抵扣"].ToString();
                }
                else
                {
                    BalanceMoney = "0";
                }

                if (ListDT.Rows[0]["收款结余"].ToString() != "")
                {
                    OutMoney = ListDT.Rows[0]["收款结余"].ToString();
                }
                else
                {
                    OutMoney = "0";
                }
            }
        }

        /// <summary>
        /// 获取合计收款方式
        /// </summary>
        private void GetTypeMoney()
        {
            // Slot-1 and slot-2 totals come back as separate tables of (method name, amount), and
            // both are merged by method name into ListDT3.
            DataTable ListDT1 = GetTypeMoney1();
            DataTable ListDT2 = GetTypeMoney2();

            //处理返回的数据集
            DataTable ListDT3 = new DataTable();
            ListDT3.Columns.Add("收款方式", typeof(string));
            ListDT3.Columns.Add("收款金额", typeof(string));
            // For each incoming row, a linear search looks for the same method name in ListDT3. A
            // match adds the amount; otherwise a new row is appended.
            if (ListDT1.Rows.Count > 0)
            {
                for (int i = 0; i < ListDT1.Rows.Count; i++)
                {
                    int CheckT1 = 0;
                    for (int j = 0; j < ListDT3.Rows.Count; j++)
                    {
                        if (ListDT1.Rows[i]["收款方式"].Equals(ListDT3.Rows[j]["收款方式"]))
                        {
                            // The column is typed string, so both sides are parsed with
                            // Convert.ToDecimal and the sum is stored back as text. For example,
                            // "100" plus "20" is stored as "120".
                            ListDT3.Rows[j]["收款金额"] = Convert.ToDecimal(ListDT3.Rows[j]["收款金额"])
                                                   + Convert.ToDecimal(ListDT1.Rows[i]["收款金额"]);
                            CheckT1 = 1;
                            break;
                        }
                    }
                    if (CheckT1 == 0)
                    {

                        DataRow Dr = ListDT3.NewRow();
                        Dr["收款方式"] = ListDT1.Rows[i]["收款方式"].ToString();
                        Dr["收款金额"] = ListDT1.Rows[i]["收款金额"].ToString();
                        ListDT3.Rows.Add(Dr);
                    }
                }
            }
            // The same merge is applied to slot-2 totals. A method used in both slots is summed
            // into one row; for example, A:100 from slot 1 and A:20 from slot 2 give A:120.
            if (ListDT2.Rows.Count > 0)
            {
                for (int i = 0; i < ListDT2.Rows.Count; i++)
                {
                    int CheckT2 = 0;
                    for (int j = 0; j < ListDT3.Rows.Count; j++)
                    {
                        if (ListDT2.Rows[i]["收款方式"].Equals(ListDT3.Rows[j]["收款方式"]))
                        {
                            ListDT3.Rows[j]["收款金额"] = Convert.ToDecimal(ListDT3.Rows[j]["收款金额"])
                                                   + Convert.ToDecimal(ListDT2.Rows[i]["收款金额"]);
                            CheckT2 = 1;
                            break;
                        }
                    }
                    if (CheckT2 == 0)
                    {

                        DataRow Dr = ListDT3.NewRow();
                        Dr["收款方式"] = ListDT2.Rows[i]["收款方式"].ToString();
                        Dr["收款金额"] = ListDT2.Rows[i]["收款金额"].ToString();
                        ListDT3.Rows.Add(Dr);
                    }
                }
            }

            // Reset before building, so repeated report initialisation does not append to old
            // text.
            TypeMoney = "";
            if (ListDT3.Rows.Count > 0)
            {
                for (int i = 0; i < ListDT3.Rows.Count; i++)
                {
                    // Each method is written as "name:amount" followed by two spaces, in
                    // first-seen order, with slot-1 methods before methods found only in slot 2.
                    TypeMoney += ListDT3.Rows[i][0].ToString() + ":" + ListDT3.Rows[i][1].ToString() + "  ";
                }
            }
        }


        /// <summary>
        /// 获取合计收款方式1
        /// </summary>
        private DataTable GetTypeMoney1()
        {
            sqlstr = "";
            // The outer query groups the per-receipt slot-1 amounts by method name and sums them.
            sqlstr += "select 收款方式, SUM(收款金额) 收款金额";
            sqlstr += " from(";
            sqlstr += "select ReceiveMoney_Name as '收款方式', Charge_Record1_Money as '收款金额'";
            // The comma join with ReceiveMoney1_ID = ReceiveMoney_ID is an inner join, so receipts
            // with no matching first payment method contribute nothing here.
            sqlstr += " from E_Fee_Charge_Record RD, E_Basic_ReceiveMoney RM";
            sqlstr += " where ReceiveMoney1_ID = ReceiveMoney_ID";
            sqlstr += " and Charge_Record_ID in ";
            sqlstr += "(";
            sqlstr += "select TA.Charge_Record_ID";
            sqlstr += " from(";
            sqlstr += "select Community_ID, Charging_Item_ID, Room_ID, Fee_Amount, Charge_Record_ID, Receive_Fee_DepositType";
            sqlstr += " from E_Fee_Accounts_Receivable";
            sqlstr += " where Receive_Fee_Status = 1 and Receive_Fee_Void = 0";

            // The receipt-selection subquery repeats GetParaData's filters, so these per-method
            // totals cover the same receipts as the header total.
            sqlstr += " and Community_ID=" + CID;



            if (ChargeID != "")
            {
                sqlstr += " and Charging_Item_ID in " + ChargeID;
            }
            if (RoomID != "")//如果件房间有值
            {
                sqlstr += " and Room_ID =" + RoomID;
            }
            if (Main.DepositTag == 0)
            {
                sqlstr += " and Receive_Fee_DepositType=1";//不统计押金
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

            if (SDate != "")//如果开始日期有值
            {
                sqlstr += " and Charge_Record_Date >= '" + SqlText(SDate) + "'";
            }
            if (EDate != "")//如果截止
            {
                sqlstr += " and Charge_Record_Date <= '" + SqlText(EDate) + "'";
            }
            if (ChargeDivideID != "")//如果费用分类
            {
                sqlstr += " and TC.Charging_Divide_ID in " + ChargeDivideID;
            }
            if (FloorID != "")//如果楼座
            {
                sqlstr += " and TF.Floor_ID in " + FloorID;
            }
            if (ChargeRecordID != "")
            {
                sqlstr += " and TB.Charge_Record_ID=" + ChargeRecordID;
            }
            if (UserID != "")//如果收款人
            {
                sqlstr += " and TB.Charge_Record_User in " + UserID;
            }
            if (ReceiveTypeID != "")//如果收款方式
            {
                // A receipt qualifies when either slot matches the list. Its slot-1 amount is then
                // summed under slot 1's own method name, even if only slot 2 matched.
                sqlstr += " and (TB.ReceiveMoney1_ID in " + ReceiveTypeID + " or TB.ReceiveMoney2_ID in " + ReceiveTypeID + ")";
            }
            if (AccountTypeID != "-1")
            {
                sqlstr += " and SUBSTRING(TB.Charge_Record_No,13,1)='" + SqlText(AccountTypeID) + "'";
            }
            sqlstr += ")";
            // The first ")" closes the IN list and the second closes the derived table TTA that is
            // grouped by method name.
            sqlstr += ") as TTA group by 收款方式";

            DataTable ListDT = SQLHelper.GetDatatable(sqlstr);

            return ListDT;
        }

        /// <summary>
        /// 获取合计收款方式2
        /// </summary>
        private DataTable GetTypeMoney2()
        {
            sqlstr = "";
            sqlstr += "select 收款方式, SUM(收款金额) 收款金额";
            sqlstr += " from(";
            // Identical to GetTypeMoney1 except that it reads Charge_Record2_Money and matches on
            // ReceiveMoney2_ID, yielding the second-slot totals.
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
            if (RoomID != "")//如果件房间有值
            {
                sqlstr += " and Room_ID =" + RoomID;
            }
            if (Main.DepositTag == 0)
            {
                sqlstr += " and Receive_Fee_DepositType=1";//不统计押金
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

            if (SDate != "")//如果开始日期有值
            {
                sqlstr += " and Charge_Record_Date >= '" + SqlText(SDate) + "'";
            }
            if (EDate != "")//如果截止
            {
                sqlstr += " and Charge_Record_Date <= '" + SqlText(EDate) + "'";
            }
            if (ChargeDivideID != "")//如果费用分类
            {
                sqlstr += " and TC.Charging_Divide_ID in " + ChargeDivideID;
            }
            if (FloorID != "")//如果楼座
            {
                sqlstr += " and TF.Floor_ID in " + FloorID;
            }
            if (ChargeRecordID != "")
            {
                sqlstr += " and TB.Charge_Record_ID=" + ChargeRecordID;
            }
            if (UserID != "")//如果收款人
            {
                sqlstr += " and TB.Charge_Record_User in " + UserID;
            }
            if (ReceiveTypeID != "")//如果收款方式
            {
                sqlstr += " and (TB.ReceiveMoney1_ID in " + ReceiveTypeID + " or TB.ReceiveMoney2_ID in " + ReceiveTypeID + ")";
            }
            if (AccountTypeID != "-1")
            {
                sqlstr += " and SUBSTRING(TB.Charge_Record_No,13,1)='" + SqlText(AccountTypeID) + "'";
            }
            sqlstr += ")";
            sqlstr += ") as TTA group by 收款方式";
            // The table's columns are named 收款方式 and 收款金额, and GetTypeMoney looks them up by those
            // names.
            DataTable ListDT = SQLHelper.GetDatatable(sqlstr);
            return ListDT;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles every single quote so that a value placed inside '…' stays one SQL string,
            // e.g. "a'b" becomes "a''b". Null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        //打印
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // Writes a log entry first, then opens the print preview of the report that is already
            // filled.
            InitForm.AddLog("收据汇总表", "打印");
            Report.PrintPreview(true);
        }

        //导出
        private void BtnExport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收据汇总表", "导出");
            // Exports the current report contents under the given file name through ExcelHelper.
            ExcelHelper.ReportToExcel(Report, "收据汇总表.XLS");
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer cleanup. It disposes only the components container, then lets the
            // base Form release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiptReportItem));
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
            this.axGRDisplayViewer1.Location = new System.Drawing.Point(5, 40);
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
            // ReceiptReportItem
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
            this.Name = "ReceiptReportItem";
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
