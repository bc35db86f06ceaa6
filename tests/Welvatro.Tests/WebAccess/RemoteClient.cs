/*
 * Creates itself inside another application domain and hands back a proxy, so every call runs
 * there against one SQLInterface. Each method packs its arguments into a new SuiteSetting and
 * returns SQLInterface's string reply unchanged.
 */
using System;
using AlbeRex.Base;

namespace Welvatro.Tests.WebAccess
{
    /// <summary>
    /// SQLInterface's calls, made in the client's application domain for a user given by e-mail.
    /// </summary>
    public sealed class RemoteClient : MarshalByRefObject
    {
        private readonly SQLInterface _client = new SQLInterface();

        public static RemoteClient In(AppDomain domain)
        {
            return (RemoteClient)domain.CreateInstanceAndUnwrap(typeof(RemoteClient).Assembly.FullName, typeof(RemoteClient).FullName);
        }

        public string LoginCheck(string email, string password) => _client.LoginCheck(new SuiteSetting { UserEmail = email, UserPassword = password });

        /// <summary>
        /// The one status fills both StatusUser and StatusCurrent, and RunAtStartup is always set
        /// to true.
        /// </summary>
        public string SetSuiteSetting(string email, string status, string startupSite) =>
            _client.SetSuiteSetting(new SuiteSetting { UserEmail = email, StatusUser = status, StatusCurrent = status, StartupSite = startupSite, RunAtStartup = true });

        public string GetSuiteSetting(string email) => _client.GetSuiteSetting(new SuiteSetting { UserEmail = email });

        public string GetCompanyUsers(string email) => _client.GetCompanyUsers(new SuiteSetting { UserEmail = email });
    }
}
