/*
 * Two calculation modes, ASD and LRFD, with ASD as zero.
 */
namespace Welvatro.Data;

public enum ECalcMode
{
    ASD,
    LRFD,
}
