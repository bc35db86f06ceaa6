// Stand-in for SQL Server (which cannot be had here): reads the rows of a SQLite result.
using System.Data.SqlTypes;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlDataReader
    {
        private readonly SqliteDataReader _reader;

        internal SqlDataReader(SqliteDataReader reader)
        {
            _reader = reader;
        }

        public bool Read() => _reader.Read();

        public void Close() => _reader.Close();

        public bool IsDBNull(int i) => _reader.IsDBNull(i);

        public object GetValue(int i) => _reader.GetValue(i);

        public string GetString(int i) => _reader.GetString(i);

        public short GetInt16(int i) => _reader.GetInt16(i);

        /// <summary>
        /// This GetInt32 converts whatever integer SQLite stores. SQL Server's reader does no
        /// conversion and throws unless the column is int.
        /// </summary>
        public int GetInt32(int i) => _reader.GetInt32(i);

        public bool GetBoolean(int i) => _reader.GetBoolean(i);

        public double GetDouble(int i) => _reader.GetDouble(i);

        public decimal GetDecimal(int i) => _reader.GetDecimal(i);

        public DateTime GetDateTime(int i) => _reader.GetDateTime(i);

        public SqlString GetSqlString(int i) => IsDBNull(i) ? SqlString.Null : new SqlString(GetString(i));
    }
}
