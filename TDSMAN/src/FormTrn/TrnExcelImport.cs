/*
 * Resets the scratch database tables used by the Excel import screen: it drops leftover import
 * tables, rebuilds the validation-error, deductee-master and challan control-total tables with
 * fixed column layouts, and empties them. Every statement goes through the shared strSQL field and
 * dmlService, one at a time, with no transaction, so steps already run stay done if a later one
 * fails. CREATE_TEMP_TABLES prepares a full import, CREATE_TEMP_ERR_TABLES resets only the error
 * table, and DROP_TEMP_TABLES removes the import data tables. Each returns false instead of
 * throwing, so callers must check the result.
 */
using System.Windows.Forms;
using TDSMAN.FormGen;
using TDSMAN.FormRpt;
using TDSMAN.Classes;

namespace TDSMAN.FormTrn
{
	/// <summary>
	/// Summary description for TrnExcelImport.
	/// </summary>
	public partial class TrnExcelImport : GenForm
	{	
		/// <summary>
		/// Returns true only if every step ran. The 24Q salary table is dropped only when that form
		/// is selected in cmbFormNo.
		/// </summary>
		private bool CREATE_TEMP_TABLES()
		{
			// The catch swallows any exception. If the drop of TEMP_DEDUCTEE_SUMM throws, the
			// first two tables are already gone and the later tables are never rebuilt, but the
			// caller only sees false.
			try
			{
                #region "Drop Temp Tables 3 "
                // Each drop is guarded by an existence check so the DROP statement never runs
                // against a missing table.
                if (dmlService.J_IsDatabaseObjectExist("TEMP_CHALLAN_DETAILS"))						
                {
                    strSQL = "DROP TABLE " + "TEMP_CHALLAN_DETAILS";
                    dmlService.J_ExecSql(strSQL);
                }

                if (dmlService.J_IsDatabaseObjectExist("TEMP_DEDUCTEE_DETAILS"))						
                {
                    strSQL = "DROP TABLE " + "TEMP_DEDUCTEE_DETAILS";
                    dmlService.J_ExecSql(strSQL);
                }

                if (dmlService.J_IsDatabaseObjectExist("TEMP_DEDUCTEE_SUMM"))						
                {
                    strSQL = "DROP TABLE " + "TEMP_DEDUCTEE_SUMM";
                    dmlService.J_ExecSql(strSQL);
                }
                #endregion

				#region "CREATE TABLE TEMP_ERR_VALIDATION"
                // Dropping first means the table is rebuilt with the column layout written below,
                // not one left by an earlier run.
                if (dmlService.J_IsDatabaseObjectExist("TEMP_ERR_VALIDATION"))						
                {
                    strSQL = "DROP TABLE " + "TEMP_ERR_VALIDATION";
                    dmlService.J_ExecSql(strSQL);
                }
				
				// COUNTER gives an auto-numbered id. The TEXT(n) widths cap what the validation
				// code can store, for example a cell reference of up to 10 characters and a
				// description of up to 255.
				if (!dmlService.J_IsDatabaseObjectExist("TEMP_ERR_VALIDATION")) 
				{
					strSQL = "CREATE TABLE " + "TEMP_ERR_VALIDATION (" + 
						"ERR_VALIDATION_ID COUNTER," +
						"ERR_TYPE          TEXT(25) DEFAULT \"\"," +
						"ERR_CELL          TEXT(10) DEFAULT \"\"," +
						"ERR_COLUMN        TEXT(50) DEFAULT \"\"," +
						"ERR_SHEET         TEXT(25) DEFAULT \"\"," +
						"ERR_COLOR         TEXT(25) DEFAULT \"\"," +						
						"ERR_DESC          TEXT(255) DEFAULT \"\"," +						
						"ERR_FORM_NO       TEXT(25) DEFAULT \"\")";						
					dmlService.J_ExecSql(strSQL);
				}	
				
				// The DELETE runs whether the table was just created or already existed, so the
				// import always starts with no rows.
				strSQL =  "DELETE FROM TEMP_ERR_VALIDATION";
				dmlService.J_ExecSql(strSQL);
				#endregion

				#region "CREATE TABLE TEMP_DEDUCTEE MASTER"
                if (dmlService.J_IsDatabaseObjectExist("TEMP_DEDUCTEE_MASTER"))						
                {
                    strSQL = "DROP TABLE " + "TEMP_DEDUCTEE_MASTER";
                    dmlService.J_ExecSql(strSQL);
                }

				if (!dmlService.J_IsDatabaseObjectExist("TEMP_DEDUCTEE_MASTER")) 
				{
                    strSQL = "CREATE TABLE " + "TEMP_DEDUCTEE_MASTER (" +
						"DEDUCTEE_MASTER_ID COUNTER," +
						"DEDUCTEE_NAME      TEXT(75) DEFAULT \"\"," +
						"DEDUCTEE_PAN       TEXT(10) DEFAULT \"\"," +
						"DEDUCTEE_CODE      TEXT(5) DEFAULT \"\"," +
                        "COMPANY_ID         NUMBER  DEFAULT 0)";
					dmlService.J_ExecSql(strSQL);
				}

                // The two-argument check looks for the COMPANY_ID column. It adds the column when
                // a TEMP_DEDUCTEE_MASTER table is present without it, so later queries on
                // COMPANY_ID have it.
                if (!dmlService.J_IsDatabaseObjectExist("TEMP_DEDUCTEE_MASTER", "COMPANY_ID"))
                {
                    strSQL = "ALTER TABLE TEMP_DEDUCTEE_MASTER ADD COLUMN COMPANY_ID NUMBER DEFAULT 0";
                    dmlService.J_ExecSql(strSQL);
                }


				strSQL = "DELETE FROM TEMP_DEDUCTEE_MASTER";
				dmlService.J_ExecSql(strSQL);
				#endregion
					                
                #region "TEMP_CHALLAN CONTROL TOTALS"
                // Holds one row per CHALLAN_ID with MONEY sums for tax, surcharge, cess, total and
                // deposited amounts. Like the tables above, it is dropped, recreated and emptied.
                if (dmlService.J_IsDatabaseObjectExist("TEMP_CHALLAN_CONTROL_TOTALS"))
                {
                    strSQL = "DROP TABLE " + "TEMP_CHALLAN_CONTROL_TOTALS";
                    dmlService.J_ExecSql(strSQL);
                }

                if (!dmlService.J_IsDatabaseObjectExist("TEMP_CHALLAN_CONTROL_TOTALS"))
                {
                    strSQL = "CREATE TABLE " + "TEMP_CHALLAN_CONTROL_TOTALS (" +
                        "CHALLAN_CONTROL_TOTALS_ID COUNTER," +
                        "CHALLAN_ID                NUMBER  DEFAULT 0," +
                        "SUM_TAX_AMOUNT            MONEY   DEFAULT 0," +
                        "SUM_SURCHARGE_AMOUNT      MONEY   DEFAULT 0," +
                        "SUM_CESS_AMOUNT           MONEY   DEFAULT 0," +
                        "SUM_TOTAL_AMOUNT          MONEY   DEFAULT 0," +
                        "SUM_TAX_DEPOSITED_AMOUNT  MONEY   DEFAULT 0)";
                    dmlService.J_ExecSql(strSQL);
                }

                strSQL = "DELETE FROM TEMP_CHALLAN_CONTROL_TOTALS";
                dmlService.J_ExecSql(strSQL);
                #endregion

				#region "TEMP_SALARY_DETAILS"
				// The exact text must match the combo entry. Any other form leaves an existing
				// TEMP_SALARY_DETAILS table in place.
				if(cmbFormNo.Text == "24Q Salary Details")
				{
                    if (dmlService.J_IsDatabaseObjectExist("TEMP_SALARY_DETAILS"))						
                    {
                        strSQL = "DROP TABLE " + "TEMP_SALARY_DETAILS";
                        dmlService.J_ExecSql(strSQL);
                    }
				}
				#endregion

				return true;
			}
			catch
			{
				return false;
			}
		}
		
