using JPEmuRenamer.Models;

namespace JPEmuRenamer.Emulation;

public sealed record CoreInfo(string Name, string DisplayName, bool OpenGL = false);

/// <summary>Optional overrides for a shot session: pre-placed save data, a pixel overlay.</summary>
public sealed record PreviewOptions(string? SeedDir = null, string? SeedModel = null, string? Pixl = null);

/// <summary>Everything a headless session needs to render one game.</summary>
public record SessionRequest(string CoreName, string RomPath, string InnerName, SystemConfig System,
    string GameKey, string Title, PlaySettings Settings, string BiosDir, PreviewOptions? Preview = null);
