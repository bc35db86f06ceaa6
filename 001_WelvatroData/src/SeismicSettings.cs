using System;

namespace Welvatro.Data;

/// <summary>
/// The seismic settings of a joint: the response and the bolts of the seismic connections.
/// </summary>
[Serializable]
public class SeismicSettings
{
    public SeismicSettings()
    {
        BeamWebBolt = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        EndPlateBolt = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        Detail = new SeismicSettingsDetail();
    }

    public EResponse Response { get; set; }

    public Bolt BeamWebBolt { get; set; }

    public Bolt EndPlateBolt { get; set; }

    public SeismicSettingsDetail Detail { get; set; }
}
