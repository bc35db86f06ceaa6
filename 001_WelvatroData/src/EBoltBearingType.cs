/*
 * Three bolt bearing choices: Fbs, Fbe, or both together.
 */
namespace Welvatro.Data;

public enum EBoltBearingType
{
    Fbs,
    Fbe,
    FbsAndFbe,
}
