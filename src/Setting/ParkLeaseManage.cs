/*
 * Shows every parking space of the current community as a button, grouped by parking area. Spaces
 * whose lease or fee period is close to ending are coloured, and a menu on each space opens the
 * edit dialogs. On load the form reads the warning day count, enables menu items by role, fills
 * the area list, then calls InitForm. InitForm runs AddGroupBox, which builds one GroupBox per
 * area and fills it through AddTxt, and then SetStatusNum, which writes the counts onto the status
 * buttons. The status buttons, the search button and the refresh menu all rerun those two steps.
 * These steps share ParkStatus, the search text, the selected area and the layout fields. Clicking
 * a space stores its id in EditID, which every menu action reads before it checks that space's
 * current status in the database.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class ParkLeaseManage : Form
    {
        public ParkLeaseManage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 供外部调用，刷新数据列表
        /// </summary>
        public void Refresh_Method()
        {
            // Reruns the same redraw as the load path. The current ParkStatus filter, selected
            // area and search text are kept, because AddGroupBox and SetStatusNum read them
            // directly from the fields and controls.
            InitForm();
        }
        #region 窗口加载
        private void UserInfo_Load(object sender, EventArgs e)
        {
            // Must run before InitForm, because AddTxt compares end dates against WaringDays, and
            // this call is what sets WaringDays from the community settings.
            GetParkLeaseDay();

            //检察角色权限
            CheckRole();

            //绑定车位区域
            bindCmbParkArea();
            // Index 0 is the inserted "全部车位" row, so a count above 2 means at least two real
            // areas. In that case the first real area is preselected. With a single real area the
            // list stays on all spaces.
            if (CmbParkArea.Items.Count > 2)
            {
                CmbParkArea.SelectedIndex = 1;
            }
            //绑定车位列表
            InitForm();
        }

        /// <summary>
        /// 检察角色权限
        /// </summary>
        private void CheckRole()
        {
            // Each check looks for the form's Name joined to a fixed suffix, for example
            // "ParkLeaseManage-btnLease". Renaming the form or a suffix silently leaves that item
            // disabled.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnLease"))
            {
                //租赁
                租赁ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnRenewal"))
            {
                //续租
                续租ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnEndLease"))
            {
                //退租
                退租ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnSale"))
            {
                //售出
                售出ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnManageFee"))
            {
                //收费
                MISaleName.Enabled = true;
            }

        }
        /// <summary>
        /// 初始化加载
        /// </summary>
        private void InitForm()
        {
            //增加组
            AddGroupBox();
            // Runs after AddGroupBox, but it does not depend on its results. It issues its own
            // count query and ignores ParkStatus, so the counts follow only the area and the
            // search text.
            SetStatusNum();
        }
        #endregion
        #region 绑定车位区域
        /// <summary>
        /// 绑定车位区域
        /// </summary>
        private void bindCmbParkArea()
        {
            // Main.CommunityID is concatenated straight into the SQL, so only areas of the current
            // community are listed, ordered by Parking_Area_Ord.
            DataTable dt = SQLHelper.GetDatatable("select Parking_Area_ID,Parking_Area_Name from E_Basic_Parking_Area where Community_ID=" + Main.CommunityID + " order by Parking_Area_Ord Asc");
            // Adds a synthetic "全部车位" row with id 0 at position 0. The queries elsewhere treat
            // SelectedIndex 0, or value "0", as meaning no area filter.
            DataRow dr = dt.NewRow();
            dr["Parking_Area_ID"] = "0";
            dr["Parking_Area_Name"] = "全部车位";
            dt.Rows.InsertAt(dr, 0);
            CmbParkArea.DataSource = dt;
            CmbParkArea.DisplayMember = "Parking_Area_Name";
            CmbParkArea.ValueMember = "Parking_Area_ID";
        }
        #endregion
        #region 关闭

        private void btnclose_Click(object sender, EventArgs e)
        {
            // The close action is logged before the form closes. The right-click 关闭 item also
            // comes through here, so it is logged too.
            PropertyMS.DAL.InitForm.AddLog("车位租售", "关闭");
            this.Close();
        }

        #endregion
        #region 定义变量

        /// <summary>
        /// Holds the Parking_Item_ID of the last space clicked, taken from the button's Name. It
        /// stays empty until a space is clicked and is never cleared afterwards.
        /// </summary>
        string EditID = "";
        /// <summary>
        /// A single SQL buffer shared by AddGroupBox, AddTxt and SetStatusNum. AddTxt overwrites it
        /// while AddGroupBox is looping, which works only because AddGroupBox has already executed
        /// its own query by then.
        /// </summary>
        string sqlstr = "";
        /// <summary>
        /// Filter code for the grid. An empty string means every status, "1" to "4" are
        /// Parking_Status_ID values, and "5" means warned spaces only (status 2 or 3 with an end
        /// date inside the warning window).
        /// </summary>
        string ParkStatus = "";
        /// <summary>
        /// Reset by AddGroupBox and incremented by AddTxt across all groups, so the total shown on
        /// BtnWaring covers every area drawn.
        /// </summary>
        int WaringNum = 0;

        /// <summary>
        /// These layout values are set by AddGroupBox and then read by AddTxt to place the buttons.
        /// They are decimal so that Math.Floor works on the divisions.
        /// </summary>
        decimal groupwidth = 0;//组宽
        decimal countnum = 0;//车位总数
        decimal cellnum = 0;//每行的车位数
        decimal rowpadding = 0;//纵距
        decimal cellpadding = 0;//横距
        decimal rownum = 0;//行数
        decimal groupheight = 0;//组高
        decimal btnwidth = 0;//车位按钮的宽
        decimal btnheight = 0;//车位按钮的高
        int PointX = 25;//初始化横坐标
        int PointY = 0;//初始化纵坐标

        #endregion
        #region 增加组，车位按钮
        /// <summary>
        /// 增加组
        /// </summary>
        public void AddGroupBox()
        {
            // Clears the previous groups and resets the running Y offset. Without the reset, each
            // redraw would stack the new groups below the old positions.
            WaringNum = 0;
            panelpark.Controls.Clear();
            // Example: a form 825 wide gives groupwidth 725. Each space takes 70 + 15 = 85, so
            // cellnum = floor(725 / 85) = 8 spaces per row.
            groupwidth = this.Width-100;//组宽
            btnwidth = 70;
            btnheight = 94;
            rowpadding = 25;
            cellpadding = 15;
            PointX = 25;
            PointY = 0;
            groupheight = 0;

            sqlstr = "select TA.Parking_Area_ID,TA.Parking_Area_Name,ISNULL(TB.ParkCount,0) ParkCount,TA.Parking_Area_Ord";
            sqlstr = sqlstr + " from (";
            // SQL Server allows ORDER BY inside a derived table only when TOP is present, so the
            // TOP here is what lets the area order be applied in the subquery.
            sqlstr = sqlstr + "select top 99999 Parking_Area_ID,Parking_Area_Name,Parking_Area_Ord";
            sqlstr = sqlstr + " from E_Basic_Parking_Area";
            sqlstr = sqlstr + " where 1=1";
            // The outer area list is filtered only when a real area is chosen. With index 0 (all
            // areas), every area in the community gets a group, even one with no matching spaces.
            if (CmbParkArea.SelectedIndex != 0)
            {
                sqlstr = sqlstr + " and Parking_Area_ID=" + CmbParkArea.SelectedValue.ToString();
            }
            sqlstr = sqlstr + " and Community_ID=" + Main.CommunityID + " order by Parking_Area_Ord Asc";
            sqlstr = sqlstr + ") as TA left join (";
            sqlstr = sqlstr + "select top 9999999 Parking_Area_ID,Count(Parking_Area_ID) as ParkCount";
            sqlstr = sqlstr + " from E_Basic_Parking_Item where 1=1";
            if (CmbParkArea.SelectedIndex > 0)
            {
                if (CmbParkArea.SelectedValue.ToString() != "0")
                {
                    sqlstr = sqlstr + " and Parking_Area_ID=" + CmbParkArea.SelectedValue.ToString();
                }
            }
            // For the warning filter, both leased and sold spaces are counted. The real date test
            // happens per button in AddTxt, so a group's size here covers all status 2 and 3
            // spaces.
            if (ParkStatus == "5")//获取提醒；
            {
                sqlstr = sqlstr + " and (Parking_Status_ID=2 or Parking_Status_ID=3)";
            }
            else if (ParkStatus != "")
            {
                sqlstr = sqlstr + " and Parking_Status_ID=" + ParkStatus;
            }
            // Single quotes in the search text are doubled before being placed inside the SQL
            // literals. A space matches when the text equals the room code of its newest active
            // lease, appears in that lease's phone or car code, or appears in the space's own
            // code.
            if (txtsele.Text.Trim().ToString() != "")
            {
                string bh = txtsele.Text.Trim().ToString().Replace("'", "''");
                sqlstr = sqlstr + " and (Parking_Item_ID in (";
                sqlstr = sqlstr + "select Parking_Item_ID from (";
                sqlstr = sqlstr + "select Room_ID,Parking_Item_ID,Lease_Tel,Lease_Card,Lease_CarCode";
                sqlstr = sqlstr + " from E_Fee_Lease_Parking";
                sqlstr = sqlstr + " where Lease_ID in(";
                // For each space, only the newest lease (the highest Lease_ID among lease types 0,
                // 1 and 2) is searched. Older leases of the same space never match.
                sqlstr = sqlstr + "select Max(Lease_ID) Lease_ID";
                sqlstr = sqlstr + " from E_Fee_Lease_Parking";
                sqlstr = sqlstr + " where Parking_LeaseType_ID=0 or Parking_LeaseType_ID=1 or Parking_LeaseType_ID=2";
                sqlstr = sqlstr + " group by Parking_Item_ID) and Parking_LeaseType_ID<>3 and Parking_LeaseType_ID<>4) as TA,E_Basic_Info_Room RM";
                sqlstr = sqlstr + " where TA.Room_ID=RM.Room_ID";
                sqlstr = sqlstr + " and (RM.Room_Code='" + bh + "' or TA.Lease_Tel like '%" + bh + "%' or Lease_CarCode like '%" + bh + "%')";
                sqlstr = sqlstr + " and RM.Community_ID=" + Main.CommunityID + ") or Parking_Item_Code like '%" + bh + "%')";
            }
            sqlstr = sqlstr + " and Community_ID=" + Main.CommunityID + " group by Parking_Area_ID";
            sqlstr = sqlstr + ") as TB on TA.Parking_Area_ID=TB.Parking_Area_ID";
            sqlstr = sqlstr + " order by TA.Parking_Area_Ord Asc";
            // One row per area comes back, with ParkCount defaulting to 0 through ISNULL when no
            // space in that area passes the filters.
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Groups are stacked vertically, each starting rowpadding below the previous
                    // one. Example: the first group gets Y = 0 + 0 + 25 = 25; if it is 382 high,
                    // the next group gets 25 + 382 + 25 = 432.
                    PointY = PointY + Convert.ToInt32(groupheight + rowpadding);
                    countnum = Convert.ToInt32(dt.Rows[i][2].ToString());
                    cellnum = Math.Floor(groupwidth / (btnwidth + cellpadding));
                    // Example: 20 spaces with 8 per row gives rownum 2 and a height of (94 + 25) ×
                    // 3 + 25 = 382. An empty area gives rownum 0 and a height of 144. A count that
                    // divides exactly, such as 16, also gives rownum 2 and three rows of height.
                    rownum = Math.Floor(countnum / cellnum);//每个组的行数
                    groupheight = (btnheight + rowpadding) * (rownum + 1) + rowpadding;
                    GroupBox newGroup = new GroupBox(); 
                    // The group's Name holds the area id. The same id is passed to AddTxt, which
                    // uses it to load that area's spaces.
                    newGroup.Name = dt.Rows[i][0].ToString();
                    newGroup.Text = dt.Rows[i][1].ToString();
                    newGroup.Width = Convert.ToInt32(groupwidth);
                    newGroup.Height = Convert.ToInt32(groupheight);
                    newGroup.Location = new Point(PointX, PointY);
                    this.Controls.Add(newGroup);
                    // Adding the group to panelpark moves it there from the form's Controls, so it
                    // ends up parented by the scrolling panel.
                    panelpark.Controls.Add(newGroup);
                    AddTxt(newGroup, dt.Rows[i][0].ToString());
                }
            }
            else
            { 
            }
        }
        /// <summary>
        /// 增加车位按钮
        /// </summary>
        /// <param name="gb"></param>
        /// <param name="PAID"></param>
        public void AddTxt(GroupBox gb, string PAID)
        {
            // Counts completed rows. It advances each time the item index reaches a multiple of
            // cellnum, which starts a new row of buttons.
            int Yscar = 0;
            sqlstr = "select Parking_Item_ID,Parking_Item_Code,Parking_Area_ID,Parking_Status_ID";
            sqlstr = sqlstr + " from E_Basic_Parking_Item";
            sqlstr = sqlstr + " where 1=1 ";
            // These filters repeat those in AddGroupBox, so the buttons drawn here match the
            // ParkCount used to size the group.
            if (ParkStatus == "5")//获取提醒；
            {
                sqlstr = sqlstr + " and (Parking_Status_ID=2 or Parking_Status_ID=3)";
            }
            else if (ParkStatus != "")
            {
                sqlstr = sqlstr + " and Parking_Status_ID=" + ParkStatus;
            }
            sqlstr = sqlstr + " and Parking_Area_ID=" + PAID;
            if (txtsele.Text.Trim().ToString() != "")
            {
                string bh = txtsele.Text.Trim().ToString().Replace("'", "''");
                sqlstr = sqlstr + " and (Parking_Item_ID in (";
                sqlstr = sqlstr + "select Parking_Item_ID from (";
                sqlstr = sqlstr + "select Room_ID,Parking_Item_ID,Lease_Tel,Lease_Card,Lease_CarCode";
                sqlstr = sqlstr + " from E_Fee_Lease_Parking where Lease_ID in(";
                sqlstr = sqlstr + "select Max(Lease_ID) Lease_ID";
                sqlstr = sqlstr + " from E_Fee_Lease_Parking";
                sqlstr = sqlstr + " where Parking_LeaseType_ID=0 or Parking_LeaseType_ID=1 or Parking_LeaseType_ID=2";
                sqlstr = sqlstr + " group by Parking_Item_ID) and Parking_LeaseType_ID<>3 and Parking_LeaseType_ID<>4) as TA,E_Basic_Info_Room RM";
                sqlstr = sqlstr + " where TA.Room_ID=RM.Room_ID";
                sqlstr = sqlstr + " and (RM.Room_Code='" + bh + "' or TA.Lease_Tel like '%" + bh + "%' or Lease_CarCode like '%" + bh + "%')";
                sqlstr = sqlstr + " and RM.Community_ID=" + Main.CommunityID + ") or Parking_Item_Code like '%" + bh + "%')";
            }
            sqlstr = sqlstr + " order by Parking_Item_Ord ASC";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int statewarin = 0;
                // Example with 8 per row: i = 8 starts row 1, so Y = 25 + 1 × 119 = 144, and X =
                // 15 + 0 × 85 + 5 = 20. For i = 9, X = 15 + 1 × 85 + 5 = 105.
                if (i % cellnum == 0 && i != 0)
                {
                    Yscar = Yscar + 1;
                }
                Button btn = new Button();
                // The button's Name carries Parking_Item_ID, which btn_MouseDown copies into
                // EditID. The Tag carries the area id.
                btn.Name = dt.Rows[i][0].ToString();
                btn.Text = dt.Rows[i][1].ToString();
                btn.Tag = dt.Rows[i][2].ToString();
                btn.Size = new Size(Convert.ToInt32(btnwidth), Convert.ToInt32(btnheight));
                btn.Location = new Point(Convert.ToInt32(cellpadding) + Convert.ToInt32(i % cellnum) * Convert.ToInt32(btnwidth + cellpadding) + 5,
                                         Convert.ToInt32(rowpadding) + Yscar * Convert.ToInt32(btnheight + rowpadding));
                btn.BackColor = Color.White;
                btn.FlatStyle = FlatStyle.Flat;
                btn.Font = new Font("微软雅黑", 10F, FontStyle.Regular);
                btn.FlatAppearance.BorderSize = 0;
                btn.TextAlign = ContentAlignment.BottomCenter;
                //设置背景图
                if (dt.Rows[i][3].ToString() == "1")
                {
                    btn.BackgroundImage = PropertyMS.Properties.Resources.park1;
                }
                else if (dt.Rows[i][3].ToString() == "2")
                {
                    btn.BackgroundImage = PropertyMS.Properties.Resources.park2;
                    // For a leased space, the date compared is the Lease_Edate of its newest
                    // lease. The space must have at least one lease row for Rows[0] to exist.
                    DateTime dt1 = Convert.ToDateTime(GetParkEndDate(dt.Rows[i][0].ToString()));
                    DateTime dt2 = DateTime.Now;//报警专用
                    dt2 = dt2.Date;
                    // Example: today is the 10th and WaringDays is 1. Any end date on or before
                    // the 11th, including dates already past, turns the button orange and counts
                    // it.
                    if (dt2.AddDays(WaringDays) >= dt1)
                    {
                        btn.BackColor = Color.Orange;
                        WaringNum = WaringNum + 1;
                        statewarin = 1;
                    }
                }
                else if (dt.Rows[i][3].ToString() == "3")
                {
                    btn.BackgroundImage = PropertyMS.Properties.Resources.park3;
                    // For a sold space, the date compared is the end of its last paid fee period.
                    // When no paid receivable exists, it falls back to the charge start date or
                    // "2000-01-01", and that fallback date always falls inside the window.
                    DateTime dt1 = Convert.ToDateTime(GetParkFeeEndDate(dt.Rows[i][0].ToString()));
                    DateTime dt2 = DateTime.Now;//报警专用
                    dt2 = dt2.Date;
                    if (dt2.AddDays(WaringDays) >= dt1)
                    {
                        btn.BackColor = Color.Orange;
                        WaringNum = WaringNum + 1;
                        statewarin = 1;
                    }
                }
                else if (dt.Rows[i][3].ToString() == "4")
                {
                    btn.BackgroundImage = PropertyMS.Properties.Resources.park4;
                }
                // In warning mode, buttons that are not warned are created but not added.
                // Positions come from i, which counts every queried row, so each skipped space
                // still occupies its slot in the grid.
                if (ParkStatus == "5")//如果为提醒，则过滤数据
                {
                    if (statewarin == 1)
                    {
                        gb.Controls.Add(btn);
                    }
                }
                else
                {
                    gb.Controls.Add(btn);
                }
                // The handler is attached even to buttons that were not added; such buttons never
                // receive clicks.
                btn.MouseDown += new MouseEventHandler(btn_MouseDown);
            }

            // Rewritten after every group, so the final value reflects the running total over all
            // areas.
            BtnWaring.Text = "提醒:" + WaringNum.ToString();
        }


        /// <summary>
        /// 设置状态数量
        /// </summary>
        private void SetStatusNum()
        {
             // Every status from Sys_Parking_Status is listed, and statuses with no matching
             // spaces get a count of 0 through isnull.
             sqlstr = "select TA.Parking_Status_ID,TA.Parking_Status_Name,isnull(TB.ParkingCount,0) as ParkingCount";
            sqlstr = sqlstr + " from (";
            sqlstr = sqlstr + "select Parking_Status_ID,Parking_Status_Name from Sys_Parking_Status";
            sqlstr = sqlstr + ") as TA Left Join (";
            sqlstr = sqlstr + "select Parking_Status_ID,Count(Parking_Item_ID) as ParkingCount";
            sqlstr = sqlstr + " from E_Basic_Parking_Item where 1=1";
            if (CmbParkArea.SelectedIndex != 0)
            {
                sqlstr = sqlstr + " and Parking_Area_ID=" + CmbParkArea.SelectedValue.ToString();
            }
            if (txtsele.Text.Trim().ToString() != "")
            {
                string bh = txtsele.Text.Trim().ToString().Replace("'", "''");
                sqlstr = sqlstr + " and Parking_Item_ID in (";
                sqlstr = sqlstr + "select Parking_Item_ID from (";
                sqlstr = sqlstr + "select Room_ID,Parking_Item_ID,Lease_Tel,Lease_Card,Lease_CarCode";
                sqlstr = sqlstr + " from E_Fee_Lease_Parking";
                sqlstr = sqlstr + " where Lease_ID in(";
                sqlstr = sqlstr + "select Max(Lease_ID) Lease_ID";
                sqlstr = sqlstr + " from E_Fee_Lease_Parking";
                sqlstr = sqlstr + " where Parking_LeaseType_ID=0 or Parking_LeaseType_ID=1 or Parking_LeaseType_ID=2";
                sqlstr = sqlstr + " group by Parking_Item_ID) and Parking_LeaseType_ID<>3 and Parking_LeaseType_ID<>4) as TA,E_Basic_Info_Room RM";
                sqlstr = sqlstr + " where TA.Room_ID=RM.Room_ID";
                sqlstr = sqlstr + " and (RM.Room_Code='" + bh + "' or TA.Lease_Tel like '%" + bh + "%' or Lease_CarCode like '%" + bh + "%')";
                sqlstr = sqlstr + " and RM.Community_ID=" + Main.CommunityID + ")";
            }
            sqlstr = sqlstr + " and Community_ID=" + Main.CommunityID + " group by Parking_Status_ID";
            sqlstr = sqlstr + ") as TB on TA.Parking_Status_ID=TB.Parking_Status_ID";
            // The rows are read by position 0 to 3 and mapped to 空闲, 租赁, 已售 and 禁用. The query must
            // therefore return at least four statuses in that order.
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                BtnEmpty.Text = "空闲:" + dt.Rows[0][2].ToString();
                BtnLease.Text = "租赁:" + dt.Rows[1][2].ToString();
                BtnSale.Text = "已售:" + dt.Rows[2][2].ToString();
                BtnNo.Text = "禁用:" + dt.Rows[3][2].ToString();
                // The total is the sum of the four status counts. Example: 5 + 3 + 2 + 1 gives
                // "总数:11".
                BtnAll.Text = "总数:" + (Convert.ToInt32(dt.Rows[0][2].ToString()) + Convert.ToInt32(dt.Rows[1][2].ToString()) + Convert.ToInt32(dt.Rows[2][2].ToString()) + Convert.ToInt32(dt.Rows[3][2].ToString())).ToString();
            }
        }
        #endregion
        #region 车位按钮事件
        private void btn_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left click selects a space. The menu is shown at the click point relative to
            // the button, and the space id is stored for the menu actions.
            if (e.Button == MouseButtons.Left)
            {
                this.contextMenuStrip1.Show(sender as Button, new Point(e.X, e.Y));
                EditID = (sender as Button).Name.ToString();
            }
        }
        /// <summary>
        /// 获取车位状态
        /// </summary>
        /// <returns></returns>
        private string GetParkStatus()
        {
            // The status is read fresh from the database instead of from the button, so an action
            // checks the current state even if the grid is out of date. The id in EditID must
            // exist for Rows[0] to exist.
            DataTable dt = SQLHelper.GetDatatable("select Parking_Status_ID from E_Basic_Parking_Item where Parking_Item_ID=" + EditID);
            return dt.Rows[0][0].ToString();
        }
        /// <summary>
        /// 获取车位结束时间
        /// </summary>
        /// <param name="ParkID"></param>
        /// <returns></returns>
        private string GetParkEndDate(string ParkID)
        {
            DataTable dt = SQLHelper.GetDatatable("select top 1 Lease_Edate from E_Fee_Lease_Parking where Parking_Item_ID=" + ParkID + " order by Lease_ID Desc");
            return dt.Rows[0][0].ToString();
        }
        /// <summary>
        /// 获取车位收费结束时间
        /// </summary>
        /// <param name="ParkID"></param>
        /// <returns></returns>
        private string GetParkFeeEndDate(string ParkID)
        {
            string StartDate = "2000-01-01";
            string Sqry = "";
            Sqry = Sqry + "select top 1 Account_EDate";
            Sqry = Sqry + " from E_Fee_Accounts_Receivable";
            Sqry = Sqry + " where Room_ID = (select top 1 Room_ID";
            Sqry = Sqry + " from E_Fee_Lease_Parking";
            // The room comes from the newest lease of type 1 on this space. Only paid
            // (Receive_Fee_Status = 1), non-void receivables for that room and this space are
            // considered, and the latest Account_EDate wins.
            Sqry = Sqry + " where Parking_LeaseType_ID = 1 and Parking_Item_ID = " + ParkID + "";
            Sqry = Sqry + " order by Lease_ID Desc)";
            Sqry = Sqry + " and Parking_Item_ID = " + ParkID + "";
            Sqry = Sqry + " and Receive_Fee_Status = 1 and Receive_Fee_Void=0";
            Sqry = Sqry + " order by Account_EDate Desc";
            DataTable dt = SQLHelper.GetDatatable(Sqry);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                StartDate = GetParkStartFeeDate(ParkID);
                return StartDate;
            }
        }
        /// <summary>
        /// 获取车位开始收费日
        /// </summary>
        /// <param name="ParkID"></param>
        /// <returns></returns>
        private string GetParkStartFeeDate(string ParkID)
        {
            string Sqry = "";
            Sqry = "select top 1 Lease_ChargeDate from E_Fee_Lease_Parking where Parking_Item_ID=" + ParkID + " order by Lease_ID Desc";
            DataTable dt = SQLHelper.GetDatatable(Sqry);
            if (dt.Rows.Count > 0)
            {
                // A null Lease_ChargeDate converts to an empty string through ToString, and that
                // case uses the same "2000-01-01" default as no lease at all.
                if (dt.Rows[0][0].ToString() != "")
                {
                    return dt.Rows[0][0].ToString();
                }
                else
                {
                    return "2000-01-01";
                }
            }
            else
            {
                return "2000-01-01";
            }
        }
        /// <summary>
        /// Defaults to 1 day. It stays at 1 when the community has no row in E_Basic_Receive_Set.
        /// </summary>
        private int WaringDays = 1;

        /// <summary>
        /// 公用参数
        /// </summary>
        private void GetParkLeaseDay()
        {
            DataTable dt = SQLHelper.GetDatatable("select Receive_Set_ParkingLeaseDay from E_Basic_Receive_Set where Receive_Set_CommunityID=" + Main.CommunityID);
            if (dt.Rows.Count > 0)
            {
                WaringDays = Convert.ToInt32(dt.Rows[0][0].ToString());
            }


        }
        #endregion
        #region 右键事件
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 售出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 售出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each action first requires a clicked space, then rechecks its status. Selling is
            // allowed only from status 1 (空闲).
            if (EditID == "")
            {
                MessageBox.Show("请选中一个车位后再进行操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (GetParkStatus() == "1")
                {
                    PropertyMS.DAL.InitForm.AddLog("车位租售", "售出");
                    // ParkEdit is opened modally with this form as Owner. FormType tells it which
                    // operation to perform.
                    ParkEdit frm = new ParkEdit();
                    frm.Owner = this;
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.EditID = EditID;
                    frm.FormType = "售出";
                    frm.Text = "车位售出";
                    frm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("非空闲中的车位，不允许售出！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// 查看
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 查看ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (EditID == "")
            {
                MessageBox.Show("请选中一个车位后再进行操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Viewing is allowed for leased (2) or sold (3) spaces. Each GetParkStatus call
                // runs its own query.
                if (GetParkStatus() == "2" || GetParkStatus() == "3")
                {
                    ParkEdit frm = new ParkEdit();
                    frm.Owner = this;
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.EditID = EditID;
                    frm.FormType = "查看";
                    frm.Text = "车位查看";
                    frm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("车位不在租赁中，也没有售出，不允许查看！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// 租赁
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 租赁ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (EditID == "")
            {
                MessageBox.Show("请选中一个车位后再进行操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (GetParkStatus() == "1")
                {
                    PropertyMS.DAL.InitForm.AddLog("车位租售", "租赁");
                    ParkEdit frm = new ParkEdit();
                    frm.Owner = this;
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.EditID = EditID;
                    frm.FormType = "租赁";
                    frm.Text = "车位租赁";
                    frm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("非空闲中的车位，不允许租赁！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// 续租
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 续租ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (EditID == "")
            {
                MessageBox.Show("请选中一个车位后再进行操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Renewal, like ending a lease below, is allowed only for a space whose current
                // status is 2 (租赁).
                if (GetParkStatus() == "2")
                {
                    PropertyMS.DAL.InitForm.AddLog("车位租售", "续租");
                    ParkEdit frm = new ParkEdit();
                    frm.Owner = this;
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.EditID = EditID;
                    frm.FormType = "续租";
                    frm.Text = "车位续租";
                    frm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("非租赁中的车位，不允许续租！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

        }
        /// <summary>
        /// 退租
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 退租ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (EditID == "")
            {
                MessageBox.Show("请选中一个车位后再进行操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (GetParkStatus() == "2")
                {
                    PropertyMS.DAL.InitForm.AddLog("车位租售", "退租");
                    ParkEdit frm = new ParkEdit();
                    frm.Owner = this;
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.EditID = EditID;
                    frm.FormType = "退租";
                    frm.Text = "车位退租";
                    frm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("非租赁中的车位，不允许退租！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh_Method();
        }

        private void 关闭ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Reuses the close button's handler so the close is logged the same way. The null
            // arguments are not read there.
            btnclose_Click(null,null);
        }

        #endregion

        #region 窗体事件
        private void ParkLeaseManage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Opens the form-level menu (refresh and close) at the screen cursor position on a
                // right click on the form background.
                this.contextMenuStrip2.Show(Cursor.Position.X, Cursor.Position.Y);
            }
        }

        /// <summary>
        /// Changing the area does not redraw anything by itself. The new area takes effect the next
        /// time a status button, the search button or refresh runs AddGroupBox.
        /// </summary>
        private void CmbParkArea_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 空闲
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnEmpty_Click(object sender, EventArgs e)
        {
            // Each status button sets the filter code and then redraws, so the filter stays in
            // force for later refreshes until another button changes it.
            ParkStatus = "1";
            AddGroupBox();
            SetStatusNum();
        }
        /// <summary>
        /// 租赁
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnLease_Click(object sender, EventArgs e)
        {
            ParkStatus = "2";
            AddGroupBox();
            SetStatusNum();
        }
        /// <summary>
        /// 已售
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSale_Click(object sender, EventArgs e)
        {
            ParkStatus = "3";
            AddGroupBox();
            SetStatusNum();
        }
        /// <summary>
        /// 禁用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNo_Click(object sender, EventArgs e)
        {
            ParkStatus = "4";
            AddGroupBox();
            SetStatusNum();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (EditID == "")
            {
                MessageBox.Show("请选中一个车位后再进行操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Owner details can be edited only for leased or sold spaces, and the change is
                // logged before ParkInfoEdit opens modally.
                if (GetParkStatus() == "2" || GetParkStatus() == "3")
                {
                    PropertyMS.DAL.InitForm.AddLog("车位租售", "修改车主信息");
                    ParkInfoEdit frm = new ParkInfoEdit();
                    frm.Owner = this;
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.EditID = EditID;
                    frm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("空闲中、禁用的车位，不允许修改资料！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void BtnAll_Click(object sender, EventArgs e)
        {
            // Clears only the status filter. Any text in the search box still restricts both the
            // grid and the counts.
            ParkStatus = "";
            AddGroupBox();
            SetStatusNum();
        }

        private void btnsele_Click(object sender, EventArgs e)
        {
            // Runs a search across all statuses, using the current text and area. With an empty
            // box this is the same as BtnAll.
            ParkStatus = "";
            AddGroupBox();
            SetStatusNum();

        }

        private void MISaleName_Click(object sender, EventArgs e)
        {
            if (EditID == "")
            {
                MessageBox.Show("请选中一个车位后再进行操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Management fees can be charged only for sold spaces (status 3). The dialog is
                // the same ParkEdit, opened with FormType "收费".
                if (GetParkStatus() == "3")
                {
                    PropertyMS.DAL.InitForm.AddLog("车位租售", "收车位管理费");
                    ParkEdit frm = new ParkEdit();
                    frm.Owner = this;
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.EditID = EditID;
                    frm.FormType = "收费";
                    frm.Text = "收车位管理费";
                    frm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("车位未售出，不允许收费！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void BtnWaring_Click(object sender, EventArgs e)
        {
            // Code "5" makes both queries select statuses 2 and 3 and makes AddTxt add only the
            // buttons that pass the date check.
            ParkStatus = "5";
            AddGroupBox();
            SetStatusNum();
        }
        #endregion
    }
}
