/*
 * A singleton supplies UI text by key for the current language, read by XAML bindings through
 * L[Key] and by code through T and F. Setting Language accepts only codes that are keys in Tables
 * and otherwise uses the OS language, then raises change notifications so bound text refreshes.
 * Lookup tries the current table, then En (unless the language is ja), then Ja, and finally
 * returns the key itself.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace JPEmuRenamer.Services;

// 軽量UI言語切替。リソース辞書ではなくコードローカライズ。
// XAML からは {Binding L[Key], Source={x:Static loc:Loc.Instance}} で参照する。
// Item[] への変更通知で全バインディングが更新され、言語切替は即時反映される。
public sealed partial class Loc : INotifyPropertyChanged {
    public static Loc Instance { get; } = new();

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Starts as "ja" without detecting the OS language; detection only happens when the setter
    /// receives an empty or unknown value.
    /// </summary>
    private string language = "ja";
    public string Language {
        get => language;
        set {
            // An empty or unknown code such as "xx" does not keep the current language; it is
            // replaced by whatever DetectOsLanguage returns.
            var l = (!string.IsNullOrEmpty(value) && Tables.ContainsKey(value))
                ? value : DetectOsLanguage();
            // Skipping an unchanged value avoids refreshing every binding for nothing.
            if (l == language) return;
            language = l;
            // インデクサ経路("L[Key]")と "Language" プロパティの両方へ変更を通知する。
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Language"));
        }
    }

    private static Dictionary<string, Dictionary<string, string>>? tables;
    /// <summary>
    /// Built on first access and cached in tables; only codes present here are accepted by the
    /// Language setter and by DetectOsLanguage.
    /// </summary>
    private static Dictionary<string, Dictionary<string, string>> Tables =>
        tables ??= new Dictionary<string, Dictionary<string, string>> {
            ["ja"] = Ja, ["en"] = En, ["zh"] = Zh, ["zh-Hant"] = ZhHant,
            ["ko"] = Ko, ["fr"] = Fr, ["it"] = It, ["es"] = Es, ["pt"] = Pt, ["ru"] = Ru,
            ["de"] = De, ["pl"] = Pl, ["tr"] = Tr, ["id"] = Id, ["vi"] = Vi,
            ["th"] = Th,
        };

    /// <summary>XAML の L[Key] の入口。自分自身を返すので、Item[] の通知がそのまま届く。</summary>
    public Loc L => this;

    // XAML: {Binding L[Key], Source={x:Static loc:Loc.Instance}}
    public string this[string key] {
        get {
            // Example: with "fr" and a key missing from its table, the En value is shown, else the
            // Ja value, else the raw key.
            if (Tables.TryGetValue(language, out var t) && t.TryGetValue(key, out var v)) return v;
            if (language != "ja" && En.TryGetValue(key, out var e)) return e;
            if (Ja.TryGetValue(key, out var j)) return j;
            return key;
        }
    }

    // コードビハインド/ViewModel から静的に参照
    public static string T(string key) => Instance[key];
    /// <summary>
    /// The translated string is the format template, so its placeholders must match args or
    /// string.Format throws.
    /// </summary>
    public static string F(string key, params object[] args) => string.Format(Instance[key], args);

    // ── 16言語（ISO 639-1 で照合。中国語は簡体字 "zh" と繁体字 "zh-Hant" に振り分ける） ──
    // 未訳キーは英語、次に日本語へフォールバックする。
    public static readonly (string, string)[] Languages = {
        ("ja", "日本語"),
        ("en", "English"),
        ("zh", "简体中文"),
        ("zh-Hant", "繁體中文"),
        ("ko", "한국어"),
        ("fr", "Français"),
        ("it", "Italiano"),
        ("es", "Español"),
        ("pt", "Português"),
        ("ru", "Русский"),
        ("de", "Deutsch"),
        ("pl", "Polski"),
        ("tr", "Türkçe"),
        ("id", "Bahasa Indonesia"),
        ("vi", "Tiếng Việt"),
        ("th", "ไทย"),
    };
    public static string DetectOsLanguage() {
        var c = CultureInfo.CurrentUICulture;
        var iso = c.TwoLetterISOLanguageName;
        // zh は簡体字/繁体字を Name から判別
        var isZh = iso == "zh";
        // Example: "zh-CN" gives "zh", while "zh-TW" or "zh-Hant-SG" fall through to "zh-Hant".
        if (isZh && !c.Name.Contains("Hant") && c.Name is not ("zh-TW" or "zh-HK" or "zh-MO"))
            return "zh";
        if (isZh) return "zh-Hant";
        // Unlisted languages such as "nl" end up as "en".
        if (Tables.ContainsKey(iso)) return iso;
        return "en";
    }
}
