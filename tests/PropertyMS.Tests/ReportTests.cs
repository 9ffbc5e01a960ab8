/*
 * Seeds rooms, receipts, bills, repair tickets and hand-overs straight into the database through
 * AppFixture, then opens each print dialog and reads back what its Grid++Report viewer shows.
 * Shown turns the viewer's labels and grid into plain strings. Room and Receipt build the shared
 * fixtures whose names all carry a caller-given tag, which is how assertions find their own rows.
 * Every test shows its form on the UI thread and disposes it in a finally block, or closes it
 * inside a Dialogs.Run callback, so no window outlives the test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AxgrproLib;
using PropertyMS.DAL;
using PropertyMS.Setting;
using Xunit;

namespace PropertyMS.Tests
{
    /// <summary>
    /// The print dialogs on data entered through SQL, opened as their callers open them: the parameters and rows
    /// their Grid++Report viewer shows are checked against figures worked out by hand. Shared helpers for ReportViewerTests.
    /// </summary>
    [Collection("App")]
    public class ReportTests
    {
        /// <summary>
        /// The shared fixture of the "App" collection; xUnit runs that collection's tests one after
        /// another, so they share one Main and one database.
        /// </summary>
        private readonly AppFixture app;
        public ReportTests(AppFixture app) { this.app = app; }

        /// <summary>
        /// Read on every use, so seeded rows go to whichever community Main holds at that moment.
        /// </summary>
        internal static string CID => Main.CommunityID.ToString();

        /// <summary>What a report view shows: its header lines ("name: value") and its rows as column → text.</summary>
        internal static (List<string> header, List<Dictionary<string, string>> rows) Shown(Control view)
        {
            return Ui.Get(() =>
            {
                // First throws if the viewer holds no grid.
                var grid = Ui.All(view).OfType<DataGridView>().First();
                var header = Ui.All(view).OfType<Label>().Select(l => l.Text).ToList();
                // One dictionary per row, keyed by column header text; two columns with the same
                // header would make ToDictionary throw, and a null cell becomes "" through
                // Convert.ToString.
                var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => grid.Columns.Cast<DataGridViewColumn>()
                    .ToDictionary(c => c.HeaderText, c => Convert.ToString(r.Cells[c.Index].Value))).ToList();
                return (header, rows);
            });
        }

        /// <summary>A room of its own (floor, unit, room) in the current community; returns Room_ID.</summary>
        internal static int Room(string tag)
        {
            // The tag ends up in the floor name, the room code (tag + "-101") and the owner (tag +
            // "业主"), which the report tests later look for in headers and rows.
            int floor = AppFixture.Insert("insert into E_Basic_Info_Floor(Floor_Name,Floor_Ord,Community_ID) values('" + tag + "座',1," + CID + ")");
            int unit = AppFixture.Insert("insert into E_Basic_Info_Unit(Floor_ID,Unit_Name,Unit_Ord) values(" + floor + ",'" + tag + "单元',1)");
            return AppFixture.Insert("insert into E_Basic_Info_Room(Floor_ID,Unit_ID,Room_Code,Room_Floor,Building_Area,Room_Owner,Tel,Community_ID) values("
                + floor + "," + unit + ",'" + tag + "-101','1',88.5,'" + tag + "业主','13800000000'," + CID + ")");
        }

        /// <summary>A receipt (charge record) of 145.00 cash on 2031-05-10 holding a water fee (100, late fee 5, discount 10 → 95)
        /// and a cleaning fee (50) of May 2031, both in the fee category "tag分类".</summary>
        internal static int Receipt(string tag, int room)
        {
            int divide = AppFixture.Insert("insert into E_Basic_Charging_Divide(Charging_Divide_Name) values('" + tag + "分类')");
            int water = AppFixture.Insert("insert into E_Basic_Charging_Item(Community_ID,Charging_Type_ID,Charging_Item_Name,Charging_Divide_ID) values(" + CID + ",1,'" + tag + "水费'," + divide + ")");
            int clean = AppFixture.Insert("insert into E_Basic_Charging_Item(Community_ID,Charging_Type_ID,Charging_Item_Name,Charging_Divide_ID) values(" + CID + ",1,'" + tag + "保洁费'," + divide + ")");
            // Uses the lowest ReceiveMoney_ID as the payment method for the first payment slot, so
            // tests never assert that method's name.
            int cash = Convert.ToInt32(AppFixture.Scalar("select top 1 ReceiveMoney_ID from E_Basic_ReceiveMoney order by ReceiveMoney_ID"));
            // Inserted with Print_Record 0, which the Bill test expects to become 1 after a
            // preview.
            int record = AppFixture.Insert("insert into E_Fee_Charge_Record(Room_ID,Charge_Record_No,Charging_Item_Name,Amount_Money,ReceiveMoney1_ID,Charge_Record1_Money,ReceiveMoney2_ID,Charge_Record2_Money,"
                + "Charge_Record_Balance,Charge_Record_OutMoney,Charge_Record_Status,Print_Record,Charge_Record_Mark,Charge_Record_User,Charge_Record_Date,Community_ID) values("
                + room + ",'" + tag + "0001','水费',145," + cash + ",145,0,0,0,0,0,0,'" + tag + "备注','admin','2031-05-10 09:30:00'," + CID + ")");
            string cols = "insert into E_Fee_Accounts_Receivable(Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_EDate,Charging_Item_Price,"
                + "Fee_Receivable,Fee_LateAmount,Fee_Rate,Fee_Discount,Fee_Amount,Receive_Fee_Status,Receive_Fee_Void,Receive_Fee_DepositType,Charge_Record_ID,Community_ID) values(";
            // In order: price 2.5, receivable 100, late fee 5, rate 100, discount 10, amount 95,
            // status 1, not void, deposit type 1, then the link to the charge record.
            AppFixture.Insert(cols + water + ",'" + tag + "水费'," + room + ",'2031-05','2031-05-01','2031-05-31',2.5,100,5,100,10,95,1,0,1," + record + "," + CID + ")");
            // Cleaning fee: receivable 50, no late fee or discount, amount 50; with the water
            // fee's 95 this gives the record's 145.
            AppFixture.Insert(cols + clean + ",'" + tag + "保洁费'," + room + ",'2031-05','2031-05-01','2031-05-31',50,50,0,100,0,50,1,0,1," + record + "," + CID + ")");
            return record;
        }

        [Fact]
        public void Bill_ShowsTheReceiptAndPreviewCountsAPrint()
        {
            int record = Receipt("RPT收据", Room("RPT收据"));
            // EditID is set in the initializer, before Show, on the UI thread.
            var bill = Ui.Get(() => { var b = new Bill { EditID = record.ToString() }; b.Show(); return b; });
            try
            {
                var (header, rows) = Shown(Ui.Get(() => Ui.Find<AxGRDisplayViewer>(bill, "axGRDisplayViewer1")));
                Assert.Contains("房间编号: RPT收据-101", header);
                Assert.Contains("业主姓名: RPT收据业主", header);
                Assert.Equal(2, rows.Count);
                var water = rows.Single(r => r["收费项目"] == "RPT收据水费");
                // Each shown value traces to an inserted column: Fee_Receivable 100,
                // Fee_LateAmount 5, Fee_Discount 10, Fee_Amount 95, Charge_Record_No tag+"0001",
                // Charge_Record1_Money 145.
                Assert.Equal(new[] { "100", "5", "10", "95", "RPT收据0001", "145" }, new[] { water["应收金额"], water["滞纳金"], water["优惠"], water["结算金额"], water["单据编号"], water["收款金额1"] });
                // Built from Account_SDate 2031-05-01 and Account_EDate 2031-05-31.
                Assert.Equal("2031/05/01-2031/05/31", water["费用周期"]);
                Assert.Equal("50", rows.Single(r => r["收费项目"] == "RPT收据保洁费")["结算金额"]);

                string previewTitle = null; int previewRows = -1;
                // The callback records the preview window's title and row count, then closes it so
                // Dialogs.Run can return.
                Dialogs.Run(() => Ui.Find<Button>(bill, "BtnDisplay").PerformClick(), f =>
                {
                    previewTitle = f.Text;
                    previewRows = Ui.All(f).OfType<DataGridView>().First().Rows.Count;
                    f.Close();
                    return true;
                });
                Assert.Equal("收据 - 打印预览", previewTitle);
                Assert.Equal(2, previewRows);
                // The preview alone moves the stored print count from 0 to 1.
                Assert.Equal(1, Convert.ToInt32(AppFixture.Scalar("select Print_Record from E_Fee_Charge_Record where Charge_Record_ID=" + record)));
            }
            finally { Ui.Run(() => bill.Dispose()); }
        }

        [Fact]
        public void BusinessReportNew_PaymentMethodsFollowAPartRoomCodeAsTheTotalsDo()
        {
            Receipt("RPT营业新", Room("RPT营业新"));
            // RMCode "RPT营业新-1" is only a prefix of the room code "RPT营业新-101"; the receipt must
            // still be counted.
            var rep = Ui.Get(() => { var r = new BusinessReportNewItem { SDate = "2031-05-01", EDate = "2031-05-31", RMCode = "RPT营业新-1" }; r.Show(); return r; });
            try
            {
                var (header, _) = Shown(Ui.Get(() => Ui.Find<AxGRDisplayViewer>(rep, "axGRDisplayViewer1")));
                // The total of 145 comes from the single seeded receipt.
                Assert.Contains("收款金额: 145", header);
                // The payment-method line must carry the same 145 as the total; the method's name
                // before the colon is left open.
                Assert.Contains(header, h => h.StartsWith("收款方式: ") && h.Contains(":145"));
            }
            finally { Ui.Run(() => rep.Dispose()); }
        }

        [Fact]
        public void Bill_OpenedFromBillReportShowsTheChosenReceipt()
        {
            int record = Receipt("RPT收据查询", Room("RPT收据查询"));
            // Opens the page through Main's menu path, as a user would.
            var page = Ui.OpenPage(app.Main, "BillReport", "收据查询");
            Ui.Run(() =>
            {
                // A May 2031 range that covers the receipt's date of 2031-05-10.
                Ui.Find<DateTimePicker>(page, "TxtSDate").Value = new DateTime(2031, 5, 1);
                Ui.Find<DateTimePicker>(page, "TxtEDate").Value = new DateTime(2031, 5, 31);
            });
            // Runs the query; any message boxes it raises are taken and ignored.
            Dialogs.Run(() => Ui.Find<Button>(page, "btnsele").PerformClick());
            Ui.Run(() =>
            {
                var grid = Ui.Find<DataGridView>(page, "dtgv");
                grid.ClearSelection();
                // Single also checks that the query returned exactly one row with this receipt
                // number.
                grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["单据编号"].Value) == "RPT收据查询0001").Selected = true;
            });
            List<string> header = null; List<Dictionary<string, string>> rows = null; string editID = null;
            Dialogs.Run(() => Ui.Find<Button>(page, "BtnEdit").PerformClick(), f =>
            {
                // Returning false leaves any form that is not a Bill untouched by this callback.
                if (!(f is Bill)) return false;
                editID = ((Bill)f).EditID;
                (header, rows) = Shown(Ui.Find<AxGRDisplayViewer>(f, "axGRDisplayViewer1"));
                f.Close();
                return true;
            });
            // The Bill must be opened on the selected receipt's Charge_Record_ID.
            Assert.Equal(record.ToString(), editID);
            Assert.Contains("房间编号: RPT收据查询-101", header);
            // Sorted so the check does not depend on the order of the viewer's rows.
            Assert.Equal(new[] { "RPT收据查询保洁费:50", "RPT收据查询水费:95" }, rows.Select(r => r["收费项目"] + ":" + r["结算金额"]).OrderBy(x => x).ToArray());
        }

        [Fact]
        public void BillView_ShowsTheUnpaidItemsWithAPayCode()
        {
            int room = Room("RPT账单");
            // Only the columns the bill needs; Charging_Item_ID is 0 because no charging item
            // exists.
            string cols = "insert into E_Fee_Accounts_Receivable(Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_EDate,Fee_Receivable,Fee_Amount,Community_ID) values(0,'";
            int a = AppFixture.Insert(cols + "RPT账单物业费'," + room + ",'2031-10','2031-10-01','2031-10-31',120,120," + CID + ")");
            int b = AppFixture.Insert(cols + "RPT账单垃圾费'," + room + ",'2031-10','2031-10-01','2031-10-31',15,15," + CID + ")");
            // ItemID is a parenthesized id list, the same "(a,b)" form used in the IN clause
            // below.
            var dlg = Ui.Get(() => { var d = new BillView { RoomID = room.ToString(), ItemID = "(" + a + "," + b + ")" }; d.Show(); return d; });
            try
            {
                var (header, rows) = Shown(Ui.Get(() => Ui.Find<AxGRDisplayViewer>(dlg, "axGRDisplayViewer1")));
                Assert.Contains("预览账单", header);
                Assert.Contains("房间编号: RPT账单-101", header);
                Assert.Equal(new[] { "RPT账单垃圾费:15", "RPT账单物业费:120" }, rows.Select(r => r["收费项目"] + ":" + r["结算金额"]).OrderBy(x => x).ToArray());
                // A drawn pay code gives the picture box an image with a positive width.
                Assert.True(Ui.Get(() => Ui.Find<PictureBox>(dlg, "PicCode").Image.Width) > 0);
                // Showing the bill is expected to stamp one shared, non-empty Wechat_OrderID on
                // both items, so the distinct query returns a single row.
                var tags = AppFixture.Query("select distinct Wechat_OrderID from E_Fee_Accounts_Receivable where Accounts_Receivable_ID in (" + a + "," + b + ")");
                Assert.NotEqual("", Convert.ToString(Assert.Single(tags.Rows.Cast<DataRow>())[0]));
            }
            finally { Ui.Run(() => dlg.Dispose()); }
        }

        [Fact]
        public void RepairBill_ShowsTheRepairTicket()
        {
            int room = Room("RPT报修");
            int repairer = AppFixture.Insert("insert into Sys_Basic_Repairer(Repairer_Name,Repairer_Tel,Community_ID) values('王师傅','13900000001'," + CID + ")");
            // The repair code, reason and room reappear in both the header and the single row
            // below.
            int repair = AppFixture.Insert("insert into U_Basic_Repair_Record(Usual_Repair_Code,Link_Tel,Appointment_Date,Usual_Repair_Reason,Usual_Repair_Update,Community_ID,Room_ID,Repairer_ID) values("
                + "'RPTBX001','13700000002','2031-07-02','水管漏水','2031-07-01'," + CID + "," + room + "," + repairer + ")");
            // The result content is what the ticket shows as "维修说明".
            AppFixture.Insert("insert into U_Basic_Repair_Result(Usual_Repair_ID,Repair_Result_Content) values(" + repair + ",'已更换水管')");
            var dlg = Ui.Get(() => { var d = new RepairBill { EditID = repair.ToString() }; d.Show(); return d; });
            try
            {
                var (header, rows) = Shown(Ui.Get(() => Ui.Find<AxGRDisplayViewer>(dlg, "axGRDisplayViewer1")));
                Assert.Contains("报修单号: RPTBX001", header);
                Assert.Contains("房间: RPT报修-101", header);
                Assert.Contains("维修人员: 王师傅", header);
                Assert.Contains("维修说明: 已更换水管", header);
                var row = Assert.Single(rows);
                // The owner comes from the room that Room seeded (tag + "业主").
                Assert.Equal(new[] { "RPTBX001", "水管漏水", "RPT报修业主" }, new[] { row["报修单号"], row["报修说明"], row["业主"] });
            }
            finally { Ui.Run(() => dlg.Dispose()); }
        }

        [Fact]
        public void AccountBill_ShowsTheHandOver()
        {
            // Amounts balance: this period 300 plus last unpaid 20 gives 320 due, 310 paid leaves
            // 10 unpaid; Charging_Up_Money is the text shown as "应缴明细".
            int up = AppFixture.Insert("insert into E_Fee_Charging_Up(Charging_Start_Date,Charging_End_Date,Charging_Up_Money,Charging_Up_Amount,Last_Charging_Up_Money,Total_Charging_Up_Amount,"
                + "Real_Charging_Up_Amount,This_UnPaid_Amount,Charging_Up_Mark,Charging_Up_User,Charging_Up_Date,Community_ID) values('2031-08-01','2031-08-31','现金：￥ 300.00',300,20,320,310,10,'RPT交账','admin','2031-09-01'," + CID + ")");
            var dlg = Ui.Get(() => { var d = new AccountBill { EditID = up.ToString() }; d.Show(); return d; });
            try
            {
                var (header, rows) = Shown(Ui.Get(() => Ui.Find<AxGRDisplayViewer>(dlg, "axGRDisplayViewer1")));
                Assert.Contains("应缴明细: 现金：￥ 300.00", header);
                Assert.Contains("备注: RPT交账", header);
                var row = Assert.Single(rows);
                // Maps the inserted 300, 20, 320 and 310 to the viewer's four amount columns.
                Assert.Equal(new[] { "300", "20", "320", "310" }, new[] { row["本期应交"], row["上期未交"], row["合计应交"], row["实交金额"] });
            }
            finally { Ui.Run(() => dlg.Dispose()); }
        }
    }
}
