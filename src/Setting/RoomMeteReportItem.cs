/*
 * Builds a meter-usage report for one community from receivable records and shows it in a report
 * viewer, with permission-gated print and export. The caller fills the public filter fields before
 * the form loads. The Load handler then checks permissions, runs the query into ListDT, and hands
 * the template to the viewer. Two callbacks serve the viewer: ReportInitialize sets the header
 * parameters and ReportList_FetchRecord supplies rows from ListDT. The one shared Report object is
 * what printing and exporting later act on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using grproLib;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class RoomMeteReportItem : Form
    {
        /// <summary>
        /// Holds the most recently built query text; GetDataRoom resets it before building.
        /// </summary>
        string sqlstr = "";
        DataTable ListDT;//报表数据集

        public string CName = "";
        public string CID = "";
        public string ChargeDivideID = "";
        public string ChargeID = "";
        public string FloorID = "";
        public string RoomID = "";
        public string ChargeRecordID = "";
        /// <summary>
        /// A value of -1 means no filter; any other value is matched against TA.Receive_Fee_Status.
        /// </summary>
        public string AccountStatusID = "-1";
        public string BillStatusID = "-1";
        public string DepositStatusID = "-1";
        public string UserID = "";//收费人
        public string ReceiveTypeID = "";//收款方式
        /// <summary>
        /// A value of -1 means no filter; otherwise it is compared with one character of the charge
        /// record number.
        /// </summary>
        public string AccountTypeID = "-1";

        /// <summary>
        /// Compared with Account_EDate as string literals, both ends inclusive, and also passed to
        /// Convert.ToDateTime in ReportInitialize, so a value must parse as a date by then.
        /// </summary>
        public string SDate = "";
        public string EDate = "";
        public string SMonth = "";
        public string EMonth = "";

        /// <summary>
        /// Created once per form: GetReport loads the template into it, the callbacks fill it, and
        /// print and export use the same instance.
        /// </summary>
        GridppReport Report = new GridppReportClass(); //创建一个Gridreport类的对象

        public RoomMeteReportItem()
        {
            InitializeComponent();
        }

        public void Refresh_Method()
        {
        }

        /// <summary>
        /// GetDataRoom must run before GetReport, because GetReport reads ListDT.Rows.Count and the
        /// fetch callback reads ListDT.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            CheckRole();
            GetDataRoom();
            GetReport();
        }
        //权限设置
        private void CheckRole()
        {
            // Both buttons start disabled in the designer, so each is enabled only when Main.HP
            // contains the form name plus the button suffix as a value.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnExport"))
            {
                BtnExport.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnPrinte"))
            {
                BtnPrint.Enabled = true;
            }
        }

      

        //初始化窗口
        private void initwindow()
        {
            GetDataRoom();
            GetReport();
        }

        //Record回调事件
        private void ReportList_FetchRecord()
        {
            // ListDT is read when the viewer asks for records, so it returns whatever the last
            // GetDataRoom call loaded.
            DataTable MasterData = ListDT;
            
            GridReportHelper.FillRecordToReport(Report, MasterData);
        }

        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            GridReportHelper.Show(Report, axGRDisplayViewer1, "RoomMeteReportItem.grf", ReportInitialize, ReportList_FetchRecord);
            // The no-data label shows only when the query returned zero rows; the viewer is shown
            // either way.
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
        }
        //报表初始化
        private void ReportInitialize()
        {
            // Each date is reformatted with the current culture's short date pattern.
            Report.ParameterByName("开始日期").AsString = Convert.ToDateTime(SDate).ToShortDateString();
            Report.ParameterByName("截止日期").AsString = Convert.ToDateTime(EDate).ToShortDateString();
            Report.ParameterByName("小区名称").AsString = CName;
            Report.ParameterByName("制表人").AsString = Main.UserName;
        }

        //SQL字符串转义
        private static string SqlText(string value)
        {
            // Doubling single quotes lets the value sit inside a '...' literal; null is returned
            // unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        //SQL列表转义，如 (1,2) 或 ('a','b')
        private static string SqlList(string value)
        {
            // One outer pair of parentheses is stripped if present, so "(1,2)" and "1,2" give the
            // same result.
            string s = value.Trim();
            if (s.StartsWith("(") && s.EndsWith(")"))
            {
                s = s.Substring(1, s.Length - 2);
            }
            List<string> items = new List<string>();
            StringBuilder item = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\'')
                {
                    // Inside a quoted item, two quotes in a row are an escaped quote: one is kept
                    // and the second is skipped.
                    if (quoted && i + 1 < s.Length && s[i + 1] == '\'')
                    {
                        item.Append('\'');
                        i++;
                    }
                    else
                    {
                        quoted = !quoted;
                    }
                }
                else if (!quoted && c == ',')
                {
                    items.Add(item.ToString());
                    item.Length = 0;
                }
                else if (quoted || !char.IsWhiteSpace(c))
                {
                    item.Append(c);
                }
            }
            // The last item is added after the loop, so an empty input still produces one empty
            // item and returns ('').
            items.Add(item.ToString());
            StringBuilder result = new StringBuilder("(");
            for (int i = 0; i < items.Count; i++)
            {
                if (i > 0)
                {
                    result.Append(",");
                }
                // Every item is re-quoted as a string literal. For example, (1, 'a''b',c) becomes
                // ('1','a''b','c').
                result.Append("'").Append(SqlText(items[i])).Append("'");
            }
            return result.Append(")").ToString();
        }

        //获取报表数据集
        private void GetDataRoom()
        {
            // The inner query TA selects the non-void receivables whose charging item has
            // Charging_Type_ID 2, limited to one community. It is then left-joined to the charge
            // record, item, divide, room, unit, floor and community tables.
            sqlstr = "";
            sqlstr += "select Floor_Ord,Unit_Ord,Room_Floor,Community_Name '小区',Floor_Name '楼座',Unit_Name '单元',Room_Code '房间',Room_Owner '业主',";
            sqlstr += "Charging_Divide_Name '归属费用',Charging_Item_Name '费用名称',Account_Month '账务月份',";
            sqlstr += "Start_Reading '前期读数',This_Reading '本期读数',Meter_Amount '用量',Charging_Item_Price '单价',Fee_Receivable '金额'";
            sqlstr += ",case Receive_Fee_Status when 0 then '未结算' else '已结算' end as '结算状态'";
            sqlstr += " from(";
            sqlstr += "select Community_ID, Charging_Item_ID, Room_ID, Fee_Amount, Charge_Record_ID, Receive_Fee_DepositType, Account_Month";
            sqlstr += ", Start_Reading, This_Reading, Meter_Amount, Charging_Item_Price, Fee_Receivable, Receive_Fee_Status,Account_EDate";
              sqlstr += " from E_Fee_Accounts_Receivable";//应收账目表
            sqlstr += " where Receive_Fee_Void = 0 and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Type_ID = 2)";
            // CID is appended without quotes, so it must already be a valid SQL literal.
            sqlstr += " and Community_ID=" + CID;

            if (ChargeID != "")
            {
                sqlstr = sqlstr + " and Charging_Item_ID in " + SqlList(ChargeID);
            }
            if (RoomID != "")
            {
                sqlstr = sqlstr + " and Room_ID ='" + SqlText(RoomID) + "'";
            }
            // When Main.DepositTag is 0, only rows with Receive_Fee_DepositType 1 are kept.
            if (Main.DepositTag == 0)
            {
                sqlstr += " and Receive_Fee_DepositType=1";
            }
            if (SDate != "")
            {
                sqlstr = sqlstr + " and Account_EDate >= '" + SqlText(SDate) + "'";
            }
            if (EDate != "")
            {
                sqlstr = sqlstr + " and Account_EDate <= '" + SqlText(EDate) + "'";
            }
          
            sqlstr += ") as TA left join (";
            // CONVERT style 111 formats the date as yyyy/mm/dd.
            sqlstr += "select Charge_Record_ID, Charge_Record_No, ReceiveMoney1_ID, ReceiveMoney2_ID, Charge_Record_User, CONVERT(varchar(100), Charge_Record_Date, 111) Charge_Record_Date, Charge_Record_Status";
            sqlstr += " from E_Fee_Charge_Record";
            sqlstr += ") as TB on TA.Charge_Record_ID = TB.Charge_Record_ID left join(";
            sqlstr += "select Charging_Item_ID, Charging_Item_Name, Charging_Divide_ID";
            sqlstr += " from E_Basic_Charging_Item";
            sqlstr += ") as TC on TA.Charging_Item_ID = TC.Charging_Item_ID left join(";
            sqlstr += "select Charging_Divide_ID, Charging_Divide_Name";
            sqlstr += " from E_Basic_Charging_Divide";//归属费用表
            sqlstr += ") as TD on TC.Charging_Divide_ID = TD.Charging_Divide_ID left join(";
            sqlstr += "select Room_ID, Unit_ID, Room_Floor, Room_Code, Room_Owner from E_Basic_Info_Room";//房间表
            sqlstr += ") as TE on TA.Room_ID = TE.Room_ID left join(";
            sqlstr += "select Unit_ID, Floor_ID, Unit_Name, Unit_Ord from E_Basic_Info_Unit";//单元表
          
            sqlstr += ") as TF on TE.Unit_ID = TF.Unit_ID left join(";
            sqlstr += "select Floor_ID, Floor_Name, Floor_Ord from E_Basic_Info_Floor";
            sqlstr += ") as TG on TF.Floor_ID = TG.Floor_ID left join(";
            sqlstr += "select Community_ID, Community_Name from E_Basic_Info_Community";
            sqlstr += ") as TH on TA.Community_ID = TH.Community_ID"; //小区表
            // 1 = 1 lets each optional condition below begin with " and". These conditions test
            // left-joined columns, so a receivable with no matching joined row fails any of them
            // that is set.
            sqlstr += " where 1 = 1";
            if (ChargeDivideID != "")
            {
                sqlstr = sqlstr + " and TC.Charging_Divide_ID in " + SqlList(ChargeDivideID);
            }
            if (FloorID != "")
            {
                sqlstr = sqlstr + " and TF.Floor_ID in " + SqlList(FloorID);
            }
            if (ChargeRecordID != "")
            {
                sqlstr = sqlstr + " and TB.Charge_Record_ID='" + SqlText(ChargeRecordID) + "'";
            }
            if (AccountStatusID != "-1")
            {
                sqlstr = sqlstr + " and TA.Receive_Fee_Status='" + SqlText(AccountStatusID) + "'";
            }
            if (UserID != "")
            {
                sqlstr = sqlstr + " and TB.Charge_Record_User in " + SqlList(UserID);
            }
            if (ReceiveTypeID != "")
            {
                // A payment type matches if it appears in either of the two payment slots of the
                // charge record.
                sqlstr = sqlstr + " and (TB.ReceiveMoney1_ID in " + SqlList(ReceiveTypeID) + " or TB.ReceiveMoney2_ID in " + SqlList(ReceiveTypeID) + ")";
            }
            if (AccountTypeID != "-1")//账户类型
            {
                // SQL SUBSTRING is 1-based, so this compares the 13th character of the record
                // number.
                sqlstr = sqlstr + " and SUBSTRING(TB.Charge_Record_No,13,1)='" + SqlText(AccountTypeID) + "'";//账户类型
            }
            // The rows are ordered by floor order, unit order, room floor and room code, which are
            // the unaliased columns at the front of the select.
            sqlstr += " order by Floor_Ord ASC, Unit_Ord ASC, Room_Floor ASC, Room_Code ASC";
            ListDT = SQLHelper.GetDatatable(sqlstr);
        }

        //打印
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // The action is logged before the preview opens.
            InitForm.AddLog("仪表用量汇总", "打印");

            Report.PrintPreview(true);
        }

        //导出
        private void BtnExport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("仪表用量汇总", "导出");

            // Exports the report currently loaded in the viewer.
            ExcelHelper.ReportToExcel(Report, "仪表用量汇总.XLS");
        }

    }
}
