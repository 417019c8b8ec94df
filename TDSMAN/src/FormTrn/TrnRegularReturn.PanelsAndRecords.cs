/*
 * Supplies the return screen's helpers that generate the text file and fill its panels and entry
 * fields from the stored return. GenerateTextFile sends the work to the writer of the open form.
 * CreateOutputFile_Folder builds the output folder and stores the file name in newOutputFileName,
 * where the validation files later take their names from. Each Enability method reads one
 * TRN_BASIC_INFO row by BASIC_INFO_ID and sets check boxes, labels and buttons from it; the ones
 * that set check boxes clear blnChkChanged while they do so. The Show*Record methods load a
 * challan or deductee row by id into the entry fields and set the current id. When the row is
 * missing they reset that id, reload the matching grid and return false.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TDSMAN.Classes;
using Microsoft.VisualBasic.Compatibility.VB6;

namespace TDSMAN.FormTrn
{
    // Members the screen calls or wires whose code is not in this source. Where another version
    // of the screen holds them (TrnForm26Q/27Q/27EQ, TrnForm26Q.BasicAndChallanRecords.cs) they are adapted from there to
    // this layout's grid and fields; the rest are written from their callers.
    public partial class TrnRegularReturn : TDSMAN.FormGen.GenForm
    {
        #region Generate Text File

        /// <summary>
        /// Writes the return text file with the writer of the open form.
        /// </summary>
        private bool GenerateTextFile(string strInputFilePath)
        {
            // Each form number that has a writer returns that writer's bool result unchanged, so
            // the caller sees the writer's own success or failure.
            if (strFormNo == T_FormNo.F24Q) return GenerateTextFile24Q(strInputFilePath);
            if (strFormNo == T_FormNo.F26Q) return GenerateTextFile26Q(strInputFilePath);
            if (strFormNo == T_FormNo.F27Q) return GenerateTextFile27Q(strInputFilePath);
            if (strFormNo == T_FormNo.F27EQ) return GenerateTextFile27EQ(strInputFilePath);

            // Any other form number ends here: the user is told, and false stops the caller just
            // as a failed generation would.
            cmnService.J_UserMessage("Text file generation for Form " + strFormNo + " is not available in this version.", MessageBoxIcon.Information);
            return false;
        }

        /// <summary>
        /// Creates the folder for the return text file (TAN, year, form and quarter under the
        /// temporary file path, beside the FVU output folder) and returns the file's full path. The
        /// file name is the regular output name of T_GenerateOutputFile with ".txt"; it is kept in
        /// newOutputFileName, which names the .err and .fvu files of the validation. An empty
        /// string means the folder could not be created.
        /// </summary>
        private string CreateOutputFile_Folder(string TAN, string FormNo, string FinancialYear, string Quarter, string DeductorName, long BasicInfoID)
        {
            // A failure to build the path, to read the company selection or to create the folder
            // is shown as a message and returns the empty string.
            try
            {
                // For TAN T, year Y, form F and quarter Q the folder is
                // T_TempFileCreationPath\Text Files\T\Y\F\Q; Path.Combine inserts the separators.
                string strFolder = Path.Combine(TDSMAN.Classes.TDSMAN.T_TempFileCreationPath, "Text Files", TAN, FinancialYear, FormNo, Quarter);
                // Directory.CreateDirectory also creates any missing parent folders, so the whole
                // chain exists after this line; only the folder is made here, never the file.
                if (!Directory.Exists(strFolder))
                    Directory.CreateDirectory(strFolder);

                // The company id passed to the name is the item data of the selected company
                // entry, so the name follows the combo's current selection; newOutputFileName is
                // set before the path is returned.
                newOutputFileName = TdsMan.T_GenerateOutputFile(DeductorName, FinancialYear, Quarter, FormNo, Convert.ToInt64(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), GenerateOutputFile.Regular) + ".txt";
                return Path.Combine(strFolder, newOutputFileName);
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                // Callers must read an empty string as failure.
                return "";
            }
        }

        #endregion

        #region Combo entries

        // Selects the combo entry whose item data is Id; no entry is selected when none matches.
        private void SelectItemData(ComboBox combobox, long Id)
        {
            // The selection is cleared first, so an Id that matches no entry leaves the combo
            // empty instead of on its previous entry.
            combobox.SelectedIndex = -1;
            for (int i = 0; i < combobox.Items.Count; i++)
            {
                // The first entry whose item data equals Id wins; a later entry with the same item
                // data is never selected.
                if (Support.GetItemData(combobox, i) == Id)
                {
                    combobox.SelectedIndex = i;
                    return;
                }
            }
        }

        #endregion

        #region Basic information panels

        /// <summary>
        /// Shows or hides the control summary: challan records, deductee records, challan amount,
        /// TDS deducted, amount paid, the challan and PAN verification buttons, and PAN
        /// validation.
        /// </summary>
        private void ControlSummaryVisible(bool bVisible0, bool bVisible1, bool bVisible2, bool bVisible3, bool bVisible4, bool bVisible5, bool bVisible6)
        {
            // Each flag drives a label together with its box, so a caption never shows without its
            // value; bVisible5 drives both verification buttons at once.
            lblLabel1.Visible = bVisible0;
            txtTotalChallanRecords.Visible = bVisible0;
            lblLabel2.Visible = bVisible1;
            txtTotalDeducteeRecords.Visible = bVisible1;
            lblLabel3.Visible = bVisible2;
            txtTotalChallanAmount.Visible = bVisible2;
            lblLabel4.Visible = bVisible3;
            txtTotalDeducteeTDS.Visible = bVisible3;
            label30.Visible = bVisible4;
            txtAmountPaid.Visible = bVisible4;
            btnVerifyChallan.Visible = bVisible5;
            btnBulkPANVerification.Visible = bVisible5;
            btnBulkPANValidation.Visible = bVisible6;
        }

        // Sets the NIL return box from the stored return; a NIL return has no challans to enter.
        private void EnabilityNILReturn(long BasicInfoID)
        {
            // blnChkChanged is off while the box is set, so the change handler can tell a load
            // from a user click; it is turned back on right after.
            blnChkChanged = false;
            // A BasicInfoID of 0 or less unchecks the box without a query; otherwise only a stored
            // "1" checks it, and a null or any other value leaves it unchecked.
            chkNILReturn.Checked = BasicInfoID > 0 && Convert.ToString(dmlService.J_ExecSqlReturnScalarWithParameters("SELECT NIL_RETURN FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = ?", BasicInfoID)) == "1";
            blnChkChanged = true;
            // Only the checked case disables the entry button; an unchecked box leaves the button
            // as it was, for EnabilityGrpButtons or the grid selection to set.
            if (chkNILReturn.Checked)
            {
                btnChallanDeducteeEntry.Enabled = false;
                btnChallanDeducteeEntry.BackColor = Color.LightGray;
            }
        }

        // Sets the deductor and responsible-person address change boxes from the stored return.
        private void EnabilityAddressChange(long BasicInfoID)
        {
            blnChkChanged = false;
            // Both boxes are cleared first, so a new return with BasicInfoID 0 shows no address
            // change.
            chkAddressChange.Checked = false;
            chkRPAddressChange.Checked = false;
            if (BasicInfoID > 0)
            {
                // Each box is read by its own query on the same row, and only a stored "1" checks
                // it.
                chkAddressChange.Checked = Convert.ToString(dmlService.J_ExecSqlReturnScalarWithParameters("SELECT ADDRESS_CHANGE FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = ?", BasicInfoID)) == "1";
                chkRPAddressChange.Checked = Convert.ToString(dmlService.J_ExecSqlReturnScalarWithParameters("SELECT P_ADDRESS_CHANGE FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = ?", BasicInfoID)) == "1";
            }
            blnChkChanged = true;
        }

        // Shows the receipt number, token number and filing date of a filed return; a return
        // without a receipt number shows none of them.
        private void EnabilityReturnFilingStatus(long BasicInfoID)
        {
            // The three boxes are cleared first, so a new return shows them empty.
            txtReceiptNo.Text = "";
            txtTokenNo.Text = "";
            txtDateofFiling.Text = "";
            if (BasicInfoID > 0)
            {
                // Trim turns a stored value of spaces into an empty receipt number, which counts
                // as not filed below.
                txtReceiptNo.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalarWithParameters("SELECT RECEIPT_NO FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = ?", BasicInfoID)).Trim();
                txtTokenNo.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalarWithParameters("SELECT PRN_NO FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = ?", BasicInfoID)).Trim();
                object objDate = dmlService.J_ExecSqlReturnScalarWithParameters("SELECT DATE_OF_FILING FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = ?", BasicInfoID);
                // A null or DBNull filing date leaves the box empty; any other value is shown as
                // dd/MM/yyyy.
                if (objDate != null && objDate != DBNull.Value)
                    txtDateofFiling.Text = Convert.ToDateTime(objDate).ToString("dd/MM/yyyy");
            }
            // Filing status rests only on the receipt number: a token number or filing date stored
            // without one still counts as not filed and is hidden.
            bool blnFiled = txtReceiptNo.Text != "";
            ReturnFilingStatusVisible(blnFiled, blnFiled, blnFiled, blnFiled, blnFiled, blnFiled);
            // The lock panel needs both a filed return and T_EnableLockReturn turned on.
            pnlLockReturns.Visible = blnFiled && TDSMAN.Classes.TDSMAN.T_EnableLockReturn;
        }

        // The entry and generate buttons work only on a selected return; a NIL return has no
        // challan entry.
        private void EnabilityGrpButtons(long BasicInfoID)
        {
            // Company and year must be above index 0, which this code treats as no choice; a
            // quarter must be shown and the NIL box unchecked.
            bool blnEntry = cmbCompany.SelectedIndex > 0 && cmbFinancialYear.SelectedIndex > 0 && cmbQuarter.Text != "" && !chkNILReturn.Checked;
            btnChallanDeducteeEntry.Enabled = blnEntry;
            // Lavender marks an enabled button and LightGray a disabled one, as on the rest of the
            // screen.
            btnChallanDeducteeEntry.BackColor = blnEntry ? Color.Lavender : Color.LightGray;
        }

        /// <summary>
        /// Shows the last file generation of the return: its time and, once validated, the output
        /// folder; the upload links show once an FVU file exists. With blnShow false the panel is
        /// hidden when nothing was generated yet.
        /// </summary>
        private void EnabilityLastGenerationStatus(long BasicInfoID, bool blnShow)
        {
            // drdLog is declared outside the try so the finally block can close it on every path,
            // the early return included.
            IDataReader drdLog = null;
            try
            {
                string strCreated = "", strInputPath = "", strOutputPath = "";
                if (BasicInfoID > 0)
                {
                    // Rows come newest first by FG_LOG_ID, so the single Read takes only the
                    // latest generation.
                    drdLog = dmlService.J_ExecSqlReturnReaderWithParameters("SELECT DATE_TIME_OF_CREATION, INPUT_FILE_PATH, OUTPUT_FILE_PATH, INPUT_FILE_NAME FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = ? ORDER BY FG_LOG_ID DESC", BasicInfoID);
                    if (drdLog != null && drdLog.Read())
                    {
                        strCreated = Convert.ToString(drdLog["DATE_TIME_OF_CREATION"]);
                        strInputPath = Convert.ToString(drdLog["INPUT_FILE_PATH"]);
                        strOutputPath = Convert.ToString(drdLog["OUTPUT_FILE_PATH"]).Trim();
                        // An empty output folder keeps strOutputPath empty, which below means no
                        // FVU file; otherwise the folder is joined with the part of the input file
                        // name J_Left returns.
                        if (strOutputPath != "")
                            strOutputPath = Path.Combine(strOutputPath, cmnService.J_Left(Convert.ToString(drdLog["INPUT_FILE_NAME"]), 7));
                    }
                }

                // No log row leaves the creation time empty: blnShow decides whether the panel
                // still shows the message, and both upload links are hidden.
                if (strCreated == "")
                {
                    grpLastGenerationStatus.Visible = blnShow;
                    lblLastGenerationStatus.Text = "No text file generated yet";
                    lnkUploadAadhaar.Visible = false;
                    lnkTINFCCharges.Visible = false;
                    return;
                }

                grpLastGenerationStatus.Visible = true;
                // The .fvu file is looked for on disk on every call, so a file removed since
                // generation hides the links again.
                bool blnFVU = strOutputPath != "" && File.Exists(strOutputPath + ".fvu");
                lblLastGenerationStatus.Text = "Text file generated on " + strCreated + (blnFVU ? "\nFVU file created" : "");
                lnkUploadAadhaar.Visible = blnFVU;
                lnkTINFCCharges.Visible = blnFVU;
                // The input box is filled from the log only when it is empty and the logged file
                // still exists, so a path the user typed is kept.
                if (txtInputFileName.Text == "" && File.Exists(strInputPath))
                    txtInputFileName.Text = strInputPath;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
            finally
            {
                if (drdLog != null)
                {
                    drdLog.Close();
                    drdLog.Dispose();
                }
            }
        }

        // Nothing has to be loaded before generation on this screen (as in the other versions).
        private bool ShowRecordGenerateTDS(long BasicInfoId)
        {
            // The try block only returns true, so every caller gets true and is never held back
            // here.
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        #endregion

        #region Challan and deductee records

        /// <summary>
        /// Loads one challan into the challan entry fields (adapted from ShowChallanRecord of the
        /// other versions; this layout also has the late fee and the minor head).
        /// </summary>
        private bool ShowChallanRecord(long Id)
        {
            // The reader is declared outside the try so the catch can close it when a read or
            // conversion throws.
            IDataReader idrdShowChallan = null;
            try
            {
                // The LEFT JOIN keeps a challan whose section is missing from MST_SECTION, giving
                // an empty section number and description; the deposit date comes back as text
                // formatted by J_SQLDBFormat for the masked box.
                strSQL = "SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," + "       TRN_CHALLAN.SL_NO               AS SL_NO," + "       TRN_CHALLAN.SECTION_ID          AS SECTION_ID," + "       MST_SECTION.SECTION_NO          AS SECTION_NO," + "       MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION," + "       " + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEPOSIT_DATE," + "       TRN_CHALLAN.BSR_CODE            AS BSR_CODE," + "       TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," + "       TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," + "       TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO," + "       TRN_CHALLAN.TDS                 AS TDS," + "       TRN_CHALLAN.SURCHARGE           AS SURCHARGE," + "       TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS," + "       TRN_CHALLAN.INTEREST            AS INTEREST," + "       TRN_CHALLAN.OTHERS              AS OTHERS," + "       TRN_CHALLAN.TOT_TAX             AS TOT_TAX," + "       TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED," + "       TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED," + "       TRN_CHALLAN.REMARKS             AS REMARKS," + "       TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY," + "       TRN_CHALLAN.LATE_FEE            AS LATE_FEE," + "       TRN_CHALLAN.MINOR_HEAD_ID       AS MINOR_HEAD_ID" + "  FROM   TRN_CHALLAN LEFT JOIN MST_SECTION ON TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID" + "  WHERE  TRN_CHALLAN.CHALLAN_ID = ? ";
                idrdShowChallan = dmlService.J_ExecSqlReturnReaderWithParameters(strSQL, Id);
                // A null reader returns false with no message, unlike a missing row below.
                if (idrdShowChallan == null)
                {
                    return false;
                }

                // The body returns on the first row, so the loop acts as a single if and later
                // rows are never read.
                while (idrdShowChallan.Read())
                {
                    lngChallanID = Id;
                    txtChallanSrlNo.Text = Convert.ToString(idrdShowChallan["SL_NO"]);
                    // blnSectionDisplay is off while the section text is set, so the section
                    // handler does not query the description; it is set here from the same row
                    // instead.
                    blnSectionDisplay = false;
                    cmbSection.Text = Convert.ToString(idrdShowChallan["SECTION_NO"]);
                    lblSectionDisplay.Visible = true;
                    lblSectionDisplay.Text = Convert.ToString(idrdShowChallan["SECTION_DESCRIPTION"]);
                    blnSectionDisplay = true;
                    mskDateOfPayment.Text = Convert.ToString(idrdShowChallan["DEPOSIT_DATE"]);
                    // blnShowBSRCodeHelp is off while the BSR code is set, so loading a challan
                    // does not open the BSR help.
                    blnShowBSRCodeHelp = false;
                    txtBSRCode.Text = Convert.ToString(idrdShowChallan["BSR_CODE"]);
                    blnShowBSRCodeHelp = true;
                    txtChallanNo.Text = Convert.ToString(idrdShowChallan["CHALLAN_NO"]);
                    txtTransferVoucherNo.Text = Convert.ToString(idrdShowChallan["TRANSFER_VOUCHER_NO"]);
                    txtChequeNo.Text = Convert.ToString(idrdShowChallan["CHEQUE_NO"]);
                    // Every amount goes through J_ReturnDoubleValue and two-decimal formatting, so
                    // 1500 shows as 1500.00.
                    txtTDS.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(idrdShowChallan["TDS"])));
                    txtSurcharge.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(idrdShowChallan["SURCHARGE"])));
                    txtEducationCess.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(idrdShowChallan["EDUCATION_CESS"])));
                    txtInterests.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(idrdShowChallan["INTEREST"])));
                    txtOthers.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(idrdShowChallan["OTHERS"])));
                    txtFee.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(idrdShowChallan["LATE_FEE"])));
                    txtTotalTax.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(idrdShowChallan["TOT_TAX"])));
                    txtInterestAllocated.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(idrdShowChallan["INTEREST_ALLOCATED"])));
                    txtOthersAllocated.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(idrdShowChallan["OTHERS_ALLOCATED"])));
                    txtRemarks.Text = Convert.ToString(idrdShowChallan["REMARKS"]);
                    // Only "1" marks a book entry. A change of the box runs
                    // chkBookEntry_CheckedChanged, which empties the number box of the other kind,
                    // so setting it after both numbers keeps only the number that fits the entry.
                    chkBookEntry.Checked = Convert.ToString(idrdShowChallan["BOOK_ENTRY"]) == "1";
                    // The stored minor head id is matched against the combo's item data; an id
                    // that matches no entry leaves the combo unselected.
                    SelectItemData(cmbMinorHead, cmnService.J_NullToZero(idrdShowChallan["MINOR_HEAD_ID"]));
                    // The reader is closed before the return inside the loop, since the catch
                    // closes it only when an exception is thrown.
                    idrdShowChallan.Close();
                    idrdShowChallan.Dispose();
                    cmbSection.Select();
                    return true;
                }
                idrdShowChallan.Close();
                idrdShowChallan.Dispose();
                // No row was read: the user is told, the current challan id is reset to 0 and the
                // challan grid is reloaded for the return.
                cmnService.J_UserMessage("Data does not exist");
                lngChallanID = 0;
                LoadChallanGrid(lngBasicInfoID);
                return false;
            }
            catch (Exception exc)
            {
                if (idrdShowChallan != null)
                {
                    idrdShowChallan.Close();
                    idrdShowChallan.Dispose();
                }
                cmnService.J_UserMessage(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Shows the challan whose deductees are entered in the challan details box of the deductee
        /// screen (adapted from the other versions; this layout keeps the section id and minor head
        /// of the challan in labels).
        /// </summary>
        private bool ShowChallanDetailsRecord(long Id)
        {
            IDataReader idrdShowChallanDetails = null;
            // Two CASE branches for J_SQLDBFormat: a book entry (BOOK_ENTRY = 1) gives its
            // transfer voucher number and a non-book entry (BOOK_ENTRY = 0) its challan number,
            // both under the CHALLAN_NO alias.
            string[,] strMatrix1 = new string[2, 4];
            strMatrix1[0, 0] = "TRN_CHALLAN.BOOK_ENTRY = 1 "; strMatrix1[0, 1] = "F"; strMatrix1[0, 2] = "TRN_CHALLAN.TRANSFER_VOUCHER_NO"; strMatrix1[0, 3] = "F";
            strMatrix1[1, 0] = "TRN_CHALLAN.BOOK_ENTRY = 0 "; strMatrix1[1, 1] = "F"; strMatrix1[1, 2] = "TRN_CHALLAN.CHALLAN_NO"; strMatrix1[1, 3] = "F";
            try
            {
                // TOT_TAX here is the challan's total less the interest and others allocated; for
                // example 10000 - 200 - 300 = 9500 is shown as the challan's tax, beside
                // CTRL_TOT_TAX as the tax deposited.
                strSQL = "SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," + "       TRN_CHALLAN.SL_NO               AS SL_NO," + "       TRN_CHALLAN.SECTION_ID          AS SECTION_ID," + "       MST_SECTION.SECTION_NO          AS SECTION_NO," + "       " + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEPOSIT_DATE," + "       " + cmnService.J_SQLDBFormat(strMatrix1, J_SQLColFormat.Case_End) + " AS CHALLAN_NO," + "       TRN_CHALLAN.TOT_TAX -            " + "       TRN_CHALLAN.INTEREST_ALLOCATED -            " + "       TRN_CHALLAN.OTHERS_ALLOCATED    AS TOT_TAX," + "       TRN_CHALLAN.CTRL_TOT_TAX        AS CTRL_TOT_TAX," + "       TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY," + "       TRN_CHALLAN.MINOR_HEAD_ID       AS MINOR_HEAD_ID" + "  FROM   TRN_CHALLAN LEFT JOIN MST_SECTION ON TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID" + "  WHERE  TRN_CHALLAN.CHALLAN_ID = ? ";
                idrdShowChallanDetails = dmlService.J_ExecSqlReturnReaderWithParameters(strSQL, Id);
                if (idrdShowChallanDetails == null)
                {
                    return false;
                }
                while (idrdShowChallanDetails.Read())
                {
                    lngChallanID = Id;
                    txtViewChallanDetailsSrlNo.Text = Convert.ToString(idrdShowChallanDetails["SL_NO"]);
                    txtViewChallanDetailsSection.Text = Convert.ToString(idrdShowChallanDetails["SECTION_NO"]);
                    // The section and minor head are kept as raw ids in labels, not selected in
                    // combos.
                    lblViewChallanDetailsSectionId.Text = Convert.ToString(idrdShowChallanDetails["SECTION_ID"]);
                    lblViewChallanDetailsMinorCode.Text = Convert.ToString(idrdShowChallanDetails["MINOR_HEAD_ID"]);
                    mskViewChallanDetailsDate.Text = Convert.ToString(idrdShowChallanDetails["DEPOSIT_DATE"]);
                    txtViewChallanDetailsChallanNo.Text = Convert.ToString(idrdShowChallanDetails["CHALLAN_NO"]);
                    // The caption uses the same BOOK_ENTRY test as the CASE, so the label names
                    // the number the query chose.
                    if (Convert.ToString(idrdShowChallanDetails["BOOK_ENTRY"]) == "1")
                        lblViewChallanDetailsChallanNo.Text = "Trf Vchr(DDO Sl.)";
                    else
                        lblViewChallanDetailsChallanNo.Text = "Challan No.";
                    txtViewChallanDetailsTotalTax.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(idrdShowChallanDetails["TOT_TAX"])));
                    // Setting this box runs txtViewDeducteeTotalTaxDeposited_TextChanged, which
                    // subtracts it from the total tax set just above, so the total must be set
                    // first.
                    txtViewDeducteeTotalTaxDeposited.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(idrdShowChallanDetails["CTRL_TOT_TAX"])));
                    idrdShowChallanDetails.Close();
                    idrdShowChallanDetails.Dispose();
                    // Focus goes to the deductee name, ready for the challan's deductees.
                    txtDeducteeName.Select();
                    return true;
                }
                idrdShowChallanDetails.Close();
                idrdShowChallanDetails.Dispose();
                cmnService.J_UserMessage("Data does not exist");
                lngChallanID = 0;
                LoadChallanGrid(lngBasicInfoID);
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

        /// <summary>
        /// Loads one deductee row into the deductee entry fields, the stored values also into the
        /// Old* boxes that the save compares with (adapted from ShowDeducteeRecord of the other
        /// versions to the columns this screen saves).
        /// </summary>
        private bool ShowDeducteeRecord(long Id)
        {
            IDataReader dr1 = null;
            try
            {
                // All deductee columns are read with *, plus the three dates as dd/MM/yyyy text
                // under _TEXT names for the masked boxes.
                strSQL = " SELECT TRN_DEDUCTEE_DETAILS.*, " +
                         "        " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "  AS PAYMENT_DATE_TEXT, " +
                         "        " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEDUCTED_DATE_TEXT, " +
                         "        " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.TDS_CLAUSE_PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS TDS_CLAUSE_PAYMENT_DATE_TEXT " +
                         "   FROM TRN_DEDUCTEE_DETAILS " +
                         "  WHERE TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID = ? ";

                dr1 = dmlService.J_ExecSqlReturnReaderWithParameters(strSQL, Id);
                if (dr1 == null)
                {
                    return false;
                }

                while (dr1.Read())
                {
                    lngDeducteeDetailID = Id;
                    // lngDeducteeDetailID takes this row's own id, while lngDeducteeID takes the
                    // row's PARTY_ID, or 0 when J_NullToZero gets a null.
                    lngDeducteeID = cmnService.J_NullToZero(dr1["PARTY_ID"]);

                    // Help lists stay closed while the fields are filled.
                    blnShowHelp = false;
                    blnShowPANHelp = false;
                    blnShowCertificateNoHelp = false;
                    blnSectionDDDisplay = false;

                    txtDeducteeSrlNo.Text = Convert.ToString(dr1["SL_NO"]);
                    txtDeducteeName.Text = Convert.ToString(dr1["PARTY_NAME"]);
                    txtDeducteeName.SelectionStart = 0;
                    // The Old* boxes are filled from the already formatted text, so the loaded
                    // value and an unchanged edit compare as equal strings.
                    txtOldDeducteeName.Text = Convert.ToString(dr1["PARTY_NAME"]);
                    txtDeducteePAN.Text = Convert.ToString(dr1["PARTY_PAN"]);
                    // The code combo takes the last item that starts with the stored code; an
                    // empty code sets nothing, since every item would start with it.
                    foreach (object item in cmbDeducteeCode.Items)
                        if (Convert.ToString(item).StartsWith(Convert.ToString(dr1["DEDUCTEE_CODE"])) && Convert.ToString(dr1["DEDUCTEE_CODE"]) != "")
                            cmbDeducteeCode.Text = Convert.ToString(item);

                    mskDeducteeDate.Text = Convert.ToString(dr1["PAYMENT_DATE_TEXT"]);
                    mskDeductedDate.Text = Convert.ToString(dr1["DEDUCTED_DATE_TEXT"]);
                    txtDeducteeAmountOfPayment.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(dr1["PAYMENT_AMOUNT"])));
                    // The rate keeps four decimals while amounts keep two; a rate of 10 shows as
                    // 10.0000.
                    txtDeducteeRate.Text = String.Format("{0:0.0000}", cmnService.J_ReturnDoubleValue(Convert.ToString(dr1["RATE"])));
                    txtDeducteeIncometax.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(dr1["TAX_AMOUNT"])));
                    txtOldDeducteeIncometax.Text = txtDeducteeIncometax.Text;
                    txtDeducteeSurcharge.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(dr1["SURCHARGE_AMOUNT"])));
                    txtOldDeducteeSurcharge.Text = txtDeducteeSurcharge.Text;
                    txtDeducteeCess.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(dr1["CESS_AMOUNT"])));
                    txtOldDeducteeCess.Text = txtDeducteeCess.Text;
                    txtDeducteeTotal.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(dr1["TOTAL_AMOUNT"])));
                    txtOldDeducteeTotal.Text = txtDeducteeTotal.Text;
                    txtDeducteeTaxDeposited.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(dr1["TAX_DEPOSITED_AMOUNT"])));
                    txtOldDeducteeTaxDeposited.Text = txtDeducteeTaxDeposited.Text;
                    txtTotalValueOfPurchase.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(dr1["TOT_VALUE_PURCHASE"])));
                    chkCashBookEntry.Checked = Convert.ToString(dr1["CASH_BOOK_ENTRY"]) == "1";

                    // Each of these combos is matched by item data through SelectItemData, which
                    // leaves it unselected when the stored id matches no entry.
                    SelectItemData(cmbRemarks, cmnService.J_NullToZero(dr1["REASON_ID"]));
                    SelectItemData(cmbDDSection, cmnService.J_NullToZero(dr1["SECTION_ID"]));
                    // The description is read only for a selected section above index 0; & is
                    // doubled so the label shows it as a character instead of a mnemonic
                    // underline.
                    lblDDSectionDisplay.Text = cmbDDSection.SelectedIndex > 0 ? Convert.ToString(dmlService.J_ExecSqlReturnScalarWithParameters("SELECT SECTION_DESCRIPTION FROM MST_SECTION WHERE SECTION_ID = ?", cmnService.J_NullToZero(dr1["SECTION_ID"]))).Replace("&", "&&") : "";
                    txtCertificateNo.Text = Convert.ToString(dr1["CERTIFICATE_NO"]);
                    txtRefernceNo.Text = Convert.ToString(dr1["REFERENCE_NO"]);
                    txtUniqueAckn.Text = Convert.ToString(dr1["UNIQUE_ACKN"]);
                    txtEmpRefNo.Text = Convert.ToString(dr1["EMPLOYEE_SERIAL_NO"]);

                    // The same prefix match as the deductee code, with the empty check made first.
                    foreach (object item in cmbGrossingUpIndicator.Items)
                        if (Convert.ToString(dr1["GROSSING_UP_INDICATOR"]) != "" && Convert.ToString(item).StartsWith(Convert.ToString(dr1["GROSSING_UP_INDICATOR"])))
                            cmbGrossingUpIndicator.Text = Convert.ToString(item);
                    SelectItemData(cmbRemittance, cmnService.J_NullToZero(dr1["REMITTANCE_ID"]));
                    SelectItemData(cmbTDSRate, cmnService.J_NullToZero(dr1["TDS_APPLICABILITY_ID"]));
                    SelectItemData(cmbCountry, cmnService.J_NullToZero(dr1["COUNTRY_ID"]));
                    // The combo is set only when it has items; a stored "1" shows Yes, and any
                    // other value, null included, shows No.
                    if (cmbOptingOutOf115BAC.Items.Count > 0)
                        cmbOptingOutOf115BAC.Text = Convert.ToString(dr1["SECTION_115BAC_FLAG"]) == "1" ? "Yes" : "No";

                    // The 27Q foreign remittee, 27EQ non-resident and 194N fields are held until
                    // their panels are saved again.
                    txtF27QEmail.Text = Convert.ToString(dr1["EMAIL"]);
                    txtF27QContactNo.Text = Convert.ToString(dr1["MOBILE_NO"]);
                    txtF27QDeducteeAddress.Text = Convert.ToString(dr1["DEDUCTEE_ADDRESS"]);
                    txtF27QTaxIdentificationNumber.Text = Convert.ToString(dr1["DEDUCTEE_TAX_ID"]);
                    strNonResident = Convert.ToString(dr1["NON_RESIDENT"]);
                    strPermanentEstablishment = Convert.ToString(dr1["PERMANENT_ESTABLISHMENT"]);
                    txtForm27EQChallanNo.Text = Convert.ToString(dr1["TDS_CLAUSE_CHALLAN_NO"]);
                    mskForm27EQDateOfPayment.Text = Convert.ToString(dr1["TDS_CLAUSE_PAYMENT_DATE_TEXT"]);
                    txtAmountOfCashWithdrawlOneCrore.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(dr1["SEC194N_EXCESS_1CRORE_AMOUNT"])));
                    txtAmount194NCForm26Q27Q.Text = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(dr1["SEC194NC_EXCESS_3CRORE"])));
                    // The first positive amount picks the radio button, so when both are above 0
                    // the first option wins; the 194NFT pair below follows the same rule.
                    if (cmnService.J_ReturnDoubleValue(Convert.ToString(dr1["SEC194N_20LAKH_1CRORE_PAYMENT_AMOUNT"])) > 0) rbn194N20L1Cr.Checked = true;
                    else if (cmnService.J_ReturnDoubleValue(Convert.ToString(dr1["SEC194N_GREATER_1CRORE_PAYMENT_AMOUNT"])) > 0) rbn194NGreater1Cr.Checked = true;
                    if (cmnService.J_ReturnDoubleValue(Convert.ToString(dr1["SEC194NFT_20L_3CRORE"])) > 0) rbn194NFT20L3Cr.Checked = true;
                    else if (cmnService.J_ReturnDoubleValue(Convert.ToString(dr1["SEC194NFT_EXCESS_3CRORE"])) > 0) rbn194NFTExcess3Cr.Checked = true;

                    // The help flags come back on only after every field is set, so no TextChanged
                    // handler opens a help list during the load.
                    blnShowHelp = true;
                    blnShowPANHelp = true;
                    blnShowCertificateNoHelp = true;
                    blnSectionDDDisplay = true;
                    // The section label shows only when a description was found above.
                    lblDDSectionDisplay.Visible = lblDDSectionDisplay.Text != "";

                    dr1.Close();
                    dr1.Dispose();

                    txtDeducteeName.Select();
                    return true;
                }

                dr1.Close();
                dr1.Dispose();

                // No row was found: the grid is reloaded so that it no longer lists the entry.
                cmnService.J_UserMessage("Data does not exist");
                // The detail id is reset before the grid reloads, so no stale row stays current.
                lngDeducteeDetailID = 0;
                LoadDeducteeGrid(lngChallanID, lngBasicInfoID);
                return false;
            }
            catch (Exception ex)
            {
                // On an exception the reader is closed and the help flags restored, since the
                // failure may come while the fields are half filled with help turned off.
                if (dr1 != null)
                {
                    dr1.Close();
                    dr1.Dispose();
                }
                blnShowHelp = true;
                blnShowPANHelp = true;
                blnShowCertificateNoHelp = true;
                blnSectionDDDisplay = true;
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        #endregion
    }
}
