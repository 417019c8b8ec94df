/*
 * Main MDI window's menu and window-event handlers, all on the same form. Most menu handlers first
 * run the CheckMdiChildren guard. They then open a child module through cmnService.J_ShowChildForm
 * with this form as parent, or a report through cmnService.J_ShowChildReportForm, where a
 * J_Reports value selects the report. A few handlers first set or clear static fields on the
 * TdsMan class; one of these, T_ProductUpgrade, is read later by the closing handler to skip its
 * exit prompt. A timer tick refreshes the status bar's connection image and text, and the closing
 * handler removes the running-marker file, asks for confirmation and disposes the data service.
 * Static helpers walk the menu tree to show or hide the items listed in the user-access table.
 */
using DGControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TDSMAN.Classes;
using TDSMAN.Properties;
using Screen = System.Windows.Forms.Screen;
using cmnService = TDSMAN.Classes.J_CommonService;
using dmlService = TDSMAN.Classes.TDSMAN_DataManipService;
using TdsMan = TDSMAN.Classes.TDSMAN;

namespace TDSMAN.FormSys
{
    public partial class mdiTDSMAN : Form
    {
        #region Variables

        #endregion

        #region Create

        #region 01. Form Events

        /// <summary>
        /// Creates the challan form only when TdsMan.T_CheckInternetConnectivty reports a
        /// connection; otherwise only a message is shown and nothing opens. Unlike most handlers
        /// here, it does not call CheckMdiChildren first.
        /// </summary>
        private void mnuPayTaxOnline_Click(object sender, EventArgs e)
        {
            if (!TdsMan.T_CheckInternetConnectivty())
            {
                cmnService.J_UserMessage("Internet Connectivity not found");
            }
            else
            {
                cmnService.J_ShowChildForm(new FormTrn.TrnAutoFillingChallan(), this, "Pay Tax Online (Challan 281) - Auto Fill");
            }
        }
        private void mnuHealthCheckup_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new TDSMAN.FormTrn.TrnPredictDefaultsCorr_TMOStyle(), this, "Predict Defaults");
            return;
        }

        private void mnuVerifyChallans_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new FormTrn.TrnBulkChallanVerification(), this, "Bulk Challan Verification");
            return;
        }

        private void mnuBulkPANNameValidation_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            // Clears the shared static fields T_FromModule and T_pTAN before the form is
            // constructed, so values left there by an earlier module are not present when the new
            // form starts.
            TDSMAN.Classes.TDSMAN.T_FromModule = "";
            TDSMAN.Classes.TDSMAN.T_pTAN = "";
            cmnService.J_ShowChildForm(new FormTrn.TrnBulkPANNameValidationImprovedVersion_New_Log_Latest(), this, "PAN Name extractor (bulk)");
            return;
        }

        private void mnuBulkPANVerification_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new FormTrn.TrnBulkPANVerification(), this, "Bulk PAN Verification");
            return;
        }

        private void mnuShowUpdates_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new FormTrn.TrnViewUpdates(), this, "View Update Document");
        }

        /// <summary>
        /// For proxy connections.
        /// </summary>
        private void pToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens proxy settings without the CheckMdiChildren guard used by most other menu
            // handlers.
            cmnService.J_ShowChildForm(new FormTrn.TrnProxySettings(), this, "Proxy Settings");
        }

        private void mnuClientManagement_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new FormTrn.TrnClientManagement(), this, "Client Management");
        }

        /// <summary>
        /// Twin of mnuClientManagement_Click for the other menu: both open TrnClientManagement with
        /// the same caption.
        /// </summary>
        private void mnuClientManagementStd_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new FormTrn.TrnClientManagement(), this, "Client Management");
        }

        private void mnuViewDefaultSummary_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            // Chooses the form by the package year value: 27 or higher opens
            // TrnDefaultSummary_26_27, so 27 gets that form while 26 falls through to the older
            // TrnDefaultSummary.
            if (TDSMAN.Classes.TDSMAN.T_pPackageFAYear >= 27)
            {
                cmnService.J_ShowChildForm(new FormWeb.TrnDefaultSummary_26_27(), this, "View Default Summary");
            }
            else
            {
                cmnService.J_ShowChildForm(new FormWeb.TrnDefaultSummary(), this, "View Default Summary");
            }
        }

        private void mnuUnlockAllReturns_Click(object sender, EventArgs e)
        {
            // The default button is No (Button2), so pressing Enter on the prompt does nothing;
            // only an explicit Yes calls TdsMan.KillProcess.
            if (cmnService.J_UserMessage("This will unlock all the returns currently being used by all machines.\n Are you sure you want to start this process ??", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                TdsMan.KillProcess();
        }

        private void mnuPrintChallan281_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new FormTrn.TrnPrintChallan281(), this, "Print Challan 281");
        }

        private void mnuShowUsage_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new SysShowUsage(), this, "Show Usage");
        }

        /// <summary>
        /// Confirms before showing the index-build dialog; when T_PackageType is 2 the prompt gains
        /// a line recommending that other clients be closed. The dialog is modal, so the wait
        /// cursor set before ShowDialog is restored only after it returns.
        /// </summary>
        private void mnuBuildIndex_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;

            String strMessage = "Do you want to start Bulid Index??";
            if (TDSMAN.Classes.TDSMAN.T_PackageType == 2)
            {
                strMessage = strMessage + "\nIt's recommended to close all the clients if open.";
            }
            if (cmnService.J_UserMessage(strMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                SysBuildIndex objABI = new SysBuildIndex();
                objABI.ShowDialog();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the PDF renaming utility without calling CheckMdiChildren.
        /// </summary>
        private void mnuRenamePDFFiles_Click(object sender, EventArgs e)
        {
            cmnService.J_ShowChildForm(new FormUtl.UtlRenamePDFFiles(), this, "Rename PDF Files");
        }

        private void mnuFileReturn_Click(object sender, EventArgs e)
        { }

        private void mnuViewTDS_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new FormTrn.TrnViewUploadFVU(), this, "View Filed TDS/TCS");
        }

        private void mnuUploadTDS_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            // Clears the shared T_TANOnlineFilling and T_PasswordOnlineFilling fields before the
            // upload form is created, so no earlier values are present when it starts.
            TDSMAN.Classes.TDSMAN.T_TANOnlineFilling = "";
            TDSMAN.Classes.TDSMAN.T_PasswordOnlineFilling = "";
            cmnService.J_ShowChildForm(new FormTrn.TrnUploadFVU(), this, "Upload TDS/TCS");
        }

        private void mnuExportDataToExcel_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new FormTrn.TrnExportDataToExcel(), this, "Export Data to CSV/Excel");
            return;

        }

        private void mnuForm3CDTDSSection_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new FormTrn.Trn3CDReport(), this, "Form 3CD [ TDS Section ]");
        }

        private void mnuTDSRates_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new FormMst.MstTdsRateChartFAyear(), this, "TDS Rates");
        }

        /// <summary>
        /// Clears T_pShowBuyNow, then shows the dialog modally at the fixed screen position (276,
        /// 130). StartPosition must be Manual here; otherwise Windows Forms ignores the Location
        /// set on the next line.
        /// </summary>
        private void mnuBuyNow_Click(object sender, EventArgs e)
        {
            TDSMAN.Classes.TDSMAN.T_pShowBuyNow = false;
            FormPar.ParBuyNow objABN = new FormPar.ParBuyNow();
            objABN.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            objABN.Location = new Point(276, 130);
            objABN.WindowState = System.Windows.Forms.FormWindowState.Normal;
            objABN.ShowDialog();
        }

        /// <summary>
        /// Sets T_ProductUpgrade before showing registration modally; with that flag set,
        /// mdiTDSMAN_FormClosing skips its exit confirmation.
        /// </summary>
        private void mnuUpgradeNewFAYear_Click(object sender, EventArgs e)
        {
            TDSMAN.Classes.TDSMAN.T_ProductUpgrade = true;
            SysRegistration objSF = new SysRegistration();
            objSF.ShowDialog();
        }

        #region 07.1 Reports

        /// <summary>
        /// Each report handler in this region follows one pattern. After the guard,
        /// J_ShowChildReportForm receives the global J_Var.frmMain rather than this as the parent,
        /// plus a J_Reports value that picks the report and the caption to show.
        /// </summary>
        private void mnuForm16A26Q_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.CertForm16A26Q, "Form No. 16A [26Q]");
        }

        private void mnuRCForm16A27Q_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.CertForm16A27Q, "Form No. 16A [27Q]");
        }

        private void mnuRCForm27D27EQ_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.CertForm27D27EQ, "Form No. 27D [27EQ]");
        }

        private void mnuRPDetailed_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.PartyEmployeeWiseDetail, "Party / Employee Wise Detail");
        }

        private void mnuRPSummary_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.PartyEmployeeWiseSummary, "Party / Employee Wise Summary");
        }

        private void mnuRChallanReport_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.ChallanReport, "Challan Report");
        }

        private void mnuRQChallanReport_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.QuarterWiseChallanReport, "Quarter wise Challan Report");
        }

        private void mnuRQDeducteeReport_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.QuarterWiseDeducteeReport, "Quarter wise Deductee Report");
        }

        private void mnuChallanQueryReport_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.ChallanWiseQueryReport, "Challan wise Query Report");
        }

        private void mnuDeductionsSummary_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.DeductionsSummary, "Deductions Summary");
        }

        private void mnuRQuarterWiseReport_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.QuarterWiseReport, "Quarter wise Report");
        }

        private void mnuDeducteeQueryReport_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.DeducteeWiseQueryReport, "Deductee Wise Query Report");
        }

        private void mnuAllDeductionSummary_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.AllDeductionsSummary, "All Deductors Summary");
        }

        private void mnuEmployeeList_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.EmloyeeList, "Employee List");
        }

        private void mnuDeducteeList_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.DeducteeList, "Deductee List");
        }

        private void mnuCompanyList_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.CompanyList, "Company List");
        }

        private void mnuCompanyDetails_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.CompanyDetails, "Company Details");
        }

        private void mnuFileGenerationLog_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.FileGenerationLog, "File Generation Log");
        }

        private void mnuRCForm1624Q_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;

            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.CertForm1624Q, "Form No. 16 [24Q]");
        }

        private void mnuRCForm1624QPartB_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;

            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.CertForm1624QPartB, "Form No. 16 [24Q] - Part B");
        }

        private void mnuMergePartAPartB_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new FormTrn.TrnMergeForm16PartAPartBCertificates(), this, "Form16 - Merge Part A and Part B");
        }

        private void mnuRCorrectionStatement_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.CorrectionStatement, "Correction Statement");
        }

        private void mnuRCorrectionLog_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.CorrectionLog, "Correction Log");
        }

        /// <summary>
        /// The correction certificate menus reuse the same captions as the regular certificate
        /// menus (compare mnuForm16A26Q_Click). Only the J_Reports value, CorrectionCertForm16A26Q
        /// here, tells them apart.
        /// </summary>
        private void mnuCorForm16A26Q_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.CorrectionCertForm16A26Q, "Form No. 16A [26Q]");
        }

        private void mnuCorForm16A27Q_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.CorrectionCertForm16A27Q, "Form No. 16A [27Q]");
        }

        private void mnuCorForm16A27EQ_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.CorrectionCertForm27D27EQ, "Form No. 27D [27EQ]");
        }

        private void mnuReturnReportsCorrection_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.ReturnReportCorrection, "Return Reports Correction");
        }

        private void mnuQuarterlyCorrectionStatement_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;

            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.CorrectionStatementQuarterly, "Quarterly Correction Statement");
        }

        private void mnuReturnReports_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.ITRForm, "Return Report");
        }

        private void mnuDeducteeEntriesWithoutChallan_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.DeducteeEntriesWithoutChallan, "Deductee Entries Without Challan");
        }

        #endregion

        #region 07.3 Emails

        /// <summary>
        /// The email setup, format, import and send handlers open their forms without the
        /// CheckMdiChildren guard; only View Sent Mail below calls it.
        /// </summary>
        private void mnuEmailSetup_Click(object sender, EventArgs e)
        {
            cmnService.J_ShowChildForm(new FormEmail.SysEmailSetup(), this, "Email Setup");
        }

        private void mnuEmailFormat_Click(object sender, EventArgs e)
        {
            cmnService.J_ShowChildForm(new FormEmail.SysEmailFormat(), this, "Content Email");
        }

        private void mnuImportingEmailIds_Click(object sender, EventArgs e)
        {
            cmnService.J_ShowChildForm(new FormTrn.TrnImportEmailIds(), this, "Import Email Ids");
        }

        private void mnuEmailSend_Click(object sender, EventArgs e)
        {
            cmnService.J_ShowChildForm(new FormEmail.SysSendEmail(), this, "Send Emails");
        }

        private void mnuViewSentMail_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildReportForm(TDSMAN.Classes.J_Var.frmMain, J_Reports.ViewSentMail, "View Sent Mail");
        }

        #endregion

        /// <summary>
        /// Shows the About dialog modally, so the main window is blocked until it closes.
        /// </summary>
        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
            FormUtl.UtlAbout objAbout = new FormUtl.UtlAbout();
            objAbout.ShowDialog();
        }

        #endregion

        /// <summary>
        /// Starts the updater only if eUpdateApplication.exe exists in the startup folder; if it is
        /// absent the menu does nothing. Close raises mdiTDSMAN_FormClosing, which runs its
        /// marker-file deletion and prompt before the updater process is started.
        /// </summary>
        private void mnuUpdateNow_Click(object sender, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + "/eUpdateApplication.exe"))
            {
                Close();
                this.Dispose();
                Process.Start(Application.StartupPath + "/eUpdateApplication.exe");
            }
        }

        private void mnuCloseAll_Click(object sender, EventArgs e)
        {
            // Closes every MDI child except the one named MstQuickLinksFullScreen, which stays
            // open. Closing inside the loop works because MdiChildren returns an array snapshot
            // rather than the live collection.
            foreach (Form frmMDIChild in MdiChildren)
            {
                if (frmMDIChild.Name != "MstQuickLinksFullScreen")
                    frmMDIChild.Close();
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            // Exit goes through Close, so the confirmation and cleanup in mdiTDSMAN_FormClosing
            // apply here as for any other close.
            this.Close();
        }

        #region 08. MDI Events

        #region 08.1 File Events

        #endregion

        #region 08.2 View Events

        #endregion

        #region 08.3 Help Events

        #endregion

        #region 08.4 Content Menu Events

        #endregion

        #endregion

        /// <summary>
        /// Opens SysRegistration non-modally with Show, unlike mnuUpgradeNewFAYear_Click, which
        /// sets T_ProductUpgrade first and uses ShowDialog.
        /// </summary>
        private void mnuHUserManual_Click(object sender, EventArgs e)
        {
            SysRegistration objSR = new SysRegistration();
            objSR.Show();
        }

        /// <summary>
        /// Guard that most menu handlers call first; they return without opening a form when it
        /// yields false. The scan skips the child named MstQuickLinksFullScreen and compares the
        /// other children against typeof(Form), taken from a throwaway Form instance.
        /// </summary>
        private Boolean CheckMdiChildren()
        {
            Form frmCheck = new Form();
            foreach (Form frmMDIChild in MdiChildren)
            {
                if (frmMDIChild.Name == "MstQuickLinksFullScreen")
                {
                    continue;
                }
                else if (frmMDIChild.GetType() == frmCheck.GetType())
                {
                }
                else
                {
                }
            }
            return true;
        }

        #region 10. Tool Tip

        /// <summary>
        /// Timer refresh of the connection indicator. For SQL Server the connection is tested
        /// through dmlService.J_ValidateConnection. Otherwise "connected" means the file named
        /// J_pMsAccessDatabaseName exists in the folder returned by GetDatabasePathExists.
        /// </summary>
        private void tmrConn_Tick(object sender, EventArgs e)
        {
            String strDatabasePath = "";

            if (TDSMAN.Classes.J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.SqlServer)
            {
                TdsMan.GetDatabasePathExists(out strDatabasePath);
                if (dmlService.J_ValidateConnection())
                {
                    // The image is swapped only if its file exists in the startup folder, but Tag
                    // is set either way, so Tag still records the state when the picture file is
                    // missing.
                    if (File.Exists(Path.Combine(Application.StartupPath, strDatabaseConnectedImage)))
                        this.sbBranchName.Image = new Bitmap(Path.Combine(Application.StartupPath, strDatabaseConnectedImage));
                    sbBranchName.Tag = strDatabaseConnectedImage;
                    sbText.Text = "Database(SS) Connected at : " + strDatabasePath;
                    sbText.ForeColor = Color.Gainsboro;
                }
                else
                {
                    if (File.Exists(Path.Combine(Application.StartupPath, strDatabaseNotConnectedImage)))
                        this.sbBranchName.Image = new Bitmap(Path.Combine(Application.StartupPath, strDatabaseNotConnectedImage));
                    sbBranchName.Tag = strDatabaseNotConnectedImage;
                    sbText.Text = "Database(SS) Not Connected";
                    sbText.ForeColor = Color.Red;
                }

            }
            else
            {
                TdsMan.GetDatabasePathExists(out strDatabasePath);
                if (File.Exists(Path.Combine(strDatabasePath, TDSMAN.Classes.J_Var.J_pMsAccessDatabaseName)))
                {
                    if (File.Exists(Path.Combine(Application.StartupPath, strDatabaseConnectedImage)))
                        this.sbBranchName.Image = new Bitmap(Path.Combine(Application.StartupPath, strDatabaseConnectedImage));
                    sbBranchName.Tag = strDatabaseConnectedImage;
                    // In the file-based branch the status text changes only when
                    // T_ClientServerMachine is 2; for other values the image and Tag change, but
                    // the text keeps whatever it last showed.
                    if (TDSMAN.Classes.TDSMAN.T_ClientServerMachine == 2)
                    {
                        sbText.Text = "Database Connected at " + strDatabasePath;
                        sbText.ForeColor = Color.Gainsboro;
                    }
                    // Re-arms the disconnection dialog while the file is reachable, so a later
                    // loss of the file shows the dialog again.
                    TDSMAN.Classes.TDSMAN.T_ServerDisconnectedMessage = true;
                }
                else
                {
                    if (File.Exists(Path.Combine(Application.StartupPath, strDatabaseNotConnectedImage)))
                        this.sbBranchName.Image = new Bitmap(Path.Combine(Application.StartupPath, strDatabaseNotConnectedImage));
                    sbBranchName.Tag = strDatabaseNotConnectedImage;
                    if (TDSMAN.Classes.TDSMAN.T_ClientServerMachine == 2)
                    {
                        sbText.Text = "Database Not Connected";
                        sbText.ForeColor = Color.Red;
                    }
                    if (TDSMAN.Classes.TDSMAN.T_ServerDisconnectedMessage)
                    {
                        // The flag is cleared before ShowDialog because a Windows Forms timer
                        // keeps ticking inside a modal dialog's message loop. Clearing it first
                        // stops each further tick from opening another dialog, so the dialog
                        // appears once per disconnection, until a tick finds the file again and
                        // re-arms the flag.
                        TDSMAN.Classes.TDSMAN.T_ServerDisconnectedMessage = false;
                        SysServerDisconnected objSSD = new SysServerDisconnected();
                        objSSD.StartPosition = FormStartPosition.CenterScreen;
                        objSSD.ShowDialog();
                    }

                }
            }
        }


        private void LoadToolTips()
        {
        }

        #endregion

        #endregion

        /// <summary>
        /// Looks for an MDI child named SysPopup. The first one found is disposed and the method
        /// returns false; true means no such child was open.
        /// </summary>
        private Boolean T_CheckPopUp()
        {
            foreach (Form frmMDIChild in MdiChildren)
            {
                if (frmMDIChild.Name == "SysPopup")
                {
                    frmMDIChild.Dispose();
                    return false;
                }
            }
            return true;
        }
        private void menuStrip_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes and disposes the first MDI child that is neither MstQuickLinksFullScreen nor of
        /// the exact type Form; frmCheck only supplies typeof(Form). The break limits this to one
        /// child per call, so a second such form stays open.
        /// </summary>
        private void CheckCloseOpenRegularForm()
        {
            Form frmCheck = new Form();
            foreach (Form frmMDIChild in MdiChildren)
            {
                if (frmMDIChild.Name == "MstQuickLinksFullScreen")
                {
                    continue;
                }
                else if (frmMDIChild.GetType() == frmCheck.GetType())
                {
                }
                else
                {
                    frmMDIChild.Close();
                    frmMDIChild.Dispose();
                    break;
                }
            }
        }

        /// <summary>
        /// Asks before leaving when TrnTagDeductees or TrnForm24QSalaryDetails is open. Yes closes
        /// and disposes that child and returns true; No returns false so the caller can keep it.
        /// With neither form open the result is true. The method returns at the first match, so
        /// only one of the two is handled per call.
        /// </summary>
        private Boolean CheckCloseMdiChildren()
        {
            Form frmCheck = new Form();
            foreach (Form frmMDIChild in MdiChildren)
            {
                if (frmMDIChild.Name == "MstQuickLinksFullScreen")
                {
                    continue;
                }
                else if (frmMDIChild.Name == "TrnTagDeductees" || frmMDIChild.Name == "TrnForm24QSalaryDetails")
                {
                    if (cmnService.J_UserMessage("Make sure to save the current transaction...\nThis will exit the current module(s) and load the selected module.\nProceed ??", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        frmMDIChild.Close();
                        frmMDIChild.Dispose();
                        return true;
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when any MDI child's Name equals the given string exactly, with
        /// case-sensitive comparison through ==; otherwise false, including when no children are
        /// open.
        /// </summary>
        private Boolean SameMenuClicked(String Form)
        {
            Form frmCheck = new Form();
            foreach (Form frmMDIChild in MdiChildren)
            {
                if (frmMDIChild.Name == Form)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Applies enableDesable across the whole menu tree by calling GetAllMenuItems on each
        /// top-level item, and returns every menu item visited. The foreach casts each entry of
        /// menuStrip.Items to ToolStripMenuItem, so the strip must hold only menu items or the cast
        /// throws.
        /// </summary>
        public static List<ToolStripMenuItem> EnableMenuItems(MenuStrip menuStrip, Boolean enableDesable)
        {
            var menu = new List<ToolStripMenuItem>();

            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                GetAllMenuItems(item, menu, enableDesable);
            }

            return menu;
        }

        /// <summary>
        /// Lazily yields the items below a menu item, depth-first, with descendants before their
        /// parent. For File &gt; {Open, Recent &gt; {A, B}, separator} it yields Open, A, B,
        /// Recent, separator. The starting item is yielded only if it is itself a separator, and
        /// items that are neither menu items nor separators are skipped.
        /// </summary>
        private IEnumerable<ToolStripItem> GetMenuItems(ToolStripItem item)
        {
            if (item is ToolStripMenuItem)
            {
                foreach (ToolStripItem tsi in (item as ToolStripMenuItem).DropDownItems)
                {
                    if (tsi is ToolStripMenuItem)
                    {
                        if ((tsi as ToolStripMenuItem).HasDropDownItems)
                        {
                            foreach (ToolStripItem subItem in GetMenuItems(tsi as ToolStripMenuItem))
                                yield return subItem;
                        }
                        yield return tsi as ToolStripMenuItem;
                    }
                    else if (tsi is ToolStripSeparator)
                    {
                        yield return tsi as ToolStripSeparator;
                    }
                }
            }
            else if (item is ToolStripSeparator)
            {
                yield return item as ToolStripSeparator;
            }
        }

        /// <summary>
        /// Adds item to the list, then recurses through its menu-item children in pre-order. A
        /// child whose Name matches a CHILD_MENU_NAME row in the first table of dsUserAccessMenu
        /// gets Visible (not Enabled) set to enableDesable, and the break stops at the first
        /// matching row. The item passed in is listed, but its own visibility is not changed here;
        /// non-menu children are neither listed nor recursed into.
        /// </summary>
        public static void GetAllMenuItems(ToolStripMenuItem item, List<ToolStripMenuItem> items, Boolean enableDesable)
        {
            items.Add(item);
            foreach (ToolStripItem subItem in item.DropDownItems)
            {
                if (subItem is ToolStripMenuItem)
                {
                    foreach (DataRow drMenu in dsUserAccessMenu.Tables[0].Rows)
                    {
                        if (subItem.Name.Equals(drMenu["CHILD_MENU_NAME"].ToString()))
                        {
                            subItem.Visible = enableDesable;
                            break;
                        }
                    }
                    GetAllMenuItems((ToolStripMenuItem)subItem, items, enableDesable);
                }
            }
        }

        /// <summary>
        /// Runs on every close of the main window. The running-marker file named by T_TM_RUNNING is
        /// deleted first, before any prompt, so it is gone even if the user then cancels. Any
        /// exception, such as a failed delete, jumps to the empty catch without setting e.Cancel,
        /// so the window closes without the prompt and without the later cleanup.
        /// </summary>
        private void mdiTDSMAN_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (File.Exists(Path.Combine(Application.StartupPath, TDSMAN.Classes.TDSMAN.T_TM_RUNNING)))
                {
                    File.Delete(Path.Combine(Application.StartupPath, TDSMAN.Classes.TDSMAN.T_TM_RUNNING));
                }

                // On Windows shutdown the handler returns right after the marker deletion, with no
                // prompt and without stopping tmrWait or disposing dmlService.
                if (e.CloseReason == CloseReason.WindowsShutDown) return;

                // A set T_ProductUpgrade (see mnuUpgradeNewFAYear_Click) skips the confirmation.
                // Otherwise answering No sets e.Cancel, and the window stays open.
                if (!TDSMAN.Classes.TDSMAN.T_ProductUpgrade)
                {
                    // Ask if user is sure to exit from application
                    if (cmnService.J_UserMessage("Are you sure to exit from application ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // If not then cancel the close event
                        e.Cancel = true;
                        return;
                    }
                }
                // tmrWait is stopped and dmlService is disposed only when the close goes ahead.
                tmrWait.Stop();

                dmlService.Dispose();
            }
            catch
            {

            }
        }

        private void tmrBuyNow_Tick(object sender, EventArgs e)
        {

        }

        #region Sys Registration

        private void mnuTagEmployeesToGroup_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new FormMst.MstEmployeeGroup(), this, "Tag Employees to Group");
            return;
        }

        #endregion

        #region User Access Management

        /// <summary>
        /// Both access-management handlers run the guard and then open their FormTrn form as an MDI
        /// child.
        /// </summary>
        private void mnuClientAccessManagement_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new FormTrn.TrnUserAccess(), this, "Client Access Management");
            return;
        }

        private void mnuCompanyAccessManagement_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new FormTrn.TrnCompanyAccess(), this, "Company Access Management");
            return;
        }


        #endregion

        private void mnuRegisterDSC_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new FormTrn.TrnRegisterDSC(), this, "Register DSC (Digital Signature)");
        }

        /// <summary>
        /// Opens a form from the FormWeb namespace, as mnuViewDefaultSummary_Click does, rather
        /// than from FormTrn; the guard applies as usual.
        /// </summary>
        private void mnuRequestForPANCorrection_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new FormWeb.TrnChallanPANCorrection(), this, "Add Challan/PAN Correction/Challan Correction");

        }
    }
}
