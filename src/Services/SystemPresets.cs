/*
 * Defines the fixed console presets and two text helpers. Each preset carries a Japanese and an
 * English name, a ";"-separated extension list, an icon kind and a color; several presets share
 * extensions such as ".zip", and the DS and DSiWare entries have the same list. JapaneseNameOf
 * maps any of a preset's names to its Japanese Name after normalizing both sides. ParseExtensions
 * turns free text like "SFC, .smc;.sfc" into ".sfc" and ".smc" by splitting, lowercasing, adding a
 * leading dot and dropping duplicates.
 */
using System.Text;

namespace JPEmuRenamer.Services;

/// <summary>ゲーム機プリセットの 1 件。</summary>
public record SystemPreset(string Name, string NameEn, string Extensions, string Icon, string Color,
    bool DisplayRenameOnly = false)
{
    /// <summary>
    /// Only the exact language code "ja" picks the Japanese name; any other value, including an
    /// empty one, falls back to NameEn.
    /// </summary>
    public string DisplayName => Loc.Instance.Language == "ja" ? Name : NameEn;
    /// <summary>
    /// Returning the display name lets a list that shows items by their string form show the
    /// localized name.
    /// </summary>
    public override string ToString() => DisplayName;
}

/// ゲーム機プリセット(名前プロファイル)の定義と、名前から日本語名への逆引き。
public static class SystemPresets
{
    /// <summary>ゲーム機プリセット(名前プロファイル)。ネオジオは DisplayRenameOnly。</summary>
    public static readonly IReadOnlyList<SystemPreset> All = new List<SystemPreset>
    {
        new("ファミコン",        "Famicom / NES",                ".nes;.zip",                                          "cart",     "#F06B70"),
        new("ディスクシステム",  "Famicom Disk System",          ".fds;.zip",                                          "diskcard", "#F5A524"),
        new("スーパーファミコン", "Super Famicom / SNES",         ".sfc;.smc;.zip",                                     "cart",     "#A78BFA"),
        new("NINTENDO64",        "Nintendo 64",                  ".z64;.n64;.v64;.zip",                                "cart",     "#5B9BFF"),
        new("ゲームボーイ",      "Game Boy",                     ".gb;.zip",                                           "handV",    "#7CC96A"),
        new("ゲームボーイカラー", "Game Boy Color",               ".gbc;.zip",                                          "handV",    "#4FC3D9"),
        new("ゲームボーイアドバンス", "Game Boy Advance",         ".gba;.zip",                                          "handH",    "#8B9CFF"),
        new("バーチャルボーイ",  "Virtual Boy",                  ".vb;.zip",                                           "pad",      "#E8D35C"),
        new("ニンテンドーDS",    "Nintendo DS",                  ".nds;.zip",                                          "dual",     "#C58BF0"),
        new("ニンテンドーDSiウェア", "Nintendo DSiWare",         ".nds;.zip",                                          "dual",     "#8B9CFF"),
        new("ニンテンドー3DS",    "Nintendo 3DS",                 ".3ds;.cci;.cxi;.3dsx",                               "dual",     "#F06B70"),
        new("SG-1000",          "SG-1000",                      ".sg;.zip",                                           "cart",     "#B8C2D1"),
        new("マスターシステム",  "Master System",                ".sms;.zip",                                          "cart",     "#F06B70"),
        new("メガドライブ",      "Mega Drive / Genesis",         ".md;.gen;.bin;.zip",                                 "cart",     "#5B9BFF"),
        new("スーパー32X",       "Super 32X",                    ".32x;.zip",                                          "cart",     "#E8D35C"),
        new("ゲームギア",        "Game Gear",                    ".gg;.zip",                                           "handH",    "#4FC3D9"),
        new("メガCD",            "Mega-CD / Sega CD",            ".cue;.chd",                                          "disc",     "#8B9CFF"),
        new("セガサターン",      "Sega Saturn",                  ".cue;.chd",                                          "disc",     "#B8C2D1"),
        new("PCエンジン",        "PC Engine / TurboGrafx-16",    ".pce;.zip",                                          "cart",     "#FF8A5B"),
        new("PCエンジン スーパーグラフィックス", "PC Engine SuperGrafx", ".sgx;.pce;.zip",                              "cart",     "#B8C2D1"),
        new("PCエンジン CD-ROM²", "PC Engine CD-ROM²",           ".cue;.chd",                                          "disc",     "#FF8A5B"),
        new("ワンダースワン",    "WonderSwan",                   ".ws;.zip",                                           "handH",    "#B8C2D1"),
        new("ワンダースワンカラー", "WonderSwan Color",           ".wsc;.zip",                                          "handH",    "#4FC3D9"),
        new("ネオジオポケット",  "Neo Geo Pocket",               ".ngp;.zip",                                          "handH",    "#E8D35C"),
        new("ネオジオポケットカラー", "Neo Geo Pocket Color",     ".ngc;.zip",                                          "handH",    "#F5A524"),
        new("ネオジオ",                "Neo Geo",                 ".zip",                                               "arcade",   "#FF8A5B", DisplayRenameOnly: true),
        new("プレイステーション","PlayStation",                  ".cue;.chd;.pbp",                                     "disc",     "#B8C2D1"),
        new("その他",            "Other",                        ".zip",                                               "pad",      "#E8D35C"),
    };

