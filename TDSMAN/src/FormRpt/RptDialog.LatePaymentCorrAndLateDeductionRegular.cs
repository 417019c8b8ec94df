/*
 * Builds and previews two late-fee reports for one batch. One covers rows in the COR_ tables whose
 * challan deposit date falls after a computed last date, and the other covers rows in the TRN_
 * tables that were deducted after their payment date. Each method picks a SQL Server or MS Access
 * dialect from J_Var.J_pDatabaseType and assembles a SELECT that computes a delay in months and a
 * fee. It then appends optional name and PAN prefix filters and an ORDER BY, and passes the text
 * with heading pairs to a preview routine. Both methods write the shared strSQL field, and the
 * regular report also parks its Crystal report object in rptcls before previewing.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using TDSMAN.Classes;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the Crystal report object that PrintLateDeductionRegular creates; it lives in a
        /// field so it can be handed by ref to rptService.J_PreviewReport.
        /// </summary>
        CrystalDecisions.CrystalReports.Engine.ReportClass rptcls;
        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        ReportService rptService = new ReportService();
        TDSMAN.Classes.TDSMAN TdsMan = new TDSMAN.Classes.TDSMAN();
        /// <summary>
        /// Shared query text that each print method overwrites and then extends with filters. If
        /// the database type is neither SqlServer nor MsAccess, neither branch assigns it, so it
        /// keeps whatever the previous call left (null on first use).
        /// </summary>
        string strSQL;

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null input returns null, and C# concatenation turns that into an
        /// empty string, so a null footer yields '' AS REPORT_FOOTER.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        // Late Payment

        // --RDLC--

        public void PrintLatePaymentCorr_RDLC(long BasicInfoID, string strDeducteeName, string strDeducteePAN,
                                              string ReportFooter)
        {
            string strMachCategory, strFAYear, strQtr, FormNo, strCompanyName;
            // Five separate scalar lookups keyed by BasicInfoID read the category code, financial
            // year, quarter, form number and "name[TAN]" caption. Convert.ToString yields an empty
            // string for null or DBNull, so a missing row gives "" rather than an exception.
            strMachCategory = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MST_CATEGORY.CATEGORY_CODE FROM COR_TRN_COMPANY, MST_CATEGORY WHERE COR_TRN_COMPANY.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID AND COR_TRN_COMPANY.BATCH_HEADER_ID = " + BasicInfoID));
            strFAYear = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MST_ASSESSMENT.FA_YEAR FROM COR_HDR_BATCH, MST_ASSESSMENT WHERE COR_HDR_BATCH.ASST_ID = MST_ASSESSMENT.ASST_ID AND COR_HDR_BATCH.BATCH_HEADER_ID =" + BasicInfoID));
            strQtr = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT QTR FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID =" + BasicInfoID));
            FormNo = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID =" + BasicInfoID));
            strCompanyName = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_NAME + '[' + TAN_NO + ']' FROM COR_HDR_BATCH, COR_HDR_COMPANY WHERE COR_HDR_BATCH.BATCH_HEADER_ID = COR_HDR_COMPANY.BATCH_HEADER_ID AND COR_HDR_BATCH.BATCH_HEADER_ID =" + BasicInfoID));

            string ImportedFile = "";

            // Monthly rate multiplied into LATE_FEE: 0.01 when the batch form is 27EQ, otherwise
            // 0.015. That includes an empty FormNo when the lookup found nothing.
            double IntAmt;
            if (FormNo == "27EQ")
                IntAmt = 0.010000;
            else
                IntAmt = 0.015000;

            // Both branches build the same column list, but the date arithmetic differs: SQL
            // Server uses CONVERT/DATEADD with style 103 (dd/mm/yyyy) text, and Access uses
            // IIF/CDATE/DateSerial.
            if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
            {
                // Builds the LAST_DATE expression, chosen by quarter Q4 with category A or S
                // versus everything else; the two forms differ only in the March case ('07' here,
                // '30' in the other). With no deducted date it falls back to PAYMENT_DATE.
                // Otherwise it takes deducted date plus one month as dd/mm/yyyy text, keeps the
                // last 8 characters '/mm/yyyy' and prefixes a day. For a deduction on 15 May, this
                // gives 15/06/yyyy, then /06/yyyy, then 07/06/yyyy. A September deduction in year
                // 2014 gets day '10' instead.
                if (strQtr == "Q4" && (strMachCategory == "A" || strMachCategory == "S"))
                    ImportedFile = @"CONVERT(DATETIME, 
                                            CASE WHEN COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL 
                                                 THEN CAST(COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS CHAR)
                                                 ELSE CASE WHEN (MONTH(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 AND YEAR(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014)
                                                           THEN CONVERT(CHAR(10),'10' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)
                                                           ELSE CASE WHEN MONTH(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 
                                                                     THEN CONVERT(CHAR(10),'07' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)
                                                                     ELSE CONVERT(CHAR(10),'07' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103) 
                                                                END 
                                                      END 
                                            END,103)";
                else
                    ImportedFile = @"CONVERT(DATETIME, 
                                            CASE WHEN COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL 
                                                 THEN CAST(COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS CHAR)
                                                 ELSE CASE WHEN (MONTH(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 AND YEAR(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014)
                                                           THEN CONVERT(CHAR(10),'10' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)
                                                           ELSE CASE WHEN MONTH(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 
                                                                     THEN CONVERT(CHAR(10),'30' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)
                                                                     ELSE CONVERT(CHAR(10),'07' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103) 
                                                                END 
                                                      END 
                                            END,103)";

                // TOTAL_DELAY is the month difference from deducted date to deposit date. One is
                // added unless the deducted date is the last day of its month, which is tested as
                // first of next month minus one day. Deducted 31 May and deposited 10 July gives
                // 2; deducted 15 May gives 1+2=3. LATE_FEE multiplies TAX_DEPOSITED_AMOUNT by
                // IntAmt and that delay, e.g. 1000 * 0.015 * 3 = 45. The WHERE compares both dates
                // as yyyymmdd text (style 112), so the string comparison follows calendar order.
                strSQL = @"SELECT COR_TRN_CHALLAN.SL_NO                      AS CHALLAN_SL_NO,
                                  COR_TRN_DEDUCTEE_DETAILS.SL_NO             AS DEDUCTEE_SL_NO,
                                  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN      AS DEDUCTEE_PAN, 
                                  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME     AS DEDUCTEE_NAME, 
                                  COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,
                                  COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,
                                  COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 
                                  CONVERT(CHAR(10)," + ImportedFile + @",103)  AS LAST_DATE, COR_TRN_CHALLAN.DEPOSIT_DATE              AS CHALLAN_DEPOSIT_DATE, case when COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE = DATEADD(d,-1,DATEADD(mm, DATEDIFF(m,0,COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE)+1,0)) THEN  DATEDIFF(MONTH,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103),CONVERT(DATETIME, COR_TRN_CHALLAN.DEPOSIT_DATE, 103))   else 1 + DATEDIFF(MONTH,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103),CONVERT(DATETIME, COR_TRN_CHALLAN.DEPOSIT_DATE, 103))  end AS TOTAL_DELAY,  COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * " + IntAmt + @" * ( case when COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE = DATEADD(d,-1,DATEADD(mm, DATEDIFF(m,0,COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE)+1,0))                                          THEN  (DATEDIFF(MONTH,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103), CONVERT(DATETIME, COR_TRN_CHALLAN.DEPOSIT_DATE, 103)))                                           else 1 + DATEDIFF(MONTH,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103), CONVERT(DATETIME, COR_TRN_CHALLAN.DEPOSIT_DATE, 103)) end) AS LATE_FEE,'" + SqlText(strFAYear) + "' AS FA_YEAR,'" + SqlText(strQtr) + "' AS QTR,'" + SqlText(FormNo) + "' AS FORM_NO, '" + SqlText(ReportFooter) + @"' AS REPORT_FOOTER,
                                    '' AS IMPORT_DETAILS
                       FROM   COR_TRN_DEDUCTEE_DETAILS,                         
                              COR_TRN_CHALLAN
                       WHERE  COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID = COR_TRN_CHALLAN.TRN_CHALLAN_ID 
                       AND    COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL 
                       AND    CONVERT(CHAR(8),COR_TRN_CHALLAN.DEPOSIT_DATE,112)  > CONVERT(CHAR(8)," + ImportedFile + @",112) AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID    = " + BasicInfoID + @" ";
            }
            else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
            {
                // The Access LAST_DATE follows the same day-prefix scheme via CDATE and RIGHT(...,
                // 8). Its March test also requires COR_HDR_BATCH.FORM_NO <> '27EQ', so a 27EQ
                // batch in March takes the final '07' branch here, whereas the SQL Server
                // expression has no form check.
                if (strQtr == "Q4" && (strMachCategory == "A" || strMachCategory == "S"))
                    ImportedFile = @"IIF(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL, COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, IIF((MONTH(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 and YEAR(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014) , CDATE(""10""+RIGHT(CDATE(DATEADD(""M"", 1, " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @")), 8)), IIF(MONTH(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 AND COR_HDR_BATCH.FORM_NO <>'27EQ', CDATE(""07""+RIGHT(CDATE(DATEADD(""M"", 1, " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @")), 8)), CDATE(""07""+RIGHT(CDATE(DATEADD(""M"", 1, " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @")), 8)) )))";
                else
                    ImportedFile = @"IIF(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL, COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, IIF((MONTH(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 and YEAR(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014) , CDATE(""10""+RIGHT(CDATE(DATEADD(""M"", 1, " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @")), 8)), IIF(MONTH(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 AND COR_HDR_BATCH.FORM_NO <>'27EQ', CDATE(""30""+RIGHT(CDATE(DATEADD(""M"", 1, " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @")), 8)), CDATE(""07""+RIGHT(CDATE(DATEADD(""M"", 1, " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @")), 8)) )))";

                // Joins COR_HDR_BATCH, which the SQL Server query does not, because the Access
                // LAST_DATE expression reads COR_HDR_BATCH.FORM_NO. Month-end is detected with
                // DateSerial(year, month + 1, 1) - 1, and the delay and fee follow the same rule
                // as the SQL Server branch. LAST_DATE stays a date value here and is compared
                // directly with DEPOSIT_DATE.
                strSQL = @"SELECT COR_TRN_CHALLAN.SL_NO                  AS CHALLAN_SL_NO,
                              COR_TRN_DEDUCTEE_DETAILS.SL_NO         AS DEDUCTEE_SL_NO,
                              COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN  AS DEDUCTEE_PAN, 
                              COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS DEDUCTEE_NAME, 
                              COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,
                              COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,
                              COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, " + ImportedFile + @"                       AS LAST_DATE, COR_TRN_CHALLAN.DEPOSIT_DATE          AS CHALLAN_DEPOSIT_DATE, iif(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE = DateSerial(Year(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE), Month(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) + 1, 1) - 1, DATEDIFF(""M""," +
cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," +
cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @"), 1 + DATEDIFF(""M""," +
cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," +
cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @")) AS TOTAL_DELAY, COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * " + IntAmt + @" * ( iif(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE = DateSerial(Year(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE), Month(COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) + 1, 1) - 1, DATEDIFF(""M""," +
cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," +
cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @"), 1 + DATEDIFF(""M""," +
cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," +
cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @"))) AS LATE_FEE,'" + SqlText(strFAYear) + "' AS FA_YEAR,'" + SqlText(strQtr) + "' AS QTR,'" + SqlText(FormNo) + "' AS FORM_NO, '" + SqlText(ReportFooter) + @"' AS REPORT_FOOTER,
                                '' AS IMPORT_DETAILS
                       FROM   COR_TRN_DEDUCTEE_DETAILS,                         
                              COR_TRN_CHALLAN,
                              COR_HDR_BATCH
                       WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID 
                       AND    COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID = COR_TRN_CHALLAN.TRN_CHALLAN_ID 
                       AND    COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL 
                       AND    COR_TRN_CHALLAN.DEPOSIT_DATE        > " + ImportedFile + @" AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID    = " + BasicInfoID + @" ";
            }

            // An empty string skips the filter; a null name also passes this test, and
            // SqlText(null) concatenates as nothing, producing LIKE '%'. The trailing % makes both
            // name and PAN filters prefix matches.
            if (strDeducteeName != "")
                strSQL = strSQL + " AND COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME LIKE '" + SqlText(strDeducteeName) + "%'";
            if (strDeducteePAN != "")
                strSQL = strSQL + " AND COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN LIKE '" + SqlText(strDeducteePAN) + "%'";

            // ORDER BY is appended only after the optional AND clauses so those clauses stay
            // inside the WHERE; rows come out grouped by challan serial, then deductee serial.
            strSQL += " ORDER BY COR_TRN_CHALLAN.SL_NO, COR_TRN_DEDUCTEE_DETAILS.SL_NO ";
            Cursor = Cursors.Default;

            // Name/value pairs handed to the RDLC preview for its heading text. The caption reuses
            // the company-with-TAN string and the from/to range comes from the quarter and
            // financial year looked up above.
            string[,] strHeading = new string[,]{
                                                    {"ReportHeader", "Late Payment (Correction Return)"},
                                                    {"ReportCaption", strCompanyName + " FA. Year : " + strFAYear + " Qtr : " + strQtr},
                                                    {"ReportFromToDate", "From : " + TdsMan.T_ReturnQuarterStartDate(strQtr, strFAYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(strQtr, strFAYear)},
                                                    {"ReportFormNo","Form No : " + FormNo}
                                                };
            // Hands over the report path, the data set name "DataSet1", the finished query and the
            // heading pairs.
            J_PreviewReportRDLC("\\Reports\\crLatePayment.rdlc", "DataSet1", strSQL, strHeading);
        }


        /// <summary>
        /// Builds the Late Deduction report from the TRN_ tables for one BasicInfoID. It joins the
        /// party master chosen by form number and keeps only rows whose deducted date is after the
        /// payment date. The delay is always 1 plus the month difference between payment and
        /// deducted dates, with no month-end rule. Payment on 20 April and deduction on 5 June
        /// gives 1+2=3, and tax 1000 * 0.01 * 3 = 30 as LATE_FEE. PAYMENT_DATE is also emitted as
        /// DED_DUE_DATE.
        /// </summary>
        public void PrintLateDeductionRegular(long BasicInfoID, string strFormNo, string strQuarter, string strFAYear,
                                             string strDeducteeName, string strDeducteePAN, string strCompanyTAN,
                                              string ReportFooter)
        {
            TDSMAN.Reports.Transaction.crLateDeduction RegLateDeduction = new TDSMAN.Reports.Transaction.crLateDeduction();

            // Stored in the shared field because J_PreviewReport takes the report by ref.
            rptcls = (CrystalDecisions.CrystalReports.Engine.ReportClass)(RegLateDeduction);

            string strPartyTable, strPartyName, strPartyPan, strPartyIDFieldName;
            strPartyTable = "";
            strPartyName = "";
            strPartyPan = "";
            strPartyIDFieldName = "";
            // Form 24Q reads names and PANs from MST_EMPLOYEE via EMPLOYEE_ID; every other form
            // number uses MST_DEDUCTEE via DEDUCTEE_ID. These table and column names are spliced
            // into the select list, FROM, join and filters below.
            if (strFormNo == "24Q")
            {
                strPartyTable = "MST_EMPLOYEE";
                strPartyName = "EMPLOYEE_NAME";
                strPartyPan = "EMPLOYEE_PAN";
                strPartyIDFieldName = "EMPLOYEE_ID";
            }
            else
            {
                strPartyTable = "MST_DEDUCTEE";
                strPartyName = "DEDUCTEE_NAME";
                strPartyPan = "DEDUCTEE_PAN";
                strPartyIDFieldName = "DEDUCTEE_ID";
            }
            // TRN_DEDUCTEE_DETAILS.PARTY_ID joins to the chosen master's ID column. The Access
            // branch computes the same delay with DATEDIFF('m', ...) over J_SQLDBFormat-wrapped
            // dates.
            if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                strSQL = @"SELECT  TRN_CHALLAN.SL_NO          AS CHALLAN_SL_NO,
                                       TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO," + strPartyTable + "." + strPartyPan + @"  AS DEDUCTEE_PAN, " + strPartyTable + "." + strPartyName + @" AS DEDUCTEE_NAME, TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,
                                       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,
                                       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS PAYMENT_DATE, 
                                       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS DED_DUE_DATE, 
                                       TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 1 + DATEDIFF(MONTH,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 103),CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103))  AS TOTAL_DELAY, TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * 0.01 * ( 1 + DATEDIFF(MONTH,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 103),CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)))  AS LATE_FEE ,'" + SqlText(strFAYear) + @"'  AS FA_YEAR,'" + SqlText(strQuarter) + "' AS QTR,'" + SqlText(strFormNo) + @"'  AS FORM_NO, 
                                '' AS IMPORT_DETAILS,'" + SqlText(ReportFooter) + @"' AS REPORT_FOOTER 
                           FROM    TRN_DEDUCTEE_DETAILS,                       
                                   TRN_CHALLAN, 
                                   TRN_BASIC_INFO," + strPartyTable + @" WHERE   TRN_DEDUCTEE_DETAILS.PARTY_ID   = " + strPartyTable + "." + strPartyIDFieldName + @"  AND     TRN_DEDUCTEE_DETAILS.CHALLAN_ID = TRN_CHALLAN.CHALLAN_ID 
                              AND     TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID       = TRN_BASIC_INFO.BASIC_INFO_ID 
                              AND      TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL 
                              AND      TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE  > TRN_DEDUCTEE_DETAILS.PAYMENT_DATE
                              AND     TRN_BASIC_INFO.BASIC_INFO_ID    = " + BasicInfoID + @" ";
            else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                strSQL = @"SELECT  TRN_CHALLAN.SL_NO          AS CHALLAN_SL_NO,
                                       TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO," + strPartyTable + "." + strPartyPan + @"  AS DEDUCTEE_PAN, " + strPartyTable + "." + strPartyName + @" AS DEDUCTEE_NAME, TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,
                                       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,
                                       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 
                                       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS DED_DUE_DATE, 
                                       TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, " +
                                      "1 + DATEDIFF('m'," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) +
                                      "," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @") AS TOTAL_DELAY, TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * 0.01 * ( 1 + DATEDIFF('m'," +
                                      "" + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) +
                                        "," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @")) AS LATE_FEE,'" + SqlText(strFAYear) + @"'  AS FA_YEAR,'" + SqlText(strQuarter) + "' AS QTR,'" + SqlText(strFormNo) + @"'  AS FORM_NO, 
                                '' AS IMPORT_DETAILS,'" + SqlText(ReportFooter) + @"' AS REPORT_FOOTER 
                          FROM    TRN_DEDUCTEE_DETAILS,                       
                                  TRN_CHALLAN, 
                                  TRN_BASIC_INFO," + strPartyTable + @" WHERE   TRN_DEDUCTEE_DETAILS.PARTY_ID   = " + strPartyTable + "." + strPartyIDFieldName + @"  AND     TRN_DEDUCTEE_DETAILS.CHALLAN_ID = TRN_CHALLAN.CHALLAN_ID 
                          AND      TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID       = TRN_BASIC_INFO.BASIC_INFO_ID 
                          AND      TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL 
                          AND      TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE  > TRN_DEDUCTEE_DETAILS.PAYMENT_DATE
                          AND      TRN_BASIC_INFO.BASIC_INFO_ID    = " + BasicInfoID + @" ";


            // Filters apply to the chosen master's name and PAN columns rather than the detail
            // table, using prefix LIKE matches on SqlText-quoted input.
            if (strDeducteeName != "")
                strSQL = strSQL + " AND " + strPartyTable + "." + strPartyName + " LIKE '" + SqlText(strDeducteeName) + "%'";
            if (strDeducteePAN != "")
                strSQL = strSQL + " AND " + strPartyTable + "." + strPartyPan + " LIKE '" + SqlText(strDeducteePAN) + "%'";

            strSQL += " ORDER BY TRN_CHALLAN.SL_NO, TRN_DEDUCTEE_DETAILS.SL_NO ";

            CrystalDecisions.CrystalReports.Engine.TextObject rptTxtObj;

            // Sets the from/to text straight on the report object: the object named txtFromToDate
            // in section index 2 must exist and be a TextObject, or the cast fails.
            rptTxtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)RegLateDeduction.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
            rptTxtObj.Text = "From : " + TdsMan.T_ReturnQuarterStartDate(strQuarter, strFAYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(strQuarter, strFAYear);

            // Heading pairs keyed by report object names; strCompanyTAN appears only here, not in
            // the query.
            string[,] strHeading = new string[,]{
                             {"txtReportTitle", "Late Deduction"},
                             {"txtCompanyTANNo", strCompanyTAN}
                             };

            Cursor = Cursors.Default;
            // Previews using the current form from TDSMAN.T_pCurrentForm, with rptcls already
            // holding the crLateDeduction instance set above.
            rptService.J_PreviewReport(ref rptcls, TDSMAN.Classes.TDSMAN.T_pCurrentForm, strSQL, strHeading);
        }
    }
}
