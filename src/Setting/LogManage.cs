using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 操作日志：本小区 InitForm.AddLog 写入的 E_Basic_Log 行，按日期与操作人/页面/操作查询，分页显示（新的在前）。
    /// </summary>
    public class LogManage : Form
    {
        private const string WhereSql = " from E_Basic_Log where Community_ID=@Community and Log_Date>=@Start and Log_Date<@End " +
            "and (Log_UserName like @Key or Log_Page like @Key or Log_Button like @Key)";
        private const string DEFAULT_TEXT = "操作人/页面/操作";
        private int PageRowNum = 25;    //每页显示的行数
        private int RowCount = 0;   //总的行数
        private int PageCount = 0;  //总的页数
        private int PageCurrent = 1;    //当前选择到的页码
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private DataGridView dtgv;
        private DateTimePicker dtpStart;
        private DateTimePicker dtpEnd;
        private TextBox txtsele;
        private Button btnsele;
        private Button btnclose;
        private Button btnexport;
        private Label lblpagetitle;
        private Button btnfirstpage;
        private Button btnprepage;
        private Button btnnextpage;
        private Button btnlastpage;

        public LogManage()
        {
            InitializeComponent();
            GvStyle.SetGridViewType(dtgv);
            dtgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        private void LogManage_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("操作日志", "查看");
            dtpStart.Value = DateTime.Today.AddMonths(-1);
            dtpEnd.Value = DateTime.Today;
            btnexport.Enabled = Main.HP.ContainsValue(this.Name + "-btnexport");
            txtsele.Text = DEFAULT_TEXT;
            txtsele.ForeColor = Color.Gray;
            pagebtnclass("首页");
        }

        private void txtsele_Enter(object sender, EventArgs e)
        {
            if (txtsele.Text == DEFAULT_TEXT)
            {
                txtsele.Text = "";
                txtsele.ForeColor = Color.Black;
            }
        }

        private void btnsele_Click(object sender, EventArgs e)
        {
            pagebtnclass("首页");
        }

        private void btnexport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("操作日志", "导出");
            DataTable dt = SQLHelper.GetDatatable("select Log_UserName as '操作人',Log_Date as '操作时间',Log_Page as '操作页面',Log_Button as '操作'" + WhereSql + " order by Log_ID Desc", Paras(0, 0));
            if (dt.Rows.Count > 0)
            {
                ExcelHelper.ExportToExcel(dt, true);
            }
            else
            {
                MessageBox.Show("无法获取数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("操作日志", "关闭");
            this.Close();
        }

        private void btnfirstpage_Click(object sender, EventArgs e) { pagebtnclass("首页"); }
        private void btnprepage_Click(object sender, EventArgs e) { pagebtnclass("前页"); }
        private void btnnextpage_Click(object sender, EventArgs e) { pagebtnclass("后页"); }
        private void btnlastpage_Click(object sender, EventArgs e) { pagebtnclass("尾页"); }

        /// <summary>查询条件：本小区、日期范围（含截止日当天）、关键字。</summary>
        private SqlParameter[] Paras(int first, int last)
        {
            string key = txtsele.Text.Trim() == DEFAULT_TEXT ? "" : txtsele.Text.Trim();
            return new SqlParameter[] {
                new SqlParameter("@Community", Convert.ToInt32(Main.CommunityID)),
                new SqlParameter("@Start", dtpStart.Value.Date), new SqlParameter("@End", dtpEnd.Value.Date.AddDays(1)),
                new SqlParameter("@Key", "%" + key + "%"), new SqlParameter("@First", first), new SqlParameter("@Last", last) };
        }

        //常用按钮方法调用
        public void pagebtnclass(string btnname)
        {
            RowCount = Convert.ToInt32(SQLHelper.GetDatatable("select Count(*)" + WhereSql, Paras(0, 0)).Rows[0][0]);
            PageCount = (RowCount + PageRowNum - 1) / PageRowNum;
            if (btnname == "首页") PageCurrent = 1;
            else if (btnname == "前页") PageCurrent = PageCurrent - 1;
            else if (btnname == "后页") PageCurrent = PageCurrent + 1;
            else if (btnname == "尾页") PageCurrent = PageCount;
            PageCurrent = Math.Max(1, Math.Min(PageCurrent, PageCount));
            dtgv.DataSource = SQLHelper.GetDatatable("select Log_ID,Log_UserName as '操作人',Log_Date as '操作时间',Log_Page as '操作页面',Log_Button as '操作' from " +
                "(select ROW_NUMBER() OVER(ORDER BY Log_ID Desc) as RowNum,*" + WhereSql + ") as T where RowNum between @First and @Last order by RowNum",
                Paras((PageCurrent - 1) * PageRowNum + 1, PageCurrent * PageRowNum));
            dtgv.Columns["Log_ID"].Visible = false;
            lblpagetitle.Text = "共 " + RowCount + " 条数据，每页 " + PageRowNum + " 条，共 " + PageCount + " 页";
            btnfirstpage.Enabled = btnprepage.Enabled = PageCurrent > 1;
            btnnextpage.Enabled = btnlastpage.Enabled = PageCurrent < PageCount;
        }

        private Button NewButton(string name, string text, Image image, int x, int y, int width, EventHandler click)
        {
            Button b = new Button();
            b.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            b.Image = image;
            b.ImageAlign = ContentAlignment.MiddleLeft;
            b.TextAlign = image == null ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
            b.Location = new Point(x, y);
            b.Name = name;
            b.Size = new Size(width, 27);
            b.Text = text;
            b.UseVisualStyleBackColor = true;
            b.Click += click;
            return b;
        }

        private void InitializeComponent()
        {
            Font font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.dtgv = new DataGridView();
            this.dtpStart = new DateTimePicker();
            this.dtpEnd = new DateTimePicker();
            this.txtsele = new TextBox();
            this.lblpagetitle = new Label();
            this.btnclose = NewButton("btnclose", "关闭", global::PropertyMS.Properties.Resources.按钮关闭, 5, 22, 65, this.btnclose_Click);
            this.btnexport = NewButton("btnexport", "导出", global::PropertyMS.Properties.Resources.按钮导出, 75, 22, 65, this.btnexport_Click);
            this.btnexport.Enabled = false;
            this.btnsele = NewButton("btnsele", "查询", global::PropertyMS.Properties.Resources.按钮查询, 742, 22, 65, this.btnsele_Click);
            this.btnfirstpage = NewButton("btnfirstpage", "首页", null, 593, 519, 50, this.btnfirstpage_Click);
            this.btnprepage = NewButton("btnprepage", "前页", null, 649, 519, 50, this.btnprepage_Click);
            this.btnnextpage = NewButton("btnnextpage", "后页", null, 710, 519, 50, this.btnnextpage_Click);
            this.btnlastpage = NewButton("btnlastpage", "尾页", null, 766, 519, 50, this.btnlastpage_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dtgv)).BeginInit();
            this.SuspendLayout();
            this.btnsele.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            foreach (Button b in new Button[] { btnfirstpage, btnprepage, btnnextpage, btnlastpage })
            {
                b.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            }
            // dtpStart, dtpEnd, txtsele
            this.dtpStart.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dtpStart.Font = font;
            this.dtpStart.Format = DateTimePickerFormat.Short;
            this.dtpStart.Location = new Point(387, 23);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new Size(110, 25);
            this.dtpEnd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dtpEnd.Font = font;
            this.dtpEnd.Format = DateTimePickerFormat.Short;
            this.dtpEnd.Location = new Point(502, 23);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new Size(110, 25);
            this.txtsele.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtsele.Font = font;
            this.txtsele.Location = new Point(617, 23);
            this.txtsele.Name = "txtsele";
            this.txtsele.Size = new Size(120, 25);
            this.txtsele.Enter += new EventHandler(this.txtsele_Enter);
            // groupBox1
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Location = new Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(815, 60);
            this.groupBox1.Controls.AddRange(new Control[] { this.btnclose, this.btnexport, this.dtpStart, this.dtpEnd, this.txtsele, this.btnsele });
            this.groupBox1.TabStop = false;
            // dtgv
            this.dtgv.AllowUserToAddRows = false;
            this.dtgv.AllowUserToDeleteRows = false;
            this.dtgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dtgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgv.Location = new Point(5, 15);
            this.dtgv.Name = "dtgv";
            this.dtgv.ReadOnly = true;
            this.dtgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgv.Size = new Size(805, 445);
            // groupBox2
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Location = new Point(5, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(815, 465);
            this.groupBox2.Controls.Add(this.dtgv);
            this.groupBox2.TabStop = false;
            // lblpagetitle
            this.lblpagetitle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblpagetitle.AutoSize = true;
            this.lblpagetitle.Font = font;
            this.lblpagetitle.Location = new Point(8, 522);
            this.lblpagetitle.Name = "lblpagetitle";
            this.lblpagetitle.Text = "共 0 条数据，每页 0 条，共 0 页";
            // LogManage
            this.AcceptButton = this.btnsele;
            this.BackColor = Color.White;
            this.ClientSize = new Size(825, 550);
            this.Controls.AddRange(new Control[] { this.groupBox1, this.groupBox2, this.lblpagetitle, this.btnfirstpage, this.btnprepage, this.btnnextpage, this.btnlastpage });
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimumSize = new Size(825, 550);
            this.Name = "LogManage";
            this.Text = "操作日志";
            this.Load += new EventHandler(this.LogManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
