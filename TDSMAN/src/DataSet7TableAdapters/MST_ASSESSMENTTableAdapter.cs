/*
 * Reads and inserts rows of the MST_ASSESSMENT table through OLE DB, using one OleDbDataAdapter,
 * one connection and a one-slot command array. Each of these is built only when its property is
 * first read, and the adapter's insert command and the select command share the same connection
 * object. Fill and GetData put the select command on the adapter before they read. The Update
 * overloads pass rows to the adapter, while Insert binds its arguments by position and runs the
 * insert command directly. Setting Connection or Transaction copies the new value onto every
 * command that exists at that moment, so the commands stay consistent.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace TDSMAN.DataSet7TableAdapters
{
    /// <summary>
    /// These attributes let the Visual Studio designer and data-binding tools treat the class as a
    /// component and data source with Fill, Select and Insert methods.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    [System.ComponentModel.ToolboxItem(true)]
    [System.ComponentModel.DataObject(true)]
    [System.ComponentModel.Designer("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
    public class MST_ASSESSMENTTableAdapter : System.ComponentModel.Component
    {
        /// <summary>
        /// Created by InitAdapter on first use of Adapter. It holds the table mapping and the
        /// insert command, and Fill, GetData and Update all route through it.
        /// </summary>
        private OleDbDataAdapter _adapter;
        /// <summary>
        /// Built from application settings the first time Connection is read, unless a caller
        /// assigns one before that.
        /// </summary>
        private OleDbConnection _connection;
        /// <summary>
        /// Stays null until assigned through Transaction, which copies it onto every command.
        /// </summary>
        private OleDbTransaction _transaction;
        /// <summary>
        /// Has a single slot. Slot 0 holds the SELECT command that both Fill and GetData install as
        /// the adapter's select command.
        /// </summary>
        private OleDbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        /// <summary>
        /// With true, Fill empties the target table first, so repeated calls replace the rows
        /// instead of appending them.
        /// </summary>
        public MST_ASSESSMENTTableAdapter() { ClearBeforeFill = true; }

        /// <summary>
        /// The first read builds the adapter. Because InitAdapter reads Connection, that read may
        /// also create the connection.
        /// </summary>
        protected internal OleDbDataAdapter Adapter
        { get { if (_adapter == null) InitAdapter(); return _adapter; } }

        internal OleDbConnection Connection
        {
            get { if (_connection == null) InitConnection(); return _connection; }
            // _connection is assigned before Adapter and CommandCollection are read. If they are
            // built here, their own reads of Connection get the new value, so no connection is
            // built from settings.
            set
            {
                _connection = value;
                if (Adapter.InsertCommand != null) Adapter.InsertCommand.Connection = value;
                if (Adapter.DeleteCommand != null) Adapter.DeleteCommand.Connection = value;
                if (Adapter.UpdateCommand != null) Adapter.UpdateCommand.Connection = value;
                // Reading CommandCollection builds the SELECT command if it does not exist yet, so
                // it also ends up on the assigned connection.
                for (int i = 0; i < CommandCollection.Length; i++)
                    if (CommandCollection[i] != null) CommandCollection[i].Connection = value;
            }
        }

        /// <summary>
        /// Built on first read. After that it always holds a non-null command in slot 0.
        /// </summary>
        protected OleDbCommand[] CommandCollection { get { if (_commandCollection == null) InitCommandCollection(); return _commandCollection; } }
        /// <summary>
        /// Setting this forces the command array and the adapter to be built. An OleDbCommand runs
        /// inside a pending local transaction only if its Transaction property is set, so each
        /// command receives the value. The array entries are not null-checked because slot 0 is
        /// always filled.
        /// </summary>
        internal OleDbTransaction Transaction { get { return _transaction; } set { _transaction = value; for (int i = 0; i < CommandCollection.Length; i++) CommandCollection[i].Transaction = _transaction; if (Adapter != null && Adapter.DeleteCommand != null) Adapter.DeleteCommand.Transaction = _transaction; if (Adapter != null && Adapter.InsertCommand != null) Adapter.InsertCommand.Transaction = _transaction; if (Adapter != null && Adapter.UpdateCommand != null) Adapter.UpdateCommand.Transaction = _transaction; } }
        public bool ClearBeforeFill { get { return _clearBeforeFill; } set { _clearBeforeFill = value; } }

        /// <summary>
        /// Only the insert command and the table mapping are configured here. The select command is
        /// attached later by Fill or GetData.
        /// </summary>
        private void InitAdapter()
        {
            _adapter = new OleDbDataAdapter();
            // "Table" is the source table name that DataAdapter.Fill uses by default. It is mapped
            // to the MST_ASSESSMENT table of the DataSet, and each column maps to itself.
            System.Data.Common.DataTableMapping map = new System.Data.Common.DataTableMapping();
            map.SourceTable = "Table"; map.DataSetTable = "MST_ASSESSMENT";
            map.ColumnMappings.Add("ASST_ID","ASST_ID"); map.ColumnMappings.Add("ASST_YEAR","ASST_YEAR"); map.ColumnMappings.Add("FA_YEAR","FA_YEAR");
            map.ColumnMappings.Add("START_DATE","START_DATE"); map.ColumnMappings.Add("END_DATE","END_DATE"); map.ColumnMappings.Add("LAST_DATE_OF_PAYMENT","LAST_DATE_OF_PAYMENT");
            map.ColumnMappings.Add("FVU_VERSION","FVU_VERSION"); map.ColumnMappings.Add("INPUT_FILE_NAME_PREFIX","INPUT_FILE_NAME_PREFIX");
            map.ColumnMappings.Add("VISIBILITY_FLAG","VISIBILITY_FLAG");
            map.ColumnMappings.Add("VISIBILITY_AADHAAR_RETURN_FLAG","VISIBILITY_AADHAAR_RETURN_FLAG");
            map.ColumnMappings.Add("SD_US_16_IA_LIMIT","SD_US_16_IA_LIMIT");
            map.ColumnMappings.Add("SD_US_16_IA_LIMIT_NEW_REGIME","SD_US_16_IA_LIMIT_NEW_REGIME");
            map.ColumnMappings.Add("FLAG_26_27_ONWARDS","FLAG_26_27_ONWARDS");
            _adapter.TableMappings.Add(map);
            // OLE DB binds the thirteen ? markers by position, so the parameters below must be
            // added in exactly the order of the column list. Their names do not affect binding.
            _adapter.InsertCommand = new OleDbCommand();
            _adapter.InsertCommand.Connection = Connection;
            _adapter.InsertCommand.CommandText = "INSERT INTO `MST_ASSESSMENT` (`ASST_ID`, `ASST_YEAR`, `FA_YEAR`, `START_DATE`, `END_DATE`, `LAST_DATE_OF_PAYMENT`, `FVU_VERSION`, `INPUT_FILE_NAME_PREFIX`, `VISIBILITY_FLAG`, `VISIBILITY_AADHAAR_RETURN_FLAG`, `SD_US_16_IA_LIMIT`, `SD_US_16_IA_LIMIT_NEW_REGIME`, `FLAG_26_27_ONWARDS`) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            _adapter.InsertCommand.CommandType = CommandType.Text;
            // SourceColumn and DataRowVersion.Current let Update take each value from a row.
            // Insert instead overwrites Value directly. Two columns use Integer, three use Date,
            // and the last four use Double.
            _adapter.InsertCommand.Parameters.Add(new OleDbParameter("ASST_ID", OleDbType.Integer,0,ParameterDirection.Input,0,0,"ASST_ID",DataRowVersion.Current,false,null));
            _adapter.InsertCommand.Parameters.Add(new OleDbParameter("ASST_YEAR", OleDbType.VarWChar,0,ParameterDirection.Input,0,0,"ASST_YEAR",DataRowVersion.Current,false,null));
            _adapter.InsertCommand.Parameters.Add(new OleDbParameter("FA_YEAR", OleDbType.VarWChar,0,ParameterDirection.Input,0,0,"FA_YEAR",DataRowVersion.Current,false,null));
            _adapter.InsertCommand.Parameters.Add(new OleDbParameter("START_DATE", OleDbType.Date,0,ParameterDirection.Input,0,0,"START_DATE",DataRowVersion.Current,false,null));
            _adapter.InsertCommand.Parameters.Add(new OleDbParameter("END_DATE", OleDbType.Date,0,ParameterDirection.Input,0,0,"END_DATE",DataRowVersion.Current,false,null));
            _adapter.InsertCommand.Parameters.Add(new OleDbParameter("LAST_DATE_OF_PAYMENT", OleDbType.Date,0,ParameterDirection.Input,0,0,"LAST_DATE_OF_PAYMENT",DataRowVersion.Current,false,null));
            _adapter.InsertCommand.Parameters.Add(new OleDbParameter("FVU_VERSION", OleDbType.VarWChar,0,ParameterDirection.Input,0,0,"FVU_VERSION",DataRowVersion.Current,false,null));
            _adapter.InsertCommand.Parameters.Add(new OleDbParameter("INPUT_FILE_NAME_PREFIX", OleDbType.VarWChar,0,ParameterDirection.Input,0,0,"INPUT_FILE_NAME_PREFIX",DataRowVersion.Current,false,null));
            _adapter.InsertCommand.Parameters.Add(new OleDbParameter("VISIBILITY_FLAG", OleDbType.Integer,0,ParameterDirection.Input,0,0,"VISIBILITY_FLAG",DataRowVersion.Current,false,null));
            _adapter.InsertCommand.Parameters.Add(new OleDbParameter("VISIBILITY_AADHAAR_RETURN_FLAG", OleDbType.Double,0,ParameterDirection.Input,0,0,"VISIBILITY_AADHAAR_RETURN_FLAG",DataRowVersion.Current,false,null));
            _adapter.InsertCommand.Parameters.Add(new OleDbParameter("SD_US_16_IA_LIMIT", OleDbType.Double,0,ParameterDirection.Input,0,0,"SD_US_16_IA_LIMIT",DataRowVersion.Current,false,null));
            _adapter.InsertCommand.Parameters.Add(new OleDbParameter("SD_US_16_IA_LIMIT_NEW_REGIME", OleDbType.Double,0,ParameterDirection.Input,0,0,"SD_US_16_IA_LIMIT_NEW_REGIME",DataRowVersion.Current,false,null));
            _adapter.InsertCommand.Parameters.Add(new OleDbParameter("FLAG_26_27_ONWARDS", OleDbType.Double,0,ParameterDirection.Input,0,0,"FLAG_26_27_ONWARDS",DataRowVersion.Current,false,null));
        }

        /// <summary>
        /// Only sets the connection string. Opening is left to the adapter or to Insert.
        /// </summary>
        private void InitConnection()
        {
            _connection = new OleDbConnection();
            _connection.ConnectionString = global::TDSMAN.Properties.Settings.Default.TDSMANConnectionString_MSACCESS;
        }
        private void InitCommandCollection()
        {
            _commandCollection = new OleDbCommand[1];
            _commandCollection[0] = new OleDbCommand();
            _commandCollection[0].Connection = Connection;
            // The column order matches the insert list and the table mapping.
            _commandCollection[0].CommandText = @"SELECT ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS FROM MST_ASSESSMENT";
            _commandCollection[0].CommandType = CommandType.Text;
        }

        /// <summary>
        /// Returns the number of rows that Adapter.Fill added. The adapter opens a closed
        /// connection itself and closes it again afterwards.
        /// </summary>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSet7.MST_ASSESSMENTDataTable dataTable)
        {
            Adapter.SelectCommand = CommandCollection[0];
            // When ClearBeforeFill is false, existing rows are kept and the newly read rows are
            // added to them.
            if (ClearBeforeFill) dataTable.Clear();
            int returnValue = Adapter.Fill(dataTable);
            return returnValue;
        }

        /// <summary>
        /// Each call returns a new table, so ClearBeforeFill has no effect here.
        /// </summary>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual DataSet7.MST_ASSESSMENTDataTable GetData()
        {
            Adapter.SelectCommand = CommandCollection[0];
            DataSet7.MST_ASSESSMENTDataTable dataTable = new DataSet7.MST_ASSESSMENTDataTable();
            Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Returns the number of rows the adapter reports as updated. It relies on the adapter's
        /// configured insert command.
        /// </summary>
        public virtual int Update(DataSet7.MST_ASSESSMENTDataTable dataTable)
        { return Adapter.Update(dataTable); }
        /// <summary>
        /// "MST_ASSESSMENT" must match the DataSetTable name in the table mapping.
        /// </summary>
        public virtual int Update(DataSet7 dataSet)
        { return Adapter.Update(dataSet, "MST_ASSESSMENT"); }
        /// <summary>
        /// Wraps the single row in a one-element array so the array overload of Adapter.Update
        /// handles it.
        /// </summary>
        public virtual int Update(System.Data.DataRow dataRow)
        { return Adapter.Update(new System.Data.DataRow[] { dataRow }); }
        public virtual int Update(System.Data.DataRow[] dataRows)
        { return Adapter.Update(dataRows); }

        /// <summary>
        /// Returns the row count from ExecuteNonQuery. Each null argument becomes DBNull.Value. For
        /// example, VISIBILITY_FLAG = null stores DBNull in Parameters[8], while VISIBILITY_FLAG =
        /// 1 stores 1.
        /// </summary>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(System.Nullable<int> ASST_ID, string ASST_YEAR, string FA_YEAR, System.Nullable<System.DateTime> START_DATE, System.Nullable<System.DateTime> END_DATE, System.Nullable<System.DateTime> LAST_DATE_OF_PAYMENT, string FVU_VERSION, string INPUT_FILE_NAME_PREFIX, System.Nullable<int> VISIBILITY_FLAG, System.Nullable<double> VISIBILITY_AADHAAR_RETURN_FLAG, System.Nullable<double> SD_US_16_IA_LIMIT, System.Nullable<double> SD_US_16_IA_LIMIT_NEW_REGIME, System.Nullable<double> FLAG_26_27_ONWARDS)
        {
            if (ASST_ID==null) Adapter.InsertCommand.Parameters[0].Value=DBNull.Value; else Adapter.InsertCommand.Parameters[0].Value=(ASST_ID.Value);
            if (ASST_YEAR==null) Adapter.InsertCommand.Parameters[1].Value=DBNull.Value; else Adapter.InsertCommand.Parameters[1].Value=ASST_YEAR;
            if (FA_YEAR==null) Adapter.InsertCommand.Parameters[2].Value=DBNull.Value; else Adapter.InsertCommand.Parameters[2].Value=FA_YEAR;
            if (START_DATE==null) Adapter.InsertCommand.Parameters[3].Value=DBNull.Value; else Adapter.InsertCommand.Parameters[3].Value=(START_DATE.Value);
            if (END_DATE==null) Adapter.InsertCommand.Parameters[4].Value=DBNull.Value; else Adapter.InsertCommand.Parameters[4].Value=(END_DATE.Value);
            if (LAST_DATE_OF_PAYMENT==null) Adapter.InsertCommand.Parameters[5].Value=DBNull.Value; else Adapter.InsertCommand.Parameters[5].Value=(LAST_DATE_OF_PAYMENT.Value);
            if (FVU_VERSION==null) Adapter.InsertCommand.Parameters[6].Value=DBNull.Value; else Adapter.InsertCommand.Parameters[6].Value=FVU_VERSION;
            if (INPUT_FILE_NAME_PREFIX==null) Adapter.InsertCommand.Parameters[7].Value=DBNull.Value; else Adapter.InsertCommand.Parameters[7].Value=INPUT_FILE_NAME_PREFIX;
            if (VISIBILITY_FLAG==null) Adapter.InsertCommand.Parameters[8].Value=DBNull.Value; else Adapter.InsertCommand.Parameters[8].Value=(VISIBILITY_FLAG.Value);
            // The (double) casts only unwrap the nullable value. The parameter type is already
            // Double.
            if (VISIBILITY_AADHAAR_RETURN_FLAG==null) Adapter.InsertCommand.Parameters[9].Value=DBNull.Value; else Adapter.InsertCommand.Parameters[9].Value=((double)(VISIBILITY_AADHAAR_RETURN_FLAG.Value));
            if (SD_US_16_IA_LIMIT==null) Adapter.InsertCommand.Parameters[10].Value=DBNull.Value; else Adapter.InsertCommand.Parameters[10].Value=((double)(SD_US_16_IA_LIMIT.Value));
            if (SD_US_16_IA_LIMIT_NEW_REGIME==null) Adapter.InsertCommand.Parameters[11].Value=DBNull.Value; else Adapter.InsertCommand.Parameters[11].Value=((double)(SD_US_16_IA_LIMIT_NEW_REGIME.Value));
            if (FLAG_26_27_ONWARDS==null) Adapter.InsertCommand.Parameters[12].Value=DBNull.Value; else Adapter.InsertCommand.Parameters[12].Value=((double)(FLAG_26_27_ONWARDS.Value));
            // The state is captured before opening. A connection that was already open, for
            // example one carrying a caller's transaction, stays open afterwards.
            System.Data.ConnectionState previousConnectionState = Adapter.InsertCommand.Connection.State;
            // The Open bit is tested with a mask, so a connection that is open and busy is treated
            // as open and is not opened a second time.
            if (((Adapter.InsertCommand.Connection.State & System.Data.ConnectionState.Open) != System.Data.ConnectionState.Open))
                Adapter.InsertCommand.Connection.Open();
            // The finally block closes the connection only if this method opened it from Closed,
            // and it does so even when ExecuteNonQuery throws.
            try{ int returnValue = Adapter.InsertCommand.ExecuteNonQuery(); return returnValue; }
            finally{ if ((previousConnectionState == System.Data.ConnectionState.Closed)) Adapter.InsertCommand.Connection.Close(); }
        }
    }
}
