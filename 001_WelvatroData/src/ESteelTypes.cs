/*
 * Shape families of steel sections, with None as the default, and stiffener placement types.
 */
namespace Welvatro.Data;

public enum EShapeType
{
    None,
    WideFlange,
    WTSection,
    SingleAngle,
    DoubleAngle,
    HollowSteelSection,
    SingleChannel,
    DoubleChannel
}

public enum EStiffenerType
{
    Inclined,
    Horizontal,
    HoritzotalTwo
}
