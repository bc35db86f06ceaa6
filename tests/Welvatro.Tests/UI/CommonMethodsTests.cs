/*
 * Covers the general CommonMethods helpers on a brace-to-column joint. These include design-table
 * lookups and rounding, bolt-line limits for angle and channel braces, and queries that classify
 * the joint as K brace, V brace or single brace. It also covers bolt slot naming, choosing the
 * current bolt, and defaults for welds, connections and copes. Members become active only when
 * Joint.Member gives them a shape, so each query's answer depends on which members earlier lines
 * activated. Some lines also change the joint configuration or the static unit system partway
 * through a test.
 */
using System.Linq;
using Welvatro.Data;
using Welvatro.UI.DataAccess;
using Xunit;

namespace Welvatro.Tests.UI
{
    public class CommonMethodsTests
    {
        private readonly CommonData _data = Joint.Open(EJointConfiguration.BraceToColumn);

        /// <summary>
        /// Shorthand for a member of this test's joint; it does not make the member active.
        /// </summary>
        private DetailData this[EMemberType memberType] => _data.DetailDataDict[memberType];

        [Fact]
        public void DesignTableHelpers()
        {
            // Expected minimum fillet sizes: (0.2, 0.5) gives 0.1875, (0.75, 1) gives 0.25, and
            // (1, 1) gives 0.3125.
            Assert.Equal(0.1875, CommonMethods.GetMinimumWeld(0.2, 0.5));
            Assert.Equal(0.25, CommonMethods.GetMinimumWeld(0.75, 1));
            Assert.Equal(0.3125, CommonMethods.GetMinimumWeld(1, 1));
            // A yield strength of 36 maps to 1.5 and 50 maps to 1.1.
            Assert.Equal(1.5, CommonMethods.GetExpectedYieldStrength(_data, 36));
            Assert.Equal(1.1, CommonMethods.GetExpectedYieldStrength(_data, 50));

            DetailData beam = Joint.Member(_data, EMemberType.RightBeam, "W18X50");
            // A W18X50 with its default connection encroaches 0.25. Switching to a clip angle
            // welded on the beam side brings this to 0.
            Assert.Equal(0.25, CommonMethods.GetEncroachment(_data, beam));
            beam.ShearConnection = EShearCarriedBy.ClipAngle;
            beam.WinConnect.ShearClipAngle.BeamSideConnection = EConnectionStyle.Welded;
            Assert.Equal(0, CommonMethods.GetEncroachment(_data, beam));

            // Gage lookups by leg: an 8 leg gives g = 4.5 and g1 = 3, and a 5 leg gives g2 = 1.75.
            Assert.Equal(4.5, CommonMethods.GetAngleStandardGage(EGageType.g, 8));
            Assert.Equal(3, CommonMethods.GetAngleStandardGage(EGageType.g1, 8));
            Assert.Equal(1.75, CommonMethods.GetAngleStandardGage(EGageType.g2, 5));
            // CommonDataStatic.Units is static, so it must go back to US before the US rounding
            // checks below. Metric gages take and return millimetres: a 101.6 leg gives 63.5.
            CommonDataStatic.Units = EUnit.Metric;
            Assert.Equal(2.5 * 25.4, CommonMethods.GetAngleStandardGage(EGageType.g, 4 * 25.4), 6);
            // Metric rounding: plate 7.2 goes to 8 and weld 5.1 goes to 6.
            Assert.Equal(8, CommonMethods.GetRoundedPlateThickness(_data, 7.2));
            Assert.Equal(6, CommonMethods.GetRoundedWeldSize(_data, 5.1));
            CommonDataStatic.Units = EUnit.US;
            // US plate thickness rounds up to the next listed size: 0.3 gives 0.3125, 0.55 gives
            // 0.625, and 1.1 gives 1.25. The weld size for 0.3 comes back as 0.25.
            Assert.Equal(0.3125, CommonMethods.GetRoundedPlateThickness(_data, 0.3));
            Assert.Equal(0.625, CommonMethods.GetRoundedPlateThickness(_data, 0.55));
            Assert.Equal(1.25, CommonMethods.GetRoundedPlateThickness(_data, 1.1));
            Assert.Equal(0.25, CommonMethods.GetRoundedWeldSize(_data, 0.3));
            Assert.True(CommonMethods.GetStaggeredBoltGage(_data, 0.875, 1.0, 0.5) >= 0.5);

            beam.EndSetback = 0.5;
            // For a beam, GetSetback returns its EndSetback. For a brace, it returns the gusset's
            // ColumnSideSetback.
            Assert.Equal(0.5, CommonMethods.GetSetback(_data, beam));
            this[EMemberType.UpperRight].BraceConnect.Gusset.ColumnSideSetback = 1.25;
            Assert.Equal(1.25, CommonMethods.GetSetback(_data, this[EMemberType.UpperRight]));
        }

