/*
 * Exercises the parking board's menu jobs, each of which opens the same ParkEdit dialog, against
 * spaces inserted directly into the database. ParkItems makes or reuses the two charge items,
 * NewPark inserts a space at 300 a month with a management fee of 50, and Board selects the space
 * before invoking a menu handler and filling or only reading the dialog. The tests then check the
 * space's status id, the receivables written per charge item and the lease records, and finally
 * the records list and the report built from them. Dates start on the first day of next month so
 * month counts stay exact.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;
using Xunit;

namespace PropertyMS.Tests
{
    /// <summary>The parking board's jobs through ParkEdit: sell, lease, collect, renew, end, view; the records list and the report.</summary>
    public partial class LeaseTests
    {
        /// <summary>A lease item (with its [退] item) and a management item made through 车位费用; returns their ids.</summary>
        private string[] ParkItems()
        {
            Divide();
            var page = Ui.OpenPage(app.Main, "ParkChargeManage", "车位费用");
            // Each item is created only when no item of that name exists yet, so repeated calls
            // across tests share the same two ids.
            foreach (var n in new[] { "车位月租", "车位管理费" })
                if (Scalar("select count(*) from E_Basic_Charging_Item where Charging_Item_Name='" + n + "'") == "0")
                    Assert.Equal(new[] { "保存成功!" }, Dialogs.Run(() => Click(page, "btnadd"), f => Fill(f, d =>
                    {
                        // The type list takes index 0 for the lease item and 1 for the management
                        // item, and the [退] name is entered alongside as its refund counterpart.
                        Ui.Find<ComboBox>(d, "CmbType").SelectedIndex = n == "车位月租" ? 0 : 1;
                        Ui.Find<TextBox>(d, "TxtName").Text = n;
                        Ui.Find<TextBox>(d, "TxtNameT").Text = "[退]" + n;
                        Ui.Find<ComboBox>(d, "CmbDivide").SelectedIndex = 1;
                    })));
            // The order is fixed: index 0 is the lease item and index 1 the management item, as
            // NewPark and the fee checks expect.
            return new[] { Scalar("select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_Name='车位月租'"), Scalar("select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_Name='车位管理费'") };
        }

        private static string NewPark(string code, string[] items)
        {
            // The B区 area is inserted once and then reused; the space is tied to its newest B区 row
            // through max(Parking_Area_ID).
            if (Scalar("select count(*) from E_Basic_Parking_Area where Parking_Area_Name='B区'") == "0")
                SQLHelper.Getcmd("insert into E_Basic_Parking_Area(Community_ID,Parking_Area_Name,Parking_Area_Ord) values(" + Main.CommunityID + ",'B区',2)");
            // Every space starts with status id 1, a monthly fee of 300 and a management fee of
            // 50, which drive the amounts asserted in the tests.
            SQLHelper.Getcmd("insert into E_Basic_Parking_Item(Community_ID,Parking_Area_ID,Parking_Item_Code,Parking_Status_ID,Parking_Item_Fee,Parking_Item_ManageFee,Parking_Item_LeaseID,Parking_Item_ManageID,Parking_Item_Ord) values(" + Main.CommunityID + ",(select max(Parking_Area_ID) from E_Basic_Parking_Area where Parking_Area_Name='B区'),'" + code + "',1,300,50," + items[0] + "," + items[1] + ",1)");
            // The largest id is taken as the new space, which holds as long as no other space is
            // inserted in between.
            return Scalar("select max(Parking_Item_ID) from E_Basic_Parking_Item");
        }

        /// <summary>Runs one of the board's menu jobs on a space; fill gets ParkEdit.</summary>
        private List<string> Board(Form board, string park, string menu, Action<Form> fill, Action<Form> seen = null)
        {
            // The space is chosen by writing its id into the board's EditID field on the UI thread
            // before the handler runs.
            Ui.Run(() => Ui.SetField(board, "EditID", park));
            return Dialogs.Run(() => Ui.Call(board, menu, null, EventArgs.Empty), f =>
            {
                // Any dialog other than ParkEdit, such as a message box, is left alone; when seen
                // is given the dialog is only read and fill never runs.
                if (f.Name != "ParkEdit") return false;
                if (seen != null) { seen(f); return false; }
                return Fill(f, fill);
            });
        }

        private static void PickRoom(Form d, string room)
        {
            // The floor and unit are looked up from the room, then the three lists are set floor,
            // unit, room, each as an int.
            var r = AppFixture.Query("select Floor_ID,Unit_ID from E_Basic_Info_Room where Room_ID=" + room).Rows[0];
            Ui.Find<ComboBox>(d, "CmbFloor").SelectedValue = Convert.ToInt32(r[0]);
            Ui.Find<ComboBox>(d, "CmbUnit").SelectedValue = Convert.ToInt32(r[1]);
            Ui.Find<ComboBox>(d, "CmbRoom").SelectedValue = Convert.ToInt32(room);
        }

        private static string Fee(string park, string item)
        {
            // Sums every receivable for the space and charge item, so a renewal adds to the lease
            // total instead of replacing it.
            return S(AppFixture.Scalar("select sum(Fee_Amount) from E_Fee_Accounts_Receivable where Parking_Item_ID=" + park + " and Charging_Item_ID=" + item));
        }

        /// <summary>
        /// First day of the month after today, e.g. 2031-05-20 gives 2031-06-01.
        /// </summary>
        private static DateTime NextMonth() { return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1); }

        /// <summary>Leases a space for six months from the start of next month through 租赁.</summary>
        private void LeaseSpace(Form board, string park, string room)
        {
            var msgs = Board(board, park, "租赁ToolStripMenuItem_Click", d =>
            {
                PickRoom(d, room);
                Ui.Find<TextBox>(d, "TxtCarCode").Text = "京C3";
                Ui.Find<DateTimePicker>(d, "TxtSDate").Value = NextMonth();
                // Ends the day before six months on, e.g. 2031-06-01 to 2031-11-30, which at 300 a
                // month is the 1800 checked later.
                Ui.Find<DateTimePicker>(d, "TxtEDate").Value = NextMonth().AddMonths(6).AddDays(-1);
            });
            Assert.Equal(new[] { "租赁成功，请前往收银台进行结算!" }, msgs);
        }

        /// <summary>Sells a space through 售出, billing from the start of next month.</summary>
        private void SellSpace(Form board, string park, string room)
        {
            var msgs = Board(board, park, "售出ToolStripMenuItem_Click", d =>
            {
                PickRoom(d, room);
                Ui.Find<TextBox>(d, "TxtCarCode").Text = "京D4";
                Ui.Find<DateTimePicker>(d, "TxtSDate").Value = NextMonth();
                // Start and end are both next month's first day; the sale bills nothing itself, as
                // the receivable count of 0 later shows.
                Ui.Find<DateTimePicker>(d, "TxtEDate").Value = NextMonth();
                Ui.Find<TextBox>(d, "TxtMoney").Text = "80000";
            });
            Assert.Equal(new[] { "成功!" }, msgs);
        }

        [Fact]
        public void LeaseAParkingSpace()
        {
            var items = ParkItems();
            string room = NewRoom("P11"), park = NewPark("B-011", items);
            var board = Ui.OpenPage(app.Main, "ParkLeaseManage", "车位租售");
            // the save button shows below the lease box (not hidden under it) and inside the dialog
            bool shown = false;
            // Only inspects the dialog: the save button must sit at or below the bottom of GB3 and
            // end within the dialog's client area.
            Board(board, park, "租赁ToolStripMenuItem_Click", null, f => { var b = Ui.Find<Button>(f, "btnsave"); shown = b.Top >= Ui.Find<GroupBox>(f, "GB3").Bottom && b.Bottom <= f.ClientSize.Height; });
            Assert.True(shown);
            // Filling nothing leaves no owner picked, so the save is refused with that single
            // message.
            Assert.Equal(new[] { "请选择业主后再进行操作!" }, Board(board, park, "租赁ToolStripMenuItem_Click", d => { }));
            LeaseSpace(board, park, room);
            Assert.Equal("2", Scalar("select Parking_Status_ID from E_Basic_Parking_Item where Parking_Item_ID=" + park));
            Assert.Equal(1800M, Convert.ToDecimal(Fee(park, items[0])));
            // The lease record is the one with lease type 0, and it carries the car code typed in
            // LeaseSpace.
            Assert.Equal("京C3", Scalar("select Lease_CarCode from E_Fee_Lease_Parking where Parking_LeaseType_ID=0 and Parking_Item_ID=" + park));
        }

        [Fact]
        public void RenewAParkingLease()
        {
            var items = ParkItems();
            string room = NewRoom("P12"), park = NewPark("B-012", items);
            var board = Ui.OpenPage(app.Main, "ParkLeaseManage", "车位租售");
            LeaseSpace(board, park, room);
            // Moves the end to nine months minus a day, adding three months at 300, so the lease
            // receivable total rises from 1800 to 2700.
            var msgs = Board(board, park, "续租ToolStripMenuItem_Click", d => Ui.Find<DateTimePicker>(d, "TxtEDate1").Value = NextMonth().AddMonths(9).AddDays(-1));
            Assert.Equal(new[] { "续租成功，请前往收银台进行结算!" }, msgs);
            Assert.Equal(2700M, Convert.ToDecimal(Fee(park, items[0])));
            // The renewal record, type 2, starts the day after the original end, six months after
            // next month's first day.
            Assert.Equal(NextMonth().AddMonths(6), Convert.ToDateTime(AppFixture.Scalar("select Lease_Sdate from E_Fee_Lease_Parking where Parking_LeaseType_ID=2 and Parking_Item_ID=" + park)));
        }

        [Fact]
        public void EndAParkingLease()
        {
            var items = ParkItems();
            string room = NewRoom("P13"), park = NewPark("B-013", items);
            // The refund item is the charge linked to the lease item through
            // Charging_Item_ID_Contact with Charging_ParkFeeType 1.
            string tui = Scalar("select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_ID_Contact=" + items[0] + " and Charging_ParkFeeType=1");
            var board = Ui.OpenPage(app.Main, "ParkLeaseManage", "车位租售");
            LeaseSpace(board, park, room);
            // end a month early: the [退] item refunds that month
            var msgs = Board(board, park, "退租ToolStripMenuItem_Click", d => Ui.Find<DateTimePicker>(d, "TxtSDate1").Value = NextMonth().AddMonths(5).AddDays(-1));
            // Ending one month before the six-month term books -300 on the refund item, one month
            // at 300, and returns the space to status id 1.
            Assert.Equal(new[] { "退租成功，请前往收银台进行结算!" }, msgs);
            Assert.Equal("1", Scalar("select Parking_Status_ID from E_Basic_Parking_Item where Parking_Item_ID=" + park));
            Assert.Equal(-300M, Convert.ToDecimal(Fee(park, tui)));
        }

        [Fact]
        public void SellAParkingSpace()
        {
            var items = ParkItems();
            string room = NewRoom("P14"), park = NewPark("B-014", items);
            var board = Ui.OpenPage(app.Main, "ParkLeaseManage", "车位租售");
            SellSpace(board, park, room);
            Assert.Equal("3", Scalar("select Parking_Status_ID from E_Basic_Parking_Item where Parking_Item_ID=" + park));
            // The sale record is lease type 1 and keeps the 80000 price typed into TxtMoney.
            Assert.Equal(80000M, Convert.ToDecimal(AppFixture.Scalar("select Lease_Money from E_Fee_Lease_Parking where Parking_LeaseType_ID=1 and Parking_Item_ID=" + park)));
            Assert.Equal("0", Scalar("select count(*) from E_Fee_Accounts_Receivable where Parking_Item_ID=" + park));

            // 车位租售记录: deleting the sale (the space's newest record, type 购买) frees the space
            string lease = Scalar("select max(Lease_ID) from E_Fee_Lease_Parking where Parking_Item_ID=" + park);
            var list = Ui.OpenPage(app.Main, "ParkLeaseItem", "车位租售记录");
            // The list is refreshed through btnsele, then exactly one grid row, the one whose
            // first cell holds the sale's id, is selected before deleting.
            Ui.Run(() => { Click(list, "btnsele"); var g = Ui.Find<DataGridView>(list, "dtgv"); g.ClearSelection(); g.Rows.Cast<DataGridViewRow>().First(r => S(r.Cells[0].Value) == lease).Selected = true; });
            // The delete first asks for confirmation and then reports a one-of-one summary; the
            // two messages must come in that order.
            Assert.Equal(new[] { "删除后不可恢复，确定要删除选中的信息吗？", "共选中： 1 条\n删除成功： 1 条" }, Dialogs.Run(() => Click(list, "btndelete")));
            Assert.Equal("1", Scalar("select Parking_Status_ID from E_Basic_Parking_Item where Parking_Item_ID=" + park));
            Assert.Equal("0", Scalar("select count(*) from E_Fee_Lease_Parking where Lease_ID=" + lease));
        }

        [Fact]
        public void CollectASoldSpacesFee()
        {
            var items = ParkItems();
            string room = NewRoom("P15"), park = NewPark("B-015", items);
            var board = Ui.OpenPage(app.Main, "ParkLeaseManage", "车位租售");
            SellSpace(board, park, room);
            var starts = new List<DateTime>();
            // Two collections in a row: each dialog proposes its own start date, which is recorded
            // before the end is set twelve months on.
            for (int n = 0; n < 2; n++)
            {
                var msgs = Board(board, park, "MISaleName_Click", d =>
                {
                    var sd = Ui.Find<DateTimePicker>(d, "TxtSDate").Value.Date;
                    starts.Add(sd);
                    Ui.Find<DateTimePicker>(d, "TxtEDate").Value = sd.AddMonths(12).AddDays(-1);
                });
                Assert.Equal(new[] { "费用已生成，请前往收费页面进行收费！" }, msgs);
            }
            // The second start follows the first term, so two twelve-month terms at 50 give the
            // 1200 management total.
            Assert.Equal(new[] { NextMonth(), NextMonth().AddMonths(12) }, starts);
            Assert.Equal(1200M, Convert.ToDecimal(Fee(park, items[1])));
        }

        [Fact]
        public void ViewParkingSpaceAndItsRecords()
        {
            var items = ParkItems();
            string room = NewRoom("P16"), park = NewPark("B-016", items);
            var board = Ui.OpenPage(app.Main, "ParkLeaseManage", "车位租售");
            LeaseSpace(board, park, room);
            // A renewal and an end with nothing changed still each add a record, giving the three
            // rows read below.
            Board(board, park, "续租ToolStripMenuItem_Click", d => { });
            string car = null;
            // Only reads the view dialog; the car code from the lease still shows after the
            // renewal.
            Board(board, park, "查看ToolStripMenuItem_Click", null, f => car = Ui.Find<TextBox>(f, "TxtCarCode").Text);
            Assert.Equal("京C3", car);
            Board(board, park, "退租ToolStripMenuItem_Click", d => { });

            // the records list shows the three rows and opens each (查看记录)
            var list = Ui.OpenPage(app.Main, "ParkLeaseItem", "车位租售记录");
            // Records are taken oldest first, so the labels line up with lease, renewal and end.
            var ids = AppFixture.Query("select Lease_ID from E_Fee_Lease_Parking where Parking_Item_ID=" + park + " order by Lease_ID").Rows.Cast<DataRow>().Select(r => S(r[0])).ToList();
            var labels = new List<string>();
            foreach (var id in ids)
            {
                Ui.Run(() => { Click(list, "btnsele"); var g = Ui.Find<DataGridView>(list, "dtgv"); g.ClearSelection(); g.Rows.Cast<DataGridViewRow>().First(r => S(r.Cells[0].Value) == id).Selected = true; });
                // Double-clicking opens the record's dialog, whose date label differs by record
                // type; it is only read, never filled.
                Dialogs.Run(() => Ui.Call(list, "dtgv_DoubleClick", null, EventArgs.Empty), f => { labels.Add(Ui.Find<TextBox>(f, "TxtCarCode").Text + Ui.Find<Label>(f, "LblSDate").Text); return false; });
            }
            Assert.Equal(new[] { "京C3始租日期", "京C3始续日期", "京C3原止日期" }, labels);
        }

        [Fact]
        public void ParkLeaseReportShowsTheSpaces()
        {
            var items = ParkItems();
            string room = NewRoom("P17"), leased = NewPark("B-017", items), sold = NewPark("B-018", items);
            var board = Ui.OpenPage(app.Main, "ParkLeaseManage", "车位租售");
            LeaseSpace(board, leased, room);
            SellSpace(board, sold, room);
            var report = Ui.OpenPage(app.Main, "ParkLeaseReport", "车位租售分析");
            var rows = Ui.Get(() =>
            {
                // The report grid lives in an embedded ParkLeaseReportItem form, and its records
                // are read on the UI thread through Ui.Get.
                var item = Ui.Find<Form>(report, "ParkLeaseReportItem");
                var rep = Ui.Find<AxgrproLib.AxGRDisplayViewer>(item, "axGRDisplayViewer1").Report;
                // Rows are keyed by space code and limited to codes starting with B-01, which
                // covers the spaces these tests make.
                return rep.Records.Rows.Cast<DataRow>().Where(r => S(r["车位编号"]).StartsWith("B-01")).ToDictionary(r => S(r["车位编号"]), r => r);
            });
            Assert.Equal("租赁", S(rows["B-017"]["租售状态"]));
            Assert.Equal("京C3", S(rows["B-017"]["车牌号"]));
            Assert.Equal(NextMonth().ToString("yyyy-MM-dd"), S(rows["B-017"]["始租日期"]));
            Assert.Equal("已售", S(rows["B-018"]["租售状态"]));
            // Both spaces went to the same room, and the sold row reports that room's building as
            // LP17.
            Assert.Equal("LP17", S(rows["B-018"]["楼座"]));
        }
    }
}
