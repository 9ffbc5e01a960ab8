/*
 * Builds a borrow analysis report inside two WinForms forms. The outer form gathers filters
 * (community, warehouse and a borrow-date range) and checks the dates. It then places a new
 * StockBorrowAnalysisReportItem form in a tab and sets the item's public string fields before
 * calling Show. The item's Load handler runs one SQL query into ListDT. It then hands the shared
 * Grid++ Report object to GridReportHelper, which calls back ReportInitialize for header
 * parameters and ReportList_FetchRecord for rows. Print and export act on that same Report, so
 * they only reflect the last loaded data.
 */
namespace PropertyMS.Setting
{
    using PropertyMS.DAL;
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using AxgrproLib;

    public class StockBorrowAnalysisReport : Form
    {
        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox groupBox1;
        private Button btnclose;
        private ComboBox CmbCommunity;
        private Button btnsele;
        private DateTimePicker TxtSDate;
        private Label label1;
        private DateTimePicker TxtEDate;
        private Label label2;
        private ComboBox CmbStock;
        private IContainer components = null;

        public StockBorrowAnalysisReport()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// bindCmbCommunity must run first, because GetReport reads SelectedValue from both combo
        /// boxes, which are empty until bound.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("借用分析表", "查看");
            this.bindCmbCommunity();
            this.btnsele_Click(null, null);
        }

        /// <summary>
        /// Re-runs the report with whatever filters are currently selected, exactly as if the
        /// button were pressed.
        /// </summary>
        public void Refresh_Method()
        {
            this.btnsele_Click(null, null);
        }

        private void bindCmbCommunity()
        {
            string sql = "";
            // Lists only communities linked to the current user in Rel_Basic_User_Community,
            // ordered by Community_Ord.
            sql = "select C.Community_ID,C.Community_Name from E_Basic_Info_Community C,Rel_Basic_User_Community UC where UC.Community_ID=C.Community_ID and UC.User_ID=" + Main.UserID + " order by C.Community_Ord ASC";
            DataTable model1 = SQLHelper.GetDatatable(sql);
            // A synthetic row with ID "0" is put first. GetData reads "0" as meaning every
            // community the user is linked to.
            DataRow row1 = model1.NewRow();
            row1["Community_ID"] = "0";
            row1["Community_Name"] = "所有小区";
            model1.Rows.InsertAt(row1, 0);
            this.CmbCommunity.DataSource = model1;
            this.CmbCommunity.DisplayMember = "Community_Name";
            this.CmbCommunity.ValueMember = "Community_ID";
            this.CmbCommunity.SelectedValue = Convert.ToInt32(Main.CommunityID);
            // Called directly so CmbStock is filled for the preselected community, whether or not
            // setting SelectedValue raised the event.
            this.CmbCommunity_SelectedIndexChanged(null, null);
        }

        private void CmbCommunity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and SelectedItem would then be null.
            if (this.CmbCommunity.SelectedIndex > -1)
            {
                DataRowView selectedItem = (DataRowView) this.CmbCommunity.SelectedItem;
                string str = selectedItem.Row["Community_ID"].ToString();
                string sql = "";
                // With the "0" row selected, this filters on Community_ID=0. The warehouse list
                // then holds only such rows plus the "所有仓库" entry.
                sql = "select Stock_ID,Stock_Name from Stock_Stock where Community_ID=" + str + " order by Stock_Ord Asc";
                DataTable model1 = SQLHelper.GetDatatable(sql);
                DataRow row1 = model1.NewRow();
                // ID "0" makes GetData add no warehouse condition.
                row1["Stock_ID"] = "0";
                row1["Stock_Name"] = "所有仓库";
                model1.Rows.InsertAt(row1, 0);
                this.CmbStock.DataSource = model1;
                this.CmbStock.DisplayMember = "Stock_Name";
                this.CmbStock.ValueMember = "Stock_ID";
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("借用分析表", "关闭");
            base.Close();
        }

