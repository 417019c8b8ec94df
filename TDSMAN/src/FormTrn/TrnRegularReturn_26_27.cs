/*
 * Builds the form's controls: creates tabs, groups and inputs, suspends their layouts, sets
 * positions and captions, wires event handlers, then continues setup through numbered follow-on
 * methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ZALVINOR.VB;
using TDSMAN.FormGen;
using TDSMAN.FormUtl;
using TDSMAN.FormRpt;
using PDFSignDll;
using TDSMAN.FormSys;

using System.Security;
using iTextSharp.text.pdf;
using System.Net.Http;
using Microsoft.VisualBasic;
using System.Diagnostics.Eventing.Reader;
using System.ComponentModel;

using System.Net.Http.Headers;
using System.Text.Json;

#region "Program details" 
//------------------------------------------------------------------------------
// Program Details
//------------------------------------------------------------------------------
// (1) Regular Return Form 26 and Regular Return Form 27Q
//------------------------------------------------------------------------------
#endregion

namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn_26_27 : GenForm
    {
        /// <summary>
        /// Layout is suspended before properties are set, so placement is applied without repeated
        /// relayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrnRegularReturn_26_27));
            this.tbcCompany = new System.Windows.Forms.TabControl();
            this.tbpBasicInformation = new System.Windows.Forms.TabPage();
            this.pnlLockReturns = new Panel();
            this.lblLockReturns = new System.Windows.Forms.Label();
            this.grpGenerateReturns = new System.Windows.Forms.GroupBox();
            this.lblGenerateTDSMessage1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnFVU27A = new System.Windows.Forms.Button();
            this.btnPrint27A = new System.Windows.Forms.Button();
            this.btnValidateTextFile = new System.Windows.Forms.Button();
            this.btnOutputFolderChange = new System.Windows.Forms.Button();
            this.txtOutputFolder = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.chkCSIFileDownload = new System.Windows.Forms.CheckBox();
            this.grpStep1 = new System.Windows.Forms.GroupBox();
            this.lblGenerateTextFilesStatus = new System.Windows.Forms.Label();
            this.pnlAlertIcon = new System.Windows.Forms.Panel();
            this.pbxAlertImage2 = new System.Windows.Forms.PictureBox();
            this.txtInputFileName = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.btnGenerateTextFile = new System.Windows.Forms.Button();
            this.btnQuitGenerateReturns = new System.Windows.Forms.Button();
            this.grpLastGenerationStatus = new System.Windows.Forms.GroupBox();
            this.lnkTINFCCharges = new System.Windows.Forms.LinkLabel();
            this.lnkUploadAadhaar = new System.Windows.Forms.LinkLabel();
            this.btnViewStatus = new System.Windows.Forms.Button();
            this.lblLastGenerationStatus = new System.Windows.Forms.Label();
            this.lblHeadingGenerateMessage = new System.Windows.Forms.Label();
            this.btnOpenOutputFolder = new System.Windows.Forms.Button();
            this.mskViewCSIFileDownloadTo = new System.Windows.Forms.MaskedTextBox();
            this.mskViewCSIFileDownloadFrom = new System.Windows.Forms.MaskedTextBox();
            this.txtFVUPath = new System.Windows.Forms.TextBox();
            this.txtTextFilePath = new System.Windows.Forms.TextBox();
            this.txtAssessmentYear = new System.Windows.Forms.TextBox();
            this.lblGenerateTDSMessage = new System.Windows.Forms.Label();
            this.pnlHelpAlertMessage = new System.Windows.Forms.Panel();
            this.lblHelpMessage = new System.Windows.Forms.Label();
            this.grpOrphanWarningMessage = new System.Windows.Forms.GroupBox();
            this.lblWarningMessageOrphan = new System.Windows.Forms.Label();
            this.grpDeducteeRecords = new System.Windows.Forms.GroupBox();
            this.btnVerifyPANOrphan = new System.Windows.Forms.Button();
            this.lblTotalDeducteeUntagged = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.lblTotalDeducteeTagged = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblTotalDeducteeRecords = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.grpLastProvisionalReceiptNo = new System.Windows.Forms.GroupBox();
            this.cmbRegularStatement = new System.Windows.Forms.ComboBox();
            this.txtPrevTokenNo = new System.Windows.Forms.TextBox();
            this.lblPrevTokenNo = new System.Windows.Forms.Label();
            this.lblRegularStatementFiled = new System.Windows.Forms.Label();
            this.grpReturnFilingStatus = new System.Windows.Forms.GroupBox();
            this.txtTokenNo = new System.Windows.Forms.Label();
            this.txtDateofFiling = new System.Windows.Forms.Label();
            this.txtReceiptNo = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.grpInsertCompanyInfo = new System.Windows.Forms.GroupBox();
            this.txtDeductorTypeStateID = new System.Windows.Forms.TextBox();
            this.txtDeductorTypeID = new System.Windows.Forms.TextBox();
            this.txtMinistryId = new System.Windows.Forms.TextBox();
            this.grpControlSummary = new System.Windows.Forms.GroupBox();
            this.lblNetTaxableIncome = new System.Windows.Forms.Label();
            this.lblNetTaxableIncomeCaption = new System.Windows.Forms.Label();
            this.btnVerifyChallan = new System.Windows.Forms.Button();
            this.btnPredictDefaults = new System.Windows.Forms.Button();
            this.btnBulkPANValidation = new System.Windows.Forms.Button();
            this.btnBulkPANVerification = new System.Windows.Forms.Button();
            this.txtAmountPaid = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txtTotalDeducteeTDS = new System.Windows.Forms.Label();
            this.txtTotalDeducteeRecords = new System.Windows.Forms.Label();
            this.txtTotalChallanAmount = new System.Windows.Forms.Label();
            this.txtTotalChallanRecords = new System.Windows.Forms.Label();
            this.lblLabel2 = new System.Windows.Forms.Label();
            this.lblLabel1 = new System.Windows.Forms.Label();
            this.lblLabel4 = new System.Windows.Forms.Label();
            this.lblLabel3 = new System.Windows.Forms.Label();
            this.grpAddressChange = new System.Windows.Forms.GroupBox();
            this.chkRPAddressChange = new System.Windows.Forms.CheckBox();
            this.chkAddressChange = new System.Windows.Forms.CheckBox();
            this.grpNILReturn = new System.Windows.Forms.GroupBox();
            this.chkNILReturn = new System.Windows.Forms.CheckBox();
            this.grpCompanyName = new System.Windows.Forms.GroupBox();
            this.lblAnnexureIII = new System.Windows.Forms.Label();
            this.txtGSTN = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.txtRPPAN = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtDedEmpColName = new System.Windows.Forms.TextBox();
            this.lblDedEmpColName = new System.Windows.Forms.Label();
            this.txtResponsiblePersonName = new System.Windows.Forms.Label();
            this.txtType = new System.Windows.Forms.Label();
            this.txtPAN = new System.Windows.Forms.Label();
            this.txtTAN = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.lnkViewRPDetails = new System.Windows.Forms.LinkLabel();
            this.lnkViewCompanyDetails = new System.Windows.Forms.LinkLabel();
            this.label75 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.grpGovtDeductors = new System.Windows.Forms.GroupBox();
            this.txtOtherMinistry = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.cmbMinistry = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtPAORegNo = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtPAOCode = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtDDORegNo = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cmbGovtDedState = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtDDOCode = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.grpAddress = new System.Windows.Forms.GroupBox();
            this.txtAltRPEmail = new System.Windows.Forms.TextBox();
            this.txtAltPhone = new System.Windows.Forms.TextBox();
            this.txtAltEmail = new System.Windows.Forms.TextBox();
            this.txtAltSTD = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.grpResponsiblePerson = new System.Windows.Forms.GroupBox();
            this.txtAltRPPhone = new System.Windows.Forms.TextBox();
            this.txtAltRPSTD = new System.Windows.Forms.TextBox();
            this.txtRPMobileNo = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtRPFatherName = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtRPDesignation = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtRPName = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtRPPhone = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtRPAddress5 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtRPEmail = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtRPAddress4 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtRPAddress3 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtRPAddress2 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbRPState = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtRPSTD = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtRPPIN = new System.Windows.Forms.TextBox();
            this.txtRPAddress1 = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtAddress5 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtAddress4 = new System.Windows.Forms.TextBox();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSTD = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtPIN = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.grpBasicInformation = new System.Windows.Forms.GroupBox();
            this.txtAIN = new System.Windows.Forms.TextBox();
            this.txtTANRegNo = new System.Windows.Forms.TextBox();
            this.txtDeductorType = new System.Windows.Forms.TextBox();
            this.txtCompanyPrefix = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBranch = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPANNo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTANNo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCountry = new System.Windows.Forms.TextBox();
            this.txtRPCountry = new System.Windows.Forms.TextBox();
            this.txtRPISDCode = new System.Windows.Forms.TextBox();
            this.txtISDCode = new System.Windows.Forms.TextBox();
            this.tbpChallanDetails = new System.Windows.Forms.TabPage();
            this.pnlChallanDisplay = new System.Windows.Forms.Panel();
            this.btnNSDLChallanDownload = new System.Windows.Forms.Button();
            this.dgcViewChallan = new DGVControl.DGVControl();
            this.lblChallanGridCaption = new System.Windows.Forms.Label();
            this.lblMessageLabel = new System.Windows.Forms.Label();
            this.pnlChallanEntry = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.txtOthersAllocated = new System.Windows.Forms.TextBox();
            this.lblOthersAllocated = new System.Windows.Forms.Label();
            this.txtInterestAllocated = new System.Windows.Forms.TextBox();
            this.lblInterestAllocated = new System.Windows.Forms.Label();
            this.lstBSRCodeList = new System.Windows.Forms.ListBox();
            this.mskDateOfPayment = new System.Windows.Forms.MaskedTextBox();
            this.lblMinor = new System.Windows.Forms.Label();
            this.cmbMinorHead = new System.Windows.Forms.ComboBox();
            this.txtFee = new System.Windows.Forms.TextBox();
            this.lblFee = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.txtTotalTax = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtPenalty = new System.Windows.Forms.TextBox();
            this.lblOthers = new System.Windows.Forms.Label();
            this.txtInterests = new System.Windows.Forms.TextBox();
            this.lblInterest = new System.Windows.Forms.Label();
            this.txtTDS = new System.Windows.Forms.TextBox();
            this.lblTDS = new System.Windows.Forms.Label();
            this.txtTransferVoucherNo = new System.Windows.Forms.TextBox();
            this.txtChallanNo = new System.Windows.Forms.TextBox();
            this.txtBSRCode = new System.Windows.Forms.TextBox();
            this.lblBSRCode = new System.Windows.Forms.Label();
            this.lblDOP = new System.Windows.Forms.Label();
            this.lblTrVchNo = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.txtChallanSrlNo = new System.Windows.Forms.Label();
            this.lblSrlNo = new System.Windows.Forms.Label();
            this.chkBookEntry = new System.Windows.Forms.CheckBox();
            this.tbpDeducteeDetails = new System.Windows.Forms.TabPage();
            this.grp194NForm26Q27QExcessOneCrore = new System.Windows.Forms.GroupBox();
            this.txtAmountOfCashWithdrawlOneCrore = new System.Windows.Forms.TextBox();
            this.lblHelpAdditionalCashWithdrawlinExcessOf1Cr = new System.Windows.Forms.Label();
            this.btnCloseForm26Q27QExcessOneCrore = new System.Windows.Forms.Button();
            this.btnSaveForm26Q27QExcessOneCrore = new System.Windows.Forms.Button();
            this.label60 = new System.Windows.Forms.Label();
            this.pnlDeducteeEntry = new System.Windows.Forms.Panel();
            this.lstPANHelp = new System.Windows.Forms.ListBox();
            this.lblDDSectionPAN4thCharAllowed = new System.Windows.Forms.Label();
            this.txtDeducteeTaxDeducted = new System.Windows.Forms.TextBox();
            this.lblDDSectionDisplay = new System.Windows.Forms.Label();
            this.pnlDeducteeRate = new System.Windows.Forms.TableLayoutPanel();
            this.txtDeducteeRate = new System.Windows.Forms.TextBox();
            this.lblRate = new System.Windows.Forms.Label();
            this.tblLayoutPnlDeductedDate = new System.Windows.Forms.TableLayoutPanel();
            this.lblDeductedDate = new System.Windows.Forms.Label();
            this.mskDeductedDate = new System.Windows.Forms.MaskedTextBox();
            this.lblDeductedDateFormat = new System.Windows.Forms.Label();
            this.btnVerifyCertificateNo = new System.Windows.Forms.Button();
            this.txtEmpRefNo = new System.Windows.Forms.TextBox();
            this.lblEmpRefNo = new System.Windows.Forms.Label();
            this.btnVerifyPAN = new System.Windows.Forms.Button();
            this.txtCertificateNo = new System.Windows.Forms.TextBox();
            this.lblCertificateNo = new System.Windows.Forms.Label();
            this.cmbRemarks = new System.Windows.Forms.ComboBox();
            this.lblDeducteeRemarks = new System.Windows.Forms.Label();
            this.chkCashBookEntry = new System.Windows.Forms.CheckBox();
            this.lblDisplayRate = new System.Windows.Forms.Label();
            this.txtDeducteeSrlNo = new System.Windows.Forms.Label();
            this.txtOldDeducteeName = new System.Windows.Forms.TextBox();
            this.txtOldDeducteeTotal = new System.Windows.Forms.TextBox();
            this.txtOldDeducteeIncometax = new System.Windows.Forms.TextBox();
            this.txtOldDeducteeTaxDeposited = new System.Windows.Forms.TextBox();
            this.lblDeducteeSrlNo = new System.Windows.Forms.Label();
            this.cmbDeducteeCode = new System.Windows.Forms.ComboBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtDeducteeTaxDeposited = new System.Windows.Forms.TextBox();
            this.lblDeducteeTaxDeposited = new System.Windows.Forms.Label();
            this.lblDeducteeTotal = new System.Windows.Forms.Label();
            this.txtDeducteeIncometax = new System.Windows.Forms.TextBox();
            this.lblIncomeTax = new System.Windows.Forms.Label();
            this.txtDeducteeAmountOfPayment = new System.Windows.Forms.TextBox();
            this.lblAmountOfPayment = new System.Windows.Forms.Label();
            this.txtDeducteePAN = new System.Windows.Forms.TextBox();
            this.lblPan = new System.Windows.Forms.Label();
            this.txtDeducteeName = new System.Windows.Forms.TextBox();
            this.lblDeducteeName = new System.Windows.Forms.Label();
            this.lblPaymentDate = new System.Windows.Forms.Label();
            this.mskDeducteeDate = new System.Windows.Forms.MaskedTextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.lblSection = new System.Windows.Forms.Label();
            this.cmbDDSection = new System.Windows.Forms.ComboBox();
            this.lblHelp194NNotFiled = new System.Windows.Forms.Label();
            this.chkBox194NNotFiled = new System.Windows.Forms.CheckBox();
            this.lblCaptionLoadAllSection = new System.Windows.Forms.Label();
            this.lblLastPayment = new System.Windows.Forms.Label();
            this.tblLayoutPnlDD = new System.Windows.Forms.TableLayoutPanel();
            this.lblPermanentEstablishment = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.lbl27EQChallanDate = new System.Windows.Forms.Label();
            this.lbl27EQChallanNumber = new System.Windows.Forms.Label();
            this.lblAmountCashWithdrawlExcessOf3Cr = new System.Windows.Forms.Label();
            this.lblUniqueIdentificationNumber = new System.Windows.Forms.Label();
            this.lblOptingOutOf115BAC = new System.Windows.Forms.Label();
            this.lblTaxIdentificationNumber = new System.Windows.Forms.Label();
            this.txtUniqueAckn = new System.Windows.Forms.TextBox();
            this.lblUniqueAckn = new System.Windows.Forms.Label();
            this.cmbTDSRate = new System.Windows.Forms.ComboBox();
            this.lblTDSRate = new System.Windows.Forms.Label();
            this.txtTotalValueOfPurchase = new System.Windows.Forms.TextBox();
            this.lblTotValuePurchase = new System.Windows.Forms.Label();
            this.cmbGrossingUpIndicator = new System.Windows.Forms.ComboBox();
            this.lblGrossingUpIndicator = new System.Windows.Forms.Label();
            this.cmbOptingOutOf115BAC = new System.Windows.Forms.ComboBox();
            this.txtRefernceNo = new System.Windows.Forms.TextBox();
            this.lblReferenceNo = new System.Windows.Forms.Label();
            this.txtTaxIdentificationNumber = new System.Windows.Forms.TextBox();
            this.mskDateOfDeposit = new System.Windows.Forms.MaskedTextBox();
            this.lblDateOfDeposit = new System.Windows.Forms.Label();
            this.lblAmountCashWithdrawlExcessOf1Cr = new System.Windows.Forms.Label();
            this.txtAmountCashWithdrawlExcessOf1Cr = new System.Windows.Forms.TextBox();
            this.txtAmountCashWithdrawlExcessOf3Cr = new System.Windows.Forms.TextBox();
            this.txtResidentAddress = new System.Windows.Forms.TextBox();
            this.lblResidentAddress = new System.Windows.Forms.Label();
            this.txtEmailId = new System.Windows.Forms.TextBox();
            this.lblEmailId = new System.Windows.Forms.Label();
            this.txt27EQChallanNumber = new System.Windows.Forms.TextBox();
            this.cmbWhetherPaymentLiableToTDS = new System.Windows.Forms.ComboBox();
            this.lblWhetherPaymentLiableToTDS = new System.Windows.Forms.Label();
            this.msk27EQChallanDate = new System.Windows.Forms.MaskedTextBox();
            this.cmbRemittance = new System.Windows.Forms.ComboBox();
            this.lblRemittance = new System.Windows.Forms.Label();
            this.lblContactNumber = new System.Windows.Forms.Label();
            this.lblITaxIdNo = new System.Windows.Forms.Label();
            this.txtContactNumber = new System.Windows.Forms.TextBox();
            this.txtTaxIdNo = new System.Windows.Forms.TextBox();
            this.cmbCountry = new System.Windows.Forms.ComboBox();
            this.cmbNonResident = new System.Windows.Forms.ComboBox();
            this.cmbPermanentEstablishment = new System.Windows.Forms.ComboBox();
            this.lblNonResident = new System.Windows.Forms.Label();
            this.txtUniqueIdentificationNumber = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstDeducteePANHelp = new System.Windows.Forms.ListBox();
            this.lstDeducteeNameHelp = new System.Windows.Forms.ListBox();
            this.dgcViewDeductee = new DGVControl.DGVControl();
            this.lblDeducteeGridCaption = new System.Windows.Forms.Label();
            this.txtViewDeducteeTotalTaxDeposited = new System.Windows.Forms.Label();
            this.txtViewChallanDetailsDifference = new System.Windows.Forms.Label();
            this.txtViewChallanDetailsTotalTax = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.lblDifferenceLabel = new System.Windows.Forms.Label();
            this.lblChallanAmountLabel = new System.Windows.Forms.Label();
            this.pnlChallanDetails = new System.Windows.Forms.Panel();
            this.lblViewChallanDetailsMinorCode = new System.Windows.Forms.Label();
            this.lblDeducteeEntryFirst = new System.Windows.Forms.Label();
            this.mskViewChallanDetailsDate = new System.Windows.Forms.Label();
            this.txtViewChallanDetailsChallanNo = new System.Windows.Forms.Label();
            this.txtViewChallanDetailsSrlNo = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.lblViewChallanDetailsChallanNo = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.tbpGenerateTDSReturn = new System.Windows.Forms.TabPage();
            this.btnPrintErrorReport = new System.Windows.Forms.Button();
            this.grpViewErrors = new System.Windows.Forms.GroupBox();
            this.wbrDisplayErrors = new System.Windows.Forms.WebBrowser();
            this.btnErrorViewClose = new System.Windows.Forms.Button();
            this.tbpAnalyzeError = new System.Windows.Forms.TabPage();
            this.btnPrintError = new System.Windows.Forms.Button();
            this.btnCloseAnanlyseView = new System.Windows.Forms.Button();
            this.dgvShowErrFile = new DGVControl.DGVControl();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.lnkPre2627 = new System.Windows.Forms.LinkLabel();
            this.lnkSearchByTAN = new System.Windows.Forms.LinkLabel();
            this.cmbQuarter = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbFinancialYear = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCompany = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblChallanNoSearch = new System.Windows.Forms.Label();
            this.txtChallanNoSearch = new System.Windows.Forms.TextBox();
            this.label109 = new System.Windows.Forms.Label();
            this.cmbSectionNoSearch = new System.Windows.Forms.ComboBox();
            this.label110 = new System.Windows.Forms.Label();
            this.txtSlNoSearch = new System.Windows.Forms.TextBox();
            this.lblDepositDateSearch = new System.Windows.Forms.Label();
            this.mskDepositDateSearch = new System.Windows.Forms.MaskedTextBox();
            this.lblDepositDateFormatSearch = new System.Windows.Forms.Label();
            this.lblTransferVoucherNoSearch = new System.Windows.Forms.Label();
            this.txtTransferVoucherNoSearch = new System.Windows.Forms.TextBox();
            this.grpSearchDeductee = new System.Windows.Forms.GroupBox();
            this.lblRefernceNoSearch = new System.Windows.Forms.Label();
            this.txtRefernceNoSearch = new System.Windows.Forms.TextBox();
            this.lblDeducteeNameSearch = new System.Windows.Forms.Label();
            this.txtDeducteeNameSearch = new System.Windows.Forms.TextBox();
            this.label115 = new System.Windows.Forms.Label();
            this.mskDateSearch = new System.Windows.Forms.MaskedTextBox();
            this.label116 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.txtPANSearch = new System.Windows.Forms.TextBox();
            this.label118 = new System.Windows.Forms.Label();
            this.txtSlNoDSearch = new System.Windows.Forms.TextBox();
            this.btnSearchCancelDeductee = new System.Windows.Forms.Button();
            this.btnSearchDeductee = new System.Windows.Forms.Button();
            this.btnChallanDeducteeEntry = new System.Windows.Forms.Button();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.lblMsgDisplay = new System.Windows.Forms.Label();
            this.dlgOpenOutputFile = new System.Windows.Forms.SaveFileDialog();
            this.tmrShowValidationStatus = new System.Windows.Forms.Timer(this.components);
            this.tmrLoginRefresh = new System.Windows.Forms.Timer(this.components);
            this.lstCertificateNoHelp = new System.Windows.Forms.ListBox();
            this.grpForm27Q = new System.Windows.Forms.GroupBox();
            this.lblHelpTaxIdNo = new System.Windows.Forms.Label();
            this.lblHelpContactNo = new System.Windows.Forms.Label();
            this.btnCloseF27Q = new System.Windows.Forms.Button();
            this.btnSaveF27Q = new System.Windows.Forms.Button();
            this.txtF27QDeducteeAddress = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txtF27QTaxIdentificationNumber = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtF27QEmail = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtF27QContactNo = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.grpForm27EQ = new System.Windows.Forms.GroupBox();
            this.lblHelpPermanentEstablishment = new System.Windows.Forms.Label();
            this.lblHelpNonResident = new System.Windows.Forms.Label();
            this.btnCloseF27EQ = new System.Windows.Forms.Button();
            this.btnSaveF27EQ = new System.Windows.Forms.Button();
            this.label58 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.pctUserManual = new System.Windows.Forms.PictureBox();
            this.grp194NFOptions = new System.Windows.Forms.GroupBox();
            this.rbn194NGreater1Cr = new System.Windows.Forms.RadioButton();
            this.rbn194N20L1Cr = new System.Windows.Forms.RadioButton();
            this.grpForm27EQRemarksFG = new System.Windows.Forms.GroupBox();
            this.txtForm27EQChallanNo = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.mskForm27EQDateOfPayment = new System.Windows.Forms.MaskedTextBox();
            this.btnForm27EQRemarksFGCloseButton = new System.Windows.Forms.Button();
            this.btnForm27EQRemarksFGSave = new System.Windows.Forms.Button();
            this.label59 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.tlTipTaxYear = new System.Windows.Forms.ToolTip(this.components);
            this.errComplianceHigherRateFlag = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlBottomNavigation = new System.Windows.Forms.Panel();
            this.lblGenerateReturns = new System.Windows.Forms.Label();
            this.lblArrow3 = new System.Windows.Forms.Label();
            this.lblEnterDeductee = new System.Windows.Forms.Label();
            this.lblArrow2 = new System.Windows.Forms.Label();
            this.lblEnterChallan = new System.Windows.Forms.Label();
            this.lblArrow1 = new System.Windows.Forms.Label();
            this.lblSelectReturn = new System.Windows.Forms.Label();
            this.cntxtMnuSalaryDetails = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSalaryDetailsAnnexureII = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSection194PAnnexureIII = new System.Windows.Forms.ToolStripMenuItem();
            this.tlTipSection = new System.Windows.Forms.ToolTip(this.components);
            this.btnSalaryDetail = new System.Windows.Forms.Button();
            this.btn194PAnnexureIII = new System.Windows.Forms.Button();
            this.grp194NFTForm26Q27Q = new System.Windows.Forms.GroupBox();
            this.rbn194NFTExcess3Cr = new System.Windows.Forms.RadioButton();
            this.rbn194NFT20L3Cr = new System.Windows.Forms.RadioButton();
            this.grp194NCForm26Q27Q = new System.Windows.Forms.GroupBox();
            this.txtAmount194NCForm26Q27Q = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.btnClose194NCForm26Q27Q = new System.Windows.Forms.Button();
            this.btnSave194NCForm26Q27Q = new System.Windows.Forms.Button();
            this.label65 = new System.Windows.Forms.Label();
            this.cntxtMnuViewStatus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuViewStatusErr = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnalyzeErr = new System.Windows.Forms.ToolStripMenuItem();
            this.cntxtMnuChallanDownload = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuChallanDownloadTRACES = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChallanDownloadIncomeTax = new System.Windows.Forms.ToolStripMenuItem();
            this.grpSort.SuspendLayout();
            this.grpSearch.SuspendLayout();
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ViewGrid).BeginInit();
            this.tbcCompany.SuspendLayout();
            this.tbpBasicInformation.SuspendLayout();
            this.pnlLockReturns.SuspendLayout();
            this.grpGenerateReturns.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpStep1.SuspendLayout();
            this.pnlAlertIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAlertImage2)).BeginInit();
            this.grpLastGenerationStatus.SuspendLayout();
            this.pnlHelpAlertMessage.SuspendLayout();
            this.grpOrphanWarningMessage.SuspendLayout();
            this.grpDeducteeRecords.SuspendLayout();
            this.grpLastProvisionalReceiptNo.SuspendLayout();
            this.grpReturnFilingStatus.SuspendLayout();
            this.grpInsertCompanyInfo.SuspendLayout();
            this.grpControlSummary.SuspendLayout();
            this.grpAddressChange.SuspendLayout();
            this.grpNILReturn.SuspendLayout();
            this.grpCompanyName.SuspendLayout();
            this.grpGovtDeductors.SuspendLayout();
            this.grpAddress.SuspendLayout();
            this.grpResponsiblePerson.SuspendLayout();
            this.grpBasicInformation.SuspendLayout();
            this.tbpChallanDetails.SuspendLayout();
            this.pnlChallanDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcViewChallan)).BeginInit();
            this.pnlChallanEntry.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.tbpDeducteeDetails.SuspendLayout();
            this.grp194NForm26Q27QExcessOneCrore.SuspendLayout();
            this.pnlDeducteeEntry.SuspendLayout();
            this.pnlDeducteeRate.SuspendLayout();
            this.tblLayoutPnlDeductedDate.SuspendLayout();
            this.tblLayoutPnlDD.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcViewDeductee)).BeginInit();
            this.pnlChallanDetails.SuspendLayout();
            this.tbpGenerateTDSReturn.SuspendLayout();
            this.grpViewErrors.SuspendLayout();
            this.tbpAnalyzeError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShowErrFile)).BeginInit();
            this.grpMain.SuspendLayout();
            this.grpSearchDeductee.SuspendLayout();
            this.grpForm27Q.SuspendLayout();
            this.grpForm27EQ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctUserManual)).BeginInit();
            this.grp194NFOptions.SuspendLayout();
            this.grpForm27EQRemarksFG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errComplianceHigherRateFlag)).BeginInit();
            this.pnlBottomNavigation.SuspendLayout();
            this.cntxtMnuSalaryDetails.SuspendLayout();
            this.grp194NFTForm26Q27Q.SuspendLayout();
            this.grp194NCForm26Q27Q.SuspendLayout();
            this.cntxtMnuViewStatus.SuspendLayout();
            this.cntxtMnuChallanDownload.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSort
            // 
            this.grpSort.Location = new System.Drawing.Point(400, 657);
            this.grpSort.Size = new System.Drawing.Size(64, 10);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(748, 48);
            this.BtnCancel.Size = new System.Drawing.Size(215, 33);
            this.BtnCancel.TabIndex = 8;
            this.BtnCancel.Text = "Generate Returns";
            this.BtnCancel.Visible = false;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Location = new System.Drawing.Point(76, 16);
            this.BtnSave.TabIndex = 0;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // grpSearch
            // 
            this.grpSearch.Controls.Add(this.lblTransferVoucherNoSearch);
            this.grpSearch.Controls.Add(this.txtTransferVoucherNoSearch);
            this.grpSearch.Controls.Add(this.lblDepositDateSearch);
            this.grpSearch.Controls.Add(this.mskDepositDateSearch);
            this.grpSearch.Controls.Add(this.lblDepositDateFormatSearch);
            this.grpSearch.Controls.Add(this.lblChallanNoSearch);
            this.grpSearch.Controls.Add(this.txtChallanNoSearch);
            this.grpSearch.Controls.Add(this.label109);
            this.grpSearch.Controls.Add(this.cmbSectionNoSearch);
            this.grpSearch.Controls.Add(this.label110);
            this.grpSearch.Controls.Add(this.txtSlNoSearch);
            this.grpSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSearch.Location = new System.Drawing.Point(651, 316);
            this.grpSearch.Size = new System.Drawing.Size(338, 178);
            this.grpSearch.Controls.SetChildIndex(this.BtnSearchOK, 0);
            this.grpSearch.Controls.SetChildIndex(this.BtnSearchCancel, 0);
            this.grpSearch.Controls.SetChildIndex(this.txtSlNoSearch, 0);
            this.grpSearch.Controls.SetChildIndex(this.label110, 0);
            this.grpSearch.Controls.SetChildIndex(this.cmbSectionNoSearch, 0);
            this.grpSearch.Controls.SetChildIndex(this.label109, 0);
            this.grpSearch.Controls.SetChildIndex(this.txtChallanNoSearch, 0);
            this.grpSearch.Controls.SetChildIndex(this.lblChallanNoSearch, 0);
            this.grpSearch.Controls.SetChildIndex(this.lblDepositDateFormatSearch, 0);
            this.grpSearch.Controls.SetChildIndex(this.mskDepositDateSearch, 0);
            this.grpSearch.Controls.SetChildIndex(this.lblDepositDateSearch, 0);
            this.grpSearch.Controls.SetChildIndex(this.txtTransferVoucherNoSearch, 0);
            this.grpSearch.Controls.SetChildIndex(this.lblTransferVoucherNoSearch, 0);
            // 
            // BtnSearchCancel
            // 
            this.BtnSearchCancel.BackColor = System.Drawing.Color.Lavender;
            this.BtnSearchCancel.Location = new System.Drawing.Point(249, 150);
            this.BtnSearchCancel.Click += new System.EventHandler(this.BtnSearchCancel_Click);
            this.BtnSearchCancel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BtnSearchCancel_KeyPress);
            // 
            // BtnSearchOK
            // 
            this.BtnSearchOK.BackColor = System.Drawing.Color.Lavender;
            this.BtnSearchOK.Location = new System.Drawing.Point(178, 150);
            this.BtnSearchOK.Click += new System.EventHandler(this.BtnSearchOK_Click);
            this.BtnSearchOK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BtnSearchOK_KeyPress);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Location = new System.Drawing.Point(359, 16);
            this.BtnEdit.TabIndex = 2;
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(7, 16);
            this.BtnAdd.Size = new System.Drawing.Size(21, 23);
            this.BtnAdd.Visible = false;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnSort
            // 
            this.BtnSort.Location = new System.Drawing.Point(160, 16);
            this.BtnSort.Size = new System.Drawing.Size(83, 25);
            this.BtnSort.TabIndex = 1;
            this.BtnSort.Text = "&Cancel";
            this.BtnSort.Visible = true;
            this.BtnSort.Click += new System.EventHandler(this.BtnSort_Click);
            // 
            // BtnExit
            // 
            this.BtnExit.Location = new System.Drawing.Point(32, 48);
            this.BtnExit.Size = new System.Drawing.Size(215, 33);
            this.BtnExit.TabIndex = 7;
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Location = new System.Drawing.Point(9, 517);
            this.pnlFooter.TabIndex = 0;
            this.pnlFooter.Visible = false;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(31, 16);
            this.BtnPrint.Size = new System.Drawing.Size(14, 23);
            this.BtnPrint.TabIndex = 1;
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Location = new System.Drawing.Point(527, 16);
            this.BtnRefresh.TabIndex = 4;
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(615, 16);
            this.BtnDelete.TabIndex = 5;
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnSearch
            // 
            this.BtnSearch.Location = new System.Drawing.Point(443, 16);
            this.BtnSearch.TabIndex = 3;
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // grpButton
            // 
            this.grpButton.Controls.Add(this.btn194PAnnexureIII);
            this.grpButton.Controls.Add(this.btnSalaryDetail);
            this.grpButton.Controls.Add(this.pctUserManual);
            this.grpButton.Controls.Add(this.lblMsgDisplay);
            this.grpButton.Controls.Add(this.pnlLine);
            this.grpButton.Controls.Add(this.btnChallanDeducteeEntry);
            this.grpButton.Location = new System.Drawing.Point(9, 534);
            this.grpButton.Size = new System.Drawing.Size(1002, 84);
            this.grpButton.TabIndex = 3;
            this.grpButton.Controls.SetChildIndex(this.btnChallanDeducteeEntry, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnCancel, 0);
            this.grpButton.Controls.SetChildIndex(this.pnlLine, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnAdd, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnEdit, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnSave, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnSort, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnSearch, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnDelete, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnRefresh, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnPrint, 0);
            this.grpButton.Controls.SetChildIndex(this.BtnExit, 0);
            this.grpButton.Controls.SetChildIndex(this.lblMsgDisplay, 0);
            this.grpButton.Controls.SetChildIndex(this.pctUserManual, 0);
            this.grpButton.Controls.SetChildIndex(this.btnSalaryDetail, 0);
            this.grpButton.Controls.SetChildIndex(this.btn194PAnnexureIII, 0);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.grpMain);
            this.pnlControls.Controls.Add(this.tbcCompany);
            this.pnlControls.Size = new System.Drawing.Size(1003, 571);
            // 
            // Viewgrid (GenForm)
            // 
            this.ViewGrid.Location = new System.Drawing.Point(14, 597);
            this.ViewGrid.Size = new System.Drawing.Size(19, 10);
            this.ViewGrid.Visible = false;
            // 
            // tbcCompany
            // 
            this.tbcCompany.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tbcCompany.Controls.Add(this.tbpBasicInformation);
            this.tbcCompany.Controls.Add(this.tbpChallanDetails);
            this.tbcCompany.Controls.Add(this.tbpDeducteeDetails);
            this.tbcCompany.Controls.Add(this.tbpGenerateTDSReturn);
            this.tbcCompany.Controls.Add(this.tbpAnalyzeError);
            this.tbcCompany.Location = new System.Drawing.Point(3, 42);
            this.tbcCompany.Multiline = true;
            this.tbcCompany.Name = "tbcCompany";
            this.tbcCompany.SelectedIndex = 0;
            this.tbcCompany.Size = new System.Drawing.Size(999, 477);
            this.tbcCompany.TabIndex = 0;
            // 
            // tbpBasicInformation
            // 
            this.tbpBasicInformation.BackColor = System.Drawing.SystemColors.Control;
            this.tbpBasicInformation.Controls.Add(this.pnlLockReturns);
            this.tbpBasicInformation.Controls.Add(this.grpGenerateReturns);
            this.tbpBasicInformation.Controls.Add(this.pnlHelpAlertMessage);
            this.tbpBasicInformation.Controls.Add(this.grpOrphanWarningMessage);
            this.tbpBasicInformation.Controls.Add(this.grpDeducteeRecords);
            this.tbpBasicInformation.Controls.Add(this.grpLastProvisionalReceiptNo);
            this.tbpBasicInformation.Controls.Add(this.grpReturnFilingStatus);
            this.tbpBasicInformation.Controls.Add(this.grpInsertCompanyInfo);
            this.tbpBasicInformation.Controls.Add(this.grpControlSummary);
            this.tbpBasicInformation.Controls.Add(this.grpAddressChange);
            this.tbpBasicInformation.Controls.Add(this.grpNILReturn);
            this.tbpBasicInformation.Controls.Add(this.grpCompanyName);
            this.tbpBasicInformation.Controls.Add(this.grpGovtDeductors);
            this.tbpBasicInformation.Controls.Add(this.grpAddress);
            this.tbpBasicInformation.Controls.Add(this.grpBasicInformation);
            this.tbpBasicInformation.Controls.Add(this.txtCountry);
            this.tbpBasicInformation.Controls.Add(this.txtRPCountry);
            this.tbpBasicInformation.Controls.Add(this.txtRPISDCode);
            this.tbpBasicInformation.Controls.Add(this.txtISDCode);
            this.tbpBasicInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbpBasicInformation.Location = new System.Drawing.Point(4, 4);
            this.tbpBasicInformation.Name = "tbpBasicInformation";
            this.tbpBasicInformation.Padding = new System.Windows.Forms.Padding(3);
            this.tbpBasicInformation.Size = new System.Drawing.Size(991, 451);
            this.tbpBasicInformation.TabIndex = 0;
            // 
            // pnlLockReturns
            // 
            this.pnlLockReturns.BackColor = System.Drawing.Color.White;
            this.pnlLockReturns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLockReturns.Controls.Add(this.lblLockReturns);
            this.pnlLockReturns.Location = new System.Drawing.Point(696, 157);
            this.pnlLockReturns.Name = "pnlLockReturns";
            this.pnlLockReturns.Size = new System.Drawing.Size(249, 85);
            this.pnlLockReturns.TabIndex = 214;
            this.pnlLockReturns.Visible = false;
            // 
            // lblLockReturns
            // 
            this.lblLockReturns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLockReturns.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblLockReturns.Font = new System.Drawing.Font("Book Antiqua", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLockReturns.ForeColor = System.Drawing.Color.Red;
            this.lblLockReturns.Location = new System.Drawing.Point(4, 4);
            this.lblLockReturns.Name = "lblLockReturns";
            this.lblLockReturns.Size = new System.Drawing.Size(239, 77);
            this.lblLockReturns.TabIndex = 22;
            this.lblLockReturns.Text = "This Return is filed. No changes are allowed.";
            this.lblLockReturns.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.grpGenerateReturns.AutoSize = true;
            this.grpGenerateReturns.Controls.Add(this.lblGenerateTDSMessage1);
            this.grpGenerateReturns.Controls.Add(this.groupBox1);
            this.grpGenerateReturns.Controls.Add(this.grpStep1);
            this.grpGenerateReturns.Controls.Add(this.btnQuitGenerateReturns);
            this.grpGenerateReturns.Controls.Add(this.grpLastGenerationStatus);
            this.grpGenerateReturns.Controls.Add(this.lblHeadingGenerateMessage);
            this.grpGenerateReturns.Controls.Add(this.btnOpenOutputFolder);
            this.grpGenerateReturns.Controls.Add(this.mskViewCSIFileDownloadTo);
            this.grpGenerateReturns.Controls.Add(this.mskViewCSIFileDownloadFrom);
            this.grpGenerateReturns.Controls.Add(this.txtFVUPath);
            this.grpGenerateReturns.Controls.Add(this.txtTextFilePath);
            this.grpGenerateReturns.Controls.Add(this.txtAssessmentYear);
            this.grpGenerateReturns.Controls.Add(this.lblGenerateTDSMessage);
            this.grpGenerateReturns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpGenerateReturns.Location = new System.Drawing.Point(630, 3);
            this.grpGenerateReturns.Name = "grpGenerateReturns";
            this.grpGenerateReturns.Size = new System.Drawing.Size(352, 433);
            this.grpGenerateReturns.TabIndex = 213;
            this.grpGenerateReturns.TabStop = false;
            this.grpGenerateReturns.Visible = false;

            this.lblGenerateTDSMessage1.BackColor = System.Drawing.SystemColors.Control;
            this.lblGenerateTDSMessage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGenerateTDSMessage1.ForeColor = System.Drawing.Color.Black;
            this.lblGenerateTDSMessage1.Location = new System.Drawing.Point(8, 46);
            this.lblGenerateTDSMessage1.Name = "lblGenerateTDSMessage1";
            this.lblGenerateTDSMessage1.Size = new System.Drawing.Size(334, 51);
            this.lblGenerateTDSMessage1.TabIndex = 200;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnFVU27A);
            this.groupBox1.Controls.Add(this.btnPrint27A);
            this.groupBox1.Controls.Add(this.btnValidateTextFile);
            this.groupBox1.Controls.Add(this.btnOutputFolderChange);
            this.groupBox1.Controls.Add(this.txtOutputFolder);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.chkCSIFileDownload);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(8, 184);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(336, 114);
            this.groupBox1.TabIndex = 199;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Step 2 and 3";
            // 
            // btnFVU27A
            // 
            this.btnFVU27A.BackColor = System.Drawing.Color.Lavender;
            this.btnFVU27A.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFVU27A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFVU27A.ForeColor = System.Drawing.Color.Black;
            this.btnFVU27A.Location = new System.Drawing.Point(172, 86);
            this.btnFVU27A.Name = "btnFVU27A";
            this.btnFVU27A.Size = new System.Drawing.Size(158, 22);
            this.btnFVU27A.TabIndex = 205;
            this.btnFVU27A.Text = "Print 27A (FVU)";
            this.btnFVU27A.UseVisualStyleBackColor = false;
            this.btnFVU27A.Click += new System.EventHandler(this.btnFVU27A_Click);
            // 
            // btnPrint27A
            // 
            this.btnPrint27A.BackColor = System.Drawing.Color.Lavender;
            this.btnPrint27A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint27A.ForeColor = System.Drawing.Color.Black;
            this.btnPrint27A.Location = new System.Drawing.Point(172, 87);
            this.btnPrint27A.Name = "btnPrint27A";
            this.btnPrint27A.Size = new System.Drawing.Size(158, 25);
            this.btnPrint27A.TabIndex = 202;
            this.btnPrint27A.Text = "Print 27A";
            this.btnPrint27A.UseVisualStyleBackColor = false;
            this.btnPrint27A.Visible = false;
            this.btnPrint27A.Click += new System.EventHandler(this.btnPrint27A_Click);
            // 
            // btnValidateTextFile
            // 
            this.btnValidateTextFile.BackColor = System.Drawing.Color.Lavender;
            this.btnValidateTextFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnValidateTextFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnValidateTextFile.ForeColor = System.Drawing.Color.Black;
            this.btnValidateTextFile.Location = new System.Drawing.Point(6, 86);
            this.btnValidateTextFile.Name = "btnValidateTextFile";
            this.btnValidateTextFile.Size = new System.Drawing.Size(165, 22);
            this.btnValidateTextFile.TabIndex = 201;
            this.btnValidateTextFile.Text = "Create FVU file";
            this.btnValidateTextFile.UseVisualStyleBackColor = false;
            this.btnValidateTextFile.Click += new System.EventHandler(this.btnValidateTextFile_Click);
            // 
            // btnOutputFolderChange
            // 
            this.btnOutputFolderChange.BackColor = System.Drawing.Color.Lavender;
            this.btnOutputFolderChange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOutputFolderChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOutputFolderChange.ForeColor = System.Drawing.Color.Black;
            this.btnOutputFolderChange.Location = new System.Drawing.Point(296, 59);
            this.btnOutputFolderChange.Name = "btnOutputFolderChange";
            this.btnOutputFolderChange.Size = new System.Drawing.Size(34, 22);
            this.btnOutputFolderChange.TabIndex = 200;
            this.btnOutputFolderChange.Text = "...";
            this.btnOutputFolderChange.UseVisualStyleBackColor = false;
            this.btnOutputFolderChange.Click += new System.EventHandler(this.btnOutputFolderChange_Click);
            // 
            // txtOutputFolder
            // 
            this.txtOutputFolder.BackColor = System.Drawing.SystemColors.Info;
            this.txtOutputFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutputFolder.Location = new System.Drawing.Point(9, 61);
            this.txtOutputFolder.MaxLength = 75;
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.ReadOnly = true;
            this.txtOutputFolder.Size = new System.Drawing.Size(285, 20);
            this.txtOutputFolder.TabIndex = 199;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(3, 43);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(148, 13);
            this.label19.TabIndex = 198;
            this.label19.Text = "TDS/TCS Output folder :";
            // 
            // chkCSIFileDownload
            // 
            this.chkCSIFileDownload.AutoSize = true;
            this.chkCSIFileDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkCSIFileDownload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCSIFileDownload.ForeColor = System.Drawing.Color.Black;
            this.chkCSIFileDownload.Location = new System.Drawing.Point(9, 18);
            this.chkCSIFileDownload.Name = "chkCSIFileDownload";
            this.chkCSIFileDownload.Size = new System.Drawing.Size(206, 17);
            this.chkCSIFileDownload.TabIndex = 196;
            this.chkCSIFileDownload.Text = "Download CSI file Automatically";
            this.chkCSIFileDownload.UseVisualStyleBackColor = true;
            // 
            // grpStep1
            // 
            this.grpStep1.Controls.Add(this.lblGenerateTextFilesStatus);
            this.grpStep1.Controls.Add(this.pnlAlertIcon);
            this.grpStep1.Controls.Add(this.txtInputFileName);
            this.grpStep1.Controls.Add(this.label56);
            this.grpStep1.Controls.Add(this.btnGenerateTextFile);
            this.grpStep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpStep1.ForeColor = System.Drawing.Color.Blue;
            this.grpStep1.Location = new System.Drawing.Point(7, 97);
            this.grpStep1.Name = "grpStep1";
            this.grpStep1.Size = new System.Drawing.Size(336, 86);
            this.grpStep1.TabIndex = 198;
            this.grpStep1.TabStop = false;
            this.grpStep1.Text = "Step 1";
            // 
            // lblGenerateTextFilesStatus
            // 
            this.lblGenerateTextFilesStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblGenerateTextFilesStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGenerateTextFilesStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblGenerateTextFilesStatus.Location = new System.Drawing.Point(131, 20);
            this.lblGenerateTextFilesStatus.Name = "lblGenerateTextFilesStatus";
            this.lblGenerateTextFilesStatus.Size = new System.Drawing.Size(157, 17);
            this.lblGenerateTextFilesStatus.TabIndex = 308;
            this.lblGenerateTextFilesStatus.Text = "BH";
            this.lblGenerateTextFilesStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGenerateTextFilesStatus.Visible = false;
            // 
            // pnlAlertIcon
            // 
            this.pnlAlertIcon.Controls.Add(this.pbxAlertImage2);
            this.pnlAlertIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlAlertIcon.Location = new System.Drawing.Point(293, 9);
            this.pnlAlertIcon.Name = "pnlAlertIcon";
            this.pnlAlertIcon.Size = new System.Drawing.Size(42, 39);
            this.pnlAlertIcon.TabIndex = 307;
            this.pnlAlertIcon.Visible = false;
            // 
            // pbxAlertImage2
            // 
            this.pbxAlertImage2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbxAlertImage2.Image = ((System.Drawing.Image)(resources.GetObject("pbxAlertImage2.Image")));
            this.pbxAlertImage2.Location = new System.Drawing.Point(7, 5);
            this.pbxAlertImage2.Name = "pbxAlertImage2";
            this.pbxAlertImage2.Size = new System.Drawing.Size(27, 27);
            this.pbxAlertImage2.TabIndex = 307;
            this.pbxAlertImage2.TabStop = false;
            this.pbxAlertImage2.Visible = false;
            this.pbxAlertImage2.MouseEnter += new System.EventHandler(this.pbxAlertImage2_MouseEnter);
            this.pbxAlertImage2.MouseLeave += new System.EventHandler(this.pnlAlertIcon_MouseLeave);
            // 
            // txtInputFileName
            // 
            this.txtInputFileName.BackColor = System.Drawing.SystemColors.Info;
            this.txtInputFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInputFileName.Location = new System.Drawing.Point(9, 60);
            this.txtInputFileName.MaxLength = 75;
            this.txtInputFileName.Name = "txtInputFileName";
            this.txtInputFileName.ReadOnly = true;
            this.txtInputFileName.Size = new System.Drawing.Size(320, 20);
            this.txtInputFileName.TabIndex = 190;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.ForeColor = System.Drawing.Color.Black;
            this.label56.Location = new System.Drawing.Point(6, 43);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(212, 13);
            this.label56.TabIndex = 189;
            this.label56.Text = "TDS/TCS Input File Name with Path";
            // 
            // btnGenerateTextFile
            // 
            this.btnGenerateTextFile.BackColor = System.Drawing.Color.Lavender;
            this.btnGenerateTextFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGenerateTextFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerateTextFile.ForeColor = System.Drawing.Color.Black;
            this.btnGenerateTextFile.Location = new System.Drawing.Point(9, 17);
            this.btnGenerateTextFile.Name = "btnGenerateTextFile";
            this.btnGenerateTextFile.Size = new System.Drawing.Size(119, 22);
            this.btnGenerateTextFile.TabIndex = 188;
            this.btnGenerateTextFile.Text = "Generate text File";
            this.btnGenerateTextFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGenerateTextFile.UseVisualStyleBackColor = false;
            this.btnGenerateTextFile.Click += new System.EventHandler(this.btnGenerateTextFile_Click);
            // 
            // btnQuitGenerateReturns
            // 
            this.btnQuitGenerateReturns.BackColor = System.Drawing.Color.Lavender;
            this.btnQuitGenerateReturns.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuitGenerateReturns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuitGenerateReturns.ForeColor = System.Drawing.Color.Black;
            this.btnQuitGenerateReturns.Location = new System.Drawing.Point(176, 389);
            this.btnQuitGenerateReturns.Name = "btnQuitGenerateReturns";
            this.btnQuitGenerateReturns.Size = new System.Drawing.Size(170, 25);
            this.btnQuitGenerateReturns.TabIndex = 197;
            this.btnQuitGenerateReturns.Text = "Quit";
            this.btnQuitGenerateReturns.UseVisualStyleBackColor = false;
            this.btnQuitGenerateReturns.Click += new System.EventHandler(this.btnQuitGenerateReturns_Click);
            // 
            // grpLastGenerationStatus
            // 
            this.grpLastGenerationStatus.Controls.Add(this.lnkTINFCCharges);
            this.grpLastGenerationStatus.Controls.Add(this.lnkUploadAadhaar);
            this.grpLastGenerationStatus.Controls.Add(this.btnViewStatus);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }
    }
}