        [Fact]
        public void BoltLinesThatFitAngleAndChannelBraces()
        {
            DetailData angle = Joint.Member(_data, EMemberType.UpperRight, "2L4X4X1/2", EShapeType.DoubleAngle);
            // A 2L4X4X1/2 double angle keeps all 3 requested lines.
            Assert.Equal(3, CommonMethods.CheckMaxLinesAngles(angle, 3));
            // These shapes have only a name and a display depth. With the same depth of 6, the
            // LLBB name allows 2 lines and SLBB allows 1.
            angle.Shape = new Shape { Name = "2L6X4X1/2LLBB", DisplayDepth = 6 };
            Assert.Equal(2, CommonMethods.CheckMaxLinesAngles(angle, 3));
            angle.Shape = new Shape { Name = "2L6X4X1/2SLBB", DisplayDepth = 6 };
            Assert.Equal(1, CommonMethods.CheckMaxLinesAngles(angle, 3));
            // A single L4X4X1/2 in BottomTop orientation is held to 1 line.
            angle.ShapeType = EShapeType.SingleAngle;
            angle.WebOrientation = EWebOrientation.BottomTop;
            angle.Shape = new Shape { Name = "L4X4X1/2", DisplayDepth = 4 };
            Assert.Equal(1, CommonMethods.CheckMaxLinesAngles(angle, 3));

            DetailData channel = Joint.Member(_data, EMemberType.UpperLeft, "C12X20.7", EShapeType.SingleChannel);
            // With NumberOfLines at 2, the channel check passes for 2 and fails for 5.
            channel.BoltBrace.NumberOfLines = 2;
            Assert.True(CommonMethods.CheckMaxLinesChannel(channel, 2));
            Assert.False(CommonMethods.CheckMaxLinesChannel(channel, 5));
        }

