/*
 * Builds the Crystal Reports summary sheet for a quarterly return and hands it to the preview
 * service, in two variants: PrintForm27A reads a filed return by its basic-info id, and
 * PrintCorrForm27A reads a correction batch by its batch header id. Each method fills the shared
 * field strQueryString with one SELECT for the header data, picks a report class by form number,
 * and writes the quarter's start and end dates into named text objects. PrintForm27A also runs
 * four scalar queries through strSQL for totals and counts. Both methods finish by calling
 * rptService.J_PreviewReport with rptcls, the query and a title pair, and any exception is shown
 * as a message.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using TDSMAN.Classes;
using TDSMAN.Reports.Certificates;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the header query and the totals for one filed return identified by BasicInfoID,
        /// then previews it. FormNo "27EQ" selects crForm27B and the title "Form 27B"; every other
        /// value, including null or empty, selects crForm27A and "Form 27A". Qtr and FYear are used
        /// only to compute the period dates. A null PrintDate throws at Trim, which the catch below
        /// turns into a user message without any preview.
        /// </summary>
        public void PrintForm27A(System.Int64 BasicInfoID, string Qtr, string FYear, string FormNo
                                   , string PrintDate)
        {
            try
            {
                // A date made up only of its separators, with blank day, month and year, counts as
                // no date, so the report prints an empty PRINT_DATE instead of the bare slashes.
                if (PrintDate.Trim() == "/  /") PrintDate = "";
                // Each row pairs a SQL condition with the text to output when it holds; the two
                // "F"/"T" entries are flags passed on to J_SQLDBFormat as they stand. Here a
                // stored 1 yields "Yes" and a 0 yields "No". Any other value, NULL included,
                // matches neither row.
                string[,] strAddress = new[,]{{"TRN_BASIC_INFO.ADDRESS_CHANGE = 1"
                                                    ,"F"
                                                    ,"Yes"
                                                    ,"T"}
                                              ,{"TRN_BASIC_INFO.ADDRESS_CHANGE = 0"
                                                    ,"F"
                                                    ,"No"
                                                    ,"T"}};

                // Same two-row pattern as strAddress, applied to the P_ADDRESS_CHANGE column.
                string[,] strPerAddress = new[,]{{"TRN_BASIC_INFO.P_ADDRESS_CHANGE = 1"
                                                    ,"F"
                                                    ,"Yes"
                                                    ,"T"}
                                                 ,{"TRN_BASIC_INFO.P_ADDRESS_CHANGE = 0"
                                                    ,"F"
                                                    ,"No"
                                                    ,"T"}};

                // Unlike the address arrays, the outputs here are column references rather than
                // the Yes/No literals: a positive MINISTRY_ID gives the joined
                // MST_MINISTRY.MINISTRY_NAME, and an id of 0 gives the free-text MINISTRY_OTHER. A
                // NULL MINISTRY_ID matches neither condition.
                string[,] strMinistryCase = new[,]{{"TRN_COMPANY_INFO.MINISTRY_ID > 0"
                                                    ,"F"
                                                    ,"MST_MINISTRY.MINISTRY_NAME"
                                                    ,"F"}
                                                  ,{"TRN_COMPANY_INFO.MINISTRY_ID = 0"
                                                    ,"F"
                                                    ,"TRN_COMPANY_INFO.MINISTRY_OTHER"
                                                    ,"F"}};

                // The query is stored in the shared field strQueryString, which J_PreviewReport
                // receives at the end of this method. The inner joins to MST_CATEGORY, MST_STATE
                // (twice) and MST_ASSESSMENT drop the company row when any of those lookups has no
                // match, so nothing is printed. D_STATE and MST_MINISTRY are left joins and may
                // come back empty. Single quotes in PrintDate are doubled so the value stays one
                // string literal. BasicInfoID is a long and is concatenated directly into the
                // query.
                strQueryString = "SELECT  TRN_COMPANY_INFO.COMPANY_ID            AS COMPANY_ID, " +
                    "                     TRN_COMPANY_INFO.COMPANY_NAME          AS COMPANY_NAME, " +
                    "                     TRN_COMPANY_INFO.TAN_NO                AS TAN_NO, " +
                    "                     TRN_COMPANY_INFO.PAN_NO                AS PAN_NO, " +
                    "                     TRN_COMPANY_INFO.BRANCH_DIV            AS BRANCH_DIV, " +
                    "                     TRN_COMPANY_INFO.D_CATEGORY_ID         AS D_CATEGORY_ID, " +
                    "                     MST_CATEGORY.CATEGORY_DESCRIPTION      AS CATEGORY_DESCRIPTION, " +
                    "                     MST_CATEGORY.CATEGORY_CODE             AS CATEGORY_CODE, " +
                    "                  " + cmnService.J_SQLDBFormat(strAddress, J_SQLColFormat.Case_End) + " AS ADDRESS_CHANGE, " +
                    "                     TRN_COMPANY_INFO.ADDRESS1              AS ADDRESS1, " +
                    "                     TRN_COMPANY_INFO.ADDRESS2              AS ADDRESS2, " +
                    "                     TRN_COMPANY_INFO.ADDRESS3              AS ADDRESS3, " +
                    "                     TRN_COMPANY_INFO.ADDRESS4              AS ADDRESS4, " +
                    "                     TRN_COMPANY_INFO.ADDRESS5              AS ADDRESS5, " +
                    "                     TRN_COMPANY_INFO.STATE_ID              AS STATE_ID, " +
                    "                     MST_STATE.STATE_NAME                   AS STATE_NAME, " +
                    "                     TRN_COMPANY_INFO.PIN_CODE              AS PIN_CODE, " +
                    "                     TRN_COMPANY_INFO.STD                   AS STD, " +
                    "                     TRN_COMPANY_INFO.PHONE                 AS PHONE, " +
                    "                     TRN_COMPANY_INFO.EMAIL                 AS EMAIL, " +
                    "                     TRN_COMPANY_INFO.PERSON_NAME           AS PERSON_NAME, " +
                    "                     TRN_COMPANY_INFO.DESIGNATION           AS DESIGNATION, " +
                    "                     TRN_COMPANY_INFO.FATHER_NAME           AS FATHER_NAME, " +
                    "                  " + cmnService.J_SQLDBFormat(strPerAddress, J_SQLColFormat.Case_End) + " AS P_ADDRESS_CHANGE, " +
                    "                     TRN_COMPANY_INFO.P_ADDRESS1            AS P_ADDRESS1, " +
                    "                     TRN_COMPANY_INFO.P_ADDRESS2            AS P_ADDRESS2, " +
                    "                     TRN_COMPANY_INFO.P_ADDRESS3            AS P_ADDRESS3, " +
                    "                     TRN_COMPANY_INFO.P_ADDRESS4            AS P_ADDRESS4, " +
                    "                     TRN_COMPANY_INFO.P_ADDRESS5            AS P_ADDRESS5, " +
                    "                     TRN_COMPANY_INFO.P_STATE_ID            AS P_STATE_ID, " +
                    "                     RP_STATE.STATE_NAME                    AS RP_STATE_NAME, " +
                    "                     TRN_COMPANY_INFO.P_PIN_CODE            AS P_PIN_CODE, " +
                    "                     TRN_COMPANY_INFO.P_PHONE               AS P_PHONE, " +
                    "                     TRN_COMPANY_INFO.P_STD                 AS P_STD, " +
                    "                     TRN_COMPANY_INFO.P_EMAIL               AS P_EMAIL, " +
                    "                     TRN_COMPANY_INFO.P_MOBILE              AS P_MOBILE, " +
                    "                     TRN_COMPANY_INFO.PAO_CODE              AS PAO_CODE, " +
                    "                     TRN_COMPANY_INFO.PAO_REG_NO            AS PAO_REG_NO, " +
                    "                     TRN_COMPANY_INFO.DDO_CODE              AS DDO_CODE, " +
                    "                     TRN_COMPANY_INFO.DDO_REG_NO            AS DDO_REG_NO, " +
                    "                     TRN_COMPANY_INFO.D_STATE_ID            AS D_STATE_ID, " +
                    "                     D_STATE.STATE_NAME                     AS D_STATE_NAME, " +
                    "                  " + cmnService.J_SQLDBFormat(strMinistryCase, J_SQLColFormat.Case_End) + " AS MINISTRY, " +
                    "                     TRN_BASIC_INFO.RECEIPT_NO              AS RECEIPT_NO, " +
                    "                  " + cmnService.J_SQLDBFormat("TRN_BASIC_INFO.DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING, " +
                    "                     MST_ASSESSMENT.ASST_YEAR               AS ASST_YEAR, " +
                    "                     MST_ASSESSMENT.FA_YEAR                 AS FA_YEAR, " +
                    "                     TRN_BASIC_INFO.FORM_NO                 AS FORM_NO, " +
                    "                     '" + PrintDate.Replace("'", "''") + "'                    AS PRINT_DATE " +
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
                    "              WHERE   TRN_BASIC_INFO.BASIC_INFO_ID      = " + BasicInfoID + " ";


                CrystalDecisions.CrystalReports.Engine.TextObject txtObject;

                // Exactly "27EQ" (case-sensitive) selects the 27B layout; the same test picks the
                // title further down, so the two checks must change together.
                if (FormNo == "27EQ")
                {
                    rptcls = new crForm27B();
                }
                else
                {
                    rptcls = new crForm27A();
                }

                //--From Date
                txtObject = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtFrom"];
                // Each date lands in a text object found by name in section index 3 of the layout.
                // The report class must therefore define "txtFrom", "txtTo", "txtTotalTax",
                // "txtNoOfDeducteeRecords", "txtTotalTDS" and "txtTaxDeposited" in that section.
                txtObject.Text = TdsMan.T_ReturnQuarterStartDate(Qtr, FYear);

                //--To Date
                txtObject = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTo"];
                // A closing parenthesis is appended after the end date, so the printed text ends
                // with ")".
                txtObject.Text = TdsMan.T_ReturnQuarterEndDate(Qtr, FYear) + ")";

                // Total Tax of Deductee Details

                strSQL = "SELECT IIF(ISNULL(SUM(PAYMENT_AMOUNT)),'0',SUM(PAYMENT_AMOUNT)) AS SUM_PAYMENT_AMOUNT " +
                         "      FROM   TRN_DEDUCTEE_DETAILS, " +
                         "            TRN_BASIC_INFO " +
                         "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                         "      AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoID + " ";

                txtObject = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTotalTax"];
                // The scalar goes through a string to a double, then is formatted with exactly two
                // decimals. For example, 1234.5 prints as "1234.50" and the '0' fallback prints as
                // "0.00". The decimal separator follows the current culture.
                txtObject.Text = string.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));

                // No Of Deductee Records  Details

                strSQL = "SELECT COUNT(DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID " +
                         "      FROM   TRN_DEDUCTEE_DETAILS, " +
                         "            TRN_BASIC_INFO " +
                         "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                         "      AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoID + " ";

                // COUNT returns 0 when there are no matching rows, so this query needs no NULL
                // fallback, and the scalar is written as returned.
                txtObject = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtNoOfDeducteeRecords"];
                txtObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                // Total Deducted Details
                strSQL = "SELECT IIF(ISNULL(SUM(TOTAL_AMOUNT)),'0',SUM(TOTAL_AMOUNT)) AS SUM_TOTAL_AMOUNT " +
                         "      FROM   TRN_DEDUCTEE_DETAILS, " +
                         "            TRN_BASIC_INFO " +
                         "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                         "      AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoID + " ";

                // Same NULL-to-'0' pattern and two-decimal formatting as txtTotalTax, but summing
                // TOTAL_AMOUNT from the same deductee rows.
                txtObject = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTotalTDS"];
                txtObject.Text = string.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));

                // Tax Deposited Details 
                strSQL = "SELECT IIF(ISNULL(SUM(TOT_TAX)),'0',SUM(TOT_TAX)) AS SUM_TAX_DEPOSITED_AMOUNT " +
                         "      FROM   TRN_CHALLAN, " +
                         "            TRN_BASIC_INFO " +
                         "      WHERE  TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                         "      AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoID + " ";

                // Unlike the three queries before it, this total comes from TRN_CHALLAN, summing
                // TOT_TAX for the same BasicInfoID, with the same zero fallback when the return
                // has no challan rows.
                txtObject = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTaxDeposited"];
                txtObject.Text = string.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));


                // Each row of strtxtObjects is a text-object name and the text to put in it, and
                // only the title varies between the branches. J_PreviewReport receives rptcls by
                // ref, along with the shared strQueryString and the current form from
                // TDSMAN.Classes.TDSMAN.T_pCurrentForm.
                if (FormNo == "27EQ")
                {
                    string[,] strtxtObjects = new[,] { { "txtReportTitle", "Form 27B" } };
                    rptService.J_PreviewReport(ref rptcls, TDSMAN.Classes.TDSMAN.T_pCurrentForm, strQueryString, strtxtObjects);
                }
                else
                {
                    string[,] strtxtObjects = new[,] { { "txtReportTitle", "Form 27A" } };
                    rptService.J_PreviewReport(ref rptcls, TDSMAN.Classes.TDSMAN.T_pCurrentForm, strQueryString, strtxtObjects);
                }
            }
            catch (Exception exp)
            {
                // Any failure, whether a query error, a failed cast of a report object or a parse
                // error, is only shown to the user and not rethrown. The caller cannot tell that
                // the preview did not happen.
                cmnService.J_UserMessage(exp.Message);
            }
        }

        /// <summary>
        /// Previews the summary for a correction batch identified by BatchID, with the same FormNo,
        /// Qtr, FYear and PrintDate handling as PrintForm27A. Data comes from COR_TRN_COMPANY,
        /// joined through COR_HDR_COMPANY and COR_HDR_BATCH. No totals or record counts are
        /// computed here, so only the title, the period dates and the header query reach the
        /// report.
        /// </summary>
        public void PrintCorrForm27A(System.Int64 BatchID, string Qtr, string FYear, string FormNo
                                   , string PrintDate)
        {
            try
            {
                // Same blank-date rule as in PrintForm27A: a string of separators only becomes an
                // empty PRINT_DATE.
                if (PrintDate.Trim() == "/  /") PrintDate = "";
                string[,] strAddress = new[,]{{"COR_TRN_COMPANY.ADDRESS_CHANGE = 1"
                                                    ,"F"
                                                    ,"Yes"
                                                    ,"T"}
                                              ,{"COR_TRN_COMPANY.ADDRESS_CHANGE = 0"
                                                    ,"F"
                                                    ,"No"
                                                    ,"T"}};

                string[,] strPerAddress = new[,]{{"COR_TRN_COMPANY.P_ADDRESS_CHANGE = 1"
                                                    ,"F"
                                                    ,"Yes"
                                                    ,"T"}
                                                 ,{"COR_TRN_COMPANY.P_ADDRESS_CHANGE = 0"
                                                    ,"F"
                                                    ,"No"
                                                    ,"T"}};

                // Same ministry rule as PrintForm27A, reading MINISTRY_ID and MINISTRY_OTHER from
                // the correction company row instead.
                string[,] strMinistryCase = new[,]{{"COR_TRN_COMPANY.MINISTRY_ID > 0"
                                                    ,"F"
                                                    ,"MST_MINISTRY.MINISTRY_NAME"
                                                    ,"F"}
                                                  ,{"COR_TRN_COMPANY.MINISTRY_ID = 0"
                                                    ,"F"
                                                    ,"COR_TRN_COMPANY.MINISTRY_OTHER"
                                                    ,"F"}};

                // The column aliases repeat those of PrintForm27A's query, so both methods produce
                // the same column names. TAN_NO is read from the batch's company header rather
                // than the company row. RECEIPT_NO comes from COR_HDR_BATCH.PREVIOUS_RRR_NO, and
                // DATE_OF_FILING is always an empty literal. The extra inner join to
                // COR_HDR_COMPANY also drops the row when no header matches, in addition to the
                // joins that filter in PrintForm27A.
                strQueryString = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID        AS COMPANY_ID, " +
                    "                     COR_TRN_COMPANY.COMPANY_NAME          AS COMPANY_NAME, " +
                    "                     COR_HDR_COMPANY.TAN_NO                AS TAN_NO, " +
                    "                     COR_TRN_COMPANY.PAN_NO                AS PAN_NO, " +
                    "                     COR_TRN_COMPANY.BRANCH_DIV            AS BRANCH_DIV, " +
                    "                     COR_TRN_COMPANY.D_CATEGORY_ID         AS D_CATEGORY_ID, " +
                    "                     MST_CATEGORY.CATEGORY_DESCRIPTION     AS CATEGORY_DESCRIPTION, " +
                    "                     MST_CATEGORY.CATEGORY_CODE            AS CATEGORY_CODE, " +
                    "                  " + cmnService.J_SQLDBFormat(strAddress, J_SQLColFormat.Case_End) + " AS ADDRESS_CHANGE, " +
                    "                     COR_TRN_COMPANY.ADDRESS1              AS ADDRESS1, " +
                    "                     COR_TRN_COMPANY.ADDRESS2              AS ADDRESS2, " +
                    "                     COR_TRN_COMPANY.ADDRESS3              AS ADDRESS3, " +
                    "                     COR_TRN_COMPANY.ADDRESS4              AS ADDRESS4, " +
                    "                     COR_TRN_COMPANY.ADDRESS5              AS ADDRESS5, " +
                    "                     COR_TRN_COMPANY.STATE_ID              AS STATE_ID, " +
                    "                     MST_STATE.STATE_NAME                  AS STATE_NAME, " +
                    "                     COR_TRN_COMPANY.PIN_CODE              AS PIN_CODE, " +
                    "                     COR_TRN_COMPANY.STD                   AS STD, " +
                    "                     COR_TRN_COMPANY.PHONE                 AS PHONE, " +
                    "                     COR_TRN_COMPANY.EMAIL                 AS EMAIL, " +
                    "                     COR_TRN_COMPANY.PERSON_NAME           AS PERSON_NAME, " +
                    "                     COR_TRN_COMPANY.DESIGNATION           AS DESIGNATION, " +
                    "                     COR_TRN_COMPANY.FATHER_NAME           AS FATHER_NAME, " +
                    "                  " + cmnService.J_SQLDBFormat(strPerAddress, J_SQLColFormat.Case_End) + " AS P_ADDRESS_CHANGE, " +
                    "                     COR_TRN_COMPANY.P_ADDRESS1            AS P_ADDRESS1, " +
                    "                     COR_TRN_COMPANY.P_ADDRESS2            AS P_ADDRESS2, " +
                    "                     COR_TRN_COMPANY.P_ADDRESS3            AS P_ADDRESS3, " +
                    "                     COR_TRN_COMPANY.P_ADDRESS4            AS P_ADDRESS4, " +
                    "                     COR_TRN_COMPANY.P_ADDRESS5            AS P_ADDRESS5, " +
                    "                     COR_TRN_COMPANY.P_STATE_ID            AS P_STATE_ID, " +
                    "                     RP_STATE.STATE_NAME                   AS RP_STATE_NAME, " +
                    "                     COR_TRN_COMPANY.P_PIN_CODE            AS P_PIN_CODE, " +
                    "                     COR_TRN_COMPANY.P_PHONE               AS P_PHONE, " +
                    "                     COR_TRN_COMPANY.P_STD                 AS P_STD, " +
                    "                     COR_TRN_COMPANY.P_EMAIL               AS P_EMAIL, " +
                    "                     COR_TRN_COMPANY.P_MOBILE              AS P_MOBILE, " +
                    "                     COR_TRN_COMPANY.PAO_CODE              AS PAO_CODE, " +
                    "                     COR_TRN_COMPANY.PAO_REG_NO            AS PAO_REG_NO, " +
                    "                     COR_TRN_COMPANY.DDO_CODE              AS DDO_CODE, " +
                    "                     COR_TRN_COMPANY.DDO_REG_NO            AS DDO_REG_NO, " +
                    "                     COR_TRN_COMPANY.D_STATE_ID            AS D_STATE_ID, " +
                    "                     D_STATE.STATE_NAME                    AS D_STATE_NAME, " +
                    "                  " + cmnService.J_SQLDBFormat(strMinistryCase, J_SQLColFormat.Case_End) + " AS MINISTRY, " +
                    "                     COR_HDR_BATCH.PREVIOUS_RRR_NO         AS RECEIPT_NO, " +
                    "                     ''                                    AS DATE_OF_FILING, " +
                    "                     MST_ASSESSMENT.ASST_YEAR              AS ASST_YEAR, " +
                    "                     MST_ASSESSMENT.FA_YEAR                AS FA_YEAR, " +
                    "                     COR_HDR_BATCH.FORM_NO                 AS FORM_NO, " +
                    "                     '" + PrintDate.Replace("'", "''") + "'                    AS PRINT_DATE " +
                    "              FROM    ((((((((COR_TRN_COMPANY INNER JOIN MST_CATEGORY " +
                    "                      ON COR_TRN_COMPANY.D_CATEGORY_ID  = MST_CATEGORY.CATEGORY_ID) " +
                    "                      INNER JOIN MST_STATE " +
                    "                      ON COR_TRN_COMPANY.STATE_ID       = MST_STATE.STATE_ID) " +
                    "                      INNER JOIN COR_HDR_COMPANY " +
                    "                      ON COR_TRN_COMPANY.HDR_COMPANY_ID = COR_HDR_COMPANY.HDR_COMPANY_ID) " +
                    "                      INNER JOIN MST_STATE AS RP_STATE " +
                    "                      ON COR_TRN_COMPANY.P_STATE_ID     = RP_STATE.STATE_ID) " +
                    "                      LEFT JOIN  MST_STATE AS D_STATE " +
                    "                      ON COR_TRN_COMPANY.D_STATE_ID     = D_STATE.STATE_ID) " +
                    "                      LEFT JOIN  MST_MINISTRY " +
                    "                      ON COR_TRN_COMPANY.MINISTRY_ID    = MST_MINISTRY.MINISTRY_ID) " +
                    "                     INNER JOIN COR_HDR_BATCH " +
                    "                      ON COR_TRN_COMPANY.BATCH_HEADER_ID  = COR_HDR_BATCH.BATCH_HEADER_ID) " +
                    "                      INNER JOIN MST_ASSESSMENT " +
                    "                      ON MST_ASSESSMENT.ASST_ID         = COR_HDR_BATCH.ASST_ID) " +
                    "              WHERE   COR_HDR_BATCH.BATCH_HEADER_ID     = " + BatchID + " ";

                CrystalDecisions.CrystalReports.Engine.TextObject txtObject;

                // The correction layouts are separate classes, crCorrForm27B for "27EQ" and
                // crCorrForm27A otherwise. They must still expose "txtFrom" and "txtTo" in section
                // index 3.
                if (FormNo == "27EQ")
                {
                    rptcls = new crCorrForm27B();
                }
                else
                {
                    rptcls = new crCorrForm27A();
                }

                //--From Date
                txtObject = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtFrom"];
                txtObject.Text = TdsMan.T_ReturnQuarterStartDate(Qtr, FYear);

                //--To Date
                txtObject = (TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTo"];
                // As in PrintForm27A, the end date gets a trailing ")" appended.
                txtObject.Text = TdsMan.T_ReturnQuarterEndDate(Qtr, FYear) + ")";

                // The title text is "Form 27B" or "Form 27A", the same as for filed returns; the
                // correction layout comes from the class chosen above, not from the title.
                if (FormNo == "27EQ")
                {
                    string[,] strtxtObjects = new[,] { { "txtReportTitle", "Form 27B" } };
                    rptService.J_PreviewReport(ref rptcls, TDSMAN.Classes.TDSMAN.T_pCurrentForm, strQueryString, strtxtObjects);
                }
                else
                {
                    string[,] strtxtObjects = new[,] { { "txtReportTitle", "Form 27A" } };
                    rptService.J_PreviewReport(ref rptcls, TDSMAN.Classes.TDSMAN.T_pCurrentForm, strQueryString, strtxtObjects);
                }
            }
            catch (Exception exp)
            {
                // As in PrintForm27A, errors end the method with a message only, and no preview is
                // shown.
                cmnService.J_UserMessage(exp.Message);
            }
        }
    }
}
