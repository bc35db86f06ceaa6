/*
 * Two sides for the brace OSL: column side or beam side.
 */
namespace Welvatro.Data;

public enum EBraceOSLSide
{
    OSLOnColumnSide,
    OSLOnBeamSide,
}
