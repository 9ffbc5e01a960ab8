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
            // the runner (no AppDomain) reads xunit.console.exe.config: the settings of the tests' App.config are set here
            var own = ConfigurationManager.OpenExeConfiguration(typeof(AppFixture).Assembly.Location);
            foreach (ConnectionStringSettings s in own.ConnectionStrings.ConnectionStrings) SetConnectionString(s.Name, s.ConnectionString);
            SetConnectionString("ConStr", "Data Source=127.0.0.1," + Port + ";Database=PropertyMS;User ID=sa;Password=sa;Pooling=false");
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

        /// <summary>
        /// Points a setting of the configuration (read through ConfigurationManager) at this machine. Mono's
        /// RefreshSection does not re-read the file, so the loaded setting is made writable and changed in place.
        /// </summary>
        public static void SetConnectionString(string name, string value)
        {
            var settings = ConfigurationManager.ConnectionStrings;
            MakeWritable(settings);
            if (settings[name] == null) settings.Add(new ConnectionStringSettings(name, value));
            MakeWritable(settings[name]);
            settings[name].ConnectionString = value;
        }

        private static void MakeWritable(ConfigurationElement element)
        {
            foreach (var field in new[] { "readOnly", "_bReadOnly" })
                typeof(ConfigurationElement).GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.SetValue(element, false);
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Starts a stand-in of stubs/ (built by run.sh) and waits for its "listening" line.</summary>
        public static Process StartStub(string name, string args)
        {
            var psi = new ProcessStartInfo("dotnet", "\"" + Path.Combine(RepoRoot, "stubs", name, "bin", "Release", "net10.0", name + ".dll") + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            var p = Process.Start(psi);
            var errors = new System.Text.StringBuilder();
            new System.Threading.Thread(() => errors.Append(p.StandardError.ReadToEnd())) { IsBackground = true }.Start();
            string line;
            while ((line = p.StandardOutput.ReadLine()) != null && !line.StartsWith("listening")) { }
            if (line == null) { p.WaitForExit(5000); throw new Exception(name + " stand-in did not start: " + errors); }
            new System.Threading.Thread(() => p.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
            return p;
        }

        /// <summary>Starts the update-server stand-in with one package, Soft/&lt;version&gt;.zip (holding update-note-&lt;version&gt;.txt),
        /// in a new folder, and points SoftUpdateUrl at it.</summary>
        public static Process StartUpdateServer(string version, out string dir)
        {
            dir = Path.Combine(Path.GetTempPath(), "pms-soft-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (var zip = new Ionic.Zip.ZipFile())
            {
                zip.AddEntry("update-note-" + version + ".txt", version);
                zip.Save(Path.Combine(dir, version + ".zip"));
            }
            int port = FreePort();
            var server = StartStub("UpdateServer", "--port " + port + " --dir \"" + dir + "\"");
            SetConnectionString("SoftUpdateUrl", "http://127.0.0.1:" + port);
            return server;
        }

        public static DataTable Query(string sql) { return SQLHelper.GetDatatable(sql); }

        public static object Scalar(string sql) { var t = Query(sql); return t.Rows.Count > 0 ? t.Rows[0][0] : null; }

        /// <summary>Runs an insert and returns the identity it made.</summary>
        public static int Insert(string sql) { return Convert.ToInt32(Scalar(sql + "; select @@IDENTITY")); }

        private void StartServer()
        {
            Port = FreePort();
            DataDir = Path.Combine(Path.GetTempPath(), "pms-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            string db = Path.Combine(RepoRoot, "src", "Database");
            server = StartStub("SqlServer", "--port " + Port + " --data \"" + DataDir + "\" --create PropertyMS \"" +
                Path.Combine(db, "Schema.sql") + "\" \"" + Path.Combine(db, "Seed.sql") + "\"");
        }

        private static string FindRoot()
        {
            var d = new DirectoryInfo(Path.GetDirectoryName(typeof(AppFixture).Assembly.Location));
            while (d != null && !Directory.Exists(Path.Combine(d.FullName, "stubs"))) d = d.Parent;
            return d?.FullName ?? throw new Exception("repository root not found");
        }

        public void Dispose()
        {
            Ui.Stop();
            try { if (server != null && !server.HasExited) server.Kill(); } catch { }
            try { Directory.Delete(DataDir, true); } catch { }
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture> { }
}
