/*
 * Two alternatives, Bearing and TearOut, chosen as a single value.
 */
namespace Welvatro.Data;

public enum EBearingTearOut
{
    Bearing,
    TearOut,
}
