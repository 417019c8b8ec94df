/*
 * Builds and runs a grouped TDS summary for the parties chosen in the grid. The parties come from
 * the deductee master under rbnSort1_1 or the employee master under rbnSort1_2, and the summary is
 * broken down by month, quarter or whole year according to rbnSort1, rbnSort2 or rbnSort3. The
 * period choice fills SQL fragments for the PERIOD and MONTH_ID select columns, an extra WHERE
 * filter, the matching GROUP BY columns and an ORDER BY, which are spliced into one query held in
 * the form's strQueryString field. The query joins basic info, challans, deductee detail rows, the
 * party master, sections, company, assessment year and the selected-items table, and is limited by
 * the selected form numbers, the company in cmbCombo1 and the assessment year in cmbCombo2.
 * Depending on T_EXPORT_REPORTS_CSV, the result is either written to a timestamped CSV in a folder
 * the user picks and then opened, or previewed through an RDLC report with header parameters taken
 * from the combo texts.
 */
using System;
using System.Windows.Forms;
using System.IO;
using TDSMAN.Classes;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace TDSMAN.FormRpt
{
	public partial class RptDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Nothing is built unless rbnSort1_1 or rbnSort1_2 is checked, and within each of those
		/// only the checked period button fills the query pieces.
		/// </summary>
		private void PrintPartyEmployeeWiseSummary_RDLC()
		{
			// These are the query pieces each period choice fills: strColIndexOne goes into the
			// SELECT list, strCondition2 extends the WHERE clause, strColIndexOne1 extends GROUP
			// BY, strColIndexNew is the whole ORDER BY clause and strQuarters is the IN list for
			// quarters.
			string strColIndexOne = "";
			string strColIndexOne1 = "";
			string strCondition2 = "";
			string strColIndexNew = "";
			string strQuarters = "";
			
			// Takes the caption of the chosen period radio button and becomes part of the
			// HeaderReportCD report parameter.
			string strRptHeaderCD = "";
			
			
			// Calendar years of the From and To months, derived from the assessment year text in
			// cmbCombo2.
			int intMonthFrom = 0;
			int intMonthTo = 0;
			// Stays empty for the year-wise choice, so the report's date-range header is blank
			// then.
			string HeaderFromToDate = "";
			
			try
			{
				// The IDs selected in grdvDescription are handed over before the query is built;
				// the query later inner-joins T_tblTEMP_REPORT_GRID_ITEMS_SELECTED as TSEL on
				// PARTY_ID, so only parties listed there contribute rows.
				SelectedGridItemsWithSearchData(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription));
				// Party summary from the deductee master; the rbnSort1_2 branch below repeats the
				// same steps against the employee master.
				if (rbnSort1_1.Checked)
				{
					if (rbnSort1.Checked == true)
					{
						if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
						{
							// CONVERT with style 101 renders the date as mm/dd/yyyy text and the
							// CAST turns it back into a datetime, dropping any time part; DATENAME
							// gives the full month name as PERIOD and DATEPART the month number as
							// MONTH_ID.
							strColIndexOne = "DATENAME(MONTH, CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME)) AS PERIOD,    DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME))   AS MONTH_ID ";
						}
						else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
						{
							// Access variant: FORMAT with 'mmm' yields the three-letter month
							// abbreviation, so the PERIOD text differs from the SQL Server full
							// month name.
							strColIndexOne = "FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'mmm') AS PERIOD,    MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)        AS MONTH_ID ";
						}
						// The item data of cmbCombo3 is the From month number. January to March
						// fall in the later calendar year: for a cmbCombo2 text such as 2023-24,
						// months 1 to 3 give J_Left 2 plus J_Right 2, "20" + "24" = 2024, while
						// months 4 to 12 give J_Left 4 = 2023.
						if (Convert.ToInt32(VB6.GetItemData(this.cmbCombo3, this.cmbCombo3.SelectedIndex)) <= 3)
						{
							intMonthFrom = Convert.ToInt16(cmnService.J_Left(this.cmbCombo2.Text, 2) + cmnService.J_Right(this.cmbCombo2.Text, 2));
						}
						else
						{
							intMonthFrom = Convert.ToInt16(cmnService.J_Left(this.cmbCombo2.Text, 4));
						}
						// Same rule for the To month taken from cmbCombo4, still reading the year
						// from cmbCombo2.
						if (Convert.ToInt32(VB6.GetItemData(this.cmbCombo4, this.cmbCombo4.SelectedIndex)) <= 3)
						{
							intMonthTo = Convert.ToInt16(cmnService.J_Left(this.cmbCombo2.Text, 2) + cmnService.J_Right(this.cmbCombo2.Text, 2));
						}
						else
						{
							intMonthTo = Convert.ToInt16(cmnService.J_Left(this.cmbCombo2.Text, 4));
						}
						
						// The range runs from the first day of the From month to the last day of
						// the To month, so whole months are covered; each bound passes through
						// dtService.J_ConvertMMddyyyy and is wrapped on both sides by the text
						// from cmnService.J_DateOperator(). For From 4 and To 6 with 2023-24, the
						// bounds are the first of April 2023 and the last of June 2023.
						strCondition2 = " AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Convert.ToString(TdsMan.GetFirstDayOfMonth(Convert.ToInt32(VB6.GetItemData(this.cmbCombo3, this.cmbCombo3.SelectedIndex)), intMonthFrom))) + cmnService.J_DateOperator() + "             AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Convert.ToString(TdsMan.GetLastDayOfMonth(Convert.ToInt32(VB6.GetItemData(this.cmbCombo4, this.cmbCombo4.SelectedIndex)), intMonthTo))) + cmnService.J_DateOperator() + " ";
						
						// These GROUP BY expressions must match the PERIOD and MONTH_ID select
						// expressions exactly, since every non-aggregated select column has to be
						// grouped.
						if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
						{
							strColIndexOne1 = "DATENAME(MONTH, CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME)),    DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME)) ";
						}
						else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
						{
							strColIndexOne1 = "FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'mmm'),    MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)         ";
						}
						// Month-number expression that the fiscal-half sort key below tests.
						string D1stDtOrderBy = "";
						if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
						{
							D1stDtOrderBy = "DATEPART(M,CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME))";
						}
						else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
						{
							D1stDtOrderBy = "MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)";
						}
						// Each row pairs a month condition with a sort value: months after March
						// get 0 and January to March get 1, so April to December sort ahead of
						// January to March.
						string[,] conditionStringOrderBy3 = {
						{D1stDtOrderBy + " > 3", "F", "0", "T"},
						{D1stDtOrderBy + " <= 3", "F", "1", "T"}
						
					};
						// J_SQLDBFormat with Case_End builds the sort expression from those rows;
						// rows then order by deductee name, that fiscal half, and section number.
						strColIndexNew = " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, " + cmnService.J_SQLDBFormat(conditionStringOrderBy3, J_SQLColFormat.Case_End) + ", MST_SECTION.SECTION_NO";
						
						// The header shows the month names as displayed in the From and To combos.
						HeaderFromToDate = "From : " + this.cmbCombo3.Text + " To : " + this.cmbCombo4.Text;
						strRptHeaderCD = this.rbnSort1.Text;
					}
					else if (rbnSort2.Checked == true)
					{
						// Quarter summary: QTR is the period and MONTH_ID is a constant 0, so the
						// same result columns exist as in the month-wise query.
						strColIndexOne = "TRN_BASIC_INFO.QTR AS PERIOD,    0                  AS MONTH_ID ";
						// The From quarter alone seeds the list; the To-quarter checks below then
						// replace or extend it with the quarters from From through To.
						if (this.cmbCombo3.Text == "Q1")
							strQuarters = "'Q1',";
						if (this.cmbCombo3.Text == "Q2")
							strQuarters = "'Q2',";
						if (this.cmbCombo3.Text == "Q3")
							strQuarters = "'Q3',";
						if (this.cmbCombo3.Text == "Q4")
							strQuarters = "'Q4',";
						
						// A To quarter of Q1 always yields just Q1, whatever the From quarter is.
						if (this.cmbCombo4.Text == "Q1")
							strQuarters = "'Q1',";
						else if (this.cmbCombo4.Text == "Q2")
						{
							// From Q1 to Q2 appends to the seeded "'Q1'," giving "'Q1','Q2',";
							// from Q2 the list is set to "'Q2',".
							if (this.cmbCombo3.Text == "Q1")
								strQuarters = strQuarters + "'Q2',";
							else if (this.cmbCombo3.Text == "Q2")
								strQuarters = "'Q2',";
						}
						else if (this.cmbCombo4.Text == "Q3")
						{
							if (this.cmbCombo3.Text == "Q1")
								strQuarters = "'Q1','Q2','Q3',";
							else if (this.cmbCombo3.Text == "Q2")
								strQuarters = "'Q2','Q3',";
							else if (this.cmbCombo3.Text == "Q3")
								strQuarters = "'Q3',";
						}
						else if (this.cmbCombo4.Text == "Q4")
						{
							if (this.cmbCombo3.Text == "Q1")
								strQuarters = "'Q1','Q2','Q3','Q4',";
							else if (this.cmbCombo3.Text == "Q2")
								strQuarters = "'Q2','Q3','Q4',";
							else if (this.cmbCombo3.Text == "Q3")
								strQuarters = "'Q3','Q4',";
							else if (this.cmbCombo3.Text == "Q4")
								strQuarters = "'Q4',";
						}
						// Drops the trailing comma every list entry carries: "'Q2','Q3','Q4',"
						// becomes "'Q2','Q3','Q4'" by taking Length - 1 characters from index 0
						// with J_Mid.
						if (cmnService.J_Right(strQuarters, 1) == ",")
						{
							strQuarters = cmnService.J_Mid(strQuarters, 0, strQuarters.Length - 1);
						}
						
						// Filters on the quarter stored on TRN_BASIC_INFO rather than on payment
						// dates.
						strCondition2 = " AND TRN_BASIC_INFO.QTR IN (" + strQuarters + ")";
						
						strColIndexOne1 = "TRN_BASIC_INFO.QTR";
						// Q1 to Q4 sort in quarter order as plain text, between the deductee name
						// and section keys.
						strColIndexNew = " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, TRN_BASIC_INFO.QTR, MST_SECTION.SECTION_NO";
						// J_Right takes the digit of the quarter text, so Q3 shows as 3.
						HeaderFromToDate = "From : Quarter " + cmnService.J_Right(this.cmbCombo3.Text, 1) + " To : Quarter " + cmnService.J_Right(this.cmbCombo4.Text, 1);
						
						strRptHeaderCD = this.rbnSort2.Text;
						
					}
					else if (rbnSort3.Checked == true)
					{
						// Whole-year summary: PERIOD is the financial year and no extra filter is
						// added, because the WHERE clause already limits rows to the single
						// assessment year chosen in cmbCombo2.
						strColIndexOne = "MST_ASSESSMENT.FA_YEAR AS PERIOD,    0                  AS MONTH_ID ";
						
						strCondition2 = "";
						
						strColIndexOne1 = "MST_ASSESSMENT.FA_YEAR";
						strColIndexNew = " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_SECTION.SECTION_NO, MST_ASSESSMENT.FA_YEAR";
						
						HeaderFromToDate = "";
						
						strRptHeaderCD = this.rbnSort3.Text;
					}
					
					// All seven joins are nested in parentheses, the form Access requires for more
					// than one join, and the same text also runs on SQL Server. Company and
					// assessment IDs come from the combos' item data, and strFormNoSelected
					// supplies the text placed inside the IN list of form numbers.
					strQueryString = "SELECT MST_COMPANY.COMPANY_ID                    AS COMPANY_ID," + "             MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME," + "             MST_COMPANY.TAN_NO                        AS TAN_NO," + "             MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR," + "             MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID," + "             MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME," + "             MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN," + "             MST_SECTION.SECTION_NO                    AS SECTION_NO," + "             SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)  AS PAYMENT_AMOUNT," + "             SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT," + "             SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT," + strColIndexOne + " FROM (((((((TRN_BASIC_INFO " + " INNER JOIN TRN_CHALLAN" + "       ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID) " + " INNER JOIN TRN_DEDUCTEE_DETAILS" + "       ON TRN_CHALLAN.CHALLAN_ID = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" + " INNER JOIN MST_DEDUCTEE" + "       ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) " + " INNER JOIN MST_SECTION" + "       ON TRN_DEDUCTEE_DETAILS.SECTION_ID = MST_SECTION.SECTION_ID) " + " INNER JOIN MST_COMPANY" + "       ON MST_COMPANY.COMPANY_ID = TRN_BASIC_INFO.COMPANY_ID) " + " INNER JOIN MST_ASSESSMENT" + "       ON TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID) " + " INNER JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " TSEL" + "       ON TSEL.ITEM_ID = TRN_DEDUCTEE_DETAILS.PARTY_ID) " + " WHERE TRN_BASIC_INFO.FORM_NO IN (" + strFormNoSelected + ") " + " AND TRN_BASIC_INFO.COMPANY_ID = " + Convert.ToInt32(VB6.GetItemData(this.cmbCombo1, this.cmbCombo1.SelectedIndex)) + " " + " AND TRN_BASIC_INFO.ASST_ID = " + Convert.ToInt32(VB6.GetItemData(this.cmbCombo2, this.cmbCombo2.SelectedIndex)) + " ";
					
					// strCondition2 must come before GROUP BY because it adds WHERE conditions;
					// the GROUP BY ends with a comma so the period columns in strColIndexOne1
					// complete it.
					strQueryString += strCondition2 + "     " + " GROUP BY MST_COMPANY.COMPANY_ID," + "             MST_COMPANY.COMPANY_NAME," + "             MST_COMPANY.TAN_NO," + "             MST_ASSESSMENT.FA_YEAR," + "             MST_DEDUCTEE.DEDUCTEE_ID," + "             MST_DEDUCTEE.DEDUCTEE_NAME," + "             MST_DEDUCTEE.DEDUCTEE_PAN," + "             MST_SECTION.SECTION_NO, ";
					strQueryString += strColIndexOne1 + "";
					
					// strColIndexNew carries its own ORDER BY keyword, so it is appended as is.
					strQueryString += strColIndexNew + "";
					
					// When the CSV export flag is set, the report viewer is skipped entirely.
					if (TDSMAN.Classes.TDSMAN.T_EXPORT_REPORTS_CSV == true)
					{
						string path = "";
						// The timestamp to the second keeps repeated exports into the same folder
						// from sharing a name.
						string filenameRe = "PartyWiseDetail_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv";
						FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
						folderBrowserDialog1.ShowNewFolderButton = true;
						
						// Cancelling leaves path empty, so nothing is exported and no message
						// appears.
						DialogResult result = folderBrowserDialog1.ShowDialog();
						if (result.Equals(DialogResult.OK))
						{
							path = folderBrowserDialog1.SelectedPath;
							Environment.SpecialFolder root = folderBrowserDialog1.RootFolder;
						}
						if (path != "")
						{
							ExportToCSV(strQueryString, Path.Combine(path, filenameRe));
							cmnService.J_UserMessage("Export completed");
							// Opens the new file with the program the system associates with .csv
							// files.
							System.Diagnostics.Process.Start(Path.Combine(path, filenameRe));
						}
					}
					else
					{
						// The cmbCombo1 text is read as a company name followed by a 12-character
						// tail: HeaderCompanyName drops the last 12 characters, and the TAN is the
						// 10 characters before the final one (J_Right 11, then J_Left 10). For a
						// 30-character text, the name is characters 1 to 18 and the TAN characters
						// 20 to 29.
						string[,] paramValuesToPass = {
						{"HeaderCompanyName", cmnService.J_Left(this.cmbCombo1.Text, this.cmbCombo1.Text.Length - 12)},
						{"HeaderTANFaYear", "TAN : " + cmnService.J_Left(cmnService.J_Right(this.cmbCombo1.Text, 11), 10) + " Tax Year : " + this.cmbCombo2.Text},
						{"HeaderReportCD", "Deductee Transactions - " + strRptHeaderCD + " Summary"},
						{"HeaderFromToDate", HeaderFromToDate}
						
					};
						// The finished query goes to the RDLC preview together with the dataset
						// name DataSet1 and these header parameters.
						J_PreviewReportRDLC(@"\Reports\crPartyEmployeeWiseSummary.rdlc", "DataSet1", strQueryString, paramValuesToPass);
					}
				}
				
				
				else if (rbnSort1_2.Checked)
				{
					// Employee summary: the same period handling as the party branch, but the
					// query joins MST_EMPLOYEE and orders by employee name.
					if (rbnSort1.Checked == true)
					{
						if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
						{
							strColIndexOne = "DATENAME(MONTH, CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME)) AS PERIOD,    DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME))   AS MONTH_ID ";
						}
						else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
						{
							strColIndexOne = "FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'mmm') AS PERIOD,    MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)        AS MONTH_ID ";
						}
						// Same calendar-year derivation from the cmbCombo2 text as in the party
						// branch.
						if (Convert.ToInt32(VB6.GetItemData(this.cmbCombo3, this.cmbCombo3.SelectedIndex)) <= 3)
						{
							intMonthFrom = Convert.ToInt16(cmnService.J_Left(this.cmbCombo2.Text, 2) + cmnService.J_Right(this.cmbCombo2.Text, 2));
						}
						else
						{
							intMonthFrom = Convert.ToInt16(cmnService.J_Left(this.cmbCombo2.Text, 4));
						}
						if (Convert.ToInt32(VB6.GetItemData(this.cmbCombo4, this.cmbCombo4.SelectedIndex)) <= 3)
						{
							intMonthTo = Convert.ToInt16(cmnService.J_Left(this.cmbCombo2.Text, 2) + cmnService.J_Right(this.cmbCombo2.Text, 2));
						}
						else
						{
							intMonthTo = Convert.ToInt16(cmnService.J_Left(this.cmbCombo2.Text, 4));
						}
						
						// Same whole-month payment date range as in the party branch.
						strCondition2 = " AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Convert.ToString(TdsMan.GetFirstDayOfMonth(Convert.ToInt32(VB6.GetItemData(this.cmbCombo3, this.cmbCombo3.SelectedIndex)), intMonthFrom))) + cmnService.J_DateOperator() + "             AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Convert.ToString(TdsMan.GetLastDayOfMonth(Convert.ToInt32(VB6.GetItemData(this.cmbCombo4, this.cmbCombo4.SelectedIndex)), intMonthTo))) + cmnService.J_DateOperator() + " ";
						
						// Must match this branch's PERIOD and MONTH_ID select expressions for the
						// GROUP BY.
						if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
						{
							strColIndexOne1 = "DATENAME(MONTH, CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME)),    DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME)) ";
						}
						else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
						{
							strColIndexOne1 = "FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'mmm'),    MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE) ";
						}
						// IIF (CASE on SQL Server) gives 0 to April through December and 1 to January through March,
						// then the month number orders within each part. The result is
						// April-to-March order for each employee.
						if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
						{
							strColIndexNew = " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, CASE WHEN DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME)) > 3 THEN 0 ELSE 1 END, DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME))";
						}
						else
						{
							strColIndexNew = " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME,IIF(Month(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)>3, 0, 1), MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)";
						}
						
						// The header again shows the month names as displayed in the From and To
						// combos.
						HeaderFromToDate = "From : " + this.cmbCombo3.Text + " To : " + this.cmbCombo4.Text;
						strRptHeaderCD = this.rbnSort1.Text;
					}
					else if (rbnSort2.Checked == true)
					{
						// The quarter list below is built exactly as in the party branch, seeded
						// by From and replaced or extended by To.
						strColIndexOne = "TRN_BASIC_INFO.QTR AS PERIOD,    0                  AS MONTH_ID ";
						if (this.cmbCombo3.Text == "Q1")
							strQuarters = "'Q1',";
						if (this.cmbCombo3.Text == "Q2")
							strQuarters = "'Q2',";
						if (this.cmbCombo3.Text == "Q3")
							strQuarters = "'Q3',";
						if (this.cmbCombo3.Text == "Q4")
							strQuarters = "'Q4',";
						
						if (this.cmbCombo4.Text == "Q1")
							strQuarters = "'Q1',";
						else if (this.cmbCombo4.Text == "Q2")
						{
							if (this.cmbCombo3.Text == "Q1")
								strQuarters = strQuarters + "'Q2',";
							else if (this.cmbCombo3.Text == "Q2")
								strQuarters = "'Q2',";
						}
						else if (this.cmbCombo4.Text == "Q3")
						{
							if (this.cmbCombo3.Text == "Q1")
								strQuarters = "'Q1','Q2','Q3',";
							else if (this.cmbCombo3.Text == "Q2")
								strQuarters = "'Q2','Q3',";
							else if (this.cmbCombo3.Text == "Q3")
								strQuarters = "'Q3',";
						}
						else if (this.cmbCombo4.Text == "Q4")
						{
							if (this.cmbCombo3.Text == "Q1")
								strQuarters = "'Q1','Q2','Q3','Q4',";
							else if (this.cmbCombo3.Text == "Q2")
								strQuarters = "'Q2','Q3','Q4',";
							else if (this.cmbCombo3.Text == "Q3")
								strQuarters = "'Q3','Q4',";
							else if (this.cmbCombo3.Text == "Q4")
								strQuarters = "'Q4',";
						}
						if (cmnService.J_Right(strQuarters, 1) == ",")
						{
							strQuarters = cmnService.J_Mid(strQuarters, 0, strQuarters.Length - 1);
						}
						
						strCondition2 = " AND TRN_BASIC_INFO.QTR IN (" + strQuarters + ")";
						
						strColIndexOne1 = "TRN_BASIC_INFO.QTR";
						// Section is not part of this sort: rows order by employee name, then
						// quarter.
						strColIndexNew = " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, TRN_BASIC_INFO.QTR";
						HeaderFromToDate = "From : Quarter " + cmnService.J_Right(this.cmbCombo3.Text, 1) + " To : Quarter " + cmnService.J_Right(this.cmbCombo4.Text, 1);
						
						strRptHeaderCD = this.rbnSort2.Text;
						
					}
					else if (rbnSort3.Checked == true)
					{
						// Whole-year employee summary, with no filter beyond the chosen assessment
						// year.
						strColIndexOne = "MST_ASSESSMENT.FA_YEAR AS PERIOD,    0                  AS MONTH_ID ";
						
						strCondition2 = "";
						
						strColIndexOne1 = "MST_ASSESSMENT.FA_YEAR";
						strColIndexNew = " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, MST_ASSESSMENT.FA_YEAR";
						
						HeaderFromToDate = "";
						
						strRptHeaderCD = this.rbnSort3.Text;
					}
					
					// Employee columns are aliased as DEDUCTEE_ID, DEDUCTEE_NAME and DEDUCTEE_PAN,
					// so both queries expose the same party column names; this query also returns
					// TAX_AMOUNT and CESS_AMOUNT sums.
					strQueryString = "SELECT MST_COMPANY.COMPANY_ID                         AS COMPANY_ID," + "             MST_COMPANY.COMPANY_NAME                       AS COMPANY_NAME," + "             MST_COMPANY.TAN_NO                             AS TAN_NO," + "             MST_ASSESSMENT.FA_YEAR                         AS FA_YEAR," + "             MST_EMPLOYEE.EMPLOYEE_ID                       AS DEDUCTEE_ID," + "             MST_EMPLOYEE.EMPLOYEE_NAME                     AS DEDUCTEE_NAME," + "             MST_EMPLOYEE.EMPLOYEE_PAN                      AS DEDUCTEE_PAN," + "             MST_SECTION.SECTION_NO                         AS SECTION_NO," + "             SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT," + "             SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)           AS TAX_AMOUNT," + "             SUM(TRN_DEDUCTEE_DETAILS.CESS_AMOUNT)          AS CESS_AMOUNT," + "             SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT," + "             SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT," + strColIndexOne + " FROM (((((((TRN_BASIC_INFO  " + " INNER JOIN TRN_CHALLAN" + "        ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID) " + " INNER JOIN TRN_DEDUCTEE_DETAILS" + "       ON TRN_CHALLAN.CHALLAN_ID = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " + " INNER JOIN MST_EMPLOYEE" + "        ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_EMPLOYEE.EMPLOYEE_ID) " + " INNER JOIN MST_SECTION" + "        ON TRN_DEDUCTEE_DETAILS.SECTION_ID = MST_SECTION.SECTION_ID) " + " INNER JOIN MST_COMPANY" + "       ON MST_COMPANY.COMPANY_ID = TRN_BASIC_INFO.COMPANY_ID) " + " INNER JOIN MST_ASSESSMENT" + "       ON TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID) " + " INNER JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " TSEL" + "       ON TSEL.ITEM_ID = TRN_DEDUCTEE_DETAILS.PARTY_ID) " + " WHERE TRN_BASIC_INFO.FORM_NO IN (" + strFormNoSelected + ") " + " AND TRN_BASIC_INFO.COMPANY_ID = " + Convert.ToInt32(VB6.GetItemData(this.cmbCombo1, this.cmbCombo1.SelectedIndex)) + " " + " AND TRN_BASIC_INFO.ASST_ID = " + Convert.ToInt32(VB6.GetItemData(this.cmbCombo2, this.cmbCombo2.SelectedIndex)) + " ";
					
					// Groups by the employee columns in place of the deductee ones, again leaving
					// a trailing comma for strColIndexOne1 to complete.
					strQueryString += strCondition2 + "     " + " GROUP BY MST_COMPANY.COMPANY_ID," + "             MST_COMPANY.COMPANY_NAME," + "             MST_COMPANY.TAN_NO," + "             MST_ASSESSMENT.FA_YEAR," + "             MST_EMPLOYEE.EMPLOYEE_ID," + "             MST_EMPLOYEE.EMPLOYEE_NAME," + "             MST_EMPLOYEE.EMPLOYEE_PAN," + "             MST_SECTION.SECTION_NO, ";
					strQueryString += strColIndexOne1 + "";
					
					strQueryString += strColIndexNew + "";
					
					// The CSV export follows the same folder-pick, write and open steps as the
					// party branch, with the same file name prefix.
					if (TDSMAN.Classes.TDSMAN.T_EXPORT_REPORTS_CSV == true)
					{
						string path = "";
						string filenameRe = "PartyWiseDetail_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv";
						FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
						folderBrowserDialog1.ShowNewFolderButton = true;
						
						DialogResult result = folderBrowserDialog1.ShowDialog();
						if (result.Equals(DialogResult.OK))
						{
							path = folderBrowserDialog1.SelectedPath;
							Environment.SpecialFolder root = folderBrowserDialog1.RootFolder;
						}
						if (path != "")
						{
							ExportToCSV(strQueryString, Path.Combine(path, filenameRe));
							cmnService.J_UserMessage("Export completed");
							System.Diagnostics.Process.Start(Path.Combine(path, filenameRe));
						}
					}
					else
					{
						// Header parsing of the combo texts is the same as in the party branch;
						// only the report title wording differs.
						string[,] paramValuesToPass = {
						{"HeaderCompanyName", cmnService.J_Left(this.cmbCombo1.Text, this.cmbCombo1.Text.Length - 12)},
						{"HeaderTANFaYear", "TAN : " + cmnService.J_Left(cmnService.J_Right(this.cmbCombo1.Text, 11), 10) + " Tax Year : " + this.cmbCombo2.Text},
						{"HeaderReportCD", "Employee Transactions - " + strRptHeaderCD + " Summary"},
						{"HeaderFromToDate", HeaderFromToDate}
					};
						// The employee layout takes the same dataset name and the same parameter
						// names as the party report.
						J_PreviewReportRDLC(@"\Reports\crEmployeeWiseSummary.rdlc", "DataSet1", strQueryString, paramValuesToPass);
					}
				}
				
				
			}
			catch (Exception ex)
			{
				// Any exception thrown inside the try, including from ExportToCSV or
				// J_PreviewReportRDLC, ends here with only its message shown to the user.
				cmnService.J_UserMessage(ex.Message);
			}
		}
	}
}
