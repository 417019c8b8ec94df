/*
 * Builds Form 16A [27Q] certificates for the payees selected in the dialog's grid. Screen mode
 * shows one previewed RDLC report for all of them; printer and export modes write one PDF per
 * payee. The id list comes from the grid check boxes or, when it is larger, from a temp selection
 * table, and file names are matched to ids by position. In printer and export modes, each id runs
 * a main query and five subreport queries through a new crCertForm16A27Q, which is exported to a
 * temp folder and then copied under a free name or signed into the output folder. The class fields
 * strSQL, strQueryString, rptcls, lngBasicInfoID and strSelectedGridItemsWithSearch are shared
 * with the rest of RptDialog.
 */
using System;
using System.Diagnostics;
using System.Management;
using System.Windows.Forms;
using TDSMAN.Reports.Certificates;
using TDSMAN.Classes;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.IO;
using S = System;
using L = System.Linq;
using PDF = PDFSignDll.PDFSign;
using System.Data;
using sp = iTextSharp.text.pdf;
using s = System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        #region Form16A_27Q_Certificate RDLC

        /// <summary>
        /// Picks the output mode from the three radio buttons. Printer and export both run the
        /// per-payee PDF loop, and only export signs. Screen mode makes a single report and clears
        /// the selection table afterwards. Early exits are plain returns, which leave behind
        /// whatever folders were already created, so a later run meets them again at the replace
        /// prompts.
        /// </summary>
        private void PrintCertForm16A27Q_RDLC()
        {
            // The early returns below also sit inside this try, so only thrown exceptions reach
            // the catch. A cancelled prompt or a failed export returns silently without going
            // through it.
            try
            {
                // Temp folder for the raw exported PDFs. It is filled in only on the printer and
                // export path, after the Documents-folder check below.
                string strTempFolderPath = string.Empty;
                // Holds the relative "<bracket text>_<combo1>\Form16A-27Q" part, and is used only
                // to build the export output folder.
                string strPan = string.Empty;
                // Final folder for signed PDFs in export mode. Printer mode ignores it and writes
                // straight to txtOutputFolderPath.Text.
                string strOutputFolderPath = string.Empty;
                // Takes the base file name for the current id, then the free name that
                // FreePdfFileName returns for it.
                string strPanFileName = string.Empty;
                // Filled from txtSignaturePath in export mode. The certificate loading below reads
                // the text box directly.
                string strSignaturePath = string.Empty;
                // Total number of ids to process, and the denominator of the progress label.
                long lngNoOfPdf = 0;
                // Counts PDFs finished in this run. It is raised once per successful pass, after
                // the temp PDF has been deleted.
                long lngNoOfPdfProcessed = 0;
                // Shared index. It is first used to fill fileName from checked grid rows, then
                // reset and used again to walk fileName in step with strResult.
                int i = 0;
                // Maximum base-name length handed to FreePdfFileName. It matches the 10 used for
                // J_Left on ITEM_NAME, so names from either source are cut the same way.
                int lngFileNameLength = 10;
                // True means file names still have to come from the grid's checked rows. It turns
                // false only when the temp selection table replaces the grid as the source.
                bool chekBoxCheck = true;
                // Ids to process, one per element, either split from the grid string or read from
                // ITEM_ID.
                string[] strResult;
                // File names matched to strResult by index. It must never be shorter than
                // strResult, or the loop's fileName[i] lookup runs past its end.
                string[] fileName;
                // The selected ids come back as one comma-separated string, so each element is a
                // single id.
                strResult = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription).Split(',');
                // Sized to the id count so that each id has one slot. An empty selection string
                // still splits into one empty element, so both arrays have length 1 in that case.
                fileName = new string[strResult.Length];
                // Cleared before it is rebuilt, so the comma list from an earlier call on this
                // dialog never mixes with the current one.
                strSelectedGridItemsWithSearch = "";
                // The temp selection table can hold more ids than the grid shows as checked, for
                // example when a search has narrowed the grid. When it does, that table becomes
                // the source of both the id list and the file names, and the grid check boxes are
                // ignored.
                if (dmlService.J_ReturnNoOfRows("SELECT Count(*) FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, J_QueryType.DirectQuery) > Convert.ToInt64(strResult.Length))
                {
                    // Reached only when the table count is strictly greater than the split count.
                    // With 3 checked rows and 8 table rows this branch runs; with 3 and 3, the
                    // grid list is kept.
                    DataSet dsGridItemsSelected = new DataSet();
                    // Reads every row of the temp selection table, with no filter. The table's
                    // contents alone decide which payees are printed in this case.
                    strSQL = "SELECT ITEM_ID, ITEM_DETAIL, ITEM_NAME FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED;
                    // Only Tables[0] of the returned set is used below.
                    dsGridItemsSelected = dmlService.J_ExecSqlReturnDataSet(strSQL);
                    // Clearing this flag skips the grid pass later, so the ITEM_NAME values set in
                    // this loop stay as the file names.
                    chekBoxCheck = false;
                    // Both arrays are rebuilt to the table's row count, replacing the grid-sized
                    // ones made earlier.
                    strResult = new string[dsGridItemsSelected.Tables[0].Rows.Count];
                    // Kept the same length as strResult, so fileName[i] is always in range inside
                    // the export loop for this branch.
                    fileName = new string[dsGridItemsSelected.Tables[0].Rows.Count];
                    // Walks rows 0 through Count - 1 and fills all three outputs in a single pass,
                    // in the row order the query returned.
                    for (int i1 = 0; i1 <= dsGridItemsSelected.Tables[0].Rows.Count - 1; i1++)
                    {
                        // Appends each id followed by a comma. For ids 5 and 9 this builds "5,9,",
                        // and the trim after the loop turns it into "5,9".
                        strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch + Convert.ToString(dsGridItemsSelected.Tables[0].Rows[i1]["ITEM_ID"]) + ",";
                        // Convert.ToString gives an empty string for a DBNull ITEM_ID rather than
                        // throwing.
                        strResult[i1] = Convert.ToString(dsGridItemsSelected.Tables[0].Rows[i1]["ITEM_ID"]);
                        // File names come from ITEM_NAME cut to its first 10 characters. The copy
                        // branch relies on this length when it adds "_n" suffixes.
                        fileName[i1] = cmnService.J_Left(Convert.ToString(dsGridItemsSelected.Tables[0].Rows[i1]["ITEM_NAME"]), 10);
                    }
                    // Drops the trailing comma so the list can go straight into the IN clauses of
                    // the screen queries. The row count here is always at least one, because it
                    // had to exceed strResult.Length to enter this block.
                    strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch.Substring(0, strSelectedGridItemsWithSearch.Length - 1);
                }
                else strSelectedGridItemsWithSearch = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription);

                // Printer and export share the per-payee loop. The only difference is whether each
                // PDF is copied or signed into place.
                if (rbnPrinter.Checked == true || rbnExport.Checked == true)
                {
                    // File names are matched to ids by position only. The n-th checked row's
                    // column 3 is used for the n-th id in strResult, so both lists must come out
                    // in the same row order.
                    if (chekBoxCheck == true)
                    {
                        // Rows are visited in their current display order, which must match the
                        // order behind strResult for the names to land on the right ids.
                        foreach (DataGridViewRow row in grdvNewDescription.Rows)
                        {
                            // The null check comes first because a check box cell that has never
                            // been touched can hold null. The bool cast then expects column 0 to
                            // hold a bool.
                            if (row.Cells[0].Value != null && (bool)row.Cells[0].Value)
                            {
                                // Column 3 supplies the base file name for this row's id. Its text
                                // is not cut here; FreePdfFileName applies the 10-character limit
                                // later.
                                fileName[i] = row.Cells[3].Value.ToString();
                                // Counts only checked rows, so i ends up equal to the number of
                                // names written.
                                i++;
                            }
                        }
                    }
                    // The export loop reuses i as its position in fileName, so it has to start
                    // again from zero.
                    i = 0;

                    // Splitting on both brackets isolates the bracketed text of cmbCombo3. It is
                    // used only in the folder names built below.
                    string[] strCmbSplit = cmbCombo3.Text.Split('[', ']');
                    // The Documents path is compared to the chosen output folder as an exact
                    // string. Any difference in case or a trailing slash counts as a different
                    // folder.
                    string strPersonalPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    // With cmbCombo3 = "ABC [XYZ]", Split('[', ']') gives { "ABC ", "XYZ", "" },
                    // so index 1 is "XYZ". With cmbCombo1 = "Q1", temp becomes
                    // Documents\XYZ_Q1\Form16A[27Q]\Temp. The combo text must contain a bracketed
                    // part, or index 1 throws.
                    string subStringPath = Path.Combine(strCmbSplit[1] + "_" + cmbCombo1.Text, Path.Combine("Form16A[27Q]", "Temp"));
                    // Nested subfolders are used only when the output path is exactly the
                    // Documents folder. Any other folder gets a plain "Temp" child.
                    if (strPersonalPath == txtOutputFolderPath.Text)
                        strTempFolderPath = Path.Combine(txtOutputFolderPath.Text, subStringPath);
                    else
                        strTempFolderPath = Path.Combine(txtOutputFolderPath.Text, "Temp");

                    // Only export mode needs a separate signed-output folder. Printer mode builds
                    // no output path at all.
                    if (rbnExport.Checked == true)
                    {
                        // Signed PDFs go to Documents\XYZ_Q1\Form16A-27Q in that case, otherwise
                        // straight into the chosen folder.
                        strPan = Path.Combine(strCmbSplit[1] + "_" + cmbCombo1.Text, "Form16A-27Q");
                        // This is the same exact-match test used for the temp folder, so both
                        // folders nest under Documents or neither does.
                        if (strPersonalPath == txtOutputFolderPath.Text)
                            strOutputFolderPath = Path.Combine(txtOutputFolderPath.Text, strPan);
                        else
                            strOutputFolderPath = txtOutputFolderPath.Text;

                        // The replace prompt deletes the folder under Documents and everything in
                        // it. Answering No leaves the disk untouched and ends the run. A chosen
                        // output folder keeps its files.
                        if (strPersonalPath == txtOutputFolderPath.Text && Directory.Exists(strOutputFolderPath))
                        {
                            // A No answer returns before any folder is created or deleted.
                            if (cmnService.J_UserMessage("A folder with same name already exists\nDo you want to replace it ?", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;
                            // The recursive delete removes everything under the output folder,
                            // including signed PDFs from earlier runs.
                            Directory.Delete(strOutputFolderPath, true);
                        }
                    }
                    // In both modes only an existing temp folder is deleted on Yes, because the
                    // final files get free names.
                    if (Directory.Exists(strTempFolderPath))
                    {
                        // The temp folder is checked in both printer and export mode, so a second
                        // prompt can follow the first one in export mode.
                        if (cmnService.J_UserMessage("A folder with same name already exists\nDo you want to replace it ?", MessageBoxButtons.YesNo) == DialogResult.No)
                            return;
                        // The recursive delete clears any PDFs left in the temp folder by an
                        // earlier run that stopped part-way.
                        Directory.Delete(strTempFolderPath, true);
                    }

                    // Total used only for the progress text, for example "3/10  PDF(S)
                    // Processed...".
                    lngNoOfPdf = strResult.Length;
                    // The label is blanked before the loop starts, so a message from an earlier
                    // run does not show while the first PDF is being built.
                    lblExportPDFStatus.Text = "";
                    // Suffix appended after the counts on every progress update.
                    string strPdfProcessed = "PDF(S) Processed...";

                    // The temp folder is created only after the replace prompt, since the
                    // recursive deletes above would otherwise remove it.
                    Directory.CreateDirectory(strTempFolderPath);

                    // Stays null in printer mode. Only the export branch assigns it and passes it
                    // to Create_Signature.
                    PDF pdFsign = null;
                    // Signature set-up happens once per run, not once per PDF, so a bad
                    // certificate or password ends the run before any report is built.
                    if (rbnExport.Checked == true)
                    {
                        // Recorded from the text box; the call below reads txtSignaturePath
                        // directly and trims it.
                        strSignaturePath = txtSignaturePath.Text;
                        // The output folder is created before the certificate check, so it still
                        // exists if the check below returns.
                        Directory.CreateDirectory(strOutputFolderPath);
                        // The certificate is loaded once, before any report is built. A null
                        // result stops the run before a single PDF is written, although the temp
                        // and output folders already exist by then.
                        pdFsign = ReturnDSC(txtSignaturePath.Text.Trim(), txtSignaturePassword.Text.Trim());
                        // This method shows no message of its own for a null certificate; it
                        // simply stops.
                        if (pdFsign == null)
                            return;
                    }
                    // Each pass runs the whole cycle for one id: build the queries, fill the
                    // report, export to temp, copy or sign into place, delete the temp file, and
                    // advance the progress label and index.
                    foreach (string item in strResult)
                    {
                        // i runs in step with strResult, so fileName[i] is the name for the
                        // current id.
                        strPanFileName = fileName[i];
                        #region SQL Cmd

                        // Each export query filters on a single id, so every PDF holds exactly one
                        // payee's certificate.
                        strQueryString = "SELECT  " +
                                 "TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID, " +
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

                                 "MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR, " +
                                 "MST_ASSESSMENT.START_DATE           AS START_DATE, " +
                                 "MST_ASSESSMENT.END_DATE             AS END_DATE, " +

                                 "MST_DEDUCTEE.DEDUCTEE_ID            AS DEDUCTEE_ID, " +
                                 "MST_DEDUCTEE.DEDUCTEE_CODE          AS DEDUCTEE_CODE, " +
                                 "MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME, " +
                                 "MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN, " +
                                 "MST_DEDUCTEE.ADDRESS1               AS D_ADDRESS1, " +
                            cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS2, " +
                            cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS3, " +
                            cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS4, " +
                            cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS5, " +
                            cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " AS D_STATE_ID, " +
                            cmnService.J_SQLDBFormat("MST_STATE_D.STATE_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS D_STATE_NAME, " +
                                 "MST_DEDUCTEE.PIN_CODE               AS D_PIN_CODE, " +
                                 "MST_DEDUCTEE.MOBILE_NO              AS D_MOBILE_NO, " +
                                 "MST_DEDUCTEE.EMAIL                  AS D_EMAIL, " +
                        
                                 "TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
                                 "TRN_DEDUCTEE_DETAILS.SECTION_ID     AS SECTION_ID, " +
                                 "TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE, " +
                                 "TRN_CHALLAN.BSR_CODE                AS BSR_CODE, " +
                                 "TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO, " +
                                 "TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO, " +
                                 "TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID, " +
                                 "SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
                                 "TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY, " +
                                "'" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION.ToString() + "' AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION, " +
                                "'" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION.ToString() + "' AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION, " +
                                "'" + Convert.ToString(TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_TEXT).Replace("'", "''") + "'          AS CERTIFICATE_SECOND_FOOTER_TEXT " +

                       "FROM   ((((((((TRN_COMPANY_INFO " +
                                 "INNER JOIN MST_COMPANY " +
                                 "ON TRN_COMPANY_INFO.COMPANY_ID   = MST_COMPANY.COMPANY_ID) " +
                        "INNER JOIN MST_STATE " +
                                 "ON TRN_COMPANY_INFO.STATE_ID     = MST_STATE.STATE_ID) " +
                        "INNER JOIN TRN_BASIC_INFO " +
                                 "ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) " +
                        "INNER JOIN MST_ASSESSMENT " +
                                 "ON TRN_BASIC_INFO.ASST_ID         = MST_ASSESSMENT.ASST_ID) " +
                        "INNER JOIN TRN_CHALLAN " +
                                 "ON TRN_BASIC_INFO.BASIC_INFO_ID   = TRN_CHALLAN.BASIC_INFO_ID) " +
                        "INNER JOIN TRN_DEDUCTEE_DETAILS " +
                                 "ON TRN_CHALLAN.CHALLAN_ID         = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                        "INNER JOIN MST_DEDUCTEE " +
                                 "ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = MST_DEDUCTEE.DEDUCTEE_ID) " +
                        "LEFT JOIN  MST_STATE AS MST_STATE_D " +
                                 "ON MST_DEDUCTEE.STATE_ID         = MST_STATE_D.STATE_ID) " +
                       "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID          = " + lngBasicInfoID + " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN     " +
                           "(" + item + ") " +
                        "GROUP BY TRN_COMPANY_INFO.COMPANY_ID, " +
                                 "TRN_COMPANY_INFO.COMPANY_NAME, " +
                                 "TRN_COMPANY_INFO.TAN_NO, " +
                                 "TRN_COMPANY_INFO.PAN_NO, " +
                                 "TRN_COMPANY_INFO.ADDRESS1, " +
                                 "TRN_COMPANY_INFO.ADDRESS2, " +
                                 "TRN_COMPANY_INFO.ADDRESS3, " +
                                 "TRN_COMPANY_INFO.ADDRESS4, " +
                                 "TRN_COMPANY_INFO.ADDRESS5, " +
                                 "TRN_COMPANY_INFO.STATE_ID, " +
                                 "MST_STATE.STATE_NAME, " +
                                 "TRN_COMPANY_INFO.PIN_CODE, " +
                                 "TRN_COMPANY_INFO.PHONE, " +
                                 "TRN_COMPANY_INFO.STD, " +
                                 "TRN_COMPANY_INFO.EMAIL, " +
                                 "MST_COMPANY.CIT_TDS_ADDRESS, " +
                                 "MST_COMPANY.CIT_TDS_CITY, " +
                                 "MST_COMPANY.CIT_TDS_PINCODE, " +
                                 "TRN_COMPANY_INFO.PERSON_NAME, " +
                                 "MST_COMPANY.FATHER_NAME, " +
                                 "TRN_COMPANY_INFO.DESIGNATION, " +
                                 "MST_ASSESSMENT.ASST_YEAR, " +
                                 "MST_ASSESSMENT.START_DATE, " +
                                 "MST_ASSESSMENT.END_DATE, " +
                                 "MST_DEDUCTEE.DEDUCTEE_ID, " +
                                 "MST_DEDUCTEE.DEDUCTEE_CODE, " +
                                 "MST_DEDUCTEE.DEDUCTEE_NAME, " +
                                 "MST_DEDUCTEE.DEDUCTEE_PAN, " +
                                 "MST_DEDUCTEE.ADDRESS1, " +
                                 "MST_DEDUCTEE.ADDRESS2, " +
                                 "MST_DEDUCTEE.ADDRESS3, " +
                                 "MST_DEDUCTEE.ADDRESS4, " +
                                 "MST_DEDUCTEE.ADDRESS5, " +
                                 "MST_DEDUCTEE.STATE_ID, " +
                                 "MST_STATE_D.STATE_NAME, " +
                                 "MST_DEDUCTEE.PIN_CODE, " +
                                 "MST_DEDUCTEE.MOBILE_NO, " +
                                 "MST_DEDUCTEE.EMAIL, " +
                                 "TRN_CHALLAN.CHALLAN_ID, " +
                                 "TRN_DEDUCTEE_DETAILS.SECTION_ID, " +
                                 "TRN_CHALLAN.DEPOSIT_DATE, " +
                                 "TRN_CHALLAN.BSR_CODE, " +
                                 "TRN_CHALLAN.CHALLAN_NO, " +
                                 "TRN_CHALLAN.TRANSFER_VOUCHER_NO, " +
                                 "TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                                 "TRN_CHALLAN.BOOK_ENTRY " +
                        "ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID, " +
                                 "TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE " +
                        "";

                        // Lists every payment line for this payee with its section details,
                        // ordered by payment date. PARTY_ID keeps its own name here, unlike the
                        // screen-mode version.
                        string strOnlySummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
                                    "TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID, " +
                                    "TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT, " +
                                    "MST_SECTION.SECTION_ID              AS SECTION_ID, " +
                                    "MST_SECTION.SECTION_NO              AS SECTION_NO, " +
                                    "MST_SECTION.SECTION_NAME            AS SECTION_NAME, " +
                                    "MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION, " +
                                    "TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE " +
                        "FROM   TRN_BASIC_INFO, " +
                                    "TRN_CHALLAN, " +
                                    "TRN_DEDUCTEE_DETAILS, " +
                                    "MST_SECTION " +
                        "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
                        "AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                        "AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID " +
                        "AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + " " +
                        "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + item + ") " +
                        "ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                        // Totals are grouped per payee, section, quarter and receipt number.
                        string strOnlyALLChallanDetails = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS PARTY_ID, " +
                                 "TRN_DEDUCTEE_DETAILS.SECTION_ID                AS SECTION_ID, " +
                                 "TRN_BASIC_INFO.QTR                             AS QTR, " +
                                 "TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO, " +
                                 "SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT, " +
                                 "SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT " +
                           "FROM   TRN_BASIC_INFO, " +
                                 "TRN_CHALLAN, " +
                                 "TRN_DEDUCTEE_DETAILS " +
                           "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
                           "AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                           "AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + " " +
                           "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + item + ") " +
                           "GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                                 "TRN_DEDUCTEE_DETAILS.SECTION_ID, " +
                                 "TRN_BASIC_INFO.RECEIPT_NO, " +
                                 "TRN_BASIC_INFO.QTR, " +
                                 "TRN_BASIC_INFO.RECEIPT_NO";

                        // Sums tax deposited per challan and section for challans with BOOK_ENTRY
                        // = 1. DEDUCTEE_TOTAL is the sum over this payee's rows on each challan.
                        string strOnlyBookEntry = "SELECT  MST_COMPANY.COMPANY_ID          AS COMPANY_ID, " +
                               "MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID, " +
                               "TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
                               "TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID, " +
                               "TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, " +
                               "TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
                               "TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO, " +
                               "TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO, " +
                               "TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID, " +
                               "SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
                               "TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
                         "FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO " +
                                        "ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID) " +
                                    "INNER JOIN TRN_CHALLAN " +
                                        "ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID) " +
                                    "INNER JOIN TRN_DEDUCTEE_DETAILS " +
                                        "ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                                    "INNER JOIN MST_DEDUCTEE " +
                                        "ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) " +
                              "WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1 " +
                              "AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + " " +
                              "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + item + ") " +
                              "GROUP BY MST_COMPANY.COMPANY_ID, " +
                                    "MST_DEDUCTEE.DEDUCTEE_ID, " +
                                    "TRN_CHALLAN.CHALLAN_ID, " +
                                    "TRN_DEDUCTEE_DETAILS.SECTION_ID, " +
                                    "TRN_CHALLAN.DEPOSIT_DATE, " +
                                    "TRN_CHALLAN.BSR_CODE, " +
                                    "TRN_CHALLAN.CHALLAN_NO, " +
                                    "TRN_CHALLAN.TRANSFER_VOUCHER_NO, " +
                                    "TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                                    "TRN_CHALLAN.BOOK_ENTRY " +
                              "ORDER BY MST_DEDUCTEE.DEDUCTEE_ID, " +
                                    "TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE " +
                                    "";

                        // Same payment lines as the summary query, but also joined to the deductee
                        // and assessment tables so that each row carries the payee name, PAN and
                        // assessment year for the annexure.
                        string strSummaryandChallanEntry = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
                                    "TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID, " +
                                    "TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT, " +
                                    "MST_SECTION.SECTION_ID              AS SECTION_ID, " +
                                    "MST_SECTION.SECTION_NO              AS SECTION_NO, " +
                                    "MST_SECTION.SECTION_NAME            AS SECTION_NAME, " +
                                    "MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION, " +
                                    "TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE, " +
                                    "MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME, " +
                                    "MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN, " +
                                    "MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR " +
                        "FROM   TRN_BASIC_INFO, " +
                                    "TRN_CHALLAN, " +
                                    "TRN_DEDUCTEE_DETAILS, " +
                                    "MST_SECTION, " +
                                    "MST_DEDUCTEE, " +
                                    "MST_ASSESSMENT " +
                        "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
                        "AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                        "AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID " +
                        "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID " +
                        "AND    TRN_BASIC_INFO.ASST_ID           = MST_ASSESSMENT.ASST_ID " +
                        "AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + " " +
                        "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + item + ") " +
                        "ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                        // Same shape as the book-entry query, but only for challans with
                        // BOOK_ENTRY = 0. Together the two queries cover all challans of the payee
                        // for this return.
                        string strSummaryAndBookEntry = "SELECT  MST_COMPANY.COMPANY_ID           AS COMPANY_ID, " +
                               "MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID, " +
                               "TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
                               "TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID, " +
                               "TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, " +
                               "TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
                               "TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO, " +
                               "TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO, " +
                               "TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID, " +
                               "SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
                               "TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
                         "FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO " +
                                        "ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID) " +
                                    "INNER JOIN TRN_CHALLAN " +
                                        "ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID) " +
                                    "INNER JOIN TRN_DEDUCTEE_DETAILS " +
                                        "ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                                    "INNER JOIN MST_DEDUCTEE " +
                                        "ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) " +
                              "WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0 " +
                              "AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + " " +
                              "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + item + ") " +
                              "GROUP BY MST_COMPANY.COMPANY_ID, " +
                                    "MST_DEDUCTEE.DEDUCTEE_ID, " +
                                    "TRN_CHALLAN.CHALLAN_ID, " +
                                    "TRN_DEDUCTEE_DETAILS.SECTION_ID, " +
                                    "TRN_CHALLAN.DEPOSIT_DATE, " +
                                    "TRN_CHALLAN.BSR_CODE, " +
                                    "TRN_CHALLAN.CHALLAN_NO, " +
                                    "TRN_CHALLAN.TRANSFER_VOUCHER_NO, " +
                                    "TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                                    "TRN_CHALLAN.BOOK_ENTRY " +
                              "ORDER BY MST_DEDUCTEE.DEDUCTEE_ID, " +
                                    "TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE";
                        #endregion
                        // A fresh report object is made for each payee and closed and disposed at
                        // the end of the pass, so no data source carries over between PDFs.
                        rptcls = new crCertForm16A27Q();

                        (rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"] as TextObject).Text = TdsMan.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text);
                        (rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"] as TextObject).Text = TdsMan.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text);

                        (rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"] as TextObject).Text = txtTextBox1.Text;
                        (rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"] as TextObject).Text = txtTextBox2.Text;

                        (rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"] as TextObject).Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));
                        (rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"] as TextObject).Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));

                        // The subreport names must match those inside crCertForm16A27Q. Each
                        // subreport gets its own query, filtered on the same id as the main query.
                        rptcls.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strOnlySummaryOfPayment).Tables[0]);
                        // Gets the per-section totals grouped with QTR and RECEIPT_NO, so a payee
                        // with two sections produces two rows.
                        rptcls.OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strOnlyALLChallanDetails).Tables[0]);
                        // Challans with BOOK_ENTRY = 1 feed the book-entry subreport. The
                        // BOOK_ENTRY = 0 query below feeds the challan-entry one, so each challan
                        // appears in only one of the two.
                        rptcls.OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strOnlyBookEntry).Tables[0]);
                        // The annexure subreport takes the query joined to the deductee and
                        // assessment tables, so its rows carry the payee name, PAN and assessment
                        // year.
                        rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSummaryandChallanEntry).Tables[0]);
                        // This subreport takes the BOOK_ENTRY = 0 query, even though the variable
                        // name mentions book entry. Keep this pairing when renaming either one.
                        rptcls.OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSummaryAndBookEntry).Tables[0]);
                        // J_ExportReport is expected to write <item>.pdf into the temp folder; the
                        // open below reads that exact name. On failure Directory.Delete is
                        // non-recursive, so it throws if files remain, and the catch at the end
                        // turns that into a message.
                        if (rptService.J_ExportReport(ref rptcls, this, strQueryString, "pdf", item, strTempFolderPath) != true)
                        {
                            // This runs after the export returns false, and is usually reached
                            // with no PDF written for this id. PDFs already moved to the output
                            // folder stay there.
                            Directory.Delete(strTempFolderPath);
                            // Focus returns to the output folder box so the user can pick another
                            // folder after an export failure.
                            this.txtOutputFolderPath.Select();
                            // The return skips the progress update, the report Close and Dispose
                            // for this pass, and the folder opening at the end.
                            return;
                        }

                        // The page count is passed to the signer. The reader is not closed here.
                        sp.PdfReader checkPdfLocked = new sp.PdfReader((Path.Combine(strTempFolderPath, item + ".pdf")));
                        // The page count is read from the exported temp file, since the report
                        // object does not supply it here.
                        int totalpages = checkPdfLocked.NumberOfPages;
                        // Only export mode signs. Printer mode falls through to a plain copy under
                        // a free name.
                        if (rbnExport.Checked == true)
                        {

                            // The signed copy takes the payee file name, not the id, made free as
                            // in printer mode below. The four numbers and the page count are
                            // handed to Create_Signature unchanged. If signing fails, the temp PDF
                            // is removed first so the non-recursive folder delete can succeed.
                            strPanFileName = FreePdfFileName(strOutputFolderPath, strPanFileName, lngFileNameLength);
                            // The temp PDF, named by id, is the input and the output is the free
                            // payee name plus ".pdf". The password box text is passed untrimmed.
                            if (Create_Signature(pdFsign, Path.Combine(strTempFolderPath, item + ".pdf"), Path.Combine(strOutputFolderPath, strPanFileName) + ".pdf", txtSignaturePassword.Text,
                         400, 10, 100, 50, totalpages) != true)
                            {
                                // The temp PDF for this id is removed before the folder delete,
                                // which is non-recursive and would throw if the file were still
                                // there.
                                File.Delete(Path.Combine(strTempFolderPath, item) + ".pdf");
                                // The temp folder is removed on signing failure, so the next run
                                // does not ask whether to replace it.
                                Directory.Delete(strTempFolderPath);
                                // Focus moves to the signature path box, where the signing input
                                // is most likely to need changing.
                                this.txtSignaturePath.Select();
                                // Signed files written in earlier passes stay in the output folder
                                // after this return.
                                return;
                            }
                        }
                        else
                        {
                            // Picks a free name in the output folder. From "ABCDE1234F" it tries
                            // "ABCDE1234F_1", then "ABCDE1234F_2", and so on. Each retry rebuilds
                            // the name from at most the first 10 characters, so suffixes never
                            // stack.
                            strPanFileName = FreePdfFileName(txtOutputFolderPath.Text, strPanFileName, lngFileNameLength);
                            // File.Copy without overwrite. FreePdfFileName guarantees the target
                            // name does not yet exist.
                            File.Copy(Path.Combine(strTempFolderPath, item) + ".pdf", Path.Combine(txtOutputFolderPath.Text, strPanFileName) + ".pdf");
                        }

                        // The per-item temp PDF is removed every pass, so the temp folder is empty
                        // when it is deleted after the loop.
                        File.Delete(Path.Combine(strTempFolderPath, item) + ".pdf");
                        // The counter goes up only after the final file is in place and the temp
                        // copy is removed, so a pass that throws is never counted.
                        lngNoOfPdfProcessed++;
                        // With 1 of 4 done, this shows "1/4  PDF(S) Processed...". There are two
                        // spaces before the suffix.
                        lblExportPDFStatus.Text = Convert.ToString(lngNoOfPdfProcessed) + "/" +
                        Convert.ToString(lngNoOfPdf) + "  " + strPdfProcessed;
                        // The label is made visible on every pass, which has no effect after the
                        // first time.
                        lblExportPDFStatus.Visible = true;

                        // Close and Dispose run only on a successful pass. An early return or an
                        // exception skips them for the current report object.
                        rptcls.Close();
                        // The next pass assigns a new crCertForm16A27Q to the shared rptcls field,
                        // so the disposed object is never used again.
                        rptcls.Dispose();

                        // Moves on to the next file name, keeping i equal to the position of the
                        // next id in strResult.
                        i++;
                    }
                    
                    // The completion text is set before the folder cleanup. The label is hidden
                    // again a few steps later.
                    lblExportPDFStatus.Text = "All PDF Exported";
                    // Reset so the counter starts at zero on the next call. It is a local, so this
                    // has no effect outside this run.
                    lngNoOfPdfProcessed = 0;
                    // Non-recursive delete, which works only because every temp PDF was removed
                    // inside the loop.
                    Directory.Delete(strTempFolderPath);
                    
                    // Hidden before the folder opens, so the label does not stay on the dialog
                    // after the run.
                    lblExportPDFStatus.Visible = false;
                    // Opens the chosen output folder in the shell when the whole batch has
                    // finished.
                    Process.Start(txtOutputFolderPath.Text);
                }
                else if (rbnScreen.Checked == true)
                {
                    #region SQL Cmd
                    // Screen mode builds one report for all selected ids at once, using the comma
                    // list, instead of one report per payee.
                    strQueryString = "SELECT  " +
                                 "TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID, " +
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

                                 "MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR, " +
                                 "MST_ASSESSMENT.START_DATE           AS START_DATE, " +
                                 "MST_ASSESSMENT.END_DATE             AS END_DATE, " +

                                 "MST_DEDUCTEE.DEDUCTEE_ID            AS DEDUCTEE_ID, " +
                                 "MST_DEDUCTEE.DEDUCTEE_CODE          AS DEDUCTEE_CODE, " +
                                 "MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME, " +
                                 "MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN, " +
                                 "MST_DEDUCTEE.ADDRESS1               AS D_ADDRESS1, " +
                            cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS2, " +
                            cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS3, " +
                            cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS4, " +
                            cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS5, " +
                            cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " AS D_STATE_ID, " +
                            cmnService.J_SQLDBFormat("MST_STATE_D.STATE_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS D_STATE_NAME, " +
                                 "MST_DEDUCTEE.PIN_CODE               AS D_PIN_CODE, " +
                                 "MST_DEDUCTEE.MOBILE_NO              AS D_MOBILE_NO, " +
                                 "MST_DEDUCTEE.EMAIL                  AS D_EMAIL, " +
                        
                                 "TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
                                 "TRN_DEDUCTEE_DETAILS.SECTION_ID     AS SECTION_ID, " +
                                 "TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE, " +
                                 "TRN_CHALLAN.BSR_CODE                AS BSR_CODE, " +
                                 "TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO, " +
                                 "TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO, " +
                                 "TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID, " +
                                 "SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
                                 "TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY, " +
                                "'" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION.ToString() + "' AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION, " +
                                "'" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION.ToString() + "' AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION, " +
                                "'" + Convert.ToString(TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_TEXT).Replace("'", "''") + "'          AS CERTIFICATE_SECOND_FOOTER_TEXT " +

                       "FROM   ((((((((TRN_COMPANY_INFO " +
                                 "INNER JOIN MST_COMPANY " +
                                 "ON TRN_COMPANY_INFO.COMPANY_ID   = MST_COMPANY.COMPANY_ID) " +
                        "INNER JOIN MST_STATE " +
                                 "ON TRN_COMPANY_INFO.STATE_ID     = MST_STATE.STATE_ID) " +
                        "INNER JOIN TRN_BASIC_INFO " +
                                 "ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) " +
                        "INNER JOIN MST_ASSESSMENT " +
                                 "ON TRN_BASIC_INFO.ASST_ID         = MST_ASSESSMENT.ASST_ID) " +
                        "INNER JOIN TRN_CHALLAN " +
                                 "ON TRN_BASIC_INFO.BASIC_INFO_ID   = TRN_CHALLAN.BASIC_INFO_ID) " +
                        "INNER JOIN TRN_DEDUCTEE_DETAILS " +
                                 "ON TRN_CHALLAN.CHALLAN_ID         = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                        "INNER JOIN MST_DEDUCTEE " +
                                 "ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = MST_DEDUCTEE.DEDUCTEE_ID) " +
                        "LEFT JOIN  MST_STATE AS MST_STATE_D " +
                                 "ON MST_DEDUCTEE.STATE_ID         = MST_STATE_D.STATE_ID) " +
                       "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID          = " + lngBasicInfoID + " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN     " +
                           "(" + strSelectedGridItemsWithSearch + ") " +
                        "GROUP BY TRN_COMPANY_INFO.COMPANY_ID, " +
                                 "TRN_COMPANY_INFO.COMPANY_NAME, " +
                                 "TRN_COMPANY_INFO.TAN_NO, " +
                                 "TRN_COMPANY_INFO.PAN_NO, " +
                                 "TRN_COMPANY_INFO.ADDRESS1, " +
                                 "TRN_COMPANY_INFO.ADDRESS2, " +
                                 "TRN_COMPANY_INFO.ADDRESS3, " +
                                 "TRN_COMPANY_INFO.ADDRESS4, " +
                                 "TRN_COMPANY_INFO.ADDRESS5, " +
                                 "TRN_COMPANY_INFO.STATE_ID, " +
                                 "MST_STATE.STATE_NAME, " +
                                 "TRN_COMPANY_INFO.PIN_CODE, " +
                                 "TRN_COMPANY_INFO.PHONE, " +
                                 "TRN_COMPANY_INFO.STD, " +
                                 "TRN_COMPANY_INFO.EMAIL, " +
                                 "MST_COMPANY.CIT_TDS_ADDRESS, " +
                                 "MST_COMPANY.CIT_TDS_CITY, " +
                                 "MST_COMPANY.CIT_TDS_PINCODE, " +
                                 "TRN_COMPANY_INFO.PERSON_NAME, " +
                                 "MST_COMPANY.FATHER_NAME, " +
                                 "TRN_COMPANY_INFO.DESIGNATION, " +
                                 "MST_ASSESSMENT.ASST_YEAR, " +
                                 "MST_ASSESSMENT.START_DATE, " +
                                 "MST_ASSESSMENT.END_DATE, " +
                                 "MST_DEDUCTEE.DEDUCTEE_ID, " +
                                 "MST_DEDUCTEE.DEDUCTEE_CODE, " +
                                 "MST_DEDUCTEE.DEDUCTEE_NAME, " +
                                 "MST_DEDUCTEE.DEDUCTEE_PAN, " +
                                 "MST_DEDUCTEE.ADDRESS1, " +
                                 "MST_DEDUCTEE.ADDRESS2, " +
                                 "MST_DEDUCTEE.ADDRESS3, " +
                                 "MST_DEDUCTEE.ADDRESS4, " +
                                 "MST_DEDUCTEE.ADDRESS5, " +
                                 "MST_DEDUCTEE.STATE_ID, " +
                                 "MST_STATE_D.STATE_NAME, " +
                                 "MST_DEDUCTEE.PIN_CODE, " +
                                 "MST_DEDUCTEE.MOBILE_NO, " +
                                 "MST_DEDUCTEE.EMAIL, " +
                                 "TRN_CHALLAN.CHALLAN_ID, " +
                                 "TRN_DEDUCTEE_DETAILS.SECTION_ID, " +
                                 "TRN_CHALLAN.DEPOSIT_DATE, " +
                                 "TRN_CHALLAN.BSR_CODE, " +
                                 "TRN_CHALLAN.CHALLAN_NO, " +
                                 "TRN_CHALLAN.TRANSFER_VOUCHER_NO, " +
                                 "TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                                 "TRN_CHALLAN.BOOK_ENTRY " +
                        "ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID, " +
                                 "TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE " +
                        "";

                        // Here PARTY_ID is aliased DEDUCTEE_ID, unlike the export queries, so the
                        // field names match what the RDLC datasets expect.
                        string strOnlySummaryOfPayment = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
                                    "TRN_DEDUCTEE_DETAILS.PARTY_ID       AS DEDUCTEE_ID, " +
                                    "TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT, " +
                                    "MST_SECTION.SECTION_ID              AS SECTION_ID, " +
                                    "MST_SECTION.SECTION_NO              AS SECTION_NO, " +
                                    "MST_SECTION.SECTION_NAME            AS SECTION_NAME, " +
                                    "MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION, " +
                                    "TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE " +
                        "FROM   TRN_BASIC_INFO, " +
                                    "TRN_CHALLAN, " +
                                    "TRN_DEDUCTEE_DETAILS, " +
                                    "MST_SECTION " +
                        "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
                        "AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                        "AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID " +
                        "AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + " " +
                        "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") " +
                        "ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                        // Aliases PARTY_ID as DEDUCTEE_ID to match the RDLC datasets. The grouping
                        // and sums match the export-mode challan details query.
                        string strOnlyALLChallanDetails = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS DEDUCTEE_ID, " +
                                 "TRN_DEDUCTEE_DETAILS.SECTION_ID                AS SECTION_ID, " +
                                 "TRN_BASIC_INFO.QTR                             AS QTR, " +
                                 "TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO, " +
                                 "SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT, " +
                                 "SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT " +
                           "FROM   TRN_BASIC_INFO, " +
                                 "TRN_CHALLAN, " +
                                 "TRN_DEDUCTEE_DETAILS " +
                           "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
                           "AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                           "AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + " " +
                           "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") " +
                           "GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                                 "TRN_DEDUCTEE_DETAILS.SECTION_ID, " +
                                 "TRN_BASIC_INFO.RECEIPT_NO, " +
                                 "TRN_BASIC_INFO.QTR, " +
                                 "TRN_BASIC_INFO.RECEIPT_NO";

                        // Returns both DEDUCTEE_ID and PARTY_ID columns, with only BOOK_ENTRY = 1
                        // challans, across all selected ids in a single result.
                        string strOnlyBookEntry = "SELECT  MST_COMPANY.COMPANY_ID          AS COMPANY_ID, " +
                               "MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID, " +
                               "TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
                               "TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID, " +
                               "TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, " +
                               "TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
                               "TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO, " +
                               "TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO, " +
                               "TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID, " +
                               "SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
                               "TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
                         "FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO " +
                                        "ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID) " +
                                    "INNER JOIN TRN_CHALLAN " +
                                        "ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID) " +
                                    "INNER JOIN TRN_DEDUCTEE_DETAILS " +
                                        "ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                                    "INNER JOIN MST_DEDUCTEE " +
                                        "ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) " +
                              "WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1 " +
                              "AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + " " +
                              "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") " +
                              "GROUP BY MST_COMPANY.COMPANY_ID, " +
                                    "MST_DEDUCTEE.DEDUCTEE_ID, " +
                                    "TRN_CHALLAN.CHALLAN_ID, " +
                                    "TRN_DEDUCTEE_DETAILS.SECTION_ID, " +
                                    "TRN_CHALLAN.DEPOSIT_DATE, " +
                                    "TRN_CHALLAN.BSR_CODE, " +
                                    "TRN_CHALLAN.CHALLAN_NO, " +
                                    "TRN_CHALLAN.TRANSFER_VOUCHER_NO, " +
                                    "TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                                    "TRN_CHALLAN.BOOK_ENTRY " +
                              "ORDER BY MST_DEDUCTEE.DEDUCTEE_ID, " +
                                    "TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE " +
                                    "";

                        // Payment lines with names, PAN and assessment year for every selected
                        // payee in a single result, ordered by payment date across payees.
                        string strSummaryandChallanEntry = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
                                    "TRN_DEDUCTEE_DETAILS.PARTY_ID       AS DEDUCTEE_ID, " +
                                    "TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT, " +
                                    "MST_SECTION.SECTION_ID              AS SECTION_ID, " +
                                    "MST_SECTION.SECTION_NO              AS SECTION_NO, " +
                                    "MST_SECTION.SECTION_NAME            AS SECTION_NAME, " +
                                    "MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION, " +
                                    "TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE, " +
                                    "MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME, " +
                                    "MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN, " +
                                    "MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR " +
                        "FROM   TRN_BASIC_INFO, " +
                                    "TRN_CHALLAN, " +
                                    "TRN_DEDUCTEE_DETAILS, " +
                                    "MST_SECTION, " +
                                    "MST_DEDUCTEE, " +
                                    "MST_ASSESSMENT " +
                        "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID " +
                        "AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                        "AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID " +
                        "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID " +
                        "AND    TRN_BASIC_INFO.ASST_ID           = MST_ASSESSMENT.ASST_ID " +
                        "AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + " " +
                        "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") " +
                        "ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                        // The BOOK_ENTRY = 0 challans for all selected ids. It is passed below
                        // under the challan-entry dataset name.
                        string strSummaryAndBookEntry = "SELECT  MST_COMPANY.COMPANY_ID           AS COMPANY_ID, " +
                               "MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID, " +
                               "TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
                               "TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID, " +
                               "TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, " +
                               "TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
                               "TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO, " +
                               "TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO, " +
                               "TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID, " +
                               "SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
                               "TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
                         "FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO " +
                                        "ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID) " +
                                    "INNER JOIN TRN_CHALLAN " +
                                        "ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID) " +
                                    "INNER JOIN TRN_DEDUCTEE_DETAILS " +
                                        "ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                                    "INNER JOIN MST_DEDUCTEE " +
                                        "ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) " +
                              "WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0 " +
                              "AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + " " +
                              "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ") " +
                              "GROUP BY MST_COMPANY.COMPANY_ID, " +
                                    "MST_DEDUCTEE.DEDUCTEE_ID, " +
                                    "TRN_CHALLAN.CHALLAN_ID, " +
                                    "TRN_DEDUCTEE_DETAILS.SECTION_ID, " +
                                    "TRN_CHALLAN.DEPOSIT_DATE, " +
                                    "TRN_CHALLAN.BSR_CODE, " +
                                    "TRN_CHALLAN.CHALLAN_NO, " +
                                    "TRN_CHALLAN.TRANSFER_VOUCHER_NO, " +
                                    "TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                                    "TRN_CHALLAN.BOOK_ENTRY " +
                              "ORDER BY MST_DEDUCTEE.DEDUCTEE_ID, " +
                                    "TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE";
                        #endregion

                        // Passed as the StartDate and EndDate report parameters, computed the same
                        // way as the text objects used in export mode.
                        string[,] dateRange = { { "StartDate", TdsMan.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text) },
                                            { "EndDate", TdsMan.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text) }};
                        // Each subreport name is paired with its query. The challan-entry name
                        // takes the BOOK_ENTRY = 0 query and the annexure name takes the
                        // section-joined payment query.
                        J_PreviewReportWithSubReportRDLC_new(
                            @"\Reports\crCertForm16A26Q_New.rdlc", "DataSet1",
                            strQueryString, dateRange, "crCertForm16A26QSummaryOfPayment", strOnlySummaryOfPayment,
                            "crCertForm16A26QChallanDetails", strOnlyALLChallanDetails,
                            "crCertForm16A26QBookEntry", strOnlyBookEntry,
                            "crCertForm16A26QChallanEntry", strSummaryAndBookEntry,
                            "crCertForm16A26QAnnexureSummaryOfPayment", strSummaryandChallanEntry, "");

                        // The selection table is cleared only after a screen preview. Export mode
                        // leaves it as it is.
                        dmlService.J_BeginTransaction();
                        // Runs only after the preview call returns, and empties the whole
                        // selection table with no filter. The next run then falls back to the grid
                        // selection unless the table is filled again.
                        dmlService.J_ExecSql("DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                        // Commits the delete. A failure before this point goes to the catch with
                        // no rollback in this method.
                        dmlService.J_Commit();
                }
            }
            catch (S.Exception ex)
            {
                // Any failure, whether database, file or signing, ends the run with just the
                // message. PDFs already produced and the temp folder stay on disk.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        #endregion Form16A_27Q_Certificate RDLC
    }
}
