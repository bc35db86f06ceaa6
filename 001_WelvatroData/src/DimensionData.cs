using System;

namespace Welvatro.Data;

/// <summary>
/// A callout position of the graphics program, with the version of its layout ("v12" now).
/// </summary>
[Serializable]
public class DimensionData
{
    public string version;
}
