/*
 * Four single-letter bolt hole directions: N, B, T and L.
 */
namespace Welvatro.Data;

public enum EBoltHoleDir
{
    N,
    B,
    T,
    L,
}
