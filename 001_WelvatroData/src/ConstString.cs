using System;
using System.IO;

namespace Welvatro.Data;

/// <summary>
/// File names and fixed strings. The program's files sit beside it.
/// </summary>
public static class ConstString
{
    public static readonly string FILE_PREFERENCES = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Preferences.xml");
    public static readonly string FILE_PREFERENCES_VERSION = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Preferences.version");
    public static readonly string FILE_SHAPES = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Shapes.csv");
    public static readonly string FILE_MATERIALS = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Materials.csv");
    public static readonly string FILE_WELDS = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Welds.csv");
    public static readonly string FILE_USER_SHAPES = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserShapes.xml");

    /// <summary>
    /// The drawing the graphics program reads its callout dimensions from.
    /// </summary>
    public static readonly string FILE_UNITY_DIMENSIONS = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UnityDimensions.dsn");

    /// <summary>
    /// Tags that start each view of the drawings the graphics program sends for the report.
    /// </summary>
    public const string SVG_VIEW_LEFT = "|LEFT|";
    public const string SVG_VIEW_RIGHT = "|RIGHT|";
    public const string SVG_VIEW_TOP = "|TOP|";
    public const string SVG_VIEW_FRONT = "|FRONT|";

    /// <summary>
    /// The name of the current licence level.
    /// </summary>
    public static string CURRENT_LICENSE => CommonDataStatic.LicenseType switch
    {
        ELicenseType.Developer_0 => "Developer",
        ELicenseType.Demo_1 => "Demo",
        ELicenseType.Open_2 => "Open",
        ELicenseType.Basic_3 => "Basic",
        ELicenseType.Standard_4 => "Standard",
        ELicenseType.Next_5 => "Next",
        ELicenseType.Internal_6 => "Internal",
        _ => "No"
    };

    /// <summary>
    /// The outstanding leg as the reports write it.
    /// </summary>
    public static string OSLString(EOSL osl) => osl == EOSL.LongLeg ? "LLO" : "SLO";
}
