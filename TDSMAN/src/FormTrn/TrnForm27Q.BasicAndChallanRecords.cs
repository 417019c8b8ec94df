/*
 * Loads Form 27Q data from the database into this form's controls. LoadBasicDetails fills the
 * deductor and responsible-person fields. ShowChallanRecord fills the challan entry fields, and
 * ShowChallanDetailsRecord fills the challan summary shown above deductee entry. Each method
 * builds its query into the shared strSQL, opens a reader through dmlService and copies only the
 * first row into controls. It closes the reader and returns true if a row was found; otherwise it
 * shows "Data does not exist", resets an id field and returns false. Both challan methods also
 * refill the dgcViewChallan grid from strQuery, strCheckFields and strOrderBy when the challan is
 * not found.
 */
namespace TDSMAN.FormTrn
{
	#region Namespaces

	#region System
	using System;
	using System.Windows.Forms;
	using System.Data;
	using Microsoft.VisualBasic.Compatibility.VB6;
	using Microsoft.VisualBasic;
	#endregion

	#region CrystalReports
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;
	using CrystalDecisions.Windows.Forms;
	#endregion

	#region TDSMAN
	using TDSMAN.FormGen;
	using TDSMAN.Classes;
	using TDSMAN.Administration;
	#endregion

	#endregion

	public partial class TrnForm27Q: GenForm
	{
		#region Form Level Methods

