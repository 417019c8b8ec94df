/*
 * Builds and previews a late-payment report for one return, identified by BasicInfoID. The method
 * first reads the category code of the company that owns the return. It then picks the employee or
 * deductee master table by form number and builds a SELECT in the SQL Server or Access dialect.
 * That query lists each deduction whose challan was deposited after a computed due date, with the
 * months of delay and a fee. Optional name and tax-number prefix filters and an ordering are
 * appended, report text and formula values are set, and the query goes to rptService for preview
 * through the shared rptcls and strSQL fields.
 */
using System;

using System.Windows.Forms;
using TDSMAN.Classes;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace TDSMAN.FormRpt
{
	public partial class RptDialog:Form
	{
		
		/// <summary>
		/// Parameters are spliced straight into the query text. strFormNo chooses the master table
		/// and the base rate, and strQuarter together with the category code chooses the due-date
		/// expression. Year, quarter, form number and footer come back as constant columns. An
		/// empty strDeducteeName or strDeducteePAN skips that filter.
		/// </summary>
		public void PrintLatePaymentRegular(long BasicInfoID, string strFormNo, string strQuarter, string strFAYear, string strDeducteeName, string strDeducteePAN, string strCompanyTAN, string ReportFooter)
		{
			TDSMAN.Reports.Transaction.crLatePayment objRpt = new TDSMAN.Reports.Transaction.crLatePayment();
			// rptcls must hold the report before the txtFromToDate lookup and the preview call,
			// since both go through this field.
			rptcls = objRpt;

			// Joins company, category and basic info to find this return's company category. If
			// the lookup yields null, Convert.ToString gives an empty string, so the A/S checks
			// below fail and the non-Q4 due-date expression is used.
			string strCategoryCode = Convert.ToString(dmlService.J_ExecSqlReturnScalar(@"SELECT MST_CATEGORY.CATEGORY_CODE FROM MST_COMPANY, MST_CATEGORY, TRN_BASIC_INFO WHERE MST_COMPANY.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID AND MST_COMPANY.COMPANY_ID = TRN_BASIC_INFO.COMPANY_ID AND TRN_BASIC_INFO.BASIC_INFO_ID =" + BasicInfoID));
			string strTable = "";
			string DedName = "";
			string DedPAN = "";
			string DedLkupCol = "";
			
			string actual_last_date_SQL = "";
			
			string int_rate_used_sql = "";
			
			// Single quotes are doubled so the footer can sit inside a quoted SQL literal, and a
			// null footer becomes empty.
			string strFooterText = (ReportFooter ?? "").Replace("'", "''");
			
			// Form 24Q reads names and tax numbers from the employee master, and every other form
			// number uses the deductee master. These four names are used in the SELECT, FROM, join
			// and filter clauses, so they must stay consistent.
			if (strFormNo == "24Q") {
				strTable = "MST_EMPLOYEE";
				DedName = "EMPLOYEE_NAME";
				DedPAN = "EMPLOYEE_PAN";
				DedLkupCol = "EMPLOYEE_ID";
			} else {
				strTable = "MST_DEDUCTEE";
				DedName = "DEDUCTEE_NAME";
				DedPAN = "DEDUCTEE_PAN";
				DedLkupCol = "DEDUCTEE_ID";
			}
			
			double temp_var = 0;
			// Monthly rate multiplied by the delay months: 0.01 for 27EQ and 0.015 otherwise. For
			// example, 10000 deposited three months late on a non-27EQ form gives 10000 × 0.015 ×
			// 3 = 450 in the SQL Server query.
			if (strFormNo == "27EQ") {
				temp_var = 0.01;
			} else {
				temp_var = 0.015;
			}
			
			if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer) {
				
			// The two SQL Server due-date expressions differ only for March deductions: day '07'
			// in Q4 returns of category A or S companies, day '30' otherwise. Each adds one month
			// to the deduction date, formats it as dd/mm/yyyy (style 103), keeps the last 8
			// characters '/mm/yyyy' and prefixes a day, so a May deduction is due on the 7th of
			// June. A September deduction in one hard-coded year uses day '10', and a null
			// deduction date falls back to the payment date.
			if (strQuarter == "Q4" & (strCategoryCode == "A" || strCategoryCode == "S")) {
				actual_last_date_SQL = "CONVERT(DATETIME,\r\n                                            CASE WHEN TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL \r\n                                                 THEN CAST(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS CHAR)\r\n                                                 ELSE CASE WHEN MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014 \r\n                                                           THEN CONVERT(CHAR(10),'10' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)\r\n                                                           ELSE CASE WHEN MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 \r\n                                                                     THEN CONVERT(CHAR(10),'07' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)\r\n                                                                     ELSE CONVERT(CHAR(10),'07' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103) \r\n                                                                END \r\n                                                      END \r\n                                            END,103)";
			} else {
				actual_last_date_SQL = "CONVERT(DATETIME,\r\n                                            CASE WHEN TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL \r\n                                                 THEN CAST(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS CHAR)\r\n                                                 ELSE CASE WHEN MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014 \r\n                                                           THEN CONVERT(CHAR(10),'10' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)\r\n                                                           ELSE CASE WHEN MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 \r\n                                                                     THEN CONVERT(CHAR(10),'30' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)\r\n                                                                     ELSE CONVERT(CHAR(10),'07' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103) \r\n                                                                END \r\n                                                      END \r\n                                            END,103)";
			}
			
			// TOTAL_DELAY counts calendar months from deduction to deposit and adds 1 unless the
			// deduction fell on the last day of its month. That last day is found as one day
			// before the first of the next month. For example, a deduction on 10 Jan with deposit
			// on 8 Mar gives 2 + 1 = 3, and a deduction on 31 Jan gives 2. LATE_FEE repeats that
			// count times tax deposited and rate. Rows are kept only when deposit is later than
			// the due date, compared as yyyymmdd text (style 112).
			strSQL = "SELECT  TRN_CHALLAN.SL_NO                           AS CHALLAN_SL_NO,\r\n                                   TRN_DEDUCTEE_DETAILS.SL_NO                  AS DEDUCTEE_SL_NO," + strTable + "." + DedPAN + "        AS DEDUCTEE_PAN, " + strTable + "." + DedName + "       AS DEDUCTEE_NAME, TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,\r\n                                   TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,\r\n                                   TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, \r\n                                   CONVERT(CHAR(10)," + actual_last_date_SQL + ",103)  AS LAST_DATE,  TRN_CHALLAN.DEPOSIT_DATE                    AS CHALLAN_DEPOSIT_DATE, case when TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE = DATEADD(d,-1,DATEADD(mm, DATEDIFF(m,0,TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE)+1,0)) THEN  DATEDIFF(MONTH,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103),CONVERT(DATETIME, TRN_CHALLAN.DEPOSIT_DATE, 103))   else 1 + DATEDIFF(MONTH,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103),CONVERT(DATETIME, TRN_CHALLAN.DEPOSIT_DATE, 103))  end AS TOTAL_DELAY,  TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * " + temp_var + " * ( case when TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE = DATEADD(d,-1,DATEADD(mm, DATEDIFF(m,0,TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE)+1,0))                                          THEN  (DATEDIFF(MONTH,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103), CONVERT(DATETIME, TRN_CHALLAN.DEPOSIT_DATE, 103)))                                           else 1 + DATEDIFF(MONTH,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103), CONVERT(DATETIME, TRN_CHALLAN.DEPOSIT_DATE, 103)) end) AS LATE_FEE,'" + strFAYear + "'                AS FA_YEAR,'" + strQuarter + "'               AS QTR,'" + strFormNo + "'                AS FORM_NO,'" + strFooterText + "' AS REPORT_FOOTER,\r\n                                   '' AS IMPORT_DETAILS \r\n                             FROM  TRN_DEDUCTEE_DETAILS,                         \r\n                                     TRN_CHALLAN, \r\n                                     TRN_BASIC_INFO," + strTable + " WHERE TRN_DEDUCTEE_DETAILS.PARTY_ID                  = " + strTable + "." + DedLkupCol + "  AND   TRN_DEDUCTEE_DETAILS.CHALLAN_ID                = TRN_CHALLAN.CHALLAN_ID \r\n                               AND   TRN_CHALLAN.BASIC_INFO_ID                      = TRN_BASIC_INFO.BASIC_INFO_ID \r\n                               AND   TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL \r\n                               AND   CONVERT(CHAR(8),TRN_CHALLAN.DEPOSIT_DATE,112)  > CONVERT(CHAR(8)," + actual_last_date_SQL + ",112) AND   TRN_BASIC_INFO.BASIC_INFO_ID    = " + BasicInfoID + " ";
			} else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess) {
				// Access form of the same due date, built with IIF and CDATE, with the deduction
				// date formatted through cmnService.J_SQLDBFormat. The March branch also requires
				// the return's form number not to be 27EQ, so a 27EQ March deduction drops to the
				// last branch and gets day '07'.
				if (strQuarter == "Q4" & (strCategoryCode == "A" || strCategoryCode == "S")) {
					actual_last_date_SQL = "IIF(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, IIF((MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 and YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014) , CDATE(\"10\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)), IIF(MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 AND TRN_BASIC_INFO.FORM_NO <>'27EQ', CDATE(\"07\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)), CDATE(\"07\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)) )))";
				} else {
					actual_last_date_SQL = "IIF(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, IIF((MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 and YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014) , CDATE(\"10\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)), IIF(MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 AND TRN_BASIC_INFO.FORM_NO <>'27EQ', CDATE(\"30\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)), CDATE(\"07\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)) )))";
				}
				
				// Access-only rate choice. It uses half of temp_var when the deduction falls in
				// March, April or May of one hard-coded year and the challan was deposited by the
				// cutoff in the literal, and the full rate otherwise. For non-27EQ forms that is
				// 0.0075 instead of 0.015.
				int_rate_used_sql = "(IIF((MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2020 AND TRN_CHALLAN.DEPOSIT_DATE <= #30/06/2020#)\r\n                                            OR (MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 4 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2020 AND TRN_CHALLAN.DEPOSIT_DATE <= #30/06/2020#)\r\n                                            OR (MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 5 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2020 AND TRN_CHALLAN.DEPOSIT_DATE <= #30/06/2020#)," + (temp_var / 2) + "," + temp_var + "))";
				
				// Mirrors the SQL Server query, using DateSerial(...)-1 for the month end and
				// DATEDIFF("M"). The fee base is tax deposited rounded down to a multiple of 100,
				// and the rate comes from int_rate_used_sql. For example, 12345 deposited with a
				// 3-month delay at 0.015 gives 12300 × 0.015 × 3 = 553.5. The deposit date is
				// compared directly against the due-date expression.
				strSQL = "SELECT  TRN_CHALLAN.SL_NO                         AS CHALLAN_SL_NO,\r\n                                   TRN_DEDUCTEE_DETAILS.SL_NO                AS DEDUCTEE_SL_NO," + strTable + "." + DedPAN + "  AS DEDUCTEE_PAN, " + strTable + "." + DedName + " AS DEDUCTEE_NAME, TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,\r\n                                   TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,\r\n                                   TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, " + actual_last_date_SQL + "                      AS LAST_DATE,  TRN_CHALLAN.DEPOSIT_DATE            AS CHALLAN_DEPOSIT_DATE, iif(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE = DateSerial(Year(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE), Month(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) + 1, 1) - 1, DATEDIFF(\"M\"," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "), 1 + DATEDIFF(\"M\"," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")) AS TOTAL_DELAY, (INT(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT / 100) * 100) * " + int_rate_used_sql + " * ( iif(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE = DateSerial(Year(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE), Month(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) + 1, 1) - 1, DATEDIFF(\"M\"," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "), 1 + DATEDIFF(\"M\"," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "))) AS LATE_FEE,'" + strFAYear + "' AS FA_YEAR,'" + strQuarter + "' AS QTR,'" + strFormNo + "' AS FORM_NO,'" + strFooterText + "' AS REPORT_FOOTER,\r\n                                   '' AS IMPORT_DETAILS \r\n                              FROM  TRN_DEDUCTEE_DETAILS,                         \r\n                                 TRN_CHALLAN, \r\n                                 TRN_BASIC_INFO," + strTable + " WHERE TRN_DEDUCTEE_DETAILS.PARTY_ID   = " + strTable + "." + DedLkupCol + "  AND   TRN_DEDUCTEE_DETAILS.CHALLAN_ID = TRN_CHALLAN.CHALLAN_ID \r\n                           AND    TRN_CHALLAN.BASIC_INFO_ID       = TRN_BASIC_INFO.BASIC_INFO_ID \r\n                           AND    TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL \r\n                           AND    TRN_CHALLAN.DEPOSIT_DATE        > " + actual_last_date_SQL + " AND   TRN_BASIC_INFO.BASIC_INFO_ID    = " + BasicInfoID + " ";
			}
			// Prefix match with quotes doubled. A null name also passes this check, becomes an
			// empty prefix and so matches every name.
			if (strDeducteeName != "")
				strSQL = strSQL + " AND " + strTable + "." + DedName + " LIKE '" + (strDeducteeName ?? "").Replace("'", "''") + "%'";
			// The tax number filter is applied whenever a tax number is given, with or without a
			// name filter.
			if (strDeducteePAN != "")
				strSQL = strSQL + " AND " + strTable + "." + DedPAN + " LIKE '" + (strDeducteePAN ?? "").Replace("'", "''") + "%'";
			// ORDER BY has to follow every appended filter, so it is added last, sorting by
			// challan serial and then deductee serial.
			strSQL += " ORDER BY TRN_CHALLAN.SL_NO, TRN_DEDUCTEE_DETAILS.SL_NO ";
			
			// Assumes report section 2 holds a TextObject named txtFromToDate. The quarter's start
			// and end dates come from the TdsMan helpers.
			TextObject objTextObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
			objTextObject.Text = "From : " + TdsMan.T_ReturnQuarterStartDate(strQuarter, strFAYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(strQuarter, strFAYear);
			
			// Name/value pairs handed to the preview as report formula values: a fixed title and
			// the company tax number.
			string[,] strFormulasArray = {
				{
					"txtReportTitle",
					"Late Payment"
				},
				{
					"txtCompanyTANNo",
					strCompanyTAN
				}
			};
			
			this.Cursor = Cursors.Default;
			// rptcls is passed by ref, so the preview call can replace the shared field.
			rptService.J_PreviewReport(ref rptcls, TDSMAN.Classes.TDSMAN.T_pCurrentForm, strSQL, strFormulasArray);
		}
		
	}
}
