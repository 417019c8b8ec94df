/*
 * Drives the toolbar buttons, selector combos and tabs of the regular TDS return screen by
 * switching control enablement, colours, captions and mode labels. Two labels act as shared state:
 * lblSearchMode names the part being worked on (Basic Information, Challan Details, Deductee
 * Details or Generate TDS Return), and lblMode holds Add, Edit, View or Delete Mode. Handlers read
 * these labels to pick a branch and set them to steer the next handler. Choosing financial year,
 * company and quarter in cmbMain_SelectedIndexChanged resolves lngBasicInfoID, which the challan,
 * deductee, delete and generation handlers then use in their SQL filters. Handlers that call
 * SelectTab also run tbcCompany_SelectedIndexChanged, and other forms receive the current
 * selection through static fields on the TDSMAN class before they are shown.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using TDSMAN.Classes;
using TDSMAN.FormGen;
using TDSMAN.Reports;
using CrystalDecisions.Shared;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using Microsoft.VisualBasic;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using HtmlAgilityPack;
using MessageBox = System.Windows.Forms.MessageBox;

namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn : GenForm
    {
        #region CONTROL CLICKS

        /// <summary>
        /// Puts the current part of the screen back into Add Mode with cleared inputs and a fresh
        /// serial number. On Basic Information it instead unlocks the basic-information groups for
        /// editing and disables this button; btnChallanEntry_Click enables it again.
        /// </summary>
        private void BtnSort_Click(object sender, EventArgs e)
        {
            try
            {
                if (lblSearchMode.Text == "Challan Details")
                {
                    // Leaving Edit Mode gives back the entry, edit and delete buttons so another
                    // record can be picked.
                    if (lblMode.Text == "Edit Mode")
                    {
                        btnChallanDeducteeEntry.Enabled = true;
                        btnChallanDeducteeEntry.BackColor = System.Drawing.Color.Lavender;
                        BtnEdit.Enabled = true;
                        BtnEdit.BackColor = System.Drawing.Color.Lavender;
                        BtnDelete.Enabled = true;
                        BtnDelete.BackColor = System.Drawing.Color.Lavender;
                    }

                    lblMode.Text = "Add Mode";
                    lblMode.ForeColor = System.Drawing.Color.GreenYellow;
                    ClearControls();
                    // Reloads sections into cmbDDSection for the selected financial year, passing
                    // an extra SQL condition that leaves out SECTION_ID 27.
                    LoadSections(strFormNo, ref cmbDDSection, Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), " AND SECTION_ID <> 27 ");
                    // The allocated interest and other-amount fields are hidden unless the global
                    // T_ShowAllocatedFields setting is on; this handler never makes them visible
                    // again.
                    if (!TDSMAN.Classes.TDSMAN.T_ShowAllocatedFields)
                    {
                        lblInterestAllocated.Visible = false;
                        txtInterestAllocated.Visible = false;
                        lblOthersAllocated.Visible = false;
                        txtOthersAllocated.Visible = false;
                    }
                    BackgroundColorChangeChallan(lblMode.Text);
                    // The next challan serial comes from T_ReturnSrlNo for the current
                    // basic-information record.
                    txtChallanSrlNo.Text = Convert.ToString(TdsMan.T_ReturnSrlNo(lngBasicInfoID, T_SRL_NO.CHALLAN));
                    cmbSection.Select();
                    BtnSearch.Enabled = true;
                    BtnSearch.BackColor = System.Drawing.Color.Lavender;
                    BtnRefresh.Enabled = true;
                    BtnRefresh.BackColor = System.Drawing.Color.Lavender;
                }
                else if (lblSearchMode.Text == "Deductee Details")
                {
                    if (lblMode.Text == "Edit Mode")
                    {
                        btnChallanDeducteeEntry.Enabled = true;
                        btnChallanDeducteeEntry.BackColor = System.Drawing.Color.Lavender;
                        BtnEdit.Enabled = true;
                        BtnEdit.BackColor = System.Drawing.Color.Lavender;
                        BtnDelete.Enabled = true;
                        BtnDelete.BackColor = System.Drawing.Color.Lavender;
                    }
					lblMode.Text = "Add Mode";
                    lblMode.ForeColor = System.Drawing.Color.GreenYellow;
                    // The certificate number help list is hidden so it does not stay open over the
                    // cleared deductee form.
                    lstCertificateNoHelp.Visible = false;
                    ClearControls();
                    LoadSections(strFormNo, ref cmbDDSection, Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), " AND SECTION_ID <> 27 ");
                    BackgroundColorChangeDeductee(lblMode.Text);

                    // OrphanEntry picks the numbering pool. With 0, deductees are numbered within
                    // the current challan; with 1, they are numbered among rows with CHALLAN_ID 0
                    // under this basic-information record. The serial is the highest SL_NO plus
                    // one, so a highest of 4 shows 5. Any other value leaves the box as
                    // ClearControls left it.
                    if (OrphanEntry == 0) txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID + "") + 1);
                    else if (OrphanEntry == 1) txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", " CHALLAN_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID + "") + 1);
                    BtnSearch.Enabled = true;
                    BtnSearch.BackColor = System.Drawing.Color.Lavender;

                    BtnRefresh.Enabled = true;
                    BtnRefresh.BackColor = System.Drawing.Color.Lavender;
                    txtDeducteeName.Select();
                }
                else if (lblSearchMode.Text == "Basic Information")
                {
					// Unlocks the basic-information groups and the PAN box so the return header
					// can be edited.
					grpMain.Enabled = true;
                    grpNILReturn.Enabled = true;
                    grpAddressChange.Enabled = true;
                    grpLastProvisionalReceiptNo.Enabled = true;

					txtRPPAN.Enabled = true;

                    // The challan/deductee entry button is only re-enabled when the NIL return box
                    // is clear.
                    if (!chkNILReturn.Checked)
                    {
	                    btnChallanDeducteeEntry.Enabled = true;
	                    btnChallanDeducteeEntry.BackColor = System.Drawing.Color.Lavender;
                    }
					BtnCancel.Enabled = true;
                    BtnCancel.BackColor = System.Drawing.Color.Lavender;

                    // The generation panels are hidden while the basic information is being
                    // edited.
                    grpGenerateReturns.Visible = false;
                    grpLastGenerationStatus.Visible = false;

                    BtnSort.Enabled = false;
                    BtnSort.BackColor = System.Drawing.Color.LightGray;

					EnabilityNILReturn(lngBasicInfoID);

                    // The salary detail button applies only to Form 24Q in quarter Q4. The 194P
                    // annexure button also needs a financial-year item value of at least 17 and
                    // SECTION_194P_FLAG equal to "1" on the company row.
                    if (strFormNo == "24Q" && cmbQuarter.Text == "Q4")
                    {
	                    btnSalaryDetail.Visible = true;

                        if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 17 && Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SECTION_194P_FLAG FROM MST_COMPANY WHERE COMPANY_ID = " + Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)))) == "1")
                        {
                            btn194PAnnexureIII.Visible = true;
                        }
                        else btn194PAnnexureIII.Visible = false;
                    }
                    else
                    {
	                    btnSalaryDetail.Visible = false;
                        btn194PAnnexureIII.Visible = false;
                    }

                    // The label colours mark the select-return step as current and the generation
                    // step as inactive.
                    lblSelectReturn.ForeColor = System.Drawing.Color.DodgerBlue;
                    lblGenerateReturns.ForeColor = System.Drawing.Color.DarkGray;
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user as a message rather than leaving the handler.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Forces a garbage collection, then closes and disposes the form.
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            GC.Collect();
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Switches the screen to challan entry in Add Mode. It loads the section and minor head
        /// combos, proposes the next challan serial and shows the challan grid for lngBasicInfoID.
        /// </summary>
        private void btnChallanEntry_Click(object sender, EventArgs e)
        {
            BtnCancel.Visible = false;

            // When SelectTab actually changes the tab, it raises tbcCompany_SelectedIndexChanged,
            // whose challan branch sets mode, buttons, serial and grid. The lines below are
            // applied after that handler has run.
            if (lblSearchMode.Text == "Basic Information")
            {
                tbcCompany.SelectTab(tbpBasicInformation);
            }
            else if (lblSearchMode.Text == "Deductee Details")
            {
                tbcCompany.SelectTab(tbpDeducteeDetails);
            }

            tbcCompany.SelectTab(tbpChallanDetails);

			lblMode.Text = "Add Mode";
            lblMode.ForeColor = System.Drawing.Color.GreenYellow;
            lblSearchMode.Text = "Challan Details";
            BackgroundColorChangeChallan(lblMode.Text);

            BtnSave.Enabled = true;
            BtnSave.BackColor = System.Drawing.Color.Lavender;

            // With return locking on, a return that already has a receipt number keeps Save
            // disabled, so its challans cannot be saved.
            if (TDSMAN.Classes.TDSMAN.T_EnableLockReturn)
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

			// The entry button stays visible but disabled while challans are being entered.
			btnChallanDeducteeEntry.Visible = true;
			btnChallanDeducteeEntry.Enabled = false;
			btnChallanDeducteeEntry.BackColor = System.Drawing.Color.LightGray;

			grpMain.Enabled = false;
            ClearControls();

            // Sections are limited to the current form and to ASST_ID values up to the selected
            // financial-year item value, ordered by section number. If the combo load fails, the
            // method stops and the rest of the challan setup is not done.
            strSQL = " SELECT SECTION_ID, " +
                 "            SECTION_NO " +
                 "       FROM   MST_SECTION " +
                 "       WHERE  FORM_NAME = '" + strFormNo + "' " +
                 "       AND    ASST_ID  <= " + Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) + "" +
                 "       ORDER BY SECTION_NO";
            if (!dmlService.J_PopulateComboBox(strSQL, ref cmbSection)) return;

			// The payment date defaults to the current date and time.
			mskDateOfPayment.Text = DateTime.Now.ToString();

            txtBSRCode.Text = "";
            txtChequeNo.Text = "";

            // Minor heads are listed as "code-description" text, ordered by their ID.
            strSQL = " SELECT MINOR_HEAD_ID, " +
                 "            MINOR_HEAD_CODE + '-' + MINOR_HEAD_DESC AS MINOR " +
                 "       FROM   MST_MINOR_HEAD " +
                 "       ORDER BY MINOR_HEAD_ID";
            if (!dmlService.J_PopulateComboBox(strSQL, ref cmbMinorHead)) return;

            // The serial is the highest challan SL_NO for this basic-information record plus one;
            // for example, 6 gives 7.
            txtChallanSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "") + 1);

            // Book entry is offered only for deductor types whose text starts with A or S.
            // txtDeductorType must hold at least one character, or Substring throws, and this
            // handler has no catch.
            if (txtDeductorType.Text.Substring(0, 1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S")
            {
                chkBookEntry.Visible = true;
            }
            else
            {
                chkBookEntry.Visible = false;
            }
            // LoadChallanGrid is called with this handler's sender and event arguments.
            LoadChallanGrid(lngBasicInfoID, sender, e);
            cmbSection.Select();
            // Hides all seven summary controls while challans are being entered.
            ControlSummaryVisible(false, false, false, false, false, false, false);
        }

        /// <summary>
        /// Opens the generation panel, but only when at least one challan exists. It locks the
        /// basic-information groups and entry buttons, builds the output folder path and decides
        /// whether CSI file download is preselected.
        /// </summary>
        private void btnGenerateReturns_Click(object sender, EventArgs e)
        {
            // The total challan count is read from its text box; zero or less shows a message and
            // sends focus back to the entry button.
            if (cmnService.J_ReturnInt32Value(txtTotalChallanRecords.Text) <= 0)
            {
                cmnService.J_UserMessage("At least one Challan needed for File Generation");
                btnChallanDeducteeEntry.Select();
                return;
            }
            else
            {
				grpGenerateReturns.Visible = true;

				grpMain.Enabled = false;
				grpNILReturn.Enabled = false;
				grpAddressChange.Enabled = false;
                grpLastProvisionalReceiptNo.Enabled = false;
                btnChallanDeducteeEntry.Enabled = false;
                btnChallanDeducteeEntry.BackColor = System.Drawing.Color.LightGray;

				BtnCancel.Enabled = false;
                BtnCancel.BackColor = System.Drawing.Color.LightGray;

				chkCSIFileDownload.Checked = false;
				btnSalaryDetail.Visible = false;
                btn194PAnnexureIII.Visible = false;
                btnOpenOutputFolder.Enabled = false;
                btnOpenOutputFolder.BackColor = System.Drawing.Color.LightGray;
                btnFVU27A.Enabled = false;
                btnFVU27A.BackColor = System.Drawing.Color.LightGray;
                
                lblGenerateTDSMessage.Visible = true;
                lblGenerateTDSMessage.Text = "TDS filing involves following steps :";

                // For Form 27EQ the printing step names Form 27B; all other forms name Form 27A.
                if (Classes.TDSMAN.T_pTabFormCaption == "27EQ")
                    lblGenerateTDSMessage1.Text = " 1. Generation of text file. \n 2. Creation of FVU file using the text file. \n 3. Printing of Form 27B.";
                else
                    lblGenerateTDSMessage1.Text = " 1. Generation of text file. \n 2. Creation of FVU file using the text file. \n 3. Printing of Form 27A.";

				// The assessment year is derived from the selected financial year text.
				txtAssessmentYear.Text = TdsMan.T_ReturnAssessmentYear(cmbFinancialYear.Text);
				txtInputFileName.Text = "";
				// The output folder is TempFileCreationPath\FVU Files\<TAN>\<financial
				// year>\<form>\<quarter>, so each return has its own folder.
				txtOutputFolder.Text = Path.Combine(Classes.TDSMAN.T_TempFileCreationPath, "FVU Files\\" + txtTAN.Text + "\\" + cmbFinancialYear.Text + "\\" + strFormNo + "\\" + cmbQuarter.Text);

                EnabilityLastGenerationStatus(lngBasicInfoID, false);

                // CSI download only matters for challans with tax above zero that are not book
                // entries. If there are none, the box is cleared and locked.
                strSQL = "SELECT COUNT(*) FROM  TRN_CHALLAN WHERE TOT_TAX > 0 AND   BOOK_ENTRY = 0 AND   BASIC_INFO_ID = " + lngBasicInfoID;
                long countValue = Convert.ToInt64(dmlService.J_ExecSqlReturnScalar(strSQL));

				if (countValue == 0)
				{
					chkCSIFileDownload.Checked = false;
                    chkCSIFileDownload.Enabled = false;
                }
                else
				{
                    chkCSIFileDownload.Enabled = true;

					// When such challans exist, the box is unlocked and ticked only if the
					// internet connectivity check succeeds.
					if (TdsMan.T_CheckInternetConnectivty()) chkCSIFileDownload.Checked = true;
					else chkCSIFileDownload.Checked = false;
				}

				if (chkCSIFileDownload.Checked)
				{
                    pbxAlertImage2.Visible = false;

					string ls_server_date = "";

					// The latest deposit date is read as day-first text and split into day (first
					// two characters), month (two characters through J_Mid from position 3) and
					// year (last four) to build a DateTime. Text not in that shape makes the
					// DateTime constructor throw, and this handler has no catch.
					string ls_last_tax_deposited_date = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT " + cmnService.J_SQLDBFormat("MAX(DEPOSIT_DATE)", J_SQLColFormat.DateFormatDDMMYYYY) + " AS MAX_DEPOSIT_DATE FROM TRN_CHALLAN WHERE BOOK_ENTRY = 0 AND  BASIC_INFO_ID = " + lngBasicInfoID));
					DateTime ltmp_last_tax_deposited_date = new DateTime(cmnService.J_ReturnInt32Value(cmnService.J_Right(ls_last_tax_deposited_date, 4)), cmnService.J_ReturnInt32Value(cmnService.J_Mid(ls_last_tax_deposited_date, 3, 2)), cmnService.J_ReturnInt32Value(cmnService.J_Left(ls_last_tax_deposited_date, 2)));

					// The server date comes from a Format(NOW()) query on Access or from
					// J_ReturnServerDate on SQL Server. It is then split the same way as the
					// deposit date; any other database type leaves the text empty.
					if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
					{
						strSQL = "SELECT Format (NOW(),\"dd/MM/yyyy\")";
						ls_server_date = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
					}
					else if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
					{
						ls_server_date = J_ReturnServerDate();
					}

					DateTime ltmp_server_date = new DateTime(cmnService.J_ReturnInt32Value(cmnService.J_Right(ls_server_date, 4)), cmnService.J_ReturnInt32Value(cmnService.J_Mid(ls_server_date, 3, 2)), cmnService.J_ReturnInt32Value(cmnService.J_Left(ls_server_date, 2)));

					string diffVal = (ltmp_server_date - ltmp_last_tax_deposited_date).TotalDays.ToString();
				}
				else
				{
                    // Without CSI download, both alert visuals are hidden.
                    pbxAlertImage2.Visible = false;
                    pnlAlertIcon.Visible = false;
				}

                // Focus moves to the first generation step, creating the text file.
                btnGenerateTextFile.Select();
            }
        }

        /// <summary>
        /// Reloads the grid of the current part in Add Mode without any search filter, keeps the
        /// selected record in view and recomputes the next serial number.
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        { 
            try
            {
                lblMode.Text = "Add Mode";
                ClearControls();
                if (lblSearchMode.Text == "Challan Details")
                {
                    BackgroundColorChangeChallan(lblMode.Text);

                    grpSearch.Visible = false;
                    // Clearing strCheckFields drops the active search, and the grid is refilled
                    // from the base query strQuery with "order by" and strOrderBy appended.
                    strCheckFields = "";
                    strSQL = strQuery + "order by " + strOrderBy;
                    // The previous dataset is cleared before it is replaced. If J_ShowDataInGrid
                    // returns null, the refresh ends before the grid is repositioned or the serial
                    // is set.
                    if (dsetGridClone != null) dsetGridClone.Clear();
                    dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, strSQL, strMatrix);
                    if (dsetGridClone == null) return;
                    // The grid is moved back to the row for lngChallanID.
                    dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, lngChallanID);
                    txtChallanSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "") + 1);
                }
                else if (lblSearchMode.Text == "Deductee Details")
                {
                    BackgroundColorChangeDeductee(lblMode.Text);
					grpSearchDeductee.Visible = false;
                    strCheckFields = "";
                    strSQL = strQuery + "order by " + strOrderBy;
                    if (dsetGridClone != null) dsetGridClone.Clear();
                    dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewDeductee, strSQL, strMatrix);
                    if (dsetGridClone == null) return;
                    // The deductee grid is moved back to the row for lngDeducteeDetailID.
                    dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, lngDeducteeDetailID);
                    // Uses the same OrphanEntry numbering pools as the Add Mode reset: per challan
                    // for 0, rows with CHALLAN_ID 0 for 1.
                    if (OrphanEntry == 0) txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID + "") + 1);
                    else if (OrphanEntry == 1) txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", " CHALLAN_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID + "") + 1);
                }
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Has two roles chosen by caption. With "&amp;Delete" (the &amp; marks the Alt-key
        /// mnemonic) it deletes the current challan or deductee; with any other caption it opens
        /// the tag-deductees form for this return.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (BtnDelete.Text == "&Delete")
                {
                    // Deletion is refused while a record is in Edit Mode. Otherwise lblMode is set
                    // to Delete Mode before the shared Insert_Update_Delete_Data routine runs.
                    if (lblMode.Text == "Edit Mode") return;
                    lblMode.Text = "Delete Mode";

                    grpSearch.Visible = false;
                    grpSearchDeductee.Visible = false;
                    Insert_Update_Delete_Data();

                    // Re-running the grid click handler loads the controls from the grid's current
                    // row after the delete.
                    if (lblSearchMode.Text == "Challan Details") dgcViewChallan_Click(sender, e);
                    else dgcViewDeductee_Click(sender, e);
                }
                else
                {
                    // The company access check runs only when T_ClientServerMachine is 2 and the
                    // TRN_TAN_USER table exists; in every other case the company is not checked.
                    if (TDSMAN.Classes.TDSMAN.T_ClientServerMachine == 2)
                    {
                        if (dmlService.J_IsDatabaseObjectExist("TRN_TAN_USER"))
                        {
                            if (!TdsMan.IsCompanyAccessible(Convert.ToInt64(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), TDSMAN.Classes.TDSMAN.T_MACHINE_ID))
                            {
                                cmnService.J_UserMessage("You are not authorised to proceed");
                                BtnCancel.Select();
                                return;
                            }
                        }
                    }

                    // Tagging needs at least one challan under this basic-information record.
                    strSQL = "SELECT COUNT(*) FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + lngBasicInfoID;
                    if (Convert.ToInt64(dmlService.J_ExecSqlReturnScalar(strSQL)) == 0)
                    {
                        cmnService.J_UserMessage("No challan found", MessageBoxIcon.Information);
                        return;
                    }

                    // TrnTagDeductees receives the selection through these static TDSMAN fields,
                    // so they are set before the form is created.
                    TDSMAN.Classes.TDSMAN.T_pFinancialYear = cmbFinancialYear.Text;
                    TDSMAN.Classes.TDSMAN.T_pQuarter = cmbQuarter.Text;
                    TDSMAN.Classes.TDSMAN.T_pCompanyName = cmbCompany.Text;
                    TDSMAN.Classes.TDSMAN.T_pCompanyId = Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex));
                    TDSMAN.Classes.TDSMAN.T_pFinancialYearId = Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex));
                    TDSMAN.Classes.TDSMAN.T_pFormNo = strFormNo;
                    TDSMAN.Classes.TDSMAN.T_pBasicInfoId = lngBasicInfoID;

                    TDSMAN.FormTrn.TrnTagDeductees oFrmTrnTagDeductees = new TDSMAN.FormTrn.TrnTagDeductees();
                    // The form opens non-modally as an MDI child of the currently active form, and
                    // this handler returns at once.
                    oFrmTrnTagDeductees.MdiParent = ActiveForm;
                    oFrmTrnTagDeductees.Show();
                }
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

		/// <summary>
		/// If the file exists at the path from ReturnGeneratedForm27APath, opens the generated Form
		/// 27A with the program tied to its file type; otherwise shows a not-found message.
		/// </summary>
		private void btnFVU27A_Click(object sender, EventArgs e)
		{
			try
			{
                if (File.Exists(ReturnGeneratedForm27APath()))
                    Process.Start(ReturnGeneratedForm27APath());
                else
                    cmnService.J_UserMessage("Form 27A not found in the output folder.");
            }
			catch (Exception ex)
			{
				cmnService.J_UserMessage(ex.Message);
			}
		}
        
        /// <summary>
        /// Runs when the financial year, company or quarter changes. Each of the three guards
        /// clears the screen, hides the tabs, summaries and action buttons, and stops. Index 0
        /// counts as no choice, the same as -1.
        /// </summary>
        private void cmbMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbFinancialYear.SelectedIndex <= 0)
            {
                ClearControls();
                tbcCompany.Visible = false;
                ControlSummaryVisible(false, false, false, false, false, false, false);
                ReturnFilingStatusVisible(false, false, false, false, false, false);
                BtnCancel.Visible = false;
                btnChallanDeducteeEntry.Visible = false;
                btnSalaryDetail.Visible = false;
                btn194PAnnexureIII.Visible = false;
                // In orphan modes the Delete button is hidden until a full selection brings it
                // back.
                if (OrphanEntry > 0) BtnDelete.Visible = false;
                return;
            }
            else if (cmbCompany.SelectedIndex <= 0)
            {
                ClearControls();
                tbcCompany.Visible = false;
                ControlSummaryVisible(false, false, false, false, false, false, false);
                ReturnFilingStatusVisible(false, false, false, false, false, false);
                BtnCancel.Visible = false;
                btnChallanDeducteeEntry.Visible = false;
                btnSalaryDetail.Visible = false;
                btn194PAnnexureIII.Visible = false;
                if (OrphanEntry > 0) BtnDelete.Visible = false;
                return;
            }
            else if (cmbQuarter.Text == "")
            {
                ClearControls();
                tbcCompany.Visible = false;
                ControlSummaryVisible(false, false, false, false, false, false, false);
                ReturnFilingStatusVisible(false, false, false, false, false, false);
                BtnCancel.Visible = false;
                btnChallanDeducteeEntry.Visible = false;
                btnSalaryDetail.Visible = false;
                btn194PAnnexureIII.Visible = false;
                if (OrphanEntry > 0) BtnDelete.Visible = false;
                return;
            }

            ClearControls();

            // Once all three are chosen, the basic-information ID is looked up for year, quarter,
            // company and form. If LoadBasicDetails fails, the method stops after ClearControls,
            // and none of the enablement steps below run.
            lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), strFormNo);
            if (LoadBasicDetails(Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), lngBasicInfoID))
            {
                tbcCompany.Enabled = true;
                tbcCompany.Visible = true;

                BtnCancel.Visible = true;
                // On this screen BtnCancel is the Generate Returns button; btnChallanEntry_Click
                // changes its caption to Back to Home Screen.
                BtnCancel.Text = "Generate Returns";

                btnChallanDeducteeEntry.Visible = true;

                if (strFormNo == "24Q" && cmbQuarter.Text == "Q4")
                {
                    btnSalaryDetail.Visible = true;

					lblNetTaxableIncome.Text = string.Format("{0:0.00}", Convert.ToDouble(((Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(TOTAL_INCOME) AS NET_TAXABLE_INCOME FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoID)) == "") ? "0.00" : (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(TOTAL_INCOME) AS NET_TAXABLE_INCOME FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoID))))));

					// The caption and amount appear only for a positive total; at zero or below,
					// the bulk PAN verification button is hidden too.
					if (cmnService.J_ReturnDoubleValue(lblNetTaxableIncome.Text) > 0)
					{
						lblNetTaxableIncomeCaption.Visible = true;
						lblNetTaxableIncome.Visible = true;
					}
					else
					{
						lblNetTaxableIncomeCaption.Visible = false;
                        lblNetTaxableIncome.Visible = false;
                        btnBulkPANVerification.Visible = false;
                    }

                    // Applies the same 194P rule as the Basic Information reset: financial-year
                    // item value of at least 17 and the company flag equal to "1".
                    if (Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 17 && Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SECTION_194P_FLAG FROM MST_COMPANY WHERE COMPANY_ID = " + Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)))) == "1")
                    {
                        btn194PAnnexureIII.Visible = true;
                    }
                    else btn194PAnnexureIII.Visible = false;
                }
                else
                {
	                btnSalaryDetail.Visible = false;
                    btn194PAnnexureIII.Visible = false;

					lblNetTaxableIncomeCaption.Visible = false;
					lblNetTaxableIncome.Visible = false;
				}

            }
            else
            {
                return;
            }

            // With basic details loaded, these helpers set the NIL return, address change and
            // filing status areas for lngBasicInfoID.
            EnabilityNILReturn(lngBasicInfoID);
            EnabilityAddressChange(lngBasicInfoID);
            EnabilityReturnFilingStatus(lngBasicInfoID);

            // The previous token number is copied in only when GetPreviousTokenNo finds one, the
            // box is empty and the regular statement combo shows "Yes". A value already in the box
            // is therefore kept.
            string previousTokenNo = TdsMan.GetPreviousTokenNo(Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)));
            if (previousTokenNo != "" && txtPrevTokenNo.Text == "" && cmbRegularStatement.Text == "Yes")
                txtPrevTokenNo.Text = previousTokenNo;

            // The summary and button groups are set from the same basic-information record.
            ControlSummaryBasicInfo(lngBasicInfoID);
            EnabilityGrpButtons(lngBasicInfoID);

            // OrphanEntry 1 works on deductee records without a challan. The entry button is
            // relabelled, Delete is shown, the generation and salary buttons are hidden, and an
            // orphan-specific summary is loaded after the normal one.
            if (OrphanEntry == 1)
            {
                btnChallanDeducteeEntry.Text = "Enter Deductee Records";

                BtnDelete.Visible = true;
                BtnDelete.Enabled = true;
                BtnDelete.BackColor = System.Drawing.Color.Lavender;

                BtnCancel.Visible = false;
                btnSalaryDetail.Visible = false;
                btn194PAnnexureIII.Visible = false;
                grpLastProvisionalReceiptNo.Enabled = false;
                grpAddressChange.Enabled = false;

                ControlSummaryBasicInfoOrphan(lngBasicInfoID);
            }
            else if (OrphanEntry == 2)
            {
                // OrphanEntry 2 relabels the entry button for challan details and disables the
                // Generate Returns button along with the receipt and address groups.
                btnChallanDeducteeEntry.Text = "Challan Details";

                BtnCancel.Enabled = false;
                BtnCancel.BackColor = System.Drawing.Color.LightGray;
                grpLastProvisionalReceiptNo.Enabled = false;
                grpAddressChange.Enabled = false;
            }


            // Marks the select-return step as the current one.
            lblSelectReturn.ForeColor = System.Drawing.Color.DodgerBlue;

            return;
        }

        #endregion

        #region CMB KEYPRESS

        /// <summary>
        /// An Enter key (character 13) sends a Tab keystroke, so focus moves on to the next
        /// control. The quarter and company combos below do the same.
        /// </summary>
        private void cmbFinancialYear_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
            {
	            SendKeys.Send("{tab}");
            }
        }

        private void cmbQuarter_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
            {
	            SendKeys.Send("{tab}");
            }
        }

        private void cmbCompany_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
            {
	            SendKeys.Send("{tab}");
            }
        }

        #endregion

        #region TAB CHANGE

        /// <summary>
        /// Sets the mode labels, Save and Cancel buttons and the basic group for the newly selected
        /// tab. It also runs whenever another handler calls SelectTab.
        /// </summary>
        private void tbcCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tbcCompany.SelectedTab == tbpBasicInformation)
            {
				// Basic information opens read-only: View Mode, with Save and the Generate/Back
				// button disabled and the basic group enabled.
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
                // Opening the challan tab clears inputs, proposes the next serial and loads the
                // challan grid.
                lblMode.Text = "Add Mode";
				lblSearchMode.Text = "Challan Details";
                BtnSave.Enabled = true;
                BtnSave.BackColor = System.Drawing.Color.Lavender;
                BtnCancel.Enabled = true;
                BtnCancel.BackColor = System.Drawing.Color.Lavender;
                grpMain.Enabled = false;
                ClearControls();

                // The serial is the highest challan SL_NO for this basic-information record plus
                // one.
                txtChallanSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "") + 1);

                // The transfer voucher number can be entered only for deductor types starting with
                // A or S. Empty deductor text makes Substring throw here.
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

                // This call uses the LoadChallanGrid overload that takes only the
                // basic-information ID.
                LoadChallanGrid(lngBasicInfoID);
                cmbSection.Select();
            }
            else if (tbcCompany.SelectedTab == tbpDeducteeDetails)
            {
                // The deductee tab only sets mode and buttons; no grid or serial number is loaded
                // in this branch.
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
                // btnErrorViewClose ends up disabled and gray whatever ShowRecordGenerateTDS
                // returns.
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

        /// <summary>
        /// Opens the company details viewer for the current company, form and basic-information
        /// record. These are passed through static TDSMAN fields, which must be set before the form
        /// is created.
        /// </summary>
        private void lnkViewCompanyDetails_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            TDSMAN.Classes.TDSMAN.T_pCompanyId = Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex));
            TDSMAN.Classes.TDSMAN.T_pFormNo = strFormNo;
            TDSMAN.Classes.TDSMAN.T_pBasicInfoId = lngBasicInfoID;

            TDSMAN.FormMst.MstViewCompanyDetails oFrmMstViewCompanyDetails = new TDSMAN.FormMst.MstViewCompanyDetails();
            oFrmMstViewCompanyDetails.MdiParent = ActiveForm;
            oFrmMstViewCompanyDetails.Show();
        }
    }
}
