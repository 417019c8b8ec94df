/*
 * Builds and previews a correction certificate report for one batch and a chosen set of deductees,
 * using the crCorrectionCertForm16A27Q report class. The method first writes to the database. It
 * fills NAME_PAN for deductee rows and stores the text from txtComparisonTextBox2 as the batch
 * company's FATHER_NAME. It then composes six SQL strings, each filtered by the batch id selected
 * in grdvDescription1 and by the NAME_PAN values listed in grdvDescription. Five of them are run
 * at once and bound to named subreports. The main query is handed to rptService for preview. The
 * two updates must come first because every query reads NAME_PAN and the main query reads
 * FATHER_NAME.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.VisualBasic.Compatibility.VB6;
using TDSMAN.Classes;
using TDSMAN.Reports.Certificates;
using System.Data.SqlClient;
using CrystalDecisions.Shared;

namespace TDSMAN.FormRpt
{
	public partial class RptDialog : System.Windows.Forms.Form
	{
        /// <summary>
        /// Takes no arguments and returns nothing. It reads the selections in grdvDescription1,
        /// grdvDescription and cmbComparisonCombo1, and the text in txtTextBox1, txtTextBox2 and
        /// txtComparisonTextBox2. It writes strSQL, rptcls, lngBasicInfoID and strQueryString,
        /// which this method uses but does not declare. Any later code that reads rptcls or
        /// strQueryString sees the values from the last call, including a call that failed partway
        /// through.
        /// </summary>
        private void PrintCorrectionCertForm16A27Q()
        {
            // A single try block covers the database updates, the building of every query, the
            // text-object assignments, the subreport binding and the preview. A failure at any
            // step skips all later steps.
            try
            {
                // This UPDATE has no WHERE clause, so it rewrites NAME_PAN for every row of
                // COR_TRN_DEDUCTEE_DETAILS, not only the rows of the selected batch. Each row gets
                // the deductee name followed directly by the PAN with no separator; for example, a
                // name of ABC and a PAN of X1 give ABCX1. All six queries below filter on
                // NAME_PAN, and most also group on it or return it as the deductee or party key.
                // The update must therefore run before any of those queries executes.
                strSQL = "UPDATE COR_TRN_DEDUCTEE_DETAILS SET NAME_PAN = DEDUCTEE_NAME + DEDUCTEE_PAN";
                // Runs the statement immediately. The queries further down are only strings until
                // the subreport binding and the preview execute them, so they see this update.
                dmlService.J_ExecSql(strSQL);

                // Creates a new report instance on every call and stores it in the rptcls field.
                // The text objects and subreports set up below belong to this instance, and the
                // same instance is later passed by reference to the preview.
                rptcls = new crCorrectionCertForm16A27Q();
                // Takes the id of the row selected in grdvDescription1 and converts it to Int32.
                // This value becomes the BATCH_HEADER_ID in every WHERE clause below. It is also
                // used in the FATHER_NAME update and in the designation and person-name lookups.
                lngBasicInfoID = cmnService.J_ReturnInt32Value(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1));

                // Copies the entered text into FATHER_NAME on the company row or rows of the
                // selected batch. Each single quote is doubled so that the text stays one SQL
                // literal; for example, O'Neil is sent as 'O''Neil'. The main query reads
                // FATHER_NAME back through a null check, so this update must run before the
                // preview.
                strSQL = "UPDATE COR_TRN_COMPANY SET FATHER_NAME ='" + txtComparisonTextBox2.Text.Replace("'", "''") + "' WHERE BATCH_HEADER_ID = " + lngBasicInfoID;
                dmlService.J_ExecSql(strSQL);

                // This is the main report query, and it is not run here; it is passed to
                // J_PreviewReport at the end. Every join is an INNER JOIN, so a batch with no
                // matching state, assessment, challan or deductee row returns nothing. Because of
                // SUM, the GROUP BY repeats every non-aggregated table column, which gives one row
                // per company, deductee and challan with the deposited tax added up. The literal
                // '' columns, the constant 0 and the footer options need no grouping. The footer
                // text is empty when null and has its quotes doubled. Rows are ordered by deductee
                // name, section and deposit date.
                strQueryString =
                    "SELECT " +
                    " COR_TRN_COMPANY.TRN_COMPANY_ID       AS COMPANY_ID," +
                    " COR_TRN_COMPANY.COMPANY_NAME        AS COMPANY_NAME," +
                    " COR_TRN_COMPANY.TAN_NO              AS TAN_NO," +
                    " COR_TRN_COMPANY.PAN_NO              AS PAN_NO," +
                    " COR_TRN_COMPANY.ADDRESS1            AS ADDRESS1," +
                    " " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS2," +
                    " " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS3," +
                    " " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS4," +
                    " " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS5," +
                    " COR_TRN_COMPANY.STATE_ID            AS STATE_ID," +
                    " MST_STATE.STATE_NAME                 AS STATE_NAME," +
                    " COR_TRN_COMPANY.PIN_CODE            AS PIN_CODE," +
                    " COR_TRN_COMPANY.PHONE               AS PHONE," +
                    " COR_TRN_COMPANY.STD                 AS STD," +
                    " COR_TRN_COMPANY.EMAIL               AS EMAIL," +
                    "''" + " AS CIT_TDS_ADDRESS," +
                    "''" + " AS CIT_TDS_CITY," +
                    "''" + " AS CIT_TDS_PINCODE," +
                    " " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_NAME," +
                    " " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME," +
                    " " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION," +
                    " MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR," +
                    " MST_ASSESSMENT.START_DATE           AS START_DATE," +
                    " MST_ASSESSMENT.END_DATE             AS END_DATE," +
                    " COR_TRN_DEDUCTEE_DETAILS.NAME_PAN               AS DEDUCTEE_ID," +
                    " COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE          AS DEDUCTEE_CODE," +
                    " COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME          AS DEDUCTEE_NAME," +
                    " COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS DEDUCTEE_PAN," +
                    "''" + "               AS D_ADDRESS1," +
                    "''" + "               AS D_ADDRESS2," +
                    "''" + "               AS D_ADDRESS3," +
                    "''" + "               AS D_ADDRESS4," +
                    "''" + "               AS D_ADDRESS5," +
                    "''" + "               AS D_STATE_ID," +
                    "''" + "               AS D_STATE_NAME," +
                    "''" + "               AS D_PIN_CODE," +
                    "''" + "               AS D_MOBILE_NO," +
                    "''" + "               AS D_EMAIL," +
                    " COR_TRN_CHALLAN.TRN_CHALLAN_ID              AS CHALLAN_ID," +
                    " COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID," +
                    " COR_TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE," +
                    " COR_TRN_CHALLAN.BSR_CODE                AS BSR_CODE," +
                    " COR_TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO," +
                    " COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO," +
                    " " + "0" + "       AS PARTY_ID," +
                    " SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," +
                    " COR_TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY," +
                    " '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION + "' AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION," +
                    " '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION + "' AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION," +
                    " '" + (TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_TEXT ?? "").Replace("'", "''") + "'          AS CERTIFICATE_SECOND_FOOTER_TEXT" +
                    " FROM   (((((COR_TRN_COMPANY" +
                    " INNER JOIN MST_STATE" +
                    " ON COR_TRN_COMPANY.STATE_ID       = MST_STATE.STATE_ID)" +
                    " INNER JOIN COR_HDR_BATCH" +
                    " ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)" +
                    " INNER JOIN MST_ASSESSMENT" +
                    " ON COR_HDR_BATCH.ASST_ID           = MST_ASSESSMENT.ASST_ID)" +
                    " INNER JOIN COR_TRN_CHALLAN" +
                    " ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID)" +
                    " INNER JOIN COR_TRN_DEDUCTEE_DETAILS" +
                    " ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)" +
                    " WHERE  " +
                    "COR_HDR_BATCH.BATCH_HEADER_ID            = " + lngBasicInfoID +
                    " AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN       IN     (" + J_GenerateDataGridViewConcateItems(grdvDescription) + ") " +
                    " GROUP BY COR_TRN_COMPANY.TRN_COMPANY_ID," +
                    "       COR_TRN_COMPANY.COMPANY_NAME," +
                    "       COR_TRN_COMPANY.TAN_NO," +
                    "       COR_TRN_COMPANY.PAN_NO," +
                    "       COR_TRN_COMPANY.ADDRESS1," +
                    "       COR_TRN_COMPANY.ADDRESS2," +
                    "       COR_TRN_COMPANY.ADDRESS3," +
                    "       COR_TRN_COMPANY.ADDRESS4," +
                    "       COR_TRN_COMPANY.ADDRESS5," +
                    "       COR_TRN_COMPANY.STATE_ID," +
                    "       MST_STATE.STATE_NAME," +
                    "       COR_TRN_COMPANY.PIN_CODE," +
                    "       COR_TRN_COMPANY.PHONE," +
                    "       COR_TRN_COMPANY.STD," +
                    "       COR_TRN_COMPANY.EMAIL," +
                    "       COR_TRN_COMPANY.PERSON_NAME," +
                    "       COR_TRN_COMPANY.FATHER_NAME," +
                    "       COR_TRN_COMPANY.DESIGNATION," +
                    "       MST_ASSESSMENT.ASST_YEAR," +
                    "       MST_ASSESSMENT.START_DATE," +
                    "       MST_ASSESSMENT.END_DATE," +
                    "       COR_TRN_DEDUCTEE_DETAILS.NAME_PAN," +
                    "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE," +
                    "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME," +
                    "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN," +
                    "       COR_TRN_CHALLAN.TRN_CHALLAN_ID," +
                    "       COR_TRN_CHALLAN.SECTION_ID," +
                    "       COR_TRN_CHALLAN.DEPOSIT_DATE," +
                    "       COR_TRN_CHALLAN.BSR_CODE," +
                    "       COR_TRN_CHALLAN.CHALLAN_NO," +
                    "       COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                    "       COR_TRN_CHALLAN.BOOK_ENTRY" +
                    " ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME," +
                    "       COR_TRN_CHALLAN.SECTION_ID,COR_TRN_CHALLAN.DEPOSIT_DATE";

                // Returns one row per deductee-detail payment with its section number, name and
                // description, ordered by payment date. This query joins MST_SECTION on the
                // deductee row's SECTION_ID but returns the challan's SECTION_ID column. PARTY_ID
                // here carries NAME_PAN. It uses old-style comma joins, so a payment whose section
                // id has no MST_SECTION row is dropped. The query is bound to
                // crSubRptSummaryOfPayment.
                string StrQry_TrnChallanSecDet =
                        "SELECT COR_TRN_CHALLAN.TRN_CHALLAN_ID          AS TRN_CHALLAN_ID," +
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
                        " AND    COR_HDR_BATCH.BATCH_HEADER_ID      = " + lngBasicInfoID +
                        "        AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcateItems(grdvDescription) + ")" +
                        "        ORDER BY COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                // Totals TOTAL_AMOUNT and TAX_DEPOSITED_AMOUNT for each deductee NAME_PAN, challan
                // section, batch receipt number and quarter in the batch. For example, two
                // payments of 1000 and 500 under the same section in one batch give a single row
                // with TOTAL_AMOUNT 1500. The query is bound to crSubRptChlnDetails.
                string StrQry_TrnChallanSummaryDet =
                    "SELECT COR_TRN_DEDUCTEE_DETAILS.NAME_PAN                  AS PARTY_ID," +
                    "       COR_TRN_CHALLAN.SECTION_ID                         AS SECTION_ID," +
                    "       COR_HDR_BATCH.QTR                                  AS QTR," +
                    "       COR_HDR_BATCH.RECEIPT_NO                  AS RECEIPT_NO," +
                    "       SUM(COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT," +
                    "       SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT  " +
                    "  FROM   COR_HDR_BATCH," +
                    "       COR_TRN_CHALLAN," +
                    "       COR_TRN_DEDUCTEE_DETAILS" +
                    "  WHERE  COR_HDR_BATCH.BATCH_HEADER_ID     = COR_TRN_CHALLAN.BATCH_HEADER_ID" +
                    "  AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID    = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID" +
                    "  AND    COR_HDR_BATCH.BATCH_HEADER_ID     = " + lngBasicInfoID +
                    "  AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcateItems(grdvDescription) + ")" +
                    "  GROUP BY " +
                    "       COR_TRN_DEDUCTEE_DETAILS.NAME_PAN," +
                    "       COR_TRN_DEDUCTEE_DETAILS.NAME_PAN," +
                    "       COR_TRN_CHALLAN.SECTION_ID," +
                    "       COR_HDR_BATCH.RECEIPT_NO," +
                    "       COR_HDR_BATCH.QTR";


                // Selects only the challans whose BOOK_ENTRY equals 1. It adds up the deposited
                // tax per company, deductee and challan, with the challan's date, BSR code, number
                // and voucher number. PARTY_ID is the constant 0 here, while the deductee key is
                // returned as DEDUCTEE_ID. The query is bound to crSubRptBookEntry.
                string StrQry_StandardAmtBookEntry =
                    "SELECT " +
                    "  COR_TRN_COMPANY.TRN_COMPANY_ID      AS COMPANY_ID," +
                    "  COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS DEDUCTEE_ID," +
                    "  COR_TRN_CHALLAN.TRN_CHALLAN_ID      AS CHALLAN_ID," +
                    "  COR_TRN_CHALLAN.SECTION_ID          AS SECTION_ID," +
                    "  COR_TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," +
                    "  COR_TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                    "  COR_TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," +
                    "  COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," +
                    "  " + "0" + "                                   AS PARTY_ID," +
                    "  SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," +
                    "  COR_TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
                    " FROM   (((COR_TRN_COMPANY " +
                    " INNER JOIN COR_HDR_BATCH " +
                    " ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID) " +
                    " INNER JOIN COR_TRN_CHALLAN  " +
                    " ON  COR_TRN_CHALLAN.BATCH_HEADER_ID   = COR_HDR_BATCH.BATCH_HEADER_ID) " +
                    " INNER JOIN COR_TRN_DEDUCTEE_DETAILS " +
                    " ON COR_TRN_CHALLAN.TRN_CHALLAN_ID        =  COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID) " +
                    " WHERE  COR_TRN_CHALLAN.BOOK_ENTRY            = 1 " +
                    " AND    COR_HDR_BATCH.BATCH_HEADER_ID         = " + lngBasicInfoID +
                    " AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcateItems(grdvDescription) + ")" +
                    " GROUP BY COR_TRN_COMPANY.TRN_COMPANY_ID," +
                    "       COR_TRN_DEDUCTEE_DETAILS.NAME_PAN," +
                    "       COR_TRN_CHALLAN.TRN_CHALLAN_ID," +
                    "       COR_TRN_CHALLAN.SECTION_ID," +
                    "       COR_TRN_CHALLAN.DEPOSIT_DATE," +
                    "       COR_TRN_CHALLAN.BSR_CODE," +
                    "       COR_TRN_CHALLAN.CHALLAN_NO," +
                    "       COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                    "       COR_TRN_DEDUCTEE_DETAILS.NAME_PAN," +
                    "       COR_TRN_CHALLAN.BOOK_ENTRY" +
                    "  ORDER BY COR_TRN_DEDUCTEE_DETAILS.NAME_PAN," +
                    "       COR_TRN_CHALLAN.SECTION_ID,COR_TRN_CHALLAN.DEPOSIT_DATE";


                // Lists payment rows much like the summary-of-payment query. Here the section is
                // joined through the challan's SECTION_ID, and the deductee name, PAN and
                // assessment year are added. No BOOK_ENTRY filter is applied, so payments under
                // both challan kinds appear. The query is bound to
                // crSubRptAnnextureSummaryOfPayment.
                string StrQry_NormalRateChlnDetails =
                    "SELECT COR_TRN_CHALLAN.TRN_CHALLAN_ID  AS CHALLAN_ID," +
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
                    " AND    COR_HDR_BATCH.BATCH_HEADER_ID  = " + lngBasicInfoID +
                    "        AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcateItems(grdvDescription) + ")" +
                    "        ORDER BY COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";


                // This is the counterpart of the BOOK_ENTRY = 1 query and keeps only challans with
                // BOOK_ENTRY = 0. Here PARTY_ID carries NAME_PAN, and rows are ordered by section
                // and deposit date only. A challan with any BOOK_ENTRY value other than 0 or 1
                // appears in neither subreport. The query is bound to crSubRptChallanEntry.
                string StrQry_NormalRateChallanEntry =
                        "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID      AS COMPANY_ID," +
                        "                              COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS DEDUCTEE_ID," +
                        "                              COR_TRN_CHALLAN.TRN_CHALLAN_ID      AS CHALLAN_ID," +
                        "                              COR_TRN_CHALLAN.SECTION_ID          AS SECTION_ID," +
                        "                              COR_TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," +
                        "                              COR_TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                        "                              COR_TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," +
                        "                              COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," +
                        "                              COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS PARTY_ID," +
                        "                              SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," +
                        "                              COR_TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY" +
                        "                        FROM   (((COR_TRN_COMPANY INNER JOIN COR_HDR_BATCH" +
                        "                                   ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)" +
                        "                                INNER JOIN COR_TRN_CHALLAN " +
                        "                                    ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID)" +
                        "                                INNER JOIN COR_TRN_DEDUCTEE_DETAILS" +
                        "                                   ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)" +
                        "                        WHERE  COR_TRN_CHALLAN.BOOK_ENTRY        = 0" +
                        "                        AND    COR_HDR_BATCH.BATCH_HEADER_ID   = " + lngBasicInfoID +
                        "                        AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcateItems(grdvDescription) + ")" +
                        "                        GROUP BY COR_TRN_COMPANY.TRN_COMPANY_ID," +
                        "                              COR_TRN_CHALLAN.TRN_CHALLAN_ID," +
                        "                              COR_TRN_CHALLAN.SECTION_ID," +
                        "                              COR_TRN_CHALLAN.DEPOSIT_DATE," +
                        "                              COR_TRN_CHALLAN.BSR_CODE," +
                        "                              COR_TRN_CHALLAN.CHALLAN_NO," +
                        "                              COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                        "                              COR_TRN_DEDUCTEE_DETAILS.NAME_PAN," +
                        "                              COR_TRN_CHALLAN.BOOK_ENTRY" +
                        "                        ORDER BY " +
                        "                               COR_TRN_CHALLAN.SECTION_ID,COR_TRN_CHALLAN.DEPOSIT_DATE";

                // Column 4 of the row selected in grdvDescription1 holds the quarter label, and it
                // is passed with column 2 to the quarter start-date and end-date helpers. The
                // quarter dates are set only for Q1 to Q4, and all four branches make the same
                // calls. For any other label, txtStartDate and txtEndDate keep the text they have
                // in the report design. The lines that follow fill more text objects in section
                // index 2: place and date come from the two text boxes. Designation and full name
                // come from the company row of the batch, and the CIT designation and address come
                // from the item data of the selected combo entry. A missing row gives an empty
                // string through Convert.ToString. The five subreports are then bound, each to the
                // first table of a data set executed at that moment.
                if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q1")
                {
                    ((TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"]).Text = TdsMan.T_ReturnQuarterStartDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                    ((TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"]).Text = TdsMan.T_ReturnQuarterEndDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                }
                else if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q2")
                {
                    ((TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"]).Text = TdsMan.T_ReturnQuarterStartDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                    ((TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"]).Text = TdsMan.T_ReturnQuarterEndDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                }
                else if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q3")
                {
                    ((TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"]).Text = TdsMan.T_ReturnQuarterStartDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                    ((TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"]).Text = TdsMan.T_ReturnQuarterEndDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                }
                else if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q4")
                {
                    ((TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"]).Text = TdsMan.T_ReturnQuarterStartDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                    ((TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"]).Text = TdsMan.T_ReturnQuarterEndDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                }
                ((TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"]).Text = txtTextBox1.Text;
                ((TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"]).Text = txtTextBox2.Text;

                ((TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"]).Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM COR_TRN_COMPANY" + " WHERE BATCH_HEADER_ID = " + lngBasicInfoID));
                ((TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"]).Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM COR_TRN_COMPANY" + " WHERE BATCH_HEADER_ID = " + lngBasicInfoID));
                ((TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCITDesignation"]).Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CIT_DESIGNATION FROM MST_CIT_DETAILS" + " WHERE CIT_ID = " + Support.GetItemData(cmbComparisonCombo1, cmbComparisonCombo1.SelectedIndex)));
                ((TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCITDetails"]).Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CIT_ADDRESS FROM MST_CIT_DETAILS" + " WHERE CIT_ID = " + Support.GetItemData(cmbComparisonCombo1, cmbComparisonCombo1.SelectedIndex)));

                ((ReportDocument)(rptcls.OpenSubreport("crSubRptSummaryOfPayment"))).SetDataSource(dmlService.J_ExecSqlReturnDataSet(StrQry_TrnChallanSecDet).Tables[0]);
                ((ReportDocument)(rptcls.OpenSubreport("crSubRptChlnDetails"))).SetDataSource(dmlService.J_ExecSqlReturnDataSet(StrQry_TrnChallanSummaryDet).Tables[0]);
                ((ReportDocument)(rptcls.OpenSubreport("crSubRptBookEntry"))).SetDataSource(dmlService.J_ExecSqlReturnDataSet(StrQry_StandardAmtBookEntry).Tables[0]);
                ((ReportDocument)(rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment"))).SetDataSource(dmlService.J_ExecSqlReturnDataSet(StrQry_NormalRateChlnDetails).Tables[0]);
                ((ReportDocument)(rptcls.OpenSubreport("crSubRptChallanEntry"))).SetDataSource(dmlService.J_ExecSqlReturnDataSet(StrQry_NormalRateChallanEntry).Tables[0]);


                // Previews the report with the main query text, after every subreport already
                // holds its data and every text object is set. rptcls is passed by reference, so
                // the preview service can replace the instance stored in the field.
                rptService.J_PreviewReport(ref rptcls, this, strQueryString);
            }
            catch (Exception ex)
            {
                // Any exception from the updates, lookups, binding or preview is reported to the
                // user only through its message. Nothing in this handler undoes the NAME_PAN or
                // FATHER_NAME updates that already ran before the failure.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
