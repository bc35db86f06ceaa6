/*
 * Export queries that read whole tables or joins into lists of row models: trial logins, Nerv
 * calculation details, Nerv calculation HTML, and per-user license and login data. Each method
 * opens its own connection, reads every row with a forward-only reader, maps columns by position
 * into a new model and closes the connection in finally. On an exception, a method returns a
 * one-item list whose UserEmail holds the error message. The type alone therefore does not tell an
 * error apart from a real row.
 */
using Welvatro.Data;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;

namespace Welvatro.WebAccess
{
    class SQLDataExport
    {
        /// <summary>
        /// Collects the trial users data.
        /// </summary>
        /// <returns>The trial log data.</returns>
        internal List<TrialLogData> GetTrialLogData()
        {
            SqlConnection con = new WelvatroSQLConnection().GetConnection();
            // The list is filled row by row and returned only after the reader finishes. A failure
            // partway through drops the rows already read in favour of the error list.
            List<TrialLogData> logData = new List<TrialLogData>();
            try
            {
                con.Open();
                SqlCommand cmd = new SqlCommand(string.Empty, con);
                // There is no filter, so every UserTrialLog row is exported. GetString and
                // GetDateTime throw on NULL, so one NULL in any column turns the whole result into
                // the error list.
                cmd.CommandText = "SELECT PK_UserTrialLog, UserEmail, FirstLoginDate, LastLoginDate, WelvatroVersion, ComputerID FROM UserTrialLog";
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    TrialLogData dataModel = new TrialLogData();
                    dataModel.PK_UserTrialLog = dr.GetInt32(0);
                    dataModel.UserEmail = dr.GetString(1);
                    dataModel.FirstLoginDate = dr.GetDateTime(2);
                    dataModel.LastLoginDate = dr.GetDateTime(3);
                    dataModel.VersionNumber = dr.GetString(4);
                    dataModel.ComputerID = dr.GetString(5);
                    logData.Add(dataModel);
                }

                return logData;
            }
            catch (SqlException e)
            {
                // In the error entry, every field except UserEmail keeps its default value.
                return new List<TrialLogData> { new TrialLogData { UserEmail = e.Message } };
            }
            catch (Exception e)
            {
                return new List<TrialLogData> { new TrialLogData { UserEmail = e.Message } };
            }
            finally
            {
                // Runs after the return value is set, on both the success and the error paths.
                con.Close();
            }
        }

