/*
 * Three mouse click kinds: single, double and right.
 */
namespace Welvatro.Data;

public enum EClickType
{
    Single,
    Double,
    Right,
}
