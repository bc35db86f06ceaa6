/*
 * Pins down how a new Bolt, its setters and Bolt_Methods.SetBaseValues fill in bolt size, holes,
 * hole direction, limit state and spacings. The values are checked in US inches and in metric
 * millimetres. The constructor calls DataState.Reset before every test, so each test starts in US
 * units with no file loading. Without it, a test that switches the static Units or
 * LoadingFileInProgress would change the next test.
 */
using Welvatro.Data;
using Xunit;

namespace Welvatro.Tests.Data
{
    public class BoltTests
    {
        public BoltTests() => DataState.Reset();

        [Fact]
        public void NewBoltIsSetUpForTheCurrentUnits()
        {
            var us = new Bolt();
            // A 3/4 in bolt gets a standard hole 1/16 in larger, 0.75 + 0.0625 = 0.8125, in both
            // plies.
            Assert.Equal(0.75, us.BoltSize);
            Assert.Equal(0.8125, us.HoleLength, 6);
            Assert.Equal(0.8125, us.HoleWidthSupport, 6);
            Assert.Equal(3.0, us.SpacingLongDir);
            Assert.Equal(1.5, us.EdgeDistLongDir);
            Assert.Equal(19, us.Pretension);

            CommonDataStatic.Units = EUnit.Metric;
            var metric = new Bolt();
            // Metric values are millimetres: the 20 mm bolt gets a 22 mm standard hole. The
            // spacing of 76.2 and the gusset edge distance of 38.1 are 3 in and 1.5 in times 25.4.
            Assert.Equal(20, metric.BoltSize);
            Assert.Equal(22, metric.HoleDiameterSTD);
            Assert.Equal(22, metric.HoleLength);
            Assert.Equal(76.2, metric.SpacingLongDir, 6);
            Assert.Equal(38.1, metric.EdgeDistGusset, 6);
        }

        /// <summary>
        /// BoltIndex picks the metric size. In every row the short slot is 2 mm longer than the
        /// oversize hole. The oversize hole is 2 mm over standard at index 0 and 5 mm over at
        /// indices 6 and 7.
        /// </summary>
        [Theory]
        [InlineData(0, 18, 20, 22)]
        [InlineData(3, 27, 30, 32)]
        [InlineData(6, 39, 44, 46)]
        [InlineData(7, 45, 50, 52)]
        public void MetricHolesFollowTheBoltSize(int boltIndex, double standard, double oversize, double shortSlot)
        {
            CommonDataStatic.Units = EUnit.Metric;
            var bolt = new Bolt { BoltIndex = boltIndex };
            // It is called after each change so that the holes are recomputed for the new hole
            // type.
            Bolt_Methods.SetBaseValues(bolt, false);
            Assert.Equal(standard, bolt.HoleLength);
            Assert.True(bolt.HoleLength > bolt.BoltSize);

            bolt.HoleType = EBoltHoleType.OVS;
            Bolt_Methods.SetBaseValues(bolt, false);
            Assert.Equal(oversize, bolt.HoleWidthSupport);

            // Slot0 puts the slot in the first ply: that ply's length becomes the short slot while
            // its width stays the standard hole.
            bolt.Slot0 = true;
            bolt.HoleType = EBoltHoleType.SSLN;
            Bolt_Methods.SetBaseValues(bolt, false);
            Assert.Equal(shortSlot, bolt.HoleLength);
            Assert.Equal(standard, bolt.HoleWidth);
        }

        [Fact]
        public void SlottedPlyGetsTheSlotAndTheOtherPlyAStandardHole()
        {
            var us = new Bolt { Slot0 = true, HoleType = EBoltHoleType.SSLN };
            Bolt_Methods.SetBaseValues(us, false);
            // The slotted ply is 1.0 in long by 0.8125 in wide, while the support ply keeps the
            // standard 0.8125 in hole.
            Assert.Equal(1.0, us.HoleLength);
            Assert.Equal(0.8125, us.HoleWidth, 6);
            Assert.Equal(0.8125, us.HoleLengthSupport, 6);

            CommonDataStatic.Units = EUnit.Metric;
            var metric = new Bolt { Slot0 = true, HoleType = EBoltHoleType.LSLP };
            Bolt_Methods.SetBaseValues(metric, false);
            // A long slot for the 20 mm bolt is 50 mm long; the support ply gets the 22 mm
            // standard hole both ways.
            Assert.Equal(50, metric.HoleLength);
            Assert.Equal(22, metric.HoleWidth);
            Assert.Equal(22, metric.HoleLengthSupport);
            Assert.Equal(22, metric.HoleWidthSupport);
        }

