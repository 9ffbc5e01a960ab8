/*
 * Opens each fee report page from Main, fills its date pickers and filter fields, runs
 * Refresh_Method and reads what its display viewer shows through ReportTests.Shown. Data gives
 * every test a room of its own, holding a receipt, an unpaid metered fee and a balance; each
 * page's total for that room is then found among rows whose naming column starts with the tag, so
 * rows left by other tests do not count. The theory checks each page's total and that a filter on
 * some other floor removes the room. Further tests narrow by payment method and charge item, run
 * ReportSeleNew's floor pick, and check the refusals. Close drops the page's tab so that the next
 * Run opens the page afresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AxgrproLib;
using PropertyMS.Setting;
using Xunit;
using static PropertyMS.Tests.ReportTests;

namespace PropertyMS.Tests
{
    /// <summary>
    /// The report pages of Main's 统计分析 panel (ReportShell and its pages) on a receipt of May 2031 entered through SQL
    /// (ReportTests.Receipt): each page opened from Main, run for May 2031, filtered as ReportSeleNew does it (the fields, then Refresh_Method).
    /// </summary>
    [Collection("App")]
    public class ReportPageTests
    {
        /// <summary>
        /// Fixture shared by the "App" collection; its Main form opens every page.
        /// </summary>
        private readonly AppFixture app;
        public ReportPageTests(AppFixture app) { this.app = app; }

        /// <summary>Opens the page, runs it for May 2031 (after set, which may write the filters) and returns what its viewer shows.</summary>
        internal (Form page, List<string> header, List<Dictionary<string, string>> rows) Run(string page, string title, Action<ReportShell> set = null)
        {
            // Both day and month pickers are set, since some pages filter by days and others by
            // months.
            var f = Ui.OpenPage(app.Main, page, title);
            Ui.Run(() =>
            {
                Ui.Find<DateTimePicker>(f, "TxtSDate").Value = new DateTime(2031, 5, 1);
                Ui.Find<DateTimePicker>(f, "TxtEDate").Value = new DateTime(2031, 5, 31);
                Ui.Find<DateTimePicker>(f, "TxtSMonth").Value = new DateTime(2031, 5, 1);
                Ui.Find<DateTimePicker>(f, "TxtEMonth").Value = new DateTime(2031, 5, 1);
                // set runs after the dates and before Refresh_Method, so filter fields it writes
                // apply to this very run.
                set?.Invoke((ReportShell)f);
                ((ReportShell)f).Refresh_Method();
            });
            // The first display viewer inside the selected tab is the one that holds the report
            // just run.
            var view = Ui.Get(() => Ui.All(Ui.Find<TabControl>(f, "tabControl1").SelectedTab).OfType<AxGRDisplayViewer>().First());
            var (header, rows) = Shown(view);
            return (f, header, rows);
        }

        /// <summary>Closes a page and drops its tab from Main, so the next test opens it afresh.</summary>
        internal static void Close(Form f)
        {
            Ui.Run(() =>
            {
                // Main drops its selected tab when a page leaves it, so the page's tab is selected first
                var tab = (TabPage)f.Parent;
                var tabs = (TabControl)tab.Parent;
                tabs.SelectedTab = tab;
                f.Close();
                // The tab is removed here only when closing the page has not already dropped it.
                if (tab.Parent != null) tabs.TabPages.Remove(tab);
            });
        }

        /// <summary>A receipt of 145 (ReportTests.Receipt, category "tag分类"), an unpaid electricity fee of May 2031 (meter 100 → 180, 80 at 1.00)
        /// and a balance of 60, all on a room of its own; returns the room's floor.</summary>
        internal static int Data(string tag)
        {
            // Room and Receipt come from ReportTests; the receipt supplies the 145 that most pages
            // total.
            int room = Room(tag);
            Receipt(tag, room);
            int divide = AppFixture.Insert("insert into E_Basic_Charging_Divide(Charging_Divide_Name) values('" + tag + "能耗')");
            // A metered charge item, named with the tag, under a divide of its own.
            int power = AppFixture.Insert("insert into E_Basic_Charging_Item(Community_ID,Charging_Type_ID,Charging_Item_Name,Charging_Divide_ID) values(" + CID + ",2,'" + tag + "电费'," + divide + ")");
            // Start reading 100 and reading 180 give 80 units at price 1, so 80 receivable; status
            // 0 leaves it unpaid, which is the 80 the arrears and meter pages show.
            AppFixture.Insert("insert into E_Fee_Accounts_Receivable(Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_EDate,Start_Reading,This_Reading,Meter_Amount,"
                + "Charging_Item_Price,Fee_Receivable,Fee_Amount,Receive_Fee_Status,Receive_Fee_Void,Receive_Fee_DepositType,Community_ID) values("
                + power + ",'" + tag + "电费'," + room + ",'2031-05','2031-05-01','2031-05-31',100,180,80,1,80,80,0,0,1," + CID + ")");
            // The balance of 60 and its detail row are what the two balance pages total.
            AppFixture.Insert("insert into E_Fee_Balance(Community_ID,Room_ID,Balance_Amount,Balance_User,Balance_Date) values(" + CID + "," + room + ",60,'admin','2031-05-10')");
            AppFixture.Insert("insert into E_Fee_Balance_Detail(Community_ID,Room_ID,Charge_Record_ID,Business_Type,Balance_Detail_Amount,Balance_Detail_User,Balance_Detail_Date) values("
                + CID + "," + room + ",0,'多收的金额转入余额',60,'admin','2031-05-10 09:30:00')");
            // Only the deposit page's room also gets a paid 500 deposit with its own charge
            // record, the total that page expects.
            if (tag == "DepositReport")
            {
                int item = AppFixture.Insert("insert into E_Basic_Charging_Item(Community_ID,Charging_Type_ID,Charging_Item_Name,Charging_Divide_ID) values(" + CID + ",5,'" + tag + "装修押金',0)");
                int record = AppFixture.Insert("insert into E_Fee_Charge_Record(Room_ID,Charge_Record_No,Amount_Money,ReceiveMoney1_ID,Charge_Record1_Money,Charge_Record_Status,Charge_Record_User,Charge_Record_Date,Community_ID) values("
                    + room + ",'" + tag + "0002',500,1,500,0,'admin','2031-05-12 10:00:00'," + CID + ")");
                AppFixture.Insert("insert into E_Fee_Accounts_Receivable(Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Fee_Receivable,Fee_Amount,Receive_Fee_Status,Receive_Fee_Void,Receive_Fee_DepositType,Charge_Record_ID,Community_ID) values("
                    + item + ",'" + tag + "装修押金'," + room + ",'2031-05',500,500,1,0,1," + record + "," + CID + ")");
            }
            // The room's floor is returned for the tests that filter by floor.
            return Convert.ToInt32(AppFixture.Scalar("select Floor_ID from E_Basic_Info_Room where Room_ID=" + room));
        }

        private static decimal Sum(List<Dictionary<string, string>> rows, string key, string tag, string value)
        {
            // Only rows whose naming column starts with the tag count; the value column is parsed
            // as a decimal, so an empty cell would throw.
            return rows.Where(r => r[key].StartsWith(tag)).Sum(r => Convert.ToDecimal(r[value]));
        }

        /// <summary>The report pages on the room of Data: page, title, the column naming the room, the amount column, the room's total.</summary>
        public static readonly TheoryData<string, string, string, string, decimal> ReportPages = new TheoryData<string, string, string, string, decimal>
        {
            { "BusinessReport", "营业报表", "费用归属", "收款金额", 145m },
            { "MonthReport", "月度收费汇总", "费用名称", "结算金额", 145m },
            { "AllReport", "小区收费汇总", "费用名称", "结算金额", 145m },
            { "ChargeItemReport", "结算明细表", "房间", "金额", 145m },
            { "ArrearsItemReport", "欠费明细表", "Room_Code", "Fee_Amount", 80m },
            { "ChargeAnalysisReport", "收费率分析表", "费用项目", "应收汇总", 230m },
            { "ReceivableAnalysisReport", "应收分析表", "Room_Code", "应收金额", 230m },
            { "ReceiptReport", "收据汇总表", "房间", "金额", 145m },
            { "DiscountReport", "优惠汇总表", "房间", "结算金额", 95m },
            { "RoomChargeReport", "收费汇总表", "房间", "金额", 145m },
            { "RoomMeteReport", "仪表用量汇总", "房间", "用量", 80m },
            { "BalanceReport", "余额汇总表", "房间", "余额", 60m },
            { "ArrearsNoticeReport", "欠费通知单", "Room_Code", "Fee_Amount", 80m },
            { "ArrearsReport", "欠费汇总表", "房间", "欠费金额", 80m },
            { "ArrearsDetailedReport", "欠费明细查询", "房间", "欠费金额", 80m },
            { "MonthArrearsReport", "分户月度欠费", "房间", "欠费金额", 80m },
            { "BillItemReport", "结算明细查询", "房间", "结算金额", 145m },
            { "ChargeRateReport", "优惠明细表", "房间", "优惠金额", 10m },
            { "RoomMonthFeeReport", "分户月度收费表", "房间", "结算金额", 145m },
            { "DepositReport", "押金分析表", "房间", "押金金额", 500m },
            { "BalanceItemReport", "余额流水查询", "房间", "金额", 60m },
            { "RoomChargeDateReport", "业主缴费分析", "房间", "缴费金额", 145m },
        };

        [Theory]
        [MemberData(nameof(ReportPages))]
        public void ReportPage_ShowsTheRoomsTotal_AndAFloorFilterNarrowsIt(string page, string title, string key, string value, decimal total)
        {
            // The page name is the tag, so every theory row seeds its own room, and the deposit
            // branch of Data fires only for DepositReport.
            string tag = page;
            Data(tag);
            var (f, header, rows) = Run(page, title);
            Assert.Equal(total, Sum(rows, key, tag, value));
            // as ReportSeleNew writes a floor back: another floor leaves none of this room's rows
            var (_, _, other) = Run(page, title, p => p.FloorID = "('0')");
            Assert.Equal(0, other.Count(r => r[key].StartsWith(tag)));
            Close(f);
        }

        [Fact]
        public void BillItemReport_NarrowsToAPaymentMethodAndAChargeItem()
        {
            string tag = "BillItemPay";
            Data(tag);
            // The lowest payment method ID is taken as the one the receipt was paid with.
            string cash = AppFixture.Scalar("select top 1 ReceiveMoney_ID from E_Basic_ReceiveMoney order by ReceiveMoney_ID").ToString();
            // The water item is created by Receipt under the tag's name.
            string water = AppFixture.Scalar("select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_Name='" + tag + "水费'").ToString();
            var (f, _, rows) = Run("BillItemReport", "结算明细查询", p => p.ReceiveTypeID = "('" + cash + "')");
            Assert.Equal(145, Sum(rows, "房间", tag, "结算金额"));
            (_, _, rows) = Run("BillItemReport", "结算明细查询", p => { p.ReceiveTypeID = "('" + cash + "')"; p.ChargeID = "('" + water + "')"; });
            // The water item alone brings the room's 145 down to 95.
            Assert.Equal(95, Sum(rows, "房间", tag, "结算金额"));
            (_, _, rows) = Run("BillItemReport", "结算明细查询", p => { p.ReceiveTypeID = "('999')"; p.ChargeID = ""; });
            Assert.Equal(0, rows.Count(r => r["房间"].Contains(tag)));
            Close(f);
        }

        [Fact]
        public void ReceiptReport_NarrowsToAChargeItem()
        {
            string tag = "ReceiptItem";
            Data(tag);
            string water = AppFixture.Scalar("select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_Name='" + tag + "水费'").ToString();
            var (f, _, rows) = Run("ReceiptReport", "收据汇总表", p => p.ChargeID = "('" + water + "')");
            // As on the bill page, the water item alone gives 95 of the 145.
            Assert.Equal(95, Sum(rows, "房间", tag, "金额"));
            Close(f);
        }

        [Fact]
        public void ReportPages_FilterThroughReportSeleNew()
        {
            string tag = "SeleFloor";
            int floor = Data(tag);
            // RoomChargeDateReport hides its 更多条件 button (BtnMoreSele), so it is left out
            foreach (var (page, title) in ReportPages.Select(p => ((string)p[0], (string)p[1])).Where(p => p.Item1 != "RoomChargeDateReport"))
            {
                var (f, _, _) = Run(page, title);
                // Opens ReportSeleNew, ticks the checkbox named by the floor's ID inside
                // PanelFloor and saves; only that form is handled.
                var texts = Dialogs.Run(() => Ui.Call(f, "BtnMoreSele_Click", null, EventArgs.Empty), d =>
                {
                    if (d.GetType().Name != "ReportSeleNew") return false;
                    Ui.Find<CheckBox>(Ui.Find<Panel>(d, "PanelFloor"), floor.ToString()).Checked = true;
                    Ui.Call(d, "btnsave_Click", null, EventArgs.Empty);
                    return true;
                });
                // The save runs with no message box.
                Assert.Empty(texts);
                // The selection is written back as a one-item list of the floor's ID.
                Assert.Equal("('" + floor + "')", ((ReportShell)f).FloorID);
                var view = Ui.Get(() => Ui.All(Ui.Find<TabControl>(f, "tabControl1").SelectedTab).OfType<AxGRDisplayViewer>().First());
                var (_, rows) = Shown(view);
                // Only this page's total is checked after the filtered run; the others must just
                // run and close.
                if (page == "RoomChargeReport") Assert.Equal(145, Sum(rows, "房间", tag, "金额"));
                Close(f);
            }
        }

        [Fact]
        public void OtherReport_ListsTheOtherIncomeAndExpenseBills()
        {
            // One bill of type 1 falls inside the queried month; a second, of type 2, falls a
            // month later and must be left out.
            AppFixture.Insert("insert into U_Basic_Other_Record(Community_ID,Other_Bill_Type_ID,Other_Bill_Status_ID,ReceiveMoney_ID,Usual_Other_BillDate,Usual_Other_Name,Usual_Other_Amount,Usual_Other_User,Usual_Other_Date) values("
                + CID + ",1,1,1,'2031-05-20','OTH场地租金',300,'admin','2031-05-20')");
            AppFixture.Insert("insert into U_Basic_Other_Record(Community_ID,Other_Bill_Type_ID,Other_Bill_Status_ID,ReceiveMoney_ID,Usual_Other_BillDate,Usual_Other_Name,Usual_Other_Amount,Usual_Other_User,Usual_Other_Date) values("
                + CID + ",2,1,1,'2031-06-02','OTH六月',70,'admin','2031-06-02')");
            var (f, _, rows) = Run("OtherReport", "其他收支汇总");
            // Single proves the out-of-month bill is not listed.
            var row = Assert.Single(rows, r => r["名称"].StartsWith("OTH"));
            // Type 1 is listed as 收入 and status 1 as 正常, with date and amount as stored.
            Assert.Equal(new[] { "2031-05-20", "收入", "300", "正常" }, new[] { row["单据日期"], row["收支类型"], row["金额"], row["状态"] });
            Close(f);
        }

        [Fact]
        public void ReportPage_AsksForACommunityAndAnOrderedDateRange()
        {
            var f = Ui.OpenPage(app.Main, "RoomChargeReport", "收费汇总表");
            var texts = Dialogs.Run(() =>
            {
                // A start date after the end date gives the first message.
                Ui.Find<DateTimePicker>(f, "TxtSDate").Value = new DateTime(2031, 6, 1);
                Ui.Find<DateTimePicker>(f, "TxtEDate").Value = new DateTime(2031, 5, 1);
                ((ReportShell)f).Refresh_Method();
                // Picking item 0 of the community list then gives the second message.
                Ui.Find<ComboBox>(f, "CmbCommunity").SelectedIndex = 0;
                ((ReportShell)f).Refresh_Method();
            });
            Assert.Equal(new[] { "开始日期不能大于截止日期！", "请选择一个小区，再生成报表" }, texts);
            Close(f);
        }
    }
}
