/*
 * Drives the tabbed Form 26Q transaction screen. Tab changes and buttons switch the form between
 * modes, and the mode is stored only as text in lblMode and lblSearchMode. Later handlers compare
 * those strings to decide which grid and search panel to act on. Search, cancel and refresh build
 * SQL in strSQL from strQuery, an optional filter fragment in strCheckFields and strOrderBy. They
 * then reload dgcViewChallan or dgcViewDeductee through dmlService into dsetGridClone and move
 * back to the remembered lngChallanID or lngDeducteeDetailID. Challan grid events copy the current
 * row's first column into lngChallanID and enable the buttons that depend on a challan being
 * chosen.
 */
namespace TDSMAN.FormTrn
{
	#region "Using"
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Data.OracleClient;
	using System.Data.SqlClient;
	using System.Drawing;
	using System.Windows.Forms;
	using System.IO;
	using Microsoft.Office.Interop.Excel;
	using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;
	using ZALVINOR.VB;
	using TDSMAN.FormGen;
	using TDSMAN.Classes;
	#endregion

	public partial class TrnForm26Q : TDSMAN.FormGen.GenForm
	{
		#region "Tab Index Change : Set Controls Values "
		/// <summary>
		/// Runs when a tab is selected. Each branch sets the mode labels and whether Save and
		/// Cancel are enabled. The challan and TDS return branches also clear the inputs. The
		/// lblSearchMode text set here is what the search, refresh and cancel handlers later branch
		/// on, so renaming these strings means changing those comparisons as well.
		/// </summary>
		private void tbcCompany_SelectedIndexChanged( Object eventSender , System.EventArgs eventArgs )
		{
			// This procedure manages the visibility of different controls
			// as per the index chosen
			if( this.tbcCompany.SelectedTab == this.tbpBasicInformation )
			{
				// On the basic information tab, Save and Cancel are greyed out, Exit stays active
				// and grpMain is enabled. The detail tabs below do the reverse with grpMain.
				lblMode.Text = "View Mode";
				lblSearchMode.Text = "Basic Information";
				BtnSave.Enabled = false;
				BtnSave.BackColor = Color.LightGray;
				BtnCancel.Enabled = false;
				BtnCancel.BackColor = Color.LightGray;
				BtnExit.Enabled = true;
				BtnExit.BackColor = Color.Lavender;
				grpMain.Enabled = true;
			}
			else if( this.tbcCompany.SelectedTab == this.tbpChallanDetails )
			{
				lblMode.Text = "Add Mode";
				lblSearchMode.Text = "Challan Details";
				BtnSave.Enabled = true;
				BtnSave.BackColor = Color.Lavender;
				BtnCancel.Enabled = true;
				BtnCancel.BackColor = Color.Lavender;
				grpMain.Enabled = false;

				
				// Controls are cleared first. The next serial number and the grid are filled after
				// this, so they are not wiped by the clear.
				ClearControls();
				
				// Next challan serial is the highest SL_NO among challans of the current basic
				// info record plus one; a maximum of 4 gives "5". The leading "" turns the sum
				// into text.
				txtChallanSrlNo.Text = "" + ( dmlService.J_ReturnMaxValue( "TRN_CHALLAN" , "SL_NO" , "BASIC_INFO_ID = " + lngBasicInfoID + "" ) + 1 );

				// Only the first character of the deductor type is tested. "A" or "S" enables the
				// transfer voucher box; any other first letter greys it out.
				if( txtDeductorType.Text.Substring( 0 , 1 ) == "A" || txtDeductorType.Text.Substring( 0 , 1 ) == "S" )
				{
					txtTransferVoucherNo.Enabled = true;
					txtTransferVoucherNo.BackColor = Color.White;
				}
				else
				{
					txtTransferVoucherNo.Enabled = false;
					txtTransferVoucherNo.BackColor = Color.LightGray;
				}
				// The grid is loaded for the same lngBasicInfoID whose maximum serial was just
				// read.
				LoadChallanGrid( lngBasicInfoID );
				
				// Focus goes to the section combo, the first field of a new challan.
				cmbSection.Select();
			}
			else if( this.tbcCompany.SelectedTab == this.tbpDeducteeDetails )
			{
				lblMode.Text = "Add Mode";
				lblSearchMode.Text = "Deductee Details";
				BtnSave.Enabled = true;
				BtnSave.BackColor = Color.Lavender;
				BtnCancel.Enabled = true;
				BtnCancel.BackColor = Color.Lavender;
				grpMain.Enabled = false;
			}
			
			else if( this.tbcCompany.SelectedTab == this.tbpGenerateTDSReturn )
			{
				lblMode.Text = "Add Mode";
				lblSearchMode.Text = "Generate TDS Return";
				BtnSave.Enabled = true;
				BtnSave.BackColor = Color.Lavender;
				BtnCancel.Enabled = true;
				BtnCancel.BackColor = Color.Lavender;
				grpMain.Enabled = false;
				
				ClearControls();
				
				if( ShowRecordGenerateTDS( lngBasicInfoID ) == false )
				{
					btnErrorViewClose.Enabled = false;
					btnErrorViewClose.BackColor = Color.Gray;
				}
				else	
				{
					btnErrorViewClose.Enabled = false;
					btnErrorViewClose.BackColor = Color.Gray;
				}
			}
		}
		#endregion	

