/*
 * Holds the fixture and helpers shared by the lease tests, plus tests of house and parking charge
 * items and other income. The xUnit "App" collection supplies the running application. NewRoom and
 * Divide seed rows with direct SQL, while HouseItems and LeaseRoom drive the real pages to make
 * charge items and leases. Click and Fill are imported statically by MeterTests as well. All tests
 * share one database, so helpers check for rows an earlier test already made before adding more.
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
    /// <summary>House and parking leases, other income.</summary>
    [Collection("App")]
    public partial class LeaseTests
    {
        /// <summary>
        /// The fixture shared across the App collection; app.Main is the main window that pages
        /// open in.
        /// </summary>
        private readonly AppFixture app;
        public LeaseTests(AppFixture app) { this.app = app; }

        /// <summary>
        /// Convert.ToString turns null and DBNull into an empty string, so grid cells and scalars
        /// compare as plain text.
        /// </summary>
        private static string S(object o) { return Convert.ToString(o); }
        private static string Scalar(string sql) { return S(AppFixture.Scalar(sql)); }

        /// <summary>Clicks a button as a user would, also when its page is not on screen (PerformClick needs it selectable). MeterTests uses it too.</summary>
        internal static void Click(Control parent, string name)
        {
            // Reflection reaches Button's protected OnClick, so the Click handlers run at once on
            // the calling thread. It is therefore called from UI-thread code.
            typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Ui.Find<Button>(parent, name), new object[] { EventArgs.Empty });
        }

        /// <summary>Fills a dialog's fields (on the UI thread) and clicks a button once the handler has returned. MeterTests uses it too.</summary>
        internal static bool Fill(Form f, Action<Form> fill, string button = "btnsave")
        {
            // The fields are set synchronously, while the dialog-shown callback is still running.
            fill(f);
            // a refused save leaves the dialog open: close it once the message is answered
            f.BeginInvoke((MethodInvoker)(() => { Click(f, button); if (!f.IsDisposed && f.Visible) f.Close(); }));
            return true;
        }

        /// <summary>A leasable room (building, unit, room) of the current community; returns Room_ID.</summary>
        private static string NewRoom(string code)
        {
            // Rows belong to the user's current community, so the board pages list them.
            string c = Main.CommunityID;
            // The floor is named 'L' plus the code, which the contract test reads back as LH106.
            SQLHelper.Getcmd("insert into E_Basic_Info_Floor(Community_ID,Floor_Name,Floor_Ord) values(" + c + ",'L" + code + "',1)");
            // max(Floor_ID) reads back the row just inserted; the unit and room ids are read the
            // same way.
            string floor = Scalar("select max(Floor_ID) from E_Basic_Info_Floor");
            SQLHelper.Getcmd("insert into E_Basic_Info_Unit(Floor_ID,Unit_Name,Unit_Ord) values(" + floor + ",'1单元',1)");
            string unit = Scalar("select max(Unit_ID) from E_Basic_Info_Unit");
            // LeaseTag_ID 1 makes the room leasable and HouseLeaseStatus_ID 1 is the free state
            // the tests expect before leasing. Room_LeasePrice is 1000 a month.
            SQLHelper.Getcmd("insert into E_Basic_Info_Room(Community_ID,Floor_ID,Unit_ID,Room_Code,Room_Floor,Building_Area,LeaseTag_ID,HouseLeaseStatus_ID,Room_LeasePrice,Room_Owner) values(" + c + "," + floor + "," + unit + ",'" + code + "',1,80,1,1,1000,'房东')");
            return Scalar("select max(Room_ID) from E_Basic_Info_Room");
        }

        private static string Divide()
        {
            // A division is added only when none exists at all; otherwise the lowest existing id
            // is reused.
            if (Scalar("select count(*) from E_Basic_Charging_Divide") == "0")
                SQLHelper.Getcmd("insert into E_Basic_Charging_Divide(Charging_Divide_Name) values('租赁收入')");
            return Scalar("select min(Charging_Divide_ID) from E_Basic_Charging_Divide");
        }

        /// <summary>The four house-lease items, made through 房屋租赁费用 when missing.</summary>
        private void HouseItems()
        {
            Divide();
            // Each of the two adds below makes a main item and its [退] refund item, so 4 items for
            // the community mean the set already exists and the page is skipped.
            if (Scalar("select count(*) from E_Basic_Charging_Item where Charging_Item_HouseLeaseTag=1 and Community_ID=" + Main.CommunityID) == "4") return;
            var page = Ui.OpenPage(app.Main, "HouseChargeManage", "房屋租赁费用");
            foreach (var type in new[] { "btn1", "btn2" })
            {
                var msgs = Dialogs.Run(() => Click(page, "btnadd"), f => Fill(f, d =>
                {
                    // btn1 goes with the rent names and btn2 with the deposit names typed next.
                    Click(d, type);
                    Ui.Find<TextBox>(d, "txtName").Text = type == "btn1" ? "房屋租金" : "房屋押金";
                    Ui.Find<TextBox>(d, "txtNameT").Text = type == "btn1" ? "[退]房屋租金" : "[退]房屋押金";
                    Ui.Find<ComboBox>(d, "cmbDivide").SelectedIndex = 1;
                    Ui.Find<ComboBox>(d, "cmbDivideT").SelectedIndex = 1;
                    Ui.Find<TextBox>(d, "txtMark").Text = "备注" + type;
                }));
                Assert.Equal(new[] { "成功!" }, msgs);
            }
            // The grid shows one row per main item, so the four items appear as two rows.
            Ui.Run(() => Assert.Equal(2, Ui.Find<DataGridView>(page, "dtgv").Rows.Count));
        }

        /// <summary>Leases a room through the board's 租赁 (HouseLeaseEdit); returns the lease's LeaseHouse_ID.</summary>
        private Form LeaseRoom(string roomId, string name, decimal fu = 3, List<string> msgs = null)
        {
            // The rent and deposit items must exist before the wizard can bill the lease.
            HouseItems();
            var page = Ui.OpenPage(app.Main, "HouseLeaseManage", "房屋租赁");
            // EditID picks the room the 租赁 menu item leases.
            Ui.Run(() => Ui.SetField(page, "EditID", roomId));
            var m = Dialogs.Run(() => Ui.Call(page, "租赁ToolStripMenuItem_Click", null, EventArgs.Empty), f =>
            {
                // Other windows that open during the flow are left alone.
                if (f.Name != "HouseLeaseEdit") return false;
                Ui.Find<TextBox>(f, "TxtName").Text = name;
                Ui.Find<TextBox>(f, "TxtTel").Text = "13800000000";
                // 12 contract months at 1000, one month's deposit, and rent paid fu months at a
                // time; with fu 3 this gives 4 rent bills.
                Ui.Find<NumericUpDown>(f, "TxtMonthNum").Value = 12;
                Ui.Find<TextBox>(f, "TxtPrice").Text = "1000";
                Ui.Find<NumericUpDown>(f, "TxtYaNum").Value = 1;
                Ui.Find<NumericUpDown>(f, "TxtFuNum").Value = fu;
                Ui.Find<CheckBox>(f, "ChkProduceFeeDetail").Checked = true;
                // The steps run after this callback returns. BtnNext moves to the second step, and
                // btnsave is clicked only if it became visible. With fu 0, BtnNext already
                // refuses, so the window is closed instead.
                f.BeginInvoke((MethodInvoker)(() =>
                {
                    Click(f, "BtnNext");
                    if (Ui.Find<Button>(f, "btnsave").Visible) Click(f, "btnsave");
                    if (!f.IsDisposed && f.Visible) f.Close();
                }));
                return true;
            });
            // Callers that pass msgs check the messages themselves, as the 0-month test does.
            if (msgs != null) msgs.AddRange(m);
            else Assert.Equal(new[] { "租赁成功，前往收银台进行费用结算!" }, m);
            // Returns the board page so callers can go on using its menu handlers.
            return page;
        }

        [Fact]
        public void HouseChargeItemEditKeepsItsRemark()
        {
            HouseItems();
            // Charging_Item_ID_Contact=0 picks the main rent item, because the refund item carries
            // its main item's id there.
            string id = Scalar("select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_HouseLeaseTag=1 and Charging_Item_HouseLeaseType=1 and Charging_Item_ID_Contact=0");
            string mark = Scalar("select Charging_Item_Mark from E_Basic_Charging_Item where Charging_Item_ID=" + id);
            var page = Ui.OpenPage(app.Main, "HouseChargeManage", "房屋租赁费用");
            Ui.Run(() => { var g = Ui.Find<DataGridView>(page, "dtgv"); g.Rows.Cast<DataGridViewRow>().First(r => S(r.Cells[0].Value) == id).Selected = true; });
            // The edit dialog must load the stored remark, and saving it unchanged must keep it.
            var msgs = Dialogs.Run(() => Click(page, "btnedit"), f => Fill(f, d => Assert.Equal(mark, Ui.Find<TextBox>(d, "txtMark").Text)));
            Assert.Equal(new[] { "修改成功!" }, msgs);
            Assert.Equal(mark, Scalar("select Charging_Item_Mark from E_Basic_Charging_Item where Charging_Item_ID=" + id));
            // Editing must not add items: the count is still four.
            Assert.Equal(4, Convert.ToInt32(Scalar("select count(*) from E_Basic_Charging_Item where Charging_Item_HouseLeaseTag=1")));
        }

        [Fact]
        public void ParkChargeItemsAndOwnerInfoEdit()
        {
            string div = Divide();
            var page = Ui.OpenPage(app.Main, "ParkChargeManage", "车位费用");
            // Only the division is set, so the empty name is refused.
            var msgs = Dialogs.Run(() => Click(page, "btnadd"), f => Fill(f, d => Ui.Find<ComboBox>(d, "CmbDivide").SelectedIndex = 1));
            Assert.Equal(new[] { "费用名称不能为空!" }, msgs);
            msgs = Dialogs.Run(() => Click(page, "btnadd"), f => Fill(f, d =>
            {
                Ui.Find<TextBox>(d, "TxtName").Text = "车位租金";
                Ui.Find<TextBox>(d, "TxtNameT").Text = "[退]车位租金";
                Ui.Find<ComboBox>(d, "CmbDivide").SelectedIndex = 1;
            }));
            Assert.Equal(new[] { "保存成功!" }, msgs);
            string leaseItem = Scalar("select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_Name='车位租金'");
            // The refund item is linked to the main item through Charging_Item_ID_Contact and
            // carries ParkFeeType 1.
            Assert.Equal("1", Scalar("select Charging_ParkFeeType from E_Basic_Charging_Item where Charging_Item_ID_Contact=" + leaseItem));
            Ui.Run(() => Assert.Contains(Ui.Find<DataGridView>(page, "dtgv").Rows.Cast<DataGridViewRow>(), r => S(r.Cells["退费名称"].Value) == "[退]车位租金"));
            // a second item of the same name is refused; the item itself saves under its own name
            msgs = Dialogs.Run(() => Click(page, "btnadd"), f => Fill(f, d =>
            {
                Ui.Find<TextBox>(d, "TxtName").Text = "车位租金";
                Ui.Find<TextBox>(d, "TxtNameT").Text = "[退]车位租金二";
                Ui.Find<ComboBox>(d, "CmbDivide").SelectedIndex = 1;
            }));
            // The refund name here is new, so the refusal comes from the repeated main name.
            Assert.Equal(new[] { "名称重复，请修改后再保存!" }, msgs);
            Ui.Run(() => { var g = Ui.Find<DataGridView>(page, "dtgv"); g.ClearSelection(); g.Rows.Cast<DataGridViewRow>().First(r => S(r.Cells[0].Value) == leaseItem).Selected = true; });
            // Saving the existing item under its own unchanged name passes the duplicate check.
            Assert.Equal(new[] { "保存成功!" }, Dialogs.Run(() => Click(page, "btnedit"), f => Fill(f, d => Assert.Equal("车位租金", Ui.Find<TextBox>(d, "TxtName").Text))));

            // a leased space: 修改车主信息 changes its latest record
            string room = NewRoom("P01");
            SQLHelper.Getcmd("insert into E_Basic_Parking_Area(Community_ID,Parking_Area_Name,Parking_Area_Ord) values(" + Main.CommunityID + ",'A区',1)");
            // Parking_Item_LeaseID ties the new space to the rent item just made.
            SQLHelper.Getcmd("insert into E_Basic_Parking_Item(Community_ID,Parking_Area_ID,Parking_Item_Code,Parking_Status_ID,Parking_Item_Fee,Parking_Item_LeaseID) values(" + Main.CommunityID + ",(select max(Parking_Area_ID) from E_Basic_Parking_Area),'A-001',2,300," + leaseItem + ")");
            string park = Scalar("select max(Parking_Item_ID) from E_Basic_Parking_Item");
            // One lease record for the space with car code 京A1, which the owner-info edit must
            // load and change.
            SQLHelper.Getcmd("insert into E_Fee_Lease_Parking(Community_ID,Parking_Item_ID,Room_ID,Parking_LeaseType_ID,Lease_Tel,Lease_CarCode,Lease_Price,Lease_Sdate,Lease_Edate,Lease_Money,Lease_Date) values(" + Main.CommunityID + "," + park + "," + room + ",0,'139','京A1',300,'2024-01-01','2024-12-31',3600,GETDATE())");
            var board = Ui.OpenPage(app.Main, "ParkLeaseManage", "车位租售");
            Ui.Run(() => Ui.SetField(board, "EditID", park));
            msgs = Dialogs.Run(() => Ui.Call(board, "toolStripMenuItem1_Click", null, EventArgs.Empty), f => Fill(f, d =>
            {
                Assert.Equal("京A1", Ui.Find<TextBox>(d, "TxtCarCode").Text);
                Ui.Find<TextBox>(d, "TxtCarCode").Text = "京B2";
            }));
            Assert.Equal(new[] { "修改成功!" }, msgs);
            Assert.Equal("京B2", Scalar("select Lease_CarCode from E_Fee_Lease_Parking where Parking_Item_ID=" + park));
        }

        [Fact]
        public void RecordOtherIncomePrintItsBillAndFilterByStatus()
        {
            var page = Ui.OpenPage(app.Main, "OtherRecordManage", "其他收支管理");
            // Type, account and amount are set but the name is left empty.
            var msgs = Dialogs.Run(() => Click(page, "btnadd"), f => Fill(f, d =>
            {
                Ui.Find<ComboBox>(d, "CmbBillType").SelectedIndex = 1;
                Ui.Find<ComboBox>(d, "CmbReceiveMoney").SelectedIndex = 1;
                Ui.Find<TextBox>(d, "TxtAmount").Text = "88";
            }));
            Assert.Equal(new[] { "保存失败：收支名称不能为空!" }, msgs);
            foreach (var n in new[] { "场地租金", "广告收入" })
            {
                msgs = Dialogs.Run(() => Click(page, "btnadd"), f => Fill(f, d =>
                {
                    Ui.Find<ComboBox>(d, "CmbBillType").SelectedIndex = 1;
                    Ui.Find<ComboBox>(d, "CmbReceiveMoney").SelectedIndex = 1;
                    Ui.Find<TextBox>(d, "TxtName").Text = n;
                    Ui.Find<TextBox>(d, "TxtAmount").Text = "88";
                }));
                Assert.Equal(new[] { "保存成功!" }, msgs);
            }
            string id = Scalar("select Usual_Other_ID from U_Basic_Other_Record where Usual_Other_Name='场地租金'");
            string id2 = Scalar("select Usual_Other_ID from U_Basic_Other_Record where Usual_Other_Name='广告收入'");

            // the bill shows the record and counts a print
            Dictionary<string, string> pars = null;
            Ui.Run(() => { var g = Ui.Find<DataGridView>(page, "dtgv"); g.ClearSelection(); g.Rows.Cast<DataGridViewRow>().First(r => S(r.Cells[0].Value) == id).Selected = true; });
            Dialogs.Run(() => Ui.Call(page, "dtgv_DoubleClick", null, EventArgs.Empty), f =>
            {
                if (f.Name != "OtherBill") return false;   // the print window
                var viewer = Ui.Find<AxgrproLib.AxGRDisplayViewer>(f, "axGRDisplayViewer1");
                // The report parameters are copied while the print window is still open.
                pars = new Dictionary<string, string>(viewer.Report.Parameters);
                // BtnPrint_Click runs after the callback returns. Printing raises the record's
                // print count to 1, which is checked below.
                f.BeginInvoke((MethodInvoker)(() => { Ui.Call(f, "BtnPrint_Click", null, EventArgs.Empty); f.Close(); }));
                return true;
            });
            Assert.Equal("场地租金", pars["名称"]);
            Assert.Equal("88.00", pars["金额"]);
            Assert.Equal("示例小区", pars["小区名称"]);
            Assert.Equal("1", Scalar("select Usual_Other_Print from U_Basic_Other_Record where Usual_Other_ID=" + id));

            // edit (修改) the other one to 作废, then filter by status
            Ui.Run(() => { var g = Ui.Find<DataGridView>(page, "dtgv"); g.ClearSelection(); var r = g.Rows.Cast<DataGridViewRow>().First(x => S(x.Cells[0].Value) == id2); r.Selected = true; Ui.Call(page, "dtgv_Click", null, EventArgs.Empty); });
            msgs = Dialogs.Run(() => Click(page, "btnedit"), f => Fill(f, d =>
            {
                Assert.Equal("广告收入", Ui.Find<TextBox>(d, "TxtName").Text);
                // Index 2 of the dialog's status list is the voided state, and the page filter
                // below uses the same index.
                Ui.Find<ComboBox>(d, "CmbBillStatus").SelectedIndex = 2;
            }));
            Assert.Equal(new[] { "保存成功!" }, msgs);
            var names = Ui.Get(() =>
            {
                // With index 2 selected, the status filter must return only the voided record.
                Ui.Find<ComboBox>(page, "cmbBillStatus").SelectedIndex = 2;
                Click(page, "btnsele");
                return Ui.Find<DataGridView>(page, "dtgv").Rows.Cast<DataGridViewRow>().Select(r => S(r.Cells["名称"].Value)).ToList();
            });
            Assert.Equal(new[] { "广告收入" }, names);

            // delete both: the printed bill is kept, as the message says
            Ui.Run(() => { Ui.Find<ComboBox>(page, "cmbBillStatus").SelectedIndex = 0; Click(page, "btnsele"); var g = Ui.Find<DataGridView>(page, "dtgv"); g.ClearSelection(); foreach (DataGridViewRow r in g.Rows) if (S(r.Cells[0].Value) == id || S(r.Cells[0].Value) == id2) r.Selected = true; });
            // Both records are selected for one delete: the printed one survives and the other is
            // removed.
            msgs = Dialogs.Run(() => Click(page, "btndelete"));
            Assert.Equal("删除完成！已打印过的单据没有删除！", msgs.Last());
            Assert.Equal("1", Scalar("select count(*) from U_Basic_Other_Record where Usual_Other_ID=" + id));
            Assert.Equal("0", Scalar("select count(*) from U_Basic_Other_Record where Usual_Other_ID=" + id2));
        }
    }
}
