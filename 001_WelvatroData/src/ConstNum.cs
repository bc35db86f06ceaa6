namespace Welvatro.Data;

/// <summary>
/// Fixed lengths in the current units: inches under US, millimetres under Metric.
/// </summary>
public static class ConstNum
{
    /// <summary>
    /// Millimetres in an inch.
    /// </summary>
    public const double METRIC_MULTIPLIER = 25.4;

    /// <summary>
    /// The share of the beam's moment a new moment connection is designed for: all of it.
    /// </summary>
    public const double MOMENT_MULTIPLIER = 1.0;

    public static double SIXTEENTH_INCH => Inches(1.0 / 16);
    public static double ONE_EIGHTH_INCH => Inches(1.0 / 8);
    public static double THREE_SIXTEENTHS_INCH => Inches(3.0 / 16);
    public static double QUARTER_INCH => Inches(0.25);
    public static double FIVE_SIXTEENTHS_INCH => Inches(5.0 / 16);
    public static double THREE_EIGHTS_INCH => Inches(3.0 / 8);
    public static double HALF_INCH => Inches(0.5);
    public static double FIVE_EIGHTS_INCH => Inches(5.0 / 8);
    public static double THREE_QUARTERS_INCH => Inches(0.75);
    public static double ELEVEN_SIXTEENTHS_INCH => Inches(11.0 / 16);
    public static double ONE_INCH => Inches(1);
    public static double ONE_AND_EIGHTH_INCH => Inches(1.125);
    public static double ONE_AND_HALF_INCH => Inches(1.5);
    public static double TWO_INCH => Inches(2);
    public static double THREE_INCH => Inches(3);

    private static double Inches(double inches)
    {
        return CommonDataStatic.Units == EUnit.US ? inches : inches * METRIC_MULTIPLIER;
    }
}
