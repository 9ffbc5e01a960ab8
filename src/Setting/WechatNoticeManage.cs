/*
 * Lists the notice rows of the current community (Main.CommunityID) in a grid, 25 rows per page.
 * It can filter by title, delete the selected rows, and open WechatNoticeManageAddEdit to add or
 * view a notice. Paging runs on shared fields: getrowcount sets RowCount and PageCount,
 * pagebtnclass builds and binds the query for the requested page, and setpagebtn enables the page
 * buttons. EditID holds the Notice_ID of the row chosen by click, double-click or right-click.
 * Every data binding clears it, so a row must be picked again before opening it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class WechatNoticeManage : Form
    {
        public WechatNoticeManage()
        {
            InitializeComponent();
            // Runs after InitializeComponent because dtgv does not exist until then.
            GvStyle.SetGridViewType(dtgv);
        }

        #region 定义变量
        /// <summary>
        /// Notice_ID taken from hidden column 0 of the chosen row. An empty string means no row is
        /// chosen, which openwindow checks before it opens a notice.
        /// </summary>
        private string EditID = "";
        /// <summary>
        /// Placeholder shown in grey in txtsele. Search treats it like an empty box, so it never
        /// becomes a filter.
        /// </summary>
        private const string DEFAULT_TEXT = "公告标题";
        /// <summary>
        /// 刷新方法
        /// </summary>
        public void Refresh_Method()
        {
            // Counts first so PageCount is current. btnjump then re-reads the page number in
            // ndpageCurrent, which keeps the view on the same page, or moves it to the last page
            // if that page no longer exists.
            getrowcount();
            btnjump_Click(null, null);
        }
        #region 翻页变量定义
        private int PageRowNum = 25;//每页行数（页容量）
        private int RowCount = 0;//行数，即数据记录总数
        private int PageCount = 0;//页数（页总数）
        private int PageCurrent = 1;//当前页码
        string sqlstr = "";//查询语句
        /// <summary>
        /// TOP 999999 is needed because SQL Server rejects ORDER BY inside a derived table without
        /// TOP. The columns get aliases here, so the filter in wh must use the alias 公告标题. Column 0
        /// is Notice_ID.
        /// </summary>
        private string tablename = "(select top 999999 Notice_ID,Notice_Title '公告标题',Notice_ReadCount '阅读量',Notice_User as '操作人',Notice_Date as '操作日期' from Wechat_Notice where Community_ID=" + Main.CommunityID + " order by Notice_ID Desc) as TableA";//表查询语句
        /// <summary>
        /// Newest-first order for the pages. sortingpage is its reverse, which the nested page
        /// queries use to take the tail of the first N rows.
        /// </summary>
        private string sortfield = "Notice_ID Desc";//排序字段
        private string sortingpage = "Notice_ID Asc";
        /// <summary>
        /// Extra WHERE fragment set by btnsele_Click. It is appended after "where 1=1" in every
        /// count and page query.
        /// </summary>
        string wh = "";
        #endregion
        #endregion
        #region 加载数据
        /// <summary>
        /// Logs the view, applies permissions, shows the placeholder and then loads page one.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("小区公告", "查看");
            CheckRole();
            SetDefaultText();
            pagebtnclass("首页");
        }
        /// <summary>
        /// The designer leaves the add and delete controls disabled. Each is enabled, button and
        /// menu item together, only if Main.HP holds this form's Name plus the suffix.
        /// </summary>
        private void CheckRole()
        {
            if (Main.HP.ContainsValue(Name.ToString() + "-btnadd"))
            {
                btnaddcommunity.Enabled = true;
                新增ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(Name.ToString() + "-btndelete"))
            {
                btndelete.Enabled = true;
                删除ToolStripMenuItem.Enabled = true;
            }
        }
        /// <summary>
        /// 加载默认文本
        /// </summary>
        private void SetDefaultText()
        {
            txtsele.Text = DEFAULT_TEXT;
            txtsele.ForeColor = Color.Gray;
        }
        /// <summary>
        /// 文本框获得焦点时，清空默认文本
        /// </summary>
        private void txtsele_Enter(object sender, EventArgs e)
        {
            // Clears the text only while it is still the placeholder, so typed text survives a
            // refocus.
            if (txtsele.Text == DEFAULT_TEXT)
            {
                txtsele.Text = "";
                txtsele.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// 文本框失去焦点时，重设默认文本
        /// </summary>
        private void txtsele_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtsele.Text))
                SetDefaultText();
        }
        #endregion


        #region 按钮事件
        private void btnadd_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("小区公告","发布");
            openwindow("新增");
        }
        /// <summary>
        /// Deletes each selected row by the Notice_ID in its hidden column 0, one statement per
        /// row, then refreshes the count and the current page.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("小区公告", "删除");
            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要删除的记录后再进行删除操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
            }
            else
            {
                DialogResult dr = MessageBox.Show("删除后不可恢复，确定要删除选中的信息吗？", "提示", MessageBoxButtons.OKCancel);
                if (dr == DialogResult.OK)
                {
                    for (int k = 0; k < dtgv.SelectedRows.Count; k++)
                    {
                        if (dtgv.SelectedRows[k].Selected)
                        {
                            SQLHelper.Getcmd("delete from Wechat_Notice where Notice_ID=" + dtgv.SelectedRows[k].Cells[0].Value + "");
                        }
                    }
                    MessageBox.Show("删除成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Refresh_Method();
                }
            }
        }
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("小区公告", "关闭");
            Close();
        }
        private void btnsele_Click(object sender, EventArgs e)
        {
            wh = "";
            // A blank box or the placeholder leaves wh empty, which lists all rows. Quotes are
            // doubled, so typing O'Neil gives like '%O''Neil%'.
            if (txtsele.Text.Trim().ToString() != DEFAULT_TEXT && txtsele.Text.Trim().ToString() != "")
            {
                wh = " and 公告标题 like '%" + txtsele.Text.Trim().ToString().Replace("'", "''") + "%' ";
            }
            // Restarts at page one because the filtered set may have fewer pages.
            pagebtnclass("首页");
        }
        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                openwindow("查看");
            }
        }

        private void dtgv_Click(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
            }
        }
        /// <summary>
        /// "新增" opens without an EditID. Any other type needs EditID, or it warns and returns
        /// without opening. A type other than "查看" opens as "修改". The dialog is modal and owned by
        /// this form.
        /// </summary>
        private void openwindow(string opentype)
        {
            WechatNoticeManageAddEdit wechatnotice = new WechatNoticeManageAddEdit();
            wechatnotice.Owner = this;
            wechatnotice.StartPosition = FormStartPosition.CenterScreen;
            if (opentype == "新增")
            {
                wechatnotice.Text = "新增";
                wechatnotice.FormType = "新增";
            }
            else
            {
                if (EditID != "")
                {
                    if (opentype == "查看")
                    {
                        wechatnotice.Text = "查看";
                        wechatnotice.FormType = "查看";
                    }
                    else
                    {
                        wechatnotice.Text = "修改";
                        wechatnotice.FormType = "修改";
                    }
                    wechatnotice.EditID = EditID;
                }
                else
                {
                    MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            wechatnotice.ShowDialog();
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
        /// This 2×2 button is the form's AcceptButton, so pressing Enter in the page box runs it.
        /// For page n it sets PageCurrent to n−1 and lets "后页" add 1 back. With value 3 and
        /// PageCount 5, PageCurrent goes to 2, then 3, and the query reads top 25 of top 75. Values
        /// at or beyond PageCount load the last page, and 0 loads the first.
        /// </summary>
        private void btnjump_Click(object sender, EventArgs e)
        {
            PageCurrent = Convert.ToInt32(ndpageCurrent.Value);//跳转到第n页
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
        #endregion

        #region 分页自定义方法
        //获取数据记录总数
        private void getrowcount()
        {
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            // Count runs over the same filtered derived table that the pages use.
            RowCount = Convert.ToInt32(dt.Rows[0].ItemArray[0].ToString());
            // Rounds up so a partial page counts. 51 rows at 25 per page gives 3 pages, and 0 rows
            // gives 0 pages.
            PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(dt.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum)));
            // Bounds the page box. NumericUpDown refuses a Value outside Minimum..Maximum, so
            // later assignments depend on this value.
            ndpageCurrent.Maximum = PageCount;
            lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }
        /// <summary>
        /// 按下翻页按钮：传入参数相应功能的字符串
        /// </summary>
        /// <param name="btnname"></param>
        public void pagebtnclass(string btnname)
        {
            #region 构造查询语句段
            if (btnname == "首页")
            {
                // Resets to page 1 unless the box reads 0. That happens when the maximum was set
                // to 0 for an empty result.
                if (ndpageCurrent.Value != 0)
                {
                    PageCurrent = 1;
                    ndpageCurrent.Value = PageCurrent;
                }
                sqlstr = "select top " + PageRowNum.ToString() + " * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield + "";
            }
            else if (btnname == "前页")
            {
                // Takes the newest 25×PageCurrent rows, reverses them to take the last 25, then
                // restores newest-first order. For page 2 that gives rows 26–50.
                PageCurrent = PageCurrent - 1;
                ndpageCurrent.Value = PageCurrent;
                sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield + "";
            }
            else if (btnname == "后页")
            {
                PageCurrent = PageCurrent + 1;
                ndpageCurrent.Value = PageCurrent;
                // The last page holds only the remainder. With 51 rows, page 3 takes 51 − 2×25 = 1
                // row from the tail of all 51.
                if (PageCurrent == PageCount)
                {
                    sqlstr = "select * from (select top " + Convert.ToString(RowCount - ((PageCurrent - 1) * PageRowNum)) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield + "";
                }
                else
                {
                    sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield + "";
                }
            }
            else if (btnname == "尾页")
            {
                PageCurrent = PageCount;
                ndpageCurrent.Value = PageCurrent;
                // Same remainder query as reaching the last page through "后页".
                sqlstr = "select * from (select top " + Convert.ToString(RowCount - ((PageCurrent - 1) * PageRowNum)) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield + "";
            }
            #endregion

            #region 连接数据库绑定参数加载数据
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            dtgv.DataSource = dt;
            dtgv.AllowUserToAddRows = false;
            // Hides Notice_ID, but column 0 is still read for deletes and EditID.
            dtgv.Columns[0].Visible = false;
            // Re-counts after binding so the label, the box maximum and the button states reflect
            // the current data.
            getrowcount();
            setpagebtn();
            #endregion
        }
        #endregion

        #region 添加行号
        /// <summary>
        /// Draws the 1-based row number into the row header, offset 10 and 5 pixels from the row's
        /// corner.
        /// </summary>
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                SolidBrush b = new SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int num = 0;
                num = e.RowIndex + 1;
                string datenumber = num.ToString();
                e.Graphics.DrawString(datenumber, e.InheritedRowStyle.Font ?? ((Control)sender).Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 分页按钮不可用
        /// <summary>
        /// With 0 or 1 page all four page buttons are disabled. On the last page only first and
        /// previous are enabled, and on page 1 (or 0) only next and last.
        /// </summary>
        private void setpagebtn()
        {

            //如果只有1页或0页 	
            if (PageCount == 1 || PageCount == 0)
            {
                btnfirstpage.Enabled = false;
                btnprepage.Enabled = false;
                btnnextpage.Enabled = false;
                btnlastpage.Enabled = false;
            }
            else
            {
                //如果是最后一页
                if (PageCurrent == PageCount)
                {
                    btnfirstpage.Enabled = true;
                    btnprepage.Enabled = true;
                    btnnextpage.Enabled = false;
                    btnlastpage.Enabled = false;
                }
                //如果是第一页
                else if (PageCurrent == 1 || (PageCurrent == 0))
                {
                    btnfirstpage.Enabled = false;
                    btnprepage.Enabled = false;
                    btnnextpage.Enabled = true;
                    btnlastpage.Enabled = true;
                }
                //如果是其他页
                else
                {
                    btnfirstpage.Enabled = true;
                    btnprepage.Enabled = true;
                    btnnextpage.Enabled = true;
                    btnlastpage.Enabled = true;
                }
            }
        }
        #endregion

        #region 表格右键功能
        /// <summary>
        /// Reuses the button handlers. They ignore their arguments, so passing null is enough.
        /// </summary>
        private void 新增ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnadd_Click(null, null);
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
        /// A right-click on a data row (RowIndex −1 is the header) selects only that row. It stores
        /// its ID so "查看" and "删除" act on it, then shows the menu at the cursor. ColumnIndex is −1
        /// on the row header, so CurrentCell is set only for real cells.
        /// </summary>
        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    dtgv.ClearSelection();
                    dtgv.Rows[e.RowIndex].Selected = true;
                    if (e.ColumnIndex >= 0)
                        dtgv.CurrentCell = dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                    contextMenuStrip1.Show(MousePosition.X, MousePosition.Y);
                }
            }
        }

        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh_Method();
        }

        private void 查看ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openwindow("查看");
        }
        #endregion

        /// <summary>
        /// Runs after each page load. It drops the previous choice so a stale ID cannot open a row
        /// no longer shown.
        /// </summary>
        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            EditID = "";
            dtgv.ClearSelection();
        }
    }
}
