/*
 * Sums collected fees per community and fee grouping, puts the sums into a Grid++ report and lets
 * the user preview, print or export it. The caller sets the public filter fields before the form
 * loads, because every query reads them. On load the form enables the buttons the user's
 * permissions allow and chooses one of two grouping queries by the "BusinessReportType" entry. It
 * then passes ListDT and two callbacks to GridReportHelper.Show. ReportInitialize runs two more
 * queries, one for totals and one for sums per payment method, and ReportList_FetchRecord copies
 * ListDT into the report.
 */
using System;
using System.Data;
using System.Configuration;
using System.Windows.Forms;
using PropertyMS.DAL;
using grproLib;
using PropertyMS.Properties;

namespace PropertyMS.Setting
{
    public partial class BusinessReportNewItem : Form
    {
        /// <summary>
        /// Rows of the grouping query, with columns Community_Name, 费用归属 and 收款金额. GetData or
        /// GetDataFee fills it, and it must be set before GetReport runs, because GetReport and the
        /// fetch callback both read it.
        /// </summary>
        DataTable ListDT;
        /// <summary>
        /// Shared buffer for the query text. Each query method resets or overwrites it before it
        /// builds its own statement, so no state carries over from one query to the next.
        /// </summary>
        string sqlstr = "";
        /// <summary>
        /// Date filters. An empty string means no bound on that side. Any other value goes through
        /// Convert.ToDateTime, which throws if the text is not a date.
        /// </summary>
        public string SDate = "";             //开始日期
        public string EDate = "";             //截止日期
        public string CName = "";             //小区名称
        public string FName = "";             //楼盘名称
        public string UName = "";             //单元名称
        public string RMCode = "";            //房间名称
        public string OName = "";             //业主名称
        public string ChargeName = "";        //费用类别
        public string ChargeCode = "";        //收据编号
        public string ChargeUser = "";        //收款员
        public string ChargeMark = "";        //备注
        public string ChargeType = "";        //收款方式
        public string ChannelID = "";         //收款渠道
        /// <summary>
        /// Raw text of the first three columns of the totals query. They stay empty until
        /// GetParaData finds a row, and ReportInitialize reads an empty value as 0.
        /// </summary>
        string AllMoney = "";                //收款金额
        string BalanceMoney = "";            //余额抵扣
        string OutMoney = "";                //收款结余
        /// <summary>
        /// Built by GetTypeMoney as a run of "method:amount" pairs separated by two spaces, for
        /// example "Cash:100  Card:50  ".
        /// </summary>
        string TypeMoney = "";                //收款方式
        /// <summary>
        /// One report object for the whole life of the form. Display, printing and export all use
        /// it, so printing or exporting shows whatever was last loaded into it.
        /// </summary>
        grproLib.GridppReport Report = new grproLib.GridppReportClass();

        public BusinessReportNewItem()
        {
            InitializeComponent();
        }

        public void Refresh_Method()
        {

        }

