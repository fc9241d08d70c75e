/*
 * Runs the rename pipeline end to end on a temporary folder: parse the DAT, scan with the stored
 * cache, match, rename the checked items, move the files the DAT lacks, then store the run in
 * history. It then undoes that stored run and checks that every name and zip entry is restored.
 * The second test checks that a target name taken after matching makes the rename skip.
 */
using System.IO.Compression;
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Tests;

public class RenameJobTests
{
    /// <summary>The rename job as MainViewModel.LoadAsync, RunRename and Undo join it.</summary>
    [Fact]
    public void RenameMovesUnknownsAndUndoPutsEverythingBack()
    {
        var dir = TestData.NewDir();
        var roms = Directory.CreateDirectory(Path.Combine(dir, "roms")).FullName;
        // Three different ROMs so each DAT title can match only one file; c.nes gets an iNES
        // header and Gamma is still found, so matching also uses the CRC without the header.
        byte[] plain = TestData.Rom(1), zipped = TestData.Rom(2), body = TestData.Rom(3);
        File.WriteAllBytes(Path.Combine(roms, "a.nes"), plain);
        // The zip holds one entry, so the rename is expected to rename both the zip and the entry
        // inside it, as checked below.
        TestData.Zip(Path.Combine(roms, "b.zip"), ("ドラゴン改.nes", zipped));
        File.WriteAllBytes(Path.Combine(roms, "c.nes"), TestData.WithInesHeader(body));
        // Rom(9) has no DAT entry, so junk.nes becomes NotInDat, while Delta's CRC matches no file
        // and becomes Missing.
        File.WriteAllBytes(Path.Combine(roms, "junk.nes"), TestData.Rom(9));
        var sys = new SystemConfig
        {
            Name = "ファミコン", RomFolders = [roms], Extensions = [".nes", ".zip"],
            DatPath = TestData.Dat(dir, ("Alpha", TestData.Crc(plain)), ("ベータ", TestData.Crc(zipped)),
                                   ("Gamma", TestData.Crc(body)), ("Delta", 0x12345678)),
            UnknownFolder = Path.Combine(dir, "unknown"), MoveUnknown = true,
        };

        var entries = DatParser.Parse(sys.DatPath);
        var scanned = RomScanner.Scan(sys, true, Storage.LoadCache(sys.Id), new Progress<(int, int)>());
        Storage.SaveCache(sys.Id, scanned);
        var items = Matcher.Match(entries, scanned, sys);
        // The items list the DAT entries in DAT order, followed by the scanned files the DAT does
        // not hold.
        Assert.Equal(["Alpha:NameDiff", "ベータ:NameDiff", "Gamma:NameDiff", "Delta:Missing", "junk.nes:NotInDat"],
            items.Select(i => i.Title + ":" + i.Status));

        var result = Renamer.Execute(items.Where(i => i.IsChecked && i.CanRename), sys, true);
        // Rom is never null for a NotInDat item, since such an item comes from a scanned file; the
        // move is recorded in the same result, so one undo covers it.
        Renamer.MoveFiles(items.Where(i => i.Status == MatchStatus.NotInDat).Select(i => i.Rom!.Path), sys.UnknownFolder, result);
        var history = Storage.LoadHistory();
        history.Add(result.Run);
        Storage.SaveHistory(history);

        Assert.Empty(result.Errors);
        Assert.Equal(["Alpha.nes", "Gamma.nes", "ベータ.zip"], Directory.GetFiles(roms).Select(Path.GetFileName).Order());
        Assert.True(File.Exists(Path.Combine(sys.UnknownFolder, "junk.nes")));
        using (var zip = ZipFile.Open(Path.Combine(roms, "ベータ.zip"), ZipArchiveMode.Read, RomArchiver.ShiftJis))
            Assert.Equal("ベータ.nes", zip.Entries.Single().FullName);

        var errors = new List<string>();
        // 4 is three renames plus the single move of junk.nes.
        Assert.Equal(4, Renamer.Undo(Storage.LoadHistory().Last(), errors));
        Assert.Empty(errors);
        Assert.Equal(["a.nes", "b.zip", "c.nes", "junk.nes"], Directory.GetFiles(roms).Select(Path.GetFileName).Order());
        using (var zip = ZipFile.Open(Path.Combine(roms, "b.zip"), ZipArchiveMode.Read, RomArchiver.ShiftJis))
            Assert.Equal("ドラゴン改.nes", zip.Entries.Single().FullName);
    }

    [Fact]
    public void RenameSkipsAnOccupiedTarget()
    {
        var dir = TestData.NewDir();
        byte[] data = TestData.Rom(4);
        File.WriteAllBytes(Path.Combine(dir, "x.nes"), data);
        var sys = new SystemConfig { RomFolders = [dir], Extensions = [".nes"] };
        // With an empty cache, every file is read and hashed.
        var items = Matcher.Match([new DatEntry { Title = "Zeta", Crc = TestData.Crc(data) }],
            RomScanner.Scan(sys, false, [], new Progress<(int, int)>()), sys);
        // The target appears after matching, as when another program writes it meanwhile.
        File.WriteAllBytes(Path.Combine(dir, "Zeta.nes"), [1]);

        // Renaming x.nes to Zeta.nes would overwrite the new file, so the item counts as skipped
        // and leaves no undo record.
        var result = Renamer.Execute(items, sys, true);

        Assert.Equal(1, result.Skipped);
        Assert.Empty(result.Run.Records);
        Assert.True(File.Exists(Path.Combine(dir, "x.nes")));
    }
}
