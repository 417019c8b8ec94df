/*
 * Produces salary certificates for the employees picked in the dialog, either as PDF files (Export
 * or Printer) or as one on-screen preview (Screen). The employee ids come first, from the grid's
 * checked rows or, when more items were picked through search, from the temporary selection table.
 * The optional tax-credit update then runs before any query text is built. In Export and Printer
 * mode each id gets its own query, Crystal report and subreport, exported as "<id>.pdf" into a
 * temp folder. That file is optionally merged after a matching existing certificate, then signed
 * into the export folder or copied to the output folder under a free name, and deleted so the temp
 * folder can be removed at the end. Screen mode builds one query over the whole id list and hands
 * it to the RDLC preview. The dialog fields strSQL, strQueryString, strSelectedGridItemsWithSearch
 * and rptcls are overwritten here, so their values from any earlier call do not carry over.
 */
using Microsoft.VisualBasic.CompilerServices;
using TDSMAN.Classes;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PDFSignDll;
using Microsoft.Reporting.WinForms;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;
using TDS = TDSMAN.Classes.TDSMAN;
using System.Security.AccessControl;
using TDSMAN.Reports.Certificates;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog
    {
        /// <summary>
        /// Builds the salary part of the certificates for the employees picked in the dialog.
        /// Export and Printer write one PDF per employee through a temp folder, and Screen previews
        /// all of them in one report. Any exception in any step is shown as a message and ends the
        /// run, so files and folders made before it are left in place.
        /// </summary>
        private void PrintCertForm1624QPartB_RDLC()
        {
            // Every early return inside this block, like the one in the catch, leaves without any
            // cleanup step. What exists on disk at that moment stays as it is.
            try
            {
                // Query text for the salary subreport. It is rebuilt on every pass in Export and
                // Printer mode and built once in Screen mode, where it covers every selected id at
                // once.
                string strSalaryDetailsQuerySQL = ""; 
                // Query text for challan rows. Each pass assigns it twice, and only the second
                // value is kept when the pass ends.
                string strChallanSQL = ""; 
                // Receipt-wise totals query text, rebuilt on every pass from the current id.
                string strChallanRemittanceSQL = ""; 
                // Relative folder path; it is joined under the output folder only when that folder
                // is the Documents folder.
                string strPDFInputFilePath; 
                // Relative path of the final export folder; it is used only in Export mode.
                string strPDFOutputFilePath; 
                // Absolute temp folder. Each pass exports its report into it as "<id>.pdf". It is
                // created once before the loop and removed once after it.
                string strPath; 
                // Folder that receives signed files in Export mode. In Printer mode it stays "",
                // and only txtOutputFolderPath.Text is used for the copies and for the folder
                // opened at the end.
                string strPdfFilePath = "";
                string pdfsigner_str = "";
                string strLine = ""; 
                // A double, so the label shows it through Convert.ToString. An integral value such
                // as 10 prints as "10" with no decimals.
                double dblNoOfPdf = 0;
                // The output name of the current file. FreePdfFileName may add a suffix to it
                // later in the pass, so it is refilled from strPdfFileNameParam at the start of
                // every pass rather than carried over.
                string strPdfReportType = ""; 
                // Counts completed passes. It goes up only after the temp file of a pass has been
                // deleted, so the label never counts a file that is still being processed.
                long lonCounter = 0;
                // Write index for names during the grid scan, then read index inside the loop.
                // During the scan it must not go past the length of strPdfFileNameParam, which is
                // the number of ids, so the count of checked rows may not exceed that number.
                int intSelectedPdf = 0;
                // Cleared only in the temp-table branch. That stops the grid scan from replacing
                // names that were taken from ITEM_NAME.
                bool blnKeepSearching = true;
                // Goes into both salary queries as the literal column SHOWNILF16PB. bool.ToString
                // yields "True" or "False", so the report reads the text 'True' or 'False' and not
                // a number.
                bool blnShowNilF16 = false;
                if (chkBox1.Checked) blnShowNilF16 = true;
                // Drives two things: whether UpdateTaxCreditAmount runs, and the text written into
                // the SHOWTAXCREDITAMT column of the salary queries.
                bool blAddTaxCreditAmt = false;
                if (chkBox2.Checked) blAddTaxCreditAmt = true;
                // Assigned only in the temp-table branch. No other path reads it.
                DataSet rstReport;
                // Each comma-separated id becomes one pass of the export loop and one PDF. Split
                // always returns at least one element, so this array is never empty, even when
                // nothing is checked.
                string[] strSelectedPdfFileNameParam = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription).Split(new char[] { ',' });
                // Holds the output file name for each id, paired by position with
                // strSelectedPdfFileNameParam. Both arrays must stay the same length and in the
                // same order.
                string[] strPdfFileNameParam = new string[strSelectedPdfFileNameParam.Length];
                // Only read after a merge has reassigned it to the two-element result of Split.
                // Its starting length of three therefore never reaches MergePdfFiles.
                string[] strOkCancel = new string[3];
                // Cleared on every run because it is a field, and the Screen branch builds its IN
                // list from it.
                strSelectedGridItemsWithSearch = "";
                //Get PDF those are Selected from Search Criteria
                if (dmlService.J_ReturnNoOfRows("SELECT Count(*) FROM " + TDS.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, J_QueryType.DirectQuery) > Convert.ToInt64(strSelectedPdfFileNameParam.Length))
                {
                    // This branch runs only when the temp table of selected items holds more rows
                    // than the grid has checked ids, which means items picked through search are
                    // not all on screen. The count is then above the array length, which is at
                    // least one, so at least one row comes back.
                    rstReport = new DataSet();
                    // Of the three selected columns, only ITEM_ID and ITEM_NAME are read below.
                    // The query has no ORDER BY, so the row order returned decides the file order,
                    // the IN-list order and the progress count.
                    strSQL = "SELECT ITEM_ID, ITEM_DETAIL, ITEM_NAME FROM " + TDS.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED; 
                    // The count test above guarantees at least one row, so Tables[0] has rows when
                    // the arrays below are sized from it.
                    rstReport = dmlService.J_ExecSqlReturnDataSet(strSQL);
                    // The table already supplied the file names, so the grid scan below must not
                    // overwrite them.
                    blnKeepSearching = false;
                    // Both arrays are rebuilt at the row count so that ids and names stay paired
                    // by position.
                    strSelectedPdfFileNameParam = new string[rstReport.Tables[0].Rows.Count];
                    strPdfFileNameParam = new string[rstReport.Tables[0].Rows.Count];
                    // Counts from 0 up to Count - 1 inclusive, so each row is visited exactly
                    // once.
                    for (int lngCtr = 0; lngCtr <= rstReport.Tables[0].Rows.Count - 1; lngCtr++)
                    {
                        // Builds the IN list for the Screen query and for UpdateTaxCreditAmount,
                        // with a trailing comma that is trimmed below.
                        strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch + Convert.ToString(rstReport.Tables[0].Rows[lngCtr]["ITEM_ID"]) + ",";
                        // This text is placed unquoted inside the IN (...) clauses later, so it
                        // must be a value the database accepts there without quotes, such as a
                        // numeric id.
                        strSelectedPdfFileNameParam[lngCtr] = Convert.ToString(rstReport.Tables[0].Rows[lngCtr]["ITEM_ID"]);
                        // Only the first 10 characters of ITEM_NAME are used as the file name. The
                        // printer-mode rename loop cuts back to this same length.
                        strPdfFileNameParam[lngCtr] = cmnService.J_Left(Convert.ToString(rstReport.Tables[0].Rows[lngCtr]["ITEM_NAME"]), 10);
                    }
                    // Removes the last comma. There is always at least one row here, as shown
                    // above, so the string is never empty when Substring runs.
                    strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch.Substring(0, strSelectedGridItemsWithSearch.Length - 1);
                }
                else
                    strSelectedGridItemsWithSearch = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription);

                // Runs before any query is built, so the TAX_CREDIT_AMOUNT read below reflects
                // this update.
                if (blAddTaxCreditAmt)
                {
                    // Receives the same comma list that later filters the Screen queries. The rows
                    // whose tax credit is updated are therefore exactly the rows the preview
                    // reads.
                    UpdateTaxCreditAmount(strSelectedGridItemsWithSearch);
                }

                // Export and Printer share the per-employee file loop. Screen is handled
                // separately with one combined query.
                if (rbnExport.Checked || rbnPrinter.Checked)
                {
                    //Check all Selected Checkbox and get PDF those are Selected from Search
                    if (blnKeepSearching)
                    {
                        // Fills the name array in grid order. This pairs correctly only if
                        // J_GenerateDataGridViewSelectedId lists the checked rows in the same
                        // order as this scan.
                        foreach (DataGridViewRow dgvRow1 in grdvNewDescription.Rows)
                        {
                            // A check cell the user never touched holds null, and such a row is
                            // treated as unchecked here.
                            if (dgvRow1.Cells[0].Value != null)
                            {
                                // The cell value must convert to a Boolean. A true value, or the
                                // text "True", counts as checked.
                                if (Convert.ToBoolean(dgvRow1.Cells[0].Value) == true)
                                {
                                    // Cell 3 supplies the file name and must not be null on a
                                    // checked row. Cell 0 is the check box.
                                    strPdfFileNameParam[intSelectedPdf] = dgvRow1.Cells[3].Value.ToString();
                                    // Advances to the next free slot, so names fill the array in
                                    // the order the checked rows appear in the grid.
                                    intSelectedPdf = intSelectedPdf + 1;
                                }
                            }
                        }
                    }
                    // Reset so that the same counter now serves as the position of the current id
                    // inside the export loop.
                    intSelectedPdf = 0;
                    // Splitting on both brackets puts the text inside the first pair at index 1.
                    // For example, "Name [X1]" gives "Name ", "X1" and "". The combo text must
                    // contain a bracket pair, or index 1 does not exist.
                    string[] strArr = cmbCombo2.Text.Split(new char[] { '[', ']' });
                    // Path of the Documents folder. It is compared with the output text box three
                    // times below to choose between the nested folder layout and the plain one.
                    string strDirDefaultPath;
                    //Temp Folder
                    strDirDefaultPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    // Relative path "<bracket text>_<combo1 text>\Form16-PartB\Temp". It is used
                    // only when the output folder is the Documents folder, so that work files do
                    // not land directly in Documents.
                    strPDFInputFilePath = Path.Combine(strArr[1] + "_" + cmbCombo1.Text, Path.Combine("Form16-PartB", "Temp"));
                    // This is an exact string compare, so a trailing backslash or a different case
                    // in the text box selects the plain "Temp" subfolder instead.
                    if (strDirDefaultPath == txtOutputFolderPath.Text)
                        strPath = Path.Combine(txtOutputFolderPath.Text, strPDFInputFilePath);
                    else
                        strPath = Path.Combine(txtOutputFolderPath.Text, "Temp");


                    // Only Export mode needs a separate final folder and the replace prompt.
                    // Printer mode copies straight into the chosen output folder.
                    if (rbnExport.Checked)
                    {
                        // The final export folder sits next to the temp folder in the Documents
                        // case. Otherwise the chosen folder itself receives the signed files.
                        strPDFOutputFilePath = Path.Combine(strArr[1] + "_" + cmbCombo1.Text, "Form16-PartB");
                        // The same exact comparison as for the temp path, so the temp and export
                        // folders always follow the same layout.
                        if (strDirDefaultPath == txtOutputFolderPath.Text)
                            strPdfFilePath = Path.Combine(txtOutputFolderPath.Text, strPDFOutputFilePath);
                        else
                            strPdfFilePath = txtOutputFolderPath.Text;

                        // In the Documents case an existing export folder is deleted recursively
                        // after confirmation. Choosing No ends the whole run before any file is
                        // written. A chosen output folder keeps its files.
                        if (strDirDefaultPath == txtOutputFolderPath.Text && System.IO.Directory.Exists(strPdfFilePath))
                        {
                            // Nothing has been created yet at this point, so answering No leaves
                            // the disk unchanged.
                            if (cmnService.J_UserMessage("A folder with same name already exists\nDo you want to replace it ?", MessageBoxButtons.YesNo) == DialogResult.No) return;
                            // Recursive delete of the export folder under Documents, together with
                            // the temp folder inside it.
                            System.IO.Directory.Delete(strPdfFilePath, true);
                        }
                    }

                    // In both modes the final copies get free names, so the chosen output folder
                    // keeps its files. Only an existing temp folder is replaced.
                    if (System.IO.Directory.Exists(strPath))
                    {
                        // In the Documents case of Export mode this prompt does not appear after
                        // the first one was answered Yes. For example, deleting
                        // Documents\X_2021\Form16-PartB also removed its Temp subfolder, so the
                        // Exists test is false. In Printer mode, or for a chosen folder, it guards
                        // the plain Temp folder.
                        if (cmnService.J_UserMessage("A folder with same name already exists\nDo you want to replace it ?", MessageBoxButtons.YesNo) == DialogResult.No) return;
                        // This must happen before the temp folder is created at the next step.
                        System.IO.Directory.Delete(strPath, true);
                    }

                    // Total used only for the progress text, as in "3/10".
                    dblNoOfPdf = strSelectedPdfFileNameParam.Length;
                    // Cleared so that a count left from an earlier run is not shown while this run
                    // starts.
                    lblExportPDFStatus.Text = "";
                    // Suffix of the progress label shown after each file.
                    strLine = "PDF(S) Processed...";

                    DirectorySecurity ds = new DirectorySecurity();
                    ds.AddAccessRule(new FileSystemAccessRule("Everyone", FileSystemRights.FullControl,
                                 InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));

                    // CreateDirectory also creates missing parent folders, and it does nothing if
                    // the folder already exists.
                    System.IO.Directory.CreateDirectory(strPath);

                    // Stays null in printer mode. Create_Signature is called only in the Export
                    // branch.
                    PDFSign signpdf;
                    // Signing setup happens only for Export. Printer mode goes straight to the
                    // loop with signpdf still null.
                    if (rbnExport.Checked)
                    {
                        // Assigned here, but this local is not read again in the method.
                        pdfsigner_str = txtSignaturePath.Text;
                        // The final export folder is created only after the delete-and-confirm
                        // step above, so under Documents it starts empty.
                        System.IO.Directory.CreateDirectory(strPdfFilePath);
                        // The signing certificate is loaded once for all files. A null result ends
                        // the run before any report is exported, and leaves the new empty folders
                        // behind.
                        signpdf = ReturnDSC(txtSignaturePath.Text.Trim(), txtSignaturePassword.Text.Trim());
                        if (signpdf == null) return;
                    }
                    else
                        signpdf = null;

                    // One pass per employee id. The id itself is put into the IN clauses below, so
                    // each pass selects a single employee.
                    foreach (string strPdfFileNameParam1 in strSelectedPdfFileNameParam)
                    {
                        // The file name that pairs with this id, taken by position.
                        strPdfReportType = strPdfFileNameParam[intSelectedPdf];
                        //strQuery SQL
                        strQueryString = "SELECT MASTER.COMPANY_ID, " +
                                           "   MASTER.ASST_ID, " +
                                           " MASTER.COMPANY_NAME, " +
                                           " MASTER.TAN_NO, " +
                                           " MASTER.PAN_NO, " +
                                           " MASTER.ADDRESS1, " +
                                           " MASTER.ADDRESS2, " +
                                           " MASTER.ADDRESS3, " +
                                           " MASTER.ADDRESS4, " +
                                           " MASTER.ADDRESS5, " +
                                           " MASTER.STATE_NAME, " +
                                           " MASTER.PIN_CODE, " +
                                           " MASTER.PERSON_NAME, " +
                                           " MASTER.FATHER_NAME, " +
                                           " MASTER.PERSON_DESIGNATION, " +
                                           " MASTER.EMPLOYEE_ID, " +
                                           " MASTER.EMPLOYEE_NAME, " +
                                           " MASTER.EMPLOYEE_PAN, " +
                                           " MASTER.DESIGNATION, " +
                                           " MASTER.CIT_TDS_ADDRESS, " +
                                           " MASTER.CIT_TDS_CITY, " +
                                           " MASTER.CIT_TDS_PINCODE, " +
                                           " MASTER.ASST_YEAR, " +
                                           " MASTER.FROM_DATE, " +
                                           " MASTER.TO_DATE, " +
                                           " MASTER.TOTAL_TDS_DEDUCTED, " +
                                           " DEDUCTEE.TOTAL_AMOUNT, " +
                                           " DEDUCTEE.TAX_DEPOSITED_AMOUNT, " +
                                           " MASTER.SALARY_DETAILS_ID, " +
                                           " MASTER.CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION, " +
                                           " MASTER.CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION, " +
                                           " MASTER.CERTIFICATE_SECOND_FOOTER_TEXT " +
                                         "FROM " +
                                           "(SELECT MST_COMPANY.COMPANY_ID, " +
                                                   "TRN_BASIC_INFO.ASST_ID, " +
                                                   "MST_COMPANY.COMPANY_NAME, " +
                                                   "MST_COMPANY.TAN_NO, " +
                                                   "MST_COMPANY.PAN_NO, " +
                                                   "MST_COMPANY.ADDRESS1, " +
                                                   "MST_COMPANY.ADDRESS2, " +
                                                   "MST_COMPANY.ADDRESS3, " +
                                                   "MST_COMPANY.ADDRESS4, " +
                                                   "MST_COMPANY.ADDRESS5, " +
                                                   "MST_STATE.STATE_NAME, " +
                                                   "MST_COMPANY.PIN_CODE, " +
                                                   "MST_COMPANY.PERSON_NAME, " +
                                          cmnService.J_SQLDBFormat("MST_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME, " +
                                          cmnService.J_SQLDBFormat("MST_COMPANY.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_DESIGNATION, " +
                                                   "MST_EMPLOYEE.EMPLOYEE_ID, " +
                                                   "MST_EMPLOYEE.EMPLOYEE_NAME, " +
                                                   "MST_EMPLOYEE.EMPLOYEE_PAN, "+
                                          cmnService.J_SQLDBFormat("MST_EMPLOYEE.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION, " +
                                                   "MST_COMPANY.CIT_TDS_ADDRESS, " +
                                                   "MST_COMPANY.CIT_TDS_CITY, " +
                                                   "MST_COMPANY.CIT_TDS_PINCODE, " +
                                                   "MST_ASSESSMENT.ASST_YEAR, " +
                                     cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE, " +
                                     cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE, " +
                                                   "TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED, " +
                                                   "TRN_SALARY_DETAILS.SALARY_DETAILS_ID, "+
                                                 "'" + TDS.T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION.ToString() + "'"+" AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION, " +
                                                  "'" + TDS.T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION.ToString() + "'" + " AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION, " +
                                                  "'" + (TDS.T_CERTIFICATE_SECOND_FOOTER_TEXT + "").Replace("'", "''") + "'" +  "         AS CERTIFICATE_SECOND_FOOTER_TEXT " +
                                           "FROM    MST_COMPANY, " +
                                                   "MST_EMPLOYEE, " +
                                                   "TRN_BASIC_INFO, " +
                                                   "MST_STATE, " +
                                                   "MST_ASSESSMENT, " +
                                                   "TRN_SALARY_DETAILS " +
                                              "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID = TRN_SALARY_DETAILS.BASIC_INFO_ID " +
                                              "AND    TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID " +
                                              "AND    TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID " +
                                              "AND    MST_COMPANY.COMPANY_ID       = MST_EMPLOYEE.COMPANY_ID " +
                                              "AND    MST_EMPLOYEE.EMPLOYEE_ID     = TRN_SALARY_DETAILS.EMPLOYEE_ID " +
                           "AND    MST_EMPLOYEE.EMPLOYEE_ID IN (" + strPdfFileNameParam1 + ") " +
                                              "AND    MST_ASSESSMENT.ASST_ID       = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
                                              "AND    TRN_BASIC_INFO.FORM_NO       ='24Q' " +
                                              "AND    MST_COMPANY.STATE_ID         = MST_STATE.STATE_ID ) AS MASTER " +
                                   "LEFT JOIN " +
                                          "(SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS EMPLOYEE_ID, " +
                                                  "TRN_BASIC_INFO.ASST_ID                         AS ASST_ID, " +
                                                  "SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT, " +
                                                  "SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT " +
                                           "FROM   TRN_BASIC_INFO, " +
                                                  "TRN_DEDUCTEE_DETAILS " +
                                            "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID " +
                                            "AND    TRN_BASIC_INFO.ASST_ID           = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
                                            "AND    TRN_BASIC_INFO.COMPANY_ID        = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " +
                                            "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strPdfFileNameParam1 + ") " +
                                            "AND    TRN_BASIC_INFO.FORM_NO           ='24Q' " +
                                            "GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                                                    "TRN_BASIC_INFO.ASST_ID ) AS DEDUCTEE " +
                                     "ON  MASTER.EMPLOYEE_ID = DEDUCTEE.EMPLOYEE_ID " +
                                      "AND MASTER.ASST_ID = DEDUCTEE.ASST_ID";

 

                        // If no sort option is checked, no ORDER BY is added and row order is left
                        // to the database.
                        if (rbnSort2_1.Checked)
                            strQueryString = strQueryString + " ORDER BY MASTER.EMPLOYEE_PAN,MASTER.EMPLOYEE_ID"; //PAN        
                        else if (rbnSort2_2.Checked)
                            strQueryString = strQueryString + " ORDER BY MASTER.EMPLOYEE_NAME,MASTER.EMPLOYEE_ID"; //Employee Name          
                        else if (rbnSort2_3.Checked)
                            strQueryString = strQueryString + " ORDER BY MASTER.SALARY_DETAILS_ID"; //Record Id     

                        // Quarter-wise totals per receipt for this employee in the chosen year.
                        // The result is not passed to any report in this method.
                        strChallanRemittanceSQL = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS EMPLOYEE_ID, " +
                                                        "TRN_BASIC_INFO.QTR                             AS QTR," +
                                                       "TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO, " +
                                                       "SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT, " +
                                                       "SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT " +
                                                "FROM   TRN_BASIC_INFO, " +
                                                       "TRN_DEDUCTEE_DETAILS " +
                                                 "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID " +
                                                  "AND    TRN_BASIC_INFO.ASST_ID  =  " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
                                                  "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strPdfFileNameParam1 + ") " +
                                                  "AND    TRN_BASIC_INFO.FORM_NO ='24Q' " +
                                                  "GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                                                           "TRN_BASIC_INFO.RECEIPT_NO, " +
                                                          "TRN_BASIC_INFO.QTR, " +
                                                          "TRN_BASIC_INFO.RECEIPT_NO " +
                                                 "ORDER BY TRN_BASIC_INFO.QTR";

                        // Builds a CASE that reads the 80CCG column when ASST_ID is 8 or more and
                        // the 80CCF column when it is 6 or 7. Both results are aliased as
                        // CVIA_SEC80CCF_DED_AMOUNT, so the report reads one field for either year
                        // range. The "F" entries are flags passed to J_SQLDBFormat.
                        string[,] arrCaseCVIA80CCF = new string[,] {
                        { "TRN_BASIC_INFO.ASST_ID >= " + 8,"F", "TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT","F" },
                        { "TRN_BASIC_INFO.ASST_ID >= " + 6 + " AND TRN_BASIC_INFO.ASST_ID <= "+ 7,"F", "TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT","F" }
                        };

                        // Same year split for the gross amount, again aliased to the single 80CCF
                        // name.
                        string[,] arrCaseCVIA80CCF_GROSS_AMT = new string[,] {
                        { "TRN_BASIC_INFO.ASST_ID >= " + 8, "F","TRN_SALARY_DETAILS.CVIA_SEC80CCG_GROSS_AMOUNT","F" },
                        { "TRN_BASIC_INFO.ASST_ID >= " + 6 + " AND TRN_BASIC_INFO.ASST_ID <= "+ 7, "F","TRN_SALARY_DETAILS.CVIA_SEC80CCF_GROSS_AMOUNT","F" }
                        };

                        // An assessment id of 14 or more selects the wider column list, which
                        // includes section 10, 80CCD(1B)/(2), 80D/E/G/TTA, rebate and item 6. This
                        // test must match the report class chosen below, or the subreport will
                        // miss fields.
                        if (Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) >= 14)
                        {
                            //Gross & Deduction : 80C
                            //Gross & Deduction 
                            //1.80CCC,
                            //2.80CCD,
                            //3.80CCE,
                            //4.80CCF,
                            //5.80CCG
                            strSalaryDetailsQuerySQL = "SELECT SALARY_DETAILS_ID,"+
                                                        "EMPLOYEE_ID, " +
                                    "TS_GS_SEC_17_1, " +
                                    "TS_GS_SEC_17_2, " +
                                    "TS_GS_SEC_17_3, " +
                                    "TS_GS_TOTAL, " +
                                    "TS_LA_ITEM_1_DESC, " +
                                    "TS_LA_ITEM_1, " +
                                    "TS_LA_ITEM_2_DESC, " +
                                    "TS_LA_ITEM_2, " +
                                    "TS_LA_ITEM_3_DESC, " +
                                    "TS_LA_ITEM_3, " +
                                    "TS_LA_ITEM_4_DESC, " +
                                    "TS_LA_ITEM_4, " +
                                    "TS_LA_ITEM_5_DESC, " +
                                    "TS_LA_ITEM_5, " +
                                    "TS_LA_TOTAL, " +
                                    "TS_BALANCE, " +
                                    "US_16_EA, " +
                                    "US_16_TE, " +
                                    "US_16_AGGREGATE, " +
                                    "INCOME_CHARGEABLE, " +
                                    "AIS_ITEM_1_DESC, " +
                                    "AIS_ITEM_1, " +
                                    "AIS_ITEM_2_DESC, " +
                                    "AIS_ITEM_2, " +
                                    "AIS_ITEM_3_DESC, " +
                                    "AIS_ITEM_3, " +
                                    "AIS_ITEM_4_DESC, " +
                                    "AIS_ITEM_4, " +
                                    "AIS_TOTAL, " +
                                    "GROSS_TOTAL_INCOME, " +
                                    "CVIA_SEC80C_ITEM_1_DESC, " +
                                    "CVIA_SEC80C_ITEM_1, " +
                                    "CVIA_SEC80C_ITEM_2_DESC, " +
                                    "CVIA_SEC80C_ITEM_2, " +
                                    "CVIA_SEC80C_ITEM_3_DESC, " +
                                    "CVIA_SEC80C_ITEM_3, " +
                                    "CVIA_SEC80C_ITEM_4_DESC, " +
                                    "CVIA_SEC80C_ITEM_4, " +
                                    "CVIA_SEC80C_ITEM_5_DESC, " +
                                    "CVIA_SEC80C_ITEM_5, " +
                                    "CVIA_SEC80C_ITEM_6_DESC, " +
                                    "CVIA_SEC80C_ITEM_6, " +
                                    "CVIA_SEC80C_GROSS_TOTAL, " +
                                    "CVIA_SEC80C_DED_TOTAL, " +
                                    "CVIA_SEC80CCC_GROSS_AMOUNT, " +
                                    "CVIA_SEC80CCC_DED_AMOUNT, " +
                                    "CVIA_SEC80CCD_GROSS_AMOUNT, " +
                                    "CVIA_SEC80CCD_DED_AMOUNT, " +
                                    "CVIA_SEC80CCE_TOTAL_DED_AMOUNT, " +
                                    "CVIA_OTH_ITEM_1_DESC, " +
                                    "CVIA_OTH_ITEM_1_GROSS_AMOUNT, " +
                                    "CVIA_OTH_ITEM_1_QUAL_AMOUNT, " +
                                    "CVIA_OTH_ITEM_1_DED_AMOUNT, " +
                                    "CVIA_OTH_ITEM_2_DESC, " +
                                    "CVIA_OTH_ITEM_2_GROSS_AMOUNT, " +
                                    "CVIA_OTH_ITEM_2_QUAL_AMOUNT, " +
                                    "CVIA_OTH_ITEM_2_DED_AMOUNT, " +
                                    "CVIA_OTH_ITEM_3_DESC, " +
                                    "CVIA_OTH_ITEM_3_GROSS_AMOUNT, " +
                                    "CVIA_OTH_ITEM_3_QUAL_AMOUNT, " +
                                    "CVIA_OTH_ITEM_3_DED_AMOUNT, " +
                                    "CVIA_OTH_ITEM_4_DESC, " +
                                    "CVIA_OTH_ITEM_4_GROSS_AMOUNT, " +
                                    "CVIA_OTH_ITEM_4_QUAL_AMOUNT, " +
                                    "CVIA_OTH_ITEM_4_DED_AMOUNT, " +
                                    "CVIA_OTH_ITEM_5_DESC, " +
                                    "CVIA_OTH_ITEM_5_GROSS_AMOUNT, " +
                                    "CVIA_OTH_ITEM_5_QUAL_AMOUNT, " +
                                    "CVIA_OTH_ITEM_5_DED_AMOUNT, " +
                                    "CVIA_OTH_DED_TOTAL, " +
                                    "CVIA_DED_TOTAL, " +
                                    "TOTAL_INCOME, " +
                                    "TAX_TOTAL_INCOME, " +
                                    "SCHG_TOTAL_INCOME, " +
                                    "ECESS_TOTAL_INCOME, " +
                                    "TAX_PAYABLE_AGGREGATE, " +
                                    "US_89_LESS, " +
                                    "TAX_PAYABLE, " +
                                    "TOTAL_TDS_DEDUCTED, " +
                                    "SHORTFALL_TAX, " +
                                    "ENTRY_MODE, " +
                                  cmnService.J_SQLDBFormat(arrCaseCVIA80CCF, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_AMOUNT, " +
                                  cmnService.J_SQLDBFormat(arrCaseCVIA80CCF_GROSS_AMT, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_GROSS_AMOUNT, " +
                                    "TRN_BASIC_INFO.ASST_ID, " +
                                 "'" + TDS.T_ShowColumnsForm16PartB.ToString() + "'" + " AS FORM16C , " +
                                 "'" + blnShowNilF16.ToString() + "'" + " AS SHOWNILF16PB, " +
                                 "'" + blAddTaxCreditAmt.ToString() + "'" + " AS SHOWTAXCREDITAMT ," +
                                    "TAX_CREDIT_AMOUNT, " +
                                    "REPORTED_TAXABLE_AMOUNT, " +
                                    "SEC10_5_AMOUNT, " +
                                    "SEC10_10_AMOUNT, " +
                                    "SEC10_10A_AMOUNT, " +
                                    "SEC10_10AA_AMOUNT, " +
                                    "SEC10_13A_AMOUNT, " +
                                    "SEC10_TOTAL_AMOUNT, " +
                                    "CVIA_SEC80C_DED_TOTAL, " +
                                    "CVIA_SEC80C_GROSS_TOTAL, " +
                                    "CVIA_SEC80CCC_DED_AMOUNT, " +
                                    "CVIA_SEC80CCC_GROSS_AMOUNT, " +
                                    "CVIA_SEC80CCD_GROSS_AMOUNT, " +
                                    "CVIA_SEC80CCD_DED_AMOUNT, " +
                                    "CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT, " +
                                    "CVIA_SEC80CCD_1B_GROSS_AMOUNT, " +
                                    "CVIA_SEC80CCD_1B_DED_AMOUNT, " +
                                    "CVIA_SEC80CCD_2_GROSS_AMOUNT, " +
                                    "CVIA_SEC80CCD_2_DED_AMOUNT, " +
                                    "CVIA_SEC80D_GROSS_AMOUNT, " +
                                    "CVIA_SEC80D_DED_AMOUNT, " +
                                    "CVIA_SEC80E_GROSS_AMOUNT, " +
                                    "CVIA_SEC80E_DED_AMOUNT, " +
                                    "CVIA_SEC80G_GROSS_AMOUNT, " +
                                    "CVIA_SEC80G_QUAL_AMOUNT, " +
                                    "CVIA_SEC80G_DED_AMOUNT, " +
                                    "CVIA_SEC80TTA_GROSS_AMOUNT, " +
                                    "CVIA_SEC80TTA_QUAL_AMOUNT, " +
                                    "CVIA_SEC80TTA_DED_AMOUNT, " +
                                    "CVIA_OTH_ITEM_1_GROSS_AMOUNT, " +
                                    "CVIA_OTH_ITEM_1_QUAL_AMOUNT, " +
                                    "CVIA_OTH_ITEM_1_DED_AMOUNT, " +
                                    "CVIA_OTH_ITEM_2_GROSS_AMOUNT, " +
                                    "CVIA_OTH_ITEM_2_QUAL_AMOUNT, " +
                                    "CVIA_OTH_ITEM_2_DED_AMOUNT, " +
                                    "CVIA_OTH_ITEM_3_GROSS_AMOUNT, " +
                                    "CVIA_OTH_ITEM_3_QUAL_AMOUNT, " +
                                    "CVIA_OTH_ITEM_3_DED_AMOUNT, " +
                                    "CVIA_OTH_ITEM_4_GROSS_AMOUNT, " +
                                    "CVIA_OTH_ITEM_4_QUAL_AMOUNT, " +
                                    "CVIA_OTH_ITEM_4_DED_AMOUNT, " +
                                    "CVIA_OTH_ITEM_5_GROSS_AMOUNT, " +
                                    "CVIA_OTH_ITEM_5_QUAL_AMOUNT, " +
                                    "CVIA_OTH_ITEM_5_DED_AMOUNT, " +
                                    "TOTAL_INCOME, " +
                                    "TAX_TOTAL_INCOME, " +
                                    "REBATE_US_87A_AMOUNT, " +
                                    "SCHG_TOTAL_INCOME, " +
                                    "ECESS_TOTAL_INCOME, " +
                                    "US_89_LESS, " +
                                    "TAX_PAYABLE_AGGREGATE, " +
                                    "TAX_PAYABLE, " +
                                    "CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT, " +
                                    "CVIA_SEC80CCE_TOTAL_DED_AMOUNT, " +
                                    "CVIA_OTH_ITEM_6_DESC, " +
                                    "CVIA_OTH_ITEM_6_GROSS_AMOUNT, " +
                                    "CVIA_OTH_ITEM_6_QUAL_AMOUNT, " +
                                    "CVIA_OTH_ITEM_6_DED_AMOUNT, " +
                                    "CVIA_OTH_GROSS_TOTAL , " +
                                    "CVIA_OTH_QUAL_TOTAL, " +
                                    "CVIA_OTH_DED_TOTAL, "+
                                    "US_16_IA, "+
                                    "TAX_TOTAL_INCOME_B4_REBATE "+
                            "FROM   TRN_SALARY_DETAILS, " +
                                   "TRN_BASIC_INFO " +
                             "WHERE TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                             "AND   TRN_BASIC_INFO.ASST_ID  =  " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
                             " AND   TRN_BASIC_INFO.FORM_NO  ='24Q' " +
                             " AND   TRN_SALARY_DETAILS.EMPLOYEE_ID IN (" + strPdfFileNameParam1 + ") " ;

                        }
                        else
                        {
                            // Shorter column list for assessment ids below 14. It ends at
                            // TAX_CREDIT_AMOUNT and US_16_IA, so the older Crystal layout chosen
                            // below may only bind columns that appear here.
                            strSalaryDetailsQuerySQL = "SELECT SALARY_DETAILS_ID," +
                                       "EMPLOYEE_ID, " +
                                       "TS_GS_SEC_17_1, " +
                                       "TS_GS_SEC_17_2, " +
                                       "TS_GS_SEC_17_3, " +
                                       "TS_GS_TOTAL, " +
                                       "TS_LA_ITEM_1_DESC, " +
                                       "TS_LA_ITEM_1, " +
                                       "TS_LA_ITEM_2_DESC, " +
                                       "TS_LA_ITEM_2, " +
                                       "TS_LA_ITEM_3_DESC, " +
                                       "TS_LA_ITEM_3, " +
                                       "TS_LA_ITEM_4_DESC, " +
                                       "TS_LA_ITEM_4, " +
                                       "TS_LA_ITEM_5_DESC, " +
                                       "TS_LA_ITEM_5, " +
                                       "TS_LA_TOTAL, " +
                                       "TS_BALANCE, " +
                                       "US_16_EA, " +
                                       "US_16_TE, " +
                                       "US_16_AGGREGATE, " +
                                       "INCOME_CHARGEABLE, " +
                                       "AIS_ITEM_1_DESC, " +
                                       "AIS_ITEM_1, " +
                                       "AIS_ITEM_2_DESC, " +
                                       "AIS_ITEM_2, " +
                                       "AIS_ITEM_3_DESC, " +
                                       "AIS_ITEM_3, " +
                                       "AIS_ITEM_4_DESC, " +
                                       "AIS_ITEM_4, " +
                                       "AIS_TOTAL, " +
                                       "GROSS_TOTAL_INCOME, " +
                                       "CVIA_SEC80C_ITEM_1_DESC, " +
                                        "CVIA_SEC80C_ITEM_1, " +
                                        "CVIA_SEC80C_ITEM_2_DESC, " +
                                        "CVIA_SEC80C_ITEM_2, " +
                                        "CVIA_SEC80C_ITEM_3_DESC, " +
                                        "CVIA_SEC80C_ITEM_3, " +
                                        "CVIA_SEC80C_ITEM_4_DESC, " +
                                        "CVIA_SEC80C_ITEM_4, " +
                                        "CVIA_SEC80C_ITEM_5_DESC, " +
                                        "CVIA_SEC80C_ITEM_5, " +
                                        "CVIA_SEC80C_ITEM_6_DESC, " +
                                        "CVIA_SEC80C_ITEM_6, " +
                                        "CVIA_SEC80C_GROSS_TOTAL, " +
                                        "CVIA_SEC80C_DED_TOTAL, " +
                                        "CVIA_SEC80CCC_GROSS_AMOUNT, " +
                                        "CVIA_SEC80CCC_DED_AMOUNT, " +
                                        "CVIA_SEC80CCD_GROSS_AMOUNT, " +
                                        "CVIA_SEC80CCD_DED_AMOUNT, " +
                                        "CVIA_SEC80CCE_TOTAL_DED_AMOUNT, " +
                                        "CVIA_OTH_ITEM_1_DESC, " +
                                        "CVIA_OTH_ITEM_1_GROSS_AMOUNT, " +
                                        "CVIA_OTH_ITEM_1_QUAL_AMOUNT, " +
                                        "CVIA_OTH_ITEM_1_DED_AMOUNT, " +
                                        "CVIA_OTH_ITEM_2_DESC, " +
                                        "CVIA_OTH_ITEM_2_GROSS_AMOUNT, " +
                                        "CVIA_OTH_ITEM_2_QUAL_AMOUNT, " +
                                        "CVIA_OTH_ITEM_2_DED_AMOUNT, " +
                                        "CVIA_OTH_ITEM_3_DESC, " +
                                        "CVIA_OTH_ITEM_3_GROSS_AMOUNT, " +
                                        "CVIA_OTH_ITEM_3_QUAL_AMOUNT, " +
                                        "CVIA_OTH_ITEM_3_DED_AMOUNT, " +
                                        "CVIA_OTH_ITEM_4_DESC, " +
                                        "CVIA_OTH_ITEM_4_GROSS_AMOUNT, " +
                                        "CVIA_OTH_ITEM_4_QUAL_AMOUNT, " +
                                        "CVIA_OTH_ITEM_4_DED_AMOUNT, " +
                                        "CVIA_OTH_ITEM_5_DESC, " +
                                        "CVIA_OTH_ITEM_5_GROSS_AMOUNT, " +
                                        "CVIA_OTH_ITEM_5_QUAL_AMOUNT, " +
                                        "CVIA_OTH_ITEM_5_DED_AMOUNT, " +
                                        "CVIA_OTH_DED_TOTAL, " +
                                        "CVIA_DED_TOTAL, " +
                                        "TOTAL_INCOME, " +
                                        "TAX_TOTAL_INCOME, " +
                                        "SCHG_TOTAL_INCOME, " +
                                        "ECESS_TOTAL_INCOME, " +
                                        "TAX_PAYABLE_AGGREGATE, " +
                                        "US_89_LESS, " +
                                        "TAX_PAYABLE, " +
                                        "TOTAL_TDS_DEDUCTED, " +
                                        "SHORTFALL_TAX, " +
                                        "ENTRY_MODE, " +
                                  cmnService.J_SQLDBFormat(arrCaseCVIA80CCF, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_AMOUNT, " +
                                  cmnService.J_SQLDBFormat(arrCaseCVIA80CCF_GROSS_AMT, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_GROSS_AMOUNT, " +
                                        "TRN_BASIC_INFO.ASST_ID, " +
                                     "'" + TDS.T_ShowColumnsForm16PartB.ToString() + "'" + " AS FORM16C , " +
                                     "'" + blnShowNilF16.ToString() + "'" + " AS SHOWNILF16PB, " +
                                     "'" + blAddTaxCreditAmt.ToString() + "'" + " AS SHOWTAXCREDITAMT ," +
                                     "TAX_CREDIT_AMOUNT, " +
                                     "US_16_IA " +
                                  "FROM   TRN_SALARY_DETAILS, " +
                                         "TRN_BASIC_INFO " +
                                   "WHERE TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                                   "AND   TRN_BASIC_INFO.ASST_ID  =  " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
                                   " AND   TRN_BASIC_INFO.FORM_NO  ='24Q' " +
                                   " AND   TRN_SALARY_DETAILS.EMPLOYEE_ID IN (" + strPdfFileNameParam1 + ") ";
                        }


                        // Book-entry challans, with a transfer voucher number and BOOK_ENTRY = 1.
                        strChallanSQL = "SELECT TRN_BASIC_INFO.BASIC_INFO_ID, " +
                                                  "TRN_BASIC_INFO.QTR, " +
                                                  "TRN_BASIC_INFO.FORM_NO, " +
                                                  "TRN_BASIC_INFO.ASST_ID, " +
                                                  "TRN_DEDUCTEE_DETAILS.PARTY_ID AS EMPLOYEE_ID, " +
                                                  "TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT, " +
                                                  "TRN_CHALLAN.BSR_CODE, " +
            cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEPOSIT_DATE, " +
                                                  "TRN_CHALLAN.TRANSFER_VOUCHER_NO " +
                                           "FROM   TRN_CHALLAN, " +
                                                  "TRN_DEDUCTEE_DETAILS, " +
                                                  "TRN_BASIC_INFO " +
                                           "WHERE  TRN_CHALLAN.CHALLAN_ID    = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                           "AND    TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                                           "AND    TRN_CHALLAN.BOOK_ENTRY = 1 " +
                                           "AND    TRN_BASIC_INFO.FORM_NO ='24Q' " +
                                            "AND    TRN_BASIC_INFO.ASST_ID =  " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
                                            "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strPdfFileNameParam1 + ") " +
                                            "ORDER BY TRN_CHALLAN.DEPOSIT_DATE,TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID"; 
                        // Other challans, with BOOK_ENTRY = 0 and a challan number. This
                        // assignment replaces the string built just above.
                        strChallanSQL = "SELECT TRN_BASIC_INFO.BASIC_INFO_ID, " +
                                                  "TRN_BASIC_INFO.QTR, " +
                                                  "TRN_BASIC_INFO.FORM_NO, " +
                                                  "TRN_BASIC_INFO.ASST_ID, " +
                                                  "TRN_DEDUCTEE_DETAILS.PARTY_ID AS EMPLOYEE_ID, " +
                                                  "TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT, " +
                                                  "TRN_CHALLAN.BSR_CODE, " +
            cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEPOSIT_DATE, " +
                                                  "TRN_CHALLAN.CHALLAN_NO " +
                                           "FROM   TRN_CHALLAN, " +
                                                  "TRN_DEDUCTEE_DETAILS, " +
                                                  "TRN_BASIC_INFO " +
                                           "WHERE  TRN_CHALLAN.CHALLAN_ID    = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                           "AND    TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                                           "AND    TRN_CHALLAN.BOOK_ENTRY = 0 " +
                                           "AND    TRN_BASIC_INFO.FORM_NO ='24Q' " +
                                            "AND    TRN_BASIC_INFO.ASST_ID  =  " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
                                            "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strPdfFileNameParam1 + ") " +
                                            "ORDER BY TRN_CHALLAN.DEPOSIT_DATE,TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID"; 

                        // One variable serves both text objects: it is pointed first at txtPlace
                        // and then at txtDate.
                        TextObject txtPlaceObject;
                       
                        // Same year split as the salary query. Assessment id 14 and above uses the
                        // newer Crystal layout.
                        if (Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) >= 14)
                        {
                            // A new report instance on each pass, matching the Close and Dispose
                            // at the end of the pass.
                            crCertForm1624QPartB1819 rptcls1819 = new crCertForm1624QPartB1819();
                            // Stored in the dialog field because J_ExportReport takes it by ref.
                            this.rptcls = rptcls1819;
                        }
                        else
                        {
                            // Older layout, paired with the shorter salary column list built above
                            // for the same id range.
                            crCertForm1624QPartB rptcls24Q = new crCertForm1624QPartB();
                            // Same field as the newer layout uses, so everything after this point
                            // works with either report.
                            this.rptcls = rptcls24Q;
                        }

                        // Place and date are written into report section index 2. Both layouts
                        // must keep text objects named txtPlace and txtDate in that section, or
                        // the cast or lookup fails.
                        txtPlaceObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                        // The text box value is copied as it stands, with no formatting or check.
                        txtPlaceObject.Text = txtTextBox1.Text;
                        // The same variable is now pointed at the date object in the same section.
                        txtPlaceObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                        // The date is written as plain text, so the report shows exactly what was
                        // typed.
                        txtPlaceObject.Text = txtTextBox2.Text;
                        // The subreport data is loaded before export so that the salary detail
                        // rows print with the main record.
                        rptcls.OpenSubreport("crSubRptSalaryDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSalaryDetailsQuerySQL).Tables[0]);

                        //Export Records 
                        if (!rptService.J_ExportReport(ref rptcls, this, strQueryString, "pdf", strPdfFileNameParam1, strPath))
                        {
                            // Non-recursive delete. It succeeds only if earlier passes left no
                            // files behind, which the delete at the end of each pass ensures.
                            Directory.Delete(strPath);
                            // Focus goes to the output folder box after a failed export, which
                            // points the user at the path.
                            txtOutputFolderPath.Select();
                            // The run ends here. Files already copied or signed in earlier passes
                            // stay in their destination folders.
                            return;
                        }

                        // Only Export mode signs. The else branch copies the unsigned file for
                        // printing.
                        if (rbnExport.Checked)
                        {
                            // Merging is optional. It is skipped when no certificate folder is
                            // given or the folder does not exist.
                            if (txtCertificatePath.Text.Trim() != "" && Directory.Exists(txtCertificatePath.Text))
                            {
                                // Matches existing certificates by the prefix "<name>_" in the top
                                // folder only. If several match, only the first one returned is
                                // used.
                                string[] tdsmanCertificates = Directory.GetFiles(txtCertificatePath.Text, strPdfReportType + "_" + "*.pdf", SearchOption.TopDirectoryOnly);
                                // With no match, the generated file goes on alone with its name
                                // "<id>.pdf" unchanged.
                                if (tdsmanCertificates.Length > 0)
                                {
                                    // The two paths are joined with a comma and split back into an
                                    // array, so neither path may contain a comma. The existing
                                    // certificate comes first, so its pages come before the
                                    // generated salary part.
                                    strOkCancel = (tdsmanCertificates[0] + "," + Path.Combine(strPath, strPdfFileNameParam1) + ".pdf").Split(new char[] { ',' });
                                    // The merged file gets a temporary name based on the report
                                    // name, so that it does not overwrite the input it is reading.
                                    MergePdfFiles(Path.Combine(strPath, strPdfReportType) + ".pdf", strOkCancel);
                                    // The unmerged file is removed and the merged one takes its
                                    // name. Later steps then always read "<id>.pdf", merged or
                                    // not.
                                    File.Delete(Path.Combine(strPath, strPdfFileNameParam1) + ".pdf");
                                    // The delete just above frees the name "<id>.pdf", so this
                                    // move has a free target.
                                    File.Move(Path.Combine(strPath, strPdfReportType) + ".pdf", Path.Combine(strPath, strPdfFileNameParam1) + ".pdf");
                                }
                            }
                            // The page count is passed to Create_Signature, which receives the
                            // merged length when a merge took place.
                            PdfReader reader = new PdfReader(Path.Combine(strPath, strPdfFileNameParam1 + ".pdf"));
                            // This count is taken after any merge, so it covers the certificate
                            // pages as well as the generated ones.
                            int NumOfPage = reader.NumberOfPages;

                            // The signed copy is written straight to the final export folder under
                            // the report name, with "_1", "_2" and so on added until the name is
                            // free, and the temp file stays as input. The numbers 350, 10, 160 and
                            // 80 are passed as they stand.
                            strPdfReportType = FreePdfFileName(strPdfFilePath, strPdfReportType, 10);
                            // A false result from Create_Signature means signing failed, and the
                            // cleanup below then runs. Its inputs are the temp file, the free
                            // target name in the export folder, the password and the page count.
                            if (!Create_Signature(signpdf, Path.Combine(strPath, strPdfFileNameParam1 + ".pdf"), Path.Combine(strPdfFilePath, strPdfReportType) + ".pdf", txtSignaturePassword.Text, 350, 10, 160, 80, NumOfPage))
                            {
                                // On a signing failure the temp file is removed first so that the
                                // non-recursive folder delete can succeed. Files already signed in
                                // earlier passes stay in the export folder.
                                File.Delete(Path.Combine(strPath, strPdfFileNameParam1) + ".pdf");
                                // Non-recursive. It works because this pass's file was just
                                // deleted and every earlier pass deleted its own file.
                                Directory.Delete(strPath);
                                // Focus goes to the signature path box after a signing failure.
                                txtSignaturePath.Select();
                                // The run ends. The export folder and any files signed earlier in
                                // it remain.
                                return;
                            }

                        }
                        else
                        {
                            // Same optional merge as in the Export branch, for printer mode.
                            if (txtCertificatePath.Text.Trim() != "" && Directory.Exists(txtCertificatePath.Text))
                            {
                                // Same prefix search as in Export: "<name>_*.pdf" in the top
                                // folder only.
                                string[] tdsmanCertificates = Directory.GetFiles(txtCertificatePath.Text, strPdfReportType + "_" + "*.pdf", SearchOption.TopDirectoryOnly);
                                // With no match, the generated file is copied alone.
                                if (tdsmanCertificates.Length > 0)
                                {
                                    // The existing certificate comes first again, so its pages
                                    // come before the generated salary part. Neither path may
                                    // contain a comma.
                                    strOkCancel = (tdsmanCertificates[0] + "," + Path.Combine(strPath, strPdfFileNameParam1) + ".pdf").Split(new char[] { ',' });
                                    // Writes the merged result under the report name in the temp
                                    // folder, apart from its inputs.
                                    MergePdfFiles(Path.Combine(strPath, strPdfReportType) + ".pdf", strOkCancel);
                                    // Removes the unmerged file so the merged one can take its
                                    // name.
                                    File.Delete(Path.Combine(strPath, strPdfFileNameParam1) + ".pdf");
                                    // From here on the temp file is always "<id>.pdf", merged or
                                    // not, which the copy and the delete below depend on.
                                    File.Move(Path.Combine(strPath, strPdfReportType) + ".pdf", Path.Combine(strPath, strPdfFileNameParam1) + ".pdf");
                                }
                            }

                            // Printer mode never overwrites. It adds "_1", "_2" and so on until
                            // the name is free.
                            strPdfReportType = FreePdfFileName(txtOutputFolderPath.Text, strPdfReportType, 10);

                            // A copy, not a move, so the delete below still finds the temp file.
                            File.Copy(Path.Combine(strPath, strPdfFileNameParam1) + ".pdf", Path.Combine(txtOutputFolderPath.Text, strPdfReportType) + ".pdf");                           
                        }
                        // Removed on every pass, so the temp folder is empty when it is deleted
                        // non-recursively after the loop.
                        File.Delete(Path.Combine(strPath, strPdfFileNameParam1) + ".pdf"); //Delete Temp Folder Pdf

                        // Counted only after the temp file is gone, so the number shown matches
                        // completed files.
                        lonCounter = lonCounter + 1;
                        // For example, after the third of ten files the label reads "3/10  PDF(S)
                        // Processed...".
                        lblExportPDFStatus.Text = Convert.ToString(lonCounter) + "/" + Convert.ToString(dblNoOfPdf) + "  " + strLine;
                        // Shown after the first file and updated on every later pass.
                        lblExportPDFStatus.Visible = true;                    
                        // Each pass creates a new report instance, so it is closed and disposed
                        // before the next one.
                        rptcls.Close();
                        // Dispose follows Close, so the next pass starts with a new instance in
                        // rptcls.
                        rptcls.Dispose();

                        // Moves to the name paired with the next id.
                        intSelectedPdf = intSelectedPdf + 1;
                    }
                    // Set and then hidden a few lines below, so this text is not left on screen.
                    lblExportPDFStatus.Text = "All PDF Exported";
                    // Reset so a later call starts counting from zero. It is also zeroed at the
                    // start of each run.
                    lonCounter = 0;
                    // Succeeds only because every pass deleted its own temp file.
                    Directory.Delete(strPath);
                    // The label is hidden once the loop ends, so the "All PDF Exported" text set
                    // above is replaced before the folder opens.
                    lblExportPDFStatus.Visible = false;

                    // Opens the folder that received the files, which is the export folder or the
                    // chosen output folder.
                    if (rbnExport.Checked)
                        Process.Start(strPdfFilePath);
                    else
                        Process.Start(txtOutputFolderPath.Text);
                }
                //***********************************************Screen Preview Report**********************************//
                else if (rbnScreen.Checked)
                {
                    // Screen mode uses one query over all selected ids, so the whole selection
                    // previews as one report and no files are written.
                    strQueryString = "SELECT MASTER.COMPANY_ID, " +
                                       "   MASTER.ASST_ID, " +
                                       " MASTER.COMPANY_NAME, " +
                                       " MASTER.TAN_NO, " +
                                       " MASTER.PAN_NO, " +
                                       " MASTER.ADDRESS1, " +
                                       " MASTER.ADDRESS2, " +
                                       " MASTER.ADDRESS3, " +
                                       " MASTER.ADDRESS4, " +
                                       " MASTER.ADDRESS5, " +
                                       " MASTER.STATE_NAME, " +
                                       " MASTER.PIN_CODE, " +
                                       " MASTER.PERSON_NAME, " +
                                       " MASTER.FATHER_NAME, " +
                                       " MASTER.PERSON_DESIGNATION, " +
                                       " MASTER.EMPLOYEE_ID, " +
                                       " MASTER.EMPLOYEE_NAME, " +
                                       " MASTER.EMPLOYEE_PAN, " +
                                       " MASTER.DESIGNATION, " +
                                       " MASTER.CIT_TDS_ADDRESS, " +
                                       " MASTER.CIT_TDS_CITY, " +
                                       " MASTER.CIT_TDS_PINCODE, " +
                                       " MASTER.ASST_YEAR, " +
                                       " MASTER.FROM_DATE, " +
                                       " MASTER.TO_DATE, " +
                                       " MASTER.TOTAL_TDS_DEDUCTED, " +
                                       " DEDUCTEE.TOTAL_AMOUNT, " +
                                       " DEDUCTEE.TAX_DEPOSITED_AMOUNT, " +
                                       " MASTER.SALARY_DETAILS_ID, " +
                                       " MASTER.CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION, " +
                                       " MASTER.CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION, " +
                                       " MASTER.CERTIFICATE_SECOND_FOOTER_TEXT " +
                                     "FROM " +
                                       "(SELECT MST_COMPANY.COMPANY_ID, " +
                                               "TRN_BASIC_INFO.ASST_ID, " +
                                               "MST_COMPANY.COMPANY_NAME, " +
                                               "MST_COMPANY.TAN_NO, " +
                                               "MST_COMPANY.PAN_NO, " +
                                               "MST_COMPANY.ADDRESS1, " +
                                               "MST_COMPANY.ADDRESS2, " +
                                               "MST_COMPANY.ADDRESS3, " +
                                               "MST_COMPANY.ADDRESS4, " +
                                               "MST_COMPANY.ADDRESS5, " +
                                               "MST_STATE.STATE_NAME, " +
                                               "MST_COMPANY.PIN_CODE, " +
                                               "MST_COMPANY.PERSON_NAME, " +
                                      cmnService.J_SQLDBFormat("MST_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME, " +
                                      cmnService.J_SQLDBFormat("MST_COMPANY.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_DESIGNATION, " +
                                                "MST_EMPLOYEE.EMPLOYEE_ID, " +
                                                "MST_EMPLOYEE.EMPLOYEE_NAME, " +
                                                "MST_EMPLOYEE.EMPLOYEE_PAN, " +
                                      cmnService.J_SQLDBFormat("MST_EMPLOYEE.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION, " +
                                                "MST_COMPANY.CIT_TDS_ADDRESS, " +
                                                "MST_COMPANY.CIT_TDS_CITY, " +
                                                "MST_COMPANY.CIT_TDS_PINCODE, " +
                                                "MST_ASSESSMENT.ASST_YEAR, " +
                                 cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE, " +
                                 cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE, " +
                                                "TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED, " +
                                                "TRN_SALARY_DETAILS.SALARY_DETAILS_ID, " +
                                              "'" + TDS.T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION.ToString() + "'" + " AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION, " +
                                               "'" + TDS.T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION.ToString() + "'" + " AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION, " +
                                               "'" + (TDS.T_CERTIFICATE_SECOND_FOOTER_TEXT + "").Replace("'", "''") + "'" + "         AS CERTIFICATE_SECOND_FOOTER_TEXT " +
                                        "FROM    MST_COMPANY, " +
                                                "MST_EMPLOYEE, " +
                                                "TRN_BASIC_INFO, " +
                                                "MST_STATE, " +
                                                "MST_ASSESSMENT, " +
                                                "TRN_SALARY_DETAILS " +
                                         "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID = TRN_SALARY_DETAILS.BASIC_INFO_ID " +
                                         "AND    TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                         "AND    TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                         "AND    MST_COMPANY.COMPANY_ID = MST_EMPLOYEE.COMPANY_ID " +
                                         "AND    MST_EMPLOYEE.EMPLOYEE_ID = TRN_SALARY_DETAILS.EMPLOYEE_ID " +
                                         "AND    MST_EMPLOYEE.EMPLOYEE_ID IN (" + strSelectedGridItemsWithSearch + ") " +
                                         "AND    MST_ASSESSMENT.ASST_ID  =  " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
                                         "AND    TRN_BASIC_INFO.FORM_NO  ='24Q' " +
                                         "AND    MST_COMPANY.STATE_ID = MST_STATE.STATE_ID ) AS MASTER " +
                                  " LEFT JOIN " +
                                       "(SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS EMPLOYEE_ID, " +
                                               "TRN_BASIC_INFO.ASST_ID AS                      ASST_ID , " +
                                               "SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT, " +
                                               "SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT " +
                                        "FROM   TRN_BASIC_INFO, " +
                                               "TRN_DEDUCTEE_DETAILS " +
                                        "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID " +
                                        "AND    TRN_BASIC_INFO.ASST_ID           =  " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
                                        "AND    TRN_BASIC_INFO.COMPANY_ID        =  " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " +
                                        "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") " +
                                        "AND    TRN_BASIC_INFO.FORM_NO  ='24Q' " +
                                        "GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                                                "TRN_BASIC_INFO.ASST_ID ) AS DEDUCTEE " +
                                 "ON  MASTER.EMPLOYEE_ID = DEDUCTEE.EMPLOYEE_ID " +
                                  "AND MASTER.ASST_ID = DEDUCTEE.ASST_ID";
                    // Same sort choices as export. If none is checked, no order is imposed.
                    if (rbnSort2_1.Checked)
                        strQueryString = strQueryString + " ORDER BY MASTER.EMPLOYEE_PAN,MASTER.EMPLOYEE_ID"; //PAN        
                    else if (rbnSort2_2.Checked)
                        strQueryString = strQueryString + " ORDER BY MASTER.EMPLOYEE_NAME,MASTER.EMPLOYEE_ID"; //Employee Name          
                    else if (rbnSort2_3.Checked)
                        strQueryString = strQueryString + " ORDER BY MASTER.SALARY_DETAILS_ID"; //Record Id     

                    // Same year-based CASE as in export. It maps 80CCG for ids 8 and above, and
                    // 80CCF for ids 6 to 7, onto one column name.
                    string[,] arrCaseCVIA80CCF = new string[,] {
                        { "TRN_BASIC_INFO.ASST_ID >= " + 8,"F", "TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT","F" },
                        { "TRN_BASIC_INFO.ASST_ID >= " + 6 + " AND TRN_BASIC_INFO.ASST_ID <= "+ 7,"F", "TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT","F" }
                        };

                    // Same year split for the gross amount, aliased CVIA_SEC80CCF_GROSS_AMOUNT in
                    // both column lists below.
                    string[,] arrCaseCVIA80CCF_GROSS_AMT = new string[,] {
                        { "TRN_BASIC_INFO.ASST_ID >= " + 8, "F","TRN_SALARY_DETAILS.CVIA_SEC80CCG_GROSS_AMOUNT","F" },
                        { "TRN_BASIC_INFO.ASST_ID >= " + 6 + " AND TRN_BASIC_INFO.ASST_ID <= "+ 7, "F","TRN_SALARY_DETAILS.CVIA_SEC80CCF_GROSS_AMOUNT","F" }
                        };

                    // Same id-14 split for the salary columns as in export.
                    if (Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) >= 14)
                    {

                        //Gross & Deduction : 80C
                        //Gross & Deduction 
                        //1.80CCC,
                        //2.80CCD,
                        //3.80CCE,
                        //4.80CCF,
                        //5.80CCG
                        strSalaryDetailsQuerySQL = "SELECT SALARY_DETAILS_ID,"+
                                                   "EMPLOYEE_ID, " +
                                "TS_GS_SEC_17_1, " +
                                "TS_GS_SEC_17_2, " +
                                "TS_GS_SEC_17_3, " +
                                "TS_GS_TOTAL, " +
                                "TS_LA_ITEM_1_DESC, " +
                                "TS_LA_ITEM_1, " +
                                "TS_LA_ITEM_2_DESC, " +
                                "TS_LA_ITEM_2, " +
                                "TS_LA_ITEM_3_DESC, " +
                                "TS_LA_ITEM_3, " +
                                "TS_LA_ITEM_4_DESC, " +
                                "TS_LA_ITEM_4, " +
                                "TS_LA_ITEM_5_DESC, " +
                                "TS_LA_ITEM_5, " +
                                "TS_LA_TOTAL, " +
                                "TS_BALANCE, " +
                                "US_16_EA, " +
                                "US_16_TE, " +
                                "US_16_AGGREGATE, " +
                                "INCOME_CHARGEABLE, " +
                                "AIS_ITEM_1_DESC, " +
                                "AIS_ITEM_1, " +
                                "AIS_ITEM_2_DESC, " +
                                "AIS_ITEM_2, " +
                                "AIS_ITEM_3_DESC, " +
                                "AIS_ITEM_3, " +
                                "AIS_ITEM_4_DESC, " +
                                "AIS_ITEM_4, " +
                                "AIS_TOTAL, " +
                                "GROSS_TOTAL_INCOME, " +
                                "CVIA_SEC80C_ITEM_1_DESC, " +
                                "CVIA_SEC80C_ITEM_1, " +
                                "CVIA_SEC80C_ITEM_2_DESC, " +
                                "CVIA_SEC80C_ITEM_2, " +
                                "CVIA_SEC80C_ITEM_3_DESC, " +
                                "CVIA_SEC80C_ITEM_3, " +
                                "CVIA_SEC80C_ITEM_4_DESC, " +
                                "CVIA_SEC80C_ITEM_4, " +
                                "CVIA_SEC80C_ITEM_5_DESC, " +
                                "CVIA_SEC80C_ITEM_5, " +
                                "CVIA_SEC80C_ITEM_6_DESC, " +
                                "CVIA_SEC80C_ITEM_6, " +
                                "CVIA_SEC80C_GROSS_TOTAL, " +
                                "CVIA_SEC80C_DED_TOTAL, " +
                                "CVIA_SEC80CCC_GROSS_AMOUNT, " +
                                "CVIA_SEC80CCC_DED_AMOUNT, " +
                                "CVIA_SEC80CCD_GROSS_AMOUNT, " +
                                "CVIA_SEC80CCD_DED_AMOUNT, " +
                                "CVIA_SEC80CCE_TOTAL_DED_AMOUNT, " +
                                "CVIA_OTH_ITEM_1_DESC, " +
                                "CVIA_OTH_ITEM_1_GROSS_AMOUNT, " +
                                "CVIA_OTH_ITEM_1_QUAL_AMOUNT, " +
                                "CVIA_OTH_ITEM_1_DED_AMOUNT, " +
                                "CVIA_OTH_ITEM_2_DESC, " +
                                "CVIA_OTH_ITEM_2_GROSS_AMOUNT, " +
                                "CVIA_OTH_ITEM_2_QUAL_AMOUNT, " +
                                "CVIA_OTH_ITEM_2_DED_AMOUNT, " +
                                "CVIA_OTH_ITEM_3_DESC, " +
                                "CVIA_OTH_ITEM_3_GROSS_AMOUNT, " +
                                "CVIA_OTH_ITEM_3_QUAL_AMOUNT, " +
                                "CVIA_OTH_ITEM_3_DED_AMOUNT, " +
                                "CVIA_OTH_ITEM_4_DESC, " +
                                "CVIA_OTH_ITEM_4_GROSS_AMOUNT, " +
                                "CVIA_OTH_ITEM_4_QUAL_AMOUNT, " +
                                "CVIA_OTH_ITEM_4_DED_AMOUNT, " +
                                "CVIA_OTH_ITEM_5_DESC, " +
                                "CVIA_OTH_ITEM_5_GROSS_AMOUNT, " +
                                "CVIA_OTH_ITEM_5_QUAL_AMOUNT, " +
                                "CVIA_OTH_ITEM_5_DED_AMOUNT, " +
                                "CVIA_OTH_DED_TOTAL, " +
                                "CVIA_DED_TOTAL, " +
                                "TOTAL_INCOME, " +
                                "TAX_TOTAL_INCOME, " +
                                "SCHG_TOTAL_INCOME, " +
                                "ECESS_TOTAL_INCOME, " +
                                "TAX_PAYABLE_AGGREGATE, " +
                                "US_89_LESS, " +
                                "TAX_PAYABLE, " +
                                "TOTAL_TDS_DEDUCTED, " +
                                "SHORTFALL_TAX, " +
                                "ENTRY_MODE, " +
                       cmnService.J_SQLDBFormat(arrCaseCVIA80CCF, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_AMOUNT, " +
                      cmnService.J_SQLDBFormat(arrCaseCVIA80CCF_GROSS_AMT, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_GROSS_AMOUNT, " +
                                "TRN_BASIC_INFO.ASST_ID, " +
                             "'" + TDS.T_ShowColumnsForm16PartB.ToString() + "'" + " AS FORM16C , " +
                             "'" + blnShowNilF16.ToString() + "'" + " AS SHOWNILF16PB, " +
                             "'" + blAddTaxCreditAmt.ToString() + "'" + " AS SHOWTAXCREDITAMT," +
                             "TAX_CREDIT_AMOUNT, " +
                             "REPORTED_TAXABLE_AMOUNT, " +
                                "SEC10_5_AMOUNT, " +
                                "SEC10_10_AMOUNT, " +
                                "SEC10_10A_AMOUNT, " +
                                "SEC10_10AA_AMOUNT, " +
                                "SEC10_13A_AMOUNT, " +
                                "SEC10_TOTAL_AMOUNT, " +
                                "CVIA_SEC80C_DED_TOTAL, " +
                                "CVIA_SEC80C_GROSS_TOTAL, " +
                                "CVIA_SEC80CCC_DED_AMOUNT, " +
                                "CVIA_SEC80CCC_GROSS_AMOUNT, " +
                                "CVIA_SEC80CCD_GROSS_AMOUNT, " +
                                "CVIA_SEC80CCD_DED_AMOUNT, " +
                                "CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT, " +
                                "CVIA_SEC80CCD_1B_GROSS_AMOUNT, " +
                                "CVIA_SEC80CCD_1B_DED_AMOUNT, " +
                                "CVIA_SEC80CCD_2_GROSS_AMOUNT, " +
                                "CVIA_SEC80CCD_2_DED_AMOUNT, " +
                                "CVIA_SEC80D_GROSS_AMOUNT, " +
                                "CVIA_SEC80D_DED_AMOUNT, " +
                                "CVIA_SEC80E_GROSS_AMOUNT, " +
                                "CVIA_SEC80E_DED_AMOUNT, " +
                                "CVIA_SEC80G_GROSS_AMOUNT, " +
                                "CVIA_SEC80G_QUAL_AMOUNT, " +
                                "CVIA_SEC80G_DED_AMOUNT, " +
                                "CVIA_SEC80TTA_GROSS_AMOUNT, " +
                                "CVIA_SEC80TTA_QUAL_AMOUNT, " +
                                "CVIA_SEC80TTA_DED_AMOUNT, " +
                                "CVIA_OTH_ITEM_1_GROSS_AMOUNT, " +
                                "CVIA_OTH_ITEM_1_QUAL_AMOUNT, " +
                                "CVIA_OTH_ITEM_1_DED_AMOUNT, " +
                                "CVIA_OTH_ITEM_2_GROSS_AMOUNT, " +
                                "CVIA_OTH_ITEM_2_QUAL_AMOUNT, " +
                                "CVIA_OTH_ITEM_2_DED_AMOUNT, " +
                                "CVIA_OTH_ITEM_3_GROSS_AMOUNT, " +
                                "CVIA_OTH_ITEM_3_QUAL_AMOUNT, " +
                                "CVIA_OTH_ITEM_3_DED_AMOUNT, " +
                                "CVIA_OTH_ITEM_4_GROSS_AMOUNT, " +
                                "CVIA_OTH_ITEM_4_QUAL_AMOUNT, " +
                                "CVIA_OTH_ITEM_4_DED_AMOUNT, " +
                                "CVIA_OTH_ITEM_5_GROSS_AMOUNT, " +
                                "CVIA_OTH_ITEM_5_QUAL_AMOUNT, " +
                                "CVIA_OTH_ITEM_5_DED_AMOUNT, " +
                                "TOTAL_INCOME, " +
                                "TAX_TOTAL_INCOME, " +
                                "REBATE_US_87A_AMOUNT, " +
                                "SCHG_TOTAL_INCOME, " +
                                "ECESS_TOTAL_INCOME, " +
                                "US_89_LESS, " +
                                "TAX_PAYABLE_AGGREGATE, " +
                                "TAX_PAYABLE, " +
                                "CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT, " +
                                "CVIA_SEC80CCE_TOTAL_DED_AMOUNT, " +
                                "CVIA_OTH_ITEM_6_DESC, " +
                                "CVIA_OTH_ITEM_6_GROSS_AMOUNT, " +
                                "CVIA_OTH_ITEM_6_QUAL_AMOUNT, " +
                                "CVIA_OTH_ITEM_6_DED_AMOUNT, " +
                                "CVIA_OTH_GROSS_TOTAL , "+
                                "CVIA_OTH_QUAL_TOTAL, " +
                                "CVIA_OTH_DED_TOTAL, " +
                                "US_16_IA, "+
                                "TAX_TOTAL_INCOME_B4_REBATE "+
                        "FROM   TRN_SALARY_DETAILS, " +
                               "TRN_BASIC_INFO " +
                         "WHERE TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                         "AND   TRN_BASIC_INFO.ASST_ID  =  " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
                         " AND   TRN_BASIC_INFO.FORM_NO  ='24Q' " +
                         " AND   TRN_SALARY_DETAILS.EMPLOYEE_ID IN (" + strSelectedGridItemsWithSearch + ") " ;

                    }
                    else
                    {
                        // Shorter column list for ids below 14. Screen mode still passes it to the
                        // 1819 layout, so that layout can only bind fields found in both lists.
                        strSalaryDetailsQuerySQL = "SELECT SALARY_DETAILS_ID," +
                                       "EMPLOYEE_ID, " +
                                       "TS_GS_SEC_17_1, " +
                                       "TS_GS_SEC_17_2, " +
                                       "TS_GS_SEC_17_3, " +
                                       "TS_GS_TOTAL, " +
                                       "TS_LA_ITEM_1_DESC, " +
                                       "TS_LA_ITEM_1, " +
                                       "TS_LA_ITEM_2_DESC, " +
                                       "TS_LA_ITEM_2, " +
                                       "TS_LA_ITEM_3_DESC, " +
                                       "TS_LA_ITEM_3, " +
                                       "TS_LA_ITEM_4_DESC, " +
                                       "TS_LA_ITEM_4, " +
                                       "TS_LA_ITEM_5_DESC, " +
                                       "TS_LA_ITEM_5, " +
                                       "TS_LA_TOTAL, " +
                                       "TS_BALANCE, " +
                                       "US_16_EA, " +
                                       "US_16_TE, " +
                                       "US_16_AGGREGATE, " +
                                       "INCOME_CHARGEABLE, " +
                                       "AIS_ITEM_1_DESC, " +
                                       "AIS_ITEM_1, " +
                                       "AIS_ITEM_2_DESC, " +
                                       "AIS_ITEM_2, " +
                                       "AIS_ITEM_3_DESC, " +
                                       "AIS_ITEM_3, " +
                                       "AIS_ITEM_4_DESC, " +
                                       "AIS_ITEM_4, " +
                                       "AIS_TOTAL, " +
                                       "GROSS_TOTAL_INCOME, " +
                                       "CVIA_SEC80C_ITEM_1_DESC, " +
                                       "CVIA_SEC80C_ITEM_1, " +
                                       "CVIA_SEC80C_ITEM_2_DESC, " +
                                       "CVIA_SEC80C_ITEM_2, " +
                                       "CVIA_SEC80C_ITEM_3_DESC, " +
                                       "CVIA_SEC80C_ITEM_3, " +
                                       "CVIA_SEC80C_ITEM_4_DESC, " +
                                       "CVIA_SEC80C_ITEM_4, " +
                                       "CVIA_SEC80C_ITEM_5_DESC, " +
                                       "CVIA_SEC80C_ITEM_5, " +
                                       "CVIA_SEC80C_ITEM_6_DESC, " +
                                       "CVIA_SEC80C_ITEM_6, " +
                                       "CVIA_SEC80C_GROSS_TOTAL, " +
                                       "CVIA_SEC80C_DED_TOTAL, " +
                                       "CVIA_SEC80CCC_GROSS_AMOUNT, " +
                                       "CVIA_SEC80CCC_DED_AMOUNT, " +
                                       "CVIA_SEC80CCD_GROSS_AMOUNT, " +
                                       "CVIA_SEC80CCD_DED_AMOUNT, " +
                                       "CVIA_SEC80CCE_TOTAL_DED_AMOUNT, " +
                                       "CVIA_OTH_ITEM_1_DESC, " +
                                       "CVIA_OTH_ITEM_1_GROSS_AMOUNT, " +
                                       "CVIA_OTH_ITEM_1_QUAL_AMOUNT, " +
                                       "CVIA_OTH_ITEM_1_DED_AMOUNT, " +
                                       "CVIA_OTH_ITEM_2_DESC, " +
                                       "CVIA_OTH_ITEM_2_GROSS_AMOUNT, " +
                                       "CVIA_OTH_ITEM_2_QUAL_AMOUNT, " +
                                       "CVIA_OTH_ITEM_2_DED_AMOUNT, " +
                                       "CVIA_OTH_ITEM_3_DESC, " +
                                       "CVIA_OTH_ITEM_3_GROSS_AMOUNT, " +
                                       "CVIA_OTH_ITEM_3_QUAL_AMOUNT, " +
                                       "CVIA_OTH_ITEM_3_DED_AMOUNT, " +
                                       "CVIA_OTH_ITEM_4_DESC, " +
                                       "CVIA_OTH_ITEM_4_GROSS_AMOUNT, " +
                                       "CVIA_OTH_ITEM_4_QUAL_AMOUNT, " +
                                       "CVIA_OTH_ITEM_4_DED_AMOUNT, " +
                                       "CVIA_OTH_ITEM_5_DESC, " +
                                       "CVIA_OTH_ITEM_5_GROSS_AMOUNT, " +
                                       "CVIA_OTH_ITEM_5_QUAL_AMOUNT, " +
                                       "CVIA_OTH_ITEM_5_DED_AMOUNT, " +
                                       "CVIA_OTH_DED_TOTAL, " +
                                       "CVIA_DED_TOTAL, " +
                                       "TOTAL_INCOME, " +
                                       "TAX_TOTAL_INCOME, " +
                                       "SCHG_TOTAL_INCOME, " +
                                       "ECESS_TOTAL_INCOME, " +
                                       "TAX_PAYABLE_AGGREGATE, " +
                                       "US_89_LESS, " +
                                       "TAX_PAYABLE, " +
                                       "TOTAL_TDS_DEDUCTED, " +
                                       "SHORTFALL_TAX, " +
                                       "ENTRY_MODE, " +
                                 cmnService.J_SQLDBFormat(arrCaseCVIA80CCF, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_AMOUNT, " +
                                 cmnService.J_SQLDBFormat(arrCaseCVIA80CCF_GROSS_AMT, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_GROSS_AMOUNT, " +
                                       "TRN_BASIC_INFO.ASST_ID, " +
                                    "'" + TDS.T_ShowColumnsForm16PartB.ToString() + "'" + " AS FORM16C , " +
                                    "'" + blnShowNilF16.ToString() + "'" + " AS SHOWNILF16PB, " +
                                    "'" + blAddTaxCreditAmt.ToString() + "'" + " AS SHOWTAXCREDITAMT ," +
                                    "TAX_CREDIT_AMOUNT, " +
                                    "US_16_IA " +
                                 "FROM   TRN_SALARY_DETAILS, " +
                                        "TRN_BASIC_INFO " +
                                  "WHERE TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                                  "AND   TRN_BASIC_INFO.ASST_ID  =  " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
                                  " AND   TRN_BASIC_INFO.FORM_NO  ='24Q' " +
                                  " AND   TRN_SALARY_DETAILS.EMPLOYEE_ID IN (" + strSelectedGridItemsWithSearch + ") ";
                    }

                    // The preview always uses the 1819 RDLC layout, whichever column set was
                    // chosen above, so every field it binds must be present in both queries. The
                    // empty strings fill optional parameters that are not used.
                    J_PreviewReportWithSubReportRDLCForm16_new
                        ("\\Reports\\crCertForm1624QPartB1819.rdlc", "DataSet1", strQueryString, null,
                         "crCertForm1624Q1819SalaryDetails", strSalaryDetailsQuerySQL, "", "", "", "", "", "", "", "", "");
                }
            }
            catch (Exception excep)
            {
                // Only the message is shown. Any folder or file created before the failure
                // remains.
                cmnService.J_UserMessage(excep.Message);
                // Leaves after the message. Nothing is closed or deleted here, so a report
                // instance or temp folder from an interrupted pass stays as it was.
                return;
            }
         }        
    }
}
