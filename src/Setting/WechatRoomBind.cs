/*
 * Lists the rows of Wechat_RoomOpenid for the community in Main.CommunityID, joined with room,
 * unit and floor data. It shows them a page at a time in a read-only grid and can delete the
 * selected bindings. Every page load goes through pagebtnclass: it builds a nested TOP query from
 * tablename, the search fragment wh and the two sort orders, binds the result, then calls
 * getrowcount to refresh RowCount, PageCount and the label, and setpagebtn to enable the
 * navigation buttons. PageCurrent is mirrored in the ndpageCurrent spinner, and Refresh_Method
 * reloads whatever page number the spinner holds.
 */
namespace PropertyMS.Setting
{
    using PropertyMS.DAL;
    using PropertyMS.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class WechatRoomBind : Form
    {
        /// <summary>
        /// Placeholder for the search box; SetDefaultText, txtsele_Enter and btnsele_Click each use
        /// this same string written inline.
        /// </summary>
        private const string DEFAULT_TEXT = "房间/业主";

        private Button btnclose;

        private Button btndelete;

        private Button btnfirstpage;

        private Button btnjump;

        private Button btnlastpage;

        private Button btnnextpage;

        private Button btnprepage;

        private Button btnsele;

        private ContextMenuStrip contextMenuStrip1;

        private IContainer components;

        private GroupBox groupBox1;

        private GroupBox groupBox2;

        private Label lblpagetitle;

        private DataGridView dtgv;

        private NumericUpDown ndpageCurrent;

        /// <summary>
        /// Key (hidden first column) of the row last clicked or right-clicked; reset to empty on
        /// every rebind by dtgv_DataBindingComplete.
        /// </summary>
        private string EditID = "";

        /// <summary>
        /// Rows per page; sets the TOP sizes in pagebtnclass and the divisor for PageCount.
        /// </summary>
        private int PageRowNum = 25;

        /// <summary>
        /// Total rows matching the current filter, as of the last getrowcount.
        /// </summary>
        private int RowCount = 0;

        /// <summary>
        /// Ceiling of RowCount / PageRowNum; 0 when nothing matches.
        /// </summary>
        private int PageCount = 0;

        /// <summary>
        /// One-based page number on screen, copied into ndpageCurrent whenever it changes.
        /// </summary>
        private int PageCurrent = 1;

        /// <summary>
        /// Scratch query text shared by getrowcount and pagebtnclass; each overwrites it, so it
        /// only holds the most recent statement.
        /// </summary>
        private string sqlstr = "";

        /// <summary>
        /// Derived table used by every query. Its columns are aliased to the grid's display names,
        /// so wh can filter on 房间 and 业主, and RoomOpenid_ID comes first so column 0 is the delete
        /// key. SQL Server only allows ORDER BY inside a derived table when TOP is present, hence
        /// the large TOP. The community id is read once, when the form instance is created.
        /// </summary>
        private string tablename = "(select top 999999 RoomOpenid_ID,Fl.Floor_Name '楼座',Un.Unit_Name '单元',RM.Room_Code '房间',RM.Room_Owner '业主',RM.Tel '电话',RoomOpenid_OpenID 'OpenID',RoomOpenid_Date '绑定日期' from E_Basic_Info_Room RM,Wechat_RoomOpenid RO,E_Basic_Info_Floor FL,E_Basic_Info_Unit UN where RM.Room_ID=RO.Room_ID and RM.Unit_ID=UN.Unit_ID and UN.Floor_ID=FL.Floor_ID and RM.Community_ID=" + Main.CommunityID + " order by RoomOpenid_ID Desc) as TableA";

        /// <summary>
        /// Display order, newest binding first; used by the inner and outer levels of the paging
        /// queries.
        /// </summary>
        private string sortfield = "RoomOpenid_ID Desc";

        /// <summary>
        /// Reverse of sortfield; the middle query level uses it to pick the last rows of the inner
        /// TOP set.
        /// </summary>
        private string sortingpage = "RoomOpenid_ID Asc";

        /// <summary>
        /// Extra WHERE text appended after "1=1"; empty means no filter, otherwise it must begin
        /// with " and" and end with a space before "order by".
        /// </summary>
        private string wh = "";

        private ToolStripMenuItem 删除ToolStripMenuItem;

        private ToolStripMenuItem 关闭ToolStripMenuItem;

        private ToolStripMenuItem 刷新ToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripSeparator toolStripSeparator2;

        private TextBox txtsele;

        /// <summary>
        /// Applies the shared grid style once the controls exist; no data is loaded until the Load
        /// event.
        /// </summary>
        public WechatRoomBind()
        {
            this.InitializeComponent();
            GvStyle.SetGridViewType(this.dtgv);
        }

        /// <summary>
        /// Recounts first, so PageCount and the spinner maximum reflect deleted rows. It then
        /// reuses btnjump_Click to reload the spinner's page, which falls back to the last page if
        /// that page no longer exists.
        /// </summary>
        public void Refresh_Method()
        {
            this.getrowcount();
            this.btnjump_Click(null, null);
        }

        /// <summary>
        /// The role check runs before any data loads, so the delete controls are already in their
        /// final state when the first page appears.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("业主绑定", "查看");
            this.CheckRole();
            this.SetDefaultText();
            this.pagebtnclass("首页");
        }

