/*
 * Holds a fixed table of libretro cores and maps each emulated system to its candidate cores and
 * BIOS files. It also downloads cores from the buildbot and checks them for updates. Every
 * per-system query first resolves the system through SystemKey, so CandidatesFor, BiosHintFor,
 * MissingBios and CoreNameFor always agree on which catalog entry applies. DownloadAsync streams
 * the zip to a temporary file, extracts the DLL beside the installed copy and moves it into place.
 * It then stamps the DLL with the server's Last-Modified time, which HasUpdate later compares
 * against a HEAD request from GetRemoteInfoAsync.
 */
using System.IO.Compression;
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Emulation;

/// <summary>The cores the app knows. Names are the libretro directory-buildbot filenames.</summary>
public static class CoreCatalog
{
    /// <summary>Where cores are downloaded from; the JPEMU_CORE_URL environment variable (read once) points it elsewhere.</summary>
    public static readonly string BuildbotBase =
        Environment.GetEnvironmentVariable("JPEMU_CORE_URL") ?? "https://buildbot.libretro.com/nightly/windows/x86_64/latest/";

    /// <summary>
    /// Keyed by Name, so a duplicate name makes ToDictionary throw during type initialization and
    /// breaks the whole class. Every core listed in BySystem must also appear here, because
    /// CandidatesFor indexes this dictionary directly and an unknown name throws
    /// KeyNotFoundException.
    /// </summary>
    private static readonly Dictionary<string, CoreInfo> Cores = new CoreInfo[]
    {
        new("mesen", "Mesen"),
        new("fceumm", "FCEUmm"),
        new("nestopia", "Nestopia UE"),
        new("snes9x", "Snes9x"),
        new("bsnes", "bsnes"),
        new("mesen-s", "Mesen-S"),
        new("mupen64plus_next", "Mupen64Plus-Next", HardwareRendered: true),
        new("parallel_n64", "ParaLLEl N64", HardwareRendered: true),
        new("gambatte", "Gambatte"),
        new("sameboy", "SameBoy"),
        new("mgba", "mGBA"),
        new("gpsp", "gpSP"),
        new("mednafen_vb", "Beetle VB"),
        new("melonds", "melonDS"),
        new("desmume", "DeSmuME"),
        new("melondsds", "melonDS DS"),
        new("azahar", "Azahar", HardwareRendered: true),
        new("genesis_plus_gx", "Genesis Plus GX"),
        new("picodrive", "PicoDrive"),
        new("mednafen_saturn", "Beetle Saturn"),
        new("yabause", "Yabause"),
        new("mednafen_pce_fast", "Beetle PCE FAST"),
        new("mednafen_pce", "Beetle PCE"),
        new("mednafen_supergrafx", "Beetle SuperGrafx"),
        new("mednafen_wswan", "Beetle WonderSwan"),
        new("mednafen_ngp", "Beetle NeoPop"),
        new("fbneo", "FinalBurn Neo"),
        new("pcsx_rearmed", "PCSX ReARMed"),
        new("swanstation", "SwanStation"),
    }.ToDictionary(c => c.Name);

    public static IReadOnlyCollection<CoreInfo> All => Cores.Values;

    /// <summary>
    /// Unknown names give null rather than an exception.
    /// </summary>
    public static CoreInfo? Get(string name) => Cores.GetValueOrDefault(name);

    // ---- per-system core selection --------------------------------------------------------------

