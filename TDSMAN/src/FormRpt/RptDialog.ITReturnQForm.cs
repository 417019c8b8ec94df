/*
 * Builds and previews a Crystal Reports quarterly return form for one company, assessment year,
 * form number and quarter. PrintITReturnQForm first looks up the matching TRN_BASIC_INFO row, then
 * counts its challan, deductee and salary rows, and those counts decide which detail subreports
 * get data. Each subreport of the one crITR24QForm1819 report is bound to a DataTable from a SQL
 * string built by concatenation. Conditional columns come from cmnService.J_SQLDBFormat applied to
 * small condition arrays. The company-details query is not run here but is handed to
 * rptService.J_PreviewReport together with the report object held in the shared rptcls field.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using TDSMAN.Classes;

namespace TDSMAN.FormRpt
{
	public partial class RptDialog : Form
	{
	#region 	Major Functions
	#region	 	MiNor Functions


		/// <summary>
		/// Takes the ids that key TRN_BASIC_INFO plus the form, quarter and financial-year text.
		/// FAYearID filters ASST_ID, while FAYear is used only as text, for the quarter-end label
		/// and the salary query's FAYEAR column. Nothing is returned: each run ends in the preview
		/// call or in a J_UserMessage, whether no return is found or an exception is caught. For
		/// 26Q, 27Q and 27EQ the method also reads cmbCombo4 and cmbCombo2 from the dialog, so
		/// those combos must already hold the user's choices.
		/// </summary>
		private void PrintITReturnQForm(int CompanyID, int FAYearID, string FormNo, string Qtr, string FAYear)
		{

        	// Holds the id of the return found for the four filters; the test further down treats
        	// any value of 0 or below as no return.
        	long    lngBasicInfoID;

        	lngBasicInfoID          = 0;

			// Everything from creating the report to previewing it runs inside this try. A
			// database error, or an FAYear too short for the Substring calls, ends in a message to
			// the user instead of reaching the caller.
			try
			{

				// The same report class is created whatever FormNo is; per-form differences come
				// only from which of its subreports receive data below. The new object replaces
				// whatever the shared rptcls field held, and each subreport binding casts it to
				// ReportDocument.
				rptcls                  = new Reports.Certificates.crITR24QForm1819();

				// These strings are pasted inside single-quoted SQL literals, so each embedded
				// quote is doubled (ab'c becomes ab''c) and a null argument becomes an empty
				// string. Doubling quotes leaves Q1–Q4 and form codes such as 24Q unchanged, so
				// the later equality tests still match. CompanyID and FAYearID are ints and are
				// concatenated without quotes.
				FormNo                  = (FormNo ?? "").Replace("'", "''");
				Qtr                     = (Qtr    ?? "").Replace("'", "''");
				// FAYear is quote-doubled too, and this doubled text is what the Substring calls
				// for the quarter-end label read.
				FAYear                  = (FAYear ?? "").Replace("'", "''");

				// The scalar this query returns is the id used for the three counts and for the
				// company-details filter. The challan and deductee queries repeat the four filters
				// instead of using that id.
				strSQL = ""                                                                         +
				         "SELECT BASIC_INFO_ID FROM TRN_BASIC_INFO "                                +
				         "WHERE  COMPANY_ID = " + CompanyID + " "                                   +
				         "AND    ASST_ID    = " + FAYearID  + " "                                   +
				         "AND    FORM_NO    ='" + FormNo    + "' "                                  +
				         "AND    QTR        ='" + Qtr       + "' ";
				// The scalar comes back as an object and passes through Convert.ToString, which
				// yields an empty string for null, before J_ReturnInt32Value turns it into a
				// number. The (int) cast result is then widened into the long variable.
				lngBasicInfoID   = (int)cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

				// Only a positive id leads to building the report; otherwise the else branch shows
				// a message and nothing is previewed.
				if (lngBasicInfoID > 0)
				{
					// Number of TRN_CHALLAN rows for the return. It gates the challan subreport
					// and is also written into the company row as CHALLAN_EXIST.
					long lngRowCount = 0;
					// SQL for the main report's row; it is the only query this method does not
					// execute itself.
					string strCompanyDetails = "";
					// Challan subreport SQL; it is built only when the return has challans.
					string strChallanDetails = "";

					// Shared by the 24Q, 26Q and 27Q/27EQ branches. At most one branch fills it
					// for a given FormNo, and it stays empty for any other form code.
					string strPEmployeeDetails = "";

					string strCategoryList = "";
					string strSectionList = "";
					// Month-and-year text for the end of the chosen quarter, derived from FAYear.
					// It stays empty when Qtr is not Q1–Q4, and QTR_ENDED is then an empty
					// literal.
					string strQtrEndDate = "";
					string strReasonList = "";
					string strRemittanceList = "";
					string strCountryList = "";
					// Built on every path; the WHERE clause chosen further down decides whether it
					// returns rows.
					string strSalaryDetails = "";

					// Q1–Q3 take the first four characters of FAYear as the year, and Q4 joins the
					// first two characters with the two starting at index 5. For FAYear "2018-19",
					// Q1 gives "June 2018", Q3 gives "December 2018" and Q4 gives "20" + "19" =
					// "March 2019". FAYear must hold at least four characters for Q1–Q3 and seven
					// for Q4; otherwise Substring throws and the catch shows its message.
					if (Qtr == "Q1")                                          strQtrEndDate = "June "      + FAYear.ToString().Substring(0, 4);
					else if (Qtr == "Q2")                                     strQtrEndDate = "September " + FAYear.ToString().Substring(0, 4);
					else if (Qtr == "Q3")                                     strQtrEndDate = "December "  + FAYear.ToString().Substring(0, 4);
					else if (Qtr == "Q4")                                     strQtrEndDate = "March "     + FAYear.ToString().Substring(0, 2) + FAYear.ToString().Substring(5, 2);


					lngRowCount   = 0;
					// Each count filters by the id found above. A zero count skips that subreport
					// entirely, so this method sets no data source on it.
					lngRowCount   = (int)cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + lngBasicInfoID, J_QueryType.DirectQuery)));
					long lngDedRow = 0;
					// Deductee rows for the return. A positive value enables the per-form deductee
					// block, and the value is written out as DEDUCTEE_EXIST.
					lngDedRow   = (int)cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoID, J_QueryType.DirectQuery)));
					long lngSalRow = 0;
					// Salary rows for the return. A positive value is one of three conditions for
					// filling the salary subreport, and the value is written out as SALARY_EXIST.
					lngSalRow   = (int)cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoID, J_QueryType.DirectQuery)));

					// Each row of these arrays pairs a SQL condition with the value to output when
					// it holds, and J_SQLDBFormat with Case_End turns the rows into one
					// conditional column expression. Rows whose output is literal text such as
					// "Yes" carry "T" in the fourth column, and rows whose output is a column name
					// carry "F". Here ADDRESS_CHANGE = 1 prints Yes and 0 prints No.
					string[,] vntBooleanValues =
					{
						{"TRN_BASIC_INFO.ADDRESS_CHANGE = 1"   ,"F","Yes", "T"},
						{"TRN_BASIC_INFO.ADDRESS_CHANGE = 0"   ,"F","No" , "T"}
					};
					// Same pattern for the responsible person's address-change flag,
					// P_ADDRESS_CHANGE, which is also read from TRN_BASIC_INFO.
					string[,] vntPBooleanValues =
					{
						{"TRN_BASIC_INFO.P_ADDRESS_CHANGE = 1"  ,"F","Yes", "T"},
						{"TRN_BASIC_INFO.P_ADDRESS_CHANGE = 0"  ,"F","No" , "T"}
					};
					// Chooses between two columns rather than two words. MINISTRY_ID 5 outputs the
					// MST_MINISTRY.MINISTRY_NAME found by the left join, while MINISTRY_ID 0
					// outputs the free-text MINISTRY_OTHER column of the company row.
					string[,] vntMinistryValues =
					{
						{"TRN_COMPANY_INFO.MINISTRY_ID > 0"     ,"F","MST_MINISTRY.MINISTRY_NAME"            ,"F"},
						{"TRN_COMPANY_INFO.MINISTRY_ID = 0"     ,"F","TRN_COMPANY_INFO.MINISTRY_OTHER"       ,"F"}
					};
					// One row per return: TRN_COMPANY_INFO is linked to TRN_BASIC_INFO through
					// BASIC_INFO_ID and filtered on the id found above. Category, state and
					// responsible-person state are inner joins, so a company row whose
					// D_CATEGORY_ID, STATE_ID or P_STATE_ID has no master row yields no data. The
					// D_STATE and ministry joins are left joins and may give nulls. QTR_ENDED and
					// the three *_EXIST columns are C# values pasted in as quoted literals, so a
					// count of 3 arrives as the text '3', not as a number.
					strCompanyDetails                       = ""                                                                +
                    "SELECT  TRN_COMPANY_INFO.COMPANY_ID                                                   AS COMPANY_ID,                     TRN_COMPANY_INFO.COMPANY_NAME                                                   AS COMPANY_NAME,                     TRN_COMPANY_INFO.TAN_NO                                                         AS TAN_NO,                     TRN_COMPANY_INFO.PAN_NO                                                         AS PAN_NO,                     TRN_COMPANY_INFO.BRANCH_DIV                                                     AS BRANCH_DIV,                     TRN_COMPANY_INFO.D_CATEGORY_ID                                                  AS D_CATEGORY_ID,                     MST_CATEGORY.CATEGORY_DESCRIPTION                                               AS CATEGORY_DESCRIPTION,                     MST_CATEGORY.CATEGORY_CODE                                                      AS CATEGORY_CODE, " +
                    cmnService.J_SQLDBFormat(vntBooleanValues, J_SQLColFormat.Case_End) + "  AS ADDRESS_CHANGE,                     TRN_COMPANY_INFO.ADDRESS1                                                       AS ADDRESS1,                     TRN_COMPANY_INFO.ADDRESS2                                                       AS ADDRESS2,                     TRN_COMPANY_INFO.ADDRESS3                                                       AS ADDRESS3,                     TRN_COMPANY_INFO.ADDRESS4                                                       AS ADDRESS4,                     TRN_COMPANY_INFO.ADDRESS5                                                       AS ADDRESS5,                     TRN_COMPANY_INFO.STATE_ID                                                       AS STATE_ID,                     MST_STATE.STATE_NAME                                                            AS STATE_NAME,                     TRN_COMPANY_INFO.PIN_CODE                                                       AS PIN_CODE,                     TRN_COMPANY_INFO.STD                                                            AS STD,                     TRN_COMPANY_INFO.PHONE                                                          AS PHONE,                     TRN_COMPANY_INFO.EMAIL                                                          AS EMAIL,                     TRN_COMPANY_INFO.PERSON_NAME                                                    AS PERSON_NAME,                     TRN_COMPANY_INFO.DESIGNATION                                                    AS DESIGNATION,                     TRN_COMPANY_INFO.FATHER_NAME                                                    AS FATHER_NAME, " +
                    cmnService.J_SQLDBFormat(vntPBooleanValues, J_SQLColFormat.Case_End) + " AS P_ADDRESS_CHANGE,                     TRN_COMPANY_INFO.P_ADDRESS1                                                     AS P_ADDRESS1,                     TRN_COMPANY_INFO.P_ADDRESS2                                                     AS P_ADDRESS2,                     TRN_COMPANY_INFO.P_ADDRESS3                                                     AS P_ADDRESS3,                     TRN_COMPANY_INFO.P_ADDRESS4                                                     AS P_ADDRESS4,                     TRN_COMPANY_INFO.P_ADDRESS5                                                     AS P_ADDRESS5,                     TRN_COMPANY_INFO.P_STATE_ID                                                     AS P_STATE_ID,                     RP_STATE.STATE_NAME                                                             AS RP_STATE_NAME,                     TRN_COMPANY_INFO.P_PIN_CODE                                                     AS P_PIN_CODE,                     TRN_COMPANY_INFO.P_PHONE                                                        AS P_PHONE,                     TRN_COMPANY_INFO.P_STD                                                          AS P_STD,                     TRN_COMPANY_INFO.P_EMAIL                                                        AS P_EMAIL,                     TRN_COMPANY_INFO.P_MOBILE                                                       AS P_MOBILE,                     TRN_COMPANY_INFO.PAO_CODE                                                       AS PAO_CODE,                     TRN_COMPANY_INFO.PAO_REG_NO                                                     AS PAO_REG_NO,                     TRN_COMPANY_INFO.DDO_CODE                                                       AS DDO_CODE,                     TRN_COMPANY_INFO.DDO_REG_NO                                                     AS DDO_REG_NO,                     TRN_COMPANY_INFO.D_STATE_ID                                                     AS D_STATE_ID,                     TRN_COMPANY_INFO.AIN_NO                                                         AS AIN_NO,                      TRN_COMPANY_INFO.TAN_REG_NO                                                     AS TAN_REG_NO,                      TRN_COMPANY_INFO.ALT_STD                                                        AS ALT_STD,                      TRN_COMPANY_INFO.ALT_PHONE                                                      AS ALT_PHONE,                      TRN_COMPANY_INFO.ALT_EMAIL                                                      AS ALT_EMAIL,                      TRN_COMPANY_INFO.P_ALT_STD                                                      AS P_ALT_STD,                      TRN_COMPANY_INFO.P_ALT_PHONE                                                    AS P_ALT_PHONE,                      TRN_COMPANY_INFO.P_ALT_EMAIL                                                    AS P_ALT_EMAIL,                      D_STATE.STATE_NAME                                                              AS D_STATE_NAME,                      TRN_COMPANY_INFO.ministry_other                                                 AS ministry_other,  " +
                    cmnService.J_SQLDBFormat(vntMinistryValues, J_SQLColFormat.Case_End) + "       AS MINISTRY,                     TRN_BASIC_INFO.RECEIPT_NO                                                       AS RECEIPT_NO,                     TRN_BASIC_INFO.FORM_NO                                                          AS FORM_NO,                     TRN_BASIC_INFO.QTR                                                              AS QTR, " +
                    cmnService.J_SQLDBFormat("TRN_BASIC_INFO.DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING,                     MST_ASSESSMENT.ASST_YEAR                                                        AS ASST_YEAR,                     MST_ASSESSMENT.FA_YEAR                                                          AS FA_YEAR,                    '" + strQtrEndDate+ "'                                                            AS QTR_ENDED,                    '" + lngRowCount + "'                                                        AS CHALLAN_EXIST,                    '" + lngDedRow + "'                                                       AS DEDUCTEE_EXIST,                    '" + lngSalRow + "'                                                  AS SALARY_EXIST,                      TRN_COMPANY_INFO.P_PAN                                                          AS P_PAN              FROM    (((((((TRN_COMPANY_INFO INNER JOIN MST_CATEGORY                      ON TRN_COMPANY_INFO.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID)                      INNER JOIN MST_STATE                      ON TRN_COMPANY_INFO.STATE_ID      = MST_STATE.STATE_ID)                      INNER JOIN MST_STATE AS RP_STATE                      ON TRN_COMPANY_INFO.P_STATE_ID    = RP_STATE.STATE_ID)                      LEFT JOIN  MST_STATE AS D_STATE                      ON TRN_COMPANY_INFO.D_STATE_ID    = D_STATE.STATE_ID)                      LEFT JOIN  MST_MINISTRY                      ON TRN_COMPANY_INFO.MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID)                     INNER JOIN TRN_BASIC_INFO                      ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)                      INNER JOIN MST_ASSESSMENT                      ON MST_ASSESSMENT.ASST_ID         = TRN_BASIC_INFO.ASST_ID)              WHERE   TRN_BASIC_INFO.BASIC_INFO_ID        = " + lngBasicInfoID                        + " ";


					// crSubRptChallanDetails is bound only when the return has at least one
					// challan.
					if (lngRowCount > 0)
					{
						// In the single CHALLAN_NO column, BOOK_ENTRY 0 shows CHALLAN_NO and
						// BOOK_ENTRY 1 shows TRANSFER_VOUCHER_NO, so the report prints whichever
						// number applies to the payment.
						string[,] vntBookEntryChallanNo =
						{
							{"TRN_CHALLAN.BOOK_ENTRY = 0 "                  ,"F","TRN_CHALLAN.CHALLAN_NO"               , "F"},
							{"TRN_CHALLAN.BOOK_ENTRY = 1 "                  ,"F","TRN_CHALLAN.TRANSFER_VOUCHER_NO"      , "F"}
						};
						// MODE_OF_TDS_DEPOSIT is "B" when BOOK_ENTRY is 1 and "C" for any other
						// non-null value, because the second condition is <> 1 rather than = 0. A
						// BOOK_ENTRY of 2 would therefore print C.
						string[,] vntBookEntryChallanNoText =
						{
							{"TRN_CHALLAN.BOOK_ENTRY = 1 "                  ,"F","B"                                    , "T"},
							{"TRN_CHALLAN.BOOK_ENTRY <> 1 "                 ,"F","C"                                    , "T"}
						};


						// Challan rows take company columns from MST_COMPANY rather than
						// TRN_COMPANY_INFO. They are selected by repeating the company, year, form
						// and quarter filters, so every return matching those four values
						// contributes its challans. Section and minor head are left joins, so a
						// challan without them still appears, with null columns. Rows are ordered
						// by TRN_CHALLAN.SL_NO, and the first table of the result becomes the
						// subreport's data source.
						strChallanDetails                   = ""        +
		                "SELECT MST_COMPANY.COMPANY_ID" +
		                "                                                                           AS COMPANY_ID,        MST_COMPANY.COMPANY_NAME" +
		                "                                                                         AS COMPANY_NAME,        MST_COMPANY.TAN_NO" +
		                "                                                                               AS TAN_NO,        MST_ASSESSMENT.FA_YEAR" +
		                "                                                                           AS FA_YEAR,        TRN_CHALLAN.CHALLAN_ID" +
		                "                                                                           AS CHALLAN_ID,        TRN_BASIC_INFO.FORM_NO" +
		                "                                                                           AS FORM_NO,        TRN_BASIC_INFO.QTR" +
		                "                                                                               AS QTR,        TRN_CHALLAN.DEPOSIT_DATE" +
		                "                                                                         AS DEPOSIT_DATE,        MST_SECTION.SECTION_ID" +
		                "                                                                           AS SECTION_ID,        MST_SECTION.SECTION_NAME" +
		                "                                                                         AS SECTION_NO,        MST_SECTION.SECTION_DESCRIPTION" +
		                "                                                                  AS SECTION_DESCRIPTION,        TRN_CHALLAN.BSR_CODE" +
		                "                                                                             AS BSR_CODE, " +
                         cmnService.J_SQLDBFormat(vntBookEntryChallanNo, J_SQLColFormat.Case_End, J_ElsePart.YES) + "    AS CHALLAN_NO,        TRN_CHALLAN.CHEQUE_NO" +
		                "                                                                            AS CHEQUE_NO,        TRN_CHALLAN.TDS" +
		                "                                                                                  AS TDS,        TRN_CHALLAN.SURCHARGE" +
		                "                                                                            AS SURCHARGE,        TRN_CHALLAN.EDUCATION_CESS" +
		                "                                                                       AS EDUCATION_CESS,        TRN_CHALLAN.INTEREST" +
		                "                                                                             AS INTEREST,        TRN_CHALLAN.LATE_FEE" +
		                "                                                                             AS LATE_FEE,        TRN_CHALLAN.OTHERS" +
		                "                                                                               AS OTHERS,         TRN_CHALLAN.SL_NO" +
		                "                                                                                AS SL_NO, " +
                        "        " + cmnService.J_SQLDBFormat(vntBookEntryChallanNoText, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS MODE_OF_TDS_DEPOSIT,        MST_MINOR_HEAD.MINOR_HEAD_CODE" +
		                "                                                                   AS MINOR_HEAD,        MST_MINOR_HEAD.MINOR_HEAD_DESC" +
		                "                                                                   AS MINOR_HEAD_DETAILS,        TRN_CHALLAN.TOT_TAX" +
		                "                                                                              AS TOT_TAX,        MST_COMPANY.PERSON_NAME" +
		                "                                                                          AS PERSON_NAME,        MST_COMPANY.DESIGNATION" +
		                "                                                                          AS DESIGNATION,        MST_COMPANY.ADDRESS3" +
		                "                                                                           AS P_ADDRESS3  " +

		                "FROM   " +
		                "(((((TRN_CHALLAN" +
		                "              INNER JOIN TRN_BASIC_INFO" +
		                "                      ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID)" +
		                "             INNER JOIN MST_COMPANY" +
		                "                     ON TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID)" +
		                "            INNER JOIN MST_ASSESSMENT" +
		                "                    ON TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID)" +
		                "           LEFT JOIN MST_SECTION" +
		                "                  ON TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID)" +
		                "          LEFT JOIN MST_MINOR_HEAD" +
		                "                 ON TRN_CHALLAN.MINOR_HEAD_ID = MST_MINOR_HEAD.MINOR_HEAD_ID)" +
		                "  WHERE  TRN_BASIC_INFO.COMPANY_ID    = " + CompanyID +
		                " AND    TRN_BASIC_INFO.ASST_ID       = " + FAYearID +
		                " AND    TRN_BASIC_INFO.FORM_NO       ='" + FormNo + "'" +
		                " AND    TRN_BASIC_INFO.QTR           ='" + Qtr + "'" +
		                " ORDER BY TRN_CHALLAN.SL_NO ";
						((ReportDocument)rptcls).OpenSubreport("crSubRptChallanDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strChallanDetails).Tables[0]);
					}
					// The deductee block runs only when the return has deductee rows. At most one
					// of the 24Q, 26Q and 27Q/27EQ branches inside matches a given FormNo, and any
					// other form code binds nothing here.
					if (lngDedRow > 0)
					{
						// Outputs the literal label TRANSFER_VOUCHER_NO or CHALLAN_NO, marked "T"
						// as text, as CHALLAN_NO_TEXT, so each row states which kind of number its
						// CHALLAN_NO column holds.
						string[,] vntTransferVoucherNo =
						{
							{"TRN_CHALLAN.BOOK_ENTRY = 1 "          ,"F","TRANSFER_VOUCHER_NO"                  , "T"},
							{"TRN_CHALLAN.BOOK_ENTRY = 0 "          ,"F","CHALLAN_NO"                           , "T"}
						};
						// Unlike the other arrays, these conditions are bare fragments such as
						// ='G', with "T" in the second column. They are used with the overload
						// that also takes a column name, MST_EMPLOYEE.CATEGORY, so category letter
						// G becomes "G - General" and O becomes "O - Very Senior Citizen". Only
						// the 24Q branch uses this array; the other forms read DEDUCTEE_CODE
						// straight from MST_DEDUCTEE.
						string[,] vntDeducteeCodeValues =
						{
							{"='G'"                                 ,"T","G - General"                          , "T"},
							{"='W'"                                 ,"T","W - Female"                           , "T"},
							{"='S'"                                 ,"T","S - Senior Citizen"                   , "T"},
							{"='O'"                                 ,"T","O - Very Senior Citizen"              , "T"},
							{"=''"                                  ,"T",""                                     , "T"},
						};

						// Same bare-fragment style for GROSSING_UP_INDICATOR: Y prints Yes and N
						// prints nothing.
						string[,] vntGrossingUpIndicator =
						{
							{"='Y'"                                 ,"T","Yes","T"},
							{"='N'"                                 ,"T","","T"}

						};
						// Lets one report column carry different data per form. For 27Q the output
						// is itself the grossing-up expression built by the nested J_SQLDBFormat
						// call, so that row is marked "F" as an expression. For 27EQ it is
						// TOT_VALUE_PURCHASE, and the 26Q and 24Q rows are empty text values. The
						// nested call runs while this array is initialised, so its SQL is already
						// fixed when the outer call reads the array.
						string[,] vntGrossingUpIndicator_TotValuePurchase =
						{
							{"TRN_BASIC_INFO.FORM_NO = '27Q'"       ,"F", cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR", J_SQLColFormat.Case_End, vntGrossingUpIndicator)  ,"F"},
							{"TRN_BASIC_INFO.FORM_NO = '27EQ'"       ,"F", "TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE" ,"F"},
							{"TRN_BASIC_INFO.FORM_NO = '26Q'"        ,"F", "", "T"},
							{"TRN_BASIC_INFO.FORM_NO = '24Q'"        ,"F", "", "T"}
						};
						// CASH_BOOK_ENTRY 1 prints Y and 0 prints N.
						string[,] vntcashBookEntry =
						{
							{"TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1",   "F","Y"         ,"T"},
							{"TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0",   "F","N"         ,"T"}
						};
						// Same conditions and outputs as the challan section's array, declared
						// again for the deductee queries: BOOK_ENTRY 0 selects CHALLAN_NO and 1
						// selects TRANSFER_VOUCHER_NO.
						string[,] vntbookEntryChallanNo =
						{
							{"TRN_CHALLAN.BOOK_ENTRY = 0 "                ,"F","TRN_CHALLAN.CHALLAN_NO"  ,"F"},
							{"TRN_CHALLAN.BOOK_ENTRY = 1 "                ,"F","TRN_CHALLAN.TRANSFER_VOUCHER_NO","F"}
						};




						// For 24Q the deductees are employees, so TRN_DEDUCTEE_DETAILS.PARTY_ID is
						// joined to MST_EMPLOYEE instead of MST_DEDUCTEE, and the result goes to
						// crSubRptEmployeeDetails.
						if (FormNo == "24Q")
                        {

							// One row per deductee entry, with its challan's columns repeated on
							// each row. Deductee details are inner-joined on CHALLAN_ID, so
							// challans without deductees are absent. The inner joins to the
							// deductee section, employee and MST_CATEGORY drop rows that lack
							// those matches, while the challan section and reason are left joins.
							// The form filter is the literal '24Q'. Sorting by challan SL_NO,
							// CHALLAN_ID, deductee SL_NO and DEDUCTEE_DETAIL_ID keeps each
							// challan's deductees together in a fixed order. Only this branch
							// passes J_ElsePart.YES for the two challan-number columns.
							strPEmployeeDetails =     ""                                              +
		                    "SELECT MST_COMPANY.COMPANY_ID                 AS COMPANY_ID,                     MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME,                     MST_COMPANY.TAN_NO                        AS TAN_NO,                     TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID, " +
		                    "                    " + cmnService.J_SQLDBFormat(vntbookEntryChallanNo, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CHALLAN_NO, " +
							"                    " + cmnService.J_SQLDBFormat(vntTransferVoucherNo, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CHALLAN_NO_TEXT,                     TRN_CHALLAN.BSR_CODE                      AS BSR_CODE,                     TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE,                     TRN_CHALLAN.CTRL_TOT_TAX                  AS TOTAL_TDS,                     TRN_CHALLAN.INTEREST_ALLOCATED            AS INTEREST_ALLOCATED,                     TRN_CHALLAN.OTHERS_ALLOCATED              AS OTHERS_ALLOCATED,                     TRN_CHALLAN.TOT_TAX                       AS TOTAL_ABOVE,                     MST_EMPLOYEE.EMPLOYEE_ID                  AS DEDUCTEE_ID,                     MST_EMPLOYEE.EMPLOYEE_NAME                AS DEDUCTEE_NAME,                     MST_EMPLOYEE.EMPLOYEE_REF                 AS EMPLOYEE_REF,                     MST_EMPLOYEE.EMPLOYEE_PAN                 AS DEDUCTEE_PAN,                     TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO,                     TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE,                     TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE,                     MST_SECTION.SECTION_NO                    AS SECTION_NO,                     TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT,                     TRN_DEDUCTEE_DETAILS.RATE                 AS RATE,                     TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT,                     TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT,                     TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT,                     TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT,                     TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,                     TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG  AS NON_DEDUCTION_FLAG,                     MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR,                     TRN_BASIC_INFO.FORM_NO                    AS FORM_NO,                     TRN_BASIC_INFO.QTR                        AS QTR, " +
		                    "                    " + cmnService.J_SQLDBFormat("MST_EMPLOYEE.CATEGORY", J_SQLColFormat.Case_End, vntDeducteeCodeValues) + " AS DEDUCTEE_CODE," +
							"                    " + cmnService.J_SQLDBFormat(vntcashBookEntry, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY," +
							"                    " + cmnService.J_SQLDBFormat(vntGrossingUpIndicator_TotValuePurchase, J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE, " +
                            "                    TRN_CHALLAN.TDS                 AS TDS,                     TRN_CHALLAN.SURCHARGE           AS SURCHARGE,                     TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS,                     TRN_CHALLAN.OTHERS              AS OTHERS,                     TRN_CHALLAN.INTEREST            AS INTEREST,                     MST_COMPANY.PERSON_NAME         AS PERSON_NAME,                     MST_COMPANY.DESIGNATION         AS DESIGNATION,                     MST_COMPANY.ADDRESS3          AS P_ADDRESS3,                     DD_MST_SECTION.SECTION_NO       AS SECTION_NO_DD,                     TRN_DEDUCTEE_DETAILS.REASON_ID  AS REASON_ID,                     TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO  AS CERTIFICATE_NO,                     MST_REASON.REASON               AS REASON,                     MST_REASON.DESCRIPTION          AS REASON_DESCRIPTION  " +

		                    "FROM" +
		                    "(((((((((TRN_CHALLAN " +
		                    "              INNER JOIN TRN_DEDUCTEE_DETAILS" +
		                    "                      ON TRN_CHALLAN.challan_id = TRN_DEDUCTEE_DETAILS.challan_id)" +
		                    "             INNER JOIN MST_SECTION as DD_MST_SECTION" +
		                    "                     ON DD_MST_SECTION.section_id =TRN_DEDUCTEE_DETAILS.section_id)" +
		                    "            INNER JOIN MST_EMPLOYEE" +
		                    "                    ON TRN_DEDUCTEE_DETAILS.party_id =MST_EMPLOYEE.employee_id)" +
		                    "           INNER JOIN TRN_BASIC_INFO" +
		                    "                   ON TRN_BASIC_INFO.basic_info_id = TRN_CHALLAN.basic_info_id)" +
		                    "          INNER JOIN MST_COMPANY" +
		                    "                  ON TRN_BASIC_INFO.company_id = MST_COMPANY.company_id)" +
		                    "         INNER JOIN MST_ASSESSMENT" +
		                    "                 ON TRN_BASIC_INFO.asst_id = MST_ASSESSMENT.asst_id)" +
		                    "        INNER JOIN MST_CATEGORY" +
		                    "                ON MST_CATEGORY.category_id = MST_COMPANY.d_category_id)" +
		                    "       LEFT JOIN MST_SECTION" +
		                    "              ON TRN_CHALLAN.section_id = MST_SECTION.section_id)" +
		                    "      LEFT JOIN MST_REASON" +
		                    "             ON TRN_DEDUCTEE_DETAILS.reason_id = MST_REASON.reason_id)" +
		                    "  WHERE  TRN_BASIC_INFO.COMPANY_ID          = " + CompanyID +
		                    "  AND    TRN_BASIC_INFO.ASST_ID             = " + FAYearID +
		                    "  AND    TRN_BASIC_INFO.FORM_NO             ='24Q'" +
		                    "  AND    TRN_BASIC_INFO.QTR                 ='" + Qtr + "'" +
		                    "  ORDER BY TRN_CHALLAN.SL_NO,  " +
		                    "           TRN_CHALLAN.CHALLAN_ID,   " +
		                    "           TRN_DEDUCTEE_DETAILS.SL_NO,  " +
		                    "           TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID " ;
							((ReportDocument)rptcls).OpenSubreport("crSubRptEmployeeDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strPEmployeeDetails).Tables[0]);
						}
						// 26Q deductees come from MST_DEDUCTEE, and the result binds
						// crSubRptDeductee_Details_26Q.
						if (FormNo == "26Q")
						{
							// The join chain starts from TRN_CHALLAN left-joined to its section.
							// It then inner-joins deductee details, deductee section,
							// MST_DEDUCTEE, basic info, company, assessment and category, with the
							// reason left-joined. Rows are sorted only by deductee SL_NO, so
							// entries under different challans interleave by serial number.
							// QTR_END_DATE comes from TdsMan.T_ReturnQuarterEndDate applied to the
							// text of cmbCombo4 and cmbCombo2, not from the method's parameters,
							// and is pasted in as a quoted literal.
							strPEmployeeDetails =         ""                                              +
                            "SELECT MST_COMPANY.COMPANY_ID                     AS COMPANY_ID,                    MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME,                    MST_COMPANY.TAN_NO                        AS TAN_NO,                    TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID, " +
		                    "                   " + cmnService.J_SQLDBFormat(vntbookEntryChallanNo, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, " +
                            "                   " + cmnService.J_SQLDBFormat(vntTransferVoucherNo, J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT,                    TRN_CHALLAN.BSR_CODE                      AS BSR_CODE,                    TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE,                    MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID,                    MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME,                    MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN,                    MST_DEDUCTEE.DEDUCTEE_REF                 AS DEDUCTEE_REF,                     TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE,                    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE,                    MST_SECTION.SECTION_NO                    AS SECTION_NO,                    TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO,                    TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT,                    TRN_DEDUCTEE_DETAILS.RATE                 AS RATE,                    TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT,                    TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT,                    TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT,                    TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT,                    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,                    TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG,                    MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR,                    TRN_BASIC_INFO.FORM_NO                    AS FORM_NO,                    TRN_BASIC_INFO.QTR                        AS QTR,                    MST_DEDUCTEE.DEDUCTEE_CODE                AS DEDUCTEE_CODE,  " +
		                    "                   " + cmnService.J_SQLDBFormat(vntcashBookEntry, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY,  " +
		                    "                   " + cmnService.J_SQLDBFormat(vntGrossingUpIndicator_TotValuePurchase, J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE,                    TRN_CHALLAN.TDS                           AS TDS,                    TRN_CHALLAN.SURCHARGE                     AS SURCHARGE,                    TRN_CHALLAN.EDUCATION_CESS                AS EDUCATION_CESS,                    TRN_CHALLAN.OTHERS                        AS OTHERS,                    TRN_CHALLAN.INTEREST                      AS INTEREST,                    TRN_CHALLAN.CTRL_TOT_TAX                  AS TOTAL_TDS,                    TRN_CHALLAN.INTEREST_ALLOCATED            AS INTEREST_ALLOCATED,                    TRN_CHALLAN.OTHERS_ALLOCATED              AS OTHERS_ALLOCATED,                    TRN_CHALLAN.TOT_TAX                       AS TOTAL_ABOVE,                    MST_COMPANY.PERSON_NAME                   AS PERSON_NAME,                    MST_COMPANY.DESIGNATION                   AS DESIGNATION,                    MST_COMPANY.ADDRESS3                    AS P_ADDRESS3,                   '" + TdsMan.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text) + "' " +
		                    "                  AS QTR_END_DATE,                    DD_MST_SECTION.SECTION_NO                 AS SECTION_NO_DD,                     TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO       AS CERTIFICATE_NO,                     TRN_DEDUCTEE_DETAILS.reason_id            AS REASON_ID,                     MST_REASON.REASON                         AS REASON,                     MST_REASON.description                    AS DESCRIPTION  " +
		                    "FROM" +
		                    "(((((((((TRN_CHALLAN LEFT JOIN MST_SECTION" +
		                    "              ON     TRN_CHALLAN.SECTION_ID       = MST_SECTION.SECTION_ID)" +
		                    "            INNER JOIN TRN_DEDUCTEE_DETAILS" +
		                    "              ON     TRN_CHALLAN.CHALLAN_ID       = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
		                    "           INNER JOIN MST_SECTION AS DD_MST_SECTION" +
		                    "              ON     DD_MST_SECTION.SECTION_ID       = TRN_DEDUCTEE_DETAILS.SECTION_ID)" +
		                    "          INNER JOIN MST_DEDUCTEE" +
		                    "              ON     TRN_DEDUCTEE_DETAILS.PARTY_ID= MST_DEDUCTEE.DEDUCTEE_ID)" +
		                    "         INNER JOIN TRN_BASIC_INFO" +
		                    "              ON     TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID)" +
		                    "        INNER JOIN MST_COMPANY" +
		                    "              ON     TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID)" +
		                    "       INNER JOIN MST_ASSESSMENT" +
		                    "              ON     TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID)" +
		                    "      INNER JOIN MST_CATEGORY" +
		                    "              ON     MST_CATEGORY.CATEGORY_ID     = MST_COMPANY.D_CATEGORY_ID)" +
		                    "      LEFT JOIN MST_REASON" +
		                    "              ON TRN_DEDUCTEE_DETAILS.REASON_ID=MST_REASON.REASON_ID)" +
		                    "  WHERE  TRN_BASIC_INFO.COMPANY_ID          = " + CompanyID +
		                    "  AND    TRN_BASIC_INFO.ASST_ID             = " + FAYearID +
		                    "  AND    TRN_BASIC_INFO.FORM_NO             ='" + FormNo + "'" +
		                    "  AND    TRN_BASIC_INFO.QTR                 ='" + Qtr + "'" +
		                    "  ORDER BY TRN_DEDUCTEE_DETAILS.SL_NO" ;
							((ReportDocument)rptcls).OpenSubreport("crSubRptDeductee_Details_26Q").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strPEmployeeDetails).Tables[0]);
						}

						// 27Q and 27EQ share one query that adds TDS-applicability, remittance and
						// country columns; only the target subreport differs.
						if (FormNo == "27Q" || FormNo == "27EQ")
						{
							// Extends the 26Q join chain with left joins to MST_TDS_APPLICABILITY,
							// MST_REMITTANCE and MST_COUNTRY, so entries without those ids still
							// appear, with null descriptions. The run of opening parentheses after
							// FROM must equal the number of joins, each closed on its ON line.
							// Adding or removing a join means changing both that run and the
							// closing parenthesis, or the SQL will not parse.
							strPEmployeeDetails =         ""                                              +
                            "SELECT MST_COMPANY.COMPANY_ID                                                                AS COMPANY_ID,                    MST_COMPANY.COMPANY_NAME                                                         AS COMPANY_NAME,                    MST_COMPANY.TAN_NO                                                               AS TAN_NO,                    TRN_CHALLAN.CHALLAN_ID                                                           AS CHALLAN_ID, " +
		                    "                   " + cmnService.J_SQLDBFormat(vntbookEntryChallanNo, J_SQLColFormat.Case_End) + "    AS CHALLAN_NO, " +
                            "                   " + cmnService.J_SQLDBFormat(vntTransferVoucherNo, J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT,                    TRN_CHALLAN.BSR_CODE                                                             AS BSR_CODE,                    TRN_CHALLAN.DEPOSIT_DATE                                                         AS DEPOSIT_DATE,                    MST_DEDUCTEE.DEDUCTEE_ID                                                         AS DEDUCTEE_ID,                    MST_DEDUCTEE.DEDUCTEE_NAME                                                       AS DEDUCTEE_NAME,                    MST_DEDUCTEE.DEDUCTEE_PAN                                                        AS DEDUCTEE_PAN,                    TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE                                               AS DEDUCTED_DATE,                    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE                                                AS PAYMENT_DATE,                    MST_SECTION.SECTION_NO                                                           AS SECTION_NO,                    TRN_DEDUCTEE_DETAILS.SL_NO                                                       AS SL_NO,                    TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT                                              AS PAYMENT_AMOUNT,                    TRN_DEDUCTEE_DETAILS.RATE                                                        AS RATE,                    TRN_DEDUCTEE_DETAILS.TAX_AMOUNT                                                  AS TAX_AMOUNT,                    TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT                                            AS SURCHARGE_AMOUNT,                    TRN_DEDUCTEE_DETAILS.CESS_AMOUNT                                                 AS CESS_AMOUNT,                    TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT                                                AS TOTAL_AMOUNT,                    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT                                        AS TAX_DEPOSITED_AMOUNT,                    TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG                                          AS NON_DEDUCTION_FLAG,                    MST_ASSESSMENT.FA_YEAR                                                           AS FA_YEAR,                    TRN_BASIC_INFO.FORM_NO                                                           AS FORM_NO,                    TRN_BASIC_INFO.QTR                                                               AS QTR,                    MST_DEDUCTEE.DEDUCTEE_CODE                                                       AS DEDUCTEE_CODE,  " +
		                    "                   " + cmnService.J_SQLDBFormat(vntcashBookEntry, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY,  " +
                            "                   " + cmnService.J_SQLDBFormat(vntGrossingUpIndicator_TotValuePurchase, J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE,                    TRN_CHALLAN.TDS                                                                  AS TDS,                    TRN_CHALLAN.SURCHARGE                                                            AS SURCHARGE,                    TRN_CHALLAN.EDUCATION_CESS                                                       AS EDUCATION_CESS,                    TRN_CHALLAN.OTHERS                                                               AS OTHERS,                    TRN_CHALLAN.INTEREST                                                             AS INTEREST,                    TRN_CHALLAN.CTRL_TOT_TAX                                                         AS TOTAL_TDS,                    TRN_CHALLAN.INTEREST_ALLOCATED                                                   AS INTEREST_ALLOCATED,                    TRN_CHALLAN.OTHERS_ALLOCATED                                                     AS OTHERS_ALLOCATED,                    TRN_CHALLAN.TOT_TAX                                                              AS TOTAL_ABOVE,                    MST_COMPANY.PERSON_NAME                                                          AS PERSON_NAME,                    MST_COMPANY.DESIGNATION                                                          AS DESIGNATION,                    MST_COMPANY.P_ADDRESS3                                                           AS P_ADDRESS3,                   '" + TdsMan.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text) + "' " +
		                    "                  AS QTR_END_DATE,                    DD_MST_SECTION.SECTION_NO                                                        AS SECTION_NO_DD,                     TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO                                              AS CERTIFICATE_NO,                     TRN_DEDUCTEE_DETAILS.REASON_ID                                                   AS REASON_ID,                     TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID                                        AS TDS_APPLICABILITY_ID,                     MST_TDS_APPLICABILITY.TDS_APPLICABILITY_CODE                                     AS TDS_APPLICABILITY_CODE,                     TRN_DEDUCTEE_DETAILS.REMITTANCE_ID                                               AS REMITTANCE_ID,                     MST_REMITTANCE.REMITTANCE_DESC                                                   AS REMITTANCE_DESC,                     TRN_DEDUCTEE_DETAILS.UNIQUE_ACKN                                                 AS UNIQUE_ACKN,                     TRN_DEDUCTEE_DETAILS.COUNTRY_ID                                                  AS COUNTRY_ID,                     MST_COUNTRY.COUNTRY_DESC                                                         AS COUNTRY_DESC,                     TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE                                          AS TOT_VALUE_PURCHASE,                     MST_REASON.REASON                                                                AS REASON,                     MST_REASON.DESCRIPTION                                                           AS DESCRIPTION  " +

		                    "FROM" +
		                    "((((((((((((TRN_CHALLAN LEFT JOIN MST_SECTION" +
		                    "              ON     TRN_CHALLAN.SECTION_ID       = MST_SECTION.SECTION_ID)" +
		                    "            INNER JOIN TRN_DEDUCTEE_DETAILS" +
		                    "              ON     TRN_CHALLAN.CHALLAN_ID       = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
		                    "           INNER JOIN MST_SECTION as DD_MST_SECTION" +
		                    "              ON     DD_MST_SECTION.SECTION_ID       = TRN_DEDUCTEE_DETAILS.SECTION_ID)" +
		                    "          INNER JOIN MST_DEDUCTEE" +
		                    "              ON     TRN_DEDUCTEE_DETAILS.PARTY_ID= MST_DEDUCTEE.DEDUCTEE_ID)" +
		                    "         INNER JOIN TRN_BASIC_INFO" +
		                    "              ON     TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID)" +
		                    "        INNER JOIN MST_COMPANY" +
		                    "              ON     TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID)" +
		                    "       INNER JOIN MST_ASSESSMENT" +
		                    "              ON     TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID)" +
		                    "      INNER JOIN MST_CATEGORY" +
		                    "              ON     MST_CATEGORY.CATEGORY_ID     = MST_COMPANY.D_CATEGORY_ID)" +
		                    "      LEFT JOIN MST_REASON" +
		                    "              ON     TRN_DEDUCTEE_DETAILS.REASON_ID=MST_REASON.REASON_ID) " +
		                    "       LEFT JOIN MST_TDS_APPLICABILITY" +
		                    "              ON     TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID=MST_TDS_APPLICABILITY.TDS_APPLICABILITY_ID) " +
		                    "       LEFT JOIN MST_REMITTANCE" +
		                    "              ON     TRN_DEDUCTEE_DETAILS.REMITTANCE_ID=MST_REMITTANCE.REMITTANCE_ID) " +
		                    "       LEFT JOIN MST_COUNTRY" +
		                    "              ON     TRN_DEDUCTEE_DETAILS.COUNTRY_ID=MST_COUNTRY.COUNTRY_ID)" +
		                    "  WHERE  TRN_BASIC_INFO.COMPANY_ID          = " + CompanyID +
		                    "  AND    TRN_BASIC_INFO.ASST_ID             = " + FAYearID +
		                    "  AND    TRN_BASIC_INFO.FORM_NO             ='" + FormNo + "'" +
		                    "  AND    TRN_BASIC_INFO.QTR                 ='" + Qtr + "'" +
		                    "  ORDER BY TRN_DEDUCTEE_DETAILS.SL_NO" ;
							// The subreport name is picked from FormNo; the query string is the
							// same for both forms.
							if (FormNo == "27Q")
							{
								((ReportDocument)rptcls).OpenSubreport("crSubRptDeductee_Details_27Q").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strPEmployeeDetails).Tables[0]);
							}
							else if (FormNo == "27EQ")
							{
								((ReportDocument)rptcls).OpenSubreport("crSubRptDeductee_Details_27EQ").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strPEmployeeDetails).Tables[0]);
							}
						}
					}

					// The lookup lists from here on are bound for every found return, whatever the
					// counts; this one lists all deductor categories ordered by code.
					strCategoryList                            = ""                                            +
		            "SELECT CATEGORY_ID               ,           CATEGORY_CODE        ,           CATEGORY_DESCRIPTION      FROM   MST_CATEGORY      ORDER BY CATEGORY_CODE " ;
		            ((ReportDocument)rptcls).OpenSubreport("crSubRptDeductorCategory").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strCategoryList).Tables[0]);

					// Sections are limited to the current form through MST_SECTION.FORM_NAME,
					// using the quote-doubled FormNo. The base string stops before ORDER BY so
					// that an extra AND condition can still follow.
					strSectionList     =     ""                                              +
		            "     SELECT  SECTION_ID           ,             FORM_NAME            ,             SECTION_TYPE         ,             SECTION_NAME         ,             SECTION_NO           ,             SECTION_DESCRIPTION  ,             ASST_ID              ,             VALID_UPTO_ASST_ID        FROM   MST_SECTION      WHERE  FORM_NAME = '" + FormNo + "' ";
					// For 26Q returns with FAYearID above 7, section 194I is left out of the list.
					// For other forms, or for ids of 7 or less, every section of the form is
					// listed.
					if (FAYearID > 7 && FormNo =="26Q")
					{
						strSectionList = strSectionList     +
						"     AND    SECTION_NO <> '194I' " ;
					}
					// ORDER BY must come last in the statement, so it is appended only after the
					// optional AND clause.
					strSectionList = strSectionList     +
					"     ORDER BY SECTION_NO " ;
					((ReportDocument)rptcls).OpenSubreport("crSubRptSectionDetail").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSectionList).Tables[0]);

					// Remarks for deductions are limited to the current form's rows in MST_REASON
					// and sorted by REASON.
					strReasonList  = ""                                            +
		            "SELECT REASON_ID             ,             FORM_NO               ,             REASON                ,             DESCRIPTION           ,             CERTIFICATE_REQD      ,             CERTIFICATE_NOT_ALLOWED      FROM   MST_REASON      WHERE  FORM_NO = '" + FormNo + "'      ORDER BY REASON";
		            ((ReportDocument)rptcls).OpenSubreport("crSubRptRemarksForDeductions").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strReasonList).Tables[0]);

					// Only remittance types with INACTIVE_FLAG = 0 are listed, sorted by
					// description. This list is bound for every form, not just 27Q and 27EQ.
					strRemittanceList =     ""                                            +
		            "SELECT REMITTANCE_ID         ,             REMITTANCE_DESC       ,             REMITTANCE_CODE       ,             INACTIVE_FLAG                FROM   MST_REMITTANCE      WHERE  INACTIVE_FLAG = 0     ORDER BY REMITTANCE_DESC";
		            ((ReportDocument)rptcls).OpenSubreport("crSubRptRemittance").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strRemittanceList).Tables[0]);

                    // All countries, sorted by description; this list is also bound whatever the
                    // form.
                    strCountryList =     ""                                            +
		            "SELECT COUNTRY_ID     ,             COUNTRY_DESC   ,             COUNTRY_CODE          FROM   MST_COUNTRY      ORDER BY COUNTRY_DESC";
                    ((ReportDocument)rptcls).OpenSubreport("crSubRptCountry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strCountryList).Tables[0]);

                    // TAX_DEDUCTED_HIGHER_RATE 1 prints Yes and 0 prints No; this call also passes
                    // J_ElsePart.YES.
                    string[,] vntTaxDedHighRate =
						{
							{"TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 1"   ,"F","Yes", "T"},
							{"TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 0"   ,"F","No" , "T"}
						};
					// Uses comma-separated tables with the join conditions in the WHERE clause.
					// The string is left open after FROM, and one of the two WHERE clauses below
					// completes it. FROM_DATE and TO_DATE are selected twice: once through
					// J_SQLDBFormat with DateFormatDDMMYYYY under those aliases, and once as the
					// raw columns. FAYEAR is the method's FAYear text pasted in as a literal.
					strSalaryDetails   =     ""                                               +
                    "SELECT MST_COMPANY.COMPANY_ID,                    MST_COMPANY.COMPANY_NAME,                    MST_COMPANY.TAN_NO,                    MST_COMPANY.PAN_NO,                    TRN_BASIC_INFO.QTR,                    TRN_BASIC_INFO.FORM_NO,                    MST_EMPLOYEE.EMPLOYEE_ID,                    MST_EMPLOYEE.EMPLOYEE_NAME,                    MST_EMPLOYEE.EMPLOYEE_PAN,                    MST_EMPLOYEE.CATEGORY,                   " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE,                   " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE,                    TRN_SALARY_DETAILS.SALARY_DETAILS_ID,                     TRN_SALARY_DETAILS.BASIC_INFO_ID,                     TRN_SALARY_DETAILS.EMPLOYEE_ID,                     TRN_SALARY_DETAILS.FROM_DATE,                     TRN_SALARY_DETAILS.TO_DATE,                     TRN_SALARY_DETAILS.TS_GS_SEC_17_1,                     TRN_SALARY_DETAILS.TS_GS_SEC_17_2,                     TRN_SALARY_DETAILS.TS_GS_SEC_17_3,                     TRN_SALARY_DETAILS.TS_GS_TOTAL,                     TRN_SALARY_DETAILS.TS_LA_ITEM_1_DESC,                     TRN_SALARY_DETAILS.TS_LA_ITEM_1,                     TRN_SALARY_DETAILS.TS_LA_ITEM_2_DESC,                     TRN_SALARY_DETAILS.TS_LA_ITEM_2,                     TRN_SALARY_DETAILS.TS_LA_TOTAL,                     TRN_SALARY_DETAILS.TS_BALANCE,                     TRN_SALARY_DETAILS.US_16_EA,                     TRN_SALARY_DETAILS.US_16_TE,                     TRN_SALARY_DETAILS.US_16_AGGREGATE,                     TRN_SALARY_DETAILS.INCOME_CHARGEABLE,                     TRN_SALARY_DETAILS.AIS_ITEM_1_DESC,                     TRN_SALARY_DETAILS.AIS_ITEM_1,                     TRN_SALARY_DETAILS.AIS_ITEM_2_DESC,                     TRN_SALARY_DETAILS.AIS_ITEM_2,                     TRN_SALARY_DETAILS.AIS_ITEM_3_DESC,                     TRN_SALARY_DETAILS.AIS_ITEM_3,                     TRN_SALARY_DETAILS.AIS_ITEM_4_DESC,                     TRN_SALARY_DETAILS.AIS_ITEM_4,                     TRN_SALARY_DETAILS.AIS_Total,                     TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_1_DESC,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_1,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_2_DESC,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_2,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_3_DESC,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_3,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_4_DESC,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_4,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_5_DESC,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_5,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_6_DESC,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_6,                     TRN_SALARY_DETAILS.CVIA_SEC80C_GROSS_TOTAL,                     TRN_SALARY_DETAILS.CVIA_SEC80C_DED_TOTAL,                     TRN_SALARY_DETAILS.CVIA_SEC80CCC_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_SEC80CCC_DED_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_SEC80CCD_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_SEC80CCD_DED_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_1_DESC,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_1_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_1_QUAL_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_1_DED_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_2_DESC,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_2_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_2_QUAL_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_2_DED_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_3_DESC,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_3_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_3_QUAL_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_3_DED_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_4_DESC,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_4_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_4_QUAL_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_4_DED_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_5_DESC,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_5_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_5_QUAL_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_5_DED_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL,                     TRN_SALARY_DETAILS.CVIA_DED_TOTAL,                     TRN_SALARY_DETAILS.TOTAL_INCOME,                     TRN_SALARY_DETAILS.TAX_TOTAL_INCOME,                     TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME,                     TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME,                     TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE,                     TRN_SALARY_DETAILS.US_89_LESS,                     TRN_SALARY_DETAILS.TAX_PAYABLE,                     TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED,                     TRN_SALARY_DETAILS.SHORTFALL_TAX,                     TRN_SALARY_DETAILS.ENTRY_MODE,                     TRN_SALARY_DETAILS.SL_NO,                     TRN_SALARY_DETAILS.CVIA_SEC80CCF_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT,                     TRN_SALARY_DETAILS.TS_LA_ITEM_3_DESC,                     TRN_SALARY_DETAILS.TS_LA_ITEM_3,                     TRN_SALARY_DETAILS.TS_LA_ITEM_4_DESC,                     TRN_SALARY_DETAILS.TS_LA_ITEM_4,                     TRN_SALARY_DETAILS.TS_LA_ITEM_5_DESC,                     TRN_SALARY_DETAILS.TS_LA_ITEM_5,                     TRN_SALARY_DETAILS.CVIA_SEC80CCG_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT,                     TRN_SALARY_DETAILS.TAXABLE_AMOUNT,                     TRN_SALARY_DETAILS.REPORTED_TAXABLE_AMOUNT,                     TRN_SALARY_DETAILS.TOTAL_TAX_DEDUCTED_AMOUNT,                     TRN_SALARY_DETAILS.PREVIOUS_TAX_DEDUCTED_TOTAL,                   " + cmnService.J_SQLDBFormat(vntTaxDedHighRate, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS TAX_DEDUCTED_HIGHER_RATE,                     TRN_SALARY_DETAILS.LANDLORD_1_PAN,                      TRN_SALARY_DETAILS.LENDER_1_PAN,                      TRN_SALARY_DETAILS.US_16_IA,                      TRN_SALARY_DETAILS.AIS_TOTAL,                      TRN_SALARY_DETAILS.SEC10_5_AMOUNT,                      TRN_SALARY_DETAILS.SEC10_10_AMOUNT,                      TRN_SALARY_DETAILS.SEC10_10A_AMOUNT,                      TRN_SALARY_DETAILS.SEC10_10AA_AMOUNT,                      TRN_SALARY_DETAILS.SEC10_13A_AMOUNT,                      TRN_SALARY_DETAILS.SEC10_TOTAL_AMOUNT,                      TRN_SALARY_DETAILS.CVIA_SEC80C_DED_TOTAL,                      TRN_SALARY_DETAILS.REBATE_US_87A_AMOUNT,                      TRN_SALARY_DETAILS.CVIA_SEC80CCD_DED_AMOUNT,                      TRN_SALARY_DETAILS.CVIA_SEC80CCC_DED_AMOUNT " +
                    ",                     TRN_SALARY_DETAILS.CVIA_SEC80CCD_1B_DED_AMOUNT " +
                    ",                     TRN_SALARY_DETAILS.CVIA_SEC80CCD_2_DED_AMOUNT " +
                    ",                     TRN_SALARY_DETAILS.CVIA_SEC80D_DED_AMOUNT " +
                    ",                     TRN_SALARY_DETAILS.CVIA_SEC80E_DED_AMOUNT " +
                    ",                     TRN_SALARY_DETAILS.CVIA_SEC80G_DED_AMOUNT " +
                    ",                     TRN_SALARY_DETAILS.CVIA_SEC80TTA_DED_AMOUNT" +
                    ",                     TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL " +
                    ",                     TRN_SALARY_DETAILS.CVIA_DED_TOTAL " +
                    ",                    '" + FAYear + "'                AS FAYEAR,                    MST_COMPANY.PERSON_NAME         AS PERSON_NAME,                    MST_COMPANY.DESIGNATION         AS DESIGNATION,                    MST_COMPANY.ADDRESS3          AS P_ADDRESS3  " +

		           "FROM   MST_COMPANY,                    MST_EMPLOYEE,                    TRN_BASIC_INFO,                    TRN_SALARY_DETAILS" ;
					// Salary rows are fetched only for a 24Q Q4 return that has salary rows. In
					// that case the filter is company and ASST_ID, not the return id, form or
					// quarter. Salary rows from every TRN_BASIC_INFO row of that company and year
					// are therefore included, ordered by SL_NO.
					if (FormNo == "24Q" && Qtr == "Q4" && lngSalRow > 0)
                    {
						strSalaryDetails = strSalaryDetails     +	
						"             WHERE  TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID" +
						"             AND    TRN_BASIC_INFO.BASIC_INFO_ID =  TRN_SALARY_DETAILS.BASIC_INFO_ID" +
						"             AND    MST_EMPLOYEE.EMPLOYEE_ID     =  TRN_SALARY_DETAILS.EMPLOYEE_ID " +
						"             AND    TRN_BASIC_INFO.COMPANY_ID    = " + CompanyID +
						"              AND    TRN_BASIC_INFO.ASST_ID       = " + FAYearID +
						"             ORDER BY TRN_SALARY_DETAILS.SL_NO";
					}
					else
                    {
						// For every other return, the always-false AND 1=2 makes the same SELECT
						// return no rows. The salary subreport still receives a table with the
						// full column set.
						strSalaryDetails = strSalaryDetails     +
			             "             WHERE  TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID" +
			             "             AND    TRN_BASIC_INFO.BASIC_INFO_ID =  TRN_SALARY_DETAILS.BASIC_INFO_ID" +
			             "             AND    MST_EMPLOYEE.EMPLOYEE_ID     =  TRN_SALARY_DETAILS.EMPLOYEE_ID " +
			             "             AND    1=2";
					}

			        ((ReportDocument)rptcls).OpenSubreport("crSubRptSalaryDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSalaryDetails).Tables[0]);
			        // The preview is reached only after every subreport above has had its chance
			        // to be bound. rptcls is passed by ref together with this dialog and the
			        // company-details SQL, the one query left for J_PreviewReport.
			        rptService.J_PreviewReport(ref rptcls, this, strCompanyDetails);
				   
				}
                else cmnService.J_UserMessage("No return found for the selected parameters.");
                
			}
			catch (Exception e)
			{
				// Any exception from building, querying or binding is reduced to its message text
				// for the user and is not rethrown. A partly bound report is not previewed.
				cmnService.J_UserMessage(e.Message);
			}

        }										
	#endregion
	#endregion

	}
}
