using System.Windows.Media;

namespace JPEmuRenamer.Ui;

/// <summary>設定に書かれた色（"#RRGGBB" など）をブラシにする。</summary>
public static class BrushUtil
{
    /// <summary>
    /// A blank or unreadable colour gives the fallback instead. The brush is frozen, so it can be
    /// shared.
    /// </summary>
    public static Brush FromHex(string? hex, string fallback)
    {
        Color c;
        try { c = (Color)ColorConverter.ConvertFromString(string.IsNullOrWhiteSpace(hex) ? fallback : hex.Trim()); }
        catch { c = (Color)ColorConverter.ConvertFromString(fallback); }
        var b = new SolidColorBrush(c);
        b.Freeze();
        return b;
    }
}
