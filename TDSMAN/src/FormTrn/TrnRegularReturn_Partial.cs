/*
 * Sets up the regular-return entry form for one of four forms (24Q, 26Q, 27Q, 27EQ), fills its
 * lookup lists, and switches it into add mode for deductee or challan entry.
 * DesignCaptionVisibilityControls chooses the form from the shared T_pTabFormCaption value, sets
 * strFormNo and relabels and shows or hides fields by form and by financial-year id.
 * LoadDeducteeFirstModuleDesign then reads strFormNo and the selected year to lay out buttons,
 * fill the section and minor-head combos through the LoadSections and LoadMinorHead queries, and
 * compute the next serial numbers. For 27Q and 27EQ it reruns the caption pass with the selected
 * year. The remaining members save the responsible person's PAN, read the database date, and open
 * the 197 certificate and 194P annexure child forms, the last one receiving its inputs through
 * shared static fields.
 */
#region USER DEFINED NAMESPACES

using System;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic.Compatibility.VB6;
using TDSMAN.FormGen;
using TDSMAN.Classes;

#endregion

namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn : GenForm
    {
        // USER-DEFINED METHODS

        private void DesignCaptionVisibilityControls(long FAYear)
        {
            // The deductee wording is the default, and only the 24Q branch changes it to employee.
            // If the caption matches none of the four forms, no branch runs: strFormNo keeps its
            // previous value and only these defaults and the allocation block at the end apply.
            strEmpDed = "DEDUCTEE";
            lblDeducteeNameSearch.Text = "Deductee Name";

            #region 24Q

            // The branch is picked by exact, case-sensitive comparison of the shared caption
            // string, so "24q" or a padded value would fall through every branch.
            if ((TDSMAN.Classes.TDSMAN.T_pTabFormCaption == "24Q"))
            {
                strEmpDed = "EMPLOYEE";
                strFormNo = "24Q";

                #region Captions

                lblTitle.Text = "Form " + strFormNo + " (Salary)";
                // A doubled ampersand shows one literal '&' in WinForms button text; a single '&'
                // would instead mark the next letter as the access key.
                btnChallanDeducteeEntry.Text = "Challan && Employee Entry";
                lblSrlNo.Text = "Srl No. [301]";

                chkBookEntry.Text = "Book Entry";
                lblSectionCaption.Text = "Section";
                lblDOP.Text = "Date of Payment [311]";
                lblBSRCode.Text = "BSR Code [309]";
                lblTrVchNo.Text = "Challan No. [310]";
                lblCheque.Text = "Cheque No.";
                lblTDS.Text = "TDS [302]";
                lblSurcharge.Text = "Surcharge";
                lblEduCess.Text = "Education Cess [303]";
                lblInterest.Text = "Interest [304]";
                lblFee.Text = "Fee [305]";
                lblOthers.Text = "Others [306]";
                lblTotal.Text = "Total [307]";
                lblMinor.Text = "Minor Head [312]";
                lblInterestAllocated.Text = "Interest (Allocated)";
                lblOthersAllocated.Text = "Others (Allocated)";
                lblRemarks.Text = "Remarks";

                lblDeducteeNameSearch.Text = "Employee Name";
                lblDeducteeSrlNo.Text = "Employee Srl No. [313]";
                lblDeducteeName.Text = "Employee Name [316]";
                lblPan.Text = "PAN [315]";
                lblCode.Text = "";
                // Not Applicable in 24Q
                lblCode.Visible = false;
                // The code combo is hidden together with its label. None of the other form
                // branches here sets it visible again.
                cmbDeducteeCode.Visible = false;
                lblSection.Text = "Section [317]";
                lblPaymentDate.Text = "Date [318]";
                lblAmountOfPayment.Text = "Amount of Payment [320]";
                lblRate.Text = "";
                // Not Applicable in 24Q
                lblRate.Visible = false;
                // The rate entry box and its display label are hidden together with the rate
                // caption, so no rate is shown for salary deductees.
                txtDeducteeRate.Visible = false;
                lblDisplayRate.Visible = false;

                lblIncomeTax.Text = "Income Tax [321]";
                lblDeducteeSurcharge.Text = "Surcharge";
                lblDeducteeCess.Text = "Cess [322]";
                lblDeducteeTotal.Text = "Total [323]";
                lblDeducteeTaxDeposited.Text = "Tax Deposited [324]";
                lblDeductedDate.Text = "Deducted Date [319]";          // ----01/04/09
                lblDeducteeRemarks.Text = "Remarks[326]";
                lblCertificateNo.Text = "Certificate No. [327]";       // ----01/04/09

                #endregion

            }

            #endregion

            #region 26Q

            else if ((TDSMAN.Classes.TDSMAN.T_pTabFormCaption == "26Q"))
            {
                strFormNo = "26Q";

                #region Captions

                // The title follows the pattern "Form <number> (<kind>)", for example "Form 26Q
                // (Domestic)", built from the strFormNo that was just assigned.
                lblTitle.Text = "Form " + strFormNo + " (Domestic)";
                lblSrlNo.Text = "Srl No. [401]";

                chkBookEntry.Text = "Book Entry";
                lblSectionCaption.Text = "Section";
                lblDOP.Text = "Date of Payment [410]";
                lblBSRCode.Text = "BSR Code [408]";
                lblTrVchNo.Text = "Challan No. [409]";
                lblCheque.Text = "Cheque No.";
                lblTDS.Text = "TDS [402]";
                lblSurcharge.Text = "Surcharge";
                lblEduCess.Text = "Education Cess";
                lblInterest.Text = "Interest [403]";
                lblFee.Text = "Fee [404]";
                lblOthers.Text = "Others [405]";
                lblTotal.Text = "Total [406]";
                lblMinor.Text = "Minor Head [411]";
                lblInterestAllocated.Text = "Interest (Allocated)";
                lblOthersAllocated.Text = "Others (Allocated)";
                lblRemarks.Text = "Remarks";

                lblDeducteeSrlNo.Text = "Deductee Srl No. [412]";
                lblDeducteeName.Text = "Deductee Name [416]";
                lblPan.Text = "PAN [415]";
                lblCode.Text = "Code[414]";
                lblSection.Text = "Section [417]";
                lblPaymentDate.Text = "Payment Date [418]";
                lblAmountOfPayment.Text = "Amount of Payment [419]";
                lblRate.Text = "Rate [423]";
                lblIncomeTax.Text = "Income Tax";
                lblDeducteeSurcharge.Text = "Surcharge";
                lblDeducteeCess.Text = "Cess";
                lblDeducteeTotal.Text = "Total [424]";
                lblDeducteeTaxDeposited.Text = "Tax Deposited [420]";
                lblDeductedDate.Text = "Deducted Date [422]";          // ----01/04/09
                lblDeducteeRemarks.Text = "Remarks[424]";
                lblCertificateNo.Text = "Certificate No. [425]";       // ----01/04/09

                #endregion

            }

            #endregion

            #region 27Q

            else if ((TDSMAN.Classes.TDSMAN.T_pTabFormCaption == "27Q"))
            {
                strFormNo = "27Q";

                #region Captions

                lblTitle.Text = "Form " + strFormNo + " (Foreign)";
                lblSrlNo.Text = "Srl No. [701]";

                chkBookEntry.Text = "Book Entry";
                lblSectionCaption.Text = "Section";
                lblDOP.Text = "Date of Payment [712]";
                lblBSRCode.Text = "BSR Code [710]";
                lblTrVchNo.Text = "Challan No. [711]";
                lblCheque.Text = "Cheque No.";
                lblTDS.Text = "TDS [702]";
                lblSurcharge.Text = "Surcharge [703]";
                lblEduCess.Text = "Education Cess [704]";
                lblInterest.Text = "Interest [705]";
                lblFee.Text = "Fee [706]";
                lblOthers.Text = "Others [707]";
                lblTotal.Text = "Total [708]";
                lblMinor.Text = "Minor Head [713]";
                lblInterestAllocated.Text = "Interest (Allocated)";
                lblOthersAllocated.Text = "Others (Allocated)";
                lblRemarks.Text = "Remarks";

                lblDeducteeSrlNo.Text = "Deductee Srl No. [714]";
                lblDeducteeName.Text = "Deductee Name [718]";
                lblPan.Text = "PAN [717]";
                lblCode.Text = "Code[716]";
                lblSection.Text = "Section [719]";
                lblPaymentDate.Text = "Date [720]";
                lblAmountOfPayment.Text = "Amount of Payment [721]";
                lblRate.Text = "Rate [728]";
                lblIncomeTax.Text = "Income Tax [722]";
                lblDeducteeSurcharge.Text = "Surcharge [723]";
                lblDeducteeCess.Text = "Cess [724]";
                lblDeducteeTotal.Text = "Total [725]";
                lblDeducteeTaxDeposited.Text = "Tax Deposited [726]";
                // The grossing-up caption is set only in this branch, and the visibility block
                // below shows its combo for every year id.
                lblGrossingUpIndicator.Text = "Grossing Up Indicator";
                lblDeductedDate.Text = "Deducted Date [727]";          // ----01/04/09
                lblDeducteeRemarks.Text = "Remarks[729]";
                lblCertificateNo.Text = "Certificate No. [730]";       // ----01/04/09
                lblTDSRate.Text = "TDS Rate Act [731]";
                lblRemittance.Text = "Remittance [732]";
                lblUniqueAckn.Text = "Unique Ack (Form 15CA) [733]";
                lblCountry.Text = "Country [734]";

                #endregion

                #region Captions Form 27Q

                // FAYear is the financial-year id passed in by the caller. Ids of 9 and up reveal
                // the extended 27Q fields: an id of 12 shows them, and an id of 19 or more also
                // shows the opting-out controls.
                if (FAYear > 0 && FAYear >= 9)
                {
                    cmbDDSection.Visible = true;

                    lblCertificateNo.Visible = true;
                    txtCertificateNo.Visible = true;

                    chkCashBookEntry.Visible = true;
                    
                    lblRemittance.Visible = true;
                    cmbRemittance.Visible = true;

                    lblTDSRate.Visible = true;
                    cmbTDSRate.Visible = true;

                    lblCountry.Visible = true;
                    cmbCountry.Visible = true;

                    lblUniqueAckn.Visible = true;
                    txtUniqueAckn.Visible = true;
                    // This later assignment overrides the true set a few lines above, so the cash
                    // book checkbox ends up hidden for these years.
                    chkCashBookEntry.Visible = false;

                    lblGrossingUpIndicator.Visible = true;
                    cmbGrossingUpIndicator.Visible = true;

                    // For an id of 19 the opting-out combo keeps its own X and is placed 27 pixels
                    // below the country combo, and its label is placed 25 pixels below the country
                    // label at that label's X.
                    if (FAYear >= 19)
                    {
                        lblOptingOutOf115BAC.Visible = true;
                        cmbOptingOutOf115BAC.Visible = true;
                        cmbOptingOutOf115BAC.Location = new System.Drawing.Point(cmbOptingOutOf115BAC.Location.X, (cmbCountry.Location.Y + 27));
                        lblOptingOutOf115BAC.Location = new System.Drawing.Point(lblCountry.Location.X, (lblCountry.Location.Y + 25));
                    }
                    else
                    {
                        lblOptingOutOf115BAC.Visible = false;
                        cmbOptingOutOf115BAC.Visible = false;
                    }
                }
                else
                {
                    // Below year id 9 the extended fields are hidden and the cash book checkbox is
                    // shown. Grossing-up stays visible on both paths.
                    cmbDDSection.Visible = false;

                    lblCertificateNo.Visible = false;
                    txtCertificateNo.Visible = false;

                    chkCashBookEntry.Visible = true;

                    lblRemittance.Visible = false;
                    cmbRemittance.Visible = false;

                    lblTDSRate.Visible = false;
                    cmbTDSRate.Visible = false;

                    lblCountry.Visible = false;
                    cmbCountry.Visible = false;

                    lblUniqueAckn.Visible = false;
                    txtUniqueAckn.Visible = false;
                    chkCashBookEntry.Visible = true;

                    lblGrossingUpIndicator.Visible = true;
                    cmbGrossingUpIndicator.Visible = true;

                    lblOptingOutOf115BAC.Visible = false;
                    cmbOptingOutOf115BAC.Visible = false;
                }

                #endregion

            }

            #endregion

            #region 27EQ

            else if ((TDSMAN.Classes.TDSMAN.T_pTabFormCaption == "27EQ"))
            {
                strFormNo = "27EQ";

                #region Captions

                lblTitle.Text = "Form " + strFormNo + " (TCS)";
                // For TCS the FVU print button is relabelled to 27B.
                btnFVU27A.Text = "Print 27B (FVU)";
                lblSrlNo.Text = "Srl No. [651]";

                chkBookEntry.Text = "Book Entry";
                // The challan section caption reads "Collection Code" here, and the TDS amount
                // caption becomes TCS.
                lblSectionCaption.Text = "Collection Code";
                lblDOP.Text = "Date of Collection [662]";
                lblBSRCode.Text = "BSR Code [660]";
                lblTrVchNo.Text = "Challan No. [661]";
                lblCheque.Text = "Cheque No.";
                lblTDS.Text = "TCS [652]";
                lblSurcharge.Text = "Surcharge [653]";
                lblEduCess.Text = "Education Cess [654]";
                lblInterest.Text = "Interest [655]";
                lblFee.Text = "Fee [656]";
                lblOthers.Text = "Others [657]";
                lblTotal.Text = "Total [658]";
                lblMinor.Text = "Minor Head [663]";
                lblInterestAllocated.Text = "Interest (Allocated)";
                lblOthersAllocated.Text = "Others (Allocated)";
                lblRemarks.Text = "Remarks";

                lblDeducteeSrlNo.Text = "Collectee Srl No. [664]";
                lblDeducteeName.Text = "Collectee Name [668]";
                lblPan.Text = "PAN [667]";
                lblCode.Text = "Code[666]";
                lblSection.Text = "Section [672]";
                lblPaymentDate.Text = "Date [671]";
                lblAmountOfPayment.Text = "Amount of Payment [670]";
                lblRate.Text = "Rate [679]";
                lblIncomeTax.Text = "Income Tax [673]";
                lblDeducteeSurcharge.Text = "Surcharge [674]";
                lblDeducteeCess.Text = "Cess [675]";
                lblDeducteeTotal.Text = "Total [676]";
                lblDeducteeTaxDeposited.Text = "Tax Deposited [677]";
                // The total-value-of-purchase caption and box are made visible only in this
                // branch.
                lblTotValuePurchase.Visible = true;
                txtTotalValueOfPurchase.Visible = true;
                lblTotValuePurchase.Text = "Tot Value of Purchase [669]";
                lblDeductedDate.Text = "Deducted Date [678]";          // ----01/04/09
                lblDeducteeRemarks.Text = "Remarks[680]";
                lblCertificateNo.Text = "Certificate No. [681]";       // ----01/04/09

                #endregion

                #region Captions Form 27EQ

                // Opted Out Of 115BAC - New Tax Regime Applicable for FY 2019-2020
                if (FAYear >= 19)
                {
                    // With a year id of 19 or more the opting-out controls go 25 pixels below the
                    // total-value-of-purchase box and label, keeping the X of those controls.
                    lblOptingOutOf115BAC.Visible = true;
                    cmbOptingOutOf115BAC.Visible = true;
                    cmbOptingOutOf115BAC.Location = new System.Drawing.Point(txtTotalValueOfPurchase.Location.X, (txtTotalValueOfPurchase.Location.Y + 25));
                    lblOptingOutOf115BAC.Location = new System.Drawing.Point(lblTotValuePurchase.Location.X, (lblTotValuePurchase.Location.Y + 25));
                }
                else
                {
                    lblOptingOutOf115BAC.Visible = false;
                    cmbOptingOutOf115BAC.Visible = false;
                }

                #endregion

            }

            #endregion

            #region Allocation Mode Setup

            // This block runs after whichever form branch was taken, or none, so the shared
            // T_ShowAllocatedFields flag alone decides whether the four allocated interest and
            // others controls are shown.
            if (TDSMAN.Classes.TDSMAN.T_ShowAllocatedFields)
            {
                lblInterestAllocated.Visible = true;
                txtInterestAllocated.Visible = true;
                lblOthersAllocated.Visible = true;
                txtOthersAllocated.Visible = true;
            }
            else
            {
                lblInterestAllocated.Visible = false;
                txtInterestAllocated.Visible = false;
                lblOthersAllocated.Visible = false;
                txtOthersAllocated.Visible = false;
            }

            #endregion

        }

        // Load Sections (WithOut Conditions)
        private void LoadSections(string FormNo, ref ComboBox combobox)
        {
            // Delegates with an empty condition, which leaves the query filtered by form name
            // only.
            LoadSections(FormNo, ref combobox, "");
        }

        // Load Sections (With Conditions)
        private void LoadSections(string FormNo, ref ComboBox combobox, string Conditions)
        {
            // Conditions is pasted straight after the form-name test, so a caller must start it
            // with " AND ...". Only FormNo goes through J_ReplaceQuote. The result of
            // J_PopulateComboBox is ignored, so a failed load just leaves the combo as the call
            // left it.
            strSQL = " SELECT SECTION_ID,             SECTION_NO       FROM   MST_SECTION       WHERE  FORM_NAME = '" + cmnService.J_ReplaceQuote(FormNo) + "' " + Conditions + "      ORDER BY SECTION_NO";

            if (!dmlService.J_PopulateComboBox(strSQL, ref combobox)) { }
        }

        // Load Sections (With Valid ASST_ID and Conditions - Added on 14082010 - Section Master by ASST_ID)
        private void LoadSections(string FormNo, ref ComboBox combobox, long ValidASST_ID, string Conditions)
        {
            // Keeps only sections valid for the given year id: ASST_ID no later than it, and
            // VALID_UPTO_ASST_ID no earlier or equal to 0, which passes for every year. For id 12,
            // a row with ASST_ID 9 and VALID_UPTO 0 is listed, while one with VALID_UPTO 11 is
            // not. Conditions still needs a leading AND.
            strSQL = " SELECT SECTION_ID,             SECTION_NO       FROM   MST_SECTION       WHERE  FORM_NAME = '" + cmnService.J_ReplaceQuote(FormNo) + "' " + Conditions + "      AND ASST_ID <= " + ValidASST_ID + "       AND (VALID_UPTO_ASST_ID >= " + ValidASST_ID + " OR VALID_UPTO_ASST_ID = 0)       ORDER BY SECTION_NO";

            if (!dmlService.J_PopulateComboBox(strSQL, ref combobox)) { }
        }
        
        // Load Minor Head
        private void LoadMinorHead(ref ComboBox combobox)
        {
            // Each entry is shown as code and description joined by '-', in minor-head id order.
            strSQL = " SELECT MINOR_HEAD_ID,             MINOR_HEAD_CODE + '-' + MINOR_HEAD_DESC AS MINOR       FROM   MST_MINOR_HEAD       ORDER BY MINOR_HEAD_ID";

            // If the combo cannot be filled, the method returns before any default is applied.
            if (!dmlService.J_PopulateComboBox(strSQL, ref combobox)) return;

            // The default minor head is applied only while lblMode reads "Add Mode", compared
            // without regard to case. The challan add path sets lblMode before calling here, so
            // the default applies there.
            if (lblMode.Text.ToUpper() == "ADD MODE")
            {
                // A blank default leaves the combo as filled. Otherwise the combo's Text is set to
                // the stored code text.
                if (TDSMAN.Classes.TDSMAN.T_DEFAULT_MINOR_CODE != "")
                    combobox.Text = TDSMAN.Classes.TDSMAN.T_DEFAULT_MINOR_CODE;
            }
        }

        #region Deductee First Design Modules

        /// <summary>
        /// A value of 1 lays the form out for adding a deductee, and 2 for adding a challan. Any
        /// other value only enables and shows the tab control.
        /// </summary>
        private void LoadDeducteeFirstModuleDesign(int intDeducteeChallan)
        {
            tbcCompany.Enabled = true;
            tbcCompany.Visible = true;

            #region Add Mode

            if (intDeducteeChallan == 1)
            {
                // Show Deductee Tab Page

                if (tbcCompany.SelectedTab != tbpDeducteeDetails)
                {
                    tbcCompany.SelectTab(tbpDeducteeDetails);
                }

                lblMode.Text = "Add Mode";
                lblMode.ForeColor = System.Drawing.Color.GreenYellow;
                lblSearchMode.Text = "Deductee Details";

                // The year id is the item data of the selected financial-year entry. From 9 on,
                // the deductee section and certificate fields are shown and the cash book checkbox
                // is hidden.
                if (Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 9)
                {
                    lblSection.Visible = true;
                    cmbDDSection.Visible = true;
                    lblCertificateNo.Visible = true;
                    txtCertificateNo.Visible = true;

                    chkCashBookEntry.Visible = false;
                }
                else
                {
                    lblSection.Visible = false;
                    cmbDDSection.Visible = false;
                    lblCertificateNo.Visible = false;
                    txtCertificateNo.Visible = false;

                    // For years below 9 the cash book checkbox is still hidden for 24Q and shown
                    // for the other forms.
                    if (strFormNo == "24Q")
                        chkCashBookEntry.Visible = false;
                    else
                        chkCashBookEntry.Visible = true;
                }

                // The verify-PAN button sits at x 14 when the section combo is visible and at x 79
                // otherwise, always at y 76.
                if (cmbDDSection.Visible)
                    btnVerifyPAN.Location = new System.Drawing.Point(14, 76);
                else if (!cmbDDSection.Visible)
                    btnVerifyPAN.Location = new System.Drawing.Point(79, 76);

                // The section list, grid, serial number and total below are all filled after this
                // call, so they are the last values written to those controls.
                ClearControls();

                // Load ComboBox Captions and Clear Controls
                LoadSections(strFormNo, ref cmbDDSection,
                    Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)),
                    " AND SECTION_ID <> 27 ");

                LoadDeducteeGrid(0, lngBasicInfoID);

                // Get the Deductee Srl No (Auto-Generate)
                if (OrphanEntry == 0)
                    txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue(
                        "TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID + "") + 1);
                else if (OrphanEntry == 1)
                    txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue(
                        "TRN_DEDUCTEE_DETAILS", "SL_NO", " CHALLAN_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID + "") + 1);

                // Set Deductee Total Tax Deposited to Zero
                txtViewDeducteeTotalTaxDeposited.Text = string.Format("{0:0.00}", Convert.ToDouble((Convert.ToString(dmlService.J_ExecSqlReturnScalar(
                    "SELECT SUM(TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID)) == "" ? "0" : Convert.ToString(dmlService.J_ExecSqlReturnScalar(
                    "SELECT SUM(TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID)))));

                // The main group stays disabled while the deductee is being entered.
                grpMain.Enabled = false;

                BtnSave.Visible = true;
                BtnSave.Enabled = true;
                BtnSave.BackColor = System.Drawing.Color.Lavender;

                // Returns Module - Lock Return for Data Edit Option

                if (TDSMAN.Classes.TDSMAN.T_EnableLockReturn == true)
                {
                    // When returns can be locked, a non-blank receipt number disables Save and
                    // greys it out, so the filed return's data cannot be saved over.
                    if (txtReceiptNo.Text.Trim() != "")
                    {
                        BtnSave.Enabled = false;
                        BtnSave.BackColor = System.Drawing.Color.LightGray;
                    }
                }

                BtnSort.Visible = true;
                BtnSort.Enabled = true;
                BtnSort.BackColor = System.Drawing.Color.Lavender;

                // In add mode Edit and Delete start disabled and greyed. Delete also gets its
                // caption and 83-pixel width reset, since other modes may change them.
                BtnEdit.Visible = true;
                BtnEdit.Enabled = false;
                BtnEdit.BackColor = System.Drawing.Color.LightGray;

                BtnDelete.Visible = true;
                BtnDelete.Enabled = false;
                BtnDelete.Text = "&Delete";
                BtnDelete.Width = 83;
                BtnDelete.BackColor = System.Drawing.Color.LightGray;

                BtnSearch.Visible = true;
                BtnRefresh.Visible = true;

                BtnSearch.Enabled = true;
                BtnSearch.BackColor = System.Drawing.Color.Lavender;

                BtnRefresh.Enabled = true;
                BtnRefresh.BackColor = System.Drawing.Color.Lavender;

                strCheckFields = "";
                txtDeducteeName.Select();

                // Passes false for every summary flag.
                ControlSummaryVisible(false, false, false, false, false, false, false);

                btnChallanDeducteeEntry.Visible = false;

                BtnCancel.Visible = true;
                BtnCancel.Enabled = true;
                BtnCancel.BackColor = System.Drawing.Color.Lavender;
                // Cancel is relabelled here because in this mode it leaves data entry entirely.
                BtnCancel.Text = "Back to Home Screen";

                // The deductee-first notice is brought to the front so that overlapping controls
                // do not cover it.
                lblDeducteeEntryFirst.Visible = true;
                lblDeducteeEntryFirst.BringToFront();

                // The challan total and difference fields are hidden in the deductee path. The
                // challan path below does not change them.
                lblChallanAmountLabel.Visible = false;
                txtViewChallanDetailsTotalTax.Visible = false;
                lblDifferenceLabel.Visible = false;
                txtViewChallanDetailsDifference.Visible = false;

                txtDeducteeName.Select();
                lblSearchMode.Text = "Deductee Details";
            }

            #endregion

            #region Challan Add Mode

            else if (intDeducteeChallan == 2)
            {
                // Show Challan Tab Page
                if (tbcCompany.SelectedTab != tbpChallanDetails)
                {
                    tbcCompany.SelectTab(tbpChallanDetails);
                }

                lblMode.Text = "Add Mode";
                lblMode.ForeColor = System.Drawing.Color.GreenYellow;
                lblSearchMode.Text = "Challan Details";

                // The colour change receives the mode text that was just set, "Add Mode".
                BackgroundColorChangeChallan(lblMode.Text);

                // The tag button's caption follows the form: employees for 24Q, deductees
                // otherwise.
                if (strFormNo == "24Q")
                    btnChallanDeducteeEntry.Text = "Tag Employee(s)";
                else
                    btnChallanDeducteeEntry.Text = "Tag Deductee(s)";

                grpMain.Enabled = false;

                BtnSave.Enabled = true;
                BtnSave.BackColor = System.Drawing.Color.Lavender;

                // Returns Module - Lock Return for Data Edit Option

                if (TDSMAN.Classes.TDSMAN.T_EnableLockReturn == true)
                {
                    if (txtReceiptNo.Text.Trim() != "")
                    {
                        BtnSave.Enabled = false;
                        BtnSave.BackColor = System.Drawing.Color.LightGray;
                    }
                }

                BtnCancel.Enabled = true;
                BtnCancel.BackColor = System.Drawing.Color.Lavender;
                BtnCancel.Text = "Back to Home Screen";

                BtnSort.Enabled = true;
                BtnSort.BackColor = System.Drawing.Color.Lavender;

                BtnSearch.Enabled = true;
                BtnSearch.BackColor = System.Drawing.Color.Lavender;

                BtnRefresh.Enabled = true;
                BtnRefresh.BackColor = System.Drawing.Color.Lavender;

                btnSalaryDetail.Visible = false;
                // The salary-detail and 194P annexure buttons are hidden while a challan is being
                // added.
                btn194PAnnexureIII.Visible = false;

                // For 27Q and 27EQ the caption pass is repeated with the selected year id so that
                // the year-dependent fields match the current year. It chooses its branch from the
                // shared caption, not from strFormNo, and also rewrites every caption.
                if (strFormNo == "27Q" || strFormNo == "27EQ")
                    DesignCaptionVisibilityControls(Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)));
              
                // The tag button is shown but stays disabled and grey in challan add mode.
                btnChallanDeducteeEntry.Visible = true;
                btnChallanDeducteeEntry.Enabled = false;
                btnChallanDeducteeEntry.BackColor = System.Drawing.Color.LightGray;

                ClearControls();

                // Load Form Components            // ----01/04/09
                LoadChallanFormComponents();

                // Load ComboBox Captions and Clear Controls
                LoadSections(strFormNo, ref cmbSection,
                    Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)),
                    " AND SECTION_ID NOT IN (50, 51) ");

                // The payment date defaults to the local machine clock, formatted by the current
                // culture's ToString.
                mskDateOfPayment.Text = DateTime.Now.ToString();  // Current Sys Date
                txtBSRCode.Text = "";
                txtChequeNo.Text = "";

                // lblMode already reads "Add Mode" here, so LoadMinorHead also applies the stored
                // default minor code.
                LoadMinorHead(ref cmbMinorHead);

                // Set Challan SrlNo
                txtChallanSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue(
                    "TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "") + 1);

                // Check the Category Code of the Company
                strSQL = "SELECT MST_CATEGORY.CATEGORY_CODE " +
                    "FROM MST_COMPANY, MST_CATEGORY " +
                    "WHERE MST_COMPANY.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID " +
                    "AND COMPANY_ID = " + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex));
                // Book entry is offered only when the company category code starts with A or S. An
                // empty result, such as a missing category, hides it.
                string x = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                if (x.Length > 0 && (x.Substring(0, 1) == "A" || x.Substring(0, 1) == "S"))
                {
                    #region Book Entry

                    // Show Book Entry
                    chkBookEntry.Visible = true;

                    #endregion
                }
                else
                {
                    chkBookEntry.Visible = false;
                }

                // The challan grid is reloaded for the same return id used for the serial number.
                LoadChallanGrid(lngBasicInfoID);

                ControlSummaryVisible(false, false, false, false, false, false, false);
            }
            #endregion
        }

        #endregion


        #region Save Responsible Person PAN

        /// <summary>
        /// Writes the PAN box into both the company master and the per-return company info rows of
        /// the selected company, matching on the trimmed responsible person name. A name that
        /// matches no row updates nothing and raises no error. The PAN text is not trimmed.
        /// </summary>
        private void SAVE_RP_PAN()
        {
            strSQL = "UPDATE MST_COMPANY " +
                 "SET    P_PAN       ='" + cmnService.J_ReplaceQuote(txtRPPAN.Text) + "' " +
                 "WHERE  PERSON_NAME ='" + cmnService.J_ReplaceQuote(txtResponsiblePersonName.Text.Trim()) + "' " +
                 "AND    COMPANY_ID  = " + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex));

            dmlService.J_ExecSql(strSQL);

            strSQL = "UPDATE TRN_COMPANY_INFO " +
                "SET    P_PAN       ='" + cmnService.J_ReplaceQuote(txtRPPAN.Text) + "' " +
                "WHERE  COMPANY_ID  = " + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) +
                " AND    PERSON_NAME ='" + cmnService.J_ReplaceQuote(txtResponsiblePersonName.Text.Trim()) + "' " +
                "AND    UPDATE_FLAG = 0";

            // In the info table only rows with UPDATE_FLAG 0 receive the new PAN.
            dmlService.J_ExecSql(strSQL);
        }

        #endregion


        #region Verify Certificate No.

        #region Return Server Date (dd/MM/yyyy)

        /// <summary>
        /// Asks the database, not the local clock, for today's date as dd/MM/yyyy: style 103 for
        /// SQL Server and FORMAT for Access. Any other database type falls back to the SQL Server
        /// form. A null result is turned into text by J_NullToText.
        /// </summary>
        public string J_ReturnServerDate()
        {
            if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                strSQL = "SELECT CONVERT(CHAR(10),GETDATE(),103)";
            else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                strSQL = "SELECT FORMAT(DATE(),'dd/MM/yyyy')";
            else
                strSQL = "SELECT CONVERT(CHAR(10),GETDATE(),103)";

            return (cmnService.J_NullToText(dmlService.J_ExecSqlReturnScalar(strSQL)));
        }

        #endregion

        /// <summary>
        /// Checks PAN first and then certificate number, giving one message per click and focusing
        /// the missing box. When both are present it opens the 197 certificate form under the main
        /// form with the untrimmed certificate, PAN and year text.
        /// </summary>
        private void btnVerifyCertificateNo_Click(object sender, EventArgs e)
        {
            // Check if PAN / Certificate No. is entered
            if (txtDeducteePAN.Text.Trim() == "")
            {
                cmnService.J_UserMessage("Enter the PAN to verify the Certificate No.");
                txtDeducteePAN.Select();
            }
            else if (txtCertificateNo.Text.Trim() == "")
            {
                cmnService.J_UserMessage("Enter the Certificate No. for verification.");
                txtCertificateNo.Select();
            }
            else
                cmnService.J_ShowChildForm(new TrnCertificate197(txtCertificateNo.Text, txtDeducteePAN.Text,
                    cmbFinancialYear.Text), J_Var.frmMain, "Validate 197 Certificate");
        }

        private void btnVerifyCertificateNo_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip is assigned again on every mouse move over the button.
            tllTip.SetToolTip(btnVerifyCertificateNo, "Verify the Certificate No.");
        }
        #endregion


        private void btnNSDLChallanDownload_Click(object sender, EventArgs e)
        {
        }


        #region 194 - Annexure III

        // Open Form 194 Annexure-III - Salary Details
        private void mnuSection194PAnnexureIII_Click(object sender, EventArgs e)
        {
            // Assign Challan/Voucher values to Global variables
            TDSMAN.Classes.TDSMAN.T_pFinancialYear = cmbFinancialYear.Text;
            TDSMAN.Classes.TDSMAN.T_pQuarter = cmbQuarter.Text;
            TDSMAN.Classes.TDSMAN.T_pCompanyName = cmbCompany.Text;
            // The company and year ids come from the selected items' data, and the names come from
            // the combo texts. The salary-details form is built with no arguments, so these shared
            // fields are filled first.
            TDSMAN.Classes.TDSMAN.T_pCompanyId = Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex));
            TDSMAN.Classes.TDSMAN.T_pFinancialYearId = Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex));
            TDSMAN.Classes.TDSMAN.T_pFormNo = strFormNo;
            TDSMAN.Classes.TDSMAN.T_pTAN = txtTAN.Text;

            // Opened as a child of the main form, captioned "Salary Details - Annexure III".
            cmnService.J_ShowChildForm(new TrnForm24Q194PSalaryDetails(), J_Var.frmMain, "Salary Details - Annexure III");
        }

        #endregion

    }
}
