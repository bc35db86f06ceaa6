/*
 * Three brace axis distance choices, t2, t3 and t4.
 */
namespace Welvatro.Data;

public enum EPrefsDistanceToBraceAxisSelection
{
    t2,
    t3,
    t4,
}
