using JPEmuRenamer.Models;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Emulation;

/// <summary>
/// Everything a play session may touch: the two settings trees, this game's
/// overrides, and enough identity to resolve paths and report the core name.
/// </summary>
public sealed class PlayContext
{
    public PlayContext(AppSettings app, SystemConfig? system, string? gameKey, string gameTitle, Action saveApp)
    {
        App = app;
        System = system;
        GameKey = gameKey;
        GameTitle = gameTitle;
        SaveApp = saveApp;
        // A null key means no game layer; Layer then hands "Game" edits to the App layer.
        Game = gameKey != null ? Storage.LoadGame(gameKey) : null;
    }

    public AppSettings App { get; }
    public SystemConfig? System { get; }
    public string? GameKey { get; }
    public string GameTitle { get; }
    public GameOverrides? Game { get; }
    Action SaveApp { get; }

    /// <summary>
    /// Empty when no system is attached.
    /// </summary>
    public string CoreName => System == null ? "" : CoreCatalog.CoreNameFor(System);

    /// <summary>The layer the panel is editing right now.</summary>
    public PlaySettings Layer(string scope) => scope switch
    {
        "Game" when Game != null => Game.Play,
        "System" when System != null => System.Play,
        _ => App.Play
    };

    /// <summary>
    /// Value at <paramref name="scope"/> with that scope's own override removed,
    /// so a row can show what it would revert to and whether a reset has
    /// anything to do. App is the root and has nothing to inherit.
    /// </summary>
    public PlaySettings Inherited(string scope) => scope switch
    {
        "Game" => PlaySettings.Resolve(App.Play, System?.Play),
        "System" => PlaySettings.Resolve(App.Play),
        _ => PlaySettings.Defaults()
    };

    /// <summary>
    /// Layers are passed root first; a missing system or game layer is passed as null.
    /// </summary>
    public PlaySettings Resolve() => PlaySettings.Resolve(App.Play, System?.Play, Game?.Play);

    /// <summary>Where system BIOS files live when the layer leaves it unset.</summary>
    public string BiosDir => !string.IsNullOrWhiteSpace(App.BiosDir) ? App.BiosDir : Storage.DefaultBiosDir;

    public void Save()
    {
        SaveApp();
        // App settings are always saved; the game file is written only when both a key and loaded
        // overrides exist.
        if (GameKey != null && Game != null) Storage.SaveGame(GameKey, Game);
    }
}
