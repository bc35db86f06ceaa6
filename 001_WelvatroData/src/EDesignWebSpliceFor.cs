/*
 * Two web splice design bases: Vs alone or Vs times Cmin.
 */
namespace Welvatro.Data;

public enum EDesignWebSpliceFor
{
    Vs,
    VsTimesCmin,
}
