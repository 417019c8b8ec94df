/*
 * Produces Form 16A certificates for the deductees of one 27Q return, taking party IDs from the
 * ticked grid rows or from a temp selection table that can hold more of them. For Printer and
 * Export, each ID gets its own crCertForm16A27Q, fed by a main query and five subreport queries
 * filtered to that ID. The report is exported to a temp PDF, which is then signed into a
 * destination folder or copied unsigned into the output folder, and deleted. Screen runs the same
 * six queries once over the whole ID list, previews them, then empties the temp table.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using iTextSharp.text.pdf;
using ZALVINOR.VB;
using PDFSignDll;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TDSMAN.Classes;
using TDSMAN.Reports.Certificates;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Builds the Form 16A certificates for the 27Q return identified by lngBasicInfoID.
        /// Printer and Export produce one PDF per selected party. Export also signs each PDF.
        /// Screen previews a single report covering every selected party. Any exception ends the
        /// run and is shown to the user as a message.
        /// </summary>
        private void PrintCertForm16A27Q()
        {
            // The early returns inside this block (the user answering No, a null certificate, a
            // failed export or a failed signing) leave the method without any message from here.
            // Only thrown exceptions reach the catch and its message box, so a maintainer adding a
            // new exit must decide which of the two kinds it is.
            try
            {
                // Holds each party's unsigned PDF, named after the party ID, until it is signed or
                // copied. Only the Printer/Export branch sets it. The Screen branch never touches
                // the file system.
                string TempDestinationFolderPath = "";
                // File name stem for the final PDF. It is reloaded from selectedItemsName at the
                // top of every pass, so a "_n" suffix added for one party never carries over to
                // the next.
                string strPartyName = "";
                // Fixed suffix appended to the running count in the progress label on every pass.
                string strExportStatus = "";
                // A relative path until it is combined with the output folder. It only matters
                // when the output folder is the user's Documents folder.
                string strOutputFolder = "";
                // Relative temp path built from the bracketed text of cmbCombo3 and the text of
                // cmbCombo1. It is rooted under the output folder only in the Documents case.
                string strHoldingFolder = "";
                // Folder that receives the signed PDFs in Export mode. In Printer mode it stays
                // empty and is never read.
                string strDestinationFolder = "";

                // Number of IDs to process. It is set once from selectedItemsText.Length and shown
                // as the denominator of the progress label.
                long lngTotalFile = 0;
                // Running count of finished parties. It is bumped only after a party's file has
                // been written and its temp PDF deleted, so it never counts a party that failed
                // part way.
                long lngCountFile = 0;

                // Shared index into selectedItemsName. It first counts ticked grid rows while
                // names are collected, then is reset and advanced once per foreach pass so each ID
                // picks up the name stored at its own position.
                int intCount = 0;
                // True means the names still have to be read from the grid. The temp-table branch
                // sets it to false because it fills the names itself.
                bool blnSelection = true;
                // Receives the temp selection table's rows when that table is used. Otherwise it
                // stays an empty DataSet and is not read.
                var ds2 = new DataSet();

                //---------for Signature
                string strSource = "";
                // Full path of the signed PDF for the current party, rebuilt on every Export pass
                // after the name collision check.
                string strDestinationFile = "";
                //------------------------
                string[] selectedItemsText = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription).Split(',');
                // Sized to match the ID array so that index i of both arrays refers to the same
                // party. If the generated ID string is empty, Split still returns one element, an
                // empty string, so both arrays have length 1, never 0.
                string[] selectedItemsName = new string[selectedItemsText.Length];

                // This is a form field that the Screen branch reads later. Clearing it first means
                // a list left over from an earlier run can never reach the queries, and both
                // branches below give it a new value.
                strSelectedGridItemsWithSearch = "";

                // The temp selection table is used when it holds more rows than the grid has
                // ticked IDs. That table can carry items chosen across searches. Otherwise the
                // grid's own ticked IDs are used. Since the table must then have at least two
                // rows, the comma-trimming loop below never runs on an empty list.
                if (dmlService.J_ReturnNoOfRows("SELECT Count(*) FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, J_QueryType.DirectQuery) > Convert.ToInt64(selectedItemsText.Length))
                {
                    // Worked case: with 2 ticked IDs in the grid and 5 rows in the temp table,
                    // this branch runs and 5 certificates are produced. With 2 rows in the table
                    // and 2 ticked IDs, the grid path runs instead, because the comparison is a
                    // strict greater-than.
                    ds2 = new DataSet();

                    // The query has no ORDER BY, so the IDs come in whatever order the database
                    // returns. The ID and the name are taken from the same row on each iteration,
                    // so they stay paired whatever that order is.
                    strSQL = "SELECT ITEM_ID, ITEM_DETAIL, ITEM_NAME FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED;
                    ds2 = dmlService.J_ExecSqlReturnDataSet(strSQL);
                    // The IDs and names now come from the temp table, so the grid scan below must
                    // be skipped. Skipping it keeps the two arrays in the same order.
                    blnSelection = false;

                    // Both arrays are replaced with new ones sized to the temp table's row count.
                    // The grid-sized arrays created above are discarded along with any slots they
                    // had.
                    selectedItemsText = new string[ds2.Tables[0].Rows.Count];
                    selectedItemsName = new string[ds2.Tables[0].Rows.Count];

                    // Walks every temp-table row once, building the comma list and filling both
                    // arrays at the same index.
                    for (int i = 0; i <= ds2.Tables[0].Rows.Count - 1; i++)
                    {
                        // Each ID is appended with a trailing comma. For IDs 5 and 9 the string
                        // grows from "" to "5," to "5,9,", and the comma that is left over is
                        // trimmed after the loop.
                        strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch + Convert.ToString(ds2.Tables[0].Rows[i]["ITEM_ID"]) + ",";
                        // Each single ID becomes the value of s in the per-party loop, so every
                        // Printer/Export pass is filtered to exactly this one party.
                        selectedItemsText[i] = Convert.ToString(ds2.Tables[0].Rows[i]["ITEM_ID"]);
                        // Names from the temp table are cut to 10 characters by J_Left. This keeps
                        // file names short, and the collision loop further down also trims to 10.
                        selectedItemsName[i] = cmnService.J_Left(Convert.ToString(ds2.Tables[0].Rows[i]["ITEM_NAME"]), 10);
                    }

                    // Drops the trailing comma left by the loop. For example, "5,9," becomes
                    // "5,9", which can be placed inside an SQL IN list.
                    strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch.Substring(0, strSelectedGridItemsWithSearch.Length - 1);
                }
                else
                {
                    // In the grid path the list comes straight from the grid helper, the same call
                    // that produced selectedItemsText, so the Screen query and the per-party loop
                    // work from the same set of IDs.
                    strSelectedGridItemsWithSearch = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription);
                }

                // Printer and Export share the folder setup, the query building and the report
                // export. They differ only in whether the temp PDF is signed into
                // strDestinationFolder or copied unsigned into the output folder.
                if (rbnPrinter.Checked || rbnExport.Checked)
                {
                    //-------------------check starting
                    if (blnSelection)
                    {
                        // The scan runs only in the grid path. A row counts as ticked only when
                        // column 0 holds a value that converts to true, so a null cell is skipped
                        // before Convert.ToBoolean runs.
                        foreach (DataGridViewRow chkrows in grdvNewDescription.Rows)
                        {
                            // Column 0 is the tick box and column 3 is the party name. Ticked rows
                            // are read top to bottom, so each name lines up with the ID at the
                            // same index in selectedItemsText, as long as
                            // J_GenerateDataGridViewSelectedId walks the rows in the same order.
                            if (chkrows.Cells[0].Value != null && Convert.ToBoolean(chkrows.Cells[0].Value))
                            {
                                // The name is stored at the position equal to the number of ticked
                                // rows seen so far. The first ticked row goes to slot 0, the
                                // second to slot 1, and so on.
                                selectedItemsName[intCount] = chkrows.Cells[3].Value.ToString();
                                // After the scan, intCount equals the number of ticked rows, which
                                // should equal the length of selectedItemsText.
                                intCount++;
                            }
                        }
                    }
                    // intCount is reset because the loop below reuses it as the index that pairs
                    // each ID with its party name.
                    intCount = 0;

                    // Splitting on '[' and ']' leaves the text inside the brackets at index 1. For
                    // example, "AY [X]" gives { "AY ", "X", "" }. If the combo text has no '[',
                    // index 1 does not exist. The IndexOutOfRangeException ends the run through
                    // the catch block.
                    var strAssessmentYear = cmbCombo3.Text.Split('[', ']');
                    // Environment.SpecialFolder.Personal resolves to the user's Documents folder.
                    // The comparisons below use exact string equality, so a chosen path that
                    // differs only by a trailing backslash or letter case is treated as a
                    // different, non-Documents folder.
                    string strDefault = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                    // A relative path such as "X_Q1\Form16A[27Q]\Temp". It is only rooted under
                    // the output folder below.
                    strHoldingFolder = Path.Combine(strAssessmentYear[1] + "_" + cmbCombo1.Text, Path.Combine("Form16A[27Q]", "Temp"));

                    // When the output folder is the user's Documents folder, the temp folder goes
                    // into a year-and-quarter subtree so Documents stays uncluttered. Any other
                    // output folder gets a plain "Temp" subfolder.
                    if (strDefault == txtOutputFolderPath.Text)
                        TempDestinationFolderPath = Path.Combine(txtOutputFolderPath.Text, strHoldingFolder);
                    else
                        TempDestinationFolderPath = Path.Combine(txtOutputFolderPath.Text, "Temp");

                    // Only Export needs a separate destination. Printer copies straight into the
                    // output folder shown in the text box.
                    if (rbnExport.Checked)
                    {
                        // Export writes the signed PDFs into a year-and-quarter subfolder of
                        // Documents. For any other output folder, it writes straight into the
                        // chosen folder.
                        strOutputFolder = Path.Combine(strAssessmentYear[1] + "_" + cmbCombo1.Text, "Form16A-27Q");

                        // Under Documents the destination becomes Documents\<bracket
                        // text>_<cmbCombo1 text>\Form16A-27Q. Otherwise it is the chosen folder
                        // itself, which may already contain files from earlier runs.
                        if (strDefault == txtOutputFolderPath.Text)
                            strDestinationFolder = Path.Combine(txtOutputFolderPath.Text, strOutputFolder);
                        else
                            strDestinationFolder = txtOutputFolderPath.Text;

                        // An existing destination under Documents is deleted recursively, but only
                        // after the user answers Yes. Answering No ends the method before any
                        // file or folder is touched. A chosen output folder keeps its files.
                        if (strDefault == txtOutputFolderPath.Text && Directory.Exists(strDestinationFolder))
                        {
                            // Answering No here returns before the temp folder is checked, so
                            // nothing on disk has changed yet. Answering Yes deletes the whole
                            // year-and-quarter Form16A-27Q folder with everything in it.
                            if (cmnService.J_UserMessage("A folder with same name already exists\nDo you want to replace it ?", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;
                            else
                                Directory.Delete(strDestinationFolder, true);
                        }
                    }
                    // For either output an existing temp folder is removed recursively once
                    // confirmed. This happens before the temp folder is created again.
                    if (Directory.Exists(TempDestinationFolderPath))
                    {
                        // This second prompt can appear right after the first one when both
                        // folders exist. Answering No here leaves the destination folder already
                        // deleted by the first prompt.
                        if (cmnService.J_UserMessage("A folder with same name already exists\nDo you want to replace it ?", MessageBoxButtons.YesNo) == DialogResult.No)
                            return;
                        else
                            Directory.Delete(TempDestinationFolderPath, true);
                    }

                    // The total comes from the final ID array, so in the temp-table path it counts
                    // the table rows rather than the ticked grid rows.
                    lngTotalFile = selectedItemsText.Length;
                    // The label is cleared before the batch starts so no text from an earlier run
                    // is shown.
                    lblExportPDFStatus.Text = "";
                    // Fixed suffix used in every progress update inside the loop.
                    strExportStatus = "PDF(S) Processed...";

                    // The temp folder has to be created after the deletions above. Otherwise they
                    // could remove it again.
                    Directory.CreateDirectory(TempDestinationFolderPath);

                    // Declared without a value. Both branches below assign it, which satisfies C#
                    // definite assignment before it is passed to Create_Signature.
                    PDFSign objSignature5;

                    // Export must have a destination folder and a loaded certificate before the
                    // first report is built. Printer needs neither of them.
                    if (rbnExport.Checked)
                    {
                        strSource = txtSignaturePath.Text;
                        // Directory.CreateDirectory also creates any missing parent folders and
                        // does nothing when the folder already exists, as it does when the
                        // destination is the chosen output folder itself.
                        Directory.CreateDirectory(strDestinationFolder);

                        // The signature certificate is loaded once for the whole batch. A null
                        // result ends the method before any certificate is generated, but after
                        // the folders above were already deleted and created.
                        objSignature5 = ReturnDSC(txtSignaturePath.Text.Trim(), txtSignaturePassword.Text.Trim());

                        // Returning here leaves the freshly created temp and destination folders
                        // in place, both empty.
                        if (objSignature5 == null) return;
                    }
                    else
                    {
                        // Printer output copies the unsigned PDFs, so no signature object is
                        // needed.
                        objSignature5 = null;
                    }


                    // Each s is a single party ID. Every query below filters with "PARTY_ID IN
                    // (s)", so each pass yields exactly one certificate file.
                    foreach (string s in selectedItemsText)
                    {
                        // The foreach variable s and intCount move forward together, once per
                        // pass. The name picked here is therefore the one stored at the same index
                        // as s.
                        strPartyName = selectedItemsName[intCount];

                        // The main report query returns one row per party, challan and section,
                        // with the tax deposited summed into DEDUCTEE_TOTAL. Nullable address
                        // columns pass through J_SQLDBFormat with NullCheck. The footer text has
                        // its single quotes doubled so it can sit inside a SQL string literal.
                        strQueryString =
                            "SELECT " +
                            "       TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID, " +
                            "       TRN_COMPANY_INFO.COMPANY_NAME        AS COMPANY_NAME, " +
                            "       TRN_COMPANY_INFO.TAN_NO              AS TAN_NO, " +
                            "       TRN_COMPANY_INFO.PAN_NO              AS PAN_NO, " +
                            "       TRN_COMPANY_INFO.ADDRESS1            AS ADDRESS1, " +
                            cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS2, " +
                            cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS3, " +
                            cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS4, " +
                            cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS5, " +
                            "       TRN_COMPANY_INFO.STATE_ID            AS STATE_ID, " +
                            "       MST_STATE.STATE_NAME                 AS STATE_NAME, " +
                            "       TRN_COMPANY_INFO.PIN_CODE            AS PIN_CODE, " +
                            "       TRN_COMPANY_INFO.PHONE               AS PHONE, " +
                            "       TRN_COMPANY_INFO.STD                 AS STD, " +
                            "       TRN_COMPANY_INFO.EMAIL               AS EMAIL, " +
                            cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_ADDRESS", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_ADDRESS, " +
                            cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_CITY", J_ColumnType.String, J_SQLColFormat.NullCheck) + "    AS CIT_TDS_CITY, " +
                            cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_PINCODE", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_PINCODE, " +
                            cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_NAME, " +
                            cmnService.J_SQLDBFormat("MST_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME, " +
                            cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION, " +
                            "       MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR, " +
                            "       MST_ASSESSMENT.START_DATE           AS START_DATE, " +
                            "       MST_ASSESSMENT.END_DATE             AS END_DATE, " +
                            "       MST_DEDUCTEE.DEDUCTEE_ID            AS DEDUCTEE_ID, " +
                            "       MST_DEDUCTEE.DEDUCTEE_CODE          AS DEDUCTEE_CODE, " +
                            "       MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME, " +
                            "       MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN, " +
                            "       MST_DEDUCTEE.ADDRESS1               AS D_ADDRESS1, " +
                            cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS2, " +
                            cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS3, " +
                            cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS4, " +
                            cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS5, " +
                            cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " AS D_STATE_ID, " +
                            cmnService.J_SQLDBFormat("MST_STATE_D.STATE_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS D_STATE_NAME, " +
                            "       MST_DEDUCTEE.PIN_CODE               AS D_PIN_CODE, " +
                            "       MST_DEDUCTEE.MOBILE_NO              AS D_MOBILE_NO, " +
                            "       MST_DEDUCTEE.EMAIL                  AS D_EMAIL, " +
                            "       TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
                            "       TRN_DEDUCTEE_DETAILS.SECTION_ID     AS SECTION_ID, " +
                            "       TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE, " +
                            "       TRN_CHALLAN.BSR_CODE                AS BSR_CODE, " +
                            "       TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO, " +
                            "       TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO, " +
                            "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID, " +
                            "       SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
                            "       TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY," +
                            "'" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION.ToString() + "' " + "AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION," +
                            "'" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION.ToString() + "' " + "AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION," +
                            "'" + Convert.ToString(TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_TEXT).Replace("'", "''") + "' " + "         AS CERTIFICATE_SECOND_FOOTER_TEXT" +
                            " FROM   ((((((((TRN_COMPANY_INFO " +
                            "INNER JOIN MST_COMPANY ON TRN_COMPANY_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID) " +
                            "INNER JOIN MST_STATE ON TRN_COMPANY_INFO.STATE_ID = MST_STATE.STATE_ID) " +
                            "INNER JOIN TRN_BASIC_INFO ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) " +
                            "INNER JOIN MST_ASSESSMENT ON TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID) " +
                            "INNER JOIN TRN_CHALLAN ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID) " +
                            "INNER JOIN TRN_DEDUCTEE_DETAILS ON TRN_CHALLAN.CHALLAN_ID = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                            "INNER JOIN MST_DEDUCTEE ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) " +
                            "LEFT JOIN MST_STATE AS MST_STATE_D ON MST_DEDUCTEE.STATE_ID = MST_STATE_D.STATE_ID) " +
                            "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID          = " + lngBasicInfoID + " AND " +
                            "    TRN_DEDUCTEE_DETAILS.PARTY_ID IN " +
                            "    (" + s + ") " +
                            "GROUP BY TRN_COMPANY_INFO.COMPANY_ID, " +
                            "       TRN_COMPANY_INFO.COMPANY_NAME, " +
                            "       TRN_COMPANY_INFO.TAN_NO, " +
                            "       TRN_COMPANY_INFO.PAN_NO, " +
                            "       TRN_COMPANY_INFO.ADDRESS1, " +
                            "       TRN_COMPANY_INFO.ADDRESS2, " +
                            "       TRN_COMPANY_INFO.ADDRESS3, " +
                            "       TRN_COMPANY_INFO.ADDRESS4, " +
                            "       TRN_COMPANY_INFO.ADDRESS5, " +
                            "       TRN_COMPANY_INFO.STATE_ID, " +
                            "       MST_STATE.STATE_NAME, " +
                            "       TRN_COMPANY_INFO.PIN_CODE, " +
                            "       TRN_COMPANY_INFO.PHONE, " +
                            "       TRN_COMPANY_INFO.STD, " +
                            "       TRN_COMPANY_INFO.EMAIL, " +
                            "       MST_COMPANY.CIT_TDS_ADDRESS, " +
                            "       MST_COMPANY.CIT_TDS_CITY, " +
                            "       MST_COMPANY.CIT_TDS_PINCODE, " +
                            "       TRN_COMPANY_INFO.PERSON_NAME, " +
                            "       MST_COMPANY.FATHER_NAME, " +
                            "       TRN_COMPANY_INFO.DESIGNATION, " +
                            "       MST_ASSESSMENT.ASST_YEAR, " +
                            "       MST_ASSESSMENT.START_DATE, " +
                            "       MST_ASSESSMENT.END_DATE, " +
                            "       MST_DEDUCTEE.DEDUCTEE_ID, " +
                            "       MST_DEDUCTEE.DEDUCTEE_CODE, " +
                            "       MST_DEDUCTEE.DEDUCTEE_NAME, " +
                            "       MST_DEDUCTEE.DEDUCTEE_PAN, " +
                            "       MST_DEDUCTEE.ADDRESS1, " +
                            "       MST_DEDUCTEE.ADDRESS2, " +
                            "       MST_DEDUCTEE.ADDRESS3, " +
                            "       MST_DEDUCTEE.ADDRESS4, " +
                            "       MST_DEDUCTEE.ADDRESS5, " +
                            "       MST_DEDUCTEE.STATE_ID, " +
                            "       MST_STATE_D.STATE_NAME, " +
                            "       MST_DEDUCTEE.PIN_CODE, " +
                            "       MST_DEDUCTEE.MOBILE_NO, " +
                            "       MST_DEDUCTEE.EMAIL, " +
                            "       TRN_CHALLAN.CHALLAN_ID, " +
                            "       TRN_DEDUCTEE_DETAILS.SECTION_ID, " +
                            "       TRN_CHALLAN.DEPOSIT_DATE, " +
                            "       TRN_CHALLAN.BSR_CODE, " +
                            "       TRN_CHALLAN.CHALLAN_NO, " +
                            "       TRN_CHALLAN.TRANSFER_VOUCHER_NO, " +
                            "       TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                            "       TRN_CHALLAN.BOOK_ENTRY " +
                            "ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID, " +
                            "       TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE " +
                            "       ";


                        // Individual payment rows for the party, in payment-date order, feeding
                        // the payment summary subreport.
                        var strSQL0 =
                            "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID," +
                            "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID," +
                            "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," +
                            "       MST_SECTION.SECTION_ID              AS SECTION_ID," +
                            "       MST_SECTION.SECTION_NO              AS SECTION_NO," +
                            "       MST_SECTION.SECTION_NAME            AS SECTION_NAME," +
                            "       MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION," +
                            "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE" + " FROM   TRN_BASIC_INFO," +
                            "       TRN_CHALLAN," +
                            "       TRN_DEDUCTEE_DETAILS," +
                            "       MST_SECTION" +
                            " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID" +
                            "    AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID" +
                            "    AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID" +
                            "    AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                            "    AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + s + ")" +
                            "    ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";


                        // Amounts summed per party and section within this return, together with
                        // the quarter and receipt number, for the challan details subreport.
                        var strSQL1 = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS PARTY_ID, " + "                TRN_DEDUCTEE_DETAILS.SECTION_ID                AS SECTION_ID, " + "                TRN_BASIC_INFO.QTR                             AS QTR, " + "                TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO, " + "                SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT, " + "                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT" + "          FROM   TRN_BASIC_INFO, " + "                TRN_CHALLAN, " + "                TRN_DEDUCTEE_DETAILS" + "          WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID" + "          AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID" + "          AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + "          AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + s + ")" + "          GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID, " + "                TRN_DEDUCTEE_DETAILS.SECTION_ID, " + "                TRN_BASIC_INFO.RECEIPT_NO, " + "                TRN_BASIC_INFO.QTR, " + "                TRN_BASIC_INFO.RECEIPT_NO";


                        // Only challans with BOOK_ENTRY = 1, summed per challan and section. The
                        // query below selects BOOK_ENTRY = 0, so each challan feeds exactly one of
                        // the two subreports.
                        var strSQL2 = "SELECT  MST_COMPANY.COMPANY_ID          AS COMPANY_ID," + "                               MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID," + "                               TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," + "                               TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID," + "                               TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," + "                               TRN_CHALLAN.BSR_CODE            AS BSR_CODE," + "                               TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," + "                               TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," + "                               TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID," + "                               SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," + "                               TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY" + "                         FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO" + "                                    ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)" + "                                INNER JOIN TRN_CHALLAN" + "                                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)" + "                                INNER JOIN TRN_DEDUCTEE_DETAILS" + "                                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" + "                                INNER JOIN MST_DEDUCTEE" + "                                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)" + "                          WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1" + "                          AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + "                          AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + s + ")" + "                          GROUP BY MST_COMPANY.COMPANY_ID," + "                                MST_DEDUCTEE.DEDUCTEE_ID," + "                                TRN_CHALLAN.CHALLAN_ID," + "                                TRN_DEDUCTEE_DETAILS.SECTION_ID," + "                                TRN_CHALLAN.DEPOSIT_DATE," + "                                TRN_CHALLAN.BSR_CODE," + "                                TRN_CHALLAN.CHALLAN_NO," + "                                TRN_CHALLAN.TRANSFER_VOUCHER_NO," + "                                TRN_DEDUCTEE_DETAILS.PARTY_ID," + "                                TRN_CHALLAN.BOOK_ENTRY" + "                          ORDER BY MST_DEDUCTEE.DEDUCTEE_ID," + "                                TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE" + "                                ";


                        // The same payment rows as strSQL0, plus the party name, PAN and
                        // assessment year, for the annexure subreport.
                        var strSQL3 = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID," +
                                      "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID," +
                                      "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," +
                                      "       MST_SECTION.SECTION_ID              AS SECTION_ID," +
                                      "       MST_SECTION.SECTION_NO              AS SECTION_NO," +
                                      "       MST_SECTION.SECTION_NAME            AS SECTION_NAME," +
                                      "       MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION," +
                                      "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE," +
                                      "       MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME," +
                                      "       MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN," +
                                      "       MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR" +
                                      " FROM   TRN_BASIC_INFO," +
                                      "       TRN_CHALLAN," +
                                      "       TRN_DEDUCTEE_DETAILS," +
                                      "       MST_SECTION," +
                                      "       MST_DEDUCTEE," +
                                      "       MST_ASSESSMENT" +
                                      " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID" +
                                      "    AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID" +
                                      "    AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID" +
                                      "    AND    TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID" +
                                      "    AND    TRN_BASIC_INFO.ASST_ID           = MST_ASSESSMENT.ASST_ID" +
                                      "    AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                                      "    AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + s + ")" +
                                      "    ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";


                        // Counterpart of strSQL2 for challans with BOOK_ENTRY = 0.
                        var strSQL4 = "SELECT  MST_COMPANY.COMPANY_ID           AS COMPANY_ID," +
                                      "                                MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID," +
                                      "                                TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," +
                                      "                                TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID," +
                                      "                                TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," +
                                      "                                TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                                      "                                TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," +
                                      "                                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," +
                                      "                                TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID," +
                                      "                                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," +
                                      "                                TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY" +
                                      "                          FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO" +
                                      "                                     ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)" +
                                      "                                 INNER JOIN TRN_CHALLAN" +
                                      "                                      ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)" +
                                      "                                 INNER JOIN TRN_DEDUCTEE_DETAILS" +
                                      "                                     ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
                                      "                                 INNER JOIN MST_DEDUCTEE" +
                                      "                                      ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)" +
                                      "                           WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0" +
                                      "                           AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + "                           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + s + ")" +
                                      "                           GROUP BY MST_COMPANY.COMPANY_ID," +
                                      "                                 MST_DEDUCTEE.DEDUCTEE_ID," +
                                      "                                 TRN_CHALLAN.CHALLAN_ID," +
                                      "                                 TRN_DEDUCTEE_DETAILS.SECTION_ID," +
                                      "                                 TRN_CHALLAN.DEPOSIT_DATE," +
                                      "                                 TRN_CHALLAN.BSR_CODE," +
                                      "                                 TRN_CHALLAN.CHALLAN_NO," +
                                      "                                 TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                                      "                                 TRN_DEDUCTEE_DETAILS.PARTY_ID," +
                                      "                                 TRN_CHALLAN.BOOK_ENTRY" +
                                      "                           ORDER BY MST_DEDUCTEE.DEDUCTEE_ID," +
                                      "                                 TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE";

                        // A fresh report object is built for every party. It is closed and
                        // disposed at the end of each pass so the report engine does not hold
                        // documents open across the batch.
                        rptcls = new crCertForm16A27Q();

                        // rptcls is a form field, and the cast exposes the ReportDefinition and
                        // subreport API of the ReportDocument that crCertForm16A27Q derives from.
                        // do1 and rptcls refer to the same object, so the values set through do1
                        // are exported through rptcls.
                        ReportDocument do1 = (ReportDocument)rptcls;

                        // Sections[2] and the text object names must match the crCertForm16A27Q
                        // layout. A missing name or a wrong section index throws, and the catch
                        // block ends the batch.
                        TextObject objText = (TextObject)do1.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                        // The start date text comes from TdsMan.T_ReturnQuarterStartDate, given
                        // the texts of cmbCombo2 and cmbCombo1. It is the same for every party in
                        // the batch.
                        objText.Text = TdsMan.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text);

                        // Filled the same way as the start date, with the same two combo texts, so
                        // both dates always come from the same selection.
                        objText = (TextObject)do1.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                        objText.Text = TdsMan.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text);

                        // The place and date texts are copied from txtTextBox1 and txtTextBox2
                        // exactly as typed, with no check or formatting.
                        objText = (TextObject)do1.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                        objText.Text = txtTextBox1.Text;

                        // Any date format the user types in txtTextBox2 reaches the certificate
                        // unchanged.
                        objText = (TextObject)do1.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                        objText.Text = txtTextBox2.Text;

                        // The designation and the person name come from the same TRN_COMPANY_INFO
                        // row as the company block of the main query, since both filter on
                        // lngBasicInfoID.
                        objText = (TextObject)do1.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
                        // Designation and person name are read again for every party even though
                        // they depend only on lngBasicInfoID.
                        objText.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));

                        // Convert.ToString turns a null or DBNull scalar into an empty string, so
                        // a missing person name shows as blank on the certificate.
                        objText = (TextObject)do1.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
                        objText.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));

                        // The subreport names must match those in the report file exactly. Each
                        // subreport gets the first table of its query's result.
                        do1.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL0).Tables[0]);
                        // The challan details subreport gets per-section totals together with the
                        // return's quarter and receipt number.
                        do1.OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL1).Tables[0]);
                        // Book-entry challans only. The next-but-one subreport gets the other
                        // challans, so no challan amount appears in both.
                        do1.OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL2).Tables[0]);
                        // The annexure subreport receives the payment rows together with the party
                        // name, PAN and assessment year.
                        do1.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL3).Tables[0]);
                        // Challans with BOOK_ENTRY = 0, from strSQL4, in the same layout as the
                        // book-entry subreport.
                        do1.OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL4).Tables[0]);

                        // The export writes "<s>.pdf" into the temp folder. If it fails, the
                        // method stops. Directory.Delete here is non-recursive, so it only
                        // succeeds while the temp folder is still empty, which holds because each
                        // earlier PDF was removed at the end of its pass.
                        if (rptService.J_ExportReport(ref rptcls, this, strQueryString, "pdf", s, TempDestinationFolderPath) == false)
                        {
                            // This delete is non-recursive. It succeeds only when the failed
                            // export left nothing behind in the temp folder.
                            Directory.Delete(TempDestinationFolderPath);
                            // Focus is moved to the output folder box, the field most likely to
                            // need changing after an export failure.
                            txtOutputFolderPath.Select();
                            // The report object built for this pass is not closed on this path.
                            // The return leaves right after the cleanup above.
                            return;
                        }

                        // The page count is read so the signing call knows how many pages the
                        // certificate has.
                        PdfReader pdfReader = new PdfReader(Path.Combine(TempDestinationFolderPath, s + ".pdf"));
                        // iTextSharp's PdfReader opens the exported file, and NumberOfPages gives
                        // its page count. The count is passed to Create_Signature as its last
                        // argument.
                        int lngNumberOfPages = pdfReader.NumberOfPages;

                        // Export signs from the temp PDF straight into the destination. The
                        // unsigned copy never reaches the output folder in this mode.
                        if (rbnExport.Checked)
                        {
                            // The signed file is named after the party name, not the ID. In the
                            // temp-table path that name was cut to 10 characters.
                            int intSignedCount = 0;
                            // The name is checked against files already in the destination, and
                            // that includes files written earlier in this same batch. Two parties
                            // with the same name therefore get separate files, because the first
                            // one is on disk by the time the second is checked.
                            while (cmnService.J_IsFileExist(Path.Combine(strDestinationFolder, strPartyName) + ".pdf"))
                            {
                                // Counts the renaming attempts for this party only. It starts
                                // again at 0 for every party.
                                intSignedCount++;
                                // Worked case: "ABCDEFGHIJKL" taken gives "ABCDEFGHIJ_1". If that
                                // is taken too, its first 10 characters are "ABCDEFGHIJ" again, so
                                // the next try is "ABCDEFGHIJ_2" and not "ABCDEFGHIJ_1_2".
                                strPartyName = strPartyName.Substring(0, Math.Min(10, strPartyName.Length)) + "_" + intSignedCount;
                            }
                            // The final name is built only after the loop has found a free
                            // candidate, so the signing call never targets a file that was already
                            // there.
                            strDestinationFile = Path.Combine(strDestinationFolder, strPartyName) + ".pdf";

                            // The certificate object, the unsigned source, the free destination
                            // path, the password text and the page count are passed in together.
                            // The four numbers in between are the same for every file.
                            if (Create_Signature(objSignature5, Path.Combine(TempDestinationFolderPath, s + ".pdf"), strDestinationFile, txtSignaturePassword.Text, 400, 10, 100, 50, lngNumberOfPages) == false)
                            {
                                // The unsigned temp PDF is removed first so that the non-recursive
                                // folder delete that follows can succeed.
                                File.Delete(Path.Combine(TempDestinationFolderPath, s) + ".pdf");
                                // The file delete on the line above has just emptied the temp
                                // folder, so this non-recursive delete can succeed.
                                Directory.Delete(TempDestinationFolderPath);
                                // Focus is moved to the signature path box so the user can correct
                                // the certificate details.
                                txtSignaturePath.Select();
                                // Signed files already written for earlier parties stay in the
                                // destination folder after this return.
                                return;
                            }
                        }
                        else
                        {
                            // Local rename counter, starting at 0 for every party, so suffix
                            // numbers begin at _1 again for each new name.
                            int intFileCount = 0;

                            // Adds a numeric suffix until the name is free. For example,
                            // "ABCDEFGHIJK" taken becomes "ABCDEFGHIJ_1", then "ABCDEFGHIJ_2". A
                            // name shorter than 10 characters keeps its earlier suffix: "ABC"
                            // becomes "ABC_1", then "ABC_1_2".
                            do
                            {
                                // The body runs its own existence check, so a name that is free on
                                // the first test leaves the loop unchanged. File.Copy without an
                                // overwrite flag throws if the target exists, and this loop keeps
                                // it from ever seeing an existing target.
                                if (cmnService.J_IsFileExist(Path.Combine(txtOutputFolderPath.Text, strPartyName) + ".pdf"))
                                {
                                    // Incremented only when a collision is found, so the suffix
                                    // counts collisions rather than loop passes.
                                    intFileCount++;
                                    // The 10-character cut applies to the current candidate,
                                    // suffix included. That is why short names pile up suffixes
                                    // while long names keep replacing theirs.
                                    strPartyName = strPartyName.Substring(0, Math.Min(10, strPartyName.Length)) + "_" + intFileCount;
                                }
                            }

                            while (cmnService.J_IsFileExist(Path.Combine(txtOutputFolderPath.Text, strPartyName) + ".pdf"));

                            // Printer output copies the unsigned PDF directly into the chosen
                            // output folder, never into the year-and-quarter subtree.
                            File.Copy(Path.Combine(TempDestinationFolderPath, s) + ".pdf", Path.Combine(txtOutputFolderPath.Text, strPartyName) + ".pdf");
                        }

                        // The temp PDF must be removed on every pass. The final non-recursive
                        // Directory.Delete needs the temp folder to be empty.
                        File.Delete(Path.Combine(TempDestinationFolderPath, s) + ".pdf");

                        // Counted only after the temp PDF is gone, so the shown count matches the
                        // number of files finished.
                        lngCountFile++;
                        // Progress shown as done/total, for example "3/10  PDF(S) Processed...".
                        lblExportPDFStatus.Text = Convert.ToString(lngCountFile) + @"/" + Convert.ToString(lngTotalFile) + @"  " + strExportStatus;
                        // Kept visible on every pass because the final step of the method hides it
                        // again.
                        lblExportPDFStatus.Visible = true;

                        // The report document is closed before the underlying component is
                        // disposed. Both act on the same object that do1 and rptcls point to.
                        do1.Close();
                        ((Component)rptcls).Dispose();
                        // Moves to the party name that belongs with the next ID.
                        intCount++;
                    }

                    // Set after the last pass. The loop has only run to completion if no party
                    // returned early.
                    lblExportPDFStatus.Text = "All PDF Exported";
                    // Reset to zero so a later run starts counting from the beginning, even though
                    // the counter is a local variable.
                    lngCountFile = 0;

                    // Succeeds only because every temp PDF was already deleted inside the loop.
                    Directory.Delete(TempDestinationFolderPath);
                    // The label is hidden straight after the final text is set, once the temp
                    // folder has been removed.
                    lblExportPDFStatus.Visible = false;
                    // Opens the chosen output folder in Windows Explorer once the batch is done.
                    Process.Start(txtOutputFolderPath.Text);
                }
                else if (rbnScreen.Checked)
                {
                    // Screen preview builds one report covering every selected party, using the
                    // full comma-separated ID list instead of one ID per pass.
                    rptcls = new crCertForm16A27Q();

                    // The same query as the per-party export, but filtered by the whole selection
                    // list.
                    strQueryString =
                        "SELECT " +
                        "       TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID, " +
                        "       TRN_COMPANY_INFO.COMPANY_NAME        AS COMPANY_NAME, " +
                        "       TRN_COMPANY_INFO.TAN_NO              AS TAN_NO, " +
                        "       TRN_COMPANY_INFO.PAN_NO              AS PAN_NO, " +
                        "       TRN_COMPANY_INFO.ADDRESS1            AS ADDRESS1, " +
                        cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS2, " +
                        cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS3, " +
                        cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS4, " +
                        cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS5, " +
                        "       TRN_COMPANY_INFO.STATE_ID            AS STATE_ID, " +
                        "       MST_STATE.STATE_NAME                 AS STATE_NAME, " +
                        "       TRN_COMPANY_INFO.PIN_CODE            AS PIN_CODE, " +
                        "       TRN_COMPANY_INFO.PHONE               AS PHONE, " +
                        "       TRN_COMPANY_INFO.STD                 AS STD, " +
                        "       TRN_COMPANY_INFO.EMAIL               AS EMAIL, " +
                        cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_ADDRESS", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_ADDRESS, " +
                        cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_CITY", J_ColumnType.String, J_SQLColFormat.NullCheck) + "    AS CIT_TDS_CITY, " +
                        cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_PINCODE", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_PINCODE, " +
                        cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_NAME, " +
                        cmnService.J_SQLDBFormat("MST_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME, " +
                        cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION, " +
                        "       MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR, " +
                        "       MST_ASSESSMENT.START_DATE           AS START_DATE, " +
                        "       MST_ASSESSMENT.END_DATE             AS END_DATE, " +
                        "       MST_DEDUCTEE.DEDUCTEE_ID            AS DEDUCTEE_ID, " +
                        "       MST_DEDUCTEE.DEDUCTEE_CODE          AS DEDUCTEE_CODE, " +
                        "       MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME, " +
                        "       MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN, " +
                        "       MST_DEDUCTEE.ADDRESS1               AS D_ADDRESS1, " +
                        cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS2, " +
                        cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS3, " +
                        cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS4, " +
                        cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + "  AS D_ADDRESS5, " +
                        cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " AS D_STATE_ID, " +
                        cmnService.J_SQLDBFormat("MST_STATE_D.STATE_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS D_STATE_NAME, " +
                        "       MST_DEDUCTEE.PIN_CODE               AS D_PIN_CODE, " +
                        "       MST_DEDUCTEE.MOBILE_NO              AS D_MOBILE_NO, " +
                        "       MST_DEDUCTEE.EMAIL                  AS D_EMAIL, " +
                        "       TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID, " +
                        "       TRN_DEDUCTEE_DETAILS.SECTION_ID     AS SECTION_ID, " +
                        "       TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE, " +
                        "       TRN_CHALLAN.BSR_CODE                AS BSR_CODE, " +
                        "       TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO, " +
                        "       TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO, " +
                        "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID, " +
                        "       SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
                        "       TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY," +
                        "'" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION.ToString() + "' " + "AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION," +
                        "'" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION.ToString() + "' " + "AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION," +
                        "'" + Convert.ToString(TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_TEXT).Replace("'", "''") + "' " + "         AS CERTIFICATE_SECOND_FOOTER_TEXT" +
                        " FROM   ((((((((TRN_COMPANY_INFO " +
                        "INNER JOIN MST_COMPANY ON TRN_COMPANY_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID) " +
                        "INNER JOIN MST_STATE ON TRN_COMPANY_INFO.STATE_ID = MST_STATE.STATE_ID) " +
                        "INNER JOIN TRN_BASIC_INFO ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) " +
                        "INNER JOIN MST_ASSESSMENT ON TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID) " +
                        "INNER JOIN TRN_CHALLAN ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID) " +
                        "INNER JOIN TRN_DEDUCTEE_DETAILS ON TRN_CHALLAN.CHALLAN_ID = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                        "INNER JOIN MST_DEDUCTEE ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) " +
                        "LEFT JOIN MST_STATE AS MST_STATE_D ON MST_DEDUCTEE.STATE_ID = MST_STATE_D.STATE_ID) " +
                        "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID          = " + lngBasicInfoID + " AND " +
                        "    TRN_DEDUCTEE_DETAILS.PARTY_ID IN " +
                        "    (" + strSelectedGridItemsWithSearch + ") " +
                        "GROUP BY TRN_COMPANY_INFO.COMPANY_ID, " +
                        "       TRN_COMPANY_INFO.COMPANY_NAME, " +
                        "       TRN_COMPANY_INFO.TAN_NO, " +
                        "       TRN_COMPANY_INFO.PAN_NO, " +
                        "       TRN_COMPANY_INFO.ADDRESS1, " +
                        "       TRN_COMPANY_INFO.ADDRESS2, " +
                        "       TRN_COMPANY_INFO.ADDRESS3, " +
                        "       TRN_COMPANY_INFO.ADDRESS4, " +
                        "       TRN_COMPANY_INFO.ADDRESS5, " +
                        "       TRN_COMPANY_INFO.STATE_ID, " +
                        "       MST_STATE.STATE_NAME, " +
                        "       TRN_COMPANY_INFO.PIN_CODE, " +
                        "       TRN_COMPANY_INFO.PHONE, " +
                        "       TRN_COMPANY_INFO.STD, " +
                        "       TRN_COMPANY_INFO.EMAIL, " +
                        "       MST_COMPANY.CIT_TDS_ADDRESS, " +
                        "       MST_COMPANY.CIT_TDS_CITY, " +
                        "       MST_COMPANY.CIT_TDS_PINCODE, " +
                        "       TRN_COMPANY_INFO.PERSON_NAME, " +
                        "       MST_COMPANY.FATHER_NAME, " +
                        "       TRN_COMPANY_INFO.DESIGNATION, " +
                        "       MST_ASSESSMENT.ASST_YEAR, " +
                        "       MST_ASSESSMENT.START_DATE, " +
                        "       MST_ASSESSMENT.END_DATE, " +
                        "       MST_DEDUCTEE.DEDUCTEE_ID, " +
                        "       MST_DEDUCTEE.DEDUCTEE_CODE, " +
                        "       MST_DEDUCTEE.DEDUCTEE_NAME, " +
                        "       MST_DEDUCTEE.DEDUCTEE_PAN, " +
                        "       MST_DEDUCTEE.ADDRESS1, " +
                        "       MST_DEDUCTEE.ADDRESS2, " +
                        "       MST_DEDUCTEE.ADDRESS3, " +
                        "       MST_DEDUCTEE.ADDRESS4, " +
                        "       MST_DEDUCTEE.ADDRESS5, " +
                        "       MST_DEDUCTEE.STATE_ID, " +
                        "       MST_STATE_D.STATE_NAME, " +
                        "       MST_DEDUCTEE.PIN_CODE, " +
                        "       MST_DEDUCTEE.MOBILE_NO, " +
                        "       MST_DEDUCTEE.EMAIL, " +
                        "       TRN_CHALLAN.CHALLAN_ID, " +
                        "       TRN_DEDUCTEE_DETAILS.SECTION_ID, " +
                        "       TRN_CHALLAN.DEPOSIT_DATE, " +
                        "       TRN_CHALLAN.BSR_CODE, " +
                        "       TRN_CHALLAN.CHALLAN_NO, " +
                        "       TRN_CHALLAN.TRANSFER_VOUCHER_NO, " +
                        "       TRN_DEDUCTEE_DETAILS.PARTY_ID, " +
                        "       TRN_CHALLAN.BOOK_ENTRY " +
                        "ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID, " +
                        "       TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE " +
                        "       ";


                    // Payment rows for all selected parties together, ordered only by payment
                    // date, so the rows of different parties are interleaved in the data passed to
                    // the subreport.
                    var strSQL0 = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID," +
                             "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID," +
                             "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," +
                             "       MST_SECTION.SECTION_ID              AS SECTION_ID," +
                             "       MST_SECTION.SECTION_NO              AS SECTION_NO," +
                             "       MST_SECTION.SECTION_NAME            AS SECTION_NAME," +
                             "       MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION," +
                             "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE" + " FROM   TRN_BASIC_INFO," +
                             "       TRN_CHALLAN," +
                             "       TRN_DEDUCTEE_DETAILS," +
                             "       MST_SECTION" +
                             " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID" +
                             "    AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID" +
                             "    AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID" +
                             "    AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                             "    AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" +
                             strSelectedGridItemsWithSearch + ")" +
                             "    ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";


                    // Per-party, per-section totals across the whole selection. It feeds the same
                    // challan details subreport that the per-party path uses.
                    var strSQL1 = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS PARTY_ID, " + "                TRN_DEDUCTEE_DETAILS.SECTION_ID                AS SECTION_ID, " + "                TRN_BASIC_INFO.QTR                             AS QTR, " + "                TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO, " + "                SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT, " + "                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT" + "           FROM   TRN_BASIC_INFO, " + "                  TRN_CHALLAN, " + "                  TRN_DEDUCTEE_DETAILS" + "           WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID" + "           AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID" + "           AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + "           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")" + "           GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID, " + "                 TRN_DEDUCTEE_DETAILS.SECTION_ID, " + "                 TRN_BASIC_INFO.RECEIPT_NO, " + "                 TRN_BASIC_INFO.QTR, " + "                 TRN_BASIC_INFO.RECEIPT_NO";


                    // Book-entry challans for every selected party, ordered by deductee, section
                    // and deposit date.
                    var strSQL2 = "SELECT  MST_COMPANY.COMPANY_ID          AS COMPANY_ID," + "                               MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID," + "                               TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," + "                               TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID," + "                               TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," + "                               TRN_CHALLAN.BSR_CODE            AS BSR_CODE," + "                               TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," + "                               TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," + "                               TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID," + "                               SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," + "                               TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY" + "                         FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO" + "                                    ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)" + "                                INNER JOIN TRN_CHALLAN" + "                                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)" + "                                INNER JOIN TRN_DEDUCTEE_DETAILS" + "                                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" + "                                INNER JOIN MST_DEDUCTEE" + "                                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)" + "                          WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1" + "                          AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + "                          AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")" + "                          GROUP BY MST_COMPANY.COMPANY_ID," + "                                MST_DEDUCTEE.DEDUCTEE_ID," + "                                TRN_CHALLAN.CHALLAN_ID," + "                                TRN_DEDUCTEE_DETAILS.SECTION_ID," + "                                TRN_CHALLAN.DEPOSIT_DATE," + "                                TRN_CHALLAN.BSR_CODE," + "                                TRN_CHALLAN.CHALLAN_NO," + "                                TRN_CHALLAN.TRANSFER_VOUCHER_NO," + "                                TRN_DEDUCTEE_DETAILS.PARTY_ID," + "                                TRN_CHALLAN.BOOK_ENTRY" + "                          ORDER BY MST_DEDUCTEE.DEDUCTEE_ID," + "                                TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE" + "                                ";


                    // Annexure rows for the whole selection, with the party name, PAN and
                    // assessment year repeated on each row.
                    var strSQL3 = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID," +
                              "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID," +
                              "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," +
                              "       MST_SECTION.SECTION_ID              AS SECTION_ID," +
                              "       MST_SECTION.SECTION_NO              AS SECTION_NO," +
                              "       MST_SECTION.SECTION_NAME            AS SECTION_NAME," +
                              "       MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION," +
                              "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE," +
                              "       MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME," +
                              "       MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN," +
                              "       MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR" +
                              " FROM   TRN_BASIC_INFO," +
                              "       TRN_CHALLAN," +
                              "       TRN_DEDUCTEE_DETAILS," +
                              "       MST_SECTION," +
                              "       MST_DEDUCTEE," +
                              "       MST_ASSESSMENT" +
                              " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID" +
                              "    AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID" +
                              "    AND    TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID" +
                              "    AND    TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID" +
                              "    AND    TRN_BASIC_INFO.ASST_ID           = MST_ASSESSMENT.ASST_ID" +
                              "    AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID +
                              "    AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")" +
                              "    ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";


                    // Challans with BOOK_ENTRY = 0 across the whole selection, ordered the same
                    // way as the book-entry query.
                    var strSQL4 = "SELECT  MST_COMPANY.COMPANY_ID           AS COMPANY_ID," +
                              "                                MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID," +
                              "                                TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," +
                              "                                TRN_DEDUCTEE_DETAILS.SECTION_ID AS SECTION_ID," +
                              "                                TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," +
                              "                                TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                              "                                TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," +
                              "                                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," +
                              "                                TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID," +
                              "                                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," +
                              "                                TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY" +
                              "                          FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO" +
                              "                                     ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)" +
                              "                                 INNER JOIN TRN_CHALLAN" +
                              "                                      ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)" +
                              "                                 INNER JOIN TRN_DEDUCTEE_DETAILS" +
                              "                                     ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
                              "                                 INNER JOIN MST_DEDUCTEE" +
                              "                                      ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)" +
                              "                           WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0" +
                              "                           AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + "                           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + ")" +
                              "                           GROUP BY MST_COMPANY.COMPANY_ID," +
                              "                                 MST_DEDUCTEE.DEDUCTEE_ID," +
                              "                                 TRN_CHALLAN.CHALLAN_ID," +
                              "                                 TRN_DEDUCTEE_DETAILS.SECTION_ID," +
                              "                                 TRN_CHALLAN.DEPOSIT_DATE," +
                              "                                 TRN_CHALLAN.BSR_CODE," +
                              "                                 TRN_CHALLAN.CHALLAN_NO," +
                              "                                 TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                              "                                 TRN_DEDUCTEE_DETAILS.PARTY_ID," +
                              "                                 TRN_CHALLAN.BOOK_ENTRY" +
                              "                           ORDER BY MST_DEDUCTEE.DEDUCTEE_ID," +
                              "                                 TRN_DEDUCTEE_DETAILS.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE";

                    // Only one report object is built in this branch, and it is not closed or
                    // disposed here.
                    ReportDocument report = (ReportDocument)rptcls;

                    // The same layout rules apply as in the per-party path. Sections[2] and every
                    // text object name must exist in crCertForm16A27Q, or the catch ends the
                    // preview.
                    TextObject objText = (TextObject)report.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    // The same date helper and combo texts as in the per-party path, so preview
                    // and export show the same period.
                    objText.Text = TdsMan.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text);

                    // The end date is filled from the same two combo texts as the start date.
                    objText = (TextObject)report.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    objText.Text = TdsMan.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text);

                    // The place text is copied from txtTextBox1 as typed.
                    objText = (TextObject)report.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                    objText.Text = txtTextBox1.Text;

                    // The date text is copied from txtTextBox2 as typed.
                    objText = (TextObject)report.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                    objText.Text = txtTextBox2.Text;

                    // The designation is read once for the whole preview, from the company
                    // information row of this return.
                    objText = (TextObject)report.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
                    objText.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));

                    // The person name comes from the same row as the designation.
                    objText = (TextObject)report.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
                    objText.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));

                    // The subreport names are the same five as in the per-party path. Each one
                    // receives the first table of its query's result.
                    report.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL0).Tables[0]);
                    // The totals are grouped per party and section, so each selected party still
                    // has its own rows in the combined preview.
                    report.OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL1).Tables[0]);
                    // Book-entry challans for the whole selection feed the book-entry subreport.
                    report.OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL2).Tables[0]);
                    // Annexure rows for the whole selection feed the annexure subreport.
                    report.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL3).Tables[0]);
                    // The remaining challans feed the challan entry subreport, which completes the
                    // five data sources before the preview.
                    report.OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQL4).Tables[0]);

                    // The temp selection table is cleared only after the preview, inside a
                    // transaction. The Printer and Export branches leave it untouched.
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString);

                    // The delete is wrapped in a transaction. If it throws, J_Commit is never
                    // reached and control passes to the catch.
                    dmlService.J_BeginTransaction();

                    // Clearing the table means the next run falls back to the grid's ticked IDs
                    // unless new items are written to the table.
                    dmlService.J_ExecSql("DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);

                    // The commit runs only after both the preview call and the delete have
                    // returned without throwing.
                    dmlService.J_Commit();
                }
            }
            catch (Exception Ex)
            {
                // Every failure, whether from the database, file system or report engine, is shown
                // as a plain message. Files and folders already deleted or created stay as they
                // are.
                cmnService.J_UserMessage(Ex.Message);
            }
        }
    }
}
