/*
 * Builds two report tables in the database, a late-deduction summary and a short-deduction
 * summary, and offers helpers that total an employee's deposited tax, find the last day of a
 * month, and delete rows from TEMP_STACK_BASIC_INFO. Both report builders follow the same
 * sequence. In one transaction they drop any existing table and create it again. In a second
 * transaction they fill it with a single INSERT ... SELECT that joins deductee details, challans,
 * basic info, company and assessment rows, narrowed by optional company, assessment, quarter and
 * form filters. Both builders write into the shared strSQL field and run through dmlService, and
 * they report errors with cmnService.J_UserMessage instead of throwing. The static T_pCompanyId,
 * T_pFinancialYearId and T_pBasicInfoId values are shared state: T_GetDeductedAmount and the
 * parameterless FreeBasicInfoEntry read them, so they must be set before those calls.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace TDSMAN.Classes
{
    public sealed partial class TDSMAN
    {

        #region PROPERTY
        /// <summary>
        /// Static and shared by every instance; T_GetDeductedAmount reads it as the company filter
        /// for both the employee lookup and the summed amounts.
        /// </summary>
        public static long T_pCompanyId { get; set; }
        /// <summary>
        /// Static; T_GetDeductedAmount compares it against TRN_BASIC_INFO.ASST_ID, so it holds an
        /// assessment id and not a calendar year.
        /// </summary>
        public static long T_pFinancialYearId { get; set; }
        /// <summary>
        /// Static; the parameterless FreeBasicInfoEntry uses it to choose which
        /// TEMP_STACK_BASIC_INFO row to delete for the current user serial.
        /// </summary>
        public static long T_pBasicInfoId { get; set; }
        #endregion

        #region FUNCTION

        /// <summary>
        /// Rebuilds the late-deduction table and fills it with one row for each deductee detail
        /// whose challan was deposited after the computed due date. A CompanyId or AsstId filter
        /// applies only when the value is above zero, and a Qtr or FormNo filter only when the
        /// string is not empty. The same FormNo also chooses between the employee and deductee
        /// master tables.
        /// </summary>
        public void T_LateDeduction(int CompanyId, int AsstId, string Qtr, string FormNo)
        {
            // s holds the INSERT column list; s1, s2 and s3 hold the name, PAN and id columns of
            // the party table chosen by form; s4 holds the due-date SQL expression, which is
            // reused several times in the SELECT.
            string s = "";
            string s1 = "";
            string s2 = "";
            string s3 = "";
            string s4 = "";

            try
            {
                // The first transaction covers only the drop and create steps and is committed
                // before the fill starts, so the fresh empty table exists even if the insert later
                // fails.
                dmlService.J_BeginTransaction();
                //Existance of Temporary Late Deduction Summary Table
                if (dmlService.J_IsDatabaseObjectExist(T_tblTEMP_LATE_DEDUCTION_SUMMARY ?? "")) {
                    // The table is dropped, not emptied, so each run starts with the column layout
                    // defined below and no rows from an earlier run.
                    strSQL = "DROP TABLE " + T_tblTEMP_LATE_DEDUCTION_SUMMARY ?? "";
                    dmlService.J_ExecSql(strSQL);
                }
                strSQL = "CREATE TABLE " + T_tblTEMP_LATE_DEDUCTION_SUMMARY +
                                       @"(              COMPANY_ID              NUMBER   DEFAULT 0, 
                                              COMPANY_NAME            TEXT     DEFAULT """",
                                              FA_YEAR                 TEXT     DEFAULT """",
                                              QUARTER                 TEXT     DEFAULT """",
                                              FORM_NO                 TEXT     DEFAULT """",
                                              CHALLAN_ID              NUMBER   DEFAULT 0, 
                                              CHALLAN_NO              TEXT     DEFAULT 0, 
                                              CHALLAN_SL_NO           TEXT     DEFAULT 0, 
                                              DEDUCTEE_DETAIL_ID      NUMBER   DEFAULT 0, 
                                              DEDUCTEE_SL_NO          NUMBER   DEFAULT 0, 
                                              DEDUCTEE_NAME           TEXT     DEFAULT """",
                                              DEDUCTEE_PAN            TEXT     DEFAULT """",
                                              PAYMENT_AMOUNT          MONEY    DEFAULT 0, 
                                              TAX_AMOUNT              MONEY    DEFAULT 0, 
                                              TAX_DEPOSITED_AMOUNT    MONEY    DEFAULT 0, 
                                              PAYMENT_DATE            DATETIME,  
                                              DEDUCTED_DATE           DATETIME,  
                                              LAST_DATE               DATETIME,  
                                              CHALLAN_DEPOSIT_DATE    DATETIME,  
                                              MONTHS_DELAY            NUMBER   DEFAULT 0, 
                                              DATE_AFTER_DUE_DATE     NUMBER   DEFAULT 0, 
                                              TOTAL_DELAY             NUMBER   DEFAULT 0, 
                                              LATE_PAYMENT_INTEREST   MONEY    DEFAULT 0)";
                // If the CREATE fails, the method returns without committing and without trying to
                // fill the table.
                if (!dmlService.J_ExecSql(strSQL)) return;
                dmlService.J_Commit();
                //End of Temporary Late Deduction Summary Table existance

                /* FORM NO WISE DIFFERENT TABLE COLUMN IN CASE OF 24Q*/
                //SET FORM FIELDS
                if (FormNo == "24Q")
                {
                    // For form 24Q the party comes from MST_EMPLOYEE, otherwise from MST_DEDUCTEE.
                    // s3 is joined against PARTY_ID, so the FROM clause must list the same table,
                    // and the ternary in the SELECT makes the same choice from FormNo.
                    s1 = "MST_EMPLOYEE.EMPLOYEE_NAME";
                    s2 = "MST_EMPLOYEE.EMPLOYEE_PAN";
                    s3 = "MST_EMPLOYEE.EMPLOYEE_ID";
                }
                else
                {
                    s1 = "MST_DEDUCTEE.DEDUCTEE_NAME";
                    s2 = "MST_DEDUCTEE.DEDUCTEE_PAN";
                    s3 = "MST_DEDUCTEE.DEDUCTEE_ID";
                }

                // Due-date expression: if the deduction month is March, the due date is day 30 of
                // the next month; otherwise it is day 7 of the next month. It adds one month,
                // keeps the last eight characters of the date text (the month and year part of a
                // dd/mm/yyyy date) and puts the day in front. For example, a deduction on 15 June
                // gives 7 July, and one on 20 March gives 30 April.
                s4 = @"IIF(MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3, 
                                                       CDATE(""30""+RIGHT(CDATE(DATEADD(""M"", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @")), 8)), 
                                                       CDATE(""07""+RIGHT(CDATE(DATEADD(""M"", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @")), 8))
                                                   )";
                //END SET FORM FIELDS

                //Fill Temporary Late Deduction Summary Table
                dmlService.J_BeginTransaction();
                // The INSERT is positional, so this column order must match the SELECT order
                // exactly. The SELECT's last column, aliased LATE_FEE, is stored in
                // LATE_PAYMENT_INTEREST because of its position.
                s = @"INSERT INTO " + T_tblTEMP_LATE_DEDUCTION_SUMMARY + @"( COMPANY_ID, 
                                                                    COMPANY_NAME,
                                                                    FA_YEAR,
                                                                    QUARTER,
                                                                    FORM_NO,
                                                                    CHALLAN_ID,
                                                                    CHALLAN_NO,
                                                                    CHALLAN_SL_NO,
                                                                    DEDUCTEE_DETAIL_ID,
                                                                    DEDUCTEE_SL_NO,
                                                                    DEDUCTEE_NAME,
                                                                    DEDUCTEE_PAN,
                                                                    PAYMENT_AMOUNT,
                                                                    TAX_AMOUNT,
                                                                    TAX_DEPOSITED_AMOUNT,
                                                                    PAYMENT_DATE,
                                                                    DEDUCTED_DATE,
                                                                    LAST_DATE,
                                                                    CHALLAN_DEPOSIT_DATE,                                                                    
                                                                    MONTHS_DELAY,
                                                                    DATE_AFTER_DUE_DATE,
                                                                    TOTAL_DELAY,
                                                                    LATE_PAYMENT_INTEREST)";
                strSQL = "";
                // Per row, MONTHS_DELAY is DATEDIFF in months from due date to deposit date.
                // DATE_AFTER_DUE_DATE is 1 when the deposit day of month is later than the due
                // day. TOTAL_DELAY is 1 plus both, and LATE_FEE is TAX_DEPOSITED_AMOUNT times
                // TOTAL_DELAY. Example: due 7 July, deposited 10 September, deposited tax 1000
                // gives 2 months plus 1 plus 1 = 4, and a fee of 4000. The WHERE clause keeps only
                // rows with a deduction date and a deposit later than the due date.
                strSQL = @"SELECT    MST_COMPANY.COMPANY_ID,
                                     MST_COMPANY.COMPANY_NAME,
                                     MST_ASSESSMENT.FA_YEAR,
                                     TRN_BASIC_INFO.QTR,
                                     TRN_BASIC_INFO.FORM_NO,
                                     TRN_CHALLAN.CHALLAN_ID,
                                     TRN_CHALLAN.CHALLAN_NO,
                                     TRN_CHALLAN.SL_NO                                      AS CHALLAN_SL_NO,
                                     TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID, 
                                     TRN_DEDUCTEE_DETAILS.SL_NO                             AS DEDUCTEE_SL_NO,  
                                     " + s1 + @",  
                                     " + s2 + @",   
                                     TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,
                                     TRN_DEDUCTEE_DETAILS.TAX_AMOUNT,
                                     TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,
                                     TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,
                                     TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, " + s4 + @"              AS LAST_DATE,  TRN_CHALLAN.DEPOSIT_DATE                               AS CHALLAN_DEPOSIT_DATE,  DATEDIFF(""M""," + s4 + @"," + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @")         AS  MONTHS_DELAY,  IIF(DAY(" + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @" ) > DAY(" + s4 + @"),1,0)AS DATE_AFTER_DUE_DATE,  1+  DATEDIFF(""M""," + s4 + @"," + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @") +  IIF(DAY(" + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @" ) >      DAY(" + s4 + @"),1,0) AS  TOTAL_DELAY,  TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * (  1+  DATEDIFF(""M""," + s4 + @"," + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @") +  IIF(DAY(" + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @" ) >      DAY(" + s4 + @"),1,0)) AS  LATE_FEE FROM      TRN_DEDUCTEE_DETAILS,                         
                                     TRN_CHALLAN, 
                                     TRN_BASIC_INFO, 
                                     " + (FormNo == "24Q" ? "MST_EMPLOYEE" : "MST_DEDUCTEE") + @",
                                     MST_COMPANY, 
                                     MST_ASSESSMENT 
                          WHERE      TRN_DEDUCTEE_DETAILS.PARTY_ID      = " + s3 + @"  
                          AND        TRN_DEDUCTEE_DETAILS.CHALLAN_ID    = TRN_CHALLAN.CHALLAN_ID 
                          AND        TRN_CHALLAN.BASIC_INFO_ID          = TRN_BASIC_INFO.BASIC_INFO_ID  
                          AND        TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID
                          AND        TRN_BASIC_INFO.COMPANY_ID          = MST_COMPANY.COMPANY_ID 
                          AND        TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL 
                          AND        TRN_CHALLAN.DEPOSIT_DATE > " + s4 + @" ";
                // Optional filters: zero or negative ids and empty strings add no restriction.
                // Quarter and form values are passed through J_ReplaceQuote before being placed
                // inside quotes.
                if (CompanyId > 0) strSQL += " AND TRN_BASIC_INFO.COMPANY_ID = " + CompanyId;
                if (AsstId > 0) strSQL += " AND TRN_BASIC_INFO.ASST_ID = " + AsstId;
                if (Qtr != "") strSQL += " AND TRN_BASIC_INFO.QTR = '" + cmnService.J_ReplaceQuote(Qtr) + "' ";
                if (FormNo != "") strSQL += " AND TRN_BASIC_INFO.FORM_NO = '" + cmnService.J_ReplaceQuote(FormNo) + "' ";
                // Rows are ordered by challan deposit date.
                strSQL += " ORDER  BY TRN_CHALLAN.DEPOSIT_DATE ";
                // The INSERT header is placed in front of the SELECT, so a single INSERT INTO ...
                // SELECT statement fills the table inside the second transaction on the shared
                // J_pCommand.
                strSQL = s + strSQL;
                dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
                dmlService.J_Commit();
                //End of Temporary Late Deduction Summary Table fill up
            }
            catch (Exception ex)
            {
                // Any exception, from the drop, create or fill steps, is only shown to the user.
                // The method then returns normally, so callers get no return value or exception
                // that tells success from failure.
                cmnService.J_UserMessage(ex.Message);

            }
        }


        /// <summary>
        /// Rebuilds the short-deduction table and fills it with deductee rows whose deposited tax
        /// is below the tax expected from the section's slab rates in force on the deduction date.
        /// Filters and error handling match T_LateDeduction.
        /// </summary>
        public void T_ShortDeduction(int CompanyId, int AsstId, string Qtr, string FormNo)
        {
            string s = "";
            string s1 = "";
            string s2 = "";
            string s3 = "";
            string s4 = "";

            try
            {
                // The drop and create steps are committed in their own transaction before the fill
                // transaction starts.
                dmlService.J_BeginTransaction();
                //Existance of Temporary Short Deduction Summary Table
                if (dmlService.J_IsDatabaseObjectExist(T_tblTEMP_SHORT_DEDUCTION_SUMMARY ?? ""))
                {
                    // The table is dropped so it is recreated with the column layout below and
                    // with no rows from an earlier run.
                    strSQL = "DROP TABLE " + T_tblTEMP_SHORT_DEDUCTION_SUMMARY ?? "";
                    dmlService.J_ExecSql(strSQL);
                }
                strSQL = "CREATE TABLE " + T_tblTEMP_SHORT_DEDUCTION_SUMMARY +
                          @"(              COMPANY_ID             NUMBER   DEFAULT 0, 
                                              COMPANY_NAME           TEXT     DEFAULT """",
                                              FA_YEAR                TEXT     DEFAULT """",
                                              QUARTER                TEXT     DEFAULT """",
                                              FORM_NO                TEXT     DEFAULT """",
                                              CHALLAN_ID             NUMBER   DEFAULT 0, 
                                              CHALLAN_NO             NUMBER   DEFAULT 0, 
                                              CHALLAN_SL_NO          NUMBER   DEFAULT 0, 
                                              CHALLAN_DEPOSIT_DATE   DATETIME, 
                                              DEDUCTEE_DETAIL_ID     NUMBER   DEFAULT 0, 
                                              DEDUCTEE_ID            NUMBER   DEFAULT 0, 
                                              DEDUCTEE_SL_NO         NUMBER   DEFAULT 0, 
                                              DEDUCTEE_NAME          TEXT     DEFAULT 0, 
                                              DEDUCTEE_PAN           TEXT     DEFAULT 0, 
                                              PAYMENT_DATE           DATETIME,  
                                              DEDUCTED_DATE          DATETIME,  
                                              PAYMENT_AMOUNT         MONEY    DEFAULT 0, 
                                              CALC_RATE              NUMBER   DEFAULT 0, 
                                              TAX_DEPOSITED_AMOUNT   MONEY    DEFAULT 0, 
                                              RATE                   NUMBER   DEFAULT 0, 
                                              ACTUAL_TAX_AMOUNT      MONEY    DEFAULT 0, 
                                              REASON                 TEXT     DEFAULT 0, 
                                              DESCRIPTION            TEXT     DEFAULT 0, 
                                              SECTION_ID             NUMBER   DEFAULT 0, 
                                              COMPANY_RATE           NUMBER   DEFAULT 0, 
                                              NON_COMPANY_RATE       NUMBER   DEFAULT 0, 
                                              INVALID_PAN_RATE       NUMBER   DEFAULT 0)";
                // If the CREATE fails, the method returns without committing or filling the table.
                if (!dmlService.J_ExecSql(strSQL)) return;
                dmlService.J_Commit();
                //End of Temporary Short Deduction Summary Table existance

                //SET FORM FIELDS
                s1 = "MST_DEDUCTEE.DEDUCTEE_NAME";
                // Here the name, PAN and id always come from MST_DEDUCTEE, whatever FormNo is, and
                // s3 is joined against PARTY_ID.
                s2 = "MST_DEDUCTEE.DEDUCTEE_PAN";
                s3 = "MST_DEDUCTEE.DEDUCTEE_ID";
                // Expected tax: if the PAN is one of the three placeholder values, the invalid-PAN
                // rate applies. Otherwise, if the fourth PAN character is 'C', the company rate
                // applies, and if not, the non-company rate. The result is payment times rate over
                // 100, rounded to a whole number; for example, a payment of 50000 at a rate of 2
                // gives 1000. The expression is used both as ACTUAL_TAX_AMOUNT and in the final
                // WHERE test, so any change affects both.
                s4 = @"IIF(MST_DEDUCTEE.DEDUCTEE_PAN = 'PANNOTAVBL' 
                                                         OR MST_DEDUCTEE.DEDUCTEE_PAN = 'PANAPPLIED' 
                                                         OR MST_DEDUCTEE.DEDUCTEE_PAN = 'PANINVALID', 
                                                  ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE ) / 100,0), 
                                                       IIF(MID(MST_DEDUCTEE.DEDUCTEE_PAN, 4, 1) = 'C', 
                                                           ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.COMPANY_RATE ) / 100,0), 
                                                           ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE ) / 100,0))
                                                  )";
                //END SET FORM FIELDS

                //Fill Temporary Short Deduction Summary Table
                dmlService.J_BeginTransaction();
                // A positional column list: the SELECT's TRN_DEDUCTEE_DETAILS.PARTY_ID lands in
                // DEDUCTEE_ID, and the order of the two lists must stay aligned.
                s = @"INSERT INTO " + T_tblTEMP_SHORT_DEDUCTION_SUMMARY + @"(COMPANY_ID, 
                                                                            COMPANY_NAME,
                                                                            FA_YEAR,
                                                                            QUARTER,
                                                                            FORM_NO,
                                                                            CHALLAN_ID,
                                                                            CHALLAN_NO,
                                                                            CHALLAN_SL_NO,
                                                                            CHALLAN_DEPOSIT_DATE,
                                                                            DEDUCTEE_DETAIL_ID,
                                                                            DEDUCTEE_ID,
                                                                            DEDUCTEE_SL_NO,
                                                                            DEDUCTEE_NAME,
                                                                            DEDUCTEE_PAN,
                                                                            PAYMENT_DATE,
                                                                            DEDUCTED_DATE,
                                                                            PAYMENT_AMOUNT,
                                                                            CALC_RATE,
                                                                            TAX_DEPOSITED_AMOUNT,
                                                                            RATE,
                                                                            ACTUAL_TAX_AMOUNT,
                                                                            REASON,
                                                                            DESCRIPTION,
                                                                            SECTION_ID,
                                                                            COMPANY_RATE,
                                                                            NON_COMPANY_RATE,
                                                                            INVALID_PAN_RATE)";
                // CALC_RATE is the effective rate actually deposited, as deposited over payment
                // times 100 rounded to 2 places (900 on 50000 gives 1.8). RATE makes the same
                // three-way choice as s4 but returns the rate itself. The slab join matches on
                // section and on the deduction date lying between FROM_DATE and TO_DATE, so a
                // deduction that falls in several slab periods for one section produces one row
                // for each.
                strSQL = @"            SELECT MST_COMPANY.COMPANY_ID,
                                              MST_COMPANY.COMPANY_NAME,
                                              MST_ASSESSMENT.FA_YEAR,
                                              TRN_BASIC_INFO.QTR,
                                              TRN_BASIC_INFO.FORM_NO,
                                              TRN_DEDUCTEE_DETAILS.CHALLAN_ID, 
                                              TRN_CHALLAN.CHALLAN_NO,
                                              TRN_CHALLAN.SL_NO                                        AS CHALLAN_SL_NO,
                                              TRN_CHALLAN.DEPOSIT_DATE                                 AS CHALLAN_DEPOSIT_DATE, 
                                              TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID,
                                              TRN_DEDUCTEE_DETAILS.PARTY_ID,
                                              TRN_DEDUCTEE_DETAILS.SL_NO                               AS DEDUCTEE_SL_NO," + s1 + " , " + s2 + " , TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, " + @"
                                              TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 
                                              TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT, 
                                              ROUND(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT /
                                                    TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * 100, 2)      AS CALC_RATE, 
                                              TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT, " + @"
                                              IIF(MST_DEDUCTEE.DEDUCTEE_PAN = 'PANNOTAVBL' 
                                                         OR MST_DEDUCTEE.DEDUCTEE_PAN = 'PANAPPLIED' 
                                                         OR MST_DEDUCTEE.DEDUCTEE_PAN = 'PANINVALID', 
                                                  MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE,  
                                                       IIF(MID(MST_DEDUCTEE.DEDUCTEE_PAN, 4, 1) = 'C', 
                                                           MST_NONSALARY_TAX_SLAB.COMPANY_RATE, 
                                                           MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE)
                                                  )          AS RATE," + s4 + @"                                  AS ACTUAL_TAX_AMOUNT,MST_REASON.REASON, 
                                              MST_REASON.DESCRIPTION, 
                                              MST_NONSALARY_TAX_SLAB.SECTION_ID, 
                                              MST_NONSALARY_TAX_SLAB.COMPANY_RATE, 
                                              MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE, 
                                              MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE
                                       FROM   TRN_DEDUCTEE_DETAILS, 
                                              MST_DEDUCTEE, 
                                              MST_REASON, 
                                              MST_NONSALARY_TAX_SLAB,
                                              TRN_BASIC_INFO,
                                              TRN_CHALLAN,
                                              MST_COMPANY,
                                              MST_ASSESSMENT
                                       WHERE  TRN_DEDUCTEE_DETAILS.PARTY_ID       = " + s3 + @"    AND    TRN_DEDUCTEE_DETAILS.CHALLAN_ID     = TRN_CHALLAN.CHALLAN_ID                                       
                                       AND    TRN_CHALLAN.BASIC_INFO_ID           = TRN_BASIC_INFO.BASIC_INFO_ID                                       
                                       AND    TRN_DEDUCTEE_DETAILS.REASON_ID      = MST_REASON.REASON_ID 
                                       AND    TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_NONSALARY_TAX_SLAB.SECTION_ID 
                                       AND    TRN_BASIC_INFO.COMPANY_ID           = MST_COMPANY.COMPANY_ID
                                       AND    TRN_BASIC_INFO.ASST_ID              = MST_ASSESSMENT.ASST_ID 
                                       AND    TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE BETWEEN MST_NONSALARY_TAX_SLAB.FROM_DATE AND MST_NONSALARY_TAX_SLAB.TO_DATE 
                                       AND    TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL";
                // Optional filters work as in the late report: ids above zero and non-empty
                // quarter or form strings restrict the rows, and the strings are quote-escaped.
                if (CompanyId > 0) strSQL += " AND TRN_BASIC_INFO.COMPANY_ID = " + CompanyId + "  ";
                if (AsstId > 0) strSQL += " AND TRN_BASIC_INFO.ASST_ID = " + AsstId + "  ";
                if (Qtr != "") strSQL += " AND TRN_BASIC_INFO.QTR = '" + cmnService.J_ReplaceQuote(Qtr) + "' ";
                if (FormNo != "") strSQL += " AND TRN_BASIC_INFO.FORM_NO = '" + cmnService.J_ReplaceQuote(FormNo) + "' ";
                // Keeps only rows where the deposited amount is below the expected tax from s4.
                // This condition is appended after the optional filters so that ORDER BY still
                // comes last.
                strSQL += @"    AND   TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + s4 + "" +
                          @"ORDER BY TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 
                                             TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID ";
                // Placing the INSERT header in front yields a single INSERT INTO ... SELECT, run
                // on the shared J_pCommand within the second transaction.
                strSQL = s + strSQL;
                dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
                dmlService.J_Commit();
                //End of Temporary Short Deduction Summary Table fill up
            }
            catch (Exception ex)
            {
                // Exceptions are only shown as a message, and the method returns normally.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Convenience overload that runs the lookup on the shared dmlService.J_pCommand.
        /// </summary>
        public double T_GetDeductedAmount(string Form, string EmployeeName, string PAN, long CompanyID, out double TaxableAmount)
        {
            return T_GetDeductedAmount(dmlService.J_pCommand, Form, EmployeeName, PAN, CompanyID, out TaxableAmount);
        }

        /// <summary>
        /// Returns the summed TAX_DEPOSITED_AMOUNT for an employee PAN under T_pCompanyId,
        /// T_pFinancialYearId and the given form, and sets TaxableAmount to the summed
        /// PAYMENT_AMOUNT. On any early return, both values are 0.
        /// </summary>
        public double T_GetDeductedAmount(System.Data.IDbCommand command, string Form, string EmployeeName, string PAN, long CompanyID, out double TaxableAmount)
        {
            IDataReader reader = null;
            double sglTaxAmount = 0;
            // The out parameter must be assigned before any return path, so it starts at 0.
            TaxableAmount = 0;
            strSQL = @"SELECT EMPLOYEE_ID
                       FROM   MST_EMPLOYEE
                       WHERE  EMPLOYEE_PAN ='" + cmnService.J_ReplaceQuote(PAN) + "'  " +
                        "AND    COMPANY_ID   = " + T_pCompanyId + " ";
            // The employee lookup by PAN within T_pCompanyId runs on the passed command. The next
            // branch returns 0 when the name or PAN is empty after quote escaping.
            if (cmnService.J_ReturnInt64Value(dmlService.J_ExecSqlReturnScalar(command, strSQL)).ToString() == "") return 0;
            else if (cmnService.J_ReplaceQuote(EmployeeName) == "" || cmnService.J_ReplaceQuote(PAN) == "") return 0;
            else
            {
                // The two sums are wrapped by J_SQLDBFormat with the Double and NullCheck options.
                // Rows are matched by employee PAN, not by the id looked up above, and are
                // narrowed by company, assessment and form.
                strSQL = @"SELECT " + cmnService.J_SQLDBFormat("SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)", J_ColumnType.Double, J_SQLColFormat.NullCheck) + @" AS TAX_DEPOSITED_AMOUNT_T ,
                              " + cmnService.J_SQLDBFormat("SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)", J_ColumnType.Double, J_SQLColFormat.NullCheck) + @" AS PAYMENT_AMOUNT_T
                       FROM   TRN_BASIC_INFO,
                              TRN_CHALLAN,
                              TRN_DEDUCTEE_DETAILS,
                              MST_EMPLOYEE
                       WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID
                       AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID 
                       AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID
                       AND    TRN_BASIC_INFO.COMPANY_ID          = " + T_pCompanyId + @" 
                       AND    TRN_BASIC_INFO.ASST_ID             = " + T_pFinancialYearId + @"
                       AND    TRN_BASIC_INFO.FORM_NO             = '" + cmnService.J_ReplaceQuote(Form) + @"' 
                       AND    MST_EMPLOYEE.EMPLOYEE_PAN          = '" + cmnService.J_ReplaceQuote(PAN) + "'";

                strSQL = strSQL ?? "";
                // This query runs through dmlService's own reader method rather than the command
                // passed in. A null reader makes the method return 0.
                reader = dmlService.J_ExecSqlReturnReader(strSQL);
                if (reader == null)
                {
                    return 0;
                }
                // The aggregate query yields one row; each value is turned into a string and then
                // parsed as a double, and the last row read wins.
                while (reader.Read())
                {
                    TaxableAmount = Convert.ToDouble(Convert.ToString(reader["PAYMENT_AMOUNT_T"]));
                    sglTaxAmount = Convert.ToDouble(Convert.ToString(reader["TAX_DEPOSITED_AMOUNT_T"]));
                }
                // The reader is closed and disposed before the deposited total is returned.
                reader.Close();
                reader.Dispose();
                return sglTaxAmount;
            }
        }//END OF FUNCTION

        /// <summary>
        /// Returns, as a string, the last day of the month of the parsed input date. It moves to
        /// the first of that month, adds one month and steps back a day, so any day in February of
        /// a leap year gives the 29th. If parsing fails, a message is shown and an empty string is
        /// returned.
        /// </summary>
        public string CalcLastDateofMonth(string InputDate)
        {
            try
            {
                string s = "";
                DateTime FirstDay = DateTime.Parse(InputDate);
                DateTime LastDay;
                var StartOfMonth = new DateTime(FirstDay.Year, FirstDay.Month, 1);
                StartOfMonth = StartOfMonth.AddMonths(1);
                LastDay = StartOfMonth.AddDays(-1);

                // Convert.ToString on a DateTime formats it in the current culture, so the text
                // includes a midnight time part.
                s = Convert.ToString(LastDay);
                return s;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return "";
            }
        }//End of Function

        /*---------------------------------------------------
               USER DEFINED FUNCTION TO FREE BASIC INFO RECORD
               AGAINST BASIC INFO ID AND SERIAL ENTRY
               ---------------------------------------------------*/
        public bool FreeBasicInfoEntry()
        {
            //DELETE ENTRY UNDER THE USER
            strSQL = "DELETE FROM TEMP_STACK_BASIC_INFO " +
                      "WHERE  USER_SERIAL   ='" + cmnService.J_ReplaceQuote(T_pProductSerial) + @"' " +
                      "AND    BASIC_INFO_ID = " + T_pBasicInfoId;

            // Deletes the stack row for the current product serial and T_pBasicInfoId, and returns
            // whatever J_ExecSql reports about running the delete.
            if (!dmlService.J_ExecSql(strSQL)) return false;
            else return true;
        }//END OF FREE BASIC INFO

        /// <summary>
        /// Deletes every stack row for the current product serial that has the given correction
        /// flag, whatever its basic info id.
        /// </summary>
        public bool FreeBasicInfoEntry(bool blnCorrection)
        {
            //DELETE ENTRY UNDER THE USER
            int intCorrection = 0;
            // The bool is mapped to 0 or 1 to compare with the numeric CORRECTION_RETURN column.
            if (blnCorrection) intCorrection = 1;
            strSQL = "DELETE FROM TEMP_STACK_BASIC_INFO " +
                       "WHERE  USER_SERIAL       ='" + cmnService.J_ReplaceQuote(T_pProductSerial) + @"' " +
                       "AND    CORRECTION_RETURN = " + intCorrection;
            // Passes J_ExecSql's success or failure straight back to the caller.
            if (!dmlService.J_ExecSql(strSQL)) return false;

            else return true;
        }//END OF FUNCTION


        #endregion
    }
}
