/*
 * Covers the admin export queries in SQLDataExport and the AI project import in
 * SQLProjectImportAI, each against a fresh service database per test instance. Tests insert rows
 * with positional @p parameters and read them back through the typed result objects. They also
 * check that a dropped table becomes an error value rather than an exception: an error row for the
 * export and an "Error: " string for the import.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welvatro.Data;
using Welvatro.WebAccess;
using Xunit;

namespace Welvatro.Tests.WebAccess
{
    public class ExportAndImportTests : IDisposable
    {
        /// <summary>
        /// xUnit creates one instance per test, so each test gets its own database, disposed in
        /// Dispose.
        /// </summary>
        private readonly ServiceDatabase _database = new ServiceDatabase();

        public void Dispose() => _database.Dispose();

        [Fact]
        public void AdminExports()
        {
            var day = new DateTime(2026, 3, 4);
            _database.Main("INSERT INTO CompanyLicense VALUES (1, 'Acme', NULL)");
            // The first user has a NULL status and the second has status 1. The login export
            // reports them as IsActive 1 and 0.
            _database.Main("INSERT INTO UserLicense (PK_UserLicense, UserEmail, FK_UserLicense_CompanyLicense, Status) VALUES (1, 'ann@acme.test', 1, NULL), (2, 'bob@acme.test', 1, 1)");
            _database.Main("INSERT INTO Seat (FK_Seat_CompanyLicense, FK_Seat_Software, Seats, StartDate, EndDate) VALUES (1, 2, 5, @p0, @p1), (1, 5, 5, @p0, @p1)", day, day.AddYears(1));
            // The second seat item has no last login; the export maps NULL to DateTime.MinValue.
            _database.Main("INSERT INTO SeatItems (FK_SeatItems_UserLicenseLocked, LastLoginDate) VALUES (1, @p0), (2, NULL)", day.AddDays(3));
            _database.Main("INSERT INTO UserTrialLog VALUES (4, 'try@x.test', '8.1.2', 'PC-1', @p0, @p1)", day, day.AddDays(1));
            _database.Main("INSERT INTO NervCalculation VALUES (1, 1, 'Beam B1', 'Tower', 'J-7', 'Roof', '<p>ok</p>', @p0, @p1)", day, day.AddDays(2));

            TrialLogData trial = new SQLDataExport().GetTrialLogData().Single();
            Assert.Equal(4, trial.PK_UserTrialLog);
            Assert.Equal("8.1.2", trial.VersionNumber);
            Assert.Equal(day.AddDays(1), trial.LastLoginDate);

            NervData nerv = new SQLDataExport().GetNervData().Single();
            // The calculation row is joined with the user and company rows to fill the email and
            // company name.
            Assert.Equal(("ann@acme.test", "Acme", "J-7", "Roof"), (nerv.UserEmail, nerv.CompanyName, nerv.JobNumber, nerv.Description));
            Assert.Equal(day.AddDays(2), nerv.ModifiedDate);
            Assert.Equal("<p>ok</p>", new SQLDataExport().GetNervHTMLData().Single().CalculationHTML);

            List<LoginData> logins = new SQLDataExport().GetLoginData().OrderBy(l => l.UserEmail).ToList();
            Assert.Equal(2, logins.Count);
            // The licence end date is the seat row's EndDate, one year after the start.
            Assert.Equal((1, day.AddDays(3), day.AddYears(1)), (logins[0].IsActive, logins[0].LastLoginDate, logins[0].LicenseEndDate));
            Assert.Equal((0, DateTime.MinValue), (logins[1].IsActive, logins[1].LastLoginDate));
        }

        [Fact]
        public void ExportErrorsComeBackAsTheOnlyRow()
        {
            _database.Main("DROP TABLE UserTrialLog");
            // The failure message lands in the UserEmail field of a single row and names the
            // missing table.
            Assert.Contains("UserTrialLog", new SQLDataExport().GetTrialLogData().Single().UserEmail);
        }

        [Fact]
        public void AIImportReadsAPdfsPagesMembersAndConnections()
        {
            var stamp = new DateTime(2026, 5, 6, 7, 8, 9);
            // The row whose last column is 1 is not returned by GetPDFs, and the NULL name of the
            // first row comes back as null.
            _database.AI("INSERT INTO Pdfs VALUES (1, 'a.pdf', NULL, @p0, 0), (2, 'b.pdf', 'B', @p0, 1), (3, 'c.pdf', 'C', @p0, 0)", stamp);
            _database.AI("INSERT INTO Pages VALUES (1, 3, 1), (2, 3, 2), (3, 1, 1)");
            _database.AI("INSERT INTO Members VALUES (10, 3, 1, 'Beam', 'W12X50', 0, 0, 0, 120.5, 0, 0), (11, 3, 1, 'Column', NULL, 0, 0, 0, 0, 0, 144), (12, 1, 3, 'Beam', NULL, 0, 0, 0, 1, 0, 0)");
            _database.AI("INSERT INTO Connections VALUES (1, 11, 90.0, NULL, 10, NULL, NULL, NULL, NULL, 0, 0, 12.25, NULL, 5), (2, 11, 0, 12, NULL, NULL, NULL, NULL, NULL, 1, 2, 3, 'Shear', NULL)");
            var import = new SQLProjectImportAI();

            var pdfs = (List<Project_Pdfs>)import.GetPDFs();
            Assert.Equal(new[] { 1, 3 }, pdfs.Select(p => p.PK_ID));
            Assert.Null(pdfs[0].Name);
            Assert.Equal(stamp, pdfs[1].TimeStamp);

            // Only the pages of PDF 3 come back, in page order.
            Assert.Equal(new[] { 1, 2 }, ((List<Project_Pages>)import.GetPages(3)).Select(p => p.Page));

            var members = (List<Project_Members>)import.GetMembers(3);
            Assert.Equal(120.5, members[0].EndX);
            // A NULL shape stays null, and each coordinate column is read into its own property.
            Assert.Equal(("W12X50", (string)null, 144.0), (members[0].Shape, members[1].Shape, members[1].EndZ));

            // One connection is returned. Its NULL left member key is read as 0 and its NULL type
            // as null.
            Project_Connections connection = ((List<Project_Connections>)import.GetConnections(3)).Single();
            Assert.Equal((11, 90.0, 0, 10, 12.25, 5), (connection.FK_SupportingMember, connection.Angle, connection.FK_LeftMember, connection.FK_RightMember, connection.Z, connection.NodeID));
            Assert.Null(connection.Type);
        }

        [Fact]
        public void AIImportErrorIsText()
        {
            _database.AI("DROP TABLE Pages");
            // The import methods return object. After a dropped table the result is a string
            // starting with "Error: " rather than a list, so callers must check the type before
            // casting.
            Assert.StartsWith("Error: ", (string)new SQLProjectImportAI().GetPages(1));
        }
    }
}
