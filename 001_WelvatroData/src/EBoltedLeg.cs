/*
 * Which leg is bolted: both, the support side or the beam side.
 */
namespace Welvatro.Data;

public enum EBoltedLeg
{
    Both,
    Support,
    Beam,
}
