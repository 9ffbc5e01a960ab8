/*
 * Creates receivable rows from meter readings of the current community that have not yet been
 * billed. On load, AddTxt fills panelFee with one checkbox per active charging item of type 2.
 * Both date pickers start blank, and a blank picker means that side of the date range is not
 * filtered. Clicking the generate button starts backgroundWorker1 and shows a modal ProgressForm.
 * DoWork reads the checked items and selects their readings with status 0. For each reading it
 * either splits the usage evenly across the rooms bound to the item or bills the reading's own
 * room, inserts a fee row and an optional wastage row, and sets the reading's status to 1.
 */
using PropertyMS.DAL;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public partial class ProduceMeteAddEdit : Form
    {
        public string FormType = "";//窗体类型  add增加   edit修改
        public string EditID = "";
        /// <summary>
        /// Shared query buffer. AddTxt, DoWork and both insert methods overwrite it before each
        /// use, so it never carries a value from one call to the next.
        /// </summary>
        string sqlstr = "";

        public ProduceMeteAddEdit()
        {
            InitializeComponent();
            // DoWork calls ReportProgress, which throws InvalidOperationException unless
            // WorkerReportsProgress is true.
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
        }

        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            // The checkboxes must exist before the user can pick items; getFeeChecked later reads
            // them back from panelFee.
            this.AddTxt(panelFee);
            initwindow();
        }
        /// <summary>
        /// A CustomFormat of a single space makes each picker show nothing, so its Text trims to ""
        /// and DoWork treats that side of the range as unset.
        /// </summary>
        private void initwindow()
        {
            txtSDate.Format = DateTimePickerFormat.Custom;
            txtSDate.CustomFormat = " ";

            TxtEDate.Format = DateTimePickerFormat.Custom;
            TxtEDate.CustomFormat = " ";
        }

        /// <summary>
        /// The first change of value switches to the Long format, so Text becomes non-empty and the
        /// date takes part in the filter. There is no way back to blank short of reloading the
        /// form.
        /// </summary>
        private void txtSDate_ValueChanged(object sender, EventArgs e)
        {
            txtSDate.Format = DateTimePickerFormat.Long;
            txtSDate.CustomFormat = null;
        }

        private void TxtEDate_ValueChanged(object sender, EventArgs e)
        {
            TxtEDate.Format = DateTimePickerFormat.Long;
            TxtEDate.CustomFormat = null;
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            // refreshwindow casts Owner to AccountsReceivableManage, so this form must be shown
            // with such an owner. Otherwise the cast or the Refresh_Method call throws.
            InitForm.AddLog("应收管理", "生成仪表费用-关闭");
            this.refreshwindow();
            this.Close();
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("应收管理", "生成仪表费用-保存");
            this.RunProce();
        }

        /// <summary>
        /// The worker is started before the dialog opens. ShowDialog blocks this form until the
        /// ProgressForm closes, and only then is it closed explicitly.
        /// </summary>
        private void RunProce()
        {
            this.backgroundWorker1.RunWorkerAsync();
            ProgressForm f = new ProgressForm(this.backgroundWorker1);
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowDialog(this);
            f.Close();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // The order check runs only when both pickers have been set. A single open-ended bound
            // is allowed.
            if (txtSDate.Text.Trim().ToString() != "" && TxtEDate.Text.Trim().ToString() != "" && txtSDate.Value > TxtEDate.Value)
            {
                MessageBox.Show("开始日期不能大于结束日期", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The three column names must match the ones getFeeChecked writes. Only ChargeID is
            // read afterwards.
            DataTable seldt = new DataTable();
            seldt.Columns.Add("ChargeID", Type.GetType("System.String"));
            seldt.Columns.Add("ChargeName", Type.GetType("System.String"));
            seldt.Columns.Add("ShareID", Type.GetType("System.String"));
            seldt = getFeeChecked(seldt);
            // With nothing checked, no query runs and the user is asked to pick an item.
            if (seldt.Rows.Count > 0)
            {
                //筛选条件
                sqlstr = "select R.Meter_Fee_ID,I.Charging_Item_ID,I.Charging_Item_Name,R.Room_ID,R.Account_Month,R.Befor_Date,R.Now_Date,R.Befor_Reading,R.Now_Reading,R.Now_Reading-R.Befor_Reading as Water_Amount,I.Charging_Item_Price,Wastage_Fee_Name,Wastage_Fee,I.MeterShare_ID,R.Floor_ID,R.Unit_ID,R.Room_Floor from E_Fee_Meter_Reading R,E_Basic_Charging_Item I where " +
                         "R.Charging_Item_ID=I.Charging_Item_ID and R.Befor_Reading IS Not Null and R.Meter_Fee_Status=0 and R.Community_ID=" + Main.CommunityID;
                // Checked item IDs become a comma list; for example, IDs 3 and 7 give "in (3,7)".
                // Because only status 0 readings with a before-reading are selected, readings
                // already marked 1 are never billed twice.
                sqlstr = sqlstr + " and R.Charging_Item_ID in (" + string.Join(",", seldt.Rows.Cast<DataRow>().Select(r => r["ChargeID"].ToString())) + ")";//只生成选中的项目
                if (txtSDate.Text.Trim().ToString() != "")
                {
                    sqlstr = sqlstr + " and Now_Date>='" + txtSDate.Value.ToShortDateString() + "'";
                }
                if (TxtEDate.Text.Trim().ToString() != "")
                {
                    sqlstr = sqlstr + " and Now_Date<='" + TxtEDate.Value.ToShortDateString() + "'";
                }
                DataTable selectall = SQLHelper.GetDatatable(sqlstr);
                if (selectall.Rows.Count > 0)
                {
                    decimal fee;
                    // type counts successful fee inserts, fail counts failed ones, Allnumber
                    // counts every attempted fee insert (one per room for shared readings), and
                    // isShareNo counts shared readings that found no rooms. isShareNo readings are
                    // not added to Allnumber.
                    int type = 0, fail = 0, Allnumber = 0, isShareNo = 0;
                    for (int i = 0; i < selectall.Rows.Count; i++)
                    {
                        // Column indices follow the select list: 0 Meter_Fee_ID, 1 item ID, 2 item
                        // name, 3 Room_ID, 4 month, 5 and 6 dates, 7 and 8 readings, 9 usage, 10
                        // price, 11 wastage name, 12 wastage rate, 13 share type, 14 Floor_ID, 15
                        // Unit_ID, 16 Room_Floor.
                        string ItemID = selectall.Rows[i][1].ToString();
                        // Comparing type with this snapshot after the room loop shows whether any
                        // room of this reading succeeded.
                        int typeBefore = type;//本条读数之前的成功数
                        string MeterShareID = selectall.Rows[i][13].ToString();//公摊类型
                        string FloorR = selectall.Rows[i][14].ToString();//楼层
                        string UnitR = selectall.Rows[i][15].ToString();//单元
                        string FloorS = selectall.Rows[i][16].ToString();//室

                        string sqlstrs = "";
                        // An empty or "0" share type bills the reading's own room. Any other value
                        // selects the rooms bound to the item and narrows them: 1 adds no filter,
                        // 2 filters by the reading's Floor_ID, 3 by Unit_ID, and any other value
                        // by Unit_ID plus Room_Floor.
                        if (MeterShareID.Trim().ToString() != "" && MeterShareID.Trim().ToString() != "0")//抄表是公摊
                        {
                            if (MeterShareID == "1") //整栋房屋公摊 Charging_Item_ID=ItemID
                            {
                                sqlstrs = "select R.Room_ID from E_Basic_Info_Room R,E_Basic_Distribut_Charging D where R.Room_ID=D.Room_ID and D.Charging_Item_ID=" + ItemID + " and R.Community_ID=" + Main.CommunityID;
                            }
                            else if (MeterShareID == "2")//某楼层内房屋公摊 Floor_ID=FloorR  and Charging_Item_ID=ItemID
                            {
                                sqlstrs = "select R.Room_ID from E_Basic_Info_Room R,E_Basic_Distribut_Charging D where R.Room_ID=D.Room_ID and R.Floor_ID=" + FloorR + " and D.Charging_Item_ID=" + ItemID + " and R.Community_ID=" + Main.CommunityID;
                            }
                            else if (MeterShareID == "3")//某单元内房屋公摊 Unit_ID=UnitR  and Charging_Item_ID=ItemID
                            {
                                sqlstrs = "select R.Room_ID from E_Basic_Info_Room R,E_Basic_Distribut_Charging D where R.Room_ID=D.Room_ID and R.Unit_ID=" + UnitR + " and D.Charging_Item_ID=" + ItemID + " and R.Community_ID=" + Main.CommunityID;
                            }
                            else //某楼层住户合用公摊抄表 Unit_ID=UnitR and Room_Floor=FloorS and  Charging_Item_ID=ItemID
                            {
                                sqlstrs = "select R.Room_ID from E_Basic_Info_Room R,E_Basic_Distribut_Charging D where R.Room_ID=D.Room_ID and R.Unit_ID=" + UnitR + " and R.Room_Floor=" + FloorS + " and D.Charging_Item_ID=" + ItemID + " and R.Community_ID=" + Main.CommunityID;
                            }
                            DataTable select = SQLHelper.GetDatatable(sqlstrs);
                            if (select.Rows.Count > 0)
                            {
                                // Usage is split evenly by room count and trimmed to 4 places with
                                // mode 1. For example, 100 units over 3 rooms gives 33.333… before
                                // SetDecimalPointNew trims it.
                                decimal water = InitForm.SetDecimalPointNew((Convert.ToDecimal(selectall.Rows[i][9].ToString()) / Convert.ToDecimal(select.Rows.Count.ToString())).ToString(), 4, 1);//每户分摊的用量
                                DataTable selectPoint = SQLHelper.GetPointInfoByChargeID(ItemID);
                                // Precision and rounding mode come from the item's own settings,
                                // and row 0 must exist or the indexer throws. These settings apply
                                // to the money amounts, while the usage share above always uses 4
                                // places and mode 1.
                                int strPointNum = Convert.ToInt32(selectPoint.Rows[0]["Charging_Item_PointNumber"].ToString());//小数点位数
                                int strPointType = Convert.ToInt32(selectPoint.Rows[0]["Charging_Item_PointType"].ToString());//小数点处理类型0四舍五入 1进位 2舍位
                                decimal errorprice;
                                // Every room gets the same amount, share × price. With a share of
                                // 33.3333 and a price of 2, that is 66.6666 before rounding to the
                                // item's precision.
                                errorprice = InitForm.SetDecimalPointNew((water * Convert.ToDecimal(selectall.Rows[i][10].ToString())).ToString(), strPointNum, strPointType);//每户金额 = 分摊用量 × 单价
                                fee = errorprice;
                                for (int j = 0; j < select.Rows.Count; j++)//一个公摊下房间生成费用应收
                                {
                                    Allnumber++;//计数
                                    // The fee row stores the per-room share as Meter_Amount, not
                                    // the reading's full usage. Both Fee_Receivable and Fee_Amount
                                    // are set to the same fee.
                                    int Isf = this.SaveReceivableItemPub(selectall.Rows[i][0].ToString(), selectall.Rows[i][1].ToString(), selectall.Rows[i][2].ToString(), select.Rows[j][0].ToString(), selectall.Rows[i][4].ToString(), selectall.Rows[i][5].ToString(), selectall.Rows[i][6].ToString(), selectall.Rows[i][7].ToString(), selectall.Rows[i][8].ToString(), water.ToString(), selectall.Rows[i][10].ToString(), fee.ToString(), fee.ToString());//费用
                                    if (Isf == 1)
                                    {
                                        // A wastage row is written only after the fee row
                                        // succeeds, and only when the wastage name differs from
                                        // that literal. Its amount is the room's share ×
                                        // Wastage_Fee. The result of this insert is not counted.
                                        if (selectall.Rows[i][11].ToString() != "损耗费用名称")
                                        {
                                            decimal wastage = InitForm.SetDecimalPointNew((water * Convert.ToDecimal(selectall.Rows[i][12].ToString())).ToString(), strPointNum, strPointType);
                                            this.SaveReceivableItemPub(selectall.Rows[i][0].ToString(), selectall.Rows[i][1].ToString(), selectall.Rows[i][11].ToString(), select.Rows[j][0].ToString(), selectall.Rows[i][4].ToString(), selectall.Rows[i][5].ToString(), selectall.Rows[i][6].ToString(), selectall.Rows[i][7].ToString(), selectall.Rows[i][8].ToString(), water.ToString(), selectall.Rows[i][12].ToString(), wastage.ToString(), wastage.ToString());//损耗费用
                                        }
                                        type++;
                                    }
                                    else
                                    {
                                        fail++;
                                    }
                                }
                            }
                            else//公摊表未分配
                            {
                                isShareNo++;
                            }
                            // The reading is marked billed if at least one room succeeded, even
                            // when other rooms of the same reading failed. A reading with no rooms
                            // stays at status 0 and is picked up again by the next run.
                            if (type > typeBefore)//本条读数生成了应收才修改抄表费用明细状态
                            {
                                this.UpdateProStatus(selectall.Rows[i][0].ToString());
                            }
                        }
                        else//不是公摊
                        {
                            Allnumber++;//计数
                            DataTable selectPoint = SQLHelper.GetPointInfoByChargeID(ItemID);
                            int strPointNum = Convert.ToInt32(selectPoint.Rows[0]["Charging_Item_PointNumber"].ToString());//小数点位数
                            int strPointType = Convert.ToInt32(selectPoint.Rows[0]["Charging_Item_PointType"].ToString());//小数点处理类型0四舍五入 1进位 2舍位
                            decimal errorprice;
                            // Non-shared fee is the full usage × price, rounded to the item's
                            // precision. For example, 12.5 units at 3.2 gives 40.
                            errorprice = InitForm.SetDecimalPointNew((Convert.ToDecimal(selectall.Rows[i][9].ToString()) * Convert.ToDecimal(selectall.Rows[i][10].ToString())).ToString(), strPointNum, strPointType);
                            fee = errorprice;

                            int Isf = this.SaveReceivableItem(selectall.Rows[i][0].ToString(), selectall.Rows[i][1].ToString(), selectall.Rows[i][2].ToString(), selectall.Rows[i][3].ToString(), selectall.Rows[i][4].ToString(), selectall.Rows[i][5].ToString(), selectall.Rows[i][6].ToString(), selectall.Rows[i][7].ToString(), selectall.Rows[i][8].ToString(), selectall.Rows[i][9].ToString(), selectall.Rows[i][10].ToString(), fee.ToString(), fee.ToString());
                            if (Isf == 1)
                            {
                                // The reading is marked billed right after the fee row succeeds,
                                // before the wastage row is attempted.
                                this.UpdateProStatus(selectall.Rows[i][0].ToString());
                                if (selectall.Rows[i][11].ToString() != "损耗费用名称")
                                {
                                    // fee is reused here for the wastage amount, full usage ×
                                    // Wastage_Fee. The main fee has already been written, so
                                    // nothing else reads the old value.
                                    fee = InitForm.SetDecimalPointNew((Convert.ToDecimal(selectall.Rows[i][9].ToString()) * Convert.ToDecimal(selectall.Rows[i][12].ToString())).ToString(), strPointNum, strPointType);
                                    this.SaveReceivableItem(selectall.Rows[i][0].ToString(), selectall.Rows[i][1].ToString(), selectall.Rows[i][11].ToString(), selectall.Rows[i][3].ToString(), selectall.Rows[i][4].ToString(), selectall.Rows[i][5].ToString(), selectall.Rows[i][6].ToString(), selectall.Rows[i][7].ToString(), selectall.Rows[i][8].ToString(), selectall.Rows[i][9].ToString(), selectall.Rows[i][12].ToString(), fee.ToString(), fee.ToString());
                                }
                                type++;
                            }
                            else
                            {
                                fail++;
                            }
                        }
                        int p = 0;
                        if (selectall.Rows.Count > 1)
                        {
                            // Progress is scaled so the last row reports 100. With 5 rows, i = 2
                            // gives 50 and i = 4 gives 100. A single row jumps straight to 100,
                            // which keeps the divisor from being zero.
                            p = System.Convert.ToInt32(i * 100 / (selectall.Rows.Count - 1));
                        }
                        else
                        {
                            p = 100;
                        }
                        worker.ReportProgress(p);
                        // Cancellation is checked after each reading is fully processed, so a
                        // reading's rows and status are never left half-done by a cancel.
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }
                    }
                    // Zero counts are left out of the summary. Only the expected total is always
                    // shown.
                    string sr = "";
                    sr = sr + "应生成： " + Allnumber.ToString() + " 条。";
                    if (type != 0)
                        sr = sr + "\n成功： " + type.ToString() + " 条。";
                    if (isShareNo != 0)
                        sr = sr + "\n公摊表未分配房间导致生成失败： " + isShareNo.ToString() + " 条。";
                    if (fail != 0)
                        sr = sr + "\n失败： " + fail.ToString() + " 条。";
                    MessageBox.Show(sr, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("没有需要生成应收的明细！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("请选择要生成应收的费用！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, and turns null
        /// into "".
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        //公摊 Contact_ID,RoomID
        private int SaveReceivableItemPub(string ContactID, string ChargeID, string ChargeName, string RoomID, string AccountMonth, string AccountSDate, string AccountEdate, string StartReading, string ThisReading, string MeterAmount, string ChargingPrice, string FeeReceivable, string FeeAmount)
        {
            // Numeric arguments are concatenated unquoted and must already be valid SQL numbers.
            // Text arguments go through SqlText. Meter_Fee_Date is taken from the server clock in
            // style 120.
            sqlstr = "insert into E_Fee_Accounts_Receivable(Contact_ID,Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_Edate,Start_Reading,This_Reading,Meter_Amount,Charging_Item_Price,Fee_Receivable,Fee_Amount,Meter_Fee_User,Meter_Fee_Date,Community_ID)values(" + ContactID + "," + ChargeID + ",'" + SqlText(ChargeName) + "'," + RoomID + ",'" + SqlText(AccountMonth) + "','" + SqlText(AccountSDate) + "','" + SqlText(AccountEdate) + "'," + StartReading + "," +
                                       ThisReading + "," + MeterAmount + "," + ChargingPrice + "," + FeeReceivable + " ," + FeeAmount + ",'" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
            // The caller counts a return of exactly 1 as success; any other value counts as a
            // failure.
            int Isf = SQLHelper.Getcmd(sqlstr);
            return Isf;
        }

        private int SaveReceivableItem(string ContactID, string ChargeID, string ChargeName, string RoomID, string AccountMonth, string AccountSDate, string AccountEdate, string StartReading, string ThisReading, string MeterAmount, string ChargingPrice, string FeeReceivable, string FeeAmount)
        {
            // Builds the same insert as SaveReceivableItemPub. For non-shared readings RoomID is
            // the reading's own Room_ID.
            sqlstr = "insert into E_Fee_Accounts_Receivable(Contact_ID,Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_Edate,Start_Reading,This_Reading,Meter_Amount,Charging_Item_Price,Fee_Receivable,Fee_Amount,Meter_Fee_User,Meter_Fee_Date,Community_ID)values(" + ContactID + "," + ChargeID + ",'" + SqlText(ChargeName) + "'," + RoomID + ",'" + SqlText(AccountMonth) + "','" + SqlText(AccountSDate) + "','" + SqlText(AccountEdate) + "'," + StartReading + "," +
                                     ThisReading + "," + MeterAmount + "," + ChargingPrice + "," + FeeReceivable + " ," + FeeAmount + ",'" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
            int Isf = SQLHelper.Getcmd(sqlstr);
            return Isf;
        }

        private void UpdateProStatus(string MeteFeeID)
        {
            // Setting status 1 drops the reading from DoWork's status 0 filter, so the next run
            // does not bill it again.
            SQLHelper.Getcmd("update E_Fee_Meter_Reading set Meter_Fee_Status=1 where Meter_Fee_ID=" + MeteFeeID);
        }

        //动态加载费用项目
        public void AddTxt(Panel gb)
        {
            decimal num = 0;
            int num1 = 10;
            // Lists only items with status 1 and Charging_Type_ID 2 in the current community.
            sqlstr = "select Charging_Item_ID,Charging_Item_Name,MeterShare_ID from E_Basic_Charging_Item where Charging_Item_Status=1 and Charging_Type_ID=2 and Community_ID=" + Main.CommunityID ?? "";
            DataTable selectstr = SQLHelper.GetDatatable(sqlstr);
            num = selectstr.Rows.Count;
            int n = 0;
            for (decimal i = 0; i < num; i++)
            {
                n++;
                CheckBox cb = new CheckBox();
                cb.AutoSize = true;
                cb.Font = new Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
                cb.ForeColor = System.Drawing.Color.Black;
                // Each checkbox carries the item ID in Name, the display name in Text and the
                // share type in Tag. getFeeChecked reads these three back.
                cb.Name = selectstr.Rows[(int)i].ItemArray[0].ToString();//费用编号
                cb.Text = selectstr.Rows[(int)i].ItemArray[1].ToString();//费用名称
                cb.Tag = selectstr.Rows[(int)i].ItemArray[2].ToString();//公摊类别
                // Boxes are stacked 30 pixels apart starting at y = 10. Once they pass the panel
                // height, AutoScroll on panelFee adds a scrollbar.
                cb.Location = new Point(10, num1);
                gb.Controls.Add(cb);
                num1 = num1 + 30;
            }
        }

        /// <summary>
        /// Appends one row per checked box in panelFee's control order and returns the same table
        /// it was given. Controls that are not checkboxes are ignored.
        /// </summary>
        private DataTable getFeeChecked(DataTable treedt)
        {
            foreach (Control control in panelFee.Controls)
            {
                CheckBox cb = (control as CheckBox);
                if (cb != null)
                {
                    if (cb.Checked)
                    {
                        DataRow dr = treedt.NewRow();
                        dr["ChargeID"] = cb.Name.ToString();
                        dr["ChargeName"] = cb.Text.ToString();
                        dr["ShareID"] = cb.Tag.ToString();
                        treedt.Rows.Add(dr);
                    }
                }
            }
            return treedt;
        }

        private void refreshwindow()
        {
            // The cast requires Owner to be an AccountsReceivableManage; a missing or different
            // owner throws here.
            AccountsReceivableManage accountrece = (AccountsReceivableManage)this.Owner;
            accountrece.Refresh_Method();
        }

        private void ProduceMeteAddEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, including the title-bar button, so the owner's list is
            // refreshed however the form is dismissed.
            refreshwindow();
            this.Close();
        }
    }
}
