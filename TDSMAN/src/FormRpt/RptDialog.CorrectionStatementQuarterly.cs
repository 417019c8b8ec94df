/*
 * Builds and previews one of four quarterly correction-statement reports for the batch row
 * selected in grdvDescription, picking the report by which of rbnSort1 to rbnSort4 is checked:
 * company details, challan details, deductee or employee details, or salary details. Each branch
 * assembles a SQL string by concatenation, using cmnService.J_SQLDBFormat to turn small
 * condition/result tables into computed columns. It then creates the matching Crystal Reports
 * class, fills fixed text objects such as the period and financial year, and hands report, query
 * and title to rptService.J_PreviewReport. The branch shares the form's fields strQueryString,
 * strSQL and rptcls, and reads FormNo, Quarter and FinancialYear, so those must be set before the
 * call. Any exception in any branch is caught and shown to the user as a message instead of a
 * preview.
 */
using System;
using System.Windows.Forms;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Prints the report chosen by the sort radio buttons for the batch selected in
        /// grdvDescription; the selected id is fetched again through
        /// J_GenerateDataGridViewSelectedId for every query, so the grid selection must not change
        /// while the method runs. Only the first checked button in the order rbnSort1, rbnSort2,
        /// rbnSort3, rbnSort4 is acted on, and if none is checked the method does nothing and shows
        /// nothing. Results reach the user only through J_PreviewReport or, on failure, through
        /// J_UserMessage.
        /// </summary>
        void PrintCorrectionStatementQuarterly()
        {
            // Every step below, from building SQL to reading report objects and running scalar
            // queries, can throw; the single catch at the end turns any of those into a user
            // message and no preview is shown.
            try
            {
                // Company details: one main query for the company and batch header, plus four
                // scalar queries whose results are written straight into text objects of the
                // report's footer-side section before preview.
                if (rbnSort1.Checked == true)
                {
                    // Each row of these tables pairs a condition with a result for J_SQLDBFormat's
                    // Case_End form; the result's flag is "T" where the result is literal text
                    // such as Yes or No and "F" where it is a column expression. Here
                    // ADDRESS_CHANGE = 1 yields Yes and 0 yields No.
                    string[,] strAddChg = {
                                           {"COR_HDR_BATCH.ADDRESS_CHANGE = 1",    "F", "Yes",  "T"},
                                           {"COR_HDR_BATCH.ADDRESS_CHANGE = 0",    "F", "No",   "T"},
                                          };
                    // Same Yes/No mapping as strAddChg, applied to the responsible person's
                    // address-change flag, P_ADDRESS_CHANGE.
                    string[,] strPAddChg = {
                                           {"COR_HDR_BATCH.P_ADDRESS_CHANGE = 1",   "F", "Yes", "T"},
                                           {"COR_HDR_BATCH.P_ADDRESS_CHANGE = 0",   "F", "No",  "T"},
                                          };
                    // Chooses the ministry text per row: when MINISTRY_ID is above 0 the joined
                    // MST_MINISTRY.MINISTRY_NAME is used, when it is 0 the free-text
                    // MINISTRY_OTHER column is used instead; both results are column expressions,
                    // hence "F".
                    string[,] strMinistry = {
                                           {"COR_TRN_COMPANY.MINISTRY_ID > 0",      "F", "MST_MINISTRY.MINISTRY_NAME",  "F"},
                                           {"COR_TRN_COMPANY.MINISTRY_ID = 0",      "F", "COR_TRN_COMPANY.MINISTRY_OTHER", "F"}
                                          };
                    // The address columns are aliased out of order: stored ADDRESS1, 3, 5, 2, 4
                    // become report fields ADDRESS1 to ADDRESS5, and the P_ address set follows
                    // the same pattern, so changing either side means changing this mapping.
                    // FATHER_NAME is a fixed literal, not a column. The state joins to MST_STATE
                    // and RP_STATE are inner joins, so a company whose STATE_ID or P_STATE_ID has
                    // no match in MST_STATE yields no row at all, while D_STATE and MST_MINISTRY
                    // are left joins and may be missing. The joins are nested in parentheses and
                    // applied in written order.
                    strQueryString
                            = "SELECT " 
                            + " COR_TRN_COMPANY.TRN_COMPANY_ID        AS COMPANY_ID, "
                            + " COR_TRN_COMPANY.COMPANY_NAME          AS COMPANY_NAME, "
                            + " COR_TRN_COMPANY.TAN_NO                AS TAN_NO, "
                            + " COR_TRN_COMPANY.PAN_NO                AS PAN_NO, "
                            + " COR_TRN_COMPANY.BRANCH_DIV            AS BRANCH_DIV, "
                            + " COR_TRN_COMPANY.D_CATEGORY_ID         AS D_CATEGORY_ID, "
                            + " MST_CATEGORY.CATEGORY_DESCRIPTION     AS CATEGORY_DESCRIPTION, "
                            + " MST_CATEGORY.CATEGORY_CODE            AS CATEGORY_CODE, "
                            + " " + cmnService.J_SQLDBFormat(strAddChg, Classes.J_SQLColFormat.Case_End) +" AS ADDRESS_CHANGE, "
                            + " COR_TRN_COMPANY.ADDRESS1              AS ADDRESS1, "
                            + " COR_TRN_COMPANY.ADDRESS3              AS ADDRESS2, "
                            + " COR_TRN_COMPANY.ADDRESS5              AS ADDRESS3, "
                            + " COR_TRN_COMPANY.ADDRESS2              AS ADDRESS4, "
                            + " COR_TRN_COMPANY.ADDRESS4              AS ADDRESS5, "
                            + " COR_TRN_COMPANY.STATE_ID              AS STATE_ID, "
                            + " MST_STATE.STATE_NAME                   AS STATE_NAME, "
                            + " COR_TRN_COMPANY.PIN_CODE              AS PIN_CODE, "
                            + " COR_TRN_COMPANY.STD                   AS STD, "
                            + " COR_TRN_COMPANY.PHONE                 AS PHONE, "
                            + " COR_TRN_COMPANY.EMAIL                 AS EMAIL, "
                            + " COR_TRN_COMPANY.PERSON_NAME           AS PERSON_NAME, "
                            + " COR_TRN_COMPANY.DESIGNATION           AS DESIGNATION, "
                            + " 'TDMAN_FATHER'                        AS FATHER_NAME, "
                            + " " + cmnService.J_SQLDBFormat(strPAddChg, Classes.J_SQLColFormat.Case_End) + " AS P_ADDRESS_CHANGE, "
                            + " COR_TRN_COMPANY.P_ADDRESS1            AS P_ADDRESS1, "
                            + " COR_TRN_COMPANY.P_ADDRESS3            AS P_ADDRESS2, "
                            + " COR_TRN_COMPANY.P_ADDRESS5            AS P_ADDRESS3, "
                            + " COR_TRN_COMPANY.P_ADDRESS2            AS P_ADDRESS4, "
                            + " COR_TRN_COMPANY.P_ADDRESS4            AS P_ADDRESS5, "
                            + " COR_TRN_COMPANY.P_STATE_ID            AS P_STATE_ID, "
                            + " RP_STATE.STATE_NAME                   AS RP_STATE_NAME, "
                            + " COR_TRN_COMPANY.P_PIN_CODE            AS P_PIN_CODE, "
                            + " COR_TRN_COMPANY.P_PHONE               AS P_PHONE, "
                            + " COR_TRN_COMPANY.P_STD                 AS P_STD, "
                            + " COR_TRN_COMPANY.P_EMAIL               AS P_EMAIL, "
                            + " COR_TRN_COMPANY.P_MOBILE              AS P_MOBILE, "
                            + " COR_TRN_COMPANY.PAO_CODE              AS PAO_CODE, "
                            + " COR_TRN_COMPANY.PAO_REG_NO            AS PAO_REG_NO, "
                            + " COR_TRN_COMPANY.DDO_CODE              AS DDO_CODE, "
                            + " COR_TRN_COMPANY.DDO_REG_NO            AS DDO_REG_NO, "
                            + " COR_TRN_COMPANY.D_STATE_ID            AS D_STATE_ID, "
                            + " D_STATE.STATE_NAME                    AS D_STATE_NAME,"
                            + " " + cmnService.J_SQLDBFormat(strMinistry, Classes.J_SQLColFormat.Case_End) + " AS MINISTRY, "                            
                            + " COR_HDR_BATCH.RECEIPT_NO              AS RECEIPT_NO, "
                            + " " + cmnService.J_SQLDBFormat("COR_HDR_BATCH.DATE_OF_FILING", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING, "
                            + " COR_TRN_COMPANY.AIN_NO                AS AIN_NO, "
                            + " COR_TRN_COMPANY.TAN_REG_NO            AS TAN_REG_NO, "
                            + " COR_TRN_COMPANY.ALT_STD               AS ALT_STD, "
                            + " COR_TRN_COMPANY.ALT_PHONE             AS ALT_PHONE, "
                            + " COR_TRN_COMPANY.ALT_EMAIL             AS ALT_EMAIL, "
                            + " COR_TRN_COMPANY.P_ALT_STD             AS P_ALT_STD, "
                            + " COR_TRN_COMPANY.P_ALT_PHONE           AS P_ALT_PHONE, "
                            + " COR_TRN_COMPANY.P_ALT_EMAIL           AS P_ALT_EMAIL, "
                            + " COR_TRN_COMPANY.P_PAN                 AS P_PAN, "
                            + " COR_TRN_COMPANY.GSTN                  AS GSTN, "
                            + " COR_TRN_COMPANY.MINISTRY_OTHER        AS MINISTRY_OTHER "
                            + "FROM "
                            + " ((((((COR_TRN_COMPANY INNER JOIN MST_CATEGORY "
                            + "                     ON COR_TRN_COMPANY.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID) "
                            + "                     INNER JOIN MST_STATE "
                            + "                     ON COR_TRN_COMPANY.STATE_ID      = MST_STATE.STATE_ID) "
                            + "                     INNER JOIN MST_STATE AS RP_STATE "
                            + "                     ON COR_TRN_COMPANY.P_STATE_ID    = RP_STATE.STATE_ID) "
                            + "                     LEFT JOIN  MST_STATE AS D_STATE "
                            + "                     ON COR_TRN_COMPANY.D_STATE_ID    = D_STATE.STATE_ID) "
                            + "                     LEFT JOIN  MST_MINISTRY "
                            + "                     ON COR_TRN_COMPANY.MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID) "
                            + "                     INNER JOIN COR_HDR_BATCH "
                            + "                     ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID) "
                            + "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID      = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "";
                    // The report class must be created before its text objects are read below;
                    // rptcls is a form field and keeps this report after the method returns.
                    rptcls = new Reports.Transaction.crQuarterWiseCompanyDetails();
                    // Sections[2] and the object name must match the report layout of this class;
                    // if the object is missing, the lookup or the Text assignment throws and the
                    // catch reports it.
                    CrystalDecisions.CrystalReports.Engine.TextObject txtFAPeriod = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                    // The period line reads "From : <quarter start> To : <quarter end>", both
                    // computed by TdsMan from the form's Quarter and FinancialYear.
                    txtFAPeriod.Text = "From : " + TdsMan.T_ReturnQuarterStartDate(Quarter, FinancialYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(Quarter, FinancialYear);

                    // Counts challans belonging to the selected batch. COUNT over no matching rows
                    // gives 0, so the text object shows "0" rather than being empty.
                    strSQL = "SELECT COUNT(COR_TRN_CHALLAN.TRN_CHALLAN_ID) AS COUNT_CHALLAN_ID " 
                            + " FROM   COR_TRN_CHALLAN, "
                            + "        COR_HDR_BATCH "
                            + " WHERE  COR_TRN_CHALLAN.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID "
                            + " AND    COR_HDR_BATCH.BATCH_HEADER_ID   = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "";
                    // The four footer figures all live in Sections[3] of this report class; each
                    // one is set from its own scalar query immediately after the SQL is built.
                    CrystalDecisions.CrystalReports.Engine.TextObject txtNoOfChallan = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtNoOfChallan"];
                    // Convert.ToString turns the scalar into text directly, with no number
                    // formatting applied to the count.
                    txtNoOfChallan.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // Sums PAYMENT_AMOUNT of the batch's deductee rows, leaving out rows whose
                    // MODE is 'D'. Rows with a NULL MODE are also left out, because NULL <> 'D' is
                    // not true in SQL. The SUM expression is passed with the Double and NullCheck
                    // options, since a SUM over no rows is NULL.
                    strSQL = "SELECT " + cmnService.J_SQLDBFormat("SUM(COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)", Classes.J_ColumnType.Double, Classes.J_SQLColFormat.NullCheck) + " AS SUM_PAYMENT_AMOUNT "
                            + " FROM   COR_TRN_DEDUCTEE_DETAILS, "
                            + "        COR_HDR_BATCH "
                            + " WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID "
                            + " AND    COR_TRN_DEDUCTEE_DETAILS.MODE            <> 'D' "
                            + " AND    COR_HDR_BATCH.BATCH_HEADER_ID            = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "";
                    // txtTotalTax receives the payment-amount sum from the query just above, not a
                    // tax column.
                    CrystalDecisions.CrystalReports.Engine.TextObject txtTot = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTotalTax"];
                    txtTot.Text = string.Format("{0:0.00}", System.Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));

                    // Counts the batch's deductee rows with the same MODE filter as the sums, so
                    // the count and the totals describe the same set of rows.
                    strSQL = "SELECT COUNT(COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID " 
                            + " FROM   COR_TRN_DEDUCTEE_DETAILS, "
                            + "        COR_HDR_BATCH "
                            + " WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID "
                            + " AND    COR_TRN_DEDUCTEE_DETAILS.MODE            <> 'D' "
                            + " AND    COR_HDR_BATCH.BATCH_HEADER_ID            = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "";
                    // The count is written unformatted, as in the challan count.
                    CrystalDecisions.CrystalReports.Engine.TextObject txtNoOfDeductees = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtNoOfDeducteeRecords"];
                    // A batch with no deductee rows shows "0" here.
                    txtNoOfDeductees.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // Sums TOTAL_AMOUNT over the same non-'D' deductee rows; the NullCheck option
                    // guards the empty-batch case as in the payment sum.
                    strSQL = "SELECT " + cmnService.J_SQLDBFormat("SUM(COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)", Classes.J_ColumnType.Double, Classes.J_SQLColFormat.NullCheck) + " AS SUM_TOTAL_AMOUNT "
                            + " FROM   COR_TRN_DEDUCTEE_DETAILS, "
                            + "        COR_HDR_BATCH "
                            + " WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID "
                            + " AND    COR_TRN_DEDUCTEE_DETAILS.MODE            <> 'D' "
                            + " AND    COR_HDR_BATCH.BATCH_HEADER_ID            = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "";
                    // The object name txtTotalTDS_TCS must exist in Sections[3] of
                    // crQuarterWiseCompanyDetails.
                    CrystalDecisions.CrystalReports.Engine.TextObject txtTotalTDS_TCS = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTotalTDS_TCS"];
                    // Formatted to two decimals, with the same parse path and failure behaviour as
                    // the payment total.
                    txtTotalTDS_TCS.Text = string.Format("{0:0.00}", System.Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));

                    // Sums TAX_DEPOSITED_AMOUNT over the same non-'D' deductee rows of the
                    // selected batch.
                    strSQL = "SELECT " + cmnService.J_SQLDBFormat("SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)", Classes.J_ColumnType.Double, Classes.J_SQLColFormat.NullCheck) + " AS SUM_TAX_DEPOSITED_AMOUNT "
                            + " FROM   COR_TRN_DEDUCTEE_DETAILS, "
                            + "        COR_HDR_BATCH "
                            + " WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID "
                            + " AND    COR_TRN_DEDUCTEE_DETAILS.MODE            <> 'D' "
                            + " AND    COR_HDR_BATCH.BATCH_HEADER_ID            = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "";
                    // Last of the four figures taken from Sections[3].
                    CrystalDecisions.CrystalReports.Engine.TextObject txtTaxDeposited = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtTaxDeposited"];
                    // Two-decimal output, for example 500 becomes "500.00".
                    txtTaxDeposited.Text = string.Format("{0:0.00}", System.Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));

                    // In this report class txtFAYear sits in Sections[3]; the salary report places
                    // its own txtFAYear in Sections[2], so the indexes are per layout and not
                    // interchangeable.
                    CrystalDecisions.CrystalReports.Engine.TextObject txtFAYear = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[3].ReportObjects["txtFAYear"];
                    // The financial year is shown exactly as the form holds it, with no
                    // reformatting.
                    txtFAYear.Text = FinancialYear;
                    // Each row of repTL pairs a report text object name with the text to put in
                    // it; here only the title, which includes the form number, for example "Form
                    // No. 26Q - Company Details".
                    string[,] repTL = {
                                        {"txtReportTitle",   "Form No. " + FormNo + " - Company Details"},
                                      };
                    // The report is passed by ref, so J_PreviewReport may replace the instance
                    // held in rptcls; the text objects must all be set before this call, because
                    // this is where the preview is made.
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString, repTL);
                }
                else if (rbnSort2.Checked == true)
                {
                    // Chooses the challan reference per row: when CHALLAN_NO is empty the
                    // TRANSFER_VOUCHER_NO is shown, and when TRANSFER_VOUCHER_NO is empty the
                    // CHALLAN_NO is shown. An empty string is matched here; a NULL column does not
                    // equal '' in SQL and matches neither row.
                    string[,] strChNo = {
                                           {"COR_TRN_CHALLAN.CHALLAN_NO = ''",             "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
                                           {"COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''",    "F", "COR_TRN_CHALLAN.CHALLAN_NO",         "F" }
                                          };
                    // Remarks text per challan: BOOK_ENTRY = 1 gives "BE", TOT_TAX = 0 gives
                    // "NIL", and TOT_TAX above 1 gives an empty string. All three results are
                    // literal text, so each carries "T".
                    string[,] strRmrk = {
                                           {"COR_TRN_CHALLAN.BOOK_ENTRY = 1 ",             "F", "BE",                              "T"},
                                           {"COR_TRN_CHALLAN.TOT_TAX    = 0 ",             "F", "NIL",                             "T"},
                                           {"COR_TRN_CHALLAN.TOT_TAX    > 1 ",             "F", "",                                "T"}
                                          };
                    // The difference column starts from TOT_TAX less INTEREST_ALLOCATED and
                    // OTHERS_ALLOCATED, and when TRANSFER_VOUCHER_NO is empty it also subtracts
                    // LATE_FEE; the query then subtracts CTRL_TOT_TAX. For example TOT_TAX 1000,
                    // interest 50, others 0, late fee 200 and CTRL_TOT_TAX 750 on a row with an
                    // empty voucher gives 1000 - 50 - 0 - 200 - 750 = 0.
                    string[,] strDif = {
                                           {"COR_TRN_CHALLAN.CHALLAN_NO = ''",             "F", "COR_TRN_CHALLAN.TOT_TAX - COR_TRN_CHALLAN.INTEREST_ALLOCATED - COR_TRN_CHALLAN.OTHERS_ALLOCATED",                       "F"},
                                           {"COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''",    "F", "COR_TRN_CHALLAN.TOT_TAX - COR_TRN_CHALLAN.INTEREST_ALLOCATED - COR_TRN_CHALLAN.OTHERS_ALLOCATED- COR_TRN_CHALLAN.LATE_FEE", "F"}
                                       };

                    // One row per challan of the selected batch. MST_SECTION is a left join, so a
                    // challan with no matching section still appears with empty section fields,
                    // while the batch, company and assessment joins are inner and drop the row
                    // when they have no match. The CASE result from strDif is wrapped in
                    // parentheses so CTRL_TOT_TAX is subtracted from the whole chosen expression.
                    strQueryString
                            = "SELECT COR_TRN_COMPANY.TRN_COMPANY_ID  AS COMPANY_ID, "
                            + "       COR_TRN_COMPANY.COMPANY_NAME    AS COMPANY_NAME, "
                            + "       COR_TRN_COMPANY.TAN_NO          AS TAN_NO, "
                            + "       MST_ASSESSMENT.FA_YEAR          AS FA_YEAR, "
                            + "       COR_TRN_CHALLAN.TRN_CHALLAN_ID  AS CHALLAN_ID, "
                            + "       COR_HDR_BATCH.FORM_NO           AS FORM_NO, "
                            + "       COR_HDR_BATCH.QTR               AS QTR, "
                            + "       COR_TRN_CHALLAN.DEPOSIT_DATE    AS DEPOSIT_DATE, "
                            + "       MST_SECTION.SECTION_ID          AS SECTION_ID, "
                            + "       MST_SECTION.SECTION_NO          AS SECTION_NO, "
                            + "       MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION, "
                            + "       COR_TRN_CHALLAN.BSR_CODE        AS BSR_CODE, "
                            + " " + cmnService.J_SQLDBFormat(strChNo, Classes.J_SQLColFormat.Case_End) + " AS CHALLAN_NO, "
                            + "       COR_TRN_CHALLAN.CHEQUE_NO       AS CHEQUE_NO, "
                            + "       COR_TRN_CHALLAN.TDS             AS TDS, "
                            + "       COR_TRN_CHALLAN.SURCHARGE       AS SURCHARGE, "
                            + "       COR_TRN_CHALLAN.EDUCATION_CESS  AS EDUCATION_CESS, "
                            + "       COR_TRN_CHALLAN.OTHERS          AS OTHERS, "
                            + "       COR_TRN_CHALLAN.INTEREST        AS INTEREST, "
                            + "       COR_TRN_CHALLAN.TOT_TAX         AS TOT_TAX, "
                            + " " + cmnService.J_SQLDBFormat(strRmrk, Classes.J_SQLColFormat.Case_End) + " AS REMARKS, "
                            + "       COR_TRN_CHALLAN.SL_NO           AS SL_NO, "
                            + "       COR_TRN_CHALLAN.LATE_FEE        AS LATE_FEE, "
                            + "       COR_TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY, "
                            + "       COR_TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED, "
                            + "       COR_TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED, "
                            + "       (" + cmnService.J_SQLDBFormat(strDif, Classes.J_SQLColFormat.Case_End) + " - COR_TRN_CHALLAN.CTRL_TOT_TAX) as DIFF "
                            + " FROM   ((((COR_TRN_CHALLAN LEFT JOIN MST_SECTION "
                            + "                     ON COR_TRN_CHALLAN.SECTION_ID   = MST_SECTION.SECTION_ID) "
                            + "                     INNER JOIN COR_HDR_BATCH "
                            + "                     ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_CHALLAN.BATCH_HEADER_ID) "
                            + "                     INNER JOIN COR_TRN_COMPANY "
                            + "                     ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID) "
                            + "                     INNER JOIN MST_ASSESSMENT "
                            + "                     ON COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID) "
                            + " WHERE  COR_HDR_BATCH.BATCH_HEADER_ID    = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "";
                    // Sorting by TRN_CHALLAN_ID keeps challans in the order they were stored.
                    strQueryString = strQueryString + " ORDER BY COR_TRN_CHALLAN.TRN_CHALLAN_ID";
                    // The challan report class is tied to this column set; adding or renaming an
                    // alias above requires the matching field in this report.
                    rptcls = new Reports.Transaction.crQuarterWiseChallanReport_2013_14();

                    // Same period text as the company report, read from Sections[2] of this class.
                    CrystalDecisions.CrystalReports.Engine.TextObject txtFAPeriod = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                    // The dates come from TdsMan for the form's Quarter and FinancialYear.
                    txtFAPeriod.Text = "From : " + TdsMan.T_ReturnQuarterStartDate(Quarter, FinancialYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(Quarter, FinancialYear);
                    // Title text, for example "Form No. 27Q - Challan Details".
                    string[,] repTL = {
                                        {"txtReportTitle",   "Form No. " + FormNo + " - Challan Details"},
                                      };
                    // This branch sets no footer totals; only the period and title are filled
                    // before preview.
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString, repTL);
                }
                else if (rbnSort3.Checked == true) //deductee information
                {
                    // Same challan-reference choice as in the challan report: an empty CHALLAN_NO
                    // shows the voucher number, an empty voucher shows the challan number.
                    string[,] strChNo = {
                                           {"COR_TRN_CHALLAN.CHALLAN_NO = ''",             "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
                                           {"COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''",    "F", "COR_TRN_CHALLAN.CHALLAN_NO",         "F" }
                                          };
                    // Second reference column keyed on BOOK_ENTRY instead of emptiness: 1 gives
                    // TRANSFER_VOUCHER_NO and 0 gives CHALLAN_NO. Both CHALLAN_NO and
                    // CHALLAN_NO_TEXT go into the row, so the report has both choices available.
                    string[,] strChNoTxt = {
                                           {"COR_TRN_CHALLAN.BOOK_ENTRY = 1 ",             "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
                                           {"COR_TRN_CHALLAN.BOOK_ENTRY = 0 ",             "F", "COR_TRN_CHALLAN.CHALLAN_NO",          "F"}
                                          };
                    // These rows hold only the comparison part, starting with "=", because they
                    // are used with the overload that takes the column name first; here
                    // DEDUCTEE_CODE '01' becomes Company and '02' becomes Non-Company.
                    string[,] strDCODE = {
                                          {"=\'01\'",                                      "T", "Company",                            "T"},
                                          {"=\'02\'",                                      "T", "Non-Company",                        "T"},
                                         };
                    // Same comparison-fragment shape as strDCODE, mapping a single-letter type
                    // code to its label and an empty code to a single space.
                    string[,] strDASSTYPE = {
                                          {"=\'G\'",                                      "T", "G - General",                        "T"},
                                          {"=\'W\'",                                      "T", "W - Female",                         "T"},
                                          {"=\'S\'",                                      "T", "S - Senior Citizen",                 "T"},
                                          {"=\'O\'",                                      "T", "O - Very Senior Citizen",            "T"},
                                          {"=\'\'",                                       "T", " ",                                  "T"},
                                         };
                    // Grossing-up flag: 'Y' becomes Yes and 'N' becomes a single space; it is used
                    // only inside strGROTOT below.
                    string[,] strGROSSING = {
                                          {"=\'Y\'",                                      "T", "Yes",                                "T"},
                                          {"=\'N\'",                                      "T", " ",                                  "T"}
                                         };
                    // Fills one combined column by form number: for 27Q the grossing-up indicator
                    // is mapped through strGROSSING by a nested J_SQLDBFormat call, for 27EQ the
                    // purchase value column is shown as is, and for 26Q and 24Q a single space is
                    // shown. A form number outside these four matches no row.
                    string[,] strGROTOT = {
                                           {"COR_HDR_BATCH.FORM_NO = \'27Q\'",            "F", cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR", Classes.J_SQLColFormat.Case_End, strGROSSING), "F"},
                                           {"COR_HDR_BATCH.FORM_NO = \'27EQ\'",           "F", "COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE",                                                                             "F"},
                                           {"COR_HDR_BATCH.FORM_NO = \'26Q\'",            "F", " ",                                                                                                                       "T"},
                                           {"COR_HDR_BATCH.FORM_NO = \'24Q\'",            "F", " ",                                                                                                                       "T"},
                                      };
                    // Cash book entry flag: 1 becomes Yes and 0 becomes a single space.
                    string[,] strCBE = {
                                          {"COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1", "F", "Yes",                                "T"},
                                          {"COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0", "F", " ",                                  "T"}
                                         };

                    // Form 24Q gets its own query and report class; every other form number takes
                    // the else path, which adds deductee contact, remittance and country fields.
                    if (FormNo == "24Q")
                    {

                        // One row per deductee detail under each challan of the batch, rows with
                        // MODE 'D' (and NULL MODE) excluded. MST_SECTION and MST_REASON are left
                        // joins, so a missing section or reason leaves those fields empty instead
                        // of dropping the row. DEDUCTEE_ID and DEDUCTEE_CODE are fixed literals
                        // here, so every row carries the same value. Ordering by challan id and
                        // then detail id keeps each challan's deductees together.
                        strQueryString
                        = "SELECT COR_TRN_COMPANY.TRN_COMPANY_ID                    AS COMPANY_ID, "
                        + "       COR_TRN_COMPANY.COMPANY_NAME                  AS COMPANY_NAME, "
                        + "       COR_TRN_COMPANY.TAN_NO                        AS TAN_NO, "
                        + "       COR_TRN_CHALLAN.TRN_CHALLAN_ID                    AS CHALLAN_ID, "
                        + " " + cmnService.J_SQLDBFormat(strChNo, Classes.J_SQLColFormat.Case_End) + " AS CHALLAN_NO, "
                        + " " + cmnService.J_SQLDBFormat(strChNoTxt, Classes.J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT, "
                        + "       COR_TRN_CHALLAN.SL_NO                         AS CHALLAN_SL_NO, "
                        + "       COR_TRN_CHALLAN.BSR_CODE                      AS BSR_CODE, "
                        + "       COR_TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE, "
                        + "       '0'                                           AS DEDUCTEE_ID, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME        AS DEDUCTEE_NAME, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN         AS DEDUCTEE_PAN, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE, "
                        + "       MST_SECTION.SECTION_NO                        AS SECTION_NO, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, "
                        + "       COR_TRN_CHALLAN.TOT_TAX                       AS TOT_TAX, "
                        + "       MST_REASON.DESCRIPTION                        AS NON_DEDUCTION_FLAG, "
                        + "       MST_ASSESSMENT.FA_YEAR                        AS FA_YEAR, "
                        + "       COR_HDR_BATCH.FORM_NO                         AS FORM_NO, "
                        + "       COR_HDR_BATCH.QTR                             AS QTR, "
                        + "       'DEDUCTEE_CODE'                               AS DEDUCTEE_CODE, "
                        + " " + cmnService.J_SQLDBFormat(strCBE, Classes.J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY, "
                        + " " + cmnService.J_SQLDBFormat(strGROTOT, Classes.J_SQLColFormat.Case_End) + "  AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO "
                        + "FROM   (((((((COR_HDR_BATCH INNER JOIN COR_TRN_CHALLAN "
                        + "                     ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID) "
                        + "                     INNER JOIN COR_TRN_DEDUCTEE_DETAILS "
                        + "                     ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID) "
                        + "                     INNER JOIN COR_TRN_COMPANY "
                        + "                     ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID) "
                        + "                     LEFT JOIN MST_SECTION "
                        + "                     ON COR_TRN_DEDUCTEE_DETAILS.SECTION_ID = MST_SECTION.SECTION_ID) "
                        + "                     INNER JOIN MST_CATEGORY "
                        + "                     ON MST_CATEGORY.CATEGORY_ID        = COR_TRN_COMPANY.D_CATEGORY_ID) "
                        + "                     INNER JOIN MST_ASSESSMENT "
                        + "                     ON COR_HDR_BATCH.ASST_ID           = MST_ASSESSMENT.ASST_ID) "
                        + "                     LEFT JOIN MST_REASON "
                        + "                     ON COR_TRN_DEDUCTEE_DETAILS.REASON_ID      = MST_REASON.REASON_ID) "
                        + "WHERE  COR_TRN_DEDUCTEE_DETAILS.MODE  <> 'D' "
                        + "AND    COR_HDR_BATCH.BATCH_HEADER_ID   = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " "
                        + "ORDER BY COR_TRN_CHALLAN.TRN_CHALLAN_ID, "
                        + "         COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID";
                        // Report class for 24Q; the title below calls these rows Employee Details.
                        rptcls = new Reports.Transaction.crQuarterWiseDeducteeReport24Q();

                        // Period text object, again from Sections[2] of the chosen class.
                        CrystalDecisions.CrystalReports.Engine.TextObject txtFAPeriod = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                        // Same From/To construction as the other branches.
                        txtFAPeriod.Text = "From : " + TdsMan.T_ReturnQuarterStartDate(Quarter, FinancialYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(Quarter, FinancialYear);
                        // Title text, for example "Form No. 24Q - Employee Details".
                        string[,] repTL = {
                                        {"txtReportTitle",   "Form No. " + FormNo + " - Employee Details"},
                                      };
                        // Preview for the 24Q path; the else path below ends with its own preview
                        // call.
                        rptService.J_PreviewReport(ref rptcls, this, strQueryString, repTL);
                    }

                    else
                    {

                        // Non-24Q deductee query, built in two pieces. The first piece ends with a
                        // comma directly after NON_DEDUCTION_FLAG, so the second piece must begin
                        // with the next column.
                        strQueryString
                        = "SELECT COR_TRN_COMPANY.TRN_COMPANY_ID                AS COMPANY_ID, "
                        + "       COR_TRN_COMPANY.COMPANY_NAME                  AS COMPANY_NAME, "
                        + "       COR_TRN_COMPANY.TAN_NO                        AS TAN_NO, "
                        + "       COR_TRN_CHALLAN.TRN_CHALLAN_ID                AS CHALLAN_ID, "
                        + " " + cmnService.J_SQLDBFormat(strChNo, Classes.J_SQLColFormat.Case_End) + " AS CHALLAN_NO, "
                        + " " + cmnService.J_SQLDBFormat(strChNoTxt, Classes.J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT, "
                        + "       COR_TRN_CHALLAN.SL_NO                         AS CHALLAN_SL_NO, "
                        + "       COR_TRN_CHALLAN.BSR_CODE                      AS BSR_CODE, "
                        + "       COR_TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE, "
                        + "       '0'                                           AS DEDUCTEE_ID, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME        AS DEDUCTEE_NAME, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN         AS DEDUCTEE_PAN, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE, "
                        + "       COR_TRN_CHALLAN.TOT_TAX                       AS TOT_TAX, "
                        + "       MST_SECTION.SECTION_NO                        AS SECTION_NO, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, "
                        + "       MST_REASON.DESCRIPTION                        AS NON_DEDUCTION_FLAG,";
                        // Second piece starts with a space so the column follows the comma
                        // cleanly. DEDUCTEE_CODE is mapped through strDCODE instead of being a
                        // literal as in 24Q. MST_REMITTANCE and MST_COUNTRY are left joins, so
                        // rows without a remittance or country still appear with those fields
                        // empty.
                        strQueryString = strQueryString + " MST_ASSESSMENT.FA_YEAR             AS FA_YEAR, "
                        + "       COR_HDR_BATCH.FORM_NO                         AS FORM_NO, "
                        + "       COR_HDR_BATCH.QTR                             AS QTR, "
                        + " " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE", Classes.J_SQLColFormat.Case_End, strDCODE) + " AS DEDUCTEE_CODE, "
                        + " " + cmnService.J_SQLDBFormat(strCBE, Classes.J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY, "
                        + " " + cmnService.J_SQLDBFormat(strGROTOT, Classes.J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.EMAIL                AS EMAIL, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.MOBILE_NO            AS MOBILE_NO, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_ADDRESS     AS DEDUCTEE_ADDRESS, "
                        + "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_TAX_ID      AS DEDUCTEE_TAX_ID, "
                        + "       MST_REMITTANCE.REMITTANCE_DESC                AS REMITTANCE_DESC, "
                        + "       MST_COUNTRY.COUNTRY_DESC                      AS COUNTRY_DESC "
                        + "FROM   (((((((((COR_HDR_BATCH INNER JOIN COR_TRN_CHALLAN "
                        + "                     ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID) "
                        + "                     INNER JOIN COR_TRN_DEDUCTEE_DETAILS "
                        + "                     ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID) "
                        + "                     INNER JOIN COR_TRN_COMPANY "
                        + "                     ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID) "
                        + "                     LEFT JOIN MST_SECTION "
                        + "                     ON COR_TRN_DEDUCTEE_DETAILS.SECTION_ID      = MST_SECTION.SECTION_ID) "
                        + "                     INNER JOIN MST_CATEGORY "
                        + "                     ON MST_CATEGORY.CATEGORY_ID        = COR_TRN_COMPANY.D_CATEGORY_ID) "
                        + "                     INNER JOIN MST_ASSESSMENT "
                        + "                     ON COR_HDR_BATCH.ASST_ID           = MST_ASSESSMENT.ASST_ID) "
                        + "                     LEFT JOIN MST_REASON "
                        + "                     ON COR_TRN_DEDUCTEE_DETAILS.REASON_ID = MST_REASON.REASON_ID) "
                        + "                     LEFT JOIN MST_REMITTANCE "
                        + "                     ON COR_TRN_DEDUCTEE_DETAILS.REMITTANCE_ID = MST_REMITTANCE.REMITTANCE_ID) "
                        + "                     LEFT JOIN MST_COUNTRY "
                        + "                     ON COR_TRN_DEDUCTEE_DETAILS.COUNTRY_ID = MST_COUNTRY.COUNTRY_ID) "
                        + "WHERE  COR_TRN_DEDUCTEE_DETAILS.MODE  <> 'D' "
                        + "AND    COR_HDR_BATCH.BATCH_HEADER_ID   = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " "
                        + "ORDER BY COR_TRN_CHALLAN.TRN_CHALLAN_ID, "
                        + "         COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID";

                        // Report class by form number: 26Q and 27Q have their own classes, and any
                        // other value that reaches here, not only 27EQ, gets the 27EQ report.
                        if (FormNo == "26Q") { rptcls = new Reports.Transaction.crQuarterWiseDeducteeReport26Q(); }
                        else if (FormNo == "27Q") { rptcls = new Reports.Transaction.crQuarterWiseDeducteeReport27Q(); }
                        else { rptcls = new Reports.Transaction.crQuarterWiseDeducteeReport27EQ(); }

                        // Period text object read after the class is chosen, since each class has
                        // its own layout.
                        CrystalDecisions.CrystalReports.Engine.TextObject txtFAPeriod = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                        // Same From/To text as above.
                        txtFAPeriod.Text = "From : " + TdsMan.T_ReturnQuarterStartDate(Quarter, FinancialYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(Quarter, FinancialYear);
                        // Title text, for example "Form No. 26Q - Deductee Details".
                        string[,] repTL = {
                                        {"txtReportTitle",   "Form No. " + FormNo + " - Deductee Details"},
                                      };
                        // One preview call serves all three non-24Q report classes with the same
                        // query.
                        rptService.J_PreviewReport(ref rptcls, this, strQueryString, repTL);
                    }
                }
                else if (rbnSort4.Checked == true)
                {
                    // Maps EMPLOYEE_CATEGORY letters G, W, S and O to labels; it is passed with
                    // J_ElsePart.YES, which is what governs values outside these four.
                    string[,] strCATEG = {
                                          {"COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = \'G\'", "F", "G - General",              "T"},
                                          {"COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = \'W\'", "F", "W - Female",               "T"},
                                          {"COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = \'S\'", "F", "S - Senior Citizen",       "T"},
                                          {"COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = \'O\'", "F", "O - Very Senior Citizen",  "T"}
                                         };
                    // Picks the deduction column by assessment id: ASST_ID 8 or more gives
                    // CVIA_SEC80CCG_DED_AMOUNT, 6 or 7 gives CVIA_SEC80CCF_DED_AMOUNT; for example
                    // 7 gives the CCF column and 9 the CCG column. Ids below 6 match neither row
                    // and depend on the J_ElsePart.YES option. The result is always aliased
                    // CVIA_SEC80CCF_DED_AMOUNT.
                    string[,] strSCHEME = {
                                          {"COR_HDR_BATCH.ASST_ID >= 8",                      "F", "COR_TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT",    "F"},
                                          {"COR_HDR_BATCH.ASST_ID >= 6 AND COR_HDR_BATCH.ASST_ID <= 7",      "F", "COR_TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT",    "F"}
                                         };


                    // Salary rows of the selected batch, joined to the company and batch header
                    // through the WHERE clause, so a salary row without a matching company or
                    // batch header is dropped. Rows with MODE 'D', and with NULL MODE, are
                    // excluded. Most columns keep their stored names rather than aliases, so the
                    // report fields match the table column names. Rows are ordered by
                    // TRN_SALARY_DETAILS_ID.
                    strQueryString
                        = "SELECT COR_TRN_COMPANY.TRN_COMPANY_ID, "
                        + "       COR_TRN_COMPANY.COMPANY_NAME, "
                        + "       COR_TRN_COMPANY.TAN_NO, "
                        + "       COR_TRN_COMPANY.PAN_NO, "
                        + "       COR_HDR_BATCH.QTR, "
                        + "       COR_HDR_BATCH.FORM_NO, "
                        + "       '0' AS EMPLOYEE_ID, "
                        + "       COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME, "
                        + "       COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN, "
                        + " " + cmnService.J_SQLDBFormat(strCATEG, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS CATEGORY, "
                        + " " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.FROM_DATE", Classes.J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE, "
                        + " " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.TO_DATE", Classes.J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE, "
                        + "       COR_TRN_SALARY_DETAILS.TS_BALANCE, "
                        + "       COR_TRN_SALARY_DETAILS.US_16_EA, "
                        + "       COR_TRN_SALARY_DETAILS.US_16_TE, "
                        + "       COR_TRN_SALARY_DETAILS.US_16_AGGREGATE, "
                        + "       COR_TRN_SALARY_DETAILS.INCOME_CHARGEABLE, "
                        + "       COR_TRN_SALARY_DETAILS.AIS_Total, "
                        + "       COR_TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME, "
                        + "       COR_TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT, "
                        + "       COR_TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL, "
                        + "       COR_TRN_SALARY_DETAILS.CVIA_DED_TOTAL, "
                        + "       COR_TRN_SALARY_DETAILS.TOTAL_INCOME, "
                        + "       COR_TRN_SALARY_DETAILS.TAX_TOTAL_INCOME, "
                        + "       COR_TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME, "
                        + "       COR_TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME, "
                        + "       COR_TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE, "
                        + "       COR_TRN_SALARY_DETAILS.US_89_LESS, "
                        + "       COR_TRN_SALARY_DETAILS.TAX_PAYABLE, "
                        + "       COR_TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED, "
                        + "       COR_TRN_SALARY_DETAILS.SHORTFALL_TAX, "
                        + " " + cmnService.J_SQLDBFormat(strSCHEME, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_AMOUNT, "
                        + "       COR_HDR_BATCH.ASST_ID, "
                        + "       COR_TRN_SALARY_DETAILS.TS_GS_SEC_17_1                 AS TS_GS_SEC_17_1, "
                        + "       COR_TRN_SALARY_DETAILS.TS_GS_SEC_17_2                 AS TS_GS_SEC_17_2, "
                        + "       COR_TRN_SALARY_DETAILS.TS_GS_SEC_17_3                 AS TS_GS_SEC_17_3, "
                        + "       COR_TRN_SALARY_DETAILS.SEC10_TOTAL_AMOUNT             AS SEC10_TOTAL_AMOUNT, "
                        + "       COR_TRN_SALARY_DETAILS.US_16_IA                       AS US_16_IA "
                        + "FROM   COR_TRN_COMPANY, "
                        + "       COR_HDR_BATCH, "
                        + "       COR_TRN_SALARY_DETAILS "
                        + "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " 
                        + "AND    COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID  "
                        + "AND    COR_TRN_SALARY_DETAILS.MODE  <>\'D\' "
                        + "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " "
                        + "ORDER BY COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID";
                    // Salary report class; unlike the other branches it gets no period text, only
                    // the financial year.
                    rptcls = new Reports.Transaction.crSalaryDetails();

                    // txtFAYear is in Sections[2] of this class, unlike the company report where
                    // it is in Sections[3].
                    CrystalDecisions.CrystalReports.Engine.TextObject txtFAYear = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFAYear"];
                    // The financial year is shown as the form holds it.
                    txtFAYear.Text = FinancialYear;
                    // Title text, for example "Form No. 24Q - Salary Details".
                    string[,] repTL = {
                                        {"txtReportTitle",   "Form No. " + FormNo + " - Salary Details"},
                                      };
                    // Preview for the salary report, with the same ref handling of rptcls as the
                    // other branches.
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString, repTL);

                }
            }
            catch (Exception ex)
            {
                // Only the exception's message is shown; nothing is rethrown or logged, and rptcls
                // or strQueryString may be left half set up from the failed branch.
                cmnService.J_UserMessage(ex.Message);
            }

        }
    }
}
