/*
 * Builds the main form's side menu and drives the workbench and report panels. AddTxt reads
 * enabled top-level rows from Sys_Basic_MenuButton, keeps only those whose value HP.ContainsValue
 * accepts, and stores each value in the button's Name. btn_MouseDown later looks that value up
 * again to find the panel to show. The workbench chains three combo boxes (floor, then unit, then
 * room), and a free-text room search also ends in GetRoomInfo and GetChargeItem. CommunityID and
 * CommunityName are read as shared form state, and every query is built by concatenating them or
 * the selected IDs into SQL text.
 */
namespace PropertyMS
{
    using PropertyMS.DAL;
    using PropertyMS.Properties;
    using Ionic.Zip;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    public partial class Main : Form
    {
        /// <summary>
        /// Creates one button per permitted top-level menu row. k counts only the buttons actually
        /// created, so rows HP rejects leave no gap: the third visible button gets k = 2 and sits
        /// at y = 29 + 2 * 43 = 115.
        /// </summary>
        public void AddTxt()
        {
            string Sql = "select MenuButton_ID,MenuButton_Name,MenuButton_Value,MenuButton_ParentID from Sys_Basic_MenuButton where MenuButton_ParentID=1 and MenuButton_Enable=1 order by MenuButton_Index asc";
            DataTable dt = SQLHelper.GetDatatable(Sql);
            int k = 0;
            // Rows arrive already sorted by MenuButton_Index, so their order here is the
            // top-to-bottom order of the menu.
            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
                
                if (HP.ContainsValue(dt.Rows[i].ItemArray[2].ToString()))
                {
                    Button btn = new Button();
                    // Name carries MenuButton_Value, which btn_MouseDown uses as its lookup key.
                    // It must stay unique per menu row.
                    btn.Name = dt.Rows[i][2].ToString();
                    // The leading spaces push the centred text right, clear of the icon that
                    // ImageAlign places at the left edge.
                    btn.Text ="       "+ dt.Rows[i][1].ToString();
                    btn.Size = new Size(175, 43);
                    btn.Location = new Point(5, 29 + k * 43);
                    panelmenu.Controls.Add(btn);
                    btn.BackColor = Color.Transparent;
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.BackgroundImage = global::PropertyMS.Properties.Resources.menubtnbg;
                    btn.TextAlign = ContentAlignment.MiddleCenter;
                    btn.ForeColor = Color.FromArgb(67, 105, 201);
                    btn.Font = new Font("微软雅黑", 10F, FontStyle.Regular);
                    btn.Padding = new Padding(0, 3, 0, 0);
                    btn.ImageAlign = ContentAlignment.MiddleLeft;
                    k++;
                    btn.MouseDown += btn_MouseDown;
                    // The icon is chosen by matching the display name exactly, except for 收费,
                    // which is trimmed first. A name not in this chain gets a button with no
                    // image.
                    if (dt.Rows[i][1].ToString() == "工作台")
                    {
                        btn.Image = global::PropertyMS.Properties.Resources.工作台Logo;
                    }
                    else if (dt.Rows[i][1].ToString() == "基础资料")
                    {
                        btn.Image = global::PropertyMS.Properties.Resources.基础资料Logo;
                    }
                    else if (dt.Rows[i][1].ToString() == "抄表管理")
                    {
                        btn.Image = global::PropertyMS.Properties.Resources.抄表管理Logo;
                    }
                    else if (dt.Rows[i][1].ToString() == "计费管理")
                    {
                        btn.Image = global::PropertyMS.Properties.Resources.计费管理Logo;
                    }
                    else if (dt.Rows[i][1].ToString() == "车位管理")
                    {
                        btn.Image = global::PropertyMS.Properties.Resources.租赁管理Logo;
                    }
                    else if (dt.Rows[i][1].ToString() == "房屋租赁")
                    {
                        btn.Image = global::PropertyMS.Properties.Resources.房屋租赁Logo;
                    }
                    else if (dt.Rows[i][1].ToString().Trim() == "收费")
                    {
                        btn.Image = global::PropertyMS.Properties.Resources.收费Logo;
                    }
                    else if (dt.Rows[i][1].ToString() == "报修管理")
                    {
                        btn.Image = global::PropertyMS.Properties.Resources.日常管理Logo;
                    }
                    else if (dt.Rows[i][1].ToString() == "微端管理")
                    {
                        btn.Image = global::PropertyMS.Properties.Resources.微端管理;
                    }
                    else if (dt.Rows[i][1].ToString() == "统计分析")
                    {
                        btn.Image = global::PropertyMS.Properties.Resources.统计查询Logo;
                    }
                    else if (dt.Rows[i][1].ToString() == "仓存管理")
                    {
                        btn.Image = global::PropertyMS.Properties.Resources.常用工具Logo;
                    }
                    else if (dt.Rows[i][1].ToString() == "系统设置")
                    {
                        btn.Image = global::PropertyMS.Properties.Resources.系统设置Logo;
                    }
                    else if (dt.Rows[i][1].ToString() == "运营管理")
                    {
                        btn.Image = global::PropertyMS.Properties.Resources.运营管理Logo;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a menu button press by showing the panel named in the database, then restyling
        /// the menu so only the pressed button looks selected.
        /// </summary>
        private void btn_MouseDown(object sender, MouseEventArgs e)
        {
            string StrMenu = ((Button)sender).Name.ToString();
            if (StrMenu != "")
            {
                // Looks up the panel control name and the display name for the pressed button's
                // MenuButton_Value.
                string Strsql = "select MenuButton_Panel,MenuButton_Name from Sys_Basic_MenuButton where MenuButton_Value='" + StrMenu + "'";
                DataTable dt = SQLHelper.GetDatatable(Strsql);
                try
                {
                    // Controls.Find with true searches the whole control tree. If no row or no
                    // control is found, indexing [0] throws, the empty catch swallows it, and
                    // setpanel is skipped. The highlight code below still runs.
                    Control ctl = this.Controls.Find(dt.Rows[0].ItemArray[0].ToString(), true)[0];
                    Panel pl = ctl as Panel;
                    setpanel(pl, dt.Rows[0].ItemArray[1].ToString());
                }
                catch { }
            }
            // The reset must come before the three lines that restyle the sender. Otherwise the
            // pressed button would be put back to the default look.
            foreach (Object o in panelmenu.Controls)
            {
                Button b = o as Button;

                if (b != null)
                {
                    b.BackgroundImage = global::PropertyMS.Properties.Resources.menubtnbg;
                    b.Font = new Font("微软雅黑", 10F, FontStyle.Regular);
                    b.ForeColor = Color.FromArgb(67, 105, 201);
                }
            }//循环menu panel里，非我点击的button全部恢复默认字体，字体颜色和背景

            ((Button)sender).Font = new Font("微软雅黑", 11F, FontStyle.Bold);//改变点击的button字体
            ((Button)sender).BackgroundImage = global::PropertyMS.Properties.Resources.menubtnbgClick;
            ((Button)sender).ForeColor = Color.White;

        }

        /// <summary>
        /// Clicking the community name label reloads the community statistics.
        /// </summary>
        private void lblComunityName2_Click(object sender, EventArgs e)
        {
        GetCommunityInfoCount();
        }

        /// <summary>
        /// Fills the workbench summary labels with room, shop and parking counts for CommunityID in
        /// one query. TA is the single community row, and each later alias is a per-community count
        /// left-joined onto it. ISNULL turns a missing group into 0, so a community with no shops
        /// shows 0, not blank. Room_Type 1 counts as 住宅 and 0 as 商铺, Sale_Type 1/0 as sold/unsold,
        /// and Empty_Room 1/0 as occupied/vacant, the same codes GetRoomInfo decodes.
        /// </summary>
        private void GetCommunityInfoCount()
        {
            //根据社区ID来获取小区的房间总数，住宅总数，住宅已售，住宅未售，住宅入住，住宅空置，
            //商铺总数，商铺已售，商铺未售，商铺入住，商铺空置，车位总数，车位已售，车位未售，车位租赁，车位空闲
            string Sql = "";
            Sql += "select TA.单据标识,TA.服务电话,ISNULL(TB.房间总数,0) as 房间总数,ISNULL(TC.住宅总数,0) as 住宅总数,ISNULL(TD.住宅已售,0) as 住宅已售,ISNULL(TE.住宅未售,0) as 住宅未售,";
            Sql += "ISNULL(TF.住宅入住,0) as 住宅入住,ISNULL(TG.住宅空置,0) as 住宅空置,ISNULL(TH.商铺总数,0) as 商铺总数,ISNULL(TI.商铺已售,0) as 商铺已售,ISNULL(TJ.商铺未售,0) as 商铺未售,";
            Sql += "ISNULL(TK.商铺入住,0) as 商铺入住,ISNULL(TL.商铺空置,0) as 商铺空置,ISNULL(TM.车位总数,0) as 车位总数,ISNULL(TN.车位已售,0) as 车位已售,ISNULL(TP.车位未售,0) as 车位未售,";
            Sql += "ISNULL(TQ.车位租赁,0) as 车位租赁,ISNULL(TR.车位空闲,0) as 车位空闲 from ";
            Sql += "(select Community_ID,Community_Tel as '服务电话',Community_Code as '单据标识' from E_Basic_Info_Community where Community_ID=" + CommunityID + ") as TA left join ";
            Sql += "(select Community_ID,Count(Room_ID) as '房间总数' from E_Basic_Info_Room group by Community_ID) as TB on TA.Community_ID=TB.Community_ID left join ";
            Sql += "(select Community_ID,Count(Room_ID) as '住宅总数' from E_Basic_Info_Room where Room_Type=1 group by Community_ID) as TC on TA.Community_ID=TC.Community_ID left join ";
            Sql += "(select Community_ID,Count(Room_ID) as '住宅已售' from E_Basic_Info_Room where Room_Type=1 and Sale_Type=1 group by Community_ID) as TD on TA.Community_ID=TD.Community_ID left join";
            Sql += "(select Community_ID,Count(Room_ID) as '住宅未售' from E_Basic_Info_Room where Room_Type=1 and Sale_Type=0 group by Community_ID) as TE on TA.Community_ID=TE.Community_ID left join";
            Sql += "(select Community_ID,Count(Room_ID) as '住宅入住' from E_Basic_Info_Room where Room_Type=1 and Empty_Room=1 group by Community_ID) as TF on TA.Community_ID=TF.Community_ID left join";
            Sql += "(select Community_ID,Count(Room_ID) as '住宅空置' from E_Basic_Info_Room where Room_Type=1 and Empty_Room=0 group by Community_ID) as TG on TA.Community_ID=TG.Community_ID left join";
            Sql += "(select Community_ID,Count(Room_ID) as '商铺总数' from E_Basic_Info_Room where Room_Type=0 group by Community_ID) as TH on TA.Community_ID=TH.Community_ID left join";
            Sql += "(select Community_ID,Count(Room_ID) as '商铺已售' from E_Basic_Info_Room where Room_Type=0 and Sale_Type=1 group by Community_ID) as TI on TA.Community_ID=TI.Community_ID left join";
            Sql += "(select Community_ID,Count(Room_ID) as '商铺未售' from E_Basic_Info_Room where Room_Type=0 and Sale_Type=0 group by Community_ID) as TJ on TA.Community_ID=TJ.Community_ID left join";
            Sql += "(select Community_ID,Count(Room_ID) as '商铺入住' from E_Basic_Info_Room where Room_Type=0 and Empty_Room=1 group by Community_ID) as TK on TA.Community_ID=TK.Community_ID left join";
            Sql += "(select Community_ID,Count(Room_ID) as '商铺空置' from E_Basic_Info_Room where Room_Type=0 and Empty_Room=0 group by Community_ID) as TL on TA.Community_ID=TL.Community_ID left join";
            Sql += "(select Community_ID,Count(Parking_Item_ID) as '车位总数' from E_Basic_Parking_Item group by Community_ID) as TM on TA.Community_ID=TM.Community_ID left join";
            // For parking, status 3 counts as sold, 2 as leased and 1 as idle. 车位未售 is everything
            // not 3, so it overlaps the leased and idle counts. Example: with 10 spaces of which 4
            // are status 3, 2 are status 2, 3 are status 1 and 1 is other, the result is sold 4,
            // unsold 6, leased 2, idle 3.
            Sql += "(select Community_ID,Count(Parking_Item_ID) as '车位已售' from E_Basic_Parking_Item where Parking_Status_ID=3 group by Community_ID) as TN on TA.Community_ID=TN.Community_ID left join";
            Sql += "(select Community_ID,Count(Parking_Item_ID) as '车位未售' from E_Basic_Parking_Item where Parking_Status_ID<>3 group by Community_ID) as TP on TA.Community_ID=TP.Community_ID left join";
            Sql += "(select Community_ID,Count(Parking_Item_ID) as '车位租赁' from E_Basic_Parking_Item where Parking_Status_ID=2 group by Community_ID) as TQ on TA.Community_ID=TQ.Community_ID left join";
            Sql += "(select Community_ID,Count(Parking_Item_ID) as '车位空闲' from E_Basic_Parking_Item where Parking_Status_ID=1 group by Community_ID) as TR on TA.Community_ID=TR.Community_ID";

            DataTable dt =SQLHelper.GetDatatable(Sql);
            // With no matching community row the labels keep their previous text, including the
            // community name.
            if (dt.Rows.Count > 0)
            {
                lblComunityName2.Text = CommunityName;
                LblHouseCount.Text = dt.Rows[0]["房间总数"].ToString();
                LblBillTag.Text =dt.Rows[0]["单据标识"].ToString();
                LblCommunityTel.Text = dt.Rows[0]["服务电话"].ToString();
                LblRoomCount.Text =dt.Rows[0]["住宅总数"].ToString();
                LblRoomSaleCount.Text =dt.Rows[0]["住宅已售"].ToString();
                LblRoomUnSaleCount.Text = dt.Rows[0]["住宅未售"].ToString();
                LblRoomInCount.Text =dt.Rows[0]["住宅入住"].ToString();
                LblRoomUnInCount.Text =dt.Rows[0]["住宅空置"].ToString();
                LblShopCount.Text =dt.Rows[0]["商铺总数"].ToString();
                LblShopSaleCount.Text =dt.Rows[0]["商铺已售"].ToString();
                LblShopUnSaleCount.Text = dt.Rows[0]["商铺未售"].ToString();
                LblShopInCount.Text =dt.Rows[0]["商铺入住"].ToString();
                LblShopUnInCount.Text =dt.Rows[0]["商铺空置"].ToString();
                LblParkCount.Text =dt.Rows[0]["车位总数"].ToString();
                LblParkSaleCount.Text =dt.Rows[0]["车位已售"].ToString();
                LblParkUnSaleCount.Text =dt.Rows[0]["车位未售"].ToString();
                LblParkFreeCount.Text =dt.Rows[0]["车位空闲"].ToString();
                LblParkLeaseCount.Text =dt.Rows[0]["车位租赁"].ToString();
            }
            else
            {
            }
        }

        /// <summary>
        /// Loads the floors of CommunityID in Floor_Ord order into cmbFloor, headed by a
        /// placeholder row whose ID is 0. Then it blanks the room detail labels.
        /// </summary>
        private void BindFloor()
        {
            DataTable dt = SQLHelper.GetDatatable("select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=" + CommunityID + " order by Floor_Ord Asc");
            DataRow dr = dt.NewRow();
            dr["Floor_ID"] = "0";
            dr["Floor_Name"] = "选择楼座";
            // The placeholder is inserted at index 0 so it is the first item and the default
            // selection.
            dt.Rows.InsertAt(dr, 0);
            cmbFloor.DataSource = dt;
            cmbFloor.DisplayMember = "Floor_Name";
            cmbFloor.ValueMember = "Floor_ID";
            ClearRoomInfo();
        }

        /// <summary>
        /// Rebuilds cmbUnit for the chosen floor and blanks the room details, because any previous
        /// room no longer belongs to the selection. Choosing the placeholder queries Floor_ID = 0.
        /// </summary>
        private void cmbFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbFloor.SelectedIndex > -1)
            {
                // The ID is read from the bound row, not from SelectedValue. That keeps it
                // independent of ValueMember, which is assigned only after DataSource.
                DataRowView drv = (DataRowView)cmbFloor.SelectedItem;
                string FloorValue = drv.Row["Floor_ID"].ToString();
                DataTable dt1 = SQLHelper.GetDatatable("select Unit_ID,Unit_Name from E_Basic_Info_Unit where Floor_ID=" + FloorValue + " order by Unit_Ord Asc");
                DataRow dr1 = dt1.NewRow();
                dr1["Unit_ID"] = "0";
                dr1["Unit_Name"] = "选择单元";
                dt1.Rows.InsertAt(dr1, 0);
                cmbUnit.DataSource = dt1;
                cmbUnit.DisplayMember = "Unit_Name";
                cmbUnit.ValueMember = "Unit_ID";
                ClearRoomInfo();
            }
        }

        /// <summary>
        /// Each report button follows the same pattern. It checks its key with HP.ContainsValue,
        /// then calls openpage with that key, a caption and a type name string. Otherwise it shows
        /// the 无权限 message and opens nothing.
        /// </summary>
        private void BtnRoomMonthFeeReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("RoomMonthFeeReport"))
            {
                openpage("RoomMonthFeeReport", "分户月度收费表", "PropertyMS.Setting.RoomMonthFeeReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        private void BtnChargeRateReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("ChargeRateReport"))
            {
                openpage("ChargeRateReport", "优惠明细表", "PropertyMS.Setting.ChargeRateReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        private void BtnArrearsDetailedReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("ArrearsDetailedReport"))
            {
                openpage("ArrearsDetailedReport", "欠费明细查询", "PropertyMS.Setting.ArrearsDetailedReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        private void BtnRoomMeteReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("RoomMeteReport"))
            {
                openpage("RoomMeteReport", "仪表用量汇总", "PropertyMS.Setting.RoomMeteReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        private void BtnBalanceReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("BalanceReport"))
            {
                openpage("BalanceReport", "余额汇总表", "PropertyMS.Setting.BalanceReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        private void BtnBalanceItemReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("BalanceItemReport"))
            {
                openpage("BalanceItemReport", "余额流水查询", "PropertyMS.Setting.BalanceItemReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        private void BtnArrearsNoticeReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("ArrearsNoticeReport"))
            {
                openpage("ArrearsNoticeReport", "欠费通知单", "PropertyMS.Setting.ArrearsNoticeReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        private void BtnOtherReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("OtherReport"))
            {
                openpage("OtherReport", "其他收支汇总", "PropertyMS.Setting.OtherReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// Clicking this label runs CheckServerDate.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            CheckServerDate();
        }

        /// <summary>
        /// Rebuilds cmbRoom with the rooms of the chosen unit, ordered by room floor and then code.
        /// Unlike the floor handler it does not clear the room details.
        /// </summary>
        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbUnit.SelectedIndex > -1)
            {
                DataRowView drv = (DataRowView)cmbUnit.SelectedItem;
                string UnitValue = drv.Row["Unit_ID"].ToString();
                // Code and owner are joined with a space and aliased back to Room_Code, so
                // DisplayMember and the placeholder row both use that one column.
                DataTable dt2 = SQLHelper.GetDatatable("select Room_ID,Room_Code+' '+Room_Owner as Room_Code from E_Basic_Info_Room where Unit_ID=" + UnitValue + " order by Room_Floor Asc,Room_Code Asc");
                DataRow dr2 = dt2.NewRow();
                dr2["Room_ID"] = "0";
                dr2["Room_Code"] = "选择房间";
                dt2.Rows.InsertAt(dr2, 0);
                cmbRoom.DataSource = dt2;
                cmbRoom.DisplayMember = "Room_Code";
                cmbRoom.ValueMember = "Room_ID";
            }
        }

        /// <summary>
        /// Index 0 is the placeholder 选择房间, and the text check also skips it. SelectedValue here is
        /// the Room_ID column.
        /// </summary>
        private void cmbRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbRoom.SelectedIndex != 0)
            {
                if (cmbRoom.Text.ToString() != "选择房间")
                {
                    GetRoomInfo(cmbRoom.SelectedValue.ToString());
                    GetChargeItem(cmbRoom.SelectedValue.ToString());
                }
            }
        }

        /// <summary>
        /// Searches rooms of CommunityID for the typed text and lists up to 10 matches in
        /// CmbSeleRoom's drop-down. Choosing one fires CmbSeleRoom_SelectedIndexChanged.
        /// </summary>
        private void BtnSele_Click(object sender, EventArgs e)
        {
            if (CmbSeleRoom.Text.Trim().ToString() != "")
            {
                // Moves the cascade back to the 选择楼座 placeholder so the floor/unit/room combos no
                // longer show an older selection.
                cmbFloor.SelectedValue = 0;
                string InputStr = CmbSeleRoom.Text;
                // Doubling single quotes keeps the literal intact inside the SQL string: O'Neil
                // becomes O''Neil.
                string SafeStr = InputStr.Replace("'", "''");
                CmbSeleRoom.Items.Clear();//删除下拉选项
                listOnit.Clear();//清空对象
               string sql = "";
                // A room matches on its code, owner or Tel, or on any family member's Family_Name
                // or Family_Tel. Each item is "code owner", which GetSelectedRoomID later splits
                // apart again.
                sql = "select top 10 Room_Code+' '+Room_Owner as Room_Code from E_Basic_Info_Room RM,E_Basic_Info_Floor FL,E_Basic_Info_Unit UN where FL.Floor_ID=UN.Floor_ID and UN.Unit_ID=RM.Unit_ID and RM.Community_ID=" + CommunityID + " and (Room_Code like '%" + SafeStr + "%' or Room_Owner like '%" + SafeStr + "%' or Tel like '%" + SafeStr + "%' or RM.Room_ID in (select Room_ID from E_Basic_Info_Family where Community_ID=" + CommunityID + " and (Family_Name like '%" + SafeStr + "%' or Family_Tel like '%" + SafeStr + "%'))) order by FL.Floor_Ord Asc,UN.Unit_Ord Asc,Room_Floor Asc,Room_Code Asc";
                DataTable dt = SQLHelper.GetDatatable(sql);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        listOnit.Add(dt.Rows[i]["Room_Code"].ToString());//把查询出的数据添加到集合中
                    }
                }
                CmbSeleRoom.Items.AddRange(listOnit.ToArray());//添加到下拉框的Item
                CmbSeleRoom.DroppedDown = true;
                // The typed text is captured before Items.Clear and written back here. The user
                // keeps their input while the new list is shown, and the caret is then moved to
                // its end.
                CmbSeleRoom.Text = InputStr;
                CmbSeleRoom.SelectionStart = this.CmbSeleRoom.Text.Length;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Resolves the chosen "code owner" text to a Room_ID and shows that room. It does nothing
        /// when no ID is found.
        /// </summary>
        private void CmbSeleRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbSeleRoom.SelectedIndex > -1)
            {
                if (CmbSeleRoom.Text.Trim().ToString() != "")
                {
                    string RoomID = GetSelectedRoomID(CmbSeleRoom.Text.Trim().ToString());
                    if (RoomID != "")
                    {
                        GetRoomInfo(RoomID);
                        GetChargeItem(RoomID);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the Room_ID whose Room_Code equals the text before the first space, within
        /// CommunityID. It returns an empty string when there is no match. Example: "A101 owner" is
        /// looked up as "A101". This relies on room codes containing no space.
        /// </summary>
        private string GetSelectedRoomID(string CmbText)
        {
            string[] CmbTextArray = CmbText.Split(' ');
            CmbText = CmbTextArray[0];//截取空格前面的房间编号
            string Sql = "select Room_ID from E_Basic_Info_Room where Room_Code='" + CmbText.Replace("'", "''") + "' and Community_ID=" + CommunityID + "";
            DataTable dt = SQLHelper.GetDatatable(Sql);
            if (dt.Rows.Count > 0)
            {
                // If several rooms in the community share the code, the first row returned is
                // used.
                return dt.Rows[0]["Room_ID"].ToString();
            }
            else
                return "";
        }

        /// <summary>
        /// Fills the room detail labels for one Room_ID. CASE turns the stored codes into text, and
        /// a code outside the listed cases gives NULL, shown as an empty label. CONVERT style 111
        /// formats dates as yyyy/mm/dd.
        /// </summary>
        private void GetRoomInfo(string RoomID)
        {
            string Sql = "select Room_Code,Room_Floor as '楼层',Building_Area as '建筑面积',Living_Area as '套内面积',case Room_Type when 1 then '住宅' when '0' then '商铺' end as '住宅商铺',case Sale_Type when 1 then '已售' when 0 then '未售' end as '已售未售',case Empty_Room when 1 then '入住' when 0 then '空置' end as '入住空置',CONVERT(varchar(100), Check_IN_Date, 111) as '入住日期',Room_Owner as '业主',case Sex when 1 then '男' when 0 then '女' end as '性别',Tel as '电话',CONVERT(varchar(100), Charging_Date, 111) as '计费日期' from E_Basic_Info_Room where Room_ID=" + RoomID;
            DataTable dt = SQLHelper.GetDatatable(Sql);
            if (dt.Rows.Count > 0)
            {
                LblRoomCode.Text = dt.Rows[0]["Room_Code"].ToString();
                LblRoomFloor.Text = dt.Rows[0]["楼层"].ToString();
                LblRoomBuildArea.Text = dt.Rows[0]["建筑面积"].ToString();
                LblRoomLiveArea.Text = dt.Rows[0]["套内面积"].ToString();
                LblRoomType.Text = dt.Rows[0]["住宅商铺"].ToString();
                LblRoomSale.Text = dt.Rows[0]["已售未售"].ToString();
                LblRoomEmpty.Text = dt.Rows[0]["入住空置"].ToString();
                LblInDate.Text = dt.Rows[0]["入住日期"].ToString();
                LblOwnerName.Text = dt.Rows[0]["业主"].ToString();
                LblSex.Text = dt.Rows[0]["性别"].ToString();
                LblTel.Text = dt.Rows[0]["电话"].ToString();
                LblChargeDate.Text = dt.Rows[0]["计费日期"].ToString();
            }
            else
            {
                // An unknown Room_ID leaves the previous labels untouched and only shows this
                // message.
                MessageBox.Show("查询失败：没有查询到该房间的信息！");
            }

        }

        /// <summary>
        /// Shows the charging items assigned to the room and its count of E_Fee_Lease_Parking rows
        /// with Parking_LeaseType_ID = 1. TA has one row per assigned item, and the left join
        /// copies the same count onto every row, so row 0 is enough for it.
        /// </summary>
        private void GetChargeItem(string RoomID)
        {
            string Sql = "select TA.Room_ID,TA.费用项目,ISNULL(TB.购买车位,0) as 购买车位 from " +
                              "(select DC.Room_ID,CI.Charging_Item_Name as '费用项目' from E_Basic_Distribut_Charging DC,E_Basic_Charging_Item CI where DC.Charging_Item_ID=CI.Charging_Item_ID and Room_ID=" + RoomID + ") as TA left Join " +
                              "(select Room_ID,Count(Lease_ID) as '购买车位' from E_Fee_Lease_Parking where Parking_LeaseType_ID=1 group by Room_ID) as TB on TA.Room_ID=TB.Room_ID";
            DataTable dt = SQLHelper.GetDatatable(Sql);
            if (dt.Rows.Count > 0)
            {
                string ChargeItem = "";
                for(int i=0 ;i<dt.Rows.Count;i++)
                {
                    // Each name is followed by a semicolon, so items X and Y give "X;Y;".
                    ChargeItem = ChargeItem + dt.Rows[i]["费用项目"].ToString() + ";";
                }
                LblChargeItem.Text = ChargeItem;
                LblOwnerParkBuyCount.Text = dt.Rows[0]["购买车位"].ToString();
                }
                else
                {
                // With no charging items TA is empty, so the parking count also shows "-", even
                // when such parking rows exist.
                LblChargeItem.Text = "-";
                LblOwnerParkBuyCount.Text = "-";
                }
            }
            /// <summary>
            /// Resets every room detail label, including the charge item and parking labels that
            /// GetChargeItem fills, to the "-" placeholder.
            /// </summary>
            private void ClearRoomInfo()
            {
            LblRoomCode.Text = "-";
            LblRoomFloor.Text = "-";
            LblRoomBuildArea.Text = "-";
            LblRoomLiveArea.Text = "-";
            LblRoomType.Text = "-";
            LblRoomSale.Text = "-";
            LblRoomEmpty.Text = "-";
            LblInDate.Text = "-";
            LblOwnerName.Text = "-";
            LblSex.Text = "-";
            LblTel.Text = "-";
            LblOwnerParkBuyCount.Text = "-";
            LblChargeDate.Text = "-";
            LblChargeItem.Text = "-";
        }

        /// <summary>
        /// Keeps the extension panel 900 px from the left, with a 20 px right margin: width =
        /// parent - 920, so a 1400 px panel gives 480. The height leaves 60 px.
        /// </summary>
        private void PanelReport_SizeChanged(object sender, EventArgs e)
        {
            PanelReportExtend.Location = new Point(900, 20);
            PanelReportExtend.Width = PanelReport.Width - 920;
            PanelReportExtend.Height = PanelReport.Height - 60;
        }

        /// <summary>
        /// Same layout rule as PanelReport_SizeChanged, applied to the settings panel.
        /// </summary>
        private void PanelSetting_SizeChanged(object sender, EventArgs e)
        {
            PanelSettingExtend.Location = new Point(900, 20);
            PanelSettingExtend.Width = PanelSetting.Width - 920;
            PanelSettingExtend.Height = PanelSetting.Height - 60;
        }

        /// <summary>
        /// Same layout rule, here sizing PanelStockExtend inside PanelTools.
        /// </summary>
        private void PanelTools_SizeChanged(object sender, EventArgs e)
        {
            PanelStockExtend.Location = new Point(900, 20);
            PanelStockExtend.Width = PanelTools.Width - 920;
            PanelStockExtend.Height = PanelTools.Height - 60;
        }

        /// <summary>
        /// The right panel starts at x 820 and fills the width less 840. The bottom panel has a
        /// fixed width of 792, starts at y 544 and fills the height less 587. An 800 px workbench
        /// gives a right panel 750 px high and a bottom panel 213 px high.
        /// </summary>
        private void PanelWorkbench_SizeChanged(object sender, EventArgs e)
        {
            PanelHomeExtendRight.Text = "";
            PanelHomeExtendRight.Location = new Point(820, 7);
            PanelHomeExtendRight.Width = PanelWorkbench.Width - 840;
            PanelHomeExtendRight.Height = PanelWorkbench.Height-50;

            PanelHomeExtendBottom.Text = "";
            PanelHomeExtendBottom.Location = new Point(8, 544);
            PanelHomeExtendBottom.Width =792;
            PanelHomeExtendBottom.Height =PanelWorkbench.Height-587;
        }

        /// <summary>
        /// Points the two embedded browsers at their fixed pages.
        /// </summary>
        private void LoadUrl()
        {
            WebBrowserRight.Navigate("http://portal-right.example");
            WebBrowserBottom.Navigate("http://portal-bottom.example");
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose (disposing true). The
        /// base Form disposal always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
