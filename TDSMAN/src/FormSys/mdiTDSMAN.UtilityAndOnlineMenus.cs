/*
 * Handles the main MDI window's utility, import, online-request, status and help menu clicks, each
 * as its own event handler on the same partial form. Most handlers first call CheckMdiChildren or
 * CheckCloseMdiChildren and stop when either returns false, then open a child form through
 * J_ShowChildForm, a modal dialog, or an outside program or address through Process.Start. Many
 * return and request handlers choose between two form classes by comparing the shared static
 * T_pPackageFAYear with 27. Handlers that launch an outside executable first check the file
 * exists, then dispose the data service and close and dispose this form before starting it. Shared
 * static state on the TDSMAN class (version type, edition, package year, caption) drives these
 * choices.
 */
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
//
using TDSMAN.Classes;
using TDSMAN.FormSys;
using TDSMAN.FormUtl;
using TDSMAN.FormMst;
using TDSMAN.FormTrn;
using TDSMAN.FormWeb;
using TDSMAN.TDSMAN_WEB;
using System.Collections.Generic;
using System.Management;

using System;
using TDSMAN.Classes;
using System.Net.Http;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Prng;
using System.Diagnostics.Contracts;
using cmnService = TDSMAN.Classes.J_CommonService;
using dmlService = TDSMAN.Classes.TDSMAN_DataManipService;
using TdsMan = TDSMAN.Classes.TDSMAN;
namespace TDSMAN.FormSys
{
    public partial class mdiTDSMAN : Form
    {
        /// <summary>
        /// The caption is set before CheckMdiChildren, so it keeps the value "27Q" even when the
        /// check fails and the handler returns; a fresh TrnRegularReturn(0) is passed to
        /// CloseChildForm before another fresh one is shown.
        /// </summary>
        private void mnuTForm27QNew_Click(object sender, EventArgs e)
        {
            Classes.TDSMAN.T_pTabFormCaption = "27Q";
            if (!CheckMdiChildren())
                return;
            TdsMan.CloseChildForm(new FormTrn.TrnRegularReturn(0), this);
            cmnService.J_ShowChildForm(new FormTrn.TrnRegularReturn(0), this, "Form 27Q");
        }

        /// <summary>
        /// Same flow as the 27Q handler above; only the caption value "27EQ" and the window title
        /// differ.
        /// </summary>
        private void mnuTForm27EQNew_Click(object sender, EventArgs e)
        {
            Classes.TDSMAN.T_pTabFormCaption = "27EQ";
            if (!CheckMdiChildren())
                return;
            TdsMan.CloseChildForm(new FormTrn.TrnRegularReturn(0), this);
            cmnService.J_ShowChildForm(new FormTrn.TrnRegularReturn(0), this, "Form 27EQ");
        }


