/*
 * Refreshes the summary and status controls of the regular-return form from challan and deductee
 * rows keyed by BASIC_INFO_ID. It also recolours the challan and deductee entry fields for add or
 * edit mode, switches the challan layout by financial year, deletes generated output files and
 * fills in the deductee rate. The summary methods read counts and sums through dmlService. They
 * write them into text controls, and cmnService parses that text back into numbers to decide which
 * buttons to show or enable. Those later checks read the control text written just above them, so
 * the queries must run first.
 */
using System;
using System.CodeDom;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Web.UI;
using System.Windows.Forms;
using DGControl;
using ZALVINOR;
using Microsoft.VisualBasic.Compatibility.VB6;
using TDSMAN;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using Keys = OpenQA.Selenium.Keys;
using System.Diagnostics.PerformanceData;
using System.Data.OracleClient;
using MailKit;
using System.Timers;
using Newtonsoft.Json;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Management;
using iTextSharp.text.pdf;
using iTextSharp.text;
using Microsoft.Win32;

namespace TDSMAN.FormTrn
{
	public partial class TrnRegularReturn : TDSMAN.FormGen.GenForm
	{
		/// <summary>
		/// Fills the return-level summary for one return; an ID of 0 stands for no return selected.
		/// </summary>
		private void ControlSummaryBasicInfo(long BasicInfoID)
		{
			// With no return, every summary control is hidden and Cancel is disabled and greyed,
			// without running any query.
			if (BasicInfoID == 0L)
			{
				ControlSummaryVisible(false, false, false, false, false, false, false);
				BtnCancel.Enabled = false;
				BtnCancel.BackColor = System.Drawing.Color.LightGray;
			}
			else
			{
				ControlSummaryVisible(true, true, true, true, true, true, false);
				// These zero defaults are always overwritten below. COUNT always returns a row,
				// and an empty SUM is mapped back to "0".
				txtTotalChallanRecords.Text = "0";
				txtTotalDeducteeRecords.Text = "0";
				txtTotalChallanAmount.Text = "0.00";
				txtTotalDeducteeTDS.Text = "0.00";
				txtAmountPaid.Text = "0.00";
				
				txtTotalChallanRecords.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(CHALLAN_ID) AS COUNT_CHALLAN_ID FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + BasicInfoID));
				// Only deductee rows tagged to a challan (CHALLAN_ID > 0) count here, and the same
				// filter applies to the TDS and payment sums below.
				txtTotalDeducteeRecords.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + BasicInfoID + " AND CHALLAN_ID > 0"));
				// SUM returns NULL when no row matches, and Convert.ToString turns null or DBNull
				// into "", which the ternary replaces with "0". Any non-empty result runs the same
				// query a second time. Example: a sum of 1234.5 is shown as "1234.50".
				txtTotalChallanAmount.Text = String.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(TOT_TAX) AS SUM_TOT_TAX FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + BasicInfoID)) == "" ? "0" : Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(TOT_TAX) AS SUM_TOT_TAX FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + BasicInfoID))));
				txtTotalDeducteeTDS.Text = String.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(TOTAL_AMOUNT) AS SUM_TOTAL_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + BasicInfoID + " AND CHALLAN_ID > 0")) == "" ? "0" : Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(TOTAL_AMOUNT) AS SUM_TOTAL_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + BasicInfoID + " AND CHALLAN_ID > 0"))));
				txtAmountPaid.Text = String.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(PAYMENT_AMOUNT) AS PAYMENT_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + BasicInfoID + " AND CHALLAN_ID > 0")) == "" ? "0" : Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(PAYMENT_AMOUNT) AS PAYMENT_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + BasicInfoID + " AND CHALLAN_ID > 0"))));
				
				// PAN verification is offered when there are tagged deductee rows or when the net
				// taxable income label holds a positive value.
				if (cmnService.J_ReturnDoubleValue(txtTotalDeducteeRecords.Text) > 0 || cmnService.J_ReturnDoubleValue(lblNetTaxableIncome.Text) > 0)
				{
					btnBulkPANVerification.Visible = true;
				}
				else
				{
					btnBulkPANVerification.Visible = false;
				}
				
				// Cancel is enabled only when at least one challan exists and the challan count
				// box is visible; Lavender marks it active and LightGray marks it inactive.
				if (Convert.ToDouble(txtTotalChallanRecords.Text) > 0 && txtTotalChallanRecords.Visible == true)
				{
					BtnCancel.Enabled = true;
					BtnCancel.BackColor = System.Drawing.Color.Lavender;
				}
				else
				{
					BtnCancel.Enabled = false;
					BtnCancel.BackColor = System.Drawing.Color.LightGray;
				}
				
				// The challan count is parsed again, this time as Int64, to decide whether challan
				// verification is offered.
				if (cmnService.J_ReturnInt64Value(Convert.ToString(txtTotalChallanRecords.Text)) > 0)
					btnVerifyChallan.Visible = true;
				else
					btnVerifyChallan.Visible = false;
				
			}
		}
		
		
		private void ControlSummaryChallan(long ChallanID)
		{
			
			
		}
		
		
		/// <summary>
		/// Counts all deductee rows for the return, then splits them into tagged (CHALLAN_ID &gt;
		/// 0) and untagged (CHALLAN_ID = 0). A row with a NULL or negative CHALLAN_ID is counted
		/// only in the total.
		/// </summary>
		private void ControlSummaryBasicInfoOrphan(long BasicInfoID)
		{
			// With no return selected, the counts read 0, PAN verification is disabled and the
			// warning colours go back to their neutral Blue and Black.
			if (BasicInfoID == 0L)
			{
				btnVerifyPANOrphan.Enabled = false;
				btnVerifyPANOrphan.BackColor = System.Drawing.Color.LightGray;
				lblTotalDeducteeRecords.Text = "0";
				lblTotalDeducteeTagged.Text = "0";
				lblTotalDeducteeUntagged.Text = "0";
				
				lblWarningMessageOrphan.ForeColor = System.Drawing.Color.Blue;
				lblTotalDeducteeUntagged.ForeColor = System.Drawing.Color.Black;
			}
			else
			{
				lblTotalDeducteeRecords.Text = "0";
				lblTotalDeducteeTagged.Text = "0";
				lblTotalDeducteeUntagged.Text = "0";
				lblTotalDeducteeRecords.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + BasicInfoID));
				lblTotalDeducteeTagged.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID > 0 AND BASIC_INFO_ID = " + BasicInfoID));
				lblTotalDeducteeUntagged.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = 0 AND BASIC_INFO_ID = " + BasicInfoID));
				// PAN verification needs at least one deductee row, tagged or not.
				if (cmnService.J_ReturnDoubleValue(lblTotalDeducteeRecords.Text) > 0)
				{
					btnVerifyPANOrphan.Enabled = true;
					btnVerifyPANOrphan.BackColor = System.Drawing.Color.Lavender;
				}
				else
				{
					btnVerifyPANOrphan.Enabled = false;
					btnVerifyPANOrphan.BackColor = System.Drawing.Color.LightGray;
				}
				
				// Any untagged deductee turns both the warning message and the untagged count red,
				// and none puts them back to Blue and Black.
				if (cmnService.J_ReturnDoubleValue(lblTotalDeducteeUntagged.Text) > 0)
				{
					lblWarningMessageOrphan.ForeColor = System.Drawing.Color.Red;
					lblTotalDeducteeUntagged.ForeColor = System.Drawing.Color.Red;

                }
				else
				{
					lblWarningMessageOrphan.ForeColor = System.Drawing.Color.Blue;
					lblTotalDeducteeUntagged.ForeColor = System.Drawing.Color.Black;
				}
			}
		}
		
		
		/// <summary>
		/// Each flag drives exactly one control in order: caption, receipt number, caption, token
		/// number, caption, filing date.
		/// </summary>
		private void ReturnFilingStatusVisible(bool bVisible0, bool bVisible1, bool bVisible2, bool bVisible3, bool bVisible4, bool bVisible5)
		{
			label46.Visible = bVisible0;
			txtReceiptNo.Visible = bVisible1;
			label45.Visible = bVisible2;
			txtTokenNo.Visible = bVisible3;
			label36.Visible = bVisible4;
			txtDateofFiling.Visible = bVisible5;
		}
		
		
		/// <summary>
		/// The mode is matched case-insensitively through ToUpper. Any string other than "ADD MODE"
		/// or "EDIT MODE" leaves every colour unchanged.
		/// </summary>
		private void BackgroundColorChangeChallan(string Mode)
		{
			if (Mode.ToUpper() == "ADD MODE")
			{
				cmbSection.BackColor = System.Drawing.Color.White;
				mskDateOfPayment.BackColor = System.Drawing.Color.White;
				txtBSRCode.BackColor = System.Drawing.Color.White;
				txtChallanNo.BackColor = System.Drawing.Color.White;

				// The transfer voucher box is recoloured only while enabled, so a disabled box
				// keeps whatever colour it had.
				if (txtTransferVoucherNo.Enabled)
					txtTransferVoucherNo.BackColor = System.Drawing.Color.White;

				txtChequeNo.BackColor = System.Drawing.Color.White;
				txtTDS.BackColor = System.Drawing.Color.White;
				txtSurcharge.BackColor = System.Drawing.Color.White;
				txtEducationCess.BackColor = System.Drawing.Color.White;
				txtInterests.BackColor = System.Drawing.Color.White;
				txtOthers.BackColor = System.Drawing.Color.White;
				txtInterestAllocated.BackColor = System.Drawing.Color.White;
				txtOthersAllocated.BackColor = System.Drawing.Color.White;
				txtRemarks.BackColor = System.Drawing.Color.White;
				cmbMinorHead.BackColor = System.Drawing.Color.White;
				txtFee.BackColor = System.Drawing.Color.White;
			}
			else if (Mode.ToUpper() == "EDIT MODE")
			{
				cmbSection.BackColor = System.Drawing.Color.Honeydew;
				mskDateOfPayment.BackColor = System.Drawing.Color.Honeydew;
				txtBSRCode.BackColor = System.Drawing.Color.Honeydew;
				txtChallanNo.BackColor = System.Drawing.Color.Honeydew;

				if (txtTransferVoucherNo.Enabled)
					txtTransferVoucherNo.BackColor = System.Drawing.Color.Honeydew;

				// In edit mode the cheque box is also recoloured only while enabled, while add
				// mode recolours it unconditionally.
				if (txtChequeNo.Enabled)
					txtChequeNo.BackColor = System.Drawing.Color.Honeydew;

				txtTDS.BackColor = System.Drawing.Color.Honeydew;
				txtSurcharge.BackColor = System.Drawing.Color.Honeydew;
				txtEducationCess.BackColor = System.Drawing.Color.Honeydew;
				txtInterests.BackColor = System.Drawing.Color.Honeydew;
				txtOthers.BackColor = System.Drawing.Color.Honeydew;
				txtInterestAllocated.BackColor = System.Drawing.Color.Honeydew;
				txtOthersAllocated.BackColor = System.Drawing.Color.Honeydew;
				txtRemarks.BackColor = System.Drawing.Color.Honeydew;
				cmbMinorHead.BackColor = System.Drawing.Color.Honeydew;
				txtFee.BackColor = System.Drawing.Color.Honeydew;
			}
		}

		
		/// <summary>
		/// Uses the same White for add and Honeydew for edit scheme, but here every deductee field
		/// is recoloured unconditionally.
		/// </summary>
		private void BackgroundColorChangeDeductee(string Mode)
		{
			if (Mode.ToUpper() == "ADD MODE")
			{
				txtDeducteeName.BackColor = System.Drawing.Color.White;
				txtDeducteePAN.BackColor = System.Drawing.Color.White;
				txtEmpRefNo.BackColor = System.Drawing.Color.White;
				cmbDeducteeCode.BackColor = System.Drawing.Color.White;
				mskDeducteeDate.BackColor = System.Drawing.Color.White;
				txtDeducteeAmountOfPayment.BackColor = System.Drawing.Color.White;
				txtDeducteeRate.BackColor = System.Drawing.Color.White;
				txtDeducteeIncometax.BackColor = System.Drawing.Color.White;
				txtDeducteeSurcharge.BackColor = System.Drawing.Color.White;
				txtDeducteeCess.BackColor = System.Drawing.Color.White;
				txtDeducteeTaxDeposited.BackColor = System.Drawing.Color.White;
				cmbDDSection.BackColor = System.Drawing.Color.White;
				txtCertificateNo.BackColor = System.Drawing.Color.White;
				cmbRemarks.BackColor = System.Drawing.Color.White;
				txtTotalValueOfPurchase.BackColor = System.Drawing.Color.White;
				cmbTDSRate.BackColor = System.Drawing.Color.White;
				cmbRemittance.BackColor = System.Drawing.Color.White;
				txtUniqueAckn.BackColor = System.Drawing.Color.White;
				cmbCountry.BackColor = System.Drawing.Color.White;
				cmbGrossingUpIndicator.BackColor = System.Drawing.Color.White;
				txtRefernceNo.BackColor = System.Drawing.Color.White;
			}
			else if (Mode.ToUpper() == "EDIT MODE")
			{
				txtDeducteeName.BackColor = System.Drawing.Color.Honeydew;
				txtDeducteePAN.BackColor = System.Drawing.Color.Honeydew;
				txtEmpRefNo.BackColor = System.Drawing.Color.Honeydew;
				cmbDeducteeCode.BackColor = System.Drawing.Color.Honeydew;
				mskDeducteeDate.BackColor = System.Drawing.Color.Honeydew;
				txtDeducteeAmountOfPayment.BackColor = System.Drawing.Color.Honeydew;
				txtDeducteeRate.BackColor = System.Drawing.Color.Honeydew;
				txtDeducteeIncometax.BackColor = System.Drawing.Color.Honeydew;
				txtDeducteeSurcharge.BackColor = System.Drawing.Color.Honeydew;
				txtDeducteeCess.BackColor = System.Drawing.Color.Honeydew;
				txtDeducteeTaxDeposited.BackColor = System.Drawing.Color.Honeydew;
				cmbDDSection.BackColor = System.Drawing.Color.Honeydew;
				txtCertificateNo.BackColor = System.Drawing.Color.Honeydew;
				cmbRemarks.BackColor = System.Drawing.Color.Honeydew;
				txtTotalValueOfPurchase.BackColor = System.Drawing.Color.Honeydew;
				cmbTDSRate.BackColor = System.Drawing.Color.Honeydew;
				cmbRemittance.BackColor = System.Drawing.Color.Honeydew;
				txtUniqueAckn.BackColor = System.Drawing.Color.Honeydew;
				cmbCountry.BackColor = System.Drawing.Color.Honeydew;
				cmbGrossingUpIndicator.BackColor = System.Drawing.Color.Honeydew;
				txtRefernceNo.BackColor = System.Drawing.Color.Honeydew;
			}
		}
		
		
		/// <summary>
		/// Deletes the generated output files of the most recent file-generation run for this
		/// return, plus the 27A PDF for the current form values.
		/// </summary>
		private void CleanOutputFolder(long BasicInfoId)
		{
			try
			{
				// The base path is the output folder plus the first seven characters of the input
				// file name, taken from the newest log row (highest FG_LOG_ID). Rows with a
				// single-space output path are skipped. Example: folder C:\Out with input name
				// ABCDEFG1.txt gives C:\Out\ABCDEFG, and ".fvu" is then appended to form
				// C:\Out\ABCDEFG.fvu.
				strSQL = "SELECT OUTPUT_FILE_PATH + '\\' + LEFT(INPUT_FILE_NAME,7) AS FILE_PATH FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = " + BasicInfoId + "  AND OUTPUT_FILE_PATH <> ' ' ORDER BY  FG_LOG_ID DESC";
				string fileToDelete = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL));
				// A missing log row yields null or "", and then nothing at all is deleted,
				// including the 27A PDF.
				if ((fileToDelete ?? "") != "")
				{
					// Each suffix is checked and deleted independently, so any file that is
					// already absent is simply passed over.
					if (File.Exists(fileToDelete + "_Electronic_Statement_Warning_File.html"))
						File.Delete(fileToDelete + "_Electronic_Statement_Warning_File.html");
					if (File.Exists(fileToDelete + "err.html"))
						File.Delete(fileToDelete + "err.html");
					if (File.Exists(fileToDelete + "_BH.html"))
						File.Delete(fileToDelete + "_BH.html");
					if (File.Exists(fileToDelete + "_CD.html"))
						File.Delete(fileToDelete + "_CD.html");
					if (File.Exists(fileToDelete + "_PAN_Statistics.html"))
						File.Delete(fileToDelete + "_PAN_Statistics.html");
					if (File.Exists(fileToDelete + ".html"))
						File.Delete(fileToDelete + ".html");
					if (File.Exists(fileToDelete + ".err"))
						File.Delete(fileToDelete + ".err");
					if (File.Exists(fileToDelete + ".fvu"))
						File.Delete(fileToDelete + ".fvu");
					if (File.Exists(fileToDelete + ".fvu.log"))
						File.Delete(fileToDelete + ".fvu.log");
					
					// The PDF path is rebuilt from the form's current TAN, form, quarter and year
					// fields, not from the log row.
					string genForm27APath = ReturnGeneratedForm27APath();
					if (File.Exists(genForm27APath))
					{
						// The PDF is deleted only when TdsMan reports it as neither open nor
						// read-only.
						if (!TdsMan.T_isFileOpenOrReadOnly(ref genForm27APath))
							File.Delete(genForm27APath);
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		
		/// <summary>
		/// Lays out the challan panel by the selected financial year's item data. A value of 8 or
		/// less shows the cheque and section inputs. A higher value hides them, shows the minor
		/// head unless book entry is checked, and shrinks the top panel.
		/// </summary>
		private void LoadChallanFormComponents()
		{
			if (Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) <= 8)
			{
				lblMinor.Visible = false;
				cmbMinorHead.Visible = false;
				lblCheque.Visible = true;
				txtChequeNo.Visible = true;
				lblSectionCaption.Visible = true;
				cmbSection.Visible = true;
				lblSectionDisplay.Visible = false;
				cmbSection.Select();
			}
			else
			{
				if (chkBookEntry.Checked == false)
				{
					lblMinor.Visible = true;
					cmbMinorHead.Visible = true;
				}
				lblCheque.Visible = false;
				txtChequeNo.Visible = false;
				lblSectionCaption.Visible = false;
				cmbSection.Visible = false;
				lblSectionDisplay.Visible = false;
				// With the section row hidden, the top panel shrinks to 28 pixels and the bottom
				// panel moves up to sit right under it.
				pnlTop.Height = 28;
				pnlBottom.Location = new System.Drawing.Point(1, 28);
				// Focus goes to the first visible input of each layout: the section combo in the
				// older layout and the payment date here.
				mskDateOfPayment.Select();
			}
		}
		
		
		/// <summary>
		/// Builds the 27A PDF path as
		/// "27A_&lt;TAN&gt;_&lt;form&gt;_&lt;quarter&gt;_&lt;year&gt;.pdf" inside the output
		/// folder, with hyphens removed from the year text. Example: TAN AB, form 26Q and quarter
		/// Q1 give 27A_AB_26Q_Q1_ followed by the year digits and ".pdf".
		/// </summary>
		private string ReturnGeneratedForm27APath()
		{
			string strFilename = "27A_" + txtTAN.Text + "_" + strFormNo + "_" + cmbQuarter.Text + "_" + cmbFinancialYear.Text.Replace("-", "") + ".pdf";
			return Path.Combine(txtOutputFolder.Text, strFilename);
		}
		
		
		/// <summary>
		/// Sets the deductee rate from the non-salary rate lookup. It does nothing when PAN help is
		/// off, when a certificate number is entered or when the rate display setting is off.
		/// </summary>
		private void ShowRate()
		{
			if (blnShowPANHelp == false)
				return;
			
			if ((txtCertificateNo.Text ?? "") != "")
				return;
			
			if (TDSMAN.Classes.TDSMAN.T_ShowNonSalaryTDSRate == true)
			{
				int intSectionId = 0;
				// From financial-year item data 6 upward, the section comes from the deductee's
				// own section combo. Earlier years use the section id held in the challan-details
				// label, or 0 if that label is empty.
				if (Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) >= 6)
				{
					intSectionId = Convert.ToInt32(Support.GetItemData(cmbDDSection, cmbDDSection.SelectedIndex));
				}
				else
				{
					if (lblViewChallanDetailsSectionId.Text != "")
						intSectionId = Convert.ToInt32(lblViewChallanDetailsSectionId.Text);
				}
				int intEntityTypeKey = 0, intHigherRate = 0;
				// Clears any earlier higher-rate flag first, so a flag from a previous deductee
				// does not stay on the field.
				errComplianceHigherRateFlag.Clear();
				// A positive result means a rate applies. The out values then give the entity type
				// key and whether the higher rate applies.
				if (TdsMan.CalcTDSRateForNonSalary(dmlService.J_pCommand, intSectionId, mskDeducteeDate.Text, txtDeducteePAN.Text, strFormNo, out intEntityTypeKey, out intHigherRate) > 0)
				{
					if (intEntityTypeKey == 1)
					{
						// For entity type key 1, only sections 194NF and 194N-FT are handled. Any
						// other section, or neither radio button checked, leaves the rate text as
						// it was.
						if (cmbDDSection.Text == "194NF")
						{
							// The literal PANNOTAVBL PAN gives 20.0000 in both sections, whatever
							// radio button is selected.
							if (txtDeducteePAN.Text == "PANNOTAVBL")
							{
								txtDeducteeRate.Text = "20.0000";
							}
							else
							{
								if (rbn194N20L1Cr.Checked == true)
								{
									txtDeducteeRate.Text = "2.0000";
								}
								else if (rbn194NGreater1Cr.Checked == true)
								{
									txtDeducteeRate.Text = "5.0000";
								}
							}
						}
						else if (cmbDDSection.Text == "194N-FT")
						{
							if (txtDeducteePAN.Text == "PANNOTAVBL")
							{
								txtDeducteeRate.Text = "20.0000";
							}
							else
							{
								if (rbn194NFT20L3Cr.Checked == true)
								{
									txtDeducteeRate.Text = "2.0000";
								}
								else if (rbn194NFTExcess3Cr.Checked == true)
								{
									txtDeducteeRate.Text = "5.0000";
								}
							}
						}
					}
					else
						txtDeducteeRate.Text = string.Format("{0:0.0000}", TDSMAN.Classes.TDSMAN.T_NonSalaryTDSRate);
					
					// The flag is raised only when the lookup reports a higher rate and the rate
					// in the box is positive. Form 27EQ cites section 206CCA, and every other form
					// cites 206AB.
					if (intHigherRate > 0 && Convert.ToDouble(txtDeducteeRate.Text) > 0)
					{
						if (strFormNo == "27EQ")
							errComplianceHigherRateFlag.SetError(txtDeducteeRate, "Higher Rate - Section 206CCA");
						else
							errComplianceHigherRateFlag.SetError(txtDeducteeRate, "Higher Rate - Section 206AB");
					}
					else
						errComplianceHigherRateFlag.Clear();
				}
				else
					txtDeducteeRate.Text = "0.0000";
			}
		}
	}
}
