using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TDSMAN.Properties;
using System.IO;

namespace TDSMAN.FormSys
{
    public partial class mdiTDSMAN : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mdiTDSMAN));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMCompany = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMSep10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMDeductee = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMEmployee = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMSep20 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMReceiptNo = new System.Windows.Forms.ToolStripMenuItem();
            this.tESTToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransactions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTForm24Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTForm26Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTForm27Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTForm27EQ = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTForm26Q_TEST = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTForms = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTForm24QNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTForm26QNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTForm27QNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTForm27EQNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImportFromExcelMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreateBlankExcelsheet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImportDeducteeMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportDeducteeMasterFromExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportDeducteeMasterFromCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportEmployeeMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportEmployeeMasterFromExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportEmployeeMasterFromCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportCompanyMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportCompanyMasterFromExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportCompanyMasterFromCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImportFromExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportFromExcelFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportFromCSVFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportFromConsolidatedStatement = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStrpOrphanEntry = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOrphanEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOEForm24Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOEForm26Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOEForm27Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOEForm27EQ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuForm16TaxComputation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSectionReasonAppliable = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSectionRemittanceAppliable = new ToolStripMenuItem();
            this.mnuCorrections = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportDataforCorrection = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCorrTransactions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCorrectionReceiptNoMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRQuarterWiseReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRTSep01 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuReturnReports = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRCertificates = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRCForm1624Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRCForm1624QPartB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMergePartAPartB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRCForm16A26Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRCForm16A27Q = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRCForm27D27EQ = new System.Windows.Forms.ToolStripMenuItem();
            this.sepEmailing = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEmailing = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmailSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmailFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEmailSend = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImportingEmailIds = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEmailCertificateReports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmailSetupReportList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmailFormatReportList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEmailCertificateReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmailCertificateReportSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmailCertificateReportDetailed = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRTSep02 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRPWise = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPDetailed = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRPSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRChallanReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuROtherSummaryReports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeductionsSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAllDeductionSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRTSep05 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDeducteeEntriesWithoutChallan = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStrpDeducteeEntriesWithoutChallanReports = new System.Windows.Forms.ToolStripSeparator();
            this.mnuForm24QSDComparisionReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRCorrections = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRCorrectionStatement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRCorrectionLog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuarterlyCorrectionStatement = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCorrectionCertificates = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCorForm16A26Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCorForm16A27Q = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCorForm27DA27EQ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuReturnReportsCorrection = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRTSep03 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRQueryReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChallanQueryReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeducteeQueryReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRTSep04 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRMasterLists = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCompanyDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCompanyList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDeducteeList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmployeeList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRFileGenerationLog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNSDLInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewBINInformationOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewChallanInformationOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewReturnStatusOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tESTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTracesInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBulkPANNameValidation = new ToolStripMenuItem();
            this.toolStripSeparator23 = new ToolStripSeparator();
            this.mnuRequestTDSOnline = new ToolStripMenuItem();
            this.toolStripSeparator14 = new ToolStripSeparator();
            this.mnuRequestForm16A = new ToolStripMenuItem();
            this.mnuRequestForm16 = new ToolStripMenuItem();
            this.mnuRequestForm27D = new ToolStripMenuItem();
            this.toolStripSeparator15 = new ToolStripSeparator();
            this.mnuRequestForDefaults = new ToolStripMenuItem();
            this.mnuRequestForTANPANFile = new ToolStripMenuItem();
            this.mnuDeclarationForNonfiling = new ToolStripMenuItem();
            this.mnuRequestForPANCorrection = new ToolStripMenuItem();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.mnuDownloadRequestedFiles = new ToolStripMenuItem();
            this.mnuDirectLogin = new ToolStripMenuItem();
            this.toolStripSeparator37 = new ToolStripSeparator();
            this.mnuTracesDashboard = new ToolStripMenuItem();
            this.mnuCommunication = new ToolStripMenuItem();
            this.mnuInboxActionRequired = new ToolStripMenuItem();
            this.mnuInboxNoActionRequired = new ToolStripMenuItem();
            this.mnuChallanCorrection = new ToolStripMenuItem();
            this.toolStripSeparator17 = new ToolStripSeparator();
            this.mnuViewDefaultSummary = new ToolStripMenuItem();
            this.mnViewStatementStatus = new ToolStripMenuItem();
            this.mnuViewChallanStatus = new ToolStripMenuItem();
            this.mnuViewTDSTCSCredit = new ToolStripMenuItem();
            this.toolStripSeparator24 = new ToolStripSeparator();
            this.mnuValidate197Certificate = new ToolStripMenuItem();
            this.mnuValidate197SingleVerification = new ToolStripMenuItem();
            this.mnuValidate197BulkVerification = new ToolStripMenuItem();
            this.toolStripSeparator21 = new ToolStripSeparator();
            this.mnuDwnldPDFUtility = new ToolStripMenuItem();
            this.mnuDwnldPDFUtilityPartB = new ToolStripMenuItem();
            this.mnuDwnldJustificationUtility = new ToolStripMenuItem();
            this.mnuDwnldPDFUtility27D = new ToolStripMenuItem();
            this.mnuUtilities = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUpgradeToLicensed = new System.Windows.Forms.ToolStripMenuItem();
            this.tlstrpBuyNow = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUpgradeToMU = new ToolStripMenuItem();
            this.mnuTlStrpMU = new ToolStripSeparator();
            this.mnuUCalculator = new ToolStripMenuItem();
            this.mnuShowUpdates = new ToolStripMenuItem();
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.mnuTaxCalculatorRegimeWise = new ToolStripMenuItem();
            this.mnuMonthlyTDSCalculator = new ToolStripMenuItem();
            this.mnuHRACalculator = new ToolStripMenuItem();
            this.mnuPANVerification = new ToolStripMenuItem();
            this.mnuRenamePDFFiles = new ToolStripMenuItem();
            this.mnuMonthlyReminder = new ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHealthCheckup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVerifyChallans = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExtractCertificates = new ToolStripMenuItem();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExportDataToExcel = new ToolStripMenuItem();
            this.mnuForm3CDTDSSection = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTDSRates = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator35 = new ToolStripSeparator();
            this.mnuDTAARateChart27Q = new ToolStripMenuItem();
            this.mnuNonDTAARateChart27Q = new ToolStripMenuItem();
            this.toolStripSeparator36 = new ToolStripSeparator();
            this.mnuTagEmployeesToGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRegisterDSC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDownloadUsefulForms = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileReturn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUploadTDS = new ToolStripMenuItem();
            this.mnuViewTDS = new ToolStripMenuItem();
            this.mnuComplianceCheck = new ToolStripMenuItem();
            this.mnuComplianceCheckImportExport = new ToolStripMenuItem();
            this.mnuComplianceCheckView = new ToolStripMenuItem();
            this.USep30 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTasks = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUTBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetAutoBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new ToolStripSeparator();
            this.mnuUTRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCompressDBSize = new ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImportFromAccess = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportFromFVU = new ToolStripMenuItem();
            this.mnuImportFromJS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEPaymentOfTaxes = new ToolStripMenuItem();
            this.mnuPayTaxOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEqualizationLevy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPayTDS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPayTDSOnPropertyForm26QB = new ToolStripMenuItem();
            this.mnuPayTDSOnPaymentToResidentContractor = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPayDemandPaymentForTDSOnPropertyForm26QB = new ToolStripMenuItem();
            this.mnuPayDemandPaymentForRentOnPropertyForm26QC = new ToolStripMenuItem();
            this.mnuPayDemandPaymentForTDSOnPaymentToResidentContractorsAndProfessionalsForm26QD = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPayChallanNoITNS280 = new ToolStripMenuItem();
            this.mnuPayChallanNoITNS282 = new ToolStripMenuItem();
            this.mnuPayChallanNoITNS283 = new ToolStripMenuItem();
            this.mnuUnlockAllReturns = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintChallan281 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSearchBSRCode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTraceseFilingLoginDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPreferences = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowUsage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMultiUserManagement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClientAccessManagement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClientManagement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCompanyAccessManagement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClientManagementStd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPANEmpSrlMismatch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new ToolStripSeparator();
            this.mnuUnregisterTDSMAN = new ToolStripMenuItem();
            this.tlStrpUnregisterTDSMAN = new ToolStripSeparator();
            this.mnuBuildIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteReturn = new System.Windows.Forms.ToolStripMenuItem();
            this.USep50 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQuickLinks = new ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUpdateFVU = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUpdateTDSMAN = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBuyNow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUpgradeNewFAYear = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSubscribeBlog = new ToolStripMenuItem();
            this.ToolTipCustom = new System.Windows.Forms.ToolTip(this.components);
            this.tmrWait = new System.Windows.Forms.Timer(this.components);
            this.stbMessage = new System.Windows.Forms.StatusStrip();
            this.sbText = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbLTD = new ToolStripStatusLabel();
            this.sbBranchName = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbFAYear = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbServer = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbDatabase = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.sbDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrPopup = new System.Windows.Forms.Timer(this.components);
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.bgCommercialPopupWorker = new System.ComponentModel.BackgroundWorker();
            this.tmrConn = new System.Windows.Forms.Timer(this.components);
            this.tmrBuyNow = new System.Windows.Forms.Timer(this.components);
            this.bgBuyNow = new System.ComponentModel.BackgroundWorker();
            this.mnuEmailSetupMonthlyReminder = new ToolStripMenuItem();
            this.mnuEmailFormatMonthlyReminder = new ToolStripMenuItem();
            this.toolStripSeparator39 = new ToolStripSeparator();
            this.mnuEandEmailMonthlyReminder = new ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.stbMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMaster,
            this.mnuTransactions,
            this.mnuCorrections,
            this.mnuReports,
            this.mnuNSDLInformation,
            this.mnuTracesInformation,
            this.mnuUtilities,
            this.mnuBuyNow,
            this.mnuUpgradeNewFAYear,
            this.mnuExit,
            this.mnuSubscribeBlog});
            this.menuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1342, 27);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.MenuActivate += new EventHandler(menuStrip_MenuActivate);
            this.menuStrip.Click += new EventHandler(menuStrip_Click);
            // 
            // mnuMaster
            // 
            this.mnuMaster.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuMCompany, this.mnuMSep10, this.mnuMDeductee, this.mnuMEmployee, this.mnuMSep20, this.mnuMReceiptNo, this.tESTToolStripMenuItem1 });
            this.mnuMaster.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.mnuMaster.Name = "mnuMaster";
            this.mnuMaster.Size = new System.Drawing.Size(65, 23);
            this.mnuMaster.Tag = "";
            this.mnuMaster.Text = "&Masters";
            // 
            // mnuMCompany
            // 
            this.mnuMCompany.Name = "mnuMCompany";
            this.mnuMCompany.ShortcutKeyDisplayString = "";
            this.mnuMCompany.Size = new System.Drawing.Size(135, 22);
            this.mnuMCompany.Text = "Company";
            this.mnuMCompany.Click += new System.EventHandler(this.mnuMCompany_Click);
            // 
            // mnuMSep10
            // 
            this.mnuMSep10.Name = "mnuMSep10";
            this.mnuMSep10.Size = new System.Drawing.Size(132, 6);
            // 
            // mnuMDeductee
            // 
            this.mnuMDeductee.Name = "mnuMDeductee";
            this.mnuMDeductee.Size = new System.Drawing.Size(135, 22);
            this.mnuMDeductee.Text = "Deductee";
            this.mnuMDeductee.Click += new System.EventHandler(this.mnuMDeductee_Click);
            // 
            // mnuMEmployee
            // 
            this.mnuMEmployee.Name = "mnuMEmployee";
            this.mnuMEmployee.Size = new System.Drawing.Size(135, 22);
            this.mnuMEmployee.Text = "Employee";
            this.mnuMEmployee.Click += new System.EventHandler(this.mnuMEmployee_Click);
            // 
            // mnuMSep20
            // 
            this.mnuMSep20.Name = "mnuMSep20";
            this.mnuMSep20.Size = new System.Drawing.Size(132, 6);
            // 
            // mnuMReceiptNo
            // 
            this.mnuMReceiptNo.Name = "mnuMReceiptNo";
            this.mnuMReceiptNo.Size = new System.Drawing.Size(135, 22);
            this.mnuMReceiptNo.Text = "Receipt No.";
            this.mnuMReceiptNo.Click += new System.EventHandler(this.mnuMReceiptNo_Click);
            // 
            // tESTToolStripMenuItem1
            // 
            this.tESTToolStripMenuItem1.Name = "tESTToolStripMenuItem1";
            this.tESTToolStripMenuItem1.Size = new System.Drawing.Size(135, 22);
            this.tESTToolStripMenuItem1.Text = "TEST";
            this.tESTToolStripMenuItem1.Visible = false;
            this.tESTToolStripMenuItem1.Click += new System.EventHandler(this.TESTToolStripMenuItem1_Click);
            // 
            // mnuTransactions
            // 
            this.mnuTransactions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuTForm24Q, this.mnuTForm26Q, this.mnuTForm27Q, this.mnuTForm27EQ, this.mnuTForm26Q_TEST, this.mnuTForms, this.toolStripSeparator5, this.mnuImportFromExcelMenu, this.mnuImportFromConsolidatedStatement, this.tlStrpOrphanEntry, this.mnuOrphanEntry, this.toolStripSeparator32, this.mnuForm16TaxComputation, this.toolStripSeparator38, this.mnuSectionReasonAppliable, this.mnuSectionRemittanceAppliable });
            this.mnuTransactions.Name = "mnuTransactions";
            this.mnuTransactions.Size = new System.Drawing.Size(101, 23);
            this.mnuTransactions.Text = "R&egular Return";
            // 
            // mnuTForm24Q
            // 
            this.mnuTForm24Q.ForeColor = System.Drawing.Color.Black;
            this.mnuTForm24Q.Name = "mnuTForm24Q";
            this.mnuTForm24Q.ShortcutKeyDisplayString = "Ctrl + Numeric 4";
            this.mnuTForm24Q.Size = new System.Drawing.Size(393, 22);
            this.mnuTForm24Q.Text = "Form 138 (24Q)";
            this.mnuTForm24Q.Click += new System.EventHandler(this.mnuTForm24Q_Click);
            // 
            // mnuTForm26Q
            // 
            this.mnuTForm26Q.Name = "mnuTForm26Q";
            this.mnuTForm26Q.ShortcutKeyDisplayString = "Ctrl + Numeric 6";
            this.mnuTForm26Q.Size = new System.Drawing.Size(393, 22);
            this.mnuTForm26Q.Text = "Form 140 (26Q)";
            this.mnuTForm26Q.Click += new System.EventHandler(this.mnuTForm26Q_Click);
            // 
            // mnuTForm27Q
            // 
            this.mnuTForm27Q.Name = "mnuTForm27Q";
            this.mnuTForm27Q.ShortcutKeyDisplayString = "Ctrl + Numeric 7";
            this.mnuTForm27Q.Size = new System.Drawing.Size(393, 22);
            this.mnuTForm27Q.Text = "Form 144 (27Q)";
            this.mnuTForm27Q.Click += new System.EventHandler(this.mnuTForm27Q_Click);
            // 
            // mnuTForm27EQ
            // 
            this.mnuTForm27EQ.Name = "mnuTForm27EQ";
            this.mnuTForm27EQ.ShortcutKeyDisplayString = "Ctrl + E";
            this.mnuTForm27EQ.Size = new System.Drawing.Size(393, 22);
            this.mnuTForm27EQ.Text = "Form 143 (27EQ)";
            this.mnuTForm27EQ.Click += new System.EventHandler(this.mnuTForm27EQ_Click);
            // 
            // mnuTForm26Q_TEST
            // 
            this.mnuTForm26Q_TEST.Name = "mnuTForm26Q_TEST";
            this.mnuTForm26Q_TEST.Size = new System.Drawing.Size(393, 22);
            this.mnuTForm26Q_TEST.Text = "Form 26Q_TEST";
            this.mnuTForm26Q_TEST.Visible = false;
            this.mnuTForm26Q_TEST.Click += new System.EventHandler(this.mnuTForm26Q_TEST_Click);
            // 
            // mnuTForms
            // 
            this.mnuTForms.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTForm24QNew,
            this.mnuTForm26QNew,
            this.mnuTForm27QNew,
            this.mnuTForm27EQNew});
            this.mnuTForms.Name = "mnuTForms";
            this.mnuTForms.Size = new System.Drawing.Size(393, 22);
            this.mnuTForms.Text = "Forms";
            this.mnuTForms.Visible = false;
            // 
            // mnuTForm24QNew
            // 
            this.mnuTForm24QNew.Name = "mnuTForm24QNew";
            this.mnuTForm24QNew.Size = new System.Drawing.Size(132, 22);
            this.mnuTForm24QNew.Text = "Form 24Q";
            // 
            // mnuTForm26QNew
            // 
            this.mnuTForm26QNew.Name = "mnuTForm26QNew";
            this.mnuTForm26QNew.Size = new System.Drawing.Size(132, 22);
            this.mnuTForm26QNew.Text = "Form 26Q";
            this.mnuTForm26QNew.Click += new System.EventHandler(this.mnuTForm26QNew_Click);
            // 
            // mnuTForm27QNew
            // 
            this.mnuTForm27QNew.Name = "mnuTForm27QNew";
            this.mnuTForm27QNew.Size = new System.Drawing.Size(132, 22);
            this.mnuTForm27QNew.Text = "Form 27Q";
            this.mnuTForm27QNew.Click += new System.EventHandler(this.mnuTForm27QNew_Click);
            // 
            // mnuTForm27EQNew
            // 
            this.mnuTForm27EQNew.Name = "mnuTForm27EQNew";
            this.mnuTForm27EQNew.Size = new System.Drawing.Size(132, 22);
            this.mnuTForm27EQNew.Text = "Form 27EQ";
            this.mnuTForm27EQNew.Click += new System.EventHandler(this.mnuTForm27EQNew_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(390, 6);
            // 
            // mnuImportFromExcelMenu
            // 
            this.mnuImportFromExcelMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuCreateBlankExcelsheet, this.toolStripSeparator6, this.mnuImportDeducteeMaster, this.mnuImportEmployeeMaster, this.mnuImportCompanyMaster, this.toolStripSeparator18, this.mnuImportFromExcel });
            this.mnuImportFromExcelMenu.Name = "mnuImportFromExcelMenu";
            this.mnuImportFromExcelMenu.Size = new System.Drawing.Size(393, 22);
            this.mnuImportFromExcelMenu.Text = "Import from Excel/CSV";
            // 
            // mnuCreateBlankExcelsheet
            // 
            this.mnuCreateBlankExcelsheet.Name = "mnuCreateBlankExcelsheet";
            this.mnuCreateBlankExcelsheet.Size = new System.Drawing.Size(210, 22);
            this.mnuCreateBlankExcelsheet.Text = "Create Blank Sheet";
            this.mnuCreateBlankExcelsheet.Click += new System.EventHandler(this.mnuCreateBlankExcelsheet_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(207, 6);
            // 
            // mnuImportDeducteeMaster
            // 
            this.mnuImportDeducteeMaster.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuImportDeducteeMasterFromExcel, this.mnuImportDeducteeMasterFromCSV });
            this.mnuImportDeducteeMaster.Name = "mnuImportDeducteeMaster";
            this.mnuImportDeducteeMaster.Size = new System.Drawing.Size(210, 22);
            this.mnuImportDeducteeMaster.Text = "Import Deductee Master";
            this.mnuImportDeducteeMaster.Click += new System.EventHandler(this.mnuImportDeducteeMasterFromExcel_Click);
            // 
            // mnuImportDeducteeMasterFromExcel
            // 
            this.mnuImportDeducteeMasterFromExcel.Name = "mnuImportDeducteeMasterFromExcel";
            this.mnuImportDeducteeMasterFromExcel.Size = new System.Drawing.Size(102, 22);
            this.mnuImportDeducteeMasterFromExcel.Text = "Excel";
            this.mnuImportDeducteeMasterFromExcel.Visible = false;
            this.mnuImportDeducteeMasterFromExcel.Click += new System.EventHandler(this.mnuImportDeducteeMasterFromExcel_Click_1);
            // 
            // mnuImportDeducteeMasterFromCSV
            // 
            this.mnuImportDeducteeMasterFromCSV.Name = "mnuImportDeducteeMasterFromCSV";
            this.mnuImportDeducteeMasterFromCSV.Size = new System.Drawing.Size(102, 22);
            this.mnuImportDeducteeMasterFromCSV.Text = "CSV";
            this.mnuImportDeducteeMasterFromCSV.Visible = false;
            this.mnuImportDeducteeMasterFromCSV.Click += new System.EventHandler(this.mnuImportDeducteeMasterFromCSV_Click);
            // 
            // mnuImportEmployeeMaster
            // 
            this.mnuImportEmployeeMaster.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuImportEmployeeMasterFromExcel, this.mnuImportEmployeeMasterFromCSV });
            this.mnuImportEmployeeMaster.Name = "mnuImportEmployeeMaster";
            this.mnuImportEmployeeMaster.Size = new System.Drawing.Size(210, 22);
            this.mnuImportEmployeeMaster.Text = "Import Employee Master";
            this.mnuImportEmployeeMaster.Click += new EventHandler(mnuImportEmployeeMasterFromExcel_Click);
            // 
            // mnuImportEmployeeMasterFromExcel
            // 
            this.mnuImportEmployeeMasterFromExcel.Name = "mnuImportEmployeeMasterFromExcel";
            this.mnuImportEmployeeMasterFromExcel.Size = new System.Drawing.Size(102, 22);
            this.mnuImportEmployeeMasterFromExcel.Text = "Excel";
            this.mnuImportEmployeeMasterFromExcel.Visible = false;
            // 
            // mnuImportEmployeeMasterFromCSV
            // 
            this.mnuImportEmployeeMasterFromCSV.Name = "mnuImportEmployeeMasterFromCSV";
            this.mnuImportEmployeeMasterFromCSV.Size = new System.Drawing.Size(102, 22);
            this.mnuImportEmployeeMasterFromCSV.Text = "CSV";
            this.mnuImportEmployeeMasterFromCSV.Visible = false;
            // 
            // mnuImportCompanyMaster
            // 
            this.mnuImportCompanyMaster.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuImportCompanyMasterFromExcel, this.mnuImportCompanyMasterFromCSV });
            this.mnuImportCompanyMaster.Name = "mnuImportCompanyMaster";
            this.mnuImportCompanyMaster.Size = new System.Drawing.Size(210, 22);
            this.mnuImportCompanyMaster.Text = "Import Company Master";
            this.mnuImportCompanyMaster.Click += new System.EventHandler(this.mnuImportCompanyMasterFromExcel_Click);
            // 
            // mnuImportCompanyMasterFromExcel
            // 
            this.mnuImportCompanyMasterFromExcel.Name = "mnuImportCompanyMasterFromExcel";
            this.mnuImportCompanyMasterFromExcel.Size = new System.Drawing.Size(102, 22);
            this.mnuImportCompanyMasterFromExcel.Text = "Excel";
            this.mnuImportCompanyMasterFromExcel.Visible = false;
            // 
            // mnuImportCompanyMasterFromCSV
            // 
            this.mnuImportCompanyMasterFromCSV.Name = "mnuImportCompanyMasterFromCSV";
            this.mnuImportCompanyMasterFromCSV.Size = new System.Drawing.Size(102, 22);
            this.mnuImportCompanyMasterFromCSV.Text = "CSV";
            this.mnuImportCompanyMasterFromCSV.Visible = false;
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(207, 6);
            // 
            // mnuImportFromExcel
            // 
            this.mnuImportFromExcel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuImportFromExcelFile, this.mnuImportFromCSVFile });
            this.mnuImportFromExcel.Name = "mnuImportFromExcel";
            this.mnuImportFromExcel.Size = new System.Drawing.Size(210, 22);
            this.mnuImportFromExcel.Text = "Import Transactions";
            // 
            // mnuImportFromExcelFile
            // 
            this.mnuImportFromExcelFile.Name = "mnuImportFromExcelFile";
            this.mnuImportFromExcelFile.Size = new System.Drawing.Size(102, 22);
            this.mnuImportFromExcelFile.Text = "Excel";
            this.mnuImportFromExcelFile.Click += new System.EventHandler(this.mnuImportFromExcelFile_Click);
            // 
            // mnuImportFromCSVFile
            // 
            this.mnuImportFromCSVFile.Name = "mnuImportFromCSVFile";
            this.mnuImportFromCSVFile.Size = new System.Drawing.Size(102, 22);
            this.mnuImportFromCSVFile.Text = "CSV";
            this.mnuImportFromCSVFile.Click += new System.EventHandler(this.mnuImportFromCSVFile_Click);
            // 
            // mnuImportFromConsolidatedStatement
            // 
            this.mnuImportFromConsolidatedStatement.Name = "mnuImportFromConsolidatedStatement";
            this.mnuImportFromConsolidatedStatement.ShortcutKeyDisplayString = "Ctrl + F";
            this.mnuImportFromConsolidatedStatement.Size = new System.Drawing.Size(393, 22);
            this.mnuImportFromConsolidatedStatement.Text = "Import from TDS (Consolidated Statement)/txt File";
            this.mnuImportFromConsolidatedStatement.Click += new System.EventHandler(this.mnuImportFromConsolidatedStatement_Click);
            // 
            // tlStrpOrphanEntry
            // 
            this.tlStrpOrphanEntry.Name = "tlStrpOrphanEntry";
            this.tlStrpOrphanEntry.Size = new System.Drawing.Size(390, 6);
            this.tlStrpOrphanEntry.Visible = false ;
            // 
            // mnuOrphanEntry
            // 
            this.mnuOrphanEntry.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOEForm24Q,
            this.mnuOEForm26Q,
            this.mnuOEForm27Q,
            this.mnuOEForm27EQ});
            this.mnuOrphanEntry.Name = "mnuOrphanEntry";
            this.mnuOrphanEntry.Size = new System.Drawing.Size(393, 22);
            this.mnuOrphanEntry.Text = "Deductee entry without Challan";
            // 
            // mnuOEForm24Q
            // 
            this.mnuOEForm24Q.Name = "mnuOEForm24Q";
            this.mnuOEForm24Q.Size = new System.Drawing.Size(161, 22);
            this.mnuOEForm24Q.Text = "Form 138 (24Q)";
            this.mnuOEForm24Q.Click += new System.EventHandler(this.mnuOEForm24Q_Click);
            // 
            // mnuOEForm26Q
            // 
            this.mnuOEForm26Q.Name = "mnuOEForm26Q";
            this.mnuOEForm26Q.Size = new System.Drawing.Size(161, 22);
            this.mnuOEForm26Q.Text = "Form 140 (26Q)";
            this.mnuOEForm26Q.Click += new System.EventHandler(this.mnuOEForm26Q_Click);
            // 
            // mnuOEForm27Q
            // 
            this.mnuOEForm27Q.Name = "mnuOEForm27Q";
            this.mnuOEForm27Q.Size = new System.Drawing.Size(161, 22);
            this.mnuOEForm27Q.Text = "Form 144 (27Q)";
            this.mnuOEForm27Q.Click += new System.EventHandler(this.mnuOEForm27Q_Click);
            // 
            // mnuOEForm27EQ
            // 
            this.mnuOEForm27EQ.Name = "mnuOEForm27EQ";
            this.mnuOEForm27EQ.Size = new System.Drawing.Size(161, 22);
            this.mnuOEForm27EQ.Text = "Form 143 (27EQ)";
            this.mnuOEForm27EQ.Click += new System.EventHandler(this.mnuOEForm27EQ_Click);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            this.toolStripSeparator32.Size = new System.Drawing.Size(390, 6);
            // 
            // mnuForm16TaxComputation
            // 
            this.mnuForm16TaxComputation.Name = "mnuForm16TaxComputation";
            this.mnuForm16TaxComputation.Size = new System.Drawing.Size(393, 22);
            this.mnuForm16TaxComputation.Text = "Form 130 (16) - Tax Computation (Bulk)";
            this.mnuForm16TaxComputation.Click += new System.EventHandler(this.mnuForm16TaxComputation_Click);
            // 
            // toolStripSeparator38
            // 
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            this.toolStripSeparator38.Size = new System.Drawing.Size(390, 6);
            // 
            // mnuSectionReasonAppliable
            // 
            this.mnuSectionReasonAppliable.Name = "mnuSectionReasonAppliable";
            this.mnuSectionReasonAppliable.Size = new System.Drawing.Size(393, 22);
            this.mnuSectionReasonAppliable.Text = "Section - Reason";
            this.mnuSectionReasonAppliable.Click += new System.EventHandler(this.MnuSectionReasonAppliable_Click);
            // 
            // mnuSectionRemittanceAppliable
            // 
            this.mnuSectionRemittanceAppliable.Name = "mnuSectionRemittanceAppliable";
            this.mnuSectionRemittanceAppliable.Size = new System.Drawing.Size(393, 22);
            this.mnuSectionRemittanceAppliable.Text = "Section - Remittance";
            this.mnuSectionRemittanceAppliable.Click += new System.EventHandler(this.MnuSectionRemittanceAppliable_Click);
            // 
            // mnuCorrections
            // 
            this.mnuCorrections.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuImportDataforCorrection, this.mnuCorrTransactions, this.toolStripSeparator1, this.mnuCorrectionReceiptNoMaster });
            this.mnuCorrections.Name = "mnuCorrections";
            this.mnuCorrections.Size = new System.Drawing.Size(125, 23);
            this.mnuCorrections.Text = "&Corrections Return";
            // 
            // mnuImportDataforCorrection
            // 
            this.mnuImportDataforCorrection.Name = "mnuImportDataforCorrection";
            this.mnuImportDataforCorrection.Size = new System.Drawing.Size(222, 22);
            this.mnuImportDataforCorrection.Text = "Import Data for Correction";
            this.mnuImportDataforCorrection.Click += new System.EventHandler(this.mnuImportDataforCorrection_Click);
            // 
            // mnuCorrTransactions
            // 
            this.mnuCorrTransactions.Name = "mnuCorrTransactions";
            this.mnuCorrTransactions.ShortcutKeyDisplayString = "Ctrl + M";
            this.mnuCorrTransactions.Size = new System.Drawing.Size(222, 22);
            this.mnuCorrTransactions.Text = "Make Corrections";
            this.mnuCorrTransactions.Click += new System.EventHandler(this.mnuCorrTransactions_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(219, 6);
            // 
            // mnuCorrectionReceiptNoMaster
            // 
            this.mnuCorrectionReceiptNoMaster.Name = "mnuCorrectionReceiptNoMaster";
            this.mnuCorrectionReceiptNoMaster.Size = new System.Drawing.Size(222, 22);
            this.mnuCorrectionReceiptNoMaster.Text = "Receipt No. Master";
            this.mnuCorrectionReceiptNoMaster.Click += new System.EventHandler(this.mnuCorrectionReceiptNoMaster_Click);
            // 
            // mnuReports
            // 
            this.mnuReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuRQuarterWiseReport, this.mnuRTSep01, this.mnuReturnReports, this.toolStripSeparator10, this.mnuRCertificates, this.mnuRTSep02, this.mnuRPWise, this.mnuRChallanReport, this.mnuROtherSummaryReports, this.mnuRTSep05, this.mnuDeducteeEntriesWithoutChallan, this.tlStrpDeducteeEntriesWithoutChallanReports, this.mnuForm24QSDComparisionReport, this.toolStripSeparator31, this.mnuRCorrections, this.mnuRTSep03, this.mnuRQueryReport, this.mnuRTSep04, this.mnuRMasterLists, this.mnuRFileGenerationLog });
            this.mnuReports.Name = "mnuReports";
            this.mnuReports.Size = new System.Drawing.Size(63, 23);
            this.mnuReports.Text = "&Reports";
            // 
            // mnuRQuarterWiseReport
            // 
            this.mnuRQuarterWiseReport.Name = "mnuRQuarterWiseReport";
            this.mnuRQuarterWiseReport.ShortcutKeyDisplayString = "Ctrl + Q";
            this.mnuRQuarterWiseReport.Size = new System.Drawing.Size(254, 22);
            this.mnuRQuarterWiseReport.Text = "Quarter Wise Report";
            this.mnuRQuarterWiseReport.Click += new System.EventHandler(this.mnuRQuarterWiseReport_Click);
            // 
            // mnuRTSep01
            // 
            this.mnuRTSep01.Name = "mnuRTSep01";
            this.mnuRTSep01.Size = new System.Drawing.Size(251, 6);
            // 
            // mnuReturnReports
            // 
            this.mnuReturnReports.Name = "mnuReturnReports";
            this.mnuReturnReports.Size = new System.Drawing.Size(254, 22);
            this.mnuReturnReports.Text = "Return Reports";
            this.mnuReturnReports.Click += new System.EventHandler(this.mnuReturnReports_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(251, 6);
            // 
            // mnuRCertificates
            // 
            this.mnuRCertificates.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuRCForm1624Q, this.mnuRCForm1624QPartB, this.mnuMergePartAPartB, this.toolStripSeparator16, this.mnuRCForm16A26Q, this.mnuRCForm16A27Q, this.toolStripSeparator7, this.mnuRCForm27D27EQ, this.sepEmailing, this.mnuEmailing });
            this.mnuRCertificates.Name = "mnuRCertificates";
            this.mnuRCertificates.Size = new System.Drawing.Size(254, 22);
            this.mnuRCertificates.Text = "Certificates";
            // 
            // mnuRCForm1624Q
            // 
            this.mnuRCForm1624Q.Name = "mnuRCForm1624Q";
            this.mnuRCForm1624Q.Size = new System.Drawing.Size(315, 22);
            this.mnuRCForm1624Q.Text = "Form 130 (16) [138(24Q)]";
            this.mnuRCForm1624Q.Click += new System.EventHandler(this.mnuRCForm1624Q_Click);
            // 
            // mnuRCForm1624QPartB
            // 
            this.mnuRCForm1624QPartB.Name = "mnuRCForm1624QPartB";
            this.mnuRCForm1624QPartB.Size = new System.Drawing.Size(315, 22);
            this.mnuRCForm1624QPartB.Text = "Form 130 (16) [138(24Q)] - Part B";
            this.mnuRCForm1624QPartB.Click += new System.EventHandler(this.mnuRCForm1624QPartB_Click);
            // 
            // mnuMergePartAPartB
            // 
            this.mnuMergePartAPartB.Name = "mnuMergePartAPartB";
            this.mnuMergePartAPartB.Size = new System.Drawing.Size(315, 22);
            this.mnuMergePartAPartB.Text = "Form 130 (16) [138(24Q)] Merge PartA - PartB";
            this.mnuMergePartAPartB.Click += new System.EventHandler(this.mnuMergePartAPartB_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(312, 6);
            // 
            // mnuRCForm16A26Q
            // 
            this.mnuRCForm16A26Q.Name = "mnuRCForm16A26Q";
            this.mnuRCForm16A26Q.Size = new System.Drawing.Size(315, 22);
            this.mnuRCForm16A26Q.Text = "Form 131 (16A) [140(26Q)]";
            this.mnuRCForm16A26Q.Click += new System.EventHandler(this.mnuForm16A26Q_Click);
            // 
            // mnuRCForm16A27Q
            // 
            this.mnuRCForm16A27Q.Name = "mnuRCForm16A27Q";
            this.mnuRCForm16A27Q.Size = new System.Drawing.Size(315, 22);
            this.mnuRCForm16A27Q.Text = "Form 131 (16A) [144(27Q)]";
            this.mnuRCForm16A27Q.Click += new System.EventHandler(this.mnuRCForm16A27Q_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(312, 6);
            // 
            // mnuRCForm27D27EQ
            // 
            this.mnuRCForm27D27EQ.Name = "mnuRCForm27D27EQ";
            this.mnuRCForm27D27EQ.Size = new System.Drawing.Size(315, 22);
            this.mnuRCForm27D27EQ.Text = "Form 133 (27D) [143(27EQ)]";
            this.mnuRCForm27D27EQ.Click += new System.EventHandler(this.mnuRCForm27D27EQ_Click);
            // 
            // sepEmailing
            // 
            this.sepEmailing.Name = "sepEmailing";
            this.sepEmailing.Size = new System.Drawing.Size(312, 6);
            this.sepEmailing.Visible = false;
            // 
            // mnuEmailing
            // 
            this.mnuEmailing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuEmailSetupToolStripMenuItem, this.mnuEmailFormat, this.toolStripSeparator28, this.mnuEmailSend, this.toolStripSeparator29, this.mnuImportingEmailIds, this.toolStripSeparator34, this.mnuEmailCertificateReports });
            this.mnuEmailing.Name = "mnuEmailing";
            this.mnuEmailing.Size = new System.Drawing.Size(315, 22);
            this.mnuEmailing.Text = "Email Certificates";
            this.mnuEmailing.Visible = false;
            // 
            // mnuEmailSetupToolStripMenuItem
            // 
            this.mnuEmailSetupToolStripMenuItem.Name = "mnuEmailSetupToolStripMenuItem";
            this.mnuEmailSetupToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.mnuEmailSetupToolStripMenuItem.Text = "Email Setup";
            this.mnuEmailSetupToolStripMenuItem.Click += new System.EventHandler(this.mnuEmailSetup_Click);
            // 
            // mnuEmailFormat
            // 
            this.mnuEmailFormat.Name = "mnuEmailFormat";
            this.mnuEmailFormat.Size = new System.Drawing.Size(181, 22);
            this.mnuEmailFormat.Text = "Content Format";
            this.mnuEmailFormat.Click += new System.EventHandler(this.mnuEmailFormat_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            this.toolStripSeparator28.Size = new System.Drawing.Size(178, 6);
            // 
            // mnuEmailSend
            // 
            this.mnuEmailSend.Name = "mnuEmailSend";
            this.mnuEmailSend.Size = new System.Drawing.Size(181, 22);
            this.mnuEmailSend.Text = "Send Emails";
            this.mnuEmailSend.Click += new System.EventHandler(this.mnuEmailSend_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            this.toolStripSeparator29.Size = new System.Drawing.Size(178, 6);
            // 
            // mnuImportingEmailIds
            // 
            this.mnuImportingEmailIds.Name = "mnuImportingEmailIds";
            this.mnuImportingEmailIds.Size = new System.Drawing.Size(181, 22);
            this.mnuImportingEmailIds.Text = "Importing email ids";
            this.mnuImportingEmailIds.Click += new System.EventHandler(this.mnuImportingEmailIds_Click);
            // 
            // toolStripSeparator34
            // 
            this.toolStripSeparator34.Name = "toolStripSeparator34";
            this.toolStripSeparator34.Size = new System.Drawing.Size(178, 6);
            // 
            // mnuEmailCertificateReports
            // 
            this.mnuEmailCertificateReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuEmailSetupReportList , this.mnuEmailFormatReportList , this.toolStripSeparator33 , this.mnuEmailCertificateReport});
            this.mnuEmailCertificateReports.Name = "mnuEmailCertificateReports";
            this.mnuEmailCertificateReports.Size = new System.Drawing.Size(181, 22);
            this.mnuEmailCertificateReports.Text = "Reports";
            // 
            // mnuEmailSetupReportList
            // 
            this.mnuEmailSetupReportList.Name = "mnuEmailSetupReportList";
            this.mnuEmailSetupReportList.Size = new System.Drawing.Size(170, 22);
            this.mnuEmailSetupReportList.Text = "Email Setup List";
            this.mnuEmailSetupReportList.Click += new System.EventHandler(this.mnuEmailSetupReportList_Click);
            // 
            // mnuEmailFormatReportList
            // 
            this.mnuEmailFormatReportList.Name = "mnuEmailFormatReportList";
            this.mnuEmailFormatReportList.Size = new System.Drawing.Size(170, 22);
            this.mnuEmailFormatReportList.Text = "Email Format List";
            this.mnuEmailFormatReportList.Click += new System.EventHandler(this.mnuEmailFormatReportList_Click);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            this.toolStripSeparator33.Size = new System.Drawing.Size(167, 6);
            // 
            // mnuEmailCertificateReport
            // 
            this.mnuEmailCertificateReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuEmailCertificateReportSummary, this.mnuEmailCertificateReportDetailed });
            this.mnuEmailCertificateReport.Name = "mnuEmailCertificateReport";
            this.mnuEmailCertificateReport.Size = new System.Drawing.Size(170, 22);
            this.mnuEmailCertificateReport.Text = "Email Certificates";
            // 
            // mnuEmailCertificateReportSummary
            // 
            this.mnuEmailCertificateReportSummary.Name = "mnuEmailCertificateReportSummary";
            this.mnuEmailCertificateReportSummary.Size = new System.Drawing.Size(127, 22);
            this.mnuEmailCertificateReportSummary.Text = "Summary";
            this.mnuEmailCertificateReportSummary.Click += new System.EventHandler(this.mnuEmailCertificateReportSummary_Click);
            // 
            // mnuEmailCertificateReportDetailed
            // 
            this.mnuEmailCertificateReportDetailed.Name = "mnuEmailCertificateReportDetailed";
            this.mnuEmailCertificateReportDetailed.Size = new System.Drawing.Size(127, 22);
            this.mnuEmailCertificateReportDetailed.Text = "Detailed";
            this.mnuEmailCertificateReportDetailed.Click += new System.EventHandler(this.mnuEmailCertificateReportDetailed_Click);
            // 
            // mnuRTSep02
            // 
            this.mnuRTSep02.Name = "mnuRTSep02";
            this.mnuRTSep02.Size = new System.Drawing.Size(251, 6);
            // 
            // mnuRPWise
            // 
            this.mnuRPWise.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuRPDetailed, this.mnuRPSummary });
            this.mnuRPWise.Name = "mnuRPWise";
            this.mnuRPWise.Size = new System.Drawing.Size(254, 22);
            this.mnuRPWise.Text = "Party / Employee wise";
            // 
            // mnuRPDetailed
            // 
            this.mnuRPDetailed.Name = "mnuRPDetailed";
            this.mnuRPDetailed.Size = new System.Drawing.Size(127, 22);
            this.mnuRPDetailed.Text = "Detailed";
            this.mnuRPDetailed.Click += new System.EventHandler(this.mnuRPDetailed_Click);
            // 
            // mnuRPSummary
            // 
            this.mnuRPSummary.Name = "mnuRPSummary";
            this.mnuRPSummary.Size = new System.Drawing.Size(127, 22);
            this.mnuRPSummary.Text = "Summary";
            this.mnuRPSummary.Click += new System.EventHandler(this.mnuRPSummary_Click);
            // 
            // mnuRChallanReport
            // 
            this.mnuRChallanReport.Name = "mnuRChallanReport";
            this.mnuRChallanReport.Size = new System.Drawing.Size(254, 22);
            this.mnuRChallanReport.Text = "Challan Report";
            this.mnuRChallanReport.Click += new System.EventHandler(this.mnuRChallanReport_Click);
            // 
            // mnuROtherSummaryReports
            // 
            this.mnuROtherSummaryReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuDeductionsSummary, this.mnuAllDeductionSummary });
            this.mnuROtherSummaryReports.Name = "mnuROtherSummaryReports";
            this.mnuROtherSummaryReports.Size = new System.Drawing.Size(254, 22);
            this.mnuROtherSummaryReports.Text = "Other Summary Reports";
            // 
            // mnuDeductionsSummary
            // 
            this.mnuDeductionsSummary.Name = "mnuDeductionsSummary";
            this.mnuDeductionsSummary.Size = new System.Drawing.Size(204, 22);
            this.mnuDeductionsSummary.Text = "Deductions Summary";
            this.mnuDeductionsSummary.Click += new System.EventHandler(this.mnuDeductionsSummary_Click);
            // 
            // mnuAllDeductionSummary
            // 
            this.mnuAllDeductionSummary.Name = "mnuAllDeductionSummary";
            this.mnuAllDeductionSummary.Size = new System.Drawing.Size(204, 22);
            this.mnuAllDeductionSummary.Text = "All Deductors Summary";
            this.mnuAllDeductionSummary.Click += new System.EventHandler(this.mnuAllDeductionSummary_Click);
            // 
            // mnuRTSep05
            // 
            this.mnuRTSep05.Name = "mnuRTSep05";
            this.mnuRTSep05.Size = new System.Drawing.Size(251, 6);
            // 
            // mnuDeducteeEntriesWithoutChallan
            // 
            this.mnuDeducteeEntriesWithoutChallan.Name = "mnuDeducteeEntriesWithoutChallan";
            this.mnuDeducteeEntriesWithoutChallan.Size = new System.Drawing.Size(254, 22);
            this.mnuDeducteeEntriesWithoutChallan.Text = "Deductee details without Challan";
            this.mnuDeducteeEntriesWithoutChallan.Click += new System.EventHandler(this.mnuDeducteeEntriesWithoutChallan_Click);
            // 
            // tlStrpDeducteeEntriesWithoutChallanReports
            // 
            this.tlStrpDeducteeEntriesWithoutChallanReports.Name = "tlStrpDeducteeEntriesWithoutChallanReports";
            this.tlStrpDeducteeEntriesWithoutChallanReports.Size = new System.Drawing.Size(251, 6);
            // 
            //mnuForm24QSDComparisionReport
            // 
            this.mnuForm24QSDComparisionReport.Name = "mnuForm24QSDComparisionReport";
            this.mnuForm24QSDComparisionReport.Size = new System.Drawing.Size(254, 22);
            this.mnuForm24QSDComparisionReport.Text = "Salary && TDS Summary";
            this.mnuForm24QSDComparisionReport.Click += new System.EventHandler(this.mnuForm24QSDComparisionReport_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new System.Drawing.Size(251, 6);
            // 
            // mnuRCorrections
            // 
            this.mnuRCorrections.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuRCorrectionStatement, this.mnuRCorrectionLog, this.mnuQuarterlyCorrectionStatement, this.toolStripSeparator4, this.mnuCorrectionCertificates, this.toolStripSeparator22, this.mnuReturnReportsCorrection });
            this.mnuRCorrections.Name = "mnuRCorrections";
            this.mnuRCorrections.Size = new System.Drawing.Size(254, 22);
            this.mnuRCorrections.Text = "Corrections";
            // 
            // mnuRCorrectionStatement
            // 
            this.mnuRCorrectionStatement.Name = "mnuRCorrectionStatement";
            this.mnuRCorrectionStatement.Size = new System.Drawing.Size(247, 22);
            this.mnuRCorrectionStatement.Text = "Correction Statement";
            this.mnuRCorrectionStatement.Click += new System.EventHandler(this.mnuRCorrectionStatement_Click);
            // 
            // mnuRCorrectionLog
            // 
            this.mnuRCorrectionLog.Name = "mnuRCorrectionLog";
            this.mnuRCorrectionLog.Size = new System.Drawing.Size(247, 22);
            this.mnuRCorrectionLog.Text = "Correction Log";
            this.mnuRCorrectionLog.Click += new System.EventHandler(this.mnuRCorrectionLog_Click);
            // 
            // mnuQuarterlyCorrectionStatement
            // 
            this.mnuQuarterlyCorrectionStatement.Name = "mnuQuarterlyCorrectionStatement";
            this.mnuQuarterlyCorrectionStatement.Size = new System.Drawing.Size(247, 22);
            this.mnuQuarterlyCorrectionStatement.Text = "Quarterly Correction Statement";
            this.mnuQuarterlyCorrectionStatement.Click += new System.EventHandler(this.mnuQuarterlyCorrectionStatement_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(244, 6);
            // 
            // mnuCorrectionCertificates
            // 
            this.mnuCorrectionCertificates.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCorForm16A26Q,
            this.mnuCorForm16A27Q,
            this.mnuCorForm27DA27EQ});
            this.mnuCorrectionCertificates.Name = "mnuCorrectionCertificates";
            this.mnuCorrectionCertificates.Size = new System.Drawing.Size(247, 22);
            this.mnuCorrectionCertificates.Text = "Certificates";
            // 
            // mnuCorForm16A26Q
            // 
            this.mnuCorForm16A26Q.Name = "mnuCorForm16A26Q";
            this.mnuCorForm16A26Q.Size = new System.Drawing.Size(217, 22);
            this.mnuCorForm16A26Q.Text = "Form 131 (16A) [140(26Q)]";
            this.mnuCorForm16A26Q.Click += new System.EventHandler(this.mnuCorForm16A26Q_Click);
            // 
            // mnuCorForm16A27Q
            // 
            this.mnuCorForm16A27Q.Name = "mnuCorForm16A27Q";
            this.mnuCorForm16A27Q.Size = new System.Drawing.Size(217, 22);
            this.mnuCorForm16A27Q.Text = "Form 131 (16A) [144(27Q)]";
            this.mnuCorForm16A27Q.Click += new System.EventHandler(this.mnuCorForm16A27Q_Click);
            // 
            // mnuCorForm27DA27EQ
            // 
            this.mnuCorForm27DA27EQ.Name = "mnuCorForm27DA27EQ";
            this.mnuCorForm27DA27EQ.Size = new System.Drawing.Size(217, 22);
            this.mnuCorForm27DA27EQ.Text = "Form 133 (27D) [143(27EQ)]";
            this.mnuCorForm27DA27EQ.Click += new System.EventHandler(this.mnuCorForm16A27EQ_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(244, 6);
            // 
            // mnuReturnReportsCorrection
            // 
            this.mnuReturnReportsCorrection.Name = "mnuReturnReportsCorrection";
            this.mnuReturnReportsCorrection.Size = new System.Drawing.Size(247, 22);
            this.mnuReturnReportsCorrection.Text = "Return Reports";
            this.mnuReturnReportsCorrection.Click += new System.EventHandler(this.mnuReturnReportsCorrection_Click);
            // 
            // mnuRTSep03
            // 
            this.mnuRTSep03.Name = "mnuRTSep03";
            this.mnuRTSep03.Size = new System.Drawing.Size(251, 6);
            // 
            // mnuRQueryReport
            // 
            this.mnuRQueryReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuChallanQueryReport, this.mnuDeducteeQueryReport });
            this.mnuRQueryReport.Name = "mnuRQueryReport";
            this.mnuRQueryReport.Size = new System.Drawing.Size(254, 22);
            this.mnuRQueryReport.Text = "Query Report";
            // 
            // mnuChallanQueryReport
            // 
            this.mnuChallanQueryReport.Name = "mnuChallanQueryReport";
            this.mnuChallanQueryReport.Size = new System.Drawing.Size(126, 22);
            this.mnuChallanQueryReport.Text = "Challan";
            this.mnuChallanQueryReport.Click += new System.EventHandler(this.mnuChallanQueryReport_Click);
            // 
            // mnuDeducteeQueryReport
            // 
            this.mnuDeducteeQueryReport.Name = "mnuDeducteeQueryReport";
            this.mnuDeducteeQueryReport.Size = new System.Drawing.Size(126, 22);
            this.mnuDeducteeQueryReport.Text = "Deductee";
            this.mnuDeducteeQueryReport.Click += new System.EventHandler(this.mnuDeducteeQueryReport_Click);
            // 
            // mnuRTSep04
            // 
            this.mnuRTSep04.Name = "mnuRTSep04";
            this.mnuRTSep04.Size = new System.Drawing.Size(251, 6);
            // 
            // mnuRMasterLists
            // 
            this.mnuRMasterLists.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuCompanyDetails, this.mnuCompanyList, this.toolStripSeparator8, this.mnuDeducteeList, this.mnuEmployeeList });
            this.mnuRMasterLists.Name = "mnuRMasterLists";
            this.mnuRMasterLists.Size = new System.Drawing.Size(254, 22);
            this.mnuRMasterLists.Text = "Master Lists";
            // 
            // mnuCompanyDetails
            // 
            this.mnuCompanyDetails.Name = "mnuCompanyDetails";
            this.mnuCompanyDetails.Size = new System.Drawing.Size(166, 22);
            this.mnuCompanyDetails.Text = "Company Details";
            this.mnuCompanyDetails.Click += new System.EventHandler(this.mnuCompanyDetails_Click);
            // 
            // mnuCompanyList
            // 
            this.mnuCompanyList.Name = "mnuCompanyList";
            this.mnuCompanyList.Size = new System.Drawing.Size(166, 22);
            this.mnuCompanyList.Text = "Company List";
            this.mnuCompanyList.Click += new System.EventHandler(this.mnuCompanyList_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(163, 6);
            // 
            // mnuDeducteeList
            // 
            this.mnuDeducteeList.Name = "mnuDeducteeList";
            this.mnuDeducteeList.Size = new System.Drawing.Size(166, 22);
            this.mnuDeducteeList.Text = "Deductee List";
            this.mnuDeducteeList.Click += new System.EventHandler(this.mnuDeducteeList_Click);
            // 
            // mnuEmployeeList
            // 
            this.mnuEmployeeList.Name = "mnuEmployeeList";
            this.mnuEmployeeList.Size = new System.Drawing.Size(166, 22);
            this.mnuEmployeeList.Text = "Employee List";
            this.mnuEmployeeList.Click += new System.EventHandler(this.mnuEmployeeList_Click);
            // 
            // mnuRFileGenerationLog
            // 
            this.mnuRFileGenerationLog.Name = "mnuRFileGenerationLog";
            this.mnuRFileGenerationLog.Size = new System.Drawing.Size(254, 22);
            this.mnuRFileGenerationLog.Text = "File Generation Log";
            this.mnuRFileGenerationLog.Click += new System.EventHandler(this.mnuFileGenerationLog_Click);
            // 
            // mnuNSDLInformation
            // 
            this.mnuNSDLInformation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuViewBINInformationOnline, this.mnuViewChallanInformationOnline, this.mnuViewReturnStatusOnline, this.toolStripSeparator9, this.tESTToolStripMenuItem });
            this.mnuNSDLInformation.Name = "mnuNSDLInformation";
            this.mnuNSDLInformation.Size = new System.Drawing.Size(162, 23);
            this.mnuNSDLInformation.Text = "IT Portal/NSDL Information";
            // 
            // mnuViewBINInformationOnline
            // 
            this.mnuViewBINInformationOnline.Name = "mnuViewBINInformationOnline";
            this.mnuViewBINInformationOnline.Size = new System.Drawing.Size(349, 22);
            this.mnuViewBINInformationOnline.Text = "View BIN Information Online";
            this.mnuViewBINInformationOnline.Click += new System.EventHandler(this.mnuViewBINInformationOnline_Click);
            // 
            // mnuViewChallanInformationOnline
            // 
            this.mnuViewChallanInformationOnline.Name = "mnuViewChallanInformationOnline";
            this.mnuViewChallanInformationOnline.ShortcutKeyDisplayString = "Ctrl + I";
            this.mnuViewChallanInformationOnline.Size = new System.Drawing.Size(349, 22);
            this.mnuViewChallanInformationOnline.Text = "View/Download Challan Information Online";
            this.mnuViewChallanInformationOnline.Click += new System.EventHandler(this.mnuViewChallanInformationOnline_Click);
            // 
            // mnuViewReturnStatusOnline
            // 
            this.mnuViewReturnStatusOnline.Name = "mnuViewReturnStatusOnline";
            this.mnuViewReturnStatusOnline.Size = new System.Drawing.Size(349, 22);
            this.mnuViewReturnStatusOnline.Text = "View Return Status Online";
            this.mnuViewReturnStatusOnline.Click += new System.EventHandler(this.mnuViewReturnStatusOnline_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(346, 6);
            this.toolStripSeparator9.Visible = false;
            // 
            // tESTToolStripMenuItem
            // 
            this.tESTToolStripMenuItem.Name = "tESTToolStripMenuItem";
            this.tESTToolStripMenuItem.Size = new System.Drawing.Size(349, 22);
            this.tESTToolStripMenuItem.Text = "TEST";
            this.tESTToolStripMenuItem.Visible = false;
            this.tESTToolStripMenuItem.Click += new System.EventHandler(this.tESTToolStripMenuItem_Click);
            // 
            // mnuTracesInformation
            // 
            this.mnuTracesInformation.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuBulkPANNameValidation,
            this.toolStripSeparator23
            , this.mnuRequestTDSOnline, this.toolStripSeparator14, this.mnuRequestForm16A, this.mnuRequestForm16, this.mnuRequestForm27D, this.toolStripSeparator15, this.mnuRequestForDefaults, this.mnuRequestForTANPANFile, this.mnuDeclarationForNonfiling, this.mnuRequestForPANCorrection, this.toolStripSeparator12, this.mnuDownloadRequestedFiles, this.mnuDirectLogin, this.toolStripSeparator37, this.mnuTracesDashboard, this.mnuCommunication, this.mnuChallanCorrection, this.toolStripSeparator17, this.mnuViewDefaultSummary, this.mnViewStatementStatus, this.mnuViewChallanStatus, this.mnuViewTDSTCSCredit, this.toolStripSeparator24, this.mnuValidate197Certificate, this.toolStripSeparator21, this.mnuDwnldPDFUtility, this.mnuDwnldPDFUtilityPartB, this.mnuDwnldJustificationUtility, this.mnuDwnldPDFUtility27D });
            this.mnuTracesInformation.Name = "mnuTracesInformation";
            this.mnuTracesInformation.Size = new System.Drawing.Size(129, 23);
            this.mnuTracesInformation.Text = "TRACES Information";
            // 
            // mnuBulkPANNameValidation
            // 
            this.mnuBulkPANNameValidation.Name = "mnuBulkPANNameValidation";
            this.mnuBulkPANNameValidation.ShortcutKeyDisplayString = "Ctrl + N";
            this.mnuBulkPANNameValidation.Size = new System.Drawing.Size(430, 22);
            this.mnuBulkPANNameValidation.Text = "PAN Name extractor";
            this.mnuBulkPANNameValidation.Click += new EventHandler(this.mnuBulkPANNameValidation_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(427, 6);
            // 
            // mnuRequestTDSOnline
            // 
            this.mnuRequestTDSOnline.Name = "mnuRequestTDSOnline";
            this.mnuRequestTDSOnline.ShortcutKeyDisplayString = "Ctrl + O";
            this.mnuRequestTDSOnline.Size = new System.Drawing.Size(430, 22);
            this.mnuRequestTDSOnline.Text = "Request for TDS / Conso file Online";
            this.mnuRequestTDSOnline.Click += new System.EventHandler(this.mnuRequestTDSOnline_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(427, 6);
            // 
            // mnuRequestForm16A
            // 
            this.mnuRequestForm16A.Name = "mnuRequestForm16A";
            this.mnuRequestForm16A.Size = new System.Drawing.Size(430, 22);
            this.mnuRequestForm16A.Text = "Request for Form 131 (16A)";
            this.mnuRequestForm16A.Click += new System.EventHandler(this.mnuRequestForm16A_Click);
            // 
            // mnuRequestForm16
            //  
            this.mnuRequestForm16.Name = "mnuRequestForm16";
            this.mnuRequestForm16.Size = new System.Drawing.Size(430, 22);
            this.mnuRequestForm16.Text = "Request for Form 130 (16)";
            this.mnuRequestForm16.Click += new System.EventHandler(this.mnuRequestForm16_Click);
            // 
            // mnuRequestForm27D
            // 
            this.mnuRequestForm27D.Name = "mnuRequestForm27D";
            this.mnuRequestForm27D.Size = new System.Drawing.Size(430, 22);
            this.mnuRequestForm27D.Text = "Request for Form 133 (27D)";
            this.mnuRequestForm27D.Click += new System.EventHandler(this.mnuRequestForm27D_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(427, 6);
            // 
            // mnuRequestForDefaults
            // 
            this.mnuRequestForDefaults.Name = "mnuRequestForDefaults";
            this.mnuRequestForDefaults.Size = new System.Drawing.Size(430, 22);
            this.mnuRequestForDefaults.Text = "Request for Defaults/Justification Report";
            this.mnuRequestForDefaults.Click += new System.EventHandler(this.mnuRequestForDefaults_Click);
            // 
            // mnuRequestForTANPANFile
            // 
            this.mnuRequestForTANPANFile.Name = "mnuRequestForTANPANFile";
            this.mnuRequestForTANPANFile.Size = new System.Drawing.Size(430, 22);
            this.mnuRequestForTANPANFile.Text = "Request for TAN - PAN File";
            this.mnuRequestForTANPANFile.Visible = false;
            this.mnuRequestForTANPANFile.Click += new System.EventHandler(this.mnuRequestForTANPANFile_Click);
            // 
            // mnuDeclarationForNonfiling
            // 
            this.mnuDeclarationForNonfiling.Name = "mnuDeclarationForNonfiling";
            this.mnuDeclarationForNonfiling.Size = new System.Drawing.Size(430, 22);
            this.mnuDeclarationForNonfiling.Text = "Declaration for Non-filing";
            this.mnuDeclarationForNonfiling.Click += new System.EventHandler(this.mnuDeclarationForNonfiling_Click);
            // 
            // mnuRequestForPANCorrection
            // 
            this.mnuRequestForPANCorrection.Name = "mnuRequestForPANCorrection";
            this.mnuRequestForPANCorrection.Size = new System.Drawing.Size(430, 22);
            this.mnuRequestForPANCorrection.Text = "Add Challan / Challan Correction";
            this.mnuRequestForPANCorrection.Click += new System.EventHandler(this.mnuRequestForPANCorrection_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(427, 6);
            // 
            // mnuDownloadRequestedFiles
            // 
            this.mnuDownloadRequestedFiles.Name = "mnuDownloadRequestedFiles";
            this.mnuDownloadRequestedFiles.ShortcutKeyDisplayString = "Ctrl + D";
            this.mnuDownloadRequestedFiles.Size = new System.Drawing.Size(430, 22);
            this.mnuDownloadRequestedFiles.Text = "Download Requested Files";
            this.mnuDownloadRequestedFiles.Click += new System.EventHandler(this.mnuDownloadRequestedFiles_Click);
            // 
            // mnuDirectLogin
            // 
            this.mnuDirectLogin.Name = "mnuDirectLogin";
            this.mnuDirectLogin.Size = new System.Drawing.Size(430, 22);
            this.mnuDirectLogin.Text = "Direct Login";
            this.mnuDirectLogin.Click += new System.EventHandler(this.mnuDirectLogin_Click);
            // 
            // toolStripSeparator37
            // 
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            this.toolStripSeparator37.Size = new System.Drawing.Size(427, 6);
            // 
            // mnuTracesDashboard
            // 
            this.mnuTracesDashboard.Name = "mnuTracesDashboard";
            this.mnuTracesDashboard.Size = new System.Drawing.Size(430, 22);
            this.mnuTracesDashboard.Text = "Dashboard";
            this.mnuTracesDashboard.Click += new System.EventHandler(this.MnuTracesDashboard_Click);
            // 
            // mnuCommunication
            // 
            this.mnuCommunication.DropDownItems.AddRange(new ToolStripItem[] { this.mnuInboxActionRequired, this.mnuInboxNoActionRequired });
            this.mnuCommunication.Name = "mnuCommunication";
            this.mnuCommunication.Size = new System.Drawing.Size(430, 22);
            this.mnuCommunication.Text = "Communication";
            //
            // mnuInboxActionRequired
            //
            this.mnuInboxActionRequired.Name = "mnuInboxActionRequired";
            this.mnuInboxActionRequired.Size = new System.Drawing.Size(217, 22);
            this.mnuInboxActionRequired.Text = "Inbox - Action required";
            this.mnuInboxActionRequired.Click += new System.EventHandler(this.MnuInboxActionRequired_Click);
            //
            // mnuInboxNoActionRequired
            //
            this.mnuInboxNoActionRequired.Name = "mnuInboxNoActionRequired";
            this.mnuInboxNoActionRequired.Size = new System.Drawing.Size(217, 22);
            this.mnuInboxNoActionRequired.Text = "Inbox - No Action required";
            this.mnuInboxNoActionRequired.Click += new System.EventHandler(this.MnuInboxNoActionRequired_Click);
            // 
            // mnuChallanCorrection
            // 
            this.mnuChallanCorrection.Name = "mnuChallanCorrection";
            this.mnuChallanCorrection.Size = new System.Drawing.Size(430, 22);
            this.mnuChallanCorrection.Text = "OLTAS - Challan Correction";
            this.mnuChallanCorrection.Click += new System.EventHandler(this.MnuChallanCorrection_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(427, 6);
            // 
            // mnuViewDefaultSummary
            // 
            this.mnuViewDefaultSummary.Name = "mnuViewDefaultSummary";
            this.mnuViewDefaultSummary.Size = new System.Drawing.Size(430, 22);
            this.mnuViewDefaultSummary.Text = "View Default Summary";
            this.mnuViewDefaultSummary.Click += new System.EventHandler(this.mnuViewDefaultSummary_Click);
            // 
            // mnViewStatementStatus
            // 
            this.mnViewStatementStatus.Name = "mnViewStatementStatus";
            this.mnViewStatementStatus.Size = new System.Drawing.Size(430, 22);
            this.mnViewStatementStatus.Text = "View Statement Status";
            this.mnViewStatementStatus.Click += new System.EventHandler(this.mnViewStatementStatus_Click);
            // 
            // mnuViewChallanStatus
            // 
            this.mnuViewChallanStatus.Name = "mnuViewChallanStatus";
            this.mnuViewChallanStatus.Size = new System.Drawing.Size(430, 22);
            this.mnuViewChallanStatus.Text = "View Challan Status";
            this.mnuViewChallanStatus.Click += new System.EventHandler(this.mnuViewChallanStatus_Click);
            // 
            // mnuViewTDSTCSCredit
            // 
            this.mnuViewTDSTCSCredit.Name = "mnuViewTDSTCSCredit";
            this.mnuViewTDSTCSCredit.Size = new System.Drawing.Size(430, 22);
            this.mnuViewTDSTCSCredit.Text = "View TDS / TCS Credit";
            this.mnuViewTDSTCSCredit.Click += new System.EventHandler(this.mnuViewTDSTCSCredit_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(427, 6);
            //
            // mnuValidate197Certificate
            //
            this.mnuValidate197Certificate.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuValidate197SingleVerification,this.mnuValidate197BulkVerification});
            this.mnuValidate197Certificate.Name = "mnuValidate197Certificate";
            this.mnuValidate197Certificate.Size = new System.Drawing.Size(430, 22);
            this.mnuValidate197Certificate.Text = "Validate 395 (197) Certificate";
            this.mnuValidate197Certificate.Click += new System.EventHandler(this.mnuValidate197Certificate_Click);
            // 
            // mnuValidate197SingleVerification
            // 
            this.mnuValidate197SingleVerification.Name = "mnuValidate197SingleVerification";
            this.mnuValidate197SingleVerification.Size = new System.Drawing.Size(173, 22);
            this.mnuValidate197SingleVerification.Text = "Single Verification";
            this.mnuValidate197SingleVerification.Click += new System.EventHandler(this.mnuValidate197SingleVerification_Click);

            //
            // mnuValidate197BulkVerification
            //
            this.mnuValidate197BulkVerification.Name = "mnuValidate197BulkVerification";
            this.mnuValidate197BulkVerification.Size = new System.Drawing.Size(173, 22);
            this.mnuValidate197BulkVerification.Text = "Bulk Verification";
            this.mnuValidate197BulkVerification.Visible = false;
            this.mnuValidate197BulkVerification.Click += new System.EventHandler(this.mnuValidate197BulkVerification_Click);

            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(427, 6);
            // 
            // mnuDwnldPDFUtility
            // 
            this.mnuDwnldPDFUtility.Name = "mnuDwnldPDFUtility";
            this.mnuDwnldPDFUtility.Size = new System.Drawing.Size(430, 22);
            this.mnuDwnldPDFUtility.Text = "Download PDF Converter Utility to generate TDS Certificate";
            this.mnuDwnldPDFUtility.Click += new System.EventHandler(this.mnuDwnldPDFUtility_Click);
            // 
            // mnuDwnldPDFUtilityPartB
            // 
            this.mnuDwnldPDFUtilityPartB.Name = "mnuDwnldPDFUtilityPartB";
            this.mnuDwnldPDFUtilityPartB.Size = new System.Drawing.Size(430, 22);
            this.mnuDwnldPDFUtilityPartB.Text = "Download PDF Converter Utility to generate TDS Certificate-Part B";
            this.mnuDwnldPDFUtilityPartB.Click += new System.EventHandler(this.mnuDwnldPDFUtilityPartB_Click);
            // 
            // mnuDwnldJustificationUtility
            // 
            this.mnuDwnldJustificationUtility.Name = "mnuDwnldJustificationUtility";
            this.mnuDwnldJustificationUtility.Size = new System.Drawing.Size(430, 22);
            this.mnuDwnldJustificationUtility.Text = "Download Justification Report Generation Utility";
            this.mnuDwnldJustificationUtility.Click += new System.EventHandler(this.mnuDwnldJustificationUtility_Click);
            // 
            // mnuDwnldPDFUtility27D
            // 
            this.mnuDwnldPDFUtility27D.Name = "mnuDwnldPDFUtility27D";
            this.mnuDwnldPDFUtility27D.Size = new System.Drawing.Size(430, 22);
            this.mnuDwnldPDFUtility27D.Text = "Download PDF Converter Utility to Generate 133(27D)";
            this.mnuDwnldPDFUtility27D.Click += new System.EventHandler(this.mnuDwnldPDFUtility27D_Click);
            // 
            // mnuUtilities
            // 
            this.mnuUtilities.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuUpgradeToLicensed, this.tlstrpBuyNow, mnuUpgradeToMU, mnuTlStrpMU, mnuUCalculator,mnuShowUpdates,toolStripSeparator13,mnuTaxCalculatorRegimeWise,mnuMonthlyTDSCalculator,mnuHRACalculator,mnuPANVerification,mnuRenamePDFFiles,mnuMonthlyReminder,this.toolStripSeparator20,this.mnuHealthCheckup , this.mnuVerifyChallans , this.mnuExtractCertificates, this.toolStripSeparator30, this.mnuExportDataToExcel, this.mnuForm3CDTDSSection, this.mnuTDSRates ,this.toolStripSeparator35, this.mnuDTAARateChart27Q,this.mnuNonDTAARateChart27Q, this.toolStripSeparator36 ,this.mnuTagEmployeesToGroup, this.toolStripSeparator27 , this.mnuRegisterDSC , this.mnuDownloadUsefulForms ,this.mnuFileReturn, this.mnuComplianceCheck ,this.USep30,this.mnuTasks,this.toolStripSeparator3, this.mnuImportFromAccess, this.mnuImportFromFVU, this.mnuImportFromJS,this.toolStripSeparator11,this.mnuEPaymentOfTaxes,this.mnuUnlockAllReturns,this.mnuPrintChallan281,this.mnuSearchBSRCode,this.mnuTraceseFilingLoginDetails,this.toolStripSeparator19,this.mnuPreferences,this.mnuShowUsage,this.mnuMultiUserManagement,this.mnuClientManagementStd,this.mnuPANEmpSrlMismatch,this.toolStripSeparator25,this.mnuUnregisterTDSMAN,this.tlStrpUnregisterTDSMAN,this.mnuBuildIndex,this.mnuDeleteReturn,this.USep50,this.mnuQuickLinks,this.toolStripSeparator2,this.mnuUpdateFVU,this.mnuUpdateTDSMAN});
            this.mnuUtilities.Name = "mnuUtilities";
            this.mnuUtilities.Size = new System.Drawing.Size(60, 23);
            this.mnuUtilities.Text = "&Utilities";
            // 
            // mnuUpgradeToLicensed
            // 
            this.mnuUpgradeToLicensed.BackColor = System.Drawing.Color.FromArgb(234, 180, 45);
            this.mnuUpgradeToLicensed.Name = "mnuUpgradeToLicensed";
            this.mnuUpgradeToLicensed.Size = new System.Drawing.Size(332, 22);
            this.mnuUpgradeToLicensed.Text = "Upgrade to Licensed";
            this.mnuUpgradeToLicensed.Click += new System.EventHandler(this.mnuUpgradeToLicensed_Click);
            // 
            // tlstrpBuyNow
            // 
            this.tlstrpBuyNow.Name = "tlstrpBuyNow";
            this.tlstrpBuyNow.Size = new System.Drawing.Size(329, 6);
            // 
            // mnuUpgradeToMU
            // 
            this.mnuUpgradeToMU.Image = ((System.Drawing.Image)(resources.GetObject("mnuUpgradeToMU.Image")));
            this.mnuUpgradeToMU.Name = "mnuUpgradeToMU";
            this.mnuUpgradeToMU.Size = new System.Drawing.Size(332, 22);
            this.mnuUpgradeToMU.Text = "Upgrade to MultiUser";
            this.mnuUpgradeToMU.Visible = false;
            this.mnuUpgradeToMU.Click += new System.EventHandler(this.mnuUpgradeToMU_Click);
            // 
            // mnuTlStrpMU
            // 
            this.mnuTlStrpMU.Name = "mnuTlStrpMU";
            this.mnuTlStrpMU.Size = new System.Drawing.Size(329, 6);
            this.mnuTlStrpMU.Visible = false;
            // 
            // mnuUCalculator
            // 
            this.mnuUCalculator.Name = "mnuUCalculator";
            this.mnuUCalculator.Size = new System.Drawing.Size(332, 22);
            this.mnuUCalculator.Text = "&Calculator";
            this.mnuUCalculator.Click += new System.EventHandler(this.mnuUCalculator_Click);

            // 
            // mnuShowUpdates
            // 
            this.mnuShowUpdates.Name = "mnuShowUpdates";
            this.mnuShowUpdates.Size = new System.Drawing.Size(332, 22);
            this.mnuShowUpdates.Text = "View Update Document";
            this.mnuShowUpdates.Click += new System.EventHandler(this.mnuShowUpdates_Click);

            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(329, 6);

            // 
            // mnuTaxCalculatorRegimeWise
            // 
            this.mnuTaxCalculatorRegimeWise.Name = "mnuTaxCalculatorRegimeWise";
            this.mnuTaxCalculatorRegimeWise.Size = new System.Drawing.Size(332, 22);
            this.mnuTaxCalculatorRegimeWise.Text = "Tax Calculator – Old / New Regime";
            this.mnuTaxCalculatorRegimeWise.Click += new System.EventHandler(this.MnuTaxCalculatorRegimeWise_Click);

            //
            // mnuMonthlyTDSCalculator
            // 
            this.mnuMonthlyTDSCalculator.Name = "mnuMonthlyTDSCalculator";
            this.mnuMonthlyTDSCalculator.Size = new System.Drawing.Size(332, 22);
            this.mnuMonthlyTDSCalculator.Text = "Monthly TDS Calculator (Salary)";
            this.mnuMonthlyTDSCalculator.Click += new System.EventHandler(this.mnuMonthlyTDSCalculator_Click);
            // 
            // mnuHRACalculator
            // 
            this.mnuHRACalculator.Name = "mnuHRACalculator";
            this.mnuHRACalculator.Size = new System.Drawing.Size(332, 22);
            this.mnuHRACalculator.Text = "HRA Calculator";
            this.mnuHRACalculator.Visible = false;
            this.mnuHRACalculator.Click += new System.EventHandler(this.mnuHRACalculator_Click);
            // 
            // mnuPANVerification
            // 
            this.mnuPANVerification.Name = "mnuPANVerification";
            this.mnuPANVerification.Size = new System.Drawing.Size(332, 22);
            this.mnuPANVerification.Text = "PAN Verification";
            this.mnuPANVerification.Click += new System.EventHandler(this.mnuPANVerification_Click);
            //
            // mnuRenamePDFFiles
            // 
            this.mnuRenamePDFFiles.Name = "mnuRenamePDFFiles";
            this.mnuRenamePDFFiles.Size = new System.Drawing.Size(332, 22);
            this.mnuRenamePDFFiles.Text = "Rename PDF Files";
            this.mnuRenamePDFFiles.Click += new System.EventHandler(this.mnuRenamePDFFiles_Click);
            //
            // mnuMonthlyReminder
            // 
            this.mnuMonthlyReminder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuEmailSetupMonthlyReminder, this.mnuEmailFormatMonthlyReminder, this.toolStripSeparator39, this.mnuEandEmailMonthlyReminder});
            this.mnuMonthlyReminder.Name = "mnuMonthlyReminder";
            this.mnuMonthlyReminder.Size = new System.Drawing.Size(332, 22);
            this.mnuMonthlyReminder.Text = "Monthly Reminder";
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(329, 6);
            // 
            // mnuHealthCheckup
            // 
            this.mnuHealthCheckup.Name = "mnuHealthCheckup";
            this.mnuHealthCheckup.ShortcutKeyDisplayString = "Ctrl + T";
            this.mnuHealthCheckup.Size = new System.Drawing.Size(332, 22);
            this.mnuHealthCheckup.Text = "Predict Defaults"; 
            this.mnuHealthCheckup.Visible = false;
            this.mnuHealthCheckup.Click += new System.EventHandler(this.mnuHealthCheckup_Click);
            // 
            // mnuVerifyChallans
            // 
            this.mnuVerifyChallans.Name = "mnuVerifyChallans";
            this.mnuVerifyChallans.ShortcutKeyDisplayString = "Ctrl + Y";
            this.mnuVerifyChallans.Size = new System.Drawing.Size(332, 22);
            this.mnuVerifyChallans.Text = "Verify Challans";
            this.mnuVerifyChallans.Click += new System.EventHandler(this.mnuVerifyChallans_Click);
            this.mnuExtractCertificates.Name = "mnuExtractCertificates";
            this.mnuExtractCertificates.Size = new System.Drawing.Size(332, 22);
            this.mnuExtractCertificates.Text = "Extract Certificates";
            this.mnuExtractCertificates.Click += new System.EventHandler(this.MnuExtractCertificates_Click);
            //
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(329, 6);
            //
            // mnuExportDataToExcel
            // 
            this.mnuExportDataToExcel.Name = "mnuExportDataToExcel";
            this.mnuExportDataToExcel.Size = new System.Drawing.Size(332, 22);
            this.mnuExportDataToExcel.Text = "Export Data to CSV/Excel";
            this.mnuExportDataToExcel.Visible = false;
            this.mnuExportDataToExcel.Click += new System.EventHandler(this.mnuExportDataToExcel_Click);
            // 
            // mnuForm3CDTDSSection
            // 
            this.mnuForm3CDTDSSection.Name = "mnuForm3CDTDSSection";
            this.mnuForm3CDTDSSection.Size = new System.Drawing.Size(332, 22);
            this.mnuForm3CDTDSSection.Text = "Form 26 (3CD) [ TDS Section ]";
            this.mnuForm3CDTDSSection.Visible = false;
            this.mnuForm3CDTDSSection.Click += new System.EventHandler(this.mnuForm3CDTDSSection_Click);
            // 
            // mnuTDSRates
            // 
            this.mnuTDSRates.Name = "mnuTDSRates";
            this.mnuTDSRates.Size = new System.Drawing.Size(332, 22);
            this.mnuTDSRates.Text = "TDS Rate Chart";
            this.mnuTDSRates.Click += new System.EventHandler(this.mnuTDSRates_Click);
            //
            // toolStripSeparator35
            // 
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            this.toolStripSeparator35.Size = new System.Drawing.Size(329, 6);
            //
            // mnuDTAARateChart27Q
            // 
            this.mnuDTAARateChart27Q.Name = "mnuDTAARateChart27Q";
            this.mnuDTAARateChart27Q.Size = new System.Drawing.Size(332, 22);
            this.mnuDTAARateChart27Q.Text = "DTAA Rate Chart - 144 (27Q)";
            this.mnuDTAARateChart27Q.Click += new System.EventHandler(this.MnuDTAARateChart27Q_Click);
            this.mnuNonDTAARateChart27Q.Name = "mnuNonDTAARateChart27Q";
            this.mnuNonDTAARateChart27Q.Size = new System.Drawing.Size(332, 22);
            this.mnuNonDTAARateChart27Q.Text = "Section 1057 (195) IT Rates - 144 (27Q)";
            this.mnuNonDTAARateChart27Q.Click += new System.EventHandler(this.MnuNonDTAARateChart27Q_Click);
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            this.toolStripSeparator36.Size = new System.Drawing.Size(329, 6);
            // 
            // mnuTagEmployeesToGroup
            // 
            this.mnuTagEmployeesToGroup.Name = "mnuTagEmployeesToGroup";
            this.mnuTagEmployeesToGroup.Size = new System.Drawing.Size(332, 22);
            this.mnuTagEmployeesToGroup.Text = "Tag Employees To Group";
            this.mnuTagEmployeesToGroup.Visible = false;
            this.mnuTagEmployeesToGroup.Click += new System.EventHandler(this.mnuTagEmployeesToGroup_Click);
            //
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(329, 6);
            this.toolStripSeparator27.Visible = false;
            // 
            // mnuRegisterDSC
            // 
            this.mnuRegisterDSC.Name = "mnuRegisterDSC";
            this.mnuRegisterDSC.Size = new System.Drawing.Size(332, 22);
            this.mnuRegisterDSC.Text = "Register DSC (Digital Signature)";
            this.mnuRegisterDSC.Visible = false;
            this.mnuRegisterDSC.Click += new System.EventHandler(this.mnuRegisterDSC_Click);
            // 
            // mnuDownloadUsefulForms
            // 
            this.mnuDownloadUsefulForms.Name = "mnuDownloadUsefulForms";
            this.mnuDownloadUsefulForms.Size = new System.Drawing.Size(332, 22);
            this.mnuDownloadUsefulForms.Text = "Download Useful Forms";
            this.mnuDownloadUsefulForms.Click += new System.EventHandler(this.mnudownloadUsefulForms_Click);
            //
            // mnuFileReturn
            //
            this.mnuFileReturn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuUploadTDS, this.mnuViewTDS });
            this.mnuFileReturn.Name = "mnuFileReturn";
            this.mnuFileReturn.Size = new System.Drawing.Size(332, 22);
            this.mnuFileReturn.Text = "File Return Online";
            // 
            // mnuUploadTDS
            // 
            this.mnuUploadTDS.Name = "mnuUploadTDS";
            this.mnuUploadTDS.Size = new System.Drawing.Size(135, 22);
            this.mnuUploadTDS.Text = "Upload TDS";
            this.mnuUploadTDS.Click += new System.EventHandler(this.mnuUploadTDS_Click);
            // 
            // mnuViewTDS
            // 
            this.mnuViewTDS.Name = "mnuViewTDS";
            this.mnuViewTDS.Size = new System.Drawing.Size(135, 22);
            this.mnuViewTDS.Text = "View TDS";
            this.mnuViewTDS.Click += new System.EventHandler(this.mnuViewTDS_Click);
            //
            // mnuComplianceCheck
            //
            this.mnuComplianceCheck.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuComplianceCheckImportExport, this.mnuComplianceCheckView });
            this.mnuComplianceCheck.Name = "mnuComplianceCheck";
            this.mnuComplianceCheck.Size = new System.Drawing.Size(332, 22);
            this.mnuComplianceCheck.Text = "Compliance Check for Section 206AB && 206CCA";
            this.mnuComplianceCheck.Visible = false;
            // 
            // mnuComplianceCheckImportExport
            // 
            this.mnuComplianceCheckImportExport.Name = "mnuComplianceCheckImportExport";
            this.mnuComplianceCheckImportExport.Size = new System.Drawing.Size(155, 22);
            this.mnuComplianceCheckImportExport.Text = "Import / Export";
            this.mnuComplianceCheckImportExport.Click += new System.EventHandler(this.mnuComplianceCheckImportExport_Click);
            // 
            // mnuComplianceCheckView
            // 
            this.mnuComplianceCheckView.Name = "mnuComplianceCheckView";
            this.mnuComplianceCheckView.Size = new System.Drawing.Size(155, 22);
            this.mnuComplianceCheckView.Text = "View";
            this.mnuComplianceCheckView.Click += new System.EventHandler(this.mnuComplianceCheckView_Click);
            //
            // USep30
            // 
            this.USep30.Name = "USep30";
            this.USep30.Size = new System.Drawing.Size(329, 6);
            //
            // mnuTasks
            // 
            this.mnuTasks.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuUTBackup, this.mnuSetAutoBackup, this.toolStripSeparator26, mnuUTRestore, this.mnuCompressDBSize });
            this.mnuTasks.Name = "mnuTasks";
            this.mnuTasks.Size = new System.Drawing.Size(332, 22);
            this.mnuTasks.Text = "&Backup / Restore / Compress";
            this.mnuTasks.Click += new System.EventHandler(this.mnuTasks_Click);
            // 
            // mnuUTBackup
            // 
            this.mnuUTBackup.Name = "mnuUTBackup";
            this.mnuUTBackup.Size = new System.Drawing.Size(212, 22);
            this.mnuUTBackup.Text = "&Backup";
            this.mnuUTBackup.Click += new System.EventHandler(this.mnuUTBackup_Click);
            // 
            // mnuSetAutoBackup
            // 
            this.mnuSetAutoBackup.Name = "mnuSetAutoBackup";
            this.mnuSetAutoBackup.Size = new System.Drawing.Size(212, 22);
            this.mnuSetAutoBackup.Text = "Set Auto Backup";
            this.mnuSetAutoBackup.Click += new System.EventHandler(this.mnuSetAutoBackup_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(209, 6);
            // 
            // mnuUTRestore
            // 
            this.mnuUTRestore.Name = "mnuUTRestore";
            this.mnuUTRestore.Size = new System.Drawing.Size(212, 22);
            this.mnuUTRestore.Text = "Restore";
            this.mnuUTRestore.Click += new System.EventHandler(this.mnuUTRestore_Click);
            // 
            // mnuCompressDBSize
            // 
            this.mnuCompressDBSize.Name = "mnuCompressDBSize";
            this.mnuCompressDBSize.Size = new System.Drawing.Size(212, 22);
            this.mnuCompressDBSize.Text = "Compress Database Size";
            this.mnuCompressDBSize.Visible = false;
            this.mnuCompressDBSize.Click += new System.EventHandler(this.mnuCompress_Click);
            //
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(329, 6);
            this.toolStripSeparator3.Visible = false;
            // 
            // mnuImportFromAccess
            // 
            this.mnuImportFromAccess.Name = "mnuImportFromAccess";
            this.mnuImportFromAccess.Size = new System.Drawing.Size(332, 22);
            this.mnuImportFromAccess.Text = "Import from any TDSMAN database backup";
            this.mnuImportFromAccess.Visible = false;
            this.mnuImportFromAccess.Click += new System.EventHandler(this.mnuImportFromAccess_Click);
            // 
            // mnuImportFromFVU
            // 
            this.mnuImportFromFVU.Name = "mnuImportFromFVU";
            this.mnuImportFromFVU.Size = new System.Drawing.Size(332, 22);
            this.mnuImportFromFVU.Text = "Import from FVU";
            this.mnuImportFromFVU.Visible = false;
            this.mnuImportFromFVU.Click += new System.EventHandler(this.mnuImportFromFVU_Click);
            // 
            // mnuImportFromJS
            // 
            this.mnuImportFromJS.Name = "mnuImportFromJS";
            this.mnuImportFromJS.Size = new System.Drawing.Size(332, 22);
            this.mnuImportFromJS.Text = "Import Masters from JS@eTDS";
            this.mnuImportFromJS.Visible = false;
            this.mnuImportFromJS.Click += new System.EventHandler(this.mnuImportFromJS_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(329, 6);
            //
            // mnuEPaymentOfTaxes
            //
            this.mnuEPaymentOfTaxes.DropDownItems.AddRange(new ToolStripItem[] {this.mnuPayTaxOnline, this.mnuEqualizationLevy , this.mnuPayTDS, this.toolStripMenuItem1, this.toolStripMenuItem2 });
            this.mnuEPaymentOfTaxes.Name = "mnuEPaymentOfTaxes";
            this.mnuEPaymentOfTaxes.Size = new System.Drawing.Size(332, 22);
            this.mnuEPaymentOfTaxes.Text = "e-Payment of Taxes";
            // 
            // mnuPayTaxOnline
            //
            this.mnuPayTaxOnline.Name = "mnuPayTaxOnline";
            this.mnuPayTaxOnline.Size = new System.Drawing.Size(314, 22);
            this.mnuPayTaxOnline.Text = "Pay Tax Online (Challan 281) - Auto Fill";
            this.mnuPayTaxOnline.Click += new System.EventHandler(this.mnuPayTaxOnline_Click);

            //mnuEqualizationLevy
            this.mnuEqualizationLevy.Name = "mnuEqualizationLevy";
            this.mnuEqualizationLevy.Size = new System.Drawing.Size(314, 22);
            this.mnuEqualizationLevy.Text = "Pay Equalization Levy - Challan no. / ITNS 285";
            this.mnuEqualizationLevy.Visible = false;
            this.mnuEqualizationLevy.Click += new System.EventHandler(this.mnuEqualizationLevy_Click);

            //
            //mnuPayTDS
            //
            this.mnuPayTDS.DropDownItems.AddRange(new ToolStripItem[] { this.mnuPayTDSOnPropertyForm26QB, this.mnuPayTDSOnPaymentToResidentContractor });
            this.mnuPayTDS.Name = "mnuPayTDS";
            this.mnuPayTDS.Size = new System.Drawing.Size(314, 22);
            this.mnuPayTDS.Text = "Pay TDS";
            this.mnuPayTDS.Visible = false;
            //
            // mnuPayTDSOnPropertyForm26QB
            //
            this.mnuPayTDSOnPropertyForm26QB.Name = "mnuPayTDSOnPropertyForm26QB";
            this.mnuPayTDSOnPropertyForm26QB.Size = new System.Drawing.Size(493, 22);
            this.mnuPayTDSOnPropertyForm26QB.Text = "Pay TDS on Property (Form 26QB)";
            this.mnuPayTDSOnPropertyForm26QB.Click += new EventHandler(this.mnuPayTDSOnPropertyForm26QB_Click);
            //
            // mnuPayTDSOnPaymentToResidentContractor
            //
            this.mnuPayTDSOnPaymentToResidentContractor.Name = "mnuPayTDSOnPaymentToResidentContractor";
            this.mnuPayTDSOnPaymentToResidentContractor.Size = new System.Drawing.Size(493, 22);
            this.mnuPayTDSOnPaymentToResidentContractor.Text = "Pay TDS on Payment to Resident Contractors and Professionals (Form 26QD)";
            this.mnuPayTDSOnPaymentToResidentContractor.Click += new EventHandler(this.mnuPayTDSOnPaymentToResidentContractor_Click);
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.mnuPayDemandPaymentForTDSOnPropertyForm26QB, this.mnuPayDemandPaymentForRentOnPropertyForm26QC, this.mnuPayDemandPaymentForTDSOnPaymentToResidentContractorsAndProfessionalsForm26QD });
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(314, 22);
            this.toolStripMenuItem1.Text = "Pay Demand Payment";
            this.toolStripMenuItem1.Visible = false;
            //
            // mnuPayDemandPaymentForTDSOnPropertyForm26QB
            //
            this.mnuPayDemandPaymentForTDSOnPropertyForm26QB.Name = "mnuPayDemandPaymentForTDSOnPropertyForm26QB";
            this.mnuPayDemandPaymentForTDSOnPropertyForm26QB.Size = new System.Drawing.Size(611, 22);
            this.mnuPayDemandPaymentForTDSOnPropertyForm26QB.Text = "Pay Demand Payment for TDS on Property (Form 26QB)";
            this.mnuPayDemandPaymentForTDSOnPropertyForm26QB.Click += new EventHandler(this.mnuPayDemandPaymentForTDSOnPropertyForm26QB_Click);
            //
            // mnuPayDemandPaymentForRentOnPropertyForm26QC
            //
            this.mnuPayDemandPaymentForRentOnPropertyForm26QC.Name = "mnuPayDemandPaymentForRentOnPropertyForm26QC";
            this.mnuPayDemandPaymentForRentOnPropertyForm26QC.Size = new System.Drawing.Size(611, 22);
            this.mnuPayDemandPaymentForRentOnPropertyForm26QC.Text = "Pay Demand Payment for Rent on Property (Form 26QC)";
            this.mnuPayDemandPaymentForRentOnPropertyForm26QC.Click += new EventHandler(this.mnuPayDemandPaymentForRentOnPropertyForm26QC_Click);
            //
            // mnuPayDemandPaymentForTDSOnPaymentToResidentContractorsAndProfessionalsForm26QD
            //
            this.mnuPayDemandPaymentForTDSOnPaymentToResidentContractorsAndProfessionalsForm26QD.Name = "mnuPayDemandPaymentForTDSOnPaymentToResidentContractorsAndProfessionalsForm26QD";
            this.mnuPayDemandPaymentForTDSOnPaymentToResidentContractorsAndProfessionalsForm26QD.Size = new System.Drawing.Size(611, 22);
            this.mnuPayDemandPaymentForTDSOnPaymentToResidentContractorsAndProfessionalsForm26QD.Text = "Pay Demand Payment for TDS on Payment to Resident Contractors and Professionals (Form 26QD)";
            this.mnuPayDemandPaymentForTDSOnPaymentToResidentContractorsAndProfessionalsForm26QD.Click += new EventHandler(this.mnuPayDemandPaymentForTDSOnPaymentToResidentContractorsAndProfessionalsForm26QD_Click);

            this.toolStripMenuItem2.DropDownItems.AddRange(new ToolStripItem[] { this.mnuPayChallanNoITNS280, this.mnuPayChallanNoITNS282, this.mnuPayChallanNoITNS283 });
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(314, 22);
            this.toolStripMenuItem2.Text = "Pay Non TDS/TCS";
            this.toolStripMenuItem2.Visible = false;

            this.mnuPayChallanNoITNS280.Name = "mnuPayChallanNoITNS280";
            this.mnuPayChallanNoITNS280.Size = new System.Drawing.Size(217, 22);
            this.mnuPayChallanNoITNS280.Text = "Pay CHALLAN NO./ITNS 280";
            this.mnuPayChallanNoITNS280.Click += new EventHandler(this.mnuPayChallanNoITNS280_Click);

            this.mnuPayChallanNoITNS282.Name = "mnuPayChallanNoITNS282";
            this.mnuPayChallanNoITNS282.Size = new System.Drawing.Size(217, 22);
            this.mnuPayChallanNoITNS282.Text = "Pay CHALLAN NO./ITNS 282";
            this.mnuPayChallanNoITNS282.Click += new EventHandler(this.mnuPayChallanNoITNS282_Click);

            this.mnuPayChallanNoITNS283.Name = "mnuPayChallanNoITNS283";
            this.mnuPayChallanNoITNS283.Size = new System.Drawing.Size(217, 22);
            this.mnuPayChallanNoITNS283.Text = "Pay CHALLAN NO./ITNS 283";
            this.mnuPayChallanNoITNS283.Click += new EventHandler(this.mnuPayChallanNoITNS283_Click);

            // 
            // mnuUnlockAllReturns
            // 
            this.mnuUnlockAllReturns.Name = "mnuUnlockAllReturns";
            this.mnuUnlockAllReturns.Size = new System.Drawing.Size(332, 22);
            this.mnuUnlockAllReturns.Text = "Unlock all Returns";
            this.mnuUnlockAllReturns.Visible = false;
            this.mnuUnlockAllReturns.Click += new System.EventHandler(this.mnuUnlockAllReturns_Click);
            // 
            // mnuPrintChallan281
            // 
            this.mnuPrintChallan281.Name = "mnuPrintChallan281";
            this.mnuPrintChallan281.Size = new System.Drawing.Size(332, 22);
            this.mnuPrintChallan281.Text = "Print Challan 281";
            this.mnuPrintChallan281.Visible = false;
            this.mnuPrintChallan281.Click += new System.EventHandler(this.mnuPrintChallan281_Click);
            // 
            // mnuSearchBSRCode
            // 
            this.mnuSearchBSRCode.Name = "mnuSearchBSRCode";
            this.mnuSearchBSRCode.Size = new System.Drawing.Size(332, 22);
            this.mnuSearchBSRCode.Text = "Search BSR Code";
            this.mnuSearchBSRCode.Click += new System.EventHandler(this.mnuSearchBSRCode_Click);
            //
            // mnuTraceseFilingLoginDetails
            //
            this.mnuTraceseFilingLoginDetails.Name = "mnuTraceseFilingLoginDetails";
            this.mnuTraceseFilingLoginDetails.Size = new System.Drawing.Size(332, 22);
            this.mnuTraceseFilingLoginDetails.Text = "Traces/e-Filing Login Details";
            this.mnuTraceseFilingLoginDetails.Visible = false;
            this.mnuTraceseFilingLoginDetails.Click += new System.EventHandler(this.mnuTraceseFilingLoginDetails_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(329, 6);
            // 
            // mnuPreferences
            // 
            this.mnuPreferences.Name = "mnuPreferences";
            this.mnuPreferences.Size = new System.Drawing.Size(332, 22);
            this.mnuPreferences.Text = "Preferences";
            this.mnuPreferences.Click += new System.EventHandler(this.mnuSecurityPreferences_Click);
            // 
            // mnuShowUsage
            // 
            this.mnuShowUsage.Name = "mnuShowUsage";
            this.mnuShowUsage.Size = new System.Drawing.Size(332, 22);
            this.mnuShowUsage.Text = "Show Usage - Deductee Records";
            this.mnuShowUsage.Click += new System.EventHandler(this.mnuShowUsage_Click);
            //
            // mnuMultiUserManagement
            //
            this.mnuMultiUserManagement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuClientAccessManagement, this.mnuClientManagement, this.mnuCompanyAccessManagement });
            this.mnuMultiUserManagement.Name = "mnuMultiUserManagement";
            this.mnuMultiUserManagement.Size = new System.Drawing.Size(332, 22);
            this.mnuMultiUserManagement.Text = "Multi User Management";
            this.mnuMultiUserManagement.Visible = false;
            // 
            // mnuClientAccessManagement
            // 
            this.mnuClientAccessManagement.Name = "mnuClientAccessManagement";
            this.mnuClientAccessManagement.Size = new System.Drawing.Size(245, 22);
            this.mnuClientAccessManagement.Text = "Client Access Management";
            this.mnuClientAccessManagement.Visible = false;
            this.mnuClientAccessManagement.Click += new System.EventHandler(this.mnuClientAccessManagement_Click);
            // 
            // mnuClientManagement
            // 
            this.mnuClientManagement.Name = "mnuClientManagement";
            this.mnuClientManagement.Size = new System.Drawing.Size(245, 22);
            this.mnuClientManagement.Text = "Client Management";
            this.mnuClientManagement.Visible = false;
            this.mnuClientManagement.Click += new System.EventHandler(this.mnuClientManagement_Click);
            // 
            // mnuCompanyAccessManagement
            // 
            this.mnuCompanyAccessManagement.Name = "mnuCompanyAccessManagement";
            this.mnuCompanyAccessManagement.Size = new System.Drawing.Size(245, 22);
            this.mnuCompanyAccessManagement.Text = "Company Access Management";
            this.mnuCompanyAccessManagement.Visible = false;
            this.mnuCompanyAccessManagement.Click += new System.EventHandler(this.mnuCompanyAccessManagement_Click);
            // 
            // mnuClientManagementStd
            // 
            this.mnuClientManagementStd.Name = "mnuClientManagementStd";
            this.mnuClientManagementStd.Size = new System.Drawing.Size(332, 22);
            this.mnuClientManagementStd.Text = "Client Management";
            this.mnuClientManagementStd.Visible = false;
            this.mnuClientManagementStd.Click += new System.EventHandler(this.mnuClientManagementStd_Click);
            // 
            // mnuPANEmpSrlMismatch
            // 
            this.mnuPANEmpSrlMismatch.Name = "mnuPANEmpSrlMismatch";
            this.mnuPANEmpSrlMismatch.Size = new System.Drawing.Size(332, 22);
            this.mnuPANEmpSrlMismatch.Text = "PAN - EmpSrl. No. Mismatch";
            this.mnuPANEmpSrlMismatch.Visible = false;
            this.mnuPANEmpSrlMismatch.Click += new System.EventHandler(this.mnuPANEmpSrlMismatch_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(329, 6);
            // 
            // mnuUnregisterTDSMAN
            // 
            this.mnuUnregisterTDSMAN.Name = "mnuUnregisterTDSMAN";
            this.mnuUnregisterTDSMAN.Size = new System.Drawing.Size(332, 22);
            this.mnuUnregisterTDSMAN.Text = "Unregister TDSMAN";
            this.mnuUnregisterTDSMAN.Click += new System.EventHandler(this.mnuUnregisterTDSMAN_Click);
            // 
            // tlStrpUnregisterTDSMAN 
            // 
            this.tlStrpUnregisterTDSMAN.Name = "tlStrpUnregisterTDSMAN";
            this.tlStrpUnregisterTDSMAN.Size = new System.Drawing.Size(329, 6);
            // 
            // mnuBuildIndex
            // 
            this.mnuBuildIndex.Name = "mnuBuildIndex";
            this.mnuBuildIndex.Size = new System.Drawing.Size(332, 22);
            this.mnuBuildIndex.Text = "Build Index";
            this.mnuBuildIndex.Click += new System.EventHandler(this.mnuBuildIndex_Click);
            //
            //mnuDeleteReturn
            //
            this.mnuDeleteReturn.Name = "mnuDeleteReturn";
            this.mnuDeleteReturn.Size = new System.Drawing.Size(332, 22);
            this.mnuDeleteReturn.Text = "Delete Return";
            this.mnuDeleteReturn.Click += new System.EventHandler(this.mnuDeleteReturn_Click);
            // 
            // USep50
            // 
            this.USep50.Name = "USep50";
            this.USep50.Size = new System.Drawing.Size(329, 6);
            this.USep50.Visible = false;
            // 
            // mnuQuickLinks
            // 
            this.mnuQuickLinks.Name = "mnuQuickLinks";
            this.mnuQuickLinks.Size = new System.Drawing.Size(332, 22);
            this.mnuQuickLinks.Text = "Quick Links";
            this.mnuQuickLinks.Visible = false;
            this.mnuQuickLinks.Click += new System.EventHandler(this.mnuQuickLinks_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(329, 6);
            // 
            // mnuUpdateFVU
            // 
            this.mnuUpdateFVU.Name = "mnuUpdateFVU";
            this.mnuUpdateFVU.Size = new System.Drawing.Size(332, 22);
            this.mnuUpdateFVU.Text = "Update File Validation Utility";
            this.mnuUpdateFVU.Click += new System.EventHandler(this.mnuUpdateFVU_Click);
            // 
            // mnuUpdateTDSMAN
            // 
            this.mnuUpdateTDSMAN.Image = ((System.Drawing.Image)(resources.GetObject("mnuUpdateTDSMAN.Image")));
            this.mnuUpdateTDSMAN.Name = "mnuUpdateTDSMAN";
            this.mnuUpdateTDSMAN.Size = new System.Drawing.Size(332, 22);
            this.mnuUpdateTDSMAN.Text = "Update Software";
            this.mnuUpdateTDSMAN.Click += new System.EventHandler(this.mnuUpdateTDSMAN_Click);
            // 
            // mnuBuyNow
            // 
            this.mnuBuyNow.BackColor = System.Drawing.Color.FromArgb(234, 168, 45);
            this.mnuBuyNow.BackgroundImageLayout = ImageLayout.None;
            this.mnuBuyNow.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuBuyNow.ForeColor = System.Drawing.Color.Black;
            this.mnuBuyNow.Name = "mnuBuyNow";
            this.mnuBuyNow.Size = new System.Drawing.Size(99, 23);
            this.mnuBuyNow.Text = "- Buy Now -";
            this.mnuBuyNow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mnuBuyNow.Visible = false;
            this.mnuBuyNow.Click += new System.EventHandler(this.mnuBuyNow_Click);
            // 
            // mnuUpgradeNewFAYear
            // 
            this.mnuUpgradeNewFAYear.AutoSize = false;
            this.mnuUpgradeNewFAYear.BackColor = System.Drawing.SystemColors.Control;
            this.mnuUpgradeNewFAYear.BackgroundImageLayout = ImageLayout.None;
            this.mnuUpgradeNewFAYear.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuUpgradeNewFAYear.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.mnuUpgradeNewFAYear.Image = ((System.Drawing.Image)(resources.GetObject("mnuUpgradeNewFAYear.Image")));
            this.mnuUpgradeNewFAYear.ImageScaling = ToolStripItemImageScaling.None;
            this.mnuUpgradeNewFAYear.Name = "mnuUpgradeNewFAYear";
            this.mnuUpgradeNewFAYear.Size = new System.Drawing.Size(122, 22);
            this.mnuUpgradeNewFAYear.Visible = false;
            this.mnuUpgradeNewFAYear.Click += new System.EventHandler(this.mnuUpgradeNewFAYear_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(38, 23);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuSubscribeBlog
            // 
            this.mnuSubscribeBlog.Image = ((System.Drawing.Image)(resources.GetObject("mnuSubscribeBlog.Image")));
            this.mnuSubscribeBlog.ImageScaling = ToolStripItemImageScaling.None;
            this.mnuSubscribeBlog.Name = "mnuSubscribeBlog";
            this.mnuSubscribeBlog.Size = new System.Drawing.Size(128, 23);
            this.mnuSubscribeBlog.Visible = false;
            this.mnuSubscribeBlog.Click += new System.EventHandler(this.mnuSubscribeBlog_Click);
            // 
            // tmrWait
            // 
            this.tmrWait.Enabled = true;
            this.tmrWait.Interval = 1000;
            this.tmrWait.Tick += new System.EventHandler(this.tmrWait_Tick);
            // 
            // stbMessage
            // 
            this.stbMessage.BackColor = System.Drawing.Color.Gray;
            this.stbMessage.Font = new System.Drawing.Font("Arial", 9F);
            this.stbMessage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.sbText, this.sbLTD, this.sbBranchName, this.sbFAYear, this.sbServer, this.sbDatabase, this.sbUser, this.sbProgressBar, this.sbDate });
            this.stbMessage.Location = new System.Drawing.Point(0, 662);
            this.stbMessage.Name = "stbMessage";
            this.stbMessage.Size = new System.Drawing.Size(1342, 25);
            this.stbMessage.TabIndex = 6;
            this.stbMessage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.stbMessage_MouseMove);
            // 
            // sbText
            // 
            this.sbText.BorderSides = ((ToolStripStatusLabelBorderSides)(ToolStripStatusLabelBorderSides.Right));
            this.sbText.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbText.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.sbText.ForeColor = System.Drawing.Color.Gold;
            this.sbText.Name = "sbText";
            this.sbText.Size = new System.Drawing.Size(1185, 20);
            this.sbText.Spring = true;
            this.sbText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbLTD
            // 
            this.sbLTD.Name = "sbLTD";
            this.sbLTD.Size = new System.Drawing.Size(0, 20);
            // 
            // sbBranchName
            // 
            this.sbBranchName.BackColor = System.Drawing.Color.Transparent;
            this.sbBranchName.BorderSides = ((ToolStripStatusLabelBorderSides)(ToolStripStatusLabelBorderSides.Right));
            this.sbBranchName.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbBranchName.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.sbBranchName.ForeColor = System.Drawing.Color.Lime;
            this.sbBranchName.Image = ((System.Drawing.Image)(resources.GetObject("sbBranchName.Image")));
            this.sbBranchName.Name = "sbBranchName";
            this.sbBranchName.Size = new System.Drawing.Size(20, 20);
            this.sbBranchName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbFAYear
            // 
            this.sbFAYear.BackColor = System.Drawing.Color.Transparent;
            this.sbFAYear.BorderSides = ((ToolStripStatusLabelBorderSides)(ToolStripStatusLabelBorderSides.Right));
            this.sbFAYear.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbFAYear.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.sbFAYear.ForeColor = System.Drawing.Color.Cyan;
            this.sbFAYear.Name = "sbFAYear";
            this.sbFAYear.Size = new System.Drawing.Size(4, 20);
            this.sbFAYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbServer
            // 
            this.sbServer.BorderSides = ((ToolStripStatusLabelBorderSides)(ToolStripStatusLabelBorderSides.Right));
            this.sbServer.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbServer.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbServer.ForeColor = System.Drawing.Color.Cyan;
            this.sbServer.Name = "sbServer";
            this.sbServer.Size = new System.Drawing.Size(4, 20);
            this.sbServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbDatabase
            // 
            this.sbDatabase.BorderSides = ((ToolStripStatusLabelBorderSides)(ToolStripStatusLabelBorderSides.Right));
            this.sbDatabase.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbDatabase.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.sbDatabase.ForeColor = System.Drawing.Color.Cyan;
            this.sbDatabase.Name = "sbDatabase";
            this.sbDatabase.Size = new System.Drawing.Size(4, 20);
            this.sbDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbUser
            // 
            this.sbUser.BorderSides = ((ToolStripStatusLabelBorderSides)(ToolStripStatusLabelBorderSides.Right));
            this.sbUser.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbUser.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
            this.sbUser.ForeColor = System.Drawing.Color.Cyan;
            this.sbUser.Name = "sbUser";
            this.sbUser.Size = new System.Drawing.Size(4, 20);
            // 
            // sbProgressBar
            // 
            this.sbProgressBar.ForeColor = System.Drawing.Color.Lime;
            this.sbProgressBar.Name = "sbProgressBar";
            this.sbProgressBar.Size = new System.Drawing.Size(100, 19);
            // 
            // sbDate
            // 
            this.sbDate.BorderSides = ((ToolStripStatusLabelBorderSides)(ToolStripStatusLabelBorderSides.Left));
            this.sbDate.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.sbDate.Font = new System.Drawing.Font("Arial", 8.25F);
            this.sbDate.ForeColor = System.Drawing.Color.Cyan;
            this.sbDate.Name = "sbDate";
            this.sbDate.Size = new System.Drawing.Size(4, 20);
            // 
            // tmrPopup
            // 
            this.tmrPopup.Enabled = true;
            this.tmrPopup.Interval = 10000;
            this.tmrPopup.Tick += new System.EventHandler(this.tmrPopup_Tick);
            // 
            // bgWorker
            // 
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            // 
            // bgCommercialPopupWorker
            //             
            this.bgCommercialPopupWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgCommercialPopupWorker_DoWork);
            this.bgCommercialPopupWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgCommercialPopupWorker_RunWorkerCompleted);
            //
            // tmrConn
            // 
            this.tmrConn.Tick += new System.EventHandler(this.tmrConn_Tick);
            //
            // tmrBuyNow
            //
            this.tmrBuyNow.Enabled = true;
            this.tmrBuyNow.Tick += new System.EventHandler(this.tmrBuyNow_Tick);
            
            this.bgBuyNow.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgBuyNow_DoWork);
            this.bgBuyNow.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgBuyNow_RunWorkerCompleted);
            // 
            // mnuEmailSetupMonthlyReminder
            //
            this.mnuEmailSetupMonthlyReminder.Name = "mnuEmailSetupMonthlyReminder";
            this.mnuEmailSetupMonthlyReminder.Size = new System.Drawing.Size(180, 22);
            this.mnuEmailSetupMonthlyReminder.Text = "Email Setup";
            this.mnuEmailSetupMonthlyReminder.Click += new EventHandler(this.MnuEmailSetupMonthlyReminder_Click);
            // 
            // mnuEmailFormatMonthlyReminder
            //
            this.mnuEmailFormatMonthlyReminder.Name = "mnuEmailFormatMonthlyReminder";
            this.mnuEmailFormatMonthlyReminder.Size = new System.Drawing.Size(180, 22);
            this.mnuEmailFormatMonthlyReminder.Text = "Email Format";
            this.mnuEmailFormatMonthlyReminder.Click += new EventHandler(this.MnuEmailFormatMonthlyReminder_Click);
            //
            // toolStripSeparator39
            //
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            this.toolStripSeparator39.Size = new System.Drawing.Size(177, 6);
            //
            // mnuEandEmailMonthlyReminder
            //
            this.mnuEandEmailMonthlyReminder.Name = "mnuEandEmailMonthlyReminder";
            this.mnuEandEmailMonthlyReminder.Size = new System.Drawing.Size(180, 22);
            this.mnuEandEmailMonthlyReminder.Text = "Send Email";
            this.mnuEandEmailMonthlyReminder.Click += new EventHandler(this.MnuEandEmailMonthlyReminder_Click);
            // 
            // mdiTDSMAN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1342, 687);
            this.Controls.Add(this.stbMessage);
            this.Controls.Add(this.menuStrip);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(1358, 726);
            this.Name = "mdiTDSMAN";
            this.Text = "                                                                                                                                                               ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.mdiTDSMAN_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mdiTDSMAN_FormClosing);
            this.Load += new System.EventHandler(this.mdiTDSMAN_Load);
            this.KeyDown += new KeyEventHandler(this.mdiTDSMAN_KeyDown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.stbMessage.ResumeLayout(false);
            this.stbMessage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuMaster;
        private System.Windows.Forms.ToolStripMenuItem mnuMCompany;
        private System.Windows.Forms.ToolStripSeparator mnuMSep10;
        private System.Windows.Forms.ToolStripMenuItem mnuMDeductee;
        private System.Windows.Forms.ToolStripMenuItem mnuMEmployee;
        private System.Windows.Forms.ToolStripSeparator mnuMSep20;
        private System.Windows.Forms.ToolStripMenuItem mnuMReceiptNo;
        private System.Windows.Forms.ToolStripMenuItem tESTToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuTransactions;
        private System.Windows.Forms.ToolStripMenuItem mnuTForm24Q;
        private System.Windows.Forms.ToolStripMenuItem mnuTForm26Q;
        private System.Windows.Forms.ToolStripMenuItem mnuTForm27Q;
        private System.Windows.Forms.ToolStripMenuItem mnuTForm27EQ;
        private System.Windows.Forms.ToolStripMenuItem mnuTForm26Q_TEST;
        private System.Windows.Forms.ToolStripMenuItem mnuTForms;
        private System.Windows.Forms.ToolStripMenuItem mnuTForm24QNew;
        private System.Windows.Forms.ToolStripMenuItem mnuTForm26QNew;
        private System.Windows.Forms.ToolStripMenuItem mnuTForm27QNew;
        private System.Windows.Forms.ToolStripMenuItem mnuTForm27EQNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuImportFromExcelMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuCreateBlankExcelsheet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mnuImportDeducteeMaster;
        private System.Windows.Forms.ToolStripMenuItem mnuImportDeducteeMasterFromExcel;
        private System.Windows.Forms.ToolStripMenuItem mnuImportDeducteeMasterFromCSV;
        private System.Windows.Forms.ToolStripMenuItem mnuImportEmployeeMaster;
        private System.Windows.Forms.ToolStripMenuItem mnuImportEmployeeMasterFromExcel;
        private System.Windows.Forms.ToolStripMenuItem mnuImportEmployeeMasterFromCSV;
        private System.Windows.Forms.ToolStripMenuItem mnuImportCompanyMaster;
        private System.Windows.Forms.ToolStripMenuItem mnuImportCompanyMasterFromExcel;
        private System.Windows.Forms.ToolStripMenuItem mnuImportCompanyMasterFromCSV;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem mnuImportFromExcel;
        private System.Windows.Forms.ToolStripMenuItem mnuImportFromExcelFile;
        private System.Windows.Forms.ToolStripMenuItem mnuImportFromCSVFile;
        private System.Windows.Forms.ToolStripMenuItem mnuImportFromConsolidatedStatement;
        private System.Windows.Forms.ToolStripSeparator tlStrpOrphanEntry;
        private System.Windows.Forms.ToolStripMenuItem mnuOrphanEntry;
        private System.Windows.Forms.ToolStripMenuItem mnuOEForm24Q;
        private System.Windows.Forms.ToolStripMenuItem mnuOEForm26Q;
        private System.Windows.Forms.ToolStripMenuItem mnuOEForm27Q;
        private System.Windows.Forms.ToolStripMenuItem mnuOEForm27EQ;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator32;
        private System.Windows.Forms.ToolStripMenuItem mnuForm16TaxComputation;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator38;
        private System.Windows.Forms.ToolStripMenuItem mnuSectionReasonAppliable;
        private System.Windows.Forms.ToolStripMenuItem mnuSectionRemittanceAppliable;
        private System.Windows.Forms.ToolStripMenuItem mnuCorrections;
        private System.Windows.Forms.ToolStripMenuItem mnuImportDataforCorrection;
        private System.Windows.Forms.ToolStripMenuItem mnuCorrTransactions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuCorrectionReceiptNoMaster;
        private System.Windows.Forms.ToolStripMenuItem mnuReports;
        private System.Windows.Forms.ToolStripMenuItem mnuRQuarterWiseReport;
        private System.Windows.Forms.ToolStripSeparator mnuRTSep01;
        private System.Windows.Forms.ToolStripMenuItem mnuReturnReports;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem mnuRCertificates;
        private System.Windows.Forms.ToolStripMenuItem mnuRCForm1624Q;
        private System.Windows.Forms.ToolStripMenuItem mnuRCForm1624QPartB;
        private System.Windows.Forms.ToolStripMenuItem mnuMergePartAPartB;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem mnuRCForm16A26Q;
        private System.Windows.Forms.ToolStripMenuItem mnuRCForm16A27Q;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuRCForm27D27EQ;
        private System.Windows.Forms.ToolStripSeparator sepEmailing;
        private System.Windows.Forms.ToolStripMenuItem mnuEmailing;
        private System.Windows.Forms.ToolStripMenuItem mnuEmailSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuEmailFormat;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
        private System.Windows.Forms.ToolStripMenuItem mnuEmailSend;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator29;
        private System.Windows.Forms.ToolStripMenuItem mnuImportingEmailIds;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator34;
        private System.Windows.Forms.ToolStripMenuItem mnuEmailCertificateReports;
        private System.Windows.Forms.ToolStripMenuItem mnuEmailSetupReportList;
        private System.Windows.Forms.ToolStripMenuItem mnuEmailFormatReportList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator33;
        private System.Windows.Forms.ToolStripMenuItem mnuEmailCertificateReport;
        private System.Windows.Forms.ToolStripMenuItem mnuEmailCertificateReportSummary;
        private System.Windows.Forms.ToolStripMenuItem mnuEmailCertificateReportDetailed;
        private System.Windows.Forms.ToolStripSeparator mnuRTSep02;
        private System.Windows.Forms.ToolStripMenuItem mnuRPWise;
        private System.Windows.Forms.ToolStripMenuItem mnuRPDetailed;
        private System.Windows.Forms.ToolStripMenuItem mnuRPSummary;
        private System.Windows.Forms.ToolStripMenuItem mnuRChallanReport;
        private System.Windows.Forms.ToolStripMenuItem mnuROtherSummaryReports;
        private System.Windows.Forms.ToolStripMenuItem mnuDeductionsSummary;
        private System.Windows.Forms.ToolStripMenuItem mnuAllDeductionSummary;
        private System.Windows.Forms.ToolStripSeparator mnuRTSep05;
        private System.Windows.Forms.ToolStripMenuItem mnuDeducteeEntriesWithoutChallan;
        private System.Windows.Forms.ToolStripSeparator tlStrpDeducteeEntriesWithoutChallanReports;
        private System.Windows.Forms.ToolStripMenuItem mnuForm24QSDComparisionReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator31;
        private System.Windows.Forms.ToolStripMenuItem mnuRCorrections;
        private System.Windows.Forms.ToolStripMenuItem mnuRCorrectionStatement;
        private System.Windows.Forms.ToolStripMenuItem mnuRCorrectionLog;
        private System.Windows.Forms.ToolStripMenuItem mnuQuarterlyCorrectionStatement;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnuCorrectionCertificates;
        private System.Windows.Forms.ToolStripMenuItem mnuCorForm16A26Q;
        private System.Windows.Forms.ToolStripMenuItem mnuCorForm16A27Q;
        private System.Windows.Forms.ToolStripMenuItem mnuCorForm27DA27EQ;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripMenuItem mnuReturnReportsCorrection;
        private System.Windows.Forms.ToolStripSeparator mnuRTSep03;
        private System.Windows.Forms.ToolStripMenuItem mnuRQueryReport;
        private System.Windows.Forms.ToolStripMenuItem mnuChallanQueryReport;
        private System.Windows.Forms.ToolStripMenuItem mnuDeducteeQueryReport;
        private System.Windows.Forms.ToolStripSeparator mnuRTSep04;
        private System.Windows.Forms.ToolStripMenuItem mnuRMasterLists;
        private System.Windows.Forms.ToolStripMenuItem mnuCompanyDetails;
        private System.Windows.Forms.ToolStripMenuItem mnuCompanyList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem mnuDeducteeList;
        private System.Windows.Forms.ToolStripMenuItem mnuEmployeeList;
        private System.Windows.Forms.ToolStripMenuItem mnuRFileGenerationLog;
        private System.Windows.Forms.ToolStripMenuItem mnuNSDLInformation;
        private System.Windows.Forms.ToolStripMenuItem mnuViewBINInformationOnline;
        private System.Windows.Forms.ToolStripMenuItem mnuViewChallanInformationOnline;
        private System.Windows.Forms.ToolStripMenuItem mnuViewReturnStatusOnline;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem tESTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuTracesInformation;
        private System.Windows.Forms.ToolStripMenuItem mnuBulkPANNameValidation;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripMenuItem mnuRequestTDSOnline;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem mnuRequestForm16A;
        private System.Windows.Forms.ToolStripMenuItem mnuRequestForm16;
        private System.Windows.Forms.ToolStripMenuItem mnuRequestForm27D;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem mnuRequestForDefaults;
        private System.Windows.Forms.ToolStripMenuItem mnuRequestForTANPANFile;
        private System.Windows.Forms.ToolStripMenuItem mnuDeclarationForNonfiling;
        private System.Windows.Forms.ToolStripMenuItem mnuRequestForPANCorrection;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem mnuDownloadRequestedFiles;
        private System.Windows.Forms.ToolStripMenuItem mnuDirectLogin;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator37;
        private System.Windows.Forms.ToolStripMenuItem mnuTracesDashboard;
        private System.Windows.Forms.ToolStripMenuItem mnuCommunication;
        private System.Windows.Forms.ToolStripMenuItem mnuInboxActionRequired;
        private System.Windows.Forms.ToolStripMenuItem mnuInboxNoActionRequired;
        private System.Windows.Forms.ToolStripMenuItem mnuChallanCorrection;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem mnuViewDefaultSummary;
        private System.Windows.Forms.ToolStripMenuItem mnViewStatementStatus;
        private System.Windows.Forms.ToolStripMenuItem mnuViewChallanStatus;
        private System.Windows.Forms.ToolStripMenuItem mnuViewTDSTCSCredit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripMenuItem mnuValidate197Certificate;
        private System.Windows.Forms.ToolStripMenuItem mnuValidate197SingleVerification;
        private System.Windows.Forms.ToolStripMenuItem mnuValidate197BulkVerification;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem mnuDwnldPDFUtility;
        private System.Windows.Forms.ToolStripMenuItem mnuDwnldPDFUtilityPartB;
        private System.Windows.Forms.ToolStripMenuItem mnuDwnldJustificationUtility;
        private System.Windows.Forms.ToolStripMenuItem mnuDwnldPDFUtility27D;
        private System.Windows.Forms.ToolStripMenuItem mnuUtilities;
        private System.Windows.Forms.ToolStripMenuItem mnuUpgradeToLicensed;
        private System.Windows.Forms.ToolStripSeparator tlstrpBuyNow;
        private System.Windows.Forms.ToolStripMenuItem mnuUpgradeToMU;
        private System.Windows.Forms.ToolStripSeparator mnuTlStrpMU;
        private System.Windows.Forms.ToolStripMenuItem mnuUCalculator;
        private System.Windows.Forms.ToolStripMenuItem mnuShowUpdates;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem mnuTaxCalculatorRegimeWise;
        private System.Windows.Forms.ToolStripMenuItem mnuMonthlyTDSCalculator;
        private System.Windows.Forms.ToolStripMenuItem mnuHRACalculator;
        private System.Windows.Forms.ToolStripMenuItem mnuPANVerification;
        private System.Windows.Forms.ToolStripMenuItem mnuRenamePDFFiles;
        private System.Windows.Forms.ToolStripMenuItem mnuMonthlyReminder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem mnuHealthCheckup;
        private System.Windows.Forms.ToolStripMenuItem mnuVerifyChallans;
        private System.Windows.Forms.ToolStripMenuItem mnuExtractCertificates;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
        private System.Windows.Forms.ToolStripMenuItem mnuExportDataToExcel;
        private System.Windows.Forms.ToolStripMenuItem mnuForm3CDTDSSection;
        private System.Windows.Forms.ToolStripMenuItem mnuTDSRates;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator35;
        private System.Windows.Forms.ToolStripMenuItem mnuDTAARateChart27Q;
        private System.Windows.Forms.ToolStripMenuItem mnuNonDTAARateChart27Q;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator36;
        private System.Windows.Forms.ToolStripMenuItem mnuTagEmployeesToGroup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripMenuItem mnuRegisterDSC;
        private System.Windows.Forms.ToolStripMenuItem mnuDownloadUsefulForms;
        private System.Windows.Forms.ToolStripMenuItem mnuFileReturn;
        private System.Windows.Forms.ToolStripMenuItem mnuUploadTDS;
        private System.Windows.Forms.ToolStripMenuItem mnuViewTDS;
        private System.Windows.Forms.ToolStripMenuItem mnuComplianceCheck;
        private System.Windows.Forms.ToolStripMenuItem mnuComplianceCheckImportExport;
        private System.Windows.Forms.ToolStripMenuItem mnuComplianceCheckView;
        private System.Windows.Forms.ToolStripSeparator USep30;
        private System.Windows.Forms.ToolStripMenuItem mnuTasks;
        private System.Windows.Forms.ToolStripMenuItem mnuUTBackup;
        private System.Windows.Forms.ToolStripMenuItem mnuSetAutoBackup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripMenuItem mnuUTRestore;
        private System.Windows.Forms.ToolStripMenuItem mnuCompressDBSize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuImportFromAccess;
        private System.Windows.Forms.ToolStripMenuItem mnuImportFromFVU;
        private System.Windows.Forms.ToolStripMenuItem mnuImportFromJS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem mnuEPaymentOfTaxes;
        private System.Windows.Forms.ToolStripMenuItem mnuPayTaxOnline;
        private System.Windows.Forms.ToolStripMenuItem mnuEqualizationLevy;
        private System.Windows.Forms.ToolStripMenuItem mnuPayTDS;
        private System.Windows.Forms.ToolStripMenuItem mnuPayTDSOnPropertyForm26QB;
        private System.Windows.Forms.ToolStripMenuItem mnuPayTDSOnPaymentToResidentContractor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuPayDemandPaymentForTDSOnPropertyForm26QB;
        private System.Windows.Forms.ToolStripMenuItem mnuPayDemandPaymentForRentOnPropertyForm26QC;
        private System.Windows.Forms.ToolStripMenuItem mnuPayDemandPaymentForTDSOnPaymentToResidentContractorsAndProfessionalsForm26QD;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuPayChallanNoITNS280;
        private System.Windows.Forms.ToolStripMenuItem mnuPayChallanNoITNS282;
        private System.Windows.Forms.ToolStripMenuItem mnuPayChallanNoITNS283;
        private System.Windows.Forms.ToolStripMenuItem mnuUnlockAllReturns;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintChallan281;
        private System.Windows.Forms.ToolStripMenuItem mnuSearchBSRCode;
        private System.Windows.Forms.ToolStripMenuItem mnuTraceseFilingLoginDetails;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem mnuPreferences;
        private System.Windows.Forms.ToolStripMenuItem mnuShowUsage;
        private System.Windows.Forms.ToolStripMenuItem mnuMultiUserManagement;
        private System.Windows.Forms.ToolStripMenuItem mnuClientAccessManagement;
        private System.Windows.Forms.ToolStripMenuItem mnuClientManagement;
        private System.Windows.Forms.ToolStripMenuItem mnuCompanyAccessManagement;
        private System.Windows.Forms.ToolStripMenuItem mnuClientManagementStd;
        private System.Windows.Forms.ToolStripMenuItem mnuPANEmpSrlMismatch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripMenuItem mnuUnregisterTDSMAN;
        private System.Windows.Forms.ToolStripSeparator tlStrpUnregisterTDSMAN;
        private System.Windows.Forms.ToolStripMenuItem mnuBuildIndex;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteReturn;
        private System.Windows.Forms.ToolStripSeparator USep50;
        private System.Windows.Forms.ToolStripMenuItem mnuQuickLinks;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuUpdateFVU;
        private System.Windows.Forms.ToolStripMenuItem mnuUpdateTDSMAN;
        private System.Windows.Forms.ToolStripMenuItem mnuBuyNow;
        private System.Windows.Forms.ToolStripMenuItem mnuUpgradeNewFAYear;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuSubscribeBlog;
        private System.Windows.Forms.ToolTip ToolTipCustom;
        private System.Windows.Forms.Timer tmrWait;
        public System.Windows.Forms.StatusStrip stbMessage;
        private System.Windows.Forms.ToolStripStatusLabel sbText;
        private System.Windows.Forms.ToolStripStatusLabel sbLTD;
        private System.Windows.Forms.ToolStripStatusLabel sbBranchName;
        private System.Windows.Forms.ToolStripStatusLabel sbFAYear;
        private System.Windows.Forms.ToolStripStatusLabel sbServer;
        private System.Windows.Forms.ToolStripStatusLabel sbDatabase;
        private System.Windows.Forms.ToolStripStatusLabel sbUser;
        private System.Windows.Forms.ToolStripProgressBar sbProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel sbDate;
        private System.Windows.Forms.Timer tmrPopup;
        private System.ComponentModel.BackgroundWorker bgWorker;
        private System.ComponentModel.BackgroundWorker bgCommercialPopupWorker;
        private System.Windows.Forms.Timer tmrConn;
        private System.Windows.Forms.Timer tmrBuyNow;
        private System.ComponentModel.BackgroundWorker bgBuyNow;
        private System.Windows.Forms.ToolStripMenuItem mnuEmailSetupMonthlyReminder;
        private System.Windows.Forms.ToolStripMenuItem mnuEmailFormatMonthlyReminder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator39;
        private System.Windows.Forms.ToolStripMenuItem mnuEandEmailMonthlyReminder;
      }
}
