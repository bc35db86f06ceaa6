namespace Welvatro.Data;

/// <summary>
/// Unit labels of the current units, written after values in reports.
/// </summary>
public static class ConstUnit
{
    public static string Length => CommonDataStatic.Units == EUnit.US ? " in" : " mm";

    public static string Force => CommonDataStatic.Units == EUnit.US ? " kips" : " kN";

    public static string Stress => CommonDataStatic.Units == EUnit.US ? " ksi" : " MPa";

    public static string MomentUnitInch => CommonDataStatic.Units == EUnit.US ? " k-in" : " kN-mm";
}
