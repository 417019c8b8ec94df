/*
 * Main MDI window that decides which menu items show, runs background licence and message checks,
 * and opens the child forms. Each time the menu strip activates, menuStrip_MenuActivate rebuilds
 * item visibility from the static TG settings: feature flags, edition, package type,
 * financial-year package, database type and the machine's client/server role (1 or 2). The
 * BackgroundWorker DoWork handlers call the registration web service off the UI thread and leave
 * their results in TG static flags or instance fields. The matching RunWorkerCompleted handlers
 * read those results on the UI thread and may close the application or show popups and the buy-now
 * dialog. The menu click handlers check open MDI children, then open a master or return form,
 * switching between two return-form classes at package FA year 27.
 */
using System;
using System.Windows.Forms;
using TDSMAN.Classes;
using cmnService = TDSMAN.Classes.J_CommonService;
using dmlService = TDSMAN.Classes.TDSMAN_DataManipService;
using dtService = TDSMAN.Classes.J_DateTimeService;
using j = TDSMAN.Classes.J_Var;
using TdsMan = TDSMAN.Classes.TDSMAN;
using TDS = TDSMAN.Classes.TDS;
using System.Data;
using System.Collections.Generic;
using System.Net.Sockets;
using TG = TDSMAN.Classes.TDSMAN;
using System.Diagnostics;
using TDSMAN.FormTrn;
using System.IO;
using System.Threading;
using System.Windows.Automation;
using TDSMAN.FormSys;
using System.Data.OleDb;
using System.ComponentModel;
using System.Security.Principal;
using System.Drawing;
using System.Management;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Data.SqlClient;
using TDSMAN.FormMst;
using System.IO.Compression;
using DGControl;
using DGVControl;
using MD = TDSMAN.FormMst.MstDeductee;
using System.Data.OracleClient;
using System.Web;

namespace TDSMAN.FormSys
{
    /// <summary>
    /// This class will be used as Frm_MDI.
    /// </summary>
    public partial class mdiTDSMAN : Form
    {
        /// <summary>
        /// Instance used for calls such as GetSetup, connectivity checks, registry folder names and
        /// CloseChildForm. The static settings are read through the TG alias instead.
        /// </summary>
        private TDSMAN.Classes.TDSMAN TdsMan = new TDSMAN.Classes.TDSMAN();
        /// <summary>
        /// Web-service proxy that the background workers use to report system details, fetch the
        /// latest version and licence status, and fetch commercial messages.
        /// </summary>
        private TDSMAN.TDSMAN_WEB.Registration Registration = new TDSMAN.TDSMAN_WEB.Registration();
        private string strSQL = string.Empty;
        /// <summary>
        /// Static, so it outlives any single form instance. For third-party logins, menu activation
        /// replaces it with a one-table set whose single CHILD_MENU_NAME column lists flattened
        /// menu names.
        /// </summary>
        private static DataSet dsUserAccessMenu;
        /// <summary>
        /// Filled as out values by Get_LatestUpdates_New in bgWorker_DoWork. Zero here allows the
        /// update popup.
        /// </summary>
        private int intShowPopupNotification;
        /// <summary>
        /// One means bgWorker_DoWork deletes this product's registry folder under the current
        /// user's company key.
        /// </summary>
        private int intBlockSoftware;
        /// <summary>
        /// Zero from the service marks a serial-number mismatch, but only for licensed, non-client
        /// machines.
        /// </summary>
        private int intMismatchSerialNo;
        /// <summary>
        /// Written by bgWorker_DoWork on the worker thread and read by bgWorker_RunWorkerCompleted
        /// on the UI thread. It stays false when the check is skipped or throws.
        /// </summary>
        private bool blCloseApplicationMismatchSerialNo = false;
        private bool blnNoMessage = true;
        private string strDatabaseConnectedImage = "";
        private string strDatabaseNotConnectedImage = "";

        public mdiTDSMAN()
        {
            InitializeComponent();
        }

        #region menuStrip_MenuActivate

