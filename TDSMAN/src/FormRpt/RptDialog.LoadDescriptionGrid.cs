/*
 * Builds the pick list of a report dialog for the report kind passed in, listing deductees,
 * employees, sections, companies, months or e-mail logs for the user to tick. Before branching it
 * clears the part-printing counters and the temporary table of selected rows, and stores the
 * report kind in J_Var. Each case then checks the dialog's combos, masked dates, check boxes or
 * checked lists, turns their text and ItemData into a SQL string, and hands it with a column
 * layout to rptService.J_PopulateGridView while blnExitGrid is held false. A failed check hides or
 * disables controls and returns false, as does any exception.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TDSMAN.Classes;


namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        // Methods
        public bool LOADgrdvDescription(J_Reports enmReport)
        {
            // Part-printing state and the row count are reset for every load, so a new list never
            // continues an earlier partial print.
            this.blPartPrinting = false;
            this.intPartPrinting = 0;
            this.intTotalRowCount = 0;
            // str1 and str2 are scratch strings shared by two cases. FileGenerationLog uses both
            // while reading clbListBox1, and QuarterWiseReport reuses str1 for the form value
            // taken from cmbCombo3. Both start empty, so a case that never assigns them leaves
            // them as empty text.
            string str1 = "";
            string str2 = "";
            try
            {
                // The temporary selection table is emptied before every refill, so rows picked
                // under earlier filters cannot carry into the next print.
                this.dmlService.J_ExecSql("DELETE FROM " + Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                // Both selection labels are hidden as soon as the table is emptied. No path below
                // makes them visible again, so after any load, whether it succeeds or not, they
                // stay hidden until other code shows them.
                this.lblSelected.Visible = false;
                this.lblCertificateShowSelected.Visible = false;
                // The chosen report is stored globally before any validation, so code reading
                // J_pReportEnumIndex sees this report even if the method returns false.
                Classes.J_Var.J_pReportEnumIndex = (int)enmReport;
                // strQuery1 and strQuery2 carry pieces of SQL between the steps of a single case.
                // They hold a date-range or quarter filter for the summary report, or quoted IN
                // lists of forms and quarters for the challan and log reports.
                string strQuery1;
                string strQuery2;
                // The switch decides which controls are read and which grid is filled. Cases that
                // pass their checks end in break and reach the shared return true after the
                // switch. Every early return false leaves the dialog in the state set just before
                // it.
                switch (enmReport)
                {
                    // The 26Q, 27Q and 27EQ certificate cases run the same checks, use the same
                    // layout shape and build the same query text. They differ only in the form
                    // number handed to T_ReturnBasicInfoId and, for 27EQ, in shorter column
                    // headings. lngBasicInfoID is a field, so the header ID found here stays
                    // available to the rest of the dialog after the list is filled.
                    case J_Reports.CertForm16A26Q:
                        // All three selections are required. cmbCombo2 may be at index 0, while
                        // company and quarter must be past their first entry. If any is missing,
                        // printing is disabled and output is reset to screen.
                        if ((this.cmbCombo1.SelectedIndex > 0) & (this.cmbCombo2.SelectedIndex > -1) & (this.cmbCombo3.SelectedIndex > 0))
                        {
                            // Print options are enabled before the header lookup and the fill. If
                            // either of those throws, grpPrint stays enabled while the catch block
                            // returns false.
                            this.grpPrint.Enabled = true;
                            // The return header is looked up from company, year text, quarter and
                            // a fixed form number. Its ID is the only filter on the deductee list,
                            // so a missing header gives an empty grid rather than an error.
                            this.lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(this.dmlService.J_pCommand, Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex))), this.cmbCombo2.Text, Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo3, this.cmbCombo3.SelectedIndex))), "26Q");
                            // The layout has one row per column of the SELECT below, in the same
                            // order as the SELECT list. The four rows line up with DEDUCTEE_ID,
                            // DEDUCTEE_NAME, DEDUCTEE_PAN and the combined DEDUCTEE_DETAILS. Only
                            // the middle two carry the "S" and "fill" entries; the ID and details
                            // rows have width "0".
                            string[,] strarray = new string[,]
                            {
                                    { "Deductee ID", "0", "", "R", "", "F", "" },
                                    { "Deductee Name", "500", "S", "", "", "T", "fill" },
                                    { "Deductee PAN", "100", "S", "", "", "T", "fill" },
                                    { "Deductee Details", "0", "", "", "", "F", "" }
                            };
                            // DISTINCT collapses several payments to one deductee into one row.
                            // Sorting by ID after name keeps deductees who share a name in a
                            // stable order.
                            this.strSQL = "SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID,       MST_DEDUCTEE.DEDUCTEE_NAME,       MST_DEDUCTEE.DEDUCTEE_PAN,       MST_DEDUCTEE.DEDUCTEE_NAME + ' ' + MST_DEDUCTEE.DEDUCTEE_PAN  AS DEDUCTEE_DETAILS FROM   MST_DEDUCTEE,       TRN_DEDUCTEE_DETAILS WHERE  MST_DEDUCTEE.DEDUCTEE_ID           = TRN_DEDUCTEE_DETAILS.PARTY_ID AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + Conversions.ToString(this.lngBasicInfoID) + " ORDER BY  MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID ";
                            // blnExitGrid is false while the grid is being refilled and set back
                            // to true afterwards, so event handlers that check it can skip work
                            // during the load.
                            this.blnExitGrid = false;
                            // The certificate cases fill grdvNewDescription rather than
                            // grdvDescription. cmbSearch is passed by reference, so the call may
                            // assign a different combo object to that field. The extra trailing
                            // argument selects the form of J_PopulateGridView that also takes a
                            // report kind.
                            this.rptService.J_PopulateGridView(this.grdvNewDescription, this.strSQL, strarray, ref this.cmbSearch, true, J_Reports.CertForm27D27EQ);
                            // The select-all box is cleared while blnExitGrid is still false, so a
                            // handler that checks the flag can tell this reset from a user click.
                            this.chkSelectDeselect.Checked = false;
                            this.blnExitGrid = true;
                        }
                        else
                        {
                            // Output falls back to screen and the print group is disabled
                            // together, so no printer choice stays selected while the controls for
                            // changing it are greyed out. grdvNewDescription is not cleared on
                            // this path; only printing is blocked.
                            this.rbnScreen.Checked = true;
                            this.grpPrint.Enabled = false;
                            return false;
                        }

                        break;
                    // This is the same as the 26Q case, except that the header lookup asks for
                    // form 27Q.
                    case J_Reports.CertForm16A27Q:
                        if ((this.cmbCombo1.SelectedIndex > 0) & (this.cmbCombo2.SelectedIndex > -1) & (this.cmbCombo3.SelectedIndex > 0))
                        {
                            this.grpPrint.Enabled = true;
                            this.lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(this.dmlService.J_pCommand, Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex))), this.cmbCombo2.Text, Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo3, this.cmbCombo3.SelectedIndex))), "27Q");
                            string[,] strarray = new string[,]
                            {
                                    { "Deductee ID", "0", "", "R", "", "F", "" },
                                    { "Deductee Name", "500", "S", "", "", "T", "fill" },
                                    { "Deductee PAN", "100", "S", "", "", "T", "fill" },
                                    { "Deductee Details", "0", "", "", "", "F", "" }
                            };
                            // With the 27Q header ID, the list holds only deductees that have
                            // detail rows in that return. A deductee present in both a 26Q and a
                            // 27Q return shows up under each form separately.
                            this.strSQL = "SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID,       MST_DEDUCTEE.DEDUCTEE_NAME,       MST_DEDUCTEE.DEDUCTEE_PAN,       MST_DEDUCTEE.DEDUCTEE_NAME + ' ' + MST_DEDUCTEE.DEDUCTEE_PAN  AS DEDUCTEE_DETAILS FROM   MST_DEDUCTEE,       TRN_DEDUCTEE_DETAILS WHERE  MST_DEDUCTEE.DEDUCTEE_ID           = TRN_DEDUCTEE_DETAILS.PARTY_ID AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + Conversions.ToString(this.lngBasicInfoID) + " ORDER BY  MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID ";
                            this.blnExitGrid = false;
                            this.rptService.J_PopulateGridView(this.grdvNewDescription, this.strSQL, strarray, ref this.cmbSearch, true, J_Reports.CertForm27D27EQ);
                            this.chkSelectDeselect.Checked = false;
                            this.blnExitGrid = true;
                        }
                        else
                        {
                            this.rbnScreen.Checked = true;
                            this.grpPrint.Enabled = false;
                            return false;
                        }

                        break;
                    // The same checks and query run once more, with form 27EQ and the headings
                    // Name and PAN.
                    case J_Reports.CertForm27D27EQ:
                        if ((this.cmbCombo1.SelectedIndex > 0) & (this.cmbCombo2.SelectedIndex > -1) & (this.cmbCombo3.SelectedIndex > 0))
                        {
                            this.grpPrint.Enabled = true;
                            this.lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(this.dmlService.J_pCommand, Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex))), this.cmbCombo2.Text, Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo3, this.cmbCombo3.SelectedIndex))), "27EQ");
                            string[,] strarray = new string[,]
                            {
                                    { "Deductee ID", "0", "", "R", "", "F", "" },
                                    { "Name", "500", "S", "", "", "T", "fill" },
                                    { "PAN", "100", "S", "", "", "T", "fill" },
                                    { "Deductee Details", "0", "", "", "", "F", "" }
                            };
                            // Apart from spacing, this query text matches the 26Q and 27Q cases
                            // exactly. The header ID alone decides which deductees appear.
                            this.strSQL = "SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID,       MST_DEDUCTEE.DEDUCTEE_NAME,       MST_DEDUCTEE.DEDUCTEE_PAN,        MST_DEDUCTEE.DEDUCTEE_NAME + ' ' + MST_DEDUCTEE.DEDUCTEE_PAN  AS DEDUCTEE_DETAILS FROM   MST_DEDUCTEE,       TRN_DEDUCTEE_DETAILS WHERE  MST_DEDUCTEE.DEDUCTEE_ID           = TRN_DEDUCTEE_DETAILS.PARTY_ID AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + Conversions.ToString(this.lngBasicInfoID) + " ORDER BY  MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_ID ";
                            this.blnExitGrid = false;
                            this.rptService.J_PopulateGridView(this.grdvNewDescription, this.strSQL, strarray, ref this.cmbSearch, true, J_Reports.CertForm27D27EQ);
                            this.chkSelectDeselect.Checked = false;
                            this.blnExitGrid = true;
                        }
                        else
                        {
                            this.rbnScreen.Checked = true;
                            this.grpPrint.Enabled = false;
                            return false;
                        }

                        break;
                    // Unlike the certificate cases, the detail report works on grdvDescription and
                    // takes its period from the two masked date boxes rather than from a return
                    // header. Every failed check hides grdvDescription. Only a Party or Employee
                    // choice shows and refills it.
                    case J_Reports.PartyEmployeeWiseDetail:
                        // strarray4 is declared here but is also assigned and read in the
                        // PartyEmployeeWiseSummary case. This is legal because all sections of a
                        // C# switch share one scope, and each use assigns it before passing it on.
                        string[,] strarray4;

                        // The date checks run in a fixed order: blank start, invalid start, blank
                        // end, invalid end, start after end, and different financial years. None
                        // of them shows a message; each one only hides the grid and returns false.
                        if (this.dtService.J_IsBlankDateCheck(ref this.mskFromDate, J_ShowMessage.NO))
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }
                        // J_IsDateValid runs only after the blank check has passed. An empty From
                        // box is therefore rejected by the first test and never reaches the
                        // validity test.
                        if (!this.dtService.J_IsDateValid(this.mskFromDate))
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }
                        // The To box gets the same pair of checks in the same order, and only
                        // after the From box has passed both.
                        if (this.dtService.J_IsBlankDateCheck(ref this.mskToDate, J_ShowMessage.NO))
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }
                        if (!this.dtService.J_IsDateValid(this.mskToDate))
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }
                        if (!this.dtService.J_IsDateGreater(ref this.mskFromDate, ref this.mskToDate, J_ShowMessage.NO))
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }
                        // Both dates must fall in the same financial year, so a range never mixes
                        // returns from two years.
                        if (!TdsMan.T_CheckSameFAYear(this.mskFromDate.Text, this.mskToDate.Text))
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }
                        // An empty company text and a company combo left on index 0 are caught by
                        // separate tests. Both have the same result: the grid is hidden and false
                        // is returned.
                        if (Operators.CompareString(this.cmbCombo1.Text, "", false) == 0)
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }
                        if (this.cmbCombo1.SelectedIndex <= 0)
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }
                        // In this report cmbCombo2 carries the words Party or Employee rather than
                        // a year. Only its text is compared; its ItemData is never read in this
                        // case.
                        if (Operators.CompareString(this.cmbCombo2.Text, "", false) == 0)
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }
                        // Only the texts "Party" and "Employee" fill the grid. Any other text
                        // falls through to break, and the method returns true with the grid left
                        // as it was.
                        if (Operators.CompareString(this.cmbCombo2.Text, "Party", false) == 0)
                        {
                            // strFormNoSelected is a field, not a local. The form list built here
                            // stays set after the method returns and is replaced by the next
                            // Party, Employee or summary load.
                            this.strFormNoSelected = "";
                            // The three boxes add their forms in a fixed order, 26Q then 27Q then
                            // 27EQ, each followed by a comma. Ticking only chkBox2 and chkBox3
                            // gives '27Q','27EQ', before trimming.
                            if (this.chkBox1.Checked == true)
                            {
                                this.strFormNoSelected = "'26Q',";
                            }

                            if (this.chkBox2.Checked == true)
                            {
                                this.strFormNoSelected += "'27Q',";
                            }

                            if (this.chkBox3.Checked == true)
                            {
                                this.strFormNoSelected += "'27EQ',";
                            }

                            // When no form box is ticked, the placeholder 'NOFORM' keeps the IN
                            // clause from being empty. An empty IN list would be invalid SQL; with
                            // the placeholder the query runs and returns no rows, as long as no
                            // return carries that form number.
                            if (Operators.CompareString(this.strFormNoSelected, "", false) == 0)
                            {
                                this.strFormNoSelected = "'NOFORM'";
                            }

                            // Each ticked form adds a trailing comma, so the last one is cut off.
                            // Ticking 26Q and 27EQ yields '26Q','27EQ'.
                            if (Operators.CompareString(this.cmnService.J_Right(this.strFormNoSelected, 1), ",", false) == 0)
                            {
                                // J_Mid is given start 0 and a length one less than the string,
                                // which keeps everything but the final comma: '26Q','27Q', of 12
                                // characters becomes '26Q','27Q' of 11. The 'NOFORM' placeholder
                                // has no trailing comma, so the test above leaves it untouched.
                                this.strFormNoSelected = this.cmnService.J_Mid(this.strFormNoSelected, 0, this.strFormNoSelected.Length - 1);
                            }

                            // There are three layout rows for the three selected columns. This
                            // report has no combined details column, unlike the certificate lists.
                            string[,] strarray = new string[,] { { "Deductee ID", "0", "", "R", "", "F", "" }, { "Deductee Name", "500", "S", "", "", "T", "fill" }, { "Deductee PAN", "100", "S", "", "", "T", "fill" } };
                            // The payment-date range is inclusive at both ends and applies to
                            // deductee rows reached through challans, so rows without a challan
                            // link do not appear.
                            this.strSQL = "SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID,         MST_DEDUCTEE.DEDUCTEE_NAME,         MST_DEDUCTEE.DEDUCTEE_PAN   FROM   TRN_BASIC_INFO,         TRN_CHALLAN,         TRN_DEDUCTEE_DETAILS,         MST_DEDUCTEE   WHERE  TRN_BASIC_INFO.BASIC_INFO_ID        = TRN_CHALLAN.BASIC_INFO_ID   AND    TRN_CHALLAN.CHALLAN_ID              = TRN_DEDUCTEE_DETAILS.CHALLAN_ID   AND    TRN_DEDUCTEE_DETAILS.PARTY_ID       = MST_DEDUCTEE.DEDUCTEE_ID   AND    TRN_BASIC_INFO.FORM_NO IN          (" + this.strFormNoSelected + ")   AND    TRN_BASIC_INFO.COMPANY_ID           = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex)))) + "   AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + this.cmnService.J_DateOperator() + this.dtService.J_ConvertMMddyyyy(this.mskFromDate) + this.cmnService.J_DateOperator() + "   AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + this.cmnService.J_DateOperator() + this.dtService.J_ConvertMMddyyyy(this.mskToDate) + this.cmnService.J_DateOperator() + "   ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME,           MST_DEDUCTEE.DEDUCTEE_PAN";
                            // Here grdvDescription is made visible just before the fill. In the
                            // query above, the company filter reads cmbCombo1's ItemData, and only
                            // deductee rows whose payment date lies within the two masked dates
                            // are listed.
                            this.blnExitGrid = false;
                            this.grdvDescription.Visible = true;
                            // This is the five-argument form of J_PopulateGridView, without the
                            // report kind that the certificate cases pass. The trailing true
                            // matches most other fills in this method.
                            this.rptService.J_PopulateGridView(this.grdvDescription, this.strSQL, strarray, ref this.cmbSearch, true);
                            this.chkSelectDeselect.Checked = false;
                            this.blnExitGrid = true;
                        }
                        else if (Operators.CompareString(this.cmbCombo2.Text, "Employee", false) == 0)
                        {
                            // Employee lists always use form 24Q, whatever the form check boxes
                            // show, and they join MST_EMPLOYEE instead of MST_DEDUCTEE.
                            this.strFormNoSelected = "'24Q'";
                            strarray4 = new string[,] { { "Employee ID", "0", "", "R", "", "F", "" }, { "Employee Name", "500", "S", "", "", "T", "fill" }, { "Employee PAN", "100", "S", "", "", "T", "fill" } };
                            // Unlike the Employee query of the summary report, this one does not
                            // tie MST_EMPLOYEE.COMPANY_ID to the return's company; the company
                            // filter sits on TRN_BASIC_INFO alone. Rows are ordered by name then
                            // ID, while the Party list is ordered by name then PAN.
                            this.strSQL = "SELECT DISTINCT MST_EMPLOYEE.EMPLOYEE_ID,       MST_EMPLOYEE.EMPLOYEE_NAME,       MST_EMPLOYEE.EMPLOYEE_PAN FROM   TRN_BASIC_INFO,       TRN_CHALLAN,       TRN_DEDUCTEE_DETAILS,       MST_EMPLOYEE WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID AND    TRN_BASIC_INFO.FORM_NO IN         (" + this.strFormNoSelected + ") AND    TRN_BASIC_INFO.COMPANY_ID           = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex)))) + " AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + this.cmnService.J_DateOperator() + this.dtService.J_ConvertMMddyyyy(this.mskFromDate) + this.cmnService.J_DateOperator() + " AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + this.cmnService.J_DateOperator() + this.dtService.J_ConvertMMddyyyy(this.mskToDate) + this.cmnService.J_DateOperator() + " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME,         MST_EMPLOYEE.EMPLOYEE_ID";
                            this.blnExitGrid = false;
                            this.grdvDescription.Visible = true;
                            this.rptService.J_PopulateGridView(this.grdvDescription, this.strSQL, strarray4, ref this.cmbSearch, true);
                            this.chkSelectDeselect.Checked = false;
                            this.blnExitGrid = true;
                        }

                        // This point is reached after either fill, or straight away when cmbCombo2
                        // holds some other text. In both cases the method goes on to return true.
                        break;
                    // The summary report takes its year from cmbCombo2's ItemData, written into
                    // the ASST_ID filter, rather than from masked dates. One of rbnSort1, rbnSort2
                    // or rbnSort3 then adds a date range built from two month combos, a quarter
                    // list, or no extra filter.
                    case J_Reports.PartyEmployeeWiseSummary:
                        if (Operators.CompareString(this.cmbCombo1.Text, "", false) == 0)
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }
                        if (this.cmbCombo1.SelectedIndex <= 0)
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }
                        if (Operators.CompareString(this.cmbCombo2.Text, "", false) == 0)
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }
                        // strQuery1 starts empty. If no sort button is checked, or the chosen sort
                        // finds a combo on index 0, the summary query carries no filter beyond
                        // company, form and year.
                        strQuery1 = "";
                        if (this.rbnSort1.Checked)
                        {
                            if ((this.cmbCombo3.SelectedIndex > 0) & (this.cmbCombo4.SelectedIndex > 0))
                            {
                                // dayno1 and dayno2 hold short year values boxed as object. Each
                                // is turned back into an int with Conversions.ToInteger where it
                                // is passed on.
                                object dayno1;
                                // A start item whose ItemData is 3 or less takes its year from the
                                // first two and last two characters of cmbCombo2's text; any other
                                // value takes the first four. For "2023-24" that gives 2024 in the
                                // first case and 2023 in the second. Conversions.ToShort throws if
                                // the characters are not digits, and the catch block below turns
                                // that into a user message.
                                if (Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo3, this.cmbCombo3.SelectedIndex))) <= 3)
                                {
                                    dayno1 = Conversions.ToShort(this.cmnService.J_Left(this.cmbCombo2.Text, 2) + this.cmnService.J_Right(this.cmbCombo2.Text, 2));
                                }
                                else
                                {
                                    dayno1 = Conversions.ToShort(this.cmnService.J_Left(this.cmbCombo2.Text, 4));
                                }

                                object dayno2;
                                // The end year follows the same rule as the start year, but it is
                                // driven by cmbCombo4's ItemData. A range can therefore run from
                                // one calendar year into the next, for example from a start in
                                // 2023 to an end in 2024.
                                if (Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo4, this.cmbCombo4.SelectedIndex))) <= 3)
                                {
                                    dayno2 = Conversions.ToShort(this.cmnService.J_Left(this.cmbCombo2.Text, 2) + this.cmnService.J_Right(this.cmbCombo2.Text, 2));
                                }
                                else
                                {
                                    dayno2 = Conversions.ToShort(this.cmnService.J_Left(this.cmbCombo2.Text, 4));
                                }

                                // MaxDayNo and NextMaxDayNo hold the start and end of the range as
                                // returned by GetFirstDayOfMonth and GetLastDayOfMonth. They are
                                // typed object and pass through Convert.ToString before
                                // J_ConvertMMddyyyy reads them.
                                object NextMaxDayNo;
                                object MaxDayNo;
                                // When cmbCombo4's text has no row in MST_MONTH, the end date is
                                // taken from month 4 of the end year rather than from the selected
                                // item. Only the start date still comes from cmbCombo3. The quote
                                // is doubled so the text can sit inside the SQL literal.
                                if (!this.dmlService.J_IsRecordExist("MST_MONTH", "MONTH_DESC ='" + this.cmbCombo4.Text.Replace("'", "''") + "'"))
                                {
                                    MaxDayNo = TdsMan.GetFirstDayOfMonth(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo3, this.cmbCombo3.SelectedIndex))), Conversions.ToInteger(dayno1));
                                    NextMaxDayNo = TdsMan.GetLastDayOfMonth(4, Conversions.ToInteger(dayno2));
                                    // Both bounds are inclusive. J_DateOperator wraps each
                                    // converted date so the database can read it as a date
                                    // literal, and the result is appended to the pick-list query
                                    // as an extra filter.
                                    strQuery1 = " AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + this.cmnService.J_DateOperator() + this.dtService.J_ConvertMMddyyyy(Convert.ToString(MaxDayNo)) + this.cmnService.J_DateOperator() + "  AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + this.cmnService.J_DateOperator() + this.dtService.J_ConvertMMddyyyy(Convert.ToString(NextMaxDayNo)) + this.cmnService.J_DateOperator() + " ";
                                }
                                else
                                {
                                    // When the month text is known, the ItemData of cmbCombo3 and
                                    // cmbCombo4 goes into the first argument of the two helpers.
                                    // That is the slot that holds the fixed 4 in the branch above,
                                    // and it is paired here with dayno1 and dayno2.
                                    MaxDayNo = TdsMan.GetFirstDayOfMonth(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo3, this.cmbCombo3.SelectedIndex))), Conversions.ToInteger(dayno1));
                                    NextMaxDayNo = TdsMan.GetLastDayOfMonth(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo4, this.cmbCombo4.SelectedIndex))), Conversions.ToInteger(dayno2));
                                    // The filter text is built the same way as in the branch
                                    // above; only the end date differs.
                                    strQuery1 = " AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + this.cmnService.J_DateOperator() + this.dtService.J_ConvertMMddyyyy(Convert.ToString(MaxDayNo)) + this.cmnService.J_DateOperator() + "  AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + this.cmnService.J_DateOperator() + this.dtService.J_ConvertMMddyyyy(Convert.ToString(NextMaxDayNo)) + this.cmnService.J_DateOperator() + " ";
                                }
                            }
                        }
                        else if (this.rbnSort2.Checked)
                        {
                            // str4 collects the quoted quarter list. It stays empty when cmbCombo3
                            // and cmbCombo4 show none of the texts Q1 to Q4, even though both are
                            // past index 0.
                            string str4 = "";
                            if ((this.cmbCombo3.SelectedIndex > 0) & (this.cmbCombo4.SelectedIndex > 0))
                            {
                                // The start quarter is set first and each later test overwrites
                                // it, so only the last matching text is kept. The end-quarter
                                // block below then either replaces this value or appends to it.
                                if (Operators.CompareString(this.cmbCombo3.Text, "Q1", false) == 0)
                                {
                                    str4 = "'Q1',";
                                }

                                if (Operators.CompareString(this.cmbCombo3.Text, "Q2", false) == 0)
                                {
                                    str4 = "'Q2',";
                                }

                                if (Operators.CompareString(this.cmbCombo3.Text, "Q3", false) == 0)
                                {
                                    str4 = "'Q3',";
                                }

                                if (Operators.CompareString(this.cmbCombo3.Text, "Q4", false) == 0)
                                {
                                    str4 = "'Q4',";
                                }

                                // The selected range is widened into every quarter from start to
                                // end. Start Q2 and end Q4 give 'Q2','Q3','Q4'. When the start
                                // comes after the end, as with Q3 to Q1, no branch matches and the
                                // single start quarter set above is kept, except that an end of Q1
                                // always forces 'Q1'.
                                if (Operators.CompareString(this.cmbCombo4.Text, "Q1", false) == 0)
                                {
                                    str4 = "'Q1',";
                                }
                                else if (Operators.CompareString(this.cmbCombo4.Text, "Q2", false) == 0)
                                {
                                    // For an end of Q2 with a start of Q1, the block appends to
                                    // the start value and gives 'Q1','Q2',. With a start of Q2,
                                    // the value is set to 'Q2', again.
                                    if (Operators.CompareString(this.cmbCombo3.Text, "Q1", false) == 0)
                                    {
                                        str4 += "'Q2',";
                                    }
                                    else if (Operators.CompareString(this.cmbCombo3.Text, "Q2", false) == 0)
                                    {
                                        str4 = "'Q2',";
                                    }
                                }
                                else if (Operators.CompareString(this.cmbCombo4.Text, "Q3", false) == 0)
                                {
                                    if (Operators.CompareString(this.cmbCombo3.Text, "Q1", false) == 0)
                                    {
                                        str4 = "'Q1','Q2','Q3',";
                                    }
                                    else if (Operators.CompareString(this.cmbCombo3.Text, "Q2", false) == 0)
                                    {
                                        str4 = "'Q2','Q3',";
                                    }
                                    else if (Operators.CompareString(this.cmbCombo3.Text, "Q3", false) == 0)
                                    {
                                        str4 = "'Q3',";
                                    }
                                }
                                else if (Operators.CompareString(this.cmbCombo4.Text, "Q4", false) == 0)
                                {
                                    if (Operators.CompareString(this.cmbCombo3.Text, "Q1", false) == 0)
                                    {
                                        // A start of Q1 with an end of Q4 gives all four quarters,
                                        // the widest list this block can build.
                                        str4 = "'Q1','Q2','Q3','Q4',";
                                    }
                                    else if (Operators.CompareString(this.cmbCombo3.Text, "Q2", false) == 0)
                                    {
                                        str4 = "'Q2','Q3','Q4',";
                                    }
                                    else if (Operators.CompareString(this.cmbCombo3.Text, "Q3", false) == 0)
                                    {
                                        str4 = "'Q3','Q4',";
                                    }
                                    else if (Operators.CompareString(this.cmbCombo3.Text, "Q4", false) == 0)
                                    {
                                        str4 = "'Q4',";
                                    }
                                }
                                // Every piece is written with a trailing comma, so the last one is
                                // removed before the list goes inside IN (...). If the list is
                                // empty, this test does nothing and the IN clause is empty.
                                if (Operators.CompareString(this.cmnService.J_Right(str4, 1), ",", false) == 0)
                                {
                                    // After trimming, 'Q2','Q3','Q4', becomes 'Q2','Q3','Q4',
                                    // ready to sit between the brackets of the IN clause below.
                                    str4 = this.cmnService.J_Mid(str4, 0, str4.Length - 1);
                                }

                                // When either quarter combo is at index 0, strQuery1 stays empty
                                // and the summary query has no quarter filter.
                                strQuery1 = " AND TRN_BASIC_INFO.QTR IN (" + str4 + ")";
                            }
                        }
                        else if (this.rbnSort3.Checked)
                        {
                            // rbnSort3 assigns empty text again. strQuery1 was already empty, so
                            // this choice adds no filter at all.
                            strQuery1 = "";
                        }

                        // rbnSort1_1 picks the Party list and rbnSort1_2 the Employee list. When
                        // neither is checked, no query runs and the method still returns true with
                        // grdvDescription unchanged.
                        if (this.rbnSort1_1.Checked)
                        {
                            // The form list is built exactly as in the detail report: ticked boxes
                            // in 26Q, 27Q, 27EQ order, 'NOFORM' when none is ticked, and the final
                            // comma removed.
                            this.strFormNoSelected = "";
                            if (this.chkBox1.Checked == true)
                            {
                                this.strFormNoSelected = "'26Q',";
                            }

                            if (this.chkBox2.Checked == true)
                            {
                                this.strFormNoSelected += "'27Q',";
                            }

                            if (this.chkBox3.Checked == true)
                            {
                                this.strFormNoSelected += "'27EQ',";
                            }

                            if (Operators.CompareString(this.strFormNoSelected, "", false) == 0)
                            {
                                this.strFormNoSelected = "'NOFORM'";
                            }

                            if (Operators.CompareString(this.cmnService.J_Right(this.strFormNoSelected, 1), ",", false) == 0)
                            {
                                this.strFormNoSelected = this.cmnService.J_Mid(this.strFormNoSelected, 0, this.strFormNoSelected.Length - 1);
                            }

                            // strQuery1 from the sort choice is spliced into the next query after
                            // the year filter. Every non-empty value it can hold begins with AND,
                            // so it joins the WHERE clause as one more condition.
                            string[,] strarray5 = new string[,] { { "Deductee ID", "0", "", "R", "", "F", "" }, { "Deductee Name", "500", "S", "", "", "T", "fill" }, { "Deductee PAN", "100", "S", "", "", "T", "fill" } };
                            // The assessment-year ID comes from cmbCombo2's ItemData, and
                            // strQuery1 adds either the date range or the quarter list chosen
                            // above.
                            this.strSQL = "SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID,         MST_DEDUCTEE.DEDUCTEE_NAME,         MST_DEDUCTEE.DEDUCTEE_PAN   FROM   TRN_BASIC_INFO,         TRN_CHALLAN,         TRN_DEDUCTEE_DETAILS,         MST_DEDUCTEE   WHERE  TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID   AND    TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID   AND    TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID   AND    TRN_BASIC_INFO.FORM_NO IN     (" + this.strFormNoSelected + ")   AND    TRN_BASIC_INFO.COMPANY_ID     = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex)))) + "   AND    TRN_BASIC_INFO.ASST_ID        = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo2, this.cmbCombo2.SelectedIndex)))) + "  " + strQuery1 + "  ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME,           MST_DEDUCTEE.DEDUCTEE_PAN";
                            this.blnExitGrid = false;
                            this.grdvDescription.Visible = true;
                            this.rptService.J_PopulateGridView(this.grdvDescription, this.strSQL, strarray5, ref this.cmbSearch, true);
                            this.chkSelectDeselect.Checked = false;
                            this.blnExitGrid = true;
                        }
                        else if (this.rbnSort1_2.Checked)
                        {
                            // The Employee summary fixes the form to 24Q and ignores the three
                            // form boxes, like the Employee list of the detail report.
                            this.strFormNoSelected = "'24Q'";
                            strarray4 = new string[,] { { "Employee ID", "0", "", "R", "", "F", "" }, { "Employee Name", "500", "S", "", "", "T", "fill" }, { "Employee PAN", "100", "S", "", "", "T", "fill" } };
                            // This query also requires the employee to belong to the same company
                            // as the return.
                            this.strSQL = "SELECT DISTINCT MST_EMPLOYEE.EMPLOYEE_ID,       MST_EMPLOYEE.EMPLOYEE_NAME,       MST_EMPLOYEE.EMPLOYEE_PAN FROM   TRN_BASIC_INFO,       TRN_CHALLAN,       TRN_DEDUCTEE_DETAILS,       MST_EMPLOYEE WHERE  TRN_BASIC_INFO.BASIC_INFO_ID  = TRN_CHALLAN.BASIC_INFO_ID AND    TRN_CHALLAN.CHALLAN_ID        = TRN_DEDUCTEE_DETAILS.CHALLAN_ID AND    TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_EMPLOYEE.EMPLOYEE_ID AND    MST_EMPLOYEE.COMPANY_ID       = TRN_BASIC_INFO.COMPANY_ID AND    TRN_BASIC_INFO.FORM_NO IN     (" + this.strFormNoSelected + ") AND    TRN_BASIC_INFO.COMPANY_ID     = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex)))) + " AND    TRN_BASIC_INFO.ASST_ID        = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo2, this.cmbCombo2.SelectedIndex)))) + "  " + strQuery1 + "ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME,       MST_EMPLOYEE.EMPLOYEE_PAN";
                            this.blnExitGrid = false;
                            this.grdvDescription.Visible = true;
                            this.rptService.J_PopulateGridView(this.grdvDescription, this.strSQL, strarray4, ref this.cmbSearch, true);
                            this.chkSelectDeselect.Checked = false;
                            this.blnExitGrid = true;
                        }

                        break;
                    // The challan report lists the sections that have challans under returns of
                    // the chosen company and year. The list is limited to the forms ticked in
                    // clbListBox1 and the quarters ticked in clbListBox2.
                    case J_Reports.ChallanReport:
                        {
                            if (Operators.CompareString(this.cmbCombo1.Text, "", false) == 0)
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            if (this.cmbCombo1.SelectedIndex <= 0)
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            if (Operators.CompareString(this.cmbCombo2.Text, "", false) == 0)
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            // At least one form and one quarter must be checked. Otherwise the
                            // grid is hidden and false is returned.
                            if (this.clbListBox1.CheckedItems.Count == 0)
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            if (this.clbListBox2.CheckedItems.Count == 0)
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            strQuery1 = "";

                            // Only the text between the first "(" and the first ")" of each
                            // checked item is used as the form number. Items without a bracket
                            // pair add nothing, so the IN list can end up empty even though an
                            // item is checked.
                            foreach (int item in this.clbListBox1.CheckedIndices)
                            {
                                string str3 = this.clbListBox1.Items[item].ToString();
                                // For an item text such as "Form (26Q)", IndexOf finds "(" at 5
                                // and ")" at 9. Substring(6, 9 - 5 - 1) then yields 26Q, which is
                                // added as '26Q',. If ")" comes before "(", or either is missing,
                                // the test below skips the item.
                                int num1 = str3.IndexOf("(");
                                int num2 = str3.IndexOf(")");
                                if ((num1 >= 0) && (num2 > num1))
                                {
                                    string str4 = str3.Substring(num1 + 1, num2 - num1 - 1);
                                    strQuery1 = strQuery1 + "'" + str4.Replace("'", "''") + "',";
                                }
                            }

                            if (Operators.CompareString(this.cmnService.J_Right(strQuery1, 1), ",", false) == 0)
                            {
                                strQuery1 = this.cmnService.J_Mid(strQuery1, 0, strQuery1.Length - 1);
                            }

                            strQuery2 = "";

                            // Each checked quarter text goes into strQuery2 whole. The list
                            // matches TRN_BASIC_INFO.QTR only where the stored value equals the
                            // item text exactly.
                            foreach (int item in this.clbListBox2.CheckedIndices)
                            {
                                // Quarter texts are quoted with embedded quotes doubled, ready for
                                // the IN clause.
                                strQuery2 = strQuery2 + "'" + this.clbListBox2.Items[item].ToString().Replace("'", "''") + "',";
                            }

                            if (Operators.CompareString(this.cmnService.J_Right(strQuery2, 1), ",", false) == 0)
                            {
                                strQuery2 = this.cmnService.J_Mid(strQuery2, 0, strQuery2.Length - 1);
                            }

                            // The three layout rows match SECTION_ID, SECTION_NO and
                            // SECTION_DESCRIPTION in query order, and both text columns carry
                            // "fill".
                            string[,] strarray6 = new string[,]
                            {
                                    { "Section ID", "0", "", "R", "", "F", "" },
                                    { "Section No", "500", "S", "", "", "T", "fill" },
                                    { "Section Description", "100", "S", "", "", "T", "fill" }
                            };

                            // The section query joins MST_SECTION to TRN_CHALLAN by SECTION_ID and
                            // joins challans to return headers. Only sections with at least one
                            // challan in a matching return are listed. DISTINCT folds repeats
                            // caused by several challans, and rows come out ordered by SECTION_NO.
                            this.strSQL = "SELECT DISTINCT MST_SECTION.SECTION_ID          AS SECTION_ID,            MST_SECTION.SECTION_NO          AS SECTION_NO,            MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION      FROM   MST_SECTION,            TRN_CHALLAN,            TRN_BASIC_INFO      WHERE  MST_SECTION.SECTION_ID       = TRN_CHALLAN.SECTION_ID      AND    TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID      AND    TRN_BASIC_INFO.COMPANY_ID    = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex)))) + "      AND    TRN_BASIC_INFO.ASST_ID       = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo2, this.cmbCombo2.SelectedIndex)))) + "      AND    TRN_BASIC_INFO.QTR          IN (" + strQuery2 + ")      AND    TRN_BASIC_INFO.FORM_NO      IN (" + strQuery1 + ")     ORDER BY MST_SECTION.SECTION_NO";
                            // The section grid and its search controls are shown only when
                            // cmbCombo2's ItemData is below 9. Otherwise they are all hidden, and
                            // the method still returns true without querying sections.
                            if (Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo2, this.cmbCombo2.SelectedIndex))) < 9)
                            {
                                this.plnDetails.Visible = true;
                                this.lblGridViewTitle.Visible = true;
                                this.rbnIncrSearch.Visible = true;
                                this.rbnEmbddSearch.Visible = true;
                                this.chkSelectDeselect.Visible = true;
                                this.lblSearchCaption.Visible = true;
                                this.txtSearch.Visible = true;
                                this.grdvDescription.Visible = true;
                                this.blnExitGrid = false;
                                // This fill passes true as its last argument, while the
                                // ChallanWiseQueryReport fill passes false. The section query
                                // itself is the same in both cases.
                                this.rptService.J_PopulateGridView(this.grdvDescription, this.strSQL, strarray6, ref this.cmbSearch, true);
                                this.chkSelectDeselect.Checked = false;
                                this.blnExitGrid = true;
                            }
                            else
                            {
                                // The eight controls shown in the branch above are all hidden
                                // here, so the details panel stays empty and no section query
                                // runs.
                                this.plnDetails.Visible = false;
                                this.lblGridViewTitle.Visible = false;
                                this.rbnIncrSearch.Visible = false;
                                this.rbnEmbddSearch.Visible = false;
                                this.chkSelectDeselect.Visible = false;
                                this.lblSearchCaption.Visible = false;
                                this.txtSearch.Visible = false;
                                this.grdvDescription.Visible = false;
                            }

                            break;
                        }
                    // This case repeats the ChallanReport checks and section query, then also
                    // refills cmbComparisonCombo1 with the BSR codes of matching challans.
                    case J_Reports.ChallanWiseQueryReport:
                        {
                            string[,] strarray7;

                            if (Operators.CompareString(this.cmbCombo1.Text, "", false) == 0)
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            if (this.cmbCombo1.SelectedIndex <= 0)
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            if (Operators.CompareString(this.cmbCombo2.Text, "", false) == 0)
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            if (this.clbListBox1.CheckedItems.Count == 0)
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            if (this.clbListBox2.CheckedItems.Count == 0)
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            strQuery1 = "";

                            foreach (int item in this.clbListBox1.CheckedIndices)
                            {
                                // Unlike ChallanReport, this branch quotes the whole checked text
                                // of each item as the form number, with no bracket extraction.
                                strQuery1 = strQuery1 + "'" + this.clbListBox1.Items[item].ToString().Replace("'", "''") + "',";
                            }

                            if (Operators.CompareString(this.cmnService.J_Right(strQuery1, 1), ",", false) == 0)
                            {
                                strQuery1 = this.cmnService.J_Mid(strQuery1, 0, strQuery1.Length - 1);
                            }

                            strQuery2 = "";

                            foreach (int item in this.clbListBox2.CheckedIndices)
                            {
                                strQuery2 = strQuery2 + "'" + this.clbListBox2.Items[item].ToString().Replace("'", "''") + "',";
                            }

                            if (Operators.CompareString(this.cmnService.J_Right(strQuery2, 1), ",", false) == 0)
                            {
                                strQuery2 = this.cmnService.J_Mid(strQuery2, 0, strQuery2.Length - 1);
                            }

                            strarray7 = new string[,] { { "Section ID", "0", "", "R", "", "F", "" }, { "Section No", "90", "S", "", "", "T", "" }, { "Section Description", "200", "S", "", "", "T", "fill" } };
                            // strQuery1 here holds whole item texts. The FORM_NO filter therefore
                            // matches only where a stored form number equals an item's full text;
                            // item texts with extra words around the form number match nothing.
                            this.strSQL = "SELECT DISTINCT MST_SECTION.SECTION_ID AS SECTION_ID,            MST_SECTION.SECTION_NO          AS SECTION_NO,            MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION      FROM   MST_SECTION,            TRN_CHALLAN,            TRN_BASIC_INFO      WHERE  MST_SECTION.SECTION_ID       = TRN_CHALLAN.SECTION_ID      AND    TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID      AND    TRN_BASIC_INFO.COMPANY_ID    = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex)))) + "      AND    TRN_BASIC_INFO.ASST_ID       = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo2, this.cmbCombo2.SelectedIndex)))) + "      AND    TRN_BASIC_INFO.QTR          IN (" + strQuery2 + ")      AND    TRN_BASIC_INFO.FORM_NO      IN (" + strQuery1 + ")     ORDER BY MST_SECTION.SECTION_NO";
                            if (Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo2, this.cmbCombo2.SelectedIndex))) < 9)
                            {
                                this.plnDetails.Visible = true;
                                this.lblGridViewTitle.Visible = true;
                                this.rbnIncrSearch.Visible = true;
                                this.rbnEmbddSearch.Visible = true;
                                this.chkSelectDeselect.Visible = true;
                                this.lblSearchCaption.Visible = true;
                                this.txtSearch.Visible = true;
                                this.grdvDescription.Visible = true;
                                this.blnExitGrid = false;
                                // false as the last argument sets this fill apart from every other
                                // five-argument call in the method. The layout also differs, with
                                // a fixed width of 90 for Section No and only the description
                                // filling.
                                this.rptService.J_PopulateGridView(this.grdvDescription, this.strSQL, strarray7, ref this.cmbSearch, false);
                                this.chkSelectDeselect.Checked = false;
                                this.blnExitGrid = true;
                            }
                            else
                            {
                                this.plnDetails.Visible = false;
                                this.lblGridViewTitle.Visible = false;
                                this.rbnIncrSearch.Visible = false;
                                this.rbnEmbddSearch.Visible = false;
                                this.chkSelectDeselect.Visible = false;
                                this.lblSearchCaption.Visible = false;
                                this.txtSearch.Visible = false;
                                this.grdvDescription.Visible = false;
                            }

                            // The BSR code combo is refilled with the same company, year, quarter
                            // and form filters as the section list, and with an extra "ALL" entry.
                            // Codes that are blank are left out. If the refill fails, the method
                            // returns false even though the section grid may already be filled.
                            this.strSQL = "SELECT DISTINCT TRN_CHALLAN.BSR_CODE,TRN_CHALLAN.BSR_CODE      FROM TRN_CHALLAN,          TRN_BASIC_INFO     WHERE TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID     AND  TRN_BASIC_INFO.COMPANY_ID  = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex)))) + "      AND  TRN_BASIC_INFO.ASST_ID     = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo2, this.cmbCombo2.SelectedIndex)))) + "     AND  TRN_BASIC_INFO.QTR         IN (" + strQuery2 + ")     AND  TRN_BASIC_INFO.FORM_NO     IN (" + strQuery1 + ")     AND  TRN_CHALLAN.BSR_CODE <>''     ORDER BY TRN_CHALLAN.BSR_CODE";
                            // The BSR code is selected twice, so both result columns carry the
                            // same value. J_PopulateComboBox receives the query and "ALL" and
                            // fills the combo through a ref parameter. A false result ends the
                            // method with false and skips the caption change below.
                            if (!this.dmlService.J_PopulateComboBox(this.strSQL, ref this.cmbComparisonCombo1, "ALL"))
                            {
                                return false;
                            }

                            // The caption is set only when cmbCombo1 is past index 2. For indexes
                            // 1 and 2 the label keeps whatever text it had before this call.
                            if ((this.cmbCombo1.SelectedIndex > 2) == true)
                            {
                                this.lblComparisonBoxTitle1.Text = "BSR Code";
                            }

                            break;
                        }
                    // This case repeats the PartyEmployeeWiseDetail checks and queries. Two
                    // differences stand out. The Party layout ends its name and PAN rows with "T"
                    // instead of "fill". The Employee query also ties MST_EMPLOYEE.COMPANY_ID to
                    // the return's company.
                    case J_Reports.DeducteeWiseQueryReport:
                        {
                            string[,] strarray8;

                            if (this.dtService.J_IsBlankDateCheck(ref this.mskFromDate, J_ShowMessage.NO))
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            if (!this.dtService.J_IsDateValid(this.mskFromDate))
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            if (this.dtService.J_IsBlankDateCheck(ref this.mskToDate, J_ShowMessage.NO))
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            if (!this.dtService.J_IsDateValid(this.mskToDate))
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            if (!this.dtService.J_IsDateGreater(ref this.mskFromDate, ref this.mskToDate, J_ShowMessage.NO))
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            if (!TdsMan.T_CheckSameFAYear(this.mskFromDate.Text, this.mskToDate.Text))
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            if (Operators.CompareString(this.cmbCombo1.Text, "", false) == 0)
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            if (this.cmbCombo1.SelectedIndex <= 0)
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            if (Operators.CompareString(this.cmbCombo2.Text, "", false) == 0)
                            {
                                this.grdvDescription.Visible = false;
                                return false;
                            }

                            // Again only the texts Party and Employee fill the grid. Any other
                            // value in cmbCombo2 reaches break and the method returns true with
                            // the grid as it was.
                            if (Operators.CompareString(this.cmbCombo2.Text, "Party", false) == 0)
                            {
                                this.strFormNoSelected = "";
                                if (this.chkBox1.Checked == true)
                                {
                                    this.strFormNoSelected = "'26Q',";
                                }

                                if (this.chkBox2.Checked == true)
                                {
                                    this.strFormNoSelected += "'27Q',";
                                }

                                if (this.chkBox3.Checked == true)
                                {
                                    this.strFormNoSelected += "'27EQ',";
                                }

                                if (Operators.CompareString(this.strFormNoSelected, "", false) == 0)
                                {
                                    this.strFormNoSelected = "'NOFORM'";
                                }

                                if (Operators.CompareString(this.cmnService.J_Right(this.strFormNoSelected, 1), ",", false) == 0)
                                {
                                    this.strFormNoSelected = this.cmnService.J_Mid(this.strFormNoSelected, 0, this.strFormNoSelected.Length - 1);
                                }

                                strarray8 = new string[,] { { "Deductee ID", "0", "", "R", "", "F", "" }, { "Deductee Name", "500", "S", "", "", "T", "T" }, { "Deductee PAN", "100", "S", "", "", "T", "T" } };
                                this.strSQL = "SELECT DISTINCT MST_DEDUCTEE.DEDUCTEE_ID,         MST_DEDUCTEE.DEDUCTEE_NAME,         MST_DEDUCTEE.DEDUCTEE_PAN   FROM   TRN_BASIC_INFO,         TRN_CHALLAN,         TRN_DEDUCTEE_DETAILS,         MST_DEDUCTEE   WHERE  TRN_BASIC_INFO.BASIC_INFO_ID        = TRN_CHALLAN.BASIC_INFO_ID   AND    TRN_CHALLAN.CHALLAN_ID              = TRN_DEDUCTEE_DETAILS.CHALLAN_ID   AND    TRN_DEDUCTEE_DETAILS.PARTY_ID       = MST_DEDUCTEE.DEDUCTEE_ID   AND    TRN_BASIC_INFO.FORM_NO IN          (" + this.strFormNoSelected + ")   AND    TRN_BASIC_INFO.COMPANY_ID           = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex)))) + "   AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + this.cmnService.J_DateOperator() + this.dtService.J_ConvertMMddyyyy(this.mskFromDate) + this.cmnService.J_DateOperator() + "   AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + this.cmnService.J_DateOperator() + this.dtService.J_ConvertMMddyyyy(this.mskToDate) + this.cmnService.J_DateOperator() + "   ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME,           MST_DEDUCTEE.DEDUCTEE_PAN";
                                this.blnExitGrid = false;
                                this.grdvDescription.Visible = true;
                                this.rptService.J_PopulateGridView(this.grdvDescription, this.strSQL, strarray8, ref this.cmbSearch, true);
                                this.chkSelectDeselect.Checked = false;
                                this.blnExitGrid = true;
                            }
                            else if (Operators.CompareString(this.cmbCombo2.Text, "Employee", false) == 0)
                            {
                                this.strFormNoSelected = "'24Q'";
                                strarray8 = new string[,] { { "Employee ID", "0", "", "R", "", "F", "" }, { "Employee Name", "500", "S", "", "", "T", "fill" }, { "Employee PAN", "100", "S", "", "", "T", "fill" } };
                                this.strSQL = "SELECT DISTINCT MST_EMPLOYEE.EMPLOYEE_ID,       MST_EMPLOYEE.EMPLOYEE_NAME,       MST_EMPLOYEE.EMPLOYEE_PAN FROM   TRN_BASIC_INFO,       TRN_CHALLAN,       TRN_DEDUCTEE_DETAILS,       MST_EMPLOYEE WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID AND    TRN_BASIC_INFO.COMPANY_ID          = MST_EMPLOYEE.COMPANY_ID AND    TRN_BASIC_INFO.FORM_NO IN         (" + this.strFormNoSelected + ") AND    TRN_BASIC_INFO.COMPANY_ID           = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex)))) + " AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + this.cmnService.J_DateOperator() + this.dtService.J_ConvertMMddyyyy(this.mskFromDate) + this.cmnService.J_DateOperator() + " AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + this.cmnService.J_DateOperator() + this.dtService.J_ConvertMMddyyyy(this.mskToDate) + this.cmnService.J_DateOperator() + " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME,         MST_EMPLOYEE.EMPLOYEE_ID";
                                this.blnExitGrid = false;
                                this.grdvDescription.Visible = true;
                                this.rptService.J_PopulateGridView(this.grdvDescription, this.strSQL, strarray8, ref this.cmbSearch, true);
                                this.chkSelectDeselect.Checked = false;
                                this.blnExitGrid = true;
                            }

                            break;
                        }
                    // The file-generation log requires cmbCombo1 to have some text but never reads
                    // its index or ItemData afterwards. The company list depends only on the
                    // checked forms and quarters.
                    case J_Reports.FileGenerationLog:
                        string[,] strarray9;

                        if (Operators.CompareString(this.cmbCombo1.Text, "", false) == 0)
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }
                        // Both checked lists must have at least one ticked item. Otherwise the
                        // grid is hidden and false is returned.
                        if (this.clbListBox1.CheckedItems.Count == 0)
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }
                        if (this.clbListBox2.CheckedItems.Count == 0)
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }
                        str1 = "";
                        str2 = "";
                        // str1 keeps only the text of the last checked item after the loop. str2
                        // collects the bracketed form numbers that the company query uses.
                        foreach (int num in this.clbListBox1.CheckedIndices)
                        {
                            str1 = this.clbListBox1.Items[num].ToString();
                            int num1 = str1.IndexOf('(');
                            int num2 = str1.IndexOf(')');
                            if ((num1 >= 0) && (num2 > num1))
                            {
                                // An item such as "Form (27Q)" adds '27Q', to str2, with any quote
                                // inside the brackets doubled. Items without a bracket pair add
                                // nothing, so str2 can stay empty even when items are checked.
                                str2 = str2 + "'" + str1.Substring(num1 + 1, num2 - num1 - 1).Replace("'", "''") + "',";
                            }
                        }
                        if (Operators.CompareString(this.cmnService.J_Right(str2, 1), ",", false) == 0)
                        {
                            str2 = this.cmnService.J_Mid(str2, 0, str2.Length - 1);
                        }

                        if (Operators.CompareString(this.cmnService.J_Right(str1, 1), ",", false) == 0)
                        {
                            str1 = this.cmnService.J_Mid(str1, 0, str1.Length - 1);
                        }

                        strQuery2 = "";
                        foreach (int num in this.clbListBox2.CheckedIndices)
                        {
                            strQuery2 = strQuery2 + "'" + this.clbListBox2.Items[num].ToString().Replace("'", "''") + "',";
                        }
                        if (Operators.CompareString(this.cmnService.J_Right(strQuery2, 1), ",", false) == 0)
                        {
                            strQuery2 = this.cmnService.J_Mid(strQuery2, 0, strQuery2.Length - 1);
                        }

                        // The four layout rows line up with COMPANY_ID, PAN_NO, COMPANY_NAME and
                        // TAN_NO in query order, and only the company name fills.
                        strarray9 = new string[,] { { "Company ID", "0", "", "R", "", "F", "" }, { "PAN", "100", "S", "", "", "T", "" }, { "Company Name", "500", "S", "", "", "T", "fill" }, { "TAN", "100", "S", "", "", "T", "" } };
                        // The log list shows the companies that have a return matching any checked
                        // quarter and form. It has no company or year filter.
                        this.strSQL = "SELECT DISTINCT MST_COMPANY.COMPANY_ID,       MST_COMPANY.PAN_NO,       MST_COMPANY.COMPANY_NAME,       MST_COMPANY.TAN_NO FROM   TRN_BASIC_INFO,       MST_COMPANY WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID AND    TRN_BASIC_INFO.QTR        IN (" + strQuery2 + ") AND    TRN_BASIC_INFO.FORM_NO    IN (" + str2 + ") ORDER BY  COMPANY_NAME";
                        this.blnExitGrid = false;
                        this.grdvDescription.Visible = true;
                        this.rptService.J_PopulateGridView(this.grdvDescription, this.strSQL, strarray9, ref this.cmbSearch, true);
                        this.chkSelectDeselect.Checked = false;
                        this.blnExitGrid = true;
                        break;
                    // Form 16 for 24Q is listed from salary rows rather than deductee rows. Like
                    // the other certificate cases, it fills grdvNewDescription.
                    case J_Reports.CertForm1624Q:
                        // Both combos must be past index 0, which appears to be a prompt entry.
                        // Otherwise printing is disabled, output switches back to screen, and
                        // false is returned.
                        if ((this.cmbCombo1.SelectedIndex > 0) & (this.cmbCombo2.SelectedIndex > 0))
                        {
                            this.grpPrint.Enabled = true;
                            // The employee-group filter is rebuilt only for edition types 8, 38,
                            // 7, 21 and 17. For other editions strQueryStringGroup keeps whatever
                            // value it had before.
                            if ((((TDSMAN.Classes.TDSMAN.T_pEditionType == 8) | (TDSMAN.Classes.TDSMAN.T_pEditionType == 38) | (TDSMAN.Classes.TDSMAN.T_pEditionType == 7)) | (TDSMAN.Classes.TDSMAN.T_pEditionType == 21)) | (TDSMAN.Classes.TDSMAN.T_pEditionType == 17))
                            {
                                if (this.cmbCombo3.SelectedIndex > 0)
                                {
                                    // strQueryStringGroup is a field that holds a ready-made AND
                                    // clause with the group's ItemData. For ItemData 5 it becomes
                                    // " AND MST_EMPLOYEE.EMPLOYEE_GROUP_ID = 5 ". A group combo
                                    // left on index 0 sets it to empty text instead.
                                    this.strQueryStringGroup = " AND MST_EMPLOYEE.EMPLOYEE_GROUP_ID = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo3, this.cmbCombo3.SelectedIndex)))) + " ";
                                }
                                else
                                {
                                    this.strQueryStringGroup = "";
                                }
                            }

                            // There are four layout rows for the four selected columns. The last
                            // row's heading reads Deductee Details, although that column holds the
                            // employee name and PAN joined by a space.
                            string[,] strarray = new string[,]
                            {
                                    { "Employee ID", "0", "", "R", "", "F", "" },
                                    { "Employee Name", "500", "S", "", "", "T", "fill" },
                                    { "Employee PAN", "100", "S", "", "", "T", "fill" },
                                    { "Deductee Details", "0", "", "", "", "F", "" }
                            };
                            // Form 16 lists come from the Q4 24Q return only. Here cmbCombo2
                            // supplies the company and cmbCombo1 the year, the reverse of the
                            // other reports. There is no DISTINCT, so an employee with several
                            // salary rows is listed once per row.
                            this.strSQL = "SELECT MST_EMPLOYEE.EMPLOYEE_ID,             MST_EMPLOYEE.EMPLOYEE_NAME,             MST_EMPLOYEE.EMPLOYEE_PAN,             MST_EMPLOYEE.EMPLOYEE_NAME + ' ' + MST_EMPLOYEE.EMPLOYEE_PAN  AS EMPLOYEE_DETAILS      FROM    TRN_BASIC_INFO,             MST_EMPLOYEE,             TRN_SALARY_DETAILS      WHERE   TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID      AND     TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID      AND     TRN_BASIC_INFO.FORM_NO           ='24Q'      AND     TRN_BASIC_INFO.QTR               ='Q4'      AND     TRN_BASIC_INFO.COMPANY_ID        = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo2, this.cmbCombo2.SelectedIndex)))) + "      AND     TRN_BASIC_INFO.ASST_ID           = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex)))) + "     ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME,             MST_EMPLOYEE.EMPLOYEE_ID";
                            this.blnExitGrid = false;
                            // This fill is not followed by clearing chkSelectDeselect, unlike Part
                            // B. Instead, txtNewSearch is made visible after blnExitGrid is
                            // restored.
                            this.rptService.J_PopulateGridView(this.grdvNewDescription, this.strSQL, strarray, ref this.cmbSearch, true, J_Reports.CertForm27D27EQ);
                            this.blnExitGrid = true;
                            this.txtNewSearch.Visible = true;
                        }
                        else
                        {
                            this.rbnScreen.Checked = true;
                            this.grpPrint.Enabled = false;
                            return false;
                        }

                        break;
                    // Part B uses the same checks, group filter and Q4 24Q salary query as the
                    // Form 16 case. It clears chkSelectDeselect after the fill and leaves
                    // txtNewSearch as it was.
                    case J_Reports.CertForm1624QPartB:
                        if ((this.cmbCombo1.SelectedIndex > 0) & (this.cmbCombo2.SelectedIndex > 0))
                        {
                            this.grpPrint.Enabled = true;
                            if ((((TDSMAN.Classes.TDSMAN.T_pEditionType == 8) | (TDSMAN.Classes.TDSMAN.T_pEditionType == 38) | (TDSMAN.Classes.TDSMAN.T_pEditionType == 7)) | (TDSMAN.Classes.TDSMAN.T_pEditionType == 21)) | (TDSMAN.Classes.TDSMAN.T_pEditionType == 17))
                            {
                                if (this.cmbCombo3.SelectedIndex > 0)
                                {
                                    this.strQueryStringGroup = " AND MST_EMPLOYEE.EMPLOYEE_GROUP_ID = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo3, this.cmbCombo3.SelectedIndex)))) + " ";
                                }
                                else
                                {
                                    this.strQueryStringGroup = "";
                                }
                            }

                            string[,] strarray = new string[,]
                            {
                                    { "Employee ID", "0", "", "R", "", "F", "" },
                                    { "Employee Name", "500", "S", "", "", "T", "fill" },
                                    { "Employee PAN", "100", "S", "", "", "T", "fill" },
                                    { "Deductee Details", "0", "", "", "", "F", "" }
                            };
                            this.strSQL = "SELECT MST_EMPLOYEE.EMPLOYEE_ID,             MST_EMPLOYEE.EMPLOYEE_NAME,             MST_EMPLOYEE.EMPLOYEE_PAN,              MST_EMPLOYEE.EMPLOYEE_NAME + ' ' + MST_EMPLOYEE.EMPLOYEE_PAN  AS EMPLOYEE_DETAILS      FROM    TRN_BASIC_INFO,             MST_EMPLOYEE,             TRN_SALARY_DETAILS      WHERE   TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID      AND     TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID      AND     TRN_BASIC_INFO.FORM_NO           ='24Q'      AND     TRN_BASIC_INFO.QTR               ='Q4'      AND     TRN_BASIC_INFO.COMPANY_ID        = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo2, this.cmbCombo2.SelectedIndex)))) + "      AND     TRN_BASIC_INFO.ASST_ID           = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex)))) + "      ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME,             MST_EMPLOYEE.EMPLOYEE_ID";
                            this.blnExitGrid = false;
                            this.rptService.J_PopulateGridView(this.grdvNewDescription, this.strSQL, strarray, ref this.cmbSearch, true, J_Reports.CertForm27D27EQ);
                            this.chkSelectDeselect.Checked = false;
                            this.blnExitGrid = true;
                        }
                        else
                        {
                            this.rbnScreen.Checked = true;
                            this.grpPrint.Enabled = false;
                            return false;
                        }

                        break;
                    // All four combos must be past index 0. On failure, the details panel and the
                    // checked-list group are hidden rather than the grid alone.
                    case J_Reports.DeducteeEntriesWithoutChallan:
                        string[,] strarray10;

                        // This test uses ||, so once one combo fails the later indexes are not
                        // read. The other cases use the non-short-circuit &, which evaluates every
                        // comparison but gives the same true or false result.
                        if (!(this.cmbCombo1.SelectedIndex > 0) || !(this.cmbCombo2.SelectedIndex > 0) || !(this.cmbCombo3.SelectedIndex > 0) || !(this.cmbCombo4.SelectedIndex > 0))
                        {
                            this.plnDetails.Visible = false;
                            this.grpCheckedListBox1.Visible = false;
                            return false;
                        }
                        // The arguments here come in a different order from the certificate
                        // branches: company from cmbCombo2, quarter text from cmbCombo4, year from
                        // cmbCombo1, and the form number mapped from the first three characters of
                        // cmbCombo3. Substring(0, 3) throws if that text is shorter than three
                        // characters.
                        this.lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(this.dmlService.J_pCommand, Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo2, this.cmbCombo2.SelectedIndex))), this.cmbCombo4.Text, Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex))), TdsMan.GetFormNoIT1961(this.cmbCombo3.Text.Substring(0, 3)));
                        // A result of 0 means no return matches the selection. The panel is hidden
                        // and nothing is listed.
                        if (this.lngBasicInfoID == 0L)
                        {
                            this.plnDetails.Visible = false;
                            this.grpCheckedListBox1.Visible = false;
                            return false;
                        }
                        // The grid is built only when at least one deductee row of this return has
                        // CHALLAN_ID = 0, meaning it is not linked to a challan.
                        if (Conversions.ToInteger(this.dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID =" + Conversions.ToString(this.lngBasicInfoID) + " AND CHALLAN_ID = 0")) == 0)
                        {
                            this.plnDetails.Visible = false;
                            this.grpCheckedListBox1.Visible = false;
                            return false;
                        }
                        // The three layout rows follow MMYYYY, MON_YYYY and the empty third column
                        // that the query selects, in that order.
                        strarray10 = new string[,] { { "MonthYear", "0", "", "", "", "F", "" }, { "Months", "500", "S", "", "", "T", "fill" }, { "", "0", "S", "", "", "T", "fill" } };
                        // Each month with unlinked entries appears once. The hidden key is the
                        // MMYYYY form of the payment date, and the shown text is the month name
                        // plus the year. Rows are sorted by the MMYYYY string, so within one year
                        // the months come out in calendar order.
                        this.strSQL = " SELECT DISTINCT " + this.cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatMMYYYY) + "   AS MMYYYY,         " + this.cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatMMM) + " + '  ' + " + this.cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatYYYY) + " AS MON_YYYY, ''   FROM   TRN_DEDUCTEE_DETAILS  WHERE  BASIC_INFO_ID = " + Conversions.ToString(this.lngBasicInfoID) + "  AND    CHALLAN_ID    = 0  ORDER BY " + this.cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatMMYYYY);
                        // The panel and all its search controls are shown together, as in the
                        // section branches of the challan reports.
                        this.plnDetails.Visible = true;
                        this.lblGridViewTitle.Visible = true;
                        this.rbnIncrSearch.Visible = true;
                        this.rbnEmbddSearch.Visible = true;
                        this.chkSelectDeselect.Visible = true;
                        this.lblSearchCaption.Visible = true;
                        this.txtSearch.Visible = true;
                        this.grdvDescription.Visible = true;
                        this.blnExitGrid = false;
                        // This fill uses the three-argument call, without cmbSearch or the
                        // trailing flag that the other fills pass.
                        this.rptService.J_PopulateGridView(this.grdvDescription, this.strSQL, strarray10);
                        this.chkSelectDeselect.Checked = false;
                        this.blnExitGrid = true;
                        break;
                    // No SelectedIndex checks guard this case. The company and year come from the
                    // ItemData of cmbCombo1 and cmbCombo2, the quarter from cmbCombo4's text, and
                    // the form from cmbCombo3's selected item, so a missing choice is not turned
                    // away by a check here.
                    case J_Reports.QuarterWiseReport:
                        {
                            // The form number comes from the Value of the selected ComboBoxItem,
                            // not from the shown text. The cast fails if nothing is selected, and
                            // the catch block reports the error.
                            Classes.ComboBoxItem selectedItem2 = (Classes.ComboBoxItem)this.cmbCombo3.SelectedItem;
                            str1 = selectedItem2.Value.ToString();
                            // rbnSort3 lists parties of the chosen form and quarter from deductee
                            // detail rows, and rbnSort4 lists employees from Q4 24Q salary rows.
                            // With neither checked, nothing is filled and the method returns true.
                            if (this.rbnSort3.Checked)
                            {
                                string[,] strarray100 = new string[,]{
                                    { "Party ID", "0", "", "R", "", "F", "" },
                                    { "Party Name", "500", "S", "", "", "T", "fill" },
                                    { "Party PAN", "100", "S", "", "", "T", "fill" }
                                };

                                string strTableName = "";

                                // Only 24Q reads from the employee tables. Every other form reads
                                // from the deductee tables, and the same name is used to build the
                                // table and column names.
                                if (Operators.CompareString(str1, "24Q", false) == 0)
                                {
                                    strTableName = "EMPLOYEE";
                                }
                                else
                                {
                                    strTableName = "DEDUCTEE";
                                }

                                // With str1 equal to 24Q, the query selects
                                // MST_EMPLOYEE.EMPLOYEE_ID, EMPLOYEE_NAME and EMPLOYEE_PAN and
                                // joins TRN_DEDUCTEE_DETAILS.PARTY_ID to MST_EMPLOYEE.EMPLOYEE_ID.
                                // Any other form yields the same text with DEDUCTEE in every
                                // place.
                                this.strSQL = "SELECT DISTINCT MST_" + strTableName + "." + strTableName + "_ID,             MST_" + strTableName + "." + strTableName + "_NAME,             MST_" + strTableName + "." + strTableName + "_PAN      FROM    TRN_BASIC_INFO,             MST_" + strTableName + ",             TRN_DEDUCTEE_DETAILS      WHERE   TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID      AND     TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_" + strTableName + "." + strTableName + "_ID      AND     TRN_BASIC_INFO.FORM_NO             ='" + str1.Replace("'", "''") + "'      AND     TRN_BASIC_INFO.QTR                 ='" + this.cmbCombo4.Text.Replace("'", "''") + "'      AND     TRN_BASIC_INFO.COMPANY_ID          = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex)))) + "      AND     TRN_BASIC_INFO.ASST_ID             = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo2, this.cmbCombo2.SelectedIndex)))) + "      ORDER BY MST_" + strTableName + "." + strTableName + "_NAME,             MST_" + strTableName + "." + strTableName + "_ID";
                                this.blnExitGrid = false;
                                this.rptService.J_PopulateGridView(this.grdvDescription, this.strSQL, strarray100, ref this.cmbSearch, true);
                                // Setting Checked to false before true makes sure the change event
                                // fires even if the box was already ticked. With blnExitGrid still
                                // false, the handlers can tell a programmatic refill from a user
                                // click, and every listed row starts out selected.
                                this.chkSelectDeselect.Checked = false;
                                this.chkSelectDeselect.Checked = true;
                                this.blnExitGrid = true;
                            }
                            else if (this.rbnSort4.Checked)
                            {
                                string[,] strarray11 = new string[,]
                                {
                                        { "Employee ID", "0", "", "R", "", "F", "" },
                                        { "Employee Name", "500", "S", "", "", "T", "fill" },
                                        { "Employee PAN", "100", "S", "", "", "T", "fill" }
                                };
                                // This employee list ignores the form in cmbCombo3 and the quarter
                                // in cmbCombo4 and always reads the Q4 24Q return. It has no
                                // DISTINCT, so it gives one row per matching salary detail row.
                                this.strSQL = "SELECT MST_EMPLOYEE.EMPLOYEE_ID,             MST_EMPLOYEE.EMPLOYEE_NAME,             MST_EMPLOYEE.EMPLOYEE_PAN      FROM    TRN_BASIC_INFO,             MST_EMPLOYEE,             TRN_SALARY_DETAILS      WHERE   TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID      AND     TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID      AND     TRN_BASIC_INFO.FORM_NO           ='24Q'      AND     TRN_BASIC_INFO.QTR               ='Q4'      AND     TRN_BASIC_INFO.COMPANY_ID        = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex))))
                                    + "      AND     TRN_BASIC_INFO.ASST_ID           = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo2, this.cmbCombo2.SelectedIndex))))
                                    + "      ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME,             MST_EMPLOYEE.EMPLOYEE_ID";
                                this.blnExitGrid = false;
                                this.rptService.J_PopulateGridView(this.grdvDescription, this.strSQL, strarray11, ref this.cmbSearch, true);
                                this.chkSelectDeselect.Checked = false;
                                this.chkSelectDeselect.Checked = true;
                                this.blnExitGrid = true;
                            }

                            break;
                        }
                    // The e-mail log report runs the same five date checks as the detail report
                    // but no financial-year check, so its range may cross from one year into the
                    // next.
                    case J_Reports.EmailDetailReport:
                        if (this.dtService.J_IsBlankDateCheck(ref this.mskFromDate, J_ShowMessage.NO))
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }

                        if (!this.dtService.J_IsDateValid(this.mskFromDate))
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }

                        if (this.dtService.J_IsBlankDateCheck(ref this.mskToDate, J_ShowMessage.NO))
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }

                        if (!this.dtService.J_IsDateValid(this.mskToDate))
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }

                        if (!this.dtService.J_IsDateGreater(ref this.mskFromDate, ref this.mskToDate, J_ShowMessage.NO))
                        {
                            this.grdvDescription.Visible = false;
                            return false;
                        }

                        // A company must be chosen. cmbCombo2 only needs to have some item
                        // selected, because its Value gives the form number.
                        if ((this.cmbCombo1.SelectedIndex > 0) & (this.cmbCombo2.SelectedIndex >= 0))
                        {
                            // SelectedIndex is at least 0 here, so an item is selected. Its Value
                            // supplies the form number that is compared with
                            // TRN_BASIC_INFO.FORM_NO.
                            Classes.ComboBoxItem selectedItem = (Classes.ComboBoxItem)this.cmbCombo2.SelectedItem;
                            string str = selectedItem.Value.ToString();
                            // The three layout rows follow the log ID, the send date-time and the
                            // certificate description. The date column's type entry is "d" where
                            // the other text columns use "S".
                            string[,] strarray = new string[,]
                            {
                                    {
                                        "EMAIL_HEADER_LOG_ID ",
                                        "0",
                                        "",
                                        "R",
                                        "",
                                        "F",
                                        ""
                                    },
                                    {
                                        "Date",
                                        "100",
                                        "d",
                                        "",
                                        "",
                                        "T",
                                        "fill"
                                    },
                                    {
                                        "Type",
                                        "500",
                                        "S",
                                        "",
                                        "",
                                        "T",
                                        "fill"
                                    }
                            };

                            // Logs are shown newest first. The send time is a date-time, so the
                            // end bound is the start of the day after the To date, which keeps
                            // mails sent during the last day.
                            this.strSQL = "SELECT DISTINCT TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID,             TRN_EMAIL_HEADER_LOG.EMAIL_SEND_DATETIME,             MST_EMAIL_CERTIFICATES.CERTIFICATE_DESC      FROM    TRN_EMAIL_HEADER_LOG,             TRN_EMAIL_DETAIL_LOG,             MST_EMAIL_CERTIFICATES,              TRN_BASIC_INFO      WHERE   TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID = TRN_EMAIL_DETAIL_LOG.EMAIL_HEADER_LOG_ID      AND     TRN_EMAIL_HEADER_LOG.EMAIL_CERTIFICATE_ID = MST_EMAIL_CERTIFICATES.EMAIL_CERTIFICATE_ID      AND     TRN_EMAIL_HEADER_LOG.BASIC_INFO_ID        = TRN_BASIC_INFO.BASIC_INFO_ID      AND     TRN_BASIC_INFO.FORM_NO           ='" + str.Replace("'", "''") + "'      AND     TRN_BASIC_INFO.COMPANY_ID        = " + Conversions.ToString(Conversions.ToInteger(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)this.cmbCombo1, this.cmbCombo1.SelectedIndex)))) + "      AND     TRN_EMAIL_HEADER_LOG.EMAIL_SEND_DATETIME >= " + this.cmnService.J_DateOperator() + this.dtService.J_ConvertMMddyyyy(this.mskFromDate) + this.cmnService.J_DateOperator() + "      AND     TRN_EMAIL_HEADER_LOG.EMAIL_SEND_DATETIME < " + this.cmnService.J_DateOperator() + DateTime.ParseExact(this.dtService.J_ConvertMMddyyyy(this.mskToDate), "MM/dd/yyyy", CultureInfo.InvariantCulture).AddDays(1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + this.cmnService.J_DateOperator() + "   ORDER BY TRN_EMAIL_HEADER_LOG.EMAIL_SEND_DATETIME DESC";
                            // The To date is converted to MM/dd/yyyy text, parsed back with the
                            // invariant culture, moved forward one day and formatted again. A To
                            // date on the 31st of a month therefore becomes the 1st of the next
                            // month, or of the next year after December. If the converted text
                            // does not parse, ParseExact throws and the catch block reports it.
                            this.blnExitGrid = false;
                            this.rptService.J_PopulateGridView(this.grdvDescription, this.strSQL, strarray, ref this.cmbSearch, true);
                            this.chkSelectDeselect.Checked = false;
                            this.chkSelectDeselect.Checked = true;
                            this.blnExitGrid = true;
                        }
                        else
                        {
                            // A missing company or form choice resets printing instead of hiding
                            // grdvDescription. The date failures above leave grpPrint alone.
                            this.rbnScreen.Checked = true;
                            this.grpPrint.Enabled = false;
                            return false;
                        }

                        break;
                    // Report kinds without a case fill nothing and still return true.
                    default:
                        break;
                }
                // true means the selection was accepted. It does not mean any rows were found.
                return true;
            }
            catch (Exception exception1)
            {
                // Any exception, including failed conversions and casts, is shown to the user, the
                // VB error state is cleared, and false is returned.
                ProjectData.SetProjectError(exception1);
                // Because the exception is caught here, callers only see false and cannot tell a
                // failed check from a database or conversion error. The user sees the message only
                // for the error.
                Exception exception = exception1;
                string message = exception.Message;
                this.cmnService.J_UserMessage(message);
                ProjectData.ClearProjectError();
            }

            // This line is reached only from the catch block; every normal path returns inside the
            // try.
            return false;
        }
    }
}