		#region "Buttons: Add Challan Entry"
		/// <summary>
		/// Opens challan entry. It swaps the current tab for the challan tab and puts the form in
		/// Add Mode. It then reloads the sections for this form number, sets the next serial
		/// number, lays out the fields by deductor type and loads the grid.
		/// </summary>
		private void btnChallanEntry_Click( Object eventSender , System.EventArgs eventArgs )
		{
			BtnCancel.Visible = false;
			if( lblSearchMode.Text == "Basic Information" )
			{
				// Only the tab matching the current lblSearchMode text is removed before the
				// challan tab is added. From any other mode no tab is removed.
				tbcCompany.TabPages.Remove( tbpBasicInformation );
			}
			else if( lblSearchMode.Text == "Deductee Details" )
			{
				tbcCompany.TabPages.Remove( tbpDeducteeDetails );
			}

			tbcCompany.TabPages.Add( tbpChallanDetails );
			lblMode.Text = "Add Mode";
			lblMode.ForeColor = Color.GreenYellow;
			lblSearchMode.Text = "Challan Details";
			
			// Colours are chosen from the mode text, so this call must follow the lblMode
			// assignment above.
			BackgroundColorChangeChallan( lblMode.Text );
			
			BtnSave.Enabled = true;
			BtnSave.BackColor = Color.Lavender;
			BtnCancel.Enabled = true;
			BtnCancel.BackColor = Color.Lavender;
			BtnCancel.Text = "Back to Home Screen";
			BtnSort.Enabled = true;
			BtnSort.BackColor = Color.Lavender;
			BtnSearch.Enabled = true;
			BtnSearch.BackColor = Color.Lavender;
			BtnRefresh.Enabled = true;
			BtnRefresh.BackColor = Color.Lavender;

			// In Add Mode the interest and others allocated fields are hidden and Remarks moves up
			// to y 334. The double-click handler moves it back to y 383 when it shows those
			// fields, a shift of 49 pixels.
			lblInterestAllocated.Visible = false;
			txtInterestAllocated.Visible = false;
			lblOthersAllocated.Visible = false;
			txtOthersAllocated.Visible = false;
			lblRemarks.Location = new System.Drawing.Point( 14, 334 );
			txtRemarks.Location = new System.Drawing.Point( 74, 331 );

			btnChallanDeducteeEntry.Visible = true;
			// Deductee entry stays disabled until a challan row is chosen. The grid click and
			// cell-changed handlers enable it when lngChallanID is above zero in Add Mode.
			btnChallanDeducteeEntry.Enabled = false;
			btnChallanDeducteeEntry.BackColor = Color.LightGray;
			
			grpMain.Enabled = false;
			ClearControls();

			//---"SECTION DETAILS "
			strSQL = " SELECT SECTION_ID, " +
					    "       SECTION_NO " +
					    "FROM   MST_SECTION " + 
					    "WHERE  FORM_NAME = '"+ strFormNo +"' " +
					    "ORDER BY SECTION_ID";


			// The section list holds only the rows whose FORM_NAME equals strFormNo, ordered by
			// SECTION_ID. If filling the combo fails, the handler stops here, leaving the date,
			// serial, layout and grid as they were.
			if( dmlService.J_PopulateComboBox( ( strSQL ) , ref cmbSection ) == false )
				return;

			mskDateOfPayment.Text = DateTime.Now.ToString();
			txtBSRCode.Text = "";
			txtChequeNo.Text = "";
      //---"SR NUMBER"
      txtChallanSrlNo.Text = "" + ( dmlService.J_ReturnMaxValue( "TRN_CHALLAN" , "SL_NO" , "BASIC_INFO_ID = " + lngBasicInfoID + "" ) + 1 );
			
			// For deductor types starting with "A" or "S", the book entry checkbox is shown and
			// the serial label and box sit at x 17 and 102. Otherwise the checkbox is hidden and
			// both move 68 pixels right, to 85 and 170, taking up the space it left.
			if( txtDeductorType.Text.Substring( 0 , 1 ) == "A" || txtDeductorType.Text.Substring( 0 , 1 ) == "S" )
			{
        chkBookEntry.Visible = true;
        lblSrlNo.Location = new System.Drawing.Point( 17 , 14 );
				txtChallanSrlNo.Location = new System.Drawing.Point( 102 , 10 );
			}
			else
			{
        chkBookEntry.Visible = false;
        lblSrlNo.Location = new System.Drawing.Point( 85 , 14 );
				txtChallanSrlNo.Location = new System.Drawing.Point( 170 , 10 );
			}
			// This call passes the event sender and arguments through, unlike the one-argument
			// call in the tab handler.
			LoadChallanGrid( lngBasicInfoID , eventSender , eventArgs );
			
			cmbSection.Select();
			
			// Passes false for each of the seven flags.
			ControlSummaryVisible( false , false , false , false , false , false , false );
		}
		#endregion

