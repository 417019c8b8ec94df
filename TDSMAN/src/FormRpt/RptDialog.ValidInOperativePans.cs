/*
 * Builds the valid and inoperative PAN report for one return, and either previews it through
 * Crystal Reports or hands the same query to ExportToCSV. PrintValidInOperativePans chooses one of
 * three data sources from Regular and writes the detail query into the shared strQueryString
 * field. It fills header text objects on the shared rptcls report, running one scalar query per
 * field through dmlService. Every branch joins its rows to the T_tblTEMP_VALID_INOPERATIVE_PAN
 * table on PAN, so that table must already hold the PANs to report before the call. The last step
 * picks preview or CSV from strCSVPath, and any exception ends as a message to the user.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using DGVControl;
using System;
using System.Windows.Forms;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        #region SQL
        /// <summary>
        /// BasicInfoBatchID is a TRN_BASIC_INFO.BASIC_INFO_ID when Regular is null or "TRUE", and a
        /// COR_HDR_BATCH.BATCH_HEADER_ID otherwise. Regular picks the source: null reads the
        /// temporary Excel-import tables, "TRUE" in any letter case (for example "true") reads
        /// regular-return tables, and any other string (for example "False" or "") reads correction
        /// tables. An empty strCSVPath previews the report; any other value exports.
        /// </summary>
        public void PrintValidInOperativePans(long BasicInfoBatchID, string Regular, string strCSVPath)
        {
            // One try covers every query, cast and the output step, so a failure partway through
            // leaves rptcls with only some header fields set and nothing shown or written.
            try
            {
                // A new report object is created on each call and stored in the shared rptcls
                // field; the crUnmatchedNames layout is reused here, and its title is supplied
                // later as a formula field.
                rptcls = new TDSMAN.Reports.Transaction.crUnmatchedNames();
                // Reused for each header text object, looked up by name in Sections[2], the third
                // section of the report definition.
                TextObject _textObject;

                // Excel-import case: the detail query reads only the temporary tables and does not
                // filter on BasicInfoBatchID, which only the header lookups below use.
                if (Regular == null)
                {
                    // Comma joins act as inner joins, so a deductee row appears only when its PAN
                    // is in T_tblTEMP_VALID_INOPERATIVE_PAN and its CHALLAN_SERIAL_NO matches a
                    // challan RUNNING_SERIAL_NO. VERIFIED_NAME <> '' drops rows whose verified
                    // name is empty, and NULL names too, since a comparison with NULL is not true.
                    // DISTINCT removes repeated rows, and sorting by PAN then serial keeps each
                    // PAN's challans together.
                    strQueryString = "SELECT DISTINCT " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_NAME AS NAME_DESC,  "
                                   + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN           AS PAN,  "
                                   + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO       AS SL_NO,  "
                                   + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".TRF_VCH_CHLN_NO         AS CHALLAN_NO,  "
                                   + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME     AS VERIFIED_NAME "
                                   + "FROM   " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ",  "
                                               + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ",  "
                                               + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + " "
                                   + "WHERE  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN     = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".PAN  AND  "
                                          + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".CHALLAN_SERIAL_NO  AND  "
                                          + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME         <> '' "
                                   + "ORDER BY " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN, " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO";

                    // Each header field is a separate scalar query keyed on BASIC_INFO_ID; the
                    // company name, TAN and PAN queries join TRN_BASIC_INFO to MST_COMPANY on
                    // COMPANY_ID.
                    strSQL = "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME "
                           + "FROM   TRN_BASIC_INFO, "
                           + "       MST_COMPANY "
                           + "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID "
                           + "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    // The cast throws if txtCompany is not a text object, and the catch below
                    // turns that into a user message.
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
                    // Convert.ToString turns a null or DBNull result, such as when no row matches
                    // the ID, into an empty string, so the field is left blank rather than
                    // failing.
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT MST_COMPANY.TAN_NO AS TAN_NO "
                           + "FROM   TRN_BASIC_INFO, "
                           + "       MST_COMPANY "
                           + "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID "
                           + "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    // txtTAN and the following txtPAN hold the company's TAN_NO and PAN_NO, not
                    // any deductee's PAN.
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT MST_COMPANY.PAN_NO AS PAN_NO "
                           + "FROM   TRN_BASIC_INFO, "
                           + "       MST_COMPANY "
                           + "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID "
                           + "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // FA_YEAR and ASST_YEAR come from MST_ASSESSMENT through
                    // TRN_BASIC_INFO.ASST_ID, not through the company.
                    strSQL = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR "
                             + "FROM   TRN_BASIC_INFO, "
                             + "       MST_ASSESSMENT "
                             + "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID "
                             + "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR "
                             + "FROM   TRN_BASIC_INFO, "
                             + "       MST_ASSESSMENT "
                             + "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID "
                             + "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // FORM_NO is read straight from TRN_BASIC_INFO with no join.
                    strSQL = "SELECT FORM_NO "
                             + "FROM   TRN_BASIC_INFO "
                             + "WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // txtType is fixed text naming the branch taken; the other two branches set
                    // "Regular return" and "Correction return".
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtType"];
                    _textObject.Text = Convert.ToString("Excel import");
                }
                else if (Regular.ToUpper() == "TRUE")
                {
                    // The form number decides the detail query. Only the exact string "24Q" takes
                    // the employee and salary path, and a missing row gives an empty string, which
                    // takes the deductee path.
                    string s1 = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + BasicInfoBatchID));
                    // For "24Q", a UNION combines challan rows with salary-detail rows for the
                    // same BASIC_INFO_ID, each matched to the temporary PAN table through
                    // MST_EMPLOYEE.EMPLOYEE_PAN. Salary rows carry SL_NO as 'SD Srl No : ' plus
                    // the formatted serial, with an empty CHALLAN_NO, so the two kinds can be told
                    // apart in the report. Both halves pass SL_NO through J_SQLDBFormat with
                    // ConvertToString. ORDER BY uses the output names because it sorts the whole
                    // UNION, which also drops identical rows.
                    if (s1 == "24Q")
                        strQueryString = "SELECT MST_EMPLOYEE.EMPLOYEE_NAME     AS NAME_DESC, "
                                       + "MST_EMPLOYEE.EMPLOYEE_PAN      AS PAN, "
                                       + cmnService.J_SQLDBFormat("TRN_CHALLAN.SL_NO", TDSMAN.Classes.J_SQLColFormat.ConvertToString) + " AS SL_NO, "
                                       + "TRN_CHALLAN.CHALLAN_NO         AS CHALLAN_NO, "
                                       + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME AS VERIFIED_NAME "
                                       + "FROM   TRN_DEDUCTEE_DETAILS, "
                                       + "TRN_CHALLAN, "
                                       + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ", "
                                       + "MST_EMPLOYEE "
                                       + "WHERE  MST_EMPLOYEE.EMPLOYEE_PAN          = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".PAN "
                                       + "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID "
                                       + "AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID "
                                       + "AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " "
                                       + "UNION "
                                       + "SELECT MST_EMPLOYEE.EMPLOYEE_NAME     AS NAME_DESC, "
                                       + "MST_EMPLOYEE.EMPLOYEE_PAN      AS PAN, "
                                       + "'SD Srl No : ' + " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.SL_NO", TDSMAN.Classes.J_SQLColFormat.ConvertToString) + " AS SL_NO, "
                                       + "''                             AS CHALLAN_NO, "
                                       + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME AS VERIFIED_NAME "
                                       + "FROM   TRN_SALARY_DETAILS, "
                                       + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ", "
                                       + "MST_EMPLOYEE "
                                       + "WHERE  MST_EMPLOYEE.EMPLOYEE_PAN        = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".PAN "
                                       + "AND    TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID "
                                       + "AND    TRN_SALARY_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " "
                                       + "ORDER BY PAN, SL_NO, CHALLAN_NO";
                    else
                    {
                        // Other forms use MST_DEDUCTEE. The LEFT JOIN keeps deductee rows that
                        // have no challan, giving them null SL_NO and CHALLAN_NO, while the inner
                        // joins keep only deductees whose PAN is in the temporary table. Each join
                        // sits in its own pair of parentheses. Unlike the Excel-import query,
                        // neither regular query uses DISTINCT or filters on VERIFIED_NAME.
                        strQueryString = "SELECT MST_DEDUCTEE.DEDUCTEE_NAME     AS NAME_DESC, "
                                   + "MST_DEDUCTEE.DEDUCTEE_PAN      AS PAN, "
                                   + "TRN_CHALLAN.SL_NO              AS SL_NO, "
                                   + "TRN_CHALLAN.CHALLAN_NO         AS CHALLAN_NO, "
                                   + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME AS VERIFIED_NAME "
                                   + @"FROM (((TRN_DEDUCTEE_DETAILS LEFT JOIN TRN_CHALLAN
                                            ON   TRN_CHALLAN.CHALLAN_ID = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)
                                                 INNER JOIN MST_DEDUCTEE
                                            ON   TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID)
                                                 INNER JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + @"
                                            ON   MST_DEDUCTEE.DEDUCTEE_PAN  = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + @".PAN)
                                         WHERE   TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + @" ";
                        // The ORDER BY is appended separately and must stay after the WHERE clause
                        // built above.
                        strQueryString = strQueryString + " ORDER BY MST_DEDUCTEE.DEDUCTEE_PAN, TRN_CHALLAN.SL_NO";
                    }

                    // These header lookups match the Excel-import ones and use the same
                    // BASIC_INFO_ID key; each of the three branches sets the same seven text
                    // objects, so any change to a header field must be made in all three.
                    strSQL = "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME "
                           + "FROM   TRN_BASIC_INFO, "
                           + "       MST_COMPANY "
                           + "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID "
                           + "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT MST_COMPANY.TAN_NO AS TAN_NO "
                           + "FROM   TRN_BASIC_INFO, "
                           + "       MST_COMPANY "
                           + "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID "
                           + "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT MST_COMPANY.PAN_NO AS PAN_NO "
                           + "FROM   TRN_BASIC_INFO, "
                           + "       MST_COMPANY "
                           + "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID "
                           + "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR "
                             + "FROM   TRN_BASIC_INFO, "
                             + "       MST_ASSESSMENT "
                             + "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID "
                             + "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR "
                             + "FROM   TRN_BASIC_INFO, "
                             + "       MST_ASSESSMENT "
                             + "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID "
                             + "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // This reads the same FORM_NO value already fetched into s1 above.
                    strSQL = "SELECT FORM_NO "
                             + "FROM   TRN_BASIC_INFO "
                             + "WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtType"];
                    _textObject.Text = Convert.ToString("Regular return");
                }
                else
                {
                    // Correction case: the ID is a BATCH_HEADER_ID, and the form number comes from
                    // COR_HDR_BATCH, with the same exact "24Q" test as the regular case.
                    string s1 = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID = " + BasicInfoBatchID));
                    // For "24Q", salary rows come from COR_TRN_SALARY_DETAILS using its own
                    // EMPLOYEE_PAN and EMPLOYEE_NAME columns, with no master-table join. A UNION
                    // adds the deductee and challan rows for the same batch, joined on
                    // TRN_CHALLAN_ID. Salary rows again get the 'SD Srl No : ' prefix and an empty
                    // CHALLAN_NO, and the combined result is sorted by PAN then SL_NO.
                    if (s1 == "24Q")
                        strQueryString = "SELECT DISTINCT COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME AS NAME_DESC, "
                                       + "COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN           AS PAN, "
                                       + "'SD Srl No : ' + " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.SL_NO", TDSMAN.Classes.J_SQLColFormat.ConvertToString) + " AS SL_NO, "
                                       + "''                                            AS CHALLAN_NO, "
                                       + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME                AS VERIFIED_NAME "
                                       + "FROM   COR_TRN_SALARY_DETAILS, "
                                       + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + " "
                                       + "WHERE  COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".PAN "
                                       + "AND    COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " "
                                       + "UNION "
                                       + "SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC, "
                                       + "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS PAN, "
                                       + cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.SL_NO", TDSMAN.Classes.J_SQLColFormat.ConvertToString) + " AS SL_NO, "
                                       + "COR_TRN_CHALLAN.CHALLAN_NO                      AS CHALLAN_NO, "
                                       + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME                  AS VERIFIED_NAME "
                                       + "FROM   COR_TRN_DEDUCTEE_DETAILS, "
                                       + "COR_TRN_CHALLAN, "
                                       + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + " "
                                       + "WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".PAN "
                                       + "AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID "
                                       + "AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " "
                                       + "ORDER BY PAN, SL_NO";
                    else
                        strQueryString = "SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC, "
                                       + "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS PAN, "
                                       + "COR_TRN_CHALLAN.SL_NO                           AS SL_NO, "
                                       + "COR_TRN_CHALLAN.CHALLAN_NO                      AS CHALLAN_NO, "
                                       + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".VERIFIED_NAME                  AS VERIFIED_NAME "
                                       + "FROM   COR_TRN_DEDUCTEE_DETAILS, "
                                       + "COR_TRN_CHALLAN, "
                                       + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + " "
                                       + "WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_VALID_INOPERATIVE_PAN + ".PAN "
                                       + "AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID "
                                       + "AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " "
                                       + "ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, COR_TRN_CHALLAN.SL_NO";

                    // Company name, TAN and PAN come from COR_TRN_COMPANY matched on
                    // BATCH_HEADER_ID, not from MST_COMPANY as in the other two branches.
                    strSQL = "SELECT COR_TRN_COMPANY.COMPANY_NAME AS COMPANY_NAME "
                           + "FROM   COR_HDR_BATCH, "
                           + "       COR_TRN_COMPANY "
                           + "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID "
                           + "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT COR_TRN_COMPANY.TAN_NO AS TAN_NO "
                           + "FROM   COR_HDR_BATCH, "
                           + "       COR_TRN_COMPANY "
                           + "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID "
                           + "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT COR_TRN_COMPANY.PAN_NO AS PAN_NO "
                           + "FROM   COR_HDR_BATCH, "
                           + "       COR_TRN_COMPANY "
                           + "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID "
                           + "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // The years still come from MST_ASSESSMENT, reached through
                    // COR_HDR_BATCH.ASST_ID.
                    strSQL = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR "
                             + "FROM   COR_HDR_BATCH, "
                             + "       MST_ASSESSMENT "
                             + "WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID "
                             + "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR "
                             + "FROM   COR_HDR_BATCH, "
                             + "       MST_ASSESSMENT "
                             + "WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID "
                             + "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    strSQL = "SELECT FORM_NO "
                             + "FROM   COR_HDR_BATCH "
                             + "WHERE  BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
                    // FORM_NO here comes from COR_HDR_BATCH, the same value already tested in s1.
                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
                    _textObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    _textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtType"];
                    _textObject.Text = Convert.ToString("Correction return");
                }

                // Only an empty string previews. A null strCSVPath is not equal to "", so it takes
                // the export branch.
                if (strCSVPath == "")
                {
                    // Each row of this two-column array pairs a formula field name with its value;
                    // the one row here sets the report title.
                    string[,] arrFormulaFields = {{"txtReportTitle", "Valid & Inoperative PAN(s)"}};

                    // The Excel-import case passes TDSMAN.Classes.TDSMAN.T_pCurrentForm to the
                    // preview call, and the regular and correction cases pass this dialog.
                    if (Regular == null)
                        rptService.J_PreviewReport(ref rptcls, TDSMAN.Classes.TDSMAN.T_pCurrentForm, strQueryString, arrFormulaFields);
                    else
                        rptService.J_PreviewReport(ref rptcls, this, strQueryString, arrFormulaFields);
                }
                else
                {
                    // Only the detail query and the path are passed here; the title formula array
                    // is built only on the preview path.
                    ExportToCSV(strQueryString, strCSVPath);
                }
            }
            catch (Exception ex)
            {
                // Any exception is reduced to its Message, shown through J_UserMessage, and the
                // method returns normally, so callers get no exception to tell failure from
                // success.
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion

    }
}
