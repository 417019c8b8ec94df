/*
 * Saves, edits and deletes TDS challan rows and the deductee detail rows under them, depending on
 * which mode label and search-mode label the form shows. Each branch validates and confirms, opens
 * one transaction through dmlService, and runs SQL text built from the form's controls. It then
 * commits and refreshes the form's grids, serial numbers and buttons. Deductee saves and deletes
 * also move the owning challan's CTRL_ running totals so they track the deductee rows. The
 * form-level ids lngBasicInfoID, lngChallanID, lngDeducteeDetailID and lngDeducteeID, and strSQL,
 * are read and written here, so deductee branches act on whatever challan lngChallanID holds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;

using ADODB;

using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;


namespace TDSMAN.FormTrn
{
	public partial class TrnForm26Q : FormGen.GenForm
	{

		/// <summary>
		/// Picks one of six paths from lblMode.Text ("Add Mode", "Edit Mode", "Delete Mode") and
		/// lblSearchMode.Text ("Challan Details", "Deductee Details"). Any other combination falls
		/// through and does nothing. It returns nothing; results show up as database changes, panel
		/// messages and refreshed controls.
		/// </summary>
		private void Insert_Update_Delete_Data()
		{
			// Any exception raised inside, including conversion failures from text boxes, lands in
			// the catch below, which rolls back and reports exc.Message.
			try {
				// Scratch values for one call: the deducted-date SQL literal, the one-letter
				// non-deduction flag, an old amount read back during deductee delete, the 0/1
				// book-entry flags, and the delete confirmation text and child count.
				string Temp_pstrNonDeductionFlag = "";
				string Temp_pdtDeductedDate = "";
				double Temp_pstrOldValue = 0;
				int BookEntry = 0;
				int Temp_CashBookEntry = 0;
				string Temp_pstrMessage = null;
				long Temp_plngNoOfDeducteeRecords = 0;

				switch ((lblMode.Text)) {
					case "Add Mode":

					// Adding a challan: validate, confirm, then insert it, first creating the
					// company's BasicInfo row if none is known yet.
					if (lblSearchMode.Text == "Challan Details") {
						//' Challan Form
						if (!ValidateFields())
							return;
						// A true result from the confirmation helper stops the save before any
						// transaction is opened.
						if (cmnService.J_SaveConfirmationMessage(ref cmbCompany))
							return;
						// Everything from here to J_Commit, including the BasicInfo creation, runs
						// inside one transaction, so an exception can be undone by the catch
						// block's rollback.
						dmlService.J_BeginTransaction();
						//' If this is the first record of the company then
						//' add a record in the BasicInfo Table
						if (lngBasicInfoID == 0) {
							// An lngBasicInfoID of 0 means no BasicInfo row is known for this
							// year, quarter, company and form number. The id is generated, read
							// back with the same four keys on the same command, and used to insert
							// the company's basic info. If generation fails, the method returns
							// without saving the challan.
							if (TdsMan.T_GenerateBasicInfoId((dmlService.J_pCommand), Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), strFormNo)) {
								lngBasicInfoID = TdsMan.T_ReturnBasicInfoId((dmlService.J_pCommand), Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), strFormNo);
								InsertCompanyBasicInfo(Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), lngBasicInfoID);
							} else {
								return;
							}
						}

						// The checkbox is stored as an integer flag: checked gives 1, and
						// unchecked keeps the initial 0.
						if (chkBookEntry.Checked)
							BookEntry = 1;
						// The column list and the VALUES list must stay in the same order. Text
						// values are wrapped in single quotes after J_ReplaceQuote, while numbers
						// come from J_ReturnDoubleValue and go in unquoted.
						strSQL = "INSERT INTO TRN_CHALLAN ";
						strSQL = strSQL + "(BASIC_INFO_ID, ";
						strSQL = strSQL + "SL_NO, ";
						strSQL = strSQL + "SECTION_ID, ";
						strSQL = strSQL + "DEPOSIT_DATE, ";
						strSQL = strSQL + "BSR_CODE, ";
						strSQL = strSQL + "CHALLAN_NO, ";
						strSQL = strSQL + "TRANSFER_VOUCHER_NO, ";
						strSQL = strSQL + "CHEQUE_NO, ";
						strSQL = strSQL + "TDS, ";
						strSQL = strSQL + "SURCHARGE, ";
						strSQL = strSQL + "EDUCATION_CESS, ";
						strSQL = strSQL + "INTEREST, ";
						strSQL = strSQL + "OTHERS, ";
						strSQL = strSQL + "TOT_TAX, ";
						strSQL = strSQL + "INTEREST_ALLOCATED, ";
						strSQL = strSQL + "OTHERS_ALLOCATED, ";
						strSQL = strSQL + "REMARKS, ";
						strSQL = strSQL + "BOOK_ENTRY)";
						strSQL = strSQL + "VALUES(";
						strSQL = strSQL + "" + lngBasicInfoID + ", ";
						// Convert.ToInt32 throws FormatException when the serial number box is
						// empty or not an integer; the catch block then rolls back and shows the
						// error.
						strSQL = strSQL + "           " + Convert.ToInt32(txtChallanSrlNo.Text.Trim()) + ", ";
						strSQL = strSQL + "           " + Convert.ToInt32(VB6.GetItemData(cmbSection, cmbSection.SelectedIndex)) + ", ";
						// The date is written as a literal between two J_DateOperator delimiters
						// around the MMddyyyy form of the masked text, with no quotes of its own.
						strSQL = strSQL + "" + cmnService.J_DateOperator() + "" + dtService.J_ConvertMMddyyyy(mskDateOfPayment)+ "" + cmnService.J_DateOperator() +"";
						strSQL = strSQL + ",          '" + cmnService.J_ReplaceQuote(txtBSRCode.Text.Trim()) + "', ";
						strSQL = strSQL + "          '" + cmnService.J_ReplaceQuote(txtChallanNo.Text.Trim()) + "', ";
						strSQL = strSQL + "          '" + cmnService.J_ReplaceQuote(txtTransferVoucherNo.Text.Trim()) + "', ";
						strSQL = strSQL + "          '" + cmnService.J_ReplaceQuote(txtChequeNo.Text.Trim()) + "', ";
						strSQL = strSQL + "           " + cmnService.J_ReturnDoubleValue(txtTDS.Text) + ", ";
						strSQL = strSQL + "           " + cmnService.J_ReturnDoubleValue(txtSurcharge.Text) + ", ";
						strSQL = strSQL + "           " + cmnService.J_ReturnDoubleValue(txtEducationCess.Text) + ", ";
						strSQL = strSQL + "           " + cmnService.J_ReturnDoubleValue(txtInterests.Text) + ", ";
						strSQL = strSQL + "           " + cmnService.J_ReturnDoubleValue(txtOthers.Text) + ", ";
						strSQL = strSQL + "           " + cmnService.J_ReturnDoubleValue(txtTotalTax.Text) + ", ";
						strSQL = strSQL + "           " + cmnService.J_ReturnDoubleValue(txtInterestAllocated.Text) + ", ";
						strSQL = strSQL + "           " + cmnService.J_ReturnDoubleValue(txtOthersAllocated.Text) + ", ";
						strSQL = strSQL + "          '" + cmnService.J_ReplaceQuote(txtRemarks.Text.Trim()) + "', ";
						strSQL = strSQL + "            " + BookEntry + ")";
						// On a failed insert, focus goes back to the section combo and the method
						// ends before commit.
						if (!(dmlService.J_ExecSql(strSQL))) {
							cmbSection.Select();
							return;
						}
						// Records this year, quarter, form and company as the last worked
						// combination, before the commit.
						TdsMan.T_UpdateLastWorked(Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)));

						// The new challan's key is taken as the highest CHALLAN_ID under this
						// BasicInfo. A result of 0 stops the method without committing.
						lngChallanID = dmlService.J_ReturnMaxValue("TRN_CHALLAN", "CHALLAN_ID", "BASIC_INFO_ID = " + lngBasicInfoID);
						if (lngChallanID == 0)
							return;
						// The commit follows the key lookup, and that key is reused afterwards to
						// select the new row in the grid.
						dmlService.J_Commit();

						cmnService.J_PanelMessage(Classes.J_PanelIndex.e00_DisplayText, "  Data Saved");

						ClearControls();

						//' Set the default challan srl NO
						txtChallanSrlNo.Text =Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "") + 1);

						// The next serial number above is the highest SL_NO under this BasicInfo
						// plus one, so a maximum of 4 gives 5. Here the challan grid is reloaded
						// and its cursor moved, through dsetGridClone, to the challan just saved.
						LoadChallanGrid(lngBasicInfoID);
						//Set focus on the Last Record
						dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID);

						cmbSection.Select();

					} else if (lblSearchMode.Text == "Deductee Details") {
						if (!ValidateFields())
							return;
						// Once confirmed, the deducted-date literal is chosen from the total. A
						// deductee total of 0 stores SQL NULL; any other total stores the payment
						// date from mskDeducteeDate as the deducted date.
						if (cmnService.J_SaveConfirmationMessage(ref cmbCompany))
							return;
						//'================================================================================
						if (cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) == 0)
							Temp_pdtDeductedDate = "NULL";
						else
							Temp_pdtDeductedDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDeducteeDate) + cmnService.J_DateOperator();
						// Maps the selected radio button to the stored NON_DEDUCTION_FLAG letter.
						// rbnNormal gives an empty string, and if none of the six is checked the
						// flag keeps its empty initial value.
						if (rbnLowerNoDeduction.Checked)
							Temp_pstrNonDeductionFlag = "A";
						else if (rbnNoDeduction.Checked)
							Temp_pstrNonDeductionFlag = "B";
						else if (rbnTransporter.Checked)
							Temp_pstrNonDeductionFlag = "T";
						else if (rbnHigherRate.Checked)
							Temp_pstrNonDeductionFlag = "C";
						else if (rbnNormal.Checked)
							Temp_pstrNonDeductionFlag = "";
						else if (rbnThresholdLimit.Checked)
							Temp_pstrNonDeductionFlag = "Y";

						// The deductee master lookup or insert, the detail insert and the five
						// challan total updates all share this transaction.
						dmlService.J_BeginTransaction();

						// Finds an existing deductee master row by exact trimmed name and PAN. A
						// null scalar (no match) becomes 0 through J_NullToZero.
						strSQL = "SELECT DEDUCTEE_ID " ;
						strSQL = strSQL + "FROM   MST_DEDUCTEE " ;
						strSQL = strSQL + "WHERE  DEDUCTEE_NAME ='" + cmnService.J_ReplaceQuote(txtDeducteeName.Text.Trim()) + "' " ;
						strSQL = strSQL + "AND    DEDUCTEE_PAN  ='" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text.Trim()) + "'";
						lngDeducteeID = cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar((strSQL)));
						// With no match, a master row is created from the name, the PAN and the
						// first two characters of the deductee code combo.
						if (lngDeducteeID == 0) {
							strSQL = "INSERT INTO MST_DEDUCTEE " ;
							strSQL = strSQL + "(DEDUCTEE_NAME, " ;
							strSQL = strSQL + "DEDUCTEE_PAN, " ;
							strSQL = strSQL + "DEDUCTEE_CODE) " ;
							strSQL = strSQL + "VALUES " ;
							strSQL = strSQL + "('" + cmnService.J_ReplaceQuote(txtDeducteeName.Text.Trim()) + "', " ;
							strSQL = strSQL + "'" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text.Trim()) + "', " ;
							// Substring(0,2) throws ArgumentOutOfRangeException when the combo
							// text is shorter than two characters, which ends in the catch block's
							// rollback.
							strSQL = strSQL + "'" + cmnService.J_ReplaceQuote(cmbDeducteeCode.Text.Trim().Substring(0,2)) + "')";

							if (!(dmlService.J_ExecSql((strSQL))))
								return;
							// The new deductee's key is taken as the highest DEDUCTEE_ID in the
							// whole table, with no filter.
							lngDeducteeID = dmlService.J_ReturnMaxValue("MST_DEDUCTEE", "DEDUCTEE_ID");
						}

						// Same 0/1 encoding as BookEntry, applied to the cash book checkbox.
						if (chkCashBookEntry.Checked)
							Temp_CashBookEntry = 1;
						// The detail row links to the challan in lngChallanID and the BasicInfo in
						// lngBasicInfoID, so both must already hold the challan being worked on.
						// PARTY_ID carries the deductee master key found or created above.
						strSQL = "INSERT INTO TRN_DEDUCTEE_DETAILS " ;
						strSQL = strSQL + "(CHALLAN_ID, " ;
						strSQL = strSQL + "BASIC_INFO_ID, " ;
						strSQL = strSQL + "SL_NO, " ;
						strSQL = strSQL + "PARTY_ID, " ;
						strSQL = strSQL + "PAYMENT_DATE, " ;
						strSQL = strSQL + "DEDUCTED_DATE, " ;
						strSQL = strSQL + "PAYMENT_AMOUNT, " ;
						strSQL = strSQL + "RATE, " ;
						strSQL = strSQL + "TAX_AMOUNT, " ;
						strSQL = strSQL + "SURCHARGE_AMOUNT, " ;
						strSQL = strSQL + "CESS_AMOUNT, " ;
						strSQL = strSQL + "TOTAL_AMOUNT, " ;
						strSQL = strSQL + "TAX_DEPOSITED_AMOUNT, " ;
						strSQL = strSQL + "NON_DEDUCTION_FLAG, " ;
						strSQL = strSQL + "CASH_BOOK_ENTRY)" ;
						strSQL = strSQL + "VALUES(";
						strSQL = strSQL + "" + lngChallanID + ", " ;
						strSQL = strSQL + "            " + lngBasicInfoID + ", ";
						// The serial number goes in as a double from J_ReturnDoubleValue rather
						// than through an integer conversion.
						strSQL = strSQL + "            " + cmnService.J_ReturnDoubleValue(txtDeducteeSrlNo.Text) + ", ";
						strSQL = strSQL + "            " + lngDeducteeID + ", " ;
						strSQL = strSQL + "            " + cmnService.J_DateOperator() + "" + dtService.J_ConvertMMddyyyy(mskDeducteeDate) + "" + cmnService.J_DateOperator() +"";
						// Temp_pdtDeductedDate is either the bare word NULL or a delimited date
						// literal, so it is appended without quotes.
						strSQL = strSQL + ",            " + Temp_pdtDeductedDate + ", ";
						strSQL = strSQL + "            " + cmnService.J_ReturnDoubleValue(txtDeducteeAmountOfPayment.Text) + ", ";
						strSQL = strSQL + "            " + cmnService.J_ReturnDoubleValue(txtDeducteeRate.Text) + ", ";
						strSQL = strSQL + "            " + cmnService.J_ReturnDoubleValue(txtDeducteeIncometax.Text) + ", ";
						strSQL = strSQL + "            " + cmnService.J_ReturnDoubleValue(txtDeducteeSurcharge.Text) + ", ";
						strSQL = strSQL + "            " + cmnService.J_ReturnDoubleValue(txtDeducteeCess.Text) + ", ";
						strSQL = strSQL + "            " + cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) + ", ";
						strSQL = strSQL + "            " + cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text) + ", ";
						strSQL = strSQL + "           '" + cmnService.J_ReplaceQuote(Temp_pstrNonDeductionFlag) + "', ";
						strSQL = strSQL + "            " + Temp_CashBookEntry + ")";

						if (!(dmlService.J_ExecSql(strSQL))) {
							cmbSection.Select();
							return;
						}

						//' Update Challan with Income Tax
						strSQL = "UPDATE TRN_CHALLAN SET " ;
						// Each challan control total moves by the new amount minus the matching
						// txtOld... box. With an old value of 0 and a new income tax of 150,
						// CTRL_TDS gains 150. Five separate UPDATEs cover CTRL_TDS,
						// CTRL_SURCHARGE, CTRL_EDU_CESS, CTRL_TOT and CTRL_TOT_TAX.
						strSQL = strSQL + "             CTRL_TDS = CTRL_TDS + " + cmnService.J_ReturnDoubleValue(txtDeducteeIncometax.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeIncometax.Text) + " " ;
						strSQL = strSQL + "      WHERE  CHALLAN_ID   = " + lngChallanID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							cmbSection.Select();
							return;
						}
						//' Update Challan with Surcharge
						strSQL = "UPDATE TRN_CHALLAN SET " ;
						strSQL = strSQL + "             CTRL_SURCHARGE = CTRL_SURCHARGE + " + cmnService.J_ReturnDoubleValue(txtDeducteeSurcharge.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeSurcharge.Text) + " " ;
						strSQL = strSQL + "      WHERE  CHALLAN_ID   = " + lngChallanID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							cmbSection.Select();
							return;
						}
						//' Update Challan with Education Cess
						strSQL = "UPDATE TRN_CHALLAN SET " ;
						strSQL = strSQL + "             CTRL_EDU_CESS = CTRL_EDU_CESS + " + cmnService.J_ReturnDoubleValue(txtDeducteeCess.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeCess.Text) + " " ;
						strSQL = strSQL + "      WHERE  CHALLAN_ID   = " + lngChallanID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							cmbSection.Select();
							return;
						}
						//' Update Challan with Total Tax
						strSQL = "UPDATE TRN_CHALLAN SET " ;
						strSQL = strSQL + "             CTRL_TOT = CTRL_TOT + " + cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeTotal.Text) + " " ;
						strSQL = strSQL + "      WHERE  CHALLAN_ID   = " + lngChallanID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							cmbSection.Select();
							return;
						}
						//' Update Challan with Tax Deposited
						strSQL = "UPDATE TRN_CHALLAN SET " ;
						strSQL = strSQL + "             CTRL_TOT_TAX = CTRL_TOT_TAX + " + cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeTaxDeposited.Text) + " " ;
						strSQL = strSQL + "      WHERE  CHALLAN_ID   = " + lngChallanID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							cmbSection.Select();
							return;
						}

						TdsMan.T_UpdateLastWorked(Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)));


						// The new detail's key is taken as the highest DEDUCTEE_DETAIL_ID under
						// this BasicInfo, not only this challan. A result of 0 stops the method
						// before commit.
						lngDeducteeDetailID = dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "DEDUCTEE_DETAIL_ID", "BASIC_INFO_ID = " + lngBasicInfoID);
						if (lngDeducteeDetailID == 0)
							return;
						dmlService.J_Commit();
						// From here the work only updates the display. The form is cleared, and
						// the next deductee serial becomes the highest SL_NO in this challan plus
						// one. The challan's CTRL_TOT_TAX is shown with two decimals, so 1234.5
						// shows as 1234.50.
						cmnService.J_PanelMessage(Classes.J_PanelIndex.e00_DisplayText, "  Data Saved");

						//' Clears the Deductee details
						ClearControls();

						//' Set the default challan srl NO
						txtDeducteeSrlNo.Text =Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID + "") + 1);

						//' The following lines are added here to display the sum of
						//' TaxDeposited Amount for the current Challan
						txtViewDeducteeTotalTaxDeposited.Text = String.Format("{0:0.00}", Convert.ToDouble(dmlService.J_ExecSqlReturnScalar("SELECT SUM(CTRL_TOT_TAX) AS CTRL_TOT_TAX FROM TRN_CHALLAN WHERE CHALLAN_ID = " + lngChallanID + "")));

						// Reloads the deductee rows for this challan and puts the grid on the row
						// just saved.
						LoadDeducteeGrid(lngChallanID);
						//Set focus on the Last Record
						dmlService.J_setGridPosition(ref  dgcViewDeductee, dsetGridClone, "DEDUCTEE_DETAIL_ID", lngDeducteeDetailID);

						txtDeducteeName.Select();

					}

					break;
					case "Edit Mode":
					// Editing a challan rewrites every editable column of the row in lngChallanID.
					// It first refuses a new net total that the deductee amounts already recorded
					// against the challan would exceed.
					if (lblSearchMode.Text == "Challan Details") {
						//' Challan Form
						if (!ValidateFields())
							return;
						if (cmnService.J_SaveConfirmationMessage(ref cmbCompany))
							return;
						// The check below and the UPDATE share this transaction; the check's
						// refusal path rolls back explicitly.
						dmlService.J_BeginTransaction();

						//' Validate that Total tax on the challan is not less than that of the total
						//' Deducted tax amount

						strSQL = "SELECT COUNT(*) FROM TRN_CHALLAN " ;
						// The net figure is total tax minus interest allocated minus others
						// allocated. For example, a total of 1000 with interest allocated 50 and
						// others allocated 20 gives 930. If CTRL_TOT_TAX is 950, the count is 1
						// and the edit is refused.
						strSQL = strSQL + "      WHERE CTRL_TOT_TAX > " + (cmnService.J_ReturnDoubleValue((txtTotalTax.Text)) - cmnService.J_ReturnDoubleValue((txtInterestAllocated.Text)) - cmnService.J_ReturnDoubleValue((txtOthersAllocated.Text))) + "" ;
						strSQL = strSQL + "      AND   CHALLAN_ID          =  " + lngChallanID + "";
						// A count above 0 means the stored deductee tax exceeds the new net
						// figure. The user is told, focus goes to the total tax box, and the
						// transaction is rolled back.
						if (Convert.ToDouble(dmlService.J_ExecSqlReturnScalar((strSQL))) > 0) {
							cmnService.J_UserMessage("Challan total can not be less than Deductee total");
							txtTotalTax.Select();
							dmlService.J_Rollback();
							return;
						}

						if (chkBookEntry.Checked)
							BookEntry = 1;
						// SL_NO and BASIC_INFO_ID are not touched, so the challan keeps its serial
						// and owner. The CTRL_ totals are left alone too; in this method only the
						// deductee branches move them.
						strSQL = "UPDATE TRN_CHALLAN SET " ;
						strSQL = strSQL + "             SECTION_ID          =  " + Convert.ToInt32(VB6.GetItemData(cmbSection, cmbSection.SelectedIndex)) + "" ;
						strSQL = strSQL + ",            DEPOSIT_DATE        =  " + cmnService.J_DateOperator() + "" + dtService.J_ConvertMMddyyyy(mskDateOfPayment)+ ""  + cmnService.J_DateOperator() +"";
						strSQL = strSQL + ",            BSR_CODE            = '" + cmnService.J_ReplaceQuote(txtBSRCode.Text.Trim()) + "'" ;
						strSQL = strSQL + ",            CHALLAN_NO          = '" + cmnService.J_ReplaceQuote(txtChallanNo.Text.Trim()) + "'" ;
						strSQL = strSQL + ",            TRANSFER_VOUCHER_NO = '" + cmnService.J_ReplaceQuote(txtTransferVoucherNo.Text.Trim()) + "'" ;
						strSQL = strSQL + ",            CHEQUE_NO           = '" + cmnService.J_ReplaceQuote(txtChequeNo.Text.Trim()) + "'" ;
						strSQL = strSQL + ",            TDS                 =  " + cmnService.J_ReturnDoubleValue(txtTDS.Text) + "" ;
						strSQL = strSQL + ",            SURCHARGE           =  " + cmnService.J_ReturnDoubleValue(txtSurcharge.Text) + "" ;
						strSQL = strSQL + ",            EDUCATION_CESS      =  " + cmnService.J_ReturnDoubleValue(txtEducationCess.Text) + "" ;
						strSQL = strSQL + ",            INTEREST            =  " + cmnService.J_ReturnDoubleValue(txtInterests.Text) + "" ;
						strSQL = strSQL + ",            OTHERS              =  " + cmnService.J_ReturnDoubleValue(txtOthers.Text) + "" ;
						strSQL = strSQL + ",            TOT_TAX             =  " + cmnService.J_ReturnDoubleValue(txtTotalTax.Text) + "" ;
						strSQL = strSQL + ",            INTEREST_ALLOCATED  =  " + cmnService.J_ReturnDoubleValue(txtInterestAllocated.Text) + "" ;
						strSQL = strSQL + ",            OTHERS_ALLOCATED    =  " + cmnService.J_ReturnDoubleValue(txtOthersAllocated.Text) + "" ;
						strSQL = strSQL + ",            REMARKS             = '" + cmnService.J_ReplaceQuote(txtRemarks.Text.Trim()) + "'" ;
						strSQL = strSQL + ",            BOOK_ENTRY          =  " + BookEntry + "" ;
						strSQL = strSQL + "      WHERE  CHALLAN_ID          =  " + lngChallanID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							cmbSection.Select();
							return;
						}

						TdsMan.T_UpdateLastWorked(Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)));


						dmlService.J_Commit();

						cmnService.J_PanelMessage(Classes.J_PanelIndex.e00_DisplayText, "  Data Saved");

						//' This clears control and sets to Add mode
						ClearControls();
						// After a successful edit the form returns to Add Mode. The five buttons
						// are enabled and painted Lavender, the interest and others allocated
						// fields are hidden, and the Remarks label and box move to fixed
						// coordinates.
						lblMode.Text = "Add Mode";
						lblMode.ForeColor = System.Drawing.Color.GreenYellow;

						btnChallanDeducteeEntry.Enabled = true;
						btnChallanDeducteeEntry.BackColor = System.Drawing.Color.Lavender;

						BtnEdit.Enabled = true;
						BtnEdit.BackColor = System.Drawing.Color.Lavender;

						BtnDelete.Enabled = true;
						BtnDelete.BackColor = System.Drawing.Color.Lavender;

						BtnSearch.Enabled = true;
						BtnSearch.BackColor = System.Drawing.Color.Lavender;

						BtnRefresh.Enabled = true;
						BtnRefresh.BackColor = System.Drawing.Color.Lavender;

						lblInterestAllocated.Visible = false;
						txtInterestAllocated.Visible = false;
						lblOthersAllocated.Visible = false;
						txtOthersAllocated.Visible = false;
						lblRemarks.Location = new System.Drawing.Point(14, 334);
						txtRemarks.Location = new System.Drawing.Point(74, 331);

						BackgroundColorChangeChallan(lblMode.Text);

						// In this path the next challan serial comes from T_ReturnSrlNo for the
						// CHALLAN kind, not from the max-plus-one query used after an add.
						txtChallanSrlNo.Text = Convert.ToString(TdsMan.T_ReturnSrlNo(lngBasicInfoID, TDSMAN.Classes.T_SRL_NO.CHALLAN));
						LoadChallanGrid(lngBasicInfoID);
						//Set focus on the Last Record
						dmlService.J_setGridPosition(ref  dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID);

						ControlSummaryVisible(false, false, false, false, false, false, false);

						cmbSection.Select();

					} else if (lblSearchMode.Text == "Deductee Details") {
						if (!ValidateFields())
							return;
						// Once confirmed, the deducted date comes from mskDeductedDate. A blank
						// mask (checked with no message shown) stores SQL NULL; otherwise the
						// delimited date literal is stored. Unlike add mode, this reads its own
						// date field rather than the payment date.
						if (cmnService.J_SaveConfirmationMessage(ref cmbCompany))
							return;
						//'===================================================================================
						//' Assigning Date for Tax deducted
						if (dtService.J_IsBlankDateCheck(ref mskDeductedDate, Classes.J_ShowMessage.NO))
							Temp_pdtDeductedDate = "NULL";
						else
							Temp_pdtDeductedDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDeductedDate) + cmnService.J_DateOperator();
						// Same radio-to-flag mapping as in add mode; both copies have to change
						// together when a choice is added.
						if (rbnLowerNoDeduction.Checked)
							Temp_pstrNonDeductionFlag = "A";
						else if (rbnNoDeduction.Checked)
							Temp_pstrNonDeductionFlag = "B";
						else if (rbnTransporter.Checked)
							Temp_pstrNonDeductionFlag = "T";
						else if (rbnHigherRate.Checked)
							Temp_pstrNonDeductionFlag = "C";
						else if (rbnNormal.Checked)
							Temp_pstrNonDeductionFlag = "";
						else if (rbnThresholdLimit.Checked)
							Temp_pstrNonDeductionFlag = "Y";

						dmlService.J_BeginTransaction();


						// Same name-and-PAN lookup of the master row as in add mode; 0 means no
						// existing deductee matched.
						strSQL = "SELECT DEDUCTEE_ID " ;
						strSQL = strSQL + "FROM   MST_DEDUCTEE " ;
						strSQL = strSQL + "WHERE  DEDUCTEE_NAME ='" + cmnService.J_ReplaceQuote(txtDeducteeName.Text.Trim()) + "' " ;
						strSQL = strSQL + "AND    DEDUCTEE_PAN  ='" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text) + "'";
						lngDeducteeID = cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar((strSQL)));
						if (lngDeducteeID == 0) {
							// Editing asks before creating a master row. Answering No rolls back
							// and returns focus to the name field.
							if (cmnService.J_UserMessage("New Deductee will be created - Proceed?", MessageBoxButtons.YesNo) == DialogResult.No) {
								txtDeducteeName.Select();
								dmlService.J_Rollback();
								return;
							}

							strSQL = "INSERT INTO MST_DEDUCTEE " ;
							strSQL = strSQL + "(DEDUCTEE_NAME, " ;
							strSQL = strSQL + "DEDUCTEE_PAN, " ;
							strSQL = strSQL + "DEDUCTEE_CODE) " ;
							strSQL = strSQL + "VALUES " ;
							strSQL = strSQL + "('" + cmnService.J_ReplaceQuote(txtDeducteeName.Text.Trim()) + "', " ;
							strSQL = strSQL + "'" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text) + "', " ;
							strSQL = strSQL + "'" + cmnService.J_ReplaceQuote(cmbDeducteeCode.Text.Trim().Substring(0,2)) + "')";

							if (!(dmlService.J_ExecSql((strSQL)))) {
								dmlService.J_Rollback();
								return;
							}
							// As in add mode, the new master row's key is the highest DEDUCTEE_ID
							// in the table.
							lngDeducteeID = dmlService.J_ReturnMaxValue("MST_DEDUCTEE", "DEDUCTEE_ID");

						} else {
							// For an existing deductee, only DEDUCTEE_CODE is refreshed from the
							// combo's first two characters. Name and PAN were the lookup keys and
							// stay as they are.
							strSQL = "UPDATE MST_DEDUCTEE " ;
							strSQL = strSQL + " SET    DEDUCTEE_CODE = '" + cmnService.J_ReplaceQuote(cmbDeducteeCode.Text.Trim().Substring(0,2)) + "' " ;
							strSQL = strSQL + " WHERE  DEDUCTEE_ID   = " + lngDeducteeID + "";
							if (!(dmlService.J_ExecSql(strSQL))) {
								return;
							}
						}

						if (chkCashBookEntry.Checked)
							Temp_CashBookEntry = 1;
						// Rewrites the detail row in lngDeducteeDetailID. CHALLAN_ID,
						// BASIC_INFO_ID and SL_NO are left unchanged, while PARTY_ID may now point
						// at a different deductee found or created above.
						strSQL = "UPDATE TRN_DEDUCTEE_DETAILS SET " ;
						strSQL = strSQL + "             PARTY_ID             =  " + lngDeducteeID + "";
						strSQL = strSQL + ",            PAYMENT_DATE         =  " + cmnService.J_DateOperator() + "" + dtService.J_ConvertMMddyyyy(mskDeducteeDate)+ ""  + cmnService.J_DateOperator() +"";
						strSQL = strSQL + ",            DEDUCTED_DATE        =  " + Temp_pdtDeductedDate + "";
						strSQL = strSQL + ",            PAYMENT_AMOUNT       =  " + cmnService.J_ReturnDoubleValue(txtDeducteeAmountOfPayment.Text) + "";
						strSQL = strSQL + ",            RATE                 =  " + cmnService.J_ReturnDoubleValue(txtDeducteeRate.Text) + "";
						strSQL = strSQL + ",            TAX_AMOUNT           =  " + cmnService.J_ReturnDoubleValue(txtDeducteeIncometax.Text) + "";
						strSQL = strSQL + ",            SURCHARGE_AMOUNT     =  " + cmnService.J_ReturnDoubleValue(txtDeducteeSurcharge.Text) + "";
						strSQL = strSQL + ",            CESS_AMOUNT          =  " + cmnService.J_ReturnDoubleValue(txtDeducteeCess.Text) + "";
						strSQL = strSQL + ",            TOTAL_AMOUNT         =  " + cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) + "";
						strSQL = strSQL + ",            TAX_DEPOSITED_AMOUNT =  " + cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text) + " " ;
						strSQL = strSQL + ",            NON_DEDUCTION_FLAG   = '" + cmnService.J_ReplaceQuote(Temp_pstrNonDeductionFlag) + "'" ;
						strSQL = strSQL + ",            CASH_BOOK_ENTRY      =  " + Temp_CashBookEntry + "" ;
						strSQL = strSQL + "      WHERE  DEDUCTEE_DETAIL_ID   =  " + lngDeducteeDetailID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							cmbSection.Select();
							return;
						}

						//' Update Challan with Income Tax
						strSQL = "UPDATE TRN_CHALLAN SET " ;
						// Same new-minus-old adjustment as in add mode. If the old surcharge box
						// holds 20 and the new one 15, CTRL_SURCHARGE drops by 5.
						strSQL = strSQL + "             CTRL_TDS = CTRL_TDS + " + cmnService.J_ReturnDoubleValue(txtDeducteeIncometax.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeIncometax.Text) + " " ;
						strSQL = strSQL + "      WHERE  CHALLAN_ID   = " + lngChallanID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							cmbSection.Select();
							return;
						}
						//' Update Challan with Surcharge
						strSQL = "UPDATE TRN_CHALLAN SET " ;
						strSQL = strSQL + "             CTRL_SURCHARGE = CTRL_SURCHARGE + " + cmnService.J_ReturnDoubleValue(txtDeducteeSurcharge.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeSurcharge.Text) + " " ;
						strSQL = strSQL + "      WHERE  CHALLAN_ID   = " + lngChallanID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							cmbSection.Select();
							return;
						}
						//' Update Challan with Education Cess
						strSQL = "UPDATE TRN_CHALLAN SET " ;
						strSQL = strSQL + "             CTRL_EDU_CESS = CTRL_EDU_CESS + " + cmnService.J_ReturnDoubleValue(txtDeducteeCess.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeCess.Text) + " " ;
						strSQL = strSQL + "      WHERE  CHALLAN_ID   = " + lngChallanID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							cmbSection.Select();
							return;
						}

						//' Update Challan with Total Tax
						strSQL = "UPDATE TRN_CHALLAN SET " ;
						strSQL = strSQL + "             CTRL_TOT = CTRL_TOT + " + cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeTotal.Text) + " " ;
						strSQL = strSQL + "      WHERE  CHALLAN_ID   = " + lngChallanID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							cmbSection.Select();
							return;
						}

						//' Update Challan with Tax Deposited
						strSQL = "UPDATE TRN_CHALLAN SET " ;
						strSQL = strSQL + "             CTRL_TOT_TAX = CTRL_TOT_TAX + " + cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeTaxDeposited.Text) + " " ;
						strSQL = strSQL + "      WHERE  CHALLAN_ID = " + lngChallanID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							cmbSection.Select();
							return;
						}
						TdsMan.T_UpdateLastWorked(Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)));



						dmlService.J_Commit();

						cmnService.J_PanelMessage(Classes.J_PanelIndex.e00_DisplayText, "  Data Saved");

						//' This clears control and sets to Add mode
						ClearControls();
						// The reset to Add Mode mirrors the challan edit path, but it also hides
						// the deducted-date mask, its label and its format label.
						lblMode.Text = "Add Mode";
						lblMode.ForeColor = System.Drawing.Color.GreenYellow;

						BtnEdit.Enabled = true;
						BtnEdit.BackColor = System.Drawing.Color.Lavender;

						BtnDelete.Enabled = true;
						BtnDelete.BackColor = System.Drawing.Color.Lavender;

						BtnSearch.Enabled = true;
						BtnSearch.BackColor = System.Drawing.Color.Lavender;

						BtnRefresh.Enabled = true;
						BtnRefresh.BackColor = System.Drawing.Color.Lavender;
						lblDeductedDate.Visible = false;
						mskDeductedDate.Visible = false;
						lblDeductedDateFormat.Visible = false;

						BackgroundColorChangeDeductee(lblMode.Text);

						//' Set the default Deductee srl NO
						txtDeducteeSrlNo.Text =Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID + "") + 1);

						//' The following lines are added here to display the sum of
						//' TaxDeposited Amount for the current Challan
						txtViewDeducteeTotalTaxDeposited.Text = "0.00";
						// Shows the challan's CTRL_TOT_TAX to two decimals after the five
						// adjustments.
						txtViewDeducteeTotalTaxDeposited.Text = String.Format("{0:0.00}", Convert.ToDouble(dmlService.J_ExecSqlReturnScalar("SELECT SUM(CTRL_TOT_TAX) AS CTRL_TOT_TAX FROM TRN_CHALLAN WHERE CHALLAN_ID = " + lngChallanID + "")));

						LoadDeducteeGrid(lngChallanID);
						//Set focus on the Last Record
						dmlService.J_setGridPosition(ref  dgcViewDeductee, dsetGridClone, "DEDUCTEE_DETAIL_ID", lngDeducteeDetailID);

						txtDeducteeName.Select();
					}

					break;
					case "Delete Mode":

					// Deleting a challan removes its deductee details first and calls
					// T_UpdateSrlNo with the challan's serial. Only then does it delete the
					// challan row itself.
					if (lblSearchMode.Text == "Challan Details") {
						//' Challan Form
						Temp_pstrMessage = "";
						// A non-positive lngChallanID means nothing is selected. The mode resets
						// and no transaction is opened.
						if (lngChallanID <= 0) {
							cmnService.J_UserMessage("No Challan Selected ");
							lblMode.Text = "Add Mode";
							cmbSection.Select();
							return;
						} else {
							//' Make Confirmation the no. of Deductee Records
							strSQL = "SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = " + lngChallanID + "";
							// The child count sets the confirmation text. For example, 3 rows
							// gives a warning that the 3 deductee records go too, while 0 gives a
							// plain "Proceed Deletion?".
							Temp_plngNoOfDeducteeRecords = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar((strSQL))));
							if (Temp_plngNoOfDeducteeRecords > 0) {
								Temp_pstrMessage = "The Challan selected contains [" + Temp_plngNoOfDeducteeRecords + "]  nos. Deductee Detail records." + "Please note that if this Challan is deleted all the corresponding Deductee Detail records " + "will also be deleted." + "Proceed Deletion?";
							} else {
								Temp_pstrMessage = "Proceed Deletion?";
							}
						}

						// Declining only resets the mode label, because no transaction has been
						// started yet.
						if (cmnService.J_UserMessage(Temp_pstrMessage, MessageBoxButtons.YesNo) == DialogResult.No) {
							lblMode.Text = "Add Mode";
							return;
						}

						dmlService.J_BeginTransaction();

						//' Delete the Deductee details first
						if (Temp_plngNoOfDeducteeRecords > 0) {
							// Child rows are removed before the parent row, and only when the
							// count above was positive.
							strSQL = "DELETE FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID =  " + lngChallanID + "";
							if (!(dmlService.J_ExecSql(strSQL))) {
								lblMode.Text = "Add Mode";
								return;
							}
						}

						//' Update the srl no of the Challans
						//' Resetting Challan srl no before deleting it
						//' Passing the SL_NO as the required parameter for the function T_UpdateSrlNo()

						if (!TdsMan.T_UpdateSrlNo((dmlService.J_pCommand), cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SL_NO FROM TRN_CHALLAN WHERE  CHALLAN_ID = " + lngChallanID + ""))), lngBasicInfoID, TDSMAN.Classes.Updt_SrlNo.ChlnSrlNo))
							return;

						// Just before this, T_UpdateSrlNo receives the challan's SL_NO (read while
						// the row still exists), the BasicInfo id and ChlnSrlNo, so the serial
						// must be read before this DELETE. A false result ends the method.
						strSQL = "DELETE FROM TRN_CHALLAN WHERE CHALLAN_ID = " + lngChallanID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							lblMode.Text = "Add Mode";
							return;
						}

						dmlService.J_Commit();

						cmnService.J_PanelMessage(Classes.J_PanelIndex.e00_DisplayText, "  Data deleted");

						//' Refilling values in the Challan grid
						strSQL = strQuery + "ORDER BY " + strOrderBy;
						//' Clearing grdTransaction dataset
						if ((dsetGridClone != null)) dsetGridClone.Clear();
						// After commit, the challan grid is rebuilt from strQuery plus ORDER BY
						// strOrderBy. The old dataset is cleared first, and a null result ends the
						// method.
						dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, strSQL, strMatrix);
						if ((dsetGridClone == null))
							return;

						// The selection moves to the highest remaining CHALLAN_ID under this
						// BasicInfo. A result of 0 means no challans are left, so the
						// deductee-entry button is disabled and greyed.
						lngChallanID = dmlService.J_ReturnMaxValue((dmlService.J_pCommand), "TRN_CHALLAN", "CHALLAN_ID", "BASIC_INFO_ID = " + lngBasicInfoID);

						if (lngChallanID == 0) {
							btnChallanDeducteeEntry.Enabled = false;
							btnChallanDeducteeEntry.BackColor = System.Drawing.Color.LightGray;
						}

						dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID);

						lblMode.Text = "Add Mode";

						// The next challan serial is the highest remaining SL_NO under this
						// BasicInfo plus one.
						txtChallanSrlNo.Text =Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "") + 1);

					} else if (lblSearchMode.Text == "Deductee Details") {
						// Deleting a deductee detail subtracts its stored amounts from the
						// challan's totals, then calls T_UpdateSrlNo, and only then removes the
						// row.
						if (cmnService.J_UserMessage("Proceed Deletion?", MessageBoxButtons.YesNo) == DialogResult.No) {
							lblMode.Text = "Add Mode";
							return;
						}
						dmlService.J_BeginTransaction();
						//  Subtract the Deductee Amts from the Challans Amt Fields

						Temp_pstrOldValue = cmnService.J_ReturnDoubleValue((Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT TAX_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeDetailID + ""))));
						// Each amount is read from the stored detail row, not from the form, so
						// the challan loses exactly what the row holds. For example, TAX_AMOUNT
						// 150 against CTRL_TDS 900 leaves CTRL_TDS at 750. The same
						// read-then-subtract step repeats for surcharge, cess, total and tax
						// deposited.
						strSQL = "UPDATE TRN_CHALLAN SET " ;
						strSQL = strSQL + "             CTRL_TDS = CTRL_TDS - " + Temp_pstrOldValue + "" ;
						strSQL = strSQL + "      WHERE  CHALLAN_ID   = " + lngChallanID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							txtDeducteeName.Select();
							return;
						}
						Temp_pstrOldValue = cmnService.J_ReturnDoubleValue((Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SURCHARGE_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeDetailID + ""))));
						strSQL = "UPDATE TRN_CHALLAN SET " ;
						strSQL = strSQL + "             CTRL_SURCHARGE = CTRL_SURCHARGE - " + Temp_pstrOldValue + "" ;
						strSQL = strSQL + "      WHERE  CHALLAN_ID   = " + lngChallanID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							txtDeducteeName.Select();
							return;
						}
						Temp_pstrOldValue = cmnService.J_ReturnDoubleValue((Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CESS_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeDetailID + ""))));
						strSQL = "UPDATE TRN_CHALLAN SET " ;
						strSQL = strSQL + "             CTRL_EDU_CESS = CTRL_EDU_CESS - " + Temp_pstrOldValue + "" ;
						strSQL = strSQL + "      WHERE  CHALLAN_ID   = " + lngChallanID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							txtDeducteeName.Select();
							return;
						}
						Temp_pstrOldValue = cmnService.J_ReturnDoubleValue((Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT TOTAL_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeDetailID + ""))));
						strSQL = "UPDATE TRN_CHALLAN SET " ;
						strSQL = strSQL + "             CTRL_TOT = CTRL_TOT - " + Temp_pstrOldValue + "" ;
						strSQL = strSQL + "      WHERE  CHALLAN_ID   = " + lngChallanID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							txtDeducteeName.Select();
							return;
						}
						Temp_pstrOldValue = cmnService.J_ReturnDoubleValue((Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT TAX_DEPOSITED_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeDetailID + ""))));
						strSQL = "UPDATE TRN_CHALLAN SET " ;
						strSQL = strSQL + "             CTRL_TOT_TAX = CTRL_TOT_TAX - " + Temp_pstrOldValue + "" ;
						strSQL = strSQL + "      WHERE  CHALLAN_ID = " + lngChallanID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							txtDeducteeName.Select();
							return;
						}

						//' Update the srl no of the Deductee
						//' Resetting Deductee srl no before deleting it
						//' Passing the SL_NO as the required parameter for the function T_UpdateSrlNo()
						if (!TdsMan.T_UpdateSrlNo((dmlService.J_pCommand), cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SL_NO FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID = " + lngDeducteeDetailID + ""))), lngChallanID, TDSMAN.Classes.Updt_SrlNo.DeducteeSrlNo))
							return;

						// T_UpdateSrlNo above gets the detail's SL_NO (read while the row exists),
						// lngChallanID and DeducteeSrlNo. This DELETE runs only if that call
						// returns true.
						strSQL = "DELETE FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeDetailID + "";
						if (!(dmlService.J_ExecSql(strSQL))) {
							lblMode.Text = "Add Mode";
							return;
						}

						dmlService.J_Commit();

						cmnService.J_PanelMessage(Classes.J_PanelIndex.e00_DisplayText, "  Data deleted");

						//' Refilling values in the Deductee grid
						strSQL = strQuery + "ORDER BY " + strOrderBy;
						//' Clearing grdTransaction dataset
						if ((dsetGridClone != null)) dsetGridClone.Clear();
						// Rebuilds the deductee grid from strQuery and strOrderBy after commit; a
						// null dataset ends the method.
						dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewDeductee, strSQL, strMatrix);
						if ((dsetGridClone == null))
							return;
						// The grid position moves to the highest DEDUCTEE_DETAIL_ID under the
						// whole BasicInfo, not only this challan.
						lngDeducteeDetailID = dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "DEDUCTEE_DETAIL_ID", "BASIC_INFO_ID = " + lngBasicInfoID);
						dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, "DEDUCTEE_DETAIL_ID", lngDeducteeDetailID);

						lblMode.Text = "Add Mode";

						// The next deductee serial is the highest remaining SL_NO in this challan
						// plus one, so a remaining maximum of 4 gives 5.
						txtDeducteeSrlNo.Text =Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID + "") + 1);

						//' The following lines are added here to display the sum of
						//' TaxDeposited Amount for the current Challan
						txtViewDeducteeTotalTaxDeposited.Text = String.Format("{0:0.00}", Convert.ToDouble(dmlService.J_ExecSqlReturnScalar("SELECT SUM(CTRL_TOT_TAX) AS CTRL_TOT_TAX FROM TRN_CHALLAN WHERE CHALLAN_ID = " + lngChallanID + "")));
					}

					break;
				}

			} catch (Exception exc) {
				// Rollback undoes whatever the open transaction holds, and then the exception text
				// is shown to the user.
				dmlService.J_Rollback();
				cmnService.J_UserMessage(exc.Message);
			}

		}
	}
}
