/*
 * Which moment is used for equilibrium: gusset-to-beam, gusset-to-column, or both.
 */
namespace Welvatro.Data;

public enum EMomentForEquilibrium
{
    GussetToBeam,
    GussetToColumn,
    Both,
}
