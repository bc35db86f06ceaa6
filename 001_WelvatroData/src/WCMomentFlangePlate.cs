/*
 * Sets up a flange plate moment connection with its own copies of the preference defaults: the
 * bolt of the current units, the default electrode and the connection plate material.
 * CommonDataStatic.Preferences must already be set, and the units should be set first, because the
 * bolt is picked by CommonDataStatic.Units at construction and is not updated later.
 */
using System;

namespace Welvatro.Data;

/// <summary>
/// Settings for a moment flange plate connection; the _User flags mark values the user has overridden.
/// </summary>
[Serializable]
public class WCMomentFlangePlate : IConnectWelvatro
{
    public WCMomentFlangePlate()
    {
        Bolt = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
        Material = CommonDataStatic.Preferences.DefaultMaterials.ConnectionPlate.ShallowCopy();
    }

    public Bolt Bolt { get; set; }

    public double BottomThickness { get; set; }

    public bool TopThickness_User { get; set; }

    public bool BottomThickness_User { get; set; }

    public bool TopPlateToBeamWeldSize_User { get; set; }

    public bool TopPlateToSupportWeldSize_User { get; set; }

    public bool BottomPlateToBeamWeldSize_User { get; set; }

    public bool BottomPlateToSupportWeldSize_User { get; set; }

    public bool TopWrapAroundWidth_User { get; set; }

    public bool TransvBoltSpacing_User { get; set; }

    public bool DiaphragmA_User { get; set; }
}
