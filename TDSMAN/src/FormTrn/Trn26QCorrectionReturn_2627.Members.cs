// Field declarations, constructor and wired handlers of Trn26QCorrectionReturn_2627. Only its designer parts are in this
// source: the handlers whose code is not in this source stay empty (see README).
using System;
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public partial class Trn26QCorrectionReturn_2627
    {
        /// <summary>
        /// Declares every control of a tabbed Windows Forms form as a field, builds them in the
        /// constructor through InitializeComponent, and holds the handlers that the controls raise
        /// their events into. User actions on tabs, grids, buttons, links, picture boxes and menu
        /// items reach these handlers on the UI thread, one at a time. The fields stay null until
        /// InitializeComponent has run, so construction has to finish before any handler touches a
        /// control. One CommonService instance is created with the form and used when a link swaps
        /// this form for a Trn26QCorrectionReturn form shown under J_Var.frmMain, and one handler
        /// simply closes the form.
        /// </summary>
        private System.Windows.Forms.TabControl tbcCompany;
        private System.Windows.Forms.TabPage tbpSelectBatch;
        /// <summary>
        /// LnkPre2627_LinkClicked near the end matches this link by name; it opens a
        /// Trn26QCorrectionReturn form and then closes this one.
        /// </summary>
        private System.Windows.Forms.LinkLabel lnkPre2627;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label14;
        private DGVControl.DGVControl dgcViewBatch;
        private System.Windows.Forms.TabPage tbpBasicInformation;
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
        private System.Windows.Forms.TextBox txtInputFileName;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Button btnGenerateTextFile;
        private System.Windows.Forms.Button btnQuitGenerateReturns;
        private System.Windows.Forms.GroupBox grpLastGenerationStatus;
        private System.Windows.Forms.LinkLabel lnkUploadAadhaar;
        private System.Windows.Forms.Button btnViewStatus;
        private System.Windows.Forms.Label lblLastGenerationStatus;
        private System.Windows.Forms.Label lblHeadingGenerateMessage;
        private System.Windows.Forms.Button btnOpenOutputFolder;
        private System.Windows.Forms.MaskedTextBox mskViewCSIFileDownloadTo;
        private System.Windows.Forms.MaskedTextBox mskViewCSIFileDownloadFrom;
        private System.Windows.Forms.TextBox txtFVUPath;
        private System.Windows.Forms.TextBox txtTextFilePath;
        private System.Windows.Forms.TextBox txtAssessmentYear;
        private System.Windows.Forms.Label lblGenerateTDSMessage;
        private System.Windows.Forms.GroupBox grpCancelStatement;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox grpControlSummary;
        private System.Windows.Forms.Button btnPredictDefaults;
        private System.Windows.Forms.GroupBox grpVerifyButtons;
        private System.Windows.Forms.CheckBox chkNewDeductees;
        private System.Windows.Forms.Button btnBulkPANValidation;
        private System.Windows.Forms.Button btnBulkPANVerification;
        /// <summary>
        /// Despite the txt prefix, this field is a Label and so are the other txt fields from here
        /// down to txtTAN. The user cannot type into them, and their Text changes only when code
        /// sets it. The one exception in the run is txtDedEmpColName, which is a TextBox and can be
        /// edited.
        /// </summary>
        private System.Windows.Forms.Label txtSDUpdates;
        private System.Windows.Forms.Label lblSDUpdates;
        private System.Windows.Forms.Label txtSDPANUpdates;
        private System.Windows.Forms.Label lblSDPANUpdates;
        private System.Windows.Forms.Label txtCorrections;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label txtNewDeducteeAdded;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label txtNewChallanAdded;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label txtPANUpdates;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label txtDeducteeUpdates;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label txtChallanUpdates;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label txtChangeCompanyDetails;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox grpCompanyName;
        private System.Windows.Forms.Label txtImportDate;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label txtRPUDate;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label txtCategory;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label txtTDSDeducted;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label txtTotalChallanAmount;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label txtTotalDeductions;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label txtTotalChallanRecords;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtDedEmpColName;
        private System.Windows.Forms.Label txtRPUName;
        private System.Windows.Forms.Label txtTAN;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.PictureBox pbx194P;
        private System.Windows.Forms.CheckBox chk194P;
        private System.Windows.Forms.TabPage tbpCompanyDetails;
        private System.Windows.Forms.CheckBox chkPrepareCancelStatement;
        private System.Windows.Forms.GroupBox grpReceiptNo;
        /// <summary>
        /// txtPreviousPRNNo and txtOriginalPRNNo are Labels as well, so they only display values
        /// that code assigns.
        /// </summary>
        private System.Windows.Forms.Label txtPreviousPRNNo;
        private System.Windows.Forms.Label txtOriginalPRNNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCompanyDetailsUpdated;
        private System.Windows.Forms.GroupBox grpAddressChange;
        private System.Windows.Forms.TextBox txtRPAddressChangeM;
        private System.Windows.Forms.TextBox txtCompanyAddressChangeM;
        private System.Windows.Forms.CheckBox chkRPAddressChange;
        private System.Windows.Forms.CheckBox chkAddressChange;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtRPPanM;
        private System.Windows.Forms.TextBox txtRPPan;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtRPMobileNoM;
        private System.Windows.Forms.TextBox txtRPFatherNameM;
        private System.Windows.Forms.TextBox txtRPDesignationM;
        private System.Windows.Forms.TextBox txtRPNameM;
        private System.Windows.Forms.TextBox txtRPMobileNo;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox txtRPFatherName;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.TextBox txtRPDesignation;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TextBox txtRPName;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.GroupBox grpResponsiblePersonDetails;
        private System.Windows.Forms.TextBox txtRPCountryM;
        private System.Windows.Forms.TextBox txtRPISDM;
        private System.Windows.Forms.TextBox txtRPCountry;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtRPISD;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtRPAltEmailM;
        private System.Windows.Forms.TextBox txtRPAltEmail;
        private System.Windows.Forms.TextBox txtRPAltSTDM;
        private System.Windows.Forms.TextBox txtRPAltPhoneM;
        private System.Windows.Forms.TextBox txtRPAltPhone;
        private System.Windows.Forms.TextBox txtRPAltSTD;
        private System.Windows.Forms.TextBox txtRPSTDM;
        private System.Windows.Forms.TextBox txtRPStateM;
        private System.Windows.Forms.TextBox txtRPEmailM;
        private System.Windows.Forms.TextBox txtRPPhoneM;
        private System.Windows.Forms.TextBox txtRPPINM;
        private System.Windows.Forms.TextBox txtRPAddress5M;
        private System.Windows.Forms.TextBox txtRPAddress4M;
        private System.Windows.Forms.TextBox txtRPAddress3M;
        private System.Windows.Forms.TextBox txtRPAddress2M;
        private System.Windows.Forms.TextBox txtRPAddress1M;
        private System.Windows.Forms.TextBox txtRPPhone;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.TextBox txtRPAddress4;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.TextBox txtRPEmail;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.TextBox txtRPAddress2;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.TextBox txtRPAddress5;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.TextBox txtRPAddress3;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.ComboBox cmbRPState;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.TextBox txtRPSTD;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.TextBox txtRPPIN;
        private System.Windows.Forms.TextBox txtRPAddress1;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtAINM;
        private System.Windows.Forms.TextBox txtAIN;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtOtherMinistryM;
        private System.Windows.Forms.TextBox txtMinistryM;
        private System.Windows.Forms.TextBox txtGovtDedStateM;
        private System.Windows.Forms.TextBox txtDDORegNoM;
        private System.Windows.Forms.TextBox txtDDOCodeM;
        private System.Windows.Forms.TextBox txtPAORegNoM;
        private System.Windows.Forms.TextBox txtPAOCodeM;
        private System.Windows.Forms.TextBox txtOtherMinistry;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.ComboBox cmbMinistry;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.TextBox txtPAORegNo;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.TextBox txtPAOCode;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.TextBox txtDDORegNo;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.ComboBox cmbGovtDedState;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.TextBox txtDDOCode;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtCountryM;
        private System.Windows.Forms.TextBox txtISDM;
        private System.Windows.Forms.TextBox txtCountry;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtISD;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtAltEmailM;
        private System.Windows.Forms.TextBox txtAltEmail;
        private System.Windows.Forms.TextBox txtAltSTDM;
        private System.Windows.Forms.TextBox txtAltPhoneM;
        private System.Windows.Forms.TextBox txtAltPhone;
        private System.Windows.Forms.TextBox txtAltSTD;
        private System.Windows.Forms.TextBox txtStateM;
        private System.Windows.Forms.TextBox txtSTDM;
        private System.Windows.Forms.TextBox txtEmailM;
        private System.Windows.Forms.TextBox txtPhoneM;
        private System.Windows.Forms.TextBox txtPINM;
        private System.Windows.Forms.TextBox txtAddress5M;
        private System.Windows.Forms.TextBox txtAddress4M;
        private System.Windows.Forms.TextBox txtAddress3M;
        private System.Windows.Forms.TextBox txtAddress2M;
        private System.Windows.Forms.TextBox txtAddress1M;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.TextBox txtAddress4;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.TextBox txtAddress5;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.ComboBox cmbState;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.TextBox txtSTD;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.TextBox txtPIN;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtGSTNM;
        private System.Windows.Forms.TextBox txtGSTN;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txtTANRegNoM;
        private System.Windows.Forms.TextBox txtTANRegNo;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtDeductorTypeM;
        private System.Windows.Forms.TextBox txtBranchM;
        private System.Windows.Forms.TextBox txtPANNoM;
        private System.Windows.Forms.TextBox txtTANNoM;
        private System.Windows.Forms.ComboBox cmbDeductorType;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.TextBox txtBranch;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.TextBox txtPANNo;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.TextBox txtTANNo;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox txtCompanyNameM;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.TabPage tbpChallanDetails;
        private System.Windows.Forms.Panel pnlChallanDisplay;
        private System.Windows.Forms.LinkLabel lnkGridBalance;
        private System.Windows.Forms.Label lblChallanGridCaption;
        private DGVControl.DGVControl dgvViewChallan;
        private System.Windows.Forms.Label lblMessageLabel;
        private System.Windows.Forms.Panel pnlChallanEntry;
        private System.Windows.Forms.Label lblPendingAmount;
        private System.Windows.Forms.Label lblPendingAmountCaption;
        private System.Windows.Forms.TextBox txtFeeM;
        private System.Windows.Forms.TextBox txtMinorHeadM;
        private System.Windows.Forms.TextBox txtFee;
        private System.Windows.Forms.Label lblFee;
        private System.Windows.Forms.Label lblMinor;
        private System.Windows.Forms.ComboBox cmbMinorHead;
        private System.Windows.Forms.TextBox txtChallanStatus;
        private System.Windows.Forms.Label lblChallanStatusText;
        private System.Windows.Forms.TextBox txtChallanNoM;
        private System.Windows.Forms.TextBox txtBookEntryM;
        private System.Windows.Forms.TextBox txtRemarksM;
        private System.Windows.Forms.TextBox txtOthersAllocatedM;
        private System.Windows.Forms.TextBox txtInterestAllocatedM;
        private System.Windows.Forms.TextBox txtTotalTaxM;
        private System.Windows.Forms.TextBox txtOthersM;
        private System.Windows.Forms.TextBox txtInterestsM;
        private System.Windows.Forms.TextBox txtEducationCessM;
        private System.Windows.Forms.TextBox txtSurchargeM;
        private System.Windows.Forms.TextBox txtTDSM;
        private System.Windows.Forms.TextBox txtChequeNoM;
        private System.Windows.Forms.TextBox txtTransferVoucherNoM;
        private System.Windows.Forms.TextBox txtBSRCodeM;
        private System.Windows.Forms.TextBox txtDateOfPaymentM;
        private System.Windows.Forms.TextBox txtSectionM;
        private System.Windows.Forms.Label label52;
        /// <summary>
        /// Unlike the editable TextBox fields around it, such as txtTDS and txtSurcharge,
        /// txtTotalTax is a Label and can only show what code writes into it. txtChallanSrlNo on
        /// the next line is also a Label.
        /// </summary>
        private System.Windows.Forms.Label txtTotalTax;
        private System.Windows.Forms.Label txtChallanSrlNo;
        private System.Windows.Forms.Label lblSectionDisplay;
        private System.Windows.Forms.Label lblCDSection;
        private System.Windows.Forms.ComboBox cmbSection;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtOthersAllocated;
        private System.Windows.Forms.Label lblOthersAllocated;
        private System.Windows.Forms.TextBox txtInterestAllocated;
        private System.Windows.Forms.Label lblInterestAllocated;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtOthers;
        private System.Windows.Forms.Label lblOthers;
        private System.Windows.Forms.TextBox txtInterests;
        private System.Windows.Forms.Label lblInterests;
        private System.Windows.Forms.TextBox txtEducationCess;
        private System.Windows.Forms.Label lblEducationCess;
        private System.Windows.Forms.TextBox txtSurcharge;
        private System.Windows.Forms.Label lblSurcharge;
        private System.Windows.Forms.TextBox txtTDS;
        private System.Windows.Forms.Label lblTDS;
        private System.Windows.Forms.TextBox txtChequeNo;
        private System.Windows.Forms.Label lblCheque;
        private System.Windows.Forms.TextBox txtTransferVoucherNo;
        private System.Windows.Forms.Label lblTrVchNo;
        private System.Windows.Forms.TextBox txtChallanNo;
        private System.Windows.Forms.TextBox txtBSRCode;
        private System.Windows.Forms.Label lblBSRCode;
        private System.Windows.Forms.Label lblDateOfPayment;
        /// <summary>
        /// A MaskedTextBox returns the typed characters plus the mask literals in Text by default
        /// (TextMaskFormat is IncludeLiterals), so separators in a date mask come back inside Text
        /// unless that format is changed. MaskCompleted shows whether every required position has
        /// been filled.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox mskDateOfPayment;
        private System.Windows.Forms.Label lblSrlNo;
        private System.Windows.Forms.CheckBox chkBookEntry;
        private System.Windows.Forms.TabPage tbpDeducteeDetails;
        private System.Windows.Forms.GroupBox grpForm27EQRemarksFG;
        private System.Windows.Forms.TextBox txtForm27EQDateOfPaymentM;
        private System.Windows.Forms.TextBox txtForm27EQChallanNoM;
        private System.Windows.Forms.TextBox txtForm27EQChallanNo;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.MaskedTextBox mskForm27EQDateOfPayment;
        private System.Windows.Forms.Button btnForm27EQRemarksFGCloseButton;
        private System.Windows.Forms.Button btnForm27EQRemarksFGSave;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.GroupBox grpForm27EQ;
        private System.Windows.Forms.TextBox txtF27EQPermanentEstablishmentM;
        private System.Windows.Forms.TextBox txtF27EQNonResidentM;
        private System.Windows.Forms.Label lblHelpPermanentEstablishment;
        private System.Windows.Forms.Label lblHelpNonResident;
        private System.Windows.Forms.Button btnCloseF27EQ;
        private System.Windows.Forms.Button btnSaveF27EQ;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.GroupBox grp194NFTForm26Q27Q;
        /// <summary>
        /// RadioButtons exclude each other only among siblings in the same parent container. The
        /// parent that holds rbn194NFTExcess3Cr and rbn194NFT20L3Cr decides whether checking one
        /// clears the other, and the same applies to the other radio pairs and groups on this form.
        /// </summary>
        private System.Windows.Forms.RadioButton rbn194NFTExcess3Cr;
        private System.Windows.Forms.RadioButton rbn194NFT20L3Cr;
        private System.Windows.Forms.GroupBox grp194NCForm26Q27Q;
        private System.Windows.Forms.TextBox txtAmount194NCForm26Q27QM;
        private System.Windows.Forms.TextBox txtAmount194NCForm26Q27Q;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Button btnClose194NCForm26Q27Q;
        private System.Windows.Forms.Button btnSave194NCForm26Q27Q;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox grpForm26Q27QExcessOneCrore;
        private System.Windows.Forms.TextBox txtAmountOfCashWithdrawlOneCroreM;
        private System.Windows.Forms.TextBox txtAmountOfCashWithdrawlOneCrore;
        private System.Windows.Forms.Label lblHelpAdditionalCashWithdrawlinExcessOf1Cr;
        private System.Windows.Forms.Button btnCloseForm26Q27QExcessOneCrore;
        private System.Windows.Forms.Button btnSaveForm26Q27QExcessOneCrore;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.GroupBox grpForm27Q;
        private System.Windows.Forms.TextBox txtF27QDeducteeAddressM;
        private System.Windows.Forms.TextBox txtF27QTaxIdentificationNumberM;
        private System.Windows.Forms.TextBox txtF27QEmailM;
        private System.Windows.Forms.TextBox txtF27QContactNoM;
        private System.Windows.Forms.Label lblHelpTaxIdNo;
        private System.Windows.Forms.Label lblHelpContactNo;
        private System.Windows.Forms.Button btnCloseF27Q;
        private System.Windows.Forms.Button btnSaveF27Q;
        private System.Windows.Forms.TextBox txtF27QDeducteeAddress;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txtF27QTaxIdentificationNumber;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtF27QEmail;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtF27QContactNo;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txtDeducteeCodeM;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// txtViewChallanBalance is a Label, like txtViewDeducteeTotalTaxDeposited,
        /// txtViewChallanDetailsDifference and txtViewChallanDetailsTotalTax below it, so these
        /// totals are display-only and are set from code.
        /// </summary>
        private System.Windows.Forms.Label txtViewChallanBalance;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label lblDeducteeGridCaption;
        private System.Windows.Forms.ListBox lstDeducteeHelp;
        private System.Windows.Forms.Label txtViewDeducteeTotalTaxDeposited;
        private System.Windows.Forms.Label txtViewChallanDetailsDifference;
        private System.Windows.Forms.Label txtViewChallanDetailsTotalTax;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label65;
        private DGVControl.DGVControl dgvDeductee;
        private System.Windows.Forms.Panel pnlChallanDetails;
        private System.Windows.Forms.TextBox txtViewChallanDetailsSectionId;
        private System.Windows.Forms.Label txtViewChallanDetailsSection;
        /// <summary>
        /// mskViewChallanDetailsDate is a Label despite its msk prefix, so it has no mask and no
        /// input. The neighbouring txtViewChallanDetailsSection, txtViewChallanDetailsChallanNo and
        /// txtViewChallanDetailsSrlNo are Labels too, while txtViewChallanDetailsSectionId above is
        /// a TextBox.
        /// </summary>
        private System.Windows.Forms.Label mskViewChallanDetailsDate;
        private System.Windows.Forms.Label txtViewChallanDetailsChallanNo;
        private System.Windows.Forms.Label txtViewChallanDetailsSrlNo;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label lblViewChallanDetailsChallanNo;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblSectionChallanDetails;
        private System.Windows.Forms.Panel pnlDeducteeEntry;
        private System.Windows.Forms.TextBox txtDeducteeTotal;
        private System.Windows.Forms.TextBox txtDateOfDepositM;
        private System.Windows.Forms.TextBox txtOptingOutOf115BACM;
        /// <summary>
        /// A TableLayoutPanel places each child in a row and column cell, so adding, removing or
        /// hiding a child can shift the positions and sizes of the other controls in the same
        /// panel.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblLayoutPnlDD;
        private System.Windows.Forms.Label lblPermanentEstablishment;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.Label lbl27EQChallanDate;
        private System.Windows.Forms.Label lbl27EQChallanNumber;
        private System.Windows.Forms.Label lblAmountCashWithdrawlExcessOf3Cr;
        private System.Windows.Forms.Label lblUniqueIdentificationNumber;
        private System.Windows.Forms.Label lblOptingOutOf115BAC;
        private System.Windows.Forms.Label lblTaxIdentificationNumber;
        private System.Windows.Forms.TextBox txtUniqueAckn;
        private System.Windows.Forms.Label lblUniqueAckn;
        private System.Windows.Forms.ComboBox cmbTDSRate;
        private System.Windows.Forms.Label lblTDSRate;
        private System.Windows.Forms.TextBox txtTotalValueOfPurchase;
        private System.Windows.Forms.Label lblTotValuePurchase;
        private System.Windows.Forms.ComboBox cmbGrossingUpIndicator;
        private System.Windows.Forms.Label lblGrossingUpIndicator;
        private System.Windows.Forms.ComboBox cmbOptingOutOf115BAC;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label30;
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
        private System.Windows.Forms.ComboBox cmbNonResident;
        private System.Windows.Forms.ComboBox cmbPermanentEstablishment;
        private System.Windows.Forms.Label lblNonResident;
        private System.Windows.Forms.TextBox txtUniqueIdentificationNumber;
        private System.Windows.Forms.TextBox txtTaxIdentificationNumberM;
        private System.Windows.Forms.TextBox txtUniqueIdM;
        private System.Windows.Forms.TextBox txtCountryDDM;
        private System.Windows.Forms.TextBox txtTDSRateM;
        private System.Windows.Forms.TextBox txtRemittanceM;
        private System.Windows.Forms.Label lblDeductedDate;
        private System.Windows.Forms.TextBox txtTotValuePurchase;
        private System.Windows.Forms.Label lblToggleLabel;
        private System.Windows.Forms.CheckBox chkBox194NNotFiled;
        private System.Windows.Forms.TextBox txtEmpRefNoM;
        private System.Windows.Forms.TextBox txtEmpRefNo;
        private System.Windows.Forms.Label lblEmpRefNo;
        private System.Windows.Forms.TextBox txtRefernceNoM;
        private System.Windows.Forms.TextBox txtRefernceNo;
        private System.Windows.Forms.Label lblReferenceNo;
        private System.Windows.Forms.TextBox txtOldDeducteeTaxDeposited;
        private System.Windows.Forms.Button btnVerifyPAN;
        private System.Windows.Forms.TextBox txtDDSectionM;
        private System.Windows.Forms.Label lblDDSectionDisplay;
        private System.Windows.Forms.Label lblSection;
        private System.Windows.Forms.ComboBox cmbDDSection;
        private System.Windows.Forms.TextBox txtCertificateNoM;
        private System.Windows.Forms.TextBox txtDeducteeRemarksM;
        private System.Windows.Forms.TextBox txtCertificateNo;
        private System.Windows.Forms.Label lblCertificateNo;
        private System.Windows.Forms.ComboBox cmbRemarks;
        private System.Windows.Forms.Label lblRemarks424;
        private System.Windows.Forms.Label lblDeductedDateFormat;
        private System.Windows.Forms.TextBox txtDeductedDateM;
        private System.Windows.Forms.MaskedTextBox mskDeductedDate;
        private System.Windows.Forms.TextBox txtCashBookEntryM;
        private System.Windows.Forms.CheckBox chkCashBookEntry;
        private System.Windows.Forms.TextBox txtToggleTextM;
        private System.Windows.Forms.TextBox txtDeducteePANM;
        private System.Windows.Forms.TextBox txtDeducteeDateM;
        private System.Windows.Forms.TextBox txtDeducteeRateM;
        private System.Windows.Forms.TextBox txtDeducteeAmountOfPaymentM;
        private System.Windows.Forms.Label lblDisplayRate;
        /// <summary>
        /// txtDeducteeSrlNo is a Label, so the serial number it shows cannot be edited by the user.
        /// </summary>
        private System.Windows.Forms.Label txtDeducteeSrlNo;
        private System.Windows.Forms.TextBox txtDeducteeNameM;
        private System.Windows.Forms.TextBox txtDeducteeTotalM;
        private System.Windows.Forms.TextBox txtDeducteeCessM;
        private System.Windows.Forms.TextBox txtDeducteeSurchargeM;
        private System.Windows.Forms.TextBox txtDeducteeIncometaxM;
        private System.Windows.Forms.TextBox txtDeducteeTaxDepositedM;
        private System.Windows.Forms.Label lblDDSerialNo;
        private System.Windows.Forms.ComboBox cmbDeducteeCode;
        private System.Windows.Forms.Label lblPartyCode;
        private System.Windows.Forms.TextBox txtDeducteeTaxDeposited;
        private System.Windows.Forms.Label lblDDTaxDeposited;
        private System.Windows.Forms.Label lblDDTotal;
        private System.Windows.Forms.TextBox txtDeducteeCess;
        private System.Windows.Forms.Label lblDDCess;
        private System.Windows.Forms.TextBox txtDeducteeSurcharge;
        private System.Windows.Forms.TextBox txtDeducteeIncometax;
        private System.Windows.Forms.TextBox txtDeducteeRate;
        private System.Windows.Forms.Label lblDDRate;
        private System.Windows.Forms.TextBox txtDeducteeAmountOfPayment;
        private System.Windows.Forms.Label lblDDAmountOfPayment;
        private System.Windows.Forms.TextBox txtDeducteePAN;
        private System.Windows.Forms.Label lblPartyPAN;
        private System.Windows.Forms.TextBox txtDeducteeName;
        private System.Windows.Forms.Label lblPartyName;
        private System.Windows.Forms.Label lblDDDate;
        private System.Windows.Forms.MaskedTextBox mskDeducteeDate;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TabPage tbpGenerateTDSReturn;
        private System.Windows.Forms.Button btnPrintErrorReport;
        private System.Windows.Forms.GroupBox grpViewErrors;
        /// <summary>
        /// The WebBrowser control wraps an ActiveX browser component and has to be created and used
        /// on the form's UI thread, like the other controls here.
        /// </summary>
        private System.Windows.Forms.WebBrowser wbrDisplayErrors;
        private System.Windows.Forms.Button btnErrorViewClose;
        private System.Windows.Forms.TabPage tbpBrowseExcel;
        private System.Windows.Forms.GroupBox grpSelectFile;
        private System.Windows.Forms.Label lblCSVMessage;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rbnCSV;
        private System.Windows.Forms.RadioButton rbnExcel;
        private System.Windows.Forms.CheckBox chkColorCodingExcelsheet;
        private System.Windows.Forms.Button btnSelectExcelPath;
        private System.Windows.Forms.TextBox txtExcelPath;
        private System.Windows.Forms.Label lblBrowseExcelText;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Panel pnlLine1;
        private System.Windows.Forms.GroupBox grpModifyDeductees;
        private System.Windows.Forms.GroupBox grpExport;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox cmbChallanSrlNoExport;
        private System.Windows.Forms.Button btnExportData;
        private System.Windows.Forms.RadioButton rbnBulkDeletion;
        private System.Windows.Forms.RadioButton rbnPANModificationDD;
        private System.Windows.Forms.RadioButton rbnModifyDeductees;
        private System.Windows.Forms.RadioButton rbnAddDeductees;
        private System.Windows.Forms.GroupBox grpPleaseNote;
        private System.Windows.Forms.Label lblPleaseNote3;
        private System.Windows.Forms.Label lblPleaseNote2;
        private System.Windows.Forms.Label lblPleaseNote1;
        private System.Windows.Forms.Button btnCreateBlankExcelFile;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label lblProgressDisplayMessage;
        /// <summary>
        /// A ProgressBar throws ArgumentOutOfRangeException when Value is set outside the range
        /// from Minimum to Maximum, so any code that advances it has to keep the value inside that
        /// range. The same rule applies to prgImportBar.
        /// </summary>
        private System.Windows.Forms.ProgressBar prgBar;
        private System.Windows.Forms.Button btnValidate;
        private System.Windows.Forms.TabPage tbpImportExcelFile;
        private DGVControl.DGVControl dgcViewChallanExcel;
        private System.Windows.Forms.Label lblSummaryChallanDetails;
        private DGVControl.DGVControl dgcViewDeducteeExcel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblDoubleClickonChallan;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.ProgressBar prgImportBar;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.TextBox txtCompanyID;
        private System.Windows.Forms.TextBox txtFAYearID;
        private System.Windows.Forms.TextBox txtFormNo;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.TextBox txtQtr;
        private System.Windows.Forms.TextBox txtFAYear;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TextBox txtChallanNoSearch;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.ComboBox cmbSectionNoSearch;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.TextBox txtSlNoSearch;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.MaskedTextBox mskDepositDateSearch;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.TextBox txtTransferVoucherNoSearch;
        private System.Windows.Forms.Button btnChallanDeducteeEntry;
        private System.Windows.Forms.Panel pnlLine;
        private System.Windows.Forms.Label lblMsgDisplay;
        /// <summary>
        /// Despite the "Open" in its name, this field is a SaveFileDialog. It asks for a file to
        /// write and, with its default OverwritePrompt, asks for confirmation before an existing
        /// file is chosen.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog dlgOpenOutputFile;
        /// <summary>
        /// A Windows Forms Timer raises Tick on the UI thread and only after it has been started or
        /// enabled, so a Tick handler can touch controls directly but blocks the form while it
        /// runs.
        /// </summary>
        private System.Windows.Forms.Timer tmrShowValidationStatus;
        /// <summary>
        /// A ContextMenuStrip appears only when it is assigned to a control's ContextMenuStrip
        /// property or shown from code, and each of its ToolStripMenuItem entries raises its own
        /// Click.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cntxtMnuGrp;
        private System.Windows.Forms.ToolStripMenuItem tlStrpMnuBack;
        private System.Windows.Forms.ToolStripMenuItem tlStrpMnuExit;
        private System.Windows.Forms.GroupBox grpSearchDeductee;
        private System.Windows.Forms.Label lblRefernceNoSearch;
        private System.Windows.Forms.TextBox txtRefernceNoSearch;
        private System.Windows.Forms.Label label114;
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
        private System.Windows.Forms.GroupBox grpSearchBatch;
        private System.Windows.Forms.ComboBox cmbQtrSearchBatch;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cmbFormSearchBatch;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtTANSearchBatch;
        private System.Windows.Forms.ComboBox cmbFAYearSearchBatch;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtCompanySearchBatch;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnSearchCancelBatch;
        private System.Windows.Forms.Button btnSearchBatchOk;
        private System.Windows.Forms.Label lblViewCompany;
        private System.Windows.Forms.Label lblSummary;
        private System.Windows.Forms.Label lblGenerateReturns;
        private System.Windows.Forms.Label lblEnterDeductee;
        private System.Windows.Forms.Label lblEnterChallan;
        private System.Windows.Forms.Label lblSelectReturn;
        private System.Windows.Forms.GroupBox grp194NOptions;
        private System.Windows.Forms.RadioButton rbn194NGreater1Cr;
        private System.Windows.Forms.RadioButton rbn194N20L1Cr;
        /// <summary>
        /// A single ToolTip component can hold text for many controls through SetToolTip, so
        /// tltpRemarks is not limited to one control.
        /// </summary>
        private System.Windows.Forms.ToolTip tltpRemarks;
        private System.Windows.Forms.ContextMenuStrip cntxtMnuStrpDeleteAll;
        private System.Windows.Forms.ToolStripMenuItem tlStrpMnuNullify;
        private System.Windows.Forms.ToolStripMenuItem tlStrpMnuDelete;
        private System.Windows.Forms.ContextMenuStrip cntxtMnuRestoreData;
        private System.Windows.Forms.ToolStripMenuItem tlStrpMnuRestoreAll;
        private System.Windows.Forms.ToolStripMenuItem tlStrpMnuRestoreSelective;
        private System.Windows.Forms.ContextMenuStrip cntxtMnuBulkNullify;
        private System.Windows.Forms.ToolStripMenuItem tlStrpExcel;
        private System.Windows.Forms.ToolStripMenuItem tlStrpXls;
        private System.Windows.Forms.ToolStripMenuItem tlStrpXlsx;
        private System.Windows.Forms.ToolStripMenuItem tlStrpCSV;
        private System.Windows.Forms.Button btn194PAnnexureIII;
        private System.Windows.Forms.Button btnSalaryDetail;
        private System.Windows.Forms.Button btnExcelActivate;
        private System.Windows.Forms.Label lblArrow1;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        /// <summary>
        /// A PictureBox cannot take focus, so its Click can come only from the mouse and never from
        /// the keyboard. This holds for both pctManual and pctVideoDemo.
        /// </summary>
        private System.Windows.Forms.PictureBox pctManual;
        private System.Windows.Forms.PictureBox pctVideoDemo;
        /// <summary>
        /// The field initializer runs before the constructor body, so this instance already exists
        /// when InitializeComponent runs. Every handler shares it for the life of the form, and
        /// LnkPre2627_LinkClicked uses it.
        /// </summary>
        TDSMAN.Classes.CommonService cmnService = new TDSMAN.Classes.CommonService();

        /// <summary>
        /// InitializeComponent creates and lays out the control fields, and each of them is null
        /// until it returns. The call has to stay first, and any setup that reads or changes a
        /// control has to come after it.
        /// </summary>
        public Trn26QCorrectionReturn_2627()
        {
            InitializeComponent();
        }

        // InitializeComponentPart8 is not in this source.
        private void InitializeComponentPart8()
        {
        }

        private void txtRPPan_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void Control_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void cmbMinistry_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void txtGSTN_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void cmbDeductorType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void txtPANNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtPANNo_Leave(object sender, EventArgs e)
        {
        }

        private void txtTANNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtCompanyName_TextChanged(object sender, EventArgs e)
        {
        }

        private void lnkGridBalance_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// CellFormatting is raised for every cell each time the grid paints, so work done here
        /// repeats often. If e.Value is replaced without setting e.FormattingApplied to true, the
        /// grid still applies its own format to the new value.
        /// </summary>
        private void dgvViewChallan_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// CurrentCellChanged is also raised when the grid is rebound or cleared, and at that point
        /// CurrentCell can be null. Code here has to check for null before it reads a row or cell.
        /// The same holds for the CurrentCellChanged handlers of dgvDeductee and dgcViewBatch.
        /// </summary>
        private void dgvViewChallan_CurrentCellChanged(object sender, EventArgs e)
        {
        }

        private void dgvViewChallan_Click(object sender, EventArgs e)
        {
        }

        private void dgvViewChallan_DoubleClick(object sender, EventArgs e)
        {
        }

        private void dgvViewChallan_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void txtFee_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtFee_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void NumericCurrencyControl_Leave(object sender, EventArgs e)
        {
        }

        private void cmbMinorHead_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void cmbSection_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmbSection_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtRemarks_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtRemarks_Leave(object sender, EventArgs e)
        {
        }

        private void txtOthersAllocated_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtInterestAllocated_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtOthers_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtOthers_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtInterests_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtInterests_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtEducationCess_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtEducationCess_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtSurcharge_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtSurcharge_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtTDS_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtTDS_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtChequeNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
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

        private void txtBSRCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void mskDateOfPayment_Enter(object sender, EventArgs e)
        {
        }

        private void mskDateOfPayment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void chkBookEntry_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkBookEntry_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void btnForm27EQRemarksFGCloseButton_Click(object sender, EventArgs e)
        {
        }

        private void btnForm27EQRemarksFGSave_Click(object sender, EventArgs e)
        {
        }

        private void lblHelpPermanentEstablishment_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void lblHelpNonResident_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void btnCloseF27EQ_Click(object sender, EventArgs e)
        {
        }

        private void btnSaveF27EQ_Click(object sender, EventArgs e)
        {
        }

        private void btnSave194NCForm26Q27Q_Click(object sender, EventArgs e)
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

        private void cmbRemittance_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void txtTotValuePurchase_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void chkBox194NNotFiled_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void txtEmpRefNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void btnVerifyPAN_Click(object sender, EventArgs e)
        {
        }

        private void btnVerifyPAN_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void cmbDDSection_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmbDDSection_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtCertificateNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void cmbRemarks_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void cmbRemarks_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void mskDeducteeDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void cmbDeducteeCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtDeducteeTaxDeposited_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtDeducteeCess_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtDeducteeCess_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtDeducteeSurcharge_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtDeducteeSurcharge_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void txtDeducteeIncometax_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtDeducteeIncometax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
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

        private void btnPrintErrorReport_Click(object sender, EventArgs e)
        {
        }

        private void lblHelpTaxIdNo_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void lblHelpContactNo_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void btnCloseF27Q_Click(object sender, EventArgs e)
        {
        }

        private void btnSaveF27Q_Click(object sender, EventArgs e)
        {
        }

        private void txtF27QContactNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void lstDeducteeHelp_Click(object sender, EventArgs e)
        {
        }

        private void lstDeducteeHelp_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// txtViewDeducteeTotalTaxDeposited is a Label, which takes no typing, so a TextChanged
        /// handler on it fires only when code assigns its Text.
        /// </summary>
        private void txtViewDeducteeTotalTaxDeposited_TextChanged(object sender, EventArgs e)
        {
        }

        private void dgvDeductee_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
        }

        private void dgvDeductee_CurrentCellChanged(object sender, EventArgs e)
        {
        }

        private void dgvDeductee_Click(object sender, EventArgs e)
        {
        }

        private void dgvDeductee_DoubleClick(object sender, EventArgs e)
        {
        }

        private void dgvDeductee_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void txtDeducteeTotal_TextChanged(object sender, EventArgs e)
        {
        }

        private void TxtDeducteeTotal_KeyPress_1(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void btnSearchCancelBatch_Click(object sender, EventArgs e)
        {
        }

        private void btnSearchCancelBatch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void btnSearchBatchOk_Click(object sender, EventArgs e)
        {
        }

        private void btnSearchBatchOk_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void tlStrpMnuNullify_Click(object sender, EventArgs e)
        {
        }

        private void tlStrpMnuDelete_Click(object sender, EventArgs e)
        {
        }

        private void tlStrpMnuRestoreAll_Click(object sender, EventArgs e)
        {
        }

        private void tlStrpMnuRestoreSelective_Click(object sender, EventArgs e)
        {
        }

        private void tlStrpExcel_Click(object sender, EventArgs e)
        {
        }

        private void tlStrpXls_Click(object sender, EventArgs e)
        {
        }

        private void tlStrpXlsx_Click(object sender, EventArgs e)
        {
        }

        private void tlStrpCSV_Click(object sender, EventArgs e)
        {
        }

        private void btn194PAnnexureIII_Click(object sender, EventArgs e)
        {
        }

        private void btnSalaryDetail_Click(object sender, EventArgs e)
        {
        }

        private void btnExcelActivate_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A mouse click on a button raises Click before MouseClick, so both btnExcelActivate
        /// handlers run, Click first. Activating the button from the keyboard raises only Click.
        /// </summary>
        private void btnExcelActivate_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void pctManual_Click(object sender, EventArgs e)
        {
        }

        private void pctManual_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void pctVideoDemo_Click(object sender, EventArgs e)
        {
        }

        private void pctVideoDemo_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Activated and Deactivate are raised every time the form gains or loses active status.
        /// That includes when a modal dialog or message box opens over it, so these handlers can
        /// run many times during the form's life.
        /// </summary>
        private void Trn26QCorrectionReturn_Activated(object sender, EventArgs e)
        {
        }

        private void Trn26QCorrectionReturn_Deactivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// FormClosing is raised by both Close calls in this class. Setting e.Cancel to true here
        /// keeps the form open, and any code after those calls then runs with the form still alive.
        /// </summary>
        private void Trn26QCorrectionReturn_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// As a Load handler it runs once, after the constructor has built the controls and before
        /// the form is first displayed.
        /// </summary>
        private void TrnForm26Q_Load(object sender, EventArgs e)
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

        /// <summary>
        /// Only MouseClick is handled, so pressing Enter or Space on the button raises Click but
        /// does not reach this handler, and the keyboard cannot close the form through it.
        /// </summary>
        private void BtnExit_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Close raises FormClosing, and a handler there can cancel the close by setting
            // e.Cancel.
            this.Close();
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// As with btnExcelActivate, a mouse click runs BtnDelete_Click first and then this
        /// MouseClick handler, while keyboard activation reaches only BtnDelete_Click.
        /// </summary>
        private void BtnDelete_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selecting is raised before the selected tab changes. Setting e.Cancel to true keeps the
        /// current page selected, and e.TabPage gives the page the user tried to move to.
        /// </summary>
        private void tbcCompany_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
        }

        /// <summary>
        /// The replacement form is created and handed on first, and this form closes only
        /// afterwards. If J_ShowChildForm throws, Close is never reached and this form stays open.
        /// </summary>
        private void LnkPre2627_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // A new Trn26QCorrectionReturn instance is passed to J_ShowChildForm together with
            // J_Var.frmMain and the caption text "Make Corrections". Each click creates a separate
            // instance.
            cmnService.J_ShowChildForm(new Trn26QCorrectionReturn(), TDSMAN.Classes.J_Var.frmMain, "Make Corrections");
            // Close raises FormClosing on this form. If that event is cancelled, this form stays
            // open next to the one just shown.
            this.Close();
        }

        private void dgcViewBatch_CurrentCellChanged(object sender, EventArgs e)
        {
        }

        private void dgcViewBatch_Click(object sender, EventArgs e)
        {
        }

        private void dgcViewBatch_DoubleClick(object sender, EventArgs e)
        {
        }

        private void dgcViewBatch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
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

        private void btnGenerateTextFile_Click(object sender, EventArgs e)
        {
        }

        private void btnQuitGenerateReturns_Click(object sender, EventArgs e)
        {
        }

        private void lnkUploadAadhaar_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
        }

        private void btnViewStatus_Click(object sender, EventArgs e)
        {
        }

        private void btnOpenOutputFolder_Click(object sender, EventArgs e)
        {
        }

        private void btnPredictDefaults_Click(object sender, EventArgs e)
        {
        }

        private void btnBulkPANValidation_Click(object sender, EventArgs e)
        {
        }

        private void btnBulkPANVerification_Click(object sender, EventArgs e)
        {
        }

        private void chk194P_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
