/*
 * Shows one repair request as a printable report in a Grid++ viewer. On load, GetParameter runs a
 * single query for the record whose ID is in EditID, keeps the rows in ListDT and copies the first
 * row into string fields. GetReport then passes the template name and two callbacks to
 * GridReportHelper. ReportInitialize copies those fields into the template's named parameters, and
 * ReportList_FetchRecord supplies ListDT as detail rows. EditID must therefore be set before the
 * form loads. The buttons write a log entry, then print or preview the same Report object.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;
using PropertyMS.Properties;
using grproLib;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 报修单打印界面
    /// </summary>
    public partial class RepairBill : Form
    {
        /// <summary>
        /// 列表数据集
        /// </summary>
        private DataTable ListDT;
        private Button BtnPrinte;
        private Button btnclose;
        private AxgrproLib.AxGRDisplayViewer axGRDisplayViewer1;
        private Button BtnDisplay;
        //SQL字符串
        private string sqlstr = "";
        //报修单ID
        public string EditID = "";

        //报修单
        private string RepairCode = "";
        private string RepairDate = "";
        private string CommunityName = "";
        private string RoomCode = "";
        private string ContactorName = "";
        private string ContactorTel = "";
        private string AppointmentDate = "";
        private string RepairReason = "";
        private string RepairerName = "";
        private string RepairerTel = "";
        private string RepairResult = "";
        /// <summary>
        /// Report对象
        /// </summary>
        GridppReport Report = new GridppReportClass();

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 初始化实例
        /// </summary>
        public RepairBill()
        {
            // InitializeComponent also hooks Load to UserInfoAddEdit_Load, so the query and report
            // setup run when the form is first shown, not in the constructor.
            InitializeComponent();
        }

        /// <summary>
        /// 加载用户界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            //获取参数
            GetParameter();
            //生成Report对象
            GetReport();
        }
        /// <summary>
        /// 更新字段信息到报表模版
        /// </summary>
        private void ReportList_FetchRecord()
        {
            //获取数据源
            DataTable dt = this.ListDT;
            // The whole query result goes in as detail rows, not just the first row that was
            // copied into parameters.
            GridReportHelper.FillRecordToReport(Report, dt);
        }

        /// <summary>
        /// 获取报表参数值
        /// </summary>
        private void GetParameter()
        {
            // Builds a quoted SQL literal from EditID. Single quotes are doubled and null becomes
            // an empty string, so the ID 12'3 becomes '12''3'. The result is used twice, in the
            // main filter and in the result subquery.
            string repairId = "'" + (EditID ?? "").Replace("'", "''") + "'";
            sqlstr = "select Usual_Repair_Code '报修单号',Link_Tel '联系电话',Appointment_Date '预约维修时间',Usual_Repair_Reason '报修说明',Usual_Repair_Update '报修时间',";
            sqlstr += "Community_Name '小区名称',Room_Code '房间',Room_Owner '业主',Repairer_Name '维修人员',Repairer_Tel '维修人员电话',Repair_Result_Content '维修说明'";
            sqlstr += " from(";
            // TA is the repair record itself. The community, room and repairer tables below are
            // left joined, so a missing lookup row gives null columns instead of dropping the
            // record.
            sqlstr += "select Usual_Repair_ID, Usual_Repair_Code, Link_Tel, Appointment_Date, Usual_Repair_Reason, Usual_Repair_Update, Community_ID, Room_ID, Repairer_ID from U_Basic_Repair_Record where Usual_Repair_ID=" + repairId;
            sqlstr += ") as TA left join (";
            sqlstr += "select Community_ID, Community_Name from E_Basic_Info_Community";
            sqlstr += ") as TB on TA.Community_ID = TB.Community_ID left join(";
            sqlstr += "select Room_ID, Room_Code, Room_Owner from E_Basic_Info_Room";
            sqlstr += ") as TC on TA.Room_ID = TC.Room_ID left join(";
            sqlstr += "select Repairer_ID, Repairer_Name, Repairer_Tel from Sys_Basic_Repairer";
            sqlstr += ") as TD on TA.Repairer_ID = TD.Repairer_ID left join(";
            // Only the repair result with the highest Repair_Result_ID is joined. With no result
            // at all, the left join keeps the record and 维修说明 is DBNull.
            sqlstr += "select top 1 Usual_Repair_ID, Repair_Result_Content from U_Basic_Repair_Result where Usual_Repair_ID=" + repairId + " order by Repair_Result_ID Desc";
            sqlstr += ") as TE on TA.Usual_Repair_ID = TE.Usual_Repair_ID";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            // If no record matches, ListDT is empty and every string field keeps its initial empty
            // value.
            ListDT = dt;//报修单作为明细行

            //赋值
            if (dt.Rows.Count > 0)
            {
                // Values are read only from row 0 and addressed by the Chinese column aliases from
                // the query. Renaming an alias means changing it here too. DBNull columns become
                // empty strings through ToString.
                this.RepairCode = dt.Rows[0]["报修单号"].ToString();
                this.RepairDate = dt.Rows[0]["报修时间"].ToString();
                this.CommunityName = dt.Rows[0]["小区名称"].ToString();
                this.RoomCode = dt.Rows[0]["房间"].ToString();
                this.ContactorName = dt.Rows[0]["业主"].ToString();
                this.ContactorTel = dt.Rows[0]["联系电话"].ToString();
                this.AppointmentDate = dt.Rows[0]["预约维修时间"].ToString();
                this.RepairReason = dt.Rows[0]["报修说明"].ToString();
                this.RepairerName = dt.Rows[0]["维修人员"].ToString();
                this.RepairerTel = dt.Rows[0]["维修人员电话"].ToString();
                this.RepairResult = dt.Rows[0]["维修说明"].ToString();
            }
        }

        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            // GetParameter runs before this call in the Load handler, so the fields and ListDT
            // that the callbacks read are already filled.
            GridReportHelper.Show(Report, axGRDisplayViewer1, "RepairBill.grf", ReportInitialize, ReportList_FetchRecord);
        }
        /// <summary>
        /// 更新字典
        /// </summary>
        private void ReportInitialize()
        {
            // The parameter names are the same strings as the query's column aliases and must
            // match the parameters defined in RepairBill.grf.
            this.Report.ParameterByName("报修单号").AsString = this.RepairCode;
            this.Report.ParameterByName("报修时间").AsString = this.RepairDate;
            this.Report.ParameterByName("小区名称").AsString = this.CommunityName;
            this.Report.ParameterByName("房间").AsString = this.RoomCode;
            this.Report.ParameterByName("业主").AsString = this.ContactorName;
            this.Report.ParameterByName("联系电话").AsString = this.ContactorTel;
            this.Report.ParameterByName("预约维修时间").AsString = this.AppointmentDate;
            this.Report.ParameterByName("报修说明").AsString = this.RepairReason;
            this.Report.ParameterByName("维修人员").AsString = this.RepairerName;
            this.Report.ParameterByName("维修人员电话").AsString = this.RepairerTel;
            this.Report.ParameterByName("维修说明").AsString = this.RepairResult;
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">事件参数</param>
        private void btnclose_Click(object sender, EventArgs e)
        {
            // The log entry is written before the form closes.
            InitForm.AddLog("报修单", "关闭");
            this.Close();
        }

        /// <summary>
        /// 打印报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPrinte_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("报修单", "打印");
            // Prints the same Report object that the viewer displays, so no new query is run.
            Report.Print(true);
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDisplay_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("报修单", "打印预览");
            // Previews the already loaded Report, and the log entry is written first.
            Report.PrintPreview(true);
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // Only components from the designer container are released here. The base call then
            // disposes the form's controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RepairBill));
            this.axGRDisplayViewer1 = new AxgrproLib.AxGRDisplayViewer();
            this.BtnPrinte = new Button();
            this.BtnDisplay = new Button();
            this.btnclose = new Button();
            ((ISupportInitialize)(this.axGRDisplayViewer1)).BeginInit();
            this.SuspendLayout();
            // 
            // axGRDisplayViewer1
            // 
            this.axGRDisplayViewer1.Enabled = true;
            this.axGRDisplayViewer1.Location = new Point(20, 5);
            this.axGRDisplayViewer1.Name = "axGRDisplayViewer1";
            this.axGRDisplayViewer1.OcxState = ((AxHost.State)(resources.GetObject("axGRDisplayViewer1.OcxState")));
            this.axGRDisplayViewer1.Size = new Size(760, 715);
            this.axGRDisplayViewer1.TabIndex = 5;
            // 
            // BtnPrinte
            // 
            this.BtnPrinte.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnPrinte.Image = Resources.按钮打印;
            this.BtnPrinte.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnPrinte.Location = new Point(626, 726);
            this.BtnPrinte.Name = "BtnPrinte";
            this.BtnPrinte.Size = new Size(65, 27);
            this.BtnPrinte.TabIndex = 3;
            this.BtnPrinte.Text = "打印";
            this.BtnPrinte.TextAlign = ContentAlignment.MiddleRight;
            this.BtnPrinte.UseVisualStyleBackColor = true;
            this.BtnPrinte.Click += new EventHandler(this.BtnPrinte_Click);
            // 
            // BtnDisplay
            // 
            this.BtnDisplay.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnDisplay.Image = Resources.按钮打印预览;
            this.BtnDisplay.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnDisplay.Location = new Point(20, 726);
            this.BtnDisplay.Name = "BtnDisplay";
            this.BtnDisplay.Size = new Size(95, 27);
            this.BtnDisplay.TabIndex = 6;
            this.BtnDisplay.Text = "打印预览";
            this.BtnDisplay.TextAlign = ContentAlignment.MiddleRight;
            this.BtnDisplay.UseVisualStyleBackColor = true;
            this.BtnDisplay.Click += new EventHandler(this.BtnDisplay_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = Resources.按钮关闭;
            this.btnclose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnclose.Location = new Point(715, 726);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(65, 27);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            // 
            // RepairBill
            // 
            this.AcceptButton = this.BtnPrinte;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(804, 763);
            this.Controls.Add(this.BtnDisplay);
            this.Controls.Add(this.axGRDisplayViewer1);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.BtnPrinte);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RepairBill";
            this.Text = "报修单";
            this.Load += new EventHandler(this.UserInfoAddEdit_Load);
            ((ISupportInitialize)(this.axGRDisplayViewer1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
