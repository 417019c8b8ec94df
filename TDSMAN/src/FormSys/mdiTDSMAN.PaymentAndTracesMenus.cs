/*
 * Handles clicks and Ctrl shortcuts for the main MDI window's menu items. Most handlers first call
 * CheckMdiChildren and stop when it returns false, then create a new form and pass it with a
 * caption to J_ShowChildForm or J_ShowChildReportForm. A few open modal dialogs centred on screen
 * instead. The three challan handlers check connectivity and ask for consent, then start a
 * Selenium driver that matches the default browser, open the payment page and call a script on it
 * with the challan number. T_pPackageFAYear and a static extraction flag choose between
 * alternative form types, and the KeyDown handler reuses the click handlers through PerformClick.
 */
#pragma warning disable IDE1006
#pragma warning disable IDE0180
#pragma warning disable IDE0054
#pragma warning disable IDE0090
#pragma warning disable IDE0028
#pragma warning disable IDE0068
#pragma warning disable IDE0059
#pragma warning disable IDE0060
#pragma warning disable IDE1006
#pragma warning disable IDE0007
#pragma warning disable IDE0071
#pragma warning disable IDE0011
#pragma warning disable IDE0090
#pragma warning disable IDE0059
#pragma warning disable IDE0059
#pragma warning disable IDE0060

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TDSMAN.Classes;
using TDSMAN.FormMst;
using TDSMAN.FormTrn;
using TDSMAN.FormEmail;
using TDSMAN.FormPar;
using TDSMAN.FormWeb;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using System.Net.Http;
using TDSMAN.FormSys;
using cmnService = TDSMAN.Classes.J_CommonService;
using TdsMan = TDSMAN.Classes.TDSMAN;
using Keys = System.Windows.Forms.Keys;

