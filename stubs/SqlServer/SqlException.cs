// Stand-in for SQL Server (which cannot be had here): the SqlException that the SQL Server client
// raises. The stand-in raises it for every error SQLite reports.
using System.Data.Common;

namespace System.Data.SqlClient
{
    public sealed class SqlException : DbException
    {
        internal SqlException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
