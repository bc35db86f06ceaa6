/*
 * Two weld balance references: angle neutral axis or angle center line.
 */
namespace Welvatro.Data;

public enum EBraceWeldBalance
{
    NeutralAxisOfAngle,
    CenterLineOfAngle,
}
