/*
 * Shows the current community's repair results in a read-only grid, one page at a time, joining
 * each result with its repair record, repairer and room. A search text and a repairer choice are
 * turned into a SQL fragment held in `wh`, and the count, page and export queries all share it.
 * `pagebtnclass` loads a page, then calls `getrowcount` to refresh the totals and `setpagebtn` to
 * enable the paging buttons. Grid clicks store the selected row's two IDs, and the two open-window
 * methods read those IDs to show detail dialogs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using grproLib;
using System.Drawing;

namespace PropertyMS.Setting
{
    public partial class RepairResultManage : Form
    {
        #region//全局变量
        /// <summary>
        /// Placeholder shown in grey in the search box. `btnsele_Click` treats it the same as empty
        /// input.
        /// </summary>
        private const string DEFAULT_TEXT = "工单号/操作人";
        /// <summary>
        /// Hold the IDs of the selected row. An empty string means no row has been picked, and the
        /// open-window methods then warn instead of opening.
        /// </summary>
        private string ResultEditID = "";
        private string RepairEditID = "";
        private int PageRowNum = 25;//每页数据行数
        private int RowCount = 0;//记录数
        private int PageCount = 0;//总页数
        private int PageCurrent = 1;//当前页
        private string sqlstr = "";//sql字符串
        /// <summary>
        /// Joined result set used as a derived table by every query. The `top 99999999` is there
        /// because SQL Server only accepts ORDER BY inside a derived table when TOP is present. The
        /// outer queries sort again in any case.
        /// </summary>
        private string tablename = @"(select top 99999999 Repair_Result_ID,TA.Usual_Repair_ID,TB.Usual_Repair_Code as '工单号',Room_Code '房间',Room_Owner '业主',Link_Tel '联系电话',Repair_Result_Content '维修结果',TB.Repairer_ID,Repairer_Name as '维修员',Repair_Result_User as '提交人',Repair_Result_Date as '提交日期' from (select Repair_Result_ID,Usual_Repair_ID,Repair_Result_Content,Repair_Result_User,Repair_Result_Date from U_Basic_Repair_Result where community_ID=" + Main.CommunityID + ") as TA left join (select Usual_Repair_ID,Usual_Repair_Code,Room_ID,Link_Tel,Repairer_ID from U_Basic_Repair_Record) as TB on TA.Usual_Repair_ID=TB.Usual_Repair_ID left join (select Repairer_ID,Repairer_Name from Sys_Basic_Repairer) as TC on TB.Repairer_ID=TC.Repairer_ID left join (select Room_ID,Room_Code,Room_Owner from E_Basic_Info_Room)as TD on TB.Room_ID=TD.Room_ID order by Repair_Result_ID Desc) as TableA";//表名
        private string sortfield = "Repair_Result_ID Desc";//排序字段
        /// <summary>
        /// The reverse of `sortfield`. Paging queries use it as the middle step that flips the
        /// oversized slice so its last rows can be taken with TOP.
        /// </summary>
        private string sortingpage = "Repair_Result_ID Asc";//反向排序
        /// <summary>
        /// Extra WHERE conditions. It is empty or starts with " and", so it can follow "where 1=1"
        /// directly.
        /// </summary>
        private string wh = "";
        #endregion

        public RepairResultManage()
        {
            InitializeComponent();
            // Grid styling is applied after InitializeComponent because `dtgv` only exists once
            // that has run.
            DAL.GvStyle.SetGridViewType(dtgv);
        }

        /// <summary>
        /// Reloads the data and tries to stay on the page shown in the spinner. The count runs
        /// first so that `btnjump_Click` compares against the new page total; if rows were removed,
        /// it falls back to the last page.
        /// </summary>
        public void Refresh_Method()
        {
            getrowcount();

            btnjump_Click(null, null);
        }

        private void UserInfo_Load(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("维修结果", "查看");
            CheckRole();
            bindcmbStatus();
            SetDefaultText();
            // Runs last so that the export permission, the repairer list and the placeholder are
            // in place before the first page loads.
            pagebtnclass("首页");
        }

        /// <summary>
        /// 检查用户权限
        /// </summary>
        private void CheckRole()
        {
            // The export button is disabled by default and is enabled only when the permission set
            // holds this form's name plus "-btnexport".
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnexport"))
            {
                btnexport.Enabled = true;
            }
        }

        #region//检索框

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


        /// <summary>
        /// Fills the repairer filter. A placeholder row with ID "0" is inserted at index 0, and
        /// `btnsele_Click` uses index 0 to mean "no repairer filter".
        /// </summary>
        private void bindcmbStatus()
        {
            string sql = "select Repairer_ID,Repairer_Name from Sys_Basic_Repairer";
            DataTable dt = DAL.SQLHelper.GetDatatable(sql);
            DataRow row = dt.NewRow();
            row["Repairer_ID"] = "0";
            row["Repairer_Name"] = "选择维修员";
            dt.Rows.InsertAt(row, 0);

            this.cmbRepairer.DataSource = dt;
            this.cmbRepairer.DisplayMember = "Repairer_Name";
            this.cmbRepairer.ValueMember = "Repairer_ID";
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("维修结果", "关闭");
            Close();
        }

        private void btnsele_Click(object sender, EventArgs e)
        {
            // Rebuilds the filter from scratch each time, so conditions from earlier searches do
            // not pile up.
            wh = "";
            if (txtsele.Text.Trim().ToString() != DEFAULT_TEXT && txtsele.Text.Trim().ToString() != "")
            {
                // Matches the text against submitter or work order number. Single quotes are
                // doubled so the text stays inside the SQL string literal.
                wh = " and (提交人 like '%" + txtsele.Text.Trim().ToString().Replace("'", "''") + "%' or 工单号 like '%" + txtsele.Text.Trim().ToString().Replace("'", "''") + "%')";
            }
            if (cmbRepairer.SelectedIndex.ToString() != "0")
            {
                wh += " and (Repairer_ID=" + cmbRepairer.SelectedValue.ToString() + ")";
            }
            // Each new search starts again at page one.
            pagebtnclass("首页");
        }
        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                // Double-click opens the result viewer, so the result ID is the one that matters
                // here. The repair ID is also stored so the record viewer opens the same row.
                RepairEditID = dtgv.SelectedRows[0].Cells["Usual_Repair_ID"].Value.ToString();
                ResultEditID = dtgv.SelectedRows[0].Cells["Repair_Result_ID"].Value.ToString();
                openwindowResult("查看");
            }
        }
        /// <summary>
        /// 打开详细信息窗体
        /// </summary>
        /// <param name="opentype"></param>
        private void openwindow(string opentype)
        {
            // Opens the repair record behind the selected result as a modal dialog. With no row
            // selected, the dialog is never shown.
            RepairRecordManageAddEdit f = new RepairRecordManageAddEdit();
            f.Owner = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            if (RepairEditID != "")
            {
                if (opentype == "查看")
                {
                    f.Text = "查看";
                    f.FormType = "查看";
                }
                else
                {
                    f.Text = "修改";
                    f.FormType = "修改";
                }
                f.EditID = RepairEditID;
                // Lets the record dialog know which form opened it.
                f.SourceType = "RepairResultManage";

            }
            else
            {
                MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            f.ShowDialog();
        }
        private void dtgv_Click(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                RepairEditID = dtgv.SelectedRows[0].Cells["Usual_Repair_ID"].Value.ToString();
                ResultEditID = dtgv.SelectedRows[0].Cells["Repair_Result_ID"].Value.ToString();
            }
        }
        #region//分页操作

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
            // Jumps to the page typed in the spinner. Values at or beyond the page total go to the
            // last page, and 0 (possible when there are no rows) goes to the first. Any other page
            // is reached by stepping back one and running "后页". For example, with 5 pages and 3
            // entered, PageCurrent becomes 2, "后页" raises it to 3, and rows 51–75 load.
            PageCurrent = Convert.ToInt32(ndpageCurrent.Value);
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
                PageCurrent--;
                pagebtnclass("后页");
            }
        }
        private void getrowcount()//获取记录数
        {
            // Counts with the same table and filter as the page queries, so the totals match what
            // the grid can show.
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;
            DataTable dt = DAL.SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(dt.Rows[0].ItemArray[0].ToString());//记录数
            // Page total is the rounded-up quotient. For example, 53 rows at 25 per page give 3
            // pages, and 0 rows give 0 pages.
            PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(dt.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum)));
            // Caps the spinner at the page total. When there are no rows the maximum becomes 0 and
            // the spinner value is clamped to 0, which is why the paging code checks for 0.
            ndpageCurrent.Maximum = PageCount;
            lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }

        /// <summary>
        /// Builds the page query from a button label, binds the result, and then refreshes the
        /// counts and button states. Pages come from nested TOP queries: take the first N·page rows
        /// in `sortfield` order, reverse them with `sortingpage`, take the top N, then restore the
        /// order.
        /// </summary>
        public void pagebtnclass(string btnname)//分页按钮相关操作
        {
            if (btnname == "首页")
            {
                // Skips setting the spinner to 1 while its maximum is 0; NumericUpDown rejects
                // values above its maximum.
                if (ndpageCurrent.Value != 0)
                {
                    PageCurrent = 1;
                    ndpageCurrent.Value = PageCurrent;
                }
                sqlstr = "select top " + PageRowNum.ToString() + " * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;
            }
            else if (btnname == "前页")
            {
                PageCurrent--;
                ndpageCurrent.Value = PageCurrent;
                // Uses the already decremented PageCurrent. For example, going back to page 2
                // takes the top 50, reverses them and keeps 25, which gives rows 26–50.
                sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            else if (btnname == "后页")
            {
                PageCurrent++;
                ndpageCurrent.Value = PageCurrent;

                if (PageCurrent == PageCount)
                {
                    // The last page may be short, so TOP uses the remainder. For example, with 53
                    // rows, page 3 takes 53 − 2·25 = 3 rows from the reversed full set, which
                    // gives rows 51–53.
                    sqlstr = "select * from (select top " + Convert.ToString(RowCount - ((PageCurrent - 1) * PageRowNum)) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
                else
                {
                    sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
            }
            else if (btnname == "尾页")
            {
                // Same remainder calculation as the "后页" branch when it reaches the last page.
                PageCurrent = PageCount;
                ndpageCurrent.Value = PageCurrent;
                sqlstr = "select * from (select top " + Convert.ToString(RowCount - ((PageCurrent - 1) * PageRowNum)) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            DataTable dt = DAL.SQLHelper.GetDatatable(sqlstr);

            dtgv.DataSource = dt;
            dtgv.AllowUserToAddRows = false;
            // Hides the ID columns. They still stay in the bound table so that clicks can read
            // them by column name.
            dtgv.Columns["Repair_Result_ID"].Visible = false;
            dtgv.Columns["Usual_Repair_ID"].Visible = false;
            dtgv.Columns["Repairer_ID"].Visible = false;

            // Counting after binding means that a first load, when PageCount is still 0, leaves
            // correct totals behind for the next paging step.
            getrowcount();
            setpagebtn();
        }
        #endregion

        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // Draws a 1-based row number in the row header, offset 10 and 5 pixels into the
                // row. Numbering restarts at 1 on every page.
                SolidBrush sb = new SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int index = 0;
                index = e.RowIndex + 1;
                string rowIndex = index.ToString();
                e.Graphics.DrawString(rowIndex, e.InheritedRowStyle.Font ?? ((Control)sender).Font, sb, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        private void setpagebtn()
        {
            // With zero or one page all navigation is disabled. On the last page only first and
            // previous stay enabled, and on the first page only next and last.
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
        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click on a data row (RowIndex ≥ 0 leaves out the header) first selects that
            // row. This way the context menu acts on the row under the cursor, not on the earlier
            // selection.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    dtgv.ClearSelection();
                    dtgv.Rows[e.RowIndex].Selected = true;
                    // A click on the row header has ColumnIndex −1, so the current cell is only
                    // moved when a real cell was clicked.
                    if (e.ColumnIndex >= 0)
                        dtgv.CurrentCell = dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    RepairEditID = dtgv.SelectedRows[0].Cells["Usual_Repair_ID"].Value.ToString();
                    ResultEditID = dtgv.SelectedRows[0].Cells["Repair_Result_ID"].Value.ToString();
                    this.contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }
        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }
        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbRepairer.SelectedIndex > -1)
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

        private void 查看维修结果ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openwindowResult("查看");
        }

        /// <summary>
        /// 打开详细信息窗体
        /// </summary>
        /// <param name="opentype"></param>
        private void openwindowResult(string opentype)
        {
            RepairResultAddEdit f = new RepairResultAddEdit();
            f.Owner = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            // Opens the result detail dialog for the stored result ID, as a modal dialog. With no
            // row selected it only shows a warning.
            if (ResultEditID != "")
            {
                if (opentype == "查看")
                {
                    f.Text = "查看";
                    f.FormType = "查看";
                }
                else
                {
                    f.Text = "修改";
                    f.FormType = "修改";
                }
                f.ResultEditID = ResultEditID;

            }
            else
            {
                MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            f.ShowDialog();
        }

        private void BtnShowResult_Click(object sender, EventArgs e)
        {
            openwindowResult("查看");
        }

        private void btnexport_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("维修结果", "导出");
            // Exports every row that matches the current filter, not only the visible page. It
            // uses the same table, filter and order as the grid.
            string sql = "select * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;
            DataTable dt = DAL.SQLHelper.GetDatatable(sql);
            if (dt.Rows.Count > 0)
            {
                // Drops the hidden ID columns so the spreadsheet holds only the columns shown in
                // the grid.
                dt.Columns.Remove("Repair_Result_ID");
                dt.Columns.Remove("Usual_Repair_ID");
                dt.Columns.Remove("Repairer_ID");
                DAL.ExcelHelper.ExportToExcel(dt, true);
            }
            else
            {
                MessageBox.Show("无法获取数据！","消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
