using System;
using System.Data.SqlClient;

namespace Welvatro.WebAccess
{
    /// <summary>
    /// Reader calls that give a default where the column is NULL.
    /// </summary>
    static class MiscMethods_Server
    {
        internal static String SafeGetString(SqlDataReader dr, int i)
        {
            return dr.IsDBNull(i) ? null : dr.GetString(i);
        }

        internal static int SafeGetInt(SqlDataReader dr, int i)
        {
            return dr.IsDBNull(i) ? 0 : dr.GetInt32(i);
        }

        internal static DateTime SafeGetDate(SqlDataReader dr, int i)
        {
            return dr.IsDBNull(i) ? DateTime.MinValue : dr.GetDateTime(i);
        }

        /// <summary>
        /// UserLicense.Status is NULL for an active user and set for a blocked one: 1 for active,
        /// 0 otherwise.
        /// </summary>
        internal static int SafeGetIntForStatus(SqlDataReader dr, int i)
        {
            return dr.IsDBNull(i) ? 1 : 0;
        }
    }
}
