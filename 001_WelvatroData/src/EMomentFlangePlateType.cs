/*
 * Two moment flange plate kinds: flange plate or diaphragm plate.
 */
namespace Welvatro.Data;

public enum EMomentFlangePlateType
{
    FlangePlate,
    DiaphragmPlate,
}
