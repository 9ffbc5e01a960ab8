/*
 * Lists repair tickets for the current community in a paged grid, filtered by a keyword, three
 * drop-down filters and a report-date range, and launches the add, edit, view, assign, result,
 * confirm and print dialogs for the selected ticket. Every query uses the shared fields wh (the
 * filter clause built by btnsele_Click) and tablename (a joined derived table), and pagebtnclass
 * turns these into a page query with nested TOP clauses. The counters RowCount, PageCount and
 * PageCurrent are shared by getrowcount, pagebtnclass, btnjump_Click and setpagebtn, so the count
 * must be refreshed before any page jump. EditID holds the ticket picked by a click or right-click
 * and is cleared on every rebind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class RepairRecordManage : Form
    {
        /// <summary>
        /// Placeholder shown in grey in the search box; btnsele_Click compares against it so the
        /// hint is never used as a search key.
        /// </summary>
        private const string DEFAULT_TEXT = "工单编号/故障描述/楼座/单元/房间/业主";
        public RepairRecordManage()
        {
            InitializeComponent();
            // Runs after InitializeComponent because dtgv exists only once the controls are built.
            PropertyMS.DAL.GvStyle.SetGridViewType(dtgv);
        }
        //刷新方法
        public void Refresh_Method()
        {
            // The count is refreshed first so that btnjump_Click compares the page box against the
            // current PageCount and stays on the same page when it is still in range.
            getrowcount();
            btnjump_Click(null, null);
        }
        private void UserInfo_Load(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("报修管理", "查看");
            // The steps run in this order: the combos are bound before btnsele_Click, which reads
            // their SelectedIndex, and the placeholder is set before the search so the first query
            // has no keyword.
            CheckRole();
            bindcmbStatus();
            bindcmbRepairType();
            bindcmbRepairAttribute();
            SetDefaultText();
            btnsele_Click(null, null);
        }
        private void CheckRole()
        {
            // Each button and menu item starts disabled in InitializeComponent and is enabled only
            // when Main.HP contains the form Name joined to the control key, for example
            // "RepairRecordManage-btnadd"; a missing entry leaves the control disabled.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnadd"))
            {
                btnadd.Enabled = true;
                新增ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnedit"))
            {
                btnedit.Enabled = true;
                修改ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnexport"))
            {
                btnexport.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btndelete"))
            {
                btndelete.Enabled = true;
                删除ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnResult"))
            {
                维修结果ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnAssign"))
            {
                指派维修人员ToolStripMenuItem.Enabled = true;
            }
        }
        private void SetDefaultText()
        {
            txtsele.Text = DEFAULT_TEXT;
            txtsele.ForeColor = Color.Gray;
        }
        private void txtsele_Enter(object sender, EventArgs e)
        {
            // Clears the box only when it holds the placeholder, so typed text survives focus
            // changes.
            if (txtsele.Text == DEFAULT_TEXT)
            {
                txtsele.Text = "";
                txtsele.ForeColor = Color.Black;
            }
        }
        private void txtsele_Leave(object sender, EventArgs e)
        {
            // Whitespace is not empty here, so a box holding only spaces keeps its text, and
            // btnsele_Click later trims it to empty and skips the keyword filter.
            if (string.IsNullOrEmpty(txtsele.Text))
                SetDefaultText();
        }
        //绑定工单进度
        private void bindcmbStatus()
        {
            string sql = "select Repair_Status_ID,Repair_Status_Name from Sys_Repair_Status";
            sql += " order by Repair_Status_ID Asc";
            DataTable dt = PropertyMS.DAL.SQLHelper.GetDatatable(sql);
            // A placeholder row with ID "0" is put at index 0; btnsele_Click treats index 0 as no
            // filter and otherwise filters on the shown name, not the ID.
            DataRow dr = dt.NewRow();
            dr["Repair_Status_ID"] = "0";
            dr["Repair_Status_Name"] = "选择进度";
            dt.Rows.InsertAt(dr, 0);
            cmbStatus.DataSource = dt;
            cmbStatus.DisplayMember = "Repair_Status_Name";
            cmbStatus.ValueMember = "Repair_Status_ID";
        }
        //绑定工单类型
        private void bindcmbRepairType()
        {
            string sql = "select Repair_Type_ID,Repair_Type_Title from U_Basic_Repair_Type";
            sql += " order by Repair_Type_Index Asc";
            DataTable dt = PropertyMS.DAL.SQLHelper.GetDatatable(sql);
            // Same index-0 placeholder pattern as the status combo, sorted by Repair_Type_Index.
            DataRow dr = dt.NewRow();
            dr["Repair_Type_ID"] = "0";
            dr["Repair_Type_Title"] = "选择类型";
            dt.Rows.InsertAt(dr, 0);
            cmbRepairType.DataSource = dt;
            cmbRepairType.DisplayMember = "Repair_Type_Title";
            cmbRepairType.ValueMember = "Repair_Type_ID";
        }
        //绑定工单属性
        private void bindcmbRepairAttribute()
        {
            string sql = "select RepairAttribute_ID,RepairAttribute_Name from Sys_RepairAttribute";
            sql += " order by RepairAttribute_ID Asc";
            DataTable dt = PropertyMS.DAL.SQLHelper.GetDatatable(sql);
            // Same index-0 placeholder pattern; the attribute filter also matches on the shown
            // name.
            DataRow dr = dt.NewRow();
            dr["RepairAttribute_ID"] = "0";
            dr["RepairAttribute_Name"] = "选择属性";
            dt.Rows.InsertAt(dr, 0);
            cmbRepairAttribute.DataSource = dt;
            cmbRepairAttribute.DisplayMember = "RepairAttribute_Name";
            cmbRepairAttribute.ValueMember = "RepairAttribute_ID";
        }
        private void btnadd_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("报修管理", "新增");
            openwindow("新增");
        }
        private void btnedit_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("报修管理", "修改");
            openwindow("修改");
        }
        private void btndelete_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("报修管理", "删除");
            // The delete runs on the grid's current selection, not on EditID.
            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要删除的记录后再进行删除操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult strResult = MessageBox.Show("删除后不可恢复，确定要删除选中的信息吗？", "提示", MessageBoxButtons.OKCancel);
            if (strResult == DialogResult.OK)
            {
                // Each selected ticket is checked against the database one at a time; tickets
                // whose status is "3" (the ones the messages call completed) are skipped, and so
                // are tickets whose record is gone, because GetBillStatus returns "3" for those as
                // well.
                for (int i = 0; i < dtgv.SelectedRows.Count; i++)
                {
                    if (dtgv.SelectedRows[i].Selected)
                    {
                        if (GetBillStatus(dtgv.SelectedRows[i].Cells[0].Value.ToString()) != "3")
                        {
                            PropertyMS.DAL.SQLHelper.Getcmd("delete from U_Basic_Repair_Record where Usual_Repair_ID=" + dtgv.SelectedRows[i].Cells[0].Value + "");
                        }
                        else
                        {
                            //已完成的工单不允许删除
                        }
                    }
                }
                // The message is shown whether or not any row was actually deleted, and the
                // refresh reloads the page the page box points to.
                MessageBox.Show("删除完成（未删除已完成的工单）！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                //删除记录后刷新
                Refresh_Method();
            }
        }
        /// <summary>
        /// Reads the ticket status; it differs from GetBillStatusByID only by returning "3" instead
        /// of "" when no record is found, which makes btndelete_Click skip missing tickets.
        /// </summary>
        private string GetBillStatus(string BillID)
        {
            string strResult = "";
            strResult = "select Usual_Repair_Status from U_Basic_Repair_Record where Usual_Repair_ID=" + BillID + "";
            DataTable dt = PropertyMS.DAL.SQLHelper.GetDatatable(strResult);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "3";
            }
        }
        //关闭菜单
        private void btnclose_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("报修管理", "关闭");
            Close();
        }

        //查询事件
        private void btnsele_Click(object sender, EventArgs e)
        {
            // wh is rebuilt from scratch on every search, and every other query that uses it
            // (count, paging, export) picks up the new filter.
            wh = "";
            if (txtsele.Text.Trim().ToString() != DEFAULT_TEXT && txtsele.Text.Trim().ToString() != "")
            {
                // Quotes are doubled so the keyword stays inside its SQL string literal; building,
                // unit and room must match exactly, while owner, phone, ticket code and fault text
                // match any substring.
                string strKey = txtsele.Text.Trim().ToString().Replace("'", "''");
                wh = " and (楼座 = '" + strKey + "' or 单元 = '" + strKey + "' or 房间 = '" + strKey + "' or 业主 like '%" + strKey + "%' or 联系电话 like '%" + strKey + "%' or 工单编号 like '%" + strKey + "%' or 故障描述 like '%" + strKey + "%')";
            }
            // Index 0 is the placeholder row added by the bind methods, so only a real choice adds
            // a condition, matched against the Chinese-aliased columns of tablename.
            if (cmbStatus.SelectedIndex.ToString() != "0")
            {
                wh = wh + " and (维修状态='" + cmbStatus.Text.ToString().Replace("'", "''") + "')";
            }
            if (cmbRepairType.SelectedIndex.ToString() != "0")
            {
                wh = wh + " and (工单类型='" + cmbRepairType.Text.ToString().Replace("'", "''") + "')";
            }
            if (cmbRepairAttribute.SelectedIndex.ToString() != "0")
            {
                wh = wh + " and (工单属性='" + cmbRepairAttribute.Text.ToString().Replace("'", "''") + "')";
            }
            //处理维修日期查询
            string strDate1 = TxtSDate.Value.ToShortDateString();
            string strDate2 = TxtEDate.Value.ToShortDateString();
            // ToShortDateString of a DateTime never returns an empty string, so both checks always
            // pass and the date range always filters the results; the start date goes through
            // FormatSDateStr and the end date through FormatEDateStr.
            if (strDate1 != "")
            {
                wh = wh + " and 报修日期 >= '" + PropertyMS.DAL.InitForm.FormatSDateStr(Convert.ToDateTime(strDate1)) + "'";
            }
            if (strDate2 != "")
            {
                wh = wh + " and 报修日期 <= '" + PropertyMS.DAL.InitForm.FormatEDateStr(Convert.ToDateTime(strDate2)) + "'";
            }
            // Every search starts again on the first page.
            pagebtnclass("首页");
        }
        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                // Cell 0 is the hidden Usual_Repair_ID column, so EditID holds the ticket's
                // database ID.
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
        /// Opens the add/edit dialog as a modal window; add mode needs no selection, while view and
        /// edit need EditID, which DataBindingComplete clears after every reload, so the user has
        /// to pick a row first.
        /// </summary>
        private void openwindow(string opentype)
        {
            RepairRecordManageAddEdit frm = new RepairRecordManageAddEdit();
            frm.Owner = this;
            frm.StartPosition = FormStartPosition.CenterScreen;
            if (opentype == "新增")
            {
                frm.Text = "新增";
                frm.FormType = "新增";
                frm.SourceType = "RepairRecordManage";
            }
            else
            {
                if (EditID != "")
                {
                    if (opentype == "查看")
                    {
                        frm.Text = "查看";
                        frm.FormType = "查看";
                    }
                    else
                    {
                        frm.Text = "修改";
                        frm.FormType = "修改";
                    }
                    frm.EditID = EditID;
                    frm.SourceType = "RepairRecordManage";
                }
                else
                {
                    MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // ShowDialog blocks until the dialog closes.
            frm.ShowDialog();
        }
        /// <summary>
        /// ID of the selected ticket, taken from hidden column 0; it is shared by the dialog
        /// launchers and is an empty string when nothing is picked.
        /// </summary>
        string EditID = "";
        /// <summary>
        /// Rows per page; used by the count, the page label and the TOP sizes in pagebtnclass.
        /// </summary>
        int PageRowNum = 25;
        int RowCount = 0;
        int PageCount = 0;
        int PageCurrent = 1;
        string sqlstr = "";
        /// <summary>
        /// A derived table over the community's tickets that joins room, unit, floor, type,
        /// attribute, channel, repairer, status, fee, evaluation and confirm data under Chinese
        /// column aliases that wh filters on and the grid shows. TOP lets the inner ORDER BY stand
        /// inside a subquery, TJ keeps only the newest result per ticket by MAX(Repair_Result_ID),
        /// and TM maps confirm codes 1 and 2 to their labels. Main.CommunityID is read once, when
        /// this field is set as the form is built.
        /// </summary>
        string tablename = "(select top 9999999 TA.Usual_Repair_ID,Usual_Repair_Code '工单编号',TD.Floor_Name '楼座',TC.Unit_Name '单元',TB.Room_Code '房间',TB.Room_Owner '业主',TA.Link_Tel '联系电话',TA.Usual_Repair_Update '报修日期',TA.Appointment_Date '预约维修日期',TA.Usual_Repair_Reason '故障描述',TK.Repair_Fee_Name '工单费用类型',TA.Repair_Fee_Money '工单金额',TH.Repairer_Name '维修工程师',TH.Repairer_Tel '工程师电话',TI.Repair_Status_Name '维修状态',TJ.Repair_Result_Content '维修结果',Repair_Confirm_StatusID '查验结果',Repair_Confirm_User '查验人',Repair_Confirm_Date '查验日期',TG.InType_Name '报修途径',TE.Repair_Type_Title '工单类型',TF.RepairAttribute_Name '工单属性',Repair_Evaluate_Score '评分(1-5)',Repair_Evaluate_Content '评价内容' from (select Usual_Repair_ID,Usual_Repair_Code,Community_ID,Repair_Type_ID,RepairAttribute_ID,InType_ID,Room_ID,Link_Tel,Appointment_Date,Usual_Repair_Reason,Usual_Repair_Status,Repair_Fee_ID,Repair_Fee_Money,Usual_Repair_Update,Repairer_ID from U_Basic_Repair_Record where Community_ID=" + Main.CommunityID + ") as TA left join (select * from E_Basic_Info_Room) as TB on TA.Room_ID=TB.Room_ID left join (select * from E_Basic_Info_Unit) as TC on TB.Unit_ID=TC.Unit_ID left join (select * from E_Basic_Info_Floor) as TD on TC.Floor_ID=TD.Floor_ID left join (select * from U_Basic_Repair_Type) as TE on TA.Repair_Type_ID=TE.Repair_Type_ID left join (select * from Sys_RepairAttribute) as TF on TA.RepairAttribute_ID=TF.RepairAttribute_ID left join (select * from Sys_InType) as TG on TA.InType_ID=TG.InType_ID left join (select * from Sys_Basic_Repairer) as TH on TA.Repairer_ID=TH.Repairer_ID left join (select * from Sys_Repair_Status) as TI on TA.Usual_Repair_Status=TI.Repair_Status_ID left join (select Repair_Result_ID,Usual_Repair_ID,Repair_Result_Content from U_Basic_Repair_Result where Repair_Result_ID in (select MAX(Repair_Result_ID) Repair_Result_ID from U_Basic_Repair_Result group by Usual_Repair_ID)) as TJ on TA.Usual_Repair_ID=TJ.Usual_Repair_ID left join (select * from U_Basic_Repair_Fee) as TK on TA.Repair_Fee_ID=TK.Repair_Fee_ID left join (select Usual_Repair_ID,Repair_Evaluate_Score,Repair_Evaluate_Content from U_Basic_Repair_Evaluate) as TL on TA.Usual_Repair_ID=TL.Usual_Repair_ID left join (select Usual_Repair_ID,case Repair_Confirm_StatusID when 1 then '合格' when 2 then '不合格' end as Repair_Confirm_StatusID,Repair_Confirm_User,Repair_Confirm_Date from U_Basic_Repair_Confirm) as TM on TA.Usual_Repair_ID=TM.Usual_Repair_ID order by Usual_Repair_ID Desc) as TableA";
        /// <summary>
        /// The display order and its reverse; pagebtnclass takes the first N rows in one order and
        /// then the last page-size of those by flipping to the other.
        /// </summary>
        string sortfield = "Usual_Repair_ID Desc";
        string sortingpage = "Usual_Repair_ID Asc";
        string wh = "";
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
        /// Loads the page typed in ndpageCurrent (AcceptButton, so Enter triggers it). A value at
        /// or past PageCount goes to the last page, 0 goes to the first, and otherwise PageCurrent
        /// is set one lower so that the next-page branch adds it back; for example 2 becomes 1,
        /// then next page loads page 2.
        /// </summary>
        private void btnjump_Click(object sender, EventArgs e)
        {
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
                PageCurrent = PageCurrent - 1;
                pagebtnclass("后页");
            }
        }
        private void getrowcount()
        {
            // The count uses the same tablename and wh as the page query, so the label and the
            // paging match the grid.
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;
            DataTable dtco = PropertyMS.DAL.SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(dtco.Rows[0].ItemArray[0].ToString());
            // PageCount is the row count divided by PageRowNum, rounded up; for example 60 rows at
            // 25 per page gives ceil(2.4) = 3 pages, and 0 rows gives 0 pages.
            PageCount = Convert.ToInt32(Math.Ceiling((Convert.ToDecimal(dtco.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum))));
            // Caps the page box at the page count so the user cannot type a page past the end.
            this.ndpageCurrent.Maximum = PageCount;
            this.lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }
        /// <summary>
        /// Builds the query for the requested page with nested TOP clauses: the inner query takes
        /// the first PageRowNum × PageCurrent rows in descending ID order, the middle query takes
        /// the last PageRowNum of those by reversing the order, and the outer query restores
        /// descending order.
        /// </summary>
        public void pagebtnclass(string btnname)
        {
            if (btnname == "首页")
            {
                // A page box holding 0 leaves PageCurrent unchanged; the first page is always the
                // plain TOP PageRowNum query.
                if (this.ndpageCurrent.Value != 0)
                {
                    PageCurrent = 1;
                    this.ndpageCurrent.Value = Convert.ToDecimal(PageCurrent);
                }
                sqlstr = "select top " + PageRowNum.ToString() + " * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield + "";

            }
            else if (btnname == "前页")
            {
                // No lower bound is checked here; setpagebtn disables the previous-page button on
                // page 1.
                PageCurrent = PageCurrent - 1;
                this.ndpageCurrent.Value = Convert.ToDecimal(PageCurrent);
                sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield + "";

            }
            else if (btnname == "后页")
            {
                PageCurrent = PageCurrent + 1;
                this.ndpageCurrent.Value = Convert.ToDecimal(PageCurrent);
                // The last page may be short, so it takes RowCount minus the rows on earlier
                // pages; for example 60 rows on page 3 gives 60 − 2×25 = 10 rows from the top 60.
                if (PageCurrent == PageCount)
                {
                    sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield + "";
                }
                else
                {
                    sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield + "";
                }
            }
            else if (btnname == "尾页")
            {
                // Same short-last-page formula as the next-page branch, after jumping PageCurrent
                // to PageCount.
                PageCurrent = PageCount;
                this.ndpageCurrent.Value = Convert.ToDecimal(PageCurrent);
                sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield + "";
            }
            DataTable dt0 = PropertyMS.DAL.SQLHelper.GetDatatable(sqlstr);
            dtgv.DataSource = dt0;
            this.dtgv.AllowUserToAddRows = false;
            // Column 0 is Usual_Repair_ID, which stays in the data for EditID and deletes but is
            // hidden from view.
            dtgv.Columns[0].Visible = false;
            // Recounts after every load so the label, the page box maximum and setpagebtn reflect
            // the current data.
            getrowcount();
            setpagebtn();
        }
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                SolidBrush v_SolidBrush = new SolidBrush(this.dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int v_LineNumber = 0;
                // Row numbers are 1-based and count from the top of the current page, not across
                // all pages.
                v_LineNumber = e.RowIndex + 1;
                string v_Line = v_LineNumber.ToString();
                e.Graphics.DrawString(v_Line, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void setpagebtn()
        {
            // Zero or one page disables all four buttons; this is checked before the other cases,
            // so a single page never counts as the last page.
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

        private void 新增ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnadd_Click(null, null);
        }

        private void 修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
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
        //右键菜单
        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click selects the row under the cursor and records its ID before showing the
            // menu, so menu actions act on that row; header clicks (RowIndex −1) are ignored.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    dtgv.ClearSelection();//清除选中状态
                    dtgv.Rows[e.RowIndex].Selected = true;
                    // A row-header click has ColumnIndex −1, so the current cell is set only for a
                    // real cell.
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

        /// <summary>
        /// Checks, in order, a selected row, a status other than "3", no owner evaluation and a
        /// recorded assignment, then opens the result dialog in add mode for EditID; the first
        /// check that fails shows its message and stops.
        /// </summary>
        private void 维修结果ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("报修管理", "录入维修结果");
            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //如果已完成，不允许新增维修结果
            string tmpstatus = "";
            // The status is read from the selected row's ID, while the later checks use EditID.
            tmpstatus = GetBillStatusByID(dtgv.SelectedRows[0].Cells[0].Value.ToString());
            if (tmpstatus == "3")
            {
                MessageBox.Show("工单已完成，不允许重复录入维修结果！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //如果业主已经评价，不允许新增维修结果
            if (CheckEvaluate(EditID))
            {
                MessageBox.Show("业主已评价，不允许录入维修结果！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!CheckBillStatus(EditID))
            {
                MessageBox.Show("工单尚未指派，不允许录入维修结果！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //录入维修结果
            RepairResultAddEdit frm = new RepairResultAddEdit();
            frm.Owner = this;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.RepairEditID = EditID;
            frm.FormType = "新增";
            frm.ShowDialog();
        }
        //检查用户是否评价
        private bool CheckEvaluate(string RID)
        {
            string strResult = "";
            strResult = "select Repair_Evaluate_ID from U_Basic_Repair_Evaluate where Usual_Repair_ID=" + RID + "";
            DataTable dt = PropertyMS.DAL.SQLHelper.GetDatatable(strResult);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        //检查工单是否已指派维修
        private bool CheckBillStatus(string RID)
        {
            string sql = "";
            sql = "select Repairer_ID,Usual_Repair_Status from U_Basic_Repair_Record where Usual_Repair_ID=" + RID + "";
            DataTable dt = PropertyMS.DAL.SQLHelper.GetDatatable(sql);
            if (dt.Rows.Count > 0)
            {
                string repairerid = dt.Rows[0]["Repairer_ID"].ToString();
                string status = dt.Rows[0]["Usual_Repair_Status"].ToString();
                //未指派维修人员 或者工单状态为1时
                if (repairerid == "" || repairerid == "0" || status == "1")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Status "2" (the one the message calls assigned) asks before assigning again, status "3"
        /// refuses, and any other status, including "" for a missing ticket, opens the assignment
        /// dialog for EditID.
        /// </summary>
        private void 指派维修人员ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("报修管理", "指派维修人员");
            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //如果已指派，是否重新指派
            string tmpstatus = "";
            tmpstatus = GetBillStatusByID(dtgv.SelectedRows[0].Cells[0].Value.ToString());
            if (tmpstatus == "2")
            {
                DialogResult strResult = MessageBox.Show("本工单已指派维修人员，是否重新指派？", "提示", MessageBoxButtons.OKCancel);
                if (strResult == DialogResult.OK)
                {
                    RepairAssignAddEdit frm = new RepairAssignAddEdit();
                    frm.Owner = this;
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.EditID = EditID;
                    frm.ShowDialog();
                }
            }
            else if (tmpstatus == "3")
            {
                MessageBox.Show("工单已完成，不允许重新指派！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                RepairAssignAddEdit frm = new RepairAssignAddEdit();
                frm.Owner = this;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.EditID = EditID;
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Returns the ticket's Usual_Repair_Status as text, or "" when no record matches.
        /// </summary>
        private string GetBillStatusByID(string Usual_Repair_ID)
        {
            string strResult = "";
            strResult = "select Usual_Repair_Status from U_Basic_Repair_Record where Usual_Repair_ID=" + Usual_Repair_ID + "";
            DataTable dt = PropertyMS.DAL.SQLHelper.GetDatatable(strResult);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Runs after every rebind: EditID and the selection are cleared so an ID from the previous
        /// page cannot be reused by the dialogs.
        /// </summary>
        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            EditID = "";
            dtgv.ClearSelection();//清除选中状态
        }

        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbStatus.SelectedIndex > -1)
            {
            }
        }
        //导出
        private void btnexport_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("报修管理", "导出");
            // Same filter and order as the grid but without paging, so every matching row is
            // exported.
            string sql1 = "select * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;
            DataTable dt0 = PropertyMS.DAL.SQLHelper.GetDatatable(sql1);
            if (dt0.Rows.Count > 0)
            {
                // The hidden ID column is dropped so the sheet holds only the aliased, readable
                // columns.
                dt0.Columns.Remove("Usual_Repair_ID");
                PropertyMS.DAL.ExcelHelper.ExportToExcel(dt0, true);
            }
            else
            {
                MessageBox.Show("无法获取数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //工单打印
        private void 打印报修单toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("报修管理", "打印报修单");
            // Printing needs exactly one selected row; the form gets EditID, not the row's ID read
            // directly.
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count == 1)
            {
                RepairBill frm = new RepairBill();
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.EditID = EditID;
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show("请选中一条单据后，再进行操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //打印空单
        private void 打印空单toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("报修管理", "打印空单");
            RepairBill frm = new RepairBill();
            frm.StartPosition = FormStartPosition.CenterScreen;
            // Passes "0" instead of a selected ticket ID.
            frm.EditID = "0";
            frm.ShowDialog();
        }

        /// <summary>
        /// A confirmation is refused when the newest confirm row has status "1" or "2", or when the
        /// ticket status is not "3"; only then does the confirm dialog open in add mode for EditID.
        /// </summary>
        private void 查验ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("报修管理", "录入查验");
            //如果已查验，不允许重复查验
            string tmpstatus = "0";
            tmpstatus = GetConfirmStatus(EditID);
            if (tmpstatus == "1" || tmpstatus == "2")
            {
                MessageBox.Show("工单已完成查验，不允许重复查验！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string tmpRepairStatus = "";
            //检查工单是否已完成
            tmpRepairStatus = GetBillRepairStatus(EditID);
            if (tmpRepairStatus != "3")
            {
                MessageBox.Show("工单尚未完成，不允许查验！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //录入查验
            RepairConfirmAddEdit frm = new RepairConfirmAddEdit();
            frm.Owner = this;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.RepairEditID = EditID;
            frm.FormType = "新增";
            frm.ShowDialog();
        }
        //检查工单查验结果
        private string GetConfirmStatus(string Usual_Repair_ID)
        {
            string strResult = "";
            // Only the newest confirm row counts (highest Repair_Confirm_ID); "" means the ticket
            // has never been confirmed.
            strResult = "select top 1 Repair_Confirm_StatusID from U_Basic_Repair_Confirm where Usual_Repair_ID=" + Usual_Repair_ID + " order by Repair_Confirm_ID Desc";
            DataTable dt = PropertyMS.DAL.SQLHelper.GetDatatable(strResult);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }
        //检查工单进度
        private string GetBillRepairStatus(string Usual_Repair_ID)
        {
            string strResult = "";
            strResult = "select Usual_Repair_Status from U_Basic_Repair_Record where Usual_Repair_ID=" + Usual_Repair_ID + "";
            DataTable dt = PropertyMS.DAL.SQLHelper.GetDatatable(strResult);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Container for components such as contextMenuStrip1 that are created with it, so Dispose
        /// can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires their events. The add, edit, delete and
        /// export buttons and several menu items start disabled so that CheckRole decides on them,
        /// the combo items set here are replaced when Load binds the data tables, and AcceptButton
        /// is the 2×2 jump button, so pressing Enter loads the page in the page box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepairRecordManage));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbRepairAttribute = new System.Windows.Forms.ComboBox();
            this.cmbRepairType = new System.Windows.Forms.ComboBox();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.txtsele = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtgv = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.查看ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新增ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.指派维修人员ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.维修结果ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.打印报修单toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.打印空单toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblpagetitle = new System.Windows.Forms.Label();
            this.btnlastpage = new System.Windows.Forms.Button();
            this.btnnextpage = new System.Windows.Forms.Button();
            this.btnfirstpage = new System.Windows.Forms.Button();
            this.btnprepage = new System.Windows.Forms.Button();
            this.ndpageCurrent = new System.Windows.Forms.NumericUpDown();
            this.btnjump = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.TxtSDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtEDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.btnexport = new System.Windows.Forms.Button();
            this.btnedit = new System.Windows.Forms.Button();
            this.btndelete = new System.Windows.Forms.Button();
            this.btnadd = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.btnsele = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgv)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndpageCurrent)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnexport);
            this.groupBox1.Controls.Add(this.btnedit);
            this.groupBox1.Controls.Add(this.btndelete);
            this.groupBox1.Controls.Add(this.btnadd);
            this.groupBox1.Controls.Add(this.btnclose);
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(815, 50);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // cmbRepairAttribute
            // 
            this.cmbRepairAttribute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRepairAttribute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRepairAttribute.DropDownWidth = 120;
            this.cmbRepairAttribute.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbRepairAttribute.FormattingEnabled = true;
            this.cmbRepairAttribute.ItemHeight = 17;
            this.cmbRepairAttribute.Items.AddRange(new object[] {
            "维修中",
            "已完成"});
            this.cmbRepairAttribute.Location = new System.Drawing.Point(362, 18);
            this.cmbRepairAttribute.Name = "cmbRepairAttribute";
            this.cmbRepairAttribute.Size = new System.Drawing.Size(75, 25);
            this.cmbRepairAttribute.TabIndex = 19;
            // 
            // cmbRepairType
            // 
            this.cmbRepairType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRepairType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRepairType.DropDownWidth = 120;
            this.cmbRepairType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbRepairType.FormattingEnabled = true;
            this.cmbRepairType.ItemHeight = 17;
            this.cmbRepairType.Items.AddRange(new object[] {
            "维修中",
            "已完成"});
            this.cmbRepairType.Location = new System.Drawing.Point(285, 18);
            this.cmbRepairType.Name = "cmbRepairType";
            this.cmbRepairType.Size = new System.Drawing.Size(75, 25);
            this.cmbRepairType.TabIndex = 18;
            // 
            // cmbStatus
            // 
            this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.DropDownWidth = 120;
            this.cmbStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.ItemHeight = 17;
            this.cmbStatus.Items.AddRange(new object[] {
            "维修中",
            "已完成"});
            this.cmbStatus.Location = new System.Drawing.Point(439, 18);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(75, 25);
            this.cmbStatus.TabIndex = 17;
            this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
            // 
            // txtsele
            // 
            this.txtsele.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtsele.BackColor = System.Drawing.Color.White;
            this.txtsele.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtsele.Location = new System.Drawing.Point(516, 18);
            this.txtsele.Multiline = true;
            this.txtsele.Name = "txtsele";
            this.txtsele.Size = new System.Drawing.Size(230, 25);
            this.txtsele.TabIndex = 0;
            this.txtsele.Enter += new System.EventHandler(this.txtsele_Enter);
            this.txtsele.Leave += new System.EventHandler(this.txtsele_Leave);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.dtgv);
            this.groupBox2.Location = new System.Drawing.Point(5, 80);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(815, 434);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // dtgv
            // 
            this.dtgv.AllowUserToAddRows = false;
            this.dtgv.AllowUserToDeleteRows = false;
            this.dtgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dtgv.BackgroundColor = System.Drawing.Color.White;
            this.dtgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgv.ContextMenuStrip = this.contextMenuStrip1;
            this.dtgv.Location = new System.Drawing.Point(5, 15);
            this.dtgv.Name = "dtgv";
            this.dtgv.ReadOnly = true;
            this.dtgv.RowTemplate.Height = 23;
            this.dtgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgv.Size = new System.Drawing.Size(805, 414);
            this.dtgv.TabIndex = 0;
            this.dtgv.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgv_CellMouseDown);
            this.dtgv.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dtgv_DataBindingComplete);
            this.dtgv.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgv_RowPostPaint);
            this.dtgv.Click += new System.EventHandler(this.dtgv_Click);
            this.dtgv.DoubleClick += new System.EventHandler(this.dtgv_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新ToolStripMenuItem,
            this.toolStripSeparator2,
            this.查看ToolStripMenuItem,
            this.新增ToolStripMenuItem,
            this.修改ToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.toolStripSeparator4,
            this.指派维修人员ToolStripMenuItem,
            this.维修结果ToolStripMenuItem,
            this.toolStripSeparator5,
            this.打印报修单toolStripMenuItem1,
            this.打印空单toolStripMenuItem1,
            this.toolStripSeparator1,
            this.关闭ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(163, 269);
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(162, 24);
            this.刷新ToolStripMenuItem.Text = "刷新";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(159, 6);
            // 
            // 查看ToolStripMenuItem
            // 
            this.查看ToolStripMenuItem.Name = "查看ToolStripMenuItem";
            this.查看ToolStripMenuItem.Size = new System.Drawing.Size(162, 24);
            this.查看ToolStripMenuItem.Text = "查看";
            this.查看ToolStripMenuItem.Click += new System.EventHandler(this.查看ToolStripMenuItem_Click);
            // 
            // 新增ToolStripMenuItem
            // 
            this.新增ToolStripMenuItem.AutoSize = false;
            this.新增ToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.新增ToolStripMenuItem.Enabled = false;
            this.新增ToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.新增ToolStripMenuItem.Name = "新增ToolStripMenuItem";
            this.新增ToolStripMenuItem.Size = new System.Drawing.Size(152, 25);
            this.新增ToolStripMenuItem.Text = "新增";
            this.新增ToolStripMenuItem.Click += new System.EventHandler(this.新增ToolStripMenuItem_Click);
            // 
            // 修改ToolStripMenuItem
            // 
            this.修改ToolStripMenuItem.Enabled = false;
            this.修改ToolStripMenuItem.Name = "修改ToolStripMenuItem";
            this.修改ToolStripMenuItem.Size = new System.Drawing.Size(162, 24);
            this.修改ToolStripMenuItem.Text = "修改";
            this.修改ToolStripMenuItem.Click += new System.EventHandler(this.修改ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Enabled = false;
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(162, 24);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(159, 6);
            // 
            // 指派维修人员ToolStripMenuItem
            // 
            this.指派维修人员ToolStripMenuItem.Enabled = false;
            this.指派维修人员ToolStripMenuItem.Name = "指派维修人员ToolStripMenuItem";
            this.指派维修人员ToolStripMenuItem.Size = new System.Drawing.Size(162, 24);
            this.指派维修人员ToolStripMenuItem.Text = "指派维修人员";
            this.指派维修人员ToolStripMenuItem.Click += new System.EventHandler(this.指派维修人员ToolStripMenuItem_Click);
            // 
            // 维修结果ToolStripMenuItem
            // 
            this.维修结果ToolStripMenuItem.Enabled = false;
            this.维修结果ToolStripMenuItem.Name = "维修结果ToolStripMenuItem";
            this.维修结果ToolStripMenuItem.Size = new System.Drawing.Size(162, 24);
            this.维修结果ToolStripMenuItem.Text = "录入维修结果";
            this.维修结果ToolStripMenuItem.Click += new System.EventHandler(this.维修结果ToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(159, 6);
            // 
            // 打印报修单toolStripMenuItem1
            // 
            this.打印报修单toolStripMenuItem1.Name = "打印报修单toolStripMenuItem1";
            this.打印报修单toolStripMenuItem1.Size = new System.Drawing.Size(162, 24);
            this.打印报修单toolStripMenuItem1.Text = "打印报修单";
            this.打印报修单toolStripMenuItem1.Click += new System.EventHandler(this.打印报修单toolStripMenuItem1_Click);
            // 
            // 打印空单toolStripMenuItem1
            // 
            this.打印空单toolStripMenuItem1.Name = "打印空单toolStripMenuItem1";
            this.打印空单toolStripMenuItem1.Size = new System.Drawing.Size(162, 24);
            this.打印空单toolStripMenuItem1.Text = "打印空单";
            this.打印空单toolStripMenuItem1.Click += new System.EventHandler(this.打印空单toolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(162, 24);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // lblpagetitle
            // 
            this.lblpagetitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblpagetitle.AutoSize = true;
            this.lblpagetitle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblpagetitle.Location = new System.Drawing.Point(8, 522);
            this.lblpagetitle.Name = "lblpagetitle";
            this.lblpagetitle.Size = new System.Drawing.Size(211, 20);
            this.lblpagetitle.TabIndex = 2;
            this.lblpagetitle.Text = "共 0 条数据，每页 0 条，共 0 页";
            // 
            // btnlastpage
            // 
            this.btnlastpage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnlastpage.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnlastpage.Location = new System.Drawing.Point(766, 519);
            this.btnlastpage.Name = "btnlastpage";
            this.btnlastpage.Size = new System.Drawing.Size(50, 27);
            this.btnlastpage.TabIndex = 7;
            this.btnlastpage.Text = "尾页";
            this.btnlastpage.UseVisualStyleBackColor = true;
            this.btnlastpage.Click += new System.EventHandler(this.btnlastpage_Click);
            // 
            // btnnextpage
            // 
            this.btnnextpage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnnextpage.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnnextpage.Location = new System.Drawing.Point(710, 519);
            this.btnnextpage.Name = "btnnextpage";
            this.btnnextpage.Size = new System.Drawing.Size(50, 27);
            this.btnnextpage.TabIndex = 8;
            this.btnnextpage.Text = "后页";
            this.btnnextpage.UseVisualStyleBackColor = true;
            this.btnnextpage.Click += new System.EventHandler(this.btnnextpage_Click);
            // 
            // btnfirstpage
            // 
            this.btnfirstpage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnfirstpage.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnfirstpage.Location = new System.Drawing.Point(537, 519);
            this.btnfirstpage.Name = "btnfirstpage";
            this.btnfirstpage.Size = new System.Drawing.Size(50, 27);
            this.btnfirstpage.TabIndex = 10;
            this.btnfirstpage.Text = "首页";
            this.btnfirstpage.UseVisualStyleBackColor = true;
            this.btnfirstpage.Click += new System.EventHandler(this.btnfirstpage_Click);
            // 
            // btnprepage
            // 
            this.btnprepage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnprepage.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnprepage.Location = new System.Drawing.Point(593, 519);
            this.btnprepage.Name = "btnprepage";
            this.btnprepage.Size = new System.Drawing.Size(50, 27);
            this.btnprepage.TabIndex = 9;
            this.btnprepage.Text = "前页";
            this.btnprepage.UseVisualStyleBackColor = true;
            this.btnprepage.Click += new System.EventHandler(this.btnprepage_Click);
            // 
            // ndpageCurrent
            // 
            this.ndpageCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ndpageCurrent.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ndpageCurrent.Location = new System.Drawing.Point(652, 520);
            this.ndpageCurrent.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.ndpageCurrent.Name = "ndpageCurrent";
            this.ndpageCurrent.Size = new System.Drawing.Size(48, 25);
            this.ndpageCurrent.TabIndex = 13;
            this.ndpageCurrent.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnjump
            // 
            this.btnjump.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnjump.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnjump.Location = new System.Drawing.Point(704, 531);
            this.btnjump.Name = "btnjump";
            this.btnjump.Size = new System.Drawing.Size(2, 2);
            this.btnjump.TabIndex = 14;
            this.btnjump.Text = "跳转隐藏";
            this.btnjump.UseVisualStyleBackColor = true;
            this.btnjump.Click += new System.EventHandler(this.btnjump_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.TxtSDate);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.TxtEDate);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.btnsele);
            this.groupBox3.Controls.Add(this.cmbRepairAttribute);
            this.groupBox3.Controls.Add(this.txtsele);
            this.groupBox3.Controls.Add(this.cmbRepairType);
            this.groupBox3.Controls.Add(this.cmbStatus);
            this.groupBox3.Location = new System.Drawing.Point(5, 40);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(815, 50);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            // 
            // TxtSDate
            // 
            this.TxtSDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtSDate.Cursor = System.Windows.Forms.Cursors.Default;
            this.TxtSDate.CustomFormat = "yyyy-MM-dd";
            this.TxtSDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtSDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtSDate.Location = new System.Drawing.Point(65, 18);
            this.TxtSDate.Name = "TxtSDate";
            this.TxtSDate.Size = new System.Drawing.Size(100, 25);
            this.TxtSDate.TabIndex = 122;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(1, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 123;
            this.label1.Text = "报修日期";
            // 
            // TxtEDate
            // 
            this.TxtEDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtEDate.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.CustomFormat = "yyyy-MM-dd";
            this.TxtEDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtEDate.Location = new System.Drawing.Point(183, 18);
            this.TxtEDate.Name = "TxtEDate";
            this.TxtEDate.Size = new System.Drawing.Size(100, 25);
            this.TxtEDate.TabIndex = 120;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(163, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 20);
            this.label2.TabIndex = 121;
            this.label2.Text = "至";
            // 
            // btnexport
            // 
            this.btnexport.Enabled = false;
            this.btnexport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnexport.Image = global::PropertyMS.Properties.Resources.按钮导出;
            this.btnexport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnexport.Location = new System.Drawing.Point(72, 16);
            this.btnexport.Name = "btnexport";
            this.btnexport.Size = new System.Drawing.Size(65, 27);
            this.btnexport.TabIndex = 106;
            this.btnexport.Text = "导出";
            this.btnexport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnexport.UseVisualStyleBackColor = true;
            this.btnexport.Click += new System.EventHandler(this.btnexport_Click);
            // 
            // btnedit
            // 
            this.btnedit.Enabled = false;
            this.btnedit.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnedit.Image = global::PropertyMS.Properties.Resources.按钮修改;
            this.btnedit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnedit.Location = new System.Drawing.Point(139, 16);
            this.btnedit.Name = "btnedit";
            this.btnedit.Size = new System.Drawing.Size(65, 27);
            this.btnedit.TabIndex = 6;
            this.btnedit.Text = "修改";
            this.btnedit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnedit.UseVisualStyleBackColor = true;
            this.btnedit.Click += new System.EventHandler(this.btnedit_Click);
            // 
            // btndelete
            // 
            this.btndelete.Enabled = false;
            this.btndelete.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btndelete.Image = global::PropertyMS.Properties.Resources.按钮删除;
            this.btndelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btndelete.Location = new System.Drawing.Point(206, 16);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new System.Drawing.Size(65, 27);
            this.btndelete.TabIndex = 3;
            this.btndelete.Text = "删除";
            this.btndelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btndelete.UseVisualStyleBackColor = true;
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            // 
            // btnadd
            // 
            this.btnadd.Enabled = false;
            this.btnadd.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnadd.Image = global::PropertyMS.Properties.Resources.按钮新增;
            this.btnadd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnadd.Location = new System.Drawing.Point(5, 16);
            this.btnadd.Name = "btnadd";
            this.btnadd.Size = new System.Drawing.Size(65, 27);
            this.btnadd.TabIndex = 2;
            this.btnadd.Text = "新增";
            this.btnadd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnadd.UseVisualStyleBackColor = true;
            this.btnadd.Click += new System.EventHandler(this.btnadd_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(272, 16);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 5;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // btnsele
            // 
            this.btnsele.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnsele.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsele.Image = global::PropertyMS.Properties.Resources.按钮查询;
            this.btnsele.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsele.Location = new System.Drawing.Point(746, 17);
            this.btnsele.Name = "btnsele";
            this.btnsele.Size = new System.Drawing.Size(65, 27);
            this.btnsele.TabIndex = 1;
            this.btnsele.Text = "查询";
            this.btnsele.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsele.UseVisualStyleBackColor = true;
            this.btnsele.Click += new System.EventHandler(this.btnsele_Click);
            // 
            // RepairRecordManage
            // 
            this.AcceptButton = this.btnjump;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 550);
            this.Controls.Add(this.btnjump);
            this.Controls.Add(this.ndpageCurrent);
            this.Controls.Add(this.btnfirstpage);
            this.Controls.Add(this.btnprepage);
            this.Controls.Add(this.btnnextpage);
            this.Controls.Add(this.btnlastpage);
            this.Controls.Add(this.lblpagetitle);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(825, 550);
            this.Name = "RepairRecordManage";
            this.Text = "Basic";
            this.Load += new System.EventHandler(this.UserInfo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgv)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ndpageCurrent)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Control fields created in InitializeComponent; the paging and filter code reaches the
        /// grid, the page box, the combos and the date pickers through these.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btndelete;
        private System.Windows.Forms.Button btnadd;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.TextBox txtsele;
        private System.Windows.Forms.Button btnsele;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblpagetitle;
        private System.Windows.Forms.Button btnlastpage;
        private System.Windows.Forms.Button btnnextpage;
        private System.Windows.Forms.Button btnfirstpage;
        private System.Windows.Forms.Button btnprepage;
        private System.Windows.Forms.DataGridView dtgv;
        private System.Windows.Forms.NumericUpDown ndpageCurrent;
        private System.Windows.Forms.Button btnjump;
        private System.Windows.Forms.Button btnedit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 新增ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.ToolStripMenuItem 查看ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 维修结果ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 指派维修人员ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ComboBox cmbRepairAttribute;
        private System.Windows.Forms.ComboBox cmbRepairType;
        private System.Windows.Forms.Button btnexport;
        private System.Windows.Forms.ToolStripMenuItem 打印报修单toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 打印空单toolStripMenuItem1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DateTimePicker TxtSDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker TxtEDate;
        private System.Windows.Forms.Label label2;
    }
}
