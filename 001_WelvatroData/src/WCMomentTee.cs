/*
 * Sets up a tee moment connection from the preference defaults, with the WT shape material.
 * CommonDataStatic.Preferences must be set before construction, and both bolts follow the units
 * current at that moment.
 */
using System;

namespace Welvatro.Data;

/// <summary>
/// Settings for a moment connection by tees; the _User flags mark values the user has overridden.
/// </summary>
[Serializable]
public class WCMomentTee : IConnectWelvatro
{
    public WCMomentTee()
    {
        // Each bolt gets a separate shallow copy, so changing the stem bolt's own values leaves
        // the flange bolt and the preference default as they were.
        BoltBeamStem = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        BoltColumnFlange = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
        Material = CommonDataStatic.Preferences.DefaultMaterials.WTShape.ShallowCopy();
    }

    public Bolt BoltBeamStem { get; set; }

    public Bolt BoltColumnFlange { get; set; }

    public bool TopTeeShape_User { get; set; }

    public bool BottomTeeShape_User { get; set; }

    public bool TopLengthAtFlange_User { get; set; }

    public bool TopLengthAtStem_User { get; set; }

    public bool BottomLengthAtFlange_User { get; set; }

    public bool BottomLengthAtStem_User { get; set; }

    public bool TopWeldSize_User { get; set; }

    public bool BottomWeldSize_User { get; set; }

    public bool Beam_g_User { get; set; }

    public bool Column_a_User { get; set; }

    public bool Column_e_User { get; set; }

    public bool Column_g_User { get; set; }

    public bool Column_s_User { get; set; }

    public bool EdgeDistLongDir_User { get; set; }
}
