/*
 * Shows meter-reading records whose charging item has Meter_Type 3, for the current community, in
 * a paged grid that can be filtered by operation date, charging item, building, unit and room. The
 * query text in tablename is wrapped by pagebtnclass into nested TOP queries. The shared fields
 * PageCurrent, PageCount, RowCount and wh tie filtering, paging and refresh together, and each
 * page load recounts rows so the counts follow the current filter. Load binds the filter combos
 * and then runs the first query, and choosing a building or unit refills the unit and room lists
 * below it. Deleting or editing is allowed only for the newest reading of a room and charging item
 * that has no settled receivable, and viewing or editing opens MeterItemEdit modally for the row
 * held in EditID.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class HotMeterItem : Form
    {
        #region 初始化
        public HotMeterItem()
        {
            InitializeComponent();
            // Must come after InitializeComponent, which is what creates dtgv.
            GvStyle.SetGridViewType(dtgv);
        }

        /// <summary>
        /// 仪表类型（Meter_Type）、日志页面名称和修改窗口的类型；分户抄表明细（RoomMeterItem）沿用本页面
        /// </summary>
        protected string MeterTypeID = "3";
        protected string PageName = "暖表抄表明细";
        /// <summary>
        /// Handed to MeterItemEdit.MeteType by openwindow.
        /// </summary>
        protected string MeteType = "Hot";

        #region 刷新
        /// <summary>
        /// Recounts first so that PageCount reflects rows added or deleted, then reloads the page
        /// shown in ndpageCurrent through btnjump_Click. Example: deleting the only row on page 3
        /// of 3 drops PageCount to 2, and getrowcount lowers the box's Maximum, so page 2 is loaded
        /// as the last page.
        /// </summary>
        public void Refresh_Method()
        {
            getrowcount();
            btnjump_Click(null, null);
        }
        #endregion
        #endregion

        #region Load
        /// <summary>
        /// The combos are bound before btnsele_Click because it reads their SelectedIndex and Text
        /// to build wh, so the first query runs with each combo on its placeholder row.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog(PageName, "查看");
            //根据权限设置按钮是否可用
            CheckRole();
            bindcmbCharge();
            bindcmbFloor();
            InitDate();
            btnsele_Click(null, null);
        }
        #endregion

        #region 检查权限
        private void CheckRole()
        {
            // Main.HP is searched by value for "<form Name>-btnedit" and "<form Name>-btndelete".
            // A match enables both the button and its context-menu item. Only Enabled is changed
            // here, so Visible stays as the designer sets it.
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
        }
        #endregion

        #region 初始化日期
        private void InitDate()
        {
        }
        #endregion

        #region 绑定收费项目
        /// <summary>
        /// Loads charging items with Charging_Item_Status 1, Charging_Type_ID 2 and the Meter_Type
        /// in MeterTypeID for this community, ordered by Charging_Item_Ord.
        /// </summary>
        private void bindcmbCharge()
        {
            //加载代码表资费标准
            DataTable dtcbo = SQLHelper.GetDatatable("select Charging_Item_ID,Charging_Item_Name from E_Basic_Charging_Item where Charging_Item_Status=1 and Charging_Type_ID=2 and Meter_Type=" + MeterTypeID + " and Community_ID=" + Main.CommunityID + " order by Charging_Item_Ord Asc");
            // The placeholder row must stay at index 0, because btnsele_Click treats SelectedIndex
            // 0 as "no charging-item filter".
            DataRow dr = dtcbo.NewRow();
            dr["Charging_Item_ID"] = "0";
            dr["Charging_Item_Name"] = "选择抄表项目";
            dtcbo.Rows.InsertAt(dr, 0);
            CmbCharge.DataSource = dtcbo;
            CmbCharge.DisplayMember = "Charging_Item_Name";
            CmbCharge.ValueMember = "Charging_Item_ID";
        }
        #endregion

        #region 绑定楼座
        private void bindcmbFloor()
        {
            // Same pattern as bindcmbCharge; the "所有楼座" row at index 0 means no building filter.
            DataTable dtcbo = SQLHelper.GetDatatable("select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=" + Main.CommunityID + " order by Floor_Ord Asc");
            DataRow dr = dtcbo.NewRow();
            dr["Floor_ID"] = "0";
            dr["Floor_Name"] = "所有楼座";
            dtcbo.Rows.InsertAt(dr, 0);
            // Assigning DataSource selects the first row, which raises
            // cmbFloor_SelectedIndexChanged and fills the unit list.
            cmbFloor.DataSource = dtcbo;
            cmbFloor.DisplayMember = "Floor_Name";
            cmbFloor.ValueMember = "Floor_ID";
        }
        #endregion

        #region 改变楼座重新绑定对应单元
        /// <summary>
        /// Rebinds cmbUnit to the selected building's units, with an "所有单元" placeholder at index 0.
        /// That rebinding in turn raises cmbUnit_SelectedIndexChanged, so the room list follows.
        /// The guard skips the -1 index a combo reports while nothing is selected. With the "所有楼座"
        /// placeholder selected, the query runs with Floor_ID 0.
        /// </summary>
        private void cmbFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbFloor.SelectedIndex > -1)
            {
                DataRowView drv = (DataRowView)cmbFloor.SelectedItem;
                String TF = drv.Row["Floor_ID"].ToString();
                //绑定单元
                DataTable dtcbo = SQLHelper.GetDatatable("select Unit_ID,Unit_Name from E_Basic_Info_Unit where Floor_ID=" + TF + " order by Unit_Ord Asc");
                DataRow dr = dtcbo.NewRow();
                dr["Unit_ID"] = "0";
                dr["Unit_Name"] = "所有单元";
                dtcbo.Rows.InsertAt(dr, 0);
                cmbUnit.DataSource = dtcbo;
                cmbUnit.DisplayMember = "Unit_Name";
                cmbUnit.ValueMember = "Unit_ID";
            }
        }
        #endregion

        #region 改变单元重新绑定对应房间
        /// <summary>
        /// Same cascade one level down: rooms of the selected unit, ordered by Room_Floor then
        /// Room_Code, with the "选择房间" placeholder at index 0.
        /// </summary>
        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbUnit.SelectedIndex > -1)
            {
                DataRowView drv = (DataRowView)cmbUnit.SelectedItem;
                String TF = drv.Row["Unit_ID"].ToString();
                //绑定房间
                DataTable dtcbo = SQLHelper.GetDatatable("select Room_ID,Room_Code from E_Basic_Info_Room where Unit_ID=" + TF + " order by Room_Floor Asc,Room_Code Asc");
                DataRow dr = dtcbo.NewRow();
                dr["Room_ID"] = "0";
                dr["Room_Code"] = "选择房间";
                dtcbo.Rows.InsertAt(dr, 0);
                cmbRoom.DataSource = dtcbo;
                cmbRoom.DisplayMember = "Room_Code";
                cmbRoom.ValueMember = "Room_ID";
            }
        }
        #endregion

        #region 新增
        private void btnadd_Click(object sender, EventArgs e)
        {
            // openwindow treats any type other than "修改" as view mode.
            openwindow("新增");
        }
        #endregion

        #region 修改
        private void btnedit_Click(object sender, EventArgs e)
        {
            //写登陆日志
            InitForm.AddLog(PageName, "修改");
            openwindow("修改");
        }
        #endregion

        #region 删除
        /// <summary>
        /// Handles each selected row on its own and sorts the outcomes into counters. errres1
        /// counts rows with a settled receivable, errres2 rows that are not the newest reading, and
        /// errres3 rows whose delete did not affect exactly one record. The grid is reloaded after
        /// the summary.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            //写登陆日志
            InitForm.AddLog(PageName, "删除");
            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要删除的记录后再进行删除操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                DialogResult dr = MessageBox.Show("删除后不可恢复，确定要删除选中的信息吗？", "提示", MessageBoxButtons.OKCancel);
                if (dr == DialogResult.OK)
                {
                    int allres = 0, sucres = 0;
                    int errres1 = 0, errres2 = 0, errres3 = 0;
                    // Walks every row of the loaded page and acts on those marked Selected.
                    for (int i = 0; i < dtgv.Rows.Count; i++)
                    {
                        if ((bool)dtgv.Rows[i].Selected)
                        {
                            allres += 1;
                            // Cell 0 is the hidden Meter_Fee_ID, cell 12 is Room_ID and cell 13 is
                            // Charging_Item_ID, following the column order of tablename.
                            string MeterFeeID = dtgv.Rows[i].Cells[0].Value.ToString();
                            if (CheckExistBill(MeterFeeID) == false)
                            {
                                // Reached only when no settled bill exists, so a row that is both
                                // settled and outdated is counted in errres1 alone.
                                if (CheckExist(dtgv.Rows[i].Cells[0].Value.ToString(), dtgv.Rows[i].Cells[12].Value.ToString(), dtgv.Rows[i].Cells[13].Value.ToString()))
                                {
                                    int result = SQLHelper.Getcmd("delete from E_Fee_Meter_Reading where Meter_Fee_ID=" + dtgv.Rows[i].Cells[0].Value + "");
                                    // Unsettled receivables are removed only after exactly one
                                    // reading row was deleted.
                                    if (result == 1)
                                    {
                                        DeleteBill(MeterFeeID);
                                        sucres += 1;
                                    }
                                    else
                                    {
                                        errres3 += 1;
                                    }
                                }
                                else
                                {
                                    errres2 += 1;
                                }
                            }
                            else
                            {
                                errres1 += 1;
                            }
                        }
                    }
                    // Non-zero counters are appended to the total. Example: 3 selected, 1 deleted
                    // and 2 settled gives "共： 3 条。", "成功： 1 条。" and "账单已结算无法删除： 2 条。".
                    string resstr = "";
                    resstr += "共： " + allres.ToString() + " 条。";
                    if (sucres != 0)
                    {
                        resstr += "\n成功： " + sucres.ToString() + " 条。";
                    }
                    if (errres1 != 0)
                    {
                        resstr += "\n账单已结算无法删除： " + errres1.ToString() + " 条。";
                    }
                    if (errres2 != 0)
                    {
                        resstr += "\n非最新抄表记录而无法删除： " + errres2.ToString() + " 条。";
                    }
                    if (errres3 != 0)
                    {
                        resstr += "\n失败： " + errres3.ToString() + " 条。";
                    }
                    MessageBox.Show(resstr, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    //刷新
                    Refresh_Method();
                }
            }
        }
        #endregion

        #region 检查是否已生成账单
        /// <summary>
        /// Returns true if any receivable of this community points to the reading through
        /// Contact_ID, has Receive_Fee_Status 1 and Receive_Fee_Void 0, and has a charging item of
        /// Charging_Type_ID 2 with the form's meter type.
        /// </summary>
        private bool CheckExistBill(string MeterFeeID)
        {
            string str = "";
            str = "select Accounts_Receivable_ID from E_Fee_Accounts_Receivable where Receive_Fee_Status=1 and Receive_Fee_Void=0 and Contact_ID=" + MeterFeeID + " and Community_ID=" + Main.CommunityID + " and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Type_ID=2 and Meter_Type=" + MeterTypeID + ")";
            DataTable dt = SQLHelper.GetDatatable(str);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 删除账单
        /// <summary>
        /// Matches receivables the same way as CheckExistBill but only those with
        /// Receive_Fee_Status 0. The affected count is ignored, so a reading with no receivable
        /// passes quietly.
        /// </summary>
        private void DeleteBill(string MeterFeeID)
        {
            string str = "";
            str = "delete from E_Fee_Accounts_Receivable where Receive_Fee_Status=0 and Receive_Fee_Void=0 and Contact_ID=" + MeterFeeID + " and Community_ID=" + Main.CommunityID + " and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Type_ID=2 and Meter_Type=" + MeterTypeID + ")";
            SQLHelper.Getcmd(str);
        }
        #endregion

        #region 检查是否存在更大的抄表记录
        /// <summary>
        /// Returns true when no reading for the same community, room and charging item has a larger
        /// Meter_Fee_ID. Example: for readings 10, 14 and 20 of one room and item, only 20 passes.
        /// </summary>
        private bool CheckExist(string BillID, string RoomID, string ChargeID)
        {
            DataTable dt = SQLHelper.GetDatatable("select Meter_Fee_ID from E_Fee_Meter_Reading where Community_ID=" + Main.CommunityID + " and Room_ID=" + RoomID + " and Charging_Item_ID=" + ChargeID + " and Meter_Fee_ID>" + BillID + "");
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region 关闭窗口
        private void btnclose_Click(object sender, EventArgs e)
        {
            //写登陆日志
            InitForm.AddLog(PageName, "关闭");
            this.Close();
        }
        #endregion

        #region 刷新窗口
        /// <summary>
        /// Rebuilds wh from empty. wh is appended after "from tablename where 1=1", so its
        /// conditions use the Chinese column aliases of that derived table. A combo adds a
        /// condition only when it is off its placeholder at index 0, and it matches by display text
        /// with single quotes doubled. Ends by loading the first page.
        /// </summary>
        private void btnsele_Click(object sender, EventArgs e)
        {
            wh = "";
            if (TxtSDate.Text.Trim().ToString() != "")
            {
                // Both date bounds compare against 操作日期, which is Meter_Fee_Date, using strings
                // from the InitForm formatting helpers.
                wh += " and 操作日期 >= '" + InitForm.FormatSDateStr(TxtSDate.Value) + "'";
            }
            if (TxtEDate.Text.Trim().ToString() != "")
            {
                wh += " and 操作日期 <= '" + InitForm.FormatEDateStr(TxtEDate.Value) + "'";
            }
            if (CmbCharge.SelectedIndex != 0)
            {
                wh += " and 仪表名称='" + CmbCharge.Text.ToString().Replace("'", "''") + "'";
            }
            if (cmbFloor.SelectedIndex != 0)
            {
                wh += " and 楼座='" + cmbFloor.Text.ToString().Replace("'", "''") + "'";
            }
            if (cmbUnit.SelectedIndex != 0)
            {
                wh += " and 单元='" + cmbUnit.Text.ToString().Replace("'", "''") + "'";
            }
            if (cmbRoom.SelectedIndex != 0)
            {
                wh += " and 房间='" + cmbRoom.Text.ToString().Replace("'", "''") + "'";
            }
            pagebtnclass("首页");
        }
        #endregion

        #region 双击行修改
        /// <summary>
        /// Takes the ID from the first selected row and opens it in view mode.
        /// </summary>
        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                openwindow("查看");
            }
        }
        #endregion

        #region 单击行
        /// <summary>
        /// Keeps EditID on the clicked row; openwindow refuses to open while EditID is empty.
        /// </summary>
        private void dtgv_Click(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
            }
        }
        #endregion

        #region 打开修改或新增窗口
        /// <summary>
        /// Requires a non-empty EditID and exactly one selected row; otherwise it shows a warning.
        /// For "修改" it rejects rows whose cell 9 (生成费用) reads "已生成" and rows that CheckExist finds
        /// are not the newest reading. Every other type opens in 查看 mode. The dialog receives
        /// MeteType and EditID and is shown modally.
        /// </summary>
        private void openwindow(string opentype)
        {
            if (EditID != "" && dtgv.SelectedRows.Count == 1)
            {
                MeterItemEdit md = new MeterItemEdit();
                md.Owner = this;
                md.StartPosition = FormStartPosition.CenterScreen;
                if (opentype == "修改")
                {
                    string id = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                    string ItemID = dtgv.SelectedRows[0].Cells[13].Value.ToString();
                    string Room = dtgv.SelectedRows[0].Cells[12].Value.ToString();
                    if (dtgv.SelectedRows[0].Cells[9].Value.ToString() == "已生成")
                    {
                        MessageBox.Show("不允许修改已生成应收的记录！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (CheckExist(id, Room, ItemID) == false)
                    {
                        MessageBox.Show("所选抄表记录不是最新的抄表记录，不允许修改！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    md.Text = "修改";
                    md.FormType = "修改";
                }
                else
                {
                    md.Text = "查看";
                    md.FormType = "查看";
                }
                md.MeteType = MeteType;
                md.EditID = EditID;
                md.ShowDialog();
            }
            else
            {
                MessageBox.Show("请选中一条明细再进行修改", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 翻页按钮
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
        /// The designer makes this the form's AcceptButton, so pressing Enter runs it. A page
        /// number at or above PageCount loads the last page, and 0 loads the first. Any other page
        /// n is reached by setting PageCurrent to n−1 and reusing the 后页 branch, which adds 1 back.
        /// Example: 4 of 10 pages sets PageCurrent to 3, and 后页 then loads page 4.
        /// </summary>
        private void btnjump_Click(object sender, EventArgs e)
        {
            PageCurrent = Convert.ToInt32(ndpageCurrent.Value);
            if (PageCurrent >= PageCount)
            {
                pagebtnclass("尾页");
            }
            else
            {
                if (PageCurrent == 0)
                {
                    pagebtnclass("首页");
                }
                else
                {
                    PageCurrent = (PageCurrent - 1);
                    pagebtnclass("后页");
                }
            }
        }
        #endregion

        #region 翻页事件
        /// <summary>
        /// PageCount is the ceiling of RowCount divided by PageRowNum: 60 rows at 25 per page gives
        /// 2.4, so 3 pages, and 0 rows gives 0 pages. This also caps ndpageCurrent at PageCount and
        /// rewrites the summary label. sqlstr is overwritten here, so pagebtnclass runs its page
        /// query before calling this.
        /// </summary>
        private void getrowcount()
        {
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh + "";
            DataTable da = SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(da.Rows[0].ItemArray[0]);
            PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(da.Rows[0].ItemArray[0]) / Convert.ToDecimal(PageRowNum)));
            ndpageCurrent.Maximum = PageCount;
            lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }

        /// <summary>
        /// Each branch sets PageCurrent and the page box, then builds sqlstr from three nested
        /// TOPs. The inner query takes the first PageRowNum×PageCurrent rows by sortfield (ID
        /// Desc). The middle query keeps the last PageRowNum of those by sorting on sortingpage (ID
        /// Asc), and the outer query restores ID Desc. Example, page 3 at 25 rows: top 75, then top
        /// 25 ascending, which is rows 51–75. Any other button name reloads the previous sqlstr
        /// unchanged.
        /// </summary>
        public void pagebtnclass(string btnname)
        {
            //首页
            if (btnname == "首页")
            {
                // A box showing 0 means the last count found no rows, so its Maximum may be 0.
                // NumericUpDown throws when Value is set above Maximum, so 1 is written only when
                // the box is non-zero.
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
                // Expects PageCurrent above 1; setpagebtn disables this button on the first page.
                PageCurrent = (PageCurrent - 1);
                ndpageCurrent.Value = PageCurrent;
                sqlstr = "select * from " +
                           "(select top " + PageRowNum.ToString() + " * from " +
                               "(select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            //后页
            else if (btnname == "后页")
            {
                PageCurrent = (PageCurrent + 1);
                ndpageCurrent.Value = PageCurrent;
                // The last page may be short: it takes RowCount − (PageCurrent−1)×PageRowNum rows
                // out of all RowCount rows. For example, 60 rows on page 3 gives 60 − 50 = 10.
                if (PageCurrent == PageCount)
                {
                    sqlstr = "select * from " +
                             "(select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from " +
                                "(select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
                else
                {
                    sqlstr = "select * from " +
                             "(select top " + PageRowNum.ToString() + " * from " +
                                "(select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
            }
            //尾页
            else if (btnname == "尾页")
            {
                PageCurrent = PageCount;
                ndpageCurrent.Value = PageCurrent;
                sqlstr = "select * from " +
                         "(select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from " +
                            "(select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            DataTable da = SQLHelper.GetDatatable(sqlstr);
            dtgv.DataSource = da;
            dtgv.AllowUserToAddRows = false;
            // These three columns are hidden but still read by index in delete and openwindow, so
            // the column order of tablename must not change.
            dtgv.Columns[0].Visible = false;
            dtgv.Columns[12].Visible = false;
            dtgv.Columns[13].Visible = false;
            // Recounting here, before setpagebtn runs, keeps PageCount and the label in line with
            // the current wh.
            getrowcount();
            setpagebtn();
        }
        #endregion

        #region DataGridView添加行号
        /// <summary>
        /// Draws the page-local row number, RowIndex + 1, into the row header, 10 and 5 pixels
        /// inside the row's corner. It uses the header fore color and the row font, falling back to
        /// the grid font, and numbering restarts at 1 on every page.
        /// </summary>
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                SolidBrush drawBrush = new SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int lineNumber = 0;
                lineNumber = e.RowIndex + 1;
                string line = lineNumber.ToString();
                e.Graphics.DrawString(line, e.InheritedRowStyle.Font ?? ((Control)sender).Font, drawBrush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 设置翻页按钮样式
        /// <summary>
        /// With 0 or 1 page, all paging buttons are off. Otherwise the last-page test comes first,
        /// so with 2 pages only 首页 and 前页 are on while page 2 is shown. Page 1 (or 0) enables only
        /// 后页 and 尾页.
        /// </summary>
        private void setpagebtn()
        {
            if (PageCount == 1 || PageCount == 0)
            {
                btnfirstpage.Enabled = false;
                btnprepage.Enabled = false;
                btnnextpage.Enabled = false;
                btnlastpage.Enabled = false;
            }
            else
            {
                if (PageCurrent == PageCount)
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
        }
        #endregion

        #region DataGridView右键设置
        /// <summary>
        /// The context-menu items call the button handlers, so logging and all checks stay
        /// identical.
        /// </summary>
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

        /// <summary>
        /// A right-click on a data row replaces the selection with that row, moves the current cell
        /// there when a cell rather than the row header was hit, and sets EditID. This makes the
        /// menu actions target the row under the mouse. Clicks on the column header row, which has
        /// RowIndex −1, are ignored.
        /// </summary>
        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >=0)
                {
                    dtgv.ClearSelection();//将原本选择的取消
                    dtgv.Rows[e.RowIndex].Selected = true;
                    if (e.ColumnIndex >= 0)
                        this.dtgv.CurrentCell = dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];//设置当前单元格为右键所在单元格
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
        /// After every rebind the selection and EditID are cleared, so viewing, editing and
        /// deleting need a fresh click on a row of the new data.
        /// </summary>
        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            EditID = "";
            dtgv.ClearSelection();
        }
        #endregion
    }
}
