using System;

namespace Welvatro.Data;

/// <summary>
/// The column stiffener (S) and doubler plate (D) settings of a joint; the _User flags mark values
/// the user has overridden.
/// </summary>
[Serializable]
public class ColumnStiffener : INotifyPropertyChangedWelvatro
{
    public bool ColumnWebShear_User { get; set; }

    public bool SThickness_User { get; set; }

    public bool SWidth_User { get; set; }

    public bool SFlangeWeldSize_User { get; set; }

    public bool SWebWeldSize_User { get; set; }

    public bool DThickness_User { get; set; }

    public bool DNumberOfPlates_User { get; set; }

    public bool DVertical_User { get; set; }

    public bool DFlangeWeldSize_User { get; set; }

    public bool DWebWeldSize_User { get; set; }
}
