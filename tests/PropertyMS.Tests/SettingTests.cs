/*
 * Tests the settings pages. A new role and user must see only their granted panels, menus and
 * buttons after signing in. A renamed menu row must reach Main's menu, and the operation log,
 * login records, database backup and print-template editing are checked as well. Dialogs are
 * filled through Fill, which queues the click on 保存 so that the message boxes it raises are
 * answered like any others. Tests that sign in as another user or change menu rows restore admin
 * and the original data in finally blocks. This matters because every test in the "App" collection
 * shares one signed-in session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PropertyMS.Tests
{
    /// <summary>System settings: users, roles, menus, logs, backup, print templates.</summary>
    [Collection("App")]
    public class SettingTests
    {
        private readonly AppFixture app;
        public SettingTests(AppFixture app) { this.app = app; }

        /// <summary>Fills a modal dialog on the UI thread, then clicks its save button after the handler returns
        /// (so the message boxes it shows are answered by Dialogs.Run), and closes it if it stayed open.</summary>
        private static Func<Form, bool> Fill(Action<Form> fill)
        {
            // Returning true marks the dialog as handled. The save click is queued with
            // BeginInvoke, so it runs only after this handler has returned.
            return f =>
            {
                fill(f);
                f.BeginInvoke((MethodInvoker)(() =>
                {
                    Ui.Find<Button>(f, "btnsave").PerformClick();
                    // A dialog that closes itself on success is already disposed or hidden; one
                    // still open, for example after an error message, is closed here.
                    if (!f.IsDisposed && f.Visible) f.Close();
                }));
                return true;
            };
        }

        /// <summary>
        /// Walks the tree depth-first, parent before children, so First picks the topmost node with
        /// a given text.
        /// </summary>
        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (var c in AllNodes(n.Nodes)) yield return c;
            }
        }

        private static string[] MenuEntries(Main m, string top)
        {
            var item = Ui.Find<MenuStrip>(m, "menuStrip1").Items.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.Text == top);
            // Returns null when no top-level menu entry has that text, which lets a test check
            // that a whole menu is absent.
            return item == null ? null : item.DropDownItems.OfType<ToolStripMenuItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void NewRoleAndUserSeeOnlyTheirPanelsMenusAndButtons()
        {
            var role = Ui.OpenPage(app.Main, "Role", "角色权限");
            var msgs = Dialogs.Run(() => Ui.Find<Button>(role, "btnadd").PerformClick(), Fill(f =>
            {
                Ui.Find<TextBox>(f, "txtRoleName").Text = "日志员";
                var nodes = AllNodes(Ui.Find<TreeView>(f, "tvMenu").Nodes).ToList();
                nodes.First(n => n.Text == "操作日志").Checked = true;       // page and its codes, with its panel
                nodes.First(n => n.Text == "用户账号-修改").Checked = true;  // one button, with its page and panel
            }));
            Assert.Equal(new[] { "保存成功！" }, msgs);
            // Expected codes: checking 操作日志 grants its page LogManagent, its export button and its
            // panel Setting. Checking the single button 用户账号-修改 adds UserInfo-btnedit and its page
            // UserInfoManagent, but not the page's other buttons and nothing of the role page.
            string roleId = AppFixture.Scalar("select Role_ID from Sys_Basic_Role where Role_Name='日志员'").ToString();
            var codes = AppFixture.Query("select M.MenuButton_Value from Rel_Basic_Role_MenuButton R,Sys_Basic_MenuButton M where R.MenuButton_ID=M.MenuButton_ID and R.Role_ID=" + roleId)
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToList();
            Assert.Contains("Setting", codes);
            Assert.Contains("LogManagent", codes);
            Assert.Contains("LogManage-btnexport", codes);
            Assert.Contains("UserInfoManagent", codes);
            Assert.Contains("UserInfo-btnedit", codes);
            Assert.DoesNotContain("UserInfo-btnadd", codes);
            Assert.DoesNotContain("RoleManagent", codes);

            var users = Ui.OpenPage(app.Main, "UserInfo", "用户账号");
            // Both adds use the same user name, so the second must be refused by the
            // duplicate-name check and leave one row.
            Func<Form, bool> fillUser(string name) => Fill(f =>
            {
                Ui.Find<TextBox>(f, "txtUserName").Text = name;
                Ui.Find<TextBox>(f, "txtPassword").Text = "pw14";
                var cmb = Ui.Find<ComboBox>(f, "cmbRole");
                cmb.SelectedValue = Convert.ToInt32(roleId);
                Ui.Find<CheckedListBox>(f, "clbCommunity").SetItemChecked(0, true);
            });
            msgs = Dialogs.Run(() => Ui.Find<Button>(users, "btnadd").PerformClick(), fillUser("zhang14"));
            Assert.Equal(new[] { "保存成功！" }, msgs);
            // The password is stored as MD5Encrypt32 of the plain text, not as entered.
            Assert.Equal(DAL.SQLHelper.MD5Encrypt32("pw14"), AppFixture.Scalar("select User_Password from Sys_Basic_User where User_Name='zhang14'"));
            msgs = Dialogs.Run(() => Ui.Find<Button>(users, "btnadd").PerformClick(), fillUser("zhang14"));
            Assert.Equal(new[] { "用户名已存在，请修改后再保存！" }, msgs);
            Assert.Equal(1, Convert.ToInt32(AppFixture.Scalar("select count(*) from Sys_Basic_User where User_Name='zhang14'")));

            try
            {
                Main m = AppFixture.SignIn("zhang14", "pw14");
                Assert.NotNull(m);
                Ui.Run(() =>
                {
                    var left = Ui.Find<Panel>(m, "panelmenu").Controls.OfType<Button>().ToList();
                    // Only the Setting panel button is present, and 系统设置 lists just the two
                    // granted pages in menu order.
                    Assert.Equal(new[] { "Setting" }, left.Select(b => b.Name).ToArray());
                    Assert.Equal(new[] { "用户账号", "操作日志" }, MenuEntries(m, "系统设置"));
                    Assert.Null(MenuEntries(m, "基础资料"));
                    Ui.Call(m, "btn_MouseDown", left[0], null);
                    Assert.True(Ui.Find<Panel>(m, "PanelSetting").Visible);
                });
                // The role page button is in the panel but not granted, so clicking it shows 无权限!.
                msgs = Dialogs.Run(() => Ui.Find<Button>(m, "btnRoleManagent").PerformClick());
                Assert.Equal(new[] { "无权限!" }, msgs);
                Dialogs.Run(() => Ui.Find<Button>(m, "btnUserInfoManagent").PerformClick());
                Ui.Run(() =>
                {
                    var page = (Form)Ui.Find<TabControl>(m, "tabControl1").TabPages["UserInfo"].Controls[0];
                    // On the granted user page, only the granted 修改 button is enabled.
                    Assert.True(Ui.Find<Button>(page, "btnedit").Enabled);
                    Assert.False(Ui.Find<Button>(page, "btnadd").Enabled);
                    Assert.False(Ui.Find<Button>(page, "btndelete").Enabled);
                });
            }
            finally
            {
                // Signs admin back in even when an assertion above failed.
                Assert.NotNull(AppFixture.SignIn("admin", "admin"));
            }
        }

        [Fact]
        public void ChangedMenuRowShowsInMainsMenu()
        {
            var page = Ui.OpenPage(app.Main, "MenuButton", "菜单按钮");
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(page, "txtsele").Text = "LogManagent";
                Ui.Find<Button>(page, "btnsele").PerformClick();
                Pages.SelectRow(page, "编码", "LogManagent");
            });
            var msgs = Dialogs.Run(() => Ui.Find<Button>(page, "btnedit").PerformClick(), Fill(f =>
            {
                Assert.Equal("操作日志", Ui.Find<TextBox>(f, "txtName").Text);
                Ui.Find<TextBox>(f, "txtName").Text = "系统日志";
            }));
            // The message says the change applies after signing in again, which is why the menu is
            // checked only after the new sign-in.
            Assert.Equal(new[] { "保存成功！重新登录后生效。" }, msgs);
            try
            {
                Main m = AppFixture.SignIn("admin", "admin");
                ToolStripMenuItem item = null;
                Ui.Run(() =>
                {
                    var entries = MenuEntries(m, "系统设置");
                    Assert.Contains("系统日志", entries);
                    Assert.DoesNotContain("操作日志", entries);
                    item = Ui.Find<MenuStrip>(m, "menuStrip1").Items.OfType<ToolStripMenuItem>().First(i => i.Text == "系统设置")
                        .DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "系统日志");
                });
                Dialogs.Run(() => item.PerformClick());
                // The tab page is keyed by the new menu name but still hosts LogManage, so only
                // the text changed.
                Ui.Run(() => Assert.IsType<Setting.LogManage>(Ui.Find<TabControl>(m, "tabControl1").TabPages["系统日志"].Controls[0]));
            }
            finally
            {
                // Restores the name through SQL and signs in again, so that later tests see 操作日志
                // in the menu.
                DAL.SQLHelper.Getcmd("update Sys_Basic_MenuButton set MenuButton_Name='操作日志' where MenuButton_Value='LogManagent'");
                Assert.NotNull(AppFixture.SignIn("admin", "admin"));
            }
        }

        [Fact]
        public void OperationLogAndLoginRecordShowYourActions()
        {
            var page = Ui.OpenPage(app.Main, "LogManage", "操作日志");
            Ui.Run(() =>
            {
                // Opening this page as admin logged a 查看 entry under the page's name, which the
                // search then finds.
                Ui.Find<TextBox>(page, "txtsele").Text = "操作日志";
                Ui.Find<Button>(page, "btnsele").PerformClick();
                var rows = Ui.Find<DataGridView>(page, "dtgv").Rows.Cast<DataGridViewRow>().ToList();
                Assert.NotEmpty(rows);
                Assert.All(rows, r => Assert.Equal("操作日志", r.Cells["操作页面"].Value));
                Assert.Contains(rows, r => r.Cells["操作"].Value.ToString() == "查看" && r.Cells["操作人"].Value.ToString() == "admin");
            });
            // The file is deleted in finally whether or not the export succeeded.
            string xls = Path.Combine(Path.GetTempPath(), "pms-log-" + Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                var msgs = Dialogs.Run(() => Ui.Find<Button>(page, "btnexport").PerformClick(), Dialogs.FileDialog(xls));
                Assert.Equal(new[] { "导出成功！" }, msgs);
                Assert.True(new FileInfo(xls).Length > 0);
            }
            finally
            {
                File.Delete(xls);
            }
            var rec = Ui.OpenPage(app.Main, "LoginRecordManage", "账号登录记录");
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(rec, "txtsele").Text = "admin";
                Ui.Find<Button>(rec, "btnsele").PerformClick();
                var rows = Ui.Find<DataGridView>(rec, "dtgv").Rows.Cast<DataGridViewRow>().ToList();
                Assert.NotEmpty(rows);
                Assert.All(rows, r => Assert.Equal("admin", r.Cells["用户名"].Value));
                // The first login row's computer must be this machine's name.
                Assert.Equal(Environment.MachineName, rows[0].Cells["登录电脑"].Value);
            });
        }

        [Fact]
        public void BackUpWritesTheDatabaseFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "pms-backup-" + Guid.NewGuid().ToString("N") + ".bak");
            try
            {
                var page = Ui.OpenPage(app.Main, "DataBackUp", "数据备份");
                // The path chosen in the browse dialog must land in txtPath, which 备份 then writes
                // to.
                Dialogs.Run(() => Ui.Find<Button>(page, "btnBrowse").PerformClick(), Dialogs.FileDialog(file));
                Assert.Equal(file, Ui.Get(() => Ui.Find<TextBox>(page, "txtPath").Text));
                var msgs = Dialogs.Run(() => Ui.Find<Button>(page, "btnBackUp").PerformClick());
                Assert.Equal(new[] { "数据备份成功！\n" + file }, msgs);
                Assert.True(new FileInfo(file).Length > 0);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TemplateOpensInTheDesignerAndSaves()
        {
            // The template is copied to a test name, so editing and saving never touch
            // ChargeReportItem.grf itself.
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "ZzTemplateTest.grf");
            File.Copy(Path.Combine(dir, "ChargeReportItem.grf"), file, true);  // the 结算汇总表 template
            try
            {
                var page = Ui.OpenPage(app.Main, "PrintDesign", "设置打印模板");
                Ui.Run(() =>
                {
                    var list = Ui.Find<ListBox>(page, "lstReport");
                    Assert.Contains("ChargeReportItem.grf", list.Items.Cast<string>());
                    list.SelectedItem = "ZzTemplateTest.grf";
                    var grid = Ui.Find<AxgrdesLib.AxGRDesigner>(page, "axGRDesigner1").Controls.OfType<DataGridView>().Single();
                    // In the designer's grid, cell 1 holds a field's name and cell 2 its value or
                    // type; the Title row's value is edited below.
                    var title = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "Title");
                    Assert.Equal("结算汇总表", title.Cells[2].Value);
                    Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[1].Value == "结算金额" && (string)r.Cells[2].Value == "Float");
                    title.Cells[2].Value = "改过的模板";
                });
                var msgs = Dialogs.Run(() => Ui.Find<Button>(page, "btnsave").PerformClick());
                Assert.Equal(new[] { "保存成功！" }, msgs);
                // Reloading the saved file checks that the new title was written and that the
                // parameters and columns survived the save.
                var saved = new grproLib.GridppReport();
                saved.LoadFromFile(file);
                Assert.Equal("改过的模板", saved.Title);
                Assert.Contains("小区名称", saved.Parameters.Keys);
                Assert.Contains("结算金额", saved.Records.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
