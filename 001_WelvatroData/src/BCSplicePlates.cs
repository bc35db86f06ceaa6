using System;

namespace Welvatro.Data;

/// <summary>
/// Settings for the splice plates of a brace; the _User flags mark values the user has overridden.
/// </summary>
[Serializable]
public class BCSplicePlates : IConnectWelvatro
{
    public BCSplicePlates()
    {
        Bolt = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
        Material = CommonDataStatic.Preferences.DefaultMaterials.ConnectionPlate.ShallowCopy();
    }

    public Bolt Bolt { get; set; }

    public bool Thickness_User { get; set; }

    public bool Width_User { get; set; }
}
