/*
 * Checks the party rows in the temporary party table and writes one row per failed value into the
 * temporary error-validation table, so all problems are collected rather than stopping at the
 * first. Each check is a pair of SQL statements: a COUNT with a predicate, then, only when that
 * count is positive, an INSERT ... SELECT with the same predicate that records the error type,
 * location, column label, sheet name and sometimes a colour. Every check skips locations already
 * recorded, so the order of the checks decides which single error a location gets. Excel imports
 * record locations by cell reference, so each column of a row is judged on its own. CSV imports
 * record by serial number, so once a row is flagged, every later check skips it. PAN checks run
 * first, then an employee or deductee membership check chosen by the radio buttons, then name and
 * e-mail checks.
 */
using ZALVINOR.VB;
using Microsoft.VisualBasic;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using TDSMAN.Classes;
using static TDSMAN.Classes.TDSMAN;
namespace TDSMAN.FormTrn
{
	public partial class TrnImportEmailIds : TDSMAN.FormGen.GenForm
	{

		/// <summary>
		/// Returns true when every check statement ran, whether or not any errors were recorded;
		/// callers must read the error table to know if the data is valid. It returns false when
		/// the temporary error tables cannot be created, when an INSERT reports failure, or when an
		/// exception is caught. Before any check runs, it blocks the calling thread for five
		/// seconds. blnExcel picks between the cell-keyed and the row-keyed sets of checks.
		/// </summary>
		private bool VALIDATE_DATA()
		{

			// The sheet label is written into ERR_SHEET by every insert in both branches, the CSV
			// branch included, so CSV errors also carry "Party Master".
			string EXCEL_SHEET;

			// Any exception from the SQL helpers ends all remaining checks; the message is shown
			// to the user and false is returned.
			try
			{


				// The error table must exist before the first check, because every COUNT and
				// INSERT below reads it in a NOT IN subquery.
				if (! CREATE_TEMP_ERR_TABLES())
				{
					// Nothing has been checked yet, so the error table holds no rows from this
					// run.
					return false;
				}

				//-------------------------------------------------------------------------------------------------
				EXCEL_SHEET = "Party Master";
				//-------------------------------------------------------------------------------------------------

				System.Threading.Thread.Sleep(5000);
				//* IF EXCEL IMPORT */
				if ((blnExcel))
				{

					//* CHECK THAT PARTY PAN IS NOT BLANK */

					strSQL = "UPDATE " + T_tblTEMP_MST_PARTY + " SET PARTY_PAN = '' WHERE PARTY_PAN IS NULL";

					// NULL PANs become empty strings so that the "= ''" test below catches them.
					// LEN of NULL is NULL, so a NULL PAN would otherwise slip past both the blank
					// and the length checks. The return value of this update is not tested.
					dmlService.J_ExecSql(strSQL);

					// The NOT IN filter on ERR_CELL is the rule used by every check: a cell
					// already listed in the error table is never listed again by a later check.
					strSQL = "SELECT COUNT(*) " +
					"    FROM   " + T_tblTEMP_MST_PARTY + " " +
					"    WHERE  PARTY_PAN = ''" +
					"    AND    PARTY_PAN_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					// The count only decides whether the INSERT runs. The INSERT repeats the same
					// predicate, so any change to one WHERE clause must be made to the other as
					// well.
					int NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						// One error row is written for each blank PAN cell. The cell reference
						// goes into ERR_CELL, the literal 'PARTY_PAN_CELL' into ERR_COLUMN, and
						// the colour is Red.
						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) " +
						"      SELECT 'Blank/NULL value', " +
						"             PARTY_PAN_CELL AS ERROR_CELL, " +
						"             'PARTY_PAN_CELL', " +
						"             '" + EXCEL_SHEET + "', " +
						"             'Red' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_PAN = ''" +
						"     AND    PARTY_PAN_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						// A failed insert stops validation. Error rows written by earlier checks
						// stay in the table.
						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					//* CHECK FOR LENGTH CONDITION */

					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  LEN(PARTY_PAN) <> 10" +
					"     AND    PARTY_PAN_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					// Blank cells are already listed, so LEN('') = 0 does not flag them a second
					// time here. For example, the nine-character "ABCDE1234" is recorded as
					// 'Length Check' in Tan.
					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						// The Tan 'Length Check' entry is recorded only for cells that neither the
						// blank check nor any earlier check has flagged.
						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) " +
						"      SELECT 'Length Check', " +
						"             PARTY_PAN_CELL AS ERROR_CELL, " +
						"             'PARTY_PAN_CELL', " +
						"             '" + EXCEL_SHEET + "', " +
						"             'Tan' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  LEN(PARTY_PAN) <> 10" +
						"     AND    PARTY_PAN_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					//* CHECK THAT PARTY PAN VALUE SHOULD NOT BE PANNOTAVBL */

					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  PARTY_PAN = 'PANNOTAVBL'" +
					"     AND    PARTY_PAN_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					// 'PANNOTAVBL' is exactly ten characters long, so it passes the length check
					// and is caught only here.
					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						// In the Excel branch, every remaining PANNOTAVBL cell is listed as 'Value
						// not required' in Blue. The later checks exclude listed cells, so they do
						// not reach these cells again.
						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) " +
						"      SELECT 'Value not required', " +
						"             PARTY_PAN_CELL AS ERROR_CELL, " +
						"             'PARTY_PAN_CELL', " +
						"             '" + EXCEL_SHEET + "', " +
						"             'Blue' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_PAN = 'PANNOTAVBL'" +
						"     AND    PARTY_PAN_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{

