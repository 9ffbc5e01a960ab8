/*
 * Shows a discount detail report for one community. On load it enables export and print according
 * to the user's permissions, builds one SQL query from the public filter fields, and loads the
 * result into ListDT. It then hands a report template and two callbacks to GridReportHelper.Show,
 * which calls ReportInitialize to fill the header parameters and ReportList_FetchRecord to copy
 * the ListDT rows into Report. The print and export buttons log the action and act on that same
 * Report, so GetData must run before GetReport.
 */
using grproLib;
using PropertyMS.DAL;
using PropertyMS.Properties;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public partial class DiscountReportItem : Form
    {
        private string sqlstr = "";

        /// <summary>
        /// Holds the last query result, which GetReport and the fetch callback read, so it stays
        /// null until GetData has run.
        /// </summary>
        private DataTable ListDT;

        /// <summary>
        /// The caller sets these public fields before the form loads, because Load reads them only
        /// once. For the optional filters an empty string skips the filter, and "-1" does the same
        /// for AccountTypeID.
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
        /// One report object shared by the display control, both callbacks, printing and exporting.
        /// </summary>
        private GridppReport Report = new GridppReportClass();

        private IContainer components = null;

        private GroupBox groupBox2;

        private Label LblErrorInfo;

        private AxgrproLib.AxGRDisplayViewer axGRDisplayViewer1;

        private Button BtnPrint;

        private Button BtnExport;

        public DiscountReportItem()
        {
            InitializeComponent();
        }

        public void Refresh_Method()
        {
        }

        private void UserInfo_Load(object sender, EventArgs e)
        {
            CheckRole();
            GetData();
            GetReport();
        }

        private void CheckRole()
        {
            // Both buttons start disabled in InitializeComponent, and each is enabled only when
            // Main.HP holds this form's name joined with the matching suffix.
            if (Main.HP.ContainsValue(Name.ToString() + "-btnExport"))
            {
                BtnExport.Enabled = true;
            }
            if (Main.HP.ContainsValue(Name.ToString() + "-btnPrinte"))
            {
                BtnPrint.Enabled = true;
            }
        }

        private void initwindow()
        {
            GetData();
            GetReport();
        }

        private void ReportList_FetchRecord()
        {
            DataTable dt = ListDT;
            // The report calls this during display to load its rows, and it copies whatever ListDT
            // holds at that moment.
            GridReportHelper.FillRecordToReport(Report, dt);
        }

        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            GridReportHelper.Show(Report, axGRDisplayViewer1, "DiscountReportItem.grf", ReportInitialize, ReportList_FetchRecord);
            // Reads ListDT.Rows, so GetData must have filled ListDT first; the label is shown only
            // when the query returned no rows.
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
        }
        private void ReportInitialize()
        {
            // SDate and EDate pass through Convert.ToDateTime here, so both must hold parseable
            // dates when the report is shown, even though GetData accepts them empty.
            Report.ParameterByName("开始日期").AsString = Convert.ToDateTime(SDate).ToShortDateString();
            Report.ParameterByName("截止日期").AsString = Convert.ToDateTime(EDate).ToShortDateString();
            Report.ParameterByName("小区名称").AsString = CName;
            Report.ParameterByName("制表人").AsString = Main.UserName;
        }

        private static string Quote(string value)
        {
            // Doubles each single quote so the value stays inside the '...' literal it is
            // concatenated into; null passes through and concatenates as nothing.
            return value == null ? null : value.Replace("'", "''");
        }

        private void GetData()
        {
            sqlstr = "";
            // The outer select gives the columns the report's field names. The discount column is
            // Fee_Amount minus Fee_Receivable, so a receivable of 100 settled at 90 shows -10.
            sqlstr += "select TA.Charge_Record_ID,Accounts_Receivable_ID,Community_Name as '小区',Floor_Name as '楼座',Unit_Name as '单元',Room_Code as '房间'";
            sqlstr += ",Room_Owner as '业主',Charge_Record_No as '单据编号',Charge_Record_Date as '收费日期',Account_Month '账务月份',Charging_Item_Name as '收费项目'";
            sqlstr += ",CONVERT(varchar(100), Account_SDate, 111) '费用开始日期'";
            sqlstr += ",CONVERT(varchar(100), Account_EDate, 111) '费用截至日期',Start_Reading '起码',This_Reading '止码',Meter_Amount '用量',Charging_Item_Price '单价'";
            sqlstr += ",Fee_Receivable '应收金额',Fee_Amount-Fee_Receivable '优惠金额',Fee_Amount '结算金额',case Charge_Record_Status when 0 then '正常' else '已作废' end as '收据状态'";
            sqlstr += ",Print_Record as '打印次数',Charge_Record_Mark as '备注',Charge_Record_User as '操作员'";
            sqlstr += " from(";
            sqlstr += "select Accounts_Receivable_ID, Charging_Item_ID, Charge_Record_ID, Community_ID, room_ID, Account_SDate, Account_EDate, Start_Reading, This_Reading";
            sqlstr += ", Meter_Amount, Charging_Item_Price, Fee_Receivable, Fee_Rate, Fee_Discount, Fee_Amount, Account_Month";
            sqlstr += " from E_Fee_Accounts_Receivable";
            // Keeps only received, non-void receivables whose rate is not 100 or whose discount is
            // not zero, which are the rows with a discount applied.
            sqlstr += " where Receive_Fee_Status = 1 and Receive_Fee_Void=0 and(Fee_Rate <> 100.00 or Fee_Discount <> 0.00)";
            // Account_Month becomes a date by appending "-01", so the month range compares
            // first-of-month dates against SMonth and EMonth.
            sqlstr = sqlstr + " and CONVERT(datetime, Account_Month + '-01', 101) >= '" + Quote(SMonth) + "'";
            sqlstr = sqlstr + " and CONVERT(datetime, Account_Month + '-01', 101) <= '" + Quote(EMonth) + "'";
            sqlstr = sqlstr + " and Community_ID = " + CID ?? "";
            if (ChargeDivideID != "")
            {
                // ChargeDivideID, ChargeID, FloorID, UserID and ReceiveTypeID are pasted directly
                // after "in", so callers must pass a ready parenthesized list.
                sqlstr = sqlstr + " and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Divide_ID in " + ChargeDivideID + ")";
            }
            if (ChargeID != "")
            {
                sqlstr = sqlstr + " and Charging_Item_ID in " + ChargeID;
            }
            if (RoomID != "")
            {
                sqlstr = sqlstr + " and Room_ID =" + RoomID;
            }
            // Every lookup is a left join, so a receivable row stays even when a related record is
            // absent. Outer conditions on the joined columns, however, drop rows where that joined
            // value is NULL.
            sqlstr += ") as TA left join (";
            sqlstr += "select Charge_Record_ID, Charge_Record_No, Charge_Record_Status,ReceiveMoney1_ID,ReceiveMoney2_ID, Print_Record, Charge_Record_Mark, Charge_Record_User, Charge_Record_Date";
            sqlstr += " from E_Fee_Charge_Record";
            sqlstr += ") as TB on TA.Charge_Record_ID = TB.Charge_Record_ID left join(";
            sqlstr += "select Community_ID, Community_Name from E_Basic_Info_Community";
            sqlstr += ") as TC on TA.Community_ID = TC.Community_ID left join(";
            sqlstr += "select Room_ID, Room_Code, Room_Owner, Floor_ID, Unit_ID from E_Basic_Info_Room";
            sqlstr += ") as TD on TA.Room_ID = TD.Room_ID left join(";
            sqlstr += "select * from E_Basic_Info_Unit";
            sqlstr += ") as TE on TD.Unit_ID = TE.Unit_ID  left join(";
            sqlstr += "select Floor_ID, Floor_Name from E_Basic_Info_Floor";
            sqlstr += ") as TF on TE.Floor_ID = TF.Floor_ID left join(";
            sqlstr += "select Charging_Item_ID, Charging_Item_Name, Charging_Divide_ID from E_Basic_Charging_Item";
            sqlstr += ") as TG on TA.Charging_Item_ID = TG.Charging_Item_ID left join(";
            sqlstr += "select Charging_Divide_ID, Charging_Divide_Name from E_Basic_Charging_Divide";
            sqlstr += ") as TH on TG.Charging_Divide_ID = TH.Charging_Divide_ID";
            // "where 1 = 1" lets each optional condition below begin with "and".
            sqlstr += " where 1 = 1";
            if (SDate != "")
            {
                sqlstr = sqlstr + " and Charge_Record_Date >= '" + Quote(SDate) + "'";
            }
            if (EDate != "")
            {
                sqlstr = sqlstr + " and Charge_Record_Date <= '" + Quote(EDate) + "'";
            }
            if (FloorID != "")
            {
                sqlstr = sqlstr + " and TF.Floor_ID in " + FloorID;
            }
            if (ChargeRecordID != "")
            {
                sqlstr = sqlstr + " and TA.Charge_Record_ID=" + ChargeRecordID;
            }
            if (UserID != "")
            {
                sqlstr = sqlstr + " and Charge_Record_User in " + UserID;
            }
            if (ReceiveTypeID != "")
            {
                // A row matches when either of its two receive-money IDs is in the list.
                sqlstr = sqlstr + " and (ReceiveMoney1_ID in " + ReceiveTypeID + " or ReceiveMoney2_ID in " + ReceiveTypeID + ")";
            }
            if (AccountTypeID != "-1")
            {
                // Compares the thirteenth character of the record number with AccountTypeID.
                sqlstr = sqlstr + " and SUBSTRING(Charge_Record_No,13,1)='" + Quote(AccountTypeID) + "'";
            }
            // Rows reach the report sorted by receivable ID in descending order.
            sqlstr += " order by Accounts_Receivable_ID Desc";
            ListDT = SQLHelper.GetDatatable(sqlstr);
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // The log entry is written before the preview opens, so it is recorded even if the
            // user then cancels.
            InitForm.AddLog("优惠汇总表", "打印");
            Report.PrintPreview(true);
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("优惠汇总表", "导出");
            // Exports the report as filled at load time, so it reflects the data queried then.
            ExcelHelper.ReportToExcel(Report, "优惠汇总表.XLS");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates both buttons disabled, leaving CheckRole to enable them, and wires Load to
        /// UserInfo_Load, which starts the data and report sequence.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DiscountReportItem));
            groupBox2 = new GroupBox();
            LblErrorInfo = new Label();
            axGRDisplayViewer1 = new AxgrproLib.AxGRDisplayViewer();
            BtnPrint = new Button();
            BtnExport = new Button();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)axGRDisplayViewer1).BeginInit();
            SuspendLayout();
            groupBox2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            groupBox2.Controls.Add(BtnExport);
            groupBox2.Controls.Add(BtnPrint);
            groupBox2.Controls.Add(LblErrorInfo);
            groupBox2.Controls.Add(axGRDisplayViewer1);
            groupBox2.Location = new Point(6, 50);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(813, 495);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            LblErrorInfo.AutoSize = true;
            LblErrorInfo.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            LblErrorInfo.Location = new Point(144, 21);
            LblErrorInfo.Name = "LblErrorInfo";
            LblErrorInfo.Size = new Size(177, 20);
            LblErrorInfo.TabIndex = 3;
            LblErrorInfo.Text = "没有查询到符合条件的数据";
            LblErrorInfo.Visible = false;
            axGRDisplayViewer1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            axGRDisplayViewer1.Enabled = true;
            axGRDisplayViewer1.Location = new Point(6, 41);
            axGRDisplayViewer1.Name = "axGRDisplayViewer1";
            axGRDisplayViewer1.OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("axGRDisplayViewer1.OcxState");
            axGRDisplayViewer1.Size = new Size(800, 448);
            axGRDisplayViewer1.TabIndex = 0;
            BtnPrint.Enabled = false;
            BtnPrint.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            BtnPrint.Image = Resources.按钮打印;
            BtnPrint.ImageAlign = ContentAlignment.MiddleLeft;
            BtnPrint.Location = new Point(75, 18);
            BtnPrint.Name = "BtnPrint";
            BtnPrint.Size = new Size(65, 27);
            BtnPrint.TabIndex = 112;
            BtnPrint.Text = "打印";
            BtnPrint.TextAlign = ContentAlignment.MiddleRight;
            BtnPrint.UseVisualStyleBackColor = true;
            BtnPrint.Click += new EventHandler(BtnPrint_Click);
            BtnExport.Enabled = false;
            BtnExport.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            BtnExport.Image = Resources.按钮导出;
            BtnExport.ImageAlign = ContentAlignment.MiddleLeft;
            BtnExport.Location = new Point(5, 18);
            BtnExport.Name = "BtnExport";
            BtnExport.Size = new Size(65, 27);
            BtnExport.TabIndex = 111;
            BtnExport.Text = "导出";
            BtnExport.TextAlign = ContentAlignment.MiddleRight;
            BtnExport.UseVisualStyleBackColor = true;
            BtnExport.Click += new EventHandler(BtnExport_Click);
            base.AutoScaleDimensions = new SizeF(10f, 21f);
            base.AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            base.ClientSize = new Size(825, 550);
            base.Controls.Add(groupBox2);
            Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Margin = new Padding(4, 5, 4, 5);
            base.Name = "DiscountReportItem";
            Text = "Basic";
            base.Load += new EventHandler(UserInfo_Load);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((ISupportInitialize)axGRDisplayViewer1).EndInit();
            ResumeLayout(false);
        }
    }
}
