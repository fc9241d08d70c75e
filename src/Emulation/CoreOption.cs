namespace JPEmuRenamer.Emulation;

/// <summary>コアが宣言するオプション1つ（キー・説明・選べる値・既定値）。</summary>
public class CoreOption
{
    public string Key { get; set; } = "";
    public string Description { get; set; } = "";
    public List<string> Values { get; set; } = [];
    /// <summary>
    /// The core's default; one of Values.
    /// </summary>
    public string Default { get; set; } = "";
}