        /// <summary>
        /// The delete button and menu item start disabled; they are enabled only when Main.HP holds
        /// "&lt;form name&gt;-btndelete".
        /// </summary>
        private void CheckRole()
        {
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btndelete"))
            {
                this.btndelete.Enabled = true;
                this.删除ToolStripMenuItem.Enabled = true;
            }
        }

        private void SetDefaultText()
        {
            this.txtsele.Text = "房间/业主";
            this.txtsele.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Clears the grey placeholder on focus, so the user types into an empty black box.
        /// </summary>
        private void txtsele_Enter(object sender, EventArgs e)
        {
            if (this.txtsele.Text == "房间/业主")
            {
                this.txtsele.Text = "";
                this.txtsele.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Restores the placeholder only when the box was left empty.
        /// </summary>
        private void txtsele_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtsele.Text))
            {
                this.SetDefaultText();
            }
        }

        /// <summary>
        /// The log entry is written before the selection check, so cancelled attempts are logged
        /// too. One DELETE is issued per selected row, keyed by the hidden first cell, and the grid
        /// is then reloaded through Refresh_Method.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("业主绑定", "解绑");
            if (this.dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要解绑的账号后再进行解绑操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DialogResult dialogResult = MessageBox.Show("解绑后不可恢复，确定要解绑选中的账号吗？", "提示", MessageBoxButtons.OKCancel);
            if (dialogResult == DialogResult.OK)
            {
                for (int i = 0; i < this.dtgv.SelectedRows.Count; i++)
                {
                    if (this.dtgv.SelectedRows[i].Selected)
                    {
                        SQLHelper.Getcmd("delete from Wechat_RoomOpenid where RoomOpenid_ID=" + this.dtgv.SelectedRows[i].Cells[0].Value ?? "");
                    }
                }
                MessageBox.Show("解绑成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Refresh_Method();
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("业主绑定", "关闭");
            base.Close();
        }

        /// <summary>
        /// A blank box or the placeholder clears the filter. Otherwise single quotes are doubled,
        /// so a keyword such as O'Neil stays inside the SQL literal. The filter matches the aliased
        /// room and owner columns, and the view returns to the first page because the page count
        /// may shrink.
        /// </summary>
        private void btnsele_Click(object sender, EventArgs e)
        {
            this.wh = "";
            if (this.txtsele.Text.Trim().ToString() != "房间/业主" && this.txtsele.Text.Trim().ToString() != "")
            {
                string keyword = this.txtsele.Text.Trim().ToString().Replace("'", "''");
                this.wh = " and (房间 like '%" + keyword + "%' or 业主 like '%" + keyword + "%') ";
            }
            this.pagebtnclass("首页");
        }

        /// <summary>
        /// Records the key of the first selected row.
        /// </summary>
        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            if (this.dtgv.SelectedRows != null && this.dtgv.SelectedRows.Count > 0)
            {
                this.EditID = this.dtgv.SelectedRows[0].Cells[0].Value.ToString();
            }
        }

        /// <summary>
        /// Same as the double-click handler: keeps EditID on the first selected row.
        /// </summary>
        private void dtgv_Click(object sender, EventArgs e)
        {
            if (this.dtgv.SelectedRows != null && this.dtgv.SelectedRows.Count > 0)
            {
                this.EditID = this.dtgv.SelectedRows[0].Cells[0].Value.ToString();
            }
        }

        private void btnfirstpage_Click(object sender, EventArgs e)
        {
            this.pagebtnclass("首页");
        }

        private void btnprepage_Click(object sender, EventArgs e)
        {
            this.pagebtnclass("前页");
        }

        private void btnnextpage_Click(object sender, EventArgs e)
        {
            this.pagebtnclass("后页");
        }

        private void btnlastpage_Click(object sender, EventArgs e)
        {
            this.pagebtnclass("尾页");
        }

        /// <summary>
        /// Also fired by Enter, since the hidden button is the form's AcceptButton. Example with
        /// PageCount 4: a spinner value of 4 or more loads the last page and 0 loads the first. A
        /// value of 3 sets PageCurrent to 2, and the "后页" branch then increments it back to 3 and
        /// loads page 3.
        /// </summary>
        private void btnjump_Click(object sender, EventArgs e)
        {
            this.PageCurrent = Convert.ToInt32(this.ndpageCurrent.Value);
            if (this.PageCurrent >= this.PageCount)
            {
                this.pagebtnclass("尾页");
                return;
            }
            if (this.PageCurrent == 0)
            {
                this.pagebtnclass("首页");
                return;
            }
            this.PageCurrent--;
            this.pagebtnclass("后页");
        }

        /// <summary>
        /// Counts over the same derived table and filter as the page queries. Example: 51 rows with
        /// PageRowNum 25 gives 51/25 = 2.04, rounded up to 3 pages. The spinner maximum is capped
        /// at PageCount, and the label is rewritten with the totals.
        /// </summary>
        private void getrowcount()
        {
            this.sqlstr = "select Count(*) from " + this.tablename + " where 1=1" + this.wh;
            DataTable dataTable = SQLHelper.GetDatatable(this.sqlstr);
            this.RowCount = Convert.ToInt32(dataTable.Rows[0].ItemArray[0].ToString());
            this.PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(dataTable.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(this.PageRowNum)));
            this.ndpageCurrent.Maximum = (decimal)this.PageCount;
            this.lblpagetitle.Text = "共 " + this.RowCount.ToString() + " 条数据，每页 " + this.PageRowNum.ToString() + " 条，共 " + this.PageCount.ToString() + " 页";
        }

