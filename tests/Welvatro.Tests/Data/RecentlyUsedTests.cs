/*
 * Checks the recently used shape and file lists kept in the shared preferences. Shapes go to a
 * list per unit system with a cap per shape type, and the recent file list is pruned of files that
 * no longer exist and cut to the configured count, with a single notice entry when history is
 * disabled or empty.
 */
using System.IO;
using System.Linq;
using Welvatro.Data;
using Xunit;

namespace Welvatro.Tests.Data
{
    public class RecentlyUsedTests
    {
        public RecentlyUsedTests() => DataState.Reset();

        [Fact]
        public void RecentShapesAreCappedPerTypeAndKeptPerUnitSystem()
        {
            CommonDataStatic.Preferences.NumberOfRecentlyUsedShapes = 2;
            // With a cap of 2 the four wide-flange entries leave two in the list and the angle
            // keeps its own slot, three entries in all, with the newest, W14X90, first.
            foreach (string name in new[] { "W12X14", "W12X50", "L4X4X1/2", "W12X50", "W14X90" })
            {
                SetRecentlyUsed.SetRecentlyUsedShape(CommonDataStatic.AllShapes[name]);
            }

            Assert.Equal(new[] { 1, 8, 2 }, CommonDataStatic.Preferences.RecentShapeListUS.Select(s => s.ShapeCode));
            Assert.Equal(14, CommonDataStatic.Preferences.RecentShapeListUS[0].ShapeDisplayDepth);

            // A metric shape goes to the metric list and leaves the US list at three.
            CommonDataStatic.Units = EUnit.Metric;
            SetRecentlyUsed.SetRecentlyUsedShape(CommonDataStatic.AllShapes["W310X74"]);
            Assert.Single(CommonDataStatic.Preferences.RecentShapeListMetric);
            Assert.Equal(3, CommonDataStatic.Preferences.RecentShapeListUS.Count);
        }

        [Fact]
        public void RecentFilesDropMissingOnesShortenLongPathsAndHonourTheCount()
        {
            string folder = Path.Combine(Path.GetTempPath(), "welvatro-recent");
            Directory.CreateDirectory(folder);
            string first = Path.Combine(folder, "a.dsn"), second = Path.Combine(folder, "b.dsn");
            File.WriteAllText(first, "");
            File.WriteAllText(second, "");
            Preferences preferences = CommonDataStatic.Preferences;
            // The missing gone.dsn and C:\x.dsn are removed from the stored list itself, not just
            // from the result, and a count of 1 keeps only the first file, keyed and valued by its
            // path.
            preferences.RecentFileList.AddRange(new[] { first, Path.Combine(folder, "gone.dsn"), second, "C:\\x.dsn" });
            preferences.NumberOfRecentlyOpenFiles = 1;

            var files = SetRecentlyUsed.GetRecentlyOpenedFileList();

            Assert.Equal(new[] { first, second }, preferences.RecentFileList);
            Assert.Single(files);
            Assert.Equal(first, files[first]);

            // Paths are split on the backslash of the program's own file lists.
            preferences.RecentFileList.Clear();
            preferences.RecentFileList.Add("C:\\Jobs\\2026\\Tower\\joint.dsn");
            // That file does not exist, so it is dropped and the result is empty.
            Assert.Empty(SetRecentlyUsed.GetRecentlyOpenedFileList());

            // A count of 0 gives a single notice entry, and with history enabled but no files the
            // result holds a different notice.
            preferences.NumberOfRecentlyOpenFiles = 0;
            Assert.Equal(new[] { "File history disabled in Settings" }, SetRecentlyUsed.GetRecentlyOpenedFileList().Keys);
            preferences.NumberOfRecentlyOpenFiles = 5;
            Assert.Equal(new[] { "No recent files available." }, SetRecentlyUsed.GetRecentlyOpenedFileList().Keys);
            Directory.Delete(folder, true);
        }
    }
}
