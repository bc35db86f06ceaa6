using System.Collections.Generic;

namespace Welvatro.Data;

/// <summary>
/// The program's static state: units, preferences, the shape, material and weld catalogues, the
/// open joint and the licence level.
/// </summary>
public static class CommonDataStatic
{
    public static EUnit Units { get; set; } = EUnit.US;

    public static Preferences Preferences { get; set; }

    /// <summary>
    /// True while a file is read, so that setters keep the values the file supplies.
    /// </summary>
    public static bool LoadingFileInProgress { get; set; }

    public static Dictionary<string, Material> MaterialDict { get; set; } = LoadDataFromXML.LoadMaterials();

    public static Dictionary<string, Weld> WeldDict { get; set; } = LoadDataFromXML.LoadWelds();

    /// <summary>
    /// Every section of both unit systems by name, filled by LoadDataFromXML.LoadShapes.
    /// </summary>
    public static Dictionary<string, Shape> AllShapes { get; set; } = new Dictionary<string, Shape>();

    /// <summary>
    /// The tee sections by name, rebuilt by ConvertShapeUnits.ReloadAngleShapeLists.
    /// </summary>
    public static Dictionary<string, Shape> ShapesTee { get; set; } = new Dictionary<string, Shape>();

    /// <summary>
    /// The open joint: its configuration and its members.
    /// </summary>
    public static EJointConfiguration BeamToColumnType { get; set; }

    public static Dictionary<EMemberType, DetailData> DetailDataDict { get; set; }

    /// <summary>
    /// The licence level. The program starts unlicensed.
    /// </summary>
    public static ELicenseType LicenseType { get; } = ELicenseType.NoMatch;

    public static bool LicenseMinimumDeveloper => LicenseType == ELicenseType.Developer_0;

    public static bool LicenseMinimumNext => LicenseMinimumDeveloper || LicenseType == ELicenseType.Internal_6 || LicenseType == ELicenseType.Next_5;

    public static bool LicenseMinimumStandard => LicenseMinimumNext || LicenseType == ELicenseType.Standard_4;

    public static bool LicenseMinimumBasic => LicenseMinimumStandard || LicenseType == ELicenseType.Basic_3;

    public static bool LicenseMinimumInternal => LicenseMinimumDeveloper || LicenseType == ELicenseType.Internal_6;

    /// <summary>
    /// True while the design runs; the input rules wait for it.
    /// </summary>
    public static bool IsProcessing { get; set; }

    /// <summary>
    /// True for a joint designed to the FEMA rules, which use the LRFD factors.
    /// </summary>
    public static bool IsFema { get; set; }

    /// <summary>
    /// The open file must be saved even if nothing changed, e.g. after units were converted.
    /// </summary>
    public static bool ForceSave { get; set; }

    public static bool IsRunningBatchReports { get; set; }

    public static bool IsRunningDetailBatchReports { get; set; }

    /// <summary>
    /// The report's drawing views as SVG, scaled by ReportDrawingMethods.CreateDrawings.
    /// </summary>
    public static string ReportSvgLeft { get; set; }

    public static string ReportSVGRight { get; set; }

    public static string ReportSVGTop { get; set; }

    public static string ReportSVGFront { get; set; }

    public static bool UnityDoneCreatingImage { get; set; }
}
