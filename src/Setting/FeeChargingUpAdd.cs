/*
 * Closes out a billing period for the current community by totalling receipts, adding the unpaid
 * remainder carried from the last settlement, and saving what was actually paid. FormType picks
 * the mode: "交账" starts a new settlement, and any other value shows the stored record named by
 * EditID, read-only. In new mode, GetSDate derives the start date and the carried amount, the
 * statistics button runs GetRoundMoney over the picked range, and the save button inserts a row.
 * BeforMoney, NowMoney and SeleStatus carry state between these steps, so statistics must run
 * before saving, and save stays disabled until GetRoundMoney enables it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class FeeChargingUpAdd : Form
    {
        /// <summary>
        /// Must be set before the form is shown; "交账" means a new settlement and anything else
        /// means view mode.
        /// </summary>
        public string FormType = "";
        /// <summary>
        /// Key of the E_Fee_Charging_Up row shown in view mode.
        /// </summary>
        public string EditID = "";
        string sqlstr = "";
        /// <summary>
        /// Unpaid remainder carried from the latest settlement, as text; empty when no settlement
        /// exists yet.
        /// </summary>
        string BeforMoney = "";
        /// <summary>
        /// Sum of receipts in the counted period, as text; empty until statistics first run.
        /// </summary>
        string NowMoney = "";
        /// <summary>
        /// Becomes "1" when there is a nonzero carried amount or the period has receipts; only "1"
        /// enables saving.
        /// </summary>
        string SeleStatus = "0";//0表示账期内无数据
        string LastUpDate = "";
        public FeeChargingUpAdd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The user list is bound first so that GetBillData can select the stored user by name in
        /// view mode.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            bindcmbType();
            initwindow();
        }

        private void initwindow()
        {
            if (FormType == "交账")
            {
                // Clears the placeholder texts; save stays off until a statistics run finds
                // something to settle.
                LblEDate.Text = LblSDate.Text = LblItem.Text = "";
                btnsave.Enabled = false;
                GetSDate();
            }
            else
            {
                // Save stays disabled in view mode, so a stored record cannot be submitted again.
                GetBillData();
                btnsave.Enabled = false;
            }
        }

        private void bindcmbType()
        {
            DataTable dataTable = SQLHelper.GetDatatable("select U.User_ID,U.User_Name from Sys_Basic_User U,Rel_Basic_User_Community C where U.User_ID=C.User_ID and C.Community_ID=" + Main.CommunityID + " order by U.User_ID Asc");

            // Placeholder row with ID 0 at index 0; checknull rejects index 0, so a real user must
            // be picked.
            DataRow dr = dataTable.NewRow();
            dr["User_ID"] = "0";
            dr["User_Name"] = "请选择";
            dataTable.Rows.InsertAt(dr, 0);


            CmbUser.DataSource = dataTable;
            CmbUser.DisplayMember = "User_Name";
            CmbUser.ValueMember = "User_ID";
        }

        private void BtnReSelect_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("交账单", "统计");
            // The comparison is strict, so equal start and end times are rejected as well.
            if (TxtSDate.Value < TxtEDate.Value)
            {
                // The labels capture the range that was counted, and adddata saves these label
                // texts rather than the pickers.
                LblSDate.Text = TxtSDate.Value.ToString();
                LblEDate.Text = TxtEDate.Value.ToString();
                GetRoundMoney();

                // With no earlier settlement, BeforMoney is empty; "0.00" keeps Convert.ToDecimal
                // and the INSERT valid afterwards.
                if (BeforMoney == "")
                {
                    BeforMoney = "0.00";
                }

                if (SeleStatus == "1")
                {
                    LblBeforMoney.Text = "￥ " + BeforMoney;
                    // Example: BeforMoney 120.50 and NowMoney 300 give 420.50, shown as the total
                    // and prefilled as the paid amount.
                    LblMoney.Text = "￥ " + (Convert.ToDecimal(BeforMoney) + Convert.ToDecimal(NowMoney)).ToString();
                    TxtMoney.Text = (Convert.ToDecimal(BeforMoney) + Convert.ToDecimal(NowMoney)).ToString();
                }
                else
                {
                    MessageBox.Show("本周期无账单，不允许交账", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("开始日期不允许大于截止日期", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }            
        }

        /// <summary>
        /// 获取起始时间
        /// </summary>
        private void GetSDate()
        {
            // The latest settlement, by highest Charging_Up_ID, supplies the end of the previous
            // period and its unpaid remainder.
            sqlstr = "select top 1 Charging_End_Date,This_UnPaid_Amount from E_Fee_Charging_Up where Community_ID=" + Main.CommunityID + " order by Charging_Up_ID Desc";
            DataTable chardt = SQLHelper.GetDatatable(sqlstr);
            if (chardt.Rows.Count > 0)
            {
                LastUpDate = chardt.Rows[0][0].ToString();
                // Starting one second after the previous end keeps the >= and <= range filters
                // from counting a receipt twice; an end of 23:59:59 gives a start of 00:00:00 the
                // next day.
                TxtSDate.Value = Convert.ToDateTime(LastUpDate).AddSeconds(1);
                if (Convert.ToDecimal(chardt.Rows[0][1].ToString()) != 0)
                {
                    SeleStatus = "1";
                }
                BeforMoney = chardt.Rows[0][1].ToString();
                // Locking the start keeps consecutive periods joined with no gap.
                TxtSDate.Enabled = false;
            }
            else
            {
                // For the first settlement, the start defaults to the earliest receipt and the
                // picker stays editable.
                string FirstBillDate = GetFirstBillDate();
                if (FirstBillDate != "")
                {
                    TxtSDate.Value = Convert.ToDateTime(FirstBillDate);
                }
                else
                {
                    // With no receipts at all, every input is disabled so nothing can be counted
                    // or saved.
                    MessageBox.Show("系统没有收据，不允许交账", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    BtnReSelect.Enabled = false;
                    btnsave.Enabled = false;
                    TxtMoney.Enabled = false;
                    TxtEDate.Enabled = false;
                    TxtMark.Enabled = false;
                }
                TxtSDate.Enabled = true;
            }
        }

        /// <summary>
        /// 取得系统第一个日期
        /// </summary>
        private string GetFirstBillDate()
        {
            // "Earliest" here means the lowest Charge_Record_ID, not the lowest date.
            sqlstr = "select Top 1 Charge_Record_Date from E_Fee_Charge_Record where Community_ID=" + Main.CommunityID + " order by Charge_Record_ID Asc";
            DataTable chardt = SQLHelper.GetDatatable(sqlstr);
            if (chardt.Rows.Count > 0)
            {
                return chardt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 统计账单金额
        /// </summary>
        private void GetRoundMoney()
        {
            // The breakdown and the status are rebuilt from scratch on every run, so an earlier
            // result never lingers.
            LblItem.Text = "";
            //每次统计重新判断：上期有未交金额或本期有收据才允许交账
            SeleStatus = (BeforMoney != "" && Convert.ToDecimal(BeforMoney) != 0) ? "1" : "0";

            // When the tag is 1, every valid receipt is counted; otherwise only receipts linked in
            // E_Fee_Accounts_Receivable with Receive_Fee_DepositType = 1 are counted.
            if (Main.DepositTag == 1)//押金计入一次性款项管理
            {
                sqlstr = "";
                sqlstr += "select ReceiveMoney_Name, SUM(收款金额)收款金额";
                sqlstr += " from(";
                // A receipt can split between two payment methods, so both halves are unioned and
                // summed per method name. UNION ALL keeps identical name and amount rows that
                // UNION would merge.
                sqlstr += "select M.ReceiveMoney_Name, ReceiveMoney_Ord, Charge_Record1_Money as '收款金额'";
                sqlstr += " from E_Fee_Charge_Record R, E_Basic_ReceiveMoney M";
                sqlstr += " where R.ReceiveMoney1_ID = M.ReceiveMoney_ID and R.Community_ID = " + Main.CommunityID + " and R.Charge_Record_Date >= '" + TxtSDate.Value.ToString() + "'";
                sqlstr += " and R.Charge_Record_Date <= '" + TxtEDate.Value.ToString() + "' and Charge_Record_Status = 0";
                sqlstr += " union all";
                sqlstr += " select M.ReceiveMoney_Name, ReceiveMoney_Ord, Charge_Record2_Money as '收款金额'";
                sqlstr += " from E_Fee_Charge_Record R, E_Basic_ReceiveMoney M";
                sqlstr += " where R.ReceiveMoney2_ID = M.ReceiveMoney_ID and R.Community_ID = " + Main.CommunityID + " and R.Charge_Record_Date >= '" + TxtSDate.Value.ToString() + "'";
                sqlstr += " and R.Charge_Record_Date <= '" + TxtEDate.Value.ToString() + "' and Charge_Record_Status = 0";
                sqlstr += ") as TA group by ReceiveMoney_Name, ReceiveMoney_Ord";
                sqlstr += " order by ReceiveMoney_Ord";
            }
            else //不计
            {
                sqlstr = "";
                sqlstr += "select ReceiveMoney_Name, SUM(收款金额)收款金额";
                sqlstr += " from(";
                sqlstr += "select M.ReceiveMoney_Name, ReceiveMoney_Ord, Charge_Record1_Money as '收款金额'";
                sqlstr += " from E_Fee_Charge_Record R, E_Basic_ReceiveMoney M";
                sqlstr += " where R.ReceiveMoney1_ID = M.ReceiveMoney_ID and R.Charge_Record_ID in (select Charge_Record_ID from E_Fee_Accounts_Receivable where Receive_Fee_DepositType = 1)";
                sqlstr += " and R.Community_ID = " + Main.CommunityID + " and R.Charge_Record_Date >= '" + TxtSDate.Value.ToString() + "' and R.Charge_Record_Date <= '" + TxtEDate.Value.ToString() + "'";
                sqlstr += " and Charge_Record_Status = 0";
                sqlstr += " union all";
                sqlstr += " select M.ReceiveMoney_Name, ReceiveMoney_Ord, Charge_Record2_Money as '收款金额'";
                sqlstr += " from E_Fee_Charge_Record R, E_Basic_ReceiveMoney M";
                sqlstr += " where R.ReceiveMoney2_ID = M.ReceiveMoney_ID and R.Charge_Record_ID in (select Charge_Record_ID from E_Fee_Accounts_Receivable where Receive_Fee_DepositType = 1)";
                sqlstr += " and R.Community_ID = " + Main.CommunityID + " and R.Charge_Record_Date >= '" + TxtSDate.Value.ToString() + "' and R.Charge_Record_Date <= '" + TxtEDate.Value.ToString() + "'";
                sqlstr += " and Charge_Record_Status = 0";
                sqlstr += ") as TA group by ReceiveMoney_Name,ReceiveMoney_Ord";
                sqlstr += " order by ReceiveMoney_Ord";
            }

            DataTable moneydt = SQLHelper.GetDatatable(sqlstr);
            if (moneydt.Rows.Count > 0)
            {
                decimal CountMoney = 0;
                for (int i = 0; i < moneydt.Rows.Count; i++)
                {
                    // Example: rows 现金 200 and 微信 100.5 give CountMoney 300.5, and LblItem lists
                    // each method with a blank line after it.
                    CountMoney = CountMoney + Convert.ToDecimal(moneydt.Rows[i][1].ToString());
                    LblItem.Text += moneydt.Rows[i][0].ToString() + "：￥ " + moneydt.Rows[i][1].ToString() + "\n\n";
                }
                NowMoney = CountMoney.ToString();
                // Any receipt in the range allows settling, even when nothing was carried over.
                SeleStatus = "1";
            }
            else
            {
                // "0.00" rather than empty, so the later decimal sums still parse.
                NowMoney = "0.00";
            }
            LblCount.Text = "￥ " + NowMoney.ToString();

            if (SeleStatus == "0")
            {
                MessageBox.Show("所选账期内无账单，不允许交账", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnsave.Enabled = false;
            }
            else
            {
                btnsave.Enabled = true;
            }
        }

        protected void GetBillData()
        {
            // The columns are read by position below, so their order here must match those
            // indexes.
            string sqlstr = "select Charging_Start_Date,Charging_End_Date,Charging_Up_Money,Charging_Up_Amount,Last_Charging_Up_Money,Total_Charging_Up_Amount,Real_Charging_Up_Amount,Charging_Up_Mark,Charging_Up_User,Charging_Up_Date from E_Fee_Charging_Up where Charging_Up_ID=" + EditID ?? "";
            DataTable chardt = SQLHelper.GetDatatable(sqlstr);
            if (chardt.Rows.Count > 0)
            {
                // Hides the range selection, moves the other boxes up and shows GB5 with the
                // settlement date.
                GB1.Visible = false;
                GB2.Location = new Point(12, 12);
                GB3.Location = new Point(289, 12);
                GB4.Location = new Point(12, 263);
                GB5.Visible = true;
                GB5.Location = new Point(12, 395);

                LblSDate.Text = chardt.Rows[0][0].ToString();
                LblEDate.Text = chardt.Rows[0][1].ToString();
                // The stored breakdown text is the same LblItem text that adddata saved.
                LblItem.Text = chardt.Rows[0][2].ToString();
                LblCount.Text = "￥ " + chardt.Rows[0][3].ToString();
                LblBeforMoney.Text = "￥ " + chardt.Rows[0][4].ToString();
                LblMoney.Text = "￥ " + chardt.Rows[0][5].ToString();
                TxtMoney.Text = chardt.Rows[0][6].ToString();
                TxtMark.Text = chardt.Rows[0][7].ToString();
                // The user is stored by display name, so it is matched against CmbUser's display
                // text.
                CmbUser.Text = chardt.Rows[0][8].ToString();
                LblDate.Text = "交账日期：" + chardt.Rows[0][9].ToString();

                TxtMoney.ReadOnly = true;
                CmbUser.Enabled = false;
                TxtMark.ReadOnly = true;
            }
            else
            {
                MessageBox.Show("获取账单信息失败！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("交账单", "关闭");
            this.Close();
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("交账单", "交账");
            adddata();
        }

        protected void adddata()
        {
            if (checknull())
            {
                TxtMoney_Leave(null, null);
                // Total due is NowMoney + BeforMoney, and This_UnPaid_Amount is due minus paid,
                // which GetSDate reads back as the next BeforMoney. Example: 300 + 120.5 due and
                // 400 paid store 420.5 and 20.5. The server supplies the settlement time.
                sqlstr = "insert into E_Fee_Charging_Up(Charging_Start_Date,Charging_End_Date,Charging_Up_Money,Charging_Up_Amount,Last_Charging_Up_Money,Total_Charging_Up_Amount,Real_Charging_Up_Amount,This_UnPaid_Amount,Charging_Up_Mark,Charging_Up_User,Charging_Up_Date,Community_ID)values('"
                    + LblSDate.Text.ToString() + "','" + LblEDate.Text.ToString() + "','" + LblItem.Text.Trim().ToString().Replace("'", "''") + "'," + NowMoney + "," + BeforMoney + "," + (Convert.ToDecimal(NowMoney) + Convert.ToDecimal(BeforMoney)) + "," + Convert.ToDecimal(TxtMoney.Text.ToString()) + "," + (Convert.ToDecimal(NowMoney) + Convert.ToDecimal(BeforMoney) - Convert.ToDecimal(TxtMoney.Text.ToString())) + ",'" + TxtMark.Text.ToString().Replace("'", "''") + "','" + CmbUser.Text.Replace("'", "''") + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
                int row = SQLHelper.Getcmd(sqlstr);
                // Success means exactly one inserted row.
                if (row == 1)
                {
                    MessageBox.Show("成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The owner list is refreshed before closing so that it shows the new
                    // settlement.
                    refreshwindow();
                    this.Close();
                }
                else
                {
                    MessageBox.Show("失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }private void TxtMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // InitForm.CheckPoint decides which keys the amount box rejects; true swallows the
            // key.
            if (InitForm.CheckPoint(sender, e))
                e.Handled = true;
        }
        private void LblMoney_Click(object sender, EventArgs e)
        {
            // Clicking the total resets the paid amount to the full due, and does nothing before
            // statistics have run.
            if (BeforMoney != "" && NowMoney != "")
            {
                TxtMoney.Text = (Convert.ToDecimal(BeforMoney) + Convert.ToDecimal(NowMoney)).ToString();
            }
        }

        private void TxtMoney_Leave(object sender, EventArgs e)
        {
        }

        private bool checknull()
        {
            if (TxtMoney.Text.Trim().ToString() == "")
            {
                MessageBox.Show("实交金额不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (Convert.ToDecimal(TxtMoney.Text.Trim().ToString()) > Convert.ToDecimal(BeforMoney) + Convert.ToDecimal(NowMoney))
            {
                MessageBox.Show("实交金额不能大于应交金额!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (CmbUser.SelectedIndex == 0)
            {
                MessageBox.Show("请选择交账人!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void refreshwindow()
        {
            // The form must be opened with a FeeChargingUp as its Owner, or this cast fails.
            FeeChargingUp chargingup = (FeeChargingUp)this.Owner;
            chargingup.Refresh_Method();
        }
    }
}