		#region "Buttons: Generate Returns"
		/// <summary>
		/// Starts return generation only when at least one challan is counted. It shows the
		/// generation group, locks the main group and the entry buttons, and fills the assessment
		/// year and the output folder.
		/// </summary>
		private void btnGenerateReturns_Click( Object eventSender , System.EventArgs eventArgs )
		{			
			// The total in txtTotalChallanRecords is parsed as an integer. A value of zero or less
			// shows the message, moves focus to the deductee entry button and returns.
			if( ( cmnService.J_ReturnInt32Value( this.txtTotalChallanRecords.Text ) > 0 ) == false) 
			{
				cmnService.J_UserMessage( "Atleast one Challan needed for File Generation" );
				btnChallanDeducteeEntry.Select();
				return;
			}
			else
			{
				this.grpGenerateReturns.Visible = true ;
				this.grpMain.Enabled = false;

                this.grpNILReturn.Enabled = false;
                this.grpAddressChange.Enabled = false;

                btnChallanDeducteeEntry.Enabled = false;
                btnChallanDeducteeEntry.BackColor = Color.LightGray;
                BtnCancel.Enabled = false;
                BtnCancel.BackColor = Color.LightGray;
                this.chkCSIFileDownload.Checked = false;
                btnOpenOutputFolder.Enabled = false;
                btnOpenOutputFolder.BackColor = Color.LightGray;

                lblGenerateTDSMessage.Visible = true;
                lblGenerateTDSMessage.Text = "TDS filing involves following steps :";
                lblGenerateTDSMessage1.Text = " 1. Generation of text file. "
                    + "\n 2. Creation of FVU file using the text file. " +
                    "\n 3. Printing of Form 27A.";

				// Assessment year is derived from the selected financial year text.
				txtAssessmentYear.Text = TdsMan.T_ReturnAssessmentYear( this.cmbFinancialYear.Text );
				this.txtInputFileName.Text = "";
                // Output folder is StartupPath\FVU Files\<TAN>\<financial year>\26Q\<quarter>,
                // built from the TAN, year and quarter texts. Path.Combine joins the startup path
                // to the relative part.
                this.txtOutputFolder.Text = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "FVU Files\\" + txtTAN.Text + "\\" + cmbFinancialYear.Text + "\\26Q\\" + cmbQuarter.Text);
   
				EnabilityLastGenerationStatus( lngBasicInfoID , false );
				// The CSI download checkbox was unchecked above. Here it is disabled for a NIL
				// return and enabled otherwise.
				if (chkNILReturn.Checked)
                    chkCSIFileDownload.Enabled = false;
                else
                    chkCSIFileDownload.Enabled = true;
                btnGenerateTextFile.Select();
	}
		}
		#endregion
		
		#region "Buttons: View Company Details"
		/// <summary>
		/// Passes the selected company, form number and basic info id through static fields on
		/// Classes.TDSMAN, all set before the view form is created. The form then opens as an MDI
		/// child of the active form.
		/// </summary>
		private void lnkViewCompanyDetails_LinkClicked( Object eventSender , System.Windows.Forms.LinkLabelLinkClickedEventArgs eventArgs )
		{
			// GetItemData returns the value stored with the selected company item, which is
			// converted to an int.
			Classes.TDSMAN.T_pCompanyId = Convert.ToInt32( VB6.GetItemData( this.cmbCompany , this.cmbCompany.SelectedIndex ) );
			Classes.TDSMAN.T_pFormNo = this.strFormNo;
			Classes.TDSMAN.T_pBasicInfoId = this.lngBasicInfoID;

			//---"DISPLAYING THE "
			FormMst.MstViewCompanyDetails frmTrnViewCompanyDetails = new FormMst.MstViewCompanyDetails();
			frmTrnViewCompanyDetails.MdiParent = System.Windows.Forms.Form.ActiveForm;
			frmTrnViewCompanyDetails.Show();
			
		}
		#endregion
		
		#region "Buttons: View Responsible Person Details"
		/// <summary>
		/// Same hand-off as the company details link, followed by opening the responsible person
		/// view.
		/// </summary>
		private void lnkViewRPDetails_LinkClicked( Object eventSender , System.Windows.Forms.LinkLabelLinkClickedEventArgs eventArgs )
		{
			Classes.TDSMAN.T_pCompanyId = Convert.ToInt32( VB6.GetItemData( this.cmbCompany , this.cmbCompany.SelectedIndex ) );
			Classes.TDSMAN.T_pFormNo = this.strFormNo;
			Classes.TDSMAN.T_pBasicInfoId = this.lngBasicInfoID;
        
			//---"DISPLAYING THE "
			FormMst.MstViewResponsiblePersonDetails frmTrnViewResponsiblePersonDetails = new FormMst.MstViewResponsiblePersonDetails();
			frmTrnViewResponsiblePersonDetails.MdiParent = System.Windows.Forms.Form.ActiveForm;
			frmTrnViewResponsiblePersonDetails.Show();
			
		}
		#endregion

		#region "Searching : Generic Search Functions"
		/// <summary>
		/// Opens the search panel for the current tab after validation; the query itself runs in
		/// BtnSearchOK_Click. The challan panel reloads its section combo and clears its fields,
		/// and the deductee panel clears its fields.
		/// </summary>
		private void BtnSearch_Click( Object eventSender , System.EventArgs eventArgs )
		{
			try
			{
				// The mode label is changed before validation, so it reads "Searching Mode" even
				// when validation fails and the handler returns.
				this.lblMode.Text = "Searching Mode";
				
				if( ValidateFields() == false )
					return;
				
				// The sort panel is hidden so only one panel is open at a time.
				grpSort.Visible = false;
				
				if( this.lblSearchMode.Text == "Challan Details" )
				{
					this.grpSearch.Visible = true;
					
					//---"CHALLAN DETAILS SEARCH"
					this.txtSlNoSearch.Text = "";

                    strSQL = " SELECT SECTION_ID, " +
						"       SECTION_NO " +
						"FROM   MST_SECTION " + 
						"WHERE  FORM_NAME = '"+ strFormNo +"' " +
						"ORDER BY SECTION_ID";
                    
                    // If the section combo cannot be filled, the panel stays visible but the
                    // fields below are not reset.
                    if( dmlService.J_PopulateComboBox( strSQL , ref this.cmbSectionNoSearch ) == false )
						return;
					
					this.mskDepositDateSearch.Text = "";
					this.txtChallanNoSearch.Text = "";
					this.txtTransferVoucherNoSearch.Text = "";
					this.txtSlNoSearch.Select();
				}
				else if( this.lblSearchMode.Text == "Deductee Details" )
				{
					this.grpSearchDeductee.Visible = true;
					//---"DEDUCTEE DETAILS SEARCH"
					this.txtSlNoDSearch.Text = "";
					this.txtPANSearch.Text = "";
					this.txtDeducteeNameSearch.Text = "";
					this.mskDateSearch.Text = "";
					this.txtSlNoDSearch.Select();
				}
			}
			catch( Exception exc )
			{
				cmnService.J_UserMessage( exc.Message );
			}
		}
		#endregion
		
