/*
 * Shows a paged, read-only grid of carry-over detail rows for the current community
 * (Main.CommunityID), with filters for building, unit or room text, charge item, account month and
 * carry-over bill. The form loads the filter combo boxes, then calls pagebtnclass("首页").
 * pagebtnclass builds a SQL page query from tablename, the filter clause wh and the two sort
 * strings, binds the result to dtgv, then calls getrowcount and setpagebtn to refresh the totals
 * and the page buttons. The fields PageCurrent, PageCount and RowCount are shared by every paging
 * handler. The page query reads RowCount and PageCount before getrowcount refreshes them.
 */
namespace PropertyMS.Setting
{
    using PropertyMS.DAL;
    using PropertyMS.Properties;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class JieZhuanDetailManagent : Form
    {
        private Button btnclose;
        private Button btnexport;
        private Button btnfirstpage;
        private Button btnjump;
        private Button btnlastpage;
        private Button btnnextpage;
        private Button btnprepage;
        private Button btnsele;
        private ComboBox CmbCharge;
        private ComboBox CmbJieZhuan;
        private ComboBox CmbMonth;
        /// <summary>
        /// Placeholder shown in txtsele. The handlers compare against the same literal text rather
        /// than this constant, so a change here must be made in both places.
        /// </summary>
        private const string DEFAULT_TEXT = "楼座/单元/房间";
        /// <summary>
        /// Id of the selected grid row, read from hidden column 0 (JieZhuan_Detail_ID). It is
        /// cleared after each rebind.
        /// </summary>
        private string EditID = "";
        private DataGridView dtgv;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label lblpagetitle;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 关闭ToolStripMenuItem;
        private ToolStripMenuItem 刷新ToolStripMenuItem;
        private NumericUpDown ndpageCurrent;
        /// <summary>
        /// Rows per page, 0x19 = 25.
        /// </summary>
        private int PageRowNum = 0x19;
        /// <summary>
        /// Filled by getrowcount: PageCount is the ceiling of RowCount / PageRowNum, and
        /// PageCurrent is the 1-based page on screen.
        /// </summary>
        private int PageCount = 0;
        private int PageCurrent = 1;
        private int RowCount = 0;
        /// <summary>
        /// sortfield orders pages newest-first. sortingpage is its reverse and is used in the inner
        /// step of the nested TOP queries in pagebtnclass.
        /// </summary>
        private string sortfield = "JieZhuan_Detail_ID Desc";
        private string sortingpage = "JieZhuan_Detail_ID Asc";
        private string sqlstr = "";
        /// <summary>
        /// Derived table that joins detail rows to receivables, charge records, bills and room,
        /// unit and floor names, and exposes Chinese column aliases. Filters in wh match those
        /// aliases. SQL Server only allows ORDER BY in a derived table together with TOP, hence the
        /// large TOP. Column 0 is the detail id, which the grid hides and the export drops.
        /// </summary>
        private string tablename = ("(" + "select top 9999999 TA.JieZhuan_Detail_ID,TB.Account_Month '账务月份',Floor_Name '楼座',Unit_Name " + " '单元',Room_Code '房间',Room_Owner '业主',TB.Charging_Item_Name '收费项目',Fee_Amount '结转金额',TC.Charge_Record_Date '收费日期',TC.Charge_Record_No '收据号',TD.JieZhuan_Zong_Title '结转单据'" + " from (select * from E_Basic_JieZhuan_Detail where Community_ID=" + Main.CommunityID + ") as TA left join (select * from E_Fee_Accounts_Receivable) as TB on TA.Accounts_Receivable_ID=TB.Accounts_Receivable_ID " + " left join (select * from E_Fee_Charge_Record) as TC on TB.Charge_Record_ID=TC.Charge_Record_ID left join (select * from E_Basic_JieZhuan_Zong) as TD on TA.JieZhuan_Zong_ID=TD.JieZhuan_Zong_ID left join (select * from E_Basic_Info_Room) as TE on TB.Room_ID=TE.Room_ID left join (select * from E_Basic_Info_Unit) as TF on TE.Unit_ID=TF.Unit_ID left join (select * from E_Basic_Info_Floor) as TG on TF.Floor_ID=TG.Floor_ID order by JieZhuan_Detail_ID Desc) as TableA");
        /// <summary>
        /// Filter clause built by btnsele_Click as a chain of " and ..." terms appended after
        /// "where 1=1". It stays empty when no filter is set.
        /// </summary>
        private string wh = "";
        private TextBox txtsele;

        public JieZhuanDetailManagent()
        {
            this.InitializeComponent();
            GvStyle.SetGridViewType(this.dtgv);
        }

        /// <summary>
        /// Fills CmbCharge with the charge items configured for this community. Row 0 is a
        /// placeholder whose value is "0", which btnsele_Click treats as "no filter".
        /// </summary>
        private void bindCmbCharge()
        {
            DataTable datatable = SQLHelper.GetDatatable("select TA.Charging_Item_ID,TB.Charging_Item_Name from (select Charging_Item_ID from E_Basic_JieZhuan_Setting where Community_ID=" + Main.CommunityID + ") as TA left join (select Charging_Item_ID,Charging_Item_Name from E_Basic_Charging_Item) as TB on TA.Charging_Item_ID=TB.Charging_Item_ID order by Charging_Item_ID ASC");
            DataRow row = datatable.NewRow();
            row["Charging_Item_ID"] = "0";
            row["Charging_Item_Name"] = "选择收费项目";
            datatable.Rows.InsertAt(row, 0);
            this.CmbCharge.DataSource = datatable;
            this.CmbCharge.DisplayMember = "Charging_Item_Name";
            this.CmbCharge.ValueMember = "Charging_Item_ID";
        }

        private void bindCmbJieZhuanBill()
        {
            // The bills are listed newest RowID first, and the same "0" placeholder is put on top.
            DataTable datatable = SQLHelper.GetDatatable("select JieZhuan_Zong_RowID,JieZhuan_Zong_Title from E_Basic_JieZhuan_Zong where Community_ID=" + Main.CommunityID + " order by JieZhuan_Zong_RowID Desc");
            DataRow row = datatable.NewRow();
            row["JieZhuan_Zong_RowID"] = "0";
            row["JieZhuan_Zong_Title"] = "选择结转单据";
            datatable.Rows.InsertAt(row, 0);
            this.CmbJieZhuan.DataSource = datatable;
            this.CmbJieZhuan.DisplayMember = "JieZhuan_Zong_Title";
            this.CmbJieZhuan.ValueMember = "JieZhuan_Zong_RowID";
        }

        private void bindCmbMonth()
        {
            // ROW_NUMBER only supplies a non-zero value per distinct month, so that it never
            // collides with the "0" placeholder. Filtering uses the displayed month text, not this
            // value.
            DataTable datatable = SQLHelper.GetDatatable("select ROW_NUMBER()OVER(ORDER BY (select 0)) ID,Account_Month from (select Accounts_Receivable_ID from E_Basic_JieZhuan_Detail where Community_ID=" + Main.CommunityID + ") as TA left join (select Accounts_Receivable_ID,Account_Month from E_Fee_Accounts_Receivable where Community_ID=" + Main.CommunityID + ") as TB on TA.Accounts_Receivable_ID=TB.Accounts_Receivable_ID group by Account_Month order by Account_Month Desc");
            DataRow row = datatable.NewRow();
            row["ID"] = "0";
            row["Account_Month"] = "选择月份";
            datatable.Rows.InsertAt(row, 0);
            this.CmbMonth.DataSource = datatable;
            this.CmbMonth.DisplayMember = "Account_Month";
            this.CmbMonth.ValueMember = "ID";
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("结转明细查询", "关闭");
            base.Close();
        }

        private void btnexport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("结转明细查询", "导出");
            // Exports all filtered rows, not just the current page, in the same order as the grid.
            string str = "select * from " + this.tablename + " where 1 = 1 " + this.wh + "order by " + this.sortfield;
            DataTable datatable = SQLHelper.GetDatatable(str);
            if (datatable.Rows.Count > 0)
            {
                datatable.Columns.Remove("JieZhuan_Detail_ID");
                ExcelHelper.ExportToExcel(datatable, true);
            }
            else
            {
                MessageBox.Show("无法获取数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnfirstpage_Click(object sender, EventArgs e)
        {
            this.pagebtnclass("首页");
        }

        /// <summary>
        /// Jumps to the page typed into ndpageCurrent; Enter triggers this, because btnjump is the
        /// form's AcceptButton. For a page below PageCount, the value is decreased by one and then
        /// "后页" adds it back, so that branch builds the page query. Example: value 2 with PageCount
        /// 4 gives PageCurrent 1, then 2, which loads the top 50 rows and keeps rows 26–50. A value
        /// of 0 loads the first page. A value at or above PageCount loads the last page.
        /// </summary>
        private void btnjump_Click(object sender, EventArgs e)
        {
            this.PageCurrent = Convert.ToInt32(this.ndpageCurrent.Value);
            if (this.PageCurrent < this.PageCount)
            {
                if (this.PageCurrent == 0)
                {
                    this.pagebtnclass("首页");
                }
                else
                {
                    this.PageCurrent--;
                    this.pagebtnclass("后页");
                }
            }
            else
            {
                this.pagebtnclass("尾页");
            }
        }

        private void btnlastpage_Click(object sender, EventArgs e)
        {
            this.pagebtnclass("尾页");
        }

        private void btnnextpage_Click(object sender, EventArgs e)
        {
            this.pagebtnclass("后页");
        }

        private void btnprepage_Click(object sender, EventArgs e)
        {
            this.pagebtnclass("前页");
        }

        /// <summary>
        /// Rebuilds wh from scratch on each search, then reloads from the first page.
        /// </summary>
        private void btnsele_Click(object sender, EventArgs e)
        {
            this.wh = "";
            if ((this.txtsele.Text.Trim().ToString() != "楼座/单元/房间") && (this.txtsele.Text.Trim().ToString() != ""))
            {
                // Doubles single quotes so the typed key stays inside its SQL string literal. The
                // key must equal the building, unit or room name exactly.
                string key = this.txtsele.Text.Trim().ToString().Replace("'", "''");
                this.wh = this.wh + " and (楼座 = '" + key + "' or 单元 = '" + key + "' or 房间 = '" + key + "')";
            }
            // SelectedValue "0" is the placeholder row inserted by the bind methods. The filter
            // compares the combo's display text with the aliased column.
            if ((this.CmbCharge.SelectedIndex != -1) && (this.CmbCharge.SelectedValue.ToString() != "0"))
            {
                this.wh = this.wh + " and 收费项目='" + this.CmbCharge.Text.ToString().Replace("'", "''") + "'";
            }
            if ((this.CmbMonth.SelectedIndex != -1) && (this.CmbMonth.SelectedValue.ToString() != "0"))
            {
                this.wh = this.wh + " and 账务月份='" + this.CmbMonth.Text.ToString().Replace("'", "''") + "'";
            }
            if ((this.CmbJieZhuan.SelectedIndex != -1) && (this.CmbJieZhuan.SelectedValue.ToString() != "0"))
            {
                this.wh = this.wh + " and 结转单据='" + this.CmbJieZhuan.Text.ToString().Replace("'", "''") + "'";
            }
            this.pagebtnclass("首页");
        }

        /// <summary>
        /// Turns on export only when the permission set Main.HP holds "&lt;form
        /// Name&gt;-btnexport". It never disables the button.
        /// </summary>
        private void CheckRole()
        {
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnexport"))
            {
                this.btnexport.Enabled = true;
            }
        }

        private void 查看ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnclose_Click(null, null);
        }

        /// <summary>
        /// A right-click on a data row (RowIndex ≥ 0) selects only that row, records its id and
        /// opens the context menu at the pointer. The current cell is set only for a real column;
        /// the row header has ColumnIndex -1.
        /// </summary>
        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && (e.RowIndex >= 0))
            {
                this.dtgv.ClearSelection();
                this.dtgv.Rows[e.RowIndex].Selected = true;
                if (e.ColumnIndex >= 0)
                {
                    this.dtgv.CurrentCell = this.dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                }
                this.EditID = this.dtgv.SelectedRows[0].Cells[0].Value.ToString();
                this.contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        private void dtgv_Click(object sender, EventArgs e)
        {
            // The row id comes from hidden column 0 of the first selected row.
            if ((this.dtgv.SelectedRows != null) && (this.dtgv.SelectedRows.Count > 0))
            {
                this.EditID = this.dtgv.SelectedRows[0].Cells[0].Value.ToString();
            }
        }

        /// <summary>
        /// Runs after every rebind, so after a page change no stale row id or selection is left.
        /// </summary>
        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.EditID = "";
            this.dtgv.ClearSelection();
        }

        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Paints a 1-based row number in each row header (RowIndex 0 shows "1"), 10 px right and 5
        /// px down from the row's corner. The font comes from the row style, or from the grid when
        /// that style has none.
        /// </summary>
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                SolidBrush brush = new SolidBrush(this.dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int rowIndex = 0;
                rowIndex = e.RowIndex + 1;
                string s = rowIndex.ToString();
                e.Graphics.DrawString(s, e.InheritedRowStyle.Font ?? ((Control)sender).Font, brush, (float)(e.RowBounds.Location.X + 10), (float)(e.RowBounds.Location.Y + 5));
            }
            catch (Exception exception)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + exception.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void getrowcount()
        {
            // Counts with the same filter as the page query, so the totals match what is paged.
            this.sqlstr = "select Count(*) from " + this.tablename + " where 1=1" + this.wh;
            DataTable datatable = SQLHelper.GetDatatable(this.sqlstr);
            this.RowCount = Convert.ToInt32(datatable.Rows[0].ItemArray[0].ToString());
            // Example: 60 rows at 25 per page gives ceiling(2.4) = 3 pages. 0 rows gives 0 pages.
            this.PageCount = Convert.ToInt32(Math.Ceiling((decimal)(Convert.ToDecimal(datatable.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(this.PageRowNum))));
            // Caps the page box at the page count. With 0 pages the cap is 0, and NumericUpDown
            // then clamps its value to 0.
            this.ndpageCurrent.Maximum = this.PageCount;
            this.lblpagetitle.Text = "共 " + this.RowCount.ToString() + " 条数据，每页 " + this.PageRowNum.ToString() + " 条，共 " + this.PageCount.ToString() + " 页";
        }

        /// <summary>
        /// Builds and runs the query for one paging command: "首页" first, "前页" previous, "后页" next,
        /// "尾页" last. Other pages are cut with nested TOP queries. Take the top PageRowNum ×
        /// PageCurrent rows newest-first, reverse them, keep the top PageRowNum, then restore
        /// newest-first order.
        /// </summary>
        public void pagebtnclass(string btnname)
        {
            if (btnname == "首页")
            {
                // When the page box is 0 (no rows), PageCurrent is left unchanged. The query still
                // only takes the top 25 rows.
                if (this.ndpageCurrent.Value != 0M)
                {
                    this.PageCurrent = 1;
                    this.ndpageCurrent.Value = this.PageCurrent;
                }
                this.sqlstr = "select top " + this.PageRowNum.ToString() + " * from " + this.tablename + " where 1 = 1 " + this.wh + "order by " + this.sortfield;
            }
            else if (btnname == "前页")
            {
                this.PageCurrent--;
                this.ndpageCurrent.Value = this.PageCurrent;
                // Example: moving back to page 2 takes the top 50 rows, reverses them, keeps 25
                // (rows 26–50) and sorts them back.
                this.sqlstr = string.Concat(new object[] { "select * from (select top ", this.PageRowNum.ToString(), " * from (select top ", Convert.ToString((int)(this.PageRowNum * this.PageCurrent)), " * from ", this.tablename, " where 1=1 ", this.wh, "order by ", this.sortfield, ") as A order by ", this.sortingpage, ") as B order by ", this.sortfield });
            }
            else if (btnname == "后页")
            {
                this.PageCurrent++;
                this.ndpageCurrent.Value = this.PageCurrent;
                if (this.PageCurrent == this.PageCount)
                {
                    // The last page may be short. With RowCount 60 and page 3, 60 − 2 × 25 = 10
                    // rows are kept from the full list.
                    this.sqlstr = string.Concat(new object[] { "select * from (select top ", Convert.ToString((int)(this.RowCount - ((this.PageCurrent - 1) * this.PageRowNum))), " * from (select top ", this.RowCount.ToString(), " * from ", this.tablename, " where 1=1 ", this.wh, "order by ", this.sortfield, ") as A order by ", this.sortingpage, ") as B order by ", this.sortfield });
                }
                else
                {
                    this.sqlstr = string.Concat(new object[] { "select * from (select top ", this.PageRowNum.ToString(), " * from (select top ", Convert.ToString((int)(this.PageRowNum * this.PageCurrent)), " * from ", this.tablename, " where 1=1 ", this.wh, "order by ", this.sortfield, ") as A order by ", this.sortingpage, ") as B order by ", this.sortfield });
                }
            }
            else if (btnname == "尾页")
            {
                this.PageCurrent = this.PageCount;
                this.ndpageCurrent.Value = this.PageCurrent;
                // Uses RowCount and PageCount left by the previous getrowcount, so the counts must
                // be current before this branch runs.
                this.sqlstr = string.Concat(new object[] { "select * from (select top ", Convert.ToString((int)(this.RowCount - ((this.PageCurrent - 1) * this.PageRowNum))), " * from (select top ", this.RowCount.ToString(), " * from ", this.tablename, " where 1=1 ", this.wh, "order by ", this.sortfield, ") as A order by ", this.sortingpage, ") as B order by ", this.sortfield });
            }
            DataTable datatable = SQLHelper.GetDatatable(this.sqlstr);
            this.dtgv.DataSource = datatable;
            this.dtgv.AllowUserToAddRows = false;
            // Hides the detail id column, which the handlers still read through Cells[0].
            this.dtgv.Columns[0].Visible = false;
            // Recount after the bind, so the label, the page-box maximum and the buttons reflect
            // the current filter.
            this.getrowcount();
            this.setpagebtn();
        }

        /// <summary>
        /// Recounts first so that btnjump_Click, which reads PageCount, reloads the page in the box
        /// against fresh totals.
        /// </summary>
        public void Refresh_Method()
        {
            this.getrowcount();
            this.btnjump_Click(null, null);
        }

        /// <summary>
        /// With 0 or 1 pages, every paging button is off. On the last page only first and previous
        /// stay on. On page 1 (or 0) only next and last stay on. Any other page enables all four.
        /// </summary>
        private void setpagebtn()
        {
            if ((this.PageCount == 1) || (this.PageCount == 0))
            {
                this.btnfirstpage.Enabled = false;
                this.btnprepage.Enabled = false;
                this.btnnextpage.Enabled = false;
                this.btnlastpage.Enabled = false;
            }
            else if (this.PageCurrent == this.PageCount)
            {
                this.btnfirstpage.Enabled = true;
                this.btnprepage.Enabled = true;
                this.btnnextpage.Enabled = false;
                this.btnlastpage.Enabled = false;
            }
            else if ((this.PageCurrent == 1) || (this.PageCurrent == 0))
            {
                this.btnfirstpage.Enabled = false;
                this.btnprepage.Enabled = false;
                this.btnnextpage.Enabled = true;
                this.btnlastpage.Enabled = true;
            }
            else
            {
                this.btnfirstpage.Enabled = true;
                this.btnprepage.Enabled = true;
                this.btnnextpage.Enabled = true;
                this.btnlastpage.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the grey placeholder. txtsele_Enter clears it, and btnsele_Click ignores it as a
        /// search key.
        /// </summary>
        private void SetDefaultText()
        {
            this.txtsele.Text = "楼座/单元/房间";
            this.txtsele.ForeColor = Color.Gray;
        }

        private void txtsele_Enter(object sender, EventArgs e)
        {
            if (this.txtsele.Text == "楼座/单元/房间")
            {
                this.txtsele.Text = "";
                this.txtsele.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Restores the placeholder only when the box is left empty, so typed text is kept.
        /// </summary>
        private void txtsele_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtsele.Text))
            {
                this.SetDefaultText();
            }
        }

        /// <summary>
        /// The combos are bound before the first page load, and later searches read their
        /// selections.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("结转明细查询", "查看");
            this.CheckRole();
            this.SetDefaultText();
            this.bindCmbCharge();
            this.bindCmbJieZhuanBill();
            this.bindCmbMonth();
            this.pagebtnclass("首页");
        }

        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh_Method();
        }
    }
}
