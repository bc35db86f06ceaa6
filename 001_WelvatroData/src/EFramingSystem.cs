/*
 * Three framing system codes: IMF, OMF and SMF.
 */
namespace Welvatro.Data;

public enum EFramingSystem
{
    IMF,
    OMF,
    SMF,
}
