/*
 * Checks PlaySettings.Resolve layering, which core CoreCatalog picks for a system and which BIOS
 * file it reports missing, and how SystemPresets.JapaneseNameOf maps spellings of a system name to
 * a Japanese name.
 */
using JPEmuRenamer.Emulation;
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Tests;

/// <summary>Play-settings layering, core choice and system names.</summary>
public class SettingsRulesTests
{
    [Fact]
    public void LayersOverrideFromTheBottomUp()
    {
        var app = new PlaySettings { Volume = 50, Mute = true, CoreOptions = new() { ["a"] = "1", ["b"] = "1" } };
        var system = new PlaySettings { Volume = 0, CoreOptions = new() { ["b"] = "2" } };
        var game = new PlaySettings { WindowMode = "Fullscreen" };

        // Layers run from lowest to highest and null layers are skipped. A field set in a higher
        // layer wins, so the system's Volume 0 replaces 50. Mute passes up from the app layer.
        // ScaleMode "3" comes from the defaults because no layer sets it. CoreOptions merge key by
        // key.
        var r = PlaySettings.Resolve(app, system, null, game);

        Assert.Equal((0, true, "Fullscreen", "3"), (r.Volume, r.Mute, r.WindowMode, r.ScaleMode));
        Assert.Equal(new Dictionary<string, string> { ["a"] = "1", ["b"] = "2" }, r.CoreOptions);
        // The resolved input is a copy: editing it leaves the layer alone.
        var input = InputProfile.CreateDefault();
        PlaySettings.Resolve(new PlaySettings { Input = input }).Input!.Players[0].Buttons["A"].Clear();
        Assert.NotEmpty(input.Players[0].Buttons["A"]);
    }

    [Fact]
    public void CoresAndBiosFollowTheSystem()
    {
        var famicom = new SystemConfig { Name = "Famicom / NES" };
        // The first candidate is the default core.
        Assert.Equal(["mesen", "fceumm", "nestopia"], CoreCatalog.CandidatesFor(famicom).Select(c => c.Name));
        Assert.Equal("mesen", CoreCatalog.CoreNameFor(famicom));
        // The name contains snes and the extension is .sfc, and together they select snes9x.
        Assert.Equal("snes9x", CoreCatalog.CoreNameFor(new SystemConfig { Name = "my snes", Extensions = [".sfc"] }));
        // An explicit CoreName takes precedence over the default for the system name.
        Assert.Equal("nestopia", CoreCatalog.CoreNameFor(new SystemConfig { Name = "ファミコン", CoreName = "nestopia" }));
        // An unrecognised system offers every core.
        Assert.Equal(CoreCatalog.All.Count, CoreCatalog.CandidatesFor(new SystemConfig { Name = "?" }).Count);

        var bios = TestData.NewDir();
        var disk = new SystemConfig { Name = "ディスクシステム", CoreName = "fceumm" };
        // The BIOS is looked up in a folder named after the core inside the BIOS folder, so the
        // file is missing until fceumm/disksys.rom exists.
        Assert.Equal("disksys.rom", CoreCatalog.MissingBios(disk, bios));
        Directory.CreateDirectory(Path.Combine(bios, "fceumm"));
        File.WriteAllBytes(Path.Combine(bios, "fceumm", "disksys.rom"), [0]);
        Assert.Null(CoreCatalog.MissingBios(disk, bios));
        Assert.Null(CoreCatalog.MissingBios(famicom, bios));
    }

    [Fact]
    public void JapaneseNameOfAcceptsEveryWayOfWritingTheName()
    {
        // Case, spaces and hyphens do not matter, and English aliases are accepted. A name with
        // only punctuation, or an unknown system, gives null.
        Assert.Equal("メガCD", SystemPresets.JapaneseNameOf("sega cd"));
        Assert.Equal("メガCD", SystemPresets.JapaneseNameOf("Mega-CD"));
        Assert.Equal("ゲームボーイアドバンス", SystemPresets.JapaneseNameOf("ゲームボーイ アドバンス"));
        Assert.Null(SystemPresets.JapaneseNameOf(" - "));
        Assert.Null(SystemPresets.JapaneseNameOf("Dreamcast"));
    }
}
