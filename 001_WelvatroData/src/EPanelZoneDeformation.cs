/*
 * Whether panel zone deformation is considered, as two named values.
 */
namespace Welvatro.Data;

public enum EPanelZoneDeformation
{
    IsConsidered,
    IsNotConsidered,
}
