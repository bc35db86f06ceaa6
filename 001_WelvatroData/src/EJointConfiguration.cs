/*
 * Eight joint configurations, with BraceToColumn as the zero value.
 */
namespace Welvatro.Data;

public enum EJointConfiguration
{
    BraceToColumn,
    BraceVToBeam,
    BraceToColumnBase,
    ColumnSplice,
    BeamToGirder,
    BeamSplice,
    BeamToHSSColumn,
    BeamToColumnFlange,
}