        /// <summary>
        /// This method for set functionality on MenuActivate event..
        /// </summary>
        private void menuStrip_MenuActivate(object sender, EventArgs e)
        {
            // Runs before all the checks below, which read the static TG settings.
            TdsMan.GetSetup();

            // Show or hide the deductee-first menus as per the value of the Flag
            if (TG.T_EnableDeducteeFirst)
            {
                tlStrpOrphanEntry.Visible = true;
                mnuOrphanEntry.Visible = true;
                mnuDeducteeEntriesWithoutChallan.Visible = true;
                tlStrpDeducteeEntriesWithoutChallanReports.Visible = true;
            }
            else
            {
                tlStrpOrphanEntry.Visible = false;
                mnuOrphanEntry.Visible = false;
                mnuDeducteeEntriesWithoutChallan.Visible = false;
                tlStrpDeducteeEntriesWithoutChallanReports.Visible = false;
            }


            // Only SQL Server has a branch here. For other database types these items keep
            // whatever visibility they already had, including values set by an earlier activation.
            if (j.J_pDatabaseType == J_DatabaseType.SqlServer)
            {
                mnuSetAutoBackup.Visible = false;
                toolStripSeparator26.Visible = false;
                mnuUTRestore.Visible = false;

                mnuPANEmpSrlMismatch.Visible = true;
            }


            // These five editions gain emailing, Excel export, Form 3CD, employee grouping and TDS
            // rates. No else branch hides them for other editions.
            if (TG.T_pEditionType == TDS.e05_CorporateEdition
                || TG.T_pEditionType == TDS.e22_SAPEdition
                || TG.T_pEditionType == TDS.e06_AccountingEdition
                || TG.T_pEditionType == TDS.e18_AccountingSAPEdition
                || TG.T_pEditionType == TDS.e14_PowerUserEdition
                )
            {
                sepEmailing.Visible = true;
                mnuEmailing.Visible = true;
                mnuExportDataToExcel.Visible = true;
                mnuForm3CDTDSSection.Visible = true;
                mnuTagEmployeesToGroup.Visible = true;
                toolStripSeparator27.Visible = true;
                mnuTDSRates.Visible = true;
            }

            // Reset on every activation and shown again only if all four conditions below hold.
            // These are: package FA year below 27, not a trial, not a client machine (role 2), and
            // the highest ASST_ID is 21.
            mnuUpgradeNewFAYear.Visible = false;
            mnuUpgradeNewFAYear.Text = "";

            if (TG.T_pPackageFAYear < 27)
            {
                if (TG.T_pVersionType != TG.TYPE_TRIAL)
                {
                    if (TG.T_ClientServerMachine != 2)
                    {
                        // The scalar is compared as trimmed text. A newest ASST_ID of 21 shows the
                        // upgrade item, while 22 or 20 keeps it hidden.
                        if (dmlService.J_ExecSqlReturnScalar("SELECT TOP 1 ASST_ID FROM MST_ASSESSMENT ORDER BY ASST_ID DESC").ToString().Trim() == "21")
                        {
                            mnuUpgradeNewFAYear.Visible = true;
                        }
                        else
                        {
                            mnuUpgradeNewFAYear.Visible = false;
                        }
                    }
                }                
            }


            // Multi-user packages in these six editions get the access-management menus. In any
            // other edition those three menus are hidden.
            if (TG.T_PackageType == TDS.p02_MultiUser)
            {
                if (TG.T_pEditionType == TDS.e05_CorporateEdition
                    || TG.T_pEditionType == TDS.e06_AccountingEdition
                    || TG.T_pEditionType == TDS.e22_SAPEdition
                    || TG.T_pEditionType == TDS.e18_AccountingSAPEdition
                    || TG.T_pEditionType == TDS.e14_PowerUserEdition
                    || TG.T_pEditionType == TDS.e01_StandardEdition
                    )
                {
                    // Client Access Management menu is available only if the ignore flag is off
                    if (!TG.T_IGNORE_MENU_MANAGEMENT_FLAG)
                        mnuClientAccessManagement.Visible = true;

                    mnuCompanyAccessManagement.Visible = true;
                    mnuMultiUserManagement.Visible = true;


                    // u might have logged in as third party.  the below code disables most of the menus so that u(admin) can't access the menus.
                    if (TG.T_ClientServerMachine == 2
                        && TG.T_IGNORE_MENU_MANAGEMENT_FLAG)
                    {
                        DataSet dsExistingMenus = new DataSet();
                        ToolStripMenuItem objClicked = new ToolStripMenuItem();
                        // Selects active child menus that are absent from TRN_USER_MENU_ACCESS for
                        // this machine's SETUP_ID. The machine id is spliced directly into the SQL
                        // text.
                        strSQL = "SELECT  MST_MENU_CHILD.CHILD_INNER_SUB_MENU_NAME,\r\n                                           MST_MENU_CHILD.CHILD_SUB_MENU_NAME,\r\n                                           MST_MENU_CHILD.CHILD_MENU_NAME\r\n                                   FROM    MST_MENU_CHILD\r\n                                   WHERE   MST_MENU_CHILD.CHILD_MENU_ID NOT IN\r\n                                          (SELECT  MST_MENU_CHILD.CHILD_MENU_ID\r\n                                           FROM  MST_MENU_CHILD\r\n                                           LEFT JOIN TRN_USER_MENU_ACCESS\r\n                                             ON MST_MENU_CHILD.CHILD_MENU_ID = TRN_USER_MENU_ACCESS.CHILD_MENU_ID\r\n                                           WHERE TRN_USER_MENU_ACCESS.SETUP_ID  = " + TG.T_MACHINE_ID + " ) \r\n                                   AND     MST_MENU_CHILD.INACTIVE_FLAG = 0  \r\n                                   ORDER BY MST_MENU_CHILD.CHILD_MENU_NAME ";
                        dsExistingMenus = dmlService.J_ExecSqlReturnDataSet(strSQL);

                        DataTable dtTemp = new DataTable();
                        dtTemp.Columns.Add("CHILD_MENU_NAME", typeof(string));

                        // An empty result leaves dsUserAccessMenu as it was and skips the disable
                        // pass.
                        if (dsExistingMenus.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow dr in dsExistingMenus.Tables[0].Rows)
                            {
                                DataRow dataRow = dtTemp.NewRow();

                                // Each row is reduced to its most specific name: the inner
                                // sub-menu name if non-empty, else the sub-menu name, else the
                                // menu name. For example, an empty inner name with sub-menu
                                // "Reports" yields "Reports".
                                if (string.IsNullOrEmpty(dr["CHILD_INNER_SUB_MENU_NAME"].ToString()))
                                {
                                    if (string.IsNullOrEmpty(dr["CHILD_SUB_MENU_NAME"].ToString()))
                                    {
                                        dataRow["CHILD_MENU_NAME"] = dr["CHILD_MENU_NAME"].ToString();
                                        dtTemp.Rows.Add(dataRow);
                                    }
                                    else
                                    {
                                        dataRow["CHILD_MENU_NAME"] = dr["CHILD_SUB_MENU_NAME"].ToString();
                                        dtTemp.Rows.Add(dataRow);
                                    }
                                }
                                else
                                {
                                    dataRow["CHILD_MENU_NAME"] = dr["CHILD_INNER_SUB_MENU_NAME"].ToString();
                                    dtTemp.Rows.Add(dataRow);
                                }
                            }

                            // Replaced just before the disable pass, so during
                            // EnableMenuItems(false) it holds the names of the denied menus.
                            dsUserAccessMenu = new DataSet();
                            dsUserAccessMenu.Tables.Add(dtTemp);
                        }

                        if (dsExistingMenus.Tables[0].Rows.Count > 0)
                        {
                            List<ToolStripMenuItem> lstDisabled = EnableMenuItems(this.menuStrip, false);
                        }

                        // This query has no INACTIVE_FLAG filter, unlike the denied-menu query
                        // above. Inactive menus with access rows are therefore included.
                        strSQL = "SELECT  MST_MENU_CHILD.CHILD_INNER_SUB_MENU_NAME,\r\n                                       MST_MENU_CHILD.CHILD_SUB_MENU_NAME,\r\n                                       MST_MENU_CHILD.CHILD_MENU_NAME\r\n                               FROM    MST_MENU_CHILD\r\n                               WHERE   MST_MENU_CHILD.CHILD_MENU_ID IN\r\n                                       (SELECT  MST_MENU_CHILD.CHILD_MENU_ID\r\n                                        FROM  MST_MENU_CHILD\r\n                                        LEFT JOIN TRN_USER_MENU_ACCESS\r\n                                           ON MST_MENU_CHILD.CHILD_MENU_ID = TRN_USER_MENU_ACCESS.CHILD_MENU_ID\r\n                                        WHERE TRN_USER_MENU_ACCESS.SETUP_ID  = " + TG.T_MACHINE_ID + " )  ORDER BY MST_MENU_CHILD.CHILD_MENU_NAME ";
                        DataSet dsExistMenus = new DataSet();
                        dsExistMenus = dmlService.J_ExecSqlReturnDataSet(strSQL);

                        DataTable dtMenu = new DataTable();
                        dtMenu.Columns.Add("CHILD_MENU_NAME", typeof(string));

                        if (dsExistMenus.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow dr in dsExistMenus.Tables[0].Rows)
                            {
                                DataRow dataRow = dtMenu.NewRow();

                                if (string.IsNullOrEmpty(dr["CHILD_INNER_SUB_MENU_NAME"].ToString()))
                                {
                                    if (string.IsNullOrEmpty(dr["CHILD_SUB_MENU_NAME"].ToString()))
                                    {
                                        dataRow["CHILD_MENU_NAME"] = dr["CHILD_MENU_NAME"].ToString();
                                        dtMenu.Rows.Add(dataRow);
                                    }
                                    else
                                    {
                                        dataRow["CHILD_MENU_NAME"] = dr["CHILD_SUB_MENU_NAME"].ToString();
                                        dtMenu.Rows.Add(dataRow);
                                    }
                                }
                                else
                                {
                                    dataRow["CHILD_MENU_NAME"] = dr["CHILD_INNER_SUB_MENU_NAME"].ToString();
                                    dtMenu.Rows.Add(dataRow);
                                }
                            }

                            // Replaced again before the enable pass, so during
                            // EnableMenuItems(true) it holds the allowed names.
                            dsUserAccessMenu = new DataSet();
                            dsUserAccessMenu.Tables.Add(dtMenu);
                        }

                        if (dsExistMenus.Tables[0].Rows.Count > 0)
                        {
                            List<ToolStripMenuItem> lstEnabled = EnableMenuItems(this.menuStrip, true);
                        }
                        // u might have logged in as third party.  the below code disables most of the menus so that u(admin) can't access the menus.
                        mnuClientAccessManagement.Visible = false;
                        mnuCompanyAccessManagement.Visible = false;
                        mnuMultiUserManagement.Visible = false;
                    }
                }
                else
                {
                    // Multi-user packages in editions outside the list lose the management menus.
                    mnuClientAccessManagement.Visible = false;
                    mnuCompanyAccessManagement.Visible = false;
                    mnuMultiUserManagement.Visible = false;
                }
            }

