/*
 * Checks bolt shear strength, pretension, nominal shear stresses and edge distances across
 * steel-code editions, calculation modes and unit systems. xUnit runs the field initializer before
 * every test, so each test starts from a joint built by Joint.Open. Each test sets Preferences,
 * and sometimes the static unit system, then builds bolts with the Bolt helper. It then compares
 * what SteelCode_Interface, SteelCodeBolt and CommonMethods return.
 */
using Welvatro.Data;
using Welvatro.UI.DataAccess;
using Xunit;

namespace Welvatro.Tests.UI
{
    public class BoltStrengthTests
    {
        private readonly CommonData _data = Joint.Open();

        /// <summary>
        /// SetBaseValues runs before the bolt is returned, so the strength calls below see a
        /// prepared bolt and not a bare one.
        /// </summary>
        private Bolt Bolt(EBoltType type, EBoltASTM grade = EBoltASTM.A325, int index = 1)
        {
            var bolt = new Bolt { BoltIndex = index, BoltType = type, ASTMType = grade };
            Bolt_Methods.SetBaseValues(bolt, false);
            return bolt;
        }

        [Theory]
        [InlineData(ESteelCode.AISC14, ECalcMode.LRFD, 17.89)]
        [InlineData(ESteelCode.AISC16, ECalcMode.ASD, 11.93)]
        [InlineData(ESteelCode.AISC13, ECalcMode.LRFD, 15.90)]
        public void BearingBoltStrengthPerCodeAndCalcMode(ESteelCode code, ECalcMode mode, double expected)
        {
            // Across the rows, 17.89 / 11.93 = 1.5 between the LRFD and ASD values, and the AISC13
            // LRFD value is lower at 15.90.
            _data.Preferences.SteelCode = code;
            _data.Preferences.CalcMode = mode;
            Bolt bolt = Bolt(EBoltType.N);

            Assert.Equal(expected, SteelCode_Interface.GetBoltStrength(_data, bolt), 2);
            // After the strength call, the index-1 A325 bolt carries a pretension of 28 in all
            // three rows.
            Assert.Equal(28, bolt.Pretension);
            // An A307 bolt (Fu 60) takes half the A325 stress in every edition.
            Assert.Equal(expected / 2, SteelCode_Interface.GetBoltStrength(_data, Bolt(EBoltType.N, EBoltASTM.A307)), 1);
        }

        [Fact]
        public void SlipCriticalStrengthTakesThePretensionOfTheCode()
        {
            _data.Preferences.SteelCode = ESteelCode.AISC16;
            _data.Preferences.CalcMode = ECalcMode.LRFD;
            // Traced: 1.13 × 0.3 × 28 = 9.492. The slip-critical result is built from the
            // pretension of 28, not from the bearing stress.
            Assert.Equal(1.13 * 0.3 * 28, SteelCode_Interface.GetBoltStrength(_data, Bolt(EBoltType.SC)), 6);

            // Above 1", AISC 360-10 lists a lower A325 pretension than the later editions.
            _data.Preferences.SteelCode = ESteelCode.AISC15;
            // The same bolt is reused while the edition changes. GetBoltStrength is called only
            // because it rewrites Pretension: 64 under AISC15 and 56 under AISC13.
            Bolt large = Bolt(EBoltType.SC, index: 4);
            SteelCode_Interface.GetBoltStrength(_data, large);
            Assert.Equal(64, large.Pretension);
            _data.Preferences.SteelCode = ESteelCode.AISC13;
            SteelCode_Interface.GetBoltStrength(_data, large);
            Assert.Equal(56, large.Pretension);
        }

        [Fact]
        public void MetricBoltStrengthIsInKilonewtons()
        {
            CommonDataStatic.Units = EUnit.Metric;
            _data.Preferences.CalcMode = ECalcMode.LRFD;
            _data.Preferences.SteelCode = ESteelCode.AISC15;
            Bolt bolt = Bolt(EBoltType.N);

            // Traced: 370 × 0.75 = 277.5, times π × 100 ≈ 87179, divided by 1000 ≈ 87.18.
            Assert.Equal(370 * 0.75 * System.Math.PI * 100 / 1000, SteelCode_Interface.GetBoltStrength(_data, bolt), 6);
            Assert.Equal(142000, bolt.Pretension);
            Assert.Equal(372, SteelCode_Interface.GetBoltTensionFv(_data, bolt, 0));
        }

        [Fact]
        public void NominalShearStressesAndEdgeDistances()
        {
            Bolt x = Bolt(EBoltType.X, EBoltASTM.A490);
            Assert.Equal(84, SteelCode_Interface.GetBoltTensionFv(_data, x, 0));
            // The last argument matters for A307: with 60 it gives 0.45 × 60 = 27.
            Assert.Equal(0.45 * 60, SteelCode_Interface.GetBoltTensionFv(_data, Bolt(EBoltType.N, EBoltASTM.A307), 60));

            DetailData beam = _data.DetailDataDict[EMemberType.RightBeam];
            beam.WinConnect.MomentEndPlate.Bolt.BoltType = EBoltType.N;
            // GetFvv scales the Fu of the primary member's material, not the beam's. It gives 0.45
            // × Fu under the default edition and 0.4 × Fu under AISC13.
            double fu = _data.DetailDataDict[EMemberType.PrimaryMember].Material.Fu;
            Assert.Equal(0.45 * fu, SteelCode_Interface.GetFvv(_data, beam), 6);
            _data.Preferences.SteelCode = ESteelCode.AISC13;
            Assert.Equal(0.4 * fu, SteelCode_Interface.GetFvv(_data, beam), 6);
            Assert.Equal(0.4 * fu, SteelCodeBolt.GetMomentEndPlateFvv(_data, beam), 6);

            Bolt bolt = Bolt(EBoltType.N);
            Assert.Equal(1.0, CommonMethods.RolledEdge(_data, bolt));
            bolt.HoleType = EBoltHoleType.OVS;
            Assert.Equal(1.0625, CommonMethods.RolledEdge(_data, bolt));
            // The code is still AISC13 here: the sheared edge for an oversized hole is 1.25, then
            // 1.0625 under AISC16.
            Assert.Equal(1.25, SteelCode_Interface.GetShearedEdge(_data, bolt));
            _data.Preferences.SteelCode = ESteelCode.AISC16;
            Assert.Equal(1.0625, SteelCode_Interface.GetShearedEdge(_data, bolt));

            CommonDataStatic.Units = EUnit.Metric;
            Assert.Equal(26, CommonMethods.RolledEdge(_data, Bolt(EBoltType.N)));
        }

        [Fact]
        public void LegacyBoltStrength()
        {
            _data.Preferences.SteelCode = ESteelCode.AISC14;
            _data.Preferences.CalcMode = ECalcMode.LRFD;
            Assert.Equal(17.89, SteelCodeBolt.BoltStrength(_data, Bolt(EBoltType.N)), 2);
            Assert.Equal(17.89 / 2, SteelCodeBolt.BoltStrength(_data, Bolt(EBoltType.N, EBoltASTM.A307)), 1);
            // ShearedEdge accepts a bare Bolt that never went through SetBaseValues. Under AISC14
            // it gives 1.0625 for an oversized hole.
            Assert.Equal(1.0625, SteelCodeBolt.ShearedEdge(_data, new Bolt { HoleType = EBoltHoleType.OVS }));
        }
    }
}