        /// <summary>
        /// Each page uses three query levels. The inner level takes the first
        /// PageRowNum*PageCurrent rows in display order, the middle level takes the last PageRowNum
        /// of those by reversing the order, and the outer level restores display order. Example for
        /// page 3 of 25: TOP 75, then TOP 25 reversed (rows 51–75), then re-sorted. After binding,
        /// column 0 is hidden, then counts and buttons are refreshed.
        /// </summary>
        public void pagebtnclass(string btnname)
        {
            if (btnname == "首页")
            {
                // PageCurrent is reset to 1 only when the spinner is not at 0.
                if (this.ndpageCurrent.Value != 0m)
                {
                    this.PageCurrent = 1;
                    this.ndpageCurrent.Value = (decimal)this.PageCurrent;
                }
                this.sqlstr = "select top " + this.PageRowNum.ToString() + " * from " + this.tablename + " where 1 = 1 " + this.wh + "order by " + this.sortfield;
            }
            else if (btnname == "前页")
            {
                // There is no lower-bound check here; setpagebtn disables this button on page 1.
                this.PageCurrent--;
                this.ndpageCurrent.Value = (decimal)this.PageCurrent;
                this.sqlstr = string.Concat(new string[]
                {
                    "select * from ( ",
                    "select top " + this.PageRowNum.ToString() + " * from (",
                    "select top " + Convert.ToString(this.PageRowNum * this.PageCurrent) + " * from " + this.tablename + " where 1=1 ",
                    this.wh + "order by " + this.sortfield + ") as A order by " + this.sortingpage + ") as B order by " + this.sortfield
                });
            }
            else if (btnname == "后页")
            {
                this.PageCurrent++;
                this.ndpageCurrent.Value = (decimal)this.PageCurrent;
                // On the last page the middle TOP is trimmed to the leftover rows. With 51 rows, 3
                // pages and 25 per page, it takes 51 - 2*25 = 1, so page 2's rows are not
                // repeated.
                if (this.PageCurrent == this.PageCount)
                {
                    this.sqlstr = string.Concat(new string[]
                    {
                        "select * from ( ",
                        "select top " + Convert.ToString(this.RowCount - (this.PageCurrent - 1) * this.PageRowNum) + " * from (",
                        "select top " + this.RowCount.ToString() + " * from " + this.tablename + " where 1=1 " + this.wh,
                        "order by " + this.sortfield + ") as A order by " + this.sortingpage + ") as B order by " + this.sortfield
                    });
                }
                else
                {
                    this.sqlstr = string.Concat(new string[]
                    {
                        "select * from ( ",
                        "select top " + this.PageRowNum.ToString() + " * from (",
                        "select top " + Convert.ToString(this.PageRowNum * this.PageCurrent) + " * from " + this.tablename + " where 1=1 ",
                        this.wh + "order by " + this.sortfield + ") as A order by " + this.sortingpage + ") as B order by " + this.sortfield
                    });
                }
            }
            else if (btnname == "尾页")
            {
                // Uses the same short-page trim as stepping onto the last page through "后页".
                this.PageCurrent = this.PageCount;
                this.ndpageCurrent.Value = (decimal)this.PageCurrent;
                this.sqlstr = string.Concat(new string[]
                {
                    "select * from ( ",
                    "select top " + Convert.ToString(this.RowCount - (this.PageCurrent - 1) * this.PageRowNum) + " * from (",
                    "select top " + this.RowCount.ToString() + " * from " + this.tablename + " where 1=1 ",
                    this.wh + "order by " + this.sortfield + ") as A order by " + this.sortingpage + ") as B order by " + this.sortfield
                });
            }
            // Binding raises DataBindingComplete, which clears the selection and EditID.
            DataTable dataTable = SQLHelper.GetDatatable(this.sqlstr);
            this.dtgv.DataSource = dataTable;
            this.dtgv.AllowUserToAddRows = false;
            this.dtgv.Columns[0].Visible = false;
            // Recounts after every load, so the label and PageCount also pick up rows changed
            // elsewhere.
            this.getrowcount();
            this.setpagebtn();
        }

