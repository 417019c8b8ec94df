/*
 * Checks the report dialog's inputs before a report is produced. ValidateFields takes the chosen
 * J_Reports value and runs that report's checks in a fixed order, reading combos, checked lists,
 * grids, radio buttons, date masks and signature fields. The first failing check shows a message
 * through cmnService.J_UserMessage, usually moves focus to the control at fault, and returns
 * false. Passing every check, or naming a report with no case, returns true. A few cases also
 * query the database through dmlService or TdsMan, and any exception raised during a check is
 * shown by its message and turned into false.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Microsoft.VisualBasic.Compatibility.VB6;
using System;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Http;
using System.Windows.Forms;
using TDSMAN.Classes;
using MimeKit;
using MailKit.Net.Smtp;
using MailKit.Security;
using Paragraph = iTextSharp.text.Paragraph;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Returns true only when every check for enmReport passes. Within a case, the order of the
        /// checks decides which message the user sees when several fields are wrong, and which
        /// control gets focus. The same combo stands for different fields in different reports. For
        /// example, the company is cmbCombo1 in ChallanReport, cmbCombo2 in
        /// QuarterWiseChallanReport and cmbCombo3 in CertForm16A26Q. Read each check together with
        /// the message beside it before moving a field.
        /// </summary>
        public bool ValidateFields(J_Reports enmReport)
        {
            // to validate all the fields
            try
            {
                // Each case either returns false at its first failure or breaks to the shared
                // return true at the end. A J_Reports value with no case here falls straight
                // through and is treated as valid.
                switch (enmReport)
                {
                    // Listing, Master and Transaction have empty cases. They always pass and reach
                    // the final return true.
                    case J_Reports.Listing:
                        {
                            break;
                        }
                    case J_Reports.Master:
                        {
                            break;
                        }
                    case J_Reports.Transaction:
                        {
                            break;
                        }
                    // Only the selection index is tested here, with no separate blank-text check.
                    // An empty combo, with index -1, therefore gets the same "Cannot be Blank"
                    // message. Because the test is <= 0, the first list entry at index 0 is
                    // refused too.
                    case J_Reports.ReceiptNoMaster:
                        {

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Company - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }
                            break;
                        }
                    case J_Reports.Form24QSDComparisionReport:
                        {

                            // Most cases below test a combo twice. The first test is on empty
                            // Text, giving "Cannot be Blank". The second is on SelectedIndex <= 0,
                            // giving "Invalid". Text that matches no list item leaves the index at
                            // -1 and fails the second test, and so does choosing the entry at
                            // index 0. In this report the Financial Year combo (cmbCombo2) is
                            // checked before the Company combo (cmbCombo1).
                            if ((cmbCombo2.Text == ""))
                            {
                                cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo2.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Financial Year - Invalid");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo1.Text == ""))
                            {
                                cmnService.J_UserMessage("Company - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Company - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }
                            break;
                        }
                    case J_Reports.CertForm16A26Q:
                        {

                            // Form 16A cert checks run in this order: Financial Year in cmbCombo1,
                            // Quarter in cmbCombo2, Company in cmbCombo3, at least one deductee,
                            // then the signature when exporting. The quarter has only a blank-text
                            // check, so any non-empty text there passes, even text that is not in
                            // the list.
                            if ((cmbCombo1.Text == ""))
                            {
                                cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Financial Year - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo2.Text == ""))
                            {
                                cmnService.J_UserMessage("Quarter - Cannot be Blank");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo3.Text == ""))
                            {
                                cmnService.J_UserMessage("Company - Cannot be Blank");
                                cmbCombo3.Select();
                                return false;
                            }

                            if ((cmbCombo3.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Company - Invalid");
                                cmbCombo3.Select();
                                return false;
                            }

                            // An empty string from J_GenerateDataGridViewSelectedId on
                            // grdvNewDescription is taken as no deductee selected. Focus then goes
                            // to the select/deselect checkbox, not to the grid.
                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Deductee");
                                chkSelectDeselect.Select();
                                return false;
                            }

                            // The signature checks apply only when both rbnExport and rbnSort1 are
                            // checked. Any other output or sort choice skips them, and the case
                            // passes once the deductee check is met.
                            if ((rbnExport.Checked == true))
                            {
                                if ((rbnSort1.Checked == true))
                                {
                                    // This blank test looks at the untrimmed path. A path made
                                    // only of spaces gets past it, and it then reaches the
                                    // password check as an empty string after Trim.
                                    if ((txtSignaturePath.Text == ""))
                                    {
                                        cmnService.J_UserMessage("Please select the signature path.");
                                        btnSignaturePath.Select();
                                        return false;
                                    }
                                    // TdsMan.VERIFY_DIGITAL_SIGNATURE_PASSOWRD gets the trimmed
                                    // path and password. A false result stops validation, and the
                                    // password box gets focus so the user can retype it.
                                    if (!TdsMan.VERIFY_DIGITAL_SIGNATURE_PASSOWRD(txtSignaturePath.Text.Trim(), txtSignaturePassword.Text.Trim()))
                                    {
                                        cmnService.J_UserMessage("Wrong digital signature password");
                                        txtSignaturePassword.Select();
                                        return false;
                                    }
                                }
                            }
                            break;
                        }
                    // This case runs the same sequence as CertForm16A26Q, with the same controls,
                    // grid and messages. The same holds for CertForm27D27EQ. A change to the
                    // checks of one of these cert cases has to be repeated in each of them.
                    case J_Reports.CertForm16A27Q:
                        {
                            if ((cmbCombo1.Text == ""))
                            {
                                cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Financial Year - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo2.Text == ""))
                            {
                                cmnService.J_UserMessage("Quarter - Cannot be Blank");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo3.Text == ""))
                            {
                                cmnService.J_UserMessage("Company - Cannot be Blank");
                                cmbCombo3.Select();
                                return false;
                            }

                            if ((cmbCombo3.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Company - Invalid");
                                cmbCombo3.Select();
                                return false;
                            }

                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Deductee");
                                chkSelectDeselect.Select();
                                return false;
                            }

                            if ((rbnExport.Checked == true))
                            {
                                if ((rbnSort1.Checked == true))
                                {
                                    if ((txtSignaturePath.Text == ""))
                                    {
                                        cmnService.J_UserMessage("Please select the signature path.");
                                        btnSignaturePath.Select();
                                        return false;
                                    }
                                    if (!TdsMan.VERIFY_DIGITAL_SIGNATURE_PASSOWRD(txtSignaturePath.Text.Trim(), txtSignaturePassword.Text.Trim()))
                                    {
                                        cmnService.J_UserMessage("Wrong digital signature password");
                                        txtSignaturePassword.Select();
                                        return false;
                                    }
                                }
                            }
                            break;
                        }
                    // Identical to the two Form 16A cert cases above. The year is in cmbCombo1,
                    // the quarter in cmbCombo2 (blank check only) and the company in cmbCombo3.
                    // grdvNewDescription must have a selection, and the signature is checked when
                    // exporting with rbnSort1.
                    case J_Reports.CertForm27D27EQ:
                        {
                            if ((cmbCombo1.Text == ""))
                            {
                                cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Financial Year - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo2.Text == ""))
                            {
                                cmnService.J_UserMessage("Quarter - Cannot be Blank");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo3.Text == ""))
                            {
                                cmnService.J_UserMessage("Company - Cannot be Blank");
                                cmbCombo3.Select();
                                return false;
                            }

                            if ((cmbCombo3.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Company - Invalid");
                                cmbCombo3.Select();
                                return false;
                            }

                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Deductee");
                                chkSelectDeselect.Select();
                                return false;
                            }

                            if ((rbnExport.Checked == true))
                            {
                                if ((rbnSort1.Checked == true))
                                {
                                    if ((txtSignaturePath.Text == ""))
                                    {
                                        cmnService.J_UserMessage("Please select the signature path.");
                                        btnSignaturePath.Select();
                                        return false;
                                    }
                                    if (!TdsMan.VERIFY_DIGITAL_SIGNATURE_PASSOWRD(txtSignaturePath.Text.Trim(), txtSignaturePassword.Text.Trim()))
                                    {
                                        cmnService.J_UserMessage("Wrong digital signature password");
                                        txtSignaturePassword.Select();
                                        return false;
                                    }
                                }
                            }
                            break;
                        }
                    // Only a deductee selection is required here. It is read from grdvDescription,
                    // a different grid from the grdvNewDescription used by the cert cases.
                    case J_Reports.PartyEmployeeWiseDetail:
                        {
                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Deductee");
                                chkSelectDeselect.Select();
                                return false;
                            }
                            break;
                        }
                    // A deductee selection is required first. After that the period range is
                    // checked in a way that depends on the sort radio button. With rbnSort1 the
                    // range is in months, and with rbnSort2 it is in quarters. With neither
                    // checked, no range check is made.
                    case J_Reports.PartyEmployeeWiseSummary:
                        {
                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Deductee");
                                chkSelectDeselect.Select();
                                return false;
                            }

                            // With rbnSort1, cmbCombo3 and cmbCombo4 hold the start and end month.
                            // Both must be non-empty before their order is compared.
                            if (rbnSort1.Checked == true)
                            {
                                if ((cmbCombo3.Text == ""))
                                {
                                    cmnService.J_UserMessage("FROM MONTH - Cannot be Blank");
                                    cmbCombo3.Select();
                                    return false;
                                }

                                if ((cmbCombo4.Text == ""))
                                {
                                    cmnService.J_UserMessage("TO MONTH - Cannot be Blank");
                                    cmbCombo4.Select();
                                    return false;
                                }

                                // Each month combo's ItemData, read through Support.GetItemData
                                // for its selected index, is used as MONTH_ID to fetch MONTH_ORDER
                                // from MST_MONTH. The two orders are compared instead of the ids,
                                // so the ordering follows the table. For example, orders 10 and 3
                                // for the start and end months make the start greater, and
                                // validation fails with focus on cmbCombo4.
                                if (Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT MONTH_ORDER FROM MST_MONTH WHERE MONTH_ID = " + Convert.ToInt32(Support.GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)))) > Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT MONTH_ORDER FROM MST_MONTH WHERE MONTH_ID = " + Convert.ToInt32(Support.GetItemData(cmbCombo4, cmbCombo4.SelectedIndex)))))
                                {
                                    cmnService.J_UserMessage("TO MONTH cannot be greater than FROM MONTH");
                                    cmbCombo4.Select();
                                    return false;
                                }
                            }
                            else if ((rbnSort2.Checked == true))
                            {
                                // With rbnSort2 the same two combos hold the start and end
                                // quarter. They are again checked for blank text before their
                                // order is compared.
                                if ((cmbCombo3.Text == ""))
                                {
                                    cmnService.J_UserMessage("FROM QUARTER - Cannot be Blank");
                                    cmbCombo3.Select();
                                    return false;
                                }

                                if ((cmbCombo4.Text == ""))
                                {
                                    cmnService.J_UserMessage("TO QUARTER - Cannot be Blank");
                                    cmbCombo4.Select();
                                    return false;
                                }

                                // The strings J_Right returns for one character of each quarter
                                // combo's text are converted to Int16 and compared. For example,
                                // values 3 and 1 fail, while 1 and 3 pass. If either string is not
                                // a number, Convert.ToInt16 throws, and the outer catch shows the
                                // exception message and returns false.
                                if (Convert.ToInt16(cmnService.J_Right(cmbCombo3.Text, 1)) > Convert.ToInt16(cmnService.J_Right(cmbCombo4.Text, 1)))
                                {
                                    cmnService.J_UserMessage("TO QUARTER cannot be greater than FROM QUARTER");
                                    cmbCombo4.Select();
                                    return false;
                                }
                            }
                            break;
                        }
                    case J_Reports.ChallanReport:
                        {

                            // ChallanReport checks Company in cmbCombo1, then Financial Year in
                            // cmbCombo2, then Challan Type in cmbCombo3 (blank check only). It
                            // then requires at least one checked item in each of the two checked
                            // lists. Section numbers in the grid are required only for some years.
                            if ((cmbCombo1.Text == ""))
                            {
                                cmnService.J_UserMessage("Company - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Company - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo2.Text == ""))
                            {
                                cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo2.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Financial Year - Invalid");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo3.Text == ""))
                            {
                                cmnService.J_UserMessage("Challan Type - Cannot be Blank");
                                cmbCombo3.Select();
                                return false;
                            }

                            // Focus is used here for the checked list box where the combo checks
                            // use Select. Either way the list receives input focus.
                            if ((clbListBox1.CheckedItems.Count <= 0))
                            {
                                cmnService.J_UserMessage("Form - Cannot be Blank");
                                clbListBox1.Focus();
                                return false;
                            }

                            if (clbListBox2.CheckedItems.Count <= 0)
                            {
                                cmnService.J_UserMessage("Qtr - Cannot be Blank");
                                // Instead of focusing the quarter list, this selects its first
                                // item, which makes that list active. Setting SelectedIndex to 0
                                // on an empty list throws, and that exception ends in the outer
                                // catch.
                                clbListBox2.SelectedIndex = 0;
                                return false;
                            }

                            // The year combo already passed the SelectedIndex <= 0 test above, so
                            // this guard always holds at this point. The year's ItemData decides
                            // whether section numbers are needed. Below 9, for example 8,
                            // grdvDescription must have a selection. At 9 or above the grid check
                            // is skipped.
                            if ((cmbCombo2.SelectedIndex > 0))
                            {
                                if (Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) < 9)
                                {
                                    if ((cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == ""))
                                    {
                                        cmnService.J_UserMessage("Select at least one Section No.");
                                        chkSelectDeselect.Select();
                                        return false;
                                    }
                                }
                            }
                            break;
                        }
                    case J_Reports.ChallanWiseQueryReport:
                        {

                            // ChallanWiseQueryReport repeats the ChallanReport checks exactly.
                            // This covers the same controls and messages, including the ItemData
                            // below 9 rule for the section grid.
                            if ((cmbCombo1.Text == ""))
                            {
                                cmnService.J_UserMessage("Company - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Company - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo2.Text == ""))
                            {
                                cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo2.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Financial Year - Invalid");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo3.Text == ""))
                            {
                                cmnService.J_UserMessage("Challan Type - Cannot be Blank");
                                cmbCombo3.Select();
                                return false;
                            }

                            if ((clbListBox1.CheckedItems.Count <= 0))
                            {
                                cmnService.J_UserMessage("Form - Cannot be Blank");
                                clbListBox1.Focus();
                                return false;
                            }

                            if ((clbListBox2.CheckedItems.Count <= 0))
                            {
                                cmnService.J_UserMessage("Qtr - Cannot be Blank");
                                clbListBox2.SelectedIndex = 0;
                                return false;
                            }

                            if ((cmbCombo2.SelectedIndex > 0))
                            {
                                if (Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) < 9)
                                {
                                    if ((cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == ""))
                                    {
                                        cmnService.J_UserMessage("Select at least one Section No.");
                                        chkSelectDeselect.Select();
                                        return false;
                                    }
                                }
                            }
                            break;
                        }
                    case J_Reports.QuarterWiseChallanReport:
                        {

                            // QuarterWiseChallanReport puts Financial Year in cmbCombo1 and
                            // Company in cmbCombo2. QuarterWiseReport uses the reverse order. Form
                            // No. in cmbCombo3 and Quarter in cmbCombo4 get blank-text checks
                            // only.
                            if ((cmbCombo1.Text == ""))
                            {
                                cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Financial Year - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo2.Text == ""))
                            {
                                cmnService.J_UserMessage("Company - Cannot be Blank");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo2.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Company - Invalid");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo3.Text == ""))
                            {
                                cmnService.J_UserMessage("Form No. - Cannot be Blank");
                                cmbCombo3.Select();
                                return false;
                            }

                            if ((cmbCombo4.Text == ""))
                            {
                                cmnService.J_UserMessage("Quarter - Cannot be Blank");
                                cmbCombo4.Select();
                                return false;
                            }
                            break;
                        }
                    case J_Reports.QuarterWiseDeducteeReport:
                        {

                            // QuarterWiseDeducteeReport uses the same control layout and checks as
                            // QuarterWiseChallanReport, with no grid requirement.
                            if ((cmbCombo1.Text == ""))
                            {
                                cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Financial Year - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo2.Text == ""))
                            {
                                cmnService.J_UserMessage("Company - Cannot be Blank");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo2.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Company - Invalid");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo3.Text == ""))
                            {
                                cmnService.J_UserMessage("Form No. - Cannot be Blank");
                                cmbCombo3.Select();
                                return false;
                            }

                            if ((cmbCombo4.Text == ""))
                            {
                                cmnService.J_UserMessage("Quarter - Cannot be Blank");
                                cmbCombo4.Select();
                                return false;
                            }
                            break;
                        }
                    case J_Reports.QuarterWiseReport:
                        {

                            // QuarterWiseReport checks Company in cmbCombo1 and Financial Year in
                            // cmbCombo2. Form No. and Quarter follow with blank checks only. A
                            // party selection is then required for some sort options.
                            if ((cmbCombo1.Text == ""))
                            {
                                cmnService.J_UserMessage("Company - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Company - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo2.Text == ""))
                            {
                                cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo2.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Financial Year - Invalid");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo3.Text == ""))
                            {
                                cmnService.J_UserMessage("Form No. - Cannot be Blank");
                                cmbCombo3.Select();
                                return false;
                            }

                            if ((cmbCombo4.Text == ""))
                            {
                                cmnService.J_UserMessage("Quarter - Cannot be Blank");
                                cmbCombo4.Select();
                                return false;
                            }

                            // The non-short-circuit | evaluates both radio buttons, which gives
                            // the same result as || for these bool reads. If either rbnSort3 or
                            // rbnSort4 is checked, grdvDescription must have a selected party.
                            // With rbnSort1 or rbnSort2 the grid is not checked.
                            if (rbnSort3.Checked == true | rbnSort4.Checked == true)
                            {
                                if ((cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == ""))
                                {
                                    cmnService.J_UserMessage("Select at least one Party");
                                    chkSelectDeselect.Select();
                                    return false;
                                }
                            }
                            break;
                        }
                    case J_Reports.DeducteeWiseQueryReport:
                        {

                            // The section list is checked only while its group box is visible.
                            // When the group is hidden, only the deductee grid check below
                            // applies.
                            if ((grpCheckedListBox1.Visible == true))
                            {
                                string strChallan = "";
                                // Each checked item is wrapped in single quotes and followed by a
                                // comma. With items A and B checked, this builds 'A','B', and the
                                // trailing comma is then cut off with J_Mid. The string is local,
                                // and only whether it is empty affects the result.
                                foreach (int i in clbListBox1.CheckedIndices)
                                {
                                    strChallan = strChallan + "'" + clbListBox1.Items[i] + "',";
                                }
                                if ((strChallan != ""))
                                    if ((cmnService.J_Right(strChallan, 1) == ","))
                                        strChallan = cmnService.J_Mid(strChallan, 0, strChallan.Length - 1);
                                // A checked item always adds at least two quote characters. The
                                // string is therefore empty only when nothing in clbListBox1 is
                                // checked.
                                if ((strChallan == ""))
                                {
                                    cmnService.J_UserMessage("Select at least one Section No.");
                                    // Focus goes to the group box holding the list, not to the
                                    // list itself.
                                    grpCheckedListBox1.Focus();
                                    return false;
                                }
                            }

                            // The deductee grid check runs whether or not the section group was
                            // shown.
                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Deductee");
                                chkSelectDeselect.Select();
                                return false;
                            }
                            break;
                        }
                    case J_Reports.DeductionsSummary:
                        {

                            // DeductionsSummary checks Company in cmbCombo1, then Financial Year
                            // in cmbCombo2, then at least one checked form in clbListBox1.
                            if ((cmbCombo1.Text == ""))
                            {
                                cmnService.J_UserMessage("Company - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Company - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo2.Text == ""))
                            {
                                cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo2.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Financial Year - Invalid");
                                cmbCombo2.Select();
                                return false;
                            }

                            // The loop counts the checked indices one by one, so J_Count ends
                            // equal to the number of checked items. Zero means no form is chosen.
                            var J_Count = 0;
                            foreach (int i in clbListBox1.CheckedIndices)
                            {
                                J_Count = J_Count + 1;
                            }
                            if (J_Count <= 0)
                            {
                                cmnService.J_UserMessage("Forms Name - Cannot be Blank");
                                // The first list item is selected before Focus. This throws on an
                                // empty list, which the outer catch then reports.
                                clbListBox1.SelectedIndex = 0;
                                clbListBox1.Focus();
                                return false;
                            }
                            break;
                        }
                    case J_Reports.AllDeductionsSummary:
                        {

                            // AllDeductionsSummary needs only a valid Financial Year in cmbCombo1.
                            if ((cmbCombo1.Text == ""))
                            {
                                cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Financial Year - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }
                            break;
                        }
                    case J_Reports.EmloyeeList:
                        {

                            // EmloyeeList needs only a valid Company in cmbCombo1.
                            if ((cmbCombo1.Text == ""))
                            {
                                cmnService.J_UserMessage("Company - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Company - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }
                            break;
                        }
                    case J_Reports.DeducteeList:
                        {

                            // The company is optional here. An empty cmbCombo1 passes, and only
                            // non-empty text is checked against MST_COMPANY.
                            if ((cmbCombo1.Text != ""))
                            {
                                string strItem = "";
                                strItem = cmbCombo1.Text;
                                // Text longer than 12 characters loses its last 12 through J_Left
                                // before the lookup. For example, a 20-character entry is looked
                                // up by its first 8 characters. Text of 12 characters or fewer is
                                // used whole.
                                if (strItem.Length > 12)
                                    strItem = cmnService.J_Left(strItem, strItem.Length - 12);

                                // The name passes through J_ReplaceQuote before it goes inside the
                                // quoted SQL literal. Convert.ToString yields an empty string for
                                // a null or DBNull result. So when no company row matches, the
                                // text is reported as invalid, and any found COMPANY_ID passes.
                                if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(("SELECT COMPANY_ID FROM MST_COMPANY WHERE COMPANY_NAME = '" + cmnService.J_ReplaceQuote(strItem) + "'"))) is "")
                                {
                                    cmnService.J_UserMessage("Company - Invalid");
                                    cmbCombo1.Select();
                                    return false;
                                }
                            }
                            break;
                        }
                    case J_Reports.CompanyDetails:
                        {

                            // CompanyDetails needs only a valid Company in cmbCombo1.
                            if ((cmbCombo1.Text == ""))
                            {
                                cmnService.J_UserMessage("Company - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Company - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }
                            break;
                        }
                    case J_Reports.FileGenerationLog:
                        {
                            // FileGenerationLog needs at least one company selected in
                            // grdvDescription.
                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Company Name.");
                                chkSelectDeselect.Select();
                                return false;
                            }
                            break;
                        }
                    case J_Reports.CertForm1624Q:
                        {

                            // The Form 16 cert cases check Financial Year in cmbCombo1, then
                            // Company in cmbCombo2, with no quarter field. They then need at least
                            // one employee in grdvNewDescription, plus the export signature checks
                            // when rbnExport and rbnSort1 are both checked.
                            if ((cmbCombo1.Text == ""))
                            {
                                cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Financial Year - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo2.Text == ""))
                            {
                                cmnService.J_UserMessage("Company - Cannot be Blank");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo2.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Company - Invalid");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Employee");
                                chkSelectDeselect.Select();
                                return false;
                            }

                            if ((rbnExport.Checked == true))
                            {
                                if ((rbnSort1.Checked == true))
                                {
                                    if ((txtSignaturePath.Text == ""))
                                    {
                                        cmnService.J_UserMessage("Please select the signature path.");
                                        btnSignaturePath.Select();
                                        return false;
                                    }
                                    if (!TdsMan.VERIFY_DIGITAL_SIGNATURE_PASSOWRD(txtSignaturePath.Text.Trim(), txtSignaturePassword.Text.Trim()))
                                    {
                                        cmnService.J_UserMessage("Wrong digital signature password");
                                        txtSignaturePassword.Select();
                                        return false;
                                    }
                                }
                            }
                            break;
                        }
                    case J_Reports.CertForm1624QPartB:
                        {

                            // CertForm1624QPartB repeats the CertForm1624Q checks exactly, with
                            // the same controls and signature rules.
                            if ((cmbCombo1.Text == ""))
                            {
                                cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Financial Year - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo2.Text == ""))
                            {
                                cmnService.J_UserMessage("Company - Cannot be Blank");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo2.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Company - Invalid");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Employee");
                                chkSelectDeselect.Select();
                                return false;
                            }

                            if ((rbnExport.Checked == true))
                            {
                                if ((rbnSort1.Checked == true))
                                {
                                    if ((txtSignaturePath.Text == ""))
                                    {
                                        cmnService.J_UserMessage("Please select the signature path.");
                                        btnSignaturePath.Select();
                                        return false;
                                    }
                                    if (!TdsMan.VERIFY_DIGITAL_SIGNATURE_PASSOWRD(txtSignaturePath.Text.Trim(), txtSignaturePassword.Text.Trim()))
                                    {
                                        cmnService.J_UserMessage("Wrong digital signature password");
                                        txtSignaturePassword.Select();
                                        return false;
                                    }
                                }
                            }
                            break;
                        }
                    case J_Reports.CorrectionStatement:
                        {
                            // The correction cases first require a selected row in
                            // grdvDescription. The next checks read the current row, the one
                            // holding CurrentCell, not the selected rows. If there is no current
                            // cell or the cell value is null, the exception ends in the outer
                            // catch.
                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Record");
                                grdvDescription.Select();
                                return false;
                            }

                            // A TOTAL_CORRECTION value of "Cancelled" in the current row blocks
                            // this report.
                            if (grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells["TOTAL_CORRECTION"].Value.ToString() == "Cancelled")
                            {
                                cmnService.J_UserMessage("Correction Statement report not available for Cancelled Statement");
                                grdvDescription.Select();
                                return false;
                            }

                            // A count of "0" does not fail at once here, unlike CorrectionLog.
                            // UpdateTotalCorrectionBatchWise is called with the row's
                            // BATCH_HEADER_ID parsed as Int64. False gives "No corrections made",
                            // and true returns valid at once.
                            if (grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells["TOTAL_CORRECTION"].Value.ToString() == "0")
                            {
                                if (!(UpdateTotalCorrectionBatchWise(Convert.ToInt64(grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells["BATCH_HEADER_ID"].Value.ToString()))))
                                {
                                    cmnService.J_UserMessage("No corrections made");
                                    grdvDescription.Select();
                                    return false;
                                }
                                else
                                {
                                    // This early return gives the same result as breaking to the
                                    // final return true.
                                    return true;
                                }
                            }
                            break;
                        }

                    case J_Reports.CorrectionLog:
                        {
                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Record");
                                grdvDescription.Select();
                                return false;
                            }

                            // CorrectionLog uses the same current-row rules with its own message
                            // for cancelled statements.
                            if (grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells["TOTAL_CORRECTION"].Value.ToString() == "Cancelled")
                            {
                                cmnService.J_UserMessage("Correction Log report not available for Cancelled Statement");
                                grdvDescription.Select();
                                return false;
                            }

                            // A count of "0" is refused directly, with no call to
                            // UpdateTotalCorrectionBatchWise.
                            if (grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells["TOTAL_CORRECTION"].Value.ToString() == "0")
                            {
                                cmnService.J_UserMessage("No corrections made");
                                grdvDescription.Select();
                                return false;
                            }
                            break;
                        }

                    case J_Reports.CorCertForm16A26Q:
                        {
                            // CorCertForm16A26Q needs only a selected row in grdvDescription.
                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Record");
                                grdvDescription.Select();
                                return false;
                            }
                            break;
                        }
                    case J_Reports.ITRForm:
                        {

                            // ITRForm checks Company in cmbCombo1 and Financial Year in cmbCombo2,
                            // then Form No. and Quarter, with blank checks only on the last two.
                            if ((cmbCombo1.Text == ""))
                            {
                                cmnService.J_UserMessage("Company - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Company - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo2.Text == ""))
                            {
                                cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo2.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Financial Year - Invalid");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo3.Text == ""))
                            {
                                cmnService.J_UserMessage("Form No. - Cannot be Blank");
                                cmbCombo3.Select();
                                return false;
                            }

                            if ((cmbCombo4.Text == ""))
                            {
                                cmnService.J_UserMessage("Quarter - Cannot be Blank");
                                cmbCombo4.Select();
                                return false;
                            }
                            break;
                        }

                    case J_Reports.CorrectionStatementQuarterly:
                        {
                            // CorrectionStatementQuarterly blocks only a current row marked
                            // "Cancelled". A TOTAL_CORRECTION of "0" passes here.
                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Record");
                                grdvDescription.Select();
                                return false;
                            }

                            if (grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells["TOTAL_CORRECTION"].Value.ToString() == "Cancelled")
                            {
                                cmnService.J_UserMessage("Quarter wise report not available for Cancelled Statement");
                                grdvDescription.Select();
                                return false;
                            }
                            break;
                        }

                    case J_Reports.CorrectionCertForm16A26Q:
                        {
                            // For the three correction cert cases, a batch must be selected in
                            // grdvDescription1. Deductees in grdvDescription are then checked
                            // through J_GenerateDataGridViewConcateItems, which is called on this
                            // form, not on cmnService. An empty result means no deductee is
                            // chosen.
                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Batch");
                                grdvDescription1.Select();
                                return false;
                            }

                            if ((J_GenerateDataGridViewConcateItems(grdvDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Deductee");
                                chkSelectDeselect.Select();
                                return false;
                            }
                            break;
                        }

                    case J_Reports.CorrectionCertForm16A27Q:
                        {
                            // CorrectionCertForm16A27Q uses the same batch-then-deductee checks as
                            // CorrectionCertForm16A26Q.
                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Batch");
                                grdvDescription1.Select();
                                return false;
                            }

                            if ((J_GenerateDataGridViewConcateItems(grdvDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Deductee");
                                chkSelectDeselect.Select();
                                return false;
                            }
                            break;
                        }

                    case J_Reports.CorrectionCertForm27D27EQ:
                        {
                            // CorrectionCertForm27D27EQ also repeats the batch-then-deductee
                            // checks.
                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Batch");
                                grdvDescription1.Select();
                                return false;
                            }

                            if ((J_GenerateDataGridViewConcateItems(grdvDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Deductee");
                                chkSelectDeselect.Select();
                                return false;
                            }
                            break;
                        }

                    case J_Reports.ReturnReportCorrection:
                        {
                            // ReturnReportCorrection needs only a selected row in grdvDescription.
                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one Record");
                                grdvDescription.Select();
                                return false;
                            }
                            break;
                        }

                    case J_Reports.EmailSummaryReport:
                        {
                            // The two date masks are passed by ref to dtService.J_IsDateGreater
                            // with J_ShowMessage.NO. A false result is reported here with this
                            // method's own message, and focus moves to the From Date mask.
                            if (!(dtService.J_IsDateGreater(ref mskFromDate, ref mskToDate, J_ShowMessage.NO)))
                            {
                                cmnService.J_UserMessage("From Date cannot be greater than To Date");
                                mskFromDate.Select();
                                return false;

                            }
                            break;
                        }

                    case J_Reports.EmailDetailReport:
                        {
                            // EmailDetailReport needs at least one selected row in
                            // grdvDescription.
                            if ((cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == ""))
                            {
                                cmnService.J_UserMessage("Select at least one record");
                                chkSelectDeselect.Select();
                                return false;
                            }
                            break;
                        }

                    case J_Reports.DeducteeEntriesWithoutChallan:
                        {
                            // DeducteeEntriesWithoutChallan checks Company in cmbCombo1, Financial
                            // Year in cmbCombo2, Forms Name in cmbCombo3 and Quarter in cmbCombo4.
                            // It then asks the database whether any deductee rows lack a challan.
                            if ((cmbCombo1.Text == ""))
                            {
                                cmnService.J_UserMessage("Company - Cannot be Blank");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo1.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Company - Invalid");
                                cmbCombo1.Select();
                                return false;
                            }

                            if ((cmbCombo2.Text == ""))
                            {
                                cmnService.J_UserMessage("Financial Year - Cannot be Blank");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo2.SelectedIndex <= 0))
                            {
                                cmnService.J_UserMessage("Financial Year - Invalid");
                                cmbCombo2.Select();
                                return false;
                            }

                            if ((cmbCombo3.Text == ""))
                            {
                                cmnService.J_UserMessage("Forms Name - Cannot be Blank");
                                cmbCombo3.Select();
                                return false;
                            }

                            if ((cmbCombo4.Text == ""))
                            {
                                cmnService.J_UserMessage("Quarter - Cannot be Blank");
                                cmbCombo4.Select();
                                return false;
                            }

                            // TdsMan.T_ReturnBasicInfoId is called with the year and company
                            // ItemData, the quarter text, and a form number from
                            // TdsMan.GetFormNoIT1961 applied to the first three characters of
                            // cmbCombo3. The returned id selects TRN_DEDUCTEE_DETAILS rows with
                            // CHALLAN_ID = 0. Forms Name text shorter than three characters makes
                            // Substring throw, which ends in the outer catch.
                            if (Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID =" + TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)), cmbCombo4.Text, Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)), TdsMan.GetFormNoIT1961(cmbCombo3.Text.Substring(0, 3))) + " AND CHALLAN_ID = 0")) > 0)
                            {
                                // Only when at least one such row exists must a record be selected
                                // in grdvDescription.
                                if ((cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == ""))
                                {
                                    cmnService.J_UserMessage("Select at least one record");
                                    chkSelectDeselect.Select();
                                    return false;
                                }
                            }
                            else
                            {
                                // A count of zero fails the whole check with focus on the company
                                // combo, whether or not anything is selected in the grid.
                                cmnService.J_UserMessage("Deductees not found!");
                                cmbCombo1.Select();
                                return false;
                            }
                            break;
                        }
                }
                // Reached after a case breaks with all its checks passed, or when enmReport has no
                // case.
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from the database calls, the number conversions, missing grid cells
                // or list index changes are shown by their message. The method then reports the
                // input as invalid instead of letting the exception propagate.
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }
    }
}