		#region "Searching : Search Ok button: Populate Grid on search parameters"
		/// <summary>
		/// Builds a filter from every filled search field, runs strQuery plus the filter plus ORDER
		/// BY strOrderBy and shows the result. Each fragment starts with "AND" and ends with a
		/// space so fragments can be chained directly after strQuery. strCheckFields is kept after
		/// the search so Cancel can rerun the same filter.
		/// </summary>
		private void BtnSearchOK_Click( Object eventSender , System.EventArgs eventArgs )
		{
			try
			{
				//---"VALIDATING CONTROLS"
				if( ValidateFields() == false )
					return;
				//---"CHALLAN/DEDUCTEE SEARCH"
				this.strCheckFields = "";
				if( this.lblSearchMode.Text == "Challan Details" )
				{
					//---"BASIC SEARCH"
          if (this.txtSlNoSearch.Text.Trim() != "")
          {
            // Serial number is compared as a number, parsed through J_ReturnDoubleValue.
            this.strCheckFields = this.strCheckFields + "AND TRN_CHALLAN.SL_NO = " + cmnService.J_ReturnDoubleValue(this.txtSlNoSearch.Text) + " ";
          }
          // Index 0 counts as no section chosen; any later index filters on that item's stored
          // SECTION_ID.
          if (this.cmbSectionNoSearch.SelectedIndex > 0)
          {
            this.strCheckFields = this.strCheckFields + "AND MST_SECTION.SECTION_ID = " + VB6.GetItemData(this.cmbSectionNoSearch, this.cmbSectionNoSearch.SelectedIndex) + " ";
          }
          if (this.txtChallanNoSearch.Text.Trim() != "")
          {
            // Challan and voucher numbers match anywhere in the value, using %text% on the
            // trimmed, upper-cased input after J_ReplaceQuote.
            this.strCheckFields = this.strCheckFields + "AND TRN_CHALLAN.CHALLAN_NO like '%" + cmnService.J_ReplaceQuote(this.txtChallanNoSearch.Text.Trim().ToUpper()) + "%' ";
          }
          if (this.txtTransferVoucherNoSearch.Text.Trim() != "")
          {
            this.strCheckFields = this.strCheckFields + "AND TRN_CHALLAN.TRANSFER_VOUCHER_NO like '%" + cmnService.J_ReplaceQuote(this.txtTransferVoucherNoSearch.Text.Trim().ToUpper()) + "%' ";
          }
          // A deposit date filter is added only when the masked box is not blank. The date is
          // converted to MM/dd/yyyy and wrapped in J_DateOperator on both sides.
          if (dtService.J_IsBlankDateCheck(ref this.mskDepositDateSearch, J_ShowMessage.NO) == false)
          {
            this.strCheckFields = this.strCheckFields + "AND TRN_CHALLAN.DEPOSIT_DATE =  " + cmnService.J_DateOperator() + "" + dtService.J_ConvertMMddyyyy(this.mskDepositDateSearch) + "" + cmnService.J_DateOperator() + " ";
          }
          //---"RETRIEVE RECORDS"
          strSQL = ( this.strQuery + this.strCheckFields + "ORDER BY " + this.strOrderBy );
          // The previous dataset is cleared before the new one replaces it.
          if (this.dsetGridClone != null)
            this.dsetGridClone.Clear();
          this.dsetGridClone = dmlService.J_ShowDataInGrid(ref this.dgcViewChallan, strSQL, strMatrix);
          if (this.dsetGridClone == null)
            return;
          // If the grid cannot be placed on the remembered challan, focus returns to the serial
          // field and the search panel stays open.
          if (dmlService.J_setGridPosition(ref this.dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID) == false)
          {
            this.txtSlNoSearch.Select();
            return;
          }
          // The first grid column holds the challan id; the cell is turned into text and then into
          // Int64.
          this.lngChallanID = Convert.ToInt64(Convert.ToString(this.dgcViewChallan[this.dgcViewChallan.CurrentRowIndex, 0]));
          if (this.lngChallanID > 0)
          {
            if (this.lblMode.Text == "Add Mode")
            {
              this.btnChallanDeducteeEntry.Enabled = true;
              this.btnChallanDeducteeEntry.BackColor = Color.Lavender;
              this.BtnEdit.Enabled = true;
              this.BtnEdit.BackColor = Color.Lavender;
            }
          }
          else
          {
            this.btnChallanDeducteeEntry.Enabled = false;
            this.btnChallanDeducteeEntry.BackColor = Color.LightGray;
          }
          // The search panel closes only after a successful load and positioning.
          this.lblMode.Text = "Add Mode";
          this.grpSearch.Visible = false;
        }
        else if (this.lblSearchMode.Text == "Deductee Details")
        {
          //---"BASIC SEARCH"
          if (this.txtSlNoDSearch.Text.Trim() != "")
          {
            this.strCheckFields = this.strCheckFields + "AND TRN_DEDUCTEE_DETAILS.SL_NO = " + cmnService.J_ReturnDoubleValue(this.txtSlNoDSearch.Text) + " ";
          }
          if (this.txtPANSearch.Text.Trim() != "")
          {
            // PAN must match exactly, while the deductee name matches as a prefix, with only a
            // trailing %.
            this.strCheckFields = this.strCheckFields + "AND MST_DEDUCTEE.DEDUCTEE_PAN ='" + cmnService.J_ReplaceQuote(this.txtPANSearch.Text.Trim().ToUpper()) + "' ";
          }
          if (this.txtDeducteeNameSearch.Text.Trim() != "")
          {
            this.strCheckFields = this.strCheckFields + "AND MST_DEDUCTEE.DEDUCTEE_NAME like '" + cmnService.J_ReplaceQuote(this.txtDeducteeNameSearch.Text.Trim().ToUpper()) + "%' ";
          }
          if (dtService.J_IsBlankDateCheck(ref this.mskDateSearch, J_ShowMessage.NO) == false)
          {
            this.strCheckFields = this.strCheckFields + "AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE =  " + cmnService.J_DateOperator() + "" + dtService.J_ConvertMMddyyyy(this.mskDateSearch) + "" + cmnService.J_DateOperator() + " ";
          }
          //        '"RETRIEVE RECORDS"
          strSQL = (this.strQuery + this.strCheckFields + "ORDER BY " + this.strOrderBy);
          if (this.dsetGridClone != null)
            this.dsetGridClone.Clear();
          this.dsetGridClone = dmlService.J_ShowDataInGrid(ref this.dgcViewDeductee, strSQL, strMatrix);
          if (this.dsetGridClone == null)
            return;
          // Positioning uses lngDeducteeDetailID as it stands; this branch does not read it back
          // from the grid.
          if (dmlService.J_setGridPosition(ref this.dgcViewDeductee, dsetGridClone, "DEDUCTEE_DETAIL_ID", lngDeducteeDetailID) == false)
          {
            this.txtSlNoDSearch.Select();
            return;
          }
          this.lblMode.Text = "Add Mode";
          this.grpSearchDeductee.Visible = false;
          }
          }
          catch (Exception exc)
          {
            cmnService.J_UserMessage(exc.Message);
          }
        }
        #endregion

