/*
 * Seven member positions, then All and None as catch-all values.
 */
namespace Welvatro.Data;

public enum EMemberType
{
    PrimaryMember,
    RightBeam,
    LeftBeam,
    UpperRight,
    LowerRight,
    UpperLeft,
    LowerLeft,
    All,
    None,
}
