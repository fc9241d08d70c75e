/*
 * Checks Loc language switching and key fallback, that every translation table matches the English
 * keys and placeholders, and that JapaneseReading.Key folds kana type, width and case so the sort
 * groups them together.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Tests;

/// <summary>UI language fallback and the reading keys of the Kana sort.</summary>
public class TextRulesTests
{
    [Fact]
    public void LocFallsBackToTheKeyAndUnknownLanguagesToTheOs()
    {
        // Loc.Instance is shared, so the language is restored in finally whatever the outcome.
        var before = Loc.Instance.Language;
        try
        {
            Loc.Instance.Language = "ja";
            var ja = Loc.T("Ready");
            Assert.NotEqual("Ready", ja);
            Assert.Equal("NoSuchKey", Loc.T("NoSuchKey"));
            // An unsupported code is replaced with the OS language.
            Loc.Instance.Language = "xx";
            Assert.Equal(Loc.DetectOsLanguage(), Loc.Instance.Language);
            Loc.Instance.Language = "en";
            Assert.NotEqual(ja, Loc.T("Ready"));
        }
        finally { Loc.Instance.Language = before; }
    }

    /// <summary>
    /// A key missing from a table falls back silently, and a hole beyond what Loc.F passes throws
    /// FormatException: every table must hold exactly the keys of En with the same holes.
    /// </summary>
    [Fact]
    public void EveryTableHoldsTheKeysAndHolesOfEnglish()
    {
        // Reads Loc's private static tables by field name, so renaming a table breaks this test.
        static Dictionary<string, string> Table(string name) => (Dictionary<string, string>)typeof(Loc)
            .GetField(name, BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;
        // Lists the distinct placeholder indices in order; for example "{1} of {0}" gives "0,1".
        static string Holes(string text) => string.Join(",", Regex.Matches(text, @"\{(\d+)").Select(m => m.Groups[1].Value).Distinct().Order());
        var en = Table("En");
        string[] names = ["Ja", "Zh", "ZhHant", "Ko", "Fr", "It", "Es", "Pt", "Ru", "De", "Pl", "Tr", "Id", "Vi", "Th"];
        // English plus the fifteen listed tables must cover every entry of Loc.Languages.
        Assert.Equal(Loc.Languages.Length, names.Length + 1);
        foreach (var name in names)
        {
            var table = Table(name);
            Assert.Equal(en.Keys.Order(), table.Keys.Order());
            foreach (var (key, text) in table)
            {
                Assert.True(Holes(en[key]) == Holes(text), $"{name}.{key}: holes {Holes(text)}, En has {Holes(en[key])}");
                // Formatting with ten null arguments throws on a malformed brace or a placeholder
                // above {9}.
                _ = string.Format(text, new object[10]);
            }
        }
    }

    [Fact]
    public void ReadingKeysFoldKanaTypeWidthAndCase()
    {
        // Hiragana and katakana, half-width kana with dakuten, and full-width letters and digits
        // each give the same key as their plain form.
        Assert.Equal(JapaneseReading.Key("かたかな"), JapaneseReading.Key("カタカナ"));
        Assert.Equal(JapaneseReading.Key("がっこう"), JapaneseReading.Key("ｶﾞｯｺｳ"));
        Assert.Equal(JapaneseReading.Key("abc1"), JapaneseReading.Key("ＡＢＣ１"));
        // The keys sort by kana order, not by script, so the あ row comes before the か row even
        // when the latter is written in katakana.
        Assert.True(string.CompareOrdinal(JapaneseReading.Key("あいう"), JapaneseReading.Key("カキク")) < 0);
    }
}