        #region "Searching: Handle Text Box Key Press on Pressing Enter Key to Call Search Ok"
        /// <summary>
        /// Escape (27) pressed on the OK button runs Cancel.
        /// </summary>
        private void BtnSearchOK_KeyPress( Object eventSender , System.Windows.Forms.KeyPressEventArgs eventArgs )
		{
			if( Convert.ToInt64(eventArgs.KeyChar) == 27 )
				BtnSearchCancel_Click( this.BtnSearchCancel , new System.EventArgs() );
		}
		#endregion

		#region "Searching: Search Cancel button: Return to Main Search Mode"
		/// <summary>
		/// Closes both search panels and reloads the grid for the current tab. A filter left in
		/// strCheckFields by a search is still applied; for example, after searching for serial 3,
		/// Cancel still shows only serial 3.
		/// </summary>
		private void BtnSearchCancel_Click( Object eventSender , System.EventArgs eventArgs )
		{
			try
			{
				this.lblMode.Text = "Add Mode";
				this.grpSearch.Visible = false;
				
				this.grpSearchDeductee.Visible = false;
				
				if( this.lblSearchMode.Text == "Challan Details" )
				{
          if (this.strCheckFields == "")
            this.strSQL = (this.strQuery + "order by " + this.strOrderBy);
          else
            this.strSQL = (this.strQuery + this.strCheckFields + "order by " + this.strOrderBy);
          if (this.dsetGridClone != null)
            this.dsetGridClone.Clear();
          this.dsetGridClone = dmlService.J_ShowDataInGrid(ref this.dgcViewChallan, strSQL, strMatrix);
          if (this.dsetGridClone == null)
            return;
          dmlService.J_setGridPosition(ref this.dgcViewChallan, dsetGridClone, "CHALLAN_ID", lngChallanID);
          // An empty grid gives a negative row index, so the handler stops before reading a cell.
          if (this.dgcViewChallan.CurrentRowIndex < 0)
            return;
          this.lngChallanID = Convert.ToInt64(Convert.ToString(this.dgcViewChallan[this.dgcViewChallan.CurrentRowIndex, 0]));
          if (this.lngChallanID > 0)
          {
            if (this.lblMode.Text == "Add Mode")
            {
              this.btnChallanDeducteeEntry.Enabled = true;
              this.btnChallanDeducteeEntry.BackColor = Color.Lavender;
              this.BtnEdit.Enabled = true;
              this.BtnEdit.BackColor = Color.Lavender;
            }
          }
          else
          {
            this.btnChallanDeducteeEntry.Enabled = false;
            this.btnChallanDeducteeEntry.BackColor = Color.LightGray;
          }
        }
        // The two label texts never match together, so at most one branch runs.
        if (this.lblSearchMode.Text == "Deductee Details")
        {
          if (this.strCheckFields == "")
            this.strSQL = (this.strQuery + "order by " + this.strOrderBy);
          else
            this.strSQL = (this.strQuery + this.strCheckFields + "order by " + this.strOrderBy);
          if (this.dsetGridClone != null)
            this.dsetGridClone.Clear();
          this.dsetGridClone = dmlService.J_ShowDataInGrid(ref this.dgcViewDeductee, strSQL, strMatrix);
          if (this.dsetGridClone == null)
            return;
          dmlService.J_setGridPosition(ref this.dgcViewDeductee, dsetGridClone, "DEDUCTEE_DETAIL_ID", lngDeducteeDetailID);
        }
      }
      catch (Exception exc)
      {
        cmnService.J_UserMessage(exc.Message);
        }
        }
        #endregion

