/*
 * Tests the licence check that ties a user to two computer slots. Each instance gets a fresh
 * database with one company and two NEXT seats, valid from a year ago to a year ahead. User
 * inserts users, and Check calls CheckAndUpdateComputerID with the encrypted password. The tests
 * cover the numbered refusal codes, how a grant activates a slot and records the version, and the
 * same call over HTTP from the running program. They also cover the reset code and the database
 * connection check.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Welvatro.WebAccess;
using Xunit;

namespace Welvatro.Tests.WebAccess
{
    public class LicenceCheckTests : IDisposable
    {
        private readonly ServiceDatabase _database = new ServiceDatabase();
        /// <summary>
        /// The stored and sent passwords are the same encrypted string; only the HTTP test sends
        /// the plain password.
        /// </summary>
        private readonly string _password = new PassEncryption().EncryptPass("secret");

        public LicenceCheckTests()
        {
            _database.Main("INSERT INTO CompanyLicense VALUES (1, 'Acme', 'logo.png')");
            _database.Main("INSERT INTO Software VALUES (2, 'STANDARD'), (3, 'NEXT')");
            _database.Main("INSERT INTO Seat (FK_Seat_CompanyLicense, FK_Seat_Software, Seats, StartDate, EndDate) VALUES (1, 3, 2, @p0, @p1)",
                DateTime.Today.AddYears(-1), DateTime.Today.AddYears(1));
        }

        public void Dispose() => _database.Dispose();

        /// <summary>
        /// Status, the first computer with its activation flag, and the second computer are
        /// optional and go in as parameters, so null becomes NULL.
        /// </summary>
        private void User(string email, int? status = null, string computer1 = null, int activated1 = 0, string computer2 = null)
        {
            _database.Main("INSERT INTO UserLicense (UserEmail, UserPassword, FK_UserLicense_CompanyLicense, Status, UserComputer, Activated, UserComputer_2) VALUES (@p0, @p1, 1, @p2, @p3, @p4, @p5)",
                email, _password, status, computer1, activated1, computer2);
        }

        /// <summary>
        /// Sends client version 8.1.2 unless told otherwise.
        /// </summary>
        private string Check(string email, string computer, string version = "8.1.2") => new SQLRead().CheckAndUpdateComputerID(email, _password, computer, version);

        [Fact]
        public void EachRefusalHasItsCode()
        {
            User("blocked@acme.test", status: 1);
            User("elsewhere@acme.test", computer1: "PC-A", activated1: 1);
            User("full@acme.test", computer1: "PC-A", computer2: "PC-B");

            // A wrong password gets 1 before any status check.
            Assert.Equal("1", new SQLRead().CheckAndUpdateComputerID("blocked@acme.test", "wrong", "PC-1"));
            // 6 means the user has status 1. 3 means the first slot is activated on another
            // computer. 4 means both slots hold other computers.
            Assert.Equal("6", Check("blocked@acme.test", "PC-1"));
            Assert.Equal("3", Check("elsewhere@acme.test", "PC-1"));
            Assert.Equal("4", Check("full@acme.test", "PC-1"));

            // Two users now hold activated slots and both seats are taken, so a new user gets 5.
            User("third@acme.test", computer1: "PC-C", activated1: 1);
            User("late@acme.test");
            Assert.Equal("5", Check("late@acme.test", "PC-1"));

            // Once the seat ends today, even the user's own activated computer gets 2.
            _database.Main("UPDATE Seat SET EndDate = @p0", DateTime.Today);
            Assert.Equal("2", Check("elsewhere@acme.test", "PC-A"));
        }

        [Fact]
        public void GrantActivatesTheComputersSlotAndStoresTheVersion()
        {
            // The second slot holds "pc-1" in lower case, yet a request from PC-1 activates that
            // slot, so the computer match ignores case.
            User("ann@acme.test", computer1: "PC-OLD", computer2: "pc-1");

            // The grant is the software level, the company name, 1 and the logo file, joined by
            // "|".
            Assert.Equal("NEXT|Acme|1|logo.png", Check("ann@acme.test", "PC-1"));
            Assert.Equal(1L, _database.Scalar("SELECT Activated_2 FROM UserLicense"));
            Assert.Equal(0L, _database.Scalar("SELECT Activated FROM UserLicense"));
            Assert.Equal("8.1.2", _database.Scalar("SELECT WelvatroVersion FROM UserLicense"));

            // Already active here: granted again, without another seat.
            Assert.Equal("NEXT|Acme|1|logo.png", Check("ann@acme.test", "PC-1", "8.1.5"));
            // The repeat grant does not store 8.1.5, so the saved version stays 8.1.2.
            Assert.Equal("8.1.2", _database.Scalar("SELECT WelvatroVersion FROM UserLicense"));

            // Older clients get the level they can handle.
            Assert.Equal("STANDARD|Acme|1|logo.png", new SQLRead().CheckAndUpdateComputerID("ann@acme.test", _password, "PC-1"));
            Assert.Equal("STANDARD|Acme|1|logo.png", Check("ann@acme.test", "PC-1", "8.1.1"));
        }

        [Fact]
        public void TheProgramChecksTheLicenceWithThePlainPasswordAfterABodilessCall()
        {
            User("bob@acme.test");
            string address = LocalService.Address();
            // Starts the built program as a separate process on a local address, pointed at the
            // test database folder.
            Process program = LocalService.StartProgram(_database.Folder, address);
            try
            {
                var uri = new Uri(address);
                using (var client = new TcpClient(uri.Host, uri.Port))
                {
                    // A POST with neither Content-Length nor a body must get 411 Length Required.
                    byte[] request = Encoding.ASCII.GetBytes("POST /api/TestDatabaseConnection HTTP/1.1\r\nHost: " + uri.Authority + "\r\n\r\n");
                    client.GetStream().Write(request, 0, request.Length);
                    Assert.StartsWith("HTTP/1.1 411", new StreamReader(client.GetStream()).ReadLine());
                }
                // Waiting 500 ms without an exit shows that the bodiless request did not stop the
                // program.
                Assert.False(program.WaitForExit(500));

                var form = new NameValueCollection { { "UserEmail", "bob@acme.test" }, { "UserPassword", "secret" }, { "ComputerID", "PC-9" }, { "Version", "8.1.2" } };
                // The form sends the plain password. The reply is the grant as a JSON string with
                // its quotes, and the computer is saved in the first slot.
                byte[] reply = new WebClient().UploadValues(address + "api/CheckAndUpdateComputerID", form);
                Assert.Equal("\"NEXT|Acme|1|logo.png\"", Encoding.UTF8.GetString(reply));
                Assert.Equal("PC-9", _database.Scalar("SELECT UserComputer FROM UserLicense"));
            }
            finally
            {
                // The program is killed only if still running, so a failed assertion does not
                // leave it behind.
                if (!program.HasExited)
                {
                    program.Kill();
                }
            }
        }

        [Fact]
        public void ResetCodesAndTheDatabaseCheck()
        {
            User("ann@acme.test");
            User("bob@acme.test");
            _database.Main("UPDATE UserLicense SET PWResetCode = 'K7Q2' WHERE UserEmail = 'ann@acme.test'");

            // A missing user and a user without a reset code both get "Code Not Found".
            Assert.Equal("K7Q2", new SQLRead().GetResetCode("ann@acme.test"));
            Assert.Equal("Code Not Found", new SQLRead().GetResetCode("nobody@acme.test"));
            Assert.Equal("Code Not Found", new SQLRead().GetResetCode("bob@acme.test"));

            Assert.Equal(string.Empty, new SQLRead().TestDatabaseConnection());
            // Points DataDirectory at a missing folder and clears the SQLite pools so no open
            // connection keeps the old path. The connection check then returns a non-empty
            // message, and the folder is restored afterwards.
            AppDomain.CurrentDomain.SetData("DataDirectory", _database.Folder + "missing" + System.IO.Path.DirectorySeparatorChar);
            Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
            Assert.NotEqual(string.Empty, new SQLRead().TestDatabaseConnection());
            AppDomain.CurrentDomain.SetData("DataDirectory", _database.Folder);
        }
    }
}
