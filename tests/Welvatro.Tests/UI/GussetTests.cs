/*
 * Exercises the gusset plate rules for brace connections. These cover which gusset fields stay
 * editable once others are set by hand, and squaring gusset corners for single, V and K braces and
 * undoing it. They also cover freezing and releasing computed values as user values, and copying a
 * V brace onto its partner. Tests make members active through Joint.Member, select a brace by
 * setting CommonData.MemberType, and flip the _User flags directly or by reflection. They then
 * call GussetSetDisabledFields.SetDisabledFields, which updates ManualFieldsList and the _Enabled
 * flags from those flags.
 */
using System.Linq;
using Welvatro.Data;
using Welvatro.UI.DataAccess;
using Xunit;

namespace Welvatro.Tests.UI
{
    public class GussetTests
    {
        private readonly CommonData _data = Joint.Open(EJointConfiguration.BraceToColumn);

        /// <summary>
        /// Activates the member as a W12X50 and also makes it the selected member, which the gusset
        /// rules read.
        /// </summary>
        private DetailData Brace(EMemberType memberType)
        {
            DetailData brace = Joint.Member(_data, memberType, "W12X50");
            _data.MemberType = memberType;
            return brace;
        }

        /// <summary>
        /// Sets the bool property named after the field with a "_User" suffix, then reapplies the
        /// rules. A field without such a property makes GetProperty return null and SetValue throw.
        /// </summary>
        private static void MakeManual(CommonData data, DetailData member, EGussetManualFields field)
        {
            typeof(BCGussetPlate).GetProperty(field + "_User").SetValue(member.BraceConnect.Gusset, true);
            GussetSetDisabledFields.SetDisabledFields(data, member);
        }

        [Fact]
        public void ManualFieldsLockInTheOrderTheyWereMade()
        {
            Joint.Member(_data, EMemberType.RightBeam, "W18X50");
            DetailData brace = Brace(EMemberType.UpperRight);
            BCGussetPlate gusset = brace.BraceConnect.Gusset;

            // Making the beam side manual locks DistanceFromWP.
            MakeManual(_data, brace, EGussetManualFields.BeamSide);
            Assert.False(gusset.DistanceFromWP_Enabled);
            Assert.True(gusset.BeamSide_Enabled);
            // The second manual field is appended after the first. In the asserts, only the last
            // one made stays enabled, CornerOffsetBeam is locked, and the column side stays free.
            MakeManual(_data, brace, EGussetManualFields.BeamSideFreeEdgeX);

            Assert.Equal(new[] { EGussetManualFields.BeamSide, EGussetManualFields.BeamSideFreeEdgeX }, gusset.ManualFieldsList.ToArray());
            Assert.False(gusset.BeamSide_Enabled);
            Assert.True(gusset.BeamSideFreeEdgeX_Enabled);
            Assert.False(gusset.CornerOffsetBeam_Enabled);
            Assert.True(gusset.ColumnSide_Enabled);

            // Clearing the flag and reapplying drops the field from the list. This re-enables
            // BeamSide and CornerOffsetBeam.
            gusset.BeamSideFreeEdgeX_User = false;
            GussetSetDisabledFields.SetDisabledFields(_data, brace);
            Assert.Equal(new[] { EGussetManualFields.BeamSide }, gusset.ManualFieldsList.ToArray());
            Assert.True(gusset.BeamSide_Enabled);
            Assert.True(gusset.CornerOffsetBeam_Enabled);

            // While a file is loading, clearing a flag leaves the list as it was. The flag is
            // static, so it stays set for the rest of this test.
            CommonDataStatic.LoadingFileInProgress = true;
            gusset.BeamSide_User = false;
            GussetSetDisabledFields.SetDisabledFields(_data, brace);
            Assert.Single(gusset.ManualFieldsList);
        }

        [Fact]
        public void VAndKBracesLockTheSharedSide()
        {
            _data.BeamToColumnType = EJointConfiguration.BraceVToBeam;
            DetailData upperLeft = Brace(EMemberType.UpperLeft);
            DetailData upperRight = Brace(EMemberType.UpperRight);
            // In a V pair, the column side of the selected brace is locked and its beam side stays
            // free.
            GussetSetDisabledFields.SetDisabledFields(_data, upperRight);
            Assert.False(upperRight.BraceConnect.Gusset.ColumnSide_Enabled);
            Assert.False(upperRight.BraceConnect.Gusset.ColumnSideFreeEdgeY_Enabled);
            Assert.True(upperRight.BraceConnect.Gusset.BeamSide_Enabled);

            // A K brace (two braces on a side with no beam) locks the beam side, whichever
            // member is selected.
            _data.BeamToColumnType = EJointConfiguration.BraceToColumn;
            // UpperLeft is still active from above, so the left side has two braces and no beam.
            // The beam side of LowerLeft is locked even though UpperRight is selected.
            DetailData lowerLeft = Brace(EMemberType.LowerLeft);
            _data.MemberType = EMemberType.UpperRight;
            GussetSetDisabledFields.SetDisabledFields(_data, lowerLeft);
            Assert.False(lowerLeft.BraceConnect.Gusset.BeamSide_Enabled);
            Assert.False(lowerLeft.BraceConnect.Gusset.BeamSideFreeEdgeX_Enabled);
            Assert.True(lowerLeft.BraceConnect.Gusset.ColumnSide_Enabled);

            // With the right beam added and LowerLeft selected, UpperRight's beam side is editable
            // again.
            Joint.Member(_data, EMemberType.RightBeam, "W18X50");
            _data.MemberType = EMemberType.LowerLeft;
            GussetSetDisabledFields.SetDisabledFields(_data, upperRight);
            Assert.True(upperRight.BraceConnect.Gusset.BeamSide_Enabled);
        }

