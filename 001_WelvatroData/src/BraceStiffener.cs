using System;

namespace Welvatro.Data;

/// <summary>
/// The stiffener of a brace or end plate; the parts create it empty.
/// </summary>
[Serializable]
public class BraceStiffener
{
}
