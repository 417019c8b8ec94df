/*
 * Builds and previews a Crystal Reports statement for one TDS/TCS quarterly return, identified by
 * company, assessment-year id, form number and quarter. PrintITR26Q27Q27EQForm first looks up the
 * matching TRN_BASIC_INFO row. When that row exists, it composes three SQL queries: a header query
 * over company, address and filing details, a challan query, and a deductee query joined to
 * challans. The challan and deductee queries are bound to three subreports of crITR26Q27Q27EQForm,
 * and the header query is handed with the report to rptService.J_PreviewReport. The report object
 * is kept in the shared rptcls field, and the lookup text goes through the shared strSQL field.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

using ZALVINOR.VB;

using PDFSignDll;
using iTextSharp;
using iTextSharp.text.xml;
using DGControl;
using iTextSharp.text;
using iTextSharp.text.pdf;

using Microsoft.Reporting.WinForms;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;


using System.Net.Http;

using Newtonsoft.Json;
using System.Net.Cache;
using System.Net.Http.Headers;

using Newtonsoft.Json.Linq;
using System.Data.OleDb;

using TDSMAN.Classes;
using Microsoft.Win32;


using HtmlAgilityPack;



using System.Text.Json;

using Microsoft.CSharp;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// CompanyID and FAYearID go into SQL as numbers and FormNo and Qtr as quoted text, while
        /// FAYear is read by character position to build the quarter-ended wording. Any exception
        /// raised along the way is reported to the user by the catch block rather than propagated,
        /// including a Substring call on an FAYear too short for the chosen quarter.
        /// </summary>
        private void PrintITR26Q27Q27EQForm(int CompanyID, int FAYearID, string FormNo, string Qtr, string FAYear)
        {
            Int64 BasicInfoID;
            string strSQLMST;

            try
            {
                // Single quotes are doubled so FormNo and Qtr can sit inside SQL string literals.
                // A null argument becomes an empty string, which would only match rows stored with
                // an empty FORM_NO or QTR. The comparisons that pick the quarter and statute
                // wording further down use the raw Qtr and FormNo, not these escaped copies.
                string strFormNoSQL = (FormNo ?? "").Replace("'", "''");
                string strQtrSQL = (Qtr ?? "").Replace("'", "''");

                // The report instance is stored in rptcls because the subreport binding below and
                // J_PreviewReport both reach it through that field, the latter by reference.
                Reports.Certificates.crITR26Q27Q27EQForm rpt = new Reports.Certificates.crITR26Q27Q27EQForm();
                rptcls = rpt;

                // Finds the return's key from the four identifying values; every later query
                // filters either by this key or by the same four values, so they all describe one
                // return.
                strSQL = " SELECT BASIC_INFO_ID FROM TRN_BASIC_INFO " +
                 "      WHERE  COMPANY_ID = " + CompanyID + " " +
                 "      AND    ASST_ID    = " + FAYearID + " " +
                 "      AND    FORM_NO    ='" + strFormNoSQL + "' " +
                 "      AND    QTR        ='" + strQtrSQL + "' ";
                // The scalar is turned into text and then into a number by J_ReturnInt32Value
                // before being widened into the Int64 key.
                BasicInfoID = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // Only a positive key leads on to the report; any other value goes to the
                // not-found message and no further query is run.
                if (BasicInfoID > 0)
                {
                    string strSQLMST2 = "";
                    string strSQLMST3 = "";
                    string strFA_YearQtrEnded = "";
                    // Each row of these tables pairs a SQL condition with a result, each followed
                    // by a flag; in the tables here T accompanies literal text such as Yes and F
                    // accompanies SQL expressions or column names. J_SQLDBFormat with Case_End
                    // turns a table into the expression placed in the SELECT list, here showing
                    // ADDRESS_CHANGE 1 as Yes and 0 as No.
                    string[,] strValue1 = { { "TRN_BASIC_INFO.ADDRESS_CHANGE = 1", "F", "Yes", "T" }, { "TRN_BASIC_INFO.ADDRESS_CHANGE = 0", "F", "No", "T" } };

                    // Same Yes/No mapping, applied to the responsible person's address-change flag
                    // P_ADDRESS_CHANGE.
                    string[,] strValueC1 = { { "TRN_BASIC_INFO.P_ADDRESS_CHANGE = 1", "F", "Yes", "T" }, { "TRN_BASIC_INFO.P_ADDRESS_CHANGE = 0", "F", "No", "T" } };
                                        

                    // MINISTRY shows the joined ministry name when MINISTRY_ID is positive and the
                    // free-text MINISTRY_OTHER when it is zero; the LEFT JOIN to MST_MINISTRY
                    // below keeps the header row when no ministry matches.
                    string[,] strValueC3 = { { "TRN_COMPANY_INFO.MINISTRY_ID > 0", "F", "MST_MINISTRY.MINISTRY_NAME", "F" }, { "TRN_COMPANY_INFO.MINISTRY_ID = 0", "F", "TRN_COMPANY_INFO.MINISTRY_OTHER", "F" } };
                    
                               
                    // The quarter-ended text takes characters from FAYear by position. For a value
                    // shaped YYYY-YY, Q1 to Q3 use the first four characters, so Q2 gives
                    // September YYYY. Q4 joins the first two characters with the two at positions
                    // 5 and 6, giving March followed by the century and the second year's last two
                    // digits. A Qtr outside Q1 to Q4 leaves the text empty.
                    if (Qtr == "Q1") strFA_YearQtrEnded = "June " + FAYear.ToString().Substring(0, 4);
                    else if (Qtr == "Q2") strFA_YearQtrEnded = "September " + FAYear.ToString().Substring(0, 4);
                    else if (Qtr == "Q3") strFA_YearQtrEnded = "December " + FAYear.ToString().Substring(0, 4);
                    else if (Qtr == "Q4") strFA_YearQtrEnded = "March " + FAYear.ToString().Substring(0, 2) + FAYear.ToString().Substring(5, 2);

                    // The statute wording depends on the form: 27EQ, 24Q and 26Q each have their
                    // own sentence, and every other form number, such as 27Q, falls to the
                    // non-resident wording. An unrecognised quarter still gets a sentence, which
                    // then ends at "quarter ended".
                    if (FormNo == "27EQ") strFA_YearQtrEnded = "Quarterly statement of Tax Collection at Source under section 206C of Income-tax Act, 1961 for the quarter ended " + strFA_YearQtrEnded;
                    else if (FormNo == "24Q") strFA_YearQtrEnded = "Quarterly statement of deduction of tax under sub-section (3) of section 200 of the Income-tax Act, 1961 in respect of salary for the quarter ended " + strFA_YearQtrEnded;
                    else if (FormNo == "26Q") strFA_YearQtrEnded = "Quarterly statement of deduction of tax under sub-section (3) of section 200 of I.T. Act, 1961 in respect of payments other than Salary for the quarter ended " + strFA_YearQtrEnded;
                    else strFA_YearQtrEnded = "Quarterly statement of deduction of tax under sub-section (3) of section 200 of I.T. Act, 1961 in respect of payments other than Salary made to non-residents for the quarter ended " + strFA_YearQtrEnded;

                    // Both counts are placed into the header query as quoted literals,
                    // CHALLAN_EXIST and DEDUCTEE_EXIST, so the report receives them as text such
                    // as '0' or '3' rather than as numbers.
                    Int64 ChallanExist = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + BasicInfoID, J_QueryType.DirectQuery)));
                    Int64 DeducteeExist = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + BasicInfoID, J_QueryType.DirectQuery)));
                    
                    // The header query reads the TRN_COMPANY_INFO row linked to this return's
                    // BASIC_INFO_ID, not MST_COMPANY. Inner joins to MST_CATEGORY, MST_STATE and
                    // the RP_STATE alias mean that a row lacking a matching category, address
                    // state or responsible-person state yields no header at all. D_STATE and
                    // MST_MINISTRY are left joins, so a missing match gives nulls instead. The
                    // quarter wording and form number go in as constant columns, and
                    // DATE_OF_FILING is formatted day-month-year by J_SQLDBFormat.
                    strSQLMST = "SELECT  TRN_COMPANY_INFO.COMPANY_ID          AS COMPANY_ID," +
                    "                     TRN_COMPANY_INFO.COMPANY_NAME          AS COMPANY_NAME," +
                    "                     TRN_COMPANY_INFO.TAN_NO                AS TAN_NO," +
                    "                     TRN_COMPANY_INFO.PAN_NO                AS PAN_NO," +
                    "                     TRN_COMPANY_INFO.BRANCH_DIV            AS BRANCH_DIV," +
                    "                     TRN_COMPANY_INFO.D_CATEGORY_ID         AS D_CATEGORY_ID," +
                    "                     MST_CATEGORY.CATEGORY_DESCRIPTION      AS CATEGORY_DESCRIPTION," +
                    "                     MST_CATEGORY.CATEGORY_CODE             AS CATEGORY_CODE," +
                    "                  " + cmnService.J_SQLDBFormat(strValue1, J_SQLColFormat.Case_End) + " AS ADDRESS_CHANGE," +
                    "                     TRN_COMPANY_INFO.ADDRESS1              AS ADDRESS1," +
                    "                     TRN_COMPANY_INFO.ADDRESS2              AS ADDRESS2," +
                    "                     TRN_COMPANY_INFO.ADDRESS3              AS ADDRESS3," +
                    "                     TRN_COMPANY_INFO.ADDRESS4              AS ADDRESS4," +
                    "                     TRN_COMPANY_INFO.ADDRESS5              AS ADDRESS5," +
                    "                     TRN_COMPANY_INFO.STATE_ID              AS STATE_ID," +
                    "                     MST_STATE.STATE_NAME                   AS STATE_NAME," +
                    "                     TRN_COMPANY_INFO.PIN_CODE              AS PIN_CODE," +
                    "                     TRN_COMPANY_INFO.STD                   AS STD," +
                    "                     TRN_COMPANY_INFO.PHONE                 AS PHONE," +
                    "                     TRN_COMPANY_INFO.EMAIL                 AS EMAIL," +
                    "                     TRN_COMPANY_INFO.PERSON_NAME           AS PERSON_NAME," +
                    "                     TRN_COMPANY_INFO.DESIGNATION           AS DESIGNATION," +
                    "                     TRN_COMPANY_INFO.FATHER_NAME           AS FATHER_NAME," +
                    "                  " + cmnService.J_SQLDBFormat(strValueC1, J_SQLColFormat.Case_End) + " AS P_ADDRESS_CHANGE," +
                    "                     TRN_COMPANY_INFO.P_ADDRESS1            AS P_ADDRESS1," +
                    "                     TRN_COMPANY_INFO.P_ADDRESS2            AS P_ADDRESS2," +
                    "                     TRN_COMPANY_INFO.P_ADDRESS3            AS P_ADDRESS3," +
                    "                     TRN_COMPANY_INFO.P_ADDRESS4            AS P_ADDRESS4," +
                    "                     TRN_COMPANY_INFO.P_ADDRESS5            AS P_ADDRESS5," +
                    "                     TRN_COMPANY_INFO.P_STATE_ID            AS P_STATE_ID," +
                    "                     RP_STATE.STATE_NAME                    AS RP_STATE_NAME," +
                    "                     TRN_COMPANY_INFO.P_PIN_CODE            AS P_PIN_CODE," +
                    "                     TRN_COMPANY_INFO.P_PHONE               AS P_PHONE," +
                    "                     TRN_COMPANY_INFO.P_STD                 AS P_STD," +
                    "                     TRN_COMPANY_INFO.P_EMAIL               AS P_EMAIL," +
                    "                     TRN_COMPANY_INFO.P_MOBILE              AS P_MOBILE," +
                    "                     TRN_COMPANY_INFO.PAO_CODE              AS PAO_CODE," +
                    "                     TRN_COMPANY_INFO.PAO_REG_NO            AS PAO_REG_NO," +
                    "                     TRN_COMPANY_INFO.DDO_CODE              AS DDO_CODE," +
                    "                     TRN_COMPANY_INFO.DDO_REG_NO            AS DDO_REG_NO," +
                    "                     TRN_COMPANY_INFO.D_STATE_ID            AS D_STATE_ID," +
                    "                     D_STATE.STATE_NAME                     AS D_STATE_NAME," +
                    "                  " + cmnService.J_SQLDBFormat(strValueC3, J_SQLColFormat.Case_End) + " AS MINISTRY," +
                    "                     TRN_BASIC_INFO.RECEIPT_NO              AS RECEIPT_NO," +
                    "                  " + cmnService.J_SQLDBFormat("TRN_BASIC_INFO.DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING," +
                    "                     MST_ASSESSMENT.ASST_YEAR               AS ASST_YEAR," +
                    "                     MST_ASSESSMENT.FA_YEAR                 AS FA_YEAR," +
                    "                    '" + strFA_YearQtrEnded + "'          AS QTR_ENDED," +
                    "                    '" + strFormNoSQL + "'                        AS FORMNO," +
                    "                    '" + ChallanExist + "'               AS CHALLAN_EXIST," +
                    "                    '" + DeducteeExist + "'              AS DEDUCTEE_EXIST" +
                    "              FROM    (((((((TRN_COMPANY_INFO INNER JOIN MST_CATEGORY " +
                    "                      ON TRN_COMPANY_INFO.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID) " +
                    "                      INNER JOIN MST_STATE " +
                    "                      ON TRN_COMPANY_INFO.STATE_ID      = MST_STATE.STATE_ID) " +
                    "                      INNER JOIN MST_STATE AS RP_STATE " +
                    "                      ON TRN_COMPANY_INFO.P_STATE_ID    = RP_STATE.STATE_ID) " +
                    "                      LEFT JOIN  MST_STATE AS D_STATE " +
                    "                      ON TRN_COMPANY_INFO.D_STATE_ID    = D_STATE.STATE_ID) " +
                    "                      LEFT JOIN  MST_MINISTRY " +
                    "                      ON TRN_COMPANY_INFO.MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID) " +
                    "                     INNER JOIN TRN_BASIC_INFO " +
                    "                      ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) " +
                    "                      INNER JOIN MST_ASSESSMENT " +
                    "                      ON MST_ASSESSMENT.ASST_ID         = TRN_BASIC_INFO.ASST_ID) " +
                    "              WHERE   TRN_BASIC_INFO.BASIC_INFO_ID        = " + BasicInfoID + " ";

                    // CHALLAN_NO falls back between the two numbers: an empty CHALLAN_NO shows
                    // TRANSFER_VOUCHER_NO, and an empty TRANSFER_VOUCHER_NO shows CHALLAN_NO.
                    string[,] strValueC = { { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" }, { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F" } };
                    // REMARKS reads Yes for challans with BOOK_ENTRY 1 and No for BOOK_ENTRY 0.
                    string[,] strValueRemarks = { { "TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "Yes", "T" }, { "TRN_CHALLAN.BOOK_ENTRY    = 0 ", "F", "No", "T" } };

                    // Challan subreport data. Unlike the header query, it takes company details
                    // from MST_COMPANY and filters by the four identifying values instead of
                    // BasicInfoID. It left-joins MST_SECTION, so challans without a section still
                    // appear, with null section columns. Rows come out by deposit date, and
                    // CHALLAN_ID breaks ties between challans deposited on the same day.
                    strSQLMST2 = "  SELECT MST_COMPANY.COMPANY_ID          AS COMPANY_ID, " +
                    "                    MST_COMPANY.COMPANY_NAME        AS COMPANY_NAME, " +
                    "                    MST_COMPANY.TAN_NO              AS TAN_NO, " +
                    "                    MST_ASSESSMENT.FA_YEAR          AS FA_YEAR, " +
                    "                    TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
                    "                    TRN_BASIC_INFO.FORM_NO          AS FORM_NO, " +
                    "                    TRN_BASIC_INFO.QTR              AS QTR, " +
                    "                    TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, " +
                    "                    MST_SECTION.SECTION_ID          AS SECTION_ID, " +
                    "                    MST_SECTION.SECTION_NAME        AS SECTION_NO, " +
                    "                    MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION, " +
                    "                    TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
                    "                  " + cmnService.J_SQLDBFormat(strValueC, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, " +
                    "                    TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO, " +
                    "                    TRN_CHALLAN.TDS                 AS TDS, " +
                    "                    TRN_CHALLAN.SURCHARGE           AS SURCHARGE, " +
                    "                    TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, " +
                    "                    TRN_CHALLAN.OTHERS              AS OTHERS, " +
                    "                    TRN_CHALLAN.INTEREST            AS INTEREST, " +
                    "                    TRN_CHALLAN.TOT_TAX             AS TOT_TAX, " +
                    "                  " + cmnService.J_SQLDBFormat(strValueRemarks, J_SQLColFormat.Case_End) + " AS REMARKS, " +
                    "                    MST_COMPANY.PERSON_NAME         AS PERSON_NAME, " +
                    "                    MST_COMPANY.DESIGNATION         AS DESIGNATION, " +
                    "                    MST_COMPANY.P_ADDRESS3          AS P_ADDRESS3, " +
                    "                    MST_COMPANY.P_PAN               AS P_PAN " +
                    "              FROM  ((((TRN_CHALLAN LEFT JOIN MST_SECTION " +
                    "              ON     TRN_CHALLAN.SECTION_ID    = MST_SECTION.SECTION_ID) " +
                    "                    INNER JOIN TRN_BASIC_INFO " +
                    "              ON     TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID) " +
                    "                    INNER JOIN MST_COMPANY " +
                    "              ON     TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID) " +
                    "                    INNER JOIN MST_ASSESSMENT " +
                    "              ON     TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID) " +
                    "             WHERE  TRN_BASIC_INFO.COMPANY_ID    = " + CompanyID + " " +
                    "              AND    TRN_BASIC_INFO.ASST_ID       = " + FAYearID + " " +
                    "              AND    TRN_BASIC_INFO.FORM_NO       ='" + strFormNoSQL + "' " +
                    "              AND    TRN_BASIC_INFO.QTR           ='" + strQtrSQL + "' " +
                    "              ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_CHALLAN.CHALLAN_ID";

                    // Same challan-number fallback as in the challan query, repeated here for the
                    // deductee query.
                    string[,] strValueD = { { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" }, { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F" } };
                    // CHALLAN_NO_TEXT yields the literal label TRANSFER_VOUCHER_NO for book-entry
                    // challans and CHALLAN_NO otherwise, naming which kind of number sits in the
                    // CHALLAN_NO column.
                    string[,] strValueE = { { "TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRANSFER_VOUCHER_NO", "T" }, { "TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "CHALLAN_NO", "T" } };
                    // Here the conditions are the fragments ='Y' and ='N', flagged T. They are
                    // completed by the column passed alongside this table in strValueK, so Y shows
                    // as Yes and N as blank.
                    string[,] strValueJ = { { "='Y'", "T", "Yes", "T" }, { "='N'", "T", "", "T" } };
                    // The shared column GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE depends on the
                    // form. For 27Q it shows the grossing-up indicator, mapped through strValueJ
                    // by a nested J_SQLDBFormat call, and for 27EQ it shows the total purchase
                    // value. For 26Q and 24Q it shows an empty string literal.
                    string[,] strValueK = { { "TRN_BASIC_INFO.FORM_NO = '27Q'", "F", cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR", J_SQLColFormat.Case_End, strValueJ), "F" }, { "TRN_BASIC_INFO.FORM_NO = '27EQ'", "F", "TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE", "F" }, { "TRN_BASIC_INFO.FORM_NO = '26Q'", "F", "''", "T" }, { "TRN_BASIC_INFO.FORM_NO = '24Q'", "F", "''", "T" } };
                    // CASH_BOOK_ENTRY reads Y for 1 and N for 0.
                    string[,] strValueL = { { "TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1", "F", "Y", "T" }, { "TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0", "F", "N", "T" } };

                    // Deductee query, giving one row per deduction line joined to its challan, so
                    // challan amounts such as TDS and INTEREST repeat on every line under the same
                    // challan. The SELECT list is built in two concatenations; this first part
                    // ends with a comma so that the second continues the same list.
                    strSQLMST3 = "SELECT MST_COMPANY.COMPANY_ID                    AS COMPANY_ID, " +
                    "                    MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME, " +
                    "                    MST_COMPANY.TAN_NO                        AS TAN_NO, " +
                    "                    TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID, " +
                    "                  " + cmnService.J_SQLDBFormat(strValueD, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, " +
                    "                  " + cmnService.J_SQLDBFormat(strValueE, J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT, " +
                    "                    TRN_CHALLAN.BSR_CODE                      AS BSR_CODE, " +
                    "                    TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE, " +
                    "                    MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID, " +
                    "                    MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME, " +
                    "                    MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN, " +
                    "                    TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE, " +
                    "                    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE, " +
                    "                    MST_SECTION.SECTION_NO                    AS SECTION_NO, " +
                    "                    TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO, " +
                    "                    TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " +
                    "                    TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " +
                    "                    TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " +
                    "                    TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, " +
                    "                    TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " +
                    "                    TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " +
                    "                    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " +
                    "                    TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG,";

                    // The challan's own section is a left join, but the deduction's section
                    // (DD_MST_SECTION), deductee, company, assessment and category are inner
                    // joins, so a deduction line missing any of them is left out. QTR_END_DATE
                    // comes from the current text of cmbCombo4 and cmbCombo2, not from the
                    // method's arguments, so those controls must describe the same return. The
                    // query text is executed separately for the employee and deductee subreports.
                    strSQLMST3 = strSQLMST3 +
                    "                    MST_ASSESSMENT.FA_YEAR        AS FA_YEAR, " +
                    "                    TRN_BASIC_INFO.FORM_NO                    AS FORM_NO, " +
                    "                    TRN_BASIC_INFO.QTR                        AS QTR, " +
                    "                    MST_DEDUCTEE.DEDUCTEE_CODE                AS DEDUCTEE_CODE, " +
                    "                  " + cmnService.J_SQLDBFormat(strValueL, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY, " +
                    "                  " + cmnService.J_SQLDBFormat(strValueK, J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE, " +
                    "                    TRN_CHALLAN.TDS                 AS TDS, " +
                    "                    TRN_CHALLAN.SURCHARGE           AS SURCHARGE, " +
                    "                    TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, " +
                    "                    TRN_CHALLAN.OTHERS              AS OTHERS, " +
                    "                    TRN_CHALLAN.INTEREST            AS INTEREST, " +
                    "                    TRN_CHALLAN.CTRL_TOT_TAX        AS TOTAL_TDS, " +
                    "                    TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED, " +
                    "                    TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED, " +
                    "                    TRN_CHALLAN.TOT_TAX             AS TOTAL_ABOVE, " +
                    "                    MST_COMPANY.PERSON_NAME         AS PERSON_NAME, " +
                    "                    MST_COMPANY.DESIGNATION         AS DESIGNATION, " +
                    "                    MST_COMPANY.P_ADDRESS3          AS P_ADDRESS3, " +
                    "                   '" + TdsMan.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text) + "' AS QTR_END_DATE," +
                    "                    DD_MST_SECTION.SECTION_NO       AS  SECTION_NO_DD " +
                    "              FROM  ((((((((TRN_CHALLAN LEFT JOIN MST_SECTION " +
                    "              ON     TRN_CHALLAN.SECTION_ID       = MST_SECTION.SECTION_ID) " +
                    "                    INNER JOIN TRN_DEDUCTEE_DETAILS " +
                    "              ON     TRN_CHALLAN.CHALLAN_ID       = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                    "                    INNER JOIN MST_SECTION as DD_MST_SECTION " +
                    "              ON     DD_MST_SECTION.SECTION_ID       = TRN_DEDUCTEE_DETAILS.SECTION_ID) " +
                    "                    INNER JOIN MST_DEDUCTEE " +
                    "              ON     TRN_DEDUCTEE_DETAILS.PARTY_ID= MST_DEDUCTEE.DEDUCTEE_ID) " +
                    "                    INNER JOIN TRN_BASIC_INFO " +
                    "              ON     TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID) " +
                    "                    INNER JOIN MST_COMPANY " +
                    "              ON     TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID) " +
                    "                    INNER JOIN MST_ASSESSMENT " +
                    "              ON     TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID) " +
                    "                    INNER JOIN MST_CATEGORY " +
                    "              ON     MST_CATEGORY.CATEGORY_ID     = MST_COMPANY.D_CATEGORY_ID) " +
                    "             WHERE  TRN_BASIC_INFO.COMPANY_ID          = " + CompanyID + " " +
                    "              AND    TRN_BASIC_INFO.ASST_ID             = " + FAYearID + " " +
                    "              AND    TRN_BASIC_INFO.FORM_NO             ='" + strFormNoSQL + "' " +
                    "              AND    TRN_BASIC_INFO.QTR                 ='" + strQtrSQL + "' " +
                    "              ORDER BY TRN_DEDUCTEE_DETAILS.SL_NO";
                    ((CrystalDecisions.CrystalReports.Engine.ReportDocument)(rptcls)).OpenSubreport("crSubRptChallanDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLMST2).Tables[0]);
                    ((CrystalDecisions.CrystalReports.Engine.ReportDocument)(rptcls)).OpenSubreport("crSubRptEmployeeDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLMST3).Tables[0]);
                    ((CrystalDecisions.CrystalReports.Engine.ReportDocument)(rptcls)).OpenSubreport("crSubRptDeducteeDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSQLMST3).Tables[0]);
                    // All three subreports receive their data before this call. J_PreviewReport
                    // gets the report by reference together with the header query text, which is
                    // not bound to the main report anywhere in this method.
                    rptService.J_PreviewReport(ref rptcls, this, strSQLMST);
                }
                else
                {
                    // Reached when the lookup gives no positive key, for example when no return is
                    // recorded for this company, year, form and quarter.
                    cmnService.J_UserMessage("Record not found.\nPreview not available");
                }
            }
            catch (Exception ex)
            {
                // Database, report and FAYear indexing errors all end here, and only their message
                // is shown; a failure raised before J_PreviewReport means no preview is opened.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
