/*
 * Builds the unmatched-names listing and either previews it as an RDLC report with header
 * parameters or writes its rows to a CSV file. An unmatched name is a deductee or employee name
 * that differs from the verified name held for the same PAN. A second method previews a Crystal
 * listing of all deductor companies. Both methods put their detail query in the instance field
 * strQueryString before passing it to a preview helper or to ExportToCSV, so each call replaces
 * the query left by the one before. In the unmatched-names method, the branch that Regular selects
 * first assigns the detail query, six header queries and a source label, and only then does the
 * method choose between preview and CSV.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using TDSMAN.Classes;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using System.Data;
using Newtonsoft.Json;
using DataTable = System.Data.DataTable;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the unmatched-name listing for one return and either previews it or writes it to
        /// CSV. Regular picks the source: null reads the imported deductee tables, "SD" the
        /// imported salary tables, "TRUE" a regular return, and any other value a correction batch.
        /// For the correction batch, BasicInfoBatchID is a BATCH_HEADER_ID rather than a
        /// BASIC_INFO_ID.
        /// </summary>
        public void PrintUnmatchedNames_RDLC(long BasicInfoBatchID, string Regular, string strCSVPath)
        {
            // These hold the header queries (company name, TAN, PAN, FA year, assessment year,
            // form number). Every branch must assign all six, because the preview path runs each
            // of them.
            string strQueryString1 = string.Empty;
            // strQueryString2 feeds HeaderTAN. The numbers do not follow the order of the
            // parameter array. strQueryString6 fills HeaderFormNo, which comes before HeaderFaYear
            // and HeaderAssessmentYear (strQueryString4 and strQueryString5) in that array, so
            // check the array before renumbering any of these.
            string strQueryString2 = string.Empty;
            // strQueryString3 feeds HeaderPAN. It holds the deductor company's own PAN and is
            // unrelated to the PAN column of the detail rows, where each row carries a deductee's
            // or employee's PAN.
            string strQueryString3 = string.Empty;
            // strQueryString4 feeds HeaderFaYear. Like strQueryString5, it is reached through
            // ASST_ID rather than through the company, so the year headers can still be filled
            // when the company lookup finds nothing.
            string strQueryString4 = string.Empty;
            // strQueryString5 feeds HeaderAssessmentYear. It reads the same MST_ASSESSMENT row as
            // strQueryString4 and only picks a different column.
            string strQueryString5 = string.Empty;
            // strQueryString6 feeds HeaderFormNo. In the regular and correction branches the form
            // number is also read once to choose the query shape, so on the preview path the same
            // value is fetched twice.
            string strQueryString6 = string.Empty;
            // This is the source label shown in the report header. It is set at the end of each
            // branch.
            string strType = string.Empty;
            // The try covers both the building of the queries and the final preview or export.
            // Regular is compared after ToUpper, so the match ignores case: "sd" picks the salary
            // branch, and "true" or "True" picks the regular branch. "FALSE", an empty string or
            // any other text falls into the correction branch. For example, Regular = "False" with
            // a BASIC_INFO_ID makes the method read that number as a BATCH_HEADER_ID.
            try
            {
                // The null test must come before the ToUpper calls below, because those calls need
                // a non-null string.
                if (Regular == null)
                {
                    // DEDUCTEE

                    strQueryString = "SELECT DISTINCT " +
                                        TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_NAME AS NAME_DESC, " +
                                        TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN           AS PAN, " +
                                        TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO       AS SL_NO, " +
                                        TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".TRF_VCH_CHLN_NO         AS CHALLAN_NO, " +
                                        TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME               AS VERIFIED_NAME " +
                                    "FROM  ((" + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + " LEFT JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS +
                                        "  ON " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO = " +
                                               TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".CHALLAN_SERIAL_NO) " +
                                    "     LEFT JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN +
                                        "  ON " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN     = " +
                                               TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN) " +
                                    "  WHERE    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".NAME_DIFF_FLAG = 1 " +
                                    "  ORDER BY " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN, " +
                                    TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO";


                    // BasicInfoBatchID is a long and is concatenated straight into the SQL text.
                    // Each header query is expected to yield a single value for this return.
                    strQueryString1 = "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                                    "FROM   TRN_BASIC_INFO, " +
                                    "       MST_COMPANY " +
                                    "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                    "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // The comma join with an equality in WHERE acts as an inner join. If the
                    // return's COMPANY_ID has no MST_COMPANY row, or if BasicInfoBatchID has no
                    // TRN_BASIC_INFO row, the query returns no row and the header field is left
                    // empty.
                    strQueryString2 = "SELECT MST_COMPANY.TAN_NO AS TAN_NO " +
                                    "FROM   TRN_BASIC_INFO, " +
                                    "       MST_COMPANY " +
                                    "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                    "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // The imported-deductee detail query has no BASIC_INFO_ID filter, so it lists
                    // every flagged row in the temporary deductee table. Only these header queries
                    // are tied to BasicInfoBatchID. The header and the rows therefore describe the
                    // same return only when the temporary tables were filled for that return.
                    strQueryString3 = "SELECT MST_COMPANY.PAN_NO AS PAN_NO " +
                                    "FROM   TRN_BASIC_INFO, " +
                                    "       MST_COMPANY " +
                                    "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                    "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";


                    // The imported-deductee query filters on NAME_DIFF_FLAG = 1, a column on the
                    // right side of a LEFT JOIN. A deductee whose PAN has no row in the validation
                    // table gets NULL there, and NULL = 1 is not true, so such deductees drop out.
                    // The LEFT JOIN to the challan table still keeps deductees whose
                    // CHALLAN_SERIAL_NO matches no challan, and shows them with empty SL_NO and
                    // CHALLAN_NO.
                    strQueryString4 = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                                    "FROM   TRN_BASIC_INFO, " +
                                    "       MST_ASSESSMENT " +
                                    "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                    "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // DISTINCT in the imported-deductee query merges rows that repeat all five
                    // output columns. For example, the same PAN, name and verified name appearing
                    // twice under one challan becomes one line.
                    strQueryString5 = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                                    "FROM   TRN_BASIC_INFO, " +
                                    "       MST_ASSESSMENT " +
                                    "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                    "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // The form number query has no join, so it still returns a value when the
                    // company or assessment lookups find nothing.
                    strQueryString6 = "SELECT FORM_NO " +
                                    "FROM   TRN_BASIC_INFO " +
                                    "WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                
                    // Both imported sources, deductee and salary, carry the same "Excel Import"
                    // label.
                    strType = "Excel Import";
                }
                else if (Regular.ToUpper() == "SD")
                {
                    //SALARY

                    strQueryString = "SELECT DISTINCT " +
                                        TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".EMPLOYEE_NAME  AS NAME_DESC, " +
                                        TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".EMPLOYEE_PAN            AS PAN, " +
                                        TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".RUNNING_SERIAL_NO_ORDER       AS SL_NO, " +
                                        "''                                                                             AS CHALLAN_NO, " +
                                        TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME                AS VERIFIED_NAME " +
                                    "FROM  (" + TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + " LEFT JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN +
                                        "  ON " + TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".EMPLOYEE_PAN     = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN) " +
                                    "  WHERE    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME         <> " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".NAME_DESC " +
                                    "  ORDER BY " + TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".RUNNING_SERIAL_NO_ORDER";

                    // These header queries are the same as in the imported-deductee branch. The
                    // salary import is still keyed by BASIC_INFO_ID.
                    strQueryString1 =   "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME "+
                                    "FROM   TRN_BASIC_INFO, " +
                                    "       MST_COMPANY " +
                                    "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                    "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // The salary detail query, like the imported-deductee one, has no
                    // BASIC_INFO_ID filter and lists whatever is in the temporary salary table. It
                    // selects mismatches with VERIFIED_NAME <> NAME_DESC instead of NAME_DIFF_FLAG
                    // = 1, so it compares the two names stored in the validation table rather than
                    // reading a flag. When VERIFIED_NAME is NULL the comparison is not true, and
                    // the row is left out.
                    strQueryString2 = "SELECT MST_COMPANY.TAN_NO AS TAN_NO " +
                                    "FROM   TRN_BASIC_INFO, " +
                                    "       MST_COMPANY " +
                                    "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                    "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Salary rows have no challan, so the salary query gives an empty literal as
                    // CHALLAN_NO. This keeps its five output aliases the same as in the other
                    // branches.
                    strQueryString3 = "SELECT MST_COMPANY.PAN_NO AS PAN_NO " +
                                    "FROM   TRN_BASIC_INFO, " +
                                    "       MST_COMPANY " +
                                    "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                    "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";


                    // Salary rows are sorted only by RUNNING_SERIAL_NO_ORDER, not by PAN first as
                    // in the imported-deductee query. The same PAN can therefore appear at several
                    // places in the listing.
                    strQueryString4 = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                                    "FROM   TRN_BASIC_INFO, " +
                                    "       MST_ASSESSMENT " +
                                    "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                    "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // With Regular set to "SD", the header year fields still come from
                    // TRN_BASIC_INFO for BasicInfoBatchID. The header describes whichever return
                    // that number names, whatever return the salary rows came from.
                    strQueryString5 = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                                    "FROM   TRN_BASIC_INFO, " +
                                    "       MST_ASSESSMENT " +
                                    "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                    "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // The FORM_NO read here is used only for the header. Unlike the regular and
                    // correction branches, the salary branch does not choose its query by form
                    // number.
                    strQueryString6 = "SELECT FORM_NO " +
                                    "FROM   TRN_BASIC_INFO " +
                                    "WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                
                    // Both imported branches use this label, so HeaderType cannot show whether the
                    // listed rows came from deductee or salary data.
                    strType = "Excel Import";
                }
                else if (Regular.ToUpper() == "TRUE")
                {
                    // The form number decides whether salary rows are merged in. Convert.ToString
                    // of a null result gives an empty string, so a missing row falls through to
                    // the challan-only query.
                    string FormNo = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + BasicInfoBatchID));

                    // This comparison is exact and case-sensitive. Only "24Q" adds the salary
                    // detail rows.
                    if (FormNo == "24Q")
                    {
                        // Challan and Salary
                        strQueryString = "SELECT MST_EMPLOYEE.EMPLOYEE_NAME     AS NAME_DESC, " +
                                                "MST_EMPLOYEE.EMPLOYEE_PAN      AS PAN, " +
                                                cmnService.J_SQLDBFormat("TRN_CHALLAN.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                                "TRN_CHALLAN.CHALLAN_NO         AS CHALLAN_NO, " +
                                                TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME AS VERIFIED_NAME " +
                                        "FROM   TRN_DEDUCTEE_DETAILS, " +
                                                "TRN_CHALLAN, " +
                                                TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ", " +
                                                "MST_EMPLOYEE " +
                                        "WHERE  MST_EMPLOYEE.EMPLOYEE_PAN          = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN " +
                                        "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID " +
                                        "AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                        "AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".NAME_DIFF_FLAG = 1 " +
                                        "AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                        "UNION " +
                            "SELECT MST_EMPLOYEE.EMPLOYEE_NAME     AS NAME_DESC, " +
                                    "MST_EMPLOYEE.EMPLOYEE_PAN      AS PAN, " +
                                    "'SD Srl No : ' + " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                    "''                             AS CHALLAN_NO, " +
                                    TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME AS VERIFIED_NAME " +
                            "FROM   TRN_SALARY_DETAILS, " +
                                    TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ", " +
                                    "MST_EMPLOYEE " +
                            "WHERE  MST_EMPLOYEE.EMPLOYEE_PAN        = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN " +
                            "AND    TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID " +
                            "AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".NAME_DIFF_FLAG = 1 " +
                            "AND    TRN_SALARY_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                        "UNION " +
                        // INOPERATIVE PAN  - Challan and Salary
                        "SELECT MST_EMPLOYEE.EMPLOYEE_NAME     AS NAME_DESC, " +
                                "MST_EMPLOYEE.EMPLOYEE_PAN      AS PAN, " +
                                cmnService.J_SQLDBFormat("TRN_CHALLAN.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                "TRN_CHALLAN.CHALLAN_NO         AS CHALLAN_NO, " +
                                TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME AS VERIFIED_NAME " +
                        "FROM   TRN_DEDUCTEE_DETAILS, " +
                                "TRN_CHALLAN, " +
                                TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ", " +
                                "MST_EMPLOYEE " +
                        "WHERE  MST_EMPLOYEE.EMPLOYEE_PAN          = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".PAN " +
                        "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID " +
                        "AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                        "AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME    <> " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".NAME_DESC " +
                        "AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                        "UNION " +
                            "SELECT MST_EMPLOYEE.EMPLOYEE_NAME     AS NAME_DESC, " +
                                    "MST_EMPLOYEE.EMPLOYEE_PAN      AS PAN, " +
                                    "'SD Srl No : ' + " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                    "''                             AS CHALLAN_NO, " +
                                    TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME AS VERIFIED_NAME " +
                            "FROM   TRN_SALARY_DETAILS, " +
                                    TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ", " +
                                    "MST_EMPLOYEE " +
                            "WHERE  MST_EMPLOYEE.EMPLOYEE_PAN        = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".PAN " +
                            "AND    TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID " +
                            "AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME    <> " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".NAME_DESC " +
                            "AND    TRN_SALARY_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                        "ORDER BY PAN, SL_NO, CHALLAN_NO";

                    }
                    else
                    {
                        // DO ONLY CHALLAN DETAILS

                        strQueryString = "SELECT MST_DEDUCTEE.DEDUCTEE_NAME     AS NAME_DESC, " +
                                            "MST_DEDUCTEE.DEDUCTEE_PAN      AS PAN, " +
                                            "TRN_CHALLAN.SL_NO              AS SL_NO, " +
                                            "TRN_CHALLAN.CHALLAN_NO         AS CHALLAN_NO, " +
                                            TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME AS VERIFIED_NAME " +
                                          "FROM(((TRN_DEDUCTEE_DETAILS LEFT JOIN TRN_CHALLAN " +
                                            "ON   TRN_CHALLAN.CHALLAN_ID = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                                                 "INNER JOIN MST_DEDUCTEE " +
                                            "ON   TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) " +
                                                 "INNER JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + " " +
                                            "ON MST_DEDUCTEE.DEDUCTEE_PAN = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN) " +
                                         "WHERE TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                                         "AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".NAME_DIFF_FLAG = 1 " +
                                         "UNION " +
                                        // INOPERATIVE PAN
                                        "SELECT MST_DEDUCTEE.DEDUCTEE_NAME AS NAME_DESC, " +
                                                "MST_DEDUCTEE.DEDUCTEE_PAN      AS PAN, " +
                                                "TRN_CHALLAN.SL_NO              AS SL_NO, " +
                                                "TRN_CHALLAN.CHALLAN_NO         AS CHALLAN_NO, " +
                                            TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME AS VERIFIED_NAME " +
                                          "FROM(((TRN_DEDUCTEE_DETAILS LEFT JOIN TRN_CHALLAN " +
                                            "ON   TRN_CHALLAN.CHALLAN_ID = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
                                                 "INNER JOIN MST_DEDUCTEE " +
                                            "ON   TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID) " +
                                                 "INNER JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + " " +
                                            "ON MST_DEDUCTEE.DEDUCTEE_PAN = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".PAN) " +
                                         "WHERE TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                                         "AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME     <> " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".NAME_DESC " +
                                        "";
                        // This ORDER BY is appended after the UNION, so it sorts the combined
                        // result. It must use the output aliases PAN and SL_NO, not the
                        // table-qualified columns.
                        strQueryString = strQueryString + " ORDER BY PAN, SL_NO";
                    }

                    // For 24Q, the regular query is a UNION of four parts: challan rows and salary
                    // rows checked against T_tblTEMP_VALID_PAN, then the same two checked against
                    // T_tblTEMP_VALID_INOPERATIVE_PAN. The valid-PAN parts test NAME_DIFF_FLAG =
                    // 1, while the inoperative-PAN parts compare VERIFIED_NAME with NAME_DESC.
                    // Salary parts put 'SD Srl No : ' before SL_NO and leave CHALLAN_NO empty. A
                    // salary row and a challan row with the same serial number therefore stay
                    // distinct in the UNION and can be told apart on the report.
                    strQueryString1 = "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                                    "FROM   TRN_BASIC_INFO, " +
                                    "       MST_COMPANY " +
                                    "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                    "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Both 24Q challan parts take names and PANs from MST_EMPLOYEE and join
                    // deductee rows through PARTY_ID = EMPLOYEE_ID. The non-24Q query reads
                    // MST_DEDUCTEE instead, also through PARTY_ID. So the same PARTY_ID column is
                    // matched to an employee or to a deductee depending on the form number.
                    strQueryString2 = "SELECT MST_COMPANY.TAN_NO AS TAN_NO " +
                                    "FROM   TRN_BASIC_INFO, " +
                                    "       MST_COMPANY " +
                                    "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                    "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // In the non-24Q query, the LEFT JOIN keeps deductee rows that have no
                    // matching challan and shows them with empty SL_NO and CHALLAN_NO. The INNER
                    // JOINs drop any row whose party has no MST_DEDUCTEE row or whose PAN is not
                    // in the validation table. There SL_NO is the raw challan column. The 24Q
                    // query passes every SL_NO through J_SQLDBFormat so that the challan and
                    // salary parts of the UNION share one SL_NO form.
                    strQueryString3 = "SELECT MST_COMPANY.PAN_NO AS PAN_NO " +
                                    "FROM   TRN_BASIC_INFO, " +
                                    "       MST_COMPANY " +
                                    "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                    "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";


                    // The regular branch and the two imported branches build the same six header
                    // texts, all keyed by BASIC_INFO_ID. A change to one header query has to be
                    // repeated in all three branches to keep their headers alike.
                    strQueryString4 = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                                    "FROM   TRN_BASIC_INFO, " +
                                    "       MST_ASSESSMENT " +
                                    "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                    "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Every part of both regular-return queries is filtered by
                    // TRN_DEDUCTEE_DETAILS or TRN_SALARY_DETAILS BASIC_INFO_ID. Unlike the
                    // imported branches, the detail rows here always belong to the same return as
                    // the header.
                    strQueryString5 = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                                    "FROM   TRN_BASIC_INFO, " +
                                    "       MST_ASSESSMENT " +
                                    "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                    "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // The header form number comes from the same column that chose between the 24Q
                    // query and the challan-only query, so a header showing 24Q means salary rows
                    // were included. Any other value, including "24q" in lower case, got the
                    // challan-only query.
                    strQueryString6 = "SELECT FORM_NO " +
                                    "FROM   TRN_BASIC_INFO " +
                                    "WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                
                    // The header queries above read TRN_BASIC_INFO. The correction branch below
                    // reads COR_HDR_BATCH and COR_TRN_COMPANY instead.
                    strType = "Regular Return";
                }
                else
                {
                    // In the correction branch the form number comes from the batch header, not
                    // from TRN_BASIC_INFO.
                    string FormNo = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID = " + BasicInfoBatchID));

                    // For 24Q corrections, salary rows and challan rows are combined in one UNION.
                    // UNION also drops rows that are exactly duplicated across the two parts.
                    if (FormNo == "24Q")
                    {
                        // Challan and  Salary
                        strQueryString = "SELECT DISTINCT COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME AS NAME_DESC, " +
                                                "COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN           AS PAN, " +
                                                "'SD Srl No : ' + " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                                "''                                            AS CHALLAN_NO, " +
                                                TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME                AS VERIFIED_NAME " +
                                "FROM   COR_TRN_SALARY_DETAILS, " +
                                                TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + " " +
                                "WHERE  COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN " +
                                "AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME        <> " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".NAME_DESC " +
                                "AND    COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
                                "UNION " +
                                "SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC, " +
                                                "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS PAN, " +
                                               cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                                "COR_TRN_CHALLAN.CHALLAN_NO                      AS CHALLAN_NO, " +
                                                TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME                  AS VERIFIED_NAME " +
                                "FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                                                "COR_TRN_CHALLAN, " +
                                                TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + " " +
                                "WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN " +
                                "AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID " +
                                "AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME           <> " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".NAME_DESC " +
                                "AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
                                "ORDER BY PAN, SL_NO";
                    }
                    else
                    {
                        // Challan only
                        strQueryString = "SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC, " +
                                                "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS PAN, " +
                                                "COR_TRN_CHALLAN.SL_NO                           AS SL_NO, " +
                                                "COR_TRN_CHALLAN.CHALLAN_NO                      AS CHALLAN_NO, " +
                                                TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME                  AS VERIFIED_NAME " +
                                "FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                                                "COR_TRN_CHALLAN, " +
                                                TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + " " +
                                "WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN " +
                                "AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID " +
                                "AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME           <> " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".NAME_DESC " +
                                "AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
                                "ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, COR_TRN_CHALLAN.SL_NO";
                    }

                    // The company details for a correction come from the copy held with the batch,
                    // not from MST_COMPANY.
                    strQueryString1 = "SELECT COR_TRN_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                                    "FROM   COR_HDR_BATCH, " +
                                    "       COR_TRN_COMPANY " +
                                    "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                                    "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // For a 24Q correction the query has two parts, salary rows and then challan
                    // rows. Both are checked only against T_tblTEMP_VALID_PAN with VERIFIED_NAME
                    // <> NAME_DESC, and neither correction query reads the inoperative-PAN table.
                    // Names and PANs come from the correction detail rows themselves rather than
                    // from MST_EMPLOYEE or MST_DEDUCTEE, and every part is filtered by
                    // BATCH_HEADER_ID.
                    strQueryString2 = "SELECT COR_TRN_COMPANY.TAN_NO AS TAN_NO " +
                                    "FROM   COR_HDR_BATCH, " +
                                    "       COR_TRN_COMPANY " +
                                    "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                                    "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // The challan-only correction query has no UNION, so its ORDER BY can use
                    // table-qualified columns. The 24Q correction query sorts its combined result
                    // by the aliases PAN and SL_NO. This join needs a COR_HDR_BATCH row for the
                    // batch as well as the COR_TRN_COMPANY row, so a company copy without a batch
                    // header row gives an empty field.
                    strQueryString3 = "SELECT COR_TRN_COMPANY.PAN_NO AS PAN_NO " +
                                    "FROM   COR_HDR_BATCH, " +
                                    "       COR_TRN_COMPANY " +
                                    "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                                    "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";


                    // Only the assessment year tables are shared with the regular return. They are
                    // reached through COR_HDR_BATCH.ASST_ID.
                    strQueryString4 = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                                    "FROM   COR_HDR_BATCH, " +
                                    "       MST_ASSESSMENT " +
                                    "WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID " +
                                    "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // Every correction header query filters on COR_HDR_BATCH.BATCH_HEADER_ID. In
                    // this branch the number passed in is always read as a batch header number,
                    // never as a BASIC_INFO_ID.
                    strQueryString5 = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                                    "FROM   COR_HDR_BATCH, " +
                                    "       MST_ASSESSMENT " +
                                    "WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID " +
                                    "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // The same form number is read again here so that it can appear in the report
                    // header.
                    strQueryString6 = "SELECT FORM_NO " +
                                    "FROM   COR_HDR_BATCH " +
                                    "WHERE  BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                
                    // This label tells the reader that the rows came from a correction batch.
                    strType = "Correction Return";
                }

                // Only an exact empty string opens the report preview. Any other path value sends
                // the rows to ExportToCSV instead.
                if (strCSVPath == "")
                {
                    // The first column of each pair is a parameter name the report looks up, so
                    // renaming one here would leave that header field unfilled. Each value comes
                    // from a header query, and a query that finds no row shows as an empty string.
                    string[,] ParametersName = {
                                                        {"HeaderReport","Unmatched Name(s)"},
                                                        {"HeaderCompanyName",Convert.ToString(dmlService.J_ExecSqlReturnScalar(strQueryString1))},
                                                        {"HeaderTAN",Convert.ToString(dmlService.J_ExecSqlReturnScalar(strQueryString2))},
                                                        {"HeaderPAN",Convert.ToString(dmlService.J_ExecSqlReturnScalar(strQueryString3))},
                                                        {"HeaderFormNo",Convert.ToString(dmlService.J_ExecSqlReturnScalar(strQueryString6))},
                                                        {"HeaderFaYear",Convert.ToString(dmlService.J_ExecSqlReturnScalar(strQueryString4))},
                                                        {"HeaderAssessmentYear",Convert.ToString(dmlService.J_ExecSqlReturnScalar(strQueryString5))},
                                                        {"HeaderType",strType}
                                                       };

                    // The preview is opened against this validation form instance.
                    TDSMAN.FormTrn.TrnBulkPANNameValidationImprovedVersion_New trnBulkPANNameValidation = new TDSMAN.FormTrn.TrnBulkPANNameValidationImprovedVersion_New();
                    // The query's column aliases (NAME_DESC, PAN, SL_NO, CHALLAN_NO,
                    // VERIFIED_NAME) are the fields the report layout reads through "DataSet1".
                    // Every branch must therefore produce these five names.
                    J_PreviewReportRDLC(trnBulkPANNameValidation, "\\Reports\\crUnmatchedNames.rdlc", "DataSet1", strQueryString, ParametersName);
                }
                else
                {
                    // The CSV path runs only the detail query. The header queries and strType are
                    // not used in the export.
                    ExportToCSV(strQueryString, strCSVPath);
                }
            }
            catch (Exception ex)
            {
                // Any failure in building, querying, previewing or exporting is shown to the user
                // as a message and is not rethrown. The caller cannot tell success from failure.
                cmnService.J_UserMessage(ex.Message);
            }
        }
        /// <summary>
        /// Lists every deductor company with contact details and category code, sorted by company
        /// name.
        /// </summary>
        public void PrintAllCompanyList()
        {
            // The LEFT JOIN keeps companies that have no category row, with an empty
            // CATEGORY_CODE. The phone columns join the STD code and the number with a dash, for
            // example STD "033" and PHONE "2222" give "033-2222".
            strQueryString = "SELECT MST_COMPANY.TAN_NO                                  AS TAN_NO, " +
                                "MST_COMPANY.PAN_NO                                  AS PAN_NO, " +
                                "MST_COMPANY.COMPANY_NAME                            AS COMPANY_NAME, " +
                                "MST_COMPANY.PERSON_NAME                             AS PERSON_NAME, " +
                                "MST_COMPANY.GSTN                                    AS GSTN, " +
                                "MST_COMPANY.EMAIL                                   AS EMAIL, " +
                                "MST_COMPANY.STD + '-' + MST_COMPANY.PHONE           AS PHONE_NO, " +
                                "MST_COMPANY.P_STD + '-' + MST_COMPANY.P_PHONE       AS P_PHONE_NO, " +
                                "MST_COMPANY.P_MOBILE                                AS P_MOBILE_NO, " +
                                "MST_COMPANY.AIN_NO                                  AS AIN_NO, " +
                                "MST_CATEGORY.CATEGORY_CODE                          AS CATEGORY_CODE " +
                        "FROM  MST_COMPANY " +
                        "LEFT JOIN  MST_CATEGORY " +
                        "ON  MST_COMPANY.D_CATEGORY_ID   =   MST_CATEGORY.CATEGORY_ID " +
                        "ORDER BY  MST_COMPANY.COMPANY_NAME";
            // The query's column aliases must match the fields this report class reads.
            rptcls = new TDSMAN.Reports.Listing.crAllCompanyList();
            // This title is passed to the report as its only parameter.
            string[,] ParametersName = { { "txtReportTitle", "All Company List (Deductors)" } };
            // rptcls is an instance field, so this call replaces any report object that an earlier
            // listing left there. It is passed by ref, so the preview helper may change it, and
            // this form is passed along with it. Unlike PrintUnmatchedNames_RDLC, this method has
            // no try block, so a failing query or report load reaches the caller. The query has no
            // WHERE clause, so every MST_COMPANY row is listed.
            rptService.J_PreviewReport(ref rptcls, this, strQueryString, ParametersName);
        }
        }
        }
