/*
 * Lets a cashier generate back-charged periodic fee receivables for one room over a chosen date
 * range. On load it fills the fee list with the periodic fees assigned to the room; picking one
 * copies its stored price into the editable price box. Saving reads the room and fee settings into
 * fields, then depends on Main.ChargingType: it either prices the whole range as one receivable or
 * splits it into calendar months with GetDateRound and prices each month. Each amount goes through
 * the fee's decimal-point settings and is inserted by AddInfo, and then the owning CashierManage
 * form is refreshed and the dialog closes. SDate and EDate are fields shared by SaveData and
 * GetDateRound, and GetDateRound can move SDate forward as it runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using grproLib;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// Dialog expected to be shown with a CashierManage as its Owner; EditID must be set before the
    /// form loads, because the Load handler uses it to query the room's fees.
    /// </summary>
    public class FeeSupplyRound : Form
    {
        #region "变量定义" 

        public string FormType = "";
        /// <summary>
        /// Despite its comment, the code uses this value as Room_ID in every query and insert,
        /// placing it into SQL without quotes, so it must hold a numeric room ID before the form
        /// loads.
        /// </summary>
        public string EditID = "";   //费用ID 
        /// <summary>
        /// Shared SQL buffer: each method that queries resets or reassigns it before use, so no
        /// query text carries over from one call to the next.
        /// </summary>
        private string sqlstr = "";
        /// <summary>
        /// Start and end of the back-charge range, set with no time of day by SaveData;
        /// GetDateRound reads both and advances SDate by whole months while it builds middle rows.
        /// </summary>
        DateTime SDate;
        DateTime EDate;
        /// <summary>
        /// Filled by GetRoomChargeInfo; only "固定金额/月" and "建筑面积*单价/月" are priced, and any other
        /// value leaves the amount at 0.
        /// </summary>
        string ChargeFormula = "";
        /// <summary>
        /// Taken from the price box at save time, not from the fee record, so a price the cashier
        /// edits is the one charged and stored.
        /// </summary>
        decimal ChargePrice = 0;
        /// <summary>
        /// Room area from GetRoomChargeInfo; the area-based formula multiplies it by the price.
        /// </summary>
        decimal BuildingArea = 0;
        string SaleType = "1";   //1 可出售 0 已出售       
        //售房状态        
        string EmptyRoom = "1";
        //空置计费标志
        decimal EmptyRate = 0;   //计费比例
        #endregion
        public FeeSupplyRound()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the fee lookup first; that lookup reads EditID, so the caller must assign EditID
        /// before the form is shown.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            bindCmbCharge();
            initwindow();
        }

        #region"(自定义方法)初始化" 
        private void initwindow()
        {
        }


        /// <summary>
        /// Loads items with Charging_Item_Status 1 whose type name is '周期费用', that are assigned to
        /// this room in E_Basic_Distribut_Charging, and that belong to the current community.
        /// </summary>
        private void bindCmbCharge()
        {
            sqlstr = "";

            //将费用和用户对应
            sqlstr += "select I.Charging_Item_ID,I.Charging_Item_Name,I.Charging_Type_ID";
            sqlstr += " from E_Basic_Charging_Item I, E_Basic_Charging_Type T";
            sqlstr += " where I.Charging_Item_Status=1 and I.Charging_Type_ID = t.Charging_Type_ID AND T.Charging_Type_Name = '周期费用'";
            // EditID and Main.CommunityID go into the SQL as bare numbers, without quotes.
            sqlstr += " and I.Charging_Item_ID in (select Charging_Item_ID from E_Basic_Distribut_Charging where Room_ID = " + this.EditID + ")";
            sqlstr += " and I.Community_ID = " + Main.CommunityID;

            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            // The placeholder row is added only when fees exist. With none, the list stays
            // unbound, SelectedIndex stays -1, and SaveData refuses to generate.
            if (dt.Rows.Count > 0)
            {
                // Placeholder at index 0 with ID "0"; SaveData and the selection handler treat
                // index 0 as no fee chosen.
                DataRow dr = dt.NewRow();
                dr["Charging_Item_ID"] = "0";
                dr["Charging_Item_Name"] = "选择费用";
                dt.Rows.InsertAt(dr, 0);
                CmbCharge.DataSource = dt;
                CmbCharge.DisplayMember = "Charging_Item_Name";
                CmbCharge.ValueMember = "Charging_Item_ID";
            }
            else
            {
                MessageBox.Show("该用户没有分配周期费用!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            // Writes the close action to the operation log before closing; nothing is saved.
            InitForm.AddLog("收银台", "补收周期费用-关闭");
            this.Close();
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收银台", "补收周期费用-保存");
            // Only an exact zero is rejected, so a negative price passes on to SaveData; text that
            // is not a number makes Convert.ToDecimal throw FormatException.
            if (Convert.ToDecimal(this.TxtPrice.Text.ToString()) == 0)
            {
                MessageBox.Show("单价不能为0", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                SaveData();
            }
        }

        /// <summary>
        /// Checks the range and the fee selection and loads the pricing fields. It then creates one
        /// receivable (ChargingType "2") or one per calendar month, and finally reports the counts,
        /// refreshes the owner and closes.
        /// </summary>
        private void SaveData()
        {
            //验证条件

            SDate = Convert.ToDateTime(txtSDate.Value.ToShortDateString());
            // The round trip through ToShortDateString drops the time of day from both pickers, so
            // day differences in GetDateRound count whole days.
            EDate = Convert.ToDateTime(TxtEDate.Value.ToShortDateString());
            ChargePrice = Convert.ToDecimal(this.TxtPrice.Text.ToString());
            // CheckDate compares the raw picker values, time included; it returns "0" unless the
            // start is strictly earlier, so equal values are refused here.
            if (CheckDate() == "0")
            {
                MessageBox.Show("开始日期不能大于结束日期", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                //补收金额记算，并生财账
                int Cai = 0; //应生成条数
                // Cai counts receivables attempted, CaiO those inserted and CaiN failures. Cai is
                // raised before each attempt, so Cai minus CaiO shows where an exception stopped
                // the run.
                int CaiO = 0; //成功条数
                int CaiN = 0; //失败条数
                // Index 0 is the placeholder and -1 means the list was never bound; in both cases
                // nothing is generated.
                if (CmbCharge.SelectedIndex > 0)
                {
                    try
                    {
                        // Must run before any pricing, because it sets BuildingArea,
                        // ChargeFormula, EmptyRoom and EmptyRate for this room and fee; a NULL
                        // Building_Area or Empty_Rate throws into the catch below.
                        GetRoomChargeInfo(EditID, CmbCharge.SelectedValue.ToString());
                        if (SDate <= EDate)
                        {
                            //按计费日计算
                            if (Main.ChargingType == "2")
                            {
                                // In this mode the whole range becomes a single receivable, so Cai
                                // rises only once.
                                Cai++;
                                decimal FeeReceivables = 0;
                                // Copied before GetDateRound can run, because that call advances
                                // the SDate field; AccountMonth and the stored start date
                                // therefore still use the start the user chose.
                                DateTime Date_SDate = Convert.ToDateTime(SDate.ToShortDateString());
                                DateTime Date_EDate = Convert.ToDateTime(EDate.ToShortDateString());
                                //判断是否相邻
                                if (Date_SDate.Day.ToString() == Date_EDate.AddDays(1).Day.ToString())
                                {
                                    //相邻之后积分月份
                                    int MonthI = 1;
                                    // Reached when the day after the end falls on the start's day
                                    // of month, so the range is a whole number of months. Example:
                                    // start on the 15th and end on the 14th three months later in
                                    // the same year. The next day is the 15th, Year is 0 and
                                    // MonthI = 0*12 + 3 = 3, so the monthly charge is multiplied
                                    // by 3.
                                    int Year = Date_EDate.AddDays(1).Year - Date_SDate.Year;
                                    MonthI = (Year * 12) + Date_EDate.AddDays(1).Month - Date_SDate.Month;
                                    //计费收款
                                    if (ChargeFormula == "固定金额/月")
                                    {
                                        //空置另收计费
                                        if (EmptyRoom == "0")
                                        {
                                             //空置费计费
                                             FeeReceivables = MonthI * Convert.ToDecimal(ChargePrice * EmptyRate / 100);
                                        }
                                        else
                                        {   
                                            //空置计费
                                            FeeReceivables = MonthI * Convert.ToDecimal(ChargePrice);   
                                        }
                                    }
                                    else if (ChargeFormula == "建筑面积*单价/月")  //建筑面积
                                    {
                                        // Area formula example: area 100, price 2 and MonthI 3
                                        // give 600; with EmptyRoom "0" and EmptyRate 50 the result
                                        // is 300.
                                        if (EmptyRoom == "0")
                                        {
                                            FeeReceivables =  MonthI * Convert.ToDecimal( BuildingArea * ChargePrice) * EmptyRate / 100; 
                                        }
                                        else
                                        {
                                            FeeReceivables = MonthI * Convert.ToDecimal(BuildingArea * ChargePrice);   
                                        }
                                    }
                                }
                                else 
                                {
                                    // A range that does not align to whole months is split by
                                    // calendar month, and the month pieces are summed into the one
                                    // amount.
                                    DataTable lstDate = GetDateRound();
                                    for (int j = 0; j <= lstDate.Rows.Count - 1; j++)
                                    {
                                        // Column 3 holds the charged days and column 4 the days in
                                        // that month; equal values mean a full month at the full
                                        // monthly price.
                                        if (lstDate.Rows[j][3].ToString() == lstDate.Rows[j][4].ToString())
                                        {
                                            if (ChargeFormula == "固定金额/月")
                                            {
                                                if (EmptyRoom == "0")
                                                {
                                                    FeeReceivables = FeeReceivables + (ChargePrice * EmptyRate / 100); 
                                                }
                                                else
                                                {
                                                    FeeReceivables = FeeReceivables +  ChargePrice ;
                                                }
                                            }

                                            else if (ChargeFormula == "建筑面积*单价/月")
                                            {
                                                if (EmptyRoom == "0")
                                                {
                                                    FeeReceivables = FeeReceivables + (BuildingArea * ChargePrice) * EmptyRate / 100;   
                                                }
                                                else
                                                {
                                                    FeeReceivables = FeeReceivables + (BuildingArea * ChargePrice) ;   
                                                }
                                            }
                                        }

                                        else
                                        {
                                            // A partial month is pro-rated by charged days over
                                            // month days. Example: price 90 for 10 days of a
                                            // 30-day month adds 90 * 10/30, about 30, before any
                                            // vacancy rate.
                                            if (ChargeFormula == "固定金额/月")
                                            {

                                                if (EmptyRoom == "0")
                                                {
                                                    FeeReceivables = FeeReceivables + (ChargePrice * (Convert.ToDecimal(lstDate.Rows[j][3].ToString()) / (Convert.ToDecimal(lstDate.Rows[j][4].ToString())))) * EmptyRate / 100;
                                                }

                                                else
                                                {

                                                    FeeReceivables = FeeReceivables + (ChargePrice * (Convert.ToDecimal(lstDate.Rows[j][3].ToString()) / (Convert.ToDecimal(lstDate.Rows[j][4].ToString()))));
                                                }
                                            }

                                            else if (ChargeFormula == "建筑面积*单价/月")
                                            {
                                                if (EmptyRoom == "0")
                                                {
                                                    FeeReceivables = FeeReceivables + (ChargePrice * BuildingArea * (Convert.ToDecimal(lstDate.Rows[j][3].ToString()) / (Convert.ToDecimal(lstDate.Rows[j][4].ToString())))) * EmptyRate / 100;
                                                }
                                                else
                                                {
                                                    FeeReceivables = FeeReceivables + (ChargePrice * BuildingArea * (Convert.ToDecimal(lstDate.Rows[j][3].ToString()) / (Convert.ToDecimal(lstDate.Rows[j][4].ToString()))));
                                                }
                                            }
                                        }
                                    }
                                }
                                // Accounting month of the receivable, written as year, dash and
                                // two-digit month.
                                string AccountMonth = "";
                                // ChargingModel "1" books the amount to the start month; any other
                                // value books it to the end month.
                                if (Main.ChargingModel == "1")
                                {
                                    if (Date_SDate.Month.ToString().Length == 1)
                                    {
                                        // A single-digit month gets a leading zero, so month 3 is
                                        // written as "-03" after the year.
                                        AccountMonth = Date_SDate.Year.ToString() + "-0" + Date_SDate.Month.ToString();
                                    }
                                    else
                                    {
                                        AccountMonth = Date_SDate.Year.ToString() + "-" + Date_SDate.Month.ToString();
                                    }
                                }
                                else
                                {
                                    if (Date_EDate.Month.ToString().Length == 1)
                                    {
                                        AccountMonth = Date_EDate.Year.ToString() + "-0" + Date_EDate.Month.ToString();

                                    }
                                    else
                                    {
                                        AccountMonth = Date_EDate.Year.ToString() + "-" + Date_EDate.Month.ToString();
                                    }
                                }

                                //根据配置  处理数据   
                                DataTable AccountIndicationStr = SQLHelper.GetPointInfoByChargeID(CmbCharge.SelectedValue.ToString());
                                // Rows[0] assumes the fee has a decimal-point settings row; if
                                // there is none this throws, and the catch counts a failure.
                                int PointNumber = Convert.ToInt32(AccountIndicationStr.Rows[0]["Charging_Item_PointNumber"].ToString());
                                int PointType = Convert.ToInt32(AccountIndicationStr.Rows[0]["Charging_Item_PointType"].ToString());
                                decimal FeeReceivablesStr = 0;
                                // The stored amount is whatever InitForm.SetDecimalPointNew
                                // returns for the raw amount with these two settings.
                                FeeReceivablesStr = InitForm.SetDecimalPointNew(FeeReceivables.ToString(), PointNumber, PointType);

                                // This one record spans the user's full range; the price column
                                // gets the value from the price box, not the computed amount.
                                AddInfo(CmbCharge.SelectedValue.ToString(), CmbCharge.Text.ToString(), EditID, AccountMonth, Date_SDate.ToShortDateString(), Date_EDate.ToShortDateString(), FeeReceivablesStr, ChargePrice);
                                CaiO++;
                            }

                            //计费日期为1月
                            else
                            {
                                // For any other ChargingType, each calendar-month row from
                                // GetDateRound becomes its own receivable.
                                DataTable lstDate = GetDateRound();
                                for (int j = 0; j <= lstDate.Rows.Count - 1; j++)
                                {
                                    // Cai rises before the row is priced, so if pricing or the
                                    // insert throws, Cai still includes the failed month.
                                    Cai++;
                                    decimal FeeReceivables = 0; 
                                    // A full month takes the plain monthly amount, or area times
                                    // price for the area formula.
                                    if (lstDate.Rows[j][3].ToString() == lstDate.Rows[j][4].ToString())
                                    {   
                                        //计费收款
                                        if (ChargeFormula == "固定金额/月")
                                        {
                                            FeeReceivables = ChargePrice;
                                        }

                                        else if (ChargeFormula == "建筑面积*单价/月")
                                        {
                                            FeeReceivables = BuildingArea * ChargePrice;
                                        }
                                    }

                                    else
                                    {
                                        //计费收款
                                        if (ChargeFormula == "固定金额/月")
                                        {
                                            // A partial month uses the same days-over-month-days
                                            // proration as the single-record branch.
                                            FeeReceivables = ChargePrice * (Convert.ToDecimal(lstDate.Rows[j][3].ToString()) / (Convert.ToDecimal(lstDate.Rows[j][4].ToString())));
                                        }

                                        else if (ChargeFormula == "建筑面积*单价/月")
                                        {
                                            FeeReceivables = ChargePrice * BuildingArea * (Convert.ToDecimal(lstDate.Rows[j][3].ToString()) / (Convert.ToDecimal(lstDate.Rows[j][4].ToString())));
                                        }
                                    }

                                    // Unlike the single-record branch, the vacancy rate is applied
                                    // once, after the formula: 200 with EmptyRate 40 becomes 80.
                                    if (EmptyRoom == "0")//空置房按空置费率计费
                                    {
                                        FeeReceivables = FeeReceivables * EmptyRate / 100;
                                    }
                                    //根据配置  处理数据
                                    DataTable AccountIndicationStr = SQLHelper.GetPointInfoByChargeID(CmbCharge.SelectedValue.ToString());
                                    // Looked up again for every month, although the result is the
                                    // same each time.
                                    int PointNumber = Convert.ToInt32(AccountIndicationStr.Rows[0]["Charging_Item_PointNumber"].ToString());
                                    int PointType = Convert.ToInt32(AccountIndicationStr.Rows[0]["Charging_Item_PointType"].ToString());
                                    decimal FeeReceivablesStr = 0;
                                    FeeReceivablesStr = InitForm.SetDecimalPointNew(FeeReceivables.ToString(), PointNumber, PointType);

                                    // Each month row supplies its own accounting month (column 5)
                                    // and its own start and end (columns 1 and 2), so each record
                                    // covers only that month.
                                    AddInfo(CmbCharge.SelectedValue.ToString(), CmbCharge.Text.ToString(), EditID, lstDate.Rows[j][5].ToString(), lstDate.Rows[j][1].ToString(), lstDate.Rows[j][2].ToString(), FeeReceivablesStr, ChargePrice);
                                    CaiO++;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("开始日期不能大于截至日期！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    catch
                    {
                        // Any exception ends the whole run: remaining months are not attempted,
                        // one failure is counted, and receivables already inserted are not removed
                        // here.
                        CaiN++;
                    }
                    // Summary of the counts: the success and failure lines appear only when their
                    // count is non-zero.
                    string Str = "应生成 " + Cai.ToString() + " 条。";
                    if (CaiO != 0)
                    {
                        Str = Str + "\n成功 " + CaiO.ToString() + " 条。";
                    }

                    if (CaiN != 0)
                    {
                        Str = Str + "\n失败 " + CaiN.ToString() + " 条。";
                    }
                    MessageBox.Show(Str, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The owner is refreshed and the dialog closes whatever the outcome, so a
                    // failed run needs the dialog opened again.
                    refreshwindow();
                    this.Close();
                }
                else
                {
                    MessageBox.Show("请选中费用后再进行生成！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        //生成财账信息
        private int AddInfo(string ChargeID, string ChargeName, string RoomID, string AccountMonth, string AccountSDate, string AccountEDate, decimal FeeReceivables, decimal ChargePrice)
        {
            // Numeric IDs, the price and the amount go into the SQL bare, while text values pass
            // through SqlText. Fee_Receivable and Fee_Amount both receive the same amount. The
            // operation time comes from the database clock through CONVERT style 120, which gives
            // a yyyy-mm-dd hh:mi:ss text.
            sqlstr = "insert into E_Fee_Accounts_Receivable(" +   //生成
                               "Charging_Item_ID," +   //费用ID           
                               "Charging_Item_Name," +   //费用名称
                               "Room_ID," +   //房间ID              
                               "Account_Month," +   //入账月份、年度             
                               "Account_SDate," +   //费用起始日期
                               "Account_EDate," +   //费用结束日期    
                               "Charging_Item_Price," +   //费用单价    
                               "Fee_Receivable," +  //应收额 
                               "Fee_Amount," +     //实收额   
                               "Meter_Fee_User," +  //操作员    
                               "Meter_Fee_Date," +  //操作时间     
                               "Community_ID)" +   //楼盘
                               "values(" + ChargeID + ",'" +

                                           SqlText(ChargeName) + "'," +
                                           RoomID + ",'" +

                                           SqlText(AccountMonth) + "','" +
                                           SqlText(AccountSDate) + "','" +
                                           SqlText(AccountEDate) + "'," +
                                           ChargePrice + "," +
                                           FeeReceivables + "," +
                                            FeeReceivables + ",'" +
                                           SqlText(Main.UserName) + "'," +
                                           "CONVERT(varchar(100), GETDATE(), 120)," +
                                     Main.CommunityID + ")";
            // Returns what SQLHelper.Getcmd reports. SaveData ignores this value and counts a
            // success whenever the call returns without an exception.
            int Icount = SQLHelper.Getcmd(sqlstr);
            return Icount;

        }

        //转义SQL字符串中的单引号
        private string SqlText(object value)
        {
            // Doubles each single quote so the value can sit inside a '...' literal: a'b becomes
            // a''b, and null becomes an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// This cross-joins two single-row subqueries. If either the room or the fee is missing, no
        /// row comes back and the fields keep their earlier values. With ChargeFormula still
        /// "", no formula branch matches and the amount stays 0. Empty_Room/Empty_Rate give the
        /// vacancy rate, as in FeeNextRound.
        /// </summary>
        private void GetRoomChargeInfo(string RoomID, string ChargeID)
        {
            sqlstr = "";
            sqlstr += "select *";
            sqlstr += "from(";
            sqlstr += "select Building_Area, Sale_Type, Empty_Room";
            sqlstr += " from E_Basic_Info_Room where Room_ID = " + RoomID;
            sqlstr += ") as A";
            sqlstr += ",(";
            sqlstr += "select Charging_Item_Formula, Empty_Rate";
            sqlstr += " from E_Basic_Charging_Item where Charging_Item_ID = " + ChargeID;
            sqlstr += ") as B";
            DataTable dt = SQLHelper.GetDatatable(sqlstr); ;
            if (dt.Rows.Count > 0)
            {
                // A NULL column arrives as DBNull, whose ToString is empty, so Convert.ToDecimal
                // throws FormatException and the catch in SaveData counts a failure.
                BuildingArea = Convert.ToDecimal(dt.Rows[0]["Building_Area"].ToString());
                SaleType = dt.Rows[0]["Sale_Type"].ToString();
                ChargeFormula = dt.Rows[0]["Charging_Item_Formula"].ToString();
                // EmptyRoom "0" makes SaveData multiply amounts by EmptyRate / 100; any other
                // value charges in full.
                EmptyRoom = dt.Rows[0]["Empty_Room"].ToString();
                EmptyRate = Convert.ToDecimal(dt.Rows[0]["Empty_Rate"].ToString());
            }
            else
            {
            }
        }

        /// <summary>
        /// 截取年月
        /// </summary>
        private DataTable GetDateRound()
        {

            // JCount, computed next, counts the calendar months touched, inclusive: start in month
            // 3 and end in month 5 of the same year give 0*12 + 2 + 1 = 3 rows. An end month
            // earlier than the start gives 0 or fewer, and the table comes back empty.
            DataTable dtRoud = new DataTable();
            //开始日期和结束日期月数之差
            int JCount = (EDate.Year - SDate.Year) * 12 + (EDate.Month - SDate.Month) + 1;
            //定义列名
            dtRoud.Columns.Add("Date_ID", System.Type.GetType("System.Int32"));
            // SaveData reads these columns by position (1 and 2 the dates, 3 the charged days, 4
            // the days in the month, 5 the accounting month), so they must stay in the order they
            // are added.
            dtRoud.Columns.Add("Date_SDate", System.Type.GetType("System.DateTime"));
            dtRoud.Columns.Add("Date_EDate", System.Type.GetType("System.DateTime"));
            dtRoud.Columns.Add("Date_FeeDays", System.Type.GetType("System.Int32"));
            dtRoud.Columns.Add("Date_MonthDays", System.Type.GetType("System.Int32"));
            dtRoud.Columns.Add("Date_Month", System.Type.GetType("System.String"));
            // One row per month: row 1 runs from the start to that month's end, row JCount runs
            // from the first of the end month to the end, and the rows between cover whole months.
            for (int j = 1; j <= JCount; j++)
            {
                //如果开始日期等于结束日期
                if (SDate == EDate)
                {
                    // A same-day range charges one day against the month's length, for example
                    // 1/30 of the monthly price in a 30-day month.
                    DataRow Date_r = dtRoud.NewRow();
                    Date_r["Date_ID"] = j;
                    Date_r["Date_SDate"] = SDate;
                    Date_r["Date_EDate"] = SDate;
                    Date_r["Date_FeeDays"] = 1;
                    Date_r["Date_MonthDays"] = System.DateTime.DaysInMonth(SDate.Year, SDate.Month);
                    if (SDate.Month.ToString().Length == 1)
                    {
                        Date_r["Date_Month"] = SDate.Year.ToString() + "-0" + SDate.Month.ToString();
                    }
                    else
                    {
                        Date_r["Date_Month"] = SDate.Year.ToString() + "-" + SDate.Month.ToString();
                    }
                    dtRoud.Rows.Add(Date_r);
                }
                else //第二步判断 ，开始和结束时间是否时同年同月
                {
                    if (SDate.Year == EDate.Year && SDate.Month == EDate.Month)
                    {
                        DataRow Date_r = dtRoud.NewRow();
                        Date_r["Date_ID"] = j;
                        Date_r["Date_SDate"] = SDate;
                        Date_r["Date_EDate"] = EDate;
                        // A same-month range counts days inclusively: day 5 to day 14 gives 10
                        // days.
                        Date_r["Date_FeeDays"] = (EDate - SDate).Days + 1;
                        Date_r["Date_MonthDays"] = System.DateTime.DaysInMonth(SDate.Year, SDate.Month);
                        if (SDate.Month.ToString().Length == 1)
                        {
                            Date_r["Date_Month"] = SDate.Year.ToString() + "-0" + SDate.Month.ToString();
                        }
                        else
                        {
                            Date_r["Date_Month"] = SDate.Year.ToString() + "-" + SDate.Month.ToString();
                        }
                        dtRoud.Rows.Add(Date_r);
                    }
                    else
                    {
                        //第二部：要判断 j==1
                        if (j == 1)
                        {
                            // Last day of the start month, built from the year, the month and
                            // DaysInMonth, so a leap-year February ends on the 29th.
                            DateTime NewEndtime = Convert.ToDateTime(SDate.Year.ToString() + "-" + SDate.Month.ToString() + "-" + System.DateTime.DaysInMonth(SDate.Year, SDate.Month).ToString());

                            if (SDate.Year == EDate.Year && SDate.Month == EDate.Month)
                            {
                                DataRow Date_r = dtRoud.NewRow();
                                Date_r["Date_ID"] = j;
                                Date_r["Date_SDate"] = SDate;
                                Date_r["Date_EDate"] = EDate;
                                Date_r["Date_FeeDays"] = (EDate - SDate).Days + 1;
                                Date_r["Date_MonthDays"] = System.DateTime.DaysInMonth(SDate.Year, SDate.Month);
                                if (SDate.Month.ToString().Length == 1)
                                {
                                    Date_r["Date_Month"] = SDate.Year.ToString() + "-0" + SDate.Month.ToString();
                                }
                                else
                                {
                                    Date_r["Date_Month"] = SDate.Year.ToString() + "-" + SDate.Month.ToString();
                                }
                                dtRoud.Rows.Add(Date_r);
                            }

                            else  //计算天数，需要＋1
                            {
                                DataRow Date_r = dtRoud.NewRow();
                                Date_r["Date_ID"] = j;
                                Date_r["Date_SDate"] = SDate;
                                Date_r["Date_EDate"] = NewEndtime;
                                // Counts inclusively up to the month end: a start on the 20th of a
                                // 31-day month gives 31 - 20 + 1 = 12 days.
                                Date_r["Date_FeeDays"] = (NewEndtime - SDate).Days + 1;
                                Date_r["Date_MonthDays"] = System.DateTime.DaysInMonth(SDate.Year, SDate.Month);
                                if (SDate.Month.ToString().Length == 1)
                                {
                                    Date_r["Date_Month"] = SDate.Year.ToString() + "-0" + SDate.Month.ToString();
                                }
                                else
                                {
                                    Date_r["Date_Month"] = SDate.Year.ToString() + "-" + SDate.Month.ToString();
                                }
                                dtRoud.Rows.Add(Date_r);
                            }
                        }
                        //第三步判断，如果相等的话是截至时间
                        else if (j == JCount)
                        {
                            // The end month is charged from its first day, so an end on the 10th
                            // gives 10 days.
                            DateTime NewSDate = Convert.ToDateTime(EDate.Year.ToString() + "-" + EDate.Month.ToString() + "-01");
                            DataRow Date_r = dtRoud.NewRow();
                            Date_r["Date_ID"] = j;
                            Date_r["Date_SDate"] = NewSDate;
                            Date_r["Date_EDate"] = EDate;
                            Date_r["Date_FeeDays"] = (EDate - NewSDate).Days + 1;
                            Date_r["Date_MonthDays"] = System.DateTime.DaysInMonth(EDate.Year, EDate.Month);
                            if (EDate.Month.ToString().Length == 1)
                            {
                                Date_r["Date_Month"] = EDate.Year.ToString() + "-0" + EDate.Month.ToString();
                            }
                            else
                            {
                                Date_r["Date_Month"] = EDate.Year.ToString() + "-" + EDate.Month.ToString();
                            }
                            dtRoud.Rows.Add(Date_r);
                        }
                        //否则实开始时间月份加1
                        else
                        {
                            // Changes the shared field: each middle row moves SDate on by one
                            // month, so rows 2 to JCount-1 fall on successive months. The end row
                            // uses only EDate and is unaffected, but callers must not rely on
                            // SDate after this method returns.
                            SDate = SDate.AddMonths(1);
                            DateTime NewSDate = Convert.ToDateTime(SDate.Year.ToString() + "-" + SDate.Month.ToString() + "-01");
                            DateTime NewEDate = Convert.ToDateTime(SDate.Year.ToString() + "-" + SDate.Month.ToString() + "-" + System.DateTime.DaysInMonth(SDate.Year, SDate.Month).ToString());
                            DataRow Date_r = dtRoud.NewRow();
                            Date_r["Date_ID"] = j;
                            Date_r["Date_SDate"] = NewSDate;
                            Date_r["Date_EDate"] = NewEDate;
                            // A whole month, so charged days equal month days and SaveData charges
                            // the full monthly price.
                            Date_r["Date_FeeDays"] = (NewEDate - NewSDate).Days + 1;
                            Date_r["Date_MonthDays"] = System.DateTime.DaysInMonth(NewSDate.Year, NewSDate.Month);

                            if (SDate.Month.ToString().Length == 1)
                            {
                                Date_r["Date_Month"] = SDate.Year.ToString() + "-0" + SDate.Month.ToString();
                            }
                            else
                            {
                                Date_r["Date_Month"] = SDate.Year.ToString() + "-" + SDate.Month.ToString();
                            }
                            dtRoud.Rows.Add(Date_r);
                        }
                    }
                }
            }
            return dtRoud;
        }

        /// <summary>
        /// Returns the text "1" to allow and "0" to refuse; SaveData compares the result against
        /// "0".
        /// </summary>
        private string CheckDate()
        {
            // An empty start text is let through.
            if (this.txtSDate.Text.Trim().ToString() == "")
            {
                return "1";
            }
            else
            {
                if (txtSDate.Value < TxtEDate.Value)
                {
                    return "1";
                }
                else
                {
                    return "0";
                }
            }
        }

        /// <summary>
        /// Shows the chosen fee's stored price in the editable box; at save time the box's value is
        /// used, not the stored price.
        /// </summary>
        private void CmbCharge_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbCharge.SelectedIndex > -1)
            {
                if (CmbCharge.SelectedIndex > 0)
                {
                    // SelectedValue is the item ID from the bound table and goes into the SQL
                    // without quotes.
                    sqlstr = "select Charging_Item_Price,Empty_Rate from E_Basic_Charging_Item where Charging_Item_ID=" + CmbCharge.SelectedValue.ToString();
                    DataTable dt = SQLHelper.GetDatatable(sqlstr);
                    if (dt.Rows.Count > 0)
                    {
                        decimal ItemPrice = Convert.ToDecimal(dt.Rows[0]["Charging_Item_Price"].ToString());
                        decimal ItemRate = Convert.ToDecimal(dt.Rows[0]["Empty_Rate"].ToString()) / 100;
                        TxtPrice.Text = Convert.ToString(ItemPrice);
                    }
                    else
                    {
                        MessageBox.Show("未查询到该费用的单价！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
                else
                {
                    // The placeholder resets the price to 0.00, which btnsave_Click rejects.
                    TxtPrice.Text = "0.00";
                }
            }
            else
            { TxtPrice.Text = "0.00"; }
        }
        #endregion

        #region "刷新页面"
        /// <summary>
        /// Requires the form to be shown with a CashierManage as Owner. With no owner the cast
        /// gives null and the next call throws; with an owner of another type the cast itself
        /// throws.
        /// </summary>
        private void refreshwindow()
        {
            CashierManage frmfee = (CashierManage)Owner;
            frmfee.Refresh_Method();
        }
        #endregion

        #region "Desinger generated code" 
        //Form 重写处置以清理组件列表。
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets the base Form
            // clean up.
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Windows 窗体设计器所必需的
        private System.ComponentModel.IContainer components = null;

        //注意: 以下过程是 Windows 窗体设计器所必需的
        //可以使用 Windows 窗体设计器修改此过程。  
        //不要使用代码编辑器修改它。
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker TxtEDate;
        private System.Windows.Forms.DateTimePicker txtSDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CmbCharge;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TxtPrice;
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// Designer-built layout. It wires the Load, button Click and fee-list SelectedIndexChanged
        /// handlers, and sets the generate button as AcceptButton so pressing Enter starts
        /// generation.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeeSupplyRound));
            this.btnsave = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtEDate = new System.Windows.Forms.DateTimePicker();
            this.txtSDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.CmbCharge = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtPrice = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            //btnsave
            //
            this.btnsave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsave.Location = new System.Drawing.Point(178, 180);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(65, 27);
            this.btnsave.TabIndex = 3;
            this.btnsave.Text = "生成";
            this.btnsave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            //
            //btnclose
            //
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(270, 180);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            //
            //label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(23, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 29;
            this.label1.Text = "补收周期：";
            //
            //TxtEDate
            //
            this.TxtEDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtEDate.Location = new System.Drawing.Point(235, 27);
            this.TxtEDate.Name = "TxtEDate";
            this.TxtEDate.Size = new System.Drawing.Size(100, 25);
            this.TxtEDate.TabIndex = 2;
            //
            //txtSDate
            //
            this.txtSDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtSDate.Location = new System.Drawing.Point(108, 27);
            this.txtSDate.Name = "txtSDate";
            this.txtSDate.Size = new System.Drawing.Size(100, 25);
            this.txtSDate.TabIndex = 34;
            //
            //label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(210, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 20);
            this.label2.TabIndex = 35;
            this.label2.Text = "至";
            //
            //CmbCharge
            //
            this.CmbCharge.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.CmbCharge.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CmbCharge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCharge.DropDownWidth = 160;
            this.CmbCharge.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbCharge.ForeColor = System.Drawing.Color.Black;
            this.CmbCharge.FormattingEnabled = true;
            this.CmbCharge.Location = new System.Drawing.Point(108, 76);
            this.CmbCharge.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.CmbCharge.Name = "CmbCharge";
            this.CmbCharge.Size = new System.Drawing.Size(227, 25);
            this.CmbCharge.TabIndex = 37;
            this.CmbCharge.SelectedIndexChanged += new System.EventHandler(this.CmbCharge_SelectedIndexChanged);
            //
            //label4
            //
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(23, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 38;
            this.label4.Text = "费用名称：";
            //
            //TxtPrice
            //
            this.TxtPrice.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtPrice.Location = new System.Drawing.Point(108, 129);
            this.TxtPrice.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TxtPrice.Name = "TxtPrice";
            this.TxtPrice.Size = new System.Drawing.Size(227, 25);
            this.TxtPrice.TabIndex = 49;
            this.TxtPrice.Text = "0.00";
            //
            //label5
            //
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(23, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 20);
            this.label5.TabIndex = 50;
            this.label5.Text = "补收单价：";
            //
            //FeeSupplyRound
            //
            this.AcceptButton = this.btnsave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(371, 238);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TxtPrice);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CmbCharge);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSDate);
            this.Controls.Add(this.TxtEDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnsave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FeeSupplyRound";
            this.Text = "补收周期费用";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
