/*
 * Holds settings where null means "not set here", so one instance can act as a partial layer.
 * Resolve starts from a fresh Defaults() and copies every non-null writable property from each
 * layer in order, so a later layer wins; CoreOptions is merged key by key instead. IsEmpty tells
 * callers whether a layer sets anything at all.
 */
using System.Reflection;
using System.Text.Json.Serialization;

namespace JPEmuRenamer.Models;

/// <summary>
/// プレイの設定値。層を重ねて解決し、未設定(null)の項目は下の層の値を残す。
/// </summary>
public class PlaySettings
{
    // ---- 画面 ----
    public string? WindowMode { get; set; }
    public string? ScaleMode { get; set; }         // 画面サイズの倍率
    public string? Aspect { get; set; }
    public bool? IntegerScale { get; set; }
    public string? Filter { get; set; }
    public string? Shader { get; set; }
    public bool? VSync { get; set; }
    public string? FullscreenMode { get; set; }

    // ---- 音声 ----
    public int? Volume { get; set; }
    public bool? Mute { get; set; }
    public string? AudioDevice { get; set; }
    public int? SampleRate { get; set; }
    public bool? Exclusive { get; set; }
    public int? LatencyMs { get; set; }
    public bool? RateControl { get; set; }         // 速度合わせ

    // ---- セーブ ----
    public string? SaveDir { get; set; }
    public string? StateDir { get; set; }
    public string? ScreenshotDir { get; set; }
    public string? FolderMode { get; set; }
    public bool? SaveNextToRom { get; set; }
    public int? StateSlots { get; set; }

    // ---- 操作 ----
    public int? Deadzone { get; set; }
    public int? TurboRate { get; set; }
    public InputProfile? Input { get; set; }

    // ---- コア固有オプション ----
    public Dictionary<string, string>? CoreOptions { get; set; }

    /// <summary>最下層の既定値。</summary>
    public static PlaySettings Defaults() => new()
    {
        WindowMode = "Window",
        ScaleMode = "3",
        Aspect = "Original",
        IntegerScale = false,
        Filter = "Sharp",
        Shader = "None",
        VSync = true,
        FullscreenMode = "",
        Volume = 80,
        Mute = false,
        AudioDevice = "",
        SampleRate = 48000,
        Exclusive = false,
        LatencyMs = 64,
        RateControl = true,
        SaveDir = "",
        StateDir = "",
        ScreenshotDir = "",
        FolderMode = "PerSystem",
        SaveNextToRom = false,
        StateSlots = 10,
        Deadzone = 25,
        TurboRate = 3,
        Input = InputProfile.CreateDefault(),
        CoreOptions = new Dictionary<string, string>(),
    };

    /// <summary>CoreOptions 以外の書き込み可能なプロパティ。</summary>
    public static readonly PropertyInfo[] ScalarProperties = typeof(PlaySettings).GetProperties()
        .Where(p => p.CanWrite && p.Name != nameof(CoreOptions)).ToArray();

    /// <summary>既定値の上に、下の層から順に重ねて解決する。</summary>
    public static PlaySettings Resolve(params PlaySettings?[] layersFromBottom)
    {
        // Defaults() builds a new instance with CoreOptions set to an empty dictionary, so the
        // merge below always has a target and never changes a shared object.
        var result = Defaults();
        foreach (var layer in layersFromBottom)
        {
            if (layer == null) continue;
            // ScalarProperties covers every public writable property except CoreOptions; IsEmpty
            // is read-only and so is left out.
            foreach (var p in ScalarProperties)
            {
                var value = p.GetValue(layer);
                // A null leaves the lower value in place: with Volume 50 in one layer and null in
                // the next, the result keeps 50. Input is replaced as a whole profile, not per
                // binding, and is cloned so the result does not alias the layer.
                if (value != null)
                    p.SetValue(result, value is InputProfile input ? input.Clone() : value);
            }
            // A key set in a higher layer overwrites the same key from below, and keys set only in
            // lower layers stay.
            if (layer.CoreOptions != null)
                foreach (var kv in layer.CoreOptions)
                    result.CoreOptions![kv.Key] = kv.Value;
        }
        return result;
    }

    public PlaySettings Clone()
    {
        // MemberwiseClone copies the scalars; the two reference members are then replaced by
        // copies so the clone can be edited on its own.
        var clone = (PlaySettings)MemberwiseClone();
        clone.Input = Input?.Clone();
        clone.CoreOptions = CoreOptions == null ? null : new Dictionary<string, string>(CoreOptions);
        return clone;
    }

    /// <summary>
    /// This is true when every scalar property is null and CoreOptions is null or empty; JsonIgnore
    /// keeps the computed flag out of serialized output.
    /// </summary>
    [JsonIgnore]
    public bool IsEmpty => ScalarProperties.All(p => p.GetValue(this) == null)
        && (CoreOptions is null or { Count: 0 });
}
