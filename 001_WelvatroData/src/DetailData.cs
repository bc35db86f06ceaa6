using System;

namespace Welvatro.Data;

/// <summary>
/// One member of a joint: its position, section, loads and connection parts. A new member is
/// inactive with no section ("None").
/// </summary>
[Serializable]
public class DetailData : INotifyPropertyChangedWelvatro
{
    public DetailData()
    {
        Shape = new Shape { Name = "None" };
        WinConnect = new ConnectionOptionsWin();
    }

    public DetailData(EMemberType memberType) : this()
    {
        MemberType = memberType;
    }

    public EMemberType MemberType { get; set; }

    public bool IsActive { get; set; }

    public EShapeType ShapeType { get; set; }

    public Shape Shape { get; set; }

    public string ShapeName => Shape.Name;

    public EWebOrientation WebOrientation { get; set; }

    public double GageOnFlange { get; set; }

    public double AxialTension { get; set; }

    public double AxialCompression { get; set; }

    public EShearCarriedBy ShearConnection { get; set; }

    public ConnectionOptionsWin WinConnect { get; set; }
}
