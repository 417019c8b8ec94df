/*
 * Builds and shows quarterly correction-statement reports for the batch selected in
 * grdvDescription. It picks one of four report kinds: company, challan, deductee or salary
 * details, from whichever of rbnSort1 to rbnSort4 is checked. Each branch writes a SQL SELECT into
 * the shared strQueryString field, filtered by the batch ID from J_GenerateDataGridViewSelectedId,
 * with CASE columns built by cmnService.J_SQLDBFormat from condition tables. Header text comes
 * from fixed cells of the grid's selected row plus FormNo, Quarter and FinancialYear, and goes
 * with the query to J_PreviewReportRDLC or its landscape variant. For deductee and salary details,
 * the global T_EXPORT_REPORTS_CSV flag turns the output into a CSV export to a folder the user
 * picks.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using Microsoft.Reporting.WinForms;
using Microsoft.VisualBasic;
using TDSMAN.Classes;
using ZALVINOR.VB;
using CrystalDecisions.Windows.Forms;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Runs in one pass with no return value. The checked radio button selects a branch, and
        /// that branch builds strQueryString and then previews or exports. If none of the four
        /// buttons is checked, nothing runs and no message appears, because no else follows the
        /// fourth test. strQueryString is a field rather than a local, so the last query built
        /// stays in it after the method returns.
        /// </summary>
        private void PrintCorrectionStatementQuarterly_RDLC()
        {
            // The single try covers query building, grid reads, database calls, dialogs and the
            // file launch. A failure at any step ends the rest of that branch. For example, if
            // ExportToCSV throws, neither the completion message nor the file launch runs.
            try
            {
                #region RadioButton-1 Company-Details

                // The buttons are tested in order 1 to 4, and only the first checked one runs.
                // This is the only branch that runs extra scalar queries for totals. The other
                // branches pass just the main query and header text to the report.
                if (rbnSort1.Checked)
                {
                    // Rows in these arrays are passed to J_SQLDBFormat to build a CASE ... END
                    // expression. Each row holds a condition, a flag for that condition, a result,
                    // and a flag for the result. A "T" flag marks a value to be quoted as a
                    // literal, and "F" marks raw SQL. Mixing these up would emit a column name as
                    // text, or text as a column.
                    string[,] addressChange =
                    {
                        { "COR_HDR_BATCH.ADDRESS_CHANGE = 1", "F", "Yes", "T" },
                        { "COR_HDR_BATCH.ADDRESS_CHANGE = 0", "F", "No", "T" }
                    };

                    // This follows the same pattern as addressChange, but reads P_ADDRESS_CHANGE
                    // for the second address block. A stored value other than 0 or 1 matches
                    // neither condition row.
                    string[,] p_addressChange =
                    {
                        { "COR_HDR_BATCH.P_ADDRESS_CHANGE = 1", "F", "Yes", "T" },
                        { "COR_HDR_BATCH.P_ADDRESS_CHANGE = 0", "F", "No", "T" }
                    };

                    // A MINISTRY_ID above zero prints the looked-up ministry name. Zero prints the
                    // free-text MINISTRY_OTHER. Because MST_MINISTRY is left-joined, an ID with no
                    // master row yields a null name, not a dropped row.
                    string[,] ministry =
                    {
                        { "COR_TRN_COMPANY.MINISTRY_ID > 0", "F", "MST_MINISTRY.MINISTRY_NAME", "F" },
                        { "COR_TRN_COMPANY.MINISTRY_ID = 0", "F", "COR_TRN_COMPANY.MINISTRY_OTHER", "F" }
                    };

                    #region Query

                    // Address columns are not read in order. ADDRESS3 and ADDRESS5 feed report
                    // slots 2 and 3, and ADDRESS2 and ADDRESS4 feed slots 4 and 5; the P_ columns
                    // follow the same pattern. The RDLC binds by alias, so changing this mapping
                    // reorders the printed address lines.
                    strQueryString =
                        " SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID        AS COMPANY_ID, " +
                        "                     COR_TRN_COMPANY.COMPANY_NAME          AS COMPANY_NAME, " +
                        "                     COR_TRN_COMPANY.TAN_NO                AS TAN_NO, " +
                        "                     COR_TRN_COMPANY.PAN_NO                AS PAN_NO, " +
                        "                     COR_TRN_COMPANY.BRANCH_DIV            AS BRANCH_DIV, " +
                        "                     COR_TRN_COMPANY.D_CATEGORY_ID         AS D_CATEGORY_ID, " +
                        "                     MST_CATEGORY.CATEGORY_DESCRIPTION     AS CATEGORY_DESCRIPTION, " +
                        "                     MST_CATEGORY.CATEGORY_CODE            AS CATEGORY_CODE, " +
                        " " + cmnService.J_SQLDBFormat(addressChange, J_SQLColFormat.Case_End) + " AS ADDRESS_CHANGE, " +
                        "                     COR_TRN_COMPANY.ADDRESS1              AS ADDRESS1, " +
                        "                     COR_TRN_COMPANY.ADDRESS3              AS ADDRESS2, " +
                        "                     COR_TRN_COMPANY.ADDRESS5              AS ADDRESS3, " +
                        "                     COR_TRN_COMPANY.ADDRESS2              AS ADDRESS4, " +
                        "                     COR_TRN_COMPANY.ADDRESS4              AS ADDRESS5, " +
                        "                     COR_TRN_COMPANY.STATE_ID              AS STATE_ID, " +
                        "                     MST_STATE.STATE_NAME                   AS STATE_NAME, " +
                        "                     COR_TRN_COMPANY.PIN_CODE              AS PIN_CODE, " +
                        "                     COR_TRN_COMPANY.STD                   AS STD, " +
                        "                     COR_TRN_COMPANY.PHONE                 AS PHONE, " +
                        "                     COR_TRN_COMPANY.EMAIL                 AS EMAIL, " +
                        "                     COR_TRN_COMPANY.PERSON_NAME           AS PERSON_NAME, " +
                        "                     COR_TRN_COMPANY.DESIGNATION           AS DESIGNATION, " +
                        "                     'TDMAN_FATHER'                        AS FATHER_NAME, " +
                        " " + cmnService.J_SQLDBFormat(p_addressChange, J_SQLColFormat.Case_End) + " AS P_ADDRESS_CHANGE, " +
                        "                     COR_TRN_COMPANY.P_ADDRESS1            AS P_ADDRESS1, " +
                        "                     COR_TRN_COMPANY.P_ADDRESS3            AS P_ADDRESS2, " +
                        "                     COR_TRN_COMPANY.P_ADDRESS5            AS P_ADDRESS3, " +
                        "                     COR_TRN_COMPANY.P_ADDRESS2            AS P_ADDRESS4, " +
                        "                     COR_TRN_COMPANY.P_ADDRESS4            AS P_ADDRESS5, " +
                        "                     COR_TRN_COMPANY.P_STATE_ID            AS P_STATE_ID, " +
                        "                     RP_STATE.STATE_NAME                   AS RP_STATE_NAME, " +
                        "                     COR_TRN_COMPANY.P_PIN_CODE            AS P_PIN_CODE, " +
                        "                     COR_TRN_COMPANY.P_PHONE               AS P_PHONE, " +
                        "                     COR_TRN_COMPANY.P_STD                 AS P_STD, " +
                        "                     COR_TRN_COMPANY.P_EMAIL               AS P_EMAIL, " +
                        "                     COR_TRN_COMPANY.P_MOBILE              AS P_MOBILE, " +
                        "                     COR_TRN_COMPANY.PAO_CODE              AS PAO_CODE, " +
                        "                     COR_TRN_COMPANY.PAO_REG_NO            AS PAO_REG_NO, " +
                        "                     COR_TRN_COMPANY.DDO_CODE              AS DDO_CODE, " +
                        "                     COR_TRN_COMPANY.DDO_REG_NO            AS DDO_REG_NO, " +
                        "                     COR_TRN_COMPANY.D_STATE_ID            AS D_STATE_ID, " +
                        "                     D_STATE.STATE_NAME                    AS D_STATE_NAME, " +
                        " " + cmnService.J_SQLDBFormat(ministry, J_SQLColFormat.Case_End) + " AS MINISTRY, " +
                        "                     COR_HDR_BATCH.RECEIPT_NO              AS RECEIPT_NO, " +
                        " " + cmnService.J_SQLDBFormat("COR_HDR_BATCH.DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING, " +
                        "                     COR_TRN_COMPANY.AIN_NO                AS AIN_NO, " +
                        "                     COR_TRN_COMPANY.TAN_REG_NO            AS TAN_REG_NO, " +
                        "                     COR_TRN_COMPANY.ALT_STD               AS ALT_STD, " +
                        "                     COR_TRN_COMPANY.ALT_PHONE             AS ALT_PHONE, " +
                        "                     COR_TRN_COMPANY.ALT_EMAIL             AS ALT_EMAIL, " +
                        "                     COR_TRN_COMPANY.P_ALT_STD             AS P_ALT_STD, " +
                        "                     COR_TRN_COMPANY.P_ALT_PHONE           AS P_ALT_PHONE, " +
                        "                     COR_TRN_COMPANY.P_ALT_EMAIL           AS P_ALT_EMAIL, " +
                        "                     COR_TRN_COMPANY.P_PAN                 AS P_PAN, " +
                        "                     COR_TRN_COMPANY.GSTN                  AS GSTN, " +
                        "                     COR_TRN_COMPANY.MINISTRY_OTHER        AS MINISTRY_OTHER " +
                        "              FROM    ((((((COR_TRN_COMPANY INNER JOIN MST_CATEGORY " +
                        "                     ON COR_TRN_COMPANY.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID) " +
                        "                     INNER JOIN MST_STATE " +
                        "                     ON COR_TRN_COMPANY.STATE_ID      = MST_STATE.STATE_ID) " +
                        "                     INNER JOIN MST_STATE AS RP_STATE " +
                        "                     ON COR_TRN_COMPANY.P_STATE_ID    = RP_STATE.STATE_ID) " +
                        "                     LEFT JOIN  MST_STATE AS D_STATE " +
                        "                     ON COR_TRN_COMPANY.D_STATE_ID    = D_STATE.STATE_ID) " +
                        "                     LEFT JOIN  MST_MINISTRY " +
                        "                     ON COR_TRN_COMPANY.MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID) " +
                        "                     INNER JOIN COR_HDR_BATCH " +
                        "                     ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID) " +
                        "              WHERE   COR_HDR_BATCH.BATCH_HEADER_ID      = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);

                    // The challan count includes every challan row of the batch. Unlike the
                    // deductee queries below, it has no MODE filter.
                    string query_CHALLAN =
                        " SELECT COUNT(COR_TRN_CHALLAN.TRN_CHALLAN_ID) AS COUNT_CHALLAN_ID " +
                        "      FROM   COR_TRN_CHALLAN, " +
                        "            COR_HDR_BATCH " +
                        "      WHERE  COR_TRN_CHALLAN.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID " +
                        "      AND    COR_HDR_BATCH.BATCH_HEADER_ID   = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);


                    // Each sum is wrapped with the NullCheck format, so a batch with no live
                    // deductee rows reports a zero total instead of a null value. Rows with MODE
                    // 'D' are excluded from every deductee total and count.
                    string query_TAX =
                        " SELECT " + cmnService.J_SQLDBFormat("SUM(COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS SUM_PAYMENT_AMOUNT " +
                        "      FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                        "            COR_HDR_BATCH " +
                        "      WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID " +
                        "      AND    COR_TRN_DEDUCTEE_DETAILS.MODE            <> 'D' " +
                        "      AND    COR_HDR_BATCH.BATCH_HEADER_ID            = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);


                    // Counts deductee rows rather than distinct persons, because it counts
                    // TRN_DEDUCTEE_DETAIL_ID. One person with three live rows adds 3. COUNT
                    // already returns 0 for a batch with no matching rows, so this query has no
                    // NullCheck wrapper, unlike the three sums.
                    string query_NO_DEDUCTEE_REC =
                        " SELECT COUNT(COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID " +
                        "      FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                        "            COR_HDR_BATCH " +
                        "      WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID " +
                        "       AND    COR_TRN_DEDUCTEE_DETAILS.MODE            <> 'D' " +
                        "      AND    COR_HDR_BATCH.BATCH_HEADER_ID            = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);


                    // Sums TOTAL_AMOUNT over the same live rows that query_TAX and
                    // query_NO_DEDUCTEE_REC use. The three deductee queries differ only in the
                    // aggregated column. Changing the MODE or batch filter in one of them alone
                    // would make the printed totals describe different row sets.
                    string query_TDS_TCS =
                        " SELECT " + cmnService.J_SQLDBFormat("SUM(COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS SUM_TOTAL_AMOUNT " +
                        "      FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                        "            COR_HDR_BATCH " +
                        "      WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID " +
                        "      AND    COR_TRN_DEDUCTEE_DETAILS.MODE            <> 'D' " +
                        "      AND    COR_HDR_BATCH.BATCH_HEADER_ID            = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);


                    // Sums TAX_DEPOSITED_AMOUNT, which is a separate column from TOTAL_AMOUNT. The
                    // report receives both sums, as TOTAL_TDS_TCS and TAX_DEPOSITED, so any gap
                    // between them shows side by side.
                    string query_TAX_DEPOSITED =
                        " SELECT " + cmnService.J_SQLDBFormat("SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS SUM_TAX_DEPOSITED_AMOUNT " +
                        "      FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                        "            COR_HDR_BATCH " +
                        "      WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID " +
                        "      AND    COR_TRN_DEDUCTEE_DETAILS.MODE            <> 'D' " +
                        "      AND    COR_HDR_BATCH.BATCH_HEADER_ID            = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);


                    // The header values come from fixed cell positions of the selected grid row: 5
                    // is the company, 6 is the TAN and 2 is the tax year. Reordering the grid
                    // columns changes what every report header prints. A selection with a null
                    // cell in position 5 throws, and the message is shown by the catch.
                    string[,] aryTextFiles =
                    {
                        { "HeaderCompanyName", grdvDescription.SelectedCells[5].Value.ToString() },
                        { "HeaderTANFaYear", "TAN : " + grdvDescription.SelectedCells[6].Value + " Tax Year : " + grdvDescription.SelectedCells[2].Value },
                        { "HeaderReportCD", "Form No. " + FormNo + " - Company Details" },
                        {
                            "HeaderFromToDate",
                            "From : " + TdsMan.T_ReturnQuarterStartDate(Quarter, FinancialYear) + " To : " +
                            TdsMan.T_ReturnQuarterEndDate(Quarter, FinancialYear)
                        },
                        { "NO_OF_CHALLAN", Convert.ToString(dmlService.J_ExecSqlReturnScalar(query_CHALLAN)) },
                        { "TOTAL_TAX", Convert.ToString(dmlService.J_ExecSqlReturnScalar(query_TAX)) },
                        {
                            "NO_OF_DEDUCTEE_RECORDS",
                            Convert.ToString(dmlService.J_ExecSqlReturnScalar(query_NO_DEDUCTEE_REC))
                        },
                        { "TOTAL_TDS_TCS", Convert.ToString(dmlService.J_ExecSqlReturnScalar(query_TDS_TCS)) },
                        {
                            "TAX_DEPOSITED",
                            Convert.ToString(dmlService.J_ExecSqlReturnScalar(query_TAX_DEPOSITED))
                        }
                    };

                    #endregion


                    // Shows the company report in portrait, bound to the data set name DataSet1.
                    // The first element of each aryTextFiles row is the name the report looks up,
                    // so renaming a key here breaks that header or total. The five scalar queries
                    // have already run, in array order, while aryTextFiles was built, before the
                    // main query reaches the report. Convert.ToString turns a null scalar into an
                    // empty string rather than throwing.
                    J_PreviewReportRDLC("\\Reports\\crQuarterWiseCompanyDetails.rdlc", "DataSet1", strQueryString,
                        aryTextFiles);
                }

                #endregion

                #region RadioButton-2 Challan-Details

                else if (rbnSort2.Checked)
                {
                    // CHALLAN_NO shows TRANSFER_VOUCHER_NO when the challan number is blank, and
                    // the challan number when the voucher is blank. A row with both filled matches
                    // neither branch.
                    string[,] challanNo =
                    {
                        {
                            "COR_TRN_CHALLAN.CHALLAN_NO = ''", "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"
                        },
                        {
                            "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F"
                        }
                    };

                    // Book-entry rows print "BE" first, because CASE takes the first true
                    // condition. Otherwise a zero TOT_TAX prints "NIL".
                    string[,] remarks =
                    {
                        { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "BE", "T" },
                        { "COR_TRN_CHALLAN.TOT_TAX    = 0 ", "F", "NIL", "T" },
                        { "COR_TRN_CHALLAN.TOT_TAX    > 1 ", "F", "", "T" }
                    };

                    // DIFF subtracts CTRL_TOT_TAX from whichever branch matches. A blank
                    // CHALLAN_NO row takes TOT_TAX less INTEREST_ALLOCATED and OTHERS_ALLOCATED. A
                    // blank TRANSFER_VOUCHER_NO row also subtracts LATE_FEE. For example, TOT_TAX
                    // 1000, interest 50, others 0, late fee 100 and control total 850 give DIFF 0
                    // on the voucher-blank path, and 100 on the challan-blank path.
                    string[,] diff =
                    {
                        {
                            "COR_TRN_CHALLAN.CHALLAN_NO = ''",
                            "F",
                            "COR_TRN_CHALLAN.TOT_TAX - COR_TRN_CHALLAN.INTEREST_ALLOCATED - COR_TRN_CHALLAN.OTHERS_ALLOCATED",
                            "F"
                        },
                        {
                            "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''",
                            "F",
                            "COR_TRN_CHALLAN.TOT_TAX - COR_TRN_CHALLAN.INTEREST_ALLOCATED - COR_TRN_CHALLAN.OTHERS_ALLOCATED- COR_TRN_CHALLAN.LATE_FEE",
                            "F"
                        }
                    };

                    #region Query

                    // MST_SECTION is left-joined, so challans without a section still appear, with
                    // null section fields. The inner join to COR_TRN_COMPANY repeats each challan
                    // once per company row of the batch.
                    strQueryString =
                        " SELECT COR_TRN_COMPANY.TRN_COMPANY_ID  AS COMPANY_ID," +
                        "                    COR_TRN_COMPANY.COMPANY_NAME    AS COMPANY_NAME," +
                        "                    COR_TRN_COMPANY.TAN_NO          AS TAN_NO," +
                        "                    MST_ASSESSMENT.FA_YEAR          AS FA_YEAR," +
                        "                    COR_TRN_CHALLAN.TRN_CHALLAN_ID  AS CHALLAN_ID," +
                        "                    COR_HDR_BATCH.FORM_NO           AS FORM_NO," +
                        "                    COR_HDR_BATCH.QTR               AS QTR," +
                        "                    COR_TRN_CHALLAN.DEPOSIT_DATE    AS DEPOSIT_DATE," +
                        "                    MST_SECTION.SECTION_ID          AS SECTION_ID," +
                        "                    MST_SECTION.SECTION_NO          AS SECTION_NO," +
                        "                    MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION," +
                        "                    COR_TRN_CHALLAN.BSR_CODE        AS BSR_CODE," +
                        " " + cmnService.J_SQLDBFormat(challanNo, J_SQLColFormat.Case_End) + " AS CHALLAN_NO," +
                        "                    COR_TRN_CHALLAN.CHEQUE_NO       AS CHEQUE_NO," +
                        "                    COR_TRN_CHALLAN.TDS             AS TDS," +
                        "                    COR_TRN_CHALLAN.SURCHARGE       AS SURCHARGE," +
                        "                    COR_TRN_CHALLAN.EDUCATION_CESS  AS EDUCATION_CESS," +
                        "                    COR_TRN_CHALLAN.OTHERS          AS OTHERS," +
                        "                    COR_TRN_CHALLAN.INTEREST        AS INTEREST," +
                        "                    COR_TRN_CHALLAN.TOT_TAX         AS TOT_TAX," +
                        " " + cmnService.J_SQLDBFormat(remarks, J_SQLColFormat.Case_End) + " AS REMARKS," +
                        "                    COR_TRN_CHALLAN.SL_NO           AS SL_NO," +
                        "                    COR_TRN_CHALLAN.LATE_FEE        AS LATE_FEE," +
                        "                    COR_TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY," +
                        "                    COR_TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED," +
                        "                    COR_TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED," +
                        "                    (" + cmnService.J_SQLDBFormat(diff, J_SQLColFormat.Case_End) + " - COR_TRN_CHALLAN.CTRL_TOT_TAX) as DIFF" +
                        "              FROM   ((((COR_TRN_CHALLAN LEFT JOIN MST_SECTION" +
                        "                     ON COR_TRN_CHALLAN.SECTION_ID   = MST_SECTION.SECTION_ID)" +
                        "                     INNER JOIN COR_HDR_BATCH" +
                        "                     ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_CHALLAN.BATCH_HEADER_ID)" +
                        "                     INNER JOIN COR_TRN_COMPANY" +
                        "                     ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID)" +
                        "                     INNER JOIN MST_ASSESSMENT" +
                        "                     ON COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID)" +
                        "              WHERE  COR_HDR_BATCH.BATCH_HEADER_ID    = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);

                    // Ordering by challan ID keeps the printed order the same as entry order,
                    // because IDs rise as rows are added.
                    strQueryString += " ORDER BY COR_TRN_CHALLAN.TRN_CHALLAN_ID";

                    // Holds the same four header entries as the company report, with a different
                    // title. The challan report gets no totals, so this branch runs no scalar
                    // queries and touches the database only through the preview.
                    string[,] aryTextFiles1 =
                    {
                        { "HeaderCompanyName", grdvDescription.SelectedCells[5].Value.ToString() },
                        { "HeaderTANFaYear", "TAN : " + grdvDescription.SelectedCells[6].Value + " Tax Year : " + grdvDescription.SelectedCells[2].Value },
                        { "HeaderReportCD", "Form No. " + FormNo + " - Challan Details" },
                        {
                            "HeaderFromToDate",
                            "From : " + TdsMan.T_ReturnQuarterStartDate(Quarter, FinancialYear) + " To : " +
                            TdsMan.T_ReturnQuarterEndDate(Quarter, FinancialYear)
                        }
                    };

                    #endregion

 
                    // This is the only branch that uses the landscape preview. The query already
                    // ends with ORDER BY TRN_CHALLAN_ID, so the report receives challans in ID
                    // order and needs no sorting of its own to match entry order.
                    J_PreviewReportRDLC_Landscape("\\Reports\\crQuarterWiseChallanReport.rdlc", "DataSet1", strQueryString,
                        aryTextFiles1);
                }

                #endregion

                #region RadioButton-3 Deductee-Details

                else if (rbnSort3.Checked)
                {
                    // This is the same challanNo table as in the challan branch, declared again
                    // because each branch has its own locals. A change to the CHALLAN_NO rule has
                    // to be made in both places, or the challan and deductee reports will print
                    // different numbers for the same challan.
                    string[,] challanNo =
                    {
                        {
                            "COR_TRN_CHALLAN.CHALLAN_NO = ''", "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"
                        },
                        {
                            "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F"
                        }
                    };

                    // CHALLAN_NO_TEXT picks the field by the BOOK_ENTRY flag, while CHALLAN_NO
                    // above picks it by which field is blank. The two columns can therefore differ
                    // on the same row.
                    string[,] challanNoText =
                    {
                        {
                            "COR_TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"
                        },
                        {
                            "COR_TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F"
                        }
                    };

                    // These rows hold only "='01'"-style fragments with "T" flags. They are used
                    // by the overload that takes the column name separately, so the column is
                    // prefixed to each condition when the CASE is built.
                    string[,] deducteeCode =
                    {
                        { "='01'", "T", "Company", "T" },
                        { "='02'", "T", "Non-Company", "T" }
                    };

                    // Blank categories map to an empty string, so rows with no category print
                    // blank instead of null.
                    string[,] deducteeCategory =
                    {
                        { "='G'", "T", "G - General", "T" },
                        { "='W'", "T", "W - Female", "T" },
                        { "='S'", "T", "S - Senior Citizen", "T" },
                        { "='O'", "T", "O - Very Senior Citizen", "T" },
                        { "=''", "T", "", "T" }
                    };

                    // This is the inner table for the 27Q row below. It is passed as the third
                    // argument of J_SQLDBFormat together with the column GROSSING_UP_INDICATOR, so
                    // 'Y' prints "Yes" and 'N' prints blank. It is built before
                    // grossingUpIndicatorTotValuePurchase because that table's initialiser calls
                    // J_SQLDBFormat with it.
                    string[,] grossingUpIndicatorTotValuePurchase215 =
                    {
                        { "='Y'", "T", "Yes", "T" },
                        { "='N'", "T", "", "T" }
                    };

                    // This is a CASE nested inside a CASE, switching on the batch form number. For
                    // 27Q the inner CASE turns the grossing-up flag into "Yes" or blank. For 27EQ
                    // it shows the raw purchase value. 26Q and 24Q get an empty literal, so the
                    // column always exists for every report layout.
                    string[,] grossingUpIndicatorTotValuePurchase =
                    {
                        {
                            "COR_HDR_BATCH.FORM_NO = '27Q'", "F",
                            cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR", J_SQLColFormat.Case_End, grossingUpIndicatorTotValuePurchase215),
                            "F"
                        },
                        { "COR_HDR_BATCH.FORM_NO = '27EQ'", "F", "COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE", "F" },
                        { "COR_HDR_BATCH.FORM_NO = '26Q'", "F", "",                                             "T" },
                        { "COR_HDR_BATCH.FORM_NO = '24Q'", "F", "",                                             "T" }
                    };

                    // Prints "Yes" for CASH_BOOK_ENTRY 1 and blank for 0, so only flagged deductee
                    // rows stand out in the report. The same table is used by both the 24Q query
                    // and the query for the other forms.
                    string[,] cashBookEntry =
                    {
                        { "COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1", "F", "Yes", "T" },
                        { "COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0", "F", "",    "T" }
                    };

                    #region Query

                    // The 24Q layout has its own query with a fixed DEDUCTEE_CODE literal and no
                    // remittance or country joins. Every other form shares the query in the else
                    // branch.
                    if (TdsMan.GetFormNoIT1961(FormNo) == "24Q")
                    {
                        // The inner join from challan to deductee drops challans with no live
                        // deductees from this report. The sort by challan, then by deductee ID,
                        // lets the RDLC group deductees under their challan.
                        strQueryString =
                            // IDENTIFICATION
                            " SELECT COR_TRN_COMPANY.TRN_COMPANY_ID                    AS COMPANY_ID," +
                            "                    COR_TRN_COMPANY.COMPANY_NAME                  AS COMPANY_NAME," +
                            "                    COR_TRN_COMPANY.TAN_NO                        AS TAN_NO," +
                            // CHALLAN DETAILS
                            "                    COR_TRN_CHALLAN.TRN_CHALLAN_ID                    AS CHALLAN_ID," +
                            " " + cmnService.J_SQLDBFormat(challanNo, J_SQLColFormat.Case_End) + " AS CHALLAN_NO," +
                            " " + cmnService.J_SQLDBFormat(challanNoText, J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT," +
                            "                    COR_TRN_CHALLAN.SL_NO                         AS CHALLAN_SL_NO," +
                            "                    COR_TRN_CHALLAN.BSR_CODE                      AS BSR_CODE," +
                            "                    COR_TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE," +
                            // DEDUCTEE DETAILS
                            "                    '0'                                           AS DEDUCTEE_ID," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME        AS DEDUCTEE_NAME," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN         AS DEDUCTEE_PAN," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE," +
                            "                    MST_SECTION.SECTION_NO                        AS SECTION_NO," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.RATE                 AS RATE," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT," +
                            // OTHER FIELDS
                            "                    COR_TRN_CHALLAN.TOT_TAX                       AS TOT_TAX," +
                            "                    MST_REASON.DESCRIPTION                        AS NON_DEDUCTION_FLAG," +
                            "                    MST_ASSESSMENT.FA_YEAR                        AS FA_YEAR," +
                            "                    COR_HDR_BATCH.FORM_NO                         AS FORM_NO," +
                            "                    COR_HDR_BATCH.QTR                             AS QTR," +
                            "                    'DEDUCTEE_CODE'                               AS DEDUCTEE_CODE," +
                            " " + cmnService.J_SQLDBFormat(cashBookEntry, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY," +
                            " " + cmnService.J_SQLDBFormat(grossingUpIndicatorTotValuePurchase, J_SQLColFormat.Case_End) + "  AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO" +
                            "              FROM   (((((((COR_HDR_BATCH INNER JOIN COR_TRN_CHALLAN" +
                            "                     ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID)" +
                            "                     INNER JOIN COR_TRN_DEDUCTEE_DETAILS" +
                            "                     ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)" +
                            "                     INNER JOIN COR_TRN_COMPANY" +
                            "                     ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)" +
                            "                     LEFT JOIN MST_SECTION" +
                            "                     ON COR_TRN_DEDUCTEE_DETAILS.SECTION_ID = MST_SECTION.SECTION_ID)" +
                            "                     INNER JOIN MST_CATEGORY" +
                            "                     ON MST_CATEGORY.CATEGORY_ID        = COR_TRN_COMPANY.D_CATEGORY_ID)" +
                            "                     INNER JOIN MST_ASSESSMENT" +
                            "                     ON COR_HDR_BATCH.ASST_ID           = MST_ASSESSMENT.ASST_ID)" +
                            "                     LEFT JOIN MST_REASON" +
                            "                     ON COR_TRN_DEDUCTEE_DETAILS.REASON_ID      = MST_REASON.REASON_ID)" +
                            "              WHERE  COR_TRN_DEDUCTEE_DETAILS.MODE  <> 'D'" +
                            "              AND    COR_HDR_BATCH.BATCH_HEADER_ID   = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                            "              ORDER BY COR_TRN_CHALLAN.TRN_CHALLAN_ID," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID";

                        #region Distinguish_Report_Type

                        // When the CSV flag is set, this branch replaces the preview entirely: the
                        // rows are exported and no report is shown.
                        if (TDSMAN.Classes.TDSMAN.T_EXPORT_REPORTS_CSV)
                        {
                            // Both strings start empty. strCorrStatementQuarterlyDD stays empty
                            // unless the folder dialog returns OK, and the later emptiness test
                            // depends on that to tell a confirmed folder from a cancelled one.
                            string strCorrStatementQuarterlyDD = "", ssaveFileDialog = "";


                            // The timestamp makes the name unique per second, so repeat exports to
                            // one folder do not overwrite each other unless they run within the
                            // same second.
                            ssaveFileDialog = "CorrStatementQuarterlyDD_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv";


                            // The user picks only a folder. The file name is already fixed in
                            // ssaveFileDialog and cannot be changed in this dialog. The dialog is
                            // created fresh for each export and has no starting path set here.
                            FolderBrowserDialog folderBrowserDialogSaveFile = new FolderBrowserDialog();
                            // Shows the New Folder button, so the user can create the target
                            // folder inside the dialog instead of needing one that already exists.
                            folderBrowserDialogSaveFile.ShowNewFolderButton = true;
                            // ShowDialog blocks until the user closes the dialog. The query has
                            // only been built as text so far, so no database work has happened yet
                            // in this branch when the dialog opens.
                            DialogResult result = folderBrowserDialogSaveFile.ShowDialog();

                            // Only OK takes the chosen folder. Cancel, or closing the window,
                            // leaves the path empty, and that skips the export.
                            if (result.Equals(DialogResult.OK))
                            {
                                // SelectedPath is a folder without a file name. The generated name
                                // is joined to it with Path.Combine for both the export and the
                                // launch.
                                strCorrStatementQuarterlyDD = folderBrowserDialogSaveFile.SelectedPath;
                            }


                            // A cancelled folder dialog leaves the path empty, and the export is
                            // skipped without any message.
                            if (strCorrStatementQuarterlyDD != "")
                            {
                                // ExportToCSV is given the query text, not ready-made rows. The
                                // written rows, columns and order therefore come from
                                // strQueryString as built above, including its MODE filter and
                                // challan-then-deductee sort.
                                ExportToCSV(strQueryString, Path.Combine(strCorrStatementQuarterlyDD, ssaveFileDialog));


                               
                                // This runs only if ExportToCSV returned without throwing. The
                                // message therefore confirms that the export call finished, not
                                // that the file was opened.
                                cmnService.J_UserMessage("Export completed");
                                // Opening the file starts whatever program Windows associates with
                                // .csv. If no association exists, this throws, and the catch shows
                                // the error after the "completed" message has already appeared.
                                System.Diagnostics.Process.Start(Path.Combine(strCorrStatementQuarterlyDD, ssaveFileDialog));
                            }
                        }
                        else
                        {
                            // These headers are built only on the preview path. When exporting,
                            // the grid's selected cells are never read in this branch, so a null
                            // cell 5 cannot stop a CSV export.
                            string[,] aryTextFiles2 =
                            {
                                { "HeaderCompanyName", grdvDescription.SelectedCells[5].Value.ToString() },
                                {
                                    "HeaderTANFaYear",
                                    "TAN : " + grdvDescription.SelectedCells[6].Value + " Tax Year : " +
                                    grdvDescription.SelectedCells[2].Value
                                },
                                { "HeaderReportCD", "Form No. " + FormNo + " - Deductee Details" },
                                {
                                    "HeaderFromToDate",
                                    "From : " + TdsMan.T_ReturnQuarterStartDate(Quarter, FinancialYear) +
                                    " To : " + TdsMan.T_ReturnQuarterEndDate(Quarter, FinancialYear)
                                }
                            };

                            // The 24Q layout has its own report definition, matched to the columns
                            // of the 24Q query above. A column added to that query shows up only
                            // if this report definition also uses it.
                            J_PreviewReportRDLC("\\Reports\\crQuarterWiseDeducteeReport24Q.rdlc", "DataSet1", strQueryString,
                                aryTextFiles2);
                        }

                        #endregion
                    }
                    else
                    {
                        // This query adds contact, tax ID, remittance and country columns for the
                        // non-salary forms. Those joins are left joins, so missing master rows
                        // show as null without losing deductee rows.
                        strQueryString =
                            // IDENTIFICATION
                            " SELECT COR_TRN_COMPANY.TRN_COMPANY_ID                AS COMPANY_ID," +
                            "                    COR_TRN_COMPANY.COMPANY_NAME                  AS COMPANY_NAME," +
                            "                    COR_TRN_COMPANY.TAN_NO                        AS TAN_NO," +
                            // CHALLAN DETAILS
                            "                    COR_TRN_CHALLAN.TRN_CHALLAN_ID                AS CHALLAN_ID," +
                            " " + cmnService.J_SQLDBFormat(challanNo, J_SQLColFormat.Case_End) + " AS CHALLAN_NO," +
                            " " + cmnService.J_SQLDBFormat(challanNoText, J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT," +
                            "                    COR_TRN_CHALLAN.SL_NO                         AS CHALLAN_SL_NO," +
                            "                    COR_TRN_CHALLAN.BSR_CODE                      AS BSR_CODE," +
                            "                    COR_TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE," +
                            // DEDUCTEE DETAILS
                            "                    '0'                                           AS DEDUCTEE_ID," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME        AS DEDUCTEE_NAME," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN         AS DEDUCTEE_PAN," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE," +
                            "                    COR_TRN_CHALLAN.TOT_TAX                       AS TOT_TAX," +
                            "                    MST_SECTION.SECTION_NO                        AS SECTION_NO," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.RATE                 AS RATE," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT," +
                            // OTHER FIELDS
                            "                     MST_REASON.DESCRIPTION                        AS NON_DEDUCTION_FLAG," +
                            " MST_ASSESSMENT.FA_YEAR             AS FA_YEAR," +
                            "                    COR_HDR_BATCH.FORM_NO                         AS FORM_NO," +
                            "                    COR_HDR_BATCH.QTR                             AS QTR," +
                            " " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE", J_SQLColFormat.Case_End, deducteeCode) + " AS DEDUCTEE_CODE," +
                            " " + cmnService.J_SQLDBFormat(cashBookEntry, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY," +
                            " " + cmnService.J_SQLDBFormat(grossingUpIndicatorTotValuePurchase, J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.EMAIL                AS EMAIL," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.MOBILE_NO            AS MOBILE_NO," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_ADDRESS     AS DEDUCTEE_ADDRESS," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_TAX_ID      AS DEDUCTEE_TAX_ID," +
                            "                     MST_REMITTANCE.REMITTANCE_DESC                AS REMITTANCE_DESC," +
                            "                    MST_COUNTRY.COUNTRY_DESC                      AS COUNTRY_DESC" +
                            "              FROM   (((((((((COR_HDR_BATCH INNER JOIN COR_TRN_CHALLAN" +
                            "                     ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID)" +
                            "                     INNER JOIN COR_TRN_DEDUCTEE_DETAILS" +
                            "                     ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)" +
                            "                     INNER JOIN COR_TRN_COMPANY" +
                            "                     ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)" +
                            "                     LEFT JOIN MST_SECTION" +
                            "                     ON COR_TRN_DEDUCTEE_DETAILS.SECTION_ID      = MST_SECTION.SECTION_ID)" +
                            "                     INNER JOIN MST_CATEGORY" +
                            "                     ON MST_CATEGORY.CATEGORY_ID        = COR_TRN_COMPANY.D_CATEGORY_ID)" +
                            "                     INNER JOIN MST_ASSESSMENT" +
                            "                     ON COR_HDR_BATCH.ASST_ID           = MST_ASSESSMENT.ASST_ID)" +
                            "                     LEFT JOIN MST_REASON" +
                            "                     ON COR_TRN_DEDUCTEE_DETAILS.REASON_ID = MST_REASON.REASON_ID)" +
                            "                     LEFT JOIN MST_REMITTANCE" +
                            "                     ON COR_TRN_DEDUCTEE_DETAILS.REMITTANCE_ID = MST_REMITTANCE.REMITTANCE_ID)" +
                            "                     LEFT JOIN MST_COUNTRY" +
                            "                     ON COR_TRN_DEDUCTEE_DETAILS.COUNTRY_ID = MST_COUNTRY.COUNTRY_ID)" +
                            "              WHERE  COR_TRN_DEDUCTEE_DETAILS.MODE  <> 'D'" +
                            "              AND    COR_HDR_BATCH.BATCH_HEADER_ID   = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                            "              ORDER BY COR_TRN_CHALLAN.TRN_CHALLAN_ID," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID";

                        #region Distinguish_Report_Type

                        // Works the same way as the CSV switch in the 24Q branch, including the DD
                        // file prefix. Exports for 24Q and for the other forms therefore share one
                        // naming scheme and differ only in the columns the query returns.
                        if (TDSMAN.Classes.TDSMAN.T_EXPORT_REPORTS_CSV)
                        {
                            // Both strings start empty. The folder string also serves as the sign
                            // that the user confirmed the dialog.
                            string strCorrStatementQuarterlyDD = "", ssaveFileDialog = "";
                            // Uses the same timestamped name as the 24Q export. The pattern
                            // yyyyMMdd_HHmmss uses a 24-hour clock and puts the largest units
                            // first, so file names sort in time order within a folder.
                            ssaveFileDialog = "CorrStatementQuarterlyDD_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv";


                            // A new dialog is created for each export. No starting folder is set
                            // here, so it opens at its default location.
                            FolderBrowserDialog folderBrowserDialogSaveFile = new FolderBrowserDialog();
                            // Lets the user create a new folder while choosing where the export
                            // goes.
                            folderBrowserDialogSaveFile.ShowNewFolderButton = true;
                            // Blocks until the user closes the dialog. Its result alone decides
                            // whether anything is written.
                            DialogResult result = folderBrowserDialogSaveFile.ShowDialog();

                            // Any result other than OK leaves the folder string empty, and the
                            // export below is skipped.
                            if (result.Equals(DialogResult.OK))
                            {
                                // Only the folder is taken here. The generated file name is added
                                // when the full path is built.
                                strCorrStatementQuarterlyDD = folderBrowserDialogSaveFile.SelectedPath;
                            }



                            // A cancelled or closed dialog ends the branch quietly, with no
                            // message and no file.
                            if (strCorrStatementQuarterlyDD != "")
                            {
                                // The full path is built here and again for Process.Start from the
                                // same two unchanged strings, so both calls refer to the same
                                // file.
                                ExportToCSV(strQueryString, Path.Combine(strCorrStatementQuarterlyDD, ssaveFileDialog));
                           
                                // Shown only after ExportToCSV returns normally. If the export
                                // throws, the catch shows the error instead.
                                cmnService.J_UserMessage("Export completed");
                                // Opens the written file with the program Windows associates with
                                // .csv. A failure at this step reaches the catch after "Export
                                // completed" has already been shown.
                                System.Diagnostics.Process.Start(Path.Combine(strCorrStatementQuarterlyDD, ssaveFileDialog));
                            }
                        }
                        else
                        {
                            // Header text for the non-24Q layouts. HeaderReportCD prints FormNo as
                            // stored, while the layout choice below uses the value returned by
                            // GetFormNoIT1961.
                            string[,] aryTextFiles2 =
                            {
                                { "HeaderCompanyName", grdvDescription.SelectedCells[5].Value.ToString() },
                                {
                                    "HeaderTANFaYear",
                                    "TAN : " + grdvDescription.SelectedCells[6].Value + " Tax Year : " +
                                    grdvDescription.SelectedCells[2].Value
                                },
                                { "HeaderReportCD", "Form No. " + FormNo + " - Deductee Details" },
                                {
                                    "HeaderFromToDate",
                                    "From : " + TdsMan.T_ReturnQuarterStartDate(Quarter, FinancialYear) +
                                    " To : " + TdsMan.T_ReturnQuarterEndDate(Quarter, FinancialYear)
                                }
                            };

                            // Any form number other than 26Q or 27Q falls to the 27EQ layout,
                            // including unexpected values.
                            if (TdsMan.GetFormNoIT1961(FormNo) == "26Q")
                            {
                                // Shows the 26Q layout. All three layouts get the same query and
                                // header array, so each report uses only the fields it declares.
                                // For 26Q the grossing-up column holds an empty literal.
                                J_PreviewReportRDLC("\\Reports\\crQuarterWiseDeducteeReport26Q.rdlc", "DataSet1",
                                    strQueryString, aryTextFiles2);
                            }
                            else if (TdsMan.GetFormNoIT1961(FormNo) == "27Q")
                            {
                                // Shows the 27Q layout. For this form the
                                // GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE column holds "Yes" or
                                // blank, from the nested CASE.
                                J_PreviewReportRDLC("\\Reports\\crQuarterWiseDeducteeReport27Q.rdlc", "DataSet1",
                                    strQueryString, aryTextFiles2);
                            }
                            else
                            {
                                // Shows the 27EQ layout, which also receives every form number
                                // that is not 26Q or 27Q. For 27EQ the shared column holds the raw
                                // TOT_VALUE_PURCHASE. For a form number missing from the CASE
                                // table it matches no row.
                                J_PreviewReportRDLC("\\Reports\\crQuarterWiseDeducteeReport27EQ.rdlc", "DataSet1",
                                    strQueryString, aryTextFiles2);
                            }
                        }

                        #endregion
                    }

                    #endregion
                }

                #endregion

                #region RadioButton-4 Salary-Details

                else if (rbnSort4.Checked)
                {
                    // Categories outside G, W, S and O fall to the CASE else part that
                    // J_ElsePart.YES adds.
                    string[,] empCategory =
                    {
                        { "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'G'", "F", "G - General", "T" },
                        { "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'W'", "F", "W - Female", "T" },
                        {
                            "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'S'", "F", "S - Senior Citizen",
                            "T"
                        },
                        {
                            "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'O'", "F", "O - Very Senior Citizen",
                            "T"
                        }
                    };

                    // The deduction column is chosen by ASST_ID. From 8 upward it reads
                    // CVIA_SEC80CCG_DED_AMOUNT, and from 6 to 7 it reads CVIA_SEC80CCF_DED_AMOUNT.
                    // Either way the result keeps the alias CVIA_SEC80CCF_DED_AMOUNT, so the
                    // salary report reads one field name for every year range. Below 6 the CASE
                    // falls to the else part requested by J_ElsePart.YES.
                    string[,] empCVIA80CCG =
                    {
                        {
                            "COR_HDR_BATCH.ASST_ID >= " + 8, "F",
                            "COR_TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT", "F"
                        },
                        {
                            "COR_HDR_BATCH.ASST_ID >= " + 6 + " AND COR_HDR_BATCH.ASST_ID <= " + 7, "F",
                            "COR_TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT", "F"
                        }
                    };

                    #region Query

                    // The salary query uses comma joins with WHERE conditions, which act as inner
                    // joins. A batch without a company row returns nothing. Rows with MODE 'D' are
                    // excluded, and the output is ordered by salary row ID.
                    strQueryString =
                        " SELECT COR_TRN_COMPANY.TRN_COMPANY_ID," +
                        "                    COR_TRN_COMPANY.COMPANY_NAME," +
                        "                    COR_TRN_COMPANY.TAN_NO," +
                        "                    COR_TRN_COMPANY.PAN_NO," +
                        "                    COR_HDR_BATCH.QTR," +
                        "                    COR_HDR_BATCH.FORM_NO," +
                        "                    '0' AS EMPLOYEE_ID," +
                        "                    COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME," +
                        "                    COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN," +
                        " " + cmnService.J_SQLDBFormat(empCategory, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CATEGORY," +
                        " " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE," +
                        " " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE," +
                        "                    COR_TRN_SALARY_DETAILS.TS_BALANCE," +
                        "                    COR_TRN_SALARY_DETAILS.US_16_EA," +
                        "                    COR_TRN_SALARY_DETAILS.US_16_TE," +
                        "                    COR_TRN_SALARY_DETAILS.US_16_AGGREGATE," +
                        "                    COR_TRN_SALARY_DETAILS.INCOME_CHARGEABLE," +
                        "                    COR_TRN_SALARY_DETAILS.AIS_Total," +
                        "                    COR_TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME," +
                        "                    COR_TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT," +
                        "                    COR_TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL," +
                        "                    COR_TRN_SALARY_DETAILS.CVIA_DED_TOTAL," +
                        "                    COR_TRN_SALARY_DETAILS.TOTAL_INCOME," +
                        "                    COR_TRN_SALARY_DETAILS.TAX_TOTAL_INCOME," +
                        "                    COR_TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME," +
                        "                    COR_TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME," +
                        "                    COR_TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE," +
                        "                    COR_TRN_SALARY_DETAILS.US_89_LESS," +
                        "                    COR_TRN_SALARY_DETAILS.TAX_PAYABLE," +
                        "                    COR_TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED," +
                        "                    COR_TRN_SALARY_DETAILS.SHORTFALL_TAX," +
                        " " + cmnService.J_SQLDBFormat(empCVIA80CCG, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_AMOUNT," +
                        "                    COR_HDR_BATCH.ASST_ID," +
                        "                    COR_TRN_SALARY_DETAILS.TS_GS_SEC_17_1                 AS TS_GS_SEC_17_1," +
                        "                    COR_TRN_SALARY_DETAILS.TS_GS_SEC_17_2                 AS TS_GS_SEC_17_2," +
                        "                    COR_TRN_SALARY_DETAILS.TS_GS_SEC_17_3                 AS TS_GS_SEC_17_3," +
                        "                    COR_TRN_SALARY_DETAILS.SEC10_TOTAL_AMOUNT             AS SEC10_TOTAL_AMOUNT," +
                        "                    COR_TRN_SALARY_DETAILS.US_16_IA                       AS US_16_IA" +
                        "              FROM   COR_TRN_COMPANY," +
                        "                    COR_HDR_BATCH," +
                        "                    COR_TRN_SALARY_DETAILS" +
                        "              WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                        "              AND    COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID "
                        + "              AND    COR_TRN_SALARY_DETAILS.MODE  <>'D'" +
                        "              AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                        "              ORDER BY COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID";

                    #endregion

                    #region Distinguish_Report_Type

                    // The salary branch has one query for every form, so a single CSV check is
                    // enough here, instead of one per layout as in the deductee branch.
                    if (TDSMAN.Classes.TDSMAN.T_EXPORT_REPORTS_CSV)
                    {
                        // These are locals of the salary branch. The SD folder string stays empty
                        // unless the dialog returns OK, and the emptiness test below depends on
                        // that.
                        string strCorrStatementQuarterlySD = "", ssaveFileDialog = "";
                        // Salary exports use the SD prefix, so their files are kept apart from
                        // deductee exports written to the same folder.
                        ssaveFileDialog = "CorrStatementQuarterlySD_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv";

                        // The user picks only the destination folder. The salary file name is
                        // already fixed with the SD prefix and a timestamp.
                        FolderBrowserDialog folderBrowserDialogSaveFile = new FolderBrowserDialog();
                        // Lets the user create the export folder from within the dialog.
                        folderBrowserDialogSaveFile.ShowNewFolderButton = true;
                        // Blocks until the user closes the dialog. The salary query has been built
                        // but not run at this point.
                        DialogResult result = folderBrowserDialogSaveFile.ShowDialog();

                        // Only OK takes the chosen folder. Any other result leaves it empty and
                        // skips the export.
                        if (result.Equals(DialogResult.OK))
                        {
                            // A folder path without a file name. The generated SD name is added
                            // with Path.Combine below.
                            strCorrStatementQuarterlySD = folderBrowserDialogSaveFile.SelectedPath;
                        }



                        // A cancelled dialog ends the salary export with no message and no file
                        // written.
                        if (strCorrStatementQuarterlySD != "")
                        {
                            // Passes the salary query text to ExportToCSV. Rows are written in
                            // TRN_SALARY_DETAILS_ID order, with only non-'D' rows, as the query
                            // defines.
                            ExportToCSV(strQueryString, Path.Combine(strCorrStatementQuarterlySD, ssaveFileDialog));

                            // Shown only after the export call returns without an exception.
                            cmnService.J_UserMessage("Export completed");
                            // Opens the exported salary file with the program associated with
                            // .csv. An error here is shown by the catch after the completion
                            // message.
                            System.Diagnostics.Process.Start(Path.Combine(strCorrStatementQuarterlySD, ssaveFileDialog));
                        }
                    }
                    else
                    {
                        // The salary header has no From/To entry, unlike the other reports,
                        // because its layout takes only three parameters.
                        string[,] aryTextFiles3 =
                        {
                            { "HeaderCompanyName", grdvDescription.SelectedCells[5].Value.ToString() },
                            {
                                "HeaderTANFaYear",
                                "TAN : " + grdvDescription.SelectedCells[6].Value + " Tax Year : " +
                                grdvDescription.SelectedCells[2].Value
                            },
                            { "HeaderReportCD", "Form No. " + FormNo + " - Salary Details" }
                        };

                        // Shows the salary report, which takes three header entries. The query
                        // passes both ASST_ID and the CVIA_SEC80CCF_DED_AMOUNT alias, so the
                        // report gets the year ID next to the deduction amount chosen for that
                        // year range.
                        J_PreviewReportRDLC("\\Reports\\crSalaryDetails.rdlc", "DataSet1", strQueryString,
                            aryTextFiles3);
                    }

                    #endregion

                    #endregion
                }
            }
            catch (Exception exception)
            {
                // Any failure in building queries, running them, exporting or previewing ends up
                // here. Only the message is shown, and nothing is logged or retried.
                cmnService.J_UserMessage(exception.Message);
            }
        }
    }
}
