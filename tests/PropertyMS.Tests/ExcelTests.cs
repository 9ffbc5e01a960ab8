/*
 * Tests the program's Excel import and export by driving its WinForms pages and checking what
 * reaches the grids and the database. NPOI writes the workbooks that the program imports and reads
 * back the ones it saves. File dialogs and message boxes are answered through Dialogs.Run, which
 * returns the texts the program showed. Import dialogs open modally, so OpenImport starts the
 * button click in the background and polls until the dialog is visible. Each test then closes that
 * dialog in a finally block and waits for the click to return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace PropertyMS.Tests
{
    /// <summary>Excel import and export through the program's pages, answering Mono's real file dialogs.</summary>
    [Collection("App")]
    public class ExcelTests
    {
        private readonly AppFixture app;
        /// <summary>
        /// xUnit builds a new instance for each test, so the Guid suffix gives every test its own
        /// scratch folder and earlier files cannot be picked up.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pms-excel-" + Guid.NewGuid().ToString("N"));

        public ExcelTests(AppFixture app)
        {
            this.app = app;
            // The folder must exist before any WriteBook or program export saves into it.
            Directory.CreateDirectory(dir);
        }

        /// <summary>
        /// The format follows the extension: ".xlsx" gives an OOXML workbook and anything else
        /// gives legacy .xls. Every value is written as a text cell, so "11" is stored as the
        /// string "11". An empty string creates no cell at all, which is how a sheet with a blank
        /// field is built, for example the missing 排序 of 导入C座.
        /// </summary>
        internal static void WriteBook(string path, params string[][] rows)
        {
            IWorkbook book = path.EndsWith(".xlsx") ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                    if (rows[r][c] != "") row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            // File.Create truncates any existing file, so writing to the same path twice keeps
            // only the last workbook.
            using (var fs = File.Create(path)) book.Write(fs);
        }

        /// <summary>
        /// WorkbookFactory detects the format from the stream, so the same reader handles .xls
        /// templates and .xlsx exports. Only the first sheet is read. An absent row becomes an
        /// empty array and an absent cell becomes "", so rows can differ in length.
        /// </summary>
        internal static List<string[]> ReadBook(string path)
        {
            IWorkbook book;
            using (var fs = File.OpenRead(path)) book = WorkbookFactory.Create(fs);
            ISheet sheet = book.GetSheetAt(0);
            var rows = new List<string[]>();
            // LastRowNum is the zero-based index of the last row, hence the inclusive bound.
            for (int r = 0; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                // LastCellNum is one past the last cell index, so Range(0, LastCellNum) covers
                // cells 0 through the last one present.
                rows.Add(row == null ? new string[0] : Enumerable.Range(0, row.LastCellNum).Select(c => row.GetCell(c)?.ToString() ?? "").ToArray());
            }
            return rows;
        }

        /// <summary>Clicks an import button of ImportDataManage, which shows its dialog modally, and returns the open dialog.</summary>
        private static (Form dlg, IAsyncResult shown) OpenImport(Form page, string button, string name)
        {
            // Because the dialog is modal, a direct PerformClick would block until it closes. The
            // click is therefore started through Ui.Begin, and its completion is tracked by the
            // returned IAsyncResult. The empty handler discards any exception from the click.
            var shown = Ui.Begin(() => Ui.Find<Button>(page, button).PerformClick(), e => { });
            Form dlg = null;
            // Polls up to 200 times with a 50 ms sleep each, about ten seconds in total, for a
            // visible open form carrying the wanted Name.
            for (int i = 0; i < 200 && dlg == null; i++)
            {
                System.Threading.Thread.Sleep(50);
                dlg = Ui.Get(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == name && f.Visible));
            }
            Assert.NotNull(dlg);
            // The caller needs shown so that, after closing the dialog, it can wait for the
            // background click to finish.
            return (dlg, shown);
        }

        [Fact]
        public void FloorImport_TemplateThenGoodRowsInAndBadRowRefused()
        {
            var page = Ui.OpenPage(app.Main, "ImportDataManage", "初始数据导入");
            // ImportDataManage shows the import dialog modally; the test drives it while it is open.
            var (dlg, shown) = OpenImport(page, "BtnFloorImport", "FloorImport");
            try
            {
                string template = Path.Combine(dir, "楼座模板.xls");
                // The save dialog is answered with the template path, and the success text has to
                // appear among the messages shown.
                var msgs = Dialogs.Run(() => Ui.Find<Button>(dlg, "BtnFloorDownLoad").PerformClick(), Dialogs.FileDialog(template));
                Assert.Contains("模板下载成功！", msgs);
                // The first row of the downloaded template has to hold exactly the two column
                // headers.
                Assert.Equal(new[] { "楼座", "排序" }, ReadBook(template)[0]);

                string bad = Path.Combine(dir, "bad.xlsx");
                // The third data row leaves 排序 empty. The check has to name row 3 and load nothing
                // into the grid.
                WriteBook(bad, new[] { "楼座", "排序" }, new[] { "导入A座", "11" }, new[] { "导入B座", "12" }, new[] { "导入C座", "" });
                msgs = Dialogs.Run(() => Ui.Find<Button>(dlg, "BtnFloorCheck").PerformClick(), Dialogs.FileDialog(bad));
                Assert.Equal(new[] { "检测到有空行存在：\n第3,行！\n" }, msgs);
                Assert.Equal(0, Ui.Get(() => Ui.Find<DataGridView>(dlg, "dataGridView1").Rows.Count));

                string good = Path.Combine(dir, "good.xls");
                WriteBook(good, new[] { "楼座", "排序" }, new[] { "导入A座", "11" }, new[] { "导入B座", "12" });
                msgs = Dialogs.Run(() => Ui.Find<Button>(dlg, "BtnFloorCheck").PerformClick(), Dialogs.FileDialog(good));
                Assert.Empty(msgs);
                Assert.Equal(2, Ui.Get(() => Ui.Find<DataGridView>(dlg, "dataGridView1").Rows.Count));

                // Import works on the rows the check loaded into the grid. Any file dialog that
                // appears gets an empty path, and exactly one summary message is expected.
                msgs = Dialogs.Run(() => Ui.Find<Button>(dlg, "BtnFloorInport").PerformClick(), Dialogs.FileDialog(""));
                Assert.Single(msgs);
                Assert.StartsWith("导入完成！\n共 2 条。\n成功 2 条。", msgs[0]);
                // Only this community's floors whose names start with 导入 are read. Ordering by
                // Floor_Ord puts 11 before 12, so the order and the sort values are checked
                // together.
                var floors = AppFixture.Query("select Floor_Name,Floor_Ord from E_Basic_Info_Floor where Floor_Name like '导入%' and Community_ID=" + Main.CommunityID + " order by Floor_Ord");
                Assert.Equal(new[] { "导入A座:11", "导入B座:12" }, floors.Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]).ToArray());
            }
            finally
            {
                // Closing the dialog ends the modal call. The wait then gives the background click
                // up to ten seconds to return, so the dialog does not outlive the test.
                Ui.Run(() => dlg.Close());
                shown.AsyncWaitHandle.WaitOne(10000);
            }
        }

        [Fact]
        public void DepositImport_ARowBecomesAChargeRecordHoldingItsReceivable()
        {
            // Later checks filter on this room id. The sheet's floor, unit and room names must
            // lead the import to this room, or the query at the end finds no record.
            int room = ReportTests.Room("押金导入");
            // A type-5 charge item whose name matches the sheet's 费用名称 column, so the import can
            // match the row to an item.
            AppFixture.Query("insert into E_Basic_Charging_Item(Community_ID,Charging_Type_ID,Charging_Item_Name,Charging_Item_Status) values(" + Main.CommunityID + ",5,'导入装修押金',1)");
            var page = Ui.OpenPage(app.Main, "ImportDataManage", "初始数据导入");
            var (dlg, shown) = OpenImport(page, "BtnDepositImport", "DepositImport");
            try
            {
                string sheet = Path.Combine(dir, "押金.xls");
                WriteBook(sheet, new[] { "楼座", "单元", "房间", "费用名称", "账务月份", "单价", "应收金额", "折扣", "优惠", "结算金额", "收款方式", "收费日期" },
                    new[] { "押金导入座", "押金导入单元", "押金导入-101", "导入装修押金", "2026-03", "2000", "2000", "", "", "2000", "现金", "2026-03-05" });
                // The deposit dialog reuses the button names of the floor dialog. Its check must
                // pass without showing any message.
                Assert.Empty(Dialogs.Run(() => Ui.Find<Button>(dlg, "BtnFloorCheck").PerformClick(), Dialogs.FileDialog(sheet)));
                var msgs = Dialogs.Run(() => Ui.Find<Button>(dlg, "BtnFloorInport").PerformClick(), Dialogs.FileDialog(""));
                Assert.StartsWith("导入完成！\n共 1 条。\n成功 1 条。", Assert.Single(msgs));
                // Single demands exactly one charge record joined to one receivable for the room.
                // The import has to create both and link them through Charge_Record_ID.
                var r = AppFixture.Query("select R.Amount_Money,A.Fee_Amount,A.Account_Month from E_Fee_Charge_Record R,E_Fee_Accounts_Receivable A where A.Charge_Record_ID=R.Charge_Record_ID and R.Room_ID=" + room).Rows.Cast<DataRow>().Single();
                // Formatting the amounts with "0" ignores decimal scale, so a stored 2000.00 still
                // compares as "2000".
                Assert.Equal("2000|2000|2026-03", Convert.ToDecimal(r[0]).ToString("0") + "|" + Convert.ToDecimal(r[1]).ToString("0") + "|" + r[2]);
            }
            finally
            {
                Ui.Run(() => dlg.Close());
                shown.AsyncWaitHandle.WaitOne(10000);
            }
        }

        [Fact]
        public void HotMeterExportHoldsTheSheetAndReadingsComeBackFromExcel()
        {
            // Builds one floor with one unit and two rooms, 901 and 902. A heating item is given
            // to every room of that unit.
            string c = Main.CommunityID;
            AppFixture.Query("insert into E_Basic_Info_Floor(Floor_Name,Floor_Ord,Community_ID) values('导出楼',90," + c + ")");
            // The largest Floor_ID is taken as the row just inserted; the same pattern is used for
            // the unit and the item.
            string floor = AppFixture.Scalar("select max(Floor_ID) from E_Basic_Info_Floor").ToString();
            AppFixture.Query("insert into E_Basic_Info_Unit(Unit_Name,Floor_ID,Unit_Ord) values('1单元'," + floor + ",1)");
            string unit = AppFixture.Scalar("select max(Unit_ID) from E_Basic_Info_Unit").ToString();
            AppFixture.Query("insert into E_Basic_Info_Room(Community_ID,Floor_ID,Unit_ID,Room_Code,Room_Floor,Room_Owner) values(" + c + "," + floor + "," + unit + ",'901',9,'甲')");
            AppFixture.Query("insert into E_Basic_Info_Room(Community_ID,Floor_ID,Unit_ID,Room_Code,Room_Floor,Room_Owner) values(" + c + "," + floor + "," + unit + ",'902',9,'乙')");
            AppFixture.Query("insert into E_Basic_Charging_Item(Community_ID,Charging_Type_ID,Charging_Item_Name,Meter_Type,Charging_Item_Status) values(" + c + ",2,'导出暖气费',3,1)");
            int item = Convert.ToInt32(AppFixture.Scalar("select max(Charging_Item_ID) from E_Basic_Charging_Item"));
            AppFixture.Query("insert into E_Basic_Distribut_Charging(Community_ID,Room_ID,Charging_Item_ID,Charging_Type_ID) select " + c + ",Room_ID," + item + ",2 from E_Basic_Info_Room where Unit_ID=" + unit);
            // A heating tag is added only when the table has none, so at least one exists whatever
            // ran before.
            if (AppFixture.Query("select * from E_Basic_MeterTuiTag").Rows.Count == 0)
                AppFixture.Query("insert into E_Basic_MeterTuiTag(MeterTuiTag_Name,MeterTuiTag_Status) values('2024暖季',1)");

            var page = Ui.OpenPage(app.Main, "HotMeterManage", "抄供暖表");
            // Choosing the item and clicking btnsele builds the reading sheet in the grid; the
            // messages from that step are ignored.
            Ui.Run(() => Ui.Find<ComboBox>(page, "CmbCharge").SelectedValue = item);
            Dialogs.Run(() => Ui.Find<Button>(page, "btnsele").PerformClick());
            string[] columns = { "楼座", "单元", "房间", "业主", "上期抄表日期", "上期读数", "本期读数" };
            // Snapshots the grid by column name as strings, with null shown as "", for comparison
            // with the exported workbook.
            var shown = Ui.Get(() => Ui.Find<DataGridView>(page, "dtgv").Rows.Cast<DataGridViewRow>()
                .Select(r => columns.Select(n => r.Cells[n].Value?.ToString() ?? "").ToArray()).ToList());
            Assert.Equal(new[] { "导出楼", "1单元", "901", "甲", "", "", "" }, shown[0]);

            string path = Path.Combine(dir, "暖表.xlsx");
            var msgs = Dialogs.Run(() => Ui.Find<Button>(page, "BtnExport").PerformClick(), Dialogs.FileDialog(path));
            Assert.Equal(new[] { "导出成功！" }, msgs);
            var book = ReadBook(path);
            Assert.Equal(columns, book[0]);
            // Each exported data row is padded with seven empty strings and cut back to seven. A
            // row read back without its trailing cells then still compares equal to the grid row.
            Assert.Equal(shown.Select(r => string.Join("|", r)), book.Skip(1).Select(r => string.Join("|", r.Concat(Enumerable.Repeat("", 7)).Take(7))));

            // the meter reader fills in 本期读数 and the sheet comes back
            string filled = Path.Combine(dir, "暖表-已抄.xls");
            // Only 本期读数 is filled in. The previous-reading columns are left empty, so no cells
            // exist there.
            WriteBook(filled, columns, new[] { "导出楼", "1单元", "901", "甲", "", "", "120.5" }, new[] { "导出楼", "1单元", "902", "乙", "", "", "98" });
            msgs = Dialogs.Run(() => Ui.Find<Button>(page, "BtnImport").PerformClick(), Dialogs.FileDialog(filled));
            // With no previous readings given, that count is zero and both current readings are
            // counted as imported.
            Assert.Equal(new[] { "上期读数应导入：0 个，成功：0 个，失败：0 个。\n本期读数应导入：2 个，成功：2 个，失败：0 个。" }, msgs);
            // The grid must show the readings exactly as typed, for example "98" and not "98.0".
            Assert.Equal(new[] { "120.5", "98" }, Ui.Get(() => Ui.Find<DataGridView>(page, "dtgv").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["本期读数"].Value.ToString()).ToArray()));
        }
    }
}
