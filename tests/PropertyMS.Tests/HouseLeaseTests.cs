/*
 * Drives the house-lease board from start to end against the shared database. Each test makes a
 * fresh room with NewRoom and leases it through LeaseRoom. It then sets the board's EditID and
 * calls the context-menu handlers, record lists and report directly. Dialogs.Run returns the
 * message texts a step raised, and the callback given to it fills or reads each window that opens.
 * Results are read back with SQL. Later steps depend on the rows earlier steps wrote, so the steps
 * inside a test cannot be reordered.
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
    /// <summary>The house-lease board jobs (HouseLeaseManage, which needs RoomManageAddEdit).</summary>
    public partial class LeaseTests
    {
        [Fact]
        public void LeaseCollectRentSeeAndEndAHouseLease()
        {
            string room = NewRoom("H101");
            var msgs = new List<string>();
            // A 12-month lease at 1000 a month, with one month's deposit and rent paid 3 months at
            // a time. The messages are collected in msgs rather than asserted inside LeaseRoom.
            var board = LeaseRoom(room, "张三", 3, msgs);
            Assert.Equal(new[] { "租赁成功，前往收银台进行费用结算!" }, msgs);
            // HouseLeaseType_ID 1 picks the lease row. The queries below find the rent-collection
            // row by type 4 and the end-of-lease row by type 3.
            string lease = Scalar("select LeaseHouse_ID from E_Fee_LeaseHouse where HouseLeaseType_ID=1 and Room_ID=" + room);
            // Room status 2 marks the room leased; it returns to 1 once the lease ends.
            Assert.Equal("2", Scalar("select HouseLeaseStatus_ID from E_Basic_Info_Room where Room_ID=" + room));
            // 12 contract months paid 3 at a time give 12 / 3 = 4 rent receivables, tied to the
            // lease row through Contact_ID.
            Assert.Equal("4", Scalar("select count(*) from E_Fee_Accounts_Receivable where Contact_ID=" + lease + " and Charging_Item_Name='房屋租金'"));

            // collect rent: the 12 months are billed already, nothing left to collect within the contract
            Ui.Run(() => Ui.SetField(board, "EditID", room));
            msgs = Dialogs.Run(() => Ui.Call(board, "MISaleName_Click", null, EventArgs.Empty), f => Fill(f, d => Ui.Find<NumericUpDown>(d, "TxtMonthNum").Value = 1));
            Assert.Equal(new[] { "保存失败：租金已收至合同截止日期，请续租后再收取!" }, msgs);
            // remove the last period's bill, then collect it through 收租金 (from the day after the last rent bill)
            SQLHelper.Getcmd("delete from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=(select max(Accounts_Receivable_ID) from E_Fee_Accounts_Receivable where Contact_ID=" + lease + ")");
            msgs = Dialogs.Run(() => Ui.Call(board, "MISaleName_Click", null, EventArgs.Empty), f => Fill(f, d =>
            {
                // The collect dialog opens already filled with the tenant name from the lease.
                Assert.Equal("张三", Ui.Find<TextBox>(d, "TxtName").Text);
                // An empty amount must be refused before anything is written.
                Ui.Find<TextBox>(d, "TxtMoney").Text = "";
            }));
            Assert.Equal(new[] { "保存失败：租金金额填写不正确!" }, msgs);
            // Collecting 3 months at 1000 gives the 3000.00 checked below.
            msgs = Dialogs.Run(() => Ui.Call(board, "MISaleName_Click", null, EventArgs.Empty), f => Fill(f, d => Ui.Find<NumericUpDown>(d, "TxtMonthNum").Value = 3));
            Assert.Equal(new[] { "收费成功，前往收银台进行费用结算!" }, msgs);
            string fee = Scalar("select LeaseHouse_ID from E_Fee_LeaseHouse where HouseLeaseType_ID=4 and Room_ID=" + room);
            Assert.Equal("3000.00", Convert.ToDecimal(AppFixture.Scalar("select Fee_Amount from E_Fee_Accounts_Receivable where Contact_ID=" + fee + " and Room_ID=" + room)).ToString("0.00"));
            // The collected period ends exactly on the lease end date, so it continues right after
            // the last remaining rent bill.
            Assert.Equal(Scalar("select LeaseHouse_EDate from E_Fee_LeaseHouse where LeaseHouse_ID=" + lease), Scalar("select Account_EDate from E_Fee_Accounts_Receivable where Contact_ID=" + fee + " and Room_ID=" + room));

            // the records list opens 租赁查看 and 收租金查看
            var list = Ui.OpenPage(app.Main, "HouseLeaseItem", "房屋租赁记录");
            // Each pair is a record id to select and the window name its double-click must open.
            foreach (var pair in new[] { new[] { lease, "HouseLeaseSee" }, new[] { fee, "HouseFeeSee" } })
            {
                Form seen = null; int bills = -1; string name = null;
                // Column 0 of the records grid holds LeaseHouse_ID. The selection is cleared first
                // so that only this row is selected when the double-click runs.
                Ui.Run(() => { var g = Ui.Find<DataGridView>(list, "dtgv"); g.ClearSelection(); g.Rows.Cast<DataGridViewRow>().First(r => S(r.Cells[0].Value) == pair[0]).Selected = true; });
                Dialogs.Run(() => Ui.Call(list, "dtgv_DoubleClick", null, EventArgs.Empty), f =>
                {
                    seen = f; name = Ui.Find<TextBox>(f, "TxtName").Text; bills = Ui.Find<DataGridView>(f, "dtgvBill").Rows.Count;
                    // Windows opened for viewing keep their save button disabled.
                    Assert.False(Ui.Find<Button>(f, "btnsave").Enabled);
                    return false;
                });
                Assert.Equal(pair[1], seen.Name);
                Assert.Equal("张三", name);
                // The lease view lists the 4 bills left after the delete: three rent bills and the
                // deposit. The collection view lists its single 3000 bill.
                Assert.Equal(pair[1] == "HouseLeaseSee" ? 4 : 1, bills);
            }

            // tenant info edit
            Ui.Run(() => Ui.SetField(board, "EditID", room));
            // Clearing the tenant name must be refused.
            msgs = Dialogs.Run(() => Ui.Call(board, "toolStripMenuItem1_Click", null, EventArgs.Empty), f => Fill(f, d => Ui.Find<TextBox>(d, "TxtName").Text = ""));
            Assert.Equal(new[] { "保存失败：您还没有填写租户姓名!" }, msgs);
            msgs = Dialogs.Run(() => Ui.Call(board, "toolStripMenuItem1_Click", null, EventArgs.Empty), f => Fill(f, d => Ui.Find<TextBox>(d, "TxtName").Text = "张三丰"));
            Assert.Equal(new[] { "修改成功!" }, msgs);
            // The new name reaches every lease row of the room: none keeps another name.
            Assert.Equal("0", Scalar("select count(*) from E_Fee_LeaseHouse where Room_ID=" + room + " and LeaseHouse_Name<>'张三丰'"));

            // end the lease: deposit refunded through the [退] item, room free again
            msgs = Dialogs.Run(() => { Ui.SetField(board, "EditID", room); Ui.Call(board, "退租ToolStripMenuItem_Click", null, EventArgs.Empty); }, f => Fill(f, d =>
            {
                // The end-of-lease dialog shows the 1000.00 deposit, which is one month at 1000.
                Assert.Equal("房屋退租", d.Text);
                Assert.Equal("1000.00", Ui.Find<TextBox>(d, "TxtDeposit").Text);
                // A negative amount refunds 500 of rent; the deposit is refunded in full beside
                // it.
                Ui.Find<TextBox>(d, "TxtMoneyT").Text = "-500";
            }));
            Assert.Equal(new[] { "退租成功，请前往收银台进行结算!" }, msgs);
            Assert.Equal("1", Scalar("select HouseLeaseStatus_ID from E_Basic_Info_Room where Room_ID=" + room));
            string tui = Scalar("select LeaseHouse_ID from E_Fee_LeaseHouse where HouseLeaseType_ID=3 and Room_ID=" + room);
            var refunds = AppFixture.Query("select Charging_Item_Name,Fee_Amount from E_Fee_Accounts_Receivable where Contact_ID=" + tui + " and Room_ID=" + room + " order by Accounts_Receivable_ID");
            // Each refund is billed under the item's [退] counterpart with a negative amount, with
            // rent ahead of the deposit by id.
            Assert.Equal(new[] { "[退]房屋租金:-500.00", "[退]房屋押金:-1000.00" }, refunds.Rows.Cast<DataRow>().Select(r => r[0] + ":" + Convert.ToDecimal(r[1]).ToString("0.00")));

            // 退租查看 from the records list
            Ui.Run(() => { Ui.Call(list, "Refresh_Method"); var g = Ui.Find<DataGridView>(list, "dtgv"); g.ClearSelection(); g.Rows.Cast<DataGridViewRow>().First(r => S(r.Cells[0].Value) == tui).Selected = true; });
            // The Refresh_Method call just before is needed because the list was opened before the
            // end-of-lease row was written.
            string moneyT = null;
            Dialogs.Run(() => Ui.Call(list, "dtgv_DoubleClick", null, EventArgs.Empty), f => { moneyT = Ui.Find<TextBox>(f, "TxtMoneyT").Text; return false; });
            // The end-of-lease view shows the rent refund with two decimals.
            Assert.Equal("-500.00", moneyT);

            // the analysis report shows the room, free again, with its unpaid lease bills
            var report = Ui.OpenPage(app.Main, "HouseLeaseReport", "房屋租赁分析");
            Ui.Run(() =>
            {
                var row = Ui.Find<DataGridView>(report, "dtgv").Rows.Cast<DataGridViewRow>().First(r => S(r.Cells[0].Value) == room);
                // Status 1 (free) shows as 空闲.
                Assert.Equal("空闲", S(row.Cells["租赁状态"].Value));
                // Unpaid is the 1000 deposit plus 12000 of rent, which is three lease bills of
                // 3000 and the 3000 collected. Subtracting 1500 of refunds (500 rent and 1000
                // deposit) leaves 11500.
                Assert.Equal(1000M + 12000M - 1500M, Convert.ToDecimal(row.Cells["未缴金额"].Value));
            });
        }

        [Fact]
        public void LeaseWizardRefusesPayMonthsZero()
        {
            string room = NewRoom("H102");
            var msgs = new List<string>();
            // A pay interval of 0 months stops the wizard, so the room stays free (status 1).
            LeaseRoom(room, "李四", 0, msgs);
            Assert.Equal(new[] { "错误：付款月数（付）不能为0!" }, msgs);
            Assert.Equal("1", Scalar("select HouseLeaseStatus_ID from E_Basic_Info_Room where Room_ID=" + room));
        }

        [Fact]
        public void WarningShowsOnlyLeasesNearExpiry()
        {
            string near = NewRoom("H103"), far = NewRoom("H104");
            LeaseRoom(near, "王五");
            LeaseRoom(far, "赵六");
            // Moving the near room's end date to five days from today puts it in the warning
            // window. The far room keeps its 12-month end.
            SQLHelper.Getcmd("update E_Fee_LeaseHouse set LeaseHouse_EDate='" + DateTime.Today.AddDays(5).ToString("yyyy-MM-dd") + "' where Room_ID=" + near);
            var board = Ui.OpenPage(app.Main, "HouseLeaseManage", "房屋租赁");
            var shown = Ui.Get(() =>
            {
                Ui.Find<ComboBox>(board, "CmbFloor").SelectedIndex = 0;
                Click(board, "BtnWaring");
                // Board buttons are named by Room_ID, so the names shown are compared with room
                // ids.
                return Ui.Find<Panel>(board, "panelpark").Controls.OfType<GroupBox>().SelectMany(g => g.Controls.OfType<Button>()).Select(b => b.Name).ToList();
            });
            Assert.Contains(near, shown);
            Assert.DoesNotContain(far, shown);
        }

        [Fact]
        public void SearchByTenantFindsTheLeasedRoom()
        {
            string room = NewRoom("H105");
            LeaseRoom(room, "钱七");
            var board = Ui.OpenPage(app.Main, "HouseLeaseManage", "房屋租赁");
            var shown = Ui.Get(() =>
            {
                Ui.Find<ComboBox>(board, "CmbFloor").SelectedIndex = 0;
                Ui.Find<TextBox>(board, "txtsele").Text = "钱七";
                Click(board, "btnsele");
                var names = Ui.Find<Panel>(board, "panelpark").Controls.OfType<GroupBox>().SelectMany(g => g.Controls.OfType<Button>()).Select(b => b.Name).ToList();
                // The search text is cleared again so that later use of the shared board runs
                // without this filter.
                Ui.Find<TextBox>(board, "txtsele").Text = "";
                return names;
            });
            // Only the room leased to this tenant is shown.
            Assert.Equal(new[] { room }, shown);
        }

        [Fact]
        public void LeaseRecordListsApplyTheirDateFilter()
        {
            string room = NewRoom("H105");
            LeaseRoom(room, "孙七");
            foreach (var name in new[] { "HouseLeaseItem", "ParkLeaseItem" })
            {
                var list = Ui.OpenPage(app.Main, name, name);
                var counts = Ui.Get(() =>
                {
                    var g = Ui.Find<DataGridView>(list, "dtgv");
                    Click(list, "btnsele");
                    int all = g.Rows.Count;
                    var s = Ui.Find<DateTimePicker>(list, "TxtSDate");
                    // All records here were made today, so a start date of tomorrow leaves no
                    // rows.
                    s.Value = DateTime.Today.AddDays(1);
                    Click(list, "btnsele");
                    int later = g.Rows.Count;
                    // Moving the start back to yesterday must give the unfiltered count again.
                    s.Value = DateTime.Today.AddDays(-1);
                    Click(list, "btnsele");
                    return new[] { all, later, g.Rows.Count };
                });
                // Only the house list is sure to hold a record here; the parking list may be
                // empty.
                if (name == "HouseLeaseItem") Assert.True(counts[0] > 0);
                Assert.Equal(0, counts[1]);
                Assert.Equal(counts[0], counts[2]);
            }
        }

        [Fact]
        public void ContractPagesFieldsHaveNoStraySpaces()
        {
            string room = NewRoom("H106");
            LeaseRoom(room, "周八");
            var page = Ui.OpenPage(app.Main, "HouseLeaseContractManage", "房屋租赁合同");
            string lease = Scalar("select LeaseHouse_ID from E_Fee_LeaseHouse where Room_ID=" + room);
            Ui.Run(() => { var g = Ui.Find<DataGridView>(page, "dtgv"); g.Rows.Cast<DataGridViewRow>().First(r => S(r.Cells[0].Value) == lease).Selected = true; });
            string url = null;
            // The contract window keeps the filled query in its private url field.
            Dialogs.Run(() => Click(page, "btnsee"), f =>
            {
                Assert.Equal("Contract", f.Name);
                url = S(Ui.Field(f, "url"));
                return false;
            });
            // The contract template must be found next to the running binaries.
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ContractModel.html")));
            // The ampersands on both sides show that the floor name LH106 (NewRoom's 'L' prefix)
            // and the tenant name went into the query with no padding.
            Assert.Contains("&楼座=LH106&", url);
            Assert.Contains("&姓名=周八&", url);
        }

    }
}
