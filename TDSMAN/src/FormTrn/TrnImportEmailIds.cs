/*
 * Drives a two-step import of e-mail ids for employees or deductees of a company chosen from a
 * combo box. The template buttons either build an Excel template through CreateEmployeeMaster or
 * CreateDeducteeMaster, or download a CSV template and open it. Once the user picks a filled file,
 * BtnSave is clicked twice. The first click loads the file into temporary tables and validates it,
 * and the second click writes the ticked rows inside one transaction. The button's Tag records
 * which step comes next, and fields such as blnExcel, intTotalErrors and the SQL function names
 * set during Load carry state between the handlers.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using TDSMAN.Classes;
using J_Var = TDSMAN.Classes.J_Var;

namespace TDSMAN.FormTrn
{
    public partial class TrnImportEmailIds : TDSMAN.FormGen.GenForm
    {
        #region Variable Declaration
        /// <summary>
        /// Created in the constructor after InitializeComponent so that the controls already exist.
        /// _Load records their starting sizes, and each Resize rescales them from those sizes.
        /// </summary>
        private Classes.ResizeForm _form_resize;

        #endregion

        #region Designer

        private TabControl tbcEmailImport;
        private TabPage tbpValidateEmployee;
        private TabPage tbpValidateDeductee;
        private TabPage tbpImportEmployee;
        private Label lblHide;
        private GroupBox grpSelectCompany;
        private ComboBox cmbCompany;
        private Label label1;
        private GroupBox groupBox1;
        private Label lblProgressDisplayMessageEmployee;
        private ProgressBar prgBarEmployee;
        private GroupBox grpEmployeeGetFile;
        private Button btnSelectExcelPathEmployee;
        private TextBox txtExcelPathEmployee;
        private Label lblEmployeeFileCaption;
        private GroupBox grpMain;
        private Label lblMessage2;
        private Label lblMessage1;
        private Label lblMessage;
        private GroupBox groupBox2;
        private Label lblProgressDisplayMessageDeductee;
        private ProgressBar prgBarDeductee;
        private GroupBox grpDeducteeGetFile;
        private Button btnSelectExcelPathDeductee;
        private TextBox txtExcelPathDeductee;
        private Label lblDeducteeFileCaption;
        private GroupBox groupBox5;
        private Label lblNotes3;
        private Label lblNotes2;
        private Label lblNotes1;
        private Button btnGetExcelFileEmployee;
        private Button btnGetExcelFileDeductee;
        private TextBox txtCompany;
        private Label label2;
        private Label lblExistingNoEmployee;
        private Label label7;
        private Label lblEmployeeExcel;
        private Label lblExistingDeductee;
        private GroupBox groupBox6;
        private ProgressBar prgEmployeeImportBar;
        private Label lblCompanyID;
        private DataGridView grdvEmployee;
        private RadioButton radioButton1;
        private RadioButton rbnImportEmployee;
        private RadioButton rbnImportDeductee;
        private TabPage tbpImportDeductee;
        private DataGridView grdvDeductee;
        private Label lblDeducteeExcel;
        private Label label11;
        private GroupBox groupBox7;
        private ProgressBar prgDeducteeImportBar;
        /// <summary>
        /// Menu with .xls and .xlsx choices for creating a template. Only the mouse-click handler
        /// shows it, and only when the database is not SQL Server.
        /// </summary>
        private ContextMenuStrip cntxtMnuStrpSelectExcel;
        private ToolStripMenuItem tlStrpXls;
        private ToolStripMenuItem tlStrpXlsx;
        private GroupBox grpImportFile;
        private RadioButton rbnEmployeeCSV;
        private RadioButton rbnEmployeeExcel;
        private GroupBox groupBox4;
        private RadioButton rbnDeducteeCSV;
        private RadioButton rbnDeducteeExcel;
        private CheckBox chkSelectAllDeductee;
        private CheckBox chkSelectAllEmployee;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Object
        /// <summary>
        /// Database helper used here for row counts, filling the company combo, scalar queries and
        /// the transaction around the final update.
        /// </summary>
        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        DateService dtService = new DateService();
        ExcelService ExcelService = new ExcelService();
        Classes.TDSMAN TdsMan = new Classes.TDSMAN();
        #endregion

        #region Declarations
        String strExcelFolder = "";
        String ExcelFileName = "";
        /// <summary>
        /// Full path of the template built most recently; every template action overwrites it.
        /// </summary>
        String strSourceFile = "";
        String strDestFile = "";
        String strSQL = "";
        String strOrderBy = "";
        String strQuery = "";
        String strCompanyMaster = "Company Master";
        String strEmployeeMaster = "Party Master";
        String strSalaryDetail = "Salary Details";
        String strTempPartyMasterPath = "";
        Boolean blnUpdateTextfileName = true;
        String strExcelPathEmployee = "";
        String strExcelPathDeductee = "";
        /// <summary>
        /// Number of rows in the error validation table after the last validation. Any value above
        /// zero stops the pass and sends the errors back to the user instead of opening the review
        /// grid.
        /// </summary>
        int intTotalErrors = 0;
        Boolean blnOpenTabPage = false;
        /// <summary>
        /// Dialect-specific SQL function names filled in during Load: SUBSTRING, UPPER and LOWER on
        /// SQL Server, and MID, UCASE and LCASE on Access. They stay empty for any other database
        /// type.
        /// </summary>
        string strMidSubString = "";
        string strUpper = "";
        string strLower = "";
        DataSet dsetGridClone = new DataSet();
        /// <summary>
        /// True when the current validation reads an Excel workbook and false when it reads a CSV
        /// file. It is set again at the start of every VALIDATE click.
        /// </summary>
        Boolean blnExcel = false;
        /// <summary>
        /// Path of the CSV file last validated; only the CSV branch of validation sets it.
        /// </summary>
        string strCSVFilePath = "";
        #endregion
        #region Constructor

        /// <summary>
        /// The ResizeForm helper is attached here, and its Load and Resize handlers are wired on
        /// top of whatever InitializeComponent sets up.
        /// </summary>
        public TrnImportEmailIds()
        {
            InitializeComponent();
            //Resizing Form
            _form_resize = new Classes.ResizeForm(this);
            this.Load += new System.EventHandler(_Load);
            this.Resize += new System.EventHandler(_Resize);
        }

        private void _Load(object sender, System.EventArgs e)
        {
            //getting initial size of all controls
            _form_resize._get_initial_size();
        }

        private void _Resize(object sender, System.EventArgs e)
        {
            //resizing controls
            _form_resize._resize();
        }
        #endregion

        #region Events
        /// <summary>
        /// Sizes the form to the primary screen's working area. It then loads the active companies,
        /// sets BtnSave to its first step and picks the SQL function names for the current
        /// database.
        /// </summary>
        private void TrnImportEmailIds_Load(object sender, EventArgs e)
        {
            int iHeight = Screen.PrimaryScreen.WorkingArea.Height;
            int iWidth = Screen.PrimaryScreen.WorkingArea.Width;
            this.ClientSize = new System.Drawing.Size(iWidth, iHeight);

            try
            {
                GC.Collect();
                lblMode.Text = "View Mode";
                // When the company table is empty the query is skipped and the combo stays
                // unfilled.
                if (dmlService.J_ReturnNoOfRows("MST_COMPANY") > 0)
                {
                    // Each entry is displayed as the company name followed by the TAN in square
                    // brackets. The concatenation operator comes from cmnService so the same text
                    // works on both databases.
                    strSQL = " SELECT COMPANY_ID,"
                          + "             COMPANY_NAME " + cmnService.J_ConcateSQLSyntaxOperator() + " ' [' " + cmnService.J_ConcateSQLSyntaxOperator() + " TAN_NO " + cmnService.J_ConcateSQLSyntaxOperator() + " ']'"
                          + "       FROM   MST_COMPANY "
                          + "      WHERE  INACTIVE_FLAG = 0 "
                          + "      ORDER BY COMPANY_NAME ";
                    // If filling the combo fails, the method returns early, and the title,
                    // BtnSave's tag and the dialect function names are left unset.
                    if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCompany, 1, Classes.J_ComboBoxSelectedIndex.YES)) return;
                }
                lblTitle.Text = "Import email id";
                // A Tag of VALIDATE makes the next BtnSave click run the validation step.
                BtnSave.Tag = "VALIDATE";
                if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                {
                    strMidSubString = "SUBSTRING";
                    strUpper = "UPPER";
                    strLower = "LOWER";
                }
                else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                {
                    strMidSubString = "MID";
                    strUpper = "UCASE";
                    strLower = "LCASE";
                }
            }
            catch (Exception ex)
            {
                // An exception here is only shown as a message, and the form stays open.
                cmnService.J_UserMessage(ex.Message);
            }
        }
        

        /// <summary>
        /// For Excel on SQL Server, builds eMailId_Employee.xlsx in the chosen folder. On other
        /// databases this branch does nothing, and the mouse-click handler offers .xls or .xlsx
        /// instead. For CSV, downloads the template under a name not yet used in the folder and
        /// opens it.
        /// </summary>
        private void btnGetExcelFileEmployee_Click(object sender, EventArgs e)
        {
            try
            {
               
                if (rbnEmployeeExcel.Checked)
                {
                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        String ExcelPath = cmnService.J_OpenFolderDialog("Select Destination Folder");
                        // An empty path means the folder dialog was cancelled.
                        if (ExcelPath == "") return;
                        String strFolder = ExcelPath;
                        String strFilename = "eMailId_Employee.xlsx";
                        strSourceFile = System.IO.Path.Combine(strFolder, strFilename);
                        CreateEmployeeMaster(strSourceFile);
                    }

                }
                else if (rbnEmployeeCSV.Checked)
                {
                    String ExcelPath = cmnService.J_OpenFolderDialog("Select Destination Folder");
                    if (ExcelPath == "") return;
                    int iFlag = 0;
                    this.Cursor = Cursors.WaitCursor;
                    String strFilename = "CSV_eMailId_Employee.csv";
                    String strFileList = "CSV_eMailId_Employee";
                    // Appends a counter until the name is free, cutting the last four characters
                    // (".csv") from the current name each time. For example, if
                    // CSV_eMailId_Employee.csv exists it becomes "CSV_eMailId_Employee (1).csv",
                    // and if that also exists it becomes "... (1) (2).csv". When the first name is
                    // free, the loop body changes nothing.
                    do
                    {
                        if (cmnService.J_IsFileExist(System.IO.Path.Combine(ExcelPath, strFilename)))
                        {
                            iFlag = iFlag + 1;
                            strFilename = cmnService.J_Mid(strFilename, 0, strFilename.Length - 4) + " (" + iFlag + ").csv";
                        }
                    } while (cmnService.J_IsFileExist(System.IO.Path.Combine(ExcelPath, strFilename)));

                    // Because the name was made unique above, the download never overwrites an
                    // existing file; the client is disposed when the block ends.
                    using (System.Net.WebClient client = new System.Net.WebClient())
                    {
                        client.DownloadFile("https://downloads.example/Downloads/CSV_eMailId_Employee.csv", System.IO.Path.Combine(ExcelPath, strFilename));
                    }

                    // Brief pause before checking that the downloaded file exists and handing it
                    // to the shell.
                    System.Threading.Thread.Sleep(300);
                    if (System.IO.File.Exists(System.IO.Path.Combine(ExcelPath, strFilename)))
                    {
                        // Starting a process on a file path opens it in the program associated
                        // with .csv files.
                        System.Diagnostics.Process.Start(System.IO.Path.Combine(ExcelPath, strFilename));
                    }
                    else
                    {
                        cmnService.J_UserMessage("File not found");
                    }
                    // The cursor is restored here and in the catch block. An early return after a
                    // cancelled dialog happens before the wait cursor is set.
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception)
            {
                // Any failure, including in the download or in opening the file, produces this one
                // generic message.
                cmnService.J_UserMessage("File creation failed");
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Runs only when the database is not SQL Server, and only for the left mouse button. It
        /// pops up the .xls/.xlsx menu at the click point.
        /// </summary>
        private void btnGetExcelFileEmployee_MouseClick(object sender, MouseEventArgs e)
        {
            if (J_Var.J_pDatabaseType != J_DatabaseType.SqlServer)
            {
                if (e.Button == MouseButtons.Left)
                    cntxtMnuStrpSelectExcel.Show(btnGetExcelFileEmployee, new System.Drawing.Point(e.X, e.Y));
            }
        }
        /// <summary>
        /// Which template gets built depends on rbnImportEmployee or rbnImportDeductee, not on
        /// which Get-file button opened the menu. If neither option is checked, the folder is
        /// chosen but no file is created.
        /// </summary>
        private void tlStrpXls_Click(object sender, EventArgs e)
        {
            String ExcelPath = cmnService.J_OpenFolderDialog("Select Destination Folder to create .xls file.");
            if (ExcelPath == "") return;
            String strFolder = ExcelPath;

            if (rbnImportEmployee.Checked)
            {
                String strFilename = "eMailId_Employee.xls";
                strSourceFile = System.IO.Path.Combine(strFolder, strFilename);
                CreateEmployeeMaster(strSourceFile);
            }
            else if (rbnImportDeductee.Checked)
            {
                String strFilename = "eMailId_Deductee.xls";
                strSourceFile = System.IO.Path.Combine(strFolder, strFilename);
                CreateDeducteeMaster(strSourceFile);
            }
        }

        /// <summary>
        /// Same as the .xls handler, but it writes .xlsx templates.
        /// </summary>
        private void tlStrpXlsx_Click(object sender, EventArgs e)
        {
            String ExcelPath = cmnService.J_OpenFolderDialog("Select Destination Folder to create .xlsx file.");
            if (ExcelPath == "") return;
            String strFolder = ExcelPath;

            if (rbnImportEmployee.Checked)
            {
                String strFilename = "eMailId_Employee.xlsx";
                strSourceFile = System.IO.Path.Combine(strFolder, strFilename);
                CreateEmployeeMaster(strSourceFile);
            }
            else if (rbnImportDeductee.Checked)
            {
                String strFilename = "eMailId_Deductee.xlsx";
                strSourceFile = System.IO.Path.Combine(strFolder, strFilename);
                CreateDeducteeMaster(strSourceFile);
            }
        }

        /// <summary>
        /// Deductee version of the employee template handler, using the deductee file names and
        /// CreateDeducteeMaster.
        /// </summary>
        private void btnGetExcelFileDeductee_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbnDeducteeExcel.Checked)
                {
                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        String ExcelPath = cmnService.J_OpenFolderDialog("Select Destination Folder");
                        if (ExcelPath == "") return;
                        String strFolder = ExcelPath;
                        String strFilename = "eMailId_Deductee.xlsx";
                        strSourceFile = System.IO.Path.Combine(strFolder, strFilename);
                        CreateDeducteeMaster(strSourceFile);
                    }

                }
                else if (rbnDeducteeCSV.Checked)
                {
                    String ExcelPath = cmnService.J_OpenFolderDialog("Select Destination Folder");
                    if (ExcelPath == "") return;
                    int iFlag = 0;
                    this.Cursor = Cursors.WaitCursor;
                    String strFilename = "CSV_eMailId_Deductee.csv";
                    String strFileList = "CSV_eMailId_Deductee";
                    do
                    {
                        if (cmnService.J_IsFileExist(System.IO.Path.Combine(ExcelPath, strFilename)))
                        {
                            iFlag = iFlag + 1;
                            strFilename = cmnService.J_Mid(strFilename, 0, strFilename.Length - 4) + " (" + iFlag + ").csv";
                        }
                    } while (cmnService.J_IsFileExist(System.IO.Path.Combine(ExcelPath, strFilename)));

                    using (System.Net.WebClient client = new System.Net.WebClient())
                    {
                        client.DownloadFile("https://downloads.example/Downloads/CSV_eMailId_Deductee.csv", System.IO.Path.Combine(ExcelPath, strFilename));
                    }

                    System.Threading.Thread.Sleep(300);
                    if (System.IO.File.Exists(System.IO.Path.Combine(ExcelPath, strFilename)))
                    {
                        System.Diagnostics.Process.Start(System.IO.Path.Combine(ExcelPath, strFilename));
                    }
                    else
                    {
                        cmnService.J_UserMessage("File not found");
                    }
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception)
            {
                cmnService.J_UserMessage("Excel file creation failed");
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// For edition types 8, 17 and 38 the Excel dialog offers only .xlsx; other editions also
        /// accept .xls. If neither format option is checked, the stored path keeps its previous
        /// value.
        /// </summary>
        private void btnSelectExcelPathEmployee_Click(object sender, EventArgs e)
        {
            if (rbnEmployeeExcel.Checked)
            {
                if (TDSMAN.Classes.TDSMAN.T_pEditionType == 8 || TDSMAN.Classes.TDSMAN.T_pEditionType == 17 || TDSMAN.Classes.TDSMAN.T_pEditionType == 38)
                    strExcelPathEmployee = cmnService.J_OpenFileDialog("Excel File | *.xlsx", "Excel File | *.xlsx", "Choose the Excel File to import");
                else
                    strExcelPathEmployee = cmnService.J_OpenFileDialog("Excel File | *.xls; *.xlsx", "Excel File | *.xls; *.xlsx", "Choose the Excel File to import");
            }
            else if (rbnEmployeeCSV.Checked)
            {
                strExcelPathEmployee = cmnService.J_OpenFileDialog("CSV File | *.csv", "CSV File | *.csv", "Choose the CSV File to import");
            }

            // The text box is updated only for a non-empty result, so a cancelled dialog leaves
            // the shown path as it was.
            if (strExcelPathEmployee != "") txtExcelPathEmployee.Text = strExcelPathEmployee;
        }

        /// <summary>
        /// Deductee version of the employee file picker, with the same edition filter and the same
        /// rule for a cancelled dialog.
        /// </summary>
        private void btnSelectExcelPathDeductee_Click(object sender, EventArgs e)
        {
            if (rbnDeducteeExcel.Checked)
            {
                if (TDSMAN.Classes.TDSMAN.T_pEditionType == 8 || TDSMAN.Classes.TDSMAN.T_pEditionType == 17 || TDSMAN.Classes.TDSMAN.T_pEditionType == 38)
                    strExcelPathDeductee = cmnService.J_OpenFileDialog("Excel File | *.xlsx", "Excel File | *.xlsx", "Choose the Excel File to import");
                else
                    strExcelPathDeductee = cmnService.J_OpenFileDialog("Excel File | *.xls; *.xlsx", "Excel File | *.xls; *.xlsx", "Choose the Excel File to import");
            }
            else if (rbnDeducteeCSV.Checked)
            {
                strExcelPathDeductee = cmnService.J_OpenFileDialog("CSV File | *.csv", "CSV File | *.csv", "Choose the CSV File to import");
            }

            if (strExcelPathDeductee != "") txtExcelPathDeductee.Text = strExcelPathDeductee;
        }

        /// <summary>
        /// Tag VALIDATE: reads the chosen file into the temporary party table and checks it; with
        /// errors they are written back (a sheet in the workbook, or a .htm beside the CSV file),
        /// without errors the review grid opens and the button turns to IMPORT. Tag IMPORT:
        /// updates the e-mail ids of the ticked rows.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToString(BtnSave.Tag) == "VALIDATE")
                {
                    // The format flag comes from the radio pair of the selected import kind. For
                    // example, Deductee with CSV selected gives false.
                    blnExcel = rbnImportEmployee.Checked ? rbnEmployeeExcel.Checked : rbnDeducteeExcel.Checked;
                    // A failed field check returns before the cursor changes, so nothing needs
                    // restoring.
                    if (!ValidateFields()) return;
                    string strFilePath = rbnImportEmployee.Checked ? txtExcelPathEmployee.Text.Trim() : txtExcelPathDeductee.Text.Trim();

                    this.Cursor = Cursors.WaitCursor;
                    // Only workbooks get a structure check; CSV files go straight to the temporary
                    // tables.
                    if (blnExcel && !CheckExcelStructure(strFilePath))
                    {
                        this.Cursor = Cursors.Default;
                        cmnService.J_UserMessage("Selected file is invalid.\nPlease get the latest Excel file.", MessageBoxIcon.Warning);
                        return;
                    }

                    // The routine that creates the temporary tables depends on the database type.
                    // If it fails, blnRead stays false and the generic failure below is reported.
                    bool blnTables = J_Var.J_pDatabaseType == J_DatabaseType.SqlServer ? CREATE_TEMP_TABLES_SQL() : CREATE_TEMP_TABLES();
                    bool blnRead = false;
                    if (blnTables)
                    {
                        if (blnExcel)
                            blnRead = GET_DATA_FROM_EXCEL_ACCESS(strFilePath);
                        else
                        {
                            strCSVFilePath = strFilePath;
                            blnRead = GET_DATA_FROM_CSV_ACCESS(strFilePath);
                        }
                    }
                    // Because of short-circuiting, VALIDATE_DATA runs only after the read
                    // succeeded.
                    if (!blnRead || !VALIDATE_DATA())
                    {
                        this.Cursor = Cursors.Default;
                        cmnService.J_UserMessage("Import Failed!");
                        return;
                    }

                    // The count comes back as a scalar, goes through a string and is converted to
                    // an int. It counts every row the validation wrote to the error table.
                    intTotalErrors = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_ERR_VALIDATION)));
                    if (intTotalErrors > 0)
                    {
                        if (blnExcel)
                        {
                            // The old error sheet is deleted first so that a rerun replaces it
                            // instead of adding a second one. Errors are written only if creating
                            // the new sheet succeeded.
                            DELETE_WORKSHEET(strFilePath, "Error Validations");
                            if (CREATE_NEW_WORKSHEET(strFilePath, "Error Validations")) WRITE_ERROR_WORKSHEET(strFilePath);
                        }
                        else
                            WRITE_ERROR_HTML(strFilePath);
                        this.Cursor = Cursors.Default;
                        // For a CSV file the message names the .htm path beside it; for example,
                        // C:\data\list.csv points to C:\data\list.htm.
                        cmnService.J_UserMessage(intTotalErrors + " error(s) found.\nThey are listed in " + (blnExcel ? "the sheet 'Error Validations' of " + strFilePath : System.IO.Path.ChangeExtension(strFilePath, ".htm")), MessageBoxIcon.Warning);
                        return;
                    }

                    // With no errors, the review interface for the chosen kind is prepared and its
                    // grid filled. If preparation fails, the Tag stays VALIDATE.
                    if (rbnImportEmployee.Checked)
                    {
                        if (!LOAD_IMPORT_INTERFACE_EMPLOYEE()) { this.Cursor = Cursors.Default; return; }
                        LoadEmployeeMasterGrid();
                    }
                    else
                    {
                        if (!LOAD_IMPORT_INTERFACE_DEDUCTEE()) { this.Cursor = Cursors.Default; return; }
                        LoadDeducteeMasterGrid();
                    }
                    // Flipping the Tag arms the second step, so the next click performs the
                    // update.
                    BtnSave.Tag = "IMPORT";
                    BtnSave.Text = "&Import";
                    this.Cursor = Cursors.Default;
                }
                else if (Convert.ToString(BtnSave.Tag) == "IMPORT")
                {
                    // Answering No leaves the data unchanged and keeps the Tag at IMPORT, so the
                    // user can click again.
                    if (cmnService.J_UserMessage("Update the e-mail ids of the ticked rows?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                    this.Cursor = Cursors.WaitCursor;
                    // The update runs inside one transaction, so a false result rolls back every
                    // row. The Tag stays IMPORT, which lets the user retry.
                    dmlService.J_BeginTransaction();
                    if (!(rbnImportEmployee.Checked ? UPDATE_EMPLOYEE_EMAIL() : UPDATE_DEDUCTEE_EMAIL()))
                    {
                        dmlService.J_Rollback();
                        this.Cursor = Cursors.Default;
                        cmnService.J_UserMessage("Import Failed!");
                        return;
                    }
                    // The temporary tables are dropped only after a commit; on failure they are
                    // kept.
                    dmlService.J_Commit();
                    DROP_TEMP_TABLES();

                    // Returns the form to the validation step and re-enables both kind options. It
                    // then shows the validation tab of the kind just imported.
                    BtnSave.Tag = "VALIDATE";
                    BtnSave.Text = "&Validate";
                    blnOpenTabPage = false;
                    rbnImportEmployee.Enabled = true;
                    rbnImportDeductee.Enabled = true;
                    tbcEmailImport.SelectTab(rbnImportEmployee.Checked ? tbpValidateEmployee : tbpValidateDeductee);
                    this.Cursor = Cursors.Default;
                    cmnService.J_UserMessage("E-mail ids updated successfully");
                }
            }
            catch (Exception ex)
            {
                // An exception in either step restores the cursor and shows its message, with the
                // Tag left as it was.
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion
    }
}
