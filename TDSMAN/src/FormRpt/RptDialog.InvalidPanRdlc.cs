/*
 * Builds and runs the Invalid PAN(s) report for one batch, either previewing it through an RDLC
 * report or writing its rows to a CSV file. The Regular argument picks one of four query sets: the
 * temp deductee and challan tables, the temp salary table, the regular transaction tables, or the
 * correction tables. Each detail query keeps only people whose PAN is in the invalid-PAN temp
 * table with an empty VERIFIED_NAME. Separate header queries read company, TAN, PAN, form and year
 * data. The detail SQL is stored in the class member strQueryString and then passed to the preview
 * or export call.
 */
using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using CrystalDecisions.Shared;
using TDSMAN.Classes;
using TDSMAN.FormMst;
using TDSMAN.FormTrn;
using static System.Net.WebRequestMethods;
using OpenQA.Selenium;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form 
    {
        /// <summary>
        /// BasicInfoBatchID is a TRN_BASIC_INFO.BASIC_INFO_ID in the first three branches and a
        /// COR_HDR_BATCH.BATCH_HEADER_ID in the correction branch, and it is pasted into the SQL as
        /// a number. Regular is matched without regard to case, so "sd" and "SD" both pick the
        /// salary branch. A null Regular picks the first branch, and any value other than SD or
        /// TRUE, including the empty string, falls to the correction branch. An empty strCSVPath
        /// means preview, and any other value, null included, means CSV export.
        /// </summary>
        public void PrintInvalidPAN_RDLC(long BasicInfoBatchID, string Regular, string strCSVPath)
        {
            // Each of the four branches below assigns all seven of these strings, so the empty
            // start values are always replaced before use.
            string strselect_company = "";
            string strselect_tan = "";
            string strselect_pan = "";
            string strselect_faYear = "";
            string strselect_AssYear = "";
            string strselect_formNo = "";
            string strselect_formType = "";

            // Query building, the scalar lookups and the preview or export all sit inside this
            // try, so any failure ends in the single catch at the bottom.
            try
            {


                // A null Regular reads the temp import tables and is labelled Excel Import. It
                // must be tested first, because the ToUpper calls in the later branches would
                // throw on null.
                if (Regular == null)
                {
                    // There is no BasicInfoBatchID filter here, so every row in the temp deductee
                    // table is a candidate. The WHERE tests a column of the invalid-PAN table, so
                    // rows that found no PAN match in the second LEFT JOIN fail the test and only
                    // listed PANs remain. A NULL VERIFIED_NAME does not equal '' in SQL, so such
                    // rows are dropped too. The challan LEFT JOIN still keeps deductees whose
                    // CHALLAN_SERIAL_NO matches no challan, leaving SL_NO and CHALLAN_NO null.
                    // DISTINCT collapses repeats of the same name, PAN and challan.
                    strQueryString = "SELECT DISTINCT " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_NAME AS NAME_DESC," +
                           "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN           AS PAN," +
                           "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO       AS SL_NO," +
                           "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".TRF_VCH_CHLN_NO         AS CHALLAN_NO" +
                           "              FROM  ((" + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + " LEFT JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS +
                           "                     ON " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO = " +
                           TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".CHALLAN_SERIAL_NO)" +
                           "                     LEFT JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN +
                           "                     ON  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN     = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN)" +
                           "              WHERE  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME         = ''" +
                           "              ORDER BY " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_NAME, " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS +
                           ".DEDUCTEE_PAN, " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO";

                    // Each header query joins TRN_BASIC_INFO to MST_COMPANY by COMPANY_ID, or to
                    // MST_ASSESSMENT by ASST_ID, and returns one column that is read as a scalar.
                    // The comma-separated FROM list with the match in WHERE acts as an inner join,
                    // so a batch with no matching company row returns no row.
                    strselect_company = "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME" +
                                "     FROM   TRN_BASIC_INFO," +
                                "            MST_COMPANY" +
                                "      WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID" +
                                "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    strselect_tan = "SELECT MST_COMPANY.TAN_NO AS TAN_NO" +
                                    "     FROM   TRN_BASIC_INFO," +
                                    "            MST_COMPANY" +
                                    "      WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID" +
                                    "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    strselect_pan = "SELECT MST_COMPANY.PAN_NO AS PAN_NO" +
                                       "     FROM   TRN_BASIC_INFO," +
                                       "            MST_COMPANY" +
                                       "      WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID" +
                                       "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // FA_YEAR and ASST_YEAR come from the assessment row linked through ASST_ID,
                    // not from the company.
                    strselect_faYear = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR" +
                                       "     FROM   TRN_BASIC_INFO," +
                                       "            MST_ASSESSMENT" +
                                       "      WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID" +
                                       "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    strselect_AssYear = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR" +
                                       "     FROM   TRN_BASIC_INFO," +
                                       "            MST_ASSESSMENT" +
                                       "      WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID" +
                                       "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";



                    // FORM_NO is read directly from the batch row and feeds the HeaderFormNo entry
                    // when previewing.
                    strselect_formNo = "SELECT FORM_NO" +
                                    "      FROM   TRN_BASIC_INFO" +
                                    "      WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // This label goes into the HeaderType entry as it stands; it is not read from
                    // the database.
                    strselect_formType = "Excel Import";

                }
                else if (Regular.ToUpper() == "SD")
                {
                    // The SD branch reads the temp salary table alone, so CHALLAN_NO is a constant
                    // empty string and SL_NO is RUNNING_SERIAL_NO_ORDER. As in the null branch
                    // there is no batch filter, and the WHERE on the invalid-PAN table keeps only
                    // rows whose PAN matched. Rows are ordered by serial order only, not by name
                    // as in the deductee version.
                    strQueryString = "SELECT DISTINCT " + TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".DEDUCTEE_NAME AS NAME_DESC," +
                           "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".DEDUCTEE_PAN           AS PAN," +
                           "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".RUNNING_SERIAL_NO_ORDER       AS SL_NO," +
                           "                    ''         AS CHALLAN_NO" +
                           "              FROM  (" + TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + " LEFT JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN +
                           "                     ON  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".DEDUCTEE_PAN     = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN)" +
                           "              WHERE  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME         = ''" +
                           "              ORDER BY " + TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".RUNNING_SERIAL_NO_ORDER";

                    // These header queries have the same text as in the null branch, and the type
                    // label is also Excel Import, so the two temp-table reports differ only in
                    // their detail rows.
                    strselect_company = "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME" +
                                "     FROM   TRN_BASIC_INFO," +
                                "            MST_COMPANY" +
                                "      WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID" +
                                "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    strselect_tan = "SELECT MST_COMPANY.TAN_NO AS TAN_NO" +
                                    "     FROM   TRN_BASIC_INFO," +
                                    "            MST_COMPANY" +
                                    "      WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID" +
                                    "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    strselect_pan = "SELECT MST_COMPANY.PAN_NO AS PAN_NO" +
                                       "     FROM   TRN_BASIC_INFO," +
                                       "            MST_COMPANY" +
                                       "      WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID" +
                                       "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    strselect_faYear = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR" +
                                       "     FROM   TRN_BASIC_INFO," +
                                       "            MST_ASSESSMENT" +
                                       "      WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID" +
                                       "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    strselect_AssYear = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR" +
                                       "     FROM   TRN_BASIC_INFO," +
                                       "            MST_ASSESSMENT" +
                                       "      WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID" +
                                       "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";



                    strselect_formNo = "SELECT FORM_NO" +
                                    "      FROM   TRN_BASIC_INFO" +
                                    "      WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    strselect_formType = "Excel Import";

                }
                else if (Regular.ToUpper() == "TRUE")      // Regular
                {
                    // The regular branch first reads the batch's FORM_NO. Only an exact 24Q,
                    // compared case-sensitively after Convert.ToString, selects the employee-based
                    // UNION. Any other result uses the single deductee query in the else, which
                    // reads MST_DEDUCTEE without DISTINCT and orders by name, PAN and challan
                    // SL_NO.
                    if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(
                            "SELECT FORM_NO FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + BasicInfoBatchID)) == "24Q")
                    {
                        // For 24Q, names and PANs come from MST_EMPLOYEE, and the result is a
                        // UNION of deductee-detail rows and salary-detail rows for the same
                        // BASIC_INFO_ID. UNION drops rows that are identical in every column. Both
                        // halves must give the same number of columns, which is why the salary
                        // half supplies empty strings for the challan columns.
                        strQueryString = "SELECT MST_EMPLOYEE.EMPLOYEE_NAME AS NAME_DESC," +
                                "                MST_EMPLOYEE.EMPLOYEE_PAN  AS PAN,";

                        // Only SqlServer and MsAccess add an SL_NO column here. SQL Server casts
                        // the challan serial to VARCHAR so that it can share a column with the
                        // text built in the salary half.
                        if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                            strQueryString += "CAST(TRN_CHALLAN.SL_NO AS VARCHAR) AS SL_NO,";
                        else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                            strQueryString += " TRN_CHALLAN.SL_NO AS SL_NO,";

                        // The INNER JOINs require both an employee master row for PARTY_ID and a
                        // listed invalid PAN. The LEFT JOIN to TRN_CHALLAN keeps deductee rows
                        // that have no challan, with null SL_NO and CHALLAN_NO. The nested
                        // parentheses around each join are the form MS Access needs to chain
                        // several joins, and SQL Server accepts them too. The second half begins
                        // at UNION and repeats the same two leading columns.
                        strQueryString +=
                                "TRN_CHALLAN.CHALLAN_NO AS CHALLAN_NO," +
                                "                TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO" +
                                "          FROM   (((TRN_DEDUCTEE_DETAILS INNER JOIN MST_EMPLOYEE" +
                                "                 ON TRN_DEDUCTEE_DETAILS.PARTY_ID   = MST_EMPLOYEE.EMPLOYEE_ID)" +
                                "                 INNER JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN +
                                "                 ON  MST_EMPLOYEE.EMPLOYEE_PAN       = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN)" +
                                "                LEFT JOIN TRN_CHALLAN" +
                                "                 ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
                                "          WHERE  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME     = ''" +
                                "          AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + "" +
                                "          UNION" +
                                "          SELECT MST_EMPLOYEE.EMPLOYEE_NAME AS NAME_DESC," +
                                "                MST_EMPLOYEE.EMPLOYEE_PAN  AS PAN,";

                        // Salary rows have no challan, so their SL_NO is marked with a text
                        // prefix: for example, a salary SL_NO of 3 becomes 'SD Srl No : 3'. SQL
                        // Server builds it with CAST and +, and Access uses CSTR for the same
                        // result.
                        if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                            strQueryString += "'SD Srl No : ' + CAST(TRN_SALARY_DETAILS.SL_NO AS VARCHAR) AS SL_NO,";
                        else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                            strQueryString += "'SD Srl No : ' + CSTR(TRN_SALARY_DETAILS.SL_NO) AS SL_NO,";

                        // Empty strings fill CHALLAN_NO and DEDUCTEE_SL_NO in the salary half. The
                        // final ORDER BY uses the output aliases and applies to the whole UNION.
                        // On SQL Server SL_NO is compared as text, so for one employee with
                        // challan serials 10 and 2 and salary row 3, the order is 10, 2, then SD
                        // Srl No : 3.
                        strQueryString +=
                                "'' AS CHALLAN_NO," +
                                "                 '' AS DEDUCTEE_SL_NO" +
                                "          FROM   ((TRN_SALARY_DETAILS INNER JOIN MST_EMPLOYEE" +
                                "                 ON TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID)" +
                                "                 INNER JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN +
                                "                 ON  MST_EMPLOYEE.EMPLOYEE_PAN        = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN)" +
                                "         WHERE  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME   = ''" +
                                "          AND    TRN_SALARY_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + "" +
                                "          ORDER BY NAME_DESC, PAN, SL_NO, CHALLAN_NO";
                    }
                    else
                        strQueryString = "SELECT MST_DEDUCTEE.DEDUCTEE_NAME AS NAME_DESC," +
                                        "                    MST_DEDUCTEE.DEDUCTEE_PAN  AS PAN," +
                                        "                    TRN_CHALLAN.SL_NO          AS SL_NO," +
                                        "                    TRN_CHALLAN.CHALLAN_NO     AS CHALLAN_NO," +
                                        "                    TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO" +
                                        "          FROM   (((TRN_DEDUCTEE_DETAILS INNER JOIN MST_DEDUCTEE" +
                                        "                 ON TRN_DEDUCTEE_DETAILS.PARTY_ID   = MST_DEDUCTEE.DEDUCTEE_ID)" +
                                        "                 INNER JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN +
                                        "                 ON  MST_DEDUCTEE.DEDUCTEE_PAN       = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN)" +
                                        "                LEFT JOIN TRN_CHALLAN" +
                                        "                 ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" +
                                        "              WHERE  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME     = ''" +
                                        "              AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + "" +
                                        "              ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_PAN, TRN_CHALLAN.SL_NO";

                    // The regular header queries have the same text as in the temp-table branches
                    // and are keyed on BASIC_INFO_ID.
                    strselect_company = "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME" +
                                "     FROM   TRN_BASIC_INFO," +
                                "            MST_COMPANY" +
                                "      WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID" +
                                "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    strselect_tan = "SELECT MST_COMPANY.TAN_NO AS TAN_NO" +
                                    "     FROM   TRN_BASIC_INFO," +
                                    "            MST_COMPANY" +
                                    "      WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID" +
                                    "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    strselect_pan = "SELECT MST_COMPANY.PAN_NO AS PAN_NO" +
                                       "     FROM   TRN_BASIC_INFO," +
                                       "            MST_COMPANY" +
                                       "      WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID" +
                                       "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    strselect_faYear = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR" +
                                       "     FROM   TRN_BASIC_INFO," +
                                       "            MST_ASSESSMENT" +
                                       "      WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID" +
                                       "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    strselect_AssYear = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR" +
                                       "     FROM   TRN_BASIC_INFO," +
                                       "            MST_ASSESSMENT" +
                                       "      WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID" +
                                       "     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";



                    strselect_formNo = "SELECT FORM_NO" +
                                    "      FROM   TRN_BASIC_INFO" +
                                    "      WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";


                    strselect_formType = "Regular Return";


                }
                else          // Correction
                {
                    // Any Regular value other than null, SD or TRUE is treated as a correction,
                    // and BasicInfoBatchID is then a BATCH_HEADER_ID. The form number is read from
                    // COR_HDR_BATCH rather than TRN_BASIC_INFO, and again only an exact 24Q result
                    // picks the salary-plus-deductee UNION.
                    if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(
                            "SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID = " + BasicInfoBatchID)) == "24Q")
                    {
                        // Correction queries use the name and PAN stored on the correction rows
                        // themselves instead of a master table. The salary half lists
                        // COR_TRN_SALARY_DETAILS and the invalid-PAN table in FROM and matches PAN
                        // in WHERE, which acts as an inner join. As a result, only listed PANs
                        // with an empty VERIFIED_NAME in this batch appear.
                        strQueryString =
                            "SELECT DISTINCT COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME AS NAME_DESC," +
                            "                    COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN           AS PAN,";

                        // The salary SL_NO gets the same prefix as in the regular branch, so
                        // correction salary row 7 shows as 'SD Srl No : 7'.
                        if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                            strQueryString += "'SD Srl No : ' + CAST(COR_TRN_SALARY_DETAILS.SL_NO AS VARCHAR) AS SL_NO,";
                        else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                            strQueryString += "'SD Srl No : ' +  CSTR(COR_TRN_SALARY_DETAILS.SL_NO) AS SL_NO,";

                        // CHALLAN_NO and DEDUCTEE_SL_NO are empty strings because salary rows
                        // carry no challan. The text after UNION starts the deductee half, which
                        // must supply the same five columns in the same order.
                        strQueryString +=

                            " ''                                            AS CHALLAN_NO," +
                            "                     '' AS DEDUCTEE_SL_NO" +
                            "              FROM   COR_TRN_SALARY_DETAILS," +
                            "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + "" +
                            "              WHERE  COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN" +
                            "              AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME         = ''" +
                            "              AND    COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + "" +
                            "              UNION" +
                            "              SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC," +
                            "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS PAN,";

                        // Both databases read COR_TRN_CHALLAN.CHALLAN_NO. SQL Server casts it, and
                        // Access leaves it as it is, so it matches the text columns in the salary
                        // half of the UNION.
                        if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)

                            strQueryString +=
                                " CAST(COR_TRN_CHALLAN.SL_NO AS VARCHAR) AS SL_NO,                    CAST(COR_TRN_CHALLAN.CHALLAN_NO AS VARCHAR)  AS CHALLAN_NO, ";

                        else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                            strQueryString +=

                                " COR_TRN_CHALLAN.SL_NO AS SL_NO,                    COR_TRN_CHALLAN.CHALLAN_NO           AS CHALLAN_NO, ";


                        // Unlike the regular branch, the challan is joined through the WHERE
                        // clause, so a correction deductee whose TRN_CHALLAN_ID matches no
                        // COR_TRN_CHALLAN row is left out. The ORDER BY uses the aliases and sorts
                        // the whole UNION by name, PAN and SL_NO, without CHALLAN_NO.
                        strQueryString +=

                            " COR_TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO" +
                            "              FROM   COR_TRN_DEDUCTEE_DETAILS," +
                            "                    COR_TRN_CHALLAN," +
                            "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + "" +
                            "              WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN" +
                            "              AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID" +
                            "              AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME           = ''" +
                            "              AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + "" +
                            "              ORDER BY NAME_DESC, PAN, SL_NO";
                    }
                    else
                    {
                        // Other correction forms use the deductee half alone, with DISTINCT and
                        // the same WHERE-clause joins. The sort names the source columns rather
                        // than aliases, which a single SELECT allows.
                        strQueryString = "SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC," +
                                         "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN  AS PAN," +
                                         "                    COR_TRN_CHALLAN.SL_NO                  AS SL_NO," +
                                         "                    COR_TRN_CHALLAN.CHALLAN_NO             AS CHALLAN_NO," +
                                         "                    COR_TRN_DEDUCTEE_DETAILS.SL_NO         AS DEDUCTEE_SL_NO" +
                                         "              FROM   COR_TRN_DEDUCTEE_DETAILS," +
                                         "                    COR_TRN_CHALLAN," +
                                         "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + "" +
                                         "              WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN" +
                                         "              AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID" +
                                         "              AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME           = ''" +
                                         "              AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + "" +
                                         "              ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, COR_TRN_CHALLAN.SL_NO";
                    }





                    // Correction header data comes from COR_TRN_COMPANY, the company row stored
                    // against the same BATCH_HEADER_ID, rather than from MST_COMPANY.
                    strselect_company = "SELECT COR_TRN_COMPANY.COMPANY_NAME AS COMPANY_NAME" +
                                "     FROM   COR_HDR_BATCH," +
                                "            COR_TRN_COMPANY" +
                                "      WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID" +
                                "     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    strselect_tan = "SELECT COR_TRN_COMPANY.TAN_NO AS TAN_NO" +
                                    "     FROM   COR_HDR_BATCH," +
                                    "            COR_TRN_COMPANY" +
                                    "      WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID" +
                                    "     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    strselect_pan = "SELECT COR_TRN_COMPANY.PAN_NO AS PAN_NO" +
                                       "     FROM   COR_HDR_BATCH," +
                                       "            COR_TRN_COMPANY" +
                                       "      WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID" +
                                       "     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // The years still come from MST_ASSESSMENT, reached through
                    // COR_HDR_BATCH.ASST_ID.
                    strselect_faYear = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR" +
                                       "     FROM   COR_HDR_BATCH," +
                                       "            MST_ASSESSMENT" +
                                       "      WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID" +
                                       "     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    strselect_AssYear = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR" +
                                       "     FROM   COR_HDR_BATCH," +
                                       "            MST_ASSESSMENT" +
                                       "      WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID" +
                                       "     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // This is the same lookup that chose the 24Q path above, run a second time for
                    // the HeaderFormNo entry when previewing.
                    strselect_formNo = "SELECT FORM_NO" +
                                    "      FROM   COR_HDR_BATCH" +
                                    "      WHERE  BATCH_HEADER_ID = " + BasicInfoBatchID + " ";


                    strselect_formType = "Correction Return";


                }

                // Only the preview path runs the header queries. ExportToCSV receives just the
                // detail SQL and the path, so none of the header queries run on that path.
                if (strCSVPath == "")
                {
                    // Eight name/value pairs are built in this order: the fixed report title, six
                    // values each fetched by its own scalar query, and the form-type label. The
                    // queries run top to bottom while the array is initialised, so an exception in
                    // one skips the remaining queries and the preview.
                    string[,] dr ={{"HeaderReport",  "Invalid PAN(s)"},
                                   {"HeaderCompanyName" , Convert.ToString(dmlService.J_ExecSqlReturnScalar(strselect_company))},
                                   {"HeaderTAN" ,         Convert.ToString(dmlService.J_ExecSqlReturnScalar(strselect_tan))},
                                   {"HeaderPAN" ,         Convert.ToString(dmlService.J_ExecSqlReturnScalar(strselect_pan))},
                                   {"HeaderFormNo" ,       Convert.ToString(dmlService.J_ExecSqlReturnScalar(strselect_formNo))},
                                   {"HeaderFaYear" ,        Convert.ToString(dmlService.J_ExecSqlReturnScalar(strselect_faYear))},
                                   {"HeaderAssessmentYear" ,       Convert.ToString(dmlService.J_ExecSqlReturnScalar(strselect_AssYear))},
                                   {"HeaderType" ,          strselect_formType}                                           
                                  };

                    // A new TrnBulkPANNameValidationImprovedVersion_New instance is created for
                    // each preview and passed as the first argument.
                    TrnBulkPANNameValidationImprovedVersion_New dt = new TrnBulkPANNameValidationImprovedVersion_New();
                    // The report path is relative, with a leading backslash. DataSet1 is passed as
                    // the data set name together with the detail SQL and the header pairs in dr.
                    J_PreviewReportRDLC(dt, @"\Reports\crInvalidPAN.rdlc", "DataSet1", strQueryString, dr);
                }
                else
                {
                    // The detail SQL chosen above is passed as it stands. The regular and
                    // correction queries return a DEDUCTEE_SL_NO column that the two temp-table
                    // queries lack, so the column count depends on the branch.
                    ExportToCSV(strQueryString, strCSVPath);
                }
            }
            catch (Exception ex)
            {
                // Every exception from query building, database calls, preview or export is
                // reported only through this message, using ex.Message. Nothing is rethrown, so
                // the caller cannot tell success from failure.
                cmnService.J_UserMessage(ex.Message);
            }
        }



    }
    }
