/*
 * Two bracing types, OCBF and SCBF, as a single choice.
 */
namespace Welvatro.Data;

public enum EBracingType
{
    OCBF,
    SCBF,
}
