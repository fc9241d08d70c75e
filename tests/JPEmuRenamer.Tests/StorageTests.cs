/*
 * Checks Storage persistence: history is trimmed to the newest fifty runs, saving an empty game
 * layer removes its file, and a corrupt settings.json loads as the defaults.
 */
using JPEmuRenamer.Models;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Tests;

public class StorageTests
{
    [Fact]
    public void HistoryKeepsTheLastFiftyRuns()
    {
        var runs = Enumerable.Range(0, 55).Select(i => new RenameRun { SystemId = "run" + i }).ToList();
        Storage.SaveHistory(runs);
        var kept = Storage.LoadHistory();
        Assert.Equal(50, kept.Count);
        // The five oldest runs (run0 to run4) are dropped.
        Assert.Equal(("run5", "run54"), (kept[0].SystemId, kept[^1].SystemId));
    }

    [Fact]
    public void AnEmptyGameLayerKeepsNoFile()
    {
        // A random eight-character key, so the file search below finds only this test's file.
        var key = Guid.NewGuid().ToString("N")[..8].ToUpperInvariant();
        bool HasFile() => Directory.EnumerateFiles(Storage.Root, key + "*", SearchOption.AllDirectories).Any();
        var games = Path.Combine(Storage.Root, "games");
        if (Directory.Exists(games)) Directory.Delete(games, true);

        // Saving an empty GameOverrides writes nothing, and at 242 it deletes the file written
        // before.
        Storage.SaveGame(key, new GameOverrides());
        Assert.False(HasFile());
        Storage.SaveGame(key, new GameOverrides { Play = { Volume = 30 } });
        Assert.Equal(30, Storage.LoadGame(key).Play.Volume);
        Assert.True(HasFile());
        Storage.SaveGame(key, new GameOverrides());
        Assert.False(HasFile());
        Assert.True(Storage.LoadGame(key).Play.IsEmpty);
    }

    [Fact]
    public void AnUnreadableSettingsFileGivesTheDefaults()
    {
        Storage.SaveSettings(new AppSettings { Theme = "Dark", Systems = [new SystemConfig { Name = "PCエンジン" }] });
        Assert.Equal(("Dark", "PCエンジン"), (Storage.LoadSettings().Theme, Storage.LoadSettings().Systems.Single().Name));
        // Malformed JSON gives the defaults (the Light theme and no systems) instead of an
        // exception.
        File.WriteAllText(Path.Combine(Storage.Root, "settings.json"), "{ not json");
        var loaded = Storage.LoadSettings();
        Assert.Equal(("Light", 0), (loaded.Theme, loaded.Systems.Count));
    }
}
