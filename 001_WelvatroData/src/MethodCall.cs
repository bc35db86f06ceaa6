using System;
using System.Collections.Generic;

namespace Welvatro.Data;

/// <summary>
/// The methods that wrote a report line, for the batch reports.
/// </summary>
[Serializable]
public class MethodCall
{
    public List<string> CallingMethodList { get; set; }

    public string CallingMember { get; set; }

    public string LineString { get; set; }

    public string Parameters { get; set; }

    public string CapacityCheckDescription { get; set; }

    public string CapacityCheckLine { get; set; }
}
