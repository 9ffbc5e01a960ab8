// Stand-in for the program's update server (App.config SoftUpdateUrl), serving on 127.0.0.1:
//   GET /GetQuery.aspx?PreVersionCode=x  ->  "<newest version><HK>"  (DAL/Version.cs reads the text before <HK>)
//   GET /Soft/<version>.zip              ->  the package UpdateSoftProcess unpacks into the program folder
// The packages are the files <version>.zip in the folder given by --dir; with none, the newest version is the caller's own.
// Usage: dotnet UpdateServer.dll --port 14331 --dir <folder>
using System.Net;

int port = 14331;
string dir = ".";
for (int i = 0; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--port") port = int.Parse(args[i + 1]);
    else if (args[i] == "--dir") dir = args[i + 1];
}
Directory.CreateDirectory(dir);
var listener = new HttpListener();
listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
listener.Start();
Console.WriteLine("listening on 127.0.0.1:" + port);

static Version Parse(string v) => Version.TryParse(v, out var r) ? r : new Version(0, 0);

while (true)
{
    var ctx = listener.GetContext();
    var path = ctx.Request.Url.AbsolutePath;
    byte[] body;
    if (path.Equals("/GetQuery.aspx", StringComparison.OrdinalIgnoreCase))
    {
        string newest = ctx.Request.QueryString["PreVersionCode"] ?? "";
        foreach (var f in Directory.GetFiles(dir, "*.zip"))
        {
            string v = Path.GetFileNameWithoutExtension(f);
            if (Parse(v) > Parse(newest)) newest = v;
        }
        body = System.Text.Encoding.UTF8.GetBytes(newest + "<HK>");
    }
    else if (path.StartsWith("/Soft/", StringComparison.OrdinalIgnoreCase)
             && File.Exists(Path.Combine(dir, Path.GetFileName(path))))
    {
        body = File.ReadAllBytes(Path.Combine(dir, Path.GetFileName(path)));
    }
    else
    {
        ctx.Response.StatusCode = 404;
        body = Array.Empty<byte>();
    }
    ctx.Response.ContentLength64 = body.Length;
    ctx.Response.OutputStream.Write(body);
    ctx.Response.Close();
}
