/*
 * Converts between single-file ROMs and ZIP archives. Extract and Compress write the result under
 * a temporary name, check its size against the source, and then rename it into place. Only after
 * that do they send the source to the Recycle Bin through the shell. An existing target makes them
 * return null. ZIP entry names are decoded with a Shift_JIS encoding that is created when the
 * class is first used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;

namespace JPEmuRenamer.Services;

/// <summary>
/// ROM 档与 ZIP 的互转（压缩/解压缩）。
/// 安全原则：建立新档并验证完整后才把原档送「资源回收筒」，万一有误原档还在垃圾桶可救回；
/// 只处理只含单一档案的 ZIP；已存在的目标一律不覆盖。
/// </summary>
public static class RomArchiver
{
    // 这些格式不压缩（已压缩档或光碟映像相关格式）
    private static readonly HashSet<string> SkipCompress = new(StringComparer.OrdinalIgnoreCase)
    {
        ".zip", ".7z", ".rar", ".cue", ".bin", ".gdi", ".m3u", ".chd", ".cso", ".pbp", ".iso",
    };

    public static bool CanExtract(string path) => Path.GetExtension(path).Equals(".zip", StringComparison.OrdinalIgnoreCase);
    /// <summary>
    /// Compression is offered for any extension not listed, including files with no extension.
    /// </summary>
    public static bool CanCompress(string path) => !SkipCompress.Contains(Path.GetExtension(path));

    /// <summary>ZIP 解压缩为单一档 ROM；成功回传解压后的路径。</summary>
    public static string? Extract(string zipPath)
    {
        var dir = Path.GetDirectoryName(zipPath)!;
        string target, tmp;
        using (var zip = ZipFile.Open(zipPath, ZipArchiveMode.Read, ShiftJis))
        {
            // Entries with an empty Name are directory entries and are left out of the file count.
            var entries = zip.Entries.Where(e => !string.IsNullOrEmpty(e.Name)).ToList();
            if (entries.Count != 1) return null;                 // 多档 ZIP 不动

            var entry = entries[0];
            // The result takes the ZIP's stem plus the entry's extension, e.g. "Foo.zip" holding
            // "rom.sfc" gives "Foo.sfc".
            target = Path.Combine(dir, Path.GetFileNameWithoutExtension(zipPath) + Path.GetExtension(entry.Name));
            if (File.Exists(target)) return null;                // 绝不覆盖既有档

            tmp = target + ".jpemu-tmp";
            // Overwriting applies only to the temporary file; the real target was already checked
            // above.
            entry.ExtractToFile(tmp, overwrite: true);
            if (new FileInfo(tmp).Length != entry.Length) { File.Delete(tmp); return null; }
        }
        File.Move(tmp, target);
        // The extracted file keeps the archive's modification time, not the time of extraction.
        File.SetLastWriteTimeUtc(target, File.GetLastWriteTimeUtc(zipPath));
        // Recycling happens after the using block has disposed the archive and released its handle
        // on the ZIP.
        MoveToRecycleBin(zipPath);
        return target;
    }

    /// <summary>单档 ROM 压缩为 ZIP（内容档保持原本的档名）。</summary>
    public static string? Compress(string romPath)
    {
        var zipPath = Path.ChangeExtension(romPath, ".zip");
        if (File.Exists(zipPath)) return null;                   // 绝不覆盖既有档

        var tmp = zipPath + ".jpemu-tmp";
        using (var zip = ZipFile.Open(tmp, ZipArchiveMode.Create))
            zip.CreateEntryFromFile(romPath, Path.GetFileName(romPath), CompressionLevel.Optimal);

        // 读回验证：档数与原档大小都对得上才算成功
        using (var zip = ZipFile.OpenRead(tmp))
        {
            if (zip.Entries.Count != 1 || zip.Entries[0].Length != new FileInfo(romPath).Length)
            {
                // Disposed before deleting so the temporary file is no longer open. The second
                // dispose by the using block does nothing.
                zip.Dispose();
                File.Delete(tmp);
                return null;
            }
        }

        File.Move(tmp, zipPath);
        MoveToRecycleBin(romPath);
        return zipPath;
    }

    private const uint FoDelete = 3;
    private const ushort FofSilent = 0x4, FofNoConfirmation = 0x10, FofAllowUndo = 0x40, FofNoErrorUi = 0x400;

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct ShFileOpStruct
    {
        public IntPtr hwnd;
        public uint wFunc;
        public string pFrom;
        public string? pTo;
        public ushort fFlags;
        public bool fAnyOperationsAborted;
        public IntPtr hNameMappings;
        public string? lpszProgressTitle;
    }

    [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
    private static extern int SHFileOperation(ref ShFileOpStruct op);

    private static void MoveToRecycleBin(string path)
    {
        // pFrom is a double-null-terminated list, hence the two trailing nulls. FofAllowUndo makes
        // the delete go to the Recycle Bin, and the other flags suppress prompts and dialogs.
        var op = new ShFileOpStruct
        {
            wFunc = FoDelete,
            pFrom = path + "\0\0",
            fFlags = FofAllowUndo | FofNoConfirmation | FofNoErrorUi | FofSilent,
        };
        // A non-zero return becomes an exception, so the caller sees the failure even though the
        // new file is already in place.
        if (SHFileOperation(ref op) != 0)
            throw new IOException(Loc.F("RecycleFailed", Path.GetFileName(path)));
    }

    // 读取 ZIP 时以 Shift_JIS 解码档名，避免日文档名乱码
    internal static readonly System.Text.Encoding ShiftJis = CreateShiftJis();
    private static System.Text.Encoding CreateShiftJis()
    {
        // The code-pages provider must be registered before GetEncoding can return this code page
        // on .NET Core and later.
        System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
        return System.Text.Encoding.GetEncoding(932);
    }
}
