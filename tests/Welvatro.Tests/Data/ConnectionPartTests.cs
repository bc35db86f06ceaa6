/*
 * Checks the defaults and setter rules of the connection-part data classes against the static
 * state that the constructor resets. Each test builds parts with object initialisers and reads the
 * properties back, so the asserted values show what the setters do to assigned values: rounding
 * weld sizes, replacing shear bolt counts, raising thickness and restoring defaults once a user
 * flag is cleared. Several tests switch CommonDataStatic.Units to metric part-way, and only the
 * reset keeps that from reaching later tests.
 */
using System.Linq;
using Welvatro.Data;
using Xunit;

namespace Welvatro.Tests.Data
{
    public class ConnectionPartTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so this reset runs before every
        /// test and undoes unit switches and loading flags left by earlier ones.
        /// </summary>
        public ConnectionPartTests() => DataState.Reset();

        [Fact]
        public void PartsTakeCopiesOfThePreferenceDefaults()
        {
            // Parts read their defaults from this shared preferences object, but the NotSame
            // checks below show the bolt, material and electrode on each part are separate
            // instances with equal values.
            Preferences preferences = CommonDataStatic.Preferences;
            var webPlate = new WCShearWebPlate();
            var endPlate = new WCMomentEndPlate();
            var tee = new WCShearWebTee();
            var brace = new BCBrace();
            var clipAngle = new WCShearClipAngle();

            Assert.NotSame(preferences.DefaultBoltUS, webPlate.Bolt);
            Assert.Equal(preferences.DefaultBoltUS.BoltSize, webPlate.Bolt.BoltSize);
            Assert.Equal("A36", webPlate.Material.Name);
            Assert.NotSame(preferences.DefaultMaterials.ConnectionPlate, endPlate.Material);
            Assert.Equal(EWeldType.CJP, endPlate.FlangeWeldType);
            Assert.Equal("A992", tee.Material.Name);
            // The tee's two bolt groups are distinct objects as well, so changing one does not
            // change the other.
            Assert.NotSame(tee.BoltOslOnFlange, tee.BoltWebOnStem);
            Assert.Equal("E70XX", brace.Weld.Name);
            Assert.NotSame(preferences.DefaultElectrode, brace.Weld);
            Assert.Equal(EBraceOSLSide.OSLOnColumnSide, brace.BraceOSLSide);
            Assert.Equal("A36", clipAngle.Material.Name);

            // The default bolt depends on the units when the part is constructed: after switching
            // to metric a new web plate gets bolt size 20.
            CommonDataStatic.Units = EUnit.Metric;
            Assert.Equal(20, new WCShearWebPlate().Bolt.BoltSize);
        }

        [Fact]
        public void WeldSizesAreRoundedUpToASixteenth()
        {
            // Assigned weld sizes are rounded up to the next sixteenth of an inch: 0.19 becomes
            // 0.25 (4/16), 0.25 stays, and 0.3 and 0.26 both become 0.3125 (5/16).
            var webPlate = new WCShearWebPlate { SupportWeldSize = 0.19, BeamWeldSize = 0.25 };
            var endPlate = new WCMomentEndPlate { FlangeWeldSize = 0.3, FlangeWeldSize_User = true };
            var tee = new WCShearWebTee { WeldSizeFlange = 0.26 };

            Assert.Equal(0.25, webPlate.SupportWeldSize);
            Assert.Equal(0.25, webPlate.BeamWeldSize);
            Assert.Equal(0.3125, endPlate.FlangeWeldSize);
            Assert.Equal(0.3125, tee.WeldSizeFlange);

            // Changing the flange weld type clears FlangeWeldSize_User, so the size is no longer
            // treated as user-set after the type changes.
            endPlate.FlangeWeldType = EWeldType.Fillet;
            Assert.False(endPlate.FlangeWeldSize_User);
        }

        /// <summary>
        /// Each row gives the bolt count, the requested shear bolts and the value kept: 3 with 4
        /// bolts becomes 4, 10 with 8 becomes 8, with 16 bolts 6 becomes 8 and 13 becomes 16, and 0
        /// with 12 stays 0, so the setter replaces the request with a value that depends on the
        /// bolt count.
        /// </summary>
        [Theory]
        [InlineData(4, 3, 4)]
        [InlineData(8, 10, 8)]
        [InlineData(16, 6, 8)]
        [InlineData(16, 13, 16)]
        [InlineData(12, 0, 0)]
        public void EndPlateShearBoltsFollowTheBoltCount(int numberOfBolts, int requested, int expected)
        {
            var endPlate = new WCMomentEndPlate { NumberOfBolts = numberOfBolts };
            endPlate.AdditionalBoltsForShear = requested;
            Assert.Equal(expected, endPlate.AdditionalBoltsForShear);
            // Among these cases, transverse bolt spacing is enabled only for the 16-bolt layout.
            Assert.Equal(numberOfBolts == 16, endPlate.IsBoltTransSpacingEnabled);
        }

        [Fact]
        public void SinglePlateIsRaisedToTheMinimumThicknessUnlessTheUserSetIt()
        {
            // While Thickness_User is false, 0.125 is raised to 0.25; once the flag is set, the
            // same value is kept as given.
            var webPlate = new WCShearWebPlate { Thickness = 0.125 };
            Assert.Equal(0.25, webPlate.Thickness);

            webPlate.Thickness_User = true;
            webPlate.Thickness = 0.125;
            Assert.Equal(0.125, webPlate.Thickness);

            // Choosing the enum value Two makes NumberOfPlates report 2, so the enum and the count
            // stay in step.
            webPlate.NumberOfPlatesEnum = ENumbers.Two;
            Assert.Equal(2, webPlate.NumberOfPlates);
        }