            // Visibility by machine role: 2 hides the administrative and maintenance items, 1
            // shows them, and any other value leaves them untouched. This runs after the edition
            // block above and can override it.
            if (TG.T_PackageType == TDS.p02_MultiUser)
            {
                if (TG.T_ClientServerMachine == 2)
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

                    // For menu item upgrade to multi users if Client logs for STD Ver. -- this is not needed for a Cloud User

                    mnuClientManagementStd.Visible = false;

                    mnuUTBackup.Visible = false;
                }
                else if (TG.T_ClientServerMachine == 1)
                {
                    mnuTasks.Visible = true;
                    mnuCompressDBSize.Visible = true;
                    mnuClientManagement.Visible = true;
                    mnuMultiUserManagement.Visible = true;
                    // The ignore flag gates client access management here as well as above.
                    if (!TG.T_IGNORE_MENU_MANAGEMENT_FLAG) mnuClientAccessManagement.Visible = true;
                    USep30.Visible = true;
                    toolStripSeparator25.Visible = true;
                    mnuDeleteReturn.Visible = true;
                    mnuUnlockAllReturns.Visible = true;
                    mnuBuildIndex.Visible = true;
                    mnuCompanyAccessManagement.Visible = true;

                    // Only the Standard edition on the server machine sees the Standard-edition
                    // client management item.
                    if (TG.T_pEditionType == TDS.e01_StandardEdition) mnuClientManagementStd.Visible = true;
                    else mnuClientManagementStd.Visible = false;
                }

