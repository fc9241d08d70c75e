using System.IO.Compression;
using System.IO.Hashing;
using JPEmuRenamer.Models;

namespace JPEmuRenamer.Services;

/// <summary>
/// ROM フォルダを走査して CRC32 を求める。前回の結果と場所・サイズ・更新日時が同じファイルは
/// 読み直さない。
/// </summary>
public static class RomScanner
{
    /// <summary>iNES・FDS のヘッダーの長さ。</summary>
    private const int HeaderSize = 16;

    public static List<RomFile> Scan(SystemConfig sys, bool subfolders, List<RomFile> cache, IProgress<(int Done, int Total)> progress)
    {
        var exts = new HashSet<string>(sys.Extensions, StringComparer.OrdinalIgnoreCase);
        // A subfolder that may not be opened (System Volume Information on a drive root) is skipped.
        var option = new EnumerationOptions { RecurseSubdirectories = subfolders, AttributesToSkip = 0 };
        // A folder that does not exist (an unplugged drive, say) is skipped, not an error.
        var files = sys.RomFolders.Where(Directory.Exists)
            .SelectMany(d => Directory.EnumerateFiles(d, "*", option))
            .Where(f => exts.Contains(Path.GetExtension(f)))
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .ToList();
        var known = new Dictionary<string, RomFile>(StringComparer.OrdinalIgnoreCase);
        foreach (var c in cache) known.TryAdd(c.Path, c);

        var result = new List<RomFile>(files.Count);
        for (int i = 0; i < files.Count; i++)
        {
            var info = new FileInfo(files[i]);
            long ticks = info.LastWriteTimeUtc.Ticks;
            if (known.TryGetValue(info.FullName, out var c) && c.Size == info.Length && c.LastWriteTicks == ticks)
                result.Add(c);
            else
                result.Add(Read(info, ticks));
            progress?.Report((i + 1, files.Count));
        }
        return result;
    }

    private static RomFile Read(FileInfo info, long ticks)
    {
        var rom = new RomFile { Path = info.FullName, Size = info.Length, LastWriteTicks = ticks, RomSize = info.Length };
        if (info.Extension.Equals(".zip", StringComparison.OrdinalIgnoreCase))
        {
            try
            {
                // zip の中身が 1 ファイルなら、その中身の CRC で照合する（名前は Shift-JIS として読む）
                using var zip = ZipFile.Open(info.FullName, ZipArchiveMode.Read, RomArchiver.ShiftJis);
                var entries = zip.Entries.Where(e => !string.IsNullOrEmpty(e.Name)).ToList();
                if (entries.Count == 1)
                {
                    using var s = entries[0].Open();
                    (rom.Crc, rom.CrcNoHeader) = Hash(s);
                    rom.InnerName = entries[0].FullName;
                    rom.RomSize = entries[0].Length;
                    return rom;
                }
            }
            // A broken zip is hashed as a plain file below.
            catch (InvalidDataException) { }
        }
        using (var s = info.OpenRead())
            (rom.Crc, rom.CrcNoHeader) = Hash(s);
        return rom;
    }

    /// <summary>
    /// The CRC of the whole data and, when it starts with a known header, the CRC without it.
    /// </summary>
    private static (uint Crc, uint? NoHeader) Hash(Stream s)
    {
        var all = new Crc32();
        Crc32? body = null;
        var buf = new byte[1 << 16];
        int n = s.ReadAtLeast(buf, HeaderSize, throwOnEndOfStream: false);
        if (n >= HeaderSize && HasHeader(buf))
        {
            body = new Crc32();
            body.Append(buf.AsSpan(HeaderSize, n - HeaderSize));
        }
        all.Append(buf.AsSpan(0, n));
        while ((n = s.Read(buf, 0, buf.Length)) > 0)
        {
            all.Append(buf.AsSpan(0, n));
            body?.Append(buf.AsSpan(0, n));
        }
        return (all.GetCurrentHashAsUInt32(), body?.GetCurrentHashAsUInt32());
    }

    /// <summary>"NES\x1A"（iNES）か "FDS\x1A"（FDS）で始まる。</summary>
    private static bool HasHeader(byte[] b) =>
        b[3] == 0x1A && (b[0] == 'N' && b[1] == 'E' && b[2] == 'S' || b[0] == 'F' && b[1] == 'D' && b[2] == 'S');
}
