/*
 * Builds a Crystal report listing deductees or employees whose PAN has a non-empty VERIFIED_NAME
 * in the temporary valid-PAN table, with the challan or salary serial each one appears under, and
 * either previews it or writes it to CSV. The Regular argument picks the data source: null reads
 * the temporary import tables, "TRUE" reads the regular transaction tables keyed by BASIC_INFO_ID,
 * and anything else reads the correction tables keyed by BATCH_HEADER_ID. Each branch puts the row
 * query in the shared strQueryString field and fills header text objects on the report through
 * scalar lookups. One common tail then previews the report or passes the same query to
 * ExportToCSV.
 */
using System;
using System.Windows.Forms;
using TDSMAN.Classes;
using TDSMAN.Reports.Transaction;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// BasicInfoBatchID is a TRN_BASIC_INFO id when Regular is null or "TRUE", and a
        /// COR_HDR_BATCH BATCH_HEADER_ID otherwise; it is pasted into every SQL string as digits.
        /// Regular is compared after ToUpper, so "true" and "True" also select the regular branch,
        /// while "FALSE", an empty string or any other text selects the correction branch. Only an
        /// exact empty strCSVPath previews; any other value, null included, is handed to
        /// ExportToCSV. Nothing is returned and no exception escapes, so a caller cannot tell a
        /// failed report from a successful one.
        /// </summary>
        public void PrintValidOperativePans(long BasicInfoBatchID, string Regular, string strCSVPath)
		{
            // Every step below runs inside this try, including report creation, the casts and the
            // scalar queries, so the first failure skips the remaining header fields and the
            // preview or export.
            try
            {
                // A new report instance is created on each call and stored in the rptcls field.
                // All text objects set below belong to this instance, so it must exist before any
                // of them are touched and before J_PreviewReport receives it by reference.
                rptcls = new crUnmatchedNames();

                // Import branch: the row query reads only the temporary deductee, challan and
                // valid-PAN tables and has no BasicInfoBatchID filter, so it lists whatever those
                // tables hold. Deductees join challans through CHALLAN_SERIAL_NO =
                // RUNNING_SERIAL_NO. The valid-PAN table is LEFT JOINed, but VERIFIED_NAME <> ''
                // is not true for the NULL that a missing match produces, so deductees whose PAN
                // is absent from that table are dropped, as with an inner join. DISTINCT collapses
                // repeated name, PAN, serial and challan combinations.
                if (Regular == null)
                {
                    //--Import excel-------------------
                    strQueryString = "SELECT DISTINCT " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS +
                                     ".DEDUCTEE_NAME AS NAME_DESC, " +
                                     TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS +
                                     ".DEDUCTEE_PAN   AS PAN, " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS +
                                     ".RUNNING_SERIAL_NO       AS SL_NO, " +
                                     TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS +
                                     ".TRF_VCH_CHLN_NO         AS CHALLAN_NO, " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN +
                                     ".VERIFIED_NAME AS VERIFIED_NAME " +
                                     "FROM  ((" + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + " INNER JOIN " +
                                     TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS +
                                     " ON " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS +
                                     ".RUNNING_SERIAL_NO = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS +
                                     ".CHALLAN_SERIAL_NO) " +
                                     "LEFT JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN +
                                     " ON " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN     = " +
                                     TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN) " +
                                     "WHERE    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN +
                                     ".VERIFIED_NAME         <> '' " +
                                     "ORDER BY " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN, " +
                                     TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO";

                    // Header fields in this branch still come from TRN_BASIC_INFO for
                    // BasicInfoBatchID, joined to MST_COMPANY through COMPANY_ID, even though the
                    // rows come from the temporary tables.
                    strSQL = "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                             "FROM   TRN_BASIC_INFO, " +
                             "       MST_COMPANY " +
                             "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Sections[2] is the third section of the report definition, counted from
                    // zero. Every header text object below is looked up there by name. A report
                    // object of another type under that name makes the cast throw, which ends in
                    // the catch block.
                    CrystalDecisions.CrystalReports.Engine.TextObject txtObj;
                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
                    // Convert.ToString(object) turns a null scalar into an empty string, so a
                    // BasicInfoBatchID with no matching row leaves the field blank instead of
                    // failing.
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT MST_COMPANY.TAN_NO AS TAN_NO " +
                             "FROM   TRN_BASIC_INFO, " +
                             "       MST_COMPANY " +
                             "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT MST_COMPANY.PAN_NO AS PAN_NO " +
                             "FROM   TRN_BASIC_INFO, " +
                             "       MST_COMPANY " +
                             "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // The financial and assessment years come from MST_ASSESSMENT, reached through
                    // the ASST_ID stored on the same TRN_BASIC_INFO row. If that ASST_ID has no
                    // match, the join returns nothing and both fields end up empty.
                    strSQL = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                             "FROM   TRN_BASIC_INFO, " +
                             "       MST_ASSESSMENT " +
                             "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                             "FROM   TRN_BASIC_INFO, " +
                             "       MST_ASSESSMENT " +
                             "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // FORM_NO is read straight from TRN_BASIC_INFO with no join, so it is shown
                    // even when the company or assessment joins above find no row.
                    strSQL = "SELECT FORM_NO " +
                             "FROM   TRN_BASIC_INFO " +
                             "WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // txtType gets a fixed label in each branch, naming which of the three data
                    // sources produced the rows.
                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[
                        2].ReportObjects["txtType"];
                    txtObj.Text = Convert.ToString("Excel import");
                }
                else if (Regular.ToUpper() == "TRUE")
                {
                    // The form number decides the shape of the row query. Only the exact,
                    // case-sensitive text "24Q" selects the employee query. Any other value,
                    // including the empty string produced when no TRN_BASIC_INFO row matches,
                    // falls to the deductee query.
                    if (Convert.ToString(
                            dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " +
                                                             BasicInfoBatchID)) == "24Q")
                    {
                        // For 24Q, UNION combines two sources: deductee detail entries tied to
                        // employees and their challans, and salary detail entries for the same
                        // batch, which have no challan and return an empty CHALLAN_NO. Both halves
                        // turn SL_NO into text through J_SQLDBFormat, and the salary half prefixes
                        // it with 'SD Srl No : '. The sort is therefore textual: challan serials 2
                        // and 10 for one PAN come out as "10" then "2", and in the usual
                        // collations the prefixed salary rows follow the numeric ones. UNION also
                        // removes rows identical in all five columns.
                        strQueryString = "SELECT MST_EMPLOYEE.EMPLOYEE_NAME     AS NAME_DESC, " +
                                         "MST_EMPLOYEE.EMPLOYEE_PAN      AS PAN, " +
                                         cmnService.J_SQLDBFormat("TRN_CHALLAN.SL_NO",
                                             J_SQLColFormat.ConvertToString) +
                                         " AS SL_NO, " +
                                         "TRN_CHALLAN.CHALLAN_NO         AS CHALLAN_NO, " +
                                         TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME AS VERIFIED_NAME " +
                                         "FROM   TRN_DEDUCTEE_DETAILS, " +
                                         "TRN_CHALLAN, " +
                                         TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ", " +
                                         "MST_EMPLOYEE " +
                                         "WHERE  MST_EMPLOYEE.EMPLOYEE_PAN          = " +
                                         TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN " +
                                         "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID " +
                                         "AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                         "AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN +
                                         ".VERIFIED_NAME    <> '' " +
                                         "AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                                         "UNION " +
                                         "SELECT MST_EMPLOYEE.EMPLOYEE_NAME     AS NAME_DESC, " +
                                         "MST_EMPLOYEE.EMPLOYEE_PAN      AS PAN, " +
                                         "'SD Srl No : ' + " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.SL_NO",
                                             J_SQLColFormat.ConvertToString) +
                                         " AS SL_NO, " +
                                         "''                             AS CHALLAN_NO, " +
                                         TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME AS VERIFIED_NAME " +
                                         "FROM   TRN_SALARY_DETAILS, " +
                                         TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ", " +
                                         "MST_EMPLOYEE " +
                                         "WHERE  MST_EMPLOYEE.EMPLOYEE_PAN        = " +
                                         TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN " +
                                         "AND    TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID " +
                                         "AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN +
                                         ".VERIFIED_NAME    <> '' " +
                                         "AND    TRN_SALARY_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                                         "ORDER BY PAN, SL_NO, CHALLAN_NO";
                    }
                    else
                    {
                        // Non-24Q regular rows come from deductee master records matched to the
                        // valid-PAN table by PAN. There is no DISTINCT, so a deductee listed under
                        // three challans yields three rows. SL_NO is not passed through
                        // J_SQLDBFormat here, so it keeps the column's own type and ordering
                        // within each PAN.
                        strQueryString = "SELECT MST_DEDUCTEE.DEDUCTEE_NAME     AS NAME_DESC, " +
                                         "                MST_DEDUCTEE.DEDUCTEE_PAN      AS PAN, " +
                                         "                TRN_CHALLAN.SL_NO              AS SL_NO, " +
                                         "                TRN_CHALLAN.CHALLAN_NO         AS CHALLAN_NO, " +
                                         TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN +
                                         ".VERIFIED_NAME AS VERIFIED_NAME " +
                                         "FROM   TRN_DEDUCTEE_DETAILS, " +
                                         "                TRN_CHALLAN, " +
                                         TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ", " +
                                         "                MST_DEDUCTEE " +
                                         "WHERE  MST_DEDUCTEE.DEDUCTEE_PAN          = " +
                                         TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN " +
                                         "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID " +
                                         "AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                         "AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN +
                                         ".VERIFIED_NAME     <> '' " +
                                         "AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                                         "ORDER BY MST_DEDUCTEE.DEDUCTEE_PAN, TRN_CHALLAN.SL_NO";
                    }

                    // Header values for a regular return are read as in the import branch, from
                    // TRN_BASIC_INFO joined to MST_COMPANY and MST_ASSESSMENT. The form number is
                    // queried again below for txtFormNo, separately from the lookup that chose the
                    // row query.
                    strSQL = "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                             "FROM   TRN_BASIC_INFO, " +
                             "       MST_COMPANY " +
                             "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    CrystalDecisions.CrystalReports.Engine.TextObject txtObj;
                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT MST_COMPANY.TAN_NO AS TAN_NO " +
                             "FROM   TRN_BASIC_INFO, " +
                             "       MST_COMPANY " +
                             "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT MST_COMPANY.PAN_NO AS PAN_NO " +
                             "FROM   TRN_BASIC_INFO, " +
                             "       MST_COMPANY " +
                             "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                             "FROM   TRN_BASIC_INFO, " +
                             "       MST_ASSESSMENT " +
                             "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                             "FROM   TRN_BASIC_INFO, " +
                             "       MST_ASSESSMENT " +
                             "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT FORM_NO " +
                             "FROM   TRN_BASIC_INFO " +
                             "WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[
                        2].ReportObjects["txtType"];
                    txtObj.Text = Convert.ToString("Regular return");
                }
                else
                {
                    // Correction branch: the form number comes from COR_HDR_BATCH, with
                    // BasicInfoBatchID used as BATCH_HEADER_ID. Again only the exact text "24Q"
                    // picks the salary-plus-deductee query.
                    if (Convert.ToString(
                            dmlService.J_ExecSqlReturnScalar(
                                "SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID = " + BasicInfoBatchID)) ==
                        "24Q")
                    {
                        // For 24Q corrections the names and PANs come from the correction salary
                        // and deductee rows themselves, not from a master table. Salary rows carry
                        // the 'SD Srl No : ' prefix and an empty CHALLAN_NO, and deductee rows
                        // join their challan through TRN_CHALLAN_ID. Both SL_NO values are text,
                        // so ordering by PAN and SL_NO is textual, as in the regular 24Q query,
                        // but this sort does not include CHALLAN_NO.
                        strQueryString = "SELECT DISTINCT COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME AS NAME_DESC, " +
                                         "                COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN           AS PAN, " +
                                         "                'SD Srl No : ' + " + cmnService.J_SQLDBFormat(
                                             "COR_TRN_SALARY_DETAILS.SL_NO", J_SQLColFormat.ConvertToString) +
                                         " AS SL_NO, " +
                                         "                ''                                            AS CHALLAN_NO, " +
                                         TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN +
                                         ".VERIFIED_NAME                AS VERIFIED_NAME " +
                                         "FROM   COR_TRN_SALARY_DETAILS, " +
                                         "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + " " +
                                         "WHERE  COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN    = " +
                                         TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN " +
                                         "AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN +
                                         ".VERIFIED_NAME        <> '' " +
                                         "AND    COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
                                         "UNION " +
                                         "SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC, " +
                                         "                COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS PAN, " +
                                         "                " + cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.SL_NO",
                                             J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                         "                COR_TRN_CHALLAN.CHALLAN_NO                      AS CHALLAN_NO, " +
                                         TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN +
                                         ".VERIFIED_NAME                  AS VERIFIED_NAME " +
                                         "FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                                         "                    COR_TRN_CHALLAN, " +
                                         "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + " " +
                                         "WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " +
                                         TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN " +
                                         "AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID " +
                                         "AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN +
                                         ".VERIFIED_NAME           <> '' " +
                                         "AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
                                         "ORDER BY PAN, SL_NO";
                    }
                    else
                    {
                        // Non-24Q corrections list only deductee rows for the batch, each with its
                        // challan. DISTINCT drops repeated combinations, and SL_NO keeps its
                        // column type for the sort.
                        strQueryString =
                            "SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC, " +
                            "                COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS PAN, " +
                            "                COR_TRN_CHALLAN.SL_NO                           AS SL_NO, " +
                            "                COR_TRN_CHALLAN.CHALLAN_NO                      AS CHALLAN_NO, " +
                            TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME                  AS VERIFIED_NAME " +
                            "FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                            "                    COR_TRN_CHALLAN, " +
                            "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + " " +
                            "WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " +
                            TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".PAN " +
                            "AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID " +
                            "AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_PAN + ".VERIFIED_NAME           <> '' " +
                            "AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
                            "ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, COR_TRN_CHALLAN.SL_NO";
                    }

                    // Company name, TAN and PAN for a correction come from COR_TRN_COMPANY rows
                    // linked by BATCH_HEADER_ID, not from MST_COMPANY. The COR_HDR_BATCH join adds
                    // no column and only requires that the batch header exists.
                    strSQL = "SELECT COR_TRN_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                             "FROM   COR_HDR_BATCH, " +
                             "       COR_TRN_COMPANY " +
                             "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                             "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    CrystalDecisions.CrystalReports.Engine.TextObject txtObj;
                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT COR_TRN_COMPANY.TAN_NO AS TAN_NO " +
                             "FROM   COR_HDR_BATCH, " +
                             "       COR_TRN_COMPANY " +
                             "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                             "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT COR_TRN_COMPANY.PAN_NO AS PAN_NO " +
                             "FROM   COR_HDR_BATCH, " +
                             "       COR_TRN_COMPANY " +
                             "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                             "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // The years still come from MST_ASSESSMENT, reached through the ASST_ID stored
                    // on COR_HDR_BATCH.
                    strSQL = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                             "FROM   COR_HDR_BATCH, " +
                             "       MST_ASSESSMENT " +
                             "WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID " +
                             "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                             "FROM   COR_HDR_BATCH, " +
                             "       MST_ASSESSMENT " +
                             "WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID " +
                             "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT FORM_NO " +
                             "FROM   COR_HDR_BATCH " +
                             "WHERE  BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)
                        rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
                    txtObj.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    txtObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[
                        2].ReportObjects["txtType"];
                    txtObj.Text = Convert.ToString("Correction return");
                }

                // Whichever branch ran, the same strQueryString drives both outputs, so the branch
                // choice above decides the rows for preview and CSV alike.
                if (strCSVPath == "")
                {
                    // A single name and value pair supplies the text for txtReportTitle and goes
                    // to J_PreviewReport with the query.
                    string[,] arrayReportParam = new[,]
                    {
                        {"txtReportTitle", "Valid PAN(s)"}
                    };

                    // Import previews are owned by the form held in T_pCurrentForm, while regular
                    // and correction previews are owned by this dialog.
                    if (Regular == null)
                    {
                        rptService.J_PreviewReport(ref rptcls, (Form)TDSMAN.Classes.TDSMAN.T_pCurrentForm,
                            strQueryString,
                            arrayReportParam);
                    }
                    else
                    {
                        rptService.J_PreviewReport(ref rptcls, (Form)this, strQueryString, arrayReportParam);
                    }
                }
                else
                {
                    // The title pair built for preview is not passed here; ExportToCSV is given
                    // only the row query and the target path.
                    ExportToCSV(strQueryString, strCSVPath);
                }
            }
            catch (Exception ex)
            {
                // Any failure, from an SQL error to a missing or mistyped report object, is
                // reduced to its message and passed to J_UserMessage. The report is then neither
                // shown nor exported, and nothing is rethrown.
                cmnService.J_UserMessage(ex.Message);
            }
        }
	}
}
