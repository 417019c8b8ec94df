/*
 * Builds and previews the certificate report for one batch and the parties ticked in
 * grdvDescription. A new report object is stored in rptcls. A main query over the COR_ tables goes
 * into strQueryString, and five sub-queries over the TRN_ tables are each filtered by
 * lngBasicInfoID and the ticked ids. Text fields in the report's section at index 2 are filled
 * from the form's combos and text boxes, plus two lookups on MST_COMPANY. Each sub-query's first
 * result table is bound to a named subreport, and only then is the main query passed to
 * rptService.J_PreviewReport. Any exception along the way ends as a message box and the method
 * returns normally.
 */
using System;
using System.Data.OracleClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;
using TDSMAN.Classes;

namespace TDSMAN.FormRpt
{
	partial class RptDialog
	{
        #region "TDSMAN SUBROUTINES"

        /// <summary>
        /// Reads cmbCombo1, cmbCombo2, cmbCombo3, txtTextBox1, txtTextBox2 and grdvDescription,
        /// plus the fields lngBasicInfoID, cmnService, dmlService and rptService. It writes the
        /// fields rptcls and strQueryString, which the preview call at the end then reads. The
        /// ticked-id list is built anew by J_GenerateDataGridViewSelectedId for each query, so all
        /// six queries filter on the same grid state only if the grid is not changed while the
        /// method runs.
        /// </summary>
        private void PrintCorCertForm16A26Q()
        {
            // The try block covers building the report, every database call and the preview. A
            // failure in any sub-query stops the method before the preview and leaves rptcls
            // partly set up.
            try
            {
                // A fresh report instance is created on each call. Text fields and subreport
                // sources set in this call therefore never carry over from an earlier run.
                rptcls = new Reports.Certificates.crCertForm16A26Q();

                // Main query, one row per company, deductee and challan group. Deductee address,
                // state, contact and PARTY_ID columns are returned as empty literals. They exist
                // so the report finds every field it expects. DEDUCTEE_TOTAL is the sum of
                // TAX_DEPOSITED_AMOUNT inside each group, so every column that is not aggregated
                // must also appear in GROUP BY. The batch's rows are limited to the parties ticked
                // in grdvDescription (party ids, as the sub-queries read them), matched by PAN.
                // The sort by deductee name and PAN, then section, then deposit date sets the
                // order of the main report's pages.
                strQueryString = "SELECT " + " COR_TRN_COMPANY.COMPANY_ID          AS COMPANY_ID," + " COR_TRN_COMPANY.COMPANY_NAME        AS COMPANY_NAME," + " COR_TRN_COMPANY.TAN_NO              AS TAN_NO," + " COR_TRN_COMPANY.PAN_NO              AS PAN_NO," + " COR_TRN_COMPANY.ADDRESS1            AS ADDRESS1," + " " + this.cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS2," + " " + this.cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS3," + " " + this.cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS4," + " " + this.cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS5," + " COR_TRN_COMPANY.STATE_ID            AS STATE_ID," + " MST_STATE.STATE_NAME                 AS STATE_NAME," + " COR_TRN_COMPANY.PIN_CODE            AS PIN_CODE," + " COR_TRN_COMPANY.PHONE               AS PHONE," + " COR_TRN_COMPANY.STD                 AS STD," + " COR_TRN_COMPANY.EMAIL               AS EMAIL," + " " + this.cmnService.J_SQLDBFormat("COR_TRN_COMPANY.CIT_TDS_ADDRESS", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_ADDRESS," + " " + this.cmnService.J_SQLDBFormat("COR_TRN_COMPANY.CIT_TDS_CITY", J_ColumnType.String, J_SQLColFormat.NullCheck) + "    AS CIT_TDS_CITY," + " " + this.cmnService.J_SQLDBFormat("COR_TRN_COMPANY.CIT_TDS_PINCODE", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS CIT_TDS_PINCODE," + " " + this.cmnService.J_SQLDBFormat("COR_TRN_COMPANY.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_NAME," + " " + this.cmnService.J_SQLDBFormat("COR_TRN_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME," + " " + this.cmnService.J_SQLDBFormat("COR_TRN_COMPANY.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION," + " MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR," + " MST_ASSESSMENT.START_DATE           AS START_DATE," + " MST_ASSESSMENT.END_DATE             AS END_DATE," + " '' " + " AS DEDUCTEE_ID," + " COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE          AS DEDUCTEE_CODE," + " COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME          AS DEDUCTEE_NAME," + " COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS DEDUCTEE_PAN," + " " +
                               "''              " +
                                   "AS D_ADDRESS1," + " " + "''" +
                                   "  AS D_ADDRESS2," + " " + "''" +
                                   "  AS D_ADDRESS3," + " " + "''" +
                                   "  AS D_ADDRESS4," + " " + "''" +
                                   "  AS D_ADDRESS5," +
                                   " " +
                               "''" +
                                   " AS D_STATE_ID," + " " + "''" +
                                   " AS D_STATE_NAME," + " " + "''              " +
                                   "AS D_PIN_CODE," + " " + "''             " +
                                   "AS D_MOBILE_NO," + " " + "''                 " +
                                   "AS D_EMAIL," + " COR_TRN_CHALLAN.TRN_CHALLAN_ID              AS CHALLAN_ID," + " COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID," + " COR_TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE," + " COR_TRN_CHALLAN.BSR_CODE                AS BSR_CODE," + " COR_TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO," + " COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO," + " " + "''      " + " AS PARTY_ID," + " SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," + " COR_TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY" + " FROM " + "  (((((COR_TRN_COMPANY " + " INNER JOIN MST_STATE " + "              ON COR_TRN_COMPANY.STATE_ID       = MST_STATE.STATE_ID) " + "        INNER JOIN COR_HDR_BATCH " + "             ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID) " + "        INNER JOIN MST_ASSESSMENT " + "             ON COR_HDR_BATCH.ASST_ID           = MST_ASSESSMENT.ASST_ID) " + "        INNER JOIN COR_TRN_CHALLAN " + "             ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID) " + "        INNER JOIN COR_TRN_DEDUCTEE_DETAILS" + "             ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID) " +
                                   " WHERE " + " COR_HDR_BATCH.BATCH_HEADER_ID          = " + lngBasicInfoID + " AND COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN IN (SELECT DEDUCTEE_PAN FROM MST_DEDUCTEE WHERE DEDUCTEE_ID IN (" + this.cmnService.J_GenerateDataGridViewSelectedId(this.grdvDescription) + "))" +
                                   " GROUP BY COR_TRN_COMPANY.COMPANY_ID," + "       COR_TRN_COMPANY.COMPANY_NAME," + "       COR_TRN_COMPANY.TAN_NO," + "       COR_TRN_COMPANY.PAN_NO," + "       COR_TRN_COMPANY.ADDRESS1," + "       COR_TRN_COMPANY.ADDRESS2," + "       COR_TRN_COMPANY.ADDRESS3," + "       COR_TRN_COMPANY.ADDRESS4," + "       COR_TRN_COMPANY.ADDRESS5," + "       COR_TRN_COMPANY.STATE_ID," + "       MST_STATE.STATE_NAME," + "       COR_TRN_COMPANY.PIN_CODE," + "       COR_TRN_COMPANY.PHONE," + "       COR_TRN_COMPANY.STD," + "       COR_TRN_COMPANY.EMAIL," + "       COR_TRN_COMPANY.CIT_TDS_ADDRESS," + "       COR_TRN_COMPANY.CIT_TDS_CITY," +
                                   "       COR_TRN_COMPANY.CIT_TDS_PINCODE," +
                                   "       COR_TRN_COMPANY.PERSON_NAME," + "       COR_TRN_COMPANY.FATHER_NAME," + "       COR_TRN_COMPANY.DESIGNATION," + "       MST_ASSESSMENT.ASST_YEAR," + "       MST_ASSESSMENT.START_DATE," + "       MST_ASSESSMENT.END_DATE," + "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE," + "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME," + "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN," +
                                   "       COR_TRN_CHALLAN.TRN_CHALLAN_ID," + "       COR_TRN_CHALLAN.SECTION_ID," + "       COR_TRN_CHALLAN.DEPOSIT_DATE," + "       COR_TRN_CHALLAN.BSR_CODE," + "       COR_TRN_CHALLAN.CHALLAN_NO," + "       COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO," + "       COR_TRN_CHALLAN.BOOK_ENTRY" +
                                   " ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, " + "       COR_TRN_CHALLAN.SECTION_ID," + "COR_TRN_CHALLAN.DEPOSIT_DATE" + "       ";

                // Feeds the payment summary subreport with one row per TRN_DEDUCTEE_DETAILS row,
                // since nothing is aggregated. Each row joins its challan and section (number,
                // name, description) and is sorted by payment date. The joins are written as a
                // comma list with conditions in WHERE, so they behave as inner joins: a challan
                // whose SECTION_ID has no MST_SECTION row drops out. Here the party ids from the
                // grid are matched directly against PARTY_ID, unlike the main query, which goes
                // through MST_DEDUCTEE by PAN.
                string strSubQuery_1 = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID," + "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID," + "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," + "       TRN_CHALLAN.SECTION_ID              AS SECTION_ID," + "       MST_SECTION.SECTION_NO              AS SECTION_NO," + "       MST_SECTION.SECTION_NAME            AS SECTION_NAME," + "       MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION," + "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE" +
                       " FROM   TRN_BASIC_INFO," + "       TRN_CHALLAN," + "       TRN_DEDUCTEE_DETAILS," + "       MST_SECTION" +
                       " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID" + "   AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID" + "   AND    TRN_CHALLAN.SECTION_ID           = MST_SECTION.SECTION_ID" + "   AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + "   AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + this.cmnService.J_GenerateDataGridViewSelectedId(this.grdvDescription) + ")" + "   ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                // Feeds the challan details subreport with sums of TOTAL_AMOUNT and
                // TAX_DEPOSITED_AMOUNT. Rows are grouped by party and section, and split by the
                // QTR and RECEIPT_NO of the matching basic-info row. Example: party 7 has two
                // detail rows under section 3 in this batch, with tax 100 and 250. They become one
                // row with TAX_DEPOSITED_AMOUNT 350. A third row for party 7 under section 4 would
                // give a separate row. No ORDER BY is given, so row order is whatever the database
                // returns.
                string strSubQuery_2 = "SELECT TRN_DEDUCTEE_DETAILS.PARTY_ID                  AS PARTY_ID," + "        TRN_CHALLAN.SECTION_ID                         AS SECTION_ID," + "        TRN_BASIC_INFO.QTR                             AS QTR," + "        TRN_BASIC_INFO.RECEIPT_NO                      AS RECEIPT_NO," + "        SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT," + "        SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT" +
                       "  FROM   TRN_BASIC_INFO," + "        TRN_CHALLAN," + "        TRN_DEDUCTEE_DETAILS" +
                       "  WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID" + "    AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID" + "    AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + "    AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + this.cmnService.J_GenerateDataGridViewSelectedId(this.grdvDescription) + ")" + "    GROUP BY TRN_DEDUCTEE_DETAILS.PARTY_ID," + "        TRN_CHALLAN.SECTION_ID," +
                           "        TRN_BASIC_INFO.RECEIPT_NO," + "        TRN_BASIC_INFO.QTR," + "        TRN_BASIC_INFO.RECEIPT_NO";

                // Feeds the book entry subreport with challans whose BOOK_ENTRY is 1. There is one
                // row per company, deductee and challan, with DEDUCTEE_TOTAL summing
                // TAX_DEPOSITED_AMOUNT within that group. Every non-aggregated column is repeated
                // in GROUP BY, as the SQL requires. The inner join on PARTY_ID = DEDUCTEE_ID drops
                // detail rows whose party has no MST_DEDUCTEE row. Rows are sorted by deductee id,
                // then section, then deposit date.
                string strSubQuery_3 = "SELECT  MST_COMPANY.COMPANY_ID          AS COMPANY_ID," + "                              MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID," + "                              TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," + "                              TRN_CHALLAN.SECTION_ID          AS SECTION_ID," + "                              TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," + "                              TRN_CHALLAN.BSR_CODE            AS BSR_CODE," + "                              TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," + "                              TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," + "                              TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID," +
                       "                              SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," + "                              TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY" + "                         FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO" + "                                    ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)" + "                                INNER JOIN TRN_CHALLAN" + "                                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)" + "                                INNER JOIN TRN_DEDUCTEE_DETAILS" + "                                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" + "                                INNER JOIN MST_DEDUCTEE" + "                                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)" + "                          WHERE  TRN_CHALLAN.BOOK_ENTRY        = 1" + "                          AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + "                          AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + this.cmnService.J_GenerateDataGridViewSelectedId(this.grdvDescription) + ")" +
                           "                          GROUP BY MST_COMPANY.COMPANY_ID," + "                                MST_DEDUCTEE.DEDUCTEE_ID," + "                                TRN_CHALLAN.CHALLAN_ID," + "                                TRN_CHALLAN.SECTION_ID," + "                                TRN_CHALLAN.DEPOSIT_DATE," + "                                TRN_CHALLAN.BSR_CODE," + "                                TRN_CHALLAN.CHALLAN_NO," + "                                TRN_CHALLAN.TRANSFER_VOUCHER_NO," + "                                TRN_DEDUCTEE_DETAILS.PARTY_ID," + "                                TRN_CHALLAN.BOOK_ENTRY" + "                          ORDER BY MST_DEDUCTEE.DEDUCTEE_ID," + "                                TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE" + "                                ";

                // Feeds the annexure payment summary subreport. It has the same per-detail rows
                // and payment-date order as the first sub-query. It also adds the deductee's name
                // and PAN from MST_DEDUCTEE and the assessment year through
                // TRN_BASIC_INFO.ASST_ID. Because these are inner joins, a detail row appears only
                // if its party has an MST_DEDUCTEE row and the batch's ASST_ID has an
                // MST_ASSESSMENT row.
                string strSubQuery_4 = "SELECT TRN_CHALLAN.CHALLAN_ID              AS CHALLAN_ID," + "       TRN_DEDUCTEE_DETAILS.PARTY_ID       AS PARTY_ID," + "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," + "       TRN_CHALLAN.SECTION_ID              AS SECTION_ID," + "       MST_SECTION.SECTION_NO              AS SECTION_NO," + "       MST_SECTION.SECTION_NAME            AS SECTION_NAME," + "       MST_SECTION.SECTION_DESCRIPTION     AS SECTION_DESCRIPTION," + "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE," + "       MST_DEDUCTEE.DEDUCTEE_NAME          AS DEDUCTEE_NAME," + "       MST_DEDUCTEE.DEDUCTEE_PAN           AS DEDUCTEE_PAN," + "       MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR" +
                       " FROM   TRN_BASIC_INFO," + "       TRN_CHALLAN," + "       TRN_DEDUCTEE_DETAILS," + "       MST_SECTION," + "       MST_DEDUCTEE," + "       MST_ASSESSMENT" + " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID     = TRN_CHALLAN.BASIC_INFO_ID" + "   AND    TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID" + "   AND    TRN_CHALLAN.SECTION_ID           = MST_SECTION.SECTION_ID" + "   AND    TRN_DEDUCTEE_DETAILS.PARTY_ID    = MST_DEDUCTEE.DEDUCTEE_ID" + "   AND    TRN_BASIC_INFO.ASST_ID           = MST_ASSESSMENT.ASST_ID" + "   AND    TRN_BASIC_INFO.BASIC_INFO_ID     = " + lngBasicInfoID + "   AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + this.cmnService.J_GenerateDataGridViewSelectedId(this.grdvDescription) + ")" + "   ORDER BY TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                // Feeds the challan entry subreport. It matches the book entry query except that
                // it keeps BOOK_ENTRY = 0. Together the two split the selected challans by that
                // flag. A challan whose BOOK_ENTRY is neither 0 nor 1, or is null, appears in
                // neither subreport.
                string strSubQuery_5 = "SELECT  MST_COMPANY.COMPANY_ID           AS COMPANY_ID," + "                              MST_DEDUCTEE.DEDUCTEE_ID        AS DEDUCTEE_ID," + "                              TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," + "                              TRN_CHALLAN.SECTION_ID          AS SECTION_ID," + "                              TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," + "                              TRN_CHALLAN.BSR_CODE            AS BSR_CODE," + "                              TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," + "                              TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," + "                              TRN_DEDUCTEE_DETAILS.PARTY_ID   AS PARTY_ID," +
                       "                              SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," + "                              TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY" + "                         FROM   ((((MST_COMPANY INNER JOIN TRN_BASIC_INFO" + "                                    ON MST_COMPANY.COMPANY_ID        = TRN_BASIC_INFO.COMPANY_ID)" + "                                INNER JOIN TRN_CHALLAN" + "                                     ON TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID)" + "                                INNER JOIN TRN_DEDUCTEE_DETAILS" + "                                    ON TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" + "                                INNER JOIN MST_DEDUCTEE" + "                                     ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)" + "                          WHERE  TRN_CHALLAN.BOOK_ENTRY        = 0" + "                          AND    TRN_BASIC_INFO.BASIC_INFO_ID  = " + lngBasicInfoID + "                          AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + this.cmnService.J_GenerateDataGridViewSelectedId(this.grdvDescription) + ")" +
                           "                          GROUP BY MST_COMPANY.COMPANY_ID," + "                                MST_DEDUCTEE.DEDUCTEE_ID," + "                                TRN_CHALLAN.CHALLAN_ID," + "                                TRN_CHALLAN.SECTION_ID," + "                                TRN_CHALLAN.DEPOSIT_DATE," + "                                TRN_CHALLAN.BSR_CODE," + "                                TRN_CHALLAN.CHALLAN_NO," + "                                TRN_CHALLAN.TRANSFER_VOUCHER_NO," + "                                TRN_DEDUCTEE_DETAILS.PARTY_ID," + "                                TRN_CHALLAN.BOOK_ENTRY" + "                          ORDER BY MST_DEDUCTEE.DEDUCTEE_ID," + "                                TRN_CHALLAN.SECTION_ID,TRN_CHALLAN.DEPOSIT_DATE";


                // The quarter's start and end dates are written only when cmbCombo2 reads exactly
                // Q1, Q2, Q3 or Q4. For any other text, txtStartDate and txtEndDate keep whatever
                // the report definition holds. Every branch passes the quarter text and
                // cmbCombo1's text to the same two helpers. The comparison is case-sensitive, so
                // "q1" matches none of them.
                if (this.cmbCombo2.Text == "Q1")
                {
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"]).Text = TdsMan.T_ReturnQuarterStartDate(this.cmbCombo2.Text, this.cmbCombo1.Text);
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"]).Text = TdsMan.T_ReturnQuarterEndDate(this.cmbCombo2.Text, this.cmbCombo1.Text);
                }
                else if (this.cmbCombo2.Text == "Q2")
                {
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"]).Text = TdsMan.T_ReturnQuarterStartDate(this.cmbCombo2.Text, this.cmbCombo1.Text);
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"]).Text = TdsMan.T_ReturnQuarterEndDate(this.cmbCombo2.Text, this.cmbCombo1.Text);
                }
                else if (this.cmbCombo2.Text == "Q3")
                {
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"]).Text = TdsMan.T_ReturnQuarterStartDate(this.cmbCombo2.Text, this.cmbCombo1.Text);
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"]).Text = TdsMan.T_ReturnQuarterEndDate(this.cmbCombo2.Text, this.cmbCombo1.Text);
                }
                else if (this.cmbCombo2.Text == "Q4")
                {
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"]).Text = TdsMan.T_ReturnQuarterStartDate(this.cmbCombo2.Text, this.cmbCombo1.Text);
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"]).Text = TdsMan.T_ReturnQuarterEndDate(this.cmbCombo2.Text, this.cmbCombo1.Text);
                }
                ((CrystalDecisions.CrystalReports.Engine.TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"]).Text = this.txtTextBox1.Text;
                ((CrystalDecisions.CrystalReports.Engine.TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"]).Text = this.txtTextBox2.Text;
                ((CrystalDecisions.CrystalReports.Engine.TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"]).Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM MST_COMPANY WHERE COMPANY_ID = " + (Convert.ToInt32(VB6.GetItemData(this.cmbCombo3, this.cmbCombo3.SelectedIndex)))));
                ((CrystalDecisions.CrystalReports.Engine.TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"]).Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM MST_COMPANY WHERE COMPANY_ID = " + (Convert.ToInt32(VB6.GetItemData(this.cmbCombo3, this.cmbCombo3.SelectedIndex)))));
                // Binds the payment summary rows to crSubRptSummaryOfPayment. The two text fields
                // just above run their own scalar lookups on MST_COMPANY, keyed by the item data
                // of cmbCombo3's selected entry. Convert.ToString turns a null result into an
                // empty string, so a company with no DESIGNATION or PERSON_NAME prints blank
                // rather than failing. Each subreport name must match a subreport in the report
                // definition, and only Tables[0] of each returned DataSet is used.
                this.rptcls.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(this.dmlService.J_ExecSqlReturnDataSet(strSubQuery_1).Tables[0]);
                // Binds the per-party, per-section totals to crSubRptChlnDetails. These are the
                // sums the challan details subreport shows.
                this.rptcls.OpenSubreport("crSubRptChlnDetails").SetDataSource(this.dmlService.J_ExecSqlReturnDataSet(strSubQuery_2).Tables[0]);
                // Binds the BOOK_ENTRY = 1 challan rows to crSubRptBookEntry, sorted by deductee
                // id, section and deposit date.
                this.rptcls.OpenSubreport("crSubRptBookEntry").SetDataSource(this.dmlService.J_ExecSqlReturnDataSet(strSubQuery_3).Tables[0]);
                // Binds the annexure rows, which carry deductee name, PAN and assessment year, to
                // crSubRptAnnextureSummaryOfPayment.
                this.rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(this.dmlService.J_ExecSqlReturnDataSet(strSubQuery_4).Tables[0]);
                // Binds the BOOK_ENTRY = 0 challan rows to crSubRptChallanEntry, the last of the
                // five subreports. Every data source is in place before the preview call below.
                this.rptcls.OpenSubreport("crSubRptChallanEntry").SetDataSource(this.dmlService.J_ExecSqlReturnDataSet(strSubQuery_5).Tables[0]);
                // The main report gets its data here, from strQueryString, rather than through
                // SetDataSource above. rptcls is passed by reference, together with this dialog,
                // so J_PreviewReport works on the same instance whose text fields and subreports
                // were just filled.
                rptService.J_PreviewReport(ref rptcls, this, strQueryString);
            }
            catch (Exception exc)
            {
                // Only the exception's message is shown to the user. The exception is not
                // rethrown, so the caller cannot tell that the report failed.
                cmnService.J_UserMessage(exc.Message);
            }
        }

        #endregion "TDSMAN SUBROUTINES"
    }
}
