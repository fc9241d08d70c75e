/*
 * Holds per-game PlaySettings, which default to a new instance.
 */
namespace JPEmuRenamer.Models;

public class GameOverrides
{
    public PlaySettings Play { get; set; } = new();
}