    /// <summary>プリセットのアイコン種別。</summary>
    public static readonly IReadOnlyList<string> IconKinds =
        new[] { "cart", "diskcard", "disc", "handV", "handH", "dual", "arcade", "pc", "pad" };

    // ---------------------------------------------------- 名前 → 日本語名 ---

    /// <summary>プロファイル名(日本語名・英語名・"/" 区切りの英語名の各部分)から
    /// 日本語名を引く。見つからなければ null。</summary>
    public static string? JapaneseNameOf(string name)
    {
        // NFKC turns compatibility forms into plain ones before lowercasing, for example a
        // superscript two into "2". So "PC Engine CD-ROM2" normalizes to "pcenginecdrom2", just as
        // the preset's "PC Engine CD-ROM²" does. Dropping spaces, "-", ".", "_" and "・" also makes
        // "Game Boy Advance" and "gameboy-advance" equal.
        string n = NormalizeName(name);
        // Input that strips to nothing, such as "" or " - ", returns null at once instead of being
        // compared.
        if (n.Length == 0)
            return null;
        // Presets are tried in list order, and the first hit wins. The split is needed because "/"
        // survives normalization: "Mega Drive / Genesis" becomes "megadrive/genesis", which
        // neither "genesis" nor "mega drive" equals, while its parts " Genesis" and "Mega Drive "
        // do. A query of "PC Engine" therefore matches the first PC Engine preset through its part
        // before the slash, not the SuperGrafx entry.
        return All.FirstOrDefault(p =>
            NormalizeName(p.Name) == n
            || NormalizeName(p.NameEn) == n
            || p.NameEn.Split('/').Any(e => NormalizeName(e) == n))?.Name;
    }

    /// <summary>照合用に正規化する: 互換文字を統一して小文字にし、空白と "-" "." "_" "・" を除く。
    /// "ゲームボーイ アドバンス" → "ゲームボーイアドバンス"。</summary>
    private static string NormalizeName(string s) => new(s
        .Normalize(NormalizationForm.FormKC).ToLowerInvariant()
        .Where(c => !char.IsWhiteSpace(c)
                    && c is not ('-' or '.' or '_' or '・'))
        .ToArray());

    /// <summary>拡張子(";"/","/空白区切り、先頭の "." は任意)を ".小文字" に正規化して
    /// 重複排除する。</summary>
    public static List<string> ParseExtensions(string text)
        => text.Split(new[] { ';', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries)
            .Select(e => e.Trim().ToLowerInvariant())
            .Select(e => e.StartsWith('.') ? e : "." + e)
            .Distinct()
            .ToList();
}
