using System;

namespace Welvatro.Data;

/// <summary>
/// Rounding to a precision step and conversion between inches and millimetres.
/// </summary>
public static class NumberConversion
{
    /// <summary>
    /// Rounds to a multiple of the precision's step, e.g. 0.3 to 0.3125 by Sixteenth and RoundUp.
    /// </summary>
    public static double Round(double value, ERoundingPrecision precision, ERoundingStyle style)
    {
        double step = precision switch
        {
            ERoundingPrecision.WholeNumber => 1,
            ERoundingPrecision.Half => 0.5,
            ERoundingPrecision.Fourth => 0.25,
            ERoundingPrecision.Eighth => 0.125,
            ERoundingPrecision.Tenth => 0.1,
            ERoundingPrecision.Sixteenth => 0.0625,
            ERoundingPrecision.Hundredth => 0.01,
            _ => 0.001
        };
        // Steps are counted with a small tolerance, so a value already on a step is not moved by a
        // floating-point remainder.
        double steps = value / step;
        double rounded = style switch
        {
            ERoundingStyle.RoundUp => Math.Ceiling(steps - 1e-9),
            ERoundingStyle.RoundDown => Math.Floor(steps + 1e-9),
            ERoundingStyle.TowardsZero => Math.Truncate(steps + Math.Sign(steps) * 1e-9),
            ERoundingStyle.TowardsInfinity => Math.Sign(steps) * Math.Ceiling(Math.Abs(steps) - 1e-9),
            _ => Math.Round(steps, MidpointRounding.AwayFromZero)
        };
        return rounded * step;
    }

    /// <summary>
    /// Converts a length from the other unit system into the current units when convertUnits is
    /// set, then rounds it to the nearest step.
    /// </summary>
    public static double RoundAndConvert(double value, ERoundingPrecision precision, bool convertUnits)
    {
        if (convertUnits)
        {
            value = CommonDataStatic.Units == EUnit.Metric ? value * ConstNum.METRIC_MULTIPLIER : value / ConstNum.METRIC_MULTIPLIER;
        }
        return Round(value, precision, ERoundingStyle.Nearest);
    }

    /// <summary>
    /// Rounds to the inch precision under US units and to whole millimetres under Metric.
    /// </summary>
    public static double RoundMetricWhole(double value, ERoundingPrecision precision, ERoundingStyle style)
    {
        return Round(value, CommonDataStatic.Units == EUnit.US ? precision : ERoundingPrecision.WholeNumber, style);
    }

    public static double RoundWholeUp(double value) => Round(value, ERoundingPrecision.WholeNumber, ERoundingStyle.RoundUp);

    public static double RoundWholeDown(double value) => Round(value, ERoundingPrecision.WholeNumber, ERoundingStyle.RoundDown);
}
