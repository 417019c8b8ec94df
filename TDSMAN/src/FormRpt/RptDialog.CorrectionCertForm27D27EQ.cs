/*
 * Builds and previews a Crystal certificate report for one correction batch, taken from the
 * selected row of grdvDescription1, and for the deductees listed in grdvDescription. The single
 * method first writes to the database: it rebuilds the NAME_PAN key and stores the father name
 * typed on the form. It then composes a main query and five subreport queries that all filter on
 * the same batch id and the same NAME_PAN list. It fills text objects on the report from the grid,
 * form text boxes, scalar lookups and the selected combo item, and binds each subreport to its own
 * result table. Finally it hands the report and main query to rptService for preview, working
 * through the class-level fields strSQL, strQueryString, rptcls and lngBasicInfoID shared with the
 * rest of RptDialog.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using TDSMAN.Classes;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        #region Private Methods

        #region 27D 27EQ

        /// <summary>
        /// Runs the certificate flow in a fixed order: database updates, then query text, then
        /// report fields, then subreport data, then preview. The updates must come first because
        /// every later query reads NAME_PAN and FATHER_NAME. The batch id and quarter come from the
        /// selected row of grdvDescription1 and the deductee filter from grdvDescription. Place and
        /// date come from txtTextBox1 and txtTextBox2, and the CIT record from cmbComparisonCombo1.
        /// </summary>
        private void PrintCorrectionCertForm27D27EQ()
        {
            // All steps share one try block, so a failure at any point (SQL error, bad cast,
            // report object lookup) stops the remaining steps and no preview is shown. UPDATEs
            // that already ran are not rolled back here.
            try
            {
                // Rebuild Name/PAN in COR_TRN_DEDUCTEE_DETAILS
                strSQL = ("UPDATE COR_TRN_DEDUCTEE_DETAILS " +
                    " SET NAME_PAN = DEDUCTEE_NAME + DEDUCTEE_PAN");

                // The UPDATE has no WHERE clause, so it rewrites NAME_PAN on every row of
                // COR_TRN_DEDUCTEE_DETAILS, not only this batch. Name ABC with PAN XYZ gives
                // ABCXYZ. This must run before the queries below, since they filter, group and key
                // subreport rows by NAME_PAN.
                dmlService.J_ExecSql(strSQL);

                // A new report instance is created on each call, so text objects set below start
                // from the report's own design each time.
                Reports.Certificates.crCorrectionCertForm27D27EQ crCorrectionCertForm27D27EQ = new Reports.Certificates.crCorrectionCertForm27D27EQ();

                // Kept in the shared rptcls field as the base ReportClass; every later text
                // setting, subreport binding and the preview go through this field.
                rptcls = (CrystalDecisions.CrystalReports.Engine.ReportClass)crCorrectionCertForm27D27EQ;

                // The id of the selected grdvDescription1 row becomes the batch header id, which
                // is concatenated as a number into every query below.
                lngBasicInfoID = cmnService.J_ReturnInt32Value(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1));

                // Saves the father name from txtComparisonTextBox2 onto this batch's company row.
                // Single quotes are doubled so the text stays one SQL string literal; for example,
                // a'b is written as 'a''b'.
                strSQL = ("UPDATE COR_TRN_COMPANY SET " +
                                    "FATHER_NAME ='" + txtComparisonTextBox2.Text.Replace("'", "''") + "' " +
                                    "WHERE BATCH_HEADER_ID = " + lngBasicInfoID + "");
                // Runs before the main query is built, so the FATHER_NAME selected below reads the
                // edited value. A batch with no company row updates nothing and raises no error
                // here.
                dmlService.J_ExecSql(strSQL);

                // Main report query: one row per company, assessment year, deductee and challan,
                // with TAX_DEPOSITED_AMOUNT summed into DEDUCTEE_TOTAL. Every other selected
                // column is grouped, so three detail rows of one deductee under one challan become
                // one row with their sum. The CIT_TDS_*, D_* and PARTY_ID columns are constants,
                // giving the report those fields as empty or zero. Footer settings from
                // Classes.TDSMAN are embedded as literals; appending "" turns a null footer text
                // into an empty string before quotes are doubled. All joins are inner, so a
                // company whose STATE_ID has no MST_STATE row yields no rows.
                strQueryString = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID       AS COMPANY_ID, " +
                                       "COR_TRN_COMPANY.COMPANY_NAME        AS COMPANY_NAME, " +
                                       "COR_TRN_COMPANY.TAN_NO              AS TAN_NO, " +
                                       "COR_TRN_COMPANY.PAN_NO              AS PAN_NO, " +
                                       "COR_TRN_COMPANY.ADDRESS1            AS ADDRESS1, " +
                                       cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS2", Classes.J_ColumnType.String, Classes.J_SQLColFormat.NullCheck) + " AS ADDRESS2, " +
                                       cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS3", Classes.J_ColumnType.String, Classes.J_SQLColFormat.NullCheck) + " AS ADDRESS3, " +
                                       cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS4", Classes.J_ColumnType.String, Classes.J_SQLColFormat.NullCheck) + " AS ADDRESS4, " +
                                       cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS5", Classes.J_ColumnType.String, Classes.J_SQLColFormat.NullCheck) + " AS ADDRESS5, " +
                                       "COR_TRN_COMPANY.STATE_ID            AS STATE_ID, " +
                                       "MST_STATE.STATE_NAME                 AS STATE_NAME, " +
                                       "COR_TRN_COMPANY.PIN_CODE            AS PIN_CODE, " +
                                       "COR_TRN_COMPANY.PHONE               AS PHONE, " +
                                       "COR_TRN_COMPANY.STD                 AS STD, " +
                                       "COR_TRN_COMPANY.EMAIL               AS EMAIL, " +

                                       " '' AS CIT_TDS_ADDRESS," +
                                       " '' AS CIT_TDS_CITY," +
                                       " '' AS CIT_TDS_PINCODE," +

                                       cmnService.J_SQLDBFormat("COR_TRN_COMPANY.PERSON_NAME", Classes.J_ColumnType.String, Classes.J_SQLColFormat.NullCheck) + "     AS PERSON_NAME, " +
                                       cmnService.J_SQLDBFormat("COR_TRN_COMPANY.FATHER_NAME", Classes.J_ColumnType.String, Classes.J_SQLColFormat.NullCheck) + "     AS FATHER_NAME, " +
                                       cmnService.J_SQLDBFormat("COR_TRN_COMPANY.DESIGNATION", Classes.J_ColumnType.String, Classes.J_SQLColFormat.NullCheck) + "     AS DESIGNATION, " +
                                       "MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR, " +
                                       "MST_ASSESSMENT.START_DATE           AS START_DATE, " +
                                       "MST_ASSESSMENT.END_DATE             AS END_DATE," +

                                       "COR_TRN_DEDUCTEE_DETAILS.NAME_PAN               AS DEDUCTEE_ID, " +
                                       "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE          AS DEDUCTEE_CODE, " +
                                       "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME          AS DEDUCTEE_NAME, " +
                                       "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS DEDUCTEE_PAN, " +

                                       "''               AS D_ADDRESS1, " +
                                       "''               AS D_ADDRESS2, " +
                                       "''               AS D_ADDRESS3, " +
                                       "''               AS D_ADDRESS4, " +
                                       "''               AS D_ADDRESS5, " +
                                       "''               AS D_STATE_ID, " +
                                       "''               AS D_STATE_NAME, " +
                                       "''               AS D_PIN_CODE, " +
                                       "''               AS D_MOBILE_NO, " +
                                       "''               AS D_EMAIL, " +

                                       "COR_TRN_CHALLAN.TRN_CHALLAN_ID              AS CHALLAN_ID, " +
                                       "COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID, " +
                                       "COR_TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE, " +
                                       "COR_TRN_CHALLAN.BSR_CODE                AS BSR_CODE, " +
                                       "COR_TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO, " +
                                       "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO, " +
                                       "0       AS PARTY_ID, " +
                                       "SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL, " +
                                       "COR_TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY," +
                                       "'" + Classes.TDSMAN.T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION.ToString() + "' AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION," +
                                       "'" + Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION.ToString() + "' AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION," +
                                       "'" + (Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_TEXT + "").Replace("'", "''") + "'          AS CERTIFICATE_SECOND_FOOTER_TEXT " +
                                       "FROM   (((((COR_TRN_COMPANY INNER JOIN MST_STATE " +
                                       "               ON COR_TRN_COMPANY.STATE_ID       = MST_STATE.STATE_ID) " +
                                       "        INNER JOIN COR_HDR_BATCH " +
                                       "              ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID) " +
                                       "        INNER JOIN MST_ASSESSMENT " +
                                       "              ON COR_HDR_BATCH.ASST_ID           = MST_ASSESSMENT.ASST_ID) " +
                                       "        INNER JOIN COR_TRN_CHALLAN " +
                                       "              ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID) " +
                                       "        INNER JOIN COR_TRN_DEDUCTEE_DETAILS " +
                                       "              ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID) " +
                                       "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID            = "+ lngBasicInfoID + " " +
                                       "AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN       IN     (" + J_GenerateDataGridViewConcateItems(grdvDescription) + ") " +
                                       "GROUP BY COR_TRN_COMPANY.TRN_COMPANY_ID, " +
                                       "       COR_TRN_COMPANY.COMPANY_NAME, " +
                                       "       COR_TRN_COMPANY.TAN_NO, " +
                                       "       COR_TRN_COMPANY.PAN_NO, " +
                                       "       COR_TRN_COMPANY.ADDRESS1, " +
                                       "       COR_TRN_COMPANY.ADDRESS2, " +
                                       "       COR_TRN_COMPANY.ADDRESS3, " +
                                       "       COR_TRN_COMPANY.ADDRESS4, " +
                                       "       COR_TRN_COMPANY.ADDRESS5, " +
                                       "       COR_TRN_COMPANY.STATE_ID, " +
                                       "       MST_STATE.STATE_NAME, " +
                                       "       COR_TRN_COMPANY.PIN_CODE, " +
                                       "       COR_TRN_COMPANY.PHONE, " +
                                       "       COR_TRN_COMPANY.STD, " +
                                       "       COR_TRN_COMPANY.EMAIL, " +
                                       "       COR_TRN_COMPANY.PERSON_NAME, " +
                                       "       COR_TRN_COMPANY.FATHER_NAME, " +
                                       "       COR_TRN_COMPANY.DESIGNATION, " +
                                       "       MST_ASSESSMENT.ASST_YEAR, " +
                                       "       MST_ASSESSMENT.START_DATE, " +
                                       "       MST_ASSESSMENT.END_DATE, " +
                                       "       COR_TRN_DEDUCTEE_DETAILS.NAME_PAN, " +
                                       "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE, " +
                                       "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME, " +
                                       "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, " +
                                       "       COR_TRN_CHALLAN.TRN_CHALLAN_ID, " +
                                       "       COR_TRN_CHALLAN.SECTION_ID, " +
                                       "       COR_TRN_CHALLAN.DEPOSIT_DATE, " +
                                       "       COR_TRN_CHALLAN.BSR_CODE, " +
                                       "       COR_TRN_CHALLAN.CHALLAN_NO, " +
                                       "       COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO, " +
                                       "       COR_TRN_CHALLAN.BOOK_ENTRY " +
                                       "ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME, " +
                                       "       COR_TRN_CHALLAN.SECTION_ID,COR_TRN_CHALLAN.DEPOSIT_DATE";

                // Payment summary subreport: one row per deductee detail, with no grouping.
                // Section data is looked up through the detail row's own SECTION_ID, and rows are
                // sorted by payment date. PARTY_ID carries NAME_PAN, the same value the main query
                // returns as DEDUCTEE_ID.
                string crSubRptSummaryOfPayment = "SELECT COR_TRN_CHALLAN.TRN_CHALLAN_ID          AS TRN_CHALLAN_ID," +
                                       "       COR_TRN_DEDUCTEE_DETAILS.NAME_PAN       AS PARTY_ID," +
                                       "       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," +
                                       "       COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID," +
                                       "       MST_SECTION.SECTION_NO                  AS SECTION_NO," +
                                       "       MST_SECTION.SECTION_NAME                AS SECTION_NAME," +
                                       "       MST_SECTION.SECTION_DESCRIPTION         AS SECTION_DESCRIPTION," +
                                       "       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE" +
                                       " FROM   COR_HDR_BATCH," +
                                       "       COR_TRN_CHALLAN," +
                                       "       COR_TRN_DEDUCTEE_DETAILS," +
                                       "       MST_SECTION" +
                                       " WHERE  COR_HDR_BATCH.BATCH_HEADER_ID      = COR_TRN_CHALLAN.BATCH_HEADER_ID" +
                                       " AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID     = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID" +
                                       " AND    COR_TRN_DEDUCTEE_DETAILS.SECTION_ID= MST_SECTION.SECTION_ID" +
                                       " AND    COR_HDR_BATCH.BATCH_HEADER_ID      = " + lngBasicInfoID + "" +
                                       " AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcateItems(grdvDescription) + ")" +
                                       " ORDER BY COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                // Challan details subreport: TOTAL_AMOUNT and TAX_DEPOSITED_AMOUNT are summed per
                // NAME_PAN, challan section, receipt number and batch quarter. The challan id is
                // not grouped, so two challans in one section merge. For example, tax of 100 and
                // 50 under the same section gives one row with TAX_DEPOSITED_AMOUNT 150.
                string crSubRptChlnDetails = "SELECT COR_TRN_DEDUCTEE_DETAILS.NAME_PAN                  AS PARTY_ID," +
                                       "        COR_TRN_CHALLAN.SECTION_ID                         AS SECTION_ID," +
                                       "        COR_HDR_BATCH.QTR                                  AS QTR," +
                                       "        COR_HDR_BATCH.RECEIPT_NO                  AS RECEIPT_NO," +
                                       "        SUM(COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT," +
                                       "        SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT  " +
                                       "  FROM   COR_HDR_BATCH," +
                                       "        COR_TRN_CHALLAN," +
                                       "        COR_TRN_DEDUCTEE_DETAILS  " +
                                       "  WHERE  COR_HDR_BATCH.BATCH_HEADER_ID     = COR_TRN_CHALLAN.BATCH_HEADER_ID" +
                                       "  AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID    = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID" +
                                       "  AND    COR_HDR_BATCH.BATCH_HEADER_ID     = " + lngBasicInfoID + "" +
                                       "  AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcateItems(grdvDescription) + ")" +
                                       "  GROUP BY " +
                                       "         COR_TRN_DEDUCTEE_DETAILS.NAME_PAN," +
                                       "         COR_TRN_DEDUCTEE_DETAILS.NAME_PAN," +
                                       "         COR_TRN_CHALLAN.SECTION_ID," +
                                       "         COR_HDR_BATCH.RECEIPT_NO," +
                                       "         COR_HDR_BATCH.QTR";

                // Book entry subreport: only challans with BOOK_ENTRY = 1, one row per deductee
                // and challan with deposited tax summed. PARTY_ID is the constant 0 here, while
                // DEDUCTEE_ID carries NAME_PAN.
                string crSubRptBookEntry = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID      AS COMPANY_ID," +
                                     "               COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS DEDUCTEE_ID," +
                                     "               COR_TRN_CHALLAN.TRN_CHALLAN_ID      AS CHALLAN_ID," +
                                     "               COR_TRN_CHALLAN.SECTION_ID          AS SECTION_ID," +
                                     "               COR_TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," +
                                     "               COR_TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                                     "               COR_TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," +
                                     "               COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," +
                                     "               0                                   AS PARTY_ID," +
                                     "               SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," +
                                     "               COR_TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
                                     "        FROM   (((COR_TRN_COMPANY " +
                                     "               INNER JOIN COR_HDR_BATCH " +
                                     "                       ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID) " +
                                     "               INNER JOIN COR_TRN_CHALLAN " +
                                     "                       ON COR_TRN_CHALLAN.BATCH_HEADER_ID   = COR_HDR_BATCH.BATCH_HEADER_ID) " +
                                     "               INNER JOIN COR_TRN_DEDUCTEE_DETAILS " +
                                     "                       ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID) " +
                                     "        WHERE  COR_TRN_CHALLAN.BOOK_ENTRY        = 1 " +
                                     "        AND    COR_HDR_BATCH.BATCH_HEADER_ID   = " + lngBasicInfoID + "" +
                                     "        AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcateItems(grdvDescription) + ")" +
                                     "        GROUP BY COR_TRN_COMPANY.TRN_COMPANY_ID, " +
                                     "               COR_TRN_DEDUCTEE_DETAILS.NAME_PAN, " +
                                     "               COR_TRN_CHALLAN.TRN_CHALLAN_ID, " +
                                     "               COR_TRN_CHALLAN.SECTION_ID, " +
                                     "               COR_TRN_CHALLAN.DEPOSIT_DATE, " +
                                     "               COR_TRN_CHALLAN.BSR_CODE, " +
                                     "               COR_TRN_CHALLAN.CHALLAN_NO, " +
                                     "               COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO, " +
                                     "               COR_TRN_DEDUCTEE_DETAILS.NAME_PAN, " +
                                     "               COR_TRN_CHALLAN.BOOK_ENTRY " +
                                     "         ORDER BY COR_TRN_DEDUCTEE_DETAILS.NAME_PAN, " +
                                     "               COR_TRN_CHALLAN.SECTION_ID,COR_TRN_CHALLAN.DEPOSIT_DATE";

                // Annexure subreport: one row per deductee detail, like the payment summary, but
                // the section is looked up through the challan's SECTION_ID rather than the detail
                // row's. It also adds deductee name, PAN and assessment year. MST_ASSESSMENT is
                // joined through ASST_ID, so a batch without a matching assessment row gives an
                // empty annexure.
                string crSubRptAnnextureSummaryOfPayment = "SELECT COR_TRN_CHALLAN.TRN_CHALLAN_ID  AS CHALLAN_ID," +
                                    "       COR_TRN_DEDUCTEE_DETAILS.NAME_PAN        AS PARTY_ID," +
                                    "       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," +
                                    "       COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID," +
                                    "       MST_SECTION.SECTION_NO                  AS SECTION_NO," +
                                    "       MST_SECTION.SECTION_NAME                AS SECTION_NAME," +
                                    "       MST_SECTION.SECTION_DESCRIPTION         AS SECTION_DESCRIPTION," +
                                    "       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE," +
                                    "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME  AS DEDUCTEE_NAME," +
                                    "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN   AS DEDUCTEE_PAN," +
                                    "       MST_ASSESSMENT.ASST_YEAR                AS ASST_YEAR" +
                                    " FROM   COR_HDR_BATCH," +
                                    "       COR_TRN_CHALLAN," +
                                    "       COR_TRN_DEDUCTEE_DETAILS," +
                                    "       MST_SECTION," +
                                    "       MST_ASSESSMENT" +
                                    " WHERE  COR_HDR_BATCH.BATCH_HEADER_ID  = COR_TRN_CHALLAN.BATCH_HEADER_ID" +
                                    " AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID" +
                                    " AND    COR_TRN_CHALLAN.SECTION_ID     = MST_SECTION.SECTION_ID" +
                                    " AND    COR_HDR_BATCH.ASST_ID        = MST_ASSESSMENT.ASST_ID" +
                                    " AND    COR_HDR_BATCH.BATCH_HEADER_ID  = " + lngBasicInfoID + "" +
                                    " AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcateItems(grdvDescription) + ")" +
                                
                                    " ORDER BY COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                // Challan entry subreport: the counterpart of the book entry query, taking only
                // challans with BOOK_ENTRY = 0, so a challan with any other BOOK_ENTRY value
                // appears in neither. Here PARTY_ID carries NAME_PAN, and rows are ordered by
                // section and deposit date only, not by deductee.
                string crSubRptChallanEntry = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID      AS COMPANY_ID," +
                                        "               COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS DEDUCTEE_ID," +
                                        "               COR_TRN_CHALLAN.TRN_CHALLAN_ID      AS CHALLAN_ID," +
                                        "               COR_TRN_CHALLAN.SECTION_ID          AS SECTION_ID," +
                                        "               COR_TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," +
                                        "               COR_TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                                        "               COR_TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," +
                                        "               COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," +
                                        "               COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS PARTY_ID," +
                                        "               SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," +
                                        "               COR_TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
                                        "        FROM   (((COR_TRN_COMPANY INNER JOIN COR_HDR_BATCH " +
                                        "                    ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID) " +
                                        "                INNER JOIN COR_TRN_CHALLAN " +
                                        "                     ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID) " +
                                        "                INNER JOIN COR_TRN_DEDUCTEE_DETAILS " +
                                        "                    ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)" +
                                        "        WHERE  COR_TRN_CHALLAN.BOOK_ENTRY        = 0" +
                                        "        AND    COR_HDR_BATCH.BATCH_HEADER_ID   = " + lngBasicInfoID + ""+
                                        "        AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcateItems(grdvDescription) + ")" +
                                        "        GROUP BY COR_TRN_COMPANY.TRN_COMPANY_ID," +
                                        "              COR_TRN_CHALLAN.TRN_CHALLAN_ID," +
                                        "              COR_TRN_CHALLAN.SECTION_ID," +
                                        "              COR_TRN_CHALLAN.DEPOSIT_DATE," +
                                        "              COR_TRN_CHALLAN.BSR_CODE," +
                                        "              COR_TRN_CHALLAN.CHALLAN_NO," +
                                        "              COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                                        "              COR_TRN_DEDUCTEE_DETAILS.NAME_PAN," +
                                        "              COR_TRN_CHALLAN.BOOK_ENTRY" +
                                        "        ORDER BY " +
                                        "               COR_TRN_CHALLAN.SECTION_ID,COR_TRN_CHALLAN.DEPOSIT_DATE";

                // Column 4 of the selected batch row holds the quarter code. Only Q1 to Q4 set the
                // period fields; any other value leaves txtStartDate and txtEndDate as the report
                // defines them. Each branch passes the quarter code and column 2 of the same row
                // to the TdsMan helpers, whose results become the text.
                if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q1")
                {
                    // Each branch declares its own local text object and reuses it for both the
                    // start and end fields.
                    CrystalDecisions.CrystalReports.Engine.TextObject crTextObject;
                    // The named object must exist in the report definition's section at index 2
                    // and be a TextObject for this cast to succeed; otherwise the catch block
                    // shows the error.
                    crTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    // Start of the period, from the quarter code and column 2 of the row.
                    crTextObject.Text = TdsMan.T_ReturnQuarterStartDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                    crTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    // End of the period, from the same two grid values.
                    crTextObject.Text = TdsMan.T_ReturnQuarterEndDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                
                    }

                else if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q2")
            {
                // Same steps as the Q1 branch; only the compared code differs, so the helpers
                // receive Q2.
                CrystalDecisions.CrystalReports.Engine.TextObject crTextObject;
                    crTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    crTextObject.Text = TdsMan.T_ReturnQuarterStartDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                    crTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    crTextObject.Text = TdsMan.T_ReturnQuarterEndDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                }

                else if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q3")
            {
                // Same steps as the Q1 branch, with Q3 passed to the helpers.
                CrystalDecisions.CrystalReports.Engine.TextObject crTextObject;
                    crTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    crTextObject.Text = TdsMan.T_ReturnQuarterStartDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                    crTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    crTextObject.Text = TdsMan.T_ReturnQuarterEndDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                }

                else if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q4")
            {
                // Same steps as the Q1 branch, with Q4 passed to the helpers.
                CrystalDecisions.CrystalReports.Engine.TextObject crTextObject;
                    crTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    crTextObject.Text = TdsMan.T_ReturnQuarterStartDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                    crTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    crTextObject.Text = TdsMan.T_ReturnQuarterEndDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                }
                

                CrystalDecisions.CrystalReports.Engine.TextObject txtPlace;
                txtPlace = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                // Place is copied as typed, with no format or empty check, so a blank box prints
                // blank.
                txtPlace.Text = txtTextBox1.Text;

                CrystalDecisions.CrystalReports.Engine.TextObject txtDate;
                txtDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                // Date is taken as plain text from txtTextBox2 and is not parsed or validated.
                txtDate.Text = txtTextBox2.Text;

                CrystalDecisions.CrystalReports.Engine.TextObject txtMember;
                txtMember = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
                // Designation is read again from this batch's company row rather than from the
                // main query. Convert.ToString returns an empty string when the scalar is null or
                // DBNull, for example when the batch has no company row.
                txtMember.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM COR_TRN_COMPANY WHERE BATCH_HEADER_ID = " + lngBasicInfoID + ""));

                CrystalDecisions.CrystalReports.Engine.TextObject txtMember1;
                txtMember1 = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
                // Same lookup for PERSON_NAME; the main query also returns this column, but this
                // field is filled directly.
                txtMember1.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM COR_TRN_COMPANY WHERE BATCH_HEADER_ID = " + lngBasicInfoID + ""));

                CrystalDecisions.CrystalReports.Engine.TextObject txtMember2;
                txtMember2 = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCITDesignation"];
                // The CIT id is the item data stored with the selected entry of
                // cmbComparisonCombo1, converted to Int32. The same id is read again for the
                // address below, so both fields describe one CIT record.
                txtMember2.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CIT_DESIGNATION FROM MST_CIT_DETAILS WHERE CIT_ID = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbComparisonCombo1, cmbComparisonCombo1.SelectedIndex)) + ""));

                CrystalDecisions.CrystalReports.Engine.TextObject txtMember3;
                txtMember3 = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCITDetails"];
                // Address for the same CIT id; an id with no MST_CIT_DETAILS row leaves both CIT
                // fields empty.
                txtMember3.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CIT_ADDRESS FROM MST_CIT_DETAILS WHERE CIT_ID = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbComparisonCombo1, cmbComparisonCombo1.SelectedIndex)) + ""));

                // Each subreport gets the first table of its own query's result. The name passed
                // to OpenSubreport must match a subreport in the report, and each line runs its
                // query at this point.
                rptcls.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(crSubRptSummaryOfPayment).Tables[0]);
                rptcls.OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(crSubRptChlnDetails).Tables[0]);
                // Book entry and challan entry rows are bound separately, so a batch with challans
                // of only one kind leaves the other subreport with no rows.
                rptcls.OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(crSubRptBookEntry).Tables[0]);
                rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(crSubRptAnnextureSummaryOfPayment).Tables[0]);
                rptcls.OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(crSubRptChallanEntry).Tables[0]);

                // The main query is not run in this method. strQueryString is passed to rptService
                // with the prepared report and this form, and this must come last so every text
                // object and subreport is already set.
                rptService.J_PreviewReport(ref rptcls, this, strQueryString);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the exception type and stack are dropped,
                // and the method then returns normally.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        #endregion

        #endregion
    }
}
