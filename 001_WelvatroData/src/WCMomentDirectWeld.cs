using System;

namespace Welvatro.Data;

/// <summary>
/// Settings for a directly welded moment connection: the web bolts and the top and bottom flange
/// details.
/// </summary>
[Serializable]
public class WCMomentDirectWeld : IConnectWelvatro
{
    public WCMomentDirectWeld()
    {
        Bolt = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
        Material = CommonDataStatic.Preferences.DefaultMaterials.StiffenerPlate.ShallowCopy();
        Top = new WCMomentDirectlyWeldedDetail();
        Bottom = new WCMomentDirectlyWeldedDetail();
    }

    public Bolt Bolt { get; set; }

    public WCMomentDirectlyWeldedDetail Top { get; set; }

    public WCMomentDirectlyWeldedDetail Bottom { get; set; }
}
