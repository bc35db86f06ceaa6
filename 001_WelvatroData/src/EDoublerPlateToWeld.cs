/*
 * Two weld kinds for a doubler plate: fillet or groove.
 */
namespace Welvatro.Data;

public enum EDoublerPlateToWeld
{
    Fillet,
    Groove,
}
