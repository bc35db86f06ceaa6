/*
 * Three kinds of selection data: welds, materials or shapes.
 */
namespace Welvatro.Data;

public enum EFormSelectionDataType
{
    Welds,
    Materials,
    Shapes,
}
