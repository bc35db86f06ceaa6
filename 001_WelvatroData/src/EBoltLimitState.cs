/*
 * Three bolt limit states: serviceability, strength and slip.
 */
namespace Welvatro.Data;

public enum EBoltLimitState
{
    Serviceability,
    Strength,
    Slip,
}
