 /*
  * Builds a tax-deduction query report from the dialog's current selections and opens it for
  * preview. The text of cmbCombo2 picks one of two branches, "Party" or "Employee". Each branch
  * builds a SQL SELECT filtered by the checked sections, form numbers, selected grid ids, company,
  * date range and optional numeric comparisons. It then chooses a Crystal report class, fills that
  * report's header text objects, and passes the query to the report service. The shared form
  * fields strQueryString, strFormNoSelected, strSelectedGridItemsWithSearch and rptcls carry state
  * between these steps. Finally, unless an exception occurred, the temporary table of selected
  * grid items is emptied in a transaction.
  */
 #region PREREQUISITES
 using Microsoft.VisualBasic;
 using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;
 using System;
 using System.Windows.Forms;
 using TDSMAN.Classes;
 using CrystalDecisions.CrystalReports.Engine;
 using TDSMAN.Reports.Transaction;
 using Convert = System.Convert;
 using Pdf = CrystalDecisions.Shared;
 using D = System.Drawing;
 #endregion

 namespace TDSMAN.FormRpt
 {
    public partial class RptDialog : Form
    {
        #region Functions
        /// <summary>
        /// Reads only control state and form fields and takes no arguments. Its results are the
        /// previewed report and the cleared temporary selection table.
        /// </summary>
        private void PrintDeducteeWiseQueryReport()
        {
            try
            {
                // Runs first, with the ids the common service gathers from grdvDescription. It
                // precedes the query text, which reads strSelectedGridItemsWithSearch.
                SelectedGridItemsWithSearchData(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription));
                // The match is an exact, case-sensitive string comparison. If the text is neither
                // "Party" nor "Employee", no report is built but the temporary-table delete below
                // still runs.
                if (cmbCombo2.Text == "Party")
                {
                    // Local list of checked section numbers, each quoted for use inside a SQL IN
                    // clause.
                    string strSectionNoSelected = "";
                    for (int i = 0; i < clbListBox1.CheckedIndices.Count; i++)
                    {
                        // Single quotes inside an item are doubled so the value stays one SQL
                        // string literal. For example, checked items 194C and 194J give
                        // '194C','194J', with a trailing comma.
                        strSectionNoSelected = strSectionNoSelected + "'" + clbListBox1.Items[clbListBox1.CheckedIndices[i]].ToString().Replace("'", "''") + "',";
                    }
                    // The trim runs only when at least one section is checked. It drops the
                    // trailing comma, so '194C','194J', becomes '194C','194J'.
                    if (strSectionNoSelected != "")
                        if (cmnService.J_Right(strSectionNoSelected, 1) == ",") strSectionNoSelected = cmnService.J_Mid(strSectionNoSelected, 0, strSectionNoSelected.Length - 1);
                    // strFormNoSelected is a form field, so it is reset here and keeps no value
                    // from a previous run.
                    strFormNoSelected = "";
                    // Each checked box appends its quoted form number with a comma. Checking the
                    // first and third boxes gives '26Q','27EQ', at this point.
                    if (chkBox1.Checked)
                        strFormNoSelected = "'26Q',";
                    if (chkBox2.Checked)
                        strFormNoSelected = strFormNoSelected + "'27Q',";
                    if (chkBox3.Checked)
                        strFormNoSelected = strFormNoSelected + "'27EQ',";
                    // With no box checked, a single quoted literal is used instead. It keeps the
                    // IN list from being empty and is not one of the three form numbers above.
                    if (strFormNoSelected == "")
                    {
                        strFormNoSelected = "'ZALVINOR'";
                    }
                    // Drops the trailing comma, turning '26Q','27EQ', into '26Q','27EQ'. The
                    // placeholder has no trailing comma, so it is left as is.
                    if (cmnService.J_Right(strFormNoSelected, 1) == ",") strFormNoSelected = cmnService.J_Mid(strFormNoSelected, 0, strFormNoSelected.Length - 1);

                    // Each row pairs a test on the deductee code column with the text it yields:
                    // '01' gives Company and '02' gives Non-Company. J_SQLDBFormat with Case_End
                    // builds the expression aliased DEDUCTEE_CODE from them.
                    string[,] arrCaseWhere = new string[,] {{ "='01'", "T", "Company", "T" },
                                                      { "='02'", "T", "Non-Company", "T" }};
                    // For PAY_DOC_NO, an empty challan number yields the transfer voucher number,
                    // and an empty transfer voucher number yields the challan number.
                    string[,] arrIfWhere = new string[,] {{ "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" },
                                                     { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F" }};
                    // The eight tables are joined through equality tests in the WHERE clause. The
                    // company id is the item data of the selected cmbCombo1 entry. Both dates are
                    // converted to MM/dd/yyyy text and wrapped on each side by J_DateOperator. The
                    // string ends with a space so the optional clauses below can start directly
                    // with AND.
                    strQueryString = "SELECT MST_COMPANY.COMPANY_ID                    AS COMPANY_ID," +
                    "       MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME," +
                    "       MST_COMPANY.TAN_NO                        AS TAN_NO," +
                    "       MST_CATEGORY.CATEGORY_CODE + ' - ' + " +
                    "       MST_CATEGORY.CATEGORY_DESCRIPTION AS CATEGORY," +
                    "       MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID," +
                     " " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.DEDUCTEE_CODE", TDSMAN.Classes.J_SQLColFormat.Case_End, arrCaseWhere) + " AS DEDUCTEE_CODE," +
                    "       MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME," +
                    "       MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN," +
                    "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS DEDUCTED_DATE," +
                    "       MST_SECTION.SECTION_NO                    AS SECTION_NO," +
                    "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT," +
                    "       TRN_DEDUCTEE_DETAILS.RATE                 AS RATE," +
                    "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT," +
                    "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT," +
                     " " + cmnService.J_SQLDBFormat(arrIfWhere, TDSMAN.Classes.J_SQLColFormat.Case_End) + " AS PAY_DOC_NO," +
                    "       TRN_CHALLAN.DEPOSIT_DATE                  AS PAY_DOC_DATE," +
                    "       TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG," +
                    "       MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR " +
                    "FROM   TRN_BASIC_INFO," +
                    "       TRN_CHALLAN," +
                    "       TRN_DEDUCTEE_DETAILS," +
                    "       MST_COMPANY," +
                    "       MST_DEDUCTEE," +
                    "       MST_SECTION," +
                    "       MST_CATEGORY," +
                    "       MST_ASSESSMENT " +
                    "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID AND" +
                    "       TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID AND" +
                    "       TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID AND" +
                    "       TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID AND" +
                    "       MST_COMPANY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID AND" +
                    "       MST_CATEGORY.CATEGORY_ID           = MST_COMPANY.D_CATEGORY_ID AND" +
                    "       TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID AND" +
                    "       MST_SECTION.SECTION_NO             IN(" + strSectionNoSelected + ") AND" +
                    "       TRN_BASIC_INFO.FORM_NO             IN(" + strFormNoSelected + ") AND" +
                    "       TRN_DEDUCTEE_DETAILS.PARTY_ID      IN(" + strSelectedGridItemsWithSearch + ") AND" +
                    "       TRN_BASIC_INFO.COMPANY_ID           = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1,cmbCombo1.SelectedIndex)) + " AND" +
                    "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " AND" +
                    "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";
                    if (cmbComparisonCombo1.Text == "Equal to")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT =  " + Convert.ToDouble(txtComparisonTextBox1.Text);
                    else if (cmbComparisonCombo1.Text == "Greater Than")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT >  " + Convert.ToDouble(txtComparisonTextBox1.Text);
                    else if (cmbComparisonCombo1.Text == "Less than")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT <  " + Convert.ToDouble(txtComparisonTextBox1.Text);

                    // The second comparison filters TOTAL_AMOUNT, which the header later captions
                    // as TDS Amount.
                    if (cmbComparisonCombo2.Text == "Equal to")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT =  " + Convert.ToDouble(txtComparisonTextBox2.Text);
                    else if (cmbComparisonCombo2.Text == "Greater Than")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT >  " + Convert.ToDouble(txtComparisonTextBox2.Text);
                    else if (cmbComparisonCombo2.Text == "Less than")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT <  " + Convert.ToDouble(txtComparisonTextBox2.Text);

                    // The third comparison filters RATE in this branch.
                    if (cmbComparisonCombo3.Text == "Equal to")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.RATE  =  " + Convert.ToDouble(txtComparisonTextBox3.Text);
                    else if (cmbComparisonCombo3.Text == "Greater Than")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.RATE  >  " + Convert.ToDouble(txtComparisonTextBox3.Text);
                    else if (cmbComparisonCombo3.Text == "Less than")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.RATE  <  " + Convert.ToDouble(txtComparisonTextBox3.Text);

                    // Option one sorts by name, then payment date, then section. Option two puts
                    // section before date. Both end with the challan id. If neither option is
                    // checked, no ORDER BY is added.
                    if (rbnSort1.Checked)
                    {
                        strQueryString = strQueryString + " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME," +
                        "            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE," +
                        "            MST_SECTION.SECTION_NO," +
                        "            TRN_CHALLAN.CHALLAN_ID";
                    }
                    else if (rbnSort2.Checked)
                    {
                        strQueryString = strQueryString + " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME," +
                        "            MST_SECTION.SECTION_NO," +
                        "            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE," +
                        "            TRN_CHALLAN.CHALLAN_ID";
                    }
                    // The new report object goes into the shared rptcls field, which is later
                    // passed by reference to the preview call.
                    crDeducteeWiseQueryReport objrpt = new crDeducteeWiseQueryReport();
                    rptcls = objrpt;
                    TextObject objSection;

                    // Section index 2 of the report definition holds the named header text
                    // objects. Each name looked up here must exist there as a TextObject.
                    objSection = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromDate"];
                    // The from and to dates appear in the header exactly as typed in the masked
                    // boxes.
                    objSection.Text = mskFromDate.Text;

                    objSection = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtToDate"];
                    objSection.Text = mskToDate.Text;

                    // Quotes are removed only after the query text is built, because the query
                    // needs them. '26Q','27EQ' is shown as 26Q,27EQ.
                    strFormNoSelected = strFormNoSelected.Replace("'", "");
                    objSection = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormSelected"];
                    objSection.Text = "Form No. : " + strFormNoSelected;

                    // Same display cleanup for sections: '194C','194J' becomes 194C,194J.
                    strSectionNoSelected = strSectionNoSelected.Replace("'", "");
                    objSection = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtSectionNoSelected"];
                    objSection.Text = "Section No. selected: " + strSectionNoSelected;

                    // Each filter caption is set only when its text box is enabled. This check is
                    // separate from the combo tests that decided whether the SQL clause was added.
                    if (txtComparisonTextBox1.Enabled == true)
                    {
                        objSection = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAmountPaidFilter"];
                        objSection.Text = "Amount Paid : " + cmbComparisonCombo1.Text + " - " + txtComparisonTextBox1.Text;
                    }
                    if (txtComparisonTextBox2.Enabled == true)
                    {
                        objSection = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTDSAmountFilter"];
                        objSection.Text = "TDS Amount : " + cmbComparisonCombo2.Text + " - " + txtComparisonTextBox2.Text;
                    }
                    if (txtComparisonTextBox3.Enabled == true)
                    {
                        objSection = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtRateFilter"];
                        objSection.Text = "Rate : " + cmbComparisonCombo3.Text + " - " + txtComparisonTextBox3.Text;
                    }
                    // One name/value pair, passed to the preview as the report title formula.
                    string[,] arrFormulas = new string[,] {{ "txtReportTitle", "Deductee Wise Query Report" }};
                    // Hands the report, this dialog as owner, the finished SQL and the formulas to
                    // the report service for preview.
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString, arrFormulas);
                }
                else if (cmbCombo2.Text == "Employee")
                {
                    // Same quoted and escaped section list as in the Party branch.
                    string strSectionNoSelected = "";
                    for (int i = 0; i < clbListBox1.CheckedIndices.Count; i++)
                    {
                        strSectionNoSelected = strSectionNoSelected + "'" + clbListBox1.Items[clbListBox1.CheckedIndices[i]].ToString().Replace("'", "''") + "',";
                    }
                    if (strSectionNoSelected != "")
                        if (cmnService.J_Right(strSectionNoSelected, 1) == ",") strSectionNoSelected = cmnService.J_Mid(strSectionNoSelected, 0, strSectionNoSelected.Length - 1);
                    // This branch uses the fixed form number 24Q and ignores the three form
                    // checkboxes.
                    strFormNoSelected = "'24Q'";

                    // Maps the employee CATEGORY codes W, S, G and O to labelled texts, and an
                    // empty code to empty text. The resulting expression still carries the alias
                    // DEDUCTEE_CODE.
                    string[,] arrCaseWhere = new string[,] {{ "='W'", "T", "W - Female", "T" },
                                                      { "='S'", "T", "S - Senior Citizen", "T" },
                                                      { "='G'", "T", "G - General", "T" },
                                                      { "='O'", "T", "O - Very Senior Citizen", "T" },
                                                      { "=''", "T", "", "T" }};
                    // Same rule for the payment document number as in the Party branch.
                    string[,] arrIfWhere = new string[,] {{ "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" },
                                                     { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F" }};
                    // Same shape as the Party query, with employee columns under the same aliases
                    // so both reports read the same field names. The difference is that this query
                    // selects CESS_AMOUNT, TAX_AMOUNT and FORM_NO and does not select RATE.
                    strQueryString = "SELECT MST_COMPANY.COMPANY_ID                    AS COMPANY_ID," +
                    "       MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME," +
                    "       MST_COMPANY.TAN_NO                        AS TAN_NO," +
                    "       MST_CATEGORY.CATEGORY_CODE + ' - ' + " +
                    "       MST_CATEGORY.CATEGORY_DESCRIPTION AS CATEGORY," +
                    "       MST_EMPLOYEE.EMPLOYEE_ID                  AS DEDUCTEE_ID," +
                     " " + cmnService.J_SQLDBFormat("MST_EMPLOYEE.CATEGORY", TDSMAN.Classes.J_SQLColFormat.Case_End, arrCaseWhere) + " AS DEDUCTEE_CODE," +
                    "       MST_EMPLOYEE.EMPLOYEE_NAME                AS DEDUCTEE_NAME," +
                    "       MST_EMPLOYEE.EMPLOYEE_PAN                 AS DEDUCTEE_PAN," +
                    "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS DEDUCTED_DATE," +
                    "       MST_SECTION.SECTION_NO                    AS SECTION_NO," +
                    "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT," +
                    "       TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT," +
                    "       TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT," +
                    "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT," +
                    "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT," +
                    " " + cmnService.J_SQLDBFormat(arrIfWhere, J_SQLColFormat.Case_End) + " AS PAY_DOC_NO," +
                    "       TRN_CHALLAN.DEPOSIT_DATE                  AS PAY_DOC_DATE," +
                    "       TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG," +
                    "       MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR," +
                    "       TRN_BASIC_INFO.FORM_NO                    AS FORM_NO " +
                    "FROM   TRN_BASIC_INFO," +
                    "       TRN_CHALLAN," +
                    "       TRN_DEDUCTEE_DETAILS," +
                    "       MST_COMPANY," +
                    "       MST_EMPLOYEE," +
                    "       MST_SECTION," +
                    "       MST_CATEGORY," +
                    "       MST_ASSESSMENT " +
                    "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID AND" +
                    "       TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID AND" +
                    "       TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID AND" +
                    "       TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID AND" +
                    "       MST_COMPANY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID AND" +
                    "       MST_CATEGORY.CATEGORY_ID           = MST_COMPANY.D_CATEGORY_ID AND" +
                    "       TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID AND" +
                    "       MST_SECTION.SECTION_NO            IN(" + strSectionNoSelected + ") AND" +
                    "       TRN_BASIC_INFO.FORM_NO            IN(" + strFormNoSelected + ") AND" +
                    "       TRN_DEDUCTEE_DETAILS.PARTY_ID     IN(" + strSelectedGridItemsWithSearch + ") AND" +
                    "       TRN_BASIC_INFO.COMPANY_ID           = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1,cmbCombo1.SelectedIndex)) + " AND" +
                    "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " AND" +
                    "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";
                    // First comparison filters PAYMENT_AMOUNT, as in the Party branch.
                    if (cmbComparisonCombo1.Text == "Equal to")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT =  " + Convert.ToDouble(txtComparisonTextBox1.Text);
                    else if (cmbComparisonCombo1.Text == "Greater Than")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT >  " + Convert.ToDouble(txtComparisonTextBox1.Text);
                    else if (cmbComparisonCombo1.Text == "Less than")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT <  " + Convert.ToDouble(txtComparisonTextBox1.Text);

                    // Second comparison filters TOTAL_AMOUNT.
                    if (cmbComparisonCombo2.Text == "Equal to")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT =  " + Convert.ToDouble(txtComparisonTextBox2.Text);
                    else if (cmbComparisonCombo2.Text == "Greater Than")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT >  " + Convert.ToDouble(txtComparisonTextBox2.Text);
                    else if (cmbComparisonCombo2.Text == "Less than")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT <  " + Convert.ToDouble(txtComparisonTextBox2.Text);

                    // In this branch the third comparison filters CESS_AMOUNT instead of RATE.
                    if (cmbComparisonCombo3.Text == "Equal to")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.CESS_AMOUNT  =  " + Convert.ToDouble(txtComparisonTextBox3.Text);
                    else if (cmbComparisonCombo3.Text == "Greater Than")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.CESS_AMOUNT  >  " + Convert.ToDouble(txtComparisonTextBox3.Text);
                    else if (cmbComparisonCombo3.Text == "Less than")
                        strQueryString = strQueryString + "AND TRN_DEDUCTEE_DETAILS.CESS_AMOUNT  <  " + Convert.ToDouble(txtComparisonTextBox3.Text);

                    // Both sort options produce the same order here: employee name, payment date,
                    // then challan id.
                    if (rbnSort1.Checked)
                    {
                        strQueryString = strQueryString + " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME," +
                        "            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE," +
                        "            TRN_CHALLAN.CHALLAN_ID";
                    }
                    else if (rbnSort2.Checked)
                    {
                        strQueryString = strQueryString + " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME," +
                        "            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE," +
                        "            TRN_CHALLAN.CHALLAN_ID";
                    }
                    // Employee branch uses its own report class but fills the same named header
                    // objects.
                    crEmployeeWiseQueryReport objrpt = new crEmployeeWiseQueryReport();
                    rptcls = objrpt;
                    TextObject objSection;
                    objSection = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromDate"];
                    objSection.Text = mskFromDate.Text;
                    objSection = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtToDate"];
                    objSection.Text = mskToDate.Text;
                    // The fixed '24Q' is shown as 24Q.
                    strFormNoSelected = strFormNoSelected.Replace("'", "");
                    objSection = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormSelected"];
                    objSection.Text = "Form No. : " + strFormNoSelected;
                    // Strips quotes from the section list for display.
                    strSectionNoSelected = strSectionNoSelected.Replace("'", "");
                    objSection = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtSectionNoSelected"];
                    objSection.Text = "Section No. selected: " + strSectionNoSelected;
                    // Captions follow the text boxes' enabled state, as in the Party branch.
                    if (txtComparisonTextBox1.Enabled == true)
                    {
                        objSection = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAmountPaidFilter"];
                        objSection.Text = "Amount Paid : " + cmbComparisonCombo1.Text + " - " + txtComparisonTextBox1.Text;
                    }
                    if (txtComparisonTextBox2.Enabled == true)
                    {
                        objSection = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTDSAmountFilter"];
                        objSection.Text = "TDS Amount : " + cmbComparisonCombo2.Text + " - " + txtComparisonTextBox2.Text;
                    }
                    if (txtComparisonTextBox3.Enabled == true)
                    {
                        // The txtRateFilter object is reused and captioned Cess, matching the
                        // CESS_AMOUNT filter above.
                        objSection = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtRateFilter"];
                        objSection.Text = "Cess : " + cmbComparisonCombo3.Text + " - " + txtComparisonTextBox3.Text;
                    }
                    // Title formula for the employee variant.
                    string[,] arrFormulas = new string[,] {{ "txtReportTitle", "Employee Wise Query Report" }};
                    // Previews the employee report with the built query.
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString, arrFormulas);
                }
                // Runs after either branch, or after neither matches. The delete of all rows from
                // the temporary selection table is wrapped in its own begin and commit.
                dmlService.J_BeginTransaction();
                dmlService.J_ExecSql("DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                dmlService.J_Commit();
            }
            catch (Exception exc)
            {
                // Shows only the exception message, then returns. No report is previewed past the
                // failure point and the temporary table keeps its rows.
                cmnService.J_UserMessage(exc.Message);
                return;
            }
        }
        #endregion
    }
 }
