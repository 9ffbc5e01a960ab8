using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.Setting;
using Xunit;

namespace PropertyMS.Tests
{
    /// <summary>Basic data pages (issue 6): each page creates its rows through its own dialog, then the page that uses them reads them back.</summary>
    [Collection("App")]
    public class BasicDataTests
    {
        private readonly AppFixture app;
        private static int seq;

        public BasicDataTests(AppFixture app) { this.app = app; }

        private static string U(string s) { return s + System.Threading.Interlocked.Increment(ref seq) + DateTime.Now.Ticks % 100000; }

        /// <summary>Fills the dialog's fields (control "txt"+column): text, combo value or combo text, date.</summary>
        private static void Fill(Form dlg, object[] colvals)
        {
            for (int i = 0; i < colvals.Length; i += 2)
            {
                Control c = Ui.Find<Control>(dlg, "txt" + colvals[i]);
                object v = colvals[i + 1];
                if (c is ComboBox cb)
                {
                    cb.SelectedValue = v.ToString();
                    if (Convert.ToString(cb.SelectedValue) != v.ToString()) cb.SelectedIndex = cb.FindStringExact(v.ToString());
                }
                else if (c is DateTimePicker dp) dp.Value = (DateTime)v;
                else c.Text = v.ToString();
            }
        }

        /// <summary>Clicks a button of a page that opens an edit dialog, fills it and saves; returns the message texts shown.</summary>
        private static List<string> Edit(Form page, string button, params object[] colvals)
        {
            return Dialogs.Run(() => Ui.Find<Button>(page, button).PerformClick(), dlg =>
            {
                Fill(dlg, colvals);
                dlg.BeginInvoke((MethodInvoker)(() =>
                {
                    Ui.Find<Button>(dlg, "btnsave").PerformClick();
                    if (!dlg.IsDisposed && dlg.Visible) dlg.Close();
                }));
                return true;
            });
        }

        private static DataTable Grid(Form page) { return Ui.Get(() => (DataTable)Ui.Find<DataGridView>(page, "dtgv").DataSource); }

        /// <summary>Selects the grid row whose column has the value (and sets the page's EditID as a click does).</summary>
        private static void Select(Form page, string column, string value)
        {
            Ui.Run(() =>
            {
                var g = Ui.Find<DataGridView>(page, "dtgv");
                g.ClearSelection();
                var row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == value);
                row.Selected = true;
                g.CurrentCell = row.Cells[column];
                typeof(BasicListPage).GetField("EditID", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(page, row.Cells[0].Value.ToString());
            });
        }

        private static List<string> Delete(Form page) { return Dialogs.Run(() => Ui.Find<Button>(page, "btndelete").PerformClick()); }

        /// <summary>A floor, a unit and two rooms with owners; the room list and Main's workbench lookup find them; a floor with units is not deleted.</summary>
        [Fact]
        public void FloorUnitRoom_ShowInRoomListAndWorkbench()
        {
            string floor = U("楼"), unit = U("单元"), owner = U("业主");
            var floors = Ui.OpenPage(app.Main, "FloorManage", "楼座管理");
            Assert.Contains("请输入楼座名称！", Edit(floors, "btnadd", "Floor_Name", "", "Floor_Ord", "1"));
            Assert.Contains("保存成功！", Edit(floors, "btnadd", "Floor_Name", floor, "Floor_Ord", "1"));
            Assert.Contains(Grid(floors).Rows.Cast<DataRow>(), r => r["楼座名称"].ToString() == floor);
            string floorId = AppFixture.Scalar("select Floor_ID from E_Basic_Info_Floor where Floor_Name='" + floor + "'").ToString();

            var units = Ui.OpenPage(app.Main, "UnitManage", "单元管理");
            Assert.Contains("保存成功！", Edit(units, "btnadd", "Floor_ID", floorId, "Unit_Name", unit, "Unit_Ord", "1"));
            string unitId = AppFixture.Scalar("select Unit_ID from E_Basic_Info_Unit where Unit_Name='" + unit + "'").ToString();

            foreach (string code in new[] { "101", "102" })
            {
                var texts = Dialogs.Run(() => new RoomManageAddEdit { Owner = floors, StartPosition = FormStartPosition.CenterScreen, Text = "新增", FormType = "新增" }.ShowDialog(), dlg =>
                {
                    Fill(dlg, new object[] { "Floor_ID", floorId, "Unit_ID", unitId, "Room_Code", code, "Room_Floor", "1", "Building_Area", "89.5", "Room_Owner", owner + code, "Tel", "138" + code });
                    dlg.BeginInvoke((MethodInvoker)(() => Ui.Find<Button>(dlg, "btnsave").PerformClick()));
                    return true;
                });
                Assert.Contains("保存成功！", texts);
            }
            var rooms = AppFixture.Query("select Room_Code,Room_Owner,Floor_ID,HouseLeaseStatus_ID from E_Basic_Info_Room where Unit_ID=" + unitId + " order by Room_Code");
            Assert.Equal(2, rooms.Rows.Count);
            Assert.Equal(owner + "102", rooms.Rows[1]["Room_Owner"]);

            // Main's workbench lookup finds the rooms by owner.
            var items = Ui.Get(() =>
            {
                var cmb = Ui.Find<ComboBox>(app.Main, "CmbSeleRoom");
                cmb.Text = owner;
                Ui.Call(app.Main, "BtnSele_Click", null, EventArgs.Empty);
                cmb.DroppedDown = false;
                return cmb.Items.Cast<object>().Select(o => o.ToString()).ToList();
            });
            Assert.Equal(new[] { "101 " + owner + "101", "102 " + owner + "102" }, items);

            // The floor still has a unit: deleting it is refused.
            Ui.Run(() => Ui.Call(floors, "Refresh_Method"));
            Select(floors, "楼座名称", floor);
            Assert.Contains(Delete(floors), t => t.Contains("已被引用无法删除： 1 条"));
            Assert.NotNull(AppFixture.Scalar("select Floor_ID from E_Basic_Info_Floor where Floor_ID=" + floorId));
        }
    }
}
