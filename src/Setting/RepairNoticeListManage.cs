/*
 * Shows the repair reminder records of the current community in a read-only grid, 25 rows per
 * page, with the paging done in SQL by nested TOP queries over one derived table. On load the form
 * logs the visit, enables buttons by permission, fills the repairer filter, puts the gray hint in
 * the search box and shows page one. A search rebuilds the shared filter string wh. Every
 * navigation goes through pagebtnclass, which builds the page query, binds it, recounts rows and
 * resets the paging buttons. Clicking, double-clicking or right-clicking a row stores its
 * Usual_Repair_ID in EditID, which openwindow reads to open that record read-only.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class RepairNoticeListManage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Gray hint shown in the empty search box; any text equal to it is treated as no keyword.
        /// </summary>
        private const string DEFAULT_TEXT = "工单号/房间/催办人";
        /// <summary>
        /// Usual_Repair_ID of the last selected row; "" means no row is chosen yet, and openwindow
        /// then only warns.
        /// </summary>
        private string EditID = "";
        /// <summary>
        /// Rows per page. getrowcount divides by it, and the TOP sizes in pagebtnclass are
        /// multiples of it.
        /// </summary>
        private int PageRowNum = 25;
        /// <summary>
        /// Set only by getrowcount, so until the first recount both counts stay 0.
        /// </summary>
        private int RowCount = 0;
        private int PageCount = 0;
        /// <summary>
        /// 1-based page on screen, kept equal to ndpageCurrent by pagebtnclass.
        /// </summary>
        private int PageCurrent = 1;
        //当前页码
        private string sqlstr = "";
        /// <summary>
        /// Derived table of reminders (TA) left-joined to repair record and room details (TB) and
        /// to repairer names (TC), each limited to Main.CommunityID, so a reminder still shows when
        /// a join finds no match. SQL Server accepts ORDER BY in a derived table only with TOP,
        /// which is why the inner select has TOP 99999999. Column aliases such as 催办人, 房间 and 工单编号
        /// are the names that wh and the grid use.
        /// </summary>
        private string tablename = "(select top 99999999 Repair_Notice_ID,TA.Repairer_ID,TA.Usual_Repair_ID,Usual_Repair_Code '工单编号',TB.楼座,TB.单元,TB.房间,TB.业主,TB.联系电话,TB.报修日期,TB.故障描述,维修员,催办时间,催办人 from (select Repair_Notice_ID,Usual_Repair_ID,Repairer_ID,Repair_Notice_SendDate '催办时间',Repair_Notice_User '催办人' from U_Basic_Repair_Notice where Community_ID=" + Main.CommunityID + ") as TA "
            + "left join (select R.Usual_Repair_ID,R.Usual_Repair_Code,F.Floor_Name as '楼座',U.Unit_Name as '单元',Rm.Room_Code as '房间',Rm.Room_Owner as '业主',R.Link_Tel as '联系电话',R.Usual_Repair_Reason as '故障描述',Usual_Repair_Update '报修日期' from U_Basic_Repair_Record R,E_Basic_Info_Floor F,E_Basic_Info_Unit U,E_Basic_Info_Room Rm,U_Basic_Repair_Type RT where R.Room_ID=Rm.Room_ID and Rm.Unit_ID=U.Unit_ID "
            + "and U.Floor_ID=F.Floor_ID and R.Repair_Type_ID=RT.Repair_Type_ID and R.Community_ID=" + Main.CommunityID + ") as TB on TA.Usual_Repair_ID=TB.Usual_Repair_ID left join (select Repairer_ID,Repairer_Name '维修员' from Sys_Basic_Repairer where Community_ID=" + Main.CommunityID + ") as TC on TA.Repairer_ID=TC.Repairer_ID "
            + "order by Repair_Notice_ID Desc) as TableA";
        /// <summary>
        /// The page queries sort with sortfield, flip the sort with sortingpage to cut off the
        /// tail, then sort with sortfield again, so the two must stay opposite orders on the same
        /// key.
        /// </summary>
        private string sortfield = "Repair_Notice_ID Desc";
        private string sortingpage = "Repair_Notice_ID Asc";
        //排序条件
        private string wh = "";

        public RepairNoticeListManage()
        {
            InitializeComponent();
            GvStyle.SetGridViewType(dtgv);
        }
        /// <summary>
        /// 刷新菜单
        /// 此方法必须保留
        /// </summary> 
        public void Refresh_Method()
        {
            // Recounts before jumping so that btnjump_Click compares the spinner against current
            // totals; it reloads the page number held in the spinner.
            getrowcount();
            btnjump_Click(null, null);
        }
        //载入窗口
        private void UserInfo_Load(object sender, EventArgs e)
        {
            // pagebtnclass("首页") must come after CheckRole and bindcmbStatus, because it binds the
            // grid and hides its ID columns.
            InitForm.AddLog("催办记录", "查看");
            CheckRole();
            //绑定状态
            bindcmbStatus();
            //给搜索框赋灰色默认文字提示
            SetDefaultText();

            pagebtnclass("首页");
        }

        private void CheckRole()
        {
            // Permission entries take the form "<form name>-<button name>". The designer starts
            // export and view disabled, so without a matching entry they stay off.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnexport"))
            {
                this.btnexport.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-BtnShow"))
            {
                this.BtnShow.Enabled = true;
                this.查看报修单ToolStripMenuItem.Enabled = true;
            }
        }
        private void SetDefaultText()
        {
            txtsele.Text = DEFAULT_TEXT;
            txtsele.ForeColor = Color.Gray;
        }
        private void txtsele_Enter(object sender, EventArgs e)
        {
            // Clears the hint only, so text the user typed survives focusing the box again.
            if (txtsele.Text == DEFAULT_TEXT)
            {
                txtsele.Text = "";
                txtsele.ForeColor = Color.Black;
            }
        }
        private void txtsele_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtsele.Text))
                SetDefaultText();
        }
        //绑定状态复选框数据
        private void bindcmbStatus()
        {
            string sqlstr = "select Repairer_ID,Repairer_Name from Sys_Basic_Repairer";
            DataTable dt_Rpt = SQLHelper.GetDatatable(sqlstr);
            DataRow nrow;
            nrow = dt_Rpt.NewRow();
            // Placeholder row with ID "0" at index 0, and btnsele_Click treats index 0 as "no
            // repairer filter".
            nrow["Repairer_ID"] = "0";
            nrow["Repairer_Name"] = "选择维修员";
            dt_Rpt.Rows.InsertAt(nrow, 0);
            this.cmbRepairer.DataSource = dt_Rpt;
            this.cmbRepairer.DisplayMember = "Repairer_Name";
            this.cmbRepairer.ValueMember = "Repairer_ID";
        }
        //关闭窗口
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("催办记录", "关闭");
            this.Close();
        }
        //查询数据
        private void btnsele_Click(object sender, EventArgs e)
        {
            wh = "";
            if (!string.IsNullOrEmpty(this.txtsele.Text.Trim().ToString()) && this.txtsele.Text.Trim().ToString() != DEFAULT_TEXT)
            {
                // Single quotes are doubled so the keyword can sit inside the SQL string literal.
                string key = txtsele.Text.Trim().ToString().Replace("'", "''");
                // wh always begins with " and", because it is appended after "where 1=1" in every
                // query. Example: key 3 gives " and (催办人 like '%3%' or 房间 like '%3%' or 工单编号 like
                // '%3%')".
                wh = wh + " and (催办人 like '%" + key + "%' or 房间 like '%" + key + "%' or 工单编号 like '%" + key + "%')";
            }
            // Any index other than the placeholder filters on the selected Repairer_ID value.
            if (cmbRepairer.SelectedIndex.ToString() != "0")
            {
                wh = wh + " and (Repairer_ID=" + cmbRepairer.SelectedValue.ToString() + ")";
            }
            // A new filter can change the totals, so the view goes back to page one, and
            // pagebtnclass recounts.
            pagebtnclass("首页");

        }
        /// <summary> 双击查看
        /// </summary>
        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                EditID = dtgv.SelectedRows[0].Cells["Usual_Repair_ID"].Value.ToString();
                openwindow("查看");
            }
        }
        //打开窗口
        private void openwindow(string opentype)
        {
            RepairRecordManageAddEdit dlg = new RepairRecordManageAddEdit();
            dlg.Owner = this;
            dlg.StartPosition = FormStartPosition.CenterScreen;

            // Only view mode is requested from this form, but the other branch opens the dialog as
            // "修改".
            if (EditID != "")
            {
                if (opentype == "查看")
                {
                    dlg.Text = "查看";
                    dlg.FormType = "查看";
                }
                else
                {
                    dlg.Text = "修改";
                    dlg.FormType = "修改";
                }
                dlg.SourceType = "RepairNoticeListManage";
                dlg.EditID = EditID;

            }
            else
            {
                MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            dlg.ShowDialog();
        }

        //选中一行，则设置当前ID
        private void dtgv_Click(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                EditID = dtgv.SelectedRows[0].Cells["Usual_Repair_ID"].Value.ToString();
            }
        }

        #region 使用SQL点分页
        //首页
        private void btnfirstpage_Click(object sender, EventArgs e)
        {
            pagebtnclass("首页");
        }
        //上一页
        private void btnprepage_Click(object sender, EventArgs e)
        {
            pagebtnclass("前页");
        }
        //下一页
        private void btnnextpage_Click(object sender, EventArgs e)
        {
            pagebtnclass("后页");
        }
        //尾页
        private void btnlastpage_Click(object sender, EventArgs e)
        {
            pagebtnclass("尾页");
        }
        //跳转
        private void btnjump_Click(object sender, EventArgs e)
        {
            // btnjump is the form's AcceptButton, so pressing Enter runs this jump to the page
            // typed in the spinner.
            PageCurrent = Convert.ToInt32(this.ndpageCurrent.Value);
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
                // Steps back one page because "后页" adds one. Example: spinner 2 with PageCount 3
                // gives PageCurrent 1, then "后页" loads page 2.
                PageCurrent -= 1;
                pagebtnclass("后页");
            }
        }
        //共多少条数据
        private void getrowcount()
        {
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;
            DataTable tblNo = SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(tblNo.Rows[0].ItemArray[0].ToString());
            // Rounds up to whole pages. Example: 51 rows / 25 = 2.04, giving 3 pages; 0 rows gives
            // 0 pages.
            PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(tblNo.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum)));
            // Caps the spinner at the page count; with 0 pages the spinner can only hold 0.
            ndpageCurrent.Maximum = PageCount;
            lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }
        //分页处理
        public void pagebtnclass(string btnname)
        {
            if (btnname == "首页")
            {
                // With the spinner at 0 (no pages), PageCurrent is left as it was.
                if (ndpageCurrent.Value != 0)
                {
                    PageCurrent = 1;
                    ndpageCurrent.Value = PageCurrent;
                }
                sqlstr = "select top " + PageRowNum + " * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;
            }
            else if (btnname == "前页")
            {
                // Example with 25 rows per page and PageCurrent now 2: take the newest 50, keep
                // the oldest 25 of them (rows 26–50), then put them back in descending order.
                PageCurrent -= 1;
                ndpageCurrent.Value = PageCurrent;
                sqlstr = "select * from (select top " + PageRowNum + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;

            }
            else if (btnname == "后页")
            {
                PageCurrent += 1;
                ndpageCurrent.Value = PageCurrent;
                if (PageCurrent == PageCount)
                {
                    // The last page can be short. Example: RowCount 51 and PageCurrent 3 give TOP
                    // 1 of the reversed 51, so only the single oldest row appears.
                    sqlstr = "select * from (select top " + Convert.ToString(RowCount - ((PageCurrent - 1) * PageRowNum)) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;

                }
                else
                {
                    sqlstr = "select * from (select top " + PageRowNum + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
            }
            else if (btnname == "尾页")
            {
                // Takes the counts from the previous recount, because getrowcount runs only after
                // this query.
                PageCurrent = PageCount;
                ndpageCurrent.Value = PageCurrent;
                sqlstr = "select * from (select top " + Convert.ToString(RowCount - ((PageCurrent - 1) * PageRowNum)) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;

            }
            DataTable dt_child = SQLHelper.GetDatatable(sqlstr);
            dtgv.DataSource = dt_child;
            dtgv.AllowUserToAddRows = false;
            // These three ID columns come from tablename. They are hidden but still read through
            // their cells, for example Usual_Repair_ID for EditID.
            dtgv.Columns["Repair_Notice_ID"].Visible = false;
            dtgv.Columns["Usual_Repair_ID"].Visible = false;
            dtgv.Columns["Repairer_ID"].Visible = false;
            // Runs after binding, so totals and spinner maximum reflect the current wh before the
            // button states are set.
            getrowcount();
            setpagebtn();
        }
        //添加行号
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                SolidBrush b = new SolidBrush(this.dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int c = 0;
                // RowIndex is relative to the bound page, so numbering restarts at 1 on every
                // page.
                c = e.RowIndex + 1;
                string no = c.ToString();
                e.Graphics.DrawString(no, e.InheritedRowStyle.Font ?? ((Control)sender).Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }
        //分页按钮可用不可用
        private void setpagebtn()
        {
            // With 0 or 1 page nothing can be navigated, so this check comes before the first-page
            // and last-page checks.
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
        //鼠标右键单击时选中整行，取消原有的选择
        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // RowIndex -1 is the column header row, so right-clicks there are ignored.
                if (e.RowIndex >= 0)
                {
                    this.dtgv.ClearSelection();
                    this.dtgv.Rows[e.RowIndex].Selected = true;
                    if (e.ColumnIndex >= 0)
                        this.dtgv.CurrentCell = this.dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // Sets the row for the context menu's view item, the same as a left click
                    // would.
                    EditID = this.dtgv.SelectedRows[0].Cells["Usual_Repair_ID"].Value.ToString();
                    this.contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }
        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

        }

        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the repairer does not reload the grid; the choice takes effect only when
            // btnsele_Click reads it.
            if (this.cmbRepairer.SelectedIndex > -1)
            {
            }
        }
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh_Method();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            openwindow("查看");
        }

        private void 查看报修单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openwindow("查看");
        }

        private void btnexport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("催办记录", "导出");
            // Same filter and order as the grid, but without paging, so all matching rows are
            // exported.
            string sqlstr = "select * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                // Removes the ID columns that the grid hides, so the exported columns match the
                // visible ones.
                dt.Columns.Remove("Repair_Notice_ID");
                dt.Columns.Remove("Usual_Repair_ID");
                dt.Columns.Remove("Repairer_ID");
                ExcelHelper.ExportToExcel(dt, true);
            }
            else
            {
                MessageBox.Show("无法获取数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }
    }
}
