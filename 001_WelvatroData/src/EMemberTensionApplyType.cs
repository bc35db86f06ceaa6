/*
 * Four ways member tension is applied, SpecD3 being the zero value.
 */
namespace Welvatro.Data;

public enum EMemberTensionApplyType
{
    SpecD3,
    Directly,
    LongitudinalAndTransverse,
    Transverse,
}