        [Fact]
        public void JointQueries()
        {
            // A fresh joint has no active member until a shape is assigned.
            Assert.False(CommonMethods.IsAnyMemberActive(_data));
            Joint.Member(_data, EMemberType.PrimaryMember, "W14X90");
            Assert.True(CommonMethods.IsAnyMemberActive(_data));
            Assert.False(CommonMethods.IsAnyNonPrimaryMemberActive(_data));

            // One brace on the right with no right beam counts as a single K brace. The UI variant
            // also answers true when asked about the still-inactive LowerRight.
            DetailData upper = Joint.Member(_data, EMemberType.UpperRight, "L4X4X1/2", EShapeType.SingleAngle);
            Assert.True(CommonMethods.IsAnyBraceActive(_data));
            Assert.True(CommonMethods.IsSingleKBrace(_data, upper));
            Assert.True(CommonMethods.IsKBraceOrSingleKBrace(_data, upper));
            Assert.True(CommonMethods.IsKBraceOrSingleKBraceForUI(_data, this[EMemberType.LowerRight]));
            Assert.False(CommonMethods.IsKBrace(_data, upper));

            // With both right braces active, the joint is a full K brace, and each brace's
            // opposite member is the other.
            DetailData lower = Joint.Member(_data, EMemberType.LowerRight, "L4X4X1/2", EShapeType.SingleAngle);
            Assert.True(CommonMethods.IsKBrace(_data, upper));
            Assert.True(CommonMethods.IsKBraceNotSingle(_data, upper));
            Assert.Same(lower, CommonMethods.GetOppositeMember(_data, upper));

            // Adding the right beam ends the K brace. The beam's opposite is the left beam, and a
            // brace beside a beam is its own opposite.
            Joint.Member(_data, EMemberType.RightBeam, "W18X50");
            Assert.False(CommonMethods.IsKBraceOrSingleKBrace(_data, upper));
            Assert.Same(this[EMemberType.LeftBeam], CommonMethods.GetOppositeMember(_data, this[EMemberType.RightBeam]));
            Assert.Same(upper, CommonMethods.GetOppositeMember(_data, upper));

            // With V configuration, one upper brace is a single V. Adding UpperLeft makes it a
            // full V, with the two upper braces opposite each other.
            _data.BeamToColumnType = EJointConfiguration.BraceVToBeam;
            Assert.True(CommonMethods.IsVBrace(_data));
            Assert.True(CommonMethods.IsSingleVBrace(_data, upper));
            Joint.Member(_data, EMemberType.UpperLeft, "L4X4X1/2", EShapeType.SingleAngle);
            Assert.True(CommonMethods.IsVBraceNotSingle(_data, upper));
            Assert.Same(this[EMemberType.UpperLeft], CommonMethods.GetOppositeMember(_data, upper));
            Assert.Equal("Upper Left Brace", CommonMethods.GetComponentName(_data, EMemberType.UpperLeft));

            // DeactivateBraces leaves the primary member and the beam active.
            CommonMethods.DeactivateBraces(_data);
            Assert.False(CommonMethods.IsAnyBraceActive(_data));
            Assert.True(CommonMethods.IsAnyNonPrimaryMemberActive(_data));
        }

        [Fact]
        public void BoltSlotNamesAndTheCurrentBolt()
        {
            _data.BeamToColumnType = EJointConfiguration.BeamToColumnFlange;
            DetailData beam = Joint.Member(_data, EMemberType.RightBeam, "W18X50");
            beam.ShearConnection = EShearCarriedBy.ClipAngle;
            DetailData brace = Joint.Member(_data, EMemberType.UpperRight, "L4X4X1/2", EShapeType.SingleAngle);
            brace.BoltGusset.Slot0 = brace.BoltGusset.Slot1 = true;

            // SetBoltSlotNames clears the brace's first two gusset slots, names slot 2 "Angle" and
            // the brace slot "Brace", and gives the clip-angle beam bolt a non-empty slot 0 name.
            CommonMethods.SetBoltSlotNames(_data);

            Assert.False(brace.BoltGusset.Slot0);
            Assert.False(brace.BoltGusset.Slot1);
            Assert.Equal("Angle", brace.BoltGusset.Slot2Name);
            Assert.Equal("Brace", brace.BoltBrace.Slot0Name);
            Assert.NotEqual(string.Empty, beam.WinConnect.ShearClipAngle.BoltWebOnBeam.Slot0Name);

            // GetCurrentBolt reads from the selected member, which Joint.Open leaves as RightBeam.
            // The sub-type picks the web bolt, the support bolt, or, once the moment goes through
            // a tee, the tee's column-flange bolt.
            Assert.Same(beam.WinConnect.ShearClipAngle.BoltWebOnBeam, CommonMethods.GetCurrentBolt(_data, EMemberSubType.BoltShearBeam));
            Assert.Same(beam.WinConnect.ShearClipAngle.BoltOslOnSupport, CommonMethods.GetCurrentBolt(_data, EMemberSubType.BoltShearSupport));
            beam.MomentConnection = EMomentCarriedBy.Tee;
            Assert.Same(beam.WinConnect.MomentTee.BoltColumnFlange, CommonMethods.GetCurrentBolt(_data, EMemberSubType.BoltMomentSupport));
            // Main has no bolt and returns null.
            Assert.Null(CommonMethods.GetCurrentBolt(_data, EMemberSubType.Main));
            // In a column splice, the splice bolt is returned even for BoltShearBeam.
            _data.BeamToColumnType = EJointConfiguration.ColumnSplice;
            Assert.Same(_data.ColumnSplice.Bolt, CommonMethods.GetCurrentBolt(_data, EMemberSubType.BoltShearBeam));
        }

