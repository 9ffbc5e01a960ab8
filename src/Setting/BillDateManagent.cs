/*
 * Lists charge records one page at a time, filtered by bill number within a chosen community, and
 * opens a view or date-edit dialog for the selected record. A search builds the filter fragment
 * `wh`, refreshes `DepositDate` and loads the first page. `pagebtnclass` builds nested TOP queries
 * over the derived table `tablename`, binds the result, then recounts rows through `getrowcount`
 * and resets the paging buttons. Edits are refused for records dated on or before the community's
 * latest `Charging_End_Date`.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class BillDateManagent : Form
    {
        #region 全局变量

        /// <summary>
        /// Placeholder shown in the search box while it is empty; `btnsele_Click` treats this exact
        /// text as no search input.
        /// </summary>
        private const string DEFAULT_TEXT = "单据编号";
        private string EditID = "";
        /// <summary>
        /// Latest `Charging_End_Date` of the selected community as text, or "" when it has none;
        /// `openwindow` refuses edits of records dated on or before it.
        /// </summary>
        private string DepositDate;
      
        #endregion

        public BillDateManagent()
        {
            InitializeComponent();
            GvStyle.SetGridViewType(dtgv);
        }
        /// <summary>
        /// Recounts before jumping, because `btnjump_Click` compares the spin box value against
        /// `PageCount` to choose the page; it reapplies whatever filter `wh` currently holds.
        /// </summary>
        public void Refresh_Method()
        {
            getrowcount();
            btnjump_Click(null, null);
        }

        #region 自定义方法

        /// <summary>
        /// The combo box must be bound before its `SelectedValue` is set, and `GetDepositDate`
        /// reads that value, so it runs last. No grid data is loaded here; the grid stays empty
        /// until a search or refresh.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("修改单据日期", "查看");
            CheckRole();
            SetDefaultText();
            bindCmbCommunity();

            CmbCommunity.SelectedValue = Convert.ToInt32(Main.CommunityID);
            GetDepositDate();
        }

        private void CheckRole()
        {
            // Permission entries are looked up by value as "<form name>-btnedit"; when present,
            // both the edit button and its context-menu item are enabled.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnedit"))
            {
                btnedit.Enabled = true;
                修改ToolStripMenuItem.Enabled = true;
            }
        }

        #region 搜索框默认文字
        private void SetDefaultText()
        {
            this.txtsele.Text = DEFAULT_TEXT;
            this.txtsele.ForeColor = Color.Gray;
        }
        /// <summary>
        /// Entering the box clears the grey placeholder; leaving it empty puts the placeholder
        /// back, so the box never shows an empty grey state.
        /// </summary>
        private void txtsele_Enter(object sender, EventArgs e)
        {
            if (this.txtsele.Text == DEFAULT_TEXT)
            {
                this.txtsele.Text = "";
                this.txtsele.ForeColor = Color.Black;
            }
        }
        private void txtsele_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtsele.Text))
                SetDefaultText();
        }      
        #endregion

        /// <summary>
        /// 绑定下拉框小区项
        /// </summary>
        private void bindCmbCommunity()
        {
            // Only communities linked to the current user are listed, in `Community_Ord` order.
            DataTable comm = SQLHelper.GetDatatable("select C.Community_ID,C.Community_Name from E_Basic_Info_Community C,Rel_Basic_User_Community UC where UC.Community_ID=C.Community_ID and UC.User_ID="
                                    + Main.UserID + " order by C.Community_Ord ASC");

            // A placeholder row with ID 0 goes at index 0; `btnsele_Click` rejects a search while
            // index 0 is selected.
            DataRow dr = comm.NewRow();
            dr["Community_ID"] = "0";
            dr["Community_Name"] = "选择小区";
            comm.Rows.InsertAt(dr, 0);

            this.CmbCommunity.DataSource = comm;
            this.CmbCommunity.DisplayMember = "Community_Name";
            this.CmbCommunity.ValueMember = "Community_ID";
        }

        private void btnedit_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("修改单据日期", "修改");
            openwindow("修改");
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("修改单据日期", "关闭");
            this.Close();
        }

        private void GetDepositDate() 
        {
            // This reads the currently selected community. The value is fetched in the Load
            // handler and again on each accepted search.
            DataTable date = SQLHelper.GetDatatable("select top 1 Charging_End_Date from E_Fee_Charging_Up where Community_ID=" + CmbCommunity.SelectedValue + " order by Charging_End_Date Desc");

            // With no charging-up rows for the community, `DepositDate` becomes "" and
            // `openwindow` then applies no date restriction.
            if (date.Rows.Count > 0)
            {
                DepositDate = date.Rows[0][0].ToString();
            }
            else
            {
                DepositDate = "";
            }
        
        }

        #region 查询信息

        /// <summary>
        /// WHERE fragment appended after "where 1=1" by both `getrowcount` and `pagebtnclass`;
        /// empty means no filter.
        /// </summary>
        string wh = "";

        private void btnsele_Click(object sender, EventArgs e)
        {
            // Cleared first, so a rejected search also drops any earlier filter.
            wh = "";
            if (CmbCommunity.SelectedIndex == 0)
            {
                MessageBox.Show("请选择一个小区，再查询", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);    
            }
            else if (this.txtsele.Text.Trim().ToString() == DEFAULT_TEXT || this.txtsele.Text.Trim().ToString() == "")
            {
                MessageBox.Show("请输入查询条件！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else 
            {
                // Filters on the aliased columns of `tablename`, matching the community by its
                // display name rather than its ID; single quotes are doubled to keep the literals
                // intact.
                wh = " and 单据编号 like '%" + this.txtsele.Text.Trim().ToString().Replace("'", "''") + "%' and 小区 = '" + CmbCommunity.Text.ToString().Replace("'", "''") + "'";
                GetDepositDate();
                // The first-page query depends only on `PageRowNum`, so counts from an earlier
                // search do no harm here; `pagebtnclass` recounts afterwards.
                pagebtnclass("首页");
            }
        }
        #endregion

        #endregion

        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                openwindow("查看");
            }
        }

        /// <summary>
        /// 打开窗体
        /// </summary>
        private void openwindow(string opentype)
        {
            // Needs exactly one selected row; cell 0 is the hidden `Charge_Record_ID` column and
            // serves as the record ID for both dialogs.
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count == 1)
            {
                if (opentype == "查看")
                {
                    PropertyMS.Setting.Bill f = new PropertyMS.Setting.Bill();
                    f.StartPosition = FormStartPosition.CenterScreen;
                    f.EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                    f.ShowDialog();
                }
                else 
                {
                    if (DepositDate != "")
                    {
                        // The comparison is inclusive, so a record whose operation date equals
                        // `DepositDate` is also refused.
                        if (Convert.ToDateTime(dtgv.SelectedRows[0].Cells["操作日期"].Value.ToString()) <= Convert.ToDateTime(DepositDate))
                        {
                            MessageBox.Show("已交账的单据不允许修改！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            BillDateManagentEdit edit = new BillDateManagentEdit();
                            edit.Owner = this;
                            edit.StartPosition = FormStartPosition.CenterScreen;
                            edit.EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                            edit.DepositDate = DepositDate;
                            edit.ShowDialog();
                        }
                    }
                    else
                    {
                        // No deposit date recorded for the community, so any record may be edited.
                        BillDateManagentEdit edit = new BillDateManagentEdit();
                        edit.Owner = this;
                        edit.StartPosition = FormStartPosition.CenterScreen;
                        edit.EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                        edit.DepositDate = DepositDate;
                        edit.ShowDialog();
                    }
                }
            }
            else
            {
                MessageBox.Show("请选中一条单据后，再进行操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region 分页初始化

        /// <summary>
        /// `PageCount` is the row count divided by `PageRowNum`, rounded up. The spin box keeps its
        /// default minimum of 0, so `PageCurrent` can reach 0, and the paging code treats 0 like
        /// page 1.
        /// </summary>
        private int PageRowNum = 25;							// 每页显示的记录数
        private int RowCount = 0;							    // 总记录数
        private int PageCount = 0;							    // 总页数
        private int PageCurrent = 1;							    // 当前页
        /// <summary>
        /// The derived table needs its TOP because SQL Server rejects an ORDER BY in a derived
        /// table without one. Its Chinese column aliases are the names `wh` and `openwindow` refer
        /// to.
        /// </summary>
        string sqlstr = "", tablename = "(select top 9999999 R.Charge_Record_ID,C.Community_Name as '小区',F.Floor_Name as '楼座',U.Unit_Name as '单元',RM.Room_Code as '房间',RM.Room_Owner as '业主',R.Charge_Record_No as '单据编号',R.Charging_Item_Name as '收费项目',R.Amount_Money as '结算金额',R.Charge_Record1_Money+R.Charge_Record2_Money as '收款金额',R.Charge_Record_Balance as '余额抵扣',R.Charge_Record_OutMoney as '收款结余',case R.Charge_Record_Status when 0 then '正常' else '已作废' end as '状态',R.Print_Record as '打印次数',R.Charge_Record_Mark as '备注',R.Charge_Record_User as '操作员',R.Charge_Record_Date as '操作日期' from E_Fee_Charge_Record R,E_Basic_Info_Community C,E_Basic_Info_Floor F,E_Basic_Info_Unit U,E_Basic_Info_Room RM where R.Community_ID=C.Community_ID and R.Room_ID=RM.Room_ID and RM.Unit_ID=U.Unit_ID and RM.Floor_ID=F.Floor_ID order by R.Charge_Record_ID Desc) as TableA";
        /// <summary>
        /// Two opposite orders drive the nested-TOP paging: take the first rows in `sortfield`
        /// order, keep the tail by re-sorting with `sortingpage`, then restore `sortfield` for
        /// display.
        /// </summary>
        string sortfield = "Charge_Record_ID Desc", sortingpage = "Charge_Record_ID Asc";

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
        /// Pressing Enter triggers this handler, because the tiny hidden `btnjump` is the form's
        /// AcceptButton.
        /// </summary>
        private void btnjump_Click(object sender, EventArgs e)
        {
            PageCurrent = Convert.ToInt32(ndpageCurrent.Value);
            if (PageCurrent >= PageCount) //最后一页
            {
                pagebtnclass("尾页");
            }
            else if (PageCurrent == 0) //首页
            {
                pagebtnclass("首页");
            }
            else
            {
                // Steps back one because "后页" adds one again. For example, with 3 pages, a value
                // of 2 sets `PageCurrent` to 1 and the next-page branch loads page 2.
                PageCurrent = PageCurrent - 1;
                pagebtnclass("后页");
            }
        }

        #region 分页计算总数、点击事件
        /// <summary>
        /// For example, 60 matching rows give 60 / 25 = 2.4, rounded up to 3 pages; 0 rows give 0
        /// pages.
        /// </summary>
        private void getrowcount()
        {
            sqlstr = "select Count(*) from " + tablename+" where 1=1"+wh;
            DataTable _table = SQLHelper.GetDatatable(sqlstr);

            RowCount = Convert.ToInt32(_table.Rows[0].ItemArray[0].ToString());
            PageCount = Convert.ToInt32(Math.Ceiling((Convert.ToDecimal(_table.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum))));
            this.ndpageCurrent.Maximum = PageCount;
            this.lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }

        /// <summary>
        /// Each branch relies on `RowCount` and `PageCount` from the previous count, then recounts
        /// after binding, so a maintainer adding a branch must keep that order.
        /// </summary>
        public void pagebtnclass(string btnname)
        {
            if (btnname == "首页")
            {
                // When the spin box shows 0, `PageCurrent` is left unchanged, yet the query still
                // loads the first page.
                if (ndpageCurrent.Value != 0)
                {
                    PageCurrent = 1;
                    ndpageCurrent.Value = PageCurrent;
                }
                sqlstr = "select top " + PageRowNum.ToString() + " * from "+tablename+" where 1 = 1 " + wh + "order by " + sortfield;
            }
            else if (btnname == "前页")
            {
                PageCurrent = PageCurrent - 1;
                ndpageCurrent.Value = PageCurrent;
                // For example, moving to page 2 takes the top 50 rows in descending order, keeps
                // the 25 lowest IDs among them, and shows them descending, which gives rows 26–50.
                sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from "+tablename+" where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            else if (btnname == "后页")
            {
                PageCurrent = PageCurrent + 1;
                ndpageCurrent.Value = PageCurrent;
                // The final page may be short, so its size is computed from `RowCount` rather than
                // taken as `PageRowNum`.
                if (PageCurrent == PageCount)
                {
                    sqlstr = "select * from (select top " + Convert.ToString((RowCount - (PageCurrent - 1) * PageRowNum)) + " * from (select top " + RowCount.ToString() + " * from "+tablename+" where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
                else
                {
                    sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from "+tablename+" where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
            }
            else if (btnname == "尾页")
            {
                PageCurrent = PageCount;
                ndpageCurrent.Value = PageCurrent;
                // For example, with 60 rows and 3 pages the inner TOP is 60 − 2 × 25 = 10, which
                // gives rows 51–60.
                sqlstr = "select * from (select top " + Convert.ToString(RowCount - ((PageCurrent - 1) * PageRowNum)) + " * from (select top " + RowCount.ToString() + " * from "+tablename+" where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }

            DataTable dt = SQLHelper.GetDatatable(sqlstr);

            dtgv.DataSource = dt;
            dtgv.AllowUserToAddRows = false;
            // Column 0 is hidden but stays in the row, because `openwindow` and the mouse handlers
            // read the record ID from `Cells[0]`.
            dtgv.Columns[0].Visible = false;
            getrowcount();
            setpagebtn();
        }
        #endregion

        #region datagridview添加序号方法
        /// <summary>
        /// Draws each row's 1-based position in the row header, offset 10 and 5 pixels from the
        /// row's top-left corner; the number counts rows in the current page, not across all pages.
        /// </summary>
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);

                int _Index = 0;
                _Index = e.RowIndex + 1;
                string RowIndex = _Index.ToString();
                e.Graphics.DrawString(RowIndex, e.InheritedRowStyle.Font ?? ((Control)sender).Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        private void setpagebtn()
        {
            // The page count is checked first, so with 0 or 1 pages every button is off, whatever
            // `PageCurrent` holds.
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

        #region 右键菜单

        private void 修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnedit_Click(null, null);
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnclose_Click(null, null);
        }

        /// <summary>
        /// A right-click selects only the row under the cursor before showing the menu, so the
        /// menu's view and edit items, which need exactly one selected row, act on that row. Clicks
        /// on the header row (index −1) are ignored.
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
                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }

        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh_Method();
        }

        private void 查看ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openwindow("查看");
        }

        #endregion
    }
}
