/*
 * A cashier screen for one room's receivables. Choosing a room from the cascading building, unit
 * and room combos, the text search list or the linked-room tree sets the shared static RoomID.
 * That triggers GetRoomInfo, BindData and GetChargeType, which fill the header label, the
 * receivables grid and the per-item checkboxes. Selecting grid rows totals their 结算金额 into
 * ReceivableMoney, and TextChanged handlers chain the balance box and the two payment boxes so
 * AccountMoney stays their sum. Settling runs a fixed chain of checks and a confirmation dialog,
 * then CashOK writes the charge record, balance movements and row statuses before refreshing and
 * printing. Other actions edit discounts, suspend rows, delete rows under per-type rules, and
 * generate the next cyclic bills from date ranges held in fields.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using PropertyMS.DAL;
namespace PropertyMS.Setting
{
    public partial class CashierManage : Form
    {

        #region 声明变量
        public static int CashNum = 0; 
        /// <summary>
        /// Holds the current room's 建筑面积 as text, set by GetRoomInfo. Because it is static, every
        /// instance of the form sees the value from the room that was loaded last.
        /// </summary>
        public static string BuildArea = "0";
        /// <summary>
        /// An empty string means no room is chosen, and every action checks for that first. Queries
        /// splice the value in without quotes, so it has to be the numeric Room_ID text. It is
        /// static, so UserInfo_Load clears it to drop a room left over from an earlier instance.
        /// </summary>
        public static string RoomID = "";

        /// <summary>
        /// Working range for next-period generation. GetSDate sets SDate and BtnNextRound_Click
        /// derives EDate from it. GetDateRound reads both and moves SDate forward as it walks the
        /// months, so once GetDateRound has run, SDate no longer holds the start.
        /// </summary>
        private DateTime SDate;
        private DateTime EDate;

        /// <summary>
        /// Also set by a right-click on a row. BtnDelete_Click and the stop-reading menu handler
        /// declare locals with the same name, which hide this field inside those methods.
        /// </summary>
        private string EditID = "";//存储单击DataGridView时的该行ID


        /// <summary>
        /// Rebuilt on every selection change as item names each followed by a comma, for example
        /// "A,B,". AddBill stores it as the charge record's item name.
        /// </summary>
        private string CheckedFeeName = "";//存储收款时的所选全部的费用名称


        /// <summary>
        /// Shared scratch text for queries across many methods. Its content is only meaningful
        /// right after the method that set it; CheckItemStatus declares its own local with this
        /// name.
        /// </summary>
        private string sqlstr = "";//SQL语句


        /// <summary>
        /// The amount collected: balance used plus both payment boxes. ReGetMoneySum and
        /// dtgv_SelectionChanged keep it current, and CheckSet, AddBill and AddBalance compare it
        /// with ReceivableMoney.
        /// </summary>
        private decimal AccountMoney = 0;//结算金额
        /// <summary>
        /// The rounded sum of 结算金额 over the selected rows, recomputed from zero on each selection
        /// change.
        /// </summary>
        private decimal ReceivableMoney = 0;//应收金额


        /// <summary>
        /// Replaced with a new table on each CashOK call, so totals from an earlier settlement
        /// never carry over.
        /// </summary>
        private DataTable MergeDT = new DataTable();//存储合并后的账样数据表


        /// <summary>
        /// Copied from the MergeDetail connection-string entry at load time, where the entry holds
        /// "Yes" or "No" rather than a connection string.
        /// </summary>
        private string MergeDetailStr = "";
        /// <summary>
        /// The room's Charging_Date text, loaded by GetRoomChargeInfo. GetSDate uses it as the
        /// earliest allowed start date.
        /// </summary>
        private string SysSdate = "";//系统当前日期
        /// <summary>
        /// The latest non-void Account_EDate for the item being generated, or empty when the room
        /// has no bill for that item yet.
        /// </summary>
        private string OldSDate = "";//上一次抄表日期


        private string RoundSMonth = "1";//周期费用截止月份
        private string RoundSDay = "1";//周期费用截止日期
        /// <summary>
        /// Kept as text and converted with Convert.ToInt32 when EDate is derived. GetRoomChargeInfo
        /// overwrites it for each item, and when that lookup finds no row the value from the
        /// previous item remains.
        /// </summary>
        private string RoundMonth = "1";//周期费用周期月份


        /// <summary>
        /// BtnNextRound_Click compares this with two literal formula texts. Any other value leaves
        /// the computed amount at zero.
        /// </summary>
        private string ChargeFormula = "";//收费公式
        private decimal ChargePrice = 0;//收费单价
        private decimal BuildingArea = 0;//建筑面积
        private string SaleType = "1";//销售状态
        /// <summary>
        /// BtnNextRound_Click applies EmptyRate only when this field is "0"; any other value
        /// charges the full price.
        /// </summary>
        private string EmptyRoom = "1";//是否计算空置房费率：1计算。0不计算
        /// <summary>
        /// A percentage. For example, 50 halves the monthly amount when the rate applies.
        /// </summary>
        private decimal EmptyRate = 0;//空置房费率

        /// <summary>
        /// Holds the ReceiveMoney_ID of the chosen method. "0" is the placeholder row that the bind
        /// methods insert. AddBill splices the value into the charge record.
        /// </summary>
        public string ReceiveType1 = "0";//收款方式ID
        public string ReceiveType2 = "0";//收款方式ID

        /// <summary>
        /// Defaults used until GetLingPoint reads the community's own settings. They shape only the
        /// rounding of the selected-rows total in dtgv_SelectionChanged; per-row amounts use each
        /// item's own point settings.
        /// </summary>
        private int LingPoint = 2;//零出头小数点位数
        private int LingType = 1;//0四舍五入1向上进位

        /// <summary>
        /// CountLateFee calls this twice for one row, once for the overdue test and once for the
        /// day count, so both calls read the clock separately.
        /// </summary>
        private static Func<DateTime> Now = () => DateTime.Now;//计算滞纳金的当前时间（测试可替换）
        #endregion

        public CashierManage()
        {
            InitializeComponent();
            // Grid styling is applied right after InitializeComponent, because dtgv exists only
            // from that point.
            GvStyle.SetGridViewType(dtgv);
            // 回车留给房间查询框：Mono 下 Main 的 AcceptButton 会取走回车和焦点，TxtSele_KeyUp 收不到
            TxtSele.PreviewKeyDown += (s, e) => e.IsInputKey |= e.KeyCode == Keys.Return;
        }

        #region 页面加载
        //初始化方法
        public void Refresh_Method()
        {
            // Reloads only when a room is chosen, so calling this with no room merely clears the
            // remark. BindData clears the grid selection, which zeroes the totals before the item
            // checkboxes are rebuilt.
            if (RoomID != "")
            {
                BindData();
                GetChargeType();
                GetRoomInfo();
            }
            TxtMark.Text = "";
        }

        //窗体加载
        private void UserInfo_Load(object sender, EventArgs e)
        {
            // Load order matters. Permissions are applied before anything is bound, and binding
            // the building combo sets off the unit and room cascade. Binding the first
            // payment-method combo fills the second one. The checkbox settings restored afterwards
            // raise their own CheckedChanged handlers, which write the config back.
            InitForm.AddLog("收银台", "查看");
            if (ConfigurationManager.ConnectionStrings["MergeDetail"] != null)
            {
                // The flag lives in the connectionStrings section, so its ConnectionString
                // property carries the word "Yes" or "No".
                MergeDetailStr = ConfigurationManager.ConnectionStrings["MergeDetail"].ConnectionString;
            }
            else
            {
                // Only a warning. Loading goes on, and GetMergeDetailStatus later creates the
                // missing entry with "Yes".
                MessageBox.Show("配置文件缺少参数:明细是否合并！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The designer leaves every guarded button disabled, so this step can only switch
            // buttons on.
            CheckRole();


            // RoomID is static and may still hold a room from a form that was closed earlier.
            RoomID = "";
            bindcmbFloor();
            bindcmbType1();
            GetMergeDetailStatus();
            InitLinkLocation();
            GetSeleType();
            GetLingPoint();
        }


        /// <summary>
        /// Runs on every repaint, including after any modal dialog closes, so focus and a full
        /// selection keep returning to the room search box.
        /// </summary>
        private void CashierManage_Paint(object sender, PaintEventArgs e)
        {
            TxtSele.SelectAll();
            TxtSele.Focus();
        }
        //检查权限
        private void CheckRole()
        {
            // Each lookup key is the form's Name joined to a suffix, such as
            // "CashierManage-btnCycle". The suffix text, casing included, is exactly what Main.HP
            // is searched for, so btnCycle and BtnSupplyFee keep their differing cases.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnCycle"))
            {
                BtnCycle.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnTem"))
            {
                BtnTem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnReCharge"))
            {
                BtnReCharge.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnInDeposit"))
            {
                BtnInDeposit.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnOutDeposit"))
            {
                BtnOutDeposit.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-BtnSupplyFee"))
            {
                BtnSupplyFee.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnRate"))
            {
                BtnRate.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnDiscount"))
            {
                BtnDiscount.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnUp"))
            {
                // The button and the context-menu item are switched on together, so both paths to
                // the same handler share one grant.
                BtnUp.Enabled = true;
                挂起ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnDown"))
            {
                BtnDown.Enabled = true;
                解挂ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnSave"))
            {
                BtnSave.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-BtnCodePay"))
            {
                BtnCodePay.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-BtnDelete"))
            {
                // As with suspend and resume, the button and the menu item for delete share one
                // grant.
                BtnDelete.Enabled = true;
                删除toolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-BtnParkFee"))
            {
                BtnParkFee.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-BtnBill"))
            {
                BtnBill.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-BtnBalanceBill"))
            {
                BtnBalanceBill.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-BtnNextRound"))
            {
                BtnNextRound.Enabled = true;
            }
            // This grant enables only the stop-reading menu item; there is no matching button.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnNowReading"))
            {
                调整止码toolStripMenuItem.Enabled = true;
            }
        }

        #endregion

        #region 收款方式
        //绑定收款方式
        private void bindcmbType1()
        {
            //绑定收款方式
            DataTable dt = SQLHelper.GetDatatable("select ReceiveMoney_ID,ReceiveMoney_Name from E_Basic_ReceiveMoney where ReceiveMoney_WechatTag<>1 and ReceiveMoney_ID in (select ReceiveMoney_ID from Rel_Basic_ReceiveMoney_Community where Community_ID=" + Main.CommunityID + ") order by ReceiveMoney_Ord Asc");
            // The query leaves out methods flagged with ReceiveMoney_WechatTag=1 and keeps only
            // those linked to the current community. The row inserted at index 0 with ID "0" is
            // the placeholder that CheckNull treats as "no method chosen".
            DataRow newRow = dt.NewRow();
            newRow["ReceiveMoney_ID"] = "0";
            newRow["ReceiveMoney_Name"] = "收款方式1";
            dt.Rows.InsertAt(newRow, 0);
            // DataSource is set before DisplayMember and ValueMember here, unlike the second
            // payment combo.
            cmbType1.DataSource = dt;
            cmbType1.DisplayMember = "ReceiveMoney_Name";
            cmbType1.ValueMember = "ReceiveMoney_ID";
        }
        //联动索引事件
        private void cmbType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the second combo so it cannot offer the method already chosen here. With
            // the placeholder chosen, the filter becomes ReceiveMoney_ID<>0. Each rebind replaces
            // cmbType2's list, which drops whatever the user had chosen there.
            if (cmbType1.SelectedIndex > -1)
            {
                DataRowView drv = (DataRowView)cmbType1.SelectedItem;

                string ID = drv.Row["ReceiveMoney_ID"].ToString();

                DataTable dt = SQLHelper.GetDatatable("select ReceiveMoney_ID,ReceiveMoney_Name from E_Basic_ReceiveMoney where ReceiveMoney_ID<>" + ID + " and  ReceiveMoney_WechatTag<>1 and ReceiveMoney_ID in (select ReceiveMoney_ID from Rel_Basic_ReceiveMoney_Community where Community_ID=" + Main.CommunityID + ") order by ReceiveMoney_Ord Asc");
                DataRow newRow = dt.NewRow();
                newRow["ReceiveMoney_ID"] = "0";
                newRow["ReceiveMoney_Name"] = "收款方式2";
                dt.Rows.InsertAt(newRow, 0);
                // Display and value members are set before DataSource, so cmbType2.SelectedValue
                // is already the ID when cmbType2_SelectedIndexChanged reads it.
                cmbType2.DisplayMember = "ReceiveMoney_Name";
                cmbType2.ValueMember = "ReceiveMoney_ID";
                cmbType2.DataSource = dt;
                // ReceiveType1 is read only after the second list has been rebuilt.
                ReceiveType1 = cmbType1.SelectedValue.ToString();
            }
        }
        #endregion

        #region 绑定楼座单元室号
        //绑定楼座
        private void bindcmbFloor()
        {
            // Limited to the current community. The placeholder row "0" at index 0 keeps the first
            // real building from being chosen automatically.
            DataTable dt = SQLHelper.GetDatatable("select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=" + Main.CommunityID + " order by Floor_Ord Asc");
            DataRow newRow = dt.NewRow();
            newRow["Floor_ID"] = "0";
            newRow["Floor_Name"] = "选择楼座";
            dt.Rows.InsertAt(newRow, 0);
            cmbFloor.DataSource = dt;
            cmbFloor.DisplayMember = "Floor_Name";
            cmbFloor.ValueMember = "Floor_ID";
        }
        //绑定单元
        private void cmbFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reading Floor_ID from the DataRowView, rather than from SelectedValue, works even
            // before ValueMember has been assigned. With the placeholder selected, the query asks
            // for Floor_ID=0.
            if (cmbFloor.SelectedIndex > -1)
            {
                DataRowView drv = (DataRowView)cmbFloor.SelectedItem;

                string ID = drv.Row["Floor_ID"].ToString();

                DataTable dt = SQLHelper.GetDatatable("select Unit_ID,Unit_Name from E_Basic_Info_Unit where Floor_ID=" + ID + " order by Unit_Ord Asc");
                DataRow newRow = dt.NewRow();
                newRow["Unit_ID"] = "0";
                newRow["Unit_Name"] = "选择单元";
                dt.Rows.InsertAt(newRow, 0);
                cmbUnit.DataSource = dt;
                cmbUnit.DisplayMember = "Unit_Name";
                cmbUnit.ValueMember = "Unit_ID";
            }
            // Runs whether or not a unit list was built, so any change of building drops the
            // current room and empties the grid.
            ClearRoom();
        }

        //绑定室号
        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern one level down: the room list for the chosen unit, ordered by floor and
            // then room code, with a "0" placeholder.
            if (cmbUnit.SelectedIndex > -1)
            {
                DataRowView drv = (DataRowView)cmbUnit.SelectedItem;

                string ID = drv.Row["Unit_ID"].ToString();

                DataTable dt = SQLHelper.GetDatatable("select Room_ID,Room_Code from E_Basic_Info_Room where Unit_ID=" + ID + " order by Room_Floor Asc,Room_Code Asc");
                DataRow newRow = dt.NewRow();
                newRow["Room_ID"] = "0";
                newRow["Room_Code"] = "选择房间";
                dt.Rows.InsertAt(newRow, 0);
                cmbRoom.DataSource = dt;
                cmbRoom.DisplayMember = "Room_Code";
                cmbRoom.ValueMember = "Room_ID";
            }
            // As with the building combo, any change of unit clears the current room.
            ClearRoom();
        }

        //选中室号时，绑定房间信息
        private void cmbRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the placeholder, so choosing it leaves the previous room loaded. The
            // loading sequence here matches ReloadRoomFeeInfo, and each step reads only RoomID.
            if (cmbRoom.SelectedIndex != 0)
            {
                RoomID = cmbRoom.SelectedValue.ToString();
                GetRoomInfo();
                BindData();
                GetChargeType();
                SetLinkRoomList();
            }
        }


        /// <summary>
        /// Resets the room without a query. Binding an empty table removes the grid's columns and
        /// rows, and the header goes back to its bare label; the item checkboxes in panel2 are not
        /// touched.
        /// </summary>
        private void ClearRoom()
        {
            RoomID = "";

            DataTable table = new DataTable();
            dtgv.DataSource = table;

            LblRoom.Text = "房间：";
        }

        #endregion

        #region 显示业主的缴费项目
        //选中房间时，单击DataGridView 
        private void dtgv_Click(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                // With several rows selected, only SelectedRows[0] is recorded.
                EditID = dtgv.SelectedRows[0].Cells["Accounts_Receivable_ID"].Value.ToString();
            }
        }

        //绑定费用类型
        private void GetChargeType()
        {
            // Clears panel2 completely, including the designer's label, then adds a new label at
            // the same spot. The item list comes from rows still unpaid (Receive_Fee_Status=0),
            // grouped by name, so each item gets exactly one checkbox.
            panel2.Controls.Clear();
            Label lb = new Label();
            lb.Text = "费用项目：";
            lb.Font = new Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
            lb.Location = new Point(10, 6);
            lb.AutoSize = true;
            panel2.Controls.Add(lb);
            sqlstr = "select Charging_Item_Name as '收费项目' from E_Fee_Accounts_Receivable R where R.Receive_Fee_Status=0 and R.Room_ID=" + RoomID + " group by Charging_Item_Name";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);

            decimal Count = 0;//计算项目个数
            Count = dt.Rows.Count;
            if (Count > 0)
            {

                // Layout estimate: each character of an item name is taken as 15 pixels wide.
                decimal SingLen = 15;//每个文字平均占用的长度

                // The first checkbox starts at x 90, just past the label.
                int Leftheigh = 90;//每一个checkbox的靠左座标

                int topheigh = 6;//每一个checkbox的靠上座标
                for (int i = 0; i < Count; i++)
                {
                    CheckBox cb = new CheckBox();

                    cb.AutoSize = true;
                    cb.Font = new Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
                    cb.ForeColor = Color.Black;

                    cb.Name = dt.Rows[i].ItemArray[0].ToString();
                    cb.Text = dt.Rows[i].ItemArray[0].ToString();

                    cb.Location = new Point(Leftheigh, topheigh);
                    // Next x = current x + name length × 15 + 30. A three-character name moves the
                    // next box from 90 to 90+45+30 = 165. All boxes share one row and nothing
                    // wraps.
                    Leftheigh = Leftheigh + Convert.ToInt32(dt.Rows[i].ItemArray[0].ToString().Length * SingLen) + 30;
                    // Every generated box uses the same handler, which identifies the item by the
                    // box's Text.
                    cb.CheckedChanged += new EventHandler(btn_CheckedChanged);

                    panel2.Controls.Add(cb);
                }
            }
        }

        //全选一条费用项目
        private void btn_CheckedChanged(object sender, EventArgs e)
        {
            // Adds or removes every grid row whose 收费项目 equals the box text, leaving other
            // selected rows as they are. Each row change raises the grid's SelectionChanged, so
            // the totals follow.
            string send = ((CheckBox)sender).Text.ToString();
            if (send != "")
            {
                if (((CheckBox)sender).Checked)
                {
                    for (int j = 0; j < dtgv.Rows.Count; j++)
                    {
                        if (dtgv.Rows[j].Cells["收费项目"].Value.ToString() == send)
                        {
                            dtgv.Rows[j].Selected = true;
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < dtgv.Rows.Count; j++)
                    {
                        if (dtgv.Rows[j].Cells["收费项目"].Value.ToString() == send)
                        {
                            dtgv.Rows[j].Selected = false;
                        }
                    }
                }
            }
        }
        #endregion

        #region 显示房间信息

        //选中，显示房间信息
        private void GetRoomInfo()
        {
            // Left joins keep the room row even when it has no balance, unit or building row. Sex
            // 1 shows 男 and anything else shows 女; Room_Type 1 shows 住宅 and anything else shows
            // 商铺.
            string Sql = "";
            Sql += "select R.Room_ID,R.Room_Code as '房间',R.Room_Owner as '业主',case R.Sex when 1 then '男' else '女' end as '性别',R.Tel as '电话'";
            Sql += ",case R.Room_Type when 1 then '住宅' else '商铺' end as '房屋类型',Building_Area as '建筑面积',B.Balance_Amount as '余额'";
            Sql += ",CONVERT(varchar(100), Charging_Date, 111) as Charging_Date";
            Sql += ",Floor_Name '楼座',Unit_Name '单元'";
            Sql += " from E_Basic_Info_Room R";
            Sql += " left join E_Fee_Balance B on R.Room_ID = B.Room_ID";
            Sql += " left join E_Basic_Info_Unit U on R.Unit_ID = U.Unit_ID";
            Sql += " left join E_Basic_Info_Floor F on U.Floor_ID = F.Floor_ID";
            Sql += " where R.Room_ID = " + RoomID;
            DataTable dt = SQLHelper.GetDatatable(Sql);
            if (dt.Rows.Count > 0)
            {
                // The text is stored as the query returns it, without conversion.
                BuildArea = dt.Rows[0]["建筑面积"].ToString();

                LblRoom.Visible = true;
                String strRoom = "";
                strRoom += "房间ID:" + dt.Rows[0]["Room_ID"].ToString();
                strRoom += "        房号:" + dt.Rows[0]["楼座"].ToString() + "   " + dt.Rows[0]["单元"].ToString() + "   " + dt.Rows[0]["房间"].ToString();
                strRoom += "        业主:" + dt.Rows[0]["业主"].ToString();
                strRoom += "        电话:" + dt.Rows[0]["电话"].ToString();
                strRoom += "        建筑面积:" + dt.Rows[0]["建筑面积"].ToString() + " ㎡";
                // A room with no E_Fee_Balance row gets DBNull from the left join, and its
                // ToString() is empty, so the header shows ￥0.00.
                if (dt.Rows[0]["余额"].ToString() == "")
                {
                    strRoom += "        余额:￥0.00";
                }
                else
                {
                    strRoom += "        余额:￥" + dt.Rows[0]["余额"].ToString();
                }

                LblRoom.Text = strRoom;
            }
            else
            {
                // When no room row is found, the header keeps the previous room's text.
                MessageBox.Show("业主信息加载失败！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 绘制账单详情

        //绑定数据
        private void BindData()
        {
            // Settled rows (Receive_Fee_Status=1) are left out. Accounts_Receivable_ID is the
            // first column, so Cells[0] is the row key used by many update statements. The hidden
            // columns below carry data that other methods read: 费用类型 and 开始周期 for CheckRound, 截止周期
            // and the Start_/LateFee columns for CountLateFee, 1收/0退押金 and Contact_ID for
            // deposits, and Charging_Type_ID for deletion. Charging_Type_ID 1 is labelled 周期费用.
            sqlstr = "select Accounts_Receivable_ID,R.Charging_Item_Name as '收费项目',R.Account_Month as '账务月份',CONVERT(varchar(100), R.Account_SDate, 111)+'-'+CONVERT(varchar(100), R.Account_EDate, 111) as '费用周期',Start_Reading as '起码',This_Reading as '止码',Meter_Amount as '用量',R.Charging_Item_Price as '单价',Fee_Receivable as '应收金额',Fee_LateAmount '滞纳金',R.Fee_Rate as '折扣',R.Fee_Discount as '优惠',R.Fee_Amount as '结算金额',case R.Receive_Fee_UP when 0 then '正常' else '已挂起' end as '状态',case I.Charging_Type_ID when 1 then '周期费用' else '其他' end as '费用类型',CONVERT(varchar(100), R.Account_SDate, 111) as '开始周期',Receive_Fee_DepositType '1收/0退押金',CONVERT(varchar(100), R.Account_EDate, 111) '截止周期',I.Start_Month,I.Start_Day,I.Charging_Item_Period,Charging_LateFeeRate,Charging_LateFeeDay,Contact_ID,Parking_Item_ID,Charging_Type_ID from E_Fee_Accounts_Receivable R,E_Basic_Charging_Item I where R.Charging_Item_ID=I.Charging_Item_ID and R.Room_ID=" + RoomID + " and R.Receive_Fee_Status!=1 order by 账务月份 Asc,Accounts_Receivable_ID ASC";

            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            // Rebinding replaces the grid's columns, which is why the hidden flags below have to
            // be set again on every load.
            dtgv.DataSource = dt;
            dtgv.AllowUserToAddRows = false;
            dtgv.Columns["Accounts_Receivable_ID"].Visible = false;

            dtgv.Columns["费用类型"].Visible = false;
            dtgv.Columns["开始周期"].Visible = false;
            dtgv.Columns["1收/0退押金"].Visible = false;
            dtgv.Columns["截止周期"].Visible = false;

            dtgv.Columns["Start_Month"].Visible = false;
            dtgv.Columns["Start_Day"].Visible = false;
            dtgv.Columns["Charging_Item_Period"].Visible = false;
            dtgv.Columns["Charging_LateFeeRate"].Visible = false;
            dtgv.Columns["Charging_LateFeeDay"].Visible = false;

            dtgv.Columns["Contact_ID"].Visible = false;
            dtgv.Columns["Parking_Item_ID"].Visible = false;
            dtgv.Columns["Charging_Type_ID"].Visible = false;


            // Clearing the selection raises SelectionChanged, which zeroes the totals and resets
            // the money boxes.
            dtgv.ClearSelection();

            // Late fees change only the grid cells, not the database. They are saved only when a
            // row is settled, because CashOK passes the cell values to SetItemStatus.
            if (CkLateFee.Checked)//根据滞纳金率重新生成应收金额
            {
                CountLateFee();
            }
        }

        //计算滞纳金
        private void CountLateFee()
        {
            // For each 周期费用 row, the loop finds the billing period that holds the row's end date.
            // Periods are anchored on Start_Month and Start_Day in that date's year. If the period
            // end plus LateFeeDay grace days has already passed, a fee is charged for each day
            // beyond it.
            for (int m = 0; m < dtgv.Rows.Count; m++)
            {
                if (dtgv.Rows[m].Cells["费用类型"].Value.ToString() == "周期费用")//如果是周期费用，并且起止周期不一样，需要生成滞纳金
                {
                    string StartMonth = dtgv.Rows[m].Cells["Start_Month"].Value.ToString();
                    string StartDay = dtgv.Rows[m].Cells["Start_Day"].Value.ToString();
                    // This local is an int, while the field of the same name holds text.
                    int RoundMonth = Convert.ToInt32(dtgv.Rows[m].Cells["Charging_Item_Period"].Value.ToString());
                    decimal LateFeeRate = Convert.ToDecimal(dtgv.Rows[m].Cells["Charging_LateFeeRate"].Value.ToString());
                    int LateFeeDay = Convert.ToInt32(dtgv.Rows[m].Cells["Charging_LateFeeDay"].Value.ToString());
                    DateTime EndDate = Convert.ToDateTime(dtgv.Rows[m].Cells["截止周期"].Value.ToString());

                    //条件：截至周期<当年'2015-1-1'<截至周期+费用周期，找出'2015-1-1'这一年所在的周期
                    DateTime Cdate = Convert.ToDateTime(Convert.ToDateTime(EndDate.Year.ToString() + "-" + StartMonth + "-" + StartDay));//当年起始日期
                    // The first period runs from Cdate for RoundMonth months. For example, anchor
                    // 1 Jan with a 12-month period gives the period end 31 Dec.
                    DateTime YouXiaoDate = Convert.ToDateTime(Cdate);
                    YouXiaoDate = YouXiaoDate.AddMonths(RoundMonth);
                    // This local EDate hides the field of the same name, so the next-period
                    // generation state is left untouched.
                    DateTime EDate = YouXiaoDate.AddDays(-1);//当前周期的截至日期
                    // The end date falls on or after this year's anchor. If it lies inside the
                    // first period, that period's end is kept. Otherwise the end steps forward by
                    // RoundMonth and snaps to the month's last day each time.
                    if (EndDate >= Cdate)//如果截至周期>=今年'2015-1-1'
                    {
                        if (EndDate <= EDate)//如果上次分配费用的截至周期<=当年，可以直接使用
                        {
                        }
                        else
                        {
                            // At most 12 steps. An end date further away keeps the twelfth step's
                            // value.
                            for (int u = 1; u <= 12; u++)//获取截至周期所在的区间
                            {
                                // Snapping is needed because AddMonths keeps the day number. With
                                // a 3-month period, 31 Mar becomes 30 Jun and then 30 Sep. 30 Sep
                                // + 3 months gives 30 Dec, which snaps to 31 Dec, so an end date
                                // of 31 Aug lands in the period ending 30 Sep.
                                EDate = EDate.AddMonths(RoundMonth);
                                EDate = Convert.ToDateTime(EDate.Year + "-" + EDate.Month + "-" + DateTime.DaysInMonth(EDate.Year, EDate.Month));
                                if (EndDate <= EDate)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The end date comes before this year's anchor, so the search starts at
                        // the end of the period that began a year earlier. For example, anchor 1
                        // Jul with a 12-month period and end date 31 Mar: the first period end,
                        // pulled back a year, is 30 Jun of the end date's year, which already
                        // covers it.
                        EDate = EDate.AddYears(-1);//首先初始化截至日期为'2014-12-31'
                        for (int u = 1; u <= 12; u++)
                        {
                            if (EndDate <= EDate)
                            {
                                break;
                            }
                            EDate = EDate.AddMonths(RoundMonth);
                            EDate = Convert.ToDateTime(EDate.Year + "-" + EDate.Month + "-" + DateTime.DaysInMonth(EDate.Year, EDate.Month));//首先推算出截至日期，获取截至周期是在哪个区间
                        }
                    }

                    //生成滞纳金
                    if (EDate.AddDays(LateFeeDay) < Now())
                    {
                        // Fee = 应收金额 × rate × whole days past the grace date, with the rate used
                        // as it is and not divided by 100. For example, 1000 × 0.001 × 40 days =
                        // 40. TimeSpan.Days truncates, so a part day is not counted.
                        decimal LateFeeMoney = Convert.ToDecimal(dtgv.Rows[m].Cells["应收金额"].Value.ToString()) * LateFeeRate * (Now() - EDate.AddDays(LateFeeDay)).Days;

                        //根据收费标准进行四舍五入
                        DataTable PointInfo = SQLHelper.GetPointInfoByChargeID(GetChargeIDByReceiveID(dtgv.Rows[m].Cells["Accounts_Receivable_ID"].Value.ToString()));
                        // Rounding follows the row's own charge item. Getting there takes two
                        // lookups per overdue row: receivable to item ID, then item to point
                        // settings.
                        int PointNum = Convert.ToInt32(PointInfo.Rows[0]["Charging_Item_PointNumber"].ToString());
                        int PointType = Convert.ToInt32(PointInfo.Rows[0]["Charging_Item_PointType"].ToString());
                        decimal ResultLateFeeMoney = 0;
                        ResultLateFeeMoney = InitForm.SetDecimalPointNew(LateFeeMoney.ToString(), PointNum, PointType);

                        // Only the grid cell changes here; the database keeps its stored late fee
                        // until the row is settled.
                        dtgv.Rows[m].Cells["滞纳金"].Value = ResultLateFeeMoney;

                        // 结算金额 = 应收金额 * 折扣率 - 优惠 + 滞纳金
                        decimal Sum = Convert.ToDecimal(dtgv.Rows[m].Cells["应收金额"].Value.ToString()) * (Convert.ToDecimal(dtgv.Rows[m].Cells["折扣"].Value.ToString()) / 100) - Convert.ToDecimal(dtgv.Rows[m].Cells["优惠"].Value.ToString()) + Convert.ToDecimal(dtgv.Rows[m].Cells["滞纳金"].Value.ToString());

                        // For example, 应收 1000, 折扣 90, 优惠 10 and 滞纳金 40 give 1000×0.9−10+40 = 930,
                        // which is then rounded by the item's settings.
                        dtgv.Rows[m].Cells["结算金额"].Value = InitForm.SetDecimalPointNew(Sum.ToString(), PointNum, PointType);
                    }
                }
            }
        }
        /// <summary>
        /// Draws a 1-based row number into each row's header area, 10 pixels right and 5 down from
        /// the row's corner.
        /// </summary>
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                SolidBrush Brush = new SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);
                Int32 i = 0;
                i = e.RowIndex + 1;
                String Line = i.ToString();
                e.Graphics.DrawString(Line, e.InheritedRowStyle.Font ?? ((Control)sender).Font, Brush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Lays out the payment panel from 17% of its width. At width 405, 0.17×405 = 68.85 rounds
        /// to 69, so the "+" label sits at 187, cmbType2 at 229 and TxtMoney2 at 329 with width
        /// 405−329−10 = 66. The remark box also starts at 229 and gets width 166.
        /// </summary>
        private void panel4_SizeChanged(object sender, EventArgs e)
        {
            TxtMoney1.Width = Convert.ToInt32(panel4.Width * 0.17);

            LblLink.Location = new Point(100 + Convert.ToInt32(panel4.Width * 0.17) + 18, 1);

            cmbType2.Location = new Point(100 + Convert.ToInt32(panel4.Width * 0.17) + 60, 7);

            TxtMoney2.Location = new Point(100 + Convert.ToInt32(panel4.Width * 0.17) + 60 + 100, 7);
            TxtMoney2.Width = Convert.ToInt32(panel4.Width - (100 + Convert.ToInt32(panel4.Width * 0.17) + 60 + 100) - 10);

            txtBalance.Width = Convert.ToInt32(panel4.Width * 0.17);

            LblMark.Location = new Point(100 + Convert.ToInt32(panel4.Width * 0.17) + 15, 50);

            TxtMark.Location = new Point(100 + Convert.ToInt32(panel4.Width * 0.17) + 15 + 45, 50);
            TxtMark.Width = Convert.ToInt32(panel4.Width - (100 + Convert.ToInt32(panel4.Width * 0.17) + 15 + 45) - 10);
        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region 收银

        #region 计算折扣、优惠、余额、现金
        private void TxtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // InitForm.CheckPoint decides which characters to block; setting Handled drops the
            // keystroke before it reaches the box.
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }
        private void TxtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }
        private void txtBalance_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// The designer wires both TxtMoney1 and TxtMoney2 to this one filter.
        /// </summary>
        private void TxtMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }

        #endregion

        #region 选中记录后获取相应的金额
        //选中时进行相应能操作
        private void dtgv_SelectionChanged(object sender, EventArgs e)
        {
            // Recomputed from scratch on every selection change. TxtMoney1 is set to the
            // receivable minus the balance, and its TextChanged handler then moves any remainder
            // into TxtMoney2 and recomputes AccountMoney.
            LblReceivableCount.Text = "0.00";
            ReceivableMoney = 0;
            CheckedFeeName = "";


            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                for (int i = 0; i < dtgv.SelectedRows.Count; i++)
                {
                    ReceivableMoney += Convert.ToDecimal(dtgv.SelectedRows[i].Cells["结算金额"].Value.ToString());
                    // Adds each item name once, so picking three rows of the same item contributes
                    // its name to the list a single time.
                    if (CheckedFeeName.Contains(dtgv.SelectedRows[i].Cells["收费项目"].Value.ToString()))
                    {
                        continue;
                    }
                    else
                    {
                        CheckedFeeName += dtgv.SelectedRows[i].Cells["收费项目"].Value.ToString() + ",";
                    }
                }

                // The community's rounding settings apply to the total, not to each row, so the
                // rows' individual rounding and this one can differ by a unit in the last place.
                ReceivableMoney = InitForm.SetDecimalPointNew(ReceivableMoney.ToString(), LingPoint, LingType);

                LblReceivableCount.Text = ReceivableMoney.ToString();

                // For example, selected rows totalling 200 with 30 of balance typed give TxtMoney1
                // = 170, so AccountMoney comes back to 200.
                TxtMoney1.Text = (ReceivableMoney - Convert.ToDecimal(txtBalance.Text.ToString())).ToString();

                AccountMoney = Convert.ToDecimal(txtBalance.Text.ToString()) + Convert.ToDecimal(TxtMoney1.Text.ToString());
                LblAmountCount.Text = AccountMoney.ToString();
            }
            else
            {
                // TxtMoney1's TextChanged handler recomputes TxtMoney2 and AccountMoney from these
                // reset values. txtBalance's handler ignores a zero value, so it adds nothing.
                TxtMoney1.Text = "0.00";
                txtBalance.Text = "0.00";

            }
        }
        #endregion

        #region 结算操作
        /// <summary>
        /// The Leave handlers run first so that every later Convert.ToDecimal sees a number instead
        /// of an empty box or a lone minus sign. The checks then run in order: room chosen, trial
        /// limit, input checks, tolerance setting, database status, deposit rule. Each check shows
        /// its own message except the two whose failures are reported here.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收银台", "结算");
            txtBalance_Leave(null, null);
            TxtMoney_Leave(null, null);
            TxtMoney2_Leave(null, null);


            if (RoomID != "")
            {
                if (CheckRegStatus())
                {
                    if (CheckNull())
                    {
                        if (CheckSet())
                        {
                            if (CheckItemStatus())
                            {
                                if (CheckDepositTag())
                                {
                                    OpenCheckInfoForm();
                                }
                            }
                            else
                            {
                                MessageBox.Show("结算失败：欠费已被结算或删除，请刷新后重试！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("结算失败：软件试用已到期，请注册！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("请选择要收费的业主！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same chain as BtnSave_Click, except that CheckNull_CodePay replaces CheckNull and the
        /// scan-payment dialog supplies the method.
        /// </summary>
        private void BtnCodePay_Click(object sender, EventArgs e)//扫码支付
        {
            InitForm.AddLog("收银台", "结算");
            txtBalance_Leave(null, null);
            TxtMoney_Leave(null, null);
            TxtMoney2_Leave(null, null);
            if (RoomID != "")
            {
                if (CheckRegStatus())
                {
                    if (CheckNull_CodePay())
                    {
                        if (CheckSet())
                        {
                            if (CheckItemStatus())
                            {
                                if (CheckDepositTag())
                                {
                                    OpenCheckInfoForm_PayCode();
                                }
                            }
                            else
                            {
                                MessageBox.Show("结算失败：欠费已被结算或删除，请刷新后重试！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("结算失败：软件试用已到期，请注册！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("请选择要收费的业主！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //扫码收款
        private void OpenCheckInfoForm_PayCode()
        {
            // Unlike OpenCheckInfoForm, this dialog also receives the receivable amount and the
            // room.
            MessageInfoForm_CodePay aw = new MessageInfoForm_CodePay();
            aw.ReceivableMoney = ReceivableMoney;
            aw.RoomID = RoomID;

            // Rows are stacked from y 65, and each visible panel moves the next one down 35
            // pixels; hidden panels take no slot. With no balance used and exact payment, panels
            // 1, 3, 4 and 6 land at y 65, 100, 135 and 170.
            int LZOpenBoxX = 20;
            int LZOpenBoxY = 65;

            aw.lblyingshou.Text = "￥ " + LblReceivableCount.Text.ToString();
            aw.panel1.Location = new System.Drawing.Point(LZOpenBoxX, LZOpenBoxY);
            LZOpenBoxY = LZOpenBoxY + 35;
            if (Convert.ToDecimal(txtBalance.Text.ToString()) == 0)
            {
                aw.panel2.Visible = false;
            }
            else
            {
                aw.lblyue.Text = "￥ " + txtBalance.Text.Trim().ToString();
                aw.panel2.Visible = true;
                aw.panel2.Location = new System.Drawing.Point(LZOpenBoxX, LZOpenBoxY);
                LZOpenBoxY = LZOpenBoxY + 35;
            }

            aw.lblshoukuan.Text = "￥ " + (Convert.ToDecimal(TxtMoney1.Text.Trim().ToString()) + Convert.ToDecimal(TxtMoney2.Text.Trim().ToString())).ToString();
            aw.panel3.Visible = true;
            aw.panel3.Location = new System.Drawing.Point(LZOpenBoxX, LZOpenBoxY);
            LZOpenBoxY = LZOpenBoxY + 35;

            aw.lbljiesuan.Text = "￥ " + LblAmountCount.Text.ToString();
            aw.panel4.Visible = true;
            aw.panel4.Location = new System.Drawing.Point(LZOpenBoxX, LZOpenBoxY);
            LZOpenBoxY = LZOpenBoxY + 35;

            // The note explains the difference that AddBalance will book. For example, 应收 200 with
            // 250 collected reports 50 going into the owner's balance.
            if (AccountMoney == ReceivableMoney)
            {
                aw.panel5.Visible = false;
            }
            else if (AccountMoney > ReceivableMoney)
            {
                aw.Lblzhuanru.Text = "多收的 " + (AccountMoney - ReceivableMoney) + " 元自动转入本业主的余额";
                aw.panel5.Visible = true;
                aw.panel5.Location = new System.Drawing.Point(LZOpenBoxX, LZOpenBoxY);
                LZOpenBoxY = LZOpenBoxY + 35;
            }
            else if (AccountMoney < ReceivableMoney)
            {
                aw.Lblzhuanru.Text = "少收的 " + (ReceivableMoney - AccountMoney) + " 元从本业主的余额中扣除";
                aw.panel5.Visible = true;
                aw.panel5.Location = new System.Drawing.Point(LZOpenBoxX, LZOpenBoxY);
                LZOpenBoxY = LZOpenBoxY + 35;
            }

            aw.Lblfangshi.Text = "扫码支付";
            aw.panel6.Location = new System.Drawing.Point(LZOpenBoxX, LZOpenBoxY);

            aw.StartPosition = FormStartPosition.CenterScreen;

            DialogResult result = aw.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The method ID comes from the dialog rather than the combo, so the charge record
                // stores the scanned method as method 1.
                ReceiveType1 = aw.ReceiveMoneyID;
                CashOK();
                //初始化收款方式
                InitReceiveType();
            }
        }
        /// <summary>
        /// 初始化收款方式
        /// </summary>
        private void InitReceiveType()
        {
            // The handlers are called directly because setting SelectedIndex to a value it already
            // holds raises no event. This way ReceiveType1, ReceiveType2 and cmbType2's list
            // always reset.
            cmbType1.SelectedIndex = 0;
            cmbType2.SelectedIndex = 0;
            cmbType1_SelectedIndexChanged(null, null);
            cmbType2_SelectedIndexChanged(null, null);
        }

        //结算前检查所选的费用信息是否存在
        private bool CheckItemStatus()
        {
            // Asks the database about every selected row and fails if any row is missing or its
            // status is not "0". The grid shows every row whose status is not 1, so rows with
            // other status values can be visible and still fail here.
            bool tag = true;
            for (int i = dtgv.SelectedRows.Count - 1; i >= 0; i--)
            {
                string sqlstr = "select Receive_Fee_Status from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + dtgv.SelectedRows[i].Cells[0].Value.ToString();

                DataTable dt = SQLHelper.GetDatatable(sqlstr);
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0][0].ToString() != "0")
                    {
                        tag = false;
                    }
                }
                else
                {
                    tag = false;
                }
            }
            return tag;
        }

        //结算前检查所选的费用信息是否存在
        private bool CheckItemStatusByReceivableID(string Accounts_Receivable_ID)
        {
            // Single-row form of CheckItemStatus, used before deleting a row or adjusting a stop
            // reading.
            bool tag = true;
            string sqlstr = "select Receive_Fee_Status from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + Accounts_Receivable_ID;

            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString() != "0")
                {
                    tag = false;
                }
            }
            else
            {
                tag = false;
            }
            return tag;
        }


        //打开收款确认窗体及操作
        private void OpenCheckInfoForm()
        {

            // Same layout and difference note as the scan-payment version, but the dialog gets no
            // amounts or room and the method text comes from the two combos.
            MessageInfoForm aw = new MessageInfoForm();
            int LZOpenBoxX = 20;
            int LZOpenBoxY = 65;
            aw.lblyingshou.Text = "￥ " + LblReceivableCount.Text.ToString();
            aw.panel1.Location = new System.Drawing.Point(LZOpenBoxX, LZOpenBoxY);
            LZOpenBoxY = LZOpenBoxY + 35;
            if (Convert.ToDecimal(txtBalance.Text.ToString()) == 0)
            {
                aw.panel2.Visible = false;
            }
            else
            {
                aw.lblyue.Text = "￥ " + txtBalance.Text.Trim().ToString();
                aw.panel2.Visible = true;
                aw.panel2.Location = new System.Drawing.Point(LZOpenBoxX, LZOpenBoxY);
                LZOpenBoxY = LZOpenBoxY + 35;
            }

            aw.lblshoukuan.Text = "￥ " + (Convert.ToDecimal(TxtMoney1.Text.Trim().ToString()) + Convert.ToDecimal(TxtMoney2.Text.Trim().ToString())).ToString();
            aw.panel3.Visible = true;
            aw.panel3.Location = new System.Drawing.Point(LZOpenBoxX, LZOpenBoxY);
            LZOpenBoxY = LZOpenBoxY + 35;

            aw.lbljiesuan.Text = "￥ " + LblAmountCount.Text.ToString();
            aw.panel4.Visible = true;
            aw.panel4.Location = new System.Drawing.Point(LZOpenBoxX, LZOpenBoxY);
            LZOpenBoxY = LZOpenBoxY + 35;

            if (AccountMoney == ReceivableMoney)
            {
                aw.panel5.Visible = false;
            }
            else if (AccountMoney > ReceivableMoney)
            {
                aw.Lblzhuanru.Text = "多收的 " + (AccountMoney - ReceivableMoney) + " 元自动转入本业主的余额";
                aw.panel5.Visible = true;
                aw.panel5.Location = new System.Drawing.Point(LZOpenBoxX, LZOpenBoxY);
                LZOpenBoxY = LZOpenBoxY + 35;
            }
            else if (AccountMoney < ReceivableMoney)
            {
                aw.Lblzhuanru.Text = "少收的 " + (ReceivableMoney - AccountMoney) + " 元从本业主的余额中扣除";
                aw.panel5.Visible = true;
                aw.panel5.Location = new System.Drawing.Point(LZOpenBoxX, LZOpenBoxY);
                LZOpenBoxY = LZOpenBoxY + 35;
            }

            // CheckNull has already refused a placeholder in cmbType1, so in practice the last
            // branch means both methods were chosen and shows them joined with "+".
            if (cmbType1.SelectedIndex != 0 && cmbType2.SelectedIndex == 0)
            {
                aw.Lblfangshi.Text = cmbType1.Text.ToString();
            }
            else if (cmbType1.SelectedIndex == 0 && cmbType2.SelectedIndex != 0)
            {
                aw.Lblfangshi.Text = cmbType2.Text.ToString();
            }
            else
            {
                aw.Lblfangshi.Text = cmbType1.Text.ToString() + "+" + cmbType2.Text.ToString();
            }
            aw.panel6.Location = new System.Drawing.Point(LZOpenBoxX, LZOpenBoxY);

            aw.StartPosition = FormStartPosition.CenterScreen;
            DialogResult result = aw.ShowDialog();
            if (result == DialogResult.OK)
            {
                CashOK();

                //初始化收款方式
                InitReceiveType();
            }
        }

        //系统如果是试用的话 总收款条数不能超过2000条
        private bool CheckRegStatus()
        {
            // Only RegStatus "0" is limited: fewer than 2000 charge records, not counting those
            // marked 系统初始导入, still pass. Any other RegStatus passes without a query.
            if (Main.RegStatus == "0")
            {
                sqlstr = "select Count(Charge_Record_ID) from E_Fee_Charge_Record where Charge_Record_Mark<>'系统初始导入'";
                DataTable dt1 = SQLHelper.GetDatatable(sqlstr);
                if (dt1.Rows.Count > 0)
                {
                    if (Convert.ToInt32(dt1.Rows[0][0].ToString()) < 2000)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }


        //检查系统是否设置允许交费存在误差
        private bool CheckSet()
        {
            // ReceiveSet 1 needs an exact amount, 2 allows only overpayment and 3 only
            // underpayment; other values impose nothing. For example, 应收 200 with 190 collected
            // fails under 1 and 2 and passes under 3, and AddBalance then takes the 10 from the
            // balance.
            bool tag = true;
            string strStr = "";
            if (Main.ReceiveSet == 1)
            {
                if (AccountMoney != ReceivableMoney)
                {
                    strStr += "收款失败，结算金额必须等于应收金额！";
                    tag = false;
                }
            }
            else if (Main.ReceiveSet == 2)
            {
                if (AccountMoney < ReceivableMoney)
                {
                    strStr += "收款失败，结算金额只能大于或等于应收金额，不能比应收金额少！";
                    tag = false;
                }
            }
            else if (Main.ReceiveSet == 3)
            {
                if (AccountMoney > ReceivableMoney)
                {
                    strStr += "收款失败，结算金额只能小于或等于应收金额，不能比应收金额多！";
                    tag = false;
                }
            }

            if (strStr != "")
            {
                MessageBox.Show(strStr, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return tag;
        }

        private bool CheckDepositTag()//是否可以押金费用和其他费用同时存在
        {
            // With DepositTag 1, deposit refunds may be settled with anything. Otherwise a refund
            // row, marked "0" in 1收/0退押金, must be the only row selected: one refund alone passes,
            // a refund plus any other row fails.
            if (Main.DepositTag == 1)
            {
                return true;
            }
            else
            {
                int Num = 0;
                for (int i = 0; i < dtgv.SelectedRows.Count; i++)
                {
                    if (dtgv.SelectedRows[i].Cells["1收/0退押金"].Value.ToString() == "0")//存在要退押金的费用
                    {
                        Num++;
                    }
                }
                if (dtgv.SelectedRows.Count > 1 && Num >= 1)
                {
                    MessageBox.Show("系统设置退押金需单独收取,不允许跟其他费用同时收取！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        //收款过程
        public void CashOK()
        {

            // The order matters. The bill record is written first to get its ID, and every step
            // that reads SelectedRows runs before Refresh_Method, because rebinding clears the
            // selection. Printing comes last, using the BillID captured earlier.
            string BillCode = InitForm.GetBillCode("JF", "1", "E_Fee_Charge_Record", "Charge_Record_No", "Charge_Record_ID");
            //添加账单
            if (AddBill(BillCode) == 1)
            {
                // Reads the new record's ID back by its code and community.
                string BillID = GetBillID(BillCode);

                //添加余额
                AddBalance(BillID);

                //按收费项目合并所选记录的结算金额
                MergeDT = new DataTable();
                // Sums 结算金额 per 收费项目 over the selected rows. Rows A 100, A 100 and B 50 give A 200
                // and B 50, and each A row is later stored with 200 as its merged amount.
                MergeDT.Columns.Add("收费项目");
                MergeDT.Columns.Add("结算金额", typeof(decimal));
                for (int i = 0; i < dtgv.SelectedRows.Count; i++)
                {
                    string item = dtgv.SelectedRows[i].Cells["收费项目"].Value.ToString();
                    // Single quotes in the item name are doubled so the DataTable.Select filter
                    // stays a valid string literal.
                    DataRow[] found = MergeDT.Select("收费项目='" + item.Replace("'", "''") + "'");
                    DataRow mr = found.Length > 0 ? found[0] : MergeDT.Rows.Add(item, 0m);
                    mr["结算金额"] = (decimal)mr["结算金额"] + Convert.ToDecimal(dtgv.SelectedRows[i].Cells["结算金额"].Value.ToString());
                }


                //修改选中记录的状态
                for (int i = 0; i < dtgv.SelectedRows.Count; i++)
                {
                    // Stays "0" only if the row's item is missing from MergeDT, which cannot
                    // happen because MergeDT was built from these same rows.
                    string MergeMoney = "0";//合并后的金额
                    for (int M = 0; M < MergeDT.Rows.Count; M++)
                    {
                        if (dtgv.SelectedRows[i].Cells["收费项目"].Value.ToString() == MergeDT.Rows[M]["收费项目"].ToString())
                        {
                            MergeMoney = MergeDT.Rows[M]["结算金额"].ToString();
                        }
                    }
                    // The grid's 滞纳金 and 结算金额 are what get saved, so a late fee computed only in
                    // the grid becomes permanent here.
                    SetItemStatus(dtgv.SelectedRows[i].Cells[0].Value.ToString(), BillID, dtgv.SelectedRows[i].Cells["滞纳金"].Value.ToString(), dtgv.SelectedRows[i].Cells["结算金额"].Value.ToString(), MergeMoney);
                    if (dtgv.SelectedRows[i].Cells["1收/0退押金"].Value.ToString() == "0")//存在要退押金的费用
                    {
                        // A refund row's Contact_ID is the ID of the original deposit receivable,
                        // and that receivable gets the refunded flag.
                        SetDepositStatus(dtgv.SelectedRows[i].Cells["Contact_ID"].Value.ToString());
                    }
                }
                Refresh_Method();
                PrintBill(BillID);
            }
            else
            {
                MessageBox.Show("收款失败，单据编号重复或其他原因导致！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        //状态是已退：则表示已收取押金，此处需改为已退
        private void SetDepositStatus(string Contact_ID)
        {
            // Flags the receivable whose Accounts_Receivable_ID equals the refund row's
            // Contact_ID.
            SQLHelper.Getcmd("update E_Fee_Accounts_Receivable set Receive_Fee_Refund=1 where Accounts_Receivable_ID=" + Contact_ID);
        }
        //打印单据
        private void PrintBill(string BillID)
        {
            // Modal, so the settle handler does not return until the bill window closes.
            Bill pBill = new Bill();
            pBill.StartPosition = FormStartPosition.CenterScreen;
            pBill.EditID = BillID;
            pBill.ShowDialog();

        }

        //添加余额
        private void AddBalance(string BillID)
        {
            // Books up to two balance movements. The first is the balance used, stored as a
            // negative. The second is the signed difference between collected and receivable. For
            // example, 应收 200 with 30 of balance and 190 in cash makes AccountMoney 220: first
            // −30, then +20, a net change of −10.
            decimal BalanceMoney = Convert.ToDecimal(txtBalance.Text.Trim().ToString());
            string Strr = "";
            if (BalanceMoney != 0)
            {
                Strr = "余额抵扣";
                // Using balance lowers it, so the amount is stored as a negative movement.
                BalanceMoney = 0 - BalanceMoney;
                //插入余额明细
                sqlstr = "insert into E_Fee_Balance_Detail(Room_ID,Charge_Record_ID,Business_Type,Balance_Detail_Amount,Balance_Detail_User,Balance_Detail_Date,Community_ID) values(" + RoomID + "," + BillID + ",'" + Strr + "'," + BalanceMoney + ",'" + Main.UserName + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
                SQLHelper.Getcmd(sqlstr);
                //修改余额
                UpdateBalance(BalanceMoney);
            }
            // The balance already counts inside AccountMoney, so this difference is only the over-
            // or under-payment.
            if (AccountMoney != ReceivableMoney)
            {
                if ((AccountMoney - ReceivableMoney) > 0)//多收的金额转入余额
                {
                    Strr = "多收的金额转入余额";
                    BalanceMoney = AccountMoney - ReceivableMoney;
                    //插入余额明细
                    sqlstr = "insert into E_Fee_Balance_Detail(Room_ID,Charge_Record_ID,Business_Type,Balance_Detail_Amount,Balance_Detail_User,Balance_Detail_Date,Community_ID) values(" + RoomID + "," + BillID + ",'" + Strr + "'," + BalanceMoney + ",'" + Main.UserName + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
                    SQLHelper.Getcmd(sqlstr);
                    //修改余额
                    UpdateBalance(BalanceMoney);
                }
                else
                {
                    Strr = "少收的金额从余额中扣款";
                    // AccountMoney − ReceivableMoney is negative in this branch, so the shortfall
                    // is deducted; 180 collected against 200 books −20.
                    BalanceMoney = AccountMoney - ReceivableMoney;
                    //插入余额明细
                    sqlstr = "insert into E_Fee_Balance_Detail(Room_ID,Charge_Record_ID,Business_Type,Balance_Detail_Amount,Balance_Detail_User,Balance_Detail_Date,Community_ID) values(" + RoomID + "," + BillID + ",'" + Strr + "'," + BalanceMoney + ",'" + Main.UserName + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
                    SQLHelper.Getcmd(sqlstr);
                    //修改余额
                    UpdateBalance(BalanceMoney);
                }
            }
        }

        //修改余额
        private void UpdateBalance(decimal BMoney)
        {
            // A room without a balance row gets one created with this movement as its starting
            // amount, which may be negative; later movements are added to it.
            if (Checkinfo.checkrepeatintadd("E_Fee_Balance", "Room_ID", RoomID) == 0)
            {
                SQLHelper.Getcmd("insert into E_Fee_Balance(Room_ID,Balance_Amount,Balance_User,Balance_Date,Community_ID) values(" + RoomID + "," + BMoney + ",'" + Main.UserName + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")");
            }
            else
            {
                SQLHelper.Getcmd("update E_Fee_Balance set Balance_Amount=Balance_Amount+" + BMoney + " where Room_ID=" + RoomID);
            }
        }

        //添加账单
        private int AddBill(string BillCode)
        {
            // Inserts only when the bill code is not yet used in this community, and otherwise
            // returns 0, which CashOK reports as a failure. Receivable_Money and Amount_Money both
            // get ReceivableMoney, and Charge_Record_OutMoney gets the over- or under-payment. The
            // money boxes are spliced in as raw text, which is why the settle handlers normalise
            // them first.
            if (Checkinfo.checkrepeatstringadd2("E_Fee_Charge_Record", "Charge_Record_No", BillCode, "Community_ID", Convert.ToInt32(Main.CommunityID)) == 0)
            {
                return SQLHelper.Getcmd("insert into E_Fee_Charge_Record(Room_ID,Charge_Record_No,Charging_Item_Name,Receivable_Money,Amount_Money,ReceiveMoney1_ID,Charge_Record1_Money,ReceiveMoney2_ID,Charge_Record2_Money,Charge_Record_Balance,Charge_Record_OutMoney,Charge_Record_Mark,Charge_Record_User,Charge_Record_Date,Community_ID) values (" + RoomID + ",'" + BillCode + "','" + CheckedFeeName + "'," + ReceivableMoney + "," + ReceivableMoney + "," + ReceiveType1 + "," + TxtMoney1.Text.ToString() + "," + ReceiveType2 + "," + TxtMoney2.Text.ToString() + "," + txtBalance.Text.ToString() + "," + (AccountMoney - ReceivableMoney) + ",'" + TxtMark.Text.Trim().ToString().Replace("'", "''") + "','" + Main.UserName + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")");
            }
            else
            {
                return 0;
            }
        }

        //获取账单ID
        private string GetBillID(string BillCode)
        {
            // Rows[0] assumes AddBill has just inserted this code.
            DataTable dt = SQLHelper.GetDatatable("select Charge_Record_ID from E_Fee_Charge_Record where Charge_Record_No='" + BillCode + "' and Community_ID=" + Main.CommunityID + "");
            return dt.Rows[0].ItemArray[0].ToString();
        }

        //修改当前所选中收费项目的状态
        private void SetItemStatus(string ReceivableID, string BillID, string LateFeeMoney, string AmountMoney, string ChargeMoney)
        {
            // Sets status 1 so BindData no longer shows the row, links it to the bill, and stores
            // the final amount, late fee and merged amount.
            SQLHelper.Getcmd("update E_Fee_Accounts_Receivable set Receive_Fee_Status=1,Charge_Record_ID=" + BillID + ",Fee_Amount=" + AmountMoney + ",Fee_LateAmount=" + LateFeeMoney + ",Charge_Record_Money=" + ChargeMoney + " where Accounts_Receivable_ID=" + ReceivableID);
        }
        //检查数据是否为空
        private bool CheckNull()
        {
            // A placeholder in cmbType1 is always refused. cmbType2 may stay on its placeholder
            // only while TxtMoney2 is zero.
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                if (CheckRound())
                {
                    MessageBox.Show("周期费用不允许跨账期收费！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if (cmbType1.SelectedIndex == 0)
                {
                    MessageBox.Show("请选择收款方式1！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if (cmbType1.SelectedIndex == 0 && Convert.ToDecimal(TxtMoney1.Text.Trim().ToString()) != 0)
                {
                    MessageBox.Show("请选择收款方式1！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if (cmbType2.SelectedIndex == 0 && Convert.ToDecimal(TxtMoney2.Text.Trim().ToString()) != 0)
                {
                    MessageBox.Show("请选择收款方式2！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                MessageBox.Show("请选择费用明细！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        //检查数据是否为空
        private bool CheckNull_CodePay()
        {
            // Scan payment needs a positive TxtMoney1 and a zero TxtMoney2. Neither combo is
            // checked, because the dialog supplies the method ID.
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                if (CheckRound())
                {
                    MessageBox.Show("周期费用不允许跨账期收费！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if (Convert.ToDecimal(TxtMoney1.Text.Trim().ToString()) <= 0)
                {
                    MessageBox.Show("收款金额小于0，不允许扫码支付！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if (Convert.ToDecimal(TxtMoney2.Text.Trim().ToString()) != 0)
                {
                    MessageBox.Show("扫码收款时，收款方式2的金额必须为0", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                MessageBox.Show("请选择费用明细！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        //检查有没有跨账期收费的周期费用
        private bool CheckRound()
        {
            // Returns true when a selected 周期费用 row has an unselected, unsuspended row of the same
            // item with an earlier 开始周期. For example, with rows for Jan and Feb of one item,
            // selecting only Feb is refused; if Jan is 已挂起, it passes.
            for (int i = 0; i < dtgv.Rows.Count; i++)
            {
                if (dtgv.Rows[i].Selected && dtgv.Rows[i].Cells["费用类型"].Value.ToString() == "周期费用")
                {
                    for (int j = 0; j < dtgv.Rows.Count; j++)
                    {
                        if (dtgv.Rows[j].Cells["费用类型"].Value.ToString() == "周期费用")
                        {
                            //项目名称相同、开始日期小于当前所选行的日期、未选中
                            if (dtgv.Rows[j].Selected == false)
                            {
                                if (Convert.ToDateTime(dtgv.Rows[j].Cells["开始周期"].Value.ToString()) < Convert.ToDateTime(dtgv.Rows[i].Cells["开始周期"].Value.ToString()))
                                {
                                    if (dtgv.Rows[j].Cells["收费项目"].Value.ToString() == dtgv.Rows[i].Cells["收费项目"].Value.ToString())
                                    {
                                        if (dtgv.Rows[j].Cells["状态"].Value.ToString() == "正常")
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        #region 折扣、优惠
        /// <summary>
        /// Each selected row becomes 应收金额 × rate/100 − 优惠, rounded by its own item. 应收 300 at rate
        /// 90 with 优惠 20 gives 250. A negative result counts as a failure and is not written; any
        /// late fee is not part of the stored amount.
        /// </summary>
        private void BtnRate_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收银台", "折扣");
            if (TxtRate.Text.Trim().ToString() != "")
            {
                if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
                {
                    int SelectNum = 0;
                    int SuccessNum = 0;
                    int FailureNum = 0;

                    for (int i = 0; i < dtgv.Rows.Count; i++)
                    {
                        if (dtgv.Rows[i].Selected)
                        {
                            SelectNum++;

                            // The grid's existing 优惠 is kept, so rate and discount combine no
                            // matter which is applied first.
                            decimal Sum = Convert.ToDecimal(dtgv.Rows[i].Cells["应收金额"].Value.ToString()) * (Convert.ToDecimal(TxtRate.Text.Trim().ToString()) / 100) - Convert.ToDecimal(dtgv.Rows[i].Cells["优惠"].Value.ToString());

                            //根据收费标准进行四舍五入
                            DataTable PointInfo = SQLHelper.GetPointInfoByChargeID(GetChargeIDByReceiveID(dtgv.Rows[i].Cells["Accounts_Receivable_ID"].Value.ToString()));
                            int PointNum = Convert.ToInt32(PointInfo.Rows[0]["Charging_Item_PointNumber"].ToString());
                            int PointType = Convert.ToInt32(PointInfo.Rows[0]["Charging_Item_PointType"].ToString());
                            decimal ResultSum = 0;
                            ResultSum = InitForm.SetDecimalPointNew(Sum.ToString(), PointNum, PointType);
                            Sum = ResultSum;
                            if (Sum < 0)
                            {
                                FailureNum++;
                            }
                            else
                            {
                                int iTag = SQLHelper.Getcmd("update E_Fee_Accounts_Receivable set Fee_Rate=" + TxtRate.Text.Trim().ToString() + ",Fee_Amount=" + Sum + " where Accounts_Receivable_ID=" + dtgv.Rows[i].Cells[0].Value + "");
                                if (iTag == 1)
                                {
                                    SuccessNum++;
                                }
                                else
                                {
                                    FailureNum++;
                                }
                            }
                        }
                    }
                    // Reloading discards the selection and, when the late-fee box is ticked,
                    // recomputes late fees on the new amounts.
                    BindData();

                    string TipStr = "选中 " + SelectNum.ToString() + " 条。";
                    if (SuccessNum != 0)
                    {
                        TipStr += "\n成功 " + SuccessNum.ToString() + " 条。";
                    }
                    if (FailureNum != 0)
                    {
                        TipStr += "\n失败 " + FailureNum.ToString() + " 条。";
                    }

                    MessageBox.Show(TipStr, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("请选中要打折的明细后，再进行折扣操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("折扣不能为空！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        //优惠
        private void BtnDiscount_Click(object sender, EventArgs e)
        {
            // TxtDiscount_Leave runs first so an empty box becomes "0.00" before it is parsed.
            InitForm.AddLog("收银台", "优惠");
            TxtDiscount_Leave(null, null);
            if (TxtDiscount.Text.Trim().ToString() != "")
            {
                if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
                {
                    int SelectNum = 0;
                    int SuccessNum = 0;
                    int FailureNum = 0;

                    for (int i = 0; i < dtgv.Rows.Count; i++)
                    {
                        if (dtgv.Rows[i].Selected)
                        {
                            SelectNum++;

                            // The discount is taken off each selected row in full, not split among
                            // them: three rows with 20 each lose 20. 应收 300 at 折扣 100 with 20 off
                            // gives 280.
                            decimal Sum = Convert.ToDecimal(dtgv.Rows[i].Cells["应收金额"].Value.ToString()) * (Convert.ToDecimal(dtgv.Rows[i].Cells["折扣"].Value.ToString()) / 100) - Convert.ToDecimal(TxtDiscount.Text.Trim().ToString());


                            //根据收费标准进行四舍五入
                            DataTable PointInfo = SQLHelper.GetPointInfoByChargeID(GetChargeIDByReceiveID(dtgv.Rows[i].Cells["Accounts_Receivable_ID"].Value.ToString()));
                            int PointNum = Convert.ToInt32(PointInfo.Rows[0]["Charging_Item_PointNumber"].ToString());
                            int PointType = Convert.ToInt32(PointInfo.Rows[0]["Charging_Item_PointType"].ToString());
                            decimal ResultSum = 0;
                            ResultSum = InitForm.SetDecimalPointNew(Sum.ToString(), PointNum, PointType);
                            Sum = ResultSum;
                            if (Sum < 0)
                            {
                                FailureNum++;
                            }
                            else
                            {
                                int iTag = SQLHelper.Getcmd("update E_Fee_Accounts_Receivable set Fee_Discount=" + TxtDiscount.Text.Trim().ToString() + ",Fee_Amount=" + Sum + " where Accounts_Receivable_ID=" + dtgv.Rows[i].Cells[0].Value + "");
                                if (iTag == 1)
                                {
                                    SuccessNum++;
                                }
                                else
                                {
                                    FailureNum++;
                                }
                            }
                        }
                    }
                    BindData();

                    string TipStr = "选中 " + SelectNum.ToString() + " 条。";
                    if (SuccessNum != 0)
                    {
                        TipStr += "\n成功 " + SuccessNum.ToString() + " 条。";
                    }
                    if (FailureNum != 0)
                    {
                        TipStr += "\n失败 " + FailureNum.ToString() + " 条。";
                    }

                    MessageBox.Show(TipStr, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("请选中要优惠的明细后，再进行优惠操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("优惠金额不能为空！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns "0" when the receivable no longer exists.
        /// </summary>
        private string GetChargeIDByReceiveID(string Accounts_Receivable_ID)
        {
            string Sql = "";
            Sql = "select Charging_Item_ID from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + Accounts_Receivable_ID;
            DataTable dt = SQLHelper.GetDatatable(Sql);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "0";
            }
        }
        #endregion

        #region 联动金额
        //如果余额发生变化，重新加载收款金额
        private void txtBalance_TextChanged(object sender, EventArgs e)
        {
            // Skips empty text, a lone "-" and zero, which are the in-between states while typing.
            // Otherwise TxtMoney1 becomes the receivable minus the balance, and its own handler
            // fills in the rest. For example, 200 owed with 50 of balance gives TxtMoney1 150 and
            // TxtMoney2 0.
            if (txtBalance.Text.Trim().ToString() != "" && txtBalance.Text.Trim().ToString() != "-")
            {
                if (Convert.ToDecimal(txtBalance.Text.Trim().ToString()) != 0)
                {
                    TxtMoney1.Text = (ReceivableMoney - Convert.ToDecimal(txtBalance.Text.ToString())).ToString();
                    if (TxtMoney1.Text.Trim().ToString() != "")
                    {
                        ReGetMoneySum();
                    }
                }
            }
        }
        //如果收款方式1发生变化，重新加载其他相关值
        private void TxtMoney_TextChanged(object sender, EventArgs e)
        {
            if (TxtMoney1.Text.Trim().ToString() != "" && TxtMoney1.Text.Trim().ToString() != "-")
            {
                // TxtMoney2 takes the remainder, so AccountMoney stays equal to the receivable
                // while only TxtMoney1 is edited. For example, 200 owed, no balance, 120 typed
                // gives TxtMoney2 80; typing 250 gives −50.
                TxtMoney2.Text = (ReceivableMoney - Convert.ToDecimal(txtBalance.Text.ToString()) - Convert.ToDecimal(TxtMoney1.Text.ToString())).ToString();

                ReGetMoneySum();
            }
        }

        //如果收款方式2发生变化，重新加载结算金额
        private void TxtMoney2_TextChanged(object sender, EventArgs e)
        {
            // Editing TxtMoney2 changes only the total. With TxtMoney1 at 120, typing 100 here
            // makes AccountMoney 220, and the extra 20 later goes into the balance.
            if (TxtMoney2.Text.Trim().ToString() != "" && TxtMoney2.Text.Trim().ToString() != "-")
            {
                ReGetMoneySum();
            }
        }

        //重新加载结算金额
        private void ReGetMoneySum()
        {
            // All three boxes are parsed, so this runs only after the calling handler has screened
            // its own box; the other two are expected to hold numbers already.
            AccountMoney = Convert.ToDecimal(txtBalance.Text.ToString()) + Convert.ToDecimal(TxtMoney1.Text.ToString()) + Convert.ToDecimal(TxtMoney2.Text.ToString());

            LblAmountCount.Text = AccountMoney.ToString();
        }


        #endregion

        #region 挂起解挂
        /// <summary>
        /// Only 周期费用 rows can be suspended, by setting Receive_Fee_UP=1; other selected rows are
        /// just counted. Suspended rows stay listed as 已挂起, and CheckRound no longer treats them as
        /// blocking later periods.
        /// </summary>
        private void BtnUp_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收银台", "挂起");
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                int SelectNum = 0;
                int SuccessNum = 0;
                int toillegalNum = 0;
                int FailureNum = 0;

                for (int i = 0; i < dtgv.Rows.Count; i++)
                {
                    if (dtgv.Rows[i].Selected)
                    {
                        SelectNum++;
                        if (dtgv.Rows[i].Cells["费用类型"].Value.ToString() == "周期费用")
                        {
                            int Tag = SQLHelper.Getcmd("update E_Fee_Accounts_Receivable set Receive_Fee_UP=1 where Accounts_Receivable_ID=" + dtgv.Rows[i].Cells[0].Value + "");
                            if (Tag == 1)
                            {
                                SuccessNum++;
                            }
                            else
                            {
                                FailureNum++;
                            }
                        }
                        else
                        {
                            toillegalNum++;
                        }
                    }
                }
                BindData();

                string TipStr = "选中 " + SelectNum.ToString() + " 条。";
                if (SuccessNum != 0)
                {
                    TipStr += "\n成功 " + SuccessNum.ToString() + " 条。";
                }
                if (toillegalNum != 0)
                {
                    TipStr += "\n非周期费用无法挂起 " + toillegalNum.ToString() + " 条。";
                }
                if (FailureNum != 0)
                {
                    TipStr += "\n失败 " + FailureNum.ToString() + " 条。";
                }
                MessageBox.Show(TipStr, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("请选中要挂起的明细后，再进行操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Mirror of BtnUp_Click, setting Receive_Fee_UP back to 0 for 周期费用 rows only.
        /// </summary>
        private void BtnDown_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收银台", "解挂");
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                int SelectNum = 0;
                int SuccessNum = 0;
                int toillegalNum = 0;
                int FailureNum = 0;

                for (int i = 0; i < dtgv.Rows.Count; i++)
                {
                    if (dtgv.Rows[i].Selected)
                    {
                        SelectNum++;
                        if (dtgv.Rows[i].Cells["费用类型"].Value.ToString() == "周期费用")
                        {
                            int Tag = SQLHelper.Getcmd("update E_Fee_Accounts_Receivable set Receive_Fee_UP=0 where Accounts_Receivable_ID=" + dtgv.Rows[i].Cells[0].Value + "");
                            if (Tag == 1)
                            {
                                SuccessNum++;
                            }
                            else
                            {
                                FailureNum++;
                            }
                        }
                        else
                        {
                            toillegalNum++;
                        }
                    }
                }
                BindData();

                string TipStr = "选中 " + SelectNum.ToString() + " 条。";
                if (SuccessNum != 0)
                {
                    TipStr += "\n成功 " + SuccessNum.ToString() + " 条。";
                }
                if (toillegalNum != 0)
                {
                    TipStr += "\n非周期费用无法解挂 " + toillegalNum.ToString() + " 条。";
                }
                if (FailureNum != 0)
                {
                    TipStr += "\n失败 " + FailureNum.ToString() + " 条。";
                }
                MessageBox.Show(TipStr, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("请选中要解挂的明细后，再进行操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #endregion



        #region 费用基础操作
        //临时费用
        private void BtnTem_Click(object sender, EventArgs e)
        {
            // Like the other fee buttons, this one needs a room and at least one charge item of
            // the matching type in the community; type 3 here. The dialog receives the room
            // through EditID and has this form as Owner.
            if (RoomID != "")
            {
                InitForm.AddLog("收银台", "临时费用");
                if (CheckChargeExist(3) == 1)
                {
                    FeeTem aw = new FeeTem();
                    aw.Owner = this;
                    aw.StartPosition = FormStartPosition.CenterScreen;
                    aw.EditID = RoomID;
                    aw.ShowDialog();
                }
                else
                {
                    MessageBox.Show("本小区无临时类费用！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); ;
                }
            }
            else
            {
                TxtSele.Focus();
                MessageBox.Show("请先选中一个业主后，再添加费用！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //水电费
        private void BtnReCharge_Click(object sender, EventArgs e)
        {

            if (RoomID != "")
            {
                InitForm.AddLog("收银台", "水电卡充值");

                // Type 4 charge items are the ones checked for card recharge.
                if (CheckChargeExist(4) == 1)
                {
                    FeeReCharge aw = new FeeReCharge();
                    aw.Owner = this;
                    aw.StartPosition = FormStartPosition.CenterScreen;
                    aw.EditID = RoomID;
                    aw.ShowDialog();
                }
                else
                {
                    MessageBox.Show("本小区无水电卡充值类的费用！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                TxtSele.Focus();
                MessageBox.Show("请先选中一个业主后，再添加费用！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //收押金
        private void BtnInDeposit_Click(object sender, EventArgs e)
        {
            if (RoomID != "")
            {
                InitForm.AddLog("收银台", "收押金");
                // Type 5 charge items gate both taking and refunding deposits.
                if (CheckChargeExist(5) == 1)
                {
                    FeeDeposit aw = new FeeDeposit();
                    aw.Owner = this;
                    aw.StartPosition = FormStartPosition.CenterScreen;
                    aw.EditID = RoomID;
                    aw.ShowDialog();
                }
                else
                {
                    MessageBox.Show("本小区无押金类的费用！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                TxtSele.Focus();
                MessageBox.Show("请先选中一个业主后，再添加费用！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //退押金
        private void BtnOutDeposit_Click(object sender, EventArgs e)
        {
            if (RoomID != "")
            {
                InitForm.AddLog("收银台", "退押金");
                if (CheckChargeExist(5) == 1)
                {
                    FeeReDeposit aw = new FeeReDeposit();
                    aw.Owner = this;
                    aw.StartPosition = FormStartPosition.CenterScreen;
                    aw.EditID = RoomID;
                    aw.ShowDialog();
                }
                else
                {
                    MessageBox.Show("本小区无押金类的费用！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                TxtSele.Focus();
                MessageBox.Show("请先选中一个业主后，再添加费用！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        //车位费
        private void BtnParkFee_Click(object sender, EventArgs e)
        {
            if (RoomID != "")
            {
                InitForm.AddLog("收银台", "车位费");
                // Parking fees are gated on the room having an active lease rather than on a
                // charge-item type.
                if (CheckParkExist() == 1)
                {
                    ProduceManageFeeAddEdit aw = new ProduceManageFeeAddEdit();
                    aw.Owner = this;
                    aw.StartPosition = FormStartPosition.CenterScreen;
                    aw.EditID = RoomID;
                    aw.ShowDialog();
                }
                else
                {
                    MessageBox.Show("本业主无车位，不能生成车位费用！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                TxtSele.Focus();
                MessageBox.Show("请先选中一个业主后，再添加费用！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 周期费用操作（交费记录、余额明细、周期费用、补周期费、生成下期、删除）

        //交费记录
        private void BtnBill_Click(object sender, EventArgs e)
        {
            // History and balance views need only a room, with no charge-type check.
            if (RoomID != "")
            {
                InitForm.AddLog("收银台", "交费记录");
                FeeBillList aw = new FeeBillList();
                aw.Owner = this;
                aw.StartPosition = FormStartPosition.CenterScreen;
                aw.EditID = RoomID;
                aw.ShowDialog();
            }
            else
            {
                TxtSele.Focus();
                MessageBox.Show("请先选中一个业主后，再进行操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //余额明细
        private void BtnBalanceBill_Click(object sender, EventArgs e)
        {
            if (RoomID != "")
            {
                InitForm.AddLog("收银台", "余额明细");
                FeeBalanceList aw = new FeeBalanceList();
                aw.Owner = this;
                aw.StartPosition = FormStartPosition.CenterScreen;
                aw.EditID = RoomID;
                aw.ShowDialog();
            }
            else
            {
                TxtSele.Focus();
                MessageBox.Show("请先选中一个业主后，再进行操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //周期费用
        private void BtnCycle_Click(object sender, EventArgs e)
        {
            if (RoomID != "")
            {
                InitForm.AddLog("收银台", "周期费用");
                // Type 1 charge items are the ones checked for the cyclic-fee dialog.
                if (CheckChargeExist(1) == 1)
                {
                    FeeNextRound aw = new FeeNextRound();
                    aw.Owner = this;
                    aw.StartPosition = FormStartPosition.CenterScreen;
                    aw.EditID = RoomID;
                    aw.ShowDialog();
                }
                else
                {
                    MessageBox.Show("本小区无周期类的费用！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                TxtSele.Focus();
                MessageBox.Show("请先选中一个业主后，再添加费用！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        //检查相应的费用类型是否存在
        private int CheckChargeExist(int ChargeTypeID)
        {
            // Returns 1 when the community has at least one item of that type, otherwise 0; the
            // ordering does not affect the result.
            DataTable dt = SQLHelper.GetDatatable("select Charging_Item_ID from E_Basic_Charging_Item where Charging_Type_ID=" + ChargeTypeID + " and Community_ID=" + Main.CommunityID + " order by Charging_Item_Ord Asc");
            if (dt.Rows.Count > 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }



        //检查相应的车位是否存在
        private int CheckParkExist()
        {
            // Takes the newest lease (highest Lease_ID) for each parking item and room in the
            // community, then keeps this room's leases whose type is not 3. A spot leased and then
            // given lease type 3 therefore no longer counts.
            string Sql = "";
            Sql += "select Lease_ID";
            Sql += " from E_Fee_Lease_Parking";
            Sql += " where Parking_LeaseType_ID <> 3 and Room_ID = " + RoomID;
            Sql += " and Lease_ID in (";
            Sql += "select MAX(Lease_ID) as Lease_ID";
            Sql += " from E_Fee_Lease_Parking";
            Sql += " where Community_ID = " + Main.CommunityID;
            Sql += " group by Parking_Item_ID,Room_ID)";
            Sql += " order by Room_ID asc, Parking_Item_ID asc";
            DataTable dt = SQLHelper.GetDatatable(Sql);
            if (dt.Rows.Count > 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        #endregion

        #region 其他

        private void TxtMoney_Leave(object sender, EventArgs e)
        {
            // Also called directly with null arguments by the settle buttons, so text still being
            // typed is normalised before parsing.
            if (TxtMoney1.Text.Trim().ToString() == "" || TxtMoney1.Text.Trim().ToString() == "-")
            {
                TxtMoney1.Text = "0.00";
            }
            else
            {

            }
        }

        private void TxtMoney2_Leave(object sender, EventArgs e)
        {
            if (TxtMoney2.Text.Trim().ToString() == "" || TxtMoney2.Text.Trim().ToString() == "-")
            {
                TxtMoney2.Text = "0.00";
            }
            else
            {

            }
        }

        private void txtBalance_Leave(object sender, EventArgs e)
        {
            // An empty box or lone "-" becomes "0.00", the value that the balance and payment
            // calculations can parse.
            if (txtBalance.Text.Trim().ToString() == "" || txtBalance.Text.Trim().ToString() == "-")
            {
                txtBalance.Text = "0.00";
            }
            if (Convert.ToDecimal(txtBalance.Text.Trim().ToString()) != 0)
            {

            }
        }

        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            //右键点到行菜单
            if (e.Button == MouseButtons.Right)
            {
                // A right-click on the header row (index −1) is ignored. Otherwise exactly one row
                // becomes selected, so the menu actions work on the row under the cursor.
                if (e.RowIndex >= 0)
                {
                    dtgv.ClearSelection();
                    dtgv.Rows[e.RowIndex].Selected = true;
                    if (e.ColumnIndex >= 0)
                        dtgv.CurrentCell = dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // Recorded after the selection is reset, so it is the clicked row's ID.
                    EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                    this.contextMenuStrip1.Show(MousePosition.X, MousePosition.Y);
                }
            }
        }

        /// <summary>
        /// The menu items call the same handlers as the buttons, so logging and checks are shared.
        /// </summary>
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh_Method();
        }

        private void 挂起ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BtnUp_Click(null, null);
        }
        private void 解挂ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BtnDown_Click(null, null);
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void TxtMoney_Enter(object sender, EventArgs e)
        {
            // Clearing a zero value lets typing replace it instead of appending. The empty text
            // that results is skipped by the TextChanged handlers.
            if (TxtMoney1.Text.Trim().ToString() != "")
            {
                if (Convert.ToDecimal(TxtMoney1.Text.Trim().ToString()) == 0)
                {
                    TxtMoney1.Text = "";
                }
            }
        }

        private void TxtMoney2_Enter(object sender, EventArgs e)
        {
            if (TxtMoney2.Text.Trim().ToString() != "")
            {
                if (Convert.ToDecimal(TxtMoney2.Text.Trim().ToString()) == 0)
                {
                    TxtMoney2.Text = "";
                }
            }
        }

        private void txtBalance_Enter(object sender, EventArgs e)
        {
            if (txtBalance.Text.Trim().ToString() != "")
            {
                if (Convert.ToDecimal(txtBalance.Text.Trim().ToString()) == 0)
                {
                    txtBalance.Text = "";
                }
            }
        }

        private void TxtDiscount_Enter(object sender, EventArgs e)
        {
            if (TxtDiscount.Text.Trim().ToString() != "")
            {
                if (Convert.ToDecimal(TxtDiscount.Text.Trim().ToString()) == 0)
                {
                    TxtDiscount.Text = "";
                }
            }
        }

        /// <summary>
        /// Only empty text is restored; a lone "-" is left as it is.
        /// </summary>
        private void TxtDiscount_Leave(object sender, EventArgs e)
        {
            if (TxtDiscount.Text.Trim().ToString() == "")
            {
                TxtDiscount.Text = "0.00";
            }
        }
        #endregion

        #region 明细合并打印
        private void CkMergeDetail_CheckedChanged(object sender, EventArgs e)
        {
            // Writes "Yes" or "No" into the MergeDetail connection-string entry. This also runs
            // when GetMergeDetailStatus sets Checked to a different value at load.
            if (CkMergeDetail.Checked == true)
            {
                SQLHelper.UpdateConnectionStringsConfig("MergeDetail", "Yes");
            }
            else
            {
                SQLHelper.UpdateConnectionStringsConfig("MergeDetail", "No");
            }
        }

        private void GetMergeDetailStatus()
        {
            // A missing entry defaults to ticked and is written back as "Yes", so later loads find
            // it.
            if (ConfigurationManager.ConnectionStrings["MergeDetail"] != null)
            {
                if (ConfigurationManager.ConnectionStrings["MergeDetail"].ConnectionString == "Yes")
                {
                    CkMergeDetail.Checked = true;
                }
                else
                {
                    CkMergeDetail.Checked = false;
                }
            }
            else
            {
                CkMergeDetail.Checked = true;
                SQLHelper.UpdateConnectionStringsConfig("MergeDetail", "Yes");
            }
        }

        #endregion

        //计算滞纳金
        private void CkLateFee_CheckedChanged(object sender, EventArgs e)
        {
            // Reloading rebuilds the grid from the database: ticking recomputes late fees,
            // unticking shows the stored amounts again.
            Refresh_Method();
        }

        //补周期费用
        private void BtnSupplyFee_Click(object sender, EventArgs e)
        {
            // Same gating as the cyclic-fee button: a room, and at least one type 1 item in the
            // community.
            if (RoomID != "")
            {
                if (CheckChargeExist(1) == 1)
                {
                    FeeSupplyRound aw = new FeeSupplyRound();
                    aw.Owner = this;
                    aw.StartPosition = FormStartPosition.CenterScreen;
                    aw.EditID = RoomID;
                    aw.ShowDialog();
                }
                else
                {
                    MessageBox.Show("本小区无周期类的费用！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                TxtSele.Focus();
                MessageBox.Show("请先选中一个业主后，再添加费用！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region 生成下期
        /// <summary>
        /// For each cyclic item assigned to the room, the item and room settings are loaded into
        /// fields, the start date is found, and EDate = SDate + RoundMonth months − 1 day. For
        /// example, 1 Mar with 3 months gives 31 May. With Main.ChargingType "2" a single bill
        /// covers the whole range; otherwise one bill is written per calendar month.
        /// </summary>
        private void BtnNextRound_Click(object sender, EventArgs e)
        {
            if (RoomID != "")
            {
                InitForm.AddLog("收银台", "生成下期账单");

                //查询本房间分配了哪些周期费用
                DataTable dtchr = GetRoomDisFee();

                if (dtchr.Rows.Count > 0)
                {
                    for (int a = 0; a < dtchr.Rows.Count; a++)
                    {
                        // The three calls below run in this order because each one reads fields
                        // set by the one before.
                        string ChargeID = dtchr.Rows[a]["Charging_Item_ID"].ToString();
                        string ChargeTypeID = dtchr.Rows[a]["Charging_Type_ID"].ToString();
                        string ChargeName = dtchr.Rows[a]["Charging_Item_Name"].ToString();

                        //（1）查询这个费用对应的周期费用配置及房间基本信息
                        GetRoomChargeInfo(ChargeID);

                        //（2）查询当前房间上一次对应的费用日期段范围，如果没有显示费用开始计算日期
                        GetSDate(ChargeID);

                        //（3）设置财务的财务日期
                        EDate = SDate.AddMonths(Convert.ToInt32(RoundMonth)).AddDays(-1);

                        // Checked per item, so a room that is not sold gets this message once for
                        // each cyclic item.
                        if (SaleType == "1")//已销售
                        {
                            // The round trip through short-date text drops any time of day, so
                            // later date comparisons are by day only.
                            SDate = Convert.ToDateTime(SDate.ToShortDateString());
                            EDate = Convert.ToDateTime(EDate.ToShortDateString());


                            // True whenever RoundMonth is at least 1. With a period of 0, EDate
                            // falls a day before SDate and nothing is written.
                            if (SDate <= EDate)//如果起始时间比结束时间小，可以生成费用账单
                            {
                                if (Main.ChargingType == "2")//自然月
                                {
                                    decimal ind;
                                    ind = 0;
                                    // Copies are taken because GetDateRound moves the SDate field
                                    // forward, while AddInfo below still needs the original range.
                                    DateTime SDate1 = Convert.ToDateTime(SDate.ToShortDateString());//开始日期
                                    DateTime EDate1 = Convert.ToDateTime(EDate.ToShortDateString());//结束日期
                                    // A whole-month range ends the day before the same day number.
                                    // 1 Mar to 31 May: the next day is 1 Jun and 1 = 1, so Mda =
                                    // 0×12 + 6 − 3 = 3. 15 Mar to 14 Jun also gives 3.
                                    if (SDate1.Day.ToString() == EDate1.AddDays(1).Day.ToString())
                                    {
                                        int Mda = 1;//账单月份个数
                                        int Dda = EDate1.AddDays(1).Year - SDate1.Year;
                                        Mda = Dda * 12 + EDate1.AddDays(1).Month - SDate1.Month;

                                        // For example, 3 months at a fixed 100 gives 300. Area 90
                                        // × price 2 is 180 a month, so 3 months give 540.
                                        if (ChargeFormula == "固定金额/月")
                                        {
                                            // With EmptyRoom "0", each month is scaled by
                                            // EmptyRate/100.
                                            if (EmptyRoom == "0")//计算空置房费率
                                            {
                                                ind = Mda * (ChargePrice * EmptyRate / 100);
                                            }
                                            else//不计算空置房费率
                                            {
                                                ind = (Mda * ChargePrice);
                                            }
                                        }
                                        else if (ChargeFormula == "建筑面积*单价/月")
                                        {
                                            if (EmptyRoom == "0")//计算空置房费率
                                            {
                                                ind = Mda * (BuildingArea * ChargePrice * EmptyRate / 100);
                                            }
                                            else//不计算空置房费率
                                            {
                                                ind = Mda * (BuildingArea * ChargePrice);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The range does not end on a whole month, so the segments
                                        // are summed. A full month (column 3 equal to column 4)
                                        // costs the full price, and a part month costs price ×
                                        // days/month days. Starting on 31 Jan with a 1-month
                                        // period ends on 27 Feb in a 28-day February, giving
                                        // 100/31 + 100×27/28 ≈ 3.23 + 96.43 = 99.66.
                                        DataTable datable = GetDateRound();
                                        for (int n = 0; n < datable.Rows.Count; n++)
                                        {
                                            // Columns 3 and 4 are the segment's charged days and
                                            // its month's length, compared as text.
                                            if (datable.Rows[n][3].ToString() == datable.Rows[n][4].ToString())
                                            {
                                                if (ChargeFormula == "固定金额/月")
                                                {
                                                    if (EmptyRoom == "0")//计算空置房费率
                                                    {
                                                        ind = ind + (ChargePrice * EmptyRate / 100);
                                                    }
                                                    else//不计算空置房费率
                                                    {
                                                        ind = ind + ChargePrice;
                                                    }
                                                }
                                                else if (ChargeFormula == "建筑面积*单价/月")
                                                {
                                                    if (EmptyRoom == "0")//计算空置房费率
                                                    {
                                                        ind = ind + (BuildingArea * ChargePrice * EmptyRate / 100);
                                                    }
                                                    else//不计算空置房费率
                                                    {
                                                        ind = ind + (BuildingArea * ChargePrice);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (ChargeFormula == "固定金额/月")
                                                {
                                                    if (EmptyRoom == "0")//计算空置房费率
                                                    {
                                                        ind = ind + (ChargePrice * (Convert.ToDecimal(datable.Rows[n][3].ToString()) / Convert.ToDecimal(datable.Rows[n][4].ToString())) * EmptyRate / 100);
                                                    }
                                                    else//不计算空置房费率
                                                    {
                                                        ind = ind + (ChargePrice * (Convert.ToDecimal(datable.Rows[n][3].ToString()) / Convert.ToDecimal(datable.Rows[n][4].ToString())));
                                                    }
                                                }
                                                else if (ChargeFormula == "建筑面积*单价/月")
                                                {
                                                    if (EmptyRoom == "0")//计算空置房费率
                                                    {
                                                        ind = ind + (ChargePrice * BuildingArea * (Convert.ToDecimal(datable.Rows[n][3].ToString()) / Convert.ToDecimal(datable.Rows[n][4].ToString())) * EmptyRate / 100);
                                                    }
                                                    else//不计算空置房费率
                                                    {
                                                        ind = ind + (ChargePrice * BuildingArea * (Convert.ToDecimal(datable.Rows[n][3].ToString()) / Convert.ToDecimal(datable.Rows[n][4].ToString())));
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    string ChargeMonth = "";
                                    // ChargingModel "1" names the bill after the start month and
                                    // anything else after the end month, zero-padded. A range of
                                    // 15 Mar to 14 Jun becomes …-03 or …-06.
                                    if (Main.ChargingModel == "1")
                                    {
                                        if (SDate1.Month.ToString().Length == 1)
                                        {
                                            ChargeMonth = SDate1.Year.ToString() + "-0" + SDate1.Month.ToString();
                                        }
                                        else
                                        {
                                            ChargeMonth = SDate1.Year.ToString() + "-" + SDate1.Month.ToString();
                                        }
                                    }
                                    else
                                    {
                                        if (EDate1.Month.ToString().Length == 1)
                                        {
                                            ChargeMonth = EDate1.Year.ToString() + "-0" + EDate1.Month.ToString();
                                        }
                                        else
                                        {
                                            ChargeMonth = EDate1.Year.ToString() + "-" + EDate1.Month.ToString();
                                        }
                                    }

                    

                                    //根据收费标准进行四舍五入
                                    DataTable PointInfo = SQLHelper.GetPointInfoByChargeID(ChargeID);
                                    // Rounded once for the whole range, so a month's share never
                                    // appears separately.
                                    int PointNum = Convert.ToInt32(PointInfo.Rows[0]["Charging_Item_PointNumber"].ToString());
                                    int PointType = Convert.ToInt32(PointInfo.Rows[0]["Charging_Item_PointType"].ToString());
                                    decimal ResultSum = 0;
                                    ResultSum = InitForm.SetDecimalPointNew(ind.ToString(), PointNum, PointType);
                                    AddInfo(ChargeID, ChargeName, RoomID, ChargeMonth, SDate1.ToShortDateString(), EDate1.ToShortDateString(), ResultSum, ChargePrice);
                                }
                                else//不是自然月
                                {
                                    // One bill per calendar-month segment, each with its own
                                    // account month (column 5) and dates (columns 1 and 2). 15 Mar
                                    // to 14 Jun at 100 gives 17/31 → 54.84, 100, 100 and 14/30 →
                                    // 46.67.
                                    DataTable datable = GetDateRound();
                                    for (int n = 0; n < datable.Rows.Count; n++)
                                    {
                                        decimal ind;
                                        ind = 0;

                                        // Each segment starts at zero here, so amounts never carry
                                        // over from one segment to the next.
                                        if (datable.Rows[n][3].ToString() == datable.Rows[n][4].ToString())
                                        {
                                            if (ChargeFormula == "固定金额/月")
                                            {
                                                if (EmptyRoom == "0")//计算空置房费率
                                                {
                                                    ind = ChargePrice * EmptyRate / 100;
                                                }
                                                else//不计算空置房费率
                                                {
                                                    ind = ChargePrice;
                                                }
                                            }
                                            else if (ChargeFormula == "建筑面积*单价/月")
                                            {
                                                if (EmptyRoom == "0")//计算空置房费率
                                                {
                                                    ind = BuildingArea * ChargePrice * EmptyRate / 100;
                                                }
                                                else//不计算空置房费率
                                                {
                                                    ind = BuildingArea * ChargePrice;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (ChargeFormula == "固定金额/月")
                                            {
                                                if (EmptyRoom == "0")//计算空置房费率
                                                {
                                                    ind = ChargePrice * (Convert.ToDecimal(datable.Rows[n][3].ToString()) / Convert.ToDecimal(datable.Rows[n][4].ToString())) * EmptyRate / 100;
                                                }
                                                else//不计算空置房费率
                                                {
                                                    ind = ChargePrice * (Convert.ToDecimal(datable.Rows[n][3].ToString()) / Convert.ToDecimal(datable.Rows[n][4].ToString()));
                                                }
                                            }
                                            else if (ChargeFormula == "建筑面积*单价/月")
                                            {
                                                if (EmptyRoom == "0")//计算空置房费率
                                                {
                                                    ind = ChargePrice * BuildingArea * (Convert.ToDecimal(datable.Rows[n][3].ToString()) / Convert.ToDecimal(datable.Rows[n][4].ToString())) * EmptyRate / 100;
                                                }
                                                else//不计算空置房费率
                                                {
                                                    ind = ChargePrice * BuildingArea * (Convert.ToDecimal(datable.Rows[n][3].ToString()) / Convert.ToDecimal(datable.Rows[n][4].ToString()));
                                                }
                                            }
                                        }

                                        //根据收费标准进行四舍五入
                                        DataTable PointInfo = SQLHelper.GetPointInfoByChargeID(ChargeID);
                                        // Rounding each segment separately means the bills can add
                                        // up to slightly more or less than rounding their sum.
                                        int PointNum = Convert.ToInt32(PointInfo.Rows[0]["Charging_Item_PointNumber"].ToString());
                                        int PointType = Convert.ToInt32(PointInfo.Rows[0]["Charging_Item_PointType"].ToString());
                                        decimal ResultSum = 0;
                                        ResultSum = InitForm.SetDecimalPointNew(ind.ToString(), PointNum, PointType);
                                        AddInfo(ChargeID, ChargeName, RoomID, datable.Rows[n][5].ToString(), datable.Rows[n][1].ToString(), datable.Rows[n][2].ToString(), ResultSum, ChargePrice);
                                    }
                                }
                            }
                            else//结束时间比开始时间小，不能生成费用账单
                            {

                            }
                        }
                        else
                        {
                            // Nothing is generated for this item.
                            MessageBox.Show("本房间未未售，不产生周期费用！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                    }
                }
                else
                {
                    MessageBox.Show("本房间未分配周期费用，所以无法生成下期费用账单！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // The grid and checkboxes are rebuilt and the completion message appears whether
                // or not any bill was written.
                BindData();
                GetChargeType();
                MessageBox.Show("下期费用账单生成完毕！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                TxtSele.Focus();
                MessageBox.Show("请先选中一个业主后，再进行操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //添加周期费用账单
        private int AddInfo(string ChargeID, string ChargeName, string RoomID, string AccountMonth, string AccountSDate, string AccountEDate, decimal FeeReceivables, decimal ChargePrice)
        {
            // Fee_Receivable and Fee_Amount both start at the rounded amount. The dates arrive as
            // current-culture short-date text, which the database has to parse. The RoomID
            // parameter hides the static field of the same name.
            sqlstr = "insert into E_Fee_Accounts_Receivable(Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_EDate,Charging_Item_Price,Fee_Receivable,Fee_Amount,Meter_Fee_User,Meter_Fee_Date,Community_ID)" +
                "values(" + ChargeID + ",'" + ChargeName + "'," + RoomID + ",'" + AccountMonth + "','" + AccountSDate + "','" + AccountEDate + "'," + ChargePrice + "," + FeeReceivables + "," + FeeReceivables + ",'" + Main.UserName + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
            int iTag = SQLHelper.Getcmd(sqlstr);
            return iTag;
        }

        //获取当前房间分配了哪些有效的周期费用
        private DataTable GetRoomDisFee()
        {
            // Cyclic items (Charging_Type_ID=1) assigned to the room, each joined to its name. The
            // left join keeps an assignment even when its item row is missing, with an empty name
            // and type.
            string Sql = "";
            Sql += "select TA.Charging_Item_ID,TB.Charging_Type_ID,TB.Charging_Item_Name";
            Sql += " from(";
            Sql += "select Charging_Item_ID";
            Sql += " from E_Basic_Distribut_Charging";
            Sql += " where Charging_Type_ID = 1 and Room_ID = " + RoomID;
            Sql += ") as TA left join (";
            Sql += "select Charging_Item_ID, Charging_Type_ID, Charging_Item_Name from E_Basic_Charging_Item";
            Sql += ") as TB on TA.Charging_Item_ID = TB.Charging_Item_ID";
            DataTable dt1 = SQLHelper.GetDatatable(Sql);
            return dt1;
        }

        //根据费用ID查询相关值
        private void GetRoomChargeInfo(string ChargeID)
        {
            // Cross-joins the single room row with the single item row, so a missing room or item
            // returns no row. In that case every field keeps the previous item's value or its
            // default.
            sqlstr = "select * from (select Building_Area,Sale_Type,Empty_Room,CONVERT(varchar(100), Charging_Date, 111) as Charging_Date from E_Basic_Info_Room where Room_ID=" + RoomID + ") as A," +
                "(select Charging_Item_Formula,Charging_Item_Price,Empty_Rate,Charging_Item_Period from E_Basic_Charging_Item where Charging_Item_ID=" + ChargeID + ") as B";
            DataTable dt2 = SQLHelper.GetDatatable(sqlstr);
            if (dt2.Rows.Count > 0)
            {
                BuildingArea = Convert.ToDecimal(dt2.Rows[0]["Building_Area"].ToString());
                SaleType = dt2.Rows[0]["Sale_Type"].ToString();
                EmptyRoom = dt2.Rows[0]["Empty_Room"].ToString();
                SysSdate = dt2.Rows[0]["Charging_Date"].ToString();
                ChargeFormula = dt2.Rows[0]["Charging_Item_Formula"].ToString();
                ChargePrice = Convert.ToDecimal(dt2.Rows[0]["Charging_Item_Price"].ToString());
                EmptyRate = Convert.ToDecimal(dt2.Rows[0]["Empty_Rate"].ToString());
                RoundMonth = dt2.Rows[0]["Charging_Item_Period"].ToString();
            }
            else
            {

            }
        }

        //计算起始日期
        private void GetSDate(string ChargeID)
        {
            // Voided bills are skipped, but paid and unpaid ones both count, so each press
            // continues from the newest bill even if it is still unpaid.
            sqlstr = "select top 1 CONVERT(varchar(100), Account_EDate, 111) as Account_EDate from E_Fee_Accounts_Receivable where Receive_Fee_Void=0 and Charging_Item_ID=" + ChargeID + " and Room_ID=" + RoomID + " order by Account_EDate Desc";
            DataTable dt1 = SQLHelper.GetDatatable(sqlstr);
            if (dt1.Rows.Count > 0)
            {
                OldSDate = dt1.Rows[0][0].ToString();
            }
            else
            {
                OldSDate = "";
            }

            // With no earlier bill, billing starts at the room's Charging_Date.
            if (OldSDate == "")//如果上一次计费的时间是空的，开始时间使用系统初始化时间
            {
                SDate = Convert.ToDateTime(SysSdate);
            }
            else//如果不是第一次计算费用，需要判定本次计费开始日期是在上次截至日期和系统计费开始日期之内容
            {
                // An earlier bill ending 31 May against a charging date of 1 Jan starts the next
                // range on 1 Jun. A last bill ending before the charging date starts at the
                // charging date instead.
                if (Convert.ToDateTime(OldSDate) >= Convert.ToDateTime(SysSdate))//上次计费时间>=系统计费时间
                {
                    SDate = Convert.ToDateTime(OldSDate).AddDays(1);
                }
                else//上次计费时间<系统计费时间
                {
                    SDate = Convert.ToDateTime(SysSdate);
                }
            }
        }

        //获取生成的费用日期段
        private DataTable GetDateRound()
        {
            // Splits SDate..EDate into calendar-month segments. Columns: index, start, end,
            // charged days, days in that month, account-month text.
            DataTable dt = new DataTable();
            // Inclusive month count: 15 Mar to 14 Jun spans 6 − 3 + 1 = 4 segments.
            int Rounds = (EDate.Year - SDate.Year) * 12 + (EDate.Month - SDate.Month) + 1;
            dt.Columns.Add("Date_ID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("Date_SDate", System.Type.GetType("System.DateTime"));
            dt.Columns.Add("Date_EDate", System.Type.GetType("System.DateTime"));
            dt.Columns.Add("Date_FeeDays", System.Type.GetType("System.Int32"));
            dt.Columns.Add("Date_MonthDays", System.Type.GetType("System.Int32"));
            dt.Columns.Add("Date_Month", System.Type.GetType("System.String"));

            for (int m = 1; m <= Rounds; m++)
            {
                // Equal dates make Rounds 1, so the loop writes a single one-day row.
                if (SDate == EDate)//如果时间一致，只生成一条账
                {
                    DataRow dr = dt.NewRow();

                    dr["Date_ID"] = m;
                    dr["Date_SDate"] = SDate;//该段费用开始日期
                    dr["Date_EDate"] = SDate;//该段费用结束日期

                    dr["Date_FeeDays"] = 1;//该段费用计费天数
                    dr["Date_MonthDays"] = DateTime.DaysInMonth(SDate.Year, SDate.Month);//该段费用对应月份的总天数
                    if (SDate.Month.ToString().Length == 1)
                    {
                        dr["Date_Month"] = SDate.Year + "-" + "0" + SDate.Month.ToString();//生成费用周期时使用的账务月份，2015-01
                    }
                    else
                    {
                        dr["Date_Month"] = SDate.Year + "-" + SDate.Month.ToString();//生成费用周期时使用的账务月份，2015-1
                    }

                    dt.Rows.Add(dr);
                }
                else
                {
                    // A range inside one month also makes Rounds 1 and gives a single row.
                    if (SDate.Year == EDate.Year && SDate.Month == EDate.Month)//如果是仅差几天，只生成一条账
                    {
                        DataRow dr = dt.NewRow();

                        dr["Date_ID"] = m;
                        dr["Date_SDate"] = SDate;//该段费用开始日期
                        dr["Date_EDate"] = EDate;//该段费用结束日期

                        dr["Date_FeeDays"] = (EDate - SDate).Days + 1;//该段费用计费天数
                        dr["Date_MonthDays"] = DateTime.DaysInMonth(SDate.Year, SDate.Month);//该段费用对应月份的总天数
                        if (SDate.Month.ToString().Length == 1)
                        {
                            dr["Date_Month"] = SDate.Year + "-" + "0" + SDate.Month.ToString();//生成费用周期时使用的账务月份，2015-01
                        }
                        else
                        {
                            dr["Date_Month"] = SDate.Year + "-" + SDate.Month.ToString();//生成费用周期时使用的账务月份，2015-1
                        }

                        dt.Rows.Add(dr);
                    }
                    else
                    {
                        // The first segment runs from SDate to the end of its month.
                        if (m == 1)//如果是首次生成余额明细
                        {
                            DateTime tempEDate = Convert.ToDateTime(SDate.Year.ToString() + "-" + SDate.Month.ToString() + "-" + DateTime.DaysInMonth(SDate.Year, SDate.Month).ToString());

                            if (SDate.Year == EDate.Year && SDate.Month == EDate.Month)//如果是仅差几天，只生成一条账
                            {
                                DataRow dr = dt.NewRow();

                                dr["Date_ID"] = m;
                                dr["Date_SDate"] = SDate;//该段费用开始日期
                                dr["Date_EDate"] = EDate;//该段费用结束日期

                                dr["Date_FeeDays"] = (EDate - SDate).Days + 1;//该段费用计费天数
                                dr["Date_MonthDays"] = DateTime.DaysInMonth(SDate.Year, SDate.Month);//该段费用对应月份的总天数
                                if (SDate.Month.ToString().Length == 1)
                                {
                                    dr["Date_Month"] = SDate.Year + "-" + "0" + SDate.Month.ToString();//生成费用周期时使用的账务月份，2015-01
                                }
                                else
                                {
                                    dr["Date_Month"] = SDate.Year + "-" + SDate.Month.ToString();//生成费用周期时使用的账务月份，2015-1
                                }

                                dt.Rows.Add(dr);
                            }
                            else
                            {
                                DataRow dr = dt.NewRow();

                                dr["Date_ID"] = m;
                                dr["Date_SDate"] = SDate;//该段费用开始日期
                                dr["Date_EDate"] = tempEDate;//该段费用结束日期

                                dr["Date_FeeDays"] = (tempEDate - SDate).Days + 1;//该段费用计费天数
                                dr["Date_MonthDays"] = DateTime.DaysInMonth(SDate.Year, SDate.Month);//该段费用对应月份的总天数
                                if (SDate.Month.ToString().Length == 1)
                                {
                                    dr["Date_Month"] = SDate.Year + "-" + "0" + SDate.Month.ToString();//生成费用周期时使用的账务月份，2015-01
                                }
                                else
                                {
                                    dr["Date_Month"] = SDate.Year + "-" + SDate.Month.ToString();//生成费用周期时使用的账务月份，2015-1
                                }

                                dt.Rows.Add(dr);
                            }
                        }
                        else if (m == Rounds)//如果是最后一次生成余额明细
                        {
                            // The last segment runs from the 1st of EDate's month to EDate.
                            DateTime tempSDate = Convert.ToDateTime(EDate.Year.ToString() + "-" + EDate.Month.ToString() + "-01");

                            DataRow dr = dt.NewRow();

                            dr["Date_ID"] = m;
                            dr["Date_SDate"] = tempSDate;//该段费用开始日期
                            dr["Date_EDate"] = EDate;//该段费用结束日期

                            dr["Date_FeeDays"] = (EDate - tempSDate).Days + 1;//该段费用计费天数
                            dr["Date_MonthDays"] = DateTime.DaysInMonth(EDate.Year, EDate.Month);//该段费用对应月份的总天数
                            if (EDate.Month.ToString().Length == 1)
                            {
                                dr["Date_Month"] = EDate.Year + "-" + "0" + EDate.Month.ToString();//生成费用周期时使用的账务月份，2015-01
                            }
                            else
                            {
                                dr["Date_Month"] = EDate.Year + "-" + EDate.Month.ToString();//生成费用周期时使用的账务月份，2015-1
                            }

                            dt.Rows.Add(dr);
                        }
                        else//其他的按照每月一个区段来处理
                        {
                            // Middle segments move SDate one month ahead and cover that whole
                            // month. AddMonths may clamp the day, for example 31 Jan to 28 Feb,
                            // but only the year and month are used, so clamping has no effect.
                            SDate = SDate.AddMonths(1);
                            DateTime SDate1 = Convert.ToDateTime(SDate.Year.ToString() + "-" + SDate.Month.ToString() + "-01");
                            DateTime EDate1 = Convert.ToDateTime(SDate.Year.ToString() + "-" + SDate.Month.ToString() + "-" + DateTime.DaysInMonth(SDate.Year, SDate.Month).ToString());

                            DataRow dr = dt.NewRow();

                            dr["Date_ID"] = m;
                            dr["Date_SDate"] = SDate1;//该段费用开始日期
                            dr["Date_EDate"] = EDate1;//该段费用结束日期

                            dr["Date_FeeDays"] = (EDate1 - SDate1).Days + 1;//该段费用计费天数
                            dr["Date_MonthDays"] = DateTime.DaysInMonth(SDate1.Year, SDate1.Month);//该段费用对应月份的总天数
                            // The account month comes from the already advanced SDate, so it
                            // matches this segment.
                            if (SDate.Month.ToString().Length == 1)
                            {
                                dr["Date_Month"] = SDate.Year + "-" + "0" + SDate.Month.ToString();//生成费用周期时使用的账务月份，2015-01
                            }
                            else
                            {
                                dr["Date_Month"] = SDate.Year + "-" + SDate.Month.ToString();//生成费用周期时使用的账务月份，2015-1
                            }

                            dt.Rows.Add(dr);
                        }


                    }
                }
            }
            return dt;
        }


        #endregion

        #region 删除

        /// <summary>
        /// After confirmation, each selected row is checked again in the database and then handled
        /// by Charging_Type_ID. 0 is parking and 2 is meter; 1 is cyclic and only the newest bill
        /// may go; anything else is deleted directly. The counters feed the summary message.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收银台", "删除");
            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要删除的记录后再进行删除操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                DialogResult result = MessageBox.Show("删除后不可恢复，确定要删除选中的信息吗？", "提示", MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    int SelectedNum = 0;
                    int SuccessNum = 0;
                    int FailedNum = 0;
                    int ToillegalNum = 0;//计数器
                    for (int i = 0; i < dtgv.SelectedRows.Count; i++)
                    {
                        // Local variable; it hides the EditID field for the rest of this loop.
                        string EditID = dtgv.SelectedRows[i].Cells[0].Value.ToString();

                        SelectedNum++;
                        if (CheckItemStatusByReceivableID(EditID))
                        {
                            // The type codes are compared as text from the hidden grid column.
                            if (dtgv.SelectedRows[i].Cells["Charging_Type_ID"].Value.ToString() != "0")//非车位费
                            {
                                if (dtgv.SelectedRows[i].Cells["Charging_Type_ID"].Value.ToString() != "2")//非仪表
                                {
                                    if (dtgv.SelectedRows[i].Cells["Charging_Type_ID"].Value.ToString() != "1")//非周期
                                    {
                                        //直接删除
                                        int MTag = DeleteReceivable(EditID);
                                        if (MTag == 1)
                                        {
                                            SuccessNum++;
                                        }
                                    }
                                    else//周期
                                    {
                                        //如果是最新的账单才允许删除
                                        if (CheckNewestReceivable(EditID))
                                        {
                                            int MTag = DeleteReceivable(EditID);
                                            if (MTag == 1)
                                            {
                                                SuccessNum++;
                                            }
                                        }
                                        else
                                        {
                                            ToillegalNum++;
                                        }
                                    }
                                }
                                else//仪表
                                {
                                    //1、先检查仪表是否为水电、蒸汽，并获取该费用ID

                                    //2、再检查对应的抄表记录是否为最新，只处理最新的抄表记录
                                    //根据收费项目生成靠表方式检查仪表是否为水电、蒸汽
                                    //Charging_Item_Rule = 2、3
                                    //如果是，检查对应的抄表记录是否为最新，只处理最新的抄表记录
                                    string MeterID = "";
                                    // For meter rows, Contact_ID holds the Meter_Fee_ID of the
                                    // reading that produced the charge.
                                    MeterID = GetContactIDByReceivableID(EditID);
                                    if (MeterID != "")
                                    {
                                        string ChargeID = "";
                                        ChargeID = GetChargeIDByMeterID(MeterID);
                                        if (ChargeID != "")
                                        {
                                            string MeterType = "";
                                            MeterType = GetMeterTypeByChargingID(ChargeID);
                                            if (MeterType != "")
                                            {
                                                // Only readings of Meter_Type "1" can be removed
                                                // here; other meter kinds count as failures.
                                                if (MeterType == "1")//水电
                                                {
                                                    // Only the newest reading for this room and item may
                                                    // go, so the start readings of later records stay
                                                    // consistent.
                                                    if (CheckExist(MeterID, RoomID, ChargeID))
                                                    {
                                                        // The reading is deleted first, and the receivable
                                                        // only when exactly one reading row was removed.
                                                        int i2 = SQLHelper.Getcmd("delete from E_Fee_Meter_Reading where Meter_Fee_ID=" + MeterID + "");
                                                        if (i2 == 1)
                                                        {
                                                            DeleteReceivable(EditID);
                                                            //同一抄表记录生成的损耗费用一并删除
                                                            SQLHelper.Getcmd("delete from E_Fee_Accounts_Receivable where Receive_Fee_Status=0 and Contact_ID=" + MeterID + " and Charging_Item_ID=" + ChargeID);
                                                            SuccessNum++;
                                                        }
                                                        else
                                                        {
                                                            FailedNum++;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        FailedNum++;
                                                    }
                                                }
                                                else
                                                {
                                                    FailedNum++;
                                                }
                                            }
                                            else
                                            {
                                                FailedNum++;
                                            }
                                        }
                                        else
                                        {
                                            FailedNum++;
                                        }
                                    }
                                    else
                                    {
                                        FailedNum++;
                                    }
                                }
                            }
                            else//车位费
                            {
                                //只允许删除租赁状态的最新一条信息，删除完成后自动调整剩余的账
                                //1、检查删除的费用是否为租赁状态的最新一条信息
                                string LeaseID = "";
                                // For parking rows, Contact_ID holds the Lease_ID.
                                LeaseID = GetContactIDByReceivableID(EditID);
                                if (LeaseID != "")
                                {
                                    string ParkID = "";
                                    ParkID = GetParkIDByReceivableID(EditID);

                                    if (ParkID != "")
                                    {
                                        //判定对于相同的车位费来说，该条租赁记录是否为最新的
                                        //如果为最新的，选中的车位转换为可租
                                        //如果不是最新的，选中车位成为已租状态
                                        if (CheckNewParkLease(LeaseID, ParkID))
                                        {
                                            // The lease type decides the spot's status after
                                            // removal. Types 0 and 1 give "1", types 2 and 3 give
                                            // "2", and type 4 gives "3".
                                            string LeaseType = "";
                                            LeaseType = GetLeaseTypeByLeaseID(LeaseID);
                                            string ParkStatusID = "";
                                            if (LeaseType == "0")//租赁
                                            {
                                                ParkStatusID = "1";
                                            }
                                            else if (LeaseType == "1")//出售
                                            {
                                                ParkStatusID = "1";
                                            }
                                            else if (LeaseType == "2")//换位
                                            {
                                                ParkStatusID = "2";
                                            }
                                            else if (LeaseType == "3")//转让
                                            {
                                                ParkStatusID = "2";
                                            }
                                            else if (LeaseType == "4")//非法
                                            {
                                                ParkStatusID = "3";
                                            }

                                            //2、直接删除租赁记录对应的所有信息
                                            int iTag = SQLHelper.Getcmd("delete from E_Fee_Lease_Parking where Lease_ID=" + LeaseID + "");
                                            // The spot's status and the receivable change only
                                            // when exactly one lease row was deleted.
                                            if (iTag == 1)
                                            {
                                                //3、修改车位状态
                                                UpdateStatus(ParkID, ParkStatusID);

                                                DeleteReceivable(EditID);
                                                SuccessNum++;
                                            }
                                            else
                                            {
                                                FailedNum++;
                                            }
                                        }
                                        else//不是最后一条的记录不允许删除
                                        {
                                            FailedNum++;
                                        }
                                    }
                                    else
                                    {
                                        FailedNum++;
                                    }
                                }
                                else
                                {
                                    FailedNum++;
                                }
                            }
                        }
                        else
                        {
                            FailedNum++;
                        }
                    }

                    // Failures and non-newest cyclic rows are reported separately, each with its
                    // own explanation.
                    string strStr;

                    strStr = "删除完成！\n共选中：" + SelectedNum.ToString() + "条。\n删除成功：" + SuccessNum.ToString() + "条。\n";
                    if (FailedNum > 0)
                    {
                        strStr += "删除失败：" + FailedNum.ToString() + "条（仪表、车位生成的费用请只允许删除最新的明细（房屋租赁的费用请从租赁记录中删除）！）";
                    }
                    if (ToillegalNum > 0)
                    {
                        strStr += "非最新周期费用无法删除：" + ToillegalNum.ToString() + "条（周期费用不允许跨账期删除）";
                    }

                    MessageBox.Show(strStr, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Reloading rebuilds the grid and item checkboxes, so deleted rows disappear.
                    Refresh_Method();
                }
            }
        }

        private void UpdateStatus(string ParkID, string StatusID)
        {
            // Sets the parking spot's status ID to the value chosen from the deleted lease's type.
            SQLHelper.Getcmd("update E_Basic_Parking_Item set Parking_Status_ID=" + StatusID + " where Parking_Item_ID=" + ParkID);
        }

        //检查删除车位费是否为该车位最新的
        private bool CheckNewParkLease(string BillID, string ParkID)
        {
            // A lease counts as newest when no higher Lease_ID exists for the same spot in the
            // community. The BillID parameter carries the lease ID.
            DataTable dt1 = SQLHelper.GetDatatable("select Lease_ID from E_Fee_Lease_Parking where Community_ID=" + Main.CommunityID + " and Parking_Item_ID=" + ParkID + " and Lease_ID>" + BillID);
            if (dt1.Rows.Count > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        //获取车位租赁类型
        private string GetLeaseTypeByLeaseID(string Lease_ID)
        {
            // Returns an empty string when the lease no longer exists.
            string Sql = "";
            Sql = "select Parking_LeaseType_ID from E_Fee_Lease_Parking where Lease_ID=" + Lease_ID;
            DataTable dt = SQLHelper.GetDatatable(Sql);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }


        //获取应收账款对应的租赁信息
        private string GetContactIDByReceivableID(string Accounts_Receivable_ID)
        {
            // Returns an empty string when the row is missing; a DBNull Contact_ID also ends up as
            // an empty string.
            string Sql = "";
            Sql = "select Contact_ID from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + Accounts_Receivable_ID;
            DataTable dt = SQLHelper.GetDatatable(Sql);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }


        //获取应收账款对应的车位信息
        private string GetParkIDByReceivableID(string Accounts_Receivable_ID)
        {
            // Like GetContactIDByReceivableID, a missing row or DBNull gives an empty string.
            string Sql = "";
            Sql = "select Parking_Item_ID from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + Accounts_Receivable_ID;
            DataTable dt = SQLHelper.GetDatatable(Sql);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }
        //根据仪表ID获取该表对应的费用ID
        private string GetChargeIDByMeterID(string Meter_Fee_ID)
        {
            // Returns the charge item that owns the reading, or an empty string when the reading
            // is gone.
            string Sql = "";
            Sql = "select Charging_Item_ID from E_Fee_Meter_Reading where Meter_Fee_ID=" + Meter_Fee_ID;
            DataTable dt = SQLHelper.GetDatatable(Sql);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }

        //获取仪表类型
        private string GetMeterTypeByChargingID(string Charging_Item_ID)
        {
            // Returns the item's Meter_Type as text, or an empty string when the item is missing.
            string Sql = "";
            Sql = "select Meter_Type from E_Basic_Charging_Item where Charging_Item_ID=" + Charging_Item_ID;
            DataTable dt = SQLHelper.GetDatatable(Sql);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }

        //检查是否为最新的仪表费记录
        private bool CheckExist(string BillID, string RoomID, string ChargeID)
        {
            // Treats the highest Meter_Fee_ID for the room and item as the newest reading, so any
            // higher ID means the given reading is not the latest.
            DataTable dt1 = SQLHelper.GetDatatable("select Meter_Fee_ID from E_Fee_Meter_Reading where Community_ID=" + Main.CommunityID + " and Room_ID=" + RoomID + " and Charging_Item_ID=" + ChargeID + " and Meter_Fee_ID>" + BillID);
            if (dt1.Rows.Count > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        //删除应收账款所有相关记录
        private int DeleteReceivable(string Accounts_Receivable_ID)
        {
            string Sql = "";
            Sql = "delete from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + Accounts_Receivable_ID;
            // Returns the affected-row count; callers take 1 as success.
            return SQLHelper.Getcmd(Sql);
        }

        //检查是否为最新的账单，只有最新的账单才可以被删除
        private bool CheckNewestReceivable(string RCID)
        {
            // Looks at all non-void bills with the same item and room, newest Account_EDate first,
            // and allows deletion only when the first one is this row.
            sqlstr = "";
            sqlstr += "select Accounts_Receivable_ID";
            sqlstr += " from E_Fee_Accounts_Receivable";
            sqlstr += " where Charging_Item_ID = (select Charging_Item_ID from E_Fee_Accounts_Receivable where Accounts_Receivable_ID = " + RCID + ")";
            sqlstr += " and Room_ID = (select Room_ID from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + RCID + ") and Receive_Fee_Void = 0";
            sqlstr += " order by Account_EDate Desc";
            DataTable dt1 = SQLHelper.GetDatatable(sqlstr);
            if (dt1.Rows.Count > 0)
            {
                if (dt1.Rows[0][0].ToString() == RCID)//是最新的账单，允许删除
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion



        #region 查询业主
        /// <summary>
        /// Hides the result list as soon as the box is empty, even before a key is released.
        /// </summary>
        private void TxtSele_KeyPress(object sender, KeyPressEventArgs e)
        {
            //清空查询时，隐藏查询结果
            if (TxtSele.Text.Trim() == "")
            {
                LbRoom.Visible = false;
            }
        }

        private void TxtSele_KeyUp(object sender, KeyEventArgs e)
        {
            //清空查询时，隐藏查询结果
            if (TxtSele.Text.Trim() == "")
            {
                LbRoom.Visible = false;
            }

            // Enter searches; other keys only hide the list when the box is empty.
            if (e.KeyCode == Keys.Return)
            {
                //清空查询时，隐藏查询结果
                if (TxtSele.Text.Trim() == "")
                {
                    LbRoom.Visible = false;
                }
                else
                {
                    GetRoomList(TxtSele.Text.Trim().ToString());
                }
            }
        }

        private void GetRoomList(string SeleInfo)
        {
            // Single quotes are doubled before the text is placed into the quoted LIKE patterns.
            SeleInfo = SeleInfo.Replace("'", "''");
            string Sql = "";
            // Matches the text anywhere in room code, owner or phone, or in the parking spot code,
            // lease phone, card, car code or remark. At most 50 rooms come back, ordered by
            // building, unit, floor and code. Each entry reads "building unit code owner".
            Sql += "select top 50 Room_ID,Floor_Name+' '+Unit_Name+' '+Room_Code+' '+Room_Owner as Room_Name,Room_Code,Floor_Ord,Unit_Ord,Room_Floor";
            Sql += " from(";
            Sql += "select Room_ID, Floor_ID, Unit_ID, Room_Code, Room_Owner, Room_Floor";
            Sql += " from E_Basic_Info_Room";
            Sql += " where Community_ID = " + Main.CommunityID;
            Sql += " and (Room_Code like '%" + SeleInfo + "%' or Room_Owner like '%" + SeleInfo + "%' or Tel like '%" + SeleInfo + "%'";
            Sql += " or Room_ID in (";
            Sql += " select Room_ID";
            Sql += " from E_Fee_Lease_Parking";
            Sql += " where Parking_Item_ID in (select Parking_Item_ID from E_Basic_Parking_Item where Parking_Item_Code like '%" + SeleInfo + "%') or Lease_Tel like '%" + SeleInfo + "%'";
            Sql += " or Lease_Card like '%" + SeleInfo + "%' or Lease_CarCode like '%" + SeleInfo + "%' or Lease_Mark like '%" + SeleInfo + "%')";
            Sql += ")";
            Sql += ") as TA left join (";
            Sql += "select * from E_Basic_Info_Unit";
            Sql += ") as TB on TA.Unit_ID = TB.Unit_ID left join(";
            Sql += "select * from E_Basic_Info_Floor";
            Sql += ") as TC on TB.Floor_ID = TC.Floor_ID";
            Sql += " order by Floor_Ord Asc, Unit_Ord Asc, Room_Floor Asc, Room_Code";

            DataTable dt = SQLHelper.GetDatatable(Sql);
            if (dt.Rows.Count > 0)
            {
                // the height before the rows: Mono's ListBox throws drawing one row when its height then changes
                LbRoom.Height = 200;
                // Focus moves to the list so the arrow keys and Enter act on the results.
                LbRoom.DataSource = dt;
                LbRoom.DisplayMember = "Room_Name";
                LbRoom.ValueMember = "Room_ID";
                LbRoom.Visible = true;
                LbRoom.Focus();
            }
            else
            {
                // With no match, the box is cleared so the next search starts fresh.
                LbRoom.Visible = false;
                TxtSele.Text = "";
                MessageBox.Show("没有符合条件的业主", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void lbSP_Click(object sender, EventArgs e)
        {
            // Loads the clicked room, hides the list and returns focus to the search box.
            ReloadRoomFeeInfo(LbRoom.SelectedValue.ToString());
            LbRoom.Visible = false;
            TxtSele.Focus();
        }

        private void lbSP_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter loads a room only when an item is actually selected.
                if (LbRoom.SelectedItem != null)
                {
                    ReloadRoomFeeInfo(LbRoom.SelectedValue.ToString());
                    LbRoom.Visible = false;
                    TxtSele.Focus();
                }
            }
        }

        private void ReloadRoomFeeInfo(string Room_ID)
        {
            // The same loading sequence as choosing a room in the combo, including the linked-room
            // panel.
            RoomID = Room_ID;
            GetRoomInfo();
            BindData();
            GetChargeType();

            SetLinkRoomList();
        }
        #endregion

        #region 关联的房间
        //获取关联的房间
        private DataTable GetLinkRoom(string Room_ID)
        {
            string Sql = "";

            // A room can appear in several link groups; SetLinkRoomList uses only the first row.
            Sql += "select Room_Link_ID from E_Basic_Room_LinkItem where Room_ID=" + Room_ID;
            DataTable dt = SQLHelper.GetDatatable(Sql);

            return dt;
        }


        //设置关联初始化信息
        void SetLinkRoomList()
        {
            // A room in a link group opens the side panel with the group's title and its rooms;
            // otherwise the panel is closed.
            DataTable dt = GetLinkRoom(RoomID);

            if (dt.Rows.Count > 0)
            {
                LblLinkName.Text = GetLinkNameByRoomID(RoomID);
                SetLinkLocation();

                // The tree is filled from the first group's rooms, ordered the same way as the
                // search list.
                setTreeView(TreeCommunity, 0, dt.Rows[0][0].ToString());
                TreeCommunity.ExpandAll();
            }
            else
            {
                InitLinkLocation();
            }
        }

        //获取该房间对应的关联名称
        private string GetLinkNameByRoomID(string RoomID)
        {
            string Sql = "";
            Sql += "select Room_Link_Title";
            Sql += " from E_Basic_Room_Link";
            // The title comes from the first group row for the room, matching the group
            // SetLinkRoomList shows.
            Sql += " where Room_Link_ID = (select top 1 Room_Link_ID from E_Basic_Room_LinkItem where Room_ID =" + RoomID + ")";
            DataTable dt = SQLHelper.GetDatatable(Sql);

            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }

        private void TreeCommunity_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Each node's Tag holds the Room_ID from setTreeView. Choosing a node reloads the room
            // but keeps the tree, so the user can move between rooms of one group.
            RoomID = e.Node.Tag.ToString();

            GetRoomInfo();
            BindData();
            GetChargeType();
        }

        private void LblVisit_Click(object sender, EventArgs e)
        {
            // The close label runs the same restore as a room that has no links.
            InitLinkLocation();
        }

        //关闭，界面初始化
        private void InitLinkLocation()
        {
            // Acts only while the panel is visible, so the 205 pixels given back here always match
            // what SetLinkLocation took.
            if (PanelLinkRoom.Visible)
            {
                PanelLinkRoom.Visible = false;
                dtgv.Location = new System.Drawing.Point(7, 47);
                dtgv.Width = Convert.ToInt32(dtgv.Width + 205);
            }
            else
            {
            }
        }
        //显示，设置界面
        private void SetLinkLocation()
        {
            if (PanelLinkRoom.Visible)
            {

            }
            else
            {
                // Makes room for the 200-pixel panel plus a 5-pixel gap by moving the grid to x
                // 212 and narrowing it by 205. The visibility check stops a second call from
                // shrinking it again.
                PanelLinkRoom.Visible = true;
                PanelLinkRoom.Width = 200;
                PanelLinkRoom.Location = new System.Drawing.Point(7, 47);
                dtgv.Location = new System.Drawing.Point(212, 47);
                dtgv.Width = Convert.ToInt32(dtgv.Width - 205);
            }
        }

        private void cmbType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbType2.SelectedIndex > -1)
            {
                // The combo's ValueMember is set before its DataSource, so SelectedValue here is
                // the method ID.
                ReceiveType2 = cmbType2.SelectedValue.ToString();
            }
        }
        #endregion



        private void btnclose_Click(object sender, EventArgs e)
        {
            // Logs before closing; the context-menu close item closes without a log entry.
            InitForm.AddLog("收银台", "关闭");
            this.Close();
        }

        //删除
        private void 删除toolStripMenuItem_Click(object sender, EventArgs e)
        {
            BtnDelete_Click(null, null);
        }

        #region 余额调整止码
        //通过当前选中的应收账款ID调取当前操作的调表记录对应的ID号
        private void 调整止码toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only SelectedRows[0] is used; a right-click has already reduced the selection to one
            // row. The row must be unsettled, be a meter charge (type 2) with Meter_Type "1", and
            // come from the newest reading before the edit dialog opens.
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                string EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                if (CheckItemStatusByReceivableID(EditID))
                {
                    if (dtgv.SelectedRows[0].Cells["Charging_Type_ID"].Value.ToString() == "2")
                    {
                        string ContactID = dtgv.SelectedRows[0].Cells["Contact_ID"].Value.ToString();
                        if (GetMeterTypeByContactID(ContactID) == "1")//水电表
                        {
                            // The same Contact_ID value, read again as the reading ID.
                            string MeterID = dtgv.SelectedRows[0].Cells["Contact_ID"].Value.ToString();
                            string ChargeID = GetChargeIDByMeterID(MeterID);
                            if (CheckExist(MeterID, RoomID, ChargeID))
                            {
                              
                                //重新调整当前选中的应收账款对应的止码
                                FeeEditNowReading As = new FeeEditNowReading();
                                As.Owner = this;
                                As.StartPosition = FormStartPosition.CenterScreen;
                                As.Accounts_Receivable_ID = EditID;
                                As.Charging_Item_ID = ChargeID;
                                As.Meter_Fee_ID = MeterID;
                                As.Room_ID = RoomID;
                                As.ShowDialog();
                            }
                            else
                            {
                                MessageBox.Show("调整失败：所选的不是最新的一条抄表记录，不允许调整止码", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show("调整失败：所选费用不支持止码调整，若需调整止码，请删除抄表记录并重新抄表录数", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("调整失败：所选费用不是仪表类费用，不允许调整止码", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("调整失败：费用已被删除或结算", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("请选中要调整的明细后，再进行操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        //获取仪表类型
        private string GetMeterTypeByContactID(string Contact_ID)
        {
            // Finds the meter type through the receivables linked to this Contact_ID, limited to
            // meter-type (Charging_Type_ID=2) items.
            string Sql = "";
            Sql += "select Meter_Type from E_Basic_Charging_Item";
            Sql += " where Charging_Item_ID=(";
            Sql += "select Charging_Item_ID from E_Fee_Accounts_Receivable";
            Sql += " where Contact_ID=" + Contact_ID;
            Sql += " and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Type_ID=2)";
            Sql += ")";
            DataTable dt = SQLHelper.GetDatatable(Sql);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }
        #endregion


        //绑定关联房间to Tree
        private void setTreeView(TreeView tr1, int parentId, string Room_Link_ID)
        {
            // Rebuilds the tree as a flat list, one node per room in the group, labelled "building
            // unit code". The Tag keeps the Room_ID object and Name keeps it as text.
            this.TreeCommunity.Nodes.Clear();
             
            string Sql="";
           
                Sql+="select TA.Room_ID,Floor_Name,Unit_Name,Room_Code,Room_Owner,Room_Floor,Floor_Ord,Unit_Ord";
                Sql+=" from(";
                Sql+="select * from E_Basic_Room_LinkItem where Room_Link_ID = " + Room_Link_ID;
                Sql+=") as TA left join (";
                Sql+="select Room_ID, Room_Code,Room_Owner,Room_Floor,Unit_ID from E_Basic_Info_Room";
                Sql+=") as TB on TA.Room_ID = TB.Room_ID left join (";
                Sql+="select * from E_Basic_Info_Unit";
                Sql+=") as TC on TB.Unit_ID = TC.Unit_ID left join (";
                Sql+="select * from E_Basic_Info_Floor";
                Sql+=") as TD on TC.Floor_ID = TD.Floor_ID";
                Sql+=" order by Floor_Ord ASC, Unit_Ord ASC, Room_Floor ASC, Room_Code ASC";

                DataTable dt = SQLHelper.GetDatatable(Sql);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow registerCode in dt.Rows)
                    {
                        TreeNode node = new TreeNode();
                        node.Text = registerCode["Floor_Name"].ToString() + " " + registerCode["Unit_Name"].ToString() + " " + registerCode["Room_Code"].ToString();
                        node.Tag = registerCode["Room_ID"];
                        node.Name = registerCode["Room_ID"].ToString();
                        tr1.Nodes.Add(node);
                    }
                }
            
        }

        #region 查询方式
        /// <summary>
        /// "Cmb" selects the combo panel and any other value the text search. A missing entry
        /// defaults to the combos and is written back. Setting Checked may also raise
        /// ChkSeleType_CheckedChanged, which applies and saves the same choice.
        /// </summary>
        private void GetSeleType()
        {
            if (ConfigurationManager.ConnectionStrings["SeleType"] != null)
            {
                if (ConfigurationManager.ConnectionStrings["SeleType"].ConnectionString == "Cmb")
                {
                    ChkSeleCmb.Checked = true;
                    SetSeleTypeCmb();
                }
                else
                {
                    ChkSeleCmb.Checked = false;
                    SetSeleTypeTxt();
                }
            }
            else
            {
                ChkSeleCmb.Checked = true;
                SetSeleTypeCmb();
                SQLHelper.UpdateConnectionStringsConfig("SeleType", "Cmb");
            }
        }

        private void ChkSeleType_CheckedChanged(object sender, EventArgs e)
        {
            // Saves the choice to the SeleType entry so the next load opens in the same mode.
            if (ChkSeleCmb.Checked == true)
            {
                SetSeleTypeCmb();
                SQLHelper.UpdateConnectionStringsConfig("SeleType", "Cmb");
            }
            else
            {
                SetSeleTypeTxt();
                SQLHelper.UpdateConnectionStringsConfig("SeleType", "Txt");
            }
        }
        //下拉框方式
        private void SetSeleTypeCmb()
        {
            PanelCmb.Visible = true;
            // The panel is 330 wide, so this places it flush with the group box's right edge at
            // any form width.
            PanelCmb.Location = new System.Drawing.Point(groupBox1.Width - 330, 12);

            PanelSele.Visible = false;

        }
        //直接输入方式
        private void SetSeleTypeTxt()
        {
            PanelCmb.Visible = false;
            PanelSele.Visible = true;
            // The text-search panel goes back to its fixed designer position.
            PanelSele.Location = new System.Drawing.Point(485, 12);
        }
        #endregion


        #region 进位、舍位取小数点后几位
        //获取零出头的小数位数
        private void GetLingPoint()
        {
            string strSql = "";

            // Reads the community's receive settings. Receive_Set_LingPoint and
            // Receive_Set_LingSet control how dtgv_SelectionChanged rounds the selected total.
            strSql = "select * from E_Basic_Receive_Set where Receive_Set_CommunityID=" + Main.CommunityID;
            DataTable dt = SQLHelper.GetDatatable(strSql);
            if (dt.Rows.Count > 0)
            {
                LingPoint = Convert.ToInt32(dt.Rows[0]["Receive_Set_LingPoint"].ToString());
                LingType = Convert.ToInt32(dt.Rows[0]["Receive_Set_LingSet"].ToString());
            }
            else
            {
                // Without a settings row, the field defaults are applied again.
                LingPoint = 2;
                LingType = 1;
            }
        }

        #endregion







    }
}