        private void btnsele_Click(object sender, EventArgs e)
        {
            // Round-tripping through ToShortDateString drops the time of day. For example, start
            // 10:00 and end 09:00 on the same day count as equal and pass.
            if (Convert.ToDateTime(this.TxtSDate.Value.ToShortDateString()) > Convert.ToDateTime(this.TxtEDate.Value.ToShortDateString()))
            {
                MessageBox.Show("开始日期不能大于截止日期！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                this.GetReport();
            }
        }

        private void GetReport()
        {
            // Clears the previous report tab so each run leaves a single result tab.
            this.tabpage_ControlRemoved(null, null);
            TabPage page1 = new TabPage();
            page1.Name = "借用分析表";
            page1.Text = "借用分析表";
            StockBorrowAnalysisReportItem item1 = new StockBorrowAnalysisReportItem();
            // A Form must be made non-top-level before it can be added to another control's
            // Controls collection.
            item1.TopLevel = false;
            page1.Controls.Add(item1);
            this.tabControl1.TabPages.Add(page1);
            item1.Dock = DockStyle.Fill;
            // These fields must be set before Show, because the item's Load handler reads them to
            // build its query and report header.
            item1.CName = this.CmbCommunity.Text.ToString();
            // Requires both combo boxes to have a selection; SelectedValue is converted with
            // ToString.
            item1.CID = this.CmbCommunity.SelectedValue.ToString();
            item1.StockID = this.CmbStock.SelectedValue.ToString();
            item1.SDate = InitForm.FormatSDateStr(this.TxtSDate.Value);
            item1.EDate = InitForm.FormatEDateStr(this.TxtEDate.Value);
            item1.Show();
            this.tabControl1.SelectedTab = page1;
            // If the item form is later removed from the page, the handler drops the selected tab
            // too.
            page1.ControlRemoved += new ControlEventHandler(this.tabpage_ControlRemoved);
        }

        private void tabpage_ControlRemoved(object sender, EventArgs e)
        {
            // Index 0 is the designer's tabPage1, which is never removed; only a tab after it is.
            if (this.tabControl1.SelectedIndex > 0)
            {
                this.tabControl1.TabPages.Remove(this.tabControl1.SelectedTab);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager1 = new ComponentResourceManager(typeof(StockBorrowAnalysisReport));
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.groupBox1 = new GroupBox();
            this.CmbStock = new ComboBox();
            this.btnclose = new Button();
            this.CmbCommunity = new ComboBox();
            this.btnsele = new Button();
            this.TxtSDate = new DateTimePicker();
            this.label1 = new Label();
            this.TxtEDate = new DateTimePicker();
            this.label2 = new Label();
            this.tabControl1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Appearance = TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Font = new Font("微软雅黑", 10f);
            this.tabControl1.Location = new Point(-5, -31);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(0x34d, 0x23f);
            this.tabControl1.TabIndex = 1;
            this.tabPage1.BackColor = Color.White;
            this.tabPage1.Location = new Point(4, 0x1f);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(0x345, 540);
            this.tabPage1.TabIndex = 0;
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.CmbStock);
            this.groupBox1.Controls.Add(this.btnclose);
            this.groupBox1.Controls.Add(this.CmbCommunity);
            this.groupBox1.Controls.Add(this.btnsele);
            this.groupBox1.Controls.Add(this.TxtSDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.TxtEDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(820, 60);
            this.groupBox1.TabIndex = 130;
            this.groupBox1.TabStop = false;
            this.CmbStock.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CmbStock.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbStock.DropDownWidth = 150;
            this.CmbStock.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.CmbStock.ForeColor = Color.Black;
            this.CmbStock.FormattingEnabled = true;
            this.CmbStock.Location = new Point(660, 0x17);
            this.CmbStock.Name = "CmbStock";
            this.CmbStock.Size = new Size(90, 0x19);
            this.CmbStock.TabIndex = 120;
            this.btnclose.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnclose.Image = Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnclose.Location = new Point(5, 0x15);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(0x41, 0x1b);
            this.btnclose.TabIndex = 5;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            this.CmbCommunity.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CmbCommunity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbCommunity.DropDownWidth = 150;
            this.CmbCommunity.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.CmbCommunity.ForeColor = Color.Black;
            this.CmbCommunity.FormattingEnabled = true;
            this.CmbCommunity.Location = new Point(0x238, 0x17);
            this.CmbCommunity.Name = "CmbCommunity";
            this.CmbCommunity.Size = new Size(90, 0x19);
            this.CmbCommunity.TabIndex = 0x70;
            this.CmbCommunity.SelectedIndexChanged += new EventHandler(this.CmbCommunity_SelectedIndexChanged);
            this.btnsele.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnsele.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnsele.Image = Properties.Resources.按钮报表;
            this.btnsele.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnsele.Location = new Point(750, 0x16);
            this.btnsele.Name = "btnsele";
            this.btnsele.Size = new Size(0x41, 0x1b);
            this.btnsele.TabIndex = 12;
            this.btnsele.Text = "统计";
            this.btnsele.TextAlign = ContentAlignment.MiddleRight;
            this.btnsele.UseVisualStyleBackColor = true;
            this.btnsele.Click += new EventHandler(this.btnsele_Click);
            this.TxtSDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.TxtSDate.Cursor = Cursors.Default;
            this.TxtSDate.CustomFormat = "yyyy-MM-dd";
            this.TxtSDate.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.TxtSDate.Format = DateTimePickerFormat.Custom;
            this.TxtSDate.Location = new Point(0x15b, 0x17);
            this.TxtSDate.Name = "TxtSDate";
            this.TxtSDate.Size = new Size(100, 0x19);
            this.TxtSDate.TabIndex = 0x6f;
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label1.Location = new Point(0x11c, 0x19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x41, 20);
            this.label1.TabIndex = 0x77;
            this.label1.Text = "借用日期";
            this.TxtEDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.TxtEDate.CalendarFont = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.TxtEDate.CustomFormat = "yyyy-MM-dd";
            this.TxtEDate.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.TxtEDate.Format = DateTimePickerFormat.Custom;
            this.TxtEDate.Location = new Point(0x1d0, 0x17);
            this.TxtEDate.Name = "TxtEDate";
            this.TxtEDate.Size = new Size(100, 0x19);
            this.TxtEDate.TabIndex = 0x6d;
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(0x1bc, 0x19);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x17, 20);
            this.label2.TabIndex = 110;
            this.label2.Text = "至";
            base.AutoScaleDimensions = new SizeF(10f, 21f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x343, 550);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.tabControl1);
            this.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)manager1.GetObject("$this.Icon");
            base.Margin = new Padding(4, 5, 4, 5);
            base.MinimumSize = new Size(0x339, 550);
            base.Name = "StockBorrowAnalysisReport";
            this.Text = "Basic";
            base.Load += new EventHandler(this.UserInfo_Load);
            this.tabControl1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }
    }

    public partial class StockBorrowAnalysisReportItem : Form
    {
        /// <summary>
        /// Result of GetData. GetReport reads its row count and ReportList_FetchRecord feeds it to
        /// the report.
        /// </summary>
        private DataTable ListDT;
        private GroupBox groupBox2;
        private AxGRDisplayViewer axGRDisplayViewer1;
        private Button BtnPrint;
        private Button BtnExport;
        private Label LblErrorInfo;
        private string sqlstr = "";
        /// <summary>
        /// Filters set by the host form. For CID and StockID, "" or "0" means no specific community
        /// or warehouse.
        /// </summary>
        public string CName = "";
        public string CID = "";
        public string StockID = "";
        public string SDate = "";
        public string EDate = "";
        /// <summary>
        /// One report instance shared by the viewer, print preview and Excel export.
        /// </summary>
        private grproLib.GridppReport Report = new grproLib.GridppReportClass();
        private IContainer components = null;

        public StockBorrowAnalysisReportItem()
        {
            this.InitializeComponent();
        }

        public void Refresh_Method()
        {
        }

        /// <summary>
        /// GetData must run before GetReport, since both GetReport and the fetch callback read
        /// ListDT.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            this.CheckRole();
            this.GetData();
            this.GetReport();
        }

        /// <summary>
        /// Both buttons start disabled in the designer. Each is enabled only if Main.HP holds a
        /// value such as "StockBorrowAnalysisReportItem-btnExport", built from this form's Name.
        /// </summary>
        private void CheckRole()
        {
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnExport"))
            {
                this.BtnExport.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnPrinte"))
            {
                this.BtnPrint.Enabled = true;
            }
        }

        /// <summary>
        /// Called back by the report engine when it needs rows; copies ListDT into the report.
        /// </summary>
        private void ReportList_FetchRecord()
        {
            DataTable list = this.ListDT;
            GridReportHelper.FillRecordToReport(this.Report, list);
        }

        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            GridReportHelper.Show(Report, axGRDisplayViewer1, "StockBorrowAnalysisReportItem.grf", ReportInitialize, ReportList_FetchRecord);
            // With zero rows the report is still shown, but the "no data" label becomes visible.
            LblErrorInfo.Visible = ListDT.Rows.Count == 0;
        }
        private void ReportInitialize()
        {
            // Date strings are parsed again so the header shows only the date part.
            this.Report.ParameterByName("开始日期").AsString = Convert.ToDateTime(this.SDate).ToShortDateString();
            this.Report.ParameterByName("截止日期").AsString = Convert.ToDateTime(this.EDate).ToShortDateString();
            this.Report.ParameterByName("小区名称").AsString = this.CName;
            this.Report.ParameterByName("制表人").AsString = Main.UserName;
        }

        private void GetData()
        {
            this.sqlstr = "";
            // The quoted aliases become the DataTable column names that FillRecordToReport
            // receives.
            this.sqlstr = this.sqlstr + "select Borrow_Bill_Date '借用日期',Borrow_Bill_User '借用人',Borrow_Bill_Tel '联系电话',Borrow_Bill_Address '联系地址'";
            this.sqlstr = this.sqlstr + ",Borrow_Bill_Code '借用单号',Stock_Name '出库仓库',Borrow_Bill_Mark '摘要说明'";
            this.sqlstr = this.sqlstr + ",Product_Code '产品编码',Product_Name '产品名称',Product_Model '规格型号',Product_Logo_Name '品牌'";
            this.sqlstr = this.sqlstr + ",Product_Unit_Name '计量单位',Borrow_BillItem_Amount  '借用数量',ISNULL(Return_BillItem_Amount, 0) '归还数量'";
            // ISNULL counts an item with no returns as 0 returned. For example, 5 borrowed and
            // nothing returned gives 归还 0 and 未还 5.
            this.sqlstr = this.sqlstr + ",Borrow_BillItem_Amount - ISNULL(Return_BillItem_Amount, 0) '未还数量'";
            this.sqlstr = this.sqlstr + " from(";
            this.sqlstr = this.sqlstr + "select * from Stock_Borrow_BillItem";
            this.sqlstr = this.sqlstr + ") as TA left join (";
            this.sqlstr = this.sqlstr + "select * from Stock_Borrow_Bill";
            this.sqlstr = this.sqlstr + ") as TB on TA.Borrow_Bill_ID = TB.Borrow_Bill_ID left join(";
            this.sqlstr = this.sqlstr + "select * from Stock_Stock";
            this.sqlstr = this.sqlstr + ") as TC on TB.Stock_ID = TC.Stock_ID left join(";
            this.sqlstr = this.sqlstr + "select * from Stock_Product";
            this.sqlstr = this.sqlstr + ") as TD on TA.Product_ID = TD.Product_ID left join(";
            this.sqlstr = this.sqlstr + "select * from Stock_Product_Unit";
            this.sqlstr = this.sqlstr + ") as TE on TD.Product_Unit_ID = TE.Product_Unit_ID left join(";
            this.sqlstr = this.sqlstr + "select * from Stock_Product_Logo";
            this.sqlstr = this.sqlstr + ") as TF on TD.Product_Logo_ID = TF.Product_Logo_ID left join(";
            this.sqlstr = this.sqlstr + "select * from E_Basic_Info_Community";
            this.sqlstr = this.sqlstr + ") as TG on TB.Community_ID = TG.Community_ID left join(";
            // TH totals returned amounts per borrow bill and product across all return bills. It
            // joins on both keys, so every borrow line for that bill and product receives the same
            // summed total.
            this.sqlstr = this.sqlstr + "select Borrow_Bill_ID, Product_ID, SUM(Return_BillItem_Amount) Return_BillItem_Amount";
            this.sqlstr = this.sqlstr + " from(";
            this.sqlstr = this.sqlstr + "select * from Stock_Return_BillItem";
            this.sqlstr = this.sqlstr + ") as TTA left join(";
            this.sqlstr = this.sqlstr + "select * from Stock_Return_Bill";
            this.sqlstr = this.sqlstr + ") as TTB on TTA.Return_Bill_ID = TTB.Return_Bill_ID";
            this.sqlstr = this.sqlstr + " group by Borrow_Bill_ID, Product_ID";
            this.sqlstr = this.sqlstr + ") as TH on TB.Borrow_Bill_ID = TH.Borrow_Bill_ID and TA.Product_ID = TH.Product_ID";
            // "1=1" lets each following condition start with " and" whichever branches are taken.
            this.sqlstr = this.sqlstr + " where 1=1";
            if ((this.CID == "") || (this.CID == "0"))
            {
                // For no specific community, this restricts results to the same user-linked set
                // the community combo box was built from.
                this.sqlstr = this.sqlstr + " and TB.Community_ID in (select C.Community_ID from E_Basic_Info_Community C,Rel_Basic_User_Community UC where UC.Community_ID=C.Community_ID and UC.User_ID=" + Main.UserID + ")";
            }
            else
            {
                this.sqlstr = this.sqlstr + " and TB.Community_ID=" + this.CID;
            }
            if ((this.StockID != "") && (this.StockID != "0"))
            {
                this.sqlstr = this.sqlstr + " and TB.Stock_ID=" + this.StockID;
            }
            // Both date bounds are inclusive and are inserted as quoted literals from the
            // InitForm-formatted strings.
            this.sqlstr = this.sqlstr + " and Borrow_Bill_Date>='" + this.SDate + "' and Borrow_Bill_Date<='" + this.EDate + "'";
            // Newest borrow lines come first, ordered by item ID.
            this.sqlstr = this.sqlstr + " order by Borrow_BillItem_ID Desc";
            this.ListDT = SQLHelper.GetDatatable(this.sqlstr);
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // The action is logged before the preview opens.
            InitForm.AddLog("借用分析表", "打印");
            this.Report.PrintPreview(true);
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            // Exports the already-rendered report, not a fresh query.
            InitForm.AddLog("借用分析表", "导出");
            ExcelHelper.ReportToExcel(this.Report, "借用分析表.XLS");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager1 = new ComponentResourceManager(typeof(BusinessReportItem));
            this.groupBox2 = new GroupBox();
            this.LblErrorInfo = new Label();
            this.axGRDisplayViewer1 = new AxGRDisplayViewer();
            this.BtnPrint = new Button();
            this.BtnExport = new Button();
            this.groupBox2.SuspendLayout();
            this.axGRDisplayViewer1.BeginInit();
            base.SuspendLayout();
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.BtnExport);
            this.groupBox2.Controls.Add(this.BtnPrint);
            this.groupBox2.Controls.Add(this.LblErrorInfo);
            this.groupBox2.Controls.Add(this.axGRDisplayViewer1);
            this.groupBox2.Location = new Point(6, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x32d, 0x1ef);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.LblErrorInfo.AutoSize = true;
            this.LblErrorInfo.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.LblErrorInfo.Location = new Point(0x90, 0x15);
            this.LblErrorInfo.Name = "LblErrorInfo";
            this.LblErrorInfo.Size = new Size(0xb1, 20);
            this.LblErrorInfo.TabIndex = 3;
            this.LblErrorInfo.Text = "没有查询到符合条件的数据";
            this.LblErrorInfo.Visible = false;
            this.axGRDisplayViewer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.axGRDisplayViewer1.Enabled = true;
            this.axGRDisplayViewer1.Location = new Point(6, 0x2b);
            this.axGRDisplayViewer1.Name = "axGRDisplayViewer1";
            this.axGRDisplayViewer1.OcxState = (AxHost.State) manager1.GetObject("axGRDisplayViewer1.OcxState");
            this.axGRDisplayViewer1.Size = new Size(800, 0x1be);
            this.axGRDisplayViewer1.TabIndex = 0;
            this.BtnPrint.Enabled = false;
            this.BtnPrint.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.BtnPrint.Image = Properties.Resources.按钮打印;
            this.BtnPrint.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnPrint.Location = new Point(0x4b, 0x12);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new Size(0x41, 0x1b);
            this.BtnPrint.TabIndex = 0x70;
            this.BtnPrint.Text = "打印";
            this.BtnPrint.TextAlign = ContentAlignment.MiddleRight;
            this.BtnPrint.UseVisualStyleBackColor = true;
            this.BtnPrint.Click += new EventHandler(this.BtnPrint_Click);
            this.BtnExport.Enabled = false;
            this.BtnExport.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.BtnExport.Image = Properties.Resources.按钮导出;
            this.BtnExport.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtnExport.Location = new Point(5, 0x12);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new Size(0x41, 0x1b);
            this.BtnExport.TabIndex = 0x6f;
            this.BtnExport.Text = "导出";
            this.BtnExport.TextAlign = ContentAlignment.MiddleRight;
            this.BtnExport.UseVisualStyleBackColor = true;
            this.BtnExport.Click += new EventHandler(this.BtnExport_Click);
            base.AutoScaleDimensions = new SizeF(10f, 21f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x339, 550);
            base.Controls.Add(this.groupBox2);
            this.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon) manager1.GetObject("$this.Icon");
            base.Margin = new Padding(4, 5, 4, 5);
            base.Name = "StockBorrowAnalysisReportItem";
            this.Text = "Basic";
            base.Load += new EventHandler(this.UserInfo_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.axGRDisplayViewer1.EndInit();
            base.ResumeLayout(false);
        }
    }
}
