/*
 * Builds the SQL and header values for one of four quarter-wise reports, chosen by the rbnSort1 to
 * rbnSort4 radio buttons. Each report is either previewed through an RDLC layout file or, for the
 * deductee and salary reports when the CSV export setting is on, written to a CSV file. Every
 * query is filtered by the company and assessment IDs held as item data in cmbCombo1 and
 * cmbCombo2, and all but the salary query also by the form number from cmbCombo3 and the quarter
 * text in cmbCombo4. The main row query is left in the form's strQueryString field, which the
 * preview and export calls receive, while header texts travel as name/value rows of a two-column
 * string array. Columns whose value depends on a condition are produced by
 * cmnService.J_SQLDBFormat from small string tables, and any exception inside the method is caught
 * and shown to the user as a message.
 */
using System;
using System.Windows.Forms;
using System.IO;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Dispatches on the checked top-level radio button; if none of rbnSort1 to rbnSort4 is
        /// checked, the method builds nothing and shows no message. Inside the challan, deductee
        /// and salary branches, rbnSort1_1 to rbnSort1_3 then pick the ORDER BY clause, and when
        /// none of them is checked the query is sent with no ordering at all.
        /// </summary>
        private void PrintQuarterWiseReport_RDLC()
        {
            // Wraps the whole build so that a failure anywhere, from an empty combo selection to a
            // database error in one of the scalar queries, ends in the single message of the catch
            // block rather than escaping to the caller.
            try
            {
                Classes.ComboBoxItem objCBI;
                // cmbCombo3 holds ComboBoxItem objects; with nothing selected, SelectedItem is
                // null, the cast yields null, and reading Value on the next line throws, which the
                // catch turns into a message.
                objCBI = (Classes.ComboBoxItem)cmbCombo3.SelectedItem;
                // Doubling each single quote lets the form number sit inside the '...' literals of
                // the WHERE clauses; a value such as A'B becomes A''B, which SQL reads back as
                // A'B. Later tests such as strFormNo == "24Q" compare against this doubled text,
                // which is unchanged for values without quotes.
                string strFormNo = objCBI.Value.ToString().Replace("'", "''");
                // The quarter comes from the combo's visible text rather than its item data, gets
                // the same quote doubling, and is spliced into every query of the first three
                // branches as well as passed raw to the quarter date helpers for the headers.
                string strQtr = cmbCombo4.Text.Replace("'", "''");

                // Company details: one row of company, responsible person and filing data for the
                // chosen filing, plus five totals computed by separate scalar queries and handed
                // over as report parameters.
                if (rbnSort1.Checked == true)
                {
                    // Each row of these tables holds a condition, a flag, a result and a flag,
                    // passed to J_SQLDBFormat with Case_End; here ADDRESS_CHANGE 1 reads Yes and 0
                    // reads No. Across these tables, results that are plain text sit beside "T"
                    // and results that are column expressions sit beside "F".
                    string[,] arrStrQNo = { { "TRN_BASIC_INFO.ADDRESS_CHANGE = 1", "F", "Yes", "T" }, { "TRN_BASIC_INFO.ADDRESS_CHANGE = 0", "F", "No", "T" } };
                    // Same Yes/No mapping for the responsible person's flag P_ADDRESS_CHANGE,
                    // which becomes the P_ADDRESS_CHANGE column.
                    string[,] arrStrQNo1 = { { "TRN_BASIC_INFO.P_ADDRESS_CHANGE = 1", "F", "Yes", "T" }, { "TRN_BASIC_INFO.P_ADDRESS_CHANGE = 0", "F", "No", "T" } };
                    // MINISTRY takes the master MINISTRY_NAME when MINISTRY_ID is above 0 and the
                    // free text MINISTRY_OTHER when it equals 0; a negative ID matches neither
                    // row.
                    string[,] arrStrQNo2 = { { "TRN_COMPANY_INFO.MINISTRY_ID > 0", "F", "MST_MINISTRY.MINISTRY_NAME", "F" }, { "TRN_COMPANY_INFO.MINISTRY_ID = 0", "F", "TRN_COMPANY_INFO.MINISTRY_OTHER", "F" } };
                    // The joins are nested in parentheses, one level per extra join, which is the
                    // form Access SQL requires for several joins and which SQL Server also
                    // accepts. The INNER JOINs to MST_CATEGORY, MST_STATE and the RP_STATE alias
                    // drop a company row lacking any of those matches, while the D_STATE and
                    // MST_MINISTRY LEFT JOINs keep it with null columns. MST_STATE appears three
                    // times under different aliases because STATE_ID, P_STATE_ID and D_STATE_ID
                    // each point at their own state row.
                    strQueryString = "SELECT "
                                   + " TRN_COMPANY_INFO.COMPANY_ID            AS COMPANY_ID,"
                                   + " TRN_COMPANY_INFO.COMPANY_NAME          AS COMPANY_NAME,"
                                   + " TRN_COMPANY_INFO.TAN_NO                AS TAN_NO,"
                                   + " TRN_COMPANY_INFO.PAN_NO                AS PAN_NO,"
                                   + " TRN_COMPANY_INFO.BRANCH_DIV            AS BRANCH_DIV,"
                                   + " TRN_COMPANY_INFO.D_CATEGORY_ID         AS D_CATEGORY_ID,"
                                   + " MST_CATEGORY.CATEGORY_DESCRIPTION      AS CATEGORY_DESCRIPTION,"
                                   + " MST_CATEGORY.CATEGORY_CODE             AS CATEGORY_CODE," + cmnService.J_SQLDBFormat(arrStrQNo, Classes.J_SQLColFormat.Case_End) + " AS ADDRESS_CHANGE,"
                                   + " TRN_COMPANY_INFO.ADDRESS1              AS ADDRESS1,"
                                   + " TRN_COMPANY_INFO.ADDRESS2              AS ADDRESS2,"
                                   + " TRN_COMPANY_INFO.ADDRESS3              AS ADDRESS3,"
                                   + " TRN_COMPANY_INFO.ADDRESS4              AS ADDRESS4,"
                                   + " TRN_COMPANY_INFO.ADDRESS5              AS ADDRESS5,"
                                   + " TRN_COMPANY_INFO.STATE_ID              AS STATE_ID,"
                                   + " MST_STATE.STATE_NAME                   AS STATE_NAME,"
                                   + " TRN_COMPANY_INFO.PIN_CODE              AS PIN_CODE,"
                                   + " TRN_COMPANY_INFO.STD                   AS STD,"
                                   + " TRN_COMPANY_INFO.PHONE                 AS PHONE,"
                                   + " TRN_COMPANY_INFO.EMAIL                 AS EMAIL,"
                                   + " TRN_COMPANY_INFO.PERSON_NAME           AS PERSON_NAME,"
                                   + " TRN_COMPANY_INFO.DESIGNATION           AS DESIGNATION,"
                                   + " TRN_COMPANY_INFO.FATHER_NAME           AS FATHER_NAME," + cmnService.J_SQLDBFormat(arrStrQNo1, Classes.J_SQLColFormat.Case_End) + " AS P_ADDRESS_CHANGE,"
                                   + " TRN_COMPANY_INFO.P_ADDRESS1            AS P_ADDRESS1,"
                                   + " TRN_COMPANY_INFO.P_ADDRESS2            AS P_ADDRESS2,"
                                   + " TRN_COMPANY_INFO.P_ADDRESS3            AS P_ADDRESS3,"
                                   + " TRN_COMPANY_INFO.P_ADDRESS4            AS P_ADDRESS4,"
                                   + " TRN_COMPANY_INFO.P_ADDRESS5            AS P_ADDRESS5,"
                                   + " TRN_COMPANY_INFO.P_STATE_ID            AS P_STATE_ID,"
                                   + " RP_STATE.STATE_NAME                    AS RP_STATE_NAME,"
                                   + " TRN_COMPANY_INFO.P_PIN_CODE            AS P_PIN_CODE,"
                                   + " TRN_COMPANY_INFO.P_PHONE               AS P_PHONE,"
                                   + " TRN_COMPANY_INFO.P_STD                 AS P_STD,"
                                   + " TRN_COMPANY_INFO.P_EMAIL               AS P_EMAIL,"
                                   + " TRN_COMPANY_INFO.P_MOBILE              AS P_MOBILE,"
                                   + " TRN_COMPANY_INFO.PAO_CODE              AS PAO_CODE,"
                                   + " TRN_COMPANY_INFO.PAO_REG_NO            AS PAO_REG_NO,"
                                   + " TRN_COMPANY_INFO.DDO_CODE              AS DDO_CODE,"
                                   + " TRN_COMPANY_INFO.DDO_REG_NO            AS DDO_REG_NO,"
                                   + " TRN_COMPANY_INFO.D_STATE_ID            AS D_STATE_ID,"
                                   + " D_STATE.STATE_NAME                     AS D_STATE_NAME," + cmnService.J_SQLDBFormat(arrStrQNo2, Classes.J_SQLColFormat.Case_End) + " AS MINISTRY,"
                                   + " TRN_BASIC_INFO.RECEIPT_NO              AS RECEIPT_NO," + cmnService.J_SQLDBFormat("TRN_BASIC_INFO.DATE_OF_FILING", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING,"
                                   + " TRN_COMPANY_INFO.AIN_NO                AS AIN_NO,"
                                   + " TRN_COMPANY_INFO.TAN_REG_NO            AS TAN_REG_NO,"
                                   + " TRN_COMPANY_INFO.ALT_STD               AS ALT_STD,"
                                   + " TRN_COMPANY_INFO.ALT_PHONE             AS ALT_PHONE,"
                                   + " TRN_COMPANY_INFO.ALT_EMAIL             AS ALT_EMAIL,"
                                   + " TRN_COMPANY_INFO.P_ALT_STD             AS P_ALT_STD,"
                                   + " TRN_COMPANY_INFO.P_ALT_PHONE           AS P_ALT_PHONE,"
                                   + " TRN_COMPANY_INFO.P_ALT_EMAIL           AS P_ALT_EMAIL,"
                                   + " TRN_BASIC_INFO.PRN_NO                  AS PRN_NO,"
                                   + " TRN_COMPANY_INFO.GSTN                  AS GSTN,"
                                   + " TRN_COMPANY_INFO.P_PAN                 AS P_PAN"
                                   + " FROM"
                                   + " ("
                                   + "  ("
                                   + "   ("
                                   + "    ("
                                   + "     (" 
                                   + "      ("
                                   + "       TRN_COMPANY_INFO INNER JOIN MST_CATEGORY"
                                   + "       ON TRN_COMPANY_INFO.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID"
                                   + "      )"
                                   + "      INNER JOIN MST_STATE"
                                   + "      ON TRN_COMPANY_INFO.STATE_ID      = MST_STATE.STATE_ID"
                                   + "     )"
                                   + "     INNER JOIN MST_STATE AS RP_STATE"
                                   + "     ON TRN_COMPANY_INFO.P_STATE_ID    = RP_STATE.STATE_ID"
                                   + "    )"
                                   + "    LEFT JOIN  MST_STATE AS D_STATE"
                                   + "    ON TRN_COMPANY_INFO.D_STATE_ID    = D_STATE.STATE_ID"
                                   + "   )"
                                   + "   LEFT JOIN  MST_MINISTRY"
                                   + "   ON TRN_COMPANY_INFO.MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID"
                                   + "  )"
                                   + "  INNER JOIN TRN_BASIC_INFO"
                                   + "  ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID"
                                   + " )"
                                   + " WHERE "
                                   + " TRN_BASIC_INFO.COMPANY_ID         = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + ""
                                   + " AND"
                                   + " TRN_BASIC_INFO.ASST_ID            = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + ""
                                   + " AND"
                                   + " TRN_BASIC_INFO.FORM_NO            ='" + strFormNo + "'"
                                   + " AND"
                                   + " TRN_BASIC_INFO.QTR                ='" + strQtr + "' ";

                    string strSql;

                    // Counts challans tied to the filing through BASIC_INFO_ID, using the same
                    // four filters as the main query; a filing with no challans gives 0, since
                    // COUNT never returns null. This value becomes the NO_OF_CHALLAN parameter.
                    strSql = "SELECT COUNT(TRN_CHALLAN.CHALLAN_ID) AS COUNT_CHALLAN_ID"
                           + "      FROM   TRN_CHALLAN,"
                           + "            TRN_BASIC_INFO"
                           + "      WHERE  TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID"
                           + "      AND    TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + ""
                           + "      AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + ""
                           + "      AND    TRN_BASIC_INFO.FORM_NO      ='" + strFormNo + "'"
                           + "      AND    TRN_BASIC_INFO.QTR           ='" + strQtr + "' ";

                    // Starts empty and is filled only for the two database types tested below,
                    // because the wrapper that turns a null sum into zero differs between them.
                    string strTTO = "";

                    // SUM over no matching rows returns NULL; SQL Server's two-argument ISNULL
                    // replaces it with 0, while the Access branch uses IIF with the one-argument
                    // ISNULL to return '0'. This sum of PAYMENT_AMOUNT feeds the TOTAL_TAX
                    // parameter, which therefore reads 0 rather than blank for a filing with no
                    // deductee rows. Each if and else-if without braces governs only the single
                    // assignment that follows it.
                    if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)

                        strTTO = "SELECT ISNULL(SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT),0) AS SUM_PAYMENT_AMOUNT"
                               + "      FROM   TRN_DEDUCTEE_DETAILS,"
                               + "            TRN_BASIC_INFO"
                               + "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID"
                               + "      AND    TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + ""
                               + "      AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + ""
                               + "      AND    TRN_BASIC_INFO.FORM_NO      ='" + strFormNo + "'"
                               + "      AND    TRN_BASIC_INFO.QTR           ='" + strQtr + "' ";

                    else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)

                        strTTO = "SELECT IIF(ISNULL(SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)),'0',SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)) AS SUM_PAYMENT_AMOUNT"
                               + "      FROM   TRN_DEDUCTEE_DETAILS,"
                               + "            TRN_BASIC_INFO"
                               + "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID"
                               + "      AND    TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + ""
                               + "      AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + ""
                               + "      AND    TRN_BASIC_INFO.FORM_NO      ='" + strFormNo + "'"
                               + "      AND    TRN_BASIC_INFO.QTR           ='" + strQtr + "' ";

                    string strSql1;

                    // Counts the filing's deductee detail rows; the result becomes
                    // NO_OF_DEDUCTEE_RECORDS and, like the challan count, is 0 rather than null
                    // when none exist.
                    strSql1 = "SELECT COUNT(TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID"
                            + "      FROM   TRN_DEDUCTEE_DETAILS,"
                            + "            TRN_BASIC_INFO"
                            + "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID"
                            + "      AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + ""
                            + "      AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + ""
                            + "      AND    TRN_BASIC_INFO.FORM_NO             ='" + strFormNo + "'"
                            + "      AND    TRN_BASIC_INFO.QTR                 ='" + strQtr + "' ";

                    string strTTO1 = "";

                    // Sums TOTAL_AMOUNT for TOTAL_TDS_TCS with the same per-database null
                    // handling; deductee rows of 100 and 250 give 350, and no rows give 0.
                    if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)

                        strTTO1 = "SELECT ISNULL(SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT),0) AS SUM_TOTAL_AMOUNT"
                                + "      FROM   TRN_DEDUCTEE_DETAILS,"
                                + "            TRN_BASIC_INFO"
                                + "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID"
                                + "      AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + ""
                                + "      AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + ""
                                + "      AND    TRN_BASIC_INFO.FORM_NO      ='" + strFormNo + "'"
                                + "      AND    TRN_BASIC_INFO.QTR                 ='" + strQtr + "' ";

                    else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)

                        strTTO1 = "SELECT IIF(ISNULL(SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)),'0',SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)) AS SUM_TOTAL_AMOUNT"
                                + "      FROM   TRN_DEDUCTEE_DETAILS,"
                                + "            TRN_BASIC_INFO"
                                + "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID"
                                + "      AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + ""
                                + "      AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + ""
                                + "      AND    TRN_BASIC_INFO.FORM_NO             ='" + strFormNo + "'"
                                + "      AND    TRN_BASIC_INFO.QTR                 ='" + strQtr + "' ";

                    string strSql3 = "";

                    // Sums TAX_DEPOSITED_AMOUNT for the TAX_DEPOSITED parameter, again turning an
                    // empty set into 0 on both database types.
                    if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                        strSql3 = "SELECT ISNULL(SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT),0) AS SUM_TAX_DEPOSITED_AMOUNT"
                                + "      FROM   TRN_DEDUCTEE_DETAILS,"
                                + "            TRN_BASIC_INFO"
                                + "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID"
                                + "      AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + ""
                                + "      AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + ""
                                + "      AND    TRN_BASIC_INFO.FORM_NO             ='" + strFormNo + "'"
                                + "      AND    TRN_BASIC_INFO.QTR                 ='" + strQtr + "' ";
                    else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                        strSql3 = "SELECT IIF(ISNULL(SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)),'0',SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)) AS SUM_TAX_DEPOSITED_AMOUNT"
                                + "      FROM   TRN_DEDUCTEE_DETAILS,"
                                + "            TRN_BASIC_INFO"
                                + "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID"
                                + "      AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + ""
                                + "      AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + ""
                                + "      AND    TRN_BASIC_INFO.FORM_NO             ='" + strFormNo + "'"
                                + "      AND    TRN_BASIC_INFO.QTR                 ='" + strQtr + "' ";

                    // Each row pairs a report parameter name with its value. The five scalar
                    // queries run here, one call to J_ExecSqlReturnScalar each, in the listed
                    // order while the array is built and before the preview starts.
                    // Convert.ToString returns an empty string for a null or DBNull result.
                    // HeaderFromToDate gets its two dates from the TdsMan helpers, given the
                    // quarter text and the tax year text.
                    string[,] strParam = { { "HeaderCompanyName", cmbCombo1.Text },
                                           { "HeaderTANFaYear", "TAN : " + cmnService.J_Left(cmnService.J_Right(cmbCombo1.Text, 11), 10) + " Tax Year : " + cmbCombo2.Text },
                                           { "HeaderReportCD", "Form No. " + cmbCombo3.Text + " - Company Details" },
                                           { "HeaderFromToDate", "From : " + TdsMan.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " + TdsMan.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text) },
                                           { "NO_OF_CHALLAN", Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSql)) },
                                           { "TOTAL_TAX", Convert.ToString(dmlService.J_ExecSqlReturnScalar(strTTO)) },
                                           { "NO_OF_DEDUCTEE_RECORDS", Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSql1)) },
                                           { "TOTAL_TDS_TCS", Convert.ToString(dmlService.J_ExecSqlReturnScalar(strTTO1)) },
                                           { "TAX_DEPOSITED", Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSql3)) } };

                    // Portrait preview of the company details layout, receiving the layout path,
                    // the data set name, the main query and the parameter rows built above.
                    J_PreviewReportRDLC(@"\Reports\crQuarterWiseCompanyDetails.rdlc", "DataSet1", strQueryString, strParam);
                }
                else if (rbnSort2.Checked == true)
                {
                    // CHALLAN_NO shows TRANSFER_VOUCHER_NO when the challan number is empty and
                    // CHALLAN_NO when the voucher number is empty, so one column carries whichever
                    // identifier the challan has.
                    string[,] arrStrQNo = { { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" }, { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F" } };
                    // REMARKS reads BE for BOOK_ENTRY 1, NIL when TOT_TAX is 0, and empty text
                    // when BOOK_ENTRY is above 1; a challan with BOOK_ENTRY 0 and a nonzero tax
                    // matches none of the three rows.
                    string[,] arrStrQNo1 = { { "TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "BE", "T" }, { "TRN_CHALLAN.TOT_TAX    = 0 ", "F", "NIL", "T" }, { "TRN_CHALLAN.BOOK_ENTRY > 1", "F", "", "T" } };

                    // ASST_ID values up to 8 use the older challan layout and values of 9 or more
                    // the layout whose file name carries 2013_14; since the item data is an
                    // integer, the two tests cover every value and exactly one branch runs.
                    // ASST_ID 8 takes this branch and 9 the next; the item data is read again for
                    // each test.
                    if (Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) <= 8)
                    {
                        // DIFF sets the tax net of allocations against CTRL_TOT_TAX. When
                        // CHALLAN_NO is empty the base is TOT_TAX minus INTEREST_ALLOCATED and
                        // OTHERS_ALLOCATED; when TRANSFER_VOUCHER_NO is empty LATE_FEE is
                        // subtracted too. With TOT_TAX 1000, interest 100, others 50, late fee 20
                        // and CTRL_TOT_TAX 850, the first case gives 850 - 850 = 0 and the second
                        // 830 - 850 = -20.
                        string[,] arrStrQNo2 = { { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TOT_TAX - TRN_CHALLAN.INTEREST_ALLOCATED - TRN_CHALLAN.OTHERS_ALLOCATED", "F" }, { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.TOT_TAX - TRN_CHALLAN.INTEREST_ALLOCATED - TRN_CHALLAN.OTHERS_ALLOCATED- TRN_CHALLAN.LATE_FEE", "F" } };

                        // The comma joins act as inner joins, so a challan whose SECTION_ID has no
                        // MST_SECTION row, or whose filing lacks a company or assessment row, is
                        // left out of this report. The section columns also back sort option 2.
                        strQueryString = "SELECT MST_COMPANY.COMPANY_ID          AS COMPANY_ID,"
                                       + "       MST_COMPANY.COMPANY_NAME        AS COMPANY_NAME,"
                                       + "       MST_COMPANY.TAN_NO              AS TAN_NO,"
                                       + "       MST_ASSESSMENT.FA_YEAR          AS FA_YEAR,"
                                       + "       TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,"
                                       + "       TRN_BASIC_INFO.FORM_NO          AS FORM_NO,"
                                       + "       TRN_BASIC_INFO.QTR              AS QTR,"
                                       + "       TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,"
                                       + "       MST_SECTION.SECTION_ID          AS SECTION_ID,"
                                       + "       MST_SECTION.SECTION_NO          AS SECTION_NO,"
                                       + "       MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION,"
                                       + "       TRN_CHALLAN.BSR_CODE            AS BSR_CODE," + cmnService.J_SQLDBFormat(arrStrQNo, Classes.J_SQLColFormat.Case_End) + " AS CHALLAN_NO,"
                                       + "       TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO,"
                                       + "       TRN_CHALLAN.TDS                 AS TDS,"
                                       + "       TRN_CHALLAN.SURCHARGE           AS SURCHARGE,"
                                       + "       TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS,"
                                       + "       TRN_CHALLAN.OTHERS              AS OTHERS,"
                                       + "       TRN_CHALLAN.INTEREST            AS INTEREST,"
                                       + "       TRN_CHALLAN.TOT_TAX             AS TOT_TAX,"
                                       + cmnService.J_SQLDBFormat(arrStrQNo1, Classes.J_SQLColFormat.Case_End)
                                       + " AS REMARKS,"
                                       + "       TRN_CHALLAN.SL_NO               AS SL_NO,"
                                       + "       TRN_CHALLAN.LATE_FEE            AS LATE_FEE,"
                                       + "       TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY,"
                                       + "       TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED,"
                                       + "       TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED,"
                                       + " (" + cmnService.J_SQLDBFormat(arrStrQNo2, Classes.J_SQLColFormat.Case_End) + " - TRN_CHALLAN.CTRL_TOT_TAX) as DIFF"
                                       + " FROM   MST_SECTION,"
                                       + "       TRN_CHALLAN,"
                                       + "       TRN_BASIC_INFO,"
                                       + "       MST_COMPANY,"
                                       + "       MST_ASSESSMENT"
                            + " WHERE  MST_SECTION.SECTION_ID       = TRN_CHALLAN.SECTION_ID"
                            + " AND    TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID"
                            + " AND    TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID"
                            + " AND    TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID"
                            + " AND    TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + ""
                            + " AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + ""
                            + " AND    TRN_BASIC_INFO.FORM_NO      ='" + strFormNo + "'"
                            + " AND    TRN_BASIC_INFO.QTR           ='" + strQtr + "' ";

                        // Option 1 orders by deposit date, option 2 by section number, option 3 by
                        // challan ID alone; CHALLAN_ID is the last key in each, so challans
                        // sharing a date or section come out in a fixed order between runs.
                        if (rbnSort1_1.Checked == true)
                            strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_CHALLAN.CHALLAN_ID";
                        else if (rbnSort1_2.Checked == true)
                            strQueryString = strQueryString + " ORDER BY MST_SECTION.SECTION_NO, TRN_CHALLAN.CHALLAN_ID";
                        else if (rbnSort1_3.Checked == true)
                            strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID";

                        // Header rows for the challan layout. The TAN text is cut from the company
                        // combo's own text with J_Right and then J_Left rather than read from the
                        // database, and the dates come from the same quarter helpers as the
                        // company report.
                        string[,] arrStrQNo10 = { { "HeaderCompanyName", cmbCombo1.Text }, { "HeaderTANFaYear", "TAN : " + cmnService.J_Left(cmnService.J_Right(cmbCombo1.Text, 11), 10) + " Tax Year : " + cmbCombo2.Text }, { "HeaderReportCD", "Form No. " + cmbCombo3.Text + " - Challan Details" }, { "HeaderFromToDate", "From : " + TdsMan.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " + TdsMan.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text) } };
                        // Challan reports go through the landscape preview call, unlike the
                        // company, deductee and salary reports, which use the portrait one.
                        J_PreviewReportRDLC_Landscape(@"\Reports\crQuarterWiseChallanReport.rdlc", "DataSet1", strQueryString, arrStrQNo10);
                    }
                    else if (Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) >= 9)
                    {
                        // Same DIFF rule as for the older layout: LATE_FEE is subtracted only when
                        // TRANSFER_VOUCHER_NO is empty.
                        string[,] arrStrQNo2 = { { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TOT_TAX - TRN_CHALLAN.INTEREST_ALLOCATED - TRN_CHALLAN.OTHERS_ALLOCATED", "F" }, { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.TOT_TAX - TRN_CHALLAN.INTEREST_ALLOCATED - TRN_CHALLAN.OTHERS_ALLOCATED- TRN_CHALLAN.LATE_FEE", "F" } };

                        // This query joins challans to MST_MINOR_HEAD through a LEFT JOIN instead
                        // of to MST_SECTION, so a challan with no minor head still appears. Its
                        // three minor head columns are wrapped by J_SQLDBFormat with NullCheck and
                        // a column type, because that LEFT JOIN leaves them null when no minor
                        // head matches. The other joins are INNER and nested for Access.
                        strQueryString = "SELECT MST_COMPANY.COMPANY_ID          AS COMPANY_ID,"
                                       + "       MST_COMPANY.COMPANY_NAME        AS COMPANY_NAME,"
                                       + "       MST_COMPANY.TAN_NO              AS TAN_NO,"
                                       + "       MST_ASSESSMENT.FA_YEAR          AS FA_YEAR,"
                                       + "       TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,"
                                       + "       TRN_BASIC_INFO.FORM_NO          AS FORM_NO,"
                                       + "       TRN_BASIC_INFO.QTR              AS QTR,"
                                       + "       TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,"
                                       + "       " + cmnService.J_SQLDBFormat("MST_MINOR_HEAD.MINOR_HEAD_ID", Classes.J_ColumnType.Integer, Classes.J_SQLColFormat.NullCheck) + "  AS MINOR_HEAD_ID,"
                                       + "       " + cmnService.J_SQLDBFormat("MST_MINOR_HEAD.MINOR_HEAD_CODE", Classes.J_ColumnType.String, Classes.J_SQLColFormat.NullCheck) + " AS MINOR_HEAD_CODE,"
                                       + "       " + cmnService.J_SQLDBFormat("MST_MINOR_HEAD.MINOR_HEAD_DESC", Classes.J_ColumnType.String, Classes.J_SQLColFormat.NullCheck) + " AS MINOR_HEAD_DESC,"
                                       + "       TRN_CHALLAN.BSR_CODE            AS BSR_CODE,"
                                       + "       " + cmnService.J_SQLDBFormat(arrStrQNo, Classes.J_SQLColFormat.Case_End) + " AS CHALLAN_NO,"
                                       + "       TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO,"
                                       + "       TRN_CHALLAN.TDS                 AS TDS,"
                                       + "       TRN_CHALLAN.SURCHARGE           AS SURCHARGE,"
                                       + "       TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS,"
                                       + "       TRN_CHALLAN.OTHERS              AS OTHERS,"
                                       + "       TRN_CHALLAN.INTEREST            AS INTEREST,"
                                       + "       TRN_CHALLAN.TOT_TAX             AS TOT_TAX,"
                                       + "       " + cmnService.J_SQLDBFormat(arrStrQNo1, Classes.J_SQLColFormat.Case_End) + " AS REMARKS,"
                                       + "       TRN_CHALLAN.SL_NO               AS SL_NO,"
                                       + "       TRN_CHALLAN.LATE_FEE            AS LATE_FEE,"
                                       + "       TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY,"
                                       + "       TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED,"
                                       + "       TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED,"
                                       + "       (" + cmnService.J_SQLDBFormat(arrStrQNo2, Classes.J_SQLColFormat.Case_End) + " - TRN_CHALLAN.CTRL_TOT_TAX) as DIFF"
                            + " FROM  ((((TRN_CHALLAN LEFT JOIN MST_MINOR_HEAD"
                            + " ON     TRN_CHALLAN.MINOR_HEAD_ID    = MST_MINOR_HEAD.MINOR_HEAD_ID)"
                            + " INNER JOIN TRN_BASIC_INFO"
                            + " ON     TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID)"
                            + " INNER JOIN MST_COMPANY"
                            + " ON     TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID)"
                            + " INNER JOIN MST_ASSESSMENT"
                            + " ON     TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID)"
                            + " WHERE  TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + ""
                            + " AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + ""
                            + " AND    TRN_BASIC_INFO.FORM_NO       ='" + strFormNo + "'"
                            + " AND    TRN_BASIC_INFO.QTR           ='" + strQtr + "' ";

                        // This query has no section table, so options 2 and 3 both order by
                        // challan ID alone, while option 1 still sorts by deposit date first.
                        if (rbnSort1_1.Checked == true)
                            strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_CHALLAN.CHALLAN_ID";
                        else if (rbnSort1_2.Checked == true)
                            strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID";
                        else if (rbnSort1_3.Checked == true)
                            strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID";

                        // Same header rows as for the older challan layout.
                        string[,] arrStrQNo10 = { { "HeaderCompanyName", cmbCombo1.Text }, { "HeaderTANFaYear", "TAN : " + cmnService.J_Left(cmnService.J_Right(cmbCombo1.Text, 11), 10) + " Tax Year : " + cmbCombo2.Text }, { "HeaderReportCD", "Form No. " + cmbCombo3.Text + " - Challan Details" }, { "HeaderFromToDate", "From : " + TdsMan.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " + TdsMan.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text) } };
                        // Landscape preview with the layout used for ASST_ID 9 and above.
                        J_PreviewReportRDLC_Landscape(@"\Reports\crQuarterWiseChallanReport_2013_14.rdlc", "DataSet1", strQueryString, arrStrQNo10);
                    }
                }
                else if (rbnSort3.Checked == true)
                {
                    // Deductee details: one row per deductee detail, joined to its challan and,
                    // for 24Q, to the employee master, otherwise to the deductee master. Only
                    // parties selected in grdvDescription are included. CHALLAN_NO uses the same
                    // empty-number rule as the challan report.
                    string[,] arrStrQNo = { { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" }, { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F" } };
                    // CHALLAN_NO_TEXT is a caption naming which identifier CHALLAN_NO holds: the
                    // text TRANSFER_VOUCHER_NO when BOOK_ENTRY is 1, and CHALLAN_NO when it is 0.
                    string[,] arrStrQNo1 = { { "TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRANSFER_VOUCHER_NO", "T" }, { "TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "CHALLAN_NO", "T" } };
                    // Unlike the tables above, these rows hold only the comparison part, such as
                    // ='01', and are passed to the overload that takes the column name first, as
                    // the DEDUCTEE_CODE call shows; 01 reads Company and 02 Non-Company.
                    string[,] arrStrQNo2 = { { "='01'", "T", "Company", "T" }, { "='02'", "T", "Non-Company", "T" } };
                    // Employee category letters G, W, S and O map to labelled texts and an empty
                    // category to empty text; this table feeds DEDUCTEE_CODE in the 24Q query.
                    string[,] arrStrQNo3 = { { "='G'", "T", "G - General", "T" }, { "='W'", "T", "W - Female", "T" }, { "='S'", "T", "S - Senior Citizen", "T" }, { "='O'", "T", "O - Very Senior Citizen", "T" }, { "=''", "T", "", "T" } };
                    // NON_DEDUCTION_FLAG labels for the 24Q query: A, B and C map to their
                    // descriptions and an empty flag to empty text. The non-24Q query selects the
                    // flag unchanged.
                    string[,] arrStrQNo4 = { { "='A'", "T", "Lower Deduction", "T" }, { "='B'", "T", "No Deduction", "T" }, { "='C'", "T", "Higher Rate", "T" }, { "= ''", "T", "", "T" } };
                    string[,] arrStrQNo5 = { { "='A'", "T", "Lower Deduction", "T" }, { "='B'", "T", "No Deduction", "T" }, { "='C'", "T", "Higher Rate", "T" }, { "='T'", "T", "Transporter", "T" }, { "='S'", "T", "Software Vendor", "T" }, { "='Y'", "T", "Below Threshold limit", "T" }, { "='Z'", "T", "No Deduction-197A(1F)", "T" }, { "= ''", "T", "", "T" } };
                    string[,] arrStrQNo6 = { { "='A'", "T", "Lower Collection", "T" }, { "='B'", "T", "No Collection", "T" }, { "=''", "T", "", "T" } };
                    // The grossing-up indicator Y reads Yes and N reads empty text; this table is
                    // used only nested inside arrStrQNo8.
                    string[,] arrStrQNo7 = { { "='Y'", "T", "Yes", "T" }, { "='N'", "T", "", "T" } };
                    // The GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE column holds different data by
                    // form: for 27Q the grossing-up flag already mapped through arrStrQNo7, for
                    // 27EQ the TOT_VALUE_PURCHASE amount, and empty text for 26Q and 24Q. The
                    // inner J_SQLDBFormat call runs while the array is built, and the SQL it
                    // returns becomes the result of the first row, marked "F" as an expression.
                    string[,] arrStrQNo8 = { { "TRN_BASIC_INFO.FORM_NO = '27Q'", "F", cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR", Classes.J_SQLColFormat.Case_End, arrStrQNo7), "F" }, { "TRN_BASIC_INFO.FORM_NO = '27EQ'", "F", "TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE", "F" }, { "TRN_BASIC_INFO.FORM_NO = '26Q'", "F", "", "T" }, { "TRN_BASIC_INFO.FORM_NO = '24Q'", "F", "", "T" } };
                    // CASH_BOOK_ENTRY 1 reads Yes and 0 reads empty text; the table is shared by
                    // the 24Q and non-24Q queries.
                    string[,] arrStrQNo9 = { { "TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1", "F", "Yes", "T" }, { "TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0", "F", "", "T" } };
                    // Form 24Q deductees come from MST_EMPLOYEE, whose CATEGORY feeds
                    // DEDUCTEE_CODE; every other form number takes the else branch and reads
                    // MST_DEDUCTEE instead.
                    if (strFormNo == "24Q")
                    {
                        // Every join here is a comma join, so a detail row without a matching
                        // employee, section, company category or assessment row is dropped.
                        // MST_CATEGORY supplies no column but still takes part in that filtering.
                        // The IN list is the text J_GenerateDataGridViewSelectedId builds from
                        // grdvDescription.
                        strQueryString = "SELECT MST_COMPANY.COMPANY_ID                    AS COMPANY_ID,"
                                       + "       MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME,"
                                       + "       MST_COMPANY.TAN_NO                        AS TAN_NO,"
                                       + "       TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID," + cmnService.J_SQLDBFormat(arrStrQNo, Classes.J_SQLColFormat.Case_End) + " AS CHALLAN_NO,"
                                       + cmnService.J_SQLDBFormat(arrStrQNo1, Classes.J_SQLColFormat.Case_End)
                                       + " AS CHALLAN_NO_TEXT,"
                                       + "       TRN_CHALLAN.BSR_CODE                      AS BSR_CODE,"
                                       + "       TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE,"
                                       + "       MST_EMPLOYEE.EMPLOYEE_ID                  AS DEDUCTEE_ID,"
                                       + "       MST_EMPLOYEE.EMPLOYEE_NAME                AS DEDUCTEE_NAME,"
                                       + "       MST_EMPLOYEE.EMPLOYEE_PAN                 AS DEDUCTEE_PAN,"
                                       + "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE,"
                                       + "       MST_SECTION.SECTION_NO                    AS SECTION_NO,"
                                       + "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT,"
                                       + "       TRN_DEDUCTEE_DETAILS.RATE                 AS RATE,"
                                       + "       TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT,"
                                       + "       TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT,"
                                       + "       TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT,"
                                       + "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT,"
                                       + "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG", Classes.J_SQLColFormat.Case_End, arrStrQNo4) + " AS NON_DEDUCTION_FLAG,"
                                       + "       MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR,"
                                       + "       TRN_BASIC_INFO.FORM_NO                    AS FORM_NO,"
                                       + "       TRN_BASIC_INFO.QTR                        AS QTR,"
                                       + "       " + cmnService.J_SQLDBFormat("MST_EMPLOYEE.CATEGORY", Classes.J_SQLColFormat.Case_End, arrStrQNo3) + " AS DEDUCTEE_CODE,"
                                       + "       " + cmnService.J_SQLDBFormat(arrStrQNo9, Classes.J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY,"
                                       + "       " + cmnService.J_SQLDBFormat(arrStrQNo8, Classes.J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE,"
                                       + "       TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO,"
                                       + "       TRN_CHALLAN.SL_NO                         AS CHALLAN_SL_NO,"
                                       + "       TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE,"
                                       + "       TRN_CHALLAN.TOT_TAX                       AS TOT_TAX,"
                                       + "       TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO       AS CERTIFICATE_NO"

                        + " FROM   TRN_BASIC_INFO,"
                        + "       TRN_CHALLAN,"
                        + "       TRN_DEDUCTEE_DETAILS,"
                        + "       MST_COMPANY,"
                        + "       MST_EMPLOYEE,"
                        + "       MST_SECTION,"
                        + "       MST_CATEGORY,"
                        + "       MST_ASSESSMENT"
                        + " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID"
                        + " AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID"
                        + " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID"
                        + " AND    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID"
                        + " AND    MST_COMPANY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID"
                        + " AND    MST_CATEGORY.CATEGORY_ID           = MST_COMPANY.D_CATEGORY_ID"
                        + " AND    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID"
                        + " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID     IN("
                        + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")"

                        + " AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + ""
                        + " AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + ""
                        + " AND    TRN_BASIC_INFO.FORM_NO             ='" + strFormNo + "'"
                        + " AND    TRN_BASIC_INFO.QTR                 ='" + strQtr + "' ";


                        // Every option sorts by challan serial number first, which keeps each
                        // challan's deductee rows together, then by employee name, by payment date
                        // or by detail serial number.
                        if (rbnSort1_1.Checked == true)
                            strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.SL_NO, MST_EMPLOYEE.EMPLOYEE_NAME, TRN_DEDUCTEE_DETAILS.SL_NO";
                        else if (rbnSort1_2.Checked == true)
                            strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.SL_NO, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, TRN_DEDUCTEE_DETAILS.SL_NO";
                        else if (rbnSort1_3.Checked == true)
                            strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.SL_NO, TRN_DEDUCTEE_DETAILS.SL_NO";
                        // When the shared T_EXPORT_REPORTS_CSV setting is on, the finished query,
                        // with its ORDER BY, goes to a CSV file in a folder the user picks, and no
                        // report preview is shown.
                        if (Classes.TDSMAN.T_EXPORT_REPORTS_CSV == true)
                        {


                            // Stays empty unless the folder dialog returns OK; the check further
                            // down relies on this to skip the export when the user cancels.
                            string selectedPath = "";
                            // The timestamp is year, month, day, an underscore, then hour, minute
                            // and second on a 24-hour clock, so exports into one folder get
                            // distinct names unless two land in the same second.
                            string sFileName = "QuarterWiseDD_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv";
                            FolderBrowserDialog fbd = new FolderBrowserDialog();
                            fbd.ShowNewFolderButton = true;



                            // Modal call; execution waits here until the user closes the folder
                            // dialog.
                            DialogResult dr = fbd.ShowDialog();



                            // Any result other than OK, such as Cancel, leaves selectedPath empty.
                            if (dr.Equals(DialogResult.OK))
                            {
                                selectedPath = fbd.SelectedPath;
                                Environment.SpecialFolder root = fbd.RootFolder;
                            }

                            // An empty path means no folder was chosen, so nothing is written and
                            // no message appears.
                            if (selectedPath != "")
                            {
                                // Path.Combine joins the folder and file name with the directory
                                // separator, and ExportToCSV receives that full path together with
                                // the query text.
                                ExportToCSV(strQueryString, Path.Combine(selectedPath, sFileName));
                                cmnService.J_UserMessage(@"Export completed");
                                // The confirmation is shown first; Process.Start then hands the
                                // CSV path to the system shell, which opens it in the program
                                // associated with .csv files. If that start fails, the catch shows
                                // the error after the file has already been written.
                                System.Diagnostics.Process.Start(Path.Combine(selectedPath, sFileName));
                            }
                        }
                        else
                        {
                            string[,] arrStrQNo10 = { { "HeaderCompanyName", cmbCombo1.Text }, { "HeaderTANFaYear", "TAN : " + cmnService.J_Left(cmnService.J_Right(cmbCombo1.Text, 11), 10) + " Tax Year : " + cmbCombo2.Text }, { "HeaderReportCD", "Form No. " + cmbCombo3.Text + " - Deductee Details" }, { "HeaderFromToDate", "From : " + TdsMan.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " + TdsMan.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text) } };
                            // Portrait preview with the 24Q deductee layout and a Deductee Details
                            // header.
                            J_PreviewReportRDLC(@"\Reports\crQuarterWiseDeducteeReport24Q.rdlc", "DataSet1", strQueryString, arrStrQNo10);
                        }
                    }
                    else
                    {
                        // The non-24Q query is built in several appends: the common leading
                        // columns here, then NON_DEDUCTION_FLAG, then the remaining columns with
                        // the FROM and WHERE parts.
                        strQueryString = "SELECT MST_COMPANY.COMPANY_ID                    AS COMPANY_ID,"
                                       + "       MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME,"
                                       + "       MST_COMPANY.TAN_NO                        AS TAN_NO,"
                                       + "       TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID," + cmnService.J_SQLDBFormat(arrStrQNo, Classes.J_SQLColFormat.Case_End) + " AS CHALLAN_NO,"
                                       + cmnService.J_SQLDBFormat(arrStrQNo1, Classes.J_SQLColFormat.Case_End)
                                       + " AS CHALLAN_NO_TEXT,"
                                       + "       TRN_CHALLAN.BSR_CODE                      AS BSR_CODE,"
                                       + "       TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE,"
                                       + "       MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID,"
                                       + "       MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME,"
                                       + "       MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN,"
                                       + "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE,"
                                       + "       MST_SECTION.SECTION_NO                    AS SECTION_NO,"
                                       + "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT,"
                                       + "       TRN_DEDUCTEE_DETAILS.RATE                 AS RATE,"
                                       + "       TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT,"
                                       + "       TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT,"
                                       + "       TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT,"
                                       + "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT,"
                                       + "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,";
                        // This test reads the combo's visible text, whereas the surrounding form
                        // tests compare strFormNo taken from the selected item's Value.
                        if (cmbCombo3.Text == "27EQ")
                        {
                            strQueryString = strQueryString + "TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG AS NON_DEDUCTION_FLAG,";
                        }
                        else
                        {
                            strQueryString = strQueryString + "TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG AS NON_DEDUCTION_FLAG,";
                        }

                        // Here the joins are explicit and nested: INNER JOINs require the challan,
                        // deductee master, company, its category and assessment, while LEFT JOINs
                        // to section, remittance and country keep detail rows whose SECTION_ID,
                        // REMITTANCE_ID or COUNTRY_ID has no match, with null columns. The \r\n
                        // sequences inside the FROM text only add line breaks and spaces to the
                        // SQL. EMAIL through COUNTRY_DESC are columns this query adds beyond the
                        // 24Q one.
                        strQueryString = strQueryString + "  MST_ASSESSMENT.FA_YEAR        AS FA_YEAR,"
                                       + "       TRN_BASIC_INFO.FORM_NO                    AS FORM_NO,"
                                       + "       TRN_BASIC_INFO.QTR                        AS QTR,  "
                                       + "  " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.DEDUCTEE_CODE", Classes.J_SQLColFormat.Case_End, arrStrQNo2) + " AS DEDUCTEE_CODE,"
                                       + "       " + cmnService.J_SQLDBFormat(arrStrQNo9, Classes.J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY,"
                                       + "  " + cmnService.J_SQLDBFormat(arrStrQNo8, Classes.J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE,"
                                       + "       TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO,"
                                       + "       TRN_CHALLAN.SL_NO                         AS CHALLAN_SL_NO,"
                                       + "       TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE,"
                                       + "       TRN_CHALLAN.TOT_TAX                       AS TOT_TAX,"
                                       + "       TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO       AS CERTIFICATE_NO,"
                                       + "       TRN_DEDUCTEE_DETAILS.EMAIL                AS EMAIL,"
                                       + "       TRN_DEDUCTEE_DETAILS.MOBILE_NO            AS MOBILE_NO,"
                                       + "       TRN_DEDUCTEE_DETAILS.DEDUCTEE_ADDRESS     AS DEDUCTEE_ADDRESS,"
                                       + "       TRN_DEDUCTEE_DETAILS.DEDUCTEE_TAX_ID      AS DEDUCTEE_TAX_ID, "
                                       + "        MST_REMITTANCE.REMITTANCE_DESC            AS REMITTANCE_DESC,"
                                       + "       MST_COUNTRY.COUNTRY_DESC                  AS COUNTRY_DESC"
                        + " FROM  (((((((((TRN_BASIC_INFO INNER JOIN TRN_CHALLAN\r\n                                                 ON TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID)\r\n                                                 INNER JOIN TRN_DEDUCTEE_DETAILS\r\n                                                 ON TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)\r\n                                                 INNER JOIN MST_DEDUCTEE\r\n                                                 ON TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID)\r\n                                                 LEFT JOIN MST_SECTION\r\n                                                 ON TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID)\r\n                                                 INNER JOIN MST_COMPANY\r\n                                                 ON MST_COMPANY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID)\r\n                                                 INNER JOIN MST_CATEGORY\r\n                                                 ON MST_CATEGORY.CATEGORY_ID           = MST_COMPANY.D_CATEGORY_ID)\r\n                                                 INNER JOIN MST_ASSESSMENT\r\n                                                 ON TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID)\r\n                                                 LEFT JOIN MST_REMITTANCE\r\n                                                 ON TRN_DEDUCTEE_DETAILS.REMITTANCE_ID=MST_REMITTANCE.REMITTANCE_ID)\r\n                                                 LEFT JOIN MST_COUNTRY\r\n                                                 ON TRN_DEDUCTEE_DETAILS.COUNTRY_ID=MST_COUNTRY.COUNTRY_ID)"
                        + " WHERE  TRN_DEDUCTEE_DETAILS.PARTY_ID     IN("
                        + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")"

                        + " AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + ""
                        + " AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + ""
                        + " AND    TRN_BASIC_INFO.FORM_NO             ='" + strFormNo + "'"
                        + " AND    TRN_BASIC_INFO.QTR                 ='" + strQtr + "' ";


                        // Option 2 sorts by challan deposit date then payment date, unlike the 24Q
                        // branch, which keeps the challan serial number first; option 3 uses
                        // challan ID then detail serial number.
                        if (rbnSort1_1.Checked == true)
                            strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.SL_NO, MST_DEDUCTEE.DEDUCTEE_NAME, TRN_DEDUCTEE_DETAILS.SL_NO";
                        else if (rbnSort1_2.Checked == true)
                            strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, TRN_DEDUCTEE_DETAILS.SL_NO";
                        else if (rbnSort1_3.Checked == true)
                            strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID, TRN_DEDUCTEE_DETAILS.SL_NO";

                        // Same CSV export steps as the 24Q branch, with the same QuarterWiseDD_
                        // prefix, so the two forms' files differ only by timestamp.
                        if (Classes.TDSMAN.T_EXPORT_REPORTS_CSV == true)
                        {


                            string selectedPath = "";
                            string sFileName = "QuarterWiseDD_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv";
                            FolderBrowserDialog fbd = new FolderBrowserDialog();
                            fbd.ShowNewFolderButton = true;



                            // Execution waits here until the dialog closes.
                            DialogResult dr = fbd.ShowDialog();



                            if (dr.Equals(DialogResult.OK))
                            {
                                selectedPath = fbd.SelectedPath;
                                Environment.SpecialFolder root = fbd.RootFolder;
                            }

                            // A cancelled dialog leaves the path empty and skips both the export
                            // and the message.
                            if (selectedPath != "")
                            {
                                ExportToCSV(strQueryString, Path.Combine(selectedPath, sFileName));
                                cmnService.J_UserMessage(@"Export completed");
                                // Opening the file goes through the shell as in the 24Q branch; a
                                // failure here reaches the catch after the file exists.
                                System.Diagnostics.Process.Start(Path.Combine(selectedPath, sFileName));
                            }
                        }
                        else
                        {
                            // Header rows for the deductee layouts, identical in content to those
                            // built in the 24Q branch.
                            string[,] arrStrQNo10 = { { "HeaderCompanyName", cmbCombo1.Text }, { "HeaderTANFaYear", "TAN : " + cmnService.J_Left(cmnService.J_Right(cmbCombo1.Text, 11), 10) + " Tax Year : " + cmbCombo2.Text }, { "HeaderReportCD", "Form No. " + cmbCombo3.Text + " - Deductee Details" }, { "HeaderFromToDate", "From : " + TdsMan.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " + TdsMan.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text) } };
                            // The layout is chosen by form number: 26Q and 27Q have their own
                            // files, and any other value, 27EQ included, falls through to the 27EQ
                            // layout.
                            if (strFormNo == "26Q")
                            {
                                J_PreviewReportRDLC(@"\Reports\crQuarterWiseDeducteeReport26Q.rdlc", "DataSet1", strQueryString, arrStrQNo10);
                            }
                            else if (strFormNo == "27Q")
                            {
                                J_PreviewReportRDLC(@"\Reports\crQuarterWiseDeducteeReport27Q.rdlc", "DataSet1", strQueryString, arrStrQNo10);
                            }
                            else
                            {
                                J_PreviewReportRDLC(@"\Reports\crQuarterWiseDeducteeReport27EQ.rdlc", "DataSet1", strQueryString, arrStrQNo10);
                            }
                        }
                    }
                }
                else if (rbnSort4.Checked == true)
                {
                    // Salary details: employee categories G, W, S and O map to labelled texts,
                    // with J_ElsePart.YES passed so that other values go to the else part
                    // J_SQLDBFormat adds. Unlike the earlier tables, these rows carry full
                    // conditions on MST_EMPLOYEE.CATEGORY.
                    string[,] arrStrQNo = { { "MST_EMPLOYEE.CATEGORY = 'G'", "F", "G - General", "T" }, { "MST_EMPLOYEE.CATEGORY = 'W'", "F", "W - Female", "T" }, { "MST_EMPLOYEE.CATEGORY = 'S'", "F", "S - Senior Citizen", "T" }, { "MST_EMPLOYEE.CATEGORY = 'O'", "F", "O - Very Senior Citizen", "T" } };
                    // The 80CCF/80CCG column depends on ASST_ID: 8 or more reads
                    // CVIA_SEC80CCG_DED_AMOUNT and 6 to 7 reads CVIA_SEC80CCF_DED_AMOUNT, both
                    // under the alias CVIA_SEC80CCF_DED_AMOUNT. ASST_ID 5 matches neither row and
                    // gets the else part. The bounds are int values that C# turns into text during
                    // the concatenation.
                    string[,] arrStrQNo1 = { { "TRN_BASIC_INFO.ASST_ID >= " + 8, "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT", "F" }, { "TRN_BASIC_INFO.ASST_ID >= " + (6) + " AND TRN_BASIC_INFO.ASST_ID <= " + (7), "F", "TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT", "F" } };
                    // TAX_DEDUCTED_HIGHER_RATE 0 reads No and 1 reads Yes; the third row compares
                    // the column with an empty string, and any other value goes to the else part.
                    string[,] arrStrQNo2 = { { "TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 0", "F", "No", "T" }, { "TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 1", "F", "Yes", "T" }, { "TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = ''", "F", "", "T" } };
                    // Comma joins tie each salary row to its filing, company and employee, and the
                    // IN list limits it to employees selected in grdvDescription. The filter has
                    // no FORM_NO or QTR term, so matching salary rows from every filing of that
                    // company and assessment year are returned; cmbCombo4 plays no part in this
                    // query.
                    strQueryString = "SELECT MST_COMPANY.COMPANY_ID,"
                                   + "       MST_COMPANY.COMPANY_NAME,"
                                   + "       MST_COMPANY.TAN_NO,"
                                   + "       MST_COMPANY.PAN_NO,"
                                   + "       TRN_BASIC_INFO.QTR,"
                                   + "       TRN_BASIC_INFO.FORM_NO,"
                                   + "       MST_EMPLOYEE.EMPLOYEE_ID,"
                                   + "       MST_EMPLOYEE.EMPLOYEE_NAME,"
                                   + "       MST_EMPLOYEE.EMPLOYEE_PAN,"
                                   +"" + cmnService.J_SQLDBFormat(arrStrQNo, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS CATEGORY,"
                                   + "       " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE", Classes.J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE,"
                                   + "       " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE", Classes.J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE,"
                                   + "       TRN_SALARY_DETAILS.TS_BALANCE,"
                                   + "       TRN_SALARY_DETAILS.US_16_EA,"
                                   + "       TRN_SALARY_DETAILS.US_16_TE,"
                                   + "       TRN_SALARY_DETAILS.US_16_AGGREGATE,"
                                   + "       TRN_SALARY_DETAILS.INCOME_CHARGEABLE,"
                                   + "       TRN_SALARY_DETAILS.AIS_Total,"
                                   + "       TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME,"
                                   + "       TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT,"
                                   + "       TRN_SALARY_DETAILS.CVIA_DED_TOTAL AS CVIA_OTH_DED_TOTAL,"
                                   + "       TRN_SALARY_DETAILS.CVIA_DED_TOTAL,"
                                   + "       TRN_SALARY_DETAILS.TOTAL_INCOME,"
                                   + "       TRN_SALARY_DETAILS.TAX_TOTAL_INCOME,"
                                   + "       TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME,"
                                   + "       TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME,"
                                   + "       TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE,"
                                   + "       TRN_SALARY_DETAILS.US_89_LESS,"
                                   + "       TRN_SALARY_DETAILS.TAX_PAYABLE,"
                                   + "       TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED,"
                                   + "       TRN_SALARY_DETAILS.SHORTFALL_TAX,"
                                   + "" + cmnService.J_SQLDBFormat(arrStrQNo1, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_AMOUNT,"
                                   + "       TRN_BASIC_INFO.ASST_ID,"
                                   + "        TRN_SALARY_DETAILS.TAXABLE_AMOUNT                  AS TAXABLE_AMOUNT, " 
                                   + "        TRN_SALARY_DETAILS.REPORTED_TAXABLE_AMOUNT         AS REPORTED_TAXABLE_AMOUNT, "   
                                   + "        TRN_SALARY_DETAILS.TOTAL_TAX_DEDUCTED_AMOUNT       AS TOTAL_TAX_DEDUCTED_AMOUNT, " 
                                   + "        TRN_SALARY_DETAILS.PREVIOUS_TAX_DEDUCTED_TOTAL     AS PREVIOUS_TAX_DEDUCTED_TOTAL, "
                                   +"" + cmnService.J_SQLDBFormat(arrStrQNo2, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS TAX_DEDUCTED_HIGHER_RATE,"
                                   + "       TRN_SALARY_DETAILS.US_16_IA,"
                                   + "       TRN_BASIC_INFO.ASST_ID,"
                                   + "       TRN_SALARY_DETAILS.TS_GS_SEC_17_1                 AS TS_GS_SEC_17_1, "
                                   + "      TRN_SALARY_DETAILS.TS_GS_SEC_17_2                 AS TS_GS_SEC_17_2,"
                                   + "       TRN_SALARY_DETAILS.TS_GS_SEC_17_3                 AS TS_GS_SEC_17_3,"
                                   + "       TRN_SALARY_DETAILS.SEC10_TOTAL_AMOUNT             AS SEC10_TOTAL_AMOUNT, "
                                   + "       TRN_SALARY_DETAILS.US_16_IA                       AS US_16_IA"

                        + " FROM   MST_COMPANY,"
                        + "       MST_EMPLOYEE,"
                        + "       TRN_BASIC_INFO,"
                        + "       TRN_SALARY_DETAILS"
                        + " WHERE  TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID"
                        + " AND    TRN_BASIC_INFO.BASIC_INFO_ID =  TRN_SALARY_DETAILS.BASIC_INFO_ID"
                        + " AND    MST_EMPLOYEE.EMPLOYEE_ID     =  TRN_SALARY_DETAILS.EMPLOYEE_ID"
                        + " AND    TRN_SALARY_DETAILS.EMPLOYEE_ID IN("
                        + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")"

                        + " AND    TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + ""
                        + " AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " ";

                    // Orders by employee name or by PAN, with the salary detail ID breaking ties,
                    // or by that ID alone.
                    if (rbnSort1_1.Checked == true)
                        strQueryString = strQueryString + " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, TRN_SALARY_DETAILS.SALARY_DETAILS_ID";
                    else if (rbnSort1_2.Checked == true)
                        strQueryString = strQueryString + " ORDER BY MST_EMPLOYEE.EMPLOYEE_PAN, TRN_SALARY_DETAILS.SALARY_DETAILS_ID";
                    else if (rbnSort1_3.Checked == true)
                        strQueryString = strQueryString + " ORDER BY TRN_SALARY_DETAILS.SALARY_DETAILS_ID";
                    // CSV export of the salary query, using the prefix QuarterWiseSD_ to set these
                    // files apart from the deductee exports.
                    if (Classes.TDSMAN.T_EXPORT_REPORTS_CSV == true)
                    {


                        string selectedPath = "";
                        string sFileName = "QuarterWiseSD_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv";
                        FolderBrowserDialog fbd = new FolderBrowserDialog();
                        fbd.ShowNewFolderButton = true;



                        // Execution waits here until the folder dialog closes.
                        DialogResult dr = fbd.ShowDialog();



                        if (dr.Equals(DialogResult.OK))
                        {
                            selectedPath = fbd.SelectedPath;
                            Environment.SpecialFolder root = fbd.RootFolder;
                        }

                        // A cancelled dialog leaves the path empty, so no file is written and no
                        // message is shown.
                        if (selectedPath != "")
                        {
                            ExportToCSV(strQueryString, Path.Combine(selectedPath, sFileName));
                            cmnService.J_UserMessage(@"Export completed");
                            // Opened through the shell as in the deductee branches; if the start
                            // fails, the catch reports it after the file has been written.
                            System.Diagnostics.Process.Start(Path.Combine(selectedPath, sFileName));
                        }
                    }
                    else
                    {
                        // The salary header has no HeaderFromToDate row, matching a query that has
                        // no quarter filter.
                        string[,] arrStrQNo10 = { { "HeaderCompanyName", cmbCombo1.Text }, { "HeaderTANFaYear", "TAN : " + cmnService.J_Left(cmnService.J_Right(cmbCombo1.Text, 11), 10) + " Tax Year : " + cmbCombo2.Text }, { "HeaderReportCD", "Form No. " + cmbCombo3.Text + " - Salary Details" } };
                        // Portrait preview with the salary details layout.
                        J_PreviewReportRDLC(@"\Reports\crSalaryDetails.rdlc", "DataSet1", strQueryString, arrStrQNo10);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception's message reaches the user; its type and stack trace are not
                // shown, and nothing in this method closes the form, so the user can change the
                // selections and try again.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
