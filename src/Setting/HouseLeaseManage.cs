/*
 * Shows every leasable room of the current community as a coloured button, grouped by floor, and
 * opens lease, renewal, end-of-lease, tenant-edit and rent dialogs for the room the user clicks.
 * AddGroupBox queries the floors that have matching rooms and builds one GroupBox per floor. It
 * calls AddTxt for each floor to lay out and colour that floor's buttons. SetStatusNum then fills
 * the summary counters. The floor combo box, the search text and the ParkStatus field decide which
 * rooms all of these queries return. EditID carries the clicked room from the mouse handler to the
 * context-menu handlers.
 */
namespace PropertyMS.Setting
{
    using PropertyMS.DAL;
    using PropertyMS.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Data is not loaded in the constructor. UserInfo_Load reads the warning days, the
    /// permissions, the floors and the charge items in that order, then draws the grid through
    /// InitForm.
    /// </summary>
    public class HouseLeaseManage : Form
    {
        /// <summary>
        /// Room_ID of the last left-clicked room button, which is that button's Name. It stays ""
        /// until a room is clicked, and every menu handler refuses to act while it is empty.
        /// </summary>
        private string EditID = "";
        /// <summary>
        /// Shared query buffer that AddGroupBox, AddTxt and SetStatusNum overwrite. AddTxt
        /// replacing it inside AddGroupBox's loop does no harm, because the floor query has already
        /// run by then.
        /// </summary>
        private string sqlstr = "";
        /// <summary>
        /// Room filter: "" for all rooms, "1" or "2" to match HouseLeaseStatus_ID, and "3" for the
        /// warning mode, which keeps only leased rooms whose latest lease ends within WaringDays.
        /// </summary>
        private string ParkStatus = "";
        /// <summary>
        /// Count of rooms painted orange (lease ending soon), reset by AddGroupBox and accumulated
        /// across every floor's AddTxt call.
        /// </summary>
        private int WaringNum = 0;
        /// <summary>
        /// Count of rooms painted red (rent paid up to a date within WaringDays, or never paid),
        /// handled the same way as WaringNum.
        /// </summary>
        private int ChargeNum = 0;
        /// <summary>
        /// The layout values below are in pixels; they are kept as decimal so that Math.Floor can
        /// work out columns and rows.
        /// </summary>
        private decimal groupwidth = 0M;
        private decimal countnum = 0M;
        private decimal cellnum = 0M;
        private decimal rowpadding = 0M;
        private decimal cellpadding = 0M;
        private decimal rownum = 0M;
        private decimal groupheight = 0M;
        private decimal btnwidth = 0M;
        private decimal btnheight = 0M;
        /// <summary>
        /// Left offset of each floor GroupBox; AddGroupBox resets it to 25 on every rebuild.
        /// </summary>
        private int PointX = 0x19;
        /// <summary>
        /// Running top offset of the next GroupBox; each floor adds its predecessor's height plus
        /// rowpadding.
        /// </summary>
        private int PointY = 0;
        /// <summary>
        /// The eight ID and name fields hold the four lease charging items that GetHouseLeaseIDName
        /// classifies: rent, its refund counterpart, deposit, and its refund counterpart (the T
        /// suffix).
        /// </summary>
        private string HouseChargeID;
        private string HouseChargeName;
        private string HouseDepositID;
        private string HouseDepositName;
        private string HouseChargeIDT;
        private string HouseChargeNameT;
        private string HouseDepositIDT;
        private string HouseDepositNameT;
        /// <summary>
        /// Number of days ahead used for the orange and red warnings. GetWaringDay replaces it from
        /// the community settings and keeps 1 when none exist.
        /// </summary>
        private int WaringDays = 1;
        private IContainer components = null;
        private GroupBox groupBox1;
        private Button btnclose;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 租赁ToolStripMenuItem;
        private ToolStripMenuItem 续租ToolStripMenuItem;
        private Panel panelpark;
        private GroupBox groupBox2;
        private ToolStripMenuItem 退租ToolStripMenuItem;
        private ToolStripMenuItem 查看ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private Button BtnEmpty;
        private Button BtnLease;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem 刷新ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem 关闭ToolStripMenuItem1;
        private ComboBox CmbFloor;
        private Button BtnAll;
        private Button BtnWaring;
        private ToolStripMenuItem MISaleName;
        private ToolStripMenuItem toolStripMenuItem1;
        private Button btnsele;
        private TextBox txtsele;
        private ToolTip toolTip1;
        private Button BtnNo;

        public HouseLeaseManage()
        {
            // Builds the designer controls only. The first query runs when the form's Load event
            // fires.
            this.InitializeComponent();
        }


