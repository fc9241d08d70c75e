/*
 * Finds the app's data folder once and reads and writes every kind of stored JSON under it:
 * settings, a scan cache per system, rename history, per-game overrides and core options. Every
 * path is built from Root, which is computed the first time the class is touched and never changes
 * afterwards. Reads go through Load, which hands back a fresh empty value when a file is missing
 * or won't parse. Writes go through Write, which creates the target folder first, so callers never
 * have to prepare folders themselves.
 */
using System.Text.Encodings.Web;
using System.Text.Json;
using JPEmuRenamer.Emulation;
using JPEmuRenamer.Models;

namespace JPEmuRenamer.Services;

/// <summary>
/// 設定フォルダの場所と、その中に置く JSON ファイル（設定・スキャン結果・リネーム履歴・
/// ゲーム別設定・コアオプション）の読み書き。
/// </summary>
public static class Storage
{
    /// <summary>
    /// "data" next to the exe, so the whole folder can be carried around; %APPDATA%\JPEmuRenamer
    /// only when the exe's folder is not writable.
    /// </summary>
    public static string Root { get; } = FindRoot();

    /// <summary>
    /// These folders are only named here; nothing in this class creates them, so whoever writes
    /// into one must create it first.
    /// </summary>
    public static string CoresDir => Path.Combine(Root, "cores");
    public static string IconDir => Path.Combine(Root, "icons");
    public static string SnapshotDir => Path.Combine(Root, "snapshots");
    public static string DefaultBiosDir => Path.Combine(Root, "system");
    public static string DefaultSaveDir => Path.Combine(Root, "saves");
    public static string DefaultStateDir => Path.Combine(Root, "states");
    public static string DefaultScreenshotDir => Path.Combine(Root, "screenshots");

    static string SettingsPath => Path.Combine(Root, "settings.json");
    static string HistoryPath => Path.Combine(Root, "history.json");
    /// <summary>
    /// The system id and game key become file names unchanged. For example, a system id "nes" maps
    /// to Root\cache\nes.json.
    /// </summary>
    static string CachePath(string systemId) => Path.Combine(Root, "cache", systemId + ".json");
    static string GamePath(string gameKey) => Path.Combine(Root, "games", gameKey + ".json");
    static string CoreOptionsPath(string coreName) => Path.Combine(Root, "coreoptions", coreName + ".json");

    /// <summary>リネーム履歴に残す回数（元に戻せるのは直近のこの回数まで）。</summary>
    public const int HistoryLimit = 50;

    static readonly JsonSerializerOptions JsonOptions = new()
    {
        WriteIndented = true,
        // 日本語のタイトルやパスを \uXXXX にせずそのまま書く
        Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
    };

    /// <summary>
    /// A folder can exist and still refuse writes, so writing and deleting a real file is the test.
    /// Any exception during the create, write or delete sends the app to the per-user folder.
    /// </summary>
    static string FindRoot()
    {
        var local = Path.Combine(AppContext.BaseDirectory, "data");
        try
        {
            Directory.CreateDirectory(local);
            var probe = Path.Combine(local, ".write-test");
            File.WriteAllText(probe, "");
            File.Delete(probe);
            return local;
        }
        catch
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "JPEmuRenamer");
        }
    }

    /// <summary>A missing or unreadable file gives the fallback.</summary>
    static T Load<T>(string path, Func<T> fallback)
    {
        try
        {
            // The is { } pattern treats a file that parses to JSON null like an unreadable one, so
            // callers never receive null.
            if (File.Exists(path) && JsonSerializer.Deserialize<T>(File.ReadAllText(path), JsonOptions) is { } value)
                return value;
        }
        catch { }
        // The fallback is called only on this path, and each call builds a new instance, so
        // callers never share one empty object.
        return fallback();
    }

    /// <summary>A file whose folder was never made is already gone.</summary>
    static void DeleteFile(string path)
    {
        if (File.Exists(path)) File.Delete(path);
    }

    static void Write<T>(string path, T value)
    {
        // The first save creates the cache, games or coreoptions folder as needed. Every path
        // built here has a parent folder, so GetDirectoryName has one to return.
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, JsonSerializer.Serialize(value, JsonOptions));
    }

    public static AppSettings LoadSettings() => Load(SettingsPath, () => new AppSettings());
    public static void SaveSettings(AppSettings settings) => Write(SettingsPath, settings);

    /// <summary>前回のスキャン結果。変わっていないファイルは CRC を計算し直さない。</summary>
    public static List<RomFile> LoadCache(string systemId) => Load(CachePath(systemId), () => new List<RomFile>());
    public static void SaveCache(string systemId, List<RomFile> roms) => Write(CachePath(systemId), roms);
    public static void DeleteCache(string systemId) => DeleteFile(CachePath(systemId));

    /// <summary>
    /// Runs come back in stored order. SaveHistory below keeps the newest HistoryLimit runs by
    /// skipping from the front: 53 runs skip the first 3, and fewer than 50 skip none because
    /// Math.Max floors at 0.
    /// </summary>
    public static List<RenameRun> LoadHistory() => Load(HistoryPath, () => new List<RenameRun>());

    /// <summary>Only the last HistoryLimit runs are kept.</summary>
    public static void SaveHistory(List<RenameRun> history) =>
        Write(HistoryPath, history.Skip(Math.Max(0, history.Count - HistoryLimit)).ToList());

    /// <summary>ゲーム別の上書き。無ければ空の層を返す。</summary>
    public static GameOverrides LoadGame(string gameKey) => Load(GamePath(gameKey), () => new GameOverrides());

    /// <summary>An empty layer keeps no file.</summary>
    public static void SaveGame(string gameKey, GameOverrides game)
    {
        // Whether the file is kept depends on Play alone. Deleting it makes the next LoadGame fall
        // back to a new GameOverrides.
        if (game.Play.IsEmpty) DeleteFile(GamePath(gameKey));
        else Write(GamePath(gameKey), game);
    }

    /// <summary>コアが前回宣言したオプション。一度も起動していないコアは空。</summary>
    public static List<CoreOption> LoadCoreOptions(string coreName) =>
        Load(CoreOptionsPath(coreName), () => new List<CoreOption>());
    /// <summary>
    /// ToList materialises the sequence before serializing, so the file holds the options as they
    /// are at the moment of the call.
    /// </summary>
    public static void SaveCoreOptions(string coreName, IEnumerable<CoreOption> options) =>
        Write(CoreOptionsPath(coreName), options.ToList());
}
