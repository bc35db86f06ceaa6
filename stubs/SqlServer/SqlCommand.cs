// Stand-in for SQL Server (which cannot be had here): runs the command's SQL as written on the
// SQLite connection. T-SQL's two-argument ISNULL is SQLite's IFNULL, and integer results come back
// as int where they fit, as SQL Server types them.
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand
    {
        private readonly SqlConnection _connection;

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            CommandText = cmdText;
            _connection = connection;
            Parameters = new SqlParameterCollection();
        }

        public string CommandText { get; set; }

        public SqlParameterCollection Parameters { get; }

        public object ExecuteScalar()
        {
            object result = Run(command => command.ExecuteScalar());
            return result is long value && value >= int.MinValue && value <= int.MaxValue ? (int)value : result;
        }

        public SqlDataReader ExecuteReader()
        {
            return new SqlDataReader(Run(command => command.ExecuteReader()));
        }

        public int ExecuteNonQuery()
        {
            return Run(command => command.ExecuteNonQuery());
        }

        private T Run<T>(Func<SqliteCommand, T> execute)
        {
            SqliteCommand command = _connection.Connection.CreateCommand();
            command.CommandText = Regex.Replace(CommandText, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            foreach (SqlParameter parameter in Parameters)
            {
                command.Parameters.AddWithValue(parameter.ParameterName, parameter.Value ?? DBNull.Value);
            }
            try
            {
                return execute(command);
            }
            catch (SqliteException e)
            {
                throw new SqlException(e.Message, e);
            }
        }
    }
}
