/*
 * Field-only record of a user's active flag, email, company, license period and last login.
 */
using System;

namespace Welvatro.Data
{
    public class LoginData
    {
        public int IsActive;

        public string UserEmail;

        public string CompanyName;

        public DateTime LicenseStartDate;

        public DateTime LicenseEndDate;

        public DateTime LastLoginDate;
    }
}
