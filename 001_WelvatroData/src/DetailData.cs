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
        BraceConnect = new ConnectionOptionsBrace();
        BasePlate = new ConnectionOptionsBasePlate();
        BoltBrace = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        BoltGusset = CommonDataStatic.Preferences.DefaultBolt.ShallowCopy();
        Material = CommonDataStatic.Preferences.DefaultMaterials.WShape.ShallowCopy();
    }

    public DetailData(EMemberType memberType) : this()
    {
        MemberType = memberType;
    }

    public EMemberType MemberType { get; set; }

    /// <summary>
    /// A member is in the joint while it has a section: not "None" and not an empty shape.
    /// </summary>
    public bool IsActive => !string.IsNullOrEmpty(Shape?.Name) && Shape.Name != "None";

    /// <summary>
    /// The four brace positions hold braces, the side positions beams.
    /// </summary>
    public bool IsBrace => MemberType == EMemberType.UpperRight || MemberType == EMemberType.LowerRight || MemberType == EMemberType.UpperLeft || MemberType == EMemberType.LowerLeft;

    public bool IsBeam => MemberType == EMemberType.RightBeam || MemberType == EMemberType.LeftBeam;

    public EShapeType ShapeType { get; set; }

    public Shape Shape { get; set; }

    public string ShapeName => Shape.Name;

    public Material Material { get; set; }

    public EWebOrientation WebOrientation { get; set; }

    public double GageOnFlange { get; set; }

    public bool GageOnFlange_User { get; set; }

    public double GageOnColumn { get; set; }

    public bool GageOnColumn_User { get; set; }

    public double AxialTension { get; set; }

    public double AxialCompression { get; set; }

    public double ShearForce { get; set; }

    public double Moment { get; set; }

    public EShearCarriedBy ShearConnection { get; set; }

    public EMomentCarriedBy MomentConnection { get; set; }

    public EBraceConnectionTypes GussetToColumnConnection { get; set; }

    public EConnectionStyle BraceToGussetWeldedOrBolted { get; set; }

    public double EndSetback { get; set; }

    public double EndSetbackInternal { get; set; }

    public bool EndSetback_User { get; set; }

    public bool IsSquaredGusset { get; set; }

    public Bolt BoltBrace { get; set; }

    public Bolt BoltGusset { get; set; }

    public ConnectionOptionsWin WinConnect { get; set; }

    public ConnectionOptionsBrace BraceConnect { get; set; }

    public ConnectionOptionsBasePlate BasePlate { get; set; }

    public DetailData ShallowCopy() => (DetailData)MemberwiseClone();
}
