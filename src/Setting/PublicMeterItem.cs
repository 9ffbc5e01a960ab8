/*
 * A paged list of public meter readings for the current community, with search filters, view, edit
 * and delete. Every query reads the derived table in tablename. The WHERE fragment in wh is built
 * by btnsele_Click, and pagebtnclass uses it to fetch one page with nested TOP queries.
 * PageCurrent, PageCount and RowCount are shared between pagebtnclass, getrowcount, btnjump_Click
 * and setpagebtn, and ndpageCurrent mirrors PageCurrent. Edit and delete only go ahead when the
 * selected reading has no later reading in the same share scope and charging item.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class PublicMeterItem : Form
    {
        public PublicMeterItem()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that dtgv already exists when GvStyle styles it.
            GvStyle.SetGridViewType(dtgv);
        }
        #region 数据区

        /// <summary>
        /// Meter_Fee_ID of the row last clicked or right-clicked. dtgv_DataBindingComplete clears
        /// it after every reload, so openwindow refuses to act until a row is clicked again.
        /// </summary>
        private string EditID = "";
        int PageRowNum = 25;     //定义每页数据条数
        int RowCount = 0;   //定义总的记录数
        int PageCount = 0;  //定义总页数
        /// <summary>
        /// PageCurrent is 1-based. It is 0 only when ndpageCurrent has been clamped to a maximum of
        /// 0 because the filter matched nothing.
        /// </summary>
        int PageCurrent = 1;//定义当前页
        string sqlstr = "";
        /// <summary>
        /// The alias columns here are what wh filters on and what the grid cell indexes point to: 0
        /// Meter_Fee_ID, 5 楼层, 10 生成费用, 12 操作日期, 13–17 the hidden IDs ending with MeterShare_ID.
        /// Main.CommunityID is read once, when the field initializer runs at construction. The
        /// inner TOP 99999999 is what lets that derived query carry an ORDER BY in SQL Server, and
        /// the paging queries apply their own order anyway.
        /// </summary>
        private string tablename = "(select TA.Meter_Fee_ID,TA.仪表名称,TB.小区,TC.楼座,TD.单元,TA.楼层,TA.上期抄表时间,TA.上期抄表读数,TA.本次抄表时间,TA.本次抄表读数,TA.生成费用,TA.操作员,TA.操作日期,TA.Community_ID,TC.Floor_ID,TD.Unit_ID,TA.Charging_Item_ID,TA.MeterShare_ID from " +
                    "(select top 99999999 R.Meter_Fee_ID,I.Charging_Item_Name as '仪表名称',R.Community_ID,R.Floor_ID,R.Unit_ID,R.Room_Floor as '楼层',Befor_Date as '上期抄表时间',Befor_Reading as '上期抄表读数',Now_Date as '本次抄表时间',Now_Reading as '本次抄表读数',case Meter_Fee_Status when 0 then '未生成' else '已生成' end as '生成费用',Meter_Fee_User as '操作员',Meter_Fee_Date as '操作日期',I.Charging_Item_ID,I.MeterShare_ID from " +
                        "E_Fee_Meter_Reading R,E_Basic_Charging_Item I where " +
                        "R.Charging_Item_ID=I.Charging_Item_ID and I.Meter_Type=2 and R.Community_ID=" + Main.CommunityID + " order by Meter_Fee_ID Desc) as TA left join " +
                    "(select Community_ID,Community_Name as '小区' from E_Basic_Info_Community) as TB on TA.Community_ID=TB.Community_ID left join " +
                    "(select Floor_ID,Floor_Name as '楼座' from E_Basic_Info_Floor) as TC on TA.Floor_ID=TC.Floor_ID left join " +
                    "(select Unit_ID,Unit_Name as '单元' from E_Basic_Info_Unit) as TD on TA.Unit_ID=TD.Unit_ID" +
                    ") as TableA";

        /// <summary>
        /// The paging queries use these two opposite orders to cut a page out of a larger TOP set.
        /// Both must name the same key.
        /// </summary>
        private string sortfield = "Meter_Fee_ID Desc";
        private string sortingpage = "Meter_Fee_ID Asc";
        private string wh = "";
        /// <summary>
        /// Overwritten for each row inside btndelete_Click and holds that row's MeterShare_ID (cell
        /// 17).
        /// </summary>
        private string ShareType = "0";
        #endregion
        #region   刷新
        /// <summary>
        /// Recounts first so PageCount and ndpageCurrent.Maximum match the data. btnjump_Click then
        /// reloads the page shown in ndpageCurrent, or the last page if that page no longer exists.
        /// </summary>
        public void Refresh_Method()
        {
            getrowcount();
            btnjump_Click(null, null);
        }
        #endregion
        #region 窗体加载事件
        /// <summary>
        /// The order matters: the combos must be bound before btnsele_Click, because it compares
        /// their SelectedIndex against the placeholder at index 0.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("公摊抄表明细", "查看");
            CheckRole();
            bindcmbCharge();
            bindcmbFloor();
            InitDate();
            btnsele_Click(null, null);
        }

        //权限判断
        private void CheckRole()
        {
            // Main.HP is searched by value for "<form Name>-<button name>". The form's Name comes
            // from the designer as "PublicMeterItem". The edit button and edit menu item are also
            // Visible=false in the designer, so enabling them does not show them.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnedit"))
            {
                btnedit.Enabled = true;
                this.修改ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btndelete"))
            {
                btndelete.Enabled = true;
                this.删除ToolStripMenuItem.Enabled = true;
            }
        }
        //初始化时间
        private void InitDate()
        {
        }

        private void bindcmbCharge()
        {
            // The placeholder row with ID "0" is inserted at index 0. btnsele_Click treats index 0
            // as "no charging item filter".
            DataTable dt = SQLHelper.GetDatatable("select Charging_Item_ID,Charging_Item_Name from E_Basic_Charging_Item where Charging_Item_Status=1 and Charging_Type_ID=2 and Meter_Type=2 and Community_ID=" + Main.CommunityID + " order by Charging_Item_Ord Asc");
            DataRow dr = dt.NewRow();
            dr["Charging_Item_ID"] = "0";
            dr["Charging_Item_Name"] = "选择抄表项目";
            dt.Rows.InsertAt(dr, 0);
            CmbCharge.DataSource = dt;
            CmbCharge.DisplayMember = "Charging_Item_Name";
            CmbCharge.ValueMember = "Charging_Item_ID";
        }
        private void bindcmbFloor()
        {
            // Same placeholder pattern as bindcmbCharge. Index 0 means every floor and carries
            // Floor_ID "0".
            DataTable dt = SQLHelper.GetDatatable("select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=" + Main.CommunityID + " order by Floor_Ord Asc");
            DataRow dr = dt.NewRow();
            dr["Floor_ID"] = "0";
            dr["Floor_Name"] = "所有楼座";
            dt.Rows.InsertAt(dr, 0);
            cmbFloor.DataSource = dt;
            cmbFloor.DisplayMember = "Floor_Name";
            cmbFloor.ValueMember = "Floor_ID";
        }
        /// <summary>
        /// Rebinds cmbUnit for the chosen floor, always with an "所有单元" placeholder at index 0. When
        /// the floor placeholder is chosen, floorid is "0", so the query returns only units whose
        /// Floor_ID is 0. cmbUnit is filled only through this handler.
        /// </summary>
        private void cmbFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbFloor.SelectedIndex > -1)
            {
                DataRowView drvFloor = (DataRowView)cmbFloor.SelectedItem;
                string floorid = drvFloor.Row["Floor_ID"].ToString();
                // SqlNumber throws if the Floor_ID text is not numeric, and the handler does not
                // catch it.
                DataTable unit = SQLHelper.GetDatatable("select Unit_ID,Unit_Name from E_Basic_Info_Unit where Floor_ID=" + SqlNumber(floorid) + " order by Unit_Ord Asc");
                DataRow dr = unit.NewRow();
                dr["Unit_ID"] = "0";
                dr["Unit_Name"] = "所有单元";
                unit.Rows.InsertAt(dr, 0);
                cmbUnit.DataSource = unit;
                cmbUnit.DisplayMember = "Unit_Name";
                cmbUnit.ValueMember = "Unit_ID";
            }
        }
        #endregion

        #region  按钮事件
        private void btnadd_Click(object sender, EventArgs e)
        {
            openwindow("新增");
        }
        private void btnedit_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("公摊抄表明细", "修改");
            openwindow("修改");
        }
        /// <summary>
        /// Each selected row passes three checks in turn. If a non-void receivable with status 1 is
        /// linked to it, the row is counted in sBill. If it is not the newest reading in its share
        /// scope, it is counted in SNo. Otherwise the reading is deleted, and any status-0
        /// receivables for it go too. Rows are visited top to bottom, which is newest first under
        /// sortfield. So when readings 12 and 11 of the same unit and item are both selected, 12 is
        /// deleted first and 11 then passes the newest check.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("公摊抄表明细", "删除");
            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要删除的记录后再进行删除操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult dr = MessageBox.Show("删除后不可恢复，确定要删除选中的信息吗？", "提示", MessageBoxButtons.OKCancel);
            if (dr == DialogResult.OK)
            {
                int sAll = 0, sSuccess = 0, sBill = 0, sFail = 0, SNo = 0;
                for (int i = 0; i < dtgv.Rows.Count; i++)
                {
                    if (dtgv.Rows[i].Selected)
                    {
                        sAll++;
                        // The grid is read-only and bound to the query result, so cell 0 is always
                        // Meter_Fee_ID.
                        string BillID = dtgv.Rows[i].Cells[0].Value.ToString();
                        
                        if (!CheckExistBill(BillID))
                        {
                            // Cell 17 (MeterShare_ID) decides the scope of the newest check: 1
                            // community (cell 13), 2 floor (cell 14), 3 unit (cell 15). Any other
                            // value falls to the room-floor check on cell 5 plus unit.
                            ShareType = dtgv.Rows[i].Cells[17].Value.ToString();
                            if (ShareType == "1")
                            {
                                if (CheckExistCommunity(dtgv.Rows[i].Cells[0].Value.ToString(), dtgv.Rows[i].Cells[13].Value.ToString(), dtgv.Rows[i].Cells[16].Value.ToString()))
                                {
                                    int total = SQLHelper.Getcmd("delete from E_Fee_Meter_Reading where Meter_Fee_ID=" + SqlNumber(dtgv.Rows[i].Cells[0].Value) + "");
                                    // Receivables are removed only when exactly one reading row
                                    // was deleted. Any other count is a failure and leaves the
                                    // receivables alone.
                                    if (total == 1)
                                    {
                                        DeleteBill(BillID);
                                        sSuccess++;
                                    }
                                    else
                                    {
                                        sFail++;
                                    }
                                }
                                else
                                {
                                    SNo++;
                                }
                            }
                            else if (ShareType == "2")
                            {
                                if (CheckExistFloor(dtgv.Rows[i].Cells[0].Value.ToString(), dtgv.Rows[i].Cells[14].Value.ToString(), dtgv.Rows[i].Cells[16].Value.ToString()))
                                {
                                    int total = SQLHelper.Getcmd("delete from E_Fee_Meter_Reading where Meter_Fee_ID=" + SqlNumber(dtgv.Rows[i].Cells[0].Value) + "");
                                    if (total == 1)
                                    {
                                        DeleteBill(BillID);
                                        sSuccess++;
                                    }
                                    else
                                    {
                                        sFail++;
                                    }
                                }
                                else
                                {
                                    SNo++;
                                }
                            }
                            else if (ShareType == "3")
                            {
                                if (CheckExistUnit(dtgv.Rows[i].Cells[0].Value.ToString(), dtgv.Rows[i].Cells[15].Value.ToString(), dtgv.Rows[i].Cells[16].Value.ToString()))
                                {
                                    int total = SQLHelper.Getcmd("delete from E_Fee_Meter_Reading where Meter_Fee_ID=" + SqlNumber(dtgv.Rows[i].Cells[0].Value) + "");
                                    if (total == 1)
                                    {
                                        DeleteBill(BillID);
                                        sSuccess++;
                                    }
                                    else
                                    {
                                        sFail++;
                                    }
                                }
                                else
                                {
                                    SNo++;
                                }
                            }
                            else
                            {
                                // The arguments follow the method's parameter order: BillID,
                                // RoomFloor, ChargeID, then UnitID.
                                if (CheckExistRoomFloor(dtgv.Rows[i].Cells[0].Value.ToString(), dtgv.Rows[i].Cells[5].Value.ToString(), dtgv.Rows[i].Cells[16].Value.ToString(), dtgv.Rows[i].Cells[15].Value.ToString()))
                                {
                                    int total = SQLHelper.Getcmd("delete from E_Fee_Meter_Reading where Meter_Fee_ID=" + SqlNumber(dtgv.Rows[i].Cells[0].Value) + "");
                                    if (total == 1)
                                    {
                                        DeleteBill(BillID);
                                        sSuccess++;
                                    }
                                    else
                                    {
                                        sFail++;
                                    }
                                }
                                else
                                {
                                    SNo++;
                                }
                            }
                        }
                        else
                        {
                            sBill++;
                        }
                    }
                }
                // Only the non-zero counters get a line. The first line always shows the total of
                // selected rows.
                string result = "";
                result = result + "共： " + sAll.ToString() + " 条。";
                if (sSuccess != 0)
                {
                    result = result + "\n成功： " + sSuccess.ToString() + " 条。";
                }
                if (sBill != 0)
                {
                    result = result + "\n账单已结算无法删除： " + sBill.ToString() + " 条。";
                }
                if (SNo != 0)
                {
                    result = result + "\n非最新抄表记录而无法删除： " + SNo.ToString() + " 条。";
                }
                if (sFail != 0)
                {
                    result = result + "\n失败： " + sFail.ToString() + " 条。";
                }
                MessageBox.Show(result, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reloads so the counts, the page and the selection match what was deleted.
                Refresh_Method();
            }

        }

        /// <summary>
        /// Returns true when at least one receivable with Receive_Fee_Status=1 and
        /// Receive_Fee_Void=0 points at this reading through Contact_ID, limited to charging items
        /// with Charging_Type_ID=2 and Meter_Type=2 in the current community.
        /// </summary>
        private bool CheckExistBill(string MeterFeeID)
        {
            string strSql = "";
            strSql = "select Accounts_Receivable_ID from E_Fee_Accounts_Receivable where Receive_Fee_Status=1 and Receive_Fee_Void=0 and Contact_ID=" + SqlNumber(MeterFeeID) + " and Community_ID=" + Main.CommunityID + " and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Type_ID=2 and Meter_Type=2)";
            DataTable dtbill = SQLHelper.GetDatatable(strSql);
            if (dtbill.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The same match as CheckExistBill, but for Receive_Fee_Status=0. It runs only after the
        /// reading itself was deleted, and its affected-row count is not checked.
        /// </summary>
        private void DeleteBill(string MeterFeeID)
        {
            string strSql = "";
            strSql = "delete from E_Fee_Accounts_Receivable where Receive_Fee_Status=0 and Receive_Fee_Void=0 and Contact_ID=" + SqlNumber(MeterFeeID) + " and Community_ID=" + Main.CommunityID + " and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Type_ID=2 and Meter_Type=2)";
            SQLHelper.Getcmd(strSql);
        }

        /// <summary>
        /// Parses the value as a decimal and prints it back with the invariant culture, so only a
        /// plain number reaches the SQL text. "12.50" stays "12.50", while "" or other non-numeric
        /// text throws FormatException.
        /// </summary>
        private static string SqlNumber(object value)
        {
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns true when no reading in the current community, for this community and charging
        /// item, has a larger Meter_Fee_ID, meaning this is the newest. The other CheckExist
        /// methods follow the same rule in narrower scopes.
        /// </summary>
        private bool CheckExistCommunity(string BillID, string CommunityID, string ChargeID)
        {
            DataTable dt = SQLHelper.GetDatatable("select Meter_Fee_ID from E_Fee_Meter_Reading where Community_ID=" + Main.CommunityID + " and Community_ID=" + SqlNumber(CommunityID) + " and Charging_Item_ID=" + SqlNumber(ChargeID) + " and Meter_Fee_ID>" + SqlNumber(BillID) + "");
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }
        private bool CheckExistFloor(string BillID, string FloorID, string ChargeID)
        {
            DataTable dt = SQLHelper.GetDatatable("select Meter_Fee_ID from E_Fee_Meter_Reading where Community_ID=" + Main.CommunityID + " and Floor_ID=" + SqlNumber(FloorID) + " and Charging_Item_ID=" + SqlNumber(ChargeID) + " and Meter_Fee_ID>" + SqlNumber(BillID) + "");
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }
        private bool CheckExistUnit(string BillID, string UnitID, string ChargeID)
        {
            DataTable dt = SQLHelper.GetDatatable("select Meter_Fee_ID from E_Fee_Meter_Reading where Community_ID=" + Main.CommunityID + " and Unit_ID=" + SqlNumber(UnitID) + " and Charging_Item_ID=" + SqlNumber(ChargeID) + " and Meter_Fee_ID>" + SqlNumber(BillID) + "");
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The narrowest scope: same unit, same room floor and same charging item.
        /// </summary>
        private bool CheckExistRoomFloor(string BillID, string RoomFloor, string ChargeID, string UnitID)
        {
            DataTable dt = SQLHelper.GetDatatable("select Meter_Fee_ID from E_Fee_Meter_Reading where Community_ID=" + Main.CommunityID + " and Unit_ID=" + SqlNumber(UnitID) + " and Room_Floor=" + SqlNumber(RoomFloor) + " and Charging_Item_ID=" + SqlNumber(ChargeID) + " and Meter_Fee_ID>" + SqlNumber(BillID) + "");
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("公摊抄表明细", "关闭");
            this.Close();
        }
        /// <summary>
        /// Rebuilds wh from scratch on every search. The filters use the alias columns of
        /// tablename, and text values have their single quotes doubled. A combo at index 0 is the
        /// placeholder and adds no filter. Results always start on the first page.
        /// </summary>
        private void btnsele_Click(object sender, EventArgs e)
        {
            wh = "";
            if (TxtSDate.Text.Trim().ToString() != "")
            {
                // InitForm.FormatSDateStr and FormatEDateStr produce the lower and upper bounds
                // compared against 操作日期.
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
            pagebtnclass("首页");
        }
        /// <summary>
        /// Double-click always opens the read-only view, never the edit path.
        /// </summary>
        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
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
        #region   打开详细信息弹出窗口
        /// <summary>
        /// Opens MeterItemEdit modally, and only when EditID is set and exactly one row is
        /// selected. For "修改", a row whose 生成费用 (cell 10) reads "已生成" is refused first. Then, for
        /// MeterShare_ID 1–4, the matching newest check is run. Any other opentype opens as "查看"
        /// with no checks.
        /// </summary>
        private void openwindow(string opentype)
        {
            if (EditID != "" && dtgv.SelectedRows.Count == 1)
            {
                MeterItemEdit MyForm = new MeterItemEdit();
                MyForm.Owner = this;
                MyForm.StartPosition = FormStartPosition.CenterScreen;
                if (opentype == "修改")
                {
                    string MeterFeeID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                    string CommunityID = dtgv.SelectedRows[0].Cells[13].Value.ToString();
                    string FloorID = dtgv.SelectedRows[0].Cells[14].Value.ToString();
                    string UnitID = dtgv.SelectedRows[0].Cells[15].Value.ToString();
                    string ChargeID = dtgv.SelectedRows[0].Cells[16].Value.ToString();
                    string semethod = dtgv.SelectedRows[0].Cells[17].Value.ToString();
                    string RoomFloor = dtgv.SelectedRows[0].Cells[5].Value.ToString();
                    if (dtgv.SelectedRows[0].Cells[10].Value.ToString() == "已生成")
                    {
                        MessageBox.Show("不允许修改已生成应收的记录！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (dtgv.SelectedRows[0].Cells[17].Value.ToString() == "1")
                    {
                        if (!CheckExistCommunity(MeterFeeID, CommunityID, ChargeID))
                        {
                            MessageBox.Show("所选抄表记录不是最新的抄表记录，不允许修改！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    if (dtgv.SelectedRows[0].Cells[17].Value.ToString() == "2")
                    {
                        if (!CheckExistFloor(MeterFeeID, FloorID, ChargeID))
                        {
                            MessageBox.Show("所选抄表记录不是最新的抄表记录，不允许修改！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    if (dtgv.SelectedRows[0].Cells[17].Value.ToString() == "3")
                    {
                        if (!CheckExistUnit(MeterFeeID, UnitID, ChargeID))
                        {
                            MessageBox.Show("所选抄表记录不是最新的抄表记录，不允许修改！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    if (dtgv.SelectedRows[0].Cells[17].Value.ToString() == "4")
                    {
                        if (!CheckExistRoomFloor(MeterFeeID, RoomFloor, ChargeID, UnitID))
                        {
                            MessageBox.Show("所选抄表记录不是最新的抄表记录，不允许修改！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    MyForm.Text = "修改";
                    MyForm.FormType = "修改";
                }
                else
                {
                    MyForm.Text = "查看";
                    MyForm.FormType = "查看";
                }
                // MeterItemEdit receives the reading through EditID. MeteType "Public" is passed
                // the same way on every call from this form.
                MyForm.MeteType = "Public";
                MyForm.EditID = EditID;
                // ShowDialog blocks, so nothing here reloads the grid after editing. The
                // context-menu refresh does that.
                MyForm.ShowDialog();
            }
            else
            {
                MessageBox.Show("请选中一条明细再进行修改", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }
        #endregion
        #region   页处理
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
        /// Also runs on Enter, because btnjump is the form's AcceptButton. For a page inside the
        /// range, it steps back one and lets "后页" step forward again to build the query. For
        /// example, asking for page 2 of 4 sets PageCurrent to 1, and "后页" then loads rows 26–50.
        /// </summary>
        private void btnjump_Click(object sender, EventArgs e)
        {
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
        /// <summary>
        /// PageCount is the ceiling of RowCount / PageRowNum. For example, 60 rows give 60/25 =
        /// 2.4, rounded up to 3 pages.
        /// </summary>
        private void getrowcount()                  //获取总记录数
        {
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;
            DataTable dtable = SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(dtable.Rows[0].ItemArray[0].ToString());
            PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(dtable.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum)));
            // With no rows, Maximum becomes 0 and NumericUpDown pulls Value down to 0. The "首页"
            // branch checks for this before setting Value.
            ndpageCurrent.Maximum = PageCount;
            lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }
        /// <summary>
        /// 首页，前页，后页，尾页，跳转
        /// </summary>
        /// <param name="btnname"></param>
        public void pagebtnclass(string btnname)
        {
            // A value outside ndpageCurrent's range would throw ArgumentOutOfRangeException. So
            // when the maximum has been clamped to 0, "首页" leaves PageCurrent and the control as
            // they are.
            if (btnname == "首页")
            {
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
                // Takes the first PageRowNum*PageCurrent rows newest-first, keeps the PageRowNum
                // oldest of those, and restores newest-first order. For page 3 with 25 per page,
                // the top 75 are taken, then rows 51–75 are kept.
                sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from " +
                         "(select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            else if (btnname == "后页")
            {
                PageCurrent++;
                ndpageCurrent.Value = PageCurrent;
                // The last page holds the remainder. With 60 rows, page 3 takes 60 - 2*25 = 10
                // rows from the full set of 60.
                if (PageCurrent == PageCount)
                {
                    sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from " +
                        "(select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
                else
                {
                    sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from " +
                        "(select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
            }
            else if (btnname == "尾页")
            {
                PageCurrent = PageCount;
                ndpageCurrent.Value = PageCurrent;
                sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from " +
                        "(select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            // Column visibility is set by index, so these indexes must match the column order of
            // tablename's outer select.
            DataTable dtable = SQLHelper.GetDatatable(sqlstr);
            dtgv.DataSource = dtable;
            dtgv.AllowUserToAddRows = false;
            dtgv.Columns[0].Visible = false;
            dtgv.Columns[13].Visible = false;
            dtgv.Columns[14].Visible = false;
            dtgv.Columns[15].Visible = false;
            dtgv.Columns[16].Visible = false;
            dtgv.Columns[17].Visible = false;
            // Recounting after every page keeps the label and ndpageCurrent.Maximum in step with
            // the current wh.
            getrowcount();
            setpagebtn();
        }



        /// <summary>
        /// 给table添加序号
        /// </summary>
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                System.Drawing.SolidBrush runbrush = new System.Drawing.SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int rowNumber = 0;
                // The number is the row index within the current page, so it restarts at 1 on
                // every page.
                rowNumber = (e.RowIndex + 1);
                string strRowNumber = rowNumber.ToString();
                // Drawn into the row header area, offset 10 pixels across and 5 down from the
                // row's top-left corner. The row's inherited font is used, or the grid's font when
                // that is null.
                e.Graphics.DrawString(strRowNumber, e.InheritedRowStyle.Font ?? ((Control)sender).Font, runbrush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        /// <summary>
        /// 首页，尾页，后页，前页按钮的可用状态设置
        /// </summary>
        private void setpagebtn()
        {
            // Zero or one page disables all four buttons. On the last page only first and previous
            // stay enabled, and on page 0 or 1 only next and last do.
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

        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click selects the row under the pointer and records its EditID, so the
            // context-menu actions work on that row. Clicks on headers (RowIndex -1) are ignored.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    dtgv.ClearSelection();
                    dtgv.Rows[e.RowIndex].Selected = true;
                    if (e.ColumnIndex >= 0)
                    {
                        dtgv.CurrentCell = dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    }
                    EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                    this.contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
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
        /// Runs after every rebind. It clears the selection and EditID so that no stale ID from the
        /// previous page can be edited or deleted.
        /// </summary>
        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            EditID = "";
            dtgv.ClearSelection();
        }

    }
}
