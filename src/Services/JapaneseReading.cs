/*
 * Builds sort keys for titles from their kana readings, asking the Windows Japanese IME for
 * readings of titles that contain kanji and caching them in readings.json under the settings
 * folder. Key is the per-title entry point; Prefetch resolves many titles in one IME session from
 * a worker thread so that a later sort finds them cached, and Save writes the cache back when it
 * changed. The cache and its dirty flag are touched only under one lock, and each IME request runs
 * on a short-lived STA thread.
 */
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;

namespace JPEmuRenamer.Services;

/// <summary>
/// タイトルの読み（かな）による並べ替え。漢字の読みは Windows の日本語 IME（MSIME.Japan）に
/// 尋ね、設定フォルダに保存しておく。IME が無いときはタイトルそのものを読みとして使う。
/// </summary>
public static class JapaneseReading
{
    /// <summary>並べ替えの文字列比較（日本語の照合順）。</summary>
    public static CompareInfo Compare { get; } = CultureInfo.GetCultureInfo("ja-JP").CompareInfo;

    static readonly object gate = new();
    static Dictionary<string, string>? readings;
    static bool dirty;

    static string ReadingsPath => Path.Combine(Storage.Root, "readings.json");

    /// <summary>
    /// Sort key compared ordinally: the reading with width, kana type and case folded, so that
    /// カタカナ, ｶﾀｶﾅ and かたかな sort together.
    /// </summary>
    public static string Key(string title) => Fold(Reading(title));

    static string Reading(string title)
    {
        lock (gate)
        {
            var map = Readings();
            if (map.TryGetValue(title, out var r)) return r;
            // Not prefetched: a title without kanji is its own reading; one with kanji is looked
            // up once and remembered.
            if (!HasKanji(title)) return title;
            // Looked up alone and under the lock, so a sort that meets an unprefetched kanji title
            // waits for an IME thread; a failed lookup stores the title itself, so it is not asked
            // again.
            r = Phonetic([title]).GetValueOrDefault(title, title);
            map[title] = r;
            dirty = true;
            return r;
        }
    }

    /// <summary>漢字を含むタイトルの読みをまとめて解いておく（ワーカースレッドから呼ぶ）。</summary>
    public static void Prefetch(IEnumerable<string> titles)
    {
        List<string> todo;
        lock (gate)
        {
            var map = Readings();
            // Titles without kanji need no entry, since Reading returns them as they are.
            todo = titles.Where(t => HasKanji(t) && !map.ContainsKey(t)).Distinct().ToList();
        }
        if (todo.Count == 0) return;
        // The IME call runs outside the lock so Key calls on other threads are not held up while
        // it works.
        var found = Phonetic(todo);
        lock (gate)
        {
            var map = Readings();
            foreach (var t in todo) map[t] = found.GetValueOrDefault(t, t);
            dirty = true;
        }
    }

    /// <summary>読みを設定フォルダに保存する（変わったときだけ）。</summary>
    public static void Save()
    {
        lock (gate)
        {
            // A failed write leaves dirty set, so a later Save tries again.
            if (!dirty || readings == null) return;
            try
            {
                Directory.CreateDirectory(Storage.Root);
                File.WriteAllText(ReadingsPath, JsonSerializer.Serialize(readings));
                dirty = false;
            }
            catch { }
        }
    }

    static Dictionary<string, string> Readings()
    {
        if (readings != null) return readings;
        try
        {
            if (File.Exists(ReadingsPath))
                readings = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(ReadingsPath));
        }
        catch { }
        // A missing, unreadable or malformed file, or one holding JSON null, leaves an empty
        // cache.
        return readings ??= new Dictionary<string, string>();
    }

    /// <summary>
    /// Covers the CJK Unified Ideographs block, Extension A and the iteration mark 々; 大航海時代 counts,
    /// ドラゴンクエスト does not.
    /// </summary>
    static bool HasKanji(string s) => s.Any(ch => ch is >= '\u4E00' and <= '\u9FFF' or >= '\u3400' and <= '\u4DBF' or '々');

    /// <summary>全角英数・半角カナを NFKC でそろえ、カタカナをひらがなに、英字を小文字にする。</summary>
    static string Fold(string s)
    {
        var sb = new StringBuilder(s.Normalize(NormalizationForm.FormKC));
        for (int i = 0; i < sb.Length; i++)
        {
            char ch = sb[i];
            // NFKC has already turned ｶｰﾄﾞ into カード; subtracting 0x60 maps カ (U+30AB) to か
            // (U+304B) and ド to ど, while ー lies outside the range and stays, giving かーど.
            if (ch is >= '\u30A1' and <= '\u30F6') sb[i] = (char)(ch - 0x60);
            else sb[i] = char.ToLowerInvariant(ch);
        }
        return sb.ToString();
    }

    // ---- Windows の日本語 IME（COM の IFELanguage） ----

    [ComImport, Guid("019F7152-E6DB-11d0-83C3-00C04FDDB82E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IFELanguage
    {
        /// <summary>
        /// Methods follow the interface's slot order; GetJMorphResult and GetConversionModeCaps are
        /// not called but keep GetPhonetic in its slot.
        /// </summary>
        [PreserveSig] int Open();
        [PreserveSig] int Close();
        [PreserveSig] int GetJMorphResult(uint request, uint mode, int length, [MarshalAs(UnmanagedType.LPWStr)] string input, nint info, out nint result);
        [PreserveSig] int GetConversionModeCaps(out uint caps);
        [PreserveSig] int GetPhonetic([MarshalAs(UnmanagedType.BStr)] string text, int start, int length, [MarshalAs(UnmanagedType.BStr)] out string result);
        [PreserveSig] int GetConversion([MarshalAs(UnmanagedType.BStr)] string text, int start, int length, [MarshalAs(UnmanagedType.BStr)] out string result);
    }

    /// <summary>
    /// Readings from the IME, on an STA thread of its own as the COM object wants. Titles it
    /// cannot read are left out; without the IME the result is empty.
    /// </summary>
    static Dictionary<string, string> Phonetic(List<string> titles)
    {
        var found = new Dictionary<string, string>();
        if (!OperatingSystem.IsWindows()) return found;
        var thread = new Thread(() =>
        {
            IFELanguage? ime = null;
            try
            {
                var type = Type.GetTypeFromProgID("MSIME.Japan");
                if (type == null) return;
                ime = (IFELanguage)Activator.CreateInstance(type)!;
                // A failed Open clears ime so finally does not Close an IME that never opened.
                if (ime.Open() != 0) { ime = null; return; }
                // A title whose lookup fails or returns empty is left out, and the callers then
                // use the title itself.
                foreach (var t in titles)
                    if (ime.GetPhonetic(t, 1, -1, out var r) == 0 && !string.IsNullOrEmpty(r))
                        found[t] = r;
            }
            catch { }
            finally
            {
                try { ime?.Close(); } catch { }
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
        // Join blocks the caller until the IME thread ends and makes found, written on that
        // thread, visible here.
        thread.Join();
        return found;
    }
}
