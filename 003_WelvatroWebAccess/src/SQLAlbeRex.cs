/*
 * Reads and writes a user's suite settings, checks login details and lists other users in the same
 * company. Each method opens its own SQL connection, runs parameterized commands and closes the
 * connection in a finally block. All three methods first find the user by UserEmail in
 * UserLicense, then work from that license key or company key. Results come back as strings: the
 * passed SuiteSetting as JSON, a row count, an empty string, or the text of a caught exception.
 * Callers must read the string's content to tell success from failure.
 */
using Welvatro.Data;
using AlbeRex.Base;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;

namespace Welvatro.WebAccess
{
    /// <summary>
    /// Has no fields, and every method builds its own connection and command, so an instance
    /// carries no state between calls.
    /// </summary>
    class SQLAlbeRex
    {
        /// <summary>
        /// SQL query that handles reading and writing SuiteSettings for the user.
        /// </summary>
        /// <returns>A string based on the <paramref name="suiteSetting"/> settings with a database lookup based on <paramref name="getSettings"/>.</returns>
        /// <param name="suiteSetting">Suite setting.</param>
        /// <param name="getSettings">If set to <c>true</c> get settings.</param>
        internal string SuiteSettingSQL(SuiteSetting suiteSetting, bool getSettings)
        {
            // The connection is opened inside the try, so a failure to open is also caught and
            // returned as text. The finally block closes the connection on every path.
            SqlConnection con = new WelvatroSQLConnection().GetConnection();
            try
            {
                con.Open();
                // This parameter is attached to the command only later, after the settings row has
                // been read, because its value comes from that row.
                SqlParameter pk_SuiteSetting = new SqlParameter("@PK_SuiteSetting", SqlDbType.Int);

                SqlParameter userEmail = new SqlParameter("@UserEmail", SqlDbType.NVarChar);
                SqlParameter pk_UserLicense = new SqlParameter("@PK_UserLicense", SqlDbType.Int);
                SqlParameter statusCurrent = new SqlParameter("@StatusCurrent", SqlDbType.NVarChar);
                SqlParameter statusUser = new SqlParameter("@StatusUser", SqlDbType.NVarChar);
                SqlParameter startupSite = new SqlParameter("@StartupSite", SqlDbType.NVarChar);
                SqlParameter runAtStartup = new SqlParameter("@RunAtStartup", SqlDbType.Bit);

                // All settings values are bound once on the shared command. SQL Server accepts
                // parameters that a statement does not use, so this one set serves the lookup, the
                // update and the insert.
                userEmail.Value = suiteSetting.UserEmail;
                statusCurrent.Value = suiteSetting.StatusCurrent;
                statusUser.Value = suiteSetting.StatusUser;
                startupSite.Value = suiteSetting.StartupSite;
                runAtStartup.Value = suiteSetting.RunAtStartup ? 1 : 0;

                SqlCommand cmd = new SqlCommand(string.Empty, con);
                cmd.Parameters.Add(userEmail);
                cmd.Parameters.Add(statusCurrent);
                cmd.Parameters.Add(statusUser);
                cmd.Parameters.Add(startupSite);
                cmd.Parameters.Add(runAtStartup);

                cmd.CommandText = "SELECT PK_UserLicense FROM UserLicense WHERE UserEmail = @UserEmail";
                // ExecuteScalar returns the first column of the first row, or null when no
                // UserLicense row has this email. When it is null, every branch below is skipped
                // and nothing is read or written.
                pk_UserLicense.Value = cmd.ExecuteScalar();

                if (pk_UserLicense.Value != null) {

                    //Check if there is a row for the user in SuiteSetting table.
                    cmd.Parameters.Add(pk_UserLicense);
                    cmd.CommandText = "SELECT COUNT(*) FROM SuiteSetting WHERE FK_SuiteSetting_UserLicense = @PK_UserLicense";
                    // COUNT(*) comes back as an int, so the cast holds. A count above zero leads
                    // to the read or update path, and zero leads to the insert.
                    if ((int)cmd.ExecuteScalar() > 0)
                    {
                        //Row exists, edit or read.
                        if (getSettings)
                        {
                            //Get settings
                            suiteSetting.WebsiteList.Clear();
                            // WebsiteList is cleared just before this query, so entries the caller
                            // sent in are never mixed with the stored ones.
                            cmd.CommandText = "SELECT PK_SuiteSetting, StatusCurrent, StatusUser, StartupSite, RunAtStartup " +
                                " FROM SuiteSetting WHERE FK_SuiteSetting_UserLicense = @PK_UserLicense";

                            SqlDataReader dr = cmd.ExecuteReader();
                            // Only the first returned row is used, so if several SuiteSetting rows
                            // share this license the rest are ignored. GetString throws on a NULL
                            // column, which lands in the catch and returns the exception text
                            // instead of JSON.
                            dr.Read();

                            pk_SuiteSetting.Value = dr.GetInt32(0);
                            suiteSetting.StatusCurrent = dr.GetString(1);
                            suiteSetting.StatusUser = dr.GetString(2);
                            suiteSetting.StartupSite = dr.GetString(3);
                            suiteSetting.RunAtStartup = dr.GetBoolean(4);
                            // The reader is closed before the next ExecuteReader, because by
                            // default a connection allows only one open reader at a time.
                            dr.Close();

                            // pk_SuiteSetting now holds the key read above, so the website query
                            // only returns lists linked to this settings row.
                            cmd.Parameters.Add(pk_SuiteSetting);
                            cmd.CommandText = "SELECT SW.WebsiteName, SW.WebsiteURL FROM SuiteWebsite SW" +
                                " INNER JOIN SuiteWebsiteList SWL ON SWL.FK_SuiteWebsiteList_SuiteWebsite = SW.PK_SuiteWebsite" +
                                " WHERE SWL.FK_SuiteWebsiteList_SuiteSetting = @PK_SuiteSetting";

                            dr = cmd.ExecuteReader();
                            while (dr.Read())
                            {
                                // Each website is added as a name and URL pair, in the order the
                                // reader returns them.
                                suiteSetting.WebsiteList.Add(dr.GetString(0), dr.GetString(1));
                            }
                        }
                        else
                        {
                            //Update settings
                            cmd.CommandText = "UPDATE SuiteSetting SET StatusCurrent = @StatusCurrent, StatusUser = @StatusUser," +
                                " StartupSite = @StartupSite, RunAtStartup = @RunAtStartup WHERE FK_SuiteSetting_UserLicense = @PK_UserLicense";
                            // The update is keyed on the license, not on PK_SuiteSetting, so every
                            // settings row for this user receives the supplied values.
                            cmd.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        //Row does not exists, create one.
                        cmd.CommandText = "INSERT INTO SuiteSetting (FK_SuiteSetting_UserLicense, StatusCurrent, StatusUser, StartupSite," +
                            " RunAtStartup) VALUES (@PK_UserLicense, @StatusCurrent, @StatusUser, @StartupSite, @RunAtStartup)";
                        // The insert stores the caller's values. With getSettings true and no
                        // stored row, the call creates a row and then returns the input settings
                        // serialized as they came in, not values read back.
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException e)
            {
                // Exception text is returned as the result, so the JSON or empty-string return
                // below is reached only when the try finishes without throwing.
                return e.ToString();
            }
            catch (Exception e)
            {
                return e.ToString();
            }
            finally
            {
                con.Close();
            }

            // When reading, the whole SuiteSetting object is returned as JSON. When writing, the
            // result is an empty string. For example, getSettings false with a known email and an
            // existing row gives "".
            if (getSettings)
            {
                return JsonConvert.SerializeObject(suiteSetting);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// SQL query that handles the login info for AlbeRex.
        /// </summary>
        /// <returns>1 if the login info correspond else gives an error 0.</returns>
        /// <param name="suiteSetting">Suite settings.</param>
        internal string LoginCheckSQL(SuiteSetting suiteSetting)
        {
            SqlConnection con = new WelvatroSQLConnection().GetConnection();
            try
            {
                con.Open();

                SqlParameter userEmail = new SqlParameter("@UserEmail", SqlDbType.NVarChar);
                SqlParameter userPass = new SqlParameter("@UserPassword", SqlDbType.NVarChar);

                userEmail.Value = suiteSetting.UserEmail;
                // The password goes through PassEncryption.EncryptPass before it is bound. The
                // query therefore compares the stored UserPassword against that converted form,
                // not against the text the caller supplied.
                userPass.Value = new PassEncryption().EncryptPass(suiteSetting.UserPassword);

                SqlCommand cmd = new SqlCommand(string.Empty, con);
                cmd.Parameters.Add(userEmail);
                cmd.Parameters.Add(userPass);

                cmd.CommandText = "SELECT COUNT(*) FROM UserLicense WHERE UserEmail = @UserEmail AND UserPassword = @UserPassword";
                // Returns the match count as text: "1" for one matching row, "0" for none, and a
                // larger number if several rows share the same email and password. The finally
                // close still runs after this return.
                return ((int)cmd.ExecuteScalar()).ToString();

            }
            catch (SqlException e)
            {
                // Errors come back as the full exception text instead of a count.
                return e.ToString();
            }
            catch (Exception e)
            {
                return e.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// SQL This query gets a list of all other company users that have suite settings.
        /// </summary>
        /// <returns>The suite setting as JSON with all those company users added to its company user list.</returns>
        /// <param name="suiteSetting">Suite setting.</param>
        internal string GetCompanyUsers(SuiteSetting suiteSetting)
        {
            SqlConnection con = new WelvatroSQLConnection().GetConnection();
            try
            {
                con.Open();
                
                SqlParameter userEmail = new SqlParameter("@UserEmail", SqlDbType.NVarChar);
                SqlParameter fk_UserLicense_CompanyLicense = new SqlParameter("@FK_UserLicense_CompanyLicense", SqlDbType.Int);

                userEmail.Value = suiteSetting.UserEmail;
                
                SqlCommand cmd = new SqlCommand(string.Empty, con);
                cmd.Parameters.Add(userEmail);

                cmd.CommandText = "SELECT FK_UserLicense_CompanyLicense FROM UserLicense WHERE UserEmail = @UserEmail";
                // This is the company key of the requesting user. It is null when the email is
                // unknown; then the user list is left untouched and the settings are returned as
                // passed.
                fk_UserLicense_CompanyLicense.Value = cmd.ExecuteScalar();

                if (fk_UserLicense_CompanyLicense.Value != null)
                {

                    cmd.Parameters.Add(fk_UserLicense_CompanyLicense);
                    // The inner join with SuiteSetting keeps only coworkers who already have a
                    // settings row, and UserEmail <> @UserEmail leaves out the requester.
                    // FirstName, LastName and StatusCurrent are read with GetString, so a NULL in
                    // any of them throws and the method returns exception text.
                    cmd.CommandText = "SELECT UL.PK_UserLicense, UL.UserEmail, UL.FirstName, UL.LastName, SS.StatusCurrent" +
                        " FROM UserLicense UL" +
                        " INNER JOIN SuiteSetting SS ON SS.FK_SuiteSetting_UserLicense = UL.PK_UserLicense" +
                        " WHERE FK_UserLicense_CompanyLicense = @FK_UserLicense_CompanyLicense" +
                        " AND UL.UserEmail <> @UserEmail";

                    SqlDataReader dr = cmd.ExecuteReader();

                    //Add all users to the CompanyUserList
                    while (dr.Read())
                    {
                        // Rows are appended without clearing CompanyUserList first, so calling
                        // twice with the same object lists each coworker twice.
                        suiteSetting.CompanyUserList.Add(new CompanyUserInfo
                        {
                            PK_UserLicense = dr.GetInt32(0),
                            UserEmail = dr.GetString(1),
                            FirstName = dr.GetString(2),
                            LastName = dr.GetString(3),
                            StatusCurrent = dr.GetString(4)
                        });
                    }

                    dr.Close();
                }
            }
            catch (SqlException e)
            {
                return e.ToString();
            }
            catch (Exception e)
            {
                return e.ToString();
            }
            finally
            {
                con.Close();
            }

            // Reached after any run that does not throw, including one where the email matched no
            // license.
            return JsonConvert.SerializeObject(suiteSetting);
        }
    }
}
