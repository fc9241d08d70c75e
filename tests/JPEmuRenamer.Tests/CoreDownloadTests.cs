/*
 * Runs the core catalog end to end against a local Python HTTP server, so its remote lookups never
 * leave the machine. A module initializer picks a free loopback port and points JPEMU_CORE_URL at
 * it before any test code runs. The test then zips a small core with a known write time and serves
 * it. It checks the reported remote size and time, the install, update detection, and a failed
 * download of a core the server does not have.
 */
using System.Diagnostics;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using JPEmuRenamer.Emulation;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Tests;

public class CoreDownloadTests
{
    // CoreCatalog reads JPEMU_CORE_URL once, so it is set before any test touches the catalog,
    // to a free port on which the test starts the stand-in server.
    static int port;

#pragma warning disable CA2255
    /// <summary>
    /// A module initializer runs when the assembly loads, ahead of every test, so the catalog's one
    /// read of the variable already sees the loopback address.
    /// </summary>
    [ModuleInitializer]
    internal static void PointCatalogAtStandIn()
    {
        // Port 0 lets the OS choose a free port; the listener is stopped right away so the Python
        // server can bind that same number.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Environment.SetEnvironmentVariable("JPEMU_CORE_URL", $"http://127.0.0.1:{port}/");
    }
#pragma warning restore CA2255

    [Fact]
    public async Task DownloadInstallsServedCoreAndFlagsNewerBuild()
    {
        // Guards against the variable having been read before the initializer ran.
        Assert.StartsWith("http://127.0.0.1:", CoreCatalog.BuildbotBase);   // never the public server
        var served = Directory.CreateTempSubdirectory().FullName;
        var zipPath = Path.Combine(served, "gambatte_libretro.dll.zip");
        byte[] dll = [0x4D, 0x5A, 1, 2, 3];
        using (var zip = ZipFile.Open(zipPath, ZipArchiveMode.Create))
        using (var s = zip.CreateEntry("gambatte_libretro.dll").Open())
            s.Write(dll);
        var built = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc);
        // This write time is what the catalog must report as Modified and stamp on the installed
        // dll.
        File.SetLastWriteTimeUtc(zipPath, built);
        Directory.CreateDirectory(Storage.CoresDir);
        // Removes any leftover snes9x dll so the missing-core checks below start from nothing
        // installed.
        File.Delete(CoreCatalog.DllPath("snes9x"));

        var stubs = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(stubs, "stubs", "core-server.py"))) stubs = Path.GetDirectoryName(stubs)!;
        var server = Process.Start(new ProcessStartInfo("python3")
        {
            ArgumentList = { Path.Combine(stubs, "stubs", "core-server.py"), served, port.ToString() },
            RedirectStandardOutput = true, RedirectStandardError = true,
        })!;
        try
        {
            // Blocks until the server prints its first line, so no request is sent before the port
            // is bound.
            await server.StandardOutput.ReadLineAsync();   // "serving …": the port is bound

            var (length, modified) = await CoreCatalog.GetRemoteInfoAsync("gambatte", default);
            Assert.Equal(new FileInfo(zipPath).Length, length);
            Assert.Equal(built, modified?.UtcDateTime);

            await CoreCatalog.DownloadAsync("gambatte", null, default);
            Assert.Equal(dll, File.ReadAllBytes(CoreCatalog.DllPath("gambatte")));
            Assert.Equal(built, File.GetLastWriteTimeUtc(CoreCatalog.DllPath("gambatte")));
            // The installed dll carries the remote time, so an equal remote time means no update.
            Assert.False(CoreCatalog.HasUpdate("gambatte", modified));

            // Moving the served file's time one hour later is enough for HasUpdate to report a
            // newer build.
            File.SetLastWriteTimeUtc(zipPath, built.AddHours(1));
            Assert.True(CoreCatalog.HasUpdate("gambatte", (await CoreCatalog.GetRemoteInfoAsync("gambatte", default)).Modified));

            // A core the server lacks: no remote info, the download throws and leaves nothing behind.
            Assert.Null((await CoreCatalog.GetRemoteInfoAsync("snes9x", default)).Length);
            await Assert.ThrowsAsync<HttpRequestException>(() => CoreCatalog.DownloadAsync("snes9x", null, default));
            Assert.False(CoreCatalog.IsInstalled("snes9x"));
            Assert.Empty(Directory.GetFiles(Storage.CoresDir, "snes9x*"));
        }
        finally
        {
            // The server is killed and the installed and served files are removed even when an
            // assertion fails.
            server.Kill();
            server.WaitForExit();
            File.Delete(CoreCatalog.DllPath("gambatte"));
            Directory.Delete(served, true);
        }
    }
}
