/*
 * Builds a correction statement for the batch selected in grdvDescription and either writes it to
 * four CSV files or shows it as a landscape RDLC report. It assembles one main query for the
 * company and batch header and three sub-queries for challans, deductees and salary details as SQL
 * text. Three count queries run at once, and their results are pasted into the main query as
 * constants. Two UPDATE statements then recompute salary totals in the database before any of the
 * four SELECTs is executed, because the salary query reads those totals. strQueryString and strSQL
 * are not declared in this method; they are class state that it overwrites.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using TDSMAN.Classes;

namespace TDSMAN.FormRpt 
{
    public partial class RptDialog : Form
    {
    /// <summary>
    /// Every count, UPDATE and SELECT here filters on the id returned by
    /// cmnService.J_GenerateDataGridViewSelectedId(grdvDescription), which is called anew for each
    /// string rather than stored once. The steps run in a fixed order. First the counts are run and
    /// the query strings are built. Then the two salary UPDATEs run. Last, the
    /// TDSMAN.T_EXPORT_REPORTS_CSV flag picks the CSV export or the report preview, and both
    /// execute the same four query strings.
    /// </summary>
    private void PrintCorrectionStatement_RDLC()
    {
        // The count queries, UPDATEs, folder handling, export and preview all sit in one try
        // block. A failure at any step stops the rest and only shows the exception message.
        // Database changes made before the failure, including the two salary UPDATEs, are not
        // undone here.
        try
        {
            // Counts the challan rows that the challan sub-sheet will show: its FROM and WHERE
            // parts match strQueryString3, so the number equals that query's row count. It runs
            // right away, while strQueryString is being built, and the result becomes the constant
            // CHALLAN_COUNT. Example: one company row for the batch and three challans, two with
            // CHALLAN_UPDATION_INDICATOR = 1 and one with MODE 'C9', give 3.
            string sql_2 = "SELECT  COUNT(COR_TRN_COMPANY.TRN_COMPANY_ID) AS COMPANY_ID \r\n" +
                           " FROM   (((COR_TRN_CHALLAN LEFT JOIN MST_SECTION \r\n" +
                           "        ON COR_TRN_CHALLAN.SECTION_ID   = MST_SECTION.SECTION_ID) \r\n" +
                           "        INNER JOIN COR_HDR_BATCH \r\n" +
                           "        ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_CHALLAN.BATCH_HEADER_ID) \r\n" +
                           "        INNER JOIN COR_TRN_COMPANY \r\n" +
                           "        ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID) \r\n" +
                           " WHERE  COR_HDR_BATCH.BATCH_HEADER_ID             = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " \r\n" +
                           " AND    (COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = 1 \r\n" +
                           " OR     COR_TRN_CHALLAN.MODE                      = 'C9') ";
            // Counts deductee rows whose MODE is non-empty or whose PAN_UPDATION_INDICATOR is 1.
            // It uses the same inner joins and filter as strQueryString4, without that query's
            // LEFT JOINs to reason, remittance and country. The inner join on TRN_CHALLAN_ID
            // leaves out deductee rows whose challan row is absent. The scalar becomes the
            // constant DEDUCTEE_COUNT in the main query.
            string sql_3 = "SELECT COUNT(COR_TRN_COMPANY.TRN_COMPANY_ID) AS COMPANY_ID \r\n" +
                           " FROM   (((COR_TRN_CHALLAN INNER JOIN COR_TRN_DEDUCTEE_DETAILS \r\n" +
                           "        ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID) \r\n" +
                           "        INNER JOIN COR_TRN_COMPANY \r\n" +
                           "        ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_TRN_CHALLAN.BATCH_HEADER_ID) \r\n" +
                           "        LEFT JOIN MST_SECTION \r\n" +
                           "        ON COR_TRN_CHALLAN.SECTION_ID      = MST_SECTION.SECTION_ID) \r\n" +
                           " WHERE  COR_TRN_COMPANY.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " \r\n" +
                           " AND   (COR_TRN_DEDUCTEE_DETAILS.MODE   <> '' \r\n" +
                           "        OR COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR = 1) ";
            // Counts flagged salary rows of the batch, matched to COR_TRN_COMPANY by
            // BATCH_HEADER_ID through a comma join; the result becomes SALARY_DETAIL_COUNT. It has
            // no FORM_NO or QTR condition, so it counts flagged salary rows whatever the batch's
            // form and quarter.
            string sql_4 = "SELECT COUNT(COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID) AS TRN_SALARY_DETAILS_ID \r\n" +
                           " FROM      COR_TRN_COMPANY, \r\n" +
                           "           COR_TRN_SALARY_DETAILS \r\n" +
                           " WHERE  COR_TRN_COMPANY.BATCH_HEADER_ID    = COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID \r\n" +
                           " AND    COR_TRN_COMPANY.BATCH_HEADER_ID= " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " \r\n" +
                           " AND    (COR_TRN_SALARY_DETAILS.MODE <> '' \r\n" +
                           " OR COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR = 1) ";
            // Condition rows for the main query's ADDRESS_CHANGE column: a value of 1 yields "Yes"
            // and 0 yields "No". J_SQLDBFormat with Case_End turns the rows into one SQL
            // expression, which is selected AS ADDRESS_CHANGE. A value other than 0 or 1 matches
            // neither row.
            string[,] strFormat_2 = new string[,] { { "COR_TRN_COMPANY.ADDRESS_CHANGE = 1", "F", "Yes", "T" }, { "COR_TRN_COMPANY.ADDRESS_CHANGE = 0", "F", "No", "T" } };
            // Same Yes/No mapping for P_ADDRESS_CHANGE. The main query built next also re-aliases
            // the address lines. Stored ADDRESS3 and ADDRESS5 come out as ADDRESS2 and ADDRESS3,
            // and stored ADDRESS2 and ADDRESS4 come out as ADDRESS4 and ADDRESS5. The P_ADDRESS
            // columns shift the same way, so report fields and CSV headers follow the alias order,
            // not the stored order.
            string[,] strFormat_3 = new string[,] { { "COR_TRN_COMPANY.P_ADDRESS_CHANGE = 1", "F", "Yes", "T" }, { "COR_TRN_COMPANY.P_ADDRESS_CHANGE = 0", "F", "No", "T" } };
            // Chooses the source of MINISTRY. An id above 0 takes MST_MINISTRY.MINISTRY_NAME,
            // which is reached through a LEFT JOIN, so an id with no master row gives NULL. An id
            // of 0 takes the free text in MINISTRY_OTHER. In the main query, category, state,
            // P_STATE_ID state and batch header are INNER JOINs, so a company row missing any of
            // them drops off the main sheet. D_STATE and ministry are LEFT JOINs and only yield
            // NULLs.
            string[,] strFormat_4 = new string[,] { { "COR_TRN_COMPANY.MINISTRY_ID > 0", "F", "MST_MINISTRY.MINISTRY_NAME", "F" }, { "COR_TRN_COMPANY.MINISTRY_ID = 0", "F", "COR_TRN_COMPANY.MINISTRY_OTHER", "F" } };
            // Data to Main Sheet
            strQueryString = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID               AS COMPANY_ID, \r\n" +
                                    "         COR_TRN_COMPANY.BATCH_HEADER_ID              AS BATCH_HEADER_ID, \r\n" +
                                    "         COR_TRN_COMPANY.COMPANY_NAME                 AS COMPANY_NAME, \r\n" +
                                    "         COR_TRN_COMPANY.TAN_NO                       AS TAN_NO, \r\n" +
                                    "         COR_TRN_COMPANY.PAN_NO                       AS PAN_NO, \r\n" +
                                    "         COR_TRN_COMPANY.BRANCH_DIV                   AS BRANCH_DIV, \r\n" +
                                    "         COR_TRN_COMPANY.D_CATEGORY_ID                AS D_CATEGORY_ID, \r\n" +
                                    "         MST_CATEGORY.CATEGORY_DESCRIPTION            AS CATEGORY_DESCRIPTION, \r\n" +
                                    "         MST_CATEGORY.CATEGORY_CODE                   AS CATEGORY_CODE, \r\n" +
                                    "      " + cmnService.J_SQLDBFormat(strFormat_2, J_SQLColFormat.Case_End) + " AS ADDRESS_CHANGE, \r\n" +
                                    "         COR_TRN_COMPANY.ADDRESS1                     AS ADDRESS1, \r\n" +
                                    "         COR_TRN_COMPANY.ADDRESS3                     AS ADDRESS2, \r\n" +
                                    "         COR_TRN_COMPANY.ADDRESS5                     AS ADDRESS3, \r\n" +
                                    "         COR_TRN_COMPANY.ADDRESS2                     AS ADDRESS4, \r\n" +
                                    "         COR_TRN_COMPANY.ADDRESS4                     AS ADDRESS5, \r\n" +
                                    "         COR_TRN_COMPANY.STATE_ID                     AS STATE_ID, \r\n" +
                                    "         MST_STATE.STATE_NAME                         AS STATE_NAME, \r\n" +
                                    "         COR_TRN_COMPANY.PIN_CODE                     AS PIN_CODE, \r\n" +
                                    "         COR_TRN_COMPANY.STD                          AS STD, \r\n" +
                                    "         COR_TRN_COMPANY.PHONE                        AS PHONE, \r\n" +
                                    "         COR_TRN_COMPANY.EMAIL                        AS EMAIL, \r\n" +
                                    "         COR_TRN_COMPANY.PERSON_NAME                  AS PERSON_NAME, \r\n" +
                                    "         COR_TRN_COMPANY.DESIGNATION                  AS DESIGNATION, \r\n" +
                                    "         COR_TRN_COMPANY.FATHER_NAME                  AS FATHER_NAME, \r\n" +
                                    "      " + cmnService.J_SQLDBFormat(strFormat_3, J_SQLColFormat.Case_End) + " AS P_ADDRESS_CHANGE, \r\n" +
                                    "         COR_TRN_COMPANY.P_ADDRESS1                   AS P_ADDRESS1, \r\n" +
                                    "         COR_TRN_COMPANY.P_ADDRESS3                   AS P_ADDRESS2, \r\n" +
                                    "         COR_TRN_COMPANY.P_ADDRESS5                   AS P_ADDRESS3, \r\n" +
                                    "         COR_TRN_COMPANY.P_ADDRESS2                   AS P_ADDRESS4, \r\n" +
                                    "         COR_TRN_COMPANY.P_ADDRESS4                   AS P_ADDRESS5, \r\n" +
                                    "         COR_TRN_COMPANY.P_STATE_ID                   AS P_STATE_ID, \r\n" +
                                    "         RP_STATE.STATE_NAME                          AS RP_STATE_NAME, \r\n" +
                                    "         COR_TRN_COMPANY.P_PIN_CODE                   AS P_PIN_CODE, \r\n" +
                                    "         COR_TRN_COMPANY.P_PHONE                      AS P_PHONE, \r\n" +
                                    "         COR_TRN_COMPANY.P_STD                        AS P_STD, \r\n" +
                                    "         COR_TRN_COMPANY.P_EMAIL                      AS P_EMAIL, \r\n" +
                                    "         COR_TRN_COMPANY.P_MOBILE                     AS P_MOBILE, \r\n" +
                                    "         COR_TRN_COMPANY.PAO_CODE                     AS PAO_CODE, \r\n" +
                                    "         COR_TRN_COMPANY.PAO_REG_NO                   AS PAO_REG_NO, \r\n" +
                                    "         COR_TRN_COMPANY.DDO_CODE                     AS DDO_CODE, \r\n" +
                                    "         COR_TRN_COMPANY.DDO_REG_NO                   AS DDO_REG_NO, \r\n" +
                                    "         COR_TRN_COMPANY.D_STATE_ID                   AS D_STATE_ID, \r\n" +
                                    "         D_STATE.STATE_NAME                           AS D_STATE_NAME, \r\n" +
                                    "      " + cmnService.J_SQLDBFormat(strFormat_4, J_SQLColFormat.Case_End) + " AS MINISTRY, \r\n" +
                                    "         COR_HDR_BATCH.ORIGINAL_RRR_NO                AS ORIGINAL_RRR_NO, \r\n" +
                                    "         COR_HDR_BATCH.PREVIOUS_RRR_NO                AS PREVIOUS_RRR_NO, \r\n" +
                                    "         COR_HDR_BATCH.FORM_NO                        AS FORM_NO, \r\n" +
                                    "         COR_HDR_BATCH.QTR                            AS QTR, \r\n" +
                                    "         COR_HDR_BATCH.RECEIPT_NO                     AS RECEIPT_NO, \r\n" +
                                    "     " + cmnService.J_SQLDBFormat("COR_HDR_BATCH.DATE_OF_FILING", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DATE_OF_FILING, \r\n" +
                                    "     " + Convert.ToString(dmlService.J_ExecSqlReturnScalar(sql_2)) + "  AS CHALLAN_COUNT, \r\n" +
                                    "     " + Convert.ToString(dmlService.J_ExecSqlReturnScalar(sql_3)) + " AS DEDUCTEE_COUNT, \r\n" +
                                    "     " + Convert.ToString(dmlService.J_ExecSqlReturnScalar(sql_4)) + " AS SALARY_DETAIL_COUNT,  \r\n" +
                                    "       COR_TRN_COMPANY.GSTN                          AS GSTN,  \r\n" +
                                    "       COR_TRN_COMPANY.AIN_NO                        AS AIN_NO,  \r\n" +
                                    "       COR_TRN_COMPANY.MINISTRY_OTHER                AS MINISTRY_OTHER,  \r\n" +
                                    "       COR_TRN_COMPANY.P_PAN                         AS P_PAN \r\n" +
                                    " FROM   ((((((COR_TRN_COMPANY INNER JOIN MST_CATEGORY \r\n" +
                                    "         ON COR_TRN_COMPANY.D_CATEGORY_ID           = MST_CATEGORY.CATEGORY_ID) \r\n" +
                                    "         INNER JOIN MST_STATE \r\n" +
                                    "         ON COR_TRN_COMPANY.STATE_ID                = MST_STATE.STATE_ID) \r\n" +
                                    "         INNER JOIN MST_STATE AS RP_STATE \r\n" +
                                    "         ON COR_TRN_COMPANY.P_STATE_ID              = RP_STATE.STATE_ID) \r\n" +
                                    "         LEFT JOIN  MST_STATE AS D_STATE \r\n" +
                                    "         ON COR_TRN_COMPANY.D_STATE_ID              = D_STATE.STATE_ID) \r\n" +
                                    "         LEFT JOIN  MST_MINISTRY \r\n" +
                                    "         ON COR_TRN_COMPANY.MINISTRY_ID             = MST_MINISTRY.MINISTRY_ID) \r\n" +
                                    "        INNER JOIN COR_HDR_BATCH \r\n" +
                                    "         ON COR_TRN_COMPANY.BATCH_HEADER_ID         = COR_HDR_BATCH.BATCH_HEADER_ID) \r\n" +
                                    $" WHERE   COR_HDR_BATCH.BATCH_HEADER_ID              = {cmnService.J_GenerateDataGridViewSelectedId(grdvDescription)} ";

            // Data to 1st Sub Sheet
            string[,] strFormat_11 = new string[,] { { "COR_TRN_CHALLAN.CHALLAN_NO = ''", "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" },
                                                 { "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F" } };
            // REMARKS labels for a challan: BOOK_ENTRY 1 gives "BE", TOT_TAX 0 gives "NIL", and
            // BOOK_ENTRY above 1 gives an empty label. A challan with BOOK_ENTRY 1 and TOT_TAX 0
            // meets two rows, so its label depends on how J_SQLDBFormat orders the conditions.
            // strFormat_11 above fills CHALLAN_NO from TRANSFER_VOUCHER_NO when CHALLAN_NO is
            // empty, and from CHALLAN_NO when the voucher number is empty.
            string[,] strFormat_12 = new string[,] { { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "BE", "T" }, { "COR_TRN_CHALLAN.TOT_TAX    = 0 ", "F", "NIL", "T" },
                                                 { "COR_TRN_CHALLAN.BOOK_ENTRY > 1 ", "F", "", "T" } };
            // CHALLAN_MODE labels: MODE 'C9' gives "Add" and CHALLAN_UPDATION_INDICATOR 1 gives
            // "Update". These are the two conditions of the challan WHERE clause, so each challan
            // row returned meets at least one of them.
            string[,] strFormat_13 = new string[,] { { "COR_TRN_CHALLAN.MODE ='C9'", "F", "Add", "T" },
                                                 { "COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = 1 ", "F", "Update", "T" } };

            // Challan sub-sheet. It returns one row per challan in the batch that is new (MODE
            // 'C9') or flagged for update, repeated for each COR_TRN_COMPANY row of the batch
            // because of the join on BATCH_HEADER_ID, and sorted by TRN_CHALLAN_ID. MST_SECTION is
            // a LEFT JOIN, so a challan with an unknown SECTION_ID still appears, with empty
            // section fields. The text is only built here; ExportToCSV or the report preview
            // executes it later.
            string strQueryString3 = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID AS COMPANY_ID, \r\n" +
                                    "        COR_TRN_CHALLAN.TRN_CHALLAN_ID                AS CHALLAN_ID, \r\n" +
                                    "        COR_TRN_CHALLAN.SL_NO                         AS SL_NO, \r\n" +
                                    "        COR_HDR_BATCH.FORM_NO                         AS FORM_NO, \r\n" +
                                    "        COR_HDR_BATCH.QTR                             AS QTR, \r\n" +
                                    "       " + cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEPOSIT_DATE, \r\n" +
                                    "       " + cmnService.J_SQLDBFormat(strFormat_13, J_SQLColFormat.Case_End) + " AS CHALLAN_MODE, \r\n" +
                                    "        COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR    AS CHALLAN_UPDATION_INDICATOR, \r\n" +
                                    "        MST_SECTION.SECTION_ID                        AS SECTION_ID, \r\n" +
                                    "        MST_SECTION.SECTION_NO                        AS SECTION_NO, \r\n" +
                                    "        MST_SECTION.SECTION_DESCRIPTION               AS SECTION_DESCRIPTION, \r\n" +
                                    "        COR_TRN_CHALLAN.BSR_CODE                      AS BSR_CODE, \r\n" +
                                    "       " + cmnService.J_SQLDBFormat(strFormat_11, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, \r\n" +
                                    "        COR_TRN_CHALLAN.CHEQUE_NO                     AS CHEQUE_NO, \r\n" +
                                    "        COR_TRN_CHALLAN.TDS                           AS TDS, \r\n" +
                                    "        COR_TRN_CHALLAN.SURCHARGE                     AS SURCHARGE, \r\n" +
                                    "        COR_TRN_CHALLAN.EDUCATION_CESS                AS EDUCATION_CESS, \r\n" +
                                    "        COR_TRN_CHALLAN.OTHERS                        AS OTHERS, \r\n" +
                                    "        COR_TRN_CHALLAN.INTEREST                      AS INTEREST, \r\n" +
                                    "        COR_TRN_CHALLAN.TOT_TAX                       AS TOT_TAX, \r\n" +
                                    "       " + cmnService.J_SQLDBFormat(strFormat_12, J_SQLColFormat.Case_End) + " AS REMARKS, \r\n" +
                                    "        COR_TRN_CHALLAN.INTEREST_ALLOCATED            AS INTEREST_ALLOCATED, \r\n" +
                                    "        COR_TRN_CHALLAN.OTHERS_ALLOCATED              AS OTHERS_ALLOCATED \r\n" +
                                    " FROM   (((COR_TRN_CHALLAN LEFT JOIN MST_SECTION \r\n" +
                                    "        ON COR_TRN_CHALLAN.SECTION_ID   = MST_SECTION.SECTION_ID) \r\n" +
                                    "        INNER JOIN COR_HDR_BATCH \r\n" +
                                    "        ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_CHALLAN.BATCH_HEADER_ID) \r\n" +
                                    "        INNER JOIN COR_TRN_COMPANY \r\n" +
                                    "        ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID) \r\n" +
                                    $" WHERE  COR_HDR_BATCH.BATCH_HEADER_ID             = {cmnService.J_GenerateDataGridViewSelectedId(grdvDescription)} \r\n" +
                                    "       AND    (COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = 1 \r\n" +
                                    "       OR     COR_TRN_CHALLAN.MODE                      = 'C9') \r\n" +
                                    " ORDER BY COR_TRN_CHALLAN.TRN_CHALLAN_ID";

            // Data to 2nd Sub Sheet - Deductee details
            string[,] strFormat_21 = new string[,] { { "COR_TRN_CHALLAN.CHALLAN_NO = ''", "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" },
                                                 { "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F" } };
            // CHALLAN_NO_TEXT: BOOK_ENTRY 1 gives "TRANSFER_VOUCHER_NO" and 0 gives "CHALLAN_NO".
            // These carry the same T marker as the Yes/No labels, so each deductee row holds text
            // naming which number its CHALLAN_NO column shows. strFormat_21 above makes the same
            // CHALLAN_NO choice as strFormat_11 in the challan sheet.
            string[,] strFormat_22 = new string[,] { { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRANSFER_VOUCHER_NO", "T" }, { "COR_TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "CHALLAN_NO", "T" } };
            // Deductee MODE labels: 'U' gives Update, 'D' gives Delete, both 'A' and 'O' give Add,
            // and PAN_UPDATION_INDICATOR 1 gives Update. Example: a row with MODE '' and the
            // indicator at 1 passes the WHERE of strQueryString4 through the indicator and is
            // shown as Update.
            string[,] strFormat_23 = new string[,] { { "COR_TRN_DEDUCTEE_DETAILS.MODE ='U'", "F", "Update", "T" }, { "COR_TRN_DEDUCTEE_DETAILS.MODE ='D'", "F", "Delete", "T" },
                                                 { "COR_TRN_DEDUCTEE_DETAILS.MODE ='A'", "F", "Add", "T" },  { "COR_TRN_DEDUCTEE_DETAILS.MODE ='O'", "F", "Add", "T" },
                                                 { "COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR = 1 ", "F", "Update", "T" },
                                                 { "COR_TRN_DEDUCTEE_DETAILS.MODE = '' AND COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR = 0 ", "T", "", "T" } };
            // CASH_BOOK_ENTRY shows "Yes" for 1 and "No" for 0; other values match neither row.
            string[,] strFormat_24 = new string[,] { { "COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1", "F", "Yes", "T" },
                                                 { "COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY    = 0", "F", "No", "T" } };

            // Deductee sub-sheet. It returns one row per flagged deductee line, joined to its
            // challan by TRN_CHALLAN_ID and to batch and company by BATCH_HEADER_ID, and sorted by
            // TRN_DEDUCTEE_DETAIL_ID. DEPOSIT_DATE and TOT_TAX come from the parent challan, and
            // DEDUCTED_DATE from the deductee's PAYMENT_DATE, both in the DDMMYYYY format.
            // Section, reason, remittance and country are LEFT JOINs, so a missing master row
            // leaves NULL text instead of removing the deductee.
            string strQueryString4 = "SELECT COR_TRN_COMPANY.TRN_COMPANY_ID AS COMPANY_ID, \r\n" +
                                    "        COR_TRN_COMPANY.COMPANY_NAME                    AS COMPANY_NAME, \r\n" +
                                    "        COR_TRN_COMPANY.TAN_NO                          AS TAN_NO, \r\n" +
                                    "        COR_TRN_CHALLAN.TRN_CHALLAN_ID                  AS CHALLAN_ID, \r\n" +
                                    "       " + cmnService.J_SQLDBFormat(strFormat_21, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, \r\n" +
                                    "       " + cmnService.J_SQLDBFormat(strFormat_22, J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT, \r\n" +
                                    "        COR_TRN_CHALLAN.BSR_CODE                        AS BSR_CODE, \r\n" +
                                    "        COR_TRN_DEDUCTEE_DETAILS.SL_NO                  AS DEDUCTEE_SL_NO, \r\n" +
                                    "       " + cmnService.J_SQLDBFormat(strFormat_23, J_SQLColFormat.Case_End) + " AS MODE, \r\n" +
                                    "       " + cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEPOSIT_DATE, \r\n" +
                                    "        COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID AS TRN_DEDUCTEE_DETAIL_ID, \r\n" +
                                    "        COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME          AS DEDUCTEE_NAME, \r\n" +
                                    "        COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS DEDUCTEE_PAN, \r\n" +
                                    "       " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEDUCTED_DATE, \r\n" +
                                    "        MST_SECTION.SECTION_NO                          AS SECTION_NO, \r\n" +
                                    "        COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT         AS PAYMENT_AMOUNT, \r\n" +
                                    "        COR_TRN_DEDUCTEE_DETAILS.RATE                   AS RATE, \r\n" +
                                    "        COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT             AS TAX_AMOUNT, \r\n" +
                                    "        COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT       AS SURCHARGE_AMOUNT, \r\n" +
                                    "        COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT            AS CESS_AMOUNT, \r\n" +
                                    "        COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT           AS TOTAL_AMOUNT, \r\n" +
                                    "        COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT   AS TAX_DEPOSITED_AMOUNT, \r\n" +
                                    "        MST_REASON.REASON                               AS NON_DEDUCTION_FLAG, \r\n" +
                                    "        COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR AS PAN_UPDATION_INDICATOR, \r\n" +
                                    "       " + cmnService.J_SQLDBFormat(strFormat_24, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY, \r\n" +
                                    "        COR_HDR_BATCH.FORM_NO                           AS FORM_NO, \r\n" +
                                    "        COR_TRN_CHALLAN.TOT_TAX                         AS TOT_TAX,  \r\n" +
                                    "        COR_TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO         AS CERTIFICATE_NO, \r\n" +
                                    "        COR_TRN_DEDUCTEE_DETAILS.EMAIL                AS EMAIL, \r\n" +
                                    "        COR_TRN_DEDUCTEE_DETAILS.MOBILE_NO            AS MOBILE_NO, \r\n" +
                                    "        COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_ADDRESS     AS DEDUCTEE_ADDRESS, \r\n" +
                                    "        COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_TAX_ID      AS DEDUCTEE_TAX_ID,  \r\n" +
                                    "        MST_REMITTANCE.REMITTANCE_DESC                AS REMITTANCE_DESC, \r\n" +
                                    "        MST_COUNTRY.COUNTRY_DESC                      AS COUNTRY_DESC \r\n" +
                                    " FROM   (((((((COR_TRN_CHALLAN INNER JOIN COR_HDR_BATCH \r\n" +
                                    "        ON COR_TRN_CHALLAN.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID) \r\n" +
                                    "        INNER JOIN COR_TRN_DEDUCTEE_DETAILS \r\n" +
                                    "        ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID) \r\n" +
                                    "        INNER JOIN COR_TRN_COMPANY \r\n" +
                                    "        ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_TRN_CHALLAN.BATCH_HEADER_ID) \r\n" +
                                    "        LEFT JOIN MST_SECTION \r\n" +
                                    "        ON COR_TRN_CHALLAN.SECTION_ID      = MST_SECTION.SECTION_ID) \r\n" +
                                    "        LEFT JOIN MST_REASON \r\n" +
                                    "        ON COR_TRN_DEDUCTEE_DETAILS.REASON_ID      = MST_REASON.REASON_ID) \r\n" +
                                    "        LEFT JOIN MST_REMITTANCE \r\n" +
                                    "        ON COR_TRN_DEDUCTEE_DETAILS.REMITTANCE_ID = MST_REMITTANCE.REMITTANCE_ID) \r\n" +
                                    "        LEFT JOIN MST_COUNTRY \r\n" +
                                    "        ON COR_TRN_DEDUCTEE_DETAILS.COUNTRY_ID = MST_COUNTRY.COUNTRY_ID) \r\n" +
                                    $" WHERE  COR_TRN_COMPANY.BATCH_HEADER_ID = {cmnService.J_GenerateDataGridViewSelectedId(grdvDescription)} \r\n" +
                                    "        AND   (COR_TRN_DEDUCTEE_DETAILS.MODE   <> '' \r\n" +
                                    "        OR COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR = 1) \r\n" +
                                    " ORDER BY COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID";

            // Data to 3rd Sub Sheet - Salary Details
            string[,] strFormat_31 = new string[,] { { "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'G'", "F", "G - General", "T" }, { "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'W'", "F", "W - Female", "T" },
                                                 { "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'S'", "F", "S - Senior Citizen", "T" }, { "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'O'", "F", "O - Very Senior Citizen", "T" } };
            // Salary MODE labels: 'D' gives Delete, 'A' gives Add, and PAN_UPDATION_INDICATOR 1
            // gives "PAN Update". The CATEGORY labels in strFormat_31 just above map G, W, S and O
            // to a code plus description. They are passed with J_ElsePart.YES, so J_SQLDBFormat
            // also adds an else branch for any other code.
            string[,] strFormat_32 = new string[,] { { "COR_TRN_SALARY_DETAILS.MODE ='D'", "F", "Delete", "T" }, { "COR_TRN_SALARY_DETAILS.MODE ='A'", "F", "Add", "T" },
                                                 { "COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR = 1 ", "F", "PAN Update", "T" },
                                                 { "COR_TRN_SALARY_DETAILS.MODE ='' AND COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR = 0", "T", "", "T" } };

            // Writes to the database, not only the report. TAX_PAYABLE_AGGREGATE is recomputed for
            // every salary row of the batch, flagged or not, as TAX_TOTAL_INCOME +
            // SCHG_TOTAL_INCOME + ECESS_TOTAL_INCOME; for example 50000 + 5000 + 2200 = 57200. It
            // must run before strQueryString2 is executed so the salary sheet shows the new sum.
            // It still runs if the user later cancels the folder dialog, and a NULL in any operand
            // makes the sum NULL.
            strSQL = "UPDATE COR_TRN_SALARY_DETAILS SET TAX_PAYABLE_AGGREGATE = TAX_TOTAL_INCOME + SCHG_TOTAL_INCOME + ECESS_TOTAL_INCOME \r\n" + "WHERE  BATCH_HEADER_ID  = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "";
            dmlService.J_ExecSql(strSQL);

            // Same pattern for TS_GS_TOTAL = TS_GS_SEC_17_1 + TS_GS_SEC_17_2 + TS_GS_SEC_17_3; for
            // example 600000 + 24000 + 0 = 624000. The salary query selects the total beside its
            // three parts, so they agree when read. Neither UPDATE reads the other's column, so
            // their order between themselves does not matter.
            strSQL = "UPDATE COR_TRN_SALARY_DETAILS  SET    TS_GS_TOTAL      = TS_GS_SEC_17_1 + TS_GS_SEC_17_2 + TS_GS_SEC_17_3 \r\n" + "WHERE  BATCH_HEADER_ID  = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "";
            dmlService.J_ExecSql(strSQL);

            // Picks the column shown as CVIA_SEC80CCF_DED_AMOUNT from the batch's ASST_ID. A value
            // of 8 or more reads CVIA_SEC80CCG_DED_AMOUNT, and 6 or 7 reads
            // CVIA_SEC80CCF_DED_AMOUNT. Below 6 neither row matches and the value comes from the
            // else branch requested with J_ElsePart.YES. Example: ASST_ID 9 puts the 80CCG amount
            // under the 80CCF alias.
            string[,] strFormat_33 = new string[,] { { "COR_HDR_BATCH.ASST_ID >= " + 8 + "", "F", "COR_TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT", "F" },
                                                 { "COR_HDR_BATCH.ASST_ID >= " + 6 + " AND COR_HDR_BATCH.ASST_ID <= " + 7 + "", "F", "COR_TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT", "F" } };
            // Caption for that amount: ASST_ID 8 or more gives "Deductions U/s 80CCG :", and
            // anything below 8 gives "Deductions U/s 80CCF :". So an ASST_ID of 5 gets the 80CCF
            // caption, while its amount comes from the else branch of strFormat_33.
            string[,] strFormat_34 = new string[,] { { "COR_HDR_BATCH.ASST_ID >= " + 8 + "", "F", "Deductions U/s 80CCG :", "T" }, { "COR_HDR_BATCH.ASST_ID < " + 8 + "", "F", "Deductions U/s 80CCF :", "T" } };

            // Salary sub-sheet: flagged salary rows of the batch, comma-joined to COR_HDR_BATCH
            // and sorted by TRN_SALARY_DETAILS_ID. The FORM_NO '24Q' and QTR 'Q4' conditions make
            // it return no rows for a batch of any other form or quarter. It feeds DataSet4 and
            // SalaryDetails.csv. It reads TAX_PAYABLE_AGGREGATE and TS_GS_TOTAL, which the UPDATEs
            // above just rewrote.
            string strQueryString2 = "SELECT COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID          AS TRN_SALARY_DETAILS_ID, \r\n" +
                                    "       " + cmnService.J_SQLDBFormat(strFormat_32, J_SQLColFormat.Case_End) + " AS MODE, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SL_NO                          AS SL_NO, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME                  AS EMPLOYEE_NAME, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN                   AS EMPLOYEE_PAN, \r\n" +
                              "       " + cmnService.J_SQLDBFormat(strFormat_31, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CATEGORY, \r\n" +
                              "       " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE, \r\n" +
                              "       " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.TS_BALANCE                     AS TS_BALANCE, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.US_16_EA                       AS US_16_EA, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.US_16_TE                       AS US_16_TE, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.US_16_AGGREGATE                AS US_16_AGGREGATE, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.INCOME_CHARGEABLE              AS INCOME_CHARGEABLE, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.AIS_Total                      AS AIS_Total, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME             AS GROSS_TOTAL_INCOME, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT AS CVIA_SEC80CCE_TOTAL_DED_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL             AS CVIA_OTH_DED_TOTAL, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_DED_TOTAL                 AS CVIA_DED_TOTAL, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.TOTAL_INCOME                   AS TOTAL_INCOME, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.TAX_TOTAL_INCOME               AS TAX_TOTAL_INCOME, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME              AS SCHG_TOTAL_INCOME, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME             AS ECESS_TOTAL_INCOME, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE          AS TAX_PAYABLE_AGGREGATE, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.US_89_LESS                     AS US_89_LESS, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.TAX_PAYABLE                    AS TAX_PAYABLE, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED             AS TOTAL_TDS_DEDUCTED, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SHORTFALL_TAX                  AS SHORTFALL_TAX, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR         AS PAN_UPDATION_INDICATOR, " +
                                    cmnService.J_SQLDBFormat(strFormat_33, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_AMOUNT, \r\n" +
                                    "        COR_HDR_BATCH.ASST_ID," +
                                    cmnService.J_SQLDBFormat(strFormat_34, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_TEXT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.TS_GS_TOTAL                    AS TS_GS_TOTAL, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SEC10_TOTAL_AMOUNT             AS SEC10_TOTAL_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.US_16_IA                       AS US_16_IA, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.TS_GS_SEC_17_1                 AS TS_GS_SEC_17_1, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.TS_GS_SEC_17_2                 AS TS_GS_SEC_17_2, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.TS_GS_SEC_17_3                 AS TS_GS_SEC_17_3, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SEC10_5_AMOUNT                 AS SEC10_5_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SEC10_10_AMOUNT                AS SEC10_10_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SEC10_10A_AMOUNT               AS SEC10_10A_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SEC10_10AA_AMOUNT              AS SEC10_10AA_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SEC10_13A_AMOUNT               AS SEC10_13A_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT AS CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80CCD_1B_DED_AMOUNT    AS CVIA_SEC80CCD_1B_DED_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80CCD_2_DED_AMOUNT     AS CVIA_SEC80CCD_2_DED_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80D_DED_AMOUNT         AS CVIA_SEC80D_DED_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80E_DED_AMOUNT         AS CVIA_SEC80E_DED_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80G_DED_AMOUNT         AS CVIA_SEC80G_DED_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80TTA_DED_AMOUNT       AS CVIA_SEC80TTA_DED_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.REBATE_US_87A_AMOUNT           AS REBATE_US_87A_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.AIS_ITEM_1_DESC                AS AIS_ITEM_1_DESC, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.AIS_ITEM_1                     AS AIS_ITEM_1, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.AIS_ITEM_2_DESC                AS AIS_ITEM_2_DESC, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.AIS_ITEM_2                     AS AIS_ITEM_2, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80C_DED_TOTAL          AS CVIA_SEC80C_DED_TOTAL, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80CCC_DED_AMOUNT       AS CVIA_SEC80CCC_DED_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80CCD_DED_AMOUNT       AS CVIA_SEC80CCD_DED_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.TAX_TOTAL_INCOME_B4_REBATE     AS TAX_TOTAL_INCOME_B4_REBATE, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.TS_LA_TOTAL                    AS TS_LA_TOTAL, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.ROUND_OFF_TAXABLE_AMOUNT       AS ROUND_OFF_TAXABLE_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.TOTAL_INCOME_ROUND_OFF         AS TOTAL_INCOME_ROUND_OFF, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.EMPLOYEE_SERIAL_NO             AS EMPLOYEE_SERIAL_NO, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80C_GROSS_AMOUNT       AS CVIA_SEC80C_GROSS_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80CCC_GROSS_AMOUNT     AS CVIA_SEC80CCC_GROSS_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80CCD_GROSS_AMOUNT     AS CVIA_SEC80CCD_GROSS_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT AS CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80CCD_1B_GROSS_AMOUNT  AS CVIA_SEC80CCD_1B_GROSS_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80CCD_2_GROSS_AMOUNT   AS CVIA_SEC80CCD_2_GROSS_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80D_GROSS_AMOUNT       AS CVIA_SEC80D_GROSS_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80E_GROSS_AMOUNT       AS CVIA_SEC80E_GROSS_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80G_GROSS_AMOUNT       AS CVIA_SEC80G_GROSS_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80G_QUAL_AMOUNT        AS CVIA_SEC80G_QUAL_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80TTA_GROSS_AMOUNT     AS CVIA_SEC80TTA_GROSS_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_SEC80TTA_QUAL_AMOUNT      AS CVIA_SEC80TTA_QUAL_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_OTH_GROSS_AMOUNT          AS CVIA_OTH_GROSS_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.CVIA_OTH_QUAL_AMOUNT           AS CVIA_OTH_QUAL_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SECTION_115BAC_FLAG            AS SECTION_115BAC_FLAG, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.REPORTED_TAXABLE_AMOUNT        AS REPORTED_TAXABLE_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.TOTAL_TAX_DEDUCTED_AMOUNT      AS TOTAL_TAX_DEDUCTED_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.PREVIOUS_TAX_DEDUCTED_TOTAL    AS PREVIOUS_TAX_DEDUCTED_TOTAL, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE       AS TAX_DEDUCTED_HIGHER_RATE, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SUPER_ANN_YN                   AS SUPER_ANN_YN, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SUPER_ANN_NAME                 AS SUPER_ANN_NAME, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SUPER_ANN_FROM_DATE            AS SUPER_ANN_FROM_DATE, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SUPER_ANN_TO_DATE              AS SUPER_ANN_TO_DATE, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SUPER_ANN_AMOUNT               AS SUPER_ANN_AMOUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SUPER_ANN_RATE                 AS SUPER_ANN_RATE, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SUPER_ANN_TAX                  AS SUPER_ANN_TAX, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.SUPER_ANN_INCOME               AS SUPER_ANN_INCOME, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.RENT_EXCEEDING_YN              AS RENT_EXCEEDING_YN, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LANDLORD_PAN_COUNT             AS LANDLORD_PAN_COUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LANDLORD_1_PAN                 AS LANDLORD_1_PAN, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LANDLORD_1_NAME                AS LANDLORD_1_NAME, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LANDLORD_2_PAN                 AS LANDLORD_2_PAN, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LANDLORD_2_NAME                AS LANDLORD_2_NAME, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LANDLORD_3_PAN                 AS LANDLORD_3_PAN, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LANDLORD_3_NAME                AS LANDLORD_3_NAME, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LANDLORD_4_PAN                 AS LANDLORD_4_PAN, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LANDLORD_4_NAME                AS LANDLORD_4_NAME, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.INTEREST_PAID_TO_LENDER        AS INTEREST_PAID_TO_LENDER, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LENDER_PAN_COUNT               AS LENDER_PAN_COUNT, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LENDER_1_PAN                   AS LENDER_1_PAN, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LENDER_1_NAME                  AS LENDER_1_NAME, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LENDER_2_PAN                   AS LENDER_2_PAN, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LENDER_2_NAME                  AS LENDER_2_NAME, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LENDER_3_PAN                   AS LENDER_3_PAN, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LENDER_3_NAME                  AS LENDER_3_NAME, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LENDER_4_PAN                   AS LENDER_4_PAN, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS.LENDER_4_NAME                  AS LENDER_4_NAME \r\n" +
                                    " FROM   COR_HDR_BATCH, \r\n" +
                                    "        COR_TRN_SALARY_DETAILS \r\n" +
                                    " WHERE  COR_HDR_BATCH.BATCH_HEADER_ID    = COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID \r\n" +
                                    $" AND    COR_HDR_BATCH.BATCH_HEADER_ID  = {cmnService.J_GenerateDataGridViewSelectedId(grdvDescription)} \r\n" +
                                    " AND    COR_HDR_BATCH.FORM_NO    = '24Q'\r\n" +
                                    " AND    COR_HDR_BATCH.QTR        = 'Q4'\r\n" +
                                    " AND   (COR_TRN_SALARY_DETAILS.MODE    <> '' \r\n" +
                                    " OR     COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR = 1) \r\n" +
                                    " ORDER BY COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID";

            // Prepares the query for the FA_YEAR of the batch's assessment row. It replaces the
            // UPDATE text in the shared strSQL, so the UPDATEs must run before this assignment. It
            // is executed only in the report branch, for the HeaderFAYear parameter. A batch whose
            // ASST_ID has no MST_ASSESSMENT row yields no value.
            strSQL = "SELECT FA_YEAR " +
                     "  FROM   COR_HDR_BATCH, " +
                     "         MST_ASSESSMENT " +
                     $" WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID " +
                     $" AND    COR_HDR_BATCH.BATCH_HEADER_ID = {cmnService.J_GenerateDataGridViewSelectedId(grdvDescription)}";

            // This flag alone decides between CSV export and RDLC preview; both paths use the same
            // four query strings built above.
            if (TDSMAN.Classes.TDSMAN.T_EXPORT_REPORTS_CSV)
            {
                // folderPath gets a value only when the dialog returns OK; otherwise the method
                // returns before using it.
                string folderPath = "";
                // Stamps the folder name with local time to the second (yyyyMMdd_HHmmss), so
                // separate runs normally get separate folders. Two runs within the same second
                // produce the same name, and Directory.CreateDirectory then accepts the existing
                // folder without error.
                string baseFolderName = "CorrectionStatement_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
                // Fixed file names, one per query, written into the new subfolder. Since the
                // subfolder name changes from run to run, these names do not clash across exports.
                string filenameChallan = "ChallanDetails.csv";
                string filenameDeductee = "DeducteeDetails.csv";
                string filenameSalaryDtls = "SalaryDetails.csv";
                string filenameCompany = "CompanyDetails.csv";

                // Show FolderBrowseDialogBox
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                // Lets the user create a new target folder from inside the dialog.
                folderBrowserDialog.ShowNewFolderButton = true;
                // Modal call that blocks until the dialog is closed, then reports OK or a cancel
                // result.
                DialogResult result = folderBrowserDialog.ShowDialog();

                // If Selected Ok
                if (result == DialogResult.OK)
                {
                    // Any result other than OK returns at once, with no files and no message. The
                    // salary UPDATEs have already run by this point.
                    folderPath = folderBrowserDialog.SelectedPath;
                }
                else
                    return;

                // Create a new subfolder for the exported files
                string NewSubfolderPath = Path.Combine(folderPath, baseFolderName);
                // Creates the timestamped subfolder under the chosen path, including any missing
                // parent folders. It does nothing if the folder already exists.
                Directory.CreateDirectory(NewSubfolderPath);

                // Export to CSV
                ExportToCSV(strQueryString, Path.Combine(NewSubfolderPath, filenameCompany));
                // Each ExportToCSV call runs its own query, so the four files are read one after
                // another, not in one snapshot. The company file written just before has count
                // columns fixed when strQueryString was built.
                ExportToCSV(strQueryString3, Path.Combine(NewSubfolderPath, filenameChallan));
                // Deductee rows go to DeducteeDetails.csv; a query error here skips the salary
                // file and the completion message.
                ExportToCSV(strQueryString4, Path.Combine(NewSubfolderPath, filenameDeductee));
                // The salary query goes last, to SalaryDetails.csv. For batches that are not 24Q
                // and Q4 it returns no rows.
                ExportToCSV(strQueryString2, Path.Combine(NewSubfolderPath, filenameSalaryDtls));

                // Reached only after all four exports return without throwing. Opening the folder
                // in a new File Explorer window follows, so an exception in any export skips both
                // steps and goes to the catch.
                cmnService.J_UserMessage("Export completed");

                // Open the exported folder destination in a new File Explorer Window.
                Process.Start(NewSubfolderPath);
            }
            else
            {
                // Report parameters as name/value rows. They come from cells 2 to 6 of the
                // selected grid row and from the FA_YEAR query in strSQL, run here;
                // Convert.ToString turns a null result into an empty string. HeaderFromToDate
                // passes cell 4 then cell 2 to both quarter helpers, so start and end come from
                // the same two cells. The preview that follows maps DataSet1 to the main query,
                // DataSet2 to challans, DataSet3 to deductees and DataSet4 to salary
                // (strQueryString2).
                string[,] strReportParam = new string[,] {
                                                { "ReportTitle", "Form No. " + TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 3) + " - Correction Statement" },
                                                { "HeaderFAYear", Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) },
                                                { "HeaderFromToDate", "From : " + TdsMan.T_ReturnQuarterStartDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 2)) + " To : " + TdsMan.T_ReturnQuarterEndDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 2)) },
                                                { "HeaderCompanyName", TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 5) },
                                                { "HeaderTAN", TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 6) }
                };
                // Landscape preview with four datasets
                J_PreviewReportLandscapeRDLC4DataSet(@"\Reports\crCorrectionStatement.rdlc", "DataSet1", strQueryString, "DataSet2", strQueryString3, "DataSet3", strQueryString4, "DataSet4", strQueryString2, strReportParam);
            }
        }
        catch (Exception ex)
        {
            // Shows only the exception's Message and does not rethrow, so the caller sees a normal
            // return whether or not the export or preview finished.
            cmnService.J_UserMessage(ex.Message);
        }
    }
    }
}