        /// <summary>
        /// Writes the one-based row number into the row header, offset 10,5 from the row's corner.
        /// Numbering restarts at 1 on each page because RowIndex counts rows of the bound page
        /// only.
        /// </summary>
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                SolidBrush brush = new SolidBrush(this.dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int num = 0;
                num = e.RowIndex + 1;
                string s = num.ToString();
                e.Graphics.DrawString(s, e.InheritedRowStyle.Font ?? ((Control)sender).Font, brush, (float)(e.RowBounds.Location.X + 10), (float)(e.RowBounds.Location.Y + 5));
            }
            catch (Exception value)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + value.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The checks run in order of precedence: zero or one page disables all four buttons, then
        /// the last page disables next/last, then page 1 (or 0) disables first/prev. Testing for
        /// the last page before the first matters when both could match.
        /// </summary>
        private void setpagebtn()
        {
            if (this.PageCount == 1 || this.PageCount == 0)
            {
                this.btnfirstpage.Enabled = false;
                this.btnprepage.Enabled = false;
                this.btnnextpage.Enabled = false;
                this.btnlastpage.Enabled = false;
                return;
            }
            if (this.PageCurrent == this.PageCount)
            {
                this.btnfirstpage.Enabled = true;
                this.btnprepage.Enabled = true;
                this.btnnextpage.Enabled = false;
                this.btnlastpage.Enabled = false;
                return;
            }
            if (this.PageCurrent == 1 || this.PageCurrent == 0)
            {
                this.btnfirstpage.Enabled = false;
                this.btnprepage.Enabled = false;
                this.btnnextpage.Enabled = true;
                this.btnlastpage.Enabled = true;
                return;
            }
            this.btnfirstpage.Enabled = true;
            this.btnprepage.Enabled = true;
            this.btnnextpage.Enabled = true;
            this.btnlastpage.Enabled = true;
        }

