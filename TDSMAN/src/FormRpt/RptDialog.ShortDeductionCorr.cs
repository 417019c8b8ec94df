/*
 * Builds and previews short-deduction reports for one correction batch, identified by its
 * BATCH_HEADER_ID. Each method first reads facts about the batch (form number, quarter, financial
 * year and company) through single-value queries. It then writes the report query into the shared
 * strSQL field, fills a name/value array of header texts, and passes both to a preview routine.
 * PrintShortDeductionCorrSD_RDLC reads rows that were already computed into a temporary table. The
 * other two methods compute the expected tax for each deductee row in SQL, in either a SQL Server
 * or an Access dialect, and keep the rows whose deposited tax falls below it.
 */
#region Directives....

using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;

using TDSMAN.Classes;
using TDSMAN.Reports.Transaction;

#endregion

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        #region Methods....
        #region Reporting Functions....
        #region Form 27Q...
        #region Short Deduction (Correction Statement) SD...
          
        /// <summary>
        /// Previews the SD short-deduction report from the temporary prediction table into
        /// crShortDeductionSD.rdlc. The BasicInfoID argument is used only to look up header values;
        /// the row query itself does not filter by batch.
        /// </summary>
        public void PrintShortDeductionCorrSD_RDLC(Int64 BasicInfoID)
        {
            // Any exception raised while building or previewing the report is caught here, and the
            // catch block does nothing with it.
            try
            {
                // Each header value comes from its own scalar query, and Convert.ToString turns
                // the result into text. These strings are later spliced into the row query as
                // literal columns and into the header texts.
                string FormNo = Convert.ToString(dmlService.J_ExecSqlReturnScalar
                                                ("SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID = " + BasicInfoID));

                string Qtr = Convert.ToString(dmlService.J_ExecSqlReturnScalar
                    ("SELECT QTR FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID = " + BasicInfoID));

                // The financial year is not stored on the batch row. It is reached by joining the
                // batch's ASST_ID to MST_ASSESSMENT.
                string FinancialYear = Convert.ToString(dmlService.J_ExecSqlReturnScalar
                    ("SELECT MST_ASSESSMENT.FA_YEAR FROM COR_HDR_BATCH, MST_ASSESSMENT WHERE COR_HDR_BATCH.ASST_ID = MST_ASSESSMENT.ASST_ID AND COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoID));

                // Here the company name comes from COR_TRN_COMPANY without the TAN. The two
                // correction methods below instead read COR_HDR_COMPANY and append the TAN in
                // brackets.
                string strCompanyName = Convert.ToString(dmlService.J_ExecSqlReturnScalar
                   ("SELECT COMPANY_NAME FROM COR_TRN_COMPANY WHERE BATCH_HEADER_ID = " + BasicInfoID));

                // The table name comes from a constant on the TDSMAN class. Every stored row is
                // read, and only rows with a positive SHORT_DEDUCTION_AMOUNT are kept. FA_YEAR,
                // QTR and FORM_NO are added as constant quoted columns, so each row carries the
                // same batch values for the report to show.
                strSQL = @"SELECT SL_NO,
                                  EMPLOYEE_PAN,
                                  EMPLOYEE_NAME,
                                  CATEGORY,
                                  CURRENT_SALARY,
                                  TAXABLE_INCOME,
                                  TAX_TO_PAY,
                                  RELIEF_AMOUNT,
                                  TDS_ENTERED,
                                  SHORT_DEDUCTION_AMOUNT,
                                  '" + FinancialYear + "' AS FA_YEAR," +
                        @" '" + Qtr + "' AS QTR," +
                        @" '" + FormNo + "' AS FORM_NO " +
                     @" FROM   " + TDSMAN.Classes.TDSMAN.T_tblTEMP_PREDICT_SHORT_DED_CORR_SD + @" AS TEMP_PREDICT_SHORT_DED_SD
                           WHERE  SHORT_DEDUCTION_AMOUNT > 0 
                           ORDER BY SL_NO";

                // Sets the pointer back to the default arrow before the preview is opened.
                this.Cursor = Cursors.Default;

                // Each inner pair is a field name followed by the text shown for it. The caption
                // joins the company, year and quarter. The date line takes the quarter's start and
                // end dates from the TdsMan helpers, given the quarter and year read above.
                string[,] strHeaderFooterFields = {
                                                      { "ReportHeader", "Short Deduction" },
                                                      { "ReportCaption", strCompanyName + " FA. Year : " + FinancialYear + " Qtr : " + Qtr },
                                                      { "ReportFromToDate", "From : " +  TdsMan.T_ReturnQuarterStartDate(Qtr, FinancialYear) +
                                                                                   " To : " + TdsMan.T_ReturnQuarterEndDate(Qtr, FinancialYear) },
                                                      { "ReportFormNo", "Form No : " + FormNo }

                                                  };
                // The report path is relative, and the query result is supplied under the dataset
                // name "DataSet1".
                J_PreviewReportRDLC(@"\Reports\crShortDeductionSD.rdlc", "DataSet1", strSQL, strHeaderFooterFields);

            }
            catch (Exception Ex)
            {
                
            }
        }
        #endregion
        #region Short Deduction (Correction Statement)...

        /// <summary>
        /// Previews the Crystal Reports version of the correction-return short-deduction list.
        /// Optional filters narrow it by section id, by deductee name prefix and by PAN prefix; a
        /// section value of zero or below skips the section filter.
        /// </summary>
        public void PrintShortDeductionCorr(Int64 BasicInfoID, int intSectionNo, string strDeducteeName, string strDeducteePAN)
        {
            // Errors from the lookups, the query building, or the report object access are shown
            // to the user through cmnService in the catch below.
            try
            {
                // A fresh crShortDeduction document is stored in the shared rptcls field. The text
                // object lookup and the preview call further down both work on this instance, so
                // it must be created before either of them.
                rptcls = new crShortDeduction();
                string FinancialYear = Convert.ToString(dmlService.J_ExecSqlReturnScalar
                                        ("SELECT MST_ASSESSMENT.FA_YEAR FROM COR_HDR_BATCH, MST_ASSESSMENT WHERE COR_HDR_BATCH.ASST_ID = MST_ASSESSMENT.ASST_ID AND COR_HDR_BATCH.BATCH_HEADER_ID =" + BasicInfoID));

                string Qtr = Convert.ToString(dmlService.J_ExecSqlReturnScalar
                                        ("SELECT QTR FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID =" + BasicInfoID));

                string FormNo = Convert.ToString(dmlService.J_ExecSqlReturnScalar
                                        ("SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID =" + BasicInfoID));

                // In both SQL dialects, '+' concatenation yields NULL when COMPANY_NAME or TAN_NO
                // is NULL. Otherwise the caption reads as the name followed by the TAN in square
                // brackets.
                string strCompanyName = Convert.ToString(dmlService.J_ExecSqlReturnScalar
                                       ("SELECT COMPANY_NAME + '[' + TAN_NO + ']' FROM COR_HDR_BATCH, COR_HDR_COMPANY WHERE COR_HDR_BATCH.BATCH_HEADER_ID = COR_HDR_COMPANY.BATCH_HEADER_ID AND COR_HDR_BATCH.BATCH_HEADER_ID =" + BasicInfoID));

                // The row query is written twice because the two engines use different syntax. SQL
                // Server uses CASE, SUBSTRING and ROUND, while Access uses IIF, MID, and VAL over
                // FORMAT. For other database types strSQL is not assigned in this method.
                if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                {
                    // Expected tax for one deductee row. A PAN equal to 'PANNOTAVBL', 'PANAPPLIED'
                    // or 'PANINVALID', or a verified status of 1 or 2, uses INVALID_PAN_RATE.
                    // Otherwise a fourth PAN character of 'P' or 'H' uses NON_COMPANY_RATE, and
                    // any other PAN uses COMPANY_RATE. The amount is payment times rate over 100,
                    // rounded to a whole number; for example 12,340 × 2 / 100 = 246.8, which
                    // rounds to 247.
                    string strTAXRATE = @"CASE WHEN  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANNOTAVBL' OR COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANAPPLIED' OR COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) THEN ROUND((COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE ) / 100,0) 
                                                 ELSE CASE WHEN SUBSTRING(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 4, 1) = 'P' OR SUBSTRING(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 4, 1) = 'H' THEN ROUND((COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE ) / 100,0)
                                                           ELSE ROUND((COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.COMPANY_RATE ) / 100,0) 
                                                      END 
                                            END";


                    // The RATE column repeats the same three-way choice as the tax expression, so
                    // the printed rate matches the rate used for ACTUAL_TAX_AMOUNT. Joining the
                    // slab table by section and then requiring PAYMENT_DATE between FROM_DATE and
                    // TO_DATE picks the slab in force on the payment date. Because
                    // MST_VERIFIED_PAN is left-joined, a PAN with no verification row has a NULL
                    // status. Such a row is kept only if its REASON_ID is in the listed set.
                    // Finally, a row appears only when TAX_DEPOSITED_AMOUNT is below the expected
                    // tax: with 200 deposited against 247 expected, the row is listed.
                    strSQL = @"SELECT COR_TRN_CHALLAN.SL_NO                  AS CHALLAN_SL_NO,
                                      COR_TRN_DEDUCTEE_DETAILS.SL_NO         AS DEDUCTEE_SL_NO,
                                      COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN  AS DEDUCTEE_PAN, 
                                      COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS DEDUCTEE_NAME, 
                                      MST_SECTION.SECTION_NO,
                                      COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 
                                      COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,
                                      COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT, 
                                      CASE WHEN (COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANNOTAVBL' 
                                                 OR COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANAPPLIED' 
                                                 OR COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2))
                                           THEN MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE
                                           ELSE CASE WHEN (SUBSTRING(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 4, 1) = 'P' OR SUBSTRING(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 4, 1) = 'H') 
                                                     THEN MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE 
                                                     ELSE MST_NONSALARY_TAX_SLAB.COMPANY_RATE
                                                END 
                                      END                                               AS RATE," +
                                      @strTAXRATE + @"                                  AS ACTUAL_TAX_AMOUNT,'" +
                                      FinancialYear + @"' AS FA_YEAR,'" +
                                      Qtr + @"' AS QTR,'" +
                                      FormNo + @"' AS FORM_NO,
                                    '' AS IMPORT_DETAILS FROM  ((((COR_TRN_DEDUCTEE_DETAILS 
                                   INNER JOIN COR_TRN_CHALLAN
                                        ON  COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID     = COR_TRN_CHALLAN.TRN_CHALLAN_ID)
                                   INNER JOIN MST_NONSALARY_TAX_SLAB
                                        ON  COR_TRN_DEDUCTEE_DETAILS.SECTION_ID = MST_NONSALARY_TAX_SLAB.SECTION_ID)  
                                   INNER JOIN MST_SECTION
                                        ON COR_TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_SECTION.SECTION_ID ) 
                                   LEFT JOIN MST_VERIFIED_PAN
                                        ON  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = MST_VERIFIED_PAN.PAN) WHERE  COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE BETWEEN MST_NONSALARY_TAX_SLAB.FROM_DATE AND MST_NONSALARY_TAX_SLAB.TO_DATE  
                           AND    COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE IS NOT NULL 
                           AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID    = " + BasicInfoID +
                           @" AND    (MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) OR COR_TRN_DEDUCTEE_DETAILS.REASON_ID IN (3,7,15,4,12,17,20) )
                           AND    COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + strTAXRATE +
                           @" ";
                }
                else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                {
                    // The Access form of the same expected-tax rule. FORMAT(..., '0') renders the
                    // product as a whole-number string, VAL turns it back into a number, and ROUND
                    // then applies zero decimal places.
                    string strTaxRate = @"IIF(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANNOTAVBL' OR COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANAPPLIED' OR COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2), ROUND(VAL(FORMAT((COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE ) / 100, '0')),0), 
                                    IIF(MID(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 4, 1) = 'P' OR MID(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 4, 1) = 'H', ROUND(VAL(FORMAT((COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE ) / 100, '0')),0), 
                                    ROUND(VAL(FORMAT((COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.COMPANY_RATE ) / 100, '0')),0)))";


                    // Same columns, joins and row conditions as the SQL Server query. Rate
                    // selection uses nested IIF and MID in place of CASE and SUBSTRING. The FROM
                    // clause nests each join in parentheses, which Access requires when more than
                    // one join is chained.
                    strSQL = @"SELECT COR_TRN_CHALLAN.SL_NO                  AS CHALLAN_SL_NO,
                                  COR_TRN_DEDUCTEE_DETAILS.SL_NO         AS DEDUCTEE_SL_NO,
                                  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN  AS DEDUCTEE_PAN, 
                                  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS DEDUCTEE_NAME, 
                                  MST_SECTION.SECTION_NO,
                                  COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 
                                  COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,
                                  COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT, 
                                  IIF(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANNOTAVBL'
                                           OR COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANAPPLIED'
                                           OR COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2),
                                      MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE,  
                                           IIF(MID(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 4, 1) = 'P' OR MID(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 4, 1) = 'H', MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE, 
                                               MST_NONSALARY_TAX_SLAB.COMPANY_RATE)
                                      )          AS RATE," +
                                      @strTaxRate + @"                                  AS ACTUAL_TAX_AMOUNT,'" +
                                      FinancialYear + @"' AS FA_YEAR,'" +
                                      Qtr + @"' AS QTR,'" +
                                      FormNo + @"' AS FORM_NO,
                                    '' AS IMPORT_DETAILS FROM  ((((COR_TRN_DEDUCTEE_DETAILS 
                        INNER JOIN COR_TRN_CHALLAN
                            ON  COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID     = COR_TRN_CHALLAN.TRN_CHALLAN_ID)
                        INNER JOIN MST_NONSALARY_TAX_SLAB
                            ON  COR_TRN_DEDUCTEE_DETAILS.SECTION_ID = MST_NONSALARY_TAX_SLAB.SECTION_ID)  
                        INNER JOIN MST_SECTION
                            ON COR_TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_SECTION.SECTION_ID ) 
                        LEFT JOIN MST_VERIFIED_PAN
                            ON  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = MST_VERIFIED_PAN.PAN) WHERE    COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE BETWEEN MST_NONSALARY_TAX_SLAB.FROM_DATE AND MST_NONSALARY_TAX_SLAB.TO_DATE  
                           AND    COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE IS NOT NULL 
                           AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID    = " + BasicInfoID +
                           @" AND    (MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) OR COR_TRN_DEDUCTEE_DETAILS.REASON_ID IN (3,7,15,4,12,17,20) )
                           AND    COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + strTaxRate +
                                     @" ";
                }

                // The value is compared with MST_SECTION.SECTION_ID. The condition is appended
                // after the base WHERE clause and before ORDER BY, which is added last.
                if (intSectionNo > 0) strSQL += @" AND MST_SECTION.SECTION_ID =" + intSectionNo + @" ";

                // Single quotes in the name are doubled so the text stays inside the SQL literal,
                // and a trailing % makes this a prefix match. A null argument passes the check and
                // becomes an empty prefix, giving LIKE '%'.
                if (strDeducteeName != "") strSQL += @" AND COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME LIKE '" + (strDeducteeName ?? "").Replace("'", "''") + "%'";
                // Same prefix match as the name filter, applied to the PAN. For example, "ABC"
                // adds DEDUCTEE_PAN LIKE 'ABC%'.
                if (strDeducteePAN != "") strSQL += @" AND COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN  LIKE '" + (strDeducteePAN ?? "").Replace("'", "''") + "%'";

                // Orders rows by challan serial number, then by deductee serial number within each
                // challan.
                strSQL += @" ORDER BY COR_TRN_CHALLAN.SL_NO, COR_TRN_DEDUCTEE_DETAILS.SL_NO ";

                // Fetches the text object txtFromToDate from the report definition section at
                // index 2 and sets its text directly on the document. If the object is absent or
                // is not a TextObject, the resulting exception goes to the catch block.
                TextObject txtFromDate = (TextObject)((ReportDocument)rptcls).ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                txtFromDate.Text = "From : " + TdsMan.T_ReturnQuarterStartDate(Qtr, FinancialYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(Qtr, FinancialYear);

                // The names txtReportTitle and txtCompanyTANNo are paired with their texts and
                // passed to the preview routine along with the query.
                string[,] strHeaderFooterFields = { { "txtReportTitle", "Short Deduction (Correction Return)" }, { "txtCompanyTANNo", strCompanyName } };

                this.Cursor = Cursors.Default;

                // rptcls is passed by reference together with the current form taken from
                // TDSMAN.Classes.TDSMAN.T_pCurrentForm, the finished query, and the header pairs.
                rptService.J_PreviewReport(ref rptcls, TDSMAN.Classes.TDSMAN.T_pCurrentForm, strSQL, strHeaderFooterFields);
            }
            catch (Exception Ex)
            {
                cmnService.J_UserMessage(Ex.Message);
            }
        }


        /// <summary>
        /// RDLC counterpart of PrintShortDeductionCorr, with the same lookups, filters and row
        /// query. The from/to date, company, year, quarter and form number are passed as header
        /// pairs instead of being written into a Crystal text object.
        /// </summary>
        public void PrintShortDeductionCorr_RDLC(Int64 BasicInfoID, int intSectionNo, string strDeducteeName, string strDeducteePAN)
        {
            try
            {
                // Each batch value is again read with its own scalar query keyed by
                // BATCH_HEADER_ID.
                string FinancialYear = Convert.ToString(dmlService.J_ExecSqlReturnScalar
                                        ("SELECT MST_ASSESSMENT.FA_YEAR FROM COR_HDR_BATCH, MST_ASSESSMENT WHERE COR_HDR_BATCH.ASST_ID = MST_ASSESSMENT.ASST_ID AND COR_HDR_BATCH.BATCH_HEADER_ID =" + BasicInfoID));

                string Qtr = Convert.ToString(dmlService.J_ExecSqlReturnScalar
                                        ("SELECT QTR FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID =" + BasicInfoID));

                string FormNo = Convert.ToString(dmlService.J_ExecSqlReturnScalar
                                        ("SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID =" + BasicInfoID));

                string strCompanyName = Convert.ToString(dmlService.J_ExecSqlReturnScalar
                                       ("SELECT COMPANY_NAME + '[' + TAN_NO + ']' FROM COR_HDR_BATCH, COR_HDR_COMPANY WHERE COR_HDR_BATCH.BATCH_HEADER_ID = COR_HDR_COMPANY.BATCH_HEADER_ID AND COR_HDR_BATCH.BATCH_HEADER_ID =" + BasicInfoID));

                // The two branches must produce identical column names, because
                // crShortDeduction.rdlc reads the same dataset shape from either engine.
                if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                {
                    // Expected tax is chosen with the same three rate cases as in
                    // PrintShortDeductionCorr. It is used twice: once as ACTUAL_TAX_AMOUNT and
                    // once as the upper bound that TAX_DEPOSITED_AMOUNT must fall below.
                    string strTAXRATE = @"CASE WHEN  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANNOTAVBL' OR COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANAPPLIED' OR COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) THEN ROUND((COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE ) / 100,0) 
                                                 ELSE CASE WHEN SUBSTRING(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 4, 1) = 'P' OR SUBSTRING(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 4, 1) = 'H' THEN ROUND((COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE ) / 100,0)
                                                           ELSE ROUND((COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.COMPANY_RATE ) / 100,0) 
                                                      END 
                                            END";


                    // The row conditions are payment date within the slab period and not NULL,
                    // matching batch id, verified status 1 or 2 or a listed REASON_ID, and
                    // deposited tax below expected.
                    strSQL = @"SELECT COR_TRN_CHALLAN.SL_NO                  AS CHALLAN_SL_NO,
                                      COR_TRN_DEDUCTEE_DETAILS.SL_NO         AS DEDUCTEE_SL_NO,
                                      COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN  AS DEDUCTEE_PAN, 
                                      COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS DEDUCTEE_NAME, 
                                      MST_SECTION.SECTION_NO,
                                      COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 
                                      COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,
                                      COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT, 
                                      CASE WHEN (COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANNOTAVBL' 
                                                 OR COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANAPPLIED' 
                                                 OR COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2))
                                           THEN MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE
                                           ELSE CASE WHEN (SUBSTRING(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 4, 1) = 'P' OR SUBSTRING(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 4, 1) = 'H') 
                                                     THEN MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE 
                                                     ELSE MST_NONSALARY_TAX_SLAB.COMPANY_RATE
                                                END 
                                      END                                               AS RATE," +
                                      @strTAXRATE + @"                                  AS ACTUAL_TAX_AMOUNT,'" +
                                      FinancialYear + @"' AS FA_YEAR,'" +
                                      Qtr + @"' AS QTR,'" +
                                      FormNo + @"' AS FORM_NO,
                                    '' AS IMPORT_DETAILS FROM  ((((COR_TRN_DEDUCTEE_DETAILS 
                                   INNER JOIN COR_TRN_CHALLAN
                                        ON  COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID     = COR_TRN_CHALLAN.TRN_CHALLAN_ID)
                                   INNER JOIN MST_NONSALARY_TAX_SLAB
                                        ON  COR_TRN_DEDUCTEE_DETAILS.SECTION_ID = MST_NONSALARY_TAX_SLAB.SECTION_ID)  
                                   INNER JOIN MST_SECTION
                                        ON COR_TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_SECTION.SECTION_ID ) 
                                   LEFT JOIN MST_VERIFIED_PAN
                                        ON  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = MST_VERIFIED_PAN.PAN) WHERE  COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE BETWEEN MST_NONSALARY_TAX_SLAB.FROM_DATE AND MST_NONSALARY_TAX_SLAB.TO_DATE  
                           AND    COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE IS NOT NULL 
                           AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID    = " + BasicInfoID +
                           @" AND    (MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) OR COR_TRN_DEDUCTEE_DETAILS.REASON_ID IN (3,7,15,4,12,17,20) )
                           AND    COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + strTAXRATE +
                           @" ";
                }
                else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                {
                    // Access expression for expected tax, built from nested IIF with
                    // VAL(FORMAT(...)) and ROUND to zero places.
                    string strTaxRate = @"IIF(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANNOTAVBL' OR COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANAPPLIED' OR COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2), ROUND(VAL(FORMAT((COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE ) / 100, '0')),0), 
                                    IIF(MID(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 4, 1) = 'P' OR MID(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 4, 1) = 'H', ROUND(VAL(FORMAT((COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE ) / 100, '0')),0), 
                                    ROUND(VAL(FORMAT((COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.COMPANY_RATE ) / 100, '0')),0)))";


                    // Access query mirroring the SQL Server one. The parenthesised join chain and
                    // IIF and MID are the only structural differences.
                    strSQL = @"SELECT COR_TRN_CHALLAN.SL_NO                  AS CHALLAN_SL_NO,
                                  COR_TRN_DEDUCTEE_DETAILS.SL_NO         AS DEDUCTEE_SL_NO,
                                  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN  AS DEDUCTEE_PAN, 
                                  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS DEDUCTEE_NAME, 
                                  MST_SECTION.SECTION_NO,
                                  COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 
                                  COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,
                                  COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT, 
                                  IIF(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANNOTAVBL'
                                           OR COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANAPPLIED'
                                           OR COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2),
                                      MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE,  
                                           IIF(MID(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 4, 1) = 'P' OR MID(COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 4, 1) = 'H', MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE, 
                                               MST_NONSALARY_TAX_SLAB.COMPANY_RATE)
                                      )          AS RATE," +
                                      @strTaxRate + @"                                  AS ACTUAL_TAX_AMOUNT,'" +
                                      FinancialYear + @"' AS FA_YEAR,'" +
                                      Qtr + @"' AS QTR,'" +
                                      FormNo + @"' AS FORM_NO,
                                    '' AS IMPORT_DETAILS FROM  ((((COR_TRN_DEDUCTEE_DETAILS 
                        INNER JOIN COR_TRN_CHALLAN
                            ON  COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID     = COR_TRN_CHALLAN.TRN_CHALLAN_ID)
                        INNER JOIN MST_NONSALARY_TAX_SLAB
                            ON  COR_TRN_DEDUCTEE_DETAILS.SECTION_ID = MST_NONSALARY_TAX_SLAB.SECTION_ID)  
                        INNER JOIN MST_SECTION
                            ON COR_TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_SECTION.SECTION_ID ) 
                        LEFT JOIN MST_VERIFIED_PAN
                            ON  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN = MST_VERIFIED_PAN.PAN) WHERE    COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE BETWEEN MST_NONSALARY_TAX_SLAB.FROM_DATE AND MST_NONSALARY_TAX_SLAB.TO_DATE  
                           AND    COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE IS NOT NULL 
                           AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID    = " + BasicInfoID +
                           @" AND    (MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) OR COR_TRN_DEDUCTEE_DETAILS.REASON_ID IN (3,7,15,4,12,17,20) )
                           AND    COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + strTaxRate +
                                     @" ";
                }

                // The optional filters are appended in the same order as in the Crystal method,
                // and ORDER BY always comes after them.
                if (intSectionNo > 0) strSQL += @" AND MST_SECTION.SECTION_ID =" + intSectionNo + @" ";

                // Quotes are doubled and % is appended, so the name acts as a prefix. An empty
                // string adds no condition.
                if (strDeducteeName != "") strSQL += @" AND COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME LIKE '" + (strDeducteeName ?? "").Replace("'", "''") + "%'";
                // PAN prefix filter. For example, "AB" adds DEDUCTEE_PAN LIKE 'AB%'.
                if (strDeducteePAN != "") strSQL += @" AND COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN  LIKE '" + (strDeducteePAN ?? "").Replace("'", "''") + "%'";

                strSQL += @" ORDER BY COR_TRN_CHALLAN.SL_NO, COR_TRN_DEDUCTEE_DETAILS.SL_NO ";

                // Sets the pointer back to the default arrow before the preview opens.
                this.Cursor = Cursors.Default;

                // Uses the same header keys as the SD report. Here the caption includes the
                // bracketed TAN from the company lookup, and the From/To text comes from the
                // quarter helpers.
                string[,] strHeaderFooterFields = { { "ReportHeader", "Short Deduction (Correction Return)" },
                                                    { "ReportCaption", strCompanyName + " FA. Year : " + FinancialYear + " Qtr : " + Qtr },
                                                    { "ReportFromToDate", "From : " +  TdsMan.T_ReturnQuarterStartDate(Qtr, FinancialYear) +
                                                                                " To : " + TdsMan.T_ReturnQuarterEndDate(Qtr, FinancialYear) },
                                                      { "ReportFormNo", "Form No : " + FormNo }
                                                  };
                // Supplies the finished query under the dataset name "DataSet1" for the relative
                // path \Reports\crShortDeduction.rdlc.
                J_PreviewReportRDLC(@"\Reports\crShortDeduction.rdlc", "DataSet1", strSQL, strHeaderFooterFields);
            }
            catch (Exception Ex)
            {
                // Any failure, including the preview call, is reported to the user with the
                // exception message only.
                cmnService.J_UserMessage(Ex.Message);
            }

        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
