using System;

namespace Welvatro.Data;

/// <summary>
/// The beam side of a member's connection: its elevations.
/// </summary>
[Serializable]
public class WCBeam : INotifyPropertyChangedWelvatro
{
    public double AvailableTopOfBeamElev { get; set; }

    public double AvailableBotOfBeamElev { get; set; }

    public double TopElValue { get; set; }
}
