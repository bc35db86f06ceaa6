/*
 * Six gusset fields, named by side, free edge and corner offset.
 */
namespace Welvatro.Data;

public enum EGussetManualFields
{
    BeamSideFreeEdgeX,
    ColumnSideFreeEdgeY,
    ColumnSide,
    BeamSide,
    CornerOffsetBeam,
    CornerOffsetColumn,
}
