/*
 * Sets up a seated shear connection from the preference defaults: one bolt, the default electrode
 * and the angle material. The constructor reads CommonDataStatic.Preferences, so the preferences
 * must be in place first, and the bolt is the default of the units current at that moment.
 */
using System;

namespace Welvatro.Data;

/// <summary>
/// Settings for a seated shear connection; the _User flags mark values the user has overridden.
/// </summary>
[Serializable]
public class WCShearSeat : IConnectWelvatro
{
    public WCShearSeat()
    {
        // A shallow copy, so editing this bolt does not alter Preferences.DefaultBolt.
        Bolt = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
        Material = CommonDataStatic.Preferences.DefaultMaterials.Angle.ShallowCopy();
    }

    public Bolt Bolt { get; set; }

    public bool Angle_User { get; set; }

    public bool AngleLength_User { get; set; }

    public bool TopAngle_User { get; set; }

    public bool L2Length_User { get; set; }

    public bool PlateLength_User { get; set; }

    public bool PlateThickness_User { get; set; }

    public bool PlateWidth_User { get; set; }

    public bool StiffenerLength_User { get; set; }

    public bool StiffenerThickness_User { get; set; }

    public bool StiffenerWidth_User { get; set; }

    public bool TeeLength_User { get; set; }

    public bool WeldSizeBeam_User { get; set; }

    public bool WeldSizeSupport_User { get; set; }
}