namespace TDSMAN.FormSys
{
    public partial class mdiTDSMAN : Form
    {
        /// <summary>
        /// Adds one extended style bit to the parameters the base form returns; Windows reads these
        /// only when the window handle is created, so changing the value has no effect on a window
        /// that already exists.
        /// </summary>
        protected override CreateParams CreateParams { get { CreateParams cp = base.CreateParams; cp.ExStyle |= 0x02000000; return cp; } }
        private void mnuPayChallanNoITNS282_Click(object sender, EventArgs e)
        {
            // Connectivity is tested before anything else; when it fails the user sees only a
            // message, and no browser or driver is started.
            if (TdsMan.T_CheckInternetConnectivty() == false)
            { cmnService.J_UserMessage("Internet connectivity not found"); }
            else
            {
                // Only the No answer returns; with a Yes/No box the other possible result is Yes,
                // which continues to the browser launch.
                if (cmnService.J_UserMessage("This will take you to a webpage outside TDSMAN, for any query regarding the contents of the linked page,\n please contact the concerned website.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) { return; }

                // The OS text picks which lookup reads the default browser: exactly "XP" uses the
                // XP variant, and any other value uses the general one.
                string os = this.TdsMan.GetOSVersion();
                string browser = "";
                if (os == "XP")
                {
                    browser = this.TdsMan.GetSystemDefaultBrowserXP();
                }
                else
                {
                    browser = this.TdsMan.GetSystemDefaultBrowser();
                }

                // The driver stays null only on the unsupported-browser path, which returns before
                // it is used, so every later line sees a started driver.
                IWebDriver driver = null;

                // The checks use case-sensitive Contains and run in this order, so the browser
                // text must hold "chrome" in lower case, "IE" or "iexplore.exe", or "MSEdge"
                // exactly, and the first match wins; the text must also be non-null because
                // Contains is called on it directly.
                if (browser.Contains("chrome"))
                {
                    // No path is passed, so the driver executable is found by Selenium's default
                    // lookup, unlike the Edge branch, which names a folder and file; hiding the
                    // command window keeps the driver's console from appearing.
                    var service = OpenQA.Selenium.Chrome.ChromeDriverService.CreateDefaultService();
                    service.HideCommandPromptWindow = true;

                    ChromeOptions options = new ChromeOptions();
                    // Options stay at their defaults, so Chrome starts with none of the arguments
                    // set for Edge below.
                    driver = new OpenQA.Selenium.Chrome.ChromeDriver(service, options);
                }
                else if (browser.Contains("IE") || browser.Contains("iexplore.exe"))
                {
                    var service = OpenQA.Selenium.IE.InternetExplorerDriverService.CreateDefaultService();
                    service.HideCommandPromptWindow = true;

                    OpenQA.Selenium.IE.InternetExplorerOptions options = new OpenQA.Selenium.IE.InternetExplorerOptions();
                    driver = new OpenQA.Selenium.IE.InternetExplorerDriver(service, options);
                }
                else if (browser.Contains("MSEdge"))
                {
                    // Combining a single path yields that path unchanged, so msedgedriver.exe must
                    // sit in the application's startup folder.
                    string driverPath = System.IO.Path.Combine(new string[] { Application.StartupPath, });
                    var service = OpenQA.Selenium.Edge.EdgeDriverService.CreateDefaultService(driverPath, @"msedgedriver.exe");
                    service.HideCommandPromptWindow = true;

                    var options = new OpenQA.Selenium.Edge.EdgeOptions();
                    // These switches are command-line arguments handed to the Edge process at
                    // launch; they cannot be changed once the driver is created.
                    options.AddArgument("--start-maximized");
                    options.AddArgument("--disable-web-security");
                    options.AddArgument("--no-proxy-server");
                    options.AddArgument("--no-sandbox");
                    options.AddArgument("--disable-blink-features=AutomationControlled");

                    // A new GUID-named folder under the temp path is made on each click and passed
                    // as the profile directory, so each launch gets an empty profile of its own
                    // and two launches never share one.
                    string TempUserDataDir = System.IO.Path.Combine(Path.GetTempPath(), "TDS_" + Guid.NewGuid().ToString());
                    Directory.CreateDirectory(TempUserDataDir);
                    options.AddArgument("--user-data-dir=" + TempUserDataDir);

                    driver = new OpenQA.Selenium.Edge.EdgeDriver(service, options);
                }
                else
                {
                    // Any other browser text ends here with instructions; no driver has been
                    // created, so nothing needs closing.
                    cmnService.J_UserMessage("Please make your default browser to 'Chrome'/'Edge'/'Internet Explorer'.\nGo to Control Panel > Programs > Default Programs > Set your default programs > Choose as per choice and Set the program as default");
                    return;
                }

                // GoToUrl returns after the page load that Selenium waits for, which lets the next
                // call reach functions the page defines.
                driver.Navigate().GoToUrl("https://onlineservices.tin.egov-nsdl.com/etaxnew/tdsnontds.jsp");

                // The cast works for the Chrome, IE and Edge drivers alike, since each implements
                // IJavaScriptExecutor.
                IJavaScriptExecutor js = (IJavaScriptExecutor)driver;
                // Calls the page's own sendRequest function with the challan number as a string;
                // if the page does not define it, ExecuteScript throws. The driver is never quit
                // here, so the browser window stays open for the user after the handler returns.
                js.ExecuteScript("sendRequest('282')");
            }
        }

        /// <summary>
        /// Same flow as the 282 handler, step for step; only the argument passed to sendRequest
        /// differs, so any change to browser detection or driver setup has to be repeated in all
        /// three challan handlers.
        /// </summary>
        private void mnuPayChallanNoITNS283_Click(object sender, EventArgs e)
        {
            if (TdsMan.T_CheckInternetConnectivty() == false)
            { cmnService.J_UserMessage("Internet connectivity not found"); }
            else
            {
                if (cmnService.J_UserMessage("This will take you to a webpage outside TDSMAN, for any query regarding the contents of the linked page,\n please contact the concerned website.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) { return; }

                string os = this.TdsMan.GetOSVersion();
                string browser = "";
                if (os == "XP")
                {
                    browser = this.TdsMan.GetSystemDefaultBrowserXP();
                }
                else
                {
                    browser = this.TdsMan.GetSystemDefaultBrowser();
                }

                IWebDriver driver = null;

                if (browser.Contains("chrome"))
                {
                    var service = OpenQA.Selenium.Chrome.ChromeDriverService.CreateDefaultService();
                    service.HideCommandPromptWindow = true;

                    ChromeOptions options = new ChromeOptions();
                    driver = new OpenQA.Selenium.Chrome.ChromeDriver(service, options);
                }
                else if (browser.Contains("IE") || browser.Contains("iexplore.exe"))
                {
                    var service = OpenQA.Selenium.IE.InternetExplorerDriverService.CreateDefaultService();
                    service.HideCommandPromptWindow = true;

                    OpenQA.Selenium.IE.InternetExplorerOptions options = new OpenQA.Selenium.IE.InternetExplorerOptions();
                    driver = new OpenQA.Selenium.IE.InternetExplorerDriver(service, options);
                }
                else if (browser.Contains("MSEdge"))
                {
                    string driverPath = System.IO.Path.Combine(new string[] { Application.StartupPath, });
                    var service = OpenQA.Selenium.Edge.EdgeDriverService.CreateDefaultService(driverPath, @"msedgedriver.exe");
                    service.HideCommandPromptWindow = true;

                    var options = new OpenQA.Selenium.Edge.EdgeOptions();
                    options.AddArgument("--start-maximized");
                    options.AddArgument("--disable-web-security");
                    options.AddArgument("--no-proxy-server");
                    options.AddArgument("--no-sandbox");
                    options.AddArgument("--disable-blink-features=AutomationControlled");

                    string TempUserDataDir = System.IO.Path.Combine(Path.GetTempPath(), "TDS_" + Guid.NewGuid().ToString());
                    Directory.CreateDirectory(TempUserDataDir);
                    options.AddArgument("--user-data-dir=" + TempUserDataDir);

                    driver = new OpenQA.Selenium.Edge.EdgeDriver(service, options);
                }
                else
                {
                    cmnService.J_UserMessage("Please make your default browser to 'Chrome'/'Edge'/'Internet Explorer'.\nGo to Control Panel > Programs > Default Programs > Set your default programs > Choose as per choice and Set the program as default");
                    return;
                }

                driver.Navigate().GoToUrl("https://onlineservices.tin.egov-nsdl.com/etaxnew/tdsnontds.jsp");

                IJavaScriptExecutor js = (IJavaScriptExecutor)driver;
                // '283' is the only value that distinguishes this handler from the 280 and 282
                // ones.
                js.ExecuteScript("sendRequest('283')");
            }
        }

        /// <summary>
        /// Opens the ITNS 280 challan payment page: the ITNS 282 and 283 handlers with '280' sent to the page.
        /// </summary>
        private void mnuPayChallanNoITNS280_Click(object sender, EventArgs e)
        {
            if (TdsMan.T_CheckInternetConnectivty() == false)
            { cmnService.J_UserMessage("Internet connectivity not found"); }
            else
            {
                if (cmnService.J_UserMessage("This will take you to a webpage outside TDSMAN, for any query regarding the contents of the linked page,\n please contact the concerned website.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) { return; }

                string os = this.TdsMan.GetOSVersion();
                string browser = "";
                if (os == "XP")
                {
                    browser = this.TdsMan.GetSystemDefaultBrowserXP();
                }
                else
                {
                    browser = this.TdsMan.GetSystemDefaultBrowser();
                }

                // Each click starts a fresh driver and browser window; nothing is kept between
                // clicks, so repeated clicks open repeated windows.
                IWebDriver driver = null;

                if (browser.Contains("chrome"))
                {
                    var service = OpenQA.Selenium.Chrome.ChromeDriverService.CreateDefaultService();
                    service.HideCommandPromptWindow = true;

                    ChromeOptions options = new ChromeOptions();
                    driver = new OpenQA.Selenium.Chrome.ChromeDriver(service, options);
                }
                else if (browser.Contains("IE") || browser.Contains("iexplore.exe"))
                {
                    var service = OpenQA.Selenium.IE.InternetExplorerDriverService.CreateDefaultService();
                    service.HideCommandPromptWindow = true;

                    OpenQA.Selenium.IE.InternetExplorerOptions options = new OpenQA.Selenium.IE.InternetExplorerOptions();
                    driver = new OpenQA.Selenium.IE.InternetExplorerDriver(service, options);
                }
                else if (browser.Contains("MSEdge"))
                {
                    string driverPath = System.IO.Path.Combine(new string[] { Application.StartupPath, });
                    var service = OpenQA.Selenium.Edge.EdgeDriverService.CreateDefaultService(driverPath, @"msedgedriver.exe");
                    service.HideCommandPromptWindow = true;

                    var options = new OpenQA.Selenium.Edge.EdgeOptions();
                    options.AddArgument("--start-maximized");
                    options.AddArgument("--disable-web-security");
                    options.AddArgument("--no-proxy-server");
                    options.AddArgument("--no-sandbox");
                    options.AddArgument("--disable-blink-features=AutomationControlled");

                    string TempUserDataDir = System.IO.Path.Combine(Path.GetTempPath(), "TDS_" + Guid.NewGuid().ToString());
                    Directory.CreateDirectory(TempUserDataDir);
                    options.AddArgument("--user-data-dir=" + TempUserDataDir);

                    driver = new OpenQA.Selenium.Edge.EdgeDriver(service, options);
                }
                else
                {
                    cmnService.J_UserMessage("Please make your default browser to 'Chrome'/'Edge'/'Internet Explorer'.\nGo to Control Panel > Programs > Default Programs > Set your default programs > Choose as per choice and Set the program as default");
                    return;
                }

                driver.Navigate().GoToUrl("https://onlineservices.tin.egov-nsdl.com/etaxnew/tdsnontds.jsp");

                IJavaScriptExecutor js = (IJavaScriptExecutor)driver;
                js.ExecuteScript("sendRequest('280')");
            }
        }

        /// <summary>
        /// No code or page in the source tells what these payment items open (their menus are hidden in the
        /// designer), so they do nothing.
        /// </summary>
        private void mnuEqualizationLevy_Click(object sender, EventArgs e)
        {
        }

        private void mnuPayTDSOnPropertyForm26QB_Click(object sender, EventArgs e)
        {
        }

        private void mnuPayTDSOnPaymentToResidentContractor_Click(object sender, EventArgs e)
        {
        }

        private void mnuPayDemandPaymentForTDSOnPropertyForm26QB_Click(object sender, EventArgs e)
        {
        }

        private void mnuPayDemandPaymentForRentOnPropertyForm26QC_Click(object sender, EventArgs e)
        {
        }

        private void mnuPayDemandPaymentForTDSOnPaymentToResidentContractorsAndProfessionalsForm26QD_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The shortcuts shown beside the menu items in the designer (ShortcutKeyDisplayString; Load clears the
        /// shown text). KeyPreview brings the keys here; each one clicks its menu item.
        /// </summary>
        private void mdiTDSMAN_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl combinations are handled; Shift or Alt held with Ctrl are not checked, so
            // Ctrl+Shift+4 also opens the 24Q item. Without Ctrl the key passes on unhandled.
            if (!e.Control) return;

            // KeyCode carries the key without modifiers, so a top-row digit and its keypad twin
            // are both listed: Ctrl+4 on either gives D4 or NumPad4 and reaches mnuTForm24Q.
            switch (e.KeyCode)
            {
                // PerformClick runs the item's own Click handler, so a shortcut goes through the
                // same checks as a mouse click on that item.
                case Keys.D4: case Keys.NumPad4: mnuTForm24Q.PerformClick(); break;
                case Keys.D6: case Keys.NumPad6: mnuTForm26Q.PerformClick(); break;
                case Keys.D7: case Keys.NumPad7: mnuTForm27Q.PerformClick(); break;
                case Keys.E: mnuTForm27EQ.PerformClick(); break;
                case Keys.F: mnuImportFromConsolidatedStatement.PerformClick(); break;
                case Keys.M: mnuCorrTransactions.PerformClick(); break;
                case Keys.Q: mnuRQuarterWiseReport.PerformClick(); break;
                case Keys.I: mnuViewChallanInformationOnline.PerformClick(); break;
                case Keys.N: mnuBulkPANNameValidation.PerformClick(); break;
                case Keys.O: mnuRequestTDSOnline.PerformClick(); break;
                case Keys.D: mnuDownloadRequestedFiles.PerformClick(); break;
                case Keys.T: mnuHealthCheckup.PerformClick(); break;
                case Keys.Y: mnuVerifyChallans.PerformClick(); break;
                // Unmapped Ctrl keys return before Handled is set, leaving them to other key
                // handling.
                default: return;
            }
            // The key is marked as consumed only after a menu item was clicked.
            e.Handled = true;
        }

        private void mnuPANEmpSrlMismatch_Click(object sender, EventArgs e)
        {
            // A false result from CheckMdiChildren ends the handler before any form is created.
            if (!CheckMdiChildren()) { return; }

            // A new form instance is created on each click and handed to J_ShowChildForm together
            // with this window and its caption.
            cmnService.J_ShowChildForm(new TrnPANEmpSrlNoMismatches(), this, "PAN - Emp Srl. No. Mismatches");
        }

        private void mnuSubscribeBlog_Click(object sender, EventArgs e)
        {
            // Opens modally without the CheckMdiChildren check; ShowDialog blocks this handler
            // until the dialog closes.
            TrnSubcribeBlog frm = new FormPar.TrnSubcribeBlog();
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

        private void mnuComplianceCheckImportExport_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            cmnService.J_ShowChildForm(new TrnExportImportComplianceCheck(), this, "Export / Import - Compliance Check for Section 206AB & 206CCA");
        }

        private void mnuComplianceCheckView_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            cmnService.J_ShowChildForm(new MstDeducteeMasterComplianceCheck(), this, "Deductee Master - Compliance Check for Section 206AB & 206CCA");
        }

        private void mnuTraceseFilingLoginDetails_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            cmnService.J_ShowChildForm(new TrnSaveIDandPasswdTracesIT(), this, "Traces/e-Filing Login Details");
        }

        private void tESTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the items around it, this one opens its form without calling CheckMdiChildren
            // first.
            cmnService.J_ShowChildForm(new TrnGetChallanNSDL(), this, "Challan Information Online");
        }

        private void mnuForm24QSDComparisionReport_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            // Report items pass J_Var.frmMain rather than this, plus a J_Reports value naming
            // which report to show.
            cmnService.J_ShowChildReportForm(J_Var.frmMain, J_Reports.Form24QSDComparisionReport, "Salary & TDS Summary");
        }

        private void mnuValidate197SingleVerification_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            cmnService.J_ShowChildForm(new TrnChildCertificate197("", "", ""), this, "Validate 197 Certificate");
        }

        private void mnuValidate197BulkVerification_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            cmnService.J_ShowChildForm(new TrnBulk197CertificateValidation(), this, "Verify 197 Certificate (bulk)");
        }

