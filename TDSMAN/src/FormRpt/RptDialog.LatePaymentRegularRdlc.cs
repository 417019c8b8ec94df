/*
 * Builds the late-payment report for one return and hands it to the RDLC previewer. The method
 * reads the company's category, picks employee or deductee master columns from the form number,
 * and picks a monthly interest rate. It then writes a SQL Server or Access query that keeps only
 * deduction rows whose challan was deposited after a computed last date, and works out the delay
 * in months and the interest for each row. Optional name and PAN prefix filters and a fixed
 * ordering are appended to the shared strSQL field before it is passed to J_PreviewReportRDLC with
 * the header parameters.
 */
#pragma warning disable CS0472 // The result of the expression is always the same since a value of this type is never equal to 'null'
#pragma warning disable CS0162 // Unreachable code detected

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using TDSMAN.Classes;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.IO;
using System.Web;
using ZALVINOR;
using Microsoft.Reporting.WinForms;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using CrystalDecisions.Windows.Forms;
using Newtonsoft.Json;
using CrystalReport = CrystalDecisions.CrystalReports.Engine.ReportDocument;
using Image = System.Drawing.Image;
using File = System.IO.File;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the strSQL field for the return identified by BasicInfoID and previews
        /// crLatePayment.rdlc through data set "DataSet1". An empty strDeducteeName or
        /// strDeducteePAN adds no filter. strFAYear, strQuarter, strFormNo and ReportFooter are
        /// embedded in every row as literal columns, with single quotes doubled.
        /// </summary>
        public void PrintLatePaymentRegular_RDLC(long BasicInfoID, string strFormNo, string strQuarter, string strFAYear, string strDeducteeName, string strDeducteePAN, string strCompanyTAN, string ReportFooter)
        {
            // strEffectiveInsertParty holds the SQL expression for the last allowed deposit date.
            // strEffectiveNoOfParty holds the rate expression, which is built and used only in the
            // Access branch.
            string strCategory, strEffectiveInsertParty, strEffectiveNoOfParty;
            // Looks up the category code of the company that owns this return. It is compared with
            // "A" and "S" below to choose the March rule in the Q4 last-date expression.
            strCategory = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MST_CATEGORY.CATEGORY_CODE FROM MST_COMPANY, MST_CATEGORY, TRN_BASIC_INFO " +
                         "WHERE MST_COMPANY.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID AND MST_COMPANY.COMPANY_ID = TRN_BASIC_INFO.COMPANY_ID AND TRN_BASIC_INFO.BASIC_INFO_ID =" + BasicInfoID));
            // These name the master table and its PAN, name and key columns. They are spliced into
            // the SELECT list, the join on PARTY_ID, and the optional LIKE filters, so all of them
            // must come from the same table.
            string tblPartyDetails = "";
            string strDEDUCTEE_NAME="";
            string strDEDUCTEE_PAN="";
            string strDEDUCTEE_ID ="";
            // Form 24Q rows join to the employee master; every other form number joins to the
            // deductee master.
            if (strFormNo == "24Q")
            {
                tblPartyDetails = "MST_EMPLOYEE";
                strDEDUCTEE_NAME = "EMPLOYEE_NAME";
                strDEDUCTEE_PAN = "EMPLOYEE_PAN";
                strDEDUCTEE_ID = "EMPLOYEE_ID";
            }
            else
            {
                tblPartyDetails = "MST_DEDUCTEE";
                strDEDUCTEE_NAME = "DEDUCTEE_NAME";
                strDEDUCTEE_PAN = "DEDUCTEE_PAN";
                strDEDUCTEE_ID = "DEDUCTEE_ID";
            }
            // Monthly rate applied per month of delay: 1% for 27EQ and 1.5% for every other form.
            // For example, 10000 late by 3 months at 0.015 gives 450.
            double interestpercentage = 0;
            if (strFormNo == "27EQ")
                interestpercentage = 0.01;                
            else
                interestpercentage = 0.015;

            // Only SqlServer and MsAccess build a query here. For any other database type, strSQL
            // keeps whatever value it already held before the filters are appended.
            if (TDSMAN.Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
            {
                // The last date takes the month after the deduction month and sets its day: "07"
                // normally, and "10" for the single hard-coded month-and-year case. For March
                // deductions the day is "07" when the quarter is Q4 and the category is A or S,
                // and "30" otherwise. A deduction with no date falls back to the payment date.
                if (strQuarter == "Q4" && (strCategory == "A" || strCategory == "S"))
                    strEffectiveInsertParty = "CONVERT(DATETIME,\r\n" +
                                            "CASE WHEN TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL \r\n" +
                                            "THEN CAST(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS CHAR)\r\n" +                                            
                                            "ELSE CASE WHEN MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014 \r\n" +
                                            "THEN CONVERT(CHAR(10),'10' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)\r\n" +                                            
                                            "ELSE CASE WHEN MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 \r\n" +
                                            "THEN CONVERT(CHAR(10),'07' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)\r\n" +                                            
                                            "ELSE CONVERT(CHAR(10),'07' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103) \r\n" +            
                                            "END \r\n" + 
                                            "END \r\n" +
                                            "END,103)";
                else
                    strEffectiveInsertParty = "CONVERT(DATETIME,\r\n" +
                                            "CASE WHEN TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL \r\n" +
                                            "THEN CAST(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS CHAR)\r\n" +
                                            "ELSE CASE WHEN MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014 \r\n" +
                                            "THEN CONVERT(CHAR(10),'10' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)\r\n" +
                                            "ELSE CASE WHEN MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 \r\n" +
                                            "THEN CONVERT(CHAR(10),'30' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)\r\n" +
                                            "ELSE CONVERT(CHAR(10),'07' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103) \r\n" +
                                            "END \r\n" +
                                            "END \r\n" +
                                            "END,103)";                

                // Style 103 formats the next month as dd/mm/yyyy, and RIGHT(...,8) keeps
                // "/mm/yyyy", so the day prefix replaces the day. For example, a deduction on the
                // 15th of month M becomes "07" + "/M+1/yyyy". TOTAL_DELAY counts whole months with
                // DATEDIFF, adding 1 unless the deduction fell on the last day of its month. For
                // example, a deduction on the 15th of month M deposited in month M+2 gives 2+1 =
                // 3, while a month-end deduction gives 2. LATE_FEE is TAX_DEPOSITED_AMOUNT × rate
                // × that count. The WHERE clause compares style-112 yyyymmdd strings, so only
                // deposits strictly after the last date are returned.
                strSQL = "SELECT  TRN_CHALLAN.SL_NO                           AS CHALLAN_SL_NO,\r\n" +
                                   "TRN_DEDUCTEE_DETAILS.SL_NO                  AS DEDUCTEE_SL_NO," + tblPartyDetails + "." + strDEDUCTEE_PAN + "        AS DEDUCTEE_PAN, " + tblPartyDetails + "." + strDEDUCTEE_NAME + "       AS DEDUCTEE_NAME, TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,\r\n" +
                                   "TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,\r\n" +                                                               
                                   "TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, \r\n" +
                                   "CONVERT(CHAR(10)," + strEffectiveInsertParty + ",103)  AS LAST_DATE, " +
                                   "TRN_CHALLAN.DEPOSIT_DATE                    AS CHALLAN_DEPOSIT_DATE, case when TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE = DATEADD(d,-1,DATEADD(mm, DATEDIFF(m,0,TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE)+1,0)) THEN " +
                                   " DATEDIFF(MONTH,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103),CONVERT(DATETIME, TRN_CHALLAN.DEPOSIT_DATE, 103))  " +
                                   "  else 1 + DATEDIFF(MONTH,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103),CONVERT(DATETIME, TRN_CHALLAN.DEPOSIT_DATE, 103))  end AS TOTAL_DELAY, " +
                                   " TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * " + interestpercentage + " * ( case when " +
                                   "TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE = DATEADD(d,-1,DATEADD(mm, DATEDIFF(m,0,TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE)+1,0)) " +
                                   "THEN  (DATEDIFF(MONTH,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103), CONVERT(DATETIME, TRN_CHALLAN.DEPOSIT_DATE, 103))) " +
                                   "else 1 + DATEDIFF(MONTH,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103), CONVERT(DATETIME, TRN_CHALLAN.DEPOSIT_DATE, 103)) end) AS LATE_FEE," +                                   
                                   "'" + (strFAYear ?? "").Replace("'", "''") + "'                AS FA_YEAR,'" + (strQuarter ?? "").Replace("'", "''") + "'               AS QTR,'" + (strFormNo ?? "").Replace("'", "''") + "'                AS FORM_NO,'" + (ReportFooter ?? "").Replace("'", "''") + "' AS REPORT_FOOTER,\r\n" +
                                   "'' AS IMPORT_DETAILS \r\n" +
                             "FROM  TRN_DEDUCTEE_DETAILS,                         \r\n" +
                                     "TRN_CHALLAN, \r\n" +
                                     "TRN_BASIC_INFO," + tblPartyDetails + " WHERE " +
                                     "TRN_DEDUCTEE_DETAILS.PARTY_ID                  = " + tblPartyDetails + "." + strDEDUCTEE_ID + "  " +
                               "AND   TRN_DEDUCTEE_DETAILS.CHALLAN_ID                = TRN_CHALLAN.CHALLAN_ID \r\n" +
                               "AND   TRN_CHALLAN.BASIC_INFO_ID                      = TRN_BASIC_INFO.BASIC_INFO_ID \r\n" +
                               "AND   TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL \r\n" +
                               "AND   CONVERT(CHAR(8),TRN_CHALLAN.DEPOSIT_DATE,112)  > CONVERT(CHAR(8)," + strEffectiveInsertParty + ",112) " +
                               "AND   TRN_BASIC_INFO.BASIC_INFO_ID    = " + BasicInfoID + " ";

            }
            else if (TDSMAN.Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
            {
                // The Access last-date expression follows the same day-prefix rules, using IIF,
                // CDATE and J_SQLDBFormat instead of CONVERT. Unlike the SQL Server expression,
                // its March rule also requires FORM_NO to differ from '27EQ'; a 27EQ March
                // deduction falls to the "07" default.
                if (strQuarter == "Q4" && (strCategory == "A" || strCategory == "S"))
                    strEffectiveInsertParty = "IIF(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, " +
                                            "IIF((MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 and YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014) , " +
                                            "CDATE(\"10\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)), \r\n" +
                                            "IIF(MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 AND TRN_BASIC_INFO.FORM_NO <>'27EQ', CDATE(\"07\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)),\r\n" +
                                            "CDATE(\"07\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)) ))" +
                                             ")";
                else
                    strEffectiveInsertParty = "IIF(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, " +
                                            "IIF((MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 and YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014) , " +
                                            "CDATE(\"10\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)), \r\n" +
                                            "IIF(MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 AND TRN_BASIC_INFO.FORM_NO <>'27EQ', CDATE(\"30\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)),\r\n" +
                                            "CDATE(\"07\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)) ))" +
                                             ")";
                // Rate expression used per row in the Access query. Deductions made in months 3, 4
                // or 5 of the hard-coded year and deposited on or before the hard-coded cutoff
                // date get half the rate; for example, 0.015 becomes 0.0075. All other rows get
                // the full rate.
                strEffectiveNoOfParty = "(IIF((MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2020 AND TRN_CHALLAN.DEPOSIT_DATE <= #30/06/2020#)\r\n" +
                                            "OR (MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 4 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2020 AND TRN_CHALLAN.DEPOSIT_DATE <= #30/06/2020#)\r\n" +
                                            "OR (MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 5 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2020 AND TRN_CHALLAN.DEPOSIT_DATE <= #30/06/2020#)," + (interestpercentage / 2) + "," + interestpercentage +
                                            "))";
                // Access version of the query. The delay month count uses DateSerial(year,
                // month+1, 1) - 1 to detect a month-end deduction, then applies the same rule as
                // the SQL Server branch. Before the rate is applied, the amount is floored to
                // whole hundreds: INT(10050/100)*100 = 10000, and 10000 × 0.015 × 3 = 450. The
                // deposit date is compared with the last-date expression as a date, not as a
                // string.
                strSQL = "SELECT  TRN_CHALLAN.SL_NO                         AS CHALLAN_SL_NO,\r\n" +
                                   "TRN_DEDUCTEE_DETAILS.SL_NO                AS DEDUCTEE_SL_NO," + tblPartyDetails + "." + strDEDUCTEE_PAN + "  AS DEDUCTEE_PAN, " + tblPartyDetails + "." + strDEDUCTEE_NAME + " AS DEDUCTEE_NAME, TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,\r\n" +
                                   "TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,\r\n" +
                                   "TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, " + strEffectiveInsertParty + "                      AS LAST_DATE, " +
                                   " TRN_CHALLAN.DEPOSIT_DATE            AS CHALLAN_DEPOSIT_DATE, iif(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE = DateSerial(Year(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE), Month(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) + 1, 1) - 1, DATEDIFF(\"M\"," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "," + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "), 1 + DATEDIFF(\"M\"," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "," + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + ")) AS TOTAL_DELAY, " +
                                   "(INT(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT / 100) * 100) * " + strEffectiveNoOfParty + " * ( iif(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE = DateSerial(Year(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE), Month(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) + 1, 1) - 1, DATEDIFF(\"M\"," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "," + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "), 1 + DATEDIFF(\"M\"," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "," + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "))) " +
                                   "AS LATE_FEE," +
                                   "'" + (strFAYear ?? "").Replace("'", "''") + "' AS FA_YEAR,'" + (strQuarter ?? "").Replace("'", "''") + "' AS QTR,'" + (strFormNo ?? "").Replace("'", "''") + "' AS FORM_NO,'" + (ReportFooter ?? "").Replace("'", "''") + "' AS REPORT_FOOTER,\r\n" +
                                   "'' AS IMPORT_DETAILS \r\n" +
                              "FROM  TRN_DEDUCTEE_DETAILS,                         \r\n" +
                                 "TRN_CHALLAN, \r\n" +
                                 "TRN_BASIC_INFO," + tblPartyDetails + " " +
                                 "WHERE TRN_DEDUCTEE_DETAILS.PARTY_ID   = " + tblPartyDetails + "." + strDEDUCTEE_ID + "  AND   TRN_DEDUCTEE_DETAILS.CHALLAN_ID = TRN_CHALLAN.CHALLAN_ID \r\n" +
                           "AND    TRN_CHALLAN.BASIC_INFO_ID       = TRN_BASIC_INFO.BASIC_INFO_ID \r\n" +
                           "AND    TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL \r\n" +
                           "AND    TRN_CHALLAN.DEPOSIT_DATE        > " + strEffectiveInsertParty + " AND   TRN_BASIC_INFO.BASIC_INFO_ID    = " + BasicInfoID + " ";
            }

            // A null name still passes this check; the ?? turns it into an empty prefix, so LIKE
            // '%' keeps every row with a non-null name. The trailing % makes the filter a prefix
            // match.
            if (strDeducteeName != "")
                strSQL = strSQL + " AND " + tblPartyDetails + "." + strDEDUCTEE_NAME + " LIKE '" + (strDeducteeName ?? "").Replace("'", "''") + "%'";
            // Same prefix match on the PAN column of the chosen master table, with single quotes
            // doubled.
            if (strDeducteePAN != "")
                strSQL = strSQL + " AND " + tblPartyDetails + "." + strDEDUCTEE_PAN + " LIKE '" + (strDeducteePAN ?? "").Replace("'", "''") + "%'";

            // Sorting by challan serial and then deductee serial lists each challan's deductions
            // together and in order.
            strSQL = strSQL + " ORDER BY TRN_CHALLAN.SL_NO, TRN_DEDUCTEE_DETAILS.SL_NO ";          
            // Resets the pointer to the default cursor before the preview is opened.
            this.Cursor = Cursors.Default;
            // Name/value pairs passed as report parameters: a fixed header, a caption built from
            // the TAN, year and quarter, the quarter's start and end dates from TdsMan, and the
            // form number.
            string[,] Argument = {{"ReportHeader", "Late Payment"}, 
                                    {"ReportCaption", strCompanyTAN + " FA. Year : " + strFAYear + " Qtr : " + strQuarter},
                                    {"ReportFromToDate", "From : " + TdsMan.T_ReturnQuarterStartDate(strQuarter, strFAYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(strQuarter, strFAYear)},
                                    {"ReportFormNo", "Form No : " + strFormNo}  
                                 };
            // The report path is relative and starts with a backslash. The query and parameters
            // are passed to J_PreviewReportRDLC to fill "DataSet1".
            J_PreviewReportRDLC(@"\Reports\crLatePayment.rdlc", "DataSet1", strSQL, Argument);

        }
    }
}
