// Stands in for the Access database engine (Jet/ACE OLE DB): a command running one Access SQL
// statement, with positional ? parameters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Mono.Data.Sqlite;

namespace JetEngine
{
    public sealed class JetCommand : DbCommand
    {
        JetConnection connection;
        readonly JetParameterCollection parameters = new JetParameterCollection();

        public JetCommand() { }
        public JetCommand(string commandText) { CommandText = commandText; }
        public JetCommand(string commandText, JetConnection connection) { CommandText = commandText; this.connection = connection; }
        public JetCommand(string commandText, JetConnection connection, JetTransaction transaction) : this(commandText, connection) { Transaction = transaction; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        /// <summary>
        /// Defaults to None in this stub, where OleDbCommand starts at UpdateRowSource.Both.
        /// </summary>
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new JetConnection Connection { get { return connection; } set { connection = value; } }
        public new JetTransaction Transaction { get; set; }
        public new JetParameterCollection Parameters { get { return parameters; } }

        protected override DbConnection DbConnection { get { return connection; } set { connection = (JetConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (JetTransaction)value; } }

        /// <summary>
        /// Cancel and Prepare do nothing in this stub, while OleDbCommand asks the provider to
        /// cancel or prepare the statement.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new JetParameter(); }
        public new JetParameter CreateParameter() { return new JetParameter(); }

        public override int ExecuteNonQuery()
        {
            return Run(cmd => cmd.ExecuteNonQuery());
        }

        public override object ExecuteScalar()
        {
            return Run(cmd =>
            {
                using (var r = new JetDataReader(cmd.ExecuteReader(), connection, false))
                    return r.Read() ? r.GetValue(0) : null;
            });
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Run(cmd => new JetDataReader(cmd.ExecuteReader(), connection, (behavior & CommandBehavior.CloseConnection) != 0));
        }

        /// <summary>Translates the statement, fills the temporary tables that stand for text-file
        /// sources, creates the target of a SELECT ... INTO, then runs <paramref name="body"/>.</summary>
        T Run<T>(Func<SqliteCommand, T> body)
        {
            if (connection == null) throw new InvalidOperationException("ExecuteReader: Connection property has not been initialized.");
            connection.Check();
            // Only text commands run in this stub; OleDbCommand also accepts StoredProcedure and
            // TableDirect.
            if (CommandType != CommandType.Text) throw new NotSupportedException("Only CommandType.Text is supported.");
            JetSql.Result res = JetSql.Translate(CommandText ?? "");
            // The transaction is taken from the connection, and the command's own Transaction
            // property is never consulted; OleDbCommand instead throws when a connection with a
            // pending local transaction runs a command whose Transaction is not set.
            SqliteTransaction tx = connection.Transaction != null ? connection.Transaction.Inner : null;
            JetConnection outer = JetConnection.Running;
            JetConnection.Running = connection;
            try
            {
                foreach (string[] src in res.TextSources) JetSources.LoadText(connection.Inner, tx, src[0], src[1], src[2]);
                using (SqliteCommand cmd = connection.Inner.CreateCommand())
                {
                    cmd.Transaction = tx;
                    cmd.CommandTimeout = CommandTimeout;
                    // Only each parameter's Value is passed on; its DbType, Size and Direction are
                    // ignored here, so output and return-value parameters never receive a value,
                    // unlike OleDb, which fills them after execution.
                    foreach (JetParameter p in parameters) cmd.Parameters.Add(new SqliteParameter { Value = JetValue.ToStorage(p.Value) });
                    if (res.IntoTable != null)
                    {
                        cmd.CommandText = res.Sql;
                        CreateInto(cmd, res.IntoTable);
                        cmd.CommandText = "INSERT INTO " + JetConnection.Quote(res.IntoTable) + " " + res.Sql;
                        T n = body(cmd);
                        connection.RefreshDateTriggers(res.IntoTable);
                        return n;
                    }
                    cmd.CommandText = res.Sql;
                    T result = body(cmd);
                    if (res.DdlTable != null && !res.Sql.TrimStart().StartsWith("DROP", StringComparison.OrdinalIgnoreCase)) connection.RefreshDateTriggers(res.DdlTable);
                    return result;
                }
            }
            finally
            {
                JetConnection.Running = outer;
                foreach (string[] src in res.TextSources)
                    using (var drop = connection.Inner.CreateCommand()) { drop.Transaction = tx; drop.CommandText = "DROP TABLE IF EXISTS temp." + JetConnection.Quote(src[2]); drop.ExecuteNonQuery(); }
            }
        }

        /// <summary>The target table of SELECT ... INTO gets the columns of the query, typed as their
        /// source columns (or as the first row's values for computed columns).</summary>
        void CreateInto(SqliteCommand query, string table)
        {
            var defs = new List<string>();
            using (var r = new JetDataReader(query.ExecuteReader(), connection, false))
            {
                for (int i = 0; i < r.FieldCount; i++)
                {
                    string decl = r.DeclaredType(i);
                    if (decl.Length == 0)
                    {
                        Type t = r.GetFieldType(i);
                        decl = t == typeof(string) ? "TEXT COLLATE NOCASE" : t == typeof(DateTime) ? "JETDATETIME"
                            : t == typeof(double) || t == typeof(decimal) ? "DOUBLE" : t == typeof(int) || t == typeof(long) ? "INTEGER" : "";
                    }
                    else if (decl.StartsWith("TEXT", StringComparison.OrdinalIgnoreCase)) decl += " COLLATE NOCASE";
                    defs.Add(JetConnection.Quote(r.GetName(i)) + " " + decl);
                }
            }
            using (var c = connection.Inner.CreateCommand())
            {
                c.Transaction = query.Transaction;
                c.CommandText = "CREATE TABLE " + JetConnection.Quote(table) + " (" + string.Join(", ", defs) + ")";
                c.ExecuteNonQuery();
            }
        }
    }

    public sealed class JetParameter : DbParameter
    {
        public JetParameter() { }
        public JetParameter(string name, object value) { ParameterName = name; Value = value; }
        public JetParameter(string name, DbType dbType) { ParameterName = name; DbType = dbType; }

        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
    }

    /// <summary>Parameters bind to the ? marks by position, as in OLE DB; names are kept but not used.</summary>
    public sealed class JetParameterCollection : DbParameterCollection
    {
        readonly List<JetParameter> items = new List<JetParameter>();

        public JetParameter this[int index] { get { return items[index]; } set { items[index] = value; } }
        public JetParameter Add(JetParameter p) { items.Add(p); return p; }
        public JetParameter AddWithValue(string name, object value) { return Add(new JetParameter(name, value)); }

        public override int Count { get { return items.Count; } }
        public override bool IsFixedSize { get { return false; } }
        public override bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }
        public override object SyncRoot { get { return items; } }
        public override int Add(object value) { items.Add((JetParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains(value as JetParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf(value as JetParameter); }
        public override int IndexOf(string parameterName) { return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)); }
        public override void Insert(int index, object value) { items.Insert(index, (JetParameter)value); }
        public override void Remove(object value) { items.Remove(value as JetParameter); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (JetParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (JetParameter)value; }
    }
}
