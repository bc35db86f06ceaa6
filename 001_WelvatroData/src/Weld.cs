using System;

namespace Welvatro.Data;

/// <summary>
/// A weld electrode of the weld catalogue.
/// </summary>
[Serializable]
public class Weld
{
    public string Name { get; set; }

    public bool Metric { get; set; }

    public Weld ShallowCopy() => (Weld)MemberwiseClone();
}
