/*
 * Names a beam plus five attachment kinds as one selectable choice.
 */
namespace Welvatro.Data;

public enum EBeamOrAttachment
{
    Beam,
    Angle,
    SinglePlate,
    WebTee,
    LShape,
    UShape,
}
