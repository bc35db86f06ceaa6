/*
 * Nine FEMA connection codes plus None, which is the zero value.
 */
namespace Welvatro.Data;

public enum EFemaConnectionType
{
    None,
    WUFB,
    WUFW,
    FF,
    RBS,
    WFP,
    BUEP,
    BFP,
    BSEP,
    DST,
}
