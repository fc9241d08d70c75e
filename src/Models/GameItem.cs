/*
 * Represents one row of the match list: a match status, an optional DAT entry and an optional
 * owned ROM file, turned into read-only display strings for binding. Only IsChecked is observable;
 * every other display property is computed on each read from the immutable fields and the two
 * static switches, which all rows share. Title strips the extension from the stored title only for
 * NotInDat rows when extensions are hidden, and ListTitle otherwise appends the owned file's
 * extension, so a title "Foo" with a ROM at "Foo.sfc" lists as "Foo.sfc".
 */
using System.Windows.Media;
using CommunityToolkit.Mvvm.ComponentModel;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Models;

public partial class GameItem : ObservableObject
{
    /// <summary>拡張子を表記から隠す。</summary>
    public static bool HideExtensions { get; set; }

    public static bool ShowFlags { get; set; } = true;

    /// <summary>
    /// The title is kept as given; Title and ListTitle derive the displayed forms from it, and
    /// TargetText shows it unchanged for Missing rows.
    /// </summary>
    private readonly string title;
    [ObservableProperty]
    private bool isChecked;

    public GameItem(MatchStatus status, string title, DatEntry? dat, RomFile? rom, string targetFileName)
    {
        Status = status;
        this.title = title;
        Dat = dat;
        Rom = rom;
        TargetFileName = targetFileName;
        // This is set through the field rather than the generated property, so construction raises
        // no change notification; only NameDiff rows, the ones CanRename allows, start checked.
        isChecked = status == MatchStatus.NameDiff;
    }

    // ---- 照合結果 ---------------------
    public MatchStatus Status { get; }

    /// <summary>一覧のタイトル。拡張子を隠すとき、DAT 未登録の行は拡張子を外す。</summary>
    public string Title => HideExtensions && Status == MatchStatus.NotInDat
        ? System.IO.Path.GetFileNameWithoutExtension(title)
        : title;

    /// <summary>一覧バインド用: 所有ファイルがあれば、その拡張子をタイトルに付ける。</summary>
    public string ListTitle => HideExtensions || Rom == null || Status == MatchStatus.NotInDat
        ? Title
        : title + System.IO.Path.GetExtension(Rom.Path);

    /// <summary>照合したマスター行。無ければ null。</summary>
    public DatEntry? Dat { get; }
    /// <summary>所有ファイル。無ければ null。</summary>
    public RomFile? Rom { get; }
    /// <summary>リネーム後の想定ファイル名。</summary>
    public string TargetFileName { get; }
    /// <summary>所有ファイルがある行。</summary>
    public bool IsOwned => Rom != null;

    /// <summary>名前が異なる行だけリネームできる。</summary>
    public bool CanRename => Status == MatchStatus.NameDiff;

    public string Publisher => Dat?.Publisher ?? "";
    public string Genre => Dat?.Genre ?? "";
    public string ReleaseDate => Dat?.ReleaseDate ?? "";
    public string Price => Dat?.Price ?? "";
    public string Comment => Dat?.Comment ?? "";

    public ImageSource? FlagImage => ShowFlags ? JPEmuRenamer.Ui.FlagFactory.Get(Dat?.Location) : null;

    public string CurrentFileName => Rom == null ? "" : Path.GetFileName(Rom.Path);
    /// <summary>CRC の HEX。所有ファイルがあればその CRC、無ければ DAT の CRC、どちらも無ければ空。</summary>
    public string CrcText => Rom != null ? Rom.Crc.ToString("X8") : Dat?.Crc?.ToString("X8") ?? "";
    /// <summary>
    /// RomSize is used when it is positive, and the file's Size otherwise; for example, 1,572,864
    /// bytes gives "1.5MB".
    /// </summary>
    public string SizeText => Rom == null ? "" : FormatSize(Rom.RomSize > 0 ? Rom.RomSize : Rom.Size);

    public string FormatText => Rom == null ? "" : Path.GetExtension(Rom.Path).TrimStart('.').ToUpperInvariant();

    public string TargetText => Status switch
    {
        MatchStatus.NameDiff  => TargetFileName,
        MatchStatus.Match     => Loc.T("NoChange"),
        MatchStatus.Duplicate => TargetFileName + " " + Loc.T("AlreadyExists"),
        MatchStatus.Missing   => title,
        _                     => "―",
    };
    // ---- ステータス列: 状態の表示名 ----
    public string StatusText => Status switch
    {
        MatchStatus.Match     => Loc.T("StMatch"),
        MatchStatus.NameDiff  => Loc.T("StNameDiff"),
        MatchStatus.Duplicate => Loc.T("StDuplicate"),
        MatchStatus.NotInDat  => Loc.T("StNotInDat"),
        _                     => Loc.T("StMissing"),
    };

    /// <summary>状態キー。</summary>
    public string StatusKey => Status.ToString();

    /// <summary>
    /// Below 1 MB, integer division truncates and the floor is 1, so 500 bytes and 1,536 bytes both
    /// show "1KB"; the one-decimal formats follow the current culture.
    /// </summary>
    private static string FormatSize(long bytes)
        => bytes >= 1024L * 1024 * 1024 ? $"{bytes / 1024.0 / 1024.0 / 1024.0:0.0}GB"
         : bytes >= 1024L * 1024 ? $"{bytes / 1024.0 / 1024.0:0.0}MB"
         : $"{Math.Max(1, bytes / 1024)}KB";
}
