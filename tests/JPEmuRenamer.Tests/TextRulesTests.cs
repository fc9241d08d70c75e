using JPEmuRenamer.Services;

namespace JPEmuRenamer.Tests;

/// <summary>UI language fallback and the reading keys of the Kana sort.</summary>
public class TextRulesTests
{
    [Fact]
    public void LocFallsBackToTheKeyAndUnknownLanguagesToTheOs()
    {
        var before = Loc.Instance.Language;
        try
        {
            Loc.Instance.Language = "ja";
            var ja = Loc.T("Ready");
            Assert.NotEqual("Ready", ja);
            Assert.Equal("NoSuchKey", Loc.T("NoSuchKey"));
            Loc.Instance.Language = "xx";
            Assert.Equal(Loc.DetectOsLanguage(), Loc.Instance.Language);
            Loc.Instance.Language = "en";
            Assert.NotEqual(ja, Loc.T("Ready"));
        }
        finally { Loc.Instance.Language = before; }
    }

    [Fact]
    public void ReadingKeysFoldKanaTypeWidthAndCase()
    {
        Assert.Equal(JapaneseReading.Key("かたかな"), JapaneseReading.Key("カタカナ"));
        Assert.Equal(JapaneseReading.Key("がっこう"), JapaneseReading.Key("ｶﾞｯｺｳ"));
        Assert.Equal(JapaneseReading.Key("abc1"), JapaneseReading.Key("ＡＢＣ１"));
        Assert.True(string.CompareOrdinal(JapaneseReading.Key("あいう"), JapaneseReading.Key("カキク")) < 0);
    }
}
