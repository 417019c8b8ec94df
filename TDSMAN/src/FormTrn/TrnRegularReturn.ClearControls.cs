/*
 * Resets the input controls of whichever section of the regular TDS return form is shown, and
 * writes the deductor and responsible-person details into TRN_COMPANY_INFO. ClearControls picks a
 * section from the caption in lblSearchMode. It blanks text boxes, sets amount boxes to "0.00" and
 * refills combo boxes from master tables through dmlService.J_PopulateComboBox. A failed SQL fill
 * returns at once, so the controls after it in that section keep their old values. Several lists
 * depend on strFormNo and on the item data of the year selected in cmbFinancialYear, so both must
 * be set before clearing. InsertCompanyBasicInfo reads the Basic Information controls back into
 * one concatenated INSERT statement.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;

namespace TDSMAN.FormTrn
{
	public partial class TrnRegularReturn : TDSMAN.FormGen.GenForm
	{

		/// <summary>
		/// Only one section is cleared per call, chosen by an exact match on lblSearchMode.Text;
		/// any other caption clears nothing. The shared field strSQL is overwritten by each query
		/// built here.
		/// </summary>
		private void ClearControls()
		{
			if (lblSearchMode.Text == "Basic Information") {
				txtAssessmentYear.Text = "";
				txtResponsiblePersonName.Text = "";
				txtTAN.Text = "";
				txtPAN.Text = "";
				txtGSTN.Text = "";
				txtType.Text = "";
				lblDedEmpColName.Text = "";
				txtTANNo.Text = "";
				txtPANNo.Text = "";
				txtBranch.Text = "";
				txtDeductorType.Text = "";
				txtCompanyPrefix.Text = "";
				txtAddress1.Text = "";
				txtAddress2.Text = "";
				txtAddress3.Text = "";
				txtAddress4.Text = "";
				txtAddress5.Text = "";
				// The state list is re-queried from MST_STATE rather than only deselected. If this
				// fill fails, the method returns here and every later field in this section,
				// including the responsible-person fields, keeps its previous value.
				strSQL = " SELECT STATE_ID, " + "            STATE_NAME " + "      FROM   MST_STATE " + "      ORDER BY STATE_NAME ";
				if (!dmlService.J_PopulateComboBox(strSQL, ref cmbState)) {
					return;
				}
				txtPIN.Text = "";
				txtSTD.Text = "";
				txtPhone.Text = "";
				txtEmail.Text = "";
				chkAddressChange.CheckState = CheckState.Unchecked;
				chkRPAddressChange.CheckState = CheckState.Unchecked;
				txtRPName.Text = "";
				txtRPDesignation.Text = "";
				txtRPFatherName.Text = "";
				txtRPAddress1.Text = "";
				txtRPAddress2.Text = "";
				txtRPAddress3.Text = "";
				txtRPAddress4.Text = "";
				txtRPAddress5.Text = "";
				// Same MST_STATE query, refilling the responsible person's state list.
				strSQL = " SELECT STATE_ID, " + "            STATE_NAME " + "      FROM   MST_STATE " + "      ORDER BY STATE_NAME ";
				if (!dmlService.J_PopulateComboBox(strSQL, ref cmbRPState)) {
					return;
				}
				txtRPPIN.Text = "";
				txtRPSTD.Text = "";
				txtRPPhone.Text = "";
				txtRPMobileNo.Text = "";
				txtRPEmail.Text = "";
				txtPAOCode.Text = "";
				txtPAORegNo.Text = "";
				txtDDOCode.Text = "";
				txtDDORegNo.Text = "";
				// A third fill of the same state query, this time for the government deductor
				// state list.
				strSQL = " SELECT STATE_ID, " + "            STATE_NAME " + "      FROM   MST_STATE " + "      ORDER BY STATE_NAME ";
				if (!dmlService.J_PopulateComboBox(strSQL, ref cmbGovtDedState)) {
					return;
				}
				strSQL = " SELECT MINISTRY_ID, " + "            MINISTRY_NAME " + "      FROM   MST_MINISTRY " + "      ORDER BY MINISTRY_NAME ";
				if (!dmlService.J_PopulateComboBox(strSQL, ref cmbMinistry)) {
					return;
				}
				txtOtherMinistry.Text = "";
				// blnRegularStatemnt stays false for the whole rebuild of cmbRegularStatement,
				// including the change of SelectedIndex to 0 ("Yes"), and becomes true only
				// afterwards.
				blnRegularStatemnt = false;
				txtPrevTokenNo.Text = "";
				cmbRegularStatement.Items.Clear();
				cmbRegularStatement.Items.Add("Yes");
				cmbRegularStatement.Items.Add("No");
				cmbRegularStatement.SelectedIndex = 0;
				blnRegularStatemnt = true;
				btnVerifyChallan.Visible = false;
				// InsertCompanyBasicInfo writes this text unquoted as SECTION_194P_FLAG, so it
				// must stay numeric; "0" is the cleared value.
				lblAnnexureIII.Text = "0";
			} else if (lblSearchMode.Text == "Challan Details") {
				// Sections are reloaded for the current form number and the selected year's item
				// data, with SECTION_ID 27 excluded by the extra filter text.
				LoadSections(strFormNo, ref cmbSection, System.Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), " AND SECTION_ID <> 27 ");
				txtChallanNo.Text = "";
				txtTransferVoucherNo.Text = "";
				txtTDS.Text = "0.00";
				txtSurcharge.Text = "0.00";
				txtEducationCess.Text = "0.00";
				txtInterests.Text = "0.00";
				txtOthers.Text = "0.00";
				txtTotalTax.Text = "0.00";
				txtInterestAllocated.Text = "0.00";
				txtOthersAllocated.Text = "0.00";
				txtRemarks.Text = "";
				// Only deductor types whose text starts with "A" or "S" get an editable, white
				// transfer voucher box; all others get a disabled, grey one. The first character
				// is read directly, so txtDeductorType must hold at least one character when this
				// section is cleared.
				if (txtDeductorType.Text.Substring(0, 1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S") {
					txtTransferVoucherNo.Enabled = true;
					txtTransferVoucherNo.BackColor = Color.White;
				} else {
					txtTransferVoucherNo.Enabled = false;
					txtTransferVoucherNo.BackColor = Color.LightGray;
				}
				txtFee.Text = "0.00";
				lstCertificateNoHelp.Visible = false;
				// A BSR code of seven or more characters is kept for the next challan. For
				// example, "0510308" stays, while "05103" is cleared.
				if (txtBSRCode.Text.Length < 7)
					txtBSRCode.Text = "";
			} else if (lblSearchMode.Text == "Deductee Details") {
				txtDeducteeName.Text = "";
				txtOldDeducteeName.Text = "";
				txtDeducteePAN.Text = "";
				txtEmpRefNo.Text = "";
				chkCashBookEntry.CheckState = CheckState.Unchecked;
				lblLastPayment.Text = "";
				// Form 26Q always gets the two-code list. Other forms get the ten-code list when
				// the selected year's item data is above 18, and the two-code list otherwise. For
				// example, form 27Q with item data 19 gets ten entries; with 18 it gets two.
				if (strFormNo == "26Q") {
					string[] arr0 = new string[]{
						"01-Company",
						"02-NonCompany"
					};
					// These array fills ignore the return value, unlike the SQL fills, which stop
					// the method on failure.
					dmlService.J_PopulateComboBox(arr0, ref cmbDeducteeCode, Classes.J_ComboBoxDefaultText.NO);
				} else if (System.Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) > 18) {
					string[] arr1 = new string[]{
						"01-Company",
						"02-NonCompany",
						"03-Hindu Undivided Family",
						"05-Association of Persons (AOP) consisting of only companies as its members",
						"04-Association of Persons (AOP) except in case of AOP consisting of only companies as its members",
						"06-Co-operative Society",
						"07-Firm",
						"08-Body Of Individuals",
						"09-Artificial juridical person referred to in sub-clause (vii) of clause (31) of section 2 of the Income-tax Act 1961",
						"10-Others"
					};
					dmlService.J_PopulateComboBox(arr1, ref cmbDeducteeCode, Classes.J_ComboBoxDefaultText.NO);
				} else {
					string[] arr2 = new string[]{
						"01-Company",
						"02-NonCompany"
					};
					dmlService.J_PopulateComboBox(arr2, ref cmbDeducteeCode, Classes.J_ComboBoxDefaultText.NO);
				}
				txtDeducteeAmountOfPayment.Text = "0.00";
				txtDeducteeIncometax.Text = "0.00";
				txtOldDeducteeIncometax.Text = "0.00";
				txtDeducteeSurcharge.Text = "0.00";
				txtOldDeducteeSurcharge.Text = "0.00";
				txtDeducteeCess.Text = "0.00";
				txtOldDeducteeCess.Text = "0.00";
				txtDeducteeTotal.Text = "0.00";
				txtOldDeducteeTotal.Text = "0.00";
				txtDeducteeTaxDeposited.Text = "0.00";
				txtOldDeducteeTaxDeposited.Text = "0.00";
				txtF27QEmail.Text = "";
				txtF27QContactNo.Text = "";
				txtF27QTaxIdentificationNumber.Text = "";
				txtF27QDeducteeAddress.Text = "";
				// The cached Form 27Q strings are cleared together with their text boxes, so both
				// hold the same empty state.
				strDeducteeForm27QEmailId = "";
				strDeducteeForm27QContactNo = "";
				strDeducteeForm27QTaxId = "";
				strDeducteeForm27QAddress = "";
				grpForm27Q.Visible = false;
				grpForm27EQ.Visible = false;
				grp194NForm26Q27QExcessOneCrore.Visible = false;
				txtAmountOfCashWithdrawlOneCrore.Text = "0.00";
				// Each 194N-related group is hidden and its amount zeroed, while its bln flag is
				// reset to true; the group and its flag are reset as a pair.
				blnShowF26Q27Q1CrExcessAmount = true;
				grp194NCForm26Q27Q.Visible = false;
				txtAmount194NCForm26Q27Q.Text = "0.00";
				bln194NCForm26Q27Q = true;
				bln194NFForm26Q27Q = true;
				grp194NFTForm26Q27Q.Visible = false;
				bln194NFTForm26Q27Q = true;
				// The Yes/No lists begin with an empty entry at index 0, so the cleared state is
				// "no answer". strNonResident and strPermanentEstablishment are emptied to match.
				cmbNonResident.Items.Clear();
				cmbNonResident.Items.Add("");
				cmbNonResident.Items.Add("Yes");
				cmbNonResident.Items.Add("No");
				cmbNonResident.SelectedIndex = 0;
				cmbPermanentEstablishment.Items.Clear();
				cmbPermanentEstablishment.Items.Add("");
				cmbPermanentEstablishment.Items.Add("Yes");
				cmbPermanentEstablishment.Items.Add("No");
				cmbPermanentEstablishment.SelectedIndex = 0;
				blnShowF27EQ = true;
				blnShowF27EQRemFG = true;
				strNonResident = "";
				strPermanentEstablishment = "";
				// Reasons are limited to the current form number, which is passed through
				// J_ReplaceQuote before being embedded in the SQL. This is the only fill here that
				// passes the extra argument 1.
				strSQL = " SELECT REASON_ID, " + "            REASON + ' ' + DESCRIPTION " + "      FROM   MST_REASON " + "      WHERE  FORM_NO = '" + cmnService.J_ReplaceQuote(strFormNo) + "'" + "      ORDER BY REASON";
				if (!dmlService.J_PopulateComboBox(strSQL, ref cmbRemarks, 1)) {
					return;
				}
				txtCertificateNo.Text = "";
				txtRefernceNo.Text = "";
				if (Classes.TDSMAN.T_ShowDeductedDate) {
					lblDeductedDate.Visible = true;
					mskDeductedDate.Visible = true;
					lblDeductedDateFormat.Visible = true;
				} else {
					lblDeductedDate.Visible = false;
					mskDeductedDate.Visible = false;
					lblDeductedDateFormat.Visible = false;
				}
				// Only remittance codes valid for the selected year are listed: ASST_ID must not
				// exceed it, and VALID_UPTO_ASST_ID must reach it or be 0, which the query treats
				// as open-ended. For example, with year 20, a row valid up to 19 is dropped, while
				// a row with 0 is kept.
				strSQL = " SELECT REMITTANCE_ID, " + "            REMITTANCE_DESC + ' ' + REMITTANCE_CODE " + "      FROM   MST_REMITTANCE " + "      WHERE  ASST_ID <= " + System.Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) + "       AND (VALID_UPTO_ASST_ID >= " + System.Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) + " OR VALID_UPTO_ASST_ID = 0) ";
				// Inactive remittance codes are hidden only in Add Mode; other modes list them
				// too.
				if (lblMode.Text == "Add Mode")
					strSQL += " AND  INACTIVE_FLAG = 0 ";
				strSQL += " ORDER BY REMITTANCE_CODE";
				if (!dmlService.J_PopulateComboBox(strSQL, ref cmbRemittance)) {
					return;
				}
				strSQL = " SELECT TDS_APPLICABILITY_ID, " + "            TDS_APPLICABILITY_DESC + ' ' + TDS_APPLICABILITY_CODE " + "      FROM   MST_TDS_APPLICABILITY " + "      ORDER BY TDS_APPLICABILITY_DESC";
				if (!dmlService.J_PopulateComboBox(strSQL, ref cmbTDSRate)) {
					return;
				}
				strSQL = " SELECT COUNTRY_ID, " + "            COUNTRY_DESC + ' ' + COUNTRY_CODE " + "     FROM   MST_COUNTRY " + "      ORDER BY COUNTRY_DESC";
				if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCountry)) {
					return;
				}
				txtUniqueAckn.Text = "";
				txtTotalValueOfPurchase.Text = "0.00";
				cmbGrossingUpIndicator.Items.Clear();
				cmbGrossingUpIndicator.Items.Add("");
				cmbGrossingUpIndicator.Items.Add("Yes");
				cmbGrossingUpIndicator.Items.Add("No");
				// The grossing-up and 115BAC lists are rebuilt with a blank first entry and left
				// on it, like the other Yes/No lists.
				cmbGrossingUpIndicator.SelectedIndex = 0;
				// Option for opting out of section 115BAC
				cmbOptingOutOf115BAC.Items.Clear();
				cmbOptingOutOf115BAC.Items.Add("");
				cmbOptingOutOf115BAC.Items.Add("Yes");
				cmbOptingOutOf115BAC.Items.Add("No");
				cmbOptingOutOf115BAC.SelectedIndex = 0;
				lstCertificateNoHelp.Visible = false;
				lblCaptionLoadAllSection.Visible = false;
				chkBox194NNotFiled.Checked = false;
				grp194NFOptions.Visible = false;
				grp194NFTForm26Q27Q.Visible = false;
				// The deductee rate, tax, surcharge, cess and deducted date inputs are re-enabled,
				// so a new entry starts editable whatever the previous entry disabled.
				txtDeducteeRate.Enabled = true;
				txtDeducteeIncometax.Enabled = true;
				txtDeducteeSurcharge.Enabled = true;
				txtDeducteeCess.Enabled = true;
				mskDeductedDate.Enabled = true;
			} else if (lblSearchMode.Text == "Generate TDS Return") {
				// This section resets only the CSI download options and hides the error group.
				chkCSIFileDownload.CheckState = CheckState.Unchecked;
				mskViewCSIFileDownloadFrom.Text = "";
				mskViewCSIFileDownloadTo.Text = "";
				grpViewErrors.Visible = false;
			}
		}

		/// <summary>
		/// Inserts one TRN_COMPANY_INFO row keyed by BasicInfoId and CompanyId under group
		/// T_pGroupId. Text fields are trimmed and passed through J_ReplaceQuote before being
		/// quoted. IDs held in text boxes go through J_ReturnInt32Value, and state IDs come from
		/// the item data of each combo's selected entry. The column list and the value list must
		/// stay in the same order, so a new column needs a value at the matching position.
		/// </summary>
		private void InsertCompanyBasicInfo(long CompanyId, long BasicInfoId)
		{
			strSQL = "INSERT INTO TRN_COMPANY_INFO (            BASIC_INFO_ID,            COMPANY_ID,            GROUP_ID,            TAN_NO,            PAN_NO,            COMPANY_NAME,            BRANCH_DIV,            D_CATEGORY_ID,            MINISTRY_ID,            MINISTRY_OTHER,            ADDRESS1,            ADDRESS2,            ADDRESS3,            ADDRESS4,            ADDRESS5,            STATE_ID,            PIN_CODE,            STD,            PHONE,            EMAIL,            PERSON_NAME,            DESIGNATION,            FATHER_NAME,            P_ADDRESS1,            P_ADDRESS2,            P_ADDRESS3,            P_ADDRESS4,            P_ADDRESS5,            P_STATE_ID,            P_PIN_CODE,            P_STD,            P_PHONE,            P_EMAIL,            P_MOBILE,            PAO_CODE,            PAO_REG_NO,            DDO_CODE,            DDO_REG_NO,            D_STATE_ID,            AIN_NO,            TAN_REG_NO,            ALT_STD,            ALT_PHONE,            ALT_EMAIL,            P_ALT_STD,            P_ALT_PHONE,            P_ALT_EMAIL,            P_PAN,            GSTN,            SECTION_194P_FLAG)      VALUES( " + BasicInfoId + ",             " + CompanyId + ",             " + Classes.TDSMAN.T_pGroupId + ",            '" + cmnService.J_ReplaceQuote(txtTANNo.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtPANNo.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtDedEmpColName.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtBranch.Text.Trim()) + "',             " + cmnService.J_ReturnInt32Value(txtDeductorTypeID.Text) + ",             " + cmnService.J_ReturnInt32Value(txtMinistryId.Text) + ",            '" + cmnService.J_ReplaceQuote(txtOtherMinistry.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtAddress1.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtAddress2.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtAddress3.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtAddress4.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtAddress5.Text.Trim()) + "',             " + System.Convert.ToInt32(Support.GetItemData(cmbState, cmbState.SelectedIndex)) + ",            '" + cmnService.J_ReplaceQuote(txtPIN.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtSTD.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtPhone.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtEmail.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtRPName.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtRPDesignation.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtRPFatherName.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtRPAddress1.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtRPAddress2.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtRPAddress3.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtRPAddress4.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtRPAddress5.Text.Trim()) + "',             " + System.Convert.ToInt32(Support.GetItemData(cmbRPState, cmbRPState.SelectedIndex)) + ",            '" + cmnService.J_ReplaceQuote(txtRPPIN.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtRPSTD.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtRPPhone.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtRPEmail.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtRPMobileNo.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtPAOCode.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtPAORegNo.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtDDOCode.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtDDORegNo.Text.Trim()) + "',             " + cmnService.J_ReturnInt32Value(txtDeductorTypeStateID.Text) + ",            ";
			// This second part continues the VALUES list after D_STATE_ID, from AIN_NO through
			// GSTN, and closes it. lblAnnexureIII.Text is appended without quotes as
			// SECTION_194P_FLAG.
			strSQL += "'" + cmnService.J_ReplaceQuote(txtAIN.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtTANRegNo.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtAltSTD.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtAltPhone.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtAltEmail.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtAltRPSTD.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtAltRPPhone.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtAltRPEmail.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtRPPAN.Text.Trim()) + "',            '" + cmnService.J_ReplaceQuote(txtGSTN.Text.Trim()) + "',             " + lblAnnexureIII.Text + ")";
			// On failure, focus moves to the deductor name box; the caller gets no result, since
			// the method returns void.
			if (!dmlService.J_ExecSql(strSQL)) {
				txtDedEmpColName.Select();
			}
		}
	}
}
