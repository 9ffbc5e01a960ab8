/*
 * Builds a per-room, per-charge-item summary of settled receivable rows, joined to their
 * settlement records, and shows it in a Grid++ report viewer with print and Excel export. The
 * caller sets the public filter fields before the form loads. On Load, the form enables buttons by
 * permission, runs one SQL batch into ListDT, and then hands the template and two callbacks to
 * GridReportHelper. ReportInitialize fills the header from the same fields, and
 * ReportList_FetchRecord copies ListDT into the report, so the query must have run before the
 * report fetches records.
 */
using System;
using PropertyMS.DAL;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace PropertyMS.Setting
{
    public partial class ChargeItemDateReportItem : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the rows from GetDataRoom and stays null until Load has run it. GetReport and the
        /// fetch callback both read it.
        /// </summary>
        System.Data.DataTable ListDT;
        System.Windows.Forms.GroupBox groupBox2;

        private AxgrproLib.AxGRDisplayViewer axGRDisplayViewer1;
        private Button BtnPrint;
        private Button BtnExport;
        private Label LblErrorInfo;

        string sqlstr = "";
        public string CName = "";//小区名称
        /// <summary>
        /// The community key is inserted without quotes into several WHERE clauses, so it must be
        /// non-empty numeric text.
        /// </summary>
        public string CID="";
        /// <summary>
        /// ChargeDivideID, ChargeID and FloorID are pasted after IN, so each must be a
        /// parenthesised list such as (3,7). Empty means no filter.
        /// </summary>
        public string ChargeDivideID = "";//收费分类
        public string ChargeID = "";//收费项目
        public string FloorID = "";//楼栋ID
        /// <summary>
        /// Compared with =, so it must be a single value. Empty skips the room filter.
        /// </summary>
        public string RoomID = "";//房间ID
        public string ChargeRecordID = "";
        public string AccountStatusID = "-1";//区分客户账和临时账
        public  string BillStatusID = "-1";//账单状态
        public  string DepositStatusID = "-1";//定金标志
        /// <summary>
        /// UserID and ReceiveTypeID are also pasted after IN and need parenthesised lists.
        /// </summary>
        public  string UserID = "";//用户ID
        public  string ReceiveTypeID= ""; //收款方式
        /// <summary>
        /// The value -1 turns the settlement type filter off. Any other value is compared with one
        /// character of the record number.
        /// </summary>
        public  string AccountTypeID= "-1"; //结算方式
        /// <summary>
        /// SDate and EDate bound Charge_Record_Date inclusively, each only when non-empty, so
        /// either end may be left open.
        /// </summary>
        public  string SDate = "";//开始日期
        public  string EDate = "";//结束日期             
        /// <summary>
        /// SMonth and EMonth are compared against the first day of each Account_Month, so both must
        /// be text SQL Server can read as a datetime.
        /// </summary>
        public  string SMonth = "";//开始月份
        public  string EMonth = "";//截止月份

        /// <summary>
        /// The one report instance shared by GetReport, both callbacks, printing and export.
        /// </summary>
        private grproLib.GridppReport Report = new grproLib.GridppReportClass();//报表数据表对象

        private System.ComponentModel.IContainer components = null;

        public ChargeItemDateReportItem()
        {
            // 该调用是 Windows 窗体设计器所必需的。
            InitializeComponent();
        }

        public void Refresh_Method()
        {
        }    

        /// <summary>
        /// GetDataRoom must run before GetReport, because GetReport reads ListDT.Rows.Count and the
        /// fetch callback reads ListDT.
        /// </summary>
        private void UserInfo_Load(object sender, System.EventArgs e)
        {
            CheckRole();
            GetDataRoom();
            GetReport();
        }

        #region 检查当前用户权限

        /// <summary>
        /// Both buttons start disabled in InitializeComponent. Each is enabled only when Main.HP
        /// contains the form name joined with the suffix tested here.
        /// </summary>
        private void CheckRole()
        {
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnExport") == true)
            {
                BtnExport.Enabled = true;
            }

            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnPrinte") == true)
            {
                BtnPrint.Enabled = true;
            }
        }

        #endregion

        #region 报表

        /// <summary>
        /// 报表数据触发事件
        /// </summary>
        private void ReportList_FetchRecord()
        {
            System.Data.DataTable dt = this.ListDT;
            // The whole table is handed over on each fetch, in the order the SQL sorted it.
            DAL.GridReportHelper.FillRecordToReport(this.Report, dt);
        }

        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            DAL.GridReportHelper.Show(Report, axGRDisplayViewer1, "ChargeItemDateReportItem.grf", ReportInitialize, ReportList_FetchRecord);
            // The no-data label is shown exactly when the query returned zero rows. The empty
            // report is still handed to the viewer.
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
        }
        /// <summary>
        /// 初始化报表参数
        /// </summary>
        private void ReportInitialize()
        {
            // An empty SDate or EDate prints as blank. Otherwise the text must parse with
            // Convert.ToDateTime or a FormatException is thrown during report initialisation, and
            // the date is shown in the current culture's short format.
            this.Report.ParameterByName("开始日期").AsString = this.SDate == "" ? "" : Convert.ToDateTime(this.SDate).ToShortDateString();
            this.Report.ParameterByName("截止日期").AsString = this.EDate == "" ? "" : Convert.ToDateTime(this.EDate).ToShortDateString();    
            this.Report.ParameterByName("开始月份").AsString = this.SMonth;
            this.Report.ParameterByName("截止月份").AsString =this.EMonth;    
            this.Report.ParameterByName("小区名称").AsString = this.CName;           
            this.Report.ParameterByName("制表人").AsString = Main.UserName;
        }
        #endregion
      
        #region 根据查询条件,到数据库中提取要报表信息

        /// <summary>
        /// 从数据库中提取信息
        /// </summary>
        private void GetDataRoom()
        {
            //临时表
            string sql = "";
            // The first statement of the batch copies filtered, joined rows into the session temp
            // table #ReceiveList, and the second statement aggregates from it.
            sql += "select * into #ReceiveList";
            sql += " from (";
            sql += "select Community_Name, Floor_Name, Unit_Name, Room_Floor, Room_Code, Room_Owner, Building_Area, Tel";
            sql += ",Charging_Divide_Name, TC.Charging_Item_Name, Account_Sdate, Account_Edate, Fee_Amount";
            sql += ",TA.Accounts_Receivable_ID, TA.Charging_Item_ID, TA.Room_ID, TA.Charge_Record_ID, Unit_Ord, Floor_Ord";
            sql += ",Charge_Record_User, ReceiveMoney1_ID, ReceiveMoney2_ID, TG.Floor_ID, TF.Unit_ID, TC.Charging_Divide_ID";
            sql += ",Charge_Record_Date";
            //结算信息表
            sql += " from (";
            sql += "select Accounts_Receivable_ID, Charging_Item_ID, Room_ID, Fee_Amount, Charge_Record_ID, Account_Month, Account_Sdate, Account_Edate, Community_ID";
            sql += " from E_Fee_Accounts_Receivable";
            // Only rows with Receive_Fee_Status 1 and Receive_Fee_Void 0 are read, the opposite
            // status from the one ArrearsItemDateReportItem reads.
            sql += " where Receive_Fee_Status = 1 and Receive_Fee_Void = 0";
            sql += " and Community_ID=" + CID+ "";

            //查询日期范围
            sql += " and CONVERT(datetime, Account_Month + '-01', 101) >= '" + this.SMonth + "'";
            sql += " and CONVERT(datetime, Account_Month + '-01', 101) <= '" + this.EMonth + "'";


            //收费项目ID
            if (this.ChargeID != "")
            {
                sql += " and Charging_Item_ID in " + this.ChargeID + "";
            }
            //房间ID
            if (this.RoomID != "")
            {
                sql += " and Room_ID =" + this.RoomID + "";
            }

            //是否批量定金标志Receive_Fee_DepositType=0
            if (Main.DepositTag == 0)
            {
                // When Main.DepositTag is 0, only rows with Receive_Fee_DepositType 1 are kept.
                // Other tag values apply no deposit filter.
                sql += " and Receive_Fee_DepositType=1";
            }
            sql += ") as TA left join";
            //结算记录表
            sql += "(";
            sql += "select Charge_Record_ID, Charge_Record_Date, Charge_Record_User, ReceiveMoney1_ID, ReceiveMoney2_ID,Charge_Record_No from E_Fee_Charge_Record where Community_ID = " + CID+ "";
            // TB attaches the settlement record through Charge_Record_ID. Because this is a left
            // join, a receivable without a record keeps null record columns, and any of the date,
            // user, receive type or settlement type filters below then drops it.
            sql += ") as TB on TA.Charge_Record_ID = TB.Charge_Record_ID left join";
            //收费项目
            sql += "(";
            sql += "select Charging_Item_ID, Charging_Item_Name, Charging_Divide_ID from E_Basic_Charging_Item where Community_ID = " + CID+ "";
            sql += ") as TC on TA.Charging_Item_ID = TC.Charging_Item_ID left join";
            //收费分类
            sql += "(";
            sql += "select Charging_Divide_ID, Charging_Divide_Name from E_Basic_Charging_Divide";
            sql += ") as TD on TC.Charging_Divide_ID = TD.Charging_Divide_ID left join";
            //房间表
            sql += "(";
            sql += "select Room_ID, Unit_ID, Room_Floor, Room_Code, Room_Owner, Building_Area, Tel from E_Basic_Info_Room where Community_ID = " + CID+ "";
            sql += ") as TE on TA.Room_ID = TE.Room_ID left join";
            //单元表
            sql += "(";
            sql += "select Unit_ID, Floor_ID, Unit_Name, Unit_Ord from E_Basic_Info_Unit";
            sql += ") as TF on TE.Unit_ID = TF.Unit_ID left join";
            //楼栋表
            sql += "(";
            sql += "select Floor_ID, Floor_Name, Floor_Ord from E_Basic_Info_Floor where Community_ID = " + CID+ "";
            sql += ") as TG on TF.Floor_ID = TG.Floor_ID left join";
            //小区
            sql += "(";
            sql += "select Community_ID, Community_Name from E_Basic_Info_Community";
            sql += ") as TH on TA.Community_ID = TH.Community_ID";
            // 1 = 1 lets each optional filter below begin with and.
            sql += " where 1 = 1";
            if(this.SDate!="" )
            {
                sql += " and Charge_Record_Date >= '" + this.SDate + "'";
            }
            if (this.EDate != "")
            {
                sql += " and Charge_Record_Date <= '" + this.EDate + "'";
            }
            if (this.ChargeDivideID != "")
            {
                sql += " and TD.Charging_Divide_ID in " + this.ChargeDivideID + "";
            }
            if (this.FloorID != "")
            {
                sql += " and TG.Floor_ID in " + this.FloorID + "";
            }
            if (this.UserID != "")
            {
                sql += " and TB.Charge_Record_User in " + this.UserID + "";
            }
            if (this.ReceiveTypeID != "")
            {
                // A record matches when either of its two receive-money columns is in the
                // ReceiveTypeID list.
                sql += " and (TB.ReceiveMoney1_ID in " + this.ReceiveTypeID + " or TB.ReceiveMoney2_ID in " + this.ReceiveTypeID + ")";
            }
            //结算方式
            if (this.AccountTypeID != "-1")
            {
                // SUBSTRING counts from 1, so this compares the single thirteenth character of
                // Charge_Record_No with AccountTypeID. A value longer than one character never
                // matches.
                sql += " and SUBSTRING(TB.Charge_Record_No,13,1)='" + this.AccountTypeID + "'";
            }
            //结尾
            sql += ") as TTA";
            //排序
            sql += " order by Floor_Ord ASC, Unit_Ord ASC, Room_Floor ASC, Room_Code ASC";
            //开始日期最早的时间;
            sql += " select Community_Name, Floor_Name, Unit_Name, Room_Floor, Room_Code, Room_Owner, Building_Area, Tel, Charging_Divide_Name, Charging_Item_Name, Account_Sdate, Account_Edate, Fee_Amount";
            sql += ",Charge_Record_Date,ReceiveMoney_Name";
            sql += " from(";
            // Sums Fee_Amount per room and item, but also per Charge_Record_Date and
            // ReceiveMoney1_ID. For example, 100 settled on one record date and 200 on another
            // give two rows of 100 and 200 instead of one row of 300.
            sql += "select SUM(Fee_Amount) Fee_Amount, Room_ID, Charging_Item_ID, Community_Name, Floor_Name, Unit_Name, Room_Floor, Room_Code";
            sql += ", Room_Owner, Building_Area, Tel, Charging_Divide_Name, Charging_Item_Name, Floor_Ord, Unit_Ord";
            sql += ",Charge_Record_Date,ReceiveMoney1_ID";
            sql += " from #ReceiveList ";        
            sql += " group by Room_ID, Charging_Item_ID, Community_Name, Floor_Name, Unit_Name, Room_Floor, Room_Code, Room_Owner, Building_Area";
            sql += ", Tel, Charging_Divide_Name, Charging_Item_Name, Floor_Ord, Unit_Ord";
            sql += ",Charge_Record_Date,ReceiveMoney1_ID";
            //结束
            sql += ") as TA left join (";
            // TB and TC are still taken over all rows of a room and item pair, not per record
            // date, so every split row shows the same earliest Account_Sdate and latest
            // Account_Edate.
            sql += " SELECT Room_ID, Charging_Item_ID, Account_Sdate FROM #ReceiveList AS T WHERE Accounts_Receivable_ID IN";
            sql += "(SELECT TOP 1 Accounts_Receivable_ID FROM #ReceiveList WHERE Room_ID=T.Room_ID and Charging_Item_ID = T.Charging_Item_ID ORDER BY Account_Sdate ASC )";
            sql += ") as TB on TA.Room_ID = TB.Room_ID and TA.Charging_Item_ID = TB.Charging_Item_ID left join (";
            sql += " SELECT Room_ID, Charging_Item_ID, Account_Edate FROM #ReceiveList AS T WHERE Accounts_Receivable_ID IN";
            sql += "(SELECT TOP 1 Accounts_Receivable_ID FROM #ReceiveList WHERE Room_ID=T.Room_ID and Charging_Item_ID = T.Charging_Item_ID ORDER BY Account_Edate Desc )";
            sql += ") as TC on TA.Room_ID = TC.Room_ID and TA.Charging_Item_ID = TC.Charging_Item_ID";
            sql += " left join (";
            // Only ReceiveMoney1_ID is turned into a name. ReceiveMoney2_ID takes part in
            // filtering but not in the output.
            sql += "select ReceiveMoney_ID,ReceiveMoney_Name from E_Basic_ReceiveMoney";
            sql += ") as TD on TA.ReceiveMoney1_ID=TD.ReceiveMoney_ID";
            // Report rows arrive ordered by floor order, unit order, room floor and room code.
            sql += " order by Floor_Ord ASC, Unit_Ord ASC, Room_Floor ASC, Room_Code ASC";
            //查询这个表的数据
            ListDT = PropertyMS.DAL.SQLHelper.GetDatatable(sql);
        }
        #endregion


        #region 打印

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // Writes a log entry before opening the print preview of the data already loaded.
            InitForm.AddLog("结算明细表", "导出");
            Report.PrintPreview(true);
        }
        #endregion

        #region 导出

        private void BtnExport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("结算明细表", "导出");
            // Exports the report as loaded at form Load to the named Excel file.
            PropertyMS.DAL.ExcelHelper.ReportToExcel(this.Report, "结算明细表.XLS");
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChargeItemReportItem));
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
            // ChargeItemDateReportItem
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
            this.Name = "ChargeItemDateReportItem";
            this.Text = "Basic";
            this.Load += new System.EventHandler(this.UserInfo_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
