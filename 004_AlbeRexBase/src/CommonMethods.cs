/*
 * Shared helpers: one builds a version string from the desktop executable in the program's base
 * directory, and the other maps a status code from the web service to EStatus.
 */
using System;
using System.Diagnostics;

namespace AlbeRex.Base
{
    public static class CommonMethods
    {
        public static string GetVersionString()
        {
            try
            {
                var versionInfo = FileVersionInfo.GetVersionInfo(AppDomain.CurrentDomain.BaseDirectory + CommonStrings.EXE_NAME);

                var versionString = versionInfo.FileVersion;
                var versionSplit = versionString.Split('.');

                return versionSplit[0] + "." + versionSplit[1] + "." + versionSplit[2] + "." + versionSplit[3].PadLeft(3, '0');
            }
            catch
            {
                return string.Empty;
            }
        }

        public static EStatus GetStatusEnum(string status)
        {
            // Matching is exact and case-sensitive. Null, any unknown code and OFFLINE all give
            // Offline.
            return status switch
            {
                CommonStrings.DB_STATUS_ONLINE => EStatus.Online,
                CommonStrings.DB_STATUS_AWAY => EStatus.Away,
                CommonStrings.DB_STATUS_DONOTDISTURB => EStatus.DoNotDisturb,
                CommonStrings.DB_STATUS_BUSY => EStatus.Busy,
                CommonStrings.DB_STATUS_APPEAROFFLINE => EStatus.AppearOffline,
                CommonStrings.DB_STATUS_OFFLINE => EStatus.Offline,
                _ => EStatus.Offline,
            };
        }
    }
}
