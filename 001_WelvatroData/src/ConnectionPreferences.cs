using System;

namespace Welvatro.Data;

/// <summary>
/// The connection settings a drawing or project connection carries with it.
/// </summary>
[Serializable]
public class ConnectionPreferences
{
}
