/*
 * Pages through a community's repair evaluations, each joined to its repair order, repairer and
 * room, in a read-only grid, and opens detail forms for the selected row. A search box and a
 * repairer list build a WHERE fragment in wh, which the count query, every page query and the
 * export all append to the same derived table. getrowcount sets RowCount, PageCount and the page
 * spinner's maximum, pagebtnclass loads one page and then recounts, and setpagebtn enables the
 * paging buttons from those numbers. Clicking, double-clicking or right-clicking a row stores its
 * evaluation and repair IDs in two shared fields that the view actions read.
 */
using PropertyMS.DAL;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public partial class RepairEvaluateManage : Form
    {

        /// <summary>
        /// Usual_Repair_ID of the selected row; stays empty until a row is clicked, and both view
        /// windows refuse to open while their ID is empty.
        /// </summary>
        string RepairEditID = "";
        string EvaluateEditID = "";
        const string DEFAULT_TEXT = "工单号/操作人";//输入框默认提示语

        /// <summary>
        /// Every page query uses this as the TOP size, and getrowcount divides by it.
        /// </summary>
        int PageRowNum = 25;//每页显示行数
        int RowCount = 0;
        int PageCount = 0;
        int PageCurrent = 1;

        string sqlstr = "";
        /// <summary>
        /// Derived table behind every query: evaluations of the current community, left-joined to
        /// their repair record, repairer and room. The Chinese aliases become grid headers and
        /// export columns, and wh filters on 提交人 and 工单号 by these alias names. SQL Server only
        /// allows ORDER BY inside a derived table when TOP is present, hence the large TOP.
        /// </summary>
        string tablename = "(select top 99999999 Repair_Evaluate_ID,TA.Usual_Repair_ID,TB.Usual_Repair_Code as '工单号',Room_Code '房间',Room_Owner '业主',Link_Tel '联系电话',Repair_Evaluate_Score '评价分',Repair_Evaluate_Content '评价内容',TB.Repairer_ID,Repairer_Name as '维修员',Repair_Evaluate_User as '提交人',Repair_Evaluate_Date as '提交日期' from "
        + "(select Repair_Evaluate_ID,Usual_Repair_ID,Repair_Evaluate_Score,Repair_Evaluate_Content,Repair_Evaluate_User,Repair_Evaluate_Date from U_Basic_Repair_Evaluate where community_ID=" + Main.CommunityID + ") as TA "
        + "left join (select Usual_Repair_ID,Usual_Repair_Code,Room_ID,Link_Tel,Repairer_ID from U_Basic_Repair_Record) as TB on TA.Usual_Repair_ID=TB.Usual_Repair_ID "
        + "left join (select Repairer_ID,Repairer_Name from Sys_Basic_Repairer) as TC on TB.Repairer_ID=TC.Repairer_ID "
        + "left join (select Room_ID,Room_Code,Room_Owner from E_Basic_Info_Room)as TD on TB.Room_ID=TD.Room_ID "
        + "order by Repair_Evaluate_ID Desc) as TableA";
        /// <summary>
        /// Newest first is the display order; sortingpage is its reverse and is used to cut the
        /// last page-sized block off a TOP result.
        /// </summary>
        string sortfield = "Repair_Evaluate_ID Desc";
        string sortingpage = "Repair_Evaluate_ID Asc";

        /// <summary>
        /// Extra conditions, each starting with " and", appended after "where 1=1"; empty means no
        /// filter.
        /// </summary>
        string wh = "";

        public RepairEvaluateManage()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the grid it styles already exists.
            PropertyMS.DAL.GvStyle.SetGridViewType(this.dtgv);
        }


        /// <summary>
        /// Recounts first so btnjump compares the spinner against the current PageCount, then
        /// reloads the page the spinner shows.
        /// </summary>
        public void Refresh_Method()
        {
            getrowcount();
            btnjump_Click(null, null);
        }

        private void UserInfo_Load(object sender, EventArgs e)
        {
            //添加日志管理业主评价
            InitForm.AddLog("业主评价", "查看");
            // The export button is disabled by the designer, so it only becomes usable if
            // CheckRole finds the permission.
            CheckRole();
            bindcmbStatus();
            SetDefaultText();
            // Loads page 1 with no filter; PageCount is still 0 here, which the first-page query
            // does not use, and pagebtnclass recounts afterwards.
            pagebtnclass("首页");


        }

        ///<summary>
        ///检查权限
        ///</summary>
        private void CheckRole()
        {
            // With this form's Name the permission value looked for is
            // "RepairEvaluateManage-btnexport".
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnexport"))
            {
                this.btnexport.Enabled = true;
            }
        }

        ///<summary>
        ///设置搜索框的默认提示语
        ///</summary>
        private void SetDefaultText()
        {
            // The hint text doubles as the box's value, so btnsele must treat DEFAULT_TEXT as no
            // keyword.
            txtsele.Text = DEFAULT_TEXT;
            txtsele.ForeColor = Color.Gray;
        }

        private void txtsele_Enter(object sender, EventArgs e)
        {
            if (txtsele.Text == DEFAULT_TEXT)
            {
                txtsele.Text = "";
                txtsele.ForeColor = Color.Black; //获得焦点时，修改字体颜色背景
            }
        }

        private void txtsele_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtsele.Text))
                SetDefaultText();  //没有输入文本时，显示默认文本提示
        }

        //绑定维修员下拉列表
        private void bindcmbStatus()
        {

            string strsql = "select Repairer_ID,Repairer_Name from Sys_Basic_Repairer";
            // Each repairer becomes one list entry; the placeholder inserted at index 0 carries ID
            // "0".
            DataTable dt = SQLHelper.GetDatatable(strsql);

            DataRow dr = dt.NewRow();
            dr["Repairer_ID"] = "0";
            dr["Repairer_Name"] = "选择维修员";
            dt.Rows.InsertAt(dr, 0);

            this.cmbRepairer.DataSource = dt;
            this.cmbRepairer.DisplayMember = "Repairer_Name";
            this.cmbRepairer.ValueMember = "Repairer_ID";
        }


        private void btnclose_Click(object sender, EventArgs e)
        {
            //添加日志管理关闭
            InitForm.AddLog("业主评价", "关闭");
            this.Close();
        }

        /// <summary>
        /// Rebuilds wh from scratch on each search, so earlier filters never pile up, then shows
        /// page 1 of the new result.
        /// </summary>
        private void btnsele_Click(object sender, EventArgs e)
        {
            wh = "";
            if ((this.txtsele.Text.Trim().ToString() != DEFAULT_TEXT) && (this.txtsele.Text.Trim().ToString() != ""))
            {
                // Doubles single quotes and wraps [, % and _ in brackets so they match literally
                // inside LIKE; for example a_1 becomes a[_]1.
                string keyword = this.txtsele.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]");
                wh = " and (提交人 like '%" + keyword + "%' or 工单号 like '%" + keyword + "%')";
            }

            // Index 0 is the "选择维修员" placeholder, so only a real repairer adds a Repairer_ID
            // condition.
            if (this.cmbRepairer.SelectedIndex.ToString() != "0")
            {
                wh = wh + " and (Repairer_ID=" + this.cmbRepairer.SelectedValue.ToString() + ")";
            }

            pagebtnclass("首页");
        }

        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            if (this.dtgv.SelectedRows != null && this.dtgv.SelectedRows.Count > 0)
            {
                // The ID columns are hidden in the grid but still bound, so they can be read from
                // the row.
                EvaluateEditID = dtgv.SelectedRows[0].Cells["Repair_Evaluate_ID"].Value.ToString();
                RepairEditID = dtgv.SelectedRows[0].Cells["Usual_Repair_ID"].Value.ToString();
                openwindowEvaluate();
            }
        }

        /// <summary>
        /// Opens the repair-order form modally for RepairEditID; both callers here pass "查看", and
        /// any other value opens it as "修改".
        /// </summary>
        private void openwindow(string opentype)
        {
            RepairRecordManageAddEdit wf = new RepairRecordManageAddEdit();
            wf.Owner = this;
            wf.StartPosition = FormStartPosition.CenterScreen;
            if (RepairEditID != "")
            {
                if (opentype == "查看")
                {
                    wf.Text = "查看";
                    wf.FormType = "查看";
                }
                else
                {
                    wf.Text = "修改";
                    wf.FormType = "修改";
                }
                wf.EditID = RepairEditID;
                wf.SourceType = "RepairEvaluateManage";
            }
            else
            {
                MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            wf.ShowDialog();
        }

        private void dtgv_Click(object sender, EventArgs e)
        {
            if (this.dtgv.SelectedRows != null && this.dtgv.SelectedRows.Count > 0)
            {
                EvaluateEditID = dtgv.SelectedRows[0].Cells["Repair_Evaluate_ID"].Value.ToString();
                RepairEditID = dtgv.SelectedRows[0].Cells["Usual_Repair_ID"].Value.ToString();
            }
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

        private void btnjump_Click(object sender, EventArgs e)
        {
            // Runs when Enter is pressed, since this hidden button is the form's AcceptButton, and
            // from Refresh_Method.
            PageCurrent = Convert.ToInt32(ndpageCurrent.Value);

            // Any page at or past the last page, including the spinner value when PageCount is 0,
            // loads the last page.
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
                // Steps back one page so the next-page branch steps forward again; for example
                // spinner 2 with PageCount 3 gives PageCurrent 1, then "后页" loads page 2.
                PageCurrent = PageCurrent - 1;
                pagebtnclass("后页");
            }
        }
        #region 分页函数
        /// <summary>
        /// 获取总行数，并计算总页数
        /// </summary>
        private void getrowcount()
        {
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(dt.Rows[0].ItemArray[0].ToString());
            // Rounds up so a partial page counts; for example 60 rows at 25 per page is 2.4,
            // giving 3 pages.
            PageCount = Convert.ToInt32(Math.Ceiling((Convert.ToDecimal(dt.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum))));//向上舍入
            // Lowering the maximum clamps the spinner value, so with no rows it drops to 0.
            ndpageCurrent.Maximum = PageCount;
            lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }
        //按键分类动作
        public void pagebtnclass(string btnname)
        {
            //首页
            if (btnname == "首页")
            {
                // A spinner at 0 means the maximum was set to 0 because there are no rows, so the
                // page number is left alone.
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
                // Takes the newest PageRowNum*PageCurrent rows, keeps the oldest 25 of them by
                // reversing the order, then restores newest-first; page 3 at 25 rows per page
                // yields rows 51 to 75.
                sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            //后页
            else if (btnname == "后页")
            {
                PageCurrent = PageCurrent + 1;
                ndpageCurrent.Value = PageCurrent;
                // The last page can be partial, so its TOP is RowCount minus the rows on earlier
                // pages; 60 rows on page 3 gives 60 - 2*25 = 10.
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
                PageCurrent = PageCount;
                ndpageCurrent.Value = PageCurrent;
                // Same partial-page count as the next-page branch reaching PageCount; with 0 rows
                // PageCurrent is 0 and the TOP becomes 0 - (-1)*25 = 25 over an empty set.
                sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }

            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            dtgv.DataSource = dt;
            dtgv.AllowUserToAddRows = false;

            // Hidden rather than dropped because the row handlers read these IDs from the grid
            // cells.
            dtgv.Columns["Repair_Evaluate_ID"].Visible = false;
            dtgv.Columns["Usual_Repair_ID"].Visible = false;
            dtgv.Columns["Repairer_ID"].Visible = false;
            // Recounts after each load so the label, spinner maximum and button states reflect
            // rows added or removed since the last count.
            getrowcount();
            setpagebtn();
        }
        #endregion
        #region 添加序列编号
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                System.Drawing.SolidBrush rowNumberBrush = new System.Drawing.SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);
                //获取当前为第几条记录
                int currentdisplaylocation = 0;
                // Numbers restart at 1 on each page because RowIndex is relative to the loaded
                // page, not to the whole result.
                currentdisplaylocation = e.RowIndex + 1;
                string line_str = currentdisplaylocation.ToString();
                //在当前行 前两个id位置的 x x 位置显示 第几条记录
                e.Graphics.DrawString(line_str, e.InheritedRowStyle.Font ?? ((Control)sender).Font, rowNumberBrush,
                    e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);

            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        #endregion
        #region 置灰按钮
        private void setpagebtn()
        {
            // Zero or one page checks first, so a single page disables every button even though
            // PageCurrent equals PageCount.
            if (PageCount == 1 || PageCount == 0)
            {
                //首页不可用
                btnfirstpage.Enabled = false;
                //前页不可用
                btnprepage.Enabled = false;
                //后页不可用
                btnnextpage.Enabled = false;
                //尾页不可用
                btnlastpage.Enabled = false;
            }
            else if (PageCurrent == PageCount)
            {
                //首页可用
                btnfirstpage.Enabled = true;
                //前页可用
                btnprepage.Enabled = true;
                //后页不可用
                btnnextpage.Enabled = false;
                //尾页不可用
                btnlastpage.Enabled = false;
            }
            else if (PageCurrent == 1 || PageCurrent == 0)
            {
                //首页不可用
                btnfirstpage.Enabled = false;
                //前页不可用
                btnprepage.Enabled = false;
                //后页可用
                btnnextpage.Enabled = true;
                //尾页可用
                btnlastpage.Enabled = true;
            }
            else
            {
                //首页可用
                btnfirstpage.Enabled = true;
                //前页可用
                btnprepage.Enabled = true;
                //后页可用
                btnnextpage.Enabled = true;
                //尾页可用
                btnlastpage.Enabled = true;
            }
        }
        #endregion
        #region dtgv右键操作
        /// <summary>
        /// Right-clicking a data row selects it and records its IDs before the menu opens, so the
        /// menu actions work on the row under the cursor; header clicks have RowIndex -1 and are
        /// ignored.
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
                    EvaluateEditID = dtgv.SelectedRows[0].Cells["Repair_Evaluate_ID"].Value.ToString();
                    RepairEditID = dtgv.SelectedRows[0].Cells["Usual_Repair_ID"].Value.ToString();
                    // The menu is shown at the cursor's screen position rather than attached to
                    // the grid.
                    this.contextMenuStrip1.Show(MousePosition.X, MousePosition.Y);
                }
            }
        }
        #endregion
        #region DataGridView类型划分
        /// <summary>
        /// Has no body, so binding does not change the grid beyond pagebtnclass's column hiding.
        /// </summary>
        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Has no body, so picking a repairer only filters once 查询 is clicked.
        /// </summary>
        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbRepairer.SelectedIndex > -1)
            {

            }
        }


        /// <summary>
        /// Keeps the current filter and the page number in the spinner.
        /// </summary>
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
            //添加日志管理导出
            InitForm.AddLog("业主评价", "导出");

            // Runs the same filtered query as the pages without TOP, so every matching row is
            // exported newest first.
            string strsql = "select * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;
            DataTable dt = SQLHelper.GetDatatable(strsql);

            if (dt.Rows.Count > 0)
            {
                // Drops the three internal ID columns so only the aliased columns reach the
                // spreadsheet.
                dt.Columns.Remove("Repair_Evaluate_ID");
                dt.Columns.Remove("Usual_Repair_ID");
                dt.Columns.Remove("Repairer_ID");
                ExcelHelper.ExportToExcel(dt, true);
            }
            else
            {
                // Shown both when nothing matches and when the query returns no rows.
                MessageBox.Show("无法获取数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void BtnShowEvaluate_Click(object sender, EventArgs e)
        {
            openwindowEvaluate();
        }

        private void 查看评价ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openwindowEvaluate();
        }

        /// <summary>
        /// Opens the evaluation form modally for EvaluateEditID, after the row is chosen by click,
        /// double-click or right-click.
        /// </summary>
        private void openwindowEvaluate()
        {
            RepairEvaluateManageAddEdit wf = new RepairEvaluateManageAddEdit();
            wf.Owner = this;
            wf.StartPosition = FormStartPosition.CenterScreen;
            if (EvaluateEditID != "")
            {
                wf.EditID = EvaluateEditID;
            }
            else
            {
                MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            wf.ShowDialog();
        }
    }
}
