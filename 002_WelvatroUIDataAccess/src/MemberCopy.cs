/*
 * Keeps the two braces of a V-brace pair in step when one of them is edited. A brace with a shape
 * passes its shape type, catalogue shape, weld-or-bolt choice and a copy of its material to the
 * partner on the same level while the partner is inactive. A brace set to None clears the
 * partner's shape while the partner is active. Nothing happens under the LicenseMinimumInternal
 * flag, for a member that is not a brace, or outside the BraceVToBeam configuration.
 */
using Welvatro.Data;

namespace Welvatro.UI.DataAccess {
    public static class MemberCopy {
        /// <summary>
        /// For V braces (BraceVToBeam), mirrors shape, type, connection and material onto the paired
        /// member on the same side, but only while that partner is inactive.
        /// </summary>
        public static void CopyVBraceMember(CommonData data, DetailData member) {
            // All three conditions must hold; otherwise the method returns with no change.
            if (!CommonDataStatic.LicenseMinimumInternal && member.IsBrace && data.BeamToColumnType == EJointConfiguration.BraceVToBeam) {
                if (member.ShapeName != "None") {
                    // Pairs are LowerLeft with LowerRight and UpperLeft with UpperRight; any other
                    // member type reaches default and returns.
                    switch (member.MemberType) {
                        default:
                            return;
                        case EMemberType.LowerLeft:
                            // An active partner is left untouched: break leaves the switch, and
                            // the method ends without copying.
                            if (data.DetailDataDict[EMemberType.LowerRight].IsActive) {
                                break;
                            }
                            data.DetailDataDict[EMemberType.LowerRight].ShapeType = member.ShapeType;
                            // The catalogue shape is assigned directly, unlike Material, which
                            // gets a ShallowCopy. ShapeName must be a catalogue key, or the lookup
                            // throws.
                            data.DetailDataDict[EMemberType.LowerRight].Shape = CommonDataStatic.AllShapes[member.ShapeName];
                            data.DetailDataDict[EMemberType.LowerRight].BraceToGussetWeldedOrBolted = member.BraceToGussetWeldedOrBolted;
                            data.DetailDataDict[EMemberType.LowerRight].Material = member.Material.ShallowCopy();
                            return;
                        case EMemberType.LowerRight:
                            if (data.DetailDataDict[EMemberType.LowerLeft].IsActive) {
                                break;
                            }
                            data.DetailDataDict[EMemberType.LowerLeft].ShapeType = member.ShapeType;
                            data.DetailDataDict[EMemberType.LowerLeft].Shape = CommonDataStatic.AllShapes[member.ShapeName];
                            data.DetailDataDict[EMemberType.LowerLeft].BraceToGussetWeldedOrBolted = member.BraceToGussetWeldedOrBolted;
                            data.DetailDataDict[EMemberType.LowerLeft].Material = member.Material.ShallowCopy();
                            return;
                        case EMemberType.UpperRight:
                            if (data.DetailDataDict[EMemberType.UpperLeft].IsActive) {
                                break;
                            }
                            data.DetailDataDict[EMemberType.UpperLeft].ShapeType = member.ShapeType;
                            data.DetailDataDict[EMemberType.UpperLeft].Shape = CommonDataStatic.AllShapes[member.ShapeName];
                            data.DetailDataDict[EMemberType.UpperLeft].BraceToGussetWeldedOrBolted = member.BraceToGussetWeldedOrBolted;
                            data.DetailDataDict[EMemberType.UpperLeft].Material = member.Material.ShallowCopy();
                            return;
                        case EMemberType.UpperLeft:
                            if (data.DetailDataDict[EMemberType.UpperRight].IsActive) {
                                break;
                            }
                            data.DetailDataDict[EMemberType.UpperRight].ShapeType = member.ShapeType;
                            data.DetailDataDict[EMemberType.UpperRight].Shape = CommonDataStatic.AllShapes[member.ShapeName];
                            data.DetailDataDict[EMemberType.UpperRight].BraceToGussetWeldedOrBolted = member.BraceToGussetWeldedOrBolted;
                            data.DetailDataDict[EMemberType.UpperRight].Material = member.Material.ShallowCopy();
                            return;
                    }
                } else if (member.ShapeName == "None") {
                    switch (member.MemberType) {
                        default:
                            return;
                        case EMemberType.LowerLeft:
                            if (!data.DetailDataDict[EMemberType.LowerRight].IsActive) {
                                break;
                            }
                            data.DetailDataDict[EMemberType.LowerRight].Shape = new Shape();
                            return;
                        case EMemberType.LowerRight:
                            if (!data.DetailDataDict[EMemberType.LowerLeft].IsActive) {
                                break;
                            }
                            data.DetailDataDict[EMemberType.LowerLeft].Shape = new Shape();
                            return;
                        case EMemberType.UpperRight:
                            if (!data.DetailDataDict[EMemberType.UpperLeft].IsActive) {
                                break;
                            }
                            data.DetailDataDict[EMemberType.UpperLeft].Shape = new Shape();
                            return;
                        case EMemberType.UpperLeft:
                            // Same effect as the other three cases, written with the test the
                            // other way round.
                            if (data.DetailDataDict[EMemberType.UpperRight].IsActive) {
                                data.DetailDataDict[EMemberType.UpperRight].Shape = new Shape();
                            }
                            break;
                    }
                }
            }
        }
    }
}
