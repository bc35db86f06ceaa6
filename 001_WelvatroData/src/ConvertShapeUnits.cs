using System.Linq;

namespace Welvatro.Data;

/// <summary>
/// Keeps the shape lists that parts look their sizes up in in step with the units.
/// </summary>
public static class ConvertShapeUnits
{
    /// <summary>
    /// Rebuilds ShapesTee from the catalogue: the tees of the current units, or of both unit
    /// systems when currentUnitsOnly is false (a file read without switching the units may hold
    /// either).
    /// </summary>
    public static void ReloadAngleShapeLists(bool currentUnitsOnly)
    {
        CommonDataStatic.ShapesTee = CommonDataStatic.AllShapes.Values
            .Where(s => s.Name == "None" || s.TypeEnum == EShapeType.WTSection && (!currentUnitsOnly || s.UnitSystem == CommonDataStatic.Units))
            .ToDictionary(s => s.Name);
    }
}
