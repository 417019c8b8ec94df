/*
 * Builds and runs a filtered deduction query for either parties or employees, chosen by the text
 * of cmbCombo2, then either writes the rows to a CSV file in a folder the user picks or shows them
 * in an RDLC report preview. Each branch turns the checked sections and the form numbers into
 * quoted IN lists. It adds company, selected-party and inclusive date-range filters, up to three
 * numeric comparisons and an optional sort, and keeps the SQL in the form fields strQueryString
 * and strFormNoSelected. Report header and footer texts are built from the same control values.
 * The temporary selected-items table is then emptied in its own transaction.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using TDSMAN.Classes;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Runs the whole report flow inside one try block, so a bad number, a failed query or a
        /// failed export is shown to the user as a message instead of ending the form. If cmbCombo2
        /// holds neither "Party" nor "Employee", no query is built and only the temporary-table
        /// cleanup runs.
        /// </summary>
        private void PrintDeducteeWiseQueryReport_RDLC()
        {
            try
            {
                // This call runs first, before any SQL is built, because both queries read
                // strSelectedGridItemsWithSearch for their PARTY_ID IN filter. The ids passed in
                // come from grdvDescription.
                SelectedGridItemsWithSearchData(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription));

                // Party branch: it joins MST_DEDUCTEE, lets the user pick any of three forms and
                // filters the third comparison on RATE.
                if (cmbCombo2.Text == "Party")
                {
                    // Each checked section is wrapped in single quotes and followed by a comma.
                    // For example, checking 194C and 194J gives "'194C','194J',", and the trailing
                    // comma is cut below. With nothing checked the list stays empty.
                    string sectionList = "";
                    foreach (int i in clbListBox1.CheckedIndices)
                    {
                        sectionList += "'" + clbListBox1.Items[i] + "',";
                    }
                    // Keeps all but the last character only when the text ends in a comma, so
                    // "'194C','194J'," becomes "'194C','194J'". The empty check comes first so the
                    // right-hand test never runs on an empty string.
                    if (!string.IsNullOrEmpty(sectionList) && cmnService.J_Right(sectionList, 1) == ",")
                        sectionList = cmnService.J_Mid(sectionList, 0, sectionList.Length - 1);

                    // Reset before appending, because strFormNoSelected is a form field that keeps
                    // its value from earlier runs and is also read by the report footer.
                    strFormNoSelected = "";
                    // The first box assigns and the next two append, so ticking the first and
                    // third gives "'26Q','27EQ',", which is trimmed to "'26Q','27EQ'" below.
                    if (chkBox1.Checked) strFormNoSelected = "'26Q',";
                    if (chkBox2.Checked) strFormNoSelected += "'27Q',";
                    if (chkBox3.Checked) strFormNoSelected += "'27EQ',";

                    // With no box ticked, a single quoted literal is put in so the IN clause below
                    // still has one entry rather than none.
                    if (string.IsNullOrEmpty(strFormNoSelected))
                        strFormNoSelected = "'ZALVINOR'";
                    // Only the lists built from the check boxes end in a comma; the single literal
                    // above is left unchanged by this test.
                    if (cmnService.J_Right(strFormNoSelected, 1) == ",")
                        strFormNoSelected = cmnService.J_Mid(strFormNoSelected, 0, strFormNoSelected.Length - 1);

                    // Each row gives a test on DEDUCTEE_CODE and the text to show when it holds,
                    // with the T/F flags passed along as J_SQLDBFormat expects. Here code '01' is
                    // shown as Company and '02' as Non-Company.
                    string[,] DeducteeDescArrayHeaderRight = {
                        { "='01'", "T", "Company", "T" },
                        { "='02'", "T", "Non-Company", "T" }
                    };

                    // Rows pair a test with the column to show: when CHALLAN_NO is empty the
                    // transfer voucher number is returned, and when TRANSFER_VOUCHER_NO is empty
                    // the challan number is returned. Together they fill a single PAY_DOC_NO
                    // column.
                    string[,] PaymentDocNoDescArray = {
                        { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" },
                        { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F" }
                    };

                    // Joins are written as comma-separated tables with the join conditions in the
                    // WHERE clause. The column aliases are the field names the report and the CSV
                    // export read. The company id comes from the item data of the selected company
                    // entry, and both date bounds are inclusive. Each date is turned into
                    // MM/dd/yyyy text and wrapped on both sides by J_DateOperator, so the same
                    // text builder serves whichever date delimiter that method returns.
                    strQueryString = "SELECT MST_COMPANY.COMPANY_ID                    AS COMPANY_ID, " +
                                     "       MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME, " +
                                     "       MST_COMPANY.TAN_NO                        AS TAN_NO, " +
                                     "       MST_CATEGORY.CATEGORY_CODE + ' - ' + " +
                                     "       MST_CATEGORY.CATEGORY_DESCRIPTION AS CATEGORY, " +
                                     "       MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID, " +
                                     "      " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.DEDUCTEE_CODE", J_SQLColFormat.Case_End, DeducteeDescArrayHeaderRight) + " AS DEDUCTEE_CODE, " +
                                     "       MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME, " +
                                     "       MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN, " +
                                     "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS DEDUCTED_DATE, " +
                                     "       MST_SECTION.SECTION_NO                    AS SECTION_NO, " +
                                     "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " +
                                     "       TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " +
                                     "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " +
                                     "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " +
                                     "       " + cmnService.J_SQLDBFormat(PaymentDocNoDescArray, J_SQLColFormat.Case_End) + " AS PAY_DOC_NO, " +
                                     "       TRN_CHALLAN.DEPOSIT_DATE                  AS PAY_DOC_DATE, " +
                                     "       TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG, " +
                                     "       MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR, " +
                                     "       TRN_DEDUCTEE_DETAILS.REFERENCE_NO         AS REFERENCE_NO " +
                                     "FROM   TRN_BASIC_INFO, " +
                                     "       TRN_CHALLAN, " +
                                     "       TRN_DEDUCTEE_DETAILS, " +
                                     "       MST_COMPANY, " +
                                     "       MST_DEDUCTEE, " +
                                     "       MST_SECTION, " +
                                     "       MST_CATEGORY, " +
                                     "       MST_ASSESSMENT " +
                                     "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID " +
                                     "AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                     "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID " +
                                     "AND    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID " +
                                     "AND    MST_COMPANY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID " +
                                     "AND    MST_CATEGORY.CATEGORY_ID           = MST_COMPANY.D_CATEGORY_ID " +
                                     "AND    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID " +
                                     "AND    MST_SECTION.SECTION_NO             IN(" + sectionList + ") " +
                                     "AND    TRN_BASIC_INFO.FORM_NO             IN(" + strFormNoSelected + ") " +
                                     "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      IN(" + strSelectedGridItemsWithSearch + ") " +
                                     "AND    TRN_BASIC_INFO.COMPANY_ID           = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
                                     "AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " " +
                                     "AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";

                    if (cmbComparisonCombo1.Text == "Equal to") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT =  {Convert.ToDouble(txtComparisonTextBox1.Text)}";
                    else if (cmbComparisonCombo1.Text == "Greater Than") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT >  {Convert.ToDouble(txtComparisonTextBox1.Text)}";
                    else if (cmbComparisonCombo1.Text == "Less than") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT <  {Convert.ToDouble(txtComparisonTextBox1.Text)}";

                    // The second comparison filters TOTAL_AMOUNT and follows the same three-way
                    // rule as the first.
                    if (cmbComparisonCombo2.Text == "Equal to") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT =  {Convert.ToDouble(txtComparisonTextBox2.Text)}";
                    else if (cmbComparisonCombo2.Text == "Greater Than") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT >  {Convert.ToDouble(txtComparisonTextBox2.Text)}";
                    else if (cmbComparisonCombo2.Text == "Less than") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT <  {Convert.ToDouble(txtComparisonTextBox2.Text)}";

                    // In the party branch the third comparison filters the RATE column.
                    if (cmbComparisonCombo3.Text == "Equal to") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.RATE  =  {Convert.ToDouble(txtComparisonTextBox3.Text)}";
                    else if (cmbComparisonCombo3.Text == "Greater Than") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.RATE  >  {Convert.ToDouble(txtComparisonTextBox3.Text)}";
                    else if (cmbComparisonCombo3.Text == "Less than") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.RATE  <  {Convert.ToDouble(txtComparisonTextBox3.Text)}";

                    // With neither sort button checked, no ORDER BY is added and rows come back in
                    // whatever order the database returns them.
                    if (rbnSort1.Checked)
                    {
                        // Groups rows by deductee name, then orders them by payment date before
                        // section, with the challan id breaking ties.
                        strQueryString += " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, " +
                                          "            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, " +
                                          "            MST_SECTION.SECTION_NO, " +
                                          "            TRN_CHALLAN.CHALLAN_ID";
                    }
                    else if (rbnSort2.Checked)
                    {
                        // The second sort puts section before payment date within each deductee
                        // name.
                        strQueryString += " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, " +
                                          "            MST_SECTION.SECTION_NO, " +
                                          "            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, " +
                                          "            TRN_CHALLAN.CHALLAN_ID";
                    }

                    // The footer text for a comparison is filled only while its value box is
                    // enabled, so a disabled box leaves that footer line empty whatever its combo
                    // shows.
                    string strComparisonCombo1 = "";
                    if (txtComparisonTextBox1.Enabled)
                    {
                        strComparisonCombo1 = "Amount Paid : " + cmbComparisonCombo1.Text + " - " + txtComparisonTextBox1.Text;
                    }
                    string strComparisonCombo2 = "";
                    if (txtComparisonTextBox2.Enabled)
                    {
                        strComparisonCombo2 = "TDS Amount : " + cmbComparisonCombo2.Text + " - " + txtComparisonTextBox2.Text;
                    }
                    string strComparisonCombo3 = "";
                    if (txtComparisonTextBox3.Enabled)
                    {
                        strComparisonCombo3 = "Rate : " + cmbComparisonCombo3.Text + " - " + txtComparisonTextBox3.Text;
                    }

                    // A global setting chooses between CSV export and the on-screen RDLC preview;
                    // the query text is the same in both cases.
                    if (TDSMAN.Classes.TDSMAN.T_EXPORT_REPORTS_CSV)
                    {
                        string folderPath = "";
                        // The time stamp down to the second gives each export a new file name.
                        string fileName = "PartyWiseDetail_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv";

                        using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                        {
                            folderBrowserDialog.ShowNewFolderButton = true;
                            // If the user cancels the dialog, folderPath stays empty and the check
                            // below skips the export entirely, without a message.
                            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                            {
                                folderPath = folderBrowserDialog.SelectedPath;
                            }
                        }

                        if (!string.IsNullOrEmpty(folderPath))
                        {
                            // ExportToCSV gets the SQL text and the full target path. The file is
                            // then opened with Process.Start, which hands the path to the program
                            // linked to .csv files.
                            ExportToCSV(strQueryString, Path.Combine(folderPath, fileName));
                            cmnService.J_UserMessage("Export completed");
                            Process.Start(Path.Combine(folderPath, fileName));
                        }
                    }
                    else
                    {
                        // Each row pairs a report item name with its text. The company combo text
                        // is assumed to end in a 10-character TAN plus one closing character. For
                        // example "XYZ TRADERS [ABCD12345E]" has length 24, so Left(24-12) gives
                        // "XYZ TRADERS" and Right 11 then Left 10 gives "ABCD12345E". A text
                        // shorter than 12 characters gives a negative length here.
                        string[,] strFormulaName = {
                            { "HeaderCompanyName", cmnService.J_Left(cmbCombo1.Text, cmbCombo1.Text.Length - 12) },
                            { "HeaderTANFaYear", "TAN : " + cmnService.J_Left(cmnService.J_Right(cmbCombo1.Text, 11), 10) + " Tax Year : " + cmbCombo2.Text },
                            { "HeaderReportCD", "Deductee Wise Query Report" },
                            { "HeaderFromToDate", "From Date : " + mskFromDate.Text + " To :" + mskToDate.Text },
                            { "FooterSelectedForm", "Form No. : " + strFormNoSelected },
                            { "FooterSelectedSection", "Section No. selected: " + sectionList },
                            { "FooterAmountPaid", strComparisonCombo1 },
                            { "FooterSelectedTDSAmount", strComparisonCombo2 },
                            { "FooterSelectedRate", strComparisonCombo3 }
                        };

                        // The report file path is relative, and the query is run to fill the data
                        // set named "DataSet1", which the report layout must use.
                        J_PreviewReportRDLC(@"\Reports\crDeducteeWiseQueryReport.rdlc", "DataSet1", strQueryString, strFormulaName);
                    }
                }
                else if (cmbCombo2.Text == "Employee")
                {
                    // Builds the same quoted, comma-trimmed section list as the party branch.
                    string sectionList = "";
                    foreach (int i in clbListBox1.CheckedIndices)
                    {
                        sectionList += "'" + clbListBox1.Items[i] + "',";
                    }
                    if (!string.IsNullOrEmpty(sectionList) && cmnService.J_Right(sectionList, 1) == ",")
                        sectionList = cmnService.J_Mid(sectionList, 0, sectionList.Length - 1);

                    // Employee data has only this one form, so the form check boxes are not read
                    // here.
                    strFormNoSelected = "'24Q'";

                    // Maps the one-letter employee category to its label. The last row sends an
                    // empty category to empty text.
                    string[,] EmployeeDescArrayHeaderRight = {
                        { "='W'", "T", "W - Female", "T" },
                        { "='S'", "T", "S - Senior Citizen", "T" },
                        { "='G'", "T", "G - General", "T" },
                        { "='O'", "T", "O - Very Senior Citizen", "T" },
                        { "=''", "T", "", "T" }
                    };

                    // Same challan-or-voucher choice as the party branch, giving a single
                    // PAY_DOC_NO column.
                    string[,] strFormNameDescArray = {
                        { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" },
                        { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F" }
                    };

                    // The employee columns take the deductee aliases (DEDUCTEE_ID, DEDUCTEE_CODE,
                    // DEDUCTEE_NAME, DEDUCTEE_PAN), so output field names match the party query.
                    // CESS_AMOUNT, TAX_AMOUNT and FORM_NO are extra columns the party query does
                    // not return.
                    strQueryString = "SELECT MST_COMPANY.COMPANY_ID                    AS COMPANY_ID, " +
                                     "       MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME, " +
                                     "       MST_COMPANY.TAN_NO                        AS TAN_NO, " +
                                     "       MST_CATEGORY.CATEGORY_CODE + ' - ' + " +
                                     "       MST_CATEGORY.CATEGORY_DESCRIPTION AS CATEGORY, " +
                                     "       MST_EMPLOYEE.EMPLOYEE_ID                  AS DEDUCTEE_ID, " +
                                     "      " + cmnService.J_SQLDBFormat("MST_EMPLOYEE.CATEGORY", J_SQLColFormat.Case_End, EmployeeDescArrayHeaderRight) + " AS DEDUCTEE_CODE, " +
                                     "       MST_EMPLOYEE.EMPLOYEE_NAME                AS DEDUCTEE_NAME, " +
                                     "       MST_EMPLOYEE.EMPLOYEE_PAN                 AS DEDUCTEE_PAN, " +
                                     "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS DEDUCTED_DATE, " +
                                     "       MST_SECTION.SECTION_NO                    AS SECTION_NO, " +
                                     "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " +
                                     "       TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " +
                                     "       TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " +
                                     "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " +
                                     "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " +
                                     "       " + cmnService.J_SQLDBFormat(strFormNameDescArray, J_SQLColFormat.Case_End) + " AS PAY_DOC_NO, " +
                                     "       TRN_CHALLAN.DEPOSIT_DATE                  AS PAY_DOC_DATE, " +
                                     "       TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG, " +
                                     "       MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR, " +
                                     "       TRN_BASIC_INFO.FORM_NO                    AS FORM_NO, " +
                                     "       TRN_DEDUCTEE_DETAILS.REFERENCE_NO         AS REFERENCE_NO " +
                                     "FROM   TRN_BASIC_INFO, " +
                                     "       TRN_CHALLAN, " +
                                     "       TRN_DEDUCTEE_DETAILS, " +
                                     "       MST_COMPANY, " +
                                     "       MST_EMPLOYEE, " +
                                     "       MST_SECTION, " +
                                     "       MST_CATEGORY, " +
                                     "       MST_ASSESSMENT " +
                                     "WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID " +
                                     "AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                     "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID " +
                                     "AND    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID " +
                                     "AND    MST_COMPANY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID " +
                                     "AND    MST_CATEGORY.CATEGORY_ID           = MST_COMPANY.D_CATEGORY_ID " +
                                     "AND    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID " +
                                     "AND    MST_SECTION.SECTION_NO            IN(" + sectionList + ") " +
                                     "AND    TRN_BASIC_INFO.FORM_NO            IN(" + strFormNoSelected + ") " +
                                     "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID     IN(" + strSelectedGridItemsWithSearch + ") " +
                                     "AND    TRN_BASIC_INFO.COMPANY_ID           = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
                                     "AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " " +
                                     "AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";

                    // Same three-way amount comparisons as the party branch. A value that is not
                    // numeric throws here and goes to the catch block.
                    if (cmbComparisonCombo1.Text == "Equal to") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT =  {Convert.ToDouble(txtComparisonTextBox1.Text)}";
                    else if (cmbComparisonCombo1.Text == "Greater Than") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT >  {Convert.ToDouble(txtComparisonTextBox1.Text)}";
                    else if (cmbComparisonCombo1.Text == "Less than") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT <  {Convert.ToDouble(txtComparisonTextBox1.Text)}";

                    if (cmbComparisonCombo2.Text == "Equal to") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT =  {Convert.ToDouble(txtComparisonTextBox2.Text)}";
                    else if (cmbComparisonCombo2.Text == "Greater Than") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT >  {Convert.ToDouble(txtComparisonTextBox2.Text)}";
                    else if (cmbComparisonCombo2.Text == "Less than") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT <  {Convert.ToDouble(txtComparisonTextBox2.Text)}";

                    // In the employee branch the third comparison filters CESS_AMOUNT rather than
                    // RATE.
                    if (cmbComparisonCombo3.Text == "Equal to") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.CESS_AMOUNT  =  {Convert.ToDouble(txtComparisonTextBox3.Text)}";
                    else if (cmbComparisonCombo3.Text == "Greater Than") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.CESS_AMOUNT  >  {Convert.ToDouble(txtComparisonTextBox3.Text)}";
                    else if (cmbComparisonCombo3.Text == "Less than") strQueryString += $"AND TRN_DEDUCTEE_DETAILS.CESS_AMOUNT  <  {Convert.ToDouble(txtComparisonTextBox3.Text)}";

                    // Both sort choices give the same order here: employee name, then payment
                    // date, then challan id.
                    if (rbnSort1.Checked)
                    {
                        strQueryString += " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, " +
                                          "            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, " +
                                          "            TRN_CHALLAN.CHALLAN_ID";
                    }
                    else if (rbnSort2.Checked)
                    {
                        strQueryString += " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, " +
                                          "            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, " +
                                          "            TRN_CHALLAN.CHALLAN_ID";
                    }

                    string strComparisonCombo1 = "";
                    if (txtComparisonTextBox1.Enabled)
                    {
                        strComparisonCombo1 = "Amount Paid : " + cmbComparisonCombo1.Text + " - " + txtComparisonTextBox1.Text;
                    }
                    string strComparisonCombo2 = "";
                    if (txtComparisonTextBox2.Enabled)
                    {
                        strComparisonCombo2 = "TDS Amount : " + cmbComparisonCombo2.Text + " - " + txtComparisonTextBox2.Text;
                    }
                    string strComparisonCombo3 = "";
                    if (txtComparisonTextBox3.Enabled)
                    {
                        // This footer is labelled Cess, matching the CESS_AMOUNT filter used in
                        // this branch.
                        strComparisonCombo3 = "Cess : " + cmbComparisonCombo3.Text + " - " + txtComparisonTextBox3.Text;
                    }

                    // Same export-or-preview choice and file naming as the party branch.
                    if (TDSMAN.Classes.TDSMAN.T_EXPORT_REPORTS_CSV)
                    {
                        string folderPath = "";
                        string fileName = "PartyWiseDetail_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv";

                        using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                        {
                            folderBrowserDialog.ShowNewFolderButton = true;
                            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                            {
                                folderPath = folderBrowserDialog.SelectedPath;
                            }
                        }

                        if (!string.IsNullOrEmpty(folderPath))
                        {
                            ExportToCSV(strQueryString, Path.Combine(folderPath, fileName));
                            cmnService.J_UserMessage("Export completed");
                            Process.Start(Path.Combine(folderPath, fileName));
                        }
                    }
                    else
                    {
                        // Same header and footer pairs as the party report, with its own title.
                        // The FooterSelectedRate entry carries the cess text here.
                        string[,] strFormulaName = {
                            { "HeaderCompanyName", cmnService.J_Left(cmbCombo1.Text, cmbCombo1.Text.Length - 12) },
                            { "HeaderTANFaYear", "TAN : " + cmnService.J_Left(cmnService.J_Right(cmbCombo1.Text, 11), 10) + " Tax Year : " + cmbCombo2.Text },
                            { "HeaderReportCD", "Employee Wise Query Report" },
                            { "HeaderFromToDate", "From Date : " + mskFromDate.Text + " To :" + mskToDate.Text },
                            { "FooterSelectedForm", "Form No. : " + strFormNoSelected },
                            { "FooterSelectedSection", "Section No. selected: " + sectionList },
                            { "FooterAmountPaid", strComparisonCombo1 },
                            { "FooterSelectedTDSAmount", strComparisonCombo2 },
                            { "FooterSelectedRate", strComparisonCombo3 }
                        };

                        // The employee query feeds its own report file through the same "DataSet1"
                        // data set name.
                        J_PreviewReportRDLC(@"\Reports\crEmployeeWiseQueryReport.rdlc", "DataSet1", strQueryString, strFormulaName);
                    }
                }

                // Runs after either branch has previewed or exported, and also when cmbCombo2
                // matched neither branch. It clears the temporary selected-items table in a
                // separate begin, execute and commit sequence.
                dmlService.J_BeginTransaction();
                dmlService.J_ExecSql("DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                dmlService.J_Commit();

            }
            catch (Exception ex)
            {
                // Any exception from the controls, the number conversions, the query, the export
                // or the preview is reported by its message only. Because the cleanup steps sit in
                // the same try block, a failure before them leaves the temporary table as it was.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
