/*
 * Shared enumerations for preferences, steel code edition, rounding, units, views, report output
 * and line styling, seismic connection settings, and project tree filtering.
 */
namespace Welvatro.Data;

public enum EPrefsMaterialDefaults
{
    WShapes,
    WTShapes,
    HSSShapes,
    Pipe,
    Channels,
    Angles,
    ConnectionPlate,
    GussetPlate,
    StiffenerPlate
}

public enum EPrefsTransferForceSelection
{
    Select,
    Enter
}

public enum ESteelCode
{
    AISC13,
    AISC14,
    AISC15,
    AISC16
}

public enum ERoundingPrecision
{
    /// <summary>
    /// Members take the implicit values 0 through 7 in declaration order, so Tenth (4) sits between
    /// Eighth and Sixteenth, and any cast from an integer depends on this order.
    /// </summary>
    WholeNumber,
    Half,
    Fourth,
    Eighth,
    Tenth,
    Sixteenth,
    Hundredth,
    Thousandth
}

public enum ERoundingStyle
{
    Nearest,
    RoundUp,
    RoundDown,
    TowardsZero,
    TowardsInfinity,
}

public enum EUnit
{
    Metric,
    US
}

public enum EViews
{
    Left,
    Right,
    Top,
    Front,
    ThreeD,
    Project
}

public enum EReportFileTypes
{
    /// <summary>
    /// Values start at 1 rather than the default 0, so an unassigned EReportFileTypes field holds
    /// 0, which matches no named member.
    /// </summary>
    PDF = 1,
    RTF = 2,
    HTML = 3,
    TXT = 4
}

public enum EReportLineType
{
    Level1,
    Level2,
    Level3,
    Level4,
    Level5,
    Bold,
    CapacityLine,
    ConciseReportLine,
    EquationNumberLine,
    WarningLine,
    DebugLineHeader
}

public enum ETearOutBlockShear
{
    TearOut,
    BlockShear
}

public enum EWeldType
{
    Fillet,
    /// <summary>
    /// CJP and PJP share a line but are separate members, with the values 1 and 2 after Fillet's 0.
    /// </summary>
    CJP, PJP
}

public enum EReinforcementType
{
    None,
    HorizontalSiffener,
    HorizontalAndVerticalStiffener,
    DoublerPlate
}

public enum EProjectFilterLevel
{
    Main,
    Header,
    Filter

}

public enum ESeismicType
{
    Low,
    High
}

public enum ESeismicConnectionType
{
    RBS,
    E4,
    ES4,
    ES8
}

public enum EProjectTreeViewFilters
{
    Configurations,
    Shear,
    Moment,
    GussetToColumn,
    GussetToBrace,
    CalcMode,
    SteelCode
}

public enum EPrequalifiedLimitType
{
    PlateThickness,
    EndPlateWidth,
    BoltGage,
    BoltDistanceFromBeamFlange,
    BoltVerticalSpacing,
    BeamDepth,
    BeamFlangeThickness,
    BeamFlangeWidth
}

public enum ESeismicDistance
{
    GreaterThanColumnDepth,
    LessThanColumnDepth
}

public enum EResponse
{
    RLessThan3,
    RGreaterThan3,
    Gravity_Only_Design
}