        /// <summary>
        /// The user confirms before connectivity is tested, so a No answer skips the connectivity
        /// check entirely; the address comes from Registration.GetLink with the argument shown.
        /// </summary>
        private void mnuDwnldPDFUtility_Click(object sender, EventArgs e)
        {
            if (cmnService.J_UserMessage("Are you sure you want to download 'PDF utility to generate TDS Certificate' ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Without connectivity the user is told and nothing is launched; otherwise
                // Process.Start is handed the address.
                if (!TdsMan.T_CheckInternetConnectivty())
                {
                    cmnService.J_UserMessage("Internet connectivity not found");
                    return;
                }
                else
                   Process.Start(Registration.GetLink(5));               
            }
        }

        /// <summary>
        /// Same confirm-then-connectivity flow as the PDF utility handler, but the address is a
        /// fixed string rather than a Registration.GetLink result.
        /// </summary>
        private void mnuDwnldPDFUtilityPartB_Click(object sender, EventArgs e)
        {
            if (cmnService.J_UserMessage("Are you sure you want to download 'PDF utility to generate TDS Certificate-Part B' ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (!TdsMan.T_CheckInternetConnectivty())
                {
                    cmnService.J_UserMessage("Internet connectivity not found");
                    return;
                }
                else
                    Process.Start("http://www.vendor.example/Downloads/TRACES-PDF-Converter_Form16PartB.zip");
            }
        }

        /// <summary>
        /// Same confirm-then-connectivity flow; the address is the GetLink result for the argument
        /// shown.
        /// </summary>
        private void mnuDwnldJustificationUtility_Click(object sender, EventArgs e)
        {
            if (cmnService.J_UserMessage("Are you sure you want to download 'Justification report' ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (!TdsMan.T_CheckInternetConnectivty())
                {
                    cmnService.J_UserMessage("Internet connectivity not found");
                    return;
                }
                else
                    Process.Start(Registration.GetLink(6));
            }
        }

        /// <summary>
        /// Same confirm-then-connectivity flow as the other download handlers, using its own
        /// GetLink argument.
        /// </summary>
        private void mnuDwnldPDFUtility27D_Click(object sender, EventArgs e)
        {
            if (cmnService.J_UserMessage("Are you sure you want to download 'PDF utility to generate 27D' ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (!TdsMan.T_CheckInternetConnectivty())
                {
                    cmnService.J_UserMessage("Internet connectivity not found");
                    return;
                }
                else
                  Process.Start(Registration.GetLink(7));
            }
        }

        /// <summary>
        /// Runs only when CheckCloseMdiChildren returns true; the caption is then set and
        /// CheckMdiChildren must also pass before any form opens.
        /// </summary>
        private void mnuOEForm24Q_Click(object sender, EventArgs e)
        {
            if (CheckCloseMdiChildren())
            {
                Classes.TDSMAN.T_pTabFormCaption = "24Q";
                if (!CheckMdiChildren())
                    return;

                // At a package year value of 27 or above both the older and the _26_27 form are
                // closed and the _26_27 form is shown; below that only the older form is involved.
                // This handler passes J_Var.frmMain as the parent where its sibling handlers pass
                // this.
                if (Classes.TDSMAN.T_pPackageFAYear >= 27)
                {
                    TdsMan.CloseChildForm(new FormTrn.TrnRegularReturn(1), this);
                    TdsMan.CloseChildForm(new FormTrn.TrnRegularReturn_26_27(1), this);
                    cmnService.J_ShowChildForm(new FormTrn.TrnRegularReturn_26_27(1), TDSMAN.Classes.J_Var.frmMain, "Form 138 (24Q)");
                }
                else
                {
                    TdsMan.CloseChildForm(new FormTrn.TrnRegularReturn(1), this);
                    cmnService.J_ShowChildForm(new FormTrn.TrnRegularReturn(1), this, "Form 24Q - Deductee entry without Challan");
                }
            }
        }

        /// <summary>
        /// Same two-check, year-branch flow as the 24Q handler; only the caption and window titles
        /// differ.
        /// </summary>
        private void mnuOEForm26Q_Click(object sender, EventArgs e)
        {
            if (CheckCloseMdiChildren())
            {
                Classes.TDSMAN.T_pTabFormCaption = "26Q";
                if (!CheckMdiChildren())
                    return;

                if (Classes.TDSMAN.T_pPackageFAYear >= 27)
                {
                    TdsMan.CloseChildForm(new FormTrn.TrnRegularReturn(1), this);
                    TdsMan.CloseChildForm(new FormTrn.TrnRegularReturn_26_27(1), this);
                    cmnService.J_ShowChildForm(new FormTrn.TrnRegularReturn_26_27(1), this, "Form 140 (26Q)");
                }
                else
                {
                    TdsMan.CloseChildForm(new FormTrn.TrnRegularReturn(1), this);
                    cmnService.J_ShowChildForm(new FormTrn.TrnRegularReturn(1), this, "Form 26Q - Deductee entry without Challan");
                }
            }
        }

        /// <summary>
        /// Same two-check, year-branch flow as the 24Q handler, with caption "27Q".
        /// </summary>
        private void mnuOEForm27Q_Click(object sender, EventArgs e)
        {
            if (CheckCloseMdiChildren())
            {
                Classes.TDSMAN.T_pTabFormCaption = "27Q";
                if (!CheckMdiChildren())
                    return;

                if (Classes.TDSMAN.T_pPackageFAYear >= 27)
                {
                    TdsMan.CloseChildForm(new FormTrn.TrnRegularReturn(1), this);
                    TdsMan.CloseChildForm(new FormTrn.TrnRegularReturn_26_27(1), this);
                    cmnService.J_ShowChildForm(new FormTrn.TrnRegularReturn_26_27(1), this, "Form 144 (27Q)");
                }
                else
                {
                    TdsMan.CloseChildForm(new FormTrn.TrnRegularReturn(1), this);
                    cmnService.J_ShowChildForm(new FormTrn.TrnRegularReturn(1), this, "Form 27Q - Deductee entry without Challan");
                }
            }
        }

        /// <summary>
        /// Same two-check, year-branch flow as the 24Q handler, with caption "27EQ".
        /// </summary>
        private void mnuOEForm27EQ_Click(object sender, EventArgs e)
        {
            if (CheckCloseMdiChildren())
            {
                Classes.TDSMAN.T_pTabFormCaption = "27EQ";

                if (!CheckMdiChildren())
                    return;

                if (Classes.TDSMAN.T_pPackageFAYear >= 27)
                {
                    TdsMan.CloseChildForm(new FormTrn.TrnRegularReturn(1), this);
                    TdsMan.CloseChildForm(new FormTrn.TrnRegularReturn_26_27(1), this);
                    cmnService.J_ShowChildForm(new FormTrn.TrnRegularReturn_26_27(1), this, "Form 143 (27EQ)");
                }
                else
                {
                    TdsMan.CloseChildForm(new FormTrn.TrnRegularReturn(1), this);
                    cmnService.J_ShowChildForm(new FormTrn.TrnRegularReturn(1), this, "Form 27EQ - Deductee entry without Challan");
                }
            }
        }

        /// <summary>
        /// The upgrade dialog opens modally and only after CheckCloseMdiChildren returns true.
        /// </summary>
        private void mnuUpgradeToMU_Click(object sender, EventArgs e)
        {
            if (!CheckCloseMdiChildren())
                return;

            SysUpgradeMU objFrm = new SysUpgradeMU();
            objFrm.ShowDialog();
        }

        /// <summary>
        /// After a Yes, the trial-to-license flag is set to 1 and the buy-now flag cleared, then
        /// the data service is disposed and this form closed and disposed before the registration
        /// dialog is created and shown modally.
        /// </summary>
        private void mnuUpgradeToLicensed_Click(object sender, EventArgs e)
        {
            if (cmnService.J_UserMessage("Proceed??", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Classes.TDSMAN.T_TrialActivateToLicense = 1;
                Classes.TDSMAN.T_pShowBuyNow = false;
                dmlService.Dispose();
                Close();
                this.Dispose();
                SysRegistration objFrm = new SysRegistration();
                objFrm.ShowDialog();
            }
        }

       
        /// <summary>
        /// Opens without either MDI check, unlike most handlers here.
        /// </summary>
        private void mnuDeleteReturn_Click(object sender, EventArgs e)
        {
            cmnService.J_ShowChildForm(new TrnDeleteReturn(), this, "Delete Return");
        }

        /// <summary>
        /// The calculator is looked up in the application's startup folder; when the file is absent
        /// the click does nothing and shows no message.
        /// </summary>
        private void mnuUCalculator_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "/calc.exe"))
                Process.Start(System.Windows.Forms.Application.StartupPath + "/calc.exe");
        }

        private void mnuHRACalculator_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            cmnService.J_ShowChildForm(new TrnHRACalculator(), this, "HRA Calculator");
        }

        /// <summary>
        /// Opens modally with ShowDialog instead of as an MDI child, so the main window is blocked
        /// until it closes.
        /// </summary>
        private void mnuPANVerification_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            TrnPANVerificationSummaryTraces_SINGLE_NEW_Log objTrnPANVerificationSummary = new TrnPANVerificationSummaryTraces_SINGLE_NEW_Log();
            objTrnPANVerificationSummary.ShowDialog();
        }

