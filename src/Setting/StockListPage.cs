/*
 * Shared shell for the stock list pages and pickers: a button and keyword bar above a read-only
 * grid. Load checks rights, then BindList wraps the subclass SQL in an outer query so alias
 * columns can be filtered and sorted. A click stores the row ID in EditID. Buttons then either
 * open the subclass dialog through openwindow/OpenDialog or, when Picker is set, hand the row to
 * Pick and close. Every action is logged under PageTitle.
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
    /// 仓存列表页与选择窗体的共用外壳：顶部按钮与关键字框，下方列表。子类给出 SQL（第一列为隐藏的 ID 列，其余为中文别名列）、
    /// 可搜索的别名列，列表页重写 OpenDialog（新增/修改/查看），选择窗体（Picker=true）重写 Pick。
    /// </summary>
    public class StockListPage : Form
    {
        protected GroupBox groupBox1;
        protected DataGridView dtgv;
        protected TextBox txtsele;
        protected Button btnadd, btnedit, btnshow, btnsele, btnclose, btnpick;
        protected string PageTitle = "";     //日志页面名
        protected string IDField = "";       //隐藏的 ID 列
        protected string TableSql = "";      //列表 SQL
        protected string SortField = "";     //排序，默认 ID 倒序
        protected string[] SearchFields = new string[0];
        protected bool Picker = false;       //选择窗体
        /// <summary>
        /// The permission keys are built from Name, which Page_Load sets to the runtime class name.
        /// For example, StockInManage needs "StockInManage-btnadd".
        /// </summary>
        protected bool CheckRights = true;   //按 "<窗体名>-btnadd/-btnedit" 检查权限（仓库资料设置里的窗体已由其按钮检查）
        protected string EditID = "";
        /// <summary>
        /// Extra WHERE text appended after "where 1=1". It is set by the keyword search or by a
        /// subclass (the product type tree), and each replaces the other's filter.
        /// </summary>
        protected string wh = "";
        protected string ParentID = "0";     //@ParentID 的值（如选中的产品类别）
        /// <summary>
        /// Last loaded rows. Pick looks up the chosen row here rather than in the grid.
        /// </summary>
        protected DataTable ListDT;

        public StockListPage()
        {
            InitializeComponent();
            GvStyle.SetGridViewType(dtgv);
        }

        public void Refresh_Method()
        {
            BindList();
        }

        private void Page_Load(object sender, EventArgs e)
        {
            // Set here, before the rights check, so the permission keys use the concrete class
            // name.
            Name = GetType().Name;
            InitForm.AddLog(PageTitle, "查看");
            // A picker shows only 选择, which sits where 新增 would be, at x=255. A subclass Load
            // handler runs after this one and can re-show buttons.
            btnadd.Visible = btnedit.Visible = btnshow.Visible = !Picker;
            btnpick.Visible = Picker;
            if (!Picker && CheckRights)
            {
                // 角色权限处理
                btnadd.Enabled = Main.HP.ContainsValue(Name + "-btnadd");
                btnedit.Enabled = Main.HP.ContainsValue(Name + "-btnedit");
            }
            BindList();
        }

        /// <summary>
        /// Runs "select * from (TableSql) as TableA where 1=1{wh} order by …" so wh and SortField
        /// can name the Chinese alias columns. All three parameters are always sent, whether or not
        /// TableSql uses them. With no SortField, order is IDField Desc, so the newest IDs come
        /// first. The keyword is wrapped as %text% for LIKE.
        /// </summary>
        protected void BindList()
        {
            // TableSql 可用 @CommunityID（当前小区）与 @ParentID（子类给出的条件值），关键字为 @Keyword
            ListDT = SQLHelper.GetDatatable("select * from (" + TableSql + ") as TableA where 1=1" + wh + " order by " + (SortField != "" ? SortField : IDField + " Desc"),
                new SqlParameter("@CommunityID", Main.CommunityID), new SqlParameter("@Keyword", "%" + txtsele.Text.Trim() + "%"), new SqlParameter("@ParentID", ParentID));
            dtgv.DataSource = ListDT;
            // Hides every column ending in "_ID", including extra filter columns such as
            // Product_Type_ID, so only the alias columns show.
            foreach (DataGridViewColumn c in dtgv.Columns)
                if (c.Name.EndsWith("_ID")) c.Visible = false;
            // The new rows invalidate the old selection, so 修改, 查看 and 选择 require a fresh click.
            EditID = "";
        }

        private void btnsele_Click(object sender, EventArgs e)
        {
            wh = "";
            if (txtsele.Text.Trim() != "" && SearchFields.Length > 0)
                wh = " and (" + string.Join(" or ", Array.ConvertAll(SearchFields, f => f + " like @Keyword")) + ")";
            BindList();
        }

        private void dtgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give RowIndex -1 and are ignored. The ID is read by column name, so
            // IDField must be one of the selected columns.
            if (e.RowIndex >= 0) EditID = dtgv.Rows[e.RowIndex].Cells[IDField].Value.ToString();
        }

        private void dtgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            EditID = dtgv.Rows[e.RowIndex].Cells[IDField].Value.ToString();
            // A double-click picks in a picker; on a list page it opens 查看.
            if (Picker) btnpick_Click(null, null); else openwindow("查看");
        }

        private void openwindow(string opentype)
        {
            // Only 新增 works without a selected row.
            if (opentype != "新增" && EditID == "")
            {
                MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            InitForm.AddLog(PageTitle, opentype);
            OpenDialog(opentype, opentype == "新增" ? "" : EditID);
        }

        /// <summary>打开单据/资料窗体（Owner=this, FormType, EditID）。</summary>
        protected virtual void OpenDialog(string formType, string id) { }

        /// <summary>仓存基础资料页的 OpenDialog：本页的标题和 ID 列，table 的 fields（新增时另写 fixedCols）。</summary>
        protected void OpenDict(string formType, string id, string table, string[][] fields, params string[][] fixedCols)
        {
            StockDictAddEdit f = new StockDictAddEdit();
            f.Owner = this;
            f.Text = formType;
            f.FormType = formType;
            f.EditID = id;
            f.PageTitle = PageTitle;
            f.Table = table;
            f.IDField = IDField;
            f.Fields = fields;
            f.Fixed = fixedCols;
            f.ShowDialog();
        }

        /// <summary>选择窗体：把选中行写回 Owner。</summary>
        protected virtual void Pick(DataRow row) { }

        private void btnpick_Click(object sender, EventArgs e)
        {
            if (EditID == "")
            {
                MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            InitForm.AddLog(PageTitle, "选择");
            // DataTable.Select builds "IDField=EditID" unquoted, so this relies on a numeric ID.
            // It takes the first match, and the row must still be in ListDT.
            Pick(ListDT.Select(IDField + "=" + EditID)[0]);
            Close();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog(PageTitle, "关闭");
            Close();
        }

        /// <summary>
        /// All buttons share y=18 and a 75×30 size in groupBox1; x sets their left-to-right order.
        /// </summary>
        private Button NewButton(string name, string text, int x, EventHandler click)
        {
            Button b = new Button { Name = name, Text = text, Location = new Point(x, 18), Size = new Size(75, 30), FlatStyle = FlatStyle.Flat };
            b.Click += click;
            groupBox1.Controls.Add(b);
            return b;
        }

        private void InitializeComponent()
        {
            groupBox1 = new GroupBox { Dock = DockStyle.Top, Height = 58 };
            dtgv = new DataGridView
            {
                Name = "dtgv", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells,
            };
            txtsele = new TextBox { Name = "txtsele", Location = new Point(10, 22), Size = new Size(160, 25) };
            groupBox1.Controls.Add(txtsele);
            btnsele = NewButton("btnsele", "查询", 175, btnsele_Click);
            btnadd = NewButton("btnadd", "新增", 255, (s, e) => openwindow("新增"));
            btnedit = NewButton("btnedit", "修改", 335, (s, e) => openwindow("修改"));
            btnshow = NewButton("btnshow", "查看", 415, (s, e) => openwindow("查看"));
            btnpick = NewButton("btnpick", "选择", 255, btnpick_Click);
            btnclose = NewButton("btnclose", "关闭", 495, btnclose_Click);
            dtgv.CellClick += dtgv_CellClick;
            dtgv.CellDoubleClick += dtgv_CellDoubleClick;
            Controls.Add(dtgv);
            Controls.Add(groupBox1);
            AcceptButton = btnsele;
            BackColor = Color.White;
            ClientSize = new Size(820, 520);
            Font = new Font("微软雅黑", 9F);
            StartPosition = FormStartPosition.CenterScreen;
            Load += Page_Load;
        }
    }
}
