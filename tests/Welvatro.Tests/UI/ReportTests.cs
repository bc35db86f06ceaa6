/*
 * Exercises the report builder. WriteReport emits a fixed sequence of header, plain, bold,
 * equation, capacity, concise and warning lines for one right beam. The tests check how those
 * lines are typed and filtered on the first calculation pass, given stable ids, collected in batch
 * mode, and drawn as a method flow diagram. They also cover scaled SVG views and CSV export split
 * by shear connection type. State lives on the CommonData from the opened joint and on static
 * CommonDataStatic fields, which the tests restore in finally blocks.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using Welvatro.Data;
using Welvatro.UI.DataAccess;
using Xunit;

namespace Welvatro.Tests.UI
{
    public class ReportTests
    {
        private readonly CommonData _data = Joint.Open();
        private readonly DetailData _beam;

        public ReportTests()
        {
            // Every report call below is tagged with this W18X50 right beam.
            _beam = Joint.Member(_data, EMemberType.RightBeam, "W18X50");
        }

        /// <summary>
        /// Makes eleven calls in a fixed order. Later tests index into the result (4 for the
        /// equation, 5 and 6 for the first two capacity lines, 10 for the last), so reordering
        /// these calls breaks them.
        /// </summary>
        private void WriteReport()
        {
            Reporting.AddHeaderLevel1(_data, _beam, "Right Beam");
            Reporting.AddHeaderLevel2(_data, _beam, "Shear");
            // Plain lines are typed Level5.
            Reporting.AddLine(_data, "Vr = 20 kips");
            Reporting.AddBoldLine(_data, "Bolts");
            Reporting.AddEquationNumberLine(_data, "Rn = Fnv * Ab", "J3-1");
            // Capacity 40 against demand 20 passes. The line stores the ratio 20 / 40 = 0.5 as its
            // value and 40 as its result.
            Reporting.AddCapacityLine(_data, _beam, "Rn", "V", 40, 20, "Bolt Shear");
            // Capacity 10 against 20 fails and is written with << and (NG).
            Reporting.AddCapacityLine(_data, _beam, "Rn", "V", 10, 20, "Bolt Bearing");
            Reporting.AddHeaderLevel2(_data, _beam, "Weld");
            Reporting.AddConciseLine(_data, "Weld OK");
            Reporting.AddWarningLine(_data, "Check the weld access");
            // Repeats the first check under the Weld section, so two identical lines sit in
            // different sections.
            Reporting.AddCapacityLine(_data, _beam, "Rn", "V", 40, 20, "Bolt Shear");
        }

        [Fact]
        public void ReportLinesCarryTheirTypeMemberAndCapacity()
        {
            WriteReport();

            ReportLine[] lines = _data.DetailReportLineList.ToArray();
            Assert.Equal(new[] { EReportLineType.Level1, EReportLineType.Level2, EReportLineType.Level5, EReportLineType.Bold, EReportLineType.EquationNumberLine, EReportLineType.CapacityLine, EReportLineType.CapacityLine, EReportLineType.Level2, EReportLineType.ConciseReportLine, EReportLineType.WarningLine, EReportLineType.CapacityLine },
                lines.Select(l => l.LineType).ToArray());
            Assert.Equal("Rn >= V kips (OK)", lines[5].LineString);
            Assert.Equal((0.5, 40.0, EMemberType.RightBeam), (lines[5].CapacityValue, lines[5].CapacityResult, lines[5].MemberType));
            Assert.Equal("Rn << V kips (NG)", lines[6].LineString);
            Assert.Equal("J3-1", lines[4].EquationNumber);

            // On the first pass only the headers, equations and capacities are kept.
            _data.DetailReportLineList.Clear();
            // Of the eleven lines, the three headers, the equation line and the three capacity
            // lines make the seven kept.
            _data.IsCalcFirstPass = true;
            WriteReport();
            Assert.Equal(7, _data.DetailReportLineList.Count);
        }

        [Fact]
        public void StableIdsFollowTheSectionAndSurviveARerun()
        {
            WriteReport();
            // Ids are assigned after the lines are written. Each id is unique. The section path
            // joins the Level1 and Level2 headers with " > ". The ordinal dictionary maps an id
            // back to its list index.
            Reporting.AssignStableLineIds(_data);
            string[] ids = _data.DetailReportLineList.Select(l => l.StableId).ToArray();

            Assert.Equal(ids.Length, ids.Distinct().Count());
            Assert.Equal("Right Beam > Shear", _data.DetailReportLineList[5].SectionPath);
            Assert.Equal("Right Beam > Weld", _data.DetailReportLineList[10].SectionPath);
            // The repeated Bolt Shear line under Weld ends in -0, even though an identical line
            // appears earlier under Shear.
            Assert.EndsWith("-0", ids[10]);
            Assert.Equal(5, _data.ReportLineOrdinalDict[ids[5]]);

            _data.DetailReportLineList.Clear();
            WriteReport();
            Reporting.AssignStableLineIds(_data);
            // Rebuilding the same report gives the same ids. The comment, override and bookmark
            // collections are keyed by these ids.
            Assert.Equal(ids, _data.DetailReportLineList.Select(l => l.StableId).ToArray());

            _data.ReportCommentList["1"] = "x";
            _data.ReportOverrideDict[ids[5]] = new ReportOverride { LineId = ids[5] };
            _data.ReportBookmarkList.Add(ids[0]);
            // ResetReportLists empties all three id-keyed collections.
            Reporting.ResetReportLists(_data);
            Assert.Empty(_data.ReportCommentList);
            Assert.Empty(_data.ReportOverrideDict);
            Assert.Empty(_data.ReportBookmarkList);
        }

        [Fact]
        public void BatchReportsCollectTheChecksAndTheirMethods()
        {
            // Batch mode adds each check to the capacity check list with a "@ [Panel: YES]" or "@
            // [Panel: NO]" suffix. The flags are static, so the finally block turns them off again
            // for other tests.
            CommonDataStatic.IsRunningBatchReports = CommonDataStatic.IsRunningDetailBatchReports = true;
            try
            {
                WriteReport();
                // A plain line shaped like a comparison with (OK) is also collected as a check,
                // with Panel: NO. It adds no capacity result: there are three results for the
                // three capacity lines.
                Reporting.AddLine(_data, "= 1.5 >= 1.25 in (OK)");
            }
            finally
            {
                CommonDataStatic.IsRunningBatchReports = CommonDataStatic.IsRunningDetailBatchReports = false;
            }

            Assert.Equal(new[] { "Rn >= V kips (OK)@ [Panel: YES]", "Rn << V kips (NG)@ [Panel: NO]", "Rn << V kips (NG)@ [Panel: YES]", "Rn >= V kips (OK)@ [Panel: YES]", "= 1.5 >= 1.25 in (OK)@ [Panel: NO]" },
                _data.ReportCapacityCheckList);
            Assert.Equal(new[] { 40.0, 10.0, 40.0 }, _data.ReportCapacityResultList);
            MethodCall capacity = _data.ReportCapacityMethodList[0];
            Assert.Equal("Bolt Shear", capacity.CapacityCheckDescription);
            // The recorded check line is followed by the report lines before it in reverse order,
            // each joined by "@ ". Here that is the equation, "Bolts", "Vr = 20 kips" and then
            // "Shear".
            Assert.StartsWith("Rn >= V kips (OK)@ Rn = Fnv * Ab@ Bolts@ Vr = 20 kips@ Shear@ ", capacity.CapacityCheckLine);
            // The first calling method recorded is WriteReport, the helper that made the report
            // calls.
            Assert.Equal(nameof(WriteReport), _data.ReportMethodList[0].CallingMethodList[0]);

            string html = new VisualOutputBuilder().BuildMethodFlowDiagram(_data);
            // Splitting on the triangle class counts its occurrences. The diagram draws one
            // triangle per recorded method.
            Assert.Equal(_data.ReportMethodList.Count, html.Split(new[] { "class=\"triangle\"" }, System.StringSplitOptions.None).Length - 1);
            Assert.Contains("font-family: \"Arial\"; font-size: 12;", html);
        }

        [Fact]
        public void DrawingViewsAreScaledToTheReportHeight()
        {
            // Each view is a "|DRAWING|" marker, a view tag constant and an SVG element.
            string views = "|DRAWING|" + ConstString.SVG_VIEW_LEFT + "<svg viewBox=\"0 0 100 250\"></svg>"
                + "|DRAWING|" + ConstString.SVG_VIEW_TOP + "<svg viewBox=\"0 0 300 125\"></svg>";
            ReportDrawingMethods.CreateDrawings(_data, views);
            // Both views use 4px per viewBox unit here: a height of 250 becomes 1000px and 125
            // becomes 500px.
            Assert.StartsWith("<svg style=\"width: auto; height: 1000px;\" viewBox=\"0 0 100 250\"", CommonDataStatic.ReportSvgLeft);
            Assert.StartsWith("<svg style=\"width: auto; height: 500px;\"", CommonDataStatic.ReportSVGTop);
            // A view absent from the input leaves its static string empty.
            Assert.Equal(string.Empty, CommonDataStatic.ReportSVGFront);
            Assert.True(CommonDataStatic.UnityDoneCreatingImage);

            // With combined views the scale halves to 2px per unit (250 becomes 500px), and a view
            // that is switched off is left empty.
            _data.Preferences.ReportSettings.CombineDrawingViews = true;
            _data.Preferences.ReportSettings.ShowTopView = false;
            ReportDrawingMethods.CreateDrawings(_data, views);
            Assert.StartsWith("<svg style=\"width: auto; height: 500px;\"", CommonDataStatic.ReportSvgLeft);
            Assert.Equal(string.Empty, CommonDataStatic.ReportSVGTop);

            // SVG numbers keep their dot under a comma-decimal culture.
            _data.Preferences.ReportSettings.ShowTopView = true;
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // A height of 100.25 at 2px per unit gives 200.5px.
                ReportDrawingMethods.CreateDrawings(_data, views.Replace("0 0 300 125", "0 0 300 100.25"));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
            Assert.StartsWith("<svg style=\"width: auto; height: 200.5px;\"", CommonDataStatic.ReportSVGTop);
            Assert.StartsWith("<svg style=\"width: auto; height: 500px;\"", CommonDataStatic.ReportSvgLeft);
        }

        [Fact]
        public void ProjectExportWritesSinglePlateAndClipAngleRows()
        {
            // Builds two beam-to-girder connections, one with single plates and one with clip
            // angles on both beams. The export writes one CSV per shear type, named by adding the
            // type to the given path.
            var project = new ProjectFileStructure();
            foreach (EShearCarriedBy shear in new[] { EShearCarriedBy.SinglePlate, EShearCarriedBy.ClipAngle })
            {
                var connection = new ProjectConnection();
                connection.SetupProjectConnection();
                connection.ConnectionType = EJointConfiguration.BeamToGirder;
                connection.Name = "C-" + shear;
                connection.ShapeNamePrimary = "W18X50";
                connection.ShapeNameRightBeam = "W12X50";
                connection.ShapeNameLeftBeam = "W12X14";
                foreach (DetailData beam in new[] { connection.DetailDataDict[EMemberType.RightBeam], connection.DetailDataDict[EMemberType.LeftBeam] })
                {
                    beam.ShearConnection = shear;
                    beam.ShearForce = 20;
                    beam.WinConnect.ShearWebPlate.Thickness = 0.375;
                }
                connection.GaugeCapacity = 40;
                connection.IsSelected = true;
                project.ConnectionList.Add(connection);
            }
            // The left beam of the clip-angle connection gets the shape "None". That row is
            // dropped, so the clip-angle file has a header and one row while the single-plate file
            // has two.
            project.ConnectionList[1].DetailDataDict[EMemberType.LeftBeam].Shape = new Shape { Name = "None" };
            _data.ProjectFileStructure = project;
            string path = Path.Combine(Path.GetTempPath(), "welvatro-export.csv");

            new ReportCSV().ProjectExportCSV(_data, path);

            string[] plates = File.ReadAllLines(path.Replace(".csv", "_SinglePlate.csv"));
            Assert.Equal(3, plates.Length);
            Assert.StartsWith("Framing Type,Connection Type,WelvatroConn#", plates[0]);
            // Rows are named with _R or _L after the connection name. The beam-to-girder
            // configuration is written as BeamToBeam.
            Assert.StartsWith("BeamToBeam,ShearTab,C-SinglePlate_R,C-SinglePlate,12.2,3,", plates[1]);
            Assert.Contains(",0.500,", plates[1]);
            // Column 11 holds the plate thickness with three decimals.
            Assert.Equal("0.375", plates[1].Split(',')[11]);
            Assert.StartsWith("BeamToBeam,ShearTab,C-SinglePlate_L,C-SinglePlate,11.9,", plates[2]);

            string[] angles = File.ReadAllLines(path.Replace(".csv", "_ClipAngle.csv"));
            Assert.Equal(2, angles.Length);
            Assert.StartsWith("BeamToBeam,Bolted_Bolted_ClipAngles,C-ClipAngle_R,C-ClipAngle,12.2,3,", angles[1]);
        }
    }
}
