/*
 * Three ASTM bolt grades plus a NonASTM choice for anything else.
 */
namespace Welvatro.Data;

public enum EBoltASTM
{
    A325,
    A490,
    A307,
    NonASTM,
}
