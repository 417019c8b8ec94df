/*
 * Loads deductor and challan data from the database into the 26Q form's controls and form-level
 * fields. Each method builds a SQL string with its ids written into it and runs it through
 * dmlService.J_ExecSqlReturnReader. It copies the first returned row into text boxes, combo boxes
 * and fields such as strStateCode or lngChallanID, closes and disposes the reader, and returns
 * true. When no row comes back it shows "Data does not exist", resets lngSearchId or lngChallanID
 * to 0 and returns false. The two challan methods then also reload dgcViewChallan from strQuery,
 * strCheckFields and strOrderBy. Exceptions are shown to the user as their message and give false.
 */
using System;using System.Collections.Generic;using System.Text;using System.Data.OleDb;using System.Drawing;using System.Windows.Forms;using System.IO;using System.Data;using System.Diagnostics;using System.Collections;using System.Globalization;using ICSharpCode.SharpZipLib.Zip;using Microsoft.Office.Interop.Excel;using TDSMAN.Classes;
using Microsoft.VisualBasic.Compatibility;namespace TDSMAN.FormTrn{
	public partial class TrnForm26Q:TDSMAN.FormGen.GenForm	{
		#region ---------- Local User Defined Functions ----------

		#region ---------- LoadBasicDetails() ----------

		/// <summary>
		/// Returns true only when a matching company row was found and copied into the controls. A
		/// BasicInfoId of 0 reads the master company table; any other value reads the per-return
		/// company snapshot table.
		/// </summary>
		bool LoadBasicDetails(long Company, long BasicInfoId)		{			IDataReader idrdBasicDetails = null;			string strTableName = "";
			try
			{
				// For example, Company 5 with BasicInfoId 0 queries MST_COMPANY WHERE COMPANY_ID =
				// 5, while BasicInfoId 12 queries TRN_COMPANY_INFO and adds BASIC_INFO_ID = 12
				// below.
				if ((BasicInfoId == 0))					strTableName = "MST_COMPANY";				else					strTableName = "TRN_COMPANY_INFO";
				// Category, address state and responsible-person state are INNER JOINs, so a
				// company row lacking any of those matches is not returned and ends as "Data does
				// not exist". Deductor state and ministry are LEFT JOINs, so their columns may be
				// null; Convert.ToString turns null into an empty string.
				strSQL = "SELECT " + strTableName + ".COMPANY_ID            AS COMPANY_ID, " + "       " + strTableName + ".COMPANY_NAME          AS COMPANY_NAME, " + "       " + strTableName + ".TAN_NO                AS TAN_NO, " + "       " + strTableName + ".PAN_NO                AS PAN_NO, " + "       " + strTableName + ".BRANCH_DIV            AS BRANCH_DIV, " + "       " + strTableName + ".D_CATEGORY_ID         AS D_CATEGORY_ID, " + "       MST_CATEGORY.CATEGORY_DESCRIPTION                 AS CATEGORY_DESCRIPTION, " + "       MST_CATEGORY.CATEGORY_CODE                        AS CATEGORY_CODE, " + "       " + strTableName + ".FILE_PREFIX           AS FILE_PREFIX, " + "       " + strTableName + ".ADDRESS1              AS ADDRESS1, " + "       " + strTableName + ".ADDRESS2              AS ADDRESS2, " + "       " + strTableName + ".ADDRESS3              AS ADDRESS3, " + "       " + strTableName + ".ADDRESS4              AS ADDRESS4, " + "       " + strTableName + ".ADDRESS5              AS ADDRESS5, " + "       " + strTableName + ".STATE_ID              AS STATE_ID, " + "       MST_STATE.STATE_CODE                              AS STATE_CODE, " + "       MST_STATE.STATE_NAME                              AS STATE_NAME, " + "       " + strTableName + ".PIN_CODE              AS PIN_CODE, " + "       " + strTableName + ".STD                   AS STD, " + "       " + strTableName + ".PHONE                 AS PHONE, " + "       " + strTableName + ".EMAIL                 AS EMAIL, " + "       " + strTableName + ".PERSON_NAME           AS PERSON_NAME, " + "       " + strTableName + ".DESIGNATION           AS DESIGNATION, " + "       " + strTableName + ".FATHER_NAME           AS FATHER_NAME, " + "		" + strTableName + ".P_ADDRESS1            AS P_ADDRESS1, " + "       " + strTableName + ".P_ADDRESS2            AS P_ADDRESS2, " + "       " + strTableName + ".P_ADDRESS3            AS P_ADDRESS3, " + "       " + strTableName + ".P_ADDRESS4            AS P_ADDRESS4, " + "       " + strTableName + ".P_ADDRESS5            AS P_ADDRESS5, " + "       " + strTableName + ".P_STATE_ID            AS P_STATE_ID, " + "       RP_STATE.STATE_CODE                               AS RP_STATE_CODE, " + "       RP_STATE.STATE_NAME                               AS RP_STATE_NAME, " + "       " + strTableName + ".P_PIN_CODE            AS P_PIN_CODE, " + "       " + strTableName + ".P_PHONE               AS P_PHONE, " + "       " + strTableName + ".P_STD                 AS P_STD, " + "       " + strTableName + ".P_EMAIL               AS P_EMAIL, " + "       " + strTableName + ".P_MOBILE              AS P_MOBILE, " + "       " + strTableName + ".PAO_CODE              AS PAO_CODE, " + "       " + strTableName + ".PAO_REG_NO            AS PAO_REG_NO, " + "       " + strTableName + ".DDO_CODE              AS DDO_CODE, " + "       " + strTableName + ".DDO_REG_NO            AS DDO_REG_NO, " + "       " + strTableName + ".D_STATE_ID            AS D_STATE_ID, " + "		D_STATE.STATE_CODE                                AS D_STATE_CODE, " + "		D_STATE.STATE_NAME                                AS D_STATE_NAME, " + "       " + strTableName + ".MINISTRY_ID           AS MINISTRY_ID, " + "       MST_MINISTRY.MINISTRY_CODE                        AS MINISTRY_CODE, " + "       MST_MINISTRY.MINISTRY_NAME                        AS MINISTRY_NAME, " + "       " + strTableName + ".MINISTRY_OTHER        AS MINISTRY_OTHER " + "FROM   (((((" + strTableName + " INNER JOIN MST_CATEGORY " + "              ON " + strTableName + ".D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID) " + "     INNER JOIN MST_STATE " + "              ON " + strTableName + ".STATE_ID      = MST_STATE.STATE_ID) " + "     INNER JOIN MST_STATE AS RP_STATE " + "              ON " + strTableName + ".P_STATE_ID    = RP_STATE.STATE_ID) " + "     LEFT JOIN  MST_STATE AS D_STATE " + "              ON " + strTableName + ".D_STATE_ID    = D_STATE.STATE_ID) " + "     LEFT JOIN  MST_MINISTRY " + "              ON " + strTableName + ".MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID) " + "WHERE  " + strTableName + ".COMPANY_ID       = " + Company + " ";
			// Only a positive id adds the filter, so a negative BasicInfoId still reads
			// TRN_COMPANY_INFO but matches every snapshot of the company.
			if ((BasicInfoId > 0))
				strSQL = strSQL + " AND " + strTableName + ".BASIC_INFO_ID = " + BasicInfoId + " ";
			
			// A null reader means the query gave no reader; this method then returns false without
			// showing any message of its own.
			idrdBasicDetails = dmlService.J_ExecSqlReturnReader(strSQL);
			if (idrdBasicDetails == null)
			{
				return false;
			}
			// The body returns after the first row, so this loop acts as a single read; if several
			// rows match, only the first is used.
			while (idrdBasicDetails.Read())
			{
				// Company name, TAN, PAN and deductor type are each written to two sets of
				// controls, so both sets show the same values after loading.
				lblDedEmpColName.Text = Convert.ToString(idrdBasicDetails["COMPANY_NAME"]);
				txtDedEmpColName.Text = Convert.ToString(idrdBasicDetails["COMPANY_NAME"]);
				txtResponsiblePersonName.Text = Convert.ToString(idrdBasicDetails["PERSON_NAME"]);
				txtTAN.Text = Convert.ToString(idrdBasicDetails["TAN_NO"]);
				txtPAN.Text = Convert.ToString(idrdBasicDetails["PAN_NO"]);
				// The type is shown as code and description joined by " - ", e.g. code "K" with
				// description "Company" gives "K - Company".
				txtType.Text = Convert.ToString(idrdBasicDetails["CATEGORY_CODE"]) + " - " + Convert.ToString(idrdBasicDetails["CATEGORY_DESCRIPTION"]);
				txtDeductorTypeID.Text = Convert.ToString(idrdBasicDetails["D_CATEGORY_ID"]);
				txtMinistryId.Text = Convert.ToString(idrdBasicDetails["MINISTRY_ID"]);
				txtDeductorTypeStateID.Text = Convert.ToString(idrdBasicDetails["D_STATE_ID"]);
				txtTANNo.Text = Convert.ToString(idrdBasicDetails["TAN_NO"]);
				txtPANNo.Text = Convert.ToString(idrdBasicDetails["PAN_NO"]);
				txtDeductorType.Text = Convert.ToString(idrdBasicDetails["CATEGORY_CODE"]) + " - " + Convert.ToString(idrdBasicDetails["CATEGORY_DESCRIPTION"]);
				txtBranch.Text = Convert.ToString(idrdBasicDetails["BRANCH_DIV"]);
				txtCompanyPrefix.Text = Convert.ToString(idrdBasicDetails["FILE_PREFIX"]);
				txtAddress1.Text = Convert.ToString(idrdBasicDetails["ADDRESS1"]);
				txtAddress2.Text = Convert.ToString(idrdBasicDetails["ADDRESS2"]);
				txtAddress3.Text = Convert.ToString(idrdBasicDetails["ADDRESS3"]);
				txtAddress4.Text = Convert.ToString(idrdBasicDetails["ADDRESS4"]);
				txtAddress5.Text = Convert.ToString(idrdBasicDetails["ADDRESS5"]);
				// Combo boxes are set through Text only, so the matching state code is stored
				// separately in strStateCode for later use.
				cmbState.Text = Convert.ToString(idrdBasicDetails["STATE_NAME"]);
				strStateCode = Convert.ToString(idrdBasicDetails["STATE_CODE"]);
				txtPIN.Text = Convert.ToString(idrdBasicDetails["PIN_CODE"]);
				txtSTD.Text = Convert.ToString(idrdBasicDetails["STD"]);
				txtPhone.Text = Convert.ToString(idrdBasicDetails["PHONE"]);
				txtEmail.Text = Convert.ToString(idrdBasicDetails["EMAIL"]);
				txtRPName.Text = Convert.ToString(idrdBasicDetails["PERSON_NAME"]);
				txtRPDesignation.Text = Convert.ToString(idrdBasicDetails["DESIGNATION"]);
				txtRPFatherName.Text = Convert.ToString(idrdBasicDetails["FATHER_NAME"]);
				txtRPAddress1.Text = Convert.ToString(idrdBasicDetails["P_ADDRESS1"]);
				txtRPAddress2.Text = Convert.ToString(idrdBasicDetails["P_ADDRESS2"]);
				txtRPAddress3.Text = Convert.ToString(idrdBasicDetails["P_ADDRESS3"]);
				txtRPAddress4.Text = Convert.ToString(idrdBasicDetails["P_ADDRESS4"]);
				txtRPAddress5.Text = Convert.ToString(idrdBasicDetails["P_ADDRESS5"]);
				cmbRPState.Text = Convert.ToString(idrdBasicDetails["RP_STATE_NAME"]);
				strRPStateCode = Convert.ToString(idrdBasicDetails["RP_STATE_CODE"]);
				txtRPPIN.Text = Convert.ToString(idrdBasicDetails["P_PIN_CODE"]);
				txtRPSTD.Text = Convert.ToString(idrdBasicDetails["P_STD"]);
				txtRPPhone.Text = Convert.ToString(idrdBasicDetails["P_PHONE"]);
				txtRPMobileNo.Text = Convert.ToString(idrdBasicDetails["P_MOBILE"]);
				txtRPEmail.Text = Convert.ToString(idrdBasicDetails["P_EMAIL"]);
				txtPAOCode.Text = Convert.ToString(idrdBasicDetails["PAO_CODE"]);
				txtPAORegNo.Text = Convert.ToString(idrdBasicDetails["PAO_REG_NO"]);
				txtDDOCode.Text = Convert.ToString(idrdBasicDetails["DDO_CODE"]);
				txtDDORegNo.Text = Convert.ToString(idrdBasicDetails["DDO_REG_NO"]);
				cmbGovtDedState.Text = Convert.ToString(idrdBasicDetails["D_STATE_NAME"]);
				strDStateCode = Convert.ToString(idrdBasicDetails["D_STATE_CODE"]);
				strMinistryCode = Convert.ToString(idrdBasicDetails["MINISTRY_CODE"]);
				cmbMinistry.Text = Convert.ToString(idrdBasicDetails["MINISTRY_NAME"]);
				txtOtherMinistry.Text = Convert.ToString(idrdBasicDetails["MINISTRY_OTHER"]);
				// This flag is set only on a successful load; the failure paths leave it
				// unchanged.
				blnChkChanged = true;
				
				// The reader is closed and disposed before every return so that it is not left
				// open.
				idrdBasicDetails.Close();
				idrdBasicDetails.Dispose();
				return true;
			}
			idrdBasicDetails.Close();
			idrdBasicDetails.Dispose();
			// No row matched: the user is told, and lngSearchId is cleared so the form no longer
			// holds the searched id.
			cmnService.J_UserMessage("Data does not exist");
			lngSearchId = 0;
			return false;
			}
			catch (Exception exc)
			{
				// The reader may still be null if the exception was thrown before the query
				// returned.
				if (idrdBasicDetails != null)
				{
					idrdBasicDetails.Close();
					idrdBasicDetails.Dispose();
				}
				cmnService.J_UserMessage(exc.Message);
				return false;
			}
		}



		#endregion ---------- LoadBasicDetails() ----------

		#region ---------- ShowChallanDetailsRecord() ----------

		/// <summary>
		/// Shows one challan in the read-only challan view used while entering deductees, sets
		/// lngChallanID, and shows or hides the deduction-type radio buttons by section and
		/// financial year. Returns true only when the challan was found.
		/// </summary>
		bool ShowChallanDetailsRecord(long Id)		{			IDataReader idrdShowChallanDetails = null;
			// Two-row condition table passed to J_SQLDBFormat with Case_End to build the
			// CHALLAN_NO column. Rows with BOOK_ENTRY = 1 show TRANSFER_VOUCHER_NO, rows with
			// BOOK_ENTRY = 0 show CHALLAN_NO.
			string[,] strMatrix1 = new string[2, 4];			strMatrix1[0, 0] = "TRN_CHALLAN.BOOK_ENTRY = 1 ";			strMatrix1[0, 1] = "F";			strMatrix1[0, 2] = "TRN_CHALLAN.TRANSFER_VOUCHER_NO";			strMatrix1[0, 3] = "F";			strMatrix1[1, 0] = "TRN_CHALLAN.BOOK_ENTRY = 0 ";			strMatrix1[1, 1] = "F";			strMatrix1[1, 2] = "TRN_CHALLAN.CHALLAN_NO";			strMatrix1[1, 3] = "F";
			try
			{
				// TOT_TAX here is the net amount after allocated interest and others are removed,
				// e.g. 10000 - 200 - 50 gives 9750. The join with MST_SECTION means a challan
				// whose section is missing returns no row.
				strSQL = "SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," + "       TRN_CHALLAN.SL_NO               AS SL_NO," + "       TRN_CHALLAN.SECTION_ID          AS SECTION_ID," + "       MST_SECTION.SECTION_NO          AS SECTION_NO," + "       " + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", TDSMAN.Classes.J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEPOSIT_DATE," + "       TRN_CHALLAN.BSR_CODE            AS BSR_CODE," + "       " + cmnService.J_SQLDBFormat(strMatrix1, TDSMAN.Classes.J_SQLColFormat.Case_End) + " AS CHALLAN_NO," + "       TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO," + "       TRN_CHALLAN.TDS                 AS TDS," + "       TRN_CHALLAN.SURCHARGE           AS SURCHARGE," + "       TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS," + "       TRN_CHALLAN.INTEREST            AS INTEREST," + "       TRN_CHALLAN.OTHERS              AS OTHERS," + "       TRN_CHALLAN.TOT_TAX -            " + "       TRN_CHALLAN.INTEREST_ALLOCATED -            " + "       TRN_CHALLAN.OTHERS_ALLOCATED    AS TOT_TAX," + "       TRN_CHALLAN.CTRL_TOT_TAX        AS CTRL_TOT_TAX," + "       TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED," + "       TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED," + "       TRN_CHALLAN.REMARKS             AS REMARKS," + "       TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY" + "  FROM   TRN_CHALLAN," + "       MST_SECTION" + "  WHERE  TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID" + "  AND    TRN_CHALLAN.CHALLAN_ID = " + Id + " ";
				idrdShowChallanDetails = dmlService.J_ExecSqlReturnReader(strSQL);
				if (idrdShowChallanDetails == null)
				{
					return false;
				}
				while (idrdShowChallanDetails.Read())
				{
					lngChallanID = Id;
					txtViewChallanDetailsSrlNo.Text = Convert.ToString(idrdShowChallanDetails["SL_NO"]);
					txtViewChallanDetailsSection.Text = Convert.ToString(idrdShowChallanDetails["SECTION_NO"]);
					mskViewChallanDetailsDate.Text = Convert.ToString(idrdShowChallanDetails["DEPOSIT_DATE"]);
					txtViewChallanDetailsChallanNo.Text = Convert.ToString(idrdShowChallanDetails["CHALLAN_NO"]);
					// The label matches the column chosen by the CASE expression; a BOOK_ENTRY
					// other than 1 or 0 leaves the label as it was.
					if (Convert.ToString(idrdShowChallanDetails["BOOK_ENTRY"]) == "1")
						lblViewChallanDetailsChallanNo.Text = "Trf Vchr(DDO Sl.)";
					else if (Convert.ToString(idrdShowChallanDetails["BOOK_ENTRY"]) == "0")
						lblViewChallanDetailsChallanNo.Text = "Challan No.";
					txtViewChallanDetailsTotalTax.Text = String.Format("{0:0.00}", (Convert.ToDouble(Convert.ToString(idrdShowChallanDetails["TOT_TAX"]) == "" ? "0" : Convert.ToString(idrdShowChallanDetails["TOT_TAX"]))));
					txtViewDeducteeTotalTaxDeposited.Text = String.Format("{0:0.00}", (Convert.ToDouble(Convert.ToString(idrdShowChallanDetails["CTRL_TOT_TAX"]) == "" ? "0" : Convert.ToString(idrdShowChallanDetails["CTRL_TOT_TAX"]))));
					// Code to Display Transporters and No Deduction (rbnTransporter and rbnNoDeduction)
					if (txtViewChallanDetailsSection.Text == "194C")
					{
						// The transporter option is offered only for section 194C.
						rbnTransporter.Visible = true;
						rbnNoDeduction.Visible = false;
					}
					else if (txtViewChallanDetailsSection.Text == "194" || txtViewChallanDetailsSection.Text == "194A" || txtViewChallanDetailsSection.Text == "194EE" || txtViewChallanDetailsSection.Text == "193")
					{
						// The no-deduction option is offered only for sections 194, 194A, 194EE
						// and 193; every other section hides both options.
						rbnNoDeduction.Visible = true;
						rbnTransporter.Visible = false;
					}
					else
					{
							rbnNoDeduction.Visible = false;
							rbnTransporter.Visible = false;
					}
							
					// The threshold option is hidden only for 194F; any other section shows it,
					// unless the year check below hides it again.
					if (txtViewChallanDetailsSection.Text == "194F")
							rbnThresholdLimit.Visible = false;
					else
							rbnThresholdLimit.Visible = true;
					// This runs after the section checks and overrides them: when the selected
					// financial year's item data is below 6, transporter, higher-rate and
					// threshold options are all hidden, whatever the section.
					if (Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))<6)
					{
						rbnTransporter.Visible = false;
						rbnHigherRate.Visible = false;
						rbnThresholdLimit.Visible = false;
					}
					idrdShowChallanDetails.Close();
					idrdShowChallanDetails.Dispose();
					// On success, focus moves to the deductee name so entry can continue.
					txtDeducteeName.Select();
					return true;
				}
				idrdShowChallanDetails.Close();
				idrdShowChallanDetails.Dispose();
				cmnService.J_UserMessage("Data does not exist");
				// No row matched: the id is cleared, and the grid query is rebuilt, with
				// strCheckFields placed before the ORDER BY only when it is not empty.
				lngChallanID = 0;
				
				if ((strCheckFields == ""))
					strSQL = strQuery + "order by " + strOrderBy;
				else
					strSQL = strQuery + strCheckFields + "order by " + strOrderBy;
				// The previous grid dataset is cleared before J_ShowDataInGrid returns a new one
				// for dgcViewChallan.
				if (dsetChallanDetailsGridClone != null)
					dsetChallanDetailsGridClone.Clear();
				dsetChallanDetailsGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, strSQL, strMatrix);
				return false;
			}
			catch (Exception exc)
			{
				if (idrdShowChallanDetails != null)
				{
					idrdShowChallanDetails.Close();
					idrdShowChallanDetails.Dispose();
				}
				cmnService.J_UserMessage(exc.Message);
				return false;
			}
		}

		#endregion ---------- ShowChallanDetailsRecord() ----------


		#endregion ---------- Local User Defined Functions ----------

		#region ---------- ShowChallanRecord() ----------

		/// <summary>
		/// Shows one challan in the editable challan entry controls. It differs from
		/// ShowChallanDetailsRecord: challan and transfer voucher numbers are read as separate
		/// columns, and TOT_TAX is the stored total with no allocations removed. Returns true only
		/// when the challan was found.
		/// </summary>
		bool ShowChallanRecord(long Id)		{			IDataReader idrdShowChallan = null;			try
			{
				strSQL = "SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," + "       TRN_CHALLAN.SL_NO               AS SL_NO," + "       TRN_CHALLAN.SECTION_ID          AS SECTION_ID," + "       MST_SECTION.SECTION_NO          AS SECTION_NO," + "       MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION," + "       " + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", TDSMAN.Classes.J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEPOSIT_DATE," + "       TRN_CHALLAN.BSR_CODE            AS BSR_CODE," + "       TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," + "       TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," + "       TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO," + "       TRN_CHALLAN.TDS                 AS TDS," + "       TRN_CHALLAN.SURCHARGE           AS SURCHARGE," + "       TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS," + "       TRN_CHALLAN.INTEREST            AS INTEREST," + "       TRN_CHALLAN.OTHERS              AS OTHERS," + "       TRN_CHALLAN.TOT_TAX             AS TOT_TAX," + "       TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED," + "       TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED," + "       TRN_CHALLAN.REMARKS             AS REMARKS," + "       TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY" + "  FROM   TRN_CHALLAN," + "       MST_SECTION" + "  WHERE  TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID" + "  AND    TRN_CHALLAN.CHALLAN_ID = " + Id + " ";
				idrdShowChallan = dmlService.J_ExecSqlReturnReader(strSQL);
				if (idrdShowChallan == null)				{ 
					return false;				}

				while (idrdShowChallan.Read())
				{
					lngChallanID = Id;
					txtChallanSrlNo.Text = Convert.ToString(idrdShowChallan["SL_NO"]);
					// blnSectionDisplay is false while cmbSection.Text is assigned and set back to
					// true afterwards, so any code that reads it during that assignment sees
					// false.
					blnSectionDisplay = false;
					cmbSection.Text = Convert.ToString(idrdShowChallan["SECTION_NO"]);
					lblSectionDisplay.Visible = true;
					lblSectionDisplay.Text = Convert.ToString(idrdShowChallan["SECTION_DESCRIPTION"]);
					blnSectionDisplay = true;
					mskDateOfPayment.Text = Convert.ToString(idrdShowChallan["DEPOSIT_DATE"]);
					txtBSRCode.Text = Convert.ToString(idrdShowChallan["BSR_CODE"]);
					txtChallanNo.Text = Convert.ToString(idrdShowChallan["CHALLAN_NO"]);
					txtTransferVoucherNo.Text = Convert.ToString(idrdShowChallan["TRANSFER_VOUCHER_NO"]);
					txtChequeNo.Text = Convert.ToString(idrdShowChallan["CHEQUE_NO"]);
					// Each amount column follows the same rule: null or empty becomes 0, and the
					// value is shown with two decimals.
					txtTDS.Text = String.Format("{0:0.00}", (Convert.ToDouble(Convert.ToString(idrdShowChallan["TDS"]) == "" ? "0" : Convert.ToString(idrdShowChallan["TDS"])))).ToString();
					txtSurcharge.Text = String.Format("{0:0.00}", (Convert.ToDouble(Convert.ToString(idrdShowChallan["SURCHARGE"]) == "" ? "0" : Convert.ToString(idrdShowChallan["SURCHARGE"])))).ToString();
					txtEducationCess.Text = String.Format("{0:0.00}", (Convert.ToDouble(Convert.ToString(idrdShowChallan["EDUCATION_CESS"]) == "" ? "0" : Convert.ToString(idrdShowChallan["EDUCATION_CESS"])))).ToString();
					txtInterests.Text = String.Format("{0:0.00}", (Convert.ToDouble(Convert.ToString(idrdShowChallan["INTEREST"]) == "" ? "0" : Convert.ToString(idrdShowChallan["INTEREST"])))).ToString();
					txtOthers.Text = String.Format("{0:0.00}", (Convert.ToDouble(Convert.ToString(idrdShowChallan["OTHERS"]) == "" ? "0" : Convert.ToString(idrdShowChallan["OTHERS"])))).ToString();
					txtTotalTax.Text = String.Format("{0:0.00}", (Convert.ToDouble(Convert.ToString(idrdShowChallan["TOT_TAX"]) == "" ? "0" : Convert.ToString(idrdShowChallan["TOT_TAX"])))).ToString();
					txtInterestAllocated.Text = String.Format("{0:0.00}", (Convert.ToDouble(Convert.ToString(idrdShowChallan["INTEREST_ALLOCATED"]) == "" ? "0" : Convert.ToString(idrdShowChallan["INTEREST_ALLOCATED"])))).ToString();
					txtOthersAllocated.Text = String.Format("{0:0.00}", (Convert.ToDouble(Convert.ToString(idrdShowChallan["OTHERS_ALLOCATED"]) == "" ? "0" : Convert.ToString(idrdShowChallan["OTHERS_ALLOCATED"])))).ToString();
					txtRemarks.Text = Convert.ToString(idrdShowChallan["REMARKS"]);
					// chkBookEntry mirrors BOOK_ENTRY; a value other than 1 or 0 leaves the check
					// box as it was.
					if (Convert.ToString(idrdShowChallan["BOOK_ENTRY"]) == "1")
						chkBookEntry.Checked = true;
					else if (Convert.ToString(idrdShowChallan["BOOK_ENTRY"]) == "0")
						chkBookEntry.Checked = false;
					idrdShowChallan.Close();
					idrdShowChallan.Dispose();
					// On success, focus moves to the section combo.
					cmbSection.Select();
					return true;
				}
				idrdShowChallan.Close();
				idrdShowChallan.Dispose();
				cmnService.J_UserMessage("Data does not exist");
				lngChallanID = 0;
				
				// Same grid refresh as in ShowChallanDetailsRecord, except that the result is kept
				// in dsetChallanGridClone; both methods fill the same dgcViewChallan grid.
				if ((strCheckFields == ""))
					strSQL = strQuery + "order by " + strOrderBy;
				else
					strSQL = strQuery + strCheckFields + "order by " + strOrderBy;
				if (dsetChallanGridClone != null)
					dsetChallanGridClone.Clear();
				dsetChallanGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, strSQL, strMatrix);
				return false;
			}
			catch (Exception exc)
			{
				// The reader may still be null if the exception was thrown before the query
				// returned.
				if (idrdShowChallan != null)
				{
					idrdShowChallan.Close();
					idrdShowChallan.Dispose();
				}
				cmnService.J_UserMessage(exc.Message);
				return false;
			}
		}

		#endregion ---------- ShowChallanRecord() ----------

	}
}
