/*
 * Handles the events of the return screen's search boxes, challan and deductee grids and challan
 * and deductee entry fields. A search builds AND clauses into strCheckFields, adds them to
 * strQuery and strOrderBy, reloads the grid into dsetGridClone and places it back on the current
 * challan or deductee id. lblMode carries the screen's state between these handlers: grid clicks
 * and keys set lngChallanID and offer edit, delete or entry only in Add Mode. The amount, rate,
 * date and section boxes restrict keys and start the tax, total and rate calculations. The name
 * and PAN boxes fill shared help lists, guarded by blnShowHelp and blnShowPANHelp, and the
 * predict-defaults button runs the default reports with a late fee it works out itself.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TDSMAN.Classes;
using Microsoft.VisualBasic.Compatibility.VB6;

namespace TDSMAN.FormTrn
{
    // Handlers the designer wires whose code is not in this source. The search, challan-grid,
    // book-entry and section handlers are adapted from the other versions of this screen
    // (TrnForm26Q/TrnForm27EQ) to this layout's grid; the others do what this screen's own code
    // implies for their field.
    public partial class TrnRegularReturn : TDSMAN.FormGen.GenForm
    {
        #region Search

        private void BtnSearch_Click(Object eventSender, EventArgs eventArgs)
        {
            try
            {
                // ChallanGridSelection enables the edit buttons only in Add Mode, so while
                // searching a row change only moves the current challan id.
                lblMode.Text = "Searching Mode";

                // The search needs the fields ValidateFields checks; when they fail, no search box
                // is shown.
                if (ValidateFields() == false)
                    return;

                grpSort.Visible = false;

                // lblSearchMode names the grid on show; any other value opens no search box.
                if (lblSearchMode.Text == "Challan Details")
                {
                    grpSearch.Visible = true;
                    txtSlNoSearch.Text = "";
                    // The section list is reloaded for strFormNo each time, so it offers only that
                    // form's sections.
                    LoadSections(strFormNo, ref cmbSectionNoSearch);
                    mskDepositDateSearch.Text = "";
                    txtChallanNoSearch.Text = "";
                    txtTransferVoucherNoSearch.Text = "";
                    txtSlNoSearch.Select();
                }
                else if (lblSearchMode.Text == "Deductee Details")
                {
                    grpSearchDeductee.Visible = true;
                    txtSlNoDSearch.Text = "";
                    txtPANSearch.Text = "";
                    txtDeducteeNameSearch.Text = "";
                    mskDateSearch.Text = "";
                    txtSlNoDSearch.Select();
                }
            }
            catch (Exception exc)
            {
                cmnService.J_UserMessage(exc.Message);
            }
        }

        private void BtnSearchOK_Click(Object eventSender, EventArgs eventArgs)
        {
            try
            {
                if (ValidateFields() == false)
                    return;
                // strCheckFields is rebuilt on every OK, so earlier criteria do not stack; each
                // filled box adds one AND clause and an empty box adds none.
                strCheckFields = "";
                if (lblSearchMode.Text == "Challan Details")
                {
                    // A serial of 12 adds "AND TRN_CHALLAN.SL_NO = 12 "; every clause ends with a
                    // space so the next clause or the ORDER BY can follow.
                    if (txtSlNoSearch.Text.Trim() != "")
                        strCheckFields = strCheckFields + "AND TRN_CHALLAN.SL_NO = " + cmnService.J_ReturnDoubleValue(txtSlNoSearch.Text) + " ";
                    // Index 0 of the section combo adds no section filter.
                    if (cmbSectionNoSearch.SelectedIndex > 0)
                        strCheckFields = strCheckFields + "AND MST_SECTION.SECTION_ID = " + Support.GetItemData(cmbSectionNoSearch, cmbSectionNoSearch.SelectedIndex) + " ";
                    // Challan and voucher numbers match anywhere in the column (%text%),
                    // uppercased and passed through J_ReplaceQuote first.
                    if (txtChallanNoSearch.Text.Trim() != "")
                        strCheckFields = strCheckFields + "AND TRN_CHALLAN.CHALLAN_NO like '%" + cmnService.J_ReplaceQuote(txtChallanNoSearch.Text.Trim().ToUpper()) + "%' ";
                    if (txtTransferVoucherNoSearch.Text.Trim() != "")
                        strCheckFields = strCheckFields + "AND TRN_CHALLAN.TRANSFER_VOUCHER_NO like '%" + cmnService.J_ReplaceQuote(txtTransferVoucherNoSearch.Text.Trim().ToUpper()) + "%' ";
                    // A blank masked date adds no clause; otherwise the date from
                    // J_ConvertMMddyyyy is wrapped in J_DateOperator on both sides.
                    if (dtService.J_IsBlankDateCheck(ref mskDepositDateSearch, J_ShowMessage.NO) == false)
                        strCheckFields = strCheckFields + "AND TRN_CHALLAN.DEPOSIT_DATE =  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDepositDateSearch) + cmnService.J_DateOperator() + " ";

                    // The AND clauses go straight after strQuery, so strQuery has to end where one
                    // more condition can follow.
                    strSQL = strQuery + strCheckFields + "ORDER BY " + strOrderBy;
                    // The previous data set is cleared before the grid's new data replaces it.
                    if (dsetGridClone != null)
                        dsetGridClone.Clear();
                    dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, strSQL, strMatrix);
                    if (dsetGridClone == null)
                        return;
                    // When J_setGridPosition returns false the search box stays open with focus on
                    // the serial box, so the criteria can be changed.
                    if (dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, lngChallanID) == false)
                    {
                        txtSlNoSearch.Select();
                        return;
                    }
                    // Only after the grid is placed does its row become the current challan and
                    // the screen go back to Add Mode.
                    ChallanGridSelection();
                    lblMode.Text = "Add Mode";
                    grpSearch.Visible = false;
                }
                else if (lblSearchMode.Text == "Deductee Details")
                {
                    if (txtSlNoDSearch.Text.Trim() != "")
                        strCheckFields = strCheckFields + "AND TRN_DEDUCTEE_DETAILS.SL_NO = " + cmnService.J_ReturnDoubleValue(txtSlNoDSearch.Text) + " ";
                    // A PAN must match exactly, while a name matches from its start (text%),
                    // unlike the challan numbers that match anywhere.
                    if (txtPANSearch.Text.Trim() != "")
                        strCheckFields = strCheckFields + "AND TRN_DEDUCTEE_DETAILS.PARTY_PAN ='" + cmnService.J_ReplaceQuote(txtPANSearch.Text.Trim().ToUpper()) + "' ";
                    if (txtDeducteeNameSearch.Text.Trim() != "")
                        strCheckFields = strCheckFields + "AND TRN_DEDUCTEE_DETAILS.PARTY_NAME like '" + cmnService.J_ReplaceQuote(txtDeducteeNameSearch.Text.Trim().ToUpper()) + "%' ";
                    if (dtService.J_IsBlankDateCheck(ref mskDateSearch, J_ShowMessage.NO) == false)
                        strCheckFields = strCheckFields + "AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE =  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDateSearch) + cmnService.J_DateOperator() + " ";

                    strSQL = strQuery + strCheckFields + "ORDER BY " + strOrderBy;
                    if (dsetGridClone != null)
                        dsetGridClone.Clear();
                    dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewDeductee, strSQL, strMatrix);
                    if (dsetGridClone == null)
                        return;
                    // As for challans, a false result keeps the deductee search box open on the
                    // serial box.
                    if (dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, lngDeducteeDetailID) == false)
                    {
                        txtSlNoDSearch.Select();
                        return;
                    }
                    lblMode.Text = "Add Mode";
                    grpSearchDeductee.Visible = false;
                }
            }
            catch (Exception exc)
            {
                cmnService.J_UserMessage(exc.Message);
            }
        }

        private void BtnSearchOK_KeyPress(Object eventSender, KeyPressEventArgs eventArgs)
        {
            // Escape (27) on the OK button cancels as the Cancel button does.
            if (Convert.ToInt64(eventArgs.KeyChar) == 27)
                BtnSearchCancel_Click(BtnSearchCancel, new EventArgs());
        }

        private void BtnSearchCancel_Click(Object eventSender, EventArgs eventArgs)
        {
            try
            {
                lblMode.Text = "Add Mode";
                grpSearch.Visible = false;
                grpSearchDeductee.Visible = false;

                // Cancel reloads the grid with whatever strCheckFields still holds, so after a
                // search the grid keeps the last filter.
                strSQL = strQuery + strCheckFields + "order by " + strOrderBy;
                if (lblSearchMode.Text == "Challan Details")
                {
                    if (dsetGridClone != null)
                        dsetGridClone.Clear();
                    dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, strSQL, strMatrix);
                    if (dsetGridClone == null)
                        return;
                    // The result of J_setGridPosition is not tested here; the grid stays on
                    // whatever row it lands on.
                    dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, lngChallanID);
                    ChallanGridSelection();
                }
                else if (lblSearchMode.Text == "Deductee Details")
                {
                    if (dsetGridClone != null)
                        dsetGridClone.Clear();
                    dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewDeductee, strSQL, strMatrix);
                    if (dsetGridClone == null)
                        return;
                    dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, lngDeducteeDetailID);
                }
            }
            catch (Exception exc)
            {
                cmnService.J_UserMessage(exc.Message);
            }
        }

        private void BtnSearchCancel_KeyPress(Object eventSender, KeyPressEventArgs eventArgs)
        {
            if (Convert.ToInt64(eventArgs.KeyChar) == 27)
                BtnSearchCancel_Click(BtnSearchCancel, new EventArgs());
        }

        private void txtSlNoSearch_KeyPress(Object eventSender, KeyPressEventArgs eventArgs)
        {
            // Enter runs the search and Escape cancels; the key is then checked by
            // gTextBoxValidation with "N,5,0" and dropped when refused.
            if (Convert.ToInt32(eventArgs.KeyChar) == 13)
                BtnSearchOK_Click(eventSender, eventArgs);
            if (Convert.ToInt32(eventArgs.KeyChar) == 27)
                BtnSearchCancel_Click(eventSender, eventArgs);
            if (!mainVB.gTextBoxValidation(Convert.ToInt16(eventArgs.KeyChar), "N,5,0", txtSlNoSearch, ""))
                eventArgs.Handled = true;
        }

        #endregion

        #region Challan grid

        // The challan of the grid's current row becomes the current challan; entry, edit and delete
        // are offered only for a real challan in Add Mode.
        private void ChallanGridSelection()
        {
            // With no current row, the id and buttons stay as they are.
            if (dgcViewChallan.CurrentRow == null)
                return;
            // Cell 0 holds the challan id; a value J_NullToZero turns into 0 counts as no challan.
            lngChallanID = Convert.ToInt64(cmnService.J_NullToZero(dgcViewChallan.Rows[dgcViewChallan.CurrentRow.Index].Cells[0].Value));
            if (lngChallanID > 0)
            {
                // Buttons are enabled only in Add Mode; in any other mode a real challan changes
                // only lngChallanID.
                if (lblMode.Text == "Add Mode")
                {
                    btnChallanDeducteeEntry.Enabled = true;
                    btnChallanDeducteeEntry.BackColor = Color.Lavender;
                    BtnEdit.Enabled = true;
                    BtnEdit.BackColor = Color.Lavender;
                    BtnDelete.Enabled = true;
                    BtnDelete.BackColor = Color.Lavender;
                }
            }
            else
            {
                btnChallanDeducteeEntry.Enabled = false;
                btnChallanDeducteeEntry.BackColor = Color.LightGray;
                BtnEdit.Enabled = false;
                BtnEdit.BackColor = Color.LightGray;
            }
        }

        private void dgcViewChallan_Click(Object eventSender, EventArgs eventArgs)
        {
            // A click outside the rows moves focus to the section combo and selects nothing.
            if (dgcViewChallan.CurrentRow == null || dgcViewChallan.CurrentRow.Index < 0)
            {
                cmbSection.Focus();
                return;
            }
            ChallanGridSelection();
            dgcViewChallan.Focus();
        }

        private void dgcViewChallan_DoubleClick(Object eventSender, EventArgs eventArgs)
        {
            try
            {
                // With no row the user is told, and the grid is put back on the current challan
                // when grid data is loaded.
                if (dgcViewChallan.CurrentRow == null || dgcViewChallan.CurrentRow.Index < 0)
                {
                    cmnService.J_UserMessage("Record not found");
                    if (dsetGridClone == null)
                        return;
                    dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, lngChallanID);
                    return;
                }
                // Fields are cleared before the load, so nothing of the previous challan is left
                // in them.
                ClearControls();
                if (ShowChallanRecord(Convert.ToInt64(cmnService.J_NullToZero(dgcViewChallan.Rows[dgcViewChallan.CurrentRow.Index].Cells[0].Value))) == false)
                {
                    if (dsetGridClone == null)
                        return;
                    dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, lngChallanID);
                }

                // J_StatusButton sets the toolbar for Edit Mode; the lines after it override the
                // entry, sort, save and exit buttons, so they must follow it.
                lblMode.Text = "Edit Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                btnChallanDeducteeEntry.Enabled = false;
                btnChallanDeducteeEntry.BackColor = Color.LightGray;
                // The allocated interest and others boxes show only while a challan is edited.
                lblInterestAllocated.Visible = true;
                txtInterestAllocated.Visible = true;
                lblOthersAllocated.Visible = true;
                txtOthersAllocated.Visible = true;
                BackgroundColorChangeChallan(lblMode.Text);
                BtnSort.Enabled = true;
                BtnSort.BackColor = Color.Lavender;

                // As on the deductee grid, a locked return with a receipt number cannot be saved.
                if (TDSMAN.Classes.TDSMAN.T_EnableLockReturn && txtReceiptNo.Text.Trim() != "")
                {
                    // This comes after J_StatusButton so the save button stays disabled for a
                    // locked return.
                    BtnSave.Enabled = false;
                    BtnSave.BackColor = Color.LightGray;
                }

                BtnExit.Enabled = true;
                BtnExit.BackColor = Color.Lavender;
                // strCheckFields is emptied so a later cancel reloads the grid without the last
                // search.
                strCheckFields = "";
            }
            catch (Exception exc)
            {
                cmnService.J_UserMessage(exc.Message);
            }
        }

        private void dgcViewChallan_KeyDown(Object eventSender, KeyEventArgs eventArgs)
        {
            try
            {
                if (dgcViewChallan.CurrentRow == null)
                    return;
                // The id is read from the row first, so lngChallanID names the row under the
                // cursor when Enter or Delete is handled.
                lngChallanID = Convert.ToInt64(cmnService.J_NullToZero(dgcViewChallan.Rows[dgcViewChallan.CurrentRow.Index].Cells[0].Value));
                // Enter opens the row as a double click does; Delete goes to the screen's delete
                // button.
                if (eventArgs.KeyCode == Keys.Return)
                    dgcViewChallan_DoubleClick(eventSender, eventArgs);
                if (eventArgs.KeyCode == Keys.Delete)
                    BtnDelete_Click(eventSender, eventArgs);
            }
            catch (Exception exc)
            {
                cmnService.J_UserMessage(exc.Message);
            }
        }

        private void dgcViewChallan_CurrentCellChanged(Object eventSender, EventArgs eventArgs)
        {
            // While in Edit Mode the challan being edited keeps its id.
            if (lblMode.Text != "Edit Mode")
                ChallanGridSelection();
        }

        private void dgcViewChallan_MouseClick(Object eventSender, MouseEventArgs eventArgs)
        {
            dgcViewChallan_Click(eventSender, eventArgs);
        }

        #endregion

        #region Deductee grid

        private void dgcViewDeductee_CurrentCellChanged(Object eventSender, EventArgs eventArgs)
        {
            // Cell changes and mouse clicks of the deductee grid both go through
            // dgcViewDeductee_Click.
            dgcViewDeductee_Click(eventSender, eventArgs);
        }

        private void dgcViewDeductee_KeyDown(Object eventSender, KeyEventArgs eventArgs)
        {
            if (dgcViewDeductee.CurrentRow == null)
                return;
            // Enter opens the deductee as a double click does and Delete goes to BtnDelete_Click;
            // no id is read here first.
            if (eventArgs.KeyCode == Keys.Return)
                dgcViewDeductee_DoubleClick(eventSender, eventArgs);
            if (eventArgs.KeyCode == Keys.Delete)
                BtnDelete_Click(eventSender, eventArgs);
        }

        private void dgcViewDeductee_MouseClick(Object eventSender, MouseEventArgs eventArgs)
        {
            dgcViewDeductee_Click(eventSender, eventArgs);
        }

        #endregion

        #region Challan fields

        private void chkBookEntry_CheckedChanged(Object eventSender, EventArgs eventArgs)
        {
            // A book entry swaps the challan number box for the voucher box and relabels both; the
            // hidden box is emptied so only the number of the chosen kind remains, and the cheque
            // number is emptied and locked.
            if (chkBookEntry.Checked == true)
            {
                lblBSRCode.Text = "24G Receipt No. [410]";
                lblTrVchNo.Text = "Tr Vch(DDO Sl.) [412]";
                txtChallanNo.Visible = false;
                txtChallanNo.Text = "";
                txtTransferVoucherNo.Visible = true;

                // Honeydew marks an editable box in Edit Mode and white marks it in other modes.
                if (lblMode.Text == "Edit Mode")
                    txtTransferVoucherNo.BackColor = Color.Honeydew;
                else
                    txtTransferVoucherNo.BackColor = Color.White;

                txtChequeNo.Enabled = false;
                txtChequeNo.BackColor = Color.LightGray;
                txtChequeNo.Text = "";
            }
            else
            {
                lblBSRCode.Text = "BSR Code [410]";
                lblTrVchNo.Text = "Challan No. [412]";
                txtTransferVoucherNo.Visible = false;
                txtTransferVoucherNo.Text = "";
                txtChallanNo.Visible = true;

                if (lblMode.Text == "Edit Mode")
                    txtChallanNo.BackColor = Color.Honeydew;
                else
                    txtChallanNo.BackColor = Color.White;

                txtChequeNo.Enabled = true;

                if (lblMode.Text == "Edit Mode")
                    txtChequeNo.BackColor = Color.Honeydew;
                else
                    txtChequeNo.BackColor = Color.White;
            }
        }

        private void cmbSection_KeyPress(Object eventSender, KeyPressEventArgs eventArgs)
        {
            // Enter moves to the next control through a sent Tab key.
            if (Convert.ToInt32(eventArgs.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        private void cmbSection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Off while a challan is loaded, so its description is not queried a second time.
            if (blnSectionDisplay == false)
                return;

            if (cmbSection.SelectedIndex > 0)
            {
                lblSectionDisplay.Visible = true;
                // & is doubled so the label shows it as a character.
                lblSectionDisplay.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalarWithParameters("SELECT SECTION_DESCRIPTION FROM MST_SECTION WHERE SECTION_ID = ?", Support.GetItemData(cmbSection, cmbSection.SelectedIndex))).Replace("&", "&&");
            }
            else
            {
                lblSectionDisplay.Visible = false;
            }
        }

        private void txtTDS_TextChanged(Object sender, EventArgs e)
        {
            // Each change of TDS or surcharge recomputes the challan total through
            // CalcChallanTotTax.
            CalcChallanTotTax();
        }

        private void txtTDS_KeyPress(Object sender, KeyPressEventArgs e)
        {
            AmountKeyPress(txtTDS, e);
        }

        private void txtSurcharge_TextChanged(Object sender, EventArgs e)
        {
            CalcChallanTotTax();
        }

        private void txtSurcharge_KeyPress(Object sender, KeyPressEventArgs e)
        {
            AmountKeyPress(txtSurcharge, e);
        }

        private void txtBSRCode_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // A book entry's 24G receipt number takes the place of the 7-digit BSR code.
            if (chkBookEntry.Checked)
                Control_KeyPress(sender, e);
            else
                NumericControl_KeyPress(sender, e, 7);
        }

        private void txtChallanNo_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // The challan number is limited to 5 digits and the transfer voucher below to 9,
            // through the limit passed to NumericControl_KeyPress.
            NumericControl_KeyPress(sender, e, 5);
        }

        private void txtTransferVoucherNo_KeyPress(Object sender, KeyPressEventArgs e)
        {
            NumericControl_KeyPress(sender, e, 9);
        }

        private void txtChequeNo_KeyPress(Object sender, KeyPressEventArgs e)
        {
            Control_KeyPress(sender, e);
        }

        #endregion

        #region Deductee fields

        // Enter moves on; an amount box takes 12 digits and 2 decimals.
        private void AmountKeyPress(TextBox txtBoxControl, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            // A refused key is marked handled, so it never reaches the box.
            if (!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,12,2", txtBoxControl, ""))
                e.Handled = true;
        }

        private void txtDeducteeAmountOfPayment_TextChanged(Object sender, EventArgs e)
        {
            // A change of amount or rate recomputes the deductee tax through CalcDeducteeTax.
            CalcDeducteeTax();
        }

        private void txtDeducteeAmountOfPayment_KeyPress(Object sender, KeyPressEventArgs e)
        {
            AmountKeyPress(txtDeducteeAmountOfPayment, e);
        }

        private void txtDeducteeRate_TextChanged(Object sender, EventArgs e)
        {
            CalcDeducteeTax();
        }

        private void txtDeducteeRate_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
            // The rate is checked with "N,3,4" instead of the amount format.
            if (!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,3,4", txtDeducteeRate, ""))
                e.Handled = true;
        }

        private void txtDeducteeRate_Leave(Object sender, EventArgs e)
        {
            // The rate is shown with four decimals, as it is loaded and saved.
            txtDeducteeRate.Text = String.Format("{0:0.0000}", cmnService.J_ReturnDoubleValue(txtDeducteeRate.Text));
        }

        private void txtDeducteeIncometax_TextChanged(Object sender, EventArgs e)
        {
            // Income tax, surcharge and cess each recompute the deductee total through
            // CalcDeducteeTotTax.
            CalcDeducteeTotTax();
        }

        private void txtDeducteeIncometax_KeyPress(Object sender, KeyPressEventArgs e)
        {
            AmountKeyPress(txtDeducteeIncometax, e);
        }

        private void txtDeducteeSurcharge_TextChanged(Object sender, EventArgs e)
        {
            CalcDeducteeTotTax();
        }

        private void txtDeducteeSurcharge_KeyPress(Object sender, KeyPressEventArgs e)
        {
            AmountKeyPress(txtDeducteeSurcharge, e);
        }

        private void txtDeducteeCess_TextChanged(Object sender, EventArgs e)
        {
            CalcDeducteeTotTax();
        }

        private void txtDeducteeCess_KeyPress(Object sender, KeyPressEventArgs e)
        {
            AmountKeyPress(txtDeducteeCess, e);
        }

        private void txtDeducteeTaxDeposited_KeyPress(Object sender, KeyPressEventArgs e)
        {
            AmountKeyPress(txtDeducteeTaxDeposited, e);
        }

        private void txtTotalValueOfPurchase_KeyPress(Object sender, KeyPressEventArgs e)
        {
            AmountKeyPress(txtTotalValueOfPurchase, e);
        }

        private void txtViewDeducteeTotalTaxDeposited_TextChanged(Object sender, EventArgs e)
        {
            // The difference between the challan's tax and the tax already deposited against its
            // deductees.
            txtViewChallanDetailsDifference.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtViewChallanDetailsTotalTax.Text) - cmnService.J_ReturnDoubleValue(txtViewDeducteeTotalTaxDeposited.Text));
        }

        private void mskDeducteeDate_TextChanged(Object sender, EventArgs e)
        {
            // The non-salary rate depends on the payment date.
            ShowRate();
        }

        private void mskDeducteeDate_KeyPress(Object sender, KeyPressEventArgs e)
        {
            Control_KeyPress(sender, e);
        }

        private void cmbDeducteeCode_KeyPress(Object sender, KeyPressEventArgs e)
        {
            Control_KeyPress(sender, e);
        }

        private void cmbCountry_KeyPress(Object sender, KeyPressEventArgs e)
        {
            Control_KeyPress(sender, e);
        }

        private void cmbRemarks_Enter(Object sender, EventArgs e)
        {
            // Entering the remarks combo hides all three help lists, so none covers it.
            lstDeducteePANHelp.Visible = false;
            lstDeducteeNameHelp.Visible = false;
            lstCertificateNoHelp.Visible = false;
        }

        private void cmbDDSection_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Off while a deductee row is loaded, so the load neither queries the description nor
            // runs the 26Q check and rate.
            if (blnSectionDDDisplay == false)
                return;

            if (cmbDDSection.SelectedIndex > 0)
            {
                long lngSectionID = Support.GetItemData(cmbDDSection, cmbDDSection.SelectedIndex);
                lblDDSectionDisplay.Visible = true;
                lblDDSectionDisplay.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalarWithParameters("SELECT SECTION_DESCRIPTION FROM MST_SECTION WHERE SECTION_ID = ?", lngSectionID)).Replace("&", "&&");
                // On 26Q only, the section id goes to NO_VALUE_26Q before the rate is shown.
                if (strFormNo == T_FormNo.F26Q)
                    NO_VALUE_26Q(lngSectionID);
                ShowRate();
            }
            else
            {
                lblDDSectionDisplay.Visible = false;
            }
        }

        private void cmbDDSection_Enter(Object sender, EventArgs e)
        {
            lstDeducteePANHelp.Visible = false;
            lstDeducteeNameHelp.Visible = false;
        }

        private void cmbDDSection_Leave(Object sender, EventArgs e)
        {
            // Leaving the combo shows the rate again, even when the section did not change.
            ShowRate();
        }

        private void cmbDDSection_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SendKeys.Send("{tab}");
        }

        private void txtCertificateNo_Enter(Object sender, EventArgs e)
        {
            lstDeducteePANHelp.Visible = false;
            lstDeducteeNameHelp.Visible = false;
        }

        private void txtCertificateNo_Leave(Object sender, EventArgs e)
        {
            // The list stays open when focus moved into it, so a line can still be picked.
            if (!lstCertificateNoHelp.Focused)
                lstCertificateNoHelp.Visible = false;
        }

        private void txtCertificateNo_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
            {
                // Down or Right moves focus into the list at its second line (index 1), so the
                // list needs at least two lines.
                if (lstCertificateNoHelp.Visible && lstCertificateNoHelp.Items.Count > 1)
                {
                    lstCertificateNoHelp.Focus();
                    lstCertificateNoHelp.SelectedIndex = 1;
                }
            }
            else if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Escape)
            {
                // Tab and Escape close the list.
                lstCertificateNoHelp.Visible = false;
            }
        }

        private void txtCertificateNo_KeyPress(Object sender, KeyPressEventArgs e)
        {
            Control_KeyPress(sender, e);
        }

        #endregion

        #region Deductee name and PAN help

        // Fills a help list with the deductees (employees on 24Q) whose column starts with the
        // typed text, one line each in the layout lstDeducteePANHelp_Click reads: on 24Q the name
        // in 45 characters and the PAN; otherwise the name, the PAN, 3 spaces and the deductee
        // code. With company-wise help the last line tells how to see all deductees.
        private void FillDeducteeHelp(ListBox lstHelp, string strColumn, string strText)
        {
            IDataReader drdHelp = null;
            try
            {
                // The list is emptied first, so blank text or a null reader leaves it empty and
                // hidden.
                lstHelp.Items.Clear();
                if (strText.Trim() == "")
                {
                    lstHelp.Visible = false;
                    return;
                }

                // Company-wise help applies to every form except 24Q and only while
                // T_ShowCompanyWiseDeductee is on; 24Q always reads the selected company's
                // employees.
                bool blnCompanyWise = strFormNo != T_FormNo.F24Q && TDSMAN.Classes.TDSMAN.T_ShowCompanyWiseDeductee;
                // strColumn is DEDUCTEE_PAN or DEDUCTEE_NAME, and on 24Q its DEDUCTEE_ prefix
                // becomes EMPLOYEE_; the typed text is a parameter with % added, so "AB" matches
                // values starting with AB.
                if (strFormNo == T_FormNo.F24Q)
                    drdHelp = dmlService.J_ExecSqlReturnReaderWithParameters("SELECT EMPLOYEE_NAME AS HELP_NAME, EMPLOYEE_PAN AS HELP_PAN, '' AS HELP_CODE FROM MST_EMPLOYEE WHERE COMPANY_ID = ? AND " + strColumn.Replace("DEDUCTEE_", "EMPLOYEE_") + " LIKE ? ORDER BY EMPLOYEE_NAME", Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex), strText.Trim() + "%");
                else if (blnCompanyWise)
                    drdHelp = dmlService.J_ExecSqlReturnReaderWithParameters("SELECT DEDUCTEE_NAME AS HELP_NAME, DEDUCTEE_PAN AS HELP_PAN, DEDUCTEE_CODE AS HELP_CODE FROM MST_DEDUCTEE WHERE COMPANY_ID = ? AND " + strColumn + " LIKE ? ORDER BY DEDUCTEE_NAME", Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex), strText.Trim() + "%");
                else
                    drdHelp = dmlService.J_ExecSqlReturnReaderWithParameters("SELECT DEDUCTEE_NAME AS HELP_NAME, DEDUCTEE_PAN AS HELP_PAN, DEDUCTEE_CODE AS HELP_CODE FROM MST_DEDUCTEE WHERE " + strColumn + " LIKE ? ORDER BY DEDUCTEE_NAME", strText.Trim() + "%");

                if (drdHelp == null)
                {
                    lstHelp.Visible = false;
                    return;
                }
                while (drdHelp.Read())
                {
                    // On 24Q a line is the name padded to 45 characters followed by the PAN;
                    // elsewhere it reads "NAME PAN   07", the PAN padded to 10 and a code such as
                    // 7 left-padded to 07.
                    if (strFormNo == T_FormNo.F24Q)
                        lstHelp.Items.Add(Convert.ToString(drdHelp["HELP_NAME"]).PadRight(45) + Convert.ToString(drdHelp["HELP_PAN"]));
                    else
                        lstHelp.Items.Add(Convert.ToString(drdHelp["HELP_NAME"]) + " " + Convert.ToString(drdHelp["HELP_PAN"]).PadRight(10) + "   " + Convert.ToString(drdHelp["HELP_CODE"]).PadLeft(2, '0'));
                }
                // The extra line is added only when rows were found; lstDeducteeHelp_Click ignores
                // a click on it.
                if (blnCompanyWise && lstHelp.Items.Count > 0)
                    lstHelp.Items.Add(strHelpLastLineText);
                lstHelp.Visible = lstHelp.Items.Count > 0;
                if (lstHelp.Visible)
                    lstHelp.BringToFront();
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
            finally
            {
                if (drdHelp != null)
                {
                    drdHelp.Close();
                    drdHelp.Dispose();
                }
            }
        }

        private void txtDeducteePAN_TextChanged(Object sender, EventArgs e)
        {
            // Off while fields are filled from a row or a help line, so those changes open no
            // list.
            if (blnShowPANHelp == false)
                return;
            // Only one help list shows at a time: the PAN box hides the name list, and the name
            // box hides the PAN list.
            lstDeducteeNameHelp.Visible = false;
            FillDeducteeHelp(lstDeducteePANHelp, "DEDUCTEE_PAN", txtDeducteePAN.Text);
        }

        private void txtDeducteePAN_Enter(Object sender, EventArgs e)
        {
            lstDeducteeNameHelp.Visible = false;
        }

        private void txtDeducteePAN_Leave(Object sender, EventArgs e)
        {
            if (!lstDeducteePANHelp.Focused)
                lstDeducteePANHelp.Visible = false;
            // The non-salary rate depends on the PAN.
            ShowRate();
        }

        private void txtDeducteePAN_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Enter moves on without the PAN check; any other key must pass gTANNoPANNoValidation
            // for a PAN or it is dropped.
            if (Convert.ToInt64(e.KeyChar) == 13)
            {
                SendKeys.Send("{tab}");
                return;
            }
            if (!TdsMan.gTANNoPANNoValidation(txtDeducteePAN, e, T_TANPAN.PAN))
                e.Handled = true;
        }

        private void txtDeducteeName_TextChanged(Object sender, EventArgs e)
        {
            if (blnShowHelp == false)
                return;
            lstDeducteePANHelp.Visible = false;
            FillDeducteeHelp(lstDeducteeNameHelp, "DEDUCTEE_NAME", txtDeducteeName.Text);
        }

        private void txtDeducteeName_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
            {
                // The name list takes focus at its first line (index 0), unlike the certificate
                // list.
                if (lstDeducteeNameHelp.Visible)
                {
                    lstDeducteeNameHelp.Focus();
                    lstDeducteeNameHelp.SelectedIndex = 0;
                }
            }
            else if (e.KeyCode == Keys.F1)
            {
                // T_ShowCompanyWiseDeductee is a static setting, so F1 turns company-wise help off
                // beyond this screen; the list is then rebuilt from all deductees.
                TDSMAN.Classes.TDSMAN.T_ShowCompanyWiseDeductee = false;
                txtDeducteeName_TextChanged(sender, e);
            }
        }

        private void txtDeducteeName_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
            {
                lstDeducteeNameHelp.Visible = false;
                SendKeys.Send("{tab}");
            }
        }

        private void txtDeducteeName_Leave(Object sender, EventArgs e)
        {
            if (!lstDeducteeNameHelp.Focused)
                lstDeducteeNameHelp.Visible = false;
        }

        private void txtDeducteeName_MouseMove(Object sender, MouseEventArgs e)
        {
            tllTip.SetToolTip(txtDeducteeName, txtDeducteeName.Text);
        }

        private void lstDeducteeHelp_Click(Object sender, EventArgs e)
        {
            // No selection, or the last line that tells how to see all deductees, does nothing.
            if (lstDeducteeNameHelp.SelectedIndex < 0 || lstDeducteeNameHelp.Text == strHelpLastLineText)
                return;
            // The name list has the PAN list's lines, so picking a line fills the same fields.
            blnShowHelp = false;
            blnShowPANHelp = false;
            // The chosen line becomes the PAN list's only item and is selected, so
            // lstDeducteePANHelp_Click reads it as if it had been picked there.
            lstDeducteePANHelp.Items.Clear();
            lstDeducteePANHelp.Items.Add(lstDeducteeNameHelp.Text);
            lstDeducteePANHelp.SelectedIndex = 0;
            lstDeducteeNameHelp.Visible = false;
            lstDeducteePANHelp_Click(sender, e);
            // Help comes back on only after the fields are filled, and ShowRate then uses the new
            // PAN.
            blnShowHelp = true;
            blnShowPANHelp = true;
            ShowRate();
        }

        private void lstDeducteeHelp_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Enter picks the line; Escape closes the list and returns focus to the name box.
            if (Convert.ToInt64(e.KeyChar) == 13)
                lstDeducteeHelp_Click(sender, e);
            else if (Convert.ToInt64(e.KeyChar) == 27)
            {
                lstDeducteeNameHelp.Visible = false;
                txtDeducteeName.Select();
            }
        }

        #endregion

        #region Predict defaults

        /// <summary>
        /// Shows this return's defaults as the generation checks look for them (short deduction,
        /// late payment, late deduction, late filing), each in its report, through a report dialog
        /// shown as the main window's child as the report menus show it. The filters are empty (all
        /// deductees, section 0 for all sections); a report that finds no row says so.
        /// </summary>
        private void btnPredictDefaults_Click(Object sender, EventArgs e)
        {
            try
            {
                // The combos' texts go to the reports as shown; the company combo's text is passed
                // as the company TAN.
                string strFAYear = cmbFinancialYear.Text;
                string strQuarter = cmbQuarter.Text;
                string strCompanyTAN = cmbCompany.Text;
                // The late fine's preview takes its parent from the current form.
                TDSMAN.Classes.TDSMAN.T_pCurrentForm = this;
                TDSMAN.FormRpt.RptDialog rptDialog = new TDSMAN.FormRpt.RptDialog();
                // The dialog is shown before any report is printed through it.
                cmnService.J_ShowChildForm(rptDialog, J_Var.frmMain, "Predict Defaults");

                // Short deduction as the checks count it: the salary shortfalls they leave in the
                // prediction table for 24Q Q4 (from assessment id 10), the deductee rows for the
                // other returns but 27Q, which has no such check.
                if (Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 10 && strFormNo == T_FormNo.F24Q && strQuarter == QUARTER.Q4)
                    rptDialog.PrintShortDeductionRegularSD_RDLC(lngBasicInfoID, strFormNo, strQuarter, strFAYear, strCompanyTAN);
                else if (strFormNo != T_FormNo.F27Q)
                    rptDialog.PrintShortDeductionRegular_RDLC(lngBasicInfoID, strFormNo, strQuarter, strFAYear, 0, "", "", strCompanyTAN, "");
                // Late payment and late deduction run for every form, with empty filters.
                rptDialog.PrintLatePaymentRegular_RDLC(lngBasicInfoID, strFormNo, strQuarter, strFAYear, "", "", strCompanyTAN, "");
                rptDialog.PrintLateDeductionRegular_RDLC(lngBasicInfoID, strFormNo, strQuarter, strFAYear, "", "", strCompanyTAN, "");

                // Late filing, from the last date the check stored to the filing date (the server
                // date it compares): a fee of 200 a day of delay, at most the tax deducted (section
                // 234E), less the fee already paid in the return's challans.
                string strLastDate = Convert.ToString(dmlService.J_ExecSqlReturnScalarWithParameters("SELECT " + cmnService.J_SQLDBFormat("RETURN_LAST_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = ?", lngBasicInfoID));
                // The server date must be dd/MM/yyyy text like strLastDate; ParseExact throws on
                // any other form, an empty last date included, and the catch shows that error.
                string strDateofFiling = J_ReturnServerDate();
                // A last date D with a server date ten days later gives 10; filing on or before
                // the last date gives 0 or less and no late fine report.
                int intDelayDays = (DateTime.ParseExact(strDateofFiling, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) - DateTime.ParseExact(strLastDate, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)).Days;
                if (intDelayDays > 0)
                {
                    double dblTaxDeducted = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalarWithParameters("SELECT SUM(TOTAL_AMOUNT) FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = ?", lngBasicInfoID)));
                    // 10 days give 2000.00, but with 1500.00 tax deducted the fee is capped at
                    // 1500.00; 500.00 already paid then leaves 1000.00, and Math.Max keeps the
                    // amount due from going below 0.
                    double dblLateFee = Math.Min(200.0 * intDelayDays, dblTaxDeducted);
                    double dblFeeAlreadyPaid = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalarWithParameters("SELECT SUM(LATE_FEE) FROM TRN_CHALLAN WHERE BASIC_INFO_ID = ?", lngBasicInfoID)));
                    rptDialog.PrintLateFineRegularReturn(strFormNo, strQuarter, strFAYear, strCompanyTAN, strLastDate, intDelayDays.ToString(), dblLateFee.ToString("0.00"), dblFeeAlreadyPaid.ToString("0.00"), Math.Max(dblLateFee - dblFeeAlreadyPaid, 0).ToString("0.00"), strDateofFiling);
                }
                // The previews stay in the main window; the dialog has no selections to offer.
                rptDialog.Close();
            }
            catch (Exception exc)
            {
                cmnService.J_UserMessage(exc.Message);
            }
        }

        #endregion

        #region Handlers nothing in this source gives a body

        // lstPANHelp is never filled, the PAN verification it starts is not in this source, and
        // the other fields need nothing on these events.
        private void lstPANHelp_Click(Object sender, EventArgs e)
        {
        }

        private void lstPANHelp_KeyPress(Object sender, KeyPressEventArgs e)
        {
        }

        private void btnVerifyPAN_Click(Object sender, EventArgs e)
        {
        }

        private void btnVerifyPAN_MouseMove(Object sender, MouseEventArgs e)
        {
            tllTip.SetToolTip(btnVerifyPAN, "Verify the PAN");
        }

        private void txtDeducteeTotal_TextChanged(Object sender, EventArgs e)
        {
        }

        private void txtChallanNo_TextChanged(Object sender, EventArgs e)
        {
        }

        private void txtTransferVoucherNo_TextChanged(Object sender, EventArgs e)
        {
        }

        #endregion
    }
}
