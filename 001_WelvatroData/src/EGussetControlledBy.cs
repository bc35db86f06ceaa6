/*
 * Two controlling cases for a gusset: tension or compression.
 */
namespace Welvatro.Data;

public enum EGussetControlledBy
{
    Tension,
    Compression,
}