    // Candidate cores per system, best fit first; the first one is the default.
    private static readonly Dictionary<string, (string[] Cores, string Bios)> BySystem = new()
    {
        ["ファミコン"] = (["mesen", "fceumm", "nestopia"], ""),
        ["ディスクシステム"] = (["mesen", "fceumm", "nestopia"], "disksys.rom"),
        ["スーパーファミコン"] = (["snes9x", "bsnes", "mesen-s"], ""),
        ["NINTENDO64"] = (["mupen64plus_next", "parallel_n64"], ""),
        ["ゲームボーイ"] = (["gambatte", "sameboy", "mgba"], ""),
        ["ゲームボーイカラー"] = (["gambatte", "sameboy", "mgba"], ""),
        ["ゲームボーイアドバンス"] = (["mgba", "gpsp"], "gba_bios.bin?"),
        ["バーチャルボーイ"] = (["mednafen_vb"], ""),
        ["ニンテンドーDS"] = (["melonds", "desmume", "melondsds"], "bios7.bin / bios9.bin / firmware.bin?"),
        ["ニンテンドーDSiウェア"] = (["melondsds"], "bios7.bin / bios9.bin / dsi_bios7.bin / dsi_bios9.bin / DSi firmware / DSi NAND"),
        ["ニンテンドー3DS"] = (["azahar"], ""),
        ["SG-1000"] = (["genesis_plus_gx"], ""),
        ["マスターシステム"] = (["genesis_plus_gx", "picodrive"], ""),
        ["メガドライブ"] = (["genesis_plus_gx", "picodrive"], ""),
        ["スーパー32X"] = (["picodrive"], ""),
        ["ゲームギア"] = (["genesis_plus_gx"], ""),
        ["メガCD"] = (["genesis_plus_gx", "picodrive"], "bios_CD_J.bin"),
        ["セガサターン"] = (["mednafen_saturn", "yabause"], "sega_101.bin"),
        ["PCエンジン"] = (["mednafen_pce_fast", "mednafen_pce"], ""),
        ["PCエンジン スーパーグラフィックス"] = (["mednafen_supergrafx", "mednafen_pce"], ""),
        ["PCエンジン CD-ROM²"] = (["mednafen_pce_fast", "mednafen_pce"], "syscard3.pce"),
        ["ワンダースワン"] = (["mednafen_wswan"], ""),
        ["ワンダースワンカラー"] = (["mednafen_wswan"], ""),
        ["ネオジオポケット"] = (["mednafen_ngp"], ""),
        ["ネオジオポケットカラー"] = (["mednafen_ngp"], ""),
        ["ネオジオ"] = (["fbneo"], "neogeo.zip"),
        ["プレイステーション"] = (["pcsx_rearmed", "swanstation"], "scph5500.bin / scph5501.bin / scph5502.bin?"),
    };

    /// <summary>
    /// When no preset has this name, the key itself is returned unchanged as the display name.
    /// </summary>
    public static string SystemDisplayName(string japaneseKey) =>
        SystemPresets.All.FirstOrDefault(p => p.Name == japaneseKey)?.DisplayName ?? japaneseKey;

    // Maps a system to its catalog entry: exact name, its Japanese preset name, else the
    // first known file extension it accepts.
    private static string? SystemKey(SystemConfig sys)
    {
        // Checks in a fixed order: the exact name, then the preset's Japanese name, then the
        // extension table.
        if (BySystem.ContainsKey(sys.Name)) return sys.Name;
        string? jp = SystemPresets.JapaneseNameOf(sys.Name);
        if (jp is not null && BySystem.ContainsKey(jp)) return jp;
        // The first table entry whose extension the system accepts (case-insensitively) wins, so a
        // system accepting both ".gb" and ".gbc" resolves to the ".gb" entry because that entry
        // comes first.
        foreach ((string ext, string name) in ByExtension)
            if (sys.Extensions.Contains(ext, StringComparer.OrdinalIgnoreCase)) return name;
        return null;
    }

    public static List<CoreInfo> CandidatesFor(SystemConfig sys)
    {
        string? key = SystemKey(sys);
        // An unrecognized system is offered every known core, sorted by display name.
        if (key is null) return Cores.Values.OrderBy(c => c.DisplayName).ToList();
        // Keeps the catalog's best-fit order, so element 0 matches the default that CoreNameFor
        // picks.
        return BySystem[key].Cores.Select(n => Cores[n]).ToList();
    }

    public static string BiosHintFor(SystemConfig sys)
    {
        string? key = SystemKey(sys);
        string hint = key is null ? "" : BySystem[key].Bios;
        // A trailing '?' marks the hint as optional: "gba_bios.bin?" becomes Loc.F("BiosOptional",
        // "gba_bios.bin"). Unrecognized systems get an empty hint.
        return hint.EndsWith('?') ? Loc.F("BiosOptional", hint.TrimEnd('?')) : hint;
    }

    // Known-required BIOS/firmware definitions: system -> required files, each with its accepted names.
    // An optional hint (trailing "?") is treated as not required (missing => skip).
    private static readonly Dictionary<string, string[][]> RequiredBios = new()
    {
        ["ディスクシステム"] = [["disksys.rom"]],
        ["ニンテンドーDSiウェア"] = [["bios7.bin"], ["bios9.bin"], ["dsi_bios7.bin"], ["dsi_bios9.bin"]],
        ["メガCD"] = [["bios_CD_J.bin"]],
        ["セガサターン"] = [["sega_101.bin", "mpr-17933.bin"]],
        ["PCエンジン CD-ROM²"] = [["syscard3.pce"]],
        ["ネオジオ"] = [["neogeo.zip"]],
    };

