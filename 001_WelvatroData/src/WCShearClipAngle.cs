using System;

namespace Welvatro.Data;

/// <summary>
/// Settings for a shear clip angle connection: the bolts on the beam web and on the support.
/// </summary>
[Serializable]
public class WCShearClipAngle : IConnectWelvatro
{
    public WCShearClipAngle()
    {
        BoltWebOnBeam = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        BoltOslOnSupport = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
        Material = CommonDataStatic.Preferences.DefaultMaterials.Angle.ShallowCopy();
        IsBoltsLowerEnabled = true;
    }

    public Bolt BoltWebOnBeam { get; set; }

    public Bolt BoltOslOnSupport { get; set; }

    public EBoltStagger BoltStagger { get; set; }

    public bool IsBoltsLowerEnabled { get; set; }
}
