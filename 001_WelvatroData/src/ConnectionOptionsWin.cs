/*
 * Holds one object for each shear and moment connection kind of a beam member, all created
 * together whichever connection the member actually uses.
 */
using System;

namespace Welvatro.Data;

/// <summary>
/// The shear and moment connection parts of a beam member.
/// </summary>
[Serializable]
public class ConnectionOptionsWin
{
    /// <summary>
    /// Builds all eleven parts (the beam, five shear and five moment parts) at once, so none is
    /// null on a new object; parts that copy preference defaults need CommonDataStatic.Preferences
    /// set first.
    /// </summary>
    public ConnectionOptionsWin()
    {
        Beam = new WCBeam();
        ShearClipAngle = new WCShearClipAngle();
        ShearEndPlate = new WCShearEndPlate();
        ShearSeat = new WCShearSeat();
        ShearWebPlate = new WCShearWebPlate();
        ShearWebTee = new WCShearWebTee();
        MomentDirectWeld = new WCMomentDirectWeld();
        MomentEndPlate = new WCMomentEndPlate();
        MomentFlangeAngle = new WCMomentFlangeAngle();
        MomentFlangePlate = new WCMomentFlangePlate();
        MomentTee = new WCMomentTee();
    }

    public WCBeam Beam { get; set; }

    /// <summary>
    /// Marks a distance to the first bolt as entered by the user; the distance itself is not kept
    /// in this class.
    /// </summary>
    public bool DistanceToFirstBolt_User { get; set; }

    public WCShearClipAngle ShearClipAngle { get; set; }

    public WCShearEndPlate ShearEndPlate { get; set; }

    public WCShearSeat ShearSeat { get; set; }

    public WCShearWebPlate ShearWebPlate { get; set; }

    public WCShearWebTee ShearWebTee { get; set; }

    public WCMomentDirectWeld MomentDirectWeld { get; set; }

    public WCMomentEndPlate MomentEndPlate { get; set; }

    public WCMomentFlangeAngle MomentFlangeAngle { get; set; }

    public WCMomentFlangePlate MomentFlangePlate { get; set; }

    public WCMomentTee MomentTee { get; set; }
}
