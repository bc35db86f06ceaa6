using System;

namespace Welvatro.Data;

/// <summary>
/// A user's override of a report line, kept by the line's StableId.
/// </summary>
[Serializable]
public class ReportOverride
{
    public string LineId { get; set; }
}
