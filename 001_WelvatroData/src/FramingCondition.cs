/*
 * Holds one beam framing case: profiles, elevations and length (each paired with a separate
 * feet-inches text field), reaction, framing type, cope sizes, and skew, slope and
 * elevation-offset settings. The constructor fills all of these with defaults.
 */
using System;

namespace Welvatro.Data;

public class FramingCondition
{
    public Guid GUID;
    //Profiles
    public string PrimaryProfile;
    public double PrimaryElevation;
    public string PrimaryElevationFtIn;     // Primary In Ft/In
    public string SecondaryProfile;
    public double SecondaryElevation;
    public string SecondaryElevationFtIn;  // Elevation on web/stem In Ft/In
    public double SecondaryLength;
    public string SecondaryLengthFtIn;     // Length In Ft/In
    //Framing Conditions
    public double KipReaction;
    public EFramingType Framing;
    //Copes
    public double TopCopeLength;
    public double TopCopeDepth;
    public double BottomCopeLength;
    public double BottomCopeDepth;
    public double ADimension;
    public double BfTw2;
    //Additional Propteries
    public string GridReference;
    /// <summary>
    /// Each bool flag sits beside its value field; the constructor sets the flags false and the
    /// values zero, and nothing here keeps each pair consistent.
    /// </summary>
    public bool Skewed;
    public double SkewAngleDegrees;
    public bool Sloped;
    public double SlopeAngleDegrees;
    public bool ElevationOffset;
    public double ElevationDifference;
    /// <summary>
    /// Every instance gets a new random GUID, so two default-constructed conditions match in data
    /// but differ in identity. Numeric fields and their text twins are set separately, for example
    /// 10.0 and "10'0" for length, with no conversion linking them.
    /// </summary>
    public FramingCondition()
    {
        this.GUID = Guid.NewGuid();
        this.PrimaryProfile = "W12X50";
        this.PrimaryElevation = 0.0;
        this.PrimaryElevationFtIn = "0'0";
        this.SecondaryProfile = "W12X14";
        this.SecondaryElevation = 0.0;
        this.SecondaryElevationFtIn = "0'0";
        this.SecondaryLength = 10.0;
        this.SecondaryLengthFtIn = "10'0";
        this.KipReaction = 20.0;
        this.Framing = EFramingType.BeamtoGirder;
        this.TopCopeLength = 3.0;
        this.TopCopeDepth = 1.25;
        this.BottomCopeLength = 3.0;
        this.BottomCopeDepth = 1.25;
        this.ADimension = 3.5;
        this.BfTw2 = 0.0;
        this.GridReference = "A1";
        this.Skewed = false;
        this.SkewAngleDegrees = 0.0;
        this.Sloped = false;
        this.SlopeAngleDegrees = 0.0;
        this.ElevationOffset = false;
        this.ElevationDifference = 0.0;
    }
}
