/*
 * Builds the SQL, header parameters and placeholder values for several RDLC reports of the dialog,
 * each from the current selections of its combos, checked lists, radio buttons and grid. Every
 * method follows the same path: it writes the query into the shared strQueryString field, builds a
 * string[,] of name/value pairs for the report's header parameters, and hands both to
 * J_PreviewReportRDLC with the report file, the dataset name "DataSet1" and the values for the
 * query's "?" placeholders. Those values are positional, so their order must match the order in
 * which the placeholders appear in the finished query text. Ids come from the combos' item data
 * through VB6.GetItemData, while company names and TANs for the headers are cut from the combo's
 * visible text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TDSMAN.Classes;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace TDSMAN.FormRpt
{
    /// <summary>
    /// The reports of the Reports menu whose methods are not in this source, written from their
    /// selections (J_SetupControls, ValidateFields) and the tables they name. Their values are
    /// passed to the query as parameters.
    /// </summary>
    public partial class RptDialog : Form
    {
        /// <summary>
        /// All Deductors Summary: one row per return of the chosen financial year (cmbCombo1), with
        /// its company, the count and total of its challans and the count, amount paid and tax
        /// deducted of its deductee rows.
        /// </summary>
        private void PrintAllDeductionsSummary_RDLC()
        {
            // The LEFT JOINs keep a return with no challan or deductee row; NullCheck turns its
            // missing totals into zero.
            strQueryString = "SELECT MST_COMPANY.COMPANY_NAME  AS COMPANY_NAME,\r\n" +
                             "       MST_COMPANY.TAN_NO        AS TAN_NO,\r\n" +
                             "       TRN_BASIC_INFO.FORM_NO    AS FORM_NO,\r\n" +
                             "       TRN_BASIC_INFO.QTR        AS QTR,\r\n" +
                             "       " + cmnService.J_SQLDBFormat("CHALLANS.NO_OF_CHALLAN", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS NO_OF_CHALLAN,\r\n" +
                             "       " + cmnService.J_SQLDBFormat("CHALLANS.TOT_TAX", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TOT_TAX,\r\n" +
                             "       " + cmnService.J_SQLDBFormat("DEDUCTEES.NO_OF_DEDUCTEE_RECORDS", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS NO_OF_DEDUCTEE_RECORDS,\r\n" +
                             "       " + cmnService.J_SQLDBFormat("DEDUCTEES.PAYMENT_AMOUNT", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS PAYMENT_AMOUNT,\r\n" +
                             "       " + cmnService.J_SQLDBFormat("DEDUCTEES.TOTAL_AMOUNT", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TOTAL_AMOUNT\r\n" +
                             "FROM   ((TRN_BASIC_INFO\r\n" +
                             "INNER JOIN MST_COMPANY\r\n" +
                             "       ON MST_COMPANY.COMPANY_ID = TRN_BASIC_INFO.COMPANY_ID)\r\n" +
                             "LEFT JOIN (SELECT BASIC_INFO_ID, COUNT(*) AS NO_OF_CHALLAN, SUM(TOT_TAX) AS TOT_TAX\r\n" +
                             "           FROM   TRN_CHALLAN\r\n" +
                             "           GROUP BY BASIC_INFO_ID) AS CHALLANS\r\n" +
                             "       ON CHALLANS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)\r\n" +
                             "LEFT JOIN (SELECT BASIC_INFO_ID, COUNT(*) AS NO_OF_DEDUCTEE_RECORDS, SUM(PAYMENT_AMOUNT) AS PAYMENT_AMOUNT, SUM(TOTAL_AMOUNT) AS TOTAL_AMOUNT\r\n" +
                             "           FROM   TRN_DEDUCTEE_DETAILS\r\n" +
                             "           GROUP BY BASIC_INFO_ID) AS DEDUCTEES\r\n" +
                             "       ON DEDUCTEES.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID\r\n" +
                             "WHERE  TRN_BASIC_INFO.ASST_ID = ?\r\n" +
                             "ORDER BY MST_COMPANY.COMPANY_NAME, TRN_BASIC_INFO.FORM_NO, TRN_BASIC_INFO.QTR";

            // Each row pairs a report parameter name with its value; the tax year header reuses
            // the combo's visible text, while the query gets the id behind it.
            string[,] strParameter = {
                                         {"ReportHeader", "All Deductors Summary"},
                                         {"HeaderFaYear", "Tax Year : " + cmbCombo1.Text}
                                     };
            // The financial year id from cmbCombo1's item data is the only value and binds to the
            // single placeholder on TRN_BASIC_INFO.ASST_ID. Counting and summing inside each
            // subquery before the join keeps the totals right: joining TRN_CHALLAN and
            // TRN_DEDUCTEE_DETAILS straight onto a return with 3 challans and 5 deductee rows
            // would give 15 rows and multiply every sum.
            J_PreviewReportRDLC(@"\Reports\crAllDeductionsSummary.rdlc", "DataSet1", strQueryString, strParameter,
                                Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)));
        }

        /// <summary>Employee List: the employees of the chosen company (cmbCombo1), by name.</summary>
        private void PrintEmployeeList_RDLC()
        {
            // The single placeholder takes the company id read from cmbCombo1's item data when the
            // report is previewed.
            strQueryString = "SELECT EMPLOYEE_NAME, EMPLOYEE_PAN, EMPLOYEE_REF, DESIGNATION, CATEGORY, EMAIL\r\n" +
                             "FROM   MST_EMPLOYEE\r\n" +
                             "WHERE  COMPANY_ID = ?\r\n" +
                             "ORDER BY EMPLOYEE_NAME";

            // The company entries read "COMPANY_NAME[TAN]": the name is all but the last 12
            // characters and the TAN the first 10 of the last 11.
            string[,] strParameter = {
                                         {"ReportHeader", "Employee List"},
                                         {"HeaderCompanyName", cmnService.J_Left(cmbCombo1.Text, cmbCombo1.Text.Length - 12)},
                                         {"HeaderTAN", "TAN : " + cmnService.J_Left(cmnService.J_Right(cmbCombo1.Text, 11), 10)}
                                     };
            // Worked example of the header slicing above: a 30-character entry gives a name from
            // its first 18 characters, and the TAN from characters 20 to 29, skipping the bracket
            // at each end.
            J_PreviewReportRDLC(@"\Reports\crEmployeeList.rdlc", "DataSet1", strQueryString, strParameter,
                                Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)));
        }

        /// <summary>
        /// Deductee List: the deductees of the chosen company (cmbCombo1), or of every company when
        /// the empty first entry is chosen, by name.
        /// </summary>
        private void PrintDeducteeList_RDLC()
        {
            // An id of zero or less is how the empty first entry of the combo is told apart from a
            // real company below.
            int intCompanyId = Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex));
            // The query ends after the join so that the WHERE clause can be added only when a
            // company is chosen; the LEFT JOIN keeps a deductee whose company id matches no
            // company, with a null COMPANY_NAME.
            strQueryString = "SELECT MST_DEDUCTEE.DEDUCTEE_NAME AS DEDUCTEE_NAME,\r\n" +
                             "       MST_DEDUCTEE.DEDUCTEE_PAN  AS DEDUCTEE_PAN,\r\n" +
                             "       MST_DEDUCTEE.DEDUCTEE_CODE AS DEDUCTEE_CODE,\r\n" +
                             "       MST_DEDUCTEE.DEDUCTEE_REF  AS DEDUCTEE_REF,\r\n" +
                             "       MST_DEDUCTEE.ADDRESS1      AS ADDRESS1,\r\n" +
                             "       MST_DEDUCTEE.PIN_CODE      AS PIN_CODE,\r\n" +
                             "       MST_DEDUCTEE.EMAIL         AS EMAIL,\r\n" +
                             "       MST_DEDUCTEE.MOBILE_NO     AS MOBILE_NO,\r\n" +
                             "       MST_COMPANY.COMPANY_NAME   AS COMPANY_NAME\r\n" +
                             "FROM   MST_DEDUCTEE\r\n" +
                             "LEFT JOIN MST_COMPANY\r\n" +
                             "       ON MST_COMPANY.COMPANY_ID = MST_DEDUCTEE.COMPANY_ID\r\n";
            // Collects the placeholder values in step with the text appended to the query, so that
            // a "?" and its value are always added together.
            List<object> lstValues = new List<object>();
            // Stays as the header when no company is chosen.
            string strCompanyName = "All Companies";
            // For an id of 0 neither the WHERE clause nor a value is added, so lstValues stays
            // empty and every deductee is listed.
            if (intCompanyId > 0)
            {
                // The trailing line break keeps this clause apart from the ORDER BY appended next.
                strQueryString += "WHERE  MST_DEDUCTEE.COMPANY_ID = ?\r\n";
                lstValues.Add(intCompanyId);
                // The name is cut from the combo text only here, so the empty entry's text is
                // never sliced by a negative length.
                strCompanyName = cmnService.J_Left(cmbCombo1.Text, cmbCombo1.Text.Length - 12);
            }
            // Appended last in both cases, after any WHERE clause.
            strQueryString += "ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME";

            // No TAN header here, unlike the employee list, since the report may cover all
            // companies.
            string[,] strParameter = {
                                         {"ReportHeader", "Deductee List"},
                                         {"HeaderCompanyName", strCompanyName}
                                     };
            // The array holds either the company id or nothing, matching the one or zero
            // placeholders in the query.
            J_PreviewReportRDLC(@"\Reports\crDeducteeList.rdlc", "DataSet1", strQueryString, strParameter, lstValues.ToArray());
        }

        /// <summary>
        /// Company Details: the master details of the chosen company (cmbCombo1), with the names of
        /// its state, its deductor category and its responsible person's state.
        /// </summary>
        private void PrintCompanyDetails_RDLC()
        {
            // LEFT JOINs, so that a company whose state or category is not set is still shown.
            strQueryString = "SELECT MST_COMPANY.COMPANY_NAME         AS COMPANY_NAME,\r\n" +
                             "       MST_COMPANY.TAN_NO               AS TAN_NO,\r\n" +
                             "       MST_COMPANY.PAN_NO               AS PAN_NO,\r\n" +
                             "       MST_COMPANY.GSTN                 AS GSTN,\r\n" +
                             "       MST_COMPANY.BRANCH_DIV           AS BRANCH_DIV,\r\n" +
                             "       MST_COMPANY.ADDRESS1             AS ADDRESS1,\r\n" +
                             "       MST_COMPANY.ADDRESS2             AS ADDRESS2,\r\n" +
                             "       MST_COMPANY.ADDRESS3             AS ADDRESS3,\r\n" +
                             "       MST_COMPANY.ADDRESS4             AS ADDRESS4,\r\n" +
                             "       MST_COMPANY.ADDRESS5             AS ADDRESS5,\r\n" +
                             "       MST_STATE.STATE_NAME             AS STATE_NAME,\r\n" +
                             "       MST_COMPANY.PIN_CODE             AS PIN_CODE,\r\n" +
                             "       MST_COMPANY.STD                  AS STD,\r\n" +
                             "       MST_COMPANY.PHONE                AS PHONE,\r\n" +
                             "       MST_COMPANY.EMAIL                AS EMAIL,\r\n" +
                             "       MST_CATEGORY.CATEGORY_CODE       AS CATEGORY_CODE,\r\n" +
                             "       MST_CATEGORY.CATEGORY_DESCRIPTION AS CATEGORY_DESCRIPTION,\r\n" +
                             "       MST_COMPANY.PERSON_NAME          AS PERSON_NAME,\r\n" +
                             "       MST_COMPANY.DESIGNATION          AS DESIGNATION,\r\n" +
                             "       MST_COMPANY.P_PAN                AS P_PAN,\r\n" +
                             "       MST_COMPANY.P_ADDRESS1           AS P_ADDRESS1,\r\n" +
                             "       MST_COMPANY.P_ADDRESS2           AS P_ADDRESS2,\r\n" +
                             "       MST_COMPANY.P_ADDRESS3           AS P_ADDRESS3,\r\n" +
                             "       MST_COMPANY.P_ADDRESS4           AS P_ADDRESS4,\r\n" +
                             "       MST_COMPANY.P_ADDRESS5           AS P_ADDRESS5,\r\n" +
                             "       P_STATE.STATE_NAME               AS P_STATE_NAME,\r\n" +
                             "       MST_COMPANY.P_PIN_CODE           AS P_PIN_CODE,\r\n" +
                             "       MST_COMPANY.P_STD                AS P_STD,\r\n" +
                             "       MST_COMPANY.P_PHONE              AS P_PHONE,\r\n" +
                             "       MST_COMPANY.P_MOBILE             AS P_MOBILE,\r\n" +
                             "       MST_COMPANY.P_EMAIL              AS P_EMAIL\r\n" +
                             "FROM   ((MST_COMPANY\r\n" +
                             "LEFT JOIN MST_STATE\r\n" +
                             "       ON MST_STATE.STATE_ID = MST_COMPANY.STATE_ID)\r\n" +
                             "LEFT JOIN MST_CATEGORY\r\n" +
                             "       ON MST_CATEGORY.CATEGORY_ID = MST_COMPANY.D_CATEGORY_ID)\r\n" +
                             "LEFT JOIN MST_STATE AS P_STATE\r\n" +
                             "       ON P_STATE.STATE_ID = MST_COMPANY.P_STATE_ID\r\n" +
                             "WHERE  MST_COMPANY.COMPANY_ID = ?";

            // Only the title is passed; the company's name and TAN come from the query's own
            // columns.
            string[,] strParameter = {
                                         {"ReportHeader", "Company Details"}
                                     };
            // The company id from cmbCombo1's item data binds to the single placeholder on
            // MST_COMPANY.COMPANY_ID, so the report holds at most one company.
            J_PreviewReportRDLC(@"\Reports\crCompanyDetails.rdlc", "DataSet1", strQueryString, strParameter,
                                Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)));
        }

        /// <summary>
        /// File Generation Log: the text files generated for the returns of the chosen financial
        /// year (cmbCombo1) in the ticked forms and quarters of the ticked companies, newest first.
        /// </summary>
        private void PrintFileGenerationLog_RDLC()
        {
            // The financial year id goes first because the ASST_ID placeholder comes before the
            // form and quarter lists in the WHERE clause.
            List<object> lstValues = new List<object> { Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) };
            // The form number is the text between the brackets of each ticked form.
            string strFormNo = "";
            // Each ticked form adds one placeholder to strFormNo and one value to lstValues, in
            // the same order, so the IN list and its values stay in step.
            foreach (int intIndex in clbListBox1.CheckedIndices)
            {
                // Items are read as text.
                string strItem = Convert.ToString(clbListBox1.Items[intIndex]);
                // Only the first opening and first closing bracket are looked at.
                int intStart = strItem.IndexOf('(');
                int intEnd = strItem.IndexOf(')');
                // An item without a bracketed part, or with ")" before "(", adds neither a
                // placeholder nor a value, so the counts still match.
                if (intStart < 0 || intEnd <= intStart) continue;
                // The first placeholder has no leading comma: one ticked form gives "?", three
                // give "?, ?, ?".
                strFormNo += (strFormNo == "" ? "?" : ", ?");
                // Worked example: for "X (24Q)" intStart is 2 and intEnd is 6, so Substring(3, 3)
                // gives "24Q".
                lstValues.Add(strItem.Substring(intStart + 1, intEnd - intStart - 1));
            }
            // Quarter placeholders are built after the forms because the QTR list follows the
            // FORM_NO list in the query, and their values must follow in lstValues.
            string strQtr = "";
            foreach (int intIndex in clbListBox2.CheckedIndices)
            {
                // Same comma rule as for the forms.
                strQtr += (strQtr == "" ? "?" : ", ?");
                // The quarter is passed as the item's text, unlike the forms, which are cut from
                // brackets.
                lstValues.Add(Convert.ToString(clbListBox2.Items[intIndex]));
            }

            // The ticked companies are joined from the selection table, as the party summary does.
            SelectedGridItemsWithSearchData(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription));
            // The INNER JOIN with TSEL keeps only logs whose return belongs to a company whose id
            // is an ITEM_ID in the selection table, and the other INNER JOINs drop logs with no
            // matching return or company.
            strQueryString = "SELECT MST_COMPANY.COMPANY_NAME                      AS COMPANY_NAME,\r\n" +
                             "       MST_COMPANY.TAN_NO                            AS TAN_NO,\r\n" +
                             "       TRN_BASIC_INFO.FORM_NO                        AS FORM_NO,\r\n" +
                             "       TRN_BASIC_INFO.QTR                            AS QTR,\r\n" +
                             "       TRN_FILE_GENERATION_LOG.DATE_TIME_OF_CREATION AS DATE_TIME_OF_CREATION,\r\n" +
                             "       TRN_FILE_GENERATION_LOG.INPUT_FILE_NAME       AS INPUT_FILE_NAME,\r\n" +
                             "       TRN_FILE_GENERATION_LOG.INPUT_FILE_PATH       AS INPUT_FILE_PATH,\r\n" +
                             "       TRN_FILE_GENERATION_LOG.NO_OF_CHALLAN         AS NO_OF_CHALLAN,\r\n" +
                             "       TRN_FILE_GENERATION_LOG.NO_OF_DEDUCTEES       AS NO_OF_DEDUCTEES,\r\n" +
                             "       TRN_FILE_GENERATION_LOG.TOT_AMT_PAID          AS TOT_AMT_PAID,\r\n" +
                             "       TRN_FILE_GENERATION_LOG.TOT_TDS               AS TOT_TDS,\r\n" +
                             "       TRN_FILE_GENERATION_LOG.MACHINE_NAME          AS MACHINE_NAME\r\n" +
                             "FROM   ((TRN_FILE_GENERATION_LOG\r\n" +
                             "INNER JOIN TRN_BASIC_INFO\r\n" +
                             "       ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_FILE_GENERATION_LOG.BASIC_INFO_ID)\r\n" +
                             "INNER JOIN MST_COMPANY\r\n" +
                             "       ON MST_COMPANY.COMPANY_ID = TRN_BASIC_INFO.COMPANY_ID)\r\n" +
                             "INNER JOIN " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " TSEL\r\n" +
                             "       ON TSEL.ITEM_ID = TRN_BASIC_INFO.COMPANY_ID\r\n" +
                             "WHERE  TRN_BASIC_INFO.ASST_ID = ?\r\n" +
                             "AND    TRN_BASIC_INFO.FORM_NO IN (" + strFormNo + ")\r\n" +
                             "AND    TRN_BASIC_INFO.QTR     IN (" + strQtr + ")\r\n" +
                             "ORDER BY TRN_FILE_GENERATION_LOG.FG_LOG_ID DESC";

            // The tax year header reuses cmbCombo1's visible text, as in the all deductors
            // summary.
            string[,] strParameter = {
                                         {"ReportHeader", "File Generation Log"},
                                         {"HeaderFaYear", "Tax Year : " + cmbCombo1.Text}
                                     };
            // lstValues holds the year id, then the form numbers, then the quarters, matching the
            // placeholders from top to bottom.
            J_PreviewReportRDLC(@"\Reports\crFileGenerationLog.rdlc", "DataSet1", strQueryString, strParameter, lstValues.ToArray());
        }

        /// <summary>
        /// Salary &amp; TDS Summary: for each employee of the chosen company (cmbCombo1) in its 24Q
        /// returns of the chosen financial year (cmbCombo2), the salary paid and tax deducted of
        /// the deductee rows by month (rbnSort1), quarter (rbnSort2) or the whole year (rbnSort3),
        /// beside the tax deducted of the salary details. Deductee rows and salary details are
        /// matched to employees by PAN, as PrintEmployeesSDNotFound_RDLC matches them.
        /// </summary>
        private void PrintForm24QSDComparisionReport_RDLC()
        {
            // The grouping expression defaults to the assessment year, so the whole year is used
            // whenever neither rbnSort1 nor rbnSort2 is checked.
            string strPeriod = "MST_ASSESSMENT.FA_YEAR";
            // The radio button's text becomes the period name in the report header.
            string strReportCD = rbnSort3.Text;
            if (rbnSort1.Checked)
            {
                // By month: the payment date formatted with DateFormatMMM, so payments of the same
                // month in different returns fall into one group.
                strPeriod = cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatMMM);
                strReportCD = rbnSort1.Text;
            }
            else if (rbnSort2.Checked)
            {
                // By quarter: the return's QTR column.
                strPeriod = "TRN_BASIC_INFO.QTR";
                strReportCD = rbnSort2.Text;
            }
            // Read once and passed twice, for the two subqueries and the outer filter.
            int intCompanyId = Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex));
            // Financial year id from cmbCombo2, bound to ASST_ID in both subqueries.
            int intFinancialYearId = Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex));

            // The periods follow the tax year by their first payment date. An employee with salary
            // details but no deductee row gets one row with no period.
            strQueryString = "SELECT MST_EMPLOYEE.EMPLOYEE_ID   AS EMPLOYEE_ID,\r\n" +
                             "       MST_EMPLOYEE.EMPLOYEE_NAME AS EMPLOYEE_NAME,\r\n" +
                             "       MST_EMPLOYEE.EMPLOYEE_PAN  AS EMPLOYEE_PAN,\r\n" +
                             "       " + cmnService.J_SQLDBFormat("DEDUCTIONS.PERIOD", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS PERIOD,\r\n" +
                             "       " + cmnService.J_SQLDBFormat("DEDUCTIONS.PAYMENT_AMOUNT", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS PAYMENT_AMOUNT,\r\n" +
                             "       " + cmnService.J_SQLDBFormat("DEDUCTIONS.TOTAL_AMOUNT", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TOTAL_AMOUNT,\r\n" +
                             "       " + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_TDS_DEDUCTED", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TOTAL_TDS_DEDUCTED\r\n" +
                             "FROM   ((MST_EMPLOYEE\r\n" +
                             "LEFT JOIN (SELECT MST_EMPLOYEE.EMPLOYEE_PAN                 AS EMPLOYEE_PAN,\r\n" +
                             "                  " + strPeriod + "                          AS PERIOD,\r\n" +
                             "                  MIN(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)    AS FIRST_PAYMENT_DATE,\r\n" +
                             "                  SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)  AS PAYMENT_AMOUNT,\r\n" +
                             "                  SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)    AS TOTAL_AMOUNT\r\n" +
                             "           FROM   (((TRN_DEDUCTEE_DETAILS\r\n" +
                             "           INNER JOIN TRN_BASIC_INFO\r\n" +
                             "                  ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID)\r\n" +
                             "           INNER JOIN MST_ASSESSMENT\r\n" +
                             "                  ON MST_ASSESSMENT.ASST_ID       = TRN_BASIC_INFO.ASST_ID)\r\n" +
                             "           INNER JOIN MST_EMPLOYEE\r\n" +
                             "                  ON MST_EMPLOYEE.EMPLOYEE_ID     = TRN_DEDUCTEE_DETAILS.PARTY_ID)\r\n" +
                             "           WHERE  TRN_BASIC_INFO.ASST_ID          = ?\r\n" +
                             "           AND    TRN_BASIC_INFO.FORM_NO          = '24Q'\r\n" +
                             "           AND    TRN_BASIC_INFO.COMPANY_ID       = ?\r\n" +
                             "           GROUP BY MST_EMPLOYEE.EMPLOYEE_PAN, " + strPeriod + ") AS DEDUCTIONS\r\n" +
                             "       ON DEDUCTIONS.EMPLOYEE_PAN = MST_EMPLOYEE.EMPLOYEE_PAN)\r\n" +
                             "LEFT JOIN (SELECT MST_EMPLOYEE.EMPLOYEE_PAN                  AS EMPLOYEE_PAN,\r\n" +
                             "                  SUM(TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED) AS TOTAL_TDS_DEDUCTED\r\n" +
                             "           FROM   ((TRN_SALARY_DETAILS\r\n" +
                             "           INNER JOIN TRN_BASIC_INFO\r\n" +
                             "                  ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_SALARY_DETAILS.BASIC_INFO_ID)\r\n" +
                             "           INNER JOIN MST_EMPLOYEE\r\n" +
                             "                  ON MST_EMPLOYEE.EMPLOYEE_ID     = TRN_SALARY_DETAILS.EMPLOYEE_ID)\r\n" +
                             "           WHERE  TRN_BASIC_INFO.ASST_ID          = ?\r\n" +
                             "           AND    TRN_BASIC_INFO.FORM_NO          = '24Q'\r\n" +
                             "           AND    TRN_BASIC_INFO.COMPANY_ID       = ?\r\n" +
                             "           GROUP BY MST_EMPLOYEE.EMPLOYEE_PAN) AS SALARY_DETAILS\r\n" +
                             "       ON SALARY_DETAILS.EMPLOYEE_PAN = MST_EMPLOYEE.EMPLOYEE_PAN)\r\n" +
                             "WHERE  MST_EMPLOYEE.COMPANY_ID = ?\r\n" +
                             "AND    (DEDUCTIONS.EMPLOYEE_PAN IS NOT NULL OR SALARY_DETAILS.EMPLOYEE_PAN IS NOT NULL)\r\n" +
                             "ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, DEDUCTIONS.FIRST_PAYMENT_DATE";

            // The company name and TAN are cut from cmbCombo1's text as in the employee list, and
            // the tax year text is taken from cmbCombo2.
            string[,] strParameter = {
                                         {"HeaderCompanyName", cmnService.J_Left(cmbCombo1.Text, cmbCombo1.Text.Length - 12)},
                                         {"HeaderTANFaYear", "TAN : " + cmnService.J_Left(cmnService.J_Right(cmbCombo1.Text, 11), 10) + " Tax Year : " + cmbCombo2.Text},
                                         {"HeaderReportCD", "Salary & TDS - " + strReportCD + " Summary"}
                                     };
            // Values follow the five placeholders in order: year and company for the deductee
            // subquery, year and company for the salary subquery, then company for the outer
            // WHERE. strPeriod is put into both the SELECT and the GROUP BY, so the two always
            // match. Salary details are summed once per PAN, so with monthly grouping an employee
            // paid in two months gets two rows, each showing the same TOTAL_TDS_DEDUCTED.
            J_PreviewReportRDLC(@"\Reports\crForm24QSDComparisionReport.rdlc", "DataSet1", strQueryString, strParameter,
                                intFinancialYearId, intCompanyId, intFinancialYearId, intCompanyId, intCompanyId);
        }
    }
}
