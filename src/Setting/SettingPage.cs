/*
 * Shared WinForms pages for the system-settings area. SettingPage builds a top bar with a close
 * button, a search box showing grey hint text and a query button, plus a grid below; on Load it
 * logs a view, calls Opening and then runs Search. SettingListPage adds add, edit and delete
 * buttons enabled by permission codes, keeps the selected row's hidden key in EditID, and deletes
 * the selected rows only after CannotDelete approves every one. SettingLogPage adds date pickers,
 * export and paging; it recounts the matching rows on each page change and fetches a single page
 * through ROW_NUMBER. Subclasses supply the SQL fragments and the abstract hooks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 系统设置页的共同部分：上方按钮栏（关闭、查询框带灰色提示、查询）、下方网格，打开时记日志“查看”并查询。
    /// 容器先定尺寸再放入锚定的子控件（Mono 按放入时的尺寸锚定）。
    /// </summary>
    public abstract class SettingPage : Form
    {
        /// <summary>
        /// PageTitle is the name written with every log entry; DEFAULT_TEXT is the grey hint shown
        /// in the search box, and Key treats it as no keyword.
        /// </summary>
        protected readonly string PageTitle, DEFAULT_TEXT;
        protected GroupBox groupBox1, groupBox2;
        protected DataGridView dtgv;
        protected TextBox txtsele;
        protected Button btnclose, btnsele;

        /// <summary>
        /// closeX and txtWidth place the close button and the search box. gridTop and gridHeight
        /// place the lower group box, and the grid inside it starts 15 pixels down and is 20 pixels
        /// shorter.
        /// </summary>
        protected SettingPage(string title, string defaultText, int closeX, int txtWidth, int gridTop, int gridHeight)
        {
            PageTitle = title;
            DEFAULT_TEXT = defaultText;
            Name = GetType().Name;
            Text = title;
            BackColor = Color.White;
            ClientSize = new Size(825, 550);
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.None;
            MinimumSize = new Size(825, 550);
            btnclose = NewButton("btnclose", "关闭", Properties.Resources.按钮关闭, closeX, 22, 65, (s, e) => { InitForm.AddLog(PageTitle, "关闭"); Close(); });
            btnsele = NewButton("btnsele", "查询", Properties.Resources.按钮查询, 742, 22, 65, (s, e) => Search());
            btnsele.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Pressing Enter in any field of the page clicks the query button.
            AcceptButton = btnsele;
            // The box sits just left of the query button at x=742. With txtWidth 125 it runs from
            // 612 to 737, which leaves a 5 pixel gap.
            txtsele = new TextBox
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Right, Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, 134),
                Location = new Point(737 - txtWidth, 23), Name = "txtsele", Size = new Size(txtWidth, 25)
            };
            // The box is cleared only while it still shows DEFAULT_TEXT, so any text the user has
            // typed is kept when focus returns.
            txtsele.Enter += (s, e) => { if (txtsele.Text == DEFAULT_TEXT) { txtsele.Text = ""; txtsele.ForeColor = Color.Black; } };
            groupBox1 = new GroupBox { Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, Location = new Point(5, 0), Name = "groupBox1", Size = new Size(815, 60), TabStop = false };
            dtgv = new DataGridView
            {
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(5, 15), Name = "dtgv", ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect, Size = new Size(805, gridHeight - 20)
            };
            groupBox2 = new GroupBox
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(5, gridTop), Name = "groupBox2", Size = new Size(815, gridHeight), TabStop = false
            };
            groupBox2.Controls.Add(dtgv);
            Controls.Add(groupBox1);
            Controls.Add(groupBox2);
            GvStyle.SetGridViewType(dtgv);
            dtgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // On load the order is: log the view, let the subclass set permissions and defaults,
            // reset the box to the grey hint, then query. The first Search therefore always runs
            // with an empty keyword.
            Load += (s, e) =>
            {
                InitForm.AddLog(PageTitle, "查看");
                Opening();
                txtsele.Text = DEFAULT_TEXT;
                txtsele.ForeColor = Color.Gray;
                Search();
            };
        }

        /// <summary>打开时（查询之前）：权限、默认条件。</summary>
        protected abstract void Opening();

        /// <summary>按当前条件查询（查询按钮、打开时）。</summary>
        protected abstract void Search();

        /// <summary>查询框里的关键字（未输入时为空）。</summary>
        protected string Key
        {
            // Compares the trimmed text with the hint, so a box showing the hint, or only blanks,
            // gives an empty string. Typing exactly the hint text also gives no keyword.
            get { return txtsele.Text.Trim() == DEFAULT_TEXT ? "" : txtsele.Text.Trim(); }
        }

        /// <summary>
        /// Creates a button 27 pixels high. With an image, the image sits on the left and the text
        /// on the right; without one (the paging buttons pass null), the text is centred. The
        /// caller adds the button to a container.
        /// </summary>
        protected Button NewButton(string name, string text, Image image, int x, int y, int width, EventHandler click)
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
    }

    /// <summary>
    /// 系统设置的列表页（菜单按钮、角色、用户）：按关键字（@Key）查询，新增/修改/删除，权限码 "窗体名-btnadd/-btnedit/-btndelete"。
    /// 网格中 IdCol 列为隐藏的主键；删除先检查全部选中行，再逐行执行 DeleteSql（@ID）。
    /// </summary>
    public abstract class SettingListPage : SettingPage
    {
        protected string EditID = "";  //选中的行的ID
        protected Button btnadd, btnedit, btndelete;
        private readonly string IdCol, ListSql, DeleteSql;

        /// <summary>
        /// The close button goes at x=215, after the three edit buttons; the search box is 125 wide
        /// and the grid area starts at y=55 and is 490 high.
        /// </summary>
        protected SettingListPage(string title, string defaultText, string idCol, string listSql, string deleteSql)
            : base(title, defaultText, 215, 125, 55, 490)
        {
            IdCol = idCol;
            ListSql = listSql;
            DeleteSql = deleteSql;
            btnadd = NewButton("btnadd", "新增", Properties.Resources.按钮新增, 5, 22, 65, (s, e) => { InitForm.AddLog(PageTitle, "新增"); openwindow("新增"); });
            btnedit = NewButton("btnedit", "修改", Properties.Resources.按钮修改, 75, 22, 65, (s, e) => { InitForm.AddLog(PageTitle, "修改"); dtgv_Click(s, e); openwindow("修改"); });
            btndelete = NewButton("btndelete", "删除", Properties.Resources.按钮删除, 145, 22, 65, btndelete_Click);
            // The three buttons stay disabled until Opening checks permissions.
            btnadd.Enabled = btnedit.Enabled = btndelete.Enabled = false;
            groupBox1.Controls.AddRange(new Control[] { btnadd, btnedit, btndelete, btnclose, txtsele, btnsele });
            dtgv.Click += dtgv_Click;
            // A double-click first takes the clicked row's key, then opens the edit form only if
            // the user may edit.
            dtgv.DoubleClick += (s, e) => { dtgv_Click(s, e); if (btnedit.Enabled) openwindow("修改"); };
        }

        /// <summary>新增/修改窗体（FormType、EditID 已设）。</summary>
        protected abstract Form NewEdit(string formType, string editID);

        /// <summary>不能删除该行时的提示，可以删除时为 null。</summary>
        protected abstract string CannotDelete(DataGridViewRow row);

        protected override void Opening()
        {
            //角色权限处理。
            foreach (Button b in new[] { btnadd, btnedit, btndelete })
                b.Enabled = Main.HP.ContainsValue(this.Name + "-" + b.Name);
        }

        protected override void Search() { Refresh_Method(); }

        public void Refresh_Method()
        {
            // The keyword is wrapped as %Key%, so an empty keyword becomes "%%". After rebinding,
            // the key column is hidden and EditID is cleared because the old selection no longer
            // applies.
            dtgv.DataSource = SQLHelper.GetDatatable(ListSql, new SqlParameter("@Key", "%" + Key + "%"));
            dtgv.Columns[IdCol].Visible = false;
            EditID = "";
        }

        protected void dtgv_Click(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows.Count > 0)
            {
                // Only the first selected row is used. With nothing selected, EditID keeps its
                // previous value.
                EditID = dtgv.SelectedRows[0].Cells[IdCol].Value.ToString();
            }
        }

        ///<summary>
        ///打开新增/修改窗体。
        ///</summary>
        private void openwindow(string opentype)
        {
            // Editing needs a selected key; adding always passes an empty ID.
            if (opentype == "修改" && EditID == "")
            {
                MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Form f = NewEdit(opentype, opentype == "修改" ? EditID : "");
            f.Owner = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.Text = opentype;
            f.ShowDialog();
        }

        private void btndelete_Click(object sender, EventArgs e)
        {
            // The delete is logged before the checks, so cancelled or refused deletes are logged
            // as well.
            InitForm.AddLog(PageTitle, "删除");
            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要删除的记录后再进行删除操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("删除后不可恢复，确定要删除选中的信息吗？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            // Every selected row is checked before any row is deleted, so a single refused row
            // cancels the whole batch.
            foreach (DataGridViewRow row in dtgv.SelectedRows)
            {
                string why = CannotDelete(row);
                if (why != null)
                {
                    MessageBox.Show(why, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            foreach (DataGridViewRow row in dtgv.SelectedRows)
            {
                // Issues one DeleteSql call per row, passing that row's key text as @ID.
                SQLHelper.ExcuteScalar(DeleteSql, new SqlParameter("@ID", row.Cells[IdCol].Value.ToString()));
            }
            MessageBox.Show("删除成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Reloads with the current keyword, which also clears EditID.
            Refresh_Method();
        }
    }

    /// <summary>
    /// 系统设置的记录页（操作日志、登录记录）：按日期（含截止日当天，@Start/@End）与关键字（@Key）查询，分页显示（新的在前），
    /// 导出（权限码 "窗体名-btnexport"）。WhereSql 含 @Community 时只查本小区。
    /// </summary>
    public abstract class SettingLogPage : SettingPage
    {
        private readonly string IdCol, Cols, WhereSql;
        private int PageRowNum = 25;    //每页显示的行数
        private int RowCount = 0;   //总的行数
        private int PageCount = 0;  //总的页数
        private int PageCurrent = 1;    //当前选择到的页码
        protected DateTimePicker dtpStart, dtpEnd;
        protected Button btnexport, btnfirstpage, btnprepage, btnnextpage, btnlastpage;
        protected Label lblpagetitle;

        /// <param name="cols">显示与导出的列（带中文列名）。</param>
        /// <param name="whereSql">" from 表 where ..."。</param>
        protected SettingLogPage(string title, string defaultText, string idCol, string cols, string whereSql)
            : base(title, defaultText, 5, 120, 50, 465)
        {
            // The base call puts the close button at x=5, makes the search box 120 wide, and
            // places the grid at y=50 with a height of 465. It ends at 515, which leaves room for
            // the paging row at y=519.
            IdCol = idCol;
            Cols = cols;
            WhereSql = whereSql;
            btnexport = NewButton("btnexport", "导出", Properties.Resources.按钮导出, 75, 22, 65, btnexport_Click);
            // Export stays disabled until Opening's permission check enables it.
            btnexport.Enabled = false;
            // Both pickers sit between the export button and the search box. The box starts at
            // 737-120=617, and dtpEnd spans 502 to 612.
            dtpStart = Picker("dtpStart", 387);
            dtpEnd = Picker("dtpEnd", 502);
            groupBox1.Controls.AddRange(new Control[] { btnclose, btnexport, dtpStart, dtpEnd, txtsele, btnsele });
            lblpagetitle = new Label
            {
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left, AutoSize = true, Font = txtsele.Font,
                Location = new Point(8, 522), Name = "lblpagetitle", Text = "共 0 条数据，每页 0 条，共 0 页"
            };
            btnfirstpage = PageButton("btnfirstpage", "首页", 593);
            btnprepage = PageButton("btnprepage", "前页", 649);
            btnnextpage = PageButton("btnnextpage", "后页", 710);
            btnlastpage = PageButton("btnlastpage", "尾页", 766);
            Controls.AddRange(new Control[] { lblpagetitle, btnfirstpage, btnprepage, btnnextpage, btnlastpage });
        }

        private DateTimePicker Picker(string name, int x)
        {
            return new DateTimePicker
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Right, Font = txtsele.Font, Format = DateTimePickerFormat.Short,
                Location = new Point(x, 23), Name = name, Size = new Size(110, 25)
            };
        }

        private Button PageButton(string name, string text, int x)
        {
            // Each paging button passes its own caption to pagebtnclass, which is how the four
            // buttons are told apart.
            Button b = NewButton(name, text, null, x, 519, 50, (s, e) => pagebtnclass(text));
            b.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            return b;
        }

        protected override void Opening()
        {
            // The default range runs from one month ago up to today.
            dtpStart.Value = DateTime.Today.AddMonths(-1);
            dtpEnd.Value = DateTime.Today;
            btnexport.Enabled = Main.HP.ContainsValue(this.Name + "-btnexport");
        }

        /// <summary>
        /// Every new search restarts at the first page.
        /// </summary>
        protected override void Search() { pagebtnclass("首页"); }

        private void btnexport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog(PageTitle, "导出");
            // Export ignores paging: it selects only Cols for every matching row, newest first by
            // IdCol. @First and @Last are passed as 0, and this SQL does not use them.
            DataTable dt = SQLHelper.GetDatatable("select " + Cols + WhereSql + " order by " + IdCol + " Desc", Paras(0, 0));
            if (dt.Rows.Count > 0)
            {
                ExcelHelper.ExportToExcel(dt, true);
            }
            else
            {
                MessageBox.Show("无法获取数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>查询条件：（本小区、）日期范围（含截止日当天）、关键字。</summary>
        private SqlParameter[] Paras(int first, int last)
        {
            // @End is midnight at the start of the day after the end date, so the whole end day
            // can fall inside the range whatever time the picker holds.
            var ps = new System.Collections.Generic.List<SqlParameter> {
                new SqlParameter("@Start", dtpStart.Value.Date), new SqlParameter("@End", dtpEnd.Value.Date.AddDays(1)),
                new SqlParameter("@Key", "%" + Key + "%"), new SqlParameter("@First", first), new SqlParameter("@Last", last) };
            // @Community is added only when WhereSql mentions it, and it is placed first in the
            // list.
            if (WhereSql.Contains("@Community")) ps.Insert(0, new SqlParameter("@Community", Convert.ToInt32(Main.CommunityID)));
            return ps.ToArray();
        }

        //常用按钮方法调用
        public void pagebtnclass(string btnname)
        {
            // The total is recounted on every click, so PageCount picks up rows added since the
            // last page change.
            RowCount = Convert.ToInt32(SQLHelper.GetDatatable("select Count(*)" + WhereSql, Paras(0, 0)).Rows[0][0]);
            // Ceiling division: 51 rows at 25 per page gives (51+24)/25 = 3 pages, and 0 rows
            // gives 0 pages.
            PageCount = (RowCount + PageRowNum - 1) / PageRowNum;
            // Any other caption leaves PageCurrent unchanged and reloads that page.
            if (btnname == "首页") PageCurrent = 1;
            else if (btnname == "前页") PageCurrent = PageCurrent - 1;
            else if (btnname == "后页") PageCurrent = PageCurrent + 1;
            else if (btnname == "尾页") PageCurrent = PageCount;
            // Clamps to the range 1..PageCount. Max is applied last, so with 0 pages Min gives 0
            // and Max turns it into 1.
            PageCurrent = Math.Max(1, Math.Min(PageCurrent, PageCount));
            // Rows are numbered newest first by IdCol and one slice is taken; page 2 asks for
            // RowNum 26 to 50. The inner select * must expose IdCol and every column named in
            // Cols.
            dtgv.DataSource = SQLHelper.GetDatatable("select " + IdCol + "," + Cols + " from (select ROW_NUMBER() OVER(ORDER BY " + IdCol + " Desc) as RowNum,*" +
                WhereSql + ") as T where RowNum between @First and @Last order by RowNum", Paras((PageCurrent - 1) * PageRowNum + 1, PageCurrent * PageRowNum));
            dtgv.Columns[IdCol].Visible = false;
            lblpagetitle.Text = "共 " + RowCount + " 条数据，每页 " + PageRowNum + " 条，共 " + PageCount + " 页";
            // With 0 or 1 page, all four paging buttons end up disabled.
            btnfirstpage.Enabled = btnprepage.Enabled = PageCurrent > 1;
            btnnextpage.Enabled = btnlastpage.Enabled = PageCurrent < PageCount;
        }
    }
}
