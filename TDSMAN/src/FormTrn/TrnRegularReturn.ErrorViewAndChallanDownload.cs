/*
 * Event handlers for one part of a return-entry form. They open the section 194P Annexure III
 * child form, and they show, import, browse and export the error files that return generation
 * writes. They also launch the two challan download dialogs and then reload the challan grid. Most
 * handlers share the form's lngBasicInfoID, strSQL and dsetGridClone fields and pass the current
 * selection to other forms through the static Classes.TDSMAN.T_p* fields, which must be set before
 * the other form opens. mnuAnalyzeErr_Click fills the temporary error table and builds the error
 * grid. Export and the grid's View buttons read that table and grid, so analysis has to run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using TDSMAN.Classes;

namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn : FormGen.GenForm
    {
        /// <summary>
        /// Checks access, records the bookmark and makes sure a basic-info row exists for the
        /// selected year, quarter, company and form. It then locks that row when needed, publishes
        /// the selection and opens the Annexure III child form.
        /// </summary>
        private void btn194PAnnexureIII_Click(object sender, EventArgs e)
        {
            // The company-access check only runs when T_ClientServerMachine is 2 and the
            // TRN_TAN_USER object exists. In every other case the handler goes on without
            // checking.
            if (Classes.TDSMAN.T_ClientServerMachine == 2)
            {
                if (dmlService.J_IsDatabaseObjectExist("TRN_TAN_USER"))
                {
                    // The company id is the item data stored with the selected cmbCompany entry,
                    // not its list index. If access is refused, focus moves to Cancel and nothing
                    // after this point runs.
                    if (!TdsMan.IsCompanyAccessible(Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), Classes.TDSMAN.T_MACHINE_ID))
                    {
                        cmnService.J_UserMessage("You are not authorised to proceed.");
                        BtnCancel.Select();
                        return;
                    }
                }
            }

            // An existing MST_BOOKMARK_DETAIL row for this form name selects UPDATE mode,
            // otherwise INSERT. The call fills intAsstId, strQuarter and strCompanyName, but this
            // method does not read them afterwards.
            if (Classes.TDSMAN.T_pBookMarkOption)
            {
                strQuery = "FORM_NAME= '" + cmnService.J_ReplaceQuote(strFormNo) + "' ";
                if (dmlService.J_IsRecordExist("MST_BOOKMARK_DETAIL", strQuery))
                {
                    intAsstId = TdsMan.T_GetBookMarkDetail(T_TransactionMode.UPDATE.ToString(), Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), Classes.TDSMAN.T_MACHINE_ID, out strQuarter, out strCompanyName);
                }
                else
                {
                    intAsstId = TdsMan.T_GetBookMarkDetail(T_TransactionMode.INSERT.ToString(), Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), Classes.TDSMAN.T_MACHINE_ID, out strQuarter, out strCompanyName);
                }
            }

            // A zero lngBasicInfoID means no basic-info row is known yet for this selection.
            // Generating it, checking for duplicates and inserting the company details all happen
            // inside one transaction.
            if (lngBasicInfoID == 0)
            {
                dmlService.J_BeginTransaction();
                if (TdsMan.T_GenerateBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), strFormNo) == true)
                {
                    // After generation, this count checks for duplicate rows with the same year,
                    // quarter, company and form number.
                    strSQL = "SELECT COUNT(*) " +
                             "     FROM   TRN_BASIC_INFO " +
                             "     WHERE  ASST_ID     = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) +
                             "     AND    QTR         ='" + cmnService.J_ReplaceQuote(cmbQuarter.Text) + "'" +
                             "     AND    COMPANY_ID  = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) +
                             "     AND    FORM_NO     ='" + cmnService.J_ReplaceQuote(strFormNo) + "'";
                    // A null scalar counts as 0. A count of 2 or more rolls back everything and
                    // leaves lngBasicInfoID at 0. A count of 1 keeps the new row and commits.
                    if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > 1)
                    {
                        dmlService.J_Rollback();
                    }
                    else
                    {
                        // The id is read back through dmlService.J_pCommand, the same command the
                        // generation call used inside the open transaction. InsertCompanyBasicInfo
                        // then stores the company details against it before the commit.
                        lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), strFormNo);
                        InsertCompanyBasicInfo(Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), lngBasicInfoID);
                        dmlService.J_Commit();
                    }
                }
                else
                    dmlService.J_Rollback();
            }
            // This is assigned even when generation was rolled back, so the child form can receive
            // 0 as the basic-info id.
            Classes.TDSMAN.T_pBasicInfoId = lngBasicInfoID;

            // Package type 2 needs a lock on the basic-info entry. If locking fails, focus goes to
            // Exit and the remaining selection statics keep their earlier values.
            if (Classes.TDSMAN.T_PackageType == 2)
            {
                if (TdsMan.LockBasicInfoEntry(strFormNo) == false)
                {
                    BtnExit.Select();
                    return;
                }
            }
            // The child form reads the selection from these statics, so all of them must be set
            // before J_ShowChildForm. The token number is trimmed, but the TAN is stored as typed.
            Classes.TDSMAN.T_pFinancialYear = cmbFinancialYear.Text;
            Classes.TDSMAN.T_pQuarter = cmbQuarter.Text;
            Classes.TDSMAN.T_pCompanyName = cmbCompany.Text;
            Classes.TDSMAN.T_pCompanyId = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex));
            Classes.TDSMAN.T_pFinancialYearId = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex));
            Classes.TDSMAN.T_pFormNo = strFormNo;
            Classes.TDSMAN.T_pTAN = txtTAN.Text;
            Classes.TDSMAN.T_pTokenNo = txtTokenNo.Text.Trim();

            cmnService.J_ShowChildForm(new TrnForm24Q194PSalaryDetails(), J_Var.frmMain, "Section 194P - Annexure III");
        }

        /// <summary>
        /// The tooltip repeats the combo's full text, so an entry too long for the box can be read
        /// on hover.
        /// </summary>
        private void cmbRemarks_MouseMove(object sender, MouseEventArgs e)
        {
            tllRemarks.SetToolTip(cmbRemarks, cmbRemarks.Text);
        }

        private void lblDDSectionDisplay_MouseMove(object sender, MouseEventArgs e)
        {
            tlTipSection.SetToolTip(lblDDSectionDisplay, lblDDSectionDisplay.Text);
        }


        /// <summary>
        /// Reads the NO_VALUE_26Q flag for the section. Only the exact string "1" counts as true,
        /// and null or any other value gives false. When it is true, the rate and tax fields are
        /// zeroed and disabled and the deducted date is cleared and disabled. The total is zeroed,
        /// but its Enabled state is not touched.
        /// </summary>
        private void NO_VALUE_26Q(long SectionID)
        {
            if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT NO_VALUE_26Q FROM MST_SECTION WHERE SECTION_ID = " + SectionID)) == "1")
                blnNO_VALUE_26Q = true;
            else
                blnNO_VALUE_26Q = false;

            if (blnNO_VALUE_26Q)
            {
                txtDeducteeRate.Text = "0.0000";
                txtDeducteeRate.Enabled = false;
                txtDeducteeIncometax.Text = "0.00";
                txtDeducteeIncometax.Enabled = false;
                txtDeducteeSurcharge.Text = "0.00";
                txtDeducteeSurcharge.Enabled = false;
                txtDeducteeCess.Text = "0.00";
                txtDeducteeCess.Enabled = false;
                txtDeducteeTotal.Text = "0.00";
                mskDeductedDate.Text = "";
                mskDeductedDate.Enabled = false;
            }
            else
            {
                // Clearing the flag only re-enables the fields. Any zeros written earlier stay
                // until the user changes them.
                txtDeducteeRate.Enabled = true;
                txtDeducteeIncometax.Enabled = true;
                txtDeducteeSurcharge.Enabled = true;
                txtDeducteeCess.Enabled = true;
                mskDeductedDate.Enabled = true;
            }
        }

        /// <summary>
        /// Upserts the password for a TAN. A count of 0 inserts a new MST_TAN_AADHAAR row. Any
        /// other count updates the password on every row with that TAN. Both values pass through
        /// J_ReplaceQuote before being placed in the SQL.
        /// </summary>
        private void SaveTANData(string TAN, string Password)
        {
            strSQL = "SELECT COUNT(*) " +
                     "FROM MST_TAN_AADHAAR " +
                     "WHERE TAN_NO = '" + cmnService.J_ReplaceQuote(TAN) + "' ";
            int resultcount = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));
            if (resultcount == 0)
            {
                strSQL = "INSERT INTO MST_TAN_AADHAAR(TAN_NO, USER_PASSWORD) " +
                        "VALUES( '" + cmnService.J_ReplaceQuote(TAN) + "', " +
                        "        '" + cmnService.J_ReplaceQuote(Password) + "')";
                dmlService.J_ExecSql(strSQL);
            }
            else
            {
                strSQL = "UPDATE MST_TAN_AADHAAR " +
                        "SET    USER_PASSWORD = '" + cmnService.J_ReplaceQuote(Password) + "' " +
                        "WHERE  TAN_NO        = '" + cmnService.J_ReplaceQuote(TAN) + "' ";
                dmlService.J_ExecSql(strSQL);
            }
        }
        private void mskDeducteeDate_Enter(object sender, EventArgs e)
        {
            // Use BeginInvoke to ensure the SelectAll happens after other controls have completed Enter
            this.BeginInvoke(new Action(() =>
            {
                // The cast assumes this handler is wired only to MaskedTextBox controls. Any other
                // sender would throw when the queued delegate runs.
                SetMaskedTextBoxSelectAll((MaskedTextBox)sender);
            }));
        }
        /// <summary>
        /// Hiding the group is all the close button does. The group's field values are left as they
        /// are.
        /// </summary>
        private void btnClose194NCForm26Q27Q_Click(object sender, EventArgs e)
        {
            grp194NCForm26Q27Q.Visible = false;
        }
        private void btnClose194NFTForm26Q27Q_Click(object sender, EventArgs e)
        {

        }
        private void btnClose194NFForm26Q27Q_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Character 13 is Enter, which is turned into a Tab so focus moves to the next control.
        /// The same key still goes through gTextBoxValidation afterwards. A false result from
        /// gTextBoxValidation marks the key handled, so it never reaches the text box.
        /// </summary>
        private void txtAmount194NCForm26Q27Q_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handle Enter key for SendKeys
            if (Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");

            // Validate numeric input using the custom function
            if (!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,12,2", txtAmount194NCForm26Q27Q))
                e.Handled = true;
        }

        /// <summary>
        /// Both radio buttons recompute through ShowRate. Switching between them raises
        /// CheckedChanged on the one losing its check and the one gaining it, so ShowRate can run
        /// twice per switch.
        /// </summary>
        private void rbn194NFT20L3Cr_CheckedChanged(object sender, EventArgs e)
        {
            ShowRate();
        }
        private void rbn194NFTExcess3Cr_CheckedChanged(object sender, EventArgs e)
        {
            ShowRate();
        }

        private void cmbRemittance_MouseMove(object sender, MouseEventArgs e)
        {
            tllRemarks.SetToolTip(cmbRemittance, cmbRemittance.Text);
        }

        private void cmbDeducteeCode_MouseMove(object sender, MouseEventArgs e)
        {
            tllRemarks.SetToolTip(cmbDeducteeCode, cmbDeducteeCode.Text);
        }

        /// <summary>
        /// Shared by the three Enter handlers, which queue it through BeginInvoke.
        /// </summary>
        private void SetMaskedTextBoxSelectAll(MaskedTextBox txtbox)
        {
            txtbox.SelectAll();
        }
        private void mskDeductedDate_Enter(object sender, EventArgs e)
        {
            // Use BeginInvoke to ensure the SelectAll happens after other controls have completed Enter
            this.BeginInvoke(new Action(() =>
            {
                SetMaskedTextBoxSelectAll((MaskedTextBox)sender);
            }));
        }
        private void mskDateOfPayment_Enter(object sender, EventArgs e)
        {
            // Use BeginInvoke to ensure the SelectAll happens after other controls have completed Enter
            this.BeginInvoke(new Action(() =>
            {
                SetMaskedTextBoxSelectAll((MaskedTextBox)sender);
            }));
        }

        /// <summary>
        /// Only a left click opens the menu, placed at the click point in the button's own
        /// coordinates.
        /// </summary>
        private void btnViewStatus_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                cntxtMnuViewStatus.Show(btnViewStatus, new Point(e.X, e.Y));
        }

        /// <summary>
        /// Finds the newest generation log row for this basic-info id, since the scalar comes from
        /// the first row of the FG_LOG_ID DESC order. It builds a file-name prefix from
        /// OUTPUT_FILE_PATH, a backslash and the first 7 characters of INPUT_FILE_NAME. For
        /// example, with path C:\Out and input file ABCDEFG_x.txt, the prefix is C:\Out\ABCDEFG.
        /// The handler then looks for C:\Out\ABCDEFG_Electronic_Statement_Warning_File.html and
        /// C:\Out\ABCDEFGerr.html.
        /// </summary>
        private void mnuViewStatusErr_Click(object sender, EventArgs e)
        {
            int intReturn = 0;

            strSQL = "SELECT OUTPUT_FILE_PATH + '\\' + LEFT(INPUT_FILE_NAME,7) AS FILE_PATH " +
                     "FROM TRN_FILE_GENERATION_LOG " +
                     "WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ORDER BY FG_LOG_ID DESC";
            string strFileName = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL));
            // An empty result means no log row exists, and the handler ends without any message.
            if (strFileName != "")
            {
                // intReturn starts at 1 once a prefix is found, and each file found adds 1. The
                // value stays 1 only when neither file exists, which is the one case that shows
                // the message.
                intReturn = 1;
                if (File.Exists(strFileName + "_Electronic_Statement_Warning_File.html"))
                {
                    tbcCompany.SelectTab(tbpGenerateTDSReturn);
                    grpViewErrors.Visible = true;
                    wbrDisplayErrors.Navigate(strFileName + "_Electronic_Statement_Warning_File.html");
                    btnChallanDeducteeEntry.Visible = false;
                    BtnCancel.Visible = false;
                    btnSalaryDetail.Visible = false;
                    btn194PAnnexureIII.Visible = false;
                    intReturn = intReturn + 1;
                }
                // When both files exist, this second Navigate runs last, so the browser shows
                // err.html rather than the warning file. The salary-detail and 194P buttons are
                // only hidden by the warning-file branch.
                if (File.Exists(strFileName + "err.html"))
                {
                    tbcCompany.SelectTab(tbpGenerateTDSReturn);
                    grpViewErrors.Visible = true;
                    wbrDisplayErrors.Navigate(strFileName + "err.html");
                    btnChallanDeducteeEntry.Visible = false;
                    BtnCancel.Visible = false;
                    intReturn = intReturn + 1;
                }
                if (intReturn == 1)
                
                    cmnService.J_UserMessage("Error File not found");
                
            }
        }

        /// <summary>
        /// Column 9 is the View button column. mnuAnalyzeErr_Click binds nine data columns (indices
        /// 0 to 8) and then appends the button column, which lands at index 9. Cell 2 holds
        /// RECORD_TYPE and picks which detail dialog opens. Cell 4, FIELD_NAME, is passed to every
        /// dialog.
        /// </summary>
        private void dgvShowErrFile_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // The row used is the grid's CurrentRow, not e.RowIndex.
            if (e.ColumnIndex.ToString() == "9")
            {
                if (Convert.ToString(dgvShowErrFile.Rows[dgvShowErrFile.CurrentRow.Index].Cells[2].Value) == "CHALLAN")
                {
                    long intChallanID = 0;
                    long lngChallanSlNo;
                    // Cell 5 is the challan record number. If it does not parse, TryParse leaves 0
                    // and the lookup runs with SL_NO = 0.
                    long.TryParse(Convert.ToString(dgvShowErrFile.Rows[dgvShowErrFile.CurrentRow.Index].Cells[5].Value), out lngChallanSlNo);
                    strSQL = "SELECT CHALLAN_ID FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + lngBasicInfoID + " AND SL_NO = " + lngChallanSlNo;
                    // Convert.ToInt64 turns a null scalar into 0, so a missing challan opens the
                    // dialog with id 0.
                    intChallanID = Convert.ToInt64(dmlService.J_ExecSqlReturnScalar(strSQL));
                    TrnViewCDErr frmViewCDErr = new TrnViewCDErr(lngBasicInfoID, intChallanID, Convert.ToString(dgvShowErrFile.Rows[dgvShowErrFile.CurrentRow.Index].Cells[4].Value));
                    frmViewCDErr.ShowDialog();
                }
                else if (Convert.ToString(dgvShowErrFile.Rows[dgvShowErrFile.CurrentRow.Index].Cells[2].Value) == "DEDUCTEE")
                {
                    long intDeducteeDetailID = 0;
                    long lngDeducteeSlNo;
                    // Cell 6 holds the deductee or salary detail number, shared by the DEDUCTEE
                    // and SALARY DETAIL branches.
                    long.TryParse(Convert.ToString(dgvShowErrFile.Rows[dgvShowErrFile.CurrentRow.Index].Cells[6].Value), out lngDeducteeSlNo);
                    strSQL = "SELECT DEDUCTEE_DETAIL_ID FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoID + " AND SL_NO = " + lngDeducteeSlNo;
                    intDeducteeDetailID = Convert.ToInt64(dmlService.J_ExecSqlReturnScalar(strSQL));
                    TrnViewDDErr frmViewDDErr = new TrnViewDDErr(lngBasicInfoID, intDeducteeDetailID, strFormNo, Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex), Convert.ToString(dgvShowErrFile.Rows[dgvShowErrFile.CurrentRow.Index].Cells[4].Value));

                    frmViewDDErr.ShowDialog();
                }
                else if (Convert.ToString(dgvShowErrFile.Rows[dgvShowErrFile.CurrentRow.Index].Cells[2].Value) == "BATCH")
                {
                    // Batch errors are opened by company id, taken from cmbCompany's item data,
                    // rather than by basic-info id.
                    TrnViewBHErr frmViewBHErr = new TrnViewBHErr(Convert.ToInt64(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), Convert.ToString(dgvShowErrFile.Rows[dgvShowErrFile.CurrentRow.Index].Cells[4].Value));
                    frmViewBHErr.ShowDialog();
                }
                else if (Convert.ToString(dgvShowErrFile.Rows[dgvShowErrFile.CurrentRow.Index].Cells[2].Value) == "SALARY DETAIL")
                {
                    long intSalaryDetailID = 0;
                    long lngSalarySlNo;
                    long.TryParse(Convert.ToString(dgvShowErrFile.Rows[dgvShowErrFile.CurrentRow.Index].Cells[6].Value), out lngSalarySlNo);
                    strSQL = "SELECT SALARY_DETAILS_ID FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoID + " AND SL_NO = " + lngSalarySlNo;
                    intSalaryDetailID = Convert.ToInt64(dmlService.J_ExecSqlReturnScalar(strSQL));
                    TrnViewSDErr frmViewSDErr = new TrnViewSDErr(lngBasicInfoID, intSalaryDetailID, Convert.ToString(dgvShowErrFile.Rows[dgvShowErrFile.CurrentRow.Index].Cells[4].Value));
                    frmViewSDErr.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Rebuilds the temporary error table from the newest err.html and shows it in
        /// dgvShowErrFile. It uses the same file-name prefix lookup as mnuViewStatusErr_Click. The
        /// warning file is never imported here.
        /// </summary>
        private void mnuAnalyzeErr_Click(object sender, EventArgs e)
        {
            try
            {
                strSQL = "SELECT OUTPUT_FILE_PATH + '\\' + LEFT(INPUT_FILE_NAME,7) AS FILE_PATH " +
                         "FROM TRN_FILE_GENERATION_LOG " +
                         "WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ORDER BY FG_LOG_ID DESC";
                string strFileName = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL));
                if (strFileName != "")
                {
                    //Delete Existing temp table
                    if (File.Exists(strFileName + "err.html"))
                    {
                        dmlService.J_BeginTransaction();
                        // The table is dropped and then created in separate committed
                        // transactions, so each analysis starts empty. Rows from an earlier return
                        // do not mix with the current one.
                        if (dmlService.J_IsDatabaseObjectExist(Classes.TDSMAN.T_tblTEMP_HTML_ERR_FILE ?? ""))
                        {
                            strSQL = "DROP TABLE " + Classes.TDSMAN.T_tblTEMP_HTML_ERR_FILE ?? "";
                            dmlService.J_ExecSql(strSQL);
                        }
                        dmlService.J_Commit();

                        //Create Table To Import Err File
                        dmlService.J_BeginTransaction();
                        if (!dmlService.J_IsDatabaseObjectExist(Classes.TDSMAN.T_tblTEMP_HTML_ERR_FILE ?? ""))
                        {
                            // HTML_ERR_FILE_ID is an identity column, so it numbers the rows in
                            // import order. FIELD_NAME, ERROR_CODE and ERROR_DESCRIPTION are given
                            // length 255, while the other string columns use J_GetDataType's
                            // default.
                            strSQL = "CREATE TABLE " + Classes.TDSMAN.T_tblTEMP_HTML_ERR_FILE + " (\r\n" +
                                        "                                        " + cmnService.J_GetDataType("HTML_ERR_FILE_ID", Classes.J_Identity.YES) + ",\r\n" +
                                        "                                        " + cmnService.J_GetDataType("LINE_NO", Classes.J_ColumnType.String) + ",\r\n" +
                                        "                                        " + cmnService.J_GetDataType("RECORD_TYPE", Classes.J_ColumnType.String) + ",\r\n" +
                                        "                                        " + cmnService.J_GetDataType("STATEMENT_TYPE", Classes.J_ColumnType.String) + ",\r\n" +
                                        "                                        " + cmnService.J_GetDataType("FIELD_NAME", Classes.J_ColumnType.String, 255) + ",\r\n" +
                                        "                                        " + cmnService.J_GetDataType("CHALLAN_DETAILS_RECORD_NUMBER", Classes.J_ColumnType.String) + ",\r\n" +
                                        "                                        " + cmnService.J_GetDataType("DEDUCTEE_SALARY_94P_DETAIL_NO", Classes.J_ColumnType.String) + ",\r\n" +
                                        "                                        " + cmnService.J_GetDataType("ERROR_CODE", Classes.J_ColumnType.String, 255) + ",\r\n" +
                                        "                                        " + cmnService.J_GetDataType("ERROR_DESCRIPTION", Classes.J_ColumnType.String, 255) + ")";
                            dmlService.J_ExecSql(strSQL);
                        }
                        dmlService.J_Commit();

                        //Import Error File
                        string strErrFilePath = strFileName + "err.html";
                        string[,] gridLookupMatrix;
                        DataGridViewButtonColumn BtnAddRow;
                        if (File.Exists(strErrFilePath))
                        {
                            System.IO.StreamReader objectReader = new System.IO.StreamReader(strErrFilePath);
                            string strLine = "";
                            // Each line of the HTML file is passed on its own to
                            // ConvertHTMLTablesToDataTable, which writes into the named table.
                            // Parsing therefore works one line at a time.
                            while ((strLine = objectReader.ReadLine()) != null)
                            {
                                ConvertHTMLTablesToDataTable(strLine, Classes.TDSMAN.T_tblTEMP_HTML_ERR_FILE);
                            }
                            // If no rows were imported, the user is told and the handler returns.
                            // The grid keeps whatever it showed before.
                            if (dmlService.J_ReturnNoOfRows(Classes.TDSMAN.T_tblTEMP_HTML_ERR_FILE) <= 0)
                            {
                                cmnService.J_UserMessage("Error File has no record to import");

                                return;
                            }
                        }
                        else
                        {
                            cmnService.J_UserMessage("Error File not found !!");

                            return;
                        }
                        tbcCompany.SelectTab(tbpAnalyzeError);
                        // The matrix has one row per selected column, in the same order as the
                        // SELECT, and the second entry of each row is the display width. The id
                        // column has width "0".
                        gridLookupMatrix = new string[,] { { "HTML_ERR_FILE_ID", "0",   "", "", "", "F", "" },
                                                           { "Line No",           "10",  "", "", "", "F", "T"},
                                                           { "Type",              "70",  "", "", "", "", "" },
                                                           { "Statement",         "240", "", "", "", "F", "T"},
                                                           { "Field",             "240", "", "", "", "", "" },
                                                           { "CD No.",             "40", "", "", "", "", "" },
                                                           { "DD No.",             "40", "", "", "", "", "" },
                                                           { "Code",              "240", "", "", "", "F", "T"},
                                                           { "Description",       "240", "", "", "", "" ,"T"}};
                        // The column order here fixes the cell indices that
                        // dgvShowErrFile_CellClick reads: 2 for type, 4 for field, 5 for challan
                        // number and 6 for detail number.
                        strSQL = "SELECT HTML_ERR_FILE_ID, \r\n" +
                                          "LINE_NO,\r\n" +
                                          "RECORD_TYPE,\r\n" +
                                          "STATEMENT_TYPE,\r\n" +
                                          "FIELD_NAME,\r\n" +
                                          "CHALLAN_DETAILS_RECORD_NUMBER,\r\n" +
                                          "DEDUCTEE_SALARY_94P_DETAIL_NO,+\r\n" +
                                          "ERROR_CODE,\r\n" +
                                          "ERROR_DESCRIPTION\r\n" +
                                    "FROM " + Classes.TDSMAN.T_tblTEMP_HTML_ERR_FILE;
                        // Columns are generated automatically only during this bind. Clearing the
                        // DataSource and the Columns collection first stops the View column from
                        // an earlier analysis from piling up on a second run.
                        dgvShowErrFile.AutoGenerateColumns = true;
                        if (dsetGridClone != null) dsetGridClone.Clear();
                        dgvShowErrFile.DataSource = null; // reset manually
                        dgvShowErrFile.Columns.Clear(); // remove existing columns
                        dsetGridClone = dmlService.J_ShowDataInGrid(dmlService.J_pCommand, ref dgvShowErrFile, strSQL, gridLookupMatrix);
                        dgvShowErrFile.Refresh();
                        // Switching AutoGenerateColumns off after binding keeps the manually added
                        // button column from being regenerated or duplicated.
                        dgvShowErrFile.AutoGenerateColumns = false;

                        //Horrible! This is how to get actual clickable button in a cell
                        BtnAddRow = new DataGridViewButtonColumn();
                        BtnAddRow.HeaderText = "     - Status -"; // Set the column header text
                        BtnAddRow.Width = 110; // Set the width of the column
                        BtnAddRow.Text = "View"; // Set the default text on the button
                        BtnAddRow.ToolTipText = "Click to view the record"; //Set the button tooltip
                        BtnAddRow.Name = "BtnShowRecord"; // Set the control name of the button
                        BtnAddRow.FlatStyle = FlatStyle.Popup; // Set the button style
                        // Every row shows the same "View" text instead of a bound cell value.
                        BtnAddRow.UseColumnTextForButtonValue = true; // Use the same value for all buttons in the column

                        dgvShowErrFile.Columns.Add(BtnAddRow); // Add the button to the grid
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }

        private void mnuPrintToReport_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the temporary error table to a CSV file in a folder the user picks. It only has
        /// data after mnuAnalyzeErr_Click has filled the table. ERROR_CODE is not exported, unlike
        /// in the grid.
        /// </summary>
        private void mnuExport_Click(object sender, EventArgs e)
        {
            string saveFolderPath = "";
            try
            {
                FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
                folderBrowserDialog1.ShowNewFolderButton = true;
                if (folderBrowserDialog1.ShowDialog().Equals(DialogResult.OK))
                {
                    saveFolderPath = folderBrowserDialog1.SelectedPath;
                }

                // A cancelled dialog leaves saveFolderPath empty, so nothing is written.
                if (saveFolderPath == "") return;
                // The file name is the current local time as 14 digits (yyyyMMddHHmmss) plus .csv.
                // A second export within the same second reuses the same name.
                saveFolderPath = Path.Combine(saveFolderPath, System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv");
                strSQL = "SELECT HTML_ERR_FILE_ID AS [SERIAL NO], \r\n" +
                                  "LINE_NO            AS [LINE NO],\r\n" +
                                  "RECORD_TYPE        AS [RECORD TYPE],\r\n" +
                                  "STATEMENT_TYPE     AS [STATEMENT TYPE],\r\n" +
                                  "FIELD_NAME         AS [FIELD NAME],\r\n" +
                                  "CHALLAN_DETAILS_RECORD_NUMBER AS [CD NO],\r\n" +
                                  "DEDUCTEE_SALARY_94P_DETAIL_NO AS [DD/SD NO],\r\n" +
                                  "ERROR_DESCRIPTION  AS [ERROR DESCRIPTION]\r\n" +
                            "FROM " + Classes.TDSMAN.T_tblTEMP_HTML_ERR_FILE;
                ExportToCSV(strSQL, saveFolderPath);
                cmnService.J_UserMessage("Export completed");
                // Process.Start on a file path opens the CSV with whatever application is
                // associated with .csv files.
                System.Diagnostics.Process.Start(saveFolderPath);
            }
            catch (Exception)
            {
                
            }
        }

        private void BtnNSDLChallanDownload_MouseClick(object sender, MouseEventArgs e)
        {
            // Same left-click-only context menu pattern as the view-status button.
            if (e.Button == MouseButtons.Left)
                cntxtMnuChallanDownload.Show(btnNSDLChallanDownload, new Point(e.X, e.Y));
        }


        /// <summary>
        /// Opens the Income Tax challan download dialog for the current return, then reloads the
        /// challan grid. A return whose TRN_BASIC_INFO row has IMPORTED_FROM_CONSO_DATE set is
        /// refused. The same query runs a second time to put that date into the message.
        /// </summary>
        private void MnuChallanDownloadIncomeTax_Click(object sender, EventArgs e)
        {
            if (lngBasicInfoID > 0)
            {
                strSQL = "SELECT IMPORTED_FROM_CONSO_DATE FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID + " AND IMPORTED_FROM_CONSO_DATE IS NOT NULL";
                if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) != "")
                {
                    cmnService.J_UserMessage("This return was imported via CONSO file on " + Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) + " and cannot be modified.\nHowever you can re-import via CONSO File.");
                    return;
                }
            }
            // The dialog gets the selection only through these statics, so they must be assigned
            // before ShowDialog.
            Classes.TDSMAN.T_pBasicInfoId = lngBasicInfoID;
            Classes.TDSMAN.T_pCompanyName = cmbCompany.Text;
            Classes.TDSMAN.T_pCompanyId = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex));
            Classes.TDSMAN.T_pFinancialYear = cmbFinancialYear.Text;
            Classes.TDSMAN.T_pQuarter = cmbQuarter.Text;

            TrnGetChallanIncomeTax frmGetChallanIncomeTax = new TrnGetChallanIncomeTax();
            frmGetChallanIncomeTax.ShowDialog();
            this.Refresh();
            BackgroundColorChangeChallan(lblMode.Text);
            grpSearch.Visible = false;

            //STRING CONDITIONS
            strCheckFields = "";
            // Rebuilds the grid from strQuery, strOrderBy and strMatrix as they were last set on
            // this form. Clearing strCheckFields first drops any earlier search conditions, and
            // grpSearch is hidden to match.
            strSQL = strQuery + "order by " + strOrderBy;
            if (dsetGridClone != null) dsetGridClone.Clear();
            dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, strSQL, strMatrix);
            // If the grid could not be filled, the next serial number is left unchanged.
            if (dsetGridClone == null)
                return;
            dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, lngChallanID);
            // The next challan serial is the highest SL_NO for this return plus one. For example,
            // a maximum of 7 puts 8 in txtChallanSrlNo.
            txtChallanSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID) + 1);
        }

        /// <summary>
        /// Works like MnuChallanDownloadIncomeTax_Click, with a different download dialog. It only
        /// sets the basic-info id and company name statics, so the dialog sees whatever company id,
        /// year and quarter were published earlier.
        /// </summary>
        private void MnuChallanDownloadTRACES_Click(object sender, EventArgs e)
        {
            if (lngBasicInfoID > 0)
            {
                strSQL = "SELECT IMPORTED_FROM_CONSO_DATE FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID + " AND IMPORTED_FROM_CONSO_DATE IS NOT NULL";
                if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) != "")
                {
                    cmnService.J_UserMessage("This return was imported via CONSO file on " + Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) + " and cannot be modified.\nHowever you can re-import via CONSO File.");
                    return;
                }
            }
            Classes.TDSMAN.T_pBasicInfoId = lngBasicInfoID;
            Classes.TDSMAN.T_pCompanyName = cmbCompany.Text;

            TrnGetChallanNSDL frmGetChallanNSDL = new TrnGetChallanNSDL();
            frmGetChallanNSDL.ShowDialog();
            this.Refresh();
            BackgroundColorChangeChallan(lblMode.Text);
            grpSearch.Visible = false;

            //STRING CONDITIONS
            strCheckFields = "";
            strSQL = strQuery + "order by " + strOrderBy;
            if (dsetGridClone != null) dsetGridClone.Clear();
            dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, strSQL, strMatrix);
            if (dsetGridClone == null)
                return;
            dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, lngChallanID);
            // Same max-plus-one serial as the other download handler, recomputed because the
            // dialog may have added challans.
            txtChallanSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID) + 1);
        }



    }
}
