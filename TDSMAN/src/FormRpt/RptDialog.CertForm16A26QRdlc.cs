/*
 * Turns a set of selected deductee ids into quarterly certificates, either as one PDF per deductee
 * or as one on-screen preview. The ids come from the checked grid rows, or from a stored selection
 * table when that table holds more rows, and the comma list is kept in
 * strSelectedGridItemsWithSearch. In PDF mode each id goes through the same steps: build five
 * queries, fill a Crystal report, export it to a temp folder, count its pages, then sign or copy
 * it and delete the temp copy. The preview sends five RDLC dataset queries over the whole list and
 * then empties the selection table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using TDSMAN.Classes;
using PDFSignDll;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Builds quarterly Form 16A (26Q) certificates for the selected deductees. Printer and
        /// Export write one PDF per deductee into the output folder, and Export also signs each
        /// one. Screen shows a single RDLC preview covering every selected deductee. Any exception
        /// is caught at the end and shown as a message, so folders and temp files created up to
        /// that point are left as they are.
        /// </summary>
        private void PrintCertForm16A26Q_RDLC()
        {
            // Every early return below leaves from inside this try, so the catch handles only
            // thrown exceptions. Declined prompts, a failed export, a failed signature or a
            // missing certificate end the run quietly, apart from whatever message the called
            // helper shows itself.
            try
            {
                //Decleartion 
                string _strPDFFileName = "", _strFullPDFFileName = "";
                // _strTempOutputFolder receives each exported PDF before it is signed or copied.
                // _strTempDir is only the relative part of that path and is used only when the
                // output folder is the Documents folder.
                string _strDestPath = "", _strTempDir = "", _strTempOutputFolder = "";
                // _strSignedFilePath is where signed PDFs land in Export mode. _strSQL holds the
                // main report query, rebuilt for each id. The form-level strSQL, not this one, is
                // used for reading the selection table.
                string _strSignedDir = "", _strSignedFilePath = "", _strSQL = "";
                // These feed the progress label. The total is fixed to the number of ids before
                // the loop starts, and the processed count goes up once per finished PDF.
                long _lngTotalPDF = 0, _lngProcessedPDF = 0;
                // Used twice. It first counts checked grid rows while their names are stored, and
                // then, after a reset, it indexes one file name per exported id.
                int _Int_CELLID = 0;
                // Holds the pieces of cmbCombo3.Text split on square brackets. Only index 1 is
                // read, to build folder names.
                string[] _strArrTemp;
                // True while ids and names come from the grid. It is set to false when the
                // selection table is used, which stops the grid loop from overwriting the names
                // read from that table.
                bool _blnGrdSearch = true;
                // The certificate loaded once by ReturnDSC. It is used only in Export mode and is
                // null in Printer mode.
                PDFSign _DSCReturn;
                // This is filled only in the search branch below, where its rows supply both the
                // ids and the file names.
                DataSet rdsTemp = new DataSet();                // Used for receive the record from database
                // The id string is split on commas, so "4,9,12" gives three ids. Each id later
                // becomes its own report and PDF.
                string[] _strArrSelecteItems = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription).Split(new char[] { ',' }); // Selected Checkbox
                // It is sized to the id array so that both arrays can be read with the same index.
                string[] _strArrManually = new string[_strArrSelecteItems.Length]; // If manually selected then store Name of selected cell
                // The form-level list is cleared here and rebuilt by one of the two branches
                // below. The screen path puts this whole list into every IN clause.
                strSelectedGridItemsWithSearch = "";

                // When the temp selection table holds more rows than the ids checked in the grid,
                // the selection came from a search, and the table's rows are used instead of the
                // grid. Split on a single id still gives one element, so this branch needs at
                // least two stored rows.
                if (dmlService.J_ReturnNoOfRows("SELECT Count(*) FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, TDSMAN.Classes.J_QueryType.DirectQuery) > Convert.ToInt64(_strArrSelecteItems.Length))
                {
                    // Starts from a fresh DataSet before the selection table is read.
                    rdsTemp = new DataSet();
                    // Reads every stored selection row with no filter and no ORDER BY. Ids and
                    // file names therefore follow whatever row order the database returns, and
                    // both arrays stay in the same order because they are filled from the same
                    // row.
                    strSQL = "SELECT ITEM_ID, ITEM_DETAIL, ITEM_NAME FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED;
                    // The result goes through the shared data service. Only Tables[0] is read
                    // below.
                    rdsTemp = dmlService.J_ExecSqlReturnDataSet(strSQL);
                    // Marks the selection as coming from the table, so the grid loop in the PDF
                    // path is skipped and the names read here are kept.
                    _blnGrdSearch = false;
                    // Both arrays are rebuilt to the table's row count, which replaces the sizes
                    // taken from the grid.
                    _strArrSelecteItems = new string[rdsTemp.Tables[0].Rows.Count];
                    _strArrManually = new string[rdsTemp.Tables[0].Rows.Count];                    
                    // Goes through each stored row once. It appends to the comma list and fills
                    // the same index of both arrays, so id and name stay paired.
                    for (int _IntCounter = 0; _IntCounter <= rdsTemp.Tables[0].Rows.Count - 1; _IntCounter++)
                    {
                        // Each id is followed by a comma. With rows 12 and 15 the list becomes
                        // "12,15,", and the comma after the loop is cut off.
                        strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch + Convert.ToString(rdsTemp.Tables[0].Rows[_IntCounter]["ITEM_ID"]) + ",";
                        // This exact id text is later put into each PDF's IN clause and used as
                        // the temp PDF name, <id>.pdf.
                        _strArrSelecteItems[_IntCounter] = Convert.ToString(rdsTemp.Tables[0].Rows[_IntCounter]["ITEM_ID"]);
                        // Only the first 10 characters of the item name are kept, because this
                        // becomes the PDF file name for that deductee.
                        _strArrManually[_IntCounter] = cmnService.J_Left(Convert.ToString(rdsTemp.Tables[0].Rows[_IntCounter]["ITEM_NAME"]), 10);
                    }
                    // Drops the trailing comma so the list can go inside SQL IN (...). For
                    // example, "12,15," becomes "12,15".
                    strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch.Substring(0, strSelectedGridItemsWithSearch.Length - 1);
                }
                else strSelectedGridItemsWithSearch = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription);

                // Printer and Export share the whole per-deductee pipeline. They differ only at
                // the end of each iteration, where Export signs into a signed folder and Printer
                // copies into the output folder.
                if (rbnPrinter.Checked || rbnExport.Checked)
                {
                    // File names are taken from column 3 of the checked rows, in grid order. This
                    // relies on that order matching the id list, because both arrays are later
                    // read by the same index.
                    if (_blnGrdSearch == true)
                    {
                        // Visits every grid row in display order, including rows hidden by sorting
                        // or filtering if they are still in the Rows collection.
                        foreach (DataGridViewRow row in grdvNewDescription.Rows)
                        {
                            // Column 0 holds the checkbox. A null value counts as unchecked, and a
                            // set value is cast straight to bool.
                            if (row.Cells[0].Value != null && (bool)row.Cells[0].Value == true)
                            {
                                // The text in column 3 becomes the file name base. Unlike the
                                // search branch, it is not cut to 10 characters here, and
                                // FreePdfFileName receives it with a limit of 10 later.
                                _strArrManually[_Int_CELLID] = row.Cells[3].Value.ToString();
                                // Advances only on checked rows, so at the end it equals the
                                // number of names stored.
                                _Int_CELLID++;
                            }                            
                        }
                    }
                    // Resets the counter because it is reused below as the index into
                    // _strArrManually, one step per exported id.
                    _Int_CELLID = 0;
                    // Splits on the square brackets so that index 1 is the text inside the first
                    // pair. For "X [AB] Y" that is "AB". The combo text must contain a '[', or
                    // index 1 does not exist.
                    _strArrTemp = cmbCombo3.Text.Split(new char[] { '[', ']' });
                    // The user's Documents folder. Comparing it with the chosen output path
                    // decides which folder layout is used below.
                    _strDestPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    // Built for both layouts but used only when the output is Documents. For
                    // bracket text "AB" and combo text "2024", the result is
                    // AB_2024\Form16A[26Q]\Temp.
                    _strTempDir = Path.Combine(_strArrTemp[1] + "_" + cmbCombo1.Text, Path.Combine("Form16A[26Q]", "Temp"));
                    // Output to the Documents folder gets a nested tree <bracket
                    // text>_<combo1>\Form16A[26Q]\Temp. Any other output folder gets a plain Temp
                    // subfolder.
                    if (_strDestPath == txtOutputFolderPath.Text)
                        _strTempOutputFolder = Path.Combine(txtOutputFolderPath.Text, _strTempDir);
                    else
                        _strTempOutputFolder = Path.Combine(txtOutputFolderPath.Text, "Temp");

                    // Only Export needs a separate destination for signed files. Printer copies
                    // finished PDFs straight into the chosen output folder.
                    if (rbnExport.Checked)
                    {
                        // Signed PDFs go into a <bracket text>_<combo1>\Form16A-26Q subfolder only
                        // when the output is the Documents folder. Otherwise they go straight into
                        // the chosen folder.
                        _strSignedDir = Path.Combine(_strArrTemp[1] + "_" + cmbCombo1.Text, "Form16A-26Q");
                        // The test is an exact string comparison. A path that differs only in
                        // letter case or in a trailing separator is treated as a different folder
                        // and gets the plain layout.
                        if (_strDestPath == txtOutputFolderPath.Text)
                            _strSignedFilePath = Path.Combine(txtOutputFolderPath.Text, _strSignedDir);
                        else
                            _strSignedFilePath = txtOutputFolderPath.Text;

                        // An existing target folder under Documents is deleted recursively, with
                        // everything in it, once the user confirms. Answering No leaves the method
                        // before anything is created. A chosen output folder keeps its files.
                        if (_strDestPath == txtOutputFolderPath.Text && Directory.Exists(_strSignedFilePath))
                        {
                            // Answering No here returns before any folder has been deleted or
                            // created, so nothing on disk changes.
                            if (cmnService.J_UserMessage("A folder with same name already exists\nDo you want to replace it ?", MessageBoxButtons.YesNo) == DialogResult.No)                            
                                return;                            
                            // Passing true removes every subfolder and file, so signed PDFs from
                            // an earlier run in this folder are lost.
                            Directory.Delete(_strSignedFilePath, true);
                        }
                    }
                    // In both modes an existing Temp folder is deleted recursively after
                    // confirmation. It is recreated inside the output folder afterwards.
                    if (Directory.Exists(_strTempOutputFolder))
                    {
                        // This prompt is separate from the one above. An Export into Documents can
                        // therefore ask twice, once for the signed folder and once for Temp.
                        if (cmnService.J_UserMessage("A folder with same name already exists\nDo you want to replace it ?", MessageBoxButtons.YesNo) == DialogResult.No)                            
                            return;                            
                        // The delete is recursive, so temp PDFs left from an earlier interrupted
                        // run are removed as well.
                        Directory.Delete(_strTempOutputFolder, true);
                    }

                    // Process                    
                    _lngTotalPDF = _strArrSelecteItems.Length;
                    // Clears the label before the loop writes the first count.
                    lblExportPDFStatus.Text = "";
                    // Suffix for the progress label, shown as "n/total  PDF(S) Processed...".
                    _strPDFFileName = "PDF(S) Processed...";

                    // Created only after the deletes above, since those would remove it.
                    Directory.CreateDirectory(_strTempOutputFolder);                    
                    // Signing setup runs once, before the loop, so a wrong certificate path or
                    // password stops the run before any report is built.
                    if (rbnExport.Checked)
                    {
                        // CreateDirectory does nothing when the folder already exists. That can
                        // happen when the output is not Documents, because then the signed path is
                        // the output folder itself.
                        Directory.CreateDirectory(_strSignedFilePath);
                        // The signing certificate is loaded once for all PDFs. A null result stops
                        // the run, leaving the folders just created in place.
                        _DSCReturn = ReturnDSC(txtSignaturePath.Text.Trim(), txtSignaturePassword.Text.Trim());
                        // No report is produced in Export mode unless a certificate was loaded.
                        // Whatever message explains the failure comes from ReturnDSC.
                        if (_DSCReturn == null)                        
                            return;                        
                    }
                    else
                    {
                        // The variable is assigned here so that it is definitely assigned on every
                        // path before the loop. The loop reads it only when Export is checked.
                        _DSCReturn = null;
                    }

                    // One report per id. The id becomes the whole IN list, so each PDF holds a
                    // single deductee.
                    foreach (string _strMultiValue in _strArrSelecteItems)
                    {
                        // The file name is taken by position, so _Int_CELLID must advance exactly
                        // once per id.
                        _strFullPDFFileName = _strArrManually[_Int_CELLID];
                        // This is the main certificate dataset, one row per company, deductee,
                        // challan and section combination. The footer options are inlined as
                        // literal columns. Quotes in the footer text are doubled so the SQL string
                        // literal stays intact.
                        _strSQL = "SELECT  TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID, " +
                                "TRN_COMPANY_INFO.COMPANY_NAME        AS COMPANY_NAME, " +
                                "TRN_COMPANY_INFO.TAN_NO              AS TAN_NO, " +
                                "TRN_COMPANY_INFO.PAN_NO              AS PAN_NO, " +
                                "TRN_COMPANY_INFO.ADDRESS1            AS ADDRESS1, " +
                                cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS2, " +
                                cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS3, " +
                                cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS4, " +
                                cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS5, " +
                                "TRN_COMPANY_INFO.STATE_ID            AS STATE_ID, " +
                                "MST_STATE.STATE_NAME                 AS STATE_NAME, " +
                                "TRN_COMPANY_INFO.PIN_CODE            AS PIN_CODE, " +
                                "TRN_COMPANY_INFO.PHONE               AS PHONE, " +
                                "TRN_COMPANY_INFO.STD                 AS STD, " +
                                "TRN_COMPANY_INFO.EMAIL               AS EMAIL, " +
                                cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_ADDRESS", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_ADDRESS, " +
                                cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_CITY", J_ColumnType.String, J_SQLColFormat.NullCheck) + "    AS CIT_TDS_CITY, " +
                                cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_PINCODE", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_PINCODE, " +
                                cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_NAME, " +
                                cmnService.J_SQLDBFormat("MST_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME, " +
                                cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION, " +
                                "MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR, " +
                                "MST_ASSESSMENT.START_DATE AS START_DATE, " +
                                "MST_ASSESSMENT.END_DATE AS END_DATE, " +
                                "MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID, " +
                                "MST_DEDUCTEE.DEDUCTEE_CODE      AS DEDUCTEE_CODE, " +                                
                                "MST_DEDUCTEE.DEDUCTEE_NAME      AS DEDUCTEE_NAME, " +
                                "MST_DEDUCTEE.DEDUCTEE_PAN       AS DEDUCTEE_PAN, " +
                                "MST_DEDUCTEE.ADDRESS1           AS D_ADDRESS1, " +
                                cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS2, " +
                                cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS3, " +
                                cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS4, " +
                                cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS5, " +
                                cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " AS D_STATE_ID, " +
                                cmnService.J_SQLDBFormat("MST_STATE_D.STATE_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS D_STATE_NAME, " +
                                "MST_DEDUCTEE.PIN_CODE      AS D_PIN_CODE, " +
                                "MST_DEDUCTEE.MOBILE_NO     AS D_MOBILE_NO, " +
                                "MST_DEDUCTEE.EMAIL         AS D_EMAIL, " +                                
                                "TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
                                "TRN_DEDUCTEE_DETAILS.SECTION_ID     AS SECTION_ID, " +
                                "TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE, " +
                                "TRN_CHALLAN.BSR_CODE                AS BSR_CODE, " +
                                "TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO, " +
                                "TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO, " +
                                "TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID, " +
                                "SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
                                "TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY, " +
                                "'" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION + "' AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION," +
                                "'" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION + "' AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION," +
                                "'" + (TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_TEXT ?? "").Replace("'", "''") + "'          AS CERTIFICATE_SECOND_FOOTER_TEXT" +
                                " FROM   ((((((((TRN_COMPANY_INFO INNER JOIN MST_COMPANY ON TRN_COMPANY_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID) " +
                                "       INNER JOIN MST_STATE ON TRN_COMPANY_INFO.STATE_ID = MST_STATE.STATE_ID) " +
                                "       INNER JOIN TRN_BASIC_INFO ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) " +
                                "       INNER JOIN MST_ASSESSMENT ON TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID) " +
                                "       INNER JOIN TRN_CHALLAN ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID) " +
                                "       INNER JOIN TRN_DEDUCTEE_DETAILS ON TRN_CHALLAN.CHALLAN_ID = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                                "       INNER JOIN MST_DEDUCTEE ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) " +
                                "       LEFT JOIN MST_STATE AS MST_STATE_D ON MST_DEDUCTEE.STATE_ID = MST_STATE_D.STATE_ID)" +
                                " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID   = " + lngBasicInfoID +                                 
                                " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + _strMultiValue + ")" ;

                        // Every non-aggregated column must appear here for the SUM of
                        // TAX_DEPOSITED_AMOUNT to be valid. The ORDER BY decides the row order in
                        // the certificate.
                        _strSQL = _strSQL + " GROUP BY TRN_COMPANY_INFO.COMPANY_ID," +                                
                                "TRN_COMPANY_INFO.COMPANY_NAME," +
                                "TRN_COMPANY_INFO.TAN_NO," +
                                "TRN_COMPANY_INFO.PAN_NO," +
                                "TRN_COMPANY_INFO.ADDRESS1," +
                                "TRN_COMPANY_INFO.ADDRESS2," +
                                "TRN_COMPANY_INFO.ADDRESS3," +
                                "TRN_COMPANY_INFO.ADDRESS4," +
                                "TRN_COMPANY_INFO.ADDRESS5," +
                                "TRN_COMPANY_INFO.STATE_ID," +
                                "MST_STATE.STATE_NAME," +
                                "TRN_COMPANY_INFO.PIN_CODE," +
                                "TRN_COMPANY_INFO.PHONE," +
                                "TRN_COMPANY_INFO.STD," +
                                "TRN_COMPANY_INFO.EMAIL," +
                                "MST_COMPANY.CIT_TDS_ADDRESS," +
                                "MST_COMPANY.CIT_TDS_CITY," +
                                "MST_COMPANY.CIT_TDS_PINCODE," +
                                "TRN_COMPANY_INFO.PERSON_NAME," +
                                "MST_COMPANY.FATHER_NAME," +
                                "TRN_COMPANY_INFO.DESIGNATION," +
                                "MST_ASSESSMENT.ASST_YEAR," +
                                "MST_ASSESSMENT.START_DATE," +
                                "MST_ASSESSMENT.END_DATE," +
                                "MST_DEDUCTEE.DEDUCTEE_ID," +
                                "MST_DEDUCTEE.DEDUCTEE_CODE," +                                
                                "MST_DEDUCTEE.DEDUCTEE_NAME," +
                                "MST_DEDUCTEE.DEDUCTEE_PAN," +
                                "MST_DEDUCTEE.ADDRESS1," +
                                "MST_DEDUCTEE.ADDRESS2," +
                                "MST_DEDUCTEE.ADDRESS3," +
                                "MST_DEDUCTEE.ADDRESS4," +
                                "MST_DEDUCTEE.ADDRESS5," +
                                "MST_DEDUCTEE.STATE_ID," +
                                "MST_STATE_D.STATE_NAME," +
                                "MST_DEDUCTEE.PIN_CODE," +
                                "MST_DEDUCTEE.MOBILE_NO," +
                                "MST_DEDUCTEE.EMAIL," +                                
                                "TRN_CHALLAN.CHALLAN_ID," +
                                "TRN_DEDUCTEE_DETAILS.SECTION_ID," +
                                "TRN_CHALLAN.DEPOSIT_DATE," +
                                "TRN_CHALLAN.BSR_CODE," +
                                "TRN_CHALLAN.CHALLAN_NO," +
                                "TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                                "TRN_DEDUCTEE_DETAILS.PARTY_ID," +
                                "TRN_CHALLAN.BOOK_ENTRY" +
                                " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID, " +
                                "TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE";

                        // Gives the amount and tax totals per deductee and section, together with
                        // the quarter and receipt number. It feeds the challan details subreport.
                        string SQL3 = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID AS PARTY_ID," +
                                   "       TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID," +
                                   "       TRN_BASIC_INFO.QTR              AS QTR," +
                                   "       TRN_BASIC_INFO.RECEIPT_NO       AS RECEIPT_NO," +
                                   "       SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT," +
                                   "       SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT " +
                                   "FROM   TRN_BASIC_INFO, " +
                                   "TRN_CHALLAN, " +
                                   "TRN_DEDUCTEE_DETAILS " +
                                   "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
                                   "AND    TRN_CHALLAN.CHALLAN_ID = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                   "AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                                   " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + _strMultiValue + ")";

                        // Groups by deductee, section, quarter and receipt number. Because the
                        // query is already limited to one BASIC_INFO_ID, each deductee and section
                        // pair gives one row with its summed TOTAL_AMOUNT and
                        // TAX_DEPOSITED_AMOUNT.
                        SQL3 = SQL3 + " GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID," +
                                      "    TRN_DEDUCTEE_DETAILS.SECTION_ID, " +
                                      "    TRN_BASIC_INFO.RECEIPT_NO, " +
                                      "    TRN_BASIC_INFO.QTR, TRN_BASIC_INFO.RECEIPT_NO";

                        // Lists only challans with BOOK_ENTRY = 1, summing tax per challan and
                        // section. It feeds the book entry subreport.
                        string SQL4 = "SELECT  MST_COMPANY.COMPANY_ID AS COMPANY_ID," +
                                     "        MST_DEDUCTEE.DEDUCTEE_ID       AS DEDUCTEE_ID," +
                                     "        TRN_CHALLAN.CHALLAN_ID         AS CHALLAN_ID," +
                                     "        TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID," +
                                     "        TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," +
                                     "        TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                                     "        TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," +
                                     "        TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," +
                                     "        TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID," +
                                     "        SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," +
                                     "        TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY" +
                                     "  FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO" +
                                     "      ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)" +
                                     "   INNER JOIN TRN_CHALLAN                 " +
                                     "       ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)" +
                                     "   INNER JOIN TRN_DEDUCTEE_DETAILS" +
                                     "       ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
                                     "   INNER JOIN MST_DEDUCTEE  " +
                                     "       ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) " +
                                     "   WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1" +
                                     "   AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID +
                                     "   AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + _strMultiValue + ")";

                        // Grouping keeps one row per challan, section and deductee with its summed
                        // tax. The ORDER BY of deductee, section and deposit date sets the row
                        // order in the book entry subreport.
                        SQL4 = SQL4 + " GROUP BY MST_COMPANY.COMPANY_ID," +
                                      "           MST_DEDUCTEE.DEDUCTEE_ID," +
                                      "           TRN_CHALLAN.CHALLAN_ID," +
                                      "           TRN_DEDUCTEE_DETAILS.SECTION_ID," +
                                      "           TRN_CHALLAN.DEPOSIT_DATE," +
                                      "           TRN_CHALLAN.BSR_CODE," +
                                      "           TRN_CHALLAN.CHALLAN_NO," +
                                      "           TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                                      "           TRN_DEDUCTEE_DETAILS.PARTY_ID," +
                                      "           TRN_CHALLAN.BOOK_ENTRY" +
                                      "  ORDER BY MST_DEDUCTEE.DEDUCTEE_ID," +
                                      "        TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE" +
                                      "         ";

                        // Lists individual payment rows ordered by payment date. The same query
                        // fills both the summary-of-payment subreport and its annexure.
                        string SQL5 = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID," +
                                    "              TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID," +
                                    "              TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," +
                                    "              MST_SECTION.SECTION_ID              AS SECTION_ID," +
                                    "              MST_SECTION.SECTION_NO              AS SECTION_NO," +
                                    "              MST_SECTION.SECTION_NAME            AS SECTION_NAME," +
                                    "              MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION," +
                                    "              TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE," +
                                    "              MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME," +
                                    "              MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN," +
                                    "              MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR" +
                                    "        FROM   TRN_BASIC_INFO," +
                                    "              TRN_CHALLAN,              " +
                                    "              TRN_DEDUCTEE_DETAILS," +
                                    "              MST_SECTION," +
                                    "              MST_DEDUCTEE," +
                                    "              MST_ASSESSMENT" +
                                    "        WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID" +
                                    "        AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID" +
                                    "        AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID" +
                                    "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID" +
                                    "        AND    TRN_BASIC_INFO.ASST_ID           = MST_ASSESSMENT.ASST_ID" +
                                    "        AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                                    "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID  IN (" + _strMultiValue + ")";

                        // There is no grouping, so each deductee detail row appears once. Rows are
                        // ordered only by payment date.
                        SQL5 = SQL5 + " ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                        // Mirrors SQL4 but keeps only challans with BOOK_ENTRY = 0. It feeds the
                        // challan entry subreport.
                        string SQL6 = "SELECT  MST_COMPANY.COMPANY_ID   AS COMPANY_ID," +
                                   "  MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID," +
                                   "  TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," +
                                   "  TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID," +
                                   "  TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," +
                                   "  TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                                   "  TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," +
                                   "  TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," +
                                   "  TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID," +
                                   "  SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," +
                                   "  TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY" +
                                   "   FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO" +
                                   "  ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)" +
                                   "  INNER JOIN TRN_CHALLAN             " +
                                   "  ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)" +
                                   "  INNER JOIN TRN_DEDUCTEE_DETAILS" +
                                   "  ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
                                   "  INNER JOIN MST_DEDUCTEE " +
                                   "  ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)" +
                                   "            WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0" +
                                   "            AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID +
                                   "            AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + _strMultiValue + ")";

                        // Grouping and ordering match SQL4, so the book entry and challan entry
                        // subreports list their rows the same way.
                        SQL6 = SQL6 + " GROUP BY MST_COMPANY.COMPANY_ID," +
                                     "    MST_DEDUCTEE.DEDUCTEE_ID," +
                                     "    TRN_CHALLAN.CHALLAN_ID," +
                                     "    TRN_DEDUCTEE_DETAILS.SECTION_ID," +
                                     "    TRN_CHALLAN.DEPOSIT_DATE," +
                                     "    TRN_CHALLAN.BSR_CODE," +
                                     "    TRN_CHALLAN.CHALLAN_NO," +
                                     "    TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                                     "    TRN_DEDUCTEE_DETAILS.PARTY_ID," +
                                     "    TRN_CHALLAN.BOOK_ENTRY" +
                                     " ORDER BY MST_DEDUCTEE.DEDUCTEE_ID," +
                                     "    TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE";

                        //Generate PDF              
                        TDSMAN.Reports.Certificates.crCertForm16A26Q rptCertForm26Q = new TDSMAN.Reports.Certificates.crCertForm16A26Q();

                        // Held in the form-level rptcls so that it can be passed by ref to the
                        // export routine.
                        rptcls = rptCertForm26Q;

                        // The text objects are looked up by name in section index 2 of the report.
                        // Renaming them or moving them to another section makes this lookup fail.
                        // The same variable is reused for each object.
                        var _txtStartDate = (TextObject)((ReportDocument)rptcls).ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                        // The quarter start date is computed from the quarter in cmbCombo2 and the
                        // year in cmbCombo1, in that argument order.
                        _txtStartDate.Text = TdsMan.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text);
                        // The same variable is pointed at the next named text object before each
                        // assignment.
                        _txtStartDate = (TextObject)((ReportDocument)rptcls).ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                        // The end date uses the same two combo values as the start date, so both
                        // dates always belong to one quarter.
                        _txtStartDate.Text = TdsMan.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text);
                        // Finds the place field.
                        _txtStartDate = (TextObject)((ReportDocument)rptcls).ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                        // The place text is copied as typed, with no trimming or check.
                        _txtStartDate.Text = txtTextBox1.Text;
                        // Finds the date field.
                        _txtStartDate = (TextObject)((ReportDocument)rptcls).ReportDefinition.Sections[2].ReportObjects["txtDate"];
                        // The date printed on the certificate is the raw text of txtTextBox2. It
                        // is not parsed or formatted.
                        _txtStartDate.Text = txtTextBox2.Text;
                        // Finds the designation field.
                        _txtStartDate = (TextObject)((ReportDocument)rptcls).ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
                        // Designation and person name are read with separate scalar queries keyed
                        // on lngBasicInfoID, not taken from the main dataset.
                        _txtStartDate.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));                                              
                        // Finds the full name field.
                        _txtStartDate = (TextObject)((ReportDocument)rptcls).ReportDefinition.Sections[2].ReportObjects["txtFullName"];
                        // Convert.ToString turns a null or DBNull result into an empty string, so
                        // a missing row leaves the field blank instead of throwing. Both scalar
                        // queries run again for every id even though their result does not depend
                        // on it.
                        _txtStartDate.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));

                        //'Import SubReport
                        ((ReportDocument)rptcls).OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(SQL5).Tables[0]);
                        ((ReportDocument)rptcls).OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(SQL3).Tables[0]);
                        ((ReportDocument)rptcls).OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(SQL4).Tables[0]);
                        ((ReportDocument)rptcls).OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(SQL5).Tables[0]);
                        ((ReportDocument)rptcls).OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(SQL6).Tables[0]);

                        //Export Report
                        if (rptService.J_ExportReport(ref rptcls, this, _strSQL, "pdf", _strMultiValue, _strTempOutputFolder) == false)
                        {
                            // The export helper reported failure. The temp folder is removed with
                            // a non-recursive delete, which relies on earlier iterations having
                            // already deleted their own temp PDFs.
                            Directory.Delete(_strTempOutputFolder);
                            // Focus moves to the output path box, so the user can correct the
                            // folder and run again.
                            txtOutputFolderPath.Select();
                            // Stops the whole run. PDFs already written for earlier ids stay in
                            // the output or signed folder.
                            return;
                        }

                        // The page count is passed to Create_Signature along with the fixed
                        // rectangle 400, 10, 100, 50 used for the signature.
                        iTextSharp.text.pdf.PdfReader objReader = new iTextSharp.text.pdf.PdfReader(Path.Combine(_strTempOutputFolder, _strMultiValue + ".pdf"));
                        // The page count is read from the temp file that J_ExportReport wrote as
                        // <id>.pdf inside the temp folder. For id 17 that file is Temp\17.pdf. The
                        // reader is opened in both modes, although only signing uses the count.
                        int _intpagecount = objReader.NumberOfPages;
                        // Export signs into the signed folder, and Printer copies into the output
                        // folder. Both then share the temp cleanup below.
                        if (rbnExport.Checked)
                        {
                            // Signs from the temp PDF into the signed folder, named after the
                            // deductee. On failure the temp file and folder are removed and focus
                            // moves to the signature path box.
                            _strFullPDFFileName = FreePdfFileName(_strSignedFilePath, _strFullPDFFileName, 10);
                            // Signs the temp <id>.pdf into the signed folder under the free name
                            // plus ".pdf". It uses the certificate loaded once before the loop and
                            // the page count just read.
                            if (Create_Signature(_DSCReturn, Path.Combine(_strTempOutputFolder, _strMultiValue + ".pdf"), Path.Combine(_strSignedFilePath, _strFullPDFFileName) + ".pdf", txtSignaturePassword.Text, 400, 10, 100, 50, _intpagecount) == false)
                            {
                                // Removes this id's temp PDF first, because the directory delete
                                // on the next line is not recursive.
                                File.Delete(Path.Combine(_strTempOutputFolder, _strMultiValue) + ".pdf");
                                // With its only file gone, the temp folder is empty and can be
                                // removed.
                                Directory.Delete(_strTempOutputFolder);
                                // Focus moves to the signature path box, so the certificate
                                // settings can be checked.
                                txtSignaturePath.Select();
                                // Ends the run. Signed PDFs from earlier ids remain in the signed
                                // folder.
                                return;
                            }
                        }
                        else
                        {
                            // Picks a free name by appending _1, _2, and so on to the first 10
                            // characters. For example, "ABCDEFGHIJ" becomes "ABCDEFGHIJ_1", then
                            // "ABCDEFGHIJ_2". The loop keeps going while the name is taken.
                            _strFullPDFFileName = FreePdfFileName(txtOutputFolderPath.Text, _strFullPDFFileName, 10);

                            // The two-argument File.Copy never overwrites and throws if the target
                            // exists. The name picked on the line above must therefore not be in
                            // use yet.
                            File.Copy(Path.Combine(_strTempOutputFolder, _strMultiValue) + ".pdf", Path.Combine(txtOutputFolderPath.Text, _strFullPDFFileName) + ".pdf");
                        }

                        // The temp copy is removed for every id, which keeps the temp folder empty
                        // so the non-recursive delete after the loop can succeed.
                        File.Delete(Path.Combine(_strTempOutputFolder, _strMultiValue) + ".pdf");

                        // Counts only PDFs that made it through export and then signing or
                        // copying.
                        _lngProcessedPDF++;
                        // Shows progress as processed/total, for example "3/10  PDF(S)
                        // Processed...".
                        lblExportPDFStatus.Text = Convert.ToString(_lngProcessedPDF) + "/" + Convert.ToString(_lngTotalPDF) + "  " + _strPDFFileName;
                        // The label becomes visible once the first PDF is done and stays visible
                        // for the rest of the loop.
                        lblExportPDFStatus.Visible = true;
                        ((ReportDocument)rptcls).Close();
                        ((ReportDocument)rptcls).Dispose();
                        // Advances in step with the foreach, keeping file names aligned with ids.
                        _Int_CELLID++;
                    }
                    // Set after the last PDF. The label is hidden again a few lines further on, in
                    // the same method call.
                    lblExportPDFStatus.Text = "All PDF Exported";
                    // Resets the counter so the next run's progress label starts again at zero.
                    _lngProcessedPDF = 0;
                    // This delete is non-recursive. It succeeds because every iteration removed
                    // its own temp PDF, leaving the folder empty.
                    Directory.Delete(_strTempOutputFolder);
                    // Hides the label once the run finishes.
                    lblExportPDFStatus.Visible = false;
                    // Opens the output folder in the shell once all PDFs are written.
                    System.Diagnostics.Process.Start(txtOutputFolderPath.Text);
                }
                else if (rbnScreen.Checked)
                {
                    // The screen preview uses one dataset over all selected ids, not one report
                    // per deductee.
                    _strSQL = "SELECT  TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID, " +
                        "TRN_COMPANY_INFO.COMPANY_NAME        AS COMPANY_NAME, " +
                        "TRN_COMPANY_INFO.TAN_NO              AS TAN_NO, " +
                        "TRN_COMPANY_INFO.PAN_NO              AS PAN_NO, " +
                        "TRN_COMPANY_INFO.ADDRESS1            AS ADDRESS1, " +
                        cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS2, " +
                        cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS3, " +
                        cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS4, " +
                        cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS5, " +
                        "TRN_COMPANY_INFO.STATE_ID            AS STATE_ID, " +
                        "MST_STATE.STATE_NAME                 AS STATE_NAME, " +
                        "TRN_COMPANY_INFO.PIN_CODE            AS PIN_CODE, " +
                        "TRN_COMPANY_INFO.PHONE               AS PHONE, " +
                        "TRN_COMPANY_INFO.STD                 AS STD, " +
                        "TRN_COMPANY_INFO.EMAIL               AS EMAIL, " +
                        cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_ADDRESS", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_ADDRESS, " +
                        cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_CITY", J_ColumnType.String, J_SQLColFormat.NullCheck) + "    AS CIT_TDS_CITY, " +
                        cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_PINCODE", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_PINCODE, " +
                        cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_NAME, " +
                        cmnService.J_SQLDBFormat("MST_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME, " +
                        cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION, " +
                        "MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR, " +
                        "MST_ASSESSMENT.START_DATE AS START_DATE, " +
                        "MST_ASSESSMENT.END_DATE AS END_DATE, " +
                        "MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID, " +
                        "MST_DEDUCTEE.DEDUCTEE_CODE      AS DEDUCTEE_CODE, " +                                
                        "MST_DEDUCTEE.DEDUCTEE_NAME      AS DEDUCTEE_NAME, " +
                        "MST_DEDUCTEE.DEDUCTEE_PAN       AS DEDUCTEE_PAN, " +
                        "MST_DEDUCTEE.ADDRESS1           AS D_ADDRESS1, " +
                        cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS2, " +
                        cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS3, " +
                        cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS4, " +
                        cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS5, " +
                        cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " AS D_STATE_ID, " +
                        cmnService.J_SQLDBFormat("MST_STATE_D.STATE_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS D_STATE_NAME, " +
                        "MST_DEDUCTEE.PIN_CODE      AS D_PIN_CODE, " +
                        "MST_DEDUCTEE.MOBILE_NO     AS D_MOBILE_NO, " +
                        "MST_DEDUCTEE.EMAIL         AS D_EMAIL, " +                        
                        "TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
                        "TRN_DEDUCTEE_DETAILS.SECTION_ID     AS SECTION_ID, " +
                        "TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE, " +
                        "TRN_CHALLAN.BSR_CODE                AS BSR_CODE, " +
                        "TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO, " +
                        "TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO, " +
                        "TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID, " +
                        "SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
                        "TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY, " +
                        "'" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION + "' AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION," +
                        "'" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION + "' AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION," +
                        "'" + (TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_TEXT ?? "").Replace("'", "''") + "'          AS CERTIFICATE_SECOND_FOOTER_TEXT" +
                        " FROM   ((((((((TRN_COMPANY_INFO INNER JOIN MST_COMPANY               ON TRN_COMPANY_INFO.COMPANY_ID   = MST_COMPANY.COMPANY_ID)" +
                        "       INNER JOIN MST_STATE               ON TRN_COMPANY_INFO.STATE_ID     = MST_STATE.STATE_ID)" +
                        "       INNER JOIN TRN_BASIC_INFO              ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)" +
                        "       INNER JOIN MST_ASSESSMENT              ON TRN_BASIC_INFO.ASST_ID         = MST_ASSESSMENT.ASST_ID)" +
                        "       INNER JOIN TRN_CHALLAN              ON TRN_BASIC_INFO.BASIC_INFO_ID   = TRN_CHALLAN.BASIC_INFO_ID)" +
                        "       INNER JOIN TRN_DEDUCTEE_DETAILS              ON TRN_CHALLAN.CHALLAN_ID         = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
                        "       INNER JOIN MST_DEDUCTEE              ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = MST_DEDUCTEE.DEDUCTEE_ID)" +
                        "       LEFT JOIN  MST_STATE AS MST_STATE_D             ON MST_DEDUCTEE.STATE_ID         = MST_STATE_D.STATE_ID)" +
                        " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID          = " + lngBasicInfoID +
                        " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN ";

                    // The full comma list from the grid or search goes into the IN clause.
                    _strSQL = _strSQL + "    (" + strSelectedGridItemsWithSearch + ")";

                    // Same grouping and ordering as the export query, so the preview and the PDFs
                    // list rows the same way.
                    _strSQL = _strSQL + " GROUP BY TRN_COMPANY_INFO.COMPANY_ID," +
                        "       TRN_COMPANY_INFO.COMPANY_NAME," +
                        "       TRN_COMPANY_INFO.TAN_NO," +
                        "       TRN_COMPANY_INFO.PAN_NO," +
                        "       TRN_COMPANY_INFO.ADDRESS1," +
                        "       TRN_COMPANY_INFO.ADDRESS2," +
                        "       TRN_COMPANY_INFO.ADDRESS3," +
                        "       TRN_COMPANY_INFO.ADDRESS4," +
                        "       TRN_COMPANY_INFO.ADDRESS5," +
                        "       TRN_COMPANY_INFO.STATE_ID," +
                        "       MST_STATE.STATE_NAME," +
                        "       TRN_COMPANY_INFO.PIN_CODE," +
                        "       TRN_COMPANY_INFO.PHONE," +
                        "       TRN_COMPANY_INFO.STD," +
                        "       TRN_COMPANY_INFO.EMAIL," +
                        "       MST_COMPANY.CIT_TDS_ADDRESS," +
                        "       MST_COMPANY.CIT_TDS_CITY," +
                        "       MST_COMPANY.CIT_TDS_PINCODE," +
                        "       TRN_COMPANY_INFO.PERSON_NAME," +
                        "       MST_COMPANY.FATHER_NAME," +
                        "       TRN_COMPANY_INFO.DESIGNATION," +
                        "       MST_ASSESSMENT.ASST_YEAR," +
                        "       MST_ASSESSMENT.START_DATE," +
                        "       MST_ASSESSMENT.END_DATE," +
                        "       MST_DEDUCTEE.DEDUCTEE_ID," +
                        "       MST_DEDUCTEE.DEDUCTEE_CODE," +                        
                        "       MST_DEDUCTEE.DEDUCTEE_NAME," +
                        "       MST_DEDUCTEE.DEDUCTEE_PAN," +
                        "       MST_DEDUCTEE.ADDRESS1," +
                        "       MST_DEDUCTEE.ADDRESS2," +
                        "       MST_DEDUCTEE.ADDRESS3," +
                        "       MST_DEDUCTEE.ADDRESS4," +
                        "       MST_DEDUCTEE.ADDRESS5," +
                        "       MST_DEDUCTEE.STATE_ID," +
                        "       MST_STATE_D.STATE_NAME," +
                        "       MST_DEDUCTEE.PIN_CODE," +
                        "       MST_DEDUCTEE.MOBILE_NO," +
                        "       MST_DEDUCTEE.EMAIL," +                        
                        "       TRN_CHALLAN.CHALLAN_ID," +
                        "       TRN_DEDUCTEE_DETAILS.SECTION_ID," +
                        "       TRN_CHALLAN.DEPOSIT_DATE," +
                        "       TRN_CHALLAN.BSR_CODE," +
                        "       TRN_CHALLAN.CHALLAN_NO," +
                        "       TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                        "       TRN_DEDUCTEE_DETAILS.PARTY_ID," +
                        "       TRN_CHALLAN.BOOK_ENTRY" +
                        " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID," +
                        "       TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE" +
                        "       ";

                    // PARTY_ID is aliased as DEDUCTEE_ID here, unlike in the export queries. These
                    // columns go to RDLC datasets, and the names have to match the dataset fields
                    // there.
                    string QR28 = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID," +
                            "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS DEDUCTEE_ID," +
                            "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," +
                            "       MST_SECTION.SECTION_ID              AS SECTION_ID," +
                            "       MST_SECTION.SECTION_NO              AS SECTION_NO," +
                            "       MST_SECTION.SECTION_NAME            AS SECTION_NAME," +
                            "       MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION," +
                            "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE" +
                            " FROM   TRN_BASIC_INFO," +
                            "       TRN_CHALLAN," +
                            "       TRN_DEDUCTEE_DETAILS," +
                            "       MST_SECTION" +
                            " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
                            " AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                            " AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID" +
                            " AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + " ";

                    // Filters to the whole selection at once instead of one id at a time.
                    QR28 = QR28 + "AND   TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")";

                    // Orders the summary-of-payment rows by payment date only.
                    QR28 = QR28 + " ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                    // Gives per-deductee, per-section totals with quarter and receipt number for
                    // the challan details dataset.
                    string QR29 = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID       AS DEDUCTEE_ID," +
                            "TRN_DEDUCTEE_DETAILS.SECTION_ID     AS SECTION_ID," +
                            "TRN_BASIC_INFO.QTR                  AS QTR," +
                            "TRN_BASIC_INFO.RECEIPT_NO           AS RECEIPT_NO," +
                            "SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT," +
                            "SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT " +
                            " FROM   TRN_BASIC_INFO, " +
                            "        TRN_CHALLAN, " +
                            "        TRN_DEDUCTEE_DETAILS " +
                            " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
                            " AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                            " AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + " " +
                            " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN ";

                    // The same comma list as the main query, so every dataset covers the same
                    // deductees.
                    QR29 = QR29 + " (" + strSelectedGridItemsWithSearch + ") ";

                    // Groups per deductee, section, receipt and quarter. For the one BASIC_INFO_ID
                    // this gives one total row per deductee and section.
                    QR29 = QR29 + "           GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID," +
                                "TRN_DEDUCTEE_DETAILS.SECTION_ID," +
                                "TRN_BASIC_INFO.RECEIPT_NO," +
                                "TRN_BASIC_INFO.QTR," +
                                "TRN_BASIC_INFO.RECEIPT_NO";

                    // Book entry challans only (BOOK_ENTRY = 1), for the book entry dataset.
                    string SQLQR30 = "SELECT  MST_COMPANY.COMPANY_ID AS COMPANY_ID," +
                                "        MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID," +
                                "        TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," +
                                "        TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID," +
                                "        TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," +
                                "        TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                                "        TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," +
                                "        TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," +
                                "        TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID," +
                                "        SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," +
                                "        TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
                                "  FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO " +
                                "   ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID) " +
                                "   INNER JOIN TRN_CHALLAN" +
                                "   ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)" +
                                "   INNER JOIN TRN_DEDUCTEE_DETAILS" +
                                "   ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
                                "   INNER JOIN MST_DEDUCTEE " +
                                "   ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)" +
                                "   WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1" +
                                "   AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID +
                                "   AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN ";

                    // Applies the same selection list to the book entry dataset.
                    SQLQR30 = SQLQR30 + "(" + strSelectedGridItemsWithSearch + ")";

                    // Grouping and ordering match the export book entry query, so preview rows
                    // line up with the PDFs.
                    SQLQR30 = SQLQR30 + "     GROUP BY MST_COMPANY.COMPANY_ID," +
                                "          MST_DEDUCTEE.DEDUCTEE_ID," +
                                "          TRN_CHALLAN.CHALLAN_ID," +
                                "          TRN_DEDUCTEE_DETAILS.SECTION_ID," +
                                "          TRN_CHALLAN.DEPOSIT_DATE," +
                                "          TRN_CHALLAN.BSR_CODE," +
                                "          TRN_CHALLAN.CHALLAN_NO," +
                                "          TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                                "          TRN_DEDUCTEE_DETAILS.PARTY_ID," +
                                "         TRN_CHALLAN.BOOK_ENTRY" +
                                " ORDER BY MST_DEDUCTEE.DEDUCTEE_ID," +
                                "        TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE" +
                                "         ";

                    // Payment rows with deductee name, PAN and assessment year, for the annexure
                    // dataset.
                    string QR31 = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID," +
                                "              TRN_DEDUCTEE_DETAILS.PARTY_ID       AS DEDUCTEE_ID," +
                                "              TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," +
                                "              MST_SECTION.SECTION_ID              AS SECTION_ID," +
                                "              MST_SECTION.SECTION_NO              AS SECTION_NO," +
                                "              MST_SECTION.SECTION_NAME            AS SECTION_NAME," +
                                "              MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION," +
                                "              TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE," +
                                "              MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME," +
                                "              MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN," +
                                "              MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR" +
                                "        FROM   TRN_BASIC_INFO," +
                                "              TRN_CHALLAN," +
                                "              TRN_DEDUCTEE_DETAILS," +
                                "              MST_SECTION," +
                                "              MST_DEDUCTEE," +
                                "              MST_ASSESSMENT" +
                                "        WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID" +
                                "        AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID" +
                                "        AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID" +
                                "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID" +
                                "        AND    TRN_BASIC_INFO.ASST_ID           = MST_ASSESSMENT.ASST_ID" +
                                "        AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + "" +
                                "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID  IN ";

                    // Applies the same selection list to the annexure dataset.
                    QR31 = QR31 + "(" + strSelectedGridItemsWithSearch + ") ";

                    // The annexure lists payments in date order, the same as the summary dataset.
                    QR31 = QR31 + " ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                    // Non-book-entry challans only (BOOK_ENTRY = 0), for the challan entry
                    // dataset.
                    string SQLQR32 = "SELECT  MST_COMPANY.COMPANY_ID AS COMPANY_ID," +
                                "MST_DEDUCTEE.DEDUCTEE_ID          AS DEDUCTEE_ID," +
                                "TRN_CHALLAN.CHALLAN_ID            AS CHALLAN_ID," +
                                "TRN_DEDUCTEE_DETAILS.SECTION_ID   AS SECTION_ID," +
                                "TRN_CHALLAN.DEPOSIT_DATE          AS DEPOSIT_DATE," +
                                "TRN_CHALLAN.BSR_CODE              AS BSR_CODE," +
                                "TRN_CHALLAN.CHALLAN_NO            AS CHALLAN_NO," +
                                "TRN_CHALLAN.TRANSFER_VOUCHER_NO   AS TRANSFER_VOUCHER_NO," +
                                "TRN_DEDUCTEE_DETAILS.PARTY_ID     AS PARTY_ID," +
                                "SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," +
                                "TRN_CHALLAN.BOOK_ENTRY            AS BOOK_ENTRY" +
                                "  FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO" +
                                "  ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)" +
                                "  INNER JOIN TRN_CHALLAN" +
                                "  ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)" +
                                "  INNER JOIN TRN_DEDUCTEE_DETAILS" +
                                "  ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
                                "  INNER JOIN MST_DEDUCTEE " +
                                "  ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)" +
                                "            WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0" +
                                "            AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID +
                                "            AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN ";

                    // Applies the same selection list to the challan entry dataset.
                    SQLQR32 = SQLQR32 + "(" + strSelectedGridItemsWithSearch + ") ";

                    // Grouping and ordering match the book entry dataset. The two differ only in
                    // the BOOK_ENTRY filter.
                    SQLQR32 = SQLQR32 + "          GROUP BY MST_COMPANY.COMPANY_ID," +
                                "    MST_DEDUCTEE.DEDUCTEE_ID," +
                                "    TRN_CHALLAN.CHALLAN_ID," +
                                "    TRN_DEDUCTEE_DETAILS.SECTION_ID," +
                                "    TRN_CHALLAN.DEPOSIT_DATE," +
                                "    TRN_CHALLAN.BSR_CODE," +
                                "    TRN_CHALLAN.CHALLAN_NO," +
                                "    TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                                "    TRN_DEDUCTEE_DETAILS.PARTY_ID," +
                                "    TRN_CHALLAN.BOOK_ENTRY" +
                                " ORDER BY MST_DEDUCTEE.DEDUCTEE_ID," +
                                "    TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE";

                    // Passed as the last argument of the preview call and left empty here.
                    string _strFormula = "";
                    // Name and value pairs for the report's StartDate and EndDate, taken from the
                    // selected quarter and year.
                    string[,] _strArrFormula = { { "StartDate", TdsMan.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text) }, { "EndDate", TdsMan.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text) } };
                    // Datasets are passed as name and query pairs. Each name must match a dataset
                    // defined in the RDLC file.
                    J_PreviewReportWithSubReportRDLC_new("\\Reports\\crCertForm16A26Q_New.rdlc", "DataSet1", _strSQL, _strArrFormula, "crCertForm16A26QSummaryOfPayment", QR28, "crCertForm16A26QChallanDetails", QR29, "crCertForm16A26QBookEntry", SQLQR30, "crCertForm16A26QChallanEntry", SQLQR32, "crCertForm16A26QAnnexureSummaryOfPayment", QR31, _strFormula);
                    // The stored search selection is cleared after the preview, so the next run
                    // falls back to the grid's checked rows. Only the screen path clears it.
                    dmlService.J_BeginTransaction();
                    // Deletes every row of the selection table, not only the ids shown in this
                    // preview.
                    dmlService.J_ExecSql("DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                    // The commit makes the clear permanent before the method returns.
                    dmlService.J_Commit();
                }

            }
            catch (Exception ex)
            {
                // Only the exception's message text is shown. The exception type and stack are not
                // shown, and the run is not retried.
                cmnService.J_UserMessage(ex.Message);
            }            
        }
    }
}
