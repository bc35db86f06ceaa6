/*
 * Holds everything one drawing file stores, written by SaveDataToXML.CompressAndSaveFile through
 * XmlSerializer into deflated XML. Only DetailDataList and ReportCommentList are created by the
 * constructor. The other lists stay null unless a caller or the file sets them, so code that reads
 * a file without those elements must allow for null.
 */
using System;
using System.Collections.Generic;

namespace Welvatro.Data;

/// <summary>
/// The root of a drawing (.dsn) file: one joint with its members and settings.
/// </summary>
[Serializable]
public class SaveFileStructure
{
    public SaveFileStructure()
    {
        DetailDataList = new List<DetailData>();
        ReportCommentList = new List<ReportComment>();
    }

    public List<DetailData> DetailDataList { get; set; }

    /// <summary>
    /// CommonData exposes the open joint's value of this as both BeamToColumnType and JointConfig.
    /// </summary>
    public EJointConfiguration JointConfig { get; set; }

    public EUnit UnitSystem { get; set; }

    public ESteelCode SteelCode { get; set; }

    public ECalcMode CalcMode { get; set; }

    public EBracingType BracingType { get; set; }

    public ESeismic Seismic { get; set; }

    public double MinCapacity { get; set; }

    public double MaxCapacity { get; set; }

    public ConnectionPreferences ConnectionPreferences { get; set; }

    public ColumnSplice ColumnSplice { get; set; }

    public ColumnStiffener ColumnStiffener { get; set; }

    public SeismicSettings SeismicSettings { get; set; }

    public List<string> ReportBookmarkList { get; set; }

    public List<string> ReportHighlightList { get; set; }

    /// <summary>
    /// Comments are kept as ReportComment entries here, while CommonData.ReportCommentList is a
    /// string-to-string dictionary.
    /// </summary>
    public List<ReportComment> ReportCommentList { get; set; }

    public List<ReportOverride> ReportOverrideList { get; set; }

    public ReportSettings ReportSettings { get; set; }

    public ELicenseType LicenseType { get; set; }

    public int NumberOfNoGoods { get; set; }

    /// <summary>
    /// The version of the program that wrote the file.
    /// </summary>
    public string Version { get; set; }

    public List<DimensionData> DimensionData { get; set; }

    public string CameraData { get; set; }
}
