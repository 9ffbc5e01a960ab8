using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;
using grproLib;
using System.IO.Ports;

namespace PropertyMS.Setting
{
    public partial class ParkLeaseReportItem : Form
    {
        DataTable ListDT;
        private System.Windows.Forms.GroupBox groupBox2;
        private AxgrproLib.AxGRDisplayViewer axGRDisplayViewer1;
        private Button BtnPrint;
        private Button BtnExport;
        private GroupBox groupBox1;
        private Label LblErrorInfo;

        private string sqlstr = "";
        public string CName = "";//小区名称
        public string CID = "";//小区ID

        private GridppReport Report = new GridppReportClass();
        private System.ComponentModel.IContainer components = null;
        
        public ParkLeaseReportItem()
        {
            InitializeComponent();
        }

        //刷新
        public void Refresh_Method()
        {
           
        }

        private void UserInfo_Load(object sender, EventArgs e)
        {
            CheckRole();

            GetDataFee();

            GetReport();
           

        }
        #region 检查权限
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
        #endregion


        private void initwindow()
        {
            GetDataFee();
            GetReport();
        }
        private void ReportList_FetchRecord()
        {
            DataTable DT = this.ListDT;

            GridReportHelper.FillRecordToReport(Report, DT);

        }

        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            GridReportHelper.Show(Report, axGRDisplayViewer1, "ParkLeaseReportItem.grf", ReportInitialize, ReportList_FetchRecord);
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
        }
        private void ReportInitialize()
        {
            ((IGridppReport)Report).ParameterByName("小区名称").AsString = this.CName;
            ((IGridppReport)Report).ParameterByName("制表人").AsString = Main.UserName;

        }

        //只允许数字ID拼入SQL
        private static string ToSqlId(string value)
        {
            long id;
            if (long.TryParse(value, out id))
            {
                return id.ToString();
            }
            return "NULL";
        }

