using System;
using System.Drawing;
using System.Windows.Forms;
using TDSMAN.Classes;
using TDSMAN.FormGen;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn
    {
        /// <summary>
        /// Validates the visible panel before its action runs; the panel is chosen by lblMode
        /// (search or not) and lblSearchMode (which panel). Returns true only when every applicable
        /// rule passes. Each failure shows one message, focuses the offending control and returns
        /// false at once, so later rules are never reached. A Yes/No prompt answered No also
        /// returns false.
        /// </summary>
        private bool ValidateFields()
        {
            // Any exception thrown inside is shown to the user as its message and turns into a
            // false result. That includes number conversion of non-numeric amount text and
            // Substring on a short or empty combo text, so the save is refused rather than the
            // form failing.
            try
            {
                // In search mode only the search criteria are checked. Record rules apply only
                // outside search mode.
                if (lblMode.Text == "Searching Mode")
                {
                    if (lblSearchMode.Text == "Challan Details")
                    {
                        // When the search group is hidden there are no criteria to check, so the
                        // search is let through.
                        if (!grpSearch.Visible)
                        {
                            return true;
                        }
                        else if (grpSearch.Visible)
                        {
                            // With no deposit date, at least one of the other four criteria must
                            // be given. A search with no criteria at all is refused.
                            if (dtService.J_IsBlankDateCheck(ref mskDepositDateSearch, J_ShowMessage.NO))
                            {
                                if (txtSlNoSearch.Text.Trim() == "" && cmbSectionNoSearch.SelectedIndex <= 0 && txtChallanNoSearch.Text.Trim() == "" && txtTransferVoucherNoSearch.Text.Trim() == "")
                                {
                                    cmnService.J_UserMessage("Please enter the searching value");
                                    txtSlNoSearch.Select();
                                    return false;
                                }
                            }
                            // A deposit date that is only partly typed is not blank, so it must
                            // still form a valid date.
                            if (!dtService.J_IsBlankDateCheck(ref mskDepositDateSearch, J_ShowMessage.NO))
                            {
                                if (!dtService.J_IsDateValid(mskDepositDateSearch))
                                {
                                    cmnService.J_UserMessage("Enter valid Deposit Date to Search");
                                    mskDepositDateSearch.Select();
                                    return false;
                                }
                            }
                        }
                        return true;
                    }
                    else if (lblSearchMode.Text == "Deductee Details")
                    {
                        if (!grpSearchDeductee.Visible)
                        {
                            return true;
                        }
                        else if (grpSearchDeductee.Visible)
                        {
                            // This follows the challan search above: with no date at least one
                            // criterion is needed, and any date that is entered must be valid.
                            if (dtService.J_IsBlankDateCheck(ref mskDateSearch, J_ShowMessage.NO))
                            {
                                if (txtSlNoDSearch.Text.Trim() == "" && txtPANSearch.Text.Trim() == "" && txtDeducteeNameSearch.Text.Trim() == "" && txtRefernceNoSearch.Text.Trim() == "")
                                {
                                    cmnService.J_UserMessage("Please enter the searching value");
                                    txtSlNoDSearch.Select();
                                    return false;
                                }
                            }
                            if (!dtService.J_IsBlankDateCheck(ref mskDateSearch, J_ShowMessage.NO))
                            {
                                if (!dtService.J_IsDateValid(mskDateSearch))
                                {
                                    cmnService.J_UserMessage("Incorrect Format of the Date to Search");
                                    mskDateSearch.Select();
                                    return false;
                                }
                            }
                        }
                        return true;
                    }
                    else
                    {
                        // Any other panel in search mode has nothing to check.
                        return true;
                    }
                }
                else
                {
                    // Basic Information has no rules here.
                    if (lblSearchMode.Text == "Basic Information")
                    {
                        return true;
                    }
                    else if (lblSearchMode.Text == "Challan Details")
                    {
                        if (txtChallanSrlNo.Text.Trim() == "")
                        {
                            cmnService.J_UserMessage("Record can not be Saved without Serial No.");
                            txtChallanSrlNo.Select();
                            return false;
                        }
                        // The item data on the financial-year combo is a year index. All of the "<
                        // n" and ">= n" rules below compare against it, and the messages next to
                        // them give the financial year each threshold refers to. Section is
                        // required only for year indexes below 9.
                        if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 9)
                        {
                            if (cmbSection.SelectedIndex <= 0)
                            {
                                cmnService.J_UserMessage("Section - Cannot be Blank");
                                cmbSection.Select();
                                return false;
                            }
                        }


                        // J_IsBlankDateCheck shows the given message itself when the date is
                        // blank, so only the return is needed here.
                        if (dtService.J_IsBlankDateCheck(ref mskDateOfPayment, "Payment Date - Cannot be Blank"))
                        {
                            return false;
                        }
                        if (dtService.J_IsDateValid(mskDateOfPayment) == false)
                        {
                            cmnService.J_UserMessage("Incorrect Format of the Date of Payment");
                            mskDateOfPayment.Select();
                            return false;
                        }

                        // Book entry means a transfer voucher. Its date must be the last day of
                        // its month; for example a payment on 15/06 is refused and 30/06 is
                        // accepted.
                        if (chkBookEntry.Checked)
                        {
                            if (dtService.J_ConvertToIntYYYYMMDD(mskDateOfPayment.Text) != dtService.J_ConvertToIntYYYYMMDD(TdsMan.CalcLastDateofMonth(mskDateOfPayment.Text)))
                            {
                                cmnService.J_UserMessage("Date of Transfer Voucher must be last date of month.");
                                mskDateOfPayment.Select();
                                return false;
                            }
                            // From year index 9 onwards, a book entry with a non-zero total tax
                            // needs both the receipt number, held in the BSR code box, and the
                            // voucher number.
                            if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) >= 9 && Convert.ToDouble(txtTotalTax.Text.Trim()) > 0)
                            {
                                if (txtBSRCode.Text.Trim() == "")
                                {
                                    cmnService.J_UserMessage("24G Receipt No - Cannot be Blank for Book Entry");
                                    txtBSRCode.Select();
                                    return false;
                                }
                                if (txtTransferVoucherNo.Text.Trim() == "")
                                {
                                    cmnService.J_UserMessage("Transfer Voucher No - Cannot be Blank for Book Entry");
                                    txtTransferVoucherNo.Select();
                                    return false;
                                }
                            }
                        }
                        // A bank challan may be dated as early as the start of the previous
                        // financial year, because the index passed in is minus 1. A transfer
                        // voucher must fall within the selected year itself.
                        if (!chkBookEntry.Checked)
                        {
                            if (dtService.J_ConvertToIntYYYYMMDD(mskDateOfPayment.Text) < dtService.J_ConvertToIntYYYYMMDD(TdsMan.T_ReturnStartDateFinancialYear(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) - 1)))
                            {
                                cmnService.J_UserMessage("Challan date cannot be before the start date of the immediate previous Financial Year.");
                                mskDateOfPayment.Select();
                                return false;
                            }
                        }
                        else if (chkBookEntry.Checked)
                        {
                            if (dtService.J_ConvertToIntYYYYMMDD(mskDateOfPayment.Text) < dtService.J_ConvertToIntYYYYMMDD(TdsMan.T_ReturnStartDateFinancialYear(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))))
                            {
                                cmnService.J_UserMessage("Transfer voucher date cannot be before the start date of the Financial Year.");
                                mskDateOfPayment.Select();
                                return false;
                            }
                        }

                        // A NIL challan, one with total tax 0, must have no BSR code. A paid
                        // challan must have exactly 7 characters after trimming.
                        if (!chkBookEntry.Checked)
                        {
                            if (Convert.ToDouble(txtTotalTax.Text.Trim()) == 0)
                            {
                                if (txtBSRCode.Text.Trim() != "")
                                {
                                    cmnService.J_UserMessage("BSR Code - Should be Blank for NIL challan");
                                    txtBSRCode.Select();
                                    return false;
                                }
                            }
                            else
                            {
                                if (txtBSRCode.Text.Trim() == "")
                                {
                                    cmnService.J_UserMessage("BSR Code - Cannot be Blank");
                                    txtBSRCode.Select();
                                    return false;
                                }
                                if (txtBSRCode.Text.Trim().Length != 7)
                                {
                                    cmnService.J_UserMessage("BSR Code should be of 7 digits");
                                    txtBSRCode.Select();
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // For a book entry the BSR box holds the receipt number, and it must
                            // stay empty for year indexes below 6.
                            if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 6)
                            {
                                if (txtBSRCode.Text.Trim() != "")
                                {
                                    cmnService.J_UserMessage("24G Receipt No. not applicable for F.Y. " + cmbFinancialYear.Text);
                                    txtBSRCode.Select();
                                    return false;
                                }
                            }
                        }

                        // The challan number follows the same NIL rule as the BSR code. For a book
                        // entry with tax, the voucher number may have at most 5 characters.
                        if (!chkBookEntry.Checked)
                        {
                            if (Convert.ToDouble(txtTotalTax.Text.Trim()) == 0)
                            {
                                if (txtChallanNo.Text.Trim() != "")
                                {
                                    cmnService.J_UserMessage("Challan No. - Should be Blank for NIL challan");
                                    txtChallanNo.Select();
                                    return false;
                                }
                            }
                            else
                            {
                                if (txtChallanNo.Text.Trim() == "")
                                {
                                    cmnService.J_UserMessage("Challan No. - Cannot be Blank");
                                    txtChallanNo.Select();
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            if (Convert.ToDouble(txtTotalTax.Text.Trim()) != 0)
                            {
                                if (txtTransferVoucherNo.Text.Trim().Length > 5)
                                {
                                    cmnService.J_UserMessage("Transfer Voucher No. Cannot be more than 5 digits");
                                    txtTransferVoucherNo.Select();
                                    return false;
                                }
                            }
                        }


                        // Interest plus others allocated must not exceed the total deposit. For
                        // example 600 + 500 against a total of 1000 is refused.
                        if (cmnService.J_ReturnDoubleValue(txtInterestAllocated.Text) + cmnService.J_ReturnDoubleValue(txtOthersAllocated.Text) > Convert.ToDouble(txtTotalTax.Text))
                        {
                            cmnService.J_UserMessage("Sum of Allocated fields can never be greater than Total Challan Deposit");
                            txtInterestAllocated.Select();
                            return false;
                        }
                        // '^' is refused in these free-text fields. The reason for barring it is
                        // not visible in this code.
                        if (TdsMan.T_DetectCaret(txtBSRCode.Text.Trim(), "^"))
                        {
                            cmnService.J_UserMessage("BSR Code - '^' not allowed");
                            txtBSRCode.Select();
                            return false;
                        }
                        if (TdsMan.T_DetectCaret(txtChallanNo.Text.Trim(), "^"))
                        {
                            cmnService.J_UserMessage("Challan No. - '^' not allowed");
                            txtChallanNo.Select();
                            return false;
                        }
                        if (TdsMan.T_DetectCaret(txtChequeNo.Text.Trim(), "^"))
                        {
                            cmnService.J_UserMessage("Cheque No. - '^' not allowed");
                            txtChequeNo.Select();
                            return false;
                        }
                        if (TdsMan.T_DetectCaret(txtRemarks.Text.Trim(), "^"))
                        {
                            cmnService.J_UserMessage("Remarks - '^' not allowed");
                            txtRemarks.Select();
                            return false;
                        }
                        // Each challan component must be a whole amount. T_CheckChallanAmount
                        // decides what counts as a decimal value.
                        if (TdsMan.T_CheckChallanAmount(txtTDS.Text.Trim()) == false)
                        {
                            cmnService.J_UserMessage("TDS Amount should not have decimal values");
                            txtTDS.Select();
                            return false;
                        }
                        if (TdsMan.T_CheckChallanAmount(txtSurcharge.Text.Trim()) == false)
                        {
                            cmnService.J_UserMessage("Surcharge should not have decimal values");
                            txtSurcharge.Select();
                            return false;
                        }
                        if (TdsMan.T_CheckChallanAmount(txtEducationCess.Text.Trim()) == false)
                        {
                            cmnService.J_UserMessage("Education Cess should not have decimal values");
                            txtEducationCess.Select();
                            return false;
                        }
                        if (TdsMan.T_CheckChallanAmount(txtInterests.Text.Trim()) == false)
                        {
                            cmnService.J_UserMessage("Interest should not have decimal values");
                            txtInterests.Select();
                            return false;
                        }
                        // A fee is refused below year index 8. From index 8 it only has to be a
                        // whole amount.
                        if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 8)
                        {
                            if (cmnService.J_ReturnDoubleValue(txtFee.Text) > 0)
                            {
                                cmnService.J_UserMessage("Fee is not applicable before FY 2012-13");
                                txtFee.Select();
                                return false;
                            }
                        }
                        else
                        {
                            if (TdsMan.T_CheckChallanAmount(txtFee.Text.Trim()) == false)
                            {
                                cmnService.J_UserMessage("Fee should not have decimal values");
                                txtFee.Select();
                                return false;
                            }
                        }
                        if (TdsMan.T_CheckChallanAmount(txtOthers.Text.Trim()) == false)
                        {
                            cmnService.J_UserMessage("Others should not have decimal values");
                            txtOthers.Select();
                            return false;
                        }
                        // Minor head rules apply from year index 9. A paid bank challan needs a
                        // minor head, a NIL challan must not have one, and a book entry must never
                        // have one.
                        if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 9)
                        {
                            if (!chkBookEntry.Checked)
                            {
                                if (cmnService.J_ReturnDoubleValue(txtTotalTax.Text) > 0)
                                {
                                    if (cmbMinorHead.SelectedIndex <= 0)
                                    {
                                        cmnService.J_UserMessage("Minor Head - Cannot be Blank");
                                        cmbMinorHead.Select();
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (cmbMinorHead.SelectedIndex > 0)
                                    {
                                        cmnService.J_UserMessage("Minor Head - Should be Blank for NIL Challan");
                                        cmbMinorHead.Select();
                                        return false;
                                    }
                                }
                                if (cmbMinorHead.SelectedIndex > 0)
                                {
                                    // This relies on the minor-head text starting with a
                                    // three-character code. A shorter text throws, and the catch
                                    // turns that into a failed validation.
                                    if (cmbMinorHead.Text.Trim().Substring(0, 3) == "100")
                                    {
                                        // Under code "100" the payment date must lie within the
                                        // selected quarter, start and end dates included.
                                        if (dtService.J_ConvertToIntYYYYMMDD(mskDateOfPayment.Text) < dtService.J_ConvertToIntYYYYMMDD(TdsMan.T_ReturnQuarterStartDate(cmbQuarter.Text, cmbFinancialYear.Text)) || dtService.J_ConvertToIntYYYYMMDD(mskDateOfPayment.Text) > dtService.J_ConvertToIntYYYYMMDD(TdsMan.T_ReturnQuarterEndDate(cmbQuarter.Text, cmbFinancialYear.Text)))
                                        {
                                            cmnService.J_UserMessage("Challan Date should fall under the respective quarter if the Challan Minor Head Code selected is '100'.");
                                            mskDateOfPayment.Select();
                                            return false;
                                        }
                                    }
                                }
                            }
                            else if (chkBookEntry.Checked)
                            {
                                if (cmbMinorHead.SelectedIndex > 0)
                                {
                                    cmnService.J_UserMessage("Minor Head should be blank for Book Entry");
                                    cmbMinorHead.Select();
                                    return false;
                                }
                            }
                        }
                        // This is only a warning. An earlier-quarter date may still be saved if
                        // the user confirms it.
                        if (dtService.J_ConvertToIntYYYYMMDD(mskDateOfPayment.Text) < dtService.J_ConvertToIntYYYYMMDD(TdsMan.T_ReturnQuarterStartDate(cmbQuarter.Text, cmbFinancialYear.Text)))
                        {
                            if (cmnService.J_UserMessage("Challan Date falls under previous quarters - Proceed?", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                mskDateOfPayment.Select();
                                return false;
                            }
                        }
                        // A NIL challan is saved only after the user explicitly confirms it.
                        if (Convert.ToDouble(txtTotalTax.Text.Trim()) == 0)
                            if (cmnService.J_UserMessage("Are you sure you want to save this Challan of Nil value?", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                txtBSRCode.Select();
                                return false;
                            }

                        return true;
                    }
                    else if (lblSearchMode.Text == "Deductee Details")
                    {
                        // strText holds the section code that every section rule below tests. It
                        // is set from the section combo, or from the challan's section at line
                        // 782.
                        string strText = "";

                        if (txtDeducteeName.Text.Trim() == "")
                        {
                            cmnService.J_UserMessage("Deductee Name - Cannot be Blank");
                            txtDeducteeName.Select();
                            return false;
                        }
                        if (TdsMan.T_DetectCaret(txtDeducteeName.Text.Trim(), "^"))
                        {
                            cmnService.J_UserMessage("Deductee Name - '^' not allowed");
                            txtDeducteeName.Select();
                            return false;
                        }
                        if (txtDeducteePAN.Text.Trim() == "")
                        {
                            cmnService.J_UserMessage("Deductee PAN - Cannot be Blank");
                            txtDeducteePAN.Select();
                            return false;
                        }
                        // Length is checked on the untrimmed text, so spaces count toward the 10
                        // characters.
                        if (txtDeducteePAN.Text.Length != 10)
                        {
                            cmnService.J_UserMessage("Deductee PAN - Should be of 10 characters");
                            txtDeducteePAN.Select();
                            return false;
                        }
                        // Expected shape is 5 letters, 4 digits, then 1 letter. J_Mid is assumed
                        // to be 1-based here, so (5,4) would take characters 5 to 8. Confirm this
                        // against the helper before changing the offsets.
                        if (txtDeducteePAN.Text != "PANNOTAVBL")
                        {
                            if (cmnService.J_CheckAlphabetsNumeric(cmnService.J_Left(txtDeducteePAN.Text, 5), J_DataType.Character) == false)
                            {
                                cmnService.J_UserMessage("Incorrect Format of the PAN");
                                txtDeducteePAN.Select();
                                return false;
                            }
                            if (cmnService.J_CheckAlphabetsNumeric(cmnService.J_Mid(txtDeducteePAN.Text, 5, 4), J_DataType.Numeric) == false)
                            {
                                cmnService.J_UserMessage("Incorrect Format of the PAN");
                                txtDeducteePAN.Select();
                                return false;
                            }
                            if (cmnService.J_CheckAlphabetsNumeric(cmnService.J_Right(txtDeducteePAN.Text, 1), J_DataType.Character) == false)
                            {
                                cmnService.J_UserMessage("Incorrect Format of the PAN");
                                txtDeducteePAN.Select();
                                return false;
                            }
                        }
                        else
                        {
                            if (cmbDDSection.SelectedIndex <= 0)
                            {
                                cmnService.J_UserMessage("Section - Cannot be Blank");
                                cmbDDSection.Select();
                                return false;
                            }
                            strText = cmbDDSection.Text;
                            if (strText == "194BP" || strText == "194RP" || strText == "194SP" || strText == "194BA-P")
                            {
                                cmnService.J_UserMessage("For section codes '194BP', '194RP', '194SP' & '194BA-P' - NO default PAN values ('PANNOTAVBL', 'PANAPPLIED', 'PANINVALID') are allowed.");
                                txtDeducteePAN.Select();
                                return false;
                            }
                        }


                        // A 24Q employee reference is required only when the shared
                        // reference-number setting is on.
                        if (strFormNo == "24Q" && TDSMAN.Classes.TDSMAN.T_ShareReferenceNoF24Q == true)
                        {
                            if (txtEmpRefNo.Text.Trim() == "")
                            {
                                cmnService.J_UserMessage("Employee Reference No. - Cannot be Blank");
                                txtEmpRefNo.Select();
                                return false;
                            }
                        }
                        // Index 0 is accepted here. Other combos below use "<= 0" to treat the
                        // first entry as blank.
                        if (cmbDeducteeCode.SelectedIndex < 0)
                        {
                            cmnService.J_UserMessage("Deductee Code - Cannot be Blank");
                            cmbDeducteeCode.Select();
                            return false;
                        }
                        // From year index 9 onwards the section is chosen per deductee. For
                        // earlier years the else branch at line 782 takes it from the challan
                        // instead.
                        if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 9)
                        {
                            if (cmbDDSection.SelectedIndex <= 0)
                            {
                                cmnService.J_UserMessage("Section - Cannot be Blank");
                                cmbDDSection.Select();
                                return false;
                            }
                            strText = cmbDDSection.Text;
                            // 194LBA and 194DA share one message. They need index 10 from Q3 or
                            // any later year; 194LBA is also barred on 24Q and 27EQ, and 194DA is
                            // allowed only on 26Q.
                            if (strText == "194LBA" || strText == "194DA")
                            {
                                string strChk2 = "Section No. " + strText + " applicable for a statement pertaining to FY 2014-15 & Q3 onwards.";
                                if (strText == "194LBA")
                                {
                                    if (strFormNo == "24Q" || strFormNo == "27EQ")
                                    {
                                        cmnService.J_UserMessage(strChk2);
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                    if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 10)
                                    {
                                        cmnService.J_UserMessage(strChk2);
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                    else if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) == 10)
                                    {
                                        if (cmbQuarter.Text == "Q1" || cmbQuarter.Text == "Q2")
                                        {
                                            cmnService.J_UserMessage(strChk2);
                                            cmbDDSection.Select();
                                            return false;
                                        }
                                    }
                                }
                                else if (strText == "194DA")
                                {
                                    if (strFormNo != "26Q")
                                    {
                                        cmnService.J_UserMessage(strChk2);
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                    if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 10)
                                    {
                                        cmnService.J_UserMessage(strChk2);
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                    else if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) == 10)
                                    {
                                        if (cmbQuarter.Text == "Q1" || cmbQuarter.Text == "Q2")
                                        {
                                            cmnService.J_UserMessage(strChk2);
                                            cmbDDSection.Select();
                                            return false;
                                        }
                                    }
                                }
                            }
                            if (strFormNo == "27Q")
                            {
                                if (strText == "194LC")
                                {
                                    // The first letter of the deductor type selects the allowed
                                    // deductor categories for 194LC.
                                    if (txtDeductorType.Text.Trim().Substring(0, 1) != "M" && txtDeductorType.Text.Trim().Substring(0, 1) != "K")
                                    {
                                        cmnService.J_UserMessage("194LC section is allowed only for deductor type Company & Branch/Division of Company.");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                                // Empty branches act as an allow-list. Only the listed sections
                                // pass, and anything else is rejected.
                                if (cmbRemarks.Text.Substring(0, 1) == "O")
                                {
                                    if (strText == "194LBA(a)")
                                    {
                                    }
                                    else if (strText == "194LBA(b)")
                                    {
                                    }
                                    else if (strText == "194LBA(c)")
                                    {

                                    }
                                    else
                                    {
                                        cmnService.J_UserMessage("Remark 'O' is applicable only for Section 194LBA(a), 194LBA(b) and 194LBA(c)");
                                        cmbRemarks.Select();
                                        return false;
                                    }
                                }
                                if (cmbRemarks.Text.Substring(0, 1) == "M")
                                {
                                    if (strText != "194NF")
                                    {
                                        cmnService.J_UserMessage("Remark 'M' is applicable only for Section 194NF.");
                                        cmbRemarks.Select();
                                        return false;
                                    }
                                }
                            }
                            if (strFormNo == "26Q")
                            {
                                // Index 16 is the split point for 26Q. From 16, plain 194J and
                                // 194LBA are refused; before 16, their lettered variants are
                                // refused.
                                if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 16)
                                {
                                    if (strText == "194J")
                                    {
                                        cmnService.J_UserMessage("Section 194J is not applicable from FA Year 2020-21 [Section 194J(a) or 194J(b) can be used].");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                    if (strText == "194LBA")
                                    {
                                        cmnService.J_UserMessage("Section 194LBA is not applicable only from FA Year 2020-21.");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                                else if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 16)
                                {
                                    if (strText == "194J(a)" || strText == "194J(b)")
                                    {
                                        cmnService.J_UserMessage("Section 194J(a)/194J(b) is applicable only from FA Year 2020-21.");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                    if (strText == "194LBA(a)" || strText == "194LBA(b)")
                                    {
                                        cmnService.J_UserMessage("Section 194LBA(a)/194LBA(b) is applicable only from FA Year 2020-21.");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                            }
                            else if (strFormNo == "27Q")
                            {
                                if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 16)
                                {
                                    if (strText == "194LBA(a)" || strText == "194LBA(b)" || strText == "194LBA(c)")
                                    {
                                        cmnService.J_UserMessage("Section 194LBA(a)/194LBA(b)/194LBA(c) is applicable only from FA Year 2020-21.");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (strText == "194LBA")
                                    {
                                        cmnService.J_UserMessage("Section 194LBA is not applicable only from FA Year 2020-21.");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                            }
                            else if (strFormNo == "24Q")
                            {
                                if (strText == "194P")
                                {
                                    if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 17)
                                    {
                                        cmnService.J_UserMessage("Section 194P is applicable from FA Year 2021-22.");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                            }

                            if (strFormNo == "26Q")
                            {
                                if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 21)
                                {
                                    if (strText == "194T")
                                    {
                                        cmnService.J_UserMessage("Section 194T is applicable only from FY 2025-26 Q1 onwards.");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                            }

                            // This date check is repeated at line 786 so that it also covers the
                            // challan-section path. On this path it runs first, because the
                            // date-based section rules below need a valid date.
                            if (dtService.J_IsBlankDateCheck(ref mskDeducteeDate, "Date - Cannot be Blank"))
                            {
                                return false;
                            }
                            if (dtService.J_IsDateValid(mskDeducteeDate) == false)
                            {
                                cmnService.J_UserMessage("Incorrect Format of the Date");
                                mskDeducteeDate.Select();
                                return false;
                            }
                            if (strFormNo == "26Q")
                            {
                                // Dates are compared as yyyymmdd integers, so 20150601 means 1
                                // June 2015.
                                if (dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) < 20150601 && (strText == "192A" || strText == "194LBB"))
                                {
                                    cmnService.J_UserMessage("Section No. " + strText + " applicable where the date of payment is on or after 01/06/2015.");
                                    cmbDDSection.Select();
                                    return false;
                                }

                                if (cmbRemarks.SelectedIndex > 0)
                                {
                                    if (cmbRemarks.Text.Substring(0, 1) == "R")
                                    {
                                        if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 14)
                                        {
                                            cmnService.J_UserMessage("Remarks 'R' is applicable for statements pertaining to FY 2018-19 onwards and for Section 194A.");
                                            cmbRemarks.Select();
                                            return false;
                                        }
                                        if (strText != "194A")
                                        {
                                            cmnService.J_UserMessage("Remarks 'R' is applicable only for Section 194A (i.e. Interest other than Interest on Securities).");
                                            cmbDDSection.Select();
                                            return false;
                                        }
                                    }
                                }

                                if (dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) < 20190901)
                                {
                                    if (strText == "194N")
                                    {
                                        cmnService.J_UserMessage("Section 194N is applicable for “Date on which Amount paid/Credited” of deductee records should not be less than September 1, 2019.");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }

                                if (strText == "194NF")
                                {
                                    if (dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) < 20200701)
                                    {
                                        cmnService.J_UserMessage("Section 194NF is applicable for statements pertaining to FY 2020-21 for quarter 2 onwards.");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }

                                // These remark tests read the first character of the remark text.
                                // An empty selection throws, and the catch turns that into a
                                // failed validation.
                                if (cmbRemarks.Text.Substring(0, 1) == "D")
                                {
                                    if (strText != "194A")
                                    {
                                        cmnService.J_UserMessage("Remark 'D' is applicable only for Section 194A.");
                                        cmbRemarks.Select();
                                        return false;
                                    }
                                    if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 16)
                                    {
                                        cmnService.J_UserMessage("Remark 'D' is applicable for statements pertaining to FY 2020-21 onwards.");
                                        cmbRemarks.Select();
                                        return false;
                                    }
                                }
                                if (cmbRemarks.Text.Substring(0, 1) == "E")
                                {
                                    if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 16)
                                    {
                                        cmnService.J_UserMessage("Remark 'E' is applicable for statements pertaining to FY 2020-21 onwards.");
                                        cmbRemarks.Select();
                                        return false;
                                    }
                                }
                                if (cmbRemarks.Text.Substring(0, 1) == "O")
                                {
                                    if (strText == "194LBA(a)")
                                    {
                                    }
                                    else if (strText == "194LBA(b)")
                                    {
                                    }
                                    else
                                    {
                                        cmnService.J_UserMessage("Remark 'O' is applicable only for Section 194LBA(a) and 194LBA(b)");
                                        cmbRemarks.Select();
                                        return false;
                                    }
                                }
                                if (cmbRemarks.Text.Substring(0, 1) == "M")
                                {
                                    if (strText != "194NF")
                                    {
                                        cmnService.J_UserMessage("Remark 'M' is applicable only for Section 194NF.");
                                        cmbRemarks.Select();
                                        return false;
                                    }
                                }
                            }

                            if (strFormNo == "27Q")
                            {
                                if (dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) < 20190901)
                                {
                                    if (strText == "194N")
                                    {
                                        cmnService.J_UserMessage("Section 194N is applicable for “Date on which Amount paid/Credited” of deductee records should not be less than September 1, 2019.");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                                else if (strText == "196D(1A)")
                                {
                                    if (dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) < 20201101)
                                    {
                                        cmnService.J_UserMessage("Section 196D(1A) is applicable 01/11/2020 onwards.");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                            }


                            // This date rule for 194LBC applies to every form.
                            if (dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) < 20160601 && strText == "194LBC")
                            {
                                cmnService.J_UserMessage("Section No. " + strText + " applicable where the date of payment is on or after 01/06/2016.");
                                cmbDDSection.Select();
                                return false;
                            }
                        }
                        else
                        {
                            // For older years the section comes from the linked challan, so the
                            // section rules above are skipped.
                            strText = txtViewChallanDetailsSection.Text;
                        }


                        if (dtService.J_IsBlankDateCheck(ref mskDeducteeDate, "Date - Cannot be Blank"))
                        {
                            return false;
                        }
                        if (dtService.J_IsDateValid(mskDeducteeDate) == false)
                        {
                            cmnService.J_UserMessage("Incorrect Format of the Date");
                            mskDeducteeDate.Select();
                            return false;
                        }
                        // The deductee date must fall between the start of the financial year and
                        // the end of the selected quarter.
                        if (dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) < dtService.J_ConvertToIntYYYYMMDD(TdsMan.T_ReturnStartDateFinancialYear(cmbFinancialYear.Text)) || dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) > dtService.J_ConvertToIntYYYYMMDD(TdsMan.T_ReturnQuarterEndDate(cmbQuarter.Text, cmbFinancialYear.Text)))
                        {
                            cmnService.J_UserMessage("Date should be within the Financial Year and before the End Date of Quarter.");
                            mskDeducteeDate.Select();
                            return false;
                        }

                        // OrphanEntry 0 means the record is linked to a challan. Only then are
                        // challan date and amount comparisons made.
                        if (OrphanEntry == 0)
                        {
                            if (dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) > dtService.J_ConvertToIntYYYYMMDD(mskViewChallanDetailsDate.Text))
                            {
                                if (cmnService.J_UserMessage("Date is after the Challan Date - Proceed?", MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                    mskDeducteeDate.Select();
                                    return false;
                                }
                            }
                        }

                        // When tax was deducted, the deducted-date controls are revealed and
                        // coloured before focus goes back to them. White is used in add mode and
                        // Honeydew otherwise.
                        if (Convert.ToDouble(txtDeducteeTotal.Text) > 0)
                        {
                            if (dtService.J_IsBlankDateCheck(ref mskDeductedDate, J_ShowMessage.NO))
                            {
                                cmnService.J_UserMessage("Enter the Deducted Date of Tax deduction.");
                                if (lblMode.Text == "Add Mode")
                                    mskDeductedDate.BackColor = Color.White;
                                else
                                    mskDeductedDate.BackColor = Color.Honeydew;
                                lblDeductedDate.Visible = true;
                                mskDeductedDate.Visible = true;
                                lblDeductedDateFormat.Visible = true;
                                mskDeductedDate.Select();
                                return false;
                            }
                            if (dtService.J_IsDateValid(mskDeductedDate) == false)
                            {
                                cmnService.J_UserMessage("Incorrect Format of the Date");
                                if (lblMode.Text == "Add Mode")
                                    mskDeductedDate.BackColor = Color.White;
                                else
                                    mskDeductedDate.BackColor = Color.Honeydew;
                                lblDeductedDate.Visible = true;
                                mskDeductedDate.Visible = true;
                                lblDeductedDateFormat.Visible = true;
                                mskDeductedDate.Select();
                                return false;
                            }
                            if (dtService.J_ConvertToIntYYYYMMDD(mskDeductedDate.Text) < dtService.J_ConvertToIntYYYYMMDD(TdsMan.T_ReturnQuarterStartDate(cmbQuarter.Text, cmbFinancialYear.Text)))
                            {
                                cmnService.J_UserMessage("Deducted Date cannot be of previous quarters.");
                                if (lblMode.Text == "Add Mode")
                                    mskDeductedDate.BackColor = Color.White;
                                else
                                    mskDeductedDate.BackColor = Color.Honeydew;
                                lblDeductedDate.Visible = true;
                                mskDeductedDate.Visible = true;
                                lblDeductedDateFormat.Visible = true;
                                mskDeductedDate.Select();
                                return false;
                            }
                            if (dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) < dtService.J_ConvertToIntYYYYMMDD(TdsMan.T_ReturnQuarterStartDate(cmbQuarter.Text, cmbFinancialYear.Text)) && strText == "206CR")
                            {
                                cmnService.J_UserMessage("Deductee Date cannot be of previous quarter for section '206CR'.");
                                if (lblMode.Text == "Add Mode") mskDeducteeDate.BackColor = Color.White; else mskDeducteeDate.BackColor = Color.Honeydew;
                                mskDeducteeDate.Select();
                                return false;
                            }
                            if (dtService.J_ConvertToIntYYYYMMDD(mskDeductedDate.Text) > dtService.J_ConvertToIntYYYYMMDD(TdsMan.T_ReturnQuarterEndDate(cmbQuarter.Text, cmbFinancialYear.Text)))
                            {
                                if (cmnService.J_UserMessage("Date of Tax deducted is beyond the quarter. - Proceed?", MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                    if (lblMode.Text == "Add Mode")
                                        mskDeductedDate.BackColor = Color.White;
                                    else
                                        mskDeductedDate.BackColor = Color.Honeydew;
                                    lblDeductedDate.Visible = true;
                                    mskDeductedDate.Visible = true;
                                    lblDeductedDateFormat.Visible = true;
                                    mskDeductedDate.Select();
                                    return false;
                                }
                            }
                            // This cannot be true inside this block, because the block is only
                            // entered when the total is above 0.
                            if (Convert.ToDouble(txtDeducteeTotal.Text) == 0 && mskDeductedDate.Text != "")
                            {
                                cmnService.J_UserMessage("Deducted Date should be blank when Tax Deducted is zero.");
                                if (lblMode.Text == "Add Mode")
                                    mskDeductedDate.BackColor = Color.White;
                                else
                                    mskDeductedDate.BackColor = Color.Honeydew;
                                lblDeductedDate.Visible = true;
                                mskDeductedDate.Visible = true;
                                lblDeductedDateFormat.Visible = true;
                                mskDeductedDate.Select();
                                return false;
                            }
                        }
                        // When both dates are given and differ, the user must confirm the
                        // difference.
                        if (!dtService.J_IsBlankDateCheck(ref mskDeductedDate, J_ShowMessage.NO))
                        {
                            if (!dtService.J_IsBlankDateCheck(ref mskDeducteeDate, J_ShowMessage.NO))
                            {
                                if (dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) != dtService.J_ConvertToIntYYYYMMDD(mskDeductedDate.Text))
                                {
                                    if (cmnService.J_UserMessage("Are you sure Payment Date and Deducted Date for this record is different?", MessageBoxButtons.YesNo) == DialogResult.No)
                                    {
                                        if (lblMode.Text == "Add Mode")
                                            mskDeductedDate.BackColor = Color.White;
                                        else
                                            mskDeductedDate.BackColor = Color.Honeydew;
                                        lblDeductedDate.Visible = true;
                                        mskDeductedDate.Visible = true;
                                        lblDeductedDateFormat.Visible = true;
                                        mskDeducteeDate.Select();
                                        return false;
                                    }
                                }
                            }
                        }
                        if (Convert.ToDouble(cmnService.J_NumericData(txtDeducteeAmountOfPayment)) == 0)
                        {
                            cmnService.J_UserMessage("Amount of Payment - Cannot be Blank");
                            txtDeducteeAmountOfPayment.Select();
                            return false;
                        }
                        if (Convert.ToDouble(cmnService.J_NumericData(txtDeducteeAmountOfPayment)) < Convert.ToDouble(cmnService.J_NumericData(txtDeducteeTotal)))
                        {
                            cmnService.J_UserMessage("Amount of Payment' must be greater than or equal to 'Total Tax deducted");
                            txtDeducteeAmountOfPayment.Select();
                            return false;
                        }

                        if (strFormNo == "24Q")
                        {
                            if (Convert.ToDouble(cmnService.J_NumericData(txtDeducteeAmountOfPayment)) > 999999999)
                            {
                                cmnService.J_UserMessage("Amount value cannot exceed 99,99,99,999.00");
                                txtDeducteeAmountOfPayment.Select();
                                return false;
                            }
                        }
                        if (cmbRemarks.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Remarks cannot be blank");
                            cmbRemarks.Select();
                            return false;
                        }
                        // lngRemarksR is the reason id for the higher-rate remark on each form.
                        // 27EQ keeps 0, so no remark matches it.
                        int lngRemarksR = 0;
                        if (strFormNo == "24Q")
                            lngRemarksR = 3;
                        else if (strFormNo == "26Q")
                            lngRemarksR = 7;
                        else if (strFormNo == "27Q")
                            lngRemarksR = 15;

                        if (strFormNo != "27EQ")
                        {
                            if (Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == lngRemarksR)
                            {
                                if (Convert.ToDouble(cmnService.J_NumericData(txtDeducteeTaxDeposited)) == 0)
                                {
                                    cmnService.J_UserMessage("Tax Deposited - Cannot be Blank when Higher rate is selected.");
                                    txtDeducteeTaxDeposited.Select();
                                    return false;
                                }
                            }
                        }
                        if (strFormNo != "24Q")
                        {
                            if (Convert.ToDouble(cmnService.J_NumericData(txtDeducteeIncometax)) != 0)
                            {
                                if (Convert.ToDouble(cmnService.J_NumericData(txtDeducteeRate)) == 0)
                                {
                                    cmnService.J_UserMessage("Rate - Cannot be Blank for Tax greater than zero");
                                    txtDeducteeRate.Select();
                                    return false;
                                }
                            }
                        }
                        if (strFormNo != "27EQ")
                        {
                            if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 6)
                            {
                                if (txtDeducteePAN.Text == "PANNOTAVBL" && Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) != lngRemarksR)
                                {
                                    // Missing a higher-rate remark for PANNOTAVBL is refused only
                                    // before 1 June 2013, from year index 8, and outside 194LC.
                                    if (cmbDDSection.Text != "194LC" && Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 8 && dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) < 20130601)
                                    {
                                        cmnService.J_UserMessage("For Deductees with Invalid PAN it is mandatory to deduct TDS under Higher Rate.");
                                        cmbRemarks.Select();
                                        return false;
                                    }
                                }
                            }
                            // The higher-rate remark is reserved for PANNOTAVBL.
                            if (Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == lngRemarksR)
                            {
                                if (txtDeducteePAN.Text != "PANNOTAVBL")
                                {
                                    cmnService.J_UserMessage("Higher rate flag not allowed for structurally correct PAN.");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }
                        }

                        if (strFormNo == "26Q")
                        {
                            // Remark ids 8, 10 and 6 on 26Q restrict the allowed sections:
                            // transporter is 194C only, software vendor is 194J or 194Q, and
                            // no-deduction uses the lists below.
                            if (Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == 8)
                            {
                                if (strText != "194C")
                                {
                                    cmnService.J_UserMessage("Transporter is allowed only under Section '194C'");
                                    cmbRemarks.Select();
                                    return false;
                                }
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) <= 5)
                                {
                                    if (cmbQuarter.Text == "Q1" || cmbQuarter.Text == "Q2")
                                    {
                                        cmnService.J_UserMessage("Remark 'T' will be applicable from Q3 of FY 2009-10 onwards.");
                                        cmbRemarks.Select();
                                        return false;
                                    }
                                }
                            }
                            if (Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == 10)
                            {
                                if (strText != "194J" && strText != "194J(a)" && strText != "194J(b)" && strText != "194Q")
                                {
                                    cmnService.J_UserMessage("Software vendor flag is allowed only under Section 194J / 194J(a) / 194J(b) / 194Q");
                                    cmbRemarks.Select();
                                    return false;
                                }
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 8)
                                {
                                    cmnService.J_UserMessage("Software vendor flag is applicable from FY 2012-13 onwards");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }
                            else if (Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == 6)
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 13)
                                {
                                    // The section texts "194I (a)" and "194I (b)" include a space.
                                    // They must match the combo text exactly.
                                    if (strText != "192A" && strText != "194" && strText != "194A" && strText != "194EE" && strText != "193" && strText != "194DA" && strText != "194I (a)" && strText != "194I (b)")
                                    {
                                        cmnService.J_UserMessage("No Deduction is allowed only under Section '192A', '194', '194A', '194EE', '193', '194DA', '194I(a)' & '194I(b)'");
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (strText != "192A" && strText != "194" && strText != "194A" && strText != "194EE" && strText != "193" && strText != "194DA" && strText != "194I (a)" && strText != "194I (b)" && strText != "194D" && strText != "194J" && strText != "194K")
                                    {
                                        cmnService.J_UserMessage("No Deduction is allowed only under Section '192A', '194', '194A', '194EE', '193', '194DA', '194I(a)', '194I(b)', '194D', '194J' & '194K'.");
                                        return false;
                                    }
                                }
                                if (strText == "194DA")
                                {
                                    if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 11)
                                    {
                                        cmnService.J_UserMessage("No Deduction is allowed under Section '194DA' from 2015-16 & Q3 onwards.");
                                        return false;
                                    }
                                    if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) == 11)
                                    {
                                        if (cmnService.J_ReturnInt32Value(cmbQuarter.Text.Substring(1, 1)) < 3)
                                        {
                                            cmnService.J_UserMessage("No Deduction is allowed under Section '194DA' from 2015-16 & Q3 onwards.");
                                            return false;
                                        }
                                    }
                                }

                                // For no deduction, every tax amount must be 0, except under 192A,
                                // 194DA and 194J.
                                if (strText != "192A" && strText != "194DA" && strText != "194J")
                                {
                                    if (Convert.ToDouble(txtDeducteeRate.Text) > 0)
                                    {
                                        cmnService.J_UserMessage("Rate should be 0 for <No Deduction>");
                                        txtDeducteeRate.Select();
                                        return false;
                                    }
                                    if (Convert.ToDouble(txtDeducteeIncometax.Text) > 0)
                                    {
                                        cmnService.J_UserMessage("Income tax should be 0 for <No Deduction>");
                                        txtDeducteeIncometax.Select();
                                        return false;
                                    }
                                    if (Convert.ToDouble(txtDeducteeSurcharge.Text) > 0)
                                    {
                                        cmnService.J_UserMessage("Surcharge should be 0 for <No Deduction>");
                                        txtDeducteeSurcharge.Select();
                                        return false;
                                    }
                                    if (Convert.ToDouble(txtDeducteeCess.Text) > 0)
                                    {
                                        cmnService.J_UserMessage("Cess should be 0 for <No Deduction>");
                                        txtDeducteeCess.Select();
                                        return false;
                                    }
                                    if (Convert.ToDouble(txtDeducteeTotal.Text) > 0)
                                    {
                                        cmnService.J_UserMessage("Total should be 0 for <No Deduction>");
                                        txtDeducteeTotal.Select();
                                        return false;
                                    }
                                    if (Convert.ToDouble(txtDeducteeTaxDeposited.Text) > 0)
                                    {
                                        cmnService.J_UserMessage("Tax Deposited should be 0 for <No Deduction>");
                                        txtDeducteeTaxDeposited.Select();
                                        return false;
                                    }
                                }
                            }


                            if (strText == "194IC")
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 13)
                                {
                                    cmnService.J_UserMessage("'194IC - Payment under specified agreement' is applicable from FY 2017-18 onwards");
                                    txtDeducteeTaxDeposited.Select();
                                    return false;
                                }
                            }
                            if (strText == "194O")
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 16)
                                {
                                    cmnService.J_UserMessage("Section No. " + strText + " applicable from FA year 2020-21 & Q3 onwards");
                                    cmbDDSection.Select();
                                    return false;
                                }
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) == 16)
                                {
                                    // The quarter number is the last character of the quarter
                                    // text, so "Q1" is compared as 1 against 3.
                                    if (Convert.ToInt16(cmnService.J_Right(cmbQuarter.Text, 1)) < Convert.ToInt16(cmnService.J_Right("Q3", 1)))
                                    {
                                        cmnService.J_UserMessage("Section No. " + strText + " applicable from FA year 2020-21 & Q3 onwards");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                            }

                            if (strText == "194Q")
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 17)
                                {
                                    cmnService.J_UserMessage("Section No. " + strText + " applicable from FA year 2021-22 & Q2 onwards");
                                    cmbDDSection.Select();
                                    return false;
                                }
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) == 17)
                                {
                                    if (Convert.ToInt16(cmnService.J_Right(cmbQuarter.Text, 1)) < Convert.ToInt16(cmnService.J_Right("Q2", 1)))
                                    {
                                        cmnService.J_UserMessage("Section No. " + strText + " applicable from FA year 2021-22 & Q2 onwards");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                                if (dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) < 20210701)
                                {
                                    cmnService.J_UserMessage("Section 194Q is applicable for statements pertains to FY 2021-22 and Q2, where ‘Date on which Amount paid / Credited’ is on or after 1st July, 2021.");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }

                            if (cmbRemarks.Text.Substring(0, 1) == "P")
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 17)
                                {
                                    cmnService.J_UserMessage("This remark is applicable from FA year 2021-22 onwards.");
                                    cmbDDSection.Select();
                                    return false;
                                }
                                if (strText != "194")
                                {
                                    cmnService.J_UserMessage("This remark will be applicable only for section 194.");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }
                            if (cmbRemarks.Text.Substring(0, 1) == "Q")
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 17)
                                {
                                    cmnService.J_UserMessage("This remark is applicable from FA year 2021-22 onwards.");
                                    cmbDDSection.Select();
                                    return false;
                                }
                                if (strText != "194A")
                                {
                                    cmnService.J_UserMessage("This remark will be applicable only for section 194A.");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }

                            if (cmbRemarks.Text.Substring(0, 1) == "U")
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 17)
                                {
                                    cmnService.J_UserMessage("Section No. " + strText + " applicable from FA year 2021-22 & Q2 onwards");
                                    cmbDDSection.Select();
                                    return false;
                                }
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) == 17)
                                {
                                    if (Convert.ToInt16(cmnService.J_Right(cmbQuarter.Text, 1)) < Convert.ToInt16(cmnService.J_Right("Q2", 1)))
                                    {
                                        cmnService.J_UserMessage("Section No. " + strText + " applicable from FA year 2021-22 & Q2 onwards");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                                if (strText == "192A" || strText == "194B" || strText == "194BB" || strText == "194LBC" || strText == "194N" || strText == "194NF")
                                {
                                    cmnService.J_UserMessage("This remark will be applicable to all section codes except 192A, 194B, 194BB, 194LBC, 194N and 194NF.");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }
                            if (cmbRemarks.Text.Substring(0, 1) == "Z")
                            {
                                if (strText == "194A")
                                {
                                    if (dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) < 20210917)
                                    {
                                        cmnService.J_UserMessage("Remark value ‘Z’ is applicable to Section 194A, only when ‘Date on which Amount paid/Credited’ to deductee is on or after 17th September, 2021.");
                                        cmbRemarks.Select();
                                        return false;
                                    }
                                }
                                else if (strText == "194D")
                                {
                                    if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 20)
                                    {
                                        cmnService.J_UserMessage("Remark value ‘Z’ is applicable to Section 194D, FY 2024-25 Q1 onwards");
                                        cmbRemarks.Select();
                                        return false;
                                    }
                                }
                            }

                            if (strText == "194S" || strText == "194R" || strText == "194BP" || strText == "194RP" || strText == "194SP")
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 18)
                                {
                                    cmnService.J_UserMessage("Section No. " + strText + " applicable from FA year 2022-23 & Q2 onwards");
                                    cmbDDSection.Select();
                                    return false;
                                }
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) == 18)
                                {
                                    if (Convert.ToInt16(cmnService.J_Right(cmbQuarter.Text, 1)) < Convert.ToInt16(cmnService.J_Right("Q2", 1)))
                                    {
                                        cmnService.J_UserMessage("Section No. " + strText + " applicable from FA year 2022-23 & Q2 onwards");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                                if (dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) < 20220701)
                                {
                                    cmnService.J_UserMessage("Section No. " + strText + " applicable from 01 July 2022");
                                    cmbDDSection.Select();
                                    return false;
                                }
                            }
                            if (strText == "194BA" || strText == "194BA-P" || strText == "194NC" || strText == "194N-FT")
                            {
                                if (strText == "194BA")
                                {
                                    if (dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) < 20230701)
                                    {
                                        cmnService.J_UserMessage("Section " + strText + " is applicable from FY 2023-24 - Q2 onwards");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                                else
                                { 
                                    if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 19)
                                    {
                                        cmnService.J_UserMessage("Section " + strText + " is applicable from FY 2023-24");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                            }
                            // These payment-style sections carry no computed tax but must show a
                            // positive amount deposited.
                            if (strText == "194BP" || strText == "194RP" || strText == "194SP" || strText == "194BA-P")
                            {
                                if (Convert.ToDouble(txtDeducteeIncometax.Text) > 0)
                                {
                                    cmnService.J_UserMessage("Income tax should be 0 for Section : " + strText);
                                    txtDeducteeIncometax.Select();
                                    return false;
                                }
                                if (Convert.ToDouble(txtDeducteeSurcharge.Text) > 0)
                                {
                                    cmnService.J_UserMessage("Surcharge should be 0 for Section : " + strText);
                                    txtDeducteeSurcharge.Select();
                                    return false;
                                }
                                if (Convert.ToDouble(txtDeducteeCess.Text) > 0)
                                {
                                    cmnService.J_UserMessage("Cess should be 0 for Section : " + strText);
                                    txtDeducteeCess.Select();
                                    return false;
                                }
                                if (Convert.ToDouble(txtDeducteeTotal.Text) > 0)
                                {
                                    cmnService.J_UserMessage("Total should be 0 for Section : " + strText);
                                    txtDeducteeTotal.Select();
                                    return false;
                                }
                                if (Convert.ToDouble(txtDeducteeTaxDeposited.Text) <= 0)
                                {
                                    cmnService.J_UserMessage("Tax Deposited should be greater than 0 for Section : " + strText);
                                    txtDeducteeTaxDeposited.Select();
                                    return false;
                                }
                            }
                            // 194F is refused after Q2 of year index 20. Other year indexes are
                            // not checked here.
                            if (strText == "194F")
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) == 20)
                                {
                                    if (Convert.ToInt16(cmnService.J_Right(cmbQuarter.Text, 1)) > Convert.ToInt16(cmnService.J_Right("Q2", 1)))
                                    {
                                        cmnService.J_UserMessage("Section No. 194F applicable upto FA year 2024-25 & Q2.");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                            }
                        }
                        else if (strFormNo == "27Q")
                        {
                            if (Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == 14)
                            {
                                if (Convert.ToDouble(txtDeducteeRate.Text) > 0)
                                {
                                    cmnService.J_UserMessage("Rate should be 0 for <No Deduction>");
                                    txtDeducteeRate.Select();
                                    return false;
                                }
                                if (Convert.ToDouble(txtDeducteeIncometax.Text) > 0)
                                {
                                    cmnService.J_UserMessage("Income tax should be 0 for <No Deduction>");
                                    txtDeducteeIncometax.Select();
                                    return false;
                                }
                                if (Convert.ToDouble(txtDeducteeSurcharge.Text) > 0)
                                {
                                    cmnService.J_UserMessage("Surcharge should be 0 for <No Deduction>");
                                    txtDeducteeSurcharge.Select();
                                    return false;
                                }
                                if (Convert.ToDouble(txtDeducteeCess.Text) > 0)
                                {
                                    cmnService.J_UserMessage("Cess should be 0 for <No Deduction>");
                                    txtDeducteeCess.Select();
                                    return false;
                                }
                                if (Convert.ToDouble(txtDeducteeTotal.Text) > 0)
                                {
                                    cmnService.J_UserMessage("Total should be 0 for <No Deduction>");
                                    txtDeducteeTotal.Select();
                                    return false;
                                }
                                if (Convert.ToDouble(txtDeducteeTaxDeposited.Text) > 0)
                                {
                                    cmnService.J_UserMessage("Tax Deposited should be 0 for <No Deduction>");
                                    txtDeducteeTaxDeposited.Select();
                                    return false;
                                }
                            }
                            if (Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == 15)
                            {
                                if (Convert.ToDouble(cmnService.J_NumericData(txtDeducteeTaxDeposited)) == 0)
                                {
                                    cmnService.J_UserMessage("Tax Deposited - Cannot be Blank when Higher rate is selected.");
                                    txtDeducteeTaxDeposited.Select();
                                    return false;
                                }
                            }
                            if (Convert.ToDouble(cmnService.J_NumericData(txtDeducteeIncometax)) != 0)
                            {
                                if (Convert.ToDouble(cmnService.J_NumericData(txtDeducteeRate)) == 0)
                                {
                                    cmnService.J_UserMessage("Rate - Cannot be Blank for Tax greater than zero");
                                    txtDeducteeRate.Select();
                                    return false;
                                }
                            }
                            if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 9)
                            {
                                if (txtUniqueAckn.Text.Trim() != "")
                                {
                                    if (txtUniqueAckn.Text.Length < 12)
                                    {
                                        cmnService.J_UserMessage("Unique Ack (Form 15CA) - should be between 12 to 15 characters");
                                        txtUniqueAckn.Select();
                                        return false;
                                    }
                                }
                            }

                            if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 12)
                            {
                                // For these remittance ids, a default PAN with a rate under 20
                                // requires the extra 27Q details. If none of them were captured,
                                // the group is shown and the save stops; remark ids 13 and 14 are
                                // exempt.
                                if (Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 16 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 21 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 27 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 31 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 49 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 52 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 67 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 68 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 69 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 70 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 71)
                                {
                                    if ((txtDeducteePAN.Text == "PANNOTAVBL" || txtDeducteePAN.Text == "PANAPPLIED" || txtDeducteePAN.Text == "PANINVALID") && Convert.ToDouble(txtDeducteeRate.Text) < 20)
                                    {
                                        if (strDeducteeForm27QEmailId == "" && strDeducteeForm27QContactNo == "" && strDeducteeForm27QTaxId == "" && strDeducteeForm27QAddress == "")
                                        {
                                            if (Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == 13 || Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == 14)
                                            {

                                            }
                                            else
                                            {
                                                grpForm27Q.Visible = true;
                                                txtF27QContactNo.Select();
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                            if (cmbRemarks.Text.Substring(0, 1) == "G")
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 16)
                                {
                                    cmnService.J_UserMessage("Remark 'G' is applicable for statements pertaining to FY 2020-21 onwards.");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }
                            if (cmbRemarks.Text.Substring(0, 1) == "J")
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 17)
                                {
                                    cmnService.J_UserMessage("Section No. " + strText + " applicable from FA year 2021-22 & Q2 onwards");
                                    cmbDDSection.Select();
                                    return false;
                                }
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) == 17)
                                {
                                    if (Convert.ToInt16(cmnService.J_Right(cmbQuarter.Text, 1)) < Convert.ToInt16(cmnService.J_Right("Q2", 1)))
                                    {
                                        cmnService.J_UserMessage("Section No. " + strText + " applicable from FA year 2021-22 & Q2 onwards");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                                if (strText == "192A" || strText == "194LBC" || strText == "194N" || strText == "194NF")
                                {
                                    cmnService.J_UserMessage("This remark will be applicable to all section codes except 192A, 194LBC, 194N and 194NF.");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }

                            if (strText == "196D(1A)")
                            {
                                if (cmbRemarks.Text.Substring(0, 1) == "G" || cmbRemarks.Text.Substring(0, 1) == "H" || cmbRemarks.Text.Substring(0, 1) == "I")
                                {
                                }
                                else
                                {
                                    cmnService.J_UserMessage("Remark values 'G', 'I' or 'H' will be applicable for section 196D(1A).");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }
                            if (cmbRemarks.Text.Substring(0, 1) == "I")
                            {
                                if (strText == "196D(1A)" || strText == "196D")
                                {
                                }
                                else
                                {
                                    cmnService.J_UserMessage("This remark value will be applicable for section codes 196D & 196D(1A) only.");
                                    cmbRemarks.Select();
                                    return false;
                                }

                                if (strText == "196D(1A)")
                                {
                                    if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 16)
                                    {
                                        cmnService.J_UserMessage("Remark 'I' for section '196D(1A)' is applicable from FA year 2020-21 & Q3 onwards");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                    if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) == 16)
                                    {
                                        if (Convert.ToInt16(cmnService.J_Right(cmbQuarter.Text, 1)) < Convert.ToInt16(cmnService.J_Right("Q3", 1)))
                                        {
                                            cmnService.J_UserMessage("Remark 'I' for section '196D(1A)' is applicable from FA year 2020-21 & Q3 onwards");
                                            cmbDDSection.Select();
                                            return false;
                                        }
                                    }
                                }
                                if (strText == "196D")
                                {
                                    if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 17)
                                    {
                                        cmnService.J_UserMessage("Remark 'I' for section '196D' is applicable for statements pertaining to FY 2021-22 onwards.");
                                        cmbRemarks.Select();
                                        return false;
                                    }
                                }
                            }
                            if (cmbRemarks.Text.Substring(0, 1) == "H")
                            {
                                if (strText == "196D(1A)")
                                {
                                }
                                else
                                {
                                    cmnService.J_UserMessage("This remark value will be applicable for section codes 196D(1A) only.");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }
                            if (strText == "196D")
                            {
                                if (Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) != 16 && Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) != 27)
                                {
                                    cmnService.J_UserMessage("Only Nature of Remittances 'INTEREST PAYMENT' and 'DIVIDEND' is applicable for this 196D section");
                                    cmbRemittance.Select();
                                    return false;
                                }
                            }
                            if (strText == "194BP")
                            {
                                if (Convert.ToDouble(txtDeducteeIncometax.Text) > 0)
                                {
                                    cmnService.J_UserMessage("Income tax should be 0 for Section : " + strText);
                                    txtDeducteeIncometax.Select();
                                    return false;
                                }
                                if (Convert.ToDouble(txtDeducteeSurcharge.Text) > 0)
                                {
                                    cmnService.J_UserMessage("Surcharge should be 0 for Section : " + strText);
                                    txtDeducteeSurcharge.Select();
                                    return false;
                                }
                                if (Convert.ToDouble(txtDeducteeCess.Text) > 0)
                                {
                                    cmnService.J_UserMessage("Cess should be 0 for Section : " + strText);
                                    txtDeducteeCess.Select();
                                    return false;
                                }
                                if (Convert.ToDouble(txtDeducteeTotal.Text) > 0)
                                {
                                    cmnService.J_UserMessage("Total should be 0 for Section : " + strText);
                                    txtDeducteeTotal.Select();
                                    return false;
                                }
                                if (Convert.ToDouble(txtDeducteeTaxDeposited.Text) <= 0)
                                {
                                    cmnService.J_UserMessage("Tax Deposited should be greater than 0 for Section : " + strText);
                                    txtDeducteeTaxDeposited.Select();
                                    return false;
                                }
                            }
                            if (strText == "194B-P" || strText == "194BA" || strText == "194BA-P" || strText == "194NC" || strText == "194N-FT")
                            {
                                if (strText == "194BA")
                                {
                                    if (dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) < 20230701)
                                    {
                                        cmnService.J_UserMessage("Section " + strText + " is applicable from FY 2023-24 - Q2 onwards");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 19)
                                    {
                                        cmnService.J_UserMessage("Section " + strText + " is applicable from FY 2023-24");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                            }
                            if (strText == "194LC" || strText == "194LC(2)i&ia" || strText == "194LC(2)ib" || strText == "194LC(2)ic")
                            {
                                if (strText == "194LC")
                                {
                                    if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) >= 19)
                                    {
                                        cmnService.J_UserMessage("Section " + strText + " is applicable till FY 2022-23");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                                else if (strText == "194LC(2)i&ia" || strText == "194LC(2)ib")
                                {
                                    if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 19)
                                    {
                                        cmnService.J_UserMessage("Section " + strText + " is applicable from FY 2023-24");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                                else if (strText == "194LC(2)ic")
                                {
                                    if (dtService.J_ConvertToIntYYYYMMDD(mskDeducteeDate.Text) < 20230701)
                                    {
                                        cmnService.J_UserMessage("Section " + strText + " is applicable from FY 2023-24 - Q2 onwards");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                            }
                            if (cmbRemarks.Text.Substring(0, 1) == "Y")
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 19)
                                {
                                    cmnService.J_UserMessage("Reason 'Y' is applicable from FY 2023-24");
                                    cmbRemarks.Select();
                                    return false;
                                }
                                if (strText != "194B-P" && strText != "194BA-P")
                                {
                                    cmnService.J_UserMessage("Reason 'Y' is applicable for section codes 194B-P and 194BA-P only.");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }

                            if (Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 31
                                || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 66
                                || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 67
                                || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 68
                                || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 69)
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 9)
                                {
                                    cmnService.J_UserMessage("Remittance " + cmbRemittance.Text + " is applicable from FY 2013-14");
                                    cmbRemittance.Select();
                                    return false;
                                }
                            }
                            if (Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 70 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 52)
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 15)
                                {
                                    cmnService.J_UserMessage("Remittance " + cmbRemittance.Text + " is applicable from FY 2019-20");
                                    cmbRemittance.Select();
                                    return false;
                                }
                            }
                            // Remittances 72 and 73 are allowed only in index 20 from Q2, and each
                            // must be paired with section 196B or 196C respectively. Year indexes
                            // other than 20 are refused.
                            if (Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 72 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 73)
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) == 20)
                                {
                                    if (cmbQuarter.Text == "Q1")
                                    {
                                        cmnService.J_UserMessage("Remittance " + cmbRemittance.Text + " is applicable from FY 2024-25 & Q2 onwards.");
                                        cmbRemittance.Select();
                                        return false;
                                    }
                                    else
                                    {
                                        if (Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 72)
                                        {
                                            if (cmbDDSection.Text != "196B")
                                            {
                                                cmnService.J_UserMessage("Remittance " + cmbRemittance.Text + " is applicable with Section '196B'");
                                                return false;
                                            }
                                        }
                                        if (Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 73)
                                        {
                                            if (cmbDDSection.Text != "196C")
                                            {
                                                cmnService.J_UserMessage("Remittance " + cmbRemittance.Text + " is applicable with Section '196C'");
                                                return false;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    cmnService.J_UserMessage("Remittance " + cmbRemittance.Text + " is applicable from FY 2024-25 & Q2 onwards.");
                                    cmbRemittance.Select();
                                    return false;
                                }
                            }

                            if (cmbRemarks.Text.Substring(0, 1) == "P")
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 20)
                                {
                                    cmnService.J_UserMessage("This remark is applicable from FA year 2024-25 Q1 onwards.");
                                    cmbDDSection.Select();
                                    return false;
                                }
                                if (strText != "195")
                                {
                                    cmnService.J_UserMessage("This remark will be applicable only for section 195.");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }
                        }
                        else if (strFormNo == "27EQ")
                        {
                            if (OrphanEntry == 0)
                            {
                                strSQL = "SELECT TOT_TAX FROM  TRN_CHALLAN WHERE CHALLAN_ID = " + lngChallanID;
                                // The remark is checked against the challan's stored total tax. A
                                // NIL challan allows only remarks A, B, Y, S, T and Z. The same
                                // check is repeated at line 2002 for all forms.
                                if (Convert.ToDouble(dmlService.J_ExecSqlReturnScalar(strSQL)) == 0)
                                {
                                    if (cmbRemarks.Text.Substring(0, 1) != "A" && cmbRemarks.Text.Substring(0, 1) != "B" && cmbRemarks.Text.Substring(0, 1) != "Y" && cmbRemarks.Text.Substring(0, 1) != "S" && cmbRemarks.Text.Substring(0, 1) != "T" && cmbRemarks.Text.Substring(0, 1) != "Z")
                                    {
                                        cmnService.J_UserMessage("'" + cmbRemarks.Text.Trim() + "' Remarks not applicable for Nil challans/transfer vouchers");
                                        return false;
                                    }
                                }
                                if (cmbRemarks.SelectedIndex > 0)
                                {
                                    if (Convert.ToDouble(txtDeducteeTotal.Text) == 0 && Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == 20)
                                    {
                                        if (cmnService.J_UserMessage("Are you sure that there is no 'Remarks' for zero tax deduction?", MessageBoxButtons.YesNo) == DialogResult.No)
                                        {
                                            cmbRemarks.Select();
                                            return false;
                                        }
                                    }
                                }
                            }

                            if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 21)
                            {
                                if (strText == "206CD" || strText == "206CR")
                                {
                                    cmnService.J_UserMessage("Section No. " + strText + " is not applicable from FA year 2025-26 onwards");
                                    cmbDDSection.Select();
                                    return false;
                                }
                            }


                            if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 12)
                            {
                                if (strText == "206CL" || strText == "206CM" || strText == "206CN")
                                {
                                    cmnService.J_UserMessage("Section No. " + strText + " applicable from FA year 2016-17 onwards");
                                    cmbDDSection.Select();
                                    return false;
                                }
                            }
                            if (strText == "206CO" || strText == "206CP" || strText == "206CQ" || strText == "206CR")
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 16)
                                {
                                    cmnService.J_UserMessage("Section No. " + strText + " applicable from FA year 2020-21 & Q3 onwards");
                                    cmbDDSection.Select();
                                    return false;
                                }
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) == 16)
                                {
                                    if (Convert.ToInt16(cmnService.J_Right(cmbQuarter.Text, 1)) < Convert.ToInt16(cmnService.J_Right("Q3", 1)))
                                    {
                                        cmnService.J_UserMessage("Section No. " + strText + " applicable from FA year 2020-21 & Q3 onwards");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                            }
                            if (cmbRemarks.Text.Substring(0, 1) == "D")
                            {
                                if (strText != "206CQ")
                                {
                                    cmnService.J_UserMessage("Remark value ‘D’ is applicable for section 206CQ");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }
                            if (cmbRemarks.Text.Substring(0, 1) == "E")
                            {
                                if (strText == "206CO" || strText == "206CP" || strText == "206CQ")
                                {
                                }
                                else
                                {
                                    cmnService.J_UserMessage("Remark value ‘E’ is applicable for section 206CO / 206CP / 206CQ");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }
                            if (cmbRemarks.Text.Substring(0, 1) == "F")
                            {
                                if (strText == "206CO" || strText == "206CP" || strText == "206CQ")
                                {
                                }
                                else
                                {
                                    cmnService.J_UserMessage("Remark value ‘F’ is applicable for section 206CO / 206CP / 206CQ");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }
                            if (cmbRemarks.Text.Substring(0, 1) == "G")
                            {
                                if (strText != "206CR")
                                {
                                    cmnService.J_UserMessage("Remark value ‘G’ is applicable for section 206CR");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }
                            if (cmbRemarks.Text.Substring(0, 1) == "H")
                            {
                                if (strText != "206CR")
                                {
                                    cmnService.J_UserMessage("Remark value ‘H’ is applicable for section 206CR");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }
                            if (cmbRemarks.Text.Substring(0, 1) == "F" || cmbRemarks.Text.Substring(0, 1) == "G")
                            {
                                if (blnShowF27EQRemFG)
                                {
                                    grpForm27EQRemarksFG.Visible = true;
                                    txtForm27EQChallanNo.Select();
                                    return false;
                                }
                            }
                            if (cmbRemarks.Text.Trim().Substring(0, 1) == "C")
                            {
                                if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 13)
                                {
                                    cmnService.J_UserMessage("'C' remark is allowed pertaining to FY 2017-18 onwards");
                                    cmbDDSection.Select();
                                    return false;
                                }
                                if (txtDeducteePAN.Text.Trim() != "PANNOTAVBL")
                                {
                                    cmnService.J_UserMessage("'C' remark is allowed only if collectee PAN quoted is 'PANNOTAVBL'");
                                    cmbDDSection.Select();
                                    return false;
                                }
                                if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 13)
                                {
                                    // With the C remark, total tax must reach the configured
                                    // non-salary rate. For example, at 5% on 10,001 the minimum is
                                    // 500.05, which rounds away from zero to 500.
                                    if (cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) < Math.Round(cmnService.J_ReturnDoubleValue(txtDeducteeAmountOfPayment.Text) * Convert.ToDouble(TDSMAN.Classes.TDSMAN.T_NonSalaryTDSRate) / 100, 0, MidpointRounding.AwayFromZero))
                                    {
                                        cmnService.J_UserMessage("For Remarks 'C' total TDS should be " + TDSMAN.Classes.TDSMAN.T_NonSalaryTDSRate + "% or more of 'Amount of receipt/debited'");
                                        txtDeducteeRate.Select();
                                        return false;
                                    }
                                }
                                if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 13)
                                {
                                    if (txtDeducteePAN.Text == "PANNOTAVBL" || txtDeducteePAN.Text == "PANAPPLIED" || txtDeducteePAN.Text == "PANINVALID")
                                    {
                                        // The extra collectee details group is shown, and the save
                                        // is blocked while blnShowF27EQ is true, so it keeps
                                        // prompting until that flag is cleared.
                                        if (blnShowF27EQ)
                                        {
                                            grpForm27EQ.Location = new Point(370, 427);
                                            grpForm27EQ.Visible = true;
                                            cmbNonResident.Select();
                                            return false;
                                        }
                                    }
                                }
                            }
                            if (cmbRemarks.Text.Substring(0, 1) == "I")
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 17)
                                {
                                    cmnService.J_UserMessage("Section No. " + strText + " applicable from FA year 2021-22 & Q2 onwards");
                                    cmbDDSection.Select();
                                    return false;
                                }
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) == 17)
                                {
                                    if (Convert.ToInt16(cmnService.J_Right(cmbQuarter.Text, 1)) < Convert.ToInt16(cmnService.J_Right("Q2", 1)))
                                    {
                                        cmnService.J_UserMessage("Section No. " + strText + " applicable from FA year 2021-22 & Q2 onwards");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                            }

                            if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 13)
                            {
                                if (txtDeducteePAN.Text == "PANNOTAVBL" || txtDeducteePAN.Text == "PANAPPLIED" || txtDeducteePAN.Text == "PANINVALID")
                                {
                                    if (blnShowF27EQ)
                                    {
                                        grpForm27EQ.Visible = true;
                                        cmbNonResident.Select();
                                        return false;
                                    }
                                }
                            }
                            if (cmbRemarks.Text.Trim().Substring(0, 1) == "F" || cmbRemarks.Text.Trim().Substring(0, 1) == "G")
                            {
                                if (blnShowF27EQRemFG)
                                {
                                    grpForm27EQRemarksFG.Visible = true;
                                    txtForm27EQChallanNo.Select();
                                    return false;
                                }
                            }
                            if (strText == "206CT")
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 19)
                                {
                                    cmnService.J_UserMessage("Section " + strText + " is applicable from FY 2023-24 - Q2");
                                    cmbDDSection.Select();
                                    return false;
                                }
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) == 19)
                                {
                                    if (Convert.ToInt16(cmnService.J_Right(cmbQuarter.Text, 1)) < Convert.ToInt16(cmnService.J_Right("Q2", 1)))
                                    {
                                        cmnService.J_UserMessage("Section " + strText + " is applicable from FY 2023-24 - Q2");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                            }
                            if (cmbRemarks.Text.Substring(0, 1) == "J")
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 20)
                                {
                                    cmnService.J_UserMessage("Remarks 'J' is applicable from FY 2024-25 - Q3 onwards");
                                    cmbDDSection.Select();
                                    return false;
                                }
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) == 20)
                                {
                                    if (Convert.ToInt16(cmnService.J_Right(cmbQuarter.Text, 1)) < Convert.ToInt16(cmnService.J_Right("Q3", 1)))
                                    {
                                        cmnService.J_UserMessage("Remarks 'J' is applicable from FY 2024-25 - Q3 onwards");
                                        cmbDDSection.Select();
                                        return false;
                                    }
                                }
                            }
                            if (strText == "206CP" || strText == "206CR")
                            {
                                if (VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) >= 21)
                                {
                                    cmnService.J_UserMessage("Section " + strText + " has been discontinued from 2025-26");
                                    cmbDDSection.Select();
                                    return false;
                                }
                            }

                        }

                        if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 19)
                        {
                            if (strFormNo == "26Q" || strFormNo == "27Q")
                            {
                                if (cmbRemarks.Text.Trim().Substring(0, 1) == "A")
                                {
                                    if (strFormNo == "26Q")
                                    {
                                        if (strText == "194LBA(a)" || strText == "194LBA(b)")
                                        {
                                            cmnService.J_UserMessage("Remark ‘A’ is allowed for Section 194LBA(a) & 194LBA(b) when Financial Year Pertains to 2023-24 onwards.");
                                            cmbRemarks.Select();
                                            return false;
                                        }
                                    }
                                    else if (strFormNo == "27Q")
                                    {
                                        if (strText == "194LBA(a)" || strText == "194LBA(b)" || strText == "194LBA(c)")
                                        {
                                            cmnService.J_UserMessage("Remark ‘A’ is allowed for Section 194LBA(a), 194LBA(b) & 194LBA(c) when Financial Year Pertains to 2023-24 onwards.");
                                            cmbRemarks.Select();
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                        else if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 21)
                        {
                            if (strFormNo == "26Q" || strFormNo == "27Q")
                            {
                                if (strText == "194B" || strText == "194BB")
                                {
                                    if (cmbRemarks.Text.Trim().Substring(0, 1) == "Y")
                                    {
                                        cmnService.J_UserMessage("Remark ‘Y’ is not allowed for Section " + strText + " from FY 2025-26 onwards.");
                                        cmbRemarks.Select();
                                        return false;
                                    }
                                }
                            }
                        }

                        if (OrphanEntry == 0)
                        {
                            strSQL = "SELECT TOT_TAX FROM  TRN_CHALLAN WHERE CHALLAN_ID = " + lngChallanID;
                            if (Convert.ToDouble(dmlService.J_ExecSqlReturnScalar(strSQL)) == 0)
                            {
                                if (cmbRemarks.Text.Substring(0, 1) != "A" && cmbRemarks.Text.Substring(0, 1) != "B" && cmbRemarks.Text.Substring(0, 1) != "Y" && cmbRemarks.Text.Substring(0, 1) != "S" && cmbRemarks.Text.Substring(0, 1) != "T" && cmbRemarks.Text.Substring(0, 1) != "Z")
                                {
                                    cmnService.J_UserMessage("'" + cmbRemarks.Text.Trim() + "' Remarks not applicable for Nil challans/transfer vouchers");
                                    return false;
                                }
                            }
                        }
                        if (strFormNo == "24Q" && Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 6)
                        {
                            if (cmbRemarks.Text.Substring(0, 1) == "C")
                            {
                                // A 24Q higher-rate entry below 20% only warns. For example, 1,500
                                // tax on 10,000 falls short of 2,000 and asks the user to confirm.
                                if (cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) < (cmnService.J_ReturnDoubleValue(txtDeducteeAmountOfPayment.Text) * 20) / 100)
                                {
                                    if (cmnService.J_UserMessage("TDS deducted is less than 20% of the amount paid for higher rate selection.\nDo you want to continue ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    {
                                        txtDeducteeIncometax.Select();
                                        return false;
                                    }
                                }
                            }
                        }
                        if (blnNO_VALUE_26Q)
                        {
                            if (Convert.ToDouble(txtDeducteeTaxDeposited.Text) == 0)
                            {
                                cmnService.J_UserMessage("Total Tax Deposited amount cannot be zero");
                                txtDeducteeTaxDeposited.Select();
                                return false;
                            }
                        }

                        // lngRemarksI is the "no remark" reason id for each form. A zero-tax entry
                        // with it must be confirmed, and it is refused outright when the
                        // zero-deduction setting is on and blnNO_VALUE_26Q is false.
                        int lngRemarksI = 0;
                        if (strFormNo == "24Q")
                            lngRemarksI = 4;
                        else if (strFormNo == "26Q")
                            lngRemarksI = 12;
                        else if (strFormNo == "27Q")
                            lngRemarksI = 17;
                        else if (strFormNo == "27EQ")
                            lngRemarksI = 20;

                        if (cmbRemarks.SelectedIndex > 0)
                        {
                            if ((Convert.ToDouble(txtDeducteeTotal.Text) == 0) && (Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == lngRemarksI))
                            {
                                if (strFormNo == "24Q")
                                {
                                    if (cmnService.J_UserMessage("Are you sure that there is no 'Remarks' for zero tax deduction?", MessageBoxButtons.YesNo) == DialogResult.No)
                                    {
                                        cmbRemarks.Select();
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (TDSMAN.Classes.TDSMAN.T_ProhibitZeroTaxDeduction == true)
                                    {
                                        if (blnNO_VALUE_26Q == false)
                                        {
                                            cmnService.J_UserMessage("Zero Tax Deduction not allowed for no 'Remarks'");
                                            cmbRemarks.Select();
                                            return false;
                                        }
                                    }
                                    if (cmnService.J_UserMessage("Are you sure that there is no 'Remarks' for zero tax deduction?", MessageBoxButtons.YesNo) == DialogResult.No)
                                    {
                                        cmbRemarks.Select();
                                        return false;
                                    }
                                }
                            }
                        }
                        if (strFormNo == "24Q")
                        {
                            if (Convert.ToDouble(txtDeducteeTotal.Text) > Convert.ToDouble(txtDeducteeAmountOfPayment.Text))
                            {
                                cmnService.J_UserMessage("Tax Deducted should be less than Amount paid");
                                txtDeducteeIncometax.Select();
                                return false;
                            }
                        }

                        if (OrphanEntry == 0)
                        {
                            // Deposits already booked on the challan, plus this entry, minus this
                            // entry's old amount (so an edit is not counted twice), must stay
                            // within the challan total. For example 900 + 300 - 200 = 1000 is
                            // accepted against a challan of 1000.
                            if ((Math.Round((cmnService.J_ReturnDoubleValue(txtViewDeducteeTotalTaxDeposited.Text) + cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text)) - cmnService.J_ReturnDoubleValue(txtOldDeducteeTaxDeposited.Text), 2)) > cmnService.J_ReturnDoubleValue(txtViewChallanDetailsTotalTax.Text))
                            {
                                cmnService.J_UserMessage("Total Deductee deposit can never be more than the Challan deposit");
                                txtDeducteeTaxDeposited.Select();
                                return false;
                            }
                        }
                        if (Convert.ToDouble(txtDeducteeTotal.Text) != 0)
                        {
                            if (dtService.J_IsBlankDateCheck(ref mskDeductedDate, J_ShowMessage.NO))
                            {
                                cmnService.J_UserMessage("Date of Deduction cannot be blank");
                                mskDeductedDate.Select();
                                return false;
                            }
                            if (dtService.J_ConvertToIntYYYYMMDD(mskDeductedDate) < dtService.J_ConvertToIntYYYYMMDD(TdsMan.T_ReturnStartDateFinancialYear(cmbFinancialYear.Text)))
                            {
                                cmnService.J_UserMessage("Deducted date cannot be before the Financial Year : " + cmbFinancialYear.Text);
                                mskDeductedDate.Select();
                                return false;
                            }
                        }
                        if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 9)
                        {
                            if (txtCertificateNo.Text.Trim() == "")
                            {
                                // MST_REASON flags decide whether this remark requires a
                                // certificate number or forbids one.
                                strSQL = "SELECT CERTIFICATE_REQD FROM MST_REASON WHERE REASON_ID = " + Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex));
                                if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) == "1")
                                {
                                    cmnService.J_UserMessage("Certificate No. mandatory for Remarks : '" + cmbRemarks.Text + "'");
                                    txtCertificateNo.Select();
                                    return false;
                                }
                                else
                                {
                                    if (strFormNo == "26Q" && cmbRemarks.Text.Substring(0, 1) == "B")
                                    {
                                        if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) == 11)
                                        {
                                            if (cmbQuarter.Text == "Q3" || cmbQuarter.Text == "Q4")
                                            {
                                                if (cmnService.J_UserMessage("Are you sure you want to keep Certificate No. blank for Remark value 'B'?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                                {
                                                    txtCertificateNo.Select();
                                                    return false;
                                                }
                                            }
                                        }
                                        else if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) > 11)
                                        {
                                            if (cmnService.J_UserMessage("Are you sure you want to keep Certificate No. blank for Remark value 'B'?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                            {
                                                txtCertificateNo.Select();
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                strSQL = "SELECT CERTIFICATE_NOT_ALLOWED FROM MST_REASON WHERE REASON_ID = " + Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex));
                                if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) == "1")
                                {
                                    cmnService.J_UserMessage("Certificate No. not allowed for Remarks : '" + cmbRemarks.Text + "'");
                                    txtCertificateNo.Select();
                                    return false;
                                }
                                // For 26Q remark B, a certificate is refused up to index 11 Q2 and
                                // passed through Certificate197Check after that.
                                if (strFormNo == "26Q" && cmbRemarks.Text.Substring(0, 1) == "B")
                                {
                                    if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) <= 11)
                                    {
                                        if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) == 11)
                                        {
                                            if (cmnService.J_ReturnInt32Value(cmbQuarter.Text.Substring(1, 1)) <= 2)
                                            {
                                                cmnService.J_UserMessage("Certificate No. not allowed for Remarks : '" + cmbRemarks.Text + "'");
                                                txtCertificateNo.Select();
                                                return false;
                                            }
                                            else
                                            {
                                                string strChk = "";
                                                if (TdsMan.Certificate197Check(txtCertificateNo.Text, out strChk, Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), strFormNo, Convert.ToInt32(cmbQuarter.Text.Substring(1, 1)), cmbRemarks.Text.Substring(0, 1)) == false)
                                                {
                                                    cmnService.J_UserMessage(strChk);
                                                    txtCertificateNo.Select();
                                                    return false;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            cmnService.J_UserMessage("Certificate No. not allowed for Remarks : '" + cmbRemarks.Text + "'");
                                            txtCertificateNo.Select();
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        string strChk1 = "";
                                        if (TdsMan.Certificate197Check(txtCertificateNo.Text, out strChk1, Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), strFormNo, Convert.ToInt32(cmbQuarter.Text.Substring(1, 1)), cmbRemarks.Text.Substring(0, 1)) == false)
                                        {
                                            cmnService.J_UserMessage(strChk1);
                                            txtCertificateNo.Select();
                                            return false;
                                        }
                                    }
                                }
                                else
                                {
                                    string strChk1 = "";
                                    if (TdsMan.Certificate197Check(txtCertificateNo.Text, out strChk1, Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), strFormNo, Convert.ToInt32(cmbQuarter.Text.Substring(1, 1)), cmbRemarks.Text.Substring(0, 1)) == false)
                                    {
                                        cmnService.J_UserMessage(strChk1);
                                        txtCertificateNo.Select();
                                        return false;
                                    }
                                }
                            }
                            // Unless blnNO_VALUE_26Q is set, the tax deducted must equal the tax
                            // deposited. With the flag set, only a positive deposit is required.
                            if (blnNO_VALUE_26Q == false)
                            {
                                if (Convert.ToDouble(txtDeducteeTotal.Text) != Convert.ToDouble(txtDeducteeTaxDeposited.Text))
                                {
                                    cmnService.J_UserMessage("Total Tax deducted amount should be equal to Total Tax Deposited amount");
                                    txtDeducteeTaxDeposited.Select();
                                    return false;
                                }
                            }
                            else if (blnNO_VALUE_26Q == true)
                            {
                                if (Convert.ToDouble(txtDeducteeTaxDeposited.Text) == 0)
                                {
                                    cmnService.J_UserMessage("Total Tax Deposited amount should be greater than 0.");
                                    txtDeducteeTaxDeposited.Select();
                                    return false;
                                }
                            }
                            if (strFormNo == "27Q")
                            {
                                if (cmbCountry.SelectedIndex <= 0)
                                {
                                    cmnService.J_UserMessage("Country of Residence cannot be blank");
                                    cmbCountry.Select();
                                    return false;
                                }
                                if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 9)
                                {
                                    if (cmbRemittance.SelectedIndex <= 0)
                                    {
                                        cmnService.J_UserMessage("Nature of Remittance cannot be blank");
                                        cmbRemittance.Select();
                                        return false;
                                    }
                                    if (Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) > 0)
                                    {
                                        // Only these remittance ids remain valid. Any other id is
                                        // refused as discontinued.
                                        if (Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 16 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 21 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 27 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 28 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 31 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 49 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 52 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 66 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 67 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 68 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 69 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 70 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 99 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 72 || Convert.ToInt32(VB6.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex)) == 73)
                                        {

                                        }
                                        else
                                        {
                                            cmnService.J_UserMessage("As per Income Tax Department this nature of remittance : '" + cmbRemittance.Text + "' has been discontinued");
                                            cmbRemittance.Select();
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                        if (TdsMan.T_DetectCaret(txtCertificateNo.Text.Trim(), "^"))
                        {
                            cmnService.J_UserMessage("Certificate No. - '^' not allowed");
                            txtCertificateNo.Select();
                            return false;
                        }
                        if (TdsMan.T_DetectCaret(txtUniqueAckn.Text.Trim(), "^"))
                        {
                            cmnService.J_UserMessage("Unique Ack (Form 15CA)- '^' not allowed");
                            txtUniqueAckn.Select();
                            return false;
                        }
                        if (strFormNo == "26Q" || strFormNo == "27Q")
                        {
                            if (TDSMAN.Classes.TDSMAN.T_EnableReferenceNo == true)
                            {
                                // Blank is accepted; otherwise at least 10 characters are needed.
                                // Length above 10 is not checked here.
                                if (txtRefernceNo.Text.Trim().Length > 0 && txtRefernceNo.Text.Trim().Length < 10)
                                {
                                    cmnService.J_UserMessage("Reference No. - should be of 10 characters");
                                    txtRefernceNo.Select();
                                    return false;
                                }
                            }
                        }

                        if (strFormNo == "27Q" || strFormNo == "27EQ")
                        {
                            if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 19)
                            {
                                if (cmbOptingOutOf115BAC.SelectedIndex <= 0)
                                {
                                    cmnService.J_UserMessage("'Opting out of taxation regime u/s 115BAC (1A)' cannot be blank");
                                    cmbOptingOutOf115BAC.Select();
                                    return false;
                                }
                            }
                        }

                        if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 21)
                        {
                            if (strFormNo == "26Q")
                            {
                                if (cmbRemarks.Text.Substring(0, 1) == "U")
                                {
                                    cmnService.J_UserMessage("Remarks " + cmbRemarks.Text.Substring(0, 1) + " is not applicable from FY 2025-26 Q1 onwards.");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }
                            if (strFormNo == "27Q")
                            {
                                if (cmbRemarks.Text.Substring(0, 1) == "J")
                                {
                                    cmnService.J_UserMessage("Remarks " + cmbRemarks.Text.Substring(0, 1) + " is not applicable from FY 2025-26 Q1 onwards.");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }
                            if (strFormNo == "27EQ")
                            {
                                if (cmbRemarks.Text.Substring(0, 1) == "I")
                                {
                                    cmnService.J_UserMessage("Remarks " + cmbRemarks.Text.Substring(0, 1) + " is not applicable from FY 2025-26 Q1 onwards.");
                                    cmbRemarks.Select();
                                    return false;
                                }
                            }
                        }

                        if (strFormNo == "26Q")
                        {
                            if (Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == 23)
                            {
                                if (strText != "194N")
                                {
                                    cmnService.J_UserMessage("Remark 'N' is applicable only for Section Code '194N'");
                                    cmbRemarks.Select();
                                    return false;
                                }
                                if (Convert.ToDouble(txtDeducteeTotal.Text) > 0)
                                {
                                    cmnService.J_UserMessage("Total amount should be 0 for Remarks 'N'");
                                    txtDeducteeIncometax.Select();
                                    return false;
                                }
                            }
                            if (strText == "194N")
                            {
                                // 194N allows only these reason ids. For 26Q they stand for
                                // normal, C and N.
                                if (Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) != 12 && Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) != 7 && Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) != 23)
                                {
                                    cmnService.J_UserMessage("Only 'Normal', 'C' and 'N' is allowed for Section 194N");
                                    cmbRemarks.Select();
                                    return false;
                                }
                                // The excess-withdrawal group is shown while its flag is set, and
                                // the amount is then checked against the payment.
                                if (blnShowF26Q27Q1CrExcessAmount)
                                {
                                    grp194NForm26Q27QExcessOneCrore.Visible = true;
                                    grp194NForm26Q27QExcessOneCrore.Location = new Point(358, 371);
                                    txtAmountOfCashWithdrawlOneCrore.Select();
                                    return false;
                                }
                                if (Convert.ToDouble(txtAmountOfCashWithdrawlOneCrore.Text) > Convert.ToDouble(txtDeducteeAmountOfPayment.Text))
                                {
                                    cmnService.J_UserMessage("Amount of cash withdrawal in excess of Rs.1 crore as referred to in section 194N should be less than Amount of Payment");
                                    txtDeducteeAmountOfPayment.Select();
                                    return false;
                                }
                            }
                            else if (strText == "194NF")
                            {
                                if (rbn194N20L1Cr.Checked == false && rbn194NGreater1Cr.Checked == false)
                                {
                                    cmnService.J_UserMessage("Select any one Option");
                                    rbn194N20L1Cr.Select();
                                    return false;
                                }
                            }
                            else if (strText == "194NC")
                            {
                                if (bln194NCForm26Q27Q)
                                {
                                    grp194NCForm26Q27Q.Visible = true;
                                    grp194NCForm26Q27Q.Location = new Point(358, 371);
                                    txtAmount194NCForm26Q27Q.Select();
                                    return false;
                                }
                            }
                            else if (strText == "194N-FT")
                            {
                                if (rbn194NFT20L3Cr.Checked == false && rbn194NFTExcess3Cr.Checked == false)
                                {
                                    cmnService.J_UserMessage("Select any one Option");
                                    rbn194NFT20L3Cr.Select();
                                    return false;
                                }
                            }
                        }
                        else if (strFormNo == "27Q")
                        {
                            if (Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == 24)
                            {
                                if (strText != "194N")
                                {
                                    cmnService.J_UserMessage("Remark 'N' is applicable only for Section Code '194N'");
                                    cmbRemarks.Select();
                                    return false;
                                }
                                if (Convert.ToDouble(txtDeducteeTotal.Text) > 0)
                                {
                                    cmnService.J_UserMessage("Total amount should be 0 for Remarks 'N'");
                                    txtDeducteeIncometax.Select();
                                    return false;
                                }
                            }
                            if (strText == "194N")
                            {
                                if (Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) != 17 && Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) != 15 && Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) != 24)
                                {
                                    cmnService.J_UserMessage("Only 'Normal, 'C' and 'N' is allowed for Section 194N");
                                    cmbRemarks.Select();
                                    return false;
                                }
                                if (blnShowF26Q27Q1CrExcessAmount)
                                {
                                    grp194NForm26Q27QExcessOneCrore.Visible = true;
                                    grp194NForm26Q27QExcessOneCrore.Location = new Point(358, 371);
                                    txtAmountOfCashWithdrawlOneCrore.Select();
                                    return false;
                                }
                                if (Convert.ToDouble(txtAmountOfCashWithdrawlOneCrore.Text) > Convert.ToDouble(txtDeducteeAmountOfPayment.Text))
                                {
                                    cmnService.J_UserMessage("Amount of cash withdrawal in excess of Rs.1 crore as referred to in section 194N should be less than Amount of Payment");
                                    txtDeducteeAmountOfPayment.Select();
                                    return false;
                                }
                            }
                        }
                        if (strFormNo != "24Q")
                        {
                            bool blnChkNotVal = false;
                            int lngChkS1 = 0;
                            double dblTaxTDS = 0;
                            if (cmbDDSection.Visible == true)
                            {
                                if (cmbDDSection.SelectedIndex >= 0)
                                    lngChkS1 = Convert.ToInt32(VB6.GetItemData(cmbDDSection, cmbDDSection.SelectedIndex));
                            }
                            else
                            {
                                lngChkS1 = Convert.ToInt32(lblViewChallanDetailsSectionId.Text);
                            }
                            int lngToday = 0;
                            int lngTotal = 0;
                            // A zero result from the rate lookup resets the shared rate to 0. Any
                            // other result leaves T_NonSalaryTDSRate as the function set it, and
                            // that value is used below.
                            if (TdsMan.CalcTDSRateForNonSalary(lngChkS1, mskDeducteeDate.Text, txtDeducteePAN.Text, strFormNo, out lngToday, out lngTotal) == 0)
                                TDSMAN.Classes.TDSMAN.T_NonSalaryTDSRate = 0;
                            if (Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == 3 ||
                            Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == 4 ||
                            Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == 7 ||
                            Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == 15 ||
                            Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == 12 ||
                            Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == 17 ||
                            Convert.ToInt32(VB6.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) == 20)
                            {
                                // The expected tax is rounded either to a whole rupee or to paise,
                                // depending on the setting. For example, 10% of 1,234.50 is 123
                                // (123.45 rounded away from zero) or 123.45.
                                if (TDSMAN.Classes.TDSMAN.T_ROUND_OFF_TAXABLE_AMOUNT_26Q_27Q_27EQ)
                                    dblTaxTDS = Math.Round((TDSMAN.Classes.TDSMAN.T_NonSalaryTDSRate / 100) *
                                    cmnService.J_ReturnDoubleValue(txtDeducteeAmountOfPayment.Text), MidpointRounding.AwayFromZero);
                                else
                                    dblTaxTDS = Math.Round((TDSMAN.Classes.TDSMAN.T_NonSalaryTDSRate / 100) *
                                        cmnService.J_ReturnDoubleValue(txtDeducteeAmountOfPayment.Text), 2, MidpointRounding.AwayFromZero);

                                // All three branches apply the same test. Tax deposited below the
                                // expected tax sets blnChkNotVal.
                                if (txtPAN.Text == "PANNOTAVBL")
                                {
                                    if (dblTaxTDS > cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text))
                                        blnChkNotVal = true;
                                }
                                else
                                {
                                    if (cmnService.J_Mid(txtPAN.Text, 4, 1) == "P" || cmnService.J_Mid(txtPAN.Text, 4, 1) == "H")
                                    {
                                        if (dblTaxTDS > cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text))
                                            blnChkNotVal = true;
                                    }
                                    else
                                    {
                                        if (dblTaxTDS > cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text))
                                            blnChkNotVal = true;
                                    }
                                }
                            }
                            if (blnChkNotVal)
                            {
                                // A short deduction only warns. No is the default button, so
                                // pressing Enter cancels the save.
                                if (cmnService.J_UserMessage("Please Note :\n\n" + "TDS Rate\t\t: " + TDSMAN.Classes.TDSMAN.T_NonSalaryTDSRate + "%" + "\n" + "TDS\t\t: " + TDSMAN.Classes.TDSMAN.T_NonSalaryTDSRate + "% on " + txtDeducteeAmountOfPayment.Text + " = " + string.Format("{0:0.00}", dblTaxTDS) + " \n" + "TDS Entered\t: " + txtDeducteeTaxDeposited.Text + "\n" + "Short Deduction\t: " + string.Format("{0:0.00}", dblTaxTDS - cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text)) + "\n\n" + "Are you sure you want to continue ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                {
                                    return false;
                                }
                            }
                        }

                        return true;
                    }
                    else if (lblSearchMode.Text == "Generate TDS Return")
                    {
                        if (cmnService.J_ReturnDoubleValue(txtTotalChallanRecords.Text) == 0)
                        {
                            cmnService.J_UserMessage("Total number of Challan should be at least 1");
                            BtnCancel.Select();
                            return false;
                        }
                        if (chkCSIFileDownload.Checked)
                        {
                            if (dtService.J_IsBlankDateCheck(ref mskViewCSIFileDownloadFrom, "CSI File Download From Date - Cannot be Blank"))
                            {
                                mskViewCSIFileDownloadFrom.Select();
                                return false;
                            }
                            if (dtService.J_IsBlankDateCheck(ref mskViewCSIFileDownloadTo, "CSI File Download To Date - Cannot be Blank"))
                            {
                                mskViewCSIFileDownloadTo.Select();
                                return false;
                            }

                            if (dtService.J_IsDateValid(mskViewCSIFileDownloadFrom) == false)
                            {
                                cmnService.J_UserMessage("Incorrect Format of the CSI File Download From Date");
                                mskViewCSIFileDownloadFrom.Select();
                                return false;
                            }
                            if (dtService.J_IsDateValid(mskViewCSIFileDownloadTo) == false)
                            {
                                cmnService.J_UserMessage("Incorrect Format of the CSI File Download To Date");
                                mskViewCSIFileDownloadTo.Select();
                                return false;
                            }

                            if (dtService.J_ConvertToIntYYYYMMDD(mskViewCSIFileDownloadFrom.Text) < 20050101)
                            {
                                cmnService.J_UserMessage("CSI File Download Date [From Date should not be less than 01/01/2005]!!");
                                mskViewCSIFileDownloadFrom.Select();
                                return false;
                            }
                            if (dtService.J_ConvertToIntYYYYMMDD(mskViewCSIFileDownloadTo.Text) < 20050101)
                            {
                                cmnService.J_UserMessage("CSI File Download Date [To Date should not be less than 01/01/2005]!!");
                                mskViewCSIFileDownloadTo.Select();
                                return false;
                            }
                            if (dtService.J_ConvertToIntYYYYMMDD(mskViewCSIFileDownloadFrom.Text) > dtService.J_ConvertToIntYYYYMMDD(mskViewCSIFileDownloadTo.Text))
                            {
                                cmnService.J_UserMessage("CSI File Download Date [From Date should not be greater than To Date]!!");
                                mskViewCSIFileDownloadFrom.Select();
                                return false;
                            }

                            // The CSI download period may span at most 15 months, counted by
                            // T_DateDiff in months.
                            if (TdsMan.T_DateDiff(T_DATE_DIFF.MONTH, dtService.J_ConvertddMMyyyy(mskViewCSIFileDownloadFrom), dtService.J_ConvertddMMyyyy(mskViewCSIFileDownloadTo)) > 15)
                            {
                                cmnService.J_UserMessage("Period selected should be within 15 months");
                                mskViewCSIFileDownloadFrom.Select();
                                return false;
                            }

                        }
                        if (txtTextFilePath.Text.Trim() == "")
                        {
                            cmnService.J_UserMessage("Input File Path can never be blank");
                            BtnSort.Select();
                            return false;
                        }
                        // The return file is refused while another process holds it open.
                        if (TdsMan.J_IsProcessOpen(txtTextFilePath.Text))
                        {
                            MessageBox.Show("Application is running.\nPlease close the application");
                            BtnSort.Select();
                            return false;
                        }
                        if (!System.IO.File.Exists(txtTextFilePath.Text))
                        {
                            MessageBox.Show("The file does not exist");
                            BtnSort.Select();
                            return false;
                        }
                    }
                }
                // Modes and panels with no matching rules fall through to success.
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }
    }
}
