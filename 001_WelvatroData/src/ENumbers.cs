/*
 * Names Zero through Ten, each holding its matching numeric value.
 */
namespace Welvatro.Data;

public enum ENumbers
{
    Zero,
    One,
    Two,
    Three,
    Four,
    Five,
    Six,
    Seven,
    Eight,
    Nine,
    Ten,
}
