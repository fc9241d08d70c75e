using JPEmuRenamer.Models;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Tests;

public class MatcherTests
{
    [Fact]
    public void SafeFileNameReplacesReservedCharacters()
    {
        Assert.DoesNotContain(':', Matcher.SafeFileName("A: B"));
    }
}
