/*
 * Writes to the UserLicense table: it binds a computer to one of a user's two computer slots, and
 * it records the version of the user's client. Each method opens its own connection from
 * WelvatroSQLConnection and closes it in finally. Values travel as NVarChar parameters, never
 * inside the SQL text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Welvatro.WebAccess
{
    class SQLAddUpdate
    {
        /// <summary>
        /// Binds the computer to the user's slot that already holds it, or else to a free one, and
        /// activates that slot. Returns "0" on success, otherwise the reason.
        /// </summary>
        internal String ActivateComputerSlot(String userEmail, String computerID)
        {
            SqlConnection conn = new WelvatroSQLConnection().GetConnection();
            try
            {
                conn.Open();
                // One command carries both parameters through the SELECT and the later UPDATE;
                // only its text is changed between them.
                SqlCommand sqlC = new SqlCommand(String.Empty, conn);
                SqlParameter sqlP1 = new SqlParameter("@UserEmail", SqlDbType.NVarChar);
                sqlP1.Value = userEmail;
                SqlParameter sqlP2 = new SqlParameter("@ComputerID", SqlDbType.NVarChar);
                sqlP2.Value = computerID;
                sqlC.Parameters.Add(sqlP1);
                sqlC.Parameters.Add(sqlP2);

                sqlC.CommandText = "SELECT UserComputer, UserComputer_2 FROM UserLicense WHERE UserEmail = @UserEmail";
                SqlDataReader rdr = sqlC.ExecuteReader();
                // The result of Read is not checked: if no row has that e-mail, reading the
                // columns throws, and the general catch returns "ERROR: " with the message.
                rdr.Read();
                SqlString userComputer1 = rdr.GetSqlString(0);
                SqlString userComputer2 = rdr.GetSqlString(1);
                rdr.Close();

                // Slot 1 is taken when it already holds the computer, or when it is empty and slot
                // 2 does not hold the computer. Example: slot 1 is NULL, slot 2 holds "PC-A" and
                // computerID is "PC-A"; this goes to slot 2, so one computer never fills both
                // slots. A comparison with a NULL SqlString gives SqlBoolean.Null, whose IsTrue is
                // false.
                if ((userComputer1 == computerID).IsTrue || (userComputer1.IsNull && !(userComputer2 == computerID).IsTrue))
                {
                    sqlC.CommandText = "UPDATE UserLicense SET UserComputer = @ComputerID, Activated = 1 WHERE UserEmail = @UserEmail";
                }
                else if ((userComputer2 == computerID).IsTrue || userComputer2.IsNull)
                {
                    sqlC.CommandText = "UPDATE UserLicense SET UserComputer_2 = @ComputerID, Activated_2 = 1 WHERE UserEmail = @UserEmail";
                }
                else
                {
                    return "No free computer slot";
                }
                // When the chosen slot already holds the computer, this rewrite only sets its
                // Activated flag again.
                sqlC.ExecuteNonQuery();
                return "0";
            }
            catch (SqlException ex)
            {
                // Failures come back as text rather than exceptions, so a caller can tell success
                // only by the exact "0".
                return "SQL ERROR: " + ex.Message;
            }
            catch (Exception ex)
            {
                return "ERROR: " + ex.Message;
            }
            finally
            {
                // Runs on every path, including the early "No free computer slot" return.
                conn.Close();
            }
        }

        /// <summary>
        /// Stores the version of the user's client on the user's row.
        /// </summary>
        internal void SetWelvatroVersion(String userEmail, String version)
        {
            SqlConnection conn = new WelvatroSQLConnection().GetConnection();
            try
            {
                conn.Open();
                SqlCommand sqlC = new SqlCommand(String.Empty, conn);
                SqlParameter sqlP1 = new SqlParameter("@UserEmail", SqlDbType.NVarChar);
                sqlP1.Value = userEmail;
                SqlParameter sqlP2 = new SqlParameter("@Version", SqlDbType.NVarChar);
                sqlP2.Value = version;
                sqlC.Parameters.Add(sqlP1);
                sqlC.Parameters.Add(sqlP2);
                // An e-mail with no row updates nothing and raises no error. Unlike in
                // ActivateComputerSlot, exceptions here reach the caller once the connection is
                // closed.
                sqlC.CommandText = "UPDATE UserLicense SET WelvatroVersion = @Version WHERE UserEmail = @UserEmail";
                sqlC.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }
    }
}
