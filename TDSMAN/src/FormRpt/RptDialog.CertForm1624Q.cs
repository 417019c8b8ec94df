/*
 * Builds Form 16 certificates for Form 24Q salary records, for the employees chosen in
 * grdvNewDescription, or for the rows of a temp selection table when that table holds more rows
 * than the grid selection. For export or printer output it builds the Crystal Reports queries once
 * per employee and exports each certificate to a PDF in a temp folder. It then either signs that
 * PDF into a Form16 destination or copies it to the output folder. For screen output it runs the
 * same queries once for the whole selection and opens a preview. Each run that gets this far
 * finally empties the temp selection table inside a transaction.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Compatibility.VB6;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TDSMAN.Classes;
using PDFSignDll;
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using TDSMAN.Reports.Certificates;
using CrystalDecisions.CrystalReports.Engine;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog: Form
    {
        /// <summary>
        /// The assessment year comes from cmbCombo1's item data and the company from cmbCombo2's
        /// item data. An unselected combo is sent to SQL as -1, so both should be chosen before
        /// calling. Every failure, including missing files, failed deletes or malformed combo text,
        /// ends in the catch block as a message box and is never passed to the caller.
        /// </summary>
        private void PrintCertForm1624Q_20220222()
        {

            // One try block spans the whole method, so an exception at any step stops the run
            // where it is. Folders and PDFs already written stay on disk, and the temp-table
            // cleanup at the end is skipped.
            try
            {
                #region  SQL Temp

                // Query text for the four subreports: the deducted summary (7), the salary details
                // (9) and the two challan annexures (11 and 12). In export mode they are rebuilt
                // for each employee inside the loop; in screen mode they are built once for the
                // whole selection.
                string strSQL7Temp;
                string strSQL9Temp;
                string strSQL11Temp;
                string strSQL12Temp;
                // Temp folder where each unsigned PDF is written. It is created before the loop,
                // emptied file by file and removed after the loop with a non-recursive delete,
                // which only succeeds on an empty folder.
                string strOutFldr = "";
                // Relative path '<financial info>_<cmbCombo1 text>\Form16'. It is only used when
                // the output box holds exactly the user's Documents path.
                string strSQLDirTempAnnexture;
                // Relative path '<financial info>_<cmbCombo1 text>\Form16\Temp', used for the temp
                // folder in the Documents layout.
                string strSQLDirTempFiles;
                // Base name (without .pdf) of the final file for the current employee. It is taken
                // from strPANNameArray and then replaced by the value FreePdfFileName returns for
                // the destination folder.
                string strFileNameTemp;
                string strTokenCertLoc = "";
                // Total number of certificates to produce; it is the right-hand number of the
                // 'processed/total' status text.
                long lngPANCountTemp;
                // Fixed suffix appended to the status text after each PDF.
                string strPANCountTemp;
                // The user's Documents folder. Comparing it with the output box decides between
                // the nested Form16 layout and flat folders under the chosen path.
                string strOutFldrTemp;
                // Destination of signed PDFs in export mode: either the Form16 folder under
                // Documents or the chosen output folder itself. It starts as an empty string so it
                // is definitely assigned on the printer path, where it is never used.
                string strOutFldrTempAnnexture = "";
                // Count of finished PDFs; it is the left-hand number of the status text and is
                // reset to 0 once the loop ends.
                long lngProcessedCountTemp = 0;

                // Index into strPANNameArray, used twice. First it fills names from checked grid
                // rows. Then it is reset to 0 and advanced once per exported employee, so that
                // name i is always used with strPANArray[i].
                int lngPANNameArrayCountTemp = 0;

                // True while the IDs come from the grid. It becomes false once the temp table
                // supplies them; names are then already filled from ITEM_NAME and the grid pass
                // that collects names is skipped.
                bool blnIsSelectedPANFromGridTemp = true;

                // Result of reading the temp selection table; only its first table is used.
                DataSet drstblPANListTemp;

                #endregion
                // One ID per certificate. In export mode each element is placed on its own into
                // the IN (...) filters of every query, so each PDF holds exactly one employee's
                // data.
                string[] strPANArray;
                // Starts empty and is resized below once the number of IDs is known.
                string[] strPANNameArray = new string[0];
                // Reader for the temp PDF just exported. It is replaced on each iteration and only
                // used to count pages.
                PdfReader readerPDFRead = null;

                // Page count of the unsigned PDF, passed to Create_Signature.
                int lngNumberOfPages;
                // J_GenerateDataGridViewSelectedText joins grid column 3 of the selected rows with
                // commas, and the result is split back here. Split always returns at least one
                // element, so the array length is never below 1, even for an empty selection.
                strPANArray = cmnService.J_GenerateDataGridViewSelectedText(this.grdvNewDescription, 3).Split(',');
                // Sized to the number of IDs so the name stored at index i belongs to the ID at
                // index i.
                strPANNameArray = new string[strPANArray.Length];
                // Form-level comma list used by the screen-mode IN (...) filters. It is cleared
                // here so that exactly one of the two branches below rebuilds it.
                strSelectedGridItemsWithSearch = "";
                // When the temp selection table holds more rows than the grid gave IDs, the
                // table's list replaces the grid's. Because strPANArray has at least one element,
                // switching needs at least two table rows. For example, 5 table rows against 3
                // selected IDs switches to the table, while 3 rows against 3 IDs keeps the grid.
                if (dmlService.J_ReturnNoOfRows("SELECT Count(*) FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, J_QueryType.DirectQuery) > strPANArray.Length)
                {

                    drstblPANListTemp = new DataSet();
                    // Reads every row of the temp selection table with no ORDER BY. Certificates
                    // in this mode therefore follow whatever row order the database returns, not
                    // the grid's order.
                    strSQL = "SELECT ITEM_ID, ITEM_DETAIL, ITEM_NAME FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED;
                    drstblPANListTemp = dmlService.J_ExecSqlReturnDataSet(strSQL);// GET PAN FROM SEARCH AND DEDUCT IF NO CHECK
                    // Marks the table as the source so the later grid pass that collects names is
                    // skipped and the names filled below survive.
                    blnIsSelectedPANFromGridTemp = false;

                    // Both arrays are recreated at the table's row count, discarding the
                    // grid-based arrays built above, so IDs and names stay index-aligned.
                    strPANArray = new string[drstblPANListTemp.Tables[0].Rows.Count];
                    strPANNameArray = new string[drstblPANListTemp.Tables[0].Rows.Count];
                    for (int j = 0; j <= drstblPANListTemp.Tables[0].Rows.Count - 1; j++)
                    {
                        // Builds the comma list used by screen mode, one ITEM_ID followed by a
                        // comma per row; the trailing comma is cut after the loop.
                        strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch + Convert.ToString(drstblPANListTemp.Tables[0].Rows[j]["ITEM_ID"]) + ",";
                        // The ID that the export loop will place into the IN (...) filters for
                        // this row.
                        strPANArray[j] = Convert.ToString(drstblPANListTemp.Tables[0].Rows[j]["ITEM_ID"]);
                        // The file name base is J_Left of ITEM_NAME with 10, so in this mode
                        // output files are named from the table's names rather than from the IDs.
                        strPANNameArray[j] = cmnService.J_Left(Convert.ToString(drstblPANListTemp.Tables[0].Rows[j]["ITEM_NAME"]), 10);
                    }
                    // Removes the trailing comma, for example rows 11, 12 and 13 give '11,12,13,'
                    // which becomes '11,12,13'. This branch only runs with at least two rows, so
                    // the string is never empty when Substring is called.
                    strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch.Substring(0, strSelectedGridItemsWithSearch.Length - 1);
                }

                else
                    strSelectedGridItemsWithSearch = cmnService.J_GenerateDataGridViewSelectedText(this.grdvNewDescription, 3);

                // Export and printer share the per-employee PDF loop below. The == binds before |,
                // so this reads rbnExport.Checked | (rbnPrinter.Checked == true), and | evaluates
                // both sides without short-circuiting; the result is the same as a plain OR of the
                // two buttons.
                if (this.rbnExport.Checked | this.rbnPrinter.Checked == true)
                {
                  // PROCESS - START
                  // Condition: SELECT BY PAN

                    if (blnIsSelectedPANFromGridTemp == true)
                    {
                        // COLLECT PAN AND PAN NAME
                        foreach (DataGridViewRow rstblPANListTemp in grdvNewDescription.Rows)
                        {
                            // A grid row whose checkbox was never touched can hold null in cell 0.
                            // The null test must come before the bool cast on the next line, since
                            // unboxing null throws.
                            if (rstblPANListTemp.Cells[0].Value != null)// if grid not empty
                            {
                                // Only checked rows contribute, in grid order. Pairing a name with
                                // strPANArray by index relies on
                                // J_GenerateDataGridViewSelectedText listing the same rows in the
                                // same order.
                                if ((bool)rstblPANListTemp.Cells[0].Value)
                                {
                                    // The stored name is cell 3, the same column that supplied the
                                    // IDs, so in grid mode each file name base is the row's own
                                    // column-3 value.
                                    strPANNameArray[lngPANNameArrayCountTemp] = (string)rstblPANListTemp.Cells[3].Value.ToString();
                                    // Next free slot for a checked row's name.
                                    lngPANNameArrayCountTemp++;
                                }
                            }
                        } // end of for loop 
                    }

                    // Reset so the export loop reads names from index 0, in step with strPANArray.
                    lngPANNameArrayCountTemp = 0;

                    // ********** FORM PATH - START ***********
                    string[] strFinInfo = cmbCombo2.Text.Split('[', ']');
                    // The Documents path is compared with the output box using an exact,
                    // case-sensitive string match. Only an exact match selects the nested
                    // '<info>_<year>\Form16' layout; any other path, even one under Documents,
                    // gets flat folders directly below it.
                    strOutFldrTemp = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    // OUTPUT FILES : PDF
                    // TO ADD FINANCIAL INFORMATION & NAME BEFORE SAVING FILES IN FORM16 AND TEMP FOLDER
                    strSQLDirTempFiles = Path.Combine(strFinInfo[1] + "_" + cmbCombo1.Text, Path.Combine("Form16", "Temp"));
                    // The temp folder is '<Documents>\<info>_<year>\Form16\Temp' in the Documents
                    // layout and '<output>\Temp' otherwise. strFinInfo[1] is the text between the
                    // first '[' and the next bracket of cmbCombo2's text. For example 'Name
                    // [CODE]' splits into 'Name ', 'CODE' and '' and gives 'CODE'. Text with no
                    // '[' has no element 1, so the line above throws and the run ends in the catch
                    // block.
                    if (strOutFldrTemp == txtOutputFolderPath.Text)
                        strOutFldr = Path.Combine(txtOutputFolderPath.Text, strSQLDirTempFiles);
                    else
                        strOutFldr = Path.Combine(txtOutputFolderPath.Text, "Temp");

                    // Only export needs a separate destination, because signing writes a new file
                    // from the temp PDF. Printer mode copies the temp PDF straight into the output
                    // folder.
                    if (rbnExport.Checked)
                    {
                        // TO ADD FINANCIAL INFORMATION & NAME BEFORE SAVING FILES IN FORM16 FOLDER
                        strSQLDirTempAnnexture = Path.Combine(strFinInfo[1] + "_" + cmbCombo1.Text, "Form16");
                        // Signed PDFs go to '<Documents>\<info>_<year>\Form16' in the Documents
                        // layout, or directly into the chosen output folder otherwise.
                        if (strOutFldrTemp == txtOutputFolderPath.Text)
                            strOutFldrTempAnnexture = Path.Combine(txtOutputFolderPath.Text, strSQLDirTempAnnexture);
                        else
                            strOutFldrTempAnnexture = txtOutputFolderPath.Text;
                        // ********** FORM PATH - END ***********

                        // ********** target form exist validation - START***********      
                        // only the Form16 folder under Documents is replaced; a chosen output folder keeps its files
                        if (strOutFldrTemp == txtOutputFolderPath.Text && Directory.Exists(strOutFldrTempAnnexture))
                        {
                            // Answering No returns before any folder is created or deleted and
                            // before the temp table is cleared.
                            if (cmnService.J_UserMessage(@"A folder with same name already exists" + "\n" + @"Do you want to replace it ?", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;

                            // Recursive delete of the whole Form16 folder. In the Documents layout
                            // the Temp folder lives inside it, so Temp goes too and the check
                            // below then finds nothing to replace.
                            Directory.Delete(strOutFldrTempAnnexture, true);

                        }
                    }
                    // temp folder is replaced in both modes
                    if (Directory.Exists(strOutFldr))
                    {
                        // A leftover temp folder is offered for replacement in both output modes.
                        // In the flat layout this is the only prompt, because the chosen output
                        // folder itself is never deleted.
                        if (cmnService.J_UserMessage(@"A folder with same name already exists" + "\n" + @"Do you want to replace it ?", MessageBoxButtons.YesNo) == DialogResult.No)
                            return;

                        // Recursive delete, so any leftover PDFs in the temp folder are removed
                        // with it.
                        Directory.Delete(strOutFldr, true);
                    }

                    // ********** target form exist validation - END***********      

                    lngPANCountTemp = strPANArray.Length;
                    // The status starts blank. After each PDF it is rewritten as 'processed/total'
                    // followed by the suffix set below.
                    lblExportPDFStatus.Text = "";
                    // Suffix shown after the counts in the status label.
                    strPANCountTemp = "PDF(S) Processed...";

                    // create directory for temp files
                    Directory.CreateDirectory(strOutFldr);

                    // first file in generated in temp folder and 2nd file in main folder
                    PDFSign objPDFSignTemp;
                    // Export prepares the signing object once, before the loop, so a bad
                    // certificate path or password stops the run before any PDF is produced. The
                    // temp folder has already been created on the unnumbered line above.
                    if (rbnExport.Checked)
                    {
                        strTokenCertLoc = txtSignaturePath.Text;
                        // Creates the destination for signed files. CreateDirectory does nothing
                        // when the folder exists, which is always the case in the flat layout,
                        // where this is the chosen output folder.
                        Directory.CreateDirectory(strOutFldrTempAnnexture);

                        // SIGNATURE PDF - Finalize
                        objPDFSignTemp = ReturnDSC(txtSignaturePath.Text.Trim(), txtSignaturePassword.Text.Trim());
                        // A null from ReturnDSC, which was given the trimmed path and password,
                        // stops the run. The Temp and destination folders created above stay on
                        // disk and the temp table is not cleared.
                        if (objPDFSignTemp == null)
                            return;
                    }
                    else
                        objPDFSignTemp = null;


                    //***************** loop for PAN start *****************//
                    foreach (var strPANTemp in strPANArray)
                    {
                        // FOR FILES EXPORT
                        strFileNameTemp = strPANNameArray[lngPANNameArrayCountTemp];

                        // get query 
                        strQueryString = @"SELECT MASTER.COMPANY_ID,
                                                  MASTER.ASST_ID,
                                                  MASTER.COMPANY_NAME,
                                                  MASTER.TAN_NO,
                                                  MASTER.PAN_NO,
                                                  MASTER.ADDRESS1,
                                                  MASTER.ADDRESS2,
                                                  MASTER.ADDRESS3,
                                                  MASTER.ADDRESS4,
                                                  MASTER.ADDRESS5,
                                                  MASTER.STATE_NAME,
                                                  MASTER.PIN_CODE,
                                                  MASTER.PERSON_NAME,
                                                  MASTER.FATHER_NAME,
                                                  MASTER.PERSON_DESIGNATION,
                                                  MASTER.EMPLOYEE_ID,
                                                  MASTER.EMPLOYEE_NAME,
                                                  MASTER.EMPLOYEE_PAN,
                                                  MASTER.DESIGNATION,
                                                  MASTER.CIT_TDS_ADDRESS,
                                                  MASTER.CIT_TDS_CITY,
                                                  MASTER.CIT_TDS_PINCODE,
                                                  MASTER.ASST_YEAR,
                                                  MASTER.FROM_DATE,
                                                  MASTER.TO_DATE,
                                                  MASTER.TOTAL_TDS_DEDUCTED,
                                                  DEDUCTEE.PAYMENT_AMOUNT,
                                                  DEDUCTEE.TOTAL_AMOUNT,
                                                  DEDUCTEE.TAX_DEPOSITED_AMOUNT,
                                                  MASTER.CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION,
                                                  MASTER.CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION,
                                                  MASTER.CERTIFICATE_SECOND_FOOTER_TEXT
                                             FROM
                                            (SELECT MST_COMPANY.COMPANY_ID,
                                                    TRN_BASIC_INFO.ASST_ID,
                                                    MST_COMPANY.COMPANY_NAME,
                                                    MST_COMPANY.TAN_NO,
                                                    MST_COMPANY.PAN_NO,
                                                    MST_COMPANY.ADDRESS1,
                                                    MST_COMPANY.ADDRESS2,
                                                    MST_COMPANY.ADDRESS3,
                                                    MST_COMPANY.ADDRESS4,
                                                    MST_COMPANY.ADDRESS5,
                                                    MST_STATE.STATE_NAME,
                                                    MST_COMPANY.PIN_CODE,
                                                    MST_COMPANY.PERSON_NAME,
                                                   " + cmnService.J_SQLDBFormat("MST_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck, "", "") + @"     AS FATHER_NAME,
                                                   " + cmnService.J_SQLDBFormat("MST_COMPANY.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck, "", "") + @"     AS PERSON_DESIGNATION,
                                                    MST_EMPLOYEE.EMPLOYEE_ID,
                                                    MST_EMPLOYEE.EMPLOYEE_NAME,
                                                    MST_EMPLOYEE.EMPLOYEE_PAN,
                                                    MST_EMPLOYEE.EMPLOYEE_REF,
                                                   " + cmnService.J_SQLDBFormat("MST_EMPLOYEE.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck, "", "") + @"     AS DESIGNATION,
                                                    MST_COMPANY.CIT_TDS_ADDRESS,
                                                    MST_COMPANY.CIT_TDS_CITY,
                                                    MST_COMPANY.CIT_TDS_PINCODE,
                                                    MST_ASSESSMENT.ASST_YEAR,
                                                   " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY, "", "") + @"  AS FROM_DATE,
                                                   " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY, "", "") + @"  AS TO_DATE,
                                                    TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED,
                                                  '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION + @"' AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION,
                                                  '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION + @"' AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION,
                                                  '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_TEXT + @"'          AS CERTIFICATE_SECOND_FOOTER_TEXT
                                            FROM    MST_COMPANY,
                                                    MST_EMPLOYEE,
                                                    TRN_BASIC_INFO,
                                                    MST_STATE,
                                                    MST_ASSESSMENT,
                                                    TRN_SALARY_DETAILS
                                            WHERE  TRN_BASIC_INFO.BASIC_INFO_ID = TRN_SALARY_DETAILS.BASIC_INFO_ID 
                                             AND    TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID
                                             AND    TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID
                                             AND    MST_COMPANY.COMPANY_ID = MST_EMPLOYEE.COMPANY_ID
                                             AND    MST_EMPLOYEE.EMPLOYEE_ID = TRN_SALARY_DETAILS.EMPLOYEE_ID
                                             AND    MST_EMPLOYEE.EMPLOYEE_ID IN (" + strPANTemp + @") 
                                             AND    MST_ASSESSMENT.ASST_ID  =  " + cmnService.J_Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) + @"
                                             AND    TRN_BASIC_INFO.FORM_NO  ='24Q'
                                             AND    MST_COMPANY.STATE_ID = MST_STATE.STATE_ID ) AS MASTER 
                                      LEFT JOIN
                                           (SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS EMPLOYEE_ID,
                                                   TRN_BASIC_INFO.ASST_ID                         AS ASST_ID ,
                                                   SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT,
                                                   SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,
                                                   SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT
                                             FROM   TRN_BASIC_INFO,
                                                   TRN_DEDUCTEE_DETAILS
                                            WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID
                                            AND    TRN_BASIC_INFO.ASST_ID           =  " + cmnService.J_Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) + @"
                                            AND    TRN_BASIC_INFO.COMPANY_ID        =  " + cmnService.J_Val(Interaction.IIf(cmbCombo2.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex))) + @"
                                            AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strPANTemp + @")
                                            AND    TRN_BASIC_INFO.FORM_NO  ='24Q'
                                             GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID,
                                                     TRN_BASIC_INFO.ASST_ID ) AS DEDUCTEE 
                                      ON  MASTER.EMPLOYEE_ID = DEDUCTEE.EMPLOYEE_ID 
                                                 AND MASTER.ASST_ID = DEDUCTEE.ASST_ID";

                        // strQueryString, a form field later passed to J_ExportReport, now holds
                        // one employee's main certificate row set. It joins company, state, year
                        // and employee master data to that year's 24Q salary record, then
                        // left-joins the employee's summed deductee amounts for the same year and
                        // cmbCombo2's company. An employee without deductee rows still appears,
                        // with null amounts. The footer options are quoted into every row as
                        // constants. The sort buttons add an ORDER BY; with none checked, no ORDER
                        // BY is added.
                        if (rbnSort2_1.Checked)
                            strQueryString = strQueryString + " ORDER BY MASTER.EMPLOYEE_PAN,MASTER.EMPLOYEE_ID";
                        else if (rbnSort2_2.Checked)
                            strQueryString = strQueryString + " ORDER BY MASTER.EMPLOYEE_NAME,MASTER.EMPLOYEE_ID";
                        else if (rbnSort2_3.Checked)
                            strQueryString = strQueryString + " ORDER BY MASTER.EMPLOYEE_ID";

                        // Deducted summary: one row per quarter and receipt number, with the
                        // summed payment, total and deposited tax, ordered by quarter. It filters
                        // on year, 24Q and the current employee but not on company. RECEIPT_NO
                        // appears twice in GROUP BY, which groups the same as listing it once.
                        strSQL7Temp = @"SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS EMPLOYEE_ID,
                                                TRN_BASIC_INFO.QTR                             AS QTR,
                                               TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO,
                                               SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT,
                                               SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,
                                               SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT
                                        FROM   TRN_BASIC_INFO,
                                               TRN_DEDUCTEE_DETAILS
                                        WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID 
                                         AND    TRN_BASIC_INFO.ASST_ID =  " + cmnService.J_Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) + @"
                                         AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strPANTemp + @")
                                         AND    TRN_BASIC_INFO.FORM_NO ='24Q'
                                         GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID,
                                                 TRN_BASIC_INFO.RECEIPT_NO,
                                                 TRN_BASIC_INFO.QTR,
                                                 TRN_BASIC_INFO.RECEIPT_NO
                                        ORDER BY TRN_BASIC_INFO.QTR";

                        // These rows are turned by J_SQLDBFormat into the CASE expression aliased
                        // CVIA_SEC80CCF_DED_AMOUNT. ASST_ID 8 and above pairs with the 80CCG
                        // deduction column, and 6 to 7 with the 80CCF column. A year below 6
                        // matches neither row and is left to the else part requested with
                        // J_ElsePart.YES. The 'F' entries are passed through as given.
                        string[,] conCCDNextLevel = new string[,] { { "TRN_BASIC_INFO.ASST_ID >= " + 8, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT", "F" }, { "TRN_BASIC_INFO.ASST_ID >= " + 6 + " AND TRN_BASIC_INFO.ASST_ID <= " + 7, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT", "F" } };
                        // The same year mapping for the gross amounts, aliased
                        // CVIA_SEC80CCF_GROSS_AMOUNT. Both arrays must keep identical conditions
                        // so that the deduction and the gross for one year come from the same
                        // section.
                        string[,] conCCDGrossNextLevel = new string[,] { { "TRN_BASIC_INFO.ASST_ID >= " + 8, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCG_GROSS_AMOUNT", "F" }, { "TRN_BASIC_INFO.ASST_ID >= " + 6 + " AND TRN_BASIC_INFO.ASST_ID <= " + 7, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCF_GROSS_AMOUNT", "F" } };

                        // The year combo's item data picks the layout. A value of 14 and above
                        // uses the extended salary query here and the crCertForm1624Q1819 report
                        // below. Anything lower, including -1 when nothing is selected, uses the
                        // older query and crCertForm1624Q. The same test is repeated where the
                        // report is created, so both must change together to keep query and report
                        // matched.
                        if (Conversion.Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) >= 14)
                        {
                            // Extended salary query: the older column set plus reported taxable
                            // amount, the Section 10 exemptions, the 87A rebate and the 80CCD(1B),
                            // 80CCD(2), 80D, 80E, 80G and 80TTA gross and deduction pairs. It also
                            // adds a sixth 'other' item and the 'other' gross and qualifying
                            // totals. FORM16C is the T_ShowColumnsForm16PartB constant quoted into
                            // every row. The query is filtered by year, 24Q and the current
                            // employee ID.
                            strSQL9Temp = @"SELECT SALARY_DETAILS_ID,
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
                                                            ENTRY_MODE,
                                               " + cmnService.J_SQLDBFormat(conCCDNextLevel, J_SQLColFormat.Case_End, J_ElsePart.YES, "", "") + @" AS CVIA_SEC80CCF_DED_AMOUNT,
                                               " + cmnService.J_SQLDBFormat(conCCDGrossNextLevel, J_SQLColFormat.Case_End, J_ElsePart.YES, "", "") + @" AS CVIA_SEC80CCF_GROSS_AMOUNT,
                                                   TRN_BASIC_INFO.ASST_ID,
                                               '" + TDSMAN.Classes.TDSMAN.T_ShowColumnsForm16PartB + @"' AS FORM16C,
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
                                                    US_16_IA
                                                FROM   TRN_SALARY_DETAILS,
                                                       TRN_BASIC_INFO
                                                WHERE TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                                                AND   TRN_BASIC_INFO.ASST_ID  =  " + cmnService.J_Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) + @"
                                                AND   TRN_BASIC_INFO.FORM_NO  ='24Q'
                                                AND   TRN_SALARY_DETAILS.EMPLOYEE_ID IN (" + strPANTemp + @") ";

                        }
                        else
                        {
                            // Older salary query: the base column set with the same CASE-derived
                            // 80CCF columns, ASST_ID, FORM16C and US_16_IA. It is filtered by
                            // year, 24Q and the current employee ID.
                            strSQL9Temp = @"SELECT SALARY_DETAILS_ID,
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
                                                      ENTRY_MODE,
                                                  " + cmnService.J_SQLDBFormat(conCCDNextLevel, J_SQLColFormat.Case_End, J_ElsePart.YES, "", "") + @" AS CVIA_SEC80CCF_DED_AMOUNT,
                                                  " + cmnService.J_SQLDBFormat(conCCDGrossNextLevel, J_SQLColFormat.Case_End, J_ElsePart.YES, "", "") + @" AS CVIA_SEC80CCF_GROSS_AMOUNT,
                                                      TRN_BASIC_INFO.ASST_ID,
                                                  '" + TDSMAN.Classes.TDSMAN.T_ShowColumnsForm16PartB + @"' AS FORM16C,
                                                      US_16_IA
                                                FROM   TRN_SALARY_DETAILS,
                                                      TRN_BASIC_INFO
                                                WHERE TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                                                AND   TRN_BASIC_INFO.ASST_ID  =  " + cmnService.J_Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) + @"
                                                AND   TRN_BASIC_INFO.FORM_NO  ='24Q'
                                                AND   TRN_SALARY_DETAILS.EMPLOYEE_ID IN (" + strPANTemp + @") ";
                        }

                        // Annexure A rows: each deductee entry of the employee linked to a challan
                        // with BOOK_ENTRY = 1, carrying the transfer voucher number. ORDER BY
                        // names the qualified table column, so rows sort by the stored deposit
                        // date, not by the formatted text aliased DEPOSIT_DATE. Entries on the
                        // same date keep their DEDUCTEE_DETAIL_ID order.
                        strSQL11Temp = @"SELECT TRN_BASIC_INFO.BASIC_INFO_ID,
                                                  TRN_BASIC_INFO.QTR,
                                                  TRN_BASIC_INFO.FORM_NO,
                                                  TRN_BASIC_INFO.ASST_ID,
                                                  TRN_DEDUCTEE_DETAILS.PARTY_ID AS EMPLOYEE_ID,
                                                  TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,
                                                  TRN_CHALLAN.BSR_CODE, 
                                               " + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY, "", "") + @"  AS DEPOSIT_DATE,
                                                  TRN_CHALLAN.TRANSFER_VOUCHER_NO
                                           FROM   TRN_CHALLAN,
                                                  TRN_DEDUCTEE_DETAILS,
                                                  TRN_BASIC_INFO
                                           WHERE  TRN_CHALLAN.CHALLAN_ID    = TRN_DEDUCTEE_DETAILS.CHALLAN_ID
                                           AND    TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                                           AND    TRN_CHALLAN.BOOK_ENTRY = 1
                                           AND    TRN_BASIC_INFO.FORM_NO ='24Q' 
                                           AND    TRN_BASIC_INFO.ASST_ID =  " + cmnService.J_Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) + @"
                                           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strPANTemp + @")
                                           ORDER BY TRN_CHALLAN.DEPOSIT_DATE,TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";

                        // Annexure B has the same shape for challans with BOOK_ENTRY = 0, with
                        // CHALLAN_NO in place of the voucher number. The two annexures split the
                        // employee's entries by that flag, so an entry whose flag is neither 0 nor
                        // 1 appears in neither annexure.
                        strSQL12Temp = @"SELECT TRN_BASIC_INFO.BASIC_INFO_ID,
                                                  TRN_BASIC_INFO.QTR,
                                                  TRN_BASIC_INFO.FORM_NO,
                                                  TRN_BASIC_INFO.ASST_ID,
                                                  TRN_DEDUCTEE_DETAILS.PARTY_ID AS EMPLOYEE_ID,
                                                  TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,
                                                  TRN_CHALLAN.BSR_CODE, 
                                               " + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY, "", "") + @"  AS DEPOSIT_DATE,
                                                  TRN_CHALLAN.CHALLAN_NO
                                           FROM   TRN_CHALLAN,
                                                  TRN_DEDUCTEE_DETAILS,
                                                  TRN_BASIC_INFO
                                           WHERE  TRN_CHALLAN.CHALLAN_ID    = TRN_DEDUCTEE_DETAILS.CHALLAN_ID
                                           AND    TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                                           AND    TRN_CHALLAN.BOOK_ENTRY = 0
                                           AND    TRN_BASIC_INFO.FORM_NO ='24Q' 
                                           AND    TRN_BASIC_INFO.ASST_ID  =  " + cmnService.J_Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) + @"
                                           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strPANTemp + @")
                                           ORDER BY TRN_CHALLAN.DEPOSIT_DATE,TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";

                        // Same year threshold as the salary query choice above; keep the two tests
                        // identical.
                        if (Conversion.Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) >= 14)
                        {
                            // This report class goes with the extended salary query, including its
                            // extra columns.
                            rptcls = new crCertForm1624Q1819();
                        }
                        else
                        {
                            // This report class goes with the older salary query.
                            rptcls = new crCertForm1624Q();
                        }

                        // Section index 2 holds the place and date text objects in both report
                        // classes; the four names looked up below must exist there in each class.
                        TextObject txtTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];

                        // Place comes from txtTextBox1 and date from txtTextBox2, and each is
                        // written twice so Part A and Part B (txtPlacePartB, txtDatePartB) show
                        // the same values.
                        txtTemp.Text = txtTextBox1.Text;
                        txtTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                        txtTemp.Text = txtTextBox2.Text;
                        // Part B gets the same place as Part A.
                        txtTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlacePartB"];
                        txtTemp.Text = txtTextBox1.Text;
                        // Part B gets the same date as Part A.
                        txtTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDatePartB"];
                        txtTemp.Text = txtTextBox2.Text;

                        // pass sql
                        rptcls.OpenSubreport("crSubRptDeductedSummary").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL7Temp).Tables[0]);
                        // Each subreport is fed the first table of its own query, run at this
                        // point; the main row set is supplied separately through strQueryString
                        // when exporting. These subreport names must exist in both report classes.
                        rptcls.OpenSubreport("crSubRptSalaryDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL9Temp).Tables[0]);
                        // Annexure A gets the BOOK_ENTRY = 1 rows and Annexure B on the next line
                        // gets the BOOK_ENTRY = 0 rows.
                        rptcls.OpenSubreport("crSubRptAnnextureA").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL11Temp).Tables[0]);
                        rptcls.OpenSubreport("crSubRptAnnextureB").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL12Temp).Tables[0]);


                        // The step after this opens '<strOutFldr>\<ID>.pdf', so the export is
                        // expected to write into the temp folder under the current ID. On failure
                        // the method stops and focuses the output-folder box.
                        if (rptService.J_ExportReport(ref rptcls, this, strQueryString, "pdf", strPANTemp, strOutFldr) == false)
                        {
                            // Non-recursive delete, which only succeeds on an empty folder. That
                            // holds here because each earlier PDF was deleted after use; a
                            // leftover file makes it throw, and the catch block reports it.
                            Directory.Delete(strOutFldr);
                            // Focus goes to the output-folder box before returning.
                            this.txtOutputFolderPath.Select();
                            return;
                        }

                        // Opens the unsigned PDF only to count its pages for the signature step.
                        readerPDFRead = new PdfReader(Path.Combine(strOutFldr, strPANTemp + ".pdf"));
                        // Read before the branch below because Create_Signature needs the page
                        // count.
                        lngNumberOfPages = readerPDFRead.NumberOfPages;

                        // Export signs into the destination folder; the printer option copies the
                        // unsigned PDF instead.
                        if (rbnExport.Checked)
                        {
                            // free file name, as for printer
                            strFileNameTemp = FreePdfFileName(strOutFldrTempAnnexture, strFileNameTemp, 10);
                            // The name returned by FreePdfFileName for the destination folder,
                            // called with 10 on the line above, replaces strFileNameTemp before
                            // the destination path is built. The temp PDF is the source, the
                            // password is passed again, and the numeric arguments and page count
                            // go straight to Create_Signature.
                            if (Create_Signature(objPDFSignTemp, Path.Combine(strOutFldr, strPANTemp + ".pdf"), Path.Combine(strOutFldrTempAnnexture, strFileNameTemp) + ".pdf", txtSignaturePassword.Text, 400, 10, 100, 50, lngNumberOfPages) == false)
                            {
                                // On signing failure the current temp PDF is deleted first so that
                                // the non-recursive folder delete after it can succeed. Files
                                // already signed for earlier employees stay in the destination.
                                File.Delete(Path.Combine(strOutFldr, strPANTemp) + ".pdf");
                                Directory.Delete(strOutFldr);
                                // Focus goes to the signature path box before returning.
                                this.txtSignaturePath.Select();
                                return;
                            }

                        }

                        else
                        {
                            // The printer option does no printing in this method: it takes a name
                            // from FreePdfFileName for the output folder and copies the unsigned
                            // PDF there. File.Copy without the overwrite flag throws if that
                            // target file already exists.
                            strFileNameTemp = FreePdfFileName(this.txtOutputFolderPath.Text, strFileNameTemp, 10);
                            // The copy keeps the temp file, which is deleted right after this
                            // branch.
                            File.Copy(Path.Combine(strOutFldr, strPANTemp) + ".pdf", Path.Combine(this.txtOutputFolderPath.Text, strFileNameTemp) + ".pdf");
                        }

                        // Deleting the temp PDF after each employee keeps the temp folder empty
                        // for the non-recursive delete after the loop.
                        File.Delete(Path.Combine(strOutFldr, strPANTemp) + ".pdf");

                        // Counted only after the PDF has reached its destination.
                        lngProcessedCountTemp++;

                        // STATUS BAR
                        lblExportPDFStatus.Text = Conversion.Val(lngProcessedCountTemp) + "/" + Conversion.Val(lngPANCountTemp) + "  " + strPANCountTemp;
                        // The label set above reads, for example, '3/10  PDF(S) Processed...';
                        // Conversion.Val turns the long counters into doubles, which print without
                        // decimals for whole numbers.
                        lblExportPDFStatus.Visible = true;
                        // The report object is closed and disposed for each employee; a new one is
                        // created at the top of the next iteration.
                        rptcls.Close();
                        rptcls.Dispose();
                        // Advanced only after a certificate has finished, keeping the name index
                        // aligned with the ID being processed.
                        lngPANNameArrayCountTemp++;
                    }

                    // Final text, set and then hidden two lines later.
                    lblExportPDFStatus.Text = "All PDF Exported";
                    // Reset so the counter starts from zero.
                    lngProcessedCountTemp = 0;
                    // The temp folder is empty now, so the non-recursive delete succeeds. In the
                    // Documents layout its Form16 parent, holding the signed files, remains.
                    Directory.Delete(strOutFldr);
                    // Hides the status label once all PDFs are done.
                    lblExportPDFStatus.Visible = false;
                    // Opens the results folder through the shell: the signed-file folder for
                    // export, the chosen output folder for printer.
                    if (rbnExport.Checked)
                        Process.Start(strOutFldrTempAnnexture);
                    else
                        Process.Start(this.txtOutputFolderPath.Text);
                }

                // Output to preview screen: SCREEN
                else if (this.rbnScreen.Checked == true)
                {

                    // Screen mode builds one row set for every selected employee at once. It
                    // matches the comma list strSelectedGridItemsWithSearch against
                    // MST_EMPLOYEE.EMPLOYEE_PAN, where the export loop matched single array values
                    // against EMPLOYEE_ID. MASTER also returns EMPLOYEE_REF and SALARY_DETAILS_ID,
                    // and the deductee subquery joins MST_EMPLOYEE to reach the PAN column for its
                    // filter.
                    strQueryString = @"SELECT MASTER.COMPANY_ID,
                                              MASTER.ASST_ID,
                                              MASTER.COMPANY_NAME,
                                              MASTER.TAN_NO,
                                              MASTER.PAN_NO,
                                              MASTER.ADDRESS1,
                                              MASTER.ADDRESS2,
                                              MASTER.ADDRESS3,
                                              MASTER.ADDRESS4,
                                              MASTER.ADDRESS5,
                                              MASTER.STATE_NAME,
                                              MASTER.PIN_CODE,
                                              MASTER.PERSON_NAME,
                                              MASTER.FATHER_NAME,
                                              MASTER.PERSON_DESIGNATION,
                                              MASTER.EMPLOYEE_ID,
                                              MASTER.EMPLOYEE_NAME,
                                              MASTER.EMPLOYEE_PAN,
                                              MASTER.EMPLOYEE_REF,
                                              MASTER.DESIGNATION,
                                              MASTER.CIT_TDS_ADDRESS,
                                              MASTER.CIT_TDS_CITY,
                                              MASTER.CIT_TDS_PINCODE,
                                              MASTER.ASST_YEAR,
                                              MASTER.FROM_DATE,
                                              MASTER.TO_DATE,
                                              MASTER.TOTAL_TDS_DEDUCTED,
                                              DEDUCTEE.PAYMENT_AMOUNT,
                                              DEDUCTEE.TOTAL_AMOUNT,
                                              DEDUCTEE.TAX_DEPOSITED_AMOUNT,
                                              MASTER.SALARY_DETAILS_ID,
                                              MASTER.CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION,
                                              MASTER.CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION,
                                              MASTER.CERTIFICATE_SECOND_FOOTER_TEXT
                                        FROM
                                       (SELECT MST_COMPANY.COMPANY_ID,
                                               TRN_BASIC_INFO.ASST_ID,
                                               MST_COMPANY.COMPANY_NAME,
                                               MST_COMPANY.TAN_NO,
                                               MST_COMPANY.PAN_NO,
                                               MST_COMPANY.ADDRESS1,
                                               MST_COMPANY.ADDRESS2,
                                               MST_COMPANY.ADDRESS3,
                                               MST_COMPANY.ADDRESS4,
                                               MST_COMPANY.ADDRESS5,
                                               MST_STATE.STATE_NAME,
                                               MST_COMPANY.PIN_CODE,
                                               MST_COMPANY.PERSON_NAME,
                                              " + cmnService.J_SQLDBFormat("MST_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck, "", "") + @"     AS FATHER_NAME,
                                              " + cmnService.J_SQLDBFormat("MST_COMPANY.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck, "", "") + @"     AS PERSON_DESIGNATION,
                                               MST_EMPLOYEE.EMPLOYEE_ID,
                                               MST_EMPLOYEE.EMPLOYEE_NAME,
                                               MST_EMPLOYEE.EMPLOYEE_PAN,
                                               MST_EMPLOYEE.EMPLOYEE_REF,
                                              " + cmnService.J_SQLDBFormat("MST_EMPLOYEE.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck, "", "") + @"     AS DESIGNATION,
                                               MST_COMPANY.CIT_TDS_ADDRESS,
                                               MST_COMPANY.CIT_TDS_CITY,
                                               MST_COMPANY.CIT_TDS_PINCODE,
                                               MST_ASSESSMENT.ASST_YEAR,
                                              " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY, "", "") + @"  AS FROM_DATE,
                                              " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY, "", "") + @"  AS TO_DATE,
                                               TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED,
                                               TRN_SALARY_DETAILS.SALARY_DETAILS_ID,
                                            '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION + @"' AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION,
                                            '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION + @"' AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION,
                                            '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_TEXT + @"'          AS CERTIFICATE_SECOND_FOOTER_TEXT
                                         FROM    MST_COMPANY,
                                                 MST_EMPLOYEE,
                                                 TRN_BASIC_INFO,
                                                 MST_STATE,
                                                 MST_ASSESSMENT,
                                                 TRN_SALARY_DETAILS
                                         WHERE  TRN_BASIC_INFO.BASIC_INFO_ID = TRN_SALARY_DETAILS.BASIC_INFO_ID 
                                          AND    TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID
                                          AND    TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID
                                          AND    MST_COMPANY.COMPANY_ID = MST_EMPLOYEE.COMPANY_ID
                                          AND    MST_EMPLOYEE.EMPLOYEE_ID = TRN_SALARY_DETAILS.EMPLOYEE_ID
                                          AND    MST_EMPLOYEE.EMPLOYEE_PAN IN (" + strSelectedGridItemsWithSearch + @") 
                                          AND    MST_ASSESSMENT.ASST_ID  =  " + cmnService.J_Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) + @"
                                          AND    TRN_BASIC_INFO.FORM_NO  ='24Q'
                                          AND    MST_COMPANY.STATE_ID = MST_STATE.STATE_ID ) AS MASTER 
                                   LEFT JOIN
                                        (SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS EMPLOYEE_ID,
                                                TRN_BASIC_INFO.ASST_ID                         AS ASST_ID ,
                                                SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT,
                                                SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,
                                                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT
                                          FROM   TRN_BASIC_INFO,
                                                 TRN_DEDUCTEE_DETAILS,
                                                 MST_EMPLOYEE
                                         WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID
                                          AND    MST_EMPLOYEE.EMPLOYEE_ID         = TRN_DEDUCTEE_DETAILS.PARTY_ID
                                          AND    TRN_BASIC_INFO.ASST_ID           =  " + cmnService.J_Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) + @"
                                          AND    TRN_BASIC_INFO.COMPANY_ID        =  " + cmnService.J_Val(Interaction.IIf(cmbCombo2.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex))) + @"
                                          AND    MST_EMPLOYEE.EMPLOYEE_PAN IN (" + strSelectedGridItemsWithSearch + @")
                                          AND    TRN_BASIC_INFO.FORM_NO  ='24Q'
                                          GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID,
                                                  TRN_BASIC_INFO.ASST_ID ) AS DEDUCTEE 
                                   ON  MASTER.EMPLOYEE_ID = DEDUCTEE.EMPLOYEE_ID 
                                              AND MASTER.ASST_ID = DEDUCTEE.ASST_ID";

                    // Same first two sort options as export mode. The third option here orders by
                    // SALARY_DETAILS_ID, not by EMPLOYEE_ID.
                    if (rbnSort2_1.Checked)
                        strQueryString = strQueryString + " ORDER BY MASTER.EMPLOYEE_PAN,MASTER.EMPLOYEE_ID";

                    else if (rbnSort2_2.Checked)
                        strQueryString = strQueryString + " ORDER BY MASTER.EMPLOYEE_NAME,MASTER.EMPLOYEE_ID";

                    else if (rbnSort2_3.Checked)
                        strQueryString = strQueryString + " ORDER BY MASTER.SALARY_DETAILS_ID";

                    // Deducted summary for all selected employees. MST_EMPLOYEE is joined only to
                    // reach EMPLOYEE_PAN for the filter; rows are still grouped per employee,
                    // quarter and receipt.
                    strSQL7Temp = @"SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS EMPLOYEE_ID,
                                             TRN_BASIC_INFO.QTR                             AS QTR,
                                            TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO,
                                            SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT,
                                            SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,
                                            SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT
                                     FROM   TRN_BASIC_INFO,
                                            TRN_DEDUCTEE_DETAILS,
                                            MST_EMPLOYEE
                                     WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID 
                                      AND    MST_EMPLOYEE.EMPLOYEE_ID         = TRN_DEDUCTEE_DETAILS.PARTY_ID 
                                      AND    TRN_BASIC_INFO.ASST_ID  =  " + cmnService.J_Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) + @"
                                      AND    MST_EMPLOYEE.EMPLOYEE_PAN IN (" + strSelectedGridItemsWithSearch + @")
                                      AND    TRN_BASIC_INFO.FORM_NO ='24Q'
                                      GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID,
                                              TRN_BASIC_INFO.RECEIPT_NO,
                                              TRN_BASIC_INFO.QTR,
                                              TRN_BASIC_INFO.RECEIPT_NO
                                     ORDER BY TRN_BASIC_INFO.QTR";

                    // The same ASST_ID to column mapping as in the export loop; these copies must
                    // be kept in step with the ones there.
                    string[,] conCCDNextLevel = new string[,] { { "TRN_BASIC_INFO.ASST_ID >= " + 8, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT", "F" }, { "TRN_BASIC_INFO.ASST_ID >= " + 6 + " AND TRN_BASIC_INFO.ASST_ID <= " + 7, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT", "F" } };
                    string[,] conCCDGrossNextLevel = new string[,] { { "TRN_BASIC_INFO.ASST_ID >= " + 8, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCG_GROSS_AMOUNT", "F" }, { "TRN_BASIC_INFO.ASST_ID >= " + 6 + " AND TRN_BASIC_INFO.ASST_ID <= " + 7, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCF_GROSS_AMOUNT", "F" } };

                    // Same year threshold as in export mode: 14 and above selects the extended
                    // query and report.
                    if (Conversion.Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) >= 14)
                    {
                        // Extended salary query for the preview. Unlike the export version it
                        // qualifies EMPLOYEE_ID with TRN_SALARY_DETAILS, because joining
                        // MST_EMPLOYEE for the PAN filter would make the bare name ambiguous. It
                        // also adds TAX_TOTAL_INCOME_B4_REBATE.
                        strSQL9Temp = @"SELECT SALARY_DETAILS_ID,
                                                TRN_SALARY_DETAILS.EMPLOYEE_ID, 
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
                                                ENTRY_MODE,
                                            " + cmnService.J_SQLDBFormat(conCCDNextLevel, J_SQLColFormat.Case_End, J_ElsePart.YES, "", "") + @" AS CVIA_SEC80CCF_DED_AMOUNT,
                                            " + cmnService.J_SQLDBFormat(conCCDGrossNextLevel, J_SQLColFormat.Case_End, J_ElsePart.YES, "", "") + @" AS CVIA_SEC80CCF_GROSS_AMOUNT,
                                                TRN_BASIC_INFO.ASST_ID,
                                            '" + TDSMAN.Classes.TDSMAN.T_ShowColumnsForm16PartB + @"' AS FORM16C,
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
                                                 TAX_TOTAL_INCOME_B4_REBATE
                                          FROM   TRN_SALARY_DETAILS,
                                                TRN_BASIC_INFO,
                                                MST_EMPLOYEE
                                          WHERE TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                                          AND    MST_EMPLOYEE.EMPLOYEE_ID         = TRN_SALARY_DETAILS.EMPLOYEE_ID 
                                          AND   TRN_BASIC_INFO.ASST_ID  =  " + cmnService.J_Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) + @"
                                          AND   TRN_BASIC_INFO.FORM_NO  ='24Q'
                                          AND   MST_EMPLOYEE.EMPLOYEE_PAN IN (" + strSelectedGridItemsWithSearch + @") ";
                    }
                    else
                    {
                        // Older salary query for the preview, again with EMPLOYEE_ID qualified
                        // because of the MST_EMPLOYEE join, and filtered by the full PAN list.
                        strSQL9Temp = @"SELECT SALARY_DETAILS_ID,
                                                TRN_SALARY_DETAILS.EMPLOYEE_ID,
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
                                                ENTRY_MODE,
                                            " + cmnService.J_SQLDBFormat(conCCDNextLevel, J_SQLColFormat.Case_End, J_ElsePart.YES, "", "") + @" AS CVIA_SEC80CCF_DED_AMOUNT,
                                            " + cmnService.J_SQLDBFormat(conCCDGrossNextLevel, J_SQLColFormat.Case_End, J_ElsePart.YES, "", "") + @" AS CVIA_SEC80CCF_GROSS_AMOUNT,
                                                TRN_BASIC_INFO.ASST_ID,
                                            '" + TDSMAN.Classes.TDSMAN.T_ShowColumnsForm16PartB + @"' AS FORM16C,
                                                US_16_IA
                                          FROM   TRN_SALARY_DETAILS,
                                                TRN_BASIC_INFO,
                                                MST_EMPLOYEE
                                          WHERE TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                                          AND    MST_EMPLOYEE.EMPLOYEE_ID         = TRN_SALARY_DETAILS.EMPLOYEE_ID 
                                          AND   TRN_BASIC_INFO.ASST_ID  =  " + cmnService.J_Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) + @"
                                          AND   TRN_BASIC_INFO.FORM_NO  ='24Q'
                                          AND   MST_EMPLOYEE.EMPLOYEE_PAN IN (" + strSelectedGridItemsWithSearch + @") ";
                    }

                    // Annexure A for all selected employees, found by PAN: entries on BOOK_ENTRY =
                    // 1 challans, sorted by stored deposit date and then entry ID.
                    strSQL11Temp = @"SELECT TRN_BASIC_INFO.BASIC_INFO_ID,
                                              TRN_BASIC_INFO.QTR,
                                              TRN_BASIC_INFO.FORM_NO,
                                              TRN_BASIC_INFO.ASST_ID,
                                              TRN_DEDUCTEE_DETAILS.PARTY_ID AS EMPLOYEE_ID,
                                              TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,
                                              TRN_CHALLAN.BSR_CODE, 
                                           " + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY, "", "") + @"  AS DEPOSIT_DATE,
                                              TRN_CHALLAN.TRANSFER_VOUCHER_NO
                                       FROM   TRN_CHALLAN,
                                              TRN_DEDUCTEE_DETAILS,
                                              TRN_BASIC_INFO,
                                              MST_EMPLOYEE
                                       WHERE  TRN_CHALLAN.CHALLAN_ID    = TRN_DEDUCTEE_DETAILS.CHALLAN_ID
                                       AND    TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                                       AND    MST_EMPLOYEE.EMPLOYEE_ID  = TRN_DEDUCTEE_DETAILS.PARTY_ID 
                                       AND    TRN_CHALLAN.BOOK_ENTRY = 1
                                       AND    TRN_BASIC_INFO.FORM_NO ='24Q' 
                                       AND    TRN_BASIC_INFO.ASST_ID =  " + cmnService.J_Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) + @"
                                          AND   MST_EMPLOYEE.EMPLOYEE_PAN IN (" + strSelectedGridItemsWithSearch + @")
                                       ORDER BY TRN_CHALLAN.DEPOSIT_DATE,TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";

                    // Annexure B counterpart for BOOK_ENTRY = 0 challans, with the challan number
                    // instead of the voucher number.
                    strSQL12Temp = @"SELECT TRN_BASIC_INFO.BASIC_INFO_ID,
                                              TRN_BASIC_INFO.QTR,
                                              TRN_BASIC_INFO.FORM_NO,
                                              TRN_BASIC_INFO.ASST_ID,
                                              TRN_DEDUCTEE_DETAILS.PARTY_ID AS EMPLOYEE_ID,
                                              TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,
                                              TRN_CHALLAN.BSR_CODE, 
                                           " + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY, "", "") + @"  AS DEPOSIT_DATE,
                                              TRN_CHALLAN.CHALLAN_NO
                                       FROM   TRN_CHALLAN,
                                              TRN_DEDUCTEE_DETAILS,
                                              TRN_BASIC_INFO,
                                              MST_EMPLOYEE
                                       WHERE  TRN_CHALLAN.CHALLAN_ID    = TRN_DEDUCTEE_DETAILS.CHALLAN_ID
                                       AND    TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                                       AND    MST_EMPLOYEE.EMPLOYEE_ID  = TRN_DEDUCTEE_DETAILS.PARTY_ID 
                                       AND    TRN_CHALLAN.BOOK_ENTRY = 0
                                       AND    TRN_BASIC_INFO.FORM_NO ='24Q' 
                                       AND    TRN_BASIC_INFO.ASST_ID  =  " + cmnService.J_Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) + @"
                                          AND   MST_EMPLOYEE.EMPLOYEE_PAN IN (" + strSelectedGridItemsWithSearch + @")
                                       ORDER BY TRN_CHALLAN.DEPOSIT_DATE,TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID";

                    // Same year test as the salary query choice above; keep both tests identical.
                    if (Conversion.Val(Interaction.IIf(cmbCombo1.SelectedIndex == -1, "-1", VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))) >= 14)
                    {
                        rptcls = new crCertForm1624Q1819();
                    }
                    else
                    {
                        rptcls = new crCertForm1624Q();
                    }

                    // Place and date labels are set as in export mode, here once for the single
                    // report that covers the whole selection.
                    TextObject txtTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];

                    txtTemp.Text = txtTextBox1.Text;
                    txtTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                    txtTemp.Text = txtTextBox2.Text;
                    txtTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlacePartB"];
                    txtTemp.Text = txtTextBox1.Text;
                    txtTemp = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDatePartB"];
                    txtTemp.Text = txtTextBox2.Text;

                    // pass sql
                    rptcls.OpenSubreport("crSubRptDeductedSummary").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL7Temp).Tables[0]);
                    // The subreports are filled as in export mode, but each table now holds rows
                    // for every selected employee at once.
                    rptcls.OpenSubreport("crSubRptSalaryDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL9Temp).Tables[0]);
                    rptcls.OpenSubreport("crSubRptAnnextureA").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL11Temp).Tables[0]);
                    rptcls.OpenSubreport("crSubRptAnnextureB").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL12Temp).Tables[0]);

                    // Open preview
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString);
                }
                // Reached after either output branch, and also when no output option is checked.
                // Any early return above skips it.
                dmlService.J_BeginTransaction();

                 // delete temp tables
                if (dmlService.J_IsDatabaseObjectExist(TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED)){
                    // Empties the temp selection table, but only when it exists. The count check
                    // at the start reads this table, so clearing it here keeps one run's search
                    // selection from deciding the next run's choice between grid and table.
                    dmlService.J_ExecSql("DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                }
                // Commits the delete of the temp selection table.
                dmlService.J_Commit();
            }
            catch (Exception exc)
            {
                // Any exception from any step is shown only as its message. Nothing is rethrown,
                // and no folder, file or table cleanup runs here.
                cmnService.J_UserMessage(exc.Message);
            }
        }
    }
}
