/*
 * Stages imported Form 24Q and other deductee rows into the employee and deductee masters, then
 * copies imported salary rows into TRN_SALARY_DETAILS. NEW_DEDUCTEE_MASTER_CREATED fills
 * TEMP_DEDUCTEE_MASTER with names and PANs not yet in MST_EMPLOYEE or MST_DEDUCTEE, and stores the
 * row count in lngNewDeducteesCreated. INSERT_MASTER_DATA reads TEMP_DEDUCTEE_MASTER, so it
 * depends on that table having been filled first. It copies those rows into the masters and writes
 * the new IDs back onto the temporary detail rows. INSERT_SALARY_DATA reads the EMPLOYEE_ID values
 * set there. Rows whose PAN is the text 'PANNOTAVBL' are matched by name instead of PAN, and
 * cmbFormNo.Text chooses which tables each method touches.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using Excel1 = Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic.Compatibility.VB6;
using Microsoft.VisualBasic;
using TDSMAN.Classes;
using TDSMAN.FormGen;


namespace TDSMAN.FormTrn
{
    //***********************************************************************
    //  NAME OF THE FORM    : TrnExcelImport.cs
    //
    //  DESCRIPTION         : Imports the transaction data concerning 
    //                        form no 24Q from concerned Excel files
    //***********************************************************************
    public partial class TrnExcelImport : GenForm
    {
        #region PRIVATE_METHODS

        //--**********************************************************************
        //--  NAME OF THE METHOD  : INSERT_MASTER_DATA()
        //--
        //--  DESCRIPTION         : This method create new deductee master records in
        //--                        database, if any with error codes refers to it.
        //--  INPUT PARAMETER     : None.
        //--  OUTPUT PARAMETER    : 1. None.
        //--**********************************************************************
        public bool INSERT_MASTER_DATA()
        {
            // Any exception inside this block, such as a failed Convert.ToInt32 on the company
            // item data, ends in the catch and returns false. A failed J_ExecSql also returns
            // false at once, so the statements after it never run and the ones already run are not
            // undone here.
            try
            {
                //||  IN CASE OF 24Q SALARY DETAILS  ||//
                if (cmbFormNo.Text == "24Q Salary Details")
                {
                    //||  INSERT EMPLOYEE DATA INTO EMPLOYEE MASTER  ||//
                    strSQL = "INSERT INTO MST_EMPLOYEE"
                            + "                  (EMPLOYEE_NAME,"
                            + "                  EMPLOYEE_PAN,"
                            + "                  COMPANY_ID,"
                            + "                  GROUP_ID)"
                            + "       SELECT      DEDUCTEE_NAME,"
                            + "                  DEDUCTEE_PAN,"
                            + "                  COMPANY_ID,"
                            + "                  '" + TDSMAN.Classes.TDSMAN.T_pGroupId + "'"
                            + "      FROM        TEMP_DEDUCTEE_MASTER";

                    // The new employees come straight from TEMP_DEDUCTEE_MASTER. In this branch
                    // NEW_DEDUCTEE_MASTER_CREATED has already stamped each row's COMPANY_ID with
                    // the selected company. Every inserted row also gets the current T_pGroupId as
                    // GROUP_ID. The insert must run before the ID updates below, or new employees
                    // would have no EMPLOYEE_ID to join on.
                    if (!dmlService.J_ExecSql(strSQL))
                        return false;

                    //||  UPDATE TEMP SALARY DETAILS WITH EMPLOYEE ID  ||//

                    //||  WITH VALID EMPLOYEE PAN ||//                   
                    strSQL = "UPDATE TEMP_SALARY_DETAILS"
                            + "          INNER JOIN MST_EMPLOYEE"
                            + "                  ON TEMP_SALARY_DETAILS.EMPLOYEE_PAN = MST_EMPLOYEE.EMPLOYEE_PAN"
                            + "         SET    TEMP_SALARY_DETAILS.EMPLOYEE_ID     = MST_EMPLOYEE.EMPLOYEE_ID"
                            + "        WHERE  TEMP_SALARY_DETAILS.EMPLOYEE_PAN    <> 'PANNOTAVBL'"
                            + "       AND    MST_EMPLOYEE.COMPANY_ID             = " + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + " ";

                    // The company filter matters because the same PAN can exist once per company
                    // in MST_EMPLOYEE. Without it, a salary row could take the EMPLOYEE_ID of
                    // another company's employee. Rows with 'PANNOTAVBL' are skipped here and
                    // handled by the name join that follows.
                    if (!dmlService.J_ExecSql(strSQL))
                        return false;

                    //||  WITH INVALID EMPLOYEE PAN ||//                   
                    strSQL = "UPDATE TEMP_SALARY_DETAILS"
                            + "          INNER JOIN MST_EMPLOYEE"
                            + "          ON TEMP_SALARY_DETAILS.EMPLOYEE_NAME = MST_EMPLOYEE.EMPLOYEE_NAME"
                            + "    SET    TEMP_SALARY_DETAILS.EMPLOYEE_ID      = MST_EMPLOYEE.EMPLOYEE_ID"
                            + "   WHERE  TEMP_SALARY_DETAILS.EMPLOYEE_PAN     = 'PANNOTAVBL'"
                            + "  AND    MST_EMPLOYEE.EMPLOYEE_PAN            = 'PANNOTAVBL'"
                            + "  AND    MST_EMPLOYEE.COMPANY_ID              = " + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + " ";

                    // A row without a PAN can only be matched by name, and only to a master row
                    // that also lacks a PAN. For example, a salary row 'A KUMAR' with 'PANNOTAVBL'
                    // links to the company's 'A KUMAR' master row only if that master row's PAN is
                    // also 'PANNOTAVBL'.
                    if (!dmlService.J_ExecSql(strSQL))
                        return false;

                    //||  UPDATE CATEGORY IN MASTER WITH PAN NOT AVBL  ||//
                    strSQL = "UPDATE MST_EMPLOYEE"
                            + "          INNER JOIN TEMP_SALARY_DETAILS"
                            + "          ON TEMP_SALARY_DETAILS.EMPLOYEE_NAME = MST_EMPLOYEE.EMPLOYEE_NAME"
                            + "    SET    MST_EMPLOYEE.CATEGORY                = TEMP_SALARY_DETAILS.CATEGORY"
                            + "   WHERE  TEMP_SALARY_DETAILS.EMPLOYEE_PAN     = 'PANNOTAVBL'"
                            + "  AND    MST_EMPLOYEE.EMPLOYEE_PAN            = 'PANNOTAVBL'"
                            + "  AND    MST_EMPLOYEE.COMPANY_ID              = " + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + " ";

                    // The direction is reversed here: the master takes CATEGORY from the imported
                    // salary row, so the latest import decides an employee's category. The match
                    // is by name within the selected company and is limited to rows lacking a PAN
                    // on both sides.
                    if (!dmlService.J_ExecSql(strSQL))
                        return false;

                    //||  UPDATE CATEGORY IN MASTER WITH PAN AVBL  ||//
                    strSQL = "UPDATE MST_EMPLOYEE"
                            + "          INNER JOIN TEMP_SALARY_DETAILS"
                            + "          ON TEMP_SALARY_DETAILS.EMPLOYEE_PAN  = MST_EMPLOYEE.EMPLOYEE_PAN"
                            + "    SET    MST_EMPLOYEE.CATEGORY                = TEMP_SALARY_DETAILS.CATEGORY"
                            + "   WHERE  TEMP_SALARY_DETAILS.EMPLOYEE_PAN     <> 'PANNOTAVBL'"
                            + "  AND    MST_EMPLOYEE.EMPLOYEE_PAN            <> 'PANNOTAVBL'"
                            + "  AND    MST_EMPLOYEE.COMPANY_ID              = " + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + " ";

                    // Rows with a PAN take their category through a PAN match, not a name
                    // match, within the selected company.
                    if (!dmlService.J_ExecSql(strSQL))
                        return false;
                }
                else
                {
                    //||  IN CASE OF 24Q COMMON FORMAT  ||//
                    if (cmbFormNo.Text == "24Q")
                    {
                        //||  INSERT DEDUCTEE DATA INTO DEDUCTEE MASTER  ||//
                        strSQL = "INSERT INTO MST_EMPLOYEE"
                                + "                  (EMPLOYEE_NAME,"
                                + "                  EMPLOYEE_PAN,"
                                + "                  COMPANY_ID,"
                                + "                  GROUP_ID)"
                                + "       SELECT      DEDUCTEE_NAME,"
                                + "                  DEDUCTEE_PAN,"
                                + "                  COMPANY_ID,"
                                + "                  '" + TDSMAN.Classes.TDSMAN.T_pGroupId + "'"
                                + "      FROM        TEMP_DEDUCTEE_MASTER";

                        // The plain 24Q format also stores its deductees as employees, the same
                        // way the salary branch does. This relies on NEW_DEDUCTEE_MASTER_CREATED
                        // having set COMPANY_ID on each TEMP_DEDUCTEE_MASTER row.
                        if (!dmlService.J_ExecSql(strSQL))
                            return false;

                        //||  UPDATE TEMP DEDUCTEE DETAILS WITH DEDUCTEE ID  ||//

                        //||  WITH VALID DEDUCTEE PAN ||//                   
                        strSQL = "UPDATE TEMP_DEDUCTEE_DETAILS"
                                + "          INNER JOIN MST_EMPLOYEE"
                                + "          ON TEMP_DEDUCTEE_DETAILS.DEDUCTEE_PAN    = MST_EMPLOYEE.EMPLOYEE_PAN"
                                + "    SET    TEMP_DEDUCTEE_DETAILS.DEDUCTEE_MASTER_ID = MST_EMPLOYEE.EMPLOYEE_ID"
                                + "   WHERE  TEMP_DEDUCTEE_DETAILS.DEDUCTEE_PAN       <> 'PANNOTAVBL'"
                                + "  AND    MST_EMPLOYEE.COMPANY_ID                  = " + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + " ";

                        // In this branch the link is written to DEDUCTEE_MASTER_ID on
                        // TEMP_DEDUCTEE_DETAILS, but its value is an EMPLOYEE_ID from
                        // MST_EMPLOYEE. As in the salary branch, the match is restricted to the
                        // selected company.
                        if (!dmlService.J_ExecSql(strSQL))
                            return false;

                        //||  WITH INVALID DEDUCTEE PAN ||//                   
                        strSQL = "UPDATE TEMP_DEDUCTEE_DETAILS"
                                + "          INNER JOIN MST_EMPLOYEE"
                                + "          ON TEMP_DEDUCTEE_DETAILS.DEDUCTEE_NAME   = MST_EMPLOYEE.EMPLOYEE_NAME"
                                + "    SET    TEMP_DEDUCTEE_DETAILS.DEDUCTEE_MASTER_ID = MST_EMPLOYEE.EMPLOYEE_ID"
                                + "   WHERE  TEMP_DEDUCTEE_DETAILS.DEDUCTEE_PAN       = 'PANNOTAVBL'"
                                + "  AND    MST_EMPLOYEE.EMPLOYEE_PAN                = 'PANNOTAVBL'"
                                + "  AND    MST_EMPLOYEE.COMPANY_ID                  = " + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + " ";

                        // Rows without a PAN fall back to an exact name match against masters that
                        // also lack a PAN, within the selected company.
                        if (!dmlService.J_ExecSql(strSQL))
                            return false;
                    }
                    else
                    {
                        //||  INSERT DEDUCTEE DATA INTO DEDUCTEE MASTER  ||//
                        strSQL = "INSERT INTO MST_DEDUCTEE"
                                + "                  (DEDUCTEE_NAME,"
                                + "                  DEDUCTEE_PAN,"
                                + "                  DEDUCTEE_CODE,"
                                + "                  GROUP_ID)"
                                + "       SELECT      DEDUCTEE_NAME,"
                                + "                  DEDUCTEE_PAN,"
                                + "                  DEDUCTEE_CODE,"
                                + "                  '" + TDSMAN.Classes.TDSMAN.T_pGroupId + "'"
                                + "      FROM        TEMP_DEDUCTEE_MASTER";

                        // Every other form number goes to MST_DEDUCTEE. That table keeps
                        // DEDUCTEE_CODE and has no COMPANY_ID, so its masters are shared across
                        // companies and the joins below take no company filter.
                        if (!dmlService.J_ExecSql(strSQL))
                            return false;

                        //||  UPDATE TEMP DEDUCTEE DETAILS WITH DEDUCTEE ID  ||//                    
                        //||  WITH VALID DEDUCTEE PAN ||//
                        strSQL = "UPDATE TEMP_DEDUCTEE_DETAILS \r\n" +
                                 "                               INNER JOIN MST_DEDUCTEE \r\n" +
                                 "                                 ON TEMP_DEDUCTEE_DETAILS.DEDUCTEE_PAN  = MST_DEDUCTEE.DEDUCTEE_PAN \r\n" +
                                 "                        SET    TEMP_DEDUCTEE_DETAILS.DEDUCTEE_MASTER_ID = MST_DEDUCTEE.DEDUCTEE_ID \r\n" +
                                 "                        WHERE  TEMP_DEDUCTEE_DETAILS.DEDUCTEE_PAN       <> 'PANNOTAVBL'";

                        // Matching is by PAN alone across the whole MST_DEDUCTEE table. If two
                        // master rows share a PAN, each is a candidate for the same detail row.
                        if (!dmlService.J_ExecSql(strSQL))
                            return false;

                        //||  WITH INVALID DEDUCTEE PAN ||//
                        strSQL = "UPDATE TEMP_DEDUCTEE_DETAILS \r\n" +
                                 "                               INNER JOIN MST_DEDUCTEE \r\n" +
                                 "                                 ON TEMP_DEDUCTEE_DETAILS.DEDUCTEE_NAME = MST_DEDUCTEE.DEDUCTEE_NAME \r\n" +
                                 "                        SET    TEMP_DEDUCTEE_DETAILS.DEDUCTEE_MASTER_ID = MST_DEDUCTEE.DEDUCTEE_ID \r\n" +
                                 "                        WHERE  TEMP_DEDUCTEE_DETAILS.DEDUCTEE_PAN       = 'PANNOTAVBL' \r\n" +
                                 "                        AND    MST_DEDUCTEE.DEDUCTEE_PAN                = 'PANNOTAVBL'";

                        // Same name fallback as the other branches, limited to rows where both
                        // sides lack a PAN.
                        if (!dmlService.J_ExecSql(strSQL))
                            return false;
                    }
                }

                //||  TO CHECK UPDATED DEDUCTEE MASTER ID WITH ZERO VALUE  ||//
                strSQL = "SELECT COUNT(*) FROM TEMP_DEDUCTEE_DETAILS WHERE DEDUCTEE_MASTER_ID = 0";

                // This check runs after every branch and reads TEMP_DEDUCTEE_DETAILS. It returns
                // true only when no row there still has DEDUCTEE_MASTER_ID = 0. For example, if
                // three rows found no master by PAN or name, the count is 3 and the method returns
                // false even though all the SQL succeeded.
                if (Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL)) == 0)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                // The exception is discarded, so the caller cannot tell a database error from
                // unmatched rows; both return false.
                return false;
            }
        }

        //--**********************************************************************
        //--  NAME OF THE METHOD  : INSERT_SALARY_DATA()
        //--
        //--  DESCRIPTION         : Calls method in DMLServices class to insert records
        //--                        imported from excel file based on basic info ID
        //--                        into database.
        //--                        number conversion is added to question marks is done because of the following reason
        //--                        in some cases the amount was '-----' in cell and when this value is 
        //--                        transfered to the database, database and visual basic crashes
        //--  INPUT PARAMETER     : 1. BasicInfoID - To get Basic Info ID
        //--  OUTPUT PARAMETER    : 1. None.
        //--**********************************************************************
        public bool INSERT_SALARY_DATA(long BasicInfoID)
        {
            // All the SQL text is built and run inside this block. Any exception, including one
            // raised while executing either statement, is caught below and becomes false.
            try
            {
                // Each column gets a two-row table of a condition and its value. A non-empty cell
                // text is converted with the Jet function CCUR, and an empty text becomes 0. So a
                // TS_BALANCE of '1500' yields 1500 and '' yields 0. J_SQLDBFormat with Case_End
                // turns the table into the column expression used in the SELECT below.
                string[,] strTS_BALANCE = new string[,]{
                    { "TEMP_SALARY_DETAILS.TS_BALANCE <> ''",   "F", "CCUR(TEMP_SALARY_DETAILS.TS_BALANCE)",     "F" },
                    { "TEMP_SALARY_DETAILS.TS_BALANCE = ''",    "F", "0",                                       "F" }
                };

                // Same two-way pattern for US_16_EA. Only the column name changes from table to
                // table, so a new amount column needs its own table built this way and a matching
                // entry in both column lists below.
                string[,] strUS_16_EA = new string[,]{
                    { "TEMP_SALARY_DETAILS.US_16_EA <> ''",     "F", "CCUR(TEMP_SALARY_DETAILS.US_16_EA)",      "F" },
                    { "TEMP_SALARY_DETAILS.US_16_EA = ''",      "F", "0",                                       "F" }
                };

                string[,] strUS_16_TE = new string[,]{
                    { "TEMP_SALARY_DETAILS.US_16_TE <> ''",     "F", "CCUR(TEMP_SALARY_DETAILS.US_16_TE)",      "F" },
                    { "TEMP_SALARY_DETAILS.US_16_TE = ''",      "F", "0",                                       "F" }
                };

                string[,] strUS_16_AGGREGATE = new string[,]{
                    { "TEMP_SALARY_DETAILS.US_16_AGGREGATE <> ''",     "F", "CCUR(TEMP_SALARY_DETAILS.US_16_AGGREGATE)",    "F" },
                    { "TEMP_SALARY_DETAILS.US_16_AGGREGATE = ''",      "F", "0",                                            "F" }
                };

                string[,] strINCOME_CHARGEABLE = new string[,]{
                    { "TEMP_SALARY_DETAILS.INCOME_CHARGEABLE <> ''",    "F", "CCUR(TEMP_SALARY_DETAILS.INCOME_CHARGEABLE)",     "F" },
                    { "TEMP_SALARY_DETAILS.INCOME_CHARGEABLE = ''",     "F", "0",                                               "F" }
                };

                // AIS_Total keeps its mixed-case column name. The condition, the CCUR argument and
                // the INSERT column list must all spell it the same way.
                string[,] strAIS_Total = new string[,]{
                    { "TEMP_SALARY_DETAILS.AIS_Total <> ''",    "F", "CCUR(TEMP_SALARY_DETAILS.AIS_Total)",     "F" },
                    { "TEMP_SALARY_DETAILS.AIS_Total = ''",     "F", "0",                                       "F" }
                };

                string[,] strGROSS_TOTAL_INCOME = new string[,]{
                    { "TEMP_SALARY_DETAILS.GROSS_TOTAL_INCOME <> ''",   "F", "CCUR(TEMP_SALARY_DETAILS.GROSS_TOTAL_INCOME)",    "F" },
                    { "TEMP_SALARY_DETAILS.GROSS_TOTAL_INCOME = ''",    "F", "0",                                               "F" }
                };

                // Like every table here, this one maps an empty text to 0 rather than to NULL, so
                // blank deduction cells are stored as zero amounts.
                string[,] strCVIA_SEC80CCE_TOTAL_DED_AMOUNT = new string[,]{
                    { "TEMP_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT <> ''",    "F", "CCUR(TEMP_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT)", "F" },
                    { "TEMP_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT = ''",     "F", "0",                                                       "F" }
                };

                string[,] strCVIA_SEC80CCF_DED_AMOUNT = new string[,]{
                    { "TEMP_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT <> ''",    "F", "CCUR(TEMP_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT)",   "F" },
                    { "TEMP_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT = ''",     "F", "0",                                                   "F" }
                };

                string[,] strCVIA_OTH_DED_TOTAL = new string[,]{
                    { "TEMP_SALARY_DETAILS.CVIA_OTH_DED_TOTAL <> ''",    "F", "CCUR(TEMP_SALARY_DETAILS.CVIA_OTH_DED_TOTAL)",     "F" },
                    { "TEMP_SALARY_DETAILS.CVIA_OTH_DED_TOTAL = ''",     "F", "0",                                               "F" }
                };

                string[,] strCVIA_DED_TOTAL = new string[,]{
                    { "TEMP_SALARY_DETAILS.CVIA_DED_TOTAL <> ''",    "F", "CCUR(TEMP_SALARY_DETAILS.CVIA_DED_TOTAL)",    "F" },
                    { "TEMP_SALARY_DETAILS.CVIA_DED_TOTAL = ''",     "F", "0",                                           "F" }
                };

                string[,] strTOTAL_INCOME = new string[,]{
                    { "TEMP_SALARY_DETAILS.TOTAL_INCOME <> ''",    "F", "CCUR(TEMP_SALARY_DETAILS.TOTAL_INCOME)",   "F" },
                    { "TEMP_SALARY_DETAILS.TOTAL_INCOME = ''",     "F", "0",                                        "F" }
                };

                string[,] strTAX_TOTAL_INCOME = new string[,]{
                    { "TEMP_SALARY_DETAILS.TAX_TOTAL_INCOME <> ''",     "F", "CCUR(TEMP_SALARY_DETAILS.TAX_TOTAL_INCOME)",   "F" },
                    { "TEMP_SALARY_DETAILS.TAX_TOTAL_INCOME = ''",      "F", "0",                                            "F" }
                };

                string[,] strSCHG_TOTAL_INCOME = new string[,]{
                    { "TEMP_SALARY_DETAILS.SCHG_TOTAL_INCOME <> ''",     "F", "CCUR(TEMP_SALARY_DETAILS.SCHG_TOTAL_INCOME)",   "F" },
                    { "TEMP_SALARY_DETAILS.SCHG_TOTAL_INCOME = ''",      "F", "0",                                            "F" }
                };

                string[,] strECESS_TOTAL_INCOME = new string[,]{
                    { "TEMP_SALARY_DETAILS.ECESS_TOTAL_INCOME <> ''",     "F", "CCUR(TEMP_SALARY_DETAILS.ECESS_TOTAL_INCOME)",   "F" },
                    { "TEMP_SALARY_DETAILS.ECESS_TOTAL_INCOME = ''",      "F", "0",                                             "F" }
                };

                string[,] strUS_89_LESS = new string[,]{
                    { "TEMP_SALARY_DETAILS.US_89_LESS <> ''",     "F", "CCUR(TEMP_SALARY_DETAILS.US_89_LESS)",   "F" },
                    { "TEMP_SALARY_DETAILS.US_89_LESS = ''",      "F", "0",                                      "F" }
                };

                string[,] strTAX_PAYABLE = new string[,]{
                    { "TEMP_SALARY_DETAILS.TAX_PAYABLE <> ''",     "F", "CCUR(TEMP_SALARY_DETAILS.TAX_PAYABLE)",   "F" },
                    { "TEMP_SALARY_DETAILS.TAX_PAYABLE = ''",      "F", "0",                                      "F" }
                };

                // The table's variable name differs from its column: it feeds TOTAL_TDS_DEDUCTED,
                // and the order of the expressions below must match the order of the INSERT column
                // list.
                string[,] strTOTAL_TDS = new string[,]{
                    { "TEMP_SALARY_DETAILS.TOTAL_TDS_DEDUCTED <> ''",     "F", "CCUR(TEMP_SALARY_DETAILS.TOTAL_TDS_DEDUCTED)",   "F" },
                    { "TEMP_SALARY_DETAILS.TOTAL_TDS_DEDUCTED = ''",      "F", "0",                                             "F" }
                };

                string[,] strSHORTFALL_TAX = new string[,]{
                    { "TEMP_SALARY_DETAILS.SHORTFALL_TAX <> ''",     "F", "CCUR(TEMP_SALARY_DETAILS.SHORTFALL_TAX)",   "F" },
                    { "TEMP_SALARY_DETAILS.SHORTFALL_TAX = ''",      "F", "0",                                         "F" }
                };

                // The SELECT list must line up one-for-one with the column list: the basic info
                // id, EMPLOYEE_ID, the two dates, the nineteen converted amounts, then
                // RUNNING_SERIAL_NO_ORDER into SL_NO. lngBasicInfoID is spliced in as a literal,
                // so every inserted row gets the same BASIC_INFO_ID. EMPLOYEE_ID is the value
                // INSERT_MASTER_DATA wrote onto TEMP_SALARY_DETAILS. Rows are read in
                // RUNNING_SERIAL_NO_ORDER order.
                strSQL = "INSERT INTO TRN_SALARY_DETAILS" +
                        " (" +
                        "BASIC_INFO_ID," +
                        "EMPLOYEE_ID," +
                        "FROM_DATE," +
                        "TO_DATE," +
                        "TS_BALANCE," +
                        "US_16_EA," +
                        "US_16_TE," +
                        "US_16_AGGREGATE," +
                        "INCOME_CHARGEABLE," +
                        "AIS_Total," +
                        "GROSS_TOTAL_INCOME," +
                        "CVIA_SEC80CCE_TOTAL_DED_AMOUNT," +
                        "CVIA_SEC80CCF_DED_AMOUNT," +
                        "CVIA_OTH_DED_TOTAL," +
                        "CVIA_DED_TOTAL," +
                        "TOTAL_INCOME," +
                        "TAX_TOTAL_INCOME," +
                        "SCHG_TOTAL_INCOME," +
                        "ECESS_TOTAL_INCOME," +
                        "US_89_LESS," +
                        "TAX_PAYABLE," +
                        "TOTAL_TDS_DEDUCTED," +
                        "SHORTFALL_TAX," +
                        "SL_NO" +
                        ")" +
                    " SELECT    "
                    + lngBasicInfoID
                    + ",             EMPLOYEE_ID," +
                      "             FROM_DATE," +
                      "             TO_DATE," +
                      "             " + cmnService.J_SQLDBFormat(strTS_BALANCE, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strUS_16_EA, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strUS_16_TE, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strUS_16_AGGREGATE, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strINCOME_CHARGEABLE, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strAIS_Total, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strGROSS_TOTAL_INCOME, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strCVIA_SEC80CCE_TOTAL_DED_AMOUNT, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strCVIA_SEC80CCF_DED_AMOUNT, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strCVIA_OTH_DED_TOTAL, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strCVIA_DED_TOTAL, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strTOTAL_INCOME, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strTAX_TOTAL_INCOME, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strSCHG_TOTAL_INCOME, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strECESS_TOTAL_INCOME, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strUS_89_LESS, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strTAX_PAYABLE, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strTOTAL_TDS, J_SQLColFormat.Case_End) + "," +
                      "             " + cmnService.J_SQLDBFormat(strSHORTFALL_TAX, J_SQLColFormat.Case_End) + "," +
                      "             RUNNING_SERIAL_NO_ORDER" +
                    "    FROM      TEMP_SALARY_DETAILS" +
                    "    ORDER BY  RUNNING_SERIAL_NO_ORDER";

                // If the insert fails, the aggregate update below is skipped and nothing already
                // written is rolled back here.
                if (!dmlService.J_ExecSql(strSQL))
                {
                    return false;
                }

                // The update has no WHERE clause, so it recomputes TAX_PAYABLE_AGGREGATE for every
                // row in TRN_SALARY_DETAILS, not only the rows just inserted. For example, tax
                // 10000, surcharge 0 and cess 400 give 10400. It must run after the insert,
                // because the three parts only exist in the table once the insert has stored them.
                strSQL = "UPDATE TRN_SALARY_DETAILS" +
                         "      SET    TAX_PAYABLE_AGGREGATE = (TAX_TOTAL_INCOME + SCHG_TOTAL_INCOME + ECESS_TOTAL_INCOME)";

                if (!dmlService.J_ExecSql(strSQL))
                {
                    return false;
                }

                // True means both the insert and the aggregate update reported success.
                return true;
            }
            catch (Exception)
            {
                // The exception is dropped and false is returned, the same result as a failed
                // statement.
                return false;
            }
        }

        //--**********************************************************************
        //--  NAME OF THE METHOD  : NEW_DEDUCTEE_MASTER_CREATED()
        //--
        //--  DESCRIPTION         : This method create new deductee master records in
        //--                        database, if any with error codes refers to it.
        //--  INPUT PARAMETER     : None.
        //--  OUTPUT PARAMETER    : 1. None.
        //--**********************************************************************
        private bool NEW_DEDUCTEE_MASTER_CREATED()
        {
            // None of the J_ExecSql results below are checked, so a failed statement does not stop
            // the method. Only an exception, for example from converting the company item data,
            // returns false.
            try
            {
                // There are three branches on the form number. Salary details feed from
                // TEMP_SALARY_DETAILS into employee masters. Any form other than '24Q' feeds from
                // TEMP_DEDUCTEE_DETAILS into deductee masters. Plain '24Q' feeds from
                // TEMP_DEDUCTEE_DETAILS into employee masters. The salary text is tested first, so
                // it never reaches the non-24Q branch.
                if (cmbFormNo.Text == "24Q Salary Details")
                {
                    //||  INSERT VALID EMPLOYEE LIST FOR NEW EMPLOYEES FOUND  ||//
                    strSQL = " INSERT INTO TEMP_DEDUCTEE_MASTER(DEDUCTEE_NAME, DEDUCTEE_PAN, COMPANY_ID)" +
                             "     SELECT DISTINCT EMPLOYEE_NAME," +
                             "            EMPLOYEE_PAN," +
                             "            " + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + "" +
                             "      FROM   TEMP_SALARY_DETAILS" +
                             "     WHERE  EMPLOYEE_PAN <> 'PANNOTAVBL'" +
                             "     AND    EMPLOYEE_PAN NOT IN (SELECT EMPLOYEE_PAN FROM MST_EMPLOYEE" +
                             "                                 WHERE COMPANY_ID =" + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + ")";

                    // A PAN counts as new only if the selected company has no employee with it, so
                    // the same PAN under another company still creates a new row. DISTINCT covers
                    // the name and PAN together, so one PAN listed under two spellings of a name
                    // yields two rows.
                    dmlService.J_ExecSql(strSQL);

                    //||  INSERT INVALID EMPLOYEE LIST FOR NEW EMPLOYEES FOUND  ||//
                    strSQL = " INSERT INTO TEMP_DEDUCTEE_MASTER(DEDUCTEE_NAME, DEDUCTEE_PAN, COMPANY_ID)" +
                             "     SELECT DISTINCT EMPLOYEE_NAME," +
                             "            EMPLOYEE_PAN," +
                             "            " + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + "" +
                             "      FROM   TEMP_SALARY_DETAILS" +
                             "     WHERE  EMPLOYEE_PAN = 'PANNOTAVBL'" +
                             "     AND    EMPLOYEE_NAME NOT IN (SELECT EMPLOYEE_NAME FROM MST_EMPLOYEE" +
                             "                                   WHERE EMPLOYEE_PAN = 'PANNOTAVBL'" +
                             "                                   AND   COMPANY_ID =" + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + ")";

                    // Without a PAN, an employee counts as new when the company has no employee of
                    // that exact name that also lacks a PAN. A name already present with a real
                    // PAN therefore still creates a new row here.
                    dmlService.J_ExecSql(strSQL);
                }
                else if (cmbFormNo.Text != "24Q")//==============FOR NORMAL 26 TRANSACTION FILE=================//
                {
                    //||  CHANGING DUE TO THE REASON THAT '02' IN SOME CASES IT IS GETTING '2' ||//
                    dmlService.J_ExecSql("UPDATE TEMP_DEDUCTEE_DETAILS SET DEDUCTEE_CODE = '02' WHERE DEDUCTEE_CODE = '2'");

                    //||  CHANGING DUE TO THE REASON THAT '01' IN SOME CASES IT IS GETTING '1' ||//
                    dmlService.J_ExecSql("UPDATE TEMP_DEDUCTEE_DETAILS SET DEDUCTEE_CODE = '01' WHERE DEDUCTEE_CODE = '1'");

                    //||  INSERT VALID DEDUCTEE LIST FOR NEW DEDUCTEES FOUND  ||//
                    strSQL = " INSERT INTO TEMP_DEDUCTEE_MASTER(DEDUCTEE_NAME, DEDUCTEE_PAN, DEDUCTEE_CODE)" +
                             "     SELECT DISTINCT DEDUCTEE_NAME," +
                             "            DEDUCTEE_PAN," +
                             "            DEDUCTEE_CODE" +
                             "     FROM   TEMP_DEDUCTEE_DETAILS" +
                             "     WHERE  DEDUCTEE_PAN <> 'PANNOTAVBL'" +
                             "     AND    DEDUCTEE_PAN NOT IN (SELECT DEDUCTEE_PAN FROM MST_DEDUCTEE WHERE  DEDUCTEE_PAN <> 'PANNOTAVBL')";

                    // This step runs after the code normalisation above, so '2' and '02' are not
                    // kept as separate DISTINCT rows. The NOT IN check covers all deductees with a
                    // PAN, regardless of company or code.
                    dmlService.J_ExecSql(strSQL);

                    //||  INSERT INVALID DEDUCTEE LIST FOR NEW DEDUCTEES FOUND  ||//
                    strSQL = " INSERT INTO TEMP_DEDUCTEE_MASTER(DEDUCTEE_NAME, DEDUCTEE_PAN, DEDUCTEE_CODE)" +
                             "     SELECT DISTINCT DEDUCTEE_NAME," +
                             "            DEDUCTEE_PAN," +
                             "             DEDUCTEE_CODE" +
                             "     FROM   TEMP_DEDUCTEE_DETAILS" +
                             "     WHERE  DEDUCTEE_PAN = 'PANNOTAVBL'" +
                             "     AND    DEDUCTEE_NAME NOT IN (SELECT DEDUCTEE_NAME FROM MST_DEDUCTEE WHERE DEDUCTEE_PAN = 'PANNOTAVBL')";

                    // New PAN-less deductees are detected by exact name against PAN-less masters
                    // only. A name differing by spacing or case counts as new, depending on how
                    // the database compares text.
                    dmlService.J_ExecSql(strSQL);
                }
                else
                {
                    //||  INSERT VALID EMPLOYEE LIST FOR NEW EMPLOYEES FOUND  ||//
                    strSQL = " INSERT INTO TEMP_DEDUCTEE_MASTER(DEDUCTEE_NAME, DEDUCTEE_PAN, COMPANY_ID)" +
                             "     SELECT DISTINCT DEDUCTEE_NAME," +
                             "            DEDUCTEE_PAN," +
                             "            " + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + "" +
                             "      FROM   TEMP_DEDUCTEE_DETAILS" +
                             "     WHERE  DEDUCTEE_PAN <> 'PANNOTAVBL'" +
                             "     AND    DEDUCTEE_PAN NOT IN (SELECT EMPLOYEE_PAN FROM MST_EMPLOYEE" +
                             "                                 WHERE COMPANY_ID =" + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + ")";

                    // Mirrors the salary branch, but reads deductee columns from
                    // TEMP_DEDUCTEE_DETAILS and checks them against MST_EMPLOYEE for the selected
                    // company.
                    dmlService.J_ExecSql(strSQL);

                    //||  INSERT INVALID EMPLOYEE LIST FOR NEW EMPLOYEES FOUND  ||//
                    strSQL = " INSERT INTO TEMP_DEDUCTEE_MASTER(DEDUCTEE_NAME, DEDUCTEE_PAN, COMPANY_ID)" +
                             "     SELECT DISTINCT DEDUCTEE_NAME," +
                             "            DEDUCTEE_PAN," +
                             "            " + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + "" +
                             "      FROM   TEMP_DEDUCTEE_DETAILS" +
                             "     WHERE  DEDUCTEE_PAN = 'PANNOTAVBL'" +
                             "     AND    DEDUCTEE_NAME NOT IN (SELECT EMPLOYEE_NAME FROM MST_EMPLOYEE" +
                             "                                   WHERE EMPLOYEE_PAN = 'PANNOTAVBL'" +
                             "                                   AND   COMPANY_ID =" + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + ")";

                    // Name fallback for PAN-less rows, checked only against the company's PAN-less
                    // employees.
                    dmlService.J_ExecSql(strSQL);
                }

                //||  TO COUNT NO OF DEDUCTEES CREATED  ||//
                strSQL = " SELECT COUNT(*) FROM TEMP_DEDUCTEE_MASTER";

                // Counts every row now in TEMP_DEDUCTEE_MASTER and stores it in
                // lngNewDeducteesCreated for use outside this method. The scalar goes through
                // Convert.ToString and then J_ReturnInt32Value rather than a direct cast.
                lngNewDeducteesCreated = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // True here only means no exception was raised. Individual inserts may still have
                // failed unnoticed, since their results were not checked.
                return true;
            }
            catch
            {
                // Any exception returns false, and lngNewDeducteesCreated keeps whatever value it
                // held before.
                return false;
            }
        }

        #endregion PRIVATE_METHODS

    }
}
