/*
 * Two connection styles, welded or bolted, with Welded as zero.
 */
namespace Welvatro.Data;

public enum EConnectionStyle
{
    Welded,
    Bolted
}
