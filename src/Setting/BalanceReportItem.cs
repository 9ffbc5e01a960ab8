/*
 * Builds and shows a room-balance summary report for one community. On load it enables the export
 * and print buttons according to the user's rights, queries balances joined to room, unit, floor
 * and community names, and hands the result table to a report viewer. The hosting form fills the
 * public fields before the form loads. Of those fields, GetData reads only CID, RoomID and
 * FloorID, and ReportInitialize reads CName. ListDT is shared state, so GetData must run before
 * GetReport, which binds ListDT as the record source and reads its row count.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using AxgrproLib;
using grproLib;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class BalanceReportItem : Form
    {
        private GroupBox groupBox2;
        private AxGRDisplayViewer axGRDisplayViewer1;
        private Button BtnPrint;
        private Button BtnExport;
        private Label LblErrorInfo;
        private IContainer components = null;

        public string CName = "";
        public string CID = "";

        //定义收费科目
        public string ChargeDivideID = "";
        //定义收费项目
        public string ChargeID = "";
        //定义楼座
        public string FloorID = "";
        //定义房屋
        public string RoomID = "";
        //定义应收记录
        public string ChargeRecordID = "";
        //定义账务状态
        public string AccountStatusID = "-1";
        //定义账单状态
        public string BillStatusID = "-1";
        //定义押金状态
        public string DepositStatusID = "-1";
        //定义收款员
        public string UserID = "";
        //定义收款类型
        public string ReceiveTypeID = "";
        //定义账单类型
        public string AccountTypeID = "-1";

        public string SDate = "";
        public string EDate = "";
        public string SMonth = "";
        public string EMonth = "";

        string sqlstr = "";
        DataTable ListDT;
        /// <summary>
        /// One report object lives for the form's lifetime, and print and export act on whatever it
        /// last rendered.
        /// </summary>
        GridppReport Report = new GridppReportClass();
        public void Refresh_Method()
        { 
       
        }
        public BalanceReportItem()
        {
            InitializeComponent();
        }

        private void UserInfo_Load(object sender, EventArgs e)
        {
            CheckRole();
            GetData();
            GetReport();
        }

        //验证是否有按钮权限
        private void CheckRole()
        {
            //导出按钮
            if (Main.HP.ContainsValue(Name.ToString() + "-btnExport"))
            {
                // A permission entry is the form's Name plus a suffix, such as
                // "BalanceReportItem-btnExport". Both buttons start disabled, so a missing entry
                // leaves the button off.
                BtnExport.Enabled = true;
            }
            //打印按钮
            if (Main.HP.ContainsValue(Name.ToString() + "-btnPrinte"))
            {
                BtnPrint.Enabled = true;
            }
        }

        //初始化窗口
        private void initwindow()
        {
            GetData();
            GetReport();
        }

        private void ReportList_FetchRecord()
        {
            // The helper calls this back whenever it needs rows, and it always hands over the
            // table from the last GetData.
            DataTable dt = ListDT;
            GridReportHelper.FillRecordToReport(Report, dt);
        }

        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            // The helper loads the named template and calls ReportInitialize for header parameters
            // and ReportList_FetchRecord for the rows.
            GridReportHelper.Show(Report, axGRDisplayViewer1, "BalanceReportItem.grf", ReportInitialize, ReportList_FetchRecord);
            // The label shows when the query returned no rows, and this line needs ListDT to have
            // been filled first.
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
        }
        private void ReportInitialize()
        {
            // Parameters are looked up by name in the loaded template.
            Report.ParameterByName("小区名称").AsString = CName;
            Report.ParameterByName("制表人").AsString = Main.UserName;
        }

        private void GetData()
        {
            // The string is reset so that a repeated call builds a fresh query instead of
            // appending to the previous one.
            sqlstr = "";

            //1. 查询语句
            sqlstr += "select Community_Name as '小区',Floor_Name as '楼座',Unit_Name as '单元',Room_Code as '房间',Room_Owner as '业主',Balance_Amount as '余额' ";
            // Subquery TA limits balances to the community and optional room before any joins. The
            // left joins keep every balance row even when room, unit, floor or community rows are
            // missing, leaving those columns null.
            sqlstr += " from(";
            sqlstr += "select Community_ID, Room_ID, Balance_Amount";
            sqlstr += " from E_Fee_Balance";
            sqlstr += " where 1 = 1";

            //小区
            sqlstr += " and Community_ID=" + CID;

            //房屋
            if (RoomID != "")
            {
                // RoomID is spliced in as a bare literal, and an empty value means all rooms.
                sqlstr += " and Room_ID =" + RoomID;
            }

            sqlstr += ") as TA left join (";

            sqlstr += "select Room_ID, Unit_ID, Room_Floor, Room_Code, Room_Owner from E_Basic_Info_Room";
            sqlstr += ") as TE on TA.Room_ID = TE.Room_ID left join(";

            sqlstr += "select Unit_ID, Floor_ID, Unit_Name, Unit_Ord from E_Basic_Info_Unit";
            sqlstr += ") as TF on TE.Unit_ID = TF.Unit_ID left join(";

            sqlstr += "select Floor_ID, Floor_Name, Floor_Ord from E_Basic_Info_Floor";
            sqlstr += ") as TG on TF.Floor_ID = TG.Floor_ID left join(";

            sqlstr += "select Community_ID, Community_Name from E_Basic_Info_Community";
            sqlstr += ") as TH on TA.Community_ID = TH.Community_ID";

            // The "1 = 1" base lets each optional filter begin with "and".
            sqlstr += " where 1 = 1";

            if (FloorID != "")
            {
                // FloorID must already be a parenthesised list: "(3,5)" gives "TF.Floor_ID in
                // (3,5)".
                sqlstr += " and TF.Floor_ID in " + FloorID;
            }

            // Rows follow the building layout: floor order, then unit order, then room floor and
            // room code.
            sqlstr += " order by Floor_Ord Asc, Unit_Ord Asc, Room_Floor Asc, Room_Code Asc";

            //2.获取数据
            ListDT = SQLHelper.GetDatatable(sqlstr);
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // Each action is logged under the report name before it runs.
            InitForm.AddLog("余额汇总表", "打印");
            Report.PrintPreview(true);
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("余额汇总表", "导出");
            // The export takes the report as last rendered, using this fixed file name.
            ExcelHelper.ReportToExcel(Report, "余额汇总表.XLS");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both buttons are created disabled and only CheckRole enables them. LblErrorInfo starts
        /// hidden and sits beside the buttons, above the viewer.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BalanceReportItem));
            this.groupBox2 = new GroupBox();
            this.LblErrorInfo = new Label();
            this.axGRDisplayViewer1 = new AxGRDisplayViewer();
            this.BtnPrint = new Button();
            this.BtnExport = new Button();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.axGRDisplayViewer1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.BtnExport);
            this.groupBox2.Controls.Add(this.BtnPrint);
            this.groupBox2.Controls.Add(this.LblErrorInfo);
            this.groupBox2.Controls.Add(this.axGRDisplayViewer1);
            this.groupBox2.Location = new Point(6, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(813, 495);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // LblErrorInfo
            // 
            this.LblErrorInfo.AutoSize = true;
            this.LblErrorInfo.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LblErrorInfo.Location = new Point(144, 21);
            this.LblErrorInfo.Name = "LblErrorInfo";
            this.LblErrorInfo.Size = new Size(177, 20);
            this.LblErrorInfo.TabIndex = 3;
            this.LblErrorInfo.Text = "没有查询到符合条件的数据";
            this.LblErrorInfo.Visible = false;
            // 
            // axGRDisplayViewer1
            // 
            this.axGRDisplayViewer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.axGRDisplayViewer1.Enabled = true;
            this.axGRDisplayViewer1.Location = new Point(6, 40);
            this.axGRDisplayViewer1.Name = "axGRDisplayViewer1";
            this.axGRDisplayViewer1.OcxState = ((AxHost.State)(resources.GetObject("axGRDisplayViewer1.OcxState")));
            this.axGRDisplayViewer1.Size = new Size(800, 449);
            this.axGRDisplayViewer1.TabIndex = 0;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Enabled = false;
            this.BtnPrint.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnPrint.Image = PropertyMS.Properties.Resources.按钮打印;
            this.BtnPrint.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnPrint.Location = new Point(75, 18);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new Size(65, 27);
            this.BtnPrint.TabIndex = 112;
            this.BtnPrint.Text = "打印";
            this.BtnPrint.TextAlign = ContentAlignment.MiddleRight;
            this.BtnPrint.UseVisualStyleBackColor = true;
            this.BtnPrint.Click += new EventHandler(this.BtnPrint_Click);
            // 
            // BtnExport
            // 
            this.BtnExport.Enabled = false;
            this.BtnExport.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnExport.Image = PropertyMS.Properties.Resources.按钮导出;
            this.BtnExport.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnExport.Location = new Point(5, 18);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new Size(65, 27);
            this.BtnExport.TabIndex = 111;
            this.BtnExport.Text = "导出";
            this.BtnExport.TextAlign = ContentAlignment.MiddleRight;
            this.BtnExport.UseVisualStyleBackColor = true;
            this.BtnExport.Click += new EventHandler(this.BtnExport_Click);
            // 
            // BalanceReportItem
            // 
            this.AutoScaleDimensions = new SizeF(10F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(825, 550);
            this.Controls.Add(this.groupBox2);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "BalanceReportItem";
            this.Text = "Basic";
            this.Load += new EventHandler(this.UserInfo_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)(this.axGRDisplayViewer1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
