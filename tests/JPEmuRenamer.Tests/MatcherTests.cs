/*
 * Tests Matcher.Match on small DATs and ROM lists. It covers the status each DAT title or file
 * receives, which CRC each header mode looks up, and how SafeFileName rewrites titles into file
 * names.
 */
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Tests;

public class MatcherTests
{
    /// <summary>
    /// Paths sit under a folder the test never creates, so only file names and CRCs drive the
    /// outcome.
    /// </summary>
    static RomFile Rom(string path, uint crc, uint? noHeader = null) =>
        new() { Path = Path.Combine(Path.GetTempPath(), "jpemu-none", path), Crc = crc, CrcNoHeader = noHeader };

    [Fact]
    public void StatusesFollowNamesCrcsAndTitles()
    {
        var dat = new List<DatEntry>
        {
            new() { Title = "Named", Crc = 1 }, new() { Title = "Other", Crc = 2 },
            new() { Title = "Twice", Crc = 3 }, new() { Title = "Twice", Crc = 4 }, new() { Title = "Gone", Crc = 5 },
        };
        var items = Matcher.Match(dat, [Rom("Named.nes", 1), Rom("x.nes", 2), Rom("t1.nes", 3), Rom("t2.nes", 4), Rom("u.nes", 9)],
            new SystemConfig());

        // Named.nes has CRC 1 and the right name, so it is a Match; x.nes has CRC 2 and is renamed
        // to Other; the second Twice file is a Duplicate; Gone has no file, so it is Missing; and
        // CRC 9 is unknown, so u.nes is listed by file name as NotInDat.
        Assert.Equal(["Named:Match", "Other:NameDiff", "Twice:NameDiff", "Twice:Duplicate", "Gone:Missing", "u.nes:NotInDat"],
            items.Select(i => i.Title + ":" + i.Status));
        Assert.Equal("Other.nes", items[1].TargetFileName);
        // DisplayRenameOnly lists every matched file as it is.
        Assert.All(Matcher.Match(dat, [Rom("x.nes", 2)], new SystemConfig { DisplayRenameOnly = true })
            .Where(i => i.Rom != null), i => Assert.Equal(MatchStatus.Match, i.Status));
    }

    [Fact]
    public void HeaderModeChoosesWhichCrcIsLookedUp()
    {
        var headerless = new List<DatEntry> { new() { Title = "Body", Crc = 20 } };
        var whole = new List<DatEntry> { new() { Title = "Whole", Crc = 10 } };
        var rom = Rom("r.nes", 10, 20);
        MatchStatus Status(List<DatEntry> dat, string mode) =>
            Matcher.Match(dat, [rom], new SystemConfig { HeaderMode = mode }).Single(i => i.Rom != null).Status;

        // The ROM's whole-file CRC is 10 and its headerless CRC is 20. Auto accepts either,
        // Include looks up only 10 and Exclude looks up only 20.
        Assert.Equal(MatchStatus.NameDiff, Status(headerless, "Auto"));
        Assert.Equal(MatchStatus.NameDiff, Status(whole, "Auto"));
        Assert.Equal(MatchStatus.NotInDat, Status(headerless, "Include"));
        Assert.Equal(MatchStatus.NameDiff, Status(headerless, "Exclude"));
        Assert.Equal(MatchStatus.NotInDat, Status(whole, "Exclude"));
    }

    [Fact]
    public void SafeFileNameKeepsTitlesReadable()
    {
        // Reserved characters become full-width look-alikes, so the title stays readable.
        Assert.Equal("A：B／C？", Matcher.SafeFileName("A:B/C?"));
        Assert.Equal("Game", Matcher.SafeFileName(" Game... "));
        // Trimming spaces and trailing dots can leave nothing; an underscore is then used.
        Assert.Equal("_", Matcher.SafeFileName("..."));
    }
}
