/*
 * Lists the repair assignments of the current community in a read-only, paged grid, with filters
 * for keyword and repairer, a right-click menu, a view dialog and an Excel export. Every query is
 * built as SQL text from the derived table in tablename plus the filter fragment wh, which
 * btnsele_Click rebuilds. pagebtnclass picks one page's rows with nested TOP queries in opposite
 * sort orders, binds them, then refreshes the counts and the paging buttons. PageCurrent,
 * PageCount and RowCount are shared by pagebtnclass, getrowcount and btnjump_Click, so each step
 * uses the page count from the previous load. Clicking, right-clicking or double-clicking a row
 * stores its repair record ID in EditID, which openwindow passes to the dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public partial class RepairAssignManage : Form
    {
        /// <summary>
        /// Placeholder shown in gray in the search box; btnsele_Click treats it the same as an
        /// empty box.
        /// </summary>
        private const string DEFAULT_TEXT = "工单号/操作人";
        private string EditID = "";  //选中的行的ID
        private int PageRowNum = 25;    //每页显示的行数
        private int RowCount = 0;   //总的行数
        private int PageCount = 0;  //总的页数
        private int PageCurrent = 1;    //当前选择到的页码
        /// <summary>
        /// Holds the last paging or count query, shared by pagebtnclass and getrowcount.
        /// </summary>
        private string sqlstr = "";
        /// <summary>
        /// Assignments of Main.CommunityID, read when the form is built, left-joined to repairer,
        /// repair record and room, so an assignment stays even when a match is missing. The TOP
        /// 99999999 lets SQL Server accept the ORDER BY inside the derived table. The Chinese
        /// aliases are the names that wh and the grid's headers use.
        /// </summary>
        private string tablename = " " +
        "(select top 99999999 Repair_Assign_ID,TA.Usual_Repair_ID,TC.Usual_Repair_Code as '工单号',Room_Code '房间',"+
        "Room_Owner '业主',Link_Tel '联系电话',TA.Repairer_ID,TB.Repairer_Name as '维修员',TA.Repair_Assign_User as '指派人',"+
        "TA.Repair_Assign_Date as '指派日期' from (select Repair_Assign_ID,Usual_Repair_ID,Repairer_ID,Repair_Assign_User,"+
        "Repair_Assign_Date from U_Basic_Repair_Assign where community_ID=" + Main.CommunityID + ") as TA left join "+
        "(select Repairer_ID,Repairer_Name from Sys_Basic_Repairer) as TB on TA.Repairer_ID=TB.Repairer_ID left join "+
        "(select Usual_Repair_ID,Usual_Repair_Code,Room_ID,Link_Tel from U_Basic_Repair_Record) as TC on "+
        "TA.Usual_Repair_ID=TC.Usual_Repair_ID left join (select Room_ID,Room_Code,Room_Owner from E_Basic_Info_Room)"+
        " as TD on TC.Room_ID=TD.Room_ID order by Repair_Assign_ID Desc) as TableA";     //当前页面表名
        /// <summary>
        /// Paging depends on these two being exact opposites on the same key.
        /// </summary>
        private string sortfield = "Repair_Assign_ID Desc";     //当前页面排序字段
        private string sortingpage = "Repair_Assign_ID Asc";   //当前页面反排序
        /// <summary>
        /// Filter fragment; it is empty or starts with " and", and is appended after "where 1=1".
        /// </summary>
        string wh = "";

        public RepairAssignManage()
        {
            InitializeComponent();

            DAL.GvStyle.SetGridViewType(dtgv);
        }

        public void Refresh_Method()
        {
            getrowcount();
            // getrowcount runs first, so btnjump_Click compares the spinner with the current page
            // count and reloads that page.
            btnjump_Click(null, null);
        }

        private void UserInfo_Load(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("指派记录", "查看");
            CheckRole();
            bindcmbStatus();
            SetDefaultText();
            // The first load always uses the first-page branch, because PageCount is still 0 until
            // getrowcount runs.
            pagebtnclass("首页");
        }
        /// <summary>
        /// Export stays disabled, as the designer sets it, unless Main.HP holds
        /// "RepairAssignManage-btnexport".
        /// </summary>
        private void CheckRole()
        {
            //角色权限处理。
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnexport"))
            {
                btnexport.Enabled = true;
            }
        }

        private void SetDefaultText()
        {
            this.txtsele.Text = DEFAULT_TEXT;
            txtsele.ForeColor = Color.Gray;
        }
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

        private void bindcmbStatus()
        {
            string sql = "select Repairer_ID,Repairer_Name from Sys_Basic_Repairer";
            DataTable dt = DAL.SQLHelper.GetDatatable(sql);
            // A placeholder row with ID "0" goes at index 0, so btnsele_Click can treat index 0 as
            // "no repairer filter".
            DataRow dr = dt.NewRow();
            dr["Repairer_ID"] = "0";
            dr["Repairer_Name"] = "选择维修员";
            dt.Rows.InsertAt(dr, 0);
            cmbRepairer.DataSource = dt;
            cmbRepairer.DisplayMember = "Repairer_Name";
            cmbRepairer.ValueMember = "Repairer_ID";
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("指派记录", "关闭");
            this.Close();
        }

        private void btnsele_Click(object sender, EventArgs e)
        {
            wh = "";
            // Single quotes are doubled so the keyword stays inside the LIKE string literals.
            if ((txtsele.Text.Trim().ToString() != DEFAULT_TEXT) && (txtsele.Text.Trim().ToString() != ""))
            {
                string keyword = txtsele.Text.Trim().ToString().Replace("'", "''");
                // The keyword matches either the assigning user or the work order code, anywhere
                // in the text.
                wh = " and (指派人 like '%" + keyword + "%' or 工单号 " +
                    "like '%" + keyword + "%')";
            }
            // Any index other than 0 adds the selected repairer's ID as a numeric comparison.
            if (cmbRepairer.SelectedIndex.ToString() != "0")
            {
                wh = wh + " and (Repairer_ID=" + cmbRepairer.SelectedValue.ToString() + ")";
            }
            // A new filter always restarts at page 1.
            pagebtnclass("首页");
        }


        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                // Usual_Repair_ID is hidden in the grid but still read from the row.
                EditID = dtgv.SelectedRows[0].Cells["Usual_Repair_ID"].Value.ToString();
                openwindow("查看");
            }
        }

        ///<summary>
        ///打开修改窗体。
        ///</summary>
        private void openwindow(string opentype)
        {
            Setting.RepairRecordManageAddEdit f = new Setting.RepairRecordManageAddEdit();
            f.Owner = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            // With no stored row ID the dialog is not shown, only a warning.
            if (EditID != "")
            {
                // Any opentype other than "查看" opens the dialog as "修改".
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
                f.SourceType = "RepairAssignManage";
                f.EditID = EditID;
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
                EditID = dtgv.SelectedRows[0].Cells["Usual_Repair_ID"].Value.ToString();
            }
        }

        #region "续页处理"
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
        /// Also fired by Enter, since the designer makes this button the form's AcceptButton. For a
        /// middle page it steps back one and lets the next-page branch add it again: typing 2 with
        /// PageCount 3 gives PageCurrent 1 and then 2.
        /// </summary>
        private void btnjump_Click(object sender, EventArgs e)
        {
            PageCurrent = Convert.ToInt32(ndpageCurrent.Value);
            // Values at or past the last page go to the last page.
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

        //获取表中记录总数
        private void getrowcount()
        {
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;
            DataTable dt = DAL.SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(dt.Rows[0].ItemArray[0].ToString());
            // Page count rounds up: 51 rows at 25 per page gives 51/25 = 2.04, so 3 pages.
            PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(dt.Rows[0].ItemArray[0].ToString()) /
                Convert.ToDecimal(PageRowNum)));
            // A count of 0 sets Maximum to 0, which can bring the spinner down to 0.
            ndpageCurrent.Maximum = PageCount;
            lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }

        //常用按钮方法调用
        public void pagebtnclass(string btnname)
        {
            if (btnname == "首页")
            {
                // A spinner at 0 means there were no pages, and PageCurrent is then left as it is.
                if (ndpageCurrent.Value != 0)
                {
                    PageCurrent = 1;
                    ndpageCurrent.Value = PageCurrent;
                }
                sqlstr = "select top " + PageRowNum.ToString() + " * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;
            }
            else if (btnname == "前页")
            {
                PageCurrent = PageCurrent - 1;
                ndpageCurrent.Value = PageCurrent;
                // Take the first 25*PageCurrent rows in descending order, keep the last 25 by
                // reversing, then restore the order. For page 2 that is rows 26 to 50.
                sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) +
                    " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            else if (btnname == "后页")
            {
                PageCurrent = PageCurrent + 1;
                ndpageCurrent.Value = PageCurrent;
                // The last page can be short, so its size is RowCount minus the rows on earlier
                // pages.
                if (PageCurrent == PageCount)
                {
                    sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() +
                        " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
                else
                {
                    sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) +
                        " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
            }
            else if (btnname == "尾页")
            {
                PageCurrent = PageCount;
                ndpageCurrent.Value = PageCurrent;
                // With 51 rows and 3 pages: TOP 51 - 2*25 = 1 in ascending order gives the oldest
                // row, which is row 51 in descending order.
                sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() +
                    " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }

            
            DataTable dt = DAL.SQLHelper.GetDatatable(sqlstr);
            dtgv.DataSource = dt;
            dtgv.AllowUserToAddRows = false;

            // These ID columns must be in every result, or the lookups here fail.
            dtgv.Columns["Repair_Assign_ID"].Visible = false;
            dtgv.Columns["Usual_Repair_ID"].Visible = false;
            dtgv.Columns["Repairer_ID"].Visible = false;

            // Counts are refreshed after the page loads, so the next navigation step sees the new
            // PageCount.
            getrowcount();
            setpagebtn();
        }

        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // Draws a 1-based row number into the row header, offset 10 by 5 pixels from the
                // row's corner.
                SolidBrush v_SolidBrush = new SolidBrush(this.dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int v_LineNumber = 0;
                v_LineNumber = e.RowIndex + 1;
                string v_Line = v_LineNumber.ToString();
                e.Graphics.DrawString(v_Line, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //设置页面按钮是否有效
        private void setpagebtn()
        {
            // One page or none disables every paging button. The last-page test comes before the
            // first-page test, so the last page can only move back.
            if ((PageCount == 1) || (PageCount == 0))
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
            else if ((PageCurrent == 1) || (PageCurrent == 0))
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

        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Header clicks give row index -1 and are ignored.
                if (e.RowIndex < 0)
                {
                    // 如果在标题栏点击右键，什么也不做，直接返回
                    return;
                }
                // 清除选定集
                this.dtgv.ClearSelection();
                // 选中被右击的那一行
                this.dtgv.Rows[e.RowIndex].Selected = true;
                // 将那一行变成当前行
                if (e.ColumnIndex >= 0)
                    this.dtgv.CurrentCell = this.dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // The right-clicked row is selected first, so the menu's actions act on that row.
                EditID = dtgv.SelectedRows[0].Cells["Usual_Repair_ID"].Value.ToString();
                this.contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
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

        private void btnexport_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("指派记录", "导出");
            // Exports the whole filtered result, not the current page, after removing the three ID
            // columns.
            string exportstr = "select * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;
            DataTable dt = DAL.SQLHelper.GetDatatable(exportstr);
            if (dt.Rows.Count > 0)
            {
                dt.Columns.Remove("Repair_Assign_ID");
                dt.Columns.Remove("Usual_Repair_ID");
                dt.Columns.Remove("Repairer_ID");
                DAL.ExcelHelper.ExportToExcel(dt, true);
            }
            else
            {
                MessageBox.Show("无法获取数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
