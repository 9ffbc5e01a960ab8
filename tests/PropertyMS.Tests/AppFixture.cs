using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using PropertyMS.DAL;
using Xunit;

namespace PropertyMS.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a free port with a fresh database made from src/Database,
    /// points the program's configuration at it, starts the UI thread and signs in as the seeded
    /// administrator through the program's own Login form.
    /// </summary>
    public class AppFixture : IDisposable
    {
        public static readonly string RepoRoot = FindRoot();
        public const string AdminName = "admin";
        public const string AdminPassword = "admin";
        private Process server;
        public int Port { get; private set; }
        public string DataDir { get; private set; }

        public AppFixture()
        {
            Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
            StartServer();
            // Login reads ConStr from this AppDomain's configuration file: point it at the stand-in.
            string cfgFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            var xml = System.Xml.Linq.XDocument.Load(cfgFile);
            foreach (var add in xml.Descendants("add").Where(a => (string)a.Attribute("name") == "ConStr"))
                add.SetAttributeValue("connectionString", "Data Source=127.0.0.1," + Port + ";Database=PropertyMS;User ID=sa;Password=sa;Pooling=false");
            xml.Save(cfgFile);
            ConfigurationManager.RefreshSection("connectionStrings");
            Ui.Start();
            var messages = new System.Collections.Generic.List<string>();
            Main = SignIn(AdminName, AdminPassword, messages);
            if (Main == null) throw new Exception("sign-in failed: " + string.Join(" | ", messages));
        }

        public Main Main { get; private set; }

        /// <summary>Signs in through a new Login form; returns the Main it opened, or null (with the messages shown).</summary>
        public static Main SignIn(string user, string password, System.Collections.Generic.List<string> messages = null)
        {
            Form login = Ui.Get(() => { var l = new Login(); l.Show(); return (Form)l; });
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(login, "txtUserName").Text = user;
                Ui.Find<TextBox>(login, "txtPassword").Text = password;
            });
            var shown = Dialogs.Run(() => Ui.Find<Button>(login, "btnlogin").PerformClick());
            if (messages != null) messages.AddRange(shown);
            return Ui.Get(() =>
            {
                var m = Application.OpenForms.OfType<Main>().LastOrDefault(f => !f.IsDisposed);
                if (login.Visible) { return null; }
                return m;
            });
        }

        public static DataTable Query(string sql) { return SQLHelper.GetDatatable(sql); }

        public static object Scalar(string sql) { var t = Query(sql); return t.Rows.Count > 0 ? t.Rows[0][0] : null; }

        private void StartServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            DataDir = Path.Combine(Path.GetTempPath(), "pms-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            string db = Path.Combine(RepoRoot, "src", "Database");
            var psi = new ProcessStartInfo("dotnet",
                "\"" + Path.Combine(RepoRoot, "stubs", "SqlServer", "bin", "Release", "net10.0", "SqlServer.dll") + "\" --port " + Port +
                " --data \"" + DataDir + "\" --create PropertyMS \"" + Path.Combine(db, "Schema.sql") + "\" \"" + Path.Combine(db, "Seed.sql") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            server = Process.Start(psi);
            var errors = new System.Text.StringBuilder();
            new System.Threading.Thread(() => errors.Append(server.StandardError.ReadToEnd())) { IsBackground = true }.Start();
            string line;
            var deadline = DateTime.Now.AddSeconds(60);
            while ((line = server.StandardOutput.ReadLine()) != null && !line.StartsWith("listening"))
            {
                if (DateTime.Now > deadline) break;
            }
            if (line == null) { server.WaitForExit(5000); throw new Exception("SQL Server stand-in did not start: " + errors); }
            new System.Threading.Thread(() => server.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
        }

        private static string FindRoot()
        {
            var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (d != null && !Directory.Exists(Path.Combine(d.FullName, "stubs"))) d = d.Parent;
            return d?.FullName ?? throw new Exception("repository root not found");
        }

        public void Dispose()
        {
            try { if (server != null && !server.HasExited) server.Kill(); } catch { }
            try { Directory.Delete(DataDir, true); } catch { }
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture> { }
}
