/*
 * Event handlers for the regular-return form. They cover the previous token number, opening the
 * salary detail (Annexure II) screens, the Aadhaar upload link, the upload-charge notice, help
 * videos, the deductee PAN pick list, the address-change flags and shared key and leave handlers
 * for text boxes. When lngBasicInfoID is still 0, several handlers first create the basic-info
 * record for the selected financial year, quarter, company and form number, then store its ID so
 * later handlers reuse it. Before a child screen opens, the form's selections are copied into
 * static fields of TDSMAN.Classes.TDSMAN, which the child screens read, so those assignments must
 * stay ahead of the show call.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Windows.Automation;
using System.Windows.Forms;

using HtmlAgilityPack;
using ZALVINOR.VB;
using Microsoft.VisualBasic.Compatibility.VB6;
using MimeKit;
using Newtonsoft.Json;
using OpenQA.Selenium.Chrome;
using System.Text.Json;
using OpenQA.Selenium.Support.UI;



using TDSMAN.Classes;
using TDSMAN.FormGen;
using TDSMAN.TDSMAN_WEB;




namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn : GenForm
    {
        #region "Special event"

        /// <summary>
        /// On leaving the previous-token box, makes sure a basic-info record exists and then saves
        /// the token together with the regular-statement flag.
        /// </summary>
        private void txtPrevTokenNo_Leave(Object sender, EventArgs e)
        {

            // An ID of 0 means no record is known yet for the current year, quarter, company and
            // form selection.
            if (lngBasicInfoID == 0)
            {
                // Generation, the duplicate check and the company-info insert run in one
                // transaction, so a failure at any step rolls all of them back.
                dmlService.J_BeginTransaction();

                if (TdsMan.T_GenerateBasicInfoId(dmlService.J_pCommand, (int)Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex), cmbQuarter.Text, (int)Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex), strFormNo))
                {
                    // Counts the rows matching the same four keys used to generate the record.
                    strSQL = "SELECT COUNT(*) " +
                             "      FROM   TRN_BASIC_INFO " +
                             "      WHERE  ASST_ID     = " + (int)Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) +
                             "     AND    QTR         ='" + cmbQuarter.Text + "'" +
                             "     AND    COMPANY_ID  = " + (int)Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex) +
                             "     AND    FORM_NO     ='" + cmnService.J_ReplaceQuote(strFormNo) + "'";
                    // More than one matching row means a duplicate was produced, so everything is
                    // rolled back and lngBasicInfoID stays 0 for the token save below.
                    if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > 1)
                    {
                        dmlService.J_Rollback();
                    }
                    else
                    {
                        // The new ID is read back on the same command inside the open transaction,
                        // then the company details are inserted before the commit makes both
                        // visible.
                        lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, (int)Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex), cmbQuarter.Text, (int)Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex), strFormNo);
                        InsertCompanyBasicInfo((long)Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex), lngBasicInfoID);
                        dmlService.J_Commit();
                    }
                }
                else
                    dmlService.J_Rollback();
            }
            // The flag is inverted: "Yes" gives 0, and any other text, including an empty combo,
            // gives 1.
            int iRegularStatement = 1;
            if (cmbRegularStatement.Text == "Yes")
                iRegularStatement = 0;


            TdsMan.SaveLastTokenNumber(lngBasicInfoID, iRegularStatement, txtPrevTokenNo.Text.Trim());
        }
        /// <summary>
        /// Enter is turned into a Tab keystroke so focus moves on. The validator then receives the
        /// same "N,&lt;length&gt;,0" spec that NumericControl_KeyPress builds, here with 15, and
        /// any key it rejects is marked handled so it never reaches the box.
        /// </summary>
        private void txtPrevTokenNo_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");

            if (mainVB.gTextBoxValidation((Int16)Convert.ToInt16(e.KeyChar), "N,15,0", txtPrevTokenNo) == false)
                e.Handled = true;
        }
        /// <summary>
        /// Opens the Annexure II salary screen after an optional access check, a bookmark update,
        /// lazy creation of the basic-info record and an optional lock.
        /// </summary>
        private void btnSalaryDetails_Click(Object eventSender, EventArgs eventArgs)
        {
            // The company access check runs only when T_ClientServerMachine is 2 and the
            // TRN_TAN_USER table exists; otherwise the check is skipped.
            if (TDSMAN.Classes.TDSMAN.T_ClientServerMachine == 2)
            {
                if (dmlService.J_IsDatabaseObjectExist("TRN_TAN_USER"))
                {
                    if (TdsMan.IsCompanyAccessible((int)Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex), TDSMAN.Classes.TDSMAN.T_MACHINE_ID) == false)
                    {
                        cmnService.J_UserMessage("You are not authorised to proceed.");
                        BtnCancel.Select();
                        return;
                    }
                }
            }

            // With bookmarks enabled, the current selection is saved as an UPDATE when a bookmark
            // row for this form already exists and as an INSERT otherwise; the call also fills
            // intAsstId, strQuarter and strCompanyName.
            if (TDSMAN.Classes.TDSMAN.T_pBookMarkOption)
            {
                strQuery = "FORM_NAME= '" + strFormNo + "' ";

                if (dmlService.J_IsRecordExist("MST_BOOKMARK_DETAIL", strQuery))
                    intAsstId = TdsMan.T_GetBookMarkDetail(T_TransactionMode.UPDATE.ToString(), (int)Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex), cmbQuarter.Text, strFormNo, (int)Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex), TDSMAN.Classes.TDSMAN.T_MACHINE_ID, out strQuarter, out strCompanyName);
                else
                    intAsstId = TdsMan.T_GetBookMarkDetail(T_TransactionMode.INSERT.ToString(), (int)Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex), cmbQuarter.Text, strFormNo, (int)Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex), TDSMAN.Classes.TDSMAN.T_MACHINE_ID, out strQuarter, out strCompanyName);
            }

            // Same transactional create-and-check sequence as in the token box handler, so the
            // salary screen gets a real ID whenever creation succeeds.
            if (lngBasicInfoID == 0)
            {
                dmlService.J_BeginTransaction();

                if (TdsMan.T_GenerateBasicInfoId(dmlService.J_pCommand, (int)Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex), cmbQuarter.Text, (int)Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex), strFormNo))
                {
                    strSQL = "SELECT COUNT(*) " +
                             "      FROM   TRN_BASIC_INFO " +
                             "      WHERE  ASST_ID     = " + (int)Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) +
                             "     AND    QTR         ='" + cmbQuarter.Text + "'" +
                             "     AND    COMPANY_ID  = " + (int)Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex) +
                             "     AND    FORM_NO     ='" + cmnService.J_ReplaceQuote(strFormNo) + "'";
                    if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > 1)
                    {
                        dmlService.J_Rollback();
                    }
                    else
                    {
                        lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, (int)Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex), cmbQuarter.Text, (int)Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex), strFormNo);
                        InsertCompanyBasicInfo((long)Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex), lngBasicInfoID);
                        dmlService.J_Commit();
                    }
                }
                else
                    dmlService.J_Rollback();
            }

            // Published before the lock and the child screen so both see the ID.
            TDSMAN.Classes.TDSMAN.T_pBasicInfoId = lngBasicInfoID;
            // For package type 2 the entry must be locked first; if locking fails, focus goes to
            // Exit and neither the static fields nor the child screen are touched.
            if (TDSMAN.Classes.TDSMAN.T_PackageType == 2)
            {
                if (!TdsMan.LockBasicInfoEntry(strFormNo))
                {
                    BtnExit.Select();
                    return;
                }
            }

            TDSMAN.Classes.TDSMAN.T_pFinancialYear = cmbFinancialYear.Text;
            TDSMAN.Classes.TDSMAN.T_pQuarter = cmbQuarter.Text;
            // Keeps all but the last 12 characters of the company combo text.
            TDSMAN.Classes.TDSMAN.T_pCompanyName = cmnService.J_Left(cmbCompany.Text, cmbCompany.Text.Length - 12);
            TDSMAN.Classes.TDSMAN.T_pCompanyId = (int)Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex);
            TDSMAN.Classes.TDSMAN.T_pFinancialYearId = (int)Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex);
            TDSMAN.Classes.TDSMAN.T_pFormNo = strFormNo;
            TDSMAN.Classes.TDSMAN.T_pTAN = txtTAN.Text;
            TDSMAN.Classes.TDSMAN.T_pTokenNo = txtTokenNo.Text.Trim();
            // The financial year's item data picks the screen. Values below 19 open
            // TrnForm24QSalaryDetails, and 19 or higher open the _2324Onwards variant; for
            // example, 18 opens the former and 19 the latter.
            if ((int)Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 19)
                cmnService.J_ShowChildForm(new TrnForm24QSalaryDetails(), J_Var.frmMain, "Salary Details - Annexure II");
            else
                cmnService.J_ShowChildForm(new TrnForm24QSalaryDetails_2324Onwards(), J_Var.frmMain, "Salary Details - Annexure II");
        }
        /// <summary>
        /// Shows the salary-details context menu at the click point, relative to btnSalaryDetail.
        /// This happens only for a left click when the year's item data is at least 17 and
        /// lblAnnexureIII reads "1".
        /// </summary>
        private void btnSalaryDetail_MouseClick(Object sender, MouseEventArgs e)
        {
            if ((int)Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) >= 17)
            {
                if (lblAnnexureIII.Text == "1")
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        cntxtMnuSalaryDetails.Show(btnSalaryDetail, new Point(e.X, e.Y));
                    }
                }
            }
        }
        /// <summary>
        /// Opens the same Annexure II screen as the button, but creates no basic-info record, takes
        /// no lock, sets neither T_pBasicInfoId nor T_pTokenNo, and passes the company text
        /// untrimmed.
        /// </summary>
        private void mnuSalaryDetailsAnnexureII_Click(Object eventSender, EventArgs eventArgs)
        {
            TDSMAN.Classes.TDSMAN.T_pFinancialYear = cmbFinancialYear.Text;
            TDSMAN.Classes.TDSMAN.T_pQuarter = cmbQuarter.Text;
            TDSMAN.Classes.TDSMAN.T_pCompanyName = cmbCompany.Text;
            TDSMAN.Classes.TDSMAN.T_pCompanyId = (int)Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex);
            TDSMAN.Classes.TDSMAN.T_pFinancialYearId = (int)Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex);
            TDSMAN.Classes.TDSMAN.T_pFormNo = strFormNo;
            TDSMAN.Classes.TDSMAN.T_pTAN = txtTAN.Text;
            if ((int)Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 19)
                cmnService.J_ShowChildForm(new TrnForm24QSalaryDetails(), J_Var.frmMain, "Salary Details - Annexure II");
            else
                cmnService.J_ShowChildForm(new TrnForm24QSalaryDetails_2324Onwards(), J_Var.frmMain, "Salary Details - Annexure II");
        }

        /// <summary>
        /// Prepares the static online-filing fields and then opens either the browser upload form
        /// or the OTP upload form, depending on whether a password is stored for the TAN.
        /// </summary>
        private void lnkUploadAadhaar_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The FVU version for the selected assessment year becomes the "FVU ..." label used by
            // the upload forms.
            string Versions = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FVU_VERSION FROM MST_ASSESSMENT WHERE ASST_ID = " + (int)Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)));

            TDSMAN.Classes.TDSMAN.T_FVUVersionOnlineFilling = "FVU " + Versions;
            TDSMAN.Classes.TDSMAN.T_FAYearOnlineFilling = cmbFinancialYear.Text;
            TDSMAN.Classes.TDSMAN.T_FormNoOnlineFilling = strFormNo;
            TDSMAN.Classes.TDSMAN.T_QtrOnlineFilling = cmbQuarter.Text;
            TDSMAN.Classes.TDSMAN.T_UploadTypeOnlineFilling = "R";

            // Builds the output folder plus the first seven characters of the input file name. The
            // scalar call returns the first row, which the descending FG_LOG_ID order makes the
            // newest generation for this record.
            strSQL = "SELECT OUTPUT_FILE_PATH + '\\' + LEFT(INPUT_FILE_NAME,7) AS FILE_PATH FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ORDER BY FG_LOG_ID DESC";
            string FilePath = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL));

            // Path.ChangeExtension swaps any existing extension for .ZIP, or appends it when there
            // is none.
            strFVUZIPFile = Path.ChangeExtension(FilePath, ".ZIP");
            TDSMAN.Classes.TDSMAN.T_UploadFilePath = strFVUZIPFile;

            strSQL = "SELECT USER_PASSWORD FROM MST_TAN_AADHAAR WHERE TAN_NO ='" + cmnService.J_ReplaceQuote(txtTAN.Text.Trim()) + "'";
            // Convert.ToString turns a missing row or a database null into an empty string, so
            // both cases take the OTP branch below.
            if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)).Trim() != "")
            {
                TDSMAN.Classes.TDSMAN.T_TANOnlineFilling = txtTAN.Text.Trim();
                // The password query is executed again here rather than reused from the check
                // above.
                TDSMAN.Classes.TDSMAN.T_PasswordOnlineFilling = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)).Trim();

                // Answering No returns before any form opens, but the static fields set above keep
                // their new values.
                if (cmnService.J_UserMessage("This will take you to 'incometaxindiaefiling.gov.in' webpage, where you have to enter the captcha for login, for any query regarding the\n contents of the linked page please contact the concerned website.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;


                TrnUploadTDSBrowser frmUploadTDSBrowser = new TrnUploadTDSBrowser();
                // The new form's MDI parent is whichever form is active at this moment.
                frmUploadTDSBrowser.MdiParent = ActiveForm;
                frmUploadTDSBrowser.Show();

            }
            else
            {
                TDSMAN.Classes.TDSMAN.T_TANOnlineFilling = txtTAN.Text.Trim();
                TrnUploadFVU frmUploadFVU = new TrnUploadFVU();
                frmUploadFVU.Text = "Upload TDS using Aadhaar (using OTP)";
                frmUploadFVU.MdiParent = ActiveForm;
                frmUploadFVU.Show();
            }



        }

        /// <summary>
        /// Shows the upload charge for the return, tiered by the number of records.
        /// </summary>
        private void lnkTINFCCharges_LinkClicked(Object eventSender, LinkLabelLinkClickedEventArgs eventArgs)
        {
            // Despite its name, this holds the salary-detail row count, added only for form 24Q in
            // quarter Q4; otherwise it stays 0.
            Int64 lngTotalChallan = 0;
            if (strFormNo == "24Q")
            {
                if (cmbQuarter.Text == "Q4")
                {
                    lngTotalChallan = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(SALARY_DETAILS_ID) AS COUNT_SALARY_DETAIL_ID FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoID)));
                }
            }

            // Tiers are up to 100 records, 101 to 1000, and above 1000. For example, 90 deductee
            // records plus 20 salary rows gives 110, which shows the middle charge.
            if (cmnService.J_ReturnInt32Value(txtTotalDeducteeRecords.Text.Trim()) + lngTotalChallan <= 100)
            {
                cmnService.J_UserMessage("TIN-FC upload charges (inclusive of GST) : 50 INR");
            }
            else if (cmnService.J_ReturnInt32Value(txtTotalDeducteeRecords.Text.Trim()) + lngTotalChallan <= 1000)
            {
                cmnService.J_UserMessage("TIN-FC upload charges (inclusive of GST) : 210 INR");
            }
            else
            {
                cmnService.J_UserMessage("TIN-FC upload charges (inclusive of GST) : 683 INR");
            }
        }
        /// <summary>
        /// Opens a help video chosen by search mode. "Basic Information" picks by which panel is
        /// showing, and challan or deductee mode shares one code; any other mode does nothing.
        /// </summary>
        private void pctUserManual_Click(Object eventSender, EventArgs eventArgs)
        {
            if (lblSearchMode.Text == "Basic Information")
            {
                if (grpGenerateReturns.Visible)
                {
                    Registration objRegistration = new Registration();
                    // Process.Start hands the returned link to the shell, which opens it with the
                    // default handler.
                    Process.Start(objRegistration.GetYoutubeLink("M0025", TdsMan.GetSerialNo(), TDSMAN.Classes.TDSMAN.T_pVersionType.ToString(), ""));
                }
                else if (OrphanEntry == 1)
                {
                    Registration objRegistration = new Registration();
                    Process.Start(objRegistration.GetYoutubeLink("M0124", TdsMan.GetSerialNo(), TDSMAN.Classes.TDSMAN.T_pVersionType.ToString(), ""));
                }
                else
                {
                    Registration objRegistration = new Registration();
                    Process.Start(objRegistration.GetYoutubeLink("M0023", TdsMan.GetSerialNo(), TDSMAN.Classes.TDSMAN.T_pVersionType.ToString(), ""));
                }
            }
            else if (lblSearchMode.Text == "Challan Details" || lblSearchMode.Text == "Deductee Details")
            {
                Registration objRegistration = new Registration();
                Process.Start(objRegistration.GetYoutubeLink("M0024", TdsMan.GetSerialNo(), TDSMAN.Classes.TDSMAN.T_pVersionType.ToString(), ""));
            }
        }
        /// <summary>
        /// Both 194N radio buttons recompute the rate; CheckedChanged fires on both checking and
        /// unchecking, so one switch can call ShowRate twice.
        /// </summary>
        private void rbn194N20L1Cr_CheckedChanged(Object eventSender, EventArgs eventArgs)
        {
            ShowRate();
        }

        private void rbn194NGreater1Cr_CheckedChanged(Object eventSender, EventArgs eventArgs)
        {
            ShowRate();
        }
        private void btnForm27EQRemarksFGCloseButton_Click(object eventSender, EventArgs eventArgs)
        {
            grpForm27EQRemarksFG.Visible = false;
        }

        private void cmbRemarks_SelectedIndexChanged(Object eventSender, EventArgs eventArgs)
        {
            grpForm27EQRemarksFG.Visible = false;
        }
        /// <summary>
        /// Enter (13) acts as a click on the current item. Escape (27) hides the list and returns
        /// focus to the employee reference box when visible, otherwise to the section combo.
        /// </summary>
        private void lstDeducteePANHelp_KeyPress(Object eventSender, KeyPressEventArgs eventArgs)
        {
            if (Convert.ToInt64(eventArgs.KeyChar) == 13)
                lstDeducteePANHelp_Click(eventSender, eventArgs);

            else if (Convert.ToInt64(eventArgs.KeyChar) == 27)
            {
                lstDeducteePANHelp.Visible = false;
                if (txtEmpRefNo.Visible)
                    txtEmpRefNo.Select();
                else
                    cmbSection.Select();
            }
        }
        /// <summary>
        /// Fills the deductee fields from the selected pick-list line by fixed character positions,
        /// then hides the list.
        /// </summary>
        private void lstDeducteePANHelp_Click(Object eventSender, EventArgs eventArgs)
        {
            if (strFormNo == "24Q")
            {
                string strDataValue = "";
                strDataValue = lstDeducteePANHelp.Text.Trim();
                // For 24Q, the last 10 characters are the PAN and the first 45, trimmed, are the
                // name.
                txtDeducteePAN.Text = cmnService.J_Right(strDataValue, 10);
                txtDeducteeName.Text = cmnService.J_Left(strDataValue, 45).Trim();
            }
            else
            {
                if (TDSMAN.Classes.TDSMAN.T_ShowCompanyWiseDeductee)
                {
                    // In company-wise mode, clicking the list's trailing info line
                    // (strHelpLastLineText) returns at once and leaves the list open.
                    if (lstDeducteePANHelp.Text == strHelpLastLineText)
                        return;
                }

                // The final two characters carry the deductee code; values other than "01" or "02"
                // leave cmbDeducteeCode unchanged.
                if (cmnService.J_Right(lstDeducteePANHelp.Text.Trim(), 2) == "01")
                    cmbDeducteeCode.Text = "01-Company";
                else if (cmnService.J_Right(lstDeducteePANHelp.Text.Trim(), 2) == "02")
                    cmbDeducteeCode.Text = "02-NonCompany";

                // The PAN is the first 10 of the last 15 characters, and the name is everything
                // before those 15. For example, a tail of "ABCDE1234F   01" yields PAN ABCDE1234F
                // and code 01.
                txtDeducteePAN.Text = cmnService.J_Left(cmnService.J_Right(lstDeducteePANHelp.Text.Trim(), 15), 10);
                txtDeducteeName.Text = cmnService.J_Mid(lstDeducteePANHelp.Text.Trim(), 0, lstDeducteePANHelp.Text.Length - 15).Trim();

                if (strFormNo == "27Q")
                {
                    // For 27Q with year item data of 12 or more, the deductee is looked up by PAN
                    // and name, and that ID is used to load email, mobile, tax ID and address.
                    if ((int)Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) >= 12)
                    {
                        strSQL = "SELECT DEDUCTEE_ID " +
                                "                                   FROM   MST_DEDUCTEE " +
                                "                                   WHERE  DEDUCTEE_PAN ='" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text.Trim()) + "'" +
                                "                                   AND    DEDUCTEE_NAME ='" + cmnService.J_ReplaceQuote(txtDeducteeName.Text.Trim()) + "'";
                        // When no deductee matches, J_NullToZero gives 0, which is then used as
                        // the ID in the four lookups.
                        Int64 lngDedID = cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(strSQL));
                        txtF27QEmail.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT EMAIL FROM MST_DEDUCTEE WHERE DEDUCTEE_ID =" + lngDedID + ""));
                        txtF27QContactNo.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MOBILE_NO FROM MST_DEDUCTEE WHERE DEDUCTEE_ID =" + lngDedID + ""));
                        txtF27QTaxIdentificationNumber.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DEDUCTEE_TAX_ID FROM MST_DEDUCTEE WHERE DEDUCTEE_ID =" + lngDedID + ""));
                        txtF27QDeducteeAddress.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DEDUCTEE_ADDRESS FROM MST_DEDUCTEE WHERE DEDUCTEE_ID =" + lngDedID + ""));
                    }
                }
            }
            // Every path except the early return above ends by hiding the list and moving focus
            // on.
            lstDeducteePANHelp.Visible = false;
            if (txtEmpRefNo.Visible)
                txtEmpRefNo.Select();
            else
                cmbSection.Select();
        }
        private void txtDeducteePAN_KeyDown(Object eventSender, KeyEventArgs eventArgs)
        {
            // Down or Right moves into the visible pick list and selects its first line.
            if (eventArgs.KeyCode == Keys.Down || eventArgs.KeyCode == Keys.Right)
            {
                if (lstDeducteePANHelp.Visible)
                {
                    lstDeducteePANHelp.Focus();
                    lstDeducteePANHelp.SelectedIndex = 0;
                }
            }

            // F1 clears company-wise filtering and reruns the text-changed handler, so the list is
            // rebuilt with the flag off.
            if (eventArgs.KeyCode == Keys.F1)
            {
                TDSMAN.Classes.TDSMAN.T_ShowCompanyWiseDeductee = false;
                txtDeducteePAN_TextChanged(eventSender, eventArgs);
            }
        }

        private void txtEmpRefNo_Enter(Object eventSender, EventArgs eventArgs)
        {
            lstDeducteePANHelp.Visible = false;
        }

        /// <summary>
        /// The TAN search dialog is modal. After it closes, a non-empty T_pCompanyName causes the
        /// company combo text to be set to T_pTAN.
        /// </summary>
        private void lnkSearchByTAN_LinkClicked(Object eventSender, LinkLabelLinkClickedEventArgs eventArgs)
        {
            TrnTANSearch frmTANSearch = new TrnTANSearch("TrnRegularReturn");
            frmTANSearch.ShowDialog();

            if (TDSMAN.Classes.TDSMAN.T_pCompanyName != "")
            {
                #region Company
                cmbCompany.Text = TDSMAN.Classes.TDSMAN.T_pTAN;
                #endregion
            }
        }
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Enter runs the search OK handler and Escape the cancel handler; the two checks are
        /// independent.
        /// </summary>
        private void Searching_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                BtnSearchOK_Click(sender, e);


            if (Convert.ToInt64(e.KeyChar) == 27)
                BtnSearchCancel_Click(sender, e);
        }

        private void Sorting_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

        }
        /// <summary>
        /// Shared numeric key handler with a caller-supplied length. A MaxLength of 10 builds the
        /// spec "N,10,0", and keys rejected by the validator are suppressed.
        /// </summary>
        private void NumericControl_KeyPress(Object sender, KeyPressEventArgs e, int MaxLength)
        {
            TextBox txtBoxControl = (TextBox)sender;

            if (Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");


            if (mainVB.gTextBoxValidation((Int16)Convert.ToInt16(e.KeyChar), "N," + MaxLength + ",0", txtBoxControl) == false)
                e.Handled = true;
        }
        /// <summary>
        /// An empty box or a lone "." becomes "0.00" first. The value from J_NumericData is then
        /// shown with two decimals, so 12.5 is displayed as 12.50.
        /// </summary>
        private void NumericCurrencyControl_Leave(object sender, EventArgs e)
        {
            TextBox txtBoxControl = (TextBox)sender;

            if (txtBoxControl.Text == "." || txtBoxControl.Text == "")
                txtBoxControl.Text = "0.00";

            txtBoxControl.Text = cmnService.J_NumericData(txtBoxControl).ToString("0.00");
        }
        /// <summary>
        /// Only an empty box is changed, to "0"; any other text is left as typed.
        /// </summary>
        private void NumericControl_Leave(Object sender, EventArgs e)
        {
            TextBox txtBoxControl = (TextBox)sender;

            if (txtBoxControl.Text == "")
                txtBoxControl.Text = "0";
        }
        /// <summary>
        /// Writes the two address-change flags to the basic-info row, but only while tbcCompany is
        /// enabled and blnChkChanged is set.
        /// </summary>
        private void chkChange_CheckedChanged(Object eventSender, EventArgs eventArgs)
        {
            if (tbcCompany.Enabled)
            {
                if (blnChkChanged)
                {
                    // The record is created here without a transaction or the duplicate count
                    // check that the other handlers use.
                    if (lngBasicInfoID == 0)
                    {
                        if (TdsMan.T_GenerateBasicInfoId(dmlService.J_pCommand, (int)Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex), cmbQuarter.Text, (int)Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex), strFormNo))
                        {
                            lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, (int)Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex), cmbQuarter.Text, (int)Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex), strFormNo);
                            InsertCompanyBasicInfo((long)Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex), lngBasicInfoID);
                        }
                    }

                    // Each checkbox maps to 1 when checked and 0 otherwise.
                    if (chkAddressChange.Checked)
                    {
                        strSQL = "UPDATE TRN_BASIC_INFO SET ADDRESS_CHANGE = 1 WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ";
                        // If the first update fails, the method returns before the
                        // P_ADDRESS_CHANGE update runs.
                        if (!dmlService.J_ExecSql(strSQL))
                            return;
                    }
                    else if (chkAddressChange.Checked == false)
                    {
                        strSQL = "UPDATE TRN_BASIC_INFO SET ADDRESS_CHANGE = 0 WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ";
                        if (!dmlService.J_ExecSql(strSQL))
                            return;
                    }

                    if (chkRPAddressChange.Checked)
                    {
                        strSQL = "UPDATE TRN_BASIC_INFO SET P_ADDRESS_CHANGE = 1 WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ";
                        if (!dmlService.J_ExecSql(strSQL))
                            return;
                    }
                    else if (chkRPAddressChange.Checked == false)
                    {
                        strSQL = "UPDATE TRN_BASIC_INFO SET P_ADDRESS_CHANGE = 0 WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ";
                        if (!dmlService.J_ExecSql(strSQL))
                            return;
                    }
                }
            }


        }
        #endregion
    }
}