		/// <summary>
		/// Resets only the validation-error table, using the same drop, create and delete steps and
		/// layout as CREATE_TEMP_TABLES. The data tables stay untouched.
		/// </summary>
		private bool CREATE_TEMP_ERR_TABLES()
		{
			try
			{
				#region "CREATE TABLE TEMP_ERR_VALIDATION"
                if (dmlService.J_IsDatabaseObjectExist("TEMP_ERR_VALIDATION"))						
                {
                    strSQL = "DROP TABLE " + "TEMP_ERR_VALIDATION";
                    dmlService.J_ExecSql(strSQL);
                }
				
				if (!dmlService.J_IsDatabaseObjectExist("TEMP_ERR_VALIDATION")) 
				{
					strSQL = "CREATE TABLE " + "TEMP_ERR_VALIDATION (" + 
						"ERR_VALIDATION_ID COUNTER," +
						"ERR_TYPE          TEXT(25) DEFAULT \"\"," +
						"ERR_CELL          TEXT(10) DEFAULT \"\"," +
						"ERR_COLUMN        TEXT(50) DEFAULT \"\"," +
						"ERR_SHEET         TEXT(25) DEFAULT \"\"," +
						"ERR_COLOR         TEXT(25) DEFAULT \"\"," +						
						"ERR_DESC          TEXT(255) DEFAULT \"\"," +						
						"ERR_FORM_NO       TEXT(25) DEFAULT \"\")";						
					dmlService.J_ExecSql(strSQL);
				}	
				
				strSQL =  "DELETE FROM TEMP_ERR_VALIDATION";
				dmlService.J_ExecSql(strSQL);
				#endregion
					                
				return true;
			}
			catch
			{
				return false;
			}
		}
		
		/// <summary>
		/// Removes the challan, deductee detail, deductee master and salary tables. It leaves
		/// TEMP_ERR_VALIDATION, TEMP_CHALLAN_CONTROL_TOTALS and TEMP_DEDUCTEE_SUMM in place.
		/// </summary>
		private bool DROP_TEMP_TABLES()
		{
			try
			{
				#region "Drop Temp Tables 3 "
                if (dmlService.J_IsDatabaseObjectExist("TEMP_CHALLAN_DETAILS"))						
                {
                    strSQL = "DROP TABLE " + "TEMP_CHALLAN_DETAILS";
                    dmlService.J_ExecSql(strSQL);
                }

                if (dmlService.J_IsDatabaseObjectExist("TEMP_DEDUCTEE_DETAILS"))						
                {
                    strSQL = "DROP TABLE " + "TEMP_DEDUCTEE_DETAILS";
                    dmlService.J_ExecSql(strSQL);
                }
				
                if (dmlService.J_IsDatabaseObjectExist("TEMP_DEDUCTEE_MASTER"))						
                {
                    strSQL = "DROP TABLE " + "TEMP_DEDUCTEE_MASTER";
                    dmlService.J_ExecSql(strSQL);
                }
                #endregion
				
                // Unlike CREATE_TEMP_TABLES, this drop does not depend on the selected form.
                if (dmlService.J_IsDatabaseObjectExist("TEMP_SALARY_DETAILS"))						
                {
                    strSQL = "DROP TABLE " + "TEMP_SALARY_DETAILS";
                    dmlService.J_ExecSql(strSQL);
                }

				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
