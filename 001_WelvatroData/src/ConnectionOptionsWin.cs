using System;

namespace Welvatro.Data;

/// <summary>
/// The shear and moment connection parts of a beam member.
/// </summary>
[Serializable]
public class ConnectionOptionsWin
{
    public ConnectionOptionsWin()
    {
        Beam = new WCBeam();
        ShearClipAngle = new WCShearClipAngle();
        ShearWebPlate = new WCShearWebPlate();
        ShearWebTee = new WCShearWebTee();
        MomentEndPlate = new WCMomentEndPlate();
        MomentFlangePlate = new WCMomentFlangePlate();
    }

    public WCBeam Beam { get; set; }

    public WCShearClipAngle ShearClipAngle { get; set; }

    public WCShearWebPlate ShearWebPlate { get; set; }

    public WCShearWebTee ShearWebTee { get; set; }

    public WCMomentEndPlate MomentEndPlate { get; set; }

    public WCMomentFlangePlate MomentFlangePlate { get; set; }
}
