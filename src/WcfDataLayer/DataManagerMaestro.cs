using System;
using System.Data.Common;
using _5NetSynchroDataCentral;

namespace WcfDataLayer
{
    /// <summary>
    /// Reads the registry of shops (TB_Shop: code, API key, central connection)
    /// </summary>
    public static class DataManagerMaestro
    {
        public static string ConnectionStringMaestro { get; set; }

        /// <summary>
        /// The shop's API key and central connection, or null when the shop is not registered
        /// </summary>
        public static Tuple<string, string> GetShop(string p_codeShop)
        {
            using (DbConnection l_connection = DataConnection.Create(ConnectionStringMaestro))
            using (DbCommand l_command = l_connection.CreateCommand())
            {
                l_command.CommandText = "SELECT [shp_ApiKey], [shp_ConnexionCentrale] FROM [TB_Shop] WHERE [shp_Codigo] = @p0";
                DbParameter l_code = l_command.CreateParameter();
                l_code.ParameterName = "@p0";
                l_code.Value = int.Parse(p_codeShop);
                l_command.Parameters.Add(l_code);
                l_connection.Open();
                using (DbDataReader l_reader = l_command.ExecuteReader())
                    return l_reader.Read() ? Tuple.Create(l_reader.GetString(0), l_reader.GetString(1)) : null;
            }
        }
    }
}
