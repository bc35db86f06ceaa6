using System;

namespace Welvatro.Data;

/// <summary>
/// A weld electrode of the weld catalogue. Fexx is in ksi for US electrodes and in MPa for metric
/// ones.
/// </summary>
[Serializable]
public class Weld
{
    public string Name { get; set; }

    public double Fexx { get; set; }

    public bool Metric { get; set; }

    public Weld ShallowCopy() => (Weld)MemberwiseClone();
}