        [Fact]
        public void SquaringAVBracePairAndUndoingIt()
        {
            _data.BeamToColumnType = EJointConfiguration.BraceVToBeam;
            DetailData left = Brace(EMemberType.UpperLeft);
            DetailData right = Brace(EMemberType.UpperRight);
            // The left gusset's beam-side free edge of 10 makes it the larger of the pair.
            left.BraceConnect.Gusset.BeamSideFreeEdgeY = 10;
            right.BraceConnect.Gusset.BeamSideFreeEdgeX = 3;
            right.BraceConnect.Gusset.ColumnSideFreeEdgeY = 4;
            left.BraceConnect.Gusset.ColumnSideFreeEdgeY = 4;

            // One call squares both braces: each beam-side free edge X is pinned as a user value,
            // and the right one is set to 0.
            GussetSquareCorners.SquareOrUndoCorners(_data, right);

            Assert.True(left.IsSquaredGusset && right.IsSquaredGusset);
            Assert.Equal((0.0, true), (right.BraceConnect.Gusset.BeamSideFreeEdgeX, right.BraceConnect.Gusset.BeamSideFreeEdgeX_User));
            Assert.True(left.BraceConnect.Gusset.BeamSideFreeEdgeX_User);
            // The larger gusset (left, by its beam-side extent) gets the square column corner.
            Assert.Equal((0.0, true), (left.BraceConnect.Gusset.ColumnSideFreeEdgeY, left.BraceConnect.Gusset.ColumnSideFreeEdgeY_User));
            Assert.Equal(4, right.BraceConnect.Gusset.ColumnSideFreeEdgeY);

            // The second call undoes all of it, including the manual field list.
            GussetSquareCorners.SquareOrUndoCorners(_data, right);
            Assert.False(left.IsSquaredGusset || right.IsSquaredGusset);
            Assert.False(left.BraceConnect.Gusset.ColumnSideFreeEdgeY_User || right.BraceConnect.Gusset.BeamSideFreeEdgeX_User);
            Assert.Empty(left.BraceConnect.Gusset.ManualFieldsList);
        }

        [Fact]
        public void SquaringAKBracePairGivesBothTheLongerBeamSide()
        {
            DetailData upper = Brace(EMemberType.UpperRight);
            DetailData lower = Brace(EMemberType.LowerRight);
            // Traced: the beam side of 12 plus the free edge of 3 gives 15 for both gussets, and
            // the free edge becomes 0.
            upper.BraceConnect.Gusset.ColumnSideFreeEdgeX = 5;
            upper.BraceConnect.Gusset.BeamSide = 12;
            upper.BraceConnect.Gusset.BeamSideFreeEdgeX = 3;

            GussetSquareCorners.SquareOrUndoCorners(_data, upper);

            Assert.Equal(15, lower.BraceConnect.Gusset.BeamSide);
            Assert.Equal(15, upper.BraceConnect.Gusset.BeamSide);
            Assert.True(upper.BraceConnect.Gusset.BeamSide_User && lower.BraceConnect.Gusset.BeamSide_User);
            Assert.Equal(0, upper.BraceConnect.Gusset.BeamSideFreeEdgeX);

            // Calling on the other brace of the pair still undoes both.
            GussetSquareCorners.SquareOrUndoCorners(_data, lower);
            Assert.False(upper.BraceConnect.Gusset.BeamSide_User || lower.IsSquaredGusset);
        }

        [Fact]
        public void SquaringASingleBracePinsItsOwnFreeEdges()
        {
            Joint.Member(_data, EMemberType.RightBeam, "W18X50");
            DetailData brace = Brace(EMemberType.UpperRight);
            brace.BraceConnect.Gusset.BeamSideFreeEdgeX = 2;
            brace.BraceConnect.Gusset.ColumnSideFreeEdgeY = 2;

            GussetSquareCorners.SquareOrUndoCorners(_data, brace);

            Assert.True(brace.IsSquaredGusset);
            Assert.Equal((0.0, 0.0), (brace.BraceConnect.Gusset.BeamSideFreeEdgeX, brace.BraceConnect.Gusset.ColumnSideFreeEdgeY));
            // The beam-side flag checked here is the one on CommonData, not the one on the gusset.
            Assert.True(_data.BeamSideFreeEdgeX_User && brace.BraceConnect.Gusset.ColumnSideFreeEdgeY_User);

            GussetSquareCorners.SquareOrUndoCorners(_data, brace);
            Assert.False(brace.IsSquaredGusset || brace.BraceConnect.Gusset.BeamSideFreeEdgeX_User);
        }

