/*
 * Names stabilizer types; None is 0, so a default field has no stabilizer.
 */
namespace Welvatro.Data;

public enum EStabilizerType
{
    None,
    Type_1_a,
    Type_1_b,
    Type_2_Floating,
    Type_2_Welded_g,
    Type_2_Welded_a,
    Type_3_g,
    Type_3_a
}
