using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Welvatro.Data;

/// <summary>
/// The user's preferences: the root of the preferences file. The defaults give each unit system
/// its own default bolt.
/// </summary>
[Serializable]
public class Preferences : INotifyPropertyChangedWelvatro
{
    public Preferences()
    {
        EUnit units = CommonDataStatic.Units;
        CommonDataStatic.Units = EUnit.US;
        DefaultBoltUS = new Bolt();
        CommonDataStatic.Units = EUnit.Metric;
        DefaultBoltMetric = new Bolt();
        CommonDataStatic.Units = units;

        Units = EUnit.US;
        DefaultElectrode = CommonDataStatic.WeldDict["E70XX"].ShallowCopy();
        DefaultMaterials = new DefaultMaterials();
        MinThicknessSinglePlate = ConstNum.QUARTER_INCH;
        SteelCode = ESteelCode.AISC16;
        Seismic = ESeismic.NonSeismic;
        NumberOfRecentlyUsedShapes = 5;
        NumberOfRecentlyOpenFiles = 10;
        RecentShapeListUS = new List<RecentShape>();
        RecentShapeListMetric = new List<RecentShape>();
        RecentFileList = new List<string>();
        DefaultMinimumEdgeDistances = new DefaultPreferences().SetMinimumEdgeDistanceDefaults();
        DefaultConnectionTypes = new DefaultConnectionTypes();
        ConnectionPreferences = new ConnectionPreferences();
        ReportSettings = new ReportSettings();
        ReportSettingsDefault = new ReportSettings();
        ApplicationThemeName = "Blue";
    }

    public EUnit Units { get; set; }

    public ESteelCode SteelCode { get; set; }

    public ECalcMode CalcMode { get; set; }

    public EBracingType BracingType { get; set; }

    public ESeismic Seismic { get; set; }

    public Bolt DefaultBoltUS { get; set; }

    public Bolt DefaultBoltMetric { get; set; }

    /// <summary>
    /// The default bolt of the current units.
    /// </summary>
    [XmlIgnore]
    public Bolt DefaultBolt => CommonDataStatic.Units == EUnit.US ? DefaultBoltUS : DefaultBoltMetric;

    public Weld DefaultElectrode { get; set; }

    public DefaultMaterials DefaultMaterials { get; set; }

    public double MinThicknessSinglePlate { get; set; }

    public int NumberOfRecentlyUsedShapes { get; set; }

    public List<RecentShape> RecentShapeListUS { get; set; }

    public List<RecentShape> RecentShapeListMetric { get; set; }

    public int NumberOfRecentlyOpenFiles { get; set; }

    public List<string> RecentFileList { get; set; }

    /// <summary>
    /// The minimum edge distance of each bolt size. The list is filled here, so reading the file
    /// appends the saved entries after these.
    /// </summary>
    public List<double> DefaultMinimumEdgeDistances { get; set; }

    public DefaultConnectionTypes DefaultConnectionTypes { get; set; }

    public ConnectionPreferences ConnectionPreferences { get; set; }

    public ReportSettings ReportSettings { get; set; }

    /// <summary>
    /// The report settings a drawing's own report settings take their views, fonts and dates
    /// from.
    /// </summary>
    public ReportSettings ReportSettingsDefault { get; set; }

    public bool SeismicSafetyFactor { get; set; }

    public bool ShowMethodNames { get; set; }

    public bool ShowInputOutput { get; set; }

    public string ApplicationThemeName { get; set; }
}
