/*
 * Checks how RomScanner fills each RomFile: the CRC of the whole file, the CRC without an iNES
 * header, and the inner name and size of a zip with one entry. It also checks folder and extension
 * filtering and the reuse of cached entries whose size and write time are unchanged.
 */
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Tests;

public class RomScannerTests
{
    /// <summary>
    /// Wraps Scan so the tests can omit the cache (an empty list means every file is hashed) and
    /// ignore progress.
    /// </summary>
    static List<RomFile> Scan(SystemConfig sys, bool subfolders, List<RomFile>? cache = null) =>
        RomScanner.Scan(sys, subfolders, cache ?? [], new Progress<(int, int)>());

    [Fact]
    public void CrcsComeFromTheDataZipEntriesAndHeaders()
    {
        var dir = TestData.NewDir();
        byte[] body = TestData.Rom(5), inZip = TestData.Rom(6);
        var nes = Path.Combine(dir, "h.nes");
        File.WriteAllBytes(nes, TestData.WithInesHeader(body));
        File.WriteAllBytes(Path.Combine(dir, "p.NES"), body);
        TestData.Zip(Path.Combine(dir, "z.zip"), ("ゲーム.nes", TestData.WithInesHeader(inZip)));
        TestData.Zip(Path.Combine(dir, "multi.zip"), ("a.nes", body), ("b.nes", inZip));
        var sys = new SystemConfig { RomFolders = [dir], Extensions = [".nes", ".zip"] };

        var roms = Scan(sys, false).ToDictionary(r => Path.GetFileName(r.Path));

        // A headered file gets both CRCs: the full-file CRC and the CRC of the body after the
        // 16-byte header.
        Assert.Equal((TestData.Crc(TestData.WithInesHeader(body)), TestData.Crc(body)), (roms["h.nes"].Crc, roms["h.nes"].CrcNoHeader));
        // The extension filter ignores case (.NES still matches), and a file without a header has
        // no second CRC and no inner name.
        Assert.Equal((TestData.Crc(body), (uint?)null, (string?)null), (roms["p.NES"].Crc, roms["p.NES"].CrcNoHeader, roms["p.NES"].InnerName));
        // For a zip with one entry, the CRCs and size come from that entry. RomSize counts the
        // 16-byte header, so it is the body length plus 16.
        Assert.Equal(("ゲーム.nes", TestData.Crc(inZip), inZip.Length + 16L), (roms["z.zip"].InnerName, roms["z.zip"].CrcNoHeader, roms["z.zip"].RomSize));
        // A zip of several files is matched as a whole.
        Assert.Equal((TestData.Crc(File.ReadAllBytes(roms["multi.zip"].Path)), (string?)null), (roms["multi.zip"].Crc, roms["multi.zip"].InnerName));
    }

    [Fact]
    public void UnchangedFilesKeepTheirCacheAndFiltersApply()
    {
        var dir = TestData.NewDir();
        var sub = Directory.CreateDirectory(Path.Combine(dir, "sub")).FullName;
        File.WriteAllBytes(Path.Combine(dir, "a.nes"), TestData.Rom(1));
        File.WriteAllBytes(Path.Combine(dir, "a.txt"), TestData.Rom(2));
        File.WriteAllBytes(Path.Combine(sub, "b.nes"), TestData.Rom(3));
        // The missing folder is skipped without an error.
        var sys = new SystemConfig { RomFolders = [dir, Path.Combine(dir, "missing")], Extensions = [".nes"] };

        // a.txt fails the extension filter, and sub/b.nes is found only when subfolders are
        // scanned.
        Assert.Equal(["a.nes"], Scan(sys, false).Select(r => Path.GetFileName(r.Path)));
        var first = Scan(sys, true);
        Assert.Equal(["a.nes", "b.nes"], first.Select(r => Path.GetFileName(r.Path)).Order());

        // A cached entry with the same size and time is taken as it is, without reading the file.
        var a = first.Single(r => r.Path.EndsWith("a.nes"));
        // Corrupts the cached CRC, so the value coming back shows the cache was used instead of
        // the file.
        a.Crc = 0xDEADBEEF;
        Assert.Equal(0xDEADBEEFu, Scan(sys, true, first).Single(r => r.Path == a.Path).Crc);
        File.WriteAllBytes(a.Path, TestData.Rom(7));
        // Moves the write time forward so the entry no longer matches the cache even if Rom(7) has
        // the same size as Rom(1).
        File.SetLastWriteTimeUtc(a.Path, DateTime.UtcNow.AddMinutes(1));
        Assert.Equal(TestData.Crc(TestData.Rom(7)), Scan(sys, true, first).Single(r => r.Path == a.Path).Crc);
    }
}
