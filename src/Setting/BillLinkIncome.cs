/*
 * Loads one group of settlement records, all sharing the GUID in EditID, and shows them as a
 * Grid++ report in the ActiveX viewer. On Load, the form queries the database in a fixed order and
 * fills string fields for the report header and a DataTable for the detail rows. Only then does it
 * hand the report to the helper, along with two callbacks: ReportInitialize copies those fields
 * into named report parameters, and ReportList_FetchRecord feeds the DataTable in. The print and
 * preview buttons log the action, raise the stored print count, and then call the report.
 */
using System;
using System.Windows.Forms;
using System.Data;
using AxgrproLib;

namespace PropertyMS.Setting
{
    public partial class BillLink : Form
    {
        /// <summary>
        /// 结算记录单构造函数
        /// </summary>
        public BillLink()
        {
            InitializeComponent();
        }

        String sqlstr = "";
        /// <summary>
        /// Must be assigned by the caller before the form loads, because every query and the
        /// print-count update filter on Room_Link_GUID with this value.
        /// </summary>
        public string EditID = "";
        /// <summary>
        /// All of these start empty, so any value whose query finds no row shows as a blank report
        /// parameter.
        /// </summary>
        string CommunityName = "";
        string RegCompanyName = "";
        string RoomCode = "";
        string OwnerName = "";
        string RecordLink_Date = "";
        string ReceiveMoney_Name = "";
        string RecordLink_Money = "";
        string RecordLink_User = "";
        string RecordLink_Mark = "";
        string BillCode = "";

        /// <summary>
        /// A single report instance is shared by the setup in GetReport, both callbacks and both
        /// print buttons.
        /// </summary>
        grproLib.GridppReport Report = new grproLib.GridppReportClass();

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example O'Neil becomes O''Neil; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 加载入口
        /// </summary>
        /// <param name="sender">默认参数</param>
        /// <param name="e">默认参数</param>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            // Every fetch runs before GetReport, so the fields and ListDT are filled by the time
            // the report callbacks read them.
            GetOwnerRent();                             //获取房间信息、业主信息
            GetParameter_Community();                   //获取小区信息
            GetParameter_Company();                     //获取物业公司
            GetBillPara();                              //获取单据主要信息
            GetBillParaMoney();                         //应收项合计金额
            GetData();                                  //获取数据
            GetReport();                                //获取报表
        }

        /// <summary>
        /// 单户房间信息、业主信息
        /// </summary>
        private void GetOwnerRent()
        {
            string Q_Str = "";
            // The IN subquery gathers the room-link ids of every record in the group; only the
            // first returned title is used.
            Q_Str += "select Room_Link_Title from E_Basic_Room_Link where Room_Link_ID in (select Room_Link_ID from E_Fee_Charge_RecordLink where Room_Link_GUID='" + SqlText(EditID) + "')";
            DataTable GetDTRecord = DAL.SQLHelper.GetDatatable(Q_Str);
            if (GetDTRecord.Rows.Count > 0)
            {
                RoomCode = GetDTRecord.Rows[0]["Room_Link_Title"].ToString();
                OwnerName = GetDTRecord.Rows[0]["Room_Link_Title"].ToString();
            }
        }

