/*
 * Seven moment-carrying options, with NoMoment as the zero value.
 */
namespace Welvatro.Data;

public enum EMomentCarriedBy
{
    NoMoment,
    DirectlyWelded,
    EndPlate,
    FlangePlate,
    Tee,
    Angles,
    ReducedBeamSection,
}
