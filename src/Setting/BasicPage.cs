/*
 * Provides the list page and the single-row edit dialog that basic-data forms derive from.
 * BasicListPage fills a grid from the subclass's GetData and hides the first column, which holds
 * the key. Clicking a row sets EditID, and add, edit and view open the NewEdit dialog modally and
 * then reload the grid. BasicEdit lays out one label and control per Fld, binds combos and,
 * outside add mode, loads the row by EditID. Saving validates the input, checks the Unique
 * columns, inserts or updates the row, and calls the owner's Refresh_Method through reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 基础资料列表页：查询、新增、修改、删除（按钮由 "窗体名-btnadd/-btnedit/-btndelete" 权限开启）。
    /// 网格第一列是隐藏的主键，EditID 为选中行的主键。
    /// </summary>
    public class BasicListPage : Form
    {
        protected GroupBox groupBox1;
        protected FlowLayoutPanel bar;
        protected Button btnadd, btnedit, btndelete, btnsele, btnclose;
        protected TextBox txtsele;
        protected DataGridView dtgv;
        /// <summary>
        /// Holds the key of the picked row, read from cell 0. It is reset to "" on every reload, so
        /// edit and view act only on a row picked after the refresh.
        /// </summary>
        protected string EditID = "";
        protected string PageTitle;
        /// <summary>
        /// This gray placeholder is shown in the search box; Keyword treats it the same as no
        /// input.
        /// </summary>
        protected string DefaultText;
        /// <summary>删除前检查的引用（表名, 字段名），被引用的行不删除。</summary>
        protected string[][] Refs = new string[0][];
        protected string Table, Key;

        public BasicListPage(string title, string defaultText)
        {
            PageTitle = title;
            DefaultText = defaultText;
            Name = GetType().Name;
            Text = title;
            // GDI charset 134 selects the GB2312 character set for the font.
            Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            BackColor = Color.White;
            ClientSize = new Size(1000, 600);
            bar = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            groupBox1 = new GroupBox { Name = "groupBox1", Dock = DockStyle.Top, Height = 62 };
            groupBox1.Controls.Add(bar);
            btnadd = Btn("btnadd", "新增", Properties.Resources.按钮新增, btnadd_Click);
            btnedit = Btn("btnedit", "修改", Properties.Resources.按钮修改, btnedit_Click);
            btndelete = Btn("btndelete", "删除", Properties.Resources.按钮删除, btndelete_Click);
            txtsele = new TextBox { Name = "txtsele", Width = 180, Margin = new Padding(20, 5, 3, 3) };
            // Enter clears the gray placeholder and Leave restores it when the box is empty, so
            // the placeholder is never edited or searched for.
            txtsele.Enter += (s, e) => { if (txtsele.Text == DefaultText) { txtsele.Text = ""; txtsele.ForeColor = Color.Black; } };
            txtsele.Leave += (s, e) => { if (txtsele.Text == "") SetDefaultText(); };
            bar.Controls.Add(txtsele);
            btnsele = Btn("btnsele", "查询", Properties.Resources.按钮查询, (s, e) => Refresh_Method());
            // Btn creates every button disabled. Query and close are enabled here, while add, edit
            // and delete wait for CheckRole.
            btnsele.Enabled = true;
            btnclose = Btn("btnclose", "关闭", Properties.Resources.按钮关闭, (s, e) => { InitForm.AddLog(PageTitle, "关闭"); Close(); });
            btnclose.Enabled = true;
            dtgv = new DataGridView
            {
                Name = "dtgv", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = true
            };
            GvStyle.SetGridViewType(dtgv);
            dtgv.CellClick += (s, e) => PickRow();
            // The view dialog opens only when a row is selected, so double-clicking a header or an
            // empty area does nothing.
            dtgv.DoubleClick += (s, e) => { if (PickRow()) openwindow("查看"); };
            Controls.Add(dtgv);
            // The Fill grid is added before the Top group box because WinForms docks children from
            // the back of the collection. The box therefore takes its strip first and the grid
            // fills the rest.
            Controls.Add(groupBox1);
            // SetDefaultText runs before Refresh_Method so that Keyword reads as empty and the
            // first load is unfiltered.
            Load += (s, e) => { InitForm.AddLog(PageTitle, "查看"); CheckRole(); SetDefaultText(); Refresh_Method(); };
        }

        /// <summary>
        /// Buttons are added to the bar in call order, which is their order on screen. Captions
        /// longer than two characters get width 100 and others get 70, so "新增" is 70 wide. Every
        /// button starts disabled.
        /// </summary>
        protected Button Btn(string name, string text, Image img, EventHandler click)
        {
            var b = new Button
            {
                Name = name, Text = text, Image = img, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight,
                Size = new Size(text.Length > 2 ? 100 : 70, 29), Enabled = false, UseVisualStyleBackColor = true
            };
            b.Click += click;
            bar.Controls.Add(b);
            return b;
        }

        /// <summary>
        /// Enables add, edit or delete only when Main.HP contains the value
        /// "&lt;Name&gt;-&lt;button name&gt;". Name is the subclass type name, so a page class X
        /// needs "X-btnadd" to enable its add button.
        /// </summary>
        protected virtual void CheckRole()
        {
            foreach (Button b in new[] { btnadd, btnedit, btndelete })
                if (Main.HP.ContainsValue(Name + "-" + b.Name)) b.Enabled = true;
        }

        private void SetDefaultText()
        {
            txtsele.Text = DefaultText;
            txtsele.ForeColor = Color.Gray;
        }

        /// <summary>查询框里的关键字（未输入时为空）。</summary>
        protected string Keyword
        {
            get { string k = txtsele.Text.Trim(); return k == DefaultText ? "" : k; }
        }

        /// <summary>执行页面查询：@c 当前小区，@k 查询框关键字（like）。</summary>
        protected DataTable Query(string sql, params SqlParameter[] more)
        {
            // @c and @k are always supplied, so page SQL may use either one. With no keyword, @k
            // is "%%", which LIKE matches against every non-null value. Parameters passed in more
            // are appended after these two.
            var ps = new List<SqlParameter> { new SqlParameter("@c", Main.CommunityID), new SqlParameter("@k", "%" + Keyword + "%") };
            ps.AddRange(more);
            return SQLHelper.GetDatatable(sql, ps.ToArray());
        }

        /// <summary>页面的数据：第一列为主键。</summary>
        protected virtual DataTable GetData() { return new DataTable(); }

        /// <summary>新增/修改/查看窗口。</summary>
        protected virtual BasicEdit NewEdit() { return null; }

        public void Refresh_Method()
        {
            // Clearing EditID before rebinding means the old key never carries over to the new
            // rows.
            EditID = "";
            dtgv.DataSource = GetData();
            // By the GetData contract, column 0 is the key. It is hidden but PickRow and delete
            // still read it.
            if (dtgv.Columns.Count > 0) dtgv.Columns[0].Visible = false;
            // ClearSelection removes the grid's automatic first-row selection, so nothing is
            // picked until the user clicks.
            dtgv.ClearSelection();
        }

        /// <summary>
        /// Uses only the first selected row, so with several rows selected, edit and view act on
        /// SelectedRows[0] while delete walks all of them. With no selection it returns false and
        /// leaves EditID unchanged.
        /// </summary>
        private bool PickRow()
        {
            if (dtgv.SelectedRows.Count == 0) return false;
            EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
            return true;
        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            InitForm.AddLog(PageTitle, "新增");
            openwindow("新增");
        }

        private void btnedit_Click(object sender, EventArgs e)
        {
            InitForm.AddLog(PageTitle, "修改");
            openwindow("修改");
        }

        /// <summary>
        /// When NewEdit returns null (the base default), every button does nothing. For modes other
        /// than "新增", the selection is read again and is required. The dialog is modal, so
        /// Refresh_Method runs only after it closes, whether or not anything was saved.
        /// </summary>
        protected virtual void openwindow(string opentype)
        {
            BasicEdit f = NewEdit();
            if (f == null) return;
            if (opentype != "新增")
            {
                PickRow();
                if (EditID == "")
                {
                    MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                f.EditID = EditID;
            }
            f.Owner = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.Text = opentype;
            // Both Text and FormType receive the mode. BasicEdit.initwindow branches on FormType:
            // "查看" locks the fields, and any mode except "新增" loads the row.
            f.FormType = opentype;
            f.ShowDialog();
            // Mono gives a tab-hosted (non-top-level) page no Owner, so the dialog cannot refresh it.
            Refresh_Method();
        }

        /// <summary>
        /// Each selected row is handled on its own. Rows caught by Refs are counted as used, and
        /// exceptions from DeleteRow are counted as failures without stopping the loop. For
        /// example, three rows with one referenced and one throwing give num 3, ok 1, used 1, fail
        /// 1.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            InitForm.AddLog(PageTitle, "删除");
            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要删除的记录后再进行删除操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("删除后不可恢复，确定要删除选中的信息吗？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK) return;
            int num = 0, ok = 0, used = 0, fail = 0;
            foreach (DataGridViewRow r in dtgv.SelectedRows)
            {
                num++;
                string id = r.Cells[0].Value.ToString();
                // A row is kept when any (table, column) pair in Refs makes CheckExistDelete
                // return false for its key. When Refs is empty, every row goes on to DeleteRow.
                if (Refs.Any(x => !Checkinfo.CheckExistDelete(x[0], x[1], id))) { used++; continue; }
                try { DeleteRow(id); ok++; }
                catch (Exception) { fail++; }
            }
            Checkinfo.ShowDeleteMessinfo(num, ok, used, fail);
            Refresh_Method();
        }

        /// <summary>
        /// This method is virtual so pages with other delete rules can override it; the default
        /// removes one row by Key.
        /// </summary>
        protected virtual void DeleteRow(string id)
        {
            SQLHelper.ExcuteScalar("delete from " + Table + " where " + Key + "=@id", new SqlParameter("@id", id));
        }
    }

    /// <summary>一个房间的记录（家庭成员、迁入迁出、租客），由业主管理打开：RoomID 和 lblRoom 由调用者设置。</summary>
    public class RoomRecordList : BasicListPage
    {
        /// <summary>
        /// RoomID stays empty until the caller sets it. ForRoom copies it into the dialog's Extra,
        /// so it must be set before add is clicked.
        /// </summary>
        public string RoomID = "";
        public Label lblRoom;

        public RoomRecordList(string title, string defaultText) : base(title, defaultText)
        {
            lblRoom = new Label { Name = "lblRoom", AutoSize = true, ForeColor = Color.Blue, Margin = new Padding(3, 8, 20, 3) };
            bar.Controls.Add(lblRoom);
            // Index 0 moves the label ahead of the buttons the base constructor already added, so
            // the room caption appears leftmost.
            bar.Controls.SetChildIndex(lblRoom, 0);
            ClientSize = new Size(900, 450);
        }

        /// <summary>新增时写入本房间。</summary>
        protected BasicEdit ForRoom(BasicEdit f)
        {
            f.Extra["Room_ID"] = RoomID;
            return f;
        }
    }

    /// <summary>编辑窗口的一个字段。Kind: T 文本, M 多行文本, N 小数, I 整数, D 日期, C 下拉框。</summary>
    public class Fld
    {
        public string Col, Label;
        public char Kind = 'T';
        /// <summary>
        /// Req colours the label red, adds " *" to it, and makes checknull demand a value. NoSave
        /// fields are shown and validated but left out of SaveData.
        /// </summary>
        public bool Req, NoSave;
        /// <summary>下拉框的数据：SQL（两列：值, 名称；可用 @c 小区、@p 上级字段的值；第一项“选择…”为空值，存为 0）或 "值:名称,值:名称"（空值存为空）。</summary>
        public string Src;
        /// <summary>下拉框的上级字段（如单元的楼座）。</summary>
        public string Parent;
        /// <summary>
        /// initwindow writes this value after combos are bound and before the row is loaded, so in
        /// edit modes the loaded value overrides it.
        /// </summary>
        public object Def;
        /// <summary>
        /// Setup creates this control through MakeControl; before Setup runs it is null.
        /// </summary>
        public Control Ctl;
        public Fld(string col, string label, char kind = 'T', bool req = false, string src = null) { Col = col; Label = label; Kind = kind; Req = req; Src = src; }
    }

    /// <summary>
    /// 新增/修改/查看一个表中的一行（FormType, EditID 由调用者设置）。保存后调用 Owner 的 Refresh_Method。
    /// </summary>
    public class BasicEdit : Form
    {
        /// <summary>
        /// "新增" inserts a row. Every other mode loads the row by EditID and saves it with an
        /// update, and "查看" also locks the fields and hides save.
        /// </summary>
        public string FormType = "新增";
        /// <summary>
        /// After an insert, this holds the new identity value returned by SaveData.
        /// </summary>
        public string EditID = "";
        protected string Title, Table, Key;
        protected List<Fld> Fields = new List<Fld>();
        /// <summary>新增时另外写入的字段（小区、操作员、日期等）。</summary>
        public Dictionary<string, object> Extra = new Dictionary<string, object>();
        /// <summary>名称不能重复的字段（同一小区内）。</summary>
        public string[] Unique = new string[0];
        /// <summary>读取一行的 SQL（@id），默认整行。</summary>
        public string LoadSql;
        /// <summary>
        /// When a subclass sets this to false, the dialog stays open after a successful save;
        /// saving does not change FormType.
        /// </summary>
        protected bool CloseAfterSave = true;
        protected TableLayoutPanel grid;
        protected Button btnsave, btnclose;

        /// <summary>
        /// Lets subclasses build their field list first and then call Setup themselves.
        /// </summary>
        public BasicEdit() { }

        public BasicEdit(string title, string table, string key, params Fld[] fields) { Setup(title, table, key, fields); }

        /// <summary>新增时写入本小区（Community_ID）。</summary>
        public BasicEdit Owned()
        {
            Extra["Community_ID"] = Main.CommunityID;
            return this;
        }

        /// <summary>新增时写入操作员和日期（列名前缀，如 "Room_" 写 Room_User/Room_Date）。</summary>
        public BasicEdit By(string prefix)
        {
            // DateTime.Now keeps the time of day, whereas 'D' fields store only Value.Date.
            Extra[prefix + "User"] = Main.UserName;
            Extra[prefix + "Date"] = DateTime.Now;
            return this;
        }

        protected void Setup(string title, string table, string key, params Fld[] fields)
        {
            // Fields fill the grid row by row. More than eight fields switch to two label and
            // control pairs per row. For example, ten fields give four columns, and field index 5
            // lands in row 2 with its label in column 2 and its control in column 3.
            Title = title; Table = table; Key = key; Fields.AddRange(fields);
            Name = GetType().Name;
            Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            BackColor = Color.White;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink;
            int pairs = fields.Length > 8 ? 2 : 1;
            grid = new TableLayoutPanel { ColumnCount = pairs * 2, AutoSize = true };
            int i = 0;
            foreach (Fld f in fields)
            {
                f.Ctl = MakeControl(f);
                grid.Controls.Add(new Label { Text = f.Label + (f.Req ? " *" : ""), AutoSize = true, Anchor = AnchorStyles.Right, ForeColor = f.Req ? Color.Red : Color.Black }, (i % pairs) * 2, i / pairs);
                grid.Controls.Add(f.Ctl, (i % pairs) * 2 + 1, i / pairs);
                i++;
            }
            // The flow runs right to left, so btnclose, added first, sits at the right edge and
            // btnsave sits to its left.
            var buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Anchor = AnchorStyles.Right, Padding = new Padding(0, 8, 0, 0) };
            btnclose = new Button { Name = "btnclose", Text = "关闭", Size = new Size(70, 29), Image = Properties.Resources.按钮关闭, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight };
            btnsave = new Button { Name = "btnsave", Text = "保存", Size = new Size(70, 29), Image = Properties.Resources.按钮保存, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight };
            btnclose.Click += (s, e) => { InitForm.AddLog(Title, "关闭"); Close(); };
            btnsave.Click += btnsave_Click;
            buttons.Controls.Add(btnclose);
            buttons.Controls.Add(btnsave);
            var all = new TableLayoutPanel { ColumnCount = 1, AutoSize = true, Location = new Point(15, 15), Padding = new Padding(0, 0, 10, 10) };
            all.Controls.Add(grid);
            all.Controls.Add(buttons);
            Controls.Add(all);
            AcceptButton = btnsave;
            // Combos, defaults and row data are filled on Load, which runs after the caller has
            // set FormType and EditID and before the dialog is shown.
            Load += (s, e) => initwindow();
        }

        /// <summary>
        /// First throws InvalidOperationException when no field has the column, so a misspelled
        /// Parent or Value(col) name fails at once.
        /// </summary>
        protected Fld F(string col) { return Fields.First(x => x.Col == col); }

        private Control MakeControl(Fld f)
        {
            Control c;
            switch (f.Kind)
            {
                case 'D': c = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd" }; break;
                case 'C':
                    c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                    break;
                case 'M': c = new TextBox { Multiline = true, Height = 50 }; break;
                // 'T', 'N' and 'I' all get a plain TextBox; the numeric kinds differ only in
                // validation and conversion.
                default: c = new TextBox(); break;
            }
            c.Name = "txt" + f.Col;
            c.Width = 200;
            return c;
        }

        /// <summary>
        /// Replacing DataSource discards the previous selection, so a child combo loses its choice
        /// whenever its parent changes.
        /// </summary>
        protected void BindCombo(Fld f, object parent)
        {
            var cb = (ComboBox)f.Ctl;
            DataTable dt;
            // The StartsWith test is case-sensitive: a source must start with lowercase "select"
            // to be run as SQL, and any other text is parsed as a value:name list.
            if (f.Src.StartsWith("select"))
            {
                dt = SQLHelper.GetDatatable(f.Src, new SqlParameter("@c", Main.CommunityID), new SqlParameter("@p", parent ?? 0));
                var d = new DataTable();
                d.Columns.Add("ID", typeof(string)); d.Columns.Add("Name", typeof(string));
                // The placeholder row has an empty ID; checknull rejects it for required fields,
                // and Value stores it as "0".
                d.Rows.Add("", "选择" + f.Label);
                foreach (DataRow r in dt.Rows) d.Rows.Add(r[0].ToString(), r[1].ToString());
                dt = d;
            }
            else
            {
                dt = new DataTable();
                dt.Columns.Add("ID", typeof(string)); dt.Columns.Add("Name", typeof(string));
                // Every list item needs a colon, so "1:A,2:B" becomes rows (1, A) and (2, B), with
                // no placeholder row.
                foreach (string item in f.Src.Split(',')) dt.Rows.Add(item.Split(':')[0], item.Split(':')[1]);
            }
            cb.DataSource = dt; cb.DisplayMember = "Name"; cb.ValueMember = "ID";
        }

        protected virtual void initwindow()
        {
            foreach (Fld f in Fields)
            {
                if (f.Kind == 'C' && f.Parent == null) BindCombo(f, null);
                // A child combo binds to its parent's current value and rebinds on every parent
                // change. List the parent before the child in Fields; otherwise the parent is
                // still unbound here and the child's first query gets @p = 0.
                if (f.Parent != null)
                {
                    Fld p = F(f.Parent), child = f;
                    ((ComboBox)p.Ctl).SelectedIndexChanged += (s, e) => BindCombo(child, ((ComboBox)p.Ctl).SelectedValue);
                    BindCombo(f, ((ComboBox)p.Ctl).SelectedValue);
                }
                // Defaults are applied after binding so that a combo default can match a bound
                // value.
                if (f.Def != null) SetValue(f, f.Def);
            }
            // The row is loaded after the defaults so that stored values win.
            if (FormType != "新增") getdata();
            if (FormType == "查看")
            {
                foreach (Fld f in Fields) f.Ctl.Enabled = false;
                btnsave.Visible = false;
            }
        }

        protected virtual void getdata()
        {
            DataTable dt = SQLHelper.GetDatatable(LoadSql ?? ("select * from " + Table + " where " + Key + "=@id"), new SqlParameter("@id", EditID));
            // When no row exists, the defaults stay in place. Only fields whose Col appears in the
            // result are copied, so LoadSql may alias columns to field names or return extra
            // columns.
            if (dt.Rows.Count == 0) return;
            // Fields are walked in order, so setting a parent combo fires SelectedIndexChanged and
            // rebinds the child before the child's own value is set.
            foreach (Fld f in Fields)
                if (dt.Columns.Contains(f.Col)) SetValue(f, dt.Rows[0][f.Col]);
        }

        protected void SetValue(Fld f, object v)
        {
            // Dates accept a DateTime or parseable text and ignore anything else. Combos select by
            // string value, so 5 selects the item with ID "5". Decimals in 'N' fields drop
            // trailing zeros with "0.####", so 12.5000 shows as "12.5".
            if (f.Kind == 'D') { if (v is DateTime) ((DateTimePicker)f.Ctl).Value = (DateTime)v; else if (DateTime.TryParse(Convert.ToString(v), out DateTime d)) ((DateTimePicker)f.Ctl).Value = d; }
            else if (f.Kind == 'C') ((ComboBox)f.Ctl).SelectedValue = Convert.ToString(v);
            else if (f.Kind == 'N' && v is decimal) f.Ctl.Text = ((decimal)v).ToString("0.####");
            else f.Ctl.Text = Convert.ToString(v);
        }

        /// <summary>字段的值（空文本为 DBNull）。</summary>
        protected object Value(Fld f)
        {
            switch (f.Kind)
            {
                // .Date drops the picker's time part.
                case 'D': return ((DateTimePicker)f.Ctl).Value.Date;
                // An empty selection from a SQL source is stored as "0", while a list source keeps
                // "".
                case 'C': string v = Convert.ToString(((ComboBox)f.Ctl).SelectedValue); return v == "" && f.Src.StartsWith("select") ? "0" : v;
                // decimal.Parse throws on text that is not a number, so checknull must pass before
                // Value is read.
                case 'N': return f.Ctl.Text.Trim() == "" ? (object)DBNull.Value : decimal.Parse(f.Ctl.Text.Trim());
                case 'I': return f.Ctl.Text.Trim() == "" ? (object)DBNull.Value : int.Parse(f.Ctl.Text.Trim());
                // Text fields return the trimmed string, so empty input is saved as "" and not
                // DBNull.
                default: return f.Ctl.Text.Trim();
            }
        }

        protected object Value(string col) { return Value(F(col)); }

        /// <summary>
        /// Stops at the first problem, shows the message and focuses that field. Numbers are
        /// checked only when they are not empty, so optional 'N' and 'I' fields may stay blank and
        /// are saved as DBNull.
        /// </summary>
        protected virtual bool checknull()
        {
            foreach (Fld f in Fields)
            {
                string t = f.Ctl.Text.Trim();
                if (f.Kind == 'C' && f.Req && Convert.ToString(((ComboBox)f.Ctl).SelectedValue) == "")
                    return Warn("请选择" + f.Label + "！", f);
                if (f.Kind != 'C' && f.Req && t == "")
                    return Warn("请输入" + f.Label + "！", f);
                // int.TryParse rejects "1.5" and values outside the Int32 range, so such input is
                // reported here instead of throwing later in Value.
                if (t != "" && ((f.Kind == 'N' && !decimal.TryParse(t, out _)) || (f.Kind == 'I' && !int.TryParse(t, out _))))
                    return Warn(f.Label + "必须是数字！", f);
            }
            return true;
        }

        protected bool Warn(string text, Fld f = null)
        {
            MessageBox.Show(text, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            if (f != null) f.Ctl.Focus();
            // Always returns false, so checks can simply return Warn(...).
            return false;
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            // Steps run in this order: log, validate, duplicate check, save, success message,
            // owner refresh, close. Any failure before the message leaves the dialog open.
            InitForm.AddLog(Title, FormType + "-保存");
            if (!checknull()) return;
            if (Unique.Length > 0)
            {
                // Example: with Unique {"Floor_Name"}, Owned, in edit mode, the query becomes
                // "where Floor_Name=@Floor_Name and Community_ID=@cid and <Key><>@id". The row
                // being edited is excluded from the check.
                var ps = Unique.Select(c => new SqlParameter("@" + c, Value(c))).ToList();
                string w = string.Join(" and ", Unique.Select(c => c + "=@" + c));
                if (Extra.ContainsKey("Community_ID")) { w += " and Community_ID=@cid"; ps.Add(new SqlParameter("@cid", Main.CommunityID)); }
                if (FormType != "新增") { w += " and " + Key + "<>@id"; ps.Add(new SqlParameter("@id", EditID)); }
                if (SQLHelper.GetDatatable("select " + Key + " from " + Table + " where " + w, ps.ToArray()).Rows.Count > 0)
                {
                    Warn("名称重复，请修改后再保存!");
                    return;
                }
            }
            try
            {
                // When SaveData returns false, saving stops without the success message. An
                // exception shows its text and keeps the dialog open.
                if (!SaveData()) return;
            }
            catch (Exception ex)
            {
                Warn("保存失败！" + ex.Message);
                return;
            }
            MessageBox.Show("保存成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            refreshwindow();
            if (CloseAfterSave) Close();
        }

        /// <summary>写入数据库：新增时 insert（连同 Extra），否则按 EditID update。</summary>
        protected virtual bool SaveData()
        {
            // Each Col is used as both the SQL column name and the parameter name "@"+Col. Two
            // fields with the same Col make ToDictionary throw.
            var cols = Fields.Where(f => !f.NoSave).ToDictionary(f => f.Col, f => Value(f));
            if (FormType == "新增")
            {
                // An Extra entry overwrites a field that has the same column name.
                foreach (var x in Extra) cols[x.Key] = x.Value;
                // "select @@IDENTITY" in the same batch returns the new row's identity, which
                // becomes EditID.
                EditID = Convert.ToString(SQLHelper.ExcuteScalar("insert into " + Table + "(" + string.Join(",", cols.Keys) + ") values(" +
                    string.Join(",", cols.Keys.Select(k => "@" + k)) + ");select @@IDENTITY", cols.Select(x => new SqlParameter("@" + x.Key, x.Value)).ToArray()));
            }
            else
            {
                // Extra is not written on update, so the community, operator and date columns keep
                // the values set at insert.
                var ps = cols.Select(x => new SqlParameter("@" + x.Key, x.Value)).ToList();
                ps.Add(new SqlParameter("@id", EditID));
                SQLHelper.ExcuteScalar("update " + Table + " set " + string.Join(",", cols.Keys.Select(k => k + "=@" + k)) + " where " + Key + "=@id", ps.ToArray());
            }
            return true;
        }

        /// <summary>刷新调用者（任何有 Refresh_Method 的窗体）。</summary>
        protected void refreshwindow()
        {
            // GetMethod with Type.EmptyTypes finds only a public parameterless Refresh_Method.
            // When there is no owner or no such method, nothing happens.
            if (Owner != null) Owner.GetType().GetMethod("Refresh_Method", Type.EmptyTypes)?.Invoke(Owner, null);
        }
    }
}
