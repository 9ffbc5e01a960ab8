/*
 * Shows the current community's borrow bills in a paged, filterable grid and hands the chosen
 * bill's ID back to the owning form. A query filter (wh) is built from the keyword box and the
 * status combo. pagebtnclass then turns that filter plus the current page into a nested TOP query,
 * binds the result, and calls getrowcount and setpagebtn to refresh the totals and the enabled
 * state of the paging buttons. Clicking or right-clicking a row stores its hidden ID in EditID.
 * Every rebind clears EditID, so the user must pick a row again after each page change.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class StockBorrowBillSelect : Form
    {
        //定义默认名
        private const string DEFAULT_TEXT = "";
        /// <summary>
        /// Borrow_Bill_ID of the picked row, read from the hidden first grid column; an empty value
        /// means nothing is picked, and the choose button then refuses to act.
        /// </summary>
        private string EditID = "";
        //初始化全局变量
        private int PageRowNum = 25;//设置每页显示的行数
        private int RowCount = 0;//记录总行数
        private int PageCount = 0;//记录总页数
        private int PageCurrent = 1;//记录当前页数
        private string sqlstr = "";
        /// <summary>
        /// Derived table that every query reads from; it is limited to Main.CommunityID, and its
        /// Chinese column aliases are the names the wh filter refers to. The TOP 999999 is there
        /// because SQL Server rejects ORDER BY inside a derived table unless TOP is present.
        /// </summary>
        private string tablename = @"(select top 999999 Borrow_Bill_ID,SR.Stock_ReturnStatus_Name '借用状态',Borrow_Bill_Code '借用单号',Borrow_Bill_Date '业务日期',SS.Stock_Name '发货仓库',Borrow_Bill_User '借用人',Borrow_Bill_Tel '联系电话',Borrow_Bill_Address '联系地址',BS.Approval_Status_Name '审核状态',Borrow_Bill_Mark '摘要说明',BB.UserName '制单人' from Stock_Borrow_Bill BB,Stock_Stock SS,Sys_Approval_Status BS,Sys_Stock_ReturnStatus SR where BB.Stock_ID=SS.Stock_ID and BB.Approval_Status_ID=BS.Approval_Status_ID and BB.Stock_ReturnStatus_ID=SR.Stock_ReturnStatus_ID and BB.Community_ID=" + Main.CommunityID+" order by Borrow_Bill_ID Desc) as TableA";
        /// <summary>
        /// Newest-first order used for the displayed rows; sortingpage is its reverse and is used
        /// to take the tail of a larger TOP set.
        /// </summary>
        private string sortfield = "Borrow_Bill_ID Desc";
        private string sortingpage = "Borrow_Bill_ID Asc";
        private string wh = "";

        public StockBorrowBillSelect()
        {
            InitializeComponent();
            // 设置dgv的外观
            PropertyMS.DAL.GvStyle.SetGridViewType(dtgv);
        }

        #region 方法
        /// <summary>
        /// 刷新外部窗口
        /// </summary>
        public void Refresh_Method()
        {
            // Counting runs first so that PageCount is current before btnjump_Click compares the
            // requested page with it.
            getrowcount();
            btnjump_Click(null, null);
        }
        /// <summary>
        /// 窗体的初始化
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            this.SetDefaultText();
            // The combo must be bound before SelectedValue is set, or there is no item with value
            // 2 to select; btnsele_Click then runs the first query with that status filter
            // applied.
            BindCmbReturnStatus();
            CmbReturnStatus.SelectedValue = 2;
            btnsele_Click(null, null);
        }
        //设置默认文本
        private void SetDefaultText()
        {
            txtsele.Text = DEFAULT_TEXT;
            txtsele.ForeColor = Color.Gray;
        }
        //写单据号
        private void txtsele_Enter(object sender, EventArgs e)
        {
            if (txtsele.Text == "")
            {
                txtsele.Text = "";
                txtsele.ForeColor = Color.Black;
            }
        }
        //离开
        private void txtsele_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtsele.Text)) this.SetDefaultText();
        }
        //借用状态
        private void BindCmbReturnStatus()
        {
            string sqlstr = "select Stock_ReturnStatus_ID,Stock_ReturnStatus_Name from Sys_Stock_ReturnStatus order by Stock_ReturnStatus_ID ASC";
            DataTable dtTemp = SQLHelper.GetDatatable(sqlstr);
            // Adds a placeholder row with ID 0 at index 0; btnsele_Click treats index 0 as "no
            // status filter".
            DataRow NewRow = dtTemp.NewRow();
            NewRow["Stock_ReturnStatus_ID"] = "0";
            NewRow["Stock_ReturnStatus_Name"] = "选择借用状态";
            dtTemp.Rows.InsertAt(NewRow, 0);
            this.CmbReturnStatus.DataSource = dtTemp;
            //绑定需要显示的值
            this.CmbReturnStatus.DisplayMember = "Stock_ReturnStatus_Name";//绑定的是数据表的列名
            this.CmbReturnStatus.ValueMember = "Stock_ReturnStatus_ID";//对应上面绑定的配置名字的值
        }
        //选择单据
        private void btndelete_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("选择借用单", "选择");
            if (EditID != "")
            {
                StockReturnManageAddEdit OwnerForm;
                // The owner is cast directly to StockReturnManageAddEdit, so this form must be
                // shown with such a form as its Owner or the cast throws.
                OwnerForm = (StockReturnManageAddEdit)this.Owner;
                OwnerForm.BorrowBillID = EditID;
                OwnerForm.Refresh_Method();//刷新外部窗体
                this.Close();
            }
            else
            {
                MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //关闭窗体
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("选择借用单", "关闭");
            this.Close();
        }
        //根据条件查询
        private void btnsele_Click(object sender, EventArgs e)
        {
            wh = "";
            if (txtsele.Text.Trim().ToString() != DEFAULT_TEXT && txtsele.Text.Trim().ToString() != "")
            {
                // Single quotes are doubled because the keyword is concatenated into a SQL string
                // literal.
                string keyword = txtsele.Text.Trim().Replace("'", "''");
                // The filter uses the aliased column names because it is applied outside the
                // derived table TableA.
                wh = " and (借用单号 like '%" + keyword + "%' or 发货仓库 like '%" + keyword + "%' or 借用人 like '%" + keyword + "%' or 联系电话 like '%" + keyword + "%' or 联系地址 like '%" + keyword + "%' or 摘要说明 like '%" + keyword + "%')";
            }
            if (CmbReturnStatus.SelectedIndex.ToString() != "0")
            {
                // Matches on the status display text against the 借用状态 alias rather than on the ID.
                wh += " and 借用状态 = '" + CmbReturnStatus.Text.ToString().Replace("'", "''") + "'";
            }
            // The first-page query does not depend on RowCount, so it is correct even though the
            // count for the new filter is only refreshed afterwards, inside pagebtnclass.
            pagebtnclass("首页");
        }
        //双击dgv行时
        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            btndelete_Click(null, null);
        }
        //单击dgv行时
        private void dtgv_Click(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                // Cell 0 is the hidden Borrow_Bill_ID column.
                EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
            }
        }
        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnfirstpage_Click(object sender, EventArgs e)//点击首页按钮
        {
            pagebtnclass("首页");
        }
        private void btnprepage_Click(object sender, EventArgs e)//点击前页按钮
        {
            pagebtnclass("前页");
        }
        private void btnnextpage_Click(object sender, EventArgs e)//点击后页按钮
        {
            pagebtnclass("后页");
        }
        private void btnlastpage_Click(object sender, EventArgs e)//点击尾页按钮
        {
            pagebtnclass("尾页");
        }
        /// <summary>
        /// 确认跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnjump_Click(object sender, EventArgs e)
        {
            PageCurrent = Convert.ToInt32(ndpageCurrent.Value);
            // Any page at or beyond PageCount goes to the last page, and 0 goes to the first. Any
            // other page is decremented and then routed through "后页", which increments it again.
            // Example: input 2 with PageCount 4 gives PageCurrent 1, then "后页" makes it 2 and
            // fetches rows 26–50. Because btnjump is the form's AcceptButton, pressing Enter
            // triggers this.
            if (PageCurrent >= PageCount)
            {
                pagebtnclass("尾页");
            }
            else if (PageCurrent == 0)
            {
                pagebtnclass("首页");
            }
            else
            {
                PageCurrent = PageCurrent - 1;
                pagebtnclass("后页");
            }
        }
        /// <summary>
        /// 获取总行数
        /// </summary>
        private void getrowcount()
        {
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(dt.Rows[0].ItemArray[0].ToString());
            // Pages are rounded up, e.g. 60 rows at 25 per page gives 2.4, which becomes 3 pages;
            // 0 rows gives 0 pages.
            PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(dt.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum)));
            // Lowering Maximum also lowers the spinner's Value, so with 0 pages Value becomes 0.
            this.ndpageCurrent.Maximum = PageCount;//设置总页数
            this.lblpagetitle.Text = "共 "+RowCount.ToString()+" 条数据，每页 "+PageRowNum.ToString()+" 条，共 "+PageCount.ToString()+" 页";
        }
        /// <summary>
        /// 分页通用方法
        /// </summary>
        /// <param name="btnname"></param>
        public void pagebtnclass(string btnname)//将四个分页按钮写为一个方法，以减少程序代码量
        {

            if (btnname == "首页")
            {
                // When there are no pages, Maximum and Value are 0, and assigning 1 would exceed
                // Maximum and throw; the guard skips that assignment.
                if (this.ndpageCurrent.Value != 0)
                {
                    this.PageCurrent = 1;
                    this.ndpageCurrent.Value = PageCurrent;
                }
                // 根据页码和每页显示的行数，构建分页查询的SQL语句
                this.sqlstr = "select top " + PageRowNum.ToString() + " * from " + this.tablename + " where 1 = 1 " + wh + "order by " + this.sortfield;
            }
            else if (btnname == "前页")
            {
                this.PageCurrent = this.PageCurrent - 1;
                this.ndpageCurrent.Value = PageCurrent;
                // Paging by nested TOP: take the first N×page rows newest-first, then take the
                // last N of them by reversing the order, then restore newest-first. Example: page
                // 3 at 25 rows takes the top 75, then the oldest 25 of those, which are rows
                // 51–75.
                this.sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + this.tablename + " where 1=1 " + wh + "order by " + this.sortfield + ") as A order by " + this.sortingpage + ") as B order by " + this.sortfield;
            }
            else if (btnname == "后页")
            {
                this.PageCurrent = this.PageCurrent + 1;
                this.ndpageCurrent.Value = PageCurrent;
                // The last page may be short, so it takes only the remainder. Example: with 60
                // rows and 3 pages, 60 − 2×25 = 10 rows.
                if (this.PageCurrent == this.PageCount)
                {
                    this.sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() + " * from " + this.tablename + " where 1=1 " + wh + "order by " + this.sortfield + ") as A order by " + this.sortingpage + ") as B order by " + this.sortfield;
                }
                else
                {
                    this.sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + this.tablename + " where 1=1 " + wh + "order by " + this.sortfield + ") as A order by " + this.sortingpage + ") as B order by " + this.sortfield;
                }
            }
            else if (btnname == "尾页")
            {
                // RowCount and PageCount come from the previous getrowcount call, since the count
                // for this call runs only after the query.
                this.PageCurrent = PageCount;
                this.ndpageCurrent.Value = PageCurrent;
                this.sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() + " * from " + this.tablename + " where 1=1 " + wh + "order by " + this.sortfield + ") as A order by " + this.sortingpage + ") as B order by " + this.sortfield;
            }
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            this.dtgv.DataSource = dt;
            this.dtgv.AllowUserToAddRows = false;
            // Hides Borrow_Bill_ID; it still serves as the row's key through Cells[0].
            this.dtgv.Columns[0].Visible = false;
            // Recounting after each bind keeps the label, the spinner maximum and the button
            // states in step with the filter that wh currently holds.
            getrowcount();
            setpagebtn();
        }

        //添加行号
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                //注意：e.RowIndex代表是当前行的索引，而行号一般都是从1开始，所以e.RowIndex需要加1，才是行号；
                SolidBrush v_SolidBrush = new SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int rowid = 0;
                // 显示行号：由于是从0开始，需要加1         10:表示相对于理论值X开始偏移量；5：表示相对于Y轴的偏移量，正数是向下偏移，负数是向上偏移
                rowid = e.RowIndex + 1;
                string rownum = rowid.ToString();
                e.Graphics.DrawString(rownum, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ee)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ee.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //设置分页按钮
        private void setpagebtn()
        {
            // The checks run in order: zero or one page disables every button; then the last page
            // disables next and last; then the first page disables first and previous.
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

        //关闭窗体
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnclose_Click(null, null);
        }

        // 当用户右键选中单元格时，自动选中该单元格所在的行，再弹出菜单
        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    dtgv.ClearSelection();
                    dtgv.Rows[e.RowIndex].Selected = true;
                    if (e.ColumnIndex >= 0)
                        dtgv.CurrentCell = dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // Right-clicking also picks the row, so EditID matches the row the menu was
                    // opened on.
                    EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }

        //刷新
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh_Method();
        }

        //绑定数据后不选中行
        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every rebind; it clears both the pick and the grid's default first-row
            // selection, so choosing requires an explicit click.
            EditID = "";
            dtgv.ClearSelection();
        }
        #endregion
    }
}
