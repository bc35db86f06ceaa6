/*
 * Three bolt type codes, SC, N and X, as named values.
 */
namespace Welvatro.Data;

public enum EBoltType
{
    SC,
    N,
    X,
}