        [Fact]
        public void DefaultsWeldsCopesAndBraceTypes()
        {
            Weld e80 = CommonDataStatic.WeldDict["E80XX"];
            // Each connection gets its own weld object named E80XX, so editing the tee weld cannot
            // change the seat weld.
            CommonMethods.SetDefaultWelds(_data, e80);
            Assert.Equal("E80XX", this[EMemberType.LeftBeam].WinConnect.MomentTee.Weld.Name);
            Assert.NotSame(this[EMemberType.LeftBeam].WinConnect.MomentTee.Weld, this[EMemberType.LeftBeam].WinConnect.ShearSeat.Weld);

            // Unlicensed, new beams keep their connections.
            DetailData beam = Joint.Member(_data, EMemberType.RightBeam, "W12X50");
            beam.ShearConnection = EShearCarriedBy.ClipAngle;
            CommonMethods.SetDefaultShearAndMomentConnections(_data, beam);
            Assert.Equal(EShearCarriedBy.ClipAngle, beam.ShearConnection);

            // With a W18X50 girder as support, SetCopeValues replaces the top cope depth of 9 with
            // a computed depth between 0 and 9 and a positive length.
            _data.BeamToColumnType = EJointConfiguration.BeamToGirder;
            Joint.Member(_data, EMemberType.PrimaryMember, "W18X50");
            beam.ShearConnection = EShearCarriedBy.SinglePlate;
            beam.EndSetback = 0.5;
            beam.WinConnect.Beam.TCopeD = 9;
            CommonMethods.SetCopeValues(_data, beam);
            Assert.True(beam.WinConnect.Beam.TCopeD > 0 && beam.WinConnect.Beam.TCopeD < 9);
            Assert.True(beam.WinConnect.Beam.TCopeL > 0);
            // Once TCope_User is set, SetCopeValues leaves the depth of 9 untouched.
            beam.WinConnect.Beam.TCope_User = true;
            beam.WinConnect.Beam.TCopeD = 9;
            CommonMethods.SetCopeValues(_data, beam);
            Assert.Equal(9, beam.WinConnect.Beam.TCopeD);

            // ConvertBraceToBeamShearType maps FlangePlate to FabricatedTee.
            // DetermineBraceConnectionType maps a seat to a single plate.
            Assert.Equal(EBraceConnectionTypes.ClipAngle, CommonMethods.ConvertBraceToBeamShearType(EShearCarriedBy.ClipAngle));
            Assert.Equal(EBraceConnectionTypes.FabricatedTee, CommonMethods.ConvertBraceToBeamShearType(EShearCarriedBy.FlangePlate));
            Assert.Equal(EBraceConnectionTypes.ClipAngle, CommonMethods.DetermineBraceConnectionType(_data, EShearCarriedBy.ClipAngle));
            Assert.Equal(EBraceConnectionTypes.SinglePlate, CommonMethods.DetermineBraceConnectionType(_data, EShearCarriedBy.Seat));
            // Once the primary member is a hollow section, even a clip angle becomes a single
            // plate.
            this[EMemberType.PrimaryMember].ShapeType = EShapeType.HollowSteelSection;
            Assert.Equal(EBraceConnectionTypes.SinglePlate, CommonMethods.DetermineBraceConnectionType(_data, EShearCarriedBy.ClipAngle));
        }
    }
}
