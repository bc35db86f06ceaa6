/*
 * Writes drawing and project files as XML, raw or deflate-compressed, into a temporary folder and
 * checks what the loaders read back and what they change in the static state. The Xml helper
 * serialises an object to UTF-8 text, Write stores it, and Drawing and Project build minimal files
 * to feed them. A missing, truncated or wrong-kind file comes back as null or an empty list, as
 * asserted. A full drawing load switches CommonDataStatic units, joint type and member dictionary,
 * while the data-only load leaves them alone.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Welvatro.Data;
using Xunit;

namespace Welvatro.Tests.Data
{
    public class FileLoadingTests
    {
        /// <summary>
        /// All tests share this folder but write different file names; File.Create overwrites files
        /// left from earlier runs.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "welvatro-files");

        /// <summary>
        /// Runs before each test: restores the static state and ensures the folder exists, which
        /// CreateDirectory allows even when it is already there.
        /// </summary>
        public FileLoadingTests()
        {
            DataState.Reset();
            Directory.CreateDirectory(_folder);
        }

        private static string Xml<T>(T value)
        {
            using (var stream = new MemoryStream())
            {
                // UTF8Encoding(false) writes no byte-order mark, so the text starts with the XML
                // declaration; the writer is disposed first so its buffered text reaches the
                // stream, and ToArray still works on the closed MemoryStream.
                using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
                {
                    new XmlSerializer(typeof(T)).Serialize(writer, value);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        private string Write(string name, string xml, bool compress)
        {
            string path = Path.Combine(_folder, name);
            using (FileStream file = File.Create(path))
            {
                // Compressed files are raw deflate data with no gzip header; disposing the
                // DeflateStream writes its final block before the file is closed.
                Stream target = compress ? new DeflateStream(file, CompressionMode.Compress) : (Stream)file;
                byte[] bytes = Encoding.UTF8.GetBytes(xml);
                target.Write(bytes, 0, bytes.Length);
                target.Dispose();
            }
            return path;
        }

        /// <summary>
        /// Builds a drawing with only the primary member, a wide-flange shape looked up by name in
        /// the catalogue; the seven-member checks below rest on the loader adding the rest.
        /// </summary>
        private static SaveFileStructure Drawing(EUnit units, string column)
        {
            var primary = new DetailData(EMemberType.PrimaryMember) { ShapeType = EShapeType.WideFlange, Shape = CommonDataStatic.AllShapes[column] };
            var drawing = new SaveFileStructure { JointConfig = EJointConfiguration.BeamToColumnFlange, UnitSystem = units, SteelCode = ESteelCode.AISC15, CalcMode = ECalcMode.LRFD };
            drawing.DetailDataList.Add(primary);
            return drawing;
        }

        [Fact]
        public void ExternalInterfaceReadsPlainAndCompressedDrawingsWithAllSevenMembers()
        {
            // The two files differ in compression and units, and a path to a text file that was
            // never written sits between them.
            string plain = Write("plain.dsn", Xml(Drawing(EUnit.US, "W14X90")), false);
            string compressed = Write("packed.dsn", Xml(Drawing(EUnit.Metric, "W360X134")), true);

            List<WelvatroFileData> joints = new ExternalInterface().LoadWelvatroFiles(new List<string> { plain, Path.Combine(_folder, "notes.txt"), compressed });

            // The text file is skipped and the two drawings come back in input order.
            Assert.Equal(2, joints.Count);
            Assert.Equal(EJointConfiguration.BeamToColumnFlange, joints[0].JointConfiguration);
            Assert.Equal(ESteelCode.AISC15, joints[0].SteelCode);
            Assert.Equal(ECalcMode.LRFD, joints[0].CalcMode);
            Assert.Equal(EUnit.Metric, joints[1].UnitSystem);
            // Members absent from the file are added up to seven, the added LowerLeft inactive,
            // and the metric primary shape resolves to its metric catalogue entry.
            Assert.Equal(7, joints[1].DetailDataDict.Count);
            Assert.Equal(356, joints[1].DetailDataDict[EMemberType.PrimaryMember].Shape.d);
            Assert.False(joints[1].DetailDataDict[EMemberType.LowerLeft].IsActive);
            // Each joint gets its own GUID.
            Assert.NotEqual(joints[0].JointGUID, joints[1].JointGUID);
        }

        [Fact]
        public void DrawingLoadSwitchesTheUnitsUnlessForDataOnly()
        {
            var loader = new LoadDataFromXML();
            var tee = new WCShearWebTee { Size = CommonDataStatic.AllShapes["WT155X37"] };
            var drawing = Drawing(EUnit.Metric, "W310X74");
            drawing.DetailDataList[0].WinConnect.ShearWebTee = tee;
            string path = Write("metric.dsn", Xml(drawing), true);

            // A missing file and a truncated XML document both give null rather than an exception.
            Assert.Null(loader.LoadWelvatroDrawing(Path.Combine(_folder, "missing.dsn"), false));
            Assert.Null(loader.LoadWelvatroDrawing(Write("broken.dsn", "<?xml version=\"1.0\"?>\n<Save", false), true));

            // With the flag true the drawing is only read: units stay US, the metric tee size
            // comes back from the file and CommonDataStatic.DetailDataDict stays null as the reset
            // left it.
            SaveFileStructure read = loader.LoadWelvatroDrawing(path, true);
            Assert.Equal(EUnit.US, CommonDataStatic.Units);
            Assert.Equal(155, read.DetailDataList[0].WinConnect.ShearWebTee.Size.d);
            Assert.Null(CommonDataStatic.DetailDataDict);

            // With false the load changes program state: units, joint type and the shared member
            // dictionary come from the file, and the loading flag ends false.
            loader.LoadWelvatroDrawing(path, false);
            Assert.Equal(EUnit.Metric, CommonDataStatic.Units);
            Assert.Equal(EJointConfiguration.BeamToColumnFlange, CommonDataStatic.BeamToColumnType);
            Assert.Equal("W310X74", CommonDataStatic.DetailDataDict[EMemberType.PrimaryMember].ShapeName);
            Assert.False(CommonDataStatic.LoadingFileInProgress);
        }

        /// <summary>
        /// Builds a two-connection beam-to-girder project; SetupProjectConnection is called first,
        /// so each connection has its members before shape names are set and before one is removed
        /// below.
        /// </summary>
        private static ProjectFileStructure Project()
        {
            var project = new ProjectFileStructure { Units = EUnit.US };
            foreach (string beam in new[] { "W18X50", "W16X26" })
            {
                var connection = new ProjectConnection();
                connection.SetupProjectConnection();
                connection.ConnectionType = EJointConfiguration.BeamToGirder;
                connection.ShapeNameRightBeam = beam;
                connection.GaugeCapacity = 0.5;
                connection.ConnectionID = System.Guid.NewGuid();
                project.ConnectionList.Add(connection);
            }
            // A connection written with only some of its members.
            project.ConnectionList[1].DetailDataList.RemoveAll(d => d.MemberType == EMemberType.LowerLeft);
            return project;
        }

        [Fact]
        public void ProjectFilesGiveEveryConnectionWithItsMembers()
        {
            // One joint comes back per connection, the second with all seven members though
            // LowerLeft was left out of the file, and GaugeCapacity surfaces as CapacityMax.
            string path = Write("job.dpj", Xml(Project()), true);

            List<WelvatroFileData> joints = new ExternalInterface().LoadProjectFile(path);

            Assert.Equal(2, joints.Count);
            Assert.Equal(EJointConfiguration.BeamToGirder, joints[0].JointConfiguration);
            Assert.Equal(0.5, joints[0].CapacityMax);
            Assert.Equal("W16X26", joints[1].DetailDataDict[EMemberType.RightBeam].ShapeName);
            Assert.Equal(7, joints[1].DetailDataDict.Count);
            // A path to a file that was never written gives an empty list, not null.
            Assert.Empty(new ExternalInterface().LoadProjectFile(Path.Combine(_folder, "job.dsn")));

            // LoadWelvatroProject returns the project structure itself; the member left out reads
            // back as None, and the right beam offers the two shear choices that JointTests
            // expects.
            ProjectFileStructure project = new LoadProjectFileData().LoadWelvatroProject(path);
            Assert.Equal("W18X50", project.ConnectionList[0].ShapeNameRightBeam);
            Assert.Equal("None", project.ConnectionList[1].ShapeNameLowerLeft);
            Assert.True(project.ConnectionList[0].IsEnabledRightBeam);
            Assert.Equal(new[] { EShearCarriedBy.SinglePlate, EShearCarriedBy.ClipAngle }, project.ConnectionList[0].DictShearCarriedByRightBeam.Keys.ToArray());
        }

        [Fact]
        public void MetricProjectSwitchesTheUnits()
        {
            ProjectFileStructure project = Project();
            // Only Units changes; loading the file switches the program to metric even though the
            // returned project is discarded.
            project.Units = EUnit.Metric;
            new LoadProjectFileData().LoadWelvatroProject(Write("metric.dpj", Xml(project), true));
            Assert.Equal(EUnit.Metric, CommonDataStatic.Units);
        }

        [Fact]
        public void ProjectAndConnectionFromXmlText()
        {
            var loader = new LoadProjectFileData();
            // OpenProjectData parses XML text directly; truncated text gives null, and the loading
            // flag ends false either way.
            ProjectFileStructure project = loader.OpenProjectData(Xml(Project()));
            Assert.Equal(2, project.ConnectionList.Count);
            Assert.Equal(7, project.ConnectionList[1].DetailDataDict.Count);
            Assert.Null(loader.OpenProjectData("<ProjectFileStructure"));
            Assert.False(CommonDataStatic.LoadingFileInProgress);

            ProjectConnection changed = project.ConnectionList[1];
            changed.Name = "Changed";
            // The connection parsed from the text is a new instance at the same index, carrying
            // both the changed name and the unchanged beam shape.
            loader.OpenProjectConnection(project, Xml(changed));
            Assert.NotSame(changed, project.ConnectionList[1]);
            Assert.Equal("Changed", project.ConnectionList[1].Name);
            Assert.Equal("W16X26", project.ConnectionList[1].ShapeNameRightBeam);
            Assert.False(CommonDataStatic.LoadingFileInProgress);
        }

        [Fact]
        public void FramingConditionsAreImported()
        {
            var framing = new FramingConditionsProject { ProjectName = "Tower" };
            framing.FramingConditions.Add(new FramingCondition { KipReaction = 35 });
            var loader = new LoadProjectFileData();

            // A framing-conditions file is read as plain XML; the primary profile, never set
            // before writing, reads back as W12X50, and malformed XML gives null.
            FramingConditionsProject read = loader.ImportTeklaProject(Write("tekla.xml", Xml(framing), false));

            Assert.Equal("Tower", read.ProjectName);
            Assert.Equal(35, read.FramingConditions.Single().KipReaction);
            Assert.Equal("W12X50", read.FramingConditions[0].PrimaryProfile);
            Assert.Null(loader.ImportTeklaProject(Write("broken.xml", "<FramingConditionsProject>", false)));
        }
    }
}
