/*
 * Drives the cashier page and its dialogs through the program's own forms, then checks the results
 * with SQL against the test database. One shared set of data is inserted once and kept in static
 * fields: a floor, a unit, five charge items and three receive methods. Each test makes a fresh
 * room with NewRoom, adds receivables, opens CashierManage for that room, selects grid rows by
 * item name and settles through Settle, which answers the confirmation dialog. Tests that replace
 * the CashierManage clock, or change a receive method's flag, put the value back near their end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PropertyMS.DAL;
using PropertyMS.Setting;
using Xunit;

namespace PropertyMS.Tests
{
    /// <summary>
    /// The cashier and its dialogs, hand-over, deposits, carry-over and vouchers, run through the program's forms.
    /// Each test makes its own room; amounts are worked out by hand in the comments.
    /// </summary>
    [Collection("App")]
    public class CashierTests
    {
        /// <summary>
        /// The collection fixture, already signed in; app.Main is the window that pages are opened
        /// from.
        /// </summary>
        private readonly AppFixture app;
        /// <summary>
        /// seedLock and seeded make Seed run once per process, even though xunit builds a new
        /// instance for every test.
        /// </summary>
        private static readonly object seedLock = new object();
        private static bool seeded;
        // charge items and receive methods shared by the tests
        private static string periodic, temp, card, deposit, water, cash, bank, scan, floor, unit;

        /// <summary>
        /// Runs before every test; the seeding check and the static resets happen each time.
        /// </summary>
        public CashierTests(AppFixture fixture)
        {
            app = fixture;
            lock (seedLock)
            {
                // The flag is set only after Seed returns, so a Seed that throws is tried again by
                // the next test.
                if (!seeded) { Seed(); seeded = true; }
            }
            // Both static values on Main are set back to 0, so a value left by an earlier test
            // cannot steer this one.
            Main.ReceiveSet = 0;
            Main.DepositTag = 0;
        }

        /// <summary>
        /// The count that Getcmd returns is passed through, but callers ignore it.
        /// </summary>
        private static int Exec(string sql) { return SQLHelper.Getcmd(sql); }
        /// <summary>
        /// Convert.ToString turns both a null (no rows) and DBNull (for example max over no rows)
        /// into "", so LastBill gives "" when a room has no receipt.
        /// </summary>
        private static string Val(string sql) { return Convert.ToString(AppFixture.Scalar(sql)); }
        /// <summary>
        /// Convert.ToDecimal(null) gives 0 when no row comes back, but a DBNull cell throws
        /// InvalidCastException.
        /// </summary>
        private static decimal Dec(string sql) { return Convert.ToDecimal(AppFixture.Scalar(sql)); }
        /// <summary>
        /// The signed-in community ID, pasted into SQL as text; every inserted row is scoped to it.
        /// </summary>
        private static string C { get { return Main.CommunityID; } }

        /// <summary>
        /// Inserts a charge item and returns its ID by max(Charging_Item_ID), so it relies on no
        /// other insert into that table happening in between. extraCols and extraVals are appended
        /// as they are, so each must begin with a comma.
        /// </summary>
        private static string Item(string name, int type, decimal price, string extraCols = "", string extraVals = "")
        {
            // Every item gets late-fee rate 0.001 after 10 days and Empty_Rate 30. Type 2 also
            // gets Meter_Type 1 and a wastage price of 0.35, which gives the 10 × 0.35 = 3.50
            // wastage of the meter test. The price is concatenated with decimal.ToString, so 3.5m
            // becomes 3.5 in the SQL.
            Exec("insert into E_Basic_Charging_Item(Community_ID,Charging_Type_ID,Charging_Item_Name,Charging_Item_Price,Charging_Item_Formula,Charging_Item_Status,Charging_Item_Ord,Charging_Item_PointNumber,Charging_Item_PointType,Start_Month,Start_Day,Charging_Item_Period,Charging_LateFeeRate,Charging_LateFeeDay,Empty_Rate,Meter_Type,Wastage_Fee_Name,Wastage_Fee" + extraCols
                + ") values(" + C + "," + type + ",'" + name + "'," + price + ",'固定金额/月',1,1,2,1,1,1,1,0.001,10,30," + (type == 2 ? 1 : 0) + "," + (type == 2 ? "'水损耗',0.35" : "'损耗费用名称',0") + extraVals + ")");
            return Val("select max(Charging_Item_ID) from E_Basic_Charging_Item");
        }

        /// <summary>
        /// Adds a receive method and links it to the community, which lets the cashier's method
        /// combos list it. wechat is stored in ReceiveMoney_WechatTag; scan is the only seeded
        /// method with 1.
        /// </summary>
        private static string Method(string name, int wechat)
        {
            Exec("insert into E_Basic_ReceiveMoney(ReceiveMoney_Name,ReceiveMoney_Ord,ReceiveMoney_WechatTag) values('" + name + "',1," + wechat + ")");
            string id = Val("select max(ReceiveMoney_ID) from E_Basic_ReceiveMoney");
            Exec("insert into Rel_Basic_ReceiveMoney_Community(ReceiveMoney_ID,Community_ID) values(" + id + "," + C + ")");
            return id;
        }

        /// <summary>
        /// Builds the floor and unit that every room needs, then the five items and three methods
        /// whose IDs the tests share.
        /// </summary>
        private static void Seed()
        {
            Exec("insert into E_Basic_Info_Floor(Floor_Name,Floor_Ord,Community_ID) values('测试楼',1," + C + ")");
            floor = Val("select max(Floor_ID) from E_Basic_Info_Floor");
            Exec("insert into E_Basic_Info_Unit(Unit_Name,Unit_Ord,Floor_ID) values('1单元',1," + floor + ")");
            unit = Val("select max(Unit_ID) from E_Basic_Info_Unit");
            // Types as used here: 1 periodic (100 a month), 3 temporary (25 per unit), 4 card
            // top-up, 5 deposit (2000) and 2 meter-read water (3.5 per unit).
            periodic = Item("物业费", 1, 100);
            temp = Item("垃圾清运费", 3, 25);
            card = Item("水电卡充值", 4, 0);
            deposit = Item("装修押金", 5, 2000);
            water = Item("水费", 2, 3.5m);
            cash = Method("现金", 0);
            bank = Method("银行卡", 0);
            scan = Method("微信扫码", 1);
        }

        /// <summary>
        /// Shared counter for room codes; the first room is T-101, and codes stay unique for the
        /// life of the process.
        /// </summary>
        private static int roomNo = 100;
        /// <summary>
        /// emptyRoom goes into Empty_Room as it is; SupplyRound passes "0" for a vacant room.
        /// chargingDate fills Charging_Date, where NextRound starts its billing.
        /// </summary>
        private static string NewRoom(string emptyRoom = "1", string chargingDate = "2026-01-01")
        {
            string code = "T-" + (++roomNo);
            Exec("insert into E_Basic_Info_Room(Floor_ID,Unit_ID,Room_Code,Room_Floor,Building_Area,Room_Type,Sale_Type,Empty_Room,Room_Owner,Tel,Charging_Date,Community_ID) values("
                + floor + "," + unit + ",'" + code + "',1,100,1,1," + emptyRoom + ",'业主" + roomNo + "','13800000000','" + chargingDate + "'," + C + ")");
            // The new room's ID is read back by max(Room_ID), so it has the same
            // no-concurrent-insert rule as Item.
            string room = Val("select max(Room_ID) from E_Basic_Info_Room");
            // Every room gets all five seeded items, so each cashier page can offer any of them.
            foreach (string item in new[] { periodic, temp, card, deposit, water })
                Distribute(room, item);
            return room;
        }

        private static void Distribute(string room, string item)
        {
            // Insert-select copies Charging_Type_ID from the item row itself, so the distribution
            // always matches the item's type.
            Exec("insert into E_Basic_Distribut_Charging(Room_ID,Charging_Item_ID,Charging_Type_ID,Community_ID) select " + room + ",Charging_Item_ID,Charging_Type_ID," + C + " from E_Basic_Charging_Item where Charging_Item_ID=" + item);
        }

        /// <summary>An unpaid receivable as the generating pages write it.</summary>
        private static string Receivable(string room, string item, string name, string month, string sdate, string edate, decimal money, string contact = "0")
        {
            // Writes the same money to price, receivable and amount, with Fee_Rate 100, no
            // discount, no late fee, status 0 (unpaid) and deposit type 1. contact fills
            // Contact_ID, which links a meter fee to its reading.
            Exec("insert into E_Fee_Accounts_Receivable(Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_EDate,Charging_Item_Price,Fee_Receivable,Fee_Amount,Fee_Rate,Fee_Discount,Fee_LateAmount,Receive_Fee_Status,Receive_Fee_UP,Receive_Fee_Void,Receive_Fee_DepositType,Receive_Fee_Refund,Contact_ID,Meter_Fee_User,Meter_Fee_Date,Community_ID) values("
                + item + ",'" + name + "'," + room + ",'" + month + "','" + sdate + "','" + edate + "'," + money + "," + money + "," + money + ",100,0,0,0,0,0,1,0," + contact + ",'admin',GETDATE()," + C + ")");
            // Returns the new row's ID by max(Accounts_Receivable_ID); tests use it to read that
            // one receivable back.
            return Val("select max(Accounts_Receivable_ID) from E_Fee_Accounts_Receivable");
        }

        /// <summary>A dialog the program shows with an Owner is disposed once closed (Mono's finalizer of an owned form lays out the owner).</summary>
        private static void Own(Form f) { f.FormClosed += (s, e) => Ui.Begin(() => f.Dispose(), _ => { }); }

        /// <summary>
        /// Opens the 收银台 page through Main and loads one room by calling the private
        /// ReloadRoomFeeInfo.
        /// </summary>
        private CashierManage OpenCashier(string room)
        {
            var cm = (CashierManage)Ui.OpenPage(app.Main, "CashierManage", "收银台");
            // The late-fee box is cleared before the reload, so amounts do not depend on the clock
            // unless a test checks it again.
            Ui.Run(() => { Ui.Find<CheckBox>(cm, "CkLateFee").Checked = false; Ui.Call(cm, "ReloadRoomFeeInfo", room); });
            return cm;
        }

        /// <summary>
        /// Selects every grid row whose 收费项目 cell matches one of the names. ClearSelection runs
        /// first so rows chosen earlier do not stay selected. Two receivables of the same item are
        /// both picked; CarryOver relies on this to pay 60 + 60.
        /// </summary>
        private static void Select(CashierManage cm, params string[] items)
        {
            Ui.Run(() =>
            {
                var g = Ui.Find<DataGridView>(cm, "dtgv");
                g.ClearSelection();
                foreach (DataGridViewRow r in g.Rows)
                    if (items.Contains(r.Cells["收费项目"].Value.ToString())) r.Selected = true;
            });
        }

        /// <summary>Fills the money boxes as a cashier types them, then clicks 结算 and confirms.</summary>
        private static List<string> Settle(CashierManage cm, string method1, string balance, string money1, string method2 = null, string money2 = null, bool confirm = true)
        {
            // Inputs are set on the UI thread before the click, as a cashier would type them.
            Ui.Run(() =>
            {
                // A null method1 leaves the combo as it was; the refusal case uses this.
                if (method1 != null) Choose(Ui.Find<ComboBox>(cm, "cmbType1"), method1);
                if (method2 != null) Choose(Ui.Find<ComboBox>(cm, "cmbType2"), method2);
                Ui.Find<TextBox>(cm, "txtBalance").Text = balance;
                Ui.Find<TextBox>(cm, "TxtMoney1").Text = money1;
                if (money2 != null) Ui.Find<TextBox>(cm, "TxtMoney2").Text = money2;
            });
            // The handler answers only MessageInfoForm, with OK or Cancel; true tells Dialogs.Run
            // the form was handled here. Any other form (the receipt) is left to Dialogs.Run.
            return Dialogs.Run(() => Ui.Find<Button>(cm, "BtnSave").PerformClick(), f =>
            {
                // The DialogResult is queued with BeginInvoke so it is set once the dialog's own
                // message loop runs; on a modal form, setting it closes the dialog.
                if (f is MessageInfoForm) { Own(f); f.BeginInvoke((Action)(() => f.DialogResult = confirm ? DialogResult.OK : DialogResult.Cancel)); return true; }
                return false; // the receipt (Bill) is closed
            });
        }

        /// <summary>Picks the combo item whose value is id, as a user picks it.</summary>
        private static void Choose(ComboBox box, string id)
        {
            // Works only when the combo is bound to a DataTable. Values are compared as strings in
            // the ValueMember column.
            var t = (DataTable)box.DataSource;
            for (int i = 0; i < t.Rows.Count; i++)
                if (t.Rows[i][box.ValueMember].ToString() == id) { box.SelectedIndex = i; return; }
            // An ID that is missing throws at once, instead of settling with the wrong method.
            throw new ArgumentException(box.Name + " has no value " + id);
        }

        /// <summary>
        /// The newest receipt of the room, or "" when it has none (see Val).
        /// </summary>
        private static string LastBill(string room) { return Val("select max(Charge_Record_ID) from E_Fee_Charge_Record where Room_ID=" + room); }

        [Fact]
        public void TemporaryCharge_AddsAnUnpaidReceivable()
        {
            string room = NewRoom();
            var cm = OpenCashier(room);
            // BtnTem opens FeeTem. The handler picks the temporary item and a quantity of 3, then
            // queues the save click.
            Dialogs.Run(() => Ui.Find<Button>(cm, "BtnTem").PerformClick(), f =>
            {
                if (!(f is FeeTem)) return false;
                Own(f);
                Choose(Ui.Find<ComboBox>(f, "CmbCharge"), temp);
                Ui.Find<TextBox>(f, "TxtNum").Text = "3";
                f.BeginInvoke((Action)(() => Ui.Find<Button>(f, "btnsave").PerformClick()));
                return true;
            });
            // 25 × 3 = 75.00
            var dt = AppFixture.Query("select Fee_Receivable,Fee_Amount,Charging_Item_Price,Receive_Fee_Status,Receive_Fee_DepositType from E_Fee_Accounts_Receivable where Room_ID=" + room);
            // The room is new, so the one temporary charge is the only receivable it has.
            Assert.Single(dt.Rows.Cast<DataRow>());
            Assert.Equal(75m, Convert.ToDecimal(dt.Rows[0][0]));
            Assert.Equal(75m, Convert.ToDecimal(dt.Rows[0][1]));
            // Receive_Fee_Status "0" means the charge is still unpaid.
            Assert.Equal("0", dt.Rows[0][3].ToString());
            // The cashier grid reloads after the dialog and now lists that one receivable.
            Assert.Equal(1, Ui.Get(() => Ui.Find<DataGridView>(cm, "dtgv").Rows.Count));
        }

        [Fact]
        public void Settle_DiscountLateFeeCashAndBalance()
        {
            string room = NewRoom();
            // Three receivables: 100 periodic, 50 temporary and a 10 card top-up that the balance
            // pays later.
            string fee = Receivable(room, periodic, "物业费", "2026-01", "2026-01-01", "2026-01-31", 100);
            string tmp = Receivable(room, temp, "垃圾清运费", "2026-01", "2026-01-15", "2026-01-15", 50);
            string top = Receivable(room, card, "水电卡充值", "2026-01", "2026-01-15", "2026-01-15", 10);
            // the period of 2026-01 ends 2026-01-31; late from 2026-02-10; on 2026-03-12 that is 30 days:
            // late fee = 100 × 0.001 × 30 = 3.00
            typeof(CashierManage).GetField("Now", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, (Func<DateTime>)(() => new DateTime(2026, 3, 12, 10, 0, 0)));
            // OpenCashier loads with the late fee off; checking the box afterwards brings in the
            // 3.00 computed from the fixed clock.
            var cm = OpenCashier(room);
            Ui.Run(() => Ui.Find<CheckBox>(cm, "CkLateFee").Checked = true);
            // 90% discount, then a 5.00 reduction: 100 × 90 / 100 − 5 = 85.00; with the late fee 88.00
            Select(cm, "物业费");
            // A rate of 90 means 90 percent of the price: 100 × 90 / 100 = 90.
            Ui.Run(() => Ui.Find<TextBox>(cm, "TxtRate").Text = "90");
            // The row is selected again before the reduction, so each button sees 物业费 selected.
            Dialogs.Run(() => Ui.Find<Button>(cm, "BtnRate").PerformClick());
            Select(cm, "物业费");
            Ui.Run(() => Ui.Find<TextBox>(cm, "TxtDiscount").Text = "5");
            Dialogs.Run(() => Ui.Find<Button>(cm, "BtnDiscount").PerformClick());
            // Fee_Amount holds 90 − 5 = 85 without the late fee; the 3.00 is added only when the
            // bill is settled (88 below).
            Assert.Equal(85m, Dec("select Fee_Amount from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + fee));

            // no payment method: refused
            Select(cm, "物业费", "垃圾清运费");
            // The balance is 0.00 and no method is chosen. The expected message is checked, and no
            // receipt row is written.
            var shown = Settle(cm, null, "0.00", "138.00");
            Assert.Contains("请选择收款方式1！", shown);
            // "" here means max(Charge_Record_ID) found no row for the room.
            Assert.Equal("", LastBill(room));

            // 88 + 50 = 138 due; 138 in cash and 12 by card: 12 more than due goes to the balance
            Select(cm, "物业费", "垃圾清运费");
            // Only 物业费 (88) and 垃圾清运费 (50) are selected, so the top-up of 10 is not in the total.
            Assert.Equal("138.00", Ui.Get(() => Ui.Find<Label>(cm, "LblReceivableCount").Text));
            // 138 cash + 12 card = 150 paid against 138 due; the 12 extra is
            // Charge_Record_OutMoney and goes to the room's balance.
            Settle(cm, cash, "0.00", "138.00", bank, "12.00");
            string bill = LastBill(room);
            var r = AppFixture.Query("select Receivable_Money,Charge_Record1_Money,Charge_Record2_Money,Charge_Record_OutMoney,ReceiveMoney1_ID from E_Fee_Charge_Record where Charge_Record_ID=" + bill).Rows[0];
            Assert.Equal(138m, Convert.ToDecimal(r[0]));
            Assert.Equal(138m, Convert.ToDecimal(r[1]));
            Assert.Equal(12m, Convert.ToDecimal(r[2]));
            Assert.Equal(12m, Convert.ToDecimal(r[3]));
            var a = AppFixture.Query("select Fee_Amount,Fee_LateAmount,Fee_Rate,Fee_Discount,Charge_Record_Money,Receive_Fee_Status from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + fee).Rows[0];
            Assert.Equal(88m, Convert.ToDecimal(a[0]));
            Assert.Equal(3m, Convert.ToDecimal(a[1]));
            Assert.Equal(90m, Convert.ToDecimal(a[2]));
            Assert.Equal(5m, Convert.ToDecimal(a[3]));
            Assert.Equal(88m, Convert.ToDecimal(a[4])); // merged amount of the item, no longer 0
            Assert.Equal(50m, Dec("select Charge_Record_Money from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + tmp));
            // The room's first balance row holds exactly the 12 overpaid.
            Assert.Equal(12m, Dec("select Balance_Amount from E_Fee_Balance where Room_ID=" + room));

            // the top-up of 10.00 paid from the balance: 12 − 10 = 2 left
            cm.Invoke((Action)(() => { }));
            Select(cm, "水电卡充值");
            // Balance 10.00 and cash 0.00: the whole top-up is taken from the balance.
            Settle(cm, cash, "10.00", "0.00");
            bill = LastBill(room);
            Assert.Equal(10m, Dec("select Charge_Record_Balance from E_Fee_Charge_Record where Charge_Record_ID=" + bill));
            // The balance detail records the withdrawal as a negative amount tied to this receipt.
            Assert.Equal(-10m, Dec("select Balance_Detail_Amount from E_Fee_Balance_Detail where Charge_Record_ID=" + bill));
            Assert.Equal(2m, Dec("select Balance_Amount from E_Fee_Balance where Room_ID=" + room));
            // Status "1" means the top-up is now paid.
            Assert.Equal("1", Val("select Receive_Fee_Status from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + top));

            // 交费记录 and 余额明细 show them
            Dialogs.Run(() => Ui.Find<Button>(cm, "BtnBill").PerformClick(), f =>
            {
                if (!(f is FeeBillList)) return false;
                Own(f);
                // Two receipts so far: the 138 settlement and the top-up.
                Assert.Equal(2, Ui.Find<DataGridView>(f, "dtgv").Rows.Count);
                f.BeginInvoke((Action)f.Close);
                return true;
            });
            Dialogs.Run(() => Ui.Find<Button>(cm, "BtnBalanceBill").PerformClick(), f =>
            {
                if (!(f is FeeBalanceList)) return false;
                Own(f);
                // Two balance movements: +12 and −10, leaving 2.00.
                Assert.Equal(2, Ui.Find<DataGridView>(f, "dtgv").Rows.Count);
                Assert.Equal("当前余额：￥2.00", Ui.Find<Label>(f, "LblBalance").Text);
                f.BeginInvoke((Action)f.Close);
                return true;
            });
            // The clock is put back to DateTime.Now, so later tests that open the cashier compute
            // late fees from the real date.
            typeof(CashierManage).GetField("Now", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, (Func<DateTime>)(() => DateTime.Now));
        }

        [Fact]
        public void Deposit_TakeAndRefund()
        {
            string room = NewRoom();
            var cm = OpenCashier(room);
            // BtnInDeposit opens FeeDeposit; picking the deposit item makes a 2000 receivable.
            Dialogs.Run(() => Ui.Find<Button>(cm, "BtnInDeposit").PerformClick(), f =>
            {
                if (!(f is FeeDeposit)) return false;
                Own(f);
                Choose(Ui.Find<ComboBox>(f, "CmbCharge"), deposit);
                f.BeginInvoke((Action)(() => Ui.Find<Button>(f, "btnsave").PerformClick()));
                return true;
            });
            // The deposit is the room's only receivable at this point, so this reads its ID.
            string dep = Val("select Accounts_Receivable_ID from E_Fee_Accounts_Receivable where Room_ID=" + room);
            Select(cm, "装修押金");
            // The deposit is paid in full in cash before it can be refunded.
            Settle(cm, cash, "0.00", "2000.00");
            Dialogs.Run(() => Ui.Find<Button>(cm, "BtnOutDeposit").PerformClick(), f =>
            {
                if (!(f is FeeReDeposit)) return false;
                Own(f);
                var g = Ui.Find<DataGridView>(f, "dtgv");
                // The refund dialog lists the one paid deposit; selecting it and saving makes a
                // refund receivable.
                Assert.Equal(1, g.Rows.Count);
                g.Rows[0].Selected = true;
                f.BeginInvoke((Action)(() => Ui.Find<Button>(f, "btnsave").PerformClick()));
                return true;
            });
            // The refund row has deposit type 0 (Receivable writes 1). Its amount is the negative
            // of the deposit, and Contact_ID points back to the deposit it refunds.
            var refund = AppFixture.Query("select Accounts_Receivable_ID,Fee_Amount,Contact_ID from E_Fee_Accounts_Receivable where Receive_Fee_DepositType=0 and Room_ID=" + room).Rows[0];
            Assert.Equal(-2000m, Convert.ToDecimal(refund[1]));
            Assert.Equal(dep, refund[2].ToString());
            // the refund is paid out in cash: −2000
            Select(cm, "装修押金");
            // A negative cash amount pays the refund out: −2000 in 收款方式1.
            Settle(cm, cash, "0.00", "-2000.00");
            Assert.Equal(-2000m, Dec("select Charge_Record1_Money from E_Fee_Charge_Record where Charge_Record_ID=" + LastBill(room)));
            // Once the refund is settled, the original deposit is marked Receive_Fee_Refund 1.
            Assert.Equal("1", Val("select Receive_Fee_Refund from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + dep));
            var page = Ui.OpenPage(app.Main, "DepositManagent", "退押金");
            // The 退押金 page shows the refunded deposit with state 已退.
            Assert.Contains(Ui.Get(() => Ui.Find<DataGridView>(page, "dtgv").Rows.Cast<DataGridViewRow>().Select(x => x.Cells["状态"].Value.ToString()).ToList()), s => s == "已退");
        }

        [Fact]
        public void CodePay_UsesTheScanMethod()
        {
            string room = NewRoom();
            Receivable(room, temp, "垃圾清运费", "2026-01", "2026-01-15", "2026-01-15", 30);
            var cm = OpenCashier(room);
            Select(cm, "垃圾清运费");
            // BtnCodePay opens MessageInfoForm_CodePay. The handler types an 18-digit pay code and
            // queues the OK click, which settles with the method flagged 1 (scan).
            Dialogs.Run(() => Ui.Find<Button>(cm, "BtnCodePay").PerformClick(), f =>
            {
                if (!(f is MessageInfoForm_CodePay)) return false;
                Own(f);
                Ui.Find<TextBox>(f, "TxtPayCode").Text = "134567890123456789";
                f.BeginInvoke((Action)(() => Ui.Find<Button>(f, "btnok").PerformClick()));
                return true;
            });
            // the first receipt of the page: the scan method as 收款方式1, none as 收款方式2; 交费记录 lists it
            Assert.Equal(scan, Val("select ReceiveMoney1_ID from E_Fee_Charge_Record where Room_ID=" + room));
            Assert.Equal("0", Val("select ReceiveMoney2_ID from E_Fee_Charge_Record where Room_ID=" + room));
            int listed = -1;
            // The click handler is called directly through Ui.Call, not through the button, and
            // the listed row count is read inside the dialog handler.
            Dialogs.Run(() => Ui.Call(cm, "BtnBill_Click", null, EventArgs.Empty), f =>
            {
                if (!(f is FeeBillList)) return false;
                Own(f);
                listed = Ui.Find<DataGridView>(f, "dtgv").Rows.Count;
                f.Close();
                return true;
            });
            // The code-pay receipt is the room's only one, so the list has exactly one row.
            Assert.Equal(1, listed);
        }

        [Fact]
        public void RoomSearch_ForOneRoomsCodeLoadsThatRoom()
        {
            string room = NewRoom();
            // The search uses the room's own code, which NewRoom makes unique, so it matches this
            // room.
            string code = Val("select Room_Code from E_Basic_Info_Room where Room_ID=" + room);
            var cm = (CashierManage)Ui.OpenPage(app.Main, "CashierManage", "收银台");
            Pages.Front(cm);
            var box = Ui.Get(() => Ui.Find<TextBox>(cm, "TxtSele"));
            Ui.Run(() => box.Text = code);
            // Enter in the search box runs the search; the empty list means it showed no message
            // box.
            Assert.Empty(Dialogs.Run(() => { Ui.Call(cm, "TxtSele_KeyUp", box, new KeyEventArgs(Keys.Return)); cm.Refresh(); }));
            // The list box is used only when it is visible; when the search has already loaded the
            // room, this block does nothing.
            Dialogs.Run(() =>
            {
                var list = Ui.Find<ListBox>(cm, "LbRoom");
                if (list.Visible) { list.SelectedIndex = 0; Ui.Call(cm, "lbSP_Click", list, EventArgs.Empty); }
            });
            // The private RoomID field must hold the new room, whichever path loaded it.
            Assert.Equal(room, Ui.Get(() => (string)Ui.Field(cm, "RoomID")));
        }

        [Fact]
        public void EditNowReading_RecomputesTheFeeAndItsWastage_AndDeleteTakesBoth()
        {
            string room = NewRoom();
            // A reading from 100 to 110, 10 units, for the water item on this room.
            Exec("insert into E_Fee_Meter_Reading(Charging_Item_ID,Room_ID,Account_Month,Befor_Date,Befor_Reading,Now_Date,Now_Reading,Meter_Fee_Status,Meter_Fee_User,Meter_Fee_Date,Community_ID) values("
                + water + "," + room + ",'2026-01','2025-12-31',100,'2026-01-31',110,1,'admin',GETDATE()," + C + ")");
            // The new reading's ID; both receivables below store it in Contact_ID.
            string meter = Val("select max(Meter_Fee_ID) from E_Fee_Meter_Reading");
            // 10 × 3.5 = 35.00 and the wastage 10 × 0.35 = 3.50
            string main = Receivable(room, water, "水费", "2026-01", "2025-12-31", "2026-01-31", 35, meter);
            // The main fee carries the reading details, which the edit recomputes from.
            Exec("update E_Fee_Accounts_Receivable set Charging_Item_Price=3.5,Start_Reading=100,This_Reading=110,Meter_Amount=10 where Accounts_Receivable_ID=" + main);
            // The wastage receivable shares the reading's ID, so editing or deleting the reading
            // reaches it as well.
            string loss = Receivable(room, water, "水损耗", "2026-01", "2025-12-31", "2026-01-31", 3.5m, meter);
            Exec("update E_Fee_Accounts_Receivable set Charging_Item_Price=0.35 where Accounts_Receivable_ID=" + loss);
            var cm = OpenCashier(room);
            Select(cm, "水费");
            // The context-menu handler is called directly with the 水费 row selected; it opens
            // FeeEditNowReading.
            Dialogs.Run(() => Ui.Call(cm, "调整止码toolStripMenuItem_Click", null, EventArgs.Empty), f =>
            {
                if (!(f is FeeEditNowReading)) return false;
                Own(f);
                // New reading 120: 120 − 100 = 20 units.
                Ui.Find<TextBox>(f, "TxtNowReading").Text = "120";
                f.BeginInvoke((Action)(() => Ui.Find<Button>(f, "btnsave").PerformClick()));
                return true;
            });
            // 20 × 3.5 = 70.00 and 20 × 0.35 = 7.00
            Assert.Equal(120m, Dec("select Now_Reading from E_Fee_Meter_Reading where Meter_Fee_ID=" + meter));
            Assert.Equal(70m, Dec("select Fee_Amount from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + main));
            Assert.Equal(20m, Dec("select Meter_Amount from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + main));
            Assert.Equal(7m, Dec("select Fee_Amount from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + loss));
            // deleting the meter fee removes the reading and both receivables
            Select(cm, "水费");
            // BtnDelete on the 水费 row; the confirmation is answered with OK.
            Dialogs.Run(() => Ui.Find<Button>(cm, "BtnDelete").PerformClick(), null, DialogResult.OK);
            // Both receivables linked by Contact_ID are gone; the count covers the main fee and
            // the wastage.
            Assert.Equal("0", Val("select count(*) from E_Fee_Accounts_Receivable where Contact_ID=" + meter + " and Room_ID=" + room));
        }

        [Fact]
        public void NextRound_StartsTheDayAfterALastEndEqualToTheChargingDate()
        {
            // billing starts 2026-01-01 and a set start date left a receivable ending 2026-01-01:
            // the next round is 2026-01-02..2026-02-01: 100 × 30/31 = 96.77 and 100 × 1/28 = 3.57
            string room = NewRoom("1", "2026-01-01");
            // A zero-amount receivable ending on the charging date stands for the set start. It is
            // marked paid on the next line, so it never shows among the unpaid rows.
            string set = Receivable(room, periodic, "物业费", "2000-01", "2026-01-01", "2026-01-01", 0);
            Exec("update E_Fee_Accounts_Receivable set Receive_Fee_Status=1 where Accounts_Receivable_ID=" + set);
            var cm = OpenCashier(room);
            Dialogs.Run(() => Ui.Find<Button>(cm, "BtnNextRound").PerformClick());
            // Only unpaid rows are read, so the paid start row is left out, ordered by month.
            var dt = AppFixture.Query("select Account_Month,Fee_Amount from E_Fee_Accounts_Receivable where Receive_Fee_Status=0 and Room_ID=" + room + " order by Account_Month");
            Assert.Equal(new[] { "2026-01:96.77", "2026-02:3.57" }, dt.Rows.Cast<DataRow>().Select(x => x[0] + ":" + Convert.ToDecimal(x[1]).ToString("0.00")).ToArray());
        }

        [Fact]
        public void SupplyRound_ChargesAVacantRoomAtTheVacancyRate()
        {
            // vacant room, Empty_Rate 30: January at 100 → 30.00
            string room = NewRoom("0");
            var cm = OpenCashier(room);
            Dialogs.Run(() => Ui.Find<Button>(cm, "BtnSupplyFee").PerformClick(), f =>
            {
                if (!(f is FeeSupplyRound)) return false;
                Own(f);
                Choose(Ui.Find<ComboBox>(f, "CmbCharge"), periodic);
                // The supplied span is the whole of January, one full month at the monthly price.
                Ui.Find<DateTimePicker>(f, "txtSDate").Value = new DateTime(2026, 1, 1);
                Ui.Find<DateTimePicker>(f, "TxtEDate").Value = new DateTime(2026, 1, 31);
                f.BeginInvoke((Action)(() => Ui.Find<Button>(f, "btnsave").PerformClick()));
                return true;
            });
            // The room is new, so the supplied month is its only receivable.
            Assert.Equal(30m, Dec("select Fee_Amount from E_Fee_Accounts_Receivable where Room_ID=" + room));
        }

        [Fact]
        public void HandOver_SavesThePersonAndPrints()
        {
            string room = NewRoom();
            Receivable(room, temp, "垃圾清运费", "2026-01", "2026-01-15", "2026-01-15", 40);
            var cm = OpenCashier(room);
            Select(cm, "垃圾清运费");
            // A 40.00 cash receipt, so the hand-over count has something to total.
            Settle(cm, cash, "0.00", "40.00");
            // the person handing over is another cashier of the community, not the signed-in user
            if (Val("select count(*) from Sys_Basic_User where User_Name='张会计'") == "0")
            {
                // The count check keeps the extra user from being inserted twice when the database
                // is reused.
                Exec("insert into Sys_Basic_User(User_Name,User_Password,Role_ID,User_Enable) values('张会计','x',1,1)");
                Exec("insert into Rel_Basic_User_Community(User_ID,Community_ID) select max(User_ID)," + C + " from Sys_Basic_User");
            }
            var page = Ui.OpenPage(app.Main, "FeeChargingUp", "交账单");
            decimal due = 0;
            Dialogs.Run(() => Ui.Find<Button>(page, "btnadd").PerformClick(), f =>
            {
                if (!(f is FeeChargingUpAdd)) return false;
                Own(f);
                var s = Ui.Find<DateTimePicker>(f, "TxtSDate").Value;
                // The end date is a minute ahead, so the receipt just made falls inside the
                // counted period.
                Ui.Find<DateTimePicker>(f, "TxtEDate").Value = DateTime.Now.AddMinutes(1);
                f.BeginInvoke((Action)(() =>
                {
                    // BtnReSelect recounts for the period, and TxtMoney then holds the total due.
                    Ui.Find<Button>(f, "BtnReSelect").PerformClick();
                    due = Convert.ToDecimal(Ui.Find<TextBox>(f, "TxtMoney").Text);
                    Ui.Find<ComboBox>(f, "CmbUser").Text = "张会计";
                    // Handing over 10 less than due leaves 10 unpaid on the record.
                    Ui.Find<TextBox>(f, "TxtMoney").Text = (due - 10).ToString();
                    Ui.Find<Button>(f, "btnsave").PerformClick();
                }));
                return true;
            });
            var up = AppFixture.Query("select top 1 Charging_Up_User,Total_Charging_Up_Amount,Real_Charging_Up_Amount,This_UnPaid_Amount,Charging_Up_ID from E_Fee_Charging_Up order by Charging_Up_ID desc").Rows[0];
            Assert.Equal("张会计", up[0].ToString());
            // Receipts from other tests by the same user in the period can raise the total, so
            // only a lower bound of 40 is checked.
            Assert.True(due >= 40);
            Assert.Equal(due, Convert.ToDecimal(up[1]));
            // This_UnPaid_Amount = due − (due − 10) = 10.
            Assert.Equal(10m, Convert.ToDecimal(up[3]));
            // a count over a period with no receipts and nothing unpaid before is refused
            Exec("update E_Fee_Charging_Up set This_UnPaid_Amount=0 where Charging_Up_ID=" + up[4]);
            bool saveEnabled = true;
            var msgs = Dialogs.Run(() => Ui.Find<Button>(page, "btnadd").PerformClick(), f =>
            {
                if (!(f is FeeChargingUpAdd)) return false;
                Own(f);
                // The new period starts after the last hand-over and ends two minutes ahead, so it
                // holds no new receipts.
                Ui.Find<DateTimePicker>(f, "TxtEDate").Value = DateTime.Now.AddMinutes(2);
                f.BeginInvoke((Action)(() =>
                {
                    // counted twice, as a cashier does after changing the end date
                    Ui.Find<Button>(f, "BtnReSelect").PerformClick();
                    Ui.Find<Button>(f, "BtnReSelect").PerformClick();
                    saveEnabled = Ui.Find<Button>(f, "btnsave").Enabled;
                    f.Close();
                }));
                return true;
            });
            // With no receipts and nothing unpaid, the save button stays disabled.
            Assert.False(saveEnabled);
            // the statement prints (AccountBill)
            Ui.Run(() => Ui.Find<DataGridView>(page, "dtgv").Rows[0].Selected = true);
            bool printed = false;
            Dialogs.Run(() => Ui.Find<Button>(page, "BtnPrint").PerformClick(), f =>
            {
                if (!(f is AccountBill)) return false;
                Own(f);
                printed = true;
                f.BeginInvoke((Action)f.Close);
                return true;
            });
            Assert.True(printed);
        }

        [Fact]
        public void CarryOver_AMonth()
        {
            string room = NewRoom();
            // A separate item priced 60, so the report row and the carry-over detail concern only
            // this test.
            string item = Item("结转测试费", 1, 60);
            Distribute(room, item);
            Receivable(room, item, "结转测试费", "2026-01", "2026-01-01", "2026-01-31", 60);
            Receivable(room, item, "结转测试费", "2026-02", "2026-02-01", "2026-02-28", 60);
            var cm = OpenCashier(room);
            Select(cm, "结转测试费");
            // Both months are selected by name and paid together: 60 + 60 = 120.
            Settle(cm, cash, "0.00", "120.00");
            // 结转参数配置: the item is carried over, opening balance 500
            var set = Ui.OpenPage(app.Main, "JieZhuanSettingManagent", "结转参数配置");
            // the dialog is filled by the handler (left to Dialogs.Run's default it would be closed unsaved)
            Dialogs.Run(() =>
            {
                // The edit dialog is built here with Owner, FormType 修改 and EditID set to the
                // item. ShowDialog blocks until the handler's queued save closes it, then the form
                // is disposed.
                var f = new JieZhuanSettingManagentAddEdit { Owner = set, FormType = "修改", EditID = item };
                f.ShowDialog();
                f.Dispose();
            }, f =>
            {
                if (!(f is JieZhuanSettingManagentAddEdit)) return false;
                // Opening balance 500 for the item.
                Ui.Find<TextBox>(f, "TxtStartMoney").Text = "500";
                f.BeginInvoke((Action)(() => Ui.Find<Button>(f, "btnsave").PerformClick()));
                return true;
            });
            // carry over January: only the January fee, 60.00
            var page = Ui.OpenPage(app.Main, "JieZhuanInComeManagent", "结转收入");
            // The carry-over month is January 2026, so only the January receivable qualifies.
            Ui.Run(() => Ui.Find<DateTimePicker>(page, "TxtMonth").Value = new DateTime(2026, 1, 1));
            // The carry-over's confirmation is answered with OK, and the shown messages are
            // collected.
            var carried = Dialogs.Run(() => Ui.Find<Button>(page, "btnadd").PerformClick(), null, DialogResult.OK);
            Assert.Contains("结转完成！", carried);
            // The newest summary row is the one just made, and its ID scopes the detail count.
            var zong = AppFixture.Query("select top 1 JieZhuan_Zong_ID,JieZhuan_Zong_Money from E_Basic_JieZhuan_Zong order by JieZhuan_Zong_ID desc").Rows[0];
            // Exactly one carried detail for this item under that summary: January, not February.
            Assert.Equal("1", Val("select count(*) from E_Basic_JieZhuan_Detail D,E_Fee_Accounts_Receivable R where D.Accounts_Receivable_ID=R.Accounts_Receivable_ID and R.Charging_Item_ID=" + item + " and D.JieZhuan_Zong_ID=" + zong[0]));
            // 转收入汇总表 for 2026-01: opening 500, received 120, carried 60 → 560 left
            var rep = Ui.OpenPage(app.Main, "JieZhuanReport", "转收入汇总表");
            // The report month is set to the first day of the current month, and Refresh_Method is
            // called to reload the grid.
            Ui.Run(() => { Ui.Find<DateTimePicker>(rep, "TxtMonth").Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1); ((JieZhuanReport)rep).Refresh_Method(); });
            var row = Ui.Get(() => Ui.Find<DataGridView>(rep, "dtgv").Rows.Cast<DataGridViewRow>().First(x => x.Cells["收费项目"].Value.ToString() == "结转测试费"));
            Assert.Equal(500m, Convert.ToDecimal(row.Cells["期初结余"].Value));
            Assert.Equal(120m, Convert.ToDecimal(row.Cells["累计收款"].Value));
            Assert.Equal(60m, Convert.ToDecimal(row.Cells["累计结转"].Value));
            // 500 opening + 120 received − 60 carried = 560.
            Assert.Equal(560m, Convert.ToDecimal(row.Cells["期末结余"].Value));
        }

        /// <summary>A second SQL Server stand-in holding the accounting database (KingdeeAIS from src/Database/Kingdee.sql).</summary>
        private static string StartKingdee()
        {
            // Each call makes its own database server on a free port, in a new temp folder, with
            // KingdeeAIS built from Kingdee.sql.
            int port = AppFixture.FreePort();
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pms-kis-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            var p = AppFixture.StartStub("SqlServer", "--port " + port + " --data \"" + dir + "\" --create KingdeeAIS \""
                + System.IO.Path.Combine(AppFixture.RepoRoot, "src", "Database", "Kingdee.sql") + "\"");
            // No fixture disposes this process, so it is killed when the test process exits.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { p.Kill(); } catch { } };
            // Returned as "host,port", the form Data Source takes and the settings page's TxtIP
            // receives.
            return "127.0.0.1," + port;
        }

        /// <summary>
        /// Runs SQL on the accounting database over a fresh connection; the adapter opens and
        /// closes it. Statements that return no rows, such as delete or insert, run too and give an
        /// empty table.
        /// </summary>
        private static DataTable Kis(string server, string sql)
        {
            using (var conn = new System.Data.SqlClient.SqlConnection("Data Source=" + server + ";Initial Catalog=KingdeeAIS;User ID=sa;Password=sa;Pooling=false"))
            {
                var dt = new DataTable();
                new System.Data.SqlClient.SqlDataAdapter(sql, conn).Fill(dt);
                return dt;
            }
        }

        [Theory]
        [InlineData(0)] // voucher date type "1": today
        [InlineData(2)] // type "3" (the default): the last day of the period holding today, read from t_PeriodDate
        public void Voucher_FromReceipts(int dateType)
        {
            // Every theory case starts its own accounting database, so the voucher count of one
            // case cannot affect the other.
            string kis = StartKingdee();
            string room = NewRoom();
            Receivable(room, periodic, "物业费", "2026-01", "2026-01-01", "2026-01-31", 100);
            Receivable(room, temp, "垃圾清运费", "2026-01", "2026-01-15", "2026-01-15", 50);
            var cm = OpenCashier(room);
            Select(cm, "物业费", "垃圾清运费");
            // 100 in cash and 50 by card, so the voucher has two debit methods.
            Settle(cm, cash, "0.00", "100.00", bank, "50.00");
            string bill = LastBill(room);

            // 金蝶凭证对接: server, operator, item and method accounts (the temporary charge on an account the books lack)
            var set = Ui.OpenPage(app.Main, "KingdeeLinkSetting", "金蝶凭证对接");
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(set, "TxtIP").Text = kis;
                Ui.Find<TextBox>(set, "TxtDB").Text = "KingdeeAIS";
                Ui.Find<TextBox>(set, "TxtSA").Text = "sa";
                Ui.Find<TextBox>(set, "TxtPwd").Text = "sa";
                Ui.Find<TextBox>(set, "TxtVoucherGroup").Text = "2";
                // The index comes from InlineData: 0 or 2.
                Ui.Find<ComboBox>(set, "CmbBillDateType").SelectedIndex = dateType;
                // Finds the grid row whose first column equals key, then sets column/value pairs
                // from colVals, which alternates column name and value.
                void Map(string grid, string key, params string[] colVals)
                {
                    var t = (DataTable)Ui.Find<DataGridView>(set, grid).DataSource;
                    var r = t.Rows.Cast<DataRow>().First(x => x[0].ToString() == key);
                    for (int i = 0; i < colVals.Length; i += 2) r[colVals[i]] = colVals[i + 1];
                }
                // The signed-in user's row is mapped to the operator 16394, later checked as
                // FPreparerID.
                Map("dtgvSys_Kingdee_OpeaterUser", Main.UserID, "FUserID", "16394");
                // 物业费 goes to 6001 with a 6 percent tax split to account 2221.
                Map("dtgvSys_Kingdee_SubjectCharge", periodic, "FAccountID", "6001", "Faccount_ShuiLv", "6", "Faccount_ShuiLvKeMuID", "2221");
                // 9999 is the account the books lack, so the first export is refused.
                Map("dtgvSys_Kingdee_SubjectCharge", temp, "FAccountID", "9999");
                Map("dtgvSys_Kingdee_SubjectReceiveType", cash, "FAccountID", "1001");
                // The card method carries a 0.6 percent fee, booked to 6603.
                Map("dtgvSys_Kingdee_SubjectReceiveType", bank, "FAccountID", "1002", "Kingdee_SubjectReceiveType_Rate", "0.6", "FAccountID_Rate", "6603", "Fname_Rate", "手续费");
            });
            Dialogs.Run(() => Ui.Find<Button>(set, "btnsave").PerformClick());
            // The save wrote the mappings to the program's own database.
            Assert.Equal("6001", Val("select FAccountID from Sys_Kingdee_SubjectCharge where Charging_Item_ID=" + periodic));

            var page = Ui.OpenPage(app.Main, "BillProofManagent", "收据生成凭证");
            // Re-queries the page, selects only this test's receipt and exports it. The
            // confirmation is answered with OK, and every message shown is appended to shown.
            void Export(List<string> shown)
            {
                Dialogs.Run(() => Ui.Find<Button>(page, "btnsele").PerformClick());
                Ui.Run(() =>
                {
                    var g = Ui.Find<DataGridView>(page, "dtgv");
                    g.ClearSelection();
                    g.Rows.Cast<DataGridViewRow>().First(x => x.Cells["Charge_Record_ID"].Value.ToString() == bill).Selected = true;
                });
                shown.AddRange(Dialogs.Run(() => Ui.Find<Button>(page, "BtnExport").PerformClick(), null, DialogResult.OK));
            }
            // Only the default date type reads t_PeriodDate, so the period and tax checks run only
            // in that case.
            if (dateType == 2)
            {
                // no period holding today, then a tax rate with no tax account: each is refused and nothing is written
                string today = DateTime.Today.ToString("yyyy-MM-dd");
                // The period holding today is read, then deleted, so the voucher date falls
                // outside every period.
                var period = Kis(kis, "select FYear,FPeriod,FStartDate,FEndDate from t_PeriodDate where FStartDate<='" + today + "' and FEndDate>='" + today + "'").Rows[0];
                Kis(kis, "delete from t_PeriodDate where FYear=" + period[0] + " and FPeriod=" + period[1]);
                var noPeriod = new List<string>();
                Export(noPeriod);
                Assert.Contains(noPeriod, s => s.StartsWith("出错了：凭证日期不在会计期间内"));
                // The same period is inserted again with its original dates, so the later exports
                // find it.
                Kis(kis, "insert into t_PeriodDate(FYear,FPeriod,FStartDate,FEndDate) values(" + period[0] + "," + period[1] + ",'" + ((DateTime)period[2]).ToString("yyyy-MM-dd") + "','" + ((DateTime)period[3]).ToString("yyyy-MM-dd") + "')");
                // With a tax rate but no tax account, the export must stop without writing a
                // voucher.
                Exec("update Sys_Kingdee_SubjectCharge set Faccount_ShuiLvKeMuID=null where Charging_Item_ID=" + periodic);
                var noTaxAccount = new List<string>();
                Export(noTaxAccount);
                Assert.Contains(noTaxAccount, s => s.StartsWith("出错了："));
                Assert.DoesNotContain("生成完成！", noTaxAccount);
                // The tax account is put back before the real export.
                Exec("update Sys_Kingdee_SubjectCharge set Faccount_ShuiLvKeMuID=2221 where Charging_Item_ID=" + periodic);
            }
            var first = new List<string>();
            Export(first);
            // 9999 is missing from the books, so the export stops with 科目不存在.
            Assert.Contains(first, s => s.StartsWith("出错了：科目不存在"));
            Assert.DoesNotContain("生成完成！", first);
            // The refused exports wrote no voucher.
            Assert.Equal("0", Kis(kis, "select count(*) from t_Voucher").Rows[0][0].ToString());

            // 6051 exists in the books, so the next export succeeds.
            Exec("update Sys_Kingdee_SubjectCharge set FAccountID=6051 where Charging_Item_ID=" + temp);
            var second = new List<string>();
            Export(second);
            Assert.Contains("生成完成！", second);
            // Proof status 2 marks the receipt as turned into a voucher.
            Assert.Equal("2", Val("select Charge_Record_ProofStatus from E_Fee_Charge_Record where Charge_Record_ID=" + bill));
            // credits: 物业费 100 less 6% tax 100/1.06×0.06 = 5.66 → 94.34 and 5.66; 垃圾清运费 50
            // debits: 现金 100; 银行卡 50 less 0.6% fee 0.30 → 49.70 and 0.30
            var v = Kis(kis, "select FVoucherID,FGroupID,FDebitTotal,FCreditTotal,FEntryCount,FPreparerID from t_Voucher").Rows[0];
            // The group comes from TxtVoucherGroup.
            Assert.Equal("2", v[1].ToString());
            // Both sides total 150: 94.34 + 5.66 + 50 on credit and 100 + 49.70 + 0.30 on debit.
            Assert.Equal(150m, Convert.ToDecimal(v[2]));
            Assert.Equal(150m, Convert.ToDecimal(v[3]));
            Assert.Equal("16394", v[5].ToString());
            // Entries are read in FEntryID order. FDC "1" is shown as a debit and any other value
            // as a credit.
            var lines = Kis(kis, "select A.FNumber,E.FDC,E.FAmount from t_VoucherEntry E,t_Account A where E.FAccountID=A.FAccountID order by E.FEntryID").Rows.Cast<DataRow>()
                .Select(x => x[0] + (x[1].ToString() == "1" ? " Dr " : " Cr ") + Convert.ToDecimal(x[2]).ToString("0.00")).ToArray();
            Assert.Equal(new[] { "6001 Cr 94.34", "2221 Cr 5.66", "6051 Cr 50.00", "1001 Dr 100.00", "1002 Dr 49.70", "6603 Dr 0.30" }, lines);
            ReportPageTests.Close(page);   // the page reads the date type when it opens
        }

        [Fact]
        public void PayCodeAndInvoicePages()
        {
            var pay = Ui.OpenPage(app.Main, "PayCode", "扫码收款设置");
            // Ticks 扫码收款 for the card method in the page's bound table before saving.
            Ui.Run(() => ((DataTable)Ui.Find<DataGridView>(pay, "dtgv").DataSource).Rows.Cast<DataRow>().First(x => x[0].ToString() == bank)["扫码收款"] = true);
            Dialogs.Run(() => Ui.Find<Button>(pay, "btnsave").PerformClick());
            Assert.Equal("1", Val("select ReceiveMoney_WechatTag from E_Basic_ReceiveMoney where ReceiveMoney_ID=" + bank));
            // The flag is cleared again, so scan stays the only method flagged for later tests.
            Exec("update E_Basic_ReceiveMoney set ReceiveMoney_WechatTag=0 where ReceiveMoney_ID=" + bank);

            string room = NewRoom();
            Receivable(room, temp, "垃圾清运费", "2026-01", "2026-01-15", "2026-01-15", 20);
            var cm = OpenCashier(room);
            Select(cm, "垃圾清运费");
            Settle(cm, cash, "0.00", "20.00");
            string bill = LastBill(room);
            // The invoice page must list the receipt just made, so Refresh_Method reloads it
            // first.
            var inv = Ui.OpenPage(app.Main, "InvoiceManage", "发票管理");
            Ui.Run(() =>
            {
                ((InvoiceManage)inv).Refresh_Method();
                var g = Ui.Find<DataGridView>(inv, "dtgv");
                g.ClearSelection();
                // The first cell holds the receipt ID, which picks this test's row.
                g.Rows.Cast<DataGridViewRow>().First(x => x.Cells[0].Value.ToString() == bill).Selected = true;
                Ui.Find<TextBox>(inv, "TxtInvoiceNo").Text = "No.0001";
                Ui.Find<TextBox>(inv, "TxtInvoiceTitle").Text = "业主";
            });
            Dialogs.Run(() => Ui.Find<Button>(inv, "btnadd").PerformClick());
            Assert.Equal("No.0001", Val("select Invoice_No from E_Fee_Invoice where Charge_Record_ID=" + bill));
            // The invoice money equals the receipt's 20.00.
            Assert.Equal(20m, Dec("select Invoice_Money from E_Fee_Invoice where Charge_Record_ID=" + bill));
        }
    }
}
