/*
 * Records parking-space transactions against a room owner in one dialog: sale, lease, renewal,
 * lease termination, periodic charging, and read-only views of either the latest record for a spot
 * or one chosen record. The caller sets FormType and EditID before the form loads. The Load
 * handler fills the area, floor, unit and room lists, then initwindow reshapes labels and group
 * boxes for the mode and loads existing data. Date pickers and the price box drive ReSetMoney,
 * which prorates a monthly price over the calendar months that GetDateRound splits a range into.
 * On save, SaveData inserts an E_Fee_Lease_Parking row, may update the spot's status, and for a
 * nonzero amount inserts a receivable through one of the AddReceivable methods, which read the
 * shared fields SaveData has just set.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using PropertyMS;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// The form's behaviour is switched entirely by the FormType string. Every database call goes
    /// through SQLHelper with statements built by string concatenation; free text passes through
    /// SqlText first.
    /// </summary>
    public class ParkEdit : Form
    {
        //操作类型
        public string FormType = "";
        public string SalePrice = "";
        /// <summary>
        /// Spliced unquoted into SQL, so it must be numeric text. It is a Parking_Item_ID in every
        /// mode except "查看记录", where GetParkDataLease and GetLeaseItem treat it as a Lease_ID.
        /// </summary>
        public string EditID = "";
        private IContainer components = null;
        private string ContactID = "";
        //日期相关
        private DateTime SDate;
        private DateTime EDate;
        /// <summary>
        /// Billing month as yyyy-MM text built from TxtMonth in SaveData, stored on both the lease
        /// row and the receivable. LeasePrice and LeaseMoney below are likewise filled by SaveData
        /// from the price and amount boxes and then read by the receivable methods.
        /// </summary>
        private string AccountMonth = "";
        //车位价格
        private decimal LeasePrice = 0;
        //车位费用
        private decimal LeaseMoney = 0;

        /// <summary>
        /// Holds the last statement SaveData built. The three receivable methods declare a local of
        /// the same name that hides it.
        /// </summary>
        private string sqlstr = "";

        /// <summary>
        /// GB1 holds the fixed spot: the area and spot lists, both disabled in the designer. GB2
        /// holds the room and owner contact details. GB3 holds the main record: price, billing
        /// month, dates, amount and remark. GB4 holds the renewal or termination dates with
        /// TxtAccountMoney. initwindow hides GB4 in most modes and shortens the form.
        /// </summary>
        private GroupBox GB1;
        private Label LblRoom;
        private Label lblpass;
        private Label label1;
        private Button btnsave;
        private Button btnclose;
        private ComboBox CmbPark;
        private ComboBox CmbParkArea;
        private ComboBox CmbRoom;
        private ComboBox CmbUnit;
        private ComboBox CmbFloor;
        private Label LblName;
        private Label label2;
        private Label label5;
        private TextBox TxtTel;
        private Label label19;
        private TextBox TxtCard;
        private TextBox TxtCarCode;
        private Label label4;
        private GroupBox GB2;
        private GroupBox GB3;
        private DateTimePicker TxtMonth;
        private Label LblMonth;
        private TextBox TxtPrice;
        private Label LblPrice;
        private TextBox TxtMark;
        private Label LblSDate;
        private Label label9;
        private DateTimePicker TxtSDate;
        private TextBox TxtMoney;
        private Label LblEDate;
        private Label LblMoney;
        private DateTimePicker TxtEDate;
        private TextBox TxtAccountMoney;
        private GroupBox GB4;
        private Label LblEDate1;
        private DateTimePicker TxtEDate1;
        private Label LblSDate1;
        private DateTimePicker TxtSDate1;
        private Label LblAccountMoney;
        private Label label3;
        private Label Lblprice2;
        private Label LblMoney2;

        /// <summary>
        /// Only builds the controls. Data loading waits for the Load event, so FormType and EditID,
        /// which are assigned after construction, are already in place.
        /// </summary>
        public ParkEdit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            // TxtMonth displays only year and month. It starts on the first day of the current
            // month, and SaveData later reads just its year and month into AccountMonth.
            this.TxtMonth.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + "01");
            // Areas are bound first. Choosing an area fills CmbPark through
            // CmbParkArea_SelectedIndexChanged, and GetParkData needs that list before it can
            // select the spot.
            bindCmbArea();
            bindcmbFloor();
            // Runs last because each mode selects values in the lists the two previous calls
            // bound.
            initwindow();
        }
        /// <summary>
        /// 根据类型初始化窗体
        /// </summary>
        private void initwindow()
        {
            // Each branch loads data before relabelling. GetParkData always runs before
            // GetLeaseRoomID, because the latest record may then overwrite TxtPrice and the
            // owner's contact details with its own stored values.
            if (FormType=="售出")
            {
                GetParkData();
                // A sale has no billing month or unit price. The amount box stays, with LblMoney2
                // beside it, and the two date labels become purchase date and billing start.
                this.LblMonth.Visible = false;
                this.TxtMonth.Visible = false;
                this.LblSDate.Text = "购买日期";
                this.LblEDate.Text = "开始计费";
                this.GB3.Text = "售出信息";
                this.LblPrice.Visible = false;
                this.TxtPrice.Visible = false;
                this.Lblprice2.Visible = false;
                this.LblMoney2.Visible = true;
                this.GB4.Visible = false;
                // With GB4 hidden, the buttons move up to where GB4 began and the form shrinks to
                // 580 pixels high. The same three lines recur in every mode that hides GB4.
                this.btnsave.Location = new Point(400, 495);
                this.btnclose.Location = new Point(485, 495);
                this.Height = 580;
            }
            else if (FormType == "租赁")
            {
                // A new lease starts from the spot's listed price. Later date or price changes
                // make ReSetMoney fill TxtMoney.
                GetParkData();
                this.LblSDate.Text = "始租日期";
                this.LblEDate.Text = "止租日期";
                this.GB4.Visible = false;
                this.btnsave.Location = new Point(400, 495);
                this.btnclose.Location = new Point(485, 495);
                this.Height = 580;
            }
            else if (FormType == "续租")
            {
                // Renewal shows the latest record read-only in GB3 and takes the new period in
                // GB4. TxtSDate1 is disabled because GetLeaseRoomID fixes it to the day after the
                // previous end date, so only the new end date is chosen.
                GetParkData();
                GetLeaseRoomID();
                this.CmbFloor.Enabled = false;
                this.CmbUnit.Enabled = false;
                this.CmbRoom.Enabled = false;
                this.TxtSDate.Enabled = false;
                this.TxtEDate.Enabled = false;
                this.TxtMoney.Enabled = false;
                this.GB4.Text = "续租信息";
                this.TxtSDate1.Enabled = false;
            }
            else if (FormType == "退租")
            {
                // Termination locks every field loaded from the last record. TxtSDate1 is
                // relabelled as the termination date and its end picker is hidden. ReSetMoney
                // turns the gap between the old end date and this date into a charge or a refund
                // in TxtAccountMoney.
                GetParkData();
                GetLeaseRoomID();
                //需要根据租赁记录获取相关信息
                //获取最近一次的租赁信息进行渲染
                this.CmbFloor.Enabled = false;
                this.CmbUnit.Enabled = false;
                this.CmbRoom.Enabled = false;
                this.TxtTel.Enabled = false;
                this.TxtCarCode.Enabled = false;
                this.TxtCard.Enabled = false;
                this.TxtPrice.Enabled = false;
                this.TxtMoney.Enabled = false;
                this.TxtSDate.Enabled = false;
                this.TxtEDate.Enabled = false;
                this.GB4.Visible = true;
                this.GB4.Text = "退租信息";
                this.LblSDate1.Text = "止租日期";
                this.LblEDate1.Visible = false;
                this.TxtEDate1.Visible = false;
            }
            else if (FormType == "查看")
            {
                // GetLeaseRoomID disables saving here and arranges labels and dates according to
                // the latest record's type.
                GetParkData();
                GetLeaseRoomID();
            }
            else if (FormType == "收费")
            {
                // Charge mode keeps the room fixed from the last record and labels the price as a
                // monthly unit price. It then proposes a start date from GetSaleFeeSDate.
                GetParkData();
                GetLeaseRoomID();
                // GB3 takes the window title as its caption.
                this.GB3.Text = this.Text;
                this.LblPrice.Text = "计费单价";
                this.Lblprice2.Visible = true;
                this.LblSDate.Text = "开始日期";
                this.LblEDate.Text = "截止日期";
                this.GB4.Visible = false;
                this.btnsave.Location = new Point(400, 495);
                this.btnclose.Location = new Point(485, 495);
                this.Height = 580;
                // Reads CmbPark.SelectedValue, so GetParkData must already have selected the spot;
                // an empty selection would make ToString fail on null.
                GetSaleFeeSDate(this.CmbPark.SelectedValue.ToString()); 
            }
            else if (FormType == "查看记录")
            {
                // Here EditID names a lease record rather than a spot, so the record-based loaders
                // replace GetParkData and GetLeaseRoomID.
                GetParkDataLease();
                GetLeaseItem();
            }
        }

        /// <summary>
        /// Lists the parking areas of the current community (Main.CommunityID) in their configured
        /// order. Parking_Area_ID is the value GetParkData selects.
        /// </summary>
        private void bindCmbArea()
        {
            DataTable dt = SQLHelper.GetDatatable("select Parking_Area_ID,Parking_Area_Name from E_Basic_Parking_Area where Community_ID=" + Main.CommunityID + " order by Parking_Area_Ord Asc");
            CmbParkArea.DataSource = dt;
            CmbParkArea.DisplayMember = "Parking_Area_Name";
            CmbParkArea.ValueMember = "Parking_Area_ID";
        }

        private void CmbParkArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index occurs while the list is being rebound; the handler then does
            // nothing.
            if (CmbParkArea.SelectedIndex > -1)
            {
                DataRowView dr = (DataRowView)CmbParkArea.SelectedItem;
                string parkEareID = dr.Row["Parking_Area_ID"].ToString();
                // Rebuilds the spot list for the chosen area. That list is disabled in the
                // designer, so it is only set from code.
                DataTable dt = SQLHelper.GetDatatable("select Parking_Item_ID,Parking_Item_Code from E_Basic_Parking_Item where Parking_Area_ID=" + parkEareID + " order by Parking_Item_Ord Asc");
                CmbPark.DataSource = dt;
                CmbPark.DisplayMember = "Parking_Item_Code";
                CmbPark.ValueMember = "Parking_Item_ID";
            }
        }

        /// <summary>
        /// Binds the floors of the current community, with an extra row of ID 0 inserted at the
        /// top. For that row, the unit handler then asks for units of floor 0.
        /// </summary>
        private void bindcmbFloor()
        {
            DataTable dt = SQLHelper.GetDatatable("select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=" + Main.CommunityID + " order by Floor_Ord Asc");
            DataRow vdr = dt.NewRow();
            vdr["Floor_ID"] = "0"; vdr["Floor_Name"] = "所有楼座";
            dt.Rows.InsertAt(vdr, 0);
            CmbFloor.DataSource = dt;
            CmbFloor.DisplayMember = "Floor_Name";
            CmbFloor.ValueMember = "Floor_ID";
        }

        private void CmbFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbFloor.SelectedIndex > -1)
            {
                DataRowView dr = (DataRowView)CmbFloor.SelectedItem;
                string floorid = dr.Row["Floor_ID"].ToString();
                // Cascades to the units of the chosen floor, again with an ID-0 placeholder at
                // index 0. Picking another floor replaces the unit list and, through its handler,
                // the room list.
                DataTable dt = SQLHelper.GetDatatable("select Unit_ID,Unit_Name from E_Basic_Info_Unit where Floor_ID=" + floorid + " order by Unit_Ord Asc");
                DataRow vdr = dt.NewRow();
                vdr["Unit_ID"] = "0"; vdr["Unit_Name"] = "所有单元";
                dt.Rows.InsertAt(vdr, 0);
                CmbUnit.DataSource = dt;
                CmbUnit.DisplayMember = "Unit_Name";
                CmbUnit.ValueMember = "Unit_ID";
            }
        }

        private void CmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbUnit.SelectedIndex > -1)
            {
                DataRowView dr = (DataRowView)CmbUnit.SelectedItem;
                string Unitid = dr.Row["Unit_ID"].ToString();
                // Cascades to the rooms of the unit, sorted by floor number and then by room code.
                // The ID-0 placeholder at index 0 is exactly what checknull rejects.
                DataTable dt = SQLHelper.GetDatatable("select Room_ID,Room_Code from E_Basic_Info_Room where Unit_ID=" + Unitid + " order by Room_Floor Asc,Room_Code Asc");
                DataRow vdr = dt.NewRow();
                vdr["Room_ID"] = "0"; vdr["Room_Code"] = "选择房间";
                dt.Rows.InsertAt(vdr, 0);
                CmbRoom.DataSource = dt;
                CmbRoom.DisplayMember = "Room_Code";
                CmbRoom.ValueMember = "Room_ID";
            }
        }

        private void CmbRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbRoom.SelectedIndex > -1)
            {
                DataRowView dr = (DataRowView)CmbRoom.SelectedItem;
                string roomid = dr.Row["Room_ID"].ToString();
                // Fills the owner name, phone and ID card from the room row. When no row matches,
                // as for the ID-0 placeholder, the previous values stay. Loaders that select a
                // room then overwrite phone and card with the record's values, so the record's
                // values win.
                DataTable dt = SQLHelper.GetDatatable("select Room_Owner,Tel,ID_Card from E_Basic_Info_Room where Room_ID=" + roomid);
                if (dt.Rows.Count > 0)
                {
                    LblName.Text = dt.Rows[0][0].ToString();
                    TxtTel.Text = dt.Rows[0][1].ToString();
                    TxtCard.Text = dt.Rows[0][2].ToString();
                }
            }
        }

        /// <summary>
        /// 根据车位ID加载信息
        /// </summary>
        protected void GetParkData()
        {
            // Selects the spot's area before the spot itself, because selecting the area is what
            // rebuilds CmbPark. In the reverse order the spot would be looked up in the previous
            // area's list.
            DataTable dt = SQLHelper.GetDatatable("select Parking_Area_ID,Parking_Item_ID,Parking_Item_Fee,Parking_Item_ManageFee,Parking_Status_ID from E_Basic_Parking_Item where Parking_Item_ID=" + this.EditID + "");
            if (dt.Rows.Count > 0)
            {
                this.CmbParkArea.SelectedValue = Convert.ToInt32(dt.Rows[0]["Parking_Area_ID"]);
                this.CmbPark.SelectedValue = Convert.ToInt32(dt.Rows[0]["Parking_Item_ID"]);
                // Price follows the status SaveData writes. Status 3, set after a sale, uses the
                // management fee. Statuses 2 and 1, set after a lease and after a termination, use
                // the lease fee. Any other status leaves TxtPrice at its designer value of 0.00.
                if (dt.Rows[0]["Parking_Status_ID"].ToString() == "3")
                {
                    this.TxtPrice.Text = dt.Rows[0]["Parking_Item_ManageFee"].ToString();
                }
                else if (dt.Rows[0]["Parking_Status_ID"].ToString() == "2")
                {
                    this.TxtPrice.Text = dt.Rows[0]["Parking_Item_Fee"].ToString();
                }
                else if (dt.Rows[0]["Parking_Status_ID"].ToString() == "1")
                {
                    this.TxtPrice.Text = dt.Rows[0]["Parking_Item_Fee"].ToString();
                }
            
            }
        }

        /// <summary>
        /// 根据租赁记录ID加载车位信息
        /// </summary>
        protected void GetParkDataLease()
        {
            // Finds the spot through the lease record named by EditID. TxtPrice receives the
            // spot's current lease fee, which GetLeaseItem then replaces with the price stored on
            // the record.
            DataTable dt = SQLHelper.GetDatatable("select PI.Parking_Area_ID,PI.Parking_Item_ID,PI.Parking_Item_Fee from E_Basic_Parking_Item PI,E_Fee_Lease_Parking LP where PI.Parking_Item_ID=LP.Parking_Item_ID and LP.Lease_ID=" + this.EditID + "");
            if (dt.Rows.Count > 0)
            {
                this.CmbParkArea.SelectedValue = Convert.ToInt32(dt.Rows[0][0]);
                this.CmbPark.SelectedValue = Convert.ToInt32(dt.Rows[0][1]);
                this.TxtPrice.Text = dt.Rows[0][2].ToString();
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            // Logs the action through InitForm.AddLog and closes; nothing is saved.
            InitForm.AddLog("车位租售", "关闭");
            this.Close();
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            // Logs first, then saves. SaveData closes the form itself only after a successful
            // insert.
            InitForm.AddLog("车位租售", "保存");
            SaveData();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the text can sit inside a quoted T-SQL literal; for
            // example, a'b becomes a''b. A null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        protected void SaveData()
        {
            // Nothing happens unless a real room is selected. Every branch follows the same order:
            // normalise the amount box, read and check the dates, fill the shared fields, insert
            // the lease row, then change the status and add the bill. The receivable depends on
            // ContactID from the insert and on the fields set before it.
            if (checknull())
            {
                if (FormType == "售出")
                {
                    // Dates go through ToShortDateString and back so that comparisons and stored
                    // values ignore the time of day the pickers carry.
                    this.SDate = Convert.ToDateTime(this.TxtSDate.Value.ToShortDateString());
                    this.EDate = Convert.ToDateTime(this.TxtEDate.Value.ToShortDateString());
                    if (this.EDate >= this.SDate)
                    {
                        // Forces the amount into two-decimal form before reading it. The save
                        // button is the AcceptButton, so pressing Enter can save without the box's
                        // Leave handler having run.
                        this.TxtMoney_Leave(null, null);
                        decimal moneyS = Convert.ToDecimal(this.TxtMoney.Text.ToString());
                        // The sale row stores purchase date, billing start, amount, lease type 1
                        // and the remark, with no unit price or billing month. Lease_Date comes
                        // from the server clock as text through CONVERT style 120.
                        sqlstr = "insert into E_Fee_Lease_Parking(Parking_Item_ID,Room_ID,Lease_Tel,Lease_Card,Lease_CarCode,Lease_BuyDate,Lease_ChargeDate,Lease_Money,Parking_LeaseType_ID,Lease_Mark,Lease_User,Lease_Date,Community_ID)values(" + this.EditID + "," + this.CmbRoom.SelectedValue.ToString() + ",'" + SqlText(this.TxtTel.Text.Trim().ToString()) + "','" + SqlText(this.TxtCard.Text.Trim().ToString()) + "','" + SqlText(this.TxtCarCode.Text.Trim().ToString()) + "','" + this.SDate.ToString() + "','" + this.EDate.ToString() + "'," + moneyS + ",1,'" + SqlText(this.TxtMark.Text.Trim().ToString()) + "','" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
                        int i = SQLHelper.Getcmd(sqlstr);
                        // Getcmd returns an affected-row count, and exactly 1 counts as success.
                        // On any other count the form stays open with its input, and the spot
                        // status is not touched.
                        if (i == 1)
                        {
                            // Status 3 is the value GetParkData later maps to the management fee.
                            // No receivable is created for a sale.
                            SetParkStatus("3");
                            MessageBox.Show("成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            refreshwindow();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        MessageBox.Show("计费日期不能小于售出日期!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else if (FormType == "租赁")
                {
                    this.TxtMoney_Leave(null, null);
                    this.SDate = Convert.ToDateTime(this.TxtSDate.Value.ToShortDateString());
                    this.EDate = Convert.ToDateTime(this.TxtEDate.Value.ToShortDateString());
                    if (this.EDate >= this.SDate)
                    {
                        // Zero-pads the month: month 3 of year Y gives Y-03, while month 11 gives
                        // Y-11. The same block recurs in the renewal, termination and charge
                        // branches.
                        if (this.TxtMonth.Value.Month.ToString().Length == 1)
                            this.AccountMonth = this.TxtMonth.Value.Year.ToString() + "-0" + this.TxtMonth.Value.Month.ToString();
                        else
                            this.AccountMonth = this.TxtMonth.Value.Year.ToString() + "-" + this.TxtMonth.Value.Month.ToString();
                        this.LeasePrice = Convert.ToDecimal(this.TxtPrice.Text.ToString());
                        this.LeaseMoney = Convert.ToDecimal(this.TxtMoney.Text.ToString());
                        // Lease type 0. The trailing select @@IDENTITY returns the new Lease_ID in
                        // the same batch, which is why GetDatatable is used here instead of
                        // Getcmd.
                        sqlstr = "insert into E_Fee_Lease_Parking(Parking_Item_ID,Room_ID,Lease_Tel,Lease_Card,Lease_CarCode,Lease_Price,Lease_Month,Lease_Sdate,Lease_Edate,Lease_Money,Parking_LeaseType_ID,Lease_Mark,Lease_User,Lease_Date,Community_ID)values(" + this.EditID + "," + this.CmbRoom.SelectedValue.ToString() + ",'" + SqlText(this.TxtTel.Text.Trim().ToString()) + "','" + SqlText(this.TxtCard.Text.Trim().ToString()) + "','" + SqlText(this.TxtCarCode.Text.Trim().ToString()) + "'," + this.LeasePrice + ",'" + this.AccountMonth + "','" + this.SDate.ToString() + "','" + this.EDate.ToString() + "'," + this.LeaseMoney + ",0,'" + SqlText(this.TxtMark.Text.Trim().ToString()) + "','" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ");select @@IDENTITY";
                        DataTable dt1 = SQLHelper.GetDatatable(sqlstr);
                        // An empty result is reported as failure, with no status change and no
                        // bill.
                        if (dt1.Rows.Count > 0)
                        {
                            this.ContactID = dt1.Rows[0][0].ToString();
                            // The spot takes status 2. A bill is added only when the amount is
                            // nonzero, so a zero-amount lease is recorded without a receivable.
                            SetParkStatus("2");
                            if (this.LeaseMoney != 0)
                                AddReceivable(this.EditID);
                            MessageBox.Show("租赁成功，请前往收银台进行结算!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            refreshwindow();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        MessageBox.Show("止租日期不能小于始租日期!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else if (FormType == "续租")
                {
                    // Renewal reads GB4: TxtAccountMoney is normalised, and the new period comes
                    // from TxtSDate1 and TxtEDate1.
                    this.TxtAccountMoney_Leave(null, null);
                    this.SDate = Convert.ToDateTime(this.TxtSDate1.Value.ToShortDateString());
                    this.EDate = Convert.ToDateTime(this.TxtEDate1.Value.ToShortDateString());
                    if (this.EDate >= this.SDate)
                    {
                        if (this.TxtMonth.Value.Month.ToString().Length == 1)
                            this.AccountMonth = this.TxtMonth.Value.Year.ToString() + "-0" + this.TxtMonth.Value.Month.ToString();
                        else
                            this.AccountMonth = this.TxtMonth.Value.Year.ToString() + "-" + this.TxtMonth.Value.Month.ToString();
                        this.LeasePrice = Convert.ToDecimal(this.TxtPrice.Text.ToString());
                        this.LeaseMoney = Convert.ToDecimal(this.TxtAccountMoney.Text.ToString());
                        // Lease type 2. The spot status is left as it was.
                        sqlstr = "insert into E_Fee_Lease_Parking(Parking_Item_ID,Room_ID,Lease_Tel,Lease_Card,Lease_CarCode,Lease_Price,Lease_Month,Lease_Sdate,Lease_Edate,Lease_Money,Parking_LeaseType_ID,Lease_Mark,Lease_User,Lease_Date,Community_ID)values(" + this.EditID + "," + this.CmbRoom.SelectedValue.ToString() + ",'" + SqlText(this.TxtTel.Text.Trim().ToString()) + "','" + SqlText(this.TxtCard.Text.Trim().ToString()) + "','" + SqlText(this.TxtCarCode.Text.Trim().ToString()) + "'," + this.LeasePrice + ",'" + this.AccountMonth + "','" + this.SDate.ToString() + "','" + this.EDate.ToString() + "'," + this.LeaseMoney + ",2,'" + SqlText(this.TxtMark.Text.Trim().ToString()) + "','" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ");select @@IDENTITY";
                        DataTable dt1 = SQLHelper.GetDatatable(sqlstr);
                        if (dt1.Rows.Count > 0)
                        {
                            this.ContactID = dt1.Rows[0][0].ToString();
                            if (this.LeaseMoney != 0)
                                AddReceivable(this.EditID);
                            MessageBox.Show("续租成功，请前往收银台进行结算!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            refreshwindow();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        MessageBox.Show("止租日期不能小于始租日期!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else if (FormType == "退租")
                {
                    // No date-order check here. ReSetMoney has already signed the amount: positive
                    // when the termination date falls after the old end date, negative when it
                    // falls before.
                    this.TxtAccountMoney_Leave(null, null);
                    // SDate becomes the old end date shown in GB3, and EDate the termination date
                    // chosen in GB4.
                    this.SDate = Convert.ToDateTime(this.TxtEDate.Value.ToShortDateString());
                    this.EDate = Convert.ToDateTime(this.TxtSDate1.Value.ToShortDateString());
                    if (this.TxtMonth.Value.Month.ToString().Length == 1)
                        this.AccountMonth = this.TxtMonth.Value.Year.ToString() + "-0" + this.TxtMonth.Value.Month.ToString();
                    else
                        this.AccountMonth = this.TxtMonth.Value.Year.ToString() + "-" + this.TxtMonth.Value.Month.ToString();
                    this.LeasePrice = Convert.ToDecimal(this.TxtPrice.Text.ToString());
                    this.LeaseMoney = Convert.ToDecimal(this.TxtAccountMoney.Text.ToString());
                    // Lease type 3. The old end date is stored in Lease_Edate and the termination
                    // date in Lease_OutDate, which is how GetLeaseItem later displays them. A
                    // negative LeaseMoney is stored as it is.
                    sqlstr = "insert into E_Fee_Lease_Parking(Parking_Item_ID,Room_ID,Lease_Tel,Lease_Card,Lease_CarCode,Lease_Price,Lease_Month,Lease_Edate,Lease_OutDate,Lease_Money,Parking_LeaseType_ID,Lease_Mark,Lease_User,Lease_Date,Community_ID)values(" + this.EditID + "," + this.CmbRoom.SelectedValue.ToString() + ",'" + SqlText(this.TxtTel.Text.Trim().ToString()) + "','" + SqlText(this.TxtCard.Text.Trim().ToString()) + "','" + SqlText(this.TxtCarCode.Text.Trim().ToString()) + "'," + this.LeasePrice + ",'" + this.AccountMonth + "','" + this.SDate.ToString() + "','" + this.EDate.ToString() + "'," + this.LeaseMoney + ",3,'" + SqlText(this.TxtMark.Text.Trim().ToString()) + "','" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ");select @@IDENTITY";
                    DataTable dt1 = SQLHelper.GetDatatable(sqlstr);
                    if (dt1.Rows.Count > 0)
                    {
                        this.ContactID = dt1.Rows[0][0].ToString();
                        // Status 1 makes GetParkData show the lease fee for the spot again.
                        SetParkStatus("1");
                        if (this.LeaseMoney != 0)
                            AddReceivableT(this.EditID, this.CmbPark.Text.ToString());
                        MessageBox.Show("退租成功，请前往收银台进行结算!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        refreshwindow();
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else if (FormType == "收费")
                {
                    this.TxtMoney_Leave(null, null);
                    this.SDate = Convert.ToDateTime(this.TxtSDate.Value.ToShortDateString());
                    this.EDate = Convert.ToDateTime(this.TxtEDate.Value.ToShortDateString());
                    if (this.EDate >= this.SDate)
                    {
                        if (this.TxtMonth.Value.Month.ToString().Length == 1)
                            this.AccountMonth = this.TxtMonth.Value.Year.ToString() + "-0" + this.TxtMonth.Value.Month.ToString();
                        else
                            this.AccountMonth = this.TxtMonth.Value.Year.ToString() + "-" + this.TxtMonth.Value.Month.ToString();
                        this.LeasePrice = Convert.ToDecimal(this.TxtPrice.Text.ToString());
                        this.LeaseMoney = Convert.ToDecimal(this.TxtMoney.Text.ToString());
                        // Lease type 4, with the unit price and billed range in the same columns
                        // as a lease.
                        sqlstr = "insert into E_Fee_Lease_Parking(Parking_Item_ID,Room_ID,Lease_Tel,Lease_Card,Lease_CarCode,Lease_Price,Lease_Month,Lease_Sdate,Lease_Edate,Lease_Money,Parking_LeaseType_ID,Lease_Mark,Lease_User,Lease_Date,Community_ID)values(" + this.EditID + "," + this.CmbRoom.SelectedValue.ToString() + ",'" + SqlText(this.TxtTel.Text.Trim().ToString()) + "','" + SqlText(this.TxtCard.Text.Trim().ToString()) + "','" + SqlText(this.TxtCarCode.Text.Trim().ToString()) + "'," + this.LeasePrice + ",'" + this.AccountMonth + "','" + this.SDate.ToString() + "','" + this.EDate.ToString() + "'," + this.LeaseMoney + ",4,'" + SqlText(this.TxtMark.Text.Trim().ToString()) + "','" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ");select @@IDENTITY";
                        DataTable dt1 = SQLHelper.GetDatatable(sqlstr);
                        if (dt1.Rows.Count > 0)
                        {
                            this.ContactID = dt1.Rows[0][0].ToString();
                            // AddReceivableS shows its own success or failure message, so the
                            // generic message appears only when no bill is needed.
                            if (this.LeaseMoney != 0)
                            {
                                AddReceivableS(this.EditID);
                            }
                            else 
                            {
                                MessageBox.Show("计费成功，请前往收银台进行结算!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            refreshwindow();
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        MessageBox.Show("截止日期不能小于开始日期!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {

                }
            }
        }

        /// <summary>
        /// Proposes where charging resumes, based on the spot's latest record. After a sale, whose
        /// Lease_ChargeDate is filled, it starts on that billing-start date. Otherwise it starts on
        /// the day after the record's end date, so consecutive charge periods do not overlap. With
        /// no record, the picker keeps its value.
        /// </summary>
        private void GetSaleFeeSDate(string ParkItemID)
        {
            DataTable dt = SQLHelper.GetDatatable("select top 1 LP.Lease_Edate,LP.Lease_ChargeDate from E_Fee_Lease_Parking LP where Parking_Item_ID=" + ParkItemID + " order by Lease_ID Desc");
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][1].ToString() != "")
                {
                    this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0]["Lease_ChargeDate"]);
                }
                else 
                {
                    this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0]["Lease_Edate"]).AddDays(1);
                }
            }
        }

        /// <summary>
        /// 修改车位状态
        /// </summary>
        /// <param name="StatusID"></param>
        private void SetParkStatus(string StatusID)
        {
            // The status is spliced unquoted, so it must be numeric text such as the 1, 2 or 3
            // that SaveData passes.
            SQLHelper.Getcmd("update E_Basic_Parking_Item set Parking_Status_ID=" + StatusID + " where Parking_Item_ID=" + this.EditID + "");
        }

        /// <summary>
        /// 生成租赁费用账单
        /// </summary>
        /// <param name="ItemID"></param>
        private void AddReceivable(string ItemID)
        {
            // Builds the bill from the spot's lease charging item. Rows[0] is read without a count
            // check, so a spot with no linked item, or an item with no rounding row, raises
            // IndexOutOfRangeException.
            DataTable parkLease = GetParkLeasName(ItemID);
            string contactID = parkLease.Rows[0]["Charging_Item_ID"].ToString();
            // The bill name is the item name followed by the spot code in parentheses.
            string contactName=parkLease.Rows[0]["Charging_Item_Name"].ToString()+"("+parkLease.Rows[0]["Parking_Item_Code"].ToString()+")";
            DataTable dtpoint = SQLHelper.GetPointInfoByChargeID(contactID);
            int point = Convert.ToInt32(dtpoint.Rows[0]["Charging_Item_PointNumber"].ToString());
            int type = Convert.ToInt32(dtpoint.Rows[0]["Charging_Item_PointType"].ToString());
            decimal LeaseMoneyR = 0;
            // Rounds LeaseMoney using the item's digit count and rounding type through
            // InitForm.SetDecimalPointNew. The rounded figure fills both Fee_Receivable and
            // Fee_Amount, while the lease row keeps the two-decimal value.
            LeaseMoneyR = InitForm.SetDecimalPointNew(LeaseMoney.ToString(), point, type);
            string sqlstr = "";
            // Room, billing month, dates and price come from the fields SaveData set just before
            // this call. Contact_ID links the bill to the lease row just inserted.
            sqlstr = "insert into E_Fee_Accounts_Receivable(Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_Edate,Charging_Item_Price,Fee_Receivable,Fee_Amount,Contact_ID,Meter_Fee_User,Meter_Fee_Date,Community_ID,Parking_Item_ID) values(" + contactID + ",'" + SqlText(contactName) + "'," + this.CmbRoom.SelectedValue.ToString() + ",'" + this.AccountMonth + "','" + this.SDate.ToString() + "','" + this.EDate.ToString() + "'," + this.LeasePrice + "," + LeaseMoneyR + "," + LeaseMoneyR + "," + this.ContactID + ",'" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + "," + ItemID + ")";
            SQLHelper.Getcmd(sqlstr);
        }

        /// <summary>
        /// 获取租赁收费项目
        /// </summary>
        /// <param name="ItemID"></param>
        /// <returns></returns>
        private DataTable GetParkLeasName(string ItemID)
        {
            // Joins the spot to the charging item named by its Parking_Item_LeaseID. The row also
            // carries the spot code that AddReceivable puts into the bill name.
            DataTable dt = SQLHelper.GetDatatable("select CI.Charging_Item_ID,CI.Charging_Item_Name,Parking_Item_Code from E_Basic_Parking_Item PK,E_Basic_Charging_Item CI where PK.Parking_Item_LeaseID=CI.Charging_Item_ID and Parking_Item_ID=" + ItemID);
            return dt;
        }

        /// <summary>
        /// 生成退租费用账单
        /// </summary>
        /// <param name="ItemID"></param>
        /// <param name="ParkItemCode"></param>
        private void AddReceivableT(string ItemID,string ParkItemCode)
        {
            // Follows the same steps as AddReceivable, but uses the termination charging item. The
            // caller supplies the spot code because GetParkLeasNameT does not return one.
            DataTable parkLease = GetParkLeasNameT(ItemID);
            string contactID = parkLease.Rows[0]["Charging_Item_ID"].ToString();
            string contactName = parkLease.Rows[0]["Charging_Item_Name"].ToString() + "(" + ParkItemCode + ")";
            DataTable dtpoint = SQLHelper.GetPointInfoByChargeID(contactID);
            // Digit count and rounding type come from the termination item, so they can differ
            // from the lease item's settings.
            int point = Convert.ToInt32(dtpoint.Rows[0]["Charging_Item_PointNumber"].ToString());
            int type = Convert.ToInt32(dtpoint.Rows[0]["Charging_Item_PointType"].ToString());
            decimal LeaseMoneyR = 0;
            LeaseMoneyR = InitForm.SetDecimalPointNew(LeaseMoney.ToString(), point, type);
            string sqlstr = "";
            sqlstr = "insert into E_Fee_Accounts_Receivable(Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_Edate,Charging_Item_Price,Fee_Receivable,Fee_Amount,Contact_ID,Meter_Fee_User,Meter_Fee_Date,Community_ID,Parking_Item_ID) values(" + contactID + ",'" + SqlText(contactName) + "'," + this.CmbRoom.SelectedValue.ToString() + ",'" + this.AccountMonth + "','" + this.SDate.ToString() + "','" + this.EDate.ToString() + "'," + this.LeasePrice + "," + LeaseMoneyR + "," + LeaseMoneyR + "," + this.ContactID + ",'" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + "," + ItemID + ")";
            SQLHelper.Getcmd(sqlstr);
        }

        /// <summary>
        /// 获取退租收费项目
        /// </summary>
        /// <param name="ItemID"></param>
        /// <returns></returns>
        private DataTable GetParkLeasNameT(string ItemID)
        {
            // Picks the charging item with Charging_ParkFeeType=1 whose Charging_Item_ID_Contact
            // points at the spot's lease item. When several match, AddReceivableT uses the first
            // row returned.
            DataTable dt = SQLHelper.GetDatatable("select Charging_Item_ID,Charging_Item_Name from E_Basic_Charging_Item where Charging_ParkFeeType=1 and Charging_Item_ID_Contact=(select Parking_Item_LeaseID from E_Basic_Parking_Item where Parking_Item_ID=" + ItemID + ")");
            return dt;
        }

        /// <summary>
        /// 生成计费费用账单
        /// </summary>
        /// <param name="ParkItemID"></param>
        private void AddReceivableS(string ParkItemID)
        {
            // Follows the same steps as AddReceivable with the spot's management charging item,
            // but reports the outcome itself.
            DataTable parkLease = GetParkLeasNameS(ParkItemID);
            string contactID = parkLease.Rows[0]["Charging_Item_ID"].ToString();
            string contactName = parkLease.Rows[0]["Charging_Item_Name"].ToString() + "(" + parkLease.Rows[0]["Parking_Item_Code"].ToString() + ")";
            DataTable dtpoint = SQLHelper.GetPointInfoByChargeID(contactID);
            int point = Convert.ToInt32(dtpoint.Rows[0]["Charging_Item_PointNumber"].ToString());
            int type = Convert.ToInt32(dtpoint.Rows[0]["Charging_Item_PointType"].ToString());
            decimal LeaseMoneyR = 0;
            LeaseMoneyR = InitForm.SetDecimalPointNew(LeaseMoney.ToString(), point, type);
            string sqlstr = "";
            sqlstr = "insert into E_Fee_Accounts_Receivable(Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_Edate,Charging_Item_Price,Fee_Receivable,Fee_Amount,Contact_ID,Meter_Fee_User,Meter_Fee_Date,Community_ID,Parking_Item_ID) values(" + contactID + ",'" + SqlText(contactName) + "'," + this.CmbRoom.SelectedValue.ToString() + ",'" + this.AccountMonth + "','" + this.SDate.ToString() + "','" + this.EDate.ToString() + "'," + this.LeasePrice + "," + LeaseMoneyR + "," + LeaseMoneyR + "," + this.ContactID + ",'" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + "," + ParkItemID + ")";
            int i = 0;
            i = SQLHelper.Getcmd(sqlstr);
            // Success means Getcmd reported exactly one inserted row.
            if (i == 1)
            { 
                MessageBox.Show("费用已生成，请前往收费页面进行收费！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("费用生成失败！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 获取计费收费项目
        /// </summary>
        /// <param name="ItemID"></param>
        /// <returns></returns>
        private DataTable GetParkLeasNameS(string ItemID)
        {
            // Uses the management link Parking_Item_ManageID instead of the lease link
            // Parking_Item_LeaseID.
            DataTable dt = SQLHelper.GetDatatable("select CI.Charging_Item_ID,CI.Charging_Item_Name,Parking_Item_Code from E_Basic_Parking_Item PK,E_Basic_Charging_Item CI where PK.Parking_Item_ManageID=CI.Charging_Item_ID and Parking_Item_ID=" + ItemID);
            return dt;
        }

        /// <summary>
        /// 获取车位最近一次的租售记录并渲染
        /// </summary>
        private void GetLeaseRoomID()
        {
            // Reads the newest record for the spot (the highest Lease_ID) and left-joins its room
            // for floor and unit. A record whose room row is missing still loads, with empty floor
            // and unit. Column order used below: 0 floor, 1 unit, 2 room, 3 phone, 4 card, 5
            // plate, 6 price, 7 start, 8 end, 9 amount, 10 lease type, 11 purchase date, 12
            // billing start, 13 remark, 14 termination date.
            DataTable dt = SQLHelper.GetDatatable("select TB.Floor_ID,TB.Unit_ID,TA.Room_ID,Lease_Tel,TA.Lease_Card,TA.Lease_CarCode,TA.Lease_Price,TA.Lease_Sdate,TA.Lease_Edate,TA.Lease_Money,TA.Parking_LeaseType_ID,TA.Lease_BuyDate,TA.Lease_ChargeDate,TA.Lease_Mark,TA.Lease_OutDate from (select top 1 Room_ID,Parking_Item_ID,Lease_Tel,Lease_Card,Lease_CarCode,Lease_Price,Lease_Sdate,Lease_Edate,Lease_Money,Parking_LeaseType_ID,Lease_BuyDate,Lease_ChargeDate,Lease_Mark,Lease_OutDate from E_Fee_Lease_Parking where Parking_Item_ID=" + this.EditID + " order by Lease_ID Desc) as TA left join (select Room_ID,Floor_ID,Unit_ID from E_Basic_Info_Room) as TB on TA.Room_ID=TB.Room_ID");
            if (dt.Rows.Count > 0)
            {
                if (this.FormType == "续租")
                {
                    // Floor, unit and room are set in that order because each selection rebuilds
                    // the next list. The room selection also fills the owner details, which the
                    // following lines overwrite with the record's phone and card.
                    this.CmbFloor.SelectedValue = dt.Rows[0][0];
                    this.CmbUnit.SelectedValue = dt.Rows[0][1];
                    this.CmbRoom.SelectedValue = dt.Rows[0][2];
                    this.TxtTel.Text = dt.Rows[0][3].ToString();
                    this.TxtCard.Text = dt.Rows[0][4].ToString();
                    this.TxtCarCode.Text = dt.Rows[0][5].ToString();
                    this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0][7].ToString());
                    this.TxtEDate.Value = Convert.ToDateTime(dt.Rows[0][8].ToString());
                    this.TxtMoney.Text = dt.Rows[0][9].ToString();
                    // The renewal defaults to the day after the old end through one year after the
                    // old end. An old end on day 10 gives a period from day 11 to day 10 a year
                    // later. Setting these pickers fires ReSetMoney, which fills TxtAccountMoney.
                    this.TxtSDate1.Value = Convert.ToDateTime(dt.Rows[0][8].ToString()).AddDays(1);
                    this.TxtEDate1.Value = Convert.ToDateTime(dt.Rows[0][8].ToString()).AddYears(1);
                    this.TxtMark.Text = dt.Rows[0][13].ToString();
                }
                else if (this.FormType == "退租")
                {
                    this.CmbFloor.SelectedValue = dt.Rows[0][0];
                    this.CmbUnit.SelectedValue = dt.Rows[0][1];
                    this.CmbRoom.SelectedValue = dt.Rows[0][2];
                    this.TxtTel.Text = dt.Rows[0][3].ToString();
                    this.TxtCard.Text = dt.Rows[0][4].ToString();
                    this.TxtCarCode.Text = dt.Rows[0][5].ToString();
                    // The price comes from the record, replacing the spot price GetParkData set,
                    // so the termination amount uses the record's stored rate.
                    this.TxtPrice.Text = dt.Rows[0][6].ToString();
                    this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0][7].ToString());
                    this.TxtEDate.Value = Convert.ToDateTime(dt.Rows[0][8].ToString());
                    this.TxtMoney.Text = dt.Rows[0][9].ToString();
                    // TxtSDate1 starts equal to the old end date, so ReSetMoney yields 0.00 until
                    // the user moves it.
                    this.TxtSDate1.Value = Convert.ToDateTime(dt.Rows[0][8].ToString());
                    this.TxtMark.Text = dt.Rows[0][13].ToString();
                }
                else if (this.FormType == "查看")
                {
                    // Read-only view of the latest record. Its labels and dates follow the lease
                    // type in column 10, using the values SaveData writes: 0 for a lease, 1 for a
                    // sale, 2 for a renewal. Any other type is shown with charge labels.
                    this.btnsave.Enabled = false;
                    this.CmbFloor.SelectedValue = dt.Rows[0][0];
                    this.CmbUnit.SelectedValue = dt.Rows[0][1];
                    this.CmbRoom.SelectedValue = dt.Rows[0][2];
                    this.TxtTel.Text = dt.Rows[0][3].ToString();
                    this.TxtCard.Text = dt.Rows[0][4].ToString();
                    this.TxtCarCode.Text = dt.Rows[0][5].ToString();
                    this.TxtPrice.Text = dt.Rows[0][6].ToString();
                    this.TxtMoney.Text = dt.Rows[0][9].ToString();
                    this.TxtMark.Text = dt.Rows[0][13].ToString();
                    this.CmbFloor.Enabled = false;
                    this.CmbUnit.Enabled = false;
                    this.CmbRoom.Enabled = false;
                    this.TxtTel.Enabled = false;
                    this.TxtCarCode.Enabled = false;
                    this.TxtCard.Enabled = false;
                    this.TxtPrice.Enabled = false;
                    this.TxtMoney.Enabled = false;
                    this.TxtSDate.Enabled = false;
                    this.TxtEDate.Enabled = false;
                    if (dt.Rows[0][10].ToString() == "0")
                    {
                        this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0][7].ToString());
                        this.TxtEDate.Value = Convert.ToDateTime(dt.Rows[0][8].ToString());
                        this.GB4.Visible = false;
                        this.btnsave.Location = new Point(400, 495);
                        this.btnclose.Location = new Point(485, 495);
                        this.Height = 580;
                    }
                    else if (dt.Rows[0][10].ToString() == "1")
                    {
                        this.GB3.Text = "出售信息";
                        this.LblSDate.Text = "购买日期";
                        this.LblEDate.Text = "开始计费";
                        // A sale row has no lease dates, so the purchase date and billing start
                        // are shown instead.
                        this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0][11].ToString());
                        this.TxtEDate.Value = Convert.ToDateTime(dt.Rows[0][12].ToString());
                        this.GB4.Visible = false;
                        this.btnsave.Location = new Point(400, 495);
                        this.btnclose.Location = new Point(485, 495);
                        this.Height = 580;
                    }
                    else if (dt.Rows[0][10].ToString() == "2")
                    {
                        this.GB3.Text = "续租信息";
                        this.LblSDate.Text = "始续日期";
                        this.LblEDate.Text = "止续日期";
                        this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0][7].ToString());
                        this.TxtEDate.Value = Convert.ToDateTime(dt.Rows[0][8].ToString());
                        this.GB4.Visible = false;
                        this.btnsave.Location = new Point(400, 495);
                        this.btnclose.Location = new Point(485, 495);
                        this.Height = 580;
                    }
                    else 
                    {
                        // Types other than 0, 1 and 2, including 3 and 4, reach this branch and
                        // show Lease_Sdate and Lease_Edate.
                        this.GB3.Text = "收费信息";
                        this.LblPrice.Text = "计费单价";
                        this.LblSDate.Text = "开始日期";
                        this.LblEDate.Text = "截止日期";
                        this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0]["Lease_Sdate"]);
                        this.TxtEDate.Value = Convert.ToDateTime(dt.Rows[0]["Lease_Edate"]);
                        this.GB4.Visible = false;
                        this.btnsave.Location = new Point(400, 495);
                        this.btnclose.Location = new Point(485, 495);
                        this.Height = 580;
                    }
                }
                else if (this.FormType == "查看记录")
                {
                    this.btnsave.Enabled = false;
                    // Covers the same fields and locks as the view branch; only the final else
                    // shows the termination layout.
                    this.CmbFloor.SelectedValue = dt.Rows[0][0];
                    this.CmbUnit.SelectedValue = dt.Rows[0][1];
                    this.CmbRoom.SelectedValue = dt.Rows[0][2];
                    this.TxtTel.Text = dt.Rows[0][3].ToString();
                    this.TxtCard.Text = dt.Rows[0][4].ToString();
                    this.TxtCarCode.Text = dt.Rows[0][5].ToString();
                    this.TxtPrice.Text = dt.Rows[0][6].ToString();
                    this.TxtMoney.Text = dt.Rows[0][9].ToString();
                    this.TxtMark.Text = dt.Rows[0][13].ToString();
                    this.CmbFloor.Enabled = false;
                    this.CmbUnit.Enabled = false;
                    this.CmbRoom.Enabled = false;
                    this.TxtTel.Enabled = false;
                    this.TxtCarCode.Enabled = false;
                    this.TxtCard.Enabled = false;
                    this.TxtPrice.Enabled = false;
                    this.TxtMoney.Enabled = false;
                    this.TxtSDate.Enabled = false;
                    this.TxtEDate.Enabled = false;
                    this.GB4.Visible = false;
                    this.btnsave.Location = new Point(400, 495);
                    this.btnclose.Location = new Point(485, 495);
                    this.Height = 580;
                    if (dt.Rows[0][10].ToString() == "0")
                    {
                        this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0][7].ToString());
                        this.TxtEDate.Value = Convert.ToDateTime(dt.Rows[0][8].ToString());
                    }
                    else if (dt.Rows[0][10].ToString() == "1")
                    {
                        this.GB3.Text = "出售信息";
                        this.LblSDate.Text = "购买日期";
                        this.LblEDate.Text = "开始计费";
                        this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0][11].ToString());
                        this.TxtEDate.Value = Convert.ToDateTime(dt.Rows[0][12].ToString());
                    }
                    else if (dt.Rows[0][10].ToString() == "2")
                    {
                        this.GB3.Text = "续租信息";
                        this.LblSDate.Text = "始续日期";
                        this.LblEDate.Text = "止续日期";
                        this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0][7].ToString());
                        this.TxtEDate.Value = Convert.ToDateTime(dt.Rows[0][8].ToString());
                    }
                    else if (dt.Rows[0][10].ToString() == "4")
                    {
                        this.GB3.Text = "收费信息";
                        this.LblPrice.Text = "计费单价";
                        this.LblSDate.Text = "开始日期";
                        this.LblEDate.Text = "截止日期";
                        this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0]["Lease_Sdate"]);
                        this.TxtEDate.Value = Convert.ToDateTime(dt.Rows[0]["Lease_Edate"]);
                        this.GB4.Visible = false;
                        this.btnsave.Location = new Point(400, 495);
                        this.btnclose.Location = new Point(485, 495);
                        this.Height = 580;
                    }
                    else
                    {
                        // Type 3 and any type not listed above show the old end date and the
                        // termination date (Lease_OutDate).
                        this.GB3.Text = "退租信息";
                        this.LblSDate.Text = "原止日期";
                        this.LblEDate.Text = "退租日期";
                        this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0][8].ToString());
                        this.TxtEDate.Value = Convert.ToDateTime(dt.Rows[0][14].ToString());
                    }
                }
                else if (this.FormType == "收费")
                {
                    // Only the room and contact details are carried over. Price and dates come
                    // from GetParkData and GetSaleFeeSDate.
                    this.GB3.Text = "收费信息";
                    this.LblPrice.Text = "计费单价";
                    this.CmbFloor.SelectedValue = dt.Rows[0][0];
                    this.CmbUnit.SelectedValue = dt.Rows[0][1];
                    this.CmbRoom.SelectedValue = dt.Rows[0][2];
                    this.TxtTel.Text = dt.Rows[0][3].ToString();
                    this.TxtCard.Text = dt.Rows[0][4].ToString();
                    this.TxtCarCode.Text = dt.Rows[0][5].ToString();
                    this.TxtMark.Text = dt.Rows[0][13].ToString();
                    this.CmbFloor.Enabled = false;
                    this.CmbUnit.Enabled = false;
                    this.CmbRoom.Enabled = false;
                }
            }
            else 
            {
            }
        }

        private void GetLeaseItem()
        {
            // Loads one record by Lease_ID with an inner join to its room. A record without a
            // matching room therefore loads nothing, and the form keeps only what GetParkDataLease
            // set. Columns follow the layout described in GetLeaseRoomID.
            DataTable dt = SQLHelper.GetDatatable("select R.Floor_ID,R.Unit_ID,L.Room_ID,L.Lease_Tel,L.Lease_Card,L.Lease_CarCode,L.Lease_Price,L.Lease_Sdate,L.Lease_Edate,L.Lease_Money,L.Parking_LeaseType_ID,L.Lease_BuyDate,L.Lease_ChargeDate,L.Lease_Mark,L.Lease_OutDate from E_Fee_Lease_Parking L,E_Basic_Info_Room R where L.Room_ID=R.Room_ID and L.Lease_ID=" + this.EditID + "");
            if (dt.Rows.Count > 0)
            {
                this.btnsave.Enabled = false;
                this.CmbFloor.SelectedValue = dt.Rows[0][0];
                this.CmbUnit.SelectedValue = dt.Rows[0][1];
                this.CmbRoom.SelectedValue = dt.Rows[0][2];
                this.TxtTel.Text = dt.Rows[0][3].ToString();
                this.TxtCard.Text = dt.Rows[0][4].ToString();
                this.TxtCarCode.Text = dt.Rows[0][5].ToString();
                this.TxtPrice.Text = dt.Rows[0][6].ToString();
                this.TxtMoney.Text = dt.Rows[0][9].ToString();
                this.TxtMark.Text = dt.Rows[0][13].ToString();
                this.CmbFloor.Enabled = false;
                this.CmbUnit.Enabled = false;
                this.CmbRoom.Enabled = false;
                this.TxtTel.Enabled = false;
                this.TxtCarCode.Enabled = false;
                this.TxtCard.Enabled = false;
                this.TxtPrice.Enabled = false;
                this.TxtMoney.Enabled = false;
                this.TxtSDate.Enabled = false;
                this.TxtEDate.Enabled = false;
                this.GB4.Visible = false;
                this.btnsave.Location = new Point(400, 495);
                this.btnclose.Location = new Point(485, 495);
                this.Height = 580;
                // Dates follow the record type: start and end for lease, renewal and charge;
                // purchase date and billing start for a sale; old end and termination date for a
                // termination. Any other type keeps the picker defaults.
                if (dt.Rows[0][10].ToString() == "0")
                {
                    this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0][7].ToString());
                    this.TxtEDate.Value = Convert.ToDateTime(dt.Rows[0][8].ToString());
                }
                else if (dt.Rows[0][10].ToString() == "1")
                {
                    this.GB3.Text = "出售信息";
                    this.LblSDate.Text = "购买日期";
                    this.LblEDate.Text = "开始计费";
                    this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0][11].ToString());
                    this.TxtEDate.Value = Convert.ToDateTime(dt.Rows[0][12].ToString());
                }
                else if (dt.Rows[0][10].ToString() == "2")
                {
                    this.GB3.Text = "续租信息";
                    this.LblSDate.Text = "始续日期";
                    this.LblEDate.Text = "止续日期";
                    this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0][7].ToString());
                    this.TxtEDate.Value = Convert.ToDateTime(dt.Rows[0][8].ToString());
                }
                else if (dt.Rows[0][10].ToString() == "3")
                {
                    this.GB3.Text = "退租信息";
                    this.LblSDate.Text = "原止日期";
                    this.LblEDate.Text = "退租日期";
                    // A termination row holds the old end date in Lease_Edate and the termination
                    // date in Lease_OutDate, as SaveData stored them.
                    this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0][8].ToString());
                    this.TxtEDate.Value = Convert.ToDateTime(dt.Rows[0][14].ToString());
                }
                else if (dt.Rows[0][10].ToString() == "4")
                {
                    this.GB3.Text = "收费信息";
                    this.LblPrice.Text = "计费单价";
                    this.LblSDate.Text = "开始日期";
                    this.LblEDate.Text = "截止日期";
                    this.TxtSDate.Value = Convert.ToDateTime(dt.Rows[0][7].ToString());
                    this.TxtEDate.Value = Convert.ToDateTime(dt.Rows[0][8].ToString());
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// 验证非空
        /// </summary>
        /// <returns></returns>
        private bool checknull()
        {
          
            // Only the placeholder at index 0 is rejected. An empty room list (index -1) passes,
            // and phone, card and plate may all be blank.
            if (this.CmbRoom.SelectedIndex == 0)
            {
                MessageBox.Show("请选择业主后再进行操作!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        private void refreshwindow()
        {
            // The form must be shown with a ParkLeaseManage as its Owner. Any other owner type
            // makes the cast throw, and no owner makes the Refresh_Method call fail on null.
            ParkLeaseManage parentFrm = (ParkLeaseManage)this.Owner;
            parentFrm.Refresh_Method();
        }

        #region 控制续租、退租时金额的即时变化

        /// <summary>
        /// Recomputes the amount from TxtPrice and the date pair that applies to the mode. An empty
        /// or zero price leaves the amount box alone, and non-numeric price text makes
        /// Convert.ToDecimal throw. Sale and the view modes have no branch, so their amount is
        /// never recomputed.
        /// </summary>
        private void ReSetMoney()
        {
            if (this.TxtPrice.Text.Trim().ToString() != "")
            {
                if (Convert.ToDecimal(this.TxtPrice.Text.Trim().ToString()) != 0)
                {
                    decimal price = Convert.ToDecimal(this.TxtPrice.Text.ToString());
                    decimal userprice = 0;
                    DataTable dt;
                    if (this.FormType == "租赁")
                    {
                        this.SDate = Convert.ToDateTime(this.TxtSDate.Value.ToShortDateString());
                        this.EDate = Convert.ToDateTime(this.TxtEDate.Value.ToShortDateString());
                        dt = GetDateRound(this.SDate, this.EDate);
                        // Each month row adds the full price when the month is fully covered,
                        // otherwise price × covered days ÷ days in the month. Example: price 300
                        // from day 20 of a 30-day month to day 10 of the following 31-day month
                        // gives 300×11/30 = 110 plus 300×10/31 ≈ 96.77, shown as 206.77.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i][3].ToString() == dt.Rows[i][4].ToString())
                            {
                                userprice = userprice + price;
                            }
                            else
                            {
                                int date1 = Convert.ToInt32(dt.Rows[i][3].ToString());
                                int date2 = Convert.ToInt32(dt.Rows[i][4].ToString());
                                userprice = userprice + (price * (Convert.ToDecimal(date1) / Convert.ToDecimal(date2)));
                            }
                        }
                        // Rounds only once, when formatting the total.
                        this.TxtMoney.Text = userprice.ToString("#0.00");
                    }
                    else if (this.FormType == "续租")
                    {
                        this.SDate = Convert.ToDateTime(this.TxtSDate1.Value.ToShortDateString());
                        this.EDate = Convert.ToDateTime(this.TxtEDate1.Value.ToShortDateString());
                        dt = GetDateRound(this.SDate, this.EDate);
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i][3].ToString() == dt.Rows[i][4].ToString())
                            {
                                userprice = userprice + price;
                            }
                            else
                            {
                                int date1 = Convert.ToInt32(dt.Rows[i][3].ToString());
                                int date2 = Convert.ToInt32(dt.Rows[i][4].ToString());
                                userprice = userprice + (price * (Convert.ToDecimal(date1) / Convert.ToDecimal(date2)));
                            }
                        }
                        this.TxtAccountMoney.Text = userprice.ToString("#0.00");
                    }
                    else if (this.FormType == "退租")
                    {
                        // SDate is the old end date and EDate the termination date. Equal dates
                        // give 0.00. Otherwise the days strictly after the earlier date, through
                        // the later date, are billed: ending 5 days past the old end charges those
                        // 5 days, and ending 5 days early refunds 5 days.
                        this.SDate = Convert.ToDateTime(this.TxtEDate.Value.ToShortDateString());
                        this.EDate = Convert.ToDateTime(this.TxtSDate1.Value.ToShortDateString());
                        if (this.SDate == this.EDate)
                        {
                            this.TxtAccountMoney.Text = "0.00";
                        }
                        else 
                        {
                            if (this.SDate < this.EDate)
                            {
                                dt = GetDateRound(this.SDate.AddDays(1), this.EDate);
                            }
                            else
                            {
                                dt = GetDateRound(this.EDate.AddDays(1), this.SDate);
                            }
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (dt.Rows[i][3].ToString() == dt.Rows[i][4].ToString())
                                {
                                    userprice = userprice + price;
                                }
                                else
                                {
                                    int date1 = Convert.ToInt32(dt.Rows[i][3].ToString());
                                    int date2 = Convert.ToInt32(dt.Rows[i][4].ToString());
                                    userprice = userprice + (price * (Convert.ToDecimal(date1) / Convert.ToDecimal(date2)));
                                }
                            }
                            if (this.SDate < this.EDate)
                            {
                                this.TxtAccountMoney.Text = userprice.ToString("#0.00");
                            }
                            else
                            {
                                // A negative amount means a refund, matching the hint label beside
                                // TxtAccountMoney.
                                this.TxtAccountMoney.Text = (0 - userprice).ToString("#0.00");
                            }
                        }
                    }
                    else if (this.FormType == "收费")
                    {
                        this.SDate = Convert.ToDateTime(this.TxtSDate.Value.ToShortDateString());
                        this.EDate = Convert.ToDateTime(this.TxtEDate.Value.ToShortDateString());
                        dt = GetDateRound(this.SDate, this.EDate);
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i][3].ToString() == dt.Rows[i][4].ToString())
                            {
                                userprice = userprice + price;
                            }
                            else
                            {
                                int date1 = Convert.ToInt32(dt.Rows[i][3].ToString());
                                int date2 = Convert.ToInt32(dt.Rows[i][4].ToString());
                                userprice = userprice + (price * (Convert.ToDecimal(date1) / Convert.ToDecimal(date2)));
                            }
                        }
                        this.TxtMoney.Text = userprice.ToString("#0.00");
                    }
                }
            }
        }

        #region 计算每月具体时间段方法

        /// <summary>
        /// 计算每月具体时间段方法
        /// </summary>
        /// <param name="SDate">起始日期</param>
        /// <param name="EDate">结束日期</param>
        /// <returns></returns>
        private DataTable GetDateRound(DateTime SDate, DateTime EDate)
        {
            // Splits an inclusive range into one row per calendar month. Columns are ID, start,
            // end, covered days (index 3), days in that month (index 4) and year-month text, and
            // ReSetMoney reads only indexes 3 and 4. If EDate falls in an earlier month, m is zero
            // or negative and the table comes back empty, giving an amount of 0.00.
            DataTable dt = new DataTable();
            // Counts the calendar months touched, inclusive: a range from month 11 of one year to
            // month 2 of the next gives 12 + (2 − 11) + 1 = 4.
            int m = (EDate.Year - SDate.Year) * 12 + (EDate.Month - SDate.Month) + 1;
            dt.Columns.Add("Date_ID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("Date_SDate", System.Type.GetType("System.DateTime"));
            dt.Columns.Add("Date_EDate", System.Type.GetType("System.DateTime"));
            dt.Columns.Add("Date_FeeDays", System.Type.GetType("System.Int32"));
            dt.Columns.Add("Date_MonthDays", System.Type.GetType("System.Int32"));
            dt.Columns.Add("Date_Month", System.Type.GetType("System.String"));

            for (int i = 1; i <= m; i++)
            {
                // A one-day range yields a single row of 1 covered day.
                if (SDate == EDate)
                {
                    DataRow dr = dt.NewRow();
                    dr["Date_ID"] = i;
                    dr["Date_SDate"] = SDate;
                    dr["Date_EDate"] = SDate;
                    dr["Date_FeeDays"] = 1;
                    dr["Date_MonthDays"] = System.DateTime.DaysInMonth(SDate.Year, SDate.Month);
                    dr["Date_Month"] = SDate.Year.ToString() + "-" + SDate.Month.ToString();
                    dt.Rows.Add(dr);
                }
                else
                {
                    // A range within one month yields a single row with an inclusive count; for
                    // example, day 3 to day 10 is 8 days.
                    if (SDate.Year == EDate.Year && SDate.Month == EDate.Month)
                    {
                        DataRow dr = dt.NewRow();
                        dr["Date_ID"] = i;
                        dr["Date_SDate"] = SDate;
                        dr["Date_EDate"] = EDate;
                        dr["Date_FeeDays"] = (EDate - SDate).Days + 1;
                        dr["Date_MonthDays"] = System.DateTime.DaysInMonth(SDate.Year, SDate.Month);
                        dr["Date_Month"] = SDate.Year.ToString() + "-" + SDate.Month.ToString();
                        dt.Rows.Add(dr);
                    }
                    else
                    {
                        // The first month of a multi-month range runs from SDate to the last day
                        // of that month.
                        if (i == 1)
                        {
                            DateTime date2 = Convert.ToDateTime(SDate.Year.ToString() + "-" + SDate.Month.ToString() + "-" + System.DateTime.DaysInMonth(SDate.Year, SDate.Month));
                            if (SDate.Year == EDate.Year && SDate.Month == EDate.Month)
                            {
                                DataRow dr = dt.NewRow();
                                dr["Date_ID"] = i;
                                dr["Date_SDate"] = SDate;
                                dr["Date_EDate"] = EDate;
                                dr["Date_FeeDays"] = (EDate - SDate).Days + 1;
                                dr["Date_MonthDays"] = System.DateTime.DaysInMonth(SDate.Year, SDate.Month);
                                dr["Date_Month"] = SDate.Year.ToString() + "-" + SDate.Month.ToString();
                                dt.Rows.Add(dr);
                            }
                            else
                            {
                                DataRow dr = dt.NewRow();
                                dr["Date_ID"] = i;
                                dr["Date_SDate"] = SDate;
                                dr["Date_EDate"] = date2;
                                dr["Date_FeeDays"] = (date2 - SDate).Days + 1;
                                dr["Date_MonthDays"] = System.DateTime.DaysInMonth(SDate.Year, SDate.Month);
                                dr["Date_Month"] = SDate.Year.ToString() + "-" + SDate.Month.ToString();
                                dt.Rows.Add(dr);
                            }
                        }
                        else if (i == m)
                        {
                            // The last month runs from its first day through EDate.
                            DateTime date1 = Convert.ToDateTime(EDate.Year.ToString() + "-" + EDate.Month.ToString() + "-" + "01");
                            DataRow dr = dt.NewRow();
                            dr["Date_ID"] = i;
                            dr["Date_SDate"] = date1;
                            dr["Date_EDate"] = EDate;
                            dr["Date_FeeDays"] = (EDate - date1).Days + 1;
                            dr["Date_MonthDays"] = System.DateTime.DaysInMonth(EDate.Year, EDate.Month);
                            dr["Date_Month"] = EDate.Year.ToString() + "-" + EDate.Month.ToString();
                            dt.Rows.Add(dr);
                        }
                        else
                        {
                            // Middle months advance SDate by one month per row, which keeps it in
                            // step with i because the first row did not advance it. Day clamping
                            // by AddMonths (the 31st becoming the 30th, say) is harmless here,
                            // since only year and month are then used.
                            SDate = SDate.AddMonths(1);
                            DateTime date1 = Convert.ToDateTime(SDate.Year.ToString() + "-" + SDate.Month.ToString() + "-01");
                            DateTime date2 = Convert.ToDateTime(SDate.Year.ToString() + "-" + SDate.Month.ToString() + "-" + System.DateTime.DaysInMonth(SDate.Year, SDate.Month));
                            DataRow dr = dt.NewRow();
                            dr["Date_ID"] = i;
                            dr["Date_SDate"] = date1;
                            dr["Date_EDate"] = date2;
                            dr["Date_FeeDays"] = (date2 - date1).Days + 1;
                            dr["Date_MonthDays"] = System.DateTime.DaysInMonth(date1.Year, date1.Month);
                            dr["Date_Month"] = SDate.Year.ToString() + "-" + SDate.Month.ToString();
                            dt.Rows.Add(dr);
                        }
                    }
                }
            }
            return dt;
        }
        #endregion

        #endregion

        #region 页面文本框类型验证
        #region 实收金额
        /// <summary>
        /// 使用过滤器实现指定内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // InitForm.CheckPoint decides which keys to block; a true result swallows the key.
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 离开文本框时空值置为0，并将值处理为两位小数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtMoney_Leave(object sender, EventArgs e)
        {
            // An empty box becomes 0.00, and anything else is reparsed and shown with two
            // decimals, so 12.5 becomes 12.50. SaveData calls this directly, so the stored amount
            // takes this form. Text that does not parse as a decimal throws.
            if (TxtMoney.Text.Trim().ToString() == "")
            {
                TxtMoney.Text = "0.00";
            }
            else
            {
                TxtMoney.Text = Convert.ToDecimal(TxtMoney.Text.ToString()).ToString("#0.00");
            }
        }
        #endregion

        #region 计费单价
        /// <summary>
        /// 使用过滤器实现指定内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filter as the amount box.
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 离开文本框时空值置为0.00
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtPrice_Leave(object sender, EventArgs e)
        {
            // Only fills an empty price and, unlike the amount boxes, does not reformat. TxtPrice
            // is read-only in the designer.
            if (TxtPrice.Text.Trim().ToString() == "")
            {
                TxtPrice.Text = "0.00";
            }
            else
            {
            }
        }

        /// <summary>
        /// 起始日期变化时改变费用计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtSDate_ValueChanged(object sender, EventArgs e)
        {
            // Any date change recomputes the amount; ReSetMoney itself chooses which pickers count
            // for the current mode.
            ReSetMoney();
        }

        /// <summary>
        /// 结束日期变化时改变费用计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtEDate_ValueChanged(object sender, EventArgs e)
        {
            ReSetMoney();
        }

        /// <summary>
        /// 当费用值变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtPrice_TextChanged(object sender, EventArgs e)
        {
            // Also fires when the loaders set TxtPrice, so the amount is recomputed from the
            // loaded price.
            ReSetMoney();
        }
        #endregion

        #region 租费金额
        /// <summary>
        /// 使用过滤器实现指定内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtAccountMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filter as the other amount box.
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 离开文本框时空值置为0，并将值处理为两位小数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtAccountMoney_Leave(object sender, EventArgs e)
        {
            // Behaves like TxtMoney_Leave for the GB4 amount; a leading minus survives the
            // reformat, so a refund of -5 stays as -5.00.
            if (TxtAccountMoney.Text.Trim().ToString() == "")
            {
                TxtAccountMoney.Text = "0.00";
            }
            else
            {
                TxtAccountMoney.Text = Convert.ToDecimal(TxtAccountMoney.Text.ToString()).ToString("#0.00");
            }
        }

        /// <summary>
        /// 再次租赁起始日期变化时改变费用计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtSDate1_ValueChanged(object sender, EventArgs e)
        {
            // In renewal this picker is disabled, so only GetLeaseRoomID changes it. In
            // termination it is the termination date.
            ReSetMoney();
        }

        /// <summary>
        /// 再次租赁结束日期变化时改变费用计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtEDate1_ValueChanged(object sender, EventArgs e)
        {
            ReSetMoney();
        }
        /// <summary>
        /// 进入时值为0则清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtAccountMoney_Enter(object sender, EventArgs e)
        {
            // Clears a zero amount on entry so typing starts from empty; Leave puts back 0.00 if
            // nothing is typed.
            if (TxtAccountMoney.Text.Trim().ToString() != "")
            {
                if (Convert.ToDecimal(TxtAccountMoney.Text.Trim().ToString()) == 0)
                {
                    TxtAccountMoney.Text = "";
                }
            }
        }
        #endregion
        #endregion

        #region 窗体内置代码
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components when disposing, then lets the base Form release its
            // controls.
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the form out at full height, with GB4 at the bottom and the buttons below it;
        /// initwindow moves the buttons up and sets Height to 580 when GB4 is hidden. Both spot
        /// lists start disabled, TxtPrice is read-only, and btnsave is the AcceptButton. Every date
        /// picker's ValueChanged and TxtPrice's TextChanged are wired to handlers that call
        /// ReSetMoney.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParkEdit));
            this.GB1 = new System.Windows.Forms.GroupBox();
            this.CmbPark = new System.Windows.Forms.ComboBox();
            this.CmbParkArea = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtCarCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.TxtCard = new System.Windows.Forms.TextBox();
            this.TxtTel = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.LblName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CmbRoom = new System.Windows.Forms.ComboBox();
            this.CmbUnit = new System.Windows.Forms.ComboBox();
            this.CmbFloor = new System.Windows.Forms.ComboBox();
            this.LblRoom = new System.Windows.Forms.Label();
            this.lblpass = new System.Windows.Forms.Label();
            this.btnsave = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.GB2 = new System.Windows.Forms.GroupBox();
            this.GB3 = new System.Windows.Forms.GroupBox();
            this.LblMoney2 = new System.Windows.Forms.Label();
            this.Lblprice2 = new System.Windows.Forms.Label();
            this.TxtMonth = new System.Windows.Forms.DateTimePicker();
            this.LblMonth = new System.Windows.Forms.Label();
            this.TxtPrice = new System.Windows.Forms.TextBox();
            this.LblPrice = new System.Windows.Forms.Label();
            this.TxtMark = new System.Windows.Forms.TextBox();
            this.LblSDate = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.TxtSDate = new System.Windows.Forms.DateTimePicker();
            this.TxtMoney = new System.Windows.Forms.TextBox();
            this.LblEDate = new System.Windows.Forms.Label();
            this.LblMoney = new System.Windows.Forms.Label();
            this.TxtEDate = new System.Windows.Forms.DateTimePicker();
            this.TxtAccountMoney = new System.Windows.Forms.TextBox();
            this.GB4 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.LblEDate1 = new System.Windows.Forms.Label();
            this.TxtEDate1 = new System.Windows.Forms.DateTimePicker();
            this.LblSDate1 = new System.Windows.Forms.Label();
            this.TxtSDate1 = new System.Windows.Forms.DateTimePicker();
            this.LblAccountMoney = new System.Windows.Forms.Label();
            this.GB1.SuspendLayout();
            this.GB2.SuspendLayout();
            this.GB3.SuspendLayout();
            this.GB4.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB1
            // 
            this.GB1.Controls.Add(this.CmbPark);
            this.GB1.Controls.Add(this.CmbParkArea);
            this.GB1.Controls.Add(this.label1);
            this.GB1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GB1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.GB1.Location = new System.Drawing.Point(10, 10);
            this.GB1.Name = "GB1";
            this.GB1.Size = new System.Drawing.Size(560, 65);
            this.GB1.TabIndex = 1;
            this.GB1.TabStop = false;
            this.GB1.Text = "车位信息";
            // 
            // CmbPark
            // 
            this.CmbPark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPark.Enabled = false;
            this.CmbPark.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbPark.ForeColor = System.Drawing.Color.Black;
            this.CmbPark.FormattingEnabled = true;
            this.CmbPark.Location = new System.Drawing.Point(233, 22);
            this.CmbPark.Name = "CmbPark";
            this.CmbPark.Size = new System.Drawing.Size(155, 25);
            this.CmbPark.TabIndex = 14;
            // 
            // CmbParkArea
            // 
            this.CmbParkArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbParkArea.Enabled = false;
            this.CmbParkArea.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbParkArea.ForeColor = System.Drawing.Color.Black;
            this.CmbParkArea.FormattingEnabled = true;
            this.CmbParkArea.Location = new System.Drawing.Point(77, 22);
            this.CmbParkArea.Name = "CmbParkArea";
            this.CmbParkArea.Size = new System.Drawing.Size(155, 25);
            this.CmbParkArea.TabIndex = 13;
            this.CmbParkArea.SelectedIndexChanged += new System.EventHandler(this.CmbParkArea_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 12;
            this.label1.Text = "车位编号";
            // 
            // TxtCarCode
            // 
            this.TxtCarCode.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtCarCode.ForeColor = System.Drawing.Color.Black;
            this.TxtCarCode.Location = new System.Drawing.Point(77, 142);
            this.TxtCarCode.Name = "TxtCarCode";
            this.TxtCarCode.Size = new System.Drawing.Size(467, 25);
            this.TxtCarCode.TabIndex = 35;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(10, 145);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 34;
            this.label4.Text = "车牌号码";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(297, 104);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 20);
            this.label19.TabIndex = 33;
            this.label19.Text = "身份证号";
            // 
            // TxtCard
            // 
            this.TxtCard.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtCard.ForeColor = System.Drawing.Color.Black;
            this.TxtCard.Location = new System.Drawing.Point(364, 102);
            this.TxtCard.Name = "TxtCard";
            this.TxtCard.Size = new System.Drawing.Size(180, 25);
            this.TxtCard.TabIndex = 32;
            // 
            // TxtTel
            // 
            this.TxtTel.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtTel.ForeColor = System.Drawing.Color.Black;
            this.TxtTel.Location = new System.Drawing.Point(77, 102);
            this.TxtTel.Name = "TxtTel";
            this.TxtTel.Size = new System.Drawing.Size(180, 25);
            this.TxtTel.TabIndex = 21;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(10, 105);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 20;
            this.label5.Text = "联系电话";
            // 
            // LblName
            // 
            this.LblName.AutoSize = true;
            this.LblName.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblName.ForeColor = System.Drawing.Color.Black;
            this.LblName.Location = new System.Drawing.Point(73, 65);
            this.LblName.Name = "LblName";
            this.LblName.Size = new System.Drawing.Size(15, 20);
            this.LblName.TabIndex = 19;
            this.LblName.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(10, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 18;
            this.label2.Text = "业主姓名";
            // 
            // CmbRoom
            // 
            this.CmbRoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbRoom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbRoom.ForeColor = System.Drawing.Color.Black;
            this.CmbRoom.FormattingEnabled = true;
            this.CmbRoom.Location = new System.Drawing.Point(389, 23);
            this.CmbRoom.Name = "CmbRoom";
            this.CmbRoom.Size = new System.Drawing.Size(155, 25);
            this.CmbRoom.TabIndex = 17;
            this.CmbRoom.SelectedIndexChanged += new System.EventHandler(this.CmbRoom_SelectedIndexChanged);
            // 
            // CmbUnit
            // 
            this.CmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbUnit.ForeColor = System.Drawing.Color.Black;
            this.CmbUnit.FormattingEnabled = true;
            this.CmbUnit.Location = new System.Drawing.Point(233, 23);
            this.CmbUnit.Name = "CmbUnit";
            this.CmbUnit.Size = new System.Drawing.Size(155, 25);
            this.CmbUnit.TabIndex = 16;
            this.CmbUnit.SelectedIndexChanged += new System.EventHandler(this.CmbUnit_SelectedIndexChanged);
            // 
            // CmbFloor
            // 
            this.CmbFloor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbFloor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbFloor.ForeColor = System.Drawing.Color.Black;
            this.CmbFloor.FormattingEnabled = true;
            this.CmbFloor.Location = new System.Drawing.Point(77, 23);
            this.CmbFloor.Name = "CmbFloor";
            this.CmbFloor.Size = new System.Drawing.Size(155, 25);
            this.CmbFloor.TabIndex = 15;
            this.CmbFloor.SelectedIndexChanged += new System.EventHandler(this.CmbFloor_SelectedIndexChanged);
            // 
            // LblRoom
            // 
            this.LblRoom.AutoSize = true;
            this.LblRoom.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoom.ForeColor = System.Drawing.Color.Black;
            this.LblRoom.Location = new System.Drawing.Point(10, 25);
            this.LblRoom.Name = "LblRoom";
            this.LblRoom.Size = new System.Drawing.Size(65, 20);
            this.LblRoom.TabIndex = 10;
            this.LblRoom.Text = "选择房间";
            // 
            // lblpass
            // 
            this.lblpass.AutoSize = true;
            this.lblpass.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblpass.ForeColor = System.Drawing.Color.Red;
            this.lblpass.Location = new System.Drawing.Point(542, 27);
            this.lblpass.Name = "lblpass";
            this.lblpass.Size = new System.Drawing.Size(15, 20);
            this.lblpass.TabIndex = 5;
            this.lblpass.Text = "*";
            // 
            // btnsave
            // 
            this.btnsave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsave.Location = new System.Drawing.Point(413, 585);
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
            this.btnclose.Location = new System.Drawing.Point(505, 585);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // GB2
            // 
            this.GB2.Controls.Add(this.LblRoom);
            this.GB2.Controls.Add(this.CmbFloor);
            this.GB2.Controls.Add(this.CmbUnit);
            this.GB2.Controls.Add(this.CmbRoom);
            this.GB2.Controls.Add(this.label2);
            this.GB2.Controls.Add(this.LblName);
            this.GB2.Controls.Add(this.label5);
            this.GB2.Controls.Add(this.TxtCarCode);
            this.GB2.Controls.Add(this.TxtTel);
            this.GB2.Controls.Add(this.label4);
            this.GB2.Controls.Add(this.TxtCard);
            this.GB2.Controls.Add(this.label19);
            this.GB2.Controls.Add(this.lblpass);
            this.GB2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GB2.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.GB2.Location = new System.Drawing.Point(10, 85);
            this.GB2.Name = "GB2";
            this.GB2.Size = new System.Drawing.Size(560, 178);
            this.GB2.TabIndex = 44;
            this.GB2.TabStop = false;
            this.GB2.Text = "业主信息";
            // 
            // GB3
            // 
            this.GB3.Controls.Add(this.LblMoney2);
            this.GB3.Controls.Add(this.Lblprice2);
            this.GB3.Controls.Add(this.TxtMonth);
            this.GB3.Controls.Add(this.LblMonth);
            this.GB3.Controls.Add(this.TxtPrice);
            this.GB3.Controls.Add(this.LblPrice);
            this.GB3.Controls.Add(this.TxtMark);
            this.GB3.Controls.Add(this.LblSDate);
            this.GB3.Controls.Add(this.label9);
            this.GB3.Controls.Add(this.TxtSDate);
            this.GB3.Controls.Add(this.TxtMoney);
            this.GB3.Controls.Add(this.LblEDate);
            this.GB3.Controls.Add(this.LblMoney);
            this.GB3.Controls.Add(this.TxtEDate);
            this.GB3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GB3.ForeColor = System.Drawing.Color.Red;
            this.GB3.Location = new System.Drawing.Point(10, 280);
            this.GB3.Name = "GB3";
            this.GB3.Size = new System.Drawing.Size(560, 176);
            this.GB3.TabIndex = 46;
            this.GB3.TabStop = false;
            this.GB3.Text = "租赁信息";
            // 
            // LblMoney2
            // 
            this.LblMoney2.AutoSize = true;
            this.LblMoney2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblMoney2.ForeColor = System.Drawing.Color.Tomato;
            this.LblMoney2.Location = new System.Drawing.Point(257, 103);
            this.LblMoney2.Name = "LblMoney2";
            this.LblMoney2.Size = new System.Drawing.Size(219, 20);
            this.LblMoney2.TabIndex = 50;
            this.LblMoney2.Text = "选填项，仅用于存档，不产生单据";
            this.LblMoney2.Visible = false;
            // 
            // Lblprice2
            // 
            this.Lblprice2.AutoSize = true;
            this.Lblprice2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lblprice2.ForeColor = System.Drawing.Color.Black;
            this.Lblprice2.Location = new System.Drawing.Point(222, 25);
            this.Lblprice2.Name = "Lblprice2";
            this.Lblprice2.Size = new System.Drawing.Size(43, 20);
            this.Lblprice2.TabIndex = 49;
            this.Lblprice2.Text = "元/月";
            this.Lblprice2.Visible = false;
            // 
            // TxtMonth
            // 
            this.TxtMonth.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtMonth.CustomFormat = "yyyy 年 MM 月";
            this.TxtMonth.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtMonth.Location = new System.Drawing.Point(364, 20);
            this.TxtMonth.Name = "TxtMonth";
            this.TxtMonth.ShowUpDown = true;
            this.TxtMonth.Size = new System.Drawing.Size(180, 25);
            this.TxtMonth.TabIndex = 48;
            // 
            // LblMonth
            // 
            this.LblMonth.AutoSize = true;
            this.LblMonth.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblMonth.ForeColor = System.Drawing.Color.Black;
            this.LblMonth.Location = new System.Drawing.Point(297, 22);
            this.LblMonth.Name = "LblMonth";
            this.LblMonth.Size = new System.Drawing.Size(65, 20);
            this.LblMonth.TabIndex = 47;
            this.LblMonth.Text = "账务月份";
            // 
            // TxtPrice
            // 
            this.TxtPrice.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtPrice.ForeColor = System.Drawing.Color.Black;
            this.TxtPrice.Location = new System.Drawing.Point(77, 22);
            this.TxtPrice.Name = "TxtPrice";
            this.TxtPrice.ReadOnly = true;
            this.TxtPrice.Size = new System.Drawing.Size(145, 25);
            this.TxtPrice.TabIndex = 45;
            this.TxtPrice.Text = "0.00";
            this.TxtPrice.TextChanged += new System.EventHandler(this.TxtPrice_TextChanged);
            this.TxtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPrice_KeyPress);
            this.TxtPrice.Leave += new System.EventHandler(this.TxtPrice_Leave);
            // 
            // LblPrice
            // 
            this.LblPrice.AutoSize = true;
            this.LblPrice.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblPrice.ForeColor = System.Drawing.Color.Black;
            this.LblPrice.Location = new System.Drawing.Point(10, 25);
            this.LblPrice.Name = "LblPrice";
            this.LblPrice.Size = new System.Drawing.Size(65, 20);
            this.LblPrice.TabIndex = 44;
            this.LblPrice.Text = "计费单价";
            // 
            // TxtMark
            // 
            this.TxtMark.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtMark.ForeColor = System.Drawing.Color.Black;
            this.TxtMark.Location = new System.Drawing.Point(77, 142);
            this.TxtMark.Name = "TxtMark";
            this.TxtMark.Size = new System.Drawing.Size(467, 25);
            this.TxtMark.TabIndex = 43;
            // 
            // LblSDate
            // 
            this.LblSDate.AutoSize = true;
            this.LblSDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblSDate.ForeColor = System.Drawing.Color.Black;
            this.LblSDate.Location = new System.Drawing.Point(10, 65);
            this.LblSDate.Name = "LblSDate";
            this.LblSDate.Size = new System.Drawing.Size(65, 20);
            this.LblSDate.TabIndex = 37;
            this.LblSDate.Text = "始租日期";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(10, 145);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 20);
            this.label9.TabIndex = 42;
            this.label9.Text = "备注信息";
            // 
            // TxtSDate
            // 
            this.TxtSDate.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtSDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtSDate.Location = new System.Drawing.Point(77, 63);
            this.TxtSDate.MaximumSize = new System.Drawing.Size(180, 25);
            this.TxtSDate.MinimumSize = new System.Drawing.Size(180, 25);
            this.TxtSDate.Name = "TxtSDate";
            this.TxtSDate.Size = new System.Drawing.Size(180, 25);
            this.TxtSDate.TabIndex = 36;
            this.TxtSDate.ValueChanged += new System.EventHandler(this.TxtSDate_ValueChanged);
            // 
            // TxtMoney
            // 
            this.TxtMoney.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtMoney.ForeColor = System.Drawing.Color.Black;
            this.TxtMoney.Location = new System.Drawing.Point(77, 102);
            this.TxtMoney.Name = "TxtMoney";
            this.TxtMoney.Size = new System.Drawing.Size(180, 25);
            this.TxtMoney.TabIndex = 41;
            this.TxtMoney.Text = "0.00";
            this.TxtMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMoney_KeyPress);
            this.TxtMoney.Leave += new System.EventHandler(this.TxtMoney_Leave);
            // 
            // LblEDate
            // 
            this.LblEDate.AutoSize = true;
            this.LblEDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblEDate.ForeColor = System.Drawing.Color.Black;
            this.LblEDate.Location = new System.Drawing.Point(297, 65);
            this.LblEDate.Name = "LblEDate";
            this.LblEDate.Size = new System.Drawing.Size(65, 20);
            this.LblEDate.TabIndex = 39;
            this.LblEDate.Text = "止租日期";
            // 
            // LblMoney
            // 
            this.LblMoney.AutoSize = true;
            this.LblMoney.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblMoney.ForeColor = System.Drawing.Color.Black;
            this.LblMoney.Location = new System.Drawing.Point(10, 105);
            this.LblMoney.Name = "LblMoney";
            this.LblMoney.Size = new System.Drawing.Size(65, 20);
            this.LblMoney.TabIndex = 40;
            this.LblMoney.Text = "合计金额";
            // 
            // TxtEDate
            // 
            this.TxtEDate.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.Location = new System.Drawing.Point(364, 63);
            this.TxtEDate.MaximumSize = new System.Drawing.Size(180, 25);
            this.TxtEDate.MinimumSize = new System.Drawing.Size(180, 25);
            this.TxtEDate.Name = "TxtEDate";
            this.TxtEDate.Size = new System.Drawing.Size(180, 25);
            this.TxtEDate.TabIndex = 38;
            this.TxtEDate.ValueChanged += new System.EventHandler(this.TxtEDate_ValueChanged);
            // 
            // TxtAccountMoney
            // 
            this.TxtAccountMoney.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtAccountMoney.ForeColor = System.Drawing.Color.Black;
            this.TxtAccountMoney.Location = new System.Drawing.Point(77, 62);
            this.TxtAccountMoney.Name = "TxtAccountMoney";
            this.TxtAccountMoney.Size = new System.Drawing.Size(180, 25);
            this.TxtAccountMoney.TabIndex = 50;
            this.TxtAccountMoney.Text = "0.00";
            this.TxtAccountMoney.Enter += new System.EventHandler(this.TxtAccountMoney_Enter);
            this.TxtAccountMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtAccountMoney_KeyPress);
            this.TxtAccountMoney.Leave += new System.EventHandler(this.TxtAccountMoney_Leave);
            // 
            // GB4
            // 
            this.GB4.Controls.Add(this.label3);
            this.GB4.Controls.Add(this.TxtAccountMoney);
            this.GB4.Controls.Add(this.LblEDate1);
            this.GB4.Controls.Add(this.TxtEDate1);
            this.GB4.Controls.Add(this.LblSDate1);
            this.GB4.Controls.Add(this.TxtSDate1);
            this.GB4.Controls.Add(this.LblAccountMoney);
            this.GB4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GB4.ForeColor = System.Drawing.Color.Red;
            this.GB4.Location = new System.Drawing.Point(10, 469);
            this.GB4.Name = "GB4";
            this.GB4.Size = new System.Drawing.Size(560, 100);
            this.GB4.TabIndex = 51;
            this.GB4.TabStop = false;
            this.GB4.Text = "续租";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Tomato;
            this.label3.Location = new System.Drawing.Point(259, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(163, 20);
            this.label3.TabIndex = 51;
            this.label3.Text = "正数为收费，负数为退费";
            // 
            // LblEDate1
            // 
            this.LblEDate1.AutoSize = true;
            this.LblEDate1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblEDate1.ForeColor = System.Drawing.Color.Black;
            this.LblEDate1.Location = new System.Drawing.Point(297, 25);
            this.LblEDate1.Name = "LblEDate1";
            this.LblEDate1.Size = new System.Drawing.Size(65, 20);
            this.LblEDate1.TabIndex = 43;
            this.LblEDate1.Text = "止租日期";
            // 
            // TxtEDate1
            // 
            this.TxtEDate1.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate1.Location = new System.Drawing.Point(364, 23);
            this.TxtEDate1.MaximumSize = new System.Drawing.Size(180, 25);
            this.TxtEDate1.MinimumSize = new System.Drawing.Size(180, 25);
            this.TxtEDate1.Name = "TxtEDate1";
            this.TxtEDate1.Size = new System.Drawing.Size(180, 25);
            this.TxtEDate1.TabIndex = 42;
            this.TxtEDate1.ValueChanged += new System.EventHandler(this.TxtEDate1_ValueChanged);
            // 
            // LblSDate1
            // 
            this.LblSDate1.AutoSize = true;
            this.LblSDate1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblSDate1.ForeColor = System.Drawing.Color.Black;
            this.LblSDate1.Location = new System.Drawing.Point(10, 25);
            this.LblSDate1.Name = "LblSDate1";
            this.LblSDate1.Size = new System.Drawing.Size(65, 20);
            this.LblSDate1.TabIndex = 37;
            this.LblSDate1.Text = "始续日期";
            // 
            // TxtSDate1
            // 
            this.TxtSDate1.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtSDate1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtSDate1.Location = new System.Drawing.Point(77, 23);
            this.TxtSDate1.MaximumSize = new System.Drawing.Size(180, 25);
            this.TxtSDate1.MinimumSize = new System.Drawing.Size(180, 25);
            this.TxtSDate1.Name = "TxtSDate1";
            this.TxtSDate1.Size = new System.Drawing.Size(180, 25);
            this.TxtSDate1.TabIndex = 36;
            this.TxtSDate1.ValueChanged += new System.EventHandler(this.TxtSDate1_ValueChanged);
            // 
            // LblAccountMoney
            // 
            this.LblAccountMoney.AutoSize = true;
            this.LblAccountMoney.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblAccountMoney.ForeColor = System.Drawing.Color.Black;
            this.LblAccountMoney.Location = new System.Drawing.Point(10, 65);
            this.LblAccountMoney.Name = "LblAccountMoney";
            this.LblAccountMoney.Size = new System.Drawing.Size(65, 20);
            this.LblAccountMoney.TabIndex = 40;
            this.LblAccountMoney.Text = "合计金额";
            // 
            // ParkEdit
            // 
            this.AcceptButton = this.btnsave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(584, 625);
            this.Controls.Add(this.GB4);
            this.Controls.Add(this.GB3);
            this.Controls.Add(this.GB2);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnsave);
            this.Controls.Add(this.GB1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParkEdit";
            this.Text = "操作";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            this.GB1.ResumeLayout(false);
            this.GB1.PerformLayout();
            this.GB2.ResumeLayout(false);
            this.GB2.PerformLayout();
            this.GB3.ResumeLayout(false);
            this.GB3.PerformLayout();
            this.GB4.ResumeLayout(false);
            this.GB4.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
