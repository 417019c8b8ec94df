/*
 * Loads and saves rows of the TRN_SALARY_DETAILS table in an Access database through OLE DB, for
 * the typed table TRN_SALARY_DETAILSDataTable of DataSet7. Every member reaches its ADO.NET
 * objects through three lazily built properties. Connection reads its connection string from
 * application settings. CommandCollection holds a single SELECT of all columns. Adapter holds the
 * table mapping and a positional INSERT. Fill and GetData run that SELECT, the Update overloads
 * pass changed rows to the adapter, and Insert writes one row from 168 arguments. Setting
 * Connection or Transaction copies the value onto every command already built, so reads and writes
 * share one connection and transaction.
 */
namespace TDSMAN.DataSet7TableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class TRN_SALARY_DETAILSTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Built on the first read of Adapter by InitAdapter and then kept for the life of the
        /// component, so the table mapping and the 168 INSERT parameters are created only once.
        /// Insert and the Update overloads reuse its InsertCommand. Fill and GetData overwrite its
        /// SelectCommand on every call.
        /// </summary>
        private global::System.Data.OleDb.OleDbDataAdapter _adapter;
        
        /// <summary>
        /// Null until Connection is first read or assigned; InitConnection fills it from
        /// application settings when it is read first. Every command built afterwards points at
        /// this same object, so a connection the caller opens once is the one all commands use.
        /// </summary>
        private global::System.Data.OleDb.OleDbConnection _connection;
        
        /// <summary>
        /// Stays null unless a caller assigns Transaction. Nothing in this class begins, commits or
        /// rolls back a transaction; the setter only copies the reference onto the commands.
        /// </summary>
        private global::System.Data.OleDb.OleDbTransaction _transaction;
        
        /// <summary>
        /// Holds the read commands. InitCommandCollection makes it a one-element array whose slot 0
        /// is the SELECT that Fill and GetData attach to the adapter.
        /// </summary>
        private global::System.Data.OleDb.OleDbCommand[] _commandCollection;

        /// <summary>
        /// Backing value for ClearBeforeFill. Only Fill reads it; GetData always fills a table it
        /// has just created, so clearing would change nothing there.
        /// </summary>
        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public TRN_SALARY_DETAILSTableAdapter() {
            // With the default true, Fill empties the caller's table before loading. A caller that
            // sets it to false gets the query's rows loaded into a table that still holds its
            // earlier contents.
            this.ClearBeforeFill = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        protected internal global::System.Data.OleDb.OleDbDataAdapter Adapter {
            get {
                // Lazy creation: the first access from any member builds the mapping and the
                // INSERT command, so no member calls InitAdapter directly and the order in which
                // callers touch members does not matter.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        internal global::System.Data.OleDb.OleDbConnection Connection {
            get {
                // A connection is created on the first read only. If a caller assigns Connection
                // before any read, InitConnection never runs and the settings string is never
                // consulted for this instance.
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is written before the commands are touched because reading Adapter or
                // CommandCollection below may build them for the first time. Their Init methods
                // read Connection, which then already returns this value instead of creating a
                // connection from settings.
                this._connection = value;
                // Each adapter command is repointed only if it exists. InitAdapter creates only
                // InsertCommand, so the Delete and Update checks find null unless those commands
                // are assigned on the adapter by other means.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Repoints the read commands as well, so a Fill after the assignment runs its
                // SELECT on the new connection. With the single SELECT, Length is 1 and the body
                // runs once.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    // Skips empty slots so the loop still works if the array is ever larger than
                    // the commands actually created; with the current one-slot array the check
                    // always passes.
                    if ((this.CommandCollection[i] != null)) {
                        ((global::System.Data.OleDb.OleDbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        internal global::System.Data.OleDb.OleDbTransaction Transaction {
            get {
                // Returns only the last assigned reference; it does not tell whether that
                // transaction has been committed or rolled back.
                return this._transaction;
            }
            set {
                this._transaction = value;
                // Unlike the Connection setter, this loop sets every slot with no null check,
                // which holds because InitCommandCollection fills its only slot. Assigning null
                // here detaches every command from any transaction.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
                // Adapter never returns null because its getter builds the adapter on demand, so
                // only the command checks decide anything here; after InitAdapter only
                // InsertCommand exists.
                if (((this.Adapter != null) 
                            && (this.Adapter.DeleteCommand != null))) {
                    this.Adapter.DeleteCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null))) {
                    // Enlisting InsertCommand is what makes both Insert and the Update overloads
                    // write inside the caller's transaction. This setter does not change any
                    // command's connection, so the assigned transaction has to belong to the
                    // connection those commands already use.
                    this.Adapter.InsertCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null))) {
                    this.Adapter.UpdateCommand.Transaction = this._transaction;
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        protected global::System.Data.OleDb.OleDbCommand[] CommandCollection {
            get {
                // Built on first use, whether that comes from Fill, GetData or either setter's
                // loop; every command in it receives the current Connection when created.
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        /// <summary>
        /// Affects Fill only: true, the default set in the constructor, clears the caller's table
        /// before loading; false keeps its existing rows. GetData ignores it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        /// <summary>
        /// Builds the adapter once. It adds a mapping from the default result name "Table" to the
        /// dataset table TRN_SALARY_DETAILS, with one same-name column mapping per selected column.
        /// It also adds an INSERT whose parameters read each row's Current values. No SELECT is set
        /// here; Fill and GetData attach one from CommandCollection on each call.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private void InitAdapter() {
            // Only TableMappings and InsertCommand are set on this adapter below, so its
            // SelectCommand stays empty until Fill or GetData assigns one and its Update and
            // Delete commands stay null.
            this._adapter = new global::System.Data.OleDb.OleDbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // Fill names an unnamed result set "Table" by default; this entry ties that name to
            // the dataset table TRN_SALARY_DETAILS and carries all column mappings that follow.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "TRN_SALARY_DETAILS";
            // Every database column maps to a dataset column of the identical name. Renaming one
            // therefore means changing its mapping, the SELECT, the INSERT text and its parameter
            // together. SALARY_DETAILS_ID is mapped and selected but has no INSERT parameter, so
            // Insert and Update never write it.
            tableMapping.ColumnMappings.Add("SALARY_DETAILS_ID", "SALARY_DETAILS_ID");
            tableMapping.ColumnMappings.Add("BASIC_INFO_ID", "BASIC_INFO_ID");
            tableMapping.ColumnMappings.Add("EMPLOYEE_ID", "EMPLOYEE_ID");
            tableMapping.ColumnMappings.Add("FROM_DATE", "FROM_DATE");
            tableMapping.ColumnMappings.Add("TO_DATE", "TO_DATE");
            tableMapping.ColumnMappings.Add("TS_GS_SEC_17_1", "TS_GS_SEC_17_1");
            tableMapping.ColumnMappings.Add("TS_GS_SEC_17_2", "TS_GS_SEC_17_2");
            tableMapping.ColumnMappings.Add("TS_GS_SEC_17_3", "TS_GS_SEC_17_3");
            tableMapping.ColumnMappings.Add("TS_GS_TOTAL", "TS_GS_TOTAL");
            tableMapping.ColumnMappings.Add("TS_LA_ITEM_1_DESC", "TS_LA_ITEM_1_DESC");
            tableMapping.ColumnMappings.Add("TS_LA_ITEM_1", "TS_LA_ITEM_1");
            tableMapping.ColumnMappings.Add("TS_LA_ITEM_2_DESC", "TS_LA_ITEM_2_DESC");
            tableMapping.ColumnMappings.Add("TS_LA_ITEM_2", "TS_LA_ITEM_2");
            tableMapping.ColumnMappings.Add("TS_LA_TOTAL", "TS_LA_TOTAL");
            tableMapping.ColumnMappings.Add("TS_BALANCE", "TS_BALANCE");
            tableMapping.ColumnMappings.Add("US_16_EA", "US_16_EA");
            tableMapping.ColumnMappings.Add("US_16_TE", "US_16_TE");
            tableMapping.ColumnMappings.Add("US_16_AGGREGATE", "US_16_AGGREGATE");
            tableMapping.ColumnMappings.Add("INCOME_CHARGEABLE", "INCOME_CHARGEABLE");
            tableMapping.ColumnMappings.Add("AIS_ITEM_1_DESC", "AIS_ITEM_1_DESC");
            tableMapping.ColumnMappings.Add("AIS_ITEM_1", "AIS_ITEM_1");
            tableMapping.ColumnMappings.Add("AIS_ITEM_2_DESC", "AIS_ITEM_2_DESC");
            tableMapping.ColumnMappings.Add("AIS_ITEM_2", "AIS_ITEM_2");
            tableMapping.ColumnMappings.Add("AIS_ITEM_3_DESC", "AIS_ITEM_3_DESC");
            tableMapping.ColumnMappings.Add("AIS_ITEM_3", "AIS_ITEM_3");
            tableMapping.ColumnMappings.Add("AIS_ITEM_4_DESC", "AIS_ITEM_4_DESC");
            tableMapping.ColumnMappings.Add("AIS_ITEM_4", "AIS_ITEM_4");
            // AIS_Total is the only mixed-case name in the list and is spelled the same way in the
            // mapping, the SELECT, the INSERT column list and its parameter, which keeps every
            // layer pointing at one column.
            tableMapping.ColumnMappings.Add("AIS_Total", "AIS_Total");
            tableMapping.ColumnMappings.Add("GROSS_TOTAL_INCOME", "GROSS_TOTAL_INCOME");
            tableMapping.ColumnMappings.Add("CVIA_SEC80C_ITEM_1_DESC", "CVIA_SEC80C_ITEM_1_DESC");
            tableMapping.ColumnMappings.Add("CVIA_SEC80C_ITEM_1", "CVIA_SEC80C_ITEM_1");
            tableMapping.ColumnMappings.Add("CVIA_SEC80C_ITEM_2_DESC", "CVIA_SEC80C_ITEM_2_DESC");
            tableMapping.ColumnMappings.Add("CVIA_SEC80C_ITEM_2", "CVIA_SEC80C_ITEM_2");
            tableMapping.ColumnMappings.Add("CVIA_SEC80C_ITEM_3_DESC", "CVIA_SEC80C_ITEM_3_DESC");
            tableMapping.ColumnMappings.Add("CVIA_SEC80C_ITEM_3", "CVIA_SEC80C_ITEM_3");
            tableMapping.ColumnMappings.Add("CVIA_SEC80C_ITEM_4_DESC", "CVIA_SEC80C_ITEM_4_DESC");
            tableMapping.ColumnMappings.Add("CVIA_SEC80C_ITEM_4", "CVIA_SEC80C_ITEM_4");
            tableMapping.ColumnMappings.Add("CVIA_SEC80C_ITEM_5_DESC", "CVIA_SEC80C_ITEM_5_DESC");
            tableMapping.ColumnMappings.Add("CVIA_SEC80C_ITEM_5", "CVIA_SEC80C_ITEM_5");
            tableMapping.ColumnMappings.Add("CVIA_SEC80C_ITEM_6_DESC", "CVIA_SEC80C_ITEM_6_DESC");
            tableMapping.ColumnMappings.Add("CVIA_SEC80C_ITEM_6", "CVIA_SEC80C_ITEM_6");
            tableMapping.ColumnMappings.Add("CVIA_SEC80C_GROSS_TOTAL", "CVIA_SEC80C_GROSS_TOTAL");
            tableMapping.ColumnMappings.Add("CVIA_SEC80C_DED_TOTAL", "CVIA_SEC80C_DED_TOTAL");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCC_GROSS_AMOUNT", "CVIA_SEC80CCC_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCC_DED_AMOUNT", "CVIA_SEC80CCC_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCD_GROSS_AMOUNT", "CVIA_SEC80CCD_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCD_DED_AMOUNT", "CVIA_SEC80CCD_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCE_TOTAL_DED_AMOUNT", "CVIA_SEC80CCE_TOTAL_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_1_DESC", "CVIA_OTH_ITEM_1_DESC");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_1_GROSS_AMOUNT", "CVIA_OTH_ITEM_1_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_1_QUAL_AMOUNT", "CVIA_OTH_ITEM_1_QUAL_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_1_DED_AMOUNT", "CVIA_OTH_ITEM_1_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_2_DESC", "CVIA_OTH_ITEM_2_DESC");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_2_GROSS_AMOUNT", "CVIA_OTH_ITEM_2_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_2_QUAL_AMOUNT", "CVIA_OTH_ITEM_2_QUAL_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_2_DED_AMOUNT", "CVIA_OTH_ITEM_2_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_3_DESC", "CVIA_OTH_ITEM_3_DESC");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_3_GROSS_AMOUNT", "CVIA_OTH_ITEM_3_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_3_QUAL_AMOUNT", "CVIA_OTH_ITEM_3_QUAL_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_3_DED_AMOUNT", "CVIA_OTH_ITEM_3_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_4_DESC", "CVIA_OTH_ITEM_4_DESC");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_4_GROSS_AMOUNT", "CVIA_OTH_ITEM_4_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_4_QUAL_AMOUNT", "CVIA_OTH_ITEM_4_QUAL_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_4_DED_AMOUNT", "CVIA_OTH_ITEM_4_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_5_DESC", "CVIA_OTH_ITEM_5_DESC");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_5_GROSS_AMOUNT", "CVIA_OTH_ITEM_5_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_5_QUAL_AMOUNT", "CVIA_OTH_ITEM_5_QUAL_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_5_DED_AMOUNT", "CVIA_OTH_ITEM_5_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_DED_TOTAL", "CVIA_OTH_DED_TOTAL");
            tableMapping.ColumnMappings.Add("CVIA_DED_TOTAL", "CVIA_DED_TOTAL");
            tableMapping.ColumnMappings.Add("TOTAL_INCOME", "TOTAL_INCOME");
            tableMapping.ColumnMappings.Add("TAX_TOTAL_INCOME", "TAX_TOTAL_INCOME");
            tableMapping.ColumnMappings.Add("SCHG_TOTAL_INCOME", "SCHG_TOTAL_INCOME");
            tableMapping.ColumnMappings.Add("ECESS_TOTAL_INCOME", "ECESS_TOTAL_INCOME");
            tableMapping.ColumnMappings.Add("TAX_PAYABLE_AGGREGATE", "TAX_PAYABLE_AGGREGATE");
            tableMapping.ColumnMappings.Add("US_89_LESS", "US_89_LESS");
            tableMapping.ColumnMappings.Add("TAX_PAYABLE", "TAX_PAYABLE");
            tableMapping.ColumnMappings.Add("TOTAL_TDS_DEDUCTED", "TOTAL_TDS_DEDUCTED");
            tableMapping.ColumnMappings.Add("SHORTFALL_TAX", "SHORTFALL_TAX");
            // ENTRY_MODE and SL_NO are, with BASIC_INFO_ID and EMPLOYEE_ID, the only columns whose
            // INSERT parameters use OleDbType.Integer; Insert takes them as nullable int.
            tableMapping.ColumnMappings.Add("ENTRY_MODE", "ENTRY_MODE");
            tableMapping.ColumnMappings.Add("SL_NO", "SL_NO");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCF_GROSS_AMOUNT", "CVIA_SEC80CCF_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCF_DED_AMOUNT", "CVIA_SEC80CCF_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("TS_LA_ITEM_3_DESC", "TS_LA_ITEM_3_DESC");
            tableMapping.ColumnMappings.Add("TS_LA_ITEM_3", "TS_LA_ITEM_3");
            tableMapping.ColumnMappings.Add("TS_LA_ITEM_4_DESC", "TS_LA_ITEM_4_DESC");
            tableMapping.ColumnMappings.Add("TS_LA_ITEM_4", "TS_LA_ITEM_4");
            tableMapping.ColumnMappings.Add("TS_LA_ITEM_5_DESC", "TS_LA_ITEM_5_DESC");
            tableMapping.ColumnMappings.Add("TS_LA_ITEM_5", "TS_LA_ITEM_5");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCG_GROSS_AMOUNT", "CVIA_SEC80CCG_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCG_DED_AMOUNT", "CVIA_SEC80CCG_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("TAXABLE_AMOUNT", "TAXABLE_AMOUNT");
            tableMapping.ColumnMappings.Add("REPORTED_TAXABLE_AMOUNT", "REPORTED_TAXABLE_AMOUNT");
            tableMapping.ColumnMappings.Add("TOTAL_TAX_DEDUCTED_AMOUNT", "TOTAL_TAX_DEDUCTED_AMOUNT");
            tableMapping.ColumnMappings.Add("PREVIOUS_TAX_DEDUCTED_TOTAL", "PREVIOUS_TAX_DEDUCTED_TOTAL");
            tableMapping.ColumnMappings.Add("TAX_DEDUCTED_HIGHER_RATE", "TAX_DEDUCTED_HIGHER_RATE");
            tableMapping.ColumnMappings.Add("ROUND_OFF_TAXABLE_AMOUNT", "ROUND_OFF_TAXABLE_AMOUNT");
            // PARTY_PAN and PARTY_NAME begin a run of text columns that Insert will not accept as
            // null; their nullable counterparts among the description columns are sent as NULL
            // instead.
            tableMapping.ColumnMappings.Add("PARTY_PAN", "PARTY_PAN");
            tableMapping.ColumnMappings.Add("PARTY_NAME", "PARTY_NAME");
            tableMapping.ColumnMappings.Add("TOTAL_INCOME_ROUND_OFF", "TOTAL_INCOME_ROUND_OFF");
            tableMapping.ColumnMappings.Add("SUPER_ANN_YN", "SUPER_ANN_YN");
            tableMapping.ColumnMappings.Add("SUPER_ANN_NAME", "SUPER_ANN_NAME");
            tableMapping.ColumnMappings.Add("SUPER_ANN_FROM_DATE", "SUPER_ANN_FROM_DATE");
            tableMapping.ColumnMappings.Add("SUPER_ANN_TO_DATE", "SUPER_ANN_TO_DATE");
            tableMapping.ColumnMappings.Add("SUPER_ANN_AMOUNT", "SUPER_ANN_AMOUNT");
            tableMapping.ColumnMappings.Add("SUPER_ANN_RATE", "SUPER_ANN_RATE");
            tableMapping.ColumnMappings.Add("SUPER_ANN_TAX", "SUPER_ANN_TAX");
            tableMapping.ColumnMappings.Add("SUPER_ANN_INCOME", "SUPER_ANN_INCOME");
            tableMapping.ColumnMappings.Add("RENT_EXCEEDING_YN", "RENT_EXCEEDING_YN");
            // LANDLORD_PAN_COUNT, like LENDER_PAN_COUNT, is bound as VarWChar text in the INSERT,
            // so Insert takes it as a string despite the COUNT in its name.
            tableMapping.ColumnMappings.Add("LANDLORD_PAN_COUNT", "LANDLORD_PAN_COUNT");
            tableMapping.ColumnMappings.Add("LANDLORD_1_PAN", "LANDLORD_1_PAN");
            tableMapping.ColumnMappings.Add("LANDLORD_1_NAME", "LANDLORD_1_NAME");
            tableMapping.ColumnMappings.Add("LANDLORD_2_PAN", "LANDLORD_2_PAN");
            tableMapping.ColumnMappings.Add("LANDLORD_2_NAME", "LANDLORD_2_NAME");
            tableMapping.ColumnMappings.Add("LANDLORD_3_PAN", "LANDLORD_3_PAN");
            tableMapping.ColumnMappings.Add("LANDLORD_3_NAME", "LANDLORD_3_NAME");
            tableMapping.ColumnMappings.Add("LANDLORD_4_PAN", "LANDLORD_4_PAN");
            tableMapping.ColumnMappings.Add("LANDLORD_4_NAME", "LANDLORD_4_NAME");
            tableMapping.ColumnMappings.Add("INTEREST_PAID_TO_LENDER", "INTEREST_PAID_TO_LENDER");
            tableMapping.ColumnMappings.Add("LENDER_PAN_COUNT", "LENDER_PAN_COUNT");
            tableMapping.ColumnMappings.Add("LENDER_1_PAN", "LENDER_1_PAN");
            tableMapping.ColumnMappings.Add("LENDER_1_NAME", "LENDER_1_NAME");
            tableMapping.ColumnMappings.Add("LENDER_2_PAN", "LENDER_2_PAN");
            tableMapping.ColumnMappings.Add("LENDER_2_NAME", "LENDER_2_NAME");
            tableMapping.ColumnMappings.Add("LENDER_3_PAN", "LENDER_3_PAN");
            tableMapping.ColumnMappings.Add("LENDER_3_NAME", "LENDER_3_NAME");
            tableMapping.ColumnMappings.Add("LENDER_4_PAN", "LENDER_4_PAN");
            tableMapping.ColumnMappings.Add("LENDER_4_NAME", "LENDER_4_NAME");
            tableMapping.ColumnMappings.Add("TAX_CREDIT_AMOUNT", "TAX_CREDIT_AMOUNT");
            tableMapping.ColumnMappings.Add("US_16_IA", "US_16_IA");
            tableMapping.ColumnMappings.Add("SEC10_5_AMOUNT", "SEC10_5_AMOUNT");
            tableMapping.ColumnMappings.Add("SEC10_10_AMOUNT", "SEC10_10_AMOUNT");
            tableMapping.ColumnMappings.Add("SEC10_10A_AMOUNT", "SEC10_10A_AMOUNT");
            tableMapping.ColumnMappings.Add("SEC10_10AA_AMOUNT", "SEC10_10AA_AMOUNT");
            tableMapping.ColumnMappings.Add("SEC10_13A_AMOUNT", "SEC10_13A_AMOUNT");
            tableMapping.ColumnMappings.Add("SEC10_TOTAL_AMOUNT", "SEC10_TOTAL_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT", "CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT", "CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCD_1B_GROSS_AMOUNT", "CVIA_SEC80CCD_1B_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCD_1B_DED_AMOUNT", "CVIA_SEC80CCD_1B_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCD_2_GROSS_AMOUNT", "CVIA_SEC80CCD_2_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCD_2_DED_AMOUNT", "CVIA_SEC80CCD_2_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80D_GROSS_AMOUNT", "CVIA_SEC80D_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80D_DED_AMOUNT", "CVIA_SEC80D_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80E_GROSS_AMOUNT", "CVIA_SEC80E_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80E_DED_AMOUNT", "CVIA_SEC80E_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80G_GROSS_AMOUNT", "CVIA_SEC80G_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80G_QUAL_AMOUNT", "CVIA_SEC80G_QUAL_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80G_DED_AMOUNT", "CVIA_SEC80G_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80TTA_GROSS_AMOUNT", "CVIA_SEC80TTA_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80TTA_QUAL_AMOUNT", "CVIA_SEC80TTA_QUAL_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80TTA_DED_AMOUNT", "CVIA_SEC80TTA_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_6_GROSS_AMOUNT", "CVIA_OTH_ITEM_6_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_6_QUAL_AMOUNT", "CVIA_OTH_ITEM_6_QUAL_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_6_DED_AMOUNT", "CVIA_OTH_ITEM_6_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_OTH_ITEM_6_DESC", "CVIA_OTH_ITEM_6_DESC");
            tableMapping.ColumnMappings.Add("CVIA_OTH_GROSS_TOTAL", "CVIA_OTH_GROSS_TOTAL");
            tableMapping.ColumnMappings.Add("CVIA_OTH_QUAL_TOTAL", "CVIA_OTH_QUAL_TOTAL");
            tableMapping.ColumnMappings.Add("REBATE_US_87A_AMOUNT", "REBATE_US_87A_AMOUNT");
            tableMapping.ColumnMappings.Add("FORM16B_NEW_FORMAT_18_19", "FORM16B_NEW_FORMAT_18_19");
            tableMapping.ColumnMappings.Add("TAX_TOTAL_INCOME_B4_REBATE", "TAX_TOTAL_INCOME_B4_REBATE");
            tableMapping.ColumnMappings.Add("EMPLOYEE_SERIAL_NO", "EMPLOYEE_SERIAL_NO");
            tableMapping.ColumnMappings.Add("SECTION_115BAC_FLAG", "SECTION_115BAC_FLAG");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCH_GROSS_AMOUNT", "CVIA_SEC80CCH_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCH_DED_AMOUNT", "CVIA_SEC80CCH_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCH_1_GROSS_AMOUNT", "CVIA_SEC80CCH_1_GROSS_AMOUNT");
            tableMapping.ColumnMappings.Add("CVIA_SEC80CCH_1_DED_AMOUNT", "CVIA_SEC80CCH_1_DED_AMOUNT");
            tableMapping.ColumnMappings.Add("SEC10_14_AMOUNT", "SEC10_14_AMOUNT");
            tableMapping.ColumnMappings.Add("TDS_US_192_2B_AMOUNT", "TDS_US_192_2B_AMOUNT");
            // Registering the mapping is what lets the adapter pair result columns and row columns
            // by name during Fill and Update.
            this._adapter.TableMappings.Add(tableMapping);

            // InsertCommand is the only write command the adapter gets. The Update overloads run
            // it once per row in Added state and fill each parameter from the column named by its
            // SourceColumn. Insert fills the same parameters from its arguments.
            this._adapter.InsertCommand = new global::System.Data.OleDb.OleDbCommand();
            // Read through the Connection property, which creates the settings-based connection if
            // none exists yet; a later Connection assignment repoints this command.
            this._adapter.InsertCommand.Connection = this.Connection;
            // OLE DB fills the question-mark placeholders by position, not by name. The column
            // order in this list, the order of the Parameters.Add calls below and the indexes 0 to
            // 167 in Insert must all agree. Adding a column in one place but not the others shifts
            // every later value into the wrong column. Identifiers are quoted with backticks, and
            // SALARY_DETAILS_ID is not in the list.
            this._adapter.InsertCommand.CommandText = @"INSERT INTO `TRN_SALARY_DETAILS` (`BASIC_INFO_ID`, `EMPLOYEE_ID`, `FROM_DATE`, `TO_DATE`, `TS_GS_SEC_17_1`, `TS_GS_SEC_17_2`, `TS_GS_SEC_17_3`, `TS_GS_TOTAL`, `TS_LA_ITEM_1_DESC`, `TS_LA_ITEM_1`, `TS_LA_ITEM_2_DESC`, `TS_LA_ITEM_2`, `TS_LA_TOTAL`, `TS_BALANCE`, `US_16_EA`, `US_16_TE`, `US_16_AGGREGATE`, `INCOME_CHARGEABLE`, `AIS_ITEM_1_DESC`, `AIS_ITEM_1`, `AIS_ITEM_2_DESC`, `AIS_ITEM_2`, `AIS_ITEM_3_DESC`, `AIS_ITEM_3`, `AIS_ITEM_4_DESC`, `AIS_ITEM_4`, `AIS_Total`, `GROSS_TOTAL_INCOME`, `CVIA_SEC80C_ITEM_1_DESC`, `CVIA_SEC80C_ITEM_1`, `CVIA_SEC80C_ITEM_2_DESC`, `CVIA_SEC80C_ITEM_2`, `CVIA_SEC80C_ITEM_3_DESC`, `CVIA_SEC80C_ITEM_3`, `CVIA_SEC80C_ITEM_4_DESC`, `CVIA_SEC80C_ITEM_4`, `CVIA_SEC80C_ITEM_5_DESC`, `CVIA_SEC80C_ITEM_5`, `CVIA_SEC80C_ITEM_6_DESC`, `CVIA_SEC80C_ITEM_6`, `CVIA_SEC80C_GROSS_TOTAL`, `CVIA_SEC80C_DED_TOTAL`, `CVIA_SEC80CCC_GROSS_AMOUNT`, `CVIA_SEC80CCC_DED_AMOUNT`, `CVIA_SEC80CCD_GROSS_AMOUNT`, `CVIA_SEC80CCD_DED_AMOUNT`, `CVIA_SEC80CCE_TOTAL_DED_AMOUNT`, `CVIA_OTH_ITEM_1_DESC`, `CVIA_OTH_ITEM_1_GROSS_AMOUNT`, `CVIA_OTH_ITEM_1_QUAL_AMOUNT`, `CVIA_OTH_ITEM_1_DED_AMOUNT`, `CVIA_OTH_ITEM_2_DESC`, `CVIA_OTH_ITEM_2_GROSS_AMOUNT`, `CVIA_OTH_ITEM_2_QUAL_AMOUNT`, `CVIA_OTH_ITEM_2_DED_AMOUNT`, `CVIA_OTH_ITEM_3_DESC`, `CVIA_OTH_ITEM_3_GROSS_AMOUNT`, `CVIA_OTH_ITEM_3_QUAL_AMOUNT`, `CVIA_OTH_ITEM_3_DED_AMOUNT`, `CVIA_OTH_ITEM_4_DESC`, `CVIA_OTH_ITEM_4_GROSS_AMOUNT`, `CVIA_OTH_ITEM_4_QUAL_AMOUNT`, `CVIA_OTH_ITEM_4_DED_AMOUNT`, `CVIA_OTH_ITEM_5_DESC`, `CVIA_OTH_ITEM_5_GROSS_AMOUNT`, `CVIA_OTH_ITEM_5_QUAL_AMOUNT`, `CVIA_OTH_ITEM_5_DED_AMOUNT`, `CVIA_OTH_DED_TOTAL`, `CVIA_DED_TOTAL`, `TOTAL_INCOME`, `TAX_TOTAL_INCOME`, `SCHG_TOTAL_INCOME`, `ECESS_TOTAL_INCOME`, `TAX_PAYABLE_AGGREGATE`, `US_89_LESS`, `TAX_PAYABLE`, `TOTAL_TDS_DEDUCTED`, `SHORTFALL_TAX`, `ENTRY_MODE`, `SL_NO`, `CVIA_SEC80CCF_GROSS_AMOUNT`, `CVIA_SEC80CCF_DED_AMOUNT`, `TS_LA_ITEM_3_DESC`, `TS_LA_ITEM_3`, `TS_LA_ITEM_4_DESC`, `TS_LA_ITEM_4`, `TS_LA_ITEM_5_DESC`, `TS_LA_ITEM_5`, `CVIA_SEC80CCG_GROSS_AMOUNT`, `CVIA_SEC80CCG_DED_AMOUNT`, `TAXABLE_AMOUNT`, `REPORTED_TAXABLE_AMOUNT`, `TOTAL_TAX_DEDUCTED_AMOUNT`, `PREVIOUS_TAX_DEDUCTED_TOTAL`, `TAX_DEDUCTED_HIGHER_RATE`, `ROUND_OFF_TAXABLE_AMOUNT`, `PARTY_PAN`, `PARTY_NAME`, `TOTAL_INCOME_ROUND_OFF`, `SUPER_ANN_YN`, `SUPER_ANN_NAME`, `SUPER_ANN_FROM_DATE`, `SUPER_ANN_TO_DATE`, `SUPER_ANN_AMOUNT`, `SUPER_ANN_RATE`, `SUPER_ANN_TAX`, `SUPER_ANN_INCOME`, `RENT_EXCEEDING_YN`, `LANDLORD_PAN_COUNT`, `LANDLORD_1_PAN`, `LANDLORD_1_NAME`, `LANDLORD_2_PAN`, `LANDLORD_2_NAME`, `LANDLORD_3_PAN`, `LANDLORD_3_NAME`, `LANDLORD_4_PAN`, `LANDLORD_4_NAME`, `INTEREST_PAID_TO_LENDER`, `LENDER_PAN_COUNT`, `LENDER_1_PAN`, `LENDER_1_NAME`, `LENDER_2_PAN`, `LENDER_2_NAME`, `LENDER_3_PAN`, `LENDER_3_NAME`, `LENDER_4_PAN`, `LENDER_4_NAME`, `TAX_CREDIT_AMOUNT`, `US_16_IA`, `SEC10_5_AMOUNT`, `SEC10_10_AMOUNT`, `SEC10_10A_AMOUNT`, `SEC10_10AA_AMOUNT`, `SEC10_13A_AMOUNT`, `SEC10_TOTAL_AMOUNT`, `CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT`, `CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT`, `CVIA_SEC80CCD_1B_GROSS_AMOUNT`, `CVIA_SEC80CCD_1B_DED_AMOUNT`, `CVIA_SEC80CCD_2_GROSS_AMOUNT`, `CVIA_SEC80CCD_2_DED_AMOUNT`, `CVIA_SEC80D_GROSS_AMOUNT`, `CVIA_SEC80D_DED_AMOUNT`, `CVIA_SEC80E_GROSS_AMOUNT`, `CVIA_SEC80E_DED_AMOUNT`, `CVIA_SEC80G_GROSS_AMOUNT`, `CVIA_SEC80G_QUAL_AMOUNT`, `CVIA_SEC80G_DED_AMOUNT`, `CVIA_SEC80TTA_GROSS_AMOUNT`, `CVIA_SEC80TTA_QUAL_AMOUNT`, `CVIA_SEC80TTA_DED_AMOUNT`, `CVIA_OTH_ITEM_6_GROSS_AMOUNT`, `CVIA_OTH_ITEM_6_QUAL_AMOUNT`, `CVIA_OTH_ITEM_6_DED_AMOUNT`, `CVIA_OTH_ITEM_6_DESC`, `CVIA_OTH_GROSS_TOTAL`, `CVIA_OTH_QUAL_TOTAL`, `REBATE_US_87A_AMOUNT`, `FORM16B_NEW_FORMAT_18_19`, `TAX_TOTAL_INCOME_B4_REBATE`, `EMPLOYEE_SERIAL_NO`, `SECTION_115BAC_FLAG`, `CVIA_SEC80CCH_GROSS_AMOUNT`, `CVIA_SEC80CCH_DED_AMOUNT`, `CVIA_SEC80CCH_1_GROSS_AMOUNT`, `CVIA_SEC80CCH_1_DED_AMOUNT`, `SEC10_14_AMOUNT`, `TDS_US_192_2B_AMOUNT`) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            // CommandType.Text sends the statement exactly as written rather than treating it as
            // the name of a stored query.
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            // Each parameter is Input and has size, precision and scale 0, leaving those to the
            // provider. When Update runs it, each takes the row's Current version of its
            // SourceColumn. The name given is only a label; position in the collection decides
            // which placeholder a parameter fills. This first one, index 0, pairs with
            // BASIC_INFO_ID.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("BASIC_INFO_ID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BASIC_INFO_ID", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("EMPLOYEE_ID", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EMPLOYEE_ID", global::System.Data.DataRowVersion.Current, false, null));
            // FROM_DATE and TO_DATE, indexes 2 and 3, travel as OleDbType.Date; Insert passes them
            // as DateTime or DBNull.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("FROM_DATE", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FROM_DATE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TO_DATE", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TO_DATE", global::System.Data.DataRowVersion.Current, false, null));
            // Money amounts use OleDbType.Currency, matching Insert's decimal arguments. This
            // TS_GS_SEC_17_1 entry is index 4, and the four TS_GS parameters run from 4 to 7.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TS_GS_SEC_17_1", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TS_GS_SEC_17_1", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TS_GS_SEC_17_2", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TS_GS_SEC_17_2", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TS_GS_SEC_17_3", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TS_GS_SEC_17_3", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TS_GS_TOTAL", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TS_GS_TOTAL", global::System.Data.DataRowVersion.Current, false, null));
            // Description strings bind as VarWChar. This is index 8, the first text parameter, and
            // Insert turns a null value for it into NULL rather than throwing.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TS_LA_ITEM_1_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TS_LA_ITEM_1_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TS_LA_ITEM_1", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TS_LA_ITEM_1", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TS_LA_ITEM_2_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TS_LA_ITEM_2_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TS_LA_ITEM_2", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TS_LA_ITEM_2", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TS_LA_TOTAL", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TS_LA_TOTAL", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TS_BALANCE", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TS_BALANCE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("US_16_EA", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "US_16_EA", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("US_16_TE", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "US_16_TE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("US_16_AGGREGATE", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "US_16_AGGREGATE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("INCOME_CHARGEABLE", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "INCOME_CHARGEABLE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("AIS_ITEM_1_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AIS_ITEM_1_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("AIS_ITEM_1", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AIS_ITEM_1", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("AIS_ITEM_2_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AIS_ITEM_2_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("AIS_ITEM_2", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AIS_ITEM_2", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("AIS_ITEM_3_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AIS_ITEM_3_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("AIS_ITEM_3", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AIS_ITEM_3", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("AIS_ITEM_4_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AIS_ITEM_4_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("AIS_ITEM_4", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AIS_ITEM_4", global::System.Data.DataRowVersion.Current, false, null));
            // AIS_Total is index 26, right after the four AIS description and amount pairs at 18
            // to 25.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("AIS_Total", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "AIS_Total", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("GROSS_TOTAL_INCOME", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "GROSS_TOTAL_INCOME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80C_ITEM_1_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80C_ITEM_1_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80C_ITEM_1", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80C_ITEM_1", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80C_ITEM_2_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80C_ITEM_2_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80C_ITEM_2", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80C_ITEM_2", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80C_ITEM_3_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80C_ITEM_3_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80C_ITEM_3", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80C_ITEM_3", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80C_ITEM_4_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80C_ITEM_4_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80C_ITEM_4", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80C_ITEM_4", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80C_ITEM_5_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80C_ITEM_5_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80C_ITEM_5", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80C_ITEM_5", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80C_ITEM_6_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80C_ITEM_6_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80C_ITEM_6", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80C_ITEM_6", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80C_GROSS_TOTAL", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80C_GROSS_TOTAL", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80C_DED_TOTAL", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80C_DED_TOTAL", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCC_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCC_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCC_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCC_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCD_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCD_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCD_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCD_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCE_TOTAL_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCE_TOTAL_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_1_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_1_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_1_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_1_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_1_QUAL_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_1_QUAL_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_1_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_1_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_2_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_2_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_2_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_2_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_2_QUAL_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_2_QUAL_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_2_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_2_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_3_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_3_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_3_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_3_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_3_QUAL_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_3_QUAL_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_3_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_3_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_4_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_4_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_4_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_4_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_4_QUAL_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_4_QUAL_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_4_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_4_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_5_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_5_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_5_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_5_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_5_QUAL_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_5_QUAL_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_5_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_5_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_DED_TOTAL", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_DED_TOTAL", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_DED_TOTAL", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_DED_TOTAL", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TOTAL_INCOME", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TOTAL_INCOME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TAX_TOTAL_INCOME", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TAX_TOTAL_INCOME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SCHG_TOTAL_INCOME", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SCHG_TOTAL_INCOME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ECESS_TOTAL_INCOME", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ECESS_TOTAL_INCOME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TAX_PAYABLE_AGGREGATE", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TAX_PAYABLE_AGGREGATE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("US_89_LESS", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "US_89_LESS", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TAX_PAYABLE", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TAX_PAYABLE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TOTAL_TDS_DEDUCTED", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TOTAL_TDS_DEDUCTED", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SHORTFALL_TAX", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SHORTFALL_TAX", global::System.Data.DataRowVersion.Current, false, null));
            // ENTRY_MODE at index 78 and SL_NO at 79 bind as Integer, so a DataTable used with
            // Update must hold values convertible to int in those columns.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ENTRY_MODE", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ENTRY_MODE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SL_NO", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SL_NO", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCF_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCF_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCF_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCF_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TS_LA_ITEM_3_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TS_LA_ITEM_3_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TS_LA_ITEM_3", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TS_LA_ITEM_3", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TS_LA_ITEM_4_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TS_LA_ITEM_4_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TS_LA_ITEM_4", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TS_LA_ITEM_4", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TS_LA_ITEM_5_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TS_LA_ITEM_5_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TS_LA_ITEM_5", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TS_LA_ITEM_5", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCG_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCG_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCG_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCG_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TAXABLE_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TAXABLE_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("REPORTED_TAXABLE_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "REPORTED_TAXABLE_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TOTAL_TAX_DEDUCTED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TOTAL_TAX_DEDUCTED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("PREVIOUS_TAX_DEDUCTED_TOTAL", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "PREVIOUS_TAX_DEDUCTED_TOTAL", global::System.Data.DataRowVersion.Current, false, null));
            // TAX_DEDUCTED_HIGHER_RATE and ROUND_OFF_TAXABLE_AMOUNT, indexes 94 and 95, bind as
            // Double rather than Currency. Insert therefore receives them as double, and
            // ROUND_OFF_TAXABLE_AMOUNT as a non-nullable double.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TAX_DEDUCTED_HIGHER_RATE", global::System.Data.OleDb.OleDbType.Double, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TAX_DEDUCTED_HIGHER_RATE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ROUND_OFF_TAXABLE_AMOUNT", global::System.Data.OleDb.OleDbType.Double, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ROUND_OFF_TAXABLE_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            // PARTY_PAN at 96 and PARTY_NAME at 97 are plain VarWChar here. The requirement that
            // they be non-null lives only in Insert, not in these parameter definitions.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("PARTY_PAN", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "PARTY_PAN", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("PARTY_NAME", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "PARTY_NAME", global::System.Data.DataRowVersion.Current, false, null));
            // TOTAL_INCOME_ROUND_OFF, index 98, is Currency, and Insert takes it as a non-nullable
            // decimal that is always written.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TOTAL_INCOME_ROUND_OFF", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TOTAL_INCOME_ROUND_OFF", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SUPER_ANN_YN", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUPER_ANN_YN", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SUPER_ANN_NAME", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUPER_ANN_NAME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SUPER_ANN_FROM_DATE", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUPER_ANN_FROM_DATE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SUPER_ANN_TO_DATE", global::System.Data.OleDb.OleDbType.Date, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUPER_ANN_TO_DATE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SUPER_ANN_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUPER_ANN_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            // SUPER_ANN_RATE is bound as Currency like the amounts around it, so it is passed as
            // decimal and keeps at most four decimal places in the provider's currency type.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SUPER_ANN_RATE", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUPER_ANN_RATE", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SUPER_ANN_TAX", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUPER_ANN_TAX", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SUPER_ANN_INCOME", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SUPER_ANN_INCOME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("RENT_EXCEEDING_YN", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "RENT_EXCEEDING_YN", global::System.Data.DataRowVersion.Current, false, null));
            // LANDLORD_PAN_COUNT at index 108 is followed by four PAN and name pairs at 109 to
            // 116, all VarWChar.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LANDLORD_PAN_COUNT", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LANDLORD_PAN_COUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LANDLORD_1_PAN", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LANDLORD_1_PAN", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LANDLORD_1_NAME", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LANDLORD_1_NAME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LANDLORD_2_PAN", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LANDLORD_2_PAN", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LANDLORD_2_NAME", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LANDLORD_2_NAME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LANDLORD_3_PAN", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LANDLORD_3_PAN", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LANDLORD_3_NAME", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LANDLORD_3_NAME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LANDLORD_4_PAN", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LANDLORD_4_PAN", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LANDLORD_4_NAME", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LANDLORD_4_NAME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("INTEREST_PAID_TO_LENDER", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "INTEREST_PAID_TO_LENDER", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LENDER_PAN_COUNT", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LENDER_PAN_COUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LENDER_1_PAN", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LENDER_1_PAN", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LENDER_1_NAME", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LENDER_1_NAME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LENDER_2_PAN", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LENDER_2_PAN", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LENDER_2_NAME", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LENDER_2_NAME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LENDER_3_PAN", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LENDER_3_PAN", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LENDER_3_NAME", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LENDER_3_NAME", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LENDER_4_PAN", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LENDER_4_PAN", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("LENDER_4_NAME", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "LENDER_4_NAME", global::System.Data.DataRowVersion.Current, false, null));
            // TAX_CREDIT_AMOUNT at 127 and US_16_IA at 128 are Currency parameters whose Insert
            // arguments are non-nullable decimals.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TAX_CREDIT_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TAX_CREDIT_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("US_16_IA", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "US_16_IA", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SEC10_5_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SEC10_5_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SEC10_10_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SEC10_10_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SEC10_10A_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SEC10_10A_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SEC10_10AA_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SEC10_10AA_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SEC10_13A_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SEC10_13A_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SEC10_TOTAL_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SEC10_TOTAL_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCD_1B_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCD_1B_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCD_1B_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCD_1B_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCD_2_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCD_2_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCD_2_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCD_2_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80D_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80D_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80D_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80D_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80E_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80E_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80E_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80E_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80G_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80G_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80G_QUAL_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80G_QUAL_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80G_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80G_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80TTA_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80TTA_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80TTA_QUAL_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80TTA_QUAL_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80TTA_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80TTA_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_6_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_6_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_6_QUAL_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_6_QUAL_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_6_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_6_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            // CVIA_OTH_ITEM_6_DESC comes after the three ITEM_6 amounts, whereas items 1 to 5 put
            // DESC first. The INSERT list uses the same order, so index 154 is this description
            // and 151 to 153 are the amounts.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_ITEM_6_DESC", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_ITEM_6_DESC", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_GROSS_TOTAL", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_GROSS_TOTAL", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_OTH_QUAL_TOTAL", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_OTH_QUAL_TOTAL", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("REBATE_US_87A_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "REBATE_US_87A_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            // FORM16B_NEW_FORMAT_18_19 at 158 and TAX_TOTAL_INCOME_B4_REBATE at 159 bind as
            // Double, and Insert accepts both as nullable double.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("FORM16B_NEW_FORMAT_18_19", global::System.Data.OleDb.OleDbType.Double, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FORM16B_NEW_FORMAT_18_19", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TAX_TOTAL_INCOME_B4_REBATE", global::System.Data.OleDb.OleDbType.Double, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TAX_TOTAL_INCOME_B4_REBATE", global::System.Data.DataRowVersion.Current, false, null));
            // EMPLOYEE_SERIAL_NO, index 160, is text, and Insert sends NULL for it when null
            // rather than throwing.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("EMPLOYEE_SERIAL_NO", global::System.Data.OleDb.OleDbType.VarWChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "EMPLOYEE_SERIAL_NO", global::System.Data.DataRowVersion.Current, false, null));
            // SECTION_115BAC_FLAG, index 161, is a Double parameter despite FLAG in its name, so
            // Insert takes it as nullable double.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SECTION_115BAC_FLAG", global::System.Data.OleDb.OleDbType.Double, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SECTION_115BAC_FLAG", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCH_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCH_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCH_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCH_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCH_1_GROSS_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCH_1_GROSS_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("CVIA_SEC80CCH_1_DED_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CVIA_SEC80CCH_1_DED_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SEC10_14_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SEC10_14_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
            // Index 167 is the last parameter, making 168 in all, and it pairs with the last
            // column of the INSERT list, TDS_US_192_2B_AMOUNT.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.OleDb.OleDbParameter("TDS_US_192_2B_AMOUNT", global::System.Data.OleDb.OleDbType.Currency, 0, global::System.Data.ParameterDirection.Input, 0, 0, "TDS_US_192_2B_AMOUNT", global::System.Data.DataRowVersion.Current, false, null));
        }

        /// <summary>
        /// Creates the connection without opening it. The connection string comes from the
        /// TDSMANConnectionString_MSACCESS application setting and is read once, when this runs, so
        /// the same connection object is used for the rest of this instance's life unless a caller
        /// assigns a different one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private void InitConnection() {
            this._connection = new global::System.Data.OleDb.OleDbConnection();
            // Only the string is set; opening and closing are left to Fill, the Update overloads,
            // Insert, or a caller that opens the connection itself.
            this._connection.ConnectionString = global::TDSMAN.Properties.Settings.Default.TDSMANConnectionString_MSACCESS;
        }
        
        /// <summary>
        /// Creates the only read command: a SELECT with no WHERE clause that returns every row of
        /// TRN_SALARY_DETAILS with all mapped columns, SALARY_DETAILS_ID included.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private void InitCommandCollection() {
            // A one-slot array. Fill and GetData read slot 0, and the setters loop over Length,
            // which is 1.
            this._commandCollection = new global::System.Data.OleDb.OleDbCommand[1];
            this._commandCollection[0] = new global::System.Data.OleDb.OleDbCommand();
            // Taken from the Connection property, so the read command shares the connection used
            // by InsertCommand.
            this._commandCollection[0].Connection = this.Connection;
            // The SELECT text is split across concatenated literals at arbitrary points, sometimes
            // in the middle of a name, for example TS_GS_SE and C_17_1. When renaming or finding a
            // column, search for its pieces across the breaks. Column order here does not need to
            // match the INSERT, since the mapping pairs result columns by name.
            this._commandCollection[0].CommandText = "SELECT SALARY_DETAILS_ID, BASIC_INFO_ID, EMPLOYEE_ID, FROM_DATE, TO_DATE, TS_GS_SE" +
                "C_17_1, TS_GS_SEC_17_2, TS_GS_SEC_17_3, TS_GS_TOTAL, TS_LA_ITEM_1_DESC, TS_LA_ITE" +
                "M_1, TS_LA_ITEM_2_DESC, TS_LA_ITEM_2, TS_LA_TOTAL, TS_BALANCE, US_16_EA, US_16_TE" +
                ", US_16_AGGREGATE, INCOME_CHARGEABLE, AIS_ITEM_1_DESC, AIS_ITEM_1, AIS_ITEM_2_DES" +
                "C, AIS_ITEM_2, AIS_ITEM_3_DESC, AIS_ITEM_3, AIS_ITEM_4_DESC, AIS_ITEM_4, AIS_Tota" +
                "l, GROSS_TOTAL_INCOME, CVIA_SEC80C_ITEM_1_DESC, CVIA_SEC80C_ITEM_1, CVIA_SEC80C_I" +
                "TEM_2_DESC, CVIA_SEC80C_ITEM_2, CVIA_SEC80C_ITEM_3_DESC, CVIA_SEC80C_ITEM_3, CVIA_" +
                "SEC80C_ITEM_4_DESC, CVIA_SEC80C_ITEM_4, CVIA_SEC80C_ITEM_5_DESC, CVIA_SEC80C_ITEM_" +
                "5, CVIA_SEC80C_ITEM_6_DESC, CVIA_SEC80C_ITEM_6, CVIA_SEC80C_GROSS_TOTAL, CVIA_SEC8" +
                "0C_DED_TOTAL, CVIA_SEC80CCC_GROSS_AMOUNT, CVIA_SEC80CCC_DED_AMOUNT, CVIA_SEC80CCD_" +
                "GROSS_AMOUNT, CVIA_SEC80CCD_DED_AMOUNT, CVIA_SEC80CCE_TOTAL_DED_AMOUNT, CVIA_OTH_I" +
                "TEM_1_DESC, CVIA_OTH_ITEM_1_GROSS_AMOUNT, CVIA_OTH_ITEM_1_QUAL_AMOUNT, CVIA_OTH_IT" +
                "EM_1_DED_AMOUNT, CVIA_OTH_ITEM_2_DESC, CVIA_OTH_ITEM_2_GROSS_AMOUNT, CVIA_OTH_ITEM" +
                "_2_QUAL_AMOUNT, CVIA_OTH_ITEM_2_DED_AMOUNT, CVIA_OTH_ITEM_3_DESC, CVIA_OTH_ITEM_3_" +
                "GROSS_AMOUNT, CVIA_OTH_ITEM_3_QUAL_AMOUNT, CVIA_OTH_ITEM_3_DED_AMOUNT, CVIA_OTH_IT" +
                "EM_4_DESC, CVIA_OTH_ITEM_4_GROSS_AMOUNT, CVIA_OTH_ITEM_4_QUAL_AMOUNT, CVIA_OTH_ITE" +
                "M_4_DED_AMOUNT, CVIA_OTH_ITEM_5_DESC, CVIA_OTH_ITEM_5_GROSS_AMOUNT, CVIA_OTH_ITEM_" +
                "5_QUAL_AMOUNT, CVIA_OTH_ITEM_5_DED_AMOUNT, CVIA_OTH_DED_TOTAL, CVIA_DED_TOTAL, TOT" +
                "AL_INCOME, TAX_TOTAL_INCOME, SCHG_TOTAL_INCOME, ECESS_TOTAL_INCOME, TAX_PAYABLE_AG" +
                "GREGATE, US_89_LESS, TAX_PAYABLE, TOTAL_TDS_DEDUCTED, SHORTFALL_TAX, ENTRY_MODE, S" +
                "L_NO, CVIA_SEC80CCF_GROSS_AMOUNT, CVIA_SEC80CCF_DED_AMOUNT, TS_LA_ITEM_3_DESC, TS_" +
                "LA_ITEM_3, TS_LA_ITEM_4_DESC, TS_LA_ITEM_4, TS_LA_ITEM_5_DESC, TS_LA_ITEM_5, CVIA_" +
                "SEC80CCG_GROSS_AMOUNT, CVIA_SEC80CCG_DED_AMOUNT, TAXABLE_AMOUNT, REPORTED_TAXABLE_" +
                "AMOUNT, TOTAL_TAX_DEDUCTED_AMOUNT, PREVIOUS_TAX_DEDUCTED_TOTAL, TAX_DEDUCTED_HIGHER" +
                "_RATE, ROUND_OFF_TAXABLE_AMOUNT, PARTY_PAN, PARTY_NAME, TOTAL_INCOME_ROUND_OFF, SU" +
                "PER_ANN_YN, SUPER_ANN_NAME, SUPER_ANN_FROM_DATE, SUPER_ANN_TO_DATE, SUPER_ANN_AMOU" +
                "NT, SUPER_ANN_RATE, SUPER_ANN_TAX, SUPER_ANN_INCOME, RENT_EXCEEDING_YN, LANDLORD_PA" +
                "N_COUNT, LANDLORD_1_PAN, LANDLORD_1_NAME, LANDLORD_2_PAN, LANDLORD_2_NAME, LANDLOR" +
                "D_3_PAN, LANDLORD_3_NAME, LANDLORD_4_PAN, LANDLORD_4_NAME, INTEREST_PAID_TO_LENDER" +
                ", LENDER_PAN_COUNT, LENDER_1_PAN, LENDER_1_NAME, LENDER_2_PAN, LENDER_2_NAME, LEND" +
                "ER_3_PAN, LENDER_3_NAME, LENDER_4_PAN, LENDER_4_NAME, TAX_CREDIT_AMOUNT, US_16_IA," +
                " SEC10_5_AMOUNT, SEC10_10_AMOUNT, SEC10_10A_AMOUNT, SEC10_10AA_AMOUNT, SEC10_13A_AM" +
                "OUNT, SEC10_TOTAL_AMOUNT, CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT, CVIA_TOTAL_80C_80CCC_80" +
                "CCD_1_DED_AMOUNT, CVIA_SEC80CCD_1B_GROSS_AMOUNT, CVIA_SEC80CCD_1B_DED_AMOUNT, CVIA_" +
                "SEC80CCD_2_GROSS_AMOUNT, CVIA_SEC80CCD_2_DED_AMOUNT, CVIA_SEC80D_GROSS_AMOUNT, CVIA_" +
                "SEC80D_DED_AMOUNT, CVIA_SEC80E_GROSS_AMOUNT, CVIA_SEC80E_DED_AMOUNT, CVIA_SEC80G_GR" +
                "OSS_AMOUNT, CVIA_SEC80G_QUAL_AMOUNT, CVIA_SEC80G_DED_AMOUNT, CVIA_SEC80TTA_GROSS_AM" +
                "OUNT, CVIA_SEC80TTA_QUAL_AMOUNT, CVIA_SEC80TTA_DED_AMOUNT, CVIA_OTH_ITEM_6_GROSS_AM" +
                "OUNT, CVIA_OTH_ITEM_6_QUAL_AMOUNT, CVIA_OTH_ITEM_6_DED_AMOUNT, CVIA_OTH_ITEM_6_DESC" +
                ", CVIA_OTH_GROSS_TOTAL, CVIA_OTH_QUAL_TOTAL, REBATE_US_87A_AMOUNT, FORM16B_NEW_FORM" +
                "AT_18_19, TAX_TOTAL_INCOME_B4_REBATE, EMPLOYEE_SERIAL_NO, SECTION_115BAC_FLAG, CVI" +
                "A_SEC80CCH_GROSS_AMOUNT, CVIA_SEC80CCH_DED_AMOUNT, CVIA_SEC80CCH_1_GROSS_AMOUNT, C" +
                "VIA_SEC80CCH_1_DED_AMOUNT, SEC10_14_AMOUNT, TDS_US_192_2B_AMOUNT FROM TRN_SALARY_DE" +
                "TAILS";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        /// <summary>
        /// Loads every row into the caller's table and returns the count the adapter reports. It
        /// points SelectCommand at the shared SELECT on each call, replacing any SelectCommand set
        /// elsewhere on Adapter. DataAdapter.Fill opens a closed connection for the read and closes
        /// it afterwards, leaving an open one open. A null dataTable fails at Clear when
        /// ClearBeforeFill is true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSet7.TRN_SALARY_DETAILSDataTable dataTable) {
            // Reassigned on every call, so Fill always runs slot 0's SELECT even if another
            // command was placed on the adapter since the last call.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                // Clear removes every row regardless of its state, so unsaved edits in the table
                // are lost. For example, a row added but not yet passed to Update is gone after
                // this call.
                dataTable.Clear();
            }
            // With ClearBeforeFill true and 3 rows in the database, the table ends holding exactly
            // those 3 rows and the method returns 3.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Runs the same SELECT into a new typed table it creates and returns, so ClearBeforeFill
        /// plays no part and no existing table of the caller is touched.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual DataSet7.TRN_SALARY_DETAILSDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // A fresh empty table, so the returned rows are exactly those in the database at the
            // time of the read.
            DataSet7.TRN_SALARY_DETAILSDataTable dataTable = new DataSet7.TRN_SALARY_DETAILSDataTable();
            // The row count returned by Fill is not kept; callers that need it read Rows.Count on
            // the returned table.
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        /// <summary>
        /// Sends the table's pending changes through the adapter and returns the number of rows it
        /// reports as saved. Added rows go through InsertCommand with values from each row's
        /// Current version. InitAdapter assigns no update or delete command.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataSet7.TRN_SALARY_DETAILSDataTable dataTable) {
            // By default the adapter accepts each row's changes after a successful insert, so
            // calling Update again with no new edits sends nothing and returns 0.
            return this.Adapter.Update(dataTable);
        }
        
        /// <summary>
        /// Same as the table overload, but it finds the target inside the dataset by the name
        /// "TRN_SALARY_DETAILS", the dataset-side name in the mapping. Other tables in the dataset
        /// are not touched.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataSet7 dataSet) {
            // The string argument selects which dataset table is saved; only rows of that one
            // table are sent.
            return this.Adapter.Update(dataSet, "TRN_SALARY_DETAILS");
        }
        
        /// <summary>
        /// Saves a single row without sending the rest of its table, by handing the array overload
        /// of the adapter a one-element array. A saved added row returns 1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            // Wrapping in an array is what selects the adapter's row-array Update, which needs no
            // table name or mapping lookup.
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        /// <summary>
        /// Saves exactly the rows given, in array order, and returns how many were saved; an empty
        /// array sends nothing and returns 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            // The rows may come from any table of type TRN_SALARY_DETAILS; their values still
            // reach the database through the same positional InsertCommand.
            return this.Adapter.Update(dataRows);
        }
        
        /// <summary>
        /// Writes one row directly, with no DataTable. Each argument is copied into the
        /// InsertCommand parameter at the matching position, then the command runs once. Nullable
        /// and most string arguments become NULL when empty, but a set of required text fields
        /// throws ArgumentNullException and four non-nullable numbers are always written. The
        /// parameter values of the shared InsertCommand are overwritten by every call, including
        /// one that throws partway.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(System.Nullable<int> BASIC_INFO_ID, System.Nullable<int> EMPLOYEE_ID, System.Nullable<System.DateTime> FROM_DATE, System.Nullable<System.DateTime> TO_DATE, System.Nullable<decimal> TS_GS_SEC_17_1, System.Nullable<decimal> TS_GS_SEC_17_2, System.Nullable<decimal> TS_GS_SEC_17_3, System.Nullable<decimal> TS_GS_TOTAL, string TS_LA_ITEM_1_DESC, System.Nullable<decimal> TS_LA_ITEM_1, string TS_LA_ITEM_2_DESC, System.Nullable<decimal> TS_LA_ITEM_2, System.Nullable<decimal> TS_LA_TOTAL, System.Nullable<decimal> TS_BALANCE, System.Nullable<decimal> US_16_EA, System.Nullable<decimal> US_16_TE, System.Nullable<decimal> US_16_AGGREGATE, System.Nullable<decimal> INCOME_CHARGEABLE, string AIS_ITEM_1_DESC, System.Nullable<decimal> AIS_ITEM_1, string AIS_ITEM_2_DESC, System.Nullable<decimal> AIS_ITEM_2, string AIS_ITEM_3_DESC, System.Nullable<decimal> AIS_ITEM_3, string AIS_ITEM_4_DESC, System.Nullable<decimal> AIS_ITEM_4, System.Nullable<decimal> AIS_Total, System.Nullable<decimal> GROSS_TOTAL_INCOME, string CVIA_SEC80C_ITEM_1_DESC, System.Nullable<decimal> CVIA_SEC80C_ITEM_1, string CVIA_SEC80C_ITEM_2_DESC, System.Nullable<decimal> CVIA_SEC80C_ITEM_2, string CVIA_SEC80C_ITEM_3_DESC, System.Nullable<decimal> CVIA_SEC80C_ITEM_3, string CVIA_SEC80C_ITEM_4_DESC, System.Nullable<decimal> CVIA_SEC80C_ITEM_4, string CVIA_SEC80C_ITEM_5_DESC, System.Nullable<decimal> CVIA_SEC80C_ITEM_5, string CVIA_SEC80C_ITEM_6_DESC, System.Nullable<decimal> CVIA_SEC80C_ITEM_6, System.Nullable<decimal> CVIA_SEC80C_GROSS_TOTAL, System.Nullable<decimal> CVIA_SEC80C_DED_TOTAL, System.Nullable<decimal> CVIA_SEC80CCC_GROSS_AMOUNT, System.Nullable<decimal> CVIA_SEC80CCC_DED_AMOUNT, System.Nullable<decimal> CVIA_SEC80CCD_GROSS_AMOUNT, System.Nullable<decimal> CVIA_SEC80CCD_DED_AMOUNT, System.Nullable<decimal> CVIA_SEC80CCE_TOTAL_DED_AMOUNT, string CVIA_OTH_ITEM_1_DESC, System.Nullable<decimal> CVIA_OTH_ITEM_1_GROSS_AMOUNT, System.Nullable<decimal> CVIA_OTH_ITEM_1_QUAL_AMOUNT, System.Nullable<decimal> CVIA_OTH_ITEM_1_DED_AMOUNT, string CVIA_OTH_ITEM_2_DESC, System.Nullable<decimal> CVIA_OTH_ITEM_2_GROSS_AMOUNT, System.Nullable<decimal> CVIA_OTH_ITEM_2_QUAL_AMOUNT, System.Nullable<decimal> CVIA_OTH_ITEM_2_DED_AMOUNT, string CVIA_OTH_ITEM_3_DESC, System.Nullable<decimal> CVIA_OTH_ITEM_3_GROSS_AMOUNT, System.Nullable<decimal> CVIA_OTH_ITEM_3_QUAL_AMOUNT, System.Nullable<decimal> CVIA_OTH_ITEM_3_DED_AMOUNT, string CVIA_OTH_ITEM_4_DESC, System.Nullable<decimal> CVIA_OTH_ITEM_4_GROSS_AMOUNT, System.Nullable<decimal> CVIA_OTH_ITEM_4_QUAL_AMOUNT, System.Nullable<decimal> CVIA_OTH_ITEM_4_DED_AMOUNT, string CVIA_OTH_ITEM_5_DESC, System.Nullable<decimal> CVIA_OTH_ITEM_5_GROSS_AMOUNT, System.Nullable<decimal> CVIA_OTH_ITEM_5_QUAL_AMOUNT, System.Nullable<decimal> CVIA_OTH_ITEM_5_DED_AMOUNT, System.Nullable<decimal> CVIA_OTH_DED_TOTAL, System.Nullable<decimal> CVIA_DED_TOTAL, System.Nullable<decimal> TOTAL_INCOME, System.Nullable<decimal> TAX_TOTAL_INCOME, System.Nullable<decimal> SCHG_TOTAL_INCOME, System.Nullable<decimal> ECESS_TOTAL_INCOME, System.Nullable<decimal> TAX_PAYABLE_AGGREGATE, System.Nullable<decimal> US_89_LESS, System.Nullable<decimal> TAX_PAYABLE, System.Nullable<decimal> TOTAL_TDS_DEDUCTED, System.Nullable<decimal> SHORTFALL_TAX, System.Nullable<int> ENTRY_MODE, System.Nullable<int> SL_NO, System.Nullable<decimal> CVIA_SEC80CCF_GROSS_AMOUNT, System.Nullable<decimal> CVIA_SEC80CCF_DED_AMOUNT, string TS_LA_ITEM_3_DESC, System.Nullable<decimal> TS_LA_ITEM_3, string TS_LA_ITEM_4_DESC, System.Nullable<decimal> TS_LA_ITEM_4, string TS_LA_ITEM_5_DESC, System.Nullable<decimal> TS_LA_ITEM_5, System.Nullable<decimal> CVIA_SEC80CCG_GROSS_AMOUNT, System.Nullable<decimal> CVIA_SEC80CCG_DED_AMOUNT, System.Nullable<decimal> TAXABLE_AMOUNT, System.Nullable<decimal> REPORTED_TAXABLE_AMOUNT, System.Nullable<decimal> TOTAL_TAX_DEDUCTED_AMOUNT, System.Nullable<decimal> PREVIOUS_TAX_DEDUCTED_TOTAL, System.Nullable<double> TAX_DEDUCTED_HIGHER_RATE, double ROUND_OFF_TAXABLE_AMOUNT, string PARTY_PAN, string PARTY_NAME, decimal TOTAL_INCOME_ROUND_OFF, string SUPER_ANN_YN, string SUPER_ANN_NAME, System.Nullable<System.DateTime> SUPER_ANN_FROM_DATE, System.Nullable<System.DateTime> SUPER_ANN_TO_DATE, System.Nullable<decimal> SUPER_ANN_AMOUNT, System.Nullable<decimal> SUPER_ANN_RATE, System.Nullable<decimal> SUPER_ANN_TAX, System.Nullable<decimal> SUPER_ANN_INCOME, string RENT_EXCEEDING_YN, string LANDLORD_PAN_COUNT, string LANDLORD_1_PAN, string LANDLORD_1_NAME, string LANDLORD_2_PAN, string LANDLORD_2_NAME, string LANDLORD_3_PAN, string LANDLORD_3_NAME, string LANDLORD_4_PAN, string LANDLORD_4_NAME, string INTEREST_PAID_TO_LENDER, string LENDER_PAN_COUNT, string LENDER_1_PAN, string LENDER_1_NAME, string LENDER_2_PAN, string LENDER_2_NAME, string LENDER_3_PAN, string LENDER_3_NAME, string LENDER_4_PAN, string LENDER_4_NAME, decimal TAX_CREDIT_AMOUNT, decimal US_16_IA, System.Nullable<decimal> SEC10_5_AMOUNT, System.Nullable<decimal> SEC10_10_AMOUNT, System.Nullable<decimal> SEC10_10A_AMOUNT, System.Nullable<decimal> SEC10_10AA_AMOUNT, System.Nullable<decimal> SEC10_13A_AMOUNT, System.Nullable<decimal> SEC10_TOTAL_AMOUNT, System.Nullable<decimal> CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT, System.Nullable<decimal> CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT, System.Nullable<decimal> CVIA_SEC80CCD_1B_GROSS_AMOUNT, System.Nullable<decimal> CVIA_SEC80CCD_1B_DED_AMOUNT, System.Nullable<decimal> CVIA_SEC80CCD_2_GROSS_AMOUNT, System.Nullable<decimal> CVIA_SEC80CCD_2_DED_AMOUNT, System.Nullable<decimal> CVIA_SEC80D_GROSS_AMOUNT, System.Nullable<decimal> CVIA_SEC80D_DED_AMOUNT, System.Nullable<decimal> CVIA_SEC80E_GROSS_AMOUNT, System.Nullable<decimal> CVIA_SEC80E_DED_AMOUNT, System.Nullable<decimal> CVIA_SEC80G_GROSS_AMOUNT, System.Nullable<decimal> CVIA_SEC80G_QUAL_AMOUNT, System.Nullable<decimal> CVIA_SEC80G_DED_AMOUNT, System.Nullable<decimal> CVIA_SEC80TTA_GROSS_AMOUNT, System.Nullable<decimal> CVIA_SEC80TTA_QUAL_AMOUNT, System.Nullable<decimal> CVIA_SEC80TTA_DED_AMOUNT, System.Nullable<decimal> CVIA_OTH_ITEM_6_GROSS_AMOUNT, System.Nullable<decimal> CVIA_OTH_ITEM_6_QUAL_AMOUNT, System.Nullable<decimal> CVIA_OTH_ITEM_6_DED_AMOUNT, string CVIA_OTH_ITEM_6_DESC, System.Nullable<decimal> CVIA_OTH_GROSS_TOTAL, System.Nullable<decimal> CVIA_OTH_QUAL_TOTAL, System.Nullable<decimal> REBATE_US_87A_AMOUNT, System.Nullable<double> FORM16B_NEW_FORMAT_18_19, System.Nullable<double> TAX_TOTAL_INCOME_B4_REBATE, string EMPLOYEE_SERIAL_NO, System.Nullable<double> SECTION_115BAC_FLAG, System.Nullable<decimal> CVIA_SEC80CCH_GROSS_AMOUNT, System.Nullable<decimal> CVIA_SEC80CCH_DED_AMOUNT, System.Nullable<decimal> CVIA_SEC80CCH_1_GROSS_AMOUNT, System.Nullable<decimal> CVIA_SEC80CCH_1_DED_AMOUNT, System.Nullable<decimal> SEC10_14_AMOUNT, System.Nullable<decimal> TDS_US_192_2B_AMOUNT) {
            // The pattern used for every nullable argument: BASIC_INFO_ID = 42 sets Parameters[0]
            // to 42, while a null BASIC_INFO_ID sends DBNull.Value. DBNull.Value is how ADO.NET
            // sends NULL; a parameter Value left as a plain C# null is not treated as NULL by the
            // provider.
            if ((BASIC_INFO_ID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[0].Value = ((int)(BASIC_INFO_ID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = global::System.DBNull.Value;
            }
            // EMPLOYEE_ID goes to index 1; no check ties it to BASIC_INFO_ID or to any existing
            // employee row before the write.
            if ((EMPLOYEE_ID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[1].Value = ((int)(EMPLOYEE_ID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            // Dates are copied as given, time of day included; a null FROM_DATE becomes NULL, and
            // nothing checks that FROM_DATE comes before TO_DATE.
            if ((FROM_DATE.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[2].Value = ((System.DateTime)(FROM_DATE.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((TO_DATE.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[3].Value = ((System.DateTime)(TO_DATE.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            // TS_GS_SEC_17_1 to TS_GS_TOTAL, indexes 4 to 7, are stored independently; Insert does
            // no arithmetic. Parts of 100, 20 and 5 are stored with a total of 125 only if the
            // caller passes 125 as TS_GS_TOTAL.
            if ((TS_GS_SEC_17_1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[4].Value = ((decimal)(TS_GS_SEC_17_1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((TS_GS_SEC_17_2.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[5].Value = ((decimal)(TS_GS_SEC_17_2.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((TS_GS_SEC_17_3.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[6].Value = ((decimal)(TS_GS_SEC_17_3.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((TS_GS_TOTAL.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[7].Value = ((decimal)(TS_GS_TOTAL.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            // For strings the test is inverted, checking for null first. A null description
            // becomes NULL, and any non-null text is sent unchanged as VarWChar, with no trimming
            // or length check here.
            if ((TS_LA_ITEM_1_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(TS_LA_ITEM_1_DESC));
            }
            // TS_LA_ITEM_1 at index 9 directly follows its description at 8; the amounts and
            // descriptions of items 1 and 2 alternate through index 11.
            if ((TS_LA_ITEM_1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[9].Value = ((decimal)(TS_LA_ITEM_1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((TS_LA_ITEM_2_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = ((string)(TS_LA_ITEM_2_DESC));
            }
            if ((TS_LA_ITEM_2.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[11].Value = ((decimal)(TS_LA_ITEM_2.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((TS_LA_TOTAL.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[12].Value = ((decimal)(TS_LA_TOTAL.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            // TS_BALANCE at index 13 is written as passed; its relation to TS_GS_TOTAL at 7 and
            // TS_LA_TOTAL at 12 is not checked here.
            if ((TS_BALANCE.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((decimal)(TS_BALANCE.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((US_16_EA.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((decimal)(US_16_EA.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((US_16_TE.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[15].Value = ((decimal)(US_16_TE.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((US_16_AGGREGATE.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[16].Value = ((decimal)(US_16_AGGREGATE.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((INCOME_CHARGEABLE.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[17].Value = ((decimal)(INCOME_CHARGEABLE.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            // The four AIS items alternate description and amount from index 18 to 25, each
            // description becoming NULL when null.
            if ((AIS_ITEM_1_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = ((string)(AIS_ITEM_1_DESC));
            }
            if ((AIS_ITEM_1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((decimal)(AIS_ITEM_1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((AIS_ITEM_2_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = ((string)(AIS_ITEM_2_DESC));
            }
            if ((AIS_ITEM_2.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[21].Value = ((decimal)(AIS_ITEM_2.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((AIS_ITEM_3_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = ((string)(AIS_ITEM_3_DESC));
            }
            if ((AIS_ITEM_3.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[23].Value = ((decimal)(AIS_ITEM_3.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((AIS_ITEM_4_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = ((string)(AIS_ITEM_4_DESC));
            }
            if ((AIS_ITEM_4.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((decimal)(AIS_ITEM_4.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            // AIS_Total at index 26 is the caller's value, not a sum of the four AIS amounts.
            if ((AIS_Total.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((decimal)(AIS_Total.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            // GROSS_TOTAL_INCOME, index 27, is stored as passed, like every other total in this
            // method.
            if ((GROSS_TOTAL_INCOME.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[27].Value = ((decimal)(GROSS_TOTAL_INCOME.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            // The six CVIA_SEC80C items alternate description and amount from index 28 to 39, so
            // item n's description sits at 26 + 2n and its amount at 27 + 2n; item 3, for example,
            // uses 32 and 33.
            if ((CVIA_SEC80C_ITEM_1_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = ((string)(CVIA_SEC80C_ITEM_1_DESC));
            }
            if ((CVIA_SEC80C_ITEM_1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[29].Value = ((decimal)(CVIA_SEC80C_ITEM_1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80C_ITEM_2_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = ((string)(CVIA_SEC80C_ITEM_2_DESC));
            }
            if ((CVIA_SEC80C_ITEM_2.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[31].Value = ((decimal)(CVIA_SEC80C_ITEM_2.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80C_ITEM_3_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = ((string)(CVIA_SEC80C_ITEM_3_DESC));
            }
            if ((CVIA_SEC80C_ITEM_3.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((decimal)(CVIA_SEC80C_ITEM_3.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80C_ITEM_4_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = ((string)(CVIA_SEC80C_ITEM_4_DESC));
            }
            if ((CVIA_SEC80C_ITEM_4.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((decimal)(CVIA_SEC80C_ITEM_4.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80C_ITEM_5_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = ((string)(CVIA_SEC80C_ITEM_5_DESC));
            }
            if ((CVIA_SEC80C_ITEM_5.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((decimal)(CVIA_SEC80C_ITEM_5.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80C_ITEM_6_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = ((string)(CVIA_SEC80C_ITEM_6_DESC));
            }
            if ((CVIA_SEC80C_ITEM_6.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[39].Value = ((decimal)(CVIA_SEC80C_ITEM_6.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            // CVIA_SEC80C_GROSS_TOTAL at 40 and CVIA_SEC80C_DED_TOTAL at 41 are separate columns;
            // either can be NULL while the item amounts are set.
            if ((CVIA_SEC80C_GROSS_TOTAL.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[40].Value = ((decimal)(CVIA_SEC80C_GROSS_TOTAL.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80C_DED_TOTAL.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((decimal)(CVIA_SEC80C_DED_TOTAL.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80CCC_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((decimal)(CVIA_SEC80CCC_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80CCC_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[43].Value = ((decimal)(CVIA_SEC80CCC_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80CCD_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[44].Value = ((decimal)(CVIA_SEC80CCD_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80CCD_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[45].Value = ((decimal)(CVIA_SEC80CCD_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            // CVIA_SEC80CCE_TOTAL_DED_AMOUNT at index 46 closes the run of 80C-related fields; its
            // gross counterpart is much later, at 135.
            if ((CVIA_SEC80CCE_TOTAL_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[46].Value = ((decimal)(CVIA_SEC80CCE_TOTAL_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            // Each of the five CVIA_OTH items uses four slots in the order DESC, GROSS, QUAL, DED,
            // starting at 47 + 4(n − 1). Item 1 uses 47 to 50, item 2 uses 51 to 54, and item 5
            // ends at 66.
            if ((CVIA_OTH_ITEM_1_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = ((string)(CVIA_OTH_ITEM_1_DESC));
            }
            if ((CVIA_OTH_ITEM_1_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[48].Value = ((decimal)(CVIA_OTH_ITEM_1_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((CVIA_OTH_ITEM_1_QUAL_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[49].Value = ((decimal)(CVIA_OTH_ITEM_1_QUAL_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((CVIA_OTH_ITEM_1_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[50].Value = ((decimal)(CVIA_OTH_ITEM_1_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((CVIA_OTH_ITEM_2_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[51].Value = ((string)(CVIA_OTH_ITEM_2_DESC));
            }
            if ((CVIA_OTH_ITEM_2_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[52].Value = ((decimal)(CVIA_OTH_ITEM_2_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((CVIA_OTH_ITEM_2_QUAL_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[53].Value = ((decimal)(CVIA_OTH_ITEM_2_QUAL_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            if ((CVIA_OTH_ITEM_2_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[54].Value = ((decimal)(CVIA_OTH_ITEM_2_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((CVIA_OTH_ITEM_3_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[55].Value = ((string)(CVIA_OTH_ITEM_3_DESC));
            }
            if ((CVIA_OTH_ITEM_3_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[56].Value = ((decimal)(CVIA_OTH_ITEM_3_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((CVIA_OTH_ITEM_3_QUAL_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[57].Value = ((decimal)(CVIA_OTH_ITEM_3_QUAL_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            if ((CVIA_OTH_ITEM_3_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[58].Value = ((decimal)(CVIA_OTH_ITEM_3_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((CVIA_OTH_ITEM_4_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[59].Value = ((string)(CVIA_OTH_ITEM_4_DESC));
            }
            if ((CVIA_OTH_ITEM_4_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[60].Value = ((decimal)(CVIA_OTH_ITEM_4_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((CVIA_OTH_ITEM_4_QUAL_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[61].Value = ((decimal)(CVIA_OTH_ITEM_4_QUAL_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            if ((CVIA_OTH_ITEM_4_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[62].Value = ((decimal)(CVIA_OTH_ITEM_4_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            if ((CVIA_OTH_ITEM_5_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[63].Value = ((string)(CVIA_OTH_ITEM_5_DESC));
            }
            if ((CVIA_OTH_ITEM_5_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[64].Value = ((decimal)(CVIA_OTH_ITEM_5_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((CVIA_OTH_ITEM_5_QUAL_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[65].Value = ((decimal)(CVIA_OTH_ITEM_5_QUAL_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((CVIA_OTH_ITEM_5_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[66].Value = ((decimal)(CVIA_OTH_ITEM_5_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            // CVIA_OTH_DED_TOTAL at 67 and CVIA_DED_TOTAL at 68 follow the items; as elsewhere, no
            // total is recomputed here.
            if ((CVIA_OTH_DED_TOTAL.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[67].Value = ((decimal)(CVIA_OTH_DED_TOTAL.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            if ((CVIA_DED_TOTAL.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[68].Value = ((decimal)(CVIA_DED_TOTAL.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            // TOTAL_INCOME through SHORTFALL_TAX fill indexes 69 to 77 in that fixed order, each
            // nullable decimal sent as NULL when empty.
            if ((TOTAL_INCOME.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[69].Value = ((decimal)(TOTAL_INCOME.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            if ((TAX_TOTAL_INCOME.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[70].Value = ((decimal)(TAX_TOTAL_INCOME.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            if ((SCHG_TOTAL_INCOME.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[71].Value = ((decimal)(SCHG_TOTAL_INCOME.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            if ((ECESS_TOTAL_INCOME.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[72].Value = ((decimal)(ECESS_TOTAL_INCOME.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((TAX_PAYABLE_AGGREGATE.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[73].Value = ((decimal)(TAX_PAYABLE_AGGREGATE.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            if ((US_89_LESS.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[74].Value = ((decimal)(US_89_LESS.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            if ((TAX_PAYABLE.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[75].Value = ((decimal)(TAX_PAYABLE.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            if ((TOTAL_TDS_DEDUCTED.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[76].Value = ((decimal)(TOTAL_TDS_DEDUCTED.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            if ((SHORTFALL_TAX.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[77].Value = ((decimal)(SHORTFALL_TAX.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            // ENTRY_MODE is an int cast into Parameters[78]; any int is accepted, and no range of
            // valid modes is enforced here.
            if ((ENTRY_MODE.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[78].Value = ((int)(ENTRY_MODE.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            if ((SL_NO.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[79].Value = ((int)(SL_NO.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80CCF_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[80].Value = ((decimal)(CVIA_SEC80CCF_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80CCF_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[81].Value = ((decimal)(CVIA_SEC80CCF_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            // The third to fifth TS_LA items sit at 82 to 87, far from items 1 and 2 at 8 to 11,
            // matching their place in the INSERT list. Moving them next to items 1 and 2 in one
            // list alone would misalign every value after them.
            if ((TS_LA_ITEM_3_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[82].Value = ((string)(TS_LA_ITEM_3_DESC));
            }
            if ((TS_LA_ITEM_3.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[83].Value = ((decimal)(TS_LA_ITEM_3.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            if ((TS_LA_ITEM_4_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[84].Value = ((string)(TS_LA_ITEM_4_DESC));
            }
            if ((TS_LA_ITEM_4.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[85].Value = ((decimal)(TS_LA_ITEM_4.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            if ((TS_LA_ITEM_5_DESC == null)) {
                this.Adapter.InsertCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[86].Value = ((string)(TS_LA_ITEM_5_DESC));
            }
            if ((TS_LA_ITEM_5.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[87].Value = ((decimal)(TS_LA_ITEM_5.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80CCG_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[88].Value = ((decimal)(CVIA_SEC80CCG_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80CCG_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[89].Value = ((decimal)(CVIA_SEC80CCG_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[89].Value = global::System.DBNull.Value;
            }
            // TAXABLE_AMOUNT to PREVIOUS_TAX_DEDUCTED_TOTAL fill 90 to 93 as nullable decimals.
            if ((TAXABLE_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[90].Value = ((decimal)(TAXABLE_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            if ((REPORTED_TAXABLE_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[91].Value = ((decimal)(REPORTED_TAXABLE_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[91].Value = global::System.DBNull.Value;
            }
            if ((TOTAL_TAX_DEDUCTED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[92].Value = ((decimal)(TOTAL_TAX_DEDUCTED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[92].Value = global::System.DBNull.Value;
            }
            if ((PREVIOUS_TAX_DEDUCTED_TOTAL.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[93].Value = ((decimal)(PREVIOUS_TAX_DEDUCTED_TOTAL.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[93].Value = global::System.DBNull.Value;
            }
            // TAX_DEDUCTED_HIGHER_RATE at 94 is cast to double to match its Double parameter, not
            // to decimal like the amounts before it.
            if ((TAX_DEDUCTED_HIGHER_RATE.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[94].Value = ((double)(TAX_DEDUCTED_HIGHER_RATE.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[94].Value = global::System.DBNull.Value;
            }
            // ROUND_OFF_TAXABLE_AMOUNT is a non-nullable double, so it is written without a check
            // and this method can never store NULL in that column; passing 0.0 stores 0.
            this.Adapter.InsertCommand.Parameters[95].Value = ((double)(ROUND_OFF_TAXABLE_AMOUNT));
            // The first required text argument. A null PARTY_PAN throws ArgumentNullException
            // naming the argument before the connection is opened, so nothing is written.
            // Parameters[0] to [95] have already been set to this call's values, though.
            if ((PARTY_PAN == null)) {
                throw new global::System.ArgumentNullException("PARTY_PAN");
            }
            else {
                this.Adapter.InsertCommand.Parameters[96].Value = ((string)(PARTY_PAN));
            }
            // PARTY_NAME, index 97, follows the same rule: a string must be supplied, so callers
            // with no name pass some text.
            if ((PARTY_NAME == null)) {
                throw new global::System.ArgumentNullException("PARTY_NAME");
            }
            else {
                this.Adapter.InsertCommand.Parameters[97].Value = ((string)(PARTY_NAME));
            }
            // TOTAL_INCOME_ROUND_OFF is a non-nullable decimal, so index 98 always receives a
            // number.
            this.Adapter.InsertCommand.Parameters[98].Value = ((decimal)(TOTAL_INCOME_ROUND_OFF));
            // SUPER_ANN_YN and SUPER_ANN_NAME, indexes 99 and 100, are required strings. A caller
            // must supply text for them even when the other SUPER_ANN arguments are null.
            if ((SUPER_ANN_YN == null)) {
                throw new global::System.ArgumentNullException("SUPER_ANN_YN");
            }
            else {
                this.Adapter.InsertCommand.Parameters[99].Value = ((string)(SUPER_ANN_YN));
            }
            // SUPER_ANN_NAME at index 100 throws on null just like SUPER_ANN_YN, so both checks
            // must pass before the dates and amounts are set.
            if ((SUPER_ANN_NAME == null)) {
                throw new global::System.ArgumentNullException("SUPER_ANN_NAME");
            }
            else {
                this.Adapter.InsertCommand.Parameters[100].Value = ((string)(SUPER_ANN_NAME));
            }
            // The SUPER_ANN dates at 101 and 102 and amounts at 103 to 106 are nullable again,
            // unlike the two text fields just before them.
            if ((SUPER_ANN_FROM_DATE.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[101].Value = ((System.DateTime)(SUPER_ANN_FROM_DATE.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[101].Value = global::System.DBNull.Value;
            }
            if ((SUPER_ANN_TO_DATE.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[102].Value = ((System.DateTime)(SUPER_ANN_TO_DATE.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[102].Value = global::System.DBNull.Value;
            }
            if ((SUPER_ANN_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[103].Value = ((decimal)(SUPER_ANN_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[103].Value = global::System.DBNull.Value;
            }
            // SUPER_ANN_RATE is passed as decimal into a Currency parameter, so a rate such as
            // 0.125 keeps its fraction up to four decimal places.
            if ((SUPER_ANN_RATE.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[104].Value = ((decimal)(SUPER_ANN_RATE.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[104].Value = global::System.DBNull.Value;
            }
            if ((SUPER_ANN_TAX.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[105].Value = ((decimal)(SUPER_ANN_TAX.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[105].Value = global::System.DBNull.Value;
            }
            if ((SUPER_ANN_INCOME.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[106].Value = ((decimal)(SUPER_ANN_INCOME.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[106].Value = global::System.DBNull.Value;
            }
            // RENT_EXCEEDING_YN at index 107 is a required string; null throws before any landlord
            // field is set.
            if ((RENT_EXCEEDING_YN == null)) {
                throw new global::System.ArgumentNullException("RENT_EXCEEDING_YN");
            }
            else {
                this.Adapter.InsertCommand.Parameters[107].Value = ((string)(RENT_EXCEEDING_YN));
            }
            // LANDLORD_PAN_COUNT is taken as a string and stored as text, so a count of two is
            // passed as "2".
            if ((LANDLORD_PAN_COUNT == null)) {
                throw new global::System.ArgumentNullException("LANDLORD_PAN_COUNT");
            }
            else {
                this.Adapter.InsertCommand.Parameters[108].Value = ((string)(LANDLORD_PAN_COUNT));
            }
            // All four landlord PAN and name pairs, 109 to 116, are required. A row with one
            // landlord still needs strings for the other three; a null LANDLORD_2_PAN throws even
            // then.
            if ((LANDLORD_1_PAN == null)) {
                throw new global::System.ArgumentNullException("LANDLORD_1_PAN");
            }
            else {
                this.Adapter.InsertCommand.Parameters[109].Value = ((string)(LANDLORD_1_PAN));
            }
            if ((LANDLORD_1_NAME == null)) {
                throw new global::System.ArgumentNullException("LANDLORD_1_NAME");
            }
            else {
                this.Adapter.InsertCommand.Parameters[110].Value = ((string)(LANDLORD_1_NAME));
            }
            if ((LANDLORD_2_PAN == null)) {
                throw new global::System.ArgumentNullException("LANDLORD_2_PAN");
            }
            else {
                this.Adapter.InsertCommand.Parameters[111].Value = ((string)(LANDLORD_2_PAN));
            }
            if ((LANDLORD_2_NAME == null)) {
                throw new global::System.ArgumentNullException("LANDLORD_2_NAME");
            }
            else {
                this.Adapter.InsertCommand.Parameters[112].Value = ((string)(LANDLORD_2_NAME));
            }
            if ((LANDLORD_3_PAN == null)) {
                throw new global::System.ArgumentNullException("LANDLORD_3_PAN");
            }
            else {
                this.Adapter.InsertCommand.Parameters[113].Value = ((string)(LANDLORD_3_PAN));
            }
            if ((LANDLORD_3_NAME == null)) {
                throw new global::System.ArgumentNullException("LANDLORD_3_NAME");
            }
            else {
                this.Adapter.InsertCommand.Parameters[114].Value = ((string)(LANDLORD_3_NAME));
            }
            if ((LANDLORD_4_PAN == null)) {
                throw new global::System.ArgumentNullException("LANDLORD_4_PAN");
            }
            else {
                this.Adapter.InsertCommand.Parameters[115].Value = ((string)(LANDLORD_4_PAN));
            }
            if ((LANDLORD_4_NAME == null)) {
                throw new global::System.ArgumentNullException("LANDLORD_4_NAME");
            }
            else {
                this.Adapter.InsertCommand.Parameters[116].Value = ((string)(LANDLORD_4_NAME));
            }
            // INTEREST_PAID_TO_LENDER, index 117, is a required string and is stored as text, not
            // as an amount.
            if ((INTEREST_PAID_TO_LENDER == null)) {
                throw new global::System.ArgumentNullException("INTEREST_PAID_TO_LENDER");
            }
            else {
                this.Adapter.InsertCommand.Parameters[117].Value = ((string)(INTEREST_PAID_TO_LENDER));
            }
            // LENDER_PAN_COUNT, index 118, is a required string like LANDLORD_PAN_COUNT.
            if ((LENDER_PAN_COUNT == null)) {
                throw new global::System.ArgumentNullException("LENDER_PAN_COUNT");
            }
            else {
                this.Adapter.InsertCommand.Parameters[118].Value = ((string)(LENDER_PAN_COUNT));
            }
            // The four lender PAN and name pairs, 119 to 126, are all required, so unused lender
            // slots still need non-null strings.
            if ((LENDER_1_PAN == null)) {
                throw new global::System.ArgumentNullException("LENDER_1_PAN");
            }
            else {
                this.Adapter.InsertCommand.Parameters[119].Value = ((string)(LENDER_1_PAN));
            }
            if ((LENDER_1_NAME == null)) {
                throw new global::System.ArgumentNullException("LENDER_1_NAME");
            }
            else {
                this.Adapter.InsertCommand.Parameters[120].Value = ((string)(LENDER_1_NAME));
            }
            if ((LENDER_2_PAN == null)) {
                throw new global::System.ArgumentNullException("LENDER_2_PAN");
            }
            else {
                this.Adapter.InsertCommand.Parameters[121].Value = ((string)(LENDER_2_PAN));
            }
            if ((LENDER_2_NAME == null)) {
                throw new global::System.ArgumentNullException("LENDER_2_NAME");
            }
            else {
                this.Adapter.InsertCommand.Parameters[122].Value = ((string)(LENDER_2_NAME));
            }
            if ((LENDER_3_PAN == null)) {
                throw new global::System.ArgumentNullException("LENDER_3_PAN");
            }
            else {
                this.Adapter.InsertCommand.Parameters[123].Value = ((string)(LENDER_3_PAN));
            }
            if ((LENDER_3_NAME == null)) {
                throw new global::System.ArgumentNullException("LENDER_3_NAME");
            }
            else {
                this.Adapter.InsertCommand.Parameters[124].Value = ((string)(LENDER_3_NAME));
            }
            if ((LENDER_4_PAN == null)) {
                throw new global::System.ArgumentNullException("LENDER_4_PAN");
            }
            else {
                this.Adapter.InsertCommand.Parameters[125].Value = ((string)(LENDER_4_PAN));
            }
            if ((LENDER_4_NAME == null)) {
                throw new global::System.ArgumentNullException("LENDER_4_NAME");
            }
            else {
                this.Adapter.InsertCommand.Parameters[126].Value = ((string)(LENDER_4_NAME));
            }
            // TAX_CREDIT_AMOUNT at 127 and US_16_IA at 128 are non-nullable decimals written
            // unconditionally, so these columns never receive NULL from Insert.
            this.Adapter.InsertCommand.Parameters[127].Value = ((decimal)(TAX_CREDIT_AMOUNT));
            this.Adapter.InsertCommand.Parameters[128].Value = ((decimal)(US_16_IA));
            // The SEC10 amounts fill 129 to 134, with SEC10_TOTAL_AMOUNT last; SEC10_14_AMOUNT, by
            // contrast, sits near the end at 166.
            if ((SEC10_5_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[129].Value = ((decimal)(SEC10_5_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[129].Value = global::System.DBNull.Value;
            }
            if ((SEC10_10_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[130].Value = ((decimal)(SEC10_10_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[130].Value = global::System.DBNull.Value;
            }
            if ((SEC10_10A_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[131].Value = ((decimal)(SEC10_10A_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[131].Value = global::System.DBNull.Value;
            }
            if ((SEC10_10AA_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[132].Value = ((decimal)(SEC10_10AA_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[132].Value = global::System.DBNull.Value;
            }
            if ((SEC10_13A_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[133].Value = ((decimal)(SEC10_13A_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[133].Value = global::System.DBNull.Value;
            }
            if ((SEC10_TOTAL_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[134].Value = ((decimal)(SEC10_TOTAL_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[134].Value = global::System.DBNull.Value;
            }
            // CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT at 135 pairs by name with the deduction total at
            // 46, though the two are far apart in the parameter order.
            if ((CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[135].Value = ((decimal)(CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[135].Value = global::System.DBNull.Value;
            }
            // CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT, index 136, has the longest name in the
            // list; it is spelled identically in the mapping, SELECT and INSERT.
            if ((CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[136].Value = ((decimal)(CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[136].Value = global::System.DBNull.Value;
            }
            // CVIA_SEC80CCD_1B at 137 and 138 and CVIA_SEC80CCD_2 at 139 and 140 are stored in
            // gross-then-deduction order.
            if ((CVIA_SEC80CCD_1B_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[137].Value = ((decimal)(CVIA_SEC80CCD_1B_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[137].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80CCD_1B_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[138].Value = ((decimal)(CVIA_SEC80CCD_1B_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[138].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80CCD_2_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[139].Value = ((decimal)(CVIA_SEC80CCD_2_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[139].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80CCD_2_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[140].Value = ((decimal)(CVIA_SEC80CCD_2_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[140].Value = global::System.DBNull.Value;
            }
            // CVIA_SEC80D at 141 and 142 and CVIA_SEC80E at 143 and 144 are gross and deduction
            // pairs, each half independently nullable.
            if ((CVIA_SEC80D_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[141].Value = ((decimal)(CVIA_SEC80D_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[141].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80D_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[142].Value = ((decimal)(CVIA_SEC80D_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[142].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80E_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[143].Value = ((decimal)(CVIA_SEC80E_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[143].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80E_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[144].Value = ((decimal)(CVIA_SEC80E_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[144].Value = global::System.DBNull.Value;
            }
            // CVIA_SEC80G takes three slots, GROSS, QUAL and DED at 145 to 147; CVIA_SEC80TTA
            // repeats that shape at 148 to 150.
            if ((CVIA_SEC80G_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[145].Value = ((decimal)(CVIA_SEC80G_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[145].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80G_QUAL_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[146].Value = ((decimal)(CVIA_SEC80G_QUAL_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[146].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80G_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[147].Value = ((decimal)(CVIA_SEC80G_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[147].Value = global::System.DBNull.Value;
            }
            // CVIA_SEC80TTA_GROSS_AMOUNT at 148 begins the second three-slot group after 80G.
            if ((CVIA_SEC80TTA_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[148].Value = ((decimal)(CVIA_SEC80TTA_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[148].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80TTA_QUAL_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[149].Value = ((decimal)(CVIA_SEC80TTA_QUAL_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[149].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80TTA_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[150].Value = ((decimal)(CVIA_SEC80TTA_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[150].Value = global::System.DBNull.Value;
            }
            // The three CVIA_OTH_ITEM_6 amounts, 151 to 153, come before their description, the
            // reverse of items 1 to 5.
            if ((CVIA_OTH_ITEM_6_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[151].Value = ((decimal)(CVIA_OTH_ITEM_6_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[151].Value = global::System.DBNull.Value;
            }
            if ((CVIA_OTH_ITEM_6_QUAL_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[152].Value = ((decimal)(CVIA_OTH_ITEM_6_QUAL_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[152].Value = global::System.DBNull.Value;
            }
            if ((CVIA_OTH_ITEM_6_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[153].Value = ((decimal)(CVIA_OTH_ITEM_6_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[153].Value = global::System.DBNull.Value;
            }
            // CVIA_OTH_ITEM_6_DESC throws on null, while the descriptions of items 1 to 5 accept
            // null. Callers that leave item 6 unused must still pass a string.
            if ((CVIA_OTH_ITEM_6_DESC == null)) {
                throw new global::System.ArgumentNullException("CVIA_OTH_ITEM_6_DESC");
            }
            else {
                this.Adapter.InsertCommand.Parameters[154].Value = ((string)(CVIA_OTH_ITEM_6_DESC));
            }
            // CVIA_OTH_GROSS_TOTAL at 155 and CVIA_OTH_QUAL_TOTAL at 156 complete the CVIA_OTH
            // totals begun by CVIA_OTH_DED_TOTAL at 67.
            if ((CVIA_OTH_GROSS_TOTAL.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[155].Value = ((decimal)(CVIA_OTH_GROSS_TOTAL.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[155].Value = global::System.DBNull.Value;
            }
            if ((CVIA_OTH_QUAL_TOTAL.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[156].Value = ((decimal)(CVIA_OTH_QUAL_TOTAL.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[156].Value = global::System.DBNull.Value;
            }
            // REBATE_US_87A_AMOUNT, index 157, is a nullable decimal like the other amounts.
            if ((REBATE_US_87A_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[157].Value = ((decimal)(REBATE_US_87A_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[157].Value = global::System.DBNull.Value;
            }
            // FORM16B_NEW_FORMAT_18_19 is cast to double to match its Double parameter at 158; any
            // double is accepted, with no restriction to particular values.
            if ((FORM16B_NEW_FORMAT_18_19.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[158].Value = ((double)(FORM16B_NEW_FORMAT_18_19.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[158].Value = global::System.DBNull.Value;
            }
            if ((TAX_TOTAL_INCOME_B4_REBATE.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[159].Value = ((double)(TAX_TOTAL_INCOME_B4_REBATE.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[159].Value = global::System.DBNull.Value;
            }
            // EMPLOYEE_SERIAL_NO is a string that becomes NULL when null, unlike the PARTY,
            // landlord and lender strings, which throw.
            if ((EMPLOYEE_SERIAL_NO == null)) {
                this.Adapter.InsertCommand.Parameters[160].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[160].Value = ((string)(EMPLOYEE_SERIAL_NO));
            }
            // SECTION_115BAC_FLAG at 161 is a nullable double; a null argument stores NULL rather
            // than a default value.
            if ((SECTION_115BAC_FLAG.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[161].Value = ((double)(SECTION_115BAC_FLAG.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[161].Value = global::System.DBNull.Value;
            }
            // The four CVIA_SEC80CCH amounts fill 162 to 165 in gross-then-deduction pairs.
            if ((CVIA_SEC80CCH_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[162].Value = ((decimal)(CVIA_SEC80CCH_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[162].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80CCH_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[163].Value = ((decimal)(CVIA_SEC80CCH_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[163].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80CCH_1_GROSS_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[164].Value = ((decimal)(CVIA_SEC80CCH_1_GROSS_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[164].Value = global::System.DBNull.Value;
            }
            if ((CVIA_SEC80CCH_1_DED_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[165].Value = ((decimal)(CVIA_SEC80CCH_1_DED_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[165].Value = global::System.DBNull.Value;
            }
            // SEC10_14_AMOUNT, index 166, is the second-to-last parameter.
            if ((SEC10_14_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[166].Value = ((decimal)(SEC10_14_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[166].Value = global::System.DBNull.Value;
            }
            // TDS_US_192_2B_AMOUNT fills the last slot, 167. After this every parameter holds this
            // call's value and the row is ready to send.
            if ((TDS_US_192_2B_AMOUNT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[167].Value = ((decimal)(TDS_US_192_2B_AMOUNT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[167].Value = global::System.DBNull.Value;
            }
            // The state is captured before any opening so the finally block can restore it. A
            // connection that was Closed on entry is closed again, and one already Open, for
            // example because the caller runs a transaction on it, is left open.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            // Tests the Open bit instead of comparing for equality, since ConnectionState is a
            // flags enum; a state with the Open bit set is treated as open and Open is not called
            // again.
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // Opened only for this call. The try starts after this line, so if Open throws,
                // the finally never runs and there is nothing to close.
                this.Adapter.InsertCommand.Connection.Open();
            }
            try {
                // ExecuteNonQuery returns the number of rows affected; a single-row INSERT
                // normally yields 1, which is passed back unchanged.
                int returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                // Runs even when ExecuteNonQuery throws, so a failed insert does not leave a
                // connection this method opened still open; a connection the caller opened stays
                // open for the caller to close.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
        }
    }
}
