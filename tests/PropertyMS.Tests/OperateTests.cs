/*
 * Drives the operating-cost pages end to end: it makes an expense item, links it to the cleaning
 * charge item, records two expenses and then reads both reports. Each step feeds the next, so the
 * link page can only pick the expense item saved before it, and the reports only show that item
 * once expenses exist. The receipt made first supplies the income side of the balance report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PropertyMS.Tests.Pages;
using static PropertyMS.Tests.ReportTests;

namespace PropertyMS.Tests
{
    /// <summary>The operating-cost pages of Main's 运营管理 panel: an expense item, its link to a charge item, an expense, and the two reports.</summary>
    [Collection("App")]
    public class OperateTests
    {
        private readonly AppFixture app;
        public OperateTests(AppFixture app) { this.app = app; }

        [Fact]
        public void ExpenseItem_Link_Expense_AndTheReports()
        {
            // the receipt of May 2031 holds a cleaning fee of 50 (ReportTests.Receipt)
            Receipt("OPX", Room("OPX"));
            var items = Ui.OpenPage(app.Main, "OutFeeManage", "支出费用管理");
            Assert.True(Ui.Get(() => Ui.Find<Button>(items, "btnexport").Enabled));
            // An empty name is refused with a prompt; saving a real name afterwards shows the form
            // still accepts input.
            Assert.Contains("请输入支出费用！", EditByText(items, "btnadd", "OutFee_Name", "", "OutFee_Ord", "1"));
            Assert.Contains("保存成功！", EditByText(items, "btnadd", "OutFee_Name", "OPX保洁支出", "OutFee_Ord", "1"));
            Assert.Contains(Grid(items).Rows.Cast<DataRow>(), r => r["支出费用"].ToString() == "OPX保洁支出");

            var links = Ui.OpenPage(app.Main, "ChargeOutManage", "收支费用关联");
            Assert.Contains("保存成功！", EditByText(links, "btnadd", "OutFee_ID", "OPX保洁支出", "Charging_Item_ID", "OPX保洁费"));
            // Saving the same pair a second time is refused as a duplicate, so only one link row
            // exists.
            Assert.Contains("名称重复，请修改后再保存!", EditByText(links, "btnadd", "OutFee_ID", "OPX保洁支出", "Charging_Item_ID", "OPX保洁费"));
            Assert.Contains(Grid(links).Rows.Cast<DataRow>(), r => r["支出费用"].ToString() == "OPX保洁支出" && r["收费项目"].ToString() == "OPX保洁费");

            var fees = Ui.OpenPage(app.Main, "OperateFeeManage", "运营支出录入");
            Assert.Contains("保存成功！", EditByText(fees, "btnadd", "OutFee_ID", "OPX保洁支出", "OperateFee_PayDate", new DateTime(2031, 5, 15), "OperateFee_Amount", "30"));
            // The second expense, 7 in June, never shows in the totals below, which count one
            // entry of 30.
            Assert.Contains("保存成功！", EditByText(fees, "btnadd", "OutFee_ID", "OPX保洁支出", "OperateFee_PayDate", new DateTime(2031, 6, 15), "OperateFee_Amount", "7"));
            var row = Grid(fees).Rows.Cast<DataRow>().First(r => r["支出日期"].ToString() == "2031-05-15");
            // The amount is turned into a decimal and printed with no decimals, so a stored 30.00
            // compares as "30".
            Assert.Equal(new[] { "OPX保洁支出", "30", "admin" }, new[] { row["支出费用"].ToString(), Convert.ToDecimal(row["金额"]).ToString("0"), row["操作员"].ToString() });

            var reports = new ReportPageTests(app);
            var (f, _, rows) = reports.Run("OperateFeeReport", "运营支出汇总");
            var r1 = Assert.Single(rows, r => r["支出费用"] == "OPX保洁支出");
            Assert.Equal(new[] { "1", "30" }, new[] { r1["笔数"], r1["支出金额"] });
            ReportPageTests.Close(f);
            (f, _, rows) = reports.Run("OperateBalanceReport", "运营收支分析");
            var r2 = Assert.Single(rows, r => r["支出费用"] == "OPX保洁支出");
            // Income 50 from the May receipt minus the expense of 30 gives the balance of 20.
            Assert.Equal(new[] { "50", "30", "20" }, new[] { r2["收入金额"], r2["支出金额"], r2["结余"] });
            ReportPageTests.Close(f);
        }
    }
}
