/*
 * Two bearing strength options, keyed on whether bolt hole deformation counts.
 */
namespace Welvatro.Data;

public enum EBearingStrengthType
{
    WithBoltHoleDeformation,
    WithoutBoltHoldDeformation,
}
