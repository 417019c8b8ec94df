/*
 * Builds and runs a report listing deductee or employee PANs that have a matching row in the
 * temporary valid-inoperative PAN table, together with their verified names. The Regular argument
 * picks the source tables: null or "SD" read temporary import tables, "TRUE" reads the regular
 * return tables, and any other value reads the correction tables keyed by a batch header. Each
 * branch fills the shared strQueryString field and six single-value header queries. When no CSV
 * path is given, the header values are fetched and the query is previewed through an RDLC report;
 * otherwise the same query goes to ExportToCSV. Any exception is shown to the user as a message
 * and not rethrown.
 */
using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using TDSMAN.Classes;
using DGVControl;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using DGControl;
using TDSMAN.FormMst;
using TDSMAN.FormTrn;
namespace TDSMAN.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every branch aliases its columns as NAME_DESC, PAN, SL_NO, CHALLAN_NO and VERIFIED_NAME,
        /// so one report definition and one CSV export can serve every data source; a new branch
        /// must keep these five aliases. BasicInfoBatchID is a basic-info ID in the "TRUE" branch
        /// and a batch header ID in the correction branch, and it is joined into the SQL as a
        /// numeric literal.
        /// </summary>
        public void PrintValidInOperativePans_RDLC(Int64 BasicInfoBatchID,string Regular,string strCSVPath)
        {
            // These hold SQL text, not values, until the preview step runs them. Every branch
            // below assigns all six plus the type label, so the empty starting values never reach
            // J_ExecSqlReturnScalar.
            string strCompanyName = "";
            string strCompanyTAN = "";
            string strCompanyPAN = "";
            string strFAYear = "";
            string strAssyYear = "";
            string strFormNo = "";
            string strReportType = "";
            try
            {
                // Null is tested first because the later branches call Regular.ToUpper(), which
                // would throw on a null reference.
                if (Regular == null)
                {
                    // Temporary-import case: deductee rows are left-joined to challans on
                    // CHALLAN_SERIAL_NO = RUNNING_SERIAL_NO and to the PAN table on PAN. The WHERE
                    // VERIFIED_NAME <> '' test also drops deductees with no PAN match, because
                    // their VERIFIED_NAME is NULL and comparing NULL gives no true result. A
                    // deductee with no matching challan is still kept, with NULL challan columns.
                    // DISTINCT merges identical rows, and rows are ordered by PAN, then by challan
                    // serial.
                    strQueryString = "SELECT DISTINCT " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_NAME AS NAME_DESC, " +
                                     TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN           AS PAN, " +
                                     TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO       AS SL_NO, " +
                                     TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".TRF_VCH_CHLN_NO         AS CHALLAN_NO, " +
                                     TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME     AS VERIFIED_NAME " +
                              "FROM  ((" + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS +
                                     " LEFT JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS +
                                     " ON " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO = " +
                                              TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".CHALLAN_SERIAL_NO) " +
                                     " LEFT JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN +
                                     " ON " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN     = " +
                                              TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".PAN) " +
                              "WHERE  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME         <> '' " +
                              "ORDER BY " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN, " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO";


                    // Company name, TAN and PAN are read from MST_COMPANY through the COMPANY_ID
                    // stored on the TRN_BASIC_INFO row with this ID. Each query should return one
                    // row, because only the first value is used.
                    strCompanyName = "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                                     "FROM   TRN_BASIC_INFO, " +
                                     "       MST_COMPANY " +
                                     "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                     "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    strCompanyTAN =  "SELECT MST_COMPANY.TAN_NO AS TAN_NO " +
                                     "FROM   TRN_BASIC_INFO, " +
                                     "       MST_COMPANY " +
                                     "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                     "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    strCompanyPAN =  "SELECT MST_COMPANY.PAN_NO AS PAN_NO " +
                                     "FROM   TRN_BASIC_INFO, " +
                                     "       MST_COMPANY " +
                                     "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                     "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    // Financial year and assessment year come from MST_ASSESSMENT through
                    // TRN_BASIC_INFO.ASST_ID. FORM_NO is read straight from TRN_BASIC_INFO.
                    strFAYear =      "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                                     "FROM   TRN_BASIC_INFO, " +
                                     "       MST_ASSESSMENT " +
                                     "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                     "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    strAssyYear =    "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                                     "FROM   TRN_BASIC_INFO, " +
                                     "       MST_ASSESSMENT " +
                                     "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                     "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    strFormNo =      "SELECT FORM_NO " +
                                     "FROM   TRN_BASIC_INFO " +
                                     "WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    // The null and "SD" branches both report their type as "Excel Import"; only
                    // the data query differs between them.
                    strReportType = "Excel Import";

                }
                else if (Regular.ToUpper() == "SD")
                {
                    // Salary-detail import case, matched case-insensitively, so "sd" also lands
                    // here. There are no challans here, so CHALLAN_NO is a constant empty string
                    // that keeps the five-column shape. As in the null branch, the <> '' filter
                    // removes employees with no PAN match, and rows are ordered only by
                    // RUNNING_SERIAL_NO_ORDER, not by PAN.
                    strQueryString = "SELECT DISTINCT " + TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".EMPLOYEE_NAME AS NAME_DESC, " +
                                     TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".EMPLOYEE_PAN           AS PAN, " +
                                     TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".RUNNING_SERIAL_NO_ORDER       AS SL_NO, " +
                                     "''         AS CHALLAN_NO, " +
                                     TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME     AS VERIFIED_NAME " +
                              "FROM  (" + TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS +
                                     " LEFT JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN +
                                     " ON " + TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".EMPLOYEE_PAN     = " +
                                              TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".PAN) " +
                              "WHERE  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME         <> '' " +
                              "ORDER BY " + TDSMAN.Classes.TDSMAN.T_tblTEMP_SALARY_DETAILS + ".RUNNING_SERIAL_NO_ORDER";


                    // These header queries are the same as in the null branch, because both import
                    // cases keep their header data in TRN_BASIC_INFO.
                    strCompanyName = "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                                     "FROM   TRN_BASIC_INFO, " +
                                     "       MST_COMPANY " +
                                     "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                     "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    strCompanyTAN = "SELECT MST_COMPANY.TAN_NO AS TAN_NO " +
                                     "FROM   TRN_BASIC_INFO, " +
                                     "       MST_COMPANY " +
                                     "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                     "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    strCompanyPAN = "SELECT MST_COMPANY.PAN_NO AS PAN_NO " +
                                     "FROM   TRN_BASIC_INFO, " +
                                     "       MST_COMPANY " +
                                     "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                     "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    strFAYear = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                                     "FROM   TRN_BASIC_INFO, " +
                                     "       MST_ASSESSMENT " +
                                     "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                     "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    strAssyYear = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                                     "FROM   TRN_BASIC_INFO, " +
                                     "       MST_ASSESSMENT " +
                                     "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                     "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    strFormNo = "SELECT FORM_NO " +
                                     "FROM   TRN_BASIC_INFO " +
                                     "WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    // Same label as the null branch, so the printed header does not tell a salary
                    // import from a deductee import.
                    strReportType = "Excel Import";
                }
                else if (Regular.ToUpper() == "TRUE")
                {
                    // FORM_NO is read once to choose between the two queries. Convert.ToString
                    // turns a missing row (null) or DBNull into an empty string, so an unknown ID
                    // falls to the non-24Q query and does not throw here.
                    if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + BasicInfoBatchID)) == "24Q")
                        strQueryString = "SELECT MST_EMPLOYEE.EMPLOYEE_NAME     AS NAME_DESC, " +
                                "       MST_EMPLOYEE.EMPLOYEE_PAN      AS PAN, " +
                                "       " + cmnService.J_SQLDBFormat("TRN_CHALLAN.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                "       TRN_CHALLAN.CHALLAN_NO         AS CHALLAN_NO, " +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME AS VERIFIED_NAME " +
                                " FROM   TRN_DEDUCTEE_DETAILS, " +
                                "       TRN_CHALLAN, " +
                                       TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ", " +
                                "       MST_EMPLOYEE " +
                                " WHERE  MST_EMPLOYEE.EMPLOYEE_PAN          = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".PAN " +
                                " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID " +
                                " AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                " AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                                " UNION " +
                                " SELECT MST_EMPLOYEE.EMPLOYEE_NAME     AS NAME_DESC, " +
                                "       MST_EMPLOYEE.EMPLOYEE_PAN      AS PAN, " +
                                "       'SD Srl No : ' + " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                "       ''                             AS CHALLAN_NO, " +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME AS VERIFIED_NAME " +
                                " FROM   TRN_SALARY_DETAILS, " +
                                        TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ", " +
                                "       MST_EMPLOYEE " +
                                " WHERE  MST_EMPLOYEE.EMPLOYEE_PAN        = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".PAN " +
                                " AND    TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID " +
                                " AND    TRN_SALARY_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                                " ORDER BY PAN, SL_NO, CHALLAN_NO";
                    else
                    {
                        // Other forms: the left join keeps deductee rows that have no challan,
                        // with NULL SL_NO and CHALLAN_NO. The two inner joins keep only deductees
                        // that have a master record and whose master PAN appears in the temporary
                        // PAN table. There is no DISTINCT, so repeated deductee lines come out as
                        // repeated rows. The embedded \r\n sequences are only whitespace inside
                        // the SQL text.
                        strQueryString = "SELECT MST_DEDUCTEE.DEDUCTEE_NAME     AS NAME_DESC, \r\n                       MST_DEDUCTEE.DEDUCTEE_PAN      AS PAN, \r\n                       TRN_CHALLAN.SL_NO              AS SL_NO, \r\n                       TRN_CHALLAN.CHALLAN_NO         AS CHALLAN_NO, \r\n                       " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME AS VERIFIED_NAME " +
                                          "\r\n                                          FROM (((TRN_DEDUCTEE_DETAILS LEFT JOIN TRN_CHALLAN\r\n                                            ON   TRN_CHALLAN.CHALLAN_ID = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)\r\n                                                 INNER JOIN MST_DEDUCTEE\r\n                                            ON   TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID)\r\n                                                 INNER JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN +
                                          "\r\n                                            ON   MST_DEDUCTEE.DEDUCTEE_PAN  = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".PAN)\r\n                                         WHERE   TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
						// The ORDER BY is appended after the WHERE clause built above, so it must
						// stay the last clause of the query.
						strQueryString += " ORDER BY MST_DEDUCTEE.DEDUCTEE_PAN, TRN_CHALLAN.SL_NO";
                    }

                    // Regular returns take their header data from the master tables through
                    // TRN_BASIC_INFO, in the same way as the import branches.
                    strCompanyName = "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                                     "FROM   TRN_BASIC_INFO, " +
                                     "       MST_COMPANY " +
                                     "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                     "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    strCompanyTAN = "SELECT MST_COMPANY.TAN_NO AS TAN_NO " +
                                     "FROM   TRN_BASIC_INFO, " +
                                     "       MST_COMPANY " +
                                     "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                     "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    strCompanyPAN = "SELECT MST_COMPANY.PAN_NO AS PAN_NO " +
                                     "FROM   TRN_BASIC_INFO, " +
                                     "       MST_COMPANY " +
                                     "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                                     "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    strFAYear = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                                     "FROM   TRN_BASIC_INFO, " +
                                     "       MST_ASSESSMENT " +
                                     "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                     "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    strAssyYear = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                                     "FROM   TRN_BASIC_INFO, " +
                                     "       MST_ASSESSMENT " +
                                     "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                     "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    strFormNo = "SELECT FORM_NO " +
                                     "FROM   TRN_BASIC_INFO " +
                                     "WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    // This label goes into the HeaderType parameter when the report is previewed.
                    strReportType = "Regular Return";
                }
                else
                {
                    // Correction case: any other non-null value, including "FALSE" or an empty
                    // string. Here the ID is matched to BATCH_HEADER_ID, and FORM_NO comes from
                    // COR_HDR_BATCH. As above, a missing batch gives an empty string and selects
                    // the non-24Q query.
                    if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID = " + BasicInfoBatchID)) == "24Q")
                        strQueryString = "SELECT DISTINCT COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME AS NAME_DESC, " +
                                "                COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN           AS PAN, " +
                                "                'SD Srl No : ' + " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                "                ''                                            AS CHALLAN_NO, " +
                                "                " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME                AS VERIFIED_NAME " +
                                "              FROM   COR_TRN_SALARY_DETAILS, " +
                                "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + " " +
                                "              WHERE  COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".PAN " +
                                "              AND    COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
                                "              UNION " +
                                "              SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC, " +
                                "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS PAN, " +
                                 "                   " + cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                "                    COR_TRN_CHALLAN.CHALLAN_NO                      AS CHALLAN_NO, " +
                                "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME                  AS VERIFIED_NAME " +
                                "              FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                                "                    COR_TRN_CHALLAN, " +
                                "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + " " +
                                "              WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".PAN " +
                                "              AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID " +
                                "              AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
                                "              ORDER BY PAN, SL_NO";
                    else
                        strQueryString = "SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC, " +
                    "                COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS PAN, " +
                    "                COR_TRN_CHALLAN.SL_NO                           AS SL_NO, " +
                    "                COR_TRN_CHALLAN.CHALLAN_NO                      AS CHALLAN_NO, " +
                    "                " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME                  AS VERIFIED_NAME " +
                    "              FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                    "                    COR_TRN_CHALLAN, " +
                    "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + " " +
                    "              WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".PAN " +
                    "              AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID " +
                    "              AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
                    "              ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, COR_TRN_CHALLAN.SL_NO";

                    // Company name, TAN and PAN come from the batch's own COR_TRN_COMPANY row. The
                    // two years still come from MST_ASSESSMENT, through COR_HDR_BATCH.ASST_ID.
                    strCompanyName = "SELECT COR_TRN_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                                     "FROM   COR_HDR_BATCH, " +
                                     "       COR_TRN_COMPANY " +
                                     "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                                     "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
                    strCompanyTAN = "SELECT COR_TRN_COMPANY.TAN_NO AS TAN_NO " +
                                     "FROM   COR_HDR_BATCH, " +
                                     "       COR_TRN_COMPANY " +
                                     "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                                     "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
                    strCompanyPAN = "SELECT COR_TRN_COMPANY.PAN_NO AS PAN_NO " +
                                     "FROM   COR_HDR_BATCH, " +
                                     "       COR_TRN_COMPANY " +
                                     "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                                     "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
                    strFAYear = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                                     "FROM   COR_HDR_BATCH, " +
                                     "       MST_ASSESSMENT " +
                                     "WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID " +
                                     "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
                    strAssyYear = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                                     "FROM   COR_HDR_BATCH, " +
                                     "       MST_ASSESSMENT " +
                                     "WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID " +
                                     "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
                    strFormNo = "SELECT FORM_NO " +
                                     "FROM   COR_HDR_BATCH " +
                                     "WHERE  BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
                    // This label is passed into the HeaderType parameter of the report.
                    strReportType = "Correction return";
                }
                // Only an exact empty string selects the preview. Any other value, including null,
                // is passed on to ExportToCSV as the target path.
                if(strCSVPath == "")
                {
                    // Eight name/value pairs become report parameters. The six header queries run
                    // only here, so a CSV export never runs them. Each result goes through
                    // Convert.ToString, so a missing value prints as an empty string.
                    String[,] strHeaderParam = {{"HeaderReport",              "Valid & Inoperative PAN(s)"},
                                            {"HeaderCompanyName",          Convert.ToString(dmlService.J_ExecSqlReturnScalar(strCompanyName))},
                                            {"HeaderTAN",                  Convert.ToString(dmlService.J_ExecSqlReturnScalar(strCompanyTAN))},
                                            {"HeaderPAN",                  Convert.ToString(dmlService.J_ExecSqlReturnScalar(strCompanyPAN))},
                                            {"HeaderFormNo",               Convert.ToString(dmlService.J_ExecSqlReturnScalar(strFormNo))},
                                            {"HeaderFaYear",               Convert.ToString(dmlService.J_ExecSqlReturnScalar(strFAYear))},
                                            {"HeaderAssessmentYear",       Convert.ToString(dmlService.J_ExecSqlReturnScalar(strAssyYear))},
                                            {"HeaderType",                 strReportType}};
                    // A new instance of this form is passed as the first argument to
                    // J_PreviewReportRDLC, together with the report path, data set name, query and
                    // header parameters.
                    FormTrn.TrnBulkPANNameValidationImprovedVersion_New validationForm =  new FormTrn.TrnBulkPANNameValidationImprovedVersion_New();
                    // The data set name "DataSet1" must match the data set name declared in the
                    // RDLC file, and its fields must match the five column aliases built above.
                    J_PreviewReportRDLC(validationForm, "\\Reports\\crUnmatchedNames.rdlc", "DataSet1", strQueryString, strHeaderParam);
                }
                else
                {
                    // The export receives only the row query. The company, TAN, PAN, form and year
                    // header values are not fetched on this path.
                    ExportToCSV(strQueryString, strCSVPath);
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from the FORM_NO lookup, the header queries, the preview
                // or the export, ends up here. Only its message is shown, and the method then
                // returns normally, so callers cannot tell that it failed.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
