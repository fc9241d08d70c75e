/*
 * Carries out the renames chosen from the match list and can move listed files into a folder, with
 * one RenameRun recording both so they can be reversed. Execute and MoveFiles each append a
 * RenameRecord for every file moved, and Execute can also rename the single entry inside a ZIP.
 * Undo replays the records newest first, moving files back and restoring entry names. Failures are
 * collected as messages instead of thrown, so one bad file does not stop the rest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using JPEmuRenamer.Models;

namespace JPEmuRenamer.Services;

public static class Renamer
{
    /// <summary>
    /// Moved lists the destination paths filled by MoveFiles. Skipped counts only the items Execute
    /// passed over.
    /// </summary>
    public record Result(RenameRun Run, int Skipped, List<string> Errors)
    {
        public List<string> Moved { get; } = new();
    }

    public static Result Execute(IEnumerable<GameItem> items, SystemConfig sys, bool renameInsideZip)
    {
        var run = new RenameRun { SystemId = sys.Id };
        var errors = new List<string>();
        int skipped = 0;

        foreach (var it in items.Where(i => i.IsChecked && i.CanRename && i.Rom != null && i.Dat != null))
        {
            var oldPath = it.Rom!.Path;
            var newPath = Path.Combine(Path.GetDirectoryName(oldPath) ?? "", it.TargetFileName);
            try
            {
                // A target that differs only in letter case names the same file on a
                // case-insensitive file system, so its existence must not count as a collision.
                bool caseOnly = string.Equals(oldPath, newPath, StringComparison.OrdinalIgnoreCase);
                if (!File.Exists(oldPath) || (!caseOnly && File.Exists(newPath)))
                {
                    skipped++;
                    errors.Add(Path.GetFileName(oldPath) + "：" + Loc.T("AlreadyExists"));
                    continue;
                }
                // The record is created before the move but added only after it succeeds, so a
                // failed move leaves nothing for Undo to replay.
                var rec = new RenameRecord { From = oldPath, To = newPath };
                File.Move(oldPath, newPath);

                // ZIP 内容档若与游戏名不同 → 一并改
                if (renameInsideZip && it.Rom.InnerName != null &&
                    Path.GetExtension(newPath).Equals(".zip", StringComparison.OrdinalIgnoreCase))
                {
                    // The inner name is the title plus the entry's own extension; for title "Foo",
                    // entry "abc.sfc" becomes "Foo.sfc".
                    var newInner = Matcher.SafeFileName(it.Dat!.Title) + Path.GetExtension(it.Rom.InnerName);
                    if (!string.Equals(newInner, it.Rom.InnerName, StringComparison.Ordinal) &&
                        RenameZipEntry(newPath, it.Rom.InnerName, newInner))
                    {
                        rec.InnerFrom = it.Rom.InnerName;
                        rec.InnerTo = newInner;
                    }
                }
                run.Records.Add(rec);
            }
            catch (Exception ex)
            {
                skipped++;
                errors.Add(Path.GetFileName(oldPath) + "：" + ex.Message);
            }
        }
        return new Result(run, skipped, errors);
    }

    /// <summary>把列出的 ROM 档移进指定文件夹（记录于 Run，可用复原还原）。</summary>
    public static void MoveFiles(IEnumerable<string> paths, string folder, Result result)
    {
        try { Directory.CreateDirectory(folder); }
        catch (Exception ex) { result.Errors.Add(folder + "：" + ex.Message); return; }

        foreach (var path in paths)
        {
            var target = Path.Combine(folder, Path.GetFileName(path));
            try
            {
                // Source files that no longer exist are skipped without an error.
                if (!File.Exists(path)) continue;
                if (File.Exists(target))
                {
                    var stem = Path.GetFileNameWithoutExtension(path);
                    var ext = Path.GetExtension(path);
                    int n = 2;
                    // A taken name gets a counter suffix, e.g. "Game.nes" becomes "Game (2).nes",
                    // then "Game (3).nes".
                    while (File.Exists(target)) { target = Path.Combine(folder, $"{stem} ({n}){ext}"); n++; }
                }
                File.Move(path, target);
                result.Run.Records.Add(new RenameRecord { From = path, To = target });
                result.Moved.Add(target);
            }
            catch (Exception ex)
            {
                result.Errors.Add(Path.GetFileName(path) + "：" + ex.Message);
            }
        }
    }

    public static int Undo(RenameRun run, List<string> errors)
    {
        int undone = 0;
        // Records are walked in reverse so that chained moves unwind in the opposite order from
        // how they happened.
        foreach (var r in run.Records.AsEnumerable().Reverse())
        {
            try
            {
                // Undo is refused when the moved file is gone, or when the original path is now
                // held by a different file. The case-insensitive comparison still allows case-only
                // renames to be reversed.
                if (!File.Exists(r.To) || (File.Exists(r.From) && !string.Equals(r.From, r.To, StringComparison.OrdinalIgnoreCase)))
                {
                    errors.Add(Path.GetFileName(r.To));
                    continue;
                }
                File.Move(r.To, r.From);
                // The entry is renamed back only after the file returns, because the archive now
                // lives at the record's From path.
                if (r.InnerFrom != null && r.InnerTo != null && !RenameZipEntry(r.From, r.InnerTo, r.InnerFrom))
                {
                    // The file is back, but its entry keeps the new name.
                    errors.Add(Path.GetFileName(r.From) + "：" + r.InnerTo);
                    continue;
                }
                undone++;
            }
            catch (Exception ex)
            {
                errors.Add(Path.GetFileName(r.To) + "：" + ex.Message);
            }
        }
        return undone;
    }

    // 改名 ZIP 内的档案：复制为新条目后删除旧条目
    private static bool RenameZipEntry(string zipPath, string oldName, string newName)
    {
        try
        {
            // Entry names are decoded with Shift_JIS, as Extract does, so that stored names match
            // when looked up.
            using var zip = ZipFile.Open(zipPath, ZipArchiveMode.Update, RomArchiver.ShiftJis);
            var entry = zip.GetEntry(oldName);
            // Returns false without touching the archive when the old entry is absent or the new
            // name is already used.
            if (entry == null || zip.GetEntry(newName) != null) return false;
            var newEntry = zip.CreateEntry(newName, CompressionLevel.Optimal);
            newEntry.LastWriteTime = entry.LastWriteTime;
            using (var src = entry.Open())
            using (var dst = newEntry.Open())
                src.CopyTo(dst);
            // Copy-then-delete is how the entry gets its new name. Any exception, including one
            // during the copy, yields false.
            entry.Delete();
            return true;
        }
        catch
        {
            return false;
        }
    }
}