        private void GetDataFee()
        {
            sqlstr = "";
            sqlstr += "select ParkItemTB.Parking_Item_ID,Parking_Area_Name '车位区域',Parking_Item_Code '车位编号',Parking_Status_Name '租售状态'";
            sqlstr += ",Floor_Name '楼座',Unit_Name '单元',Room_Code '房间',Room_Owner '业主',电话,车牌号,RoomTB.Room_ID";
            sqlstr += ",始租日期,止租日期,单价,已缴费至";
            sqlstr += ",Lease_Mark";
            sqlstr += " from(";
            sqlstr += "select PI.Parking_Item_ID, PA.Parking_Area_Name, PI.Parking_Item_Code, PS.Parking_Status_Name";
            sqlstr += ",Parking_Item_Ord,Parking_Area_Ord";
            sqlstr += " from E_Basic_Parking_Item PI, E_Basic_Parking_Area PA, Sys_Parking_Status PS";
            sqlstr += " where PI.Parking_Area_ID = PA.Parking_Area_ID and PI.Parking_Status_ID = PS.Parking_Status_ID";
            if (CID != "")
            {
                sqlstr += " and PI.Community_ID=" + ToSqlId(CID);
            }
            sqlstr += ") as ParkItemTB left join (";
            sqlstr += "select Parking_Item_ID, Room_ID, Lease_Tel '电话', Lease_CarCode '车牌号', CAST(Lease_Price as Decimal(20, 2)) '单价'";
            sqlstr += ",Lease_Mark";
            sqlstr += " from E_Fee_Lease_Parking";
            sqlstr += " where Lease_ID in (select MAX(Lease_ID) from E_Fee_Lease_Parking group by Parking_Item_ID) ";
            sqlstr += " and(Parking_LeaseType_ID = 0 or Parking_LeaseType_ID = 1 or Parking_LeaseType_ID = 2 or Parking_LeaseType_ID = 4)";
            if (CID != "")
            {
                sqlstr += " and Community_ID=" + ToSqlId(CID);
            }
            sqlstr += ") as LeaseInfoTB on ParkItemTB.Parking_Item_ID = LeaseInfoTB.Parking_Item_ID left join (";
            sqlstr += "select Parking_Item_ID, convert(char(10), Lease_Sdate, 120) '始租日期',convert(char(10), Lease_Edate, 120) '止租日期'";
            sqlstr += " from E_Fee_Lease_Parking";
            sqlstr += " where Lease_ID in (select MAX(Lease_ID) from E_Fee_Lease_Parking group by Parking_Item_ID) ";
            sqlstr += " and(Parking_LeaseType_ID = 0 or Parking_LeaseType_ID = 2)";
            if (CID != "")
            {
                sqlstr += " and Community_ID=" + ToSqlId(CID);
            }
            sqlstr += ") as LeaseDateTB on ParkItemTB.Parking_Item_ID = LeaseDateTB.Parking_Item_ID left join (";
            sqlstr += "select Parking_Item_ID, Account_Edate '已缴费至'";
            sqlstr += " from(";
            sqlstr += "select A.*, ROW_NUMBER() over(PARTITION BY Parking_Item_ID order by Lease_ID Desc,Account_EDate Desc) rn from(";
            sqlstr += "select Lease_ID, Parking_Item_ID, Account_EDate";
            sqlstr += " from(";
            sqlstr += "select Contact_ID, Account_Edate";
            sqlstr += " from E_Fee_Accounts_Receivable";
            sqlstr += " where Receive_Fee_Status = 1 and Receive_Fee_Void = 0";
            if (CID != "")
            {
                sqlstr += " and Community_ID=" + ToSqlId(CID);
            }
            sqlstr += " and Charging_Item_ID in (";
            sqlstr += "select Charging_Item_ID from E_Basic_Charging_Item where (Charging_ParkFeeType = 1 or Charging_ParkFeeType = 2) and Charging_Item_ID_Contact=0";
            if (CID != "")
            {
                sqlstr += " and Community_ID=" + ToSqlId(CID);
            }

            sqlstr += ")";

            sqlstr += ") as TA left join(";
            sqlstr += "select Lease_ID, Parking_Item_ID";
            sqlstr += " from E_Fee_Lease_Parking";
            if (CID != "")
            {
                sqlstr += " where Community_ID=" + ToSqlId(CID);
            }
            sqlstr += ") as TB on TA.Contact_ID = TB.Lease_ID";
            sqlstr += ") as A";
            sqlstr += ") as B where rn = 1";
            sqlstr += ")as LeaseFeeDT on LeaseInfoTB.Parking_Item_ID = LeaseFeeDT.Parking_Item_ID left join (";
            sqlstr += "select Room_ID, Room_Code, Room_Owner, Unit_ID from E_Basic_Info_Room";
            sqlstr += ") as RoomTB on LeaseInfoTB.Room_ID = RoomTB.Room_ID left join(";
            sqlstr += "select Unit_ID, Unit_Name, Floor_ID from E_Basic_Info_Unit";
            sqlstr += ") as UnitTB on RoomTB.Unit_ID = UnitTB.Unit_ID left join(";
            sqlstr += "select Floor_ID, Floor_Name from E_Basic_Info_Floor";
            sqlstr += ") as FloorTB on UnitTB.Floor_ID = FloorTB.Floor_ID";
            sqlstr += " order by Parking_Area_Ord Asc,Parking_Item_Ord Asc,ParkItemTB.Parking_Item_ID Asc";
            DataTable DT = SQLHelper.GetDatatable(sqlstr);

            ListDT = InitMydt(DT);
        }



