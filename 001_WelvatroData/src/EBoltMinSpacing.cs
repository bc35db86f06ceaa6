/*
 * Four minimum bolt spacing choices, the last being a Custom entry.
 */
namespace Welvatro.Data;

public enum EBoltMinSpacing
{
    DiameterX267,
    DiameterX3,
    Three,
    Custom,
}
