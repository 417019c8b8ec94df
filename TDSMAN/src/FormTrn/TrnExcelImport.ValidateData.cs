/*
 * Checks the rows imported from an Excel workbook into temporary tables, one cell rule at a time,
 * and records every failing cell in TEMP_ERR_VALIDATION. VALIDATE_DATA first prepares the error
 * tables through CREATE_TEMP_ERR_TABLES. It then picks one of two rule sets from the text of
 * cmbFormNo: the salary rules against TEMP_SALARY_DETAILS, or the challan rules against
 * TEMP_CHALLAN_DETAILS followed by the deductee rules against TEMP_DEDUCTEE_DETAILS. Each rule
 * runs a SQL count and, only when rows fail, an INSERT ... SELECT that copies the failing cell
 * reference with an error type, column, sheet, colour and form number. Later rules read the error
 * rows written by earlier ones, so the order of the rules decides which message a cell gets. The
 * financial year, quarter and deductor type are read from other controls and shape the date ranges
 * and the conditional rules.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Compatibility;
using Microsoft.VisualBasic.Compatibility.VB6;
using Excel = Microsoft.Office.Interop.Excel;
using TDSMAN.Classes;
using TDSMAN.FormGen;

namespace TDSMAN.FormTrn
{
    public partial class TrnExcelImport : TDSMAN.FormGen.GenForm
    {
        #region ValidateData
        /// <summary>
        /// Runs every cell rule for the chosen form against the temporary import tables. Each
        /// failing cell is written to TEMP_ERR_VALIDATION with an error type, the column name, the
        /// sheet name, a colour and the form number. Returns true once all rules have run, whether
        /// or not any error rows were written, so callers must read TEMP_ERR_VALIDATION to find out
        /// if the data passed. Returns false in three cases: the error tables cannot be prepared,
        /// an error insert fails, or an exception is thrown. In those cases the remaining rules are
        /// skipped and rows already inserted stay in the table.
        /// </summary>
        private bool VALIDATE_DATA()
        {
            // Holds the sheet name once a branch is chosen. Every rule writes it to ERR_SHEET and
            // filters earlier errors by it, so it must be set before the first query of its
            // branch. Because the filter is per sheet, the same cell reference on two different
            // sheets does not block either sheet's errors.
            string strFormName = "";
            // The form number is placed inside every error insert as a SQL string literal, so each
            // single quote is doubled here. Without this, a form number containing an apostrophe
            // would end the literal early and break the statement.
            string strFormNo = cmbFormNo.Text.Replace("'", "''");

            //========Validations
            try
            {

                // If the error tables cannot be prepared, nothing is validated and the method
                // returns false before any import table is read.
                if (!CREATE_TEMP_ERR_TABLES()) return false;

                // These hold the challan row count and the highest running serial for the sequence
                // rule. They are assigned only inside that rule.
                long lngTemp1;
                long lngTemp2;

                #region '========24Q Salary Details
                // Only the exact text '24Q Salary Details' selects the salary rules. Every other
                // form, including plain '24Q', takes the else branch, which runs the challan rules
                // and then the deductee rules.
                if (cmbFormNo.Text == "24Q Salary Details")
                {
                    // Every rule in this branch reads and flags TEMP_SALARY_DETAILS only. The
                    // challan and deductee tables are never queried for this form, so a salary
                    // import leaves them unchecked by this method.
                    strFormName = "Salary Details";
                    #region '========EMPLOYEE_PAN_CELL
                    //==Blank Value
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS  " +
                             "WHERE  EMPLOYEE_PAN = '' " +
                             "AND    EMPLOYEE_PAN NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                  WHERE ERR_SHEET = '" + strFormName + "')";
                    // The count comes back from J_ExecSqlReturnScalar as an object, is turned into
                    // text with Convert.ToString and passed to J_ReturnInt32Value, and the result
                    // is stored in lngRowCount. That variable is shared by every rule and
                    // overwritten before each read, so no count carries over from one rule to the
                    // next.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // When the count is zero the insert is skipped entirely. A clean sheet
                    // therefore costs one query per rule and writes nothing to
                    // TEMP_ERR_VALIDATION.
                    if (lngRowCount > 0)
                    {
                        // Almost every rule below follows this pattern. The count query and the
                        // insert share one WHERE clause, and the insert runs only when the count
                        // is above zero. Both skip any cell already listed in TEMP_ERR_VALIDATION
                        // for this sheet. A cell therefore gets at most one error row from rules
                        // that carry this filter, and the earlier rule wins. For example, an empty
                        // PAN is reported as 'Blank/NULL value' and never also as 'Length Check'.
                        // Reordering the rules changes which error the user sees for a cell.
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                 "    SELECT 'Blank/NULL value', " +
                                 "            EMPLOYEE_PAN_CELL AS ERROR_CELL, " +
                                 "            'EMPLOYEE_PAN_CELL', " +
                                 "            '" + strFormName + "', " +
                                 "            'Red', " +
                                 "            '" + strFormNo + "' " +
                                 "    FROM   TEMP_SALARY_DETAILS " +
                                 "    WHERE  EMPLOYEE_PAN = '' " +
                                 "    AND    EMPLOYEE_PAN_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                 "                                       WHERE ERR_SHEET = '" + strFormName + "')";
                        // A failed insert stops the whole validation with false. Error rows
                        // written by earlier rules are kept.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //==Length Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS  " +
                             "WHERE  LEN(EMPLOYEE_PAN) <> 10 " +
                             "AND    EMPLOYEE_PAN_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                       WHERE ERR_SHEET = '" + strFormName + "')";
                    // A PAN must be exactly 10 characters, so both shorter and longer values are
                    // flagged. 'PANNOTAVBL' is also 10 characters long and passes this rule.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: a PAN of 'ABCDE1234', nine characters, is counted here and written
                    // as 'Length Check'. An empty cell is not written again, because the blank
                    // rule above has already put its cell reference into TEMP_ERR_VALIDATION for
                    // 'Salary Details'.
                    if (lngRowCount > 0)
                    {
                        // The colour follows the error type in most rules: Red for blank, Tan for
                        // length, Chocolate for an invalid value, SpringGreen for a non-numeric
                        // value, SteelBlue for duplicates, Beige for a broken sequence and Salmon
                        // for a missing mandatory value.
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                 "    SELECT 'Length Check', " +
                                 "            EMPLOYEE_PAN_CELL AS ERROR_CELL, " +
                                 "            'EMPLOYEE_PAN_CELL', " +
                                 "            '" + strFormName + "', " +
                                 "            'Tan', " +
                                 "            '" + strFormNo + "' " +
                                 "    FROM   TEMP_SALARY_DETAILS  " +
                                 "    WHERE  LEN(EMPLOYEE_PAN) <> 10 " +
                                 "    AND    EMPLOYEE_PAN_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                 "                                       WHERE ERR_SHEET = '" + strFormName + "')";
                        // J_ExecSql is used as a success flag. A false result ends the whole
                        // validation at once, and the blank PAN rows written a moment earlier stay
                        // in the table for the caller to see.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===PAN Validation
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  (ISNUMERIC(LEFT(EMPLOYEE_PAN,1)) <> 0 " +
                             "OR     ISNUMERIC(MID(EMPLOYEE_PAN,2,1)) <> 0  " +
                             "OR     ISNUMERIC(MID(EMPLOYEE_PAN,3,1)) <> 0  " +
                             "OR     ISNUMERIC(MID(EMPLOYEE_PAN,4,1)) <> 0  " +
                             "OR     ISNUMERIC(MID(EMPLOYEE_PAN,5,1)) <> 0  " +
                             "OR     ISNUMERIC(MID(EMPLOYEE_PAN,6,4)) = 0  " +
                             "OR     ISNUMERIC(RIGHT(EMPLOYEE_PAN,1)) = -1) " +
                             "AND    EMPLOYEE_PAN <> 'PANNOTAVBL' " +
                             "AND    EMPLOYEE_PAN_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                       WHERE ERR_SHEET = '" + strFormName + "')";
                    // The count treats a PAN as malformed in three cases: any of the first five
                    // characters is a digit, characters 6 to 9 are not numeric, or the last
                    // character is numeric. 'PANNOTAVBL' is exempt. Blank and wrong-length PANs
                    // were reported by the earlier rules and are excluded.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Traced with 'ABCDE1234F': LEFT gives 'A' and positions 2 to 5 give 'B', 'C',
                    // 'D' and 'E', none of them numeric. MID(…,6,4) gives '1234', which is
                    // numeric, and RIGHT gives 'F', which is not. No branch of the OR is true, so
                    // the row is not counted. 'ABCD51234F' is counted because its fifth character
                    // is a digit.
                    if (lngRowCount > 0)
                    {
                        // The insert keeps the same 'PANNOTAVBL' exemption. A row holding that
                        // text never gets a PAN error from these three rules: it has ten
                        // characters, so it passes the length rule, and it is skipped by name
                        // here.
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                 "    SELECT 'Invalid value', " +
                                 "            EMPLOYEE_PAN_CELL AS ERROR_CELL, " +
                                 "            'EMPLOYEE_PAN_CELL', " +
                                 "            '" + strFormName + "', " +
                                 "            'Chocolate', " +
                                 "            '" + strFormNo + "' " +
                                 "    FROM   TEMP_SALARY_DETAILS " +
                                 "    WHERE  (VAL(LEFT(EMPLOYEE_PAN,5)) <> 0 " +
                                 "    OR     ISNUMERIC(MID(EMPLOYEE_PAN,2,1)) <> 0  " +
                                 "    OR     ISNUMERIC(MID(EMPLOYEE_PAN,3,1)) <> 0  " +
                                 "    OR     ISNUMERIC(MID(EMPLOYEE_PAN,4,1)) <> 0  " +
                                 "    OR     ISNUMERIC(MID(EMPLOYEE_PAN,5,1)) <> 0  " +
                                 "    OR     ISNUMERIC(MID(EMPLOYEE_PAN,6,4)) = 0  " +
                                 "    OR     ISNUMERIC(RIGHT(EMPLOYEE_PAN,1)) = -1) " +
                                 "    AND    EMPLOYEE_PAN <> 'PANNOTAVBL' " +
                                 "    AND    EMPLOYEE_PAN_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                 "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // Once this insert has run, each EMPLOYEE_PAN_CELL carries at most one
                        // error row for this sheet: blank first, then length, then pattern.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========EMPLOYEE_NAME_CELL
                    //==Blank Value
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS  " +
                             "WHERE  EMPLOYEE_NAME = '' " +
                             "AND    EMPLOYEE_NAME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                        WHERE ERR_SHEET = '" + strFormName + "')";
                    // Names are checked only for presence and length. No character rule applies,
                    // so digits or punctuation in a name are accepted.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // An empty name is written in Red here. The length rule then skips it, because
                    // its exclusion subquery now finds that EMPLOYEE_NAME_CELL for 'Salary
                    // Details'.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Blank/NULL value', " +
                                "            EMPLOYEE_NAME_CELL AS ERROR_CELL, " +
                                "            'EMPLOYEE_NAME_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Red', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS  " +
                                "    WHERE  EMPLOYEE_NAME = '' " +
                                "    AND    EMPLOYEE_NAME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                        // A failed insert here returns false before the length rule runs, so no
                        // name gets a 'Length Check' row in that run.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //==Length Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS  " +
                             "WHERE  LEN(EMPLOYEE_NAME) > 75 " +
                             "AND    EMPLOYEE_NAME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                       WHERE ERR_SHEET = '" + strFormName + "')";
                    // Names of up to 75 characters pass; a 76-character name is reported as
                    // 'Length Check'. A blank name was already reported as blank and is excluded.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                 "    SELECT 'Length Check', " +
                                 "            EMPLOYEE_NAME_CELL AS ERROR_CELL, " +
                                 "            'EMPLOYEE_NAME_CELL', " +
                                 "            '" + strFormName + "', " +
                                 "            'Tan', " +
                                 "            '" + strFormNo + "' " +
                                 "    FROM   TEMP_SALARY_DETAILS " +
                                 "    WHERE  LEN(EMPLOYEE_NAME) > 75 " +
                                 "    AND    EMPLOYEE_NAME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                 "                                       WHERE ERR_SHEET = '" + strFormName + "')";
                        // After this insert, the employee name cells are done. The category rules
                        // that follow read a different column, and their exclusion filter tests
                        // CATEGORY_CELL, so name errors do not affect them.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========CATEGORY_CELL
                    //==Blank Value
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS  " +
                             "WHERE  CATEGORY = '' " +
                             "AND    CATEGORY_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                  WHERE ERR_SHEET = '" + strFormName + "')";
                    // CATEGORY gets two rules: presence, then membership in a fixed list of single
                    // letters.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // A blank category is written as 'Blank/NULL value' in Red. Without this
                    // earlier row, the list rule below would also count the empty text, because an
                    // empty string differs from 'G', 'W' and 'S'.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                 "    SELECT 'Blank/NULL value', " +
                                 "            CATEGORY_CELL AS ERROR_CELL, " +
                                 "            'CATEGORY_CELL', " +
                                 "            '" + strFormName + "', " +
                                 "            'Red', " +
                                 "            '" + strFormNo + "' " +
                                 "    FROM   TEMP_SALARY_DETAILS " +
                                 "    WHERE  CATEGORY = '' " +
                                 "    AND    CATEGORY_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                 "                                  WHERE ERR_SHEET = '" + strFormName + "')";
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //==Invalid Value
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS  " +
                             "WHERE  CATEGORY <> 'G' " +
                             "AND    CATEGORY <> 'W' " +
                             "AND    CATEGORY <> 'S' " +
                             "AND    CATEGORY_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                        WHERE ERR_SHEET = '" + strFormName + "')";
                    // Only the single letters G, W and S are accepted. A blank category was
                    // already reported as blank and is excluded, so it is not reported twice.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Any other text, such as 'X' or 'GW', is counted. The comparisons are plain
                    // equality tests on the stored text, and this method does not trim it first.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                 "    SELECT 'Invalid value', " +
                                 "            CATEGORY_CELL AS ERROR_CELL, " +
                                 "            'CATEGORY_CELL', " +
                                 "            '" + strFormName + "', " +
                                 "            'Chocolate', " +
                                 "            '" + strFormNo + "' " +
                                 "    FROM   TEMP_SALARY_DETAILS  " +
                                 "    WHERE  CATEGORY <> 'G' " +
                                 "    AND    CATEGORY <> 'W' " +
                                 "    AND    CATEGORY <> 'S' " +
                                 "    AND    CATEGORY_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                 "                                  WHERE ERR_SHEET = '" + strFormName + "')";
                        // After this insert, CATEGORY_CELL holds at most one error row: blank or
                        // invalid.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========FROM_DATE
                    //==Blank Value
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS  " +
                             "WHERE  FROM_DATE = '' " +
                             "AND    FROM_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                   WHERE ERR_SHEET = '" + strFormName + "')";
                    // FROM_DATE and TO_DATE each go through a blank rule, a date rule and a
                    // financial-year range rule, in that order. A final rule then relates the two
                    // dates. A cell stops at the first rule that flags it.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Blank/NULL value', " +
                                "            FROM_DATE_CELL AS ERROR_CELL, " +
                                "            'FROM_DATE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Red', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS  " +
                                "    WHERE  FROM_DATE = '' " +
                                "    AND    FROM_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                   WHERE ERR_SHEET = '" + strFormName + "')";
                        // The blank FROM_DATE rows written here are what keep the ISDATE and range
                        // rules below from reporting the same cell again.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //==Invalid Value
                    //= Date 
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS  " +
                             "WHERE  ISDATE(FROM_DATE) = 0  " +
                             "AND    FROM_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                   WHERE ERR_SHEET = '" + strFormName + "')";
                    // ISDATE runs after the blank rule, so an empty FROM_DATE is reported only as
                    // blank and not also as an invalid date.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // ISDATE returning 0 means the text cannot be read as a date; 'abc' is one
                    // example. Such a cell is written as 'Invalid value' in Chocolate.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            FROM_DATE_CELL AS ERROR_CELL, " +
                                "            'FROM_DATE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS  " +
                                "    WHERE  ISDATE(FROM_DATE) = 0  " +
                                "    AND    FROM_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                   WHERE ERR_SHEET = '" + strFormName + "')";
                        // Only cells that are non-empty and readable as dates are left for the
                        // financial-year range rule that follows.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //= Date range
                    strSQL = "SELECT COUNT(*) " +
                            "FROM   TEMP_SALARY_DETAILS  " +
                            "WHERE  (" + cmnService.J_SQLDBFormat("FROM_DATE", J_SQLColFormat.DateFormatYYYYMMDD) +
                            "             <'" + dtService.J_ConvertyyyyMMdd(TdsMan.T_ReturnStartDateFinancialYear(cmbFinancialYear.Text)) +
                            "'      OR    " + cmnService.J_SQLDBFormat("FROM_DATE", J_SQLColFormat.DateFormatYYYYMMDD) +
                            "             >'" + dtService.J_ConvertyyyyMMdd(TdsMan.T_ReturnEndDateFinancialYear(cmbFinancialYear.Text)) +
                            "')" +
                            "AND    FROM_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                   WHERE ERR_SHEET = '" + strFormName + "')";
                    // FROM_DATE must lie within the selected financial year, with both bounds
                    // inclusive. Both sides are put into year-month-day order, so plain text
                    // comparison gives date order: '20240331' sorts before '20240401'. Cells that
                    // failed the blank or date rules above are excluded, so only parseable dates
                    // reach this comparison.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // If the year runs from 20240401 to 20250331, a from date of 20240331 is below
                    // the start and is counted. A from date of 20250401 is above the end and is
                    // counted. Both 20240401 and 20250331 pass.
                    if (lngRowCount > 0)
                    {
                        // The insert calls the same financial-year helpers with the same
                        // cmbFinancialYear text as the count, so both statements test the same two
                        // bounds.
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            FROM_DATE_CELL AS ERROR_CELL, " +
                                "            'FROM_DATE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS  " +
                                "    WHERE  (" + cmnService.J_SQLDBFormat("FROM_DATE", J_SQLColFormat.DateFormatYYYYMMDD) +
                                             "             <'" + dtService.J_ConvertyyyyMMdd(TdsMan.T_ReturnStartDateFinancialYear(cmbFinancialYear.Text)) +
                                             "'      OR    " + cmnService.J_SQLDBFormat("FROM_DATE", J_SQLColFormat.DateFormatYYYYMMDD) +
                                             "             >'" + dtService.J_ConvertyyyyMMdd(TdsMan.T_ReturnEndDateFinancialYear(cmbFinancialYear.Text)) + "')" +
                                "    AND    FROM_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                   WHERE ERR_SHEET = '" + strFormName + "')";
                        // A failure here returns false, and the TO_DATE rules never run in this
                        // pass.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========TO_DATE
                    //==Blank Value
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS  " +
                             "WHERE  TO_DATE = '' " +
                             "AND    TO_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                   WHERE ERR_SHEET = '" + strFormName + "')";
                    // TO_DATE repeats the FROM_DATE pattern: blank, then readable as a date, then
                    // inside the financial year.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Blank/NULL value', " +
                                "            TO_DATE_CELL AS ERROR_CELL, " +
                                "            'TO_DATE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Red', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS  " +
                                "    WHERE  TO_DATE = '' " +
                                "    AND    TO_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                   WHERE ERR_SHEET = '" + strFormName + "')";
                        // An empty TO_DATE is written here as 'Blank/NULL value' in Red.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //==Invalid Value
                    //= Date 
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS  " +
                             "WHERE  ISDATE(TO_DATE) = 0  " +
                             "AND    TO_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                   WHERE ERR_SHEET = '" + strFormName + "')";
                    // As with FROM_DATE, an empty TO_DATE was reported as blank and is not tested
                    // again as a date.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Both blank and unreadable TO_DATE values are settled before the range rule,
                    // whose text comparison needs a formatted date.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            TO_DATE_CELL AS ERROR_CELL, " +
                                "            'TO_DATE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS  " +
                                "    WHERE  ISDATE(TO_DATE) = 0  " +
                                "    AND    TO_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                   WHERE ERR_SHEET = '" + strFormName + "')";
                        // After this insert, TO_DATE cells that remain unflagged hold text that
                        // ISDATE accepts.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //= Date Range
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS  " +
                             "WHERE  (" + cmnService.J_SQLDBFormat("TO_DATE", J_SQLColFormat.DateFormatYYYYMMDD) +
                                      "             <'" + dtService.J_ConvertyyyyMMdd(TdsMan.T_ReturnStartDateFinancialYear(cmbFinancialYear.Text)) +
                                      "'      OR    " + cmnService.J_SQLDBFormat("TO_DATE", J_SQLColFormat.DateFormatYYYYMMDD) +
                                      "             >'" + dtService.J_ConvertyyyyMMdd(TdsMan.T_ReturnEndDateFinancialYear(cmbFinancialYear.Text)) +
                                      "')" +
                             "AND    TO_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                  WHERE ERR_SHEET = '" + strFormName + "')";
                    // TO_DATE uses the same financial-year bounds as FROM_DATE. Blank and
                    // unparseable dates were flagged above and are excluded.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // With the same bounds as the FROM_DATE example, a to date of 20250415 is past
                    // the year end and is counted, while 20250331 passes.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            TO_DATE_CELL AS ERROR_CELL, " +
                                "            'TO_DATE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS  " +
                                "    WHERE  (" + cmnService.J_SQLDBFormat("TO_DATE", J_SQLColFormat.DateFormatYYYYMMDD) +
                                             "             <'" + dtService.J_ConvertyyyyMMdd(TdsMan.T_ReturnStartDateFinancialYear(cmbFinancialYear.Text)) +
                                             "'      OR    " + cmnService.J_SQLDBFormat("TO_DATE", J_SQLColFormat.DateFormatYYYYMMDD) +
                                             "             >'" + dtService.J_ConvertyyyyMMdd(TdsMan.T_ReturnEndDateFinancialYear(cmbFinancialYear.Text)) +
                                             "')" +
                                "    AND    TO_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                  WHERE ERR_SHEET = '" + strFormName + "')";
                        // After this insert, each date cell holds at most one of these errors:
                        // blank, unreadable or outside the year.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========FROM_DATE_CELL AND TO_DATE_CELL
                    // This rule relates the two dates of one row. Only FROM_DATE_CELL is checked
                    // against the error table, because that is the cell that receives the error.
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS  " +
                             "WHERE   " + cmnService.J_SQLDBFormat("FROM_DATE", J_SQLColFormat.DateFormatYYYYMMDD) +
                             "            > " + cmnService.J_SQLDBFormat("TO_DATE", J_SQLColFormat.DateFormatYYYYMMDD) +
                             "      AND    FROM_DATE  <> '' " +
                             "      AND    TO_DATE    <> '' " +
                             "      AND    FROM_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                    // Blank dates are left out explicitly, and only FROM_DATE_CELL receives the
                    // error. Example: a from date of 20240601 with a to date of 20240501 flags the
                    // from cell, while equal dates pass.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // A from date that was already flagged for blank, format or range is excluded
                    // by the subquery, so it is not reported a second time as later than the to
                    // date.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            FROM_DATE_CELL AS ERROR_CELL, " +
                                "            'FROM_DATE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS  " +
                                "    WHERE   " + cmnService.J_SQLDBFormat("FROM_DATE", J_SQLColFormat.DateFormatYYYYMMDD) +
                                "            > " + cmnService.J_SQLDBFormat("TO_DATE", J_SQLColFormat.DateFormatYYYYMMDD) +
                                "      AND    FROM_DATE  <> '' " +
                                "      AND    TO_DATE    <> '' " +
                                "      AND    FROM_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                        // This is the last date rule for the salary sheet. The amount rules that
                        // follow read only amount columns and never look at the date cells again.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========TS_BALANCE_CELL
                    //==Invalid Value
                    //= Numeric check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  TS_BALANCE <> '' " +
                             "AND    ISNUMERIC(TS_BALANCE) = 0 " +
                             "AND    TS_BALANCE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                    // TS_BALANCE is optional. A blank cell passes both the numeric rule and the
                    // sign rule.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // ISNUMERIC accepts signed text, so '-500' passes here and is left to the sign
                    // rule next. Text such as 'abc' stops here and is written as 'should be
                    // Numeric' in SpringGreen.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            TS_BALANCE_CELL AS ERROR_CELL, " +
                                "            'TS_BALANCE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  TS_BALANCE <> '' " +
                                "    AND    ISNUMERIC(TS_BALANCE) = 0 " +
                                "    AND    TS_BALANCE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                     WHERE  ERR_SHEET = '" + strFormName + "')";
                        // A failed insert here returns false before the sign rule for TS_BALANCE
                        // runs.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //= Not less than zero
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  TS_BALANCE      <> '' " +
                             "AND    VAL(TS_BALANCE) < 0 " +
                             "AND    TS_BALANCE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                    // VAL reads the leading number of the text, so '-500' is caught here. The
                    // numeric rule runs first, so text such as 'abc' is reported as non-numeric
                    // rather than as a negative value.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: '-500' gives VAL -500, which is below 0, so the cell is written as
                    // 'Invalid value' in Chocolate. '500' gives 500 and passes.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            TS_BALANCE_CELL AS ERROR_CELL, " +
                                "            'TS_BALANCE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  TS_BALANCE      <> '' " +
                                "    AND    VAL(TS_BALANCE) < 0 " +
                                "    AND    TS_BALANCE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                     WHERE  ERR_SHEET = '" + strFormName + "')";
                        // TS_BALANCE cells that pass both rules are later read with VAL in the
                        // INCOME_CHARGEABLE subtraction rule.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========US_16_EA_CELL
                    //=== Invalid Value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  US_16_EA <> '' " +
                             "AND    ISNUMERIC(US_16_EA) = 0 " +
                             "AND    US_16_EA_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                             WHERE ERR_SHEET = '" + strFormName + "')";
                    // US_16_EA is optional and is checked the same way as TS_BALANCE: a non-blank
                    // value must be numeric and not negative.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Text in US_16_EA is written in SpringGreen here. The cell is then skipped by
                    // the sign rule, but the aggregate rule further down still reads its value
                    // with VAL.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            US_16_EA_CELL AS ERROR_CELL, " +
                                "            'US_16_EA_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  US_16_EA <> '' " +
                                "    AND    ISNUMERIC(US_16_EA) = 0 " +
                                "    AND    US_16_EA_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                   WHERE  ERR_SHEET = '" + strFormName + "')";
                        // When this insert fails, the method returns false before any sign or sum
                        // rule for the section 16 columns runs.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Not Less than zero
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  US_16_EA      <> '' " +
                             "AND    VAL(US_16_EA) < 0 " +
                             "AND    US_16_EA_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                    // Example: '-1200' gives VAL -1200 and is counted. Blank cells are excluded by
                    // the <> '' filter, and VAL would give 0 for them anyway.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The sign error is written only when the count finds at least one negative
                    // value.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            US_16_EA_CELL AS ERROR_CELL, " +
                                "            'US_16_EA_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  US_16_EA      <> '' " +
                                "    AND    VAL(US_16_EA) < 0 " +
                                "    AND    US_16_EA_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                     WHERE  ERR_SHEET = '" + strFormName + "')";
                        // US_16_EA is now settled. The next two blocks treat US_16_TE the same way
                        // before the aggregate rule adds the two.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========US_16_TE_CELL
                    //=== Invalid Value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  US_16_TE <> '' " +
                             "AND    ISNUMERIC(US_16_TE) = 0 " +
                             "AND    US_16_TE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                             WHERE ERR_SHEET = '" + strFormName + "')";
                    // US_16_TE follows the same optional, numeric and non-negative rules as
                    // US_16_EA.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // A non-numeric US_16_TE is written here. Later rules that read it through VAL
                    // still run, because each rule excludes only its own column's cell.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            US_16_TE_CELL AS ERROR_CELL, " +
                                "            'US_16_TE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  US_16_TE <> '' " +
                                "    AND    ISNUMERIC(US_16_TE) = 0 " +
                                "    AND    US_16_TE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                   WHERE  ERR_SHEET = '" + strFormName + "')";
                        // A false result ends validation, leaving the US_16_EA errors already
                        // written.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Not Less than zero
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  US_16_TE      <> '' " +
                             "AND    VAL(US_16_TE) < 0 " +
                             "AND    US_16_TE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                    // This is the sign test for US_16_TE. Its value feeds the aggregate sum rule
                    // below, which does not check signs itself.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The insert runs only when at least one non-blank, negative US_16_TE remains
                    // unflagged.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            US_16_TE_CELL AS ERROR_CELL, " +
                                "            'US_16_TE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  US_16_TE      <> '' " +
                                "    AND    VAL(US_16_TE) < 0 " +
                                "    AND    US_16_TE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                     WHERE  ERR_SHEET = '" + strFormName + "')";
                        // After this, both parts of the section 16 aggregate have been checked,
                        // and the aggregate itself is checked next.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========US_16_AGGREGATE_CELL
                    //=== Invalid Value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  US_16_AGGREGATE <> '' " +
                             "AND    ISNUMERIC(US_16_AGGREGATE) = 0 " +
                             "AND    US_16_AGGREGATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                          WHERE  ERR_SHEET = '" + strFormName + "')";
                    // The aggregate is checked for text first, so the sum rule below only compares
                    // cells holding numbers or blanks.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The gate keeps the numeric insert from running when every aggregate cell is
                    // blank or numeric.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            US_16_AGGREGATE_CELL AS ERROR_CELL, " +
                                "            'US_16_AGGREGATE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  US_16_AGGREGATE <> '' " +
                                "    AND    ISNUMERIC(US_16_AGGREGATE) = 0 " +
                                "    AND    US_16_AGGREGATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                          WHERE  ERR_SHEET = '" + strFormName + "')";
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //=== Should be Equal US_16_EA+US_16_TE
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  VAL(US_16_EA) + VAL(US_16_TE)  <> VAL(US_16_AGGREGATE) " +
                             "AND    US_16_AGGREGATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                          WHERE ERR_SHEET = '" + strFormName + "')";
                    // VAL turns a blank into 0, so a missing part counts as zero. Example:
                    // US_16_EA of 2500 with US_16_TE blank requires US_16_AGGREGATE to be 2500.
                    // This rule has no blank filter, so a blank aggregate next to non-zero parts
                    // is flagged. The numeric rule runs first, so text in the aggregate cell is
                    // reported as non-numeric instead.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: US_16_EA 1500 and US_16_TE 1000 require an aggregate of 2500. An
                    // aggregate of 2400 is counted, and so is a blank aggregate, because VAL of
                    // the blank is 0 and 0 is not 2500.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            US_16_AGGREGATE_CELL AS ERROR_CELL, " +
                                "            'US_16_AGGREGATE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  VAL(US_16_EA) + VAL(US_16_TE) <> VAL(US_16_AGGREGATE) " +
                                "    AND    US_16_AGGREGATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // A mismatch written here does not stop later rules from reading this
                        // column. The INCOME_CHARGEABLE rule below still uses VAL(US_16_AGGREGATE)
                        // exactly as entered.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========INCOME_CHARGEABLE_CELL
                    //=== Invalid Value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  INCOME_CHARGEABLE           <> '' " +
                             "AND    ISNUMERIC(INCOME_CHARGEABLE) = 0 " +
                             "AND    INCOME_CHARGEABLE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                     WHERE  ERR_SHEET = '" + strFormName + "')";
                    // INCOME_CHARGEABLE is tested for text before the subtraction rule below,
                    // which then skips any cell flagged here.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The count ignores blank cells, so an empty INCOME_CHARGEABLE reaches the
                    // subtraction rule and counts there as 0.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            INCOME_CHARGEABLE_CELL AS ERROR_CELL, " +
                                "            'INCOME_CHARGEABLE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  ISNUMERIC(INCOME_CHARGEABLE) = 0 " +
                                "    AND    INCOME_CHARGEABLE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                     WHERE  ERR_SHEET = '" + strFormName + "')";
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== TS_BALANCE - US_16_AGGREGATE = INCOME_CHARGEABLE
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  VAL(TS_BALANCE) - VAL(US_16_AGGREGATE)  <> VAL(INCOME_CHARGEABLE) " +
                             "AND    INCOME_CHARGEABLE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                                WHERE ERR_SHEET = '" + strFormName + "')";
                    // INCOME_CHARGEABLE must equal TS_BALANCE minus US_16_AGGREGATE, with blanks
                    // counting as 0. Example: 600000 − 2500 = 597500.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example with a blank aggregate: TS_BALANCE 600000 and US_16_AGGREGATE blank
                    // require INCOME_CHARGEABLE to be 600000. The entry 597500 would be counted.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            INCOME_CHARGEABLE_CELL AS ERROR_CELL, " +
                                "            'INCOME_CHARGEABLE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  VAL(TS_BALANCE) - VAL(US_16_AGGREGATE)  <> VAL(INCOME_CHARGEABLE) " +
                                "    AND    INCOME_CHARGEABLE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // INCOME_CHARGEABLE is read again by the gross total rule, which runs
                        // whether or not an error was written here.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========AIS_Total_CELL
                    //=== Invalid Value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  AIS_Total <> '' " +
                             "AND    ISNUMERIC(AIS_Total) = 0 " +
                             "AND    AIS_Total_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                     WHERE  ERR_SHEET = '" + strFormName + "')";
                    // AIS_Total is optional. It has only a numeric rule; it may be negative, and a
                    // blank counts as 0 in the gross total.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // AIS_Total has no sign rule, so '-2500' passes both here and in the gross
                    // total sum.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            AIS_Total_CELL AS ERROR_CELL, " +
                                "            'AIS_Total_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  AIS_Total <> '' " +
                                "    AND    ISNUMERIC(AIS_Total) = 0 " +
                                "    AND    AIS_Total_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                          WHERE  ERR_SHEET = '" + strFormName + "')";
                        // After this insert, AIS_Total has no further rule of its own. It is only
                        // read by the gross total rule.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========GROSS_TOTAL_INCOME_CELL
                    //=== Invalid Value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  GROSS_TOTAL_INCOME           <> '' " +
                             "AND    ISNUMERIC(GROSS_TOTAL_INCOME) = 0 " +
                             "AND    GROSS_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                     WHERE  ERR_SHEET = '" + strFormName + "')";
                    // Runs before the gross total sum rule so that a non-numeric gross figure is
                    // reported as such and not as a wrong sum.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The count skips blank gross totals, which then reach the sum rule as 0.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            GROSS_TOTAL_INCOME_CELL AS ERROR_CELL, " +
                                "            'GROSS_TOTAL_INCOME_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  ISNUMERIC(GROSS_TOTAL_INCOME) = 0 " +
                                "    AND    GROSS_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                     WHERE  ERR_SHEET = '" + strFormName + "')";
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== INCOME_CHARGEABLE + AIS_Total = GROSS_TOTAL_INCOME
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  (VAL(INCOME_CHARGEABLE) + VAL(AIS_Total)) <> VAL(GROSS_TOTAL_INCOME) " +
                             "AND    GROSS_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                                WHERE ERR_SHEET = '" + strFormName + "')";
                    // GROSS_TOTAL_INCOME must equal INCOME_CHARGEABLE plus AIS_Total, with blanks
                    // counting as 0. Example: 597500 + 12000 = 609500.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // AIS_Total may be negative, so INCOME_CHARGEABLE 597500 with AIS_Total -2500
                    // requires a GROSS_TOTAL_INCOME of 595000.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            GROSS_TOTAL_INCOME_CELL AS ERROR_CELL, " +
                                "            'GROSS_TOTAL_INCOME_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  (VAL(INCOME_CHARGEABLE) + VAL(AIS_Total)) <> VAL(GROSS_TOTAL_INCOME) " +
                                "    AND    GROSS_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // GROSS_TOTAL_INCOME is read again in the TOTAL_INCOME subtraction rule.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========CVIA_SEC80CCE_TOTAL_DED_AMOUNT_CELL
                    //=== Invalid Value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  CVIA_SEC80CCE_TOTAL_DED_AMOUNT <> '' " +
                             "AND    ISNUMERIC(CVIA_SEC80CCE_TOTAL_DED_AMOUNT) = 0 " +
                             "AND    CVIA_SEC80CCE_TOTAL_DED_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                     WHERE  ERR_SHEET = '" + strFormName + "')";
                    // The chapter VI-A columns each get numeric and sign rules before their sum is
                    // checked against CVIA_DED_TOTAL.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            CVIA_SEC80CCE_TOTAL_DED_AMOUNT_CELL AS ERROR_CELL, " +
                                "            'CVIA_SEC80CCE_TOTAL_DED_AMOUNT_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  CVIA_SEC80CCE_TOTAL_DED_AMOUNT <> '' " +
                                "    AND    ISNUMERIC(CVIA_SEC80CCE_TOTAL_DED_AMOUNT) = 0 " +
                                "    AND    CVIA_SEC80CCE_TOTAL_DED_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                          WHERE  ERR_SHEET = '" + strFormName + "')";
                        // A false return here skips every remaining salary rule, including the
                        // 80CCF branch chosen by the financial year.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Not Less than zero
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  CVIA_SEC80CCE_TOTAL_DED_AMOUNT      <> '' " +
                             "AND    VAL(CVIA_SEC80CCE_TOTAL_DED_AMOUNT) < 0 " +
                             "AND    CVIA_SEC80CCE_TOTAL_DED_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                                        WHERE ERR_SHEET = '" + strFormName + "')";
                    // A negative 80CCE amount is flagged. Blanks pass and count as 0 in
                    // CVIA_DED_TOTAL.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: '-100' is counted, while '0' and '150000' pass.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            CVIA_SEC80CCE_TOTAL_DED_AMOUNT_CELL AS ERROR_CELL, " +
                                "            'CVIA_SEC80CCE_TOTAL_DED_AMOUNT_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  CVIA_SEC80CCE_TOTAL_DED_AMOUNT      <> '' " +
                                "    AND    VAL(CVIA_SEC80CCE_TOTAL_DED_AMOUNT) < 0 " +
                                "    AND    CVIA_SEC80CCE_TOTAL_DED_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                                        WHERE  ERR_SHEET = '" + strFormName + "')";
                        // The 80CCE amount is read again in the CVIA_DED_TOTAL sum rule.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========CVIA_SEC80CCF_DED_AMOUNT_CELL
                    // The item data stored with the selected financial year decides how
                    // CVIA_SEC80CCF_DED_AMOUNT is checked. Below 6, any positive number is
                    // rejected. From 6 on, the column is treated like the other deduction amounts:
                    // it must be numeric and not negative.
                    if (System.Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 6)
                    {
                        //=== Invalid Value
                        //===== Numeric Check
                        strSQL = "SELECT COUNT(*) " +
                                 "FROM   TEMP_SALARY_DETAILS " +
                                 "WHERE  CVIA_SEC80CCF_DED_AMOUNT <> '' " +
                                 "AND    ISNUMERIC(CVIA_SEC80CCF_DED_AMOUNT) = 0 " +
                                 "AND    CVIA_SEC80CCF_DED_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                 "                                          WHERE  ERR_SHEET = '" + strFormName + "')";
                        // In this branch a non-numeric 80CCF value is written as 'Invalid value'
                        // in Chocolate, not as 'should be Numeric' in SpringGreen as in the other
                        // branch.
                        lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                        // The insert runs only when the count finds non-blank, non-numeric 80CCF
                        // text.
                        if (lngRowCount > 0)
                        {
                            strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                    "    SELECT 'Invalid value', " +
                                    "            CVIA_SEC80CCF_DED_AMOUNT_CELL AS ERROR_CELL, " +
                                    "            'CVIA_SEC80CCF_DED_AMOUNT_CELL', " +
                                    "            '" + strFormName + "', " +
                                    "            'Chocolate', " +
                                    "            '" + strFormNo + "' " +
                                    "    FROM   TEMP_SALARY_DETAILS " +
                                    "    WHERE  CVIA_SEC80CCF_DED_AMOUNT <> ''  " +
                                    "    AND    ISNUMERIC(CVIA_SEC80CCF_DED_AMOUNT) = 0 " +
                                    "    AND    CVIA_SEC80CCF_DED_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                    "                                           WHERE  ERR_SHEET = '" + strFormName + "')";
                            // A failed insert returns false before the positive-value rule runs.
                            if (!dmlService.J_ExecSql(strSQL)) return false;
                        }
                        //===== Not greater than zero
                        strSQL = "SELECT COUNT(*) " +
                                 "FROM   TEMP_SALARY_DETAILS " +
                                 "WHERE  VAL(CVIA_SEC80CCF_DED_AMOUNT) > 0 " +
                                 "AND    ISNUMERIC(CVIA_SEC80CCF_DED_AMOUNT) = -1 " +
                                 "AND    CVIA_SEC80CCF_DED_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                 "                                           WHERE  ERR_SHEET = '" + strFormName + "')";
                        // The code treats -1 as the true result of ISNUMERIC. Non-numeric text was
                        // already flagged by the previous rule and is excluded here. Example:
                        // '1000' is flagged, while '0' and a blank pass.
                        lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                        // A blank 80CCF is not counted: it is not numeric, so the ISNUMERIC = -1
                        // test fails. A value of '0' is numeric, but VAL gives 0, which is not
                        // above 0.
                        if (lngRowCount > 0)
                        {
                            // This writes the same error type and colour as the numeric rule
                            // above, so in this branch the user sees one kind of message for both
                            // text and positive amounts.
                            strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                    "    SELECT 'Invalid value', " +
                                    "            CVIA_SEC80CCF_DED_AMOUNT_CELL AS ERROR_CELL, " +
                                    "            'CVIA_SEC80CCF_DED_AMOUNT_CELL', " +
                                    "            '" + strFormName + "', " +
                                    "            'Chocolate', " +
                                    "            '" + strFormNo + "' " +
                                    "    FROM   TEMP_SALARY_DETAILS " +
                                    "    WHERE  VAL(CVIA_SEC80CCF_DED_AMOUNT) > 0  " +
                                    "    AND    ISNUMERIC(CVIA_SEC80CCF_DED_AMOUNT) = -1 " +
                                    "    AND    CVIA_SEC80CCF_DED_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                    "                                          WHERE  ERR_SHEET = '" + strFormName + "')";
                            // A value flagged here is still added by VAL in the CVIA_DED_TOTAL
                            // rule below.
                            if (!dmlService.J_ExecSql(strSQL)) return false;
                        }
                    }
                    else
                    {
                        //=== Invalid Value
                        //===== Numeric Check
                        strSQL = "SELECT COUNT(*) " +
                                 "FROM   TEMP_SALARY_DETAILS " +
                                 "WHERE  CVIA_SEC80CCF_DED_AMOUNT <> '' " +
                                 "AND    ISNUMERIC(CVIA_SEC80CCF_DED_AMOUNT) = 0 " +
                                 "AND    CVIA_SEC80CCF_DED_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                 "                                          WHERE  ERR_SHEET = '" + strFormName + "')";
                        // From item data 6 onward, the numeric rule uses the same 'should be
                        // Numeric' type and SpringGreen colour as the other amount columns.
                        lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                        if (lngRowCount > 0)
                        {
                            strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                    "    SELECT 'should be Numeric', " +
                                    "            CVIA_SEC80CCF_DED_AMOUNT_CELL AS ERROR_CELL, " +
                                    "            'CVIA_SEC80CCF_DED_AMOUNT_CELL', " +
                                    "            '" + strFormName + "', " +
                                    "            'SpringGreen', " +
                                    "            '" + strFormNo + "' " +
                                    "    FROM   TEMP_SALARY_DETAILS " +
                                    "    WHERE  CVIA_SEC80CCF_DED_AMOUNT <> ''  " +
                                    "    AND    ISNUMERIC(CVIA_SEC80CCF_DED_AMOUNT) = 0 " +
                                    "    AND    CVIA_SEC80CCF_DED_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                    "                                           WHERE  ERR_SHEET = '" + strFormName + "')";
                            // After this insert, only non-blank numeric 80CCF cells are left for
                            // the sign rule.
                            if (!dmlService.J_ExecSql(strSQL)) return false;
                        }
                        //===== Not Less than zero
                        strSQL = "SELECT COUNT(*) " +
                                 "FROM   TEMP_SALARY_DETAILS " +
                                 "WHERE  CVIA_SEC80CCF_DED_AMOUNT      <> '' " +
                                 "AND    VAL(CVIA_SEC80CCF_DED_AMOUNT) < 0 " +
                                 "AND    CVIA_SEC80CCF_DED_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                 "                                                   WHERE ERR_SHEET = '" + strFormName + "')";
                        // From the item-data value of 6 onward, 80CCF may hold any non-negative
                        // amount, and it is added into CVIA_DED_TOTAL like the other deduction
                        // columns.
                        lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                        // Example: '-50000' is counted, while '50000' passes.
                        if (lngRowCount > 0)
                        {
                            strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                    "    SELECT 'Invalid value', " +
                                    "            CVIA_SEC80CCF_DED_AMOUNT_CELL AS ERROR_CELL, " +
                                    "            'CVIA_SEC80CCF_DED_AMOUNT_CELL', " +
                                    "            '" + strFormName + "', " +
                                    "            'Chocolate', " +
                                    "            '" + strFormNo + "' " +
                                    "    FROM   TEMP_SALARY_DETAILS " +
                                    "    WHERE  CVIA_SEC80CCF_DED_AMOUNT      <> '' " +
                                    "    AND    VAL(CVIA_SEC80CCF_DED_AMOUNT) < 0 " +
                                    "    AND    CVIA_SEC80CCF_DED_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                    "                                                   WHERE ERR_SHEET = '" + strFormName + "')";
                            // Both branches end here, and the same CVIA_OTH_DED_TOTAL rules follow
                            // whatever the year.
                            if (!dmlService.J_ExecSql(strSQL)) return false;
                        }
                    }

                    #endregion
                    #region '========CVIA_OTH_DED_TOTAL_CELL
                    //=== Invalid Value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  CVIA_OTH_DED_TOTAL <> '' " +
                             "AND    ISNUMERIC(CVIA_OTH_DED_TOTAL) = 0 " +
                             "AND    CVIA_OTH_DED_TOTAL_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                          WHERE  ERR_SHEET = '" + strFormName + "')";
                    // Other deductions are optional. A blank cell passes and counts as 0 in the
                    // total.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            CVIA_OTH_DED_TOTAL_CELL AS ERROR_CELL, " +
                                "            'CVIA_OTH_DED_TOTAL_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  CVIA_OTH_DED_TOTAL <> '' " +
                                "    AND    ISNUMERIC(CVIA_OTH_DED_TOTAL) = 0 " +
                                "    AND    CVIA_OTH_DED_TOTAL_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                          WHERE  ERR_SHEET = '" + strFormName + "')";
                        // A false result here stops validation before the sign rule for this
                        // column.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Not Less than zero
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  CVIA_OTH_DED_TOTAL      <> '' " +
                             "AND    VAL(CVIA_OTH_DED_TOTAL) < 0 " +
                             "AND    CVIA_OTH_DED_TOTAL_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                             WHERE ERR_SHEET = '" + strFormName + "')";
                    // A negative figure for other deductions is flagged; a blank passes and counts
                    // as 0 in the deduction total.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The sign insert runs only when at least one non-blank negative value remains
                    // unflagged.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            CVIA_OTH_DED_TOTAL_CELL AS ERROR_CELL, " +
                                "            'CVIA_OTH_DED_TOTAL_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  CVIA_OTH_DED_TOTAL      <> '' " +
                                "    AND    VAL(CVIA_OTH_DED_TOTAL) < 0 " +
                                "    AND    CVIA_OTH_DED_TOTAL_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                             WHERE ERR_SHEET = '" + strFormName + "')";
                        // All three parts of CVIA_DED_TOTAL have now been checked on their own.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========CVIA_DED_TOTAL_CELL
                    //=== Invalid Value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  CVIA_DED_TOTAL <> '' " +
                             "AND    ISNUMERIC(CVIA_DED_TOTAL) = 0 " +
                             "AND    CVIA_DED_TOTAL_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                          WHERE  ERR_SHEET = '" + strFormName + "')";
                    // CVIA_DED_TOTAL is tested for text first, so the sum rule below compares only
                    // numeric or blank cells.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The insert runs only for non-blank text in CVIA_DED_TOTAL.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            CVIA_DED_TOTAL_CELL AS ERROR_CELL, " +
                                "            'CVIA_DED_TOTAL_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  CVIA_DED_TOTAL <> '' " +
                                "    AND    ISNUMERIC(CVIA_DED_TOTAL) = 0 " +
                                "    AND    CVIA_DED_TOTAL_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                          WHERE  ERR_SHEET = '" + strFormName + "')";
                        // The failing CVIA_DED_TOTAL cells are now in TEMP_ERR_VALIDATION, so the
                        // sum rule below skips them.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== CVIA_SEC80CCE_TOTAL_DED_AMOUNT + CVIA_SEC80CCF_DED_AMOUNT + CVIA_OTH_DED_TOTAL = CVIA_DED_TOTAL
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  (VAL(CVIA_SEC80CCE_TOTAL_DED_AMOUNT) + VAL(CVIA_SEC80CCF_DED_AMOUNT)  + VAL(CVIA_OTH_DED_TOTAL)) <> VAL(CVIA_DED_TOTAL) " +
                             "AND    CVIA_DED_TOTAL_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                        WHERE ERR_SHEET = '" + strFormName + "')";
                    // CVIA_DED_TOTAL must equal the 80CCE, 80CCF and other deduction amounts added
                    // together, with blanks counting as 0. Example: 100000 + 0 + 50000 = 150000.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example with a negative part already reported: 80CCE 100000, 80CCF blank and
                    // other deductions -20000 still sum to 80000 here, so the total must read
                    // 80000 to pass. The earlier sign error does not change this sum.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            CVIA_DED_TOTAL_CELL AS ERROR_CELL, " +
                                "            'CVIA_DED_TOTAL_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS  " +
                                "    WHERE  VAL(CVIA_SEC80CCE_TOTAL_DED_AMOUNT) + VAL(CVIA_SEC80CCF_DED_AMOUNT)  + VAL(CVIA_OTH_DED_TOTAL) <> VAL(CVIA_DED_TOTAL) " +
                                "    AND    CVIA_DED_TOTAL_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                        WHERE ERR_SHEET = '" + strFormName + "')";
                        // CVIA_DED_TOTAL is read again by the TOTAL_INCOME subtraction rule.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========TOTAL_INCOME_CELL
                    //=== Invalid Value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  TOTAL_INCOME <> '' " +
                             "AND    ISNUMERIC(TOTAL_INCOME) = 0 " +
                             "AND    TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE  ERR_SHEET = '" + strFormName + "')";
                    // TOTAL_INCOME is tested for text before the subtraction rule below.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The count excludes blanks, so a blank TOTAL_INCOME reaches the subtraction
                    // rule below as 0.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            TOTAL_INCOME_CELL AS ERROR_CELL, " +
                                "            'TOTAL_INCOME_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  ISNUMERIC(TOTAL_INCOME) = 0 " +
                                "    AND    TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                     WHERE  ERR_SHEET = '" + strFormName + "')";
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== GROSS_TOTAL_INCOME - CVIA_DED_TOTAL = TOTAL_INCOME
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  VAL(GROSS_TOTAL_INCOME) - VAL(CVIA_DED_TOTAL) <> VAL(TOTAL_INCOME) " +
                             "AND    TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                       WHERE ERR_SHEET = '" + strFormName + "')";
                    // TOTAL_INCOME must equal GROSS_TOTAL_INCOME minus CVIA_DED_TOTAL. Example:
                    // 609500 − 150000 = 459500.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example with a blank deduction total: GROSS_TOTAL_INCOME 609500 and
                    // CVIA_DED_TOTAL blank require TOTAL_INCOME 609500.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            TOTAL_INCOME_CELL AS ERROR_CELL, " +
                                "            'TOTAL_INCOME_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  VAL(GROSS_TOTAL_INCOME) - VAL(CVIA_DED_TOTAL) <> VAL(TOTAL_INCOME) " +
                                "    AND    TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                       WHERE ERR_SHEET = '" + strFormName + "')";
                        // TOTAL_INCOME is now the upper bound for the tax, surcharge, cess, relief
                        // and payable rules that follow.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========TAX_TOTAL_INCOME_CELL
                    //=== Invalid Value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  TAX_TOTAL_INCOME <> '' " +
                             "AND    ISNUMERIC(TAX_TOTAL_INCOME) = 0 " +
                             "AND    TAX_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                          WHERE  ERR_SHEET = '" + strFormName + "')";
                    // The three tax components, TAX_TOTAL_INCOME, SCHG_TOTAL_INCOME and
                    // ECESS_TOTAL_INCOME, each go through numeric, sign and cap rules in that
                    // order.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            TAX_TOTAL_INCOME_CELL AS ERROR_CELL, " +
                                "            'TAX_TOTAL_INCOME_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  TAX_TOTAL_INCOME <> '' " +
                                "    AND    ISNUMERIC(TAX_TOTAL_INCOME) = 0 " +
                                "    AND    TAX_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                          WHERE  ERR_SHEET = '" + strFormName + "')";
                        // After this insert, only numeric or blank tax figures remain for the sign
                        // rule.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Not Less than zero
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  TAX_TOTAL_INCOME      <> '' " +
                             "AND    VAL(TAX_TOTAL_INCOME) < 0 " +
                             "AND    TAX_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                    // The tax on total income may be blank, but a filled value may not be
                    // negative.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: '-10' is counted and written as 'Invalid value' in Chocolate.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            TAX_TOTAL_INCOME_CELL AS ERROR_CELL, " +
                                "            'TAX_TOTAL_INCOME_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  TAX_TOTAL_INCOME      <> '' " +
                                "    AND    VAL(TAX_TOTAL_INCOME) < 0 " +
                                "    AND    TAX_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Less than equal to Total Income
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  TAX_TOTAL_INCOME      <> '' " +
                             "AND    VAL(TAX_TOTAL_INCOME) > VAL(TOTAL_INCOME)" +
                             "AND    TAX_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                    // This runs after the sign rule, so a negative amount has already been
                    // reported and is excluded here. A blank tax figure is skipped.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: with TOTAL_INCOME 459500, a tax of 45000 passes and a tax of 460000
                    // is counted. A blank TOTAL_INCOME gives VAL 0, so any positive tax is counted
                    // then.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            TAX_TOTAL_INCOME_CELL AS ERROR_CELL, " +
                                "            'TAX_TOTAL_INCOME_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  TAX_TOTAL_INCOME      <> '' " +
                                "    AND    VAL(TAX_TOTAL_INCOME) > VAL(TOTAL_INCOME)" +
                                "    AND    TAX_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                        // The tax figure is read again by the TAX_PAYABLE sum rule, whether or not
                        // it was flagged here.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========SCHG_TOTAL_INCOME_CELL
                    //=== Invalid Value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  SCHG_TOTAL_INCOME <> '' " +
                             "AND    ISNUMERIC(SCHG_TOTAL_INCOME) = 0 " +
                             "AND    SCHG_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                           WHERE  ERR_SHEET = '" + strFormName + "')";
                    // Surcharge is optional. A blank passes here and counts as 0 in the payable
                    // sum.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            SCHG_TOTAL_INCOME_CELL AS ERROR_CELL, " +
                                "            'SCHG_TOTAL_INCOME_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  SCHG_TOTAL_INCOME <> '' " +
                                "    AND    ISNUMERIC(SCHG_TOTAL_INCOME) = 0 " +
                                "    AND    SCHG_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                           WHERE  ERR_SHEET = '" + strFormName + "')";
                        // A false result ends validation before the surcharge sign rule.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Not less than zero
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  SCHG_TOTAL_INCOME      <> '' " +
                             "AND    VAL(SCHG_TOTAL_INCOME) < 0 " +
                             "AND    SCHG_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                              WHERE ERR_SHEET = '" + strFormName + "')";
                    // Example: '-1' is counted, while '0' and a blank pass.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            SCHG_TOTAL_INCOME_CELL AS ERROR_CELL, " +
                                "            'SCHG_TOTAL_INCOME_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  SCHG_TOTAL_INCOME      <> '' " +
                                "    AND    VAL(SCHG_TOTAL_INCOME) < 0 " +
                                "    AND    SCHG_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                              WHERE ERR_SHEET = '" + strFormName + "')";
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Less than equal to total income
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  VAL(SCHG_TOTAL_INCOME) > VAL(TOTAL_INCOME) " +
                             "AND    SCHG_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                              WHERE ERR_SHEET = '" + strFormName + "')";
                    // This rule has no blank filter. VAL of a blank is 0, which exceeds
                    // TOTAL_INCOME only when TOTAL_INCOME is negative.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: with TOTAL_INCOME 459500, a surcharge of 500000 is counted and a
                    // surcharge of 0 passes.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            SCHG_TOTAL_INCOME_CELL AS ERROR_CELL, " +
                                "            'SCHG_TOTAL_INCOME_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  VAL(SCHG_TOTAL_INCOME) > VAL(TOTAL_INCOME)" +
                                "    AND    SCHG_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                              WHERE ERR_SHEET = '" + strFormName + "')";
                        // Surcharge feeds the TAX_PAYABLE sum together with tax and cess.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========ECESS_TOTAL_INCOME_CELL
                    //=== Invalid Value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  ECESS_TOTAL_INCOME <> '' " +
                             "AND    ISNUMERIC(ECESS_TOTAL_INCOME) = 0 " +
                             "AND    ECESS_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                           WHERE  ERR_SHEET = '" + strFormName + "')";
                    // Education cess has the same numeric, sign and cap rules as surcharge.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            ECESS_TOTAL_INCOME_CELL AS ERROR_CELL, " +
                                "            'ECESS_TOTAL_INCOME_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  ECESS_TOTAL_INCOME <> '' " +
                                "    AND    ISNUMERIC(ECESS_TOTAL_INCOME) = 0 " +
                                "    AND    ECESS_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                           WHERE  ERR_SHEET = '" + strFormName + "')";
                        // After this insert, only blank or numeric cess values move on.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Not less than zero
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  ECESS_TOTAL_INCOME      <> '' " +
                             "AND    VAL(ECESS_TOTAL_INCOME) < 0 " +
                             "AND    ECESS_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                              WHERE ERR_SHEET = '" + strFormName + "')";
                    // Example: '-1800' is counted, while '1800' passes.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            ECESS_TOTAL_INCOME_CELL AS ERROR_CELL, " +
                                "            'ECESS_TOTAL_INCOME_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  ECESS_TOTAL_INCOME      <> '' " +
                                "    AND    VAL(ECESS_TOTAL_INCOME) < 0 " +
                                "    AND    ECESS_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                              WHERE ERR_SHEET = '" + strFormName + "')";
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Less than equal to total income
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  VAL(ECESS_TOTAL_INCOME) > VAL(TOTAL_INCOME) " +
                             "AND    ECESS_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                              WHERE ERR_SHEET = '" + strFormName + "')";
                    // Education cess may not exceed TOTAL_INCOME. A blank cess counts as 0, as
                    // with surcharge.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The insert writes 'Invalid value' in Chocolate for any cess above
                    // TOTAL_INCOME.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            ECESS_TOTAL_INCOME_CELL AS ERROR_CELL, " +
                                "            'ECESS_TOTAL_INCOME_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  VAL(ECESS_TOTAL_INCOME) > VAL(TOTAL_INCOME)" +
                                "    AND    ECESS_TOTAL_INCOME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                              WHERE ERR_SHEET = '" + strFormName + "')";
                        // Cess is then added into the TAX_PAYABLE sum rule.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========US_89_LESS_CELL
                    //=== Invalid Value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  US_89_LESS <> '' " +
                             "AND    ISNUMERIC(US_89_LESS) = 0 " +
                             "AND    US_89_LESS_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE  ERR_SHEET = '" + strFormName + "')";
                    // The relief column gets numeric, sign and cap rules before it is subtracted
                    // in the payable sum.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            US_89_LESS_CELL AS ERROR_CELL, " +
                                "            'US_89_LESS_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  US_89_LESS <> '' " +
                                "    AND    ISNUMERIC(US_89_LESS) = 0 " +
                                "    AND    US_89_LESS_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                           WHERE  ERR_SHEET = '" + strFormName + "')";
                        // After this insert, a text relief is no longer tested by this column's
                        // sign and cap rules.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Not less than zero
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  US_89_LESS      <> '' " +
                             "AND    VAL(US_89_LESS) < 0 " +
                             "AND    US_89_LESS_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                    // Example: '-500' is counted, while '500' passes.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            US_89_LESS_CELL AS ERROR_CELL, " +
                                "            'US_89_LESS_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  US_89_LESS      <> '' " +
                                "    AND    VAL(US_89_LESS) < 0 " +
                                "    AND    US_89_LESS_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                     WHERE ERR_SHEET = '" + strFormName + "')";
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Less than equal to total income
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  VAL(US_89_LESS) > VAL(TOTAL_INCOME) " +
                             "AND    US_89_LESS_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                     WHERE ERR_SHEET = '" + strFormName + "')";
                    // US_89_LESS is capped at TOTAL_INCOME the same way. It is subtracted, not
                    // added, in the TAX_PAYABLE rule below.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: with TOTAL_INCOME 459500, a relief of 500 passes and a relief of
                    // 500000 is counted.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            US_89_LESS_CELL AS ERROR_CELL, " +
                                "            'US_89_LESS_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  VAL(US_89_LESS) > VAL(TOTAL_INCOME) " +
                                "    AND    US_89_LESS_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                     WHERE ERR_SHEET = '" + strFormName + "')";
                        // TAX_PAYABLE is checked next: numeric, then sign, then cap, then the sum
                        // of the four columns above.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========TAX_PAYABLE_CELL
                    //=== Invalid Value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  TAX_PAYABLE <> '' " +
                             "AND    ISNUMERIC(TAX_PAYABLE) = 0 " +
                             "AND    TAX_PAYABLE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE  ERR_SHEET = '" + strFormName + "')";
                    // A blank TAX_PAYABLE passes here and is read as 0 in the later comparisons.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            TAX_PAYABLE_CELL AS ERROR_CELL, " +
                                "            'TAX_PAYABLE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  TAX_PAYABLE <> '' " +
                                "    AND    ISNUMERIC(TAX_PAYABLE) = 0 " +
                                "    AND    TAX_PAYABLE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                           WHERE  ERR_SHEET = '" + strFormName + "')";
                        // A false result ends validation before the payable sign rule.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Not less than zero
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  TAX_PAYABLE      <> '' " +
                             "AND    VAL(TAX_PAYABLE) < 0 " +
                             "AND    TAX_PAYABLE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                    // A negative TAX_PAYABLE is flagged before the cap and sum rules run, so those
                    // rules skip that cell.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            TAX_PAYABLE_CELL AS ERROR_CELL, " +
                                "            'TAX_PAYABLE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  TAX_PAYABLE      <> '' " +
                                "    AND    VAL(TAX_PAYABLE) < 0 " +
                                "    AND    TAX_PAYABLE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Less than equal to total income
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  VAL(TAX_PAYABLE) > VAL(TOTAL_INCOME) " +
                             "AND    TAX_PAYABLE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                    // TAX_PAYABLE may not exceed TOTAL_INCOME; equality passes.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: with TOTAL_INCOME 459500, a payable of 46300 passes and a payable
                    // of 500000 is counted.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            TAX_PAYABLE_CELL AS ERROR_CELL, " +
                                "            'TAX_PAYABLE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  VAL(TAX_PAYABLE) > VAL(TOTAL_INCOME)" +
                                "    AND    TAX_PAYABLE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== All value should be equal
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  VAL(TAX_PAYABLE) <> (VAL(TAX_TOTAL_INCOME) + VAL(SCHG_TOTAL_INCOME) + VAL(ECESS_TOTAL_INCOME) - VAL(US_89_LESS)) " +
                             "AND    TAX_PAYABLE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                     WHERE ERR_SHEET = '" + strFormName + "')";
                    // TAX_PAYABLE must equal the tax, surcharge and cess added together, less the
                    // US_89_LESS relief, with blanks counting as 0. Example: 45000 + 0 + 1800 −
                    // 500 = 46300. Cells already flagged as non-numeric, negative or above total
                    // income are excluded.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // If the relief is larger than tax, surcharge and cess together, the only
                    // matching payable would be negative. The sign rule above already reports a
                    // negative payable, and any non-negative payable is counted here as a
                    // mismatch.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            TAX_PAYABLE_CELL AS ERROR_CELL, " +
                                "            'TAX_PAYABLE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  VAL(TAX_PAYABLE) <> (VAL(TAX_TOTAL_INCOME) + VAL(SCHG_TOTAL_INCOME) + VAL(ECESS_TOTAL_INCOME) - VAL(US_89_LESS)) " +
                                "    AND    TAX_PAYABLE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                     WHERE ERR_SHEET = '" + strFormName + "')";
                        // TAX_PAYABLE is read once more in the shortfall rule below.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========TOTAL_TDS_DEDUCTED_CELL
                    //=== Invalid Value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  TOTAL_TDS_DEDUCTED <> '' " +
                             "AND    ISNUMERIC(TOTAL_TDS_DEDUCTED) = 0 " +
                             "AND    TOTAL_TDS_DEDUCTED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                          WHERE  ERR_SHEET = '" + strFormName + "')";
                    // TOTAL_TDS_DEDUCTED has numeric and sign rules only. There is no cap, and no
                    // sum is checked against it.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            TOTAL_TDS_DEDUCTED_CELL AS ERROR_CELL, " +
                                "            'TOTAL_TDS_DEDUCTED_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  TOTAL_TDS_DEDUCTED <> '' " +
                                "    AND    ISNUMERIC(TOTAL_TDS_DEDUCTED) = 0 " +
                                "    AND    TOTAL_TDS_DEDUCTED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                          WHERE  ERR_SHEET = '" + strFormName + "')";
                        // After this insert, only numeric or blank TDS figures reach the sign
                        // rule.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Not less than zero
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  TOTAL_TDS_DEDUCTED      <> '' " +
                             "AND    VAL(TOTAL_TDS_DEDUCTED) < 0 " +
                             "AND    TOTAL_TDS_DEDUCTED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                             WHERE ERR_SHEET = '" + strFormName + "')";
                    // TOTAL_TDS_DEDUCTED may be blank, in which case it counts as 0 in the
                    // shortfall rule below. A filled value may not be negative.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: '-40000' is counted, while '40000' passes.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            TOTAL_TDS_DEDUCTED_CELL AS ERROR_CELL, " +
                                "            'TOTAL_TDS_DEDUCTED_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  TOTAL_TDS_DEDUCTED      <> '' " +
                                "    AND    VAL(TOTAL_TDS_DEDUCTED) < 0 " +
                                "    AND    TOTAL_TDS_DEDUCTED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                             WHERE ERR_SHEET = '" + strFormName + "')";
                        // The deducted amount is read with VAL in the shortfall rule, flagged or
                        // not.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========SHORTFALL_TAX_CELL
                    //=== Invalid Value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  SHORTFALL_TAX <> '' " +
                             "AND    ISNUMERIC(SHORTFALL_TAX) = 0 " +
                             "AND    SHORTFALL_TAX_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                          WHERE  ERR_SHEET = '" + strFormName + "')";
                    // SHORTFALL_TAX is tested for text before the subtraction rule below.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // A blank SHORTFALL_TAX passes here and counts as 0 in the subtraction, so it
                    // matches only when payable equals deducted.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            SHORTFALL_TAX_CELL AS ERROR_CELL, " +
                                "            'SHORTFALL_TAX_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS " +
                                "    WHERE  SHORTFALL_TAX <> '' " +
                                "    AND    ISNUMERIC(SHORTFALL_TAX) = 0 " +
                                "    AND    SHORTFALL_TAX_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                          WHERE  ERR_SHEET = '" + strFormName + "')";
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== SHORTFALL_TAX = TAX_PAYABLE - TOTAL_TDS_DEDUCTED
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_SALARY_DETAILS " +
                             "WHERE  VAL(SHORTFALL_TAX) <> (VAL(TAX_PAYABLE) - VAL(TOTAL_TDS_DEDUCTED)) " +
                             "AND    SHORTFALL_TAX_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                       WHERE ERR_SHEET = '" + strFormName + "')";
                    // SHORTFALL_TAX must equal TAX_PAYABLE minus TOTAL_TDS_DEDUCTED. Example:
                    // 46300 − 40000 = 6300. There is no sign rule for this column, so when more
                    // was deducted than payable the shortfall has to be entered as a negative
                    // figure: 46300 − 50000 = −3700.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The insert copies the count's WHERE clause, so the same cells are written.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            SHORTFALL_TAX_CELL AS ERROR_CELL, " +
                                "            'SHORTFALL_TAX_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_SALARY_DETAILS  " +
                                "    WHERE  VAL(SHORTFALL_TAX) <> (VAL(TAX_PAYABLE) - VAL(TOTAL_TDS_DEDUCTED)) " +
                                "    AND    SHORTFALL_TAX_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                       WHERE ERR_SHEET = '" + strFormName + "')";
                        // This is the last salary rule. Control moves on to the return true at the
                        // end of the try block.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion

                }
                #endregion
                #region '========Challan Details
                else
                {
                    // Every form other than '24Q Salary Details' comes here. The challan rules run
                    // first, then the deductee rules in the same pass.
                    strFormName = "Challan Details";
                    #region '========RUNNING_SERIAL_NO_CELL
                    //=== Mandatory check
                    //===== Blank Value
                    strSQL = "SELECT COUNT(*) " +
                            "FROM   TEMP_CHALLAN_DETAILS " +
                            "WHERE  (RUNNING_SERIAL_NO = '' " +
                            "OR     RUNNING_SERIAL_NO = '0') " +
                            "AND    RUNNING_SERIAL_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // A serial of '0' is reported as blank. The sequence rule below expects
                    // serials that run from 1 up to the row count.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The gate keeps the insert from running when no serial is blank or '0'.
                    if (lngRowCount > 0)
                    {
                        // The 'Blank/NULL value' rows written here count as serial errors, so
                        // their presence later switches off the sequence test.
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Blank/NULL value', " +
                                "             RUNNING_SERIAL_NO_CELL AS ERROR_CELL, " +
                                "             'RUNNING_SERIAL_NO_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Red', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS  " +
                                "     WHERE  (RUNNING_SERIAL_NO = '' " +
                                "     OR     RUNNING_SERIAL_NO = '0') " +
                                "     AND    RUNNING_SERIAL_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // A failed insert returns false before the numeric, duplicate and sequence
                        // rules for the running serial.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //=== Invalid value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  ISNUMERIC(RUNNING_SERIAL_NO) = 0 " +
                             "AND    RUNNING_SERIAL_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // The blank rule runs first, so an empty serial is not reported again as
                    // non-numeric.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // ISNUMERIC also accepts decimal and signed text, so a serial such as '2.0'
                    // passes this rule.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "             RUNNING_SERIAL_NO_CELL AS ERROR_CELL, " +
                                "             'RUNNING_SERIAL_NO_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'SpringGreen', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS  " +
                                "     WHERE  ISNUMERIC(RUNNING_SERIAL_NO) = 0 " +
                                "     AND    RUNNING_SERIAL_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // Non-numeric serials written here also switch off the sequence test,
                        // because that test looks for any error on RUNNING_SERIAL_NO_CELL.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Duplicate check
                    //======== Finding duplicate record
                    strSQL = "SELECT COUNT(RUNNING_SERIAL_NO)" +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "GROUP BY RUNNING_SERIAL_NO " +
                             "HAVING COUNT(RUNNING_SERIAL_NO) > 1";
                    // When any serial repeats, the grouped query returns at least one row whose
                    // count is 2 or more, so the scalar read here is above 0 and the insert runs.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The insert has no TEMP_ERR_VALIDATION filter. Serials 1, 2, 2 and 3 give two
                    // 'Duplicate Value' rows, one for each cell holding 2. A serial cell already
                    // flagged as blank can therefore also get a row here.
                    if (lngRowCount > 0)
                    {
                        //======== Archive error in err file
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Duplicate Value', " +
                                "             RUNNING_SERIAL_NO_CELL AS ERROR_CELL, " +
                                "             'RUNNING_SERIAL_NO_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'SteelBlue', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS  " +
                                "     WHERE  RUNNING_SERIAL_NO IN (SELECT RUNNING_SERIAL_NO " +
                                "                                   FROM   TEMP_CHALLAN_DETAILS " +
                                "                                   GROUP BY RUNNING_SERIAL_NO " +
                                "                                   HAVING COUNT(RUNNING_SERIAL_NO) >1)";
                        // After this insert, any duplicate leaves at least one error on
                        // RUNNING_SERIAL_NO_CELL, which skips the sequence test below.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //=== Sequence check
                    //===== If record already not exist in error queue then only compare otherwise it will display 
                    //       both Duplicate & Not in Sequence
                    strSQL = "SELECT COUNT(*)" +
                             "FROM   TEMP_ERR_VALIDATION " +
                             "WHERE ERR_COLUMN = 'RUNNING_SERIAL_NO_CELL'";
                    // The count looks only at ERR_COLUMN, across every sheet. Any blank, numeric
                    // or duplicate error on a running serial switches the sequence test off
                    // entirely.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The sequence test runs only when no running serial error exists. That keeps
                    // it from reporting 'Not in Sequence' on top of those messages.
                    if (lngRowCount == 0)
                    {
                        // lngTemp1 becomes the number of challan rows, blank rows included, as
                        // read from the temporary table.
                        strSQL = "SELECT COUNT(*) FROM TEMP_CHALLAN_DETAILS";
                        lngTemp1 = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                        // CINT makes the maximum numeric rather than textual. Compared as text,
                        // '9' sorts above '10', which would make the highest serial wrong from 10
                        // rows on.
                        strSQL = "SELECT MAX(CINT(RUNNING_SERIAL_NO)) FROM TEMP_CHALLAN_DETAILS";
                        // When this line runs, no serial is blank, '0', non-numeric or duplicated,
                        // because the gate above lets no such case through. CINT can therefore
                        // read a number from every row's serial.
                        lngTemp2 = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                        // The sequence test compares the number of challan rows with the highest
                        // serial. Serials 1, 2, 3 and 4 give a count of 4 and a maximum of 4, so
                        // they pass. Serials 1, 2, 3 and 5 give a count of 4 and a maximum of 5,
                        // so they are flagged. A gap is not tied to one row, so the insert below
                        // writes a 'Not in Sequence' row for every challan row's serial cell.
                        if (lngTemp1 != lngTemp2)
                        {
                            //======== Archive error in err file
                            strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                    "    SELECT 'Not in Sequence', " +
                                    "             RUNNING_SERIAL_NO_CELL AS ERROR_CELL, " +
                                    "             'RUNNING_SERIAL_NO_CELL', " +
                                    "             '" + strFormName + "', " +
                                    "             'Beige', " +
                                    "             '" + strFormNo + "' " +
                                    "     FROM   TEMP_CHALLAN_DETAILS ";
                            // Every challan row's serial cell is written, including cells that
                            // hold correct serials, because a gap cannot be tied to one row. A
                            // false result returns false before the section rules.
                            if (!dmlService.J_ExecSql(strSQL)) return false;
                        }
                    }
                    #endregion
                    #region '========SECTION_NAME_CELL
                    //=== Mandatory check
                    //===== Blank Value
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  SECTION_NAME = '' " +
                             "AND    SECTION_NAME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                    // SECTION_NAME is mandatory. A blank section was reported here and is excluded
                    // from the section list rule below.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The gate keeps the insert from running when every row names a section.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Blank/NULL value', " +
                                "             SECTION_NAME_CELL AS ERROR_CELL, " +
                                "             'SECTION_NAME_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Red', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS  " +
                                "     WHERE  SECTION_NAME = '' " +
                                "     AND    SECTION_NAME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // Blank sections written here are skipped by the MST_SECTION rule below.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //=== Invalid value
                    //===== Section Validation
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  SECTION_NAME NOT IN (SELECT SECTION_NO FROM MST_SECTION WHERE FORM_NAME = '" + strFormNo + "'";
                    // For 24Q, only sections of type 'NOP' count as valid. This filter is added
                    // inside the subquery, and the closing parenthesis comes in the next
                    // statement, so the two statements must stay in this order.
                    if (cmbFormNo.Text == "24Q") strSQL = strSQL + " AND SECTION_TYPE = 'NOP'";
                    // For 24Q the text reads NOT IN (SELECT … WHERE FORM_NAME = '24Q' AND
                    // SECTION_TYPE = 'NOP' ) AND …, and for every other form the extra condition
                    // is left out. The escaped form number is used inside the FORM_NAME literal.
                    strSQL = strSQL + " ) AND SECTION_NAME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                                "                 WHERE ERR_SHEET = '" + strFormName + "')";
                    // The section must appear in MST_SECTION for the selected form number,
                    // compared as stored.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: for 26Q, a section text with no matching SECTION_NO in MST_SECTION
                    // for that form is counted. For 24Q, a section that is listed but has a
                    // SECTION_TYPE other than 'NOP' is counted as well.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "             SECTION_NAME_CELL AS ERROR_CELL, " +
                                "             'SECTION_NAME_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Chocolate', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  SECTION_NAME NOT IN (SELECT SECTION_NO FROM MST_SECTION WHERE FORM_NAME = '" + strFormNo + "'";
                        // Must build the same subquery as the count above, including the 24Q
                        // filter; otherwise the count and the insert would test different section
                        // lists.
                        if (cmbFormNo.Text == "24Q") strSQL = strSQL + " AND SECTION_TYPE = 'NOP'";
                        strSQL = strSQL + " ) AND SECTION_NAME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                                "                 WHERE ERR_SHEET = '" + strFormName + "')";
                        // The section name chosen here is what the reason rules at the end join
                        // on, through CHALLAN_SERIAL_NO = RUNNING_SERIAL_NO.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========TDS_CELL
                    //=== Invalid value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  TDS <> '' " +
                             "AND    ISNUMERIC(TDS) = 0 " +
                             "AND    TDS_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                               WHERE ERR_SHEET = '" + strFormName + "')";
                    // The challan amounts TDS, surcharge, education cess, interest and others may
                    // each be blank. A filled value must be numeric.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The gate keeps the numeric insert from running when every TDS cell is blank
                    // or numeric.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "             TDS_CELL AS ERROR_CELL, " +
                                "             'TDS_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'SpringGreen', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  TDS <> '' " +
                                "     AND    ISNUMERIC(TDS) = 0 " +
                                "     AND    TDS_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                        // A false result ends validation before the surcharge rule.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========SURCHARGE _CELL
                    //=== Invalid value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  SURCHARGE <> '' " +
                             "AND    ISNUMERIC(SURCHARGE) = 0 " +
                             "AND    SURCHARGE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                    // Surcharge on the challan sheet has only a numeric rule. No sign or cap
                    // applies.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "             SURCHARGE_CELL AS ERROR_CELL, " +
                                "             'SURCHARGE_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'SpringGreen', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  SURCHARGE <> '' " +
                                "     AND    ISNUMERIC(SURCHARGE) = 0 " +
                                "     AND    SURCHARGE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                        // Challan surcharge is read again when the total deposited is compared
                        // with its parts.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========EDUCATION_CESS_CELL
                    //=== Invalid value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  EDUCATION_CESS <> '' " +
                             "AND    ISNUMERIC(EDUCATION_CESS) = 0 " +
                             "AND    EDUCATION_CESS_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                    // Education cess on the challan sheet has only a numeric rule as well.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "             EDUCATION_CESS_CELL AS ERROR_CELL, " +
                                "             'EDUCATION_CESS_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'SpringGreen', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  EDUCATION_CESS <> '' " +
                                "     AND    ISNUMERIC(EDUCATION_CESS) = 0 " +
                                "     AND    EDUCATION_CESS_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                        // A failed insert here returns false before the interest rule.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========INTEREST_CELL
                    //=== Invalid value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  INTEREST <> '' " +
                             "AND    ISNUMERIC(INTEREST) = 0 " +
                             "AND    INTEREST_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                    // Interest has a numeric rule only, and a blank passes.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "             INTEREST_CELL AS ERROR_CELL, " +
                                "             'INTEREST_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'SpringGreen', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  INTEREST <> '' " +
                                "     AND    ISNUMERIC(INTEREST) = 0 " +
                                "     AND    INTEREST_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                        // Interest is one of the five parts added together for the total
                        // deposited.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========OTHERS_CELL
                    //=== Invalid value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  OTHERS <> '' " +
                             "AND    ISNUMERIC(OTHERS) = 0 " +
                             "AND    OTHERS_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                    // The 'others' amount is the last of the five parts, with the same numeric
                    // rule.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "             OTHERS_CELL AS ERROR_CELL, " +
                                "             'OTHERS_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'SpringGreen', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  OTHERS <> '' " +
                                "     AND    ISNUMERIC(OTHERS) = 0 " +
                                "     AND    OTHERS_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                        // After this insert, each of the five parts is numeric or blank, or
                        // already flagged.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========TOTAL_TAX_DEPOSITED_CELL
                    //=== Invalid value
                    //===== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  TOTAL_TAX_DEPOSITED <> '' " +
                             "AND    ISNUMERIC(TOTAL_TAX_DEPOSITED) = 0 " +
                             "AND    TOTAL_TAX_DEPOSITED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                    // TOTAL_TAX_DEPOSITED is tested for text here. Its value also decides whether
                    // the BSR code and the challan number are required further down.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The gate keeps the insert from running when every deposited amount is
                    // numeric or blank.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "             TOTAL_TAX_DEPOSITED_CELL AS ERROR_CELL, " +
                                "             'TOTAL_TAX_DEPOSITED_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'SpringGreen', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  TOTAL_TAX_DEPOSITED <> '' " +
                                "     AND    ISNUMERIC(TOTAL_TAX_DEPOSITED) = 0 " +
                                "     AND    TOTAL_TAX_DEPOSITED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                        // A failed insert returns false before the sum, BSR code and challan
                        // number rules, which all read TOTAL_TAX_DEPOSITED.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Total = TDS + Others +  Surcharge + Education Cess + Interest
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  TDS + SURCHARGE + EDUCATION_CESS + INTEREST + OTHERS <> TOTAL_TAX_DEPOSITED " +
                             "AND    TOTAL_TAX_DEPOSITED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        // The insert adds the five parts with VAL, so a blank part counts as 0.
                        // Example: TDS 1000, surcharge blank, cess 30, interest 0 and others blank
                        // require TOTAL_TAX_DEPOSITED to be 1030.
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "             TOTAL_TAX_DEPOSITED_CELL AS ERROR_CELL, " +
                                "             'TOTAL_TAX_DEPOSITED_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Chocolate', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  VAL(TDS) + VAL(SURCHARGE) + VAL(EDUCATION_CESS) + VAL(INTEREST) + VAL(OTHERS) <> VAL(TOTAL_TAX_DEPOSITED) " +
                                "     AND    TOTAL_TAX_DEPOSITED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                        // The total deposited is read next, through VAL, in the BSR code and
                        // challan number conditions, whether or not it was flagged here.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========CHEQUE_NO_CELL
                    //=== Mandatory check
                    //===== Cheque number not allowed with book entry
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  CHEQUE_NO <> '' " +
                             "AND    BOOK_ENTRY = 'Y' " +
                             "AND    CHEQUE_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                    WHERE ERR_SHEET = '" + strFormName + "')";
                    // A cheque number must be left empty when BOOK_ENTRY is 'Y'.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: a row with BOOK_ENTRY 'Y' and cheque '123456' is counted. The same
                    // row with BOOK_ENTRY 'N' passes.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Blank/NULL value', " +
                                "             CHEQUE_NO_CELL AS ERROR_CELL, " +
                                "             'CHEQUE_NO_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Red', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  CHEQUE_NO <> '' " +
                                "     AND    BOOK_ENTRY = 'Y' " +
                                "     AND    CHEQUE_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // Cheque cells written here are skipped by the length rule below.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //=== Invalid Value
                    //Length Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  LEN(CHEQUE_NO) > 14 " +
                             "AND    CHEQUE_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // Cheque numbers of up to 14 characters pass, whatever the book-entry value.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The gate keeps the length insert from running when no cheque number is
                    // longer than 14 characters.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Length Check', " +
                                "             CHEQUE_NO_CELL AS ERROR_CELL, " +
                                "             'CHEQUE_NO_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Tan', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  LEN(CHEQUE_NO) > 14 " +
                                "     AND    CHEQUE_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // The BSR code rules that follow depend on both the deposited amount and
                        // the book-entry value.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========BSR_CODE_CELL
                    //=== Mandatory check
                    //===== Not blank if TDS deposited
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  VAL(TOTAL_TAX_DEPOSITED) > 0 " +
                             "AND    (BOOK_ENTRY = 'N' " +
                             "OR     BOOK_ENTRY = ''  ) " +
                             "AND    BSR_CODE   = ''  " +
                             "AND    BSR_CODE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // Here book entry counts as 'N' or blank. A BSR code is required only when
                    // VAL(TOTAL_TAX_DEPOSITED) > 0 and the challan is not a book entry.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: deposited 1030, book entry 'N' and BSR blank are written as
                    // 'Manadatory value' in Salmon. The same row with book entry 'Y' passes, and
                    // so does one with a deposit of 0.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Manadatory value', " +
                                "             BSR_CODE_CELL AS ERROR_CELL, " +
                                "             'BSR_CODE_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Salmon', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  VAL(TOTAL_TAX_DEPOSITED) > 0 " +
                                "     AND    (BOOK_ENTRY = 'N' " +
                                "     OR     BOOK_ENTRY = ''  ) " +
                                "     AND    BSR_CODE   = ''  " +
                                "     AND    BSR_CODE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // A required but blank BSR code is now flagged, and the length and numeric
                        // rules below skip it.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //=== Invalid Value
                    //Length Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  VAL(TOTAL_TAX_DEPOSITED) > 0 " +
                             "AND    (BOOK_ENTRY = 'N' " +
                             "OR     BOOK_ENTRY = ''  ) " +
                             "AND    LEN(BSR_CODE)   <> 7 " +
                             "AND    BSR_CODE <> ''  " +
                             "AND    BSR_CODE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // When it is required, a BSR code must have exactly 7 characters. Blank codes
                    // are left to the mandatory rule above.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: '123456', six characters, is counted, while '1234567' passes.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Length Check', " +
                                "             BSR_CODE_CELL AS ERROR_CELL, " +
                                "             'BSR_CODE_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Tan', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  VAL(TOTAL_TAX_DEPOSITED) > 0 " +
                                "     AND    (BOOK_ENTRY = 'N' " +
                                "     OR     BOOK_ENTRY = ''  ) " +
                                "     AND    LEN(BSR_CODE)   <> 7 " +
                                "     AND    BSR_CODE <> ''  " +
                                "     AND    BSR_CODE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // A code flagged for length is skipped by the numeric rule, so '12A45'
                        // gets only the 'Length Check' row.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //=== Numeric Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  VAL(TOTAL_TAX_DEPOSITED) > 0 " +
                             "AND    (BOOK_ENTRY = 'N' " +
                             "OR     BOOK_ENTRY = ''  ) " +
                             "AND    ISNUMERIC(BSR_CODE)   = 0 " +
                             "AND    BSR_CODE <> ''  " +
                             "AND    BSR_CODE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // Under the same conditions the code must be numeric. For example, '12A4567'
                    // passes the length rule but fails here.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The gate keeps the numeric insert from running when all required codes hold
                    // numeric text.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "             BSR_CODE_CELL AS ERROR_CELL, " +
                                "             'BSR_CODE_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'SpringGreen', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  VAL(TOTAL_TAX_DEPOSITED) > 0 " +
                                "     AND    (BOOK_ENTRY = 'N' " +
                                "     OR     BOOK_ENTRY = ''  ) " +
                                "     AND    ISNUMERIC(BSR_CODE)   = 0 " +
                                "     AND    BSR_CODE <> ''  " +
                                "     AND    BSR_CODE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // After this insert, a required BSR code has at most one error: missing,
                        // wrong length or not numeric.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Invalid if Zero TDS deposited
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  VAL(TOTAL_TAX_DEPOSITED) = 0 " +
                             "AND    BSR_CODE   <> ''  " +
                             "AND    BSR_CODE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // When nothing was deposited, the BSR code must be empty, whatever the
                    // book-entry value.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // VAL of a blank deposited amount is 0, so a challan with no deposit figure
                    // but a BSR code is counted here.
                    if (lngRowCount > 0)
                    {
                        strSQL = "INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "             BSR_CODE_CELL AS ERROR_CELL, " +
                                "             'BSR_CODE_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Chocolate', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  VAL(TOTAL_TAX_DEPOSITED) = 0 " +
                                "     AND    BSR_CODE   <> ''  " +
                                "     AND    BSR_CODE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // The BSR code rules are done. The deposit date rules that follow apply to
                        // every challan row.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========DATE_TAX_DEPOSITED_CELL
                    //=== Mandatory check
                    //===== Blank value
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  DATE_TAX_DEPOSITED = '' " +
                             "AND    DATE_TAX_DEPOSITED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // The deposit date is mandatory on every challan row, including rows with
                    // nothing deposited.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The gate keeps the blank-date insert from running when every row has a
                    // deposit date.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Blank/NULL value', " +
                                "             DATE_TAX_DEPOSITED_CELL AS ERROR_CELL, " +
                                "             'DATE_TAX_DEPOSITED_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Red', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  DATE_TAX_DEPOSITED = '' " +
                                "     AND    DATE_TAX_DEPOSITED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // Blank dates written here are skipped by the ISDATE rule below.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //=== Invalid Value
                    //=== Date Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  ISDATE(DATE_TAX_DEPOSITED) = 0 " +
                             "AND    DATE_TAX_DEPOSITED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // This runs after the blank rule, so an empty date is reported only as blank.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Only unreadable dates reach this insert. Unlike the salary and deductee
                    // dates, this date has no range rule.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "             DATE_TAX_DEPOSITED_CELL AS ERROR_CELL, " +
                                "             'DATE_TAX_DEPOSITED_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Chocolate', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  ISDATE(DATE_TAX_DEPOSITED) = 0 " +
                                "     AND    DATE_TAX_DEPOSITED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // The transfer voucher or challan number rules follow, again depending on
                        // the deposited amount and book entry.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========TRF_VCH_CHLN_NO_CELL
                    //=== Mandatory check
                    //===== If Total_tax_deposited > 0 and Book Entry = N
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  VAL(TOTAL_TAX_DEPOSITED) > 0 " +
                             "AND    (BOOK_ENTRY = 'N' " +
                             "OR     BOOK_ENTRY = ''  ) " +
                             "AND    TRF_VCH_CHLN_NO   = ''  " +
                             "AND    TRF_VCH_CHLN_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // The transfer voucher or challan number is required under the same conditions
                    // as the BSR code: something was deposited and the challan is not a book
                    // entry.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: deposited 1030, book entry blank and number blank is counted.
                    // Deposited 0 with a blank number passes.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Blank/NULL value', " +
                                "             TRF_VCH_CHLN_NO_CELL AS ERROR_CELL, " +
                                "             'TRF_VCH_CHLN_NO_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Red', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  VAL(TOTAL_TAX_DEPOSITED) > 0 " +
                                "     AND    (BOOK_ENTRY = 'N' " +
                                "     OR     BOOK_ENTRY = ''  ) " +
                                "     AND    TRF_VCH_CHLN_NO   = ''  " +
                                "     AND    TRF_VCH_CHLN_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // A missing number written here is skipped by the numeric and length rules
                        // below.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //=== Invalid Value
                    //===== Numeric check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  VAL(TOTAL_TAX_DEPOSITED) > 0 " +
                             "AND    ISNUMERIC(TRF_VCH_CHLN_NO)   = 0 " +
                             "AND    BOOK_ENTRY <> 'Y' " +
                             "AND    TRF_VCH_CHLN_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // Unlike the neighbouring rules, this one checks every BOOK_ENTRY value other
                    // than 'Y'. A row with an unrecognised book-entry code therefore also has its
                    // challan number tested.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // A non-numeric number on a non-book-entry row with a positive deposit is
                    // written as 'should be Numeric' in SpringGreen.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "             TRF_VCH_CHLN_NO_CELL AS ERROR_CELL, " +
                                "             'TRF_VCH_CHLN_NO_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'SpringGreen', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  VAL(TOTAL_TAX_DEPOSITED) > 0 " +
                                "     AND    BOOK_ENTRY <> 'Y' " +
                                "     AND    ISNUMERIC(TRF_VCH_CHLN_NO)   = 0 " +
                                "     AND    TRF_VCH_CHLN_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // A false result returns false before either length rule for this column.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Length Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  VAL(TOTAL_TAX_DEPOSITED) > 0 " +
                             "AND    (BOOK_ENTRY = 'N' " +
                             "OR     BOOK_ENTRY = ''  ) " +
                             "AND    LEN(TRF_VCH_CHLN_NO)   > 5 " +
                             "AND    TRF_VCH_CHLN_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // For a challan that is not a book entry, the number may have at most 5
                    // characters: '12345' passes and '123456' fails.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The gate keeps the 5-character insert from running when no such number is
                    // too long.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Length Check', " +
                                "             TRF_VCH_CHLN_NO_CELL AS ERROR_CELL, " +
                                "             'TRF_VCH_CHLN_NO_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Tan', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  VAL(TOTAL_TAX_DEPOSITED) > 0 " +
                                "     AND    (BOOK_ENTRY = 'N' " +
                                "     OR     BOOK_ENTRY = ''  ) " +
                                "     AND    LEN(TRF_VCH_CHLN_NO)   > 5 " +
                                "     AND    TRF_VCH_CHLN_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                          WHERE ERR_SHEET = '" + strFormName + "')";
                        // Book-entry rows are checked next against their own 9-character limit.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    // Book-entry challans ('Y') allow up to 9 characters, and only a filled value
                    // is tested: 9 characters pass, 10 fail.
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  BOOK_ENTRY = 'Y'  " +
                             "AND    TRF_VCH_CHLN_NO   <> '' " +
                             "AND    LEN(TRF_VCH_CHLN_NO) > 9  " +
                             "AND    TRF_VCH_CHLN_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                          WHERE ERR_SHEET = '" + strFormName + "')";
                    // The count skips blank numbers, so a book-entry row may leave the column
                    // empty.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        // The insert and its execution share one source line. The statement still
                        // runs only inside this gate, like every other rule.
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Length Check', " +
                                "             TRF_VCH_CHLN_NO_CELL AS ERROR_CELL, " +
                                "             'TRF_VCH_CHLN_NO_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Tan', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  BOOK_ENTRY = 'Y'  " +
                                "     AND    TRF_VCH_CHLN_NO   <> '' " +
                                "     AND    LEN(TRF_VCH_CHLN_NO) > 9  " +
                                "     AND    TRF_VCH_CHLN_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                          WHERE ERR_SHEET = '" + strFormName + "')"; if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== If TDS  = 0 and challan no <> '' then invalid
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  VAL(TOTAL_TAX_DEPOSITED) = 0 " +
                             "AND    TRF_VCH_CHLN_NO   <> ''  " +
                             "AND    TRF_VCH_CHLN_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                          WHERE ERR_SHEET = '" + strFormName + "')";
                    // When nothing was deposited, the number must be empty, whatever the
                    // book-entry value.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The gate keeps the insert from running when every row with no deposit also
                    // has no number.
                    if (lngRowCount > 0)
                    {
                        strSQL = "INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "             TRF_VCH_CHLN_NO_CELL AS ERROR_CELL, " +
                                "             'TRF_VCH_CHLN_NO_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Chocolate', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  VAL(TOTAL_TAX_DEPOSITED) = 0 " +
                                "     AND    TRF_VCH_CHLN_NO   <> ''  " +
                                "     AND    TRF_VCH_CHLN_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                          WHERE ERR_SHEET = '" + strFormName + "')";
                        // The challan number rules are done. The book-entry value itself is
                        // checked next.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    #endregion
                    #region '========BOOK_ENTRY_CELL
                    //=== Invalid value
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_CHALLAN_DETAILS " +
                             "WHERE  BOOK_ENTRY <> '' " +
                             "AND    BOOK_ENTRY <> 'N' " +
                             "AND    BOOK_ENTRY <> 'Y' " +
                             "AND    BOOK_ENTRY_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                    // BOOK_ENTRY may be blank, 'N' or 'Y'. The BSR code and challan number rules
                    // above treat blank like 'N'.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: 'X' or 'NY' is counted. Blank, 'N' and 'Y' pass.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "             BOOK_ENTRY_CELL AS ERROR_CELL, " +
                                "             'BOOK_ENTRY_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Chocolate', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_CHALLAN_DETAILS " +
                                "     WHERE  BOOK_ENTRY <> '' " +
                                "     AND    BOOK_ENTRY <> 'N' " +
                                "     AND    BOOK_ENTRY <> 'Y' " +
                                "     AND    BOOK_ENTRY_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // After this insert, any BOOK_ENTRY_CELL with an unknown code already has
                        // a row, so the deductor-type rule below skips it.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    // Book entry is allowed only for deductor types 'A' and 'S'. The comparison
                    // upper-cases the text box first, so 'a' and 's' are accepted too. For any
                    // other deductor type, every row with BOOK_ENTRY 'Y' is flagged.
                    if (txtDeductorType.Text.ToUpper() != "A" && txtDeductorType.Text.ToUpper() != "S")
                    {
                        // This branch runs once per validation, based on the text box rather than
                        // on any table value. For deductor type 'C', every 'Y' row not yet flagged
                        // is counted.
                        strSQL = "SELECT COUNT(*) " +
                               "FROM   TEMP_CHALLAN_DETAILS " +
                               "WHERE  BOOK_ENTRY = 'Y' " +
                               "AND    BOOK_ENTRY_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                               "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                        lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                        // The gate keeps the insert from running when no row uses book entry.
                        if (lngRowCount > 0)
                        {
                            strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                    "    SELECT 'Invalid value', " +
                                    "             BOOK_ENTRY_CELL AS ERROR_CELL, " +
                                    "             'BOOK_ENTRY_CELL', " +
                                    "             '" + strFormName + "', " +
                                    "             'Chocolate', " +
                                    "             '" + strFormNo + "' " +
                                    "     FROM   TEMP_CHALLAN_DETAILS " +
                                    "     WHERE  BOOK_ENTRY = 'Y' " +
                                    "     AND    BOOK_ENTRY_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                    "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                            // strFormName still holds 'Challan Details' here. It changes only in
                            // the deductee section that follows.
                            if (!dmlService.J_ExecSql(strSQL)) return false;
                        }
                    }
                    #endregion
                #region '========Deductee Details
                // These deductee rules sit inside the challan branch, so they run for every form
                // except '24Q Salary Details'. The sheet name written to ERR_SHEET and used in
                // every exclusion filter below is 'Employee Details' for 24Q and 'Deductee
                // Details' for all other forms.
                if (cmbFormNo.Text == "24Q") strFormName = "Employee Details"; else strFormName = "Deductee Details";

                //=== Set Blank To Zero
                strSQL = "UPDATE TEMP_DEDUCTEE_DETAILS " +
                         "SET    AMOUNT_PAID = 0.00 " +
                         "WHERE  AMOUNT_PAID = '' " +
                         "OR     AMOUNT_PAID IS NULL";
                // Blank or NULL amounts are set to 0.00 before any deductee rule runs, so the
                // sums and comparisons further down, and the CDBL of the review grid, see 0 for a
                // blank TDS, SURCHARGE, EDUCATION_CESS, TOTAL_TAX_DEDUCTED, AMOUNT_PAID or
                // TOTAL_TAX_DEPOSITED. For that reason these updates must stay ahead of every
                // rule in this section.
                dmlService.J_ExecSql(strSQL);
                // Each update fills one column in the same way and overwrites strSQL before it
                // runs. They are independent of one another, so their order does not matter as
                // long as all of them come before the rules below.
                strSQL = "UPDATE TEMP_DEDUCTEE_DETAILS " +
                         "SET    TDS = 0.00 " +
                         "WHERE  TDS = '' " +
                         "OR     TDS IS NULL";
                dmlService.J_ExecSql(strSQL);
                // Surcharge is filled here so that VAL in the total-deducted sum sees 0.00 instead
                // of an empty string.
                strSQL = "UPDATE TEMP_DEDUCTEE_DETAILS " +
                         "SET    SURCHARGE = 0.00 " +
                         "WHERE  SURCHARGE = '' " +
                         "OR     SURCHARGE IS NULL";
                dmlService.J_ExecSql(strSQL);
                // Education cess is filled for the same sum.
                strSQL = "UPDATE TEMP_DEDUCTEE_DETAILS " +
                         "SET    EDUCATION_CESS = 0.00 " +
                         "WHERE  EDUCATION_CESS = '' " +
                         "OR     EDUCATION_CESS IS NULL";
                dmlService.J_ExecSql(strSQL);
                // TOTAL_TAX_DEDUCTED is filled, so a blank total now matches only a zero sum of
                // its parts.
                strSQL = "UPDATE TEMP_DEDUCTEE_DETAILS " +
                         "SET    TOTAL_TAX_DEDUCTED = 0.00 " +
                         "WHERE  TOTAL_TAX_DEDUCTED = '' " +
                         "OR     TOTAL_TAX_DEDUCTED IS NULL";
                dmlService.J_ExecSql(strSQL);
                // After this update, a row with no deposited figure compares AMOUNT_PAID with 0.
                strSQL = "UPDATE TEMP_DEDUCTEE_DETAILS " +
                         "SET    TOTAL_TAX_DEPOSITED = 0.00 " +
                         "WHERE  TOTAL_TAX_DEPOSITED = '' " +
                         "OR     TOTAL_TAX_DEPOSITED IS NULL";
                // TOTAL_TAX_DEPOSITED is filled as well, for the AMOUNT_PAID comparison near the
                // end. RATE and CHALLAN_SERIAL_NO are not filled, so their blank rules still see
                // empty cells.
                dmlService.J_ExecSql(strSQL);

                #region '========CHALLAN_SERIAL_NO_CELL
                //=== Mandatory check
                //===== Blank
                strSQL = "SELECT COUNT(*) " +
                        "FROM   TEMP_DEDUCTEE_DETAILS " +
                        "WHERE  (CHALLAN_SERIAL_NO = '' " +
                        "OR     CHALLAN_SERIAL_NO = '0') " +
                        "AND    CHALLAN_SERIAL_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                        "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                // A challan serial of '0' counts as blank here as well, in line with the challan
                // sheet's own serial rule.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // The gate keeps the insert from running when every deductee row names a challan
                // serial.
                if (lngRowCount > 0)
                {
                    // The 'Blank/NULL value' rows written here keep the numeric and link rules
                    // below from reporting the same cell.
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'Blank/NULL value', " +
                            "             CHALLAN_SERIAL_NO_CELL AS ERROR_CELL, " +
                            "             'CHALLAN_SERIAL_NO_CELL', " +
                            "             '" + strFormName + "', " +
                            "             'Red', " +
                            "             '" + strFormNo + "' " +
                            "     FROM   TEMP_DEDUCTEE_DETAILS " +
                            "     WHERE  (CHALLAN_SERIAL_NO = '' " +
                            "     OR     CHALLAN_SERIAL_NO = '0') " +
                            "     AND    CHALLAN_SERIAL_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // A false result returns false before any deductee rule that follows.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                //=== Invalid value
                //===== Numeric
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  ISNUMERIC(CHALLAN_SERIAL_NO) = 0 " +
                         "AND    CHALLAN_SERIAL_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                // Only non-blank serials reach this numeric test.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'should be Numeric', " +
                            "             CHALLAN_SERIAL_NO_CELL AS ERROR_CELL, " +
                            "             'CHALLAN_SERIAL_NO_CELL', " +
                            "             '" + strFormName + "', " +
                            "             'SpringGreen', " +
                            "             '" + strFormNo + "' " +
                            "     FROM   TEMP_DEDUCTEE_DETAILS " +
                            "     WHERE  ISNUMERIC(CHALLAN_SERIAL_NO) = 0 " +
                            "     AND    CHALLAN_SERIAL_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // A non-numeric serial written here is skipped by the link rule below.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                //===== Challan serial no must be challan details sheet
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  CHALLAN_SERIAL_NO NOT IN (SELECT RUNNING_SERIAL_NO FROM TEMP_CHALLAN_DETAILS) " +
                         "AND    CHALLAN_SERIAL_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                // Each deductee row must point to a challan row. Its CHALLAN_SERIAL_NO has to
                // appear among the RUNNING_SERIAL_NO values on the challan sheet, compared as
                // stored.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // The comparison is by stored text, so a deductee serial of '01' does not match a
                // challan serial of '1' and is counted.
                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'Invalid value', " +
                            "             CHALLAN_SERIAL_NO_CELL AS ERROR_CELL, " +
                            "             'CHALLAN_SERIAL_NO_CELL', " +
                            "             '" + strFormName + "', " +
                            "             'Chocolate', " +
                            "             '" + strFormNo + "' " +
                            "     FROM   TEMP_DEDUCTEE_DETAILS " +
                            "     WHERE  CHALLAN_SERIAL_NO NOT IN (SELECT RUNNING_SERIAL_NO FROM TEMP_CHALLAN_DETAILS) " +
                            "     AND    CHALLAN_SERIAL_NO_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                    // The serial link checked here is also the join key for the reason rules at
                    // the end of this section.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                #endregion
                #region '========DEDUCTEE_CODE_CELL
                // Deductee codes are not checked for 24Q. For every other form the code is
                // mandatory.
                if (cmbFormNo.Text != "24Q")
                {
                    //=== Mandatory Check
                    //===== Blank
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_DEDUCTEE_DETAILS " +
                             "WHERE  DEDUCTEE_CODE = '' " +
                             "AND    DEDUCTEE_CODE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                    // The gate keeps the blank-code insert from running when every row has a code.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Blank/NULL value', " +
                                "             DEDUCTEE_CODE_CELL AS ERROR_CELL, " +
                                "             'DEDUCTEE_CODE_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Red', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_DEDUCTEE_DETAILS " +
                                "     WHERE  DEDUCTEE_CODE = '' " +
                                "     AND    DEDUCTEE_CODE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // Blank codes written here are skipped by the list rule below.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //=== Invalid Value
                    //=== Deductee Code not 01 or 02
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_DEDUCTEE_DETAILS " +
                             "WHERE  DEDUCTEE_CODE <> '01' " +
                             "AND    DEDUCTEE_CODE <> '02' " +
                             "AND    DEDUCTEE_CODE <> '1' " +
                             "AND    DEDUCTEE_CODE <> '2' " +
                             "AND    DEDUCTEE_CODE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                    // Both the padded forms ('01', '02') and the unpadded forms ('1', '2') are
                    // accepted.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: '3' or '001' is counted. '1', '01', '2' and '02' pass.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "             DEDUCTEE_CODE_CELL AS ERROR_CELL, " +
                                "             'DEDUCTEE_CODE_CELL', " +
                                "             '" + strFormName + "', " +
                                "             'Chocolate', " +
                                "             '" + strFormNo + "' " +
                                "     FROM   TEMP_DEDUCTEE_DETAILS " +
                                "     WHERE  DEDUCTEE_CODE <> '01' " +
                                "     AND    DEDUCTEE_CODE <> '02' " +
                                "     AND    DEDUCTEE_CODE <> '1' " +
                                "     AND    DEDUCTEE_CODE <> '2' " +
                                "     AND    DEDUCTEE_CODE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // The deductee code is used by no other rule in this method.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                }
                #endregion
                #region '========DEDUCTEE_PAN_CELL
                //=== Mandatory Check
                //===== Blank Value
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  DEDUCTEE_PAN = '' " +
                         "AND    DEDUCTEE_PAN_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                // The deductee PAN is mandatory on every form.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // The gate keeps the insert from running when every deductee has a PAN.
                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'Blank/NULL value', " +
                            "             DEDUCTEE_PAN_CELL AS ERROR_CELL, " +
                            "             'DEDUCTEE_PAN_CELL', " +
                            "             '" + strFormName + "', " +
                            "             'Red', " +
                            "             '" + strFormNo + "' " +
                            "     FROM   TEMP_DEDUCTEE_DETAILS " +
                            "     WHERE  DEDUCTEE_PAN = '' " +
                            "     AND    DEDUCTEE_PAN_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // A blank PAN written here is skipped by the length rule below.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                //=== Length Check
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  LEN(DEDUCTEE_PAN) <> 10 " +
                         "AND    DEDUCTEE_PAN_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                // Same 10-character rule as the employee PAN on the salary sheet. 'PANNOTAVBL'
                // also has 10 characters and passes.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // Example: 'ABCDE1234', nine characters, is counted.
                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'Length Check', " +
                            "             DEDUCTEE_PAN_CELL AS ERROR_CELL, " +
                            "             'DEDUCTEE_PAN_CELL', " +
                            "             '" + strFormName + "', " +
                            "             'Tan', " +
                            "             '" + strFormNo + "' " +
                            "     FROM   TEMP_DEDUCTEE_DETAILS " +
                            "     WHERE  LEN(DEDUCTEE_PAN) <> 10 " +
                            "     AND    DEDUCTEE_PAN_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // After this insert, only ten-character PANs remain for the pattern rule.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                //=== PAN Validation
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  (ISNUMERIC(LEFT(DEDUCTEE_PAN,1)) <> 0 " +
                         "OR     ISNUMERIC(MID(DEDUCTEE_PAN,2,1)) <> 0  " +
                         "OR     ISNUMERIC(MID(DEDUCTEE_PAN,3,1)) <> 0  " +
                         "OR     ISNUMERIC(MID(DEDUCTEE_PAN,4,1)) <> 0  " +
                         "OR     ISNUMERIC(MID(DEDUCTEE_PAN,5,1)) <> 0  " +
                         "OR     ISNUMERIC(MID(DEDUCTEE_PAN,6,4)) = 0  " +
                         "OR     ISNUMERIC(RIGHT(DEDUCTEE_PAN,1)) = -1) " +
                         "AND     DEDUCTEE_PAN <> 'PANNOTAVBL' " +
                         "AND    DEDUCTEE_PAN_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                // Same pattern as the salary sheet's PAN rule: five non-digits, then four numeric
                // characters, then a non-numeric last character. 'PANNOTAVBL' is exempt.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // Example: 'ABCDE12345', ten characters, is counted, because its last character is
                // numeric.
                if (lngRowCount > 0)
                {
                    // The insert keeps the 'PANNOTAVBL' exemption, so that placeholder never gets
                    // a pattern error.
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'Invalid value', " +
                            "             DEDUCTEE_PAN_CELL AS ERROR_CELL, " +
                            "             'DEDUCTEE_PAN_CELL', " +
                            "             '" + strFormName + "', " +
                            "             'Chocolate', " +
                            "             '" + strFormNo + "' " +
                            "     FROM   TEMP_DEDUCTEE_DETAILS " +
                            "     WHERE  (VAL(LEFT(DEDUCTEE_PAN,5)) <> 0 " +
                            "     OR     ISNUMERIC(MID(DEDUCTEE_PAN,2,1)) <> 0  " +
                            "     OR     ISNUMERIC(MID(DEDUCTEE_PAN,3,1)) <> 0  " +
                            "     OR     ISNUMERIC(MID(DEDUCTEE_PAN,4,1)) <> 0  " +
                            "     OR     ISNUMERIC(MID(DEDUCTEE_PAN,5,1)) <> 0  " +
                            "     OR     ISNUMERIC(MID(DEDUCTEE_PAN,6,4)) = 0  " +
                            "     OR     ISNUMERIC(RIGHT(DEDUCTEE_PAN,1)) = -1) " +
                            "     AND     DEDUCTEE_PAN <> 'PANNOTAVBL' " +
                            "     AND    DEDUCTEE_PAN_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // Each DEDUCTEE_PAN_CELL now has at most one error: blank, length or pattern.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                #endregion
                #region '========DEDUCTEE_NAME_CELL
                //=== Blank Value
                strSQL = "SELECT COUNT(*) " +
                        "FROM   TEMP_DEDUCTEE_DETAILS " +
                        "WHERE  DEDUCTEE_NAME = '' " +
                        "AND    DEDUCTEE_NAME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                        "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                // Deductee names have presence and length rules only.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'Blank/NULL value', " +
                            "            DEDUCTEE_NAME_CELL AS ERROR_CELL, " +
                            "            'DEDUCTEE_NAME_CELL', " +
                            "            '" + strFormName + "', " +
                            "            'Red', " +
                            "            '" + strFormNo + "' " +
                            "     FROM   TEMP_DEDUCTEE_DETAILS " +
                            "     WHERE  DEDUCTEE_NAME = '' " +
                            "     AND    DEDUCTEE_NAME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // An empty name written here is skipped by the length rule below.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                //=== Length Check
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  LEN(DEDUCTEE_NAME) > 75 " +
                         "AND    DEDUCTEE_NAME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                // Deductee names follow the same 75-character limit as employee names on the
                // salary sheet.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // The gate keeps the insert from running when no name is longer than 75
                // characters.
                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'Length Check', " +
                            "            DEDUCTEE_NAME_CELL AS ERROR_CELL, " +
                            "            'DEDUCTEE_NAME_CELL', " +
                            "            '" + strFormName + "', " +
                            "            'Tan', " +
                            "            '" + strFormNo + "' " +
                            "     FROM   TEMP_DEDUCTEE_DETAILS " +
                            "     WHERE  LEN(DEDUCTEE_NAME) > 75 " +
                            "     AND    DEDUCTEE_NAME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // The payment date rules follow: blank, readable date, then one of two ranges
                    // chosen by REASON.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                #endregion
                #region '========DATE_PAYMENT_CELL
                //=== Blank Value
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  DATE_PAYMENT = '' " +
                         "AND    DATE_PAYMENT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                // The payment date is mandatory; a blank cell is not tested further as a date.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // The gate keeps the insert from running when every row has a payment date.
                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'Blank/NULL value', " +
                            "            DATE_PAYMENT_CELL AS ERROR_CELL, " +
                            "            'DATE_PAYMENT_CELL', " +
                            "            '" + strFormName + "', " +
                            "            'Red', " +
                            "            '" + strFormNo + "' " +
                            "     FROM   TEMP_DEDUCTEE_DETAILS " +
                            "     WHERE  DATE_PAYMENT = '' " +
                            "     AND    DATE_PAYMENT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // Blank dates written here are skipped by the ISDATE rule.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                //=== Invalid Date
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  ISDATE(DATE_PAYMENT) = 0  " +
                         "AND    DATE_PAYMENT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                // Only cells that passed the blank rule reach this date test, and only parseable
                // dates reach the two range rules below.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // The gate keeps the insert from running when every payment date is readable.
                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'Invalid value', " +
                            "            DATE_PAYMENT_CELL AS ERROR_CELL, " +
                            "            'DATE_PAYMENT_CELL', " +
                            "            '" + strFormName + "', " +
                            "            'Chocolate', " +
                            "            '" + strFormNo + "' " +
                            "     FROM   TEMP_DEDUCTEE_DETAILS " +
                            "     WHERE  ISDATE(DATE_PAYMENT) = 0  " +
                            "     AND    DATE_PAYMENT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                //=== Invalid Date Range
                strSQL = "SELECT COUNT(*) " +
                        "FROM   TEMP_DEDUCTEE_DETAILS " +
                        "WHERE  (" + cmnService.J_SQLDBFormat("DATE_PAYMENT", J_SQLColFormat.DateFormatYYYYMMDD) +
                        "             <'" + dtService.J_ConvertyyyyMMdd(TdsMan.T_ReturnQuarterStartDate(cmbQuarter.Text, cmbFinancialYear.Text)) +
                        "'      OR    " + cmnService.J_SQLDBFormat("DATE_PAYMENT", J_SQLColFormat.DateFormatYYYYMMDD) +
                        "             >'" + dtService.J_ConvertyyyyMMdd(TdsMan.T_ReturnQuarterEndDate(cmbQuarter.Text, cmbFinancialYear.Text)) +
                        "')" +
                        "AND    REASON <> 'Y' " +
                        "AND    DATE_PAYMENT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                        "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                // Rows with REASON 'Y' are skipped here and checked by the next rule against a
                // wider range. Every other row must have DATE_PAYMENT inside the selected quarter,
                // with both bounds inclusive.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // Example: if the quarter runs from 20240701 to 20240930, a payment on 20240630
                // with REASON blank is counted, and so is one on 20241001.
                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'Invalid value', " +
                            "            DATE_PAYMENT_CELL AS ERROR_CELL, " +
                            "            'DATE_PAYMENT_CELL', " +
                            "            '" + strFormName + "', " +
                            "            'Chocolate', " +
                            "            '" + strFormNo + "' " +
                            "    FROM    TEMP_DEDUCTEE_DETAILS " +
                            "    WHERE  (" + cmnService.J_SQLDBFormat("DATE_PAYMENT", J_SQLColFormat.DateFormatYYYYMMDD) +
                                         "             <'" + dtService.J_ConvertyyyyMMdd(TdsMan.T_ReturnQuarterStartDate(cmbQuarter.Text, cmbFinancialYear.Text)) +
                                         "'      OR    " + cmnService.J_SQLDBFormat("DATE_PAYMENT", J_SQLColFormat.DateFormatYYYYMMDD) +
                                         "             >'" + dtService.J_ConvertyyyyMMdd(TdsMan.T_ReturnQuarterEndDate(cmbQuarter.Text, cmbFinancialYear.Text)) + "')" +
                                "    AND    REASON <> 'Y' " +
                                "    AND    DATE_PAYMENT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // Rows with REASON 'Y' were left out of this rule and are tested next.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                //=== Invalid Date Range For Year ending march
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  (" + cmnService.J_SQLDBFormat("DATE_PAYMENT", J_SQLColFormat.DateFormatYYYYMMDD) +
                                      "             <'" + dtService.J_ConvertyyyyMMdd(TdsMan.T_ReturnStartDateFinancialYear(cmbFinancialYear.Text)) +
                                      "'      OR    " + cmnService.J_SQLDBFormat("DATE_PAYMENT", J_SQLColFormat.DateFormatYYYYMMDD) +
                                      "             >'" + dtService.J_ConvertyyyyMMdd(TdsMan.T_ReturnQuarterEndDate(cmbQuarter.Text, cmbFinancialYear.Text)) +
                                      "')" +
                                "AND    REASON = 'Y' " +
                                "AND    DATE_PAYMENT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                // A REASON 'Y' row may be dated anywhere from the start of the financial year to
                // the end of the selected quarter. So a payment from an earlier quarter of the
                // same year still passes when that reason is given.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // Example: with the year starting 20240401 and the quarter ending 20240930, a
                // REASON 'Y' payment dated 20240515 passes, while one dated 20241005 is counted.
                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'Invalid value', " +
                            "            DATE_PAYMENT_CELL AS ERROR_CELL, " +
                            "            'DATE_PAYMENT_CELL', " +
                            "            '" + strFormName + "', " +
                            "            'Chocolate', " +
                            "            '" + strFormNo + "' " +
                            "    FROM    TEMP_DEDUCTEE_DETAILS " +
                            "    WHERE  (" + cmnService.J_SQLDBFormat("DATE_PAYMENT", J_SQLColFormat.DateFormatYYYYMMDD) +
                                         "             <'" + dtService.J_ConvertyyyyMMdd(TdsMan.T_ReturnStartDateFinancialYear(cmbFinancialYear.Text)) +
                                         "'      OR    " + cmnService.J_SQLDBFormat("DATE_PAYMENT", J_SQLColFormat.DateFormatYYYYMMDD) +
                                         "             >'" + dtService.J_ConvertyyyyMMdd(TdsMan.T_ReturnQuarterEndDate(cmbQuarter.Text, cmbFinancialYear.Text)) + "')" +
                                "    AND    REASON = 'Y' " +
                                "    AND    DATE_PAYMENT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // Each payment date cell now has at most one error: blank, unreadable or out
                    // of range.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                #endregion
                #region '========AMOUNT_PAID_CELL
                //=== Blank Value
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  (AMOUNT_PAID = '' " +
                         "OR     AMOUNT_PAID = '0') " +
                         "AND    AMOUNT_PAID_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                // A literal '0' is reported the same way as an empty cell.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // The gate keeps the insert from running when every row has a non-zero amount
                // paid.
                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'Blank/NULL value', " +
                            "            AMOUNT_PAID_CELL AS ERROR_CELL, " +
                            "            'AMOUNT_PAID_CELL', " +
                            "            '" + strFormName + "', " +
                            "            'Red', " +
                            "            '" + strFormNo + "' " +
                            "     FROM   TEMP_DEDUCTEE_DETAILS " +
                            "     WHERE  (AMOUNT_PAID = '' " +
                            "     OR     AMOUNT_PAID = '0') " +
                            "     AND    AMOUNT_PAID_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // Blank and '0' amounts written here are skipped by the numeric rule and by
                    // the comparison with the tax deposited near the end.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                //=== Invalid Value
                //== Numeric Check
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  ISNUMERIC(AMOUNT_PAID) = 0 " +
                         "AND    AMOUNT_PAID_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                // Runs after the blank rule, so the comparison against the tax deposited sees only
                // numeric amounts that were not already reported.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // The gate keeps the numeric insert from running when every amount is numeric.
                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'should be Numeric', " +
                            "            AMOUNT_PAID_CELL AS ERROR_CELL, " +
                            "            'AMOUNT_PAID_CELL', " +
                            "            '" + strFormName + "', " +
                            "            'SpringGreen', " +
                            "            '" + strFormNo + "' " +
                            "     FROM   TEMP_DEDUCTEE_DETAILS " +
                            "     WHERE  ISNUMERIC(AMOUNT_PAID) = 0 " +
                            "     AND    AMOUNT_PAID_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // After this insert, only numeric amounts that were not already reported reach
                    // the deposited comparison.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                #endregion
                #region '========TDS_CELL
                //=== Invalid value
                //===== Numeric Check
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  TDS <> '' " +
                         "AND    ISNUMERIC(TDS) = 0 " +
                         "AND    TDS_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                               WHERE ERR_SHEET = '" + strFormName + "')";
                // TDS, surcharge and education cess are each checked for text separately before
                // the total rule below adds them.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // The gate keeps the insert from running when every TDS value is numeric.
                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'should be Numeric', " +
                            "            TDS_CELL AS ERROR_CELL, " +
                            "            'TDS_CELL', " +
                            "            '" + strFormName + "', " +
                            "            'SpringGreen', " +
                            "            '" + strFormNo + "' " +
                            "    FROM   TEMP_DEDUCTEE_DETAILS " +
                            "    WHERE  TDS <> '' " +
                            "    AND    ISNUMERIC(TDS) = 0 " +
                            "    AND    TDS_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                   WHERE ERR_SHEET = '" + strFormName + "')";
                    // A non-numeric TDS is still read by VAL in the total-deducted sum and in the
                    // rate conditions, because those rules exclude other cells, not TDS_CELL.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                #endregion
                #region '========SURCHARGE_CELL
                //=== Invalid value
                //===== Numeric Check
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  SURCHARGE <> '' " +
                         "AND    ISNUMERIC(SURCHARGE) = 0 " +
                         "AND    SURCHARGE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                   WHERE ERR_SHEET = '" + strFormName + "')";
                // Surcharge on the deductee sheet has a numeric rule only.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'should be Numeric', " +
                            "            SURCHARGE_CELL AS ERROR_CELL, " +
                            "            'SURCHARGE_CELL', " +
                            "            '" + strFormName + "', " +
                            "            'SpringGreen', " +
                            "            '" + strFormNo + "' " +
                            "    FROM   TEMP_DEDUCTEE_DETAILS " +
                            "    WHERE  SURCHARGE <> '' " +
                            "    AND    ISNUMERIC(SURCHARGE) = 0 " +
                            "    AND    SURCHARGE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                    // A failed insert returns false before the cess rule.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                #endregion
                #region '========EDUCATION_CESS_CELL
                //=== Invalid value
                //===== Numeric Check
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  EDUCATION_CESS <> '' " +
                         "AND    ISNUMERIC(EDUCATION_CESS) = 0 " +
                         "AND    EDUCATION_CESS_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                // Education cess on the deductee sheet has a numeric rule only as well.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'should be Numeric', " +
                            "            EDUCATION_CESS_CELL AS ERROR_CELL, " +
                            "            'EDUCATION_CESS_CELL', " +
                            "            '" + strFormName + "', " +
                            "            'SpringGreen', " +
                            "            '" + strFormNo + "' " +
                            "    FROM   TEMP_DEDUCTEE_DETAILS " +
                            "    WHERE  EDUCATION_CESS <> '' " +
                            "    AND    ISNUMERIC(EDUCATION_CESS) = 0 " +
                            "    AND    EDUCATION_CESS_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                    // The three parts of the total deducted have now been checked.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                #endregion
                #region '========TOTAL_TAX_DEDUCTED_CELL
                //=== Invalid value
                //===== Numeric Check
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  TOTAL_TAX_DEDUCTED <> '' " +
                         "AND    ISNUMERIC(TOTAL_TAX_DEDUCTED) = 0 " +
                         "AND    TOTAL_TAX_DEDUCTED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                // The total is tested for text before it is compared with the sum of its parts.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // The gate keeps the insert from running when every total deducted is numeric.
                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'should be Numeric', " +
                            "            TOTAL_TAX_DEDUCTED_CELL AS ERROR_CELL, " +
                            "            'TOTAL_TAX_DEDUCTED_CELL', " +
                            "            '" + strFormName + "', " +
                            "            'SpringGreen', " +
                            "            '" + strFormNo + "' " +
                            "    FROM   TEMP_DEDUCTEE_DETAILS " +
                            "    WHERE  TOTAL_TAX_DEDUCTED <> '' " +
                            "    AND    ISNUMERIC(TOTAL_TAX_DEDUCTED) = 0 " +
                            "    AND    TOTAL_TAX_DEDUCTED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                    // A non-numeric total written here is skipped by the sum rule below.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                //=== TDS + Surcharge + Education Cess = Total Tax Deducted
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  VAL(TDS) + VAL(SURCHARGE) + VAL(EDUCATION_CESS) <> VAL(TOTAL_TAX_DEDUCTED) " +
                         "AND    TOTAL_TAX_DEDUCTED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                // The blank components were turned into 0.00 at the start of this section, so VAL
                // sees numbers for them. Example: TDS 1000, surcharge 0 and cess 30 require
                // TOTAL_TAX_DEDUCTED to be 1030.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // The gate keeps the insert from running when every total matches its parts.
                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'Invalid value', " +
                            "            TOTAL_TAX_DEDUCTED_CELL AS ERROR_CELL, " +
                            "            'TOTAL_TAX_DEDUCTED_CELL', " +
                            "            '" + strFormName + "', " +
                            "            'Chocolate', " +
                            "            '" + strFormNo + "' " +
                            "    FROM   TEMP_DEDUCTEE_DETAILS " +
                            "    WHERE  VAL(TDS) + VAL(SURCHARGE) + VAL(EDUCATION_CESS) <> VAL(TOTAL_TAX_DEDUCTED) " +
                            "    AND    TOTAL_TAX_DEDUCTED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // The deposited amount on the deductee sheet is checked next.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                #endregion
                #region '========TOTAL_TAX_DEPOSITED_CELL
                //=== Invalid value
                //===== Numeric Check
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  TOTAL_TAX_DEPOSITED <> '' " +
                         "AND    ISNUMERIC(TOTAL_TAX_DEPOSITED) = 0 " +
                         "AND    TOTAL_TAX_DEPOSITED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                // The count skips blanks, although the update at the start of this section has
                // already filled blank deposited amounts with 0.00.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                if (lngRowCount > 0)
                {
                    // Here a non-numeric deposited amount is written as 'Invalid value' in
                    // Chocolate, not as 'should be Numeric'.
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'Invalid value', " +
                            "            TOTAL_TAX_DEPOSITED_CELL AS ERROR_CELL, " +
                            "            'TOTAL_TAX_DEPOSITED_CELL', " +
                            "            '" + strFormName + "', " +
                            "            'Chocolate', " +
                            "            '" + strFormNo + "' " +
                            "    FROM   TEMP_DEDUCTEE_DETAILS " +
                            "    WHERE  TOTAL_TAX_DEPOSITED <> '' " +
                            "    AND    ISNUMERIC(TOTAL_TAX_DEPOSITED) = 0 " +
                            "    AND    TOTAL_TAX_DEPOSITED_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // The deposited amount is then compared with AMOUNT_PAID, and that error goes
                    // on the amount cell.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                //=== Amount paid >= Total Tax Deposited
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  VAL(AMOUNT_PAID) < VAL(TOTAL_TAX_DEPOSITED) " +
                         "AND    AMOUNT_PAID_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                     WHERE ERR_SHEET = '" + strFormName + "')";
                // AMOUNT_PAID may not be smaller than TOTAL_TAX_DEPOSITED; equal amounts pass.
                // Example: 1030 paid with 1030 deposited passes, while 1000 paid with 1030
                // deposited flags the AMOUNT_PAID cell.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // The gate keeps the insert from running when no payment is below its deposit.
                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'Invalid value', " +
                            "            AMOUNT_PAID_CELL AS ERROR_CELL, " +
                            "            'AMOUNT_PAID_CELL', " +
                            "            '" + strFormName + "', " +
                            "            'Chocolate', " +
                            "            '" + strFormNo + "' " +
                            "    FROM   TEMP_DEDUCTEE_DETAILS " +
                            "    WHERE  VAL(AMOUNT_PAID) < VAL(TOTAL_TAX_DEPOSITED) " +
                            "    AND    AMOUNT_PAID_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                     WHERE ERR_SHEET = '" + strFormName + "')";
                    // Rate rules follow for every form other than 24Q.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                #endregion
                #region '========RATE_CELL
                // The rate rules apply to every form except 24Q.
                if (cmbFormNo.Text != "24Q")
                {
                    //=== Mandatory Check
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_DEDUCTEE_DETAILS " +
                             "WHERE  (RATE = '' " +
                             "OR     RATE = '0') " +
                             "AND    VAL(TDS) > 0  " +
                             "AND    RATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                    // A rate is required only when VAL(TDS) > 0, and '0' counts as missing.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: RATE blank with TDS 1000 is counted. RATE blank with TDS 0 passes.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Blank/NULL value', " +
                                "            RATE_CELL AS ERROR_CELL, " +
                                "            'RATE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_DEDUCTEE_DETAILS " +
                                "    WHERE  (RATE = '' " +
                                "    OR     RATE = '0') " +
                                "    AND    VAL(TDS) > 0  " +
                                "    AND    RATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                        // A missing rate written here is skipped by the numeric and cap rules
                        // below.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //=== Invalid value
                    //===== Numeric
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_DEDUCTEE_DETAILS " +
                             "WHERE  ISNUMERIC(RATE) = 0 " +
                             "AND    VAL(TDS) > 0  " +
                             "AND    RATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                    // This uses the same TDS condition as the mandatory rule, so a text rate on a
                    // row with no TDS is not reported.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The gate keeps the insert from running when every rate on a row with TDS is
                    // numeric.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'should be Numeric', " +
                                "            RATE_CELL AS ERROR_CELL, " +
                                "            'RATE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'SpringGreen', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_DEDUCTEE_DETAILS " +
                                "    WHERE  ISNUMERIC(RATE) = 0 " +
                                "    AND    VAL(TDS) > 0  " +
                                "    AND    RATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                        // A text rate written here is skipped by the cap rule below.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                    //===== Not Greater than 100
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_DEDUCTEE_DETAILS " +
                             "WHERE  VAL(RATE) > 100 " +
                             "AND    RATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                    // Rates above 100 fail and 100 itself passes. Unlike the two rules above, this
                    // one has no TDS condition.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: '12.5' passes and '150' is counted. A text rate on a row with no
                    // TDS reads as 0 here and also passes.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            RATE_CELL AS ERROR_CELL, " +
                                "            'RATE_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_DEDUCTEE_DETAILS " +
                                "    WHERE  VAL(RATE) > 100  " +
                                "    AND    RATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                           WHERE ERR_SHEET = '" + strFormName + "')";
                        // The rate is used by no other rule in this method.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                }
                #endregion
                #region '========REASON
                //=== Invalid Value
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS " +
                         "WHERE  REASON <> 'A' " +
                         "AND    REASON <> 'B' " +
                         "AND    REASON <> 'C' " +
                         "AND    REASON <> 'T' " +
                         "AND    REASON <> 'Y' " +
                         "AND    REASON <> ''  " +
                         "AND    REASON_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                // The allowed reason codes are A, B, C, T and Y; a blank means no reason was
                // given.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // Example: 'D' or 'TT' is counted. Blank, 'A', 'B', 'C', 'T' and 'Y' pass.
                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'Invalid value', " +
                            "            REASON_CELL AS ERROR_CELL, " +
                            "            'REASON_CELL', " +
                            "            '" + strFormName + "', " +
                            "            'Chocolate', " +
                            "            '" + strFormNo + "' " +
                            "    FROM   TEMP_DEDUCTEE_DETAILS " +
                            "    WHERE  REASON <> 'A' " +
                            "    AND    REASON <> 'B' " +
                            "    AND    REASON <> 'C' " +
                            "    AND    REASON <> 'T' " +
                            "    AND    REASON <> 'Y' " +
                            "    AND    REASON <> ''  " +
                            "    AND    REASON_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // A reason code that is not on the list is written here, and the section-based
                    // reason rules below skip that cell.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                // The block below runs when the financial year's item data is below 6, or for any
                // form other than 26Q. Only a 26Q import with item data of 6 or more skips it.
                if (System.Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 6 || cmbFormNo.Text != "26Q")
                {
                    //===== T File exist
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_DEDUCTEE_DETAILS " +
                             "WHERE  REASON = 'T' " +
                             "AND    REASON = 'Y' " +
                             "AND    REASON_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            REASON_CELL AS ERROR_CELL, " +
                                "            'REASON_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_DEDUCTEE_DETAILS " +
                                "    WHERE  REASON = 'T' " +
                                "    AND    REASON = 'Y' " +
                                "    AND    REASON_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                }
                //==== T file not 194C
                strSQL = "SELECT COUNT(*) " +
                         "FROM   TEMP_DEDUCTEE_DETAILS, " +
                         "       TEMP_CHALLAN_DETAILS " +
                         "WHERE  TEMP_DEDUCTEE_DETAILS.CHALLAN_SERIAL_NO = TEMP_CHALLAN_DETAILS.RUNNING_SERIAL_NO  " +
                         "AND    TEMP_DEDUCTEE_DETAILS.REASON = 'T' " +
                         "AND    TEMP_CHALLAN_DETAILS.SECTION_NAME <> '194C' " +
                         "AND    REASON_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                         "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                // Reason 'T' is valid only when the linked challan's section is 194C. The link is
                // CHALLAN_SERIAL_NO = RUNNING_SERIAL_NO, so a deductee row whose serial matches no
                // challan row drops out of this join and is not tested here. Such a serial was
                // already reported on CHALLAN_SERIAL_NO_CELL.
                lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // Example: REASON 'T' on a deductee whose challan has section '194J' is counted.
                // On a '194C' challan it passes.
                if (lngRowCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                            "    SELECT 'Invalid value', " +
                            "            TEMP_DEDUCTEE_DETAILS.REASON_CELL AS ERROR_CELL, " +
                            "            'REASON_CELL', " +
                            "            '" + strFormName + "', " +
                            "            'Chocolate', " +
                            "            '" + strFormNo + "' " +
                            "    FROM   TEMP_DEDUCTEE_DETAILS, " +
                            "           TEMP_CHALLAN_DETAILS " +
                            "    WHERE  TEMP_DEDUCTEE_DETAILS.CHALLAN_SERIAL_NO = TEMP_CHALLAN_DETAILS.RUNNING_SERIAL_NO  " +
                            "    AND    TEMP_DEDUCTEE_DETAILS.REASON = 'T' " +
                            "    AND    TEMP_CHALLAN_DETAILS.SECTION_NAME <> '194C' " +
                            "    AND    REASON_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                            "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // A false result returns false before the 26Q-only reason rules.
                    if (!dmlService.J_ExecSql(strSQL)) return false;
                }
                //--- This logic exist for 26Q but in 24q for employee reason may be other than 'Y'
                if (cmbFormNo.Text == "26Q")
                {
                    // For 26Q, a deductee with REASON 'Y' must point to a challan whose section is
                    // '194F'. REASON 'Y' on a '194A' challan is counted.
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_DEDUCTEE_DETAILS, " +
                             "       TEMP_CHALLAN_DETAILS " +
                             "WHERE  TEMP_DEDUCTEE_DETAILS.CHALLAN_SERIAL_NO = TEMP_CHALLAN_DETAILS.RUNNING_SERIAL_NO  " +
                             "AND    TEMP_DEDUCTEE_DETAILS.REASON = 'Y' " +
                             "AND    TEMP_CHALLAN_DETAILS.SECTION_NAME <> '194F' " +
                             "AND    REASON_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // The gate keeps the insert from running when every 26Q 'Y' row links to a
                    // 194F challan.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            TEMP_DEDUCTEE_DETAILS.REASON_CELL AS ERROR_CELL, " +
                                "            'REASON_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_DEDUCTEE_DETAILS, " +
                                "           TEMP_CHALLAN_DETAILS " +
                                "    WHERE  TEMP_DEDUCTEE_DETAILS.CHALLAN_SERIAL_NO = TEMP_CHALLAN_DETAILS.RUNNING_SERIAL_NO  " +
                                "    AND    TEMP_DEDUCTEE_DETAILS.REASON = 'Y' " +
                                "    AND    TEMP_CHALLAN_DETAILS.SECTION_NAME <> '194F' " +
                                "    AND    REASON_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // The 'B' rule that follows also runs only for 26Q.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                }
                // Reason B only allowed for sections 194, 194A, 194EE, 193
                if (cmbFormNo.Text == "26Q")
                {
                    strSQL = "SELECT COUNT(*) " +
                             "FROM   TEMP_DEDUCTEE_DETAILS, " +
                             "       TEMP_CHALLAN_DETAILS " +
                             "WHERE  TEMP_DEDUCTEE_DETAILS.CHALLAN_SERIAL_NO = TEMP_CHALLAN_DETAILS.RUNNING_SERIAL_NO  " +
                             "AND    TEMP_DEDUCTEE_DETAILS.REASON = 'B' " +
                             "AND    TEMP_CHALLAN_DETAILS.SECTION_NAME NOT IN ('194', '194A', '194EE', '193') " +
                             "AND    REASON_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                             "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                    // Applied only to 26Q. As with the 'T' rule, a row whose challan serial
                    // matches no challan row drops out of the join and is not tested.
                    lngRowCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // Example: REASON 'B' on a challan with section '194C' is counted. On '194A'
                    // it passes.
                    if (lngRowCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR, ERR_FORM_NO) " +
                                "    SELECT 'Invalid value', " +
                                "            TEMP_DEDUCTEE_DETAILS.REASON_CELL AS ERROR_CELL, " +
                                "            'REASON_CELL', " +
                                "            '" + strFormName + "', " +
                                "            'Chocolate', " +
                                "            '" + strFormNo + "' " +
                                "    FROM   TEMP_DEDUCTEE_DETAILS, " +
                                "           TEMP_CHALLAN_DETAILS " +
                                "    WHERE  TEMP_DEDUCTEE_DETAILS.CHALLAN_SERIAL_NO = TEMP_CHALLAN_DETAILS.RUNNING_SERIAL_NO  " +
                                "    AND    TEMP_DEDUCTEE_DETAILS.REASON = 'B' " +
                                "    AND    TEMP_CHALLAN_DETAILS.SECTION_NAME NOT IN ('194', '194A', '194EE', '193') " +
                                "    AND    REASON_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION " +
                                "                                            WHERE ERR_SHEET = '" + strFormName + "')";
                        // This is the last deductee rule. Control leaves both branches and reaches
                        // the return true.
                        if (!dmlService.J_ExecSql(strSQL)) return false;
                    }
                }
                #endregion
                #endregion
                }
                #endregion
                // Reaching this line means every rule ran. It does not mean that no error rows
                // were recorded.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user as its message, and the method returns false.
                // Error rows written before the exception stay in TEMP_ERR_VALIDATION.
                cmnService.J_UserMessage(ex.Message);
                // Returning false here gives the caller the same signal as a failed table setup or
                // a failed insert. The message box is the only place where this cause is shown.
                return false;
            }
        }
        #endregion
    }
}
