using JPEmuRenamer.Models;

namespace JPEmuRenamer.Emulation;

/// <summary>A headless preview run: speed multiplier (0 = as fast as possible), seconds of game time
/// skipped before frames are published, and seconds published before it restarts (0 = never).</summary>
public sealed record PreviewOptions(int Speed, int SkipSeconds, int LoopSeconds);

/// <summary>Everything a headless session needs to render one game.</summary>
public record SessionRequest(string CoreName, string RomPath, string InnerName, SystemConfig System,
    string GameKey, string Title, PlaySettings Settings, string BiosDir, PreviewOptions? Preview = null);
