// Stand-in for SQL Server: a connection that says it is SQL Server 2008 (so LINQ to SQL
// writes its 2008 dialect) and is really an Npgsql connection to PostgreSQL.
// Its ConnectionString is an Npgsql one (Host=...;Port=...;Database=...;Username=...;Password=...).
using System.Data;
using System.Data.Common;
using Npgsql;

namespace SqlServerStandIn
{
    public sealed class SqlServerStandInConnection : DbConnection
    {
        public SqlServerStandInConnection() { Inner = new NpgsqlConnection(); }

        public NpgsqlConnection Inner { get; }

        public override string ConnectionString
        {
            get { return Inner.ConnectionString; }
            set { Inner.ConnectionString = value; }
        }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        /// <summary>
        /// ServerVersion is a fixed string here, even before Open. SqlConnection reports the
        /// version of the server it is open to and throws while closed.
        /// </summary>
        public override string ServerVersion { get { return "10.00.1600"; } }
        public override ConnectionState State { get { return Inner.State; } }
        protected override DbProviderFactory DbProviderFactory { get { return SqlServerStandInFactory.Instance; } }

        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }
        public override void ChangeDatabase(string p_databaseName) { Inner.ChangeDatabase(p_databaseName); }
        public override void EnlistTransaction(System.Transactions.Transaction p_transaction) { Inner.EnlistTransaction(p_transaction); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel p_isolationLevel)
        {
            return new SqlServerStandInTransaction(this, Inner.BeginTransaction(p_isolationLevel));
        }

        protected override DbCommand CreateDbCommand() { return new SqlServerStandInCommand { Connection = this }; }

        protected override void Dispose(bool p_disposing)
        {
            if (p_disposing) Inner.Dispose();
            base.Dispose(p_disposing);
        }
    }

    public sealed class SqlServerStandInTransaction : DbTransaction
    {
        private readonly SqlServerStandInConnection m_connection;

        public SqlServerStandInTransaction(SqlServerStandInConnection p_connection, NpgsqlTransaction p_inner)
        {
            m_connection = p_connection;
            Inner = p_inner;
        }

        public NpgsqlTransaction Inner { get; }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        protected override DbConnection DbConnection { get { return m_connection; } }

        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }

        protected override void Dispose(bool p_disposing)
        {
            if (p_disposing) Inner.Dispose();
            base.Dispose(p_disposing);
        }
    }
}
