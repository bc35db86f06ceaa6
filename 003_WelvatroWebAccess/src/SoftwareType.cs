/*
 * Names three software kinds as enum constants, with default values 0 to 2.
 */
using AlbeRex.Base;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Welvatro.WebAccess
{
    public enum SoftwareType
    {
        Welvatro,
        Nerv,
        DCTab,
    }
}