        /// <summary>
        /// Routes the menu item through the button handler, so logging, confirmation and refresh
        /// stay identical.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btndelete_Click(null, null);
        }

        /// <summary>
        /// Reuses the close button's handler, so the close is logged the same way.
        /// </summary>
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnclose_Click(null, null);
        }

        /// <summary>
        /// A right click on a data row replaces the selection with that row, so the menu's unbind
        /// acts on exactly that row. Header rows (index -1) are ignored, and a click on the row
        /// header (column -1) selects the row without moving the current cell.
        /// </summary>
        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                this.dtgv.ClearSelection();
                this.dtgv.Rows[e.RowIndex].Selected = true;
                if (e.ColumnIndex >= 0)
                {
                    this.dtgv.CurrentCell = this.dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                }
                this.EditID = this.dtgv.SelectedRows[0].Cells[0].Value.ToString();
                this.contextMenuStrip1.Show(MousePosition.X, MousePosition.Y);
            }
        }

        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh_Method();
        }

        /// <summary>
        /// Leaves nothing selected after each rebind, so unbinding always needs an explicit choice.
        /// </summary>
        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.EditID = "";
            this.dtgv.ClearSelection();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The delete button and menu item start disabled until CheckRole runs.
        /// btnjump is a 2x2 hidden button set as AcceptButton, so Enter jumps to the typed page.
        /// The spinner starts at 1 with a large maximum until getrowcount caps it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(WechatRoomBind));
            this.groupBox1 = new GroupBox();
            this.btnsele = new Button();
            this.txtsele = new TextBox();
            this.btndelete = new Button();
            this.btnclose = new Button();
            this.groupBox2 = new GroupBox();
            this.dtgv = new DataGridView();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.刷新ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.删除ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.关闭ToolStripMenuItem = new ToolStripMenuItem();
            this.lblpagetitle = new Label();
            this.btnlastpage = new Button();
            this.btnnextpage = new Button();
            this.btnfirstpage = new Button();
            this.btnprepage = new Button();
            this.ndpageCurrent = new NumericUpDown();
            this.btnjump = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.dtgv).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)this.ndpageCurrent).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBox1.Controls.Add(this.btnsele);
            this.groupBox1.Controls.Add(this.txtsele);
            this.groupBox1.Controls.Add(this.btndelete);
            this.groupBox1.Controls.Add(this.btnclose);
            this.groupBox1.Location = new Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(815, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.btnsele.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btnsele.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnsele.Image = Resources.按钮查询;
            this.btnsele.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnsele.Location = new Point(742, 22);
            this.btnsele.Name = "btnsele";
            this.btnsele.Size = new Size(65, 27);
            this.btnsele.TabIndex = 1;
            this.btnsele.Text = "查询";
            this.btnsele.TextAlign = ContentAlignment.MiddleRight;
            this.btnsele.UseVisualStyleBackColor = true;
            this.btnsele.Click += new EventHandler(this.btnsele_Click);
            this.txtsele.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.txtsele.BackColor = Color.White;
            this.txtsele.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txtsele.Location = new Point(627, 23);
            this.txtsele.Multiline = true;
            this.txtsele.Name = "txtsele";
            this.txtsele.Size = new Size(115, 25);
            this.txtsele.TabIndex = 0;
            this.txtsele.Enter += new EventHandler(this.txtsele_Enter);
            this.txtsele.Leave += new EventHandler(this.txtsele_Leave);
            this.btndelete.Enabled = false;
            this.btndelete.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btndelete.Image = Resources.按钮删除;
            this.btndelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.btndelete.Location = new Point(5, 22);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new Size(65, 27);
            this.btndelete.TabIndex = 3;
            this.btndelete.Text = "解绑";
            this.btndelete.TextAlign = ContentAlignment.MiddleRight;
            this.btndelete.UseVisualStyleBackColor = true;
            this.btndelete.Click += new EventHandler(this.btndelete_Click);
            this.btnclose.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnclose.Image = Resources.按钮关闭;
            this.btnclose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnclose.Location = new Point(75, 22);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(65, 27);
            this.btnclose.TabIndex = 5;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            this.groupBox2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBox2.Controls.Add(this.dtgv);
            this.groupBox2.Location = new Point(5, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(815, 465);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.dtgv.AllowUserToAddRows = false;
            this.dtgv.AllowUserToDeleteRows = false;
            this.dtgv.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dtgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dtgv.BackgroundColor = Color.White;
            this.dtgv.BorderStyle = BorderStyle.Fixed3D;
            this.dtgv.ContextMenuStrip = this.contextMenuStrip1;
            this.dtgv.Location = new Point(5, 15);
            this.dtgv.Name = "dtgv";
            this.dtgv.ReadOnly = true;
            this.dtgv.RowTemplate.Height = 23;
            this.dtgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgv.Size = new Size(805, 445);
            this.dtgv.TabIndex = 0;
            this.dtgv.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dtgv_CellMouseDown);
            this.dtgv.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dtgv_DataBindingComplete);
            this.dtgv.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dtgv_RowPostPaint);
            this.dtgv.Click += new EventHandler(this.dtgv_Click);
            this.dtgv.DoubleClick += new EventHandler(this.dtgv_DoubleClick);
            this.contextMenuStrip1.Font = new Font("微软雅黑", 10f);
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.刷新ToolStripMenuItem,
                this.toolStripSeparator2,
                this.删除ToolStripMenuItem,
                this.toolStripSeparator1,
                this.关闭ToolStripMenuItem
            });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(107, 88);
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new Size(106, 24);
            this.刷新ToolStripMenuItem.Text = "刷新";
            this.刷新ToolStripMenuItem.Click += new EventHandler(this.刷新ToolStripMenuItem_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(103, 6);
            this.删除ToolStripMenuItem.Enabled = false;
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new Size(106, 24);
            this.删除ToolStripMenuItem.Text = "解绑";
            this.删除ToolStripMenuItem.Click += new EventHandler(this.删除ToolStripMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(103, 6);
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new Size(106, 24);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new EventHandler(this.关闭ToolStripMenuItem_Click);
            this.lblpagetitle.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.lblpagetitle.AutoSize = true;
            this.lblpagetitle.Font = new Font("微软雅黑", 10f);
            this.lblpagetitle.Location = new Point(8, 522);
            this.lblpagetitle.Name = "lblpagetitle";
            this.lblpagetitle.Size = new Size(211, 20);
            this.lblpagetitle.TabIndex = 2;
            this.lblpagetitle.Text = "共 0 条数据，每页 0 条，共 0 页";
            this.btnlastpage.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnlastpage.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnlastpage.Location = new Point(766, 519);
            this.btnlastpage.Name = "btnlastpage";
            this.btnlastpage.Size = new Size(50, 27);
            this.btnlastpage.TabIndex = 7;
            this.btnlastpage.Text = "尾页";
            this.btnlastpage.UseVisualStyleBackColor = true;
            this.btnlastpage.Click += new EventHandler(this.btnlastpage_Click);
            this.btnnextpage.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnnextpage.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnnextpage.Location = new Point(710, 519);
            this.btnnextpage.Name = "btnnextpage";
            this.btnnextpage.Size = new Size(50, 27);
            this.btnnextpage.TabIndex = 8;
            this.btnnextpage.Text = "后页";
            this.btnnextpage.UseVisualStyleBackColor = true;
            this.btnnextpage.Click += new EventHandler(this.btnnextpage_Click);
            this.btnfirstpage.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnfirstpage.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnfirstpage.Location = new Point(537, 519);
            this.btnfirstpage.Name = "btnfirstpage";
            this.btnfirstpage.Size = new Size(50, 27);
            this.btnfirstpage.TabIndex = 10;
            this.btnfirstpage.Text = "首页";
            this.btnfirstpage.UseVisualStyleBackColor = true;
            this.btnfirstpage.Click += new EventHandler(this.btnfirstpage_Click);
            this.btnprepage.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnprepage.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnprepage.Location = new Point(593, 519);
            this.btnprepage.Name = "btnprepage";
            this.btnprepage.Size = new Size(50, 27);
            this.btnprepage.TabIndex = 9;
            this.btnprepage.Text = "前页";
            this.btnprepage.UseVisualStyleBackColor = true;
            this.btnprepage.Click += new EventHandler(this.btnprepage_Click);
            this.ndpageCurrent.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.ndpageCurrent.Font = new Font("微软雅黑", 10f);
            this.ndpageCurrent.Location = new Point(652, 520);
            this.ndpageCurrent.Maximum = new decimal(new int[]
            {
                999999,
                0,
                0,
                0
            });
            this.ndpageCurrent.Name = "ndpageCurrent";
            this.ndpageCurrent.Size = new Size(48, 25);
            this.ndpageCurrent.TabIndex = 13;
            this.ndpageCurrent.Value = new decimal(new int[]
            {
                1,
                0,
                0,
                0
            });
            this.btnjump.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnjump.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnjump.Location = new Point(704, 531);
            this.btnjump.Name = "btnjump";
            this.btnjump.Size = new Size(2, 2);
            this.btnjump.TabIndex = 14;
            this.btnjump.Text = "跳转隐藏";
            this.btnjump.UseVisualStyleBackColor = true;
            this.btnjump.Click += new EventHandler(this.btnjump_Click);
            base.AcceptButton = this.btnjump;
            base.AutoScaleDimensions = new SizeF(10f, 21f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(825, 550);
            base.Controls.Add(this.btnjump);
            base.Controls.Add(this.ndpageCurrent);
            base.Controls.Add(this.btnfirstpage);
            base.Controls.Add(this.btnprepage);
            base.Controls.Add(this.btnnextpage);
            base.Controls.Add(this.btnlastpage);
            base.Controls.Add(this.lblpagetitle);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.groupBox2);
            this.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.Margin = new Padding(4, 5, 4, 5);
            base.MinimumSize = new Size(825, 550);
            base.Name = "WechatRoomBind";
            this.Text = "Basic";
            base.Load += new EventHandler(this.UserInfo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)this.dtgv).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)this.ndpageCurrent).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
