// Field declarations, constructor and wired handlers of TrnRegularReturn_26_27. Only its designer parts are in this
// source: the handlers whose code is not in this source stay empty (see README).
using System;
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn_26_27
    {
        /// <summary>
        /// Holds the control fields of the TrnRegularReturn_26_27 form, arranged under five tab
        /// pages (basic information, challan details, deductee details, return generation and error
        /// analysis), along with its dialogs, timers, tooltips, error provider and context menus.
        /// The form also keeps one CommonService instance and the OrphanEntry number passed to its
        /// constructor. The constructor stores OrphanEntry before it calls InitializeComponent.
        /// LnkPre2627_LinkClicked reads OrphanEntry to build a TrnRegularReturn form, passes it
        /// through cmnService, and then closes this form. BtnExit_Click closes the form directly.
        /// </summary>
        private System.Windows.Forms.TabControl tbcCompany;
        private System.Windows.Forms.TabPage tbpBasicInformation;
        /// <summary>
        /// Panel is written without a namespace and resolves through the using System.Windows.Forms
        /// directive above, so it is the same type as the fully qualified declarations around it.
        /// Removing that using would stop this line compiling.
        /// </summary>
        private Panel pnlLockReturns;
        private System.Windows.Forms.Label lblLockReturns;
        private System.Windows.Forms.GroupBox grpGenerateReturns;
        private System.Windows.Forms.Label lblGenerateTDSMessage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnFVU27A;
        private System.Windows.Forms.Button btnPrint27A;
        private System.Windows.Forms.Button btnValidateTextFile;
        private System.Windows.Forms.Button btnOutputFolderChange;
        private System.Windows.Forms.TextBox txtOutputFolder;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox chkCSIFileDownload;
        private System.Windows.Forms.GroupBox grpStep1;
        private System.Windows.Forms.Label lblGenerateTextFilesStatus;
        private System.Windows.Forms.Panel pnlAlertIcon;
        private System.Windows.Forms.PictureBox pbxAlertImage2;
        private System.Windows.Forms.TextBox txtInputFileName;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Button btnGenerateTextFile;
        private System.Windows.Forms.Button btnQuitGenerateReturns;
        private System.Windows.Forms.GroupBox grpLastGenerationStatus;
        private System.Windows.Forms.LinkLabel lnkTINFCCharges;
        private System.Windows.Forms.LinkLabel lnkUploadAadhaar;
        private System.Windows.Forms.Button btnViewStatus;
        private System.Windows.Forms.Label lblLastGenerationStatus;
        private System.Windows.Forms.Label lblHeadingGenerateMessage;
        private System.Windows.Forms.Button btnOpenOutputFolder;
        /// <summary>
        /// mskViewCSIFileDownloadTo and mskViewCSIFileDownloadFrom are both MaskedTextBox controls.
        /// Read their Text with the mask in mind: depending on TextMaskFormat, the string can
        /// include prompt and literal characters as well as what the user typed.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox mskViewCSIFileDownloadTo;
        private System.Windows.Forms.MaskedTextBox mskViewCSIFileDownloadFrom;
        private System.Windows.Forms.TextBox txtFVUPath;
        private System.Windows.Forms.TextBox txtTextFilePath;
        private System.Windows.Forms.TextBox txtAssessmentYear;
        private System.Windows.Forms.Label lblGenerateTDSMessage;
        private System.Windows.Forms.Panel pnlHelpAlertMessage;
        private System.Windows.Forms.Label lblHelpMessage;
        private System.Windows.Forms.GroupBox grpOrphanWarningMessage;
        private System.Windows.Forms.Label lblWarningMessageOrphan;
        private System.Windows.Forms.GroupBox grpDeducteeRecords;
        private System.Windows.Forms.Button btnVerifyPANOrphan;
        private System.Windows.Forms.Label lblTotalDeducteeUntagged;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label lblTotalDeducteeTagged;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblTotalDeducteeRecords;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.GroupBox grpLastProvisionalReceiptNo;
        private System.Windows.Forms.ComboBox cmbRegularStatement;
        private System.Windows.Forms.TextBox txtPrevTokenNo;
        private System.Windows.Forms.Label lblPrevTokenNo;
        private System.Windows.Forms.Label lblRegularStatementFiled;
        private System.Windows.Forms.GroupBox grpReturnFilingStatus;
        /// <summary>
        /// txtTokenNo, txtDateofFiling and txtReceiptNo are Labels despite their txt prefix. The
        /// user cannot type into them, so their Text is display only.
        /// </summary>
        private System.Windows.Forms.Label txtTokenNo;
        private System.Windows.Forms.Label txtDateofFiling;
        private System.Windows.Forms.Label txtReceiptNo;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.GroupBox grpInsertCompanyInfo;
        /// <summary>
        /// txtDeductorTypeStateID, txtDeductorTypeID and txtMinistryId are TextBoxes. Unlike the
        /// Labels nearby, any value in them can be edited wherever the box is visible and enabled.
        /// </summary>
        private System.Windows.Forms.TextBox txtDeductorTypeStateID;
        private System.Windows.Forms.TextBox txtDeductorTypeID;
        private System.Windows.Forms.TextBox txtMinistryId;
        private System.Windows.Forms.GroupBox grpControlSummary;
        private System.Windows.Forms.Label lblNetTaxableIncome;
        private System.Windows.Forms.Label lblNetTaxableIncomeCaption;
        private System.Windows.Forms.Button btnVerifyChallan;
        private System.Windows.Forms.Button btnPredictDefaults;
        private System.Windows.Forms.Button btnBulkPANValidation;
        private System.Windows.Forms.Button btnBulkPANVerification;
        /// <summary>
        /// txtAmountPaid and the four txtTotal… fields below are Labels, not TextBoxes. Their
        /// figures can only be shown, never typed by the user.
        /// </summary>
        private System.Windows.Forms.Label txtAmountPaid;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label txtTotalDeducteeTDS;
        private System.Windows.Forms.Label txtTotalDeducteeRecords;
        private System.Windows.Forms.Label txtTotalChallanAmount;
        private System.Windows.Forms.Label txtTotalChallanRecords;
        private System.Windows.Forms.Label lblLabel2;
        private System.Windows.Forms.Label lblLabel1;
        private System.Windows.Forms.Label lblLabel4;
        private System.Windows.Forms.Label lblLabel3;
        private System.Windows.Forms.GroupBox grpAddressChange;
        private System.Windows.Forms.CheckBox chkRPAddressChange;
        private System.Windows.Forms.CheckBox chkAddressChange;
        private System.Windows.Forms.GroupBox grpNILReturn;
        private System.Windows.Forms.CheckBox chkNILReturn;
        private System.Windows.Forms.GroupBox grpCompanyName;
        private System.Windows.Forms.Label lblAnnexureIII;
        /// <summary>
        /// txtGSTN is a Label, so the value it shows is read only on screen. This is different from
        /// txtRPPAN just below, which is an editable TextBox.
        /// </summary>
        private System.Windows.Forms.Label txtGSTN;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txtRPPAN;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtDedEmpColName;
        private System.Windows.Forms.Label lblDedEmpColName;
        /// <summary>
        /// txtResponsiblePersonName, txtType, txtPAN and txtTAN are Labels, so these four values
        /// are display only. Use txtPANNo and txtTANNo further down for editable PAN and TAN input.
        /// </summary>
        private System.Windows.Forms.Label txtResponsiblePersonName;
        private System.Windows.Forms.Label txtType;
        private System.Windows.Forms.Label txtPAN;
        private System.Windows.Forms.Label txtTAN;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.LinkLabel lnkViewRPDetails;
        private System.Windows.Forms.LinkLabel lnkViewCompanyDetails;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grpGovtDeductors;
        private System.Windows.Forms.TextBox txtOtherMinistry;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cmbMinistry;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtPAORegNo;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtPAOCode;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtDDORegNo;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox cmbGovtDedState;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtDDOCode;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.GroupBox grpAddress;
        /// <summary>
        /// These alternate contact boxes sit beside the primary txtPhone, txtEmail and txtSTD
        /// fields. Each is a separate TextBox with its own Text, so a value entered here does not
        /// change its primary counterpart.
        /// </summary>
        private System.Windows.Forms.TextBox txtAltRPEmail;
        private System.Windows.Forms.TextBox txtAltPhone;
        private System.Windows.Forms.TextBox txtAltEmail;
        private System.Windows.Forms.TextBox txtAltSTD;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox grpResponsiblePerson;
        private System.Windows.Forms.TextBox txtAltRPPhone;
        private System.Windows.Forms.TextBox txtAltRPSTD;
        private System.Windows.Forms.TextBox txtRPMobileNo;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtRPFatherName;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtRPDesignation;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtRPName;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtRPPhone;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtRPAddress5;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtRPEmail;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtRPAddress4;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtRPAddress3;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtRPAddress2;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cmbRPState;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtRPSTD;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtRPPIN;
        /// <summary>
        /// The responsible person's address is spread over five separate TextBoxes, txtRPAddress1
        /// to txtRPAddress5. Any code that joins or checks the address has to read all five.
        /// </summary>
        private System.Windows.Forms.TextBox txtRPAddress1;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtAddress5;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.TextBox txtAddress4;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.ComboBox cmbState;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtSTD;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtPIN;
        /// <summary>
        /// The deductor address uses five separate TextBoxes, txtAddress1 to txtAddress5, in the
        /// same way as the responsible person's address. Each line is its own control with its own
        /// Text.
        /// </summary>
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.GroupBox grpBasicInformation;
        private System.Windows.Forms.TextBox txtAIN;
        private System.Windows.Forms.TextBox txtTANRegNo;
        private System.Windows.Forms.TextBox txtDeductorType;
        private System.Windows.Forms.TextBox txtCompanyPrefix;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBranch;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPANNo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTANNo;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// txtCountry/txtISDCode and txtRPCountry/txtRPISDCode are separate pairs, one for the
        /// deductor and one for the responsible person. Changing one pair leaves the other
        /// untouched.
        /// </summary>
        private System.Windows.Forms.TextBox txtCountry;
        private System.Windows.Forms.TextBox txtRPCountry;
        private System.Windows.Forms.TextBox txtRPISDCode;
        private System.Windows.Forms.TextBox txtISDCode;
        private System.Windows.Forms.TabPage tbpChallanDetails;
        private System.Windows.Forms.Panel pnlChallanDisplay;
        private System.Windows.Forms.Button btnNSDLChallanDownload;
        /// <summary>
        /// dgcViewChallan is declared with the DGVControl.DGVControl type, the same type as
        /// dgcViewDeductee and dgvShowErrFile. All three grids share whatever behaviour that type
        /// defines.
        /// </summary>
        private DGVControl.DGVControl dgcViewChallan;
        private System.Windows.Forms.Label lblChallanGridCaption;
        private System.Windows.Forms.Label lblMessageLabel;
        private System.Windows.Forms.Panel pnlChallanEntry;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.TextBox txtOthersAllocated;
        private System.Windows.Forms.Label lblOthersAllocated;
        private System.Windows.Forms.TextBox txtInterestAllocated;
        private System.Windows.Forms.Label lblInterestAllocated;
        private System.Windows.Forms.ListBox lstBSRCodeList;
        /// <summary>
        /// mskDateOfPayment is one of several MaskedTextBox date fields, along with
        /// mskDeductedDate, mskDeducteeDate, mskDateOfDeposit, msk27EQChallanDate,
        /// mskDepositDateSearch, mskDateSearch and mskForm27EQDateOfPayment. Their Text can carry
        /// mask literals or prompts, so compare or parse it only after taking the TextMaskFormat
        /// setting into account.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox mskDateOfPayment;
        private System.Windows.Forms.Label lblMinor;
        private System.Windows.Forms.ComboBox cmbMinorHead;
        private System.Windows.Forms.TextBox txtFee;
        private System.Windows.Forms.Label lblFee;
        private System.Windows.Forms.Label label52;
        /// <summary>
        /// txtTotalTax is a Label, so the total it shows cannot be edited by the user. The amounts
        /// that feed it, such as txtTDS, txtInterests, txtFee and txtPenalty, are the editable
        /// TextBoxes.
        /// </summary>
        private System.Windows.Forms.Label txtTotalTax;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtPenalty;
        private System.Windows.Forms.Label lblOthers;
        private System.Windows.Forms.TextBox txtInterests;
        private System.Windows.Forms.Label lblInterest;
        private System.Windows.Forms.TextBox txtTDS;
        private System.Windows.Forms.Label lblTDS;
        private System.Windows.Forms.TextBox txtTransferVoucherNo;
        private System.Windows.Forms.TextBox txtChallanNo;
        private System.Windows.Forms.TextBox txtBSRCode;
        private System.Windows.Forms.Label lblBSRCode;
        private System.Windows.Forms.Label lblDOP;
        private System.Windows.Forms.Label lblTrVchNo;
        private System.Windows.Forms.Panel pnlTop;
        /// <summary>
        /// txtChallanSrlNo is a Label. The challan serial number it shows is display only.
        /// </summary>
        private System.Windows.Forms.Label txtChallanSrlNo;
        private System.Windows.Forms.Label lblSrlNo;
        /// <summary>
        /// chkBookEntry on the challan panel and chkCashBookEntry on the deductee panel are two
        /// independent CheckBoxes. Ticking one does not tick the other.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBookEntry;
        private System.Windows.Forms.TabPage tbpDeducteeDetails;
        private System.Windows.Forms.GroupBox grp194NForm26Q27QExcessOneCrore;
        private System.Windows.Forms.TextBox txtAmountOfCashWithdrawlOneCrore;
        private System.Windows.Forms.Label lblHelpAdditionalCashWithdrawlinExcessOf1Cr;
        private System.Windows.Forms.Button btnCloseForm26Q27QExcessOneCrore;
        private System.Windows.Forms.Button btnSaveForm26Q27QExcessOneCrore;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Panel pnlDeducteeEntry;
        private System.Windows.Forms.ListBox lstPANHelp;
        private System.Windows.Forms.Label lblDDSectionPAN4thCharAllowed;
        private System.Windows.Forms.TextBox txtDeducteeTaxDeducted;
        private System.Windows.Forms.Label lblDDSectionDisplay;
        /// <summary>
        /// pnlDeducteeRate is a TableLayoutPanel even though it has a pnl prefix. Controls placed
        /// in it are positioned by its rows and columns, not by their own Location values.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel pnlDeducteeRate;
        private System.Windows.Forms.TextBox txtDeducteeRate;
        private System.Windows.Forms.Label lblRate;
        /// <summary>
        /// tblLayoutPnlDeductedDate and tblLayoutPnlDD are also TableLayoutPanels. Their child
        /// controls are laid out by cell, so moving a control means changing its row or column.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblLayoutPnlDeductedDate;
        private System.Windows.Forms.Label lblDeductedDate;
        private System.Windows.Forms.MaskedTextBox mskDeductedDate;
        private System.Windows.Forms.Label lblDeductedDateFormat;
        private System.Windows.Forms.Button btnVerifyCertificateNo;
        private System.Windows.Forms.TextBox txtEmpRefNo;
        private System.Windows.Forms.Label lblEmpRefNo;
        private System.Windows.Forms.Button btnVerifyPAN;
        private System.Windows.Forms.TextBox txtCertificateNo;
        private System.Windows.Forms.Label lblCertificateNo;
        private System.Windows.Forms.ComboBox cmbRemarks;
        private System.Windows.Forms.Label lblDeducteeRemarks;
        private System.Windows.Forms.CheckBox chkCashBookEntry;
        private System.Windows.Forms.Label lblDisplayRate;
        /// <summary>
        /// txtDeducteeSrlNo is a Label, so the deductee serial number is display only. The txtOld…
        /// TextBoxes below are editable controls, separate from the current deductee fields.
        /// </summary>
        private System.Windows.Forms.Label txtDeducteeSrlNo;
        private System.Windows.Forms.TextBox txtOldDeducteeName;
        private System.Windows.Forms.TextBox txtOldDeducteeTotal;
        private System.Windows.Forms.TextBox txtOldDeducteeIncometax;
        private System.Windows.Forms.TextBox txtOldDeducteeTaxDeposited;
        private System.Windows.Forms.Label lblDeducteeSrlNo;
        private System.Windows.Forms.ComboBox cmbDeducteeCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtDeducteeTaxDeposited;
        private System.Windows.Forms.Label lblDeducteeTaxDeposited;
        private System.Windows.Forms.Label lblDeducteeTotal;
        private System.Windows.Forms.TextBox txtDeducteeIncometax;
        private System.Windows.Forms.Label lblIncomeTax;
        private System.Windows.Forms.TextBox txtDeducteeAmountOfPayment;
        private System.Windows.Forms.Label lblAmountOfPayment;
        private System.Windows.Forms.TextBox txtDeducteePAN;
        private System.Windows.Forms.Label lblPan;
        private System.Windows.Forms.TextBox txtDeducteeName;
        private System.Windows.Forms.Label lblDeducteeName;
        private System.Windows.Forms.Label lblPaymentDate;
        private System.Windows.Forms.MaskedTextBox mskDeducteeDate;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label lblSection;
        private System.Windows.Forms.ComboBox cmbDDSection;
        private System.Windows.Forms.Label lblHelp194NNotFiled;
        private System.Windows.Forms.CheckBox chkBox194NNotFiled;
        private System.Windows.Forms.Label lblCaptionLoadAllSection;
        private System.Windows.Forms.Label lblLastPayment;
        private System.Windows.Forms.TableLayoutPanel tblLayoutPnlDD;
        private System.Windows.Forms.Label lblPermanentEstablishment;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.Label lbl27EQChallanDate;
        private System.Windows.Forms.Label lbl27EQChallanNumber;
        private System.Windows.Forms.Label lblAmountCashWithdrawlExcessOf3Cr;
        private System.Windows.Forms.Label lblUniqueIdentificationNumber;
        private System.Windows.Forms.Label lblOptingOutOf115BAC;
        private System.Windows.Forms.Label lblTaxIdentificationNumber;
        /// <summary>
        /// The deductee panel declares many optional inputs, such as unique acknowledgement, TDS
        /// rate, grossing-up indicator, remittance, country and non-resident details. Each one is
        /// its own control, so the value sits wherever that control is placed, on screen or off.
        /// </summary>
        private System.Windows.Forms.TextBox txtUniqueAckn;
        private System.Windows.Forms.Label lblUniqueAckn;
        private System.Windows.Forms.ComboBox cmbTDSRate;
        private System.Windows.Forms.Label lblTDSRate;
        private System.Windows.Forms.TextBox txtTotalValueOfPurchase;
        private System.Windows.Forms.Label lblTotValuePurchase;
        private System.Windows.Forms.ComboBox cmbGrossingUpIndicator;
        private System.Windows.Forms.Label lblGrossingUpIndicator;
        private System.Windows.Forms.ComboBox cmbOptingOutOf115BAC;
        private System.Windows.Forms.TextBox txtRefernceNo;
        private System.Windows.Forms.Label lblReferenceNo;
        private System.Windows.Forms.TextBox txtTaxIdentificationNumber;
        private System.Windows.Forms.MaskedTextBox mskDateOfDeposit;
        private System.Windows.Forms.Label lblDateOfDeposit;
        private System.Windows.Forms.Label lblAmountCashWithdrawlExcessOf1Cr;
        private System.Windows.Forms.TextBox txtAmountCashWithdrawlExcessOf1Cr;
        private System.Windows.Forms.TextBox txtAmountCashWithdrawlExcessOf3Cr;
        private System.Windows.Forms.TextBox txtResidentAddress;
        private System.Windows.Forms.Label lblResidentAddress;
        private System.Windows.Forms.TextBox txtEmailId;
        private System.Windows.Forms.Label lblEmailId;
        private System.Windows.Forms.TextBox txt27EQChallanNumber;
        private System.Windows.Forms.ComboBox cmbWhetherPaymentLiableToTDS;
        private System.Windows.Forms.Label lblWhetherPaymentLiableToTDS;
        private System.Windows.Forms.MaskedTextBox msk27EQChallanDate;
        private System.Windows.Forms.ComboBox cmbRemittance;
        private System.Windows.Forms.Label lblRemittance;
        private System.Windows.Forms.Label lblContactNumber;
        private System.Windows.Forms.Label lblITaxIdNo;
        private System.Windows.Forms.TextBox txtContactNumber;
        private System.Windows.Forms.TextBox txtTaxIdNo;
        private System.Windows.Forms.ComboBox cmbCountry;
        /// <summary>
        /// cmbNonResident is a ComboBox, and this class has a SelectedIndexChanged handler named
        /// for it. That event is raised whenever SelectedIndex changes, whether the change comes
        /// from the user or from code.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbNonResident;
        private System.Windows.Forms.ComboBox cmbPermanentEstablishment;
        private System.Windows.Forms.Label lblNonResident;
        private System.Windows.Forms.TextBox txtUniqueIdentificationNumber;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// lstDeducteePANHelp and lstDeducteeNameHelp are ListBoxes. Each has both a Click and a
        /// KeyPress handler named for it in this class, so a pick can be made with the mouse or the
        /// keyboard.
        /// </summary>
        private System.Windows.Forms.ListBox lstDeducteePANHelp;
        private System.Windows.Forms.ListBox lstDeducteeNameHelp;
        private DGVControl.DGVControl dgcViewDeductee;
        private System.Windows.Forms.Label lblDeducteeGridCaption;
        /// <summary>
        /// txtViewDeducteeTotalTaxDeposited, txtViewChallanDetailsDifference and
        /// txtViewChallanDetailsTotalTax are Labels. A Label still raises TextChanged when its Text
        /// is set, and this class has a TextChanged handler named for the first one.
        /// </summary>
        private System.Windows.Forms.Label txtViewDeducteeTotalTaxDeposited;
        private System.Windows.Forms.Label txtViewChallanDetailsDifference;
        private System.Windows.Forms.Label txtViewChallanDetailsTotalTax;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label lblDifferenceLabel;
        private System.Windows.Forms.Label lblChallanAmountLabel;
        private System.Windows.Forms.Panel pnlChallanDetails;
        private System.Windows.Forms.Label lblViewChallanDetailsMinorCode;
        private System.Windows.Forms.Label lblDeducteeEntryFirst;
        /// <summary>
        /// mskViewChallanDetailsDate is a Label despite its msk prefix. It has no mask and cannot
        /// be edited, and the same holds for the txtViewChallanDetails… Labels beside it.
        /// </summary>
        private System.Windows.Forms.Label mskViewChallanDetailsDate;
        private System.Windows.Forms.Label txtViewChallanDetailsChallanNo;
        private System.Windows.Forms.Label txtViewChallanDetailsSrlNo;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label lblViewChallanDetailsChallanNo;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TabPage tbpGenerateTDSReturn;
        private System.Windows.Forms.Button btnPrintErrorReport;
        private System.Windows.Forms.GroupBox grpViewErrors;
        /// <summary>
        /// wbrDisplayErrors is a WebBrowser control, so whatever it shows is rendered as a web page
        /// inside grpViewErrors.
        /// </summary>
        private System.Windows.Forms.WebBrowser wbrDisplayErrors;
        private System.Windows.Forms.Button btnErrorViewClose;
        private System.Windows.Forms.TabPage tbpAnalyzeError;
        private System.Windows.Forms.Button btnPrintError;
        private System.Windows.Forms.Button btnCloseAnanlyseView;
        /// <summary>
        /// dgvShowErrFile has the same DGVControl.DGVControl type as the challan and deductee
        /// grids. The CellClick handler named for it takes DataGridViewCellEventArgs, which carries
        /// the row and column index of the clicked cell.
        /// </summary>
        private DGVControl.DGVControl dgvShowErrFile;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.LinkLabel lnkPre2627;
        private System.Windows.Forms.LinkLabel lnkSearchByTAN;
        /// <summary>
        /// cmbCompany, cmbFinancialYear and cmbQuarter are three separate ComboBoxes in grpMain.
        /// Each holds its own selection.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbQuarter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFinancialYear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbCompany;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// The challan search fields (serial number, section, challan number, deposit date and
        /// transfer voucher number) are separate from the deductee search fields in
        /// grpSearchDeductee below, so each search reads only its own controls.
        /// </summary>
        private System.Windows.Forms.Label lblChallanNoSearch;
        private System.Windows.Forms.TextBox txtChallanNoSearch;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.ComboBox cmbSectionNoSearch;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.TextBox txtSlNoSearch;
        private System.Windows.Forms.Label lblDepositDateSearch;
        private System.Windows.Forms.MaskedTextBox mskDepositDateSearch;
        private System.Windows.Forms.Label lblDepositDateFormatSearch;
        private System.Windows.Forms.Label lblTransferVoucherNoSearch;
        private System.Windows.Forms.TextBox txtTransferVoucherNoSearch;
        private System.Windows.Forms.GroupBox grpSearchDeductee;
        private System.Windows.Forms.Label lblRefernceNoSearch;
        private System.Windows.Forms.TextBox txtRefernceNoSearch;
        private System.Windows.Forms.Label lblDeducteeNameSearch;
        private System.Windows.Forms.TextBox txtDeducteeNameSearch;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.MaskedTextBox mskDateSearch;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.TextBox txtPANSearch;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.TextBox txtSlNoDSearch;
        private System.Windows.Forms.Button btnSearchCancelDeductee;
        private System.Windows.Forms.Button btnSearchDeductee;
        private System.Windows.Forms.Button btnChallanDeducteeEntry;
        private System.Windows.Forms.Panel pnlLine;
        private System.Windows.Forms.Label lblMsgDisplay;
        /// <summary>
        /// dlgOpenOutputFile is a SaveFileDialog despite the Open in its name. ShowDialog only
        /// returns a path the user chose; the dialog itself writes no file.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog dlgOpenOutputFile;
        /// <summary>
        /// Both timers are System.Windows.Forms.Timer. They raise Tick on the UI thread and only
        /// while Enabled is true, so a Tick handler can update controls directly but blocks the
        /// form while it runs.
        /// </summary>
        private System.Windows.Forms.Timer tmrShowValidationStatus;
        private System.Windows.Forms.Timer tmrLoginRefresh;
        /// <summary>
        /// lstCertificateNoHelp is a ListBox like the PAN and name help lists, but it is a separate
        /// control with its own Items and selection.
        /// </summary>
        private System.Windows.Forms.ListBox lstCertificateNoHelp;
        /// <summary>
        /// grpForm27Q and grpForm27EQ are GroupBoxes, each with its own Save and Close buttons.
        /// Hiding or disabling one of these GroupBoxes also hides or disables every control inside
        /// it.
        /// </summary>
        private System.Windows.Forms.GroupBox grpForm27Q;
        private System.Windows.Forms.Label lblHelpTaxIdNo;
        private System.Windows.Forms.Label lblHelpContactNo;
        private System.Windows.Forms.Button btnCloseF27Q;
        private System.Windows.Forms.Button btnSaveF27Q;
        private System.Windows.Forms.TextBox txtF27QDeducteeAddress;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txtF27QTaxIdentificationNumber;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtF27QEmail;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtF27QContactNo;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.GroupBox grpForm27EQ;
        private System.Windows.Forms.Label lblHelpPermanentEstablishment;
        private System.Windows.Forms.Label lblHelpNonResident;
        private System.Windows.Forms.Button btnCloseF27EQ;
        private System.Windows.Forms.Button btnSaveF27EQ;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.PictureBox pctUserManual;
        private System.Windows.Forms.GroupBox grp194NFOptions;
        /// <summary>
        /// rbn194NGreater1Cr and rbn194N20L1Cr share the container grp194NFOptions. With the
        /// default AutoCheck, checking one RadioButton unchecks the other, so at most one of the
        /// two is checked at a time.
        /// </summary>
        private System.Windows.Forms.RadioButton rbn194NGreater1Cr;
        private System.Windows.Forms.RadioButton rbn194N20L1Cr;
        private System.Windows.Forms.GroupBox grpForm27EQRemarksFG;
        private System.Windows.Forms.TextBox txtForm27EQChallanNo;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.MaskedTextBox mskForm27EQDateOfPayment;
        private System.Windows.Forms.Button btnForm27EQRemarksFGCloseButton;
        private System.Windows.Forms.Button btnForm27EQRemarksFGSave;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label62;
        /// <summary>
        /// tlTipTaxYear and tlTipSection are separate ToolTip components. A control's tip text is
        /// registered with one of them, so the same control can carry a different tip in each.
        /// </summary>
        private System.Windows.Forms.ToolTip tlTipTaxYear;
        /// <summary>
        /// errComplianceHigherRateFlag is an ErrorProvider. It keeps one error message per control
        /// and shows an icon beside every control whose message is currently set.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errComplianceHigherRateFlag;
        /// <summary>
        /// pnlBottomNavigation holds four step Labels with an arrow Label between each pair.
        /// Following the names, the order is lblSelectReturn, lblArrow1, lblEnterChallan,
        /// lblArrow2, lblEnterDeductee, lblArrow3, lblGenerateReturns. The order these fields are
        /// declared in does not set that screen order.
        /// </summary>
        private System.Windows.Forms.Panel pnlBottomNavigation;
        private System.Windows.Forms.Label lblGenerateReturns;
        private System.Windows.Forms.Label lblArrow3;
        private System.Windows.Forms.Label lblEnterDeductee;
        private System.Windows.Forms.Label lblArrow2;
        private System.Windows.Forms.Label lblEnterChallan;
        private System.Windows.Forms.Label lblArrow1;
        private System.Windows.Forms.Label lblSelectReturn;
        /// <summary>
        /// cntxtMnuSalaryDetails offers two items. Elsewhere on the form, btnSalaryDetail and
        /// btn194PAnnexureIII are ordinary Buttons.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cntxtMnuSalaryDetails;
        private System.Windows.Forms.ToolStripMenuItem mnuSalaryDetailsAnnexureII;
        private System.Windows.Forms.ToolStripMenuItem mnuSection194PAnnexureIII;
        private System.Windows.Forms.ToolTip tlTipSection;
        private System.Windows.Forms.Button btnSalaryDetail;
        private System.Windows.Forms.Button btn194PAnnexureIII;
        private System.Windows.Forms.GroupBox grp194NFTForm26Q27Q;
        /// <summary>
        /// rbn194NFTExcess3Cr and rbn194NFT20L3Cr share grp194NFTForm26Q27Q. Like the pair in
        /// grp194NFOptions, checking one unchecks the other, and the two groups do not affect each
        /// other.
        /// </summary>
        private System.Windows.Forms.RadioButton rbn194NFTExcess3Cr;
        private System.Windows.Forms.RadioButton rbn194NFT20L3Cr;
        private System.Windows.Forms.GroupBox grp194NCForm26Q27Q;
        private System.Windows.Forms.TextBox txtAmount194NCForm26Q27Q;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Button btnClose194NCForm26Q27Q;
        private System.Windows.Forms.Button btnSave194NCForm26Q27Q;
        private System.Windows.Forms.Label label65;
        /// <summary>
        /// cntxtMnuViewStatus and cntxtMnuChallanDownload each offer two items. Each item has its
        /// own Click handler in this class: mnuViewStatusErr_Click, mnuAnalyzeErr_Click,
        /// MnuChallanDownloadTRACES_Click and MnuChallanDownloadIncomeTax_Click.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cntxtMnuViewStatus;
        private System.Windows.Forms.ToolStripMenuItem mnuViewStatusErr;
        private System.Windows.Forms.ToolStripMenuItem mnuAnalyzeErr;
        private System.Windows.Forms.ContextMenuStrip cntxtMnuChallanDownload;
        private System.Windows.Forms.ToolStripMenuItem mnuChallanDownloadTRACES;
        private System.Windows.Forms.ToolStripMenuItem mnuChallanDownloadIncomeTax;
        /// <summary>
        /// This field initializer runs before the constructor body, so every TrnRegularReturn_26_27
        /// instance has its own CommonService ready before OrphanEntry is stored and
        /// InitializeComponent runs. LnkPre2627_LinkClicked uses it to show the replacement form.
        /// </summary>
        TDSMAN.Classes.CommonService cmnService = new TDSMAN.Classes.CommonService();

        /// <summary>
        /// OrphanEntry is set once, in the constructor, and read by LnkPre2627_LinkClicked. That
        /// method passes it on to the new TrnRegularReturn and checks it for exactly 1 to choose
        /// the caption suffix. Every other value, including the default 0, gets no suffix.
        /// </summary>
        private int OrphanEntry;

        /// <summary>
        /// The caller supplies intOrphanEntry. The body stores it first and then calls
        /// InitializeComponent, so any code reached during initialization sees the caller's value
        /// instead of the int default of 0.
        /// </summary>
        public TrnRegularReturn_26_27(int intOrphanEntry)
        {
            OrphanEntry = intOrphanEntry;
            InitializeComponent();
        }

        // InitializeComponentPart6 is not in this source.
        private void InitializeComponentPart6()
        {
        }

        private void txtOthers_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtOthers_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// NumericCurrencyControl_Leave is not named after any single control. If it is attached to
        /// several controls, sender tells which one raised Leave.
        /// </summary>
        private void NumericCurrencyControl_Leave(object sender, EventArgs e)
        {
        }

        private void txtInterests_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtInterests_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtTDS_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtTDS_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtTransferVoucherNo_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtTransferVoucherNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtChallanNo_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtChallanNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtBSRCode_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtBSRCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void txtBSRCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void chkBookEntry_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkBookEntry_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtAmountOfCashWithdrawlOneCrore_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void btnCloseForm26Q27QExcessOneCrore_Click(object sender, EventArgs e)
        {
        }

        private void btnSaveForm26Q27QExcessOneCrore_Click(object sender, EventArgs e)
        {
        }

        private void lstPANHelp_Click(object sender, EventArgs e)
        {
        }

        private void lstPANHelp_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void TxtDeducteeTaxDeducted_TextChanged(object sender, EventArgs e)
        {
        }

        private void TxtDeducteeTaxDeducted_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtDeducteeRate_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtDeducteeRate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtDeducteeRate_Leave(object sender, EventArgs e)
        {
        }

        private void btnVerifyCertificateNo_Click(object sender, EventArgs e)
        {
        }

        private void btnVerifyCertificateNo_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void txtEmpRefNo_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Control_KeyPress is likewise named for no single control. If it is attached to several,
        /// sender identifies which one raised KeyPress.
        /// </summary>
        private void Control_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void btnVerifyPAN_Click(object sender, EventArgs e)
        {
        }

        private void btnVerifyPAN_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void txtCertificateNo_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtCertificateNo_Enter(object sender, EventArgs e)
        {
        }

        private void txtCertificateNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void txtCertificateNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtCertificateNo_Leave(object sender, EventArgs e)
        {
        }

        private void txtCertificateNo_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void cmbRemarks_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmbRemarks_Enter(object sender, EventArgs e)
        {
        }

        private void cmbRemarks_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void cmbDeducteeCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void cmbDeducteeCode_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void txtDeducteeTaxDeposited_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtDeducteeIncometax_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtDeducteeIncometax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void LblIncomeTax_Click(object sender, EventArgs e)
        {
        }

        private void txtDeducteeAmountOfPayment_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtDeducteeAmountOfPayment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtDeducteePAN_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtDeducteePAN_Enter(object sender, EventArgs e)
        {
        }

        private void txtDeducteePAN_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void txtDeducteePAN_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtDeducteePAN_Leave(object sender, EventArgs e)
        {
        }

        private void txtDeducteeName_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtDeducteeName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void txtDeducteeName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtDeducteeName_Leave(object sender, EventArgs e)
        {
        }

        private void txtDeducteeName_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void mskDeducteeDate_TextChanged(object sender, EventArgs e)
        {
        }

        private void mskDeducteeDate_Enter(object sender, EventArgs e)
        {
        }

        private void mskDeducteeDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void cmbDDSection_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmbDDSection_Enter(object sender, EventArgs e)
        {
        }

        private void cmbDDSection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void cmbDDSection_Leave(object sender, EventArgs e)
        {
        }

        private void chkBox194NNotFiled_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void TxtAmountCashWithdrawlExcessOf1Cr_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void TxtAmountCashWithdrawlExcessOf3Cr_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void CmbWhetherPaymentLiableToTDS_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmbRemittance_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void CmbCountry_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void cmbNonResident_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void lstDeducteePANHelp_Click(object sender, EventArgs e)
        {
        }

        private void lstDeducteePANHelp_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void lstDeducteeHelp_Click(object sender, EventArgs e)
        {
        }

        private void lstDeducteeHelp_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void dgcViewDeductee_CurrentCellChanged(object sender, EventArgs e)
        {
        }

        private void dgcViewDeductee_Click(object sender, EventArgs e)
        {
        }

        private void dgcViewDeductee_DoubleClick(object sender, EventArgs e)
        {
        }

        private void dgcViewDeductee_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void dgcViewDeductee_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void txtViewDeducteeTotalTaxDeposited_TextChanged(object sender, EventArgs e)
        {
        }

        private void btnPrintErrorReport_Click(object sender, EventArgs e)
        {
        }

        private void btnErrorViewClose_Click(object sender, EventArgs e)
        {
        }

        private void mnuPrintToReport_Click(object sender, EventArgs e)
        {
        }

        private void btnCloseAnanlyseView_Click(object sender, EventArgs e)
        {
        }

        private void dgvShowErrFile_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Builds a new TrnRegularReturn from the same OrphanEntry and hands it to
        /// cmnService.J_ShowChildForm together with TDSMAN.Classes.J_Var.frmMain and a caption. The
        /// caption is "Form " + T_pTabFormCaption, plus " - Deductee entry without Challan" only
        /// when OrphanEntry is 1. For example, OrphanEntry 1 gives the suffix, while 0 or 2 gives
        /// the bare caption.
        /// </summary>
        private void LnkPre2627_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            cmnService.J_ShowChildForm(new TrnRegularReturn(OrphanEntry), TDSMAN.Classes.J_Var.frmMain, "Form " + TDSMAN.Classes.TDSMAN.T_pTabFormCaption + (OrphanEntry == 1 ? " - Deductee entry without Challan" : ""));
            // The form closes only after J_ShowChildForm has returned, so the replacement form is
            // handed over before this one goes away. Close raises FormClosing, and a handler can
            // still cancel it.
            this.Close();
        }

        private void LnkPre2627_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void btnNSDLChallanDownload_Click(object sender, EventArgs e)
        {
        }

        private void BtnNSDLChallanDownload_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void dgcViewChallan_CurrentCellChanged(object sender, EventArgs e)
        {
        }

        private void dgcViewChallan_Click(object sender, EventArgs e)
        {
        }

        private void dgcViewChallan_DoubleClick(object sender, EventArgs e)
        {
        }

        private void dgcViewChallan_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void dgcViewChallan_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void TxtOthersAllocated_KeyPress_1(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void TxtInterestAllocated_KeyPress_1(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void lstBSRCodeList_Click(object sender, EventArgs e)
        {
        }

        private void lstBSRCodeList_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void mskDateOfPayment_Enter(object sender, EventArgs e)
        {
        }

        private void cmbMinorHead_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void cmbMinorHead_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void txtFee_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtFee_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void lnkTINFCCharges_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
        }

        private void lnkUploadAadhaar_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
        }

        private void btnViewStatus_Click(object sender, EventArgs e)
        {
        }

        private void btnViewStatus_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void btnOpenOutputFolder_Click(object sender, EventArgs e)
        {
        }

        private void btnBulkPANVerification_Click(object sender, EventArgs e)
        {
        }

        private void cmbRegularStatement_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void txtPrevTokenNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtPrevTokenNo_Leave(object sender, EventArgs e)
        {
        }

        private void btnVerifyChallan_Click(object sender, EventArgs e)
        {
        }

        private void btnPredictDefaults_Click(object sender, EventArgs e)
        {
        }

        private void btnBulkPANValidation_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// chkChange_CheckedChanged is named for no particular CheckBox. If it is attached to more
        /// than one, such as address-change boxes, sender tells which box changed.
        /// </summary>
        private void chkChange_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void LoadNILReturn(object sender, EventArgs e)
        {
        }

        private void txtRPPAN_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtRPPAN_Leave(object sender, EventArgs e)
        {
        }

        private void lnkViewRPDetails_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
        }

        private void lnkViewCompanyDetails_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
        }

        private void BtnSearchCancel_Click(object sender, EventArgs e)
        {
        }

        private void BtnSearchCancel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void BtnSearchOK_Click(object sender, EventArgs e)
        {
        }

        private void BtnSearchOK_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
        }

        private void BtnSort_Click(object sender, EventArgs e)
        {
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, whose FormClosingEventArgs.Cancel can keep the form open.
            // So the Exit button closes the form only if nothing in that event cancels it.
            this.Close();
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
        }

        private void btnFVU27A_Click(object sender, EventArgs e)
        {
        }

        private void btnPrint27A_Click(object sender, EventArgs e)
        {
        }

        private void btnValidateTextFile_Click(object sender, EventArgs e)
        {
        }

        private void btnOutputFolderChange_Click(object sender, EventArgs e)
        {
        }

        private void pbxAlertImage2_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pnlAlertIcon_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btnGenerateTextFile_Click(object sender, EventArgs e)
        {
        }

        private void btnQuitGenerateReturns_Click(object sender, EventArgs e)
        {
        }

        private void txtAmount194NCForm26Q27Q_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void btnClose194NCForm26Q27Q_Click(object sender, EventArgs e)
        {
        }

        private void btnSave194NCForm26Q27Q_Click(object sender, EventArgs e)
        {
        }

        private void mnuViewStatusErr_Click(object sender, EventArgs e)
        {
        }

        private void mnuAnalyzeErr_Click(object sender, EventArgs e)
        {
        }

        private void MnuChallanDownloadTRACES_Click(object sender, EventArgs e)
        {
        }

        private void MnuChallanDownloadIncomeTax_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Activated fires every time the form becomes the active window again, not just the first
        /// time. Anything done here repeats on each return to the form.
        /// </summary>
        private void TrnRegularReturn_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// FormClosing runs for every close, including the Close calls in BtnExit_Click and
        /// LnkPre2627_LinkClicked. Setting e.Cancel to true here would keep the form open in all
        /// those cases.
        /// </summary>
        private void TrnRegularReturn_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Load fires once, before the form is first shown. It runs after the constructor has
        /// already stored OrphanEntry and called InitializeComponent.
        /// </summary>
        private void TrnRegularReturn_Load(object sender, EventArgs e)
        {
        }
    }
}
