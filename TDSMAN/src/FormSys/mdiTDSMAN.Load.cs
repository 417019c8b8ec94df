/*
 * Prepares the main MDI window on load by reading licence values from the registry and deciding
 * whether the install runs as multi-user with machine role 1. For that case it refreshes a server
 * XML file with an allowed-node count from an online registration call and adds missing MST_SETUP
 * rows from its entries. It then copies connection settings from an XML dataset into the static
 * J_Var fields, fills status panels, sets menu visibility by package, machine role, edition and
 * version type, and closes the form if the database compatibility check fails. Afterwards it opens
 * start-up child forms, may offer updates, blog subscription and backup prompts, writes a serial
 * file and starts background workers. Most state lives in static fields of Classes.TDSMAN and
 * J_Var, so T_PackageType and T_ClientServerMachine must be settled before the database-path and
 * menu branches read them.
 */
#region NameSpaces.
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Diagnostics;
using TDSMAN.Classes;
using TDSMAN.TDSMAN_WEB;
using TDSMAN.FormPar;
using cmnService = TDSMAN.Classes.J_CommonService;
using dmlService = TDSMAN.Classes.TDSMAN_DataManipService;
using TdsMan = TDSMAN.Classes.TDSMAN;
#endregion
namespace TDSMAN.FormSys
{
    public partial class mdiTDSMAN : Form
    {
        #region Properties Methods Events.
        /// <summary>
        /// Several steps end the handler early: MDIExit, a null connection dataset, a lower online
        /// node count, a failed compatibility check and the backup prompts. A return in the backup
        /// section skips starting bgBuyNow, the FVU check, menuStrip_MenuActivate and the second
        /// serial-file write.
        /// </summary>
        public void mdiTDSMAN_Load(object sender, EventArgs e)
        {
            // Nothing else is initialised when MDIExit is set; the form closes at once.
            if (Classes.TDSMAN.MDIExit) { Close(); Dispose(); return; }
            // Only T_pVersionType 1 shows the buy and upgrade items; every other value hides all
            // three.
            if (Classes.TDSMAN.T_pVersionType == 1) { mnuBuyNow.Visible = true; mnuUpgradeToLicensed.Visible = true; tlstrpBuyNow.Visible = true; }
            else { mnuBuyNow.Visible = false; mnuUpgradeToLicensed.Visible = false; tlstrpBuyNow.Visible = false; }
            // The caption takes FVU_VERSION from the MST_ASSESSMENT row with the highest ASST_ID;
            // Convert.ToString turns a null result into an empty string, giving an empty pair of
            // brackets.
            mnuUpdateFVU.Text = "Update File Validation Utility - [ " + Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT TOP 1 FVU_VERSION FROM MST_ASSESSMENT ORDER BY ASST_ID DESC")) + " ]";
            // Runs only when T_pPackageFAYear equals 12.
            if (Classes.TDSMAN.T_pPackageFAYear == 12) { TdsMan.CreateUninstallRegistry(); }
            this.Text = TDSMAN.Classes.J_Var.J_pProjectName;
            // The registry path is the company name plus GetRegistryFolder(); an empty activation
            // code leaves T_PackageType and T_ClientServerMachine at whatever values they already
            // had.
            String strActiv_Code = cmnService.J_GetRegistryKeyValue(TDSMAN.Classes.TDSMAN.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder(), TDSMAN.Classes.T_RegistrationInfo.Activ_Code_MU.ToString());
            if (strActiv_Code != "")
            {
                // The generator below receives the Serial_No registry value as its first argument
                // and the Serial_No_MU value as its second.
                String strLicensee_Name_MU = cmnService.J_GetRegistryKeyValue(TDSMAN.Classes.TDSMAN.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder(), TDSMAN.Classes.T_RegistrationInfo.Serial_No.ToString());
                String strSerial_No_MU = cmnService.J_GetRegistryKeyValue(TDSMAN.Classes.TDSMAN.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder(), TDSMAN.Classes.T_RegistrationInfo.Serial_No_MU.ToString());
                // Only an exact match between the generated number and the stored code switches
                // the install to package type 2 with machine role 1; a mismatch changes nothing.
                if (TdsMan.T_GenerateActivationNumberMU(strLicensee_Name_MU, strSerial_No_MU) == strActiv_Code)
                {
                    TDSMAN.Classes.TDSMAN.T_PackageType = 2;
                    //LAN FINDER
                    TDSMAN.Classes.TDSMAN.T_ClientServerMachine = 1;
                }
            }
            // The server-side steps below run only for package type 2 on machine role 1.
            if (TDSMAN.Classes.TDSMAN.T_PackageType == 2)
            {
                if (TDSMAN.Classes.TDSMAN.T_ClientServerMachine == 1)
                {
                    // The version is read from the executable named J_pProjectName in the startup
                    // folder; major 7 and minor 3 become the double 7.3, and minor 10 becomes 7.1
                    // because the text "7.10" parses to that value.
                    System.Diagnostics.FileVersionInfo _FileVersionInfo = FileVersionInfo.GetVersionInfo(Path.Combine(Application.StartupPath, TDSMAN.Classes.J_Var.J_pProjectName + ".exe"));
                    double dblAssemblyVersion = Convert.ToDouble(_FileVersionInfo.FileMajorPart + "." + _FileVersionInfo.FileMinorPart);

                    // T_pProductSerial is set here and is reused by the XML write and the
                    // allowed-nodes call below.
                    TDSMAN.Classes.TDSMAN.T_pProductSerial = cmnService.J_GetRegistryKeyValue(TDSMAN.Classes.TDSMAN.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder(), TDSMAN.Classes.T_RegistrationInfo.Serial_No.ToString());

                    // Any exception in this block is swallowed, so a failed file write or online
                    // call lets loading continue with the file as it stands.
                    try
                    {
                        // Writes the server XML file in the startup folder with the serial,
                        // version, machine name and edition type.
                        TdsMan.CreateXMLFileForSERVER(Application.StartupPath + "/" + TDSMAN.Classes.TDSMAN.T_XmlConnectionFileNameServer, TDSMAN.Classes.TDSMAN.T_pProductSerial, Convert.ToString(dblAssemblyVersion), System.Environment.MachineName, TDSMAN.Classes.TDSMAN.T_pEditionType.ToString());
                        String Msg = "";
                        int InCurNoOFAllowedMachine = 0;

                        // When no internet connection is found the node count is neither fetched
                        // nor compared.
                        if (TdsMan.T_CheckInternetConnectivty() == true)
                        {
                            // Msg is filled by the call and is shown only if the count has
                            // dropped.
                            InCurNoOFAllowedMachine = Registration.Get_Allowed_nodes(TDSMAN.Classes.TDSMAN.T_pProductSerial, TDSMAN.Classes.TDSMAN.T_pPackageFAYear.ToString(), TDSMAN.Classes.TDSMAN.T_pEditionType, out Msg);

                            int nw = cmnService.J_ReturnInt32Value(TdsMan.GetAllowedVersionXMLFileForSERVER(Application.StartupPath + "/" + TDSMAN.Classes.TDSMAN.T_XmlConnectionFileNameServer, "nwla"));
                            // Example: if nwla holds 3, an online count of 5 rewrites cum/nwla as
                            // 5; a count of 2 shows Msg and closes the form; an equal count
                            // changes nothing.
                            if (InCurNoOFAllowedMachine > nw)
                            {
                                TdsMan.UpdateXMLFileForSERVER(Application.StartupPath + "/" + TDSMAN.Classes.TDSMAN.T_XmlConnectionFileNameServer, "cum/nwla", Convert.ToString(InCurNoOFAllowedMachine));
                            }
                            else if (InCurNoOFAllowedMachine < nw)
                            {
                                cmnService.J_UserMessage(Msg);
                                // blnNoMessage is cleared before Close so it already holds false
                                // while the form is closing.
                                blnNoMessage = false;
                                this.Close();
                                return;
                            }
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Reopens the same server XML file that was written above and walks every
                        // element named "en".
                        XmlDocument doc = new XmlDocument();
                        doc.Load(Path.Combine(Application.StartupPath, TDSMAN.Classes.TDSMAN.T_XmlConnectionFileNameServer));
                        XmlNodeList ndList = doc.GetElementsByTagName("en");

                        foreach (XmlNode nd in ndList)
                        {
                            // Entries with an empty oncam are skipped; a missing oncam child makes
                            // the indexer return null, and the resulting exception is caught
                            // below, ending the loop for the remaining entries.
                            if (nd["oncam"].InnerText != "")
                            {
                                long lngSetupId;
                                // The && short-circuits, so the MST_SETUP count query runs only
                                // when the decoded oncam text parses as a long; an existing
                                // SETUPID row means no insert.
                                if (long.TryParse(cmnService.J_Decode(nd["oncam"].InnerText), out lngSetupId) && dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM MST_SETUP WHERE SETUPID = " + lngSetupId, TDSMAN.Classes.J_QueryType.DirectQuery) == 0)
                                {
                                    // Both ncam and oncam are passed through J_Decode before the
                                    // insert.
                                    TdsMan.InsertMachineSrlNo(cmnService.J_Decode(nd["ncam"].InnerText), cmnService.J_Decode(nd["oncam"].InnerText));
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }



            }

            // T_pProductUser comes from the Licensee_Name registry value.
            TDSMAN.Classes.TDSMAN.T_pProductUser = cmnService.J_GetRegistryKeyValue(TDSMAN.Classes.TDSMAN.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder(), TDSMAN.Classes.T_RegistrationInfo.Licensee_Name.ToString());
            // A null dataset returns at once, leaving panels, menus, checks and background workers
            // untouched.
            DataSet DST = dmlService.J_ConvertXmlToDataSet(Application.StartupPath + "/" + TDSMAN.Classes.J_Var.J_pXmlConnectionFileName);
            if (DST == null) return;
            // Column names are passed through J_Encode before lookup and cell values through
            // J_Decode; only the first row of the first table is read.
            J_Var.J_pServerName = cmnService.J_Decode(DST.Tables[0].Rows[0][cmnService.J_Encode("SERVERNAME")].ToString());
            // For Access, a single-machine install uses DATABASENAME directly, a network install
            // converts it with J_ConvertMsAccessDatabasePath; other application types leave
            // J_pDatabaseName as it was.
            if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
            {
                if (J_Var.J_pApplicationType == J_ApplicationType.StandAlone_SingleMachine) J_Var.J_pDatabaseName = cmnService.J_Decode(DST.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString());
                else if (J_Var.J_pApplicationType == J_ApplicationType.StandAlone_Network) J_Var.J_pDatabaseName = cmnService.J_ConvertMsAccessDatabasePath(cmnService.J_Decode(DST.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString()), J_Colon.YES);
            }
            else
            {
                // Role 2 takes SERVERPATH as both database name and enterprise server path; role 1
                // uses the startup folder; any other role leaves both unchanged.
                if (TDSMAN.Classes.TDSMAN.T_ClientServerMachine == 2)
                {
                    J_Var.J_pDatabaseName = cmnService.J_Decode(DST.Tables[0].Rows[0][cmnService.J_Encode("SERVERPATH")].ToString());
                    J_Var.J_pEnterpriseServerPath = J_Var.J_pDatabaseName;
                }
                else if (TDSMAN.Classes.TDSMAN.T_ClientServerMachine == 1) J_Var.J_pEnterpriseServerPath = Application.StartupPath;
            }
            // Clears the general display panel before the year, branch and server panels are
            // filled.
            cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "");
            // Year and branch panels are filled only when a login screen is in use; otherwise they
            // are blanked.
            if (J_Var.J_pLoginScreen == J_LoginScreen.YES)
            {
                cmnService.J_PanelMessage(J_PanelIndex.e01_FAYear, J_Var.J_pFABegDate + " - " + J_Var.J_pFAEndDate);
                cmnService.J_PanelMessage(J_PanelIndex.e02_BranchName, J_Var.J_pBranchCode + "  " + J_Var.J_pBranchName);
            }
            else if (J_Var.J_pLoginScreen == J_LoginScreen.NO)
            {
                cmnService.J_PanelMessage(J_PanelIndex.e01_FAYear, "");
                cmnService.J_PanelMessage(J_PanelIndex.e02_BranchName, "");
            }

            // For Access only the server panel is cleared; the database panel is left as it was.
            if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
            {
                cmnService.J_PanelMessage(J_PanelIndex.e03_ServerName, "");
            }
            else
            {
                cmnService.J_PanelMessage(J_PanelIndex.e03_ServerName, J_Var.J_pServerName);
                cmnService.J_PanelMessage(J_PanelIndex.e04_Database, J_Var.J_pDatabaseName);
            }
            cmnService.J_PanelMessage(J_PanelIndex.e05_UserDisplayName, "");
            // Disposal is safe here because every needed value has been copied into J_Var.
            DST.Dispose();

            if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
            {
                if (J_Var.J_pApplicationType == J_ApplicationType.StandAlone_Network)
                {
                    // The comparison ignores case; on any machine not named as the server the
                    // backup menu is hidden.
                    if (System.Environment.MachineName.ToUpper() != J_Var.J_pServerName.ToUpper()) { mnuUTBackup.Visible = false; }
                }
            }
            // Repaints the form so the new title, panels and menus show before the slower database
            // checks.
            this.Refresh();

            // Both updates run on every load, but only when the FLAG_26_27_ONWARDS column exists,
            // setting the flag for ASST_ID 22 and above and the limit for ASST_ID 22 alone.
            if (dmlService.J_IsDatabaseObjectExist("MST_ASSESSMENT", "FLAG_26_27_ONWARDS"))
            {
                strSQL = "UPDATE MST_ASSESSMENT SET FLAG_26_27_ONWARDS = 1 WHERE ASST_ID >= 22";     //This code is being written for the clients who don't have permission to update the database.    
                dmlService.J_ExecSql(strSQL);

                strSQL = "UPDATE MST_ASSESSMENT SET SD_US_16_IA_LIMIT_NEW_REGIME = 75000 WHERE ASST_ID = 22";  //This code is being written for the clients who don't have permission to update the database.
                dmlService.J_ExecSql(strSQL);

            }

            // Role 2 hides the administrative items; role 1 shows them, with client access
            // management shown only when T_IGNORE_MENU_MANAGEMENT_FLAG is false and the standard
            // client item only for edition 1.
            if (Classes.TDSMAN.T_PackageType == 2)
            {
                if (TDSMAN.Classes.TDSMAN.T_ClientServerMachine == 2)
                {
                    mnuTasks.Visible = false;
                    mnuCompressDBSize.Visible = false;
                    mnuClientManagement.Visible = false;
                    mnuMultiUserManagement.Visible = false;
                    mnuClientAccessManagement.Visible = false;
                    USep30.Visible = false;
                    toolStripSeparator25.Visible = false;
                    mnuDeleteReturn.Visible = false;
                    mnuUnlockAllReturns.Visible = false;
                    mnuBuildIndex.Visible = false;
                    mnuCompanyAccessManagement.Visible = false;
                    mnuClientManagementStd.Visible = false;
                    mnuUTBackup.Visible = false;
                }
                else if (TDSMAN.Classes.TDSMAN.T_ClientServerMachine == 1)
                {
                    mnuTasks.Visible = true;
                    mnuCompressDBSize.Visible = true;
                    mnuClientManagement.Visible = true;
                    mnuMultiUserManagement.Visible = true;
                    if (!TDSMAN.Classes.TDSMAN.T_IGNORE_MENU_MANAGEMENT_FLAG) mnuClientAccessManagement.Visible = true;
                    USep30.Visible = true;
                    toolStripSeparator25.Visible = true;
                    mnuDeleteReturn.Visible = true;
                    mnuUnlockAllReturns.Visible = true;
                    mnuBuildIndex.Visible = true;
                    mnuCompanyAccessManagement.Visible = true;
                    if (TDSMAN.Classes.TDSMAN.T_pEditionType == 1) mnuClientManagementStd.Visible = true;
                    else mnuClientManagementStd.Visible = false;
                }
                // Edition 9 hides the Excel import item for multi-user packages.
                if (TDSMAN.Classes.TDSMAN.T_pEditionType == 9)
                {
                    mnuImportFromExcelMenu.Visible = false;
                }
            }
            else if (TDSMAN.Classes.TDSMAN.T_PackageType == 1)
            {
                // The multi-user upgrade items appear only from FA year 16 on, and T_pVersionType
                // 1 keeps the upgrade item disabled.
                if (TDSMAN.Classes.TDSMAN.T_pPackageFAYear >= 16) { mnuUpgradeToMU.Visible = true; mnuTlStrpMU.Visible = true; }
                mnuCompressDBSize.Visible = true;
                if (TDSMAN.Classes.TDSMAN.T_pVersionType == 1) mnuUpgradeToMU.Enabled = false;
            }

            GC.Collect();

            // Repeats the edition 9 rule so it also holds for package types other than 2.
            if (TDSMAN.Classes.TDSMAN.T_pEditionType == 9)
            {
                mnuImportFromExcelMenu.Visible = false;
            }
            GC.Collect();
            //------------- CHECK FOR DATA CONSISTENCY
            if (!TdsMan.T_DataConsistency()) { }
            //------------- CHECK FOR DATABASE COMPATIBILITY

            if (!TdsMan.T_CheckDatabaseCompatibility())
            {
                // An incompatible database stops loading entirely: the message is shown, the form
                // closes and is disposed.
                cmnService.J_UserMessage("Database version mismatch with Software.\nPlease contact our Customer Care.");
                this.Close();
                this.Dispose();
                return;
            }

            // Hidden by default; the blog logic further down may show it again.
            mnuSubscribeBlog.Visible = false;

            // Only the displayed shortcut text is cleared; the shortcut keys themselves are not
            // changed here.
            mnuTForm24Q.ShortcutKeyDisplayString = "";
            mnuTForm26Q.ShortcutKeyDisplayString = "";
            mnuTForm27Q.ShortcutKeyDisplayString = "";
            mnuTForm27EQ.ShortcutKeyDisplayString = "";
            mnuImportFromConsolidatedStatement.ShortcutKeyDisplayString = "";
            mnuCorrTransactions.ShortcutKeyDisplayString = "";
            mnuRQuarterWiseReport.ShortcutKeyDisplayString = "";
            mnuViewChallanInformationOnline.ShortcutKeyDisplayString = "";
            mnuBulkPANNameValidation.ShortcutKeyDisplayString = "";
            mnuRequestTDSOnline.ShortcutKeyDisplayString = "";
            mnuDownloadRequestedFiles.ShortcutKeyDisplayString = "";
            mnuHealthCheckup.ShortcutKeyDisplayString = "";
            mnuVerifyChallans.ShortcutKeyDisplayString = "";

            // The quick-links child form always opens; the tabbed dashboard also opens only when
            // T_DEFAULT_HOME_DASHBOARD_FLAG is set, parented to J_Var.frmMain.
            cmnService.J_ShowChildForm(new MstQuickLinksFullScreen(), this, "");
            if (TDSMAN.Classes.TDSMAN.T_DEFAULT_HOME_DASHBOARD_FLAG)
            {
                TDSMAN.FormTrn.TrnTabbedDashboard frm = new TDSMAN.FormTrn.TrnTabbedDashboard();
                frm.Text = "Dashboard";
                frm.MdiParent = TDSMAN.Classes.J_Var.frmMain;
                frm.WindowState = FormWindowState.Normal;
                frm.Show();
            }

            if (TDSMAN.Classes.TDSMAN.T_pShowUpdateMessage)
            {
                // The flag is reset before asking, so the prompt appears at most once per setting
                // of the flag.
                TDSMAN.Classes.TDSMAN.T_pShowUpdateMessage = false;
                String strMsg = "Before using the software, it is recommended to update TDSMAN with the latest version that would cover the routine improvements and statutory modifications as announced by the Income Tax Department.";
                // When online but T_CheckServerTDSMAN fails, no message is shown at all; answering
                // Yes runs the update menu handler with the same sender and arguments.
                if (TdsMan.T_CheckInternetConnectivty())
                {
                    if (TdsMan.T_CheckServerTDSMAN())
                    {
                        if (cmnService.J_UserMessage(strMsg + "\n\nThis updation will be done online through your internet connection.\nProceed ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            mnuUpdateTDSMAN_Click(sender, e);
                        }
                    }
                }
                else
                {
                    cmnService.J_UserMessage(strMsg + "\n\nAs internet connection is not found you will have to visit our website www.vendor-helpdesk.example and call our helpdesk at +91-00-11110000, +91-00-22220000, 9000000000 who will guide you through the off-line process of updating TDSMAN in your system.");
                }
            }


            // Version type 1 always shows the subscribe item; other types show it only when the
            // registry flag is "No" or empty and the online lookup finds no blog email for the
            // serial.
            if (TDSMAN.Classes.TDSMAN.T_pVersionType == 1)
            {
                mnuSubscribeBlog.Visible = true;
            }
            else
            {
                {
                    String strBlog_email_flag = cmnService.J_GetRegistryKeyValue(TDSMAN.Classes.TDSMAN.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder(), TDSMAN.Classes.T_RegistrationInfo.Blog_email_flag.ToString());
                    if (strBlog_email_flag == "No" || strBlog_email_flag == "")//means email id not registered in window registry
                    {
                        TDSMAN.Classes.TDSMAN.T_pTDSMANSerialNo = cmnService.J_GetRegistryKeyValue(TDSMAN.Classes.TDSMAN.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder(), TDSMAN.Classes.T_RegistrationInfo.Serial_No.ToString());
                        if (TdsMan.T_CheckInternetConnectivty())
                        {
                            if (TdsMan.T_CheckServerTDSMAN())
                            {
                                if (!Registration.IsBlogEmailExists(TDSMAN.Classes.TDSMAN.T_pVersionType, TDSMAN.Classes.TDSMAN.T_pTDSMANSerialNo.ToString()))
                                {
                                    mnuSubscribeBlog.Visible = true;
                                }
                            }
                        }
                    }
                }
            }


            if (TDSMAN.Classes.TDSMAN.T_pVersionType == 0)
            {
                // Example: edition 2 and FA year 16 give the file name Serial_No_2_16.srl, holding
                // the Serial_No registry value.
                String strSerialFileName = "Serial_No_" + TDSMAN.Classes.TDSMAN.T_pEditionType.ToString() + "_" + TDSMAN.Classes.TDSMAN.T_pPackageFAYear + ".srl";
                String strTxtContent = cmnService.J_GetRegistryKeyValue(TDSMAN.Classes.TDSMAN.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder(), TDSMAN.Classes.T_RegistrationInfo.Serial_No.ToString());
                try
                {
                    // Each folder is written only if it exists; any write error, such as missing
                    // access rights, is swallowed.
                    if (Directory.Exists("C:\\Windows\\SysWOW64"))
                    {
                        System.IO.File.WriteAllText(Path.Combine(@"C:\Windows\SysWOW64", strSerialFileName), strTxtContent);//for 64-bit OS
                    }
                    if (Directory.Exists("C:\\Windows\\System32"))
                    {

                        System.IO.File.WriteAllText(Path.Combine(@"C:\Windows\System32", strSerialFileName), strTxtContent);//for 32-bit OS
                    }
                }
                catch
                {
                    // Administrator Access Required !!! Right Click and Choose Run as Administrator
                }
            }

            // Both workers start here and run alongside the remaining load steps.
            bgWorker.RunWorkerAsync();
            bgCommercialPopupWorker.RunWorkerAsync();

            // A reminder setting of zero or less skips all backup checks.
            if (TDSMAN.Classes.TDSMAN.T_pBackupReminderDays > 0)
            {
                strSQL = "SELECT COUNT(*) FROM TRN_BACKUP";

                // With no backups yet, the prompt appears only when TRN_CHALLAN has rows; each
                // path in that branch returns, skipping everything after it.
                if (dmlService.J_ReturnNoOfRows(strSQL, TDSMAN.Classes.J_QueryType.DirectQuery) == 0)
                {
                    strSQL = "SELECT COUNT(*) FROM TRN_CHALLAN";//check Chellan Data availability
                    if (dmlService.J_ReturnNoOfRows(strSQL, TDSMAN.Classes.J_QueryType.DirectQuery) > 0)
                    {
                        if (TdsMan.CheckAdminUser())
                        {
                            // Answering No returns at once; answering Yes opens the backup form
                            // only if CheckCloseMdiChildren allows it.
                            if (cmnService.J_UserMessage("Your data has not been BACKUPED up yet.\n\nDo you want to BACKUP your data now ??", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
                            if (CheckCloseMdiChildren()) cmnService.J_ShowChildForm(new TDSMAN.FormSys.SysBackupCompanyWise(), this, "Backup");
                            return;
                        }
                        else { cmnService.J_UserMessage("Your data has not been BACKUPED up yet.\n\nTake BACKUP from Server now."); return; }
                    }
                }
                else
                {
                    strSQL = "SELECT TOP 1 BACKUP_DATE FROM TRN_BACKUP ORDER BY BACKUP_ID DESC";
                    // ts.Days counts whole days since the most recent backup by BACKUP_ID; for
                    // example, a threshold of 7 and a backup 9 days old produces the 9-day prompt.
                    TimeSpan ts = DateTime.Now.Subtract(Convert.ToDateTime(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))));
                    if (ts.Days >= TDSMAN.Classes.TDSMAN.T_pBackupReminderDays)
                    {
                        if (TdsMan.CheckAdminUser())
                        {
                            // Here an admin answering Yes falls through to the rest of the load
                            // after the backup form, while No and the non-admin message both
                            // return.
                            if (cmnService.J_UserMessage("BACKUP of your data has not been taken in last " + ts.Days + " days.\n\nDo you want to BACKUP your data now ??", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;

                            if (CheckCloseMdiChildren()) cmnService.J_ShowChildForm(new SysBackupCompanyWise(), this, "Backup");
                        }
                        else { cmnService.J_UserMessage("BACKUP of your data has not been taken in last " + ts.Days + " days.\n\nTake BACKUP from Server now."); return; }
                    }
                }
            }
            // Started only when no backup prompt has returned early.
            bgBuyNow.RunWorkerAsync();

            strSQL = "SELECT MAX (VERSION_NO) FROM MST_NEW_UPDATE";
            // The maximum VERSION_NO is compared as text, so only the exact string "23.23",
            // together with a missing TDS_FVU_7.8 folder in the startup directory, triggers the
            // FVU update handler.
            if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) == "23.23" && !Directory.Exists(Path.Combine(Application.StartupPath, @"TDS_FVU_7.8")))
            {
                mnuUpdateFVU_Click(sender, e);
            }
            // RV3 - To download Latest FVU If user has only Default version.
            menuStrip_MenuActivate(sender, e);

            // Writes the same serial file a second time; this is reached only when no earlier step
            // has returned.
            if (TDSMAN.Classes.TDSMAN.T_pVersionType == 0)
            {
                String strSerialFileName = "Serial_No_" + TDSMAN.Classes.TDSMAN.T_pEditionType.ToString() + "_" + TDSMAN.Classes.TDSMAN.T_pPackageFAYear + ".srl";
                String strTxtContent = cmnService.J_GetRegistryKeyValue(TDSMAN.Classes.TDSMAN.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder(), TDSMAN.Classes.T_RegistrationInfo.Serial_No.ToString());
                try
                {
                    if (Directory.Exists("C:\\Windows\\SysWOW64"))
                    {
                        System.IO.File.WriteAllText(Path.Combine(@"C:\Windows\SysWOW64", strSerialFileName), strTxtContent);//for 64-bit OS
                    }
                    if (Directory.Exists("C:\\Windows\\System32"))
                    {

                        System.IO.File.WriteAllText(Path.Combine(@"C:\Windows\System32", strSerialFileName), strTxtContent);//for 32-bit OS
                    }
                }
                catch
                {
                    // Administrator Access Required !!! Right Click and Choose Run as Administrator
                }
            }
        }

        /// <summary>
        /// Each activation of the window forces a garbage collection; any exception is shown to the
        /// user as a message.
        /// </summary>
        private void mdiTDSMAN_Activated(object sender, EventArgs e)
        {
            try
            {
                GC.Collect();
            }
            catch (Exception excep) { cmnService.J_UserMessage(excep.Message); }
        }
        #endregion
    }
}
