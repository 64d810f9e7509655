// Stand-in for SQL Server: a data reader that gives values the way SQL Server's reader would
// to LINQ to SQL's typed getters: bigint COUNT(*) through GetInt32, a 0/1 integer (bit) through
// GetBoolean, a char(1)/text column through GetChar, and so on, by converting the stored value.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace SqlServerStandIn
{
    public sealed class SqlServerStandInDataReader : DbDataReader
    {
        private readonly DbDataReader m_inner;

        public SqlServerStandInDataReader(DbDataReader p_inner) { m_inner = p_inner; }

        public override int Depth { get { return m_inner.Depth; } }
        public override int FieldCount { get { return m_inner.FieldCount; } }
        public override bool HasRows { get { return m_inner.HasRows; } }
        public override bool IsClosed { get { return m_inner.IsClosed; } }
        public override int RecordsAffected { get { return m_inner.RecordsAffected; } }
        public override object this[int p_ordinal] { get { return m_inner[p_ordinal]; } }
        public override object this[string p_name] { get { return m_inner[p_name]; } }

        public override bool Read() { return m_inner.Read(); }
        public override bool NextResult() { return m_inner.NextResult(); }
        public override void Close() { m_inner.Close(); }
        public override DataTable GetSchemaTable() { return m_inner.GetSchemaTable(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override string GetName(int p_ordinal) { return m_inner.GetName(p_ordinal); }
        public override int GetOrdinal(string p_name) { return m_inner.GetOrdinal(p_name); }
        public override string GetDataTypeName(int p_ordinal) { return m_inner.GetDataTypeName(p_ordinal); }
        public override Type GetFieldType(int p_ordinal) { return m_inner.GetFieldType(p_ordinal); }
        public override bool IsDBNull(int p_ordinal) { return m_inner.IsDBNull(p_ordinal); }
        public override object GetValue(int p_ordinal) { return m_inner.GetValue(p_ordinal); }
        public override int GetValues(object[] p_values) { return m_inner.GetValues(p_values); }

        /// <summary>
        /// SqlDataReader's typed getters do no conversion and throw InvalidCastException when the
        /// stored type differs. These go through Convert instead, so a decimal column read by
        /// GetInt32 is rounded rather than refused.
        /// </summary>
        public override bool GetBoolean(int i) { return Convert.ToBoolean(Value(i)); }
        public override byte GetByte(int i) { return Convert.ToByte(Value(i)); }
        public override short GetInt16(int i) { return Convert.ToInt16(Value(i)); }
        public override int GetInt32(int i) { return Convert.ToInt32(Value(i)); }
        public override long GetInt64(int i) { return Convert.ToInt64(Value(i)); }
        public override float GetFloat(int i) { return Convert.ToSingle(Value(i)); }
        public override double GetDouble(int i) { return Convert.ToDouble(Value(i)); }
        public override decimal GetDecimal(int i) { return Convert.ToDecimal(Value(i)); }
        public override DateTime GetDateTime(int i) { return Convert.ToDateTime(Value(i)); }
        public override string GetString(int i) { return Convert.ToString(Value(i)); }
        public override Guid GetGuid(int i) { object v = Value(i); return v is Guid ? (Guid)v : new Guid(v.ToString()); }

        public override char GetChar(int i)
        {
            object l_value = Value(i);
            string l_text = l_value as string;
            if (l_text != null) return l_text.Length > 0 ? l_text[0] : ' ';   // char(1) holding '' reads as SQL Server's padded ' '
            return Convert.ToChar(l_value);
        }

        public override long GetBytes(int i, long p_offset, byte[] p_buffer, int p_bufferOffset, int p_length)
        {
            return m_inner.GetBytes(i, p_offset, p_buffer, p_bufferOffset, p_length);
        }

        public override long GetChars(int i, long p_offset, char[] p_buffer, int p_bufferOffset, int p_length)
        {
            return m_inner.GetChars(i, p_offset, p_buffer, p_bufferOffset, p_length);
        }

        protected override void Dispose(bool p_disposing)
        {
            if (p_disposing) m_inner.Dispose();
            base.Dispose(p_disposing);
        }

        private object Value(int p_ordinal)
        {
            object l_value = m_inner.GetValue(p_ordinal);
            // A NULL throws InvalidCastException here, where SqlDataReader's typed getters throw
            // SqlNullValueException.
            if (l_value is DBNull) throw new InvalidCastException("SqlServerStandIn: column " + GetName(p_ordinal) + " is NULL");
            return l_value;
        }
    }
}
