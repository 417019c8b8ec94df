/*
 * Declares a data-entry form for regular returns as a partial class. The constructor builds the
 * controls, subscribes the form plus nine containers and two grids to one SizeChanged handler, and
 * only then creates the ResizeForm object that the handler calls. Every subscribed size change
 * ends in the same onResize call for the whole form, whichever control raised it. The rest holds
 * working state (record keys, query strings, lookup codes and a two-dimensional string array), the
 * control fields for the basic information, challan, deductee, return generation and error
 * analysis pages, and a Dispose override that releases the component container before the base
 * form cleans up.
 */
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Http;
using System.Xml.Serialization;
using CrystalDecisions.Shared;
using TDSMAN.Classes;
using TDSMAN.FormTrn;
using System.Threading;
using System.Text.Json;
using DGVControl;
using System.Drawing.Text;

namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn : FormGen.GenForm
    {

        #region Declaration of Variables

        /// <summary>
        /// Builds the screen and wires every resizable container to one resize handler so the
        /// panels are rescaled together.
        /// </summary>
        public TrnRegularReturn()
        {
            // The subscriptions below dereference grpMain, pnlTop and the other control fields. An
            // unassigned field is null, and subscribing to an event through it would throw
            // NullReferenceException, so the call that creates the controls has to come first.
            InitializeComponent();
            // The subscriptions come after InitializeComponent, so the size changes made while the
            // designer code lays out the controls do not reach Form_SizeChanged.
            this.SizeChanged += new EventHandler(this.Form_SizeChanged);
            // Besides the form itself, the inner containers and both grids are hooked too. A size
            // change on any of them, including one caused by rescaling a parent, runs the same
            // rescale.
            this.grpMain.SizeChanged += new EventHandler(this.Form_SizeChanged);
            // pnlTop, pnlBottom and pnlBottomNavigation each have their own subscription. When one
            // window resize changes several of them, onResize runs once for each control whose
            // size changed, on top of the form's own call.
            this.pnlTop.SizeChanged += new EventHandler(this.Form_SizeChanged);
            this.pnlBottom.SizeChanged += new EventHandler(this.Form_SizeChanged);
            this.pnlBottomNavigation.SizeChanged += new EventHandler(this.Form_SizeChanged);
            // Only the tab control is hooked, not its TabPage fields. A size change on a single
            // page reaches the handler only if it also changes one of the hooked containers.
            this.tbcCompany.SizeChanged += new EventHandler(this.Form_SizeChanged);
            this.grpBasicInformation.SizeChanged += new EventHandler(this.Form_SizeChanged);
            this.pnlChallanEntry.SizeChanged += new EventHandler(this.Form_SizeChanged);
            this.pnlDeducteeEntry.SizeChanged += new EventHandler(this.Form_SizeChanged);
            // Other group boxes, such as grpSearchDeductee, grpForm27Q, grpViewErrors and the
            // responsible-person and address groups, are not subscribed. Their size changes never
            // call Form_SizeChanged directly.
            this.grpGenerateReturns.SizeChanged += new EventHandler(this.Form_SizeChanged);
            // The two grids are subscribed like the panels, so a change in a grid's own size also
            // triggers a rescale of the whole form.
            this.dgcViewChallan.SizeChanged += new EventHandler(this.Form_SizeChanged);
            // If onResize resizes a grid, that grid's SizeChanged runs this same handler again
            // before the outer call returns. Form_SizeChanged has no guard against such a nested
            // call.
            this.dgcViewDeductee.SizeChanged += new EventHandler(this.Form_SizeChanged);

            // This must stay the last step. ResizeForm is given the form only after
            // InitializeComponent, so the controls already exist when it is built. Until this line
            // runs, _form_resize is null, so no size change may be raised between the
            // subscriptions above and this assignment.
            this._form_resize = new ResizeForm(this);
        }

        /// <summary>
        /// Shared handler for the form and every container subscribed in the constructor. It
        /// ignores the sender and always rescales the whole form. A single window resize can
        /// therefore call onResize several times, once for the form and again for each child whose
        /// size changes as a result.
        /// </summary>
        public void Form_SizeChanged(object sender, EventArgs e)
        {
            // Relies on _form_resize having been assigned at the end of the constructor.
            this._form_resize.onResize();
        }

        /// <summary>
        /// Created once per form instance in the constructor and used by every resize event.
        /// </summary>
        private ResizeForm _form_resize;
        /// <summary>
        /// A long field defaults to 0, so 0 is what any reader sees before a search assigns
        /// lngSearchId.
        /// </summary>
        long lngSearchId;
        /// <summary>
        /// These string fields start as null, not empty. Concatenating one before it is assigned
        /// adds nothing to the result, but calling a method such as Trim or Length on it throws.
        /// </summary>
        string strSQL;
        string strQuery;
        string strOrderBy;
        string strCheckFields;
        string strTempMode;
        string strSQLGridViewTabPages;
        /// <summary>
        /// These fields hold the keys of the records being worked on: the basic information, the
        /// challan, the deductee detail and the deductee.
        /// </summary>
        private long lngBasicInfoID;
        /// <summary>
        /// Like lngBasicInfoID, each key starts at 0 until a record is loaded or saved, so code
        /// that tests these keys cannot tell a zero key from no record.
        /// </summary>
        private long lngChallanID;
        private long lngDeducteeDetailID;
        private long lngDeducteeID;
        string strSQLShowHelpDeductee, strSQLShowHelpPAN;
        /// <summary>
        /// These fields hold codes for the state, the responsible person's state, the deductor
        /// state and the ministry.
        /// </summary>
        string strStateCode, strRPStateCode, strDStateCode, strMinistryCode;
        /// <summary>
        /// A rectangular two-dimensional array that stays null until it is allocated. Once
        /// allocated, GetLength(0) and GetLength(1) give its two dimensions, and indexing outside
        /// them throws IndexOutOfRangeException.
        /// </summary>
        string[,] strArray;

        #endregion

        #region Windows Form Designer generated code

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose. On the finalizer path,
            // disposing is false and they are left alone.
            if (disposing)
            {
                // The check stops Dispose from being called on a null components reference when no
                // component was ever added to the container.
                if ((components != null))
                {
                    // Container.Dispose disposes each component that was added to it. Controls
                    // placed on the form are released separately through the control tree by
                    // base.Dispose.
                    components.Dispose();
                }
            }

            // Runs whether or not disposing is true, so the base form always releases its own
            // resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the selected page of a TabControl is shown. The control objects on the other pages
        /// still exist and keep their property values while hidden.
        /// </summary>
        private System.Windows.Forms.TabControl tbcCompany;
        private System.Windows.Forms.TabPage tbpBasicInformation;
        private System.Windows.Forms.TabPage tbpChallanDetails;
        private System.Windows.Forms.TabPage tbpDeducteeDetails;
        private System.Windows.Forms.TabPage tbpGenerateTDSReturn;
        /// <summary>
        /// Of the group boxes for the basic information area, only grpBasicInformation is
        /// subscribed to the resize handler. grpResponsiblePerson, grpGovtDeductors, grpAddress and
        /// grpCompanyName are not.
        /// </summary>
        private System.Windows.Forms.GroupBox grpBasicInformation;
        private System.Windows.Forms.TextBox txtCompanyPrefix;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBranch;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPANNo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTANNo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox grpResponsiblePerson;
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
        /// <summary>
        /// There are three state combo boxes, cmbState, cmbRPState and cmbGovtDedState, next to the
        /// three state-code strings declared above. The fields are declared independently, and
        /// nothing here fills one from another.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbRPState;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtRPSTD;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtRPPIN;
        private System.Windows.Forms.TextBox txtRPAddress1;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.GroupBox grpGovtDeductors;
        private System.Windows.Forms.TextBox txtOtherMinistry;
        private System.Windows.Forms.Label label31;
        /// <summary>
        /// The ministry combo box sits alongside txtOtherMinistry and txtMinistryId, which are
        /// plain text boxes, so any ministry value they carry is free text rather than a list
        /// selection.
        /// </summary>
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
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtAddress5;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label slabel14;
        private System.Windows.Forms.TextBox txtAddress4;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.ComboBox cmbState;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtSTD;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtPIN;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.GroupBox grpCompanyName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel pnlChallanDisplay;
        private System.Windows.Forms.Panel pnlChallanEntry;
        private System.Windows.Forms.GroupBox grpMain;
        /// <summary>
        /// A ComboBox uses DropDown style by default, which accepts typed text that is not in the
        /// list. In that case SelectedIndex is -1 while Text is not empty.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbQuarter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFinancialYear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbCompany;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// txtDeductorType, and further down txtDeductorTypeID and txtDeductorTypeStateID, are
        /// editable TextBox controls, so their Text can hold any string.
        /// </summary>
        private System.Windows.Forms.TextBox txtDeductorType;
        private System.Windows.Forms.Panel pnlDeducteeEntry;
        private System.Windows.Forms.TextBox txtDeducteeTaxDeposited;
        private System.Windows.Forms.Label lblDeducteeTaxDeposited;
        private System.Windows.Forms.Label lblDeducteeTotal;
        private System.Windows.Forms.TextBox txtDeducteeCess;
        private System.Windows.Forms.Label lblDeducteeCess;
        private System.Windows.Forms.TextBox txtDeducteeSurcharge;
        private System.Windows.Forms.Label lblDeducteeSurcharge;
        private System.Windows.Forms.TextBox txtDeducteeIncometax;
        private System.Windows.Forms.Label lblIncomeTax;
        private System.Windows.Forms.TextBox txtDeducteeRate;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.TextBox txtDeducteeAmountOfPayment;
        private System.Windows.Forms.Label lblAmountOfPayment;
        private System.Windows.Forms.TextBox txtDeducteePAN;
        private System.Windows.Forms.Label lblPan;
        private System.Windows.Forms.TextBox txtDeducteeName;
        private System.Windows.Forms.Label lblDeducteeName;
        private System.Windows.Forms.Label lblPaymentDate;
        /// <summary>
        /// MaskedTextBox.Text can include literal and prompt characters, depending on
        /// TextMaskFormat. MaskCompleted reports whether every required position is filled, which
        /// plain Text does not.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox mskDeducteeDate;
        private System.Windows.Forms.Panel pnlChallanDetails;
        private System.Windows.Forms.Label lblViewChallanDetailsSection;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblViewChallanDetailsChallanNo;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.ComboBox cmbDeducteeCode;
        private System.Windows.Forms.Label lblDeducteeSrlNo;
        private System.Windows.Forms.Button btnErrorViewClose;
        private System.Windows.Forms.Label label43;
        /// <summary>
        /// The txtOld text boxes match the names of the current deductee amount and name fields one
        /// for one: tax deposited, cess, surcharge, income tax, total and name.
        /// </summary>
        private System.Windows.Forms.TextBox txtOldDeducteeTaxDeposited;
        private System.Windows.Forms.GroupBox grpViewErrors;
        private System.Windows.Forms.WebBrowser wbrDisplayErrors;
        private System.Windows.Forms.TextBox txtOldDeducteeCess;
        private System.Windows.Forms.TextBox txtOldDeducteeSurcharge;
        private System.Windows.Forms.TextBox txtOldDeducteeIncometax;
        private System.Windows.Forms.TextBox txtOldDeducteeTotal;
        /// <summary>
        /// The challan search controls pair a label with an input for challan number, section,
        /// serial number, deposit date and transfer voucher. The deposit date uses a MaskedTextBox,
        /// so the same Text rules as the other masked fields apply.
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
        /// <summary>
        /// Unlike most fields, this group box and the two search buttons below it are public. Any
        /// code holding a reference to the form can read or change them.
        /// </summary>
        public System.Windows.Forms.GroupBox grpSearchDeductee;
        private System.Windows.Forms.Label lblDeducteeNameSearch;
        private System.Windows.Forms.TextBox txtDeducteeNameSearch;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.MaskedTextBox mskDateSearch;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.TextBox txtPANSearch;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.TextBox txtSlNoDSearch;
        public System.Windows.Forms.Button btnSearchCancelDeductee;
        public System.Windows.Forms.Button btnSearchDeductee;
        private System.Windows.Forms.GroupBox grpAddressChange;
        private System.Windows.Forms.CheckBox chkRPAddressChange;
        private System.Windows.Forms.CheckBox chkAddressChange;
        /// <summary>
        /// Five ListBox fields with Help or List in their names exist: lstDeducteeNameHelp,
        /// lstPANHelp, lstCertificateNoHelp, lstBSRCodeList and lstDeducteePANHelp. Each keeps its
        /// own Items collection.
        /// </summary>
        private System.Windows.Forms.ListBox lstDeducteeNameHelp;
        private System.Windows.Forms.ListBox lstPANHelp;
        private System.Windows.Forms.TextBox txtOldDeducteeName;
        private System.Windows.Forms.LinkLabel lnkViewCompanyDetails;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Button btnChallanDeducteeEntry;
        private System.Windows.Forms.Label lblChallanAmountLabel;
        private System.Windows.Forms.GroupBox grpControlSummary;
        private System.Windows.Forms.Label lblLabel2;
        private System.Windows.Forms.Label lblLabel1;
        private System.Windows.Forms.Label lblLabel4;
        private System.Windows.Forms.Label lblLabel3;
        private System.Windows.Forms.Panel pnlLine;
        private System.Windows.Forms.Label lblDifferenceLabel;
        private System.Windows.Forms.Label lblMessageLabel;
        private System.Windows.Forms.Label lblMsgDisplay;
        /// <summary>
        /// Many fields with a txt prefix, from here to txtTotalDeducteeTDS and later txtTAN,
        /// txtReceiptNo and txtGSTN, are declared as Label, not TextBox. The user cannot edit them,
        /// and their values live only in Text.
        /// </summary>
        private System.Windows.Forms.Label txtViewChallanDetailsSrlNo;
        private System.Windows.Forms.Label txtViewChallanDetailsChallanNo;
        private System.Windows.Forms.Label mskViewChallanDetailsDate;
        private System.Windows.Forms.Label txtViewChallanDetailsSection;
        private System.Windows.Forms.Label txtDeducteeSrlNo;
        private System.Windows.Forms.Label lblDisplayRate;
        private System.Windows.Forms.Label txtDeducteeTotal;
        private System.Windows.Forms.Label txtViewChallanDetailsTotalTax;
        private System.Windows.Forms.Label txtViewDeducteeTotalTaxDeposited;
        private System.Windows.Forms.Label txtViewChallanDetailsDifference;
        private System.Windows.Forms.Label txtTAN;
        private System.Windows.Forms.Label txtType;
        private System.Windows.Forms.Label txtPAN;
        private System.Windows.Forms.Label txtTotalChallanRecords;
        private System.Windows.Forms.Label txtTotalChallanAmount;
        private System.Windows.Forms.Label txtTotalDeducteeRecords;
        private System.Windows.Forms.Label txtTotalDeducteeTDS;
        private System.Windows.Forms.TextBox txtDedEmpColName;
        private System.Windows.Forms.Label lblDedEmpColName;
        private System.Windows.Forms.Label txtResponsiblePersonName;
        private System.Windows.Forms.LinkLabel lnkViewRPDetails;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label txtAmountPaid;
        private System.Windows.Forms.Label label30;
        /// <summary>
        /// Despite the dlgOpen prefix, this field is a SaveFileDialog. ShowDialog returns
        /// DialogResult.OK only when the user confirms a file name, which is then in FileName.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog dlgOpenOutputFile;
        private System.Windows.Forms.GroupBox grpReturnFilingStatus;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label txtReceiptNo;
        private System.Windows.Forms.Label txtDateofFiling;
        private System.Windows.Forms.Label txtTokenNo;
        private System.Windows.Forms.GroupBox grpInsertCompanyInfo;
        private System.Windows.Forms.TextBox txtDeductorTypeStateID;
        private System.Windows.Forms.TextBox txtDeductorTypeID;
        private System.Windows.Forms.TextBox txtMinistryId;
        private System.Windows.Forms.Button btnPrintErrorReport;
        private System.Windows.Forms.Label label53;
        /// <summary>
        /// A Windows Forms Timer raises Tick on the UI thread and only while Enabled is true. The
        /// constructor attaches no Tick handler to either timer.
        /// </summary>
        private System.Windows.Forms.Timer tmrShowValidationStatus;
        private System.Windows.Forms.CheckBox chkCashBookEntry;
        private System.Windows.Forms.Label lblDeductedDate;
        private System.Windows.Forms.Label lblDeductedDateFormat;
        private System.Windows.Forms.MaskedTextBox mskDeductedDate;
        /// <summary>
        /// Like tmrShowValidationStatus, this timer's Tick runs on the UI thread between messages,
        /// so a long Tick handler would block the form's painting and input.
        /// </summary>
        private System.Windows.Forms.Timer tmrLoginRefresh;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label txtChallanSrlNo;
        private System.Windows.Forms.Label lblSectionDisplay;
        private System.Windows.Forms.Label lblSectionCaption;
        private System.Windows.Forms.ComboBox cmbSection;
        private System.Windows.Forms.Label lblSrlNo;
        private System.Windows.Forms.CheckBox chkBookEntry;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label txtTotalTax;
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
        private System.Windows.Forms.Label lblInterest;
        private System.Windows.Forms.TextBox txtEducationCess;
        private System.Windows.Forms.Label lblEduCess;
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
        private System.Windows.Forms.Label lblDOP;
        private System.Windows.Forms.MaskedTextBox mskDateOfPayment;
        private System.Windows.Forms.TextBox txtFee;
        private System.Windows.Forms.Label lblFee;
        private System.Windows.Forms.Label lblMinor;
        private System.Windows.Forms.ComboBox cmbMinorHead;
        /// <summary>
        /// Alternate phone, STD code and email boxes exist for both the deductor and the
        /// responsible person. They are separate TextBox fields from txtPhone, txtSTD, txtEmail and
        /// the txtRP counterparts.
        /// </summary>
        private System.Windows.Forms.TextBox txtAltRPPhone;
        private System.Windows.Forms.TextBox txtAltRPSTD;
        private System.Windows.Forms.TextBox txtAltPhone;
        private System.Windows.Forms.TextBox txtAltEmail;
        private System.Windows.Forms.TextBox txtAltSTD;
        private System.Windows.Forms.TextBox txtAltRPEmail;
        private System.Windows.Forms.TextBox txtAIN;
        private System.Windows.Forms.TextBox txtTANRegNo;
        private System.Windows.Forms.ComboBox cmbRemarks;
        private System.Windows.Forms.Label lblDeducteeRemarks;
        private System.Windows.Forms.Label lblDDSectionDisplay;
        private System.Windows.Forms.Label lblSection;
        private System.Windows.Forms.ComboBox cmbDDSection;
        /// <summary>
        /// From here on, fields use short type names such as TextBox and Label. These resolve
        /// through the System.Windows.Forms using directive to the same types as the fully
        /// qualified declarations above.
        /// </summary>
        private TextBox txtCertificateNo;
        private Label lblCertificateNo;
        private Label lblViewChallanDetailsSectionId;
        private GroupBox grpNILReturn;
        private CheckBox chkNILReturn;
        private GroupBox grpLastProvisionalReceiptNo;
        private Label lblRegularStatementFiled;
        private Label lblPrevTokenNo;
        private TextBox txtPrevTokenNo;
        private ComboBox cmbRegularStatement;
        private Button btnVerifyPAN;
        private ComboBox cmbCountry;
        private Label lblCountry;
        private TextBox txtUniqueAckn;
        private Label lblUniqueAckn;
        private ComboBox cmbRemittance;
        private Label lblRemittance;
        private ComboBox cmbTDSRate;
        private Label lblTDSRate;
        private ComboBox cmbGrossingUpIndicator;
        private Label lblGrossingUpIndicator;
        private TextBox txtTotalValueOfPurchase;
        private Label lblTotValuePurchase;
        private Button btnBulkPANVerification;
        private Button btnBulkPANValidation;
        private Button btnPredictDefaults;
        private Label lblDeducteeEntryFirst;
        private GroupBox grpDeducteeRecords;
        private Label lblTotalDeducteeRecords;
        private Label label49;
        private Label lblTotalDeducteeTagged;
        private Label label13;
        private Label lblTotalDeducteeUntagged;
        private Label label48;
        private Button btnVerifyPANOrphan;
        /// <summary>
        /// Each of these group boxes, grpOrphanWarningMessage and the panels that follow, is a
        /// separate container. A control inside one is shown only while its container's Visible is
        /// also true.
        /// </summary>
        private GroupBox grpOrphanWarningMessage;
        private Label lblWarningMessageOrphan;
        private Label label14;
        private TextBox txtRPPAN;
        private ListBox lstCertificateNoHelp;
        /// <summary>
        /// grpForm27Q, grpForm27EQ, grp194NForm26Q27QExcessOneCrore, grpForm27EQRemarksFG and
        /// grp194NCForm26Q27Q are each declared with their own Save and Close button fields.
        /// </summary>
        private GroupBox grpForm27Q;
        private Label lblHelpTaxIdNo;
        private Label lblHelpContactNo;
        private Button btnCloseF27Q;
        private Button btnSaveF27Q;
        private TextBox txtF27QDeducteeAddress;
        private Label label51;
        private TextBox txtF27QTaxIdentificationNumber;
        private Label label12;
        private TextBox txtF27QEmail;
        private Label label47;
        private TextBox txtF27QContactNo;
        private Label label50;
        private TextBox txtRefernceNo;
        private Label lblReferenceNo;
        private Label label54;
        private Label txtGSTN;
        private GroupBox grpForm27EQ;
        private ComboBox cmbPermanentEstablishment;
        private ComboBox cmbNonResident;
        private Label lblHelpPermanentEstablishment;
        private Label lblHelpNonResident;
        private Button btnCloseF27EQ;
        private Button btnSaveF27EQ;
        private Label label58;
        private Label label61;
        private ListBox lstBSRCodeList;
        private Label lblCaptionLoadAllSection;
        private Panel pnlHelpAlertMessage;
        private Label lblHelpMessage;
        private PictureBox pctUserManual;
        private GroupBox grp194NForm26Q27QExcessOneCrore;
        private TextBox txtAmountOfCashWithdrawlOneCrore;
        private Label lblHelpAdditionalCashWithdrawlinExcessOf1Cr;
        private Button btnCloseForm26Q27QExcessOneCrore;
        private Button btnSaveForm26Q27QExcessOneCrore;
        private Label label60;
        private TextBox txtEmpRefNo;
        private Label lblEmpRefNo;
        private Label lblRefernceNoSearch;
        private TextBox txtRefernceNoSearch;
        private CheckBox chkBox194NNotFiled;
        private Label lblHelp194NNotFiled;
        private GroupBox grp194NFOptions;
        /// <summary>
        /// Radio buttons with AutoCheck clear each other only when they share a parent. The pair
        /// rbn194NGreater1Cr and rbn194N20L1Cr and the pair rbn194NFT20L3Cr and rbn194NFTExcess3Cr
        /// each exclude within their own container only.
        /// </summary>
        private RadioButton rbn194NGreater1Cr;
        private RadioButton rbn194N20L1Cr;
        private GroupBox grpForm27EQRemarksFG;
        private Button btnForm27EQRemarksFGCloseButton;
        private Button btnForm27EQRemarksFGSave;
        private Label label59;
        private Label label62;
        private TextBox txtForm27EQChallanNo;
        private Label label55;
        private MaskedTextBox mskForm27EQDateOfPayment;
        private ListBox lstDeducteePANHelp;
        /// <summary>
        /// A ToolTip is a component, not a control. One instance can hold separate tip text for
        /// many controls through SetToolTip.
        /// </summary>
        private ToolTip tlTipFinancialYear;
        /// <summary>
        /// An ErrorProvider shows an icon beside a control only after SetError is called with a
        /// non-empty message. Calling it with an empty string clears that icon.
        /// </summary>
        private ErrorProvider errComplianceHigherRateFlag;
        private Button btnVerifyCertificateNo;
        private Label lblLastPayment;
        private Label lblDeducteeGridCaption;
        /// <summary>
        /// The type name is written in full because the imported namespace and the grid type are
        /// both called DGVControl. The bare name would refer to the namespace.
        /// </summary>
        private DGVControl.DGVControl dgcViewDeductee;
        private Label lblChallanGridCaption;
        private DGVControl.DGVControl dgcViewChallan;
        private GroupBox grpGenerateReturns;
        private Label lblGenerateTDSMessage1;
        private GroupBox groupBox1;
        private Button btnFVU27A;
        private Button btnPrint27A;
        private Button btnValidateTextFile;
        private Button btnOutputFolderChange;
        private TextBox txtOutputFolder;
        private Label label19;
        /// <summary>
        /// The CSI download checkbox sits next to two masked From and To date boxes, so each date
        /// must meet its own mask independently of the other.
        /// </summary>
        private CheckBox chkCSIFileDownload;
        private GroupBox grpStep1;
        private Label lblGenerateTextFilesStatus;
        private Panel pnlAlertIcon;
        private PictureBox pbxAlertImage2;
        private TextBox txtInputFileName;
        private Label label56;
        private Button btnGenerateTextFile;
        private Button btnQuitGenerateReturns;
        private GroupBox grpLastGenerationStatus;
        private LinkLabel lnkTINFCCharges;
        private LinkLabel lnkUploadAadhaar;
        private Button btnViewStatus;
        private Label lblLastGenerationStatus;
        private Label lblHeadingGenerateMessage;
        private Button btnOpenOutputFolder;
        private MaskedTextBox mskViewCSIFileDownloadTo;
        private MaskedTextBox mskViewCSIFileDownloadFrom;
        private TextBox txtFVUPath;
        private TextBox txtTextFilePath;
        private TextBox txtAssessmentYear;
        private Label lblGenerateTDSMessage;
        private Panel pnlBottomNavigation;
        /// <summary>
        /// These navigation labels and arrows are public, like pnlLockReturns below. Code outside
        /// the form can change their text or appearance directly.
        /// </summary>
        public Label lblGenerateReturns;
        public Label lblArrow3;
        public Label lblEnterDeductee;
        public Label lblArrow2;
        public Label lblEnterChallan;
        public Label lblArrow1;
        public Label lblSelectReturn;
        private Button btnNSDLChallanDownload;
        /// <summary>
        /// A ContextMenuStrip appears only when shown explicitly or when assigned to a control's
        /// ContextMenuStrip property. Each ToolStripMenuItem raises its own Click.
        /// </summary>
        private ContextMenuStrip cntxtMnuSalaryDetails;
        private ToolStripMenuItem mnuSalaryDetailsAnnexureII;
        private ToolStripMenuItem mnuSection194PAnnexureIII;
        private Label lblAnnexureIII;
        private ToolTip tlTipSection;
        private Button btnVerifyChallan;
        public Label lblNetTaxableIncome;
        public Label lblNetTaxableIncomeCaption;
        private Button btn194PAnnexureIII;
        private Button btnSalaryDetail;
        public Panel pnlLockReturns;
        private Label lblLockReturns;
        /// <summary>
        /// These two group boxes have no access modifier, so as class members they are private, the
        /// same as the fields marked private.
        /// </summary>
        GroupBox grp194NFTForm26Q27Q;
        GroupBox grp194NCForm26Q27Q;
        private TextBox txtAmount194NCForm26Q27Q;
        private Label label64;
        private Button btnClose194NCForm26Q27Q;
        private Button btnSave194NCForm26Q27Q;
        private Label label65;
        private RadioButton rbn194NFT20L3Cr;
        private RadioButton rbn194NFTExcess3Cr;
        private ComboBox cmbOptingOutOf115BAC;
        private Label lblOptingOutOf115BAC;
        private Label lblViewChallanDetailsMinorCode;
        private ContextMenuStrip cntxtMnuViewStatus;
        private ToolStripMenuItem mnuViewStatusErr;
        private ToolStripMenuItem mnuAnalyzeErr;
        /// <summary>
        /// The error-analysis page and its grid are declared like the others. dgvShowErrFile,
        /// unlike dgcViewChallan and dgcViewDeductee, is not subscribed to the resize handler.
        /// </summary>
        private TabPage tbpAnalyzeError;
        private DGVControl.DGVControl dgvShowErrFile;
        private Button btnPrintError;
        private Button btnCloseAnanlyseView;
        private LinkLabel lnkSearchByTAN;
        private ContextMenuStrip cntxtMnuChallanDownload;
        private ToolStripMenuItem mnuChallanDownloadTRACES;
        private ToolStripMenuItem mnuChallanDownloadIncomeTax;
        /// <summary>
        /// A LinkLabel raises LinkClicked when its link text is clicked. The constructor attaches
        /// no handler to this field or to the other link labels such as lnkSearchByTAN and
        /// lnkViewRPDetails.
        /// </summary>
        private LinkLabel lnkPost2526;

        #endregion

    }
}
