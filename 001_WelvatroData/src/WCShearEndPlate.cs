using System;

namespace Welvatro.Data;

/// <summary>
/// Settings for a shear end plate connection; the _User flags mark values the user has overridden.
/// </summary>
[Serializable]
public class WCShearEndPlate : IConnectWelvatro
{
    public WCShearEndPlate()
    {
        Bolt = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
        Material = CommonDataStatic.Preferences.DefaultMaterials.ConnectionPlate.ShallowCopy();
    }

    public Bolt Bolt { get; set; }

    public bool Thickness_User { get; set; }

    public bool WeldSize_User { get; set; }

    public bool ConnectionPlateThickness_User { get; set; }

    public bool BoltDistanceToTopBeam_User { get; set; }

    public bool TOBtoFirstBolt_User { get; set; }
}
