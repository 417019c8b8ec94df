/*
 * Builds and previews quarter-wise Crystal Reports for the chosen company, assessment year, form
 * number and quarter, picking one of four report kinds from the rbnSort1 to rbnSort4 radio
 * buttons. Each branch assembles a SQL SELECT by string concatenation and uses
 * cmnService.J_SQLDBFormat to turn condition tables and date columns into SQL expressions. It
 * appends an ORDER BY chosen by rbnSort1_1 to rbnSort1_3, creates the matching report class and
 * stores it in the shared rptcls field. Header and summary text objects are written on rptcls
 * before rptService.J_PreviewReport receives the report, the query and a title pair. Filters come
 * from the item data of cmbCombo1 and cmbCombo2, the text of cmbCombo3 and cmbCombo4, and for
 * person-level reports the ids selected in grdvDescription; any exception becomes a user message.
 */
using System;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using crQuarterWiseCompanyDetails = TDSMAN.Reports.Transaction.crQuarterWiseCompanyDetails;
using TDSMAN.Classes;
using crQuarterWiseChallanReport = TDSMAN.Reports.Transaction.crQuarterWiseChallanReport;
using crQuarterWiseChallanReport_2013_14 = TDSMAN.Reports.Transaction.crQuarterWiseChallanReport_2013_14;
using crQuarterWiseDeducteeReport24Q = TDSMAN.Reports.Transaction.crQuarterWiseDeducteeReport24Q;
using crQuarterWiseDeducteeReport27EQ = TDSMAN.Reports.Transaction.crQuarterWiseDeducteeReport27EQ;
using crQuarterWiseDeducteeReport26Q = TDSMAN.Reports.Transaction.crQuarterWiseDeducteeReport26Q;
using crQuarterWiseDeducteeReport27Q = TDSMAN.Reports.Transaction.crQuarterWiseDeducteeReport27Q;
using crSalaryDetails = TDSMAN.Reports.Transaction.crSalaryDetails;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Dispatches on the report-kind radio buttons; if none of rbnSort1 to rbnSort4 is checked,
        /// nothing is queried or shown. Every branch relies on cmbCombo1 and cmbCombo2 having a
        /// selected item whose item data converts to an integer, and any exception raised while
        /// reading them ends up in the catch at the bottom.
        /// </summary>
        private void PrintQuarterWiseReport()
        {
            // All work, from building SQL to previewing, sits in one try block, so a failure in
            // any query or report object lookup stops the rest of that branch. No cleanup is done,
            // and rptcls keeps whatever report was last assigned to it.
            try
            {
                // Company details report: one row of company and return details, plus challan and
                // deductee counts and totals written straight into text objects through separate
                // scalar queries.
                if (rbnSort1.Checked == true)
                {
                    // Condition table for the ADDRESS_CHANGE column: ADDRESS_CHANGE 1 shows Yes
                    // and 0 shows No. In each row the first entry is a SQL condition and the third
                    // is the output; the fourth entry is "T" here, where the output is plain text,
                    // while tables whose output is a column name use "F".
                    var argFieldName = new string[,]
                    {
                        {
                            "TRN_BASIC_INFO.ADDRESS_CHANGE = 1",
                            "F",
                            "Yes",
                            "T"
                        },
                        {
                            "TRN_BASIC_INFO.ADDRESS_CHANGE = 0",
                            "F",
                            "No",
                            "T"
                        }
                    };
                    // Same Yes/No table, applied to TRN_BASIC_INFO.P_ADDRESS_CHANGE and rendered
                    // into the P_ADDRESS_CHANGE column of the query.
                    var argFieldName1 = new string[,]
                    {
                        {
                            "TRN_BASIC_INFO.P_ADDRESS_CHANGE = 1",
                            "F",
                            "Yes",
                            "T"
                        },
                        {
                            "TRN_BASIC_INFO.P_ADDRESS_CHANGE = 0",
                            "F",
                            "No",
                            "T"
                        }
                    };
                    // MINISTRY takes its text from a column instead of a literal: when MINISTRY_ID
                    // is above 0 the name comes from the left-joined MST_MINISTRY row, and when it
                    // is 0 the free-text MINISTRY_OTHER column is used. Because both outputs are
                    // column names, the fourth entry is "F".
                    var argFieldName2 = new string[,]
                    {
                        {
                            "TRN_COMPANY_INFO.MINISTRY_ID > 0",
                            "F",
                            "MST_MINISTRY.MINISTRY_NAME",
                            "F"
                        },
                        {
                            "TRN_COMPANY_INFO.MINISTRY_ID = 0",
                            "F",
                            "TRN_COMPANY_INFO.MINISTRY_OTHER",
                            "F"
                        }
                    };
                    // MST_STATE is joined three times under different names: as MST_STATE on
                    // STATE_ID, as RP_STATE on P_STATE_ID and as D_STATE on D_STATE_ID. The joins
                    // to MST_CATEGORY, MST_STATE, RP_STATE and TRN_BASIC_INFO are inner, so a
                    // company with a missing category or either of those states yields no row.
                    // D_STATE and MST_MINISTRY are left joins, so their absence only leaves nulls.
                    // The nested parentheses are the form MS Access needs for several joins. Text
                    // filters double each single quote, so a quarter text Q'1 becomes Q''1 and
                    // stays inside its SQL literal.
                    strQueryString = "SELECT  TRN_COMPANY_INFO.COMPANY_ID            AS COMPANY_ID, " + "                    TRN_COMPANY_INFO.COMPANY_NAME          AS COMPANY_NAME, " + "                    TRN_COMPANY_INFO.TAN_NO                AS TAN_NO, " + "                    TRN_COMPANY_INFO.PAN_NO                AS PAN_NO, " + "                    TRN_COMPANY_INFO.BRANCH_DIV            AS BRANCH_DIV, " + "                    TRN_COMPANY_INFO.D_CATEGORY_ID         AS D_CATEGORY_ID, " + "                    MST_CATEGORY.CATEGORY_DESCRIPTION      AS CATEGORY_DESCRIPTION, " + "                    MST_CATEGORY.CATEGORY_CODE             AS CATEGORY_CODE, " + " " + $"                 {cmnService.J_SQLDBFormat(argFieldName, J_SQLColFormat.Case_End)} AS ADDRESS_CHANGE, " + "                    TRN_COMPANY_INFO.ADDRESS1              AS ADDRESS1, " + "                    TRN_COMPANY_INFO.ADDRESS2              AS ADDRESS2, " + "                    TRN_COMPANY_INFO.ADDRESS3              AS ADDRESS3, " + "                    TRN_COMPANY_INFO.ADDRESS4              AS ADDRESS4, " + "                    TRN_COMPANY_INFO.ADDRESS5              AS ADDRESS5, " + "                    TRN_COMPANY_INFO.STATE_ID              AS STATE_ID, " + "                    MST_STATE.STATE_NAME                   AS STATE_NAME, " + "                    TRN_COMPANY_INFO.PIN_CODE              AS PIN_CODE, " + "                    TRN_COMPANY_INFO.STD                   AS STD, " + "                    TRN_COMPANY_INFO.PHONE                 AS PHONE, " + "                    TRN_COMPANY_INFO.EMAIL                 AS EMAIL, " + "                    TRN_COMPANY_INFO.PERSON_NAME           AS PERSON_NAME, " + "                    TRN_COMPANY_INFO.DESIGNATION           AS DESIGNATION, " + "                    TRN_COMPANY_INFO.FATHER_NAME           AS FATHER_NAME, " + " " + $"                 {cmnService.J_SQLDBFormat(argFieldName1, J_SQLColFormat.Case_End)} AS P_ADDRESS_CHANGE, " + "                    TRN_COMPANY_INFO.P_ADDRESS1            AS P_ADDRESS1, " + "                    TRN_COMPANY_INFO.P_ADDRESS2            AS P_ADDRESS2, " + "                    TRN_COMPANY_INFO.P_ADDRESS3            AS P_ADDRESS3, " + "                    TRN_COMPANY_INFO.P_ADDRESS4            AS P_ADDRESS4, " + "                    TRN_COMPANY_INFO.P_ADDRESS5            AS P_ADDRESS5, " + "                    TRN_COMPANY_INFO.P_STATE_ID            AS P_STATE_ID, " + "                    RP_STATE.STATE_NAME                    AS RP_STATE_NAME, " + "                    TRN_COMPANY_INFO.P_PIN_CODE            AS P_PIN_CODE, " + "                    TRN_COMPANY_INFO.P_PHONE               AS P_PHONE, " + "                    TRN_COMPANY_INFO.P_STD                 AS P_STD, " + "                    TRN_COMPANY_INFO.P_EMAIL               AS P_EMAIL, " + "                    TRN_COMPANY_INFO.P_MOBILE              AS P_MOBILE, " + "                    TRN_COMPANY_INFO.PAO_CODE              AS PAO_CODE, " + "                    TRN_COMPANY_INFO.PAO_REG_NO            AS PAO_REG_NO, " + "                    TRN_COMPANY_INFO.DDO_CODE              AS DDO_CODE, " + "                    TRN_COMPANY_INFO.DDO_REG_NO            AS DDO_REG_NO, " + "                    TRN_COMPANY_INFO.D_STATE_ID            AS D_STATE_ID, " + "                    D_STATE.STATE_NAME                     AS D_STATE_NAME, " + " " + $"                 {cmnService.J_SQLDBFormat(argFieldName2, J_SQLColFormat.Case_End)} AS MINISTRY, " + "                    TRN_BASIC_INFO.RECEIPT_NO              AS RECEIPT_NO, " + " " + $"                 {cmnService.J_SQLDBFormat("TRN_BASIC_INFO.DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY)} AS DATE_OF_FILING, " + "                    TRN_COMPANY_INFO.AIN_NO                AS AIN_NO, " + "                    TRN_COMPANY_INFO.TAN_REG_NO            AS TAN_REG_NO, " + "                    TRN_COMPANY_INFO.ALT_STD               AS ALT_STD, " + "                    TRN_COMPANY_INFO.ALT_PHONE             AS ALT_PHONE, " + "                    TRN_COMPANY_INFO.ALT_EMAIL             AS ALT_EMAIL, " + "                    TRN_COMPANY_INFO.P_ALT_STD             AS P_ALT_STD, " + "                    TRN_COMPANY_INFO.P_ALT_PHONE           AS P_ALT_PHONE, " + "                    TRN_COMPANY_INFO.P_ALT_EMAIL           AS P_ALT_EMAIL, " + "                    TRN_BASIC_INFO.PRN_NO                  AS PRN_NO, " + "                    TRN_COMPANY_INFO.GSTN                  AS GSTN, " + "                    TRN_COMPANY_INFO.P_PAN                 AS P_PAN " + "              FROM    ((((((TRN_COMPANY_INFO INNER JOIN MST_CATEGORY " + "                      ON TRN_COMPANY_INFO.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID) " + "                      INNER JOIN MST_STATE " + "                      ON TRN_COMPANY_INFO.STATE_ID      = MST_STATE.STATE_ID) " + "                      INNER JOIN MST_STATE AS RP_STATE " + "                      ON TRN_COMPANY_INFO.P_STATE_ID    = RP_STATE.STATE_ID) " + "                      LEFT JOIN  MST_STATE AS D_STATE " + "                      ON TRN_COMPANY_INFO.D_STATE_ID    = D_STATE.STATE_ID) " + "                      LEFT JOIN  MST_MINISTRY " + "                      ON TRN_COMPANY_INFO.MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID) " + "                     INNER JOIN TRN_BASIC_INFO " + "                      ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) " + "              WHERE   TRN_BASIC_INFO.COMPANY_ID         = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "              AND     TRN_BASIC_INFO.ASST_ID            = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "              AND     TRN_BASIC_INFO.FORM_NO            ='" + cmbCombo3.Text.Replace("'", "''") + "'" + "              AND     TRN_BASIC_INFO.QTR                ='" + cmbCombo4.Text.Replace("'", "''") + "' " + "";
                    // The report class is created and assigned to the shared rptcls field before
                    // any text object is set, because the header and summary writes below all go
                    // through rptcls.ReportDefinition.
                    var argformName = new crQuarterWiseCompanyDetails();
                    rptcls = argformName;
                    ((TextObject) rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"]).Text = "From : " + this.TdsMan.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " + this.TdsMan.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text);
                    // Counts the TRN_CHALLAN rows linked by BASIC_INFO_ID to a TRN_BASIC_INFO row
                    // matching the same four filters as the main query. The scalar is converted to
                    // text and written into txtNoOfChallan in section 3.
                    strSQL = "SELECT COUNT(TRN_CHALLAN.CHALLAN_ID) AS COUNT_CHALLAN_ID " + "      FROM   TRN_CHALLAN, " + "            TRN_BASIC_INFO " + "      WHERE  TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " + "      AND    TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "      AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "      AND    TRN_BASIC_INFO.FORM_NO       ='" + cmbCombo3.Text.Replace("'", "''") + "'" + "      AND    TRN_BASIC_INFO.QTR           ='" + cmbCombo4.Text.Replace("'", "''") + "' ";
                    ((TextObject) rptcls.ReportDefinition.Sections[3].ReportObjects["txtNoOfChallan"]).Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                        strSQL = "SELECT ISNULL(SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT),0) AS SUM_PAYMENT_AMOUNT " + "      FROM   TRN_DEDUCTEE_DETAILS, " + "            TRN_BASIC_INFO " + "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " + "      AND    TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "      AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "      AND    TRN_BASIC_INFO.FORM_NO       ='" + cmbCombo3.Text.Replace("'", "''") + "'" + "      AND    TRN_BASIC_INFO.QTR           ='" + cmbCombo4.Text.Replace("'", "''") + "' ";
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                        strSQL = "SELECT IIF(ISNULL(SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)),'0',SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)) AS SUM_PAYMENT_AMOUNT " + "      FROM   TRN_DEDUCTEE_DETAILS, " + "            TRN_BASIC_INFO " + "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " + "      AND    TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "      AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "      AND    TRN_BASIC_INFO.FORM_NO       ='" + cmbCombo3.Text.Replace("'", "''") + "'" + "      AND    TRN_BASIC_INFO.QTR           ='" + cmbCombo4.Text.Replace("'", "''") + "' ";
                    ((TextObject) rptcls.ReportDefinition.Sections[3].ReportObjects["txtTotalTax"]).Text = string.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));
                    // Counts the deductee detail rows of the return and shows the result
                    // unformatted in txtNoOfDeducteeRecords.
                    strSQL = "SELECT COUNT(TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID " + "      FROM   TRN_DEDUCTEE_DETAILS, " + "            TRN_BASIC_INFO " + "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " + "      AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "      AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "      AND    TRN_BASIC_INFO.FORM_NO             ='" + cmbCombo3.Text.Replace("'", "''") + "'" + "      AND    TRN_BASIC_INFO.QTR                 ='" + cmbCombo4.Text.Replace("'", "''") + "' ";
                    ((TextObject) rptcls.ReportDefinition.Sections[3].ReportObjects["txtNoOfDeducteeRecords"]).Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                    // Same null-to-zero pattern as the payment total, applied to TOTAL_AMOUNT and
                    // shown with two decimals in txtTotalTDS_TCS.
                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                        strSQL = "SELECT ISNULL(SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT),0) AS SUM_TOTAL_AMOUNT " + "      FROM   TRN_DEDUCTEE_DETAILS, " + "            TRN_BASIC_INFO " + "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " + "      AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "      AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "      AND    TRN_BASIC_INFO.FORM_NO             ='" + cmbCombo3.Text.Replace("'", "''") + "'" + "      AND    TRN_BASIC_INFO.QTR                 ='" + cmbCombo4.Text.Replace("'", "''") + "' ";
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                        strSQL = "SELECT IIF(ISNULL(SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)),'0',SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)) AS SUM_TOTAL_AMOUNT " + "      FROM   TRN_DEDUCTEE_DETAILS, " + "            TRN_BASIC_INFO " + "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " + "      AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "      AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "      AND    TRN_BASIC_INFO.FORM_NO             ='" + cmbCombo3.Text.Replace("'", "''") + "'" + "      AND    TRN_BASIC_INFO.QTR                 ='" + cmbCombo4.Text.Replace("'", "''") + "' ";
                    ((TextObject) rptcls.ReportDefinition.Sections[3].ReportObjects["txtTotalTDS_TCS"]).Text = string.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));
                    // Same pattern again for TAX_DEPOSITED_AMOUNT, shown in txtTaxDeposited. The
                    // line after it copies the assessment-year text of cmbCombo2 into txtFAYear in
                    // section 3.
                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                        strSQL = "SELECT ISNULL(SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT),0) AS SUM_TAX_DEPOSITED_AMOUNT " + "      FROM   TRN_DEDUCTEE_DETAILS, " + "            TRN_BASIC_INFO " + "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " + "      AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "      AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "      AND    TRN_BASIC_INFO.FORM_NO             ='" + cmbCombo3.Text.Replace("'", "''") + "'" + "      AND    TRN_BASIC_INFO.QTR                 ='" + cmbCombo4.Text.Replace("'", "''") + "' ";
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                        strSQL = "SELECT IIF(ISNULL(SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)),'0',SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)) AS SUM_TAX_DEPOSITED_AMOUNT " + "      FROM   TRN_DEDUCTEE_DETAILS, " + "            TRN_BASIC_INFO " + "      WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " + "      AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "      AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "      AND    TRN_BASIC_INFO.FORM_NO             ='" + cmbCombo3.Text.Replace("'", "''") + "'" + "      AND    TRN_BASIC_INFO.QTR                 ='" + cmbCombo4.Text.Replace("'", "''") + "' ";
                    ((TextObject) rptcls.ReportDefinition.Sections[3].ReportObjects["txtTaxDeposited"]).Text = string.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));
                    ((TextObject) rptcls.ReportDefinition.Sections[3].ReportObjects["txtFAYear"]).Text = cmbCombo2.Text;
                    // Pairs of report object name and value handed to J_PreviewReport. The single
                    // pair here sets txtReportTitle, so form 26Q gives "Form No. 26Q - Company
                    // Details".
                    var argcrFileName = new string[,]
                    {
                        {
                            "txtReportTitle",
                            "Form No. " + cmbCombo3.Text + " - Company Details"
                        }
                    };
                    // Passes the report, this dialog, the SQL text and the title pairs together.
                    // rptcls goes by ref, so afterwards the field holds whatever reference
                    // J_PreviewReport leaves in it.
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString, argcrFileName);
                }
                else if (rbnSort2.Checked == true)
                {
                    // Challan report. CHALLAN_NO shows TRANSFER_VOUCHER_NO when CHALLAN_NO is
                    // empty and CHALLAN_NO when TRANSFER_VOUCHER_NO is empty, so the column
                    // carries whichever identifier was filled. Both year layouts below use this
                    // table.
                    var argFieldName3 = new string[,]
                    {
                        {
                            "TRN_CHALLAN.CHALLAN_NO = ''",
                            "F",
                            "TRN_CHALLAN.TRANSFER_VOUCHER_NO",
                            "F"
                        },
                        {
                            "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''",
                            "F",
                            "TRN_CHALLAN.CHALLAN_NO",
                            "F"
                        }
                    };
                    // REMARKS labels: BOOK_ENTRY 1 gives BE, a zero TOT_TAX gives NIL, and
                    // BOOK_ENTRY above 1 gives an empty string. The trailing spaces inside the
                    // first two conditions go into the SQL text and do not change the comparison.
                    var argFieldName4 = new string[,]
                    {
                        {
                            "TRN_CHALLAN.BOOK_ENTRY = 1 ",
                            "F",
                            "BE",
                            "T"
                        },
                        {
                            "TRN_CHALLAN.TOT_TAX    = 0 ",
                            "F",
                            "NIL",
                            "T"
                        },
                        {
                            "TRN_CHALLAN.BOOK_ENTRY > 1",
                            "F",
                            "",
                            "T"
                        }
                    };
                    // The layout depends on the item data of the selected assessment year. A value
                    // of 8 or below uses the section-based layout with crQuarterWiseChallanReport,
                    // and 9 or above uses the minor-head layout with
                    // crQuarterWiseChallanReport_2013_14. Every integer is at most 8 or at least
                    // 9, so one of the two branches always runs once the item data converts.
                    if (Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) <= 8)
                    {
                        // DIFF source: TOT_TAX less INTEREST_ALLOCATED and OTHERS_ALLOCATED when
                        // CHALLAN_NO is empty, and less LATE_FEE as well when TRANSFER_VOUCHER_NO
                        // is empty; the query then subtracts CTRL_TOT_TAX. Example: take TOT_TAX
                        // 10000, INTEREST_ALLOCATED 200, OTHERS_ALLOCATED 0, LATE_FEE 300 and
                        // CTRL_TOT_TAX 9500. With a challan number and no voucher this gives 10000
                        // - 200 - 0 - 300 - 9500 = 0. With a voucher and no challan number it
                        // gives 9800 - 9500 = 300.
                        var argFieldName5 = new string[,]
                        {
                            {
                                "TRN_CHALLAN.CHALLAN_NO = ''",
                                "F",
                                "TRN_CHALLAN.TOT_TAX - TRN_CHALLAN.INTEREST_ALLOCATED - TRN_CHALLAN.OTHERS_ALLOCATED",
                                "F"
                            },
                            {
                                "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''",
                                "F",
                                "TRN_CHALLAN.TOT_TAX - TRN_CHALLAN.INTEREST_ALLOCATED - TRN_CHALLAN.OTHERS_ALLOCATED- TRN_CHALLAN.LATE_FEE",
                                "F"
                            }
                        };
                        // Section-based challan query with comma joins, so a challan appears only
                        // if its SECTION_ID matches a MST_SECTION row and its return links to
                        // MST_COMPANY and MST_ASSESSMENT. The rendered DIFF expression is wrapped
                        // in parentheses before CTRL_TOT_TAX is subtracted, so the whole
                        // expression is the left operand.
                        strQueryString = "SELECT MST_COMPANY.COMPANY_ID          AS COMPANY_ID, " + "                    MST_COMPANY.COMPANY_NAME        AS COMPANY_NAME, " + "                    MST_COMPANY.TAN_NO              AS TAN_NO, " + "                    MST_ASSESSMENT.FA_YEAR          AS FA_YEAR, " + "                    TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " + "                    TRN_BASIC_INFO.FORM_NO          AS FORM_NO, " + "                    TRN_BASIC_INFO.QTR              AS QTR, " + "                    TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, " + "                    MST_SECTION.SECTION_ID          AS SECTION_ID, " + "                    MST_SECTION.SECTION_NO          AS SECTION_NO, " + "                    MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION, " + "                    TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " + " " + $"                 {cmnService.J_SQLDBFormat(argFieldName3, J_SQLColFormat.Case_End)} AS CHALLAN_NO, " + "                    TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO, " + "                    TRN_CHALLAN.TDS                 AS TDS, " + "                    TRN_CHALLAN.SURCHARGE           AS SURCHARGE, " + "                    TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, " + "                    TRN_CHALLAN.OTHERS              AS OTHERS, " + "                    TRN_CHALLAN.INTEREST            AS INTEREST, " + "                    TRN_CHALLAN.TOT_TAX             AS TOT_TAX, " + " " + $"                 {cmnService.J_SQLDBFormat(argFieldName4, J_SQLColFormat.Case_End)} AS REMARKS, " + "                    TRN_CHALLAN.SL_NO               AS SL_NO, " + "                    TRN_CHALLAN.LATE_FEE            AS LATE_FEE, " + "                    TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY, " + "                    TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED, " + "                    TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED, " + "                    (" + $"{cmnService.J_SQLDBFormat(argFieldName5, J_SQLColFormat.Case_End)}" + " - TRN_CHALLAN.CTRL_TOT_TAX) as DIFF" + "              FROM   MST_SECTION, " + "                    TRN_CHALLAN, " + "                    TRN_BASIC_INFO, " + "                    MST_COMPANY, " + "                    MST_ASSESSMENT " + "              WHERE  MST_SECTION.SECTION_ID       = TRN_CHALLAN.SECTION_ID " + "              AND    TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID " + "              AND    TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID " + "              AND    TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID " + "              AND    TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "              AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "              AND    TRN_BASIC_INFO.FORM_NO       ='" + cmbCombo3.Text.Replace("'", "''") + "'" + "              AND    TRN_BASIC_INFO.QTR           ='" + cmbCombo4.Text.Replace("'", "''") + "' " + "";
                        // Sorts by deposit date, by section number, or by challan id; the first
                        // two break ties on CHALLAN_ID. If no sort button is checked, no ORDER BY
                        // is added and row order is left to the database.
                        if (rbnSort1_1.Checked)
                            strQueryString += " ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_CHALLAN.CHALLAN_ID";
                        else if (rbnSort1_2.Checked)
                            strQueryString += " ORDER BY MST_SECTION.SECTION_NO, TRN_CHALLAN.CHALLAN_ID";
                        else if (rbnSort1_3.Checked)
                            strQueryString += " ORDER BY TRN_CHALLAN.CHALLAN_ID";
                        // Section-based challan report. Its section 2 holds the txtFromToDate
                        // object, filled next with the quarter start and end dates that TdsMan
                        // returns for the quarter text and the assessment-year text.
                        var argformName1 = new crQuarterWiseChallanReport();
                        rptcls = argformName1;
                        ((TextObject) rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"]).Text = "From : " + this.TdsMan.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " + this.TdsMan.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text);
                        // Title pair for the challan report, for example "Form No. 27Q - Challan
                        // Details" when cmbCombo3 shows 27Q.
                        var argcrFileName1 = new string[,]
                        {
                            {
                                "txtReportTitle",
                                "Form No. " + cmbCombo3.Text + " - Challan Details"
                            }
                        };
                        // Same preview call as in the other branches, with this branch's query and
                        // title pair.
                        rptService.J_PreviewReport(ref rptcls, this, strQueryString, argcrFileName1);
                    }
                    else if (Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) >= 9)
                    {
                        // Identical DIFF table to the one in the section-based branch, so a change
                        // to how DIFF is derived has to be made in both places.
                        var argFieldName6 = new string[,]
                        {
                            {
                                "TRN_CHALLAN.CHALLAN_NO = ''",
                                "F",
                                "TRN_CHALLAN.TOT_TAX - TRN_CHALLAN.INTEREST_ALLOCATED - TRN_CHALLAN.OTHERS_ALLOCATED",
                                "F"
                            },
                            {
                                "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''",
                                "F",
                                "TRN_CHALLAN.TOT_TAX - TRN_CHALLAN.INTEREST_ALLOCATED - TRN_CHALLAN.OTHERS_ALLOCATED- TRN_CHALLAN.LATE_FEE",
                                "F"
                            }
                        };
                        // Minor-head challan query. MST_MINOR_HEAD is a left join, so challans
                        // without a minor head still appear. Its three columns are wrapped with
                        // the NullCheck option, typed Integer or String, to cover those rows. No
                        // section columns are selected in this layout. The other joins are inner
                        // and nested in parentheses, as in the company query.
                        strQueryString = "SELECT MST_COMPANY.COMPANY_ID          AS COMPANY_ID, " + "                    MST_COMPANY.COMPANY_NAME        AS COMPANY_NAME, " + "                    MST_COMPANY.TAN_NO              AS TAN_NO, " + "                    MST_ASSESSMENT.FA_YEAR          AS FA_YEAR, " + "                    TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " + "                    TRN_BASIC_INFO.FORM_NO          AS FORM_NO, " + "                    TRN_BASIC_INFO.QTR              AS QTR, " + "                    TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, " + $"                 {cmnService.J_SQLDBFormat(@"MST_MINOR_HEAD.MINOR_HEAD_ID", J_ColumnType.Integer, J_SQLColFormat.NullCheck)}  AS MINOR_HEAD_ID, " + $"                 {cmnService.J_SQLDBFormat(@"MST_MINOR_HEAD.MINOR_HEAD_CODE", J_ColumnType.String, J_SQLColFormat.NullCheck)} AS MINOR_HEAD_CODE, " + $"                 {cmnService.J_SQLDBFormat(@"MST_MINOR_HEAD.MINOR_HEAD_DESC", J_ColumnType.String, J_SQLColFormat.NullCheck)} AS MINOR_HEAD_DESC, " + "                    TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " + $"                 {cmnService.J_SQLDBFormat(argFieldName3, J_SQLColFormat.Case_End)} AS CHALLAN_NO, " + "                    TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO, " + "                    TRN_CHALLAN.TDS                 AS TDS, " + "                    TRN_CHALLAN.SURCHARGE           AS SURCHARGE, " + "                    TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, " + "                    TRN_CHALLAN.OTHERS              AS OTHERS, " + "                    TRN_CHALLAN.INTEREST            AS INTEREST, " + "                    TRN_CHALLAN.TOT_TAX             AS TOT_TAX, " + $"                 {cmnService.J_SQLDBFormat(argFieldName4, J_SQLColFormat.Case_End)} AS REMARKS, " + "                    TRN_CHALLAN.SL_NO               AS SL_NO, " + "                    TRN_CHALLAN.LATE_FEE            AS LATE_FEE, " + "                    TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY, " + "                    TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED, " + "                    TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED, " + "                    (" + $"{cmnService.J_SQLDBFormat(argFieldName6, J_SQLColFormat.Case_End)}" + " - TRN_CHALLAN.CTRL_TOT_TAX) as DIFF " + "              FROM  ((((TRN_CHALLAN LEFT JOIN MST_MINOR_HEAD " + "              ON     TRN_CHALLAN.MINOR_HEAD_ID    = MST_MINOR_HEAD.MINOR_HEAD_ID) " + "              INNER JOIN TRN_BASIC_INFO " + "              ON     TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID) " + "              INNER JOIN MST_COMPANY " + "              ON     TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID) " + "              INNER JOIN MST_ASSESSMENT " + "              ON     TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID) " + "              WHERE  TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "              AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "              AND    TRN_BASIC_INFO.FORM_NO       ='" + cmbCombo3.Text.Replace("'", "''") + "'" + "              AND    TRN_BASIC_INFO.QTR           ='" + cmbCombo4.Text.Replace("'", "''") + "' " + "";
                        // Here rbnSort1_2 and rbnSort1_3 give the same order, by CHALLAN_ID alone;
                        // MST_SECTION is not joined in this query. rbnSort1_1 orders by deposit
                        // date first.
                        if (rbnSort1_1.Checked)
                            strQueryString += " ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_CHALLAN.CHALLAN_ID";
                        else if (rbnSort1_2.Checked)
                            strQueryString += " ORDER BY TRN_CHALLAN.CHALLAN_ID";
                        else if (rbnSort1_3.Checked)
                            strQueryString += " ORDER BY TRN_CHALLAN.CHALLAN_ID";
                        // Report class for the minor-head layout. The From/To text is set on it
                        // the same way as in the other branches.
                        var argformName2 = new crQuarterWiseChallanReport_2013_14();
                        rptcls = argformName2;
                        ((TextObject) rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"]).Text = "From : " + this.TdsMan.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " + this.TdsMan.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text);
                        var argcrFileName2 = new string[,]
                        {
                            {
                                "txtReportTitle",
                                "Form No. " + cmbCombo3.Text + " - Challan Details"
                            }
                        };
                        rptService.J_PreviewReport(ref rptcls, this, strQueryString, argcrFileName2);
                    }
                }
                else if (rbnSort3.Checked == true)
                {
                    // Deductee report. This table repeats the challan-or-voucher choice used for
                    // CHALLAN_NO in the challan report.
                    var argFieldName7 = new string[,]
                    {
                        {
                            "TRN_CHALLAN.CHALLAN_NO = ''",
                            "F",
                            "TRN_CHALLAN.TRANSFER_VOUCHER_NO",
                            "F"
                        },
                        {
                            "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''",
                            "F",
                            "TRN_CHALLAN.CHALLAN_NO",
                            "F"
                        }
                    };
                    // CHALLAN_NO_TEXT is a label rather than a value: BOOK_ENTRY 1 yields the text
                    // TRANSFER_VOUCHER_NO and BOOK_ENTRY 0 yields CHALLAN_NO, naming which
                    // identifier the CHALLAN_NO column holds for that row.
                    var argFieldName8 = new string[,]
                    {
                        {
                            "TRN_CHALLAN.BOOK_ENTRY = 1 ",
                            "F",
                            "TRANSFER_VOUCHER_NO",
                            "T"
                        },
                        {
                            "TRN_CHALLAN.BOOK_ENTRY = 0 ",
                            "F",
                            "CHALLAN_NO",
                            "T"
                        }
                    };
                    // The tables from here on start with a bare comparison such as ='01' and are
                    // passed together with a column name, for example MST_DEDUCTEE.DEDUCTEE_CODE.
                    // Their second entry is "T", where tables holding a full condition use "F".
                    // Code 01 shows Company and 02 shows Non-Company.
                    var argFieldName9 = new string[,]
                    {
                        {
                            "='01'",
                            "T",
                            "Company",
                            "T"
                        },
                        {
                            "='02'",
                            "T",
                            "Non-Company",
                            "T"
                        }
                    };
                    // Employee category labels for 24Q, applied to MST_EMPLOYEE.CATEGORY: G, W, S
                    // and O map to their descriptions, and an empty category maps to an empty
                    // string.
                    var argFieldName10 = new string[,]
                    {
                        {
                            "='G'",
                            "T",
                            "G - General",
                            "T"
                        },
                        {
                            "='W'",
                            "T",
                            "W - Female",
                            "T"
                        },
                        {
                            "='S'",
                            "T",
                            "S - Senior Citizen",
                            "T"
                        },
                        {
                            "='O'",
                            "T",
                            "O - Very Senior Citizen",
                            "T"
                        },
                        {
                            "=''",
                            "T",
                            "",
                            "T"
                        }
                    };
                    var argFieldName11 = new string[,]
                    {
                        {
                            "='A'",
                            "T",
                            "Lower Deduction",
                            "T"
                        },
                        {
                            "='B'",
                            "T",
                            "No Deduction",
                            "T"
                        },
                        {
                            "='C'",
                            "T",
                            "Higher Rate",
                            "T"
                        },
                        {
                            "= ''",
                            "T",
                            "",
                            "T"
                        }
                    };
                    // Deduction-flag labels used for every form except 27EQ in the deductee
                    // branch, applied to NON_DEDUCTION_FLAG. Codes A, B, C, T, S, Y and Z each get
                    // a description, and an empty flag stays empty.
                    var argFieldName12 = new string[,]
                    {
                        {
                            "='A'",
                            "T",
                            "Lower Deduction",
                            "T"
                        },
                        {
                            "='B'",
                            "T",
                            "No Deduction",
                            "T"
                        },
                        {
                            "='C'",
                            "T",
                            "Higher Rate",
                            "T"
                        },
                        {
                            "='T'",
                            "T",
                            "Transporter",
                            "T"
                        },
                        {
                            "='S'",
                            "T",
                            "Software Vendor",
                            "T"
                        },
                        {
                            "='Y'",
                            "T",
                            "Below Threshold limit",
                            "T"
                        },
                        {
                            "='Z'",
                            "T",
                            "No Deduction-197A(1F)",
                            "T"
                        },
                        {
                            "= ''",
                            "T",
                            "",
                            "T"
                        }
                    };
                    // Collection-flag labels used only when the form is 27EQ: A is Lower
                    // Collection, B is No Collection, and an empty flag stays empty.
                    var argFieldName13 = new string[,]
                    {
                        {
                            "='A'",
                            "T",
                            "Lower Collection",
                            "T"
                        },
                        {
                            "='B'",
                            "T",
                            "No Collection",
                            "T"
                        },
                        {
                            "=''",
                            "T",
                            "",
                            "T"
                        }
                    };
                    // Grossing-up indicator labels: Y shows Yes and N shows an empty string. This
                    // table is not used on its own; it is rendered inside argFieldName15.
                    var argFieldName14 = new string[,]
                    {
                        {
                            "='Y'",
                            "T",
                            "Yes",
                            "T"
                        },
                        {
                            "='N'",
                            "T",
                            "",
                            "T"
                        }
                    };
                    // Builds one column whose content depends on the form, tested per row against
                    // TRN_BASIC_INFO.FORM_NO. Form 27Q shows the grossing-up indicator rendered
                    // from argFieldName14; that J_SQLDBFormat call runs while the array is built.
                    // Form 27EQ shows TOT_VALUE_PURCHASE, and 26Q and 24Q show an empty string.
                    // The 27Q output is itself an SQL expression, so its fourth entry is "F".
                    var argFieldName15 = new string[,]
                    {
                        {
                            "TRN_BASIC_INFO.FORM_NO = '27Q'",
                            "F",
                            $"{cmnService.J_SQLDBFormat(@"TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR", J_SQLColFormat.Case_End, argFieldName14)}",
                            "F"
                        },
                        {
                            "TRN_BASIC_INFO.FORM_NO = '27EQ'",
                            "F",
                            "TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE",
                            "F"
                        },
                        {
                            "TRN_BASIC_INFO.FORM_NO = '26Q'",
                            "F",
                            "",
                            "T"
                        },
                        {
                            "TRN_BASIC_INFO.FORM_NO = '24Q'",
                            "F",
                            "",
                            "T"
                        }
                    };
                    // CASH_BOOK_ENTRY shows Yes when the flag is 1 and an empty string when it is
                    // 0.
                    var argFieldName16 = new string[,]
                    {
                        {
                            "TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1",
                            "F",
                            "Yes",
                            "T"
                        },
                        {
                            "TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0",
                            "F",
                            "",
                            "T"
                        }
                    };
                    // 24Q returns are reported from MST_EMPLOYEE with the 24Q employee report.
                    // Every other form goes through MST_DEDUCTEE and a deductee report chosen
                    // further down. The test is an exact, case-sensitive match on the combo text.
                    if (cmbCombo3.Text == "24Q")
                    {
                        // Employee-based query with comma joins: a deductee row appears only if
                        // its PARTY_ID matches an employee, its SECTION_ID matches MST_SECTION and
                        // the company has a matching MST_CATEGORY row. NON_DEDUCTION_FLAG is
                        // selected raw, without labels, and the form filter is the literal '24Q'
                        // rather than the combo text. Rows are limited to parties whose ids are
                        // selected in grdvDescription and inserted into IN(...).
                        strQueryString = "SELECT MST_COMPANY.COMPANY_ID                    AS COMPANY_ID, " + "                    MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME, " + "                    MST_COMPANY.TAN_NO                        AS TAN_NO, " + "                    TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID, " + $"                 {cmnService.J_SQLDBFormat(argFieldName7, J_SQLColFormat.Case_End)} AS CHALLAN_NO, " + $"                 {cmnService.J_SQLDBFormat(argFieldName8, J_SQLColFormat.Case_End)} AS CHALLAN_NO_TEXT, " + "                    TRN_CHALLAN.BSR_CODE                      AS BSR_CODE, " + "                    TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE, " + "                    MST_EMPLOYEE.EMPLOYEE_ID                  AS DEDUCTEE_ID, " + "                    MST_EMPLOYEE.EMPLOYEE_NAME                AS DEDUCTEE_NAME, " + "                    MST_EMPLOYEE.EMPLOYEE_PAN                 AS DEDUCTEE_PAN, " + "                    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE, " + "                    MST_SECTION.SECTION_NO                    AS SECTION_NO, " + "                    TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " + "                    TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " + "                    TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " + "                    TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, " + "                    TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " + "                    TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " + "                    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " + "                    TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG, " + "                    MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR, " + "                    TRN_BASIC_INFO.FORM_NO                    AS FORM_NO, " + "                    TRN_BASIC_INFO.QTR                        AS QTR, " + $"                 {cmnService.J_SQLDBFormat(@"MST_EMPLOYEE.CATEGORY", J_SQLColFormat.Case_End, argFieldName10)} AS DEDUCTEE_CODE, " + $"                 {cmnService.J_SQLDBFormat(argFieldName16, J_SQLColFormat.Case_End)} AS CASH_BOOK_ENTRY, " + $"                 {cmnService.J_SQLDBFormat(argFieldName15, J_SQLColFormat.Case_End)} AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE, " + "                    TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO, " + "                    TRN_CHALLAN.SL_NO                         AS CHALLAN_SL_NO, " + "                    TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE, " + "                    TRN_CHALLAN.TOT_TAX                       AS TOT_TAX, " + "                    TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO       AS CERTIFICATE_NO " + "              FROM   TRN_BASIC_INFO, " + "                    TRN_CHALLAN, " + "                    TRN_DEDUCTEE_DETAILS, " + "                    MST_COMPANY, " + "                    MST_EMPLOYEE, " + "                    MST_SECTION, " + "                    MST_CATEGORY, " + "                    MST_ASSESSMENT " + "              WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID " + "              AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " + "              AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID " + "              AND    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID " + "              AND    MST_COMPANY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID " + "              AND    MST_CATEGORY.CATEGORY_ID           = MST_COMPANY.D_CATEGORY_ID " + "              AND    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID " + "              AND    TRN_DEDUCTEE_DETAILS.PARTY_ID     IN(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")" + "              AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "              AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "              AND    TRN_BASIC_INFO.FORM_NO             ='24Q'" + "              AND    TRN_BASIC_INFO.QTR                 ='" + cmbCombo4.Text.Replace("'", "''") + "' " + "";
                        // Sorting always starts with the challan serial number, so deductee rows
                        // stay grouped by challan. Within a challan they follow employee name,
                        // payment date or the row serial number.
                        if (rbnSort1_1.Checked)
                            strQueryString += " ORDER BY TRN_CHALLAN.SL_NO, MST_EMPLOYEE.EMPLOYEE_NAME, TRN_DEDUCTEE_DETAILS.SL_NO";
                        else if (rbnSort1_2.Checked)
                            strQueryString += " ORDER BY TRN_CHALLAN.SL_NO, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, TRN_DEDUCTEE_DETAILS.SL_NO";
                        else if (rbnSort1_3.Checked)
                            strQueryString += " ORDER BY TRN_CHALLAN.SL_NO, TRN_DEDUCTEE_DETAILS.SL_NO";
                        // 24Q employee report. It receives the From/To header text in section 2
                        // like the other reports.
                        var argformName3 = new crQuarterWiseDeducteeReport24Q();
                        rptcls = argformName3;
                        ((TextObject) rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"]).Text = "From : " + this.TdsMan.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " + this.TdsMan.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text);
                        // Title pair reading "Form No. 24Q - Employee Details", taken from the
                        // combo text.
                        var argcrFileName3 = new string[,]
                        {
                            {
                                "txtReportTitle",
                                "Form No. " + cmbCombo3.Text + " - Employee Details"
                            }
                        };
                        // Previews the employee report with the 24Q query and its title pair.
                        rptService.J_PreviewReport(ref rptcls, this, strQueryString, argcrFileName3);
                    }
                    else
                    {
                        // DEDUCTEE REPORT
                        strQueryString = "SELECT MST_COMPANY.COMPANY_ID                    AS COMPANY_ID, " + "                    MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME, " + "                    MST_COMPANY.TAN_NO                        AS TAN_NO, " + "                    TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID, " + $"                 {cmnService.J_SQLDBFormat(argFieldName7, J_SQLColFormat.Case_End)} AS CHALLAN_NO, " + $"                 {cmnService.J_SQLDBFormat(argFieldName8, J_SQLColFormat.Case_End)} AS CHALLAN_NO_TEXT, " + "                    TRN_CHALLAN.BSR_CODE                      AS BSR_CODE, " + "                    TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE, " + "                    MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID, " + "                    MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME, " + "                    MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN, " + "                    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE, " + "                    MST_SECTION.SECTION_NO                    AS SECTION_NO, " + "                    TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " + "                    TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " + "                    TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " + "                    TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, " + "                    TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " + "                    TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " + "                    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, ";
                        // The deductee query is built in three parts because the
                        // NON_DEDUCTION_FLAG labels differ by form: 27EQ uses the collection table
                        // argFieldName13, and any other form here uses the deduction table
                        // argFieldName12.
                        if (cmbCombo3.Text == "27EQ")
                            strQueryString = strQueryString + $"{cmnService.J_SQLDBFormat(@"TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG", J_SQLColFormat.Case_End, argFieldName13)} AS NON_DEDUCTION_FLAG, ";
                        else
                            strQueryString = strQueryString + $"{cmnService.J_SQLDBFormat(@"TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG", J_SQLColFormat.Case_End, argFieldName12)} AS NON_DEDUCTION_FLAG, ";
                        // Second half of the deductee query. Each appended fragment ends in a
                        // comma, so the next fragment must begin with a column. Joins are explicit
                        // and nested in parentheses. MST_SECTION, MST_REMITTANCE and MST_COUNTRY
                        // are left joins, so a row without a section, remittance or country is
                        // still listed with empty values. The deductee, company, category and
                        // assessment joins are inner.
                        strQueryString = strQueryString + "  MST_ASSESSMENT.FA_YEAR        AS FA_YEAR, " + "                    TRN_BASIC_INFO.FORM_NO                    AS FORM_NO, " + "                    TRN_BASIC_INFO.QTR                        AS QTR,      " + $"           {cmnService.J_SQLDBFormat(@"MST_DEDUCTEE.DEDUCTEE_CODE", J_SQLColFormat.Case_End, argFieldName9)} AS DEDUCTEE_CODE,                   " + $"           {cmnService.J_SQLDBFormat(argFieldName16, J_SQLColFormat.Case_End)} AS CASH_BOOK_ENTRY,      " + $"           {cmnService.J_SQLDBFormat(argFieldName15, J_SQLColFormat.Case_End)} AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE, " + "                    TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO, " + "                    TRN_CHALLAN.SL_NO                         AS CHALLAN_SL_NO, " + "                    TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE, " + "                    TRN_CHALLAN.TOT_TAX                       AS TOT_TAX, " + "                    TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO       AS CERTIFICATE_NO, " + "                    TRN_DEDUCTEE_DETAILS.EMAIL                AS EMAIL, " + "                    TRN_DEDUCTEE_DETAILS.MOBILE_NO            AS MOBILE_NO, " + "                    TRN_DEDUCTEE_DETAILS.DEDUCTEE_ADDRESS     AS DEDUCTEE_ADDRESS, " + "                    TRN_DEDUCTEE_DETAILS.DEDUCTEE_TAX_ID      AS DEDUCTEE_TAX_ID,  " + "                    MST_REMITTANCE.REMITTANCE_DESC            AS REMITTANCE_DESC, " + "                    MST_COUNTRY.COUNTRY_DESC                  AS COUNTRY_DESC " + "              FROM  (((((((((TRN_BASIC_INFO INNER JOIN TRN_CHALLAN" + "                                                 ON TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID)" + "                                                 INNER JOIN TRN_DEDUCTEE_DETAILS" + "                                                 ON TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)" + "                                                 INNER JOIN MST_DEDUCTEE" + "                                                 ON TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID)" + "                                                 LEFT JOIN MST_SECTION" + "                                                 ON TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID)" + "                                                 INNER JOIN MST_COMPANY" + "                                                 ON MST_COMPANY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID)" + "                                                 INNER JOIN MST_CATEGORY" + "                                                 ON MST_CATEGORY.CATEGORY_ID           = MST_COMPANY.D_CATEGORY_ID)" + "                                                 INNER JOIN MST_ASSESSMENT" + "                                                 ON TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID)" + "                                                 LEFT JOIN MST_REMITTANCE" + "                                                 ON TRN_DEDUCTEE_DETAILS.REMITTANCE_ID=MST_REMITTANCE.REMITTANCE_ID)" + "                                                 LEFT JOIN MST_COUNTRY" + "                                                 ON TRN_DEDUCTEE_DETAILS.COUNTRY_ID=MST_COUNTRY.COUNTRY_ID)" + "              WHERE  TRN_DEDUCTEE_DETAILS.PARTY_ID     IN(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")" + "              AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "              AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "              AND    TRN_BASIC_INFO.FORM_NO             ='" + cmbCombo3.Text.Replace("'", "''") + "'" + "              AND    TRN_BASIC_INFO.QTR                 ='" + cmbCombo4.Text.Replace("'", "''") + "' " + "";
                        // Sorts by challan serial then deductee name, by challan deposit date then
                        // payment date, or by challan id. Each choice ends on the row serial
                        // number.
                        if (rbnSort1_1.Checked)
                            strQueryString += " ORDER BY TRN_CHALLAN.SL_NO, MST_DEDUCTEE.DEDUCTEE_NAME, TRN_DEDUCTEE_DETAILS.SL_NO";
                        else if (rbnSort1_2.Checked)
                            strQueryString += " ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, TRN_DEDUCTEE_DETAILS.SL_NO";
                        else if (rbnSort1_3.Checked)
                            strQueryString += " ORDER BY TRN_CHALLAN.CHALLAN_ID, TRN_DEDUCTEE_DETAILS.SL_NO";
                        // 26Q and 27Q get their own report classes. Any other form text that
                        // reaches this point, 27EQ included, uses the 27EQ report.
                        if (cmbCombo3.Text == "26Q")
                        {
                            var argformName4 = new crQuarterWiseDeducteeReport26Q();
                            rptcls = argformName4;
                        }
                        else if (cmbCombo3.Text == "27Q")
                        {
                            var argformName5 = new crQuarterWiseDeducteeReport27Q();
                            rptcls = argformName5;
                        }
                        else
                        {
                            var argformName6 = new crQuarterWiseDeducteeReport27EQ();
                            rptcls = argformName6;
                        }
                        ((TextObject) rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"]).Text = "From : " + this.TdsMan.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " + this.TdsMan.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text);
                        // Title pair naming the form from cmbCombo3 followed by "Deductee
                        // Details".
                        var argcrFileName4 = new string[,]
                        {
                            {
                                "txtReportTitle",
                                "Form No. " + cmbCombo3.Text + " - Deductee Details"
                            }
                        };
                        // Previews whichever of the three deductee reports was assigned to rptcls
                        // above.
                        rptService.J_PreviewReport(ref rptcls, this, strQueryString, argcrFileName4);
                    }
                }
                else if (rbnSort4.Checked == true)
                {
                    // Salary details report. These category labels use full conditions on
                    // MST_EMPLOYEE.CATEGORY and are rendered with J_ElsePart.YES; the 24Q category
                    // table instead has an explicit row for an empty category.
                    var argFieldName17 = new string[,]
                    {
                        {
                            "MST_EMPLOYEE.CATEGORY = 'G'",
                            "F",
                            "G - General",
                            "T"
                        },
                        {
                            "MST_EMPLOYEE.CATEGORY = 'W'",
                            "F",
                            "W - Female",
                            "T"
                        },
                        {
                            "MST_EMPLOYEE.CATEGORY = 'S'",
                            "F",
                            "S - Senior Citizen",
                            "T"
                        },
                        {
                            "MST_EMPLOYEE.CATEGORY = 'O'",
                            "F",
                            "O - Very Senior Citizen",
                            "T"
                        }
                    };
                    // The column aliased CVIA_SEC80CCF_DED_AMOUNT takes its value per row from
                    // TRN_BASIC_INFO.ASST_ID. An ASST_ID of 8 or above reads
                    // CVIA_SEC80CCG_DED_AMOUNT, and 6 to 7 reads CVIA_SEC80CCF_DED_AMOUNT. For
                    // example, a row with ASST_ID 9 shows the 80CCG amount under the 80CCF alias.
                    // IDs below 6 match neither condition.
                    var argFieldName18 = new string[,]
                    {
                        {
                            "TRN_BASIC_INFO.ASST_ID >= 8",
                            "F",
                            "TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT",
                            "F"
                        },
                        {
                            "TRN_BASIC_INFO.ASST_ID >= 6 AND TRN_BASIC_INFO.ASST_ID <= 7",
                            "F",
                            "TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT",
                            "F"
                        }
                    };
                    // Higher-rate flag labels: 0 shows No, 1 shows Yes, and an empty value shows
                    // an empty string.
                    var argFieldName19 = new string[,]
                    {
                        {
                            "TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 0",
                            "F",
                            "No",
                            "T"
                        },
                        {
                            "TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 1",
                            "F",
                            "Yes",
                            "T"
                        },
                        {
                            "TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = ''",
                            "F",
                            "",
                            "T"
                        }
                    };
                    // Salary query with comma joins across company, employee, return and salary
                    // detail rows. It is limited to employees selected in grdvDescription and to
                    // the chosen company and assessment year. It adds no FORM_NO or QTR filter, so
                    // salary rows of every return for that company and year are included.
                    // FROM_DATE and TO_DATE are typed as Date and rendered with the
                    // DateFormatDDMMYYYY option.
                    strQueryString = "SELECT MST_COMPANY.COMPANY_ID," + "                    MST_COMPANY.COMPANY_NAME," + "                    MST_COMPANY.TAN_NO," + "                    MST_COMPANY.PAN_NO," + "                    TRN_BASIC_INFO.QTR," + "                    TRN_BASIC_INFO.FORM_NO," + "                    MST_EMPLOYEE.EMPLOYEE_ID," + "                    MST_EMPLOYEE.EMPLOYEE_NAME," + "                    MST_EMPLOYEE.EMPLOYEE_PAN," + $"                   {cmnService.J_SQLDBFormat(argFieldName17, J_SQLColFormat.Case_End, J_ElsePart.YES)} AS CATEGORY," + $"                   {cmnService.J_SQLDBFormat(@"TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY)}  AS FROM_DATE," + $"                   {cmnService.J_SQLDBFormat(@"TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY)}  AS TO_DATE," + "                    TRN_SALARY_DETAILS.TS_BALANCE," + "                    TRN_SALARY_DETAILS.US_16_EA," + "                    TRN_SALARY_DETAILS.US_16_TE," + "                    TRN_SALARY_DETAILS.US_16_AGGREGATE," + "                    TRN_SALARY_DETAILS.INCOME_CHARGEABLE," + "                    TRN_SALARY_DETAILS.AIS_Total," + "                    TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME," + "                    TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT," + "                    TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL," + "                    TRN_SALARY_DETAILS.CVIA_DED_TOTAL," + "                    TRN_SALARY_DETAILS.TOTAL_INCOME," + "                    TRN_SALARY_DETAILS.TAX_TOTAL_INCOME," + "                    TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME," + "                    TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME," + "                    TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE," + "                    TRN_SALARY_DETAILS.US_89_LESS," + "                    TRN_SALARY_DETAILS.TAX_PAYABLE," + "                    TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED," + "                    TRN_SALARY_DETAILS.SHORTFALL_TAX," + $"                   {cmnService.J_SQLDBFormat(argFieldName18, J_SQLColFormat.Case_End, J_ElsePart.YES)} AS CVIA_SEC80CCF_DED_AMOUNT," + "                    TRN_BASIC_INFO.ASST_ID," + "                     TRN_SALARY_DETAILS.TAXABLE_AMOUNT                  AS TAXABLE_AMOUNT, " + "                     TRN_SALARY_DETAILS.REPORTED_TAXABLE_AMOUNT         AS REPORTED_TAXABLE_AMOUNT, " + "                     TRN_SALARY_DETAILS.TOTAL_TAX_DEDUCTED_AMOUNT       AS TOTAL_TAX_DEDUCTED_AMOUNT, " + "                     TRN_SALARY_DETAILS.PREVIOUS_TAX_DEDUCTED_TOTAL     AS PREVIOUS_TAX_DEDUCTED_TOTAL," + $"                   {cmnService.J_SQLDBFormat(argFieldName19, J_SQLColFormat.Case_End, J_ElsePart.YES)} AS TAX_DEDUCTED_HIGHER_RATE," + "                    TRN_SALARY_DETAILS.US_16_IA," + "                    TRN_BASIC_INFO.ASST_ID," + "                    TRN_SALARY_DETAILS.TS_GS_SEC_17_1                 AS TS_GS_SEC_17_1," + "                    TRN_SALARY_DETAILS.TS_GS_SEC_17_2                 AS TS_GS_SEC_17_2," + "                    TRN_SALARY_DETAILS.TS_GS_SEC_17_3                 AS TS_GS_SEC_17_3," + "                    TRN_SALARY_DETAILS.SEC10_TOTAL_AMOUNT             AS SEC10_TOTAL_AMOUNT," + "                    TRN_SALARY_DETAILS.US_16_IA                       AS US_16_IA" + "              FROM   MST_COMPANY," + "                    MST_EMPLOYEE," + "                    TRN_BASIC_INFO," + "                    TRN_SALARY_DETAILS " + "             WHERE  TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID " + "             AND    TRN_BASIC_INFO.BASIC_INFO_ID =  TRN_SALARY_DETAILS.BASIC_INFO_ID " + "             AND    MST_EMPLOYEE.EMPLOYEE_ID     =  TRN_SALARY_DETAILS.EMPLOYEE_ID " + "             AND    TRN_SALARY_DETAILS.EMPLOYEE_ID IN(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")"+ $"              AND      TRN_BASIC_INFO.COMPANY_ID    = {Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex))}" + $"              AND      TRN_BASIC_INFO.ASST_ID       = {Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex))} ";
                    // Sorts by employee name or by PAN, each breaking ties on SALARY_DETAILS_ID,
                    // or by SALARY_DETAILS_ID alone.
                    if (rbnSort1_1.Checked)
                        strQueryString += " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, TRN_SALARY_DETAILS.SALARY_DETAILS_ID";
                    else if (rbnSort1_2.Checked)
                        strQueryString += " ORDER BY MST_EMPLOYEE.EMPLOYEE_PAN, TRN_SALARY_DETAILS.SALARY_DETAILS_ID";
                    else if (rbnSort1_3.Checked)
                        strQueryString += " ORDER BY TRN_SALARY_DETAILS.SALARY_DETAILS_ID";
                    // Salary report. It gets no From/To header, only the assessment-year text,
                    // which sits in section 2 here rather than section 3 as in the company report.
                    var argformName7 = new crSalaryDetails();
                    rptcls = argformName7;
                    ((TextObject) rptcls.ReportDefinition.Sections[2].ReportObjects["txtFAYear"]).Text = cmbCombo2.Text;
                    // Title pair naming the form from cmbCombo3 and "Salary Details", although the
                    // salary query itself does not filter on the form.
                    var argcrFileName5 = new string[,]
                    {
                        {
                            "txtReportTitle",
                            "Form No. " + cmbCombo3.Text + " - Salary Details"
                        }
                    };
                    // Previews the salary report with its query and title pair.
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString, argcrFileName5);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown to the user. The stack trace and the SQL
                // that was running are not reported, and the method returns normally.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
