/*
 * Produces employee tax certificates for form 24Q by building five SQL queries and passing them to
 * a report engine. It first settles which employee IDs to print and what to name each output,
 * either from ticked grid rows or from a temporary selection table, and keeps the two lists
 * aligned by index. Export and printer modes run a per-employee loop: each report goes into a
 * scratch folder as a PDF, is then signed or copied to its final folder, and the scratch copy is
 * deleted. Screen mode sends one preview with every ID. The assessment-year combo's item data,
 * compared with 14, picks the report class and column set.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using TDSMAN.Classes;
using PDFSignDll;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Builds the Form 16 (24Q) certificates for the selected employees. Export and printer
        /// modes render one PDF per employee through a temp folder, and only export mode signs it.
        /// Screen mode previews every selected employee in one RDLC report. All errors fall through
        /// to the message box in the catch block.
        /// </summary>
        private void PrintCertForm1624Q_RDLC()
        {
            // Everything below runs inside one try block, so the first exception from a query, a
            // file call or a report call ends the whole run. Work already finished stays where it
            // is. PDFs copied or signed for earlier employees remain in their folders, and the
            // scratch folder keeps whatever it held at that moment. The temporary selection table
            // is not emptied either, because the delete near the end is never reached.
            try
            {
                // The five query strings are rebuilt on every pass of the export loop, one
                // employee at a time, but are built only once in screen mode with the full ID
                // list. strExportFlag holds the path of the scratch folder that every report is
                // exported into first. strOutputFilePath is reused: it first holds the relative
                // temp path and later the relative Form16 path, and neither is a file path.
                string strSQL1 = "", strSQL2 = "", strSQL3 = "", strSQL4 = "", strSQL5 = "", strExportFolderPath = "", strSignaturePath = "", strOutputFilePath = "", strExportFlag = "";
                // lngNoOfReport is fixed once from the ID array length before the loop and shown
                // after the slash in the progress label. lngCounter1 counts finished PDFs and is
                // shown before the slash.
                long lngNoOfReport = 0, lngCounter1 = 0;
                // Suffix added to every progress update. It is set just before the loop starts.
                string strMessage = "";
                // Serves two jobs in sequence. First it counts ticked grid rows while their names
                // are written into itemNames. Then it is reset to zero and walks itemNames in step
                // with the export loop, so the name at position n goes with the ID at position n.
                int intPeriodRowIndex = 0;
                // Starts true and is cleared only when the selection table has more rows than the
                // grid selection. While it is true, export and printer modes must still read names
                // from the grid. When it is false, itemNames is already filled from the table and
                // the grid pass is skipped.
                bool blnAllRowsDisplayedOnGrid = true;
                // Assigned only in the selection-table branch. It holds the ID, detail and name
                // rows read from that table.
                DataSet rsTemp;

                // The helper's text for the ticked rows is split on commas, so "12,15,20" becomes
                // three ID strings. String.Split always returns at least one element, so the
                // length compared with the table's row count below is never less than one. The
                // same length sizes itemNames.
                var strIDsSplitWithDelimiter = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription).Split(new char[] { ',' });
                // Holds the output name of the current employee. It starts as the entry from
                // itemNames and is then replaced by the name returned by FreePdfFileName, which
                // becomes the final PDF name.
                var strItemPAN = "";
                // Sized from the grid's ID count so each name sits at the same index as its ID.
                // The table branch below replaces this array with one sized to the table's rows.
                string[] itemNames = new string[strIDsSplitWithDelimiter.Length];
                // Neither flag is changed anywhere in this method, so each run of the newer screen
                // query passes the text "False" for SHOWNILF16PB and SHOWTAXCREDITAMT.
                bool bnlReportWithMaxRowsForMacro = false;
                bool bnlReportWithZeroRowsForMacro = false;

                // This is a class member, not a local. The table branch appends to it, so it must
                // start empty or IDs from an earlier run would stay in it. Screen mode later
                // places it inside every IN (...) clause, so its final value decides which
                // employees the preview shows.
                strSelectedGridItemsWithSearch = ""; //Set this variable to blank, before starting report printing
                // If the temp selection table holds more rows than the grid has ticked, the
                // selection includes rows hidden by a search. In that case the IDs and names come
                // from the table instead of the grid.
                if (dmlService.J_ReturnNoOfRows("SELECT Count(*) FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, J_QueryType.DirectQuery)
                    > Convert.ToInt64(strIDsSplitWithDelimiter.Length))
                {
                    rsTemp = new DataSet();
                    // strSQL is also a class member rather than a local, so this query text stays
                    // in that field after the method ends. The row order returned here sets the
                    // order of IDs and of file names for export and printer modes.
                    strSQL = "SELECT ITEM_ID, ITEM_DETAIL, ITEM_NAME FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED;
                    // Only Tables[0] of the returned set is read below. Its rows drive the ID
                    // array, the name array and the comma list.
                    rsTemp = dmlService.J_ExecSqlReturnDataSet(strSQL);
                    // Marks that itemNames was filled from the table, so the grid walk in the
                    // export branch must not overwrite it.
                    blnAllRowsDisplayedOnGrid = false;
                    // Both arrays are resized to the table's row count, so an ID and its file name
                    // share the same index.
                    strIDsSplitWithDelimiter = new string[rsTemp.Tables[0].Rows.Count];
                    itemNames = new string[rsTemp.Tables[0].Rows.Count];

                    // The split above always yields at least one ID, and this branch needs
                    // strictly more rows than that, so the table holds at least two rows here. The
                    // loop therefore always appends at least one ID, and the trailing-comma trim
                    // after it always has a comma to remove.
                    for (int intItemIndex = 0; intItemIndex <= rsTemp.Tables[0].Rows.Count - 1; intItemIndex++)
                    {
                        // Each ID is added with a comma after it. For example, IDs 3, 7 and 9 give
                        // "3,7,9," before the trim and "3,7,9" after it.
                        strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch
                            + Convert.ToString(rsTemp.Tables[0].Rows[intItemIndex]["ITEM_ID"]) + ",";

                        // Stored as text at the same index as its name. Each ID is later placed as
                        // it stands into the SQL text and into the scratch file name "<id>.pdf".
                        strIDsSplitWithDelimiter[intItemIndex] = Convert.ToString(rsTemp.Tables[0].Rows[intItemIndex]["ITEM_ID"]);

                        // Only the first 10 characters of ITEM_NAME are kept, and this text
                        // becomes the PDF file name.
                        itemNames[intItemIndex] = cmnService.J_Left(Convert.ToString(rsTemp.Tables[0].Rows[intItemIndex]["ITEM_NAME"]), 10);

                    }

                    // Drops the trailing comma the loop adds after every ID, giving a list usable
                    // inside SQL IN (...).
                    strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch.Substring(0, (strSelectedGridItemsWithSearch.Length - 1));
                }
                else
                {
                    // Grid path: the helper's comma list is used whole, and screen mode places it
                    // in its IN clauses. The split array made from the same text already holds the
                    // IDs for the per-employee loop.
                    strSelectedGridItemsWithSearch = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription);
                }

                // Export and printer modes share the scratch-folder pipeline. They differ only in
                // the destination folder, in the extra replacement prompt for the export folder,
                // and in whether the final file comes from Create_Signature or from File.Copy.
                if (rbnExport.Checked || rbnPrinter.Checked)
                {
                    // When every selected row is visible, names are read from column 3 of the
                    // ticked rows, in grid order. This order must match the order of IDs from
                    // J_GenerateDataGridViewSelectedId, or files get the wrong names.
                    if (blnAllRowsDisplayedOnGrid == true)
                    {

                        // Every grid row is visited, ticked or not. Only ticked rows advance the
                        // index, so itemNames gets one entry per ticked row, in display order.
                        foreach (DataGridViewRow dr in grdvNewDescription.Rows)
                        {
                            // A null value in the tick column counts as not ticked. Any other
                            // value is cast straight to bool.
                            if (dr.Cells[0].Value != null && (bool)dr.Cells[0].Value == true)
                            {
                                // Unlike the table path, the name read from column 3 is not cut to
                                // 10 characters at this point. FreePdfFileName receives the limit
                                // 10 later, when the final name is chosen.
                                itemNames[intPeriodRowIndex] = dr.Cells[3].Value.ToString(); ;
                                // Counts only ticked rows, so after the loop it equals the number
                                // of names written.
                                intPeriodRowIndex++;
                            }
                        }
                    }
                    // Reset so the same index can walk itemNames alongside the per-employee loop
                    // below.
                    intPeriodRowIndex = 0;


                    // Splits the company text on '[' and ']', so element 1 is the text inside the
                    // first bracket pair. For "Alpha [XYZ]" this gives "XYZ". The text must
                    // contain a '[' or indexing [1] throws.
                    var strCombo2Array = cmbCombo2.Text.Split(new char[] { '[', ']' });
                    // Environment.SpecialFolder.Personal is the user's Documents folder. The
                    // comparisons below use C# string equality, which is ordinal and
                    // case-sensitive. The same folder typed with different case or with a trailing
                    // backslash is therefore treated as a chosen output folder, not as Documents.
                    string strDefaultMyDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                    // The temp folder sits under "<bracket text>_<year>\Form16\Temp" only when the
                    // output folder is My Documents; otherwise it is a plain "Temp" under the
                    // output folder.
                    strOutputFilePath = System.IO.Path.Combine((strCombo2Array[1] + "_" + cmbCombo1.Text),
                        System.IO.Path.Combine("Form16", "Temp"));
                    // Traced with company text "Alpha [XYZ]" and year text "Y". If the output box
                    // equals Documents, the result is "<Documents>\XYZ_Y\Form16\Temp". An output
                    // box of "<Out>" gives "<Out>\Temp". Path.Combine adds the separators between
                    // the parts.
                    if (strDefaultMyDocuments == txtOutputFolderPath.Text)
                        strExportFlag = System.IO.Path.Combine(txtOutputFolderPath.Text, strOutputFilePath);
                    else
                        strExportFlag = System.IO.Path.Combine(txtOutputFolderPath.Text, "Temp");

                    // Only export mode works out a separate final folder, asks about replacing it,
                    // and later signs each PDF into it. Printer mode writes its final files
                    // straight into the output box folder.
                    if (rbnExport.Checked)
                    {
                        // The signed export goes to "<bracket text>_<year>\Form16" under My
                        // Documents, or straight into the chosen output folder.
                        strOutputFilePath = System.IO.Path.Combine((strCombo2Array[1] + "_" + cmbCombo1.Text),
                            "Form16");
                        // Traced with the same inputs as the temp path: Documents gives
                        // "<Documents>\XYZ_Y\Form16", and a chosen folder "<Out>" is used as it
                        // is, with no subfolder added.
                        if (strDefaultMyDocuments == txtOutputFolderPath.Text)
                            strExportFolderPath = System.IO.Path.Combine(txtOutputFolderPath.Text, strOutputFilePath);
                        else
                            strExportFolderPath = txtOutputFolderPath.Text;
                        // Both conditions must hold. A chosen output folder is never offered for
                        // deletion here, whatever it contains, and a Documents export folder that
                        // does not exist yet needs no prompt.
                        if (strDefaultMyDocuments == txtOutputFolderPath.Text && System.IO.Directory.Exists(strExportFolderPath))
                        {
                            // Replacing is recursive: the existing folder under My Documents and
                            // everything in it are removed once the user answers Yes. No leaves
                            // the method before anything is written. A chosen output folder keeps
                            // its files.
                            if (cmnService.J_UserMessage("A folder with same name already exists\nDo you want to replace it ?", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;
                            // The Documents temp path "<...>\Form16\Temp" lies inside this export
                            // folder, so this recursive delete removes it as well. The temp check
                            // that follows then finds nothing and does not prompt a second time.
                            System.IO.Directory.Delete(strExportFolderPath, true);
                        }
                    }
                    // In both modes the final files get free names, so only an existing temp
                    // folder is replaced.
                    if (System.IO.Directory.Exists(strExportFlag))
                    {
                        // In printer mode, and in export mode with a chosen folder, this is the
                        // only prompt. Answering No returns before any folder is created or any
                        // PDF is written.
                        if (cmnService.J_UserMessage("A folder with same name already exists\nDo you want to replace it ?", MessageBoxButtons.YesNo) == DialogResult.No)
                            return;
                        // Recursive, so any files left from an earlier run are removed along with
                        // the folder, which is then created again, empty, below.
                        System.IO.Directory.Delete(strExportFlag, true);
                    }

                    // Taken from the final ID array, so it also counts IDs read from the selection
                    // table when hidden rows were selected.
                    lngNoOfReport = strIDsSplitWithDelimiter.Length;
                    // Cleared so the label shows nothing from an earlier run before the first
                    // progress update.
                    lblExportPDFStatus.Text = "";
                    // The message stays fixed for the whole loop; only the counter part of the
                    // label changes.
                    strMessage = "PDF(S) Processed...";

                    // Created before the loop because every report is first exported here as
                    // "<employee id>.pdf".
                    System.IO.Directory.CreateDirectory(strExportFlag);

                    // Assigned on both branches because C# requires a local to be definitely
                    // assigned before it is passed to Create_Signature inside the loop, even
                    // though that call runs only in export mode.
                    PDFSign signFile;
                    // The signature is loaded only after both folder prompts, so a No answer
                    // returns before the signature file is opened.
                    if (rbnExport.Checked)
                    {
                        strSignaturePath = txtSignaturePath.Text;
                        // Only export mode creates a final folder. Printer mode copies into
                        // txtOutputFolderPath as it stands, and File.Copy throws if that folder
                        // does not exist.
                        System.IO.Directory.CreateDirectory(strExportFolderPath);
                        // The signature is loaded once for the whole batch. A null result ends the
                        // run before any PDF is produced.
                        signFile = ReturnDSC(txtSignaturePath.Text.Trim(), txtSignaturePassword.Text.Trim());
                        // Returning here leaves the scratch folder and the export folder created
                        // just above in place, both empty.
                        if (signFile == null)
                            return;
                    }

                    else
                        signFile = null;

                    // One certificate per employee ID. The ID is placed directly into each query's
                    // IN (...) clause.
                    foreach (string item in strIDsSplitWithDelimiter)
                    {
                        // intPeriodRowIndex advances once per item, so this picks the name at the
                        // same index as the current ID.
                        strItemPAN = itemNames[intPeriodRowIndex];
                        // One MASTER row per employee comes from comma joins of company, employee,
                        // basic info, state, assessment and salary details for the chosen year and
                        // form 24Q. The LEFT JOIN keeps that row when the employee has no deductee
                        // entries, leaving the three deductee amounts null. Only DEDUCTEE is also
                        // filtered by the company combo. The footer text becomes empty when null,
                        // through + "", and each ' is doubled, so "Ltd's" becomes 'Ltd''s'. Each
                        // query carries one ID, so the ORDER BY added below orders rows for a
                        // single employee only.
                        strSQL1 = "SELECT MASTER.COMPANY_ID,"
                             + "                    MASTER.ASST_ID,"
                             + "                    MASTER.COMPANY_NAME,"
                             + "                    MASTER.TAN_NO,"
                             + "                    MASTER.PAN_NO,"
                             + "                    MASTER.ADDRESS1,"
                             + "                    MASTER.ADDRESS2,"
                             + "                    MASTER.ADDRESS3,"
                             + "                    MASTER.ADDRESS4,"
                             + "                    MASTER.ADDRESS5,"
                             + "                    MASTER.STATE_NAME,"
                             + "                    MASTER.PIN_CODE,"
                             + "                    MASTER.PERSON_NAME,"
                             + "                    MASTER.FATHER_NAME,"
                             + "                    MASTER.PERSON_DESIGNATION,"
                             + "                    MASTER.EMPLOYEE_ID,"
                             + "                    MASTER.EMPLOYEE_NAME,"
                             + "                    MASTER.EMPLOYEE_PAN,"
                             + "                    MASTER.DESIGNATION,"
                             + "                    MASTER.CIT_TDS_ADDRESS,"
                             + "                    MASTER.CIT_TDS_CITY,"
                             + "                    MASTER.CIT_TDS_PINCODE,"
                             + "                    MASTER.ASST_YEAR,"
                             + "                    MASTER.FROM_DATE,"
                             + "                    MASTER.TO_DATE,"
                             + "                    MASTER.TOTAL_TDS_DEDUCTED,"
                             + "                    DEDUCTEE.PAYMENT_AMOUNT,"
                             + "                    DEDUCTEE.TOTAL_AMOUNT,"
                             + "                    DEDUCTEE.TAX_DEPOSITED_AMOUNT,"
                             + "                    MASTER.CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION,"
                             + "                    MASTER.CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION,"
                             + "                    MASTER.CERTIFICATE_SECOND_FOOTER_TEXT "
                             + "              FROM "
                             + "             (SELECT MST_COMPANY.COMPANY_ID, "
                             + "                    TRN_BASIC_INFO.ASST_ID, "
                             + "                    MST_COMPANY.COMPANY_NAME, "
                             + "                    MST_COMPANY.TAN_NO, "
                             + "                    MST_COMPANY.PAN_NO, "
                             + "                    MST_COMPANY.ADDRESS1, "
                             + "                    MST_COMPANY.ADDRESS2, "
                             + "                    MST_COMPANY.ADDRESS3, "
                             + "                    MST_COMPANY.ADDRESS4, "
                             + "                    MST_COMPANY.ADDRESS5, "
                             + "                    MST_STATE.STATE_NAME, "
                             + "                    MST_COMPANY.PIN_CODE, "
                             + "                    MST_COMPANY.PERSON_NAME, "
                            + cmnService.J_SQLDBFormat("MST_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck)
                             + "     AS FATHER_NAME,"
                            + cmnService.J_SQLDBFormat("MST_COMPANY.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck)
                             + "     AS PERSON_DESIGNATION, "
                             + "                    MST_EMPLOYEE.EMPLOYEE_ID, "
                             + "                    MST_EMPLOYEE.EMPLOYEE_NAME, "
                             + "                    MST_EMPLOYEE.EMPLOYEE_PAN, "
                             + "                    MST_EMPLOYEE.EMPLOYEE_REF, "
                            + cmnService.J_SQLDBFormat("MST_EMPLOYEE.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck)
                             + "     AS DESIGNATION, "
                             + "                    MST_COMPANY.CIT_TDS_ADDRESS, "
                             + "                    MST_COMPANY.CIT_TDS_CITY, "
                             + "                    MST_COMPANY.CIT_TDS_PINCODE, "
                             + "                    MST_ASSESSMENT.ASST_YEAR, "
                            + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY)
                             + "  AS FROM_DATE, "
                            + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY)
                             + "  AS TO_DATE, "
                             + "                    TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED, "
                             + "                   '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION.ToString() + "' AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION, "
                             + "                   '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION.ToString() + "' AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION, "
                             + "                   '" + (TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_TEXT + "").Replace("'", "''") + "'          AS CERTIFICATE_SECOND_FOOTER_TEXT "
                            + "             FROM    MST_COMPANY, "
                             + "                     MST_EMPLOYEE, "
                             + "                     TRN_BASIC_INFO, "
                             + "                     MST_STATE, "
                             + "                     MST_ASSESSMENT, "
                             + "                     TRN_SALARY_DETAILS "
                            + "             WHERE  TRN_BASIC_INFO.BASIC_INFO_ID = TRN_SALARY_DETAILS.BASIC_INFO_ID "
                             + "              AND    TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID "
                             + "             AND    TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID "
                             + "             AND    MST_COMPANY.COMPANY_ID = MST_EMPLOYEE.COMPANY_ID "
                             + "             AND    MST_EMPLOYEE.EMPLOYEE_ID = TRN_SALARY_DETAILS.EMPLOYEE_ID "
                            + "             AND    MST_EMPLOYEE.EMPLOYEE_ID IN (" + item + ") "
                            + "              AND    MST_ASSESSMENT.ASST_ID  =  "
                            + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
                            + "              AND    TRN_BASIC_INFO.FORM_NO  ='24Q' "
                            + "              AND    MST_COMPANY.STATE_ID = MST_STATE.STATE_ID ) AS MASTER "
                       + "       LEFT JOIN "
                            + "            (SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS EMPLOYEE_ID, "
                             + "                   TRN_BASIC_INFO.ASST_ID                         AS ASST_ID , "
                             + "                    SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT, "
                             + "                    SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT, "
                             + "                    SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT "
                             + "             FROM   TRN_BASIC_INFO, "
                             + "                    TRN_DEDUCTEE_DETAILS "
                             + "             WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID "
                             + "            AND    TRN_BASIC_INFO.ASST_ID           =  "
                        + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
                        + "              AND    TRN_BASIC_INFO.COMPANY_ID        =  "
                        + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex))
                        + "              AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + item + ") "
                        + "              AND    TRN_BASIC_INFO.FORM_NO  ='24Q' "
                        + "              GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID, "
                             + "                      TRN_BASIC_INFO.ASST_ID ) AS DEDUCTEE "
                             + "      ON  MASTER.EMPLOYEE_ID = DEDUCTEE.EMPLOYEE_ID "
                             + "       AND MASTER.ASST_ID = DEDUCTEE.ASST_ID";
                        //Sort Report
                        if (rbnSort2_1.Checked)
                            strSQL1 += " ORDER BY MASTER.EMPLOYEE_PAN,MASTER.EMPLOYEE_ID";
                        else if (rbnSort2_2.Checked)
                            strSQL1 += " ORDER BY MASTER.EMPLOYEE_NAME,MASTER.EMPLOYEE_ID";
                        else if (rbnSort2_3.Checked)
                            strSQL1 += " ORDER BY MASTER.EMPLOYEE_ID";

                        // Per-quarter totals for the tax-deduction summary subreport. It is
                        // grouped by receipt and quarter, and ordered by quarter.
                        strSQL2 = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS EMPLOYEE_ID,"
                                + "               TRN_BASIC_INFO.QTR                             AS QTR,"
                                + "              TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO,"
                                + "              SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT,"
                                + "              SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,"
                                + "              SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT "
                                + "       FROM   TRN_BASIC_INFO,"
                                + "              TRN_DEDUCTEE_DETAILS"
                                + "       WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID"
                                + "        AND    TRN_BASIC_INFO.ASST_ID =  "
                                + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
                                + "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + item + ") "
                                + "        AND    TRN_BASIC_INFO.FORM_NO ='24Q' "
                                + "        GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID,"
                                + "                TRN_BASIC_INFO.RECEIPT_NO,"
                                + "                TRN_BASIC_INFO.QTR,"
                                + "                TRN_BASIC_INFO.RECEIPT_NO"
                                + "       ORDER BY TRN_BASIC_INFO.QTR";

                        // Both arrays feed a CASE ... END expression. For ASST_ID 8 and above it
                        // takes the 80CCG amount; for 6 to 7 it takes the 80CCF amount. The result
                        // is aliased as CVIA_SEC80CCF_* either way, so the report reads one column
                        // name for every year.
                        var connStrArr1 = new string[,] { {"TRN_BASIC_INFO.ASST_ID >= " + 8, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT", "F" },
                                                        {"TRN_BASIC_INFO.ASST_ID >= " + 6 + " AND " +
                                                        "TRN_BASIC_INFO.ASST_ID <= " + 7,"F","TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT","F"}};

                        // Rows follow the same layout as connStrArr1, with gross columns in place
                        // of deduction columns. Traced: ASST_ID 9 meets the first condition and
                        // yields the 80CCG gross amount. ASST_ID 6 meets the second and yields the
                        // 80CCF gross amount. ASST_ID 5 meets neither and falls to the else part
                        // that J_ElsePart.YES asks J_SQLDBFormat to add. The salary query filters
                        // ASST_ID to the combo's value, so every row of one run takes the same
                        // branch.
                        var connStrArr2 = new string[,] { {"TRN_BASIC_INFO.ASST_ID >= " + 8, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCG_GROSS_AMOUNT", "F" },
                                                        {"TRN_BASIC_INFO.ASST_ID >= " + 6 + " AND " +
                                                        "TRN_BASIC_INFO.ASST_ID <= " + 7,"F","TRN_SALARY_DETAILS.CVIA_SEC80CCF_GROSS_AMOUNT","F"}};
                        // Year IDs of 14 and above use the newer certificate layout, which needs
                        // the extra salary-detail columns selected here.
                        if (Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) >= 14)
                        {
                            // Newer column set for year IDs of 14 and above. FORM16C carries the
                            // text of T_ShowColumnsForm16PartB as a literal, so that setting
                            // reaches the report as a column value on every row. Rows are limited
                            // to one employee, the combo's year and form 24Q. An employee with
                            // several salary rows in that year yields several rows here, because
                            // nothing groups them.
                            strSQL4 = "SELECT SALARY_DETAILS_ID,"
                                        + @"EMPLOYEE_ID, 
                                                TS_GS_SEC_17_1, 
                                                TS_GS_SEC_17_2, 
                                                TS_GS_SEC_17_3, 
                                                TS_GS_TOTAL, 
                                                TS_LA_ITEM_1_DESC, 
                                                TS_LA_ITEM_1, 
                                                TS_LA_ITEM_2_DESC, 
                                                TS_LA_ITEM_2, 
                                                TS_LA_ITEM_3_DESC, 
                                                TS_LA_ITEM_3, 
                                                TS_LA_ITEM_4_DESC, 
                                                TS_LA_ITEM_4, 
                                                TS_LA_ITEM_5_DESC, 
                                                TS_LA_ITEM_5, 
                                                TS_LA_TOTAL, 
                                                TS_BALANCE, 
                                                US_16_EA, 
                                                US_16_TE, 
                                                US_16_AGGREGATE, 
                                                INCOME_CHARGEABLE, 
                                                AIS_ITEM_1_DESC, 
                                                AIS_ITEM_1, 
                                                AIS_ITEM_2_DESC, 
                                                AIS_ITEM_2, 
                                                AIS_ITEM_3_DESC, 
                                                AIS_ITEM_3, 
                                                AIS_ITEM_4_DESC, 
                                                AIS_ITEM_4, 
                                                AIS_TOTAL, 
                                                GROSS_TOTAL_INCOME, 
                                                CVIA_SEC80C_ITEM_1_DESC, 
                                                CVIA_SEC80C_ITEM_1, 
                                                CVIA_SEC80C_ITEM_2_DESC, 
                                                CVIA_SEC80C_ITEM_2, 
                                                CVIA_SEC80C_ITEM_3_DESC, 
                                                CVIA_SEC80C_ITEM_3, 
                                                CVIA_SEC80C_ITEM_4_DESC, 
                                                CVIA_SEC80C_ITEM_4, 
                                                CVIA_SEC80C_ITEM_5_DESC, 
                                                CVIA_SEC80C_ITEM_5, 
                                                CVIA_SEC80C_ITEM_6_DESC, 
                                                CVIA_SEC80C_ITEM_6, 
                                                CVIA_SEC80C_GROSS_TOTAL, 
                                                CVIA_SEC80C_DED_TOTAL, 
                                                CVIA_SEC80CCC_GROSS_AMOUNT, 
                                                CVIA_SEC80CCC_DED_AMOUNT, 
                                                CVIA_SEC80CCD_GROSS_AMOUNT, 
                                                CVIA_SEC80CCD_DED_AMOUNT, 
                                                CVIA_SEC80CCE_TOTAL_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_1_DESC, 
                                                CVIA_OTH_ITEM_1_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_1_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_1_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_2_DESC, 
                                                CVIA_OTH_ITEM_2_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_2_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_2_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_3_DESC, 
                                                CVIA_OTH_ITEM_3_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_3_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_3_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_4_DESC, 
                                                CVIA_OTH_ITEM_4_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_4_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_4_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_5_DESC, 
                                                CVIA_OTH_ITEM_5_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_5_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_5_DED_AMOUNT, 
                                                CVIA_OTH_DED_TOTAL, 
                                                CVIA_DED_TOTAL, 
                                                TOTAL_INCOME, 
                                                TAX_TOTAL_INCOME, 
                                                SCHG_TOTAL_INCOME, 
                                                ECESS_TOTAL_INCOME, 
                                                TAX_PAYABLE_AGGREGATE, 
                                                US_89_LESS, 
                                                TAX_PAYABLE, 
                                                TOTAL_TDS_DEDUCTED, 
                                                SHORTFALL_TAX, 
                                                ENTRY_MODE, "
                                   + cmnService.J_SQLDBFormat(connStrArr1, J_SQLColFormat.Case_End, J_ElsePart.YES)
                                               + @" AS CVIA_SEC80CCF_DED_AMOUNT,"
                                   + cmnService.J_SQLDBFormat(connStrArr2, J_SQLColFormat.Case_End, J_ElsePart.YES)
                                               + @" AS CVIA_SEC80CCF_GROSS_AMOUNT, 
                                                TRN_BASIC_INFO.ASST_ID,"
                                   + @"   '" + TDSMAN.Classes.TDSMAN.T_ShowColumnsForm16PartB.ToString() + "' AS FORM16C, "
                                   + @"                  REPORTED_TAXABLE_AMOUNT, 
                                                SEC10_5_AMOUNT, 
                                                SEC10_10_AMOUNT, 
                                                SEC10_10A_AMOUNT, 
                                                SEC10_10AA_AMOUNT, 
                                                SEC10_13A_AMOUNT, 
                                                SEC10_TOTAL_AMOUNT, 
                                                CVIA_SEC80C_DED_TOTAL, 
                                                CVIA_SEC80C_GROSS_TOTAL, 
                                                CVIA_SEC80CCC_DED_AMOUNT, 
                                                CVIA_SEC80CCC_GROSS_AMOUNT, 
                                                CVIA_SEC80CCD_GROSS_AMOUNT, 
                                                CVIA_SEC80CCD_DED_AMOUNT, 
                                                CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT, 
                                                CVIA_SEC80CCD_1B_GROSS_AMOUNT, 
                                                CVIA_SEC80CCD_1B_DED_AMOUNT, 
                                                CVIA_SEC80CCD_2_GROSS_AMOUNT, 
                                                CVIA_SEC80CCD_2_DED_AMOUNT, 
                                                CVIA_SEC80D_GROSS_AMOUNT, 
                                                CVIA_SEC80D_DED_AMOUNT, 
                                                CVIA_SEC80E_GROSS_AMOUNT, 
                                                CVIA_SEC80E_DED_AMOUNT, 
                                                CVIA_SEC80G_GROSS_AMOUNT, 
                                                CVIA_SEC80G_QUAL_AMOUNT, 
                                                CVIA_SEC80G_DED_AMOUNT, 
                                                CVIA_SEC80TTA_GROSS_AMOUNT, 
                                                CVIA_SEC80TTA_QUAL_AMOUNT, 
                                                CVIA_SEC80TTA_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_1_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_1_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_1_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_2_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_2_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_2_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_3_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_3_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_3_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_4_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_4_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_4_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_5_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_5_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_5_DED_AMOUNT, 
                                                TOTAL_INCOME, 
                                                TAX_TOTAL_INCOME, 
                                                REBATE_US_87A_AMOUNT, 
                                                SCHG_TOTAL_INCOME, 
                                                ECESS_TOTAL_INCOME, 
                                                US_89_LESS, 
                                                TAX_PAYABLE_AGGREGATE, 
                                                TAX_PAYABLE, 
                                                CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT, 
                                                CVIA_SEC80CCE_TOTAL_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_6_DESC, 
                                                CVIA_OTH_ITEM_6_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_6_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_6_DED_AMOUNT, 
                                                CVIA_OTH_GROSS_TOTAL , 
                                                CVIA_OTH_QUAL_TOTAL,
                                                CVIA_OTH_DED_TOTAL,
                                                US_16_IA,
                                                TAX_TOTAL_INCOME_B4_REBATE "
                                              + @" FROM   TRN_SALARY_DETAILS,
                                                        TRN_BASIC_INFO
                                              WHERE TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                                              AND   TRN_BASIC_INFO.ASST_ID  =  "
                                              + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
                                              + @"  AND   TRN_BASIC_INFO.FORM_NO  ='24Q'
                                              AND   TRN_SALARY_DETAILS.EMPLOYEE_ID IN (" + item + ") ";
                        }
                        else
                        {
                            // Older column set, used for year IDs below 14. It stops at US_16_IA
                            // and lacks the section 10 amounts, REBATE_US_87A_AMOUNT and
                            // TAX_TOTAL_INCOME_B4_REBATE that the newer set adds. The two CASE
                            // columns and FORM16C are built the same way as in the newer set.
                            strSQL4 = @"SELECT SALARY_DETAILS_ID,
                                                        EMPLOYEE_ID,
                                                        TS_GS_SEC_17_1,
                                                        TS_GS_SEC_17_2,
                                                        TS_GS_SEC_17_3,
                                                        TS_GS_TOTAL,
                                                        TS_LA_ITEM_1_DESC,
                                                        TS_LA_ITEM_1,
                                                        TS_LA_ITEM_2_DESC,
                                                        TS_LA_ITEM_2,
                                                        TS_LA_ITEM_3_DESC,
                                                        TS_LA_ITEM_3,
                                                        TS_LA_ITEM_4_DESC,
                                                        TS_LA_ITEM_4,
                                                        TS_LA_ITEM_5_DESC,
                                                        TS_LA_ITEM_5,
                                                        TS_LA_TOTAL,
                                                        TS_BALANCE,
                                                        US_16_EA,
                                                        US_16_TE,
                                                        US_16_AGGREGATE,
                                                        INCOME_CHARGEABLE,
                                                        AIS_ITEM_1_DESC,
                                                        AIS_ITEM_1,
                                                        AIS_ITEM_2_DESC,
                                                        AIS_ITEM_2,
                                                        AIS_ITEM_3_DESC,
                                                        AIS_ITEM_3,
                                                        AIS_ITEM_4_DESC,
                                                        AIS_ITEM_4,
                                                        AIS_TOTAL,
                                                        GROSS_TOTAL_INCOME,
                                                        CVIA_SEC80C_ITEM_1_DESC,
                                                        CVIA_SEC80C_ITEM_1,
                                                        CVIA_SEC80C_ITEM_2_DESC,
                                                        CVIA_SEC80C_ITEM_2,
                                                        CVIA_SEC80C_ITEM_3_DESC,
                                                        CVIA_SEC80C_ITEM_3,
                                                        CVIA_SEC80C_ITEM_4_DESC,
                                                        CVIA_SEC80C_ITEM_4,
                                                        CVIA_SEC80C_ITEM_5_DESC,
                                                        CVIA_SEC80C_ITEM_5,
                                                        CVIA_SEC80C_ITEM_6_DESC,
                                                        CVIA_SEC80C_ITEM_6,
                                                        CVIA_SEC80C_GROSS_TOTAL,
                                                        CVIA_SEC80C_DED_TOTAL,
                                                        CVIA_SEC80CCC_GROSS_AMOUNT,
                                                        CVIA_SEC80CCC_DED_AMOUNT,
                                                        CVIA_SEC80CCD_GROSS_AMOUNT,
                                                        CVIA_SEC80CCD_DED_AMOUNT,
                                                        CVIA_SEC80CCE_TOTAL_DED_AMOUNT,
                                                        CVIA_OTH_ITEM_1_DESC,
                                                        CVIA_OTH_ITEM_1_GROSS_AMOUNT,
                                                        CVIA_OTH_ITEM_1_QUAL_AMOUNT,
                                                        CVIA_OTH_ITEM_1_DED_AMOUNT,
                                                        CVIA_OTH_ITEM_2_DESC,
                                                        CVIA_OTH_ITEM_2_GROSS_AMOUNT,
                                                        CVIA_OTH_ITEM_2_QUAL_AMOUNT,
                                                        CVIA_OTH_ITEM_2_DED_AMOUNT,
                                                        CVIA_OTH_ITEM_3_DESC,
                                                        CVIA_OTH_ITEM_3_GROSS_AMOUNT,
                                                        CVIA_OTH_ITEM_3_QUAL_AMOUNT,
                                                        CVIA_OTH_ITEM_3_DED_AMOUNT,
                                                        CVIA_OTH_ITEM_4_DESC,
                                                        CVIA_OTH_ITEM_4_GROSS_AMOUNT,
                                                        CVIA_OTH_ITEM_4_QUAL_AMOUNT,
                                                        CVIA_OTH_ITEM_4_DED_AMOUNT,
                                                        CVIA_OTH_ITEM_5_DESC,
                                                        CVIA_OTH_ITEM_5_GROSS_AMOUNT,
                                                        CVIA_OTH_ITEM_5_QUAL_AMOUNT,
                                                        CVIA_OTH_ITEM_5_DED_AMOUNT,
                                                        CVIA_OTH_DED_TOTAL,
                                                        CVIA_DED_TOTAL,
                                                        TOTAL_INCOME,
                                                        TAX_TOTAL_INCOME,
                                                        SCHG_TOTAL_INCOME,
                                                        ECESS_TOTAL_INCOME,
                                                        TAX_PAYABLE_AGGREGATE,
                                                        US_89_LESS,
                                                        TAX_PAYABLE,
                                                        TOTAL_TDS_DEDUCTED,
                                                        SHORTFALL_TAX,
                                                        ENTRY_MODE,"
                                     + cmnService.J_SQLDBFormat(connStrArr1, J_SQLColFormat.Case_End, J_ElsePart.YES)
                                                 + @" AS CVIA_SEC80CCF_DED_AMOUNT,"
                                     + cmnService.J_SQLDBFormat(connStrArr2, J_SQLColFormat.Case_End, J_ElsePart.YES)
                                                 + @" AS CVIA_SEC80CCF_GROSS_AMOUNT,
                                                        TRN_BASIC_INFO.ASST_ID,"
                                     + @"   '" + TDSMAN.Classes.TDSMAN.T_ShowColumnsForm16PartB.ToString() + "' AS FORM16C, "
                                     + @"                  US_16_IA
                                                 FROM   TRN_SALARY_DETAILS,
                                                        TRN_BASIC_INFO
                                                WHERE TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                                                AND   TRN_BASIC_INFO.ASST_ID  =  "
                                               + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
                                               + @"  AND   TRN_BASIC_INFO.FORM_NO  ='24Q'
                                                 AND   TRN_SALARY_DETAILS.EMPLOYEE_ID IN (" + item + ") ";
                        }
                        // Annexure A lists challans with BOOK_ENTRY = 1 and shows
                        // TRANSFER_VOUCHER_NO. Annexure B below uses BOOK_ENTRY = 0 and shows
                        // CHALLAN_NO instead.
                        strSQL3 = "SELECT TRN_BASIC_INFO.BASIC_INFO_ID,"
                                + "  TRN_BASIC_INFO.QTR,"
                                + "  TRN_BASIC_INFO.FORM_NO,"
                                + "  TRN_BASIC_INFO.ASST_ID,"
                                + "  TRN_DEDUCTEE_DETAILS.PARTY_ID AS EMPLOYEE_ID,"
                                + "  TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,"
                                + "  TRN_CHALLAN.BSR_CODE, "
                                + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY)
                                + "  AS DEPOSIT_DATE, "
                                + "  TRN_CHALLAN.TRANSFER_VOUCHER_NO "
                                + " FROM   TRN_CHALLAN,"
                                + "        TRN_DEDUCTEE_DETAILS,"
                                + "        TRN_BASIC_INFO"
                                + " WHERE  TRN_CHALLAN.CHALLAN_ID    = TRN_DEDUCTEE_DETAILS.CHALLAN_ID"
                                + " AND    TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID"
                                + " AND    TRN_CHALLAN.BOOK_ENTRY = 1"
                                + " AND    TRN_BASIC_INFO.FORM_NO ='24Q' "
                                + " AND    TRN_BASIC_INFO.ASST_ID =  "
                                + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
                                + " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + item + ") "
                                + " ORDER BY TRN_CHALLAN.DEPOSIT_DATE,TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";
                        // Same join shape and filters as Annexure A, apart from BOOK_ENTRY and the
                        // last column. Neither annexure query, nor the quarter summary, filters by
                        // company; they are limited only by employee IDs, year and form. ORDER BY
                        // names the table column TRN_CHALLAN.DEPOSIT_DATE, so rows sort by the
                        // stored date rather than by the text J_SQLDBFormat produces for the
                        // output. Entries on the same date keep DEDUCTEE_DETAIL_ID order.
                        strSQL5 = "SELECT TRN_BASIC_INFO.BASIC_INFO_ID,"
                            + "  TRN_BASIC_INFO.QTR,"
                            + "  TRN_BASIC_INFO.FORM_NO,"
                            + "  TRN_BASIC_INFO.ASST_ID,"
                            + "  TRN_DEDUCTEE_DETAILS.PARTY_ID AS EMPLOYEE_ID,"
                            + "  TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,"
                            + "  TRN_CHALLAN.BSR_CODE, "
                            + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY)
                            + "  AS DEPOSIT_DATE, "
                            + "  TRN_CHALLAN.CHALLAN_NO "
                            + " FROM   TRN_CHALLAN,"
                            + "        TRN_DEDUCTEE_DETAILS,"
                            + "        TRN_BASIC_INFO"
                            + " WHERE  TRN_CHALLAN.CHALLAN_ID    = TRN_DEDUCTEE_DETAILS.CHALLAN_ID"
                            + " AND    TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID"
                            + " AND    TRN_CHALLAN.BOOK_ENTRY = 0"
                            + " AND    TRN_BASIC_INFO.FORM_NO ='24Q' "
                            + " AND    TRN_BASIC_INFO.ASST_ID  =  "
                            + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
                            + " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + item + ") "
                            + " ORDER BY TRN_CHALLAN.DEPOSIT_DATE,TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";
                        // The year-ID threshold must stay the same as the one that chose strSQL4,
                        // because each report expects the matching column set.
                        if (Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) >= 14)
                        {
                            // rptcls is a class member. A new report object is made for each
                            // employee and is closed and disposed at the end of the pass, so no
                            // data source carries over from one employee to the next.
                            rptcls = new TDSMAN.Reports.Certificates.crCertForm1624Q1819();

                            // Place and date are written into the text objects of section index 2
                            // by name. Renaming these objects in the report breaks this line.
                            var dd = (TextObject)((ReportDocument)rptcls).ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                            // The place text from the first text box goes into txtPlace before any
                            // data is bound or the report is exported.
                            dd.Text = txtTextBox1.Text;

                            // The same local is reused for the date object in the same section. If
                            // the object found under that name is not a TextObject, the cast
                            // throws and the catch block shows the message.
                            dd = (TextObject)((ReportDocument)rptcls).ReportDefinition.Sections[2].ReportObjects["txtDate"];
                            // After the date is set, each subreport is opened by name and given
                            // Tables[0] of its own query, which runs right there, in this order:
                            // quarter summary, salary details, Annexure A, Annexure B. The main
                            // query strSQL1 does not run here; its text goes to J_ExportReport
                            // along with the report.
                            dd.Text = txtTextBox2.Text;
                            ((ReportDocument)rptcls).OpenSubreport("crSubRptDeductedSummary").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL2).Tables[0]);
                            ((ReportDocument)rptcls).OpenSubreport("crSubRptSalaryDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL4).Tables[0]);
                            ((ReportDocument)rptcls).OpenSubreport("crSubRptAnnextureA").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL3).Tables[0]);
                            ((ReportDocument)rptcls).OpenSubreport("crSubRptAnnextureB").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL5).Tables[0]);
                        }
                        else
                        {

                            // Older report class, used for year IDs below 14. The steps that
                            // follow match the newer branch exactly, so this class needs the same
                            // text object names in section 2 and the same four subreport names.
                            rptcls = new TDSMAN.Reports.Certificates.crCertForm1624Q();
                            var dd = (TextObject)((ReportDocument)rptcls).ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                            // Both branches read the place and date boxes on every pass, so every
                            // PDF of one run gets the same place and date text.
                            dd.Text = txtTextBox1.Text;

                            dd = (TextObject)((ReportDocument)rptcls).ReportDefinition.Sections[2].ReportObjects["txtDate"];
                            // The date text is written before the subreports are bound, the same
                            // order as in the newer branch.
                            dd.Text = txtTextBox2.Text;
                            ((ReportDocument)rptcls).OpenSubreport("crSubRptDeductedSummary").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL2).Tables[0]);
                            ((ReportDocument)rptcls).OpenSubreport("crSubRptSalaryDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL4).Tables[0]);
                            ((ReportDocument)rptcls).OpenSubreport("crSubRptAnnextureA").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL3).Tables[0]);
                            ((ReportDocument)rptcls).OpenSubreport("crSubRptAnnextureB").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL5).Tables[0]);
                        }
                        // Writes "<employee id>.pdf" into the temp folder. On failure the temp
                        // folder is removed; Directory.Delete without recursion works only while
                        // the folder is empty.
                        if (!rptService.J_ExportReport(ref rptcls, this, strSQL1, "pdf", item, strExportFlag))
                        {
                            System.IO.Directory.Delete(strExportFlag);
                            // Focus moves to the output folder box, the input that set the scratch
                            // path, before the method returns.
                            txtOutputFolderPath.Select();
                            // Returning here skips the remaining employees. Final PDFs already
                            // written for earlier employees stay in place, and the progress label
                            // keeps its last count.
                            return;
                        }
                        //Create an Object of PdfReader and pass the Pdf name into its constructor    
                        var reader = new iTextSharp.text.pdf.PdfReader(System.IO.Path.Combine(strExportFlag, item + ".pdf"));
                        //Get the number of pages in the pdf by property reader.NumberOfPages    
                        var pageCount = reader.NumberOfPages;


                        // The page count read from the scratch PDF just above is used only in this
                        // signing call. Printer mode does not use it.
                        if (rbnExport.Checked)
                        {
                            // Signs from the temp copy into the export folder under the employee's
                            // name, made free as in printer mode below. The numbers 400, 10, 100
                            // and 50 are the signature box values passed to Create_Signature.
                            strItemPAN = FreePdfFileName(strExportFolderPath, strItemPAN, 10);
                            // A false result leads to cleanup and ends the run. PDFs already
                            // signed for earlier employees stay in the export folder, and the
                            // remaining IDs are not processed.
                            if (!(Create_Signature(signFile,
                                System.IO.Path.Combine(strExportFlag, item + ".pdf"),
                                System.IO.Path.Combine(strExportFolderPath, strItemPAN) + ".pdf",
                                txtSignaturePassword.Text, 400, 10, 100, 50, pageCount)))
                            {
                                // The temp PDF is deleted first so the non-recursive directory
                                // delete can succeed.
                                System.IO.File.Delete(System.IO.Path.Combine(strExportFlag, item) + ".pdf");
                                System.IO.Directory.Delete(strExportFlag);
                                // Focus moves to the signature path box before the method returns.
                                txtSignaturePath.Select();
                                return;
                            }
                        }
                        else
                        {
                            // Finds a free file name. The first clash turns "ABCDE1234F" into
                            // "ABCDE1234F_1", then "ABCDE1234F_2", and so on. The name is rebuilt
                            // from at most its first 10 characters each time so the suffixes don't
                            // pile up.
                            strItemPAN = FreePdfFileName(txtOutputFolderPath.Text, strItemPAN, 10);
                            // File.Copy without the overwrite flag throws if the target already
                            // exists. The free name chosen just above is what lets repeated runs
                            // into the same folder succeed. The scratch copy is deleted right
                            // after.
                            System.IO.File.Copy(System.IO.Path.Combine(strExportFlag, item) + ".pdf",
                                      System.IO.Path.Combine(txtOutputFolderPath.Text, strItemPAN) + ".pdf");

                        }

                        //Delete the pdf file from the temp folder
                        System.IO.File.Delete(System.IO.Path.Combine(strExportFlag, item) + ".pdf");
                        // Progress counter shown as "n/total". The total is the number of IDs set
                        // before the loop.
                        lngCounter1 += 1;
                        // Traced: after the third of ten IDs, the label reads "3/10  PDF(S)
                        // Processed...", with two spaces before the message.
                        lblExportPDFStatus.Text = Convert.ToString(lngCounter1) + "/" + Convert.ToString(lngNoOfReport) + "  " + strMessage;
                        // Made visible on each pass. It is hidden again once all PDFs are done.
                        lblExportPDFStatus.Visible = true;
                        ((ReportDocument)rptcls).Close();
                        ((ReportDocument)rptcls).Dispose();
                        // Keeps the name index aligned with the next ID.
                        intPeriodRowIndex++;
                    }
                    // This final text is set, and the label is then hidden a few statements later,
                    // before the folder opens.
                    lblExportPDFStatus.Text = "All PDF Exported";
                    lngCounter1 = 0;
                    // Succeeds only because each temp PDF was deleted inside the loop, leaving the
                    // folder empty.
                    System.IO.Directory.Delete(strExportFlag);
                    // Hidden before Process.Start, so the status label is not shown once the run
                    // is over.
                    lblExportPDFStatus.Visible = false;
                    // Process.Start with a folder path opens that folder in the shell. Export mode
                    // opens the export folder, and printer mode opens the output box folder.
                    if (rbnExport.Checked)
                        Process.Start(strExportFolderPath);
                    else
                        Process.Start(txtOutputFolderPath.Text);
                }
                else if (rbnScreen.Checked)
                {
                    // Screen mode builds one query for all selected IDs. It also selects
                    // SALARY_DETAILS_ID, because the third sort option orders by it here rather
                    // than by EMPLOYEE_ID.
                    strSQL1 = "SELECT MASTER.COMPANY_ID,"
                         + "                    MASTER.ASST_ID,"
                         + "                    MASTER.COMPANY_NAME,"
                         + "                    MASTER.TAN_NO,"
                         + "                    MASTER.PAN_NO,"
                         + "                    MASTER.ADDRESS1,"
                         + "                    MASTER.ADDRESS2,"
                         + "                    MASTER.ADDRESS3,"
                         + "                    MASTER.ADDRESS4,"
                         + "                    MASTER.ADDRESS5,"
                         + "                    MASTER.STATE_NAME,"
                         + "                    MASTER.PIN_CODE,"
                         + "                    MASTER.PERSON_NAME,"
                         + "                    MASTER.FATHER_NAME,"
                         + "                    MASTER.PERSON_DESIGNATION,"
                         + "                    MASTER.EMPLOYEE_ID,"
                         + "                    MASTER.EMPLOYEE_NAME,"
                         + "                    MASTER.EMPLOYEE_PAN,"
                         + "                    MASTER.EMPLOYEE_REF,"
                         + "                    MASTER.DESIGNATION,"
                         + "                    MASTER.CIT_TDS_ADDRESS,"
                         + "                    MASTER.CIT_TDS_CITY,"
                         + "                    MASTER.CIT_TDS_PINCODE,"
                         + "                    MASTER.ASST_YEAR,"
                         + "                    MASTER.FROM_DATE,"
                         + "                    MASTER.TO_DATE,"
                         + "                    MASTER.TOTAL_TDS_DEDUCTED,"
                         + "                    DEDUCTEE.PAYMENT_AMOUNT,"
                         + "                    DEDUCTEE.TOTAL_AMOUNT,"
                         + "                    DEDUCTEE.TAX_DEPOSITED_AMOUNT,"
                         + "                    MASTER.SALARY_DETAILS_ID,"
                         + "                    MASTER.CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION,"
                         + "                    MASTER.CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION,"
                         + "                    MASTER.CERTIFICATE_SECOND_FOOTER_TEXT "
                         + "             FROM "
                         + "             (SELECT MST_COMPANY.COMPANY_ID, "
                         + "                    TRN_BASIC_INFO.ASST_ID, "
                         + "                    MST_COMPANY.COMPANY_NAME, "
                         + "                    MST_COMPANY.TAN_NO, "
                         + "                    MST_COMPANY.PAN_NO, "
                         + "                    MST_COMPANY.ADDRESS1, "
                         + "                    MST_COMPANY.ADDRESS2, "
                         + "                    MST_COMPANY.ADDRESS3, "
                         + "                    MST_COMPANY.ADDRESS4, "
                         + "                    MST_COMPANY.ADDRESS5, "
                         + "                    MST_STATE.STATE_NAME, "
                         + "                    MST_COMPANY.PIN_CODE, "
                         + "                    MST_COMPANY.PERSON_NAME, "
                        + cmnService.J_SQLDBFormat("MST_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck)
                         + "     AS FATHER_NAME,"
                        + cmnService.J_SQLDBFormat("MST_COMPANY.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck)
                         + "     AS PERSON_DESIGNATION, "
                         + "                    MST_EMPLOYEE.EMPLOYEE_ID, "
                         + "                    MST_EMPLOYEE.EMPLOYEE_NAME, "
                         + "                    MST_EMPLOYEE.EMPLOYEE_PAN, "
                         + "                    MST_EMPLOYEE.EMPLOYEE_REF, "
                        + cmnService.J_SQLDBFormat("MST_EMPLOYEE.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck)
                         + "     AS DESIGNATION, "
                         + "                    MST_COMPANY.CIT_TDS_ADDRESS, "
                         + "                    MST_COMPANY.CIT_TDS_CITY, "
                         + "                    MST_COMPANY.CIT_TDS_PINCODE, "
                         + "                    MST_ASSESSMENT.ASST_YEAR, "
                        + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY)
                         + "  AS FROM_DATE, "
                        + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY)
                         + "  AS TO_DATE, "
                         + "                    TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED, "
                         + "                    TRN_SALARY_DETAILS.SALARY_DETAILS_ID, "
                         + "                   '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION.ToString() + "' AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION, "
                         + "                   '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION.ToString() + "' AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION, "
                         + "                   '" + (TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_TEXT + "").Replace("'", "''") + "'          AS CERTIFICATE_SECOND_FOOTER_TEXT "
                        + "             FROM    MST_COMPANY, "
                         + "                     MST_EMPLOYEE, "
                         + "                     TRN_BASIC_INFO, "
                         + "                     MST_STATE, "
                         + "                     MST_ASSESSMENT, "
                         + "                     TRN_SALARY_DETAILS "
                        + "             WHERE  TRN_BASIC_INFO.BASIC_INFO_ID = TRN_SALARY_DETAILS.BASIC_INFO_ID "
                         + "              AND    TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID "
                         + "             AND    TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID "
                         + "             AND    MST_COMPANY.COMPANY_ID = MST_EMPLOYEE.COMPANY_ID "
                         + "             AND    MST_EMPLOYEE.EMPLOYEE_ID = TRN_SALARY_DETAILS.EMPLOYEE_ID "
                        + "             AND    MST_EMPLOYEE.EMPLOYEE_ID IN (" + strSelectedGridItemsWithSearch + ") "
                        + "              AND    MST_ASSESSMENT.ASST_ID  =  "
                        + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
                        + "              AND    TRN_BASIC_INFO.FORM_NO  ='24Q' "
                        + "              AND    MST_COMPANY.STATE_ID = MST_STATE.STATE_ID ) AS MASTER "
                   + "       LEFT JOIN "
                        + "            (SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS EMPLOYEE_ID, "
                         + "                   TRN_BASIC_INFO.ASST_ID                         AS ASST_ID , "
                         + "                    SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT, "
                         + "                    SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT, "
                         + "                    SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT "
                         + "             FROM   TRN_BASIC_INFO, "
                         + "                    TRN_DEDUCTEE_DETAILS "
                         + "             WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID "
                         + "            AND    TRN_BASIC_INFO.ASST_ID           =  "
                        + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
                        + "              AND    TRN_BASIC_INFO.COMPANY_ID        =  "
                        + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex))
                        + "              AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") "
                        + "              AND    TRN_BASIC_INFO.FORM_NO  ='24Q' "
                        + "              GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID, "
                         + "                      TRN_BASIC_INFO.ASST_ID ) AS DEDUCTEE "
                         + "      ON  MASTER.EMPLOYEE_ID = DEDUCTEE.EMPLOYEE_ID "
                         + "       AND MASTER.ASST_ID = DEDUCTEE.ASST_ID";
                    //Sort Report
                    if (rbnSort2_1.Checked)
                        strSQL1 += " ORDER BY MASTER.EMPLOYEE_PAN,MASTER.EMPLOYEE_ID";
                    else if (rbnSort2_2.Checked)
                        strSQL1 += " ORDER BY MASTER.EMPLOYEE_NAME,MASTER.EMPLOYEE_ID";
                    else if (rbnSort2_3.Checked)
                        strSQL1 += " ORDER BY MASTER.SALARY_DETAILS_ID";

                    // Quarter summary for every selected employee at once. It is grouped by
                    // employee, receipt and quarter, and ordered by quarter. Each row keeps
                    // EMPLOYEE_ID, so rows of different employees stay distinguishable within the
                    // one dataset.
                    strSQL2 = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS EMPLOYEE_ID,"
                            + "               TRN_BASIC_INFO.QTR                             AS QTR,"
                            + "              TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO,"
                            + "              SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT,"
                            + "              SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,"
                            + "              SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT "
                            + "       FROM   TRN_BASIC_INFO,"
                            + "              TRN_DEDUCTEE_DETAILS"
                            + "       WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID"
                            + "        AND    TRN_BASIC_INFO.ASST_ID  =  "
                            + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
                            + "        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") "
                            + "        AND    TRN_BASIC_INFO.FORM_NO ='24Q' "
                            + "        GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID,"
                            + "                TRN_BASIC_INFO.RECEIPT_NO,"
                            + "                TRN_BASIC_INFO.QTR,"
                            + "                TRN_BASIC_INFO.RECEIPT_NO"
                            + "       ORDER BY TRN_BASIC_INFO.QTR";

                    // Same CASE definitions as in the export branch. They are declared again
                    // because those arrays exist only inside the export loop body.
                    var connStrArr1 = new string[,] { {"TRN_BASIC_INFO.ASST_ID >= " + 8, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT", "F" },
                                                        {"TRN_BASIC_INFO.ASST_ID >= " + 6 + " AND " +
                                                        "TRN_BASIC_INFO.ASST_ID <= " + 7,"F","TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT","F"}};

                    // Gross-amount counterpart, built the same way, with the same thresholds as
                    // connStrArr1 so the two CASE columns always agree on the year rule.
                    var connStrArr2 = new string[,] { {"TRN_BASIC_INFO.ASST_ID >= " + 8, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCG_GROSS_AMOUNT", "F" },
                                                        {"TRN_BASIC_INFO.ASST_ID >= " + 6 + " AND " +
                                                        "TRN_BASIC_INFO.ASST_ID <= " + 7,"F","TRN_SALARY_DETAILS.CVIA_SEC80CCF_GROSS_AMOUNT","F"}};

                    // The same year-ID threshold as the export branch. The newer layout here also
                    // passes the two flags and TAX_CREDIT_AMOUNT.
                    if (Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) >= 14)
                    {
                        // Newer screen column set. Beyond the export branch's newer set, it adds
                        // SHOWNILF16PB and SHOWTAXCREDITAMT from the two local flags, plus the
                        // TAX_CREDIT_AMOUNT column. One query covers every selected employee, so
                        // the RDLC receives all their salary rows together.
                        strSQL4 = "SELECT SALARY_DETAILS_ID,"
                                    + @"EMPLOYEE_ID, 
                                                TS_GS_SEC_17_1, 
                                                TS_GS_SEC_17_2, 
                                                TS_GS_SEC_17_3, 
                                                TS_GS_TOTAL, 
                                                TS_LA_ITEM_1_DESC, 
                                                TS_LA_ITEM_1, 
                                                TS_LA_ITEM_2_DESC, 
                                                TS_LA_ITEM_2, 
                                                TS_LA_ITEM_3_DESC, 
                                                TS_LA_ITEM_3, 
                                                TS_LA_ITEM_4_DESC, 
                                                TS_LA_ITEM_4, 
                                                TS_LA_ITEM_5_DESC, 
                                                TS_LA_ITEM_5, 
                                                TS_LA_TOTAL, 
                                                TS_BALANCE, 
                                                US_16_EA, 
                                                US_16_TE, 
                                                US_16_AGGREGATE, 
                                                INCOME_CHARGEABLE, 
                                                AIS_ITEM_1_DESC, 
                                                AIS_ITEM_1, 
                                                AIS_ITEM_2_DESC, 
                                                AIS_ITEM_2, 
                                                AIS_ITEM_3_DESC, 
                                                AIS_ITEM_3, 
                                                AIS_ITEM_4_DESC, 
                                                AIS_ITEM_4, 
                                                AIS_TOTAL, 
                                                GROSS_TOTAL_INCOME, 
                                                CVIA_SEC80C_ITEM_1_DESC, 
                                                CVIA_SEC80C_ITEM_1, 
                                                CVIA_SEC80C_ITEM_2_DESC, 
                                                CVIA_SEC80C_ITEM_2, 
                                                CVIA_SEC80C_ITEM_3_DESC, 
                                                CVIA_SEC80C_ITEM_3, 
                                                CVIA_SEC80C_ITEM_4_DESC, 
                                                CVIA_SEC80C_ITEM_4, 
                                                CVIA_SEC80C_ITEM_5_DESC, 
                                                CVIA_SEC80C_ITEM_5, 
                                                CVIA_SEC80C_ITEM_6_DESC, 
                                                CVIA_SEC80C_ITEM_6, 
                                                CVIA_SEC80C_GROSS_TOTAL, 
                                                CVIA_SEC80C_DED_TOTAL, 
                                                CVIA_SEC80CCC_GROSS_AMOUNT, 
                                                CVIA_SEC80CCC_DED_AMOUNT, 
                                                CVIA_SEC80CCD_GROSS_AMOUNT, 
                                                CVIA_SEC80CCD_DED_AMOUNT, 
                                                CVIA_SEC80CCE_TOTAL_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_1_DESC, 
                                                CVIA_OTH_ITEM_1_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_1_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_1_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_2_DESC, 
                                                CVIA_OTH_ITEM_2_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_2_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_2_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_3_DESC, 
                                                CVIA_OTH_ITEM_3_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_3_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_3_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_4_DESC, 
                                                CVIA_OTH_ITEM_4_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_4_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_4_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_5_DESC, 
                                                CVIA_OTH_ITEM_5_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_5_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_5_DED_AMOUNT, 
                                                CVIA_OTH_DED_TOTAL, 
                                                CVIA_DED_TOTAL, 
                                                TOTAL_INCOME, 
                                                TAX_TOTAL_INCOME, 
                                                SCHG_TOTAL_INCOME, 
                                                ECESS_TOTAL_INCOME, 
                                                TAX_PAYABLE_AGGREGATE, 
                                                US_89_LESS, 
                                                TAX_PAYABLE, 
                                                TOTAL_TDS_DEDUCTED, 
                                                SHORTFALL_TAX, 
                                                ENTRY_MODE, "
                                   + cmnService.J_SQLDBFormat(connStrArr1, J_SQLColFormat.Case_End, J_ElsePart.YES)
                                               + @" AS CVIA_SEC80CCF_DED_AMOUNT,"
                                   + cmnService.J_SQLDBFormat(connStrArr2, J_SQLColFormat.Case_End, J_ElsePart.YES)
                                               + @" AS CVIA_SEC80CCF_GROSS_AMOUNT, 
                                                TRN_BASIC_INFO.ASST_ID,"
                                   + @"   '" + TDSMAN.Classes.TDSMAN.T_ShowColumnsForm16PartB.ToString() + "' AS FORM16C, "
                                   + @"   '" + bnlReportWithMaxRowsForMacro.ToString() + "' AS SHOWNILF16PB, "
                                   + @"   '" + bnlReportWithZeroRowsForMacro.ToString() + "' AS SHOWTAXCREDITAMT , "
                                   + @"                  TAX_CREDIT_AMOUNT,
                                                REPORTED_TAXABLE_AMOUNT, 
                                                SEC10_5_AMOUNT, 
                                                SEC10_10_AMOUNT, 
                                                SEC10_10A_AMOUNT, 
                                                SEC10_10AA_AMOUNT, 
                                                SEC10_13A_AMOUNT, 
                                                SEC10_TOTAL_AMOUNT, 
                                                CVIA_SEC80C_DED_TOTAL, 
                                                CVIA_SEC80C_GROSS_TOTAL, 
                                                CVIA_SEC80CCC_DED_AMOUNT, 
                                                CVIA_SEC80CCC_GROSS_AMOUNT, 
                                                CVIA_SEC80CCD_GROSS_AMOUNT, 
                                                CVIA_SEC80CCD_DED_AMOUNT, 
                                                CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT, 
                                                CVIA_SEC80CCD_1B_GROSS_AMOUNT, 
                                                CVIA_SEC80CCD_1B_DED_AMOUNT, 
                                                CVIA_SEC80CCD_2_GROSS_AMOUNT, 
                                                CVIA_SEC80CCD_2_DED_AMOUNT, 
                                                CVIA_SEC80D_GROSS_AMOUNT, 
                                                CVIA_SEC80D_DED_AMOUNT, 
                                                CVIA_SEC80E_GROSS_AMOUNT, 
                                                CVIA_SEC80E_DED_AMOUNT, 
                                                CVIA_SEC80G_GROSS_AMOUNT, 
                                                CVIA_SEC80G_QUAL_AMOUNT, 
                                                CVIA_SEC80G_DED_AMOUNT, 
                                                CVIA_SEC80TTA_GROSS_AMOUNT, 
                                                CVIA_SEC80TTA_QUAL_AMOUNT, 
                                                CVIA_SEC80TTA_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_1_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_1_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_1_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_2_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_2_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_2_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_3_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_3_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_3_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_4_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_4_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_4_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_5_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_5_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_5_DED_AMOUNT, 
                                                TOTAL_INCOME, 
                                                TAX_TOTAL_INCOME, 
                                                REBATE_US_87A_AMOUNT, 
                                                SCHG_TOTAL_INCOME, 
                                                ECESS_TOTAL_INCOME, 
                                                US_89_LESS, 
                                                TAX_PAYABLE_AGGREGATE, 
                                                TAX_PAYABLE, 
                                                CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT, 
                                                CVIA_SEC80CCE_TOTAL_DED_AMOUNT, 
                                                CVIA_OTH_ITEM_6_DESC, 
                                                CVIA_OTH_ITEM_6_GROSS_AMOUNT, 
                                                CVIA_OTH_ITEM_6_QUAL_AMOUNT, 
                                                CVIA_OTH_ITEM_6_DED_AMOUNT, 
                                                CVIA_OTH_GROSS_TOTAL , 
                                                CVIA_OTH_QUAL_TOTAL,
                                                CVIA_OTH_DED_TOTAL,
                                                US_16_IA,
                                                TAX_TOTAL_INCOME_B4_REBATE "
                                              + @" FROM   TRN_SALARY_DETAILS,
                                                        TRN_BASIC_INFO
                                              WHERE TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                                              AND   TRN_BASIC_INFO.ASST_ID  =  "
                                              + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
                                              + @"  AND   TRN_BASIC_INFO.FORM_NO  ='24Q'
                                              AND   TRN_SALARY_DETAILS.EMPLOYEE_ID IN (" + strSelectedGridItemsWithSearch + ") ";
                    }
                    else
                    {
                        // Older screen column set for year IDs below 14. It is the same as the
                        // export branch's older set apart from the IN list. The preview call below
                        // names crCertForm1624Q1819.rdlc for both column sets, so screen mode
                        // chooses no other report file by year.
                        strSQL4 = @"SELECT SALARY_DETAILS_ID,
                                                        EMPLOYEE_ID,
                                                        TS_GS_SEC_17_1,
                                                        TS_GS_SEC_17_2,
                                                        TS_GS_SEC_17_3,
                                                        TS_GS_TOTAL,
                                                        TS_LA_ITEM_1_DESC,
                                                        TS_LA_ITEM_1,
                                                        TS_LA_ITEM_2_DESC,
                                                        TS_LA_ITEM_2,
                                                        TS_LA_ITEM_3_DESC,
                                                        TS_LA_ITEM_3,
                                                        TS_LA_ITEM_4_DESC,
                                                        TS_LA_ITEM_4,
                                                        TS_LA_ITEM_5_DESC,
                                                        TS_LA_ITEM_5,
                                                        TS_LA_TOTAL,
                                                        TS_BALANCE,
                                                        US_16_EA,
                                                        US_16_TE,
                                                        US_16_AGGREGATE,
                                                        INCOME_CHARGEABLE,
                                                        AIS_ITEM_1_DESC,
                                                        AIS_ITEM_1,
                                                        AIS_ITEM_2_DESC,
                                                        AIS_ITEM_2,
                                                        AIS_ITEM_3_DESC,
                                                        AIS_ITEM_3,
                                                        AIS_ITEM_4_DESC,
                                                        AIS_ITEM_4,
                                                        AIS_TOTAL,
                                                        GROSS_TOTAL_INCOME,
                                                        CVIA_SEC80C_ITEM_1_DESC,
                                                        CVIA_SEC80C_ITEM_1,
                                                        CVIA_SEC80C_ITEM_2_DESC,
                                                        CVIA_SEC80C_ITEM_2,
                                                        CVIA_SEC80C_ITEM_3_DESC,
                                                        CVIA_SEC80C_ITEM_3,
                                                        CVIA_SEC80C_ITEM_4_DESC,
                                                        CVIA_SEC80C_ITEM_4,
                                                        CVIA_SEC80C_ITEM_5_DESC,
                                                        CVIA_SEC80C_ITEM_5,
                                                        CVIA_SEC80C_ITEM_6_DESC,
                                                        CVIA_SEC80C_ITEM_6,
                                                        CVIA_SEC80C_GROSS_TOTAL,
                                                        CVIA_SEC80C_DED_TOTAL,
                                                        CVIA_SEC80CCC_GROSS_AMOUNT,
                                                        CVIA_SEC80CCC_DED_AMOUNT,
                                                        CVIA_SEC80CCD_GROSS_AMOUNT,
                                                        CVIA_SEC80CCD_DED_AMOUNT,
                                                        CVIA_SEC80CCE_TOTAL_DED_AMOUNT,
                                                        CVIA_OTH_ITEM_1_DESC,
                                                        CVIA_OTH_ITEM_1_GROSS_AMOUNT,
                                                        CVIA_OTH_ITEM_1_QUAL_AMOUNT,
                                                        CVIA_OTH_ITEM_1_DED_AMOUNT,
                                                        CVIA_OTH_ITEM_2_DESC,
                                                        CVIA_OTH_ITEM_2_GROSS_AMOUNT,
                                                        CVIA_OTH_ITEM_2_QUAL_AMOUNT,
                                                        CVIA_OTH_ITEM_2_DED_AMOUNT,
                                                        CVIA_OTH_ITEM_3_DESC,
                                                        CVIA_OTH_ITEM_3_GROSS_AMOUNT,
                                                        CVIA_OTH_ITEM_3_QUAL_AMOUNT,
                                                        CVIA_OTH_ITEM_3_DED_AMOUNT,
                                                        CVIA_OTH_ITEM_4_DESC,
                                                        CVIA_OTH_ITEM_4_GROSS_AMOUNT,
                                                        CVIA_OTH_ITEM_4_QUAL_AMOUNT,
                                                        CVIA_OTH_ITEM_4_DED_AMOUNT,
                                                        CVIA_OTH_ITEM_5_DESC,
                                                        CVIA_OTH_ITEM_5_GROSS_AMOUNT,
                                                        CVIA_OTH_ITEM_5_QUAL_AMOUNT,
                                                        CVIA_OTH_ITEM_5_DED_AMOUNT,
                                                        CVIA_OTH_DED_TOTAL,
                                                        CVIA_DED_TOTAL,
                                                        TOTAL_INCOME,
                                                        TAX_TOTAL_INCOME,
                                                        SCHG_TOTAL_INCOME,
                                                        ECESS_TOTAL_INCOME,
                                                        TAX_PAYABLE_AGGREGATE,
                                                        US_89_LESS,
                                                        TAX_PAYABLE,
                                                        TOTAL_TDS_DEDUCTED,
                                                        SHORTFALL_TAX,
                                                        ENTRY_MODE,"
                                     + cmnService.J_SQLDBFormat(connStrArr1, J_SQLColFormat.Case_End, J_ElsePart.YES)
                                                 + @" AS CVIA_SEC80CCF_DED_AMOUNT,"
                                     + cmnService.J_SQLDBFormat(connStrArr2, J_SQLColFormat.Case_End, J_ElsePart.YES)
                                                 + @" AS CVIA_SEC80CCF_GROSS_AMOUNT,
                                                        TRN_BASIC_INFO.ASST_ID,"
                                     + @"   '" + TDSMAN.Classes.TDSMAN.T_ShowColumnsForm16PartB.ToString() + "' AS FORM16C, "
                                     + @"                  US_16_IA
                                                 FROM   TRN_SALARY_DETAILS,
                                                        TRN_BASIC_INFO
                                                WHERE TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                                                AND   TRN_BASIC_INFO.ASST_ID  =  "
                                               + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
                                               + @"  AND   TRN_BASIC_INFO.FORM_NO  ='24Q'
                                                 AND   TRN_SALARY_DETAILS.EMPLOYEE_ID IN (" + strSelectedGridItemsWithSearch + ") ";
                    }

                    // Annexure A for all selected employees, with the same BOOK_ENTRY = 1 filter
                    // and TRANSFER_VOUCHER_NO column as in export mode.
                    strSQL3 = "SELECT TRN_BASIC_INFO.BASIC_INFO_ID,"
                            + "  TRN_BASIC_INFO.QTR,"
                            + "  TRN_BASIC_INFO.FORM_NO,"
                            + "  TRN_BASIC_INFO.ASST_ID,"
                            + "  TRN_DEDUCTEE_DETAILS.PARTY_ID AS EMPLOYEE_ID,"
                            + "  TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,"
                            + "  TRN_CHALLAN.BSR_CODE, "
                            + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY)
                            + "  AS DEPOSIT_DATE, "
                            + "  TRN_CHALLAN.TRANSFER_VOUCHER_NO "
                            + " FROM   TRN_CHALLAN,"
                            + "        TRN_DEDUCTEE_DETAILS,"
                            + "        TRN_BASIC_INFO"
                            + " WHERE  TRN_CHALLAN.CHALLAN_ID    = TRN_DEDUCTEE_DETAILS.CHALLAN_ID"
                            + " AND    TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID"
                            + " AND    TRN_CHALLAN.BOOK_ENTRY = 1"
                            + " AND    TRN_BASIC_INFO.FORM_NO ='24Q' "
                            + " AND    TRN_BASIC_INFO.ASST_ID =  "
                            + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
                            + " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") "
                            + " ORDER BY TRN_CHALLAN.DEPOSIT_DATE,TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";
                    // Annexure B for all selected employees. In the preview call below, each query
                    // follows the dataset name it fills. DataSet1 takes strSQL1, then come the
                    // summary, Annexure A, Annexure B and salary details. The trailing empty
                    // strings fill the remaining parameters.
                    strSQL5 = "SELECT TRN_BASIC_INFO.BASIC_INFO_ID,"
                        + "  TRN_BASIC_INFO.QTR,"
                        + "  TRN_BASIC_INFO.FORM_NO,"
                        + "  TRN_BASIC_INFO.ASST_ID,"
                        + "  TRN_DEDUCTEE_DETAILS.PARTY_ID AS EMPLOYEE_ID,"
                        + "  TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,"
                        + "  TRN_CHALLAN.BSR_CODE, "
                        + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY)
                        + "  AS DEPOSIT_DATE, "
                        + "  TRN_CHALLAN.CHALLAN_NO "
                        + " FROM   TRN_CHALLAN,"
                        + "        TRN_DEDUCTEE_DETAILS,"
                        + "        TRN_BASIC_INFO"
                        + " WHERE  TRN_CHALLAN.CHALLAN_ID    = TRN_DEDUCTEE_DETAILS.CHALLAN_ID"
                        + " AND    TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID"
                        + " AND    TRN_CHALLAN.BOOK_ENTRY = 0"
                        + " AND    TRN_BASIC_INFO.FORM_NO ='24Q' "
                        + " AND    TRN_BASIC_INFO.ASST_ID  =  "
                        + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))
                        + " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") "
                        + " ORDER BY TRN_CHALLAN.DEPOSIT_DATE,TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";

                    // Each dataset name must match a dataset defined in the RDLC file, paired with
                    // the query that fills it.
                    J_PreviewReportWithSubReportRDLCForm16_new("\\Reports\\crCertForm1624Q1819.rdlc", "DataSet1", strSQL1, null,
                        "crCertForm1624Q1819TaxDeductionSummary", strSQL2,
                        "crCertForm1624Q1819AnnexA", strSQL3,
                        "crCertForm1624Q1819AnnexB", strSQL5,
                        "crCertForm1624Q1819SalaryDetails", strSQL4, "", "", "");
                }

                // The temp selection table is emptied only when the method reaches this point. Any
                // early return above leaves its rows in place for the next run.
                dmlService.J_BeginTransaction();

                // The transaction starts before the existence check, so the check, the delete and
                // the commit form one unit. When the table does not exist, only an empty
                // transaction is committed.
                if (dmlService.J_IsDatabaseObjectExist(TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED))
                {
                    // Removes every row of the selection table. The next run's count check then
                    // compares zero with the grid's ID count, so it takes the grid path unless new
                    // rows have been written to the table.
                    dmlService.J_ExecSql("DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                }
                // Commits the delete. This is the last step of a run that did not return early.
                dmlService.J_Commit();
            }
            catch (Exception ex)
            {
                // Every failure, including SQL, file and report errors, is shown to the user only
                // as its message text.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
