/*
 * Shows a read-only profile of one room, chosen by search. Text typed in TxtSele runs GetRoomList
 * on Enter, which fills the hidden LbRoom drop-down. Picking an entry stores its Room_ID in
 * RoomID, writes the room's title into lblRoom and loads the basic-info tab. Every later tab
 * switch reloads that tab's grid or labels from the database, keyed by RoomID. Double-clicking a
 * fee, parking or repair row opens the matching detail form modally, passing the row's hidden ID.
 * The ID of the last clicked row is kept in a field.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class RoomPicManagent : Form
    {
        /// <summary>
        /// Id of the room shown now, taken from LbRoom's ValueMember. An empty string means no room
        /// is picked yet, and tabControl1_SelectedIndexChanged checks for exactly that. Every query
        /// builds its WHERE clause from this value.
        /// </summary>
        string RoomID = "";
        /// <summary>
        /// Charge_Record_ID of the last clicked or double-clicked fee row, taken from the hidden
        /// first grid column. It is passed to Bill as EditID.
        /// </summary>
        string ChargeRecordID = "";
        /// <summary>
        /// Lease_ID of the last clicked parking row, passed to ParkEdit as EditID on double-click.
        /// </summary>
        string ParkLeaseID = "";
        /// <summary>
        /// Usual_Repair_ID of the last clicked repair row, passed to RepairRecordManageAddEdit as
        /// EditID on double-click.
        /// </summary>
        string RepairID = "";
        public RoomPicManagent()
        {
            InitializeComponent();
        }
        public void Refresh_Method()
        {

        }
        /// <summary>
        /// 页面加载
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            // Writes an audit entry with the module name "房间画像" and the action "查看" each time the
            // form loads.
            DAL.InitForm.AddLog("房间画像", "查看");
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            // The close action is logged first, because after Close the form is going away.
            DAL.InitForm.AddLog("房间画像", "关闭");
            this.Close();
        }

        /// <summary>
        /// Runs on every repaint, not only the first one. So whenever the form is redrawn, the
        /// search text is selected and focus goes back to TxtSele, ready for a new search.
        /// </summary>
        private void RoomPicManagent_Paint(object sender, PaintEventArgs e)
        {
            TxtSele.SelectAll();
            TxtSele.Focus();
        }

        /// <summary>
        /// KeyPress fires before the pressed key changes the text, so this check sees the text as
        /// it was before the keystroke. TxtSele_KeyUp repeats the check after the change.
        /// </summary>
        private void TxtSele_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (TxtSele.Text.Trim() == "")
            {
                LbRoom.Visible = false;
            }
        }

        /// <summary>
        /// Only Enter starts a search, so typing alone never queries the database. A box that is
        /// blank or only whitespace hides the list rather than searching.
        /// </summary>
        private void TxtSele_KeyUp(object sender, KeyEventArgs e)
        {
            if (TxtSele.Text.Trim() == "")
            {
                LbRoom.Visible = false;   //注释时就不会自动关闭listbox了
            }
            if (e.KeyCode == Keys.Return)//输入回车键
            {
                if (TxtSele.Text.Trim() == "")
                {
                    LbRoom.Visible = false;   //注释时就不会自动关闭listbox了
                }
                else
                {
                    // The trimmed text is the search term; surrounding spaces never reach the LIKE
                    // patterns.
                    GetRoomList(TxtSele.Text.Trim().ToString());
                }
            }
        }

        /// <summary>
        /// Looks up at most 50 rooms in the current community (Main.CommunityID) whose room code,
        /// owner or phone contains the term. It shows them in LbRoom as "building unit code owner",
        /// sorted by building order, then unit order, floor and room code. If nothing matches, it
        /// hides the list, clears the search box and tells the user no owner matched.
        /// </summary>
        private void GetRoomList(string SeleInfo)
        {
            string strSql = "";
            // Doubles every single quote so that typed text stays inside the quoted LIKE literal.
            // For example, the input a'b becomes a''b and is matched as the literal text a'b.
            string safeInfo = SeleInfo.Replace("'", "''");
            // Room_Name is the display text and Room_ID the value. The other columns are kept only
            // so the outer ORDER BY can use them.
            strSql += "select top 50 Room_ID,Floor_Name+' '+Unit_Name+' '+Room_Code+' '+Room_Owner as Room_Name,Room_Code,Floor_Ord,Unit_Ord,Room_Floor";
            strSql += " from(";
            strSql += "select Room_ID, Floor_ID, Unit_ID, Room_Code, Room_Owner, Room_Floor";
            strSql += " from E_Basic_Info_Room";
            strSql += " where Community_ID = " + Main.CommunityID + "";
            strSql += " and (Room_Code like '%" + safeInfo + "%' or Room_Owner like '%" + safeInfo + "%' or Tel like '%" + safeInfo + "%')";
            // Both joins are left joins, so a room whose unit or building row is missing still
            // appears; the missing name parts come back NULL.
            strSql += ") as TA left join (";
            strSql += "select * from E_Basic_Info_Unit";
            strSql += ") as TB on TA.Unit_ID = TB.Unit_ID left join(";
            strSql += "select * from E_Basic_Info_Floor";
            strSql += ") as TC on TB.Floor_ID = TC.Floor_ID";
            strSql += " order by Floor_Ord Asc, Unit_Ord Asc, Room_Floor Asc, Room_Code";

            // The whole table is bound to the list, so LbRoom.SelectedValue later returns that
            // row's Room_ID.
            DataTable RoomTable = SQLHelper.GetDatatable(strSql);
            if (RoomTable.Rows.Count > 0)
            {
                this.LbRoom.DataSource = RoomTable; //绑定数据源
                this.LbRoom.DisplayMember = "Room_Name";    //显示集合中的哪个值
                this.LbRoom.ValueMember = "Room_ID";
                LbRoom.Visible = true;  //设置lsitbox显示
                // The designer gives the list a height of 23, which shows only one row. It is made
                // 200 tall here so that several matches show below the search box.
                this.LbRoom.Height = 200;
                // Focus moves into the list so the arrow keys move the selection and Enter reaches
                // LbRoom_KeyUp.
                this.LbRoom.Focus();//设置光标
            }
            else
            {
                LbRoom.Visible = false;   //设置lsitbox不显示
                TxtSele.Text = "";    //文本框清空
                MessageBox.Show("没有符合条件的业主", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);  //模态对话框
            }
        }

        /// <summary>
        /// Clicking an entry picks that room. RoomID must be set before ReloadRoomFeeInfo and
        /// GetRoomBasicData, since both build their SQL from it.
        /// </summary>
        private void LbRoom_Click(object sender, EventArgs e)
        {
            RoomID = LbRoom.SelectedValue.ToString();
            ReloadRoomFeeInfo();
            LbRoom.Visible = false;
            TxtSele.Focus();
            // Jumps back to the first tab. If another tab was open, the SelectedIndexChanged
            // handler also loads the basic info then. If the first tab was already open, the event
            // does not fire, so the explicit call below is what refreshes the labels.
            tabControl1.SelectedIndex = 0;
            GetRoomBasicData();
        }

        /// <summary>
        /// The keyboard path of LbRoom_Click, run on Enter and only when an entry is highlighted.
        /// It makes the same calls in the same order.
        /// </summary>
        private void LbRoom_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)//输入回车键
            {
                if (LbRoom.SelectedItem != null)//如果有选中
                {
                    RoomID = LbRoom.SelectedValue.ToString();
                    ReloadRoomFeeInfo();
                    LbRoom.Visible = false;
                    TxtSele.Focus();
                    tabControl1.SelectedIndex = 0;
                    GetRoomBasicData();
                }
            }
        }

        /// <summary>
        /// Builds the room header "building  unit  room code", with two spaces between parts, from
        /// the room, unit and building tables. If the room id matches no row, lblRoom keeps its old
        /// text.
        /// </summary>
        private void ReloadRoomFeeInfo()
        {
            string strSql = "";
            strSql += "select Floor_Name,Unit_Name,Room_Code";
            strSql += " from(";
            strSql += "select Room_Code, Unit_ID from E_Basic_Info_Room where Room_ID = " + RoomID + "";
            strSql += ") as TA left join (";
            strSql += "select Unit_ID, Unit_Name, Floor_ID from E_Basic_Info_Unit";
            strSql += ") as TB on TA.Unit_ID = TB.Unit_ID left join(";
            strSql += "select Floor_ID, Floor_Name from E_Basic_Info_Floor";
            strSql += ") as TC on TB.Floor_ID = TC.Floor_ID";
            DataTable table = SQLHelper.GetDatatable(strSql);
            if (table.Rows.Count > 0)
            {
                string FloorName = table.Rows[0]["Floor_Name"].ToString();
                string UnitName = table.Rows[0]["Unit_Name"].ToString();
                string RoomCode = table.Rows[0]["Room_Code"].ToString();

                lblRoom.Text = FloorName + "  " + UnitName + "  " + RoomCode;
            }
        }

        /// <summary>
        /// Loads data lazily: only the tab just opened is queried, and it is queried again every
        /// time it is opened, so it always shows current data. The tab is chosen by its Text, so
        /// renaming a tab page's caption stops its data from loading.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (RoomID != "")
            {
                if (tabControl1.SelectedTab.Text == "房间信息")
                {
                    GetRoomBasicData();
                }
                else if (tabControl1.SelectedTab.Text == "家庭成员")
                {
                    GetFamilyUser();
                }
                else if (tabControl1.SelectedTab.Text == "租户信息")
                {
                    GetRenter();
                }
                else if (tabControl1.SelectedTab.Text == "过户记录")
                {
                    GetInOut();
                }
                else if (tabControl1.SelectedTab.Text == "计费项目")
                {
                    GetChargeItem();
                }
                else if (tabControl1.SelectedTab.Text == "交费记录")
                {
                    GetFeeRecord();
                }
                else if (tabControl1.SelectedTab.Text == "车位记录")
                {
                    GetParkRecord();
                }
                else if (tabControl1.SelectedTab.Text == "抄表记录")
                {
                    GetMeterRecord();
                }
                else if (tabControl1.SelectedTab.Text == "报修记录")
                {
                    GetRepairRecord();
                }
            }
            else
            {
                // With no room picked, the tab still changes but shows nothing new; only this
                // message appears.
                MessageBox.Show("请先选择房间!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information); //模态对话框
            }
        }

        //获取房间信息
        private void GetRoomBasicData()
        {
            // Reads one room with its unit and building names. The CASE expressions turn flags
            // into text: 1 becomes the first word, and any other value, NULL included, becomes the
            // second. For example, Room_Type 2 shows 商铺 and Empty_Room 0 shows 空置.
            string strSql = "";
            // The Convert calls fix the areas to two decimals, so an area of 89.5 shows as 89.50.
            strSql += "select Floor_Name,Unit_Name,Room_Code,Room_Floor,Convert(decimal(18,2),Building_Area) Building_Area,Convert(decimal(18,2),Living_Area) Living_Area";
            strSql += ",Room_Type,Empty_Room,Sale_Type,LeaseTag_ID,Check_IN_Date,Charging_Date,Room_Mark";
            strSql += " from(";
            strSql += "select Unit_ID, Room_Code, Room_Floor, Building_Area, Living_Area";
            strSql += ",case Room_Type when 1 then '住宅' else '商铺' end as Room_Type";
            strSql += ",case Sale_Type when 1 then '计费' else '不计费' end as Sale_Type";
            strSql += ",case Empty_Room when 1 then '入住' else '空置' end as Empty_Room";
            strSql += ",case LeaseTag_ID when 1 then '可租赁' else '不可租赁' end as LeaseTag_ID";
            strSql += ", Room_Mark, Check_IN_Date, Charging_Date";
            strSql += " from E_Basic_Info_Room where Room_ID = " + RoomID + "";
            strSql += ") as TA left join (";
            strSql += "select Unit_ID, Unit_Name, Floor_ID from E_Basic_Info_Unit";
            strSql += ") as TB on TA.Unit_ID = TB.Unit_ID left join(";
            strSql += "select Floor_ID, Floor_Name from E_Basic_Info_Floor";
            strSql += ") as TC on TB.Floor_ID = TC.Floor_ID";
            DataTable table = SQLHelper.GetDatatable(strSql);
            // When no row comes back, every label keeps the values of the room shown before.
            if (table.Rows.Count > 0)
            {
                this.LblFloorName.Text = table.Rows[0]["Floor_Name"].ToString();
                this.LblUnitName.Text = table.Rows[0]["Unit_Name"].ToString();
                this.LblRoomCode.Text = table.Rows[0]["Room_Code"].ToString();
                this.LblRoomFloor.Text = table.Rows[0]["Room_Floor"].ToString();
                this.LblBuildingArea.Text = table.Rows[0]["Building_Area"].ToString();
                this.LblLivingArea.Text = table.Rows[0]["Living_Area"].ToString();
                this.LblRoomType.Text = table.Rows[0]["Room_Type"].ToString();
                this.LblEmptyType.Text = table.Rows[0]["Empty_Room"].ToString();
                this.LblChargeType.Text = table.Rows[0]["Sale_Type"].ToString();
                this.LblLeaseType.Text = table.Rows[0]["LeaseTag_ID"].ToString();
                this.LblLivingDate.Text = table.Rows[0]["Check_IN_Date"].ToString();
                this.LblChargeDate.Text = table.Rows[0]["Charging_Date"].ToString();
                this.LblMark.Text = table.Rows[0]["Room_Mark"].ToString();
            }
        }

        //获取家庭成员
        private void GetFamilyUser()
        {
            // The first SELECT turns the room's owner into a family row, with the fixed
            // relationship text 户主. The second adds the family members listed for the room. UNION
            // ALL needs both SELECTs to have the same six columns in the same order.
            string strSql = "";
            // The Sex CASE has no ELSE, so a value other than 0 or 1 leaves the 性别 cell empty.
            strSql += "select Room_Owner '姓名',case Sex when 0 then '女' when 1 then '男' end as '性别'";
            strSql += ",Tel '电话',ID_Card '身份证号','户主' '与户主关系',Room_Mark '备注'";
            strSql += " from E_Basic_Info_Room";
            strSql += " where Room_ID = " + RoomID + "";
            strSql += " union all";
            strSql += " select Family_Name '姓名',case Family_Sex when 0 then '女' when 1 then '男' end as '性别'";
            strSql += ",Family_Tel '电话',Family_Card '身份证号',Family_Rel '与户主关系',Family_Mark '备注'";
            strSql += " from E_Basic_Info_Family";
            strSql += " where Room_ID = " + RoomID + "";

            DataTable table = SQLHelper.GetDatatable(strSql);
            dtgvFamily.DataSource = table;
            // The column aliases become the grid headers. GvStyle.SetGridViewType is applied again
            // after each rebind.
            dtgvFamily.AllowUserToAddRows = false;
            GvStyle.SetGridViewType(dtgvFamily);
        }

        //租户信息
        private void GetRenter()
        {
            // Lists every rental record of the room, highest Usual_Rent_ID first. Rent_Status 1
            // shows as 租赁中; any other value shows as 退租.
            string strSql = "";
            strSql += "select Rent_Name as '姓名',case Rent_Sex when 1 then '男' when 0 then '女' end as '性别',";
            strSql += "Rent_Tel as '电话',Rent_ID_Card '身份证号',Rent_Start_Date as '始租日期',Rent_End_Date as '止租日期',";
            strSql += "Contract_No '合同编号',Sign_Date '签约日期',case Rent_Status when 1 then '租赁中' else '退租' end as '租赁状态',";
            strSql += "Rent_Mark '备注',Rent_User as '操作员',Rent_Date as '操作日期'";
            strSql += " from U_Basic_Rent_Record";
            strSql += " where Room_ID = " + RoomID + "";
            strSql += " order by Usual_Rent_ID Desc";

            DataTable table = SQLHelper.GetDatatable(strSql);
            dtgvRenter.DataSource = table;
            dtgvRenter.AllowUserToAddRows = false;
            GvStyle.SetGridViewType(dtgvRenter);
        }

        //过户记录
        private void GetInOut()
        {
            // Lists the move-in and move-out records of the room, highest Move_InOut_ID first.
            // Move_Type is shown as stored.
            string strSql = "";
            strSql += "select Move_Type as '类型',Move_Name as '姓名',case Move_Sex when 1 then '男' when 0 then '女' end as '性别'";
            strSql += ",Move_Tel as '联系电话',Move_ID_Card as '身份证号',Move_InOut_Date as '迁入/迁出日期'";
            strSql += ",Move_Mark as '备注',Move_User as '操作人',Move_Date as '操作日期'";
            strSql += " from E_Basic_Move_Record";
            strSql += " where Room_ID = " + RoomID + "";
            strSql += " order by Move_InOut_ID Desc";

            DataTable table = SQLHelper.GetDatatable(strSql);
            dtgvInOut.DataSource = table;
            dtgvInOut.AllowUserToAddRows = false;
            GvStyle.SetGridViewType(dtgvInOut);
        }

        //计费项目
        private void GetChargeItem()
        {
            // Lists the charge items assigned to this room through E_Basic_Distribut_Charging.
            // Items whose type id is 0 and items whose Charging_Item_ID_Contact is not 0 are left
            // out. Status 2 shows as 停用; anything else shows as 启用.
            string strSql = "";
            strSql += "select I.Charging_Item_Name as '计费项目名称',T.Charging_Type_Name as '费用类型',I.Charging_Item_Price as '单价'";
            strSql += ",I.Charging_Item_Formula as '计算公式',case Charging_Item_Status when 2 then '停用' else '启用' end as '状态'";
            strSql += ",Charging_Item_Mark as '备注',I.Charging_Item_User as '操作员',I.Charging_Item_Date as '操作日期'";
            // This is an inner join, so an item whose type row is missing does not appear.
            strSql += " from E_Basic_Charging_Item I,E_Basic_Charging_Type T";
            strSql += " where I.Charging_Type_ID = T.Charging_Type_ID and T.Charging_Type_ID <> 0 and Charging_Item_ID_Contact = 0";
            strSql += " and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Distribut_Charging where Room_ID = " + RoomID + ")";
            strSql += " order by I.Charging_Item_ID Desc";

            DataTable table = SQLHelper.GetDatatable(strSql);
            dtgvChargeItem.DataSource = table;
            dtgvChargeItem.AllowUserToAddRows = false;
            GvStyle.SetGridViewType(dtgvChargeItem);
        }

        //交费记录
        private void GetFeeRecord()
        {
            // Lists the room's fee receipts, newest operation date first. Each receipt can have up
            // to two payment methods, and each method is looked up separately: TB for the first,
            // TC for the second.
            string strSql = "";
            // The item text is cut to its first 20 characters so that long combined item names
            // stay readable in the grid.
            strSql += "select Charge_Record_ID,单据编号,left(收费项目,20) 收费项目,结算金额";
            // Builds the payment-method text. If the first name is missing, only the second is
            // shown; if the second is missing, only the first; if both exist, they are joined with
            // +, as in "A+B". ISNULL with '0' also treats a stored name of '0' as missing.
            strSql += ",case when ISNULL(TB.ReceiveMoney_Name, '0')= '0' then TC.ReceiveMoney_Name when ISNULL(TC.ReceiveMoney_Name, '0') = '0' then TB.ReceiveMoney_Name else TB.ReceiveMoney_Name + '+' + TC.ReceiveMoney_Name end '收款方式'";
            strSql += ",收款金额,余额抵扣,收款结余,状态,作废时间,打印次数,备注,操作员,操作日期";
            strSql += " from(";
            // 收款金额 is the sum of the two payment amounts, and it is the figure the total below
            // adds up.
            strSql += "select Charge_Record_ID, R.Charge_Record_No as '单据编号', R.Charging_Item_Name as '收费项目', R.Amount_Money as '结算金额', Charge_Record1_Money + Charge_Record2_Money as '收款金额'";
            strSql += ", R.Charge_Record_Balance as '余额抵扣', R.Charge_Record_OutMoney as '收款结余',case R.Charge_Record_Status when 0 then '正常' else '已作废' end as '状态'";
            strSql += ", Charge_Record_VoidDate '作废时间', R.Print_Record as '打印次数', R.Charge_Record_Mark as '备注', R.Charge_Record_User as '操作员', R.Charge_Record_Date as '操作日期'";
            strSql += ", ReceiveMoney1_ID, ReceiveMoney2_ID";
            strSql += " from E_Fee_Charge_Record R";
            strSql += " where Room_ID = " + RoomID + "";
            strSql += ") as TA left join (";
            strSql += "select ReceiveMoney_ID, ReceiveMoney_Name from E_Basic_ReceiveMoney";
            strSql += ") as TB on TA.ReceiveMoney1_ID = TB.ReceiveMoney_ID left join(";
            strSql += "select ReceiveMoney_ID, ReceiveMoney_Name from E_Basic_ReceiveMoney";
            strSql += ") as TC on TA.ReceiveMoney2_ID = TC.ReceiveMoney_ID";
            strSql += " order by 操作日期 Desc";

            DataTable table = SQLHelper.GetDatatable(strSql);
            dtgvFeeRecord.DataSource = table;
            dtgvFeeRecord.AllowUserToAddRows = false;
            // Charge_Record_ID is hidden but stays the first column, so the click handlers can
            // read it from Cells[0].
            dtgvFeeRecord.Columns["Charge_Record_ID"].Visible = false;
            GvStyle.SetGridViewType(dtgvFeeRecord);
            // Only rows whose status text is 正常 (Charge_Record_Status 0) count toward the total.
            // For example, amounts of 100 normal, 50 voided and 30.5 normal give 130.5.
            if (table.Rows.Count > 0)
            {
                decimal RecordMoney = 0;
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    if (table.Rows[i]["状态"].ToString() == "正常")
                    {
                        decimal num = 0;
                        num = Convert.ToDecimal(table.Rows[i]["收款金额"].ToString());
                        RecordMoney += num;
                    }
                }
                LblFeeCount.Text = "合计：" + RecordMoney + " 元（只统计未作废的单据）";
            }
            else
            {
                // An empty result shows a plain zero total, without the note about voided
                // receipts.
                LblFeeCount.Text = "合计：0 元";
            }
        }

        //行表头加自动行号
        private void dtgvFeeRecord_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                System.Drawing.SolidBrush v_SolidBrush = new System.Drawing.SolidBrush(this.dtgvFeeRecord.RowHeadersDefaultCellStyle.ForeColor);
                int v_LineNo = 0;
                // RowIndex is zero-based, so the first row is labelled 1.
                v_LineNo = e.RowIndex + 1;
                string v_Line = v_LineNo.ToString();
                // Uses the row's inherited font, or the grid's own font when that is null. The
                // text is drawn at the row's top-left corner, which is inside the row header.
                e.Graphics.DrawString(v_Line, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X, e.RowBounds.Location.Y);
            }
            catch (Exception Msg)
            {
                // A drawing error shows a message box instead of escaping the paint handler.
                MessageBox.Show("添加行号时发生错误，错误信息：" + Msg.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Remembers the ID of the first selected row. The grid selects full rows and is read-only,
        /// so a click always selects a whole receipt.
        /// </summary>
        private void dtgvFeeRecord_Click(object sender, EventArgs e)
        {
            if (this.dtgvFeeRecord.SelectedRows != null && this.dtgvFeeRecord.SelectedRows.Count > 0)
            {
                ChargeRecordID = this.dtgvFeeRecord.SelectedRows[0].Cells[0].Value.ToString();
            }
        }

        //打开对应的收费单据
        private void dtgvFeeRecord_DoubleClick(object sender, EventArgs e)
        {
            if (this.dtgvFeeRecord.SelectedRows != null && this.dtgvFeeRecord.SelectedRows.Count > 0)
            {
                // Cells[1] is the receipt number (单据编号). Receipts numbered 0 are treated as
                // initially imported and cannot be opened.
                if (this.dtgvFeeRecord.SelectedRows[0].Cells[1].Value.ToString() != "0")
                {
                    ChargeRecordID = this.dtgvFeeRecord.SelectedRows[0].Cells[0].Value.ToString();
                    // Bill opens in "Bill" view mode for this receipt. ShowDialog blocks until it
                    // closes, and the grid is not reloaded afterwards.
                    Form frm = new Bill();
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    ((Bill)frm).SeeType = "Bill";
                    ((Bill)frm).EditID = ChargeRecordID;    //跳到Bill表单中去
                    frm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("初始导入的单据无法查看!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        //车位记录
        private void GetParkRecord()
        {
            // Lists every parking lease of the room, highest Lease_ID first. Because these are
            // inner joins, a lease whose space, area or lease type row is missing does not appear.
            string strSql = "";
            strSql += "select Lease_ID,A.Parking_Area_Name as '车位区域',P.Parking_Item_Code as '车位',L.Lease_Tel as '电话',L.Lease_CarCode as '车牌号'";
            strSql += ",l.Lease_Sdate as '开始日期',l.Lease_Edate as '截止日期',Convert(decimal(18,2),L.Lease_Price) as '单价',L.Lease_Money as '金额'";
            strSql += ",T.Parking_LeaseType_Name as '类型',L.Lease_User as '操作员',L.Lease_Date as '操作日期'";
            strSql += " from E_Fee_Lease_Parking L,E_Basic_Parking_Item P, E_Basic_Parking_Area A,Sys_Parking_LeaseType T";
            strSql += " where L.Parking_Item_ID = P.Parking_Item_ID and P.Parking_Area_ID = A.Parking_Area_ID and L.Parking_LeaseType_ID = T.Parking_LeaseType_ID";
            strSql += " and L.Room_ID = " + RoomID + "";
            strSql += " order by Lease_ID Desc";

            DataTable table = SQLHelper.GetDatatable(strSql);
            dtgvParkRecord.DataSource = table;
            dtgvParkRecord.AllowUserToAddRows = false;
            // Lease_ID is hidden as column 0 but stays readable for the click and double-click
            // handlers.
            dtgvParkRecord.Columns[0].Visible = false;
            GvStyle.SetGridViewType(dtgvParkRecord);
            // Refreshes the spaces-in-use label each time the lease grid is reloaded.
            GetParkInfo();
        }

        private void dtgvParkRecord_Click(object sender, EventArgs e)
        {
            if (this.dtgvParkRecord.SelectedRows != null && this.dtgvParkRecord.SelectedRows.Count > 0)
            {
                ParkLeaseID = this.dtgvParkRecord.SelectedRows[0].Cells[0].Value.ToString();
            }
        }

        /// <summary>
        /// Opens ParkEdit in "查看记录" view mode for the double-clicked lease, owned by this form so
        /// it stays on top of it.
        /// </summary>
        private void dtgvParkRecord_DoubleClick(object sender, EventArgs e)
        {
            if (this.dtgvParkRecord.SelectedRows != null && this.dtgvParkRecord.SelectedRows.Count > 0)
            {
                ParkLeaseID = this.dtgvParkRecord.SelectedRows[0].Cells[0].Value.ToString();
                Form frm = new ParkEdit();
                frm.Owner = this;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Text = "查看记录";
                ((ParkEdit)frm).FormType = "查看记录";
                ((ParkEdit)frm).EditID = ParkLeaseID;
                frm.ShowDialog();
            }
        }

        //在用车位
        private void GetParkInfo()
        {
            string strSql = "";
            strSql += "select Parking_Item_ID, Parking_Area_ID, Parking_Item_Code,Parking_Status_ID";
            strSql += " from E_Basic_Parking_Item";
            strSql += " where (Parking_Status_ID = 2 or Parking_Status_ID = 3) and Community_ID = " + Main.CommunityID + "";
            strSql += " and Parking_Item_ID in (";
            strSql += "select Parking_Item_ID";
            strSql += " from E_Fee_Lease_Parking";
            strSql += " where Parking_LeaseType_ID <> 3 and Room_ID = " + RoomID + "";
            strSql += " and Lease_ID in (";
            // Finds the latest lease (the largest Lease_ID) for each space and room pair in the
            // community. Only a room's most recent lease on a space decides whether that space is
            // listed.
            strSql += "select MAX(Lease_ID) as Lease_ID";
            strSql += " from E_Fee_Lease_Parking";
            strSql += " where Community_ID = " + Main.CommunityID + "";
            strSql += " group by Parking_Item_ID,Room_ID))";

            DataTable table = SQLHelper.GetDatatable(strSql);
            if (table.Rows.Count > 0)
            {
                LblParkInfo.Text = "在用车位：";
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    string parkCode = table.Rows[i]["Parking_Item_Code"].ToString();
                    string parkType = "";
                    if (table.Rows[i]["Parking_Status_ID"].ToString() == "2")
                    {
                        parkType = "租赁";
                    }
                    else
                    {
                        parkType = "购买";
                    }
                    // Every entry ends with 、, the last one included. For example, space A01 with
                    // status 2 and space B02 with status 3 give 在用车位：A01(租赁)、B02(购买)、.
                    LblParkInfo.Text += parkCode + "(" + parkType + ")、";
                }
            }
            else
            {
                LblParkInfo.Text = "在用车位：无";
            }
        }

        /// <summary>
        /// Row numbering for the parking grid, the same as dtgvFeeRecord_RowPostPaint.
        /// </summary>
        private void dtgvParkRecord_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                System.Drawing.SolidBrush v_SolidBrush = new System.Drawing.SolidBrush(this.dtgvParkRecord.RowHeadersDefaultCellStyle.ForeColor);
                int v_LineNo = 0;
                v_LineNo = e.RowIndex + 1;
                string v_Line = v_LineNo.ToString();
                e.Graphics.DrawString(v_Line, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X, e.RowBounds.Location.Y);
            }
            catch (Exception Msg)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + Msg.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //抄表记录
        private void GetMeterRecord()
        {
            // Lists the meter readings of the room with the meter's charge-item name, highest
            // Meter_Fee_ID first. The previous and current readings are shown with two decimals.
            string strSql = "";
            strSql += "select R.Meter_Fee_ID,I.Charging_Item_Name as '仪表名称',Befor_Date as '上期抄表时间',Convert(decimal(18,2),Befor_Reading) as '上期抄表读数'";
            strSql += ",Now_Date as '本次抄表时间',Convert(decimal(18,2),Now_Reading) as '本次抄表读数',Meter_Fee_User as '操作员',Meter_Fee_Date as '操作日期'";
            strSql += " from E_Fee_Meter_Reading R,E_Basic_Charging_Item I";
            strSql += " where R.Charging_Item_ID = I.Charging_Item_ID and Room_ID = " + RoomID + "";
            strSql += " order by Meter_Fee_ID Desc";

            DataTable table = SQLHelper.GetDatatable(strSql);
            dtgvMeterRecord.DataSource = table;
            dtgvMeterRecord.AllowUserToAddRows = false;
            // Meter_Fee_ID is hidden. No handler on this grid reads it.
            dtgvMeterRecord.Columns[0].Visible = false;
            GvStyle.SetGridViewType(dtgvMeterRecord);
        }

        /// <summary>
        /// Row numbering for the meter grid, the same as the other grids.
        /// </summary>
        private void dtgvMeterRecord_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                System.Drawing.SolidBrush v_SolidBrush = new System.Drawing.SolidBrush(this.dtgvMeterRecord.RowHeadersDefaultCellStyle.ForeColor);
                int v_LineNo = 0;
                v_LineNo = e.RowIndex + 1;
                string v_Line = v_LineNo.ToString();
                e.Graphics.DrawString(v_Line, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X, e.RowBounds.Location.Y);
            }
            catch (Exception Msg)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + Msg.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //报修记录
        private void GetRepairRecord()
        {
            // Builds the repair history of the room, one work order per row, highest
            // Usual_Repair_ID first. The lookups for type, attribute, intake channel, repairer,
            // status, fee type and evaluation are left joins, so a work order still shows when one
            // of them is missing; the missing cells are left empty.
            string strSql = "";
            strSql += "select TA.Usual_Repair_ID,Usual_Repair_Code '工单编号',TA.Link_Tel '联系电话',TA.Usual_Repair_Update '报修日期',TA.Appointment_Date '预约维修日期'";
            strSql += ",TA.Usual_Repair_Reason '故障描述',TK.Repair_Fee_Name '工单费用类型',TA.Repair_Fee_Money '工单金额',TH.Repairer_Name '维修工程师'";
            strSql += ",TH.Repairer_Tel '工程师电话',TH.Repairer_Card '工程师身份证号',TH.Repairer_Skill '技能',TI.Repair_Status_Name '维修状态'";
            strSql += ",TJ.Repair_Result_Content '维修结果',TG.InType_Name '报修途径',TE.Repair_Type_Title '工单类型',TF.RepairAttribute_Name '工单属性'";
            strSql += ",Repair_Evaluate_Score '评分(1-5)',Repair_Evaluate_Content '评价内容'";
            strSql += " from(";
            strSql += "select Usual_Repair_ID, Usual_Repair_Code, Community_ID, Repair_Type_ID, RepairAttribute_ID, InType_ID, Room_ID, Link_Tel, Appointment_Date";
            strSql += ", Usual_Repair_Reason, Usual_Repair_Status, Repair_Fee_ID, Repair_Fee_Money, Usual_Repair_Update, Repairer_ID";
            strSql += " from U_Basic_Repair_Record";
            strSql += " where Room_ID = " + RoomID + "";
            strSql += ") as TA left join (";
            strSql += "select * from U_Basic_Repair_Type";
            strSql += ") as TE on TA.Repair_Type_ID = TE.Repair_Type_ID left join(";
            strSql += "select * from Sys_RepairAttribute";
            strSql += ") as TF on TA.RepairAttribute_ID = TF.RepairAttribute_ID left join(";
            strSql += "select * from Sys_InType";
            strSql += ") as TG on TA.InType_ID = TG.InType_ID left join(";
            strSql += "select * from Sys_Basic_Repairer";
            strSql += ") as TH on TA.Repairer_ID = TH.Repairer_ID left join(";
            strSql += "select * from Sys_Repair_Status";
            strSql += ") as TI on TA.Usual_Repair_Status = TI.Repair_Status_ID left join(";
            strSql += "select Repair_Result_ID, Usual_Repair_ID, Repair_Result_Content from U_Basic_Repair_Result";
            // Keeps only the latest result (the largest Repair_Result_ID) of each work order, so
            // earlier results never add rows.
            strSql += " where Repair_Result_ID in (select MAX(Repair_Result_ID) Repair_Result_ID from U_Basic_Repair_Result group by Usual_Repair_ID)";
            strSql += ") as TJ on TA.Usual_Repair_ID = TJ.Usual_Repair_ID left join (";
            strSql += "select * from U_Basic_Repair_Fee) as TK on TA.Repair_Fee_ID = TK.Repair_Fee_ID left join(";
            strSql += "select Usual_Repair_ID, Repair_Evaluate_Score, Repair_Evaluate_Content from U_Basic_Repair_Evaluate";
            strSql += ") as TL on TA.Usual_Repair_ID = TL.Usual_Repair_ID";
            strSql += " order by Usual_Repair_ID Desc";

            DataTable table = SQLHelper.GetDatatable(strSql);
            dtgvRepairRecord.DataSource = table;
            dtgvRepairRecord.AllowUserToAddRows = false;
            // Usual_Repair_ID is hidden as column 0; the click handlers read it from there.
            dtgvRepairRecord.Columns[0].Visible = false;
            GvStyle.SetGridViewType(dtgvRepairRecord);
        }

        private void dtgvRepairRecord_Click(object sender, EventArgs e)
        {
            if (this.dtgvRepairRecord.SelectedRows != null && this.dtgvRepairRecord.SelectedRows.Count > 0)
            {
                RepairID = this.dtgvRepairRecord.SelectedRows[0].Cells[0].Value.ToString();
            }
        }

        /// <summary>
        /// Opens RepairRecordManageAddEdit in "查看" mode for the double-clicked work order, owned by
        /// this form and shown modally.
        /// </summary>
        private void dtgvRepairRecord_DoubleClick(object sender, EventArgs e)
        {
            if (this.dtgvRepairRecord.SelectedRows != null && this.dtgvRepairRecord.SelectedRows.Count > 0)
            {
                RepairID = this.dtgvRepairRecord.SelectedRows[0].Cells[0].Value.ToString();
                Form frm = new RepairRecordManageAddEdit();
                frm.Owner = this;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Text = "查看";
                ((RepairRecordManageAddEdit)frm).FormType = "查看";
                ((RepairRecordManageAddEdit)frm).EditID = RepairID;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Row numbering for the repair grid, the same as the other grids.
        /// </summary>
        private void dtgvRepairRecord_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                System.Drawing.SolidBrush v_SolidBrush = new System.Drawing.SolidBrush(this.dtgvRepairRecord.RowHeadersDefaultCellStyle.ForeColor);
                int v_LineNo = 0;
                v_LineNo = e.RowIndex + 1;
                string v_Line = v_LineNo.ToString();
                e.Graphics.DrawString(v_Line, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X, e.RowBounds.Location.Y);
            }
            catch (Exception Msg)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + Msg.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Row numbering for the charge-item grid, the same as the other grids.
        /// </summary>
        private void dtgvChargeItem_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                System.Drawing.SolidBrush v_SolidBrush = new System.Drawing.SolidBrush(this.dtgvChargeItem.RowHeadersDefaultCellStyle.ForeColor);
                int v_LineNo = 0;
                v_LineNo = e.RowIndex + 1;
                string v_Line = v_LineNo.ToString();
                e.Graphics.DrawString(v_Line, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X, e.RowBounds.Location.Y);
            }
            catch (Exception Msg)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + Msg.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Row numbering for the move-record grid, the same as the other grids.
        /// </summary>
        private void dtgvInOut_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                System.Drawing.SolidBrush v_SolidBrush = new System.Drawing.SolidBrush(this.dtgvInOut.RowHeadersDefaultCellStyle.ForeColor);
                int v_LineNo = 0;
                v_LineNo = e.RowIndex + 1;
                string v_Line = v_LineNo.ToString();
                e.Graphics.DrawString(v_Line, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X, e.RowBounds.Location.Y);
            }
            catch (Exception Msg)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + Msg.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Row numbering for the renter grid, the same as the other grids.
        /// </summary>
        private void dtgvRenter_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                System.Drawing.SolidBrush v_SolidBrush = new System.Drawing.SolidBrush(this.dtgvRenter.RowHeadersDefaultCellStyle.ForeColor);
                int v_LineNo = 0;
                v_LineNo = e.RowIndex + 1;
                string v_Line = v_LineNo.ToString();
                e.Graphics.DrawString(v_Line, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X, e.RowBounds.Location.Y);
            }
            catch (Exception Msg)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + Msg.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Row numbering for the family grid, the same as the other grids.
        /// </summary>
        private void dtgvFamily_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                System.Drawing.SolidBrush v_SolidBrush = new System.Drawing.SolidBrush(this.dtgvFamily.RowHeadersDefaultCellStyle.ForeColor);
                int v_LineNo = 0;
                v_LineNo = e.RowIndex + 1;
                string v_Line = v_LineNo.ToString();
                e.Graphics.DrawString(v_Line, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X, e.RowBounds.Location.Y);
            }
            catch (Exception Msg)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + Msg.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
