using System;

namespace Welvatro.Data;

/// <summary>
/// Settings for a brace connected by a fabricated tee; the _User flags mark values the user has overridden.
/// </summary>
[Serializable]
public class BCFabricatedTee : IConnectWelvatro
{
    public BCFabricatedTee()
    {
        Bolt = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
        Material = CommonDataStatic.Preferences.DefaultMaterials.ConnectionPlate.ShallowCopy();
    }

    public Bolt Bolt { get; set; }

    public bool bf_User { get; set; }

    public bool Tf_User { get; set; }

    public bool Tw_User { get; set; }

    public bool Eh1_User { get; set; }

    public bool Eh2_User { get; set; }

    public bool Ev1_User { get; set; }

    public bool FirstBoltDistance_User { get; set; }

    public bool FlangeWeldSize_User { get; set; }

    public bool StemWeldSize_User { get; set; }
}
