using System;

namespace Welvatro.Data;

/// <summary>
/// The beam side of a member's connection: its elevations, edge distance, copes and angles. The
/// _User flags mark values the user has overridden.
/// </summary>
[Serializable]
public class WCBeam : INotifyPropertyChangedWelvatro
{
    public double AvailableTopOfBeamElev { get; set; }

    public double AvailableBotOfBeamElev { get; set; }

    public double TopElValue { get; set; }

    /// <summary>
    /// Edge distance of the beam end.
    /// </summary>
    public double Lh { get; set; }

    public double DistanceToFirstBoltDisplay { get; set; }

    public double TCopeD { get; set; }

    public double TCopeL { get; set; }

    public double BCopeD { get; set; }

    public double BCopeL { get; set; }

    public bool TCope_User { get; set; }

    public bool BCope_User { get; set; }

    public bool Lh_User { get; set; }

    public bool BoltEdgeDistanceOnFlange_User { get; set; }

    public bool TopElMain_User { get; set; }

    public bool SkewAngle_A_User { get; set; }

    public bool SkewAngle_B_User { get; set; }

    public bool InclinceAngle_A_User { get; set; }

    public bool InclinceAngle_B_User { get; set; }
}
