/*
 * Reads project data extracted from PDFs from a second database, reached through
 * GetConnectionToAI. It returns the list of PDFs, then, for one PDF, its pages, its members and
 * the connections that touch those members. The PDF key from GetPDFs is the fk_Pdf passed to the
 * other three methods. Each method opens its own connection, maps reader rows by column position
 * into model objects and closes the connection in finally. The return type is object: a typed List
 * on success, or a string of "Error: " plus the exception message on failure, so callers must
 * check the runtime type before use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Welvatro.Data;

namespace Welvatro.WebAccess
{
    /// <summary>
    /// Has no fields, and each method works only from its argument and a new connection.
    /// </summary>
    public class SQLProjectImportAI
    {

        public object GetPDFs()
        {
            List<Project_Pdfs> pdfsList = new List<Project_Pdfs>();

            SqlConnection con = new WelvatroSQLConnection().GetConnectionToAI();
            try
            {
                con.Open();
                SqlCommand cmd = new SqlCommand(string.Empty, con);
                // Only rows with Type = 0 are listed. Name goes through SafeGetString, while
                // FileName and TimeStamp use the direct getters, which throw on NULL and turn the
                // result into an error string.
                cmd.CommandText = "SELECT PK_ID, FileName, Name, TimeStamp FROM Pdfs WHERE Type = 0";
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Project_Pdfs dataModel = new Project_Pdfs();
                    dataModel.PK_ID = dr.GetInt32(0);
                    dataModel.FileName = dr.GetString(1);
                    dataModel.Name = MiscMethods_Server.SafeGetString(dr, 2);
                    dataModel.TimeStamp = dr.GetDateTime(3);
                    pdfsList.Add(dataModel);
                }
                dr.Close();

                return pdfsList;
            }
            catch (SqlException e)
            {
                return "Error: " + e.Message;
            }
            catch (Exception e)
            {
                return "Error: " + e.Message;
            }
            finally
            {
                con.Close();
            }
        }

        public object GetPages(int fk_Pdf)
        {
            List<Project_Pages> pagesList = new List<Project_Pages>();

            SqlConnection con = new WelvatroSQLConnection().GetConnectionToAI();
            try
            {
                con.Open();
                // The int key is bound as @FK_Pdf. The same argument is copied into each model's
                // FK_Pdf instead of being read back from the row.
                SqlParameter fk_Pdf_Param = new SqlParameter("@FK_Pdf", SqlDbType.NVarChar);
                fk_Pdf_Param.Value = fk_Pdf;

                SqlCommand cmd = new SqlCommand(string.Empty, con);
                cmd.Parameters.Add(fk_Pdf_Param);
                // An fk_Pdf with no pages gives an empty list, not an error string.
                cmd.CommandText = "SELECT Page FROM Pages WHERE FK_Pdf = @FK_Pdf";
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Project_Pages dataModel = new Project_Pages();
                    dataModel.FK_Pdf = fk_Pdf;
                    dataModel.Page = dr.GetInt32(0);
                    pagesList.Add(dataModel);
                }
                dr.Close();

                return pagesList;
            }
            catch (SqlException e)
            {
                return "Error: " + e.Message;
            }
            catch (Exception e)
            {
                return "Error: " + e.Message;
            }
            finally
            {
                con.Close();
            }
        }

        public object GetMembers(int fk_Pdf)
        {
            List<Project_Members> membersList = new List<Project_Members>();

            SqlConnection con = new WelvatroSQLConnection().GetConnectionToAI();
            try
            {
                con.Open();
                SqlParameter fk_Pdf_Param = new SqlParameter("@FK_Pdf", SqlDbType.NVarChar);
                fk_Pdf_Param.Value = fk_Pdf;

                SqlCommand cmd = new SqlCommand(string.Empty, con);
                cmd.Parameters.Add(fk_Pdf_Param);
                // The coordinates are stored as decimal and cast to double, which can round values
                // that have more significant digits than a double holds. Type and Shape may be
                // NULL because they go through SafeGetString.
                cmd.CommandText = "SELECT PK_ID, FK_Page, Type, Shape, StartX, StartY, StartZ, EndX, EndY, EndZ FROM Members WHERE FK_Pdf = @FK_Pdf";
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Project_Members dataModel = new Project_Members();
                    dataModel.FK_Pdf = fk_Pdf;
                    dataModel.PK_ID = dr.GetInt32(0);
                    dataModel.FK_Page = dr.GetInt32(1);
                    dataModel.Type = MiscMethods_Server.SafeGetString(dr, 2);
                    dataModel.Shape = MiscMethods_Server.SafeGetString(dr, 3);
                    dataModel.StartX = (double)dr.GetDecimal(4);
                    dataModel.StartY = (double)dr.GetDecimal(5);
                    dataModel.StartZ = (double)dr.GetDecimal(6);
                    dataModel.EndX = (double)dr.GetDecimal(7);
                    dataModel.EndY = (double)dr.GetDecimal(8);
                    dataModel.EndZ = (double)dr.GetDecimal(9);
                    membersList.Add(dataModel);
                }
                dr.Close();

                return membersList;
            }
            catch (SqlException e)
            {
                return "Error: " + e.Message;
            }
            catch (Exception e)
            {
                return "Error: " + e.Message;
            }
            finally
            {
                con.Close();
            }
        }

        public object GetConnections(int fk_Pdf)
        {
            List<Project_Connections> connectionsList = new List<Project_Connections>();

            SqlConnection con = new WelvatroSQLConnection().GetConnectionToAI();
            try
            {
                con.Open();
                SqlParameter fk_Pdf_Param = new SqlParameter("@FK_Pdf", SqlDbType.NVarChar);
                fk_Pdf_Param.Value = fk_Pdf;

                SqlCommand cmd = new SqlCommand(string.Empty, con);
                cmd.Parameters.Add(fk_Pdf_Param);
                // A connection is returned when any of its left, right or four brace references
                // points to a member of this PDF. FK_SupportingMember is not part of the filter.
                // Example: a connection whose FK_LeftMember belongs to PDF 7 and whose other
                // references belong elsewhere is returned once for fk_Pdf 7. The OR conditions
                // filter Connections rows directly, with no join that could repeat them.
                cmd.CommandText = "SELECT FK_SupportingMember, Angle, FK_LeftMember, FK_RightMember, FK_UpperLeftBrace, FK_LowerLeftBrace, FK_UpperRightBrace, FK_LowerRightBrace, X, Y, Z, Type, NodeID FROM Connections WHERE" +
                    "((FK_RightMember IN (SELECT PK_ID FROM Members WHERE FK_Pdf = @FK_Pdf)) OR " +
                    "(FK_LeftMember IN (SELECT PK_ID FROM Members WHERE FK_Pdf = @FK_Pdf)) OR " +
                    "(FK_UpperLeftBrace IN (SELECT PK_ID FROM Members WHERE FK_Pdf = @FK_Pdf)) OR " +
                    "(FK_LowerLeftBrace IN (SELECT PK_ID FROM Members WHERE FK_Pdf = @FK_Pdf)) OR " +
                    "(FK_UpperRightBrace IN (SELECT PK_ID FROM Members WHERE FK_Pdf = @FK_Pdf)) OR " +
                    "(FK_LowerRightBrace IN (SELECT PK_ID FROM Members WHERE FK_Pdf = @FK_Pdf)))";
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Project_Connections dataModel = new Project_Connections();
                    // FK_SupportingMember and Angle are read directly and must not be NULL, with
                    // Angle read as a floating-point column through GetDouble. The optional member
                    // and brace keys and NodeID go through SafeGetInt.
                    dataModel.FK_SupportingMember = dr.GetInt32(0);
                    dataModel.Angle = dr.GetDouble(1);
                    dataModel.FK_LeftMember = MiscMethods_Server.SafeGetInt(dr, 2);
                    dataModel.FK_RightMember = MiscMethods_Server.SafeGetInt(dr, 3);
                    dataModel.FK_UpperLeftBrace = MiscMethods_Server.SafeGetInt(dr, 4);
                    dataModel.FK_LowerLeftBrace = MiscMethods_Server.SafeGetInt(dr, 5);
                    dataModel.FK_UpperRightBrace = MiscMethods_Server.SafeGetInt(dr, 6);
                    dataModel.FK_LowerRightBrace = MiscMethods_Server.SafeGetInt(dr, 7);
                    dataModel.X = (double)dr.GetDecimal(8);
                    dataModel.Y = (double)dr.GetDecimal(9);
                    dataModel.Z = (double)dr.GetDecimal(10);
                    dataModel.Type = MiscMethods_Server.SafeGetString(dr, 11);
                    dataModel.NodeID = MiscMethods_Server.SafeGetInt(dr, 12);
                    connectionsList.Add(dataModel);
                }
                dr.Close();

                return connectionsList;
            }
            catch (SqlException e)
            {
                // The error string replaces the list entirely, and any rows read before the
                // failure are dropped.
                return "Error: " + e.Message;
            }
            catch (Exception e)
            {
                return "Error: " + e.Message;
            }
            finally
            {
                con.Close();
            }
        }
    }
}
