/*
 * Lists other income and expense records for the current community in a paged, read-only grid, and
 * lets the user search, add, edit, view and delete them. Each grid query is built from three
 * parts: the fixed derived table in tablename, the filter fragment wh that the search button
 * builds, and the nested TOP query that pagebtnclass picks for the requested page. Paging state is
 * shared by pagebtnclass, getrowcount, btnjump_Click and setpagebtn: the row count, the page count
 * and the current page, which the spinner ndpageCurrent mirrors. EditID holds the ID of the last
 * clicked or right-clicked row. Every rebind clears it, so editing needs a fresh selection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public partial class OtherRecordManage : Form
    {
        /// <summary>
        /// Placeholder shown in grey in the search box. btnsele_Click treats this exact text as an
        /// empty search.
        /// </summary>
        const string DEFAULT_TEXT = "收支名称";
        private GroupBox groupBox1;
        private Button btndelete;
        private Button btnadd;
        private Button btnclose;
        private TextBox txtsele;
        private Button btnsele;
        private GroupBox groupBox2;
        private Label lblpagetitle;
        private Button btnlastpage;
        private Button btnnextpage;
        private Button btnfirstpage;
        private Button btnprepage;
        private DataGridView dtgv;
        private NumericUpDown ndpageCurrent;
        private Button btnjump;
        private Button btnedit;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 新增ToolStripMenuItem;
        private ToolStripMenuItem 修改ToolStripMenuItem;
        private ToolStripMenuItem 删除ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 关闭ToolStripMenuItem;
        private ToolStripMenuItem 刷新ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ComboBox cmbBillType;
        private ComboBox cmbBillStatus;
        private ToolStripMenuItem 查看ToolStripMenuItem;

        public OtherRecordManage()
        {
            InitializeComponent();
            PropertyMS.DAL.GvStyle.SetGridViewType(this.dtgv);
        }

        /// <summary>
        /// Recounts rows before jumping, so the page in the spinner is rebuilt against current
        /// totals. After a delete the page count may shrink, and btnjump_Click then falls back to
        /// the new last page.
        /// </summary>
        public void Refresh_Method()
        {
            getrowcount();
            btnjump_Click(null, null);
        }

        /// <summary>
        /// Bindings and the placeholder are set up before the first page is loaded. The first load
        /// uses an empty filter because wh starts as an empty string.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("其他收支", "查看");
            CheckRole();
            bindcmbStatus();
            bindcmbType();
            SetDefaultText();
            pagebtnclass("首页");
        }

        /// <summary>
        /// Add, edit and delete start disabled in the designer. Each is enabled, together with its
        /// context-menu twin, only when Main.HP contains a value of the form "&lt;form
        /// name&gt;-&lt;button name&gt;", for example "OtherRecordManage-btnadd".
        /// </summary>
        private void CheckRole()
        {
            if (Main.HP.ContainsValue(this.Name.ToString() + "-" + "btnadd"))
            {
                btnadd.Enabled = true;
                this.新增ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-" + "btnedit"))
            {
                btnedit.Enabled = true;
                this.修改ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-" + "btndelete"))
            {
                btndelete.Enabled = true;
                this.删除ToolStripMenuItem.Enabled = true;
            }
        }

        private void SetDefaultText()
        {
            txtsele.Text = DEFAULT_TEXT;
            txtsele.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Clears the placeholder on focus, but only when it is still showing, so text the user
        /// typed is kept.
        /// </summary>
        private void txtsele_Enter(object sender, EventArgs e)
        {
            if (txtsele.Text == DEFAULT_TEXT)
            {
                txtsele.Text = "";
                txtsele.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Restores the grey placeholder when the box is left empty.
        /// </summary>
        private void txtsele_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtsele.Text))
                SetDefaultText();
        }

        /// <summary>
        /// Prepends a row with ID "0" to the status list. Index 0 then means "no status filter" in
        /// btnsele_Click. This combo is hidden in the designer.
        /// </summary>
        private void bindcmbStatus()
        {
            string strSql = "select Other_Bill_Status_ID,Other_Bill_Status_Name from Sys_Other_Bill_Status";
            strSql += " order by Other_Bill_Status_ID Asc";
            DataTable dt = PropertyMS.DAL.SQLHelper.GetDatatable(strSql);
            DataRow dr = dt.NewRow();
            dr["Other_Bill_Status_ID"] = "0";
            dr["Other_Bill_Status_Name"] = "选择单据状态";
            dt.Rows.InsertAt(dr, 0);
            this.cmbBillStatus.DataSource = dt;
            this.cmbBillStatus.DisplayMember = "Other_Bill_Status_Name";
            this.cmbBillStatus.ValueMember = "Other_Bill_Status_ID";
        }

        /// <summary>
        /// Same pattern as bindcmbStatus: the ID "0" row at index 0 stands for "any type".
        /// </summary>
        private void bindcmbType()
        {
            string strSql = "select Other_Bill_Type_ID,Other_Bill_Type_Name from Sys_Other_Bill_Type";
            strSql += " order by Other_Bill_Type_ID Asc";
            DataTable dt = PropertyMS.DAL.SQLHelper.GetDatatable(strSql);
            DataRow dr = dt.NewRow();
            dr["Other_Bill_Type_ID"] = "0";
            dr["Other_Bill_Type_Name"] = "选择单据类型";
            dt.Rows.InsertAt(dr, 0);
            this.cmbBillType.DataSource = dt;
            this.cmbBillType.DisplayMember = "Other_Bill_Type_Name";
            this.cmbBillType.ValueMember = "Other_Bill_Type_ID";
        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("其他收支", "记账");
            openwindow("新增");
        }

        private void btnedit_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("其他收支", "修改");
            openwindow("修改");
        }

        /// <summary>
        /// Deletes every selected row by its hidden ID in cell 0. The SQL condition
        /// Usual_Other_Print=0 skips records that have been printed, which is why the closing
        /// message says printed bills remain. Refresh_Method then recounts and reloads the current
        /// page.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("其他收支", "删除");
            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要删除的记录后再进行删除操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                DialogResult dr = MessageBox.Show("删除后不可恢复，确定要删除选中的信息吗？", "提示", MessageBoxButtons.OKCancel);
                if (dr == DialogResult.OK)
                {
                    for (int i = 0; i < dtgv.SelectedRows.Count; i++)
                    {
                        if (dtgv.SelectedRows[i].Selected == true)
                        {
                            PropertyMS.DAL.SQLHelper.Getcmd("delete from U_Basic_Other_Record where Usual_Other_Print=0 and Usual_Other_ID=" + dtgv.SelectedRows[i].Cells[0].Value);
                        }
                    }
                    MessageBox.Show("删除完成！已打印过的单据没有删除！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Refresh_Method();
                }
                else
                {
                    MessageBox.Show("删除操作已取消", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("其他收支", "关闭");
            this.Close();
        }

        //查询
        private void btnsele_Click(object sender, EventArgs e)
        {
            // Rebuilds wh from scratch on every search. Each part starts with " and", so it can be
            // appended after "where 1=1". Single quotes are doubled before the values are embedded
            // in LIKE patterns. The filters match the Chinese column aliases of the derived table
            // in tablename, and status and type are matched by their display text. After a new
            // search the grid always returns to the first page.
            wh = "";
            if (txtsele.Text.Trim().ToString() != DEFAULT_TEXT && txtsele.Text.Trim().ToString() != "")
            {
                wh = " and (名称 like '%" + txtsele.Text.Trim().ToString().Replace("'", "''") + "%')";
            }
            if (cmbBillStatus.SelectedIndex.ToString()!="0")
            {
                wh += " and (单据状态 like '%" + cmbBillStatus.Text.ToString().Replace("'", "''") + "%')";
            }
            if (cmbBillType.SelectedIndex.ToString() != "0")
            {
                wh += " and (收支类型 like '%" + cmbBillType.Text.ToString().Replace("'", "''") + "%')";
            }
            pagebtnclass("首页");
        }

        //双击查看单据
        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            // Opens the bill view only when exactly one row is selected. The ID comes from hidden
            // column 0.
            if (this.dtgv.SelectedRows != null && this.dtgv.SelectedRows.Count == 1)
            {
                ShowBill(dtgv.SelectedRows[0].Cells[0].Value.ToString());
            }
            else
            {
                MessageBox.Show("请选中一条单据后，再进行操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //记录选中行的值
        private void dtgv_Click(object sender, EventArgs e)
        {
            // Stores the clicked row's ID for openwindow. dtgv_DataBindingComplete resets it to
            // empty on every reload.
            if (this.dtgv.SelectedRows != null && this.dtgv.SelectedRows.Count > 0)
            {
                this.EditID = this.dtgv.SelectedRows[0].Cells[0].Value.ToString();
            }
        }

        //打开新增/编辑页面
        string EditID = "";
        /// <summary>
        /// In "新增" mode no ID is passed. Every other mode needs EditID set by a row click or
        /// right-click, and otherwise warns and returns without opening. The form is shown modally
        /// with this form as its owner.
        /// </summary>
        private void openwindow(string opentype)
        {
            OtherRecordManageAddEdit UT = new OtherRecordManageAddEdit();
            UT.Owner = this;
            UT.StartPosition = FormStartPosition.CenterScreen;
            if (opentype == "新增")
            {
                UT.Text = "新增";
                UT.FormType = "新增";
            }
            else
            {
                if (EditID != "")
                {
                    if (opentype == "查看")
                    {
                        UT.Text = "查看";
                        UT.FormType = "查看";
                    }
                    else
                    {
                        UT.Text = "修改";
                        UT.FormType = "修改";
                    }
                    UT.EditID = EditID;
                }
                else
                {
                    MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            UT.ShowDialog();
        }

        //查看单据信息
        private void ShowBill(string BillID)
        {
            // Opens the bill form modally for the given record ID.
            OtherBill SC = new OtherBill();
            SC.StartPosition = FormStartPosition.CenterScreen;
            SC.EditID = BillID;
            SC.ShowDialog();
        }

        private void btnfirstpage_Click(object sender, EventArgs e)
        {
            pagebtnclass("首页");
        }

        private void btnprepage_Click(object sender, EventArgs e)
        {
            pagebtnclass("前页");
        }

        private void btnnextpage_Click(object sender, EventArgs e)
        {
            pagebtnclass("后页");
        }

        private void btnlastpage_Click(object sender, EventArgs e)
        {
            pagebtnclass("尾页");
        }

        /// <summary>
        /// Runs when the user presses Enter on the form, because this tiny button is the form's
        /// AcceptButton. A value at or past PageCount goes to the last page, and 0 goes to the
        /// first. Any other value is lowered by one and then raised again by the "后页" branch.
        /// Example: with 25 rows per page and 5 pages, entering 3 sets PageCurrent to 2, and "后页"
        /// moves it to 3, which loads rows 51 to 75.
        /// </summary>
        private void btnjump_Click(object sender, EventArgs e)
        {
            this.PageCurrent = Convert.ToInt32(this.ndpageCurrent.Value);
            if (PageCurrent >= PageCount)
            {
                pagebtnclass("尾页");
            }
            else
            {
                if (PageCurrent == 0)
                {
                    pagebtnclass("首页");
                }
                else
                {
                    PageCurrent = PageCurrent - 1;
                    pagebtnclass("后页");
                }
            }
        }

        //获取总记录数
        private void getrowcount()
        {
            // Uses the same derived table and filter as the page query, so the totals match what
            // is shown. The page count is rounded up: 60 rows at 25 per page gives 2.4, which
            // becomes 3 pages, and 0 rows gives 0 pages. Capping the spinner at PageCount keeps
            // typed page numbers in range.
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;

            DataTable dt = PropertyMS.DAL.SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(dt.Rows[0].ItemArray[0].ToString());
            PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(dt.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum)));
            ndpageCurrent.Maximum = PageCount;
            this.lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }

        //定义查询页的数据加载
        private int PageRowNum=25;
        /// <summary>
        /// Shared paging state. RowCount and PageCount are refreshed by getrowcount after each
        /// load. PageCurrent is 1-based, and the first-page branch leaves it unchanged when the
        /// spinner is at 0.
        /// </summary>
        private int RowCount = 0;
        private int PageCount = 0;
        private int PageCurrent = 1;
        private string sqlstr = "";
        /// <summary>
        /// Derived table of records for Main.CommunityID joined to their payment method, status and
        /// type names. The community ID is read once, when the form is constructed. TOP 999999 is
        /// present because SQL Server allows ORDER BY inside a derived table only together with
        /// TOP. Column 0 is the record ID, which is hidden in the grid.
        /// </summary>
        string tablename = "(select top 999999 Usual_Other_ID,T.Other_Bill_Type_Name as '收支类型', CONVERT(varchar(100), Usual_Other_BillDate, 111) as '业务日期',Usual_Other_Name as '名称',CONVERT(varchar(100), Usual_Other_SDate, 111)+'-'+CONVERT(varchar(100), Usual_Other_EDate, 111) as '费用周期',M.ReceiveMoney_Name as '收支方式',Usual_Other_Amount as '金额',O.Other_Bill_Status_Name as '单据状态',Usual_Other_Print as '打印次数',Usual_Other_Mark as '备注',Usual_Other_User as '操作员',Usual_Other_Date as '操作日期' from U_Basic_Other_Record R,E_Basic_ReceiveMoney M,Sys_Other_Bill_Status O,Sys_Other_Bill_Type T where R.ReceiveMoney_ID=M.ReceiveMoney_ID and R.Other_Bill_Status_ID=O.Other_Bill_Status_ID and R.Other_Bill_Type_ID=T.Other_Bill_Type_ID and R.Community_ID=" + Main.CommunityID + " order by Usual_Other_ID Desc) as TableA";
        /// <summary>
        /// Newest-first order used for display. The ascending order is used to take rows from the
        /// tail of the leading rows.
        /// </summary>
        string sortfield = "Usual_Other_ID Desc";
        string sortingpage = "Usual_Other_ID Asc";
        string wh = "";

        //定义查询页的翻页的btn并加入相应的处理方法
        public void pagebtnclass(string btnname)
        {
            // When the spinner is 0 (the maximum left at 0 by an empty count), assigning 1 would
            // fall outside its range, so the reset to 1 is skipped.
            if (btnname == "首页")
            {
                if (this.ndpageCurrent.Value != 0)
                {
                    PageCurrent = 1;
                    this.ndpageCurrent.Value = PageCurrent;
                }
                sqlstr = "select top " + PageRowNum.ToString() + " * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;
            }
            else if (btnname == "前页")
            {
                PageCurrent = PageCurrent - 1;
                this.ndpageCurrent.Value = PageCurrent;
                // Takes the first PageRowNum*PageCurrent rows newest-first, keeps the last
                // PageRowNum of them by reversing the order, and then restores the newest-first
                // order. Example: page 2 at 25 per page takes the top 50 and keeps rows 26 to 50.
                sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            else if (btnname == "后页")
            {
                PageCurrent = PageCurrent + 1;
                this.ndpageCurrent.Value = PageCurrent;
                // On the last page the slice size is whatever remains. With 60 rows, 25 per page
                // and page 3, that is 60 - 2*25 = 10 rows, namely rows 51 to 60. The counts used
                // here come from the previous getrowcount call.
                if (PageCurrent == PageCount)
                {
                    sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
                else
                {
                    sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
            }
            else if (btnname == "尾页")
            {
                PageCurrent = PageCount;
                this.ndpageCurrent.Value = PageCurrent;
                sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }

            // Replacing DataSource regenerates the columns, so the ID column is hidden again after
            // every load. getrowcount then updates the totals, the spinner maximum and the label
            // before setpagebtn reads them.
            DataTable dt = PropertyMS.DAL.SQLHelper.GetDatatable(sqlstr);
            this.dtgv.DataSource = dt;
            this.dtgv.AllowUserToAddRows = false;
            this.dtgv.Columns[0].Visible = false;
            getrowcount();
            setpagebtn();
        }

        /// <summary>
        /// Draws a 1-based row number in each row header, 10 pixels right and 5 pixels down from
        /// the row's top-left corner.
        /// </summary>
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                SolidBrush v_SolidBrush = new SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int strRowNumber = 0;
                strRowNumber = e.RowIndex + 1;
                string strRow = strRowNumber.ToString();
                e.Graphics.DrawString(strRow, e.InheritedRowStyle.Font ?? dtgv.Font, v_SolidBrush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception Ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + Ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The page count is checked first, so with 0 or 1 pages all four buttons are disabled,
        /// even though the current page equals the page count. The last page then disables next and
        /// last, and page 1 or 0 disables first and previous.
        /// </summary>
        private void setpagebtn()
        {
            if (PageCount == 1 || PageCount == 0)
            {
                this.btnfirstpage.Enabled = false;
                this.btnprepage.Enabled = false;
                this.btnnextpage.Enabled = false;
                this.btnlastpage.Enabled = false;
            }
            else if (PageCurrent == PageCount)
            {
                this.btnfirstpage.Enabled = true;
                this.btnprepage.Enabled = true;
                this.btnnextpage.Enabled = false;
                this.btnlastpage.Enabled = false;
            }
            else if (PageCurrent == 1 || PageCurrent == 0)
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

        //菜单的方法
        private void 新增ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnadd_Click(null, null);
        }

        private void 修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnedit_Click(null, null);
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btndelete_Click(null, null);
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnclose_Click(null, null);
        }

        /// <summary>
        /// A right-click on a data row (header row index -1 is skipped) makes that row the only
        /// selection. The click also records its ID in EditID, so the edit and delete menu items
        /// act on the row under the mouse.
        /// </summary>
        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)  //判断当前行是数据行，而不是标题行
                {
                    dtgv.ClearSelection();  //清除所有行已存在的选定状态
                    dtgv.Rows[e.RowIndex].Selected = true;  //将当前行设置为选中状态
                    if (e.ColumnIndex >= 0)
                        dtgv.CurrentCell = dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];  //将当前右击单元格设置为当前单元格
                    this.EditID = this.dtgv.SelectedRows[0].Cells[0].Value.ToString();
                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y); //在鼠标位置显示右键菜单
                }
            }
        }

        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh_Method();
        }

        private void 查看ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dtgv.SelectedRows != null && this.dtgv.SelectedRows.Count == 1)
            {
                ShowBill(dtgv.SelectedRows[0].Cells[0].Value.ToString());
            }
            else
            {
                MessageBox.Show("请选中一条单据后，再进行操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs after each rebind. It drops the selection and the stored ID, so a stale ID from the
        /// previous page cannot be edited.
        /// </summary>
        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.EditID = "";
            this.dtgv.ClearSelection();
        }

        private void cmbBillStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbBillStatus.SelectedIndex > -1){}
        }

        private void cmbBillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbBillType.SelectedIndex > -1) { }
        }
    }
}
