/*
 * Tests how preferences are saved and loaded. A fresh joint leaves a preferences file and a
 * version file with the defaults. Changed preferences are saved with SaveData and read into a new
 * CommonData with LoadData. An unlicensed load forces US units, and a broken file falls back to
 * the defaults.
 */
using System.IO;
using Welvatro.Data;
using Welvatro.UI.DataAccess;
using Xunit;

namespace Welvatro.Tests.UI
{
    public class PreferenceTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test opens its own joint.
        /// </summary>
        private readonly CommonData _data = Joint.Open();

        [Fact]
        public void FirstRunWritesTheDefaultsAndTheVersion()
        {
            Assert.Equal("8.126", File.ReadAllText(ConstString.FILE_PREFERENCES_VERSION));
            Assert.Contains("<Units>US</Units>", File.ReadAllText(ConstString.FILE_PREFERENCES));
            Assert.Equal(0.75, _data.Preferences.DefaultBoltUS.BoltSize);
            Assert.Equal(20, _data.Preferences.DefaultBoltMetric.BoltSize);
            // The expected value is an empty string, not null.
            Assert.Equal(string.Empty, _data.Preferences.DefaultBoltMetric.Slot2Name);
            // There are eight default minimum edge distances. The save and load test expects the
            // same count after a round trip, so loading does not append to the defaults.
            Assert.Equal(8, _data.Preferences.DefaultMinimumEdgeDistances.Count);
        }

        [Fact]
        public void SavedPreferencesAreReadBackOnceEach()
        {
            _data.Preferences.SteelCode = ESteelCode.AISC14;
            _data.Preferences.CalcMode = ECalcMode.LRFD;
            _data.Preferences.DefaultBoltUS.BoltIndex = 3;
            _data.Preferences.DefaultMinimumEdgeDistances[0] = 0.9;
            _data.Preferences.RecentFileList.Add("C:\\joint.dsn");
            Assert.True(new SaveData().SavePreferences(_data));

            var next = new CommonData();
            Preferences read = new LoadData().LoadPreferences(next);

            // The loaded object also becomes the static preferences. SteelCode and CalcMode are
            // copied onto the CommonData that was passed in.
            Assert.Same(read, CommonDataStatic.Preferences);
            Assert.Equal(ESteelCode.AISC14, next.SteelCode);
            Assert.Equal(ECalcMode.LRFD, next.CalcMode);
            Assert.Equal(3, read.DefaultBoltUS.BoltIndex);
            Assert.Equal(8, read.DefaultMinimumEdgeDistances.Count);
            Assert.Equal(0.9, read.DefaultMinimumEdgeDistances[0]);
            // Only one recent file comes back, so the list is not doubled by loading it onto an
            // existing list.
            Assert.Single(read.RecentFileList);
        }

        [Fact]
        public void UnlicensedTheUnitsAreUS()
        {
            // Metric units and the E49XX electrode are saved. The unlicensed load returns US
            // units, sets the static units to US, and swaps the electrode for E70XX.
            _data.Preferences.Units = EUnit.Metric;
            _data.Preferences.DefaultElectrode = CommonDataStatic.WeldDict["E49XX"];
            new SaveData().SavePreferences(_data);

            Preferences read = new LoadData().LoadPreferences(new CommonData());

            Assert.Equal(EUnit.US, read.Units);
            Assert.Equal(EUnit.US, CommonDataStatic.Units);
            Assert.Equal("E70XX", read.DefaultElectrode.Name);
        }

        [Fact]
        public void AnUnreadableFileFallsBackToTheDefaults()
        {
            _data.Preferences.SteelCode = ESteelCode.AISC13;
            new SaveData().SavePreferences(_data);
            // The truncated XML cannot be parsed. The loader returns AISC16 instead of the saved
            // AISC13 and rewrites the file with the defaults.
            File.WriteAllText(ConstString.FILE_PREFERENCES, "<Preferences><SteelCode>");

            Preferences read = new LoadData().LoadPreferences(new CommonData());

            Assert.Equal(ESteelCode.AISC16, read.SteelCode);
            Assert.Contains("<SteelCode>AISC16</SteelCode>", File.ReadAllText(ConstString.FILE_PREFERENCES));
        }
    }
}
