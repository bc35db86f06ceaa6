using System;
using System.Collections.Generic;

namespace Welvatro.Data;

/// <summary>
/// The root of a project (.dpj) file: its units and its connections.
/// </summary>
[Serializable]
public class ProjectFileStructure
{
    public ProjectFileStructure()
    {
        ConnectionList = new List<ProjectConnection>();
    }

    public EUnit Units { get; set; }

    public List<ProjectConnection> ConnectionList { get; set; }
}
