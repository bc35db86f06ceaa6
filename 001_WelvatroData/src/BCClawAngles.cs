using System;

namespace Welvatro.Data;

/// <summary>
/// Settings for the claw angles of a brace; the _User flags mark values the user has overridden.
/// </summary>
[Serializable]
public class BCClawAngles : IConnectWelvatro
{
    public BCClawAngles()
    {
        Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
        Material = CommonDataStatic.Preferences.DefaultMaterials.Angle.ShallowCopy();
    }

    public bool Size_User { get; set; }

    public bool AngleGageOnGusset_User { get; set; }
}
