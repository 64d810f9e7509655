// Stand-in for SQL Server: the ADO.NET provider factory that configuration names
// (invariant "SqlServerStandIn") so that LINQ to SQL data contexts get a connection
// which runs their T-SQL on PostgreSQL.
using System.Data.Common;

namespace SqlServerStandIn
{
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        public override DbConnection CreateConnection() { return new SqlServerStandInConnection(); }
        public override DbCommand CreateCommand() { return new SqlServerStandInCommand(); }
        public override DbParameter CreateParameter() { return new SqlServerStandInParameter(); }
    }
}