        #region 加载窗体基础方法
        /// <summary>
        /// 刷新方法
        /// </summary>
        public void Refresh_Method()
        {
            // Public entry that rebuilds the whole grid. It goes through btnsele_Click, so it also
            // resets the status filter to all rooms.
            this.InitForm();
        }
        private void UserInfo_Load(object sender, EventArgs e)
        {
            // Records that the screen was opened, before any data is loaded.
            PropertyMS.DAL.InitForm.AddLog("房屋租赁", "查看");
            //获取提醒天数
            this.GetWaringDay();
            //检测非房产公司权限
            this.CheckRole();
            //绑定下拉框
            this.bindCmbFloor();
            //获取租赁缴费项目
            this.GetHouseLeaseIDName();
            //设置默认选项
            if (this.CmbFloor.Items.Count > 2)
            {
                // Index 0 is the synthetic all-floors row, so more than two items means at least
                // two real floors. The view then starts on the first real floor. With a single
                // floor it stays on all floors.
                this.CmbFloor.SelectedIndex = 1;
            }
            //绑定数据
            this.InitForm();
        }
        /// <summary>
        /// 检测非房产权限
        /// </summary>
        private void CheckRole()
        {
            //租赁
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnLease"))
            {
                // The four action items start disabled in InitializeComponent. Each is enabled
                // only when Main.HP contains this form's Name joined with the matching suffix, so
                // an item with no entry stays greyed out.
                this.租赁ToolStripMenuItem.Enabled = true;
            }
            //续租
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnRenewal"))
            {
                this.续租ToolStripMenuItem.Enabled = true;
            }
            //退租
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnEndLease"))
            {
                this.退租ToolStripMenuItem.Enabled = true;
            }
            //收租金
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnManageFee"))
            {
                this.MISaleName.Enabled = true;
            }
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void InitForm()
        {
            // Reuses the search handler so that a load or refresh runs the same AddGroupBox then
            // SetStatusNum sequence with ParkStatus cleared.
            this.btnsele_Click(null, null);
        }
        /// <summary>
        /// 绑定楼层
        /// </summary>
        private void bindCmbFloor()
        {
            // Floors come back in Floor_Ord order, which is also the order AddGroupBox stacks
            // their GroupBoxes.
            sqlstr = "select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=" + Main.CommunityID
                   + " order by Floor_Ord Asc";
            DataTable Floortable = SQLHelper.GetDatatable(sqlstr);
            // Inserts a row with Floor_ID "0" at position 0. Index 0 therefore always means all
            // floors, and the queries test SelectedIndex against 0 before adding a floor filter.
            DataRow drALL = Floortable.NewRow();
            drALL["Floor_ID"] = "0";
            drALL["Floor_Name"] = "全部楼座";
            Floortable.Rows.InsertAt(drALL, 0);
            this.CmbFloor.DataSource = Floortable;
            this.CmbFloor.DisplayMember = "Floor_Name";
            this.CmbFloor.ValueMember = "Floor_ID";
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("房屋租赁", "关闭");
            this.Close();
        }
        #endregion

        #region 构建Button按钮
        /// <summary>
        /// 生成楼座分组
        /// </summary>
        public void AddGroupBox()
        {
            // Both warning counters restart here, so the counts shown are always for the current
            // rebuild only.
            WaringNum = 0;
            ChargeNum = 0;                            //警告数量
            // Clearing the panel detaches the previous floor boxes before the new set is added.
            this.panelpark.Controls.Clear();
            // The group width follows the form width. For example, a form 825 wide gives 725, and
            // 725 / (100 + 15) floors to 6 buttons per row. If the width leaves fewer than 115
            // pixels, cellnum becomes 0 and the decimal division in the loop throws.
            this.groupwidth = (decimal)(this.Width - 100);
            this.btnwidth = 100M;
            this.btnheight = 110M;
            this.rowpadding = 25M;
            this.cellpadding = 15M;
            PointX = 25;
            PointY = 0;
            this.groupheight = 0M;

            // Left-joins every floor of the community (or only the selected one) to a per-floor
            // count of rooms with LeaseTag_ID = 1 that pass the status and search filters. Floors
            // with no matching room still appear, with FloorCount 0, and get an empty box.
            this.sqlstr = "select TA.Floor_ID,TA.Floor_Name,ISNULL(TB.FloorCount,0) FloorCount,TA.Floor_Ord";
            this.sqlstr += " from (";
            this.sqlstr += "select top 9999999 Floor_ID,Floor_Name,Floor_Ord";
            this.sqlstr += " from E_Basic_Info_Floor";
            this.sqlstr += " where 1=1";
            // The top 9999999 in the subqueries lets SQL Server accept an ORDER BY inside a
            // derived table. The outer ORDER BY decides the final order.
            if (this.CmbFloor.SelectedIndex != 0) this.sqlstr += " and Floor_ID=" + this.CmbFloor.SelectedValue.ToString();
            this.sqlstr += " and Community_ID=" + Main.CommunityID + " order by Floor_Ord Asc";
            this.sqlstr += ") as TA left join (";
            this.sqlstr += "select top 9999999 Floor_ID,Count(Floor_ID) as FloorCount";
            this.sqlstr += " from E_Basic_Info_Room where LeaseTag_ID=1";
            // A second guard on the same filter. The all-floors row has value "0", so this adds no
            // condition for it even if it is not at index 0.
            if (this.CmbFloor.SelectedIndex > 0)
            {
                if (this.CmbFloor.SelectedValue.ToString() != "0")
                {
                    this.sqlstr += " and Floor_ID=" + this.CmbFloor.SelectedValue.ToString();
                }
            }
            // The same correlated subquery is used in AddTxt. Only the newest E_Fee_LeaseHouse row
            // per room (highest LeaseHouse_ID) decides the warning, compared with @WaringDate,
            // which is today plus WaringDays.
            if (this.ParkStatus == "3") //图释为提醒，只查找租赁中的而且快到期的
            {
                this.sqlstr += " and HouseLeaseStatus_ID=2";
                this.sqlstr += " and (select top 1 LeaseHouse_Edate from E_Fee_LeaseHouse where E_Fee_LeaseHouse.Room_ID=E_Basic_Info_Room.Room_ID order by LeaseHouse_ID Desc)<=@WaringDate";
            }
            else if (this.ParkStatus != "")
            {
                this.sqlstr += " and HouseLeaseStatus_ID=" + this.ParkStatus;
            }
            // The search term matches the exact Room_Code, or part of the tenant phone or name on
            // the room's newest type 1 or 2 lease record, or part of any Room_Code. AddTxt repeats
            // the same condition so that counts and buttons agree.
            if (this.txtsele.Text.Trim().ToString() != "")
            {
                // Doubling single quotes keeps a quote typed by the user inside the SQL string
                // literal.
                string txt = this.txtsele.Text.Trim().ToString().Replace("'", "''");
                this.sqlstr += " and (Room_ID in (";
                this.sqlstr += "select TA.Room_ID from (";
                this.sqlstr += "select Room_ID,LeaseHouse_Tel,LeaseHouse_Name";
                this.sqlstr += " from E_Fee_LeaseHouse";
                this.sqlstr += " where LeaseHouse_ID in(";
                this.sqlstr += "select Max(LeaseHouse_ID) LeaseHouse_ID";
                this.sqlstr += " from E_Fee_LeaseHouse";
                this.sqlstr += " where HouseLeaseType_ID=1 or HouseLeaseType_ID=2";
                this.sqlstr += " group by Room_ID) and HouseLeaseType_ID<>0 and HouseLeaseType_ID<>3) as TA,E_Basic_Info_Room RM";
                this.sqlstr += " where TA.Room_ID=RM.Room_ID";
                this.sqlstr += " and (RM.Room_Code='" + txt + "' or TA.LeaseHouse_Tel like '%" + txt + "%' or LeaseHouse_Name like '%" + txt + "%')";
                this.sqlstr += " and RM.Community_ID=" + Main.CommunityID + ") or Room_Code like '%" + txt + "%')";
            }
            this.sqlstr += " and Community_ID=" + Main.CommunityID + " group by Floor_ID";
            this.sqlstr += ") as TB on TA.Floor_ID=TB.Floor_ID";
            this.sqlstr += " order by TA.Floor_Ord Asc";
            // The parameter is always passed. It is only referenced when ParkStatus is "3".
            DataTable groupBoxtable = SQLHelper.GetDatatable(this.sqlstr, new SqlParameter("@WaringDate", DateTime.Now.Date.AddDays(WaringDays)));
            if (groupBoxtable.Rows.Count > 0)
            {
                for (int i = 0; i < groupBoxtable.Rows.Count; i++)
                {
                    // The first floor lands at 0 + 0 + 25 = 25. If that floor is 430 high, the
                    // next starts at 25 + 430 + 25 = 480.
                    this.PointY += Convert.ToInt32(this.groupheight + this.rowpadding);
                    // The room count from the join decides how tall this floor's box must be. The
                    // buttons themselves come from AddTxt's own query.
                    this.countnum = (long)Convert.ToInt32(groupBoxtable.Rows[i]["FloorCount"].ToString());
                    this.cellnum = Math.Floor(this.groupwidth / (this.btnwidth + this.cellpadding));
                    // rownum counts full rows only, and the next line reserves rownum + 1 rows.
                    // For 13 rooms and 6 columns, rownum is 2, which gives (110 + 25) * 3 + 25 =
                    // 430 pixels.
                    this.rownum = Math.Floor(this.countnum / this.cellnum);
                    this.groupheight = (((this.btnheight + this.rowpadding) * (this.rownum + 1M)) + this.rowpadding);
                    GroupBox TempGroup = new GroupBox();
                    TempGroup.Name = groupBoxtable.Rows[i]["Floor_ID"].ToString();
                    TempGroup.Text = groupBoxtable.Rows[i]["Floor_Name"].ToString();
                    TempGroup.Width = Convert.ToInt32(this.groupwidth);
                    TempGroup.Height = Convert.ToInt32(this.groupheight);
                    TempGroup.Location = new Point(this.PointX, this.PointY);
                    // A control has only one parent, so the Add to panelpark on the next line
                    // moves the box into the scrolling panel.
                    this.Controls.Add(TempGroup);
                    this.panelpark.Controls.Add(TempGroup);
                    // AddTxt depends on cellnum, which must already have been set for this pass.
                    // It must therefore run after the calculation above and inside the loop.
                    this.AddTxt(TempGroup, groupBoxtable.Rows[i]["Floor_ID"].ToString());
                }
            }
        }
        /// <summary>
        /// 生成数据按钮
        /// </summary>
        /// <param name="gb"></param>
        /// <param name="PAID"></param>
        public void AddTxt(GroupBox gb, string PAID)
        {
            // Row index within the floor box. It increases each time the column index wraps to 0.
            int k = 0;
            this.sqlstr = "select Room_ID,Room_Code,Floor_ID,HouseLeaseStatus_ID";
            this.sqlstr += " from E_Basic_Info_Room";  //连接E_Basic_Info_Room
            this.sqlstr += " where LeaseTag_ID=1";
            // The status and search filters must stay identical to AddGroupBox's inner query, or
            // the box heights will not match the buttons placed in them.
            if (this.ParkStatus == "3") //图释为提醒，只查找租赁中的而且快到期的
            {
                this.sqlstr += " and HouseLeaseStatus_ID=2";
                this.sqlstr += " and (select top 1 LeaseHouse_Edate from E_Fee_LeaseHouse where E_Fee_LeaseHouse.Room_ID=E_Basic_Info_Room.Room_ID order by LeaseHouse_ID Desc)<=@WaringDate";
            }
            else if (this.ParkStatus != "")
            {
                this.sqlstr += " and HouseLeaseStatus_ID=" + this.ParkStatus;
            }
            this.sqlstr += " and Floor_ID=" + PAID;
            if (this.txtsele.Text.Trim().ToString() != "")
            {
                string txt = this.txtsele.Text.Trim().ToString().Replace("'", "''");
                this.sqlstr += " and (Room_ID in (";
                this.sqlstr += "select TA.Room_ID from (";
                this.sqlstr += "select Room_ID,LeaseHouse_Tel,LeaseHouse_Name";
                this.sqlstr += " from E_Fee_LeaseHouse where LeaseHouse_ID in(";
                this.sqlstr += "select Max(LeaseHouse_ID) LeaseHouse_ID";
                this.sqlstr += " from E_Fee_LeaseHouse";
                this.sqlstr += " where HouseLeaseType_ID=1 or HouseLeaseType_ID=2";
                this.sqlstr += " group by Room_ID) and HouseLeaseType_ID<>0 and HouseLeaseType_ID<>3) as TA,E_Basic_Info_Room RM";
                this.sqlstr += " where TA.Room_ID=RM.Room_ID";
                this.sqlstr += " and (RM.Room_Code='" + txt + "' or TA.LeaseHouse_Tel like '%" + txt + "%' or LeaseHouse_Name like '%" + txt + "%')";
                this.sqlstr += " and RM.Community_ID=" + Main.CommunityID + ") or Room_Code like '%" + txt + "%')";
            }
            DataTable Btntable = SQLHelper.GetDatatable(this.sqlstr, new SqlParameter("@WaringDate", DateTime.Now.Date.AddDays(WaringDays)));
            for (int i = 0; i < Btntable.Rows.Count; i++)
            {
                // With 6 columns, i = 6 is the first index where i mod 6 is 0 after the start. It
                // moves to row 1, and i = 12 moves to row 2.
                if ((((decimal)i) % this.cellnum == 0M) && (i != 0))
                {
                    k++;
                }
                Button TempBtn = new Button();
                TempBtn.Name = Btntable.Rows[i]["Room_ID"].ToString();
                TempBtn.Text = Btntable.Rows[i]["Room_Code"].ToString();
                TempBtn.Tag = Btntable.Rows[i]["Floor_ID"].ToString();
                TempBtn.Size = new Size(Convert.ToInt32(this.btnwidth), Convert.ToInt32(this.btnheight));
                // x = 15 + (i mod cellnum) * 115 + 5 and y = 25 + k * 135. For example, i = 7 with
                // 6 columns gives column 1 and row 1, so the button sits at (135, 160).
                TempBtn.Location = new Point((Convert.ToInt32(this.cellpadding) + (Convert.ToInt32((decimal)(((decimal)i) % this.cellnum))) * Convert.ToInt32((decimal)(this.btnwidth + this.cellpadding))) + 5, Convert.ToInt32(this.rowpadding) + ((int)(k * Convert.ToInt32((decimal)(this.btnheight + this.rowpadding)))));
                TempBtn.BackColor = Color.White;
                TempBtn.FlatStyle = FlatStyle.Flat;
                TempBtn.Font = new Font("微软雅黑", 10F, FontStyle.Regular);
                TempBtn.ForeColor = Color.White;
                TempBtn.FlatAppearance.BorderSize = 0;
                TempBtn.TextAlign = ContentAlignment.BottomCenter;
                // Status 1 uses the idle image and keeps the white background. Only status 2 rooms
                // go through the date checks below.
                if (Btntable.Rows[i]["HouseLeaseStatus_ID"].ToString() == "1")
                {
                    TempBtn.BackgroundImage = Resources.HouseLeaseStatus1;
                }
                else if (Btntable.Rows[i]["HouseLeaseStatus_ID"].ToString() == "2")
                {
                    TempBtn.BackgroundImage = Resources.HouseLeaseStatus2;
                    //合同到期时间WaringDays天内提醒，变黄
                    DateTime LeaseEndDate = Convert.ToDateTime(this.GetLeaseEndDate(Btntable.Rows[i][0].ToString()));
                    if (DateTime.Now.Date.AddDays(WaringDays) >= LeaseEndDate)
                    {
                        TempBtn.BackColor = Color.Orange;
                        WaringNum++;
                    }
                    //收租金提示：租金缴费项目最新一条的到账结束日期低于今天+Waring天，变红
                    DateTime AccEndDate = GetRoomLeaseDate(Btntable.Rows[i][0].ToString());
                    // This check runs after the lease-end check, so a room that triggers both ends
                    // up red. It is still counted in both WaringNum and ChargeNum.
                    if (DateTime.Now.Date.AddDays(WaringDays) >= AccEndDate)
                    {
                        TempBtn.BackColor = Color.Red;
                        ChargeNum++;
                    }
                }
                gb.Controls.Add(TempBtn);
                // Every room button shares one handler, which finds the room through the button's
                // Name.
                TempBtn.MouseDown += new MouseEventHandler(this.btn_MouseDown);

            }
            // These labels are rewritten after every floor, so the last call leaves the totals for
            // the whole rebuild. If no floor rows come back, they keep their previous text.
            this.BtnWaring.Text = "提醒:" + WaringNum.ToString();
            this.BtnNo.Text = "欠费:" + ChargeNum.ToString();
        }
        /// <summary>
        /// 获取租金最新收取结束日
        /// </summary>
        /// <param name="RoomID"></param>
        /// <returns></returns>
        private DateTime GetRoomLeaseDate(string RoomID)
        {
            // Returns the latest Account_EDate among paid (status 1), non-void receivables for the
            // rent item (HouseLeaseType 1, Contact 0). Only receivables whose Contact_ID is a
            // lease record tied to the room's newest signing record count.
            string sqlstr = "";
            sqlstr += "select top 1 Account_EDate";
            sqlstr += " from E_Fee_Accounts_Receivable";
            sqlstr += " where Receive_Fee_Status = 1 and Receive_Fee_Void = 0 and Community_ID = " + Main.CommunityID;
            sqlstr += " and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_HouseLeaseType = 1 and Charging_Item_ID_Contact = 0)";
            sqlstr += " and Contact_ID in (";
            //取出该房间最新出租人的合同ID
            sqlstr += "select LeaseHouse_ID";
            sqlstr += " from E_Fee_LeaseHouse";
            // Record types 1, 2 and 4 count as belonging to the contract. Their
            // LeaseHouse_ContactID must equal the ID of the newest type 1 record, so bills from
            // earlier tenants of the room are ignored.
            sqlstr += " where Room_ID = " + RoomID + " and (HouseLeaseType_ID = 1 or HouseLeaseType_ID = 2 or HouseLeaseType_ID = 4)";   //必须是有效合同：合同签订、续租、退租协议金额
            sqlstr += " and LeaseHouse_ContactID =";
            //取出该房间最新出租人的合同类型
            sqlstr += "(";
            sqlstr += "select top 1 LeaseHouse_ID";
            sqlstr += " from E_Fee_LeaseHouse";
            sqlstr += " where Room_ID = " + RoomID + "  and (HouseLeaseType_ID = 1)";   //获取出租ContactID ：合同签订
            sqlstr += " order by LeaseHouse_ID DESC";
            sqlstr += ")";
            sqlstr += ") order by Account_EDate Desc";
            DataTable Dm2Table = SQLHelper.GetDatatable(sqlstr);
            if (Dm2Table.Rows.Count > 0)
            {
                return Convert.ToDateTime(Dm2Table.Rows[0][0].ToString());
            }
            else
            {
                // With no paid rent, the result is a fixed early date. This always falls before
                // today plus WaringDays, so a leased room that has never paid shows red and adds
                // to ChargeNum.
                return Convert.ToDateTime("2000-01-01");
            }
        }
        /// <summary>
        /// 设置每个状态的个数
        /// </summary>
        private void SetStatusNum()
        {
            // Left-joins every row of Sys_HouseLeaseStatus to the count of matching rooms, so a
            // status with no rooms still yields 0. The floor and search filters apply, but
            // ParkStatus does not, so the counters always show all statuses.
            this.sqlstr = "select TA.HouseLeaseStatus_ID,TA.HouseLeaseStatus_Name,isnull(TB.RoomCount,0) as RoomCount";
            this.sqlstr += " from (";
            this.sqlstr += "select HouseLeaseStatus_ID,HouseLeaseStatus_Name from Sys_HouseLeaseStatus";
            this.sqlstr += ") as TA Left Join (";
            this.sqlstr += "select HouseLeaseStatus_ID,Count(Room_ID) as RoomCount";
            this.sqlstr += " from E_Basic_Info_Room where LeaseTag_ID=1";
            if (this.CmbFloor.SelectedIndex != 0) this.sqlstr += " and Floor_ID=" + this.CmbFloor.SelectedValue.ToString();
            if (txtsele.Text.Trim().ToString() != "")
            {
                string txt = this.txtsele.Text.Trim().ToString().Replace("'", "''");
                this.sqlstr += " and Room_ID in (";
                this.sqlstr += "select TA.Room_ID from (";
                this.sqlstr += "select Room_ID,LeaseHouse_Tel,LeaseHouse_Name";
                this.sqlstr += " from E_Fee_LeaseHouse";
                this.sqlstr += " where LeaseHouse_ID in(";
                this.sqlstr += "select Max(LeaseHouse_ID) LeaseHouse_ID";
                this.sqlstr += " from E_Fee_LeaseHouse";
                this.sqlstr += " where HouseLeaseType_ID=1 or HouseLeaseType_ID=2";
                this.sqlstr += " group by Room_ID) and HouseLeaseType_ID<>0 and HouseLeaseType_ID<>3) as TA,E_Basic_Info_Room RM";
                this.sqlstr += " where TA.Room_ID=RM.Room_ID";
                this.sqlstr += " and (RM.Room_Code='" + txt + "' or TA.LeaseHouse_Tel like '%" + txt + "%' or LeaseHouse_Name like '%" + txt + "%')";
                this.sqlstr += " and RM.Community_ID=" + Main.CommunityID + ")";
            }
            this.sqlstr += " and Community_ID=" + Main.CommunityID + " group by HouseLeaseStatus_ID";
            this.sqlstr += ") as TB on TA.HouseLeaseStatus_ID=TB.HouseLeaseStatus_ID";
            DataTable Statustable = SQLHelper.GetDatatable(this.sqlstr);
            if (Statustable.Rows.Count > 0)
            {
                // The first two result rows are read as the idle and leased counts. The total is
                // their sum, so rooms in any other status are not included.
                BtnEmpty.Text = "空闲:" + Statustable.Rows[0]["RoomCount"].ToString();
                BtnLease.Text = "租赁:" + Statustable.Rows[1]["RoomCount"].ToString();
                BtnAll.Text = "总数:" + (Convert.ToInt32(Statustable.Rows[0]["RoomCount"].ToString()) + Convert.ToInt32(Statustable.Rows[1]["RoomCount"].ToString())).ToString();
            }
        }
        #endregion

        #region 各项事件

        /// <summary>
        /// 左键选中
        /// </summary>
        private void btn_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button opens the room menu, at the click point relative to the button.
            // Right clicks fall through to the form's own menu.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.contextMenuStrip1.Show((Button)sender, new Point(e.X, e.Y));
                // Show returns straight away, so EditID is set before the user can pick any item
                // from the menu.
                EditID = ((Button)(sender)).Name.ToString();
            }
        }
        /// <summary>
        /// 获取房屋合同租赁截至日期
        /// </summary>
        /// <param name="RoomID"></param>
        private string GetLeaseEndDate(string RoomID)
        {
            // The newest lease record is chosen by the highest LeaseHouse_ID. Its end date is
            // returned as text for the caller to convert.
            DataTable Dm2Table = SQLHelper.GetDatatable("select top 1 LeaseHouse_Edate from E_Fee_LeaseHouse where Room_ID=" + RoomID + " order by LeaseHouse_ID Desc");
            return Dm2Table.Rows[0][0].ToString();
        }

