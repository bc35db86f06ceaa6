/*
 * Builds a filtered, sorted selection from CommonDataStatic.AllShapes for one shape type and unit
 * system, with a stricter rule when the material is A1085.
 */
using System.Collections.Generic;
using System.Linq;

namespace Welvatro.Data;

public static class ShapesFilteredDicts
{
    /// <summary>
    /// The entry named "None" always passes because &amp;&amp; binds tighter than ||: a shape
    /// passes if its Name is "None", or if its unit, type and extra tests all hold. For example, a
    /// shape whose UnitSystem differs from units is dropped, but "None" stays regardless.
    /// </summary>
    public static Dictionary<string, Shape> ShapesFiltered(
      string materialName,
      EShapeType shapeType,
      EUnit units)
    {
        Dictionary<string, Shape> dictionary;
        // A1085 adds a_A != 0.0 to every branch, and hollow sections exclude type "PIPE" either
        // way. Sorting is type descending, then Ht and B descending and h ascending for hollow
        // sections, DisplayDepth, d and t for angles, and DisplayDepth and weight otherwise.
        if (materialName == "A1085")
            dictionary = shapeType != EShapeType.HollowSteelSection ? (shapeType != EShapeType.SingleAngle && shapeType != EShapeType.DoubleAngle ? CommonDataStatic.AllShapes.Where(s => s.Value.Name == "None" || s.Value.UnitSystem == units && s.Value.a_A != 0.0 && s.Value.TypeEnum == shapeType).OrderByDescending(s => s.Value.type).ThenByDescending(s => s.Value.DisplayDepth).ThenByDescending(s => s.Value.weight).ToDictionary(s => s.Key, s => s.Value) : CommonDataStatic.AllShapes.Where(s => s.Value.Name == "None" || s.Value.UnitSystem == units && s.Value.a_A != 0.0 && s.Value.TypeEnum == shapeType).OrderByDescending(s => s.Value.type).ThenByDescending(s => s.Value.DisplayDepth).ThenByDescending(s => s.Value.d).ThenByDescending(s => s.Value.t).ToDictionary(s => s.Key, s => s.Value)) : CommonDataStatic.AllShapes.Where(s => s.Value.Name == "None" || s.Value.UnitSystem == units && s.Value.a_A != 0.0 && s.Value.type != "PIPE" && s.Value.TypeEnum == shapeType).OrderByDescending(s => s.Value.type).ThenByDescending(s => s.Value.Ht).ThenByDescending(s => s.Value.B).ThenBy(s => s.Value.h).ToDictionary(s => s.Key, s => s.Value);
        else if (shapeType == EShapeType.HollowSteelSection)
            dictionary = CommonDataStatic.AllShapes.Where(s => s.Value.Name == "None" || s.Value.UnitSystem == units && s.Value.type != "PIPE" && s.Value.TypeEnum == shapeType).OrderByDescending(s => s.Value.type).ThenByDescending(s => s.Value.Ht).ThenByDescending(s => s.Value.B).ThenBy(s => s.Value.h).ToDictionary(s => s.Key, s => s.Value);
        else if (shapeType == EShapeType.SingleAngle || shapeType == EShapeType.DoubleAngle)
            dictionary = CommonDataStatic.AllShapes.Where(s => s.Value.Name == "None" || s.Value.UnitSystem == units && s.Value.TypeEnum == shapeType).OrderByDescending(s => s.Value.type).ThenByDescending(s => s.Value.DisplayDepth).ThenByDescending(s => s.Value.d).ThenByDescending(s => s.Value.t).ToDictionary(s => s.Key, s => s.Value);
        else
            dictionary = CommonDataStatic.AllShapes.Where(s => s.Value.Name == "None" || s.Value.UnitSystem == units && s.Value.TypeEnum == shapeType).OrderByDescending(s => s.Value.type).ThenByDescending(s => s.Value.DisplayDepth).ThenByDescending(s => s.Value.weight).ToDictionary(s => s.Key, s => s.Value);
        return dictionary;
    }
}
