/*
 * Lists the current community's active charging items with their carry-forward setting, 25 rows
 * per page, and opens a child dialog to view or edit the selected item. Every grid query reads
 * from the joined derived table in tablename, with the filter fragment wh appended after "where
 * 1=1". pagebtnclass is the single place that builds the page query, binds the grid, recounts rows
 * and updates the navigation buttons. Paging uses nested TOP queries, so PageCurrent, PageCount
 * and RowCount must agree with the last count for a page to be cut correctly. The selected row's
 * key is kept in EditID, which rebinding clears, and openwindow refuses to view or edit while it
 * is empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;
namespace PropertyMS.Setting
{
    public partial class JieZhuanSettingManagent :Form
    {
        #region 变量定义
        /// <summary>
        /// Placeholder shown in txtsele; btnsele_Click treats this exact text as meaning no name
        /// filter.
        /// </summary>
        private const string DEFAULT_TEXT = "费用名称";
        /// <summary>
        /// Charging_Item_ID of the selected row, read from hidden column 0; an empty string means
        /// nothing is selected.
        /// </summary>
        string EditID = "";
        /// <summary>
        /// Rows per page, used both for the TOP sizes in the page queries and for computing
        /// PageCount.
        /// </summary>
        int PageRowNum = 25;
        int RowCount = 0;
        int PageCount = 0;
        /// <summary>
        /// 1-based page number; the navigation cases step it before building their query.
        /// </summary>
        int PageCurrent = 1;
        string sqlstr = "";
        /// <summary>
        /// Derived table that all grid queries select from. The inner TOP lets SQL Server accept
        /// ORDER BY inside a derived table. The left joins keep items that have no setting,
        /// category or type row, and the CASE then shows 不结转 for any value other than 1.
        /// Main.CommunityID is read once, when this field is initialised at construction. The
        /// Chinese aliases are the column names that wh filters on.
        /// </summary>
        string tablename = "(select top 9999999 TA.Charging_Item_ID,Charging_Item_Name '收费项目',TC.Charging_Divide_Name '费用归属',TD.Charging_Type_Name '费用类型',case JieZhuan_Setting_IsNo when 1 then '结转' else '不结转' end as '是否结转',JieZhuan_Setting_StartMoney '期初结余',JieZhuan_Setting_User '操作人',JieZhuan_Setting_Date '操作日期' "
                            + "from (select Charging_Item_ID,Charging_Item_Name,Charging_Type_ID,Charging_Divide_ID from E_Basic_Charging_Item where Charging_Item_Status=1 and Community_ID=" + Main.CommunityID + ") as TA "
                            + "left join (select * from E_Basic_JieZhuan_Setting) as TB on TA.Charging_Item_ID=TB.Charging_Item_ID "
                            + "left join (select * from E_Basic_Charging_Divide) as TC on TA.Charging_Divide_ID=TC.Charging_Divide_ID "
                            + "left join (select * from E_Basic_Charging_Type) as TD on TA.Charging_Type_ID=TD.Charging_Type_ID "
                            + "order by Charging_Item_ID ASC) as TableA";
        /// <summary>
        /// sorting orders each displayed page; sortingpage is its reverse, used by the middle query
        /// that takes rows from the end of a prefix.
        /// </summary>
        string sortfield = "Charging_Item_ID";
        string sorting = "ASC";
        string sortingpage = "Desc";
        string wh = "";
        #endregion
        #region 窗口初始化
        public JieZhuanSettingManagent()
        {
            InitializeComponent();
            //表格样式调用
            GvStyle.SetGridViewType(dtgv);
        }
        /// <summary>
        /// 添加默认字体
        /// </summary>
        private void SetDefaultText()
        {
           
                txtsele.Text = DEFAULT_TEXT;
                // Grey marks the placeholder; txtsele_Enter turns the text black once it is
                // cleared.
                txtsele.ForeColor = Color.Gray;
          
        }
        /// <summary>
        /// 获得光标时去掉默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtsele_Enter(object sender, EventArgs e)
        {
            // Only the placeholder is cleared, so text the user typed survives re-entering the
            // box.
            if (this.txtsele.Text == DEFAULT_TEXT)
            {
                this.txtsele.Text = "";
                this.txtsele.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 失去光标时添加默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtsele_Leave(object sender, EventArgs e)
        {
            // Whitespace-only text is not empty here, so it is kept rather than replaced by the
            // placeholder.
            if (string.IsNullOrEmpty(this.txtsele.Text))
                SetDefaultText();
        }
        /// <summary>
        /// 刷新当前窗口
        /// </summary>
        public void Refresh_Method()
        {
            // The count runs first so PageCount and the page box Maximum are current before
            // btnjump_Click decides which page to reload.
            getrowcount();
            btnjump_Click(null, null);
        }
        #endregion
        #region 页面事件
        /// <summary>
        /// 页面加载显示数据
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("结转参数配置","查看");
            CheckRole();
            bindcmbChargeType();
            bindcmbChargeDivide();
            // The first 首页 query needs only PageRowNum, so it works before any count has run;
            // pagebtnclass then calls getrowcount itself.
            pagebtnclass("首页");
            initwindow();
        }
        /// <summary>
        /// 角色权限判断
        /// </summary>
        private void CheckRole()
        {
            //修改权限
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnedit"))
            {
                // Both edit entries start disabled in the designer and are enabled only when
                // Main.HP holds the value "<form name>-btnedit".
                btnedit.Enabled = true;
                修改ToolStripMenuItem.Enabled = true;
            }
        }
        private void initwindow()
        { }
        /// <summary>
        /// 绑定费用类型
        /// </summary>
        private void bindcmbChargeType()
        {
            string sqlstr = "select Charging_Type_ID,Charging_Type_Name from E_Basic_Charging_Type";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            DataRow rownew = dt.NewRow();
            rownew["Charging_Type_ID"] = "0";
            rownew["Charging_Type_Name"] = "选择费用类型";
            // Row 0 with ID "0" is the prompt entry; btnsele_Click applies no type filter while
            // this ID is selected.
            dt.Rows.InsertAt(rownew, 0);
            this.cmbChargeType.DataSource = dt;
            this.cmbChargeType.DisplayMember = "Charging_Type_Name";
            this.cmbChargeType.ValueMember = "Charging_Type_ID";
        }
        /// <summary>
        /// 绑定费用归属
        /// </summary>
        private void bindcmbChargeDivide()
        {
            string sqlstr = "select Charging_Divide_ID,Charging_Divide_Name from E_Basic_Charging_Divide order by Charging_Divide_Name asc";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            DataRow rownew = dt.NewRow();
            rownew["Charging_Divide_ID"] = "0";
            rownew["Charging_Divide_Name"] = "选择费用归属";
            // Same prompt row as the charge type list, so ID "0" again means no category filter.
            dt.Rows.InsertAt(rownew, 0);
            this.cmbDivide.DataSource = dt;
            this.cmbDivide.DisplayMember = "Charging_Divide_Name";
            this.cmbDivide.ValueMember = "Charging_Divide_ID";
        }
        private void btnedit_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("结转参数配置", "修改");
            openwindow("修改");
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("结转参数配置", "关闭");
            this.Close();
        }
        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                // Records the key and opens the view dialog; Cells[0] is the hidden
                // Charging_Item_ID column.
                this.EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                openwindow("查看");
            }
        }

        private void dtgv_Click(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                this.EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
            }
        }

        /// <summary>
        /// 弹出子表单
        /// </summary>
        ///<param name="opentype">新增、修改、查看</param>
        private void openwindow(string opentype)
        {
            JieZhuanSettingManagentAddEdit ame = new JieZhuanSettingManagentAddEdit();
            ame.Owner = this;
            ame.StartPosition = FormStartPosition.CenterScreen;
            // 新增 needs no selection. 查看 and 修改 both require EditID, which rebinding clears, so
            // after a page change the user must select a row again.
            if (opentype == "新增")
            {
                ame.Text = "新增";
                ame.FormType = "新增";
            }
            else
            {
                if (EditID != "")
                {
                    if (opentype == "查看")
                    {
                        ame.Text = "查看";
                        ame.FormType = "查看";
                    }
                    else
                    {
                        ame.Text = "修改";
                        ame.FormType = "修改";
                    }
                    ame.EditID = this.EditID;
                }
                else
                {
                    MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // Modal, so this form waits until the dialog closes.
            ame.ShowDialog();
        }

        #endregion
        #region 分页查询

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

        private void btnjump_Click(object sender, EventArgs e)
        {
            // Example with PageCount 3: entering 2 sets PageCurrent to 1 and the 后页 case adds one
            // back, loading page 2. Entering 3 or more goes to the last page, and 0 goes to the
            // first.
            PageCurrent = Convert.ToInt32(this.ndpageCurrent.Value);//转化输入的跳转页数为整数型
            if (PageCurrent >= PageCount)//若跳转的页数大于总页数
            {
                pagebtnclass("尾页");//跳到尾页
            }
            else if (PageCurrent == 0)//如果跳转到第0页
            {
                pagebtnclass("首页");//跳到首页
            }
            else
            {
                PageCurrent = PageCurrent - 1;
                pagebtnclass("后页");//执行后页的函数
            }
        }

        private void getrowcount()
        {
            // Counts through the same derived table and filter as the page queries, so the totals
            // match what is shown.
            sqlstr = "select Count(*) from " + tablename+" where 1=1"+wh;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(dt.Rows[0].ItemArray[0].ToString());
            // Pages round up: 60 rows at 25 per page gives 2.4, so 3 pages; 0 rows gives 0 pages.
            PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(dt.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum)));
            // Capping the page box at PageCount keeps jumps within range; with 0 pages the box can
            // only hold 0.
            this.ndpageCurrent.Maximum = PageCount;
            this.lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }
        public void pagebtnclass(string btnname)
        {
            switch (btnname)
            {
                #region 首页
                case "首页":
                    // When the box already shows 0, as after an empty count has set Maximum to 0,
                    // it is left alone, because assigning 1 would exceed Maximum.
                    if (ndpageCurrent.Value != 0)
                    {
                        PageCurrent = 1;//开始时的当前页为第一页
                        ndpageCurrent.Value = PageCurrent;
                    }
                    sqlstr = "select top " + PageRowNum.ToString()
                        + " * from " + tablename+" where 1 = 1 "+wh
                        + "order by " + sortfield + " " + sorting;
                    break;
                #endregion
                #region 前页
                case "前页":
                    PageCurrent = PageCurrent - 1;
                    ndpageCurrent.Value = PageCurrent;
                    // Takes the first PageRowNum*PageCurrent rows, keeps the last PageRowNum of
                    // them by reversing the order, then restores ascending order. With 25 rows per
                    // page and page 2, this yields rows 26 to 50.
                    sqlstr = "select "
                        + "* "
                        + "from (select top "
                        + PageRowNum.ToString()
                        + " * from (select top "
                        + System.Convert.ToString(PageRowNum * PageCurrent)
                        + " * from " + tablename + " where 1=1 "+wh+"order by " + sortfield + " " + sorting + ") as A "
                        + "order by " + sortfield + " " + sortingpage + ") as B "
                        + "order by " + sortfield + " " + sorting;
                    break;
                #endregion
                #region 后页
                case "后页":
                    PageCurrent = PageCurrent + 1;
                    ndpageCurrent.Value = PageCurrent;
                    //如果是最后一页
                    if (PageCurrent == PageCount)
                    {

                        // The last page may be short, so only the remaining rows are taken: with
                        // 60 rows, 25 per page and page 3, that is 60 - 2*25 = 10 rows, 51 to 60.
                        sqlstr = "select "
                            + "* "
                            + "from (select top "
                            + System.Convert.ToString(RowCount - ((PageCurrent - 1) * PageRowNum))
                            + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 "+wh+"order by " + sortfield + " " + sorting + ") as A "
                            + "order by " + sortfield + " " + sortingpage + ") as B "
                            + "order by " + sortfield + " " + sorting;
                    }
                    //如果不是最后一页
                    else
                    {
                        sqlstr = "select "
                            + "* "
                            + "from (select top "
                            + PageRowNum.ToString()
                            + " * from (select top "
                            + System.Convert.ToString(PageRowNum * PageCurrent)
                            + " * from " + tablename + " where 1=1 "+wh+"order by " + sortfield + " " + sorting + ") as A "
                            + "order by " + sortfield + " " + sortingpage + ") as B "
                            + "order by " + sortfield + " " + sorting;
                    }
                    break;
                #endregion
                #region 尾页
                // Same short-page query as the last-page branch of 后页, with PageCount as the page.
                case "尾页":
                    PageCurrent = PageCount;
                    ndpageCurrent.Value = PageCurrent;
                    sqlstr = "select "
                        + "* "
                        + "from (select top "
                        + System.Convert.ToString(RowCount - ((PageCurrent - 1) * PageRowNum))
                        + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 "+wh+"order by " + sortfield + " " + sorting + ") as A "
                        + "order by " + sortfield + " " + sortingpage + ") as B "
                        + "order by " + sortfield + " " + sorting;
                    break;
                #endregion
            }
                // Every case ends here: bind the grid, hide the key column, recount so the label
                // and Maximum reflect the current wh, then set the buttons from the new counts.
                DataTable dt = SQLHelper.GetDatatable(sqlstr);
                this.dtgv.DataSource = dt;
                this.dtgv.AllowUserToAddRows = false;
                // Column 0 is Charging_Item_ID; it stays in the data because EditID is read from
                // it.
                this.dtgv.Columns[0].Visible = false;
                getrowcount();
                setpagebtn();
        }
        //序号（从1开始）
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // Writes the 1-based index within the bound page into the row header, so numbering
                // restarts at 1 on every page.
                SolidBrush sb = new SolidBrush(this.dtgv.RowHeadersDefaultCellStyle.ForeColor);
                Int32 i = 0;
                i = e.RowIndex + 1;
                string rowIdx = (i).ToString();
                e.Graphics.DrawString(rowIdx, e.InheritedRowStyle.Font ?? ((Control)sender).Font, sb, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception err)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + err.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void setpagebtn()
        {
            // Zero or one page disables all navigation. Otherwise the last page disables the
            // forward buttons, the first page (or 0) disables the backward ones, and any middle
            // page enables all four.
            if (PageCount == 1 || PageCount == 0)
            {
                btnfirstpage.Enabled = false;
                btnprepage.Enabled = false;
                btnnextpage.Enabled = false;
                btnlastpage.Enabled = false;
            }
            else if (PageCurrent == PageCount)
            {
                btnfirstpage.Enabled = true;
                btnprepage.Enabled = true;
                btnnextpage.Enabled = false;
                btnlastpage.Enabled = false;
            }
            else if (PageCurrent == 1 || PageCurrent == 0)
            {
                btnfirstpage.Enabled = false;
                btnprepage.Enabled = false;
                btnnextpage.Enabled = true;
                btnlastpage.Enabled = true;
            }
            else 
            {
                btnfirstpage.Enabled = true;
                btnprepage.Enabled = true;
                btnnextpage.Enabled = true;
                btnlastpage.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// 右键菜单
        /// </summary>
        private void 修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the button handler, so the log entry is the same; CheckRole enables this item
            // together with btnedit.
            btnedit_Click(null, null);
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnclose_Click(null, null);
        }

        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // RowIndex -1 is the header row and is ignored. The clicked row is selected and
                // its key stored before the menu opens, so menu actions act on that row.
                if (e.RowIndex >= 0)
                {
                    dtgv.ClearSelection();
                    dtgv.Rows[e.RowIndex].Selected = true;
                    if (e.ColumnIndex >= 0)
                        dtgv.CurrentCell = dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    this.EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                    this.contextMenuStrip1.Show(MousePosition.X, MousePosition.Y);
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

        /// <summary>
        /// 刷新表格后，刷新editid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Every rebind clears the selection and the key, so an ID from an earlier page or
            // filter cannot reach the dialog.
            this.EditID = "";
            this.dtgv.ClearSelection();
        }
        private void btnsele_Click(object sender, EventArgs e)
        {
            // The filter is rebuilt from scratch on each search, so resetting a field drops its
            // condition.
            wh = "";
            if (this.txtsele.Text.Trim().ToString() == DEFAULT_TEXT)
            {
                this.txtsele.Text = "";
            }
            else
            {
                // Matches the text anywhere in the item name; single quotes are doubled, as SQL
                // string literals require.
                wh = " and (收费项目 like '%" + this.txtsele.Text.Trim().ToString().Replace("'", "''") + "%') ";
            }
            if (this.cmbChargeType.SelectedIndex != -1)
            {
                // ID "0" is the prompt row added in bindcmbChargeType. The condition compares the
                // displayed name, because the derived table exposes type and category names rather
                // than IDs.
                if (this.cmbChargeType.SelectedValue.ToString() != "0")
                {
                    wh += " and 费用类型 = '" + this.cmbChargeType.Text.ToString().Replace("'", "''") + "' ";
                }
            }
            if (this.cmbDivide.SelectedIndex != -1)
            {
                if (this.cmbDivide.SelectedValue.ToString() != "0")
                {
                    wh += " and 费用归属 = '" + this.cmbDivide.Text.ToString().Replace("'", "''") + "' ";
                }
            }           
            // Returns to page one, and the recount inside pagebtnclass applies the new filter to
            // the totals and page limit.
            pagebtnclass("首页");
        }
    }
}
