/*
 * Seven edit box input formats, from Integer at zero to Text.
 */
namespace Welvatro.Data;

public enum EWelvatroEditBoxTypes
{
    Integer,
    Decimal_Two_Digits,
    Decimal_Three_Digits,
    Decimal_Four_Digits,
    Fraction_Over_16,
    Feet_To_Inches,
    Text,
}
