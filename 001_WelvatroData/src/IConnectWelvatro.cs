using System;

namespace Welvatro.Data;

/// <summary>
/// Base of every connection part: change notification, and the material and weld electrode the
/// part is made with.
/// </summary>
[Serializable]
public abstract class IConnectWelvatro : INotifyPropertyChangedWelvatro
{
    public Material Material { get; set; }

    public Weld Weld { get; set; }
}
