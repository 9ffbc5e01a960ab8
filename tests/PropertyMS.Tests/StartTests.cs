/*
 * Runs end-to-end checks on the signed-in main window: sign-in state, refused logins, password
 * change, community switch, log-out and the About dialog. Forms are created and read inside Ui.Run
 * or Ui.Get, while database checks go through AppFixture.Scalar and SQLHelper on the test thread.
 * A test that changes shared state puts it back before it returns, because every class in the App
 * collection works against the same main window and database. That state is the admin password,
 * the current community or the signed-in user.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;
using Xunit;

namespace PropertyMS.Tests
{
    /// <summary>
    /// Tests in the App collection share one AppFixture and do not run in parallel with each other,
    /// so the statics on Main are seen by every class in turn.
    /// </summary>
    [Collection("App")]
    public class StartTests
    {
        private readonly AppFixture app;
        public StartTests(AppFixture app) { this.app = app; }

        [Fact]
        public void SignInOpensMainWithPanelsAndTrialState()
        {
            Ui.Run(() =>
            {
                // Main.UserName, CommunityName and RegStatus are statics filled at sign-in;
                // RegStatus "0" goes with the text [未注册] in lblbanben.
                Assert.Equal("admin", Main.UserName);
                Assert.Equal("示例小区", Main.CommunityName);
                Assert.Equal("0", Main.RegStatus);
                Assert.Equal("[未注册]", Ui.Find<Label>(app.Main, "lblbanben").Text);
                // The menu panel must hold exactly 13 buttons, so adding or removing a module
                // button changes this number.
                Assert.Equal(13, Ui.Find<Panel>(app.Main, "panelmenu").Controls.OfType<Button>().Count());
                Assert.True(Ui.Find<MenuStrip>(app.Main, "menuStrip1").Items.Count > 0);
            });
            // Signing in also writes a login record, and the newest row by LoginRecord_ID must
            // belong to admin.
            Assert.Equal("admin", AppFixture.Scalar("select top 1 User_Name from Sys_Basic_LoginRecord order by LoginRecord_ID desc"));
        }

        [Fact]
        public void WrongPasswordAndEmptyFieldsAreRefused()
        {
            // One list gathers the message texts of all three attempts, so the expected array
            // follows the order of the calls.
            var msgs = new List<string>();
            // A null result means no Main was returned for that attempt.
            Assert.Null(AppFixture.SignIn("admin", "wrong", msgs));
            Assert.Null(AppFixture.SignIn("", "admin", msgs));
            Assert.Null(AppFixture.SignIn("admin", "", msgs));
            Assert.Equal(new[] { "用户名或密码错误！", "请输入用户名！", "请输入密码！" }, msgs);
            // Refused attempts leave Login forms visible; they are hidden so that a later lookup
            // of the last open Login, as in the log-out test, finds only the one log-out shows.
            Ui.Run(() => { foreach (var l in Application.OpenForms.OfType<Login>().Where(f => f.Visible).ToList()) l.Hide(); });
        }

        [Fact]
        public void ChangePasswordThenSignInWithIt()
        {
            Form edit = Ui.Get(() => { var f = new InfoEdit(); f.Show(); return (Form)f; });
            // The returned list holds the message texts raised while the action ran, and only the
            // success message may be among them.
            var msgs = Dialogs.Run(() =>
            {
                Ui.Find<TextBox>(edit, "txtOldPwd").Text = "admin";
                Ui.Find<TextBox>(edit, "txtNewPwd").Text = "secret";
                Ui.Find<TextBox>(edit, "txtNewPwd2").Text = "secret";
                Ui.Find<Button>(edit, "btnsave").PerformClick();
            });
            Assert.Equal(new[] { "密码修改成功！" }, msgs);
            // The stored password is MD5Encrypt32 of the plain text, so the hashes are compared,
            // not the typed text.
            Assert.Equal(SQLHelper.MD5Encrypt32("secret"), AppFixture.Scalar("select User_Password from Sys_Basic_User where User_Name='admin'"));
            // set it back through the same dialog
            edit = Ui.Get(() => { var f = new InfoEdit(); f.Show(); return (Form)f; });
            // Setting admin back to "admin" matters because later tests call
            // AppFixture.SignIn("admin", "admin").
            Dialogs.Run(() =>
            {
                Ui.Find<TextBox>(edit, "txtOldPwd").Text = "secret";
                Ui.Find<TextBox>(edit, "txtNewPwd").Text = "admin";
                Ui.Find<TextBox>(edit, "txtNewPwd2").Text = "admin";
                Ui.Find<Button>(edit, "btnsave").PerformClick();
            });
            Assert.Equal(SQLHelper.MD5Encrypt32("admin"), AppFixture.Scalar("select User_Password from Sys_Basic_User where User_Name='admin'"));
        }

        [Fact]
        public void ChangeCommunitySwitchesMainToIt()
        {
            // A second community is built straight in the database: the community row, the link
            // that lets the current user choose it, and its receive settings with
            // Receive_Set_Receive 2, which Main.ReceiveSet must read after the switch.
            SQLHelper.Getcmd("insert into E_Basic_Info_Community(Community_Name,Community_Code,Community_Ord) values('第二小区','C2',2)");
            string id = AppFixture.Scalar("select Community_ID from E_Basic_Info_Community where Community_Name='第二小区'").ToString();
            SQLHelper.Getcmd("insert into Rel_Basic_User_Community(User_ID,Community_ID) values(" + Main.UserID + "," + id + ")");
            SQLHelper.Getcmd("insert into E_Basic_Receive_Set(Receive_Set_CommunityID,Receive_Set_Receive,Receive_Set_PricePoint,Receive_Set_MeterPoint,Receive_Set_MoneyPoint,Receive_Set_DepositTag) values(" + id + ",2,2,2,2,0)");
            string old = Main.CommunityID;
            // The handler finds the 第二小区 button among those in PanelCommunity, runs its
            // btn_MouseDown handler directly, then saves; returning true hands the dialog back as
            // dealt with.
            Dialogs.Run(() => Ui.Call(app.Main, "ExchangeCommunity"), f =>
            {
                var panel = Ui.Find<Panel>(f, "PanelCommunity");
                var btn = panel.Controls.OfType<Button>().Single(b => b.Text == "第二小区");
                Ui.Call(f, "btn_MouseDown", btn, null);
                Ui.Find<Button>(f, "btnsave").PerformClick();
                return true;
            });
            // After saving, Main's statics and the name label all follow the chosen community.
            Assert.Equal(id, Main.CommunityID);
            Assert.Equal(2, Main.ReceiveSet);
            Ui.Run(() => Assert.Equal("第二小区", Ui.Find<Label>(app.Main, "lblComunityName").Text));
            // back to the first community
            Ui.Run(() => { Main.CommunityID = old; Main.CommunityName = "示例小区"; });
        }

        [Fact]
        public void LogOutShowsLoginAndClearsTheUser()
        {
            // A fresh Main is signed in and logged out from, so the disposed form checked below is
            // this one.
            Main main = AppFixture.SignIn("admin", "admin");
            Dialogs.Run(() => Ui.Call(main, "lblRelogin_Click", null, System.EventArgs.Empty));
            Ui.Run(() =>
            {
                Assert.True(main.IsDisposed);
                Assert.Equal("", Main.UserName);
                // Last() takes the newest Login among the open forms, the one log-out showed.
                var login = Application.OpenForms.OfType<Login>().Last();
                Assert.True(login.Visible);
                login.Hide();
            });
            // sign in again so the other tests keep their user
            Assert.NotNull(AppFixture.SignIn("admin", "admin"));
        }
    
        [Fact]
        public void ChangePasswordDialogIsDisposedBeforeLogOut()
        {
            Form edit = null;
            // The handler keeps the dialog that lblInfoEdit_Click opens and closes it at once; the
            // disposed check runs after Dialogs.Run has returned.
            Dialogs.Run(() => Ui.Call(app.Main, "lblInfoEdit_Click", null, System.EventArgs.Empty), f => { edit = f; f.Close(); return true; });
            Assert.IsType<InfoEdit>(edit);
            // disposed when closed: its finalizer can't run against Main after 注销 disposes Main (Mono's fatal GDI+ error)
            Assert.True(Ui.Get(() => edit.IsDisposed));
        }

        [Fact]
        public void AboutShowsTheNewestVersionOfTheUpdateServerEachTime()
        {
            // The server offers 1.0.1 from dir; finally stops it and deletes dir even when an
            // assert fails.
            var server = AppFixture.StartUpdateServer("1.0.1", out string dir);
            try
            {
                // Setting's MouseDown handler is run first so that btnAboutSYSManagent can be
                // found and clicked.
                Ui.Run(() => Ui.Call(app.Main, "btn_MouseDown", Ui.Find<Button>(app.Main, "Setting"), null));
                var seen = new List<string>();
                // opened three times: the update server is asked once more than the two connections a host gets
                for (int i = 0; i < 3; i++)
                    Dialogs.Run(() => Ui.Find<Button>(app.Main, "btnAboutSYSManagent").PerformClick(), about =>
                    {
                        // Each opening records the three label texts and whether btnupdate is
                        // enabled, as one line.
                        seen.Add(string.Join(" ", new[] { "lblVersion", "lblReg", "lblNewVersion" }.Select(l => Ui.Find<Label>(about, l).Text))
                            + " " + Ui.Find<Button>(about, "btnupdate").Enabled);
                        about.Close();
                        return true;
                    });
                // All three lines must be the same, including the third opening, with version
                // 1.0.1 and an enabled update button each time.
                Assert.Equal(Enumerable.Repeat("当前客户端版本：1.0.0 注册状态：[未注册] 最新版本：1.0.1 True", 3), seen);
            }
            finally
            {
                server.Kill();
                System.IO.Directory.Delete(dir, true);
            }
        }
    }
}
