/*
 * Sixteen member sub-types, with Main at zero and six Bolt-prefixed entries at the end.
 */
namespace Welvatro.Data;

public enum EMemberSubType
{
    Main,
    Beam,
    Shear,
    Moment,
    Stiffener,
    Gusset,
    Brace,
    BasePlate,
    SplicePlate,
    ClawAngle,
    BoltShearBeam,
    BoltShearSupport,
    BoltMomentBeam,
    BoltMomentSupport,
    BoltSplicePlate,
    BoltClawAngle,
}
