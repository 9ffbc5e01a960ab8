/*
 * Generates receivable rows for one room. On load it lists each active item whose type is named
 * 周期费用, is distributed to the room and belongs to the current community, one checkbox per item. On
 * 生成 it computes an amount for each checked item over a date range and inserts the rows into
 * E_Fee_Accounts_Receivable. For each item, SaveData calls GetDistributed, GetRoomChargeInfo and
 * GetSDate in that order, and these fill shared fields that the fee math then reads. When
 * Main.ChargingType is "2", one row covers the whole range; otherwise GetDateRound splits the
 * range into calendar months and each month gets its own row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>
    /// The form works on one item at a time, and each lookup overwrites the fields below before the
    /// fee math reads them.
    /// </summary>
    public class FeeNextRound : Form
    {
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panelFee;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker TxtEDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker txtSDate;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.IContainer components = null;

        public string FormType = "";
        /// <summary>
        /// The room ID, put straight into every query, so it must be set before the form loads,
        /// because AddTxt on Load already uses it.
        /// </summary>
        public string EditID = "";
        /// <summary>
        /// GetSDate sets SDate for each item, and GetDateRound then moves it forward month by
        /// month. EDate is read from TxtEDate once per save and cut to its date part.
        /// </summary>
        DateTime SDate, EDate;
        /// <summary>
        /// Shared query buffer. Each query method overwrites it just before running, so its text
        /// only matters right after that assignment.
        /// </summary>
        string sqlstr = "";
        /// <summary>
        /// ChargeFormula, ChargePrice, BuildingArea, SaleType, EmptyRoom and EmptyRate are filled
        /// from one row by GetRoomChargeInfo. When no row comes back, they keep the previous item's
        /// values or these defaults.
        /// </summary>
        string ChargeFormula = "";
        decimal ChargePrice = 0;
        decimal BuildingArea = 0;
        /// <summary>
        /// Only "1" lets an item be charged; any other value skips the item without counting it.
        /// </summary>
        string SaleType = "1";
        /// <summary>
        /// With "1", no rate scaling is applied; with "0", every monthly charge is multiplied by
        /// EmptyRate percent.
        /// </summary>
        string EmptyRoom = "1";
        decimal EmptyRate = 0;
        /// <summary>
        /// The room's Charging_Date as yyyy/mm/dd text from CONVERT style 111, used by GetSDate as
        /// the earliest possible start.
        /// </summary>
        string SysSdate = "";
        /// <summary>
        /// Holds the Account_EDate of the latest non-void receivable for the current room and item,
        /// or empty text when there is none; it is an end date, not a start.
        /// </summary>
        string OldSDate = "";


        public FeeNextRound()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the checkboxes are built from EditID first, then the start picker is
        /// blanked, then CheckRole may enable it.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            AddTxt(this.panelFee);
            initwindow();
            CheckRole();
        }


        #region 检查日期权限
        /// <summary>
        /// The start picker is disabled in the designer. It becomes usable only when Main.HP
        /// contains this form's Name followed by "-btnEditStartDate"; otherwise the start always
        /// comes from GetSDate's stored dates.
        /// </summary>
        private void CheckRole()
        {
            //检查开始日期权限
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnEditStartDate"))
            {
                this.txtSDate.Enabled = true;
            }
        }
        #endregion

        private void initwindow()
        {
            // A custom format of one space shows the picker empty, so its Text trims to "", and
            // CheckDate and GetSDate read that as no start date picked.
            this.txtSDate.Format = DateTimePickerFormat.Custom;
            this.txtSDate.CustomFormat = " ";
        }

        private void txtSDate_ValueChanged(object sender, EventArgs e)
        {
            // Once the user changes the value, the picker switches to the long date format, its
            // Text is no longer blank, and the picked date takes part in GetSDate.
            this.txtSDate.Format = DateTimePickerFormat.Long;
            this.txtSDate.CustomFormat = null; 
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("收银台", "周期费用-关闭");
            this.Close();
        }
        /// <summary>
        /// 保存信息
        /// </summary>
        private void btnsave_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("收银台", "周期费用-生成");
            SaveData();
        }

        #region 保存数据
        private void SaveData()
        {
            // The end picker always has a value; the start is resolved later, for each item.
            EDate = this.TxtEDate.Value;
            // A picked start after the end stops the whole save with a warning; an unpicked start
            // always passes this check.
            if (CheckDate() == "0")
            {
                MessageBox.Show("开始日期不能大于结束日期", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // where counts the rows that should be generated, success counts AddInfo calls
                // made, and error counts the exception that ends the loop.
                int where = 0;
                int success = 0;
                int error = 0;
                // treedt gets one row per checked checkbox: column 0 holds the item ID, 1 its type
                // ID and 2 its name, as filled by getFeeChecked.
                DataTable treedt = new DataTable();
                treedt.Columns.Add("Fee_ID", Type.GetType("System.String"));
                treedt.Columns.Add("Type_ID", Type.GetType("System.String"));
                treedt.Columns.Add("Charging_Item_Name", Type.GetType("System.String"));
                treedt = getFeeChecked(treedt);
                if (treedt.Rows.Count > 0)
                {
                    // A single try wraps the whole item loop. The first exception stops all
                    // remaining items, leaves the rows already inserted in place and sets error to
                    // 1.
                    try
                    {
                        // Items are passed over silently, adding nothing to where, if they are not
                        // distributed to the room, have a SaleType other than "1", or get a
                        // resolved start after the end, for example when the last receivable
                        // already reaches past TxtEDate.
                        for (int i = 0; i < treedt.Rows.Count; i++)
                        {
                            //检查费用是否分配
                            if (GetDistributed(EditID, treedt.Rows[i][0].ToString()) == "1")
                            {
                                //获取房间计费信息
                                GetRoomChargeInfo(EditID, treedt.Rows[i][0].ToString());
                                //获取开始时间
                                GetSDate(EditID, treedt.Rows[i][0].ToString());
                                //出售情况
                                if (SaleType == "1")
                                {
                                    // The date-only round trip drops any time of day from the
                                    // pickers, so the comparison and the later day counts work in
                                    // whole days.
                                    SDate = Convert.ToDateTime(SDate.ToShortDateString());
                                    EDate = Convert.ToDateTime(EDate.ToShortDateString());

                                    //账务日起小于账务日止
                                    if (SDate <= EDate)
                                    {
                                        //计费方式
                                        if (Main.ChargingType == "2")
                                        {
                                            where++;
                                            #region 按自然月计费
                                            //小数
                                            decimal d_fee = 0;
                                            // These keep the original range, because GetDateRound
                                            // below moves the SDate field forward.
                                            DateTime Date_SDate = Convert.ToDateTime(SDate.ToShortDateString());
                                            DateTime Date_EDate = Convert.ToDateTime(EDate.ToShortDateString());
                                            //判断是否整月
                                            if (Date_SDate.Day.ToString() == Date_EDate.AddDays(1).Day.ToString())
                                            {
                                                // Whole-month case: the start day equals the day
                                                // after the end. For 2024-01-15 to 2024-03-14, the
                                                // day after is 2024-03-15, day 15 matches, and
                                                // number = 0*12 + 3 - 1 = 2 months. For 2024-01-01
                                                // to 2024-03-31, the day after is 2024-04-01 and
                                                // number = 3.
                                                int number = 1;
                                                int Year_number = Date_EDate.AddDays(1).Year - Date_SDate.Year;
                                                number = Year_number * 12 + Date_EDate.AddDays(1).Month - Date_SDate.Month;
                                                //计算金额
                                                if (ChargeFormula == "固定金额/月")
                                                {
                                                    /*空置率*/
                                                    if (EmptyRoom == "0")
                                                    {
                                                        // With EmptyRoom "0", each month costs ChargePrice
                                                        // times EmptyRate percent: 3 months at 200 with rate
                                                        // 50 give 3 * 100 = 300. Only the two formula
                                                        // strings tested here produce an amount; any other
                                                        // text leaves d_fee at 0, and the row is still
                                                        // inserted.
                                                        d_fee = number * (ChargePrice * EmptyRate / 100);
                                                    }
                                                    else
                                                    {
                                                        d_fee = number * ChargePrice;
                                                    }
                                                }
                                                else if (ChargeFormula == "建筑面积*单价/月")
                                                {
                                                    /*空置率*/
                                                    if (EmptyRoom == "0")
                                                    {
                                                        // Area formula: 3 months at area 80 and price 2.5
                                                        // give 3 * 200 = 600 without scaling, or 300 with
                                                        // EmptyRate 50 when EmptyRoom is "0".
                                                        d_fee = number * (BuildingArea * ChargePrice * EmptyRate / 100);
                                                    }
                                                    else
                                                    {
                                                        d_fee = number * (BuildingArea * ChargePrice);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Otherwise the range is summed month by month: full
                                                // months at the monthly price, partial months
                                                // prorated. For 2024-01-10 to 2024-02-20 the rows
                                                // are 22 of 31 days and 20 of 29 days, so a fixed
                                                // 310 per month gives 310*22/31 + 310*20/29, about
                                                // 220 + 213.79.
                                                DataTable dt = GetDateRound();
                                                for (int k = 0; k < dt.Rows.Count; k++)
                                                {
                                                    // The day counts are compared as text; equal counts
                                                    // mean the row spans its whole month, so the full
                                                    // monthly charge is added.
                                                    if (dt.Rows[k]["Date_FeeDays"].ToString() == dt.Rows[k]["Date_MonthDays"].ToString())
                                                    {
                                                        //计算金额
                                                        if (ChargeFormula == "固定金额/月")
                                                        {
                                                            /*空置率*/
                                                            if (EmptyRoom == "0")
                                                            {
                                                                d_fee += (ChargePrice * EmptyRate / 100);
                                                            }
                                                            else
                                                            {
                                                                d_fee += (ChargePrice);
                                                            }
                                                        }
                                                        else if (ChargeFormula == "建筑面积*单价/月")
                                                        {
                                                            /*空置率*/
                                                            if (EmptyRoom == "0")
                                                            {
                                                                d_fee += (BuildingArea * ChargePrice * EmptyRate / 100);
                                                            }
                                                            else
                                                            {
                                                                d_fee += (BuildingArea * ChargePrice);
                                                            }
                                                        }

                                                    }
                                                    else
                                                    {
                                                        //计算金额
                                                        if (ChargeFormula == "固定金额/月")
                                                        {
                                                            /*空置率*/
                                                            if (EmptyRoom == "0")
                                                            {
                                                                // Partial month: the charge is scaled by fee days
                                                                // over days in that month, then by EmptyRate
                                                                // percent.
                                                                d_fee += (ChargePrice * (Convert.ToDecimal(dt.Rows[k]["Date_FeeDays"].ToString()) / Convert.ToDecimal(dt.Rows[k]["Date_MonthDays"].ToString())) * EmptyRate / 100);
                                                            }
                                                            else
                                                            {
                                                                d_fee += (ChargePrice * (Convert.ToDecimal(dt.Rows[k]["Date_FeeDays"].ToString()) / Convert.ToDecimal(dt.Rows[k]["Date_MonthDays"].ToString())));
                                                            }
                                                        }
                                                        else if (ChargeFormula == "建筑面积*单价/月")
                                                        {
                                                            /*空置率*/
                                                            if (EmptyRoom == "0")
                                                            {
                                                                d_fee += (ChargePrice * BuildingArea * (Convert.ToDecimal(dt.Rows[k]["Date_FeeDays"].ToString()) / Convert.ToDecimal(dt.Rows[k]["Date_MonthDays"].ToString())) * EmptyRate / 100);
                                                            }
                                                            else
                                                            {
                                                                d_fee += (ChargePrice * BuildingArea * (Convert.ToDecimal(dt.Rows[k]["Date_FeeDays"].ToString()) / Convert.ToDecimal(dt.Rows[k]["Date_MonthDays"].ToString())));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            //形成账期
                                            string Date_Month = "";
                                            // The account month is yyyy-MM, taken from the start
                                            // date when Main.ChargingModel is "1" and from the end
                                            // date otherwise. Single-digit months get a leading
                                            // zero, so March 2024 becomes 2024-03.
                                            if (Main.ChargingModel == "1")
                                            {
                                                if (Date_SDate.Month.ToString().Length == 1)
                                                {
                                                    Date_Month = Date_SDate.Year.ToString() + "-0" + Date_SDate.Month.ToString();
                                                }
                                                else
                                                {
                                                    Date_Month = Date_SDate.Year.ToString() + "-" + Date_SDate.Month.ToString();
                                                }
                                            }
                                            else
                                            {
                                                if (Date_EDate.Month.ToString().Length == 1)
                                                {
                                                    Date_Month = Date_EDate.Year.ToString() + "-0" + Date_EDate.Month.ToString();
                                                }
                                                else
                                                {
                                                    Date_Month = Date_EDate.Year.ToString() + "-" + Date_EDate.Month.ToString();
                                                }
                                            }
                                            //获取金额
                                            DataTable PointDT = DAL.SQLHelper.GetPointInfoByChargeID(treedt.Rows[i][0].ToString());
                                            // The item's point settings come from the first row
                                            // returned by GetPointInfoByChargeID. The raw d_fee
                                            // text and both numbers go to SetDecimalPointNew,
                                            // whose result is the amount stored.
                                            int number_1 = Convert.ToInt32(PointDT.Rows[0]["Charging_Item_PointNumber"].ToString());
                                            int number_2 = Convert.ToInt32(PointDT.Rows[0]["Charging_Item_PointType"].ToString());
                                            decimal sum_amount = 0;
                                            sum_amount = DAL.InitForm.SetDecimalPointNew(d_fee.ToString(), number_1, number_2);
                                            // One row for the whole range: item ID, item name,
                                            // room, account month, the original start and end
                                            // dates, the amount and the unit price.
                                            AddInfo(treedt.Rows[i][0].ToString(), treedt.Rows[i][2].ToString(), this.EditID, Date_Month, Date_SDate.ToShortDateString(), Date_EDate.ToShortDateString(), sum_amount, ChargePrice);
                                            // In this mode where and success each rise by one per
                                            // item.
                                            success++;
                                            #endregion
                                        }
                                        else
                                        {
                                            #region 按周期计费
                                            // Periodic mode inserts one receivable per
                                            // calendar-month row from GetDateRound and counts each
                                            // month in where.
                                            DataTable dt = GetDateRound();
                                            for (int k = 0; k < dt.Rows.Count; k++)
                                            {
                                                where++;
                                                //小数
                                                decimal d_fee = 0;
                                                // Same full-month versus prorated choice as above,
                                                // but d_fee is set fresh for each month instead of
                                                // summed.
                                                if (dt.Rows[k]["Date_FeeDays"].ToString() == dt.Rows[k]["Date_MonthDays"].ToString())
                                                {
                                                    //计算金额
                                                    if (ChargeFormula == "固定金额/月")
                                                    {
                                                        /*空置率*/
                                                        if (EmptyRoom == "0")
                                                        {
                                                            d_fee = (ChargePrice * EmptyRate / 100);
                                                        }
                                                        else
                                                        {
                                                            d_fee = (ChargePrice);
                                                        }
                                                    }
                                                    else if (ChargeFormula == "建筑面积*单价/月")
                                                    {
                                                        /*空置率*/
                                                        if (EmptyRoom == "0")
                                                        {
                                                            d_fee = (BuildingArea * ChargePrice * EmptyRate / 100);
                                                        }
                                                        else
                                                        {
                                                            d_fee = (BuildingArea * ChargePrice);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    //计算金额
                                                    if (ChargeFormula == "固定金额/月")
                                                    {
                                                        /*空置率*/
                                                        if (EmptyRoom == "0")
                                                        {
                                                            d_fee = (ChargePrice * (Convert.ToDecimal(dt.Rows[k]["Date_FeeDays"].ToString()) / Convert.ToDecimal(dt.Rows[k]["Date_MonthDays"].ToString())) * EmptyRate / 100);
                                                        }
                                                        else
                                                        {
                                                            d_fee = (ChargePrice * (Convert.ToDecimal(dt.Rows[k]["Date_FeeDays"].ToString()) / Convert.ToDecimal(dt.Rows[k]["Date_MonthDays"].ToString())));
                                                        }
                                                    }
                                                    else if (ChargeFormula == "建筑面积*单价/月")
                                                    {
                                                        /*空置率*/
                                                        if (EmptyRoom == "0")
                                                        {
                                                            d_fee = (ChargePrice * BuildingArea * (Convert.ToDecimal(dt.Rows[k]["Date_FeeDays"].ToString()) / Convert.ToDecimal(dt.Rows[k]["Date_MonthDays"].ToString())) * EmptyRate / 100);
                                                        }
                                                        else
                                                        {
                                                            d_fee = (ChargePrice * BuildingArea * (Convert.ToDecimal(dt.Rows[k]["Date_FeeDays"].ToString()) / Convert.ToDecimal(dt.Rows[k]["Date_MonthDays"].ToString())));
                                                        }
                                                    }
                                                }
                                                //获取金额
                                                DataTable PointDT = DAL.SQLHelper.GetPointInfoByChargeID(treedt.Rows[i][0].ToString());
                                                int number_1 = Convert.ToInt32(PointDT.Rows[0]["Charging_Item_PointNumber"].ToString());
                                                int number_2 = Convert.ToInt32(PointDT.Rows[0]["Charging_Item_PointType"].ToString());
                                                decimal sum_amount = 0;
                                                sum_amount = DAL.InitForm.SetDecimalPointNew(d_fee.ToString(), number_1, number_2);
                                                // The period dates and account month come from the
                                                // GetDateRound row, so a range spanning three months
                                                // yields three inserted rows.
                                                AddInfo(treedt.Rows[i][0].ToString(), treedt.Rows[i][2].ToString(), this.EditID, dt.Rows[k]["Date_Month"].ToString(), dt.Rows[k]["Date_SDate"].ToString(), dt.Rows[k]["Date_EDate"].ToString(), sum_amount, ChargePrice);
                                                success++;
                                            }
                                            #endregion
                                        }
                                    }
                                    else
                                    {
                                    }
                                }
                                else
                                {
                                }
                            }
                            else
                            {
                            }
                        }
                    }
                    catch
                    {
                        // At most one failure is counted, because the catch sits outside the loop.
                        error++;
                    }
                    //处理记录
                    string strMessage = "应生成 " + where.ToString() + " 条。";
                    // The message always states the expected count; the success and failure lines
                    // appear only when they are non-zero.
                    if (success != 0)
                    {
                        strMessage += "\n成功 " + success.ToString() + " 条。";
                    }
                    if (error != 0)
                    {
                        strMessage += "\n失败 " + error.ToString() + " 条。";
                    }
                    MessageBox.Show(strMessage, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The owner is refreshed before closing so it shows the new receivables.
                    refreshwindow();
                    this.Close();
                }
                else
                {
                    // With no checked item nothing is generated and the form stays open.
                    MessageBox.Show("请选中费用后再进行生成！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Builds one insert statement. Text values pass through SqlText and are quoted, while the
        /// IDs, price and amount are placed as numbers. Fee_Receivable and Fee_Amount both get the
        /// same amount, the user comes from Main.UserName, the time from the server's GETDATE in
        /// style 120, and the community from Main.CommunityID. The Getcmd result is returned.
        /// </summary>
        private int AddInfo(string ChargeID, string ChargeName, string RoomID, string AccountMonth, string AccountSDate, string AccountEDate, decimal FeeReceivables, decimal ChargePrice)
        {
            sqlstr = "insert into E_Fee_Accounts_Receivable(Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_EDate,Charging_Item_Price,Fee_Receivable,Fee_Amount,Meter_Fee_User,Meter_Fee_Date,Community_ID)" +
                "values(" + ChargeID + ",'" + SqlText(ChargeName) + "'," + RoomID + ",'" + SqlText(AccountMonth) + "','" + SqlText(AccountSDate) + "','" + SqlText(AccountEDate) + "'," + ChargePrice + "," + FeeReceivables + "," + FeeReceivables + ",'" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
            int re = DAL.SQLHelper.Getcmd(sqlstr);
            return re;
        }

        private static string SqlText(string value)
        {
            // Null becomes empty text, and each apostrophe is doubled so the value stays inside
            // its quoted literal: O'Neil becomes O''Neil.
            return value == null ? "" : value.Replace("'", "''");
        }

        private void GetRoomChargeInfo(string RoomID, string ChargeID)
        {
            // Cross-joins the room row with the item row, so a row comes back only when both IDs
            // exist. The column positions 0 to 6 read below follow this select order.
            sqlstr = "select * from (select Building_Area,Sale_Type,Empty_Room,CONVERT(varchar(100), Charging_Date, 111) as Charging_Date from E_Basic_Info_Room where Room_ID=" + RoomID + ") as A,(select Charging_Item_Formula,Charging_Item_Price,Empty_Rate from E_Basic_Charging_Item where Charging_Item_ID=" + ChargeID + ") as B";
            DataTable D_TABLE = DAL.SQLHelper.GetDatatable(sqlstr);
            if (D_TABLE.Rows.Count > 0)
            {
                // The fields are set only when a row exists; otherwise the previous item's values
                // stay and SaveData uses them.
                BuildingArea = Convert.ToDecimal(D_TABLE.Rows[0][0].ToString());
                SaleType = D_TABLE.Rows[0][1].ToString();
                EmptyRoom = D_TABLE.Rows[0][2].ToString();
                SysSdate = D_TABLE.Rows[0][3].ToString();
                ChargeFormula = D_TABLE.Rows[0][4].ToString();
                ChargePrice = Convert.ToDecimal(D_TABLE.Rows[0][5].ToString());
                EmptyRate = Convert.ToDecimal(D_TABLE.Rows[0][6].ToString());
            }
            else
            {

            }
        }

        /// <summary>
        /// Splits SDate..EDate into calendar-month rows. dtmonth is the inclusive month count:
        /// 2024-01-10 to 2024-03-05 gives 0*12 + 2 + 1 = 3 rows: 01-10..01-31 (22/31), 02-01..02-29
        /// (29/29) and 03-01..03-05 (5/31). It advances the SDate field for each middle month, so
        /// after the call SDate no longer holds the start.
        /// </summary>
        private DataTable GetDateRound()
        {
            DataTable D_TABLE = new DataTable();
            int dtmonth = (EDate.Year - SDate.Year) * 12 + (EDate.Month - SDate.Month) + 1;
            // Date_FeeDays counts the charged days inclusively, and Date_MonthDays the days in
            // that calendar month; SaveData charges their ratio of the monthly price.
            D_TABLE.Columns.Add("Date_ID", Type.GetType("System.Int32"));
            D_TABLE.Columns.Add("Date_SDate", Type.GetType("System.DateTime"));
            D_TABLE.Columns.Add("Date_EDate", Type.GetType("System.DateTime"));
            D_TABLE.Columns.Add("Date_FeeDays", Type.GetType("System.Int32"));
            D_TABLE.Columns.Add("Date_MonthDays", Type.GetType("System.Int32"));
            D_TABLE.Columns.Add("Date_Month", Type.GetType("System.String"));
            for (int i = 1; i <= dtmonth; i++)
            {
                // Same day: dtmonth is 1, so this yields one row charging a single day.
                if (SDate == EDate)
                {
                    DataRow D_ROW = D_TABLE.NewRow();
                    D_ROW["Date_ID"] = i;
                    D_ROW["Date_SDate"] = SDate;
                    D_ROW["Date_EDate"] = SDate;
                    D_ROW["Date_FeeDays"] = 1;
                    D_ROW["Date_MonthDays"] = DateTime.DaysInMonth(SDate.Year, SDate.Month);
                    if (SDate.Month.ToString().Length == 1)
                    {
                        D_ROW["Date_Month"] = SDate.Year.ToString() + "-0" + SDate.Month.ToString();
                    }
                    else
                    {
                        D_ROW["Date_Month"] = SDate.Year.ToString() + "-" + SDate.Month.ToString();
                    }
                    D_TABLE.Rows.Add(D_ROW);
                }
                else
                {
                    // Same month: one row from SDate to EDate; for example, 2024-05-10 to
                    // 2024-05-20 is 11 of 31 days.
                    if (SDate.Year == EDate.Year && SDate.Month == EDate.Month)
                    {
                        DataRow D_ROW = D_TABLE.NewRow();
                        D_ROW["Date_ID"] = i;
                        D_ROW["Date_SDate"] = SDate;
                        D_ROW["Date_EDate"] = EDate;
                        // The +1 makes the count inclusive, so equal start and end dates give 1.
                        D_ROW["Date_FeeDays"] = (EDate - SDate).Days + 1;
                        D_ROW["Date_MonthDays"] = DateTime.DaysInMonth(SDate.Year, SDate.Month);
                        if (SDate.Month.ToString().Length == 1)
                        {
                            D_ROW["Date_Month"] = SDate.Year.ToString() + "-0" + SDate.Month.ToString();
                        }
                        else
                        {
                            D_ROW["Date_Month"] = SDate.Year.ToString() + "-" + SDate.Month.ToString();
                        }
                        D_TABLE.Rows.Add(D_ROW);
                    }
                    else
                    {
                        // First of several months: the row runs from SDate to the last day of its
                        // month.
                        if (i == 1)
                        {
                            DateTime NewDate = Convert.ToDateTime(SDate.Year.ToString() + "-" + SDate.Month.ToString() + "-" + DateTime.DaysInMonth(SDate.Year, SDate.Month).ToString());
                            if (SDate.Year == EDate.Year && SDate.Month == EDate.Month)
                            {
                                DataRow D_ROW = D_TABLE.NewRow();
                                D_ROW["Date_ID"] = i;
                                D_ROW["Date_SDate"] = SDate;
                                D_ROW["Date_EDate"] = EDate;
                                D_ROW["Date_FeeDays"] = (EDate - SDate).Days + 1;
                                D_ROW["Date_MonthDays"] = DateTime.DaysInMonth(SDate.Year, SDate.Month);
                                if (SDate.Month.ToString().Length == 1)
                                {
                                    D_ROW["Date_Month"] = SDate.Year.ToString() + "-0" + SDate.Month.ToString();
                                }
                                else
                                {
                                    D_ROW["Date_Month"] = SDate.Year.ToString() + "-" + SDate.Month.ToString();
                                }
                                D_TABLE.Rows.Add(D_ROW);
                            }
                            else
                            {
                                DataRow D_ROW = D_TABLE.NewRow();
                                D_ROW["Date_ID"] = i;
                                D_ROW["Date_SDate"] = SDate;
                                D_ROW["Date_EDate"] = NewDate;
                                D_ROW["Date_FeeDays"] = (NewDate - SDate).Days + 1;
                                D_ROW["Date_MonthDays"] = DateTime.DaysInMonth(SDate.Year, SDate.Month);
                                if (SDate.Month.ToString().Length == 1)
                                {
                                    D_ROW["Date_Month"] = SDate.Year.ToString() + "-0" + SDate.Month.ToString();
                                }
                                else
                                {
                                    D_ROW["Date_Month"] = SDate.Year.ToString() + "-" + SDate.Month.ToString();
                                }
                                D_TABLE.Rows.Add(D_ROW);
                            }
                        }
                        else if (i == dtmonth)
                        {
                            // Last month: the row runs from the first of EDate's month to EDate.
                            DateTime NewDate = Convert.ToDateTime(EDate.Year.ToString() + "-" + EDate.Month.ToString() + "-01");
                            DataRow D_ROW = D_TABLE.NewRow();
                            D_ROW["Date_ID"] = i;
                            D_ROW["Date_SDate"] = NewDate;
                            D_ROW["Date_EDate"] = EDate;
                            D_ROW["Date_FeeDays"] = (EDate - NewDate).Days + 1;
                            D_ROW["Date_MonthDays"] = DateTime.DaysInMonth(EDate.Year, EDate.Month);
                            if (EDate.Month.ToString().Length == 1)
                            {
                                D_ROW["Date_Month"] = EDate.Year.ToString() + "-0" + EDate.Month.ToString();
                            }
                            else
                            {
                                D_ROW["Date_Month"] = EDate.Year.ToString() + "-" + EDate.Month.ToString();
                            }
                            D_TABLE.Rows.Add(D_ROW);
                        }
                        else
                        {
                            // Middle months: SDate moves one month ahead on each pass, and the row
                            // covers that whole month, so fee days always equal days in month.
                            // Only the year and month of the moved date are used, so a start on
                            // the 31st still steps correctly.
                            SDate = SDate.AddMonths(1);
                            DateTime NewDate = Convert.ToDateTime(SDate.Year.ToString() + "-" + SDate.Month.ToString() + "-01");
                            DateTime End_NewDate = Convert.ToDateTime(SDate.Year.ToString() + "-" + SDate.Month.ToString() + "-" + DateTime.DaysInMonth(SDate.Year, SDate.Month).ToString());
                            DataRow D_ROW = D_TABLE.NewRow();
                            D_ROW["Date_ID"] = i;
                            D_ROW["Date_SDate"] = NewDate;
                            D_ROW["Date_EDate"] = End_NewDate;
                            D_ROW["Date_FeeDays"] = (End_NewDate - NewDate).Days + 1;
                            D_ROW["Date_MonthDays"] = DateTime.DaysInMonth(NewDate.Year, NewDate.Month);
                            if (SDate.Month.ToString().Length == 1)
                            {
                                D_ROW["Date_Month"] = SDate.Year.ToString() + "-0" + SDate.Month.ToString();
                            }
                            else
                            {
                                D_ROW["Date_Month"] = SDate.Year.ToString() + "-" + SDate.Month.ToString();
                            }
                            D_TABLE.Rows.Add(D_ROW);
                        }
                    }
                }
            }
            return D_TABLE;
        }
        #endregion

        #region 验证数据
        /// <summary>
        /// Returns "1" when no start is picked, or when the picked start is on or before the end by
        /// date; otherwise "0". SaveData compares the string.
        /// </summary>
        private string CheckDate()
        {
            if (this.txtSDate.Text.Trim().ToString() != "")
            {
                if (Convert.ToDateTime(this.txtSDate.Value.ToShortDateString()) <= Convert.ToDateTime(this.TxtEDate.Value.ToShortDateString()))
                {
                    return "1";
                }
                else
                {
                    return "0";
                }
            }
            else
            {
                return "1";
            }
        }

        /// <summary>
        /// Returns "1" when at least one distribution row links the room and the item, else "0";
        /// only "1" lets SaveData charge the item.
        /// </summary>
        private string GetDistributed(string RoomID, string ChargeID)
        {
            sqlstr = "select Distribut_Charg_ID from E_Basic_Distribut_Charging where Room_ID=" + RoomID + " and Charging_Item_ID=" + ChargeID;
            DataTable D_TABLE = DAL.SQLHelper.GetDatatable(sqlstr);
            if (D_TABLE.Rows.Count > 0)
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// With no picked date the start is the day after the last non-void receivable end when
        /// that end is on or after the room's Charging_Date, otherwise Charging_Date. With
        /// a picked date, the picked date is used only when later than both Charging_Date and the
        /// last end. Otherwise the day after the last end is used, unless Charging_Date is strictly
        /// later than that end, in which case Charging_Date is used.
        /// </summary>
        private void GetSDate(string RoomID, string ChargeID)
        {
            // Finds the latest end date among the non-void receivables of this item and room,
            // formatted yyyy/mm/dd.
            sqlstr = "select top 1 CONVERT(varchar(100), Account_EDate, 111) as Account_EDate from E_Fee_Accounts_Receivable where Receive_Fee_Void=0 and Charging_Item_ID=" + ChargeID + " and Room_ID=" + RoomID + " order by Account_EDate Desc";
            DataTable D_TABLE = DAL.SQLHelper.GetDatatable(sqlstr);
            if (D_TABLE.Rows.Count > 0)
            {
                OldSDate = D_TABLE.Rows[0][0].ToString();
            }
            else
            {
                OldSDate = "";
            }
            if (this.txtSDate.Text.Trim().ToString() == "")
            {
                // Example with no picked date: Charging_Date 2024/01/01 and last end 2024/03/31
                // give 2024-04-01; with no receivable at all, the start is 2024-01-01.
                if (OldSDate == "")
                {
                    SDate = Convert.ToDateTime(SysSdate);
                }
                else
                {
                    if (Convert.ToDateTime(OldSDate) >= Convert.ToDateTime(SysSdate))
                    {
                        SDate = Convert.ToDateTime(OldSDate).AddDays(1);
                    }
                    else
                    {
                        SDate = Convert.ToDateTime(SysSdate);
                    }
                }

            }
            else
            {
                // The picked value is cut to its date part before comparing.
                DateTime NewSDate = Convert.ToDateTime(this.txtSDate.Value.ToShortDateString());
                if (OldSDate == "")
                {
                    if (NewSDate > Convert.ToDateTime(SysSdate))
                    {
                        SDate = NewSDate;
                    }
                    else
                    {
                        SDate = Convert.ToDateTime(SysSdate);
                    }
                }
                else
                {
                    // Example with a picked date, Charging_Date 2024/01/01 and last end
                    // 2024/03/31: picking 2024-05-01 gives 2024-05-01, while picking 2024-03-15
                    // gives 2024-04-01, since that pick is not after the last end.
                    if (NewSDate > Convert.ToDateTime(SysSdate))
                    {
                        if (NewSDate > Convert.ToDateTime(OldSDate))
                        {
                            SDate = NewSDate;
                        }
                        else
                        {
                            SDate = Convert.ToDateTime(OldSDate).AddDays(1);
                        }
                    }
                    else
                    {
                        if (Convert.ToDateTime(SysSdate) > Convert.ToDateTime(OldSDate))
                        {
                            SDate = Convert.ToDateTime(SysSdate);
                        }
                        else
                        {
                            SDate = Convert.ToDateTime(OldSDate).AddDays(1);
                        }
                    }
                }
            }
        }

        #endregion

        #region 增加checkBox

        /// <summary>
        /// Builds one checkbox per item returned by the query. Each box stores the item ID in Name,
        /// the name in Text and the type ID in Tag, which getFeeChecked reads back. Boxes are
        /// stacked 30 pixels apart starting at y = 10, and the panel's AutoScroll handles long
        /// lists.
        /// </summary>
        public void AddTxt(Panel gb)
        {
            decimal sumnumber = 0;
            int cc = 10;
            sqlstr = "";
            #region
            sqlstr = @" SELECT i.Charging_Item_ID, i.Charging_Item_Name, i.Charging_Type_ID  
                    FROM E_Basic_Charging_Item i
                    LEFT JOIN  E_Basic_Charging_Type t on i.Charging_Type_ID = t.Charging_Type_ID 
                    where i.Charging_Item_Status=1 and t.Charging_Type_Name='周期费用' and i.Charging_Item_ID in 
                    (select Charging_Item_ID from E_Basic_Distribut_Charging where Room_ID = " + EditID + ") and i.Community_ID = " + Main.CommunityID ?? "" ;

            #endregion
            DataTable dt = DAL.SQLHelper.GetDatatable(sqlstr);
            sumnumber = dt.Rows.Count;
            int count = 0;
            for (int k = 0; k < sumnumber; k++)
            {
                count++;
                CheckBox ctr = new CheckBox();
                ctr.AutoSize = true;
                ctr.Font = new Font("微软雅黑", 10F, FontStyle.Regular);
                ctr.ForeColor = Color.Black;
                ctr.Name = dt.Rows[k].ItemArray[0].ToString();
                ctr.Text = dt.Rows[k].ItemArray[1].ToString();
                ctr.Tag = dt.Rows[k].ItemArray[2].ToString();
                ctr.Location = new Point(10, cc);
                gb.Controls.Add(ctr);
                cc += 30;
            }
        }

        /// <summary>
        /// Collects the checked boxes in panel order, skipping any control that is not a checkbox,
        /// into the table passed in, and returns that same table.
        /// </summary>
        private DataTable getFeeChecked(DataTable treedt)
        {

            foreach (Object box in this.panelFee.Controls)
            {
                CheckBox ck = box as CheckBox;
                if (ck != null && ck.Checked)
                {
                    DataRow dr = treedt.NewRow();
                    dr["Fee_ID"] = ck.Name.ToString();
                    dr["Type_ID"] = ck.Tag.ToString();
                    dr["Charging_Item_Name"] = ck.Text.ToString();
                    treedt.Rows.Add(dr);

                }
            }
            return treedt;
        }
        #endregion

        private void refreshwindow()
        {
            // The cast needs the form to have been shown with a CashierManage owner;
            // Refresh_Method is then called on it.
            CashierManage m = (CashierManage)this.Owner;
            m.Refresh_Method();
        }

        /// <summary>
        /// Designer components are released only on explicit disposal, before the base form
        /// disposes.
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
        /// Designer layout: the start picker begins disabled with a custom format, and its
        /// ValueChanged plus both buttons' Click events are wired here. btnsave is the
        /// AcceptButton, so Enter triggers generation, and Load runs UserInfoAddEdit_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyMS.Setting.FeeNextRound));
            this.btnsave = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelFee = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtEDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnsave
            // 
            this.btnsave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsave.Location = new System.Drawing.Point(281, 515);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(65, 27);
            this.btnsave.TabIndex = 3;
            this.btnsave.Text = "生成";
            this.btnsave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(373, 515);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panelFee);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.groupBox1.Location = new System.Drawing.Point(20, 73);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(418, 428);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "计费项目";
            // 
            // panelFee
            // 
            this.panelFee.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFee.AutoScroll = true;
            this.panelFee.Location = new System.Drawing.Point(6, 19);
            this.panelFee.Name = "panelFee";
            this.panelFee.Size = new System.Drawing.Size(406, 402);
            this.panelFee.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(23, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 29;
            this.label1.Text = "费用周期：";
            // 
            // TxtEDate
            // 
            this.TxtEDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.Location = new System.Drawing.Point(285, 17);
            this.TxtEDate.Name = "TxtEDate";
            this.TxtEDate.Size = new System.Drawing.Size(150, 25);
            this.TxtEDate.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(109, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(293, 12);
            this.label3.TabIndex = 33;
            this.label3.Text = "若不填写开始日期，默认从最后一次交费日期开始计费";
            // 
            // txtSDate
            // 
            this.txtSDate.Enabled = false;
            this.txtSDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtSDate.Location = new System.Drawing.Point(108, 17);
            this.txtSDate.Name = "txtSDate";
            this.txtSDate.Size = new System.Drawing.Size(150, 25);
            this.txtSDate.TabIndex = 34;
            this.txtSDate.ValueChanged += new System.EventHandler(this.txtSDate_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(260, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 20);
            this.label2.TabIndex = 35;
            this.label2.Text = "至";
            // 
            // FeeNextRound
            // 
            this.AcceptButton = this.btnsave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(459, 555);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TxtEDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnsave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FeeNextRound";
            this.Text = "周期费用";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
