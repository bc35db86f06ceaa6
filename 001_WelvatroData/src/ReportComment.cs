using System;

namespace Welvatro.Data;

/// <summary>
/// A user's comment on a report line, as the drawing file keeps it.
/// </summary>
[Serializable]
public class ReportComment
{
    public string LineNumber { get; set; }

    public string Comment { get; set; }
}
