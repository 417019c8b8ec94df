// Stands in for the Access database engine (Jet/ACE OLE DB): a forward-only reader that returns
// values typed as Access returns them (Date/Time as DateTime, Currency as decimal, Long as int).
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace JetEngine
{
    public sealed class JetDataReader : DbDataReader
    {
        readonly SqliteDataReader inner;
        readonly JetConnection connection;
        readonly bool closeConnection;
        readonly Type[] types;
        readonly string[] declared;
        bool pending = true, hasRow, closed;

        /// <summary>The first row is read at once so that computed columns can be typed by it.</summary>
        internal JetDataReader(SqliteDataReader inner, JetConnection connection, bool closeConnection)
        {
            this.inner = inner;
            this.connection = connection;
            this.closeConnection = closeConnection;
            int n = inner.FieldCount;
            types = new Type[n];
            declared = new string[n];
            hasRow = Step();
            for (int i = 0; i < n; i++)
            {
                string decl = (inner.GetDataTypeName(i) ?? "").Trim();
                declared[i] = decl;
                int paren = decl.IndexOf('(');
                types[i] = TypeOf((paren >= 0 ? decl.Substring(0, paren) : decl).Trim().ToUpperInvariant());
                if (types[i] != null) continue;
                declared[i] = "";
                // A column with no declared type is typed from the first row alone: ISO date text
                // makes the whole column DateTime, an integer within int range makes it int and a
                // null first value makes it object, whereas Access types an expression column from
                // the expression itself, not from the data.
                object v = hasRow ? inner.GetValue(i) : null;
                if (v == null) types[i] = Fallback(inner.GetFieldType(i));
                else if (v is DBNull) types[i] = typeof(object);
                else if (v is long) types[i] = (long)v >= int.MinValue && (long)v <= int.MaxValue ? typeof(int) : typeof(long);
                else if (v is string) types[i] = JetValue.IsIso((string)v) ? typeof(DateTime) : typeof(string);
                else types[i] = Fallback(v.GetType());
            }
        }

        static Type TypeOf(string decl)
        {
            switch (decl)
            {
                case "INTEGER": case "INT": return typeof(int);
                case "SMALLINT": return typeof(short);
                case "TINYINT": return typeof(byte);
                case "DOUBLE": case "REAL": case "FLOAT": return typeof(double);
                case "JETCURRENCY": return typeof(decimal);
                case "JETDATETIME": return typeof(DateTime);
                case "JETYESNO": return typeof(bool);
                case "TEXT": case "VARCHAR": case "CHAR": return typeof(string);
                case "BLOB": return typeof(byte[]);
                default: return null;
            }
        }

        static Type Fallback(Type t)
        {
            if (t == typeof(long) || t == typeof(int)) return typeof(int);
            if (t == typeof(double) || t == typeof(float)) return typeof(double);
            if (t == typeof(string) || t == typeof(byte[])) return t;
            return typeof(object);
        }

        bool Step()
        {
            JetConnection outer = JetConnection.Running;
            JetConnection.Running = connection;
            try { return inner.Read(); }
            finally { JetConnection.Running = outer; }
        }

        /// <summary>The SQLite type the column was declared with ("" for a computed column).</summary>
        internal string DeclaredType(int i) { return declared[i]; }

        public override bool Read()
        {
            if (closed) throw new InvalidOperationException("The reader is closed.");
            if (pending) { pending = false; return hasRow; }
            return hasRow = hasRow && Step();
        }

        public override object GetValue(int ordinal)
        {
            if (pending || !hasRow) throw new InvalidOperationException("No data exists for the row/column.");
            return JetValue.As(inner.GetValue(ordinal), types[ordinal]);
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override void Close()
        {
            if (closed) return;
            closed = true;
            inner.Close();
            if (closeConnection && connection != null) connection.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public override int FieldCount { get { return types.Length; } }
        public override bool HasRows { get { return hasRow; } }
        public override bool IsClosed { get { return closed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override int Depth { get { return 0; } }
        public override bool NextResult() { return false; }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override Type GetFieldType(int ordinal) { return types[ordinal]; }
        /// <summary>
        /// Returns the .NET type name (Int32, String, DateTime), not the OLE DB type name such as
        /// DBTYPE_I4 that the Access provider's reader gives.
        /// </summary>
        public override string GetDataTypeName(int ordinal) { return types[ordinal].Name; }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this, closeConnection); }
        public override bool IsDBNull(int ordinal) { return GetValue(ordinal) is DBNull; }

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < FieldCount; i++)
                if (string.Equals(GetName(i), name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }

        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override Guid GetGuid(int ordinal) { return new Guid(GetString(ordinal)); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override string GetString(int ordinal) { return (string)GetValue(ordinal); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var b = (byte[])GetValue(ordinal);
            if (buffer == null) return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - dataOffset));
            Array.Copy(b, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string s = GetString(ordinal);
            if (buffer == null) return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - dataOffset));
            s.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override DataTable GetSchemaTable()
        {
            // The schema table has only these six columns, with ColumnSize always -1, AllowDBNull
            // always true and IsKey always false; the provider's reader also fills columns such as
            // NumericPrecision, IsUnique and BaseTableName and reports real sizes and keys.
            var t = new DataTable("SchemaTable");
            t.Columns.Add("ColumnName", typeof(string));
            t.Columns.Add("ColumnOrdinal", typeof(int));
            t.Columns.Add("ColumnSize", typeof(int));
            t.Columns.Add("DataType", typeof(Type));
            t.Columns.Add("AllowDBNull", typeof(bool));
            t.Columns.Add("IsKey", typeof(bool));
            for (int i = 0; i < FieldCount; i++) t.Rows.Add(GetName(i), i, -1, GetFieldType(i), true, false);
            return t;
        }
    }
}