        private string GetParkStatus()
        {
            // The status is read fresh from the database rather than from the button, so an action
            // checks the room's current state. A Room_ID that no longer exists makes Rows[0]
            // throw.
            DataTable Dm2Table = SQLHelper.GetDatatable("select HouseLeaseStatus_ID from E_Basic_Info_Room where Room_ID=" + EditID);
            return Dm2Table.Rows[0][0].ToString();
        }

        #region ContextMenu相关事件
        /// <summary>
        /// 右键================关闭
        /// </summary>
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 右键=================查看=================
        /// </summary>
        private void 查看ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (EditID == "")
            {
                MessageBox.Show("错误：请选中一个房屋后再进行操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else
            {
                // Unlike GetParkStatus, GetRoomStatusByID returns "0" for a missing room. This
                // branch can therefore report the problem instead of throwing.
                string StatusID = "0";
                StatusID = this.GetRoomStatusByID(EditID);
                if (StatusID == "0")
                {
                    MessageBox.Show("错误：获取房间信息错误，无法查看！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                else if (StatusID == "1")    //空闲： 按房间查看
                {
                    RoomManageAddEdit NewForm = new RoomManageAddEdit();
                    NewForm.Owner = this;
                    NewForm.StartPosition = FormStartPosition.CenterScreen;
                    NewForm.Text = "查看";
                    NewForm.FormType = "查看";
                    NewForm.EditID = EditID;
                    NewForm.ShowDialog();
                }
                else if (StatusID == "2")       //租赁中：按合同查看
                {
                    HouseLeaseEdit NewForm = new HouseLeaseEdit();
                    NewForm.Owner = this;
                    NewForm.StartPosition = FormStartPosition.CenterScreen;
                    NewForm.EditID = EditID;
                    NewForm.FormType = "查看";
                    NewForm.Text = "租赁查看";
                    NewForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 获取房间信息
        /// </summary>
        /// <param name="RoomID"></param>
        /// <returns></returns>
        private string GetRoomStatusByID(string RoomID)
        {
            string sqlstr = "";
            sqlstr = "select HouseLeaseStatus_ID from E_Basic_Info_Room where Room_ID=" + RoomID + "";
            DataTable Roomtable = SQLHelper.GetDatatable(sqlstr);
            // "0" is the not-found marker that the view handler tests for.
            if (Roomtable.Rows.Count > 0)
            {
                return Roomtable.Rows[0][0].ToString();
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// 右键=========租赁=========
        /// </summary>
        private void 租赁ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (EditID == "")
            {
                MessageBox.Show("错误：请选中一个房屋后再进行操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else
            {
                // Leasing is allowed only from status 1. The dialog opens modally with this form
                // as Owner.
                if (GetParkStatus() == "1")
                {
                    PropertyMS.DAL.InitForm.AddLog("房屋租赁", "租赁");
                    HouseLeaseEdit NewForm = new HouseLeaseEdit();
                    NewForm.Owner = this;
                    NewForm.StartPosition = FormStartPosition.CenterScreen;
                    NewForm.EditID = EditID;
                    NewForm.FormType = "租赁";
                    NewForm.Text = "房屋租赁";
                    NewForm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("错误：非空闲中的房屋，不允许租赁！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        /// <summary>
        /// 右键=========续租=========
        /// </summary>
        private void 续租ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (EditID == "")
            {
                MessageBox.Show("错误：请选中一个房屋后再进行操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else
            {
                // Renewal is allowed only for a room whose current status is 2.
                if (GetParkStatus() == "2")
                {
                    PropertyMS.DAL.InitForm.AddLog("房屋租赁", "续租");
                    HouseLeaseEdit NewForm = new HouseLeaseEdit();
                    NewForm.Owner = this;
                    NewForm.StartPosition = FormStartPosition.CenterScreen;
                    NewForm.EditID = EditID;
                    NewForm.FormType = "续租";
                    NewForm.Text = "房屋续租";
                    NewForm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("错误：非租赁中的房屋，不允许续租！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// 右键=========退租=========
        /// </summary>
        private void 退租ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (EditID == "")
            {
                MessageBox.Show("错误：请选中一个房屋后再进行操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else
            {
                // Ending a lease uses its own dialog, HouseTuiEdit, and also requires status 2.
                if (GetParkStatus() == "2")
                {
                    PropertyMS.DAL.InitForm.AddLog("房屋租赁", "退租");
                    HouseTuiEdit NewForm = new HouseTuiEdit();
                    NewForm.Owner = this;
                    NewForm.StartPosition = FormStartPosition.CenterScreen;
                    NewForm.EditID = EditID;
                    NewForm.FormType = "退租";
                    NewForm.Text = "房屋退租";
                    NewForm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("错误：非租赁中的房屋，不允许退租！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        /// <summary>
        /// 右键刷新
        /// </summary>
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rebuilds from the database, which resets any status filter the user had chosen.
            this.Refresh_Method();
        }
        /// <summary>
        /// 右键关闭
        /// </summary>
        private void 关闭ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.btnclose_Click(null, null);
        }
        /// <summary>
        /// 面板右键
        /// </summary>
        private void ParkLeaseManage_MouseDown(object sender, MouseEventArgs e)
        {
            // Uses the screen cursor position, because the overload given X and Y places the menu
            // in screen coordinates.
            if (e.Button == MouseButtons.Right)
            {
                this.contextMenuStrip2.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }
        #endregion

        #region 面板响应
        /// <summary>
        /// 管理区域改变事件
        /// </summary>
        private void CmbParkArea_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 全部点击
        /// </summary>
        private void BtnAll_Click(object sender, EventArgs e)
        {
            // Each counter button sets the filter and then rebuilds. SetStatusNum runs second, so
            // its counters stay unfiltered by status.
            this.ParkStatus = "";
            this.AddGroupBox();
            this.SetStatusNum();
        }
        /// <summary>
        /// 空闲点击
        /// </summary>
        private void BtnEmpty_Click(object sender, EventArgs e)
        {
            this.ParkStatus = "1";
            this.AddGroupBox();
            this.SetStatusNum();
        }
        /// <summary>
        /// 出租点击
        /// </summary>
        private void BtnLease_Click(object sender, EventArgs e)
        {
            this.ParkStatus = "2";
            this.AddGroupBox();
            this.SetStatusNum();
        }
        /// <summary>
        /// 提醒点击
        /// </summary>
        private void BtnWaring_Click(object sender, EventArgs e)
        {
            // Warning mode keeps only leased rooms whose newest lease ends within WaringDays.
            // Rooms that are only behind on rent are not included.
            this.ParkStatus = "3";
            this.AddGroupBox();
            this.SetStatusNum();
        }
        /// <summary>
        /// 修改租户信息
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (EditID == "")
            {
                MessageBox.Show("错误：请选中一个房屋后再进行操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else
            {
                // Tenant details can be edited only while the room is leased, through
                // HouseLeaseInfoEdit.
                if (GetParkStatus() == "2")
                {
                    PropertyMS.DAL.InitForm.AddLog("房屋租赁", "修改租户信息");
                    HouseLeaseInfoEdit NewForm = new HouseLeaseInfoEdit();
                    NewForm.Owner = this;
                    NewForm.StartPosition = FormStartPosition.CenterScreen;
                    NewForm.EditID = EditID;
                    NewForm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("错误：空闲中的房屋无法修改租户资料！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        /// <summary>
        /// 搜索
        /// </summary>
        private void btnsele_Click(object sender, EventArgs e)
        {
            // Clears the status filter, so a search always covers every status within the chosen
            // floor.
            this.ParkStatus = "";
            this.AddGroupBox();
            this.SetStatusNum();
        }
        /// <summary>
        /// 租金
        /// </summary>
        private void MISaleName_Click(object sender, EventArgs e)
        {
            if (EditID == "")
            {
                MessageBox.Show("错误：请选中一个房屋后再进行操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else
            {
                // Rent collection opens HouseFeeEdit only for a currently leased room.
                if (GetParkStatus() == "2")
                {
                    PropertyMS.DAL.InitForm.AddLog("房屋租赁", "收租金");
                    HouseFeeEdit NewForm = new HouseFeeEdit();
                    NewForm.Owner = this;
                    NewForm.StartPosition = FormStartPosition.CenterScreen;
                    NewForm.EditID = EditID;
                    NewForm.FormType = "收费";
                    NewForm.Text = "收租金";
                    NewForm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("错误：房屋未出租，不允许收费！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        #endregion




        /// <summary>
        /// 获取四个项目名称
        /// </summary>
        private void GetHouseLeaseIDName()
        {
            string HouseLeaseString = "";
            // Lists the community's lease charging items (HouseLeaseTag 1) in ID order. They are
            // classified by type and by whether they link to another item, not by their position
            // in the list.
            HouseLeaseString = "select Charging_Item_ID,Charging_Item_Name,Charging_Item_HouseLeaseType,Charging_Item_ID_Contact from E_Basic_Charging_Item where Charging_Item_HouseLeaseTag=1 and Community_ID=" + Main.CommunityID + " order by Charging_Item_ID ASC";
            DataTable dm1Table = SQLHelper.GetDatatable(HouseLeaseString);
            // Exactly four items must exist. With any other number the fields stay null, and the
            // message tells the user that leasing and renewal cannot proceed.
            if (dm1Table.Rows.Count == 4)  //必须要有四个房屋租赁缴费项目
            {
                for (int i = 0; i < dm1Table.Rows.Count; i++)
                {
                    // If two rows share a type and zero/non-zero Contact combination, the later
                    // one overwrites the earlier. A combination with no row leaves its pair null.
                    if (dm1Table.Rows[i]["Charging_Item_HouseLeaseType"].ToString() == "1" && dm1Table.Rows[i]["Charging_Item_ID_Contact"].ToString() == "0")    //出租
                    {
                        HouseChargeID = dm1Table.Rows[i]["Charging_Item_ID"].ToString();
                        HouseChargeName = dm1Table.Rows[i]["Charging_Item_Name"].ToString();
                    }
                    else if (dm1Table.Rows[i]["Charging_Item_HouseLeaseType"].ToString() == "1" && dm1Table.Rows[i]["Charging_Item_ID_Contact"].ToString() != "0")     //退租金额
                    {
                        HouseChargeIDT = dm1Table.Rows[i]["Charging_Item_ID"].ToString();
                        HouseChargeNameT = dm1Table.Rows[i]["Charging_Item_Name"].ToString();
                    }
                    else if (dm1Table.Rows[i]["Charging_Item_HouseLeaseType"].ToString() == "2" && dm1Table.Rows[i]["Charging_Item_ID_Contact"].ToString() == "0")    //押金
                    {
                        HouseDepositID = dm1Table.Rows[i]["Charging_Item_ID"].ToString();
                        HouseDepositName = dm1Table.Rows[i]["Charging_Item_Name"].ToString();
                    }
                    else if (dm1Table.Rows[i]["Charging_Item_HouseLeaseType"].ToString() == "2" && dm1Table.Rows[i]["Charging_Item_ID_Contact"].ToString() != "0")     //退还金额
                    {
                        HouseDepositIDT = dm1Table.Rows[i]["Charging_Item_ID"].ToString();
                        HouseDepositNameT = dm1Table.Rows[i]["Charging_Item_Name"].ToString();
                    }
                }
            }
            else
            {
                // The form is closed here, during Load, because leasing cannot proceed without
                // these items.
                MessageBox.Show("错误：缺少房屋租金、押金费用信息，无法进行租赁、续租操作!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
        }
        /// <summary>
        /// 检测是否有未缴租金、押金账单
        /// </summary>
        /// <param name="RoomID"></param>
        /// <returns></returns>
        private bool CheckExistBillUn(string RoomID)
        {
            string ParkString = "";
            // Returns true when the room has any unpaid (status 0), non-void bill for the rent or
            // deposit item. It depends on GetHouseLeaseIDName having filled HouseChargeID and
            // HouseDepositID first.
            ParkString = "select Accounts_Receivable_ID from E_Fee_Accounts_Receivable where Room_ID=" + RoomID + " and Receive_Fee_Status=0 and Receive_Fee_Void=0 and (Charging_Item_ID=" + HouseChargeID + " or Charging_Item_ID=" + HouseDepositID + ")";
            DataTable dmtable = SQLHelper.GetDatatable(ParkString);
            if (dmtable.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 获取租赁提醒天数
        /// </summary>
        private void GetWaringDay()
        {
            string sqlstr = "";
            // The warning window comes from the community's receive settings. Only the first row
            // is used.
            sqlstr = "select Receive_Set_ParkingLeaseDay from E_Basic_Receive_Set where Receive_Set_CommunityID=" + Main.CommunityID + "";
            DataTable dm2Table = SQLHelper.GetDatatable(sqlstr);
            if (dm2Table.Rows.Count > 0)
            {
                WaringDays = Convert.ToInt32(dm2Table.Rows[0][0].ToString());
            }
            else
            {
                // Without a settings row, one day is the warning window for both the orange and
                // the red checks.
                WaringDays = 1;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the components container that owns both context menus and the tooltip. The
            // base class disposes the child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The lease, renewal, end-of-lease and rent items start disabled for
        /// CheckRole to enable. The form's Name is set to the value CheckRole joins with its
        /// permission suffixes. Load is wired to UserInfo_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HouseLeaseManage));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnsele = new System.Windows.Forms.Button();
            this.txtsele = new System.Windows.Forms.TextBox();
            this.BtnWaring = new System.Windows.Forms.Button();
            this.BtnAll = new System.Windows.Forms.Button();
            this.CmbFloor = new System.Windows.Forms.ComboBox();
            this.BtnLease = new System.Windows.Forms.Button();
            this.BtnEmpty = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.租赁ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.续租ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退租ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MISaleName = new System.Windows.Forms.ToolStripMenuItem();
            this.panelpark = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.关闭ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.BtnNo = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.BtnNo);
            this.groupBox1.Controls.Add(this.btnsele);
            this.groupBox1.Controls.Add(this.txtsele);
            this.groupBox1.Controls.Add(this.BtnWaring);
            this.groupBox1.Controls.Add(this.BtnAll);
            this.groupBox1.Controls.Add(this.CmbFloor);
            this.groupBox1.Controls.Add(this.BtnLease);
            this.groupBox1.Controls.Add(this.BtnEmpty);
            this.groupBox1.Controls.Add(this.btnclose);
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(815, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnsele
            // 
            this.btnsele.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnsele.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsele.Image = global::PropertyMS.Properties.Resources.按钮查询;
            this.btnsele.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsele.Location = new System.Drawing.Point(745, 22);
            this.btnsele.Name = "btnsele";
            this.btnsele.Size = new System.Drawing.Size(65, 27);
            this.btnsele.TabIndex = 48;
            this.btnsele.Text = "查询";
            this.btnsele.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsele.UseVisualStyleBackColor = true;
            this.btnsele.Click += new System.EventHandler(this.btnsele_Click);
            // 
            // txtsele
            // 
            this.txtsele.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtsele.BackColor = System.Drawing.Color.White;
            this.txtsele.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtsele.Location = new System.Drawing.Point(655, 23);
            this.txtsele.Multiline = true;
            this.txtsele.Name = "txtsele";
            this.txtsele.Size = new System.Drawing.Size(90, 25);
            this.txtsele.TabIndex = 47;
            this.toolTip1.SetToolTip(this.txtsele, "房间号/租户姓名/租户电话");
            // 
            // BtnWaring
            // 
            this.BtnWaring.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnWaring.BackColor = System.Drawing.Color.Orange;
            this.BtnWaring.FlatAppearance.BorderSize = 0;
            this.BtnWaring.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnWaring.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnWaring.ForeColor = System.Drawing.Color.White;
            this.BtnWaring.Location = new System.Drawing.Point(466, 23);
            this.BtnWaring.Name = "BtnWaring";
            this.BtnWaring.Size = new System.Drawing.Size(75, 25);
            this.BtnWaring.TabIndex = 46;
            this.BtnWaring.Text = "提醒：0";
            this.BtnWaring.UseVisualStyleBackColor = false;
            this.BtnWaring.Click += new System.EventHandler(this.BtnWaring_Click);
            // 
            // BtnAll
            // 
            this.BtnAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnAll.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BtnAll.FlatAppearance.BorderSize = 0;
            this.BtnAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnAll.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAll.Location = new System.Drawing.Point(153, 23);
            this.BtnAll.Name = "BtnAll";
            this.BtnAll.Size = new System.Drawing.Size(75, 25);
            this.BtnAll.TabIndex = 45;
            this.BtnAll.Text = "共：0";
            this.BtnAll.UseVisualStyleBackColor = false;
            this.BtnAll.Click += new System.EventHandler(this.BtnAll_Click);
            // 
            // CmbFloor
            // 
            this.CmbFloor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbFloor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbFloor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbFloor.ForeColor = System.Drawing.Color.Black;
            this.CmbFloor.FormattingEnabled = true;
            this.CmbFloor.Location = new System.Drawing.Point(544, 23);
            this.CmbFloor.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.CmbFloor.Name = "CmbFloor";
            this.CmbFloor.Size = new System.Drawing.Size(110, 25);
            this.CmbFloor.TabIndex = 44;
            this.CmbFloor.SelectedIndexChanged += new System.EventHandler(this.CmbParkArea_SelectedIndexChanged);
            // 
            // BtnLease
            // 
            this.BtnLease.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnLease.BackColor = System.Drawing.Color.LightSeaGreen;
            this.BtnLease.FlatAppearance.BorderSize = 0;
            this.BtnLease.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnLease.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLease.ForeColor = System.Drawing.Color.White;
            this.BtnLease.Location = new System.Drawing.Point(310, 23);
            this.BtnLease.Name = "BtnLease";
            this.BtnLease.Size = new System.Drawing.Size(75, 25);
            this.BtnLease.TabIndex = 7;
            this.BtnLease.Text = "租赁：0";
            this.BtnLease.UseVisualStyleBackColor = false;
            this.BtnLease.Click += new System.EventHandler(this.BtnLease_Click);
            // 
            // BtnEmpty
            // 
            this.BtnEmpty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnEmpty.BackColor = System.Drawing.Color.LightSkyBlue;
            this.BtnEmpty.FlatAppearance.BorderSize = 0;
            this.BtnEmpty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnEmpty.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnEmpty.Location = new System.Drawing.Point(232, 23);
            this.BtnEmpty.Name = "BtnEmpty";
            this.BtnEmpty.Size = new System.Drawing.Size(75, 25);
            this.BtnEmpty.TabIndex = 6;
            this.BtnEmpty.Text = "空闲：0";
            this.BtnEmpty.UseVisualStyleBackColor = false;
            this.BtnEmpty.Click += new System.EventHandler(this.BtnEmpty_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(5, 22);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(70, 27);
            this.btnclose.TabIndex = 5;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.租赁ToolStripMenuItem,
            this.续租ToolStripMenuItem,
            this.退租ToolStripMenuItem,
            this.toolStripSeparator2,
            this.MISaleName});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 148);
            this.contextMenuStrip1.Text = "查看";
            // 
            // 查看ToolStripMenuItem
            // 
            this.查看ToolStripMenuItem.Name = "查看ToolStripMenuItem";
            this.查看ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.查看ToolStripMenuItem.Text = "查看";
            this.查看ToolStripMenuItem.Click += new System.EventHandler(this.查看ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem1.Text = "修改租户信息";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // 租赁ToolStripMenuItem
            // 
            this.租赁ToolStripMenuItem.Enabled = false;
            this.租赁ToolStripMenuItem.Name = "租赁ToolStripMenuItem";
            this.租赁ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.租赁ToolStripMenuItem.Text = "租赁";
            this.租赁ToolStripMenuItem.Click += new System.EventHandler(this.租赁ToolStripMenuItem_Click);
            // 
            // 续租ToolStripMenuItem
            // 
            this.续租ToolStripMenuItem.Enabled = false;
            this.续租ToolStripMenuItem.Name = "续租ToolStripMenuItem";
            this.续租ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.续租ToolStripMenuItem.Text = "续租";
            this.续租ToolStripMenuItem.Click += new System.EventHandler(this.续租ToolStripMenuItem_Click);
            // 
            // 退租ToolStripMenuItem
            // 
            this.退租ToolStripMenuItem.Enabled = false;
            this.退租ToolStripMenuItem.Name = "退租ToolStripMenuItem";
            this.退租ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.退租ToolStripMenuItem.Text = "退租";
            this.退租ToolStripMenuItem.Click += new System.EventHandler(this.退租ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // MISaleName
            // 
            this.MISaleName.Enabled = false;
            this.MISaleName.Name = "MISaleName";
            this.MISaleName.Size = new System.Drawing.Size(148, 22);
            this.MISaleName.Text = "收租金";
            this.MISaleName.Click += new System.EventHandler(this.MISaleName_Click);
            // 
            // panelpark
            // 
            this.panelpark.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelpark.AutoScroll = true;
            this.panelpark.BackColor = System.Drawing.SystemColors.Window;
            this.panelpark.Location = new System.Drawing.Point(5, 15);
            this.panelpark.Name = "panelpark";
            this.panelpark.Size = new System.Drawing.Size(805, 545);
            this.panelpark.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.panelpark);
            this.groupBox2.Location = new System.Drawing.Point(5, 53);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(815, 568);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新ToolStripMenuItem,
            this.toolStripSeparator4,
            this.关闭ToolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(101, 54);
            this.contextMenuStrip2.Text = "查看";
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.刷新ToolStripMenuItem.Text = "刷新";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(97, 6);
            // 
            // 关闭ToolStripMenuItem1
            // 
            this.关闭ToolStripMenuItem1.Name = "关闭ToolStripMenuItem1";
            this.关闭ToolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            this.关闭ToolStripMenuItem1.Text = "关闭";
            this.关闭ToolStripMenuItem1.Click += new System.EventHandler(this.关闭ToolStripMenuItem1_Click);
            // 
            // BtnNo
            // 
            this.BtnNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnNo.BackColor = System.Drawing.Color.Red;
            this.BtnNo.FlatAppearance.BorderSize = 0;
            this.BtnNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNo.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnNo.ForeColor = System.Drawing.Color.White;
            this.BtnNo.Location = new System.Drawing.Point(388, 23);
            this.BtnNo.Name = "BtnNo";
            this.BtnNo.Size = new System.Drawing.Size(75, 25);
            this.BtnNo.TabIndex = 49;
            this.BtnNo.Text = "欠费：0";
            this.BtnNo.UseVisualStyleBackColor = false;
            // 
            // HouseLeaseManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 626);
            this.ContextMenuStrip = this.contextMenuStrip2;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(825, 585);
            this.Name = "HouseLeaseManage";
            this.Text = "Basic";
            this.Load += new System.EventHandler(this.UserInfo_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ParkLeaseManage_MouseDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
