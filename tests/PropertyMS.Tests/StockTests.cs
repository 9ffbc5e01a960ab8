/*
 * Drives the stock module end to end through its own forms, the way a user would, and checks the
 * results both in the database and in the grids and reports. The first test instance builds the
 * shared base data once: two warehouses, a product type, a unit, a brand, a supplier and two
 * products, each entered through a setting dialog. Bills are then made by opening a list page,
 * showing a bill dialog, answering its pickers and message boxes through the Run wrapper, and
 * pressing 保存. Quantities and prices are read back as "qty@price" strings, so tests can compare
 * whole states at once. The tests share one database and one main form through AppFixture, so
 * stock moved by one test is seen by the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.Setting;
using Xunit;

namespace PropertyMS.Tests
{
    /// <summary>
    /// Stock as a new user does it: warehouse, types, units, brands, a supplier and two products through the
    /// setting pages; bills through the bill lists and their dialogs; the stock view and reports.
    /// </summary>
    [Collection("App")]
    public class StockTests
    {
        /// <summary>
        /// Shared fixture of the "App" collection; its Main form hosts every page that OpenPage
        /// opens.
        /// </summary>
        private readonly AppFixture fx;
        /// <summary>
        /// Static, so it survives across instances; xUnit builds a new StockTests for every test.
        /// </summary>
        private static bool setUp;

        public StockTests(AppFixture fx)
        {
            this.fx = fx;
            // The lock makes the once-only set-up hold even if two instances are built at the same
            // time; every later instance skips it and relies on the rows already written.
            lock (typeof(StockTests)) { if (!setUp) { SetUp(); setUp = true; } }
        }

        // ---- helpers -------------------------------------------------------------------------

        private static void Later(Form f, Action a) { f.BeginInvoke((MethodInvoker)(() => a())); }

        /// <summary>Dialogs.Run that disposes the dialogs it handed to the handler (ShowDialog leaves them undisposed,
        /// and Mono's finalizer of an owned form crashes in GDI+).</summary>
        private static List<string> Run(Action action, Func<Form, bool> handler = null, DialogResult answer = DialogResult.None, int timeout = 30)
        {
            // Every form the handler was offered, including ones it declined, so that all of them
            // are disposed.
            var seen = new List<Form>();
            // A null handler answers false for every form, which leaves each box to the answer
            // argument. The returned strings are what the tests search for texts such as 审核成功!.
            try { return Dialogs.Run(action, f => { seen.Add(f); return handler != null && handler(f); }, answer, timeout); }
            finally { Ui.Run(() => seen.ForEach(f => f.Dispose())); }
        }

        /// <summary>A page's 统计 through its handler (PerformClick does nothing under Mono when the page is not in front).</summary>
        private static void Sele(Form page) { Ui.Call(page, "btnsele_Click", null, EventArgs.Empty); }

        /// <summary>
        /// Shorthand used by every helper below; the control is looked up by its designer name.
        /// </summary>
        private static T C<T>(Form f, string name) where T : Control { return Ui.Find<T>(f, name); }

        /// <summary>In a picker (StockListPage with Picker): search, then double-click the first row.</summary>
        private static void PickFirst(Form f, string keyword)
        {
            // The search box and button narrow the picker's grid so the wanted entry becomes row
            // 0. An empty keyword leaves the grid unfiltered, so the first row is whatever sorts
            // first.
            C<TextBox>(f, "txtsele").Text = keyword;
            C<Button>(f, "btnsele").PerformClick();
            // Column 1, row 0: the first row of the filtered grid, which picks it and closes the
            // picker.
            Ui.Call(f, "dtgv_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 0));
        }

        /// <summary>In the borrow-bill picker: search the bill's code, click its row, then double-click it.</summary>
        private static void PickBorrowBill(Form f, string borrowId)
        {
            // Searching by the code read back from the database narrows the list to that one bill,
            // even when many borrow bills exist.
            C<TextBox>(f, "txtsele").Text = AppFixture.Scalar("select Borrow_Bill_Code from Stock_Borrow_Bill where Borrow_Bill_ID=" + borrowId).ToString();
            Ui.Call(f, "btnsele_Click", null, EventArgs.Empty);
            var g = C<DataGridView>(f, "dtgv");
            // The click handler works on the selected row, so row 0 is selected before both
            // handlers are called.
            g.Rows[0].Selected = true;
            Ui.Call(f, "dtgv_Click", null, EventArgs.Empty);
            Ui.Call(f, "dtgv_DoubleClick", null, EventArgs.Empty);
        }

        /// <summary>Clicks a page's 新增 and fills the dialog it opens with fill (then 保存 and close).</summary>
        private static List<string> AddThrough(Form page, Func<Form, bool> handler)
        {
            // the handler of 新增, as PerformClick does nothing under Mono on a form that isn't in front
            return Run(() => Ui.Call(page, "openwindow", "新增"), handler);
        }

        /// <summary>
        /// Takes pairs of control name and value. A ComboBox gets its value as an int
        /// SelectedValue; any other control gets it as Text. The names must be direct children of
        /// the dialog, since only f.Controls is searched.
        /// </summary>
        private static Func<Form, bool> Dict(params string[] colValues)
        {
            return f =>
            {
                // Any other form is declined, so its message box falls back to Run's answer.
                if (!(f is StockDictAddEdit)) return false;
                for (int i = 0; i < colValues.Length; i += 2)
                {
                    var c = f.Controls[colValues[i]];
                    if (c is ComboBox) ((ComboBox)c).SelectedValue = Convert.ToInt32(colValues[i + 1]); else c.Text = colValues[i + 1];
                }
                // The save click is queued on the dialog's message loop, so the handler returns
                // first and the save runs inside the modal loop that Dialogs.Run watches.
                Later(f, () => C<Button>(f, "btnsave").PerformClick());
                return true;
            };
        }

        /// <summary>Shows a bill dialog; a new bill's warehouse is 总仓 (other tests' warehouses may sort first).</summary>
        private static Form Dialog(Form owner, Form f)
        {
            // Shown modeless with an owner, so its own message boxes and pickers can still be
            // handled by Run.
            f.Owner = owner;
            f.Show();
            var stock = f.Controls.Find("CmbStock", true).OfType<ComboBox>().FirstOrDefault();
            // Only a new bill is changed; a bill opened for 修改 or 查看 keeps the warehouse it was
            // saved with. The search looks through nested controls, so a CmbStock inside a panel
            // is also found.
            if (stock != null && (string)Ui.Field(f, "FormType") == "新增") stock.SelectedValue = Convert.ToInt32(AppFixture.Scalar("select Stock_ID from Stock_Stock where Stock_Name='总仓'"));
            return f;
        }

        /// <summary>Picks products into the next rows of a bill grid and sets price/quantity (null keeps the default).</summary>
        private static void AddLines(Form bill, params object[] codePriceQty)
        {
            // Takes triples of product code, price and quantity, filling rows 0, 1, 2 in order.
            // Column 2 holds the product picker button, 9 the price and 10 the quantity.
            var g = C<DataGridViewButton>(bill, "dataGridViewButton1");
            for (int k = 0, row = 0; k < codePriceQty.Length; k += 3, row++)
            {
                string code = (string)codePriceQty[k];
                // The current cell tells the select handler which row receives the picked product.
                Ui.Run(() => g.CurrentCell = g.Rows[row].Cells[2]);
                Run(() => Ui.Call(bill, "dataGridViewButton1_ButtonSelectClick"), f => { if (!(f is StockProductSelect)) return false; PickFirst(f, code); return true; });
                // The loop's row changes on every pass, so its value is copied into r for the
                // lambda. The price and quantity are held beside it.
                int r = row; object price = codePriceQty[k + 1], qty = codePriceQty[k + 2];
                Ui.Run(() =>
                {
                    // both values with the quantity cell current (under Mono, moving the current cell drops the value set before)
                    g.CurrentCell = g.Rows[r].Cells[10];
                    if (price != null) g.Rows[r].Cells[9].Value = price;
                    g.CurrentCell.Value = qty;
                });
            }
        }

        private static string Stock(string code, string stock = "总仓")
        {
            var t = AppFixture.Query("select Account_Num,Account_Price from Stock_Account SA,Stock_Product P,Stock_Stock S where SA.Product_ID=P.Product_ID and SA.Stock_ID=S.Stock_ID and P.Product_Code='" + code + "' and S.Stock_Name='" + stock + "'");
            return t.Rows.Count == 0 ? "none" : decimal.Round(Convert.ToDecimal(t.Rows[0][0]), 2) + "@" + decimal.Round(Convert.ToDecimal(t.Rows[0][1]), 2);
        }

        /// <summary>The product code of a product set up here (插座, 灯泡).</summary>
        private static string Code(string name) { return AppFixture.Scalar("select Product_Code from Stock_Product where Product_Name='" + name + "'").ToString(); }

        /// <summary>Saves a new stock-in of the given lines from supplier 建材公司 into 总仓 (save auto-approves).</summary>
        private List<string> StockIn(params object[] lines)
        {
            // A bill dialog needs its list page as owner, so the page is opened first.
            var page = Ui.OpenPage(fx.Main, "StockInManage", "入库单");
            var bill = Ui.Get(() => Dialog(page, new StockInManageAddEdit { FormType = "新增" }));
            // The supplier picker is filtered by 建材公司, which SetUp created, so its row is the
            // first one.
            Run(() => Ui.Call(bill, "BtnSeleCustom_Click", null, EventArgs.Empty), f => { if (!(f is StockUnitSelect)) return false; PickFirst(f, "建材公司"); return true; });
            AddLines(bill, lines);
            // Save is handled with no handler, so every message box it shows goes to Run's default
            // answer. Its texts are returned for the caller to check.
            var shown = Run(() => C<Button>(bill, "btnsave").PerformClick());
            Ui.Run(() => bill.Close());
            return shown;
        }

        /// <summary>Saves a new borrow bill of qty of one product from 总仓 to the borrower (save auto-approves).</summary>
        private List<string> Borrow(string borrower, string code, string qty)
        {
            // A borrow bill names its borrower in a text box, not through a picker. Its single
            // line keeps the product's default price.
            var page = Ui.OpenPage(fx.Main, "StockBorrowManage", "借用单");
            var bill = Ui.Get(() => Dialog(page, new StockBorrowManageAddEdit { FormType = "新增" }));
            Ui.Run(() => C<TextBox>(bill, "TxtName").Text = borrower);
            AddLines(bill, code, null, qty);
            var shown = Run(() => C<Button>(bill, "btnsave").PerformClick());
            Ui.Run(() => bill.Close());
            return shown;
        }

        /// <summary>Saves a new return bill of the borrow bill (it loads the borrow bill's lines; save auto-approves).</summary>
        private List<string> Return(string borrowId)
        {
            var page = Ui.OpenPage(fx.Main, "StockReturnManage", "归还单");
            var bill = Ui.Get(() => Dialog(page, new StockReturnManageAddEdit { FormType = "新增" }));
            // Choosing the borrow bill fills the return bill's lines, so no AddLines call is
            // needed before saving.
            Run(() => Ui.Call(bill, "BtnSeleCustom_Click", null, EventArgs.Empty), f => { if (!(f is StockBorrowBillSelect)) return false; PickBorrowBill(f, borrowId); return true; });
            var shown = Run(() => C<Button>(bill, "btnsave").PerformClick());
            Ui.Run(() => bill.Close());
            return shown;
        }

        // ---- set-up through the setting pages ----------------------------------------------------

        private void SetUp()
        {
            // The order matters: products need the type, unit and brand to exist, and bills need
            // the warehouses and supplier. So everything a later step picks by name is created
            // before it.
            var setting = Ui.OpenPage(fx.Main, "StockSetting", "仓库资料设置");
            // Shown with the setting page as owner, as the menu would open it.
            Form stocks = Ui.Get(() => { var f = new StockInfoManage { Owner = setting }; f.Show(); return (Form)f; });
            // Stock_Ord 1 and 2 give the two warehouses their order; Status_ID 1 is the same
            // status the product dialog shows later.
            AddThrough(stocks, Dict("Stock_Name", "总仓", "Stock_Ord", "1", "Status_ID", "1"));
            AddThrough(stocks, Dict("Stock_Name", "分仓", "Stock_Ord", "2", "Status_ID", "1"));
            Form types = Ui.Get(() => { var f = new ProductTypeManage(); f.Show(); return (Form)f; });
            // Product types are added directly on the page, from its name box, with no dialog to
            // handle.
            Ui.Run(() => { C<TextBox>(types, "TxtName").Text = "五金"; C<Button>(types, "btnaddtop").PerformClick(); });
            Form units = Ui.Get(() => { var f = new ProductUnitManage(); f.Show(); return (Form)f; });
            // The type test lets only the unit dialog through; Dict then applies its own
            // StockDictAddEdit check to the same form.
            AddThrough(units, f => { if (!(f is ProductUnitManageAddEdit)) return false; return Dict("Product_Unit_Name", "个", "Product_Unit_Ord", "1")(f); });
            Form logos = Ui.Get(() => { var f = new ProductLogoManage(); f.Show(); return (Form)f; });
            AddThrough(logos, f => { if (!(f is ProductLogoManageAddEdit)) return false; return Dict("Product_Logo_Name", "公牛", "Product_Logo_Ord", "1")(f); });
            Form customs = Ui.Get(() => { var f = new StockUnitManage(); f.Show(); return (Form)f; });
            AddThrough(customs, Dict("Custom_Name", "建材公司", "Custom_Contacter", "王经理", "Custom_Tel", "13800000000", "Custom_Address", "建材路1号"));
            var products = Ui.OpenPage(fx.Main, "StockProductManage", "产品资料");
            foreach (var p in new[] { new[] { "插座", "5.00" }, new[] { "灯泡", "2.00" } })
                AddThrough(products, f =>
                {
                    // One Run handles two dialogs in turn: the product dialog, and then the type
                    // picker that it opens.
                    if (f is StockProductTypeCheck)
                    {
                        // the type picker: 五金, then 保存 on the product dialog
                        var owner = f.Owner;
                        var tree = C<TreeView>(f, "TreeType");
                        // The tree's node keys are type IDs, so the key is read from the database
                        // and searched through all levels.
                        tree.SelectedNode = tree.Nodes.Find(AppFixture.Scalar("select Product_Type_ID from Stock_Product_Type where Product_Type_Name='五金'").ToString(), true)[0];
                        C<Button>(f, "btnselect").PerformClick();
                        // The owner is the product dialog; its save is queued so it runs after the
                        // picker has closed.
                        Later(owner, () => C<Button>(owner, "btnsave").PerformClick());
                        return true;
                    }
                    var d = f as StockProductManageAddEdit;
                    if (d == null) return false;
                    C<TextBox>(d, "TxtName").Text = p[0];
                    C<TextBox>(d, "TxtInPrice").Text = p[1];
                    C<TextBox>(d, "TxtOutPrice").Text = p[1];
                    C<ComboBox>(d, "CmbLogo").SelectedValue = Convert.ToInt32(AppFixture.Scalar("select Product_Logo_ID from Stock_Product_Logo where Product_Logo_Name='公牛'"));
                    C<ComboBox>(d, "CmbUnit").SelectedValue = Convert.ToInt32(AppFixture.Scalar("select Product_Unit_ID from Stock_Product_Unit where Product_Unit_Name='个'"));
                    // Queued, so the type picker opens after this handler has returned, inside the
                    // same Run.
                    Later(d, () => Ui.Call(d, "BtnProductType_Click", null, EventArgs.Empty));
                    return true;
                });
            // Only the setting dialogs are closed; pages opened through OpenPage stay on the main
            // form.
            Ui.Run(() => { foreach (var f in new[] { stocks, types, units, logos, customs }) f.Close(); });
        }

        // ---- jobs ------------------------------------------------------------------------------------

        [Fact]
        public void SetUp_PagesWroteTheBaseData()
        {
            // Both warehouse names must exist, which also shows neither Dict save failed.
            Assert.Equal(2L, Convert.ToInt64(AppFixture.Scalar("select count(*) from Stock_Stock where Stock_Name in ('总仓','分仓')")));
            Assert.Equal("王经理", AppFixture.Scalar("select Custom_Contacter from Stock_Custom where Custom_Name='建材公司'"));
            // Proves the type chosen in the picker tree was saved with the product.
            Assert.Equal("五金", AppFixture.Scalar("select T.Product_Type_Name from Stock_Product P,Stock_Product_Type T where P.Product_Type_ID=T.Product_Type_ID and P.Product_Name='灯泡'"));
            var products = Ui.OpenPage(fx.Main, "StockProductManage", "产品资料");
            // Reads the product grid's bound table through its 产品名称 column, not the database, so
            // the page's own query is checked.
            var names = Ui.Get(() => ((DataTable)C<DataGridView>(products, "dtgv").DataSource).Rows.Cast<DataRow>().Select(r => r["产品名称"].ToString()).ToList());
            Assert.Contains("插座", names);
            Assert.Contains("灯泡", names);
        }

        [Fact]
        public void ProductShortcut_IsTheInitialsOfTheName()
        {
            // Each of the four characters gives the first letter of its reading, so the result has
            // four letters.
            Assert.Equal("XXDP", PropertyMS.DAL.InitForm.GetSpellCode("学校灯泡"));
        }

        [Fact]
        public void ProductEdit_ShowsItsUnitBrandAndStatus_AndSaves()
        {
            string id = AppFixture.Scalar("select Product_ID from Stock_Product where Product_Name='灯泡'").ToString();
            var products = Ui.OpenPage(fx.Main, "StockProductManage", "产品资料");
            // openwindow with 修改 edits the row named by EditID, so the field is set before the
            // call.
            Ui.Run(() => Ui.SetField(products, "EditID", id));
            string shown = null;
            var msgs = Run(() => Ui.Call(products, "openwindow", "修改"), f =>
            {
                if (!(f is StockProductManageAddEdit)) return false;
                // clicking the unit and brand lists rebinds them (to show ones just added) and keeps the choice
                Ui.Call(f, "CmbUnit_Click", null, EventArgs.Empty);
                Ui.Call(f, "CmbLogo_Click", null, EventArgs.Empty);
                // Captured before the save, so it shows what the dialog loaded for the product.
                shown = C<ComboBox>(f, "CmbUnit").Text + "/" + C<ComboBox>(f, "CmbLogo").Text + "/" + C<ComboBox>(f, "CmbStatus").Text;
                C<TextBox>(f, "TxtMark").Text = "节能型";
                Later(f, () => C<Button>(f, "btnsave").PerformClick());
                return true;
            });
            // Unit and brand come from SetUp; the status name is read from Sys_Status, since the
            // product was saved with Status_ID 1.
            Assert.Equal("个/公牛/" + AppFixture.Scalar("select Status_Name from Sys_Status where Status_ID=1"), shown);
            Assert.Contains("修改成功!", msgs);
            Assert.Equal("节能型", AppFixture.Scalar("select Product_Mark from Stock_Product where Product_ID=" + id));
        }

        [Fact]
        public void StockIn_TwoBills_GiveMovingAveragePrice_AndUnapproveRestoresIt()
        {
            string code = Code("插座");
            // No price given, so the line keeps the product's in-price.
            var shown = StockIn(code, null, "10");               // default in-price 5.00
            Assert.Contains("审核成功!", shown);
            // This exact value holds only while 总仓 had no 插座 before this bill.
            Assert.Equal("10.00@5.00", Stock(code));
            StockIn(code, "8", "20");
            Assert.Equal("30.00@7.00", Stock(code));              // (10*5 + 20*8) / 30
            // the stock view shows them
            var stockView = Ui.OpenPage(fx.Main, "StockSelectManage", "库存查看");
            var shownStock = Ui.Get(() =>
            {
                C<TextBox>(stockView, "txtsele").Text = "插座";
                Sele(stockView);
                // The stock view lists one row per warehouse, so the 总仓 row is picked out by its
                // 仓库 column.
                var r = ((DataTable)C<DataGridView>(stockView, "dtgv").DataSource).Rows.Cast<DataRow>().Single(x => x["仓库"].ToString() == "总仓");
                return Convert.ToDecimal(r["库存数量"]).ToString("0.00") + "@" + Convert.ToDecimal(r["平均单价"]).ToString("0.00") + "=" + Convert.ToDecimal(r["库存金额"]).ToString("0.00");
            });
            // The amount is quantity times price: 30 × 7.00 = 210.00.
            Assert.Equal("30.00@7.00=210.00", shownStock);
            // the list shows both bills; open the last one and unapprove it
            var page = Ui.OpenPage(fx.Main, "StockInManage", "入库单");
            // Refreshes the list so that it holds the bill just saved.
            Ui.Run(() => ((StockListPage)page).Refresh_Method());
            // The highest ID is the second bill of this test, the one at 8.00.
            string id = AppFixture.Scalar("select max(In_Bill_ID) from Stock_In_Bill").ToString();
            Assert.Contains(AppFixture.Scalar("select In_Bill_Code from Stock_In_Bill where In_Bill_ID=" + id), Ui.Get(() => ((DataTable)C<DataGridView>(page, "dtgv").DataSource).Rows.Cast<DataRow>().Select(r => r["单据编号"]).ToList()));
            var bill = Ui.Get(() => Dialog(page, new StockInManageAddEdit { FormType = "修改", EditID = id }));
            // Read before 分仓 is chosen, to show that 去审 leaves 分仓 untouched.
            decimal branch = Num(code, "分仓");
            Ui.Run(() => C<ComboBox>(bill, "CmbStock").SelectedValue = Convert.ToInt32(AppFixture.Scalar("select Stock_ID from Stock_Stock where Stock_Name='分仓'")));
            var msgs = Run(() => C<Button>(bill, "BtnApprovalNo").PerformClick());   // the bill's own warehouse, not the one now chosen
            Assert.Contains("去审成功!", msgs);
            // With the 20 @ 8 bill undone, 总仓 is back to 10 @ 5.00, the state after the first bill
            // alone.
            Assert.Equal("10.00@5.00", Stock(code));
            Assert.Equal(branch, Num(code, "分仓"));
            Ui.Run(() => C<ComboBox>(bill, "CmbStock").SelectedValue = Convert.ToInt32(AppFixture.Scalar("select Stock_ID from Stock_Stock where Stock_Name='总仓'")));
            Run(() => C<Button>(bill, "btnsave").PerformClick());   // after 去审 only 保存 is enabled; it approves again
            Ui.Run(() => bill.Close());
            // Approving again applies the 20 @ 8 line once more, giving (50 + 160) / 30 = 7.00 as
            // before.
            Assert.Equal("30.00@7.00", Stock(code));
        }

        [Fact]
        public void StockIn_DeletingAFirstLine_StillSavesTheLineAfterIt()
        {
            string first = Code("插座"), second = Code("灯泡");
            // Num gives 0 if 灯泡 has never been stocked, so the check below holds either way.
            decimal before = Num(second);
            var page = Ui.OpenPage(fx.Main, "StockInManage", "入库单");
            var bill = Ui.Get(() => Dialog(page, new StockInManageAddEdit { FormType = "新增" }));
            Run(() => Ui.Call(bill, "BtnSeleCustom_Click", null, EventArgs.Empty), f => { if (!(f is StockUnitSelect)) return false; PickFirst(f, "建材公司"); return true; });
            // Row 0 is 4 of 插座 and row 1 is 6 of 灯泡, both at their default prices.
            AddLines(bill, first, null, "4", second, null, "6");
            var g = C<DataGridViewButton>(bill, "dataGridViewButton1");
            Ui.Run(() =>
            {
                g.CurrentCell = g.Rows[0].Cells[2];
                g.Rows[1].Cells[10].Value = "6";   // Mono dropped the value set in the cell that was current
                // Row 0, the current row, is deleted, so the 灯泡 line moves up to row 0.
                Ui.Call(bill, "删除明细ToolStripMenuItem_Click", null, EventArgs.Empty);
            });
            Assert.Contains("审核成功!", Run(() => C<Button>(bill, "btnsave").PerformClick()));
            Ui.Run(() => bill.Close());
            // Only the 6 of the remaining line arrive. 插座 is not checked, since its line was
            // deleted.
            Assert.Equal(before + 6, Num(second));
        }

        [Fact]
        public void StockIn_BringingNegativeStockToZero_KeepsThePrice()
        {
            string code = Code("灯泡");
            var page = Ui.OpenPage(fx.Main, "StockOutManage", "出库单");
            var bill = Ui.Get(() => Dialog(page, new StockOutManageAddEdit { FormType = "新增" }));
            // The community picker is searched with an empty keyword, so the first community
            // listed becomes the receiver.
            Run(() => Ui.Call(bill, "BtnSeleCustom_Click", null, EventArgs.Empty), f => { if (!(f is StockCommunitySelect)) return false; PickFirst(f, ""); return true; });
            // Four 灯泡 at 2.00 go out of a warehouse that is expected to hold none, which triggers
            // the shortage warning.
            AddLines(bill, code, "2", "4");
            var warned = Run(() => C<Button>(bill, "btnsave").PerformClick());   // OK to the shortage warning
            Assert.Contains("库存不足，继续保存会产生负库存，是否继续操作？", warned);
            Ui.Run(() => bill.Close());
            // The shortfall is kept as a negative quantity at the out price.
            Assert.Equal("-4.00@2.00", Stock(code));
            var shown = StockIn(code, "3", "4");
            Assert.Contains("审核成功!", shown);
            // The quantity returns to -4 + 4 = 0. The price stays 2.00 and does not take the in
            // price of 3.00, and no average is divided by the zero quantity.
            Assert.Equal("0.00@2.00", Stock(code));
        }

        [Fact]
        public void StockOut_MoreThanInStock_Warns_Cancel_SavesNothing_ThenIssueToRepairOrder()
        {
            string code = Code("插座");
            // Makes sure 插座 has an account row, whatever ran before.
            if (Stock(code) == "none") StockIn(code, null, "10");
            decimal before = Num(code);
            int bills = Convert.ToInt32(AppFixture.Scalar("select count(*) from Stock_Out_Bill"));
            var page = Ui.OpenPage(fx.Main, "StockOutManage", "出库单");
            var bill = Ui.Get(() => Dialog(page, new StockOutManageAddEdit { FormType = "新增" }));
            Run(() => Ui.Call(bill, "BtnSeleCustom_Click", null, EventArgs.Empty), f => { if (!(f is StockCommunitySelect)) return false; PickFirst(f, ""); return true; });
            // Asking for 100 more than the stock held always makes the save warn.
            AddLines(bill, code, null, (before + 100).ToString());
            // Cancel is the answer to the warning, so nothing may be written. The bill count
            // checks that no header was saved.
            var warned = Run(() => C<Button>(bill, "btnsave").PerformClick(), null, DialogResult.Cancel);
            Assert.Contains("库存不足，继续保存会产生负库存，是否继续操作？", warned);
            Assert.Equal(bills, Convert.ToInt32(AppFixture.Scalar("select count(*) from Stock_Out_Bill")));
            // issue 2 of them to a repair order (out type 维修领用): approve lowers the stock, the price stays
            AppFixture.Scalar("insert into U_Basic_Repair_Record(Usual_Repair_Code,Community_ID,Usual_Repair_Reason,Usual_Repair_Date) values('BX-KC1'," + Main.CommunityID + ",'换插座',getdate())");
            // The same dialog stays open after the cancelled save, so its product line is reused
            // and only its type and quantity change.
            Ui.Run(() => C<ComboBox>(bill, "CmbOutType").SelectedValue = 2);
            Run(() => Ui.Call(bill, "BtnSelectRepairBill_Click", null, EventArgs.Empty), f => { if (!(f is StockRepairBillSelect)) return false; PickFirst(f, "BX-KC1"); return true; });
            // Row 0's quantity is lowered from the shortage amount to 2, which is within stock.
            Ui.Run(() => { var g = C<DataGridViewButton>(bill, "dataGridViewButton1"); g.CurrentCell = g.Rows[0].Cells[10]; g.CurrentCell.Value = "2"; });
            var saved = Run(() => C<Button>(bill, "btnsave").PerformClick());
            Assert.Contains("审核成功!", saved);
            Ui.Run(() => bill.Close());
            // Only the quantity part is compared, as the test claims the price stays as it was.
            Assert.Equal((before - 2).ToString("0.00"), Stock(code).Split('@')[0]);
            // read back: the receiving community chosen, not only the owning one
            string id = AppFixture.Scalar("select max(Out_Bill_ID) from Stock_Out_Bill").ToString();
            // 查看 opens the saved bill read-only, so the fields show what was stored.
            var view = Ui.Get(() => Dialog(page, new StockOutManageAddEdit { FormType = "查看", EditID = id }));
            Assert.Equal(AppFixture.Scalar("select Community_Name from E_Basic_Info_Community C,Stock_Out_Bill B where B.Out_Bill_Community=C.Community_ID and B.Out_Bill_ID=" + id),
                Ui.Get(() => C<TextBox>(view, "TxtCommunity").Text));
            Assert.Equal("BX-KC1", Ui.Get(() => C<TextBox>(view, "TxtRepairBillCode").Text));
            // The bill stores the repair record's ID, not only its code.
            Assert.Equal(AppFixture.Scalar("select Usual_Repair_ID from U_Basic_Repair_Record where Usual_Repair_Code='BX-KC1'").ToString(), AppFixture.Scalar("select Usual_Repair_ID from Stock_Out_Bill where Out_Bill_ID=" + id).ToString());
            Ui.Run(() => view.Close());
            // 去审 after another warehouse is chosen gives the stock back to the bill's own
            var edit = Ui.Get(() => Dialog(page, new StockOutManageAddEdit { FormType = "修改", EditID = id }));
            // 分仓 is chosen in the dialog, but the stock must go back to 总仓, the warehouse the bill
            // was saved with.
            Ui.Run(() => C<ComboBox>(edit, "CmbStock").SelectedValue = Convert.ToInt32(AppFixture.Scalar("select Stock_ID from Stock_Stock where Stock_Name='分仓'")));
            Assert.Contains("去审成功!", Run(() => C<Button>(edit, "BtnApprovalNo").PerformClick()));
            Ui.Run(() => edit.Close());
            // The 2 issued are returned, leaving 总仓 where it stood before this test's bills.
            Assert.Equal(before, Num(code));
        }

        [Fact]
        public void StockReport_And_InDetailReport_ShowTheResultingQuantities()
        {
            string code = Code("插座");
            // Ensures the report has at least one 插座 row for 总仓.
            if (Stock(code) == "none") StockIn(code, null, "10");
            var page = Ui.OpenPage(fx.Main, "StockReport", "库存报表");
            // 统计 is run through Run so any message box it shows is answered and not left blocking.
            Run(() => Sele(page));
            // The second tab holds the report form after 统计; it is found by its type name.
            var item = Ui.Get(() => C<TabControl>(page, "tabControl1").TabPages[1].Controls.OfType<Form>().Single(f => f.GetType().Name == "StockReportItem"));
            // The report's records are filtered like a DataTable, on product code and warehouse.
            var rows = Ui.Get(() => ((grproLib.GridppReport)Ui.Field(item, "Report")).Records.Select("产品编号='" + code + "' and 仓库='总仓'"));
            Assert.Single(rows);
            // The report row must equal the account row, as the same quantity@price string.
            Assert.Equal(Stock(code), Convert.ToDecimal(rows[0]["库存数量"]).ToString("0.00") + "@" + Convert.ToDecimal(rows[0]["平均单价"]).ToString("0.00"));
            var detail = Ui.OpenPage(fx.Main, "StockInDetailReport", "入库明细表");
            Run(() => Sele(detail));
            var ditem = Ui.Get(() => C<TabControl>(detail, "tabControl1").TabPages[1].Controls.OfType<Form>().Single(f => f.GetType().Name == "StockInDetailReportItem"));
            var report = Ui.Get(() => (grproLib.GridppReport)Ui.Field(ditem, "Report"));
            // The report's quantities for the product, added over all its rows, must equal the sum
            // of every stock-in line of it in the database.
            Assert.Equal(Convert.ToDouble(AppFixture.Scalar("select sum(In_BillItem_Count) from Stock_In_BillItem I,Stock_Product P where I.Product_ID=P.Product_ID and P.Product_Code='" + code + "'")),
                Ui.Get(() => report.Records.Select("产品编号='" + code + "'").Sum(r => Convert.ToDouble(r["数量"]))));
            // The report's 制表人 parameter is the logged-in user.
            Assert.Equal(Main.UserName, Ui.Get(() => report.Parameters["制表人"]));
        }

        private decimal Num(string code, string stock = "总仓")
        {
            string st = Stock(code, stock);
            return st == "none" ? 0 : Convert.ToDecimal(st.Split('@')[0]);
        }

        [Fact]
        public void Allot_MovesStockBetweenWarehouses()
        {
            string code = Code("插座");
            // Tops up 总仓 so the transfer of 3 cannot run short, whatever earlier tests left.
            StockIn(code, null, "10");
            decimal outBefore = Num(code), inBefore = Num(code, "分仓");
            var page = Ui.OpenPage(fx.Main, "StockAllotManage", "调拨单");
            var bill = Ui.Get(() => Dialog(page, new StockAllotManageAddEdit { FormType = "新增" }));
            Ui.Run(() =>
            {
                C<ComboBox>(bill, "CmbOutStock").SelectedValue = Convert.ToInt32(AppFixture.Scalar("select Stock_ID from Stock_Stock where Stock_Name='总仓'"));
                // The receiving side is the logged-in community's 分仓, so the transfer stays within
                // one community.
                C<ComboBox>(bill, "CmbInCommunity").SelectedValue = Convert.ToInt32(Main.CommunityID);
                C<ComboBox>(bill, "CmbInStock").SelectedValue = Convert.ToInt32(AppFixture.Scalar("select Stock_ID from Stock_Stock where Stock_Name='分仓'"));
            });
            AddLines(bill, code, null, "3");
            var shown = Run(() => C<Button>(bill, "btnsave").PerformClick());
            Ui.Run(() => bill.Close());
            Assert.Contains("审核成功!", shown);
            // One approved transfer lowers the source and raises the target by the same 3.
            Assert.Equal(outBefore - 3, Num(code));
            Assert.Equal(inBefore + 3, Num(code, "分仓"));
        }

        [Fact]
        public void Borrow_ThenReturn_GivesStockBack_AndDeletingTheReturnRemovesBothTables()
        {
            string code = Code("插座");
            // Adds 10 first, so the borrow of 2 stays within stock.
            StockIn(code, null, "10");
            decimal before = Num(code);
            var shown = Borrow("张三", code, "2");
            Assert.Contains("审核成功!", shown);
            Assert.Equal(before - 2, Num(code));
            // take back: the return bill loads the borrow bill's lines
            string borrowId = AppFixture.Scalar("select max(Borrow_Bill_ID) from Stock_Borrow_Bill").ToString();
            shown = Return(borrowId);
            Assert.Contains("审核成功!", shown);
            // Returning every borrowed line restores the quantity held before the borrow.
            Assert.Equal(before, Num(code));
            // delete the return bill (unapprove first): header and lines both go
            string id = AppFixture.Scalar("select max(Return_Bill_ID) from Stock_Return_Bill").ToString();
            var rpage = Ui.OpenPage(fx.Main, "StockReturnManage", "归还单");
            var ret = Ui.Get(() => Dialog(rpage, new StockReturnManageAddEdit { FormType = "修改", EditID = id }));
            // The return is unapproved before deleting it; the check after shows its 2 are taken
            // back out of stock.
            Run(() => C<Button>(ret, "BtnApprovalNo").PerformClick());
            Assert.Equal(before - 2, Num(code));
            shown = Run(() => C<Button>(ret, "BtnDelete").PerformClick());
            Assert.Contains("单据删除成功！", shown);
            // Both the header and its lines must be gone, checked per table.
            Assert.Equal(0L, Convert.ToInt64(AppFixture.Scalar("select count(*) from Stock_Return_Bill where Return_Bill_ID=" + id)));
            Assert.Equal(0L, Convert.ToInt64(AppFixture.Scalar("select count(*) from Stock_Return_BillItem where Return_Bill_ID=" + id)));
        }

        [Fact]
        public void Inventory_CountBelowTheSystemStock_LowersIt()
        {
            string code = Code("插座");
            // Makes sure at least 10 are held, so a count one below is not negative.
            StockIn(code, null, "10");
            decimal before = Num(code);
            var page = Ui.OpenPage(fx.Main, "StockInventoryManage", "盘点单");
            var bill = Ui.Get(() => Dialog(page, new StockInventoryManageAddEdit { FormType = "新增" }));
            Ui.Run(() => C<ComboBox>(bill, "CmbStock").SelectedValue = Convert.ToInt32(AppFixture.Scalar("select Stock_ID from Stock_Stock where Stock_Name='总仓'")));
            // 开始 loads the chosen warehouse's stock into the grid, one row per product.
            Run(() => Ui.Call(bill, "BtnStart_Click", null, EventArgs.Empty));
            var g = C<DataGridViewButton>(bill, "dataGridViewButton1");
            // Column 2 holds the product code, so the row of this product is found by its code.
            int row = Ui.Get(() => g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[2].Value.ToString() == code).Index);
            // Column 12 is the counted quantity: one below the system stock, e.g. 19.00 when 20
            // are held.
            Ui.Run(() => { g.CurrentCell = g.Rows[row].Cells[12]; g.CurrentCell.Value = (before - 1).ToString("0.00"); });
            var shown = Run(() => C<Button>(bill, "btnsave").PerformClick());
            Ui.Run(() => bill.Close());
            Assert.Contains("审核成功!", shown);
            // Approving the count sets the stock to the counted figure, so it drops by exactly 1.
            Assert.Equal(before - 1, Num(code));
        }

        [Fact]
        public void EveryStockReport_ShowsItsRows()
        {
            string code = Code("插座");
            // One stock-in, out, borrow and return are made first, so that every report listed
            // below has something to show.
            StockIn(code, null, "10");
            var outPage = Ui.OpenPage(fx.Main, "StockOutManage", "出库单");
            var bill = Ui.Get(() => Dialog(outPage, new StockOutManageAddEdit { FormType = "新增" }));
            Run(() => Ui.Call(bill, "BtnSeleCustom_Click", null, EventArgs.Empty), f => { if (!(f is StockCommunitySelect)) return false; PickFirst(f, ""); return true; });
            AddLines(bill, code, null, "1");
            Run(() => C<Button>(bill, "btnsave").PerformClick());
            Ui.Run(() => bill.Close());
            Borrow("李四", code, "1");
            Return(AppFixture.Scalar("select max(Borrow_Bill_ID) from Stock_Borrow_Bill").ToString());
            var empty = new List<string>();
            foreach (var page in new[] { "StockReport", "StockInReport", "StockOutReport", "StockInDetailReport", "StockOutDetailReport",
                "StockBorrowReport", "StockBorrowDetailReport", "StockBorrowAnalysisReport", "StockReturnReport", "StockReturnDetailReport" })
            {
                // The page name doubles as its tab title here.
                var f = Ui.OpenPage(fx.Main, page, page);
                Run(() => Sele(f));
                int rows = Ui.Get(() =>
                {
                    var tabs = C<TabControl>(f, "tabControl1");
                    // The last tab page holds the single report form after 统计.
                    var item = tabs.TabPages[tabs.TabPages.Count - 1].Controls.OfType<Form>().Single();
                    return ((grproLib.GridppReport)Ui.Field(item, "Report")).Records.Rows.Count;
                });
                // Empty reports are collected, not asserted one by one, so a failure lists all of
                // them at once.
                if (rows == 0) empty.Add(page);
            }
            Assert.Empty(empty);
        }
    }
}