                // Business edition loses Excel import whatever the machine role.
                if (TG.T_pEditionType == TDS.e09_BusinessEdition)
                {
                    mnuImportFromExcelMenu.Visible = false;
                }

            }
            else if (TG.T_PackageType == TDS.p01_SingleUser)
            {
                // Single-user packages from FA year 16 onward offer the upgrade to multi-user.
                if (TG.T_pPackageFAYear >= 16)
                {
                    mnuUpgradeToMU.Visible = true;
                    mnuTlStrpMU.Visible = true;
                }

                mnuCompressDBSize.Visible = true;   // Compress is available even for Single-User users
                
                // A trial keeps the upgrade item visible but disabled.
                if (TG.T_pVersionType == TDS.TYPE_TRIAL) mnuUpgradeToMU.Enabled = false;
            }


            if (TG.T_pVersionType == 0)
            {
                string iBlog_email_flag = cmnService.J_GetRegistryKeyValue(TG.T_pCompanyName + "\\" + TG.GetRegistryFolder(), TDSMAN.Classes.T_RegistrationInfo.Blog_email_flag.ToString());
                if (iBlog_email_flag == "Yes")
                {
                }

            }

            // Placed after the package blocks, so a Standard-edition multi-user server still ends
            // with multi-user management hidden.
            if (TG.T_pEditionType == TDS.e01_StandardEdition)
                mnuMultiUserManagement.Visible = false;

            // Allow all users to verify the 197 Bulk return
            mnuValidate197BulkVerification.Visible = true;

            // Client machines (role 2) cannot unregister the installation.
            if (TG.T_ClientServerMachine == 2)
            {
                tlStrpUnregisterTDSMAN.Visible = false;
                mnuUnregisterTDSMAN.Visible = false;
            }

            // No else branch, so this item is only ever shown here, never hidden.
            if (TG.T_ENABLE_PASSWORD_ITPORTALS_MODULE)
            {
                mnuTraceseFilingLoginDetails.Visible = true;
            }
        }

        
        #endregion

       

        #region menu events
        private void stbMessage_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The status-bar tooltip shows the database path only for MS Access databases. Other
            // database types set no tooltip.
            if (j.J_pDatabaseType == J_DatabaseType.MsAccess)
            {
                if (j.J_pApplicationType == J_ApplicationType.StandAlone_SingleMachine)
                {
                    // A single machine shows folder\file, for example Data\TDS.mdb.
                    ToolTipCustom.SetToolTip(stbMessage, j.J_pDatabaseName + "\\" + j.J_pMsAccessDatabaseName);
                }
                else if (j.J_pApplicationType == J_ApplicationType.StandAlone_Network)
                {
                    // On a network install the path is shown only on the server itself, matched by
                    // case-insensitive trimmed machine name. The literal "\\\\" puts two
                    // backslashes after the server name.
                    if (Environment.MachineName.Trim().ToUpper() == j.J_pServerName.Trim().ToUpper()) ToolTipCustom.SetToolTip(stbMessage, j.J_pServerName + "\\\\" + j.J_pDatabaseName + "\\" + j.J_pMsAccessDatabaseName);
                }
            }
        }
        private void tmrWait_Tick(object sender, System.EventArgs e)
        {
            tmrWait.Enabled = false;
            if (tmrWait.Enabled)
            {
                if (stbMessage.Items[0].Text != "")
                {
                    tmrWait.Interval = 10000;
                    cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "");
                }

                // The date-time panel shows server date and time. An empty server date is treated
                // as a failed connection.
                cmnService.J_PanelMessage(J_PanelIndex.e07_DateTime, dmlService.J_ReturnServerDate() + " " + dmlService.J_ReturnServerTime());
                if (dmlService.J_ReturnServerDate() == "") cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "Connection Failed .......");
            }
        }
        private void tmrPopup_Tick(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                TG.T_pShowPopup = false;
            }
        }

        /// <summary>
        /// Runs on the worker thread. It touches only TG statics, the registry and instance fields,
        /// and the completion handler turns these into UI actions.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Cleared first so that no connectivity, a server check that fails, or an
                // exception all end with no update popup.
                TG.T_pShowPopup = false;

                if (TdsMan.T_CheckInternetConnectivty())
                {
                    System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(
                        System.IO.Path.Combine(Application.StartupPath, j.J_pProjectName + ".exe")
                    );

                    // The local version is major.minor of the running executable, for example file
                    // version 9.5 gives "9.5". It is compared numerically with the service's
                    // latest version below.
                    string tdsman = fvi.FileMajorPart + "." + fvi.FileMinorPart;
                    string financial_year = TdsMan.T_GetFinancialYear(TG.T_pPackageFAYear);
                    int intIsDebitNote = 0;
                    int intIsDeactivated = 0;

                    if (TdsMan.T_CheckServerTDSMAN())
                    {
                        string strSerialNo = string.Empty;

                        // Trial and bulk installs identify themselves by the activation code in
                        // the "(Trial)" registry folder. Licensed installs use the serial number
                        // from the main folder.
                        if (TG.T_pVersionType == TDS.TYPE_TRIAL || TG.T_pVersionType == TDS.TYPE_BULK)
                        {
                            string registryFolder = TdsMan.GetRegistryFolder() + "(Trial)";
                            strSerialNo = cmnService.J_GetRegistryKeyValue(TG.T_pCompanyName + "\\" + registryFolder, TDSMAN.Classes.T_RegistrationInfo.Activ_Code.ToString());
                        }
                        else
                        {
                            strSerialNo = cmnService.J_GetRegistryKeyValue(TG.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder(), TDSMAN.Classes.T_RegistrationInfo.Serial_No.ToString());                            
                        }

                        // Save Customer Details
                        Registration.Save_Licensed_User_System_Details(strSerialNo, TG.T_pVersionType, Environment.OSVersion.Version.ToString() + " " + Environment.OSVersion.ServicePack.ToString(), TG.GetDotNetVersion());

                        // One service call returns the latest version and fills the debit-note,
                        // deactivation, notification, block and mismatch values.
                        double dblGetVersion = Registration.Get_LatestUpdates_New(TG.T_pVersionType, financial_year, TG.T_pEditionType, strSerialNo, out intIsDebitNote, out intIsDeactivated, out intShowPopupNotification, out intBlockSoftware, out intMismatchSerialNo);


                        // Trial installs and client machines skip the mismatch check, so the close
                        // flag keeps its previous value, initially false.
                        if (TG.T_pVersionType != TDS.TYPE_TRIAL && TG.T_ClientServerMachine != 2)
                        {
                            if (intMismatchSerialNo == 0)
                            {
                                blCloseApplicationMismatchSerialNo = true;
                            }
                            else blCloseApplicationMismatchSerialNo = false;
                        }

                        // The update popup needs all of: notification flag 0, not a debit note,
                        // not deactivated, and a lower local version. For example, local 9.5
                        // against a latest 9.6 shows it; 9.6 against 9.6 does not.
                        if (intShowPopupNotification == 0)
                        {
                            if (intIsDebitNote != 1 && intIsDeactivated != 1)
                            {
                                if (Convert.ToDouble(tdsman) < dblGetVersion)
                                {
                                    TG.T_pShowPopup = true;
                                    TG.T_pShowBuyNow = false;
                                }
                            }
                        }

                        if (intBlockSoftware == 1)
                        {
                            // Opening with a read-write permission check only tests that the key
                            // exists. It is closed at once and the subtree under the company key
                            // is then deleted.
                            RegistryKey rk = Registry.CurrentUser.OpenSubKey(TG.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder(), RegistryKeyPermissionCheck.ReadWriteSubTree);

                            if (rk != null)
                            {
                                rk.Close();
                                rk = Registry.CurrentUser.OpenSubKey(TG.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder());

                                if (rk != null)
                                {
                                    Registry.CurrentUser.DeleteSubKeyTree(TG.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder());
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the service calls or registry work suppresses the popup but
                // leaves the mismatch flag as set before the exception.
                TG.T_pShowPopup = false;
            }
        }

        /// <summary>
        /// Runs on the UI thread after bgWorker_DoWork. A serial mismatch takes precedence over the
        /// update popup.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender,
                                              RunWorkerCompletedEventArgs e)
        {
            if (blCloseApplicationMismatchSerialNo)
            {
                // The data service is disposed before the error message and the form closes.
                dmlService.Dispose();
                cmnService.J_UserMessage("There is an inconsistency error !!!\nContact Customer Care : +91-00-5550 0100/5550 0101/5550000102",
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Error);
                this.Close();
                base.Dispose();
            }
            else if (TG.T_pShowPopup)
            {
                SysPopup popup = new SysPopup();
                popup.Show();
            }
        }

        private void bgCommercialPopupWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Cleared first, so any skipped step or exception means no commercial popup.
                TG.T_ShowCommercialPopup = false;
                if (TdsMan.T_CheckInternetConnectivty())
                {
                    if (TdsMan.T_CheckServerTDSMAN())
                    {
                        string strTitle = "";
                        string strMessage = "";
                        string strHyperlink = "";
                        long blockPopupId = 0;
                        string serialNo = "";

                        string registryFolder = TdsMan.GetRegistryFolder() + "(Trial)";
                        
                        // Only TYPE_TRIAL reads the activation code here. Bulk installs use the
                        // serial number, unlike bgWorker_DoWork, which treats bulk like trial.
                        if (TG.T_pVersionType == TG.TYPE_TRIAL) serialNo = cmnService.J_GetRegistryKeyValue(TG.T_pCompanyName + "\\" + registryFolder, TDSMAN.Classes.T_RegistrationInfo.Activ_Code.ToString());
                        else serialNo = cmnService.J_GetRegistryKeyValue(TG.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder(), TDSMAN.Classes.T_RegistrationInfo.Serial_No.ToString());

                        // On success the title, text, link and id go into TG statics, because
                        // SysCommercialPopup is constructed without arguments. T_pShowBuyNow is
                        // cleared so the buy-now dialog is not shown as well.
                        if (Registration.GetMessages(TG.T_pVersionType, serialNo, TG.T_pPackageFAYear.ToString(), TG.T_pEditionType, out strTitle, out strMessage, out strHyperlink, out blockPopupId))
                        {
                            TG.T_ShowCommercialPopup = true;
                            TG.T_ShowCommercialPopupTitle = strTitle;
                            TG.T_ShowCommercialPopupDesc = strMessage;
                            TG.T_ShowCommercialPopupLink = strHyperlink;
                            TG.T_ShowCommercialPopupID = blockPopupId;
                            TG.T_pShowBuyNow = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TG.T_ShowCommercialPopup = false;
            }
        }

        private void bgCommercialPopupWorker_RunWorkerCompleted(object sender,
                                              RunWorkerCompletedEventArgs e)
        {
            if (TG.T_ShowCommercialPopup)
            {
                // A message whose id matches BLOCK_POPUP_ID in MST_SETUP is skipped. The values
                // are compared as strings, so a stored 15 blocks message 15.
                if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT BLOCK_POPUP_ID FROM MST_SETUP")) == Convert.ToString(TG.T_ShowCommercialPopupID)) return;

                SysCommercialPopup popup = new SysCommercialPopup();
                popup.Show();
            }
        }

        private void bgBuyNow_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The five-second sleep on the worker thread delays bgBuyNow_RunWorkerCompleted.
                // Any worker that clears T_pShowBuyNow within that time suppresses the dialog.
                if (TG.T_pShowBuyNow) Thread.Sleep(5000);
            }
            catch (Exception ex)
            {

            }
        }

        private void bgBuyNow_RunWorkerCompleted(object sender,
                                              RunWorkerCompletedEventArgs e)
        {
            // Only trials whose buy-now flag is still set after the delay reach the dialog.
            if (TG.T_pVersionType == TDS.TYPE_TRIAL && TG.T_pShowBuyNow)
            {
                #region Buy No Code

                string date_reg_date = cmnService.J_GetRegistryKeyValue(TG.T_pCompanyName + "\\" + TdsMan.GetRegistryFolder() + "(Trial)", TDSMAN.Classes.T_RegistrationInfo.Reg_Date.ToString());
                DateTime dtRegDate;
                DateTime dtServerDate;
                TimeSpan diff;
                bool flag = false;
                
                // An invalid or missing registration date skips the age check, but the
                // trial-return check below still runs.
                if (dtService.J_IsDateValid(date_reg_date))
                {
                    dtRegDate = Convert.ToDateTime(date_reg_date);
                    dtServerDate = Convert.ToDateTime(dmlService.J_ReturnServerDate() + " " + dmlService.J_ReturnServerTime());
                    // diff.Days counts whole days only. For example, 14 days 23 hours gives 14,
                    // which does not meet a threshold of 15.
                    diff = dtServerDate - dtRegDate;

                    if (diff.Days >= TG.T_ShowPopUpForTrialAfterDays && !flag)
                    {
                        // Set before the modal dialog so the trial-return check below does not
                        // open a second one.
                        flag = true;
                        Form frm = new TDSMAN.FormPar.ParBuyNow();

                        frm.StartPosition = FormStartPosition.Manual;
                        frm.Location = new Point(276, 130);
                        frm.WindowState = FormWindowState.Normal;


                        frm.ShowDialog();
                    }
                }

                // The second route to the dialog is the registry trial-return check, taken only if
                // the age check did not already show it.
                if (TdsMan.T_GetRegistryTrialReturn())
                {
                    if (!flag)
                    {
                        Form frm = new TDSMAN.FormPar.ParBuyNow();

                        frm.StartPosition = FormStartPosition.Manual;
                        frm.Location = new Point(276, 130);
                        

                        frm.ShowDialog();
                        flag = false;
                    }
                }


                #endregion Buy No Code
            }
        }


        #endregion

        #region Purposely Commented
        /// <summary>
        /// Unlike the other master handlers, the state master opens without the CheckMdiChildren
        /// gate.
        /// </summary>
        private void mnuPState_Click(object sender, System.EventArgs e)
        {
            cmnService.J_ShowChildForm(new TDSMAN.FormPar.MstState(), this, "State Master");
        }
        /// <summary>
        /// Public, unlike the other menu handlers, so it can be called from outside this form.
        /// </summary>
        public void mnuMCompany_Click(object sender, System.EventArgs e)
        {
            // Each handler below returns without opening anything when CheckMdiChildren returns
            // false.
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new TDSMAN.FormMst.MstCompany(), this, "Company Master");
        }
        private void mnuMDeductee_Click(object sender, System.EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new TDSMAN.FormMst.MstDeductee(), this, "Deductee Master");
        }
        private void mnuMReceiptNo_Click(object sender, System.EventArgs e)
        {


            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new TDSMAN.FormMst.MstReceiptNo(), this, "Receipt No. Master");
        }
        private void mnuMEmployee_Click(object sender, System.EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new TDSMAN.FormMst.MstEmployee(), this, "Employee Master");
        }
        /// <summary>
        /// CheckCloseMdiChildren runs first. The tab caption is set before CheckMdiChildren, so it
        /// changes even if that check then aborts.
        /// </summary>
        private void mnuTForm24Q_Click(object sender, System.EventArgs e)
        {
            if (CheckCloseMdiChildren())
            {
                TG.T_pTabFormCaption = "24Q";
                if (!CheckMdiChildren()) return;

                // From package FA year 27 the 26_27 return class and the new form title are used,
                // and the 24Q branch passes J_Var.frmMain as parent. Earlier years use
                // TrnRegularReturn. Fresh instances of both classes are passed to CloseChildForm
                // before the chosen one opens.
                if (TG.T_pPackageFAYear >= 27)
                {
                    TdsMan.CloseChildForm(new TrnRegularReturn(0), this);
                    TdsMan.CloseChildForm(new TrnRegularReturn_26_27(0), this);

                    cmnService.J_ShowChildForm(new TrnRegularReturn_26_27(0), J_Var.frmMain, "Form 138 (24Q)");
                }
                else
                {
                    TdsMan.CloseChildForm(new TrnRegularReturn_26_27(0), this);
                    TdsMan.CloseChildForm(new TrnRegularReturn(0), this);

                    cmnService.J_ShowChildForm(new TrnRegularReturn(0), this, "Form 24Q");
                }

            }
        }
        /// <summary>
        /// Same flow as 24Q with caption "26Q". From FA year 27 the title is "Form 140 (26Q)", and
        /// the parent is this form in both branches.
        /// </summary>
        private void mnuTForm26Q_Click(object sender, System.EventArgs e)
        {
            if (CheckCloseMdiChildren())
            {
                TG.T_pTabFormCaption = "26Q";
                if (!CheckMdiChildren()) return;


                if (TG.T_pPackageFAYear >= 27)
                {
                    TdsMan.CloseChildForm(new TrnRegularReturn(0), this);
                    TdsMan.CloseChildForm(new TrnRegularReturn_26_27(0), this);

                    cmnService.J_ShowChildForm(new TrnRegularReturn_26_27(0), this, "Form 140 (26Q)");
                }
                else
                {
                    TdsMan.CloseChildForm(new TrnRegularReturn_26_27(0), this);
                    TdsMan.CloseChildForm(new TrnRegularReturn(0), this);

                    cmnService.J_ShowChildForm(new TrnRegularReturn(0), this, "Form 26Q");
                }


            }
        }
        /// <summary>
        /// Same flow with caption "27Q" and title "Form 144 (27Q)" from FA year 27.
        /// </summary>
        private void mnuTForm27Q_Click(object sender, System.EventArgs e)
        {
            if (CheckCloseMdiChildren())
            {
                TG.T_pTabFormCaption = "27Q";
                if (!CheckMdiChildren()) return;


                if (TG.T_pPackageFAYear >= 27)
                {
                    TdsMan.CloseChildForm(new TrnRegularReturn(0), this);
                    TdsMan.CloseChildForm(new TrnRegularReturn_26_27(0), this);

                    cmnService.J_ShowChildForm(new TrnRegularReturn_26_27(0), this, "Form 144 (27Q)");
                }
                else
                {
                    TdsMan.CloseChildForm(new TrnRegularReturn_26_27(0), this);
                    TdsMan.CloseChildForm(new TrnRegularReturn(0), this);

                    cmnService.J_ShowChildForm(new TrnRegularReturn(0), this, "Form 27Q");
                }


            }
        }
        /// <summary>
        /// Same flow with caption "27EQ" and title "Form 143 (27EQ)" from FA year 27.
        /// </summary>
        private void mnuTForm27EQ_Click(object sender, System.EventArgs e)
        {
            if (CheckCloseMdiChildren())
            {
                TG.T_pTabFormCaption = "27EQ";
                if (!CheckMdiChildren()) return;


                if (TG.T_pPackageFAYear >= 27)
                {
                    TdsMan.CloseChildForm(new TrnRegularReturn(0), this);
                    TdsMan.CloseChildForm(new TrnRegularReturn_26_27(0), this);

                    cmnService.J_ShowChildForm(new TrnRegularReturn_26_27(0), this, "Form 143 (27EQ)");
                }
                else
                {
                    TdsMan.CloseChildForm(new TrnRegularReturn_26_27(0), this);
                    TdsMan.CloseChildForm(new TrnRegularReturn(0), this);

                    cmnService.J_ShowChildForm(new TrnRegularReturn(0), this, "Form 27EQ");
                }


            }
        }
        private void mnuImportDataforCorrection_Click(object sender, System.EventArgs e)
        {
            if (!CheckMdiChildren()) return;


            // The basic-info id is reset to 0 before locking. If LockBasicInfoEntry refuses the
            // lock, the import form does not open.
            TG.T_pBasicInfoId = 0;
            if (!TdsMan.LockBasicInfoEntry("Import Data for Correction", true)) return;

            cmnService.J_ShowChildForm(new TrnTDSFile_BulkImport(), this, "Import Data");
        }
        private void mnuCorrTransactions_Click(object sender, System.EventArgs e)
        {
            if (!CheckMdiChildren()) return;

            // Only the correction class for the other FA-year range is passed to CloseChildForm
            // before the matching class opens.
            if (TG.T_pPackageFAYear >= 27)
            {
                TdsMan.CloseChildForm(new Trn26QCorrectionReturn(), this);
                cmnService.J_ShowChildForm(new Trn26QCorrectionReturn_2627(), this, "Make Corrections");
            }
            else
            {
                TdsMan.CloseChildForm(new Trn26QCorrectionReturn_2627(), this);
                cmnService.J_ShowChildForm(new Trn26QCorrectionReturn(), this, "Make Corrections");
            }

        }
        private void mnuTForm26Q_TEST_Click(object sender, EventArgs e)
        {
        }
        private void mnuCorrectionReceiptNoMaster_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) return;
            cmnService.J_ShowChildForm(new TDSMAN.FormMst.MstCorrReceiptNo(), this, "Correction Receipt No.");
        }
        /// <summary>
        /// Sets caption "26Q" and always opens TrnRegularReturn whatever the FA year, without the
        /// CheckCloseMdiChildren step used by mnuTForm26Q_Click.
        /// </summary>
        private void mnuTForm26QNew_Click(object sender, EventArgs e)
        {
            TG.T_pTabFormCaption = "26Q";
            if (!CheckMdiChildren()) return;
            TdsMan.CloseChildForm(new TrnRegularReturn(0), this);


            cmnService.J_ShowChildForm(new TrnRegularReturn(0), this, "Form 26Q");
        }

        #endregion
    }
}
