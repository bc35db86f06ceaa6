/*
 * Twenty named connection kinds, from SinglePlate at zero through Stiffener, each selectable as
 * one value.
 */
namespace Welvatro.Data;

public enum EEquationConnection
{
    SinglePlate,
    ClipAngleSupport,
    ClipAngleWeb,
    ClipAngleTension,
    EndPlate,
    EndPlateMoment,
    Seat,
    TeeStem,
    TeeOSL,
    TeeMoment,
    FlangePlate,
    DirectWeldFlangePlate,
    FlangeSplicePlate,
    FlangeAngle,
    DirectWeld,
    ClawAngles,
    WebSplicePlates,
    BraceToGusset,
    ColumnSplice,
    Stiffener,
}