    /// <summary>Returns the missing required BIOS files for this system, or null if none is missing.</summary>
    public static string? MissingBios(SystemConfig sys, string biosDir)
    {
        string? key = SystemKey(sys);
        // Only systems listed in RequiredBios are checked, so files marked optional in the
        // BySystem hints are never reported missing.
        if (key is null || !RequiredBios.TryGetValue(key, out string[][]? sets)) return null;
        // The resolved core name decides which per-core subfolder is searched. The key is known at
        // this point, so the name is the user's choice or the first candidate.
        string coreName = CoreNameFor(sys);

        // yabause auto-detects an internal BIOS replacement, so its missing file is fine.
        if (key == "セガサターン" && coreName == "yabause") return null;

        // Search the BIOS folder, its per-core subfolder (RetroArch's "system" layout),
        // melonDS DS's own folder, and for Neo Geo also the ROM folders.
        List<string> dirs = [biosDir, Path.Combine(biosDir, coreName), Path.Combine(biosDir, "melonDS DS")];
        // Only the Neo Geo entry also searches the system's ROM folders.
        if (key == "ネオジオ")
            dirs.AddRange(sys.RomFolders);

        // Each inner array is one required file together with its accepted alternative names. A
        // file counts as present if any of its names exists in any searched folder, and a missing
        // file is reported by its first name. For example, a DSi setup with only bios7.bin reports
        // "bios9.bin / dsi_bios7.bin / dsi_bios9.bin".
        List<string> missing = sets.Where(names => !dirs.Any(dir => names.Any(n => Exists(Path.Combine(dir, n)))))
                                    .Select(names => names[0]).ToList();
        return missing.Count > 0 ? string.Join(" / ", missing) : null;
    }

    private static bool Exists(string path)
    {
        // Any exception from the check counts as the file being absent, so MissingBios never
        // throws here.
        try { return File.Exists(path); } catch { return false; }
    }

    /// <summary>Picks which core actually runs the system: the system's chosen core, else the first candidate.</summary>
    public static string CoreNameFor(SystemConfig sys)
    {
        // A core the user chose is returned as is, even when it is not among the system's
        // candidates.
        if (!string.IsNullOrWhiteSpace(sys.CoreName)) return sys.CoreName;
        string? key = SystemKey(sys);
        // Returns an empty string for an unrecognized system, and IsInstalled treats an empty name
        // as not installed.
        return key is null ? "" : BySystem[key].Cores[0];
    }

    /// <summary>The systems that consider this core a valid choice.</summary>
    public static List<string> SystemsUsing(string coreName) =>
        BySystem.Where(kv => kv.Value.Cores.Contains(coreName)).Select(kv => kv.Key).ToList();

    // ---- update check / download ---------------------------------------------------------------

    private static readonly HttpClient Http = CreateHttp();

    private static HttpClient CreateHttp()
    {
        // One shared client with a five-minute timeout and a fixed User-Agent serves both the HEAD
        // checks and the downloads.
        HttpClient c = new() { Timeout = TimeSpan.FromMinutes(5) };
        c.DefaultRequestHeaders.UserAgent.ParseAdd("JPEmuRenamer/1.0");
        return c;
    }

    /// <summary>Remote zip size and Last-Modified time; null values when unavailable.</summary>
    public static async Task<(long? Length, DateTimeOffset? Modified)> GetRemoteInfoAsync(string coreName, CancellationToken ct)
    {
        try
        {
            using HttpRequestMessage req = new(HttpMethod.Head, BuildbotBase + coreName + "_libretro.dll.zip");
            using HttpResponseMessage resp = await Http.SendAsync(req, ct);
            // A non-success status gives both values as null. Every exception also lands in the
            // catch below, including cancellation, so callers never see a throw from this method.
            if (!resp.IsSuccessStatusCode) return (null, null);
            return (resp.Content.Headers.ContentLength, resp.Content.Headers.LastModified);
        }
        catch { return (null, null); }
    }

    /// <summary>True if a newer build exists on the buildbot than the installed copy.</summary>
    public static bool HasUpdate(string coreName, DateTimeOffset? remoteModified)
    {
        // Without a remote time or an installed copy, no update is reported.
        if (remoteModified is null || !IsInstalled(coreName)) return false;
        DateTime local = File.GetLastWriteTimeUtc(DllPath(coreName));
        // Allows a one-minute margin. A remote time of 12:00:30 against a local time of 12:00:00
        // is not an update, because 12:00:30 is not later than 12:01:00. After a download the
        // local time equals the server time, so it compares as current.
        return remoteModified.Value.UtcDateTime > local.AddMinutes(1);
    }

    public static string DllPath(string coreName) => Path.Combine(Storage.CoresDir, coreName + "_libretro.dll");

