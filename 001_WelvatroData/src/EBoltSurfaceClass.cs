/*
 * Three bolt surface classes, A, B and C, as one setting.
 */
namespace Welvatro.Data;

public enum EBoltSurfaceClass
{
    A,
    B,
    C,
}
