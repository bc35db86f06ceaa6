/*
 * Two flange connection types: fully or partially restrained.
 */
namespace Welvatro.Data;

public enum EFlangeConnectionType
{
    FullyRestrained,
    PartiallyRestrained,
}
