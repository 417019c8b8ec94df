/*
 * Produces Form 27D certificates for the selected parties of one return, either as one PDF per
 * party written to disk or as one on-screen report. Party ids come from the checked grid rows, or
 * from the temp selection table when that table holds more rows, and a parallel array gives each
 * party its output file name. For files, each party gets its own report object, filled by five
 * subreport queries and a main query, exported to a temp PDF, then signed or copied into the
 * output folder before the temp copy is deleted. The preview path runs the same queries once over
 * the whole id list and clears the temp selection table afterwards. Several members shared with
 * the rest of the dialog class are written here, including strSQL, strQueryString,
 * strSelectedGridItemsWithSearch and rptcls.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using TDSMAN.Classes;
using PDFSignDll;
using TDSMAN.Reports.Certificates;
using iTextSharp.text;
using iTextSharp.text.pdf;


namespace TDSMAN.FormRpt
{
    public partial class RptDialog
    {
        /// <summary>
        /// Builds Form 27D certificates for the selected parties of the current return
        /// (lngBasicInfoID). Printer and Export produce one PDF per party. Screen builds a single
        /// preview report that covers every selected party. The Printer option here copies PDFs
        /// into the output folder; it does not send them to a printer. Any exception is caught at
        /// the end and shown as a message, so files already written by earlier iterations stay
        /// where they are.
        /// </summary>
        private void PrintCertForm27D27EQ()
        {
            #region "Variable Declaration"
            string strFolderName = "";
            // Holds only the fixed tail of the progress text. The running counts are put in front
            // of it for each party.
            string strStatusText = "";
            // Holds the output file name of the current party. It is first taken from the name
            // array, then replaced by the free name that the suffix step returns.
            string strCertTypeName = "";
            // The temp folder that each party's report is first exported into as "<id>.pdf".
            string strFilePath = "";
            // A relative path that is only joined to the output folder when that folder is the
            // user's Documents folder.
            string strQuarterlyFilePath = "";
            // The folder that signed PDFs are written to. Only the Export option sets and uses it.
            string strFinalPath = "";
            string strRemovePath = "";
            // A relative path for the signed PDFs, used only when the output folder is Documents.
            string strQuarterly = "";
            // Both counters only feed the progress label. The total is set once before the loop,
            // and the processed count rises by one per finished party.
            Int64 lngNoOfPDFTotal = 0;
            Int64 lngNoOfPDFProcessed = 0;
            // True while the ids come from the checked rows of the visible grid. The code sets it
            // to false when the ids come from the temp selection table instead. It decides whether
            // file names are read from grid column 3 or from ITEM_NAME.
            bool bIsFilteredGridSelection = true;
            // Serves two jobs in turn. First it is the write position while names are collected
            // from checked grid rows, then it is the read position into the name array inside the
            // export loop.
            int i = 0;
            #endregion

            // The early returns inside this block end the run without any message of their own.
            // Only thrown exceptions reach the catch at the end.
            try
            {
                #region "Get selected item id from grid"
                // The checked rows come back as one comma list of ids, and splitting it gives one
                // array element per id in grid order.
                string[] strDeducteeId = cmnService.J_GenerateDataGridViewSelectedId(this.grdvNewDescription).Split(',');
                // Sized to the id count, so name slot n pairs with the id at position n.
                string[] str27EQIndex = new string[strDeducteeId.Length];
                // This is a class member. Resetting it here means a list left from an earlier run
                // is never reused by the preview queries.
                strSelectedGridItemsWithSearch = "";
                // The temp selection table can hold more ids than the grid's checked rows. That
                // happens when rows were selected and a later search or filter hid some of them.
                // In that case the table is the source of truth and replaces the grid selection.
                // For example, 5 rows in the table against 3 checked visible rows means all 5
                // parties are processed. Split always yields at least one element, so this branch
                // runs only when the table has 2 or more rows.
                if (dmlService.J_ReturnNoOfRows("SELECT Count(*) FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, J_QueryType.DirectQuery) >
                    System.Convert.ToInt64(strDeducteeId.Length))
                {
                    DataSet dsSelectedGridItems = new DataSet();
                    strSQL = "SELECT ITEM_ID, ITEM_DETAIL, ITEM_NAME ";
                    // The table name is a constant on the TDSMAN class. The same constant is used
                    // in the count query above and in the delete after a preview.
                    strSQL = strSQL + "FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED;

                    // The query has no ORDER BY, so rows come back in whatever order the database
                    // gives. Ids and names still stay paired because both are read from the same
                    // row.
                    dsSelectedGridItems = dmlService.J_ExecSqlReturnDataSet(strSQL);
                    // Switching the flag makes the export branch skip its pass over grid column 3,
                    // so the ITEM_NAME values kept below are the file names.
                    bIsFilteredGridSelection = false;
                    // Both arrays are created again at the table's row count. The grid-based
                    // arrays and their contents are dropped.
                    strDeducteeId = new string[dsSelectedGridItems.Tables[0].Rows.Count];
                    str27EQIndex = new string[dsSelectedGridItems.Tables[0].Rows.Count];
                    // The loop counter is Int64, while DataRowCollection is indexed by int, which
                    // is why every row access casts iIndex. The counter runs from 0 to Count - 1.
                    for (Int64 iIndex = 0; iIndex <= dsSelectedGridItems.Tables[0].Rows.Count - 1; iIndex++)
                    {
                        // The comma list built here is what the preview queries put inside IN
                        // (...).
                        strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch + System.Convert.ToString(dsSelectedGridItems.Tables[0].Rows[(int)iIndex]["ITEM_ID"]) + ",";
                        // This array is what the export loop walks, so every table row leads to
                        // one PDF.
                        strDeducteeId[iIndex] = System.Convert.ToString(dsSelectedGridItems.Tables[0].Rows[(int)iIndex]["ITEM_ID"]);
                        // The output file name is the first 10 characters of ITEM_NAME. The name
                        // array is filled at the same index as the id array, so name [n] belongs
                        // to party [n].
                        str27EQIndex[iIndex] = cmnService.J_Left(System.Convert.ToString(dsSelectedGridItems.Tables[0].Rows[(int)iIndex]["ITEM_NAME"]), 10);                        
                    }
                    // Removes the trailing comma. This branch only runs with at least 2 rows, so
                    // the string is never empty here. For example, "12,15," becomes "12,15".
                    strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch.Substring(0, strSelectedGridItemsWithSearch.Length - 1);
                }
                else
                {
                    // Without hidden selections, the same comma list of checked grid ids feeds the
                    // preview queries.
                    strSelectedGridItemsWithSearch = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription);
                }
                #endregion "Get selected item id from grid"

                #region "Export To PDF & Printer"
                // The single | evaluates both checks, which for two booleans gives the same result
                // as ||. Printer and Export share everything below and only split where rbnExport
                // is tested again.
                if (this.rbnPrinter.Checked | this.rbnExport.Checked)
                {
                    // For a grid selection, the names come from column 3 of each checked row,
                    // taken in grid order. They are paired by position with the ids from
                    // J_GenerateDataGridViewSelectedId, so both must walk the rows in the same
                    // order.
                    if (bIsFilteredGridSelection == true)
                    {
                        // Walks every grid row in display order. Only rows whose first cell is
                        // checked write a name, and i counts how many names have been written.
                        foreach (DataGridViewRow row in this.grdvNewDescription.Rows)
                        {
                            // Rows whose checkbox cell was never set hold null. Without this check
                            // the cast to bool below would throw.
                            if (row.Cells[0].Value != null)
                            {
                                // Unchecked rows are skipped without moving i, so the n-th checked
                                // row fills slot n. For example, rows 1 and 4 checked out of five
                                // fill slots 0 and 1.
                                if ((bool)row.Cells[0].Value)
                                {
                                    // The cell text goes in as it stands here. The later free-name
                                    // step limits it to 10 characters in the same way as the table
                                    // names.
                                    str27EQIndex[i] = row.Cells[3].Value.ToString();
                                    i++;
                                }
                            }
                        }
                    }

                    // i is reused as the per-party index in the loop below. It has to start at 0
                    // again so that name [i] lines up with the id being exported.
                    i = 0;

                    // Splitting on both brackets leaves the bracketed part at index 1. For
                    // example, "X[Y]" gives "X", "Y" and "". Text in the combo without a '['
                    // leaves only one element, and reading [1] then throws.
                    string[] StrQuarterByText = cmbCombo3.Text.Split('[', ']');
                    // The Personal special folder is the user's Documents folder. It is compared
                    // with the output path as an exact string, so a trailing separator or a
                    // different letter case sends the run down the plain Temp path.
                    string strDocumentPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    // The quarter subfolder is "<bracket text>_<cmbCombo1 text>". Temp PDFs go
                    // under "Form16A[27Q]\Temp" inside it.
                    strQuarterlyFilePath = System.IO.Path.Combine((StrQuarterByText[1] + "_" + cmbCombo1.Text), System.IO.Path.Combine("Form16A[27Q]", "Temp"));
                    // Only when the output folder is the user's Documents folder are the quarter
                    // subfolders used. Any other folder gets a plain "Temp" subfolder directly
                    // inside it.
                    if(strDocumentPath == txtOutputFolderPath.Text)
                        strFilePath = System.IO.Path.Combine(txtOutputFolderPath.Text, strQuarterlyFilePath);
                    else
                        strFilePath = System.IO.Path.Combine(txtOutputFolderPath.Text, "Temp");

                    // Only Export has a separate final folder. Printer copies straight into the
                    // output folder later in the loop.
                    if (rbnExport.Checked)
                    {
                        // Signed PDFs go to "<quarter>\Form27D-27EQ" under Documents. Otherwise
                        // they go straight into the chosen output folder.
                        strQuarterly = System.IO.Path.Combine((StrQuarterByText[1] + "_" + cmbCombo1.Text), "Form27D-27EQ");
                        // For example, with the output folder equal to Documents, combo text "A
                        // [Q1]" and cmbCombo1 text "Y", the split gives "Q1", and the final folder
                        // becomes "<Documents>\Q1_Y\Form27D-27EQ".
                        if (strDocumentPath == txtOutputFolderPath.Text)
                            strFinalPath = System.IO.Path.Combine(txtOutputFolderPath.Text, strQuarterly);
                        else
                            strFinalPath = txtOutputFolderPath.Text;

                        // An existing quarter folder under Documents is deleted with everything
                        // in it, but only after the user answers Yes. Answering No returns before
                        // any file or folder is touched. A chosen output folder is never deleted.
                        if (strFinalPath != txtOutputFolderPath.Text && System.IO.Directory.Exists(strFinalPath))
                        {
                            // This prompt uses the same wording as the temp folder check below, so
                            // the user can be asked twice in one run when both folders exist.
                            if (cmnService.J_UserMessage("A folder with same name already exists" + "\n" + "Do you want to replace it ?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                                return;
                            // The recursive delete removes every file already in that quarter
                            // folder, earlier signed certificates included, before any new one is
                            // made.
                            System.IO.Directory.Delete(strFinalPath, true);
                        }
                    }
                    // For either option an existing temp folder is deleted recursively after
                    // confirmation. It is created again when the Temp path below is created.
                    if (System.IO.Directory.Exists(strFilePath))
                    {
                        // This check also runs for Printer, so an existing temp folder under the
                        // output path needs a Yes before anything is exported.
                        if (cmnService.J_UserMessage("A folder with same name already exists" + "\n" + "Do you want to replace it ?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                            return;
                        // Removing the folder with its contents means the new run starts with an
                        // empty temp folder. No old "<id>.pdf" can be mixed with a fresh one.
                        System.IO.Directory.Delete(strFilePath,true);
                    }
                        

                    // The total shown in the progress label is the number of party ids, one PDF
                    // each.
                    lngNoOfPDFTotal = strDeducteeId.Length;
                    // Cleared before the loop, so no text from an earlier run shows until the
                    // first party is done.
                    lblExportPDFStatus.Text = "";
                    strStatusText = "PDF(S) Processed...";
                    // The temp folder must exist before the first export. J_ExportReport writes
                    // "<id>.pdf" into it, and the code later reads that file back.
                    System.IO.Directory.CreateDirectory(strFilePath);

                    // Declared without a value, and each branch below assigns it before the loop
                    // reads it, as the compiler requires for a local.
                    PDFSign objDSCSign;
                    // The same radio button that chose the final folder also decides whether a
                    // signing certificate is loaded.
                    if (rbnExport.Checked)
                    {
                        #region "Get Signature Details"
                        strRemovePath = txtSignaturePath.Text;
                        // The final folder is created before the certificate is loaded, so it
                        // exists even when loading fails and the method returns.
                        System.IO.Directory.CreateDirectory(strFinalPath);
                        // Loads the signing certificate from the chosen file and password. A null
                        // result ends the run before any PDF is produced.
                        objDSCSign = this.ReturnDSC(txtSignaturePath.Text.Trim(), txtSignaturePassword.Text.Trim());
                        // No message is shown here before returning. The temp folder and the final
                        // folder created above are left in place.
                        if (objDSCSign == null)
                        {
                            return;
                        }
                        #endregion "Get Signature Details"
                    }
                    else
                    {
                        // Nothing is signed for the printer option, so no certificate is loaded.
                        objDSCSign = null;
                    }


                    // One report and one PDF per party. Each query below puts a single id inside
                    // IN (...).
                    foreach (var key in strDeducteeId)
                    {
                        #region "Create PDF from RPT Format"
                        // Takes the file name for this party, by the same index i as the id.
                        strCertTypeName = str27EQIndex[i];
                        // This gives one row per challan for the party, with the tax deposited
                        // summed over that party's detail rows. The footer settings are embedded
                        // as literal columns so the report can read them like data. Single quotes
                        // in the footer text are doubled so the SQL literal stays closed. A null
                        // footer text becomes an empty column.
                        strQueryString = "SELECT  TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID, " +
                                        "       TRN_COMPANY_INFO.COMPANY_NAME        AS COMPANY_NAME, " +
                                        "       TRN_COMPANY_INFO.TAN_NO              AS TAN_NO, " +
                                        "       TRN_COMPANY_INFO.PAN_NO              AS PAN_NO, " +
                                        "       TRN_COMPANY_INFO.ADDRESS1            AS ADDRESS1, " +
                                        "       " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS2, " +
                                        "       " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS3, " +
                                        "       " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS4, " +
                                        "       " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS5, " +
                                        "       TRN_COMPANY_INFO.STATE_ID            AS STATE_ID, " +
                                        "       MST_STATE.STATE_NAME                 AS STATE_NAME, " +
                                        "       TRN_COMPANY_INFO.PIN_CODE            AS PIN_CODE, " +
                                        "       TRN_COMPANY_INFO.PHONE               AS PHONE, " +
                                        "       TRN_COMPANY_INFO.STD                 AS STD, " +
                                        "       TRN_COMPANY_INFO.EMAIL               AS EMAIL, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_ADDRESS", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_ADDRESS, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_CITY", J_ColumnType.String, J_SQLColFormat.NullCheck) + "    AS CIT_TDS_CITY, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_PINCODE", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_PINCODE, " +
                                        "       " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_NAME, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME, " +
                                        "       " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION, " +
                                        "       MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR, " +
                                        "       MST_ASSESSMENT.START_DATE           AS START_DATE, " +
                                        "       MST_ASSESSMENT.END_DATE             AS END_DATE, " +
                                        "       MST_DEDUCTEE.DEDUCTEE_ID            AS DEDUCTEE_ID, " +
                                        "       MST_DEDUCTEE.DEDUCTEE_CODE          AS DEDUCTEE_CODE, " +
                                        "       MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME, " +
                                        "       MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN, " +
                                        "       MST_DEDUCTEE.ADDRESS1               AS D_ADDRESS1, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS2, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS3, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS4, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS5, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " AS D_STATE_ID, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_STATE_D.STATE_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS D_STATE_NAME, " +
                                        "       MST_DEDUCTEE.PIN_CODE               AS D_PIN_CODE, " +
                                        "       MST_DEDUCTEE.MOBILE_NO              AS D_MOBILE_NO, " +
                                        "       MST_DEDUCTEE.EMAIL                  AS D_EMAIL, " +
                                        "       TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
                                        "       TRN_CHALLAN.SECTION_ID              AS SECTION_ID, " +
                                        "       TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE, " +
                                        "       TRN_CHALLAN.BSR_CODE                AS BSR_CODE, " +
                                        "       TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO, " +
                                        "       TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO, " +
                                        "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID, " +
                                        "       SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
                                        "       TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY, " +
                                        "      '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION.ToString() + "' AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION, " +
                                        "      '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION.ToString() + "' AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION, " +
                                        "      '" + (TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_TEXT ?? "").Replace("'", "''") + "'          AS CERTIFICATE_SECOND_FOOTER_TEXT" +
                                        " FROM   ((((((((TRN_COMPANY_INFO INNER JOIN MST_COMPANY " +
                                        "              ON TRN_COMPANY_INFO.COMPANY_ID   = MST_COMPANY.COMPANY_ID) " +
                                        "        INNER JOIN MST_STATE " +
                                        "              ON TRN_COMPANY_INFO.STATE_ID     = MST_STATE.STATE_ID) " +
                                        "        INNER JOIN TRN_BASIC_INFO " +
                                        "             ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) " +
                                        "        INNER JOIN MST_ASSESSMENT " +
                                        "             ON TRN_BASIC_INFO.ASST_ID         = MST_ASSESSMENT.ASST_ID) " +
                                        "        INNER JOIN TRN_CHALLAN " +
                                        "             ON TRN_BASIC_INFO.BASIC_INFO_ID   = TRN_CHALLAN.BASIC_INFO_ID) " +
                                        "        INNER JOIN TRN_DEDUCTEE_DETAILS " +
                                        "             ON TRN_CHALLAN.CHALLAN_ID         = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                                        "        INNER JOIN MST_DEDUCTEE " +
                                        "             ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = MST_DEDUCTEE.DEDUCTEE_ID) " +
                                        "        LEFT JOIN  MST_STATE AS MST_STATE_D " +
                                        "            ON MST_DEDUCTEE.STATE_ID         = MST_STATE_D.STATE_ID) " +
                                    "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID          = " + lngBasicInfoID + " AND " +
                                    "   TRN_DEDUCTEE_DETAILS.PARTY_ID IN " +
                                    "    (" + key + ") " +
                                    "GROUP BY TRN_COMPANY_INFO.COMPANY_ID, " +
                                    "      TRN_COMPANY_INFO.COMPANY_NAME, " +
                                    "      TRN_COMPANY_INFO.TAN_NO, " +
                                    "      TRN_COMPANY_INFO.PAN_NO, " +
                                    "      TRN_COMPANY_INFO.ADDRESS1, " +
                                    "      TRN_COMPANY_INFO.ADDRESS2, " +
                                    "      TRN_COMPANY_INFO.ADDRESS3, " +
                                    "      TRN_COMPANY_INFO.ADDRESS4, " +
                                    "      TRN_COMPANY_INFO.ADDRESS5, " +
                                    "      TRN_COMPANY_INFO.STATE_ID, " +
                                    "      MST_STATE.STATE_NAME, " +
                                    "      TRN_COMPANY_INFO.PIN_CODE, " +
                                    "      TRN_COMPANY_INFO.PHONE, " +
                                    "      TRN_COMPANY_INFO.STD, " +
                                    "      TRN_COMPANY_INFO.EMAIL, " +
                                    "      MST_COMPANY.CIT_TDS_ADDRESS, " +
                                    "      MST_COMPANY.CIT_TDS_CITY, " +
                                    "      MST_COMPANY.CIT_TDS_PINCODE, " +
                                    "      TRN_COMPANY_INFO.PERSON_NAME, " +
                                    "      MST_COMPANY.FATHER_NAME, " +
                                    "      TRN_COMPANY_INFO.DESIGNATION, " +
                                    "      MST_ASSESSMENT.ASST_YEAR, " +
                                    "      MST_ASSESSMENT.START_DATE, " +
                                    "      MST_ASSESSMENT.END_DATE, " +
                                    "      MST_DEDUCTEE.DEDUCTEE_ID, " +
                                    "      MST_DEDUCTEE.DEDUCTEE_CODE, " +
                                    "      MST_DEDUCTEE.DEDUCTEE_NAME, " +
                                    "      MST_DEDUCTEE.DEDUCTEE_PAN, " +
                                    "      MST_DEDUCTEE.ADDRESS1, " +
                                    "      MST_DEDUCTEE.ADDRESS2, " +
                                    "      MST_DEDUCTEE.ADDRESS3, " +
                                    "      MST_DEDUCTEE.ADDRESS4, " +
                                    "      MST_DEDUCTEE.ADDRESS5, " +
                                    "      MST_DEDUCTEE.STATE_ID, " +
                                    "      MST_STATE_D.STATE_NAME, " +
                                    "      MST_DEDUCTEE.PIN_CODE, " +
                                    "      MST_DEDUCTEE.MOBILE_NO, " +
                                    "      MST_DEDUCTEE.EMAIL, " +
                                    "      TRN_CHALLAN.CHALLAN_ID, " +
                                    "      TRN_CHALLAN.SECTION_ID, " +
                                    "      TRN_CHALLAN.DEPOSIT_DATE, " +
                                    "      TRN_CHALLAN.BSR_CODE, " +
                                    "      TRN_CHALLAN.CHALLAN_NO, " +
                                    "      TRN_CHALLAN.TRANSFER_VOUCHER_NO, " +
                                    "      TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                                    "      TRN_CHALLAN.BOOK_ENTRY ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID, " +
                                    "      TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE " +
                                    "      ";

                        // This is the payment list for the first subreport. The LEFT JOIN keeps
                        // payments whose section has no master row; their section fields come back
                        // null.
                        string strSummarySubReport = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID," +
                                                            "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID," +
                                                            "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," +
                                                            "       TRN_CHALLAN.SECTION_ID              AS SECTION_ID," +
                                                            "       MST_SECTION.SECTION_NO              AS SECTION_NO," +
                                                            "       MST_SECTION.SECTION_NAME            AS SECTION_NAME," +
                                                            "       MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION," +
                                                            "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE " +
                                                             "  FROM  (((TRN_BASIC_INFO INNER JOIN TRN_CHALLAN" +
                                                             "              ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID)" +
                                                             "             INNER JOIN TRN_DEDUCTEE_DETAILS" +
                                                             "              ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
                                                             "             LEFT JOIN MST_SECTION" +
                                                             "              ON TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID)" +
                                                    " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                                                    "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + key + ")" +
                                                    "        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";
                                                       

                        // Totals per party and section for the challan details subreport.
                        // RECEIPT_NO and QTR are grouped so they can be selected alongside the
                        // sums.
                        string strChallanDetailsSubReport = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS PARTY_ID, " +
                                                               "       TRN_CHALLAN.SECTION_ID                         AS SECTION_ID, " +
                                                               "       TRN_BASIC_INFO.QTR                             AS QTR, " +
                                                               "       TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO, " +
                                                               "       SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT, " +
                                                               "       SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT " +
                                                               "  FROM   ((TRN_BASIC_INFO INNER JOIN TRN_CHALLAN " +
                                                               "               ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID) " +
                                                               "              INNER JOIN TRN_DEDUCTEE_DETAILS " +
                                                               "               ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                                                       "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                                                        "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + key + ")" +
                                                        "        GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                                                        "              TRN_CHALLAN.SECTION_ID, " +
                                                        "              TRN_BASIC_INFO.RECEIPT_NO, " +
                                                        "              TRN_BASIC_INFO.QTR, " +
                                                        "              TRN_BASIC_INFO.RECEIPT_NO";

                        // This subreport gets only challans with BOOK_ENTRY = 1. The query at 371
                        // takes the BOOK_ENTRY = 0 rows, so together they split each party's
                        // challans into two lists.
                        string strBookEntrySubReport = "SELECT  MST_COMPANY.COMPANY_ID          AS COMPANY_ID," +
                                                     "                MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID," +
                                                     "                TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," +
                                                     "                TRN_CHALLAN.SECTION_ID          AS SECTION_ID," +
                                                     "                TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," +
                                                     "                TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                                                     "                TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," +
                                                     "                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," +
                                                     "                TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID," +
                                                     "                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," +
                                                     "                TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
                                                     "          FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO" +
                                                     "                     ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)" +
                                                     "                 INNER JOIN TRN_CHALLAN" +
                                                     "                  ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)" +
                                                     "                 INNER JOIN TRN_DEDUCTEE_DETAILS" +
                                                     "                     ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
                                                     "                 INNER JOIN MST_DEDUCTEE" +
                                                     "                  ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)" +
                                                     "           WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1" +
                                                     "           AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID +
                                                     "           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + key + ")" +
                                                     "           GROUP BY MST_COMPANY.COMPANY_ID," +
                                                     "                 MST_DEDUCTEE.DEDUCTEE_ID," +
                                                     "                 TRN_CHALLAN.CHALLAN_ID," +
                                                     "                 TRN_CHALLAN.SECTION_ID," +
                                                     "                 TRN_CHALLAN.DEPOSIT_DATE," +
                                                     "                 TRN_CHALLAN.BSR_CODE," +
                                                     "                 TRN_CHALLAN.CHALLAN_NO," +
                                                     "                 TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                                                     "                 TRN_DEDUCTEE_DETAILS.PARTY_ID," +
                                                     "                 TRN_CHALLAN.BOOK_ENTRY" +
                                                     "           ORDER BY MST_DEDUCTEE.DEDUCTEE_ID," +
                                                     "                 TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE" +
                                                     "                 ";


                        // This is the annexure payment list. Unlike 271 it uses INNER JOIN to
                        // sections and deductees, so a payment without a matching section row is
                        // left out here.
                        string strSummaryQuarterlySubReport = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID," +
                                                            "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID," +
                                                            "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," +
                                                            "       TRN_CHALLAN.SECTION_ID              AS SECTION_ID," +
                                                            "       MST_SECTION.SECTION_NO              AS SECTION_NO," +
                                                            "       MST_SECTION.SECTION_NAME            AS SECTION_NAME," +
                                                            "       MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION," +
                                                            "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE," +
                                                            "       MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME," +
                                                            "       MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN," +
                                                            "       MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR " +
                                                             "  FROM  (((((TRN_BASIC_INFO INNER JOIN MST_ASSESSMENT" +
                                                             "               ON TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID)" +
                                                             "               INNER JOIN TRN_CHALLAN" +
                                                             "              ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID)" +
                                                             "             INNER JOIN TRN_DEDUCTEE_DETAILS" +
                                                             "              ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
                                                             "             INNER JOIN MST_SECTION" +
                                                             "              ON MST_SECTION.SECTION_ID           = TRN_DEDUCTEE_DETAILS.SECTION_ID)" +
                                                             "             INNER JOIN MST_DEDUCTEE" +
                                                             "              ON TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID)" +
                                                    " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                                                    "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + key + ")" +
                                                    "        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";


                        // This one takes the BOOK_ENTRY = 0 rows, the counterpart of the query at
                        // 308.
                        string strBookEntryQuarterlySubReport = "SELECT  MST_COMPANY.COMPANY_ID           AS COMPANY_ID," +
                                                     "                MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID," +
                                                     "                TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," +
                                                     "                TRN_CHALLAN.SECTION_ID          AS SECTION_ID," +
                                                     "                TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," +
                                                     "                TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                                                     "                TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," +
                                                     "                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," +
                                                     "                TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID," +
                                                     "                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," +
                                                     "                TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
                                                     "          FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO" +
                                                     "                     ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)" +
                                                     "                 INNER JOIN TRN_CHALLAN" +
                                                     "                  ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)" +
                                                     "                 INNER JOIN TRN_DEDUCTEE_DETAILS" +
                                                     "                     ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
                                                     "                 INNER JOIN MST_DEDUCTEE" +
                                                     "                  ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)" +
                                                     "           WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0" +
                                                     "           AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID +
                                                     "           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + key + ")" +
                                                     "           GROUP BY MST_COMPANY.COMPANY_ID," +
                                                     "                 MST_DEDUCTEE.DEDUCTEE_ID," +
                                                     "                 TRN_CHALLAN.CHALLAN_ID," +
                                                     "                 TRN_CHALLAN.SECTION_ID," +
                                                     "                 TRN_CHALLAN.DEPOSIT_DATE," +
                                                     "                 TRN_CHALLAN.BSR_CODE," +
                                                     "                 TRN_CHALLAN.CHALLAN_NO," +
                                                     "                 TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                                                     "                 TRN_DEDUCTEE_DETAILS.PARTY_ID," +
                                                     "                 TRN_CHALLAN.BOOK_ENTRY" +
                                                     "           ORDER BY MST_DEDUCTEE.DEDUCTEE_ID," +
                                                     "                 TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE"; ;

                        // A fresh report object is used for each party. It is closed and disposed
                        // at the end of the iteration, so data from one party never carries into
                        // the next.
                        crCertForm27D27EQ objrpt = new crCertForm27D27EQ();
                        // rptcls is a class member that the report service receives by ref. It
                        // points at the same report as objrpt, so the text objects and subreports
                        // set through objrpt belong to the report being exported.
                        rptcls = objrpt;

                        #region "Placing Values in Textboxes"
                        // One reference is reused for each named field in turn. Each assignment
                        // below points it at a different object and leaves the earlier object's
                        // text as set.
                        TextObject txtObject;
                        // Section 2 of the report must contain text objects with exactly these
                        // names. A missing name makes the cast or the lookup fail, and the catch
                        // below reports it.
                        txtObject = (TextObject)objrpt.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                        // Quarter start and end dates are worked out from the cmbCombo2 and
                        // cmbCombo1 texts.
                        txtObject.Text = TdsMan.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text);
                        // The end date is worked out from the same two combo texts as the start
                        // date, so both describe the quarter chosen on the dialog.
                        txtObject = (TextObject)objrpt.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                        txtObject.Text = TdsMan.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text);
                        // Place and date print exactly as typed in the two text boxes, with no
                        // check or formatting applied here.
                        txtObject = (TextObject)objrpt.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                        txtObject.Text = txtTextBox1.Text;
                        txtObject = (TextObject)objrpt.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                        txtObject.Text = txtTextBox2.Text;

                        // Designation and person name are read with their own scalar queries, even
                        // though the main query also returns both columns for the report.
                        txtObject = (TextObject)objrpt.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
                        // Only the first row is used. A missing company row gives null, which
                        // Convert.ToString turns into an empty string, so the field prints blank.
                        txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));

                        // The person name is fetched the same way. A missing company row or a null
                        // value prints a blank name.
                        txtObject = (TextObject)objrpt.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
                        txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));
                        #endregion


                        // Subreport names must match the names inside crCertForm27D27EQ. Each
                        // subreport gets its own table because it does not share the main query's
                        // data.
                        objrpt.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSummarySubReport).Tables[0]);
                        // The five calls run one after another, and each sends its own query at
                        // once. Each party therefore costs five subreport queries and two scalar
                        // queries before the main query is handed to the export.
                        objrpt.OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strChallanDetailsSubReport).Tables[0]);
                        // Binds the BOOK_ENTRY = 1 challans of this party.
                        objrpt.OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strBookEntrySubReport).Tables[0]);
                        // Binds the annexure payment list, which carries party name, PAN and
                        // assessment year on every row.
                        objrpt.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSummaryQuarterlySubReport).Tables[0]);
                        // Binds the BOOK_ENTRY = 0 challans, the counterpart of the book entry
                        // subreport above.
                        objrpt.OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strBookEntryQuarterlySubReport).Tables[0]);

                        // Exports the main query's data as "<key>.pdf" into the temp folder. On
                        // failure the temp folder is removed, focus moves to the output path box,
                        // and the run stops. PDFs finished for earlier parties stay in place.
                        if (!rptService.J_ExportReport(
                               ref rptcls,
                               this,
                               strQueryString,
                               "pdf",
                               key,
                               strFilePath))
                        {
                            System.IO.Directory.Delete(strFilePath);
                            this.txtOutputFolderPath.Select();
                            // Returning here leaves the progress label showing the count of
                            // parties finished so far, with the label still visible.
                            return;
                        }

                        #endregion "Create PDF from RPT Format"

                        #region "Verify And Process Each PDF"
                        // The exported file is opened only to read its page count, which the
                        // signing step needs.
                        PdfReader pdfReader = new PdfReader(System.IO.Path.Combine(strFilePath, key + ".pdf"));
                        // For a three-page certificate PageCount is 3, and that number is passed
                        // unchanged to Create_Signature as its last argument.
                        int PageCount = pdfReader.NumberOfPages;

                        // The radio button is tested again for each party to choose between
                        // signing and a plain copy.
                        if (rbnExport.Checked)
                        {
                            // The temp PDF is signed into "<name>.pdf" in the final folder, with a
                            // numeric suffix as below until the name is free. The numbers give the
                            // position and size of the signature box, passed unchanged. If signing
                            // fails, the temp file and folder are removed, focus moves to the
                            // signature path box, and the run stops.
                            strCertTypeName = FreePdfFileName(strFinalPath, strCertTypeName, 10);
                            // The source is the temp file named after the party id, and the target
                            // is the free name plus ".pdf" in the final folder. The password goes
                            // in untrimmed here, while ReturnDSC received the trimmed text.
                            if (!this.Create_Signature(objDSCSign, System.IO.Path.Combine(strFilePath, key + ".pdf"), System.IO.Path.Combine(strFinalPath, strCertTypeName) + ".pdf", txtSignaturePassword.Text, 400, 10, 100, 50, PageCount))
                            {
                                // The party's temp file is deleted first because by this point it
                                // is the only file left in the temp folder. Each earlier party's
                                // temp file was deleted at the end of its own iteration.
                                System.IO.File.Delete(System.IO.Path.Combine(strFilePath, key) + ".pdf");
                                System.IO.Directory.Delete(strFilePath);
                                // Focus moves to the signature path box, the input that signing
                                // depends on.
                                this.txtSignaturePath.Select();
                                return;
                            }
                        }
                        else
                        {
                            // The copy must not overwrite an existing file, so a numeric suffix is
                            // added until the name is free. For example, if "ABCDEFGHIJ.pdf"
                            // exists the name becomes "ABCDEFGHIJ_1". If that also exists it
                            // becomes "ABCDEFGHIJ_2", because the suffix is always added to the
                            // original name cut to at most 10 characters.
                            strCertTypeName = FreePdfFileName(txtOutputFolderPath.Text, strCertTypeName, 10);

                            // The printer option puts its files directly in the chosen output
                            // folder, not in the quarter folder.
                            System.IO.File.Copy(System.IO.Path.Combine(strFilePath, key) + ".pdf", System.IO.Path.Combine(txtOutputFolderPath.Text, strCertTypeName) + ".pdf");
                        }
                        // Each temp PDF is deleted once it has been signed or copied, so the temp
                        // folder ends up empty and can be removed after the loop.
                        System.IO.File.Delete(System.IO.Path.Combine(strFilePath, key) + ".pdf");
                        #endregion "Verify And Process Each PDF"
                        // The count rises only after the file has been signed or copied and its
                        // temp copy removed. A party that fails never shows up in the count.
                        lngNoOfPDFProcessed = lngNoOfPDFProcessed + 1;

                        #region "PDF Processed Status"
                        // Progress reads like "3/10  PDF(S) Processed...". The label is updated
                        // once per party.
                        lblExportPDFStatus.Text = Convert.ToString(lngNoOfPDFProcessed) + "/" + Convert.ToString(lngNoOfPDFTotal) + "  " + strStatusText;
                        // Set visible on every pass. It is hidden again right after the loop.
                        lblExportPDFStatus.Visible = true;
                        #endregion "PDF Processed Status"

                        ((ReportDocument)rptcls).Close();
                        // The report is released before the next party's report is created.
                        // Otherwise each iteration would hold a report open until the method ends.
                        rptcls.Dispose();

                        // Advances the name index in step with the foreach over ids.
                        i++;
                    }

                    #region "PDF Processed Status"
                    // The label is hidden right after this text is set.
                    lblExportPDFStatus.Text = "All PDF Exported";
                    lngNoOfPDFProcessed = 0;
                    // Removes the temp folder, which each iteration has emptied.
                    System.IO.Directory.Delete(strFilePath);
                    lblExportPDFStatus.Visible = false;
                    #endregion "PDF Processed Status"

                    // Opens the chosen output folder in the shell once every PDF is done.
                    Process.Start(this.txtOutputFolderPath.Text);

                }
                #endregion "Export To PDF & Printer"

                #region "Preview Format"
                else if (rbnScreen.Checked)
                {
                    // Preview builds one report for every selected party at once, not one per
                    // party.
                    crCertForm27D27EQ objrpt = new crCertForm27D27EQ();
                    // As in the export branch, rptcls and objrpt refer to the same report, and
                    // that report is what J_PreviewReport receives.
                    rptcls = objrpt;

                    #region "SQLs"
                    // Same query as the export branch, but with the full comma list of selected
                    // ids inside IN (...).
                    strQueryString = "SELECT  TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID, " +
                                        "       TRN_COMPANY_INFO.COMPANY_NAME        AS COMPANY_NAME, " +
                                        "       TRN_COMPANY_INFO.TAN_NO              AS TAN_NO, " +
                                        "       TRN_COMPANY_INFO.PAN_NO              AS PAN_NO, " +
                                        "       TRN_COMPANY_INFO.ADDRESS1            AS ADDRESS1, " +
                                        "       " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS2, " +
                                        "       " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS3, " +
                                        "       " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS4, " +
                                        "       " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS5, " +
                                        "       TRN_COMPANY_INFO.STATE_ID            AS STATE_ID, " +
                                        "       MST_STATE.STATE_NAME                 AS STATE_NAME, " +
                                        "       TRN_COMPANY_INFO.PIN_CODE            AS PIN_CODE, " +
                                        "       TRN_COMPANY_INFO.PHONE               AS PHONE, " +
                                        "       TRN_COMPANY_INFO.STD                 AS STD, " +
                                        "       TRN_COMPANY_INFO.EMAIL               AS EMAIL, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_ADDRESS", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_ADDRESS, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_CITY", J_ColumnType.String, J_SQLColFormat.NullCheck) + "    AS CIT_TDS_CITY, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_PINCODE", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_PINCODE, " +
                                        "       " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_NAME, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME, " +
                                        "       " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION, " +
                                        "       MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR, " +
                                        "       MST_ASSESSMENT.START_DATE           AS START_DATE, " +
                                        "       MST_ASSESSMENT.END_DATE             AS END_DATE, " +
                                        "       MST_DEDUCTEE.DEDUCTEE_ID            AS DEDUCTEE_ID, " +
                                        "       MST_DEDUCTEE.DEDUCTEE_CODE          AS DEDUCTEE_CODE, " +
                                        "       MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME, " +
                                        "       MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN, " +
                                        "       MST_DEDUCTEE.ADDRESS1               AS D_ADDRESS1, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS2, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS3, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS4, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS5, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " AS D_STATE_ID, " +
                                        "       " + cmnService.J_SQLDBFormat("MST_STATE_D.STATE_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS D_STATE_NAME, " +
                                        "       MST_DEDUCTEE.PIN_CODE               AS D_PIN_CODE, " +
                                        "       MST_DEDUCTEE.MOBILE_NO              AS D_MOBILE_NO, " +
                                        "       MST_DEDUCTEE.EMAIL                  AS D_EMAIL, " +
                                        "       TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
                                        "       TRN_CHALLAN.SECTION_ID              AS SECTION_ID, " +
                                        "       TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE, " +
                                        "       TRN_CHALLAN.BSR_CODE                AS BSR_CODE, " +
                                        "       TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO, " +
                                        "       TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO, " +
                                        "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID, " +
                                        "       SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
                                        "       TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY, " +
                                        "      '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION.ToString() + "' AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION, " +
                                        "      '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION.ToString() + "' AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION, " +
                                        "      '" + (TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_TEXT ?? "").Replace("'", "''") + "'          AS CERTIFICATE_SECOND_FOOTER_TEXT" +
                                        " FROM   ((((((((TRN_COMPANY_INFO INNER JOIN MST_COMPANY " +
                                        "              ON TRN_COMPANY_INFO.COMPANY_ID   = MST_COMPANY.COMPANY_ID) " +
                                        "        INNER JOIN MST_STATE " +
                                        "              ON TRN_COMPANY_INFO.STATE_ID     = MST_STATE.STATE_ID) " +
                                        "        INNER JOIN TRN_BASIC_INFO " +
                                        "             ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) " +
                                        "        INNER JOIN MST_ASSESSMENT " +
                                        "             ON TRN_BASIC_INFO.ASST_ID         = MST_ASSESSMENT.ASST_ID) " +
                                        "        INNER JOIN TRN_CHALLAN " +
                                        "             ON TRN_BASIC_INFO.BASIC_INFO_ID   = TRN_CHALLAN.BASIC_INFO_ID) " +
                                        "        INNER JOIN TRN_DEDUCTEE_DETAILS " +
                                        "             ON TRN_CHALLAN.CHALLAN_ID         = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                                        "        INNER JOIN MST_DEDUCTEE " +
                                        "             ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = MST_DEDUCTEE.DEDUCTEE_ID) " +
                                        "        LEFT JOIN  MST_STATE AS MST_STATE_D " +
                                        "            ON MST_DEDUCTEE.STATE_ID         = MST_STATE_D.STATE_ID) " +
                                    "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID          = " + lngBasicInfoID + " AND " +
                                    "   TRN_DEDUCTEE_DETAILS.PARTY_ID IN " +
                                    "    (" + strSelectedGridItemsWithSearch + ") " +
                                    "GROUP BY TRN_COMPANY_INFO.COMPANY_ID, " +
                                    "      TRN_COMPANY_INFO.COMPANY_NAME, " +
                                    "      TRN_COMPANY_INFO.TAN_NO, " +
                                    "      TRN_COMPANY_INFO.PAN_NO, " +
                                    "      TRN_COMPANY_INFO.ADDRESS1, " +
                                    "      TRN_COMPANY_INFO.ADDRESS2, " +
                                    "      TRN_COMPANY_INFO.ADDRESS3, " +
                                    "      TRN_COMPANY_INFO.ADDRESS4, " +
                                    "      TRN_COMPANY_INFO.ADDRESS5, " +
                                    "      TRN_COMPANY_INFO.STATE_ID, " +
                                    "      MST_STATE.STATE_NAME, " +
                                    "      TRN_COMPANY_INFO.PIN_CODE, " +
                                    "      TRN_COMPANY_INFO.PHONE, " +
                                    "      TRN_COMPANY_INFO.STD, " +
                                    "      TRN_COMPANY_INFO.EMAIL, " +
                                    "      MST_COMPANY.CIT_TDS_ADDRESS, " +
                                    "      MST_COMPANY.CIT_TDS_CITY, " +
                                    "      MST_COMPANY.CIT_TDS_PINCODE, " +
                                    "      TRN_COMPANY_INFO.PERSON_NAME, " +
                                    "      MST_COMPANY.FATHER_NAME, " +
                                    "      TRN_COMPANY_INFO.DESIGNATION, " +
                                    "      MST_ASSESSMENT.ASST_YEAR, " +
                                    "      MST_ASSESSMENT.START_DATE, " +
                                    "      MST_ASSESSMENT.END_DATE, " +
                                    "      MST_DEDUCTEE.DEDUCTEE_ID, " +
                                    "      MST_DEDUCTEE.DEDUCTEE_CODE, " +
                                    "      MST_DEDUCTEE.DEDUCTEE_NAME, " +
                                    "      MST_DEDUCTEE.DEDUCTEE_PAN, " +
                                    "      MST_DEDUCTEE.ADDRESS1, " +
                                    "      MST_DEDUCTEE.ADDRESS2, " +
                                    "      MST_DEDUCTEE.ADDRESS3, " +
                                    "      MST_DEDUCTEE.ADDRESS4, " +
                                    "      MST_DEDUCTEE.ADDRESS5, " +
                                    "      MST_DEDUCTEE.STATE_ID, " +
                                    "      MST_STATE_D.STATE_NAME, " +
                                    "      MST_DEDUCTEE.PIN_CODE, " +
                                    "      MST_DEDUCTEE.MOBILE_NO, " +
                                    "      MST_DEDUCTEE.EMAIL, " +
                                    "      TRN_CHALLAN.CHALLAN_ID, " +
                                    "      TRN_CHALLAN.SECTION_ID, " +
                                    "      TRN_CHALLAN.DEPOSIT_DATE, " +
                                    "      TRN_CHALLAN.BSR_CODE, " +
                                    "      TRN_CHALLAN.CHALLAN_NO, " +
                                    "      TRN_CHALLAN.TRANSFER_VOUCHER_NO, " +
                                    "      TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                                    "      TRN_CHALLAN.BOOK_ENTRY ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID, " +
                                    "      TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE " +
                                    "      ";

                    // Payment list for the preview, same as 271 over all selected ids.
                    string strSummarySubReport = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID," +
                                                        "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID," +
                                                        "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," +
                                                        "       TRN_CHALLAN.SECTION_ID              AS SECTION_ID," +
                                                        "       MST_SECTION.SECTION_NO              AS SECTION_NO," +
                                                        "       MST_SECTION.SECTION_NAME            AS SECTION_NAME," +
                                                        "       MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION," +
                                                        "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE " +
                                                         "  FROM  (((TRN_BASIC_INFO INNER JOIN TRN_CHALLAN" +
                                                         "              ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID)" +
                                                         "             INNER JOIN TRN_DEDUCTEE_DETAILS" +
                                                         "              ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
                                                         "             LEFT JOIN MST_SECTION" +
                                                         "              ON TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID)" +
                                                " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                                                "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")" +
                                                "        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";


                    // Section totals for the preview, same as 290.
                    string strChallanDetailsSubReport = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS PARTY_ID, " +
                                                           "       TRN_CHALLAN.SECTION_ID                         AS SECTION_ID, " +
                                                           "       TRN_BASIC_INFO.QTR                             AS QTR, " +
                                                           "       TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO, " +
                                                           "       SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT, " +
                                                           "       SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT " +
                                                           "  FROM   ((TRN_BASIC_INFO INNER JOIN TRN_CHALLAN " +
                                                           "               ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID) " +
                                                           "              INNER JOIN TRN_DEDUCTEE_DETAILS " +
                                                           "               ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                                                   "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                                                    "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")" +
                                                    "        GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                                                    "              TRN_CHALLAN.SECTION_ID, " +
                                                    "              TRN_BASIC_INFO.RECEIPT_NO, " +
                                                    "              TRN_BASIC_INFO.QTR, " +
                                                    "              TRN_BASIC_INFO.RECEIPT_NO";

                    // Preview list of BOOK_ENTRY = 1 challans, same as 308.
                    string strBookEntrySubReport = "SELECT  MST_COMPANY.COMPANY_ID          AS COMPANY_ID," +
                                                 "                MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID," +
                                                 "                TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," +
                                                 "                TRN_CHALLAN.SECTION_ID          AS SECTION_ID," +
                                                 "                TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," +
                                                 "                TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                                                 "                TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," +
                                                 "                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," +
                                                 "                TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID," +
                                                 "                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," +
                                                 "                TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
                                                 "          FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO" +
                                                 "                     ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)" +
                                                 "                 INNER JOIN TRN_CHALLAN" +
                                                 "                  ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)" +
                                                 "                 INNER JOIN TRN_DEDUCTEE_DETAILS" +
                                                 "                     ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
                                                 "                 INNER JOIN MST_DEDUCTEE" +
                                                 "                  ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)" +
                                                 "           WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1" +
                                                 "           AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID +
                                                 "           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")" +
                                                 "           GROUP BY MST_COMPANY.COMPANY_ID," +
                                                 "                 MST_DEDUCTEE.DEDUCTEE_ID," +
                                                 "                 TRN_CHALLAN.CHALLAN_ID," +
                                                 "                 TRN_CHALLAN.SECTION_ID," +
                                                 "                 TRN_CHALLAN.DEPOSIT_DATE," +
                                                 "                 TRN_CHALLAN.BSR_CODE," +
                                                 "                 TRN_CHALLAN.CHALLAN_NO," +
                                                 "                 TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                                                 "                 TRN_DEDUCTEE_DETAILS.PARTY_ID," +
                                                 "                 TRN_CHALLAN.BOOK_ENTRY" +
                                                 "           ORDER BY MST_DEDUCTEE.DEDUCTEE_ID," +
                                                 "                 TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE" +
                                                 "                 ";


                    // Annexure payment list for the preview, same as 345, including the INNER JOIN
                    // that drops rows without a section.
                    string strSummaryQuarterlySubReport = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID," +
                                                        "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID," +
                                                        "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," +
                                                        "       TRN_CHALLAN.SECTION_ID              AS SECTION_ID," +
                                                        "       MST_SECTION.SECTION_NO              AS SECTION_NO," +
                                                        "       MST_SECTION.SECTION_NAME            AS SECTION_NAME," +
                                                        "       MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION," +
                                                        "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE," +
                                                        "       MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME," +
                                                        "       MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN," +
                                                        "       MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR " +
                                                         "  FROM  (((((TRN_BASIC_INFO INNER JOIN MST_ASSESSMENT" +
                                                         "               ON TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID)" +
                                                         "               INNER JOIN TRN_CHALLAN" +
                                                         "              ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID)" +
                                                         "             INNER JOIN TRN_DEDUCTEE_DETAILS" +
                                                         "              ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
                                                         "             INNER JOIN MST_SECTION" +
                                                         "              ON MST_SECTION.SECTION_ID           = TRN_DEDUCTEE_DETAILS.SECTION_ID)" +
                                                         "             INNER JOIN MST_DEDUCTEE" +
                                                         "              ON TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID)" +
                                                " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                                                "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")" +
                                                "        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";


                    // Preview list of BOOK_ENTRY = 0 challans, same as 371.
                    string strBookEntryQuarterlySubReport = "SELECT  MST_COMPANY.COMPANY_ID           AS COMPANY_ID," +
                                                 "                MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID," +
                                                 "                TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," +
                                                 "                TRN_CHALLAN.SECTION_ID          AS SECTION_ID," +
                                                 "                TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," +
                                                 "                TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                                                 "                TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," +
                                                 "                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," +
                                                 "                TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID," +
                                                 "                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," +
                                                 "                TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
                                                 "          FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO" +
                                                 "                     ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)" +
                                                 "                 INNER JOIN TRN_CHALLAN" +
                                                 "                  ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)" +
                                                 "                 INNER JOIN TRN_DEDUCTEE_DETAILS" +
                                                 "                     ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
                                                 "                 INNER JOIN MST_DEDUCTEE" +
                                                 "                  ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)" +
                                                 "           WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0" +
                                                 "           AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID +
                                                 "           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")" +
                                                 "           GROUP BY MST_COMPANY.COMPANY_ID," +
                                                 "                 MST_DEDUCTEE.DEDUCTEE_ID," +
                                                 "                 TRN_CHALLAN.CHALLAN_ID," +
                                                 "                 TRN_CHALLAN.SECTION_ID," +
                                                 "                 TRN_CHALLAN.DEPOSIT_DATE," +
                                                 "                 TRN_CHALLAN.BSR_CODE," +
                                                 "                 TRN_CHALLAN.CHALLAN_NO," +
                                                 "                 TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                                                 "                 TRN_DEDUCTEE_DETAILS.PARTY_ID," +
                                                 "                 TRN_CHALLAN.BOOK_ENTRY" +
                                                 "           ORDER BY MST_DEDUCTEE.DEDUCTEE_ID," +
                                                 "                 TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE"; ;
                    #endregion "SQLs"

                    #region "Placing Values in Textboxes"
                    // One TextObject reference is reassigned for each field, as in the export
                    // branch.
                    TextObject txtObject;

                    // Same named text objects in section 2 as in the export branch.
                    txtObject = (TextObject)objrpt.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    // The dates come from the same combo texts as for the exported files, so the
                    // preview shows one quarter range for all parties.
                    txtObject.Text = TdsMan.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text);
                    txtObject = (TextObject)objrpt.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    txtObject.Text = TdsMan.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text);
                    txtObject = (TextObject)objrpt.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                    // Place and date are taken from the same two text boxes as for the exported
                    // files.
                    txtObject.Text = txtTextBox1.Text;
                    txtObject = (TextObject)objrpt.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                    txtObject.Text = txtTextBox2.Text;

                    txtObject = (TextObject)objrpt.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
                    // Takes the designation from the return's company row, as the export branch
                    // does.
                    txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));

                    txtObject = (TextObject)objrpt.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
                    // Takes the person name the same way, so a missing row prints a blank field.
                    txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));
                    #endregion

                    // Here each subreport query covers every selected id at once, so a single
                    // subreport table holds the rows of all selected parties together.
                    objrpt.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSummarySubReport).Tables[0]);
                    objrpt.OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strChallanDetailsSubReport).Tables[0]);
                    // The BOOK_ENTRY = 1 and BOOK_ENTRY = 0 lists are bound separately, as for the
                    // exported files.
                    objrpt.OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strBookEntrySubReport).Tables[0]);
                    objrpt.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSummaryQuarterlySubReport).Tables[0]);
                    objrpt.OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strBookEntryQuarterlySubReport).Tables[0]);

                    // Preview gets the main query here; the subreports already hold their tables.
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString);
                    // The temp selection table is cleared only after a preview. The next run then
                    // falls back to the grid's checked rows unless rows are selected again. The
                    // export and printer branches leave the table as it is.
                    dmlService.J_BeginTransaction();
                    // Deletes every row in the table, not only the ids that were just previewed.
                    dmlService.J_ExecSql("DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                    // The delete and the commit both run inside the same try, so a failure in
                    // either one reaches the catch below and is shown as a message.
                    dmlService.J_Commit();
                }
                #endregion "Preview Format"

            }
            catch (Exception ex)
            {
                // Every failure, from SQL, the report, file IO or the PDF, ends the run with its
                // message. Nothing is rolled back or retried.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
