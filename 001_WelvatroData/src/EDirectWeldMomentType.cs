/*
 * Two direct weld moment types, lateral or gravity, as named values.
 */
namespace Welvatro.Data;

public enum EDirectWeldMomentType
{
    Lateral,
    Gravity,
}
