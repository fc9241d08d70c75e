/*
 * Plain data for input mapping. A binding is a kind tag plus numeric fields, and a player map
 * groups bindings by control name along with a turbo list; both types clone deeply, so edited
 * copies never share lists.
 */
namespace JPEmuRenamer.Models;

/// <summary>入力1つへの束縛。</summary>
public class InputBinding
{
    /// <summary>"Key" / "Button" / "Axis"。</summary>
    public string Kind { get; set; } = "Key";
    public int   Code { get; set; }
    public int   Dir  { get; set; }     // Axis の方向
    public int   With { get; set; }     // Key の修飾キー

    public InputBinding Clone() => (InputBinding)MemberwiseClone();

    public static InputBinding Key(int vk, int with = 0) => new() { Kind = "Key", Code = vk, With = with };
    public static InputBinding Button(int b)             => new() { Kind = "Button", Code = b };
    public static InputBinding Axis(int a, int dir)      => new() { Kind = "Axis", Code = a, Dir = dir };

    /// <summary>
    /// All four fields are compared, so the same key with a different modifier counts as a
    /// different binding.
    /// </summary>
    public bool SameAs(InputBinding o) => Kind == o.Kind && Code == o.Code && Dir == o.Dir && With == o.With;
}

/// <summary>1プレイヤー分の束縛表。</summary>
public class PlayerMap
{
    public Dictionary<string, List<InputBinding>> Buttons { get; set; } = new();
    public List<string> Turbo { get; set; } = new();

    /// <summary>
    /// Every list and binding is copied, so editing the clone leaves the source map untouched.
    /// </summary>
    public PlayerMap Clone() => new()
    {
        Buttons = Buttons.ToDictionary(kv => kv.Key, kv => kv.Value.Select(b => b.Clone()).ToList()),
        Turbo = new(Turbo),
    };
}