        private void mnuMonthlyTDSCalculator_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            // The form instance is built first and then passed to J_ShowChildForm under its window
            // title.
            TrnMonthlyTDSCalculatorSummary objfrm = new TrnMonthlyTDSCalculatorSummary();
            cmnService.J_ShowChildForm(objfrm, this, "Monthly TDS Calculator (Salary)");
        }
        private void mnuTasks_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each of the following import and backup handlers gates on CheckMdiChildren and then
        /// opens one child form with the title shown.
        /// </summary>
        private void mnuUTBackup_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            cmnService.J_ShowChildForm(new SysBackupCompanyWise(), this, "Backup");
        }

        private void mnuSetAutoBackup_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            cmnService.J_ShowChildForm(new SysAutoBackupDataBase(), this, "Set Auto Backup");
        }

        private void mnuImportFromFVU_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            cmnService.J_ShowChildForm(new TrnFVUImport(), this, "Import from FVU");
        }

        private void mnuCreateBlankExcelsheet_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            cmnService.J_ShowChildForm(new TrnCreateNewExcel(), this, "Create Blank Sheet");
        }

        private void mnuImportFromExcel_Click(object sender, EventArgs e)
        {
        }

        private void mnuImportEmployeeMasterFromExcel_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            cmnService.J_ShowChildForm(new TrnEmployeeMasterExcelImport(), this, "Excel Import - Employee");
        }

        private void mnuImportCompanyMasterFromExcel_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            cmnService.J_ShowChildForm(new TrnCompanyMasterExcelImport(), this, "Excel Import - Company");
        }

        private void mnuImportFromConsolidatedStatement_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            cmnService.J_ShowChildForm(new TrnConsolidatedStatementImport(), this, "Import from TDS/txt File");
        }

        /// <summary>
        /// When T_pVersionType is 1 the version-type message is shown and the form is never opened,
        /// even before the MDI check runs.
        /// </summary>
        private void mnuQuickLinks_Click(object sender, EventArgs e)
        {
            if (Classes.TDSMAN.T_pVersionType == 1)
            {
                cmnService.J_UserMessage(Classes.TDSMAN.T_pVersionTypeMessage);
                return;
            }

            if (!CheckMdiChildren())
                return;


            cmnService.J_ShowChildForm(new TrnQuickLinks(), this, "Quick Links");
        }

        /// <summary>
        /// After the MDI check the user is asked to confirm; on Yes, and only if the restore
        /// executable named by T_pRestoreApplication exists in the startup folder, the data service
        /// is disposed and this form closed and disposed before the restore program is started.
        /// </summary>
        private void mnuUTRestore_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            if (cmnService.J_UserMessage("It is recommended to take a BACKUP before Restore. \n Proceed?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "/" + Classes.TDSMAN.T_pRestoreApplication))
                {
                    dmlService.Dispose();
                    Close();
                    this.Dispose();
                    Process.Start(System.Windows.Forms.Application.StartupPath + "/" + Classes.TDSMAN.T_pRestoreApplication);
                }
            }

            
        }

        /// <summary>
        /// Refuses to update while external drives are attached, writes the current edition
        /// settings to two TempUpdate.txt files, may refresh the updater, checks the registration
        /// against this machine, then on confirmation takes a backup and hands over to the updater
        /// executable after closing this form.
        /// </summary>
        private void mnuUpdateTDSMAN_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            // A non-empty list of external drives stops the update; each drive is written to the
            // console before the stop message.
            List<string> drives = Classes.TDSMAN.GetConnectedExternalDrives();

            if (drives.Count > 0)
            {
                foreach (var d in drives)
                {
                    Console.WriteLine(d);
                }
                cmnService.J_UserMessage("It seems you have external Pen Drive/Hard Drive attached.\nPlease remove before software update can take place.", MessageBoxIcon.Stop);
            }
            else
            {
                // Five lines go to TempUpdate.txt in the startup folder: version type, package
                // year, edition type, client/server machine value and IntPtr.Size, which is 8 in a
                // 64-bit process and 4 in a 32-bit one.
                var tempfilepath = Path.Combine(Application.StartupPath, "TempUpdate.txt");
                StreamWriter paramsdata = new StreamWriter(tempfilepath);
                paramsdata.WriteLine(Classes.TDSMAN.T_pVersionType.ToString());
                paramsdata.WriteLine(Classes.TDSMAN.T_pPackageFAYear.ToString());
                paramsdata.WriteLine(Classes.TDSMAN.T_pEditionType.ToString());
                paramsdata.WriteLine(Classes.TDSMAN.T_ClientServerMachine.ToString());
                paramsdata.WriteLine(IntPtr.Size);

                paramsdata.Flush();
                paramsdata.Dispose();
                paramsdata.Close();

                // The same five lines are written a second time to TempUpdate.txt in the user's
                // Personal folder, so both locations hold identical content.
                var tempfilepath1 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TempUpdate.txt");
                StreamWriter paramsdata1 = new StreamWriter(tempfilepath1);
                paramsdata1.WriteLine(Classes.TDSMAN.T_pVersionType.ToString());
                paramsdata1.WriteLine(Classes.TDSMAN.T_pPackageFAYear.ToString());
                paramsdata1.WriteLine(Classes.TDSMAN.T_pEditionType.ToString());
                paramsdata1.WriteLine(Classes.TDSMAN.T_ClientServerMachine.ToString());
                paramsdata1.WriteLine(IntPtr.Size);

                paramsdata1.Flush();
                paramsdata1.Dispose();
                paramsdata1.Close();


                // The updater check runs only when T_CheckServerTDSMAN returns true; a missing
                // updater executable opens the updater refresh dialog directly.
                if (TdsMan.T_CheckServerTDSMAN())
                {
                    var filepath = Path.Combine(Application.StartupPath, Classes.TDSMAN.T_pLicensedUpdateApplication);
                    if (!File.Exists(filepath))
                    {
                        FormUtl.UtUpdateApplicationUpdate objFrm = new FormUtl.UtUpdateApplicationUpdate();
                        objFrm.ShowDialog();
                    }
                    else
                    {
                        // The local version is built as "major.minor" and converted to a double,
                        // e.g. major 3, minor 5 gives 3.5; the refresh dialog opens only when
                        // Get_Latest_Updater_version returns true for it.
                        FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(filepath);
                        var localVersion = Convert.ToDouble(fileVersion.FileMajorPart + "." + fileVersion.FileMinorPart);
                        var getLatestVersion = Registration.Get_Latest_Updater_version(localVersion);
                        if (getLatestVersion == true)
                        {
                            FormUtl.UtUpdateApplicationUpdate objFrm = new FormUtl.UtUpdateApplicationUpdate();
                            objFrm.ShowDialog();
                        }

                    }
                }



                // The registration check is skipped for version type 1 and for client/server value
                // 2; every other combination must pass it before the update can continue.
                if (Classes.TDSMAN.T_pVersionType != 1)
                {
                    if (Classes.TDSMAN.T_ClientServerMachine != 2)
                    {

                        // The serial number is read from the current user's registry folder built
                        // from T_pCompanyName and GetRegistryFolder; an empty result ends the
                        // update with the failure message.
                        string serialNo = cmnService.J_GetRegistryKeyValue(Classes.TDSMAN.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder(), Classes.T_RegistrationInfo.Serial_No.ToString());
           
                        if (serialNo == "")
                        {
                            cmnService.J_UserMessage("Software updation has failed - contact Helpdesk at +91-00-11111111, +91-00-22222222, 9000000000.");
                            return;
                        }

                        var HardDiskSerialNo = TdsMan.GetHardDiskSerialNo();
                        var MachineName = System.Environment.MachineName;

                        // The stored serial, the hard disk serial and the machine name are sent
                        // together to Update_Check_Machine_Unique_No; a false result fails the
                        // update.
                        bool checkUnique = Registration.Update_Check_Machine_Unique_No(serialNo, HardDiskSerialNo, MachineName);

                        if (!checkUnique)
                        {

                            cmnService.J_UserMessage("Software updation has failed - contact Helpdesk at +91-00-11111111, +91-00-22222222, 9000000000.");
                            // On that failure the registry folder is first opened for write; if
                            // that succeeds it is closed, reopened read-only, and if that open
                            // also succeeds the whole subtree is deleted before returning.
                            Microsoft.Win32.RegistryKey openCompanyKeyM = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Classes.TDSMAN.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder(), Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);

                            if (openCompanyKeyM != null)
                            {
                                openCompanyKeyM.Close();
                                openCompanyKeyM = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Classes.TDSMAN.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder());

                                if (openCompanyKeyM != null)
                                {
                                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(Classes.TDSMAN.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder());
                                   
                                }
                            }



                            return;
                        }
                    }
                }



                // Version type 2 only gets a not-available message; other types must answer Yes to
                // the closing prompt to continue.
                if (Classes.TDSMAN.T_pVersionType == 2)
                {
                    cmnService.J_UserMessage("Not available in this version");
                }
                else if (cmnService.J_UserMessage("For updating of " +
                                                Classes.TDSMAN.T_pPackageName + " software, the application will be closed and the update application will check for new updates\n and accordingly will synchronise " +
                                                Classes.TDSMAN.T_pPackageName + " to the latest version.\n\n Do you want to proceed?",
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // A backup labelled "Before update" is taken after the Yes and before the
                    // updater file check, so it runs even when the updater executable turns out to
                    // be absent.
                    TdsMan.AutoBackupData("Before update");

                    // The data service is disposed and this form closed and disposed only when the
                    // updater executable exists, then the updater is started; if it is missing
                    // nothing more happens.
                    if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "/" + Classes.TDSMAN.T_pLicensedUpdateApplication))
                    {
                        dmlService.Dispose();
                        Close();
                        this.Dispose();
                        Process.Start(System.Windows.Forms.Application.StartupPath + "/" + Classes.TDSMAN.T_pLicensedUpdateApplication);
                    }
                }
            }
        }

        /// <summary>
        /// Here connectivity is checked before the user is asked to confirm leaving the
        /// application; a No answer returns without opening the page.
        /// </summary>
        private void mnuViewBINInformationOnline_Click(object sender, EventArgs e)
        {
            if (!TdsMan.T_CheckInternetConnectivty())
                cmnService.J_UserMessage("Internet connectivity not found");
            else
            {
                    if (cmnService.J_UserMessage("This will take you to a webpage outside TDSMAN, for any query regarding the contents of the linked page,\n please contact the concerned website.",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return;   

                Process.Start("https://onlineservices.tin.egov.proteantech.in/TIN/JSP/etbaf/ViewBIN.jsp");
            }

        }

        /// <summary>
        /// The three online-information forms below open without any MDI check.
        /// </summary>
        private void mnuViewChallanInformationOnline_Click(object sender, EventArgs e)
        {
            cmnService.J_ShowChildForm(new TrnViewChallanInformationOnlineNsdlTraces(), this, "View/Download Challan Information Online");
        }

        private void mnuViewReturnStatusOnline_Click(object sender, EventArgs e)
        {
            cmnService.J_ShowChildForm(new TrnViewReturnStatusOnline(), this, "View Return Status Online");
        }

        private void mnuAutoFillChallan_Click(object sender, EventArgs e)
        {
            cmnService.J_ShowChildForm(new TrnAutoFillingChallan(), this, "Auto Filling Challan Form");
        }

        /// <summary>
        /// The 0 passed to the import form constructor is the only argument this menu supplies.
        /// </summary>
        private void mnuImportDeducteeMasterFromExcel_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            cmnService.J_ShowChildForm(new TrnDeducteeMasterExcelImport(0), this, "Bulk Import - Deductee");
        }

        /// <summary>
        /// Connectivity is checked before CheckMdiChildren, so an offline machine gets its message
        /// even when the MDI check would have failed.
        /// </summary>
        private void mnuUpdateFVU_Click(object sender, EventArgs e)
        {
            if (!TdsMan.T_CheckInternetConnectivty())
            {
                cmnService.J_UserMessage("FVU update needs Internet Connectivity (currently absent).");
                return;
            }

            if (!CheckMdiChildren())
                return;

            // Shown modeless and centred on screen with Show, not as an MDI child through
            // J_ShowChildForm.
            SysFVUUpdate objfrm = new SysFVUUpdate();
            objfrm.StartPosition = FormStartPosition.CenterScreen;
            objfrm.Show();
            return;
        }

        //Import Menu
        private void mnuImportFromJS_Click(object sender, EventArgs e)
        {
            // Opens the import form without either MDI check.
            cmnService.J_ShowChildForm(new UtlImportfromJSDB(), this, "Import Data from JSetds Database");
        }

        private void mnuImportFromAccess_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            // Package type 2 needs the basic-info entry lock: the id is reset to 0 before
            // LockBasicInfoEntry is called, and a false result cancels the import.
            if (Classes.TDSMAN.T_PackageType == 2)  // MU
            {
                Classes.TDSMAN.T_pBasicInfoId = 0;
                if (!TdsMan.LockBasicInfoEntry("Import From any TDSMAN Database Backup"))
                    return;
            }

            cmnService.J_ShowChildForm(new UtlImportfromPrevYearDB(), this, "Import Data");
        }

        //Utility Menu
        private void mnuCompress_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;
            
            // SQL Server databases are shrunk in place after a Yes, with the wait cursor shown
            // around SHRINK_DATABASE; other database types hand off to the external compress
            // executable.
            if (Classes.J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
            {
                if (MessageBox.Show("Do you want to Compress/Repair your Database??",Classes.J_Var.J_pProjectName, MessageBoxButtons.YesNo,MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                TdsMan.SHRINK_DATABASE();
                Cursor = Cursors.Default;
                cmnService.J_UserMessage("Compress/Repair completed");
            }
            else
            {
                // The compress executable named by T_pCompressDatabase is launched only if it
                // exists, after the data service is disposed and this form closed and disposed.
                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "/" + Classes.TDSMAN.T_pCompressDatabase))
                {
                    dmlService.Dispose();
                    Close();
                    this.Dispose();
                    Process.Start(System.Windows.Forms.Application.StartupPath + "/" + Classes.TDSMAN.T_pCompressDatabase);
                }
            }
        }

        //TDS Returns and Certificate Menu
        //New
        private void mnuRequestTDSOnline_Click(object sender, EventArgs e)
        {
            // Request handlers share one flow: both MDI checks must pass, then the package year
            // picks the form class, and the text given to the constructor differs per menu while
            // the window title names the request.
            if (CheckCloseMdiChildren())
            {
                if (!CheckMdiChildren())
                    return;

                // The older request form is closed here before the year branch, and the below-27
                // branch closes it once more before showing a new one.
                TdsMan.CloseChildForm(new FormTrn.TrnRequestConsolidatedFile(""), this);

                // At 27 or above the extraction form is closed and reopened; below 27 the
                // consolidated-file form is used.
                if (Classes.TDSMAN.T_pPackageFAYear >= 27)
                {
                    TdsMan.CloseChildForm(new TrnRequestTracesITAct2025Extraction(""), this);
                    cmnService.J_ShowChildForm(new TrnRequestTracesITAct2025Extraction("Request for Consolidated Statement"), this, "Request Consolidated File");
                }
                else
                {
                    TdsMan.CloseChildForm(new TrnRequestConsolidatedFile(""), this);
                    cmnService.J_ShowChildForm(new TrnRequestConsolidatedFile("Request for Consolidated Statement"), this, "Request Consolidated File");
                }

            }
        }

        /// <summary>
        /// Same year-branch as the consolidated-statement request, without the extra close before
        /// the branch.
        /// </summary>
        private void mnuRequestForm16A_Click(object sender, EventArgs e)
        {
            if (CheckCloseMdiChildren())
            {
                if (!CheckMdiChildren())
                    return;

                if (Classes.TDSMAN.T_pPackageFAYear >= 27)
                {
                    TdsMan.CloseChildForm(new TrnRequestTracesITAct2025Extraction(""), this);
                    cmnService.J_ShowChildForm(new TrnRequestTracesITAct2025Extraction("Request for TDS Certificate (Form 16A)"), this, "Request for TDS Certificate Form 131 (16A)");
                }
                else
                {
                    TdsMan.CloseChildForm(new TrnRequestConsolidatedFile(""), this);
                    cmnService.J_ShowChildForm(new TrnRequestConsolidatedFile("Request for TDS Certificate (Form 16A)"), this, "Request Form 16A");
                }

            }
        }

        /// <summary>
        /// Same flow as the consolidated-statement request, including the close before the year
        /// branch.
        /// </summary>
        private void mnuRequestForDefaults_Click(object sender, EventArgs e)
        {
            if (CheckCloseMdiChildren())
            {
                if (!CheckMdiChildren())
                    return;

                TdsMan.CloseChildForm(new TrnRequestConsolidatedFile(""), this);

                if (Classes.TDSMAN.T_pPackageFAYear >= 27)
                {
                    TdsMan.CloseChildForm(new TrnRequestTracesITAct2025Extraction(""), this);
                    cmnService.J_ShowChildForm(new TrnRequestTracesITAct2025Extraction("Request for Defaults/Justification Report"), this, "Request for Defaults/Justification Report");
                }
                else
                {
                    TdsMan.CloseChildForm(new TrnRequestConsolidatedFile(""), this);
                    cmnService.J_ShowChildForm(new TrnRequestConsolidatedFile("Request for Defaults/Justification Report"), this, "Request for Defaults/Justification Report");
                }
            }
        }

        /// <summary>
        /// Same year-branch flow, with the Form 16 request text passed to whichever form class is
        /// chosen.
        /// </summary>
        private void mnuRequestForm16_Click(object sender, EventArgs e)
        {
            if (CheckCloseMdiChildren())
            {
                if (!CheckMdiChildren())
                    return;

                if (Classes.TDSMAN.T_pPackageFAYear >= 27)
                {
                    TdsMan.CloseChildForm(new TrnRequestTracesITAct2025Extraction(""), this);
                    cmnService.J_ShowChildForm(new TrnRequestTracesITAct2025Extraction("Request for TDS Certificate - Form 16"), this, "Request for TDS Certificate Form 130 (16)");
                }
                else
                {
                    TdsMan.CloseChildForm(new TrnRequestConsolidatedFile(""), this);
                    cmnService.J_ShowChildForm(new TrnRequestConsolidatedFile("Request for TDS Certificate - Form 16"), this, "Request Form 16");
                }
            }
        }

        /// <summary>
        /// When T_SHOW_TRACES_ERR_MESSAGE is set its text is shown and nothing opens; this request
        /// has no year branch and always uses the consolidated-file form.
        /// </summary>
        private void mnuRequestForTANPANFile_Click(object sender, EventArgs e)
        {
            if (Classes.TDSMAN.T_SHOW_TRACES_ERR_MESSAGE)
            {
                cmnService.J_UserMessage(Classes.TDSMAN.T_SHOW_TRACES_ERR_MESSAGE_TEXT.ToString());
                return;
            }

            if (CheckCloseMdiChildren())
            {
                if (!CheckMdiChildren())
                    return;

                TdsMan.CloseChildForm(new TrnRequestConsolidatedFile(""), this);
                cmnService.J_ShowChildForm(new TrnRequestConsolidatedFile("Request for TAN - PAN File"), this, "Request for TAN - PAN File");
            }
        }

        /// <summary>
        /// Same year-branch flow, with the Form 27D request text passed to the chosen form class.
        /// </summary>
        private void mnuRequestForm27D_Click(object sender, EventArgs e)
        {
            if (CheckCloseMdiChildren())
            {
                if (!CheckMdiChildren())
                    return;

                if (Classes.TDSMAN.T_pPackageFAYear >= 27)
                {
                    TdsMan.CloseChildForm(new TrnRequestTracesITAct2025Extraction(""), this);
                    cmnService.J_ShowChildForm(new TrnRequestTracesITAct2025Extraction("Request for Form 27D"), this, "Request for TDS Certificate Form 133 (27D)");
                }
                else
                {
                    TdsMan.CloseChildForm(new TrnRequestConsolidatedFile(""), this);
                    cmnService.J_ShowChildForm(new TrnRequestConsolidatedFile("Request for Form 27D"), this, "Request for Form 27D");
                }

            }
        }

        /// <summary>
        /// The download, preferences and statement-status forms below each gate only on
        /// CheckMdiChildren.
        /// </summary>
        private void mnuDownloadRequestedFiles_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            cmnService.J_ShowChildForm(new TrnDownloadFilesTraces(), this, "Download Requested Files");
        }

        //Preferences Menu Option
        private void mnuSecurityPreferences_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            cmnService.J_ShowChildForm(new SysPreferences(), this, "Preferences");
        }

        //TDS Status Tracking
        private void mnViewStatementStatus_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            cmnService.J_ShowChildForm(new TrnStatementStatusTraces(), this, "View Statement Status");
        }

        /// <summary>
        /// The package year chooses between the _26_27 and the older challan status form, both
        /// shown under the same title.
        /// </summary>
        private void mnuViewChallanStatus_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            if (Classes.TDSMAN.T_pPackageFAYear >= 27)
            {
                cmnService.J_ShowChildForm(new TrnChallanStatusTraces_26_27(), this, "View Challan Status");
            }
            else
            {
                cmnService.J_ShowChildForm(new TrnChallanStatusTraces(), this, "View Challan Status");
            }

        }

        /// <summary>
        /// Same year branch as challan status, choosing between the two credit-view forms under one
        /// title.
        /// </summary>
        private void mnuViewTDSTCSCredit_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren())
                return;

            if (Classes.TDSMAN.T_pPackageFAYear >= 27)
            {
                cmnService.J_ShowChildForm(new TrnViewTCSTDSCreditTraces_26_27(), this, "View TCS /TDS Credit TRACES");
            }
            else
            {
                cmnService.J_ShowChildForm(new TrnViewTCSTDSCreditTraces(), this, "View TCS /TDS Credit TRACES");
            }
        }

        private void mnuValidate197Certificate_Click(object sender, EventArgs e)
        {
        }

        //Help
        private void mnudownloadUsefulForms_Click(object sender, EventArgs e)
        {
            if (!TdsMan.T_CheckInternetConnectivty())
            {
                cmnService.J_UserMessage("Internet Connectivity not found");
                return;
            }
            else
                Process.Start("http://vendor.example/Download-Center.aspx");



        }

        /// <summary>
        /// Connectivity is checked first, then the user must confirm leaving the application before
        /// the page address is passed to Process.Start.
        /// </summary>
        private void mnuSearchBSRCode_Click(object sender, EventArgs e)
        {
            if (!TdsMan.T_CheckInternetConnectivty())
            {
                cmnService.J_UserMessage("Internet Connectivity not found");
                return;
            }
            else
            {

                if (cmnService.J_UserMessage("This will take you to a webpage outside TDSMAN, for any query regarding the contents of the linked page,\n please contact the concerned website.",
                             MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;


                Process.Start("https://www.bsrcodebank.com/search-by-BSR-code.aspx");
            }
        }
    }
}