        private DataTable InitMydt(DataTable ParkDT)
        {
            if (ParkDT.Rows.Count > 0)
            {
                for (int i = 0; i < ParkDT.Rows.Count; i++)
                {
                    if (ParkDT.Rows[i]["已缴费至"].ToString() == "")
                    {
                        string xz = ParkDT.Rows[i]["租售状态"].ToString();
                        string ParkID = ParkDT.Rows[i]["Parking_Item_ID"].ToString();
                        string RoomID = ParkDT.Rows[i]["Room_ID"].ToString();
                        string lastdate = ParkDT.Rows[i]["止租日期"].ToString();

                        //计算所缴费至之日
                        if (xz == "租赁中")
                        {
                            string tempdate = "";

                            tempdate = CheckLeaseFee(RoomID, ParkID);
                            if (tempdate == "")
                            {
                                ParkDT.Rows[i]["已缴费至"] = lastdate;
                            }
                            else
                            {
                                ParkDT.Rows[i]["已缴费至"] = Convert.ToDateTime(tempdate).AddDays(-1);
                            }
                        }
                        else if (xz == "已售")
                        {
                            string tempdate = CheckBuyFee(RoomID, ParkID);
                            if (tempdate != "")
                            {
                                ParkDT.Rows[i]["已缴费至"] = Convert.ToDateTime(tempdate).AddDays(-1);
                            }

                        }

                    }
                }
            }
            return ParkDT;
        }

        //租赁情况下的缴费情况计算
        private string CheckLeaseFee(string RoomID, string ParkID)
        {
            string sqlstr = "";

            sqlstr = "select top 1 Account_Sdate from E_Fee_Accounts_Receivable where Room_ID=" + ToSqlId(RoomID) + " and Parking_Item_ID=" + ToSqlId(ParkID) + " and Receive_Fee_Status=0 order by Account_Sdate Asc";

            DataTable Myresult = SQLHelper.GetDatatable(sqlstr);
            if (Myresult.Rows.Count > 0)
            {
                return Myresult.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }

        //售卖情况下缴费情况计算
        private string CheckBuyFee(string RoomID, string ParkID)
        {
            string sqlstr = "";

            sqlstr = "select top 1 Lease_ChargeDate from E_Fee_Lease_Parking where Room_ID=" + ToSqlId(RoomID) + " and Parking_Item_ID=" + ToSqlId(ParkID) + " and Parking_LeaseType_ID=1 order by Lease_ID Desc";
            DataTable Myresult = SQLHelper.GetDatatable(sqlstr);
            if (Myresult.Rows.Count > 0)
            {
                return Myresult.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            //添加日志
            InitForm.AddLog("车位租售分析表", "打印");
            ((IGridppReport)Report).PrintPreview(true);
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            //添加日志
            InitForm.AddLog("车位租售分析表", "导出");
            ExcelHelper.ReportToExcel(this.Report, "车位租售分析表.XLS");
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParkLeaseReportItem));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.LblErrorInfo = new System.Windows.Forms.Label();
            this.axGRDisplayViewer1 = new AxgrproLib.AxGRDisplayViewer();
            this.BtnPrint = new System.Windows.Forms.Button();
            this.BtnExport = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.LblErrorInfo.Location = new System.Drawing.Point(6, 17);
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
            this.axGRDisplayViewer1.Location = new System.Drawing.Point(6, 41);
            this.axGRDisplayViewer1.Name = "axGRDisplayViewer1";
            this.axGRDisplayViewer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axGRDisplayViewer1.OcxState")));
            this.axGRDisplayViewer1.Size = new System.Drawing.Size(800, 448);
            this.axGRDisplayViewer1.TabIndex = 0;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Enabled = false;
            this.BtnPrint.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPrint.Image = global::PropertyMS.Properties.Resources.按钮打印;
            this.BtnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnPrint.Location = new System.Drawing.Point(75, 22);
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
            this.BtnExport.Location = new System.Drawing.Point(5, 22);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new System.Drawing.Size(65, 27);
            this.BtnExport.TabIndex = 111;
            this.BtnExport.Text = "导出";
            this.BtnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnExport.UseVisualStyleBackColor = true;
            this.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.BtnExport);
            this.groupBox1.Controls.Add(this.BtnPrint);
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(813, 60);
            this.groupBox1.TabIndex = 114;
            this.groupBox1.TabStop = false;
            // 
            // ParkLeaseReportItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 550);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "ParkLeaseReportItem";
            this.Text = "Basic";
            this.Load += new System.EventHandler(this.UserInfo_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
