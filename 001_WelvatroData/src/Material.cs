using System;

namespace Welvatro.Data;

/// <summary>
/// A steel grade of the material catalogue. Name is also its key in CommonDataStatic.MaterialDict;
/// Fy and Fu are in ksi.
/// </summary>
[Serializable]
public class Material
{
    public string Name { get; set; }

    public double Fy { get; set; }

    public double Fu { get; set; }

    public Material ShallowCopy() => (Material)MemberwiseClone();
}