        [Fact]
        public void BasePlateRestoresItsDefaultWhenAUserValueIsReleased()
        {
            var basePlate = new ConnectionOptionsBasePlate();
            // A new base plate starts at 2.0 thickness and 0.5 corner clip and holds the
            // preference's connection plate material itself (Same), unlike the parts above, which
            // hold separate instances.
            Assert.Equal(2.0, basePlate.Thickness);
            Assert.Equal(0.5, basePlate.CornerClip);
            Assert.Same(CommonDataStatic.Preferences.DefaultMaterials.ConnectionPlate, basePlate.Material);

            basePlate.Thickness_User = true;
            basePlate.Thickness = 3.5;
            // CornerClip still reads 1 after its flag is cleared, whereas clearing Thickness_User
            // below brings thickness back to 2.0, so the two properties treat a released user
            // value differently.
            basePlate.CornerClip = 1;
            basePlate.CornerClip_User = false;
            Assert.Equal(3.5, basePlate.Thickness);
            Assert.Equal(1, basePlate.CornerClip);

            basePlate.Thickness_User = false;
            Assert.Equal(2.0, basePlate.Thickness);

            CommonDataStatic.Units = EUnit.Metric;
            // 50.8 is two inches at 25.4 mm per inch, compared to six decimal places.
            Assert.Equal(50.8, new ConnectionOptionsBasePlate().Extension, 6);
        }

        [Fact]
        public void TeeSizeComesFromTheTeeListAndItsLengthFromTheBoltRows()
        {
            // Assigning SizeName selects the tee shape, and FLength then reads 8.08 for this size.
            var tee = new WCShearWebTee { SizeName = "WT6X25" };
            Assert.Equal(8.08, tee.FLength);
            Assert.DoesNotContain(CommonDataStatic.ShapesTee.Values, s => s.UnitSystem == EUnit.Metric && s.Name != "None");

            // With a welded OSL connection SLength follows the stem rows as (rows - 1) × spacing +
            // 2 × edge distance: (3 - 1) × 3.0 + 2 × 1.25 = 8.5, then 10.5 once the spacing is 4.
            tee.OSLConnection = EConnectionStyle.Welded;
            tee.StemEdgeDistLongDir = 1.25;
            tee.StemNumberOfRows = 3;
            Assert.Equal((3 - 1) * 3.0 + 2.5, tee.SLength, 6);
            tee.StemSpacingLongDir = 4;
            Assert.Equal((3 - 1) * 4.0 + 2.5, tee.SLength, 6);

            // Once bolted, the flange rows govern: four flange rows against three stem rows set
            // the stagger to OneLessRow, and with an edge distance of 1.5 the length is (4 - 1) ×
            // 3.0 + 3.0 = 12.
            tee.OSLConnection = EConnectionStyle.Bolted;
            tee.FlangeNumberOfRows = 4;
            Assert.Equal(EBoltStagger.OneLessRow, tee.BoltStagger);
            Assert.Equal((4 - 1) * 3.0 + 2 * 1.5, tee.SLength, 6);

            // Equal row counts reset the stagger to None; a Beam stagger adds half a spacing, so
            // three rows give 2.5 × 4.0 + 2 × 1.25 = 12.5.
            tee.FlangeNumberOfRows = 3;
            Assert.Equal(EBoltStagger.None, tee.BoltStagger);
            tee.BoltStagger = EBoltStagger.Beam;
            tee.FlangeEdgeDistLongDir = 1.25;
            Assert.Equal(2.5 * 4.0 + 2.5, tee.SLength, 6);

            // While a file is loading, changing the row count does not recompute SLength, which
            // stays 12.5.
            CommonDataStatic.LoadingFileInProgress = true;
            tee.StemNumberOfRows = 9;
            Assert.Equal(2.5 * 4.0 + 2.5, tee.SLength, 6);
        }

        [Fact]
        public void DefaultMaterialsFollowTheCatalogue()
        {
            // A new DefaultMaterials starts with a current grade name per member kind.
            var materials = new DefaultMaterials();
            Assert.Equal("A992", materials.WShapeCurrent);
            Assert.Equal("A500-B-46", materials.HSSShapeCurrent);
            Assert.Equal("A36", materials.StiffenerPlateCurrent);

            // Setting a name resolves it to the shared instance in CommonDataStatic.MaterialDict;
            // an unknown name throws InvalidOperationException and the previous grade stays.
            materials.GussetPlateCurrent = "A572-50";
            Assert.Same(CommonDataStatic.MaterialDict["A572-50"], materials.GussetPlate);
            Assert.Throws<System.InvalidOperationException>(() => materials.AngleCurrent = "X");
            Assert.Equal("A36", materials.AngleCurrent);

            // The HSS dictionary is the general one without A1085, exactly one entry fewer.
            Assert.Contains("A1085", materials.MaterialDict.Keys);
            Assert.DoesNotContain("A1085", materials.MaterialDictHSS.Keys);
            Assert.Equal(materials.MaterialDict.Count - 1, materials.MaterialDictHSS.Count);
        }
    }
}