        private void mnuImportFromExcelFile_Click( object sender, EventArgs e )
        {
            if ( !CheckMdiChildren() ) { return; }

            // The constructor argument is the only difference between this item and the CSV one: 0
            // here and 1 for CSV, each with a matching caption.
            cmnService.J_ShowChildForm( new TrnExcelImportIncremental( 0 ), this, "Import from Excel file" );
        }

        private void mnuImportFromCSVFile_Click( object sender, EventArgs e )
        {
            if ( !CheckMdiChildren() ) { return; }

            cmnService.J_ShowChildForm( new TrnExcelImportIncremental( 1 ), this, "Import from CSV file" );
        }

        private void mnuImportDeducteeMasterFromExcel_Click_1(object sender, EventArgs e)
        {
            if ( !CheckMdiChildren() ) { return; }

            // Same 0/1 split as the transaction import: 0 for the Excel caption and 1 for the CSV
            // one.
            cmnService.J_ShowChildForm( new TrnDeducteeMasterExcelImport( 0 ), this, "Excel Import - Deductee" );
        }

        private void mnuImportDeducteeMasterFromCSV_Click(object sender, EventArgs e)
        {
            if ( !CheckMdiChildren() ) { return; }

            cmnService.J_ShowChildForm( new TrnDeducteeMasterExcelImport( 1 ), this, "CSV Import - Deductee" );
        }

