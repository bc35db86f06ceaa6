using System;

namespace Welvatro.Data;

/// <summary>
/// The column splice of a joint: its upper and lower column sides.
/// </summary>
[Serializable]
public class ColumnSplice : INotifyPropertyChangedWelvatro
{
    public ColumnSplice()
    {
        Upper = new ColumnSpliceUpperOrLower();
        Lower = new ColumnSpliceUpperOrLower();
    }

    public ColumnSpliceUpperOrLower Upper { get; set; }

    public ColumnSpliceUpperOrLower Lower { get; set; }
}
