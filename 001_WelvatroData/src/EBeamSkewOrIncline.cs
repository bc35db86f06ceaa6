/*
 * Names three ways a beam can sit relative to its support.
 */
namespace Welvatro.Data;

public enum EBeamSkewOrIncline
{
    Skewed,
    Inclined,
    PerpendicularToSupport,
}
