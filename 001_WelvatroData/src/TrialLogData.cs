/*
 * Field-only record of a trial log row: key, email, version, computer identifier, first and last
 * logins.
 */
using System;

namespace Welvatro.Data
{
    public class TrialLogData
    {
        public int PK_UserTrialLog;

        public string UserEmail;

        public string VersionNumber;

        public string ComputerID;

        public DateTime FirstLoginDate;

        public DateTime LastLoginDate;
    }
}
