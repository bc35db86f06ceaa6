/*
 * Two input force choices: axial force or transfer force.
 */
namespace Welvatro.Data;

public enum EPrefsInputForce
{
    AxialForce,
    TransferForce,
}
