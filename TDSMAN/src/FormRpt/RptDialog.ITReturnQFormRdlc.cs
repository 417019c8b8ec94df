/*
 * Looks up one saved quarterly return by company, year id, form number and quarter, then builds
 * the SQL text for every dataset its RDLC report needs and opens a preview. It counts the return's
 * challan, deductee and salary rows, and those counts decide which report runs, if any. The form
 * number and FAYearID pick the .rdlc path and which J_PreviewReportRDLC helper is called. Each
 * helper receives pairs of a dataset name and its SQL text. The method reads the partial class's
 * strSQL, cmnService and dmlService members and the dialog's cmbCombo2 and cmbCombo4 boxes. Every
 * failure inside it ends as a message box.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ZALVINOR.VB;
using Microsoft.Reporting.WinForms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using PDFSignDll;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TDSMAN;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Ends in one of three ways: a report preview, a "No return found" message, or a silent
        /// return when the return has no rows that any report branch accepts. FAYearID is matched
        /// against ASST_ID in every query. FAYear is only text: it builds the quarter-end label and
        /// the FAYEAR column of the salary dataset. FormNo and Qtr are compared against fixed
        /// literals ("24Q", "26Q", "27Q", "27EQ", "Q1" to "Q4"), so values in any other spelling or
        /// case match no branch.
        /// </summary>
        private void PrintITReturnQForm_RDLC(int CompanyID, int FAYearID, string FormNo, string Qtr, string FAYear)
		{
			// Holds the BASIC_INFO_ID of the matched return. Every later query ties back to that
			// id, either directly or through the same four key values.
			long num = 0L;
			// The try block covers the database calls, the Substring calls on FAYear and the
			// report helpers. A failure in any of them goes to the single catch at the end rather
			// than escaping the dialog.
			try
			{
				// Each single quote is doubled so the text can sit inside the quoted SQL literals
				// built below. The ?. operator leaves a null argument as null. The later
				// comparisons run on the escaped values. Codes such as "Q4" or "26Q" contain no
				// quote, so escaping leaves them equal to the literals they are tested against.
				FormNo = FormNo?.Replace("'", "''");
				Qtr = Qtr?.Replace("'", "''");
				FAYear = FAYear?.Replace("'", "''");
				// strSQL is a member of the partial class rather than a local, so this call
				// overwrites whatever it held before. CompanyID and FAYearID are integers and are
				// concatenated without quotes. FormNo and Qtr go inside quotes.
				strSQL = "SELECT BASIC_INFO_ID FROM TRN_BASIC_INFO      WHERE  COMPANY_ID = " + CompanyID + "      AND    ASST_ID    = " + FAYearID + "      AND    FORM_NO    ='" + FormNo + "'      AND    QTR        ='" + Qtr + "' ";
				// The scalar result is turned into a string and then into a number. With no
				// matching row the scalar is null, and Convert.ToString(null) yields an empty
				// string. The check below is what turns a missing or non-positive id into the "not
				// found" outcome.
				num = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				// This is the only early exit that tells the user anything. Later exits, taken
				// when row counts are zero or the form is not handled, return without a message.
				if (num <= 0L)
				{
					cmnService.J_UserMessage("No return found for the selected parameters.");
					return;
				}
				// These start empty and are filled further down. deducteeSqlString is rebuilt once
				// per form branch. dataSetSqlString6 and dataSetSqlString7 are passed only to the
				// 27Q reports.
				string dataSetSqlString = "";
				string dataSetSqlString2 = "";
				string deducteeSqlString = "";
				string dataSetSqlString3 = "";
				string dataSetSqlString4 = "";
				string dataSetSqlString5 = "";
				// Holds the "quarter ended" label placed in the header dataset. It stays empty
				// when Qtr is not one of Q1 to Q4.
				string text = "";
				string dataSetSqlString6 = "";
				// Q1 to Q3 label the quarter with the first four characters of FAYear. For a value
				// such as "2023-24", Q1 gives "June 2023", Q2 gives "September 2023" and Q3 gives
				// "December 2023".
				if (Qtr == "Q1")
				{
					text = "June " + FAYear.ToString().Substring(0, 4);
				}
				else if (Qtr == "Q2")
				{
					text = "September " + FAYear.ToString().Substring(0, 4);
				}
				else if (Qtr == "Q3")
				{
					text = "December " + FAYear.ToString().Substring(0, 4);
				}
				else if (Qtr == "Q4")
				{
					// Q4 joins the first two characters of FAYear with the two characters at index
					// 5. For "2023-24" that is "20" + "24", giving "March 2024". A FAYear shorter
					// than seven characters throws here, and a null FAYear throws at ToString().
					// Either exception is caught at the end and shown as a message.
					text = "March " + FAYear.ToString().Substring(0, 2) + FAYear.ToString().Substring(5, 2);
				}
				// num2 counts challans, num3 counts deductee detail rows and num4 counts salary
				// detail rows, all for this return. num3 and num4 steer the branches below. All
				// three are also written into the header dataset as the CHALLAN_EXIST,
				// DEDUCTEE_EXIST and SALARY_EXIST columns.
				long num2 = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + num, Classes.J_QueryType.DirectQuery)));
				long num3 = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + num, Classes.J_QueryType.DirectQuery)));
				long num4 = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + num, Classes.J_QueryType.DirectQuery)));
				// Header dataset (DataSet1 in every report). Company data comes from
				// TRN_COMPANY_INFO, linked to this return through BASIC_INFO_ID. Category, state
				// and responsible-person state are inner joins, so a missing match for any of them
				// leaves this dataset empty. D_STATE and MST_MINISTRY are left joins, so those
				// rows survive without a match. MINISTRY shows the ministry name when MINISTRY_ID
				// > 0 and MINISTRY_OTHER when it is 0. QTR_ENDED and the three counts are embedded
				// as quoted literals, so the report receives them as text. The joins are nested in
				// parentheses, so adding a join means adding one more opening parenthesis at the
				// front.
				dataSetSqlString = "SELECT  TRN_COMPANY_INFO.COMPANY_ID                                                   AS COMPANY_ID,                     TRN_COMPANY_INFO.COMPANY_NAME                                                   AS COMPANY_NAME,                     TRN_COMPANY_INFO.TAN_NO                                                         AS TAN_NO,                     TRN_COMPANY_INFO.PAN_NO                                                         AS PAN_NO,                     TRN_COMPANY_INFO.BRANCH_DIV                                                     AS BRANCH_DIV,                     TRN_COMPANY_INFO.D_CATEGORY_ID                                                  AS D_CATEGORY_ID,                     MST_CATEGORY.CATEGORY_DESCRIPTION                                               AS CATEGORY_DESCRIPTION,                     MST_CATEGORY.CATEGORY_CODE                                                      AS CATEGORY_CODE,                  " + cmnService.J_SQLDBFormat(new string[,]
				{
					{
						"TRN_BASIC_INFO.ADDRESS_CHANGE = 1",
						"F",
						"Yes",
						"T"
					},
					{
						"TRN_BASIC_INFO.ADDRESS_CHANGE = 0",
						"F",
						"No",
						"T"
					}
				}, Classes.J_SQLColFormat.Case_End) + "  AS ADDRESS_CHANGE,                     TRN_COMPANY_INFO.ADDRESS1                                                       AS ADDRESS1,                     TRN_COMPANY_INFO.ADDRESS2                                                       AS ADDRESS2,                     TRN_COMPANY_INFO.ADDRESS3                                                       AS ADDRESS3,                     TRN_COMPANY_INFO.ADDRESS4                                                       AS ADDRESS4,                     TRN_COMPANY_INFO.ADDRESS5                                                       AS ADDRESS5,                     TRN_COMPANY_INFO.STATE_ID                                                       AS STATE_ID,                     MST_STATE.STATE_NAME                                                            AS STATE_NAME,                     TRN_COMPANY_INFO.PIN_CODE                                                       AS PIN_CODE,                     TRN_COMPANY_INFO.STD                                                            AS STD,                     TRN_COMPANY_INFO.PHONE                                                          AS PHONE,                     TRN_COMPANY_INFO.EMAIL                                                          AS EMAIL,                     TRN_COMPANY_INFO.PERSON_NAME                                                    AS PERSON_NAME,                     TRN_COMPANY_INFO.DESIGNATION                                                    AS DESIGNATION,                     TRN_COMPANY_INFO.FATHER_NAME                                                    AS FATHER_NAME,                  " + cmnService.J_SQLDBFormat(new string[,]
				{
					{
						"TRN_BASIC_INFO.P_ADDRESS_CHANGE = 1",
						"F",
						"Yes",
						"T"
					},
					{
						"TRN_BASIC_INFO.P_ADDRESS_CHANGE = 0",
						"F",
						"No",
						"T"
					}
				}, Classes.J_SQLColFormat.Case_End) + " AS P_ADDRESS_CHANGE,                     TRN_COMPANY_INFO.P_ADDRESS1                                                     AS P_ADDRESS1,                     TRN_COMPANY_INFO.P_ADDRESS2                                                     AS P_ADDRESS2,                     TRN_COMPANY_INFO.P_ADDRESS3                                                     AS P_ADDRESS3,                     TRN_COMPANY_INFO.P_ADDRESS4                                                     AS P_ADDRESS4,                     TRN_COMPANY_INFO.P_ADDRESS5                                                     AS P_ADDRESS5,                     TRN_COMPANY_INFO.P_STATE_ID                                                     AS P_STATE_ID,                     RP_STATE.STATE_NAME                                                             AS RP_STATE_NAME,                     TRN_COMPANY_INFO.P_PIN_CODE                                                     AS P_PIN_CODE,                     TRN_COMPANY_INFO.P_PHONE                                                        AS P_PHONE,                     TRN_COMPANY_INFO.P_STD                                                          AS P_STD,                     TRN_COMPANY_INFO.P_EMAIL                                                        AS P_EMAIL,                     TRN_COMPANY_INFO.P_MOBILE                                                       AS P_MOBILE,                     TRN_COMPANY_INFO.PAO_CODE                                                       AS PAO_CODE,                     TRN_COMPANY_INFO.PAO_REG_NO                                                     AS PAO_REG_NO,                     TRN_COMPANY_INFO.DDO_CODE                                                       AS DDO_CODE,                     TRN_COMPANY_INFO.DDO_REG_NO                                                     AS DDO_REG_NO,                     TRN_COMPANY_INFO.D_STATE_ID                                                     AS D_STATE_ID,                     TRN_COMPANY_INFO.AIN_NO                                                         AS AIN_NO,                      TRN_COMPANY_INFO.TAN_REG_NO                                                     AS TAN_REG_NO,                      TRN_COMPANY_INFO.ALT_STD                                                        AS ALT_STD,                      TRN_COMPANY_INFO.ALT_PHONE                                                      AS ALT_PHONE,                      TRN_COMPANY_INFO.ALT_EMAIL                                                      AS ALT_EMAIL,                      TRN_COMPANY_INFO.P_ALT_STD                                                      AS P_ALT_STD,                      TRN_COMPANY_INFO.P_ALT_PHONE                                                    AS P_ALT_PHONE,                      TRN_COMPANY_INFO.P_ALT_EMAIL                                                    AS P_ALT_EMAIL,                      D_STATE.STATE_NAME                                                              AS D_STATE_NAME,                      TRN_COMPANY_INFO.ministry_other                                                 AS ministry_other,                   " + cmnService.J_SQLDBFormat(new string[,]
				{
					{
						"TRN_COMPANY_INFO.MINISTRY_ID > 0",
						"F",
						"MST_MINISTRY.MINISTRY_NAME",
						"F"
					},
					{
						"TRN_COMPANY_INFO.MINISTRY_ID = 0",
						"F",
						"TRN_COMPANY_INFO.MINISTRY_OTHER",
						"F"
					}
				}, Classes.J_SQLColFormat.Case_End) + "       AS MINISTRY,                     TRN_BASIC_INFO.PRN_NO                                                           AS RECEIPT_NO,                     TRN_BASIC_INFO.FORM_NO                                                          AS FORM_NO,                     TRN_BASIC_INFO.QTR                                                              AS QTR,                  " + cmnService.J_SQLDBFormat("TRN_BASIC_INFO.DATE_OF_FILING", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING,                     MST_ASSESSMENT.ASST_YEAR                                                        AS ASST_YEAR,                     MST_ASSESSMENT.FA_YEAR                                                          AS FA_YEAR,                    '" + text + "'                                                            AS QTR_ENDED,                    '" + num2 + "'                                                        AS CHALLAN_EXIST,                    '" + num3 + "'                                                       AS DEDUCTEE_EXIST,                    '" + num4 + "'                                                  AS SALARY_EXIST,                      TRN_COMPANY_INFO.P_PAN                                                          AS P_PAN,                      TRN_COMPANY_INFO.ISD_CODE                                                       AS ISD_CODE,                      TRN_COMPANY_INFO.P_ISD_CODE                                                     AS P_ISD_CODE              FROM    (((((((TRN_COMPANY_INFO INNER JOIN MST_CATEGORY                      ON TRN_COMPANY_INFO.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID)                      INNER JOIN MST_STATE                      ON TRN_COMPANY_INFO.STATE_ID      = MST_STATE.STATE_ID)                      INNER JOIN MST_STATE AS RP_STATE                      ON TRN_COMPANY_INFO.P_STATE_ID    = RP_STATE.STATE_ID)                      LEFT JOIN  MST_STATE AS D_STATE                      ON TRN_COMPANY_INFO.D_STATE_ID    = D_STATE.STATE_ID)                      LEFT JOIN  MST_MINISTRY                      ON TRN_COMPANY_INFO.MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID)                     INNER JOIN TRN_BASIC_INFO                      ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)                      INNER JOIN MST_ASSESSMENT                      ON MST_ASSESSMENT.ASST_ID         = TRN_BASIC_INFO.ASST_ID)              WHERE   TRN_BASIC_INFO.BASIC_INFO_ID        = " + num + " ";
				// Challan dataset (DataSet2). It is filtered by the same four key values as the
				// lookup rather than by num, and ordered by TRN_CHALLAN.SL_NO. CHALLAN_NO takes
				// CHALLAN_NO when BOOK_ENTRY is 0 and TRANSFER_VOUCHER_NO when it is 1.
				// MODE_OF_TDS_DEPOSIT is 'B' for BOOK_ENTRY = 1 and 'C' for any other value.
				// Section and minor head are left joins, so challans without them still appear.
				// Company, person and designation come from MST_COMPANY, not from the return's
				// TRN_COMPANY_INFO row used in the header.
				dataSetSqlString2 = "SELECT MST_COMPANY.COMPANY_ID                                                                           AS COMPANY_ID,        MST_COMPANY.COMPANY_NAME                                                                         AS COMPANY_NAME,        MST_COMPANY.TAN_NO                                                                               AS TAN_NO,        MST_ASSESSMENT.FA_YEAR                                                                           AS FA_YEAR,        MST_ASSESSMENT.ASST_YEAR                                                                           AS ASST_YEAR,        TRN_CHALLAN.CHALLAN_ID                                                                           AS CHALLAN_ID,        TRN_BASIC_INFO.FORM_NO                                                                           AS FORM_NO,        TRN_BASIC_INFO.QTR                                                                               AS QTR,        TRN_CHALLAN.DEPOSIT_DATE                                                                         AS DEPOSIT_DATE,        MST_SECTION.SECTION_ID                                                                           AS SECTION_ID,        MST_SECTION.SECTION_NAME                                                                         AS SECTION_NO,        MST_SECTION.SECTION_DESCRIPTION                                                                  AS SECTION_DESCRIPTION,        TRN_CHALLAN.BSR_CODE                                                                             AS BSR_CODE,        " + cmnService.J_SQLDBFormat(new string[,]
				{
					{
						"TRN_CHALLAN.BOOK_ENTRY = 0 ",
						"F",
						"TRN_CHALLAN.CHALLAN_NO",
						"F"
					},
					{
						"TRN_CHALLAN.BOOK_ENTRY = 1 ",
						"F",
						"TRN_CHALLAN.TRANSFER_VOUCHER_NO",
						"F"
					}
				}, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + "    AS CHALLAN_NO,        TRN_CHALLAN.CHEQUE_NO                                                                            AS CHEQUE_NO,        TRN_CHALLAN.TDS                                                                                  AS TDS,        TRN_CHALLAN.SURCHARGE                                                                            AS SURCHARGE,        TRN_CHALLAN.EDUCATION_CESS                                                                       AS EDUCATION_CESS,        TRN_CHALLAN.INTEREST                                                                             AS INTEREST,        TRN_CHALLAN.LATE_FEE                                                                             AS LATE_FEE,        TRN_CHALLAN.OTHERS                                                                               AS OTHERS,         TRN_CHALLAN.SL_NO                                                                                AS SL_NO,         " + cmnService.J_SQLDBFormat(new string[,]
				{
					{
						"TRN_CHALLAN.BOOK_ENTRY = 1 ",
						"F",
						"B",
						"T"
					},
					{
						"TRN_CHALLAN.BOOK_ENTRY <> 1 ",
						"F",
						"C",
						"T"
					}
				}, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS MODE_OF_TDS_DEPOSIT,        MST_MINOR_HEAD.MINOR_HEAD_CODE                                                                   AS MINOR_HEAD,        MST_MINOR_HEAD.MINOR_HEAD_DESC                                                                   AS MINOR_HEAD_DETAILS,        TRN_CHALLAN.TOT_TAX                                                                              AS TOT_TAX,        MST_COMPANY.PERSON_NAME                                                                          AS PERSON_NAME,        MST_COMPANY.DESIGNATION                                                                          AS DESIGNATION,        MST_COMPANY.ADDRESS3                                                                           AS P_ADDRESS3 ,        MST_COMPANY.P_PAN                                                                           AS P_PAN FROM   (((((TRN_CHALLAN              INNER JOIN TRN_BASIC_INFO                      ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID)             INNER JOIN MST_COMPANY                     ON TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID)            INNER JOIN MST_ASSESSMENT                    ON TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID)           LEFT JOIN MST_SECTION                  ON TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID)          LEFT JOIN MST_MINOR_HEAD                 ON TRN_CHALLAN.MINOR_HEAD_ID = MST_MINOR_HEAD.MINOR_HEAD_ID)  WHERE  TRN_BASIC_INFO.COMPANY_ID    = " + CompanyID + " AND    TRN_BASIC_INFO.ASST_ID       = " + FAYearID + " AND    TRN_BASIC_INFO.FORM_NO       ='" + FormNo + "' AND    TRN_BASIC_INFO.QTR           ='" + Qtr + "' ORDER BY TRN_CHALLAN.SL_NO ";
				// Lookup datasets follow: categories here, then sections, reasons, remittances and
				// countries. None of them depend on the return's id. Only sections and reasons are
				// filtered, by form number.
				dataSetSqlString3 = "SELECT CATEGORY_ID          ,           CATEGORY_CODE        ,           CATEGORY_DESCRIPTION      FROM   MST_CATEGORY    ORDER BY CATEGORY_CODE ";
				// Sections are limited to the form being printed. The optional exclusion is
				// appended before ORDER BY, which keeps ORDER BY as the last clause of the
				// statement.
				dataSetSqlString4 = "     SELECT  SECTION_ID           ,             FORM_NAME            ,             SECTION_TYPE         ,             SECTION_NAME         ,             SECTION_NO           ,             SECTION_DESCRIPTION  ,             ASST_ID              ,             VALID_UPTO_ASST_ID        FROM   MST_SECTION      WHERE  FORM_NAME = '" + FormNo + "' ";
				// For 26Q with FAYearID above 7, section '194I' is dropped from this lookup. The
				// deductee queries are not affected, because they join MST_SECTION themselves.
				if (FAYearID > 7 && FormNo == "26Q")
				{
					dataSetSqlString4 += "     AND    SECTION_NO <> '194I' ";
				}
				dataSetSqlString4 += "     ORDER BY SECTION_NO ";
				// Reason lookup for the same form number, ordered by REASON. It is passed to every
				// report as DataSet6.
				dataSetSqlString5 = "SELECT REASON_ID             ,             FORM_NO               ,             REASON                ,             DESCRIPTION           ,             CERTIFICATE_REQD      ,             CERTIFICATE_NOT_ALLOWED      FROM   MST_REASON      WHERE  FORM_NO = '" + FormNo + "'      ORDER BY REASON";
				// Only remittances with INACTIVE_FLAG = 0 are listed. This dataset and the country
				// list below are passed only to the two 27Q reports.
				dataSetSqlString6 = "SELECT REMITTANCE_ID         ,             REMITTANCE_DESC       ,             REMITTANCE_CODE       ,             INACTIVE_FLAG                FROM   MST_REMITTANCE      WHERE  INACTIVE_FLAG = 0     ORDER BY REMITTANCE_DESC";
				string dataSetSqlString7 = "SELECT COUNTRY_ID     ,             COUNTRY_DESC   ,             COUNTRY_CODE          FROM   MST_COUNTRY      ORDER BY COUNTRY_DESC";
				// Salary dataset, used only by the 24Q reports. The FROM clause lists five tables
				// separated by commas, so every join condition lives in the WHERE text appended
				// just below. Without that text the tables would be cross-joined. FROM_DATE and
				// TO_DATE appear twice: once reformatted as dd/mm/yyyy under an alias, and once
				// raw. TAX_DEDUCTED_HIGHER_RATE is turned into "Yes" or "No" text.
				string dataSetSqlString8 = "SELECT MST_COMPANY.COMPANY_ID,                    MST_COMPANY.COMPANY_NAME,                    MST_COMPANY.TAN_NO,                    MST_COMPANY.PAN_NO,                    TRN_BASIC_INFO.QTR,                    TRN_BASIC_INFO.FORM_NO,                    MST_EMPLOYEE.EMPLOYEE_ID,                    MST_EMPLOYEE.EMPLOYEE_NAME,                    MST_EMPLOYEE.EMPLOYEE_PAN,                    MST_EMPLOYEE.CATEGORY,                   " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE", Classes.J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE,                   " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE", Classes.J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE,                    TRN_SALARY_DETAILS.SALARY_DETAILS_ID,                     TRN_SALARY_DETAILS.BASIC_INFO_ID,                     TRN_SALARY_DETAILS.EMPLOYEE_ID,                     TRN_SALARY_DETAILS.FROM_DATE,                     TRN_SALARY_DETAILS.TO_DATE,                     TRN_SALARY_DETAILS.TS_GS_SEC_17_1,                     TRN_SALARY_DETAILS.TS_GS_SEC_17_2,                     TRN_SALARY_DETAILS.TS_GS_SEC_17_3,                     TRN_SALARY_DETAILS.TS_GS_TOTAL,                     TRN_SALARY_DETAILS.TS_LA_ITEM_1_DESC,                     TRN_SALARY_DETAILS.TS_LA_ITEM_1,                     TRN_SALARY_DETAILS.TS_LA_ITEM_2_DESC,                     TRN_SALARY_DETAILS.TS_LA_ITEM_2,                     TRN_SALARY_DETAILS.TS_LA_TOTAL,                     TRN_SALARY_DETAILS.TS_BALANCE,                     TRN_SALARY_DETAILS.US_16_EA,                     TRN_SALARY_DETAILS.US_16_TE,                     TRN_SALARY_DETAILS.US_16_AGGREGATE,                     TRN_SALARY_DETAILS.INCOME_CHARGEABLE,                     TRN_SALARY_DETAILS.AIS_ITEM_1_DESC,                     TRN_SALARY_DETAILS.AIS_ITEM_1,                     TRN_SALARY_DETAILS.AIS_ITEM_2_DESC,                     TRN_SALARY_DETAILS.AIS_ITEM_2,                     TRN_SALARY_DETAILS.AIS_ITEM_3_DESC,                     TRN_SALARY_DETAILS.AIS_ITEM_3,                     TRN_SALARY_DETAILS.AIS_ITEM_4_DESC,                     TRN_SALARY_DETAILS.AIS_ITEM_4,                     TRN_SALARY_DETAILS.AIS_Total,                     TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_1_DESC,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_1,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_2_DESC,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_2,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_3_DESC,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_3,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_4_DESC,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_4,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_5_DESC,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_5,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_6_DESC,                     TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_6,                     TRN_SALARY_DETAILS.CVIA_SEC80C_GROSS_TOTAL,                     TRN_SALARY_DETAILS.CVIA_SEC80C_DED_TOTAL,                     TRN_SALARY_DETAILS.CVIA_SEC80CCC_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_SEC80CCC_DED_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_SEC80CCD_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_SEC80CCD_DED_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_1_DESC,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_1_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_1_QUAL_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_1_DED_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_2_DESC,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_2_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_2_QUAL_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_2_DED_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_3_DESC,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_3_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_3_QUAL_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_3_DED_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_4_DESC,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_4_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_4_QUAL_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_4_DED_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_5_DESC,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_5_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_5_QUAL_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_ITEM_5_DED_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL,                     TRN_SALARY_DETAILS.CVIA_DED_TOTAL,                     TRN_SALARY_DETAILS.TOTAL_INCOME,                     TRN_SALARY_DETAILS.TAX_TOTAL_INCOME,                     TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME,                     TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME,                     TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE,                     TRN_SALARY_DETAILS.US_89_LESS,                     TRN_SALARY_DETAILS.TAX_PAYABLE,                     TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED,                     TRN_SALARY_DETAILS.SHORTFALL_TAX,                     TRN_SALARY_DETAILS.ENTRY_MODE,                     TRN_SALARY_DETAILS.SL_NO,                     TRN_SALARY_DETAILS.CVIA_SEC80CCF_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT,                     TRN_SALARY_DETAILS.TS_LA_ITEM_3_DESC,                     TRN_SALARY_DETAILS.TS_LA_ITEM_3,                     TRN_SALARY_DETAILS.TS_LA_ITEM_4_DESC,                     TRN_SALARY_DETAILS.TS_LA_ITEM_4,                     TRN_SALARY_DETAILS.TS_LA_ITEM_5_DESC,                     TRN_SALARY_DETAILS.TS_LA_ITEM_5,                     TRN_SALARY_DETAILS.CVIA_SEC80CCG_GROSS_AMOUNT,                     TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT,                     TRN_SALARY_DETAILS.TAXABLE_AMOUNT,                     TRN_SALARY_DETAILS.REPORTED_TAXABLE_AMOUNT,                     TRN_SALARY_DETAILS.TOTAL_TAX_DEDUCTED_AMOUNT,                     TRN_SALARY_DETAILS.PREVIOUS_TAX_DEDUCTED_TOTAL,                   " + cmnService.J_SQLDBFormat(new string[,]
				{
					{
						"TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 1",
						"F",
						"Yes",
						"T"
					},
					{
						"TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 0",
						"F",
						"No",
						"T"
					}
				}, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS TAX_DEDUCTED_HIGHER_RATE,                     TRN_SALARY_DETAILS.LANDLORD_1_PAN,                      TRN_SALARY_DETAILS.LENDER_1_PAN,                      TRN_SALARY_DETAILS.US_16_IA,                      TRN_SALARY_DETAILS.AIS_TOTAL,                      TRN_SALARY_DETAILS.SEC10_5_AMOUNT,                      TRN_SALARY_DETAILS.SEC10_10_AMOUNT,                      TRN_SALARY_DETAILS.SEC10_10A_AMOUNT,                      TRN_SALARY_DETAILS.SEC10_10AA_AMOUNT,                      TRN_SALARY_DETAILS.SEC10_13A_AMOUNT,                      TRN_SALARY_DETAILS.SEC10_TOTAL_AMOUNT,                      TRN_SALARY_DETAILS.CVIA_SEC80C_DED_TOTAL,                      TRN_SALARY_DETAILS.REBATE_US_87A_AMOUNT,                      TRN_SALARY_DETAILS.CVIA_SEC80CCD_DED_AMOUNT,                      TRN_SALARY_DETAILS.CVIA_SEC80CCC_DED_AMOUNT ,                     TRN_SALARY_DETAILS.CVIA_SEC80CCD_1B_DED_AMOUNT ,                     TRN_SALARY_DETAILS.CVIA_SEC80CCD_2_DED_AMOUNT ,                     TRN_SALARY_DETAILS.CVIA_SEC80D_DED_AMOUNT ,                     TRN_SALARY_DETAILS.CVIA_SEC80E_DED_AMOUNT ,                     TRN_SALARY_DETAILS.CVIA_SEC80G_DED_AMOUNT ,                     TRN_SALARY_DETAILS.CVIA_SEC80TTA_DED_AMOUNT,                      TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL ,                     TRN_SALARY_DETAILS.CVIA_DED_TOTAL ,                    '" + FAYear + "'                AS FAYEAR,                    MST_ASSESSMENT.ASST_YEAR        AS ASST_YEAR,                    MST_COMPANY.PERSON_NAME         AS PERSON_NAME,                    MST_COMPANY.DESIGNATION         AS DESIGNATION,                    MST_COMPANY.ADDRESS3          AS P_ADDRESS3              FROM   MST_ASSESSMENT,                    MST_COMPANY,                    MST_EMPLOYEE,                    TRN_BASIC_INFO,                    TRN_SALARY_DETAILS";
				// Real salary rows are fetched only for a Q4 24Q return that has salary rows. In
				// that case the filter is by company and ASST_ID through the join on
				// BASIC_INFO_ID, and rows are ordered by the salary SL_NO.
				if (FormNo == "24Q" && Qtr == "Q4" && num4 > 0L)
				{
					dataSetSqlString8 = dataSetSqlString8 + "             WHERE  TRN_BASIC_INFO.ASST_ID    = MST_ASSESSMENT.ASST_ID             AND   TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID             AND    TRN_BASIC_INFO.BASIC_INFO_ID =  TRN_SALARY_DETAILS.BASIC_INFO_ID             AND    MST_EMPLOYEE.EMPLOYEE_ID     =  TRN_SALARY_DETAILS.EMPLOYEE_ID             AND    TRN_BASIC_INFO.COMPANY_ID    = " + CompanyID + "              AND    TRN_BASIC_INFO.ASST_ID       = " + FAYearID + "              ORDER BY TRN_SALARY_DETAILS.SL_NO";
				}
				else
				{
					// In every other case the same joins are kept and 1=2 is added. The query then
					// returns no rows but the same columns, so the 24Q report still gets a
					// DataSet7 it can bind.
					dataSetSqlString8 += "             WHERE  TRN_BASIC_INFO.ASST_ID    = MST_ASSESSMENT.ASST_ID             AND  TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID             AND    TRN_BASIC_INFO.BASIC_INFO_ID =  TRN_SALARY_DETAILS.BASIC_INFO_ID             AND    MST_EMPLOYEE.EMPLOYEE_ID     =  TRN_SALARY_DETAILS.EMPLOYEE_ID             AND    1=2";
				}
				// Challan-number label pair used for CHALLAN_NO_TEXT. The fourth item is "T" where
				// the third item is literal text, as it is here. In the rows passed to
				// cmnService.J_SQLDBFormat throughout this method, "F" appears where the third
				// item names a column or expression, as in array10.
				string[,] array = new string[,]
				{
					{
						"TRN_CHALLAN.BOOK_ENTRY = 1 ",
						"F",
						"TRANSFER_VOUCHER_NO",
						"T"
					},
					{
						"TRN_CHALLAN.BOOK_ENTRY = 0 ",
						"F",
						"CHALLAN_NO",
						"T"
					}
				};
				// Maps MST_EMPLOYEE.CATEGORY codes to labels for the 24Q deductee query, for
				// example 'S' to "S - Senior Citizen". Here the first item is only an "=..."
				// fragment and the second item is "T". The column it applies to is passed
				// separately to cmnService.J_SQLDBFormat. An empty category maps to an empty
				// label.
				string[,] array3 = new string[,]
				{
					{
						"='G'",
						"T",
						"G - General",
						"T"
					},
					{
						"='W'",
						"T",
						"W - Female",
						"T"
					},
					{
						"='S'",
						"T",
						"S - Senior Citizen",
						"T"
					},
					{
						"='O'",
						"T",
						"O - Very Senior Citizen",
						"T"
					},
					{
						"=''",
						"T",
						"",
						"T"
					}
				};
				// 'Y' maps to "Yes" and 'N' maps to an empty string. It is used only inside
				// array8, for the 27Q grossing-up indicator.
				string[,] array7 = new string[,]
				{
					{
						"='Y'",
						"T",
						"Yes",
						"T"
					},
					{
						"='N'",
						"T",
						"",
						"T"
					}
				};
				// Makes one report column that carries a different value per form. For 27Q it
				// holds the grossing-up indicator as a nested CASE built from array7. For 27EQ it
				// holds TOT_VALUE_PURCHASE. For 26Q and 24Q it is empty text. The alias
				// GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE names both meanings because every
				// deductee query uses this one column.
				string[,] array8 = new string[,]
				{
					{
						"TRN_BASIC_INFO.FORM_NO = '27Q'",
						"F",
						cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR", Classes.J_SQLColFormat.Case_End, array7),
						"F"
					},
					{
						"TRN_BASIC_INFO.FORM_NO = '27EQ'",
						"F",
						"TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE",
						"F"
					},
					{
						"TRN_BASIC_INFO.FORM_NO = '26Q'",
						"F",
						"",
						"T"
					},
					{
						"TRN_BASIC_INFO.FORM_NO = '24Q'",
						"F",
						"",
						"T"
					}
				};
				// Turns the CASH_BOOK_ENTRY flag into 'Y' for 1 and 'N' for 0. Every deductee
				// query uses it.
				string[,] array9 = new string[,]
				{
					{
						"TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1",
						"F",
						"Y",
						"T"
					},
					{
						"TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0",
						"F",
						"N",
						"T"
					}
				};
				// Gives the actual challan number, chosen by BOOK_ENTRY the same way as in the
				// challan dataset. It is paired with array, which gives a label naming which of
				// the two columns was used. CHALLAN_NO and CHALLAN_NO_TEXT therefore come together
				// in each deductee query.
				string[,] array10 = new string[,]
				{
					{
						"TRN_CHALLAN.BOOK_ENTRY = 0 ",
						"F",
						"TRN_CHALLAN.CHALLAN_NO",
						"F"
					},
					{
						"TRN_CHALLAN.BOOK_ENTRY = 1 ",
						"F",
						"TRN_CHALLAN.TRANSFER_VOUCHER_NO",
						"F"
					}
				};
				// The 24Q report runs when the return has either deductee rows or salary rows. So
				// a salary-only Q4 return still previews, with an empty DataSet3. The form number
				// is hard-coded as '24Q' in the query below.
				if (FormNo == "24Q" && num3 + num4 > 0L)
				{
					// 24Q deductee dataset. Deductees come from MST_EMPLOYEE, not MST_DEDUCTEE,
					// and DEDUCTEE_CODE is the employee category mapped through array3. Inner
					// joins from challan to deductee detail mean challans with no deductee rows
					// appear only in DataSet2. Rows are ordered by challan SL_NO, then CHALLAN_ID,
					// then deductee SL_NO, then DEDUCTEE_DETAIL_ID. This keeps each challan's rows
					// together even when two challans share an SL_NO.
					deducteeSqlString = "SELECT MST_COMPANY.COMPANY_ID                 AS COMPANY_ID,                     MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME,                     MST_COMPANY.TAN_NO                        AS TAN_NO,                     TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID,                    " + cmnService.J_SQLDBFormat(array10, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS CHALLAN_NO,                    " + cmnService.J_SQLDBFormat(array, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS CHALLAN_NO_TEXT,                     TRN_CHALLAN.BSR_CODE                      AS BSR_CODE,                     TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE,                     TRN_CHALLAN.CTRL_TOT_TAX                  AS TOTAL_TDS,                     TRN_CHALLAN.INTEREST_ALLOCATED            AS INTEREST_ALLOCATED,                     TRN_CHALLAN.OTHERS_ALLOCATED              AS OTHERS_ALLOCATED,                     TRN_CHALLAN.TOT_TAX                       AS TOTAL_ABOVE,                     MST_EMPLOYEE.EMPLOYEE_ID                  AS DEDUCTEE_ID,                     MST_EMPLOYEE.EMPLOYEE_NAME                AS DEDUCTEE_NAME,                     MST_EMPLOYEE.EMPLOYEE_REF                 AS EMPLOYEE_REF,                     MST_EMPLOYEE.EMPLOYEE_PAN                 AS DEDUCTEE_PAN,                     TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO,                     TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE,                     TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE,                     MST_SECTION.SECTION_NO                    AS SECTION_NO,                     TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT,                     TRN_DEDUCTEE_DETAILS.RATE                 AS RATE,                     TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT,                     TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT,                     TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT,                     TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT,                     TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,                     TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG  AS NON_DEDUCTION_FLAG,                     MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR,                     MST_ASSESSMENT.ASST_YEAR                    AS ASST_YEAR,                    TRN_BASIC_INFO.FORM_NO                    AS FORM_NO,                     TRN_BASIC_INFO.QTR                        AS QTR,                    " + cmnService.J_SQLDBFormat("MST_EMPLOYEE.CATEGORY", Classes.J_SQLColFormat.Case_End, array3) + " AS DEDUCTEE_CODE,                    " + cmnService.J_SQLDBFormat(array9, Classes.J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY,                    " + cmnService.J_SQLDBFormat(array8, Classes.J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE,                     TRN_CHALLAN.TDS                 AS TDS,                     TRN_CHALLAN.SURCHARGE           AS SURCHARGE,                     TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS,                     TRN_CHALLAN.OTHERS              AS OTHERS,                     TRN_CHALLAN.INTEREST            AS INTEREST,                     MST_COMPANY.PERSON_NAME         AS PERSON_NAME,                     MST_COMPANY.DESIGNATION         AS DESIGNATION,                     MST_COMPANY.ADDRESS3          AS P_ADDRESS3,                     DD_MST_SECTION.SECTION_NO       AS SECTION_NO_DD,                     TRN_DEDUCTEE_DETAILS.REASON_ID  AS REASON_ID,                     TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO  AS CERTIFICATE_NO,                     MST_REASON.REASON               AS REASON,                     MST_REASON.DESCRIPTION          AS REASON_DESCRIPTION              FROM   (((((((((TRN_CHALLAN                               INNER JOIN TRN_DEDUCTEE_DETAILS                                       ON TRN_CHALLAN.challan_id = TRN_DEDUCTEE_DETAILS.challan_id)                              INNER JOIN MST_SECTION AS DD_MST_SECTION                                      ON DD_MST_SECTION.section_id =TRN_DEDUCTEE_DETAILS.section_id)                             INNER JOIN MST_EMPLOYEE                                     ON TRN_DEDUCTEE_DETAILS.party_id =MST_EMPLOYEE.employee_id)                            INNER JOIN TRN_BASIC_INFO                                    ON TRN_BASIC_INFO.basic_info_id = TRN_CHALLAN.basic_info_id)                          INNER JOIN MST_COMPANY                                   ON TRN_BASIC_INFO.company_id = MST_COMPANY.company_id)                          INNER JOIN MST_ASSESSMENT                                  ON TRN_BASIC_INFO.asst_id = MST_ASSESSMENT.asst_id)                         INNER JOIN MST_CATEGORY                                 ON MST_CATEGORY.category_id = MST_COMPANY.d_category_id)                       LEFT JOIN MST_SECTION                               ON TRN_CHALLAN.section_id = MST_SECTION.section_id)                      LEFT JOIN MST_REASON                              ON TRN_DEDUCTEE_DETAILS.reason_id = MST_REASON.reason_id)              WHERE  TRN_BASIC_INFO.COMPANY_ID          = " + CompanyID + "              AND    TRN_BASIC_INFO.ASST_ID             = " + FAYearID + "              AND    TRN_BASIC_INFO.FORM_NO             ='24Q'              AND    TRN_BASIC_INFO.QTR                 ='" + Qtr + "'              ORDER BY TRN_CHALLAN.SL_NO,                       TRN_CHALLAN.CHALLAN_ID,                        TRN_DEDUCTEE_DETAILS.SL_NO,                       TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID ";
					// FAYearID 22 and above selects the newer 24Q report file. Both layouts
					// receive the same seven datasets under the same names, with salary as
					// DataSet7.
					if (FAYearID >= 22)
					{
						J_PreviewReportRDLC7DataSet("\\Reports\\crITR24QForm1819_2627_F138.rdlc", "DataSet1", dataSetSqlString, "DataSet2", dataSetSqlString2, "DataSet3", deducteeSqlString, "DataSet4", dataSetSqlString3, "DataSet5", dataSetSqlString4, "DataSet6", dataSetSqlString5, "DataSet7", dataSetSqlString8, null);
					}
					else
					{
						J_PreviewReportRDLC7DataSet("\\Reports\\crITR24QForm1819.rdlc", "DataSet1", dataSetSqlString, "DataSet2", dataSetSqlString2, "DataSet3", deducteeSqlString, "DataSet4", dataSetSqlString3, "DataSet5", dataSetSqlString4, "DataSet6", dataSetSqlString5, "DataSet7", dataSetSqlString8, null);
					}
				}
				// After the 24Q branch, a return with no deductee rows stops here without a
				// message. This covers a 24Q return that was just previewed from salary rows only.
				// It also means 26Q, 27Q and 27EQ returns with only challans never open a report.
				if (num3 <= 0L)
				{
					return;
				}
				// 26Q branch. A 24Q return with deductee rows passes through here without matching
				// and leaves at the 27Q/27EQ check below, so it is previewed only once.
				if (FormNo == "26Q")
				{
					// 26Q deductee dataset. Deductees come from MST_DEDUCTEE with its stored
					// DEDUCTEE_CODE, and REASON and DESCRIPTION come through a left join on
					// MST_REASON. QTR_END_DATE is computed from the dialog's cmbCombo4 and
					// cmbCombo2 texts, not from this method's parameters, so it follows whatever
					// those boxes show at the time of the call. The challan section is a left
					// join, while the deductee's own section (DD_MST_SECTION) is an inner join.
					deducteeSqlString = "SELECT MST_COMPANY.COMPANY_ID                     AS COMPANY_ID,                    MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME,                    MST_COMPANY.TAN_NO                        AS TAN_NO,                    TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID,                   " + cmnService.J_SQLDBFormat(array10, Classes.J_SQLColFormat.Case_End) + " AS CHALLAN_NO,                   " + cmnService.J_SQLDBFormat(array, Classes.J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT,                    TRN_CHALLAN.BSR_CODE                      AS BSR_CODE,                    TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE,                    MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID,                    MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME,                    MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN,                    MST_DEDUCTEE.DEDUCTEE_REF                 AS DEDUCTEE_REF,                     TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE,                    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE,                    MST_SECTION.SECTION_NO                    AS SECTION_NO,                    TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO,                    TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT,                    TRN_DEDUCTEE_DETAILS.RATE                 AS RATE,                    TRN_DEDUCTEE_DETAILS.TAX_AMOUNT             AS TAX_AMOUNT,                    TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT,                    TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT,                    TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT,                    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,                    TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG,                    MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR,                    MST_ASSESSMENT.ASST_YEAR                    AS ASST_YEAR,                    TRN_BASIC_INFO.FORM_NO                    AS FORM_NO,                    TRN_BASIC_INFO.QTR                        AS QTR,                    MST_DEDUCTEE.DEDUCTEE_CODE                AS DEDUCTEE_CODE,      " + cmnService.J_SQLDBFormat(array9, Classes.J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY,      " + cmnService.J_SQLDBFormat(array8, Classes.J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE,                    TRN_CHALLAN.TDS                           AS TDS,                    TRN_CHALLAN.SURCHARGE                     AS SURCHARGE,                    TRN_CHALLAN.EDUCATION_CESS                AS EDUCATION_CESS,                    TRN_CHALLAN.OTHERS                        AS OTHERS,                    TRN_CHALLAN.INTEREST                      AS INTEREST,                    TRN_CHALLAN.CTRL_TOT_TAX                  AS TOTAL_TDS,                    TRN_CHALLAN.INTEREST_ALLOCATED            AS INTEREST_ALLOCATED,                    TRN_CHALLAN.OTHERS_ALLOCATED              AS OTHERS_ALLOCATED,                    TRN_CHALLAN.TOT_TAX                       AS TOTAL_ABOVE,                    MST_COMPANY.PERSON_NAME                   AS PERSON_NAME,                    MST_COMPANY.DESIGNATION                   AS DESIGNATION,                    MST_COMPANY.ADDRESS3                    AS P_ADDRESS3,                   '" + TdsMan.T_ReturnQuarterEndDate(this.cmbCombo4.Text, this.cmbCombo2.Text) + "' AS QTR_END_DATE,                    DD_MST_SECTION.SECTION_NO                 AS SECTION_NO_DD,                     TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO       AS CERTIFICATE_NO,                     TRN_DEDUCTEE_DETAILS.REASON_ID            AS REASON_ID,                     MST_REASON.REASON                         AS REASON,                     MST_REASON.description                    AS DESCRIPTION,                     MST_COMPANY.P_PAN                         AS P_PAN              FROM  (((((((((TRN_CHALLAN LEFT JOIN MST_SECTION              ON     TRN_CHALLAN.SECTION_ID       = MST_SECTION.SECTION_ID)                    INNER JOIN TRN_DEDUCTEE_DETAILS              ON     TRN_CHALLAN.CHALLAN_ID       = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)                    INNER JOIN MST_SECTION AS DD_MST_SECTION              ON     DD_MST_SECTION.SECTION_ID    = TRN_DEDUCTEE_DETAILS.SECTION_ID)                    INNER JOIN MST_DEDUCTEE              ON     TRN_DEDUCTEE_DETAILS.PARTY_ID= MST_DEDUCTEE.DEDUCTEE_ID)                    INNER JOIN TRN_BASIC_INFO              ON     TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID)                    INNER JOIN MST_COMPANY              ON     TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID)                    INNER JOIN MST_ASSESSMENT              ON     TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID)                    INNER JOIN MST_CATEGORY              ON     MST_CATEGORY.CATEGORY_ID     = MST_COMPANY.D_CATEGORY_ID)                    LEFT JOIN MST_REASON              ON TRN_DEDUCTEE_DETAILS.REASON_ID=MST_REASON.REASON_ID)              WHERE  TRN_BASIC_INFO.COMPANY_ID          = " + CompanyID + "              AND    TRN_BASIC_INFO.ASST_ID             = " + FAYearID + "              AND    TRN_BASIC_INFO.FORM_NO             ='" + FormNo + "'              AND    TRN_BASIC_INFO.QTR                 ='" + Qtr + "'              ORDER BY TRN_CHALLAN.SL_NO,                       TRN_CHALLAN.CHALLAN_ID,                        TRN_DEDUCTEE_DETAILS.SL_NO,                       TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID ";
					// FAYearID 22 and above uses the ten-dataset 26Q layout with four extra
					// summary datasets. Older years use six datasets.
					if (FAYearID >= 22)
					{
						// Same BOOK_ENTRY choice between CHALLAN_NO and TRANSFER_VOUCHER_NO as
						// array10. It is used by the four grouped queries below.
						string[,] array11 = new string[,]
						{
							{
								"TRN_CHALLAN.BOOK_ENTRY = 0 ",
								"F",
								"TRN_CHALLAN.CHALLAN_NO",
								"F"
							},
							{
								"TRN_CHALLAN.BOOK_ENTRY = 1 ",
								"F",
								"TRN_CHALLAN.TRANSFER_VOUCHER_NO",
								"F"
							}
						};
						// Each of the four summary queries sums TAX_DEPOSITED_AMOUNT per deductee
						// section and challan, restricted to one pair of SECTION_NO values.
						// BOOK_ENTRY, CHALLAN_NO and TRANSFER_VOUCHER_NO are in GROUP BY because
						// the CASE for CHALLAN_NO reads them. A grouped query cannot select
						// ungrouped columns outside an aggregate. A challan with deductee rows
						// under both numbers of a pair yields one row per section.
						string dataSetSqlString9 = "SELECT   DD_MST_SECTION.SECTION_NO                         AS SECTION_NO,        TRN_CHALLAN.CHALLAN_ID                            AS CHALLAN_ID,        SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)    AS TAX_PAID,        TRN_CHALLAN.BSR_CODE                              AS BSR_CODE,        TRN_CHALLAN.DEPOSIT_DATE                          AS DEPOSIT_DATE,        " + cmnService.J_SQLDBFormat(array11, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS CHALLAN_NO FROM   ((TRN_CHALLAN         INNER JOIN TRN_DEDUCTEE_DETAILS                 ON TRN_CHALLAN.CHALLAN_ID =                    TRN_DEDUCTEE_DETAILS.CHALLAN_ID)         INNER JOIN MST_SECTION AS DD_MST_SECTION                 ON DD_MST_SECTION.SECTION_ID =                    TRN_DEDUCTEE_DETAILS.SECTION_ID)        INNER JOIN TRN_BASIC_INFO                ON TRN_BASIC_INFO.BASIC_INFO_ID =                   TRN_CHALLAN.BASIC_INFO_ID WHERE  TRN_BASIC_INFO.COMPANY_ID = " + CompanyID + " AND    TRN_BASIC_INFO.ASST_ID    = " + FAYearID + " AND    TRN_BASIC_INFO.FORM_NO    = '26Q' AND    TRN_BASIC_INFO.QTR        = '" + Qtr + "' AND    DD_MST_SECTION.SECTION_NO IN ('1033','1034') GROUP BY        DD_MST_SECTION.SECTION_NO,        TRN_CHALLAN.CHALLAN_ID,        TRN_CHALLAN.BSR_CODE,        TRN_CHALLAN.DEPOSIT_DATE,        TRN_CHALLAN.BOOK_ENTRY,        TRN_CHALLAN.CHALLAN_NO,        TRN_CHALLAN.TRANSFER_VOUCHER_NO ORDER BY        DD_MST_SECTION.SECTION_NO,        TRN_CHALLAN.CHALLAN_ID ";
						// Same shape as the previous query, for the pair '1037' and '1038'.
						string dataSetSqlString10 = "SELECT   DD_MST_SECTION.SECTION_NO                         AS SECTION_NO,        TRN_CHALLAN.CHALLAN_ID                            AS CHALLAN_ID,        SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)    AS TAX_PAID,        TRN_CHALLAN.BSR_CODE                              AS BSR_CODE,        TRN_CHALLAN.DEPOSIT_DATE                          AS DEPOSIT_DATE,        " + cmnService.J_SQLDBFormat(array11, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS CHALLAN_NO FROM   ((TRN_CHALLAN         INNER JOIN TRN_DEDUCTEE_DETAILS                 ON TRN_CHALLAN.CHALLAN_ID =                    TRN_DEDUCTEE_DETAILS.CHALLAN_ID)         INNER JOIN MST_SECTION AS DD_MST_SECTION                 ON DD_MST_SECTION.SECTION_ID =                    TRN_DEDUCTEE_DETAILS.SECTION_ID)        INNER JOIN TRN_BASIC_INFO                ON TRN_BASIC_INFO.BASIC_INFO_ID =                   TRN_CHALLAN.BASIC_INFO_ID WHERE  TRN_BASIC_INFO.COMPANY_ID = " + CompanyID + " AND    TRN_BASIC_INFO.ASST_ID    = " + FAYearID + " AND    TRN_BASIC_INFO.FORM_NO    = '26Q' AND    TRN_BASIC_INFO.QTR        = '" + Qtr + "' AND    DD_MST_SECTION.SECTION_NO IN ('1037', '1038') GROUP BY        DD_MST_SECTION.SECTION_NO,        TRN_CHALLAN.CHALLAN_ID,        TRN_CHALLAN.BSR_CODE,        TRN_CHALLAN.DEPOSIT_DATE,        TRN_CHALLAN.BOOK_ENTRY,        TRN_CHALLAN.CHALLAN_NO,        TRN_CHALLAN.TRANSFER_VOUCHER_NO ORDER BY        DD_MST_SECTION.SECTION_NO,        TRN_CHALLAN.CHALLAN_ID ";
						// Same shape, for the pair '1058' and '1059'. The 27Q branch repeats this
						// query with form '27Q'.
						string dataSetSqlString11 = "SELECT   DD_MST_SECTION.SECTION_NO                         AS SECTION_NO,        TRN_CHALLAN.CHALLAN_ID                            AS CHALLAN_ID,        SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)    AS TAX_PAID,        TRN_CHALLAN.BSR_CODE                              AS BSR_CODE,        TRN_CHALLAN.DEPOSIT_DATE                          AS DEPOSIT_DATE,        " + cmnService.J_SQLDBFormat(array11, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS CHALLAN_NO FROM   ((TRN_CHALLAN         INNER JOIN TRN_DEDUCTEE_DETAILS                 ON TRN_CHALLAN.CHALLAN_ID =                    TRN_DEDUCTEE_DETAILS.CHALLAN_ID)         INNER JOIN MST_SECTION AS DD_MST_SECTION                 ON DD_MST_SECTION.SECTION_ID =                    TRN_DEDUCTEE_DETAILS.SECTION_ID)        INNER JOIN TRN_BASIC_INFO                ON TRN_BASIC_INFO.BASIC_INFO_ID =                   TRN_CHALLAN.BASIC_INFO_ID WHERE  TRN_BASIC_INFO.COMPANY_ID = " + CompanyID + " AND    TRN_BASIC_INFO.ASST_ID    = " + FAYearID + " AND    TRN_BASIC_INFO.FORM_NO    = '26Q' AND    TRN_BASIC_INFO.QTR        = '" + Qtr + "' AND    DD_MST_SECTION.SECTION_NO IN ('1058', '1059') GROUP BY        DD_MST_SECTION.SECTION_NO,        TRN_CHALLAN.CHALLAN_ID,        TRN_CHALLAN.BSR_CODE,        TRN_CHALLAN.DEPOSIT_DATE,        TRN_CHALLAN.BOOK_ENTRY,        TRN_CHALLAN.CHALLAN_NO,        TRN_CHALLAN.TRANSFER_VOUCHER_NO ORDER BY        DD_MST_SECTION.SECTION_NO,        TRN_CHALLAN.CHALLAN_ID ";
						// Same shape, for the pair '1060' and '1061'.
						string dataSetSqlString12 = "SELECT   DD_MST_SECTION.SECTION_NO                         AS SECTION_NO,        TRN_CHALLAN.CHALLAN_ID                            AS CHALLAN_ID,        SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)    AS TAX_PAID,        TRN_CHALLAN.BSR_CODE                              AS BSR_CODE,        TRN_CHALLAN.DEPOSIT_DATE                          AS DEPOSIT_DATE,        " + cmnService.J_SQLDBFormat(array11, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS CHALLAN_NO FROM   ((TRN_CHALLAN         INNER JOIN TRN_DEDUCTEE_DETAILS                 ON TRN_CHALLAN.CHALLAN_ID =                    TRN_DEDUCTEE_DETAILS.CHALLAN_ID)         INNER JOIN MST_SECTION AS DD_MST_SECTION                 ON DD_MST_SECTION.SECTION_ID =                    TRN_DEDUCTEE_DETAILS.SECTION_ID)        INNER JOIN TRN_BASIC_INFO                ON TRN_BASIC_INFO.BASIC_INFO_ID =                   TRN_CHALLAN.BASIC_INFO_ID WHERE  TRN_BASIC_INFO.COMPANY_ID = " + CompanyID + " AND    TRN_BASIC_INFO.ASST_ID    = " + FAYearID + " AND    TRN_BASIC_INFO.FORM_NO    = '26Q' AND    TRN_BASIC_INFO.QTR        = '" + Qtr + "' AND    DD_MST_SECTION.SECTION_NO IN ('1060', '1061') GROUP BY        DD_MST_SECTION.SECTION_NO,        TRN_CHALLAN.CHALLAN_ID,        TRN_CHALLAN.BSR_CODE,        TRN_CHALLAN.DEPOSIT_DATE,        TRN_CHALLAN.BOOK_ENTRY,        TRN_CHALLAN.CHALLAN_NO,        TRN_CHALLAN.TRANSFER_VOUCHER_NO ORDER BY        DD_MST_SECTION.SECTION_NO,        TRN_CHALLAN.CHALLAN_ID ";
						// The four summaries become DataSet7 to DataSet10. The remittance and
						// country lookups are not passed to the 26Q report.
						J_PreviewReportRDLC10DataSet("\\Reports\\crITR26QForm1819_2627_F140.rdlc", "DataSet1", dataSetSqlString, "DataSet2", dataSetSqlString2, "DataSet3", deducteeSqlString, "DataSet4", dataSetSqlString3, "DataSet5", dataSetSqlString4, "DataSet6", dataSetSqlString5, "DataSet7", dataSetSqlString9, "DataSet8", dataSetSqlString10, "DataSet9", dataSetSqlString11, "DataSet10", dataSetSqlString12, null);
					}
					else
					{
						// The older 26Q layout gets only the six shared datasets, under the same
						// names as the first six of the newer layout.
						J_PreviewReportRDLC6DataSet("\\Reports\\crITR26QForm1819.rdlc", "DataSet1", dataSetSqlString, "DataSet2", dataSetSqlString2, "DataSet3", deducteeSqlString, "DataSet4", dataSetSqlString3, "DataSet5", dataSetSqlString4, "DataSet6", dataSetSqlString5, null);
					}
				}
				// Every form except 27Q and 27EQ stops here. That includes 26Q after its preview
				// and 24Q after its possible preview. So this point is reached only by 27Q or 27EQ
				// returns with deductee rows.
				if (!(FormNo == "27Q") && !(FormNo == "27EQ"))
				{
					return;
				}
				// Turns SECTION_115BAC_FLAG into 'Y' for 1 and 'N' for 0. Only the 27Q/27EQ
				// deductee query reads it.
				string[,] array12 = new string[,]
				{
					{
						"TRN_DEDUCTEE_DETAILS.SECTION_115BAC_FLAG = 1",
						"F",
						"Y",
						"T"
					},
					{
						"TRN_DEDUCTEE_DETAILS.SECTION_115BAC_FLAG = 0",
						"F",
						"N",
						"T"
					}
				};
				// Deductee dataset shared by 27Q and 27EQ. It adds left joins to TDS
				// applicability, remittance and country, plus columns for unique acknowledgement,
				// clause challan and payment date, non-resident and permanent establishment,
				// 115BAC, contact details, tax id and address. Left joins keep rows whose optional
				// ids have no match. Ordering matches the other deductee queries. Adding another
				// join here also needs one more leading parenthesis.
				deducteeSqlString = "SELECT MST_COMPANY.COMPANY_ID                                                                AS COMPANY_ID,                    MST_COMPANY.COMPANY_NAME                                                         AS COMPANY_NAME,                    MST_COMPANY.TAN_NO                                                               AS TAN_NO,                    TRN_CHALLAN.CHALLAN_ID                                                           AS CHALLAN_ID,                   " + cmnService.J_SQLDBFormat(array10, Classes.J_SQLColFormat.Case_End) + "    AS CHALLAN_NO,                   " + cmnService.J_SQLDBFormat(array, Classes.J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT,                    TRN_CHALLAN.BSR_CODE                                                             AS BSR_CODE,                    TRN_CHALLAN.DEPOSIT_DATE                                                         AS DEPOSIT_DATE,                    MST_DEDUCTEE.DEDUCTEE_ID                                                         AS DEDUCTEE_ID,                    MST_DEDUCTEE.DEDUCTEE_NAME                                                       AS DEDUCTEE_NAME,                    MST_DEDUCTEE.DEDUCTEE_PAN                                                        AS DEDUCTEE_PAN,                    TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE                                               AS DEDUCTED_DATE,                    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE                                                AS PAYMENT_DATE,                    MST_SECTION.SECTION_NO                                                           AS SECTION_NO,                    TRN_DEDUCTEE_DETAILS.SL_NO                                                       AS SL_NO,                    TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT                                              AS PAYMENT_AMOUNT,                    TRN_DEDUCTEE_DETAILS.RATE                                                        AS RATE,                    TRN_DEDUCTEE_DETAILS.TAX_AMOUNT                                                  AS TAX_AMOUNT,                    TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT                                            AS SURCHARGE_AMOUNT,                    TRN_DEDUCTEE_DETAILS.CESS_AMOUNT                                                 AS CESS_AMOUNT,                    TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT                                                AS TOTAL_AMOUNT,                    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT                                        AS TAX_DEPOSITED_AMOUNT,                    TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG                                          AS NON_DEDUCTION_FLAG,                    MST_ASSESSMENT.FA_YEAR                                                           AS FA_YEAR,                    MST_ASSESSMENT.ASST_YEAR                    AS ASST_YEAR,                    TRN_BASIC_INFO.FORM_NO                                                           AS FORM_NO,                    TRN_BASIC_INFO.QTR                                                               AS QTR,                    MST_DEDUCTEE.DEDUCTEE_CODE                                                       AS DEDUCTEE_CODE,      " + cmnService.J_SQLDBFormat(array9, Classes.J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY,      " + cmnService.J_SQLDBFormat(array8, Classes.J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE,                    TRN_CHALLAN.TDS                                                                  AS TDS,                    TRN_CHALLAN.SURCHARGE                                                            AS SURCHARGE,                    TRN_CHALLAN.EDUCATION_CESS                                                       AS EDUCATION_CESS,                    TRN_CHALLAN.OTHERS                                                               AS OTHERS,                    TRN_CHALLAN.INTEREST                                                             AS INTEREST,                    TRN_CHALLAN.CTRL_TOT_TAX                                                         AS TOTAL_TDS,                    TRN_CHALLAN.INTEREST_ALLOCATED                                                   AS INTEREST_ALLOCATED,                    TRN_CHALLAN.OTHERS_ALLOCATED                                                     AS OTHERS_ALLOCATED,                    TRN_CHALLAN.TOT_TAX                                                              AS TOTAL_ABOVE,                    MST_COMPANY.PERSON_NAME                                                          AS PERSON_NAME,                    MST_COMPANY.DESIGNATION                                                          AS DESIGNATION,                    MST_COMPANY.P_ADDRESS3                                                           AS P_ADDRESS3,                   '" + TdsMan.T_ReturnQuarterEndDate(this.cmbCombo4.Text, this.cmbCombo2.Text) + "' AS QTR_END_DATE,                    DD_MST_SECTION.SECTION_NO                                                        AS SECTION_NO_DD,                     TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO                                              AS CERTIFICATE_NO,                     TRN_DEDUCTEE_DETAILS.REASON_ID                                                   AS REASON_ID,                     TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID                                        AS TDS_APPLICABILITY_ID,                     MST_TDS_APPLICABILITY.TDS_APPLICABILITY_CODE                                     AS TDS_APPLICABILITY_CODE,                     TRN_DEDUCTEE_DETAILS.REMITTANCE_ID                                               AS REMITTANCE_ID,                     MST_REMITTANCE.REMITTANCE_DESC                                                   AS REMITTANCE_DESC,                     TRN_DEDUCTEE_DETAILS.UNIQUE_ACKN                                                 AS UNIQUE_ACKN,                     TRN_DEDUCTEE_DETAILS.COUNTRY_ID                                                  AS COUNTRY_ID,                     MST_COUNTRY.COUNTRY_DESC                                                         AS COUNTRY_DESC,                     TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE                                          AS TOT_VALUE_PURCHASE,                     MST_REASON.REASON                                                                AS REASON,                     MST_REASON.DESCRIPTION                                                           AS DESCRIPTION,                     TRN_DEDUCTEE_DETAILS.TDS_CLAUSE_CHALLAN_NO                                       AS TDS_CLAUSE_CHALLAN_NO,                     TRN_DEDUCTEE_DETAILS.TDS_CLAUSE_PAYMENT_DATE                                     AS TDS_CLAUSE_PAYMENT_DATE,                     TRN_DEDUCTEE_DETAILS.NON_RESIDENT                                                AS NON_RESIDENT,                     TRN_DEDUCTEE_DETAILS.PERMANENT_ESTABLISHMENT                                     AS PERMANENT_ESTABLISHMENT,                   " + cmnService.J_SQLDBFormat(array12, Classes.J_SQLColFormat.Case_End) + " AS SECTION_115BAC_FLAG,                     TRN_DEDUCTEE_DETAILS.EMAIL                                                       AS EMAIL,                     TRN_DEDUCTEE_DETAILS.MOBILE_NO                                                   AS MOBILE_NO,                     TRN_DEDUCTEE_DETAILS.DEDUCTEE_TAX_ID                                             AS DEDUCTEE_TAX_ID,                     TRN_DEDUCTEE_DETAILS.DEDUCTEE_ADDRESS                                            AS DEDUCTEE_ADDRESS              FROM  ((((((((((((TRN_CHALLAN LEFT JOIN MST_SECTION              ON     TRN_CHALLAN.SECTION_ID       = MST_SECTION.SECTION_ID)                    INNER JOIN TRN_DEDUCTEE_DETAILS              ON     TRN_CHALLAN.CHALLAN_ID       = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)                    INNER JOIN MST_SECTION as DD_MST_SECTION              ON     DD_MST_SECTION.SECTION_ID       = TRN_DEDUCTEE_DETAILS.SECTION_ID)                    INNER JOIN MST_DEDUCTEE              ON     TRN_DEDUCTEE_DETAILS.PARTY_ID= MST_DEDUCTEE.DEDUCTEE_ID)                    INNER JOIN TRN_BASIC_INFO              ON     TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID)                    INNER JOIN MST_COMPANY              ON     TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID)                    INNER JOIN MST_ASSESSMENT              ON     TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID)                    INNER JOIN MST_CATEGORY              ON     MST_CATEGORY.CATEGORY_ID     = MST_COMPANY.D_CATEGORY_ID)                    LEFT JOIN MST_REASON              ON     TRN_DEDUCTEE_DETAILS.REASON_ID=MST_REASON.REASON_ID)                     LEFT JOIN MST_TDS_APPLICABILITY              ON     TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID=MST_TDS_APPLICABILITY.TDS_APPLICABILITY_ID)                     LEFT JOIN MST_REMITTANCE             ON     TRN_DEDUCTEE_DETAILS.REMITTANCE_ID=MST_REMITTANCE.REMITTANCE_ID)                     LEFT JOIN MST_COUNTRY             ON     TRN_DEDUCTEE_DETAILS.COUNTRY_ID=MST_COUNTRY.COUNTRY_ID)              WHERE  TRN_BASIC_INFO.COMPANY_ID          = " + CompanyID + "              AND    TRN_BASIC_INFO.ASST_ID             = " + FAYearID + "              AND    TRN_BASIC_INFO.FORM_NO             ='" + FormNo + "'              AND    TRN_BASIC_INFO.QTR                 ='" + Qtr + "'              ORDER BY TRN_CHALLAN.SL_NO,                       TRN_CHALLAN.CHALLAN_ID,                        TRN_DEDUCTEE_DETAILS.SL_NO,                       TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID ";
				// 27Q branch. Every path inside it returns, so control never reaches the 27EQ code
				// for a 27Q return.
				if (FormNo == "27Q")
				{
					// FAYearID 22 and above uses the ten-dataset 27Q layout. The remittance and
					// country lookups are DataSet7 and DataSet8, and two section-pair summaries
					// are DataSet9 and DataSet10.
					if (FAYearID >= 22)
					{
						// Same BOOK_ENTRY choice as array10, used by the two 27Q summary queries.
						string[,] array13 = new string[,]
						{
							{
								"TRN_CHALLAN.BOOK_ENTRY = 0 ",
								"F",
								"TRN_CHALLAN.CHALLAN_NO",
								"F"
							},
							{
								"TRN_CHALLAN.BOOK_ENTRY = 1 ",
								"F",
								"TRN_CHALLAN.TRANSFER_VOUCHER_NO",
								"F"
							}
						};
						// Same grouped shape as the 26Q summaries but filtered to FORM_NO '27Q'
						// and the pair '1058' and '1059'. It sums deposited tax per deductee
						// section and challan.
						string dataSetSqlString14 = "SELECT   DD_MST_SECTION.SECTION_NO                         AS SECTION_NO,        TRN_CHALLAN.CHALLAN_ID                            AS CHALLAN_ID,        SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)    AS TAX_PAID,        TRN_CHALLAN.BSR_CODE                              AS BSR_CODE,        TRN_CHALLAN.DEPOSIT_DATE                          AS DEPOSIT_DATE,        " + cmnService.J_SQLDBFormat(array13, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS CHALLAN_NO FROM   ((TRN_CHALLAN         INNER JOIN TRN_DEDUCTEE_DETAILS                 ON TRN_CHALLAN.CHALLAN_ID =                    TRN_DEDUCTEE_DETAILS.CHALLAN_ID)         INNER JOIN MST_SECTION AS DD_MST_SECTION                 ON DD_MST_SECTION.SECTION_ID =                    TRN_DEDUCTEE_DETAILS.SECTION_ID)        INNER JOIN TRN_BASIC_INFO                ON TRN_BASIC_INFO.BASIC_INFO_ID =                   TRN_CHALLAN.BASIC_INFO_ID WHERE  TRN_BASIC_INFO.COMPANY_ID = " + CompanyID + " AND    TRN_BASIC_INFO.ASST_ID    = " + FAYearID + " AND    TRN_BASIC_INFO.FORM_NO    = '27Q' AND    TRN_BASIC_INFO.QTR        = '" + Qtr + "' AND    DD_MST_SECTION.SECTION_NO IN ('1058', '1059') GROUP BY        DD_MST_SECTION.SECTION_NO,        TRN_CHALLAN.CHALLAN_ID,        TRN_CHALLAN.BSR_CODE,        TRN_CHALLAN.DEPOSIT_DATE,        TRN_CHALLAN.BOOK_ENTRY,        TRN_CHALLAN.CHALLAN_NO,        TRN_CHALLAN.TRANSFER_VOUCHER_NO ORDER BY        DD_MST_SECTION.SECTION_NO,        TRN_CHALLAN.CHALLAN_ID ";
						// The second 27Q summary, for the pair '1060' and '1061'.
						string dataSetSqlString15 = "SELECT   DD_MST_SECTION.SECTION_NO                         AS SECTION_NO,        TRN_CHALLAN.CHALLAN_ID                            AS CHALLAN_ID,        SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)    AS TAX_PAID,        TRN_CHALLAN.BSR_CODE                              AS BSR_CODE,        TRN_CHALLAN.DEPOSIT_DATE                          AS DEPOSIT_DATE,        " + cmnService.J_SQLDBFormat(array13, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS CHALLAN_NO FROM   ((TRN_CHALLAN         INNER JOIN TRN_DEDUCTEE_DETAILS                 ON TRN_CHALLAN.CHALLAN_ID =                    TRN_DEDUCTEE_DETAILS.CHALLAN_ID)         INNER JOIN MST_SECTION AS DD_MST_SECTION                 ON DD_MST_SECTION.SECTION_ID =                    TRN_DEDUCTEE_DETAILS.SECTION_ID)        INNER JOIN TRN_BASIC_INFO                ON TRN_BASIC_INFO.BASIC_INFO_ID =                   TRN_CHALLAN.BASIC_INFO_ID WHERE  TRN_BASIC_INFO.COMPANY_ID = " + CompanyID + " AND    TRN_BASIC_INFO.ASST_ID    = " + FAYearID + " AND    TRN_BASIC_INFO.FORM_NO    = '27Q' AND    TRN_BASIC_INFO.QTR        = '" + Qtr + "' AND    DD_MST_SECTION.SECTION_NO IN ('1060', '1061') GROUP BY        DD_MST_SECTION.SECTION_NO,        TRN_CHALLAN.CHALLAN_ID,        TRN_CHALLAN.BSR_CODE,        TRN_CHALLAN.DEPOSIT_DATE,        TRN_CHALLAN.BOOK_ENTRY,        TRN_CHALLAN.CHALLAN_NO,        TRN_CHALLAN.TRANSFER_VOUCHER_NO ORDER BY        DD_MST_SECTION.SECTION_NO,        TRN_CHALLAN.CHALLAN_ID ";
						J_PreviewReportRDLC10DataSet("\\Reports\\crITR27QForm1819_2627_F144.rdlc", "DataSet1", dataSetSqlString, "DataSet2", dataSetSqlString2, "DataSet3", deducteeSqlString, "DataSet4", dataSetSqlString3, "DataSet5", dataSetSqlString4, "DataSet6", dataSetSqlString5, "DataSet7", dataSetSqlString6, "DataSet8", dataSetSqlString7, "DataSet9", dataSetSqlString14, "DataSet10", dataSetSqlString15, null);
						return;
					}
					// The older 27Q layout binds the deductee query as "DataSet4" and the category
					// lookup as "DataSet3", the reverse of the other reports. These names must
					// match the dataset names inside that .rdlc file, so a change to either side
					// needs the other.
					J_PreviewReportRDLC8DataSet("\\Reports\\crITR27QForm1819.rdlc", "DataSet1", dataSetSqlString, "DataSet2", dataSetSqlString2, "DataSet4", deducteeSqlString, "DataSet3", dataSetSqlString3, "DataSet5", dataSetSqlString4, "DataSet6", dataSetSqlString5, "DataSet7", dataSetSqlString6, "DataSet8", dataSetSqlString7, null);
					return;
				}
				else
				{
					// Reached only for 27EQ, given the check above. This return cannot be taken
					// for any other form.
					if (!(FormNo == "27EQ"))
					{
						return;
					}
					// FAYearID 22 and above uses the newer 27EQ layout. Both 27EQ layouts receive
					// only the six shared datasets, with no remittance, country or summary
					// datasets.
					if (FAYearID >= 22)
					{
						J_PreviewReportRDLC6DataSet("\\Reports\\crITR27EQForm1819_2627_F143.rdlc", "DataSet1", dataSetSqlString, "DataSet2", dataSetSqlString2, "DataSet3", deducteeSqlString, "DataSet4", dataSetSqlString3, "DataSet5", dataSetSqlString4, "DataSet6", dataSetSqlString5, null);
						return;
					}
					// As in the older 27Q call, the deductee query is named "DataSet4" and the
					// category lookup "DataSet3" for this older 27EQ file.
					J_PreviewReportRDLC6DataSet("\\Reports\\crITR27EQForm1819.rdlc", "DataSet1", dataSetSqlString, "DataSet2", dataSetSqlString2, "DataSet4", deducteeSqlString, "DataSet3", dataSetSqlString3, "DataSet5", dataSetSqlString4, "DataSet6", dataSetSqlString5, null);
					return;
				}
			}
			catch (Exception ex)
			{
				// Any exception, from a query, from Substring on a short FAYear or from a report
				// helper, is shown only as its message text. The method then returns normally with
				// no report open, and nothing is rethrown.
				cmnService.J_UserMessage(ex.Message);
			}
		}
    }
}
