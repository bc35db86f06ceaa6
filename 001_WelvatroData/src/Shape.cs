using System;

namespace Welvatro.Data;

/// <summary>
/// A section of the shape catalogue. US sections are in inches and lb/ft, metric ones in
/// millimetres and kg/m. The "None" row stands for no section.
/// </summary>
[Serializable]
public class Shape
{
    public string Name { get; set; }

    /// <summary>
    /// A section the user added, kept in the user shapes file.
    /// </summary>
    public bool User { get; set; }

    /// <summary>
    /// Unique number of the section in the catalogue.
    /// </summary>
    public int Code { get; set; }

    /// <summary>
    /// The AISC type label: W, WT, L, 2L, C, HSS or PIPE.
    /// </summary>
    public string type { get; set; }

    public EShapeType TypeEnum { get; set; }

    /// <summary>
    /// US for a blank section, as for the catalogue's "None" row, so that no blank part marks a
    /// drawing metric.
    /// </summary>
    public EUnit UnitSystem { get; set; } = EUnit.US;

    /// <summary>
    /// The nominal depth shown in lists, e.g. 12 for a W12X50.
    /// </summary>
    public double DisplayDepth { get; set; }

    public double weight { get; set; }

    public double a { get; set; }

    /// <summary>
    /// Area of the section in A1085; zero where the section is not made in A1085.
    /// </summary>
    public double a_A { get; set; }

    public double d { get; set; }

    public double bf { get; set; }

    public double tw { get; set; }

    public double tf { get; set; }

    public double t { get; set; }

    public double kdes { get; set; }

    public double kdet { get; set; }

    public double k1 { get; set; }

    public double sx { get; set; }

    public double zx { get; set; }

    public double Ht { get; set; }

    public double B { get; set; }

    public double h { get; set; }

    public Shape ShallowCopy() => (Shape)MemberwiseClone();
}
