using System.Collections.Generic;
using System.Linq;

namespace Welvatro.Data;

/// <summary>
/// Default values of preferences that are tables.
/// </summary>
public class DefaultPreferences
{
    /// <summary>
    /// The minimum edge distance of each bolt size of Bolt_Data.BoltSizes, in inches (AISC Table
    /// J3.4: 7/8" for a 5/8" bolt up to 1 1/4 times the diameter above 1 1/4").
    /// </summary>
    public List<double> SetMinimumEdgeDistanceDefaults()
    {
        return Bolt_Data.BoltSizes.Select(b => b.SizeUS switch
        {
            0.625 => 0.875,
            0.75 => 1.0,
            0.875 => 1.125,
            1.0 => 1.25,
            1.125 => 1.5,
            1.25 => 1.625,
            _ => 1.25 * b.SizeUS
        }).ToList();
    }
}
