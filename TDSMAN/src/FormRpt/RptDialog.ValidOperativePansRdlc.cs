/*
 * Builds the list of verified identity numbers for one batch and then shows it as a report or
 * saves it as a CSV file. The Regular flag picks one of four data sources. For that source the
 * method builds a five-column row query and six scalar header queries, and it sets a caption.
 * Every branch must set all of these strings before the output step reads them. The row query is
 * stored in the strQueryString member rather than a local, so the value stays set on the dialog
 * after the call returns. The header queries run only when the report is chosen; the CSV export
 * uses the row query alone.
 */
using System;
using System.Windows.Forms;
using TDSMAN.Classes;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using PDFSignDll;
using System.Management;
using System.Web;
using System.Net.Http;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Excel = Microsoft.Office.Interop.Excel;
using VB = Microsoft.VisualBasic;
using Newtonsoft.Json;
using CrystalDecisions.ReportSource;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog
    {
        /// <summary>
        /// Builds the list of identity numbers that the portal verified, each with its holder's
        /// verified name, for one batch. It then opens it as a report or writes it to a CSV file.
        /// Regular picks the data source. Null reads the imported deductee temp tables and "SD"
        /// reads the imported salary temp table. "TRUE" in any letter case reads a regular filing.
        /// Any other value, including "" or "FALSE", reads a correction filing. BasicInfoBatchID is
        /// a TRN_BASIC_INFO id in the first three cases and a COR_HDR_BATCH BATCH_HEADER_ID in the
        /// last, so the caller must pass the id that matches Regular.
        /// </summary>
        public void PrintValidOperativePans_RDLC(long BasicInfoBatchID, string Regular, string strCSVPath)
        {
            // These locals are declared without values because each of the four branches below
            // assigns all seven. The compiler's definite-assignment check then accepts their use
            // in the caption array. A new branch that leaves any of them unassigned will not
            // compile while the report path reads it.
            string strSQLCompanyName;
            // Holds the query whose single value fills HeaderTAN. Its source depends on the
            // branch: MST_COMPANY for the import and regular branches, and COR_TRN_COMPANY for the
            // correction branch.
            string strSQLTAN;
            // Holds the query for the company's own PAN_NO, which is shown once in the header. The
            // numbers listed in the rows come from the row query, so the two never mix.
            string strSQLPAN;
            // Every branch reads FA_YEAR from MST_ASSESSMENT. The ASST_ID that reaches it comes
            // from TRN_BASIC_INFO or from COR_HDR_BATCH, depending on the branch.
            string strSQLFaYear;
            // Fills the HeaderAssessmentYear parameter from ASST_YEAR. It uses the same join as
            // strSQLFaYear, so both year captions come from one MST_ASSESSMENT row.
            string strSQLAsstYear;
            // In the "TRUE" branch and the correction branch, the FORM_NO this query reads is the
            // same value that already chose the row query. The caption and the rows therefore
            // agree on the form.
            string strSQLFormNo;
            // Holds one of three literal captions. It needs no database call, so HeaderType is
            // filled even when every lookup finds no row.
            string strType;

            // Every failure, whether in SQL, in a lookup or in the report or export, ends in the
            // catch below as a message box. Nothing is rethrown, so the caller cannot tell success
            // from failure.
            try
            {
                // The imported-data query reads the temp tables as they stand and does not filter
                // by BasicInfoBatchID; the id is used only for the header captions. The WHERE test
                // on VERIFIED_NAME also drops rows where the LEFT JOIN to the valid-PAN table
                // found no match, because NULL <> '' is not true. The join therefore keeps only
                // verified numbers.
                if (Regular == null)
                {
                    // DISTINCT collapses repeated deductee lines that share the same number,
                    // challan serial and challan number into one row.
                    strQueryString = "SELECT DISTINCT " + Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_NAME AS NAME_DESC, " +
                                        "                    " + Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN           AS PAN, " +
                                        "                    " + Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO       AS SL_NO, " +
                                        "                    " + Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".TRF_VCH_CHLN_NO         AS CHALLAN_NO, " +
                                        "                    " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME               AS VERIFIED_NAME " +
                                        "              FROM  ((" + Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + " LEFT JOIN " + Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS +
                                        "                    ON " + Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO = " + Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".CHALLAN_SERIAL_NO) " +
                                        "                    LEFT JOIN " + Classes.TDSMAN.T_tblTEMP_VALID_PAN +
                                        "                    ON " + Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN     = " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN) " +
                                        "              WHERE    " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME         <> '' " +
                                        "              ORDER BY " + Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN, " + Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO";

                    // This is an implicit inner join. A TRN_BASIC_INFO row whose COMPANY_ID has no
                    // MST_COMPANY row gives no result, just as a missing batch does. The id is
                    // appended as a number without quotes, so BasicInfoBatchID 57 gives the
                    // condition BASIC_INFO_ID = 57.
                    strSQLCompanyName = "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                                        "     FROM   TRN_BASIC_INFO, " +
                                        "            MST_COMPANY " +
                                        "     WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                        "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // It has the same FROM and WHERE as the company-name query and differs only in
                    // the selected column. The company name, TAN and PAN captions therefore always
                    // describe the same MST_COMPANY row.
                    strSQLTAN = "SELECT MST_COMPANY.TAN_NO AS TAN_NO " +
                                "     FROM   TRN_BASIC_INFO, " +
                                "            MST_COMPANY " +
                                "     WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // This selects the company's PAN_NO for HeaderPAN. It does not depend on the
                    // temp deductee tables that feed the rows of this branch.
                    strSQLPAN = "SELECT MST_COMPANY.PAN_NO AS PAN_NO " +
                                "     FROM   TRN_BASIC_INFO, " +
                                "            MST_COMPANY " +
                                "     WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // The join goes through ASST_ID rather than COMPANY_ID. A batch can therefore
                    // get its company captions but no year captions when the assessment row is
                    // missing, and the other way round.
                    strSQLFaYear = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                                    "     FROM   TRN_BASIC_INFO, " +
                                    "            MST_ASSESSMENT " +
                                    "     WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                    "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // This uses the same join as the FA_YEAR query and selects only ASST_YEAR.
                    // With BasicInfoBatchID 57, both year captions are read from the
                    // MST_ASSESSMENT row whose ASST_ID is stored on basic info 57.
                    strSQLAsstYear = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                                        "     FROM   TRN_BASIC_INFO, " +
                                        "            MST_ASSESSMENT " +
                                        "     WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                        "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // There is no join here. The form number is read straight from the batch row,
                    // so it appears whenever that row exists, even when the company or assessment
                    // rows are missing.
                    strSQLFormNo = "SELECT FORM_NO " +
                                    "     FROM   TRN_BASIC_INFO " +
                                    "     WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Imported deductee data and imported salary data both carry the "Excel
                    // Import" caption; the report header does not tell them apart.
                    strType = "Excel Import";
                }
                else if (Regular.ToUpper() == "SD")
                {
                    // Salary rows have no challan, so CHALLAN_NO is an empty literal. This keeps
                    // the same five columns that the report's DataSet1 expects.
                    strQueryString = "SELECT DISTINCT " + Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".EMPLOYEE_NAME AS NAME_DESC, " +
                                        "                    " + Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".EMPLOYEE_PAN           AS PAN, " +
                                        "                    " + Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".RUNNING_SERIAL_NO_ORDER       AS SL_NO, " +
                                        "                    ''         AS CHALLAN_NO, " +
                                        "                    " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME               AS VERIFIED_NAME " +
                                        "              FROM  (" + Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + " LEFT JOIN " + Classes.TDSMAN.T_tblTEMP_VALID_PAN +
                                        "                    ON " + Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".EMPLOYEE_PAN     = " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN) " +
                                        "              WHERE    " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME         <> '' " +
                                        "              ORDER BY " + Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".RUNNING_SERIAL_NO_ORDER";

                    // The null test comes first, so Regular.ToUpper() is never called on null.
                    // Because of ToUpper, "sd" and "Sd" also reach this branch, and each of them
                    // builds these TRN_BASIC_INFO lookups.
                    strSQLCompanyName = "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                                        "     FROM   TRN_BASIC_INFO, " +
                                        "            MST_COMPANY " +
                                        "     WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                        "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Nothing in the salary row query ties its temp rows to this TRN_BASIC_INFO
                    // row. The caller must pass the id of the batch whose salary data sits in the
                    // temp table, or the TAN and the other captions will describe a different
                    // batch.
                    strSQLTAN = "SELECT MST_COMPANY.TAN_NO AS TAN_NO " +
                                "     FROM   TRN_BASIC_INFO, " +
                                "            MST_COMPANY " +
                                "     WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // This returns the company PAN_NO for the header. The EMPLOYEE_PAN values in
                    // the rows are a separate column and are never compared with it.
                    strSQLPAN = "SELECT MST_COMPANY.PAN_NO AS PAN_NO " +
                                "     FROM   TRN_BASIC_INFO, " +
                                "            MST_COMPANY " +
                                "     WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // With BasicInfoBatchID 57, the condition reads BASIC_INFO_ID = 57. The long
                    // is written with no quotes, so the comparison is numeric.
                    strSQLFaYear = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                                    "     FROM   TRN_BASIC_INFO, " +
                                    "            MST_ASSESSMENT " +
                                    "     WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                    "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // This has the same join and id as the FA_YEAR query just above, and only the
                    // selected column differs.
                    strSQLAsstYear = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                                        "     FROM   TRN_BASIC_INFO, " +
                                        "            MST_ASSESSMENT " +
                                        "     WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                        "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Unlike the "TRUE" and correction branches, this branch does not use the form
                    // number to choose a row query. It serves only as the HeaderFormNo caption.
                    strSQLFormNo = "SELECT FORM_NO " +
                                    "     FROM   TRN_BASIC_INFO " +
                                    "     WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // The caption is a literal and needs no lookup, so it prints even when
                    // TRN_BASIC_INFO has no row for the id.
                    strType = "Excel Import";
                }
                else if (Regular.ToUpper() == "TRUE")
                {
                    // Convert.ToString turns a missing row (null) into "". A batch with no
                    // TRN_BASIC_INFO row therefore takes the non-24Q query below.
                    if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + BasicInfoBatchID)) == "24Q")
                        strQueryString = "SELECT MST_EMPLOYEE.EMPLOYEE_NAME     AS NAME_DESC, " +
                                        "                MST_EMPLOYEE.EMPLOYEE_PAN      AS PAN, " +
                                        "                " + cmnService.J_SQLDBFormat("TRN_CHALLAN.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                        "                TRN_CHALLAN.CHALLAN_NO         AS CHALLAN_NO, " +
                                        "                " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME AS VERIFIED_NAME " +
                                        "          FROM   TRN_DEDUCTEE_DETAILS, " +
                                        "                TRN_CHALLAN, " +
                                        "                " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ", " +
                                        "                MST_EMPLOYEE " +
                                        "          WHERE  MST_EMPLOYEE.EMPLOYEE_PAN          = " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN " +
                                        "          AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID " +
                                        "          AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                        "          AND    " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME    <> '' " +
                                        "          AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                                        "          UNION " +
                                        "          SELECT MST_EMPLOYEE.EMPLOYEE_NAME     AS NAME_DESC, " +
                                        "                MST_EMPLOYEE.EMPLOYEE_PAN      AS PAN, " +
                                        "                'SD Srl No : ' + " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                        "                ''                             AS CHALLAN_NO, " +
                                        "                " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME AS VERIFIED_NAME " +
                                        "          FROM   TRN_SALARY_DETAILS, " +
                                        "                " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ", " +
                                        "                MST_EMPLOYEE " +
                                        "          WHERE  MST_EMPLOYEE.EMPLOYEE_PAN        = " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN " +
                                        "          AND    TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID " +
                                        "          AND    " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME    <> '' " +
                                        "          AND    TRN_SALARY_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                                        "          ORDER BY PAN, SL_NO, CHALLAN_NO";
                    else
                        strQueryString = "SELECT MST_DEDUCTEE.DEDUCTEE_NAME     AS NAME_DESC, " +
                                    "                    MST_DEDUCTEE.DEDUCTEE_PAN      AS PAN, " +
                                    "                    TRN_CHALLAN.SL_NO              AS SL_NO, " +
                                    "                    TRN_CHALLAN.CHALLAN_NO         AS CHALLAN_NO, " +
                                    "                " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME AS VERIFIED_NAME " +
                                    "                                          FROM(((TRN_DEDUCTEE_DETAILS LEFT JOIN TRN_CHALLAN\r\n" +
                                    "                                            ON   TRN_CHALLAN.CHALLAN_ID = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)\r\n" +
                                    "                                                 INNER JOIN MST_DEDUCTEE\r\n" +
                                    "                                            ON   TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)\r\n" +
                                    "                                                 INNER JOIN " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + "\r\n" +
                                    "                                            ON MST_DEDUCTEE.DEDUCTEE_PAN = " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN)\r\n" +
                                    "                                          WHERE  " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME     <> ''" +
                                    "              AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                                    "              ORDER BY MST_DEDUCTEE.DEDUCTEE_PAN, TRN_CHALLAN.SL_NO";


                   

                    // The employee query is chosen only when FORM_NO equals "24Q" exactly. The
                    // string == comparison is ordinal and case-sensitive, so a stored "24q" or
                    // "24Q " takes the deductee query instead, while these captions are built the
                    // same way in either case.
                    strSQLCompanyName = "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                                        "     FROM   TRN_BASIC_INFO, " +
                                        "            MST_COMPANY " +
                                        "     WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                        "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // In this branch the row query also filters on
                    // TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID, and on TRN_SALARY_DETAILS.BASIC_INFO_ID
                    // in the 24Q case. The rows and the TAN caption therefore both follow the
                    // single id passed in.
                    strSQLTAN = "SELECT MST_COMPANY.TAN_NO AS TAN_NO " +
                                "     FROM   TRN_BASIC_INFO, " +
                                "            MST_COMPANY " +
                                "     WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // For a 24Q batch the rows list MST_EMPLOYEE numbers, and for other forms they
                    // list MST_DEDUCTEE numbers. This caption always shows the MST_COMPANY PAN_NO
                    // whichever query was chosen.
                    strSQLPAN = "SELECT MST_COMPANY.PAN_NO AS PAN_NO " +
                                "     FROM   TRN_BASIC_INFO, " +
                                "            MST_COMPANY " +
                                "     WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Each header query is only text at this point. None of them runs unless
                    // strCSVPath is exactly empty, so an export never reads MST_ASSESSMENT.
                    strSQLFaYear = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                                    "     FROM   TRN_BASIC_INFO, " +
                                    "            MST_ASSESSMENT " +
                                    "     WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                    "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // This reads the ASST_YEAR of the same assessment row as the FA_YEAR caption,
                    // through the ASST_ID stored on TRN_BASIC_INFO.
                    strSQLAsstYear = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                                        "     FROM   TRN_BASIC_INFO, " +
                                        "            MST_ASSESSMENT " +
                                        "     WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                        "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // This reads the same FORM_NO that chose the row query above. For a 24Q batch,
                    // HeaderFormNo shows 24Q over rows that combine challan lines and "SD Srl No :
                    // " salary lines.
                    strSQLFormNo = "SELECT FORM_NO " +
                                    "     FROM   TRN_BASIC_INFO " +
                                    "     WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // The header lookups for a regular filing read the same TRN_BASIC_INFO and
                    // master tables as the import branches; only the caption differs.
                    strType = "Regular Return";
                }
                else
                {
                    // The correction form number comes from COR_HDR_BATCH, not TRN_BASIC_INFO. A
                    // missing batch row gives "" and selects the non-24Q query.
                    if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID = " + BasicInfoBatchID)) == "24Q")
                        strQueryString = "SELECT DISTINCT COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME AS NAME_DESC, " +
                                        "                    COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN           AS PAN, " +
                                        "                    'SD Srl No : ' + " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                        "                    ''                                            AS CHALLAN_NO, " +
                                        "                    " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME                AS VERIFIED_NAME " +
                                        "              FROM   COR_TRN_SALARY_DETAILS, " +
                                        "                    " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + " " +
                                        "              WHERE  COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN    = " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN " +
                                        "              AND    " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME        <> '' " +
                                        "              AND    COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
                                        "              UNION " +
                                        "              SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC, " +
                                        "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS PAN, " +
                                        "                   " + cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                        "                    COR_TRN_CHALLAN.CHALLAN_NO                      AS CHALLAN_NO, " +
                                        "                    " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME                  AS VERIFIED_NAME " +
                                        "              FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                                        "                    COR_TRN_CHALLAN, " +
                                        "                    " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + " " +
                                        "              WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN " +
                                        "              AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID " +
                                        "              AND    " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME           <> '' " +
                                        "              AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
                                        "              ORDER BY PAN, SL_NO";
                    else
                        strQueryString = "SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC, " +
                                        "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS PAN, " +
                                        "                    COR_TRN_CHALLAN.SL_NO                           AS SL_NO, " +
                                        "                    COR_TRN_CHALLAN.CHALLAN_NO                      AS CHALLAN_NO, " +
                                        "                    " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME                  AS VERIFIED_NAME " +
                                        "              FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                                        "                    COR_TRN_CHALLAN, " +
                                        "                    " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + " " +
                                        "              WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN " +
                                        "              AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID " +
                                        "              AND    " + Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME           <> '' " +
                                        "              AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
                                        "              ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, COR_TRN_CHALLAN.SL_NO";

                    // Correction batches take the company name, TAN and PAN from COR_TRN_COMPANY,
                    // the copy stored with the batch. The years still come from MST_ASSESSMENT
                    // through the batch's ASST_ID.
                    strSQLCompanyName = "SELECT COR_TRN_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                                        "     FROM   COR_HDR_BATCH, " +
                                        "            COR_TRN_COMPANY " +
                                        "     WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                                        "     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // The inner join on BATCH_HEADER_ID means a batch without a COR_TRN_COMPANY
                    // row gets an empty TAN caption, even when its COR_HDR_BATCH row exists.
                    strSQLTAN = "SELECT COR_TRN_COMPANY.TAN_NO AS TAN_NO " +
                                "     FROM   COR_HDR_BATCH, " +
                                "            COR_TRN_COMPANY " +
                                "     WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                                "     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // With BasicInfoBatchID 12, this reads BATCH_HEADER_ID = 12. In this branch
                    // the number is never looked up in TRN_BASIC_INFO, so passing a basic info id
                    // here finds the wrong batch or none.
                    strSQLPAN = "SELECT COR_TRN_COMPANY.PAN_NO AS PAN_NO " +
                                "     FROM   COR_HDR_BATCH, " +
                                "            COR_TRN_COMPANY " +
                                "     WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                                "     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // The year captions follow the ASST_ID stored on COR_HDR_BATCH, not on
                    // COR_TRN_COMPANY. A missing COR_TRN_COMPANY row therefore leaves the years
                    // filled while the company captions go empty.
                    strSQLFaYear = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                                    "     FROM   COR_HDR_BATCH, " +
                                    "            MST_ASSESSMENT " +
                                    "     WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID " +
                                    "     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // This uses the same COR_HDR_BATCH to MST_ASSESSMENT join as the FA_YEAR
                    // query, so both years describe one assessment row.
                    strSQLAsstYear = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                                        "     FROM   COR_HDR_BATCH, " +
                                        "            MST_ASSESSMENT " +
                                        "     WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID " +
                                        "     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // This is the value that chose between the salary-plus-deductee union and the
                    // deductee-only query above. Because that test is an exact "24Q" match, a
                    // stored "24q" prints as 24q here while the rows come from the deductee-only
                    // query.
                    strSQLFormNo = "SELECT FORM_NO " +
                                    "     FROM   COR_HDR_BATCH " +
                                    "     WHERE  BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // The three captions "Excel Import", "Regular Return" and "Correction Return"
                    // are printed as HeaderType in the report.
                    strType = "Correction Return";
                }


                // Only an exact empty string opens the report. A null path is not equal to "", so
                // it goes to the CSV branch.
                if (strCSVPath == "")
                {
                    // The first item of each pair must match a parameter name in
                    // crUnmatchedNames.rdlc. Each lookup runs its own scalar query, and a missing
                    // row prints as an empty caption instead of failing.
                    string[,] strRptCaptions = { { "HeaderReport", "Valid PAN(s)" }, { "HeaderCompanyName", Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQLCompanyName)) }, { "HeaderTAN", Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQLTAN)) }, { "HeaderPAN", Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQLPAN)) }, { "HeaderFormNo", Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQLFormNo)) }, { "HeaderFaYear", Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQLFaYear)) }, { "HeaderAssessmentYear", Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQLAsstYear)) }, { "HeaderType", strType } };

                    // This form instance is only the host that the preview receives. The report
                    // layout itself comes from the RDLC path below.
                    FormTrn.TrnBulkPANNameValidationImprovedVersion_New frmBulkPANNameValidation = new FormTrn.TrnBulkPANNameValidationImprovedVersion_New();

                    // The data source name "DataSet1" and the five column aliases (NAME_DESC, PAN,
                    // SL_NO, CHALLAN_NO, VERIFIED_NAME) must match the dataset defined in the
                    // RDLC. Every query branch keeps these aliases in this order.
                    J_PreviewReportRDLC(frmBulkPANNameValidation, @"\Reports\crUnmatchedNames.rdlc", "DataSet1", strQueryString, strRptCaptions);
                }
                else
                {
                    // The CSV export runs the same query as the report but writes no header
                    // captions. Only the listed rows are saved.
                    ExportToCSV(strQueryString, strCSVPath);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, so the failing query or step is not
                // reported.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }

}
