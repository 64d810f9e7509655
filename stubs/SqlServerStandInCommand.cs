// Stand-in for SQL Server: a command that takes the T-SQL LINQ to SQL writes, rewrites it
// for PostgreSQL (SqlServerStandInSql) and runs it through Npgsql; stored procedure calls
// (EXEC @RETURN_VALUE = [dbo].[P] @a = @p0, @o = @p1 OUTPUT) become calls of the PostgreSQL
// function "P" whose first result row fills the output parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    public sealed class SqlServerStandInCommand : DbCommand
    {
        private static readonly Regex s_exec = new Regex(
            @"^\s*EXEC(UTE)?\s+(@RETURN_VALUE\s*=\s*)?(?<name>[^\s]+)(?<args>.*)$",
            RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private static readonly Regex s_execArgument = new Regex(
            @"@(?<name>\w+)\s*=\s*(?<value>@\w+)(?<output>\s+OUT(PUT)?\b)?", RegexOptions.IgnoreCase);

        private readonly NpgsqlCommand m_inner = new NpgsqlCommand();
        private SqlServerStandInConnection m_connection;
        private SqlServerStandInTransaction m_transaction;

        public override string CommandText { get; set; }
        /// <summary>
        /// CommandType is stored but never read, so a StoredProcedure command runs its CommandText
        /// as SQL text, where SqlCommand would call the procedure of that name. Only text that
        /// begins with EXEC reaches the procedure path.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override int CommandTimeout
        {
            get { return m_inner.CommandTimeout; }
            set { m_inner.CommandTimeout = value; }
        }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return m_connection; }
            set
            {
                m_connection = (SqlServerStandInConnection)value;
                m_inner.Connection = m_connection == null ? null : m_connection.Inner;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return m_transaction; }
            set
            {
                m_transaction = (SqlServerStandInTransaction)value;
                m_inner.Transaction = m_transaction == null ? null : m_transaction.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection { get { return m_inner.Parameters; } }
        protected override DbParameter CreateDbParameter() { return new SqlServerStandInParameter(); }
        public override void Cancel() { m_inner.Cancel(); }
        /// <summary>
        /// Prepare does nothing here, where SqlCommand prepares the statement on the server; each
        /// execution rewrites and sends the text again.
        /// </summary>
        public override void Prepare() { }

        public override int ExecuteNonQuery()
        {
            Match l_exec = s_exec.Match(CommandText);
            if (l_exec.Success)
            {
                ExecuteProcedure(l_exec).Dispose();
                // A procedure call always reports -1 here, however many rows the function changed,
                // whereas SqlCommand reports the rows a procedure affected unless SET NOCOUNT is
                // on.
                return -1;
            }
            PrepareInner();
            return m_inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (DbDataReader l_reader = ExecuteDbDataReader(CommandBehavior.Default))
                return l_reader.Read() ? l_reader.GetValue(0) : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior p_behavior)
        {
            Match l_exec = s_exec.Match(CommandText);
            if (l_exec.Success) return ExecuteProcedure(l_exec);
            PrepareInner();
            return new SqlServerStandInDataReader(m_inner.ExecuteReader(p_behavior));
        }

        private void PrepareInner()
        {
            m_inner.CommandText = SqlServerStandInSql.Rewrite(CommandText);
            foreach (NpgsqlParameter l_parameter in m_inner.Parameters) Adapt(l_parameter);
        }

        // EXEC @RETURN_VALUE = [dbo].[P] @a = @p0, @o = @p1 OUTPUT
        //   -> SELECT * FROM "P"("a" => @p0, "o" => @p1); the row's columns o and return_value
        //      give @p1 and @RETURN_VALUE. Pure OUTPUT (C# out) arguments are not passed.
        private DbDataReader ExecuteProcedure(Match p_exec)
        {
            var l_arguments = new List<string>();
            var l_outputs = new List<KeyValuePair<string, NpgsqlParameter>>();
            var l_call = new NpgsqlCommand { Connection = m_inner.Connection, Transaction = m_inner.Transaction, CommandTimeout = CommandTimeout };
            foreach (Match l_argument in s_execArgument.Matches(p_exec.Groups["args"].Value))
            {
                string l_name = l_argument.Groups["name"].Value;
                NpgsqlParameter l_parameter = FindParameter(l_argument.Groups["value"].Value);
                if (l_argument.Groups["output"].Success) l_outputs.Add(new KeyValuePair<string, NpgsqlParameter>(l_name, l_parameter));
                if (l_parameter.Direction == ParameterDirection.Output) continue;
                Adapt(l_parameter);
                var l_copy = new NpgsqlParameter { ParameterName = l_parameter.ParameterName, Value = l_parameter.Value };
                if (IsNull(l_parameter.Value)) l_copy.NpgsqlDbType = l_parameter.NpgsqlDbType;
                l_call.Parameters.Add(l_copy);
                l_arguments.Add("\"" + l_name.ToLowerInvariant() + "\" => " + l_parameter.ParameterName);
            }
            l_call.CommandText = "SELECT * FROM " + SqlServerStandInSql.Rewrite(p_exec.Groups["name"].Value)
                + "(" + string.Join(", ", l_arguments) + ")";

            var l_table = new DataTable();
            using (l_call)
            using (NpgsqlDataReader l_reader = l_call.ExecuteReader())
            {
                for (int i = 0; i < l_reader.FieldCount; i++)
                    l_table.Columns.Add(l_reader.GetName(i), l_reader.GetFieldType(i) ?? typeof(object));
                while (l_reader.Read())
                {
                    var l_values = new object[l_reader.FieldCount];
                    l_reader.GetValues(l_values);
                    l_table.Rows.Add(l_values);
                }
            }

            DataRow l_first = l_table.Rows.Count > 0 ? l_table.Rows[0] : null;
            foreach (KeyValuePair<string, NpgsqlParameter> l_output in l_outputs)
                l_output.Value.Value = l_first != null && l_table.Columns.Contains(l_output.Key) ? l_first[l_output.Key] : DBNull.Value;
            NpgsqlParameter l_return = m_inner.Parameters.FirstOrDefault(p => p.Direction == ParameterDirection.ReturnValue
                || string.Equals(p.ParameterName.TrimStart('@'), "RETURN_VALUE", StringComparison.OrdinalIgnoreCase));
            if (l_return != null)
                l_return.Value = l_first != null && l_table.Columns.Contains("return_value") && !IsNull(l_first["return_value"])
                    ? Convert.ToInt32(l_first["return_value"]) : 0;
            return new SqlServerStandInDataReader(l_table.CreateDataReader());
        }

        private NpgsqlParameter FindParameter(string p_name)
        {
            foreach (NpgsqlParameter l_parameter in m_inner.Parameters)
                if (string.Equals(l_parameter.ParameterName.TrimStart('@'), p_name.TrimStart('@'), StringComparison.OrdinalIgnoreCase))
                    return l_parameter;
            throw new InvalidOperationException("SqlServerStandIn: no parameter " + p_name + " for " + CommandText);
        }

        private static bool IsNull(object p_value) { return p_value == null || p_value is DBNull; }

        // Values as SQL Server would take them: no sizes (Npgsql would cut strings), char as text
        // (the char '\0', which PostgreSQL cannot store, as ''; a char typed as char(1), so that it
        // compares as SQL Server's does, '' equal to ' '),
        // bit as 0/1 (bit columns are smallint in PostgreSQL), datetime without time zone,
        // and NULLs typed from the SqlDbType that LINQ to SQL gave.
        private static void Adapt(NpgsqlParameter p_parameter)
        {
            // Adapt rewrites the caller's own parameter objects: Size becomes 0, a bool Value
            // becomes 1 or 0 and a char becomes a string. Their Value therefore reads back changed
            // after execution, while SqlCommand leaves input values as they were set.
            p_parameter.Size = 0;
            object l_value = p_parameter.Value;
            if ('\0'.Equals(l_value) || "\0".Equals(l_value)) p_parameter.Value = "";
            else if (l_value is char) p_parameter.Value = l_value.ToString();
            else if (l_value is bool) p_parameter.Value = (bool)l_value ? 1 : 0;
            else if (l_value is DateTime) p_parameter.Value = DateTime.SpecifyKind((DateTime)l_value, DateTimeKind.Unspecified);
            else if (l_value is DateTimeOffset) p_parameter.Value = ((DateTimeOffset)l_value).ToUniversalTime();
            else if (IsNull(l_value) && p_parameter is SqlServerStandInParameter && ((SqlServerStandInParameter)p_parameter).HasSqlDbType)
                p_parameter.NpgsqlDbType = NullType(((SqlServerStandInParameter)p_parameter).SqlDbType);
            if (!IsNull(l_value) && p_parameter is SqlServerStandInParameter && ((SqlServerStandInParameter)p_parameter).SqlDbType == SqlDbType.NChar)
                p_parameter.NpgsqlDbType = NpgsqlDbType.Char;
        }

        private static NpgsqlDbType NullType(SqlDbType p_type)
        {
            switch (p_type)
            {
                case SqlDbType.BigInt: return NpgsqlDbType.Bigint;
                case SqlDbType.Int: return NpgsqlDbType.Integer;
                case SqlDbType.SmallInt: case SqlDbType.TinyInt: case SqlDbType.Bit: return NpgsqlDbType.Smallint;
                case SqlDbType.Decimal: case SqlDbType.Money: case SqlDbType.SmallMoney: return NpgsqlDbType.Numeric;
                case SqlDbType.Float: return NpgsqlDbType.Double;
                case SqlDbType.Real: return NpgsqlDbType.Real;
                case SqlDbType.DateTime: case SqlDbType.DateTime2: case SqlDbType.SmallDateTime: return NpgsqlDbType.Timestamp;
                case SqlDbType.Date: return NpgsqlDbType.Date;
                case SqlDbType.Time: return NpgsqlDbType.Time;
                case SqlDbType.DateTimeOffset: return NpgsqlDbType.TimestampTz;
                case SqlDbType.UniqueIdentifier: return NpgsqlDbType.Uuid;
                case SqlDbType.Binary: case SqlDbType.VarBinary: case SqlDbType.Image: case SqlDbType.Timestamp: return NpgsqlDbType.Bytea;
                default: return NpgsqlDbType.Text;
            }
        }
    }

    // LINQ to SQL sets a SqlDbType property, found by reflection, on parameters that have one:
    // the stand-in uses it to type NULL values.
    public sealed class SqlServerStandInParameter : NpgsqlParameter
    {
        private SqlDbType? m_sqlDbType;

        public SqlDbType SqlDbType
        {
            // SqlParameter infers SqlDbType from Value when none is set, but this stub gives
            // NVarChar, whatever the Value, until SqlDbType is assigned.
            get { return m_sqlDbType ?? SqlDbType.NVarChar; }
            set { m_sqlDbType = value; }
        }

        public bool HasSqlDbType { get { return m_sqlDbType.HasValue; } }
    }
}
