/*
 * Checks that RomArchiver's Extract and Compress return null without touching the disk when a zip
 * holds several files or when the target name is already taken. Here one.zip and one.nes each take
 * the name the other would be converted to.
 */
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Tests;

public class RomArchiverTests
{
    [Fact]
    public void MultiFileZipsAndExistingTargetsAreLeftAlone()
    {
        var dir = TestData.NewDir();
        var multi = Path.Combine(dir, "multi.zip");
        TestData.Zip(multi, ("a.nes", TestData.Rom(1)), ("b.nes", TestData.Rom(2)));
        var single = Path.Combine(dir, "one.zip");
        TestData.Zip(single, ("x.nes", TestData.Rom(3)));
        var rom = Path.Combine(dir, "one.nes");
        File.WriteAllBytes(rom, TestData.Rom(4));

        Assert.Null(RomArchiver.Extract(multi));
        Assert.Null(RomArchiver.Extract(single));
        Assert.Null(RomArchiver.Compress(rom));
        // No file was added or removed.
        Assert.Equal(["multi.zip", "one.nes", "one.zip"], Directory.GetFiles(dir).Select(Path.GetFileName).Order());
        Assert.Equal(TestData.Rom(4), File.ReadAllBytes(rom));
    }
}
