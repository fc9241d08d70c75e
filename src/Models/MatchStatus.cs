/*
 * Five outcome states: Match, NameDiff, Duplicate, NotInDat, Missing.
 */
namespace JPEmuRenamer.Models;

public enum MatchStatus
{
    Match,
    NameDiff,
    Duplicate,
    NotInDat,
    Missing
}
