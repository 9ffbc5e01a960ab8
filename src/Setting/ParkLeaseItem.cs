/*
 * A WinForms screen that lists, filters, pages, deletes and exports parking lease records for the
 * current community (Main.CommunityID). Every query wraps the derived table in tablename, and the
 * shared filter string wh is appended to it. That filter uses the Chinese column aliases, so it
 * must name aliases rather than base columns. Search, load and refresh all go through
 * pagebtnclass, which fills the grid and then calls getrowcount and setpagebtn. Those calls keep
 * RowCount, PageCount and PageCurrent in step with the ndpageCurrent spinner. Deletion checks each
 * selected row against later records and settled bills, and then reloads the current page through
 * Refresh_Method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class ParkLeaseItem : Form
    {
        public ParkLeaseItem()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because dtgv does not exist until the designer code
            // has created it.
            PropertyMS.DAL.GvStyle.SetGridViewType(dtgv);
        }

        /// <summary>
        /// Lease_ID of the chosen row, read from hidden column 0. It is empty whenever no row is
        /// chosen, and openwindow refuses to open in that case.
        /// </summary>
        private string EditID = "";
        /// <summary>
        /// These paging fields are shared by every page action. For example, 60 rows at 25 per row
        /// page gives PageCount = 3, and PageCurrent runs from 1 to 3.
        /// </summary>
        int PageRowNum = 25;
        int RowCount = 0;
        int PageCount = 0;
        int PageCurrent = 1;
        string sqlstr = "";
        //查询出来的列名，筛选条件要与之匹配
        string tablename = "(select top 999999 Lease_ID,A.Parking_Area_Name as '车位区域',P.Parking_Item_Code as '车位',F.Floor_Name as '楼座',U.Unit_Name as '单元',R.Room_Code as '房间',R.Room_Owner as '业主',L.Lease_Tel as '电话',L.Lease_CarCode as '车牌号',l.Lease_Sdate as '开始日期',l.Lease_Edate as '截止日期',Convert(decimal(18,2),L.Lease_Price) as '单价',L.Lease_Money as '金额',T.Parking_LeaseType_Name as '类型',L.Lease_User as '操作员',L.Lease_Date as '操作日期',L.Room_ID,L.Parking_Item_ID,L.Parking_LeaseType_ID from E_Fee_Lease_Parking L,E_Basic_Parking_Item P,E_Basic_Parking_Area A,E_Basic_Info_Room R,E_Basic_Info_Floor F,E_Basic_Info_Unit U,Sys_Parking_LeaseType T where L.Room_ID=R.Room_ID and L.Parking_Item_ID=P.Parking_Item_ID and P.Parking_Area_ID=A.Parking_Area_ID and R.Floor_ID=F.Floor_ID and R.Unit_ID=U.Unit_ID and U.Floor_ID=F.Floor_ID and L.Parking_LeaseType_ID=T.Parking_LeaseType_ID and L.Community_ID=" + Main.CommunityID + " order by Lease_ID Desc) as TableA";
        /// <summary>
        /// sortfield gives the displayed order, newest first. sortingpage is its reverse and is
        /// used to take the tail of a top-N slice in pagebtnclass. The two must stay exact
        /// opposites on the same key.
        /// </summary>
        string sortfield = "Lease_ID Desc";
        string sortingpage = "Lease_ID Asc";
        string wh = "";

        /// <summary>
        /// Recounts first, so that PageCount reflects any deletions. btnjump then reloads the page
        /// number still shown in ndpageCurrent, and it clamps to the last page if the list has
        /// shrunk.
        /// </summary>
        public void Refresh_Method()
        {
            getrowcount();
            btnjump_Click(null, null);
        }

        //初始化
        private void UserInfo_Load(object sender, EventArgs e)
        {
            // The order matters: both combo boxes must be bound, and the date pickers blanked,
            // before btnsele_Click reads them. Otherwise the first load would apply unintended
            // filters.
            InitForm.AddLog("车位租售记录", "查看");
            CheckRole();
            bindcmbCharge();
            bindcmbFloor();
            InitDate();
            btnsele_Click(null, null);
        }

        //权限控制
        private void CheckRole()
        {
            // Main.HP is searched by value for strings of the form "<form name>-<button name>".
            // Delete and export start disabled in the designer and are enabled only when a
            // matching entry exists.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btndelete"))
            {
                btndelete.Enabled = true;
                删除ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnexport")) { btnexport.Enabled = true; }
        }

        const string DEFAULT_TEXT = "车位/房间/业主/电话";
        //还原默认输入提示
        private void SetDefaultText()
        {
            txtsele.Text = DEFAULT_TEXT;
            txtsele.ForeColor = Color.Gray;
        }

        private void txtsele_Enter(object sender, EventArgs e)
        {
            // Only the placeholder text is cleared, so text the user typed survives focus changes.
            if (txtsele.Text == DEFAULT_TEXT)
            {
                txtsele.Text = "";
                txtsele.ForeColor = Color.Black;
            }
        }

        private void txtsele_Leave(object sender, EventArgs e)
        {
            // Text is only restored on leaving, so the box starts empty until its first Leave.
            // This is why btnsele checks for both "" and DEFAULT_TEXT.
            if (String.IsNullOrEmpty(txtsele.Text))
                SetDefaultText();
        }

        //初始化时间
        private void InitDate()
        {
            // 日期框先空着（不按日期过滤），选过日期后才显示并参与查询。
            EventHandler show = (s, e) => ((DateTimePicker)s).CustomFormat = "yyyy-MM-dd";
            foreach (DateTimePicker d in new[] { TxtSDate, TxtEDate })
            {
                // A single space makes the picker display nothing, so its Text trims to "" and
                // btnsele skips the date filter. The first ValueChanged or CloseUp switches the
                // format to a real date, and from then on that picker filters.
                d.CustomFormat = " ";
                d.ValueChanged += show;
                d.CloseUp += show;
            }
        }

        //绑定收费类型
        private void bindcmbCharge()
        {
            DataTable dt = SQLHelper.GetDatatable("select Parking_LeaseType_ID,Parking_LeaseType_Name from Sys_Parking_LeaseType order by Parking_LeaseType_ID Asc");
            // The placeholder row with ID 0 is inserted at index 0. btnsele treats SelectedIndex 0
            // as "no lease-type filter".
            DataRow dr = dt.NewRow();
            dr["Parking_LeaseType_ID"] = "0";
            dr["Parking_LeaseType_Name"] = "选择记录类型";
            dt.Rows.InsertAt(dr, 0);
            CmbLeaseType.DataSource = dt;
            CmbLeaseType.DisplayMember = "Parking_LeaseType_Name";
            CmbLeaseType.ValueMember = "Parking_LeaseType_ID";
        }

        //绑定楼座
        private void bindcmbFloor()
        {
            // The placeholder row works the same way as in bindcmbCharge: index 0 means no area
            // filter. Areas are limited to the current community and ordered by Parking_Area_Ord.
            DataTable dt = SQLHelper.GetDatatable("select Parking_Area_ID,Parking_Area_Name from E_Basic_Parking_Area where Community_ID=" + Main.CommunityID + " order by Parking_Area_Ord Asc");
            DataRow dr = dt.NewRow();
            dr["Parking_Area_ID"] = "0";
            dr["Parking_Area_Name"] = "选择车位区域";
            dt.Rows.InsertAt(dr, 0);
            CmbParkArea.DataSource = dt;
            CmbParkArea.DisplayMember = "Parking_Area_Name";
            CmbParkArea.ValueMember = "Parking_Area_ID";
        }

        //删除记录
        private void btndelete_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("车位租售记录", "删除");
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
                    int total = 0, success = 0, fail = 0, tip = 0, tip2 = 0;
                    // Each selected row is checked in turn. A row with a later record for the same
                    // space counts in tip. A row whose bill is settled counts in tip2. Otherwise
                    // its unsettled bills are deleted first and then the lease row itself.
                    for (int i = dtgv.SelectedRows.Count - 1; i >= 0; i--)
                    {
                        //获取选中记录ID，车位ID
                        total++;
                        string LeaseID = dtgv.SelectedRows[i].Cells["Lease_ID"].Value.ToString();
                        string RoomID = dtgv.SelectedRows[i].Cells["Room_ID"].Value.ToString();
                        string ParkID = dtgv.SelectedRows[i].Cells["Parking_Item_ID"].Value.ToString();
                        if (CheckExist(LeaseID, ParkID))
                        {
                            tip++;
                            continue;
                        }
                        if (CheckFee(LeaseID))
                        {
                            string stemp = "";
                            // The parking status written back depends on the row's 类型 text: 租赁 or
                            // 购买 give "1", 续租 or 退租 give "2", and 收费 gives "3".
                            if (dtgv.SelectedRows[i].Cells["类型"].Value.ToString() == "租赁") { stemp = "1"; }
                            else if (dtgv.SelectedRows[i].Cells["类型"].Value.ToString() == "购买") { stemp = "1"; }
                            else if (dtgv.SelectedRows[i].Cells["类型"].Value.ToString() == "续租") { stemp = "2"; }
                            else if (dtgv.SelectedRows[i].Cells["类型"].Value.ToString() == "退租") { stemp = "2"; }
                            else if (dtgv.SelectedRows[i].Cells["类型"].Value.ToString() == "收费") { stemp = "3"; }

                            DeleteFee(LeaseID);
                            int tt = SQLHelper.Getcmd("delete from E_Fee_Lease_Parking where Lease_ID=" + LeaseID);
                            // The parking item status is changed only when exactly one lease row
                            // was removed. A failed delete leaves the space's status untouched.
                            if (tt == 1)
                            {
                                UpdateStatus(ParkID, stemp);
                                success++;
                            }
                            else
                            {
                                fail++;
                            }
                        }
                        else
                        {
                            tip2++;
                        }
                    }

                    // The summary always states the total, and lists only the outcome counts that
                    // are non-zero. For example, with 3 selected, 2 deleted and 1 blocked by a
                    // later record, it shows the total, success 2 and the later-record line.
                    string result = "共选中： " + total.ToString() + " 条";
                    if (success != 0)
                    {
                        result = result + "\n删除成功： " + success.ToString() + " 条";
                    }
                    if (fail != 0)
                    {
                        result = result + "\n删除失败： " + fail.ToString() + " 条";
                    }
                    if (tip2 != 0)
                    {
                        result = result + "\n已结算无法删除： " + tip2.ToString() + " 条";
                    }
                    if (tip != 0)
                    {
                        result = result + "\n非最新记录无法删除： " + tip.ToString() + " 条";
                    }

                    MessageBox.Show(result, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Refresh_Method();
                }
            }
        }
        /// <summary>
        /// 检查后面有没有记录
        /// </summary>
        private bool CheckExist(string BillID, string ParkID)
        {
            // Returns true when the same parking item already has a lease with a higher Lease_ID
            // in this community. Only the newest record for a space may be deleted.
            DataTable dt = SQLHelper.GetDatatable("select Lease_ID from E_Fee_Lease_Parking where Community_ID=" + Main.CommunityID +
                " and Parking_Item_ID=" + ParkID +
                " and Lease_ID>" + BillID
                );
            if (dt.Rows.Count > 0)
            { return true; }
            return false;
        }
        /// <summary>
        /// 检查有没有结算
        /// </summary>
        private bool CheckFee(string BillID)
        {
            // Looks only at the newest non-void receivable for this lease, among charging items of
            // this community whose Charging_ParkFeeType is 1 or 2. It returns true, meaning
            // deletable, when that bill's status is "0" or when no such bill exists. Any other
            // status returns false.
            DataTable dt = SQLHelper.GetDatatable("select top 1 Receive_Fee_Status from E_Fee_Accounts_Receivable where Receive_Fee_Void=0 and Contact_ID=" + BillID +
                " and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Community_ID=" + Main.CommunityID + " and (Charging_ParkFeeType=1 or Charging_ParkFeeType=2)) order by Accounts_Receivable_ID Desc"
                );
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString() == "0")
                {
                    return true;
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 更新车位状态
        /// </summary>
        private void UpdateStatus(string ParkID, string StatusID)
        {
            SQLHelper.Getcmd("update E_Basic_Parking_Item set Parking_Status_ID=" + StatusID + " where Parking_Item_ID=" + ParkID);
        }

        /// <summary>
        /// 删除未结算账单
        /// </summary>
        private void DeleteFee(string BillID)
        {
            // Removes only status-0 receivables for the same charging-item set that CheckFee
            // inspects. Settled bills are never removed here.
            SQLHelper.Getcmd("delete from E_Fee_Accounts_Receivable where Contact_ID=" + BillID + " and Receive_Fee_Status=0 and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Community_ID=" + Main.CommunityID + " and (Charging_ParkFeeType=1 or Charging_ParkFeeType=2))");
        }

        //退出
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("车位租售记录", "关闭");
            this.Close();
        }

        //查询
        private void btnsele_Click(object sender, EventArgs e)
        {
            // The filter is rebuilt from scratch on every search, and each condition is appended
            // with a leading " and ". The filter text doubles single quotes so that it fits inside
            // the SQL string literals.
            wh = "";
            //按模块查询
            if (txtsele.Text.Trim().ToString() != DEFAULT_TEXT && txtsele.Text.Trim().ToString() != "")
            {
                string key = txtsele.Text.Trim().Replace("'", "''");
                wh = " and (车位 like '%" + key + "%' or 房间 like '%" + key + "%' or 业主 like '%" + key + "%' or 电话 like '%" + key + "%')";
            }

            //按收费日期查询
            if (TxtSDate.Text.Trim().ToString() != "")
            {
                // FormatSDateStr and FormatEDateStr are applied to the start and end pickers. Both
                // bounds are inclusive comparisons on 操作日期.
                wh += " and 操作日期 >= '" + InitForm.FormatSDateStr(TxtSDate.Value) + "'";
            }

            if (TxtEDate.Text.Trim().ToString() != "")
            {
                wh += " and 操作日期 <= '" + InitForm.FormatEDateStr(TxtEDate.Value) + "'";
            }

            //按记录类型查询
            if (CmbLeaseType.SelectedIndex != 0)
            {
                // Matches on the displayed name, not the ID. This works because the outer query
                // exposes the type name as 类型.
                wh = wh + " and 类型='" + CmbLeaseType.Text.ToString().Replace("'", "''") + "'";
            }

            //按车位区域查询
            if (CmbParkArea.SelectedIndex != 0)
            {
                wh = wh + " and 车位区域='" + CmbParkArea.Text.ToString().Replace("'", "''") + "'";
            }

            // A new search always restarts at the first page, so a stale PageCurrent never
            // combines with a new filter.
            pagebtnclass("首页");
        }

        //双击，查看明细
        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                // Column 0 is the hidden Lease_ID, so the row's database key is read even though
                // the user never sees it.
                EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                openwindow();
            }
        }

        //单击，获取用户ID
        private void dtgv_Click(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
            }
        }

        private void openwindow()
        {
            // View needs both a remembered ID and exactly one selected row. DataBindingComplete
            // clears both, so a row must be clicked after each page load.
            if (EditID != "" && dtgv.SelectedRows.Count == 1)
            {
                ParkEdit ae = new ParkEdit();
                ae.Owner = this;
                ae.StartPosition = FormStartPosition.CenterScreen;
                ae.Text = "查看记录";
                ae.FormType = "查看记录";
                ae.EditID = EditID;
                ae.ShowDialog();
            }
            else
            {
                MessageBox.Show("请选中一条明细再进行查看", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        //首页
        private void btnfirstpage_Click(object sender, EventArgs e)
        {
            pagebtnclass("首页");
        }

        //前页
        private void btnprepage_Click(object sender, EventArgs e)
        {
            pagebtnclass("前页");
        }

        //后页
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
            // btnjump is the form's AcceptButton, so pressing Enter in ndpageCurrent lands here.
            // To reach page k, it sets PageCurrent to k-1 and lets 后页 add one. For example, a
            // value of 3 with PageCount 5 becomes 2, then 后页 shows page 3.
            PageCurrent = Convert.ToInt32(ndpageCurrent.Value);
            if (PageCurrent >= PageCount) { pagebtnclass("尾页"); }
            else if (PageCurrent == 0) { pagebtnclass("首页"); }
            else
            {
                PageCurrent = PageCurrent - 1;
                pagebtnclass("后页");
            }
        }

        //查询总行数,绑定总页数
        private void getrowcount()
        {
            // The count runs against the same derived table and filter as the page query.
            // PageCount is the ceiling of RowCount / PageRowNum; for example, 51 rows give 3
            // pages.
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(dt.Rows[0].ItemArray[0].ToString());
            PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(dt.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum)));
            // Capping the spinner at PageCount keeps manual entries in range. When PageCount is 0,
            // the spinner's own rules clamp its Value down to 0.
            ndpageCurrent.Maximum = PageCount;
            lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }

        //按钮方法
        public void pagebtnclass(string btnname)
        {
            //首页
            if (btnname == "首页")
            {
                // When the spinner shows 0, which happens after an empty result, PageCurrent is
                // not reset to 1.
                if (ndpageCurrent.Value != 0)
                {
                    PageCurrent = 1;
                    ndpageCurrent.Value = PageCurrent;
                }
                sqlstr = "select top " + PageRowNum.ToString() + " * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;
            }
            //前页
            else if (btnname == "前页")
            {
                PageCurrent = PageCurrent - 1;
                ndpageCurrent.Value = PageCurrent;
                // Page n is built in three steps: take the top n*PageRowNum rows in display order,
                // keep the last PageRowNum of them by reversing to sortingpage, then restore
                // display order. With 25 rows per page, page 2 is rows 26 to 50.
                sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            //后页
            else if (btnname == "后页")
            {
                PageCurrent = PageCurrent + 1;
                ndpageCurrent.Value = PageCurrent;

                //如果是最后一页，需要特殊处理
                if (PageCurrent == PageCount)
                {
                    sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
                else
                {
                    sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
            }
            //尾页
            else if (btnname == "尾页")
            {
                // Uses the RowCount from the previous count. getrowcount only runs after this
                // query.
                PageCurrent = PageCount;
                ndpageCurrent.Value = PageCurrent;
                sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }

            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            dtgv.DataSource = dt;
            dtgv.AllowUserToAddRows = false;
            // Hides Lease_ID, Room_ID, Parking_Item_ID and Parking_LeaseType_ID, which are
            // positions 0 and 16 to 18 in tablename's select list. Adding or reordering columns
            // there shifts these indexes. Delete still reads the hidden cells by name.
            dtgv.Columns[0].Visible = false;
            dtgv.Columns[16].Visible = false;
            dtgv.Columns[17].Visible = false;
            dtgv.Columns[18].Visible = false;

            // Recounting after every page load keeps lblpagetitle, the spinner maximum and the
            // button states current for the active filter.
            getrowcount();
            setpagebtn();
        }

        //添加序号
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                SolidBrush b = new SolidBrush(this.dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int rowNum = 0;
                // The grid holds only the current page, so numbering restarts at 1 on every page.
                rowNum = (e.RowIndex + 1);
                string RowIndex = rowNum.ToString();
                e.Graphics.DrawString(RowIndex, e.InheritedRowStyle.Font ?? ((Control)sender).Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //页面跳转按钮状态设置
        private void setpagebtn()
        {
            // With zero or one page, all four navigation buttons are disabled. Otherwise the
            // buttons toward the current edge are disabled: next and last on the final page, first
            // and previous on page 1 or when the spinner shows 0.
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

        //右键菜单--删除
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btndelete_Click(null, null);
        }

        //右键菜单--关闭
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnclose_Click(null, null);
        }

        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Right-click first selects the row under the pointer and records its ID. This way the
            // context menu's view and delete act on that row rather than on an earlier selection.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    this.dtgv.ClearSelection();
                    this.dtgv.Rows[e.RowIndex].Selected = true;
                    if (e.ColumnIndex >= 0)
                        this.dtgv.CurrentCell = this.dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }

        //右键菜单--刷新
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh_Method();
        }

        //右键菜单--查看
        private void 查看ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openwindow();
        }

        //给DataGridView绑定完后的操作，解决焦点问题
        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every rebinding. The grid otherwise selects a row by itself, so clearing
            // the selection and EditID stops view or delete from acting on a row the user never
            // picked.
            EditID = "";
            dtgv.ClearSelection();
        }

        private void CmbLeaseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbLeaseType.SelectedIndex > -1)
            {

            }
        }

        private void CmbParkArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbParkArea.SelectedIndex > -1)
            {

            }
        }
        
        //导出到Excel
        private void btnexport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("车位租售记录", "导出");
            // Uses the same filter and order as the grid but without paging, so every matching row
            // is exported.
            string strSql = "select * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;
            DataTable dt = SQLHelper.GetDatatable(strSql);
            if (dt.Rows.Count > 0)
            {
                // The four ID columns are dropped so that only the visible columns go to the
                // spreadsheet.
                dt.Columns.Remove("Lease_ID");
                dt.Columns.Remove("Room_ID");
                dt.Columns.Remove("Parking_Item_ID");
                dt.Columns.Remove("Parking_LeaseType_ID");
                ExcelHelper.ExportToExcel(dt, true);
            }
            else
            {
                MessageBox.Show("无法获取数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        
    }

}
