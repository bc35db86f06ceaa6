/*
 * Gives each instance its own temporary folder holding the two SQLite databases built from the
 * schema scripts, then runs statements against them, each call on a fresh connection. Dispose
 * removes the folder.
 */
using System;
using System.IO;
using Microsoft.Data.Sqlite;

namespace Welvatro.Tests.WebAccess
{
    /// <summary>
    /// A temporary folder holding the service's two databases, made from its schema files, that
    /// the service's connection strings point at.
    /// </summary>
    public sealed class ServiceDatabase : IDisposable
    {
        public ServiceDatabase()
        {
            // The trailing separator matters because database file names are appended straight
            // onto Folder when connection strings are built.
            Folder = Path.Combine(Path.GetTempPath(), "welvatro-db-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Folder);
            // Set before the databases exist, so anything in this domain that resolves
            // DataDirectory sees the new folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", Folder);
            Execute("welvatro.db", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema", "Welvatro.sql")));
            Execute("welvatro-ai.db", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema", "WelvatroAI.sql")));
        }

        public string Folder { get; }

        /// <summary>
        /// Runs SQL on the main database with @p0, @p1, ... bound to the values.
        /// </summary>
        public void Main(string sql, params object[] values) => Execute("welvatro.db", sql, values);

        public void AI(string sql, params object[] values) => Execute("welvatro-ai.db", sql, values);

        /// <summary>
        /// Reads only from the main database and binds no parameters.
        /// </summary>
        public object Scalar(string sql)
        {
            using (var connection = new SqliteConnection("Data Source=" + Folder + "welvatro.db"))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }

        private void Execute(string file, string sql, params object[] values)
        {
            using (var connection = new SqliteConnection("Data Source=" + Folder + file))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                command.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    // Values bind by position, so Main("... @p0, @p1", 5, null) binds @p0 to 5 and
                    // @p1 to SQL NULL.
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                }
                command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            // Pooled connections can keep the files open, so the pools are cleared before the
            // folder is deleted.
            SqliteConnection.ClearAllPools();
            Directory.Delete(Folder, true);
        }
    }
}
