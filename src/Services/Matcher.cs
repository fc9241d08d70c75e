/*
 * Pairs scanned ROM files with checksum-list entries by CRC32 and builds the list shown to the
 * user, tagging each item Match, NameDiff, Duplicate, NotInDat or Missing. Each ROM is looked up
 * through Find, and its file name is compared with the SafeFileName form of the entry title. Match
 * records which titles and target paths are already claimed, so two files are never given the same
 * new name. Entries that got no ROM are appended as Missing, and the result is sorted by list
 * order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JPEmuRenamer.Models;

namespace JPEmuRenamer.Services;

public static class Matcher
{
    /// <summary>
    /// 用 CRC32 配对，回传显示列表（比对表顺序 + 未匹配 ROM + 缺漏）。
    /// 比对规则：
    ///  1）若同一 CRC 对应多笔条目，取比对表中的第一笔
    ///  2）同名条目只对应第一个实体目标档（避免两个档改成同一档名又互删）
    ///  3）已是正名者归 Match
    ///  4）CRC 相同但实体档名不同的归 NameDiff
    /// </summary>
    public static List<GameItem> Match(List<DatEntry> dat, List<RomFile> roms, SystemConfig sys)
    {
        // TryAdd keeps the first entry for each CRC. Entries without a CRC can never be paired and
        // can only appear as Missing.
        var byCrc = new Dictionary<uint, DatEntry>();
        foreach (var d in dat.Where(d => d.Crc.HasValue))
            byCrc.TryAdd(d.Crc!.Value, d);

        var items = new List<GameItem>();
        var seenTitles = new HashSet<string>(StringComparer.Ordinal);
        // Compared case-insensitively because these are file paths. A path in this set cannot be
        // given to a second ROM.
        var targetsTaken = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        // 已是正名的排前面优先占用目标档名
        foreach (var (rom, d) in roms
            .Select(r => (r, d: Find(r, byCrc, sys.HeaderMode)))
            .OrderBy(x => x.d != null && IsAlreadyNamed(x.r, x.d!) ? 0 : 1)
            .ThenBy(x => x.r.Path, StringComparer.OrdinalIgnoreCase))
        {
            if (d == null)
            {
                items.Add(new GameItem(MatchStatus.NotInDat, Path.GetFileName(rom.Path), null, rom, ""));
                continue;
            }
            var dir = Path.GetDirectoryName(rom.Path) ?? "";
            var target = SafeFileName(d.Title) + Path.GetExtension(rom.Path);
            var targetPath = Path.Combine(dir, target);
            // Add returns false for a title already seen. Only the first ROM of each title can
            // become Match or NameDiff. The set also decides which titles are reported Missing.
            var firstOfTitle = seenTitles.Add(d.Title);

            // In this display mode every paired ROM is shown as Match, with no duplicate or
            // collision checks.
            if (sys.DisplayRenameOnly)
            {
                items.Add(new GameItem(MatchStatus.Match, d.Title, d, rom, target));
                continue;
            }
            if (IsAlreadyNamed(rom, d))
            {
                targetsTaken.Add(targetPath);
                items.Add(new GameItem(firstOfTitle ? MatchStatus.Match : MatchStatus.Duplicate,
                                        d.Title, d, rom, target));
                continue;
            }
            // A rename is refused when the title already has a ROM, another ROM has claimed the
            // path, or a different file already exists there. SamePath lets through a ROM whose
            // target differs from its own path only in letter case.
            if (!firstOfTitle || targetsTaken.Contains(targetPath) ||
                (File.Exists(targetPath) && !SamePath(targetPath, rom.Path)))
            {
                items.Add(new GameItem(MatchStatus.Duplicate, d.Title, d, rom, target));
                continue;
            }
            targetsTaken.Add(targetPath);
            items.Add(new GameItem(MatchStatus.NameDiff, d.Title, d, rom, target));
        }

        // 缺漏：依游戏名去重
        foreach (var d in dat.GroupBy(d => d.Title).Select(g => g.First()))
            if (!seenTitles.Contains(d.Title))
                items.Add(new GameItem(MatchStatus.Missing, d.Title, d, null, ""));

        // 依比对表顺序排；未匹配项排最后
        var order = new Dictionary<string, int>();
        for (int i = 0; i < dat.Count; i++) order.TryAdd(dat[i].Title, i);
        // NotInDat items sort last. Other items follow the first index of their title in the list,
        // and ties are broken by title.
        return items.OrderBy(i => i.Status == MatchStatus.NotInDat ? 1 : 0)
                    .ThenBy(i => i.Dat != null && order.TryGetValue(i.Dat.Title, out var k) ? k : int.MaxValue)
                    .ThenBy(i => i.Title, StringComparer.CurrentCulture)
                    .ToList();
    }

    /// <summary>
    /// "Include" matches only the full-file CRC. "Exclude" uses the header-stripped CRC when one
    /// was computed. Any other mode tries the full CRC first, then the header-stripped one.
    /// </summary>
    private static DatEntry? Find(RomFile rom, Dictionary<uint, DatEntry> byCrc, string headerMode)
    {
        return headerMode switch
        {
            "Include" => byCrc.GetValueOrDefault(rom.Crc),
            "Exclude" => byCrc.GetValueOrDefault(rom.CrcNoHeader ?? rom.Crc),
            _ => byCrc.TryGetValue(rom.Crc, out var exact) ? exact
                 : rom.CrcNoHeader != null && byCrc.TryGetValue(rom.CrcNoHeader.Value, out var noHdr) ? noHdr
                 : null,
        };
    }

    private static bool IsAlreadyNamed(RomFile rom, DatEntry d)
        => string.Equals(Path.GetFileNameWithoutExtension(rom.Path), SafeFileName(d.Title), StringComparison.Ordinal);

    private static bool SamePath(string a, string b)
        => string.Equals(Path.GetFullPath(a), Path.GetFullPath(b), StringComparison.OrdinalIgnoreCase);

    public static string SafeFileName(string title)
    {
        var sb = new System.Text.StringBuilder(title.Length);
        foreach (var ch in title)
        {
            // Reserved characters become full-width lookalikes and control characters become
            // spaces, so the title stays readable as a file name.
            sb.Append(ch switch
            {
                '\\' => '＼', '/' => '／', ':' => '：', '*' => '＊', '?' => '？',
                '"' => '”', '<' => '＜', '>' => '＞', '|' => '｜',
                < ' ' => ' ',
                _ => ch,
            });
        }
        // Surrounding spaces and trailing dots are removed, and an empty result becomes "_". For
        // example, "Game: Part 2." becomes "Game： Part 2", and "..." becomes "_".
        var result = sb.ToString().Trim().TrimEnd('.');
        return result.Length > 0 ? result : "_";
    }
}
