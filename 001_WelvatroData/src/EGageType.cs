/*
 * Three gage type names, g, g1 and g2, as one value.
 */
namespace Welvatro.Data;

public enum EGageType
{
    g,
    g1,
    g2,
}
