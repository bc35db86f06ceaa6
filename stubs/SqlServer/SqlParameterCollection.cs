// Stand-in for SQL Server (which cannot be had here): the parameters of a command.
using System.Collections.Generic;

namespace System.Data.SqlClient
{
    public sealed class SqlParameterCollection : List<SqlParameter>
    {
        public new SqlParameter Add(SqlParameter value)
        {
            base.Add(value);
            return value;
        }
    }
}