        #region "Searching : Handle Text Box Key Press on Pressing Enter Key to Call Search Cancel"
        private void BtnSearchCancel_KeyPress( Object eventSender , System.Windows.Forms.KeyPressEventArgs eventArgs )
		{
			if( Convert.ToInt64(eventArgs.KeyChar) == 27 )
				BtnSearchCancel_Click( this.BtnSearchCancel , new System.EventArgs() );
		}
		#endregion

		#region "Buttons : Other Buttons : Refresh, Delete"
		/// <summary>
		/// Clears the inputs, drops any search filter, reloads the full list for the current tab,
		/// moves back to the remembered row and resets the next serial number.
		/// </summary>
		private void BtnRefresh_Click( Object eventSender , System.EventArgs eventArgs )
		{
			try
			{
				lblMode.Text = "Add Mode";
				ClearControls();
				
				if( lblSearchMode.Text == "Challan Details" )
				{
					BackgroundColorChangeChallan( lblMode.Text );
					grpSearch.Visible = false;
					strCheckFields = "";
					strSQL = strQuery + "order by " + strOrderBy;
					
					if( dsetGridClone != null )
						dsetGridClone.Clear();
					
					dsetGridClone = dmlService.J_ShowDataInGrid( ref dgcViewChallan , strSQL , strMatrix );
					
					if( dsetGridClone == null )
						return;
					dmlService.J_setGridPosition( ref dgcViewChallan , dsetGridClone , "CHALLAN_ID" , lngChallanID );
					
					txtChallanSrlNo.Text = "" + ( dmlService.J_ReturnMaxValue( "TRN_CHALLAN" , "SL_NO" , "BASIC_INFO_ID = " + lngBasicInfoID + "" ) + 1 );
					
					return;
				}
				if( lblSearchMode.Text == "Deductee Details" )
				{
					// Deductee refresh also hides the deducted date label, box and format hint.
					BackgroundColorChangeDeductee( lblMode.Text );
					lblDeductedDate.Visible = false;
					mskDeductedDate.Visible = false;
					lblDeductedDateFormat.Visible = false;
					grpSearchDeductee.Visible = false;
					strCheckFields = "";
					strSQL = strQuery + "order by " + strOrderBy;
					
					if( dsetGridClone != null )
						dsetGridClone.Clear();
					dsetGridClone = dmlService.J_ShowDataInGrid( ref dgcViewDeductee , strSQL , strMatrix );
					
					if( dsetGridClone == null )
						return;
					dmlService.J_setGridPosition( ref dgcViewDeductee , dsetGridClone , "DEDUCTEE_DETAIL_ID" , lngDeducteeDetailID );
					
					// Next deductee serial is counted per challan: highest SL_NO under
					// lngChallanID plus one.
					txtDeducteeSrlNo.Text = "" + ( dmlService.J_ReturnMaxValue( "TRN_DEDUCTEE_DETAILS" , "SL_NO" , "CHALLAN_ID = " + lngChallanID + "" ) + 1 );
					
					return;
				}
			}
			catch( Exception exc )
			{
				cmnService.J_UserMessage( exc.Message );
			}
		}
		#endregion

		#region "Buttons : Other Buttons : Delete"
		/// <summary>
		/// Delete is ignored in Edit Mode. Otherwise the mode becomes "Delete Mode" and the search
		/// panels close before Insert_Update_Delete_Data is called.
		/// </summary>
		private void BtnDelete_Click( Object eventSender , System.EventArgs eventArgs )
		{
			if( lblMode.Text == "Edit Mode" )
				return;
			lblMode.Text = "Delete Mode";
			grpSearch.Visible = false;
			grpSearchDeductee.Visible = false;
			
			Insert_Update_Delete_Data( );
		}
		#endregion
		
		#region "Searching : Handle Text Box Key Press: Challan Serial Number for Search"
		/// <summary>
		/// Enter runs the search and Escape cancels it. Every key, Enter and Escape included, then
		/// goes through gTextBoxValidation with "N,5,0", and a rejected key is marked Handled so it
		/// is not typed.
		/// </summary>
		private void txtSlNoSearch_KeyPress( Object eventSender , System.Windows.Forms.KeyPressEventArgs eventArgs )
		{
			if( Convert.ToInt32(eventArgs.KeyChar) == 13)
			    BtnSearchOK_Click(eventSender, eventArgs);
			if( Convert.ToInt32(eventArgs.KeyChar) == 27)
			    BtnSearchCancel_Click(eventSender, eventArgs);
			if( !mainVB.gTextBoxValidation(Convert.ToInt16(eventArgs.KeyChar), "N,5,0", this.txtSlNoSearch, "") )
			    eventArgs.Handled = true;
        }
        #endregion

