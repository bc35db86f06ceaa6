/*
 * Four offset sides: top, right, left and bottom.
 */
namespace Welvatro.Data;

public enum EOffsetType
{
    Top,
    Right,
    Left,
    Bottom,
}
