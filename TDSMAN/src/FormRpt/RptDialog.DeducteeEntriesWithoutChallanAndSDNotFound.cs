/*
 * Builds SQL text from the choices on the report dialog, runs it through shared preview helpers,
 * and shows it as a Crystal or RDLC report. The two unchallaned-entry methods follow the same
 * path. They collect the checked sections, read the sort buttons and the form type, and look up
 * one return header id from company, year, form and quarter. They then list that return's
 * deduction rows that have challan id 0 in the months picked in the grid. The employee method
 * instead reads the company and year from shared settings. It lists 24Q employees who have
 * deductions but no salary detail rows. All three overwrite the form fields strSQL or
 * strQueryString and rptcls before each preview, so nothing carries over between calls.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Data.OleDb;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

using TDSMAN.Classes;
using TDSMAN.Reports.Transaction;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        #region *****************************Print DeducteeEntriesWithoutChallan*****************************
        /// <summary>
        /// Prints unchallaned deduction entries for the chosen months and sections through Crystal
        /// Reports. The grouping follows the sort button that is checked.
        /// </summary>
        public void PrintDeducteeEntriesWithoutChallan(int CompanyID, int FAYearID, string FormNo, string Qtr, string FAYear)
        {
            // Every step, from reading controls to building SQL to previewing, sits inside this
            // try. A bad control state, a failed query or a missing report object ends the method
            // in the catch, which shows the exception text and opens no preview.
            try
            {
                // variable declaration
                string strReportSort = "";
                // An empty value here means the deductee master. Only "24Q" selects the employee
                // master below.
                string FormNature = "";
                // This plain caption survives only when no sort button is checked. Each sort
                // branch below replaces it with a caption that names the grouping.
                string ReportCaption = "Deductee Entries Without Challan";
                // Collects the checked sections as a comma-separated list of quoted literals. It
                // stays empty when nothing is ticked.
                string SectionNo = "";

                // The wait cursor set here is reset either just before the preview or in the
                // catch, so it does not stay on after an error.
                this.Cursor = Cursors.WaitCursor;
                // CheckedIndices lists only ticked sections, so an empty tick list means all
                // sections.
                foreach (int i in clbListBox1.CheckedIndices)
                {
                    // Each checked section number is quoted and has any single quote doubled, so
                    // it can sit inside the SQL IN list as a literal.
                    SectionNo = SectionNo + "'" + Convert.ToString(clbListBox1.Items[i]).Replace("'", "''") + "'" + ",";
                }
                // Drops the trailing comma left by the loop, so two checked sections A and B give
                // 'A','B', and then 'A','B' for the IN list. When nothing is checked the list
                // stays empty and no section filter is added.
                if (SectionNo != "") if (cmnService.J_Right(SectionNo, 1) == ",") SectionNo = cmnService.J_Mid(SectionNo, 0, SectionNo.Length - 1);

                // determine selected sort
                if (rbnSort1.Checked == true) strReportSort = "Month Section";
                else if (rbnSort2.Checked == true) strReportSort = "Month";
                else if (rbnSort3.Checked == true) strReportSort = "Month Section Deductee";

                // Only 24Q switches the query to the employee master. 26Q, 27Q, 27EQ and any other
                // text leave FormNature empty and fall to the deductee master below.
                if (cmbCombo3.Text == "24Q") FormNature = "24Q";
                else if (cmbCombo3.Text == "26Q" || cmbCombo3.Text == "27Q" || cmbCombo3.Text == "27EQ") FormNature = "";

                // These hold a table name and three of its column names, not data values. They are
                // spliced into the SELECT list and the first JOIN of the main query.
                string Person;
                string PersonName;
                string PersonPAN;
                string PersonId;

                // The if/else below assigns all four on every path, so these empty values never
                // reach the SQL text.
                Person = "";
                PersonName = "";
                PersonPAN = "";
                PersonId = "";

                // These four names are pasted straight into the SELECT and JOIN text. They must be
                // real table and column names, and both masters must expose matching id, name and
                // PAN columns.
                if (FormNature == "24Q")
                {
                    // For 24Q the party on each deduction row is read as an employee id. Name, PAN
                    // and id come from the employee master.
                    Person = "MST_EMPLOYEE";
                    PersonName = "EMPLOYEE_NAME";
                    PersonPAN = "EMPLOYEE_PAN";
                    PersonId = "EMPLOYEE_ID";
                }
                else
                {
                    // Every form other than 24Q, including an empty or unknown combo text, joins
                    // the deductee master on PARTY_ID.
                    Person = "MST_DEDUCTEE";
                    PersonName = "DEDUCTEE_NAME";
                    PersonPAN = "DEDUCTEE_PAN";
                    PersonId = "DEDUCTEE_ID";
                }

                // assign form to open
                if (strReportSort == "Month Section")
                {
                    // The Crystal report class chosen here must match the grouping named in
                    // ReportCaption. If no sort button is checked, rptcls keeps whatever it held
                    // before.
                    crDeducteeWithoutChallanSectionWise obj = new crDeducteeWithoutChallanSectionWise();
                    // rptcls is a form-level field that PrintEmployeesSDNotFound also assigns.
                    // Whichever method ran last decides which report object the text lookups below
                    // act on.
                    this.rptcls = obj;
                    // The caption is sent as txtReportTitle through InputData further down, so it
                    // must agree with the report class chosen just above.
                    ReportCaption = "Deductee Entries Without Challan [Section Wise]";
                }
                else if (strReportSort == "Month")
                {
                    // Month-wise layout. The rows still arrive ordered by month and then section,
                    // so the month grouping sees its rows together.
                    crDeducteeWithoutChallanMonthWise obj = new crDeducteeWithoutChallanMonthWise();
                    this.rptcls = obj;
                    ReportCaption = "Deductee Entries Without Challan [Month Wise]";
                }
                else if (strReportSort == "Month Section Deductee")
                {
                    // Deductee-wise layout. The query has no ORDER BY on deductee, so any ordering
                    // of deductees within a month and section is left to the report.
                    crDeducteeWithoutChallanDeducteeWise obj = new crDeducteeWithoutChallanDeducteeWise();
                    this.rptcls = obj;
                    ReportCaption = "Deductee Entries Without Challan [Deductee Wise]";
                }
                // Company, assessment year, form and quarter together pick the one return header
                // whose entries are listed. The main query filters only on this id, so a wrong
                // match shows another return's entries.
                this.strSQL = "SELECT BASIC_INFO_ID "
                            + "FROM TRN_BASIC_INFO "
                            + "WHERE  COMPANY_ID = " + CompanyID
                            + "      AND    ASST_ID    = " + FAYearID
                            + "      AND    FORM_NO    ='" + (FormNo ?? "").Replace("'", "''") + "'"
                            + "      AND    QTR        ='" + (Qtr ?? "").Replace("'", "''") + "' ";
                // The header id is the only link between the selection on screen and the deduction
                // rows fetched next.
                long BasicInfoId = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(this.strSQL)));

                // get data from database
                this.strSQL = "SELECT MST_COMPANY.COMPANY_NAME,"
                            + "                                  MST_COMPANY.TAN_NO,"
                            + "                                  MST_COMPANY.PAN_NO,"
                            + "                                  TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID,"
                            + "                                  TRN_DEDUCTEE_DETAILS.CHALLAN_ID,"
                            + "                                  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID,"
                            + "                                  TRN_DEDUCTEE_DETAILS.PARTY_ID, " + Person + "." + PersonId + " AS DEDUCTEE_ID, " + Person + "." + PersonName + " AS DEDUCTEE_NAME, " + Person + "." + PersonPAN + " AS DEDUCTEE_PAN, "
                            + "" + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatMMYYYY) + " AS PAYMENT_DATE_MMYYYY, "
                            + "" + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatMMM) + " & ' ' & " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatYYYY) + " AS PAYMENT_DATE_MONYYYY,"
                            + "                                  TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,"
                            + "                                  TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE,"
                            + "                                  TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,"
                            + "                                  TRN_DEDUCTEE_DETAILS.RATE,"
                            + "                                  TRN_DEDUCTEE_DETAILS.TAX_AMOUNT,"
                            + "                                  TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT,"
                            + "                                  TRN_DEDUCTEE_DETAILS.SECTION_ID,"
                            + "                                  MST_SECTION.SECTION_NAME,"
                            + "                                  MST_SECTION.SECTION_NO,"
                            + "                                  MST_SECTION.SECTION_DESCRIPTION,"
                            + "                                  TRN_DEDUCTEE_DETAILS.REASON_ID,"
                            + "                                  MST_REASON.REASON,"
                            + "                                  MST_REASON.DESCRIPTION,"
                            + "                                  TRN_DEDUCTEE_DETAILS.REASON_ID"
                            + "                       FROM ((((((TRN_DEDUCTEE_DETAILS"
                            + "                                  INNER JOIN " + Person + "  ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = " + Person + "." + PersonId + " )  LEFT JOIN MST_SECTION"
                            + "                                  ON TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_SECTION.SECTION_ID)"
                            + "                                  LEFT JOIN MST_REASON"
                            + "                                  ON TRN_DEDUCTEE_DETAILS.REASON_ID      = MST_REASON.REASON_ID)"
                            + "                                  INNER JOIN TRN_BASIC_INFO"
                            + "                                  ON  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)"
                            + "                                  INNER JOIN MST_COMPANY"
                            + "                                  ON  TRN_BASIC_INFO.COMPANY_ID          = MST_COMPANY.COMPANY_ID)"
                            + "                                  INNER JOIN MST_ASSESSMENT"
                            + "                                  ON  TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID)"
                            + "                       WHERE      CHALLAN_ID = 0 "
                            + "                       AND        " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatMMYYYY) + " IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") "
                            + "                       AND        TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoId + " ";
                // add optional condition
                if (SectionNo != "") this.strSQL = this.strSQL + " AND  MST_SECTION.SECTION_NO            IN(" + SectionNo + ") ";

                // Rows come back ordered by month, then section id. The month, section and
                // deductee groupings in the report expect this order.
                this.strSQL = this.strSQL + " ORDER BY " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatMMYYYY) + ", "
                                          + "                                          MST_SECTION.SECTION_ID ";
                // One TextObject variable is reused for both header fields. Each assignment writes
                // straight into the report definition held by rptcls before the preview.
                TextObject txtInfo;
                // Section index 2 must hold the txtQuarter and txtFAYear text objects in every one
                // of the three report classes. If it does not, the cast or lookup throws and no
                // preview appears.
                txtInfo = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtQuarter"]; txtInfo.Text = cmbCombo4.Text;
                // The year printed in the header is the cmbCombo2 display text, so it matches what
                // the user sees in the dialog.
                txtInfo = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFAYear"]; txtInfo.Text = cmbCombo2.Text;

                // The title is pushed through the preview helper rather than set directly like the
                // quarter and year fields.
                string[,] InputData = {{"txtReportTitle" , ReportCaption},
                                      };

                // The wait cursor is cleared before the preview opens, and cleared again after it
                // returns.
                this.Cursor = Cursors.Default;
                // rptcls is passed by ref, so the preview helper may replace the form's report
                // reference. The helper receives the finished SQL and the title pairs, with this
                // form as the owner.
                rptService.J_PreviewReport(ref rptcls, this, this.strSQL, InputData);
                // The second reset runs after the helper returns. It undoes any cursor change made
                // while the preview was open.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Resets the cursor here because the exception may have skipped the reset before
                // the preview.
                this.Cursor = Cursors.Default;
                // Only the exception message reaches the user. No partial report is shown, because
                // the preview call is the last step in the try.
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion
        #region *****************************Print DeducteeEntriesWithoutChallan_RDLC*****************************
        /// <summary>
        /// The RDLC counterpart of the Crystal report above. It builds the same row set and picks
        /// one of three .rdlc files by sort.
        /// </summary>
        public void PrintDeducteeEntriesWithoutChallan_RDLC(int CompanyID,int FAYearID, string FormNo, string Qtr, string FAYear)
        {
            // The try wraps the combo cast and Value read as well, so a form combo with no
            // selection ends here with a message and no preview.
            try
            {
                // variable declaration
                string strReportSort = "";
                // Same role as in the Crystal method. An empty FormNature sends the query to the
                // deductee master.
                string FormNature = "";
                // This plain caption is never shown. Each sort branch below overwrites it before
                // building the header data, and with no sort checked nothing is previewed.
                string ReportCaption = "Deductee Entries Without Challan";
                // Built exactly as in the Crystal method. It stays empty when no section is
                // ticked, and then no section filter is added.
                string SectionNo = "";

                // Reads the form from the item's Value rather than its display text. If nothing is
                // selected, the cast yields null and the next line throws, which ends the method
                // with no preview.
                ComboBoxItem selectedFormCategory = (ComboBoxItem)cmbCombo3.SelectedItem;
                // The form type compared below is this Value text, not the display text, so the
                // Value for employee returns must be exactly "24Q".
                string cmbCombo3SelectedValue = selectedFormCategory.Value.ToString();

                // The wait cursor is set only after the combo is read. A failure on the two lines
                // above therefore happens while the normal cursor is still showing.
                this.Cursor = Cursors.WaitCursor;
                // Each checked section is quoted and has any single quote doubled, exactly as in
                // the Crystal method. Ticking A and then B gives 'A','B', after the trailing comma
                // is removed.
                foreach (int i in clbListBox1.CheckedIndices)
                {
                    // A section text like O'Neil becomes 'O''Neil' before it is joined to the
                    // list.
                    SectionNo = SectionNo + "'" + Convert.ToString(clbListBox1.Items[i]).Replace("'", "''") + "'" + ",";
                }
                // Drops the one trailing comma so the text fits the IN (...) list added to the
                // main query.
                if (SectionNo != "") if (cmnService.J_Right(SectionNo, 1) == ",") SectionNo = cmnService.J_Mid(SectionNo, 0, SectionNo.Length - 1);

                // determine selected sort
                if (rbnSort1.Checked == true) strReportSort = "Month Section";
                else if (rbnSort2.Checked == true) strReportSort = "Month";
                else if (rbnSort3.Checked == true) strReportSort = "Month Section Deductee";

                // Unlike the Crystal method, which tests cmbCombo3.Text, this comparison uses the
                // selected item's Value.
                if (cmbCombo3SelectedValue == "24Q") FormNature = "24Q";
                else if (cmbCombo3SelectedValue == "26Q" || cmbCombo3SelectedValue == "27Q" || cmbCombo3SelectedValue == "27EQ") FormNature = "";

                // These hold a table name and column names for the person master, not data. They
                // are spliced into the SELECT list and JOIN text.
                string Person;
                string PersonName;
                string PersonPAN;
                string PersonId;

                // Both branches of the if/else below assign all four, so these empty strings are
                // never used in the SQL.
                Person = "";
                PersonName = "";
                PersonPAN = "";
                PersonId = "";

                // Only a Value of exactly "24Q" reads PARTY_ID as an employee id. Every other
                // value uses the deductee master.
                if (FormNature == "24Q")
                {                  
                    // Employee master columns are aliased to the DEDUCTEE_* names in the query, so
                    // the .rdlc fields stay the same for both masters.
                    Person = "MST_EMPLOYEE";
                    PersonName = "EMPLOYEE_NAME";
                    PersonPAN = "EMPLOYEE_PAN";
                    PersonId = "EMPLOYEE_ID";
                }
                else
                {
                    // Deductee master columns already match the DEDUCTEE_* aliases used by the
                    // report datasets.
                    Person = "MST_DEDUCTEE";
                    PersonName = "DEDUCTEE_NAME";
                    PersonPAN = "DEDUCTEE_PAN";
                    PersonId = "DEDUCTEE_ID";
                }


                // Only the first three characters of FormNo are passed to TdsMan.GetFormNoIT1961.
                // The result is stored as FORM_NO, so "24Q" followed by more text sends "24Q" to
                // the helper. A null FormNo, or one shorter than three characters, makes Substring
                // throw, and the ?? guards only the helper's result. A different FORM_NO text can
                // match a different return header than the Crystal method would.
                this.strSQL = "SELECT BASIC_INFO_ID "
                            + "FROM TRN_BASIC_INFO "
                            + "WHERE  COMPANY_ID = " + CompanyID
                            + "      AND    ASST_ID    = " + FAYearID
                            + "      AND    FORM_NO    ='" + (TdsMan.GetFormNoIT1961(FormNo.Substring(0, 3)) ?? "").Replace("'", "''") + "'"
                            + "      AND    QTR        ='" + (Qtr ?? "").Replace("'", "''") + "' ";
                // The looked-up header id is spliced into the main query as a number. It is the
                // only filter that ties the deduction rows to company, year, form and quarter.
                long BasicInfoId = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(this.strSQL)));

                // get data from database
                this.strSQL = "SELECT MST_COMPANY.COMPANY_NAME,"
                            + "                                  MST_COMPANY.TAN_NO,"
                            + "                                  MST_COMPANY.PAN_NO,"
                            + "                                  TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID,"
                            + "                                  TRN_DEDUCTEE_DETAILS.CHALLAN_ID,"
                            + "                                  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID,"
                            + "                                  TRN_DEDUCTEE_DETAILS.PARTY_ID, " + Person + "." + PersonId + " AS DEDUCTEE_ID, " + Person + "." + PersonName + " AS DEDUCTEE_NAME, " + Person + "." + PersonPAN + " AS DEDUCTEE_PAN, "
                            + "" + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatMMYYYY) + " AS PAYMENT_DATE_MMYYYY, "
                            + "" + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatMMM) + " + ' ' + " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatYYYY) + " AS PAYMENT_DATE_MONYYYY,"
                            + "                                  TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,"
                            + "                                  TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE,"
                            + "                                  TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,"
                            + "                                  TRN_DEDUCTEE_DETAILS.RATE,"
                            + "                                  TRN_DEDUCTEE_DETAILS.TAX_AMOUNT,"
                            + "                                  TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT,"
                            + "                                  TRN_DEDUCTEE_DETAILS.SECTION_ID,"
                            + "                                  MST_SECTION.SECTION_NAME,"
                            + "                                  MST_SECTION.SECTION_NO,"
                            + "                                  MST_SECTION.SECTION_DESCRIPTION,"
                            + "                                  TRN_DEDUCTEE_DETAILS.REASON_ID,"
                            + "                                  MST_REASON.REASON,"
                            + "                                  MST_REASON.DESCRIPTION,"
                            + "                                  TRN_DEDUCTEE_DETAILS.REASON_ID"
                            + "                       FROM ((((((TRN_DEDUCTEE_DETAILS"
                            + "                                  INNER JOIN " + Person + "  ON TRN_DEDUCTEE_DETAILS.PARTY_ID  = " + Person + "." + PersonId + " )  LEFT JOIN MST_SECTION"
                            + "                                  ON TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_SECTION.SECTION_ID)"
                            + "                                  LEFT JOIN MST_REASON"
                            + "                                  ON TRN_DEDUCTEE_DETAILS.REASON_ID      = MST_REASON.REASON_ID)"
                            + "                                  INNER JOIN TRN_BASIC_INFO"
                            + "                                  ON  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)"
                            + "                                  INNER JOIN MST_COMPANY"
                            + "                                  ON  TRN_BASIC_INFO.COMPANY_ID          = MST_COMPANY.COMPANY_ID)"
                            + "                                  INNER JOIN MST_ASSESSMENT"
                            + "                                  ON  TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID)"
                            + "                       WHERE      CHALLAN_ID = 0 "
                            + "                       AND        " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatMMYYYY) + " IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") "
                            + "                       AND        TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoId + " ";
                // add optional condition
                if (SectionNo != "") this.strSQL = this.strSQL + " AND  MST_SECTION.SECTION_NO            IN(" + SectionNo + ") ";

                // Orders by the formatted month and then section id, as in the Crystal method. The
                // month and section groupings in each .rdlc expect this order.
                this.strSQL = this.strSQL + " ORDER BY " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatMMYYYY) + ", "
                                          + "                                          MST_SECTION.SECTION_ID ";

                // If none of the sort buttons is checked, no branch runs and nothing is previewed.
                if (strReportSort == "Month Section")
                {                
                    // The same text goes into ReportHeaderCaption, which the section-wise .rdlc
                    // file reads by that name.
                    ReportCaption = "Deductee Entries Without Challan [Section Wise]";

                    // The company combo text is expected to end with a 10-character TAN in
                    // brackets. For "ABC Ltd (XXXX99999X)", the rightmost 11 characters give
                    // "XXXX99999X)", and the first 10 of those give the TAN. Dropping the last 12
                    // characters removes " (", the TAN and ")", leaving "ABC Ltd". Text shorter
                    // than 12 characters gives a negative length.
                    var HeaderData = new string[,]
                    {
                        { "ReportHeaderCaption", ReportCaption },
                        { "ReportHeaderTANDetails", "TAN : " + cmnService.J_Left(cmnService.J_Right(cmbCombo1.Text, 11), 10) + " Tax Year : " + cmbCombo2.Text + " Qtr : " + cmbCombo4.Text },
                        { "ReportHeaderCompany", cmnService.J_Left(cmbCombo1.Text, cmbCombo1.Text.Length- 12) }

                    };
                    // The path is relative to the report folder layout. "DataSet1" must match the
                    // dataset name declared inside each .rdlc file.
                    J_PreviewReportRDLC(@"\Reports\crDeducteeWithoutChallanSectionWise.rdlc", "DataSet1", this.strSQL, HeaderData);

                }
                else if (strReportSort == "Month")
                {
                    // The month-wise caption replaces the default caption for this branch only.
                    ReportCaption = "Deductee Entries Without Challan [Month Wise]";

                    // The three header entries have the same names and values as in the
                    // section-wise branch. The TAN, tax year and quarter line and the company name
                    // come from the combo texts, so each .rdlc must declare these three names.
                    var HeaderData = new string[,]
                    {
                        { "ReportHeaderCaption", ReportCaption },{ "ReportHeaderTANDetails", "TAN : " + cmnService.J_Left(cmnService.J_Right(cmbCombo1.Text, 11), 10) + " Tax Year : " + cmbCombo2.Text + " Qtr : " + cmbCombo4.Text },
                        { "ReportHeaderCompany", cmnService.J_Left(cmbCombo1.Text, cmbCombo1.Text.Length- 12) }
                    };
                    // The file name, dataset name and query text are passed to the form's RDLC
                    // preview helper. The query text is the same for all three layouts.
                    J_PreviewReportRDLC(@"\Reports\crDeducteeWithoutChallanMonthWise.rdlc", "DataSet1", this.strSQL, HeaderData);

                }
                else if (strReportSort == "Month Section Deductee")
                {
                    // The deductee-wise caption is used only for this branch's header.
                    ReportCaption = "Deductee Entries Without Challan [Deductee Wise]";

                    // Built exactly as in the other two branches. Company text shorter than 12
                    // characters gives a negative length for J_Left here too, and the catch then
                    // ends the method.
                    var HeaderData = new string[,]
                   {
                        { "ReportHeaderCaption", ReportCaption },
                        { "ReportHeaderTANDetails", "TAN : " + cmnService.J_Left(cmnService.J_Right(cmbCombo1.Text, 11), 10) + " Tax Year : " + cmbCombo2.Text + " Qtr : " + cmbCombo4.Text },
                        { "ReportHeaderCompany", cmnService.J_Left(cmbCombo1.Text, cmbCombo1.Text.Length- 12) }
                   };
                    // Uses the deductee-wise .rdlc file with the same "DataSet1" name, so that
                    // file's dataset must carry the same column aliases as the query.
                    J_PreviewReportRDLC(@"\Reports\crDeducteeWithoutChallanDeducteeWise.rdlc", "DataSet1", this.strSQL, HeaderData);

                }
                // Reached only when no exception occurred. On failure the catch resets the wait
                // cursor.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Resets the cursor, since an exception skips the reset at the end of the try.
                this.Cursor = Cursors.Default;
                // The exception message is the only feedback. Nothing has been previewed when this
                // runs.
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion
        #region *****************************Print EmployeesSDNotFound*****************************
        /// <summary>
        /// Lists 24Q employees of the current company and year who have deduction rows but no
        /// salary detail rows. The company and year come from the shared TDSMAN settings, not from
        /// the dialog.
        /// </summary>
        public void PrintEmployeesSDNotFound()
        {
            // This method never sets a wait cursor, so its catch only shows the message. The
            // company and year come from TDSMAN.Classes.TDSMAN globals and are spliced in as
            // numbers.
            try
            {
              // By default, deductions and salary details are totalled per PAN and joined back on
              // PAN. Employees who share a PAN therefore share one set of totals.
              strQueryString = "SELECT	MST_EMPLOYEE.EMPLOYEE_ID            AS EMPLOYEE_ID,"
                             + "		                                MST_EMPLOYEE.EMPLOYEE_PAN                   AS EMPLOYEE_PAN,"
                             + "		                                MST_EMPLOYEE.EMPLOYEE_NAME                  AS EMPLOYEE_NAME,"
                             + "                                        " + cmnService.J_SQLDBFormat("DEDUCTIONS.PAYMENT_AMOUNT", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS PAYMENT_AMOUNT,"
                             + "                                        " + cmnService.J_SQLDBFormat("DEDUCTIONS.TAX_AMOUNT", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TAX_AMOUNT,"
                             + "                                        " + cmnService.J_SQLDBFormat("DEDUCTIONS.TOTAL_DEDUCTEE_RECORDS", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TOTAL_DEDUCTEE_RECORDS,"
                             + "                                        " + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_TDS_DEDUCTED", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TOTAL_TDS_DEDUCTEDS,"
                             + "                                        " + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_SD_RECORDS", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TOTAL_SD_RECORDS"
                             + "                                FROM  ((MST_EMPLOYEE "
                             + "                                LEFT JOIN (SELECT MST_EMPLOYEE.EMPLOYEE_PAN                      AS EMPLOYEE_PAN, "
                             + "                                                  COUNT(TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID) AS TOTAL_DEDUCTEE_RECORDS,"
                             + "			                                  SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT, "
                             + "			                                  SUM(TRN_DEDUCTEE_DETAILS.TAX_AMOUNT)           AS TAX_AMOUNT "
                             + "		                                   FROM ((TRN_DEDUCTEE_DETAILS "
                             + "		                                   INNER JOIN TRN_BASIC_INFO "
                             + "		                                          ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID)"
                             + "		                                   INNER JOIN MST_EMPLOYEE"
                             + "		                                          ON  MST_EMPLOYEE.EMPLOYEE_ID    = TRN_DEDUCTEE_DETAILS.PARTY_ID)     "
                             + "		                                   WHERE  TRN_BASIC_INFO.ASST_ID          = " + TDSMAN.Classes.TDSMAN.T_pFinancialYearId + ""
                             + "		                                   AND    TRN_BASIC_INFO.FORM_NO          = '24Q'"
                             + "		                                   AND    TRN_BASIC_INFO.COMPANY_ID       = " + TDSMAN.Classes.TDSMAN.T_pCompanyId + "		   "
                             + "		                                   GROUP BY MST_EMPLOYEE.EMPLOYEE_PAN) AS DEDUCTIONS  "
                             + "                                      ON DEDUCTIONS.EMPLOYEE_PAN = MST_EMPLOYEE.EMPLOYEE_PAN)	"
                             + "                                LEFT JOIN (SELECT MST_EMPLOYEE.EMPLOYEE_PAN                   AS EMPLOYEE_PAN, "
                             + "                                                  COUNT(TRN_SALARY_DETAILS.SALARY_DETAILS_ID) AS TOTAL_SD_RECORDS,"
                             + "			                                  SUM(TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED)  AS TOTAL_TDS_DEDUCTED"
                             + "                                           FROM ((TRN_SALARY_DETAILS"
                             + "		                                   INNER JOIN TRN_BASIC_INFO "
                             + "		                                          ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_SALARY_DETAILS.BASIC_INFO_ID)"
                             + "		                                   INNER JOIN MST_EMPLOYEE"
                             + "		                                          ON  MST_EMPLOYEE.EMPLOYEE_ID    = TRN_SALARY_DETAILS.EMPLOYEE_ID)"
                             + "		                                   WHERE  TRN_BASIC_INFO.ASST_ID          = " + TDSMAN.Classes.TDSMAN.T_pFinancialYearId + ""
                             + "		                                   AND    TRN_BASIC_INFO.FORM_NO          ='24Q'"
                             + "		                                   AND    TRN_BASIC_INFO.COMPANY_ID       = " + TDSMAN.Classes.TDSMAN.T_pCompanyId + "	"
                             + "		                                   GROUP BY MST_EMPLOYEE.EMPLOYEE_PAN) AS SALARY_DETAILS"
                             + "                                      ON SALARY_DETAILS.EMPLOYEE_PAN = MST_EMPLOYEE.EMPLOYEE_PAN)        "
                             + "                                WHERE  MST_EMPLOYEE.COMPANY_ID                    =  " + TDSMAN.Classes.TDSMAN.T_pCompanyId + ""
                             + "                                AND (" + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_SD_RECORDS", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " = 0 )";

                // Keeps only employees who have at least one deduction entry, so employees with
                // neither deductions nor salary details are left out.
                strQueryString = strQueryString + "  AND (" + cmnService.J_SQLDBFormat("DEDUCTIONS.TOTAL_DEDUCTEE_RECORDS", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " > 0 )";

                // Sorted by employee name only. Employees with the same name come in whatever
                // order the database returns.
                strQueryString = strQueryString + " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME";

                // When the box is checked, the whole query is rebuilt to total by employee id
                // instead of PAN. Each employee record is then judged on its own rows.
                if (chkBox1.Checked)
                {
                    // In this version the deduction subquery groups TRN_DEDUCTEE_DETAILS by
                    // PARTY_ID with no join to MST_EMPLOYEE. The salary subquery groups by
                    // EMPLOYEE_ID. Suppose two employee records share a PAN, the first has 3
                    // deduction rows and no salary rows, and the second has 2 salary rows. Grouped
                    // by PAN, both see TOTAL_SD_RECORDS 2 and neither is listed. Grouped by id,
                    // the first is listed with 3 records, and the second is left out because it
                    // has 0 deductions.
                    strQueryString = "SELECT	MST_EMPLOYEE.EMPLOYEE_ID            AS EMPLOYEE_ID,"
                                   + "		                                MST_EMPLOYEE.EMPLOYEE_PAN                   AS EMPLOYEE_PAN,"
                                   + "		                                MST_EMPLOYEE.EMPLOYEE_NAME                  AS EMPLOYEE_NAME,"
                                   + "		                                " + cmnService.J_SQLDBFormat("DEDUCTIONS.PAYMENT_AMOUNT", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS PAYMENT_AMOUNT,"
                                   + "                                        " + cmnService.J_SQLDBFormat("DEDUCTIONS.TAX_AMOUNT", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TAX_AMOUNT,"
                                   + "                                        " + cmnService.J_SQLDBFormat("DEDUCTIONS.TOTAL_DEDUCTEE_RECORDS", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TOTAL_DEDUCTEE_RECORDS,"
                                   + "                                        " + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_TDS_DEDUCTED", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TOTAL_TDS_DEDUCTEDS,"
                                   + "                                        " + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_SD_RECORDS", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TOTAL_SD_RECORDS                                        "
                                   + "                                FROM   ((MST_EMPLOYEE "
                                   + "                                LEFT JOIN (SELECT PARTY_ID, "
                                   + "                                                  COUNT(*)            AS TOTAL_DEDUCTEE_RECORDS,"
                                   + "			                                  SUM(PAYMENT_AMOUNT) AS PAYMENT_AMOUNT, "
                                   + "			                                  SUM(TAX_AMOUNT)     AS TAX_AMOUNT "
                                   + "		                                   FROM   TRN_DEDUCTEE_DETAILS "
                                   + "		                                   INNER JOIN TRN_BASIC_INFO "
                                   + "		                                          ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID"
                                   + "		                                   WHERE  TRN_BASIC_INFO.ASST_ID          = " + TDSMAN.Classes.TDSMAN.T_pFinancialYearId + ""
                                   + "		                                   AND    TRN_BASIC_INFO.FORM_NO          = '24Q'"
                                   + "		                                   AND    TRN_BASIC_INFO.COMPANY_ID       = " + TDSMAN.Classes.TDSMAN.T_pCompanyId + "	"
                                   + "		                                   GROUP BY PARTY_ID) AS DEDUCTIONS  "
                                   + "                                      ON DEDUCTIONS.PARTY_ID = MST_EMPLOYEE.EMPLOYEE_ID)	"
                                   + "                                LEFT JOIN (SELECT EMPLOYEE_ID, "
                                   + "                                                  COUNT(*)                AS TOTAL_SD_RECORDS,"
                                   + "			                                  SUM(TOTAL_TDS_DEDUCTED) AS TOTAL_TDS_DEDUCTED"
                                   + "                                           FROM   TRN_SALARY_DETAILS"
                                   + "		                                   INNER JOIN TRN_BASIC_INFO "
                                   + "		                                          ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_SALARY_DETAILS.BASIC_INFO_ID"
                                   + "		                                   WHERE  TRN_BASIC_INFO.ASST_ID          = " + TDSMAN.Classes.TDSMAN.T_pFinancialYearId + ""
                                   + "		                                   AND    TRN_BASIC_INFO.FORM_NO          = '24Q'"
                                   + "		                                   AND    TRN_BASIC_INFO.COMPANY_ID       = " + TDSMAN.Classes.TDSMAN.T_pCompanyId + "	"
                                   + "		                                   GROUP BY EMPLOYEE_ID) AS SALARY_DETAILS"
                                   + "                                      ON SALARY_DETAILS.EMPLOYEE_ID = MST_EMPLOYEE.EMPLOYEE_ID)                  "
                                   + "                                WHERE  MST_EMPLOYEE.COMPANY_ID                    =  " + TDSMAN.Classes.TDSMAN.T_pCompanyId + ""
                                   + "                                AND (" + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_SD_RECORDS", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " = 0 )";

                    // An employee with no deduction row has no DEDUCTIONS match, so the count is
                    // null before the NullCheck wrapper. The > 0 test relies on that wrapper
                    // turning the null into a value that is not above 0. The same holds for the =
                    // 0 salary test above.
                    strQueryString = strQueryString + "  AND (" + cmnService.J_SQLDBFormat("DEDUCTIONS.TOTAL_DEDUCTEE_RECORDS", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " > 0 )";

                    // Gives the same name ordering as the PAN-based query, so the report layout
                    // reads both versions alike.
                    strQueryString = strQueryString + " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME";
                }

            
                // show company details
                TextObject txtInfo;
                // A new report object is made on every call, so header text set in an earlier run
                // does not carry over.
                crEmployeesSDNotFound objRpt = new crEmployeesSDNotFound();
                // Overwrites the shared rptcls field that the challan methods also use. The
                // preview below reads this field by ref.
                this.rptcls = objRpt;
                // Section index 1 of crEmployeesSDNotFound must contain txtReportTitle. It gets
                // the company combo text followed by the tax year.
                txtInfo = (TextObject)rptcls.ReportDefinition.Sections[1].ReportObjects["txtReportTitle"]; txtInfo.Text = cmbCombo1.Text + " Tax Year : " + cmbCombo2.Text;

                // variable declaration
                string[,] InputData = {{"txtReportTitle" , "Employee(s) - Missing in Salary Details"}};

                // This preview uses strQueryString, unlike the challan reports, which use strSQL.
                rptService.J_PreviewReport(ref this.rptcls, this, this.strQueryString, InputData);
            }
            catch(Exception ex)
            {
                // Only the exception message is shown. rptcls may already point at the new report
                // object, but no preview has opened.
                cmnService.J_UserMessage(ex.Message);
            }
        } 
        #endregion
    }
}
