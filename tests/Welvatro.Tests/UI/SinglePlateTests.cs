/*
 * Exercises the single-plate shear checks in SteelCode_Interface on a W18X50 right beam. Its web
 * plate is 3/8 in by 12 in with four bolt rows. The tests cover eccentricity rules by steel code,
 * rows and hole type, and the report lines for edge distance and load eccentricity. They also
 * cover flexure and interaction ratios, and the factor and label strings that change with
 * calculation mode and the Fema flag. Each check writes report lines to the CommonData, and Lines
 * reads them back as text.
 */
using System.Linq;
using Welvatro.Data;
using Welvatro.UI.DataAccess;
using Xunit;

namespace Welvatro.Tests.UI
{
    public class SinglePlateTests
    {
        private readonly CommonData _data = Joint.Open();
        private readonly DetailData _beam;
        private readonly WCShearWebPlate _plate;

        public SinglePlateTests()
        {
            _beam = Joint.Member(_data, EMemberType.RightBeam, "W18X50");
            _plate = _beam.WinConnect.ShearWebPlate;
            _plate.Thickness = 0.375;
            _plate.Length = 12;
            _plate.Bolt.NumberOfRows = 4;
        }

        /// <summary>
        /// Evaluated on each access, so it reflects all lines written so far.
        /// </summary>
        private string[] Lines => _data.DetailReportLineList.Select(l => l.LineString).ToArray();

        [Fact]
        public void EccentricityFollowsRowsHolesAndCode()
        {
            // AISC14: 2 to 5 rows with standard holes and a thin plate give e = a / 2.
            Assert.False(SteelCode_Interface.Eccentricity(_data, _beam, 3));
            Assert.Equal((1.5, 3.0), (_plate.EccentricityValue, _plate.EccentricityForBending));

            // Slotted holes on the first line only.
            _plate.Bolt.HoleType = EBoltHoleType.SSLN;
            _plate.Bolt.Slot0 = true;
            // With a = 4 the slotted case also gives half of a, 2.0.
            SteelCode_Interface.Eccentricity(_data, _beam, 4);
            Assert.Equal(2.0, _plate.EccentricityValue);

            // No rule: the default eccentricity, a plus half the line spread.
            _plate.Bolt.HoleType = EBoltHoleType.OVS;
            _plate.Bolt.NumberOfLines = 2;
            // Oversized slots match no rule. With a = 3 and two lines the result is 4.5, which
            // takes the line spread as 3 here.
            SteelCode_Interface.Eccentricity(_data, _beam, 3);
            Assert.Equal(4.5, _plate.EccentricityValue);
            // The fallback marks the plate as an extended configuration design while leaving the
            // extended configuration option disabled.
            Assert.True(_plate.ExtendedConfigDesign);
            Assert.False(_plate.IsExtendedConfigEnabled);

            // AISC13: 10 to 12 rows give (N - 4) inches, in the current units.
            _data.Preferences.SteelCode = ESteelCode.AISC13;
            _plate.Bolt.HoleType = EBoltHoleType.STD;
            _plate.Bolt.NumberOfRows = 11;
            // 11 rows give 11 - 4 = 7 in, and this rule makes the call return true.
            Assert.True(SteelCode_Interface.Eccentricity(_data, _beam, 3));
            Assert.Equal(7.0, _plate.EccentricityValue);
            CommonDataStatic.Units = EUnit.Metric;
            SteelCode_Interface.Eccentricity(_data, _beam, 3);
            // In metric units the 7 in is converted: 7 * 25.4 = 177.8 mm.
            Assert.Equal(7 * 25.4, _plate.EccentricityValue, 6);
        }

        [Fact]
        public void EdgeDistanceAndLoadEccentricityReport()
        {
            _data.Preferences.SteelCode = ESteelCode.AISC13;
            _plate.Bolt.EdgeDistLongDir = 1.5;
            // Edge distance 1.5 passes against 1.25 and fails against 1.75, which is written with
            // << and (NG).
            SteelCode_Interface.EdgeDistance(_data, _beam, 1.25);
            SteelCode_Interface.EdgeDistance(_data, _beam, 1.75);
            Assert.Contains("= 1.5 >= 1.25 in (OK)", Lines);
            Assert.Contains("= 1.5 << 1.75 in (NG)", Lines);

            _plate.Bolt.NumberOfRows = 12;
            // Under AISC13, 12 rows give (12 - 4) * 1 = 8 in, and the line notes that C is
            // multiplied by 1.25.
            SteelCode_Interface.LoadEccentricity(_data, _beam);
            Assert.Equal("eb = (N - 4) * 1 = 8 in (Multiply C by 1.25)", Lines.Last());

            // AISC14: the lines are spaced across by the transverse spacing.
            _data.Preferences.SteelCode = ESteelCode.AISC14;
            _data.DetailReportLineList.Clear();
            _beam.EndSetback = 0.5;
            _beam.WinConnect.Beam.Lh = 1.5;
            _plate.Bolt.NumberOfRows = 4;
            _plate.Bolt.NumberOfLines = 2;
            _plate.Bolt.SpacingTransvDir = 3.5;
            // The result fits a = EndSetback + Lh = 0.5 + 1.5 = 2: four rows give 2 + 3.5 / 2 =
            // 3.75.
            SteelCode_Interface.LoadEccentricity(_data, _beam);
            Assert.Equal("eb = 3.75", Lines.Last());

            _plate.Bolt.NumberOfRows = 8;
            // Eight rows switch to a plus the transverse spacing times (lines - 1): 2 + 3.5 * 1 =
            // 5.5.
            SteelCode_Interface.LoadEccentricity(_data, _beam);
            Assert.Equal("eb = a + (3.5 * (2 - 1))", Lines[Lines.Length - 2]);
            Assert.Equal("eb = 5.5", Lines.Last());
        }

