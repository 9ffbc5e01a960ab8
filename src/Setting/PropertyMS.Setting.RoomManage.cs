/*
 * Drives a paged, filterable grid of rooms and their owners for the current community, with add,
 * edit, view, delete and Excel export plus shortcuts to family, tenant and move-in screens. Every
 * query wraps the joined room/unit/floor derived table in tablename, appends the filter clauses
 * held in wh, and sorts by sortfield. pagebtnclass builds and runs the page query, binds it to
 * dtgv, then calls getrowcount and setpagebtn, so RowCount and PageCount always trail the last
 * bound page by one call. EditID carries the Room_ID of the picked row from grid clicks into the
 * dialogs, and every rebind resets it to empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;
using PropertyMS.Properties;

namespace PropertyMS.Setting
{
    public partial class RoomManage : Form
    {
        #region 变量
        /// <summary>
        /// Gray placeholder shown in txtsele while it is empty; btnsele treats this exact text as
        /// no search term.
        /// </summary>
        private const string DEFAULT_TEXT = "姓名/电话";
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnexport;
        private System.Windows.Forms.Button btndelete;
        private System.Windows.Forms.Button btnadd;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.TextBox txtsele;
        private System.Windows.Forms.Button btnsele;
        private System.Windows.Forms.GroupBox groupBox2;

        /// <summary>
        /// Room_ID from column 0 of the last clicked or right-clicked row; an empty string means no
        /// row is picked, and openwindow refuses view and edit in that case.
        /// </summary>
        private string EditID = "";
        private System.Windows.Forms.Label lblpagetitle;
        private System.Windows.Forms.Button btnlastpage;
        private System.Windows.Forms.Button btnnextpage;
        private System.Windows.Forms.Button btnfirstpage;
        private System.Windows.Forms.Button btnprepage;
        private System.Windows.Forms.DataGridView dtgv;
        /// <summary>
        /// With 25 rows per page, 60 matching rows give PageCount = 3, and the last page holds 60 -
        /// 2 * 25 = 10 rows.
        /// </summary>
        private int PageRowNum = 25;//一页多少行
        private int RowCount = 0;//共有几行
        private int PageCount = 0;//共有几页
        private int PageCurrent = 1;//当前第几页
        /// <summary>
        /// Holds the last count or page query built by getrowcount or pagebtnclass; it is rebuilt
        /// before every use.
        /// </summary>
        private string sqlstr = "";
        /// <summary>
        /// The TOP 9999999 lets the derived table keep its ORDER BY, which SQL Server only accepts
        /// inside a subquery when TOP is present. The outer columns carry Chinese aliases, so wh
        /// and dtgv.Columns must use those alias names. Main.CommunityID is read when the form is
        /// constructed, not on each query.
        /// </summary>
        private string tablename = @"(select top 9999999 R.Room_ID,Floor_Name as '楼座',U.Unit_Name as '单元',R.Room_Code as '房间',Room_Floor as '楼层',R.Building_Area as '建筑面积',case R.Room_Type when 1 then '住宅' when 0 then '商铺' end as '住宅/商铺',case R.Sale_Type when 1 then '计费' else '不计费' end as '计费/不计费',case R.Empty_Room when 1 then '入住' when 0 then '空置' end as '入住/空置',R.Room_Owner as '业主',case R.Sex when 1 then '男' when 0 then '女' end as '性别',R.Tel as '电话',R.ID_Card as '身份证号',CONVERT(varchar(100), R.Check_IN_Date, 111) as '入住日期',CONVERT(varchar(100), R.Charging_Date, 111) as '开始计费日期',R.Room_Mark as '备注',R.Room_User as '操作员',R.Room_Date as '操作日期',F.Floor_Ord,U.Unit_Ord,R.Room_Floor,R.Room_Code from (select * from E_Basic_Info_Room where Community_ID=" + Main.CommunityID + @") as R left join (select * from E_Basic_Info_Unit) as U on R.Unit_ID=U.Unit_ID left join (select * from E_Basic_Info_Floor) as F on U.Floor_ID=F.Floor_ID order by F.Floor_Ord Asc,U.Unit_Ord Asc,R.Room_Floor Asc,R.Room_Code Asc) as TableA";
        /// <summary>
        /// Ascending key used both for inner TOP selection and for the final page order; its
        /// columns must match the ones hidden in pagebtnclass.
        /// </summary>
        private string sortfield = "Floor_Ord ASC,Unit_Ord ASC,Room_Floor ASC,Room_Code ASC";
        /// <summary>
        /// Exact reverse of sortfield. The paging queries take the tail of an ascending TOP set by
        /// re-sorting it this way.
        /// </summary>
        private string sortingpage = "Floor_Ord DESC,Unit_Ord DESC,Room_Floor DESC,Room_Code DESC";
        /// <summary>
        /// Filter fragment built by btnsele. Each clause starts with " and", so it is appended
        /// straight after "where 1=1". It is empty when no filter is set.
        /// </summary>
        private string wh = "";
        private System.Windows.Forms.ComboBox cmbFloor;
        private System.Windows.Forms.NumericUpDown ndpageCurrent;
        private System.Windows.Forms.Button btnjump;
        private System.Windows.Forms.Button btnedit;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 新增ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 导出全部ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 家庭成员ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 迁入迁出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 查看ToolStripMenuItem;
        private System.Windows.Forms.ComboBox cmbRoom;
        private System.Windows.Forms.ToolStripMenuItem 租客登记ToolStripMenuItem;
        #endregion
        public RoomManage()
        {
            InitializeComponent();

            // Runs after InitializeComponent because dtgv exists only once the designer code has
            // created it.
            GvStyle.SetGridViewType(dtgv);
        }

        #region 刷新
        /// <summary>
        /// Public entry point that reloads the grid while staying on the page number currently
        /// shown in ndpageCurrent.
        /// </summary>
        public void Refresh_Method()
        {
            // Recounting first matters, because btnjump compares the requested page against
            // PageCount. A delete that empties the last page then sends the user to the new last
            // page.
            getrowcount();
            btnjump_Click(null, null);
        }
        #endregion

        #region 加载
        /// <summary>
        /// Order matters. Permissions are set before any data loads, the floor binding cascades
        /// into the unit and room lists, and the first page is loaded last so that wh is still
        /// empty.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("业主管理", "查看");
            //权限检查
            CheckRole();

            bindcmbFloor();
            SetDefaultText();
            pagebtnclass("首页");
        }

        //按钮权限检查
        private void CheckRole()
        {
            // The buttons and menu items start disabled in the designer. Each one is enabled only
            // when Main.HP contains the form name plus a suffix, for example "RoomManage-btnadd"
            // for add.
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
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btndelete"))
            {
                btndelete.Enabled = true;
                删除ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnexport"))
            {
                btnexport.Enabled = true;
                导出全部ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-Family"))
            {
                家庭成员ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-Tenant"))
            {
                租客登记ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-InOut"))
            {
                迁入迁出ToolStripMenuItem.Enabled = true;
            }
        }

        //楼座
        private void bindcmbFloor()
        {
            // Lists the floors of the current community in Floor_Ord order, the same order used to
            // sort the grid.
            string tablename = "select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=" + Main.CommunityID;
            tablename += " order by Floor_Ord Asc";
            DataTable dt = DAL.SQLHelper.GetDatatable(tablename);

            // A placeholder row with id 0 is put at index 0. btnsele reads index 0 as "no floor
            // filter".
            DataRow newrow = dt.NewRow();
            newrow["Floor_ID"] = "0";
            newrow["Floor_Name"] = "选择楼座";
            dt.Rows.InsertAt(newrow, 0);

            // Setting DataSource raises cmbFloor_SelectedIndexChanged, which in turn rebinds the
            // unit and room lists. One bind refreshes all three boxes.
            cmbFloor.DataSource = dt;
            cmbFloor.DisplayMember = "Floor_Name";
            cmbFloor.ValueMember = "Floor_ID";
        }

        //选择楼座
        private void cmbFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the list has no items. The cast to DataRowView is only
            // valid once the list is bound to a DataTable.
            if (cmbFloor.SelectedIndex > -1)
            {
                //获得cmbFloor选中的行内容   
                DataRowView drv = (DataRowView)cmbFloor.SelectedItem;
                string fid = drv.Row["Floor_ID"].ToString();

                // While the placeholder is selected, fid is "0", so only units with Floor_ID 0 are
                // fetched and the list holds at least the "选择单元" row.
                DataTable dt = DAL.SQLHelper.GetDatatable("select Unit_ID,Unit_Name from E_Basic_Info_Unit where Floor_ID=" + fid + " order by Unit_Ord Asc");

                DataRow newrow = dt.NewRow();
                newrow["Unit_ID"] = "0";
                newrow["Unit_Name"] = "选择单元";
                dt.Rows.InsertAt(newrow, 0);

                cmbUnit.DataSource = dt;
                cmbUnit.DisplayMember = "Unit_Name";
                cmbUnit.ValueMember = "Unit_ID";
            }
        }

        //选择单元
        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbUnit.SelectedIndex > -1)
            {
                //获得cmbUnit选中的行内容   
                DataRowView drv = (DataRowView)cmbUnit.SelectedItem;
                string uid = drv.Row["Unit_ID"].ToString();

                // Rooms are listed in the same floor-then-code order as the grid. The placeholder
                // at index 0 again means "no room filter".
                DataTable dt = DAL.SQLHelper.GetDatatable("select Room_ID,Room_Code from E_Basic_Info_Room where Unit_ID=" + uid + " order by Room_Floor Asc,Room_Code Asc");

                DataRow newrow = dt.NewRow();
                newrow["Room_ID"] = "0";
                newrow["Room_Code"] = "选择房间";
                dt.Rows.InsertAt(newrow, 0);

                cmbRoom.DataSource = dt;
                cmbRoom.DisplayMember = "Room_Code";
                cmbRoom.ValueMember = "Room_ID";
            }
        }
        #endregion

        #region 文本框默认鼠标事件
        /// <summary>
        /// Puts back the gray placeholder. It is called on load and whenever the box is left empty.
        /// </summary>
        private void SetDefaultText()
        {
            txtsele.Text = DEFAULT_TEXT;
            txtsele.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Clears the box only when it still shows the placeholder, so text the user typed stays
        /// when focus returns.
        /// </summary>
        private void txtsele_Enter(object sender, EventArgs e)
        {
            if (txtsele.Text == DEFAULT_TEXT)
            {
                txtsele.Text = "";
                txtsele.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Restores the placeholder only when nothing was typed. A box holding only spaces keeps
        /// its text, and btnsele trims it to empty.
        /// </summary>
        private void txtsele_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtsele.Text))
                SetDefaultText();
        }
        #endregion

        #region 新增
        /// <summary>
        /// Logs the action and opens the dialog in add mode; no row has to be selected.
        /// </summary>
        private void btnadd_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("业主管理", "新增");
            openwindow("新增");
        }
        #endregion

        #region 修改
        /// <summary>
        /// Edit uses EditID from the last grid click; openwindow shows a warning when it is empty.
        /// </summary>
        private void btnedit_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("业主管理", "修改");
            openwindow("修改");
        }
        #endregion

        #region 删除
        /// <summary>
        /// The log entry is written before any checks, so it is recorded even when nothing is
        /// deleted.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("业主管理", "删除");

            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要删除的记录后再进行删除操作！", "消息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else
            {
                DialogResult result = MessageBox.Show("删除后不可恢复，确定要删除选中的信息吗？", "提示", MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    int num = 0;

                    int delsuccessnum = 0;                                                              //删除成功
                    int delrelationnum = 0;                                                             //删除失败因为关系
                    int delerrornum = 0;                                                                //删除失败因为错误

                    // Each selected row is counted in num. It is deleted only if CheckExistDelete
                    // returns true for all six related tables, checked in order. The first false
                    // adds one to delrelationnum and skips the rest.
                    for (int i = 0; i < dtgv.SelectedRows.Count; i++)
                    {
                        if (dtgv.SelectedRows[i].Selected)
                        {
                            num++;
                            // Cells[0] is Room_ID, the first column of tablename, even though that
                            // column is hidden in the grid.
                            if (Checkinfo.CheckExistDelete("E_Basic_Distribut_Charging", "Room_ID", dtgv.SelectedRows[i].Cells[0].Value.ToString()))
                            {
                                if (Checkinfo.CheckExistDelete("E_Fee_Accounts_Receivable", "Room_ID", dtgv.SelectedRows[i].Cells[0].Value.ToString()))
                                {
                                    if (Checkinfo.CheckExistDelete("E_Fee_Lease_Parking", "Room_ID", dtgv.SelectedRows[i].Cells[0].Value.ToString()))
                                    {
                                        if (Checkinfo.CheckExistDelete("E_Fee_Meter_Reading", "Room_ID", dtgv.SelectedRows[i].Cells[0].Value.ToString()))
                                        {
                                            if (Checkinfo.CheckExistDelete("U_Basic_Repair_Record", "Room_ID", dtgv.SelectedRows[i].Cells[0].Value.ToString()))
                                            {
                                                if (Checkinfo.CheckExistDelete("U_Basic_Rent_Record", "Room_ID", dtgv.SelectedRows[i].Cells[0].Value.ToString()))
                                                {
                                                    // A delete that affects no row counts as an error,
                                                    // not a success. For example, 3 selected rows with
                                                    // one still referenced by a charge record give num
                                                    // 3, delrelationnum 1, and up to 2 successes.
                                                    int row = SQLHelper.Getcmd("delete from E_Basic_Info_Room where Room_ID=" + dtgv.SelectedRows[i].Cells[0].Value + "");
                                                    if (row >= 1)
                                                    {
                                                        delsuccessnum++;
                                                    }
                                                    else
                                                    {
                                                        delerrornum++;
                                                    }
                                                }
                                                else
                                                {
                                                    delrelationnum++;
                                                }
                                            }
                                            else
                                            {
                                                delrelationnum++;
                                            }
                                        }
                                        else
                                        {
                                            delrelationnum++;
                                        }
                                    }
                                    else
                                    {
                                        delrelationnum++;
                                    }
                                }
                                else
                                {
                                    delrelationnum++;
                                }
                            }
                            else
                            {
                                delrelationnum++;
                            }
                        }
                    }
                    // Shows the totals, then reloads, so deleted rooms leave the grid and the page
                    // count is recalculated.
                    Checkinfo.ShowDeleteMessinfo(num, delsuccessnum, delrelationnum, delerrornum);
                    Refresh_Method();
                }
            }
        }
        #endregion

        #region 导出
        private void btnexport_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("业主管理", "导出");
            // Exports every row that matches the current filter, not just the visible page. The
            // local sqlstr hides the field of the same name, so paging state is untouched.
            string sqlstr = "select * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;//查所有
            DataTable dt = SQLHelper.GetDatatable(sqlstr);

            if (dt.Rows.Count > 0)
            {
                // Drops the id, sort-helper and operator columns so the workbook only holds the
                // display columns. Column names must match the aliases in tablename, or Remove
                // throws.
                dt.Columns.Remove("Room_ID"); dt.Columns.Remove("Floor_Ord"); dt.Columns.Remove("Unit_Ord"); dt.Columns.Remove("Room_Floor"); dt.Columns.Remove("Room_Code");
                dt.Columns.Remove("操作员"); dt.Columns.Remove("操作日期");
                ExcelHelper.ToExcel(dt);
            }
            else
            {
                MessageBox.Show("无法获取数据！", "消息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

        }
        #endregion

        #region 关闭
        /// <summary>
        /// Logs, then closes the form.
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("业主管理", "关闭");
            this.Close();
        }
        #endregion

        #region 精确查询
        /// <summary>
        /// Rebuilds the filter from scratch on each search, so clearing a box or choosing a
        /// placeholder removes that condition.
        /// </summary>
        private void btnsele_Click(object sender, EventArgs e)
        {
            wh = "";
            // The owner and phone match is a substring LIKE on both columns. Single quotes are
            // doubled so that a name containing one stays inside the string literal.
            if (txtsele.Text.Trim().ToString() != RoomManage.DEFAULT_TEXT && txtsele.Text.Trim().ToString() != "")
            {
                wh += " and (业主 like '%" + txtsele.Text.Trim().ToString().Replace("'", "''") + "%' or 电话 like '%" + txtsele.Text.Trim().ToString().Replace("'", "''") + "%')";
            }

            // Index 0 is the inserted placeholder. Any other index filters on the shown name, not
            // the id, through the Chinese column aliases.
            if (cmbFloor.SelectedIndex.ToString() != "0")
            {
                wh += " and 楼座 = '" + cmbFloor.Text.ToString().Replace("'", "''") + "'";
            }
            if (cmbUnit.SelectedIndex.ToString() != "0")
            {
                wh += " and 单元 = '" + cmbUnit.Text.ToString().Replace("'", "''") + "'";
            }
            if (cmbRoom.SelectedIndex.ToString() != "0")
            {
                wh += " and 房间 = '" + cmbRoom.Text.ToString().Replace("'", "''") + "'";
            }

            // A new filter always starts on page one. The 首页 case needs no PageCount, and
            // pagebtnclass recounts for the new filter afterwards.
            pagebtnclass("首页");
        }
        #endregion

        #region 网格事件
        /// <summary>
        /// Double-click opens the picked row read-only in view mode.
        /// </summary>
        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                openwindow("查看");
            }
        }
        /// <summary>
        /// Only records the Room_ID of the first selected row. Edit and the context menu actions
        /// use that value later.
        /// </summary>
        private void dtgv_Click(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
            }
        }
        #endregion

        #region 窗口
        /// <summary>
        /// Builds the add/edit dialog with this form as Owner and passes the mode through both Text
        /// and FormType. View and edit also need EditID.
        /// </summary>
        private void openwindow(string opentype)
        {
            RoomManageAddEdit NewWindow = new RoomManageAddEdit
            {
                Owner = this,
                StartPosition = FormStartPosition.CenterScreen
            };
            if (opentype == "新增")
            {
                NewWindow.Text = "新增";
                NewWindow.FormType = "新增";
            }
            else
            {
                // An empty EditID means no row has been picked since the last rebind. The warning
                // returns before the dialog is shown.
                if (EditID != "")
                {
                    if (opentype == "查看")
                    {
                        NewWindow.Text = "查看";
                        NewWindow.FormType = "查看";
                    }
                    else
                    {
                        NewWindow.Text = "修改";
                        NewWindow.FormType = "修改";
                    }
                    NewWindow.EditID = EditID;
                }
                else
                {
                    MessageBox.Show("请选中一行后再点击操作", "消息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
            }
            // Shown modally, so this form waits until the dialog closes.
            NewWindow.ShowDialog();
        }
        #endregion

        #region 分页(首页/前页/后页/尾页)
        /// <summary>
        /// The four paging buttons all route through pagebtnclass, which keeps PageCurrent, the
        /// spinner and the enabled buttons in step.
        /// </summary>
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
        /// Also serves as the form's AcceptButton, so pressing Enter jumps to the page typed into
        /// ndpageCurrent.
        /// </summary>
        private void btnjump_Click(object sender, EventArgs e)
        {
            PageCurrent = Convert.ToInt32(ndpageCurrent.Value);
            // Any number at or past the last page loads the last page, and 0 loads the first.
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
                // Steps back one page so that the 后页 branch, which adds one, lands on the
                // requested page. For example, 2 becomes 1 and then 2 again, giving TOP 25 of the
                // TOP 50.
                PageCurrent = PageCurrent - 1;
                pagebtnclass("后页");
            }
        }

        #endregion
        #region 分页
        /// <summary>
        /// Counts the rows that match wh and derives the page total from that count.
        /// </summary>
        private void getrowcount()
        {
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(dt.Rows[0].ItemArray[0].ToString());

            // Uses decimal division so that the ceiling rounds partial pages up: 60 / 25 = 2.4
            // gives 3, 50 gives 2, and 0 rows give 0 pages.
            PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(dt.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum)));
            // Caps the spinner at the page total. With 0 pages both the maximum and the value drop
            // to 0, which the 首页 case then checks.
            ndpageCurrent.Maximum = PageCount;
            lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }

        /// <summary>
        /// Builds the page query for the requested move, binds the result, hides the helper
        /// columns, then recounts and updates the buttons. The count it relies on comes from the
        /// previous call.
        /// </summary>
        public void pagebtnclass(string btnname)
        {
            //按钮点击后要做的事
            switch (btnname)
            {
                case "首页":
                    // A spinner value of 0 happens only when the last count found no pages. In
                    // that case PageCurrent and the spinner are left as they are.
                    if (ndpageCurrent.Value != 0)
                    {
                        PageCurrent = 1;
                        ndpageCurrent.Value = PageCurrent;
                    }
                    sqlstr = "select top " + PageRowNum.ToString() + " * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;/*第1页*/
                    break;
                case "前页":
                    // setpagebtn disables this button on page one. Page n takes the first n * 25
                    // rows ascending, the last 25 of those by descending sort, and restores
                    // ascending order.
                    PageCurrent = PageCurrent - 1;
                    ndpageCurrent.Value = PageCurrent;
                    //第三页： select top 25 * from (select top 50 * from (select top 75 * from  表 order by 序号 asc) A order by 序号 desc) B order by 序号 asc
                    sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                    break;
                case "后页":
                    PageCurrent = PageCurrent + 1;
                    ndpageCurrent.Value = PageCurrent;

                    // On the last page the inner TOP covers all RowCount rows. The middle TOP
                    // keeps only the remainder, for example 60 - 2 * 25 = 10, so earlier rows do
                    // not pad the last page.
                    if (PageCurrent == PageCount)
                    {
                        //最后一页：select top 31（总31）  * from (select top 31（总31） * from (select top 31（总31） * from  表 order by 序号 asc) A order by 序号 desc) B order by 序号 asc
                        sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                    }
                    else
                    {
                        //第一页：select top 25 * from (select top 25 * from (select top 25 * from  表 order by 序号 asc) A order by 序号 desc) B order by 序号 asc
                        //第二页：select top 25 * from (select top 50 * from (select top 75 * from  表 order by 序号 asc) A order by 序号 desc) B order by 序号 asc
                        sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                    }
                    break;
                case "尾页":
                    // Same remainder query as the last-page branch of 后页, reached directly from
                    // page one or from btnjump.
                    PageCurrent = PageCount;
                    ndpageCurrent.Value = PageCurrent;

                    //最后一页：select top 31（总31）  * from (select top 31（总31） * from (select top 31（总31） * from  表 order by 序号 asc) A order by 序号 desc) B order by 序号 asc
                    sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                    break;
                default:
                    break;
            }
            // Rebinding raises dtgv_DataBindingComplete, which clears the selection and EditID.
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            dtgv.DataSource = dt;
            dtgv.AllowUserToAddRows = false;//去掉DataGridView最后的空行

            // The floor column and the sort helpers are hidden but stay in the table. Room_ID must
            // stay at index 0 because other code reads Cells[0].
            dtgv.Columns["楼层"].Visible = false;
            dtgv.Columns["Room_ID"].Visible = false;

            dtgv.Columns["Floor_Ord"].Visible = false;
            dtgv.Columns["Unit_Ord"].Visible = false;
            dtgv.Columns["Room_Floor"].Visible = false;
            dtgv.Columns["Room_Code"].Visible = false;

            // Recounting after every page load keeps the label and spinner maximum current when
            // rows were added or removed elsewhere.
            getrowcount();
            setpagebtn();
        }

        /// <summary>
        /// Paints a row number into each row header after the row is drawn.
        /// </summary>
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                System.Drawing.SolidBrush RowNumberBrush = new System.Drawing.SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int num;
                num = e.RowIndex + 1;
                string strnum = num.ToString();
                // Numbers start at 1 on every page because only the current page's rows are bound.
                // The text is drawn 10 px right and 5 px below the row's top-left corner.
                e.Graphics.DrawString(strnum, e.InheritedRowStyle.Font ?? ((Control)sender).Font, RowNumberBrush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        private void setpagebtn()//设置分页上按钮是否可用
        {
            // With zero or one page all four buttons are off. Otherwise the last page disables
            // forward moves and the first page disables backward moves.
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

        #region 网格右键控制
        /// <summary>
        /// These menu handlers reuse the button handlers, so logging, permission-driven enabling
        /// and behavior stay the same for both entry points.
        /// </summary>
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

        private void 导出全部ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnexport_Click(null, null);
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnclose_Click(null, null);
        }

        /// <summary>
        /// Opens the family screen for the room in EditID. It is reached after a right-click, which
        /// has just selected that row.
        /// </summary>
        private void 家庭成员ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("业主管理", "家庭成员");
            FamilyManage FamilyManage = new FamilyManage
            {
                Owner = this,
                StartPosition = FormStartPosition.CenterScreen,
                RoomID = EditID
            };
            // Cells 1 to 3 are the 楼座, 单元 and 房间 columns, joined with two spaces each to label the
            // room on the child form.
            FamilyManage.lblRoom.Text = dtgv.SelectedRows[0].Cells[1].Value.ToString() + "  " + dtgv.SelectedRows[0].Cells[2].Value.ToString() + "  " + dtgv.SelectedRows[0].Cells[3].Value.ToString();
            FamilyManage.ShowDialog();
        }

        /// <summary>
        /// Same pattern as the family screen: logs, passes EditID, labels the room, and opens the
        /// move-in screen modally.
        /// </summary>
        private void 迁入迁出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("业主管理", "新业主迁入");
            MoveRecordManage MoveRecordManage = new MoveRecordManage
            {
                Owner = this,
                StartPosition = FormStartPosition.CenterScreen,
                RoomID = EditID
            };
            MoveRecordManage.lblRoom.Text = dtgv.SelectedRows[0].Cells[1].Value.ToString() + "  " + dtgv.SelectedRows[0].Cells[2].Value.ToString() + "  " + dtgv.SelectedRows[0].Cells[3].Value.ToString();
            MoveRecordManage.ShowDialog();
        }

        /// <summary>
        /// Right-click does not change the selection by itself, so this selects the clicked row
        /// before the menu appears. Menu actions then act on that row.
        /// </summary>
        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // 当鼠标右键按下时
            if (e.Button == MouseButtons.Right)
            {
                // RowIndex is -1 on the column header, which shows no menu.
                if (e.RowIndex >= 0)
                {
                    //选择鼠标点击的行   
                    dtgv.ClearSelection();
                    dtgv.Rows[e.RowIndex].Selected = true;
                    if (e.ColumnIndex >= 0)
                        dtgv.CurrentCell = dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // Updates EditID before the menu opens so that view, edit, family, tenant and
                    // move-in all target the row under the cursor.
                    EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();

                    //然后呢，弹出你的menuStrip菜单对象（选中对应项的时候处理的动作就不写了，这我相信你会了）
                    contextMenuStrip1.Show(MousePosition.X, MousePosition.Y);
                }
            }
        }

        /// <summary>
        /// Reloads in place through Refresh_Method and keeps the current page number.
        /// </summary>
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh_Method();
        }

        private void 查看ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openwindow("查看");
        }

        /// <summary>
        /// Runs after each rebind. Clearing EditID and the selection stops an id from a previous
        /// page being used for edit or view.
        /// </summary>
        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            EditID = "";
            dtgv.ClearSelection();
        }
        #endregion

        /// <summary>
        /// Nothing happens on a room change; the room choice is read only when btnsele builds the
        /// filter.
        /// </summary>
        private void cmbRoom_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the tenant screen for the room in EditID, labelled from the first selected row's
        /// floor, unit and room cells.
        /// </summary>
        private void 租客登记ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("业主管理", "租客登记");

            TenantManage TenantManage = new TenantManage
            {
                Owner = this,
                StartPosition = FormStartPosition.CenterScreen,
                RoomID = EditID
            };
            TenantManage.lblRoom.Text = dtgv.SelectedRows[0].Cells[1].Value.ToString() + "  " + dtgv.SelectedRows[0].Cells[2].Value.ToString() + "  " + dtgv.SelectedRows[0].Cells[3].Value.ToString();
            TenantManage.ShowDialog();
        }
    }
}