        /// <summary>
        /// 绑定报表
        /// </summary>
        void ReportList_FetchRecord()
        {
            // ListDT was set by GetData during Load, before the report was created.
            DataTable dt = ListDT;
            DAL.GridReportHelper.FillRecordToReport(Report, dt);
        }

        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            DAL.GridReportHelper.Show(Report, axGRDisplayViewer1, "BillLink.grf", ReportInitialize, ReportList_FetchRecord);
        }
        /// <summary>
        /// 报表参数赋值
        /// </summary>
        void ReportInitialize()
        {
            // Each name must exist as a parameter in the report template. Every value is passed as
            // a string, including the summed money text.
            Report.ParameterByName("小区名称").AsString = CommunityName;
            Report.ParameterByName("物业公司").AsString = RegCompanyName;
            Report.ParameterByName("房间编号").AsString = RoomCode;
            Report.ParameterByName("业主姓名").AsString = OwnerName;
            Report.ParameterByName("单据日期").AsString = RecordLink_Date;
            Report.ParameterByName("收款方式").AsString = ReceiveMoney_Name;
            Report.ParameterByName("收款金额").AsString = RecordLink_Money;
            Report.ParameterByName("收款人").AsString = RecordLink_User;
            Report.ParameterByName("备注").AsString = RecordLink_Mark;
        }

        /// <summary>
        /// 获取账单主要信息
        /// </summary>
        private void GetBillPara()
        {
            //取账单主要信息
            string strSQL = "";
            // Date, user, mark and payment method are read from one record of the group and used
            // for the whole bill. The left join keeps a record whose ReceiveMoney_ID has no match;
            // its ReceiveMoney_Name is then DBNull, which ToString turns into an empty string.
            strSQL += "select top 1 RecordLink_Date,RecordLink_User,RecordLink_Mark,ReceiveMoney_Name";
            strSQL += " from(";
            strSQL += "select * from E_Fee_Charge_RecordLink where Room_Link_GUID = '" + SqlText(EditID) + "'";
            strSQL += ") as TA left join (";
            strSQL += "select * from E_Basic_ReceiveMoney";
            strSQL += ") as TB on TA.ReceiveMoney_ID = TB.ReceiveMoney_ID";
            DataTable GetRecord2 = DAL.SQLHelper.GetDatatable(strSQL);
            if (GetRecord2.Rows.Count > 0)
            {
                RecordLink_Date = GetRecord2.Rows[0]["RecordLink_Date"].ToString();
                ReceiveMoney_Name = GetRecord2.Rows[0]["ReceiveMoney_Name"].ToString();
                RecordLink_User = GetRecord2.Rows[0]["RecordLink_User"].ToString();
                RecordLink_Mark = GetRecord2.Rows[0]["RecordLink_Mark"].ToString();
            }
        }

        /// <summary>
        /// 计算总收款金额
        /// </summary>
        private void GetBillParaMoney()
        {
            string strSQL = "";
            // An aggregate with no GROUP BY returns exactly one row. If nothing matches, SUM is
            // NULL and the amount becomes an empty string. For example, fee amounts of 100 and 50
            // give "150".
            strSQL += "select SUM(Fee_Amount) as '收款金额'";
            strSQL += " from(";
            strSQL += "select * from E_Fee_Charge_RecordLink where Room_Link_GUID = '" + SqlText(EditID) + "'";
            strSQL += ") as TA left join (";
            strSQL += "select * from E_Fee_Accounts_Receivable";
            strSQL += ") as TB on TA.Accounts_Receivable_ID = TB.Accounts_Receivable_ID";
            DataTable GetRecord2 = DAL.SQLHelper.GetDatatable(strSQL);
            if (GetRecord2.Rows.Count > 0)
            {
                RecordLink_Money = GetRecord2.Rows[0]["收款金额"].ToString();
            }
        }

        /// <summary>
        /// 获取数据表
        /// </summary>
        private void GetData()
        {
            sqlstr = "";
            // Produces one row per charging item. For example, two records for item A with
            // receivables of 100 and 80 and settled amounts of 100 and 60 give one row: A, 180,
            // 160. The aliases become the DataTable column names passed to FillRecordToReport.
            sqlstr += "select TB.Charging_Item_Name '收费项目',SUM(TB.Fee_Receivable) as '应收金额',SUM(TB.Fee_Amount) as '结算金额'";
            sqlstr += " from(";
            sqlstr += "select * from E_Fee_Charge_RecordLink where Room_Link_GUID = '" + SqlText(EditID) + "'";
            sqlstr += ") as TA left join (";
            sqlstr += "select * from E_Fee_Accounts_Receivable";
            sqlstr += ") as TB on TA.Accounts_Receivable_ID = TB.Accounts_Receivable_ID";
            sqlstr += " group by TB.Charging_Item_Name";
            DataTable Reportdata = DAL.SQLHelper.GetDatatable(sqlstr);
            // Kept in a field so the fetch callback can read it later.
            ListDT = Reportdata;
        }

        /// <summary>
        /// 获取小区名称
        /// </summary>
        private void GetParameter_Community()
        {
            string strSQL = "";
            strSQL += "select Community_Name, Community_Tel from E_Basic_Info_Community";
            // The current community id from Main is appended to the query as a literal.
            strSQL += " where Community_ID = " + Main.CommunityID;
            DataTable GetRecord = DAL.SQLHelper.GetDatatable(strSQL);
            if (GetRecord.Rows.Count > 0)
            {
                CommunityName = GetRecord.Rows[0]["Community_Name"].ToString();
            }
        }

        /// <summary>
        /// 获取注册单位
        /// </summary>
        private void GetParameter_Company()
        {
            string strSQL = "";
            // Takes the registration row with the highest Reg_ID.
            strSQL += "select top 1 Reg_Company from Sys_Basic_Reg order by Reg_ID Desc";
            DataTable GetRecord = DAL.SQLHelper.GetDatatable(strSQL);
            if (GetRecord.Rows.Count > 0)
            {
                RegCompanyName = GetRecord.Rows[0]["Reg_Company"].ToString();
            }
        }

        /// <summary>
        /// 打印次数+1
        /// </summary>
        private void AddPrintNum()
        {
            // Raises the count on every record row that shares the GUID, not once per bill.
            sqlstr = "update E_Fee_Charge_RecordLink set Print_Record=Print_Record+1 where Room_Link_GUID='" + SqlText(EditID) + "'";
            DAL.SQLHelper.Getcmd(sqlstr);
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender">默认参数</param>
        /// <param name="e">默认参数</param>
        void btnclose_Click(object sender, EventArgs e)
        {
            // Logs first, so the close is recorded before the form goes away.
            DAL.InitForm.AddLog("单据", "关闭"); //记录操作日志
            Close();
        }

        /// <summary>
        /// 打印按钮
        /// </summary>
        /// <param name="sender">默认参数</param>
        /// <param name="e">默认参数</param>
        void BtnPrinte_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("单据", "打印"); //记录操作日志
            // The count is raised before the print call, so the increment happens whatever that
            // call then does.
            AddPrintNum();
            Report.Print(true);
        }

        /// <summary>
        /// 打印预览按钮
        /// </summary>
        /// <param name="sender">默认参数</param>
        /// <param name="e">默认参数</param>
        void BtnDisplay_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("单据", "打印预览"); //记录操作日志
            // Previewing raises the same print count as printing.
            AddPrintNum();
            Report.PrintPreview(true);
        }
    }
}
