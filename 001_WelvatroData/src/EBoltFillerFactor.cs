/*
 * Two filler factor choices, One and PointEightFive, as named values.
 */
namespace Welvatro.Data;

public enum EBoltFillerFactor
{
    One,
    PointEightFive,
}
