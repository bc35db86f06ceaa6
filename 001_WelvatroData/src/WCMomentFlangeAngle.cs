using System;

namespace Welvatro.Data;

/// <summary>
/// Settings for a moment connection by flange angles; the _User flags mark values the user has overridden.
/// </summary>
[Serializable]
public class WCMomentFlangeAngle : IConnectWelvatro
{
    public WCMomentFlangeAngle()
    {
        BeamBolt = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        ColumnBolt = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
        Material = CommonDataStatic.Preferences.DefaultMaterials.Angle.ShallowCopy();
    }

    public Bolt BeamBolt { get; set; }

    public Bolt ColumnBolt { get; set; }

    public bool Angle_User { get; set; }

    public bool BeamWeldSize_User { get; set; }

    public bool ColumnWeldSize_User { get; set; }

    public bool ColumnBoltSpacing_User { get; set; }
}