		/// <summary>
		/// Fills the deductor and responsible-person controls for Company and returns true only
		/// when a row was read. A BasicInfoId of zero reads the company master row. Any other value
		/// reads the per-return copy in TRN_COMPANY_INFO. Database errors are shown to the user and
		/// reported as false rather than thrown.
		/// </summary>
		private bool LoadBasicDetails(System.Int64 Company,System.Int64 BasicInfoId)
		{
			// Declared outside the try so the catch block can close a reader that was opened
			// before the failure.
			IDataReader rdrBasicDetails = null;
			string strBasicDetailsTable;
			try
			{
				// Both tables expose the same column names, so one query text serves either source
				// by swapping only the table name. A negative BasicInfoId also selects
				// TRN_COMPANY_INFO.
				if(BasicInfoId==0)
					strBasicDetailsTable="MST_COMPANY";
				else
					strBasicDetailsTable="TRN_COMPANY_INFO";

				// Category, company state and responsible-person state use inner joins, so a row
				// lacking any of these links returns nothing and ends as "Data does not exist".
				// Deductor state and ministry use left joins, so their columns may be NULL, which
				// Convert.ToString turns into an empty string.
				strSQL = 	"SELECT  "+strBasicDetailsTable+".COMPANY_ID            AS COMPANY_ID, "+
					"        "+strBasicDetailsTable+".COMPANY_NAME          AS COMPANY_NAME, "+
					"        "+strBasicDetailsTable+".TAN_NO                AS TAN_NO, "+
					"        "+strBasicDetailsTable+".PAN_NO                AS PAN_NO, "+
					"        "+strBasicDetailsTable+".BRANCH_DIV            AS BRANCH_DIV, "+
					"        "+strBasicDetailsTable+".D_CATEGORY_ID         AS D_CATEGORY_ID, " +
					"        MST_CATEGORY.CATEGORY_DESCRIPTION            AS CATEGORY_DESCRIPTION, " +
					"        MST_CATEGORY.CATEGORY_CODE                   AS CATEGORY_CODE, " +
					"        "+strBasicDetailsTable+".FILE_PREFIX           AS FILE_PREFIX, "+
					"        "+strBasicDetailsTable+".ADDRESS1              AS ADDRESS1, "+
					"        "+strBasicDetailsTable+".ADDRESS2              AS ADDRESS2, "+
					"        "+strBasicDetailsTable+".ADDRESS3              AS ADDRESS3, "+
					"        "+strBasicDetailsTable+".ADDRESS4              AS ADDRESS4, "+
					"        "+strBasicDetailsTable+".ADDRESS5              AS ADDRESS5, "+
					"        "+strBasicDetailsTable+".STATE_ID              AS STATE_ID, " +
					"        MST_STATE.STATE_CODE                         AS STATE_CODE, " +
					"        MST_STATE.STATE_NAME                         AS STATE_NAME, " +
					"        "+strBasicDetailsTable+".PIN_CODE              AS PIN_CODE, "+
					"        "+strBasicDetailsTable+".STD                   AS STD, "+
					"        "+strBasicDetailsTable+".PHONE                 AS PHONE, "+
					"        "+strBasicDetailsTable+".EMAIL                 AS EMAIL, "+
					"        "+strBasicDetailsTable+".PERSON_NAME           AS PERSON_NAME, "+
					"        "+strBasicDetailsTable+".DESIGNATION           AS DESIGNATION, "+
					"        "+strBasicDetailsTable+".FATHER_NAME           AS FATHER_NAME, "+
					"        "+strBasicDetailsTable+".P_ADDRESS1            AS P_ADDRESS1, "+
					"        "+strBasicDetailsTable+".P_ADDRESS2            AS P_ADDRESS2, "+
					"        "+strBasicDetailsTable+".P_ADDRESS3            AS P_ADDRESS3, "+
					"        "+strBasicDetailsTable+".P_ADDRESS4            AS P_ADDRESS4, "+
					"        "+strBasicDetailsTable+".P_ADDRESS5            AS P_ADDRESS5, "+
					"        "+strBasicDetailsTable+".P_STATE_ID            AS P_STATE_ID, " +
					"        RP_STATE.STATE_CODE                          AS RP_STATE_CODE, " +
					"        RP_STATE.STATE_NAME                          AS RP_STATE_NAME, " +
					"        "+strBasicDetailsTable+".P_PIN_CODE            AS P_PIN_CODE, "+
					"        "+strBasicDetailsTable+".P_PHONE               AS P_PHONE, "+
					"        "+strBasicDetailsTable+".P_STD                 AS P_STD, "+
					"        "+strBasicDetailsTable+".P_EMAIL               AS P_EMAIL, "+
					"        "+strBasicDetailsTable+".P_MOBILE              AS P_MOBILE, "+
					"        "+strBasicDetailsTable+".PAO_CODE              AS PAO_CODE, "+
					"        "+strBasicDetailsTable+".PAO_REG_NO            AS PAO_REG_NO, "+
					"        "+strBasicDetailsTable+".DDO_CODE              AS DDO_CODE, "+
					"        "+strBasicDetailsTable+".DDO_REG_NO            AS DDO_REG_NO, "+
					"        "+strBasicDetailsTable+".D_STATE_ID            AS D_STATE_ID, " +
					"        D_STATE.STATE_CODE                           AS D_STATE_CODE, " +
					"        D_STATE.STATE_NAME                           AS D_STATE_NAME, " +
					"        "+strBasicDetailsTable+".MINISTRY_ID           AS MINISTRY_ID, " +
					"        MST_MINISTRY.MINISTRY_CODE                   AS MINISTRY_CODE, " +
					"        MST_MINISTRY.MINISTRY_NAME                   AS MINISTRY_NAME, " +
					"        "+strBasicDetailsTable+".MINISTRY_OTHER        AS MINISTRY_OTHER " +
					"FROM    (((((" + strBasicDetailsTable +
					" INNER JOIN MST_CATEGORY " +
					"             ON " + strBasicDetailsTable + ".D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID) " +
					"     INNER JOIN MST_STATE " +
					"             ON " + strBasicDetailsTable + ".STATE_ID      = MST_STATE.STATE_ID) " +
					"     INNER JOIN MST_STATE AS RP_STATE " +
					"             ON " + strBasicDetailsTable + ".P_STATE_ID    = RP_STATE.STATE_ID) " +
					"     LEFT JOIN  MST_STATE AS D_STATE " +
					"             ON " + strBasicDetailsTable + ".D_STATE_ID    = D_STATE.STATE_ID) " +
					"     LEFT JOIN  MST_MINISTRY " +
					"             ON " + strBasicDetailsTable+".MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID) " +
					"WHERE   "+strBasicDetailsTable+".COMPANY_ID       = "+Company+" ";

				// The BASIC_INFO_ID filter is added only for positive ids. With a negative id,
				// every TRN_COMPANY_INFO row of the company matches, and the first one returned is
				// used.
				if(BasicInfoId>0)
					strSQL = strSQL+" AND "+strBasicDetailsTable+".BASIC_INFO_ID = "+BasicInfoId+" ";

				rdrBasicDetails = dmlService.J_ExecSqlReturnReader(strSQL);

				// A null reader returns false without any message to the user.
				if( rdrBasicDetails == null )
				{
					return false;
				}
				// The body returns on the first row, so this loop acts as a single read, and any
				// further rows are ignored.
				while (rdrBasicDetails.Read())
				{
					// The company name goes to both a label and a text box, and TAN, PAN and
					// deductor type are likewise copied into two controls each, so both copies
					// show the same loaded values.
					lblDedEmpColName.Text = Convert.ToString(rdrBasicDetails["COMPANY_NAME"]);
					txtDedEmpColName.Text = Convert.ToString(rdrBasicDetails["COMPANY_NAME"]);
					txtResponsiblePersonName.Text = Convert.ToString(rdrBasicDetails["PERSON_NAME"]);
					txtTAN.Text = Convert.ToString(rdrBasicDetails["TAN_NO"]);
					txtPAN.Text = Convert.ToString(rdrBasicDetails["PAN_NO"]);
					// Shows code and description joined as "code - description"; the raw category
					// id is kept separately in txtDeductorTypeID.
					txtType.Text = Convert.ToString(rdrBasicDetails["CATEGORY_CODE"]) + " - " + Convert.ToString(rdrBasicDetails["CATEGORY_DESCRIPTION"]);
					txtDeductorTypeID.Text = Convert.ToString(rdrBasicDetails["D_CATEGORY_ID"]);
					txtMinistryId.Text = Convert.ToString(rdrBasicDetails["MINISTRY_ID"]);
					txtDeductorTypeStateID.Text = Convert.ToString(rdrBasicDetails["D_STATE_ID"]);
					txtTANNo.Text = Convert.ToString(rdrBasicDetails["TAN_NO"]);
					txtPANNo.Text = Convert.ToString(rdrBasicDetails["PAN_NO"]);
					txtDeductorType.Text = Convert.ToString(rdrBasicDetails["CATEGORY_CODE"]) + " - " + Convert.ToString(rdrBasicDetails["CATEGORY_DESCRIPTION"]);
					txtBranch.Text = Convert.ToString(rdrBasicDetails["BRANCH_DIV"]);
					txtCompanyPrefix.Text = Convert.ToString(rdrBasicDetails["FILE_PREFIX"]);
					txtAddress1.Text = Convert.ToString(rdrBasicDetails["ADDRESS1"]);
					txtAddress2.Text = Convert.ToString(rdrBasicDetails["ADDRESS2"]);
					txtAddress3.Text = Convert.ToString(rdrBasicDetails["ADDRESS3"]);
					txtAddress4.Text = Convert.ToString(rdrBasicDetails["ADDRESS4"]);
					txtAddress5.Text = Convert.ToString(rdrBasicDetails["ADDRESS5"]);
					// The state combo is set by its display name, while the state code is kept in
					// strStateCode. The same pattern is used for the responsible-person state, the
					// deductor state and the ministry.
					cmbState.Text = Convert.ToString(rdrBasicDetails["STATE_NAME"]);
					strStateCode = Convert.ToString(rdrBasicDetails["STATE_CODE"]);
					txtPIN.Text = Convert.ToString(rdrBasicDetails["PIN_CODE"]);
					txtSTD.Text =Convert.ToString(rdrBasicDetails["STD"]);
					txtPhone.Text = Convert.ToString(rdrBasicDetails["PHONE"]);
					txtEmail.Text = Convert.ToString(rdrBasicDetails["EMAIL"]);
					txtRPName.Text = Convert.ToString(rdrBasicDetails["PERSON_NAME"]);
					txtRPDesignation.Text = Convert.ToString(rdrBasicDetails["DESIGNATION"]);
					txtRPFatherName.Text = Convert.ToString(rdrBasicDetails["FATHER_NAME"]);
					txtRPAddress1.Text = Convert.ToString(rdrBasicDetails["P_ADDRESS1"]);
					txtRPAddress2.Text = Convert.ToString(rdrBasicDetails["P_ADDRESS2"]);
					txtRPAddress3.Text = Convert.ToString(rdrBasicDetails["P_ADDRESS3"]);
					txtRPAddress4.Text = Convert.ToString(rdrBasicDetails["P_ADDRESS4"]);
					txtRPAddress5.Text = Convert.ToString(rdrBasicDetails["P_ADDRESS5"]);
					cmbRPState.Text = Convert.ToString(rdrBasicDetails["RP_STATE_NAME"]);
					strRPStateCode = Convert.ToString(rdrBasicDetails["RP_STATE_CODE"]);
					txtRPPIN.Text = Convert.ToString(rdrBasicDetails["P_PIN_CODE"]);
					txtRPSTD.Text = Convert.ToString(rdrBasicDetails["P_STD"]);
					txtRPPhone.Text = Convert.ToString(rdrBasicDetails["P_PHONE"]);
					txtRPMobileNo.Text = Convert.ToString(rdrBasicDetails["P_MOBILE"]);
					txtRPEmail.Text = Convert.ToString(rdrBasicDetails["P_EMAIL"]);
					txtPAOCode.Text = Convert.ToString(rdrBasicDetails["PAO_CODE"]);
					txtPAORegNo.Text = Convert.ToString(rdrBasicDetails["PAO_REG_NO"]);
					txtDDOCode.Text = Convert.ToString(rdrBasicDetails["DDO_CODE"]);
					txtDDORegNo.Text = Convert.ToString(rdrBasicDetails["DDO_REG_NO"]);
					cmbGovtDedState.Text = Convert.ToString(rdrBasicDetails["D_STATE_NAME"]);
					strDStateCode = Convert.ToString(rdrBasicDetails["D_STATE_CODE"]);
					strMinistryCode = Convert.ToString(rdrBasicDetails["MINISTRY_CODE"]);
					cmbMinistry.Text = Convert.ToString(rdrBasicDetails["MINISTRY_NAME"]);
					txtOtherMinistry.Text = Convert.ToString(rdrBasicDetails["MINISTRY_OTHER"]);
					// Set only on a successful load, after every field has been filled.
					blnChkChanged = true;
					// The reader is closed before the early return because the shared cleanup
					// below is reached only when no row exists.
					rdrBasicDetails.Close();
					rdrBasicDetails.Dispose();
					return true;
				}
				rdrBasicDetails.Close();
				rdrBasicDetails.Dispose();
				// No matching row: the user is told, and lngSearchId is cleared so no stale search
				// id remains.
				cmnService.J_UserMessage("Data does not exist");
				lngSearchId = 0;
				return false;
			} 

			catch ( Exception ex )
			{
				// The reader is null if the failure happened before it was opened, so it is closed
				// only when it exists.
				if( rdrBasicDetails != null )
				{
					rdrBasicDetails.Close();
					rdrBasicDetails.Dispose();
				}
                cmnService.J_UserMessage(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Loads the challan with CHALLAN_ID equal to Id into the challan entry controls and
		/// returns true when found. If it is not found, it clears lngChallanID, rebuilds the
		/// challan grid and returns false.
		/// </summary>
		private bool ShowChallanRecord(System.Int64 Id)
		{
			IDataReader rdrShowChallanRecords = null;
			try
			{
				// The deposit date is formatted in SQL through J_SQLDBFormat with the
				// day-month-year option, so the text can go straight into the masked date box. The
				// section number and description come from the joined MST_SECTION row.
				strSQL = 	"SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, "+
					"       TRN_CHALLAN.SL_NO               AS SL_NO, "+
					"       TRN_CHALLAN.SECTION_ID          AS SECTION_ID, "+
					"       MST_SECTION.SECTION_NO          AS SECTION_NO, "+
					"       MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION, "+
					"       "+cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE",J_SQLColFormat.DateFormatDDMMYYYY)+" AS DEPOSIT_DATE, "+
					"       TRN_CHALLAN.BSR_CODE            AS BSR_CODE, "+
					"       TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO, "+
					"       TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO, "+
					"       TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO, "+
					"       TRN_CHALLAN.TDS                 AS TDS, "+
					"       TRN_CHALLAN.SURCHARGE           AS SURCHARGE, "+
					"       TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, "+
					"       TRN_CHALLAN.INTEREST            AS INTEREST, "+
					"       TRN_CHALLAN.OTHERS              AS OTHERS, "+
					"       TRN_CHALLAN.TOT_TAX             AS TOT_TAX, "+
					"       TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED, "+
					"       TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED, "+
					"       TRN_CHALLAN.REMARKS             AS REMARKS, "+
					"       TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
					"FROM   TRN_CHALLAN, " +
					"       MST_SECTION " +
					"WHERE  TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID " +
					"AND    TRN_CHALLAN.CHALLAN_ID = "+Id+" ";
				
				// The challan id is a number concatenated into the SQL string.
				rdrShowChallanRecords = dmlService.J_ExecSqlReturnReader(strSQL);

				if( rdrShowChallanRecords == null )
				{
					return false;
				}
				while (rdrShowChallanRecords.Read())
				{
					// lngChallanID takes the new id only after a row is actually read.
					lngChallanID = Id;

					txtChallanSrlNo.Text = Convert.ToString(rdrShowChallanRecords["SL_NO"]);
					
					// blnSectionDisplay is false while cmbSection.Text is changed by code and
					// becomes true again once the description label has been filled.
					blnSectionDisplay = false;
					cmbSection.Text = Convert.ToString(rdrShowChallanRecords["SECTION_NO"]);
					lblSectionDisplay.Visible = true;
					lblSectionDisplay.Text = Convert.ToString(rdrShowChallanRecords["SECTION_DESCRIPTION"]);
					blnSectionDisplay = true;

					mskDateOfPayment.Text = Convert.ToString(rdrShowChallanRecords["DEPOSIT_DATE"]);
					
					txtBSRCode.Text = Convert.ToString(rdrShowChallanRecords["BSR_CODE"]);
					
					txtChallanNo.Text = Convert.ToString(rdrShowChallanRecords["CHALLAN_NO"]);

					txtTransferVoucherNo.Text = Convert.ToString(rdrShowChallanRecords["TRANSFER_VOUCHER_NO"]);

					txtChequeNo.Text = Convert.ToString(rdrShowChallanRecords["CHEQUE_NO"]);
					
					// Each amount becomes 0 when the column is NULL (read as an empty string) and
					// is then shown with two decimals. For example, 1500 becomes "1500.00" and
					// NULL becomes "0.00". The decimal separator follows the current culture.
					txtTDS.Text = string.Format("{0:0.00}",((Convert.ToString(rdrShowChallanRecords["TDS"]) == "")?Convert.ToDouble("0"):Convert.ToDouble(rdrShowChallanRecords["TDS"])));
					
					txtSurcharge.Text = string.Format("{0:0.00}",((Convert.ToString(rdrShowChallanRecords["SURCHARGE"]) == "")?Convert.ToDouble("0"):Convert.ToDouble(rdrShowChallanRecords["SURCHARGE"])));
					
					txtEducationCess.Text = string.Format("{0:0.00}",((Convert.ToString(rdrShowChallanRecords["EDUCATION_CESS"]) == "")?Convert.ToDouble("0"):Convert.ToDouble(rdrShowChallanRecords["EDUCATION_CESS"])));
					
					txtInterests.Text = string.Format("{0:0.00}",((Convert.ToString(rdrShowChallanRecords["INTEREST"]) == "")?Convert.ToDouble("0"):Convert.ToDouble(rdrShowChallanRecords["INTEREST"])));
					
					txtOthers.Text = string.Format("{0:0.00}",((Convert.ToString(rdrShowChallanRecords["OTHERS"]) == "")?Convert.ToDouble("0"):Convert.ToDouble(rdrShowChallanRecords["OTHERS"])));
					
					// The total shown here is the stored TOT_TAX. ShowChallanDetailsRecord instead
					// shows the total minus the allocated interest and others.
					txtTotalTax.Text = string.Format("{0:0.00}",((Convert.ToString(rdrShowChallanRecords["TOT_TAX"]) == "")?Convert.ToDouble("0"):Convert.ToDouble(rdrShowChallanRecords["TOT_TAX"])));

                    txtInterestAllocated.Text = string.Format("{0:0.00}", ((Convert.ToString(rdrShowChallanRecords["INTEREST_ALLOCATED"]) == "") ? Convert.ToDouble("0") : Convert.ToDouble(rdrShowChallanRecords["INTEREST_ALLOCATED"])));
					
					txtOthersAllocated.Text = string.Format("{0:0.00}",((Convert.ToString(rdrShowChallanRecords["OTHERS_ALLOCATED"]) == "")?Convert.ToDouble("0"):Convert.ToDouble(rdrShowChallanRecords["OTHERS_ALLOCATED"])));

					txtRemarks.Text = Convert.ToString(rdrShowChallanRecords["REMARKS"]);

					// "1" checks and "0" unchecks the box. Any other value, including NULL, leaves
					// the checkbox as it was.
					if(Convert.ToString(rdrShowChallanRecords["BOOK_ENTRY"]) == "1") 
						chkBookEntry.Checked = true;
					else if(Convert.ToString(rdrShowChallanRecords["BOOK_ENTRY"]) == "0")
						chkBookEntry.Checked = false;

					rdrShowChallanRecords.Close();
					rdrShowChallanRecords.Dispose();
					
					// Focus moves to the section combo once the fields are filled.
					cmbSection.Select();								
					return true;
				}

				rdrShowChallanRecords.Close();
				rdrShowChallanRecords.Dispose();
				cmnService.J_UserMessage("Data does not exist");
				// No challan found: the current challan id is cleared before the grid is
				// refreshed.
				lngChallanID = 0;

				//Displays the Data in DataGrid for View Purpose
				if(strCheckFields =="")
					strSQL = strQuery + "order by " + strOrderBy;
				else
					strSQL = strQuery + strCheckFields + "order by " + strOrderBy;

				// The old grid dataset is cleared before it is replaced by the freshly loaded one.
				if(dsetChallanGridClone != null)
					dsetChallanGridClone.Clear();
				// strCheckFields is inserted between the base query and the ORDER BY, so it has to
				// contain its own leading conditions and spacing.
				dsetChallanGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan,strSQL,strMatrix);

				return false;
			} 

			catch ( Exception ex )
			{
				if( rdrShowChallanRecords != null )
				{
					rdrShowChallanRecords.Close();
					rdrShowChallanRecords.Dispose();
				}
                cmnService.J_UserMessage(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Loads the challan summary shown while entering deductees: serial number, section, date,
		/// challan or voucher number, the net total tax and the control total. Returns true on
		/// success; otherwise it behaves like ShowChallanRecord and refills the grid.
		/// </summary>
		private bool ShowChallanDetailsRecord(System.Int64 Id)
		{
			IDataReader rdrShowChallanDetailsRecords = null;
			try
			{

				// Each row pairs a BOOK_ENTRY condition with the column to show. With the Case_End
				// format it builds the CHALLAN_NO expression: book-entry challans show
				// TRANSFER_VOUCHER_NO and the others show CHALLAN_NO.
				string[,] strChallanNoMatrix = new [,]{  {"TRN_CHALLAN.BOOK_ENTRY = 1 ","F","TRN_CHALLAN.TRANSFER_VOUCHER_NO","F"},
												 {"TRN_CHALLAN.BOOK_ENTRY = 0 ","F","TRN_CHALLAN.CHALLAN_NO","F"}};
				
				// TOT_TAX is computed here as TOT_TAX minus INTEREST_ALLOCATED minus
				// OTHERS_ALLOCATED. In SQL, a NULL in any of the three makes the result NULL.
				strSQL = 	"SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, "+
					"       TRN_CHALLAN.SL_NO               AS SL_NO, "+
					"       TRN_CHALLAN.SECTION_ID          AS SECTION_ID, "+
					"       MST_SECTION.SECTION_NO          AS SECTION_NO, " +
					"       "+cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE",J_SQLColFormat.DateFormatDDMMYYYY)+" AS DEPOSIT_DATE, "+
					"       TRN_CHALLAN.BSR_CODE            AS BSR_CODE, "+
					"       "+cmnService.J_SQLDBFormat(strChallanNoMatrix,J_SQLColFormat.Case_End)+" AS CHALLAN_NO, " +
					"       TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO, "+
					"       TRN_CHALLAN.TDS                 AS TDS, "+
					"       TRN_CHALLAN.SURCHARGE           AS SURCHARGE, "+
					"       TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, "+
					"       TRN_CHALLAN.INTEREST            AS INTEREST, "+
					"       TRN_CHALLAN.OTHERS              AS OTHERS, "+
					"       TRN_CHALLAN.TOT_TAX - " +
					"        TRN_CHALLAN.INTEREST_ALLOCATED - " +
					"        TRN_CHALLAN.OTHERS_ALLOCATED    AS TOT_TAX, "+
					"       TRN_CHALLAN.CTRL_TOT_TAX        AS CTRL_TOT_TAX, "+
					"       TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED, "+
					"       TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED, "+
					"       TRN_CHALLAN.REMARKS             AS REMARKS, "+
					"       TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
					"FROM   TRN_CHALLAN, " +
					"       MST_SECTION " +
					"WHERE  TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID " +
					"AND    TRN_CHALLAN.CHALLAN_ID = "+Id+" ";
				
				// The reader is opened from the shared strSQL just built.
				rdrShowChallanDetailsRecords = dmlService.J_ExecSqlReturnReader(strSQL);

				if( rdrShowChallanDetailsRecords == null )
				{
					return false;
				}
				while (rdrShowChallanDetailsRecords.Read())
				{
					// As in ShowChallanRecord, the current challan id is set only when the row
					// exists.
					lngChallanID = Id;

					txtViewChallanDetailsSrlNo.Text = Convert.ToString(rdrShowChallanDetailsRecords["SL_NO"]);
					
					txtViewChallanDetailsSection.Text = Convert.ToString(rdrShowChallanDetailsRecords["SECTION_NO"]);
					
					mskViewChallanDetailsDate.Text = Convert.ToString(rdrShowChallanDetailsRecords["DEPOSIT_DATE"]);
					
					// Holds whichever number the CASE expression chose, so the label set below
					// must match it.
					txtViewChallanDetailsChallanNo.Text = Convert.ToString(rdrShowChallanDetailsRecords["CHALLAN_NO"]);
					
					// The caption follows BOOK_ENTRY: "Trf Vchr(DDO Sl.)" for 1 and "Challan No."
					// for 0. Any other value leaves the previous caption.
					if(Convert.ToString(rdrShowChallanDetailsRecords["BOOK_ENTRY"]) == "1")
						lblViewChallanDetailsChallanNo.Text = "Trf Vchr(DDO Sl.)";
					else if(Convert.ToString(rdrShowChallanDetailsRecords["BOOK_ENTRY"]) == "0")
						lblViewChallanDetailsChallanNo.Text = "Challan No.";

					// Shows the net tax, with NULL read as 0. For example, 10000 total with 200
					// interest and 50 others allocated gives "9750.00".
					txtViewChallanDetailsTotalTax.Text = string.Format("{0:0.00}",((Convert.ToString(rdrShowChallanDetailsRecords["TOT_TAX"]) == "")?Convert.ToDouble("0"):Convert.ToDouble(rdrShowChallanDetailsRecords["TOT_TAX"])));

					// The control total comes straight from CTRL_TOT_TAX and is not reduced by the
					// allocated amounts.
					txtViewDeducteeTotalTaxDeposited.Text = string.Format("{0:0.00}",((Convert.ToString(rdrShowChallanDetailsRecords["CTRL_TOT_TAX"]) == "")?Convert.ToDouble("0"):Convert.ToDouble(rdrShowChallanDetailsRecords["CTRL_TOT_TAX"])));

					//Hides the Option to enter Higher Rate of Tax for earlier Financial Years
					if(Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 6) 
					{
						// The selected financial year's item data is read as an integer, and
						// values below 6 hide the option. This method never makes the button
						// visible again.
						rbnHigherRate.Visible = false;
					}

					rdrShowChallanDetailsRecords.Close();
					rdrShowChallanDetailsRecords.Dispose();
					
					// Focus moves to the deductee name so entry can begin straight away.
					txtDeducteeName.Select();							
					return true;
				}

				rdrShowChallanDetailsRecords.Close();
				rdrShowChallanDetailsRecords.Dispose();
				cmnService.J_UserMessage("Data does not exist");
				// No challan found: the current challan id is cleared, just as in
				// ShowChallanRecord.
				lngChallanID = 0;

				//Displays the Data in DataGrid for View Purpose
				if(strCheckFields =="")
					strSQL = strQuery + "order by " + strOrderBy;
				else
					strSQL = strQuery + strCheckFields + "order by " + strOrderBy;

				// Only dsetChallanDetailsGridClone is cleared and replaced. The grid filled is
				// still dgcViewChallan, the same grid ShowChallanRecord fills.
				if(dsetChallanDetailsGridClone != null)
					dsetChallanDetailsGridClone.Clear();
				dsetChallanDetailsGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan,strSQL,strMatrix);

				return false;
			} 
			catch ( Exception ex )
			{
				// The catch closes the reader only if it was opened before the failure, then shows
				// the exception message and returns false.
				if( rdrShowChallanDetailsRecords != null )
				{
					rdrShowChallanDetailsRecords.Close();
					rdrShowChallanDetailsRecords.Dispose();
				}
                cmnService.J_UserMessage(ex.Message);
				return false;
			}
		}
        #endregion
    }//end of class TrnForm27Q
}//end of namespace TDSMAN.FormTrn
