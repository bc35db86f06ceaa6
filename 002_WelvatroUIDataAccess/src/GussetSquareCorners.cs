/*
 * Toggles the squared-corner state of a brace gusset plate: a gusset already flagged as squared is
 * restored, and any other gusset is squared. Squaring zeroes free-edge dimensions, marks them as
 * user values and turns off related fields. For a V brace on a beam, or for a K brace, both
 * gussets of the pair change together, and one gusset's sizes decide the values they share.
 * Undoing clears the squared flag and the free-edge user marks on the same pair. After each batch
 * of changes, GussetSetDisabledFields.SetDisabledFields refreshes the affected member, and every
 * member named here must exist in data.DetailDataDict or the indexer throws.
 */
using Welvatro.Data;

namespace Welvatro.UI.DataAccess {
    public static class GussetSquareCorners {
        /// <summary>
        /// The choice rests only on the flag of the member passed in. When SquareCorners finds a
        /// user-set free edge it changes nothing but DistanceFromWP_Enabled and leaves the flag
        /// false, so the next call tries to square again.
        /// </summary>
        public static void SquareOrUndoCorners(CommonData data, DetailData member) {
            if (member.IsSquaredGusset) {
                SquareCornersUndo(data, member);
            } else {
                SquareCorners(data, member);
            }
        }

        /// <summary>
        /// Reverses SquareCorners. data.MemberType is set first, and the pair choice below reads
        /// it, so the chosen pair always includes the member being undone.
        /// </summary>
        private static void SquareCornersUndo(CommonData data, DetailData member) {
            data.MemberType = member.MemberType;
            DetailData firstMember;

            // A V brace pairs each diagonal with the vertical on the same side. A K brace
            // pairs the two diagonals or the two verticals.
            if (data.JointConfig == EJointConfiguration.BraceVToBeam || CommonMethods.IsKBrace(data, data.DetailDataDict[member.MemberType])) {
                DetailData secondMember;

                if (data.JointConfig == EJointConfiguration.BraceVToBeam) {
                    // In a V brace, lower members pair with each other and upper members pair with
                    // each other; for example, UpperLeft selects UpperRight and UpperLeft.
                    if (data.MemberType == EMemberType.LowerRight || data.MemberType == EMemberType.LowerLeft) {
                        firstMember = data.DetailDataDict[EMemberType.LowerRight];
                        secondMember = data.DetailDataDict[EMemberType.LowerLeft];
                        firstMember.IsSquaredGusset = false;
                        data.DetailDataDict[EMemberType.LowerLeft].IsSquaredGusset = false;
                    } else {
                        firstMember = data.DetailDataDict[EMemberType.UpperRight];
                        secondMember = data.DetailDataDict[EMemberType.UpperLeft];
                        firstMember.IsSquaredGusset = false;
                        data.DetailDataDict[EMemberType.UpperLeft].IsSquaredGusset = false;
                    }
                } else {
                    // In a K brace, the right-side members pair and the left-side members pair;
                    // LowerLeft or UpperLeft selects LowerLeft and UpperLeft.
                    if (data.MemberType == EMemberType.LowerRight || data.MemberType == EMemberType.UpperRight) {
                        firstMember = data.DetailDataDict[EMemberType.LowerRight];
                        secondMember = data.DetailDataDict[EMemberType.UpperRight];
                        firstMember.IsSquaredGusset = false;
                        data.DetailDataDict[EMemberType.UpperRight].IsSquaredGusset = false;
                    } else {
                        firstMember = data.DetailDataDict[EMemberType.LowerLeft];
                        secondMember = data.DetailDataDict[EMemberType.UpperLeft];
                        firstMember.IsSquaredGusset = false;
                        data.DetailDataDict[EMemberType.UpperLeft].IsSquaredGusset = false;
                    }
                    // Squaring a K brace sets BeamSide as a user value on both gussets, so both
                    // user marks are cleared here.
                    if (CommonMethods.IsKBrace(data, member)) {
                        firstMember.BraceConnect.Gusset.BeamSide_User = false;
                        secondMember.BraceConnect.Gusset.BeamSide_User = false;
                    }
                }
                // Both members of the pair lose their free-edge user marks, whichever one the call
                // came from.
                firstMember.BraceConnect.Gusset.BeamSideFreeEdgeX_User = false;
                firstMember.BraceConnect.Gusset.ColumnSideFreeEdgeY_User = false;
                secondMember.BraceConnect.Gusset.BeamSideFreeEdgeX_User = false;
                secondMember.BraceConnect.Gusset.ColumnSideFreeEdgeY_User = false;
                GussetSetDisabledFields.SetDisabledFields(data, firstMember);
                GussetSetDisabledFields.SetDisabledFields(data, secondMember);
            } else {
                // Without a pairing, only the member itself is restored.
                firstMember = data.DetailDataDict[member.MemberType];
                firstMember.BraceConnect.Gusset.BeamSideFreeEdgeX_User = false;
                firstMember.BraceConnect.Gusset.ColumnSideFreeEdgeY_User = false;
                GussetSetDisabledFields.SetDisabledFields(data, firstMember);
                // The flag is cleared last, after the fields are refreshed; SetDisabledFields does
                // not read it.
                data.DetailDataDict[member.MemberType].IsSquaredGusset = false;
            }
        }

