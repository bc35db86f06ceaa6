/*
 * Exercises a ProjectConnection set up with its seven members, and the static helpers in
 * ListMethods, MiscMethods and ShapesFilteredDicts that read them. The connection's DetailDataDict
 * is the shared input: changing a member's shape, web orientation, axial load or shear connection
 * changes which shear and moment choices are offered, and changing the connection type or primary
 * member type resets shapes and enabled flags. Some helpers read CommonDataStatic.DetailDataDict
 * and BeamToColumnType rather than arguments, so JointQueries assigns those first. Shape lists
 * come from the catalogue loaded by DataState.Reset, filtered by shape type, units and material.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Welvatro.Data;
using Xunit;

namespace Welvatro.Tests.Data
{
    public class JointTests
    {
        /// <summary>
        /// Field initialisers and the constructor run anew for each test, so every test gets a
        /// fresh connection, set up after the static reset.
        /// </summary>
        private readonly ProjectConnection _connection = new ProjectConnection();

        public JointTests()
        {
            DataState.Reset();
            _connection.SetupProjectConnection();
        }

        /// <summary>
        /// Each access reads the connection's DetailDataDict again, so changes made to members here
        /// are seen through the connection.
        /// </summary>
        private Dictionary<EMemberType, DetailData> Members => _connection.DetailDataDict;

        [Fact]
        public void UnlicensedShearChoices()
        {
            // A right beam starts with single plate and clip angle, a column splice offers the two
            // flange-plate choices, and a beam-to-column-flange joint with no beam given offers
            // none.
            Assert.Equal(new[] { EShearCarriedBy.SinglePlate, EShearCarriedBy.ClipAngle }, _connection.DictShearCarriedByRightBeam.Keys.ToArray());
            Assert.Equal(new[] { EShearCarriedBy.FlangePlate, EShearCarriedBy.FlangeAndWebPlate },
                ListMethods.GetShearDict(EJointConfiguration.ColumnSplice, Members, Members[EMemberType.RightBeam]).Keys.ToArray());
            Assert.Empty(ListMethods.GetShearDict(EJointConfiguration.BeamToColumnFlange, Members, null));

            // An HSS column with a brace on the beam's side offers the single plate only, and with
            // an axial load no clip angle.
            _connection.MemberTypePrimary = EShapeType.HollowSteelSection;
            _connection.ShapeNameUpperLeft = "L4X4X1/2";
            Assert.Equal(new[] { EShearCarriedBy.SinglePlate }, _connection.DictShearCarriedByLeftBeam.Keys.ToArray());
            Members[EMemberType.RightBeam].AxialTension = 10;
            Assert.Equal(new[] { EShearCarriedBy.SinglePlate }, _connection.DictShearCarriedByRightBeam.Keys.ToArray());
        }

        [Fact]
        public void UnlicensedMomentChoices()
        {
            // Without seismic settings the right beam may carry no moment or be directly welded;
            // the seismic preference removes the welded choice.
            Assert.Equal(new[] { EMomentCarriedBy.NoMoment, EMomentCarriedBy.DirectlyWelded }, _connection.DictMomentCarriedByRightBeam.Keys.ToArray());

            CommonDataStatic.Preferences.Seismic = ESeismic.Seismic;
            Assert.Equal(new[] { EMomentCarriedBy.NoMoment }, _connection.DictMomentCarriedByRightBeam.Keys.ToArray());

            // With the primary web out of plane the welded choice returns while shear is by single
            // plate and drops again with an end plate, so the moment choices also follow the shear
            // connection.
            Members[EMemberType.PrimaryMember].WebOrientation = EWebOrientation.OutOfPlane;
            Members[EMemberType.RightBeam].ShearConnection = EShearCarriedBy.SinglePlate;
            Assert.Equal(new[] { EMomentCarriedBy.NoMoment, EMomentCarriedBy.DirectlyWelded }, _connection.DictMomentCarriedByRightBeam.Keys.ToArray());
            Members[EMemberType.RightBeam].ShearConnection = EShearCarriedBy.EndPlate;
            Assert.Equal(new[] { EMomentCarriedBy.NoMoment }, _connection.DictMomentCarriedByRightBeam.Keys.ToArray());

            Assert.Equal(new[] { EMomentCarriedBy.NoMoment, EMomentCarriedBy.DirectlyWelded },
                ListMethods.GetMomentDict(EJointConfiguration.BraceVToBeam, Members, Members[EMemberType.LeftBeam], EShearCarriedBy.ClipAngle, false, false).Keys.ToArray());
            // With the first flag true on a beam-to-girder joint only NoMoment remains, while the
            // BraceVToBeam call above still offers both.
            Assert.Equal(new[] { EMomentCarriedBy.NoMoment },
                ListMethods.GetMomentDict(EJointConfiguration.BeamToGirder, Members, Members[EMemberType.LeftBeam], EShearCarriedBy.ClipAngle, true, false).Keys.ToArray());

            // A brace on the lower right removes the welded choice for the right beam in a
            // BraceVToBeam joint, while the left beam above kept it.
            _connection.ShapeNameLowerRight = "L4X4X1/2";
            Assert.Equal(new[] { EMomentCarriedBy.NoMoment },
                ListMethods.GetMomentDict(EJointConfiguration.BraceVToBeam, Members, Members[EMemberType.RightBeam], EShearCarriedBy.ClipAngle, false, false).Keys.ToArray());
        }

        [Fact]
        public void ShapesAreFilteredByTypeUnitsAndMaterial()
        {
            // Lists end with None and, under US units, hold only US shapes.
            Assert.Equal(new[] { "W18X50", "W16X26", "W14X90", "W12X50", "W12X14", "None" }, _connection.ShapeList(EShapeType.WideFlange));
            Assert.Equal(new[] { "HSS8X8X1/2", "HSS6X6X3/8", "HSS6X4X1/4", "None" }, _connection.ShapeList(EShapeType.HollowSteelSection));
            // Filtering HSS by A1085 drops HSS6X4X1/4, and no channel passes that material,
            // leaving only None, so even an empty result keeps that entry.
            Assert.Equal(new[] { "HSS8X8X1/2", "HSS6X6X3/8", "None" },
                ShapesFilteredDicts.ShapesFiltered("A1085", EShapeType.HollowSteelSection, EUnit.US).Keys.ToArray());
            Assert.Equal(new[] { "L102X102X12.7", "L76X76X9.5", "None" },
                ShapesFilteredDicts.ShapesFiltered(string.Empty, EShapeType.SingleAngle, EUnit.Metric).Keys.ToArray());
            Assert.Equal(new[] { "None" }, ShapesFilteredDicts.ShapesFiltered("A1085", EShapeType.SingleChannel, EUnit.US).Keys.ToArray());

            // ShapeList follows the current units, so after the switch the channels are metric.
            CommonDataStatic.Units = EUnit.Metric;
            Assert.Equal(new[] { "C310X30.8", "C250X22.8", "None" }, _connection.ShapeList(EShapeType.SingleChannel));
        }

        [Fact]
        public void ProjectConnectionSetsUpSevenMembersAndFollowsItsType()
        {
            // Setup creates seven members, the same in the dictionary and in DetailDataList; a new
            // connection is brace-to-column with no lower-left brace chosen but that slot enabled.
            Assert.Equal(7, Members.Count);
            Assert.Equal(Members.Values, _connection.DetailDataList);
            Assert.Equal(EJointConfiguration.BraceToColumn, _connection.ConnectionType);
            Assert.Equal("None", _connection.ShapeNameLowerLeft);
            Assert.True(_connection.IsLowerLeftBraceEnabled);
            Assert.Equal(new[] { EShapeType.WideFlange, EShapeType.HollowSteelSection }, _connection.ProjectMemberTypePrimaryDict.Keys.ToArray());

            // Setting a shape name puts the catalogue shape on the member and enables that beam.
            _connection.ShapeNamePrimary = "W14X90";
            _connection.ShapeNameRightBeam = "W18X50";
            Assert.Equal(14.0, Members[EMemberType.PrimaryMember].Shape.d);
            Assert.True(_connection.IsEnabledRightBeam);

            // Switching the primary type to HSS clears the right beam back to None and fills the
            // primary list with HSS names.
            _connection.MemberTypePrimary = EShapeType.HollowSteelSection;
            Assert.Equal("None", _connection.ShapeNameRightBeam);
            Assert.Contains("HSS6X6X3/8", _connection.ShapeListPrimary);

            _connection.ShapeNameRightBeam = "W18X50";
            // BeamToGirder forces the primary back to wide flange, clears the beam, disables the
            // upper-right brace and leaves one primary type to choose.
            _connection.ConnectionType = EJointConfiguration.BeamToGirder;
            Assert.Equal(EShapeType.WideFlange, _connection.MemberTypePrimary);
            Assert.Equal("None", _connection.ShapeNameRightBeam);
            Assert.False(_connection.IsUpperRightBraceEnabled);
            Assert.Single(_connection.ProjectMemberTypePrimaryDict);

            // A beam splice disables the primary member and leaves its list with only None.
            _connection.ConnectionType = EJointConfiguration.BeamSplice;
            Assert.False(_connection.IsPrimaryMemberEnabled);
            Assert.Equal(new[] { "None" }, _connection.ShapeListPrimary);

            // A dirty connection shows UPDATE instead of its capacity; otherwise the capacity
            // shows to two decimals, 0.8567 as 0.86.
            _connection.IsDirty = true;
            Assert.Equal("UPDATE", _connection.GaugeCapacityString);
            _connection.IsDirty = false;
            _connection.GaugeCapacity = 0.8567;
            Assert.Equal("0.86", _connection.GaugeCapacityString);
        }

        [Fact]
        public void JointQueries()
        {
            // These helpers read the static member dictionary and joint type, so the test points
            // them at this connection's members first.
            CommonDataStatic.DetailDataDict = Members;
            CommonDataStatic.BeamToColumnType = EJointConfiguration.BraceToColumn;
            _connection.ShapeNameLeftBeam = "W12X14";

            // In a brace-to-column joint the upper-right brace counts as without a beam, while the
            // lower-left brace does not once the left beam has W12X14, the right beam itself does
            // not count, and in a BraceVToBeam joint the upper-right brace no longer counts.
            Assert.True(MiscMethods.IsBraceWithoutBeam(Members[EMemberType.UpperRight]));
            Assert.False(MiscMethods.IsBraceWithoutBeam(Members[EMemberType.LowerLeft]));
            Assert.False(MiscMethods.IsBraceWithoutBeam(Members[EMemberType.RightBeam]));
            CommonDataStatic.BeamToColumnType = EJointConfiguration.BraceVToBeam;
            Assert.False(MiscMethods.IsBraceWithoutBeam(Members[EMemberType.UpperRight]));

            // IsPrimaryMemberOutOfPlane follows the primary member's WebOrientation in the static
            // dictionary.
            Assert.False(MiscMethods.IsPrimaryMemberOutOfPlane);
            Members[EMemberType.PrimaryMember].WebOrientation = EWebOrientation.OutOfPlane;
            Assert.True(MiscMethods.IsPrimaryMemberOutOfPlane);

            // ComponentMinusOne maps RightBeam to PrimaryMember, UpperLeft to LowerRight and
            // PrimaryMember round to UpperLeft; BeamComponentFromBrace maps each brace to the beam
            // on its side.
            Assert.Equal(EMemberType.PrimaryMember, MiscMethods.ComponentMinusOne(EMemberType.RightBeam));
            Assert.Equal(EMemberType.LowerRight, MiscMethods.ComponentMinusOne(EMemberType.UpperLeft));
            Assert.Equal(EMemberType.UpperLeft, MiscMethods.ComponentMinusOne(EMemberType.PrimaryMember));
            Assert.Equal(EMemberType.RightBeam, MiscMethods.BeamComponentFromBrace(EMemberType.LowerRight));
            Assert.Equal(EMemberType.LeftBeam, MiscMethods.BeamComponentFromBrace(EMemberType.UpperLeft));
        }

        [Fact]
        public void MomentIsValidForAGirderOnlyWithAlignedBeamsClearOfItsFillet()
        {
            // The right beam is passed both as one of the pair and again as the last argument.
            DetailData girder = Members[EMemberType.PrimaryMember], right = Members[EMemberType.RightBeam], left = Members[EMemberType.LeftBeam];
            girder.Shape = CommonDataStatic.AllShapes["W18X50"];
            right.Shape = CommonDataStatic.AllShapes["W12X50"];

            // Both beams must be in the joint.
            Assert.False(MiscMethods.IsMomentValidForGrider(girder, right, left, right));
            left.Shape = CommonDataStatic.AllShapes["W12X14"];
            Assert.True(MiscMethods.IsMomentValidForGrider(girder, right, left, right));

            // A beam deeper than the girder's depth less its fillet and an inch.
            right.Shape = new Shape { Name = "W16 deep", DisplayDepth = 16, d = 16.5 };
            Assert.False(MiscMethods.IsMomentValidForGrider(girder, right, left, right));

            // With W12X50 restored, a top elevation of 1 takes the beams out of line and the check
            // fails.
            right.Shape = CommonDataStatic.AllShapes["W12X50"];
            right.WinConnect.Beam.TopElValue = 1;
            Assert.False(MiscMethods.IsMomentValidForGrider(girder, right, left, right));

            // With elevations matched again, a bottom flange plate thickness of 6 also fails the
            // check.
            right.WinConnect.Beam.TopElValue = 0;
            right.WinConnect.MomentFlangePlate.BottomThickness = 6;
            Assert.False(MiscMethods.IsMomentValidForGrider(girder, right, left, right));
        }

        [Fact]
        public void ClipAngleStaggerFollowsTheRowCounts()
        {
            var clipAngle = new WCShearClipAngle();
            // With four user-set rows on the beam web, FigureOutBoltStagger picks OneLessRow and
            // disables the lower bolts.
            clipAngle.BoltWebOnBeam.NumberOfRows = 4;
            clipAngle.BoltWebOnBeam.NumberOfRows_User = true;
            MiscMethods.FigureOutBoltStagger(clipAngle);
            Assert.False(clipAngle.IsBoltsLowerEnabled);
            Assert.Equal(EBoltStagger.OneLessRow, clipAngle.BoltStagger);

            // Once the beam rows are no longer user-set, the stagger falls back to None.
            clipAngle.BoltWebOnBeam.NumberOfRows_User = false;
            MiscMethods.FigureOutBoltStagger(clipAngle);
            Assert.Equal(EBoltStagger.None, clipAngle.BoltStagger);

            // A hand-chosen Beam stagger is kept while the support rows are user-set, and with six
            // beam rows a None stagger stays None.
            clipAngle.BoltOslOnSupport.NumberOfRows_User = true;
            clipAngle.BoltStagger = EBoltStagger.Beam;
            MiscMethods.FigureOutBoltStagger(clipAngle);
            Assert.Equal(EBoltStagger.Beam, clipAngle.BoltStagger);

            clipAngle.BoltStagger = EBoltStagger.None;
            clipAngle.BoltWebOnBeam.NumberOfRows = 6;
            MiscMethods.FigureOutBoltStagger(clipAngle);
            Assert.Equal(EBoltStagger.None, clipAngle.BoltStagger);
        }

        [Fact]
        public void FileHashIsTheMd5OfItsBytes()
        {
            // GetHashOfFile returns raw hash bytes, turned to lowercase hex here; WriteAllText
            // writes "abc" as UTF-8 without a byte-order mark, so the expected value is the MD5 of
            // those three bytes.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "abc");
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", string.Concat(MiscMethods.GetHashOfFile(path).Select(b => b.ToString("x2"))));
            File.Delete(path);
        }
    }
}
