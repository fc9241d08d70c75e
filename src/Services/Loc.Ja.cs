namespace JPEmuRenamer.Services;

public sealed partial class Loc {
    static readonly Dictionary<string, string> Ja = new() {
    };
}
