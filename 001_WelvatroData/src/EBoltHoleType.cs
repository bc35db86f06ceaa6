/*
 * Six bolt hole type codes, with STD as the zero value.
 */
namespace Welvatro.Data;

public enum EBoltHoleType
{
    STD,
    OVS,
    SSLN,
    SSLP,
    LSLN,
    LSLP,
}
