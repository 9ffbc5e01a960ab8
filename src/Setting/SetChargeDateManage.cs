/*
 * Shows the rooms of the current community (filtered by Main.CommunityID) in a paged, read-only
 * grid, and opens SetChargeDateEdit as a modal dialog to view or set one room's charge start date.
 * Each page is fetched with SQL built from the fixed derived table in tablename, the filter
 * fragment in wh and two opposite sort orders, using nested TOP queries. PageCurrent, PageCount,
 * RowCount, wh and EditID are shared by the search, paging, menu and grid handlers. On load the
 * form writes a log entry, applies the role check, fills the floor combo, sets the search
 * placeholder and shows the first page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace PropertyMS.Setting
{
    public partial class SetChargeDateManage : Form
    {
        #region 窗体初始化，页面部分代码
        public SetChargeDateManage()
        {
            InitializeComponent();
            DAL.GvStyle.SetGridViewType(dtgv);
        }

        /// <summary>
        /// Room_ID of the chosen row as text, where empty means no row is chosen. Grid click,
        /// double-click and right-click set it, and every rebind clears it. openwindow refuses to
        /// open while it is empty.
        /// </summary>
        string EditID = "";
        /// <summary>
        /// Recounts under the current filter, then reloads the page number shown in ndpageCurrent
        /// through btnjump_Click. If rows were removed and that page no longer exists, the jump
        /// falls back to the last page.
        /// </summary>
        public void Refresh_Method()
        {
            getrowcount();
            btnjump_Click(null, null);
        }
        int PageRowNum = 25;//一页多少条记录，可自行定义
        int RowCount = 0;//返回总数量
        int PageCount = 0;//返回总页数
        int PageCurrent = 1;//当前页码，初始为1
        string sqlstr = "";//执行的sql语句

        //因为弹出窗体会丢失查询条件，下面语句修改时需要引用
        string tablename = "(select top 9999999 R.Room_ID,Floor_Name as '楼座',U.Unit_Name as '单元',R.Room_Code as '房间',Room_Floor as '楼层',R.Building_Area as '建筑面积',case R.Room_Type when 1 then '住宅' when 0 then '商铺' when 2 then '公寓' when 3 then '写字楼' when 4 then '其他' end as '房产类型',case R.Sale_Type when 1 then '计费' else '不计费' end as '计费/不计费',case R.Empty_Room when 1 then '入住' when 0 then '空置' end as '入住/空置',R.Room_Owner as '业主',R.Tel as '电话',CONVERT(varchar(100), R.Check_IN_Date, 111) as '入住日期',CONVERT(varchar(100), R.Charging_Date, 111) as '开始计费日期',R.Room_Mark as '备注',F.Floor_Ord,U.Unit_Ord,R.Room_Floor,R.Room_Code from (select * from E_Basic_Info_Room where Community_ID=" + Main.CommunityID + ") as R left join (select * from E_Basic_Info_Unit) as U on R.Unit_ID=U.Unit_ID left join (select * from E_Basic_Info_Floor) as F on U.Floor_ID=F.Floor_ID order by F.Floor_Ord Asc,U.Unit_Ord Asc,R.Room_Floor Asc,R.Room_Code Asc) as TableA";
        /// <summary>
        /// The same key order as the ORDER BY inside tablename. sortingpage is its exact reverse,
        /// and the paging queries depend on that to take the tail of a TOP n set.
        /// </summary>
        string sortfield = "Floor_Ord ASC,Unit_Ord ASC,Room_Floor ASC,Room_Code ASC";
        string sortingpage = "Floor_Ord DESC,Unit_Ord DESC,Room_Floor DESC,Room_Code DESC";//上一页的语句。
        /// <summary>
        /// Filter fragment appended after "where 1=1". Each clause starts with " and" and names the
        /// Chinese column aliases, because it applies to the outer derived table. It is rebuilt
        /// only by btnsele_Click and kept for paging and refresh.
        /// </summary>
        string wh = "";

        /// <summary>
        /// pagebtnclass runs last so the first query sees the empty wh and the combos already
        /// bound. That call also fills RowCount and PageCount through getrowcount.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("设置计费日期", "查看");
            CheckRole();//权限
            bindcmbFloor();//数据
            SetDefaultText();
            pagebtnclass("首页");
        }

        /// <summary>
        /// Editing starts disabled in the designer. Both the button and the context menu item are
        /// enabled only when Main.HP holds the value "SetChargeDateManage-btnedit".
        /// </summary>
        private void CheckRole()
        {
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnedit"))
            {
                btnedit.Enabled = true;
                修改ToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// The placeholder row with Floor_ID 0 sits at index 0, so btnsele_Click treats
        /// SelectedIndex 0 as no floor filter. Selecting a floor cascades through
        /// cmbFloor_SelectedIndexChanged to the unit list.
        /// </summary>
        private void bindcmbFloor()
        {
            string cmdtext = "select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=" + Main.CommunityID;
            cmdtext += " order by Floor_Ord Asc";
            System.Data.DataTable dt = DAL.SQLHelper.GetDatatable(cmdtext);
            DataRow row = dt.NewRow();
            row["Floor_ID"] = "0";
            row["Floor_Name"] = "选择楼座";
            dt.Rows.InsertAt(row, 0);

            cmbFloor.DataSource = dt;
            cmbFloor.DisplayMember = "Floor_Name";
            cmbFloor.ValueMember = "Floor_ID";
        }

        private void cmbFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads Floor_ID from the bound DataRowView rather than SelectedValue, so it does not
            // depend on ValueMember having been set. For the placeholder (Floor_ID 0) the query
            // returns no units, which leaves only the "选择单元" row.
            if (cmbFloor.SelectedIndex > -1)
            {
                DataRowView dr = (DataRowView)cmbFloor.SelectedItem;
                string floorid = dr.Row["Floor_ID"].ToString();
                System.Data.DataTable dt = DAL.SQLHelper.GetDatatable("select Unit_ID,Unit_Name from E_Basic_Info_Unit where Floor_ID=" + floorid + " order by Unit_Ord Asc");
                DataRow row = dt.NewRow();
                row["Unit_ID"] = "0";
                row["Unit_Name"] = "选择单元";
                dt.Rows.InsertAt(row, 0);
                cmbUnit.DataSource = dt;
                cmbUnit.DisplayMember = "Unit_Name";
                cmbUnit.ValueMember = "Unit_ID";
            }
        }
        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same cascade one level down. The placeholder unit 0 yields a room list holding only
            // "选择房间", which resets any room filter.
            if (cmbUnit.SelectedIndex > -1)
            {
                DataRowView dr = (DataRowView)cmbUnit.SelectedItem;
                string unitid = dr.Row["Unit_ID"].ToString();
                System.Data.DataTable dt = DAL.SQLHelper.GetDatatable("select Room_ID,Room_Code from E_Basic_Info_Room where Unit_ID=" + unitid + " order by Room_Floor Asc,Room_Code Asc");
                DataRow row = dt.NewRow();
                row["Room_ID"] = "0";
                row["Room_Code"] = "选择房间";
                dt.Rows.InsertAt(row, 0);
                cmbRoom.DataSource = dt;
                cmbRoom.DisplayMember = "Room_Code";
                cmbRoom.ValueMember = "Room_ID";
            }
        }

        /// <summary>
        /// Grey hint text in the search box. txtsele_Enter clears it only while it is still the
        /// hint, txtsele_Leave restores it when the box is left empty, and btnsele_Click never
        /// searches for it.
        /// </summary>
        private const string DEFAULT_TEXT = "房间号/姓名/电话";
        private void SetDefaultText()
        {
            txtsele.Text = DEFAULT_TEXT;
            txtsele.ForeColor = Color.Gray;
        }

        private void txtsele_Enter(object sender, EventArgs e)
        {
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
        #endregion

        #region 按钮
        /// <summary>
        /// No selection check here. openwindow shows the warning when EditID is empty.
        /// </summary>
        private void btnedit_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("设置计费日期", "设置");
            openwindow("设置");
        }

        /// <summary>
        /// The log entry is written before the selection check, so a cancelled or empty attempt is
        /// still logged.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("设置计费日期", "清除");
            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要清除的记录后再进行删除操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult result = MessageBox.Show("清除后不可恢复，确定要清除所选房间已设置的开始计费日期吗？", "提示", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
            {
                // Cells[0] is Room_ID, the first column of tablename. Receivables are deleted
                // first because they are found through a subquery on the charge records. Once
                // those records are gone, the subquery would match nothing.
                for (int i = 0; i < dtgv.SelectedRows.Count; i++)
                {
                    if (dtgv.SelectedRows[i].Selected == true)
                    {
                        string cmdtext = "";
                        cmdtext += "delete from E_Fee_Accounts_Receivable";
                        cmdtext += " where Charge_Record_ID in (select Charge_Record_ID from E_Fee_Charge_Record where Room_ID=" + dtgv.SelectedRows[i].Cells[0].Value + " and Charge_Record_No='0' and Charge_Record_Mark='设置计费日期')";
                        DAL.SQLHelper.Getcmd(cmdtext);

                        string cmdtext2 = "";
                        cmdtext2 += "delete from E_Fee_Charge_Record";
                        cmdtext2 += " where Room_ID=" + dtgv.SelectedRows[i].Cells[0].Value + " and Charge_Record_No='0' and Charge_Record_Mark='设置计费日期'";
                        DAL.SQLHelper.Getcmd(cmdtext2);
                    }
                }
                MessageBox.Show("清除完成", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Refresh_Method();
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("设置计费日期", "关闭");
            this.Close();
        }

        private void btnsele_Click(object sender, EventArgs e)
        {
            // Rebuilds the filter from scratch on every search. Single quotes are doubled before
            // the text is placed inside the SQL literals. The free text is matched with LIKE
            // against owner, phone, room code and remark.
            wh = "";
            if (txtsele.Text.Trim().ToString() != DEFAULT_TEXT && txtsele.Text.Trim().ToString() != "")
            {
                wh = " and (业主 like '%" + txtsele.Text.Trim().Replace("'", "''") + "%' or 电话 like '%" + txtsele.Text.Trim().Replace("'", "''") + "%' or 房间 like '%" + txtsele.Text.Replace("'", "''") + "%' or 备注 like '%" + txtsele.Text.Replace("'", "''") + "%')";
            }

            // Index 0 is the placeholder row, so only a real choice adds a clause. The clause
            // compares the displayed name with the aliased column, for example " and 楼座 = 'A'".
            if (cmbFloor.SelectedIndex.ToString() != "0")
            {
                wh = wh + " and 楼座 = '" + cmbFloor.Text.Replace("'", "''") + "'";
            }
            if (cmbUnit.SelectedIndex.ToString() != "0")
            {
                wh = wh + " and 单元 = '" + cmbUnit.Text.Replace("'", "''") + "'";
            }
            if (cmbRoom.SelectedIndex.ToString() != "0")
            {
                wh = wh + " and 房间 = '" + cmbRoom.Text.Replace("'", "''") + "'";
            }
            // Jumps back to page 1. The page count for the new filter is refreshed inside
            // pagebtnclass.
            pagebtnclass("首页");
        }
        #endregion

        #region 表格操作
        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            // Opens the dialog in "查看" mode for the first selected row.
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
        #endregion

        #region 分页功能

        //打开外挂窗口操作
        private void openwindow(string opentype)
        {
            SetChargeDateEdit editForm = new SetChargeDateEdit();
            editForm.Owner = this;
            editForm.StartPosition = FormStartPosition.CenterScreen;
            // Any opentype other than "查看" opens in "设置" mode. With no chosen row, a warning is
            // shown and the dialog is never created as visible.
            if (EditID != "")
            {
                if (opentype == "查看")
                {
                    editForm.Text = "查看";
                    editForm.FormType = "查看";
                }
                else
                {
                    editForm.Text = "设置";
                    editForm.FormType = "设置";
                }
                editForm.EditID = EditID;
            }
            else
            {
                MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The dialog is modal and owned by this form. The grid is not reloaded here after the
            // dialog closes.
            editForm.ShowDialog();
        }

        //分页功能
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
            // btnjump is the form's AcceptButton, so pressing Enter runs this. A middle page is
            // reached by subtracting one and reusing the "后页" query. For example, with 5 pages and
            // the control set to 3, PageCurrent becomes 2 and "后页" returns it to 3.
            PageCurrent = Convert.ToInt32(ndpageCurrent.Value);
            if (PageCurrent >= PageCount)
            {
                pagebtnclass("尾页");
            }
            else if (PageCurrent == 0)
            {
                pagebtnclass("首页");
            }
            else//中间页跳转
            {
                PageCurrent -= 1;
                pagebtnclass("后页");
            }
        }

        //执行语句，获得返回的总行数，计算总页数
        private void getrowcount()
        {
            // Example: 60 rows at 25 per page gives Ceiling(2.4) = 3 pages. With no rows PageCount
            // is 0, and the spinner's Maximum drops to 0.
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;
            DataTable dtcount = DAL.SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(dtcount.Rows[0].ItemArray[0].ToString());
            PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(dtcount.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum)));
            ndpageCurrent.Maximum = PageCount;
            lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }

        /// <summary>
        /// Every branch first sets PageCurrent and the spinner, and then one query fills the grid.
        /// "前页" and "后页" use the counts left by the previous call.
        /// </summary>
        public void pagebtnclass(string btnname)
        {
            if (btnname == "首页")
            {
                // When there are no rows, Maximum is 0 and the value is 0. Setting 1 would then
                // exceed Maximum, which NumericUpDown rejects with an exception.
                if (ndpageCurrent.Value != 0)
                {
                    PageCurrent = 1;
                    ndpageCurrent.Value = PageCurrent;
                }
                sqlstr = "select top " + PageRowNum.ToString() + " * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;
            }
            else if (btnname == "前页")
            {
                // Example moving from page 3 to page 2: the inner TOP 50 in ascending order is
                // reversed and its top 25 taken, which gives rows 26–50. These are then sorted
                // ascending again.
                PageCurrent -= 1;
                ndpageCurrent.Value = PageCurrent;
                //使用两个逆序的嵌套语句获得上一页的查询
                sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            else if (btnname == "后页")
            {
                PageCurrent += 1;
                ndpageCurrent.Value = PageCurrent;
                // The last page may be short. For 60 rows on page 3 it takes 60 - 2*25 = 10 rows
                // (51–60). A full TOP 25 of the reversed set would instead repeat rows 36–50.
                if (PageCurrent == PageCount)
                {
                    sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
                else
                {//采用一个子语句查询出当前页之前的所有行，倒序取该页的数量，然后再正序
                    sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
            }
            else if (btnname == "尾页")
            {
                // Uses the same short-page count as "后页" on the last page. With PageCount 0 this
                // yields an empty result.
                PageCurrent = PageCount;
                ndpageCurrent.Value = PageCurrent;
                //尾页的计算公式是总行数-前一页行数
                sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            DataTable dt = DAL.SQLHelper.GetDatatable(sqlstr);
            dtgv.DataSource = dt;
            dtgv.AllowUserToAddRows = false;
            // The key and sort-helper columns must exist in every result, because they are looked
            // up by name and hidden. Cells[0] stays Room_ID for EditID.
            dtgv.Columns["Room_ID"].Visible = false;
            dtgv.Columns["Floor_Ord"].Visible = false;
            dtgv.Columns["Unit_Ord"].Visible = false;
            dtgv.Columns["Room_Floor"].Visible = false;
            dtgv.Columns["Room_Code"].Visible = false;
            dtgv.Columns["楼层"].Visible = false;
            // Recounting after each load keeps the label, the spinner's Maximum and the button
            // states current when rows change between calls.
            getrowcount();
            setpagebtn();
        }

        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // Paints the 1-based row number in the row header, offset 10,5 from the row's
                // corner. The index is relative to the bound page, so every page restarts at 1.
                SolidBrush b = new SolidBrush(this.dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int i = 0;
                i = e.RowIndex + 1;

                string st = i.ToString();
                e.Graphics.DrawString(st, e.InheritedRowStyle.Font ?? ((Control)sender).Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception error)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + error.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //判断显示与使用按钮
        private void setpagebtn()
        {
            // The single-page check must come first. With 1 page and PageCurrent 1, the "last
            // page" branch would otherwise leave Previous enabled. For example, on page 3 of 3
            // only First and Previous are enabled.
            if (PageCount == 1 || PageCount == 0)
            {
                //只有1页或者0页
                btnfirstpage.Enabled = false;
                btnprepage.Enabled = false;
                btnnextpage.Enabled = false;
                btnlastpage.Enabled = false;
            }
            else if (PageCurrent == PageCount)
            {
                //最后一页
                btnfirstpage.Enabled = true;
                btnprepage.Enabled = true;
                btnnextpage.Enabled = false;
                btnlastpage.Enabled = false;
            }
            else if (PageCurrent == 1 || PageCurrent == 0)
            {
                //第一页或者0页
                btnfirstpage.Enabled = false;
                btnprepage.Enabled = false;
                btnnextpage.Enabled = true;
                btnlastpage.Enabled = true;
            }
            else
            {
                //中间页
                btnfirstpage.Enabled = true;
                btnprepage.Enabled = true;
                btnnextpage.Enabled = true;
                btnlastpage.Enabled = true;
            }
        }
        #endregion
        #region 外链菜单

        private void 修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Goes through btnedit_Click so the log entry and the open path match the button.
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

        /// 当右键单击一个表格时，自动选中当前行
        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click on a data cell first selects that row, so EditID and the menu actions
            // refer to the clicked row. RowIndex -1 is the column header, and ColumnIndex -1 is
            // the row header.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    dtgv.ClearSelection();//取消选择
                    //设置所在行被选择
                    dtgv.Rows[e.RowIndex].Selected = true;
                    if (e.ColumnIndex >= 0)
                        dtgv.CurrentCell = dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                    //弹出操作菜单
                    //ContextMenuStrip弹出的位置应该是鼠标在表格上点击的位置，这里是获取坐标
                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }

        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps the current filter and page, as Refresh_Method does.
            Refresh_Method();
        }

        private void 查看ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the EditID set by the last click or right-click.
            openwindow("查看");
        }

        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each page load drops the previous selection and EditID. A row id from an earlier
            // page therefore cannot be opened until the user picks a row again.
            EditID = "";
            dtgv.ClearSelection();
        }

        #endregion

        private void cmbRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
