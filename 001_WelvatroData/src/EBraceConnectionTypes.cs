/*
 * Thirteen brace connection kinds, with DirectlyWelded as the zero value.
 */
namespace Welvatro.Data;

public enum EBraceConnectionTypes
{
    DirectlyWelded,
    ClipAngle,
    ClawAngle,
    GussetPlate,
    SplicePlate,
    Brace,
    BasePlate,
    SinglePlate,
    EndPlate,
    FabricatedTee,
    Seat,
    FlangePlate,
    Stiffener,
}
