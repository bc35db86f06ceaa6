/*
 * Four bolt stagger choices, with None as the zero value.
 */
namespace Welvatro.Data;

public enum EBoltStagger
{
    None,
    Support,
    Beam,
    OneLessRow,
}
