/*
 * Runs the web service against a test database and calls it from a client in a separate AppDomain.
 * The client checks a login, stores and reads a user's status and startup site, and lists other
 * users of the same company. A second test calls the SQL layer directly to show what an email
 * without a user row gets back.
 */
using System;
using System.Linq;
using AlbeRex.Base;
using Newtonsoft.Json;
using Welvatro.WebAccess;
using Xunit;

namespace Welvatro.Tests.WebAccess
{
    public class AlbeRexServiceTests
    {
        [Fact]
        public void ClientLogsInStoresAndReadsItsSettingsAndListsColleagues()
        {
            string address = LocalService.Address();
            AppDomain clientDomain = LocalService.ClientDomain(address);
            using (var database = new ServiceDatabase())
            using (var service = new WebService(address))
            {
                // Rows hold the encrypted password while the client sends the plain one.
                string password = new PassEncryption().EncryptPass("secret");
                database.Main("INSERT INTO CompanyLicense VALUES (1, 'Acme', NULL), (2, 'Other', NULL)");
                database.Main("INSERT INTO UserLicense (PK_UserLicense, UserEmail, UserPassword, FK_UserLicense_CompanyLicense, FirstName, LastName) VALUES " +
                    "(1, 'ann@acme.test', @p0, 1, 'Ann', 'Lee'), (2, 'bob@acme.test', @p0, 1, 'Bob', 'Ramírez'), (3, 'cy@other.test', @p0, 2, 'Cy', 'Ho')", password);
                database.Main("INSERT INTO SuiteSetting (FK_SuiteSetting_UserLicense, StatusCurrent, StatusUser, StartupSite, RunAtStartup) VALUES " +
                    "(2, 'AWAY', 'AWAY', 'COB', 0), (3, 'ONLINE', 'ONLINE', 'COB', 0)");
                service.Start();
                RemoteClient client = RemoteClient.In(clientDomain);

                // Login answers "1" for a match and "0" for a wrong password.
                Assert.Equal("1", client.LoginCheck("ann@acme.test", "secret"));
                Assert.Equal("0", client.LoginCheck("ann@acme.test", "wrong"));

                // Both saves return an empty string. The website rows inserted between them are
                // linked to the first user's setting row through SuiteWebsiteList.
                Assert.Equal(string.Empty, client.SetSuiteSetting("ann@acme.test", "BUSY", "NERV"));
                database.Main("INSERT INTO SuiteWebsite VALUES (7, 'Nerv', 'http://nerv.test/')");
                database.Main("INSERT INTO SuiteWebsiteList SELECT 7, PK_SuiteSetting FROM SuiteSetting WHERE FK_SuiteSetting_UserLicense = 1");
                Assert.Equal(string.Empty, client.SetSuiteSetting("ann@acme.test", "AWAY", "NERV"));

                var read = JsonConvert.DeserializeObject<SuiteSetting>(client.GetSuiteSetting("ann@acme.test"));
                Assert.Equal("AWAY", read.StatusUser);
                Assert.Equal("NERV", read.StartupSite);
                Assert.True(read.RunAtStartup);
                Assert.Equal("http://nerv.test/", read.WebsiteList["Nerv"]);

                var colleagues = JsonConvert.DeserializeObject<SuiteSetting>(client.GetCompanyUsers("ann@acme.test")).CompanyUserList;
                // Only the other user of the same company is listed, shown as "First Last
                // (email)", and the AWAY status gets the colour #FFD200.
                Assert.Equal("Bob Ramírez (bob@acme.test)", colleagues.Single().MenuDisplay);
                Assert.Equal("#FFD200", colleagues.Single().StatusUserColor);
            }
            // The client domain is unloaded after the service and database are disposed.
            AppDomain.Unload(clientDomain);
        }

        [Fact]
        public void UnknownUsersSettingsAreEchoedNotAnError()
        {
            using (var database = new ServiceDatabase())
            {
                var stranger = new SuiteSetting { UserEmail = "nobody@acme.test", StatusUser = "BUSY" };
                // For an unknown email, saving returns an empty string, reading echoes the passed
                // setting back as JSON, and the colleague list is empty.
                Assert.Equal(string.Empty, new SQLAlbeRex().SuiteSettingSQL(stranger, false));
                Assert.Equal("BUSY", JsonConvert.DeserializeObject<SuiteSetting>(new SQLAlbeRex().SuiteSettingSQL(stranger, true)).StatusUser);
                Assert.Empty(JsonConvert.DeserializeObject<SuiteSetting>(new SQLAlbeRex().GetCompanyUsers(stranger)).CompanyUserList);
            }
        }
    }
}
