/*
 * Plain settings and data types. AppSettings holds UI, scan, play and preview options plus one
 * SystemConfig per system, which covers that system's ROM folders, extensions, DAT, header
 * handling and launch options. DatEntry holds a DAT entry's metadata, RomFile a scanned file's
 * size and checksums, and RenameRun groups the RenameRecord pairs of one batch of renames.
 */
namespace JPEmuRenamer.Models;

public class AppSettings
{
    public List<SystemConfig> Systems { get; set; } = [];

    // UI
    public bool HideExtensions { get; set; } = false;
    /// <summary>
    /// These are nullable, so an unset window size or position stays distinct from zero.
    /// </summary>
    public double? WindowWidth { get; set; }
    public double? WindowHeight { get; set; }
    public double? WindowLeft { get; set; }
    public double? WindowTop { get; set; }
    public bool WindowMaximized { get; set; }
    public string LastSystemId { get; set; }
    public string Language { get; set; } = "";                 // 空 = OS に従う(Loc.Languages のコード)
    public string Theme { get; set; } = "Light";               // Light | Dark | Aqua | Metal | Pink | Chic
    public double UiScale { get; set; } = 1.0;                 // 0.85 ～ 1.25
    public double FontSize { get; set; } = 14;                 // 10 ～ 20
    public string ListFilter { get; set; } = "All";            // All | Owned | Missing
    public string ListSort { get; set; } = "";                 // MainViewModel.SortOptions のキー (空 = Kana)

    // スキャン
    public bool RenameInsideZip { get; set; } = true;
    public bool ScanSubfolders { get; set; } = true;
    public bool ShowFlags { get; set; } = true;
    public string BiosDir { get; set; } = "";
    public bool FirstRunDone { get; set; }
    /// <summary>
    /// The flag lets the move-folder defaults be applied once rather than on every start.
    /// </summary>
    public bool MoveDefaultsApplied { get; set; } // 移動先フォルダの既定値を付与済みか

    // プレイ：アプリ全体の既定値
    public PlaySettings Play { get; set; } = new();

    // プレビュー
    public PreviewSettings Preview { get; set; } = new();
}

public class PreviewSettings
{
    public bool Enabled { get; set; } = true;
    /// <summary>
    /// Each delay, speed and seconds value is a plain int with no range check here.
    /// </summary>
    public int DelayMs { get; set; } = 300;
    public int Speed { get; set; } = 4;              // 1 ～ 5
    public int SkipSeconds { get; set; } = 10;       // 序盤スキップ
    public int LoopSeconds { get; set; } = 60;       // 1 ループの長さ
    public int SnapshotSeconds { get; set; } = 30;   // スナップショットを作り直す周期
    public string OwnShotFolder { get; set; } = "";  // 自分の標準画面フォルダ
    public bool PreferOwnShot { get; set; } = true;
}

public class SystemConfig
{
    /// <summary>
    /// Each new instance gets a fresh GUID as 32 hex digits without hyphens.
    /// </summary>
    public string Id { get; set; } = Guid.NewGuid().ToString("N");
    public string Name { get; set; } = "";          // 例「PSP」
    public string IconKind { get; set; } = "cart";  // SystemPresets.IconKinds のいずれか
    public string Color { get; set; } = "#F06B70";  // 丸に出す頭文字の背景色
    public string CustomIconPath { get; set; } = "";

    public List<string> RomFolders { get; set; } = []; // 通常は要素1つ、複数のフォルダを扱いたいときはここに足す
    /// <summary>
    /// Extensions keep their leading dot, so they compare directly with file extensions such as
    /// ".pbp".
    /// </summary>
    public List<string> Extensions { get; set; } = []; // .pbp のように . 付きで持つ
    public string DatPath { get; set; } = "";
    public string UnknownFolder { get; set; } = "";
    public string OwnShotFolder { get; set; } = "";    // システムごとの標準画面

    // ヘッダー解決：Auto / Include / Exclude
    public string HeaderMode { get; set; } = "Auto";
    public bool MoveUnknown { get; set; } // 移動モードで不明な ROM を移動させるか（既定は移動しない）
    public bool DisplayRenameOnly { get; set; }

    // プレイ
    public string LaunchMode { get; set; } = "Core";   // Core | External
    public string EmulatorPath { get; set; } = "";
    public string EmulatorArgs { get; set; } = "\"{rom}\"";
    public string EmulatorWorkDir { get; set; } = "";
    public string CoreName { get; set; } = "";         // 空=自動
    /// <summary>
    /// An empty per-system PlaySettings is created by default so the override object is never null.
    /// </summary>
    public PlaySettings Play { get; set; } = new();   // 個別上書き（未設定の項目はアプリ全体の値を使う）

    public SystemConfig Clone()
    {
        // MemberwiseClone copies every field, leaving the lists and Play shared with the original;
        // strings and bools need nothing more, so only those three members are replaced.
        var c = (SystemConfig)MemberwiseClone();
        // The collection spread makes a new list, so edits to the copy's folders don't reach the
        // original.
        c.RomFolders = [.. RomFolders];
        c.Extensions = [.. Extensions];
        c.Play = Play.Clone();
        return c;
    }
}

// ---- No-Intro DAT との照合 ----

public class DatEntry
{
    public string Title { get; set; } = "";
    public string Extension { get; set; } = "";
    public string Publisher { get; set; } = "";
    public string ReleaseNumber { get; set; } = "";
    public string Genre { get; set; } = "";
    public string ReleaseDate { get; set; } = "";
    public string Price { get; set; } = "";
    public string Comment { get; set; } = "";
    /// <summary>
    /// Crc and Location are nullable, so a DAT entry without them reads as null rather than zero.
    /// </summary>
    public uint? Crc { get; set; }
    public int? Location { get; set; }
}

public class RomFile
{
    public string Path { get; set; } = "";
    public long Size { get; set; }
    public long LastWriteTicks { get; set; }
    public uint Crc { get; set; }                 // 全体の CRC
    /// <summary>
    /// This is null when no header-excluded CRC was computed, unlike Crc, which always has a value.
    /// </summary>
    public uint? CrcNoHeader { get; set; }        // ヘッダー除外の CRC
    public string InnerName { get; set; }          // zip の中のデータのファイル名
    public long RomSize { get; set; }
}

public class RenameRecord
{
    /// <summary>
    /// For a zip, From and To name the archive itself, and the inner names are kept separately.
    /// </summary>
    public string From { get; set; } = "";          // zip は zip を単位とする
    public string To { get; set; } = "";
    public string InnerFrom { get; set; }            // zip のみ(中身のファイル名)
    public string InnerTo { get; set; }
}

public class RenameRun
{
    /// <summary>
    /// At is set to local time when the run object is constructed.
    /// </summary>
    public DateTime At { get; set; } = DateTime.Now;
    public string SystemId { get; set; } = "";
    public List<RenameRecord> Records { get; set; } = [];
}
