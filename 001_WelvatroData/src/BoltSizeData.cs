namespace Welvatro.Data;

/// <summary>
/// One bolt size of Bolt_Data.BoltSizes, in inches and in millimetres.
/// </summary>
public class BoltSizeData
{
    public int Index { get; set; }

    public double SizeUS { get; set; }

    public string NameUS { get; set; }

    public double SizeMetric { get; set; }

    public string NameMetric { get; set; }

    public double SizeMetricNotConverted { get; set; }

    public string NameMetricNotConverted { get; set; }

    /// <summary>
    /// The size in the current units: inches under US, the metric bolt (M16 to M42) under Metric.
    /// </summary>
    public double CurrentSize
    {
        get { return CommonDataStatic.Units == EUnit.US ? SizeUS : SizeMetricNotConverted; }
    }
}
