/*
 * Edits one row of E_Fee_Meter_Reading and can then turn it into receivable rows in
 * E_Fee_Accounts_Receivable. The caller sets EditID, FormType and MeteType before showing the
 * form. Load reads the previous and current readings into the controls, and typing a current
 * reading keeps LblUse at current minus previous. Save validates through checknull, updates the
 * row and, when a previous reading exists, offers to generate receivables by the public-share,
 * per-room or heating path that MeteType selects. A path that inserts successfully sets
 * Meter_Fee_Status to 1, and every generation query picks only rows still at status 0, so a
 * reading is billed once.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PropertyMS.DAL;
namespace PropertyMS.Setting
{
    public class MeterItemEdit : Form
    {
        private Button btnsave;
        private Button btnclose;
        private Label label10;
        private GroupBox GB1;
        /// <summary>
        /// Blanked by GetData with a one-space custom format when the row has no previous reading.
        /// </summary>
        private DateTimePicker TxtBDate;
        private Label label22;
        private GroupBox GB4;
        private Label label2;
        /// <summary>
        /// Holds the previous reading as text. It is empty on a first reading, and adddata checks
        /// exactly that before it offers generation.
        /// </summary>
        private TextBox TxtBNum;
        private GroupBox groupBox1;
        private Label label1;
        private TextBox TxtNNum;
        private DateTimePicker TxtNDate;
        private Label label3;
        /// <summary>
        /// Shows usage as text. checknull parses it back, so it must hold a number whenever a
        /// previous reading exists.
        /// </summary>
        private Label LblUse;

        /// <summary>
        /// Meter_Fee_ID of the row being edited. It is concatenated straight into every query, so
        /// it must be set before the form loads.
        /// </summary>
        public string EditID = "";//编辑修改的记录ID

        /// <summary>
        /// Compared only in initwindow, where the view-mode value disables Save.
        /// </summary>
        public string FormType = "";//窗体类型，添加、修改或查看 
        /// <summary>
        /// "Hot" is handled as well as "Public" and "Room". Any other value skips both receivable
        /// generation and the owner refresh.
        /// </summary>
        public string MeteType = "";//抄表类型：公共表计 Public;入户表计Room
        /// <summary>
        /// Shared scratch text for SQL, overwritten by SaveData and by each insert helper.
        /// </summary>
        string sqlstr = "";
        /// <summary>
        /// Set by GetData before the current reading is loaded, because TxtNNum_TextChanged and
        /// checknull both branch on it.
        /// </summary>
        string BStatus = "0";//0-表示上期住户第一次抄表,1-表示已有上期抄表

        private System.ComponentModel.IContainer components = null;         //必须的变量
        public MeterItemEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load handler wired in InitializeComponent. The form's controls are empty until this
        /// runs.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            initwindow();
        }
        private void initwindow()
        {
            GetData();

            // Only the save button is disabled in view mode. The reading box stays editable, but
            // nothing can be written.
            if (FormType == "查看")
            {
                btnsave.Enabled = false;
            }
        }

        private void BtnReSelect_Click(object sender, EventArgs e)
        {

        }

        #region 主界面和工具条处理
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("修改抄表记录", "关闭");
            this.Close();
        }
        /// <summary>
        /// Also fires on Enter, because the form's AcceptButton is btnsave.
        /// </summary>
        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("修改抄表记录", "保存");
            adddata();
        }

        #endregion

        //获取数据
        private void GetData()
        {
            // Reads the row by position: 0 is the previous date, 1 the previous reading, 2 the
            // current date and 3 the current reading.
            DataTable Brow = SQLHelper.GetDatatable("select Befor_Date,Befor_Reading,Now_Date,Now_Reading from E_Fee_Meter_Reading where Meter_Fee_ID=" + this.EditID);
            if (Brow.Rows.Count > 0)
            {
                // An empty previous reading marks a first reading. BStatus becomes "0" and the
                // previous date picker shows nothing.
                if (Brow.Rows[0][1].ToString() == "")
                {
                    BStatus = "0";
                    TxtBDate.Format = DateTimePickerFormat.Custom;
                    TxtBDate.CustomFormat = " ";
                    TxtBNum.Text = "";
                }
                else
                {
                    BStatus = "1";
                    TxtBDate.Value = Convert.ToDateTime(Brow.Rows[0][0].ToString());
                    TxtBNum.Text = Brow.Rows[0][1].ToString();
                }

                TxtNDate.Value = Convert.ToDateTime(Brow.Rows[0][2].ToString());
                // Assigning the text raises TextChanged, which fills LblUse. BStatus and TxtBNum
                // must therefore already be set. For example, previous 150.5 and current 180 show
                // 29.5.
                TxtNNum.Text = Brow.Rows[0][3].ToString();
                TxtNNum_Leave(null, null);
            }
            else
            {
                // When no row matches EditID, the controls keep their designer defaults and the
                // form stays open.
                MessageBox.Show("获取数据失败，请重试！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //保存数据
        protected void adddata()
        {
            // Validates, writes the row and, on success, offers generation only when the previous
            // reading text is non-empty. Every generation query also requires Befor_Reading to be
            // non-null, so a first reading never yields receivables.
            TxtNNum_Leave(null, null);
            if (checknull() == true)
            {
                int msg = SaveData();
                // A return of exactly 1 from SQLHelper.Getcmd counts as success. Any other value
                // shows the failure box and leaves the form open for another try.
                if (msg == 1)
                {
                    if (TxtBNum.Text.Trim().ToString() == "")
                    {
                        MessageBox.Show("修改成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Choosing Cancel still saves the reading; it only skips generation, and
                        // the form then refreshes and closes as usual.
                        DialogResult dr = MessageBox.Show("修改成功！是否自动生成应收？", "提示", MessageBoxButtons.OKCancel);
                        if (dr == DialogResult.OK)
                        {
                            if (MeteType == "Public")
                            {
                                ProductReceivable();
                            }
                            else if (MeteType == "Room")
                            {
                                PriduceRoomReci();
                            }
                            else if (MeteType == "Hot")
                            {
                                PriduceHotReci();
                            }
                        }
                    }
                    // The refresh runs before Close, so the owner's list shows the new reading
                    // whether or not receivables were generated.
                    refreshwindow();
                    this.Close();
                }
                else
                {
                    MessageBox.Show("失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Checks run in order: non-blank, non-zero, and then, only when a previous reading exists,
        /// a date not earlier and usage not negative. The usage check reads LblUse rather than
        /// recomputing it, relying on TextChanged to keep it current. For example, previous 200 and
        /// current 180 give -20 and are rejected. On a first reading, any non-zero value passes.
        /// </summary>
        private bool checknull()
        {
            if (TxtNNum.Text.Trim().ToString() == "")
            {
                MessageBox.Show("本期读数不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (Convert.ToDecimal(TxtNNum.Text.Trim().ToString()) == 0)
            {
                MessageBox.Show("本期读数不能为 0 !", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (BStatus != "0")
            {
                if (Convert.ToDateTime(TxtNDate.Value.ToString()) < Convert.ToDateTime(TxtBDate.Value.ToString()))
                {
                    MessageBox.Show("本期抄表日期不能小于上期抄表日期!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if (Convert.ToDecimal(LblUse.Text.ToString()) < 0)
                {
                    MessageBox.Show("本期读数不能小于前期读数!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }
        private int SaveData()
        {
            // The reading is written with InvariantCulture, so the decimal separator in the SQL is
            // always a dot whatever the user's culture. Meter_Fee_Date is taken from the server
            // clock as style 120 text.
            decimal nowReading = Convert.ToDecimal(TxtNNum.Text.Trim().ToString());
            sqlstr = "update E_Fee_Meter_Reading set Now_Date='" + TxtNDate.Value.ToString() + "',Now_Reading=" + nowReading.ToString(CultureInfo.InvariantCulture) + ",Meter_Fee_User='" + Main.UserName + "',Meter_Fee_Date=CONVERT(varchar(100), GETDATE(), 120) where Meter_Fee_ID=" + this.EditID + "";
            return SQLHelper.Getcmd(sqlstr);
        }
        //公共表计生成应收
        private void ProductReceivable()
        {
            // Columns are read by index below: 0 Meter_Fee_ID, 1 Charging_Item_ID, 2 item name, 4
            // Account_Month, 5–6 dates, 7–8 readings, 10 price, 11–12 wastage name and price, 13
            // share range, and 14–16 building, unit and floor. Water_Amount is computed in SQL as
            // the current minus the previous reading.
            DataTable dt = SQLHelper.GetDatatable("select R.Meter_Fee_ID,I.Charging_Item_ID,I.Charging_Item_Name,R.Room_ID,R.Account_Month,R.Befor_Date,R.Now_Date,R.Befor_Reading,R.Now_Reading,R.Now_Reading-R.Befor_Reading as Water_Amount,I.Charging_Item_Price,Wastage_Fee_Name,Wastage_Fee,I.MeterShare_ID,R.Floor_ID,R.Unit_ID,R.Room_Floor,MeterShare_ChargeType from E_Fee_Meter_Reading R,E_Basic_Charging_Item I where R.Charging_Item_ID=I.Charging_Item_ID and R.Befor_Reading IS Not Null and R.Meter_Fee_Status=0 and R.Meter_Fee_ID=" + this.EditID + "");

            if (dt.Rows.Count > 0)
            {
                string chargeID = dt.Rows[0][1].ToString();
                string shareID = dt.Rows[0][13].ToString();//公摊范围ID
                string floorID = dt.Rows[0][14].ToString();
                string unitID = dt.Rows[0][15].ToString();
                string floorStr = dt.Rows[0][16].ToString();//楼层range
                string sharetype = dt.Rows[0]["MeterShare_ChargeType"].ToString();//公摊范围模式
                decimal FeeAmount;
                int j = 0; int k = 0; int L = 0;
                string sqlSel = "";
                // The share range decides which rooms split the usage. "1" means every room in the
                // current community, "2" one building, "3" one unit, and anything else one floor
                // of a unit. Each query also requires the room to have a
                // E_Basic_Distribut_Charging row for this charge item.
                if (shareID == "1")//小区
                {
                    sqlSel = "select R.Room_ID,Building_Area from E_Basic_Info_Room R,E_Basic_Distribut_Charging D where R.Room_ID=D.Room_ID and D.Charging_Item_ID=" + chargeID + " and R.Community_ID=" + Main.CommunityID + "";
                }
                else if (shareID == "2")//楼栋
                {
                    sqlSel = "select R.Room_ID,Building_Area from E_Basic_Info_Room R,E_Basic_Distribut_Charging D where R.Room_ID=D.Room_ID and R.Floor_ID=" + floorID + " and D.Charging_Item_ID=" + chargeID + " and R.Community_ID=" + Main.CommunityID + "";
                }
                else if (shareID == "3")//单元
                {
                    sqlSel = "select R.Room_ID,Building_Area from E_Basic_Info_Room R,E_Basic_Distribut_Charging D where R.Room_ID=D.Room_ID and R.Unit_ID=" + unitID + " and D.Charging_Item_ID=" + chargeID + " and R.Community_ID=" + Main.CommunityID + "";
                }
                else//指定楼层
                {
                    sqlSel = "select R.Room_ID,Building_Area from E_Basic_Info_Room R,E_Basic_Distribut_Charging D where R.Room_ID=D.Room_ID and R.Unit_ID=" + unitID + " and R.Room_Floor=" + floorStr + " and D.Charging_Item_ID=" + chargeID + " and R.Community_ID=" + Main.CommunityID + "";
                }

                DataTable dt2 = SQLHelper.GetDatatable(sqlSel);
                string msg;
                if (dt2.Rows.Count > 0)
                {

                    decimal WaterAmount = Convert.ToDecimal(dt.Rows[0]["Water_Amount"].ToString());
                    decimal ChargePrice = Convert.ToDecimal(dt.Rows[0]["Charging_Item_Price"].ToString());
                    // Despite its name, this holds the room count, which is the divisor for equal
                    // sharing.
                    decimal sumArea = dt2.Rows.Count;
                    decimal sumroomArea = 0;
                    for (int k2 = 0; k2 < dt2.Rows.Count; k2++)
                    {
                        sumroomArea = sumroomArea + Convert.ToDecimal(dt2.Rows[k2]["Building_Area"].ToString());
                    }

                    // Example: usage 120 and rooms of area 50, 70 and 80 (sum 200). Share type "1"
                    // gives every room 120/3 = 40. Any other type gives the room of area 50 a
                    // share of 120×50/200 = 30. The share goes through SetDecimalPointRound with
                    // 4, then is multiplied by the unit price through SetDecimalPointNew with the
                    // item's digit count and mode.
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        decimal roomArea = Convert.ToDecimal(dt2.Rows[i]["Building_Area"].ToString());
                        decimal tempA = 0;
                        if (sharetype == "1")
                        {
                            tempA = InitForm.SetDecimalPointRound((WaterAmount / sumArea).ToString(),4);
                        }
                        else
                        {
                            tempA = InitForm.SetDecimalPointRound((WaterAmount * (roomArea / sumroomArea)).ToString(), 4);
                        }
                        //表需求量要保留却费设置小数位数
                        //根据缴费ID获取小数位数及截取类型
                        DataTable point = SQLHelper.GetPointInfoByChargeID(chargeID);
                        int PointNum = Convert.ToInt32(point.Rows[0]["Charging_Item_PointNumber"].ToString());
                        int PointTpye = Convert.ToInt32(point.Rows[0]["Charging_Item_PointType"].ToString());
                        decimal tempAA = 0;
                        tempAA = InitForm.SetDecimalPointNew((tempA * ChargePrice).ToString(), PointNum, PointTpye);
                        FeeAmount= tempAA;
                        // j counts rooms attempted, k successful main inserts and L failures. When
                        // no room matches, L is set to 1 while j stays 0.
                        j = j + 1;//总计算是
                        int flag = SaveReceivableItem(dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString(), dt2.Rows[i][0].ToString(), dt.Rows[0][4].ToString(), dt.Rows[0][5].ToString(), dt.Rows[0][6].ToString(), dt.Rows[0][7].ToString(), dt.Rows[0][8].ToString(), tempA.ToString(), dt.Rows[0][10].ToString(), tempAA.ToString(), tempAA.ToString());
                        if (flag == 1)
                        {

                            // When the item's wastage name differs from that fixed label, a second
                            // receivable is inserted for the same room. It uses the same share and
                            // takes Wastage_Fee as the price, and its result does not change k or
                            // L.
                            if (dt.Rows[0][11].ToString() != "损耗费用名称")
                            {
                               FeeAmount= InitForm.SetDecimalPointNew((tempA * Convert.ToDecimal(dt.Rows[0][12].ToString())).ToString(), PointNum, PointTpye);
                               SaveReceivableItem(dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString(), dt.Rows[0][11].ToString(), dt2.Rows[i][0].ToString(), dt.Rows[0][4].ToString(), dt.Rows[0][5].ToString(), dt.Rows[0][6].ToString(), dt.Rows[0][7].ToString(), dt.Rows[0][8].ToString(), tempA.ToString(), dt.Rows[0][12].ToString(), FeeAmount.ToString(), FeeAmount.ToString());
                            }
                            k = k + 1;//成功数量
                        }
                        else
                        {
                            L = L + 1;//失败数量
                        }
                    }
                }
                else
                {
                    L = L + 1;
                }
                // The reading is marked as billed once at least one room succeeded. After that, a
                // later generation for this reading finds no row, because the query requires
                // status 0.
                if (k != 0)
                {
                    UpdateProStatus(dt.Rows[0][0].ToString());
                }
                msg = "";
                msg = msg + "应生成： " + j.ToString() + " 条。";
                if (k != 0) { msg = msg + "\n成功： " + k.ToString() + " 条。"; }
                if (L != 0) { msg = msg + "\n失败： " + L.ToString() + " 条。"; }
                MessageBox.Show(msg, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("没有需要生成应收的明细！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Builds one insert from already formatted strings. Numbers go in unquoted, text and dates
        /// go in quoted, and single quotes in the name are doubled so it stays one SQL literal. The
        /// creator and community come from Main and the timestamp from the server. Returns Getcmd's
        /// result, which callers compare with 1.
        /// </summary>
        private int SaveReceivableItem(string ContactID, string ChargeID, string ChargeName, string RoomID, string AccountMonth, string AccountSDate, string AccountEdate, string StartReading, string ThisReading, string MeterAmount, string ChargingPrice, string FeeReceivable, string FeeAmount)
        {
            sqlstr = "insert into E_Fee_Accounts_Receivable(Contact_ID,Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_Edate,Start_Reading,This_Reading,Meter_Amount,Charging_Item_Price,Fee_Receivable,Fee_Amount,Meter_Fee_User,Meter_Fee_Date,Community_ID)";
            sqlstr = sqlstr + "values(" + ContactID + "," + ChargeID + ",'" + ChargeName.Replace("'", "''") + "'," + RoomID + ",'" + AccountMonth + "','" + AccountSDate + "','" + AccountEdate + "'," + StartReading + "," + ThisReading + "," + MeterAmount + "," + ChargingPrice + "," + FeeReceivable + " ," + FeeAmount + ",'" + Main.UserName + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
            int flag = SQLHelper.Getcmd(sqlstr);
            return flag;
        }

        /// <summary>
        /// Status 1 removes the reading from every generation query, since all of them filter on
        /// Meter_Fee_Status = 0.
        /// </summary>
        private void UpdateProStatus(string MeteFeeID)
        {
            SQLHelper.Getcmd("update E_Fee_Meter_Reading set Meter_Fee_Status=1 where Meter_Fee_ID=" + MeteFeeID + "");
        }

        //入户表计生成应收
        private void PriduceRoomReci()
        {
            // Produces one receivable for the reading's own room, with fee = Water_Amount (index
            // 9) × item price (index 10). For example, 30 × 3.5 = 105 before SetDecimalPointNew
            // applies the item's digit settings.
            DataTable dt = SQLHelper.GetDatatable("select R.Meter_Fee_ID,I.Charging_Item_ID,I.Charging_Item_Name,R.Room_ID,R.Account_Month,R.Befor_Date,R.Now_Date,R.Befor_Reading,R.Now_Reading,R.Now_Reading-R.Befor_Reading as Water_Amount,I.Charging_Item_Price,Wastage_Fee_Name,Wastage_Fee from E_Fee_Meter_Reading R,E_Basic_Charging_Item I where R.Charging_Item_ID=I.Charging_Item_ID and R.Befor_Reading IS Not Null and R.Meter_Fee_Status=0 and R.Meter_Fee_ID=" + this.EditID + "");

            if (dt.Rows.Count > 0)
            {
                //表需求量要保留计费设置小数位数
                //根据缴费ID获取小数位数及截取类型
                DataTable point = SQLHelper.GetPointInfoByChargeID(dt.Rows[0]["Charging_Item_ID"].ToString());
                int PointNum = Convert.ToInt32(point.Rows[0]["Charging_Item_PointNumber"].ToString());
                int PointTpye = Convert.ToInt32(point.Rows[0]["Charging_Item_PointType"].ToString());
                decimal tempAA = 0;
                tempAA = InitForm.SetDecimalPointNew((Convert.ToDecimal(dt.Rows[0][9].ToString()) * Convert.ToDecimal(dt.Rows[0][10].ToString())).ToString(), PointNum, PointTpye);
                //生成水费
                decimal FeeAmount = tempAA;
                int flag = SaveRoomRece(dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString(), dt.Rows[0][3].ToString(), dt.Rows[0][4].ToString(), dt.Rows[0][5].ToString(), dt.Rows[0][6].ToString(), dt.Rows[0][7].ToString(), dt.Rows[0][8].ToString(), dt.Rows[0][9].ToString(), dt.Rows[0][10].ToString(), tempAA.ToString(), tempAA.ToString());
                if (flag == 1)
                {
                    // Status is set right after the main insert and before the wastage row, so the
                    // reading counts as billed whatever the wastage insert returns.
                    UpdateRoomStatus(dt.Rows[0][0].ToString());
                    //生成损耗
                    if (dt.Rows[0][11].ToString() != "损耗费用名称")
                    {
                        FeeAmount = InitForm.SetDecimalPointNew((Convert.ToDecimal(dt.Rows[0][9].ToString()) * Convert.ToDecimal(dt.Rows[0][12].ToString())).ToString(), PointNum, PointTpye);
                        SaveRoomRece(dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString(), dt.Rows[0][11].ToString(), dt.Rows[0][3].ToString(), dt.Rows[0][4].ToString(), dt.Rows[0][5].ToString(), dt.Rows[0][6].ToString(), dt.Rows[0][7].ToString(), dt.Rows[0][8].ToString(), dt.Rows[0][9].ToString(), dt.Rows[0][12].ToString(), FeeAmount.ToString(), FeeAmount.ToString());
                    }
                    MessageBox.Show("生成成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("生成失败！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("没有需要生成应收的明细！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //生成入户的应收
        private int SaveRoomRece(string ContactID, string ChargeID, string ChargeName, string RoomID, string AccountMonth, string AccountSDate, string AccountEdate, string StartReading, string ThisReading, string MeterAmount, string ChargingPrice, string FeeReceivable, string FeeAmount)
        {
            // Builds the same insert as SaveReceivableItem and is used by the per-room path.
            // Callers treat a return of 1 as success.
            sqlstr = "insert into E_Fee_Accounts_Receivable(Contact_ID,Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_Edate,Start_Reading,This_Reading,Meter_Amount,Charging_Item_Price,Fee_Receivable,Fee_Amount,Meter_Fee_User,Meter_Fee_Date,Community_ID)";
            sqlstr = sqlstr + "values(" + ContactID + "," + ChargeID + ",'" + ChargeName.Replace("'", "''") + "'," + RoomID + ",'" + AccountMonth + "','" + AccountSDate + "','" + AccountEdate + "'," + StartReading + "," + ThisReading + "," + MeterAmount + "," + ChargingPrice + "," + FeeReceivable + " ," + FeeAmount + ",'" + Main.UserName + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
            int flag = SQLHelper.Getcmd(sqlstr);
            return flag;
        }

        //更新抄表状态
        private void UpdateRoomStatus(string MeteFeeID)
        {
            // Same status update as UpdateProStatus, used by the per-room path.
            SQLHelper.Getcmd("update E_Fee_Meter_Reading set Meter_Fee_Status=1 where Meter_Fee_ID=" + MeteFeeID + "");
        }

        //生成采暖的应收
        private void PriduceHotReci()
        {
            #region 查询语句
            // Joins the status-0 heating reading (Meter_Type 3) for EditID to its room's area
            // (TB), the heating item's basic price, metered price and linked item ID (TC), the
            // linked item's name, formula and price (TD), and the amount already received for it
            // (TE).
            string sqlSelect = "";
            sqlSelect += "select TA.Meter_Fee_ID,TA.Charging_Item_ID,TA.Room_ID,TA.Account_Month,TA.Befor_Date,TA.Now_Date,TA.Befor_Reading,TA.Now_Reading,Water_Amount,";
            sqlSelect += "TB.Building_Area,暖表费用名称,基础热价,计量热价,关联退费ID,收取暖费名称,收费计算公式,收费单价,ISNULL(取暖已收金额,0) 取暖已收金额";
            sqlSelect += " from(";
            sqlSelect += "select Meter_Fee_ID, MR.Charging_Item_ID, Room_ID, Account_Month, Befor_Date, Now_Date, Befor_Reading, Now_Reading, Now_Reading - Befor_Reading as Water_Amount";
            sqlSelect += " from E_Fee_Meter_Reading MR, E_Basic_Charging_Item CI";
            sqlSelect += " where Befor_Reading IS Not Null and MR.Charging_Item_ID = CI.Charging_Item_ID and CI.Meter_Type = 3";
            sqlSelect += " and Meter_Fee_Status = 0 and Meter_Fee_ID=" + this.EditID + "";
            sqlSelect += ") as TA left join (";
            sqlSelect += "select Room_ID, Building_Area from E_Basic_Info_Room";
            sqlSelect += ") as TB on TA.Room_ID = TB.Room_ID left join(";
            sqlSelect += "select Charging_Item_ID, Charging_Item_Name as '暖表费用名称', Charging_Item_BasicHotPrice '基础热价', Charging_Item_NumberHotPrice '计量热价', Charging_Item_TuiFeeID '关联退费ID'";
            sqlSelect += " from E_Basic_Charging_Item where Meter_Type = 3";
            sqlSelect += ") as TC on TA.Charging_Item_ID = TC.Charging_Item_ID left join(";
            sqlSelect += "select Charging_Item_ID, Charging_Item_Name '收取暖费名称', Charging_Item_Formula '收费计算公式', Charging_Item_Price '收费单价'";
            sqlSelect += " from E_Basic_Charging_Item";
            sqlSelect += ") as TD on TC.关联退费ID = TD.Charging_Item_ID left join (";
            sqlSelect += "select distinct Room_ID,Charging_Item_ID,Fee_Amount '取暖已收金额'";
            sqlSelect += " from E_Fee_Accounts_Receivable";
            // TE takes only paid, non-void receivables whose Contact_ID equals this reading's
            // MeterTuiTag_ID. ISNULL in the outer select turns no match into 0.
            sqlSelect += " where Receive_Fee_Status = 1 and Receive_Fee_Void = 0 and Contact_ID =(select top 1 MeterTuiTag_ID from E_Fee_Meter_Reading where Meter_Fee_ID=" + this.EditID + ")";
            sqlSelect += ") as TE on TA.Room_ID = TE.Room_ID and TD.Charging_Item_ID=TE.Charging_Item_ID";

            #endregion
            // Columns are read below by the aliases given in the query, so renaming an alias
            // requires the same change in the reads.
            DataTable dt = SQLHelper.GetDatatable(sqlSelect);
            if (dt.Rows.Count > 0)
            {       
                decimal FeeAmount;
                decimal tuifee = Convert.ToDecimal(dt.Rows[0]["取暖已收金额"].ToString());
                decimal RBuildarea = Convert.ToDecimal(dt.Rows[0]["Building_Area"].ToString());
                decimal Jprice = Convert.ToDecimal(dt.Rows[0]["基础热价"].ToString());
                decimal tempA = Convert.ToDecimal(dt.Rows[0]["Water_Amount"].ToString());
                decimal Jprice2 = Convert.ToDecimal(dt.Rows[0]["计量热价"].ToString());

                //表需求量要保留却费设置小数位数
                //根据缴费ID获取小数位数及截取类型
                DataTable point = SQLHelper.GetPointInfoByChargeID(dt.Rows[0]["Charging_Item_ID"].ToString());
                int PointNum = Convert.ToInt32(point.Rows[0]["Charging_Item_PointNumber"].ToString());
                int PointTpye = Convert.ToInt32(point.Rows[0]["Charging_Item_PointType"].ToString());
                // Fee = area × basic price + usage × metered price, minus the amount already
                // received. Example: area 100 at 20 plus usage 50 at 10 gives 2500. With 3000
                // already received the receivable is -500; with nothing received it is 2500.
                if (Convert.ToDecimal(dt.Rows[0]["取暖已收金额"].ToString()) != 0)
                {
                    FeeAmount = 0 - (tuifee - (RBuildarea * Jprice + tempA * Jprice2));
                    FeeAmount = InitForm.SetDecimalPointNew(FeeAmount.ToString(), PointNum, PointTpye);
                }
                else
                {
                    //面积*基础热价
                    FeeAmount = RBuildarea * Jprice + tempA * Jprice2;
                    FeeAmount = InitForm.SetDecimalPointNew(FeeAmount.ToString(), PointNum, PointTpye);
                }
                // The row is recorded under the heating item's ID and name but with the linked
                // item's unit price.
                int flag = SaveReceivableItem(dt.Rows[0]["Meter_Fee_ID"].ToString(), dt.Rows[0]["Charging_Item_ID"].ToString(), dt.Rows[0]["暖表费用名称"].ToString(), dt.Rows[0]["Room_ID"].ToString(), dt.Rows[0]["Account_Month"].ToString(), dt.Rows[0]["Befor_Date"].ToString(), dt.Rows[0]["Now_Date"].ToString(), dt.Rows[0]["Befor_Reading"].ToString(), dt.Rows[0]["Now_Reading"].ToString(), dt.Rows[0]["Water_Amount"].ToString(), dt.Rows[0]["收费单价"].ToString(), FeeAmount.ToString(), FeeAmount.ToString());
                if (flag == 1)
                {
                    UpdateHotStatus(dt.Rows[0]["Meter_Fee_ID"].ToString());
                    MessageBox.Show("生成成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("生成失败！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("没有需要生成应收的明细！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //生成采暖费的应收
        private int SaveHotRece(string ContactID, string ChargeID, string ChargeName, string RoomID, string AccountMonth, string AccountSDate, string AccountEdate, string StartReading, string ThisReading, string MeterAmount, string ChargingPrice, string FeeReceivable, string FeeAmount)
        {
            sqlstr = "insert into E_Fee_Accounts_Receivable(Contact_ID,Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_Edate,Start_Reading,This_Reading,Meter_Amount,Charging_Item_Price,Fee_Receivable,Fee_Amount,Meter_Fee_User,Meter_Fee_Date,Community_ID)";
            sqlstr = sqlstr + "values(" + ContactID + "," + ChargeID + ",'" + ChargeName.Replace("'", "''") + "'," + RoomID + ",'" + AccountMonth + "','" + AccountSDate + "','" + AccountEdate + "'," + StartReading + "," + ThisReading + "," + MeterAmount + "," + ChargingPrice + "," + FeeReceivable + " ," + FeeAmount + ",'" + Main.UserName + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
            int flag = SQLHelper.Getcmd(sqlstr);
            return flag;
        }

        //更新暖表的状态
        private void UpdateHotStatus(string MeteFeeID)
        {
            // Same status update as the other paths, used here for the heating path.
            SQLHelper.Getcmd("update E_Fee_Meter_Reading set Meter_Fee_Status=1 where Meter_Fee_ID=" + MeteFeeID + "");
        }

        /// <summary>
        /// The owner is cast to the list form that matches MeteType. When the cast yields null, the
        /// refresh is skipped and no error is raised.
        /// </summary>
        private void refreshwindow()
        {
            //判断调用那个Form ，调用刷新方法
            if (MeteType == "Public")
            {
                PublicMeterItem Driwin = this.Owner as PublicMeterItem;//Mono gives a tab-hosted page no Owner
                Driwin?.Refresh_Method();
            }
            else if (MeteType == "Room")
            {
                RoomMeterItem Driwin = this.Owner as RoomMeterItem;//Mono gives a tab-hosted page no Owner
                Driwin?.Refresh_Method();
            }
            else if (MeteType == "Hot")
            {
                HotMeterItem Driwin = this.Owner as HotMeterItem;//Mono gives a tab-hosted page no Owner
                Driwin?.Refresh_Method();
            }
        }

        private void TxtNNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keystrokes for which InitForm.CheckPoint returns true are marked handled and never
            // reach the box.
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }

        private void TxtNNum_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps LblUse at current minus previous reading while the user types. Text that does not
        /// parse leaves the last value shown. With no previous reading, the label shows a fixed
        /// text instead of a number.
        /// </summary>
        private void TxtNNum_TextChanged(object sender, EventArgs e)
        {
            if (BStatus != "0")
            {
                decimal nowNum;
                if (decimal.TryParse(TxtNNum.Text.ToString(), out nowNum))
                {
                    LblUse.Text = (nowNum - Convert.ToDecimal(TxtBNum.Text.ToString())).ToString();
                }
            }
            else
            {
                LblUse.Text = "无";
            }
        }


        #region 生成本窗体的控件及组合（编辑用户）
        /// <summary> 清理所有正在使用的资源。</summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so in practice only the base disposal
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds three groups: the previous reading with both of its controls disabled, the
        /// current reading with handlers on TxtNNum, and usage holding LblUse. Enter triggers Save
        /// through AcceptButton, and Load is hooked to UserInfoAddEdit_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterItemEdit));
            this.label10 = new System.Windows.Forms.Label();
            this.btnsave = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.GB1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtBNum = new System.Windows.Forms.TextBox();
            this.TxtBDate = new System.Windows.Forms.DateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.GB4 = new System.Windows.Forms.GroupBox();
            this.LblUse = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtNNum = new System.Windows.Forms.TextBox();
            this.TxtNDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.GB1.SuspendLayout();
            this.GB4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(10, 29);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(37, 20);
            this.label10.TabIndex = 42;
            this.label10.Text = "用量";
            // 
            // btnsave
            // 
            this.btnsave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsave.Location = new System.Drawing.Point(426, 287);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(65, 27);
            this.btnsave.TabIndex = 3;
            this.btnsave.Text = "保存";
            this.btnsave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(515, 287);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // GB1
            // 
            this.GB1.Controls.Add(this.label2);
            this.GB1.Controls.Add(this.TxtBNum);
            this.GB1.Controls.Add(this.TxtBDate);
            this.GB1.Controls.Add(this.label22);
            this.GB1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GB1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.GB1.Location = new System.Drawing.Point(20, 15);
            this.GB1.Name = "GB1";
            this.GB1.Size = new System.Drawing.Size(560, 70);
            this.GB1.TabIndex = 50;
            this.GB1.TabStop = false;
            this.GB1.Text = "上期抄表信息";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(295, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 50;
            this.label2.Text = "上期读数";
            // 
            // TxtBNum
            // 
            this.TxtBNum.Enabled = false;
            this.TxtBNum.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtBNum.ForeColor = System.Drawing.Color.Black;
            this.TxtBNum.Location = new System.Drawing.Point(363, 26);
            this.TxtBNum.Name = "TxtBNum";
            this.TxtBNum.Size = new System.Drawing.Size(180, 25);
            this.TxtBNum.TabIndex = 49;
            this.TxtBNum.Text = "0.00";
            // 
            // TxtBDate
            // 
            this.TxtBDate.Cursor = System.Windows.Forms.Cursors.Default;
            this.TxtBDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.TxtBDate.Enabled = false;
            this.TxtBDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtBDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtBDate.Location = new System.Drawing.Point(76, 26);
            this.TxtBDate.Name = "TxtBDate";
            this.TxtBDate.Size = new System.Drawing.Size(180, 25);
            this.TxtBDate.TabIndex = 100;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(10, 28);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 20);
            this.label22.TabIndex = 12;
            this.label22.Text = "抄表日期";
            // 
            // GB4
            // 
            this.GB4.Controls.Add(this.LblUse);
            this.GB4.Controls.Add(this.label10);
            this.GB4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GB4.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.GB4.Location = new System.Drawing.Point(22, 202);
            this.GB4.Name = "GB4";
            this.GB4.Size = new System.Drawing.Size(558, 70);
            this.GB4.TabIndex = 51;
            this.GB4.TabStop = false;
            this.GB4.Text = "用量";
            // 
            // LblUse
            // 
            this.LblUse.AutoSize = true;
            this.LblUse.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblUse.ForeColor = System.Drawing.Color.Red;
            this.LblUse.Location = new System.Drawing.Point(70, 28);
            this.LblUse.Name = "LblUse";
            this.LblUse.Size = new System.Drawing.Size(41, 21);
            this.LblUse.TabIndex = 43;
            this.LblUse.Text = "0.00";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.TxtNNum);
            this.groupBox1.Controls.Add(this.TxtNDate);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.groupBox1.Location = new System.Drawing.Point(22, 109);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(558, 70);
            this.groupBox1.TabIndex = 101;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "本期抄表信息";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(295, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 50;
            this.label1.Text = "本期读数";
            // 
            // TxtNNum
            // 
            this.TxtNNum.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtNNum.ForeColor = System.Drawing.Color.Black;
            this.TxtNNum.Location = new System.Drawing.Point(363, 26);
            this.TxtNNum.Name = "TxtNNum";
            this.TxtNNum.Size = new System.Drawing.Size(180, 25);
            this.TxtNNum.TabIndex = 49;
            this.TxtNNum.Text = "0.00";
            this.TxtNNum.TextChanged += new System.EventHandler(this.TxtNNum_TextChanged);
            this.TxtNNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNNum_KeyPress);
            this.TxtNNum.Leave += new System.EventHandler(this.TxtNNum_Leave);
            // 
            // TxtNDate
            // 
            this.TxtNDate.Cursor = System.Windows.Forms.Cursors.Default;
            this.TxtNDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.TxtNDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtNDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtNDate.Location = new System.Drawing.Point(76, 26);
            this.TxtNDate.Name = "TxtNDate";
            this.TxtNDate.Size = new System.Drawing.Size(180, 25);
            this.TxtNDate.TabIndex = 100;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(10, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 12;
            this.label3.Text = "抄表日期";
            // 
            // MeterItemEdit
            // 
            this.AcceptButton = this.btnsave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(599, 328);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GB4);
            this.Controls.Add(this.GB1);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnsave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MeterItemEdit";
            this.Text = "AddEdit";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            this.GB1.ResumeLayout(false);
            this.GB1.PerformLayout();
            this.GB4.ResumeLayout(false);
            this.GB4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
