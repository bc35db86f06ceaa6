/*
 * Runs read queries against the license database on connections from WelvatroSQLConnection, and
 * returns results and failures as strings instead of throwing. Each method opens its own
 * connection. CheckAndUpdateComputerID checks, in order, the credentials, account status, company
 * and seat data, license expiry and the user's two computer slots, and any failed check ends with
 * a numeric code string. Only when a free slot is allowed does it call SQLAddUpdate to activate
 * the slot and record the client version. Success returns a pipe-separated license string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Welvatro.Data;
using System.Management;
using System.Text;
using Newtonsoft.Json;

namespace Welvatro.WebAccess
{
    class SQLRead
    {
        /// <summary>
        /// Reports whether a connection can be opened. An empty string means success. On failure it
        /// returns the inner exception's message when there is one, else the exception's own
        /// message. The connection is closed only on the success path.
        /// </summary>
        internal String TestDatabaseConnection()
        {
            SqlConnection conn = new WelvatroSQLConnection().GetConnection();
            try
            {
                conn.Open();
            }
            catch (SqlException ex)
            {
                if (ex.InnerException != null)
                {
                    return ex.InnerException.Message;
                }
                else
                {
                    return ex.Message;
                }
            }
            catch (Exception ex)
            {
                if (ex.InnerException != null)
                {
                    return ex.InnerException.Message;
                }
                else
                {
                    return ex.Message;
                }
            }
            conn.Close();
            return String.Empty;
        }

        /// <summary>
        /// Looks up the password reset code stored for an email. Returns "Code Not Found" when no
        /// row matches or the column is NULL, and the full exception text if the query fails. The
        /// finally block closes the connection on every path out of the try.
        /// </summary>
        internal String GetResetCode(String userEmail)
        {
            SqlConnection conn = new WelvatroSQLConnection().GetConnection();
            try
            {
                conn.Open();
                SqlCommand sqlC = new SqlCommand(String.Empty, conn);
                SqlParameter sqlP1 = new SqlParameter("@UserEmail", SqlDbType.NVarChar);
                sqlP1.Value = userEmail;
                sqlC.Parameters.Add(sqlP1);

                sqlC.CommandText = "SELECT PWResetCode FROM UserLicense WHERE UserEmail = @UserEmail";
                Object result = sqlC.ExecuteScalar();
                if (result == null || result == DBNull.Value)
                {
                    return "Code Not Found";
                }
                else
                {
                    return result.ToString();
                }
            }
            catch (SqlException ex)
            {
                return ex.ToString();
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Overload for callers that send no version. It passes "0", which the type mapping below
        /// treats as an old client: NEXT becomes STANDARD, and any other type except OPEN becomes
        /// BASIC.
        /// </summary>
        internal String CheckAndUpdateComputerID(String userEmail, String userPassword, String computerID)
        {
            return CheckAndUpdateComputerID(userEmail, userPassword, computerID, "0");
        }
        /// <summary>
        /// Result codes: "1" means no row matches the email and password, "6" a non-NULL Status,
        /// "2" an expired license, "3" a slot active on another computer, "4" a computer ID stored
        /// in neither slot, and "5" company seats used up. Other strings come from
        /// ActivateComputerSlot or the catch blocks.
        /// </summary>
        internal String CheckAndUpdateComputerID(String userEmail, String userPassword, String computerID, String version)
        {
            System.Data.SqlClient.SqlConnection conn = new WelvatroSQLConnection().GetConnection();
            try
            {
                conn.Open();
                
                System.Data.SqlClient.SqlCommand sqlC = new System.Data.SqlClient.SqlCommand(String.Empty, conn);
                System.Data.SqlClient.SqlParameter sqlP1 = new System.Data.SqlClient.SqlParameter("@UserEmail", System.Data.SqlDbType.NVarChar);
                sqlP1.Value = userEmail;
                System.Data.SqlClient.SqlParameter sqlP2 = new System.Data.SqlClient.SqlParameter("@UserPassword", System.Data.SqlDbType.NVarChar);
                sqlP2.Value = userPassword;
                System.Data.SqlClient.SqlParameter sqlP3 = new System.Data.SqlClient.SqlParameter("@ComputerID", System.Data.SqlDbType.NVarChar);
                sqlP3.Value = computerID;
                // Every later query reuses this one command and its parameters.
                sqlC.Parameters.Add(sqlP1);
                sqlC.Parameters.Add(sqlP2);
                sqlC.Parameters.Add(sqlP3);
                string softwareType;
                sqlC.CommandText = "SELECT FK_UserLicense_CompanyLicense FROM UserLicense WHERE UserEmail = @UserEmail"
                                + " AND UserPassword = @UserPassword";
                Object companyID = sqlC.ExecuteScalar();
                // ExecuteScalar returns null when no row matches both the email and the password.
                if (companyID == null)
                {
                    return "1";
                }
                sqlC.CommandText = "SELECT Status FROM UserLicense WHERE UserEmail = @UserEmail ";
                // Any non-NULL Status value stops the check with "6".
                if (sqlC.ExecuteScalar() != System.DBNull.Value)
                {
                    return "6";
                }

                // @CompanyID can only be added here, once the first query has supplied the company
                // key.
                System.Data.SqlClient.SqlParameter sqlP4 = new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.NVarChar);
                sqlP4.Value = companyID;
                sqlC.Parameters.Add(sqlP4);
                sqlC.CommandText = "SELECT CompanyName, LogoLocation FROM CompanyLicense WHERE PK_CompanyLicense = @CompanyID";
                System.Data.SqlClient.SqlDataReader rdr1 = sqlC.ExecuteReader();
                rdr1.Read();
                // Only the first row is read. LogoLocation is read as an object, so a NULL arrives
                // as DBNull and shows up empty in the result string.
                Object companyName = rdr1.GetString(0);
                Object logoLocation = rdr1.GetValue(1);
                // Each reader is closed before the next command runs, because a connection allows
                // only one open DataReader unless multiple active result sets are enabled.
                rdr1.Close();

                // Joins seats to software for the company, limited to software keys up to 4 or
                // equal to 7. From the first row, Level1 gives the license type, Seats the
                // computer limit and EndDate the expiry.
                sqlC.CommandText = "SELECT SW.Level1, S.Seats, S.EndDate FROM Software SW, Seat S WHERE S.FK_Seat_CompanyLicense = @CompanyID "
                                + " AND (S.FK_Seat_Software <= 4 OR S.FK_Seat_Software = 7) AND SW.PK_ID = S.FK_Seat_Software";
                System.Data.SqlClient.SqlDataReader rdr = sqlC.ExecuteReader();
                rdr.Read();
                softwareType = rdr.GetString(0);
                Int32 maxNumOfComputers = rdr.GetInt32(1);
                DateTime liscenseEndDate = rdr.GetDateTime(2);
                rdr.Close();
                // Example: "8.1.2" splits into three fields, so versionExtra is 2, while "0" or
                // "8.1" leave it at 0. A non-numeric third field makes int.Parse throw, which
                // lands in the general catch.
                string[] fields = version.Split('.');
                int versionExtra = 0;
                if(fields.Length>2)
                    versionExtra = int.Parse(fields[2]);
                // NEXT with version "0", or with a third version field below 2 (for example
                // "8.1.1"), is reported as STANDARD. Any other type except OPEN with version "0"
                // becomes BASIC. Otherwise the stored type is kept.
                if (softwareType == "NEXT" && version == "0")
                {//old desconmonitor client uses web service but doesn't check type of license
                    softwareType = "STANDARD";
                }else if (softwareType == "NEXT" && versionExtra < 2)
                {//revert back until 8.1.2 release
                    softwareType = "STANDARD";
                }else if(version == "0" && softwareType != "OPEN")
                {
                    softwareType = "BASIC";
                }

                // The license counts as expired on its end date itself, not only after it.
                if (DateTime.Today >= liscenseEndDate)
                {
                    return "2";
                }
                sqlC.CommandText = "SELECT Activated, UserComputer, Activated_2, UserComputer_2 FROM UserLicense WHERE UserEmail = @UserEmail";
                System.Data.SqlClient.SqlDataReader rdr4 = sqlC.ExecuteReader();
                rdr4.Read();
                Int16 activatedComputer1 = rdr4.GetInt16(0);
                System.Data.SqlTypes.SqlString userComputer1 = rdr4.GetSqlString(1);
                Int16 activatedComputer2 = rdr4.GetInt16(2);
                System.Data.SqlTypes.SqlString userComputer2 = rdr4.GetSqlString(3);
                rdr4.Close();
                // Each user has two slots, each an activation flag plus a computer ID. A match on
                // an activated slot returns the license string at once, without using another
                // seat.
                if ((activatedComputer1 == 1 && userComputer1 == computerID) || (activatedComputer2 == 1 && userComputer2 == computerID))
                {
                    // Success string is type|company name|company key|logo, for example
                    // "STANDARD|name|key|" when the logo is NULL.
                    return (softwareType + "|" + companyName + "|" + companyID + "|" + logoLocation);
                }
                else if ((activatedComputer1 == 1 && userComputer1 != computerID) || (activatedComputer2 == 1 && userComputer2 != computerID))
                {
                    // Reached when no activated slot matches, but some slot is activated for a
                    // different computer.
                    return "3";

                }
                else if (userComputer1 != computerID && userComputer2 != computerID)
                {
                    // Here neither slot is activated. The check continues only when one of the
                    // stored IDs already equals computerID, otherwise it returns "4".
                    return "4";
                }

                // Counts activated slots across every user of the company, summing both flags per
                // row. ISNULL turns an empty sum into 0. Example: 3 seats with flags summing to 3
                // gives "5".
                sqlC.CommandText = "SELECT ISNULL(SUM(Activated + Activated_2), 0) FROM UserLicense WHERE FK_UserLicense_CompanyLicense = @CompanyID";
                if ((int)sqlC.ExecuteScalar() >= maxNumOfComputers)
                {
                    return "5";
                }

                // ActivateComputerSlot signals success with "0". Only then is the client version
                // saved and the license string returned; otherwise its string is passed back
                // unchanged.
                String result = new SQLAddUpdate().ActivateComputerSlot(userEmail, computerID);
                if (result == "0")
                {
                    new SQLAddUpdate().SetWelvatroVersion(userEmail, version);
                    return (softwareType + "|" + companyName + "|" + companyID + "|" + logoLocation);
                }
                else
                {
                    return result;
                }
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                // Failures return the full exception text, with a prefix that separates SQL errors
                // from others.
                return ("SQL ERROR: " + sqlEx.ToString());
            }
            catch (Exception ex)
            {
                return ("ERROR: " + ex.ToString());
            }
            finally
            {
                conn.Close();
            }

        }

    }
}
