/*
 * Six presence states, and ApplicationData keys its status table on each.
 */
namespace AlbeRex.Base
{
    public enum EStatus
    {
        Online,
        Offline,
        Away,
        Busy,
        DoNotDisturb,
        AppearOffline,
    }
}
