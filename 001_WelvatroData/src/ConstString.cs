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
}
