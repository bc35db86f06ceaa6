/*
 * Four bolt distance positions, with None as the last value.
 */
namespace Welvatro.Data;

public enum EBoltDistancePosition
{
    Top,
    Bottom,
    Et,
    None,
}