        private void mnuDeclarationForNonfiling_Click( object sender, EventArgs e )
        {
            if ( !CheckMdiChildren() ) { return; }

            // The package year decides the form: 27 or higher, e.g. 27, opens the _26_27 form,
            // while 26 or lower opens the older one; both share one caption.
            if ( Classes.TDSMAN.T_pPackageFAYear >= 27 )
            {
                cmnService.J_ShowChildForm( new TrnDeclarationNonFilling_26_27(), this, "Declaration for Non-filing" );
            }
            else
            {
                cmnService.J_ShowChildForm( new TrnDeclarationNonFilling(), this, "Declaration for Non-filing" );
            }
        }

        private void mnuEmailSetupReportList_Click(object sender, EventArgs e)
        {
            if ( !CheckMdiChildren() ) { return; }

            cmnService.J_ShowChildReportForm( J_Var.frmMain, J_Reports.EmailSetupReport, "List of Email Setup for TDS / TCS Certificates" );
        }

        private void mnuEmailFormatReportList_Click( object sender, EventArgs e )
        {
            if ( !CheckMdiChildren() ) { return; }

            cmnService.J_ShowChildReportForm( J_Var.frmMain, J_Reports.EmailFormatReport, "List of Email Formats for TDS / TCS Certificates" );
        }

