/*
 * Builds a report of deductees or employees whose PAN is in the invalid-PAN temp table with a
 * non-empty verified name, and reads the rows from one of three data sources chosen by the Regular
 * argument. The method first picks a row query and stores it in the shared strQueryString field.
 * It then fills the header text objects in the report's Sections[2] from scalar queries keyed by
 * the given ID. Last, it either previews the report or writes the query's rows to a CSV file. The
 * rptcls report object and strQueryString are fields set here and read by the output calls, so
 * they must be assigned before the output step runs.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using TDSMAN.Classes;

namespace TDSMAN.FormRpt
{
	public partial class RptDialog : Form
	{

        #region Print Unmatched Name(s)

        /// <summary>
        /// Regular picks the source. Null reads the temporary import tables. Any string equal to
        /// "TRUE" ignoring case reads the regular transaction tables by BASIC_INFO_ID. Every other
        /// string, including an empty one, reads the correction tables by BATCH_HEADER_ID.
        /// BasicInfoBatchID is therefore a basic-info ID in the first two cases and a batch-header
        /// ID in the third. An empty strCSVPath previews the report; any other value exports to
        /// that path.
        /// </summary>
        public void PrintUnmatchedNames(long BasicInfoBatchID, string Regular, string strCSVPath)
        {
            // A database error, a missing report object or a failed cast to TextObject in the body
            // is caught at the end and shown as a message instead of reaching the caller.
            try
            {
                // A fresh report instance is created on each call, so header texts set by an
                // earlier call do not carry over into this one; the field is later passed by ref
                // to the preview call.
                rptcls = new Reports.Transaction.crUnmatchedNames();

                // Null is tested first because the next test calls ToUpper on Regular, which would
                // throw NullReferenceException on null.
                if (Regular == null)
                {
                    //Setting Query String
                    this.strQueryString = "SELECT DISTINCT " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_NAME AS NAME_DESC, " +
                                          "                " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN           AS PAN, " +
                                          "                " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO       AS SL_NO, " +
                                          "                " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".TRF_VCH_CHLN_NO         AS CHALLAN_NO, " +
                                          "                " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME               AS VERIFIED_NAME " +
                                          "           FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ", " +
                                          "                " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ", " +
                                          "                " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + " " +
                                          "           WHERE " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN     = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN " +
                                          "           AND   " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".CHALLAN_SERIAL_NO " +
                                          "           AND   " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME         <> '' " +
                                          "           ORDER BY " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN, " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO";


                    //Extract Company Name To Display For The User
                    strSQL = "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                               "FROM   TRN_BASIC_INFO, " +
                               "       MST_COMPANY " +
                               "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                               "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // The row query above has no ID filter. It lists every temp deductee whose PAN
                    // matches a row in the temp invalid-PAN table and whose CHALLAN_SERIAL_NO
                    // matches a temp challan's RUNNING_SERIAL_NO. BasicInfoBatchID is used only
                    // for the header values below. A NULL or empty VERIFIED_NAME fails the <> ''
                    // test, so those PANs are left out.
                    TextObject objText;
                    // Each header value goes into a text object found by name in Sections[2] of
                    // the report definition. The name and the cast must match the report layout,
                    // or the exception jumps to the catch and the fields after it stay unset.
                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
                    // The scalar result is turned into text for the field. strSQL is reused and
                    // overwritten by each following header query, so each query string must be
                    // built just before its own call.
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract TAN No
                    strSQL = "SELECT MST_COMPANY.TAN_NO AS TAN_NO " +
                            "FROM   TRN_BASIC_INFO, " +
                            "       MST_COMPANY " +
                            "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                            "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // TAN uses the same TRN_BASIC_INFO to MST_COMPANY join on COMPANY_ID as the
                    // company name and differs only in the selected column.
                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract PAN of Company
                    strSQL = "SELECT MST_COMPANY.PAN_NO AS PAN_NO " +
                            "FROM   TRN_BASIC_INFO, " +
                            "       MST_COMPANY " +
                            "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                            "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // This is the company's own PAN for the header, separate from the deductee PAN
                    // column produced by the row query.
                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract Financial Year
                    strSQL = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                            "FROM   TRN_BASIC_INFO, " +
                            "       MST_ASSESSMENT " +
                            "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                            "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Financial year comes from MST_ASSESSMENT through the ASST_ID stored on the
                    // basic-info row, not through the company.
                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract Assessment Year
                    strSQL = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                            "FROM   TRN_BASIC_INFO, " +
                            "       MST_ASSESSMENT " +
                            "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                            "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Assessment year uses the same ASST_ID join, selecting ASST_YEAR instead of
                    // FA_YEAR.
                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract Form No. 
                    strSQL = "SELECT FORM_NO " +
                            "FROM   TRN_BASIC_INFO " +
                            "WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Form number is read straight from TRN_BASIC_INFO by its ID, with no join.
                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract regular or correction return
                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtType"];
                    // txtType is a fixed label for this source rather than a database value; the
                    // other two branches write "Regular return" and "Correction return".
                    objText.Text = Convert.ToString("Excel import");
                }
                else if (Regular.ToUpper() == "TRUE")
                {
                    // The form number decides the row query. Only an exact, case-sensitive match
                    // with "24Q" takes the union query that adds salary-detail rows. Any other
                    // value, including an empty result, takes the deductee-only query below.
                    if (Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + BasicInfoBatchID)) == "24Q")
                    {
                        // Both halves of the UNION pass SL_NO through J_SQLDBFormat with
                        // ConvertToString, so the challan serial and the 'SD Srl No : ' prefixed
                        // salary serial can share one text column. Salary rows get an empty
                        // CHALLAN_NO. Because SL_NO is text, ORDER BY sorts it as strings, so for
                        // one PAN serial "10" comes before "9". UNION also drops rows that are
                        // equal in all five columns.
                        strQueryString = "SELECT MST_EMPLOYEE.EMPLOYEE_NAME     AS NAME_DESC, " +
                                        "       MST_EMPLOYEE.EMPLOYEE_PAN      AS PAN, " +
                                        "       " + this.cmnService.J_SQLDBFormat("TRN_CHALLAN.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                        "       TRN_CHALLAN.CHALLAN_NO         AS CHALLAN_NO, " +
                                        "       " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME AS VERIFIED_NAME " +
                                        " FROM   TRN_DEDUCTEE_DETAILS, " +
                                        "       TRN_CHALLAN, " +
                                        "       " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ", " +
                                        "       MST_EMPLOYEE " +
                                        " WHERE  MST_EMPLOYEE.EMPLOYEE_PAN          = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN " +
                                        " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID " +
                                        " AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                        " AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME    <> '' " +
                                        " AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                                        " UNION " +
                                        " SELECT MST_EMPLOYEE.EMPLOYEE_NAME     AS NAME_DESC, " +
                                        "       MST_EMPLOYEE.EMPLOYEE_PAN      AS PAN, " +
                                        "       'SD Srl No : ' + " + this.cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                        "       ''                             AS CHALLAN_NO, " +
                                        "       " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME AS VERIFIED_NAME " +
                                        " FROM   TRN_SALARY_DETAILS, " +
                                        "       " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ", " +
                                        "       MST_EMPLOYEE " +
                                        " WHERE  MST_EMPLOYEE.EMPLOYEE_PAN        = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN " +
                                        " AND    TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID " +
                                        " AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME    <> '' " +
                                        " AND    TRN_SALARY_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                                        " ORDER BY PAN, SL_NO, CHALLAN_NO";
                    }
                    else
                    {
                        //Setting Query String
                        this.strQueryString = "SELECT MST_DEDUCTEE.DEDUCTEE_NAME     AS NAME_DESC," +
                                        "                    MST_DEDUCTEE.DEDUCTEE_PAN      AS PAN," +
                                        "                    TRN_CHALLAN.SL_NO              AS SL_NO, " +
                                        "                    TRN_CHALLAN.CHALLAN_NO         AS CHALLAN_NO, " +
                                        "                " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME AS VERIFIED_NAME " +
                                        "              FROM   TRN_DEDUCTEE_DETAILS," +
                                        "                    TRN_CHALLAN," +
                                        "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + "," +
                                        "                    MST_DEDUCTEE" +
                                        "              WHERE  MST_DEDUCTEE.DEDUCTEE_PAN          = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN " +
                                        "              AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID " +
                                        "              AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                        "              AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME     <> '' " +
                                        "              AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                                        "              ORDER BY MST_DEDUCTEE.DEDUCTEE_PAN, TRN_CHALLAN.SL_NO";

                    }
                    //Extract Company Name To Display For The User
                    strSQL = "SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                               "FROM   TRN_BASIC_INFO, " +
                               "       MST_COMPANY " +
                               "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                               "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // In the non-24Q query above, SL_NO stays numeric and there is no DISTINCT, so
                    // a deductee linked to one challan by several deductee rows appears once per
                    // row. The header queries from here on are the same as in the temp-table
                    // branch, using BASIC_INFO_ID joins.
                    TextObject objText;
                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract TAN No
                    strSQL = "SELECT MST_COMPANY.TAN_NO AS TAN_NO " +
                            "FROM   TRN_BASIC_INFO, " +
                            "       MST_COMPANY " +
                            "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                            "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
                    // The TAN comes from the same company join as the name above.
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract PAN of Company
                    strSQL = "SELECT MST_COMPANY.PAN_NO AS PAN_NO " +
                            "FROM   TRN_BASIC_INFO, " +
                            "       MST_COMPANY " +
                            "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                            "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract Financial Year
                    strSQL = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                            "FROM   TRN_BASIC_INFO, " +
                            "       MST_ASSESSMENT " +
                            "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                            "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
                    // Years again come through the ASST_ID on TRN_BASIC_INFO.
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract Assessment Year
                    strSQL = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                            "FROM   TRN_BASIC_INFO, " +
                            "       MST_ASSESSMENT " +
                            "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                            "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract Form No. 
                    strSQL = "SELECT FORM_NO " +
                            "FROM   TRN_BASIC_INFO " +
                            "WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
                    // This reads the same FORM_NO value that was already queried to choose the row
                    // query, this time for display.
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract regular or correction return
                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtType"];
                    // Since the header queries match the temp-table branch, this label and the row
                    // query are what set a regular-return report apart.
                    objText.Text = Convert.ToString("Regular return");
                }
                else
                {
                    //Setting Query String
                    if (Convert.ToString(this.dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID = " + BasicInfoBatchID)) == "24Q")
                    {
                        // For a correction batch, the form number comes from COR_HDR_BATCH by
                        // BATCH_HEADER_ID, and "24Q" again selects a union. The salary half reads
                        // name and PAN directly from COR_TRN_SALARY_DETAILS rather than from a
                        // master table, and both halves use DISTINCT. ORDER BY uses the PAN and
                        // SL_NO aliases, with SL_NO compared as text.
                        strQueryString = "SELECT DISTINCT COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME AS NAME_DESC, " +
                                            "                COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN           AS PAN, " +
                                            "                'SD Srl No : ' + " + this.cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                            "                ''                                            AS CHALLAN_NO, " +
                                            "                " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME                AS VERIFIED_NAME " +
                                            "              FROM   COR_TRN_SALARY_DETAILS, " +
                                            "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + " " +
                                            "              WHERE  COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN " +
                                            "              AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME        <> '' " +
                                            "              AND    COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
                                            "              UNION " +
                                            "              SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC, " +
                                            "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS PAN, " +
                                            "                   " + this.cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.SL_NO", J_SQLColFormat.ConvertToString) + " AS SL_NO, " +
                                            "                    COR_TRN_CHALLAN.CHALLAN_NO                      AS CHALLAN_NO, " +
                                            "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME                  AS VERIFIED_NAME " +
                                            "              FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                                            "                    COR_TRN_CHALLAN, " +
                                            "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + " " +
                                            "              WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN " +
                                            "              AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID " +
                                            "              AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME           <> '' " +
                                            "              AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
                                            "              ORDER BY PAN, SL_NO";
                    }
                    else
                    {
                        // For other forms, the correction query keeps SL_NO numeric and joins
                        // challans on TRN_CHALLAN_ID. DISTINCT makes each matching name, PAN,
                        // serial, challan and verified-name combination appear once.
                        strQueryString = "SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC, " +
                                            "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS PAN, " +
                                            "                    COR_TRN_CHALLAN.SL_NO                           AS SL_NO, " +
                                            "                    COR_TRN_CHALLAN.CHALLAN_NO                      AS CHALLAN_NO, " +
                                            "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME                  AS VERIFIED_NAME " +
                                            "              FROM   COR_TRN_DEDUCTEE_DETAILS, " +
                                            "                    COR_TRN_CHALLAN, " +
                                            "                    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + " " +
                                            "              WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN " +
                                            "              AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID " +
                                            "              AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME           <> '' " +
                                            "              AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
                                            "              ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, COR_TRN_CHALLAN.SL_NO";
                    }

                    //Extract Company Name To Display For The User
                    strSQL = "SELECT COR_TRN_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                               "FROM   COR_HDR_BATCH, " +
                               "       COR_TRN_COMPANY " +
                               "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                               "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // Correction headers read company name, TAN and PAN from COR_TRN_COMPANY
                    // joined on BATCH_HEADER_ID, not from MST_COMPANY through a company ID.
                    TextObject objText;
                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract TAN No
                    strSQL = "SELECT COR_TRN_COMPANY.TAN_NO AS TAN_NO " +
                            "FROM   COR_HDR_BATCH, " +
                            "       COR_TRN_COMPANY " +
                            "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                            "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
                    // The TAN query differs from the company-name query only in the selected
                    // column.
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract PAN of Company
                    strSQL = "SELECT COR_TRN_COMPANY.PAN_NO AS PAN_NO " +
                            "FROM   COR_HDR_BATCH, " +
                            "       COR_TRN_COMPANY " +
                            "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                            "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract Financial Year
                    strSQL = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                            "FROM   COR_HDR_BATCH, " +
                            "       MST_ASSESSMENT " +
                            "WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID " +
                            "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // Years still come from MST_ASSESSMENT, but through the ASST_ID on
                    // COR_HDR_BATCH.
                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract Assessment Year
                    strSQL = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                            "FROM   COR_HDR_BATCH, " +
                            "       MST_ASSESSMENT " +
                            "WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID " +
                            "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract Form No. 
                    strSQL = "SELECT FORM_NO " +
                            "FROM   COR_HDR_BATCH " +
                            "WHERE  BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // Form number is read from COR_HDR_BATCH, the same table used to pick the
                    // correction row query.
                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
                    objText.Text = Convert.ToString(this.dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Extract regular or correction return
                    objText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtType"];
                    // This is the fixed label for any non-null Regular value other than "TRUE" in
                    // any letter case.
                    objText.Text = Convert.ToString("Correction return");
                }

                // Only the exact empty string previews; a null path is not equal to "" and goes to
                // ExportToCSV. Output comes after all three branches because each of them leaves
                // strQueryString set.
                if (strCSVPath == "")
                {
                    //Report title to be displayed
                    string[,] strReportTitle =
                               {
                                    {"txtReportTitle", "Unmatched Name(s)"}
                                };

                    // The title array pairs a report text object name with its value for
                    // J_PreviewReport. The temp-table case passes T_pCurrentForm to the preview
                    // call, while the other two cases pass this dialog. Both use the same
                    // strQueryString field.
                    if (Regular == null)
                        rptService.J_PreviewReport(ref rptcls, TDSMAN.Classes.TDSMAN.T_pCurrentForm, this.strQueryString, strReportTitle);
                    else
                        rptService.J_PreviewReport(ref rptcls, this, this.strQueryString, strReportTitle);
                }
                else
                {
                    // The export receives the same row query the preview would use. In every
                    // branch its columns are aliased NAME_DESC, PAN, SL_NO, CHALLAN_NO and
                    // VERIFIED_NAME.
                    ExportToCSV(this.strQueryString, strCSVPath);
                }
            }

            catch (Exception ex)
            {
                // Only the exception message is shown. Once any step above fails, nothing is
                // previewed or exported, and header fields already set stay on rptcls until the
                // next call replaces the instance.
                this.cmnService.J_UserMessage(ex.Message);
            }

        } //PrintUnmatchedNames

        #endregion
    }

}
