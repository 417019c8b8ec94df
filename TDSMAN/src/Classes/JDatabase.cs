/*
 * Runs SQL against one lazily opened connection and turns results into flags, scalars, readers,
 * DataSets, combo-box items and grid views. Every path goes through Open, so any call may be the
 * first one and will read the connection file. Text-only methods run on a fresh command bound to
 * the current transaction. The overloads that take an IDbCommand run on the caller's command, and
 * the parameter helpers load J_pCommand, the one command kept per open connection.
 * J_BeginTransaction, J_Commit and J_Rollback bind and unbind both kinds, so everything run
 * between them joins the transaction.
 */
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TDSMAN.Classes
{
    /// <summary>
    /// The program's data access, provider-neutral: a connection, an optional transaction and the
    /// command bound to both (J_pCommand). The provider follows J_Var.J_pConnectionProviderType
    /// through DbProviderFactories: Sql is System.Data.SqlClient, Odbc is System.Data.Odbc and OleDb
    /// is the invariant named by the appSettings key OleDbProviderInvariantName (default
    /// System.Data.OleDb). The connection string is built from the connection file (JCSCON) beside
    /// the program. Statement errors are shown to the user and answered with false or null.
    /// </summary>
    public class DMLService : IDisposable
    {
        /// <summary>
        /// Created by the first Open and kept until Dispose. Null means the next Open builds it
        /// again from the connection file.
        /// </summary>
        private IDbConnection connection;
        /// <summary>
        /// Set by J_BeginTransaction and cleared by commit, rollback, Dispose or a reopen.
        /// NewCommand copies it onto every new command, so plain text statements also run inside an
        /// open transaction.
        /// </summary>
        private IDbTransaction transaction;
        /// <summary>
        /// Replaced each time the connection is opened. J_pCommand hands out this one object and
        /// J_ParameterCommand loads its parameters, so its callers share its text and parameters.
        /// </summary>
        private IDbCommand command;

        /// <summary>The command on this service's connection and open transaction.</summary>
        public IDbCommand J_pCommand
        {
            get
            {
                // Opening first makes sure the command exists and belongs to a live connection.
                // After Dispose this rebuilds both.
                Open();
                return command;
            }
        }

        #region Connection

        // Read once, at the first use of the data layer: on Mono the first web-service proxy
        // replaces the configuration system, after which the program's App.config is not read.
        static readonly string OleDbInvariantName;

        static DMLService()
        {
            string invariant = ConfigurationManager.AppSettings["OleDbProviderInvariantName"];
            OleDbInvariantName = string.IsNullOrEmpty(invariant) ? "System.Data.OleDb" : invariant;
            // Reads the provider table at the same early moment as the setting above, before the
            // configuration can be swapped.
            DbProviderFactories.GetFactoryClasses();
        }

        static DbProviderFactory Factory()
        {
            // The database type and the provider type are separate settings. This switch only
            // picks the ADO.NET provider, and any value other than Sql and Odbc goes to the OleDb
            // invariant.
            switch (J_Var.J_pConnectionProviderType)
            {
                case J_ConnectionProviderType.Sql:
                    return DbProviderFactories.GetFactory("System.Data.SqlClient");
                case J_ConnectionProviderType.Odbc:
                    return DbProviderFactories.GetFactory("System.Data.Odbc");
                default:
                    return OleDbFactory();
            }
        }

        /// <summary>The provider that serves OleDb: the Access database, and workbooks read as tables.</summary>
        internal static DbProviderFactory OleDbFactory()
        {
            // The invariant name comes from the static constructor, so an appSettings change made
            // after the first use is not seen.
            return DbProviderFactories.GetFactory(OleDbInvariantName);
        }

        /// <summary>
        /// The connection string from the connection file: for Access the database
        /// J_pMsAccessDatabaseName in the folder DATABASENAME (a relative folder counts from the
        /// program's folder), for SQL Server the database DATABASENAME on SERVERNAME.
        /// </summary>
        static string ConnectionString()
        {
            // The file is looked up in the executable's folder, not in the working folder.
            DataSet file = ReadConnectionFile(Path.Combine(Application.StartupPath, J_Var.J_pXmlConnectionFileName));
            // ReadConnectionFile gives null for a missing or malformed file. Throwing here is what
            // J_ValidateConnection turns into false, while statement methods show the message to
            // the user.
            if (file == null || file.Tables.Count == 0 || file.Tables[0].Rows.Count == 0)
                throw new InvalidOperationException("The connection file " + J_Var.J_pXmlConnectionFileName + " is missing or empty.");
            // Only the first row of the first table is read.
            DataRow row = file.Tables[0].Rows[0];
            string serverName = FileValue(row, "SERVERNAME");
            string databaseName = FileValue(row, "DATABASENAME");
            // SQL Server is reached with Windows authentication. MultipleActiveResultSets lets a
            // reader from J_ExecSqlReturnReader stay open while other statements run on the same
            // connection.
            if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                return "Data Source=" + serverName + ";Initial Catalog=" + databaseName + ";Integrated Security=SSPI;MultipleActiveResultSets=True;";
            // An empty DATABASENAME falls back to SERVERPATH for the Access folder.
            if (databaseName == "")
                databaseName = FileValue(row, "SERVERPATH");
            // Path.Combine keeps an absolute folder unchanged. A relative one such as "Data" gives
            // <program folder>\Data\<J_pMsAccessDatabaseName>.
            string folder = Path.Combine(Application.StartupPath, databaseName);
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(folder, J_Var.J_pMsAccessDatabaseName) + ";";
        }

        static string FileValue(DataRow Row, string Name)
        {
            // The column is looked up under its J_Encode form and its value returned through
            // J_Decode. A missing column gives "", which for DATABASENAME triggers the SERVERPATH
            // fallback.
            string column = J_CommonService.J_Encode(Name);
            if (!Row.Table.Columns.Contains(column)) return "";
            return J_CommonService.J_Decode(Convert.ToString(Row[column]));
        }

        static DataSet ReadConnectionFile(string FilePath)
        {
            try
            {
                // A missing file and unreadable XML both return null instead of throwing; the
                // caller decides what that means.
                if (!File.Exists(FilePath)) return null;
                DataSet dataSet = new DataSet();
                dataSet.ReadXml(FilePath);
                return dataSet;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void Open()
        {
            // If ConnectionString throws after the object is created, the connection stays without
            // a string. J_ValidateConnection's Dispose clears it so the next attempt starts over.
            if (connection == null)
            {
                DbProviderFactory factory = Factory();
                connection = factory.CreateConnection();
                connection.ConnectionString = ConnectionString();
            }
            // A connection that was never opened, or has closed, is opened and given a new shared
            // command. A transaction from the earlier session cannot carry over, so it is
            // forgotten.
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
                command = connection.CreateCommand();
                transaction = null;
            }
        }

        /// <summary>
        /// Each text statement gets its own command, so the shared J_pCommand keeps its text and
        /// parameters. Copying the transaction matters because SqlClient refuses commands without
        /// it while a transaction is pending.
        /// </summary>
        private IDbCommand NewCommand(string SqlText)
        {
            Open();
            IDbCommand newCommand = connection.CreateCommand();
            newCommand.Transaction = transaction;
            newCommand.CommandText = SqlText;
            return newCommand;
        }

        /// <summary>
        /// Overwrites the caller's text and resets its type to plain text. Its parameters and
        /// transaction stay as the caller set them.
        /// </summary>
        private static IDbCommand Prepare(IDbCommand Command, string SqlText)
        {
            Command.CommandText = SqlText;
            Command.CommandType = CommandType.Text;
            return Command;
        }

        #region Statements with parameters

        /// <summary>
        /// The service's command with Values as its parameters, in order: "?" markers for the
        /// Access/ODBC providers; on SQL Server each "?" of SqlText becomes "@p0", "@p1"..
        /// </summary>
        public IDbCommand J_ParameterCommand(ref string SqlText, params object[] Values)
        {
            IDbCommand parameterCommand = J_pCommand;
            // Clearing first removes parameters left on the shared command by an earlier call.
            parameterCommand.Parameters.Clear();
            for (int i = 0; i < Values.Length; i++)
            {
                IDbDataParameter parameter = parameterCommand.CreateParameter();
                // Names are always @p0, @p1 and so on. The OleDb and ODBC providers bind "?"
                // markers by position, so for them only the order of Values matters.
                parameter.ParameterName = "@p" + i;
                // A null value is sent as DBNull, so the column receives SQL NULL.
                parameter.Value = Values[i] ?? DBNull.Value;
                parameterCommand.Parameters.Add(parameter);
                if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                {
                    // Each pass replaces the first "?" still in the text, so markers take the
                    // values in order. With two values, "UPDATE T SET A = ? WHERE ID = ?" becomes
                    // "UPDATE T SET A = @p0 WHERE ID = @p1". SqlText is by ref so the caller runs
                    // the rewritten text.
                    int intAt = SqlText.IndexOf('?');
                    SqlText = SqlText.Substring(0, intAt) + "@p" + i + SqlText.Substring(intAt + 1);
                }
            }
            return parameterCommand;
        }

        public bool J_ExecSqlWithParameters(string SqlText, params object[] Values)
        {
            // The rewritten text is set on the shared command and run there. The finally clears
            // its parameters so none travel into the next statement that uses J_pCommand.
            IDbCommand parameterCommand = J_ParameterCommand(ref SqlText, Values);
            try { return J_ExecSql(parameterCommand, SqlText); }
            finally { parameterCommand.Parameters.Clear(); }
        }

        public object J_ExecSqlReturnScalarWithParameters(string SqlText, params object[] Values)
        {
            IDbCommand parameterCommand = J_ParameterCommand(ref SqlText, Values);
            try { return J_ExecSqlReturnScalar(parameterCommand, SqlText); }
            finally { parameterCommand.Parameters.Clear(); }
        }

        public IDataReader J_ExecSqlReturnReaderWithParameters(string SqlText, params object[] Values)
        {
            IDbCommand parameterCommand = J_ParameterCommand(ref SqlText, Values);
            // ExecuteReader has already run when the finally clears the parameters, so the
            // returned reader is unaffected.
            try { return J_ExecSqlReturnReader(parameterCommand, SqlText); }
            finally { parameterCommand.Parameters.Clear(); }
        }

        public DataSet J_ExecSqlReturnDataSetWithParameters(string SqlText, params object[] Values)
        {
            IDbCommand parameterCommand = J_ParameterCommand(ref SqlText, Values);
            try { return J_ExecSqlReturnDataSet(parameterCommand, SqlText); }
            finally { parameterCommand.Parameters.Clear(); }
        }

        #endregion

        /// <summary>True when the database named by the connection file can be opened.</summary>
        public bool J_ValidateConnection()
        {
            // Opening is the whole test: the connection file, the provider and the database must
            // all work.
            try
            {
                Open();
                return true;
            }
            catch (Exception)
            {
                // Dispose drops a half-built or failed connection, so a later call starts again
                // from the connection file.
                Dispose();
                return false;
            }
        }

        /// <summary>Reads an XML file (such as the connection file) into a DataSet; null on failure.</summary>
        public DataSet J_ConvertXmlToDataSet(string FilePath)
        {
            // Shares the connection-file reader, so a missing file or bad XML gives null here too.
            return ReadConnectionFile(FilePath);
        }

        /// <summary>Closes the connection (rolling back an unfinished transaction); the next call opens it again.</summary>
        public void Dispose()
        {
            try
            {
                // Rollback errors are ignored so that the command and connection are still
                // released below.
                if (transaction != null) transaction.Rollback();
            }
            catch (Exception)
            {
            }
            transaction = null;
            // The instance stays usable: with every field null, the next Open builds a new
            // connection.
            if (command != null) command.Dispose();
            command = null;
            if (connection != null) connection.Dispose();
            connection = null;
        }

        #endregion

        #region Transactions

        public void J_BeginTransaction()
        {
            Open();
            // The shared command is bound as well, so J_pCommand and J_ParameterCommand statements
            // join the transaction. NewCommand picks it up from the field.
            transaction = connection.BeginTransaction();
            command.Transaction = transaction;
        }

        public void J_Commit()
        {
            // Without an open transaction this only clears the bindings.
            if (transaction != null) transaction.Commit();
            EndTransaction();
        }

        public void J_Rollback()
        {
            if (transaction != null) transaction.Rollback();
            EndTransaction();
        }

        private void EndTransaction()
        {
            // Unbinding the shared command lets it run outside a transaction after commit or
            // rollback.
            transaction = null;
            if (command != null) command.Transaction = null;
        }

        #endregion

        #region Statements

        public bool J_ExecSql(string SqlText)
        {
            try
            {
                // The command is disposed after each statement; only the connection and the shared
                // command are kept.
                using (IDbCommand newCommand = NewCommand(SqlText))
                    newCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                J_CommonService.J_UserMessage(ex.Message);
                return false;
            }
        }

        public bool J_ExecSql(string SqlText, J_SQLType SqlType)
        {
            // SqlType takes no part in running the statement.
            return J_ExecSql(SqlText);
        }

        public bool J_ExecSql(IDbCommand Command, string SqlText)
        {
            try
            {
                // Runs on the caller's command with its own connection and transaction, not
                // necessarily this service's.
                Prepare(Command, SqlText).ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                J_CommonService.J_UserMessage(ex.Message);
                return false;
            }
        }

        /// <summary>The first column of the first row; null when there is none or on error.</summary>
        public object J_ExecSqlReturnScalar(string SqlText)
        {
            // ExecuteScalar gives null for an empty result and DBNull for a NULL value. The error
            // path also gives null, so callers cannot tell an empty result from a failure.
            try
            {
                using (IDbCommand newCommand = NewCommand(SqlText))
                    return newCommand.ExecuteScalar();
            }
            catch (Exception ex)
            {
                J_CommonService.J_UserMessage(ex.Message);
                return null;
            }
        }

        public object J_ExecSqlReturnScalar(IDbCommand Command, string SqlText)
        {
            try
            {
                return Prepare(Command, SqlText).ExecuteScalar();
            }
            catch (Exception ex)
            {
                J_CommonService.J_UserMessage(ex.Message);
                return null;
            }
        }

        /// <summary>A reader over the result; the caller closes it. Null on error.</summary>
        public IDataReader J_ExecSqlReturnReader(string SqlText)
        {
            try
            {
                // The command is left to the returned reader, which the caller owns.
                return NewCommand(SqlText).ExecuteReader();
            }
            catch (Exception ex)
            {
                J_CommonService.J_UserMessage(ex.Message);
                return null;
            }
        }

        public IDataReader J_ExecSqlReturnReader(IDbCommand Command, string SqlText)
        {
            try
            {
                return Prepare(Command, SqlText).ExecuteReader();
            }
            catch (Exception ex)
            {
                J_CommonService.J_UserMessage(ex.Message);
                return null;
            }
        }

        /// <summary>The result as table 0 of a DataSet; null on error.</summary>
        public DataSet J_ExecSqlReturnDataSet(string SqlText)
        {
            // The command can be disposed right away because Fill has read every row before
            // returning.
            try
            {
                using (IDbCommand newCommand = NewCommand(SqlText))
                    return Fill(newCommand);
            }
            catch (Exception ex)
            {
                J_CommonService.J_UserMessage(ex.Message);
                return null;
            }
        }

        public DataSet J_ExecSqlReturnDataSet(IDbCommand Command, string SqlText)
        {
            try
            {
                return Fill(Prepare(Command, SqlText));
            }
            catch (Exception ex)
            {
                J_CommonService.J_UserMessage(ex.Message);
                return null;
            }
        }

        public DataTable J_ExecSqlReturnDataTable(string SqlText)
        {
            DataSet dataSet = J_ExecSqlReturnDataSet(SqlText);
            // Only the first result table is returned; a null from the error path passes through.
            return dataSet == null ? null : dataSet.Tables[0];
        }

        private static DataSet Fill(IDbCommand Command)
        {
            // Loading under the name "Table" gives table 0 a fixed name, which J_ShowDataInGrid
            // uses as the grid style's MappingName.
            DataSet dataSet = new DataSet();
            using (IDataReader reader = Command.ExecuteReader())
                dataSet.Load(reader, LoadOption.OverwriteChanges, "Table");
            return dataSet;
        }

        #endregion

        #region Lookups

        /// <summary>True when the table (or the table's column) exists.</summary>
        public bool J_IsDatabaseObjectExist(string TableName)
        {
            // WHERE 1 = 0 returns no rows, so only whether the statement compiles against the
            // names is tested.
            return Probe("SELECT * FROM " + TableName + " WHERE 1 = 0");
        }

        public bool J_IsDatabaseObjectExist(string TableName, string ColumnName)
        {
            return Probe("SELECT " + ColumnName + " FROM " + TableName + " WHERE 1 = 0");
        }

        private bool Probe(string SqlText)
        {
            try
            {
                // Opening a reader is enough to compile the statement. Any error, including a
                // failed connection, reads as "does not exist" and is not shown to the user.
                using (IDbCommand newCommand = NewCommand(SqlText))
                using (IDataReader reader = newCommand.ExecuteReader())
                    return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>True when a row of TableName meets Condition.</summary>
        public bool J_IsRecordExist(string TableName, string Condition)
        {
            // Condition is raw SQL placed after WHERE, such as "CO_ID = 3". An error inside the
            // scalar call is shown to the user before this answers.
            return J_NullToZero(J_ExecSqlReturnScalar("SELECT COUNT(*) FROM " + TableName + " WHERE " + Condition)) > 0;
        }

        public bool J_IsRecordExist(IDbCommand Command, string TableName, string Condition)
        {
            return J_NullToZero(J_ExecSqlReturnScalar(Command, "SELECT COUNT(*) FROM " + TableName + " WHERE " + Condition)) > 0;
        }

        /// <summary>The highest ColumnName of the rows meeting Condition; 0 when there is none.</summary>
        public long J_ReturnMaxValue(string TableName, string ColumnName, string Condition)
        {
            return J_NullToZero(J_ExecSqlReturnScalar(MaxSql(TableName, ColumnName, Condition)));
        }

        public long J_ReturnMaxValue(string TableName, string ColumnName)
        {
            return J_ReturnMaxValue(TableName, ColumnName, "");
        }

        public long J_ReturnMaxValue(IDbCommand Command, string TableName, string ColumnName, string Condition)
        {
            return J_NullToZero(J_ExecSqlReturnScalar(Command, MaxSql(TableName, ColumnName, Condition)));
        }

        public long J_ReturnMaxValue(IDbCommand Command, string TableName, string ColumnName)
        {
            return J_ReturnMaxValue(Command, TableName, ColumnName, "");
        }

        private static string MaxSql(string TableName, string ColumnName, string Condition)
        {
            // An empty or null Condition leaves out WHERE. ("TDS", "ID", "") gives "SELECT MAX(ID)
            // FROM TDS", and Condition "CO_ID = 3" appends " WHERE CO_ID = 3".
            return "SELECT MAX(" + ColumnName + ") FROM " + TableName + (string.IsNullOrEmpty(Condition) ? "" : " WHERE " + Condition);
        }

        private static long J_NullToZero(object Value)
        {
            return J_CommonService.J_NullToZero(Value);
        }

        /// <summary>The number of rows in the table TableName.</summary>
        public int J_ReturnNoOfRows(string TableName)
        {
            // The count comes back as long through J_NullToZero and is narrowed to int.
            return (int)J_NullToZero(J_ExecSqlReturnScalar("SELECT COUNT(*) FROM " + TableName));
        }

        public int J_ReturnNoOfRows(IDbCommand Command, string TableName)
        {
            return (int)J_NullToZero(J_ExecSqlReturnScalar(Command, "SELECT COUNT(*) FROM " + TableName));
        }

        /// <summary>
        /// With J_QueryType.DirectQuery, SqlText is a query: a SELECT COUNT(…) gives its count, any
        /// other query the number of rows it returns. Otherwise SqlText names a table.
        /// </summary>
        public int J_ReturnNoOfRows(string SqlText, J_QueryType QueryType)
        {
            // Every QueryType other than DirectQuery treats SqlText as a table name.
            if (QueryType != J_QueryType.DirectQuery)
                return J_ReturnNoOfRows(SqlText);
            // "  select count(*) from T" matches (leading spaces, any case) and runs as a scalar.
            // "SELECT * FROM T" does not match, so its rows are loaded and counted.
            if (Regex.IsMatch(SqlText, @"^\s*SELECT\s+COUNT\s*\(", RegexOptions.IgnoreCase))
                return (int)J_NullToZero(J_ExecSqlReturnScalar(SqlText));
            // This path loads the whole result into memory just to count it; an error gives 0.
            DataSet dataSet = J_ExecSqlReturnDataSet(SqlText);
            return dataSet == null ? 0 : dataSet.Tables[0].Rows.Count;
        }

        /// <summary>The first value of a query as text ("" when there is none).</summary>
        public string J_ReturnId(string SqlText)
        {
            // Convert.ToString turns null and DBNull into "", so no row, a NULL value and an error
            // all come back as "".
            return Convert.ToString(J_ExecSqlReturnScalar(SqlText));
        }

        /// <summary>ALTER TABLE … ADD for one column: type, optional (size), NULL/NOT NULL and DEFAULT.</summary>
        public string ReturnALTERSyntaxSequelServer(string TableName, string ColumnName, string DataType, string Size, string NullOption, string DefaultValue)
        {
            // Empty parts are left out. ("T", "C", "int", "", "NOT NULL", "0") gives "ALTER TABLE
            // T ADD C int NOT NULL DEFAULT 0". With Size "50" and type varchar it would read
            // "varchar(50)".
            return "ALTER TABLE " + TableName + " ADD " + ColumnName + " " + DataType
                 + (string.IsNullOrEmpty(Size) ? "" : "(" + Size + ")")
                 + (string.IsNullOrEmpty(NullOption) ? "" : " " + NullOption)
                 + (string.IsNullOrEmpty(DefaultValue) ? "" : " DEFAULT " + DefaultValue);
        }

        /// <summary>The database machine's date (dd/MM/yyyy); "" when it cannot be reached.</summary>
        public string J_ReturnServerDate()
        {
            DateTime now;
            // The invariant culture keeps "/" and ":" literal whatever the machine's culture is.
            return ServerNow(out now) ? now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : "";
        }

        /// <summary>The database machine's time (HH:mm:ss); "" when it cannot be reached.</summary>
        public string J_ReturnServerTime()
        {
            DateTime now;
            return ServerNow(out now) ? now.ToString("HH:mm:ss", CultureInfo.InvariantCulture) : "";
        }

        /// <summary>
        /// Gives false only when the query fails or its result cannot be parsed as a date. Now is
        /// then DateTime.MinValue.
        /// </summary>
        private bool ServerNow(out DateTime Now)
        {
            Now = DateTime.MinValue;
            try
            {
                // The function follows the database type: GETDATE() on SQL Server, NOW() on the
                // Access database.
                string sql = J_Var.J_pDatabaseType == J_DatabaseType.SqlServer ? "SELECT GETDATE()" : "SELECT NOW()";
                object value;
                using (IDbCommand newCommand = NewCommand(sql))
                    value = newCommand.ExecuteScalar();
                // Providers usually return a DateTime. Text is tried with the invariant culture
                // first and then with the machine's culture.
                if (value is DateTime) { Now = (DateTime)value; return true; }
                return DateTime.TryParse(Convert.ToString(value), CultureInfo.InvariantCulture, DateTimeStyles.None, out Now)
                    || DateTime.TryParse(Convert.ToString(value), out Now);
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region Combo boxes and grids

        /// <summary>
        /// Fills the box from a query of (id, text) rows; each item keeps its id as VB6 item data.
        /// An empty first item comes first, so index 1 is the first row.
        /// </summary>
        public bool J_PopulateComboBox(string SqlText, ref ComboBox Combo)
        {
            // Selects index 0, the empty first item.
            return Populate(SqlText, Combo, "", 0);
        }

        /// <summary>Like the above; with J_ComboBoxSelectedIndex.YES item SelectedIndex is selected.</summary>
        public bool J_PopulateComboBox(string SqlText, ref ComboBox Combo, int SelectedIndex, J_ComboBoxSelectedIndex Select)
        {
            return Populate(SqlText, Combo, "", Select == J_ComboBoxSelectedIndex.YES ? SelectedIndex : 0);
        }

        /// <summary>Like the above; item SelectedIndex is selected.</summary>
        public bool J_PopulateComboBox(string SqlText, ref ComboBox Combo, int SelectedIndex)
        {
            return Populate(SqlText, Combo, "", SelectedIndex);
        }

        /// <summary>Like the above with FirstItemText (e.g. "ALL") as the first item.</summary>
        public bool J_PopulateComboBox(string SqlText, ref ComboBox Combo, string FirstItemText)
        {
            return Populate(SqlText, Combo, FirstItemText, 0);
        }

        /// <summary>Fills the box with an empty first item and the texts, then selects SelectedIndex.</summary>
        public bool J_PopulateComboBox(string[] Items, ref ComboBox Combo, int SelectedIndex)
        {
            // Item data follows position. The empty item has id 0, and Items[0] gets id 1 at index
            // 1, so an item's id equals its index.
            Combo.Items.Clear();
            Combo.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem("", 0));
            for (int i = 0; i < Items.Length; i++)
                Combo.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem(Items[i], i + 1));
            // Clamping keeps the index valid: three texts make four items, so 7 selects item 3 and
            // -1 selects the empty item.
            Combo.SelectedIndex = Math.Min(Math.Max(SelectedIndex, 0), Combo.Items.Count - 1);
            return true;
        }

        /// <summary>Fills the box with the texts, after an empty first item only with J_ComboBoxDefaultText.YES.</summary>
        public bool J_PopulateComboBox(string[] Items, ref ComboBox Combo, J_ComboBoxDefaultText DefaultText)
        {
            Combo.Items.Clear();
            // Without the empty item the ids are still numbered from 1, so Items[0] has id 1 but
            // sits at index 0.
            if (DefaultText == J_ComboBoxDefaultText.YES)
                Combo.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem("", 0));
            for (int i = 0; i < Items.Length; i++)
                Combo.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem(Items[i], i + 1));
            // An empty Items array with no default item leaves nothing to select.
            if (Combo.Items.Count > 0) Combo.SelectedIndex = 0;
            return true;
        }

        private bool Populate(string SqlText, ComboBox Combo, string FirstItemText, int SelectedIndex)
        {
            // A failed query leaves the box's earlier items untouched and returns false.
            DataSet dataSet = J_ExecSqlReturnDataSet(SqlText);
            if (dataSet == null) return false;
            DataTable table = dataSet.Tables[0];
            // A single-column query uses that column as both the text and the id.
            int textColumn = table.Columns.Count > 1 ? 1 : 0;
            Combo.Items.Clear();
            Combo.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem(FirstItemText, 0));
            foreach (DataRow row in table.Rows)
                Combo.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem(Convert.ToString(row[textColumn]), (int)J_NullToZero(row[0])));
            // The first item is always present, so Count is at least 1. A 5-row query gives 6
            // items, so 9 selects item 5 and -1 selects item 0.
            Combo.SelectedIndex = Math.Min(Math.Max(SelectedIndex, 0), Combo.Items.Count - 1);
            return true;
        }

        /// <summary>
        /// Shows the query's rows in the grid. Row i of Columns describes result column i: {header,
        /// width (0 hides it), format ("S" for plain text), alignment ("R"/"Right" for right), …}.
        /// Returns the data shown; null on error.
        /// </summary>
        public DataSet J_ShowDataInGrid(ref DGControl.DGControl Grid, string SqlText, string[,] Columns)
        {
            DataSet dataSet = J_ExecSqlReturnDataSet(SqlText);
            if (dataSet == null) return null;
            DataTable table = dataSet.Tables[0];
            // The table is named "Table" by Fill, and the style must map to that name to apply.
            DataGridTableStyle style = new DataGridTableStyle { MappingName = table.TableName };
            // Styles are made only for as many columns as both the result and Columns cover. Each
            // row of Columns needs at least four entries, because indexes 0 to 3 are read.
            for (int i = 0; i < table.Columns.Count && i <= Columns.GetUpperBound(0); i++)
            {
                DataGridTextBoxColumn column = new DataGridTextBoxColumn
                {
                    MappingName = table.Columns[i].ColumnName,
                    HeaderText = Columns[i, 0],
                    Width = J_CommonService.J_ReturnInt32Value(Columns[i, 1]),
                    NullText = ""
                };
                // Empty and "S" leave the column's default formatting.
                if (IsFormat(Columns[i, 2])) column.Format = Columns[i, 2];
                if (IsRight(Columns[i, 3])) column.Alignment = HorizontalAlignment.Right;
                style.GridColumnStyles.Add(column);
            }
            Grid.TableStyles.Clear();
            Grid.TableStyles.Add(style);
            Grid.DataSource = table;
            return dataSet;
        }

        public DataSet J_ShowDataInGrid(ref DGVControl.DGVControl Grid, string SqlText, string[,] Columns)
        {
            return ShowInGridView(Grid, J_ExecSqlReturnDataSet(SqlText), Columns);
        }

        public DataSet J_ShowDataInGrid(IDbCommand Command, ref DGVControl.DGVControl Grid, string SqlText, string[,] Columns)
        {
            return ShowInGridView(Grid, J_ExecSqlReturnDataSet(Command, SqlText), Columns);
        }

        private static DataSet ShowInGridView(DataGridView Grid, DataSet DataSet, string[,] Columns)
        {
            if (DataSet == null) return null;
            // Entry i of Columns is applied to Grid.Columns[i], so the grid's columns must follow
            // the result's columns in order. A null Columns binds the data without changing any
            // column.
            Grid.DataSource = DataSet.Tables[0];
            for (int i = 0; Columns != null && i < Grid.Columns.Count && i <= Columns.GetUpperBound(0); i++)
            {
                DataGridViewColumn column = Grid.Columns[i];
                column.HeaderText = Columns[i, 0];
                int width = J_CommonService.J_ReturnInt32Value(Columns[i, 1]);
                // A width of 0 or less hides the column instead of sizing it.
                if (width <= 0) column.Visible = false;
                else column.Width = width;
                if (IsFormat(Columns[i, 2])) column.DefaultCellStyle.Format = Columns[i, 2];
                if (IsRight(Columns[i, 3])) column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            return DataSet;
        }

        private static bool IsFormat(string Format)
        {
            // An empty value or "S" means no format string.
            return !string.IsNullOrEmpty(Format) && Format != "S";
        }

        private static bool IsRight(string Alignment)
        {
            // "R" must match exactly, while "Right" matches in any case. Anything else keeps the
            // default alignment.
            return Alignment == "R" || string.Equals(Alignment, "Right", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Moves the grid to the row whose ColumnName equals Id (the first row when none does);
        /// false when the grid shows no rows.
        /// </summary>
        public bool J_setGridPosition(ref DGControl.DGControl Grid, DataSet DataSet, string ColumnName, long Id)
        {
            // An empty or missing result gives false without touching the grid.
            if (DataSet == null || DataSet.Tables.Count == 0 || DataSet.Tables[0].Rows.Count == 0) return false;
            DataTable table = DataSet.Tables[0];
            // IndexOf gives -1 for an unknown column name, and RowOf then answers row 0.
            int index = RowOf(table, table.Columns.IndexOf(ColumnName), Id);
            Grid.CurrentRowIndex = index;
            Grid.Select(index);
            return true;
        }

        /// <summary>Moves the grid to the row whose first column equals Id (the first row when none does).</summary>
        public bool J_setGridPosition(ref DGVControl.DGVControl Grid, DataSet DataSet, long Id)
        {
            // Both the table and the grid must have rows before a cell can be chosen.
            if (DataSet == null || DataSet.Tables.Count == 0 || DataSet.Tables[0].Rows.Count == 0 || Grid.Rows.Count == 0) return false;
            // The grid may show fewer rows than the table holds, so the index is kept inside the
            // grid.
            int index = Math.Min(RowOf(DataSet.Tables[0], 0, Id), Grid.Rows.Count - 1);
            // The cell of a hidden column cannot become the current cell, so the first visible
            // column is used. When none is visible, the loop stops at the last column.
            int column = 0;
            while (column < Grid.Columns.Count - 1 && !Grid.Columns[column].Visible) column++;
            Grid.CurrentCell = Grid.Rows[index].Cells[column];
            return true;
        }

        /// <summary>
        /// Compares each value in the column through J_NullToZero with Id. Ids 4, 7, 9 with Id 7
        /// give 1. Id 8 finds nothing and gives 0, the same answer as a match in the first row.
        /// </summary>
        private static int RowOf(DataTable Table, int Column, long Id)
        {
            // A column index below 0 means the column was not found, so the first row is used.
            if (Column < 0) return 0;
            for (int i = 0; i < Table.Rows.Count; i++)
                if (J_NullToZero(Table.Rows[i][Column]) == Id)
                    return i;
            return 0;
        }

        #endregion
    }

    /// <summary>
    /// The data access for code that calls it statically: every member works on one shared
    /// DMLService, so statements and transactions of such callers share one connection.
    /// </summary>
    public static class TDSMAN_DataManipService
    {
        /// <summary>
        /// One instance for the whole process. A transaction begun here covers every static
        /// caller's statements until commit or rollback, and Dispose closes the connection for all
        /// of them until the next call reopens it.
        /// </summary>
        private static readonly DMLService shared = new DMLService();

        /// <summary>
        /// Hands out the shared instance's command, so parameters loaded through it are seen by
        /// every static caller.
        /// </summary>
        public static IDbCommand J_pCommand { get { return shared.J_pCommand; } }
        public static bool J_ValidateConnection() { return shared.J_ValidateConnection(); }
        public static DataSet J_ConvertXmlToDataSet(string FilePath) { return shared.J_ConvertXmlToDataSet(FilePath); }
        /// <summary>
        /// Rolls back any open transaction, even one begun by a different static caller.
        /// </summary>
        public static void Dispose() { shared.Dispose(); }
        public static void J_BeginTransaction() { shared.J_BeginTransaction(); }
        public static void J_Commit() { shared.J_Commit(); }
        public static void J_Rollback() { shared.J_Rollback(); }
        public static bool J_ExecSql(string SqlText) { return shared.J_ExecSql(SqlText); }
        public static bool J_ExecSql(string SqlText, J_SQLType SqlType) { return shared.J_ExecSql(SqlText, SqlType); }
        public static bool J_ExecSql(IDbCommand Command, string SqlText) { return shared.J_ExecSql(Command, SqlText); }
        public static object J_ExecSqlReturnScalar(string SqlText) { return shared.J_ExecSqlReturnScalar(SqlText); }
        public static object J_ExecSqlReturnScalar(IDbCommand Command, string SqlText) { return shared.J_ExecSqlReturnScalar(Command, SqlText); }
        public static IDataReader J_ExecSqlReturnReader(string SqlText) { return shared.J_ExecSqlReturnReader(SqlText); }
        public static IDataReader J_ExecSqlReturnReader(IDbCommand Command, string SqlText) { return shared.J_ExecSqlReturnReader(Command, SqlText); }
        public static DataSet J_ExecSqlReturnDataSet(string SqlText) { return shared.J_ExecSqlReturnDataSet(SqlText); }
        public static DataSet J_ExecSqlReturnDataSet(IDbCommand Command, string SqlText) { return shared.J_ExecSqlReturnDataSet(Command, SqlText); }
        public static DataTable J_ExecSqlReturnDataTable(string SqlText) { return shared.J_ExecSqlReturnDataTable(SqlText); }
        public static bool J_IsDatabaseObjectExist(string TableName) { return shared.J_IsDatabaseObjectExist(TableName); }
        public static bool J_IsDatabaseObjectExist(string TableName, string ColumnName) { return shared.J_IsDatabaseObjectExist(TableName, ColumnName); }
        public static bool J_IsRecordExist(string TableName, string Condition) { return shared.J_IsRecordExist(TableName, Condition); }
        public static bool J_IsRecordExist(IDbCommand Command, string TableName, string Condition) { return shared.J_IsRecordExist(Command, TableName, Condition); }
        public static long J_ReturnMaxValue(string TableName, string ColumnName, string Condition) { return shared.J_ReturnMaxValue(TableName, ColumnName, Condition); }
        public static long J_ReturnMaxValue(string TableName, string ColumnName) { return shared.J_ReturnMaxValue(TableName, ColumnName); }
        public static long J_ReturnMaxValue(IDbCommand Command, string TableName, string ColumnName, string Condition) { return shared.J_ReturnMaxValue(Command, TableName, ColumnName, Condition); }
        public static long J_ReturnMaxValue(IDbCommand Command, string TableName, string ColumnName) { return shared.J_ReturnMaxValue(Command, TableName, ColumnName); }
        public static int J_ReturnNoOfRows(string TableName) { return shared.J_ReturnNoOfRows(TableName); }
        public static int J_ReturnNoOfRows(IDbCommand Command, string TableName) { return shared.J_ReturnNoOfRows(Command, TableName); }
        public static int J_ReturnNoOfRows(string SqlText, J_QueryType QueryType) { return shared.J_ReturnNoOfRows(SqlText, QueryType); }
        public static string J_ReturnId(string SqlText) { return shared.J_ReturnId(SqlText); }
        public static string ReturnALTERSyntaxSequelServer(string TableName, string ColumnName, string DataType, string Size, string NullOption, string DefaultValue) { return shared.ReturnALTERSyntaxSequelServer(TableName, ColumnName, DataType, Size, NullOption, DefaultValue); }
        public static string J_ReturnServerDate() { return shared.J_ReturnServerDate(); }
        public static string J_ReturnServerTime() { return shared.J_ReturnServerTime(); }
        public static bool J_PopulateComboBox(string SqlText, ref ComboBox Combo) { return shared.J_PopulateComboBox(SqlText, ref Combo); }
        public static bool J_PopulateComboBox(string SqlText, ref ComboBox Combo, int SelectedIndex, J_ComboBoxSelectedIndex Select) { return shared.J_PopulateComboBox(SqlText, ref Combo, SelectedIndex, Select); }
        public static bool J_PopulateComboBox(string SqlText, ref ComboBox Combo, string FirstItemText) { return shared.J_PopulateComboBox(SqlText, ref Combo, FirstItemText); }
        public static bool J_PopulateComboBox(string[] Items, ref ComboBox Combo, int SelectedIndex) { return shared.J_PopulateComboBox(Items, ref Combo, SelectedIndex); }
        public static bool J_PopulateComboBox(string[] Items, ref ComboBox Combo, J_ComboBoxDefaultText DefaultText) { return shared.J_PopulateComboBox(Items, ref Combo, DefaultText); }
        public static DataSet J_ShowDataInGrid(ref DGControl.DGControl Grid, string SqlText, string[,] Columns) { return shared.J_ShowDataInGrid(ref Grid, SqlText, Columns); }
        public static DataSet J_ShowDataInGrid(ref DGVControl.DGVControl Grid, string SqlText, string[,] Columns) { return shared.J_ShowDataInGrid(ref Grid, SqlText, Columns); }
        public static DataSet J_ShowDataInGrid(IDbCommand Command, ref DGVControl.DGVControl Grid, string SqlText, string[,] Columns) { return shared.J_ShowDataInGrid(Command, ref Grid, SqlText, Columns); }
        public static bool J_setGridPosition(ref DGControl.DGControl Grid, DataSet DataSet, string ColumnName, long Id) { return shared.J_setGridPosition(ref Grid, DataSet, ColumnName, Id); }
        public static bool J_setGridPosition(ref DGVControl.DGVControl Grid, DataSet DataSet, long Id) { return shared.J_setGridPosition(ref Grid, DataSet, Id); }
    }
}
