/*
 * Two OSL choices: the long leg or the short leg.
 */
namespace Welvatro.Data;

public enum EOSL
{
    LongLeg,
    ShortLeg,
}