        /// <summary>
        /// Collects the Nerv data.
        /// </summary>
        /// <returns>The nerv data.</returns>
        internal List<NervData> GetNervData()
        {
            SqlConnection con = new WelvatroSQLConnection().GetConnection();
            List<NervData> logData = new List<NervData>();
            try
            {
                con.Open();
                SqlCommand cmd = new SqlCommand(string.Empty, con);
                // Because of the inner joins, a calculation appears only if its user exists and
                // that user is linked to an existing company. JobNumber and Description are read
                // with GetString, so a NULL in either one produces the error list.
                cmd.CommandText = "SELECT U.UserEmail, C.CompanyName, N.CalculationName, N.ProjectName, N.JobNumber, N.CreatedDate, N.ModifiedDate, N.Description FROM NervCalculation N INNER JOIN UserLicense U ON U.PK_UserLicense = N.FK_NervCalculation_UserLicense INNER JOIN CompanyLicense C ON C.PK_CompanyLicense = U.FK_UserLicense_CompanyLicense";
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    NervData dataModel = new NervData();
                    dataModel.UserEmail = dr.GetString(0);
                    dataModel.CompanyName = dr.GetString(1);
                    dataModel.CalculationName = dr.GetString(2);
                    dataModel.ProjectName = dr.GetString(3);
                    dataModel.JobNumber = dr.GetString(4);
                    dataModel.CreatedDate = dr.GetDateTime(5);
                    dataModel.ModifiedDate = dr.GetDateTime(6);
                    dataModel.Description = dr.GetString(7);
                    logData.Add(dataModel);
                }

                return logData;
            }
            catch (SqlException e)
            {
                return new List<NervData> { new NervData { UserEmail = e.Message } };
            }
            catch (Exception e)
            {
                return new List<NervData> { new NervData { UserEmail = e.Message } };
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Collects the Nerv HTML data.
        /// </summary>
        /// <returns>The nerv HTML data.</returns>
        internal List<NervData> GetNervHTMLData()
        {
            SqlConnection con = new WelvatroSQLConnection().GetConnection();
            List<NervData> logData = new List<NervData>();
            try
            {
                con.Open();
                SqlCommand cmd = new SqlCommand(string.Empty, con);
                // Uses the same joins as GetNervData but selects only four columns. The returned
                // models leave ProjectName, JobNumber, both dates and Description at their
                // defaults, and CalculationHTML holds the stored HTML.
                cmd.CommandText = "SELECT U.UserEmail, C.CompanyName, N.CalculationName, N.CalculationHTML FROM NervCalculation N INNER JOIN UserLicense U ON U.PK_UserLicense = N.FK_NervCalculation_UserLicense INNER JOIN CompanyLicense C ON C.PK_CompanyLicense = U.FK_UserLicense_CompanyLicense";
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    NervData dataModel = new NervData();
                    dataModel.UserEmail = dr.GetString(0);
                    dataModel.CompanyName = dr.GetString(1);
                    dataModel.CalculationName = dr.GetString(2);
                    dataModel.CalculationHTML = dr.GetString(3);
                    logData.Add(dataModel);
                }

                return logData;
            }
            catch (SqlException e)
            {
                return new List<NervData> { new NervData { UserEmail = e.Message } };
            }
            catch (Exception e)
            {
                return new List<NervData> { new NervData { UserEmail = e.Message } };
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Collects the login data.
        /// </summary>
        /// <returns>The login data.</returns>
        internal List<LoginData> GetLoginData()
        {
            SqlConnection con = new WelvatroSQLConnection().GetConnection();
            List<LoginData> logData = new List<LoginData>();
            try
            {
                con.Open();
                SqlCommand cmd = new SqlCommand(string.Empty, con);
                // Seat is joined on the company, not on the user, so each user row repeats once
                // for every qualifying seat of that company. DISTINCT removes repeats only where
                // all six selected values match, so seats with different start or end dates still
                // give separate rows for the same user. Seats whose FK_Seat_Software is 5 or 6 are
                // left out.
                cmd.CommandText = "SELECT DISTINCT UserLicense.UserEmail, UserLicense.Status, CompanyLicense.CompanyName, Seat.StartDate, Seat.EndDate, SeatItems.LastLoginDate FROM UserLicense INNER JOIN CompanyLicense ON CompanyLicense.PK_CompanyLicense = UserLicense.FK_UserLicense_CompanyLicense INNER JOIN SeatItems ON FK_SeatItems_UserLicenseLocked = UserLicense.PK_UserLicense INNER JOIN Seat ON FK_Seat_CompanyLicense = UserLicense.FK_UserLicense_CompanyLicense WHERE Seat.FK_Seat_Software <> 5 AND Seat.FK_Seat_Software <> 6";
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    LoginData dataModel = new LoginData();
                    dataModel.UserEmail = dr.GetString(0);
                    // Status and LastLoginDate are read through MiscMethods_Server helpers instead
                    // of the reader's typed getters. The other four columns are read directly and
                    // throw on NULL.
                    dataModel.IsActive = MiscMethods_Server.SafeGetIntForStatus(dr, 1);
                    dataModel.CompanyName = dr.GetString(2);
                    dataModel.LicenseStartDate = dr.GetDateTime(3);
                    dataModel.LicenseEndDate = dr.GetDateTime(4);
                    dataModel.LastLoginDate = MiscMethods_Server.SafeGetDate(dr, 5);
                    logData.Add(dataModel);
                }

                return logData;
            }
            catch (SqlException e)
            {
                return new List<LoginData> { new LoginData { UserEmail = e.Message } };
            }
            catch (Exception e)
            {
                return new List<LoginData> { new LoginData { UserEmail = e.Message } };
            }
            finally
            {
                con.Close();
            }
        }
    }
}
