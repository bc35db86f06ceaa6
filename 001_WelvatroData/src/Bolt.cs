using System;
using System.Xml.Serialization;

namespace Welvatro.Data;

/// <summary>
/// A bolt group: size, holes, spacings and edge distances. The _User flags mark values the user
/// has overridden. A new bolt is set up for the current units.
/// </summary>
[Serializable]
public class Bolt : INotifyPropertyChangedWelvatro
{
    private EBoltHoleType _holeType;
    private EBoltMinSpacing _minSpacingType;

    /// <summary>
    /// Starts as a 3/4" (US) or M20 (metric) bolt with standard holes in three rows.
    /// </summary>
    public Bolt()
    {
        BoltIndex = 1;
        NumberOfRows = 3;
        NumberOfLines = 1;
        Bolt_Methods.SetBaseValues(this, false);
    }

    public int BoltIndex { get; set; }

    public double BoltSize { get; set; }

    public double HoleDiameterSTD { get; set; }

    public int NumberOfBolts { get; set; }

    public int NumberOfRows { get; set; }

    public bool NumberOfRows_User { get; set; }

    public bool Slot0 { get; set; }

    public bool Slot1 { get; set; }

    public bool Slot2 { get; set; }

    public bool Slot3 { get; set; }

    /// <summary>
    /// Setting the hole type applies its hole sizes, direction and limit state. It stands before
    /// the hole sizes so that a file's saved sizes are read after it.
    /// </summary>
    public EBoltHoleType HoleType
    {
        get => _holeType;
        set
        {
            _holeType = value;
            Bolt_Methods.SetHoleType(this, value);
        }
    }

    public double HoleLength { get; set; }

    public double HoleWidth { get; set; }

    public double HoleLengthSupport { get; set; }

    public double HoleWidthSupport { get; set; }

    public EBoltHoleDir HoleDir { get; set; }

    public double Eincr { get; set; }

    public bool OverrideLimitState { get; set; }

    public EBoltLimitState LimitState { get; set; }

    public double Pretension { get; set; }

    public double MinSpacing { get; set; }

    public bool MinSpacing_User { get; set; }

    /// <summary>
    /// Setting the rule recalculates MinSpacing and the spacings the user has not entered.
    /// </summary>
    public EBoltMinSpacing MinSpacingType
    {
        get => _minSpacingType;
        set
        {
            _minSpacingType = value;
            Bolt_Methods.CalcMinSpacing(this);
        }
    }

    public double SpacingLongDir { get; set; }

    public bool SpacingLongDir_User { get; set; }

    public double SpacingTransvDir { get; set; }

    public bool SpacingTransvDir_User { get; set; }

    public double EdgeDistBrace { get; set; }

    public double EdgeDistGusset { get; set; }

    public bool EdgeDistGusset_User { get; set; }

    public double EdgeDistLongDir { get; set; }

    public bool EdgeDistLongDir_User { get; set; }

    public double EdgeDistTransvDir { get; set; }

    public bool EdgeDistTransvDir_User { get; set; }

    public EBoltASTM ASTMType { get; set; }

    /// <summary>
    /// The bolt's grade as a material of the catalogue; null for a grade outside it.
    /// </summary>
    [XmlIgnore]
    public Material ASTM => CommonDataStatic.MaterialDict.TryGetValue(ASTMType.ToString(), out Material material) ? material : null;

    public EBoltType BoltType { get; set; }

    public EBoltSurfaceClass SurfaceClass { get; set; }

    /// <summary>
    /// The filler factor of slip-critical bolts: 1.0, or 0.85 with fillers.
    /// </summary>
    public double FillerFactor { get; set; } = 1.0;

    public int NumberOfLines { get; set; }

    /// <summary>
    /// The labels of the four plies whose holes may be slotted; an empty label means no such ply.
    /// </summary>
    public string Slot0Name { get; set; }

    public string Slot1Name { get; set; }

    public string Slot2Name { get; set; }

    public string Slot3Name { get; set; }

    /// <summary>
    /// Freezes (true) or releases (false) every value of the bolt the user can enter.
    /// </summary>
    public void UpdateUserValues(bool freezeValues)
    {
        NumberOfRows_User = freezeValues;
        MinSpacing_User = freezeValues;
        SpacingLongDir_User = freezeValues;
        SpacingTransvDir_User = freezeValues;
        EdgeDistGusset_User = freezeValues;
        EdgeDistLongDir_User = freezeValues;
        EdgeDistTransvDir_User = freezeValues;
    }

    public Bolt ShallowCopy() => (Bolt)MemberwiseClone();
}
