// Stands in for the Access database engine (Jet/ACE OLE DB): a connection to an Access database
// (kept in SQLite at the Data Source path) or to an Excel workbook (sheets read into memory).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace JetEngine
{
    public sealed class JetConnection : DbConnection
    {
        string connectionString = "";
        string dataSource = "";
        ConnectionState state = ConnectionState.Closed;
        internal SqliteConnection Inner;
        internal JetTransaction Transaction;

        /// <summary>The connection whose statement is running on this thread (for DCount).</summary>
        [ThreadStatic] internal static JetConnection Running;

        public JetConnection() { }
        public JetConnection(string connectionString) { ConnectionString = connectionString; }

        /// <summary>Provider, password and the other keys are taken and ignored; Data Source names the
        /// database file (or the .xls/.xlsx workbook) and Extended Properties give HDR for a workbook.</summary>
        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                var b = new DbConnectionStringBuilder { ConnectionString = connectionString };
                object ds;
                dataSource = b.TryGetValue("Data Source", out ds) ? Convert.ToString(ds) : "";
            }
        }

        public override string DataSource { get { return dataSource; } }
        public override string Database { get { return ""; } }
        public override string ServerVersion { get { return "04.00.0000"; } }
        public override ConnectionState State { get { return state; } }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        bool IsWorkbook
        {
            get
            {
                string ext = Path.GetExtension(dataSource.Trim()).ToLowerInvariant();
                return ext == ".xls" || ext == ".xlsx" || ext == ".xlsm" || ext == ".xlsb";
            }
        }

        public override void Open()
        {
            if (state == ConnectionState.Open) throw new InvalidOperationException("The connection is already open.");
            JetFunctions.Register();
            if (IsWorkbook)
            {
                string book = JetSources.Existing(dataSource.Trim());
                if (book == null) throw new FileNotFoundException("Could not find file '" + dataSource + "'.", dataSource);
                Inner = new SqliteConnection("Data Source=:memory:");
                Inner.Open();
                JetSources.LoadWorkbook(Inner, book, Header());
            }
            else
            {
                string path = JetSources.Existing(dataSource.Trim());
                bool create = path == null;
                // A missing database file is built here from a .sql script found next to it (see
                // Script), and the connection then opens the new file; the Access engine has no
                // such step and fails to open a database file that does not exist.
                if (create)
                {
                    path = JetSources.Local(dataSource.Trim());
                    if (Script(path) == null) throw new FileNotFoundException("Could not find file '" + dataSource + "'.", dataSource);
                }
                var b = new SqliteConnectionStringBuilder { DataSource = path };
                // Opening sets the journal mode; the default (Delete) would need the database to
                // itself while another connection of the program is open.
                Inner = new SqliteConnection(b.ConnectionString + ";Journal Mode=WAL");
                Inner.Open();
                Pragma("PRAGMA busy_timeout = 5000");
                if (create) CreateFromScript(path);
            }
            state = ConnectionState.Open;
        }

        void Pragma(string sql)
        {
            using (var c = Inner.CreateCommand()) { c.CommandText = sql; c.ExecuteNonQuery(); }
        }

        bool Header()
        {
            var b = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object ep;
            if (!b.TryGetValue("Extended Properties", out ep)) return true;
            foreach (string part in Convert.ToString(ep).Split(';'))
            {
                string[] kv = part.Split('=');
                if (kv.Length == 2 && kv[0].Trim().Equals("HDR", StringComparison.OrdinalIgnoreCase)) return !kv[1].Trim().Equals("NO", StringComparison.OrdinalIgnoreCase);
            }
            return true;
        }

        /// <summary>The script that creates a missing database: &lt;folder&gt;/Database/&lt;name&gt;.sql, else &lt;folder&gt;/&lt;name&gt;.sql.</summary>
        static string Script(string dbPath)
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(dbPath));
            string name = Path.GetFileNameWithoutExtension(dbPath) + ".sql";
            foreach (string p in new[] { Path.Combine(Path.Combine(dir, "Database"), name), Path.Combine(dir, name) })
                if (File.Exists(p)) return p;
            return null;
        }

        void CreateFromScript(string dbPath)
        {
            string text = File.ReadAllText(Script(dbPath), Encoding.UTF8);
            state = ConnectionState.Open;
            try
            {
                using (JetTransaction tx = BeginTransaction())
                {
                    foreach (string stmt in SplitScript(text))
                        using (var cmd = new JetCommand(stmt, this, tx)) cmd.ExecuteNonQuery();
                    tx.Commit();
                }
            }
            catch
            {
                Close();
                try { File.Delete(dbPath); } catch (IOException) { }
                throw;
            }
        }

        /// <summary>Statements of a script, split at semicolons outside quotes and brackets.</summary>
        internal static IEnumerable<string> SplitScript(string text)
        {
            var sb = new StringBuilder();
            char quote = '\0';
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quote != '\0') { if (c == quote) quote = '\0'; sb.Append(c); continue; }
                if (c == '-' && i + 1 < text.Length && text[i + 1] == '-') { while (i < text.Length && text[i] != '\n') i++; sb.Append('\n'); continue; }
                if (c == '\'' || c == '"') quote = c;
                else if (c == '[') quote = ']';
                if (c == ';')
                {
                    if (sb.ToString().Trim().Length > 0) yield return sb.ToString();
                    sb.Clear();
                    continue;
                }
                sb.Append(c);
            }
            if (sb.ToString().Trim().Length > 0) yield return sb.ToString();
        }

        public override void Close()
        {
            if (Transaction != null) { try { Transaction.Rollback(); } catch (Exception) { } }
            if (Inner != null) { Inner.Dispose(); Inner = null; }
            state = ConnectionState.Closed;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            Check();
            if (Transaction != null) throw new InvalidOperationException("The connection already has a transaction.");
            Transaction = new JetTransaction(this, Inner.BeginTransaction());
            return Transaction;
        }

        public new JetTransaction BeginTransaction() { return (JetTransaction)BeginDbTransaction(IsolationLevel.ReadCommitted); }
        public new JetCommand CreateCommand() { return new JetCommand { Connection = this }; }

        protected override DbCommand CreateDbCommand() { return new JetCommand { Connection = this }; }

        internal void Check()
        {
            if (state != ConnectionState.Open) throw new InvalidOperationException("The connection is not open.");
        }

        internal object RunScalar(string sql)
        {
            using (var c = Inner.CreateCommand()) { c.CommandText = sql; return c.ExecuteScalar(); }
        }

        /// <summary>Keeps date columns in the engine's stored form: after an insert or update, a value
        /// given as text (dd/MM/yyyy) or a day number is turned into 'yyyy-MM-dd HH:mm:ss', as Access
        /// converts what is assigned to a Date/Time column.</summary>
        internal void RefreshDateTriggers(string table)
        {
            var dates = new List<string>();
            using (var c = Inner.CreateCommand())
            {
                c.CommandText = "PRAGMA table_info(" + Quote(table) + ")";
                using (var r = c.ExecuteReader())
                    while (r.Read()) if (string.Equals(Convert.ToString(r["type"]), "JETDATETIME", StringComparison.OrdinalIgnoreCase)) dates.Add(Convert.ToString(r["name"]));
            }
            string ins = Quote("jet_date_ins_" + table), upd = Quote("jet_date_upd_" + table);
            var sql = new StringBuilder("DROP TRIGGER IF EXISTS " + ins + "; DROP TRIGGER IF EXISTS " + upd + ";");
            if (dates.Count > 0)
            {
                var set = new List<string>();
                var when = new List<string>();
                foreach (string d in dates)
                {
                    set.Add(Quote(d) + " = JET_DATENORM(" + Quote(d) + ")");
                    when.Add("(NEW." + Quote(d) + " IS NOT NULL AND NEW." + Quote(d) + " NOT GLOB '[0-9][0-9][0-9][0-9]-[0-9][0-9]-[0-9][0-9] [0-9][0-9]:[0-9][0-9]:[0-9][0-9]')");
                }
                string body = " FOR EACH ROW WHEN " + string.Join(" OR ", when) + " BEGIN UPDATE " + Quote(table) + " SET " + string.Join(", ", set) + " WHERE rowid = NEW.rowid; END;";
                sql.Append("CREATE TRIGGER " + ins + " AFTER INSERT ON " + Quote(table) + body);
                sql.Append("CREATE TRIGGER " + upd + " AFTER UPDATE OF " + string.Join(", ", dates.ConvertAll(Quote)) + " ON " + Quote(table) + body);
            }
            using (var c = Inner.CreateCommand()) { c.CommandText = sql.ToString(); c.ExecuteNonQuery(); }
        }

        internal static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        /// <summary>Tables: TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE (restrictions: catalog,
        /// schema, table, type). Columns: TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME,
        /// ORDINAL_POSITION, DATA_TYPE (restrictions: catalog, schema, table, column). Names match
        /// without regard to case, as in Access.</summary>
        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            Check();
            string table = restrictionValues != null && restrictionValues.Length > 2 ? restrictionValues[2] : null;
            string last = restrictionValues != null && restrictionValues.Length > 3 ? restrictionValues[3] : null;
            var names = new List<string>();
            using (var c = Inner.CreateCommand())
            {
                c.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite!_%' ESCAPE '!' ORDER BY name";
                using (var r = c.ExecuteReader()) while (r.Read()) names.Add(r.GetString(0));
            }
            names = names.FindAll(n => table == null || string.Equals(n, table, StringComparison.OrdinalIgnoreCase));
            var dt = new DataTable(collectionName);
            dt.Columns.Add("TABLE_CATALOG"); dt.Columns.Add("TABLE_SCHEMA"); dt.Columns.Add("TABLE_NAME");
            if (string.Equals(collectionName, "Tables", StringComparison.OrdinalIgnoreCase))
            {
                dt.Columns.Add("TABLE_TYPE");
                // Only tables are listed, every one with TABLE_TYPE "TABLE" and none as "VIEW" or
                // "SYSTEM TABLE" as the Access provider reports saved queries and system tables; a
                // type restriction other than TABLE gives no rows, and the catalog and schema
                // restrictions are not used.
                if (last == null || string.Equals(last, "TABLE", StringComparison.OrdinalIgnoreCase))
                    foreach (string n in names) dt.Rows.Add(null, null, n, "TABLE");
                return dt;
            }
            if (string.Equals(collectionName, "Columns", StringComparison.OrdinalIgnoreCase))
            {
                // Only four columns follow the table name here, and DATA_TYPE holds the SQLite
                // declared type as text (for example JETDATETIME), where the OLE DB provider gives
                // a numeric type code and further columns such as IS_NULLABLE and
                // CHARACTER_MAXIMUM_LENGTH.
                dt.Columns.Add("COLUMN_NAME"); dt.Columns.Add("ORDINAL_POSITION", typeof(long)); dt.Columns.Add("DATA_TYPE");
                foreach (string n in names)
                    using (var c = Inner.CreateCommand())
                    {
                        c.CommandText = "PRAGMA table_info(" + Quote(n) + ")";
                        using (var r = c.ExecuteReader())
                            while (r.Read())
                            {
                                string col = Convert.ToString(r["name"]);
                                if (last == null || string.Equals(col, last, StringComparison.OrdinalIgnoreCase))
                                    dt.Rows.Add(null, null, n, col, Convert.ToInt64(r["cid"]) + 1, Convert.ToString(r["type"]));
                            }
                    }
                return dt;
            }
            // Collections other than Tables and Columns, such as Indexes or MetaDataCollections,
            // throw in this stub, though the OLE DB provider serves them.
            throw new ArgumentException("The requested collection (" + collectionName + ") is not defined.");
        }

        public override DataTable GetSchema(string collectionName) { return GetSchema(collectionName, null); }
        /// <summary>
        /// With no name this stub returns the Tables collection, whereas DbConnection and the OLE
        /// DB provider return MetaDataCollections, the list of collections on offer.
        /// </summary>
        public override DataTable GetSchema() { return GetSchema("Tables", null); }

        protected override DbProviderFactory DbProviderFactory { get { return JetProviderFactory.Instance; } }
    }

    public sealed class JetTransaction : DbTransaction
    {
        readonly JetConnection connection;
        internal SqliteTransaction Inner;

        internal JetTransaction(JetConnection connection, SqliteTransaction inner) { this.connection = connection; Inner = inner; }

        public override IsolationLevel IsolationLevel { get { return IsolationLevel.ReadCommitted; } }
        protected override DbConnection DbConnection { get { return connection; } }

        public override void Commit() { Done().Commit(); }
        public override void Rollback() { Done().Rollback(); }

        SqliteTransaction Done()
        {
            if (Inner == null) throw new InvalidOperationException("The transaction has already been committed or rolled back.");
            SqliteTransaction t = Inner;
            Inner = null;
            if (connection.Transaction == this) connection.Transaction = null;
            return t;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Inner != null) { try { Rollback(); } catch (Exception) { } }
            base.Dispose(disposing);
        }
    }
}