        #region "Searching : Handle Text Box Key Press: Deductee Serial Number for Search"
        private void txtSlNoDSearch_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            if( Convert.ToInt32(eventArgs.KeyChar) == 13 )
                BtnSearchOK_Click(eventSender, eventArgs);
            if( Convert.ToInt32(eventArgs.KeyChar) == 27 )
                BtnSearchCancel_Click(eventSender, eventArgs);
            if( !mainVB.gTextBoxValidation(Convert.ToInt16(eventArgs.KeyChar), "N,5,0", this.txtSlNoDSearch, "") )
                eventArgs.Handled = true;
        }
        #endregion
		
		#region "Data Grid: Actions to be Taken on Clicking Columns on Grid"
		/// <summary>
		/// With no current row, focus goes to the section combo. Otherwise the row's challan id is
		/// stored, and Add Mode enables deductee entry, Edit and Delete for an id above zero. Entry
		/// and Edit are greyed for any other id. The row is then selected and the grid takes focus.
		/// </summary>
		private void dgcViewChallan_Click(Object eventSender, System.EventArgs eventArgs)
		{
			if (this.dgcViewChallan.CurrentRowIndex < 0)
			{
				this.cmbSection.Focus();
				return;
			}

			this.lngChallanID = Convert.ToInt64( Convert.ToString( this.dgcViewChallan[ this.dgcViewChallan.CurrentRowIndex, 0 ] ) );
            if (this.lngChallanID > 0)
            {
                if (this.lblMode.Text == "Add Mode")
                {
                    this.btnChallanDeducteeEntry.Enabled = true;
                    this.btnChallanDeducteeEntry.BackColor = Color.Lavender;
                    this.BtnEdit.Enabled = true;
                    this.BtnEdit.BackColor = Color.Lavender;
                    this.BtnDelete.Enabled = true;
                    this.BtnDelete.BackColor = Color.Lavender;
                }
            }
            else
            {
                this.btnChallanDeducteeEntry.Enabled = false;
                this.btnChallanDeducteeEntry.BackColor = Color.LightGray;
                this.BtnEdit.Enabled = false;
                this.BtnEdit.BackColor = Color.LightGray;
            }
            this.dgcViewChallan.Select(this.dgcViewChallan.CurrentRowIndex);
			this.dgcViewChallan.Select();
            this.dgcViewChallan.Focus();
		}


        /// <summary>
        /// Loads the current challan row into the entry controls and switches to Edit Mode, showing
        /// the interest and others fields. With no row it shows "Record not found" and moves back
        /// to lngChallanID. If ShowChallanRecord returns false, the grid is repositioned and the
        /// Edit Mode setup below still runs.
        /// </summary>
        private void dgcViewChallan_DoubleClick( Object eventSender , System.EventArgs eventArgs )
		{
			try
			{
				if( this.dgcViewChallan.CurrentRowIndex < 0 )
				{
					cmnService.J_UserMessage( "Record not found" );
					if( dsetGridClone == null )
						return;
					dmlService.J_setGridPosition( ref dgcViewChallan , dsetGridClone , "CHALLAN_ID" , lngChallanID );
					return;
				}
				this.ClearControls();
				if( ShowChallanRecord( Convert.ToInt64(Convert.ToString(this.dgcViewChallan[this.dgcViewChallan.CurrentRowIndex, 0])) ) == false )
				{
					if( dsetGridClone == null )
						return;
					dmlService.J_setGridPosition( ref dgcViewChallan , dsetGridClone , "CHALLAN_ID" , lngChallanID );
				}
				
				this.lblMode.Text = "Edit Mode";
				// J_StatusButton sets the buttons from the mode text. The assignments after it run
				// later, so they decide the state of the buttons they touch.
				cmnService.J_StatusButton( this , lblMode.Text );
				this.btnChallanDeducteeEntry.Enabled = false;
				this.btnChallanDeducteeEntry.BackColor = Color.LightGray;
				this.lblInterestAllocated.Visible = true;
				this.txtInterestAllocated.Visible = true;
				this.lblOthersAllocated.Visible = true;
				this.txtOthersAllocated.Visible = true;
				this.lblRemarks.Location = new System.Drawing.Point( 14 , 383 );
				this.txtRemarks.Location = new System.Drawing.Point( 74 , 380 );
				BackgroundColorChangeChallan( this.lblMode.Text );
				this.BtnSort.Enabled = true;
				this.BtnSort.BackColor = Color.Lavender;
				
				this.BtnExit.Enabled = true;
				this.BtnExit.BackColor = Color.Lavender;
				// The filter is cleared, so a later Cancel reloads the unfiltered list.
				this.strCheckFields = "";
				
				return;
			}
			catch( Exception exc )
			{
				cmnService.J_UserMessage( exc.Message );
			}
		}
		#endregion
		
		#region "Data Grid : Handling Key Activity on Grid "
		/// <summary>
		/// The challan id is read from the current row first, so both Enter (edit, via
		/// double-click) and Delete act on that row.
		/// </summary>
		private void dgcViewChallan_KeyDown( Object eventSender , System.Windows.Forms.KeyEventArgs eventArgs )
		{
			try
			{
                if (this.dgcViewChallan.CurrentRowIndex == -1)
                    return;
                this.lngChallanID = Convert.ToInt64(Convert.ToString(this.dgcViewChallan[this.dgcViewChallan.CurrentRowIndex, 0]));
                if (eventArgs.KeyCode == Keys.Return)
                    dgcViewChallan_DoubleClick(eventSender, eventArgs);
                if (eventArgs.KeyCode == Keys.Delete)
                    BtnDelete_Click(eventSender, eventArgs);
            }
            catch( Exception exc )
			{
				cmnService.J_UserMessage( exc.Message );
			}
		}
		#endregion
		
		#region "Data Grid: Actions to be taken on Current Cell Changed of the Grid "
		/// <summary>
		/// Keeps lngChallanID in step with the current row during keyboard moves. It uses the same
		/// enabling rule as a click, but leaves the Delete button alone.
		/// </summary>
		private void dgcViewChallan_CurrentCellChanged(Object eventSender, System.EventArgs eventArgs)
		{
            if (this.dgcViewChallan.CurrentRowIndex < 0)
                return;
            this.lngChallanID = Convert.ToInt64(Convert.ToString(this.dgcViewChallan[this.dgcViewChallan.CurrentRowIndex, 0]));
            if (this.lngChallanID > 0)
            {
                if (this.lblMode.Text == "Add Mode")
                {
                    this.btnChallanDeducteeEntry.Enabled = true;
                    this.btnChallanDeducteeEntry.BackColor = Color.Lavender;
                    this.BtnEdit.Enabled = true;
                    this.BtnEdit.BackColor = Color.Lavender;
                }
            }
            else
            {
                this.btnChallanDeducteeEntry.Enabled = false;
                this.btnChallanDeducteeEntry.BackColor = Color.LightGray;
                this.BtnEdit.Enabled = false;
                this.BtnEdit.BackColor = Color.LightGray;
            }
        }
        #endregion

        #region "Data Grid: Actions to be Taken on Mouse Click of the Row of the Grid "

        /// <summary>
        /// A mouse click is handled the same way as a plain click.
        /// </summary>
        private void dgcViewChallan_MouseClick(Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			dgcViewChallan_Click( eventSender , eventArgs );
		}
		#endregion
		
		#region "Data Grid: Actions to be Taken on Grid : Mouse Move "
		private void dgcViewChallan_MouseMove(Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
		}
		#endregion

		#region "Check Box : Book Entry"
		/// <summary>
		/// Ticked means book entry: the BSR label becomes the 24G receipt number and the challan
		/// number box is swapped for the transfer voucher box. The cheque number is disabled and
		/// emptied. Unticking reverses this, and the box that is hidden is always emptied. Edit
		/// Mode colours the editable boxes Honeydew, other modes white.
		/// </summary>
		private void chkBookEntry_CheckedChanged( Object eventSender , System.EventArgs eventArgs )
		{
			if( this.chkBookEntry.Checked == true )
			{
				this.lblBSRCode.Text = "24G Receipt No. [410]";
				this.lblTrVchNo.Text = "Tr Vch(DDO Sl.) [412]";
				this.txtChallanNo.Visible = false;
				this.txtChallanNo.Text = "";
				this.txtTransferVoucherNo.Visible = true;
				
				if( lblMode.Text == "Edit Mode" )
					this.txtTransferVoucherNo.BackColor = Color.Honeydew;
				else
					this.txtTransferVoucherNo.BackColor = Color.White;
				
				this.txtChequeNo.Enabled = false;
				this.txtChequeNo.BackColor = Color.LightGray;
				this.txtChequeNo.Text = "";
			}
			else if( this.chkBookEntry.Checked == false )
			{
				this.lblBSRCode.Text = "BSR Code [410]";
				this.lblTrVchNo.Text = "Challan No. [412]";
				this.txtTransferVoucherNo.Visible = false;
				this.txtTransferVoucherNo.Text = "";
				this.txtChallanNo.Visible = true;
				
				if( lblMode.Text == "Edit Mode" )
					this.txtChallanNo.BackColor = Color.Honeydew;
				else
					this.txtChallanNo.BackColor = Color.White;
				
				this.txtChequeNo.Enabled = true;
				
				if( lblMode.Text == "Edit Mode" )
					this.txtChequeNo.BackColor = Color.Honeydew;
				else
					this.txtChequeNo.BackColor = Color.White;
			}
		}
		#endregion

		#region "Text Box: Challan Serial Number: Key Press "
		/// <summary>
		/// Enter moves to the next control by sending a Tab.
		/// </summary>
		private void txtChallanSrlNo_KeyPress( Object eventSender , System.Windows.Forms.KeyPressEventArgs eventArgs )
		{
            if (Convert.ToInt32(eventArgs.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
		}
		#endregion
		
		#region "Combo Box: Section: Key Press"
		private void cmbSection_KeyPress( Object eventSender , System.Windows.Forms.KeyPressEventArgs eventArgs )
		{
            if (Convert.ToInt32(eventArgs.KeyChar) == 13)
                System.Windows.Forms.SendKeys.Send("{tab}");
		}

        /// <summary>
        /// Does nothing while blnSectionDisplay is false. For any index above 0 it looks up that
        /// section's SECTION_DESCRIPTION by its stored id and shows it after T_ReplaceAmpersand.
        /// Index 0 hides the label.
        /// </summary>
        private void cmbSection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (blnSectionDisplay == false)
                return;

            if (this.cmbSection.SelectedIndex > 0)
            {
                this.lblSectionDisplay.Visible = true;
                this.lblSectionDisplay.Text = TdsMan.T_ReplaceAmpersand(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SECTION_DESCRIPTION FROM MST_SECTION WHERE SECTION_ID = " + Convert.ToInt32(VB6.GetItemData(this.cmbSection, this.cmbSection.SelectedIndex)) + "")));
            }
            else
            {
                this.lblSectionDisplay.Visible = false;
            }
        }
        #endregion

    }
}
