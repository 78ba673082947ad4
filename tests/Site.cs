using System.Diagnostics;
using System.Net;
using System.Runtime.InteropServices;
using Xunit;

// The site served as the start script serves it, from a copy of src/ with its own database and port.
public sealed class Site : IDisposable
{
    public const string Url = "http://127.0.0.1:8090/";
    static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
    readonly string dir = Directory.CreateTempSubdirectory("ralriTor").FullName;
    readonly Process server;

    public Site()
    {
        File.SetUnixFileMode(dir, (UnixFileMode)0b111_101_101); // nginx's workers read the images as another user
        Process.Start("cp", new[] { "-r", Path.Combine(Root, "src"), dir }).WaitForExit();
        File.Delete(Path.Combine(Folder, "App_Data/Database1.sqlite"));
        var start = new ProcessStartInfo(Path.Combine(Root, "start")) { Environment = { ["PORT"] = "8090", ["SITE"] = Folder } };
        server = Process.Start(start);
        using var http = new HttpClient();
        for (var i = 0; i < 120; i++, Thread.Sleep(1000))
            try { if (http.GetAsync(Url).Result.StatusCode == HttpStatusCode.OK) return; } catch (AggregateException) { }
        Dispose();
        throw new Exception("the site did not start");
    }

    public string Folder => Path.Combine(dir, "src");

    public void Sql(string sql)
    {
        var p = Process.Start(new ProcessStartInfo("sqlite3", new[] { Path.Combine(Folder, "App_Data/Database1.sqlite"), sql }));
        p.WaitForExit();
        Assert.Equal(0, p.ExitCode);
    }

    // A browser of its own: its own cookies, redirects left for the test to read.
    public static HttpClient Browser() =>
        new(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Url) };

    public void Dispose()
    {
        server.Kill(true);
        Directory.Delete(dir, true);
    }
}

// SQLite's native library ships for x86_64 Linux only.
public sealed class DbFact : FactAttribute
{
    public DbFact()
    {
        if (RuntimeInformation.OSArchitecture != Architecture.X64) Skip = "SQLite.Interop.dll exists for x86_64 Linux only";
    }
}