    public static bool IsInstalled(string coreName) =>
        !string.IsNullOrEmpty(coreName) && File.Exists(DllPath(coreName));

    public static async Task DownloadAsync(string coreName, IProgress<double>? progress, CancellationToken ct)
    {
        // Rejects names not in the catalog before they are built into the URL and file paths.
        if (!Cores.ContainsKey(coreName)) throw new ArgumentException(coreName);
        Directory.CreateDirectory(Storage.CoresDir);
        string url = BuildbotBase + coreName + "_libretro.dll.zip";
        // The temporary zip sits in the cores folder and is removed in the finally block whether
        // or not the download succeeds.
        string tmpZip = Path.Combine(Storage.CoresDir, coreName + ".download");

        try
        {
            DateTimeOffset? remoteModified;
            // ResponseHeadersRead lets the body be streamed in chunks, which makes progress
            // reporting possible. The using block closes the file stream before ZipFile.OpenRead
            // reopens the same file.
            using (HttpResponseMessage resp = await Http.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, ct))
            {
                resp.EnsureSuccessStatusCode();
                remoteModified = resp.Content.Headers.LastModified;
                // Without a Content-Length the total is -1, and no progress is ever reported.
                long total = resp.Content.Headers.ContentLength ?? -1;
                await using Stream src = await resp.Content.ReadAsStreamAsync(ct);
                await using FileStream dst = File.Create(tmpZip);
                byte[] buf = new byte[64 * 1024];
                long done = 0;
                int n;
                while ((n = await src.ReadAsync(buf, ct)) > 0)
                {
                    await dst.WriteAsync(buf.AsMemory(0, n), ct);
                    done += n;
                    // Reports a fraction from 0 to 1: 32768 bytes done of 131072 gives 0.25.
                    if (total > 0) progress?.Report((double)done / total);
                }
            }

            using ZipArchive zip = ZipFile.OpenRead(tmpZip);
            // Prefers the entry named exactly after the core, then falls back to any DLL in the
            // archive, and throws if there is none.
            ZipArchiveEntry entry = zip.Entries.FirstOrDefault(e => e.Name.Equals(coreName + "_libretro.dll", StringComparison.OrdinalIgnoreCase))
                ?? zip.Entries.FirstOrDefault(e => e.Name.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
                ?? throw new InvalidDataException("No DLL in the downloaded archive.");
            // Extracting to a ".new" file and then moving it with overwrite leaves the installed
            // DLL untouched if extraction fails.
            string tmpDll = DllPath(coreName) + ".new";
            entry.ExtractToFile(tmpDll, overwrite: true);
            File.Move(tmpDll, DllPath(coreName), overwrite: true);
            // Stamping the server's time as the last write time is what HasUpdate relies on to
            // compare versions.
            if (remoteModified is not null)
                File.SetLastWriteTimeUtc(DllPath(coreName), remoteModified.Value.UtcDateTime);
        }
        finally
        {
            // A failed delete is ignored, so cleanup never hides the original error or turns a
            // success into a failure.
            try { File.Delete(tmpZip); } catch { }
        }
    }

    // ---- extension-based system lookup ----------------------------------------------------------

    private static readonly (string Ext, string System)[] ByExtension =
    [
        (".nes", "ファミコン"),
        (".fds", "ディスクシステム"),
        (".sfc", "スーパーファミコン"),
        (".smc", "スーパーファミコン"),
        (".z64", "NINTENDO64"),
        (".n64", "NINTENDO64"),
        (".v64", "NINTENDO64"),
        (".gb", "ゲームボーイ"),
        (".gbc", "ゲームボーイカラー"),
        (".gba", "ゲームボーイアドバンス"),
        (".vb", "バーチャルボーイ"),
        (".nds", "ニンテンドーDS"),
        (".3ds", "ニンテンドー3DS"),
        (".cci", "ニンテンドー3DS"),
        (".cxi", "ニンテンドー3DS"),
        (".3dsx", "ニンテンドー3DS"),
        (".sg", "SG-1000"),
        (".sms", "マスターシステム"),
        (".md", "メガドライブ"),
        (".gen", "メガドライブ"),
        (".gg", "ゲームギア"),
        (".pce", "PCエンジン"),
        (".32x", "スーパー32X"),
        (".sgx", "PCエンジン スーパーグラフィックス"),
        (".ws", "ワンダースワン"),
        (".wsc", "ワンダースワンカラー"),
        (".ngp", "ネオジオポケット"),
        (".ngc", "ネオジオポケットカラー"),
        (".pbp", "プレイステーション"),
    ];
}