        /// <summary>
        /// The order matters. CheckRole runs first so the buttons are set before the report is
        /// built, and one of the data methods must fill ListDT before GetReport reads ListDT.Rows.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            CheckRole();
            // If the entry is missing or its connection string is "1", the grouping is by charging
            // divide (GetData). Any other value groups by charging item name (GetDataFee).
            if (ConfigurationManager.ConnectionStrings["BusinessReportType"] != null)
            {
                if (ConfigurationManager.ConnectionStrings["BusinessReportType"].ToString() == "1")
                {
                    GetData();
                }
                else
                {
                    GetDataFee();
                }
            }
            else
            {
                GetData();
            }
            GetReport();
        }
        /// <summary>
        /// 验证权限
        /// </summary>
        private void CheckRole()
        {
            // Permissions are matched against the values of Main.HP, not its keys. The key is
            // built from the form's Name, which gives "BusinessReportNewItem-btnExport". Both
            // buttons start disabled, so they stay off unless their entry is present.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnExport"))
            {
                BtnExport.Enabled = true;
            }
            // This permission string is spelled "-btnPrinte". It must match that spelling exactly
            // in Main.HP, or printing stays disabled.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnPrinte"))
            {
                BtnPrint.Enabled = true;
            }
        }
        /// <summary>
        /// Runs the same data selection and report build as the Load handler.
        /// </summary>
        private void initwindow()
        {
            if (ConfigurationManager.ConnectionStrings["BusinessReportType"] != null)
            {
                if (ConfigurationManager.ConnectionStrings["BusinessReportType"].ToString() == "1")
                {
                    GetData();
                }
                else
                {
                    GetDataFee();
                }
            }
            else
            {
                GetData();
            }
            GetReport();
        }
        //把数据库里取出来的数据匹配到报表中
        private void ReportList_FetchRecord()
        {
            // Called from inside the report's record-fetch step. It hands over whatever ListDT
            // holds at that moment.
            System.Data.DataTable rsFirst = ListDT;     //获取数据库数据
            GridReportHelper.FillRecordToReport(Report, rsFirst);   //把数据库里取出来的数据匹配到报表中
        }
        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            // Loads the "BusinessReportNewItem.grf" template into Report and shows it in the
            // viewer. ReportInitialize and ReportList_FetchRecord are passed as callbacks, so the
            // parameter queries run from inside this call.
            GridReportHelper.Show(Report, axGRDisplayViewer1, "BusinessReportNewItem.grf", ReportInitialize, ReportList_FetchRecord);
            // When the query returned zero rows, a label says no matching data was found. The
            // report is still shown either way.
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
        }
        /// <summary>
        /// 报表初始化
        /// </summary>
        private void ReportInitialize()
        {
            // GetParaData must run before the three money parameters are set, because they read
            // the strings it fills.
            GetParaData();
            Report.ParameterByName("收款金额").AsFloat = System.Convert.ToDouble(AllMoney == "" ? "0" : AllMoney);
            Report.ParameterByName("余额抵扣").AsFloat = System.Convert.ToDouble(BalanceMoney == "" ? "0" : BalanceMoney);
            Report.ParameterByName("收款结余").AsFloat = System.Convert.ToDouble(OutMoney == "" ? "0" : OutMoney);
            // GetTypeMoney builds TypeMoney, which the next line needs.
            GetTypeMoney();
            Report.ParameterByName("收款方式").AsString = TypeMoney;
            Report.ParameterByName("开始日期").AsString = this.SDate;
            Report.ParameterByName("截止日期").AsString = this.EDate;
            Report.ParameterByName("小区名称").AsString = this.CName;
            Report.ParameterByName("制表人").AsString = Main.UserName;
        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        private static string Esc(string value)
        {
            // Doubles each single quote so the value stays inside its SQL string literal, for
            // example A'1 becomes A''1. A null value gives "". The characters % and _ are not
            // escaped, so inside LIKE they keep their wildcard meaning.
            return value == null ? "" : value.Replace("'", "''");
        }

        //取得数据源
        private void GetData()
        {
            // Groups by community and charging divide name (CD.Charging_Divide_Name, exposed as
            // 费用归属). The inner select distinct drops repeated joined rows before the outer query
            // sums Charge_Record_Money.
            sqlstr = "";

            sqlstr += "select Community_Name,费用归属,SUM(Charge_Record_Money) '收款金额'";
            // Charge_Record_ID and Parking_Item_ID are selected so that distinct only merges rows
            // that are identical on these columns. It does not merge different charges that happen
            // to share an amount.
            sqlstr += " from (select distinct CI.Charging_Item_Name as '费用项目',CD.Charging_Divide_Name '费用归属',RC.Parking_Item_ID,RC.Charging_Item_Name,C.Community_Name,RC.Charge_Record_Money,RC.Charge_Record_ID";
            sqlstr += " from E_Fee_Accounts_Receivable RC,E_Fee_Charge_Record RD,E_Basic_Charging_Item CI,E_Basic_Info_Room RM,";
            sqlstr += "E_Basic_Info_Unit U,E_Basic_Info_Floor F,E_Basic_Info_Community C,E_Basic_Charging_Divide CD";
            sqlstr += " where RC.Charge_Record_ID=RD.Charge_Record_ID and RC.Charging_Item_ID=CI.Charging_Item_ID and CI.Charging_Divide_ID=CD.Charging_Divide_ID and RC.Community_ID=C.Community_ID";
            // Filtering by floor and unit name works only because of this chain of joins from room
            // to unit, floor and community.
            sqlstr += " and RC.Room_ID=RM.Room_ID and RM.Unit_ID=U.Unit_ID and U.Floor_ID=F.Floor_ID and F.Community_ID=C.Community_ID";
            sqlstr += " and RC.Receive_Fee_Status=1 and RC.Receive_Fee_Void=0";
            if (this.SDate != "")
            {
                // Both bounds are inclusive, and each date is formatted by an InitForm helper
                // before it is compared as a string literal.
                sqlstr += " and RD.Charge_Record_Date >= '" + InitForm.FormatSDateStr(Convert.ToDateTime(this.SDate)) + "'";
            }
            if (this.EDate != "")
            {
                sqlstr += " and RD.Charge_Record_Date <= '" + InitForm.FormatEDateStr(Convert.ToDateTime(this.EDate)) + "'";
            }
            if (this.CName != "")
            {
                sqlstr += " and C.Community_Name='" + Esc(this.CName) + "'";
            }
            if (this.FName != "")
            {
                sqlstr += " and F.Floor_Name='" + Esc(this.FName) + "'";
            }
            if (this.UName != "")
            {
                sqlstr += " and U.Unit_Name='" + Esc(this.UName) + "'";
            }
            if (this.RMCode != "")
            {
                // Room code, owner, receipt number, cashier and remark use a LIKE contains-match,
                // while community, floor and unit names must match exactly.
                sqlstr += " and RM.Room_Code like '%" + Esc(this.RMCode) + "%'";
            }
            if (this.OName != "")
            {
                sqlstr += " and RM.Room_Owner like '%" + Esc(this.OName) + "%'";
            }
            if (this.ChargeCode != "")
            {
                sqlstr += " and RD.Charge_Record_No like '%" + Esc(this.ChargeCode) + "%'";
            }
            if (this.ChargeUser != "")
            {
                sqlstr += " and RD.Charge_Record_User like '%" + Esc(this.ChargeUser) + "%'";
            }
            if (this.ChargeMark != "")
            {
                sqlstr += " and RD.Charge_Record_Mark like '%" + Esc(this.ChargeMark) + "%'";
            }
            // The deposit-type filter is added only when Main.DepositTag is 0. Any other value
            // leaves it out.
            if (Main.DepositTag == 0)
            {
                sqlstr += " and RC.Receive_Fee_DepositType=1";
            }
            if (this.ChannelID != "")
            {
                // Compares the 13th character of the receipt number (SQL SUBSTRING counts from 1)
                // with ChannelID. For example, a number whose 13th character is '2' matches
                // ChannelID "2".
                sqlstr += " and SUBSTRING(RD.Charge_Record_No,13,1)='" + Esc(this.ChannelID) + "'";
            }
            // "" and "0" both mean no payment-method filter. Any other id matches a record that
            // uses it in either of its two payment slots.
            if (this.ChargeType != ""&&this.ChargeType!="0")
            {
                sqlstr += " and (ReceiveMoney1_ID='" + Esc(this.ChargeType) + "' or ReceiveMoney2_ID='" + Esc(this.ChargeType) + "')";
            }
            // The derived table must be aliased ("TB") for the outer group by to work.
            sqlstr += " ) as TB group by Community_Name,费用归属";

            ListDT = SQLHelper.GetDatatable(sqlstr);
        }
        /// <summary>
        /// Uses the same filters as GetData, but the grouping key 费用归属 comes from the receivable's
        /// own Charging_Item_Name, so the charging divide table is not joined.
        /// </summary>
        private void GetDataFee()
        {
            sqlstr = "";

            sqlstr += "select Community_Name,费用归属,SUM(Charge_Record_Money) '收款金额'";
            sqlstr += " from (select distinct RC.Charging_Item_Name as '费用归属',RC.Parking_Item_ID,RC.Charging_Item_Name,C.Community_Name,RC.Charge_Record_Money,RC.Charge_Record_ID";
            sqlstr += " from E_Fee_Accounts_Receivable RC,E_Fee_Charge_Record RD,E_Basic_Charging_Item CI,E_Basic_Info_Room RM,";
            sqlstr += "E_Basic_Info_Unit U,E_Basic_Info_Floor F,E_Basic_Info_Community C";
            sqlstr += " where RC.Charge_Record_ID=RD.Charge_Record_ID and RC.Charging_Item_ID=CI.Charging_Item_ID and RC.Community_ID=C.Community_ID";
            sqlstr += " and RC.Room_ID=RM.Room_ID and RM.Unit_ID=U.Unit_ID and U.Floor_ID=F.Floor_ID and F.Community_ID=C.Community_ID";
            sqlstr += " and RC.Receive_Fee_Status=1 and RC.Receive_Fee_Void=0";
            if (this.SDate != "")
            {
                sqlstr += " and RD.Charge_Record_Date >= '" + InitForm.FormatSDateStr(Convert.ToDateTime(this.SDate)) + "'";
            }
            if (this.EDate != "")
            {
                sqlstr += " and RD.Charge_Record_Date <= '" + InitForm.FormatEDateStr(Convert.ToDateTime(this.EDate)) + "'";
            }
            if (this.CName != "")
            {
                sqlstr += " and C.Community_Name='" + Esc(this.CName) + "'";
            }
            if (this.FName != "")
            {
                sqlstr += " and F.Floor_Name='" + Esc(this.FName) + "'";
            }
            if (this.UName != "")
            {
                sqlstr += " and U.Unit_Name='" + Esc(this.UName) + "'";
            }
            if (this.RMCode != "")
            {
                sqlstr += " and RM.Room_Code like '%" + Esc(this.RMCode) + "%'";
            }
            if (this.OName != "")
            {
                sqlstr += " and RM.Room_Owner like '%" + Esc(this.OName) + "%'";
            }
            if (this.ChargeCode != "")
            {
                sqlstr += " and RD.Charge_Record_No like '%" + Esc(this.ChargeCode) + "%'";
            }
            if (this.ChargeUser != "")
            {
                sqlstr += " and RD.Charge_Record_User like '%" + Esc(this.ChargeUser) + "%'";
            }
            if (this.ChargeMark != "")
            {
                sqlstr += " and RD.Charge_Record_Mark like '%" + Esc(this.ChargeMark) + "%'";
            }
            if (Main.DepositTag == 0)
            {
                sqlstr += " and RC.Receive_Fee_DepositType=1";
            }
            if (this.ChannelID != "")
            {
                sqlstr += " and SUBSTRING(RD.Charge_Record_No,13,1)='" + Esc(this.ChannelID) + "'";
            }
            if (this.ChargeType != "" && this.ChargeType != "0")
            {
                sqlstr += " and (ReceiveMoney1_ID='" + Esc(this.ChargeType) + "' or ReceiveMoney2_ID='" + Esc(this.ChargeType) + "')";
            }
            sqlstr += " ) as TB group by Community_Name,费用归属";

            ListDT = SQLHelper.GetDatatable(sqlstr);

        }

        /// <summary>
        /// Totals for the report header, taken directly from charge records with
        /// Charge_Record_Status=0. Its filters repeat those of the grouping query, so the header
        /// and the detail rows cover the same records.
        /// </summary>
        private void GetParaData()
        {
            // The two money columns are summed separately and then added. If either SUM is NULL,
            // the whole expression is NULL in SQL, so 收款金额 comes back as "" and is later shown as
            // 0.
            sqlstr = "select SUM(RD.Charge_Record1_Money)+SUM(RD.Charge_Record2_Money) as '收款金额',SUM(RD.Charge_Record_Balance) as '余额抵扣',";
            sqlstr += "SUM(RD.Charge_Record_OutMoney) as '收款结余'";
            sqlstr += " from E_Fee_Charge_Record RD,E_Basic_Info_Community C, E_Basic_Info_Floor F,E_Basic_Info_Unit U, E_Basic_Info_Room RM";
            sqlstr += " where RD.Room_ID = RM.Room_ID and RM.Unit_ID = U.Unit_ID and U.Floor_ID = F.Floor_ID and F.Community_ID = C.Community_ID";
            sqlstr += " and Charge_Record_Status = 0";
            if (this.SDate != "")
            {
                sqlstr += " and RD.Charge_Record_Date >= '" + InitForm.FormatSDateStr(Convert.ToDateTime(this.SDate)) + "'";
            }
            if (this.EDate != "")
            {
                sqlstr += " and RD.Charge_Record_Date <= '" + InitForm.FormatEDateStr(Convert.ToDateTime(this.EDate)) + "'";
            }
            if (this.CName != "")
            {
                sqlstr += " and C.Community_Name='" + Esc(this.CName) + "'";
            }
            if (this.FName != "")
            {
                sqlstr += " and F.Floor_Name='" + Esc(this.FName) + "'";
            }
            if (this.UName != "")
            {
                sqlstr += " and U.Unit_Name='" + Esc(this.UName) + "'";
            }
            if (this.RMCode != "")
            {
                sqlstr += " and RM.Room_Code like '%" + Esc(this.RMCode) + "%'";
            }
            if (this.OName != "")
            {
                sqlstr += " and RM.Room_Owner like '%" + Esc(this.OName) + "%'";
            }
            if (this.ChargeCode != "")
            {
                sqlstr += " and RD.Charge_Record_No like '%" + Esc(this.ChargeCode) + "%'";
            }
            if (this.ChargeUser != "")
            {
                sqlstr += " and RD.Charge_Record_User like '%" + Esc(this.ChargeUser) + "%'";
            }
            if (this.ChargeMark != "")
            {
                sqlstr += " and RD.Charge_Record_Mark like '%" + Esc(this.ChargeMark) + "%'";
            }
            if (Main.DepositTag == 0)
            {
                // This query has no receivable join, so the deposit-type filter goes through a
                // subquery on E_Fee_Accounts_Receivable instead of an RC column.
                sqlstr += " and RD.Charge_Record_ID in (select Charge_Record_ID from E_Fee_Accounts_Receivable where Receive_Fee_DepositType=1)";
            }
            if (this.ChannelID != "")
            {
                sqlstr += " and SUBSTRING(RD.Charge_Record_No,13,1)='" + Esc(this.ChannelID) + "'";
            }
            if (this.ChargeType != "" && this.ChargeType != "0")
            {
                sqlstr += " and (ReceiveMoney1_ID='" + Esc(this.ChargeType) + "' or ReceiveMoney2_ID='" + Esc(this.ChargeType) + "')";
            }
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            // An aggregate with no group by returns one row even when no record matches. If no row
            // comes back, the previous values are kept.
            if (dt.Rows.Count > 0)
            {
                AllMoney = dt.Rows[0][0].ToString();
                BalanceMoney = dt.Rows[0][1].ToString();
                OutMoney = dt.Rows[0][2].ToString();
            }
        }

        /// <summary>
        /// A record can split its payment over two methods, ReceiveMoney1 and ReceiveMoney2. The
        /// first half of the union takes the slot-1 amount with its method name, and the second
        /// half takes the slot-2 amount. The outer query then sums by method name. For example, one
        /// record paying 100 by cash in slot 1 and 50 by card in slot 2 adds 100 to cash and 50 to
        /// card.
        /// </summary>
        private void GetTypeMoney()
        {
            sqlstr = "";
            sqlstr += "select 收款方式, SUM(收款金额) 收款金额";
            sqlstr += " from(";
            sqlstr += "select M.ReceiveMoney_Name as '收款方式',Charge_Record1_Money as '收款金额'";
            sqlstr += " from E_Fee_Charge_Record RD,E_Basic_Info_Room RM,E_Basic_Info_Unit U,E_Basic_Info_Floor F,E_Basic_Info_Community C,E_Basic_ReceiveMoney M";
            sqlstr += " where RD.Community_ID=C.Community_ID and RD.ReceiveMoney1_ID=M.ReceiveMoney_ID and RD.Room_ID=RM.Room_ID and RM.Unit_ID=U.Unit_ID";
            sqlstr += " and U.Floor_ID=F.Floor_ID and F.Community_ID=C.Community_ID and Charge_Record_Status=0";
            if (this.SDate != "")
            {
                sqlstr += " and RD.Charge_Record_Date >= '" + InitForm.FormatSDateStr(Convert.ToDateTime(this.SDate)) + "'";
            }
            if (this.EDate != "")
            {
                sqlstr += " and RD.Charge_Record_Date <= '" + InitForm.FormatEDateStr(Convert.ToDateTime(this.EDate)) + "'";
            }
            if (this.CName != "")
            {
                sqlstr += " and C.Community_Name='" + Esc(this.CName) + "'";
            }
            if (this.FName != "")
            {
                sqlstr += " and F.Floor_Name='" + Esc(this.FName) + "'";
            }
            if (this.UName != "")
            {
                sqlstr += " and U.Unit_Name='" + Esc(this.UName) + "'";
            }
            if (this.RMCode != "")
            {
                sqlstr += " and RM.Room_Code like '%" + Esc(this.RMCode) + "%'";
            }
            if (this.OName != "")
            {
                sqlstr += " and RM.Room_Owner like '%" + Esc(this.OName) + "%'";
            }
            if (this.ChargeCode != "")
            {
                sqlstr += " and RD.Charge_Record_No like '%" + Esc(this.ChargeCode) + "%'";
            }
            if (this.ChargeUser != "")
            {
                sqlstr += " and RD.Charge_Record_User like '%" + Esc(this.ChargeUser) + "%'";
            }
            if (this.ChargeMark != "")
            {
                sqlstr += " and RD.Charge_Record_Mark like '%" + Esc(this.ChargeMark) + "%'";
            }
            if (Main.DepositTag == 0)
            {
                sqlstr += " and RD.Charge_Record_ID in (select Charge_Record_ID from E_Fee_Accounts_Receivable where Receive_Fee_DepositType=1)";
            }
            if (this.ChannelID != "")
            {
                sqlstr += " and SUBSTRING(RD.Charge_Record_No,13,1)='" + Esc(this.ChannelID) + "'";
            }
            if (this.ChargeType != "" && this.ChargeType != "0")
            {
                sqlstr += " and (ReceiveMoney1_ID='" + Esc(this.ChargeType) + "' or ReceiveMoney2_ID='" + Esc(this.ChargeType) + "')";
            }
            // union all keeps identical rows, such as two records paying the same amount by the
            // same method. A plain union would merge them and lower the sum.
            sqlstr += " union all";
            sqlstr += " select M.ReceiveMoney_Name as '收款方式',Charge_Record2_Money as '收款金额'";
            sqlstr += " from E_Fee_Charge_Record RD,E_Basic_Info_Room RM,E_Basic_Info_Unit U,E_Basic_Info_Floor F,E_Basic_Info_Community C,E_Basic_ReceiveMoney M";
            // This half joins M on ReceiveMoney2_ID, so the method name fits the slot-2 amount.
            // Apart from that, its filters are the same as the first half's.
            sqlstr += " where RD.Community_ID=C.Community_ID and RD.ReceiveMoney2_ID=M.ReceiveMoney_ID and RD.Room_ID=RM.Room_ID and RM.Unit_ID=U.Unit_ID";
            sqlstr += " and U.Floor_ID=F.Floor_ID and F.Community_ID=C.Community_ID and Charge_Record_Status=0";
            if (this.SDate != "")
            {
                sqlstr += " and RD.Charge_Record_Date >= '" + InitForm.FormatSDateStr(Convert.ToDateTime(this.SDate)) + "'";
            }
            if (this.EDate != "")
            {
                sqlstr += " and RD.Charge_Record_Date <= '" + InitForm.FormatEDateStr(Convert.ToDateTime(this.EDate)) + "'";
            }
            if (this.CName != "")
            {
                sqlstr += " and C.Community_Name='" + Esc(this.CName) + "'";
            }
            if (this.FName != "")
            {
                sqlstr += " and F.Floor_Name='" + Esc(this.FName) + "'";
            }
            if (this.UName != "")
            {
                sqlstr += " and U.Unit_Name='" + Esc(this.UName) + "'";
            }
            if (this.RMCode != "")
            {
                sqlstr += " and RM.Room_Code like '%" + Esc(this.RMCode) + "%'";
            }
            if (this.OName != "")
            {
                sqlstr += " and RM.Room_Owner like '%" + Esc(this.OName) + "%'";
            }
            if (this.ChargeCode != "")
            {
                sqlstr += " and RD.Charge_Record_No like '%" + Esc(this.ChargeCode) + "%'";
            }
            if (this.ChargeUser != "")
            {
                sqlstr += " and RD.Charge_Record_User like '%" + Esc(this.ChargeUser) + "%'";
            }
            if (this.ChargeMark != "")
            {
                sqlstr += " and RD.Charge_Record_Mark like '%" + Esc(this.ChargeMark) + "%'";
            }
            if (Main.DepositTag == 0)
            {
                sqlstr += " and RD.Charge_Record_ID in (select Charge_Record_ID from E_Fee_Accounts_Receivable where Receive_Fee_DepositType=1)";
            }
            if (this.ChannelID != "")
            {
                sqlstr += " and SUBSTRING(RD.Charge_Record_No,13,1)='" + Esc(this.ChannelID) + "'";
            }
            if (this.ChargeType != "" && this.ChargeType != "0")
            {
                sqlstr += " and (ReceiveMoney1_ID='" + Esc(this.ChargeType) + "' or ReceiveMoney2_ID='" + Esc(this.ChargeType) + "')";
            }
            sqlstr += " )as TA group by 收款方式";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Appends to TypeMoney rather than replacing it. Each method name is followed
                    // by its summed amount and two spaces.
                    TypeMoney = TypeMoney + dt.Rows[i][0].ToString() + ":" + dt.Rows[i][1].ToString() +"  ";
                }
            }
        }

        /// <summary>
        /// 打印报表
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // Writes the audit log entry first, then opens the print preview of the report as it
            // currently stands.
            InitForm.AddLog("营业报表", "打印");
            Report.PrintPreview(true);
        }
        /// <summary>
        /// 导出报表
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("营业报表", "导出");
            // Exports the current report contents to Excel under the fixed file name "营业报表.XLS".
            ExcelHelper.ReportToExcel(Report, @"营业报表.XLS");
        }
    }
}
