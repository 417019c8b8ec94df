/*
 * Drives challan entry on the regular return form: the amount boxes filter keystrokes and
 * recalculate the challan total, a BSR code box fills a pick list from the database, and one
 * button moves the form between the basic information, challan and deductee screens. The texts of
 * lblMode ("Add Mode" or "Edit Mode") and lblSearchMode (the current screen) act as shared state.
 * Most handlers branch on them, and btnChallanDeducteeEntry_Click rewrites them to move to the
 * next screen. lngBasicInfoID, lngChallanID and lngDeducteeID carry the current record keys
 * between handlers, and some are copied into static TDSMAN fields for child forms to read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TDSMAN.FormGen;

namespace TDSMAN.FormTrn
{
public partial class TrnRegularReturn : TDSMAN.FormGen.GenForm
    {
		/// <summary>
		/// TextChanged fires for typed edits and for code that assigns Text, so loading or clearing
		/// a record also recalculates the challan total tax.
		/// </summary>
		private void txtEducationCess_TextChanged(System.Object sender, System.EventArgs e)
		{
			CalcChallanTotTax();
		}
		private void txtEducationCess_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter (char 13) is turned into a Tab so focus moves to the next control in tab
			// order. The Enter character still reaches the validation check below, and
			// gTextBoxValidation decides whether it is swallowed.
			if (System.Convert.ToInt64(e.KeyChar) == 13) {System.Windows.Forms. SendKeys.Send("{tab}");}
			
			// When gTextBoxValidation returns false, the key is marked handled and the character
			// never reaches the box. Every amount field on this screen passes the same "N,12,2"
			// spec.
			if (!mainVB.gTextBoxValidation(System.Convert.ToInt16(e.KeyChar), "N,12,2", (System.Windows.Forms.TextBox)txtEducationCess, ""))
			{
				e.Handled = true;
			}
		}
		private void txtInterests_TextChanged(System.Object sender, System.EventArgs e)
		{
			CalcChallanTotTax();
			// Interest is copied into the allocated-interest box on every change, which overwrites
			// any manual edit there. Typing "150" sets the allocated box to "1", then "15", then
			// "150".
			txtInterestAllocated.Text = txtInterests.Text;
		}
		private void txtInterests_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (System.Convert.ToInt64(e.KeyChar) == 13) {System.Windows.Forms. SendKeys.Send("{tab}");}
			
			if (!mainVB.gTextBoxValidation(System.Convert.ToInt16(e.KeyChar), "N,12,2", (System.Windows.Forms.TextBox)txtInterests, ""))
			{
				e.Handled = true;
			}
		}
		private void txtOthers_TextChanged(System.Object sender, System.EventArgs e)
		{
			CalcChallanTotTax();
			// Works like the interest mirror: each change to Others replaces the allocated-others
			// value.
			txtOthersAllocated.Text = txtOthers.Text;
		}
		private void txtOthers_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// In Edit Mode with the minor head combo hidden, Enter jumps straight to remarks. In
			// all other cases it tabs forward as usual.
			if (System.Convert.ToInt64(e.KeyChar) == 13) { if (lblMode.Text == "Edit Mode" && ! cmbMinorHead.Visible) {this.txtRemarks.Focus ();}else {System.Windows.Forms. SendKeys.Send("{tab}");}}
			
            if (!mainVB.gTextBoxValidation(System.Convert.ToInt16(e.KeyChar), "N,12,2", (System.Windows.Forms.TextBox)txtOthers, ""))
			{
				e.Handled = true;
			}
            
        }
		private void txtFee_TextChanged(System.Object sender, System.EventArgs e)
		{
			CalcChallanTotTax();
		}
		private void txtFee_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (System.Convert.ToInt64(e.KeyChar) == 13) {System.Windows.Forms. SendKeys.Send("{tab}");}
			
			if (!mainVB.gTextBoxValidation(System.Convert.ToInt16(e.KeyChar), "N,12,2", (System.Windows.Forms.TextBox)txtFee, ""))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Total tax gets navigation only. No validation filter is applied to its keystrokes.
		/// </summary>
		private void txtTotalTax_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (System.Convert.ToInt64(e.KeyChar) == 13) {System.Windows.Forms. SendKeys.Send("{tab}");}
		}
		private void txtInterestAllocated_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (System.Convert.ToInt64(e.KeyChar) == 13) {System.Windows.Forms. SendKeys.Send("{tab}");}
			if (!mainVB.gTextBoxValidation(System.Convert.ToInt16(e.KeyChar), "N,12,2", (System.Windows.Forms.TextBox)txtInterestAllocated, ""))
			{
				e.Handled = true;
			}
		}
		private void txtOthersAllocated_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter is handled in the first branch and, because of the else-if, is never passed to
			// gTextBoxValidation. In Edit Mode it goes straight to Save instead of tabbing.
			if ((System.Convert.ToInt32(e.KeyChar) == 13))
			{
				if (lblMode.Text == "Edit Mode")
				{
					this.BtnSave.Focus();
				}
				else
				{
					System.Windows.Forms.SendKeys.Send("{TAB}");
				}
			}
			else if (!mainVB.gTextBoxValidation(System.Convert.ToInt16(e.KeyChar), "N,12,2", this.txtOthersAllocated, ""))
			{
				e.Handled = true;
			}
		}
		private void txtRemarks_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter in remarks loops back to the allocated interest box in Edit Mode. In any other
			// mode it selects Save.
			if (System.Convert.ToInt64(e.KeyChar) == 13) { if (lblMode.Text == "Edit Mode") { txtInterestAllocated.Focus(); } else { BtnSave.Select(); } }
		}
		private void txtRemarks_Leave(System.Object sender, System.EventArgs e)
		{
			// Runs whenever focus leaves remarks, whatever the destination, and moves the
			// selection to Save.
			BtnSave.Select();
			
		}
		private void chkBookEntry_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (System.Convert.ToInt64(e.KeyChar) == 13) {System.Windows.Forms. SendKeys.Send("{tab}");}
		}
		private void cmbMinorHead_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The tooltip is reset on each mouse move, so it always shows the combo's current full
			// text.
			tllTip.SetToolTip(cmbMinorHead, cmbMinorHead.Text);
		}
		private void btnVerifyChallan_Click(System.Object sender, System.EventArgs e)
		{
			TDSMAN.Classes.TDSMAN.T_pVerifyChallanId = 0;
			// The verification form gets this return's basic info id through the static
			// T_pVerifyChallanId. It must be assigned before the child form is created and shown.
			TDSMAN.Classes.TDSMAN.T_pVerifyChallanId = lngBasicInfoID;
			this.cmnService.J_ShowChildForm(new TrnBulkChallanVerification(), TDSMAN.Classes.J_Var.frmMain, "Bulk Challan Verification");
		}

		/// <summary>
		/// Look-ahead for BSR codes. Empty or whitespace-only text hides the list. One character
		/// lists every BSR code used on this TAN's challans, not filtered by that character. Longer
		/// text lists the codes that start with it. Both queries keep only challans whose
		/// BOOK_ENTRY flag matches chkBookEntry.
		/// </summary>
		private void txtBSRCode_TextChanged(System.Object sender, System.EventArgs e)
		{
			IDataReader idrItem = null;
			
			try
			{
				if(txtBSRCode.Text.Trim() == "")
				{
					lstBSRCodeList.Visible = false;
					return;
				}
				else
				{
					// With blnShowBSRCodeHelp false, no query runs and the list keeps whatever
					// visibility it already had.
					if (blnShowBSRCodeHelp == false) return;
				}
				
				string strBSRCodeQuery = "";
				
				if(txtBSRCode.Text.Length == 1)
				{
					// The TAN text goes through J_ReplaceQuote before it is concatenated into the
					// quoted SQL literal.
					strBSRCodeQuery = @"SELECT DISTINCT TRN_CHALLAN.BSR_CODE  
                                          FROM   TRN_CHALLAN, 
                                                 TRN_BASIC_INFO, 
                                                 MST_COMPANY
                                          WHERE  TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                                          AND    TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID
                                          AND    TRN_CHALLAN.BSR_CODE      <> ''
                                          AND    MST_COMPANY.TAN_NO        = '" + cmnService.J_ReplaceQuote(txtTAN.Text) + @"' ";

					// Unchecked maps to BOOK_ENTRY = 0 and checked to BOOK_ENTRY = 1, so
					// suggestions come only from challans of the same book-entry kind.
					if (chkBookEntry.Checked == false) { strBSRCodeQuery += " AND TRN_CHALLAN.BOOK_ENTRY = 0 "; }
					else { if (chkBookEntry.Checked == true) { strBSRCodeQuery += " AND TRN_CHALLAN.BOOK_ENTRY = 1 "; } }

					strBSRCodeQuery += " ORDER BY TRN_CHALLAN.BSR_CODE ";
                    
                    // A null reader hides the list and leaves the handler, so the list is never
                    // filled from a failed query.
                    idrItem = dmlService.J_ExecSqlReturnReader(strBSRCodeQuery);
					
					if(idrItem == null) 
					{
						lstBSRCodeList.Visible = false;
						return;
					}
					
					// Clearing first stops codes from the previous keystroke from piling up. The
					// list is shown before the fill and hidden again below if no row came back.
					lstBSRCodeList.Items.Clear();
					lstBSRCodeList.Visible = true;
					
					while(idrItem.Read())
					{
						  // Each code is wrapped in a VB6 ListBoxItem. lstBSRCodeList.Text later
						  // yields the code back to txtBSRCode.
						  lstBSRCodeList.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem(idrItem["BSR_CODE"].ToString()));
					}
					
					// After a lookup, the list stays visible only when it holds at least one code.
					// txtBSRCode_KeyDown relies on this when it selects index 0.
					if (lstBSRCodeList.Items.Count > 0){}
					else{lstBSRCodeList.Visible = false;}
					
					// The reader is closed on the normal path here. On an exception, the catch
					// block closes it.
					idrItem.Close();
					idrItem.Dispose();
				}
				else
				{
					if(txtBSRCode.Text.Length > 1)
					{
						// Prefix match: typing "05" builds LIKE '05%', which returns every stored
						// BSR code for this TAN that begins with "05".
						strBSRCodeQuery = @"SELECT DISTINCT BSR_CODE 
                                          FROM   TRN_CHALLAN, 
                                                 TRN_BASIC_INFO, 
                                                 MST_COMPANY
                                          WHERE  TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                                          AND    TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID
                                          AND    TRN_CHALLAN.BSR_CODE      <> ''
                                          AND    TRN_CHALLAN.BSR_CODE LIKE '" + cmnService.J_ReplaceQuote(txtBSRCode.Text) + @"%'
                                          AND    MST_COMPANY.TAN_NO        = '" + cmnService.J_ReplaceQuote(txtTAN.Text) + "'";
                        
                        if (chkBookEntry.Checked == false) { strBSRCodeQuery += " AND TRN_CHALLAN.BOOK_ENTRY = 0 "; }
						else { if (chkBookEntry.Checked == true) { strBSRCodeQuery += " AND TRN_CHALLAN.BOOK_ENTRY = 1 "; } }

						strBSRCodeQuery += " ORDER BY TRN_CHALLAN.BSR_CODE ";
                    	
                    	// Same null-reader guard and fill-then-hide sequence as the
                    	// single-character branch.
                    	idrItem = dmlService.J_ExecSqlReturnReader(strBSRCodeQuery);
						
						if(idrItem == null) 
						{
							lstBSRCodeList.Visible = false;
							return;
						}
						
						lstBSRCodeList.Items.Clear();
						lstBSRCodeList.Visible = true;
						
						while(idrItem.Read())
						{
							  lstBSRCodeList.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem(idrItem["BSR_CODE"].ToString()));
						}
					
						if (lstBSRCodeList.Items.Count > 0){}
						else {lstBSRCodeList.Visible = false;}
					
						idrItem.Close();
						idrItem.Dispose();
					}
					else
					{
						if(txtBSRCode.Text.Length > 0)
						{}
						else
						{
							lstBSRCodeList.Visible = false;
							return;
						}
					}
				}
			}
			
			catch(System.Exception ex)
			{
				// The reader is closed only if it was opened before the failure. The exception
				// text is then shown to the user instead of being rethrown.
				if (idrItem != null)
				{
					idrItem.Close();
					idrItem.Dispose();
				}
				cmnService.J_UserMessage(ex.Message);
			}
		}

		private void txtBSRCode_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Down or Right moves focus into a visible suggestion list and selects its first
			// entry. Index 0 exists because a lookup leaves the list visible only when it has
			// rows.
			if (e.KeyCode == System.Windows.Forms.Keys.Down || e.KeyCode == System.Windows.Forms.Keys.Right)
			{
				if (lstBSRCodeList.Visible == true)
				{
					lstBSRCodeList.Focus();
					lstBSRCodeList.SelectedIndex = 0;
				}
			}

			else if (e.KeyCode == System.Windows.Forms.Keys.Tab)
			{
				// Tab hides the list so it does not stay open over the next field.
				lstBSRCodeList.Visible = false;
			}
		}

		private void lstBSRCodeList_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter in the list acts like a click and picks the highlighted code. Esc (27) closes
			// the list and returns to the text box without changing its text.
			if (System.Convert.ToInt64(e.KeyChar) == 13){lstBSRCodeList_Click(sender, e);}
			else {if (System.Convert.ToInt64(e.KeyChar) == 27) {lstBSRCodeList.Visible = false; txtBSRCode.Select();}}
		}
		
		private void lstBSRCodeList_Click(System.Object sender, System.EventArgs e)
		{
			// Assigning Text fires txtBSRCode_TextChanged again, which may run another prefix
			// query and show the list. Hiding the list after the assignment keeps it closed either
			// way.
			txtBSRCode.Text = lstBSRCodeList.Text.Trim();
			lstBSRCodeList.Visible = false;
			txtBSRCode.Select();
		}

        /// <summary>
        /// Moves the form one step along basic information → challan → deductee, and from deductee
        /// back to challan. Before any screen changes, it checks access, updates the bookmark, and
        /// creates the basic info row if it does not exist yet. Any of these steps can end the
        /// handler early.
        /// </summary>
        private void btnChallanDeducteeEntry_Click(System.Object sender, System.EventArgs e)
		{
            // Only in client-server mode 2, and only when TRN_TAN_USER exists, is the selected
            // company's access checked for this machine. A refusal ends the handler before
            // anything is written.
            if (TDSMAN.Classes.TDSMAN.T_ClientServerMachine == 2)
            {
                if (dmlService.J_IsDatabaseObjectExist("TRN_TAN_USER") == true)
                {
                    if (TdsMan.IsCompanyAccessible(Convert.ToInt64(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, this.cmbCompany.SelectedIndex)), TDSMAN.Classes.TDSMAN.T_MACHINE_ID) == false)
                    {
                        cmnService.J_UserMessage("You are not authorised to proceed.");
                        return;
                    }
                }
            }

            if (TDSMAN.Classes.TDSMAN.T_pBookMarkOption == true)
            {
                // Bookmarks are keyed by form number and SETUPID (machine id). An existing row is
                // updated and a missing one inserted. Both calls return intAsstId plus the quarter
                // and company name through out parameters.
                strQuery = " FORM_NAME= '" + cmnService.J_ReplaceQuote(strFormNo) + "' AND SETUPID = " + TDSMAN.Classes.TDSMAN.T_MACHINE_ID + "";

                if (dmlService.J_IsRecordExist("MST_BOOKMARK_DETAIL", strQuery) == true)
                {
                    intAsstId = TdsMan.T_GetBookMarkDetail(TDSMAN.Classes.T_TransactionMode.UPDATE.ToString(), Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, this.cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, this.cmbCompany.SelectedIndex)), TDSMAN.Classes.TDSMAN.T_MACHINE_ID, out strQuarter, out strCompanyName);
                }
                else
                {
                    intAsstId = TdsMan.T_GetBookMarkDetail(TDSMAN.Classes.T_TransactionMode.INSERT.ToString(), Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, this.cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, this.cmbCompany.SelectedIndex)), TDSMAN.Classes.TDSMAN.T_MACHINE_ID, out strQuarter, out strCompanyName);
                }
            }

            // A zero lngBasicInfoID means no basic info row exists yet for this year, quarter,
            // company and form. It is created inside a transaction so a failed or duplicated
            // insert can be rolled back.
            if (lngBasicInfoID == 0)
            {
                dmlService.J_BeginTransaction();

                if (TdsMan.T_GenerateBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, this.cmbFinancialYear.SelectedIndex)), this.cmbQuarter.Text, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, this.cmbCompany.SelectedIndex)), strFormNo) == true)
                {
                    strSQL = "SELECT COUNT(*) " +
                             "     FROM   TRN_BASIC_INFO " +
                             "     WHERE  ASST_ID     = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, this.cmbFinancialYear.SelectedIndex)) + "" +
                             "     AND    QTR         ='" + cmnService.J_ReplaceQuote(this.cmbQuarter.Text) + "'" +
                             "     AND    COMPANY_ID  = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, this.cmbCompany.SelectedIndex)) + "" +
                             "     AND    FORM_NO     ='" + cmnService.J_ReplaceQuote(strFormNo) + "'";

                    // J_NullToZero treats a null count as 0. If more than one matching row exists
                    // after generation (for example 2), the transaction is rolled back and
                    // lngBasicInfoID stays 0. With one row, the id is read back, company details
                    // are inserted, and the work is committed.
                    if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > 1L)
                    {
                        dmlService.J_Rollback();
                    }
                    else
                    {
                        lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, this.cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, this.cmbCompany.SelectedIndex)), strFormNo);
                        InsertCompanyBasicInfo(Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, this.cmbCompany.SelectedIndex)), lngBasicInfoID);
                        dmlService.J_Commit();
                    }
                }
                else
                {
                    dmlService.J_Rollback();
                }
            }

            // Published even when it is still 0 after a rollback. Child forms read the current
            // return id from this static.
            TDSMAN.Classes.TDSMAN.T_pBasicInfoId = lngBasicInfoID;

            // For package type 2, the module name is set from the form number, and any other form
            // number leaves it unchanged. If LockBasicInfoEntry returns false, focus goes to Exit
            // and the screen switch is abandoned.
            if (TDSMAN.Classes.TDSMAN.T_PackageType == 2)
            {
                if (strFormNo == "24Q")
                {
                    strModuleName = "Form 24Q";
                }
                else if (strFormNo == "26Q")
                {
                    strModuleName = "Form 26Q";
                }
                else if (strFormNo == "27Q")
                {
                    strModuleName = "Form 27Q";
                }
                else if (strFormNo == "27EQ")
                {
                    strModuleName = "Form 27EQ";
                }

                if (TdsMan.LockBasicInfoEntry(strFormNo) == false)
                {
                    this.BtnExit.Select();
                    return;
                }
            }

            this.grpSearch.Visible = false;
            this.grpSearchDeductee.Visible = false;

            this.lstCertificateNoHelp.Visible = false;

            // lblSearchMode.Text names the screen being left, and each branch sets up the next
            // screen and rewrites the label.
            if (this.lblSearchMode.Text == "Basic Information")
            {
                //---------------------------------------------------Basic Information Screen------------------------------------------

                if (OrphanEntry > 0)
                {
                    // With OrphanEntry above 0, the deductee-first layout is loaded instead of the
                    // challan screen.
                    LoadDeducteeFirstModuleDesign(OrphanEntry);
                    lblSelectReturn.ForeColor = Color.DarkGray;
                    lblEnterChallan.ForeColor = Color.DodgerBlue;
                }
                else
                {
                    this.tbcCompany.SelectTab(this.tbpChallanDetails);
                    lblMode.Text = "Add Mode";
                    lblMode.ForeColor = System.Drawing.Color.GreenYellow;
                    lblSearchMode.Text = "Challan Details";
                    lblSelectReturn.ForeColor = Color.DarkGray;
                    lblEnterChallan.ForeColor = Color.DodgerBlue;
                    BackgroundColorChangeChallan(lblMode.Text);

                    if (strFormNo == "24Q")
                    {
                        this.btnChallanDeducteeEntry.Text = "Employee Details";
                    }
                    else
                    {
                        this.btnChallanDeducteeEntry.Text = "Deductee Details";
                    }

                    BtnSave.Enabled = true;
                    BtnSave.BackColor = System.Drawing.Color.Lavender;

                    // With return locking on, a non-empty receipt number disables Save. The same
                    // check follows every place this file re-enables Save.
                    if (TDSMAN.Classes.TDSMAN.T_EnableLockReturn == true)
                    {
                        if (txtReceiptNo.Text.Trim() != "")
                        {
                            BtnSave.Enabled = false;
                            BtnSave.BackColor = System.Drawing.Color.LightGray;
                        }
                    }

                    this.BtnCancel.Enabled = true;
                    this.BtnCancel.BackColor = System.Drawing.Color.Lavender;
                    this.BtnCancel.Text = "Back to Home Screen";
                    this.BtnSort.Enabled = true;
                    this.BtnSort.BackColor = System.Drawing.Color.Lavender;
                    this.BtnSearch.Enabled = true;
                    this.BtnSearch.BackColor = System.Drawing.Color.Lavender;
                    this.BtnRefresh.Enabled = true;
                    this.BtnRefresh.BackColor = System.Drawing.Color.Lavender;
                    btnSalaryDetail.Visible = false;
                    btn194PAnnexureIII.Visible = false;

                    // Only 27Q and 27EQ adjust captions and visibility here, based on the selected
                    // financial year id.
                    if (strFormNo == "27Q" || strFormNo == "27EQ")
                    {
                        DesignCaptionVisibilityControls(Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, this.cmbFinancialYear.SelectedIndex)));
                    }

                    this.btnChallanDeducteeEntry.Visible = true;
                    // The entry button stays visible but disabled, and grpMain is disabled along
                    // with it, when the challan screen opens.
                    this.btnChallanDeducteeEntry.Enabled = false;
                    this.btnChallanDeducteeEntry.BackColor = System.Drawing.Color.LightGray;
                    this.grpMain.Enabled = false;
                    this.ClearControls();

                    LoadChallanFormComponents();
                    // The last argument is an SQL fragment appended to the section query. The
                    // challan screen excludes sections 50 and 51, while the deductee screen
                    // excludes 27 instead.
                    LoadSections(strFormNo, ref cmbDDSection, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, this.cmbFinancialYear.SelectedIndex)), " AND SECTION_ID NOT IN (50, 51) ");
                    chkBookEntry.Checked = false;
                    mskDateOfPayment.Text = System.DateTime.Now.ToString();
                    txtBSRCode.Text = "";
                    txtChequeNo.Text = "";
                    LoadMinorHead(ref cmbMinorHead);
                    // The next challan serial is the highest SL_NO stored for this return plus
                    // one. A return whose highest is 4 shows 5.
                    this.txtChallanSrlNo.Text = System.Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "") + 1L);
                    
                    // Needs at least one character in txtDeductorType, because Substring(0, 1)
                    // throws on empty text. Book entry is offered only for deductor types starting
                    // with "A" or "S".
                    if (txtDeductorType.Text.Substring(0,1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S")
                    {
                        chkBookEntry.Visible = true;
                    }
                    else
                    {
                        chkBookEntry.Visible = false;
                    }
                    LoadChallanGrid(lngBasicInfoID, sender, e);
                    // The challan grid's click handler is invoked directly after the grid loads,
                    // so the rest of the form follows the grid's current row.
                    this.dgcViewChallan_Click(sender, e);
                    // All seven summary areas are hidden while entering data.
                    this.ControlSummaryVisible(false, false, false, false, false, false, false);
                    this.BtnEdit.BackColor = System.Drawing.Color.LightGray;
                    this.BtnDelete.Enabled = false;
                    this.BtnDelete.BackColor = System.Drawing.Color.LightGray;
                }
            }
            else if (lblSearchMode.Text == "Challan Details")
            {
                //---------------------------------------------------Challan Detail Screen------------------------------------------
                if (OrphanEntry == 2)
                {
                    // With OrphanEntry 2, the tag-deductees form opens instead of the deductee
                    // screen. It receives year, quarter, company, form number and return id
                    // through static fields, which must be set before the form is shown.
                    TDSMAN.Classes.TDSMAN.T_pFinancialYear = cmbFinancialYear.Text;
                    TDSMAN.Classes.TDSMAN.T_pQuarter = cmbQuarter.Text;
                    TDSMAN.Classes.TDSMAN.T_pCompanyName = cmbCompany.Text;
                    TDSMAN.Classes.TDSMAN.T_pCompanyId = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbCompany, this.cmbCompany.SelectedIndex));
                    TDSMAN.Classes.TDSMAN.T_pFinancialYearId = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(this.cmbFinancialYear, this.cmbFinancialYear.SelectedIndex));
                    TDSMAN.Classes.TDSMAN.T_pFormNo = strFormNo;
                    TDSMAN.Classes.TDSMAN.T_pBasicInfoId = lngBasicInfoID;
                    TrnTagDeductees childForm = new TrnTagDeductees();
                    // The child is parented to whichever form is active at the moment it is shown.
                    childForm.MdiParent = System.Windows.Forms.Form.ActiveForm;
                    childForm.Show();
                }
                else
                {
                    // Switches to the deductee tab for the challan held in lngChallanID, in Add
                    // Mode.
                    this.tbcCompany.SelectTab(this.tbpDeducteeDetails);
                    lblMode.Text = "Add Mode";
                    lblSearchMode.Text = "Deductee Details";
                    lblEnterChallan.ForeColor = Color.DarkGray;
                    lblEnterDeductee.ForeColor = Color.DodgerBlue;
                    BackgroundColorChangeDeductee(lblMode.Text);
                    this.btnChallanDeducteeEntry.Text = "Back to Challan Screen";
                    this.grpSearch.Visible = false;
                    this.ClearControls();
                    LoadSections(strFormNo, ref cmbDDSection, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, this.cmbFinancialYear.SelectedIndex)), " AND SECTION_ID <> 27 ");
                    mskDeducteeDate.Text = "";
                    txtDeducteeRate.Text = "0.0000";
                    
                    // If the challan record cannot be shown, the challan grid is moved back to
                    // lngChallanID. With no grid clone, the handler returns here and the rest of
                    // the deductee setup is skipped.
                    if (ShowChallanDetailsRecord(lngChallanID) == false)
                    {
                        if (dsetGridClone == null) return;
                        dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, lngChallanID);
                    }

                    // The selected financial year id is compared with 9. From 9 on, section and
                    // certificate number are shown and cash book entry is hidden. Below 9 the
                    // reverse applies, but cash book entry stays hidden for 24Q.
                    if (Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, this.cmbFinancialYear.SelectedIndex)) >= 9)
                    {
                        this.lblSection.Visible = true;
                        this.cmbDDSection.Visible = true;
                        this.lblCertificateNo.Visible = true;
                        this.txtCertificateNo.Visible = true;
                        chkCashBookEntry.Visible = false;
                    }
                    else
                    {
                        this.lblSection.Visible = false;
                        this.cmbDDSection.Visible = false;
                        this.lblCertificateNo.Visible = false;
                        this.txtCertificateNo.Visible = false;

                        if (strFormNo == "24Q")
                            chkCashBookEntry.Visible = false;
                        else
                            chkCashBookEntry.Visible = true;
                    }

                    // The PAN button shifts to make room: x = 14 when the section combo is
                    // visible, x = 79 when it is hidden.
                    if(cmbDDSection.Visible == true){ btnVerifyPAN.Location = new System.Drawing.Point(14, 76); }
                    else if(cmbDDSection.Visible == false) { btnVerifyPAN.Location = new System.Drawing.Point(79, 76); }

                    // The reference number appears only for 26Q and 27Q, and only when
                    // T_EnableReferenceNo is set. For 26Q it is placed one row (23 px) below the
                    // certificate number. For 27Q it keeps its designer position.
                    if (strFormNo == "26Q" || strFormNo == "27Q")
                    {
                        if (TDSMAN.Classes.TDSMAN.T_EnableReferenceNo == true)
                        {
                            this.lblReferenceNo.Visible = true;
                            this.txtRefernceNo.Visible = true;
                            if (strFormNo == "26Q")
                            {
                                lblReferenceNo.Text = "Reference No. (413)";
                                lblReferenceNo.Location = new System.Drawing.Point(lblCertificateNo.Location.X, lblCertificateNo.Location.Y + 23);
                                txtRefernceNo.Location = new System.Drawing.Point(txtCertificateNo.Location.X, txtCertificateNo.Location.Y + 23);
                            }
                            else if (strFormNo == "27Q")
                            {
                                lblReferenceNo.Text = "Reference No. (715)";
                            }
                        }
                        else
                        {
                            this.lblReferenceNo.Visible = false;
                            this.txtRefernceNo.Visible = false;
                        }
                    }

                    // Invoked directly so the total-deposited display is refreshed for the newly
                    // selected challan.
                    txtViewDeducteeTotalTaxDeposited_TextChanged(sender, e);
                    LoadDeducteeGrid(lngChallanID, lngBasicInfoID);

                    // OrphanEntry 0 numbers deductees within the challan. OrphanEntry 1 numbers
                    // the unlinked rows (CHALLAN_ID = 0) of this return. Any other value leaves
                    // the serial box as ClearControls left it. A challan whose highest deductee
                    // SL_NO is 7 gets 8.
                    if (OrphanEntry == 0) this.txtDeducteeSrlNo.Text = System.Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID + "") + 1L);
                    else if (OrphanEntry == 1) this.txtDeducteeSrlNo.Text = System.Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", " CHALLAN_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID + "") + 1L);

                    BtnSave.Enabled = true;
                    BtnSave.BackColor = System.Drawing.Color.Lavender;

                    if (TDSMAN.Classes.TDSMAN.T_EnableLockReturn == true)
                    {
                        if (txtReceiptNo.Text.Trim() != "")
                        {
                            BtnSave.Enabled = false;
                            BtnSave.BackColor = System.Drawing.Color.LightGray;
                        }
                    }

                    this.BtnEdit.Enabled = false;
                    this.BtnEdit.BackColor = System.Drawing.Color.LightGray;
                    this.BtnDelete.Enabled = false;
                    this.BtnDelete.BackColor = System.Drawing.Color.LightGray;

                    // Reset so the new entry starts with no recorded field checks.
                    strCheckFields = "";
                    this.txtDeducteeName.Select();
                    this.ControlSummaryVisible(false, false, false, false, false, false, false);
                }
            }
            else if (this.lblSearchMode.Text == "Deductee Details")
            {
                //---------------------------------------------------Deductee Screen------------------------------------------
                this.tbcCompany.SelectTab(this.tbpChallanDetails);
                // Returning from deductees sets up challan Add Mode much as the first branch does.
                // It does not reload minor heads or invoke the challan grid click handler, and
                // focus lands on cmbSection.
                lblMode.Text = "Add Mode";
                lblMode.ForeColor = System.Drawing.Color.GreenYellow;
                lblSearchMode.Text = "Challan Details";
                lblEnterDeductee.ForeColor = Color.DarkGray;
                lblEnterChallan.ForeColor = Color.DodgerBlue;
                BackgroundColorChangeChallan(lblMode.Text);

                if (strFormNo == "24Q")
                {
                    this.btnChallanDeducteeEntry.Text = "Employee Details";
                }
                else
                {
                    this.btnChallanDeducteeEntry.Text = "Deductee Details";
                }

                BtnSave.Enabled = true;
                BtnSave.BackColor = System.Drawing.Color.Lavender;

                if (TDSMAN.Classes.TDSMAN.T_EnableLockReturn == true)
                {
                    if (txtReceiptNo.Text.Trim() != "")
                    {
                        BtnSave.Enabled = false;
                        BtnSave.BackColor = System.Drawing.Color.LightGray;
                    }
                }

                this.BtnCancel.Enabled = true;
                this.BtnCancel.BackColor = System.Drawing.Color.Lavender;
                this.BtnCancel.Text = "Back to Home Screen";
                this.BtnSort.Enabled = true;
                this.BtnSort.BackColor = System.Drawing.Color.Lavender;
                this.BtnSearch.Enabled = true;
                this.BtnSearch.BackColor = System.Drawing.Color.Lavender;
                this.BtnRefresh.Enabled = true;
                this.BtnRefresh.BackColor = System.Drawing.Color.Lavender;
               
                this.btnChallanDeducteeEntry.Visible = true;
                this.btnChallanDeducteeEntry.Enabled = false;
                this.btnChallanDeducteeEntry.BackColor = System.Drawing.Color.LightGray;
                this.grpMain.Enabled = false;
                this.ClearControls();
                // The box is cleared before LoadChallanFormComponents here, the reverse of the
                // order in the first branch.
                chkBookEntry.Checked = false;
                LoadChallanFormComponents();
                LoadSections(strFormNo, ref cmbDDSection, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, this.cmbFinancialYear.SelectedIndex)), " AND SECTION_ID NOT IN (50, 51) ");
                mskDateOfPayment.Text = System.DateTime.Now.ToString();
                txtBSRCode.Text = "";
                txtChequeNo.Text = "";
                // Recomputed because challans may have been added since the challan screen was
                // last shown.
                this.txtChallanSrlNo.Text = System.Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID + "") + 1L);

                // Same precondition as before: txtDeductorType must not be empty.
                if (txtDeductorType.Text.Substring(0, 1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S")
                {
                    chkBookEntry.Visible = true;
                }
                else
                {
                    chkBookEntry.Visible = false;
                }
                LoadChallanGrid(lngBasicInfoID, sender, e);
                cmbSection.Select();
                lblMsgDisplay.Visible = false;
                this.ControlSummaryVisible(false, false, false, false, false, false, false);
            }
        }
		private void dgcViewDeductee_Click(System.Object sender, System.EventArgs e)
		{
			// A grid with no current row does nothing.
			if (this.dgcViewDeductee.CurrentRow == null){return;}
			
			if (this.dgcViewDeductee.CurrentRow.Index < 0)
			{
				this.txtDeducteeName.Focus();
			}
			else
			{
				// Outside Edit Mode a click selects the deductee id from column 0. In Edit Mode
				// the id of the record being edited is kept, whichever row is clicked.
				if(lblMode.Text != "Edit Mode")
					lngDeducteeID = System.Convert.ToInt64(this.dgcViewDeductee.Rows[this.dgcViewDeductee.CurrentRow.Index].Cells[0].Value);
				
				// Edit and Delete are enabled only in Add Mode and only for a positive id, so a
				// zero or blank id leaves them as they were.
				if(lngDeducteeID > 0 && lblMode.Text == "Add Mode")
				{
					this.BtnEdit.Enabled = true;
					this.BtnEdit.BackColor = System.Drawing.Color.Lavender;
					this.BtnDelete.Enabled = true;
					this.BtnDelete.BackColor = System.Drawing.Color.Lavender;				
				}
			}
		}
		/// <summary>
		/// Double-click opens the selected deductee in Edit Mode. Any exception, including a null
		/// CurrentRow, is shown as a message instead of being rethrown.
		/// </summary>
		private void dgcViewDeductee_DoubleClick(System.Object sender, System.EventArgs e)
		{
			try
			{
				// A negative index reports "Record not found" and moves the grid back to the last
				// known deductee id.
				if (this.dgcViewDeductee.CurrentRow.Index < 0)
				{
					cmnService.J_UserMessage("Record not found");
					if (dsetGridClone == null) return;
					dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, lngDeducteeID);
				}
				else 
				{   
					// The mode label is set before the controls are cleared and the record is
					// loaded. J_StatusButton and the background colour below both take this text.
					lblMode.Text = "Edit Mode";
					ClearControls();
					// The record id comes from column 0 of the current row. If it cannot be
					// loaded, the grid returns to lngDeducteeID.
					if (ShowDeducteeRecord(System.Convert.ToInt64(this.dgcViewDeductee.Rows[this.dgcViewDeductee.CurrentRow.Index].Cells[0].Value)) == false)
					{
						if (dsetGridClone == null) return;
						dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, lngDeducteeID);
					}

                    cmnService.J_StatusButton(this, lblMode.Text);
					BackgroundColorChangeDeductee(lblMode.Text);
					BtnSort.Enabled = true;
					this.BtnSort.BackColor = System.Drawing.Color.Lavender;

					// Even in Edit Mode, a locked return with a receipt number keeps Save
					// disabled.
					if (TDSMAN.Classes.TDSMAN.T_EnableLockReturn == true)
					{
						if (txtReceiptNo.Text.Trim() != "")
						{
							BtnSave.Enabled = false;
							BtnSave.BackColor = System.Drawing.Color.LightGray;
						}
					}

					// The deducted-date fields are shown only when an existing deductee is opened
					// here.
					lblDeductedDate.Visible = true;
					mskDeductedDate.Visible = true;
					lblDeductedDateFormat.Visible = true;

					BtnExit.Enabled = true;							
					BtnExit.BackColor = System.Drawing.Color.Lavender;
					strCheckFields = "";
				}
			}
			catch (System.Exception excp)
			{
				cmnService.J_UserMessage(excp.Message);
			}
		}
    }
}
