/*
 * Drives the repair pages of the running app through their real forms and checks both the message
 * box texts and the rows the database ends up with. EnsureData seeds a floor, unit, room, repair
 * type, fee and repairer once; NewOrder writes orders straight into the record table at a chosen
 * status, so each later step can be tested without walking through the earlier dialogs. Drive,
 * Select, GridColumn and Pick wrap the Ui and Dialogs helpers: a page is opened from Main, a grid
 * row is selected as a click would select it, then a modal dialog is driven while every message
 * text is collected in order. All tests share one fixture through the "App" collection, so each
 * one finds its rows by its own codes or texts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;
using PropertyMS.Setting;
using Xunit;

namespace PropertyMS.Tests
{
    /// <summary>
    /// Repairs: register, assign, result with fee and picture, inspection, evaluation, the four reports,
    /// the repair types, repairers, complaints and butler pages.
    /// </summary>
    [Collection("App")]
    public class RepairTests
    {
        /// <summary>
        /// Fixture shared by the whole "App" collection; its Main form is the shell every page is
        /// opened from.
        /// </summary>
        private readonly AppFixture app;
        public RepairTests(AppFixture app) { this.app = app; }

        /// <summary>
        /// Turns the first cell of a query into text so it can be spliced into the next SQL string.
        /// </summary>
        private static string Id(string sql) { return AppFixture.Scalar(sql).ToString(); }

        /// <summary>A floor/unit/room of the current community, a repair type and a fee type (once).</summary>
        private static void EnsureData()
        {
            // Rows are tied to the community Main is currently working in, which is the one the
            // pages list.
            string cid = Main.CommunityID;
            // The floor name is the only marker: if the floor exists, the whole seed is skipped,
            // and the other rows are later found by their names alone.
            if (AppFixture.Query("select Floor_ID from E_Basic_Info_Floor where Floor_Name='报修楼'").Rows.Count > 0) return;
            SQLHelper.Getcmd("insert into E_Basic_Info_Floor(Community_ID,Floor_Name,Floor_Ord) values(" + cid + ",'报修楼',1)");
            // Each new row's ID is read back by name and used as the foreign key of the next one:
            // floor, then unit, then room.
            string floor = Id("select Floor_ID from E_Basic_Info_Floor where Floor_Name='报修楼'");
            SQLHelper.Getcmd("insert into E_Basic_Info_Unit(Floor_ID,Unit_Name,Unit_Ord) values(" + floor + ",'一单元',1)");
            string unit = Id("select Unit_ID from E_Basic_Info_Unit where Floor_ID=" + floor);
            SQLHelper.Getcmd("insert into E_Basic_Info_Room(Community_ID,Floor_ID,Unit_ID,Room_Code,Room_Owner) values(" + cid + "," + floor + "," + unit + ",'R101','张业主')");
            SQLHelper.Getcmd("insert into U_Basic_Repair_Type(Repair_Type_Title,Repair_Type_Index) values('水电',1)");
            // The fee sits under a parent fee type; the result dialog's two combos pick them in
            // that order.
            SQLHelper.Getcmd("insert into U_Basic_Repair_ParentFee(Community_ID,Repair_ParentFee_Name) values(" + cid + ",'维修工费')");
            string pf = Id("select Repair_ParentFee_ID from U_Basic_Repair_ParentFee where Repair_ParentFee_Name='维修工费'");
            // Amount 50 is the same figure NewOrder copies into finished orders, so two finished
            // orders add up to 100 in the fee report.
            SQLHelper.Getcmd("insert into U_Basic_Repair_Fee(Repair_ParentFee_ID,Repair_Fee_Name,Repair_Fee_Money) values(" + pf + ",'换水龙头',50)");
            // The repairer that NewOrder puts on every order past status 1; the evaluation report
            // groups by it.
            SQLHelper.Getcmd("insert into Sys_Basic_Repairer(Community_ID,Repairer_Name,Repairer_Tel,Code_Status_ID) values(" + cid + ",'王师傅','139',1)");
        }

        /// <summary>A repair order put straight into the table (status, repairer, fee), dated 报修日期.</summary>
        private static string NewOrder(string code, int status, string date = null)
        {
            // Seeding first guarantees the room, type, repairer and fee lookups below find a row.
            EnsureData();
            string room = Id("select Room_ID from E_Basic_Info_Room where Room_Code='R101'");
            string type = Id("select Repair_Type_ID from U_Basic_Repair_Type where Repair_Type_Title='水电'");
            // Orders past status 1 carry the seeded repairer; a status 1 order gets 0, i.e. none
            // assigned yet.
            string rep = status > 1 ? Id("select Repairer_ID from Sys_Basic_Repairer where Repairer_Name='王师傅'") : "0";
            // Only status 3 gets the fee and the money 50; for example NewOrder(code, 2) has a
            // repairer but fee 0 and money 0.
            string fee = status == 3 ? Id("select Repair_Fee_ID from U_Basic_Repair_Fee where Repair_Fee_Name='换水龙头'") : "0";
            // A given date fills both Appointment_Date and Usual_Repair_Update, which places the
            // order in a report's month; without it both take the current time, while
            // Usual_Repair_Date is always the server's GETDATE().
            SQLHelper.Getcmd("insert into U_Basic_Repair_Record(Usual_Repair_Code,Community_ID,Repair_Type_ID,RepairAttribute_ID,InType_ID,Room_ID,Link_Tel,Appointment_Date,Usual_Repair_Reason,Usual_Repair_Status,Repair_Fee_ID,Repair_Fee_Money,Usual_Repair_Update,Repairer_ID,Usual_Repair_User,Usual_Repair_Date) values('"
                + code + "'," + Main.CommunityID + "," + type + ",1,1," + room + ",'138','" + (date ?? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "','漏水'," + status + "," + fee + "," + (status == 3 ? "50" : "0") + ",'"
                + (date ?? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "'," + rep + ",'admin',GETDATE())");
            // The lookup by code needs codes that are unique across the shared database, which is
            // why every test passes its own.
            return Id("select Usual_Repair_ID from U_Basic_Repair_Record where Usual_Repair_Code='" + code + "'");
        }

        /// <summary>Runs open (which shows a modal T) and drives the dialog with steps; returns the message texts.</summary>
        private static List<string> Drive<T>(Action open, Action<T> steps) where T : Form
        {
            // Holds an exception thrown while the steps run, so it can be rethrown on the test
            // thread once the modal call has returned.
            Exception error = null;
            var texts = Dialogs.Run(open, f =>
            {
                // Returning false leaves forms of any other type to Dialogs.Run.
                if (!(f is T)) return false;
                // On failure the form is closed so the blocked open call can return; without the
                // close the test would wait on the modal dialog.
                Ui.Begin(() => steps((T)f), e => { error = e; f.Close(); });
                return true;
            });
            if (error != null) throw error;
            // Texts come back in the order the boxes were shown, which is what the tests compare
            // against.
            return texts;
        }

        /// <summary>Selects the grid row whose first cell is id, as a click does.</summary>
        private static void Select(Form page, string id, string grid = "dtgv")
        {
            Ui.Run(() =>
            {
                var g = Ui.Find<DataGridView>(page, grid);
                // First throws when no row has that ID, so a page that fails to list the row ends
                // the test here.
                var row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == id);
                g.ClearSelection();
                row.Selected = true;
                // The first cell can be a hidden ID column, and a DataGridView refuses a hidden
                // cell as CurrentCell, so the first visible cell is used.
                g.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                // An InvalidOperationException from calling dtgv_Click is swallowed; the selection
                // made above stays either way.
                try { Ui.Call(page, "dtgv_Click", g, EventArgs.Empty); } catch (InvalidOperationException) { }
            });
        }

        private static List<string> GridColumn(Form page, string column, string grid = "dtgv")
        {
            // Reads every row's cell in the named column on the UI thread; a null cell value would
            // throw here.
            return Ui.Get(() => Ui.Find<DataGridView>(page, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToList());
        }

        private static void Pick(ComboBox c, string text)
        {
            // Matches on the text the combo shows; an absent text gives -1, which clears the
            // selection, so a following save reports the field as missing.
            c.SelectedIndex = c.Items.Cast<object>().Select(c.GetItemText).ToList().IndexOf(text);
        }

        [Fact]
        public void RegisterRepairRefusesEmptyFieldsThenSavesAndLists()
        {
            EnsureData();
            var page = Ui.OpenPage(app.Main, "RepairRecordManage", "报修单管理");
            var msgs = Drive<RepairRecordManageAddEdit>(() => Ui.Call(page, "btnadd_Click", null, EventArgs.Empty), d =>
            {
                // The first save runs with every field empty, and each later save fills one more
                // field, so the collected messages spell out the dialog's validation order.
                Ui.Find<Button>(d, "btnsave").PerformClick();
                Pick(Ui.Find<ComboBox>(d, "CmbFloor"), "报修楼");
                Pick(Ui.Find<ComboBox>(d, "CmbUnit"), "一单元");
                Pick(Ui.Find<ComboBox>(d, "CmbRoom"), "R101");
                // Picking the room fills in its owner from the seeded room row.
                Assert.Equal("张业主", Ui.Find<TextBox>(d, "TxtOwner").Text);
                Ui.Find<Button>(d, "btnsave").PerformClick();
                Ui.Find<TextBox>(d, "TxtTel").Text = "13800000000";
                Ui.Find<Button>(d, "btnsave").PerformClick();
                Pick(Ui.Find<ComboBox>(d, "CmbRepairType"), "水电");
                Ui.Find<Button>(d, "btnsave").PerformClick();
                Ui.Find<TextBox>(d, "TxtReason").Text = "厨房漏水";
                Ui.Find<Button>(d, "btnsave").PerformClick();
            });
            // Four refusals, one per missing field, then a single success.
            Assert.Equal(new[] { "请选择报修房间！", "请输入联系电话！", "请选择工单类型！", "请输入故障描述！", "保存成功！" }, msgs);
            var row = AppFixture.Query("select top 1 * from U_Basic_Repair_Record where Usual_Repair_Reason='厨房漏水' order by Usual_Repair_ID desc").Rows[0];
            // The order code is generated by the dialog and starts with BX.
            Assert.StartsWith("BX", row["Usual_Repair_Code"].ToString());
            Assert.Equal("1", row["Usual_Repair_Status"].ToString());
            Assert.Equal("13800000000", row["Link_Tel"].ToString());
            Assert.Contains(row["Usual_Repair_Code"].ToString(), GridColumn(page, "工单编号"));

            // edit it: the dialog loads the order and saves the change
            string id = row["Usual_Repair_ID"].ToString();
            // The edit handler works on the selected row, so the new order is selected first.
            Select(page, id);
            msgs = Drive<RepairRecordManageAddEdit>(() => Ui.Call(page, "btnedit_Click", null, EventArgs.Empty), d =>
            {
                // The dialog opens with the stored order's room already picked.
                Assert.Equal("R101", Ui.Find<ComboBox>(d, "CmbRoom").Text);
                Ui.Find<TextBox>(d, "TxtReason").Text = "厨房漏水严重";
                Ui.Find<Button>(d, "btnsave").PerformClick();
            });
            Assert.Equal(new[] { "保存成功！" }, msgs);
            Assert.Equal("厨房漏水严重", AppFixture.Scalar("select Usual_Repair_Reason from U_Basic_Repair_Record where Usual_Repair_ID=" + id));
        }

        [Fact]
        public void AddRepairerThenAssignAnOrder()
        {
            EnsureData();
            var rp = Ui.OpenPage(app.Main, "RepairerManage", "维修员管理");
            // The repairer page edits in place, so only the message texts are collected and no
            // dialog is driven.
            var msgs = Dialogs.Run(() =>
            {
                Ui.Find<Button>(rp, "btnadd").PerformClick();
                Ui.Find<Button>(rp, "btnsave").PerformClick();
                Ui.Find<TextBox>(rp, "TxtName").Text = "李师傅";
                Ui.Find<TextBox>(rp, "TxtTel").Text = "13911112222";
                Ui.Find<Button>(rp, "btnsave").PerformClick();
            });
            // The first save, made with no name, is refused; the second saves.
            Assert.Equal(new[] { "请输入维修员姓名！", "保存成功！" }, msgs);
            Assert.Contains("李师傅", GridColumn(rp, "姓名"));

            // A status 1 order, which has no repairer yet, to assign.
            string id = NewOrder("T-ASSIGN", 1);
            var page = Ui.OpenPage(app.Main, "RepairRecordManage", "报修单管理");
            // Reloads the list, since the order was inserted after the page may have been opened.
            Ui.Run(() => Ui.Call(page, "Refresh_Method"));
            Select(page, id);
            msgs = Drive<RepairAssignAddEdit>(() => Ui.Call(page, "指派维修人员ToolStripMenuItem_Click", null, EventArgs.Empty), d =>
            {
                Ui.Find<Button>(d, "btnsave").PerformClick();
                Pick(Ui.Find<ComboBox>(d, "CmbRepairer"), "李师傅");
                Ui.Find<Button>(d, "btnsave").PerformClick();
            });
            // The repairer has no linked WeChat account, so the assignment is saved without a
            // notice, and the order moves to status 2.
            Assert.Equal(new[] { "请选择要指派的维修人员！", "已指派，但未发送通知：因维修人员未绑定微信账号！" }, msgs);
            Assert.Equal("2", AppFixture.Scalar("select Usual_Repair_Status from U_Basic_Repair_Record where Usual_Repair_ID=" + id).ToString());
            // The assignment also shows in the assignment log page under the order's code.
            var assigns = Ui.OpenPage(app.Main, "RepairAssignManage", "指派记录");
            Assert.Contains("T-ASSIGN", GridColumn(assigns, "工单号"));
        }

        [Fact]
        public void ResultWithFeeAndPictureThenShown()
        {
            // Status 2: a repairer is set but no fee yet, which is what the result dialog expects.
            string id = NewOrder("T-RESULT", 2);
            var page = Ui.OpenPage(app.Main, "RepairRecordManage", "报修单管理");
            Ui.Run(() => Ui.Call(page, "Refresh_Method"));
            Select(page, id);
            var msgs = Drive<RepairResultAddEdit>(() => Ui.Call(page, "维修结果ToolStripMenuItem_Click", null, EventArgs.Empty), d =>
            {
                Ui.Find<Button>(d, "btnsave").PerformClick();
                // The fee combo is filled from the parent fee choice, so the parent is picked
                // first.
                Pick(Ui.Find<ComboBox>(d, "cmbRepairFeeParent"), "维修工费");
                Pick(Ui.Find<ComboBox>(d, "cmbRepairFee"), "换水龙头");
                Ui.Find<Button>(d, "btnsave").PerformClick();
            });
            // the owner has no linked WeChat account: no notice is said to be sent
            Assert.Equal(new[] { "请选择工费类型!", "提交成功，未发送通知提醒（业主未绑定微信）！" }, msgs);
            var rec = AppFixture.Query("select Usual_Repair_Status,Repair_Fee_Money from U_Basic_Repair_Record where Usual_Repair_ID=" + id).Rows[0];
            Assert.Equal("3", rec[0].ToString());
            // The money is the picked fee's 50, copied onto the order.
            Assert.Equal(50m, Convert.ToDecimal(rec[1]));
            string result = Id("select Repair_Result_ID from U_Basic_Repair_Result where Usual_Repair_ID=" + id);

            // the repairer's picture arrives through the portal; the result view shows it
            var bmp = new System.Drawing.Bitmap(4, 3);
            var ms = new System.IO.MemoryStream();
            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            SQLHelper.ExcuteScalar("update U_Basic_Repair_Result set Repair_Result_Img1=@P where Repair_Result_ID=" + result, new System.Data.SqlClient.SqlParameter("@P", ms.ToArray()));
            var results = Ui.OpenPage(app.Main, "RepairResultManage", "维修结果查询");
            Assert.Contains("T-RESULT", GridColumn(results, "工单号"));
            // Sets the ID the result page would take from a selected row, then opens it in view
            // mode.
            Ui.Run(() => Ui.SetField(results, "ResultEditID", result));
            System.Drawing.Size shown = System.Drawing.Size.Empty;
            Exception error = null;
            // One handler serves two forms in turn: the result view, whose picture click opens the
            // picture form as a nested modal, and that picture form, which records the image size
            // and closes.
            Dialogs.Run(() => Ui.Call(results, "openwindowResult", "查看"), f =>
            {
                if (f is RepairResultAddEdit)
                {
                    Assert.True(Ui.Find<PictureBox>(f, "PicResult1").Visible);
                    Assert.Equal("换水龙头", Ui.Find<ComboBox>(f, "cmbRepairFee").Text);
                    // PicResult1_Click returns only after the nested picture form is closed, and
                    // only then is the result view closed.
                    Ui.Begin(() => { Ui.Call(f, "PicResult1_Click", null, EventArgs.Empty); f.Close(); }, e => { error = e; f.Close(); });
                    return true;
                }
                if (f is RepairResultPicShow)
                {
                    shown = Ui.Find<PictureBox>(f, "PicShow").Image.Size;
                    f.Close();
                    return true;
                }
                return false;
            });
            if (error != null) throw error;
            // Matching 4 by 3 proves the stored bytes were decoded and shown.
            Assert.Equal(new System.Drawing.Size(4, 3), shown);
        }

        [Fact]
        public void InspectFinishedOrderOnce()
        {
            // Status 3, so the order is finished and open to inspection.
            string id = NewOrder("T-CONFIRM", 3);
            var page = Ui.OpenPage(app.Main, "RepairConfirmManage", "报修单管理");
            Ui.Run(() => Ui.Call(page, "Refresh_Method"));
            Select(page, id);
            var msgs = Drive<RepairConfirmAddEdit>(() => Ui.Call(page, "btnConfirm_Click", null, EventArgs.Empty), d =>
            {
                // Saving with no result picked is refused.
                Ui.Find<Button>(d, "btnsave").PerformClick();
                // Rbt1 is stored as Repair_Confirm_StatusID 1 and listed as 合格.
                Ui.Find<RadioButton>(d, "Rbt1").Checked = true;
                Ui.Find<Button>(d, "btnsave").PerformClick();
            });
            Assert.Equal(new[] { "请选择查验结果！", "查验完成！" }, msgs);
            Assert.Equal("1", AppFixture.Scalar("select Repair_Confirm_StatusID from U_Basic_Repair_Confirm where Usual_Repair_ID=" + id).ToString());
            // The row is selected again to read its inspection column as the list now stands.
            Select(page, id);
            Assert.Equal("合格", Ui.Get(() => Ui.Find<DataGridView>(page, "dtgv").SelectedRows[0].Cells["查验结果"].Value.ToString()));
            // A second inspection is refused at once with a message, and no dialog opens.
            msgs = Dialogs.Run(() => Ui.Call(page, "btnConfirm_Click", null, EventArgs.Empty));
            Assert.Equal(new[] { "工单已完成查验，不允许重复查验！" }, msgs);
        }

        [Fact]
        public void OwnerEvaluationIsListedAndShown()
        {
            string id = NewOrder("T-EVAL", 3);
            // the owner evaluates through the portal
            SQLHelper.Getcmd("insert into U_Basic_Repair_Evaluate(Usual_Repair_ID,Community_ID,Repair_Evaluate_Score,Repair_Evaluate_Content,Repair_Evaluate_User,Repair_Evaluate_Date) values(" + id + "," + Main.CommunityID + ",5,'很满意','张业主',GETDATE())");
            string eid = Id("select Repair_Evaluate_ID from U_Basic_Repair_Evaluate where Usual_Repair_ID=" + id);
            var page = Ui.OpenPage(app.Main, "RepairEvaluateManage", "业主评价查询");
            // Opening the page writes a log row whose page name is 业主评价.
            Assert.Equal("业主评价", AppFixture.Scalar("select top 1 Log_Page from E_Basic_Log order by Log_ID desc"));
            Assert.Contains("T-EVAL", GridColumn(page, "工单号"));
            Ui.Run(() =>
            {
                var g = Ui.Find<DataGridView>(page, "dtgv");
                g.ClearSelection();
                // The row is found by its Repair_Evaluate_ID column, which the double-click
                // handler reads from the selection.
                g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Repair_Evaluate_ID"].Value.ToString() == eid).Selected = true;
            });
            string score = null, content = null;
            // The double-click opens the detail form, which shows the score and content the portal
            // row holds.
            Dialogs.Run(() => Ui.Call(page, "dtgv_DoubleClick", null, EventArgs.Empty), f =>
            {
                if (!(f is RepairEvaluateManageAddEdit)) return false;
                score = Ui.Find<TextBox>(f, "TxtScore").Text;
                content = Ui.Find<TextBox>(f, "TxtContent").Text;
                f.Close();
                return true;
            });
            Assert.Equal("5", score);
            Assert.Equal("很满意", content);
        }

        /// <summary>Runs a report page for 2020-03 and returns its records.</summary>
        private DataTable Report(string page, string title)
        {
            // Sets the range, presses the query button, then takes the report object from the
            // RepairReportItem on the shown tab; its 制表人 parameter must be the logged-in user.
            var shell = Ui.OpenPage(app.Main, page, title);
            return Ui.Get(() =>
            {
                Ui.Find<DateTimePicker>(shell, "TxtSDate").Value = new DateTime(2020, 3, 1);
                Ui.Find<DateTimePicker>(shell, "TxtEDate").Value = new DateTime(2020, 3, 31);
                Ui.Find<Button>(shell, "btnsele").PerformClick();
                var tabs = Ui.Find<TabControl>(shell, "tabControl1");
                var item = (RepairReportItem)tabs.SelectedTab.Controls[0];
                var report = (grproLib.GridppReport)Ui.Field(item, "Report");
                Assert.Equal(Main.UserName, report.Parameters["制表人"]);
                return report.Records;
            });
        }

        [Fact]
        public void FourReportsCountTheOrders()
        {
            // Three orders fall inside the queried month: two finished ones with 50 each and one
            // still at status 1; the fourth, a month later, must be left out of every report.
            string a = NewOrder("T-RPT1", 3, "2020-03-05 10:00:00");
            NewOrder("T-RPT2", 3, "2020-03-06 10:00:00");
            NewOrder("T-RPT3", 1, "2020-03-07 10:00:00");
            NewOrder("T-RPT4", 3, "2020-04-07 10:00:00");
            // Only the first order is inspected (status 1) and evaluated (score 4).
            SQLHelper.Getcmd("insert into U_Basic_Repair_Confirm(Usual_Repair_ID,Repair_Confirm_StatusID,Repair_Confirm_User,Repair_Confirm_Date) values(" + a + ",1,'admin','2020-03-08')");
            SQLHelper.Getcmd("insert into U_Basic_Repair_Evaluate(Usual_Repair_ID,Community_ID,Repair_Evaluate_Score,Repair_Evaluate_Content,Repair_Evaluate_User,Repair_Evaluate_Date) values(" + a + "," + Main.CommunityID + ",4,'好','张业主','2020-03-09')");

            var fee = Report("RepairFeeReport", "工费汇总表");
            // One fee type: 2 orders, 2 × 50 = 100.
            Assert.Equal(1, fee.Rows.Count);
            Assert.Equal("换水龙头", fee.Rows[0]["工费类型"]);
            Assert.Equal(2, fee.Rows[0]["工单数"]);
            Assert.Equal(100m, fee.Rows[0]["工费金额"]);

            var items = Report("RepairFeeItemReport", "工费明细表");
            // The detail rows follow the order codes, both on the seeded room.
            Assert.Equal(new[] { "T-RPT1", "T-RPT2" }, items.Rows.Cast<DataRow>().Select(r => r["工单编号"].ToString()).ToArray());
            Assert.Equal("R101", items.Rows[0]["房间"]);

            var status = Report("RepairBillStatusReport", "工单状态分析");
            // Two status groups: Rows[0] holds the single status 1 order, Rows[1] the two finished
            // ones, of which one is inspected and one evaluated.
            Assert.Equal(2, status.Rows.Count);
            DataRow done = status.Rows[1];
            Assert.Equal(2, done["工单数"]);
            Assert.Equal(1, done["已查验"]);
            Assert.Equal(1, done["已评价"]);
            Assert.Equal(1, status.Rows[0]["工单数"]);

            // The single evaluation gives the seeded repairer an average of 4.0 and one good
            // rating.
            var eval = Report("RepairEvaluateReport", "业主评价分析");
            Assert.Equal(1, eval.Rows.Count);
            Assert.Equal("王师傅", eval.Rows[0]["维修员"]);
            Assert.Equal(4.0, eval.Rows[0]["平均分"]);
            Assert.Equal(1, eval.Rows[0]["好评数"]);
        }

        [Fact]
        public void PrintRepairTicketFromTheList()
        {
            string id = NewOrder("T-PRINT", 1);
            var page = Ui.OpenPage(app.Main, "RepairRecordManage", "报修单管理");
            Ui.Run(() => Ui.Call(page, "Refresh_Method"));
            Select(page, id);
            string code = null;
            // The ticket form's 报修单号 parameter must carry the code of the selected order.
            Drive<RepairBill>(() => Ui.Call(page, "打印报修单toolStripMenuItem1_Click", null, EventArgs.Empty), d =>
            {
                code = ((grproLib.GridppReport)Ui.Field(d, "Report")).Parameters["报修单号"];
                d.Close();
            });
            Assert.Equal("T-PRINT", code);
        }

        [Fact]
        public void RepairTypeAddedAndOffered()
        {
            var page = Ui.OpenPage(app.Main, "RepairTypeManage", "报修类型");
            var msgs = Dialogs.Run(() =>
            {
                Ui.Find<Button>(page, "btnadd").PerformClick();
                Ui.Find<Button>(page, "btnsave").PerformClick();
                Ui.Find<TextBox>(page, "TxtName").Text = "门窗";
                Ui.Find<Button>(page, "btnsave").PerformClick();
            });
            Assert.Equal(new[] { "请输入类型名称！", "保存成功！" }, msgs);
            Assert.Contains("门窗", GridColumn(page, "类型名称"));
            // A fresh add form is built and shown on the UI thread, without being modal, just to
            // read what its type combo offers.
            var d = Ui.Get(() => { var f = new RepairRecordManageAddEdit { FormType = "新增" }; f.Show(); return f; });
            // The form is closed inside the same UI call that reads the list.
            Assert.Contains("门窗", Ui.Get(() => { var c = Ui.Find<ComboBox>(d, "CmbRepairType"); var l = c.Items.Cast<object>().Select(c.GetItemText).ToList(); d.Close(); return l; }));
        }

        [Fact]
        public void ComplaintIsReplied()
        {
            EnsureData();
            string room = Id("select Room_ID from E_Basic_Info_Room where Room_Code='R101'");
            // the owner sends it through the portal
            SQLHelper.Getcmd("insert into Wechat_ComplaintProposal(Community_ID,Room_ID,ComplaintProposal_Type,ComplaintProposal_Content,ComplaintProposal_Date) values(" + Main.CommunityID + "," + room + ",'投诉','电梯太慢',GETDATE())");
            string id = Id("select ComplaintProposal_ID from Wechat_ComplaintProposal where ComplaintProposal_Content='电梯太慢'");
            var page = Ui.OpenPage(app.Main, "ComplaintProposalManage", "投诉建议");
            Select(page, id);
            var msgs = Dialogs.Run(() =>
            {
                // Cleared first so the empty reply message comes first.
                Ui.Find<TextBox>(page, "TxtReply").Text = "";
                Ui.Find<Button>(page, "btnReply").PerformClick();
                Ui.Find<TextBox>(page, "TxtReply").Text = "已安排检修";
                Ui.Find<Button>(page, "btnReply").PerformClick();
            });
            Assert.Equal(new[] { "请输入回复内容！", "回复成功！" }, msgs);
            Assert.Equal("已安排检修", AppFixture.Scalar("select ComplaintProposal_Reply from Wechat_ComplaintProposal where ComplaintProposal_ID=" + id));
            Select(page, id);
            // After the reply the row's status column reads 已回复.
            Assert.Equal("已回复", Ui.Get(() => Ui.Find<DataGridView>(page, "dtgv").SelectedRows[0].Cells["状态"].Value.ToString()));
        }

        [Fact]
        public void ButlerMatchedToFloor()
        {
            EnsureData();
            string floor = Id("select Floor_ID from E_Basic_Info_Floor where Floor_Name='报修楼'");
            var page = Ui.OpenPage(app.Main, "ButlerProduceManage", "物业管家匹配");
            // This page's grid rows are keyed by floor ID, so the floor is selected directly.
            Select(page, floor);
            var msgs = Dialogs.Run(() =>
            {
                Ui.Find<Button>(page, "btnsave").PerformClick();
                Ui.Find<TextBox>(page, "TxtName").Text = "赵管家";
                Ui.Find<TextBox>(page, "TxtTel").Text = "13700000000";
                Ui.Find<Button>(page, "btnsave").PerformClick();
            });
            // Saving without a name is refused; with name and phone the butler is matched to the
            // floor.
            Assert.Equal(new[] { "请输入管家姓名！", "匹配成功！" }, msgs);
            Assert.Equal("赵管家", AppFixture.Scalar("select Butler_Name from U_Basic_Butler where Floor_ID=" + floor));
            Select(page, floor);
            Assert.Equal("赵管家", Ui.Get(() => Ui.Find<DataGridView>(page, "dtgv").SelectedRows[0].Cells["物业管家"].Value.ToString()));
        }
    }
}