							return false;
						}
					}

					//* CHECK FOR PAN CONDITION */

					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  (ISNUMERIC(LEFT(PARTY_PAN,1)) <> 0" +
					"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,2,1)) <> 0 " +
					"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,3,1)) <> 0 " +
					"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,4,1)) <> 0 " +
					"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,5,1)) <> 0 " +
					"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,6,1)) = 0 " +
					"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,7,1)) = 0 " +
					"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,8,1)) = 0 " +
					"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,9,1)) = 0 " +
					"     OR     ISNUMERIC(RIGHT(PARTY_PAN,1)) = -1)" +
					"     AND    PARTY_PAN <> 'PANNOTAVBL'" +
					"     AND    PARTY_PAN_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					// The pattern check flags a PAN when any of positions 1 to 5 is numeric
					// (ISNUMERIC nonzero) or any of positions 6 to 9 is not numeric (ISNUMERIC
					// zero). The last character is compared with -1. strMidSubString supplies the
					// name of the substring function, called with a start position and a length of
					// 1. For example, "ABCDE1234F" matches no term. "AB1DE1234F" is flagged at
					// position 3, and "ABCDEX234F" at position 6.
					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						// The 'Invalid value' entries are written in Chocolate. The predicate is
						// copied unchanged from the count above, so both statements must be edited
						// together.
						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) " +
						"      SELECT 'Invalid value', " +
						"             PARTY_PAN_CELL AS ERROR_CELL, " +
						"             'PARTY_PAN_CELL', " +
						"             '" + EXCEL_SHEET + "', " +
						"             'Chocolate' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  (ISNUMERIC(LEFT(PARTY_PAN,1)) <> 0" +
						"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,2,1)) <> 0 " +
						"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,3,1)) <> 0 " +
						"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,4,1)) <> 0 " +
						"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,5,1)) <> 0 " +
						"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,6,1)) = 0 " +
						"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,7,1)) = 0 " +
						"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,8,1)) = 0 " +
						"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,9,1)) = 0 " +
						"     OR     ISNUMERIC(RIGHT(PARTY_PAN,1)) = -1)" +
						"     AND    PARTY_PAN <> 'PANNOTAVBL'" +
						"     AND    PARTY_PAN_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						// A failure here leaves the blank, length and PANNOTAVBL entries already
						// written.
						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}

					//* CHECK FOR DUPLICATE PAN */

					strSQL = "SELECT SUM(PARTY.NO_OF_ROWS) AS NO_OF_ROWS" +
					"        FROM  (SELECT PARTY_PAN, " +
					"              COUNT(PARTY_ID) AS NO_OF_ROWS" +
					"        FROM   " + T_tblTEMP_MST_PARTY + "" +
					"        WHERE  PARTY_PAN     <> 'PANNOTAVBL'" +
					"        AND    PARTY_PAN_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")" +
					"        GROUP BY PARTY_PAN" +
					"        HAVING COUNT(PARTY_PAN) > 1) AS PARTY";

					// The inner query counts rows for each PAN shared by more than one unflagged
					// cell, and the outer SUM adds those counts. For example, PAN X on three rows
					// and PAN Y on two rows give 3 + 2 = 5.
					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						// Every row that carries a duplicated PAN is recorded, the first
						// occurrence included, so both copies of a pair are shown. The outer
						// SELECT has no filter on the error table, so it also covers rows whose
						// PAN cell was flagged earlier.
						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) " +
						"      SELECT 'Duplicate Value', " +
						"             PARTY_PAN_CELL AS ERROR_CELL, " +
						"             'PARTY_PAN_CELL', " +
						"             '" + EXCEL_SHEET + "', " +
						"             'SteelBlue' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_PAN IN (SELECT PARTY_PAN" +
						"                              FROM   " + T_tblTEMP_MST_PARTY + "" +
						"                              WHERE  PARTY_PAN     <> 'PANNOTAVBL'" +
						"                              AND    PARTY_PAN_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")" +
						"                              GROUP BY PARTY_PAN" +
						"                              HAVING COUNT(PARTY_PAN) > 1)";

						// When the insert fails, the method returns before the membership checks,
						// the name checks and the e-mail checks.
						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					// Only one membership check runs. If neither radio button is checked, no PAN
					// is compared against the master tables.
					if (rbnImportEmployee.Checked)
					{

						// The company id is the ItemData of the item selected in cmbCompany. It is
						// concatenated into the SQL, so the employee PAN list is limited to that
						// company.
						strSQL = "SELECT COUNT(*) " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_PAN NOT IN (SELECT EMPLOYEE_PAN FROM MST_EMPLOYEE WHERE COMPANY_ID = " + VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex) + ")" +
						"     AND    PARTY_PAN_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						// The count covers PANs that are absent from the selected company's
						// employee master and whose cells are not yet flagged.
						NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

						if ((NO_OF_ROWS > 0))
						{

							// In the Excel branch, a PAN missing from the employee master is
							// recorded as 'Value not required' in Blue, the same label and colour
							// the PANNOTAVBL check uses.
							strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) " +
							"      SELECT 'Value not required', " +
							"             PARTY_PAN_CELL AS ERROR_CELL, " +
							"             'PARTY_PAN_CELL', " +
							"             '" + EXCEL_SHEET + "', " +
							"             'Blue' " +
							"     FROM   " + T_tblTEMP_MST_PARTY + " " +
							"     WHERE  PARTY_PAN NOT IN (SELECT EMPLOYEE_PAN FROM MST_EMPLOYEE WHERE COMPANY_ID = " + VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex) + ")" +
							"     AND    PARTY_PAN_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

							if (! dmlService.J_ExecSql(strSQL))
							{
								return false;
							}

						}


					}
					else if (rbnImportDeductee.Checked)
					{

						// Unlike the employee check, this one matches against every deductee PAN,
						// with no company filter.
						strSQL = "SELECT COUNT(*) " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_PAN NOT IN (SELECT DEDUCTEE_PAN FROM MST_DEDUCTEE)" +
						"     AND    PARTY_PAN_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

						if ((NO_OF_ROWS > 0))
						{

							// In the Excel branch, the deductee case also uses 'Value not
							// required' in Blue.
							strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) " +
							"      SELECT 'Value not required', " +
							"             PARTY_PAN_CELL AS ERROR_CELL, " +
							"             'PARTY_PAN_CELL', " +
							"             '" + EXCEL_SHEET + "', " +
							"             'Blue' " +
							"     FROM   " + T_tblTEMP_MST_PARTY + " " +
							"     WHERE  PARTY_PAN NOT IN (SELECT DEDUCTEE_PAN FROM MST_DEDUCTEE)" +
							"     AND    PARTY_PAN_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

							if (! dmlService.J_ExecSql(strSQL))
							{
								return false;
							}

						}


					}


					//* CHECK ALL THOSE CONDITION WHICH ARE DONE IN CASE OF CSV IMPORT */

					strSQL = "UPDATE " + T_tblTEMP_MST_PARTY + " SET PARTY_NAME = '' WHERE PARTY_NAME IS NULL";

					// NULL names become empty strings before the length test. No blank-name check
					// follows, so an empty name is not an error here.
					dmlService.J_ExecSql(strSQL);

					// Names longer than 75 characters are flagged. The exclusion uses
					// PARTY_NAME_CELL, so a row whose PAN cell is flagged still has its name
					// checked.
					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  LEN(PARTY_NAME) > 75" +
					"     AND    PARTY_NAME_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						// Over-long name cells are recorded as 'Length Check' in Tan, with
						// 'PARTY_NAME_CELL' as the column label.
						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" +
						"     SELECT 'Length Check'," +
						"            PARTY_NAME_CELL AS ERROR_CELL," +
						"            'PARTY_NAME_CELL'," +
						"            '" + EXCEL_SHEET + "'," +
						"            'Tan' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  LEN(PARTY_NAME) > 75" +
						"     AND    PARTY_NAME_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";


						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					// The query groups unflagged PANNOTAVBL rows by name and keeps the groups with
					// more than one row. It has no outer aggregate, so the scalar is the count of
					// whichever group comes back first, and when no name repeats the query returns
					// no row at all.
					strSQL = "SELECT COUNT(PARTY_PAN) " +
					"FROM   " + T_tblTEMP_MST_PARTY + " " +
					"WHERE  PARTY_PAN     = 'PANNOTAVBL' " +
					"AND    PARTY_PAN_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ") " +
					"GROUP BY PARTY_NAME " +
					"HAVING COUNT(PARTY_NAME) > 1";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						// The inner subquery groups by both name and PAN and does not filter on
						// the error table. The outer query then limits the recorded cells to
						// PANNOTAVBL rows whose name cell is not yet flagged.
						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) " +
						"      SELECT 'Duplicate Value', " +
						"             PARTY_NAME_CELL AS ERROR_CELL, " +
						"             'PARTY_NAME_CELL', " +
						"             '" + EXCEL_SHEET + "', " +
						"             'SteelBlue' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_NAME IN (SELECT PARTY_NAME" +
						"                              FROM   " + T_tblTEMP_MST_PARTY + "" +
						"                              WHERE  PARTY_PAN     = 'PANNOTAVBL'" +
						"                              GROUP BY PARTY_NAME,PARTY_PAN " +
						"                              HAVING COUNT(PARTY_NAME) > 1)" +
						"      AND    PARTY_PAN     = 'PANNOTAVBL' " +
						"      AND    PARTY_NAME_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					// NULL e-mails become empty strings so that the blank test and the LIKE tests
					// below can evaluate them; NOT LIKE on NULL matches nothing.
					strSQL = "UPDATE " + T_tblTEMP_MST_PARTY + " SET PARTY_EMAIL = '' WHERE PARTY_EMAIL IS NULL";

					dmlService.J_ExecSql(strSQL);

					// Blank e-mail cells are recorded first as 'Blank/NULL value' in Red. Because
					// they are then excluded, an empty string is not also reported as missing an
					// '@' or a '.'.
					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  PARTY_EMAIL= ''" +
					"     AND    PARTY_EMAIL_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" +
						"     SELECT 'Blank/NULL value'," +
						"            PARTY_EMAIL_CELL AS ERROR_CELL," +
						"            'PARTY_EMAIL_CELL'," +
						"            '" + EXCEL_SHEET + "'," +
						"            'Red' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_EMAIL = ''" +
						"     AND    PARTY_EMAIL_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					// E-mail values longer than 75 characters are flagged, the same limit the name
					// check uses.
					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  LEN(PARTY_EMAIL) > 75" +
					"     AND    PARTY_EMAIL_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" +
						"     SELECT 'Length Check'," +
						"            PARTY_EMAIL_CELL AS ERROR_CELL," +
						"            'PARTY_EMAIL_CELL'," +
						"            '" + EXCEL_SHEET + "'," +
						"            'Tan' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  LEN(PARTY_EMAIL) > 75" +
						"     AND    PARTY_EMAIL_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					// A value with no '@' anywhere is flagged, for example "name.example.com".
					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE   PARTY_EMAIL NOT LIKE '%@%' " +
					"     AND    PARTY_EMAIL_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						// This check and the five e-mail format checks after it all record the
						// type 'Length Check' in Tan, so an error row alone does not say which
						// format rule failed.
						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" +
						"     SELECT 'Length Check'," +
						"            PARTY_EMAIL_CELL AS ERROR_CELL," +
						"            'PARTY_EMAIL_CELL'," +
						"            '" + EXCEL_SHEET + "'," +
						"            'Tan' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_EMAIL NOT LIKE '%@%' " +
						"     AND    PARTY_EMAIL_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					// A value with no '.' anywhere is flagged. For example, "x@y" is caught here,
					// so the checks that follow skip that cell.
					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  PARTY_EMAIL NOT LIKE '%.%' " +
					"     AND    PARTY_EMAIL_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) " +
						"     SELECT 'Length Check'," +
						"            PARTY_EMAIL_CELL AS ERROR_CELL," +
						"            'PARTY_EMAIL_CELL', " +
						"            '" + EXCEL_SHEET + "'," +
						"            'Tan' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_EMAIL NOT LIKE '%.%' " +
						"     AND    PARTY_EMAIL_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					// A value ending in '@' is flagged. "x@" never reaches this check, because
					// having no '.', it is caught by the check above. "a.b@" has a '.' and is
					// caught here.
					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  RIGHT(PARTY_EMAIL, 1) = '@' " +
					"     AND    PARTY_EMAIL_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" +
						"     SELECT 'Length Check'," +
						"            PARTY_EMAIL_CELL AS ERROR_CELL," +
						"            'PARTY_EMAIL_CELL'," +
						"            '" + EXCEL_SHEET + "'," +
						"            'Tan' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  RIGHT(PARTY_EMAIL, 1) = '@' " +
						"     AND    PARTY_EMAIL_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					// A value starting with '@' is flagged, for example "@a.com". The value has
					// both an '@' and a '.', so the earlier checks pass it.
					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  LEFT(PARTY_EMAIL, 1) = '@' " +
					"     AND    PARTY_EMAIL_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" +
						"     SELECT 'Length Check'," +
						"            PARTY_EMAIL_CELL AS ERROR_CELL," +
						"            'PARTY_EMAIL_CELL'," +
						"            '" + EXCEL_SHEET + "'," +
						"            'Tan' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  LEFT(PARTY_EMAIL, 1) = '@' " +
						"     AND    PARTY_EMAIL_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  RIGHT(PARTY_EMAIL, 1) = '.' " +
					"     AND    PARTY_EMAIL_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" +
						"     SELECT 'Length Check'," +
						"            PARTY_EMAIL_CELL AS ERROR_CELL," +
						"            'PARTY_EMAIL_CELL'," +
						"            '" + EXCEL_SHEET + "'," +
						"            'Tan' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  RIGHT(PARTY_EMAIL, 1) = '.' " +
						"     AND    PARTY_EMAIL_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  LEFT(PARTY_EMAIL, 1) = '.' " +
					"     AND    PARTY_EMAIL_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" +
						"     SELECT 'Length Check'," +
						"            PARTY_EMAIL_CELL AS ERROR_CELL," +
						"            'PARTY_EMAIL_CELL'," +
						"            '" + EXCEL_SHEET + "'," +
						"            'Tan' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  LEFT(PARTY_EMAIL, 1) = '.' " +
						"     AND    PARTY_EMAIL_CELL NOT IN (SELECT ERR_CELL FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					//END If (blnExcel = True)
				}
				//* CSV IMPORT */
				else if ((! blnExcel))
				{

					//* CHECK THAT PAN IS NOT BLANK */

					strSQL = "UPDATE " + T_tblTEMP_MST_PARTY + " SET PARTY_PAN = '' WHERE PARTY_PAN IS NULL";

					// The CSV branch runs the same checks in the same order, but keys every entry
					// by SERIAL_NO in ERR_ROW instead of by cell.
					dmlService.J_ExecSql(strSQL);

					// The exclusion is by row. Once any check records a row, every later check
					// skips that whole row, so a CSV row with a blank PAN never has its name or
					// e-mail checked.
					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  PARTY_PAN = ''" +
					"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					// This NO_OF_ROWS is a separate local from the one in the Excel branch,
					// because each is declared inside its own block.
					int NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						// CSV error rows store the readable column label 'PARTY PAN' and, for this
						// check, no colour.
						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_ROW, ERR_COLUMN, ERR_SHEET) " +
						"      SELECT 'Blank/NULL value', " +
						"             SERIAL_NO AS ERR_ROW, " +
						"             'PARTY PAN', " +
						"             '" + EXCEL_SHEET + "' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_PAN = ''" +
						"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					//* CHECK FOR LENGTH CONDITION */

					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  LEN(PARTY_PAN) <> 10" +
					"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					// A blank PAN row is already recorded, so only rows with a non-empty PAN of
					// the wrong length are added here.
					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						// The length entry in the CSV branch carries no colour.
						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_ROW, ERR_COLUMN, ERR_SHEET) " +
						"      SELECT 'Length Check', " +
						"             SERIAL_NO AS ERR_ROW, " +
						"             'PARTY PAN', " +
						"             '" + EXCEL_SHEET + "' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  LEN(PARTY_PAN) <> 10" +
						"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					//* CHECK THAT PAN VALUE SHOULD NOT BE PANNOTAVBL */

					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  PARTY_PAN = 'PANNOTAVBL'" +
					"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					// In the CSV branch, PANNOTAVBL rows are flagged here, which also removes them
					// from every later check.
					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						// This is one of the few CSV inserts that sets a colour, Blue, matching
						// the Excel branch.
						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_ROW, ERR_COLUMN, ERR_SHEET, ERR_COLOR) " +
						"      SELECT 'Value not required', " +
						"             SERIAL_NO AS ERR_ROW, " +
						"             'PARTY PAN', " +
						"             '" + EXCEL_SHEET + "', " +
						"             'Blue' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_PAN = 'PANNOTAVBL'" +
						"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					//* CHECK FOR PAN CONDITION */

					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  (ISNUMERIC(LEFT(PARTY_PAN,1)) <> 0" +
					"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,2,1)) <> 0 " +
					"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,3,1)) <> 0 " +
					"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,4,1)) <> 0 " +
					"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,5,1)) <> 0 " +
					"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,6,1)) = 0 " +
					"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,7,1)) = 0 " +
					"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,8,1)) = 0 " +
					"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,9,1)) = 0 " +
					"     OR     ISNUMERIC(RIGHT(PARTY_PAN,1)) = -1)" +
					"     AND    PARTY_PAN <> 'PANNOTAVBL'" +
					"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					// The same positional pattern check as the Excel branch, with the exclusion by
					// SERIAL_NO in place of the cell reference.
					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						// CSV pattern failures are recorded as 'Invalid value' in Chocolate.
						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_ROW, ERR_COLUMN, ERR_SHEET, ERR_COLOR) " +
						"      SELECT 'Invalid value', " +
						"             SERIAL_NO AS ERR_ROW, " +
						"             'PARTY PAN', " +
						"             '" + EXCEL_SHEET + "', " +
						"             'Chocolate' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  (ISNUMERIC(LEFT(PARTY_PAN,1)) <> 0" +
						"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,2,1)) <> 0 " +
						"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,3,1)) <> 0 " +
						"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,4,1)) <> 0 " +
						"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,5,1)) <> 0 " +
						"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,6,1)) = 0 " +
						"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,7,1)) = 0 " +
						"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,8,1)) = 0 " +
						"     OR     ISNUMERIC(" + strMidSubString + "(PARTY_PAN,9,1)) = 0 " +
						"     OR     ISNUMERIC(RIGHT(PARTY_PAN,1)) = -1)" +
						"     AND    PARTY_PAN <> 'PANNOTAVBL'" +
						"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					//* CHECK FOR DUPLICATE PAN */

					strSQL = "SELECT SUM(PARTY.NO_OF_ROWS) AS NO_OF_ROWS" +
					"        FROM  (SELECT PARTY_PAN, " +
					"              COUNT(SERIAL_NO) AS NO_OF_ROWS" +
					"        FROM   " + T_tblTEMP_MST_PARTY + "" +
					"        WHERE  PARTY_PAN     <> 'PANNOTAVBL'" +
					"        AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")" +
					"        GROUP BY PARTY_PAN" +
					"        HAVING COUNT(PARTY_PAN) > 1) AS PARTY";

					// Rows are counted by SERIAL_NO in place of PARTY_ID, but the sum works the
					// same way: three rows with one PAN and two with another give 5.
					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						// As in the Excel branch, every row carrying a duplicated PAN is recorded,
						// regardless of earlier entries for that row.
						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_ROW, ERR_COLUMN, ERR_SHEET) " +
						"      SELECT 'Duplicate Value', " +
						"             SERIAL_NO AS ERR_ROW, " +
						"             'PARTY PAN', " +
						"             '" + EXCEL_SHEET + "' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_PAN IN (SELECT PARTY_PAN" +
						"                              FROM   " + T_tblTEMP_MST_PARTY + "" +
						"                              WHERE  PARTY_PAN     <> 'PANNOTAVBL'" +
						"                              AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")" +
						"                              GROUP BY PARTY_PAN" +
						"                              HAVING COUNT(PARTY_PAN) > 1)";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					// Only the selected radio button's master table is checked. With neither
					// selected, this step is skipped.
					if (rbnImportEmployee.Checked)
					{

						// The company id again comes from the ItemData of the selected cmbCompany
						// item.
						strSQL = "SELECT COUNT(*) " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_PAN NOT IN (SELECT EMPLOYEE_PAN FROM MST_EMPLOYEE WHERE COMPANY_ID = " + VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex) + ")" +
						"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

						if ((NO_OF_ROWS > 0))
						{

							// In the CSV branch, a PAN missing from the employee master is
							// labelled 'Invalid value' with no colour, unlike the Blue 'Value not
							// required' of the Excel branch.
							strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_ROW, ERR_COLUMN, ERR_SHEET) " +
							"      SELECT 'Invalid value', " +
							"             SERIAL_NO AS ERR_ROW, " +
							"             'PARTY PAN', " +
							"             '" + EXCEL_SHEET + "' " +
							"     FROM   " + T_tblTEMP_MST_PARTY + " " +
							"     WHERE  PARTY_PAN NOT IN (SELECT EMPLOYEE_PAN FROM MST_EMPLOYEE WHERE COMPANY_ID = " + VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex) + ")" +
							"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

							if (! dmlService.J_ExecSql(strSQL))
							{
								return false;
							}

						}


					}
					else if (rbnImportDeductee.Checked)
					{

						// Deductee PANs are matched across the whole deductee master, with no
						// company filter.
						strSQL = "SELECT COUNT(*) " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_PAN NOT IN (SELECT DEDUCTEE_PAN FROM MST_DEDUCTEE)" +
						"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

						if ((NO_OF_ROWS > 0))
						{

							// A PAN missing from the deductee master is labelled 'Invalid value'
							// with no colour.
							strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_ROW, ERR_COLUMN, ERR_SHEET) " +
							"      SELECT 'Invalid value', " +
							"             SERIAL_NO AS ERR_ROW, " +
							"             'PARTY PAN', " +
							"             '" + EXCEL_SHEET + "' " +
							"     FROM   " + T_tblTEMP_MST_PARTY + " " +
							"     WHERE  PARTY_PAN NOT IN (SELECT DEDUCTEE_PAN FROM MST_DEDUCTEE)" +
							"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

							if (! dmlService.J_ExecSql(strSQL))
							{

								return false;
							}

						}


					}


					//* CHECK ALL THOSE CONDITION WHICH ARE DONE IN CASE OF CSV IMPORT */

					strSQL = "UPDATE " + T_tblTEMP_MST_PARTY + " SET PARTY_NAME = '' WHERE PARTY_NAME IS NULL";

					// NULL names become empty strings. As in the Excel branch, an empty name is
					// not flagged.
					dmlService.J_ExecSql(strSQL);

					// Only rows not yet recorded for any column are tested for a name longer than
					// 75 characters.
					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  LEN(PARTY_NAME) > 75" +
					"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_ROW, ERR_COLUMN, ERR_SHEET) " +
						"     SELECT 'Length Check', " +
						"             SERIAL_NO AS ERR_ROW," +
						"            'PARTY NAME'," +
						"            '" + EXCEL_SHEET + "'" +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  LEN(PARTY_NAME) > 75" +
						"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";


						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					// The query groups unrecorded PANNOTAVBL rows by name. It returns one count
					// per repeated name, or no row when none repeat.
					strSQL = "SELECT COUNT(PARTY_PAN) " +
					"FROM   " + T_tblTEMP_MST_PARTY + " " +
					"WHERE  PARTY_PAN     = 'PANNOTAVBL' " +
					"AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ") " +
					"GROUP BY PARTY_NAME " +
					"HAVING COUNT(PARTY_NAME) > 1";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						// Rows are recorded only when the PAN is PANNOTAVBL, the name is shared,
						// and the row is not yet in the error table.
						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_ROW, ERR_COLUMN, ERR_SHEET) " +
						"      SELECT 'Duplicate Value', " +
						"             SERIAL_NO AS ERR_ROW, " +
						"             'PARTY NAME', " +
						"             '" + EXCEL_SHEET + "' " +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_NAME IN (SELECT PARTY_NAME" +
						"                              FROM   " + T_tblTEMP_MST_PARTY + "" +
						"                              WHERE  PARTY_PAN     = 'PANNOTAVBL'" +
						"                              GROUP BY PARTY_NAME,PARTY_PAN " +
						"                              HAVING COUNT(PARTY_NAME) > 1)" +
						"      AND    PARTY_PAN     = 'PANNOTAVBL' " +
						"      AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{

							return false;
						}

					}


					// NULL e-mails become empty strings so that the blank and LIKE checks can
					// evaluate them.
					strSQL = "UPDATE " + T_tblTEMP_MST_PARTY + " SET PARTY_EMAIL = '' WHERE PARTY_EMAIL IS NULL";

					dmlService.J_ExecSql(strSQL);

					// Blank e-mail rows not yet recorded for another column are flagged as
					// 'Blank/NULL value', with no colour.
					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  PARTY_EMAIL= ''" +
					"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_ROW, ERR_COLUMN, ERR_SHEET)" +
						"     SELECT 'Blank/NULL value'," +
						"             SERIAL_NO AS ERR_ROW," +
						"            'PARTY EMAIL'," +
						"            '" + EXCEL_SHEET + "'" +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_EMAIL = ''" +
						"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					// E-mails longer than 75 characters are flagged.
					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  LEN(PARTY_EMAIL) > 75" +
					"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_ROW, ERR_COLUMN, ERR_SHEET)" +
						"     SELECT 'Length Check'," +
						"             SERIAL_NO AS ERR_ROW," +
						"            'PARTY EMAIL'," +
						"            '" + EXCEL_SHEET + "'" +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  LEN(PARTY_EMAIL) > 75" +
						"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					// A missing '@' is flagged, and, as in the Excel branch, it is recorded as
					// 'Length Check'.
					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE   PARTY_EMAIL NOT LIKE '%@%' " +
					"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_ROW, ERR_COLUMN, ERR_SHEET)" +
						"     SELECT 'Length Check'," +
						"             SERIAL_NO AS ERR_ROW," +
						"            'PARTY EMAIL'," +
						"            '" + EXCEL_SHEET + "'" +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_EMAIL NOT LIKE '%@%' " +
						"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					// A missing '.' is flagged. For example, "x@y" stops here, and the row is
					// skipped by the three checks that follow.
					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  PARTY_EMAIL NOT LIKE '%.%' " +
					"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_ROW, ERR_COLUMN, ERR_SHEET) " +
						"     SELECT 'Length Check'," +
						"             SERIAL_NO AS ERR_ROW," +
						"            'PARTY EMAIL'," +
						"            '" + EXCEL_SHEET + "'" +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  PARTY_EMAIL NOT LIKE '%.%' " +
						"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					// An e-mail ending in '@' is flagged.
					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  RIGHT(PARTY_EMAIL, 1) = '@' " +
					"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_ROW, ERR_COLUMN, ERR_SHEET)" +
						"     SELECT 'Length Check'," +
						"             SERIAL_NO AS ERR_ROW," +
						"            'PARTY EMAIL'," +
						"            '" + EXCEL_SHEET + "'" +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  RIGHT(PARTY_EMAIL, 1) = '@' " +
						"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					// An e-mail starting with '@' is flagged.
					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  LEFT(PARTY_EMAIL, 1) = '@' " +
					"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_ROW, ERR_COLUMN, ERR_SHEET)" +
						"     SELECT 'Length Check'," +
						"             SERIAL_NO AS ERR_ROW," +
						"            'PARTY EMAIL'," +
						"            '" + EXCEL_SHEET + "'" +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  LEFT(PARTY_EMAIL, 1) = '@' " +
						"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					// An e-mail ending in '.' is flagged.
					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  RIGHT(PARTY_EMAIL, 1) = '.' " +
					"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_ROW, ERR_COLUMN, ERR_SHEET)" +
						"     SELECT 'Length Check'," +
						"             SERIAL_NO AS ERR_ROW," +
						"            'PARTY EMAIL'," +
						"            '" + EXCEL_SHEET + "'" +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  RIGHT(PARTY_EMAIL, 1) = '.' " +
						"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


					// An e-mail starting with '.' is flagged. This is the last check, so reaching
					// the return below means every statement ran.
					strSQL = "SELECT COUNT(*) " +
					"     FROM   " + T_tblTEMP_MST_PARTY + " " +
					"     WHERE  LEFT(PARTY_EMAIL, 1) = '.' " +
					"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

					NO_OF_ROWS = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					if ((NO_OF_ROWS > 0))
					{

						strSQL = " INSERT INTO " + T_tblTEMP_ERR_VALIDATION + "(ERR_TYPE, ERR_ROW, ERR_COLUMN, ERR_SHEET)" +
						"     SELECT 'Length Check'," +
						"             SERIAL_NO AS ERR_ROW," +
						"            'PARTY EMAIL'," +
						"            '" + EXCEL_SHEET + "'" +
						"     FROM   " + T_tblTEMP_MST_PARTY + " " +
						"     WHERE  LEFT(PARTY_EMAIL, 1) = '.' " +
						"     AND    SERIAL_NO NOT IN (SELECT ERR_ROW FROM " + T_tblTEMP_ERR_VALIDATION + ")";

						if (! dmlService.J_ExecSql(strSQL))
						{
							return false;
						}

					}


				}
				// END If (blnExcel = False) */

				return true;


			}
			catch (System.Exception excep)
			{

				// Only the exception text is shown. Error rows written before the exception stay
				// in the error table.
				cmnService.J_UserMessage(excep.Message);

				// The caller gets the same false here as for a failed insert, so the two cases
				// cannot be told apart by the return value.
				return false;

			}
		}
	}
}
