using System;

namespace Welvatro.Data;

/// <summary>
/// The column stiffener and doubler plate settings of a joint.
/// </summary>
[Serializable]
public class ColumnStiffener : INotifyPropertyChangedWelvatro
{
}
