/*
 * Produces the invalid-PAN report for one batch, picking one of three data sources from the
 * Regular argument. A null value reads the temporary import tables. "TRUE" in any letter case
 * reads regular-return tables keyed by BASIC_INFO_ID. Any other value reads correction tables
 * keyed by BATCH_HEADER_ID. Each branch creates a new crInvalidPAN report in the shared rptcls
 * field, builds the detail query into strQueryString, and fills header text objects in section
 * index 2 through scalar lookups on dmlService. The finished query is then either previewed with
 * the report or written to CSV, and any exception ends as a message to the user.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using TDSMAN.Classes;
using TDSMAN.Reports.Transaction;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {


		/// <summary>
		/// Holds the detail query built by whichever branch runs; every branch assigns it before
		/// the preview or export step reads it. Because it is a field, it still holds the last
		/// query after the method returns.
		/// </summary>
		private string strQueryString;
		
		/// <summary>
		/// BasicInfoBatchID means a TRN_BASIC_INFO id for the import and regular paths but a
		/// COR_HDR_BATCH id for the correction path. Being a long, it is concatenated into the SQL
		/// as plain digits. An empty strCSVPath selects preview, and any other value selects CSV
		/// export.
		/// </summary>
		public void PrintInvalidPAN(long BasicInfoBatchID, String Regular, string strCSVPath)
		{
			// Failures in any lookup, cast, preview or export fall to the catch below, so the
			// method always returns normally to its caller.
			try
			{
                // Declared once and assigned only inside the branch that runs, so each branch sets
                // all seven before use.
                CrystalDecisions.CrystalReports.Engine.TextObject txtObjetCompanyName;
                CrystalDecisions.CrystalReports.Engine.TextObject txtObjetTAN;
                CrystalDecisions.CrystalReports.Engine.TextObject txtObjetPAN;
                CrystalDecisions.CrystalReports.Engine.TextObject txtObjetFY;
                CrystalDecisions.CrystalReports.Engine.TextObject txtObjetAY;
                CrystalDecisions.CrystalReports.Engine.TextObject txtObjetFormNo;
                CrystalDecisions.CrystalReports.Engine.TextObject txtObjetType;
                
				// Must be tested before Regular.ToUpper below, which would throw on a null
				// reference.
				if ( Regular == null)
				{
					// A new report object on every call means header text from an earlier run is
					// never carried into this one.
					rptcls  = new TDSMAN.Reports.Transaction.crInvalidPAN();
					// Joins the temp deductee, temp challan and temp invalid-PAN tables, keeping
					// rows whose VERIFIED_NAME is an empty string. BasicInfoBatchID is not used
					// here, so the whole contents of the temp tables are reported. DISTINCT
					// collapses repeated rows, for example when the same PAN and challan pair
					// occurs twice.
					strQueryString = 
						"SELECT DISTINCT " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_NAME AS NAME_DESC, " +
						"                " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN           AS PAN, " +
						"                " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO       AS SL_NO, " +
						"                " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".TRF_VCH_CHLN_NO         AS CHALLAN_NO " +
						"         FROM   " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + "," +
						"                " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + "," +
						"                " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + 
						"         WHERE  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN     = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN " +
						"         AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".CHALLAN_SERIAL_NO " +
						"         AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME         = '' " +
						"         ORDER BY " + TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_NAME, " 
						+ TDSMAN.Classes.TDSMAN.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN, " 
						+ TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO";
				
					// Even on the import path the header values come from TRN_BASIC_INFO by
					// BasicInfoBatchID. Convert.ToString turns a null scalar result into an empty
					// header field instead of failing.
					strSQL = 
						"SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
						"     FROM   TRN_BASIC_INFO, " +
						"            MST_COMPANY "	 +
						"      WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
						"     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
					// Header fields are found by name in section index 2 (the third section), and
					// the cast requires each named object to be a TextObject.
					txtObjetCompanyName = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
					txtObjetCompanyName.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					strSQL = 
						"SELECT MST_COMPANY.TAN_NO AS TAN_NO " +
						"     FROM   TRN_BASIC_INFO, " +
						"            MST_COMPANY "	 +
						"      WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
						"     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
					txtObjetTAN = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
					txtObjetTAN.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					strSQL = 
						"SELECT MST_COMPANY.PAN_NO AS PAN_NO " +
						"     FROM   TRN_BASIC_INFO, " +
						"            MST_COMPANY "	 +
						"      WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
						"     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
					txtObjetPAN = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
					txtObjetPAN.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					// Financial and assessment years come through the ASST_ID link to
					// MST_ASSESSMENT, not from the company row.
					strSQL = 
						"SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
						"     FROM   TRN_BASIC_INFO, " +
						"            MST_ASSESSMENT "	 +
						"      WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
						"     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
					txtObjetFY = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
					txtObjetFY.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					strSQL = 
						"SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
						"     FROM   TRN_BASIC_INFO, " +
						"            MST_ASSESSMENT " +
						"      WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
						"     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
					txtObjetAY = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
					txtObjetAY.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					// FORM_NO needs no join because it is stored on the basic-info row itself.
					strSQL = 
						"SELECT FORM_NO " +
						"     FROM   TRN_BASIC_INFO " +
						"     WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";
					txtObjetFormNo = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
					txtObjetFormNo.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					// This fixed label tells the reader which of the three sources the report was
					// built from.
					txtObjetType = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtType"];
					txtObjetType.Text = Convert.ToString("Excel import");
				}
				else if (Regular.ToUpper() == "TRUE")
				{
					// Same fresh-report rule as the import branch; the header lookups below repeat
					// the same queries keyed by BASIC_INFO_ID.
					rptcls  = new TDSMAN.Reports.Transaction.crInvalidPAN();
					// The form number decides the query shape. The match with "24Q" is exact, so a
					// value such as "24q" or "24Q " takes the non-24Q query, which lists deductee
					// rows only.
					if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + BasicInfoBatchID)) == "24Q")
					{
						// The 24Q query is a UNION of deductee rows with their challan and
						// salary-detail rows for the same employees. Both halves must produce the
						// same five columns with compatible types.
						strQueryString =
							"SELECT MST_EMPLOYEE.EMPLOYEE_NAME AS NAME_DESC, " +
							"       MST_EMPLOYEE.EMPLOYEE_PAN  AS PAN,";
						// On SQL Server the challan SL_NO is cast to VARCHAR because the matching
						// column in the salary half is a text expression. Access accepts the raw
						// value.
						if (TDSMAN.Classes.J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.SqlServer)
							strQueryString += "CAST(TRN_CHALLAN.SL_NO AS VARCHAR) AS SL_NO,";
						else if (TDSMAN.Classes.J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.MsAccess)
							strQueryString += " TRN_CHALLAN.SL_NO AS SL_NO,";
						// The LEFT JOIN keeps deductee rows that have no matching challan, leaving
						// their SL_NO and CHALLAN_NO null. The nested parentheses around the joins
						// are the form Access needs when more than two tables are joined.
						strQueryString = strQueryString +
							"       TRN_CHALLAN.CHALLAN_NO AS CHALLAN_NO, " +
							"       TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO " +
							" FROM   (((TRN_DEDUCTEE_DETAILS INNER JOIN MST_EMPLOYEE " +
							"                        ON TRN_DEDUCTEE_DETAILS.PARTY_ID   = MST_EMPLOYEE.EMPLOYEE_ID) " +
							"                INNER JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN +
							"                ON  MST_EMPLOYEE.EMPLOYEE_PAN       = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN) " +
							"               LEFT JOIN TRN_CHALLAN " +
							"                ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
							" WHERE  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME     = '' " +
							" AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
							" UNION " +
							" SELECT MST_EMPLOYEE.EMPLOYEE_NAME AS NAME_DESC, " +
							"       MST_EMPLOYEE.EMPLOYEE_PAN  AS PAN,";
						// Salary rows get a text serial with a prefix, so serial 7 shows as "SD
						// Srl No : 7". SQL Server builds it with CAST and Access with CSTR.
						if (TDSMAN.Classes.J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.SqlServer)
							strQueryString += "'SD Srl No : ' + CAST(TRN_SALARY_DETAILS.SL_NO AS VARCHAR) AS SL_NO,";
						else if (TDSMAN.Classes.J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.MsAccess)
							strQueryString += "'SD Srl No : ' + CSTR(TRN_SALARY_DETAILS.SL_NO) AS SL_NO,";
						// Empty strings stand in for the challan and deductee serial columns,
						// which salary rows lack, so the column counts match. UNION also drops
						// identical rows across the two halves. The ORDER BY uses the aliases and
						// sorts the combined result.
						strQueryString = strQueryString +
							"       '' AS CHALLAN_NO, " +
							"        '' AS DEDUCTEE_SL_NO " +
							" FROM   ((TRN_SALARY_DETAILS INNER JOIN MST_EMPLOYEE " +
							"                        ON TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID) " +
							"                INNER JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN +
							"                ON  MST_EMPLOYEE.EMPLOYEE_PAN        = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN) " +
							" WHERE  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME   = '' " +
							" AND    TRN_SALARY_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
							" ORDER BY NAME_DESC, PAN, SL_NO, CHALLAN_NO";
					}
					else
						strQueryString =
							"SELECT MST_DEDUCTEE.DEDUCTEE_NAME AS NAME_DESC, " +
							"       MST_DEDUCTEE.DEDUCTEE_PAN  AS PAN, " +
							"       TRN_CHALLAN.SL_NO          AS SL_NO, " +
							"       TRN_CHALLAN.CHALLAN_NO     AS CHALLAN_NO, " +
							"       TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO " +
							" FROM   (((TRN_DEDUCTEE_DETAILS INNER JOIN MST_DEDUCTEE " +
							"                        ON TRN_DEDUCTEE_DETAILS.PARTY_ID   = MST_DEDUCTEE.DEDUCTEE_ID) " +
							"                INNER JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN +
							"                ON  MST_DEDUCTEE.DEDUCTEE_PAN       = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN) " +
							"               LEFT JOIN TRN_CHALLAN " +
							"                ON TRN_CHALLAN.CHALLAN_ID           = TRN_DEDUCTEE_DETAILS.CHALLAN_ID) " +
							" WHERE  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME     = '' " +
							" AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
							" ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_PAN, TRN_CHALLAN.SL_NO";
					
					// These header lookups are identical to those in the import branch, since both
					// read TRN_BASIC_INFO by the same id.
					strSQL = 
						"SELECT MST_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
						"     FROM   TRN_BASIC_INFO, " +
						"            MST_COMPANY "	 +
						"      WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
						"     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
					txtObjetCompanyName = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
					txtObjetCompanyName.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					strSQL = 
						"SELECT MST_COMPANY.TAN_NO AS TAN_NO " +
						"     FROM   TRN_BASIC_INFO, " +
						"            MST_COMPANY "	 +
						"      WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
						"     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
					txtObjetTAN = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
					txtObjetTAN.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					strSQL = 
						"SELECT MST_COMPANY.PAN_NO AS PAN_NO " +
						"     FROM   TRN_BASIC_INFO, " +
						"            MST_COMPANY "	 +
						"      WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
						"     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
					txtObjetPAN = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
					txtObjetPAN.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					strSQL = 
						"SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
						"     FROM   TRN_BASIC_INFO, " +
						"            MST_ASSESSMENT "	 +
						"      WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
						"     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
					txtObjetFY = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
					txtObjetFY.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					strSQL = 
						"SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
						"     FROM   TRN_BASIC_INFO, " +
						"            MST_ASSESSMENT " +
						"      WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
						"     AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";
					txtObjetAY = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
					txtObjetAY.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					strSQL = 
						"SELECT FORM_NO " +
						"     FROM   TRN_BASIC_INFO " +
						"     WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";
					txtObjetFormNo = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
					txtObjetFormNo.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					txtObjetType = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtType"];
					// Marks the report as built from the regular-return tables.
					txtObjetType.Text = Convert.ToString("Regular return");
				}
				else
				{
					// Reached for any non-null Regular that is not "TRUE" after upper-casing, for
					// example "false" or an empty string.
					rptcls  = new TDSMAN.Reports.Transaction.crInvalidPAN();
					// On this path the id is a batch header id, so the form number is read from
					// COR_HDR_BATCH instead of TRN_BASIC_INFO.
					if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID = " + BasicInfoBatchID)) == "24Q")
					{
						// Here the salary rows come first in the UNION, and the name and PAN are
						// taken from the correction salary table itself, with no employee master
						// join.
						strQueryString =
							"SELECT DISTINCT COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME AS NAME_DESC, " +
							"                COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN           AS PAN,";
						if (TDSMAN.Classes.J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.SqlServer)
							strQueryString += "'SD Srl No : ' + CAST(COR_TRN_SALARY_DETAILS.SL_NO AS VARCHAR) AS SL_NO,";
						else if (TDSMAN.Classes.J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.MsAccess)
							strQueryString += "'SD Srl No : ' +  CSTR(COR_TRN_SALARY_DETAILS.SL_NO) AS SL_NO,";
						// The salary half supplies empty CHALLAN_NO and DEDUCTEE_SL_NO, so the
						// deductee half below must also return text for those columns on SQL
						// Server.
						strQueryString = strQueryString +
							" ''                                            AS CHALLAN_NO, " +
							" '' AS DEDUCTEE_SL_NO " +
							"      FROM   COR_TRN_SALARY_DETAILS, " +
							"             " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN +
							"      WHERE  COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN " +
							"       AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME         = '' " +
							"       AND    COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
							" UNION " +
							"       SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC, " +
							"                COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS PAN,";
						// SQL Server casts both challan columns to VARCHAR to match the text
						// columns of the salary half. Access takes them unchanged.
						if (TDSMAN.Classes.J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.SqlServer)
							strQueryString += " CAST(COR_TRN_CHALLAN.SL_NO AS VARCHAR) AS SL_NO,"
								+ "                CAST(COR_TRN_CHALLAN.CHALLAN_NO AS VARCHAR)  AS CHALLAN_NO, ";
						else if (TDSMAN.Classes.J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.MsAccess)
							strQueryString += " COR_TRN_CHALLAN.SL_NO AS SL_NO,"
								+ "                COR_TRN_CHALLAN.CHALLAN_NO           AS CHALLAN_NO, ";
						// The comma joins act as inner joins, so a correction deductee row with no
						// matching COR_TRN_CHALLAN row is left out, unlike the LEFT JOIN in the
						// regular branch. The final ORDER BY sorts the whole union by alias.
						strQueryString = strQueryString +
							" COR_TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO " +
							"      FROM   COR_TRN_DEDUCTEE_DETAILS, " +
							"             COR_TRN_CHALLAN, " +
							"             " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN +
							"      WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN " +
							"       AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID " +
							"       AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME           = '' " +
							"       AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
							"       ORDER BY NAME_DESC, PAN, SL_NO";
					}
					else
						strQueryString =
							"SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC, " +
							"                COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN  AS PAN, " +
							"                COR_TRN_CHALLAN.SL_NO                  AS SL_NO, " +
							"                COR_TRN_CHALLAN.CHALLAN_NO             AS CHALLAN_NO, " +
							"                COR_TRN_DEDUCTEE_DETAILS.SL_NO         AS DEDUCTEE_SL_NO " +
							"      FROM   COR_TRN_DEDUCTEE_DETAILS, " +
							"             COR_TRN_CHALLAN, " +
							"             " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN +
							"      WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".PAN " +
							"       AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID           = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID " +
							"       AND    " + TDSMAN.Classes.TDSMAN.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME           = '' " +
							"       AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = " + BasicInfoBatchID + " " +
							"       ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, COR_TRN_CHALLAN.SL_NO";
					
					// Company name, TAN and PAN come from the per-batch COR_TRN_COMPANY row linked
					// by BATCH_HEADER_ID, not from MST_COMPANY.
					strSQL = 
						"SELECT COR_TRN_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
						"     FROM   COR_HDR_BATCH, " +
						"            COR_TRN_COMPANY "	 +
						"      WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
						"     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
					txtObjetCompanyName = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
					txtObjetCompanyName.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					strSQL = 
						"SELECT COR_TRN_COMPANY.TAN_NO AS TAN_NO " +
						"     FROM   COR_HDR_BATCH, " +
						"            COR_TRN_COMPANY "	 +
						"      WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
						"     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
					txtObjetTAN = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
					txtObjetTAN.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					strSQL = 
						"SELECT COR_TRN_COMPANY.PAN_NO AS PAN_NO " +
						"     FROM   COR_HDR_BATCH, " +
						"            COR_TRN_COMPANY "	 +
						"      WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
						"     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
					txtObjetPAN = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
					txtObjetPAN.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					// The years still come from the shared MST_ASSESSMENT table, reached through
					// the batch header's ASST_ID.
					strSQL = 
						"SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
						"     FROM   COR_HDR_BATCH, " +
						"            MST_ASSESSMENT "	 +
						"      WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID " +
						"     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
					txtObjetFY = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
					txtObjetFY.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					strSQL = 
						"SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
						"     FROM   COR_HDR_BATCH, " +
						"            MST_ASSESSMENT "	 +
						"      WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID " +
						"     AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
					txtObjetAY = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
					txtObjetAY.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					strSQL = 
						"SELECT FORM_NO " +
						"     FROM   COR_HDR_BATCH " +
						"     WHERE  BATCH_HEADER_ID = " + BasicInfoBatchID + " ";
					txtObjetFormNo = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
					// Reads the same FORM_NO already compared against "24Q" above, this time to
					// show it in the header.
					txtObjetFormNo.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					txtObjetType = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtType"];
					// Marks the report as built from the correction tables.
					txtObjetType.Text = Convert.ToString("Correction return");
				}
				
				// Only an exact empty string previews. Any other value takes the export branch,
				// including null, since null is not equal to "".
				if (strCSVPath == "")
				{
					// A single name/value pair, passed as one row of a two-column array, sets the
					// report title.
					string[,] strReportParameter = {{"txtReportTitle", "Invalid PAN(s)"}};
					// The import path passes TDSMAN.T_pCurrentForm as the form argument, while the
					// regular and correction paths pass this dialog. rptcls goes by ref, so the
					// preview call may reassign the field.
					if (Regular == null)
						rptService.J_PreviewReport(ref rptcls, TDSMAN.Classes.TDSMAN.T_pCurrentForm, strQueryString, strReportParameter);
					else
						rptService.J_PreviewReport(ref rptcls, this, strQueryString, strReportParameter);
				}
				else
				{
					// The export uses only the detail query; the header text set on the report
					// objects above is not part of what it receives.
					ExportToCSV(strQueryString, strCSVPath);
				}
			}
			catch (System.Exception e)
			{
				// Only the message text is shown and nothing is rethrown, so the caller cannot
				// tell a failed report from a successful one.
				cmnService.J_UserMessage(e.Message);
			}
		}
	}
}
