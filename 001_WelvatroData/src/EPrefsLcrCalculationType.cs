/*
 * Three Lcr calculation choices: with or without negatives, or L1 only.
 */
namespace Welvatro.Data;

public enum EPrefsLcrCalculationType
{
    WithoutNegative,
    WithNegative,
    L1Only,
}