        [Fact]
        public void UserValuesAreFrozenAndReleased()
        {
            DetailData beam = Joint.Member(_data, EMemberType.RightBeam, "W18X50");
            DetailData brace = Brace(EMemberType.UpperRight);

            // Arguments true, false freeze the open joint's computed values: beam, splice,
            // stiffener and seismic settings.
            new UserValues().UpdateUserValues(_data, true, false);

            Assert.True(beam.WinConnect.ShearWebPlate.Thickness_User && beam.WinConnect.ShearWebPlate.Bolt.SpacingLongDir_User);
            Assert.True(beam.WinConnect.MomentDirectWeld.Top.FilletWeldW1_User && beam.WinConnect.Beam.TCope_User);
            Assert.True(_data.ColumnSplice.Bolt.EdgeDistLongDir_User && _data.ColumnStiffener.DThickness_User && _data.SeismicSettings.EndPlateBolt.NumberOfRows_User);
            // Two fields of each corner group are frozen; the third stays locked and computed.
            Assert.True(brace.BraceConnect.Gusset.CornerOffsetColumn_User && brace.BraceConnect.Gusset.BeamSideFreeEdgeX_User);
            // The beam side is among the fields left computed, and the manual list holds the four
            // frozen fields.
            Assert.False(brace.BraceConnect.Gusset.BeamSide_User);
            Assert.Equal(4, brace.BraceConnect.Gusset.ManualFieldsList.Count);
            Assert.False(CommonDataStatic.LoadingFileInProgress);

            // Passing false releases the same flags, empties the manual list and unlocks
            // DistanceFromWP.
            new UserValues().UpdateUserValues(_data, false, false);

            Assert.False(beam.WinConnect.ShearWebPlate.Thickness_User || _data.ColumnStiffener.DThickness_User);
            Assert.False(brace.BraceConnect.Gusset.BeamSide_User);
            Assert.Empty(brace.BraceConnect.Gusset.ManualFieldsList);
            Assert.True(brace.BraceConnect.Gusset.DistanceFromWP_Enabled);
        }

        [Fact]
        public void ProjectUserValuesCoverEveryConnection()
        {
            var connection = new ProjectConnection();
            connection.SetupProjectConnection();
            _data.ProjectFileStructure = new ProjectFileStructure();
            _data.ProjectFileStructure.ConnectionList.Add(connection);

            // With the last argument true, the flags are set on the project's connections and the
            // open joint is left unchanged.
            new UserValues().UpdateUserValues(_data, true, true);

            Assert.True(connection.DetailDataDict[EMemberType.LeftBeam].WinConnect.ShearClipAngle.BoltWebOnBeam.EdgeDistLongDir_User);
            Assert.False(_data.DetailDataDict[EMemberType.LeftBeam].WinConnect.ShearClipAngle.BoltWebOnBeam.EdgeDistLongDir_User);
        }

        [Fact]
        public void VBracePartnerTakesTheBrace()
        {
            _data.BeamToColumnType = EJointConfiguration.BraceVToBeam;
            DetailData brace = Joint.Member(_data, EMemberType.UpperRight, "2L4X4X1/2", EShapeType.DoubleAngle);
            brace.BraceToGussetWeldedOrBolted = EConnectionStyle.Bolted;
            brace.Material = CommonDataStatic.MaterialDict["A572-50"];

            // CopyVBraceMember gives UpperLeft the brace's shape, shape type, connection style and
            // a separate copy of the material.
            MemberCopy.CopyVBraceMember(_data, brace);

            DetailData partner = _data.DetailDataDict[EMemberType.UpperLeft];
            Assert.Equal(("2L4X4X1/2", EShapeType.DoubleAngle, EConnectionStyle.Bolted, "A572-50"), (partner.ShapeName, partner.ShapeType, partner.BraceToGussetWeldedOrBolted, partner.Material.Name));
            Assert.NotSame(brace.Material, partner.Material);

            // With the "None" shape, the partner becomes inactive.
            brace.Shape = CommonDataStatic.AllShapes["None"];
            MemberCopy.CopyVBraceMember(_data, brace);
            Assert.False(partner.IsActive);

            // Outside the V configuration, the copy does not reactivate the partner.
            _data.BeamToColumnType = EJointConfiguration.BraceToColumn;
            Joint.Member(_data, EMemberType.UpperRight, "L4X4X1/2", EShapeType.SingleAngle);
            MemberCopy.CopyVBraceMember(_data, brace);
            Assert.False(partner.IsActive);
        }
    }
}
