/*
 * Produces certificates for the deductees picked in the dialog, in one of three modes chosen by
 * radio buttons. In printer or export mode, each selected ID gets its own Crystal Reports
 * certificate. The report is exported as a PDF into a scratch Temp folder. It is then either
 * copied to the output folder or digitally signed into a separate folder, and deleted from Temp.
 * In screen mode, one .rdlc preview is built for all selected IDs at once, and the temp table of
 * selected grid items is then emptied. The ID list and the parallel list of file names are worked
 * out first and shared by every later step.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

using TDSMAN.Classes;
using PDFSignDll;
using TDSMAN.Reports.Certificates;

using iTextSharp.text;
using iTextSharp.text.pdf;

using System.Data.SqlClient;


using static TDSMAN.Classes.TDSMAN;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Crypto.Prng;
using Org.BouncyCastle.Math;

using System.Diagnostics;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Gets its selection from the grid grdvNewDescription or from the temp selection table,
        /// and its settings from the form's controls. Returns early without a message when the user
        /// declines to replace a folder, when no signing certificate is obtained, or when an export
        /// or signing step fails. It writes the shared fields strSelectedGridItemsWithSearch,
        /// strSQL, strQueryString and rptcls.
        /// </summary>
        private void PrintCertForm27D27EQ_RDLC()
        {
            // Any exception from the queries, report objects, file operations or PDF reading is
            // shown to the user as its message text, and the method ends there.
            try
            {
                string s_Path = "";

                string s_FolderName = "";

                string s_PdfFolderName = "";

                // Folder that receives the signed PDFs in export mode: a dated subfolder under
                // Documents, or the chosen output folder itself.
                string s_NewPdfFolderName = "";

                string s_SignaturePath = "";

                // Base name of the PDF for the current deductee. It starts as the deductee name
                // and gains a "_n" suffix until it no longer clashes with an existing file.
                string s_ManualFilename = "";

                string s_FileName = "";

                // Total number of IDs to process, shown as the denominator of the progress label.
                long l_Count = 0;

                long l_RecordCount = 0;

                // Index into s_DeducteeNames. It is used first to fill the names from the grid and
                // then, after being reset, to read one name per ID in the export loop.
                int i_Counter = 0;

                // Stays true while the IDs come from the grid. It becomes false when the temp
                // selection table supplies them, and in that case the names are taken from that
                // table instead of the grid rows.
                bool b_IsAllSelectedFlag = true;

                // Comma-separated IDs of the checked grid rows, split into an array. An empty
                // selection string still yields one element, an empty string, so the length is
                // never zero.
                string[] s_SelectedIDs = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription).Split(',');
                // Holds one file name per ID. Position i must describe the ID at position i,
                // because the export loop reads both arrays with the same counter.
                string[] s_DeducteeNames = new string[s_SelectedIDs.Length];

                // Reset so that the concatenation in the temp-table branch starts from an empty
                // string.
                strSelectedGridItemsWithSearch = "";

                // Uses the temp selection table only when it holds more rows than the grid
                // selection. For example, the grid gives "5,8" (2 IDs) and the table has 3 rows,
                // so the table wins. With an equal or smaller count, the grid selection is used
                // unchanged.
                if ((dmlService.J_ReturnNoOfRows("SELECT Count(*) FROM " + T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, J_QueryType.DirectQuery)) > (Convert.ToInt64(s_SelectedIDs.Length)))
                {
                    DataSet dsSelectedItem = new DataSet();

                    strSQL = "SELECT ITEM_ID, ITEM_DETAIL, ITEM_NAME FROM " + T_tblTEMP_REPORT_GRID_ITEMS_SELECTED;

                    // Reads every row of the temp selection table. The arrays below are resized to
                    // that row count, replacing the grid-based sizes.
                    dsSelectedItem = dmlService.J_ExecSqlReturnDataSet(strSQL);
                    b_IsAllSelectedFlag = false;
                    s_SelectedIDs = new string[dsSelectedItem.Tables[0].Rows.Count];
                    s_DeducteeNames = new string[dsSelectedItem.Tables[0].Rows.Count];

                    // Builds three things from the same row order: the comma list for the screen
                    // query, the ID array, and the name array. Index i in each array therefore
                    // refers to the same row.
                    for (int i = 0; i <= (dsSelectedItem.Tables[0].Rows.Count - 1); i++)
                    {
                        strSelectedGridItemsWithSearch += Convert.ToString(dsSelectedItem.Tables[0].Rows[i]["ITEM_ID"]) + ",";
                        s_SelectedIDs[i] = Convert.ToString(dsSelectedItem.Tables[0].Rows[i]["ITEM_ID"]);
                        // Names taken from the table are cut to their leftmost 10 characters
                        // before they are used as file names.
                        s_DeducteeNames[i] = cmnService.J_Left(Convert.ToString(dsSelectedItem.Tables[0].Rows[i]["ITEM_NAME"]), 10);
                    }

                    // Removes the trailing comma left by the loop, so "5,8,12," becomes "5,8,12",
                    // which can be placed inside an SQL IN list.
                    strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch.Substring(0, strSelectedGridItemsWithSearch.Length - 1);
                }
                else
                    strSelectedGridItemsWithSearch = cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription);

                // Printer and export share the per-deductee PDF loop. They differ only in whether
                // each PDF is signed into a separate folder or copied unsigned into the output
                // folder.
                if (rbnPrinter.Checked || rbnExport.Checked)
                {
                    // When the IDs came from the grid, the names are filled from the grid too.
                    // Otherwise the table-based names set above are kept.
                    if (b_IsAllSelectedFlag)
                    {
                        // Walks every row and takes column 3 of each row whose checkbox in column
                        // 0 is true. Rows with a null checkbox value are skipped. The names fill
                        // the array in grid order, which must match the order of the selected-ID
                        // string.
                        foreach (DataGridViewRow dr in grdvNewDescription.Rows)
                        {
                            if ((dr.Cells[0].Value == null) == false)
                            {
                                if ((bool)(dr.Cells[0].Value) == true)
                                {
                                    s_DeducteeNames[i_Counter] = dr.Cells[3].Value.ToString();
                                    i_Counter = i_Counter + 1;
                                }
                            }
                        }
                    }

                    // Reset so that the export loop reads names from index 0.
                    i_Counter = 0;

                    // Splits the third combo's text on square brackets, and the part inside the
                    // first pair is used in folder names. For example, "Name [ABC]" gives "Name ",
                    // "ABC" and "", so Data[1] is "ABC". Text with no '[' yields a single element,
                    // so Data[1] throws and the catch block reports it.
                    string[] Data = cmbCombo3.Text.Split('[', ']');

                    // Path of the user's Documents folder. It is used below to decide whether to
                    // nest the output in dated subfolders.
                    string s_Personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    // Relative scratch path, for example "ABC_X\Form16A[27Q]\Temp" when Data[1] is
                    // "ABC" and the first combo shows "X".
                    s_FolderName = Path.Combine(Data[1] + "_" + cmbCombo1.Text, Path.Combine("Form16A[27Q]", "Temp"));

                    // Only when the output box holds exactly the Documents path (a plain string
                    // comparison, so a trailing separator counts as a difference) is the nested
                    // scratch path used. Any other output folder gets a plain "Temp" subfolder.
                    if (s_Personal == txtOutputFolderPath.Text)
                        s_Path = Path.Combine(txtOutputFolderPath.Text, s_FolderName);
                    else
                        s_Path = Path.Combine(txtOutputFolderPath.Text, "Temp");
                    if (rbnExport.Checked)
                    {
                        // Relative folder for the signed certificates,
                        // "<Data[1]>_<combo1>\Form27D-27EQ", which is used only under Documents.
                        s_PdfFolderName = Path.Combine(Data[1] + "_" + cmbCombo1.Text, "Form27D-27EQ");
                        if (s_Personal == txtOutputFolderPath.Text)
                            s_NewPdfFolderName = Path.Combine(txtOutputFolderPath.Text, s_PdfFolderName);
                        else
                            s_NewPdfFolderName = txtOutputFolderPath.Text;

                        // An existing target folder under Documents is only removed after a Yes
                        // answer, and it is removed recursively with everything in it. Answering
                        // No ends the method before anything is created. A chosen output folder
                        // keeps its files.
                        if (s_Personal == txtOutputFolderPath.Text && Directory.Exists(s_NewPdfFolderName))
                        {
                            if (cmnService.J_UserMessage("A folder with same name already exists\nDo you want to replace it ?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                                return;
                            Directory.Delete(s_NewPdfFolderName, true);
                        }
                    }
                    // In both modes only the scratch Temp folder is replaced. On Yes it is
                    // deleted recursively and then recreated below.
                    if (Directory.Exists(s_Path))
                    {
                        if (cmnService.J_UserMessage("A folder with same name already exists\nDo you want to replace it ?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                            return;
                        Directory.Delete(s_Path, true);
                    }

                    // Progress total, taken from the final ID array, whichever source filled it.
                    l_Count = s_SelectedIDs.Length;

                    // Clears any earlier status before the loop starts writing "n/total" progress.
                    lblExportPDFStatus.Text = "";
                    s_FileName = "PDF(S) Processed...";

                    // Creates the scratch folder together with any missing parent folders.
                    Directory.CreateDirectory(s_Path);

                    if (rbnExport.Checked)
                    {
                        // Stored here but not read again in this method. Signing below takes the
                        // path straight from the text box.
                        s_SignaturePath = txtSignaturePath.Text;

                        // Creates the signed-PDF folder and any missing parents before the first
                        // signed file is written.
                        Directory.CreateDirectory(s_NewPdfFolderName);

                    }

                    // Signing certificate handle. It is loaded once before the loop and reused for
                    // every deductee's PDF.
                    PDFSign DSCrt;

                    if (rbnExport.Checked)
                    {
                        // Loads the certificate from the trimmed path and password. A null result
                        // ends the method before any PDF is exported.
                        DSCrt = ReturnDSC(txtSignaturePath.Text.Trim(), txtSignaturePassword.Text.Trim());
                        if (DSCrt == null)
                            return;
                    }
                    else
                        DSCrt = null;

                    // One iteration per selected ID: build the queries for that single ID, fill
                    // and export the report, then sign or copy the PDF and delete the scratch
                    // copy.
                    foreach (var item in s_SelectedIDs)
                    {

                        // The name at the current position is the base file name for this ID's
                        // PDF.
                        s_ManualFilename = s_DeducteeNames[i_Counter];
                        // Main report query for one deductee, with item being the single ID inside
                        // the IN list. It returns company, assessment, deductee and challan
                        // details, with deducted tax summed per grouped challan row. The three
                        // footer settings are embedded as string literals. Single quotes in the
                        // footer text are doubled so the literal stays valid SQL, and a null
                        // footer text becomes an empty literal. Rows are ordered by deductee name,
                        // ID, section and deposit date.
                        strQueryString = @"SELECT  TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID,        TRN_COMPANY_INFO.COMPANY_NAME        AS COMPANY_NAME,        TRN_COMPANY_INFO.TAN_NO              AS TAN_NO,        TRN_COMPANY_INFO.PAN_NO              AS PAN_NO,        TRN_COMPANY_INFO.ADDRESS1            AS ADDRESS1,        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS ADDRESS2,        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS ADDRESS3,        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS ADDRESS4,        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS ADDRESS5,        TRN_COMPANY_INFO.STATE_ID            AS STATE_ID,        MST_STATE.STATE_NAME                 AS STATE_NAME,        TRN_COMPANY_INFO.PIN_CODE            AS PIN_CODE,        TRN_COMPANY_INFO.PHONE               AS PHONE,        TRN_COMPANY_INFO.STD                 AS STD,        TRN_COMPANY_INFO.EMAIL               AS EMAIL,        " + cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_ADDRESS", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS CIT_TDS_ADDRESS,        " + cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_CITY", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"    AS CIT_TDS_CITY,        " + cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_PINCODE", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS CIT_TDS_PINCODE,        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"     AS PERSON_NAME,        " + cmnService.J_SQLDBFormat("MST_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"     AS FATHER_NAME,        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"     AS DESIGNATION,        MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR,        MST_ASSESSMENT.START_DATE           AS START_DATE,        MST_ASSESSMENT.END_DATE             AS END_DATE,        MST_DEDUCTEE.DEDUCTEE_ID            AS DEDUCTEE_ID,        MST_DEDUCTEE.DEDUCTEE_CODE          AS DEDUCTEE_CODE,        MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME,        MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN,        MST_DEDUCTEE.ADDRESS1               AS D_ADDRESS1,        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"  AS D_ADDRESS2,        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"  AS D_ADDRESS3,        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"  AS D_ADDRESS4,        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"  AS D_ADDRESS5,        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + @" AS D_STATE_ID,        " + cmnService.J_SQLDBFormat("MST_STATE_D.STATE_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS D_STATE_NAME,        MST_DEDUCTEE.PIN_CODE               AS D_PIN_CODE,        MST_DEDUCTEE.MOBILE_NO              AS D_MOBILE_NO,        MST_DEDUCTEE.EMAIL                  AS D_EMAIL,        TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,        TRN_CHALLAN.SECTION_ID              AS SECTION_ID,        TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE,        TRN_CHALLAN.BSR_CODE                AS BSR_CODE,        TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO,        TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO,        TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,        SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,        TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY,       '" + T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION.ToString() + @"' AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION,       '" + T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION.ToString() + @"' AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION,       '" + (T_CERTIFICATE_SECOND_FOOTER_TEXT ?? "").Replace("'", "''") + @"'          AS CERTIFICATE_SECOND_FOOTER_TEXT FROM   ((((((((TRN_COMPANY_INFO INNER JOIN MST_COMPANY               ON TRN_COMPANY_INFO.COMPANY_ID   = MST_COMPANY.COMPANY_ID)         INNER JOIN MST_STATE               ON TRN_COMPANY_INFO.STATE_ID     = MST_STATE.STATE_ID)         INNER JOIN TRN_BASIC_INFO              ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)         INNER JOIN MST_ASSESSMENT              ON TRN_BASIC_INFO.ASST_ID         = MST_ASSESSMENT.ASST_ID)         INNER JOIN TRN_CHALLAN              ON TRN_BASIC_INFO.BASIC_INFO_ID   = TRN_CHALLAN.BASIC_INFO_ID)         INNER JOIN TRN_DEDUCTEE_DETAILS              ON TRN_CHALLAN.CHALLAN_ID         = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)         INNER JOIN MST_DEDUCTEE              ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = MST_DEDUCTEE.DEDUCTEE_ID)         LEFT JOIN  MST_STATE AS MST_STATE_D             ON MST_DEDUCTEE.STATE_ID         = MST_STATE_D.STATE_ID) WHERE  TRN_BASIC_INFO.BASIC_INFO_ID          = " + lngBasicInfoID + @" AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN     (" + item + @") GROUP BY TRN_COMPANY_INFO.COMPANY_ID,       TRN_COMPANY_INFO.COMPANY_NAME,       TRN_COMPANY_INFO.TAN_NO,       TRN_COMPANY_INFO.PAN_NO,       TRN_COMPANY_INFO.ADDRESS1,       TRN_COMPANY_INFO.ADDRESS2,       TRN_COMPANY_INFO.ADDRESS3,       TRN_COMPANY_INFO.ADDRESS4,       TRN_COMPANY_INFO.ADDRESS5,       TRN_COMPANY_INFO.STATE_ID,       MST_STATE.STATE_NAME,       TRN_COMPANY_INFO.PIN_CODE,       TRN_COMPANY_INFO.PHONE,       TRN_COMPANY_INFO.STD,       TRN_COMPANY_INFO.EMAIL,       MST_COMPANY.CIT_TDS_ADDRESS,       MST_COMPANY.CIT_TDS_CITY,       MST_COMPANY.CIT_TDS_PINCODE,       TRN_COMPANY_INFO.PERSON_NAME,       MST_COMPANY.FATHER_NAME,       TRN_COMPANY_INFO.DESIGNATION,       MST_ASSESSMENT.ASST_YEAR,       MST_ASSESSMENT.START_DATE,       MST_ASSESSMENT.END_DATE,       MST_DEDUCTEE.DEDUCTEE_ID,       MST_DEDUCTEE.DEDUCTEE_CODE,       MST_DEDUCTEE.DEDUCTEE_NAME,       MST_DEDUCTEE.DEDUCTEE_PAN,       MST_DEDUCTEE.ADDRESS1,       MST_DEDUCTEE.ADDRESS2,       MST_DEDUCTEE.ADDRESS3,       MST_DEDUCTEE.ADDRESS4,       MST_DEDUCTEE.ADDRESS5,       MST_DEDUCTEE.STATE_ID,       MST_STATE_D.STATE_NAME,       MST_DEDUCTEE.PIN_CODE,       MST_DEDUCTEE.MOBILE_NO,       MST_DEDUCTEE.EMAIL,       TRN_CHALLAN.CHALLAN_ID,       TRN_CHALLAN.SECTION_ID,       TRN_CHALLAN.DEPOSIT_DATE,       TRN_CHALLAN.BSR_CODE,       TRN_CHALLAN.CHALLAN_NO,       TRN_CHALLAN.TRANSFER_VOUCHER_NO,       TRN_DEDUCTEE_DETAILS.PARTY_ID,       TRN_CHALLAN.BOOK_ENTRY ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID,       TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE       ";

                        // Payment rows for the deductee, ordered by payment date. MST_SECTION is
                        // LEFT joined, so payments without a matching section still appear with
                        // empty section columns.
                        string strSummaryOfPaymentQueryString = @"SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,              TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,              TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,              TRN_CHALLAN.SECTION_ID              AS SECTION_ID,              MST_SECTION.SECTION_NO              AS SECTION_NO,              MST_SECTION.SECTION_NAME            AS SECTION_NAME,              MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,              TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE         FROM  (((TRN_BASIC_INFO INNER JOIN TRN_CHALLAN               ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID)              INNER JOIN TRN_DEDUCTEE_DETAILS               ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)              LEFT JOIN MST_SECTION               ON TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID)       WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + @"        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + item + @")        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                        // Totals of amount and deposited tax per deductee, section, receipt number
                        // and quarter for the selected basic-info record.
                        string strChallanDetailsQueryString = @"SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS PARTY_ID,                 TRN_CHALLAN.SECTION_ID                         AS SECTION_ID,                 TRN_BASIC_INFO.QTR                             AS QTR,                 TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO,                 SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,                 SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT           FROM   ((TRN_BASIC_INFO INNER JOIN TRN_CHALLAN                  ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID)                 INNER JOIN TRN_DEDUCTEE_DETAILS                  ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)          WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + @"           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + item + @")           GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID,                 TRN_CHALLAN.SECTION_ID,                 TRN_BASIC_INFO.RECEIPT_NO,                 TRN_BASIC_INFO.QTR,                 TRN_BASIC_INFO.RECEIPT_NO";

                        // Challans marked BOOK_ENTRY = 1 only, with the deducted tax summed per
                        // challan. Together with the next-but-one query, these split the challans
                        // between two subreports.
                        string strBookQueryString = @"SELECT  MST_COMPANY.COMPANY_ID          AS COMPANY_ID,                                MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID,                                TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,                                TRN_CHALLAN.SECTION_ID          AS SECTION_ID,                                TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,                                TRN_CHALLAN.BSR_CODE            AS BSR_CODE,                                TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,                                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,                                TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,                                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,                                TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY                          FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO                                     ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)                                 INNER JOIN TRN_CHALLAN                                      ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)                                 INNER JOIN TRN_DEDUCTEE_DETAILS                                     ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)                                 INNER JOIN MST_DEDUCTEE                                      ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)                           WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1                           AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + @"                           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + item + @")                           GROUP BY MST_COMPANY.COMPANY_ID,                                 MST_DEDUCTEE.DEDUCTEE_ID,                                 TRN_CHALLAN.CHALLAN_ID,                                 TRN_CHALLAN.SECTION_ID,                                 TRN_CHALLAN.DEPOSIT_DATE,                                 TRN_CHALLAN.BSR_CODE,                                 TRN_CHALLAN.CHALLAN_NO,                                 TRN_CHALLAN.TRANSFER_VOUCHER_NO,                                 TRN_DEDUCTEE_DETAILS.PARTY_ID,                                 TRN_CHALLAN.BOOK_ENTRY                           ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,                                 TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE                                 ";

                        // Like the payment query, but with deductee name, PAN and assessment year
                        // added. MST_SECTION is INNER joined here, so payments with no matching
                        // section are left out of this subreport.
                        string strChallanQueryString = @"SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,              TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,              TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,              TRN_CHALLAN.SECTION_ID              AS SECTION_ID,              MST_SECTION.SECTION_NO              AS SECTION_NO,              MST_SECTION.SECTION_NAME            AS SECTION_NAME,              MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,              TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE,              MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME,              MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN,              MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR         FROM  (((((TRN_BASIC_INFO INNER JOIN MST_ASSESSMENT               ON TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID)               INNER JOIN TRN_CHALLAN               ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID)              INNER JOIN TRN_DEDUCTEE_DETAILS               ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)              INNER JOIN MST_SECTION               ON MST_SECTION.SECTION_ID           = TRN_DEDUCTEE_DETAILS.SECTION_ID)              INNER JOIN MST_DEDUCTEE               ON TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID)       WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + @"        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + item + @")        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                        // The BOOK_ENTRY = 0 counterpart of the book-entry query, with the same
                        // columns, grouping and order.
                        string strChallanEntryQueryString = @"SELECT  MST_COMPANY.COMPANY_ID           AS COMPANY_ID,                                MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID,                                TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,                                TRN_CHALLAN.SECTION_ID          AS SECTION_ID,                                TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,                                TRN_CHALLAN.BSR_CODE            AS BSR_CODE,                                TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,                                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,                                TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,                                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,                                TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY                          FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO                                     ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)                                 INNER JOIN TRN_CHALLAN                                      ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)                                 INNER JOIN TRN_DEDUCTEE_DETAILS                                     ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)                                 INNER JOIN MST_DEDUCTEE                                      ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)                           WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0                           AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + @"                           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + item + @")                           GROUP BY MST_COMPANY.COMPANY_ID,                                 MST_DEDUCTEE.DEDUCTEE_ID,                                 TRN_CHALLAN.CHALLAN_ID,                                 TRN_CHALLAN.SECTION_ID,                                 TRN_CHALLAN.DEPOSIT_DATE,                                 TRN_CHALLAN.BSR_CODE,                                 TRN_CHALLAN.CHALLAN_NO,                                 TRN_CHALLAN.TRANSFER_VOUCHER_NO,                                 TRN_DEDUCTEE_DETAILS.PARTY_ID,                                 TRN_CHALLAN.BOOK_ENTRY                           ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,                                 TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE";

                        // A fresh report instance is built for each deductee and closed at the end
                        // of the iteration, so no data source carries over between PDFs.
                        rptcls = new crCertForm27D27EQ();
                        // The report's text objects are looked up by name in the section at index
                        // 2 of the report definition.
                        TextObject txtStartDate = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                        // Quarter start and end dates are derived from the second and first combo
                        // selections by the TdsMan helpers.
                        txtStartDate.Text = TdsMan.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text);

                        TextObject txtEndDate = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                        txtEndDate.Text = TdsMan.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text);

                        TextObject txtPlace = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                        // Place and date text are copied straight from the two text boxes.
                        txtPlace.Text = txtTextBox1.Text;

                        TextObject txtDate = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                        txtDate.Text = txtTextBox2.Text;

                        TextObject txtDesignation = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
                        // Designation and person name are read again from TRN_COMPANY_INFO for
                        // each deductee, using the same basic-info ID each time.
                        txtDesignation.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));

                        TextObject txtFullName = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
                        txtFullName.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM TRN_COMPANY_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID));

                        // Each subreport is bound, by name, to the first table returned by its
                        // query. These five subreports must exist in the report definition under
                        // exactly these names.
                        rptcls.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSummaryOfPaymentQueryString).Tables[0]);

                        rptcls.OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strChallanDetailsQueryString).Tables[0]);

                        rptcls.OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strBookQueryString).Tables[0]);

                        rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strChallanQueryString).Tables[0]);

                        rptcls.OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strChallanEntryQueryString).Tables[0]);

                        // Exports the filled report as "<item>.pdf" into the scratch folder, and
                        // the main query is passed along as well. On failure, the scratch folder
                        // is removed without recursion, focus moves to the output path box, and
                        // the method ends.
                        if (!rptService.J_ExportReport(ref rptcls, this, strQueryString, "pdf", item, s_Path))
                        {
                            // A non-recursive delete succeeds only if the scratch folder is empty.
                            // Earlier PDFs have already been deleted by the loop.
                            Directory.Delete(s_Path);
                            txtOutputFolderPath.Select();
                            return;
                        }

                        // Opens the exported PDF only to read its page count, which the signing
                        // call needs.
                        PdfReader readerN = new PdfReader(Path.Combine(s_Path, item + ".pdf"));

                        int n = readerN.NumberOfPages;

                        if (rbnExport.Checked)
                        {
                            // The signed copy is written under the collectee name into the
                            // signed-PDF folder, made unique as on the unsigned path below.
                            int signedCount = 0;
                            // Finds a free name in the signed-PDF folder. For example, "RAM" is
                            // taken, so it tries "RAM_1". If that is taken too, the first 10
                            // characters of "RAM_1" plus "_2" give "RAM_1_2". A 10-character name
                            // such as "ABCDEFGHIJ" instead steps to "ABCDEFGHIJ_1", then
                            // "ABCDEFGHIJ_2".
                            while (cmnService.J_IsFileExist(Path.Combine(s_NewPdfFolderName, s_ManualFilename) + ".pdf"))
                            {
                                signedCount++;
                                s_ManualFilename = s_ManualFilename.Substring(0, Math.Min(10, s_ManualFilename.Length)) + "_" + signedCount;
                            }
                            // Signs the scratch PDF into the signed folder, passing the password,
                            // four fixed numbers and the page count. If signing fails, the scratch
                            // PDF and the now-empty scratch folder are deleted, focus moves to the
                            // signature path box, and the method ends.
                            if (!Create_Signature(DSCrt, Path.Combine(s_Path, item + ".pdf"), Path.Combine(s_NewPdfFolderName, s_ManualFilename) + ".pdf", txtSignaturePassword.Text, 400, 10, 100, 50, n))
                            {
                                File.Delete(Path.Combine(s_Path, item) + ".pdf");
                                Directory.Delete(s_Path);
                                txtSignaturePath.Select();
                                return;
                            }
                        }
                        else
                        {
                            // Printer mode: the same unique-name search, but checked against the
                            // output folder. The do-while only renames when the current name
                            // exists, and it repeats until the name is free.
                            int count = 0;
                            do
                            {
                                if (cmnService.J_IsFileExist(Path.Combine(txtOutputFolderPath.Text, s_ManualFilename) + ".pdf"))
                                {
                                    count++;
                                    s_ManualFilename = s_ManualFilename.Substring(0, Math.Min(10, s_ManualFilename.Length)) + "_" + count;
                                }
                            } while (cmnService.J_IsFileExist(Path.Combine(txtOutputFolderPath.Text, s_ManualFilename) + ".pdf"));
                            // Copies the unsigned scratch PDF into the output folder under the
                            // free name. File.Copy would throw if the target existed, which the
                            // loop above prevents.
                            File.Copy(Path.Combine(s_Path, item) + ".pdf", Path.Combine(txtOutputFolderPath.Text, s_ManualFilename) + ".pdf");
                        }

                        // Removes the scratch copy so the scratch folder is empty again at the end
                        // of the loop.
                        File.Delete(Path.Combine(s_Path, item) + ".pdf");

                        l_RecordCount = l_RecordCount + 1;

                        // Shows progress as, for example, "3/10  PDF(S) Processed...".
                        lblExportPDFStatus.Text = Convert.ToString(l_RecordCount) + "/" + Convert.ToString(l_Count) + "  " + s_FileName;
                        lblExportPDFStatus.Visible = true;
                        // Closes and disposes this iteration's report before the next ID creates a
                        // new one.
                        rptcls.Close();
                        rptcls.Dispose();
                        // Moves to the name for the next ID, keeping both arrays aligned.
                        i_Counter = (i_Counter + 1);
                    }

                    lblExportPDFStatus.Text = "All PDF Exported";
                    l_RecordCount = 0;
                    // The non-recursive delete works here because every scratch PDF was removed
                    // inside the loop.
                    Directory.Delete(s_Path);
                    lblExportPDFStatus.Visible = false;
                    // Opens the output folder in the shell, so the user sees the produced files.
                    Process.Start(txtOutputFolderPath.Text);
                }
                else if (rbnScreen.Checked)
                {
                    // Screen mode builds one preview for all selected IDs. The same queries are
                    // used with the full comma list in the IN clause instead of a single ID.
                    strQueryString = @"SELECT  TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID,        TRN_COMPANY_INFO.COMPANY_NAME        AS COMPANY_NAME,        TRN_COMPANY_INFO.TAN_NO              AS TAN_NO,        TRN_COMPANY_INFO.PAN_NO              AS PAN_NO,        TRN_COMPANY_INFO.ADDRESS1            AS ADDRESS1,        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS ADDRESS2,        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS ADDRESS3,        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS ADDRESS4,        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS ADDRESS5,        TRN_COMPANY_INFO.STATE_ID            AS STATE_ID,        MST_STATE.STATE_NAME                 AS STATE_NAME,        TRN_COMPANY_INFO.PIN_CODE            AS PIN_CODE,        TRN_COMPANY_INFO.PHONE               AS PHONE,        TRN_COMPANY_INFO.STD                 AS STD,        TRN_COMPANY_INFO.EMAIL               AS EMAIL,        " + cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_ADDRESS", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS CIT_TDS_ADDRESS,        " + cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_CITY", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"    AS CIT_TDS_CITY,        " + cmnService.J_SQLDBFormat("MST_COMPANY.CIT_TDS_PINCODE", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS CIT_TDS_PINCODE,        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"     AS PERSON_NAME,        " + cmnService.J_SQLDBFormat("MST_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"     AS FATHER_NAME,        " + cmnService.J_SQLDBFormat("TRN_COMPANY_INFO.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"     AS DESIGNATION,        MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR,        MST_ASSESSMENT.START_DATE           AS START_DATE,        MST_ASSESSMENT.END_DATE             AS END_DATE,        MST_DEDUCTEE.DEDUCTEE_ID            AS DEDUCTEE_ID,        MST_DEDUCTEE.DEDUCTEE_CODE          AS DEDUCTEE_CODE,        MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME,        MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN,        MST_DEDUCTEE.ADDRESS1               AS D_ADDRESS1,        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"  AS D_ADDRESS2,        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"  AS D_ADDRESS3,        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"  AS D_ADDRESS4,        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"  AS D_ADDRESS5,        " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.STATE_ID", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + @" AS D_STATE_ID,        " + cmnService.J_SQLDBFormat("MST_STATE_D.STATE_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS D_STATE_NAME,        MST_DEDUCTEE.PIN_CODE               AS D_PIN_CODE,        MST_DEDUCTEE.MOBILE_NO              AS D_MOBILE_NO,        MST_DEDUCTEE.EMAIL                  AS D_EMAIL,        TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,        TRN_CHALLAN.SECTION_ID              AS SECTION_ID,        TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE,        TRN_CHALLAN.BSR_CODE                AS BSR_CODE,        TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO,        TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO,        TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID,        SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,        TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY,       '" + T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION.ToString() + @"' AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION,       '" + T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION.ToString() + @"' AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION,       '" + (T_CERTIFICATE_SECOND_FOOTER_TEXT ?? "").Replace("'", "''") + @"'          AS CERTIFICATE_SECOND_FOOTER_TEXT FROM   ((((((((TRN_COMPANY_INFO INNER JOIN MST_COMPANY               ON TRN_COMPANY_INFO.COMPANY_ID   = MST_COMPANY.COMPANY_ID)         INNER JOIN MST_STATE               ON TRN_COMPANY_INFO.STATE_ID     = MST_STATE.STATE_ID)         INNER JOIN TRN_BASIC_INFO              ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)         INNER JOIN MST_ASSESSMENT              ON TRN_BASIC_INFO.ASST_ID         = MST_ASSESSMENT.ASST_ID)         INNER JOIN TRN_CHALLAN              ON TRN_BASIC_INFO.BASIC_INFO_ID   = TRN_CHALLAN.BASIC_INFO_ID)         INNER JOIN TRN_DEDUCTEE_DETAILS              ON TRN_CHALLAN.CHALLAN_ID         = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)         INNER JOIN MST_DEDUCTEE              ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = MST_DEDUCTEE.DEDUCTEE_ID)         LEFT JOIN  MST_STATE AS MST_STATE_D             ON MST_DEDUCTEE.STATE_ID         = MST_STATE_D.STATE_ID) WHERE  TRN_BASIC_INFO.BASIC_INFO_ID          = " + lngBasicInfoID + @" AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN     (" + strSelectedGridItemsWithSearch + @") GROUP BY TRN_COMPANY_INFO.COMPANY_ID,       TRN_COMPANY_INFO.COMPANY_NAME,       TRN_COMPANY_INFO.TAN_NO,       TRN_COMPANY_INFO.PAN_NO,       TRN_COMPANY_INFO.ADDRESS1,       TRN_COMPANY_INFO.ADDRESS2,       TRN_COMPANY_INFO.ADDRESS3,       TRN_COMPANY_INFO.ADDRESS4,       TRN_COMPANY_INFO.ADDRESS5,       TRN_COMPANY_INFO.STATE_ID,       MST_STATE.STATE_NAME,       TRN_COMPANY_INFO.PIN_CODE,       TRN_COMPANY_INFO.PHONE,       TRN_COMPANY_INFO.STD,       TRN_COMPANY_INFO.EMAIL,       MST_COMPANY.CIT_TDS_ADDRESS,       MST_COMPANY.CIT_TDS_CITY,       MST_COMPANY.CIT_TDS_PINCODE,       TRN_COMPANY_INFO.PERSON_NAME,       MST_COMPANY.FATHER_NAME,       TRN_COMPANY_INFO.DESIGNATION,       MST_ASSESSMENT.ASST_YEAR,       MST_ASSESSMENT.START_DATE,       MST_ASSESSMENT.END_DATE,       MST_DEDUCTEE.DEDUCTEE_ID,       MST_DEDUCTEE.DEDUCTEE_CODE,       MST_DEDUCTEE.DEDUCTEE_NAME,       MST_DEDUCTEE.DEDUCTEE_PAN,       MST_DEDUCTEE.ADDRESS1,       MST_DEDUCTEE.ADDRESS2,       MST_DEDUCTEE.ADDRESS3,       MST_DEDUCTEE.ADDRESS4,       MST_DEDUCTEE.ADDRESS5,       MST_DEDUCTEE.STATE_ID,       MST_STATE_D.STATE_NAME,       MST_DEDUCTEE.PIN_CODE,       MST_DEDUCTEE.MOBILE_NO,       MST_DEDUCTEE.EMAIL,       TRN_CHALLAN.CHALLAN_ID,       TRN_CHALLAN.SECTION_ID,       TRN_CHALLAN.DEPOSIT_DATE,       TRN_CHALLAN.BSR_CODE,       TRN_CHALLAN.CHALLAN_NO,       TRN_CHALLAN.TRANSFER_VOUCHER_NO,       TRN_DEDUCTEE_DETAILS.PARTY_ID,       TRN_CHALLAN.BOOK_ENTRY ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID,       TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE       ";

                    // Unlike the per-deductee version, this query and the challan-details query
                    // alias PARTY_ID as DEDUCTEE_ID, matching the field names the .rdlc subreports
                    // read.
                    string strSummaryOfPaymentQueryString = @"SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,              TRN_DEDUCTEE_DETAILS.PARTY_ID       AS DEDUCTEE_ID,              TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,              TRN_CHALLAN.SECTION_ID              AS SECTION_ID,              MST_SECTION.SECTION_NO              AS SECTION_NO,              MST_SECTION.SECTION_NAME            AS SECTION_NAME,              MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,              TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE         FROM  (((TRN_BASIC_INFO INNER JOIN TRN_CHALLAN               ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID)              INNER JOIN TRN_DEDUCTEE_DETAILS               ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)              LEFT JOIN MST_SECTION               ON TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID)       WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + @"        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + @")        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                    string strChallanDetailsQueryString = @"SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS DEDUCTEE_ID,                 TRN_CHALLAN.SECTION_ID                         AS SECTION_ID,                 TRN_BASIC_INFO.QTR                             AS QTR,                 TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO,                 SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,                 SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT           FROM   ((TRN_BASIC_INFO INNER JOIN TRN_CHALLAN                  ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID)                 INNER JOIN TRN_DEDUCTEE_DETAILS                  ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)          WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + @"           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + @")           GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID,                 TRN_CHALLAN.SECTION_ID,                 TRN_BASIC_INFO.RECEIPT_NO,                 TRN_BASIC_INFO.QTR,                 TRN_BASIC_INFO.RECEIPT_NO";

                    string strBookQueryString = @"SELECT  MST_COMPANY.COMPANY_ID          AS COMPANY_ID,                                MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID,                                TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,                                TRN_CHALLAN.SECTION_ID          AS SECTION_ID,                                TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,                                TRN_CHALLAN.BSR_CODE            AS BSR_CODE,                                TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,                                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,                                TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,                                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,                                TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY                          FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO                                     ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)                                 INNER JOIN TRN_CHALLAN                                      ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)                                 INNER JOIN TRN_DEDUCTEE_DETAILS                                     ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)                                 INNER JOIN MST_DEDUCTEE                                      ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)                           WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1                           AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + @"                           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + @")                           GROUP BY MST_COMPANY.COMPANY_ID,                                 MST_DEDUCTEE.DEDUCTEE_ID,                                 TRN_CHALLAN.CHALLAN_ID,                                 TRN_CHALLAN.SECTION_ID,                                 TRN_CHALLAN.DEPOSIT_DATE,                                 TRN_CHALLAN.BSR_CODE,                                 TRN_CHALLAN.CHALLAN_NO,                                 TRN_CHALLAN.TRANSFER_VOUCHER_NO,                                 TRN_DEDUCTEE_DETAILS.PARTY_ID,                                 TRN_CHALLAN.BOOK_ENTRY                           ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,                                 TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE                                 ";

                    string strChallanQueryString = @"SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID,              TRN_DEDUCTEE_DETAILS.PARTY_ID       AS DEDUCTEE_ID,              TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,              TRN_CHALLAN.SECTION_ID              AS SECTION_ID,              MST_SECTION.SECTION_NO              AS SECTION_NO,              MST_SECTION.SECTION_NAME            AS SECTION_NAME,              MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION,              TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE,              MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME,              MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN,              MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR         FROM  (((((TRN_BASIC_INFO INNER JOIN MST_ASSESSMENT               ON TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID)               INNER JOIN TRN_CHALLAN               ON TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID)              INNER JOIN TRN_DEDUCTEE_DETAILS               ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)              INNER JOIN MST_SECTION               ON MST_SECTION.SECTION_ID           = TRN_DEDUCTEE_DETAILS.SECTION_ID)              INNER JOIN MST_DEDUCTEE               ON TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID)       WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + @"        AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + @")        ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                    string strChallanEntryQueryString = @"SELECT  MST_COMPANY.COMPANY_ID           AS COMPANY_ID,                                MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID,                                TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,                                TRN_CHALLAN.SECTION_ID          AS SECTION_ID,                                TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,                                TRN_CHALLAN.BSR_CODE            AS BSR_CODE,                                TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,                                TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,                                TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID,                                SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,                                TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY                          FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO                                     ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)                                 INNER JOIN TRN_CHALLAN                                      ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)                                 INNER JOIN TRN_DEDUCTEE_DETAILS                                     ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)                                 INNER JOIN MST_DEDUCTEE                                      ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)                           WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0                           AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + @"                           AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + strSelectedGridItemsWithSearch + @")                           GROUP BY MST_COMPANY.COMPANY_ID,                                 MST_DEDUCTEE.DEDUCTEE_ID,                                 TRN_CHALLAN.CHALLAN_ID,                                 TRN_CHALLAN.SECTION_ID,                                 TRN_CHALLAN.DEPOSIT_DATE,                                 TRN_CHALLAN.BSR_CODE,                                 TRN_CHALLAN.CHALLAN_NO,                                 TRN_CHALLAN.TRANSFER_VOUCHER_NO,                                 TRN_DEDUCTEE_DETAILS.PARTY_ID,                                 TRN_CHALLAN.BOOK_ENTRY                           ORDER BY MST_DEDUCTEE.DEDUCTEE_ID,                                 TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE";

                    // Report parameters for the preview, given as name/value pairs holding the
                    // quarter start and end dates.
                    string[,] strArr={
                        {"StartDate", TdsMan.T_ReturnQuarterStartDate(cmbCombo2.Text, cmbCombo1.Text)},
                        {"EndDate",TdsMan.T_ReturnQuarterEndDate(cmbCombo2.Text, cmbCombo1.Text)}
                                      };

                    // Renders the .rdlc file with "DataSet1" as the main dataset. Each subreport
                    // name is followed by the query that feeds it, so the pairs must stay in this
                    // order.
                    J_PreviewReportWithSubReportRDLC_new(@"\Reports\crCertForm27D27EQ.rdlc", "DataSet1", strQueryString, strArr, @"crCertForm16A26QSummaryOfPayment", strSummaryOfPaymentQueryString, @"crCertForm16A26QChallanDetails", strChallanDetailsQueryString, @"crCertForm16A26QBookEntry", strBookQueryString, @"crCertForm16A26QChallanEntry", strChallanEntryQueryString, @"crCertForm16A26QAnnexureSummaryOfPayment", strChallanQueryString, "");

                    // The temp selection table is emptied, inside a transaction, only after a
                    // screen preview. The next call's count check then falls back to the grid
                    // selection unless the table is filled again.
                    dmlService.J_BeginTransaction();
                    dmlService.J_ExecSql("DELETE FROM " + T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                    dmlService.J_Commit();

                }
            }
            catch (Exception ex)
            {
                // Shows the exception message. Folders or files created before the failure are
                // left as they are.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
