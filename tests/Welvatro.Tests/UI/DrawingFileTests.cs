/*
 * Round-trips a joint through the drawing file format and through the structure that is written to
 * it. Each test starts from the constructor's joint: an AISC15 LRFD W14X90 column with a W18X50
 * right beam on a five-row single plate, a fixed plate thickness, and one report comment and
 * override. Saving goes through SaveData, either compressed or as plain XML. Loading goes through
 * LoadData into a separately opened joint, or through ExternalInterface for a list of files. The
 * assertions check which values survive, what is left untouched, and that the loading flag is
 * cleared afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Welvatro.Data;
using Welvatro.UI.DataAccess;
using Xunit;

namespace Welvatro.Tests.UI
{
    public class DrawingFileTests
    {
        private readonly CommonData _data = Joint.Open();
        /// <summary>
        /// All runs share this folder under the temp path, and tests overwrite their files in it by
        /// name.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "welvatro-drawings");

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before each test on a
        /// freshly opened joint.
        /// </summary>
        public DrawingFileTests()
        {
            Directory.CreateDirectory(_folder);
            _data.Preferences.SteelCode = ESteelCode.AISC15;
            _data.Preferences.CalcMode = ECalcMode.LRFD;
            Joint.Member(_data, EMemberType.PrimaryMember, "W14X90");
            DetailData beam = Joint.Member(_data, EMemberType.RightBeam, "W18X50");
            beam.ShearConnection = EShearCarriedBy.SinglePlate;
            beam.WinConnect.ShearWebPlate.Bolt.NumberOfRows = 5;
            // Setting Thickness_User marks the 0.1875 thickness as the user's, so it can be
            // checked after the reload.
            beam.WinConnect.ShearWebPlate.Thickness_User = true;
            beam.WinConnect.ShearWebPlate.Thickness = 0.1875;
            _data.ReportCommentList["12"] = "checked";
            _data.ReportOverrideDict["r1a2b3c4d-0"] = new ReportOverride { LineId = "r1a2b3c4d-0" };
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SavedDrawingLoadsIntoAFreshJoint(bool compress)
        {
            // The flag is part of the file name, so the two Theory rows write separate files.
            string path = Path.Combine(_folder, "joint" + compress + ".dsn");
            Assert.True(new SaveData().SaveWelvatroDrawing(_data, path, compress));
            // Only the uncompressed file starts with an XML declaration.
            Assert.Equal(!compress, File.ReadLines(path).First().Contains("xml version"));
            // Saving into a folder that does not exist returns false.
            Assert.False(new SaveData().SaveWelvatroDrawing(_data, Path.Combine(_folder, "missing", "joint.dsn"), compress));

            // The target joint is opened as brace-to-column, so the loaded configuration must
            // replace it.
            CommonData opened = Joint.Open(EJointConfiguration.BraceToColumn);
            SaveFileStructure read = new LoadData().LoadWelvatroDrawing(opened, path, false, false);

            Assert.NotNull(read);
            Assert.Equal(EUnit.US, opened.Units);
            // The reloaded shear-plate bolt gives the same value that BoltStrengthTests expects
            // for a slip-critical bolt: 1.13 × 0.3 × 28.
            Assert.Equal(1.13 * 0.3 * 28, SteelCode_Interface.GetBoltStrength(opened, opened.DetailDataDict[EMemberType.RightBeam].WinConnect.ShearWebPlate.Bolt), 3);
            Assert.Equal(EJointConfiguration.BeamToColumnFlange, opened.BeamToColumnType);
            Assert.Equal(ESteelCode.AISC15, opened.SteelCode);
            Assert.Equal(ECalcMode.LRFD, opened.CalcMode);
            Assert.Equal(7, opened.DetailDataDict.Count);
            DetailData beam = opened.DetailDataDict[EMemberType.RightBeam];
            Assert.True(beam.IsActive);
            Assert.Equal(18.0, beam.Shape.d);
            Assert.Equal(EShearCarriedBy.SinglePlate, beam.ShearConnection);
            Assert.Equal(5, beam.WinConnect.ShearWebPlate.Bolt.NumberOfRows);
            Assert.Equal(0.1875, beam.WinConnect.ShearWebPlate.Thickness);
            // The left beam stays inactive after the load.
            Assert.False(opened.DetailDataDict[EMemberType.LeftBeam].IsActive);
            Assert.Equal("checked", opened.ReportCommentList["12"]);
            Assert.True(opened.ReportOverrideDict.ContainsKey("r1a2b3c4d-0"));
            Assert.False(CommonDataStatic.LoadingFileInProgress);

            // ExternalInterface reads the same file into a WelvatroFileData per path and keeps the
            // shape name.
            List<WelvatroFileData> joints = new ExternalInterface().LoadWelvatroFiles(new List<string> { path });
            Assert.Equal("W18X50", joints.Single().DetailDataDict[EMemberType.RightBeam].ShapeName);
        }

        [Fact]
        public void MetricDrawingSwitchesTheUnitsAndMissingOrDataOnlyLoadsLeaveTheJoint()
        {
            CommonDataStatic.Units = EUnit.Metric;
            Joint.Member(_data, EMemberType.PrimaryMember, "W360X134");
            Joint.Member(_data, EMemberType.RightBeam, "W460X74");
            string path = Path.Combine(_folder, "metric.dsn");
            new SaveData().SaveWelvatroDrawing(_data, path, true);

            CommonData opened = Joint.Open();
            var loader = new LoadData();
            // A missing file returns null.
            Assert.Null(loader.LoadWelvatroDrawing(opened, Path.Combine(_folder, "missing.dsn"), false, true));

            // With the first flag true, the loader returns all seven members but leaves the joint
            // alone: its units stay US and its right beam stays inactive.
            SaveFileStructure dataOnly = loader.LoadWelvatroDrawing(opened, path, true, true);
            Assert.Equal("W460X74", dataOnly.DetailDataList.Single(d => d.MemberType == EMemberType.RightBeam).ShapeName);
            Assert.Equal(7, dataOnly.DetailDataList.Count);
            Assert.Equal(EUnit.US, opened.Units);
            Assert.False(opened.DetailDataDict[EMemberType.RightBeam].IsActive);
            Assert.False(CommonDataStatic.LoadingFileInProgress);

            // With the first flag false, the metric file is applied: the units switch and the
            // W460X74 depth reads 457.
            loader.LoadWelvatroDrawing(opened, path, false, true);
            Assert.Equal(EUnit.Metric, opened.Units);
            Assert.Equal(457, opened.DetailDataDict[EMemberType.RightBeam].Shape.d);
        }

        [Fact]
        public void SaveStructureKeepsActiveMembersAndScalesOffsetsForTheGraphicsProgramOnly()
        {
            // UpperRight is still inactive here, so this offset must not reach the saved
            // structure.
            _data.DetailDataDict[EMemberType.UpperRight].BraceConnect.Gusset.SingleVBraceOffsetX = 2;

            SaveFileStructure file = new SaveData().CreateSaveFileStructure(_data, false);
            // Building the structure twice checks that the second call does not alter the live
            // joint.
            new SaveData().CreateSaveFileStructure(_data, false);

            // Only active members are written, in this order.
            Assert.Equal(new[] { EMemberType.PrimaryMember, EMemberType.RightBeam }, file.DetailDataList.Select(d => d.MemberType).ToArray());
            Assert.Equal(EJointConfiguration.BeamToColumnFlange, file.JointConfig);
            Assert.Equal(EUnit.US, file.UnitSystem);
            Assert.Equal("checked", file.ReportCommentList.Single().Comment);
            Assert.Equal(2, _data.DetailDataDict[EMemberType.UpperRight].BraceConnect.Gusset.SingleVBraceOffsetX);

            Joint.Member(_data, EMemberType.UpperRight, "W12X50");
            // Building it twice again shows that the scaling does not compound: the second
            // structure has 2 × 25.4 = 50.8 and not 50.8 × 25.4. The joint's own offset stays 2.
            new SaveData().CreateSaveFileStructure(_data, true);
            SaveFileStructure forUnity = new SaveData().CreateSaveFileStructure(_data, true);
            Assert.Equal(50.8, forUnity.DetailDataList.Single(d => d.MemberType == EMemberType.UpperRight).BraceConnect.Gusset.SingleVBraceOffsetX, 6);
            Assert.Equal(2, _data.DetailDataDict[EMemberType.UpperRight].BraceConnect.Gusset.SingleVBraceOffsetX);
        }
    }
}