        /// <summary>
        /// Squares only a gusset whose two free edges are both free of user marks; otherwise the
        /// only change is the DistanceFromWP_Enabled line below.
        /// </summary>
        private static void SquareCorners(CommonData data, DetailData member) {
            BCGussetPlate gusset = data.DetailDataDict[member.MemberType].BraceConnect.Gusset;
            // This field is turned off even when the checks below leave the gusset otherwise
            // untouched.
            gusset.DistanceFromWP_Enabled = false;
            if (!gusset.BeamSideFreeEdgeX_User && !gusset.ColumnSideFreeEdgeY_User) {
                // A single V brace has no partner, so it skips the pair logic and reaches the
                // single-gusset squaring at the end.
                if (!CommonMethods.IsSingleVBrace(data, member)) {
                    if (data.BeamToColumnType == EJointConfiguration.BraceVToBeam || CommonMethods.IsKBrace(data, data.DetailDataDict[member.MemberType])) {
                        DetailData firstMember;
                        DetailData secondMember;

                        // The pairs are chosen the same way as in SquareCornersUndo, but from
                        // member.MemberType, and both members are flagged as squared before any
                        // size changes.
                        if (data.BeamToColumnType == EJointConfiguration.BraceVToBeam) {
                            if (member.MemberType == EMemberType.LowerRight || member.MemberType == EMemberType.LowerLeft) {
                                firstMember = data.DetailDataDict[EMemberType.LowerRight];
                                secondMember = data.DetailDataDict[EMemberType.LowerLeft];
                                firstMember.IsSquaredGusset = true;
                                data.DetailDataDict[EMemberType.LowerLeft].IsSquaredGusset = true;
                            } else {
                                firstMember = data.DetailDataDict[EMemberType.UpperRight];
                                secondMember = data.DetailDataDict[EMemberType.UpperLeft];
                                firstMember.IsSquaredGusset = true;
                                data.DetailDataDict[EMemberType.UpperLeft].IsSquaredGusset = true;
                            }
                        } else if (member.MemberType == EMemberType.LowerRight || member.MemberType == EMemberType.UpperRight) {
                            firstMember = data.DetailDataDict[EMemberType.LowerRight];
                            secondMember = data.DetailDataDict[EMemberType.UpperRight];
                            firstMember.IsSquaredGusset = true;
                            data.DetailDataDict[EMemberType.UpperRight].IsSquaredGusset = true;
                        } else {
                            firstMember = data.DetailDataDict[EMemberType.LowerLeft];
                            secondMember = data.DetailDataDict[EMemberType.UpperLeft];
                            firstMember.IsSquaredGusset = true;
                            data.DetailDataDict[EMemberType.UpperLeft].IsSquaredGusset = true;
                        }
                        // Both gusset references are read from the chosen pair, so the order of
                        // the pair (first, second) decides which branch below favours which plate.
                        BCGussetPlate firstGusset = firstMember.BraceConnect.Gusset;
                        BCGussetPlate secondGusset = secondMember.BraceConnect.Gusset;
                        if (data.BeamToColumnType == EJointConfiguration.BraceVToBeam) {
                            // The gusset with the larger total beam-side Y extent (free edge plus
                            // both Lffy initial lengths) keeps control of the column-side edge.
                            // For example, with 2+5+3=10 against 8, only firstGusset's
                            // ColumnSideFreeEdgeY is zeroed and secondGusset's is disabled.
                            if (firstGusset.BeamSideFreeEdgeY + firstGusset.LffyBInitial + firstGusset.LffyCInitial > secondGusset.BeamSideFreeEdgeY + secondGusset.LffyBInitial + secondGusset.LffyCInitial) {
                                firstGusset.BeamSideFreeEdgeX = 0.0;
                                firstGusset.BeamSideFreeEdgeX_User = true;
                                firstGusset.DistanceFromWP_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, firstMember);
                                secondGusset.BeamSideFreeEdgeX = 0.0;
                                secondGusset.BeamSideFreeEdgeX_User = true;
                                secondGusset.DistanceFromWP_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, secondMember);
                                firstGusset.ColumnSideFreeEdgeY = 0.0;
                                firstGusset.ColumnSideFreeEdgeY_User = true;
                                GussetSetDisabledFields.SetDisabledFields(data, firstMember);
                                // These _Enabled assignments come after the last SetDisabledFields
                                // call in this branch, so these are the values left in place when
                                // the method returns.
                                firstGusset.BeamSide_Enabled = false;
                                secondGusset.BeamSide_Enabled = false;
                                secondGusset.ColumnSideFreeEdgeY_Enabled = false;
                            } else {
                                // This branch also runs on a tie, so equal totals give the
                                // column-side edge to secondGusset. The steps mirror the branch
                                // above with the two gussets swapped.
                                secondGusset.BeamSideFreeEdgeX = 0.0;
                                secondGusset.BeamSideFreeEdgeX_User = true;
                                secondGusset.DistanceFromWP_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, secondMember);
                                firstGusset.BeamSideFreeEdgeX = 0.0;
                                firstGusset.BeamSideFreeEdgeX_User = true;
                                firstGusset.DistanceFromWP_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, firstMember);
                                secondGusset.ColumnSideFreeEdgeY = 0.0;
                                secondGusset.ColumnSideFreeEdgeY_User = true;
                                GussetSetDisabledFields.SetDisabledFields(data, secondMember);
                                secondGusset.BeamSide_Enabled = false;
                                firstGusset.BeamSide_Enabled = false;
                                firstGusset.ColumnSideFreeEdgeY_Enabled = false;
                            }
                        } else if (CommonMethods.IsKBrace(data, data.DetailDataDict[member.MemberType])) {
                            // In a K brace, the gusset with the larger total column-side X extent
                            // (free edge plus both Lffx initial lengths) sets the shared BeamSide;
                            // a tie goes to the else branch, where secondGusset wins.
                            if (firstGusset.ColumnSideFreeEdgeX + firstGusset.LffxBInitial + firstGusset.LffxCInitial > secondGusset.ColumnSideFreeEdgeX + secondGusset.LffxBInitial + secondGusset.LffxCInitial) {
                                // The winner's BeamSide plus its beam-side free edge becomes both
                                // gussets' BeamSide. It is read before that free edge is zeroed
                                // further down: BeamSide 10 and BeamSideFreeEdgeX 2 give 12 on
                                // both. Zeroing first would drop the 2.
                                secondGusset.BeamSide = firstGusset.BeamSide + firstGusset.BeamSideFreeEdgeX;
                                secondGusset.BeamSide_User = true;
                                secondGusset.BeamSide_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, secondMember);
                                firstGusset.BeamSide = secondGusset.BeamSide;
                                firstGusset.BeamSide_User = true;
                                firstGusset.BeamSide_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, firstMember);
                                firstGusset.BeamSideFreeEdgeX = 0.0;
                                firstGusset.BeamSideFreeEdgeX_User = true;
                                firstGusset.DistanceFromWP_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, firstMember);
                                secondGusset.BeamSideFreeEdgeX = 0.0;
                                secondGusset.BeamSideFreeEdgeX_User = true;
                                secondGusset.DistanceFromWP_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, secondMember);
                                // Unlike the V case, both gussets get their column-side edge
                                // zeroed, and both lose that field.
                                firstGusset.ColumnSideFreeEdgeY = 0.0;
                                firstGusset.ColumnSideFreeEdgeY_User = true;
                                GussetSetDisabledFields.SetDisabledFields(data, firstMember);
                                secondGusset.ColumnSideFreeEdgeY = 0.0;
                                secondGusset.ColumnSideFreeEdgeY_User = true;
                                GussetSetDisabledFields.SetDisabledFields(data, secondMember);
                                firstGusset.ColumnSideFreeEdgeY_Enabled = false;
                                secondGusset.ColumnSideFreeEdgeY_Enabled = false;
                            } else {
                                // Mirror of the branch above, with secondGusset's BeamSide plus
                                // its free edge setting the shared value.
                                firstGusset.BeamSide = secondGusset.BeamSide + secondGusset.BeamSideFreeEdgeX;
                                firstGusset.BeamSide_User = true;
                                firstGusset.BeamSide_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, firstMember);
                                secondGusset.BeamSide = firstGusset.BeamSide;
                                secondGusset.BeamSide_User = true;
                                secondGusset.BeamSide_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, secondMember);
                                firstGusset.BeamSideFreeEdgeX = 0.0;
                                firstGusset.BeamSideFreeEdgeX_User = true;
                                firstGusset.DistanceFromWP_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, firstMember);
                                secondGusset.BeamSideFreeEdgeX = 0.0;
                                secondGusset.BeamSideFreeEdgeX_User = true;
                                secondGusset.DistanceFromWP_Enabled = false;
                                GussetSetDisabledFields.SetDisabledFields(data, secondMember);
                                firstGusset.ColumnSideFreeEdgeY = 0.0;
                                firstGusset.ColumnSideFreeEdgeY_User = true;
                                GussetSetDisabledFields.SetDisabledFields(data, firstMember);
                                secondGusset.ColumnSideFreeEdgeY = 0.0;
                                secondGusset.ColumnSideFreeEdgeY_User = true;
                                GussetSetDisabledFields.SetDisabledFields(data, secondMember);
                                secondGusset.ColumnSideFreeEdgeY_Enabled = false;
                                firstGusset.ColumnSideFreeEdgeY_Enabled = false;
                            }
                        }
                        // The pair has been handled, so the single-gusset squaring below must not
                        // run as well.
                        return;
                    }
                }
                // For a single gusset, both free edges go to 0 and the member is flagged as
                // squared; the two user marks set here are the ones on data, not on the gusset.
                gusset.BeamSideFreeEdgeX = 0.0;
                data.BeamSideFreeEdgeX_User = true;
                gusset.ColumnSideFreeEdgeY = 0.0;
                data.ColumnSideFreeEdgeY_User = true;
                data.DetailDataDict[member.MemberType].IsSquaredGusset = true;
            }
        }
    }
}
