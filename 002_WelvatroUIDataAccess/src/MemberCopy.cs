using Welvatro.Data;

namespace Welvatro.UI.DataAccess {
    public static class MemberCopy {
        /// <summary>
        /// For WshapeDoubler braces, mirrors shape, type, connection and material onto the paired
        /// member on the same side, but only while that partner is inactive.
        /// </summary>
        public static void CopyVBraceMember(CommonData data, DetailData member) {
            if (!CommonDataStatic.LicenseMinimumInternal && member.IsBrace && data.BeamToColumnType == EJointConfiguration.WshapeDoubler) {
                // "None" clears the partner's shape instead, and only when the partner is active.
                if (member.ShapeName != "None") {
                    switch (member.MemberType) {
                        default:
                            return;
                        case EMemberType.VerticalL:
                            if (data.DetailDataDict[EMemberType.DiagonalL].IsActive) {
                                break;
                            }
                            data.DetailDataDict[EMemberType.DiagonalL].ShapeType = member.ShapeType;
                            // The shape is taken directly from the catalog entry here, while the
                            // material is shallow-copied.
                            data.DetailDataDict[EMemberType.DiagonalL].Shape = CommonDataStatic.AllShapes[member.ShapeName];
                            data.DetailDataDict[EMemberType.DiagonalL].BraceToGussetWeldedOrBolted = member.BraceToGussetWeldedOrBolted;
                            data.DetailDataDict[EMemberType.DiagonalL].Material = member.Material.ShallowCopy();
                            return;
                        case EMemberType.DiagonalL:
                            if (data.DetailDataDict[EMemberType.VerticalL].IsActive) {
                                break;
                            }
                            data.DetailDataDict[EMemberType.VerticalL].ShapeType = member.ShapeType;
                            data.DetailDataDict[EMemberType.VerticalL].Shape = CommonDataStatic.AllShapes[member.ShapeName];
                            data.DetailDataDict[EMemberType.VerticalL].BraceToGussetWeldedOrBolted = member.BraceToGussetWeldedOrBolted;
                            data.DetailDataDict[EMemberType.VerticalL].Material = member.Material.ShallowCopy();
                            return;
                        case EMemberType.DiagonalR:
                            if (data.DetailDataDict[EMemberType.VerticalR].IsActive) {
                                break;
                            }
                            data.DetailDataDict[EMemberType.VerticalR].ShapeType = member.ShapeType;
                            data.DetailDataDict[EMemberType.VerticalR].Shape = CommonDataStatic.AllShapes[member.ShapeName];
                            data.DetailDataDict[EMemberType.VerticalR].BraceToGussetWeldedOrBolted = member.BraceToGussetWeldedOrBolted;
                            data.DetailDataDict[EMemberType.VerticalR].Material = member.Material.ShallowCopy();
                            return;
                        case EMemberType.VerticalR:
                            if (data.DetailDataDict[EMemberType.DiagonalR].IsActive) {
                                break;
                            }
                            data.DetailDataDict[EMemberType.DiagonalR].ShapeType = member.ShapeType;
                            data.DetailDataDict[EMemberType.DiagonalR].Shape = CommonDataStatic.AllShapes[member.ShapeName];
                            data.DetailDataDict[EMemberType.DiagonalR].BraceToGussetWeldedOrBolted = member.BraceToGussetWeldedOrBolted;
                            data.DetailDataDict[EMemberType.DiagonalR].Material = member.Material.ShallowCopy();
                            return;
                    }
                } else if (member.ShapeName == "None") {
                    switch (member.MemberType) {
                        default:
                            return;
                        case EMemberType.VerticalL:
                            if (!data.DetailDataDict[EMemberType.DiagonalL].IsActive) {
                                break;
                            }
                            data.DetailDataDict[EMemberType.DiagonalL].Shape = new Shape();
                            return;
                        case EMemberType.DiagonalL:
                            if (!data.DetailDataDict[EMemberType.VerticalL].IsActive) {
                                break;
                            }
                            data.DetailDataDict[EMemberType.VerticalL].Shape = new Shape();
                            return;
                        case EMemberType.DiagonalR:
                            if (!data.DetailDataDict[EMemberType.VerticalR].IsActive) {
                                break;
                            }
                            data.DetailDataDict[EMemberType.VerticalR].Shape = new Shape();
                            return;
                        case EMemberType.VerticalR:
                            // This case has the same effect as the three above it, written inline.
                            if (data.DetailDataDict[EMemberType.DiagonalR].IsActive) {
                                data.DetailDataDict[EMemberType.DiagonalR].Shape = new Shape();
                            }
                            break;
                    }
                }
            }
        }
    }
}
