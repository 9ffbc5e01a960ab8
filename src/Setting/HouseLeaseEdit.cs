/*
 * Runs a two-step lease form for one room. On load it fills the fields either from the room tables
 * or from the room's latest lease record, depending on FormType. While the user edits, it keeps
 * rent, deposit, end date and contract total recalculated. BtnNext then lays out the deposit and
 * rent periods in PanelFee and fills LeaseDetailDT, and saving inserts an E_Fee_LeaseHouse row,
 * reads its identity back into ContactID, links it into a contract chain through
 * LeaseHouse_ContactID, and writes one receivable for the deposit and one per rent period. Before
 * Load, the caller must set EditID to the room id and FormType to 租赁, 续租 or 查看 (initwindow does
 * nothing for any other value), and the form's Owner must be a HouseLeaseManage for the refresh
 * after saving.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class HouseLeaseEdit : Form
    {
        /// <summary>
        /// Compared against the literal values 租赁, 续租 and 查看 in initwindow, btnsave_Click,
        /// ReSumAllMoney and ReDepositMoney, so it must be set by the caller before the Load event
        /// fires.
        /// </summary>
        public string FormType = ""; //执行方式.租赁/续租/查看
        /// <summary>
        /// Room_ID of the room being leased. It is concatenated unquoted into every query in this
        /// class, so it must hold a numeric id before Load runs.
        /// </summary>
        public string EditID = "";

        /// <summary>
        /// Filled only by SetDepositBill from the start and end pickers, with the time of day
        /// dropped, and then written as the deposit bill's period.
        /// </summary>
        DateTime SDate;
        DateTime EDate;

        /// <summary>
        /// Id of the first contract in a renewal chain. It stays "0" unless a renewal reads it in
        /// GeteLeaseContactID; it then filters the earlier rent bills and is stamped onto the new
        /// row.
        /// </summary>
        string LeaseContactID = "0";
        /// <summary>
        /// Identity of the lease row just inserted by btnsave_Click. Every receivable row written
        /// after the insert carries it as Contact_ID.
        /// </summary>
        string ContactID = "";
        /// <summary>
        /// Id and name of the plain rent charging item, set by GetHouseLeaseIDName and used by
        /// SetLeaseBill for every rent period row.
        /// </summary>
        string HouseChargeID;
        string HouseChargeName;
        /// <summary>
        /// Id and name of the plain deposit charging item. SetDepositBill uses them both for the
        /// decimal settings lookup and for the receivable row.
        /// </summary>
        string HouseDepositID;
        string HouseDepositName;
        string HouseChargeIDT;
        string HouseChargeNameT;
        string HouseDepositIDT;
        string HouseDepositNameT;
        /// <summary>
        /// 1 for 男 and 0 for 女, matching rbtSex1 being checked by default. It changes only through
        /// the radio Click handlers or GetBeforeContractInfo, and is written into LeaseHouse_Sex.
        /// </summary>
        int UserSex = 1;
        string sqlstr = "";

        /// <summary>
        /// Accounting month as yyyy-MM, built from TxtMonth in btnsave_Click and reused as the
        /// deposit bill's Account_Month. GetBeforeContractInfo briefly keeps a yyyy-MM-01 form of
        /// the stored month in it.
        /// </summary>
        string AccountMonth = "";
        /// <summary>
        /// Stays "0" for a new lease. Renewal and view modes copy the previous contract's
        /// LeaseHouse_StartLeaseMoney into it, and it is written unchanged into the new row.
        /// </summary>
        string LeaseStartMoney = "0";
        /// <summary>
        /// Room's current list price, read by GetBeforeContractInfo. Renewal mode puts it into
        /// TxtPrice in place of the old contract's price.
        /// </summary>
        string HouseLeasePrice = "0.00";
        /// <summary>
        /// Rent periods with string columns RoundSDate, RoundEDate and RoundLeaseMoney.
        /// AddDepositInfo rebuilds it only when automatic billing is checked, and SetLeaseBill
        /// turns each row into one receivable.
        /// </summary>
        System.Data.DataTable LeaseDetailDT = new System.Data.DataTable();

        public HouseLeaseEdit()
        {
            InitializeComponent();
        }

        #region 窗体操作

        //初始化界面
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            // Starts the accounting month picker on the first day of the current month. The picker
            // shows only year and month, and the 租赁 and 续租 branches overwrite it with the current
            // date anyway.
            this.TxtMonth.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-01");
            this.initwindow();
        }

        //根据窗体类型初始化窗体
        private void initwindow()
        {
            // The three modes share no setup path; each branch sets its own field values and
            // control states, and the order of calls inside a branch matters because each
            // assignment fires change handlers.
            if (this.FormType == "租赁")
            {
                // Room location and list price come from the room tables. Setting the price fires
                // TxtPrice_TextChanged, which recomputes the rent total and, in this mode, the
                // deposit.
                this.GetRoomInfo();
                // Proposes a fresh contract code. Save still checks the code for duplicates within
                // the community before inserting.
                this.TxtContractCode.Text = InitForm.GetContactCode("FWZL", "0", "E_Fee_LeaseHouse", "LeaseHouse_ContractCode", "LeaseHouse_ID");
                this.ReLeaseRound(); //根据租赁周期设定租赁计费信息
                // With a charging item setup other than four rows this shows a message and calls
                // Close, but the remaining lines of this branch still execute first.
                this.GetHouseLeaseIDName();//获取费用项目名称
                this.TxtDepositMoney.Enabled = true;
                this.TxtMonth.Value = System.DateTime.Now; //默认系统当前月份
            }
            else if (this.FormType == "续租")
            {
                // Copies tenant details and terms from the room's newest 租赁 or 续租 contract so the
                // renewal starts from them.
                this.GetBeforeContractInfo();
                // Overwrites the copied deposit. The change fires TxtDepositMoney_TextChanged, and
                // in this mode the contract total is rent alone.
                this.TxtDepositMoney.Text = "0.00"; //续租不交押金
                this.TxtContractCode.Text = InitForm.GetContactCode("FWZL", "0", "E_Fee_LeaseHouse", "LeaseHouse_ContractCode", "LeaseHouse_ID");
                // Must follow GetBeforeContractInfo, because TxtEDate then holds the old
                // contract's end. A contract ending on the last day of a month gives a new start
                // on the 1st of the next month.
                this.ReSDate();//自动获取始租日期
                this.ReLeaseRound(); //根据租赁周期设定租赁计费信息
                this.GetHouseLeaseIDName();//获取费用项目名称
                this.TxtDepositMoney.Enabled = false;
                // The renewal bills at the room's current list price rather than the old contract
                // price loaded a moment earlier, and the change re-runs the rent total.
                this.TxtPrice.Text = this.HouseLeasePrice;
                this.LblPrice.Text = "续租单价";
                this.TxtSDate.Enabled = false;
                this.TxtMonth.Value = System.DateTime.Now; //默认系统当前月份
                // Reads the chain id from the room's newest lease row of any type. The two checks
                // that follow filter bills by this id, so it must be set first.
                this.LeaseContactID = this.GeteLeaseContactID(); //获取原合同关联ID
                // Must run after ReSDate, because it compares the last rent bill's end against the
                // day before the new start date.
                this.SetAutoBillUN(); //根据原合同费用账单是否生成完成设定是否自动生成费用明细
                // Can disable btnsave when the chain's rent bills stop short of the day before the
                // new start.
                this.CheckContactBill(); //检查租客的账务是否满足“续租费用账单”后生成续租的费用账单
            }
            else if (this.FormType == "查看")
            {
                // Loads the same data as a renewal, then locks every input. Save is disabled and
                // BtnNext is hidden, so the billing step and the insert cannot be reached.
                this.GetBeforeContractInfo();
                this.TxtName.ReadOnly = true;
                this.rbtSex1.Enabled = false;
                this.rbtSex0.Enabled = false;
                this.TxtTel.ReadOnly = true;
                this.TxtIDCard.ReadOnly = true;
                this.TxtAddress.ReadOnly = true;
                this.TxtContractCode.ReadOnly = true;
                this.BtnAutoCode.Enabled = false;
                this.TxtSDate.Enabled = false;
                this.TxtMonthNum.Enabled = false;
                this.ChkRound.Enabled = false;
                this.TxtPrice.ReadOnly = true;
                this.TxtLeaseMoney.ReadOnly = true;
                this.TxtYaNum.ReadOnly = true;
                this.TxtFuNum.ReadOnly = true;
                this.TxtDepositMoney.ReadOnly = true;
                this.TxtMonth.Enabled = false;
                this.TxtMark.ReadOnly = true;
                this.btnsave.Enabled = false;
                this.BtnNext.Visible = false;
                this.ChkProduceFeeDetail.Visible = false;
            } 
        }

        //是否可以自动出账
        private void SetAutoBillUN()
        {
            string sql = "";
            // Finds the end date of the most recently inserted non-void rent bill (lease type 1
            // items of this community) for this room, across every contract in the chain.
            sql = "select top 1 Account_Edate from E_Fee_Accounts_Receivable where Receive_Fee_Void=0 and Room_ID=" + this.EditID + " and Contact_ID in (select LeaseHouse_ID from E_Fee_LeaseHouse where LeaseHouse_ContactID=" + this.LeaseContactID + ") and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_HouseLeaseTag=1 and Charging_Item_HouseLeaseType=1 and Community_ID=" + Main.CommunityID + ") order by Accounts_Receivable_ID Desc";
            DataTable dt = SQLHelper.GetDatatable (sql);
            if (dt.Rows.Count > 0)
            {
                DateTime EndDate = Convert.ToDateTime(dt.Rows[0][0].ToString());
                // Automatic billing stays available only when rent has been billed up to at least
                // the day before the new start. For a start on the 1st, the last bill must end on
                // or after the last day of the previous month.
                if (EndDate >= Convert.ToDateTime(this.TxtSDate.Value.AddDays(-1)))
                {
                    this.ChkProduceFeeDetail.Enabled = true;
                }
                else
                {
                    this.ChkProduceFeeDetail.Checked = false;
                    this.ChkProduceFeeDetail.Enabled = false;
                }
            }
            else
            {
                // A chain with no rent bills at all also turns the option off and unchecks it.
                this.ChkProduceFeeDetail.Checked = false;
                this.ChkProduceFeeDetail.Enabled = false;
            }
        }

        //获取房间信息
        private void GetRoomInfo()
        {
            // Joins room, unit and floor to fill the read-only location fields. If there is no
            // row, they stay blank and the price keeps its 0.00 default.
            sqlstr = "select FL.Floor_Name,UT.Unit_Name,RM.Room_Code,Building_Area,Room_LeasePrice from E_Basic_Info_Room RM,E_Basic_Info_Unit UT,E_Basic_Info_Floor FL where RM.Unit_ID=UT.Unit_ID and UT.Floor_ID=FL.Floor_ID and Room_ID=" + this.EditID;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                this.TxtFloor.Text = dt.Rows[0]["Floor_Name"].ToString();
                this.TxtUnit.Text = dt.Rows[0]["Unit_Name"].ToString();
                this.TxtRoom.Text = dt.Rows[0]["Room_Code"].ToString();
                // Adds a ㎡ suffix to the area. GetBeforeContractInfo shows the raw value without
                // it.
                this.TxtBuildArea.Text = dt.Rows[0]["Building_Area"].ToString() + "㎡";
                // Assigning the price fires TxtPrice_TextChanged, which recomputes the rent total
                // from months and the deposit from deposit months.
                this.TxtPrice.Text = dt.Rows[0]["Room_LeasePrice"].ToString();
            }
        }

        //获取租赁信息
        private void GetBeforeContractInfo()
        {
            // Builds one query. The inner select picks the room's highest LeaseHouse_ID, and the
            // left joins add room, unit and floor names, so a missing location row still returns
            // the lease.
            sqlstr = "";
            sqlstr += "select LeaseHouse_ID, Floor_Name, Unit_Name, Room_Code, Building_Area, LeaseHouse_Name,LeaseHouse_LeaseMoney,LeaseHouse_DepositMoney,";
            sqlstr += "LeaseHouse_Sex, LeaseHouse_Tel, LeaseHouse_IDCard, LeaseHouse_Address, LeaseHouse_ContractCode,LeaseHouse_Sdate, LeaseHouse_MonthNum, LeaseHouse_Price,Room_LeasePrice,LeaseHouse_Edate,LeaseHouse_StartLeaseMoney,";
            sqlstr += "LeaseHouse_YaNum, LeaseHouse_FuNum,LeaseHouse_Mark,LeaseHouse_Month";
            sqlstr += " from(";

            sqlstr += "select Room_ID, LeaseHouse_ID, LeaseHouse_Name, LeaseHouse_Sex, LeaseHouse_Tel, LeaseHouse_IDCard, LeaseHouse_Address,LeaseHouse_Price,";
            sqlstr += "LeaseHouse_ContractCode,LeaseHouse_Sdate, LeaseHouse_MonthNum, LeaseHouse_YaNum, LeaseHouse_FuNum,LeaseHouse_LeaseMoney,LeaseHouse_DepositMoney,LeaseHouse_Mark,LeaseHouse_Month,LeaseHouse_Edate,LeaseHouse_StartLeaseMoney";
            sqlstr += " from E_Fee_LeaseHouse";
            // Types 1 and 2 are the values btnsave_Click writes for 租赁 and 续租, so only those
            // contracts are candidates.
            sqlstr += " where LeaseHouse_ID = (select top 1 LeaseHouse_ID from E_Fee_LeaseHouse where Room_ID = " + this.EditID + " and (HouseLeaseType_ID = 1 or HouseLeaseType_ID = 2) order by LeaseHouse_ID Desc)";   
            sqlstr += ") as TA left join (";

            sqlstr += "select Room_ID, Room_Code, Unit_ID, Building_Area, Room_LeasePrice from E_Basic_Info_Room";
            sqlstr += ") as TB on TA.Room_ID = TB.Room_ID left join(";

            sqlstr += "select Unit_ID, Unit_Name, Floor_ID from E_Basic_Info_Unit";
            sqlstr += ") as TC on TB.Unit_ID = TC.Unit_ID left join(";

            sqlstr += "select Floor_ID, Floor_Name from E_Basic_Info_Floor";
            sqlstr += ") as TD on TC.Floor_ID = TD.Floor_ID";

            DataTable dt = SQLHelper.GetDatatable(sqlstr);

            if (dt.Rows.Count > 0)
            {
                this.TxtFloor.Text = dt.Rows[0]["Floor_Name"].ToString();
                this.TxtUnit.Text = dt.Rows[0]["Unit_Name"].ToString();
                this.TxtRoom.Text = dt.Rows[0]["Room_Code"].ToString();
                this.TxtBuildArea.Text = dt.Rows[0]["Building_Area"].ToString();
                this.TxtName.Text = dt.Rows[0]["LeaseHouse_Name"].ToString();
                this.TxtTel.Text = dt.Rows[0]["LeaseHouse_Tel"].ToString();
                this.TxtIDCard.Text = dt.Rows[0]["LeaseHouse_IDCard"].ToString();
                this.TxtAddress.Text = dt.Rows[0]["LeaseHouse_Address"].ToString();
                this.TxtContractCode.Text = dt.Rows[0]["LeaseHouse_ContractCode"].ToString();
                this.HouseLeasePrice = dt.Rows[0]["Room_LeasePrice"].ToString(); 
                // Each assignment from here on can fire change handlers, so the end date and
                // totals are recomputed several times while loading.
                this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0]["LeaseHouse_Sdate"].ToString());
                this.TxtMonthNum.Value = Convert.ToDecimal(dt.Rows[0]["LeaseHouse_MonthNum"].ToString());
                // A zero month count marks a contract whose end date was entered by hand. It
                // decides whether the month count or the end date picker is editable.
                if (this.TxtMonthNum.Value == 0)
                {
                    this.ChkRound.Checked = false;
                    this.TxtMonthNum.Enabled = false;
                    this.TxtEDate.Enabled = true;
                }
                else
                {
                    this.ChkRound.Checked = true;
                    this.TxtMonthNum.Enabled = true;
                    this.TxtEDate.Enabled = false;
                }
                // Assigned after the checkbox state is set, so the stored end date replaces the
                // one ReLeaseRound derived when the month count changed.
                this.TxtEDate.Value = Convert.ToDateTime(dt.Rows[0]["LeaseHouse_Edate"].ToString()); 

                decimal a = Convert.ToDecimal(dt.Rows[0]["LeaseHouse_LeaseMoney"].ToString());
                // Shown with two decimals, for example a stored 18000 becomes 18000.00.
                this.TxtLeaseMoney.Text = a.ToString("#0.00");

                decimal b = Convert.ToDecimal(dt.Rows[0]["LeaseHouse_DepositMoney"].ToString());
                this.TxtDepositMoney.Text = b.ToString("#0.00");

                decimal c = Convert.ToDecimal(dt.Rows[0]["LeaseHouse_Price"].ToString());
                // Fires TxtPrice_TextChanged. With ChkRound checked, the rent total is recomputed
                // as price times months (1500 × 12 gives 18000.00), replacing the value loaded
                // above.
                this.TxtPrice.Text = c.ToString();

                this.TxtYaNum.Value = Convert.ToDecimal(dt.Rows[0]["LeaseHouse_YaNum"].ToString());
                this.TxtFuNum.Value = Convert.ToDecimal(dt.Rows[0]["LeaseHouse_FuNum"].ToString());
                this.TxtMark.Text = dt.Rows[0]["LeaseHouse_Mark"].ToString();
                this.AccountMonth = dt.Rows[0]["LeaseHouse_Month"].ToString();
                // LeaseHouse_Month is stored as yyyy-MM, so appending -01 gives a string
                // Convert.ToDateTime can parse for the month picker.
                this.AccountMonth += "-01";
                this.TxtMonth.Value = Convert.ToDateTime(this.AccountMonth);
                this.LeaseStartMoney = dt.Rows[0]["LeaseHouse_StartLeaseMoney"].ToString();
                
                // Only the text "1" selects 男; any other stored value, including an empty one,
                // selects 女.
                if (dt.Rows[0]["LeaseHouse_Sex"].ToString() == "1")
                {    
                    UserSex = 1;
                    this.rbtSex1.Checked = true;
                }
                else
                {   
                    UserSex = 0;
                    this.rbtSex0.Checked = true;
                }
            }
            else
            {
                // Reached when the room has no 租赁 or 续租 contract. Save is disabled while the
                // fields keep their defaults.
                MessageBox.Show("错误：获取租赁信息失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.btnsave.Enabled = false;
            }
        }

        //关闭
        private void btnclose_Click(object sender, EventArgs e)
        {
            PropertyMS.DAL.InitForm.AddLog("房屋租赁", "关闭"); 
            this.Close();
        }

        //保存
        private void btnsave_Click(object sender, EventArgs e)
        {
            // Logged on every click, before validation runs.
            PropertyMS.DAL.InitForm.AddLog("房屋租赁", "保存"); 

            if (this.checknull())
            {
                // The end date always comes from TxtEDate, whether it was derived from the month
                // count or entered by hand.
                string edate = this.TxtEDate.Value.ToShortDateString();//租赁结束日期

                string depositCode = this.TxtContractCode.Text.ToString();//合同号

                // Pads the month to two digits so AccountMonth is yyyy-MM. Month 3 gives the
                // suffix -03, while month 11 gives -11.
                if (TxtMonth.Value.Month.ToString().Length == 1)
                {
                    AccountMonth = TxtMonth.Value.Year.ToString() + "-0" + TxtMonth.Value.Month.ToString();
                }
                else
                {
                    AccountMonth = TxtMonth.Value.Year.ToString() + "-" + TxtMonth.Value.Month.ToString();
                }

                // Lease type 1 is written for a new lease and 2 for a renewal. Any other mode
                // would store 1, but view mode cannot reach save.
                string HouseLeaseType = "1";
                if (this.FormType == "租赁")
                {
                    HouseLeaseType = "1";
                }
                else if (this.FormType == "续租")
                {
                    HouseLeaseType = "2";
                }
                else
                {

                }

                // A zero result lets the insert proceed; any other result stops the save with the
                // duplicate contract code message.
                if (PropertyMS.DAL.Checkinfo.checkrepeatstringadd2("E_Fee_LeaseHouse", "LeaseHouse_ContractCode", depositCode, "Community_ID", Convert.ToInt32(Main.CommunityID)) == 0)//首先检查合同编号是否存在
                {
                    // Stored as LeaseHouse_BillType. It becomes 2 when the periodic rent bill
                    // option is checked.
                    int AccountsBillType = 1; //默认不按周期出账

                    if (ChkProduceFeeDetail.Checked)
                    {
                        AccountsBillType = 2;
                    }

                    //保存租赁合同信息
                    sqlstr = "";
                    sqlstr += "insert into E_Fee_LeaseHouse(";
                    sqlstr += "Community_ID,Room_ID,LeaseHouse_Name,LeaseHouse_Sex,LeaseHouse_Tel,LeaseHouse_IDCard,LeaseHouse_Address,LeaseHouse_ContractCode,LeaseHouse_SDate,LeaseHouse_MonthNum,";
                    sqlstr += "LeaseHouse_Edate,LeaseHouse_Price,LeaseHouse_DepositMoney,LeaseHouse_YaNum,LeaseHouse_FuNum,LeaseHouse_LeaseMoney,LeaseHouse_Month,HouseLeaseType_ID,LeaseHouse_Mark,LeaseHouse_User,LeaseHouse_Date,LeaseHouse_StartLeaseMoney,LeaseHouse_BillType";
                    sqlstr += ") values(";
                    // Values follow the column list above in exact order. Text passes through
                    // SqlText and amounts through SqlDecimal, while ids, NumericUpDown values and
                    // short date strings go in as they are.
                    sqlstr += Main.CommunityID + ",";
                    sqlstr += this.EditID + ",";
                    sqlstr += "'" + SqlText(this.TxtName.Text.ToString()) + "',";
                    sqlstr += UserSex + ",";
                    sqlstr += "'" + SqlText(this.TxtTel.Text.ToString()) + "',";
                    sqlstr += "'" + SqlText(this.TxtIDCard.Text.ToString()) + "',";
                    sqlstr += "'" + SqlText(this.TxtAddress.Text.ToString()) + "',";
                    sqlstr += "'" + SqlText(depositCode) + "',";
                    sqlstr += "'" + this.TxtSDate.Value.ToShortDateString() + "',";
                    sqlstr += this.TxtMonthNum.Value.ToString() + ",";
                    sqlstr += "'" + edate + "',";
                    sqlstr += SqlDecimal(this.TxtPrice.Text.ToString()) + ",";
                    sqlstr += SqlDecimal(this.TxtDepositMoney.Text.ToString()) + ",";
                    sqlstr += this.TxtYaNum.Value.ToString() + ",";
                    sqlstr += this.TxtFuNum.Value.ToString() + ",";
                    sqlstr += SqlDecimal(this.TxtLeaseMoney.Text.ToString()) + ",";  //租金总额
                    sqlstr += "'" + AccountMonth + "',"; //账务所属月份
                    sqlstr += HouseLeaseType + ",";
                    sqlstr += "'" + SqlText(this.TxtMark.Text.ToString()) + "',";
                    sqlstr += "'" + SqlText(Main.UserName) + "',";
                    sqlstr += "CONVERT(varchar(100), GETDATE(), 120),"; //登记时间
                    sqlstr += SqlDecimal(this.LeaseStartMoney) + ",";
                    sqlstr += AccountsBillType; //是否自动出账
                    // Appending select @@IDENTITY makes the same call return the new lease id as
                    // the only cell of the result.
                    sqlstr += ");select @@IDENTITY";
                    DataTable idt = SQLHelper.GetDatatable(sqlstr);
                    if (idt.Rows.Count > 0)
                    {
                        this.ContactID = idt.Rows[0][0].ToString();

                        //租赁：1)设置关联ID; 2)设置LeaseHouseStatus;3)设定押金费用账单; 4)设定租金费用账单
                        if (this.FormType == "租赁")
                        {
                            // A new lease starts its own chain, so its chain id is its own id.
                            this.SetLeaseContactID(this.ContactID,this.ContactID); 
                            // Marks the room with status 2, which the comment on
                            // SetHouseLeaseStatus lists as 已租.
                            this.SetHouseLeaseStatus("2");

                            decimal dm = 0;
                            // A deposit receivable is written only for a positive amount; a zero
                            // deposit leaves no row. A non-numeric deposit throws FormatException
                            // after the lease row already exists.
                            dm=Convert.ToDecimal(this.TxtDepositMoney.Text.ToString());
                            if (dm > 0)
                            {
                                this.SetDepositBill(dm);    
                            }
                            // Rent bills come from LeaseDetailDT, which was built when the second
                            // step was entered; when the option is unchecked, no rent rows are
                            // written now.
                            if (this.ChkProduceFeeDetail.Checked)
                            {
                                this.SetLeaseBill();
                            }
                            MessageBox.Show("租赁成功，前往收银台进行费用结算!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        //续租:1）设定关联ID；2）设定租金费用账单
                        else if (this.FormType == "续租")
                        {
                            // A renewal joins the previous chain, so SetAutoBillUN and
                            // CheckContactBill for later renewals see the bills of every contract
                            // in it.
                            this.SetLeaseContactID(this.ContactID,this.LeaseContactID);
                            if (this.ChkProduceFeeDetail.Checked)
                            {
                                this.SetLeaseBill();
                            }
                            MessageBox.Show("续租成功，前往收银台进行费用结算!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {

                        }
                    
                        // Refresh runs before Close, and it casts Owner, so the form must be shown
                        // with a HouseLeaseManage as its owner.
                        this.refreshwindow();
                        this.Close();  
                    }
                    else
                    {
                        // No identity came back, and nothing further is written.
                        MessageBox.Show("失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("错误：合同编号已存在，请修改后再保存!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        //文本值写入SQL字符串时转义单引号
        private static string SqlText(string value)
        {
            // Doubles every single quote so text stays inside its quoted SQL literal, for example
            // a'b becomes a''b. Null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        //数值写入SQL字符串前转换为十进制数
        private static string SqlDecimal(string value)
        {
            // Parses with the current culture and writes the result with invariant formatting, so
            // a comma decimal such as "1,5" in such a culture becomes "1.5". Non-numeric text
            // throws FormatException.
            return Convert.ToDecimal(value).ToString(CultureInfo.InvariantCulture);
        }

        //若是续租，检查“租金费用”到结束的时间是否根据原合同费用周期全部生成。若没有，则不允许操作。
        private void CheckContactBill()
        {
            string sql = "";
            // Runs the same query as SetAutoBillUN. The difference is that a gap here disables
            // saving entirely, not just the automatic billing option.
            sql = "select top 1 Account_Edate from E_Fee_Accounts_Receivable where Receive_Fee_Void=0 and Room_ID=" + this.EditID + " and Contact_ID in (select LeaseHouse_ID from E_Fee_LeaseHouse where LeaseHouse_ContactID=" + this.LeaseContactID + ") and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_HouseLeaseTag=1 and Charging_Item_HouseLeaseType=1 and Community_ID=" + Main.CommunityID + ") order by Accounts_Receivable_ID Desc";
            DataTable dt = SQLHelper.GetDatatable(sql);
            if (dt.Rows.Count > 0)
            {
                DateTime EndDate = Convert.ToDateTime(dt.Rows[0][0].ToString());
                // Passing requires the last rent bill to reach the day before the new start date.
                // The empty branch leaves the form savable.
                if (EndDate >= this.TxtSDate.Value.AddDays(-1))
                {
                }
                else
                {
                    MessageBox.Show("原合同费用账单不完整，无法续租。\n请先生成完成的租金账单后，再进行退租操作!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.btnsave.Enabled =false; 
                }
            }
            else
            {
                // A chain with no rent bills at all blocks the renewal in the same way.
                MessageBox.Show("原合同费用账单不完整，无法续租。\n请先生成完成的租金账单后，再进行退租操作!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.btnsave.Enabled = false;
            }
        }

        //获取原关联合同ID
		private string GeteLeaseContactID()
		{
            string sql = "";
            // Takes the chain id from the room's newest lease row regardless of lease type, and
            // returns "0" when the room has none.
            sql = "select top 1 LeaseHouse_ContactID from E_Fee_LeaseHouse where Room_ID=" + this.EditID + " order by LeaseHouse_ID Desc";
            DataTable dt = SQLHelper.GetDatatable(sql);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "0";
            }
		}

        //新增合同的ContactID标记
        private void SetLeaseContactID(string LeaseID, string LeaseContactID)
        {
            string sql = "";
            // Runs as its own statement after the insert. Both arguments are concatenated as bare
            // numbers.
            sql = "update E_Fee_LeaseHouse set LeaseHouse_ContactID=" + LeaseContactID + " where LeaseHouse_ID=" + LeaseID ;
            SQLHelper.Getcmd(sql);
        }

        //设定押金费用
        private void SetDepositBill(decimal DepositMoney)
        {
            // Passing through short date strings drops the time of day from both pickers before
            // the values are stored in the fields.
            this.SDate = Convert.ToDateTime(this.TxtSDate.Value.ToShortDateString());
            this.EDate = Convert.ToDateTime(this.TxtEDate.Value.ToShortDateString());
            // Receive goes in as the item price in invariant format. Amount is rounded by the
            // deposit item's decimal settings and then used for both the receivable and the amount
            // columns.
            string Receive = SqlDecimal(this.TxtDepositMoney.Text.ToString());
            string Amount = this.TxtDepositMoney.Text.ToString();
            //小数位数设置
            System.Data.DataTable dt = SQLHelper.GetPointInfoByChargeID(this.HouseDepositID);
            // Expects at least one row for the deposit item; the number and kind of decimal places
            // come from it and are applied by SetDecimalPointNew.
            int PointNumber = Convert.ToInt32(dt.Rows[0]["Charging_Item_PointNumber"].ToString());
            int PointType = Convert.ToInt32(dt.Rows[0]["Charging_Item_PointType"].ToString());
            decimal mr; mr = 0;
            mr = PropertyMS.DAL.InitForm.SetDecimalPointNew(Amount, PointNumber, PointType);
            Amount = mr.ToString(CultureInfo.InvariantCulture);

            string sql = "";
            //默认Unit_ID为Room_ID
            sql = "insert into E_Fee_Accounts_Receivable(Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_Edate,Charging_Item_Price,Fee_Receivable,Fee_Amount,Contact_ID,Meter_Fee_User,Meter_Fee_Date,Community_ID) ";
            // Uses AccountMonth, so btnsave_Click must set it before this runs. The deposit's
            // period spans the whole contract.
            sql += "values(" + this.HouseDepositID + ",'" + SqlText(this.HouseDepositName) + "'," + this.EditID + ",'" + this.AccountMonth + "','" + this.SDate.ToString() + "','" + this.EDate.ToString() + "'," + Receive + "," + Amount + "," + Amount + "," + this.ContactID + ",'" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
            SQLHelper.Getcmd(sql);
        }  

        //设定租赁费用
        private void SetLeaseBill()
        {
            // An empty table, as when AddDepositInfo never ran with the option checked, writes
            // nothing.
            if (this.LeaseDetailDT.Rows.Count > 0)
            {
                //小数位数设置
                System.Data.DataTable dt = SQLHelper.GetPointInfoByChargeID(this.HouseChargeID);
                // Decimal settings come from the rent item and are applied to every period amount
                // below.
                int PointNumber = Convert.ToInt32(dt.Rows[0]["Charging_Item_PointNumber"].ToString());
                int PointType = Convert.ToInt32(dt.Rows[0]["Charging_Item_PointType"].ToString());

                string sql = "";
                for (int i = 0; i < this.LeaseDetailDT.Rows.Count; i++)
                {
                    //默认Unit_ID为Room_ID
                    string RoundSDate = this.LeaseDetailDT.Rows[i]["RoundSDate"].ToString();
                    string RoundEDate = this.LeaseDetailDT.Rows[i]["RoundEDate"].ToString();
                    string RoundLeaseMoney = this.LeaseDetailDT.Rows[i]["RoundLeaseMoney"].ToString();
                    decimal mr; mr = 0;
                    mr = PropertyMS.DAL.InitForm.SetDecimalPointNew(RoundLeaseMoney, PointNumber, PointType);
                    RoundLeaseMoney = mr.ToString(CultureInfo.InvariantCulture);

                    string BillMonth = "";
                    // The billing month is the month of the period start, padded to yyyy-MM in the
                    // same way as AccountMonth.
                    if (Convert.ToDateTime(RoundSDate).Month.ToString().Length == 1)
                    {
                        BillMonth = Convert.ToDateTime(RoundSDate).Year.ToString() + "-0" + Convert.ToDateTime(RoundSDate).Month.ToString();
                    }
                    else
                    {
                        BillMonth = Convert.ToDateTime(RoundSDate).Year.ToString() + "-" + Convert.ToDateTime(RoundSDate).Month.ToString();
                    }

                    // Every period records the monthly unit price, while the receivable holds that
                    // period's own amount; a 3-month period at 1500 stores 1500 and 4500.00.
                    string Price = SqlDecimal(this.TxtPrice.Text.ToString());

                    sql= "insert into E_Fee_Accounts_Receivable(Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_Edate,Charging_Item_Price,Fee_Receivable,Fee_Amount,Contact_ID,Meter_Fee_User,Meter_Fee_Date,Community_ID) ";
                    sql += "values(" + this.HouseChargeID + ",'" + SqlText(this.HouseChargeName) + "'," + this.EditID + ",'" + BillMonth + "','" + RoundSDate + "','" + RoundEDate + "'," + Price + "," + RoundLeaseMoney + "," + RoundLeaseMoney + "," + this.ContactID + ",'" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
                    SQLHelper.Getcmd(sql);
                }
            }
        }

        //获取HouseLease费用项目名称
        private void GetHouseLeaseIDName()
        {
            string sql = "";
            // Reads every charging item tagged for house leases in the community. The setup must
            // be exactly four rows, one for each combination of type 1 or 2 with a zero or
            // non-zero Charging_Item_ID_Contact.
            sql = "select Charging_Item_ID,Charging_Item_Name,Charging_Item_HouseLeaseType,Charging_Item_ID_Contact from E_Basic_Charging_Item where Charging_Item_HouseLeaseTag=1 and Community_ID=" + Main.CommunityID + " order by Charging_Item_ID ASC";
            DataTable dt = SQLHelper.GetDatatable(sql);
            // With four rows but a combination repeated or missing, the fields for the missing
            // combination stay null.
            if (dt.Rows.Count == 4)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["Charging_Item_HouseLeaseType"].ToString() == "1" && dt.Rows[i]["Charging_Item_ID_Contact"].ToString() == "0")  //房屋租金
                    {
                        this.HouseChargeID = dt.Rows[i]["Charging_Item_ID"].ToString();
                        this.HouseChargeName = dt.Rows[i]["Charging_Item_Name"].ToString();
                    }
                    else if (dt.Rows[i]["Charging_Item_HouseLeaseType"].ToString() == "1" && dt.Rows[i]["Charging_Item_ID_Contact"].ToString() != "0")  //退租房屋租金
                    {
                        this.HouseChargeIDT = dt.Rows[i]["Charging_Item_ID"].ToString();
                        this.HouseChargeNameT = dt.Rows[i]["Charging_Item_Name"].ToString();
                    }
                    else if (dt.Rows[i]["Charging_Item_HouseLeaseType"].ToString() == "2" && dt.Rows[i]["Charging_Item_ID_Contact"].ToString() == "0")  //房屋押金
                    {
                        this.HouseDepositID = dt.Rows[i]["Charging_Item_ID"].ToString();
                        this.HouseDepositName = dt.Rows[i]["Charging_Item_Name"].ToString();
                    }
                    else if (dt.Rows[i]["Charging_Item_HouseLeaseType"].ToString() == "2" && dt.Rows[i]["Charging_Item_ID_Contact"].ToString() != "0")  //退租房屋押金
                    {
                        this.HouseDepositIDT = dt.Rows[i]["Charging_Item_ID"].ToString();
                        this.HouseDepositNameT = dt.Rows[i]["Charging_Item_Name"].ToString();
                    } 
                }
            }
            else
            {
                // Any other row count shows the message and closes the form.
                MessageBox.Show("错误：缺少房屋租金、押金费用信息，无法进行租赁、续租操作!","消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        //设置房间租赁状态: 1-空闲;2-已租;3-预约
        private void SetHouseLeaseStatus(string StatusID)
        {
            // StatusID is concatenated unquoted, matching the numeric codes listed in the comment
            // above.
            SQLHelper.Getcmd("update E_Basic_Info_Room set HouseLeaseStatus_ID=" + StatusID + " where Room_ID=" + this.EditID);
        }

        //检查空和长度等是否符合
        private bool checknull()
        {
            // Checks run in order and stop at the first failure, so only one message appears.
            // Trimming makes whitespace-only input count as empty.
            if (this.TxtName.Text.Trim().ToString() == "")
            {
                MessageBox.Show("保存失败：您还没有填写租户姓名!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else if (this.TxtContractCode.Text.Trim().ToString() == "")
            {
                MessageBox.Show("保存失败：您还没有填写合同编号!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else if (this.TxtMonthNum.Value < 0)
            {
                MessageBox.Show("保存失败：租赁周期填写不正确!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else if (this.TxtPrice.Text.Trim().ToString() == "")
            {
                MessageBox.Show("保存失败：租赁单价填写不正确!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else
            {
                return true;
            }
        }

        //刷新父窗口
        private void refreshwindow()
        {
            // Hard cast: an owner of another type throws InvalidCastException, and no owner at all
            // throws NullReferenceException on the next call.
            HouseLeaseManage manage = (HouseLeaseManage)this.Owner;
            manage.Refresh_Method();   
        }

        private void TxtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // InitForm.CheckPoint decides whether to reject the keystroke; a true result marks the
            // key handled, so it never reaches the box.
            if (InitForm.CheckPoint(sender, e) == true)
            {
                e.Handled = true;
            }
        }

        private void TxtPrice_Leave(object sender, EventArgs e)
        {
            // An empty price reverts to 0.00 on leave, which re-runs the rent and deposit totals.
            // Unlike the two money boxes, a non-empty price is not reformatted.
            if (this.TxtPrice.Text.Trim().ToString() == "")
            {
                this.TxtPrice.Text = "0.00";
            }
            else
            {
            }
        }

        private void TxtLeaseMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InitForm.CheckPoint(sender, e) == true)
            {
                e.Handled = true;
            }
        }

        private void TxtLeaseMoney_Leave(object sender, EventArgs e)
        {
            if (this.TxtLeaseMoney.Text.Trim().ToString() == "")
            {
                this.TxtLeaseMoney.Text = "0.00";
            }
            else
            {
                // Normalises to two decimals, for example 12.5 becomes 12.50. The resulting
                // TextChanged event recomputes the contract total.
                this.TxtLeaseMoney.Text = Convert.ToDecimal(this.TxtLeaseMoney.Text.ToString()).ToString("#0.00");
            }
        }

        private void TxtDepositMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InitForm.CheckPoint(sender, e) == true)
            {
                e.Handled = true;
            }
        }

        private void TxtDepositMoney_Leave(object sender, EventArgs e)
        {
            if (this.TxtDepositMoney.Text.Trim().ToString() == "")
            {
                this.TxtDepositMoney.Text = "0.00";
            }
            else
            {
                this.TxtDepositMoney.Text = Convert.ToDecimal(this.TxtDepositMoney.Text.ToString()).ToString("#0.00");
            }
        }

        private void TxtSDate_ValueChanged(object sender, EventArgs e)
        {
            // The rent total depends only on price and months, so it stays the same. The second
            // call moves the end date along with the start when ChkRound is checked.
            this.ReSumLeaseMoney();//1-自动计算租金总额 
            this.ReLeaseRound();//2-自动计算租赁结束日期
        }

        private void TxtPrice_TextChanged(object sender, EventArgs e)
        {
            this.ReSumLeaseMoney();//1-自动计算租金总额
            // The deposit follows the price only in 租赁 mode.
            this.ReDepositMoney();//2-自动计算押金金额
        }

        private void TxtMonthNum_ValueChanged(object sender, EventArgs e)
        {
            // For example, price 1500 with months raised to 12 gives a rent of 18000.00, and a
            // start on the 1st ends on the last day of the twelfth month.
            this.ReSumLeaseMoney();//1-自动计算租金总额
            this.ReLeaseRound();//2-自动计算租赁结束日期
        }

        private void TxtLeaseMoney_TextChanged(object sender, EventArgs e)
        {
            // Rent total changes feed only the contract total; the deposit and the end date are
            // unaffected.
            this.ReSumAllMoney();//1-自动计算合同总金额
        }

        private void TxtDepositMoney_TextChanged(object sender, EventArgs e)
        {
            this.ReSumAllMoney();//1-自动计算合同总金额   
        }

        //重新计算租金
        private void ReSumLeaseMoney()
        {
            decimal Price = 0;
            decimal PriceMonth = 0;
            decimal PriceLease;

            // An empty price counts as zero instead of throwing.
            if (this.TxtPrice.Text.Trim().ToString() == "")
            {
                Price = 0;
            }
            else
            {
                // A non-numeric price throws FormatException out of whichever change handler
                // called this.
                Price = Convert.ToDecimal(this.TxtPrice.Text.Trim().ToString());
            }
            PriceMonth = Convert.ToDecimal(this.TxtMonthNum.Value.ToString());
            // When ChkRound is unchecked, the rent total is left as typed, because there is no
            // month count to multiply.
            if (this.ChkRound.Checked)
            {
                // For example, 1200.5 × 6 months gives 7203.00 after #0.00 formatting.
                PriceLease = Price * PriceMonth;
                this.TxtLeaseMoney.Text = PriceLease.ToString("#0.00");
            }
        }

        //重新计算合同金额
        private void ReSumAllMoney()
        {
            // New and view modes add the deposit to the rent. Renewals show the rent alone, since
            // they carry no deposit.
            if (this.FormType == "租赁" || this.FormType == "查看")
            {
                if (this.TxtLeaseMoney.Text.Trim().ToString() != "" && this.TxtDepositMoney.Text.Trim().ToString() != "")
                {
                    // The sum is not reformatted: 18000.00 + 1500.00 shows 19500.00, but 18000.00
                    // + 1500 also shows 19500.00 because decimal keeps the larger scale.
                    this.TxtAllMoney.Text = Convert.ToString(Convert.ToDecimal(this.TxtLeaseMoney.Text.ToString()) + Convert.ToDecimal(this.TxtDepositMoney.Text.ToString()));
                }
                else if (this.TxtLeaseMoney.Text.Trim().ToString() != "" && this.TxtDepositMoney.Text.Trim().ToString() == "")
                {
                    this.TxtAllMoney.Text = this.TxtLeaseMoney.Text.ToString();
                }
                else if (this.TxtLeaseMoney.Text.Trim().ToString() == "" && this.TxtDepositMoney.Text.Trim().ToString() != "")
                {
                    this.TxtAllMoney.Text = this.TxtDepositMoney.Text.ToString();
                }
                else
                {
                    this.TxtAllMoney.Text = "0.00";
                }
            }
            else
            {
                this.TxtAllMoney.Text = this.TxtLeaseMoney.Text.ToString();
            }
        }

        //重新计算始租日期
        private void ReSDate()
        {
            // The start becomes the day after the current end date, with the time dropped. In
            // renewal mode TxtEDate holds the old contract's end here, and the change fires
            // TxtSDate_ValueChanged.
            this.TxtSDate.Value = Convert.ToDateTime(this.TxtEDate.Value.AddDays(1).ToShortDateString());
        }


        //重新计算租赁周期
        private void ReLeaseRound()
        {
            if (this.ChkRound.Checked)
            {
                // AddMonths clamps to the last day of the month before one day is subtracted. A
                // start on the 15th with 12 months ends on the 14th a year later, and a zero month
                // count ends the day before the start.
                this.TxtEDate.Value = this.TxtSDate.Value.AddMonths(Convert.ToInt32(this.TxtMonthNum.Value)).AddDays(-1); //计算租赁周期   
            }
        }

        //重新计算租金押金金额
        private void ReDepositMoney()
        {
            if (this.FormType == "租赁")
            {
                if (this.TxtPrice.Text.Trim().ToString() == "")
                {
                    this.TxtDepositMoney.Text = "0.00";
                }
                else
                {
                    // Deposit is deposit months times the unit price, keeping the price's scale: 2
                    // × 1500.00 shows 3000.00, but 2 × 1500 shows 3000 until the box is left.
                    this.TxtDepositMoney.Text = Convert.ToString(this.TxtYaNum.Value * Convert.ToDecimal(this.TxtPrice.Text.ToString()));
                }
            }
        }

        //返回上一步
        private void BtnPre_Click(object sender, EventArgs e)
        {
            // Returns to the first step by showing the three input groups and moving GB4 back to
            // its designer position, which lies outside the 847-pixel-wide client area.
            this.GB1.Visible = true;
            this.GB2.Visible = true;
            this.GB3.Visible = true;
            this.GB4.Visible = false;
            this.GB4.Location = new Point(856 ,15);
            this.btnsave.Visible = false;
            this.BtnPre.Visible = false;
            this.BtnNext.Visible = true;
            this.ChkProduceFeeDetail.Enabled = true; //返回时重新开启详单设置
        }

        private void checkBox1_Click(object sender, EventArgs e)
        {
            // CheckBox toggles Checked before Click fires, so this reads the new state. Checking
            // resets months to 1, unchecking sets 0, and both fire TxtMonthNum_ValueChanged.
            if (this.ChkRound.Checked)
            {
                this.TxtMonthNum.Enabled = true;
                this.TxtMonthNum.Value = 1;
                this.TxtEDate.Enabled = false;
            }
            else
            {
                // A zero month count is what GetBeforeContractInfo later reads as manual end date
                // mode.
                this.TxtMonthNum.Value = 0;
                this.TxtMonthNum.Enabled = false;
                this.TxtEDate.Enabled = true;
            }
            // Run after the value change so the end date reflects the final mode; it does nothing
            // when the box was unchecked.
            this.ReLeaseRound();
        }

        //进入下一步
        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Guards the divisor that AddDepositInfo uses for both the period count and the
            // remainder.
            if (this.TxtFuNum.Value == 0)
            {
                MessageBox.Show("错误：付款月数（付）不能为0!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            this.GB1.Visible = false;
            this.GB2.Visible = false;
            this.GB3.Visible = false;
            this.GB4.Visible = true;
            // GB4 takes GB1's position while the first-step groups are hidden, and save moves into
            // BtnNext's former slot.
            this.GB4.Location = new Point(10, 15);
            this.btnsave.Visible = true;
            this.btnsave.Location = new Point(678, 467);
            this.BtnPre.Visible = true;
            this.BtnPre.Location = new Point(586, 467);
            this.BtnNext.Visible = false;
            // Rebuilds the preview, and LeaseDetailDT when billing is on, from the current inputs
            // every time the step is entered.
            this.AddDepositInfo(this.PanelFee);
            this.ChkProduceFeeDetail.Enabled = false; //进入下一步关闭详单明细设置
        }

        //生成押金及租金缴费明细
        private void AddDepositInfo(System.Windows.Forms.Panel FeePanel)
        {
            //清空控件
            FeePanel.Controls.Clear();

            //获取数据
            DateTime sdate, edate;
            // round is the contract month count and fu the months paid per period. yamoney is one
            // full period's rent, fu × price; for example, 3 × 1500 gives 4500.
            decimal round, ya, fu, yamoney;
            sdate = Convert.ToDateTime(this.TxtSDate.Value.ToShortDateString());
            // Derived from start and months independently of TxtEDate, and replaced again in every
            // branch below.
            edate = Convert.ToDateTime(this.TxtSDate.Value.AddMonths(Convert.ToInt32(this.TxtMonthNum.Value)).AddDays(-1).ToString());
            round = this.TxtMonthNum.Value;
            ya = this.TxtYaNum.Value;
            fu = this.TxtFuNum.Value;
            yamoney = fu * Convert.ToDecimal(this.TxtPrice.Text.ToString());
            // Number of rent periods, rounded up: 12 months paid 3 at a time gives 4, and 10
            // months gives ceil(3.33) = 4 with a shorter last period.
            int count = Convert.ToInt32(Math.Ceiling(round / fu));

            //添加押金费用
            Label lbl = new Label();
            lbl.Text = "押金";
            lbl.Location = new Point(13, 5);
            lbl.Font = new Font("微软雅黑", (float)(10), System.Drawing.FontStyle.Bold);
            FeePanel.Controls.Add(lbl);

            Label lbl1 = new Label();
            // The deposit line spans the start to TxtEDate, the same period SetDepositBill writes.
            lbl1.Text = "费用周期：" + sdate.ToShortDateString() + " 至 " + this.TxtEDate.Value.ToShortDateString() + "  金额：";
            lbl1.Location = new Point(13, 35);
            lbl1.Font = new Font("微软雅黑", (float)(10), System.Drawing.FontStyle.Regular);
            lbl1.AutoSize = true;
            FeePanel.Controls.Add(lbl1);

            TextBox tb = new TextBox();
            // Shown read-only and never added to LeaseDetailDT; the deposit is billed separately
            // at save.
            tb.Text = Convert.ToDecimal(this.TxtDepositMoney.Text.ToString()).ToString("#0.00");
            tb.Location = new Point(320, 35);
            tb.Font = new Font("微软雅黑", (float)(10), System.Drawing.FontStyle.Regular);
            tb.Enabled = false;
            FeePanel.Controls.Add(tb);

            //添加租金费用
            if (this.ChkProduceFeeDetail.Checked)
            {
                // Manual end date mode: a single period from the start to TxtEDate for the whole
                // rent total.
                if (this.ChkRound.Checked == false)
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add("RoundSDate", Type.GetType("System.String"));
                    dt.Columns.Add("RoundEDate", Type.GetType("System.String"));
                    dt.Columns.Add("RoundLeaseMoney", Type.GetType("System.String"));

                    //添加租金
                    Label lbl2 = new Label();
                    lbl2.Text = "租金";
                    lbl2.Location = new Point(13, 75);
                    lbl2.Font = new Font("微软雅黑", (float)(10), System.Drawing.FontStyle.Bold);
                    FeePanel.Controls.Add(lbl2);


                    // Period rows are placed 35 pixels apart, starting at 105 below the 租金
                    // heading.
                    int PanelLocation = 105;
                    edate = Convert.ToDateTime(this.TxtEDate.Value.ToShortDateString());


                    DataRow dr = dt.NewRow();
                    dr["RoundSDate"] = sdate.ToShortDateString();
                    dr["RoundEDate"] = edate.ToShortDateString();
                    dr["RoundLeaseMoney"] = Convert.ToDecimal(this.TxtLeaseMoney.Text.ToString()).ToString("#0.00");
                    dt.Rows.Add(dr);

                    Label lbl3 = new Label();
                    lbl3.Text = "费用周期：" + sdate.ToShortDateString() + " 至 " + edate.ToShortDateString() + "  金额：";
                    lbl3.Location = new Point(13, PanelLocation);
                    lbl3.Font = new Font("微软雅黑", (float)(10), System.Drawing.FontStyle.Regular);
                    lbl3.AutoSize = true;
                    FeePanel.Controls.Add(lbl3);

                    TextBox tb3 = new TextBox();
                    tb3.Name = "LeaseMoney1";
                    tb3.Text = this.TxtLeaseMoney.Text.ToString();
                    tb3.Location = new Point(320, PanelLocation);
                    tb3.Font = new Font("微软雅黑", (float)(10), System.Drawing.FontStyle.Regular);
                    tb3.Enabled = false;
                    FeePanel.Controls.Add(tb3);

                    // Replaces any earlier table, so going back and forward does not duplicate
                    // periods.
                    this.LeaseDetailDT = dt;
                }
                else
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add("RoundSDate", Type.GetType("System.String"));
                    dt.Columns.Add("RoundEDate", Type.GetType("System.String"));
                    dt.Columns.Add("RoundLeaseMoney", Type.GetType("System.String"));

                    //添加租金
                    Label lbl2 = new Label();
                    lbl2.Text = "租金";
                    lbl2.Location = new Point(13, 75);
                    lbl2.Font = new Font("微软雅黑", (float)(10), System.Drawing.FontStyle.Bold);
                    FeePanel.Controls.Add(lbl2);


                    int PanelLocation = 105;
                    //租赁周期小于收取周期
                    if (round < fu)
                    {
                        // The contract is shorter than one payment period, so one period covers it
                        // at the rent total; for example, 2 months paid 3 at a time.
                        edate = sdate.AddMonths(Convert.ToInt32(round)).AddDays(-1);

                        DataRow dr = dt.NewRow();
                        dr["RoundSDate"] = sdate.ToShortDateString();
                        dr["RoundEDate"] = edate.ToShortDateString();
                        dr["RoundLeaseMoney"] = this.TxtLeaseMoney.Text.ToString();
                        dt.Rows.Add(dr);

                        Label lbl3 = new Label();
                        lbl3.Text = "费用周期：" + sdate.ToShortDateString() + " 至 " + edate.ToShortDateString() + "  金额：";
                        lbl3.Location = new Point(13, PanelLocation);
                        lbl3.Font = new Font("微软雅黑", (float)(10), System.Drawing.FontStyle.Regular);
                        lbl3.AutoSize = true;
                        FeePanel.Controls.Add(lbl3);

                        TextBox tb3 = new TextBox();
                        tb3.Name = "LeaseMoney1";
                        tb3.Text = Convert.ToDecimal(this.TxtLeaseMoney.Text.ToString()).ToString("#0.00");
                        tb3.Location = new Point(320, PanelLocation);
                        tb3.Font = new Font("微软雅黑", (float)(10), System.Drawing.FontStyle.Regular);
                        tb3.Enabled = false;
                        FeePanel.Controls.Add(tb3);
                    }
                    //租赁周期是收取周期的整数倍
                    else if (round % fu == 0)
                    {
                        // Even split into count periods of fu months each: 12 months paid 3 at a
                        // time gives four 3-month periods, each of 3 × price.
                        for (int i = 1; i <= count; i++)
                        {
                            edate = sdate.AddMonths(Convert.ToInt32(fu)).AddDays(-1);
                            DataRow dr = dt.NewRow();
                            dr["RoundSDate"] = sdate.ToShortDateString();
                            dr["RoundEDate"] = edate.ToShortDateString();
                            dr["RoundLeaseMoney"] = Convert.ToDecimal(yamoney.ToString()).ToString("#0.00");
                            dt.Rows.Add(dr);

                            Label lbl3 = new Label();
                            lbl3.Text = "费用周期：" + sdate.ToShortDateString() + " 至 " + edate.ToShortDateString() + "  金额：";
                            lbl3.Location = new Point(13, PanelLocation + 35 * (i - 1));
                            lbl3.Font = new Font("微软雅黑", (float)(10), System.Drawing.FontStyle.Regular);
                            lbl3.AutoSize = true;
                            FeePanel.Controls.Add(lbl3);

                            TextBox tb3 = new TextBox();
                            tb3.Name = "LeaseMoney" + i.ToString();
                            tb3.Text = yamoney.ToString("#0.00");
                            tb3.Location = new Point(320, PanelLocation + 35 * (i - 1));
                            tb3.Font = new Font("微软雅黑", (float)(10), System.Drawing.FontStyle.Regular);
                            tb3.Enabled = false;
                            FeePanel.Controls.Add(tb3);

                            // The next period starts exactly fu months after the previous start,
                            // so the periods follow each other without gaps.
                            sdate = sdate.AddMonths(Convert.ToInt32(fu)); //获取下一个起始日期
                        }
                    }
                    //租赁周期不是收取周期的整数倍
                    else if (round % fu != 0)
                    {
                        // Uneven split: every period is fu months except the last, which covers
                        // round % fu months. For example, 10 months paid 3 at a time gives 3, 3, 3
                        // and 1.
                        for (int i = 1; i <= count; i++)
                        {
                            if (i == count)
                            {
                                edate = sdate.AddMonths(Convert.ToInt32(round % fu)).AddDays(-1);
                            }
                            else
                            {
                                edate = sdate.AddMonths(Convert.ToInt32(fu)).AddDays(-1);
                            }


                            DataRow dr = dt.NewRow();
                            dr["RoundSDate"] = sdate.ToShortDateString();
                            dr["RoundEDate"] = edate.ToShortDateString();
                            
                            Label lbl3 = new Label();
                            lbl3.Text = "费用周期：" + sdate.ToShortDateString() + " 至 " + edate.ToShortDateString() + "  金额：";
                            lbl3.Location = new Point(13, PanelLocation + 35 * (i - 1));
                            lbl3.Font = new Font("微软雅黑", (float)(10), System.Drawing.FontStyle.Regular);
                            lbl3.AutoSize = true;
                            FeePanel.Controls.Add(lbl3);

                            TextBox tb3 = new TextBox();
                            tb3.Name = "LeaseMoney" + i.ToString();

                            if (i == count)
                            {
                                // The last period's amount is the remainder months times price,
                                // independent of TxtLeaseMoney; 1 × 1500 gives 1500.
                                tb3.Text = Convert.ToString(Convert.ToDecimal(round % fu) * Convert.ToDecimal(this.TxtPrice.Text.ToString()));
                                string temp = "0.00";
                                temp = Convert.ToString(Convert.ToDecimal(round % fu) * Convert.ToDecimal(this.TxtPrice.Text.ToString()));
                                dr["RoundLeaseMoney"] = Convert.ToDecimal(temp).ToString("#0.00");
                            }
                            else
                            {
                                // Full periods display yamoney unformatted, while the table stores
                                // it with two decimals.
                                tb3.Text = yamoney.ToString();
                                dr["RoundLeaseMoney"] = Convert.ToDecimal(yamoney).ToString("#0.00");
                            }
                            dt.Rows.Add(dr);
                            tb3.Location = new Point(320, PanelLocation + 35 * (i - 1));
                            tb3.Font = new Font("微软雅黑", (float)(10), System.Drawing.FontStyle.Regular);
                            tb3.Enabled = false;
                            FeePanel.Controls.Add(tb3);

                            sdate = sdate.AddMonths(Convert.ToInt32(fu)); //获取下一个起始日期
                        } 
                    } 
                    // Set once after the branch that ran; with round < fu or an even or uneven
                    // split, exactly one branch adds rows.
                    this.LeaseDetailDT = dt; 
                }
            }
        }
        
        //押金月数变化时重新计算押金金额
        private void TxtYaNum_ValueChanged(object sender, EventArgs e)
        {
            // Has an effect only in 租赁 mode, because ReDepositMoney ignores the other modes.
            this.ReDepositMoney();
        }

        private void rbtSex1_Click(object sender, EventArgs e)
        {
            // Wired to Click, so UserSex changes only when the user clicks; GetBeforeContractInfo
            // sets it directly alongside Checked.
            UserSex = 1;
        }

        private void rbtSex0_Click(object sender, EventArgs e)
        {
            UserSex = 0;   
        }

        private void BtnAutoCode_Click(object sender, EventArgs e)
        {
            // Makes the same generator call as initwindow and replaces whatever code is currently
            // in the box.
            this.TxtContractCode.Text = InitForm.GetContactCode("FWZL", "0", "E_Fee_LeaseHouse", "LeaseHouse_ContractCode", "LeaseHouse_ID");
        }        
        #endregion
    }
}
