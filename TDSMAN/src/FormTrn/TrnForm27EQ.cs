/*
 * Runs a tabbed entry screen for one return header, identified by lngBasicInfoID, and the challan
 * and deductee rows under it. As the user moves between tabs and actions, it switches the mode
 * labels, button states, panels and grid contents. The text of lblMode and lblSearchMode acts as
 * shared state: most handlers branch on exact string matches, so any caption change must also
 * change every literal it is compared with. Both grids are filled from strQuery, then the filter
 * fragment strCheckFields, then "ORDER BY" and strOrderBy. The resulting DataSet is kept in
 * dsetGridClone, and the selected row's key is kept in lngChallanID or lngDeducteeDetailID.
 * Search, cancel and refresh rebuild that query and try to reselect the remembered key, while grid
 * clicks, key presses and cell changes refresh the key and the buttons that depend on it.
 */
namespace TDSMAN.FormTrn
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;
	using Microsoft.VisualBasic.CompilerServices;
    using AxMSHierarchicalFlexGridLib;
    public partial class TrnForm27EQ : TDSMAN.FormGen.GenForm
    {
        #region Form Controls
        #region tbcCompany_SelectedIndexChanged
        /// <summary>
        /// Sets the mode captions and the Save, Cancel and Exit state for the newly selected tab.
        /// grpMain is enabled only on the basic information tab and is locked on the other three. A
        /// tab that matches none of the four branches leaves every control as it was.
        /// </summary>
        private void tbcCompany_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {

            // On the basic information tab the record is view-only, so Save and Cancel are greyed
            // out and only Exit stays active.
            if (tbcCompany.SelectedTab == tbpBasicInformation)
            {
                lblMode.Text = "View Mode";
                lblSearchMode.Text = "Basic Information";

                BtnSave.Enabled = false;
                BtnSave.BackColor = System.Drawing.Color.LightGray;

                BtnCancel.Enabled = false;
                BtnCancel.BackColor = System.Drawing.Color.LightGray;

                BtnExit.Enabled = true;
                BtnExit.BackColor = System.Drawing.Color.Lavender;

                grpMain.Enabled = true;
            }
            else if (tbcCompany.SelectedTab == tbpChallanDetails)
            {
                lblMode.Text = "Add Mode";
                lblSearchMode.Text = "Challan Details";

                BtnSave.Enabled = true;
                BtnSave.BackColor = System.Drawing.Color.Lavender;

                BtnCancel.Enabled = true;
                BtnCancel.BackColor = System.Drawing.Color.Lavender;

                grpMain.Enabled = false;

                // The next serial number is written after ClearControls, so nothing that routine
                // resets can overwrite it.
                ClearControls();
                // The next challan serial is the highest SL_NO stored for this header plus one.
                // For example, if the header already has challans numbered 1 to 4, the box shows
                // 5. The condition text is built by concatenating lngBasicInfoID directly.
                txtChallanSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "") + 1);

                // Only the first character of the deductor type is tested, and "A" or "S" opens
                // the transfer voucher box. The text must hold at least one character, because
                // Substring(0, 1) throws on an empty string.
                if (txtDeductorType.Text.Substring(0, 1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S")
                {
                    txtTransferVoucherNo.Enabled = true;
                    txtTransferVoucherNo.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    txtTransferVoucherNo.Enabled = false;
                    txtTransferVoucherNo.BackColor = System.Drawing.Color.LightGray;
                }
                // The grid is refilled for the current header before focus moves to the section
                // combo, so the list matches the serial just computed.
                LoadChallanGrid(lngBasicInfoID);
                cmbSection.Select();
            }
            else if (tbcCompany.SelectedTab == tbpDeducteeDetails)
            {
                lblMode.Text = "Add Mode";
                lblSearchMode.Text = "Deductee Details";

                BtnSave.Enabled = true;
                BtnSave.BackColor = System.Drawing.Color.Lavender;

                BtnCancel.Enabled = true;
                BtnCancel.BackColor = System.Drawing.Color.Lavender;

                grpMain.Enabled = false;
            }
            else if (tbcCompany.SelectedTab == tbpGenerateTDSReturn)
            {
                lblMode.Text = "Add Mode";
                lblSearchMode.Text = "Generate TDS Return";

                BtnSave.Enabled = true;
                BtnSave.BackColor = System.Drawing.Color.Lavender;

                BtnCancel.Enabled = true;
                BtnCancel.BackColor = System.Drawing.Color.Lavender;

                grpMain.Enabled = false;

                ClearControls();

                // Whichever value ShowRecordGenerateTDS returns, both branches leave
                // btnErrorViewClose disabled and grey.
                if (!ShowRecordGenerateTDS(lngBasicInfoID))
                {
                    btnErrorViewClose.Enabled = false;
                    btnErrorViewClose.BackColor = System.Drawing.Color.Gray;
                }
                else
                {
                    btnErrorViewClose.Enabled = false;
                    btnErrorViewClose.BackColor = System.Drawing.Color.Gray;
                }
            }
        }
        #endregion

        #region btnChallanEntry_Click
        /// <summary>
        /// Puts the challan tab page into tbcCompany in place of the page named by lblSearchMode,
        /// then resets the challan entry area to add mode. The removal reads lblSearchMode while it
        /// still holds the previous tab's caption, so it has to run before that label is
        /// overwritten a few lines below.
        /// </summary>
        private void btnChallanEntry_Click(System.Object sender, System.EventArgs e)
        {
            // Cancel is hidden here, even though the lines below enable it, colour it and relabel
            // it "Back to Home Screen".
            BtnCancel.Visible = false;

            if (lblSearchMode.Text == "Basic Information")
            {
                tbcCompany.TabPages.Remove(tbpBasicInformation);
            }
            else if (lblSearchMode.Text == "Deductee Details")
            {
                tbcCompany.TabPages.Remove(tbpDeducteeDetails);
            }
            tbcCompany.TabPages.Add(tbpChallanDetails);

            lblMode.Text = "Add Mode";
            lblMode.ForeColor = System.Drawing.Color.GreenYellow;
            lblSearchMode.Text = "Challan Details";
            BackgroundColorChangeChallan(lblMode.Text);

            BtnSave.Enabled = true;
            BtnSave.BackColor = System.Drawing.Color.Lavender;

            BtnCancel.Enabled = true;
            BtnCancel.BackColor = System.Drawing.Color.Lavender;

            BtnCancel.Text = "Back to Home Screen";

            BtnSort.Enabled = true;
            BtnSort.BackColor = System.Drawing.Color.Lavender;
            BtnSearch.Enabled = true;
            BtnSearch.BackColor = System.Drawing.Color.Lavender;
            BtnRefresh.Enabled = true;
            BtnRefresh.BackColor = System.Drawing.Color.Lavender;

            // The allocated interest and others fields are hidden while adding a challan and are
            // shown again only when a challan is opened for editing.
            lblInterestAllocated.Visible = false;
            txtInterestAllocated.Visible = false;

            lblOthersAllocated.Visible = false;
            txtOthersAllocated.Visible = false;

            // Remarks moves up into the space left by the hidden allocation fields.
            // dgcViewChallan_DoubleClick moves it back down to (14, 383) and (74, 380) when those
            // fields reappear.
            lblRemarks.Location = new System.Drawing.Point(14, 334);
            txtRemarks.Location = new System.Drawing.Point(74, 331);

            btnChallanDeducteeEntry.Visible = true;
            // The challan-deductee entry button stays disabled until a grid row with a positive
            // CHALLAN_ID is selected in add mode.
            btnChallanDeducteeEntry.Enabled = false;
            btnChallanDeducteeEntry.BackColor = System.Drawing.Color.LightGray;

            grpMain.Enabled = false;

            ClearControls();

            // Fills cmbSection with the sections for strFormNo, ordered by SECTION_ID. If the fill
            // fails, the handler stops here, leaving the date, serial number, layout and grid
            // untouched.
            strSQL = " SELECT SECTION_ID,             SECTION_NO       FROM   MST_SECTION       WHERE  FORM_NAME = '" + strFormNo + "'       ORDER BY SECTION_ID";
            if (!dmlService.J_PopulateComboBox(strSQL, ref cmbSection)) return;

            // The payment date defaults to the current date and time as a culture-formatted
            // string, which the masked box then fits to its own mask.
            mskDateOfPayment.Text = System.DateTime.Now.ToString();

            txtBSRCode.Text = "";
            txtChequeNo.Text = "";

            //Add Mode: Sl_No incremented  
            txtChallanSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "") + 1);
            // For deductor types starting with "A" or "S", the book-entry checkbox is shown and
            // the serial label and box are placed at x 17 and 102. Otherwise the checkbox is
            // hidden and they shift right to x 85 and 170. The same one-character precondition
            // applies as in the tab handler.
            if (txtDeductorType.Text.Substring(0, 1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S")
            {
                chkBookEntry.Visible = true;
                lblSrlNo.Location = new System.Drawing.Point(17, 14);
                txtChallanSrlNo.Location = new System.Drawing.Point(102, 10);
            }
            else
            {
                chkBookEntry.Visible = false;
                lblSrlNo.Location = new System.Drawing.Point(85, 14);
                txtChallanSrlNo.Location = new System.Drawing.Point(170, 10);
            }

            // This overload receives sender and e, unlike the single-argument call made when the
            // tab changes.
            LoadChallanGrid(lngBasicInfoID, sender, e);
            cmbSection.Select();

            // Passes false for all seven summary settings while challans are being entered.
            ControlSummaryVisible(false, false, false, false, false, false, false);
        }
        #endregion

        #region btnGenerateReturns_Click
        /// <summary>
        /// Opens the return-generation group only when the total-challan box converts to a number
        /// above zero. Otherwise the user gets a message and focus moves to the challan-deductee
        /// entry button.
        /// </summary>
        private void btnGenerateReturns_Click(System.Object sender, System.EventArgs e)
        {
            //Atleast one challan is necessary for generating TDS Return.
            if (cmnService.J_ReturnInt32Value(txtTotalChallanRecords.Text) > 0)
            {
                grpGenerateReturns.Visible = true;

                // While the generation group is open, the main, NIL return and address change
                // groups are locked, along with the challan-deductee button and Cancel.
                grpMain.Enabled = false;
                grpNILReturn.Enabled = false;
                grpAddressChange.Enabled = false;
                btnChallanDeducteeEntry.Enabled = false;

                btnChallanDeducteeEntry.BackColor = System.Drawing.Color.LightGray;
                BtnCancel.Enabled = false;
                BtnCancel.BackColor = System.Drawing.Color.LightGray;

                // The CSI download box starts unchecked, and the output-folder button stays
                // disabled at this point.
                chkCSIFileDownload.Checked = false;
                btnOpenOutputFolder.Enabled = false;
                btnOpenOutputFolder.BackColor = System.Drawing.Color.LightGray;

                lblGenerateTDSMessage.Visible = true;
                lblGenerateTDSMessage.Text = "TDS filing involves following steps :";
                lblGenerateTDSMessage1.Text = " 1. Generation of text file. \n 2. Creation of FVU file using the text file. \n 3. Printing of Form 27B.";

                // The assessment year is derived from the financial year text by
                // TdsMan.T_ReturnAssessmentYear.
                txtAssessmentYear.Text = TdsMan.T_ReturnAssessmentYear(cmbFinancialYear.Text);
                txtInputFileName.Text = "";

                // Path.Combine joins the startup folder to a relative path whose inner parts are
                // joined with literal backslashes. For example, a TAN "T1", a financial year "Y1"
                // and quarter "Q2" give StartupPath\FVU Files\T1\Y1\27EQ\Q2.
                txtOutputFolder.Text = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "FVU Files\\" + txtTAN.Text + "\\" + cmbFinancialYear.Text + "\\27EQ\\" + cmbQuarter.Text);
                // Called with false for the current header.
                EnabilityLastGenerationStatus(lngBasicInfoID, false);

                // The CSI file download option is offered only when the return is not marked as a
                // NIL return.
                if (chkNILReturn.Checked)
                    chkCSIFileDownload.Enabled = false;
                else
                    chkCSIFileDownload.Enabled = true;

                btnGenerateTextFile.Select();
            }
            else
            {
                cmnService.J_UserMessage("Atleast one Challan needed for File Generation");
                btnChallanDeducteeEntry.Select();
            }
        }
        #endregion

        #region lnkViewCompanyDetails_LinkClicked
        /// <summary>
        /// Passes the selected company's item data, the form number and the header ID through
        /// static fields on TDSMAN.Classes.TDSMAN, then opens the company details view as an MDI
        /// child. The fields are assigned before the view is created and shown.
        /// </summary>
        private void lnkViewCompanyDetails_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            TDSMAN.Classes.TDSMAN.T_pCompanyId = Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex));
            TDSMAN.Classes.TDSMAN.T_pFormNo = strFormNo;
            TDSMAN.Classes.TDSMAN.T_pBasicInfoId = lngBasicInfoID;

            TDSMAN.FormMst.MstViewCompanyDetails objCompanyDetails = new TDSMAN.FormMst.MstViewCompanyDetails();
            // Form.ActiveForm is the application's active top-level form at click time, and it
            // becomes the parent of the new window.
            objCompanyDetails.MdiParent = System.Windows.Forms.Form.ActiveForm;
            objCompanyDetails.Show();
        }
        #endregion

        #region lnkViewRPDetails_LinkClicked
        /// <summary>
        /// Works the same way as the company details link, but opens the responsible person view
        /// with the same three static values.
        /// </summary>
        private void lnkViewRPDetails_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            TDSMAN.Classes.TDSMAN.T_pCompanyId = Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex));
            TDSMAN.Classes.TDSMAN.T_pFormNo = strFormNo;
            TDSMAN.Classes.TDSMAN.T_pBasicInfoId = lngBasicInfoID;

            TDSMAN.FormMst.MstViewResponsiblePersonDetails objResponsiblePersonDetails = new TDSMAN.FormMst.MstViewResponsiblePersonDetails();
            objResponsiblePersonDetails.MdiParent = System.Windows.Forms.Form.ActiveForm;
            objResponsiblePersonDetails.Show();
        }
        #endregion

        #region Buttons clicks
        #region BtnSearch_Click
        /// <summary>
        /// Puts the screen in searching mode and opens the search panel that matches lblSearchMode,
        /// clearing its criteria. lblMode changes before ValidateFields runs, so if validation
        /// fails the caption stays "Searching Mode".
        /// </summary>
        private void BtnSearch_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                lblMode.Text = "Searching Mode";
                if (!ValidateFields()) return;

                // The sort panel is hidden so that only the search panel is open.
                grpSort.Visible = false;

                if ((lblSearchMode.Text == "Challan Details"))
                {   //For Searching Challan Data

                    grpSearch.Visible = true;

                    txtSlNoSearch.Text = "";

                    // Loads the same section list as the entry combo. In BtnSearchOK_Click an
                    // index of 0 or less means no section filter.
                    strSQL = " SELECT SECTION_ID,             SECTION_NO       FROM   MST_SECTION       WHERE  FORM_NAME = '" + strFormNo + "'       ORDER BY SECTION_ID";
                    if (!dmlService.J_PopulateComboBox(strSQL, ref cmbSectionNoSearch)) return;

                    mskDepositDateSearch.Text = "";
                    txtChallanNoSearch.Text = "";
                    txtTransferVoucherNoSearch.Text = "";

                    txtSlNoSearch.Select();
                }
                else if ((lblSearchMode.Text == "Deductee Details"))
                {
                    grpSearchDeductee.Visible = true;
                    txtSlNoDSearch.Text = "";
                    txtPANSearch.Text = "";
                    txtDeducteeNameSearch.Text = "";
                    mskDateSearch.Text = "";
                    txtSlNoDSearch.Select();
                }
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion

        #region BtnSearchOK_Click
        /// <summary>
        /// Builds strCheckFields from the non-empty search boxes, one "AND ..." clause each with a
        /// trailing space, then runs strQuery plus those clauses plus the ORDER BY. Because every
        /// clause starts with AND, strQuery has to end in a WHERE condition these terms can extend.
        /// </summary>
        private void BtnSearchOK_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (!ValidateFields()) return;

                // strCheckFields is a field rather than a local, so BtnSearchCancel_Click can
                // rebuild the same filtered query later.
                strCheckFields = "";

                if ((lblSearchMode.Text == "Challan Details"))
                {   //For Searching Challan Data
                    // The serial is converted to a number before it goes into the SQL. For
                    // example, typing 7 yields "AND TRN_CHALLAN.SL_NO = 7 ".
                    if (txtSlNoSearch.Text.Trim() != "")
                        strCheckFields = strCheckFields + "AND TRN_CHALLAN.SL_NO = " + Convert.ToDouble(cmnService.J_ReturnDoubleValue(txtSlNoSearch.Text)) + " ";

                    // Filters on the section's item data (SECTION_ID), not on the displayed
                    // section text.
                    if (cmbSectionNoSearch.SelectedIndex > 0)
                        strCheckFields = strCheckFields + "AND MST_SECTION.SECTION_ID = " + Convert.ToInt32(VB6.GetItemData(cmbSectionNoSearch, cmbSectionNoSearch.SelectedIndex)) + " ";

                    // The challan number matches anywhere in the column, upper-cased and passed
                    // through J_ReplaceQuote. For example, "ab1" becomes "like '%AB1%'".
                    if (txtChallanNoSearch.Text.Trim() != "")
                        strCheckFields = strCheckFields + "AND TRN_CHALLAN.CHALLAN_NO like '%" + cmnService.J_ReplaceQuote(txtChallanNoSearch.Text.Trim().ToUpper()) + "%' ";

                    if (txtTransferVoucherNoSearch.Text.Trim() != "")
                        strCheckFields = strCheckFields + "AND TRN_CHALLAN.TRANSFER_VOUCHER_NO like '%" + cmnService.J_ReplaceQuote(txtTransferVoucherNoSearch.Text.Trim().ToUpper()) + "%' ";

                    // A deposit date filter is added only when the masked box is not blank. The
                    // date is converted by J_ConvertMMddyyyy and wrapped on both sides by
                    // J_DateOperator.
                    if (!dtService.J_IsBlankDateCheck(ref mskDepositDateSearch, TDSMAN.Classes.J_ShowMessage.NO))
                        strCheckFields = strCheckFields + "AND TRN_CHALLAN.DEPOSIT_DATE =  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDepositDateSearch) + cmnService.J_DateOperator() + " ";

                    strSQL = strQuery + strCheckFields + "ORDER BY " + strOrderBy;
                    // The previous grid DataSet is cleared before the new query result replaces
                    // it.
                    if (dsetGridClone != null)
                    {
                        dsetGridClone.Clear();
                    }
                    dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, strSQL, strMatrix);
                    // A null result ends the search here with the search panel still open.
                    if ((dsetGridClone == null)) return;

                    // Tries to reselect the previously chosen challan. If J_setGridPosition
                    // returns false, focus returns to the serial search box and the panel stays
                    // open.
                    if (!dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID))
                    {
                        txtSlNoSearch.Select();
                        return;
                    }

                    // Column 0 of the current grid row holds CHALLAN_ID, which becomes the new
                    // lngChallanID.
                    lngChallanID = Convert.ToInt64(Convert.ToString(dgcViewChallan[dgcViewChallan.CurrentRowIndex, 0]));

                    if (lngChallanID > 0)
                    {
                        // The entry and edit buttons are enabled only if lblMode already reads
                        // "Add Mode" at this point. The caption is set to "Add Mode" only after
                        // this check.
                        if ((lblMode.Text == "Add Mode"))
                        {
                            btnChallanDeducteeEntry.Enabled = true;
                            btnChallanDeducteeEntry.BackColor = System.Drawing.Color.Lavender;

                            BtnEdit.Enabled = true;
                            BtnEdit.BackColor = System.Drawing.Color.Lavender;
                        }
                    }
                    else
                    {
                        btnChallanDeducteeEntry.Enabled = false;
                        btnChallanDeducteeEntry.BackColor = System.Drawing.Color.LightGray;
                    }
                    lblMode.Text = "Add Mode";
                    grpSearch.Visible = false;
                }
                else if ((lblSearchMode.Text == "Deductee Details"))
                {
                    // Deductee criteria combine an exact serial number, an exact upper-cased PAN,
                    // a name prefix and an exact payment date.
                    if (txtSlNoDSearch.Text.Trim() != "")
                    {
                        strCheckFields = strCheckFields + "AND TRN_DEDUCTEE_DETAILS.SL_NO = " + Convert.ToDouble(cmnService.J_ReturnDoubleValue(txtSlNoDSearch.Text)) + " ";
                    }
                    if ((txtPANSearch.Text.Trim() != ""))
                    {
                        strCheckFields = strCheckFields + "AND MST_DEDUCTEE.DEDUCTEE_PAN ='" + cmnService.J_ReplaceQuote(txtPANSearch.Text.Trim().ToUpper()) + "' ";
                    }
                    if ((txtDeducteeNameSearch.Text.Trim() != ""))
                    {
                        // Names match by prefix only. For example, "ra" becomes "like 'RA%'",
                        // unlike the challan number, which may match anywhere.
                        strCheckFields = strCheckFields + "AND MST_DEDUCTEE.DEDUCTEE_NAME like '" + cmnService.J_ReplaceQuote(txtDeducteeNameSearch.Text.Trim().ToUpper()) + "%' ";
                    }
                    if (!dtService.J_IsBlankDateCheck(ref mskDateSearch, TDSMAN.Classes.J_ShowMessage.NO))
                    {
                        strCheckFields = strCheckFields + "AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE =  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDateSearch) + cmnService.J_DateOperator() + " ";
                    }
                    strSQL = strQuery + strCheckFields + "ORDER BY " + strOrderBy;

                    if ((dsetGridClone != null))
                    {
                        dsetGridClone.Clear();
                    }
                    dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewDeductee, strSQL, strMatrix);
                    if ((dsetGridClone == null)) return;
                    // If the remembered deductee row cannot be reselected, focus goes back to the
                    // serial search box and the panel stays open.
                    if (!dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, "DEDUCTEE_DETAIL_ID", lngDeducteeDetailID))
                    {
                        txtSlNoDSearch.Select();
                        return;
                    }

                    // Unlike the challan branch, this branch does not reread lngDeducteeDetailID
                    // from the grid.
                    lblMode.Text = "Add Mode";
                    grpSearchDeductee.Visible = false;
                }
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion

        #region BtnSearchOK_KeyPress
        private void BtnSearchOK_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Key code 27 (Esc) on the OK button runs the same path as pressing Cancel in the
            // search panel.
            if (Convert.ToInt64(e.KeyChar) == 27) BtnSearchCancel_Click(BtnSearchCancel, new System.EventArgs());
        }
        #endregion

        #region BtnSearchCancel_Click
        /// <summary>
        /// Closes both search panels and reloads the grid for the current tab using strCheckFields
        /// as the last search, refresh or edit left it. A cancelled search therefore keeps the
        /// previous filter, or shows no filter if none was set.
        /// </summary>
        private void BtnSearchCancel_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // lblMode becomes "Add Mode" before the grid reload, so the Add Mode check further
                // down passes here.
                lblMode.Text = "Add Mode";
                grpSearch.Visible = false;
                grpSearchDeductee.Visible = false;
                if ((lblSearchMode.Text == "Challan Details"))
                {   //For Searching Challan Data
                    if (strCheckFields == "")
                        strSQL = strQuery + "order by " + strOrderBy;
                    else
                        strSQL = strQuery + strCheckFields + "order by " + strOrderBy;

                    if ((dsetGridClone != null))
                    {
                        dsetGridClone.Clear();
                    }

                    dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, strSQL, strMatrix);
                    if ((dsetGridClone == null)) return;

                    // The result of the repositioning is ignored, and the current grid row is read
                    // whatever it returns.
                    dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID);

                    // When no row is current, the handler stops before reading column 0.
                    if ((dgcViewChallan.CurrentRowIndex < 0)) return;

                    lngChallanID = Convert.ToInt64(Convert.ToString(dgcViewChallan[dgcViewChallan.CurrentRowIndex, 0]));

                    if (lngChallanID > 0)
                    {
                        if ((lblMode.Text == "Add Mode"))
                        {
                            btnChallanDeducteeEntry.Enabled = true;
                            btnChallanDeducteeEntry.BackColor = System.Drawing.Color.Lavender;

                            BtnEdit.Enabled = true;
                            BtnEdit.BackColor = System.Drawing.Color.Lavender;
                        }
                    }
                    else
                    {
                        btnChallanDeducteeEntry.Enabled = false;
                        btnChallanDeducteeEntry.BackColor = System.Drawing.Color.LightGray;
                    }
                }
                // This is a separate if, but the two captions are different strings, so at most
                // one branch runs.
                if ((lblSearchMode.Text == "Deductee Details"))
                {
                    if (strCheckFields == "")
                    {
                        strSQL = strQuery + "order by " + strOrderBy;
                    }
                    else
                    {
                        strSQL = strQuery + strCheckFields + "order by " + strOrderBy;
                    }

                    if ((dsetGridClone != null))
                    {
                        dsetGridClone.Clear();
                    }

                    dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewDeductee, strSQL, strMatrix);
                    if ((dsetGridClone == null)) return;
                    dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, "DEDUCTEE_DETAIL_ID", lngDeducteeDetailID);
                }
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion

        #region BtnSearchCancel_KeyPress
        private void BtnSearchCancel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Esc on the Cancel button goes through the same cancel path as a click.
            if (Convert.ToInt64(e.KeyChar) == 27) BtnSearchCancel_Click(BtnSearchCancel, new System.EventArgs());
        }
        #endregion

        #region BtnRefresh_Click
        /// <summary>
        /// Clears the entry fields, drops any search filter, reloads the full grid for the current
        /// tab and recomputes the next serial number. Challan serials are counted per
        /// BASIC_INFO_ID. Deductee serials are counted per CHALLAN_ID using the current
        /// lngChallanID, so a challan whose deductees run up to 12 gets 13.
        /// </summary>
        private void BtnRefresh_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                lblMode.Text = "Add Mode";

                ClearControls();
                if ((lblSearchMode.Text == "Challan Details"))
                {   //For Searching Challan Data
                    // Background colours are applied for the "Add Mode" caption set just above.
                    BackgroundColorChangeChallan(lblMode.Text);

                    grpSearch.Visible = false;

                    strCheckFields = "";
                    strSQL = strQuery + "order by " + strOrderBy;

                    if ((dsetGridClone != null))
                    {
                        dsetGridClone.Clear();
                    }
                    dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, strSQL, strMatrix);
                    if ((dsetGridClone == null)) return;
                    dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID);

                    txtChallanSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "") + 1);
                }
                else if ((lblSearchMode.Text == "Deductee Details"))
                {
                    BackgroundColorChangeDeductee(lblMode.Text);

                    // The deducted date box, its caption and its format hint are hidden when the
                    // deductee list is refreshed.
                    lblDeductedDate.Visible = false;
                    mskDeductedDate.Visible = false;

                    lblDeductedDateFormat.Visible = false;
                    grpSearchDeductee.Visible = false;

                    strCheckFields = "";
                    strSQL = strQuery + "order by " + strOrderBy;

                    if ((dsetGridClone != null))
                    {
                        dsetGridClone.Clear();
                    }

                    dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewDeductee, strSQL, strMatrix);
                    if ((dsetGridClone == null)) return;

                    dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, "DEDUCTEE_DETAIL_ID", lngDeducteeDetailID);

                    txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID + "") + 1);
                }
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion

        #region BtnDelete_Click
        /// <summary>
        /// Does nothing while a record is open in edit mode. Otherwise it sets the caption to
        /// "Delete Mode" before calling Insert_Update_Delete_Data and hides both search panels.
        /// </summary>
        private void BtnDelete_Click(System.Object sender, System.EventArgs e)
        {
            if ((lblMode.Text == "Edit Mode")) return;

            lblMode.Text = "Delete Mode";
            grpSearch.Visible = false;
            grpSearchDeductee.Visible = false;
            Insert_Update_Delete_Data();
        }
        #endregion
        #endregion

        #region KeyPress Events
        /// <summary>
        /// Enter (13) runs the search and Esc (27) cancels it, both with null sender and arguments.
        /// The key is then still checked against the "N,5,0" rule, and a false result marks it
        /// handled so it is not typed.
        /// </summary>
        private void txtSlNoSearch_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13) BtnSearchOK_Click(null, null);
            if (Convert.ToInt64(e.KeyChar) == 27) BtnSearchCancel_Click(null, null);
            if (!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,5,0", this.txtSlNoSearch, "")) e.Handled = true;
        }
        /// <summary>
        /// Works the same way as the challan serial search box, but validates txtSlNoDSearch.
        /// </summary>
        private void txtSlNoDSearch_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13) BtnSearchOK_Click(null, null);
            if (Convert.ToInt64(e.KeyChar) == 27) BtnSearchCancel_Click(null, null);
            if (!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,5,0", this.txtSlNoDSearch, "")) e.Handled = true;
        }
        #endregion
        #region Challan Grid

        #region dgcViewChallan_Click
        /// <summary>
        /// With no current row, focus goes to cmbSection. Otherwise the handler reads CHALLAN_ID
        /// from column 0 and, in add mode, enables entry, edit and delete for a positive ID. A zero
        /// or negative ID disables entry and edit but leaves Delete as it was.
        /// </summary>
        private void dgcViewChallan_Click(System.Object sender, System.EventArgs e)
        {
            if (Convert.ToInt64(Convert.ToString(dgcViewChallan.CurrentRowIndex)) < 0)
            {
                cmbSection.Focus();
            }
            else
            {
                lngChallanID = Convert.ToInt64(Convert.ToString(dgcViewChallan[dgcViewChallan.CurrentRowIndex, 0]));

                if (lngChallanID > 0)
                {
                    if ((lblMode.Text == "Add Mode"))
                    {
                        btnChallanDeducteeEntry.Enabled = true;
                        btnChallanDeducteeEntry.BackColor = System.Drawing.Color.Lavender;

                        BtnEdit.Enabled = true;
                        BtnEdit.BackColor = System.Drawing.Color.Lavender;

                        BtnDelete.Enabled = true;
                        BtnDelete.BackColor = System.Drawing.Color.Lavender;
                    }
                }
                else
                {
                    btnChallanDeducteeEntry.Enabled = false;
                    btnChallanDeducteeEntry.BackColor = System.Drawing.Color.LightGray;

                    BtnEdit.Enabled = false;
                    BtnEdit.BackColor = System.Drawing.Color.LightGray;
                }
                // Selecting the row index highlights the whole row before the grid takes focus.
                dgcViewChallan.Select(dgcViewChallan.CurrentRowIndex);
                dgcViewChallan.Select();
                dgcViewChallan.Focus();
            }
        }
        #endregion

        #region dgcViewChallan_DoubleClick
        /// <summary>
        /// Loads the current challan into the entry fields through ShowChallanRecord and switches
        /// to edit mode. If the load returns false, the grid is repositioned on lngChallanID, but
        /// the edit-mode setup below still runs.
        /// </summary>
        private void dgcViewChallan_DoubleClick(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (!((dgcViewChallan.CurrentRowIndex < 0)))
                {
                    ClearControls();

                    if (!ShowChallanRecord(Convert.ToInt64(Convert.ToString(dgcViewChallan[dgcViewChallan.CurrentRowIndex, 0]))))
                    {
                        if ((dsetGridClone == null)) return;
                        dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID);
                    }

                    lblMode.Text = "Edit Mode";
                    // J_StatusButton receives the form and the new caption. The lines after it
                    // then set the challan-deductee, Sort and Exit buttons explicitly.
                    cmnService.J_StatusButton(this, lblMode.Text);

                    btnChallanDeducteeEntry.Enabled = false;
                    btnChallanDeducteeEntry.BackColor = System.Drawing.Color.LightGray;

                    // Edit mode shows the allocated interest and others fields and moves remarks
                    // down below them, reversing the layout set in btnChallanEntry_Click.
                    lblInterestAllocated.Visible = true;
                    txtInterestAllocated.Visible = true;

                    lblOthersAllocated.Visible = true;
                    txtOthersAllocated.Visible = true;

                    lblRemarks.Location = new System.Drawing.Point(14, 383);
                    txtRemarks.Location = new System.Drawing.Point(74, 380);

                    BackgroundColorChangeChallan(lblMode.Text);

                    BtnSort.Enabled = true;
                    BtnSort.BackColor = System.Drawing.Color.Lavender;
                    BtnExit.Enabled = true;
                    BtnExit.BackColor = System.Drawing.Color.Lavender;

                    // The filter is cleared, so a later search cancel reloads the unfiltered list.
                    strCheckFields = "";
                }
                else
                {
                    // Shown when the grid has no current row at double-click time.
                    cmnService.J_UserMessage("Record not found");
                    if ((dsetGridClone == null)) return;
                    dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID);
                }
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion

        #region dgcViewChallan_KeyDown
        /// <summary>
        /// lngChallanID is refreshed from the current row before any key action, so Enter opens the
        /// highlighted challan and Delete acts on it. A row index of -1 means no row, and the
        /// handler stops.
        /// </summary>
        private void dgcViewChallan_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((dgcViewChallan.CurrentRowIndex == -1)) return;

                lngChallanID = Convert.ToInt64(Convert.ToString(dgcViewChallan[dgcViewChallan.CurrentRowIndex, 0]));

                if (e.KeyCode == System.Windows.Forms.Keys.Return) dgcViewChallan_DoubleClick(sender, e);
                // Delete goes through BtnDelete_Click, which ignores it while in edit mode.
                if (e.KeyCode == System.Windows.Forms.Keys.Delete) BtnDelete_Click(sender, e);
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion

        #region dgcViewChallan_CurrentCellChanged
        /// <summary>
        /// Keeps lngChallanID in step when the current cell moves by keyboard or mouse. It toggles
        /// the entry and edit buttons the same way the click handler does but never touches Delete.
        /// </summary>
        private void dgcViewChallan_CurrentCellChanged(object sender, EventArgs e)
        {
            if ((dgcViewChallan.CurrentRowIndex < 0)) return;
            lngChallanID = Convert.ToInt64(Convert.ToString(dgcViewChallan[dgcViewChallan.CurrentRowIndex, 0]));

            if (lngChallanID > 0)
            {
                if ((lblMode.Text == "Add Mode"))
                {
                    btnChallanDeducteeEntry.Enabled = true;
                    btnChallanDeducteeEntry.BackColor = System.Drawing.Color.Lavender;

                    BtnEdit.Enabled = true;
                    BtnEdit.BackColor = System.Drawing.Color.Lavender;
                }
            }
            else
            {
                btnChallanDeducteeEntry.Enabled = false;
                btnChallanDeducteeEntry.BackColor = System.Drawing.Color.LightGray;

                BtnEdit.Enabled = false;
                BtnEdit.BackColor = System.Drawing.Color.LightGray;
            }
        }
        #endregion

        #region Mouse Events 
        /// <summary>
        /// Forwards the mouse click to dgcViewChallan_Click, passing the mouse arguments as plain
        /// EventArgs.
        /// </summary>
        private void dgcViewChallan_MouseClick(object sender, MouseEventArgs e)
        {
            dgcViewChallan_Click(sender, e);
        }

        private void dgcViewChallan_MouseMove(object sender, MouseEventArgs e)
        {
        }
        #endregion
        #endregion

        #region chkBookEntry_CheckedChanged
        /// <summary>
        /// Switches between two layouts in the same positions. When checked, the transfer voucher
        /// box replaces the challan number box, the labels change and the cheque number is cleared
        /// and disabled. When unchecked, this is reversed and the transfer voucher text is cleared.
        /// Each switch empties the box being hidden, so toggling discards what was typed there.
        /// </summary>
        private void chkBookEntry_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (chkBookEntry.Checked)
            {
                lblBSRCode.Text = "24G Receipt No. [410]";
                lblTrVchNo.Text = "Tr Vch(DDO Sl.) [412]";

                txtChallanNo.Visible = false;
                txtChallanNo.Text = "";

                txtTransferVoucherNo.Visible = true;
                // Enabled boxes are coloured Honeydew in edit mode and white in any other mode,
                // matching the mode colouring used elsewhere on the screen.
                if ((lblMode.Text == "Edit Mode"))
                {
                    txtTransferVoucherNo.BackColor = System.Drawing.Color.Honeydew;
                }
                else
                {
                    txtTransferVoucherNo.BackColor = System.Drawing.Color.White;
                }

                txtChequeNo.Enabled = false;
                txtChequeNo.BackColor = System.Drawing.Color.LightGray;
                txtChequeNo.Text = "";
            }
            else if (chkBookEntry.Checked == false)
            {
                lblBSRCode.Text = "BSR Code [410]";
                lblTrVchNo.Text = "Challan No. [412]";

                txtTransferVoucherNo.Visible = false;
                txtTransferVoucherNo.Text = "";

                txtChallanNo.Visible = true;
                if ((lblMode.Text == "Edit Mode"))
                {
                    txtChallanNo.BackColor = System.Drawing.Color.Honeydew;
                }
                else
                {
                    txtChallanNo.BackColor = System.Drawing.Color.White;
                }

                txtChequeNo.Enabled = true;
                if ((lblMode.Text == "Edit Mode"))
                {
                    txtChequeNo.BackColor = System.Drawing.Color.Honeydew;
                }
                else
                {
                    txtChequeNo.BackColor = System.Drawing.Color.White;
                }
            }
        }
        #endregion

        #endregion
        #region Additional Functions

        #region txtChallanSrlNo_KeyPress
        private void txtChallanSrlNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the next control by sending a Tab key. The Enter key itself is
            // not marked handled.
            if (Convert.ToInt64(e.KeyChar) == 13) System.Windows.Forms.SendKeys.Send("{tab}");
        }
        #endregion

        #region cmbSection_KeyPress
        private void cmbSection_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is turned into a Tab so keyboard entry moves on from the section combo.
            if (Convert.ToInt64(e.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
        }
        #endregion

        #region cmbSection_SelectedIndexChanged
        /// <summary>
        /// Shows the chosen section's description beneath the combo. While blnSectionDisplay is
        /// false the handler returns at once, so selection changes made then run no query.
        /// </summary>
        private void cmbSection_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!blnSectionDisplay) return;

            // An index of 0 or -1 hides the description label instead of querying.
            if (cmbSection.SelectedIndex <= 0)
            {
                lblSectionDisplay.Visible = false;
            }
            else
            {
                lblSectionDisplay.Visible = true;
                // Looks up the description by the item's SECTION_ID and passes it through
                // T_ReplaceAmpersand before it is shown.
                lblSectionDisplay.Text = TdsMan.T_ReplaceAmpersand(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SECTION_DESCRIPTION FROM MST_SECTION WHERE SECTION_ID = " + Convert.ToInt32(VB6.GetItemData(cmbSection, cmbSection.SelectedIndex)) + "")));
            }
        }
        #endregion

        #endregion
    }
}
