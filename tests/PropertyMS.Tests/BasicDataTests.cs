/*
 * Drives the PropertyMS forms through their own buttons and dialogs, then checks the result both
 * in the database and in the grids, combo items and labels of the other pages that read those
 * rows. All tests share the one AppFixture of the "App" collection, so xUnit runs them one after
 * another against the same Main form and database, and each test finds its rows again by the names
 * it typed. Rows are made in dependency order (floor, then unit, then room; divide, then charging
 * item, then distribution), because each dialog needs the id that the previous step read back with
 * AppFixture.Scalar. The strings returned by Edit and Dialogs.Run are searched for the page's
 * messages, such as "保存成功！" or a refusal, before the tables are checked. NewRoom, RoomDialog and
 * RoomRecord are the shared setup for the tests that need a room or one of its record dialogs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.Setting;
using Xunit;
using static PropertyMS.Tests.Pages;

namespace PropertyMS.Tests
{
    /// <summary>Basic data pages: each page creates its rows through its own dialog, then the page that uses them reads them back.</summary>
    [Collection("App")]
    public class BasicDataTests
    {
        /// <summary>
        /// The fixture xUnit injects for the "App" collection; app.Main is the form every page is
        /// opened from, and static state such as Main.CommunityID and Main.ReceiveSet is read
        /// through Main.
        /// </summary>
        private readonly AppFixture app;

        public BasicDataTests(AppFixture app) { this.app = app; }

        /// <summary>A floor, a unit and two rooms with owners; the room list and Main's workbench lookup find them; a floor with units is not deleted.</summary>
        [Fact]
        public void FloorUnitRoom_ShowInRoomListAndWorkbench()
        {
            string floor = U("楼"), unit = U("单元"), owner = U("业主");
            var floors = Ui.OpenPage(app.Main, "FloorManage", "楼座管理");
            // The empty Floor_Name is tried first and must be answered with the page's prompt
            // rather than saved; the same call with a name then succeeds.
            Assert.Contains("请输入楼座名称！", Edit(floors, "btnadd", "Floor_Name", "", "Floor_Ord", "1"));
            Assert.Contains("保存成功！", Edit(floors, "btnadd", "Floor_Name", floor, "Floor_Ord", "1"));
            Assert.Contains(Grid(floors).Rows.Cast<DataRow>(), r => r["楼座名称"].ToString() == floor);
            // The page assigns Floor_ID, so it is read back by the unique name; the unit dialog,
            // both room dialogs and the existence check at the end all need it.
            string floorId = AppFixture.Scalar("select Floor_ID from E_Basic_Info_Floor where Floor_Name='" + floor + "'").ToString();

            var units = Ui.OpenPage(app.Main, "UnitManage", "单元管理");
            Assert.Contains("保存成功！", Edit(units, "btnadd", "Floor_ID", floorId, "Unit_Name", unit, "Unit_Ord", "1"));
            string unitId = AppFixture.Scalar("select Unit_ID from E_Basic_Info_Unit where Unit_Name='" + unit + "'").ToString();

            foreach (string code in new[] { "101", "102" })
            {
                // The room dialog is built directly, with floors as owner; the handler fills the
                // fields and posts the save click with BeginInvoke, so the click and any message
                // box it raises run on the dialog's own message loop after the handler has
                // returned.
                var texts = Dialogs.Run(() => new RoomManageAddEdit { Owner = floors, StartPosition = FormStartPosition.CenterScreen, Text = "新增", FormType = "新增" }.ShowDialog(), dlg =>
                {
                    // Fields are given as name/value pairs; the owner and Tel both end in the room
                    // code, so the two rooms differ and each owner can be matched exactly later.
                    Fill(dlg, new object[] { "Floor_ID", floorId, "Unit_ID", unitId, "Room_Code", code, "Room_Floor", "1", "Building_Area", "89.5", "Room_Owner", owner + code, "Tel", "138" + code });
                    dlg.BeginInvoke((MethodInvoker)(() => Ui.Find<Button>(dlg, "btnsave").PerformClick()));
                    return true;
                });
                Assert.Contains("保存成功！", texts);
            }
            // Rows are ordered by Room_Code, so Rows[1] is room 102 and its owner must be owner
            // followed by "102".
            var rooms = AppFixture.Query("select Room_Code,Room_Owner,Floor_ID,HouseLeaseStatus_ID from E_Basic_Info_Room where Unit_ID=" + unitId + " order by Room_Code");
            Assert.Equal(2, rooms.Rows.Count);
            Assert.Equal(owner + "102", rooms.Rows[1]["Room_Owner"]);

            // Main's workbench lookup finds the rooms by owner.
            var items = Ui.Get(() =>
            {
                // The owner text is typed into CmbSeleRoom and BtnSele_Click is called directly;
                // the drop-down is closed again before the items are read back as strings.
                var cmb = Ui.Find<ComboBox>(app.Main, "CmbSeleRoom");
                cmb.Text = owner;
                Ui.Call(app.Main, "BtnSele_Click", null, EventArgs.Empty);
                cmb.DroppedDown = false;
                return cmb.Items.Cast<object>().Select(o => o.ToString()).ToList();
            });
            // Both rooms are found by the shorter owner text, and each item reads the room code, a
            // space, then the full owner name.
            Assert.Equal(new[] { "101 " + owner + "101", "102 " + owner + "102" }, items);

            // The floor still has a unit: deleting it is refused.
            Ui.Run(() => Ui.Call(floors, "Refresh_Method"));
            Select(floors, "楼座名称", floor);
            // The floor still has the unit, so the delete is refused with the in-use count of 1
            // and the scalar below confirms the floor row is still there.
            Assert.Contains(Delete(floors), t => t.Contains("已被引用无法删除： 1 条"));
            Assert.NotNull(AppFixture.Scalar("select Floor_ID from E_Basic_Info_Floor where Floor_ID=" + floorId));
        }
            /// <summary>A floor, unit and room made through the pages; returns the Room_ID.</summary>
        private string NewRoom(string owner, string code = "101")
        {
            // The results of these Edit calls are not checked; a save that failed first shows up
            // when the Scalar read-back after it finds no row.
            string floor = U("楼"), unit = U("单元");
            var floors = Ui.OpenPage(app.Main, "FloorManage", "楼座管理");
            Edit(floors, "btnadd", "Floor_Name", floor, "Floor_Ord", "9");
            string floorId = AppFixture.Scalar("select Floor_ID from E_Basic_Info_Floor where Floor_Name='" + floor + "'").ToString();
            var units = Ui.OpenPage(app.Main, "UnitManage", "单元管理");
            Edit(units, "btnadd", "Floor_ID", floorId, "Unit_Name", unit, "Unit_Ord", "1");
            string unitId = AppFixture.Scalar("select Unit_ID from E_Basic_Info_Unit where Unit_Name='" + unit + "'").ToString();
            Dialogs.Run(() => new RoomManageAddEdit { FormType = "新增" }.ShowDialog(), dlg =>
            {
                Fill(dlg, new object[] { "Floor_ID", floorId, "Unit_ID", unitId, "Room_Code", code, "Room_Floor", "1", "Building_Area", "100", "Room_Owner", owner });
                dlg.BeginInvoke((MethodInvoker)(() => Ui.Find<Button>(dlg, "btnsave").PerformClick()));
                return true;
            });
            // Room_ID is looked up by Unit_ID alone, which is enough because the unit was just
            // created and only this one room is put into it.
            return AppFixture.Scalar("select Room_ID from E_Basic_Info_Room where Unit_ID=" + unitId).ToString();
        }

        /// <summary>Opens a room's dialog (FamilyManage, MoveRecordManage, TenantManage) as RoomManage does and runs the action on it.</summary>
        private static void RoomDialog<T>(string roomId, Action<Form> act) where T : RoomRecordList, new()
        {
            // Shown modeless here so the test thread can answer the dialogs it opens.
            var f = Ui.Get(() => { var d = new T { RoomID = roomId }; d.lblRoom.Text = "房间"; d.Show(); return (Form)d; });
            // The form is closed on the UI thread even when the action throws, so a failed
            // assertion does not leave the dialog open for the next test.
            try { act(f); }
            finally { Ui.Run(() => f.Close()); }
        }

        /// <summary>A division, a charge item of every charging type; one is given to a room and shows on Main's workbench; an item in use is not deleted.</summary>
        [Fact]
        public void ChargeItems_DistributedToRoom_ShowOnWorkbench()
        {
            string divide = U("归属"), item = U("物业费");
            var divides = Ui.OpenPage(app.Main, "ChargingDivide", "费用归属");
            Assert.Contains("保存成功！", Edit(divides, "btnadd", "Charging_Divide_Name", divide));
            string divideId = AppFixture.Scalar("select Charging_Divide_ID from E_Basic_Charging_Divide where Charging_Divide_Name='" + divide + "'").ToString();

            var types = Ui.OpenPage(app.Main, "ChargingTypeManage", "收费项目类型");
            // At least one charging type must be listed, because the loop below adds one item per
            // listed type and the later steps need the item of type 1.
            Assert.NotEmpty(Grid(types).Rows);
            var items = Ui.OpenPage(app.Main, "ChargingItemManage", "收费项目");
            // Saving an item without Charging_Item_Price is refused with "请输入单价！".
            Assert.Contains("请输入单价！", Edit(items, "btnadd", "Charging_Item_Name", item, "Charging_Type_ID", "1", "Charging_Divide_ID", divideId));
            // Each item's name is item followed by the type's first column, which is also passed
            // as Charging_Type_ID; so item+"1" below is the item of type 1, with price 2.5 and the
            // formula text.
            foreach (DataRow t in Grid(types).Rows)
                Assert.Contains("保存成功！", Edit(items, "btnadd", "Charging_Item_Name", item + t[0], "Charging_Type_ID", t[0].ToString(), "Charging_Divide_ID", divideId,
                    "Charging_Item_Formula", "建筑面积*单价/月", "Charging_Item_Price", "2.5"));
            // The grid shows the divide by its name, not by its id.
            Assert.Contains(Grid(items).Rows.Cast<DataRow>(), r => r["收费项目"].ToString() == item + "1" && r["费用归属"].ToString() == divide);
            // no 计算公式 chosen: the formula stays empty (an id combo's empty choice is stored as 0)
            Assert.Contains("保存成功！", Edit(items, "btnadd", "Charging_Item_Name", item + "无公式", "Charging_Type_ID", "1", "Charging_Divide_ID", divideId, "Charging_Item_Price", "3"));
            Assert.Contains(Grid(items).Rows.Cast<DataRow>(), r => r["收费项目"].ToString() == item + "无公式" && r["计算公式"].ToString() == "");

            string roomId = NewRoom(U("业主"));
            string itemId = AppFixture.Scalar("select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_Name='" + item + "1'").ToString();
            var dist = Ui.OpenPage(app.Main, "DistributChargingManage", "分配收费项目");
            // The distribution dialog takes a floor, not a room; NewRoom's floor holds only this
            // one room, so exactly one row for the room, the item and type 1 is expected.
            string floorId = AppFixture.Scalar("select Floor_ID from E_Basic_Info_Room where Room_ID=" + roomId).ToString();
            Assert.Contains("保存成功！", Edit(dist, "btnadd", "Charging_Item_ID", itemId, "Floor_ID", floorId));
            Assert.Equal(1, Convert.ToInt32(AppFixture.Scalar("select count(*) from E_Basic_Distribut_Charging where Room_ID=" + roomId + " and Charging_Item_ID=" + itemId + " and Charging_Type_ID=1")));
            // GetChargeItem is called directly with the room id, and LblChargeItem must list the
            // item's name followed by ";".
            string shown = Ui.Get(() => { Ui.Call(app.Main, "GetChargeItem", roomId); return Ui.Find<Label>(app.Main, "LblChargeItem").Text; });
            Assert.Contains(item + "1;", shown);

            // Refresh, select, then delete: the item is now distributed to the room, so the delete
            // is refused with the in-use count of 1.
            Ui.Run(() => Ui.Call(items, "Refresh_Method"));
            Select(items, "收费项目", item + "1");
            Assert.Contains(Delete(items), t => t.Contains("已被引用无法删除： 1 条"));
        }

        /// <summary>A heating-meter item with its heat prices and linked refund item (what HotMeterManage reads); the edit dialog shows them again.</summary>
        [Fact]
        public void HeatingItem_PricesAndRefundItem()
        {
            string tui = U("取暖费"), hot = U("暖表费"), divide = U("归属");
            Edit(Ui.OpenPage(app.Main, "ChargingDivide", "费用归属"), "btnadd", "Charging_Divide_Name", divide);
            string divideId = AppFixture.Scalar("select Charging_Divide_ID from E_Basic_Charging_Divide where Charging_Divide_Name='" + divide + "'").ToString();
            var items = Ui.OpenPage(app.Main, "ChargingItemManage", "收费项目");
            // The plain item tui is saved first so that its id can be linked as
            // Charging_Item_TuiFeeID of the heating item.
            Assert.Contains("保存成功！", Edit(items, "btnadd", "Charging_Item_Name", tui, "Charging_Type_ID", "1", "Charging_Divide_ID", divideId, "Charging_Item_Price", "25"));
            string tuiId = AppFixture.Scalar("select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_Name='" + tui + "'").ToString();
            // Meter_Type 3 marks the heating item; the query below selects heating items by
            // Meter_Type = 3 and joins the linked refund item by that id.
            Assert.Contains("保存成功！", Edit(items, "btnadd", "Charging_Item_Name", hot, "Charging_Type_ID", "1", "Charging_Divide_ID", divideId, "Charging_Item_Price", "25",
                "Meter_Type", "3", "Charging_Item_BasicHotPrice", "20", "Charging_Item_NumberHotPrice", "0.5", "Charging_Item_TuiFeeID", tuiId));
            // HotMeterManage's join of the heating item (TC) to its refund item (TD)
            var r = AppFixture.Query("select TC.基础热价,TC.计量热价,TD.收取暖费名称 from (select Charging_Item_ID, Charging_Item_Name as '暖表费用名称', Charging_Item_BasicHotPrice '基础热价', " +
                "Charging_Item_NumberHotPrice '计量热价', Charging_Item_TuiFeeID '关联退费ID' from E_Basic_Charging_Item where Meter_Type = 3) as TC left join (select Charging_Item_ID, " +
                "Charging_Item_Name '收取暖费名称' from E_Basic_Charging_Item) as TD on TC.关联退费ID = TD.Charging_Item_ID where TC.暖表费用名称='" + hot + "'").Rows[0];
            // The prices are compared after Convert.ToDecimal, whatever numeric type the query
            // returns; the third column is the refund item's name reached through the left join.
            Assert.Equal(20m, Convert.ToDecimal(r[0]));
            Assert.Equal(0.5m, Convert.ToDecimal(r[1]));
            Assert.Equal(tui, r[2]);
            Ui.Run(() => Ui.Call(items, "Refresh_Method"));
            Select(items, "收费项目", hot);
            string shown = null;
            Front(items);
            Dialogs.Run(() => Ui.Find<Button>(items, "btnedit").PerformClick(), dlg =>
            {
                // The edit dialog must reload the basic heat price and show the refund item by
                // name in its combo; shown is written inside the handler and checked after
                // Dialogs.Run returns.
                shown = Ui.Find<TextBox>(dlg, "txtCharging_Item_BasicHotPrice").Text + "|" + Ui.Find<ComboBox>(dlg, "txtCharging_Item_TuiFeeID").Text;
                dlg.Close();
                return true;
            });
            Assert.Equal("20|" + tui, shown);
        }

        /// <summary>A parking area and two spaces (free); the area with spaces is not deleted; a space edits.</summary>
        [Fact]
        public void ParkingAreaAndSpaces()
        {
            string area = U("A区"), code = U("A-");
            var areas = Ui.OpenPage(app.Main, "ParkingAreaManage", "车位区域");
            Assert.Contains("保存成功！", Edit(areas, "btnadd", "Parking_Area_Name", area, "Parking_Area_Ord", "1"));
            string areaId = AppFixture.Scalar("select Parking_Area_ID from E_Basic_Parking_Area where Parking_Area_Name='" + area + "'").ToString();
            var spaces = Ui.OpenPage(app.Main, "ParkingItemManage", "车位管理");
            // Without Parking_Item_Code the space is refused with "请输入车位编号！", even with the area
            // and both fees given.
            Assert.Contains("请输入车位编号！", Edit(spaces, "btnadd", "Parking_Area_ID", areaId, "Parking_Item_Fee", "300", "Parking_Item_ManageFee", "50"));
            foreach (string n in new[] { "1", "2" })
                Assert.Contains("保存成功！", Edit(spaces, "btnadd", "Parking_Area_ID", areaId, "Parking_Item_Code", code + n, "Parking_Item_Fee", "300", "Parking_Item_ManageFee", "50"));
            // Space code+"2" is edited to a fee of 350; the assertion below expects it as the
            // second of this area's grid rows, with the first still at 300.
            Select(spaces, "车位编号", code + "2");
            Assert.Contains("保存成功！", Edit(spaces, "btnedit", "Parking_Item_Fee", "350"));
            var rows = Grid(spaces).Rows.Cast<DataRow>().Where(r => r["车位区域"].ToString() == area).ToList();
            Assert.Equal(2, rows.Count);
            Assert.Equal(350m, Convert.ToDecimal(rows[1]["租赁单价"]));
            // Both spaces have Parking_Status_ID 1 (free, as the summary says); editing the fee
            // does not change the status.
            Assert.Equal(2, Convert.ToInt32(AppFixture.Scalar("select count(*) from E_Basic_Parking_Item where Parking_Status_ID=1 and Parking_Area_ID=" + areaId)));
            Ui.Run(() => Ui.Call(areas, "Refresh_Method"));
            Select(areas, "区域名称", area);
            Assert.Contains(Delete(areas), t => t.Contains("已被引用无法删除： 1 条"));
        }

        /// <summary>A payment method for this community (the cashier's list reads it) and the receive settings (Main.ReceiveSet follows).</summary>
        [Fact]
        public void ReceiveMoneyAndSettings()
        {
            string name = U("支付宝");
            var page = Ui.OpenPage(app.Main, "ReceiveMoney", "收款方式");
            Assert.Contains("保存成功！", Edit(page, "btnadd", "ReceiveMoney_Name", name, "ReceiveMoney_Ord", "5"));
            // The query repeats the cashier's filter: ReceiveMoney_WechatTag not 1, linked to
            // Main.CommunityID through Rel_Basic_ReceiveMoney_Community, in ReceiveMoney_Ord
            // order; the new method can appear only if saving also wrote the link row.
            var cashierList = AppFixture.Query("select ReceiveMoney_ID,ReceiveMoney_Name from E_Basic_ReceiveMoney where ReceiveMoney_WechatTag<>1 and ReceiveMoney_ID in (select ReceiveMoney_ID from Rel_Basic_ReceiveMoney_Community where Community_ID=" + Main.CommunityID + ") order by ReceiveMoney_Ord Asc");
            Assert.Contains(cashierList.Rows.Cast<DataRow>(), r => r[1].ToString() == name);

            var set = Ui.OpenPage(app.Main, "ReceiveSet", "参数设置");
            // This Dialogs.Run takes no handler: Fill and the save click run inside its action,
            // and only the message texts come back.
            var texts = Dialogs.Run(() =>
            {
                Fill(set, new object[] { "Receive_Set_Receive", "2", "Receive_Set_ParkingLeaseDay", "15" });
                Ui.Find<Button>(set, "btnsave").PerformClick();
            });
            Assert.Contains("保存成功！", texts);
            // The static Main.ReceiveSet must already hold the saved Receive_Set_Receive value 2,
            // and the database the saved 15 days.
            Assert.Equal(2, Main.ReceiveSet);
            Assert.Equal(15, Convert.ToInt32(AppFixture.Scalar("select Receive_Set_ParkingLeaseDay from E_Basic_Receive_Set where Receive_Set_CommunityID=" + Main.CommunityID)));
            // Receive_Set_Receive is saved as 1 again at the end so that the shared app goes on
            // with that value; these messages are not checked.
            Dialogs.Run(() => { Fill(set, new object[] { "Receive_Set_Receive", "1" }); Ui.Find<Button>(set, "btnsave").PerformClick(); });
        }

        /// <summary>A new community is offered by the change-community dialog.</summary>
        [Fact]
        public void Community_OfferedByChangeCommunity()
        {
            string name = U("小区");
            var page = Ui.OpenPage(app.Main, "CommunityManage", "小区管理");
            // Community_Code is required: the first save, without it, is refused with "请输入小区编码！".
            Assert.Contains("请输入小区编码！", Edit(page, "btnadd", "Community_Name", name, "Community_Ord", "9"));
            Assert.Contains("保存成功！", Edit(page, "btnadd", "Community_Name", name, "Community_Code", "X9", "Community_Ord", "9"));
            var names = Ui.Get(() =>
            {
                // ChangeCommunity is created but never shown; calling InfoEdit_Load fills
                // PanelCommunity with controls whose Text holds the community names, and the form
                // is disposed inside the same UI call.
                var f = new ChangeCommunity();
                Ui.Call(f, "InfoEdit_Load", null, EventArgs.Empty);
                var list = Ui.Find<Panel>(f, "PanelCommunity").Controls.Cast<Control>().Select(c => c.Text).ToList();
                f.Dispose();
                return list;
            });
            Assert.Contains(name, names);
        }

        /// <summary>Family members, a new owner moving in and a tenant of one room; the reports and the tenant list read them.</summary>
        [Fact]
        public void FamilyMoveTenant_ShowInReports()
        {
            string owner = U("老业主"), member = U("成员"), newOwner = U("新业主"), tenant = U("租客");
            string roomId = NewRoom(owner);
            // texts is assigned inside each RoomDialog action and checked after the dialog has
            // closed.
            List<string> texts = null;
            RoomDialog<FamilyManage>(roomId, f => texts = Edit(f, "btnadd", "Family_Name", member, "Family_Rel", "配偶"));
            Assert.Contains("保存成功！", texts);
            var report = Ui.OpenPage(app.Main, "FamilyReport", "家庭成员统计");
            // The report row must pair the room's owner with the new member and count exactly one
            // family member.
            Assert.Contains(Grid(report).Rows.Cast<DataRow>(), r => r["业主"].ToString() == owner && r["成员姓名"].ToString() == member && Convert.ToInt32(r["家庭成员数"]) == 1);

            // Moving a new owner in ("迁入") must both replace Room_Owner and write a "迁出" record
            // that keeps the old owner's name, as the two queries below check.
            RoomDialog<MoveRecordManage>(roomId, f => texts = Edit(f, "btnadd", "Move_Type", "迁入", "Move_Name", newOwner, "Move_Tel", "139"));
            Assert.Contains("保存成功！", texts);
            Assert.Equal(newOwner, AppFixture.Scalar("select Room_Owner from E_Basic_Info_Room where Room_ID=" + roomId));
            Assert.Equal(owner, AppFixture.Scalar("select Move_Name from E_Basic_Move_Record where Move_Type='迁出' and Room_ID=" + roomId));

            RoomDialog<TenantManage>(roomId, f =>
            {
                // The tenant dialog refuses a missing Rent_Tel with "请输入电话！" before the full save
                // in the same dialog.
                Assert.Contains("请输入电话！", Edit(f, "btnadd", "Rent_Name", tenant));
                texts = Edit(f, "btnadd", "Rent_Name", tenant, "Rent_Tel", "137");
            });
            Assert.Contains("保存成功！", texts);
            var treport = Ui.OpenPage(app.Main, "TenantReport", "租客统计");
            // The tenant report must show the tenant with newOwner, so it reads the owner as
            // changed by the move-in, and count one person renting.
            Assert.Contains(Grid(treport).Rows.Cast<DataRow>(), r => r["租客姓名"].ToString() == tenant && r["业主"].ToString() == newOwner && Convert.ToInt32(r["在租人数"]) == 1);
            var rents = Ui.OpenPage(app.Main, "RentRecordManage", "租客管理");
            Ui.Run(() => Ui.Call(rents, "Refresh_Method"));
            Select(rents, "姓名", tenant);
            // Rent_Status 0 is saved through the tenant page's edit dialog and then read back from
            // U_Basic_Rent_Record.
            Assert.Contains("保存成功！", Edit(rents, "btnedit", "Rent_Status", "0"));
            Assert.Equal(0, Convert.ToInt32(AppFixture.Scalar("select Rent_Status from U_Basic_Rent_Record where Rent_Name='" + tenant + "'")));
            // the edit dialog loaded the tenant's floor/unit/room, so the room stays as it was
            Assert.Equal(roomId, AppFixture.Scalar("select Room_ID from U_Basic_Rent_Record where Rent_Name='" + tenant + "'").ToString());
            // The tenant is selected again after the edit before deleting, and the delete must
            // succeed for that one row.
            Select(rents, "姓名", tenant);
            Assert.Contains(Delete(rents), t => t.Contains("删除成功： 1 条"));
        }

        /// <summary>Answers a room dialog of RoomManage (FamilyManage etc.): clicks its 新增, fills and saves the edit dialog, closes it.</summary>
        private static Func<Form, bool> RoomRecord(List<string> labels, params object[] colvals)
        {
            // One handler serves both forms Dialogs.Run meets: the room's record list, whose
            // lblRoom text is collected and whose btnadd is clicked before the list is closed, and
            // the edit dialog that btnadd opens, which is filled and saved.
            return dlg =>
            {
                if (dlg is RoomRecordList list)
                {
                    labels.Add(list.lblRoom.Text);
                    // Both steps are posted so they run on the list's message loop after the
                    // handler returns; Close runs only once the btnadd click has returned.
                    dlg.BeginInvoke((MethodInvoker)(() => { Ui.Find<Button>(dlg, "btnadd").PerformClick(); dlg.Close(); }));
                    return true;
                }
                Fill(dlg, colvals);
                dlg.BeginInvoke((MethodInvoker)(() => Ui.Find<Button>(dlg, "btnsave").PerformClick()));
                return true;
            };
        }

        /// <summary>RoomManage's buttons: 新增/修改/查看 through RoomManageAddEdit, 家庭成员/新业主迁入/租客登记, export; a room with a tenant is not deleted.</summary>
        [Fact]
        public void RoomManage_Buttons()
        {
            // owner starts on room 101 from NewRoom, owner2 is given to a new room 102 and then
            // renamed owner3 there, and the move-in below gives owner2 to room 101; from then on
            // every selection of owner2 lands on room 101.
            string owner = U("业主"), owner2 = U("业主"), owner3 = U("业主"), member = U("成员"), tenant = U("租客");
            string roomId = NewRoom(owner);
            string unitId = AppFixture.Scalar("select Unit_ID from E_Basic_Info_Room where Room_ID=" + roomId).ToString();
            string floorId = AppFixture.Scalar("select Floor_ID from E_Basic_Info_Unit where Unit_ID=" + unitId).ToString();
            var page = Ui.OpenPage(app.Main, "RoomManage", "业主管理");
            Front(page);
            // Handler that fills the edit dialog with the given pairs and posts its save click,
            // used for the add and the edit below.
            Func<Form, bool> save(params object[] colvals) => dlg =>
            {
                Fill(dlg, colvals);
                dlg.BeginInvoke((MethodInvoker)(() => Ui.Find<Button>(dlg, "btnsave").PerformClick()));
                return true;
            };
            // Without Room_Code the save is refused with "请输入房间！"; the same posted call then
            // closes the dialog, since nothing was saved.
            Assert.Contains("请输入房间！", Dialogs.Run(() => Ui.Find<Button>(page, "btnadd").PerformClick(), dlg =>
            {
                Fill(dlg, new object[] { "Floor_ID", floorId, "Unit_ID", unitId, "Room_Floor", "1", "Building_Area", "90" });
                dlg.BeginInvoke((MethodInvoker)(() => { Ui.Find<Button>(dlg, "btnsave").PerformClick(); dlg.Close(); }));
                return true;
            }));
            Assert.Contains("保存成功！", Dialogs.Run(() => Ui.Find<Button>(page, "btnadd").PerformClick(),
                save("Floor_ID", floorId, "Unit_ID", unitId, "Room_Code", "102", "Room_Floor", "1", "Building_Area", "90", "Room_Owner", owner2)));
            // The page's own dtgv must list owner2 in its 业主 column right after the save.
            Assert.Contains(Ui.Get(() => Ui.Find<DataGridView>(page, "dtgv").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["业主"].Value.ToString()).ToList()), o => o == owner2);

            Ui.Run(() => SelectRow(page, "业主", owner2));
            // Only Room_Owner is filled on edit; the query by owner3 confirms the room kept its
            // code 102.
            Assert.Contains("保存成功！", Dialogs.Run(() => Ui.Find<Button>(page, "btnedit").PerformClick(), save("Room_Owner", owner3)));
            Assert.Equal("102", AppFixture.Scalar("select Room_Code from E_Basic_Info_Room where Room_Owner='" + owner3 + "'"));
            Ui.Run(() => SelectRow(page, "业主", owner3));
            bool readOnly = false;
            // 查看 opens the dialog for viewing: the owner box must show owner3 and be disabled, and
            // btnsave must be hidden; readOnly is true only when all three hold.
            Dialogs.Run(() => Ui.Call(page, "查看ToolStripMenuItem_Click", null, EventArgs.Empty), dlg =>
            {
                readOnly = Ui.Find<TextBox>(dlg, "txtRoom_Owner").Text == owner3 && !Ui.Find<TextBox>(dlg, "txtRoom_Owner").Enabled && !Ui.Find<Button>(dlg, "btnsave").Visible;
                dlg.Close();
                return true;
            });
            Assert.True(readOnly);

            var labels = new List<string>();
            // Family member and move-in are added on room 101 while owner still owns it; the
            // move-in makes owner2 the owner of room 101.
            Ui.Run(() => SelectRow(page, "业主", owner));
            Assert.Contains("保存成功！", Dialogs.Run(() => Ui.Call(page, "家庭成员ToolStripMenuItem_Click", null, EventArgs.Empty), RoomRecord(labels, "Family_Name", member, "Family_Rel", "子女")));
            Assert.Contains("保存成功！", Dialogs.Run(() => Ui.Call(page, "迁入迁出ToolStripMenuItem_Click", null, EventArgs.Empty), RoomRecord(labels, "Move_Type", "迁入", "Move_Name", owner2)));
            // The page is refreshed so that owner2 is found on room 101 before the tenant is
            // registered there.
            Ui.Run(() => Ui.Call(page, "刷新ToolStripMenuItem_Click", null, EventArgs.Empty));
            Ui.Run(() => SelectRow(page, "业主", owner2));
            Assert.Contains("保存成功！", Dialogs.Run(() => Ui.Call(page, "租客登记ToolStripMenuItem_Click", null, EventArgs.Empty), RoomRecord(labels, "Rent_Name", tenant, "Rent_Tel", "136")));
            // Each record list was opened for room 101, and its lblRoom text ends with two spaces
            // and the room code.
            Assert.All(labels, l => Assert.EndsWith("  101", l));
            Assert.Equal(roomId, AppFixture.Scalar("select Room_ID from E_Basic_Info_Family where Family_Name='" + member + "'").ToString());
            Assert.Equal(roomId, AppFixture.Scalar("select Room_ID from U_Basic_Rent_Record where Rent_Name='" + tenant + "'").ToString());

            string xls = System.IO.Path.Combine(System.IO.Path.GetTempPath(), U("rooms") + ".xls");
            try
            {
                // Dialogs.FileDialog(xls) answers the save-file dialog with the temp path; the
                // file must be non-empty, and it is deleted even when a check fails.
                Assert.Contains("导出成功！", Dialogs.Run(() => Ui.Find<Button>(page, "btnexport").PerformClick(), Dialogs.FileDialog(xls)));
                Assert.True(new System.IO.FileInfo(xls).Length > 0);
            }
            finally { System.IO.File.Delete(xls); }

            Ui.Run(() => SelectRow(page, "业主", owner2));
            // owner2 now owns room 101, which has the tenant, so btndelete is refused and room 101
            // (roomId) still exists.
            Assert.Contains(Dialogs.Run(() => Ui.Find<Button>(page, "btndelete").PerformClick()), t => t.Contains("已被引用无法删除： 1 条"));
            Assert.NotNull(AppFixture.Scalar("select Room_ID from E_Basic_Info_Room where Room_ID=" + roomId));
        }

        /// <summary>
        /// Each page refuses an empty required field with its message, and refuses to delete a row that other rows use
        /// (the rows of the cashier and the parking lease are written here as those pages write them).
        /// </summary>
        [Fact]
        public void EmptyFieldsAndUsedRowsRefused()
        {
            string roomId = NewRoom(U("业主"));
            string unitId = AppFixture.Scalar("select Unit_ID from E_Basic_Info_Room where Room_ID=" + roomId).ToString();
            string floorId = AppFixture.Scalar("select Floor_ID from E_Basic_Info_Unit where Unit_ID=" + unitId).ToString();
            var units = Ui.OpenPage(app.Main, "UnitManage", "单元管理");
            var divides = Ui.OpenPage(app.Main, "ChargingDivide", "费用归属");
            var types = Ui.OpenPage(app.Main, "ChargingTypeManage", "收费项目类型");
            var areas = Ui.OpenPage(app.Main, "ParkingAreaManage", "车位区域");
            var spaces = Ui.OpenPage(app.Main, "ParkingItemManage", "车位管理");
            var money = Ui.OpenPage(app.Main, "ReceiveMoney", "收款方式");
            // Each page's save with its required field missing must answer with that page's own
            // prompt.
            Assert.Contains("请输入单元名称！", Edit(units, "btnadd", "Floor_ID", floorId, "Unit_Ord", "1"));
            Assert.Contains("请输入归属名称！", Edit(divides, "btnadd"));
            Assert.Contains("请输入类型名称！", Edit(types, "btnadd"));
            Assert.Contains("请选择收费项目！", Edit(Ui.OpenPage(app.Main, "DistributChargingManage", "分配收费项目"), "btnadd"));
            Assert.Contains("请输入区域名称！", Edit(areas, "btnadd", "Parking_Area_Ord", "1"));
            Assert.Contains("请输入收款方式！", Edit(money, "btnadd", "ReceiveMoney_Ord", "1"));
            // The rent page asks for the floor first, even when name and telephone are given.
            Assert.Contains("请选择楼座！", Edit(Ui.OpenPage(app.Main, "RentRecordManage", "租客管理"), "btnadd", "Rent_Name", "x", "Rent_Tel", "1"));
            RoomDialog<FamilyManage>(roomId, f => Assert.Contains("请输入姓名！", Edit(f, "btnadd", "Family_Rel", "子女")));
            RoomDialog<MoveRecordManage>(roomId, f => Assert.Contains("请输入姓名！", Edit(f, "btnadd", "Move_Type", "迁入")));
            var set = Ui.OpenPage(app.Main, "ReceiveSet", "参数设置");
            Front(set);
            // Receive_Set_PricePoint is cleared to get its prompt; the next line only fills 2 back
            // into the form, without saving.
            Assert.Contains("请输入单价小数位数！", Dialogs.Run(() => { Fill(set, new object[] { "Receive_Set_PricePoint", "" }); Ui.Find<Button>(set, "btnsave").PerformClick(); }));
            Ui.Run(() => Fill(set, new object[] { "Receive_Set_PricePoint", "2" }));
            var link = Ui.OpenPage(app.Main, "RoomLinkManagent", "关联房间");
            Front(link);
            // The room-link dialog saved without a name answers "名称不能为空!"; the posted call closes
            // it after the refused save.
            Assert.Contains("名称不能为空!", Dialogs.Run(() => Ui.Find<Button>(link, "btnadd").PerformClick(), dlg =>
            {
                dlg.BeginInvoke((MethodInvoker)(() => { Ui.Find<Button>(dlg, "btnsave").PerformClick(); dlg.Close(); }));
                return true;
            }));
            // None of the refused unit saves left a unit with an empty Unit_Name.
            Assert.Equal(0, Convert.ToInt32(AppFixture.Scalar("select count(*) from E_Basic_Info_Unit where Unit_Name=''")));

            // rows in use
            string divide = U("归属"), type = U("类型"), item = U("项目"), area = U("区"), code = U("P-"), pay = U("现金");
            Edit(divides, "btnadd", "Charging_Divide_Name", divide);
            Edit(types, "btnadd", "Charging_Type_Name", type);
            string divideId = AppFixture.Scalar("select Charging_Divide_ID from E_Basic_Charging_Divide where Charging_Divide_Name='" + divide + "'").ToString();
            string typeId = AppFixture.Scalar("select Charging_Type_ID from E_Basic_Charging_Type where Charging_Type_Name='" + type + "'").ToString();
            Assert.Contains("保存成功！", Edit(Ui.OpenPage(app.Main, "ChargingItemManage", "收费项目"), "btnadd", "Charging_Item_Name", item, "Charging_Type_ID", typeId, "Charging_Divide_ID", divideId, "Charging_Item_Price", "1"));
            Edit(areas, "btnadd", "Parking_Area_Name", area, "Parking_Area_Ord", "1");
            string areaId = AppFixture.Scalar("select Parking_Area_ID from E_Basic_Parking_Area where Parking_Area_Name='" + area + "'").ToString();
            Edit(spaces, "btnadd", "Parking_Area_ID", areaId, "Parking_Item_Code", code, "Parking_Item_Fee", "1", "Parking_Item_ManageFee", "1");
            Edit(money, "btnadd", "ReceiveMoney_Name", pay, "ReceiveMoney_Ord", "1");
            // The parking lease and the charge record are inserted directly with
            // DAL.SQLHelper.Getcmd, holding only the ids that make the space and the payment
            // method used by the room.
            DAL.SQLHelper.Getcmd("insert into E_Fee_Lease_Parking(Parking_Item_ID,Room_ID) select Parking_Item_ID," + roomId + " from E_Basic_Parking_Item where Parking_Item_Code='" + code + "'");
            DAL.SQLHelper.Getcmd("insert into E_Fee_Charge_Record(ReceiveMoney1_ID,Room_ID) select ReceiveMoney_ID," + roomId + " from E_Basic_ReceiveMoney where ReceiveMoney_Name='" + pay + "'");
            // The current community's name is read so that its row can be selected on
            // CommunityManage along with the others.
            string community = AppFixture.Scalar("select Community_Name from E_Basic_Info_Community where Community_ID=" + Main.CommunityID).ToString();
            string unit = AppFixture.Scalar("select Unit_Name from E_Basic_Info_Unit where Unit_ID=" + unitId).ToString();
            // Each tuple is a page, the grid column to select by and the value of a row that other
            // rows now use: the unit holds the room, the divide and type the item, the space the
            // lease, the payment method the charge record.
            var used = new[] {
                Tuple.Create(units, "单元名称", unit), Tuple.Create(divides, "归属名称", divide), Tuple.Create(types, "类型名称", type),
                Tuple.Create(spaces, "车位编号", code), Tuple.Create(money, "收款方式", pay),
                Tuple.Create(Ui.OpenPage(app.Main, "CommunityManage", "小区管理"), "小区名称", community) };
            foreach (var u in used)
            {
                // Each page is refreshed so that its grid shows the new row; the delete must be
                // refused with the in-use count and the row must stay in the grid.
                Ui.Run(() => Ui.Call(u.Item1, "Refresh_Method"));
                Select(u.Item1, u.Item2, u.Item3);
                Assert.Contains(Delete(u.Item1), t => t.Contains("已被引用无法删除： 1 条"));
                Assert.Contains(Grid(u.Item1).Rows.Cast<DataRow>(), r => r[u.Item2].ToString() == u.Item3);
            }
        }

        /// <summary>The room portrait (RoomPicManagent) finds a room by its owner and shows its family members and tenant,
        /// with row numbers (no "添加行号时发生错误" box: Mono gives the rows no style font).</summary>
        [Fact]
        public void RoomPicture_ShowsFamilyAndTenant()
        {
            string owner = U("画像业主"), member = U("成员"), tenant = U("租客");
            string roomId = NewRoom(owner);
            RoomDialog<FamilyManage>(roomId, f => Edit(f, "btnadd", "Family_Name", member, "Family_Rel", "子女"));
            RoomDialog<TenantManage>(roomId, f => Edit(f, "btnadd", "Rent_Name", tenant, "Rent_Tel", "135"));
            var page = Ui.OpenPage(app.Main, "RoomPicManagent", "房间画像");
            Front(page);
            List<string> shown = null;
            // Everything runs inside one Dialogs.Run so that any message box raised is collected;
            // boxes must be empty, as the row-number error box would be one.
            var boxes = Dialogs.Run(() =>
            {
                Ui.Find<TextBox>(page, "TxtSele").Text = owner;
                // GetRoomList is called with the owner text, and the first listed room is chosen
                // through LbRoom_Click, which fills the room's tabs.
                Ui.Call(page, "GetRoomList", owner);
                var lb = Ui.Find<ListBox>(page, "LbRoom");
                lb.SelectedIndex = 0;
                Ui.Call(page, "LbRoom_Click", null, EventArgs.Empty);
                var tabs = Ui.Find<TabControl>(page, "tabControl1");
                // Each tab is selected and its grid refreshed before that grid's DataTable is
                // read.
                tabs.SelectedIndex = 1;
                Ui.Find<DataGridView>(page, "dtgvFamily").Refresh();
                var family = (DataTable)Ui.Find<DataGridView>(page, "dtgvFamily").DataSource;
                tabs.SelectedIndex = 2;
                Ui.Find<DataGridView>(page, "dtgvRenter").Refresh();
                var renter = (DataTable)Ui.Find<DataGridView>(page, "dtgvRenter").DataSource;
                // shown joins the first column of the family table and of the renter table; the
                // expected order owner, member, tenant means the family table lists the owner
                // before the member.
                shown = family.Rows.Cast<DataRow>().Select(r => r[0].ToString()).Concat(renter.Rows.Cast<DataRow>().Select(r => r[0].ToString())).ToList();
            });
            Assert.Empty(boxes);
            Assert.Equal(new[] { owner, member, tenant }, shown);
        }

        /// <summary>A room link of two rooms made through RoomLinkManagent → RoomLinkManagentAddEdit → RoomLinkManagentAddRoom.</summary>
        [Fact]
        public void RoomLink_TwoRooms()
        {
            string owner = U("关联业主"), title = U("关联");
            // Both owners start with the same prefix, so one search in the room picker finds both
            // rooms.
            string r1 = NewRoom(owner + "a"), r2 = NewRoom(owner + "b");
            var page = Ui.OpenPage(app.Main, "RoomLinkManagent", "关联房间");
            var texts = Dialogs.Run(() => Ui.Find<Button>(page, "btnadd").PerformClick(), dlg =>
            {
                // The room picker searches the shared prefix, selects every found row and saves;
                // the other dialog is the link's edit dialog, where the title is typed and
                // BtnAddRoom opens the picker before btnsave.
                if (dlg is RoomLinkManagentAddRoom)
                {
                    dlg.BeginInvoke((MethodInvoker)(() =>
                    {
                        Ui.Find<TextBox>(dlg, "txtsele").Text = owner;
                        Ui.Find<Button>(dlg, "btnsele").PerformClick();
                        Ui.Find<DataGridView>(dlg, "dtgv").SelectAll();
                        Ui.Find<Button>(dlg, "btnsave").PerformClick();
                    }));
                    return true;
                }
                Ui.Find<TextBox>(dlg, "TxtTitle").Text = title;
                dlg.BeginInvoke((MethodInvoker)(() =>
                {
                    Ui.Find<Button>(dlg, "BtnAddRoom").PerformClick();
                    Ui.Find<Button>(dlg, "btnsave").PerformClick();
                }));
                return true;
            });
            // The link dialog's success message ends in "成功!".
            Assert.Contains("成功!", texts);
            // The link page shows the title with 房间数 2, one for each picked room.
            Assert.Contains(Grid(page).Rows.Cast<DataRow>(), r => r["关联名称"].ToString() == title && Convert.ToInt32(r["房间数"]) == 2);
            Select(page, "关联名称", title);
            Assert.Contains(Delete(page), t => t.Contains("删除成功： 1 条"));
            // Deleting the link must also remove its E_Basic_Room_LinkItem rows for both rooms.
            Assert.Equal(0, Convert.ToInt32(AppFixture.Scalar("select count(*) from E_Basic_Room_LinkItem where Room_ID in (" + r1 + "," + r2 + ")")));
        }
    }
}
