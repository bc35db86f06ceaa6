using System;

namespace Welvatro.Data;

/// <summary>
/// Settings for a shear clip angle connection: the bolts on the beam web and on the support (or
/// the column and gusset of a brace), the angle and its outstanding leg.
/// </summary>
[Serializable]
public class WCShearClipAngle : IConnectWelvatro
{
    public WCShearClipAngle()
    {
        BoltWebOnBeam = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        BoltOslOnSupport = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        BoltOnColumn = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        BoltOnGusset = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
        Material = CommonDataStatic.Preferences.DefaultMaterials.Angle.ShallowCopy();
        BeamSideConnection = EConnectionStyle.Bolted;
        SupportSideConnection = EConnectionStyle.Bolted;
        IsBoltsLowerEnabled = true;
    }

    public Bolt BoltWebOnBeam { get; set; }

    public Bolt BoltOslOnSupport { get; set; }

    public Bolt BoltOnColumn { get; set; }

    public Bolt BoltOnGusset { get; set; }

    public EBoltStagger BoltStagger { get; set; }

    public bool IsBoltsLowerEnabled { get; set; }

    public EConnectionStyle BeamSideConnection { get; set; }

    public EConnectionStyle SupportSideConnection { get; set; }

    public string SizeName { get; set; }

    public EOSL OSL { get; set; }

    /// <summary>
    /// Length of the leg opposite the outstanding leg.
    /// </summary>
    public double OppositeOfOSL { get; set; }

    public bool Size_User { get; set; }

    public bool Length_User { get; set; }

    public bool BeamToFirstBolt_User { get; set; }

    public bool GussetBeamSideGage_User { get; set; }

    public bool WeldSize_User { get; set; }

    public bool WeldSizeBeam_User { get; set; }

    public bool WeldSizeSupport_User { get; set; }
}