        /// <summary>
        /// Setting HoleType alone sets the direction, the limit state and the hole. STD, SSLN and
        /// LSLN give Serviceability, while OVS, SSLP and LSLP give Strength. An oversize hole is
        /// 0.9375 in both ways, 3/16 over the bolt, and a slot is long in one direction only.
        /// </summary>
        [Theory]
        [InlineData(EBoltHoleType.STD, EBoltHoleDir.N, EBoltLimitState.Serviceability, 0.8125, 0.8125, 0)]
        [InlineData(EBoltHoleType.OVS, EBoltHoleDir.B, EBoltLimitState.Strength, 0.9375, 0.9375, 0.0625)]
        [InlineData(EBoltHoleType.SSLN, EBoltHoleDir.T, EBoltLimitState.Serviceability, 1.0, 0.8125, 0.125)]
        [InlineData(EBoltHoleType.SSLP, EBoltHoleDir.L, EBoltLimitState.Strength, 1.0, 0.8125, 0.125)]
        [InlineData(EBoltHoleType.LSLN, EBoltHoleDir.T, EBoltLimitState.Serviceability, 1.875, 0.8125, 0.5625)]
        [InlineData(EBoltHoleType.LSLP, EBoltHoleDir.L, EBoltLimitState.Strength, 1.875, 0.8125, 0.5625)]
        public void HoleTypeSetsItsHoleDirectionAndLimitState(EBoltHoleType holeType, EBoltHoleDir dir, EBoltLimitState limitState, double length, double width, double eincr)
        {
            var bolt = new Bolt();
            string changed = null;
            // Only the last property name raised is kept, so the final assertion checks that
            // LimitState is the last property to notify.
            bolt.PropertyChanged += (s, e) => changed = e.PropertyName;

            bolt.HoleType = holeType;

            Assert.Equal(dir, bolt.HoleDir);
            Assert.Equal(limitState, bolt.LimitState);
            Assert.Equal(length, bolt.HoleLength, 6);
            Assert.Equal(width, bolt.HoleWidth, 6);
            Assert.Equal(eincr, bolt.Eincr, 6);
            Assert.Equal("LimitState", changed);
        }

        [Fact]
        public void OverriddenLimitStateAndMetricHolesOfSetHoleType()
        {
            // With OverrideLimitState, the chosen Slip survives a change to OVS, which otherwise
            // gives Strength.
            var bolt = new Bolt { OverrideLimitState = true, LimitState = EBoltLimitState.Slip };
            bolt.HoleType = EBoltHoleType.OVS;
            Assert.Equal(EBoltLimitState.Slip, bolt.LimitState);

            CommonDataStatic.Units = EUnit.Metric;
            var metric = new Bolt();
            metric.HoleType = EBoltHoleType.STD;
            Assert.Equal(22, metric.HoleLength);
            metric.HoleType = EBoltHoleType.SSLN;
            // Through HoleType, the 20 mm bolt's short slot is 26 mm long and its long slot 50 mm,
            // with the width staying at the 22 mm standard.
            Assert.Equal(26, metric.HoleLength);
            Assert.Equal(22, metric.HoleWidth);
            metric.HoleType = EBoltHoleType.LSLN;
            Assert.Equal(15, metric.Eincr);
            Assert.Equal(50, metric.HoleLength);
        }

        /// <summary>
        /// DiameterX267 and DiameterX3 scale the bolt diameter: 0.75 × 2.67 = 2.0025 in and 20 ×
        /// 2.67 = 53.4 mm; 0.75 × 3 = 2.25 in and 20 × 3 = 60 mm. Three is 3 in, and 75 mm in
        /// metric rather than 76.2.
        /// </summary>
        [Theory]
        [InlineData(EUnit.US, EBoltMinSpacing.DiameterX267, 2.0025)]
        [InlineData(EUnit.US, EBoltMinSpacing.DiameterX3, 2.25)]
        [InlineData(EUnit.US, EBoltMinSpacing.Three, 3.0)]
        [InlineData(EUnit.Metric, EBoltMinSpacing.DiameterX267, 53.4)]
        [InlineData(EUnit.Metric, EBoltMinSpacing.DiameterX3, 60.0)]
        [InlineData(EUnit.Metric, EBoltMinSpacing.Three, 75.0)]
        public void MinimumSpacingRuleSetsTheSpacingsTheUserDidNotEnter(EUnit units, EBoltMinSpacing rule, double expected)
        {
            CommonDataStatic.Units = units;
            // SpacingTransvDir_User marks that spacing as the user's, so the 123 must survive
            // while SpacingLongDir follows the new MinSpacing.
            var bolt = new Bolt { SpacingTransvDir_User = true, SpacingTransvDir = 123 };

            bolt.MinSpacingType = rule;

            Assert.Equal(expected, bolt.MinSpacing, 6);
            Assert.Equal(expected, bolt.SpacingLongDir, 6);
            Assert.Equal(123, bolt.SpacingTransvDir);
        }

        [Fact]
        public void CustomSpacingKeepsMinSpacingAndALoadedValueIsKept()
        {
            // Custom keeps MinSpacing as set instead of computing it, and the long spacing follows
            // that value.
            var bolt = new Bolt { MinSpacing = 2.5 };
            bolt.MinSpacingType = EBoltMinSpacing.Custom;
            Assert.Equal(2.5, bolt.MinSpacing);
            Assert.Equal(2.5, bolt.SpacingLongDir);

            // While a file is loading, a rule change keeps the loaded MinSpacing of 2.5 rather
            // than recomputing it as 2.25.
            CommonDataStatic.LoadingFileInProgress = true;
            bolt.MinSpacingType = EBoltMinSpacing.DiameterX3;
            Assert.Equal(2.5, bolt.MinSpacing);
        }

        [Fact]
        public void UserSpacingsAreConvertedWhenTheUnitsChange()
        {
            // With true, SetBaseValues converts the user's spacing to the new units, 4 in × 25.4 =
            // 101.6 mm. The edge distance gives 38.1, which is 1.5 in converted rather than the 2
            // in that was set, since only SpacingLongDir is flagged as the user's.
            var bolt = new Bolt { SpacingLongDir_User = true, SpacingLongDir = 4, EdgeDistLongDir = 2 };
            CommonDataStatic.Units = EUnit.Metric;
            Bolt_Methods.SetBaseValues(bolt, true);
            Assert.Equal(101.6, bolt.SpacingLongDir, 6);
            Assert.Equal(38.1, bolt.EdgeDistLongDir, 6);
        }
    }
}
