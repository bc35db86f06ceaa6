// Stand-in for SQL Server (which cannot be had here): a connection that hands the code's SQL to a
// SQLite database through Microsoft.Data.Sqlite. The connection string is SQLite's (Data Source,
// Mode).
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : IDisposable
    {
        public SqlConnection(string connectionString)
        {
            Connection = new SqliteConnection(connectionString);
        }

        internal SqliteConnection Connection { get; }

        public void Open()
        {
            try
            {
                Connection.Open();
            }
            catch (SqliteException e)
            {
                throw new SqlException(e.Message, e);
            }
        }

        public void Close()
        {
            Connection.Close();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }
}