        private void mnuEmailCertificateReportSummary_Click(object sender, EventArgs e)
        {
            if ( !CheckMdiChildren() ) { return; }
            
            cmnService.J_ShowChildReportForm( J_Var.frmMain, J_Reports.EmailSummaryReport, "Summary of TDS / TCS Certificates on Email" );
        }

        private void mnuEmailCertificateReportDetailed_Click(object sender, EventArgs e)
        {
            if ( !CheckMdiChildren() ) { return; }

            cmnService.J_ShowChildReportForm( J_Var.frmMain, J_Reports.EmailDetailReport, "TDS / TCS Certificates on Email (Details)" );
        }

        private void mnuPopulateRates_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            // Shown modally and centred on screen rather than as an MDI child, after the same
            // CheckMdiChildren check.
            SysPopulateRates frm = new SysPopulateRates();
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

        private void mnuForm16TaxComputation_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            cmnService.J_ShowChildForm(new TrnReComputeTax24QQ4(), this, "Form 16 - Tax Computation (Bulk)");
        }

        private void mnuDirectLogin_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            cmnService.J_ShowChildForm(new TrnDirectLogin(), this, "Direct Login");
        }

        /// <summary>
        /// Returns whether the CrystalDecisions.Web assembly can be loaded by its full strong name;
        /// name, version, culture and public key token must all match.
        /// </summary>
        private bool CR_INSTALLED()
        {

            try
            {
                // A successful Load keeps the assembly loaded in the process; only whether it
                // loads matters, and the returned reference is not used.
                System.Reflection.Assembly aPDFFunctions = System.Reflection.Assembly.
                    Load("CrystalDecisions.Web, Version=13.0.2000.0, " +
                    "Culture=neutral, PublicKeyToken=692fbea5521e1304");

                // Reached only when Load succeeds; FileLoadException and FileNotFoundException
                // below give false, while any other exception is not caught and reaches the
                // caller.
                return true;
            }
            catch (System.IO.FileLoadException e)
            { return false; }
            catch (System.IO.FileNotFoundException e)
            { return false; }
        }

        private void mnuUnregisterTDSMAN_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }
            
            // Opens modally and centred on screen, after the CheckMdiChildren check, rather than
            // as an MDI child.
            sysUnregisterTM frm = new sysUnregisterTM();
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

        private void MnuTaxCalculatorRegimeWise_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            cmnService.J_ShowChildForm(new TrnTaxRegimeCalculation(), this, "Tax Calculator – Old / New Regime");
        }

        private void TESTToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Opens modally with no CheckMdiChildren check and no start position set, so the
            // form's own default placement applies.
            TrnCertificateExtraction f = new TDSMAN.FormTrn.TrnCertificateExtraction();
            f.ShowDialog();
        }

        private void MnuExtractCertificates_Click(object sender, EventArgs e)
        {
            // A static flag picks between the hidden and the visible extraction form; both are
            // modal, and neither path calls CheckMdiChildren.
            if (Classes.TDSMAN.T_ENABLE_BACKGROUND_CERT_EXTRACTION)
            {
                TrnCertificateExtraction_26_27_hidden f = new TDSMAN.FormTrn.TrnCertificateExtraction_26_27_hidden();
                f.ShowDialog();
            }
            else
            {
                TrnCertificateExtraction_26_27 f = new TrnCertificateExtraction_26_27();
                f.ShowDialog();
            }
        }

        private void MnuDTAARateChart27Q_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            cmnService.J_ShowChildForm(new MstDTAARateChart27Q(), this, "DTAA Rate Chart");
        }

        private void MnuNonDTAARateChart27Q_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            cmnService.J_ShowChildForm(new MstNonDTAARateChart27Q(), this, "Section 195 IT Rates under Remittances");
        }

        private void MnuTracesDashboard_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            // Same year rule as the non-filing item: T_pPackageFAYear at 27 or above opens the
            // redesigned dashboard, and lower years open the older one.
            if (Classes.TDSMAN.T_pPackageFAYear >= 27)
            {
                cmnService.J_ShowChildForm(new TrnTracesDashboardNewDesigned_26_27(), this, "TRACES - Dashboard");
            }
            else
            {
                cmnService.J_ShowChildForm(new TrnTracesDashboard(), this, "TRACES - Dashboard");
            }
        }

        private void MnuInboxActionRequired_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            cmnService.J_ShowChildForm(new TrnTracesCommunication_Action(), this, "Inbox - Action");
        }

        private void MnuInboxNoActionRequired_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            cmnService.J_ShowChildForm(new TrnTracesCommunication_NoAction(), this, "Inbox - No Action");
        }

        private void MnuChallanCorrection_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            cmnService.J_ShowChildForm(new TrnTracesChallanCorrection_2526(), this, "OLTAS Challan Correction");
        }

        private void MnuSectionReasonAppliable_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            cmnService.J_ShowChildForm(new MstSectionReason(), this, "Section - Reason");
        }

        private void MnuSectionRemittanceAppliable_Click(object sender, EventArgs e)
        {
            if (!CheckMdiChildren()) { return; }

            cmnService.J_ShowChildForm(new MstSectionRemittance(), this, "Section - Remittance");
        }

        private void MnuEmailSetupMonthlyReminder_Click(object sender, EventArgs e)
        {
            // The three monthly-reminder items open their forms without the CheckMdiChildren check
            // that the other child-form items use.
            cmnService.J_ShowChildForm(new SysEmailSetup_MonthlyReminder(), this, "Email Setup");
        }

        private void MnuEmailFormatMonthlyReminder_Click(object sender, EventArgs e)
        {
            cmnService.J_ShowChildForm(new SysEmailFormat_MonthlyReminder(), this, "Email Format");
        }

        private void MnuEandEmailMonthlyReminder_Click(object sender, EventArgs e)
        {
            cmnService.J_ShowChildForm(new SysSendEmail_MonthlyReminder(), this, "Send Emails");
        }

        protected override void Dispose(bool disposing)
        {
            // components may be null when the form holds no designer components; base.Dispose runs
            // either way, including when disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
