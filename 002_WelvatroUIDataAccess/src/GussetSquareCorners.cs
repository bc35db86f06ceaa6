namespace Welvatro.UI.DataAccess {
    /// <summary>
    /// Squares or restores the gusset corners of a brace member, pairing it with its partner member
    /// where the joint shares a gusset.
    /// </summary>
    public static class GussetSquareCorners {
        /// <summary>
        /// Toggles on the member's IsSquaredGusset flag, so calling it twice restores the original
        /// state.
        /// </summary>
        public static void SquareOrUndoCorners(CommonData data, Welvatro.Data.DetailData member) {
            if (member.IsSquaredGusset) {
                SquareCornersUndo(data, member);
            } else {
                SquareCorners(data, member);
            }
        }

        /// <summary>
        /// Clears the squared flag and the user overrides on the free edges so the gusset
        /// dimensions are computed again. Paired members are always cleared together, so one side
        /// is never left squared while the other is not.
        /// </summary>
        private static void SquareCornersUndo(CommonData data, Welvatro.Data.DetailData member) {
            // Later checks read data.MemberType, so it must be set before the branch below.
            data.MemberType = member.MemberType;
            Welvatro.Data.DetailData detailData;

            // WshapeDoubler pairs each diagonal with the vertical on the same side. A K brace
            // pairs the two diagonals or the two verticals.
            if (data.JointConfig == Welvatro.Data.EJointConfiguration.BraceVToBeam || CommonMethods.IsKBrace(data, data.DetailDataDict[member.MemberType])) {
                Welvatro.Data.DetailData detailData2;

                if (data.JointConfig == Welvatro.Data.EJointConfiguration.BraceVToBeam) {
                    if (data.MemberType == Welvatro.Data.EMemberType.LowerRight || data.MemberType == Welvatro.Data.EMemberType.LowerLeft) {
                        detailData = data.DetailDataDict[Welvatro.Data.EMemberType.LowerRight];
                        detailData2 = data.DetailDataDict[Welvatro.Data.EMemberType.LowerLeft];
                        detailData.IsSquaredGusset = false;
                        data.DetailDataDict[Welvatro.Data.EMemberType.LowerLeft].IsSquaredGusset = false;
                    } else {
                        detailData = data.DetailDataDict[Welvatro.Data.EMemberType.UpperRight];
                        detailData2 = data.DetailDataDict[Welvatro.Data.EMemberType.UpperLeft];
                        detailData.IsSquaredGusset = false;
                        data.DetailDataDict[Welvatro.Data.EMemberType.UpperLeft].IsSquaredGusset = false;
                    }
                } else {
                    if (data.MemberType == Welvatro.Data.EMemberType.LowerRight || data.MemberType == Welvatro.Data.EMemberType.UpperRight) {
                        detailData = data.DetailDataDict[Welvatro.Data.EMemberType.LowerRight];
                        detailData2 = data.DetailDataDict[Welvatro.Data.EMemberType.UpperRight];
                        detailData.IsSquaredGusset = false;
                        data.DetailDataDict[Welvatro.Data.EMemberType.UpperRight].IsSquaredGusset = false;
                    } else {
                        detailData = data.DetailDataDict[Welvatro.Data.EMemberType.LowerLeft];
                        detailData2 = data.DetailDataDict[Welvatro.Data.EMemberType.UpperLeft];
                        detailData.IsSquaredGusset = false;
                        data.DetailDataDict[Welvatro.Data.EMemberType.UpperLeft].IsSquaredGusset = false;
                    }
                    // Only a K brace had BeamSide forced when squaring, so only then is that
                    // override released.
                    if (CommonMethods.IsKBrace(data, member)) {
                        detailData.BraceConnect.Gusset.BeamSide_User = false;
                        detailData2.BraceConnect.Gusset.BeamSide_User = false;
                    }
                }
                detailData.BraceConnect.Gusset.BeamSideFreeEdgeX_User = false;
                detailData.BraceConnect.Gusset.ColumnSideFreeEdgeY_User = false;
                detailData2.BraceConnect.Gusset.BeamSideFreeEdgeX_User = false;
                detailData2.BraceConnect.Gusset.ColumnSideFreeEdgeY_User = false;
                // Both gussets are refreshed after their flags change, so the enabled fields match
                // the cleared overrides.
                GussetSetDisabledFields.SetDisabledFields(data, detailData);
                GussetSetDisabledFields.SetDisabledFields(data, detailData2);
            } else {
                // A single member: only its own overrides and flag are reset.
                detailData = data.DetailDataDict[member.MemberType];
                detailData.BraceConnect.Gusset.BeamSideFreeEdgeX_User = false;
                detailData.BraceConnect.Gusset.ColumnSideFreeEdgeY_User = false;
                GussetSetDisabledFields.SetDisabledFields(data, detailData);
                // The flag is cleared last, after the fields are refreshed; SetDisabledFields does
                // not read it.
                data.DetailDataDict[member.MemberType].IsSquaredGusset = false;
            }
        }

        /// <summary>
        /// Sets the free edges to zero so the gusset corners become square. This runs only when
        /// neither free edge has a user override, so manual values are never overwritten.
        /// </summary>
        private static void SquareCorners(CommonData data, Welvatro.Data.DetailData member) {
            Welvatro.Data.BCGussetPlate gusset = data.DetailDataDict[member.MemberType].BraceConnect.Gusset;
            // Distance from the work point no longer applies once the corners are forced, so it is
            // disabled on every path.
            gusset.DistanceFromWP_Enabled = false;
            if (!gusset.BeamSideFreeEdgeX_User && !gusset.ColumnSideFreeEdgeY_User) {
                // A single V brace has no partner member and falls through to the single-member
                // code at the end.
                if (!CommonMethods.IsSingleVBrace(data, member)) {
                    // This tests data.BeamToColumnType, while the undo path tests
                    // data.JointConfig.
                    if (data.BeamToColumnType == Welvatro.Data.EJointConfiguration.BraceVToBeam || CommonMethods.IsKBrace(data, data.DetailDataDict[member.MemberType])) {
                        Welvatro.Data.DetailData detailData2;
                        Welvatro.Data.DetailData detailData3;

                        if (data.BeamToColumnType == Welvatro.Data.EJointConfiguration.BraceVToBeam) {
                            if (member.MemberType == Welvatro.Data.EMemberType.LowerRight || member.MemberType == Welvatro.Data.EMemberType.LowerLeft) {
                                detailData2 = data.DetailDataDict[Welvatro.Data.EMemberType.LowerRight];
                                detailData3 = data.DetailDataDict[Welvatro.Data.EMemberType.LowerLeft];
                                detailData2.IsSquaredGusset = true;
                                data.DetailDataDict[Welvatro.Data.EMemberType.LowerLeft].IsSquaredGusset = true;
                            } else {
                                detailData2 = data.DetailDataDict[Welvatro.Data.EMemberType.UpperRight];
                                detailData3 = data.DetailDataDict[Welvatro.Data.EMemberType.UpperLeft];
                                detailData2.IsSquaredGusset = true;
                                data.DetailDataDict[Welvatro.Data.EMemberType.UpperLeft].IsSquaredGusset = true;
                            }
                        } else if (member.MemberType == Welvatro.Data.EMemberType.LowerRight || member.MemberType == Welvatro.Data.EMemberType.UpperRight) {
                            detailData2 = data.DetailDataDict[Welvatro.Data.EMemberType.LowerRight];
                            detailData3 = data.DetailDataDict[Welvatro.Data.EMemberType.UpperRight];
                            detailData2.IsSquaredGusset = true;
                            data.DetailDataDict[Welvatro.Data.EMemberType.UpperRight].IsSquaredGusset = true;
                        } else {
                            detailData2 = data.DetailDataDict[Welvatro.Data.EMemberType.LowerLeft];
                            detailData3 = data.DetailDataDict[Welvatro.Data.EMemberType.UpperLeft];
                            detailData2.IsSquaredGusset = true;
                            data.DetailDataDict[Welvatro.Data.EMemberType.UpperLeft].IsSquaredGusset = true;
                        }
                        // detailData2 is the left or first member of the pair and detailData3 the
                        // right or second.
                        Welvatro.Data.BCGussetPlate gusset2 = detailData2.BraceConnect.Gusset;
                        Welvatro.Data.BCGussetPlate gusset3 = detailData3.BraceConnect.Gusset;
                        if (data.BeamToColumnType == Welvatro.Data.EJointConfiguration.BraceVToBeam) {
                            // The gusset with the larger total beam-side Y extent (free edge plus
                            // both Lffy initial lengths) keeps control of the column-side edge.
                            // For example, with 2+5+3=10 against 8, only gusset2's
                            // ColumnSideFreeEdgeY is zeroed and gusset3's is disabled.
                            if (gusset2.BeamSideFreeEdgeY + gusset2.LffyBInitial + gusset2.LffyCInitial > gusset3.BeamSideFreeEdgeY + gusset3.LffyBInitial + gusset3.LffyCInitial) {
                                gusset2.BeamSideFreeEdgeX = 0.0;
                                gusset2.BeamSideFreeEdgeX_User = true;
                                gusset2.DistanceFromWP_Enabled = false;
                                // SetDisabledFields is called after each group of changes, so
                                // field states stay consistent with every override as it is set.
                                GussetSetDisabledFields.SetDisabledFields(data, detailData2);
                                gusset3.BeamSideFreeEdgeX = 0.0;
                                gusset3.BeamSideFreeEdgeX_User = true;
                                gusset3.DistanceFromWP_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, detailData3);
                                gusset2.ColumnSideFreeEdgeY = 0.0;
                                gusset2.ColumnSideFreeEdgeY_User = true;
                                GussetSetDisabledFields.SetDisabledFields(data, detailData2);
                                gusset2.BeamSide_Enabled = false;
                                gusset3.BeamSide_Enabled = false;
                                gusset3.ColumnSideFreeEdgeY_Enabled = false;
                            } else {
                                gusset3.BeamSideFreeEdgeX = 0.0;
                                gusset3.BeamSideFreeEdgeX_User = true;
                                gusset3.DistanceFromWP_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, detailData3);
                                gusset2.BeamSideFreeEdgeX = 0.0;
                                gusset2.BeamSideFreeEdgeX_User = true;
                                gusset2.DistanceFromWP_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, detailData2);
                                gusset3.ColumnSideFreeEdgeY = 0.0;
                                gusset3.ColumnSideFreeEdgeY_User = true;
                                GussetSetDisabledFields.SetDisabledFields(data, detailData3);
                                gusset3.BeamSide_Enabled = false;
                                gusset2.BeamSide_Enabled = false;
                                gusset2.ColumnSideFreeEdgeY_Enabled = false;
                            }
                        } else if (CommonMethods.IsKBrace(data, data.DetailDataDict[member.MemberType])) {
                            // For a K brace, the gusset with the longer column-side X extent sets
                            // the shared BeamSide. Its BeamSide plus its free edge X becomes the
                            // beam side of both plates, so both keep the same outer edge once X is
                            // zeroed. For example, BeamSide 12 with free edge 3 gives 15 for both.
                            if (gusset2.ColumnSideFreeEdgeX + gusset2.LffxBInitial + gusset2.LffxCInitial > gusset3.ColumnSideFreeEdgeX + gusset3.LffxBInitial + gusset3.LffxCInitial) {
                                // The sum must be taken before BeamSideFreeEdgeX is zeroed further
                                // down. If the order is changed, the free edge length is lost.
                                gusset3.BeamSide = gusset2.BeamSide + gusset2.BeamSideFreeEdgeX;
                                gusset3.BeamSide_User = true;
                                gusset3.BeamSide_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, detailData3);
                                gusset2.BeamSide = gusset3.BeamSide;
                                gusset2.BeamSide_User = true;
                                gusset2.BeamSide_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, detailData2);
                                gusset2.BeamSideFreeEdgeX = 0.0;
                                gusset2.BeamSideFreeEdgeX_User = true;
                                gusset2.DistanceFromWP_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, detailData2);
                                gusset3.BeamSideFreeEdgeX = 0.0;
                                gusset3.BeamSideFreeEdgeX_User = true;
                                gusset3.DistanceFromWP_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, detailData3);
                                gusset2.ColumnSideFreeEdgeY = 0.0;
                                gusset2.ColumnSideFreeEdgeY_User = true;
                                GussetSetDisabledFields.SetDisabledFields(data, detailData2);
                                gusset3.ColumnSideFreeEdgeY = 0.0;
                                gusset3.ColumnSideFreeEdgeY_User = true;
                                GussetSetDisabledFields.SetDisabledFields(data, detailData3);
                                gusset2.ColumnSideFreeEdgeY_Enabled = false;
                                gusset3.ColumnSideFreeEdgeY_Enabled = false;
                            } else {
                                gusset2.BeamSide = gusset3.BeamSide + gusset3.BeamSideFreeEdgeX;
                                gusset2.BeamSide_User = true;
                                gusset2.BeamSide_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, detailData2);
                                gusset3.BeamSide = gusset2.BeamSide;
                                gusset3.BeamSide_User = true;
                                gusset3.BeamSide_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, detailData3);
                                gusset2.BeamSideFreeEdgeX = 0.0;
                                gusset2.BeamSideFreeEdgeX_User = true;
                                gusset2.DistanceFromWP_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, detailData2);
                                gusset3.BeamSideFreeEdgeX = 0.0;
                                gusset3.BeamSideFreeEdgeX_User = true;
                                gusset3.DistanceFromWP_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, detailData3);
                                gusset2.ColumnSideFreeEdgeY = 0.0;
                                gusset2.ColumnSideFreeEdgeY_User = true;
                                GussetSetDisabledFields.SetDisabledFields(data, detailData2);
                                gusset3.ColumnSideFreeEdgeY = 0.0;
                                gusset3.ColumnSideFreeEdgeY_User = true;
                                GussetSetDisabledFields.SetDisabledFields(data, detailData3);
                                gusset3.ColumnSideFreeEdgeY_Enabled = false;
                                gusset2.ColumnSideFreeEdgeY_Enabled = false;
                            }
                        }
                        // Paired members are finished here and must not fall through to the
                        // single-member code below.
                        return;
                    }
                }
                // In the single-member path the user flags are set on data, not on the gusset. The
                // IsSquaredGusset flag is set only when the corners were actually squared.
                gusset.BeamSideFreeEdgeX = 0.0;
                data.BeamSideFreeEdgeX_User = true;
                gusset.ColumnSideFreeEdgeY = 0.0;
                data.ColumnSideFreeEdgeY_User = true;
                data.DetailDataDict[member.MemberType].IsSquaredGusset = true;
            }
        }
    }
}
