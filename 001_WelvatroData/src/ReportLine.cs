using System;

namespace Welvatro.Data;

/// <summary>
/// One line of the calculation report.
/// </summary>
[Serializable]
public class ReportLine
{
    public EReportLineType LineType { get; set; }

    public string LineString { get; set; }

    public EMemberType MemberType { get; set; }

    public string EquationNumber { get; set; }

    /// <summary>
    /// Demand over capacity of a capacity line.
    /// </summary>
    public double CapacityValue { get; set; }

    public double CapacityResult { get; set; }

    public string CapacityDescription { get; set; }

    /// <summary>
    /// An id that stays with the line from one calculation to the next.
    /// </summary>
    public string StableId { get; set; }

    public string SectionPath { get; set; }
}
