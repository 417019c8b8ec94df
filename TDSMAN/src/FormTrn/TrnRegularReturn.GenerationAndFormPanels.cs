/*
 * Event handlers for a TDS return entry form. Typing in the certificate number box fills a
 * drop-down of earlier certificate numbers for the same deductee. Several extra-detail panels
 * (Form 27Q, Form 27EQ, 27EQ remarks F/G, the one-crore cash withdrawal panel and two 194N panels)
 * check their fields, copy them into form fields, clear their blnShow…/bln… flag and call
 * Insert_Update_Delete_Data. Returns are processed in a fixed order: Generate writes the text
 * file, logs it and fills txtInputFileName. Validate then stamps the output folder on the newest
 * log row for lngBasicInfoID, runs the FVU jar from a temp copy and zips the resulting .fvu file.
 * The handlers share strSQL, lngBasicInfoID, strFormNo and the static fields on
 * TDSMAN.Classes.TDSMAN.
 */
using System;
using System.Linq;
using System.Data;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Web;
using System.Drawing;
using System.IO;
using TDSMAN.Classes;
using TDSMAN.FormGen;
using TDSMAN.FormRpt;
using TDSMAN.FormSys;
using TDSMAN.FormTrn;
using TDSMAN.FormMst;
using System.IO.Compression;
using System.Threading;
using System.Diagnostics;
using System.Security;
using DGControl;
using System.Security.Policy;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using System.Net.Http;
using Microsoft.VisualBasic.Compatibility.VB6;
using System.Text.Json;
using System.Net.Mail;
using System.Management;
using System.Net.Sockets;
using Forms = System.Windows.Forms;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6;

namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn : FormGen.GenForm
    {
        /// <summary>
        /// Builds the certificate-number suggestion list for the deductee whose name and PAN are
        /// typed in, limited to the selected financial year and company. Each certificate number is
        /// shown once, with the sum of its payment amounts, largest total first.
        /// </summary>
        private void txtCertificateNo_TextChanged(object sender, EventArgs e)
        {
            // ---------------------------------------------------------------------------------------
            //                             Help for Certificate No
            // ---------------------------------------------------------------------------------------
            IDataReader readerCertificateNoHelp = null;
            try
            {
                // Both name and PAN are needed for the lookup, so a blank in either hides the list
                // and no query is run.
                if (txtDeducteeName.Text.Trim() == "" || txtDeducteePAN.Text.Trim() == "")
                {
                    lstCertificateNoHelp.Visible = false;
                    return;
                }

                // When blnShowCertificateNoHelp is false the handler leaves the list as it is, so
                // it is neither refreshed nor hidden.
                if (!blnShowCertificateNoHelp)
                {
                    return;
                }

                // strEmpDed picks the master table and its column prefix: MST_EMPLOYEE with
                // EMPLOYEE_ID/EMPLOYEE_NAME/EMPLOYEE_PAN for 24Q, and MST_DEDUCTEE with DEDUCTEE_*
                // columns for every other form.
                if (strFormNo == "24Q")
                {
                    strEmpDed = "EMPLOYEE";
                }
                else
                {
                    strEmpDed = "DEDUCTEE";
                }
               
                // Name and PAN are compared exactly after trimming and quote escaping by
                // J_ReplaceQuote. Year and company ids come from the combo item data as integers.
                // Rows with an empty certificate number are excluded before grouping.
                strSQL = @" SELECT TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO, 
                                                        SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT) AS TOTAL_PAYMENT_AMOUNT
                                                 FROM   MST_" + strEmpDed + @", 
                                                        TRN_DEDUCTEE_DETAILS, 
                                                        TRN_BASIC_INFO 
                                                 WHERE  MST_" + strEmpDed + "." + strEmpDed + @"_ID = TRN_DEDUCTEE_DETAILS.PARTY_ID 
                                                 AND    TRN_BASIC_INFO.BASIC_INFO_ID = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID 
                                                 AND    TRN_BASIC_INFO.ASST_ID = " + Convert.ToInt32(VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) + @" 
                                                 AND    TRN_BASIC_INFO.COMPANY_ID = " + Convert.ToInt32(VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + @" 
                                                 AND    MST_" + strEmpDed + "." + strEmpDed + "_NAME = '" + cmnService.J_ReplaceQuote(txtDeducteeName.Text.Trim()) + @"' 
                                                 AND    MST_" + strEmpDed + "." + strEmpDed + "_PAN  = '" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text.Trim()) + @"' 
                                                 AND    TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO <> '' 
                                                 GROUP BY TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO 
                                                                               ORDER BY SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT) DESC ";
                readerCertificateNoHelp = dmlService.J_ExecSqlReturnReader(strSQL);

                // A null reader means the query gave nothing usable, so the list is hidden and
                // nothing more is done.
                if (readerCertificateNoHelp == null)
                {
                    lstCertificateNoHelp.Visible = false;
                    return;
                }

                Point txtPoint = this.PointToScreen(txtCertificateNo.Location);
                // The list goes at a fixed x of 319 and 90 pixels below the screen y of the text
                // box, which places it just under the field.
                lstCertificateNoHelp.Location = new Point(319, txtPoint.Y + 90);
                lstCertificateNoHelp.Items.Clear();
                // Height starts at 29 and grows by 19 per row while it is 57 or less. That goes
                // 29, 48, 67 and then stops, so the list grows at most twice and any further rows
                // need scrolling.
                lstCertificateNoHelp.Height = 29;
                lstCertificateNoHelp.Visible = true;
                while (readerCertificateNoHelp.Read())
                {
                    // The header string is inserted once, before the first data row. A non-empty
                    // result therefore has one more item than the number of rows.
                    if (lstCertificateNoHelp.Items.Count == 0)
                    {
                        lstCertificateNoHelp.Items.Add(strCertificateNoHelpHeader);
                    }
                    // The certificate number is padded so that it and the amount (two decimals)
                    // fill 30 characters. For a total of 12345.6, "12345.60" has 8 characters, so
                    // the number is padded to 22. PadRight never truncates, so a longer number
                    // makes the line wider than 30.
                    lstCertificateNoHelp.Items.Add(new VB6.ListBoxItem(readerCertificateNoHelp["CERTIFICATE_NO"].ToString().PadRight(30 - string.Format("{0:0.00}", Convert.ToDouble(readerCertificateNoHelp["TOTAL_PAYMENT_AMOUNT"])).Length)
                                                                       + string.Format("{0:0.00}", Convert.ToDouble(readerCertificateNoHelp["TOTAL_PAYMENT_AMOUNT"]))));

                    if (lstCertificateNoHelp.Height <= 57)
                    {
                        lstCertificateNoHelp.Height = lstCertificateNoHelp.Height + 19;
                    }
                }

                // No rows read means only an empty list is showing, so it is hidden again.
                if (lstCertificateNoHelp.Items.Count == 0)
                {
                    lstCertificateNoHelp.Visible = false;
                }
                // The reader is closed here on success; the catch block closes it when a read or
                // conversion throws part way.
                readerCertificateNoHelp.Close();
                readerCertificateNoHelp.Dispose();
            }
            catch (Exception exc)
            {
                // The null check covers exceptions thrown before the reader was assigned.
                if (readerCertificateNoHelp != null)
                {
                    readerCertificateNoHelp.Close();
                    readerCertificateNoHelp.Dispose();
                }
                cmnService.J_UserMessage(exc.Message);
            }
        }
        
        /// <summary>
        /// Shows the full certificate number as a tooltip, but only while the suggestion list is
        /// hidden, so the two don't overlap.
        /// </summary>
        private void txtCertificateNo_MouseMove(object sender, MouseEventArgs e)
        {
            if (lstCertificateNoHelp.Visible)
            {
                return;
            }

            tllTip.SetToolTip(txtCertificateNo, txtCertificateNo.Text);
        }

        /// <summary>
        /// Enter (code 13) is turned into a Tab to move to the next field. The key is still passed
        /// to gTextBoxValidation, and it decides from the "N,12,2" spec whether to swallow it.
        /// </summary>
        private void txtAmountOfCashWithdrawlOneCrore_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
            {
                SendKeys.Send("{tab}");
            }
            if (!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,12,2", this.txtAmountOfCashWithdrawlOneCrore, ""))
            {
                e.Handled = true;
            }
        }

        private void btnCloseForm26Q27QExcessOneCrore_Click(object sender, EventArgs e)
        {
            grp194NForm26Q27QExcessOneCrore.Visible = false;
        }

        /// <summary>
        /// Saves the one-crore excess panel. It clears blnShowF26Q27Q1CrExcessAmount and then calls
        /// Insert_Update_Delete_Data, the same clear-then-save order the other panel save buttons
        /// here use.
        /// </summary>
        private void btnSaveForm26Q27QExcessOneCrore_Click(object sender, EventArgs e)
        {
            blnShowF26Q27Q1CrExcessAmount = false;
            Insert_Update_Delete_Data();
            GC.Collect();
        }

        /// <summary>
        /// Same clear-then-save order, for the 194N panel guarded by bln194NCForm26Q27Q.
        /// </summary>
        private void btnSave194NCForm26Q27Q_Click(object sender, EventArgs e)
        {
            bln194NCForm26Q27Q = false;
            Insert_Update_Delete_Data();
            GC.Collect();
        }

        /// <summary>
        /// Same clear-then-save order, for the 194N panel guarded by bln194NFTForm26Q27Q.
        /// </summary>
        private void btnSave194NFTForm26Q27Q_Click(object sender, EventArgs e)
        {
            bln194NFTForm26Q27Q = false;
            Insert_Update_Delete_Data();
            GC.Collect();
        }

        private void btnCloseF27Q_Click(object sender, EventArgs e)
        {
            grpForm27Q.Visible = false;
        }

        private void lblHelpContactNo_MouseMove(object sender, MouseEventArgs e)
        {
            tllTipContactNo.SetToolTip(lblHelpContactNo, "Mention telephone number of deductee along with ISD code of country of residence. \nIf telephone number not available, mention mobile number.");
        }

        private void lblHelpTaxIdNo_MouseMove(object sender, MouseEventArgs e)
        {
            tllTipTaxIdNo.SetToolTip(lblHelpTaxIdNo, "Tax Identification Number of the deductee in the country or specified\n territory of his residence and in case no such number is available, \nthen a unique number on the basis of which the deductee is identified \nby the Government of that country or the specified territory of which he\n claims to be a resident.");
        }

        private void btnCloseF27EQ_Click(object sender, EventArgs e)
        {
            grpForm27EQ.Visible = false;
        }

        /// <summary>
        /// The permanent-establishment answer only applies to a non-resident. For any other choice
        /// it is disabled and blanked, so the 27EQ save maps it to an empty string instead of a
        /// stale Yes or No.
        /// </summary>
        private void cmbNonResident_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbNonResident.Text == "Yes")
            {
                cmbPermanentEstablishment.Enabled = true;
            }
            else
            {
                cmbPermanentEstablishment.Enabled = false;
                cmbPermanentEstablishment.Text = "";
            }
        }

        /// <summary>
        /// Saves the Form 27EQ non-resident details into strNonResident and
        /// strPermanentEstablishment, then closes the panel and continues the save.
        /// </summary>
        private void btnSaveF27EQ_Click(object sender, EventArgs e)
        {
            // Both are reset first, so any combo text other than "Yes" or "No" is saved as an
            // empty string.
            strNonResident = "";
            strPermanentEstablishment = "";            

            // The blank checks apply only when the year's item data is 13 or more and the PAN box
            // holds one of the three literal placeholder values. For other PANs or earlier years
            // the panel saves whatever is selected, blanks included.
            if (VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) >= 13)
            {
                if (txtDeducteePAN.Text == "PANNOTAVBL" || txtDeducteePAN.Text == "PANAPPLIED" || txtDeducteePAN.Text == "PANINVALID")
                {
                    if (cmbNonResident.Text == "")
                    {
                        cmnService.J_UserMessage("In case of non-availability of PAN, Deductee Non Resident - Cannot be Blank");
                        cmbNonResident.Select();
                        return;
                    }
                    // Permanent establishment is required only after Non Resident is answered
                    // "Yes", matching the enabling rule in cmbNonResident_SelectedIndexChanged.
                    if (cmbNonResident.Text == "Yes")
                    {
                        if (cmbPermanentEstablishment.Text == "")
                        {
                            cmnService.J_UserMessage("Deductee having Permanent Establishment - Cannot be Blank");
                            cmbPermanentEstablishment.Select();
                            return;
                        }
                    }
                }
            }

            // Yes/No answers are stored as single letters Y/N.
            if (cmbNonResident.Text == "Yes")
            {
                strNonResident = "Y";
            }
            else if (cmbNonResident.Text == "No")
            {
                strNonResident = "N";
            }

            if (cmbPermanentEstablishment.Text == "Yes")
            {
                strPermanentEstablishment = "Y";
            }
            else if (cmbPermanentEstablishment.Text == "No")
            {
                strPermanentEstablishment = "N";
            }

            grpForm27EQ.Visible = false;
            blnShowF27EQ = false;
            Insert_Update_Delete_Data();
            GC.Collect();
        }

        /// <summary>
        /// When the trimmed remark starts with F or G, a challan number and a valid payment date
        /// are required. Any other remark skips straight to the save.
        /// </summary>
        private void btnForm27EQRemarksFGSave_Click(object sender, EventArgs e)
        {
            if (cmbRemarks.Text.Trim().Substring(0, 1) == "F" || cmbRemarks.Text.Trim().Substring(0, 1) == "G")
            {
                if (txtForm27EQChallanNo.Text == "")
                {
                    cmnService.J_UserMessage("Challan No. - Cannot be Blank");
                    txtForm27EQChallanNo.Select();
                    return;
                }
                // J_IsBlankDateCheck is treated as returning true when the masked date is blank;
                // it is given the message to show, so this handler only returns. The format check
                // runs only on a non-blank date.
                if (dtService.J_IsBlankDateCheck(ref mskForm27EQDateOfPayment, "Payment Date - Cannot be Blank")) return;
                if (!dtService.J_IsDateValid(mskForm27EQDateOfPayment))
                {
                    cmnService.J_UserMessage("Incorrect Format of the Date of Payment");
                    mskForm27EQDateOfPayment.Select();
                    return;
                }
            }
            grpForm27EQRemarksFG.Visible = false;
            blnShowF27EQRemFG = false;
            Insert_Update_Delete_Data();
            GC.Collect();
        }

        private void lblHelpNonResident_MouseMove(object sender, MouseEventArgs e)
        {
            tllNonResident.SetToolTip(lblHelpNonResident, "Applicable in case of non-availability of PAN of deductee for Form 27EQ.");
        }

        private void lblHelpPermanentEstablishment_MouseMove(object sender, MouseEventArgs e)
        {
            tllHelpPermanentEstablishment.SetToolTip(lblHelpPermanentEstablishment, "Applicable when Deductee is Non-Resident.");
        }

        private void txtF27QEmail_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves the Form 27Q contact details. The checks apply only when the year's item data is
        /// 12 or more, the PAN is one of the three placeholder values and the deductee rate is
        /// below 20. In every other case the four fields are copied as they are, blanks included.
        /// </summary>
        private void btnSaveF27Q_Click(object sender, EventArgs e)
        {
            if (VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) >= 12)
            {
                if ((txtDeducteePAN.Text == "PANNOTAVBL" || txtDeducteePAN.Text == "PANAPPLIED" || txtDeducteePAN.Text == "PANINVALID") && Convert.ToDouble(txtDeducteeRate.Text) < 20)
                {
                    if (txtF27QContactNo.Text == "")
                    {
                        cmnService.J_UserMessage("Contact No. - Cannot be Blank");
                        txtF27QContactNo.Select();
                        return;
                    }
                    // Each of the four fields must be non-blank and free of '^', checked in the
                    // order contact, email, tax id, address; the first failure focuses its box and
                    // stops the save.
                    if (TdsMan.T_DetectCaret(txtF27QContactNo.Text.Trim(),"^"))
                    {
                        cmnService.J_UserMessage("Contact No. - '^' not allowed");
                        txtF27QContactNo.Select();
                        return;
                    }
                    // A non-blank email is format-checked before the blank check. A bad format
                    // only refocuses the box, and this handler shows no message of its own for it.
                    if (txtF27QEmail.Text.Trim() != "")
                    {
                        if (!TdsMan.T_CheckEmailFormat(txtF27QEmail.Text))
                        {
                            txtF27QEmail.Select();
                            return;
                        }
                    }
                    if (txtF27QEmail.Text == "")
                    {
                        cmnService.J_UserMessage("Email id - Cannot be Blank");
                        txtF27QEmail.Select();
                        return;
                    }
                    if (TdsMan.T_DetectCaret(txtF27QEmail.Text.Trim(), "^"))
                    {
                        cmnService.J_UserMessage("Email id - '^' not allowed");
                        txtF27QEmail.Select();
                        return;
                    }
                    if (txtF27QTaxIdentificationNumber.Text == "")
                    {
                        cmnService.J_UserMessage("Tax Identification No. - Cannot be Blank");
                        txtF27QTaxIdentificationNumber.Select();
                        return;
                    }
                    if (TdsMan.T_DetectCaret(txtF27QTaxIdentificationNumber.Text.Trim(), "^"))
                    {
                        cmnService.J_UserMessage("Tax Identification No. - '^' not allowed");
                        txtF27QTaxIdentificationNumber.Select();
                        return;
                    }
                    if (txtF27QDeducteeAddress.Text == "")
                    {
                        cmnService.J_UserMessage("Address - Cannot be Blank");
                        txtF27QDeducteeAddress.Select();
                        return;
                    }
                    if (TdsMan.T_DetectCaret(txtF27QDeducteeAddress.Text.Trim(), "^"))
                    {
                        cmnService.J_UserMessage("Address - '^' not allowed");
                        txtF27QDeducteeAddress.Select();
                        return;
                    }
                }
            }

            // Copies the panel values into the form fields for the save, whether or not the checks
            // above applied.
            strDeducteeForm27QEmailId = txtF27QEmail.Text;
            strDeducteeForm27QContactNo = txtF27QContactNo.Text;
            strDeducteeForm27QTaxId = txtF27QTaxIdentificationNumber.Text;
            strDeducteeForm27QAddress = txtF27QDeducteeAddress.Text;
            grpForm27Q.Visible = false;
            blnShowF27Q = false;
            Insert_Update_Delete_Data();
            GC.Collect();
        }

        /// <summary>
        /// Enter also moves focus by Tab. Because Enter is a control character, the digit filter
        /// below lets it through.
        /// </summary>
        private void txtF27QContactNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
            {
                SendKeys.Send("{tab}");
            }
            // Only Numerc
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void chkBox194NNotFiled_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Closing the error view returns to the Basic Information tab and shows the entry and
        /// cancel buttons again.
        /// </summary>
        private void btnErrorViewClose_Click(object sender, EventArgs e)
        {
            tbcCompany.SelectTab(tbpBasicInformation);
            btnChallanDeducteeEntry.Visible = true;
            BtnCancel.Visible = true;
        }

        /// <summary>
        /// Writes the return text file. Years whose item data is 2 or less are refused. The path
        /// comes from TAN, form, year, quarter, the txtDedEmpColName text and lngBasicInfoID.
        /// </summary>
        private void btnGenerateTextFile_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) <= 2)
            {
                cmnService.J_UserMessage("File generation for Financial Year prior to FY 2007-08 has been stopped by the department.");
                btnGenerateTextFile.Select();
                return;
            }
                       
            this.Cursor = Cursors.WaitCursor;


            txtTextFilePath.Text = CreateOutputFile_Folder(txtTAN.Text, strFormNo, cmbFinancialYear.Text, cmbQuarter.Text, txtDedEmpColName.Text, this.lngBasicInfoID);
            // Any existing file at the computed path is deleted first, so the new output is not
            // mixed with an earlier one. For an empty path File.Exists is false, so nothing is
            // deleted before the empty check below.
            if (File.Exists(txtTextFilePath.Text))
            {
                File.Delete(txtTextFilePath.Text);
            }

            // An empty path means the output file or folder could not be created; GenerateTextFile
            // is then not called.
            if (txtTextFilePath.Text == "")
            {
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage("Creation of Text File failed", MessageBoxIcon.Hand);
                btnGenerateTextFile.Select();
            }
            else if (!GenerateTextFile(txtTextFilePath.Text))
            {
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage("Generation of Text File failed", MessageBoxIcon.Warning);
                btnGenerateTextFile.Select();
            }
            else
            {
                // txtInputFileName is what Validate looks for, so it is only set once generation
                // has succeeded.
                txtInputFileName.Text = txtTextFilePath.Text;
                // Logs this generation with the path, the current time and the challan count,
                // deductee count, amount paid and TDS totals read from their text boxes. Validate
                // later updates and reads the newest of these log rows.
                if (!TdsMan.T_InsertFileGenerationData(lngBasicInfoID, txtTextFilePath.Text, Convert.ToString(DateTime.Now), Convert.ToInt32(txtTotalChallanRecords.Text), Convert.ToInt32(txtTotalDeducteeRecords.Text), Convert.ToDouble(txtAmountPaid.Text), Convert.ToDouble(txtTotalDeducteeTDS.Text))) return;

                cmnService.J_UserMessage("Text File is successfully generated", MessageBoxIcon.Information);
                btnValidateTextFile.Select();
                this.Cursor = Cursors.Default;
            }
        }
        
        private void txtOutputFolder_MouseMove(object sender, MouseEventArgs e)
        {
            tllTip.SetToolTip(txtOutputFolder, txtOutputFolder.Text);
        }
        /// <summary>
        /// An empty result from the folder dialog is taken as no folder chosen, and the current
        /// output folder is left unchanged.
        /// </summary>
        private void btnOutputFolderChange_Click(object sender, EventArgs e)
        {
            string filePath = cmnService.J_OpenFolderDialog();
            if (filePath == "")
            {
                cmnService.J_UserMessage("Select Folder to Save the Output File", MessageBoxIcon.Information);
                btnOutputFolderChange.Select();
                return;                
            }
            txtOutputFolder.Text = filePath;                
        }

        
        /// <summary>
        /// Runs the File Validation Utility on the generated file, then zips its .fvu output and
        /// turns on the follow-up buttons. Generate must have run first so that txtInputFileName
        /// points to an existing file and a log row exists for lngBasicInfoID.
        /// </summary>
        private void btnValidateTextFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (!cmnService.J_IsFileExist(txtInputFileName.Text))
                {
                    cmnService.J_UserMessage("No Input File found. Generate Text File first", MessageBoxIcon.Information);
                    btnGenerateTextFile.Select();
                    return;
                }
                string fvuVersion, folderName, strFileDestination, fileNameToBeCopied;
                string strFilePath;

                // Without a Java runtime the jar cannot run. The user may start the bundled
                // installer from the startup folder, but the handler returns either way, so
                // Validate must be clicked again afterwards.
                if (!TdsMan.T_CheckJREInstalled())
                {
                    if (cmnService.J_UserMessage("JAVA RUNTIME ENVIRONMENT (JRE) is not installed.. For Validation JRE is needed.. \nPress <YES> to install (once only) it & then Validate again..\n\n Proceed??", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        var strJREFilePath = Path.Combine(Application.StartupPath, "jre-8u31-windows-i586.exe");
                        Process oProcess = new Process();
                        oProcess.StartInfo.FileName = strJREFilePath;
                        oProcess.Start();                        
                    }
                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                // The output folder is cleaned before validation so files from an earlier run are
                // not picked up as this run's results.
                CleanOutputFolder(lngBasicInfoID);
                // This sets the output folder on the newest log row for this return's
                // BASIC_INFO_ID. It relies on generation having inserted that row.
                strSQL = "UPDATE TRN_FILE_GENERATION_LOG " +
                       "SET        OUTPUT_FILE_PATH = '" + cmnService.J_ReplaceQuote(txtOutputFolder.Text) + "' " +
                       " WHERE FG_LOG_ID = (SELECT MAX(FG_LOG_ID) AS FG_LOG_ID " +
                                                 "FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = ?)";

                // The subquery targets only the highest FG_LOG_ID for this return, so earlier log
                // rows keep their old output paths. A failed update stops validation.
                if (!dmlService.J_ExecSqlWithParameters(strSQL, this.lngBasicInfoID)) return;

                //  Step 1
                folderName = "";
                fvuVersion = "";
                // The FVU version is looked up for the selected assessment year, and the jar is
                // expected at TDS_FVU_<version>\TDS_FVU_STANDALONE.jar under the startup folder.
                fvuVersion = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT FVU_VERSION FROM MST_ASSESSMENT WHERE ASST_ID = " + Convert.ToInt32(VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))));
                folderName = "TDS_FVU_" + fvuVersion + "\\TDS_FVU_STANDALONE.jar";
                txtFVUPath.Text = Path.Combine(Application.StartupPath, folderName);


                //  Step 2
                if (!Directory.Exists(Path.Combine(Application.StartupPath, "TDS_FVU_" + fvuVersion)))
                {
                    if (!File.Exists(txtFVUPath.Text))
                    {
                        if (cmnService.J_UserMessage("File Validation Utility is either not installed or is of the previous version.\n\nClick on 'Yes' to install the latest version.", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            // The update needs Internet access. Without it the handler stops and
                            // shows a message, and no update window is opened.
                            if (!TdsMan.T_CheckInternetConnectivty())
                            {
                                this.Cursor = Cursors.Default;
                                cmnService.J_UserMessage("FVU update needs Internet Connectivity (currently absent).");
                                return;
                            }
                            TDSMAN.FormSys.SysFVUUpdate oSysFVUUpdate = new FormSys.SysFVUUpdate();
                            oSysFVUUpdate.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                            oSysFVUUpdate.ShowDialog();
                            this.Cursor = Cursors.WaitCursor;

                            // T_DownloadFvuFileIntoSource is set only around the direct call to
                            // SysFVUUpdate_Shown and reset right after. The completion message
                            // that call leaves in the static field is then shown, and validation
                            // is not run in this click.
                            TDSMAN.Classes.TDSMAN.T_DownloadFvuFileIntoSource = true;

                            oSysFVUUpdate.SysFVUUpdate_Shown(sender, e);

                            TDSMAN.Classes.TDSMAN.T_DownloadFvuFileIntoSource = false;

                            cmnService.J_UserMessage(TDSMAN.Classes.TDSMAN.T_DownloadFvuFileCompletionMessage);
                            oSysFVUUpdate.Close();
                            oSysFVUUpdate.Dispose();
                            this.Cursor = Cursors.Default;
                            return;
                        }
                        // Declining the update also ends the click without validating.
                        this.Cursor = Cursors.Default;
                        return;
                    }
                } 
                               

            // File Validation Utility can not read/write on the drive on which the application is being executed, that is why the 
            // TDS_FVU_X folder is being copied into the temporary file folder
            folderName = "TDS_FVU_" + fvuVersion;
                strFileDestination = "";
                fileNameToBeCopied = "";
                cmnService.J_CreateDirectory(Path.Combine(TDSMAN.Classes.TDSMAN.T_TempFileCreationPath, folderName));

                // The jar is copied into the temp folder only once. If TDS_FVU_STANDALONE.jar is
                // already there, nothing is copied. Otherwise every top-level file of the startup
                // version folder is copied, overwriting, and subfolders are not copied.
                if (Directory.Exists(Path.Combine(TDSMAN.Classes.TDSMAN.T_TempFileCreationPath, folderName)))
                {
                    if (!File.Exists(Path.Combine(TDSMAN.Classes.TDSMAN.T_TempFileCreationPath, folderName) + "\\TDS_FVU_STANDALONE.jar"))
                    {
                        string[] filePaths = Directory.GetFiles(Path.Combine(Application.StartupPath, folderName));
                        foreach (string filePath in filePaths)
                        {
                            fileNameToBeCopied = Path.GetFileName(filePath);
                            strFileDestination = Path.Combine(Path.Combine(TDSMAN.Classes.TDSMAN.T_TempFileCreationPath, folderName), fileNameToBeCopied);
                            File.Copy(filePath, strFileDestination, true);
                        }
                    }
                }
                // From here the jar path points to the temp copy, not the startup folder.
                txtFVUPath.Text = Path.Combine(TDSMAN.Classes.TDSMAN.T_TempFileCreationPath, folderName) + "\\TDS_FVU_STANDALONE.jar";

                this.Cursor = Cursors.WaitCursor;
            ValidateTextFile(fvuVersion);
            // The timer re-runs EnabilityLastGenerationStatus on each tick, so the status display
            // keeps refreshing after ValidateTextFile returns.
            tmrShowValidationStatus.Enabled = true;
            tmrShowValidationStatus.Start();
                // The input text file is also copied into the output folder, but only when that
                // folder exists.
                if (File.Exists(txtInputFileName.Text))
                {
                    if (Directory.Exists(txtOutputFolder.Text))
                        File.Copy(txtInputFileName.Text, Path.Combine(txtOutputFolder.Text, Path.GetFileName(txtInputFileName.Text)), true);
                }
                //  Generate Zip File After Successfull FVU Validation Process
                strSQL = "SELECT OUTPUT_FILE_PATH + '\\' + LEFT(INPUT_FILE_NAME,7) AS FILE_PATH FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = " + this.lngBasicInfoID + " ORDER BY FG_LOG_ID DESC";
                strFilePath = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL));
                strFVUZIPFile = "";
                // The zip is made only when the .fvu file exists. strFVUZIPFile stays empty
                // otherwise, and T_UploadFilePath keeps its previous value.
                if (File.Exists(Path.ChangeExtension(strFilePath, ".fvu")))
                {
                    TdsMan.CreateSingleZIPFile(Path.ChangeExtension(strFilePath, ".fvu"), Path.ChangeExtension(strFilePath, ".ZIP"), "");
                    strFVUZIPFile = Path.ChangeExtension(strFilePath, ".ZIP");
                    TDSMAN.Classes.TDSMAN.T_UploadFilePath = strFVUZIPFile;
                }
                EnabilityLastGenerationStatus(lngBasicInfoID, true);

                // The 27A button is enabled only when ReturnGeneratedForm27APath points to an
                // existing file.
                if (File.Exists(ReturnGeneratedForm27APath()))
                {
                    btnFVU27A.Enabled = true;
                    btnFVU27A.BackColor = Color.Lavender;
                }

                if (cmnService.J_IsFolderExist(txtOutputFolder.Text))
                {
                    btnOpenOutputFolder.Enabled = true;
                    btnOpenOutputFolder.BackColor = Color.Lavender;
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage(exc.Message);
            }
        }
        

        /// <summary>
        /// Any failure to start Explorer is shown as a missing folder.
        /// </summary>
        private void btnOpenOutputFolder_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("explorer.exe", txtOutputFolder.Text);
            }
            catch
            {
                cmnService.J_UserMessage("Output Folder not found");
            }
        }

        private void btnViewStatus_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the shared static fields with this return's id, quarter, year and form number,
        /// with T_pForm27B set to 0 and the correction flag off, before opening TrnInputMessageBox
        /// modally. These values stay set after the dialog closes.
        /// </summary>
        private void btnPrint27A_Click(object sender, EventArgs e)
        {
            TDSMAN.Classes.TDSMAN.T_pCurrentForm = this;
            TDSMAN.Classes.TDSMAN.T_pForm27B = 0;
            TDSMAN.Classes.TDSMAN.T_pForm27Corr = false;
            TDSMAN.Classes.TDSMAN.T_pBasicInfoId = lngBasicInfoID;
            TDSMAN.Classes.TDSMAN.T_pQuarter = cmbQuarter.Text;
            TDSMAN.Classes.TDSMAN.T_pFinancialYear = cmbFinancialYear.Text;
            TDSMAN.Classes.TDSMAN.T_pFormNo = strFormNo;

            TrnInputMessageBox oTrnInputMessageBox = new TrnInputMessageBox();
            oTrnInputMessageBox.StartPosition = FormStartPosition.CenterScreen;
            oTrnInputMessageBox.ShowDialog();
        }

        /// <summary>
        /// Opens the .html file that sits next to the newest logged input file. When no log row
        /// exists, the path is empty and nothing happens.
        /// </summary>
        private void btnPrintFVUReports_Click(object sender, EventArgs e)
        {
            string strFilePath;

            strSQL = "SELECT INPUT_FILE_PATH " +
                            "FROM TRN_FILE_GENERATION_LOG " +
                            "WHERE BASIC_INFO_ID = " + lngBasicInfoID + " " +
                            "ORDER BY FG_LOG_ID DESC";
            strFilePath = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL));

            if (strFilePath != "")
            {
                if (File.Exists(Path.ChangeExtension(strFilePath, ".html")))
                {
                    Process.Start(Path.ChangeExtension(strFilePath, ".html"));

                }
                else
                {
                    cmnService.J_UserMessage("File not Found");
                }
            }
        }
       
        private void btnPrintErrorReport_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            wbrDisplayErrors.Print();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Quitting delegates to BtnSort_Click with the same sender and arguments.
        /// </summary>
        private void btnQuitGenerateReturns_Click(object sender, EventArgs e)
        {
            BtnSort_Click(sender, e); 
        }

        private void tmrShowValidationStatus_Tick(object sender, EventArgs e)
        {
            EnabilityLastGenerationStatus(lngBasicInfoID, true);
        }

        /// <summary>
        /// gTANNoPANNoValidation decides key by key, in PAN mode, whether a character is accepted.
        /// A false result swallows the key.
        /// </summary>
        private void txtRPPAN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!TdsMan.gTANNoPANNoValidation(txtRPPAN, e, TDSMAN.Classes.T_TANPAN.PAN))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Stores this return's id in T_pBasicInfoId before calling FreeBasicInfoEntry. Its result
        /// is ignored, so closing goes ahead whether or not the entry was freed.
        /// </summary>
        private void TrnRegularReturn_FormClosing(object sender, FormClosingEventArgs e)
        {
            TDSMAN.Classes.TDSMAN.T_pBasicInfoId = lngBasicInfoID;
            if (!TdsMan.FreeBasicInfoEntry())
            {
            }

        }

        private void tmrLoginRefresh_Tick(object sender, EventArgs e)
        {
        }

        private void pnlAlertIcon_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leaving the alert icon hides the help message and restarts tmrLoginRefresh, undoing what
        /// pbxAlertImage2_MouseEnter does.
        /// </summary>
        private void pnlAlertIcon_MouseLeave(object sender, EventArgs e)
        {
            pnlHelpAlertMessage.Visible = false;
            tmrLoginRefresh.Start();
        }

        /// <summary>
        /// The refresh timer is stopped while the alert help is visible.
        /// </summary>
        private void pbxAlertImage2_MouseEnter(object sender, EventArgs e)
        {
            tmrLoginRefresh.Stop();
            pbxAlertImage2.Visible = true;
            pnlHelpAlertMessage.Visible = true;
        }

        /// <summary>
        /// Nothing happens unless blnRegularStatemnt is set. "Yes" enables the previous token
        /// number, and "No" needs confirmation before it clears and disables it. In every branch
        /// txtPrevTokenNo_Leave runs, so its handling sees the new token state.
        /// </summary>
        private void cmbRegularStatement_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!blnRegularStatemnt)
            {
                return;
            }
            if (cmbRegularStatement.Text == "Yes")
            {
                txtPrevTokenNo.Enabled = true;
                txtPrevTokenNo_Leave(sender, e);
            }
            else if (cmbRegularStatement.Text == "No")
            {
                if (cmnService.J_UserMessage("Kindly confirm that there is no statement filed for Form " + strFormNo + " earlier,\n if found, the statement will be rejected at TIN central system.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    txtPrevTokenNo.Text = "";
                    txtPrevTokenNo.Enabled = false;
                    txtPrevTokenNo_Leave(sender, e);
                }
                else
                {
                    // If the user cancels the "No" confirmation, the leave handler runs with the
                    // token unchanged and the combo is set back to "Yes".
                    txtPrevTokenNo_Leave(sender, e);
                    cmbRegularStatement.Text = "Yes";
                }
            }
        }

        /// <summary>
        /// In Edit Mode, Enter jumps straight to txtRemarks; otherwise it moves to the next field
        /// by Tab.
        /// </summary>
        private void cmbMinorHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
            {
                if (lblMode.Text == "Edit Mode")
                {
                    txtRemarks.Focus();
                }
                else
                {
                    SendKeys.Send("{tab}");
                }
            }
        }

    }
}
