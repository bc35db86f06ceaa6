/*
 * Enumerations that name the design choices for a connection: whether it is seismic, which part
 * carries shear, the seat and stiffener kinds, and the web connection size and orientation.
 */
namespace Welvatro.Data;

public enum ESeismic
{
    Seismic,
    NonSeismic
}

public enum EShearCarriedBy
{
    ClipAngle,
    SinglePlate,
    EndPlate,
    Seat,
    Tee,
    SinglePlateExtended,
    FlangePlate,
    FlangeAndWebPlate,
    ButtPlate,

    /// <summary>
    /// DirectlyWelded has no explicit value, so it takes the next integer after ButtPlate and is
    /// the last member.
    /// </summary>
    DirectlyWelded

}

public enum ESeatConnection
{
    Bolted,
    BoltedStiffenedPlate,
    Welded,
    WeldedStiffened
}

public enum EShearOpt
{
    ClipAngle,
    WebTee,
    SpliceWithMoment,
    SpliceWithoutMoment
}

public enum EShortLegOn
{
    BeamSide,
    SupportSide
}

public enum ESeatStiffener
{
    L2,
    Tee,
    Plate,
    None
}

public enum EStiffenerLength
{
    FullLengthOfWeb,
    PartialLengthOfWeb
}

public enum EWebConnectionSize
{
    L,
    L2
}

public enum EWebOrientation
{
    InPlane,
    OutOfPlane,
    /// <summary>
    /// The orientations of a single angle brace's legs.
    /// </summary>
    TopBottom,
    BottomTop
}

public enum EWebPlateStiffener
{
    With,
    Without
}
