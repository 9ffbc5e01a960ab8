/*
 * Tests meter reading, receivable generation, periodic and parking fees, receipt date changes,
 * heating tags, charge-date search, and the rounding and month-splitting helpers. Fixture rows are
 * inserted with SQLHelper.Getcmd, and their ids are read back as the largest key of each table.
 * Rooms builds a building, Item creates a charge item and gives it to rooms, Read fills and saves
 * a meter page's reading sheet, and Fee reads one receivable. Tests open pages through Ui.OpenPage
 * and answer dialogs with Dialogs.Run. They then compare stored amounts with worked examples.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;
using PropertyMS.Setting;
using Xunit;
using static PropertyMS.Tests.LeaseTests;

namespace PropertyMS.Tests
{
    /// <summary>Meters, receivables and billing dates.</summary>
    [Collection("App")]
    public class MeterTests
    {
        private readonly AppFixture app;
        public MeterTests(AppFixture app) { this.app = app; }

        /// <summary>
        /// Convert.ToString turns null and DBNull into "", so empty cells and missing scalars
        /// compare as "".
        /// </summary>
        private static string S(object o) { return Convert.ToString(o); }
        private static string Scalar(string sql) { return S(AppFixture.Scalar(sql)); }
        private static decimal Dec(string sql) { return Convert.ToDecimal(AppFixture.Scalar(sql)); }
        /// <summary>
        /// Takes the largest key as the id of the row just inserted, so each call has to follow its
        /// insert directly.
        /// </summary>
        private static string Id(string table, string key) { return Scalar("select max(" + key + ") from " + table); }

        /// <summary>A building with one unit and rooms of the given areas (billed, occupied); returns floor id and room ids.</summary>
        private static string[] Rooms(string name, params decimal[] areas)
        {
            string c = Main.CommunityID;
            SQLHelper.Getcmd("insert into E_Basic_Info_Floor(Community_ID,Floor_Name,Floor_Ord) values(" + c + ",'" + name + "',9)");
            string floor = Id("E_Basic_Info_Floor", "Floor_ID");
            SQLHelper.Getcmd("insert into E_Basic_Info_Unit(Floor_ID,Unit_Name,Unit_Ord) values(" + floor + ",'1单元',1)");
            string unit = Id("E_Basic_Info_Unit", "Unit_ID");
            var ids = new[] { floor }.ToList();
            for (int i = 0; i < areas.Length; i++)
            {
                // The name is pasted inside SQL quotes, so it must not contain a quote. The first
                // room, i=0, always has phone 13900000, which the charge-date search test relies
                // on.
                SQLHelper.Getcmd("insert into E_Basic_Info_Room(Community_ID,Floor_ID,Unit_ID,Room_Code,Room_Floor,Building_Area,Sale_Type,Empty_Room,Room_Owner,Tel,Charging_Date) values(" + c + "," + floor + "," + unit + ",'" + name + "-" + (101 + i) + "',1," + areas[i] + ",1,1,'业主" + i + "','1390000" + i + "','2026-01-01')");
                ids.Add(Id("E_Basic_Info_Room", "Room_ID"));
            }
            return ids.ToArray();
        }

        /// <summary>A charge item given to the rooms; returns its id.</summary>
        private static string Item(string name, string columns, string values, params string[] rooms)
        {
            SQLHelper.Getcmd("insert into E_Basic_Charging_Item(Community_ID,Charging_Item_Name,Charging_Item_Status," + columns + ") values(" + Main.CommunityID + ",'" + name + "',1," + values + ")");
            string id = Id("E_Basic_Charging_Item", "Charging_Item_ID");
            foreach (string r in rooms)
                SQLHelper.Getcmd("insert into E_Basic_Distribut_Charging(Community_ID,Room_ID,Charging_Item_ID,Charging_Type_ID) select " + Main.CommunityID + "," + r + "," + id + ",Charging_Type_ID from E_Basic_Charging_Item where Charging_Item_ID=" + id);
            return id;
        }

        /// <summary>Builds the reading sheet of an item on a meter page, types the readings (null = left empty) and saves.</summary>
        private static System.Collections.Generic.List<string> Read(Form page, string item, params string[] readings)
        {
            Ui.Run(() => Ui.Find<ComboBox>(page, "CmbCharge").SelectedValue = Convert.ToInt32(item));
            var msgs = Dialogs.Run(() => Click(page, "btnsele"));
            Ui.Run(() =>
            {
                var g = Ui.Find<DataGridView>(page, "dtgv");
                Assert.Equal(readings.Length, g.Rows.Count);
                for (int i = 0; i < readings.Length; i++)
                {
                    g.CurrentCell = g.Rows[i].Cells[9];
                    g.Rows[i].Selected = true;
                    if (readings[i] != null) g.Rows[i].Cells[9].Value = readings[i];
                }
            });
            msgs.AddRange(Dialogs.Run(() => Click(page, "BtnSave")));
            return msgs;
        }

        /// <summary>
        /// An item's wastage fee is stored under the same Charging_Item_ID, so the receivable name
        /// tells the item's own fee apart from its wastage.
        /// </summary>
        private static decimal Fee(string item, string room, string name)
        {
            return Dec("select Fee_Amount from E_Fee_Accounts_Receivable where Charging_Item_ID=" + item + " and Room_ID=" + room + " and Charging_Item_Name='" + name + "'");
        }

        [Fact]
        public void RoomMeterReadingsBillUsageTimesPriceAndWastage()
        {
            // Follows the billing cycle. Saving with nothing entered is refused. The first
            // readings are stored but bill nothing, because there is no previous reading yet. The
            // second round bills usage of 12.5 and 30 units.
            var ids = Rooms("水表楼", 60, 90);
            // 2.35 a unit, one decimal rounded half away from zero; wastage 0.1 a unit
            string item = Item("分户水费", "Charging_Type_ID,Meter_Type,Charging_Item_Price,Charging_Item_PointNumber,Charging_Item_PointType,Wastage_Fee_Name,Wastage_Fee", "2,1,2.35,1,1,'水损耗',0.1", ids[1], ids[2]);
            var page = Ui.OpenPage(app.Main, "RoomMeterManage", "抄分户表");
            Assert.Contains("保存失败：未录入本期读数，无法保存数据！", Read(page, item, null, null));
            Assert.Equal("0", Scalar("select count(*) from E_Fee_Meter_Reading where Charging_Item_ID=" + item));
            var first = Read(page, item, "100", "200");
            Assert.Contains("保存完成！\n成功： 2 条。", first);
            Assert.Contains("没有需要生成应收的明细！", first);
            var second = Read(page, item, "112.5", "230");
            Assert.Contains("应生成： 2 条。\n成功： 2 条。", second);
            Assert.Equal(29.4m, Fee(item, ids[1], "分户水费"));   // 12.5 × 2.35 = 29.375
            Assert.Equal(1.3m, Fee(item, ids[1], "水损耗"));      // 12.5 × 0.1 = 1.25
            Assert.Equal(70.5m, Fee(item, ids[2], "分户水费"));   // 30 × 2.35
            // 30 × 0.1 = 3.0.
            Assert.Equal(3.0m, Fee(item, ids[2], "水损耗"));
            // Every reading that has a previous reading must have been marked billed, so none may
            // remain at status 0.
            Assert.Equal("0", Scalar("select count(*) from E_Fee_Meter_Reading where Befor_Reading is not null and Meter_Fee_Status=0 and Charging_Item_ID=" + item));

            var list = Ui.OpenPage(app.Main, "RoomMeterItem", "分户抄表明细");
            Ui.Run(() =>
            {
                Ui.Call(list, "Refresh_Method");   // the page may be open already
                var g = Ui.Find<DataGridView>(list, "dtgv");
                // Column 13 holds the item id and column 9 the billing state. Two rounds of two
                // rooms give four readings, and only the second round's two are billed.
                var rows = g.Rows.Cast<DataGridViewRow>().Where(r => S(r.Cells[13].Value) == item).ToList();
                Assert.Equal(4, rows.Count);
                Assert.Equal(2, rows.Count(r => S(r.Cells[9].Value) == "已生成"));
            });
        }

        [Fact]
        public void RoomMeterItemEditsAReadingAndBillsIt()
        {
            var ids = Rooms("电表楼", 50);
            string item = Item("分户电费", "Charging_Type_ID,Meter_Type,Charging_Item_Price,Charging_Item_PointNumber,Charging_Item_PointType", "2,1,0.6,2,1", ids[1]);
            // Inserts a reading from 10 to 20 directly, so the edit starts from a known row.
            SQLHelper.Getcmd("insert into E_Fee_Meter_Reading(Community_ID,Charging_Item_ID,Room_ID,Account_Month,Befor_Date,Befor_Reading,Now_Date,Now_Reading) values(" + Main.CommunityID + "," + item + "," + ids[1] + ",'2026-02','2026-01-01',10,'2026-02-01',20)");
            string reading = Id("E_Fee_Meter_Reading", "Meter_Fee_ID");
            var list = Ui.OpenPage(app.Main, "RoomMeterItem", "分户抄表明细");
            Ui.Run(() =>
            {
                list.BringToFront();
                var g = Ui.Find<DataGridView>(list, "dtgv");
                Ui.Call(list, "Refresh_Method");
                var row = g.Rows.Cast<DataGridViewRow>().First(r => S(r.Cells[0].Value) == reading);
                g.ClearSelection();
                row.Selected = true;
                // EditID is set along with the row selection, so btnedit opens this exact reading.
                Ui.SetField(list, "EditID", reading);
            });
            // Raising the current reading to 45.5 makes usage 35.5. The receivable found
            // afterwards shows that generation ran after the question about auto-generating.
            var msgs = Dialogs.Run(() => Click(list, "btnedit"), f => Fill(f, d =>
            {
                Assert.Equal("MeterItemEdit", d.Name);
                Ui.Find<TextBox>(d, "TxtNNum").Text = "45.5";
            }));
            Assert.Contains("修改成功！是否自动生成应收？", msgs);
            Assert.Equal(45.5m, Dec("select Now_Reading from E_Fee_Meter_Reading where Meter_Fee_ID=" + reading));
            Assert.Equal(21.3m, Fee(item, ids[1], "分户电费"));   // 35.5 × 0.6
        }

        [Fact]
        public void SharedMeterSplitsUsageByArea()
        {
            var ids = Rooms("公摊楼", 60, 90);
            // community-wide meter split by area, 1.333 a unit, two decimals cut off
            string item = Item("公摊电费", "Charging_Type_ID,Meter_Type,MeterShare_ID,MeterShare_ChargeType,Charging_Item_Price,Charging_Item_PointNumber,Charging_Item_PointType", "2,2,1,2,1.333,2,2", ids[1], ids[2]);
            var page = Ui.OpenPage(app.Main, "PublicMeterManage", "抄公摊表");
            // A shared meter has one sheet row. The first reading 1000 only sets the start, and
            // 1100 then gives usage 100.
            Assert.Contains("没有需要生成应收的明细！", Read(page, item, "1000"));
            var msgs = Read(page, item, "1100");
            // The success text may come in any message, so all of them are joined before
            // searching.
            Assert.Contains("成功： 2 条。", string.Join("|", msgs));
            Assert.Equal(53.32m, Fee(item, ids[1], "公摊电费"));  // 100 × 60/150 × 1.333 = 53.32
            Assert.Equal(79.98m, Fee(item, ids[2], "公摊电费"));  // 60 × 1.333 = 79.98
            Assert.Equal("0", Scalar("select count(*) from E_Fee_Meter_Reading where Befor_Reading is not null and Meter_Fee_Status=0 and Charging_Item_ID=" + item));
        }

        [Fact]
        public void SharedMeterSheet_ImportLeavesPreviousReadingsWithoutTheRight_AndExportKeepsToTheSheetsItem()
        {
            var ids = Rooms("导入楼", 60);
            // Two shared items at different sharing levels, MeterShare_ID 2 and 1, both given to
            // the same room.
            string floorItem = Item("楼座公摊费", "Charging_Type_ID,Meter_Type,MeterShare_ID,MeterShare_ChargeType,Charging_Item_Price", "2,2,2,2,1", ids[1]);
            string communityItem = Item("小区公摊费", "Charging_Type_ID,Meter_Type,MeterShare_ID,MeterShare_ChargeType,Charging_Item_Price", "2,2,1,2,1", ids[1]);
            var page = Ui.OpenPage(app.Main, "PublicMeterManage", "抄公摊表");
            Ui.Run(() => Ui.Find<ComboBox>(page, "CmbCharge").SelectedValue = Convert.ToInt32(floorItem));
            Dialogs.Run(() => Click(page, "btnsele"));
            var g = Ui.Get(() => Ui.Find<DataGridView>(page, "dtgv"));
            // The sheet's 小区 column must hold the community name exactly as the page shows it, so
            // it is read from the grid.
            string community = Ui.Get(() => S(g.Rows.Cast<DataGridViewRow>().Single(r => S(r.Cells["楼座"].Value) == "导入楼").Cells["小区"].Value));
            string sheet = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pms-public-" + Guid.NewGuid().ToString("N") + ".xls");
            ExcelTests.WriteBook(sheet, new[] { "小区", "楼座", "上期抄表日期", "上期读数", "本期读数" }, new[] { community, "导入楼", "2026-01-01", "50", "80" });
            // a user without 抄公摊表-修改上期读数
            object key = Main.HP.Keys.Cast<object>().Single(k => S(Main.HP[k]) == "PublicMeterManageEditBefore");
            Main.HP.Remove(key);
            try
            {
                var msgs = Dialogs.Run(() => Click(page, "BtnImport"), Dialogs.FileDialog(sheet));
                // Although the sheet gives a previous reading of 50, the page counts none to
                // import and leaves 上期读数 empty; only the current reading goes in.
                Assert.Equal(new[] { "上期读数应导入：0 个，成功：0 个，失败：0 个。\n本期读数应导入：1 个，成功：1 个，失败：0 个。" }, msgs);
                Assert.Equal("", Ui.Get(() => S(g.Rows.Cast<DataGridViewRow>().Single(r => S(r.Cells["楼座"].Value) == "导入楼").Cells["上期读数"].Value)));
            }
            finally { Main.HP[key] = "PublicMeterManageEditBefore"; System.IO.File.Delete(sheet); }
            // another sharing level chosen after the sheet was built
            Ui.Run(() => Ui.Find<ComboBox>(page, "CmbCharge").SelectedValue = Convert.ToInt32(communityItem));
            // Switching the combo to the community item without rebuilding the sheet makes export
            // refuse.
            Assert.Equal(new[] { "所选仪表跟生成抄表单的仪表不一致，无法导出！" }, Dialogs.Run(() => Click(page, "BtnExport")));
        }

        [Fact]
        public void PeriodicFeesForTwoMonths()
        {
            var ids = Rooms("周期楼", 60, 90);
            // The fixed fee of 100 a month goes to both rooms and the area fee of 1.2 × area only
            // to the 60 m² room. Two months × three room-items make the six receivables.
            string fixedItem = Item("物业费T7", "Charging_Type_ID,Charging_Item_Formula,Charging_Item_Price,Charging_Item_PointNumber,Charging_Item_PointType", "1,'固定金额/月',100,2,1", ids[1], ids[2]);
            string areaItem = Item("面积费T7", "Charging_Type_ID,Charging_Item_Formula,Charging_Item_Price,Charging_Item_PointNumber,Charging_Item_PointType", "1,'建筑面积*单价/月',1.2,2,1", ids[1]);
            var arm = Ui.OpenPage(app.Main, "AccountsReceivableManage", "应收管理");
            // Ui.Call invokes the page's openwindow with "Cycle". Checkboxes in panelFee are named
            // by item id, so only the two test items are ticked.
            var msgs = Dialogs.Run(() => Ui.Call(arm, "openwindow", "Cycle"), f => Fill(f, d =>
            {
                Assert.Equal("ProduceCycleAddEdit", d.Name);
                Ui.Find<ComboBox>(d, "CmbFloor").SelectedValue = Convert.ToInt32(ids[0]);
                Ui.Find<DateTimePicker>(d, "TxtSDate").Value = new DateTime(2026, 1, 16);
                Ui.Find<DateTimePicker>(d, "TxtEDate").Value = new DateTime(2026, 2, 28);
                foreach (var cb in Ui.Find<FlowLayoutPanel>(d, "panelFee").Controls.OfType<CheckBox>())
                    cb.Checked = cb.Name == fixedItem || cb.Name == areaItem;
            }));
            Assert.Equal(new[] { "应生成 6 条。\n成功 6 条。" }, msgs);
            Assert.Equal(51.61m, Dec("select Fee_Amount from E_Fee_Accounts_Receivable where Charging_Item_ID=" + fixedItem + " and Room_ID=" + ids[1] + " and Account_Month='2026-01'")); // 100 × 16/31
            // February is a full month for room 102, so its fixed fee is the whole 100.
            Assert.Equal(100m, Dec("select Fee_Amount from E_Fee_Accounts_Receivable where Charging_Item_ID=" + fixedItem + " and Room_ID=" + ids[2] + " and Account_Month='2026-02'"));
            Assert.Equal(37.16m, Dec("select Fee_Amount from E_Fee_Accounts_Receivable where Charging_Item_ID=" + areaItem + " and Account_Month='2026-01'"));   // 60 × 1.2 × 16/31
            // 60 × 1.2 = 72 for the full month of February.
            Assert.Equal(72m, Dec("select Fee_Amount from E_Fee_Accounts_Receivable where Charging_Item_ID=" + areaItem + " and Account_Month='2026-02'"));
            Ui.Run(() =>
            {
                var g = Ui.Find<DataGridView>(arm, "dtgv");
                Assert.Contains(g.Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => S(c.Value) == "物业费T7"));
            });
            // the same period again: every room continues after its last receivable, so nothing is made twice
            var again = Dialogs.Run(() => Ui.Call(arm, "openwindow", "Cycle"), f => Fill(f, d =>
            {
                Ui.Find<ComboBox>(d, "CmbFloor").SelectedValue = Convert.ToInt32(ids[0]);
                Ui.Find<DateTimePicker>(d, "TxtSDate").Value = new DateTime(2026, 1, 16);
                Ui.Find<DateTimePicker>(d, "TxtEDate").Value = new DateTime(2026, 2, 28);
                foreach (var cb in Ui.Find<FlowLayoutPanel>(d, "panelFee").Controls.OfType<CheckBox>()) cb.Checked = cb.Name == fixedItem;
            }));
            Assert.Equal(new[] { "应生成 0 条。" }, again);
        }

        [Fact]
        public void ParkingManagementFee()
        {
            var ids = Rooms("车位楼", 80);
            // A type-0 item priced at 50 and given to no room, used only as the parking item's
            // management fee.
            string item = Item("车位管理费T7", "Charging_Type_ID,Charging_Item_Price,Charging_Item_PointNumber,Charging_Item_PointType", "0,50,2,1");
            SQLHelper.Getcmd("insert into E_Basic_Parking_Area(Community_ID,Parking_Area_Name) values(" + Main.CommunityID + ",'T7区')");
            SQLHelper.Getcmd("insert into E_Basic_Parking_Item(Community_ID,Parking_Area_ID,Parking_Item_Code,Parking_Status_ID,Parking_Item_ManageFee,Parking_Item_ManageID) values(" + Main.CommunityID + "," + Id("E_Basic_Parking_Area", "Parking_Area_ID") + ",'T7-001',3,50," + item + ")");
            string park = Id("E_Basic_Parking_Item", "Parking_Item_ID");
            // Lease type 1 for the test room, with charging from 2026-01-01.
            SQLHelper.Getcmd("insert into E_Fee_Lease_Parking(Community_ID,Parking_Item_ID,Room_ID,Parking_LeaseType_ID,Lease_CarCode,Lease_BuyDate,Lease_ChargeDate) values(" + Main.CommunityID + "," + park + "," + ids[1] + ",1,'鲁A12345','2026-01-01','2026-01-01')");
            var arm = Ui.OpenPage(app.Main, "AccountsReceivableManage", "应收管理");
            Func<Form, bool> fill = f => Fill(f, d =>
            {
                Assert.Equal("ProduceManageFeeAddEdit", d.Name);
                Ui.Find<DateTimePicker>(d, "TxtEDate").Value = new DateTime(2026, 2, 28);
            });
            // Generating up to 2026-02-28 bills January and February at 50 each, which is one
            // receivable of 100 tied to the lease through Contact_ID.
            var msgs = Dialogs.Run(() => Ui.Call(arm, "openwindow", "ManageFee"), fill);
            Assert.Contains("应生成 1 条。\n成功 1 条。", msgs);
            string lease = Scalar("select max(Lease_ID) from E_Fee_Lease_Parking where Parking_Item_ID=" + park);
            // After generation, the newest lease of this parking item must carry type 4.
            Assert.Equal("4", Scalar("select Parking_LeaseType_ID from E_Fee_Lease_Parking where Lease_ID=" + lease));
            Assert.Equal(100m, Dec("select Fee_Amount from E_Fee_Accounts_Receivable where Contact_ID=" + lease + " and Parking_Item_ID=" + park + " and Room_ID=" + ids[1] + " and Charging_Item_ID=" + item));
            // The second run must find nothing left to bill.
            Assert.Contains("没有需要生成管理费的车位！", Dialogs.Run(() => Ui.Call(arm, "openwindow", "ManageFee"), fill));
        }

        [Fact]
        public void ReceiptDateIsChanged()
        {
            var ids = Rooms("单据楼", 70);
            // the community's last hand-over ends 2040-02-01 (later than any other test's)
            SQLHelper.Getcmd("insert into E_Fee_Charging_Up(Community_ID,Charging_Start_Date,Charging_End_Date) values(" + Main.CommunityID + ",'2040-01-01','2040-02-01')");
            // The first receipt falls inside the hand-over period and the second, dated
            // 2040-03-01, falls after it. bill takes the second one's id because it is inserted
            // last.
            string cols = "insert into E_Fee_Charge_Record(Community_ID,Room_ID,Charge_Record_No,Charging_Item_Name,Amount_Money,Charge_Record_User,Charge_Record_Date) values(" + Main.CommunityID + "," + ids[1];
            SQLHelper.Getcmd(cols + ",'JFT7000000','物业费,',100,'admin','2040-01-15 09:00:00')");
            SQLHelper.Getcmd(cols + ",'JFT7000001','物业费,',100,'admin','2040-03-01 09:00:00')");
            string bill = Id("E_Fee_Charge_Record", "Charge_Record_ID");
            var page = Ui.OpenPage(app.Main, "BillDateManagent", "修改单据日期");
            // Searches by receipt number, expects exactly one grid row and selects it for btnedit.
            Action<string> find = no =>
            {
                Ui.Run(() => Ui.Find<TextBox>(page, "txtsele").Text = no);
                Assert.Empty(Dialogs.Run(() => Click(page, "btnsele")));
                Ui.Run(() =>
                {
                    var g = Ui.Find<DataGridView>(page, "dtgv");
                    Assert.Equal(1, g.Rows.Count);
                    g.Rows[0].Selected = true;
                });
            };
            // the page opens on the user's community and reads its last hand-over: a receipt dated before it is refused
            Ui.Run(() => Assert.Equal(Main.CommunityID, Convert.ToString(Ui.Find<ComboBox>(page, "CmbCommunity").SelectedValue)));
            find("JFT7000000");
            Assert.Equal(new[] { "已交账的单据不允许修改！" }, Dialogs.Run(() => Click(page, "btnedit")));
            find("JFT7000001");
            Func<DateTime, Func<Form, bool>> edit = date => f => Fill(f, d =>
            {
                Assert.Equal("BillDateManagentEdit", d.Name);
                Ui.Find<DateTimePicker>(d, "TxtDate").Value = date;
            });
            // The new date and time must be stored to the second, not only as a day.
            Assert.Equal(new[] { "修改成功！" }, Dialogs.Run(() => Click(page, "btnedit"), edit(new DateTime(2040, 3, 5, 10, 30, 0))));
            Assert.Equal(new DateTime(2040, 3, 5, 10, 30, 0), Convert.ToDateTime(AppFixture.Scalar("select Charge_Record_Date from E_Fee_Charge_Record where Charge_Record_ID=" + bill)));
            Ui.Run(() => Assert.Contains("2040", S(Ui.Find<DataGridView>(page, "dtgv").Rows[0].Cells["操作日期"].Value)));
        }

        [Fact]
        public void HeatingTagsPage()
        {
            var page = Ui.OpenPage(app.Main, "MeterTuiTag", "供暖费标签");
            var msgs = Dialogs.Run(() => Click(page, "btnadd"), f => Fill(f, d =>
            {
                Ui.Find<TextBox>(d, "txtMeterTuiTag_Name").Text = "2026采暖季";
                // Choosing index 0 of the status combo has to be stored as status 1.
                Ui.Find<ComboBox>(d, "txtMeterTuiTag_Status").SelectedIndex = 0;
            }));
            Assert.Equal("1", Scalar("select MeterTuiTag_Status from E_Basic_MeterTuiTag where MeterTuiTag_Name='2026采暖季'"));
            Ui.Run(() => Assert.Contains(Ui.Find<DataGridView>(page, "dtgv").Rows.Cast<DataGridViewRow>(), r => S(r.Cells[1].Value) == "2026采暖季"));
        }

        [Fact]
        public void SetChargeDateSearchFindsThePhone()
        {
            // The room gets phone 13900000. Earlier rooms with the same phone may also match, so
            // the check only needs this room among the results.
            Rooms("计费日楼", 66);
            var page = Ui.OpenPage(app.Main, "SetChargeDateManage", "设置计费日期");
            Ui.Run(() => Ui.Find<TextBox>(page, "txtsele").Text = "13900000");
            Dialogs.Run(() => Click(page, "btnsele"));
            Ui.Run(() => Assert.Contains(Ui.Find<DataGridView>(page, "dtgv").Rows.Cast<DataGridViewRow>(), r => S(r.Cells["房间"].Value) == "计费日楼-101"));
        }

        /// <summary>(value, decimals, rounding type, expected): type 1 rounds half away from zero, 2 cuts, 3 rounds up (towards zero for negatives).</summary>
        public static readonly TheoryData<string, int, int, decimal> Roundings = new TheoryData<string, int, int, decimal>
        {
            { "29.375", 1, 1, 29.4m },   // round half away from zero
            { "1.25", 1, 1, 1.3m },
            { "1.005", 2, 1, 1.01m },
            { "-1.005", 2, 1, -1.01m },
            { (100m * 30 / 31).ToString(), 2, 1, 96.77m },
            { "29.375", 1, 2, 29.3m },   // cut off
            { "1.239", 2, 2, 1.23m },
            { "29.31", 1, 3, 29.4m },    // round up
            { "29.3", 1, 3, 29.3m },
            { "1.231", 2, 3, 1.24m },
            { "", 2, 1, 0m },
        };

        /// <summary>
        /// Each case passes the value as a string. "1.005" therefore parses to an exact decimal and
        /// rounds to 1.01 with no binary error. 100 × 30/31 = 96.774… becomes 96.77, a value
        /// already at the precision, such as 29.3, is left unchanged by rounding up, and "" gives
        /// 0.
        /// </summary>
        [Theory]
        [MemberData(nameof(Roundings))]
        public void RoundingModes(string value, int decimals, int type, decimal expected)
        {
            Assert.Equal(expected, InitForm.SetDecimalPointNew(value, decimals, type));
        }

        [Fact]
        public void MonthRowsSplitAPeriodByCalendarMonth()
        {
            // The period is split into per-month start and end pairs: Jan 16–31, all of February
            // (28 days in 2026), and Mar 1–10.
            var rows = ProduceCycleAddEdit.MonthRows(new DateTime(2026, 1, 16), new DateTime(2026, 3, 10));
            Assert.Equal(new[] { "01-16..01-31", "02-01..02-28", "03-01..03-10" }, rows.Select(r => r[0].ToString("MM-dd") + ".." + r[1].ToString("MM-dd")));
            // A full month gives the whole amount. 16 of January's 31 days give 51.6129…, which
            // the test rounds to 51.61.
            Assert.Equal(100m, ProduceCycleAddEdit.MonthAmount(100, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)));
            Assert.Equal(51.61m, Math.Round(ProduceCycleAddEdit.MonthAmount(100, new DateTime(2026, 1, 16), new DateTime(2026, 1, 31)), 2)); // 100 × 16/31
        }
    }
}
