/*
 * Runs the settlement summary report and the two stock-borrow reports on rows written by SQL, and
 * compares their viewers with totals summed by hand. ShowChargeReport places ChargeReportItem in a
 * plain form, the way ChargeReport places it in a tab page. RunStockReport instead goes through
 * Main's report pages with a chosen warehouse and date range. Receipt and Room from ReportTests
 * supply the charge data, and Borrowed supplies the stock data. The settlement report's 导出 and 打印
 * buttons are also clicked, and the exported sheet is read back and checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AxgrproLib;
using PropertyMS.DAL;
using PropertyMS.Setting;
using Xunit;
using static PropertyMS.Tests.ReportTests;

namespace PropertyMS.Tests
{
    /// <summary>
    /// The report viewers (ChargeReportItem as ChargeReport hosts it, the stock borrow reports through their pages) on data
    /// entered through SQL; helpers in ReportTests. ChargeReportItem's 导出 and 打印 are driven too.
    /// </summary>
    [Collection("App")]
    public class ReportViewerTests
    {
        private readonly AppFixture app;
        public ReportViewerTests(AppFixture app) { this.app = app; }

        /// <summary>ChargeReportItem for May 2031 of the current community, hosted as ChargeReport.GetReport hosts it in a tab page.</summary>
        private static ChargeReportItem ShowChargeReport()
        {
            return Ui.Get(() =>
            {
                // A Form can only be added inside another control once TopLevel is false; adding
                // it otherwise throws.
                var host = new Form { Width = 900, Height = 600 };
                host.Show();
                var f = new ChargeReportItem { TopLevel = false };
                host.Controls.Add(f);
                f.Dock = DockStyle.Fill;
                f.CName = "测试小区";
                f.CID = CID;
                // SDate and EDate cover the whole of May 2031. SMonth and EMonth are both derived
                // from May 1, so the month range is May alone.
                f.SDate = InitForm.FormatSDateStr(new DateTime(2031, 5, 1));
                f.EDate = InitForm.FormatEDateStr(new DateTime(2031, 5, 31));
                f.SMonth = InitForm.FormatSMonthStr(new DateTime(2031, 5, 1));
                f.EMonth = InitForm.FormatEMonthStr(new DateTime(2031, 5, 1));
                f.Show();
                return f;
            });
        }

        [Fact]
        public void ChargeReport_ViewerShowsTheCategoryTotalsOfTheReceipts()
        {
            // Expected category totals: 应收 100 + 50 = 150, late fee 5, discount 10, settled 95 +
            // 50 = 145.
            Receipt("RPT结算", Room("RPT结算"));
            var item = ShowChargeReport();
            try
            {
                var (header, rows) = Shown(Ui.Get(() => Ui.Find<AxGRDisplayViewer>(item, "axGRDisplayViewer1")));
                Assert.Contains("结算汇总表", header);
                Assert.Contains("开始日期: " + new DateTime(2031, 5, 1).ToShortDateString(), header);
                Assert.Contains("截止日期: " + new DateTime(2031, 5, 31).ToShortDateString(), header);
                Assert.Contains("小区名称: 测试小区", header);
                Assert.Contains("制表人: " + Main.UserName, header);
                // Assert.Single with a predicate requires exactly one row for this test's
                // category, whatever categories earlier tests added.
                var row = Assert.Single(rows, r => r["费用项目"] == "RPT结算分类");
                Assert.Equal(new[] { "150", "5", "2031-05", "10", "145" }, new[] { row["应收金额"], row["滞纳金"], row["账务月份"], row["优惠"], row["结算金额"] });
                Assert.False(Ui.Get(() => Ui.Find<Label>(item, "LblErrorInfo").Visible));
            }
            finally { Ui.Run(() => item.Parent.Dispose()); }
        }

        [Fact]
        public void ChargeReport_ExportWritesTheShownRowsAndPrintPreviewOpens()
        {
            Receipt("RPT导出", Room("RPT导出"));
            var item = ShowChargeReport();
            // The GUID in the name keeps runs from clashing, and the finally block deletes the
            // file.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pms-report-" + Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                var (header, rows) = Shown(Ui.Get(() => Ui.Find<AxGRDisplayViewer>(item, "axGRDisplayViewer1")));
                // Column order as the viewer shows it; the sheet's header row must match this
                // order exactly.
                var columns = rows[0].Keys.ToArray();
                Assert.Contains(rows, r => r["费用项目"] == "RPT导出分类");

                var msgs = Dialogs.Run(() => Ui.Find<Button>(item, "BtnExport").PerformClick(), Dialogs.FileDialog(path));
                Assert.Equal(new[] { "导出成功！" }, msgs);
                // the sheet: the report's parameters (name, value), a blank row, then the column names and the records
                var book = ExcelTests.ReadBook(path);
                // A head greater than 0 means at least one parameter row comes before the column
                // names.
                int head = book.FindIndex(r => r.SequenceEqual(columns));
                Assert.True(head > 0);
                Assert.Contains(book.Take(head), r => r.SequenceEqual(new[] { "小区名称", "测试小区" }));
                // Each record is joined with "|", so the comparison checks both the order and the
                // cell text of every row after the header.
                Assert.Equal(rows.Select(r => string.Join("|", columns.Select(c => r[c]))), book.Skip(head + 1).Select(r => string.Join("|", r)));

                string previewTitle = null; int previewRows = -1;
                Dialogs.Run(() => Ui.Find<Button>(item, "BtnPrint").PerformClick(), f =>
                {
                    previewTitle = f.Text;
                    previewRows = Ui.All(f).OfType<DataGridView>().First().Rows.Count;
                    f.Close();
                    return true;
                });
                Assert.Equal("结算汇总表 - 打印预览", previewTitle);
                // The print preview must hold the same number of rows as the viewer.
                Assert.Equal(rows.Count, previewRows);
            }
            finally { Ui.Run(() => item.Parent.Dispose()); System.IO.File.Delete(path); }
        }

        /// <summary>A warehouse with one product (unit, brand) lent twice on 2031-06-03 (10 at 2.00, 6 at 3.00) and partly returned (3 then 4 of the first).</summary>
        private static (int stock, int product) Borrowed(string tag)
        {
            // Expected numbers: J1 lends 10 at 2 (money 20) and J2 lends 6 at 3 (money 18), giving
            // 16 units and 38 in all. Both returns, 3 and 4, are against J1, which leaves 10 − 7 =
            // 3 of J1 and all 6 of J2 still out.
            int stock = AppFixture.Insert("insert into Stock_Stock(Stock_Name,Stock_Ord,Community_ID) values('" + tag + "仓',1," + CID + ")");
            int unit = AppFixture.Insert("insert into Stock_Product_Unit(Product_Unit_Name) values('" + tag + "个')");
            int logo = AppFixture.Insert("insert into Stock_Product_Logo(Product_Logo_Name) values('" + tag + "牌')");
            int product = AppFixture.Insert("insert into Stock_Product(Product_Type_ID,Product_Code,Product_Name,Product_Logo_ID,Product_Model,Product_Unit_ID,Status_ID) values(1,'"
                + tag + "P1','" + tag + "扳手'," + logo + ",'M8'," + unit + ",1)");
            string bill = "insert into Stock_Borrow_Bill(Community_ID,Borrow_Bill_Code,Borrow_Bill_Date,Stock_ID,Borrow_Bill_User,Borrow_Bill_Tel,Borrow_Bill_Address,Borrow_Bill_Mark) values("
                + CID + ",'" + tag;
            int b1 = AppFixture.Insert(bill + "J1','2031-06-03 10:00:00'," + stock + ",'张三','139','一号楼','维修用')");
            int b2 = AppFixture.Insert(bill + "J2','2031-06-03 15:00:00'," + stock + ",'李四','137','二号楼','')");
            string item = "insert into Stock_Borrow_BillItem(Borrow_Bill_ID,Product_ID,Borrow_BillItem_Price,Borrow_BillItem_Amount,Borrow_BillItem_Money) values(";
            AppFixture.Insert(item + b1 + "," + product + ",2,10,20)");
            AppFixture.Insert(item + b2 + "," + product + ",3,6,18)");
            foreach (int n in new[] { 3, 4 })
            {
                int r = AppFixture.Insert("insert into Stock_Return_Bill(Community_ID,Return_Bill_Code,Return_Bill_Date,Borrow_Bill_ID,Stock_ID,Approval_Status_ID) values("
                    + CID + ",'" + tag + "H" + n + "','2031-06-04'," + b1 + "," + stock + ",0)");
                // Return money is the price 2 times the count, so 6 and then 8.
                AppFixture.Insert("insert into Stock_Return_BillItem(Return_Bill_ID,Product_ID,Return_BillItem_Price,Return_BillItem_Amount,Return_BillItem_Money) values(" + r + "," + product + ",2," + n + "," + 2 * n + ")");
            }
            return (stock, product);
        }

        /// <summary>Opens a stock report page as Main does, picks the warehouse and 2031-06-01..30 and runs 统计; returns the result view.</summary>
        private Form RunStockReport(string page, string title, int stock)
        {
            var shell = Ui.OpenPage(app.Main, page, title);
            return Ui.Get(() =>
            {
                // The warehouse filter limits the report to this test's warehouse, so other tests'
                // loans do not change its single row.
                Ui.Find<ComboBox>(shell, "CmbStock").SelectedValue = stock;
                Ui.Find<DateTimePicker>(shell, "TxtSDate").Value = new DateTime(2031, 6, 1);
                Ui.Find<DateTimePicker>(shell, "TxtEDate").Value = new DateTime(2031, 6, 30);
                Ui.Find<Button>(shell, "btnsele").PerformClick();
                var tabs = Ui.Find<TabControl>(shell, "tabControl1");
                // The result view is the first control of the tab that is selected after 统计, cast
                // to Form.
                return (Form)tabs.SelectedTab.Controls[0];
            });
        }

        [Fact]
        public void StockBorrowReport_SumsTheLoansOfTheWarehouse()
        {
            var (stock, _) = Borrowed("RPT借汇");
            var item = RunStockReport("StockBorrowReport", "借用汇总表", stock);
            var (header, rows) = Shown(Ui.Get(() => Ui.Find<AxGRDisplayViewer>(item, "axGRDisplayViewer1")));
            Assert.Contains("借用汇总表", header);
            Assert.Contains("开始日期: " + new DateTime(2031, 6, 1).ToShortDateString(), header);
            Assert.Contains("截止日期: " + new DateTime(2031, 6, 30).ToShortDateString(), header);
            Assert.Contains("制表人: " + Main.UserName, header);
            var row = Assert.Single(rows);
            // The expected 借用均价 of 2.5 is the plain mean of the two prices, (2 + 3) / 2. Money
            // over units would give 38 / 16 = 2.375.
            Assert.Equal(new[] { "RPT借汇仓", "RPT借汇P1", "RPT借汇扳手", "M8", "RPT借汇牌", "RPT借汇个", "16", "2.5", "38" },
                new[] { "仓库", "产品编号", "产品名称", "规格型号", "品牌", "计量单位", "借用数量", "借用均价", "借用金额" }.Select(c => row[c]).ToArray());
            Assert.Equal("StockBorrowReportItem", Ui.Get(() => item.Name));
        }

        [Fact]
        public void StockBorrowAnalysisReport_ShowsWhatIsStillOut()
        {
            var (stock, _) = Borrowed("RPT借析");
            var item = RunStockReport("StockBorrowAnalysisReport", "借用分析表", stock);
            var (header, rows) = Shown(Ui.Get(() => Ui.Find<AxGRDisplayViewer>(item, "axGRDisplayViewer1")));
            Assert.Contains("借用分析表", header);
            // The item sits in a tab page inside tabControl1 inside the page form, so three
            // Parents up is the form that holds CmbCommunity.
            Assert.Contains("小区名称: " + Ui.Get(() => Ui.Find<ComboBox>((Form)item.Parent.Parent.Parent, "CmbCommunity").Text), header);
            Assert.Equal(2, rows.Count);
            var first = rows.Single(r => r["借用单号"] == "RPT借析J1");
            // J1 shows 10 lent, 3 + 4 = 7 returned and 3 still out; J2 has no returns.
            Assert.Equal(new[] { "张三", "RPT借析仓", "10", "7", "3" }, new[] { first["借用人"], first["出库仓库"], first["借用数量"], first["归还数量"], first["未还数量"] });
            var second = rows.Single(r => r["借用单号"] == "RPT借析J2");
            Assert.Equal(new[] { "6", "0", "6" }, new[] { second["借用数量"], second["归还数量"], second["未还数量"] });
        }
    }
}
