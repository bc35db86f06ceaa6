/*
 * Five positions, including matching other-side bolts and no connection.
 */
namespace Welvatro.Data;

public enum EPosition
{
    Top,
    Center,
    Bottom,
    MatchOtherSideBolts,
    NoConnection,
}
