using System;

namespace Welvatro.Data;

/// <summary>
/// One entry of the recently used shape lists kept in the preferences.
/// </summary>
[Serializable]
public class RecentShape
{
    public int ShapeCode { get; set; }

    public EShapeType ShapeType { get; set; }

    public double ShapeDisplayDepth { get; set; }
}
