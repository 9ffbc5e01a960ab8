/*
 * Covers the paths that end the program: closing Main, updating from the about box, and a login
 * that finds a newer database version. Each is expected to end the message loop, which
 * Ui.LoopsEnded and Ui.LoopEnded observe. They run in their own collection with a separate
 * AppFixture, because ending the loop closes every form. The update tests start an update server
 * and, in finally, kill it and delete its directory, the unpacked note and any version change.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;
using Xunit;

namespace PropertyMS.Tests
{
    /// <summary>
    /// The ways the program ends (Application.Exit closes every form and ends the message loop): a collection of its
    /// own, so the other collections' Main is never closed, each test with one Main (the fixture's is disposed, as 注销 does).
    /// </summary>
    [Collection("Exit")]
    public class ExitTests
    {
        public ExitTests(AppFixture app)
        {
            // Disposes every open Main on the UI thread, so each test signs in to a fresh one.
            Ui.Release();
            Ui.Run(() => { foreach (var m in Application.OpenForms.OfType<Main>().ToList()) m.Dispose(); });
        }

        [Fact]
        public void ExitWithPagesOpenAsksOnceAndEnds()
        {
            Main main = AppFixture.SignIn("admin", "admin");
            Ui.OpenPage(main, "FloorManage", "楼座管理");
            Ui.OpenPage(main, "UnitManage", "单元管理");
            Ui.OpenPage(main, "RoomManage", "业主管理");
            // Takes the count of ended loops before closing; LoopEnded then waits up to ten
            // seconds for it to rise.
            int loops = Ui.LoopsEnded;
            // Three pages are open, yet exactly one confirmation is expected.
            Assert.Equal(new[] { "确定要退出系统吗?" }, Dialogs.Run(() => main.Close()));
            Assert.True(Ui.LoopEnded(loops, 10000));
        }

        [Fact]
        public void AboutSystemUpdateThenYesEnds()
        {
            var server = AppFixture.StartUpdateServer("1.0.1", out string dir);
            string note = Path.Combine(Application.StartupPath, "update-note-1.0.1.txt");
            try
            {
                Main main = AppFixture.SignIn("admin", "admin");
                // Calls Main's btn_MouseDown with the Setting button as sender, as a press on it
                // would, before the about button is clicked.
                Ui.Run(() => Ui.Call(main, "btn_MouseDown", Ui.Find<Button>(main, "Setting"), null));
                int loops = Ui.LoopsEnded;
                var shown = Dialogs.Run(() => Ui.Find<Button>(main, "btnAboutSYSManagent").PerformClick(), f =>
                {
                    // Starting the update click asynchronously keeps the about form's modal loop
                    // running; the filter accepts both the about form and the progress form.
                    if (f is AboutSystem) Ui.Begin(() => Ui.Find<Button>(f, "btnupdate").PerformClick(), e => { });
                    return f is AboutSystem || f is UpdateSoftProcess;
                });
                // The update finishes before the exit confirmation, and only then does the loop
                // end.
                Assert.Equal(new[] { "升级完成（1.0.1），请重新启动程序！", "确定要退出系统吗?" }, shown);
                Assert.True(File.Exists(note), "unpacked");
                Assert.True(Ui.LoopEnded(loops, 10000));
            }
            finally
            {
                server.Kill();
                Directory.Delete(dir, true);
                File.Delete(note);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void NewerDatabaseVersionIsUpdatedOrCancelledAndTheProgramEnds(bool update)
        {
            var server = AppFixture.StartUpdateServer("1.0.1", out string dir);
            string note = Path.Combine(Application.StartupPath, "update-note-1.0.1.txt");
            // Setting the database version above the client's 1.0.0 makes login demand an update;
            // finally restores it for later tests.
            SQLHelper.Getcmd("update Sys_Version set Version_Code='1.0.1'");
            try
            {
                Form login = Ui.Get(() => { var l = new Login(); l.Show(); return (Form)l; });
                Ui.Run(() =>
                {
                    Ui.Find<TextBox>(login, "txtUserName").Text = "admin";
                    Ui.Find<TextBox>(login, "txtPassword").Text = "admin";
                });
                int loops = Ui.LoopsEnded;
                // OK or Cancel answers the update form; both paths end the program, but only OK
                // leaves the note file.
                var shown = Dialogs.Run(() => Ui.Find<Button>(login, "btnlogin").PerformClick(), f => f is UpdateSoftProcess,
                    update ? DialogResult.OK : DialogResult.Cancel);
                Assert.Equal(new[] { "客户端版本（1.0.0）低于数据库版本（1.0.1），请先升级客户端版本！", update ? "升级完成（1.0.1），请重新启动程序！" : "升级已取消！" }, shown);
                Assert.True(Ui.LoopEnded(loops, 10000));
                Assert.Equal(update, File.Exists(note));
            }
            finally
            {
                SQLHelper.Getcmd("update Sys_Version set Version_Code='1.0.0'");
                server.Kill();
                Directory.Delete(dir, true);
                File.Delete(note);
            }
        }
    }

    /// <summary>
    /// Gives the Exit collection its own AppFixture instance, separate from the one App shares.
    /// </summary>
    [CollectionDefinition("Exit")]
    public class ExitCollection : ICollectionFixture<AppFixture> { }
}