        [Fact]
        public void FlexureAndInteraction()
        {
            _plate.EccentricityValue = 3;
            // The moment is V * e = 20 * 3 = 60, and the last line written is a capacity line with
            // a ratio within 1.0.
            double mr = SteelCode_Interface.FlexureAISC14(_data, _beam, 20, true);
            Assert.Equal(60, mr);
            ReportLine capacity = _data.DetailReportLineList.Last();
            Assert.Equal(EReportLineType.CapacityLine, capacity.LineType);
            Assert.EndsWith("<= 1.0 (OK)", capacity.LineString);

            // A36 plate, 3/8 x 12: Vc = 0.6 * 36 * 4.5 = 97.2 and Mc = 0.9 * 36 * 13.5 (LRFD).
            _data.Preferences.CalcMode = ECalcMode.LRFD;
            // A shear equal to Vc gives 1.0, and a moment of half of Mc gives 0.25. Both fit a sum
            // of squared ratios (1.0 squared and 0.5 squared).
            double ratio = SteelCode_Interface.SinglePlateForce(_data, _beam, 0.375, 97.2, 0);
            Assert.Equal(1.0, ratio, 6);
            Assert.Equal(0.25, SteelCode_Interface.SinglePlateForce(_data, _beam, 0.375, 0, 0.5 * 0.9 * 36 * 13.5), 6);
            // V = 200 gives a moment of 600, beyond capacity, so the line reads >> 1.0 (NG).
            SteelCode_Interface.FlexureAISC14(_data, _beam, 200, true);
            Assert.EndsWith(">> 1.0 (NG)", _data.DetailReportLineList.Last().LineString);

            _data.Preferences.SteelCode = ESteelCode.AISC13;
            // Under AISC13 this interaction returns 0, even for loads far beyond capacity.
            Assert.Equal(0, SteelCode_Interface.SinglePlateForce(_data, _beam, 0.375, 500, 500));
            _plate.EccentricityForBending = 3;
            // V = 20 is passed last; with e = 3 the moment is 60 k-in.
            SteelCode_Interface.FlexureAISC13(_data, _beam, 0, 0, 20);
            Assert.Contains("= V * e = 20 * 3 = 60 k-in", Lines);
            Assert.EndsWith("(OK)", _data.DetailReportLineList.Last().LineString);

            // On the first pass FlexureAISC13 adds no report lines.
            _data.IsCalcFirstPass = true;
            int count = _data.DetailReportLineList.Count;
            SteelCode_Interface.FlexureAISC13(_data, _beam, 0, 0, 20);
            Assert.Equal(count, _data.DetailReportLineList.Count);
        }

        [Fact]
        public void FactorsAndLabelsFollowCalcModeAndFema()
        {
            // ASD factors are reciprocals: 1 / 1.67 for FIOMEGA0_9 and 1 / 1.5 for FIOMEGA1_0.
            // SC_FACTOR is 1.25 as a number and as text.
            _data.Preferences.CalcMode = ECalcMode.ASD;
            Assert.Equal(1 / 1.67, _data.CommonNumbers.FIOMEGA0_9, 3);
            Assert.Equal(1 / 1.5, _data.CommonNumbers.FIOMEGA1_0, 3);
            Assert.Equal(1.25, _data.CommonNumbers.SC_FACTOR);
            Assert.Equal("1.25", _data.CommonStrings.SC_FACTOR);
            Assert.NotEqual("0.9", _data.CommonStrings.FIOMEGA0_9);

            _data.Preferences.CalcMode = ECalcMode.LRFD;
            Assert.Equal(0.9, _data.CommonNumbers.FIOMEGA0_9);
            Assert.Equal("0.9", _data.CommonStrings.FIOMEGA0_9);
            Assert.Equal(0.75, _data.CommonNumbers.FIOMEGA0_75);

            // The Fema flag keeps 0.9 under ASD and makes SC_FACTOR 1 / 0.9, shown as "(1 / 0.9)".
            // The flag is static, so it is cleared right after.
            CommonDataStatic.IsFema = true;
            _data.Preferences.CalcMode = ECalcMode.ASD;
            Assert.Equal(0.9, _data.CommonNumbers.FIOMEGA0_9);
            Assert.Equal(1 / 0.9, _data.CommonNumbers.SC_FACTOR, 6);
            Assert.Equal("(1 / 0.9)", _data.CommonStrings.SC_FACTOR);
            CommonDataStatic.IsFema = false;

            Assert.Equal("Not available with No License", _data.CommonStrings.TOOLTIP_NOT_AVAILABLE_IN_STANDARD);
            // For a column splice, the right and left member labels name the top and bottom
            // columns.
            _data.BeamToColumnType = EJointConfiguration.ColumnSplice;
            Assert.Equal("Top Column", _data.CommonStrings.MEMBER_RIGHT_SIDE_BEAM);
            Assert.Equal("Bottom Column", _data.CommonStrings.MEMBER_LEFT_SIDE_BEAM);
        }
    }
}
