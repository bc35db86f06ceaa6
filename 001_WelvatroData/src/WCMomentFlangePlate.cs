using System;

namespace Welvatro.Data;

/// <summary>
/// Settings for a moment flange plate connection.
/// </summary>
[Serializable]
public class WCMomentFlangePlate : IConnectWelvatro
{
    public WCMomentFlangePlate()
    {
        Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
        Material = CommonDataStatic.Preferences.DefaultMaterials.ConnectionPlate.ShallowCopy();
    }

    public double BottomThickness { get; set; }
}
