using System.Configuration;
using System.Data.SqlClient;

namespace Welvatro.WebAccess
{
    /// <summary>
    /// Unopened connections to the service's databases, from the connection strings of its
    /// App.config: "Welvatro" (licences, users and settings) and "WelvatroAI" (the AI project
    /// import).
    /// </summary>
    class WelvatroSQLConnection
    {
        internal SqlConnection GetConnection()
        {
            return new SqlConnection(ConfigurationManager.ConnectionStrings["Welvatro"].ConnectionString);
        }

        internal SqlConnection GetConnectionToAI()
        {
            return new SqlConnection(ConfigurationManager.ConnectionStrings["WelvatroAI"].ConnectionString);
        }
    }
}
