using System;

namespace Welvatro.Data;

/// <summary>
/// The column splice of a joint: its bolts, its plates and its upper and lower column sides.
/// </summary>
[Serializable]
public class ColumnSplice : IConnectWelvatro
{
    public ColumnSplice()
    {
        Bolt = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        Weld = CommonDataStatic.Preferences.DefaultElectrode.ShallowCopy();
        Material = CommonDataStatic.Preferences.DefaultMaterials.ConnectionPlate.ShallowCopy();
        ConnectionOption = EShearCarriedBy.FlangePlate;
        Upper = new ColumnSpliceUpperOrLower();
        Lower = new ColumnSpliceUpperOrLower();
    }

    public Bolt Bolt { get; set; }

    /// <summary>
    /// Splice plates on the flanges only, or on the flanges and the web.
    /// </summary>
    public EShearCarriedBy ConnectionOption { get; set; }

    public ColumnSpliceUpperOrLower Upper { get; set; }

    public ColumnSpliceUpperOrLower Lower { get; set; }
}
