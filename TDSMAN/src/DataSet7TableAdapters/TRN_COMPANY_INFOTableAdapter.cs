/*
 * Reads and inserts rows of the TRN_COMPANY_INFO table over an OleDb connection whose connection
 * string comes from application settings. The static InsertColumns list drives everything: the
 * column mappings, the SELECT column list, the INSERT column list and its positional parameters
 * are all built from it, in the same order. The adapter, connection and command array are each
 * built lazily on first access. The Connection and Transaction setters push their value into every
 * command that exists, building the adapter and command array first if needed. Fill and GetData
 * run the single SELECT; Insert and the Update overloads go through the adapter's insert command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Linq;

namespace TDSMAN.DataSet7TableAdapters
{
    /// <summary>
    /// Table adapter that reads and inserts rows of the TRN_COMPANY_INFO table
    /// </summary>
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    [DataObject(true)]
    [Designer("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [HelpKeyword("vs.data.TableAdapter")]
    public class TRN_COMPANY_INFOTableAdapter : Component
    {
        /// <summary>
        /// Used as the dataset table name in the mapping, in the SELECT and INSERT text, and as the
        /// source table name in Update(DataSet7).
        /// </summary>
        private const string TableName = "TRN_COMPANY_INFO";
        /// <summary>
        /// The key column is selected and mapped, but it is not in InsertColumns, so the insert
        /// never writes it.
        /// </summary>
        private const string KeyColumnName = "COMPANY_INFO_ID";

        /// <summary>
        /// Columns written by the insert command, in parameter order
        /// </summary>
        private static readonly KeyValuePair<string, OleDbType>[] InsertColumns =
        {
            Column("BASIC_INFO_ID", OleDbType.Integer),
            Column("COMPANY_ID", OleDbType.Integer),
            Column("GROUP_ID", OleDbType.Integer),
            Column("ASST_ID", OleDbType.Integer),
            Column("TAN_NO", OleDbType.VarWChar),
            Column("PAN_NO", OleDbType.VarWChar),
            Column("COMPANY_NAME", OleDbType.VarWChar),
            Column("D_CATEGORY_ID", OleDbType.Integer),
            Column("D_STATE_ID", OleDbType.Integer),
            Column("BRANCH_DIV", OleDbType.VarWChar),
            Column("MINISTRY_ID", OleDbType.Integer),
            Column("MINISTRY_OTHER", OleDbType.VarWChar),
            Column("PAO_CODE", OleDbType.VarWChar),
            Column("PAO_REG_NO", OleDbType.VarWChar),
            Column("DDO_CODE", OleDbType.VarWChar),
            Column("DDO_REG_NO", OleDbType.VarWChar),
            Column("ADDRESS1", OleDbType.VarWChar),
            Column("ADDRESS2", OleDbType.VarWChar),
            Column("ADDRESS3", OleDbType.VarWChar),
            Column("ADDRESS4", OleDbType.VarWChar),
            Column("ADDRESS5", OleDbType.VarWChar),
            Column("STATE_ID", OleDbType.Integer),
            Column("PIN_CODE", OleDbType.VarWChar),
            Column("PHONE", OleDbType.VarWChar),
            Column("STD", OleDbType.VarWChar),
            Column("EMAIL", OleDbType.VarWChar),
            Column("PERSON_NAME", OleDbType.VarWChar),
            Column("DESIGNATION", OleDbType.VarWChar),
            Column("FATHER_NAME", OleDbType.VarWChar),
            Column("P_ADDRESS1", OleDbType.VarWChar),
            Column("P_ADDRESS2", OleDbType.VarWChar),
            Column("P_ADDRESS3", OleDbType.VarWChar),
            Column("P_ADDRESS4", OleDbType.VarWChar),
            Column("P_ADDRESS5", OleDbType.VarWChar),
            Column("P_STATE_ID", OleDbType.Integer),
            Column("P_PIN_CODE", OleDbType.VarWChar),
            Column("P_PHONE", OleDbType.VarWChar),
            Column("P_STD", OleDbType.VarWChar),
            Column("P_EMAIL", OleDbType.VarWChar),
            Column("P_MOBILE", OleDbType.VarWChar),
            Column("ASSESSING_OFFICER_CODE", OleDbType.VarWChar),
            Column("TDS_CIRCLE", OleDbType.VarWChar),
            Column("FILE_PREFIX", OleDbType.VarWChar),
            Column("CIT_TDS_ADDRESS", OleDbType.VarWChar),
            Column("CIT_TDS_CITY", OleDbType.VarWChar),
            Column("CIT_TDS_PINCODE", OleDbType.VarWChar),
            Column("ADDRESS_CHANGE", OleDbType.SmallInt),
            Column("P_ADDRESS_CHANGE", OleDbType.SmallInt),
            Column("UPDATE_FLAG", OleDbType.SmallInt),
            Column("AIN_NO", OleDbType.VarWChar),
            Column("TAN_REG_NO", OleDbType.VarWChar),
            Column("ALT_STD", OleDbType.VarWChar),
            Column("ALT_PHONE", OleDbType.VarWChar),
            Column("ALT_EMAIL", OleDbType.VarWChar),
            Column("P_ALT_STD", OleDbType.VarWChar),
            Column("P_ALT_PHONE", OleDbType.VarWChar),
            Column("P_ALT_EMAIL", OleDbType.VarWChar),
            Column("P_PAN", OleDbType.VarWChar),
            Column("GSTN", OleDbType.VarWChar),
            Column("SECTION_194P_FLAG", OleDbType.Double),
            Column("P_COUNTRY", OleDbType.VarWChar),
            Column("P_ISD_CODE", OleDbType.VarWChar),
            Column("ISD_CODE", OleDbType.VarWChar),
            Column("COUNTRY", OleDbType.VarWChar)
        };

        /// <summary>
        /// Created on first read of Adapter; only its InsertCommand is assigned in this class, and
        /// SelectCommand is set before each fill.
        /// </summary>
        private OleDbDataAdapter _adapter;
        private OleDbConnection _connection;
        /// <summary>
        /// Kept so that the command array and the adapter's commands can all be bound to the same
        /// transaction.
        /// </summary>
        private OleDbTransaction _transaction;
        private OleDbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        public TRN_COMPANY_INFOTableAdapter()
        {
            // With this default, Fill empties the table first, so a second Fill replaces rows
            // instead of adding to them.
            ClearBeforeFill = true;
        }

        protected internal OleDbDataAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                {
                    // InitAdapter reads Connection, so building the adapter also builds the
                    // connection if it does not exist yet.
                    InitAdapter();
                }
                return _adapter;
            }
        }

        internal OleDbConnection Connection
        {
            get
            {
                if (_connection == null)
                {
                    InitConnection();
                }
                return _connection;
            }
            set
            {
                // The field is assigned before Adapter is read, so if that read builds the
                // adapter, the new insert command already gets the new connection.
                _connection = value;
                if (Adapter.InsertCommand != null)
                {
                    Adapter.InsertCommand.Connection = value;
                }
                if (Adapter.DeleteCommand != null)
                {
                    Adapter.DeleteCommand.Connection = value;
                }
                if (Adapter.UpdateCommand != null)
                {
                    Adapter.UpdateCommand.Connection = value;
                }
                // Reading CommandCollection builds the SELECT command if needed, so later calls
                // run on the new connection.
                for (int i = 0; i < CommandCollection.Length; i++)
                {
                    if (CommandCollection[i] != null)
                    {
                        CommandCollection[i].Connection = value;
                    }
                }
            }
        }

        internal OleDbTransaction Transaction
        {
            get
            {
                return _transaction;
            }
            set
            {
                _transaction = value;
                // InitCommandCollection fills every slot, so each element is a command here.
                for (int i = 0; i < CommandCollection.Length; i++)
                {
                    CommandCollection[i].Transaction = _transaction;
                }
                // Reading Adapter builds it if needed, so this check always passes and the insert
                // command picks up the transaction.
                if (Adapter != null && Adapter.DeleteCommand != null)
                {
                    Adapter.DeleteCommand.Transaction = _transaction;
                }
                if (Adapter != null && Adapter.InsertCommand != null)
                {
                    Adapter.InsertCommand.Transaction = _transaction;
                }
                if (Adapter != null && Adapter.UpdateCommand != null)
                {
                    Adapter.UpdateCommand.Transaction = _transaction;
                }
            }
        }

        protected OleDbCommand[] CommandCollection
        {
            get
            {
                if (_commandCollection == null)
                {
                    InitCommandCollection();
                }
                return _commandCollection;
            }
        }

        public bool ClearBeforeFill
        {
            get { return _clearBeforeFill; }
            set { _clearBeforeFill = value; }
        }

        /// <summary>
        /// Pairs a column name with its OleDb type so that the InsertColumns initializer stays one
        /// line per column.
        /// </summary>
        private static KeyValuePair<string, OleDbType> Column(string name, OleDbType type)
        {
            return new KeyValuePair<string, OleDbType>(name, type);
        }

        private void InitAdapter()
        {
            _adapter = new OleDbDataAdapter();

            // Map every table column to the dataset column of the same name
            DataTableMapping tableMapping = new DataTableMapping();
            // "Table" is the name DataAdapter.Fill gives to the result set, so this mapping routes
            // filled rows into the TRN_COMPANY_INFO table with matching column names.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = TableName;
            tableMapping.ColumnMappings.Add(KeyColumnName, KeyColumnName);
            foreach (KeyValuePair<string, OleDbType> column in InsertColumns)
            {
                tableMapping.ColumnMappings.Add(column.Key, column.Key);
            }
            _adapter.TableMappings.Add(tableMapping);

            // Backticks quote each column name. With the 64 columns in InsertColumns this gives 64
            // names and, on the next line, 64 "?" placeholders.
            string columnList = string.Join(", ", InsertColumns.Select(c => "`" + c.Key + "`"));
            string placeholders = string.Join(", ", InsertColumns.Select(c => "?"));

            _adapter.InsertCommand = new OleDbCommand();
            _adapter.InsertCommand.Connection = Connection;
            // OleDb binds "?" placeholders by position, not by name, so the parameters below must
            // be added in the same order as columnList.
            _adapter.InsertCommand.CommandText = "INSERT INTO `" + TableName + "` (" + columnList + ") VALUES (" + placeholders + ")";
            _adapter.InsertCommand.CommandType = CommandType.Text;
            foreach (KeyValuePair<string, OleDbType> column in InsertColumns)
            {
                // Each parameter's source column is its column name with the Current row version,
                // so Update copies each added row's current values into the INSERT. Insert instead
                // writes the values itself.
                _adapter.InsertCommand.Parameters.Add(new OleDbParameter(column.Key, column.Value, 0, ParameterDirection.Input, 0, 0, column.Key, DataRowVersion.Current, false, null));
            }
        }

        private void InitConnection()
        {
            _connection = new OleDbConnection();
            // Only the connection string is set here; the connection is opened by Fill or by
            // Insert when it is needed.
            _connection.ConnectionString = TDSMAN.Properties.Settings.Default.TDSMANConnectionString_MSACCESS;
        }

        private void InitCommandCollection()
        {
            // The array holds one command; Fill and GetData both use index 0.
            _commandCollection = new OleDbCommand[1];
            _commandCollection[0] = new OleDbCommand();
            _commandCollection[0].Connection = Connection;
            // Selects the key first, then every InsertColumns name in list order. Unlike the
            // INSERT, these names are not quoted.
            _commandCollection[0].CommandText = "SELECT " + KeyColumnName + ", " + string.Join(", ", InsertColumns.Select(c => c.Key)) + " FROM " + TableName;
            _commandCollection[0].CommandType = CommandType.Text;
        }

        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSet7.TRN_COMPANY_INFODataTable dataTable)
        {
            // InitAdapter does not set a SelectCommand, so it is set here before every fill.
            Adapter.SelectCommand = CommandCollection[0];
            if (ClearBeforeFill)
            {
                dataTable.Clear();
            }
            // DataAdapter.Fill opens a closed connection and closes it again afterwards. The
            // result is the number of rows it added or refreshed.
            int returnValue = Adapter.Fill(dataTable);
            return returnValue;
        }

        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public virtual DataSet7.TRN_COMPANY_INFODataTable GetData()
        {
            // GetData always fills a new, empty table, so ClearBeforeFill has no effect here.
            Adapter.SelectCommand = CommandCollection[0];
            DataSet7.TRN_COMPANY_INFODataTable dataTable = new DataSet7.TRN_COMPANY_INFODataTable();
            Adapter.Fill(dataTable);
            return dataTable;
        }

        [HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(DataSet7.TRN_COMPANY_INFODataTable dataTable)
        {
            // Rows in the Added state are written through the insert command built in InitAdapter,
            // one INSERT per row. The return value is the number of rows the adapter reports as
            // updated.
            return Adapter.Update(dataTable);
        }

        [HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(DataSet7 dataSet)
        {
            // Passes TableName as the source table, so the table of that name in the data set is
            // the one written back.
            return Adapter.Update(dataSet, TableName);
        }

        [HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(DataRow dataRow)
        {
            // Wraps the single row in an array so that it follows the same path as the array
            // overload.
            return Adapter.Update(new DataRow[] { dataRow });
        }

        [HelpKeyword("vs.data.TableAdapter")]
        public virtual int Update(DataRow[] dataRows)
        {
            return Adapter.Update(dataRows);
        }

        [HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public virtual int Insert(int? BASIC_INFO_ID, int? COMPANY_ID, int? GROUP_ID, int? ASST_ID, string TAN_NO, string PAN_NO, string COMPANY_NAME, int? D_CATEGORY_ID, int? D_STATE_ID, string BRANCH_DIV, int? MINISTRY_ID, string MINISTRY_OTHER, string PAO_CODE, string PAO_REG_NO, string DDO_CODE, string DDO_REG_NO, string ADDRESS1, string ADDRESS2, string ADDRESS3, string ADDRESS4, string ADDRESS5, int? STATE_ID, string PIN_CODE, string PHONE, string STD, string EMAIL, string PERSON_NAME, string DESIGNATION, string FATHER_NAME, string P_ADDRESS1, string P_ADDRESS2, string P_ADDRESS3, string P_ADDRESS4, string P_ADDRESS5, int? P_STATE_ID, string P_PIN_CODE, string P_PHONE, string P_STD, string P_EMAIL, string P_MOBILE, string ASSESSING_OFFICER_CODE, string TDS_CIRCLE, string FILE_PREFIX, string CIT_TDS_ADDRESS, string CIT_TDS_CITY, string CIT_TDS_PINCODE, short? ADDRESS_CHANGE, short? P_ADDRESS_CHANGE, short? UPDATE_FLAG, string AIN_NO, string TAN_REG_NO, string ALT_STD, string ALT_PHONE, string ALT_EMAIL, string P_ALT_STD, string P_ALT_PHONE, string P_ALT_EMAIL, string P_PAN, string GSTN, double SECTION_194P_FLAG, string P_COUNTRY, string P_ISD_CODE, string ISD_CODE, string COUNTRY)
        {
            // These columns do not accept nulls
            if (GSTN == null)
            {
                // These checks run before any parameter is set, so a rejected call leaves the
                // insert command's previous parameter values unchanged.
                throw new ArgumentNullException("GSTN");
            }
            if (P_COUNTRY == null)
            {
                throw new ArgumentNullException("P_COUNTRY");
            }
            if (P_ISD_CODE == null)
            {
                throw new ArgumentNullException("P_ISD_CODE");
            }
            if (ISD_CODE == null)
            {
                throw new ArgumentNullException("ISD_CODE");
            }
            if (COUNTRY == null)
            {
                throw new ArgumentNullException("COUNTRY");
            }

            // Must list exactly the 64 values in InsertColumns order, because entry i is written
            // to parameter i. An extra entry would overrun the parameter collection, and a missing
            // one would leave a parameter holding its value from an earlier call.
            object[] values =
            {
                BASIC_INFO_ID, COMPANY_ID, GROUP_ID, ASST_ID, TAN_NO, PAN_NO, COMPANY_NAME, D_CATEGORY_ID, D_STATE_ID, BRANCH_DIV,
                MINISTRY_ID, MINISTRY_OTHER, PAO_CODE, PAO_REG_NO, DDO_CODE, DDO_REG_NO, ADDRESS1, ADDRESS2, ADDRESS3, ADDRESS4,
                ADDRESS5, STATE_ID, PIN_CODE, PHONE, STD, EMAIL, PERSON_NAME, DESIGNATION, FATHER_NAME, P_ADDRESS1,
                P_ADDRESS2, P_ADDRESS3, P_ADDRESS4, P_ADDRESS5, P_STATE_ID, P_PIN_CODE, P_PHONE, P_STD, P_EMAIL, P_MOBILE,
                ASSESSING_OFFICER_CODE, TDS_CIRCLE, FILE_PREFIX, CIT_TDS_ADDRESS, CIT_TDS_CITY, CIT_TDS_PINCODE, ADDRESS_CHANGE, P_ADDRESS_CHANGE, UPDATE_FLAG, AIN_NO,
                TAN_REG_NO, ALT_STD, ALT_PHONE, ALT_EMAIL, P_ALT_STD, P_ALT_PHONE, P_ALT_EMAIL, P_PAN, GSTN, SECTION_194P_FLAG,
                P_COUNTRY, P_ISD_CODE, ISD_CODE, COUNTRY
            };

            OleDbCommand command = Adapter.InsertCommand;
            for (int i = 0; i < values.Length; i++)
            {
                // A null string, or an int? or short? with no value (which boxes to null), becomes
                // DBNull, so the column is written as NULL. SECTION_194P_FLAG is a plain double
                // and is never null.
                command.Parameters[i].Value = values[i] ?? DBNull.Value;
            }

            // The state is saved so the finally block can return the connection to the state the
            // caller left it in.
            ConnectionState previousState = command.Connection.State;
            if ((command.Connection.State & ConnectionState.Open) != ConnectionState.Open)
            {
                command.Connection.Open();
            }
            try
            {
                // Returns the number of rows the provider reports as affected by the single
                // INSERT.
                int returnValue = command.ExecuteNonQuery();
                return returnValue;
            }
            finally
            {
                // The connection is closed only if it was closed on entry. A connection the caller
                // opened, for example to share a Transaction across several calls, stays open.
                if (previousState == ConnectionState.Closed)
                {
                    command.Connection.Close();
                }
            }
        }
    }
}
