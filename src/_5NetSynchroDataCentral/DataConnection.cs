using System.Configuration;
using System.Data.Common;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Opens connections with the ADO.NET provider that the "DataProvider" setting names (SQL Server's by default)
    /// </summary>
    public static class DataConnection
    {
        public static DbConnection Create(string p_connexion)
        {
            DbConnection l_connection = DbProviderFactories.GetFactory(ConfigurationManager.AppSettings["DataProvider"] ?? "System.Data.SqlClient").CreateConnection();
            l_connection.ConnectionString = p_connexion;
            return l_connection;
        }
    }
}
