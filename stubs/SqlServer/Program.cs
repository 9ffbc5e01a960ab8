// Stand-in for Microsoft SQL Server (TDS) running on SQLite: command line and listener.
//   dotnet SqlServer.dll --port 14330 --data <folder> [--create <DbName> <script.sql> [<script2.sql> ...]] ...  (one --create per database)
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

static class Program
{
    static int Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        SQLitePCL.Batteries_V2.Init();
        int port = 14330; string data = null; var creates = new List<(string Db, List<string> Scripts)>();
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[++i]); break;
                case "--data": data = args[++i]; break;
                case "--create":
                    var scripts = new List<string>();
                    creates.Add((args[++i], scripts));
                    while (i + 1 < args.Length && !args[i + 1].StartsWith("--")) scripts.Add(args[++i]);
                    break;
                default: Console.Error.WriteLine("usage: SqlServer --port N --data DIR [--create DB script.sql ...]"); return 2;
            }
        }
        if (data == null) { Console.Error.WriteLine("--data is required"); return 2; }
        Directory.CreateDirectory(data);
        foreach (var (db, scripts) in creates)
            if (!File.Exists(Session.DbPath(data, db)) && !Create(data, db, scripts)) return 1;

        // Only the loopback address is bound, and the port defaults to 14330 rather than SQL
        // Server's 1433, so only clients on the same machine can connect.
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"listening on 127.0.0.1:{port}");
        Console.Out.Flush();
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => new TdsConnection(client, data).Run()) { IsBackground = true }.Start();
        }
    }

    /// <summary>Creates DB by running the T-SQL scripts (batches split on GO lines).</summary>
    static bool Create(string dir, string db, List<string> scripts)
    {
        string path = Session.DbPath(dir, db);
        foreach (var f in scripts.Where(f => !File.Exists(f))) { Console.Error.WriteLine("script not found: " + f); return false; }
        var s = new Session(dir) { CreateMode = true };
        try
        {
            s.Use(db);
            foreach (var file in scripts)
                foreach (var batch in Regex.Split(File.ReadAllText(file).Replace("\r\n", "\n"), @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim().Length == 0) continue;
                    try { s.Run(batch, null, _ => { }); }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine($"{file}: {e.Message}\n--- in batch:\n{batch.Trim()}");
                        s.Dispose();
                        foreach (var f in new[] { path, path + "-wal", path + "-shm" }) File.Delete(f);
                        return false;
                    }
                }
            return true;
        }
        finally { s.Dispose(); }
    }
}
