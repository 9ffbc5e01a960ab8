/*
 * Shared pieces for the lease and income/expense pages. LeaseDb runs SQL with positional
 * parameters (@p0, @p1, ...), finds the house-lease charging item for the current community,
 * rounds amounts by that item's decimal settings and writes receivable rows. LeaseListPage is a
 * base list form: subclasses add buttons in their constructor and override GetData, and Load then
 * logs the visit and fills the grid. LeaseDialog is a base edit dialog: subclasses add labelled
 * fields, and OnLoad measures them to size and arrange the window.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>租赁、收支页面共用：带参数的 SQL（参数按 @p0,@p1… 的顺序给出）。</summary>
    public static class LeaseDb
    {
        private static SqlParameter[] Ps(object[] v)
        {
            return v.Select((x, i) => new SqlParameter("@p" + i, x ?? DBNull.Value)).ToArray();
        }

        public static DataTable Table(string sql, params object[] v) { return SQLHelper.GetDatatable(sql, Ps(v)); }

        /// <summary>
        /// Also used for statements that return nothing, as AddReceivable does.
        /// </summary>
        public static object Scalar(string sql, params object[] v) { return SQLHelper.ExcuteScalar(sql, Ps(v)); }

        /// <summary>插入一行并返回新 ID。</summary>
        public static string Insert(string sql, params object[] v) { return Convert.ToString(Scalar(sql + ";select @@IDENTITY", v)); }

        /// <summary>房屋租赁的四个费用项目：租金、[退]租金、押金、[退]押金（Charging_Item_HouseLeaseTag=1）。</summary>
        public static DataRow HouseItem(int type, bool tui)
        {
            // The tui flag picks between the paired items: refund items have a nonzero
            // Charging_Item_ID_Contact and plain items have zero. The comparison is joined into
            // the text as fixed SQL; type binds @p0 and Main.CommunityID binds @p1. The result is
            // the first matching row, or null when the community has no such item, so callers must
            // handle null.
            return Table("select Charging_Item_ID,Charging_Item_Name from E_Basic_Charging_Item where Charging_Item_HouseLeaseTag=1 and Charging_Item_HouseLeaseType=@p0 and Community_ID=@p1 and Charging_Item_ID_Contact" + (tui ? "<>0" : "=0"), type, Main.CommunityID).Rows.Cast<DataRow>().FirstOrDefault();
        }

        /// <summary>按项目的小数位设置取整。</summary>
        public static decimal Round(string itemId, decimal money)
        {
            // Only the first row is read, so the item must exist.
            DataTable dt = SQLHelper.GetPointInfoByChargeID(itemId);
            // The amount is passed as an invariant-culture string, so the decimal separator is
            // always '.' whatever the machine's culture is.
            return InitForm.SetDecimalPointNew(money.ToString(System.Globalization.CultureInfo.InvariantCulture), Convert.ToInt32(dt.Rows[0]["Charging_Item_PointNumber"]), Convert.ToInt32(dt.Rows[0]["Charging_Item_PointType"]));
        }

        /// <summary>生成一条应收（收银台结算）。</summary>
        public static void AddReceivable(string itemId, string itemName, string roomId, string month, DateTime sdate, DateTime edate, decimal price, decimal money, string contactId, int parkItemId = 0)
        {
            // Rounding happens before the insert, so both money columns get the same rounded
            // value.
            money = Round(itemId, money);
            // @p7 appears twice, so Fee_Receivable and Fee_Amount start equal. The twelve values
            // map in order from @p0 (itemId) to @p11 (community), so adding a column means keeping
            // that order. Dates are cut to .Date, and Meter_Fee_Date uses the server's GETDATE().
            Scalar("insert into E_Fee_Accounts_Receivable(Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_EDate,Charging_Item_Price,Fee_Receivable,Fee_Amount,Contact_ID,Parking_Item_ID,Meter_Fee_User,Meter_Fee_Date,Community_ID) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p7,@p8,@p9,@p10,GETDATE(),@p11)",
                itemId, itemName, roomId, month, sdate.Date, edate.Date, price, money, contactId, parkItemId, Main.UserName, Main.CommunityID);
        }
    }

    /// <summary>租赁、收支的简单列表页：上方按钮栏，下方表格（第一列为隐藏的主键）。按钮由 "窗体名-按钮名" 权限开启。</summary>
    public class LeaseListPage : Form
    {
        protected GroupBox groupBox1;
        protected FlowLayoutPanel bar;
        protected DataGridView dtgv;
        /// <summary>
        /// Holds the key of the last picked row. It is reset on every rebind, so it never refers to
        /// a row from an older data set.
        /// </summary>
        protected string EditID = "";
        /// <summary>
        /// Used as the page name in every log entry.
        /// </summary>
        protected string PageTitle;

        public LeaseListPage(string title)
        {
            PageTitle = title;
            // The subclass name becomes the form name, and Btn uses it as the prefix of permission
            // codes. For example, a subclass named LeaseX checks "LeaseX-btnadd".
            Name = GetType().Name;
            Text = title;
            Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            BackColor = Color.White;
            ClientSize = new Size(1000, 600);
            // WrapContents is off, so buttons stay in one row inside the group box.
            bar = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            groupBox1 = new GroupBox { Name = "groupBox1", Dock = DockStyle.Top, Height = 62 };
            groupBox1.Controls.Add(bar);
            dtgv = new DataGridView
            {
                Name = "dtgv", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false
            };
            GvStyle.SetGridViewType(dtgv);
            // A click records the selected row's key without any warning.
            dtgv.CellClick += (s, e) => PickRow();
            // After each rebind, the selection is cleared and EditID is emptied, so every action
            // needs a fresh pick.
            dtgv.DataBindingComplete += (s, e) => { EditID = ""; dtgv.ClearSelection(); };
            // The fill grid is added before the top-docked group box. Docking is laid out from the
            // last-added control backwards, so the box takes the top strip first and the grid
            // fills the rest.
            Controls.Add(dtgv);
            Controls.Add(groupBox1);
            // Loading data waits for Load rather than running in the constructor, so the virtual
            // GetData runs only after the subclass constructor has finished.
            Load += (s, e) => { InitForm.AddLog(PageTitle, "查看"); Refresh_Method(); };
        }

        /// <summary>按钮；permission 为 null 时总可用，否则要 Main.HP 含 "窗体名-permission"。</summary>
        protected Button Btn(string name, string text, Image img, EventHandler click, string permission = null)
        {
            // The width is 100 when the text is longer than two characters and 70 otherwise; "关闭"
            // gets 70. With no permission the button is always enabled. Otherwise it is enabled
            // only when the form name, "-" and the permission are found by ContainsValue.
            var b = new Button
            {
                Name = name, Text = text, Image = img, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight,
                Size = new Size(text.Length > 2 ? 100 : 70, 29), UseVisualStyleBackColor = true,
                Enabled = permission == null || Main.HP.ContainsValue(Name + "-" + permission)
            };
            b.Click += click;
            // Buttons appear left to right in the order Btn is called.
            bar.Controls.Add(b);
            return b;
        }

        protected void CloseButton()
        {
            // No permission is passed, so the close button is always enabled.
            Btn("btnclose", "关闭", Properties.Resources.按钮关闭, (s, e) => { InitForm.AddLog(PageTitle, "关闭"); Close(); });
        }

        public void Refresh_Method()
        {
            dtgv.DataSource = GetData();
            // Column 0 is the key that PickRow reads, so every GetData query must select the key
            // first.
            if (dtgv.Columns.Count > 0) dtgv.Columns[0].Visible = false;
        }

        /// <summary>
        /// A page without an override shows an empty grid.
        /// </summary>
        protected virtual DataTable GetData() { return new DataTable(); }

        /// <summary>记下选中行的主键；没有选中行时提示并返回 false。</summary>
        protected bool PickRow(bool warn = false)
        {
            // MultiSelect is off, so at most one row is selected.
            if (dtgv.SelectedRows.Count > 0)
            {
                EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                return true;
            }
            // The message appears only when the caller passes true; the CellClick handler passes
            // nothing and stays silent.
            if (warn) MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }

    /// <summary>租赁、收支的简单对话框：两列的字段表，下方"保存""关闭"。</summary>
    public class LeaseDialog : Form
    {
        /// <summary>
        /// Four columns: label, control, label, control.
        /// </summary>
        protected TableLayoutPanel fields;
        protected Button btnsave, btnclose;
        /// <summary>
        /// Stays null unless Grid is called, and OnLoad sizes the window differently in that case.
        /// </summary>
        private DataGridView grid;
        public string EditID = "";
        public string FormType = "";
        protected string PageTitle;
        /// <summary>
        /// A running slot counter: slot n goes to row n/2 and pair n%2. For example, slot 3 lands
        /// in row 1, columns 2 and 3.
        /// </summary>
        private int cell;

        public LeaseDialog(string title)
        {
            PageTitle = title;
            Name = GetType().Name;
            Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            BackColor = Color.White;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            // GrowAndShrink makes GetPreferredSize in OnLoad report the size of exactly the fields
            // that were added.
            fields = new TableLayoutPanel { Name = "fields", ColumnCount = 4, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Location = new Point(10, 10) };
            btnsave = new Button { Name = "btnsave", Text = "保存", Image = Properties.Resources.按钮保存, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Size = new Size(70, 29) };
            btnclose = new Button { Name = "btnclose", Text = "关闭", Image = Properties.Resources.按钮关闭, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Size = new Size(70, 29) };
            btnclose.Click += (s, e) => { InitForm.AddLog(PageTitle, "关闭"); Close(); };
            btnsave.Click += btnsave_Click;
            Controls.Add(fields);
            Controls.Add(btnsave);
            Controls.Add(btnclose);
        }

        /// <summary>字段加好后（Load 之后）按字段表和明细表的大小排好窗口。</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Size s = fields.GetPreferredSize(Size.Empty);
            // The width is at least 300 without a grid and 720 with one. For example, fields of
            // 410×200 and no grid give width 410 and bottom 210. The buttons then sit at y 220,
            // with close at x 350 and save at 270, and the client area becomes 430×259.
            int width = Math.Max(s.Width, grid == null ? 300 : 720), bottom = 10 + s.Height;
            if (grid != null)
            {
                // The grid sits 8 px below the fields, at full width with a fixed height of 160.
                grid.SetBounds(10, bottom + 8, width, 160);
                bottom = grid.Bottom;
            }
            // Close is placed rightmost and save goes 10 px to its left.
            btnclose.Location = new Point(width + 10 - btnclose.Width, bottom + 10);
            btnsave.Location = new Point(btnclose.Left - btnsave.Width - 10, bottom + 10);
            ClientSize = new Size(width + 20, btnclose.Bottom + 10);
        }

        protected void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog(PageTitle, "保存");
            Save();
        }

        /// <summary>
        /// The default does nothing, so a dialog that doesn't override Save only logs the click.
        /// </summary>
        protected virtual void Save() { }

        /// <summary>加一个带标签的控件（两列排布；wide 时独占一行）。</summary>
        protected T Add<T>(string name, string label, T c, bool wide = false) where T : Control
        {
            // A wide control must start in the left slot. If the counter is odd, the right slot is
            // skipped and left empty.
            if (wide && cell % 2 == 1) cell++;
            c.Name = name;
            c.Width = wide ? 480 : 180;
            var l = new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Right };
            // For example, cell 5 puts the label in column 2, row 2, and the control in column 3.
            fields.Controls.Add(l, (cell % 2) * 2, cell / 2);
            fields.Controls.Add(c, (cell % 2) * 2 + 1, cell / 2);
            // A wide control spans columns 1 to 3 and uses two slots. For example, at cell 2 it
            // fills row 1 and the counter moves on to 4.
            if (wide) { fields.SetColumnSpan(c, 3); cell++; }
            cell++;
            return c;
        }

        protected TextBox Txt(string name, string label, bool readOnly = false, bool wide = false)
        {
            return Add(name, label, new TextBox { ReadOnly = readOnly }, wide);
        }

        protected DateTimePicker Date(string name, string label)
        {
            return Add(name, label, new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd" });
        }

        protected ComboBox Cmb(string name, string label, DataTable dt, string first)
        {
            var c = Add(name, label, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            // A placeholder row with key 0 and the given text is put first in the caller's table,
            // so 0 means nothing chosen. The first column must accept an integer.
            DataRow dr = dt.NewRow();
            dr[0] = 0;
            dr[1] = first;
            dt.Rows.InsertAt(dr, 0);
            c.DataSource = dt;
            c.ValueMember = dt.Columns[0].ColumnName;
            c.DisplayMember = dt.Columns[1].ColumnName;
            return c;
        }

        /// <summary>下方的明细表（只读）。</summary>
        protected DataGridView Grid(string name)
        {
            // It must be called before Load, because only OnLoad positions it.
            grid = new DataGridView { Name = name, ReadOnly = true, AllowUserToAddRows = false };
            GvStyle.SetGridViewType(grid);
            Controls.Add(grid);
            return grid;
        }

        /// <summary>所有输入框只读、保存不可用（查看）。</summary>
        protected void ViewOnly()
        {
            // Only the field table is walked, so the detail grid and the close button stay usable.
            foreach (Control c in fields.Controls)
            {
                // Text boxes become read-only rather than disabled, so their text can still be
                // selected. Labels are left alone and every other control is disabled.
                if (c is TextBox) ((TextBox)c).ReadOnly = true;
                else if (!(c is Label)) c.Enabled = false;
            }
            btnsave.Enabled = false;
        }

        protected bool Refuse(string msg)
        {
            MessageBox.Show(msg, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // Returns false so that validation can be written as return Refuse("...").
            return false;
        }

        protected static decimal Money(TextBox t)
        {
            decimal d;
            // Blank or unparsable text gives 0, so callers can't tell empty from zero. Parsing
            // uses the current culture.
            return decimal.TryParse(t.Text.Trim(), out d) ? d : 0M;
        }

        /// <summary>
        /// Formats as a four-digit year, a dash and a two-digit month.
        /// </summary>
        protected static string Month(DateTime d) { return d.ToString("yyyy-MM"); }
    }
}
